/*
 * Defines the error body Json.NET reads and writes: a type code, a message, and two optional
 * parameters that are left out when null.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace Mileto.SDK.Entities
{
    /// <summary>
    /// Error object of mileto
    /// </summary>
    public class ErrorObject
    {
        /// <summary>
        /// StringEnumConverter writes Type by name, so RateLimitError appears as "RateLimitError"
        /// rather than 5.
        /// </summary>
        [JsonProperty("Type"), JsonConverter(typeof(StringEnumConverter))]
        public ErrorResponseCode Type { get; set; }

        [JsonProperty("Message")]
        public string Message { get; set; }

        [JsonProperty("Param", NullValueHandling = NullValueHandling.Ignore)]
        public string Param { get; set; }

        [JsonProperty("Param1", NullValueHandling = NullValueHandling.Ignore)]
        public string Param1 { get; set; }
    }

    /// <summary>
    /// Error Codes in case of hierarchical response
    /// </summary>
    public enum ErrorResponseCode
    {
        ApiError = 0,
        AuthenticationError = 1,
        InvalidRequestError = 3,
        UserAccessDenied = 4,
        RateLimitError = 5,
        PaymentUpdateFailed = 6
    }
}
