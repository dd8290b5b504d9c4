/*
 * Represents a map holding datasets, serialized opt-in by Json.NET. Its Id uses the same
 * integer-to-hex encoding as Dataset but with a "map_" prefix, and Name is capped at 50 characters
 * when read.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace Mileto.SDK.Entities
{
    [JsonObject(MemberSerialization = MemberSerialization.OptIn)]
    public class Map
    {
        private int _id;
        private string _name;
        private bool? _isPublished;

        [JsonProperty("Id", Order = -100)]
        public string Id
        {
            get => _id <= 0 ? "" : "map_" + InternalIdEncoder.Encode(_id);
            set
            {
                try
                {
                    // Text without an underscore, null or non-hex text is swallowed and keeps the
                    // previous _id.
                    _id = InternalIdEncoder.Decode(value.Split('_')[1]);
                }
                catch
                {
                }
            }
        }

        [JsonProperty("Name", Order = -99)]
        public string Name
        {
            // Null reads as empty; a 60-character name reads as its first 50, while the stored
            // value keeps all 60.
            get => (_name != null) ? (_name.Length <= 50 ? _name : _name.Substring(0, 50)) : "";
            set => _name = value;
        }

        [JsonProperty("Datasets", NullValueHandling = NullValueHandling.Ignore, Order = -97)]
        public List<Dataset> Datasets { get; set; }

        /// <summary>
        /// Null leaves the key out of the JSON rather than writing false.
        /// </summary>
        [JsonProperty("IsPublished", NullValueHandling = NullValueHandling.Ignore, Order = -95)]
        public bool? IsPublished
        {
            get => _isPublished;
            set => _isPublished = value;
        }
    }
}
