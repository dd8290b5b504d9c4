/*
 * Models one location row in opt-in JSON, exposing its integer key as a lowercased encoded string
 * that starts with loc_. Setting Id decodes that string back into InternalId. Headers pass through
 * a custom converter.
 */
using Mileto.Library.Global;
using Mileto.SDK.Entities;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;

namespace Mileto.Library.Entities
{
    [JsonObject(MemberSerialization.OptIn)]
    public class Location
    {
        private int _id;

        [JsonIgnore]
        public int InternalId
        {
            get { return _id; }
            set { _id = value; }
        }

        [JsonProperty("Id", Order = 1)]
        public string Id
        {
            get
            {
                // A non-positive key renders as an empty string, so an unsaved location serializes
                // an empty Id.
                if (_id <= 0)
                    return "";

                return "loc_" + InternalIdEncoder.Encode(_id).ToLower();
            }
            set
            {
                // Takes the segment after the first underscore. Any exception from null input, a
                // missing underscore or decoding is swallowed, and the key keeps its old value.
                try
                {
                    this._id = InternalIdEncoder.Decode(value.Split(new char[] { '_' })[1]);
                }
                catch { }
            }
        }

        [JsonProperty("DatasetId", Order = 11, NullValueHandling = NullValueHandling.Ignore)]
        public string DatasetId { get; set; }

        [JsonProperty("Headers", Order = 2, NullValueHandling = NullValueHandling.Ignore)]
        [JsonConverter(typeof(HeaderArrayOrColumnListConverter))]
        public List<Column> Columns { get; set; }

        [JsonProperty("Values", Order = 3, NullValueHandling = NullValueHandling.Ignore)]
        public List<string> Values { get; set; }

        [JsonProperty("Filter", Order = 3, NullValueHandling = NullValueHandling.Ignore)]
        public List<bool> Filter { get; set; }

        [JsonProperty("Error", Order = 4)]
        public bool Invalid { get; set; }

        [JsonProperty("Visible", Order = 4, NullValueHandling = NullValueHandling.Ignore)]
        public bool? Visible { get; set; }

        [JsonProperty("LatLng", Order = 10, NullValueHandling = NullValueHandling.Ignore)]
        public LatLng LatLng { get; set; }

        /// <summary>
        /// Ignore has no effect on a non-nullable DateTime, so an unset value is still written as
        /// DateTime.MinValue.
        /// </summary>
        [JsonProperty("DateModified", Order = 6, NullValueHandling = NullValueHandling.Ignore)]
        public DateTime LastModified { get; set; }
    }
}
