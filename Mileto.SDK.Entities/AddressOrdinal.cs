/*
 * Holds an optional integer for each address part and for latitude and longitude, serialized by
 * Json.NET under short keys in a fixed order, and reports which of those two groups are set.
 */
using Newtonsoft.Json;

namespace Mileto.SDK.Entities
{
    public class AddressOrdinal
    {
        /// <summary>
        /// A null value is dropped from the JSON, so an unset part leaves no key at all; Order
        /// fixes the key sequence from 1 to 8.
        /// </summary>
        [JsonProperty("Ad", NullValueHandling = NullValueHandling.Ignore, Order = 1)]
        public int? Street { get; set; }

        [JsonProperty("Ci", NullValueHandling = NullValueHandling.Ignore, Order = 2)]
        public int? City { get; set; }

        [JsonProperty("Ct", NullValueHandling = NullValueHandling.Ignore, Order = 3)]
        public int? County { get; set; }

        [JsonProperty("St", NullValueHandling = NullValueHandling.Ignore, Order = 4)]
        public int? State { get; set; }

        [JsonProperty("Co", NullValueHandling = NullValueHandling.Ignore, Order = 5)]
        public int? Country { get; set; }

        [JsonProperty("Po", NullValueHandling = NullValueHandling.Ignore, Order = 6)]
        public int? PostalCode { get; set; }

        [JsonProperty("La", NullValueHandling = NullValueHandling.Ignore, Order = 7)]
        public int? Latitude { get; set; }

        [JsonProperty("Lo", NullValueHandling = NullValueHandling.Ignore, Order = 8)]
        public int? Longitude { get; set; }

        /// <summary>
        /// True if combination of any of the address column's ordinal exists.
        /// </summary>
        /// <returns></returns>
        public bool HasAddress()
        {
            // Latitude and Longitude are not checked here, so a value with only coordinates set
            // returns false; any one of the six address fields being non-null gives true.
            return Street != null ||
                   City != null ||
                   County != null ||
                   State != null ||
                   Country != null ||
                   PostalCode != null;
        }

        /// <summary>
        /// True if combination of latitude/longitude column's ordinal exists.
        /// </summary>
        /// <returns></returns>
        public bool HasLatLng()
        {
            // Both are required: Latitude 4 with Longitude null gives false.
            return Latitude != null && Longitude != null;
        }
    }
}
