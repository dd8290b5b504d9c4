/*
 * Nullable latitude and longitude pair serialized with a fixed object value of "latlng"; an unset
 * coordinate is written as null.
 */
using Newtonsoft.Json;

namespace Mileto.Library.Entities
{
    /// <summary>
    /// OptOut makes every public member serialize unless it is marked JsonIgnore.
    /// </summary>
    [JsonObject(MemberSerialization = MemberSerialization.OptOut)]
    public class LatLng
    {
        private decimal? _latitude;
        private decimal? _longitude;

        [JsonProperty(PropertyName = "Latitude")]
        public decimal? Latitude { get { return (_latitude); } set { _latitude = value; } }

        [JsonProperty(PropertyName = "Longitude")]
        public decimal? Longitude { get { return (_longitude); } set { _longitude = value; } }

        [JsonProperty(PropertyName = "object")]
        public string objectType { get { return ("latlng"); } }
    }
}
