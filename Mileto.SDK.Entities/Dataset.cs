/*
 * Represents a named dataset with its columns and records for Json.NET, which writes only members
 * marked JsonProperty, so AddressOrdinal never reaches the JSON. The public Id string is built
 * from a private integer through InternalIdEncoder.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace Mileto.SDK.Entities
{
    [JsonObject(MemberSerialization = MemberSerialization.OptIn)]
    public class Dataset
    {
        private int _id;
        private List<Record> _records;

        public Dataset()
        {
        }

        public Dataset(string id)
        {
            Id = id;
            // The parameterless constructor leaves both lists null, and null lists are left out of
            // the JSON.
            Columns = new List<Column>();
            Records = new List<Record>();
        }

        [JsonProperty("Headers", NullValueHandling = NullValueHandling.Ignore, Order = -97)]
        public List<Column> Columns { get; set; } // named Headers at remote api end

        [JsonProperty("Id", Order = -99)]
        public string Id
        {
            // Setting "ds_<hex>" decodes the hex part; reading re-encodes it with the "ds_"
            // prefix, or gives empty while _id is 0 or less.
            get => _id <= 0 ? "" : "ds_" + InternalIdEncoder.Encode(_id);
            set
            {
                // A null, a value without an underscore, or non-hex text throws and is swallowed,
                // leaving _id unchanged.
                try
                {
                    _id = InternalIdEncoder.Decode(value.Split('_')[1]);
                }
                catch
                {
                }
            }
        }

        [JsonProperty("Name", Order = -98)]
        public string Name { get; set; }

        [JsonProperty("Records", NullValueHandling = NullValueHandling.Ignore, Order = -96)]
        public List<Record> Records
        {
            get => _records;
            set => _records = value;
        }

        [JsonIgnore]
        public AddressOrdinal AddressOrdinal { get; set; }
    }
}
