/*
 * Error body nested under Error in an error reply: Type is written as the enum member name,
 * Message is always written, and Param and Param1 are written only when not null.
 */
using System;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace Mileto.Library.Entities
{
    public class ErrorObject
    {
        [JsonProperty(PropertyName = "Type")]
        [JsonConverter(typeof(StringEnumConverter))]
        public ErrorResponseCode Type { get; set; }
        [JsonProperty(PropertyName = "Message")]
        public string Message { get; set; }
        [JsonProperty(PropertyName = "Param", NullValueHandling = NullValueHandling.Ignore)]
        public string Param { get; set; }
        [JsonProperty(PropertyName = "Param1", NullValueHandling = NullValueHandling.Ignore)]
        public string Param1 { get; set; }

    }
}
