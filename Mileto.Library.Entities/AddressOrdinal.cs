/*
 * Holds one nullable integer for each address part and for latitude and longitude. Each is written
 * under a two-letter JSON name in a fixed order and left out when null. Two helpers report whether
 * any address part is set and whether a full coordinate pair is set.
 */
using Newtonsoft.Json;

namespace Mileto.Library.Entities
{
  public class AddressOrdinal
  {
    [JsonProperty(PropertyName = "Ad", NullValueHandling = NullValueHandling.Ignore, Order = 1)]
    public int? Street { get; set; }

    [JsonProperty(PropertyName = "Ci", NullValueHandling = NullValueHandling.Ignore, Order = 2)]
    public int? City { get; set; }

    [JsonProperty(PropertyName = "Ct", NullValueHandling = NullValueHandling.Ignore, Order = 3)]
    public int? County { get; set; }

    [JsonProperty(PropertyName = "St", NullValueHandling = NullValueHandling.Ignore, Order = 4)]
    public int? State { get; set; }

    [JsonProperty(PropertyName = "Co", NullValueHandling = NullValueHandling.Ignore, Order = 5)]
    public int? Country { get; set; }

    [JsonProperty(PropertyName = "Po", NullValueHandling = NullValueHandling.Ignore, Order = 6)]
    public int? PostalCode { get; set; }

    [JsonProperty(PropertyName = "La", NullValueHandling = NullValueHandling.Ignore, Order = 7)]
    public int? Latitude { get; set; }

    [JsonProperty(PropertyName = "Lo", NullValueHandling = NullValueHandling.Ignore, Order = 8)]
    public int? Longitude { get; set; }

    public bool HasAddress()
    {
      // True when at least one of the six address parts is set; Latitude and Longitude are not
      // looked at here.
      return !(Street == null && City == null && County == null && State == null && Country == null && PostalCode == null);
    }

    public bool HasLatLng()
    {
      // Both coordinates must be set: Latitude 5 with a null Longitude gives false.
      return Latitude != null && Longitude != null;
    }
  }
}
