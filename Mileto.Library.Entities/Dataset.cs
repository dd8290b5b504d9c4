/*
 * Models a dataset for JSON output: only members marked JsonProperty are written, in the order
 * their Order values give. A single private integer backs both InternalId and the public string
 * Id, which shows it as "ds_" plus an InternalIdEncoder encoding and decodes it back when set.
 * Columns and AddressOrdinal can also be read and written as JSON text through two hidden string
 * properties.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using Mileto.Library.Global;
using Mileto.SDK.Entities;

namespace Mileto.Library.Entities
{
    /// <summary>
    /// OptIn leaves out every public member without JsonProperty, such as InternalId,
    /// AddressOrdinal and the two Json string properties.
    /// </summary>
    [JsonObject(MemberSerialization.OptIn)]
    public class Dataset
    {
        public Dataset()
        {

        }

        /// <summary>
        /// Goes through the Id setter, so an id that cannot be parsed leaves InternalId at zero.
        /// </summary>
        public Dataset(string id)
        {
            Id = id;
        }

        /// <summary>
        /// Shared by InternalId and Id; zero means no id has been assigned.
        /// </summary>
        private int _id;
        [JsonIgnore]
        public int InternalId
        {
            get
            {
                return _id;
            }
            set
            {
                _id = value;
            }
        }
        /// <summary>
        /// Written under the name "Headers" through a custom converter, and left out when null.
        /// </summary>
        [JsonProperty("Headers", NullValueHandling = NullValueHandling.Ignore, Order = -97), JsonConverter(typeof(HeaderArrayOrColumnListConverter))]
        public List<Column> Columns { get; set; }
        /// <summary>
        /// Read-only type tag, written first because it has the lowest Order.
        /// </summary>
        [JsonProperty("Object", Order = -100)]
        public string ObjectType
        {
            get
            {
                return "dataset";
            }
        }
        [JsonProperty("Id", Order = -99)]
        public string Id
        {
            get
            {
                // A positive id gives "ds_" plus the encoded number; zero or a negative id gives
                // an empty string rather than null, so "Id" is still written.
                return _id > 0 ? "ds_" + InternalIdEncoder.Encode(_id) : "";
            }
            set
            {
                try
                {
                    // Decodes the part after the first underscore, e.g. "ds_abc" decodes "abc".
                    // Any exception, such as from a null value or one with no underscore, is
                    // swallowed and _id keeps its earlier value.
                    _id = InternalIdEncoder.Decode(value.Split('_')[1]);
                }
                catch { }
            }
        }
        [JsonProperty("Name", Order = -98)]
        public string Name { get; set; }
        private List<Location> _locations;
        [JsonProperty("Locations", NullValueHandling = NullValueHandling.Ignore, Order = -96)]
        public List<Location> Locations
        {
            get { return _locations; }
            set { _locations = value; }
        }
        [JsonProperty("Maps", NullValueHandling = NullValueHandling.Ignore, Order = -95)]
        public List<Map> Maps { get; set; }
        [JsonProperty("Permission", NullValueHandling = NullValueHandling.Ignore, Order = -92), JsonConverter(typeof(StringEnumConverter))]
        public Permission Permission { get; set; }
        [JsonProperty("Owner", NullValueHandling = NullValueHandling.Ignore, Order = -94)]
        public Owner Owner { get; set; }
        [JsonProperty("Type", NullValueHandling = NullValueHandling.Ignore, Order = -90), JsonConverter(typeof(StringEnumConverter))]
        public Ownership Type { get; set; }
        /// <summary>
        /// LocationCount, MapCount and InProcess are value types, so the null rule never applies
        /// and they are written even when zero or false.
        /// </summary>
        [JsonProperty("LocationCount", NullValueHandling = NullValueHandling.Ignore, Order =1)]
        public int LocationCount { get; set; }
        [JsonProperty("MapCount", NullValueHandling = NullValueHandling.Ignore, Order = 2)]
        public int MapCount { get; set; }
        [JsonProperty("Processing", NullValueHandling = NullValueHandling.Ignore, Order =3)]
        public bool InProcess { get; set; }
        [JsonProperty("ProcessedLocationCount", NullValueHandling = NullValueHandling.Ignore, Order = 4)]
        public int? LocationProcessed { get; set; }
        private string _iconUrl;
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore, Order = 4)]
        public string IconUrl
        {
            get
            {
                return _iconUrl;
            }
            set
            {
                // Relative image paths are made root-relative, e.g. "images/pin.png" becomes
                // "/images/pin.png"; other values, null included, are stored unchanged.
                if (value != null && value.StartsWith("images/"))
                {
                    _iconUrl = "/" + value;
                }
                else
                {
                    _iconUrl = value;
                }
            }
        }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore, Order = 4)]
        public bool? IsVisible { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore, Order = 4)]
        public bool? HasLabelOn { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore, Order = 4)]
        public bool? HasMarkerOn { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore, Order = 4)]
        public int? ClusterDensity { get; set; }
        [JsonProperty("HasFilterApplied", NullValueHandling = NullValueHandling.Ignore, Order = 4)]
        public bool? HasFilterApplied { get; set; }
        /// <summary>
        /// Kept out of the JSON output; JsonAddressOrdinal carries it as text.
        /// </summary>
        [JsonIgnore]
        public AddressOrdinal AddressOrdinal { get; set; }
        [JsonProperty("DateCreated", NullValueHandling = NullValueHandling.Ignore, Order = 5)]
        public DateTime CreatedOn { get; set; }
        [JsonProperty("DateModified", NullValueHandling = NullValueHandling.Ignore, Order = 6)]
        public DateTime LastModified { get; set; }
        /// <summary>
        /// Uses JsonConvert's default handling, not the converter on Columns, so this text can
        /// differ from the "Headers" output. Null Columns gives "null", which turns back into null
        /// when set.
        /// </summary>
        [JsonIgnore]
        public string JsonColumns
        {
            get
            {
                return JsonConvert.SerializeObject(Columns);
            }
            set
            {
                Columns = JsonConvert.DeserializeObject<List<Column>>(value);
            }
        }
        [JsonIgnore]
        public string JsonAddressOrdinal
        {
            get
            {
                // A null AddressOrdinal gives the text "null".
                return JsonConvert.SerializeObject(AddressOrdinal);
            }
            set
            {
                AddressOrdinal = JsonConvert.DeserializeObject<AddressOrdinal>(value);
            }
        }
    }
}
