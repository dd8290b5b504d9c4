/*
 * Holds one row as a list of string values; a null list is omitted from the JSON.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace Mileto.SDK.Entities
{
    [JsonObject(MemberSerialization = MemberSerialization.OptIn)]
    public class Record
    {
        [JsonProperty("Values", NullValueHandling = NullValueHandling.Ignore, Order = 3)]
        public List<string> Values { get; set; }
    }
}
