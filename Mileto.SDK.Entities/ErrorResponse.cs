using Newtonsoft.Json;

namespace Mileto.SDK.Entities
{
    /// <summary>
    /// Standard Error Response 
    /// </summary>
    public class ErrorResponse
    {
        /// <summary>
        /// Created up front so the constructor can fill it without a null check.
        /// </summary>
        [JsonProperty("Error")]
        public ErrorObject Error = new ErrorObject();

        /// <summary>
        /// Needed by the deserializer. Leaves Error with Type ApiError and a null Message.
        /// </summary>
        public ErrorResponse()
        {
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="code">ErrorResponseCode</param>
        /// <param name="message">string</param>
        /// <param name="param">string</param>
        /// <param name="param1">string</param>
        public ErrorResponse(ErrorResponseCode code, string message, string param = null, string param1 = null)
        {
            Error.Type = code;
            Error.Message = message;
            Error.Param = param;
            Error.Param1 = param1;
        }
    }
}
