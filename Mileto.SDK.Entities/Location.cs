/*
 * Carries a string list that Json.NET writes as "Values", leaving the key out when the list is
 * null.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace Mileto.SDK.Entities
{
    /// <summary>
    /// With opt-in, only members marked JsonProperty are serialized.
    /// </summary>
    [JsonObject(MemberSerialization = MemberSerialization.OptIn)]

    public class Location
    {
        [JsonProperty("Values", NullValueHandling = NullValueHandling.Ignore, Order = 3)]
        public List<String> Values { get; set; }


        public Location()
        {
            
        }

    }
}
