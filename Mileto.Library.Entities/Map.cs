/*
 * Describes a map for opt-in JSON output, where Order values from -101 upward fix the field
 * sequence. The integer key is exposed as an encoded string that starts with map_. MapUrl and
 * PublicUrl are built from that string and the shared Urls.AppUrl setting. Owner is a small name
 * and email pair attached to each map.
 */
using Mileto.Library.Global;
using Mileto.SDK.Entities;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System;
using System.Collections.Generic;

namespace Mileto.Library.Entities
{
    [JsonObject(MemberSerialization.OptIn)]
    public class Map
    {
        private int _id;
        private string _name;
        private Nullable<bool> _isPublic;

        [JsonIgnore]
        public int InternalId
        {
            get { return _id; }
            set { _id = value; }
        }

        [JsonProperty("Object", Order = -101)]
        public string ObjectType
        {
            get { return "map"; }
        }

        [JsonProperty("Id", Order = -100)]
        public string Id
        {
            get
            {
                // A non-positive key yields an empty Id, which MapUrl then appends as it is.
                // Unlike Location, the encoded part is not lowercased.
                if (_id <= 0)
                    return "";

                return "map_" + InternalIdEncoder.Encode(_id);
            }
            set
            {
                // Parses the part after the first underscore. Any exception from null input, a
                // missing underscore or decoding is ignored, and the key is left unchanged.
                try
                {
                    this._id = InternalIdEncoder.Decode(value.Split(new char[] { '_' })[1]);
                }
                catch { }
            }
        }

        [JsonProperty("Name", Order = -99)]
        public string Name
        {
            get
            {
                // Turns null into an empty string and cuts longer names to their first 50
                // characters. For example, a 60-character name serializes as its first 50, while
                // the stored value keeps all 60.
                return _name == null ? "" : _name.Length <= 50 ? _name : _name.Substring(0, 50);
            }
            set { _name = value; }
        }

        [JsonProperty("DatasetCount", Order = -98, NullValueHandling = NullValueHandling.Ignore)]
        public int DatasetCount { get; set; }

        [JsonProperty("Datasets", Order = -97, NullValueHandling = NullValueHandling.Ignore)]
        public List<Dataset> Datasets { get; set; }

        /// <summary>
        /// Kept out of JSON; only PublicUrl exposes it, and only when it is non-empty.
        /// </summary>
        [JsonIgnore]
        public string PublicUrlToken { get; set; }

        [JsonProperty("MapUrl", Order = -96, NullValueHandling = NullValueHandling.Ignore)]
        public string MapUrl
        {
            get
            {
                // With no app URL set this returns null, which the Ignore setting drops from
                // output. The slash check avoids a doubled or missing separator: map/ is appended
                // after a trailing slash, and /map/ otherwise.
                if (string.IsNullOrEmpty(Urls.AppUrl)) return null;

                if (Urls.AppUrl.EndsWith("/")) return Urls.AppUrl + "map/" + this.Id;

                return Urls.AppUrl + "/map/" + this.Id;
            }
        }

        [JsonProperty("IsPublic", Order = -95, NullValueHandling = NullValueHandling.Ignore)]
        public Nullable<bool> IsPublic
        {
            get { return _isPublic; }
            set { _isPublic = value; }
        }

        [JsonProperty("PublicUrl", Order = -94, NullValueHandling = NullValueHandling.Ignore)]
        public string PublicUrl
        {
            get
            {
                // Only an explicit false hides the link, so a null IsPublic still yields a URL
                // when a token and an app URL exist. The result is the app URL, map path, Id,
                // token and a trailing /true.
                if (_isPublic == false || string.IsNullOrEmpty(PublicUrlToken) || string.IsNullOrEmpty(Urls.AppUrl)) return null;

                if (Urls.AppUrl.EndsWith("/")) return Urls.AppUrl + "map/" + this.Id + "/" + PublicUrlToken + "/true";

                return Urls.AppUrl + "/map/" + this.Id + "/" + PublicUrlToken + "/true";
            }
        }

        [JsonProperty("MapCenter", Order = -93, NullValueHandling = NullValueHandling.Ignore)]
        public LatLng Center { get; set; }

        [JsonProperty("Permission", Order = -92, NullValueHandling = NullValueHandling.Ignore)]
        [JsonConverter(typeof(StringEnumConverter))]
        public Permission Permission { get; set; }

        [JsonProperty("Owner", Order = -91, NullValueHandling = NullValueHandling.Ignore)]
        public Owner Owner { get; set; }

        [JsonProperty("Type", Order = -90, NullValueHandling = NullValueHandling.Ignore)]
        [JsonConverter(typeof(StringEnumConverter))]
        public Ownership Type { get; set; }

        [JsonProperty("DateCreated", Order = -89, NullValueHandling = NullValueHandling.Ignore)]
        public DateTime? CreatedOn { get; set; }

        [JsonProperty("DateModified", Order = -88, NullValueHandling = NullValueHandling.Ignore)]
        public DateTime? LastModified { get; set; }
    }

    /// <summary>
    /// Carries the owner's display name and email, written to JSON as Name and Email.
    /// </summary>
    public class Owner
    {
        [JsonProperty("Name")]
        public string OwnerName { get; set; }

        [JsonProperty("Email")]
        public string OwnerEmail { get; set; }
    }

}
