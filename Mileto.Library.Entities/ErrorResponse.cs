/*
 * Wraps an ErrorObject under the Error key; the parameterized constructor fills its type, message
 * and optional params in one call.
 */
using Newtonsoft.Json;
using System;

namespace Mileto.Library.Entities
{
    public class ErrorResponse
    {
        [JsonProperty(PropertyName = "Error")]
        public ErrorObject Error = new ErrorObject();
        public ErrorResponse()
        {
        }
        public ErrorResponse(ErrorResponseCode code, string message, string param = null, string param1 = null)
        {
            Error.Type = code;
            Error.Message = message;
            Error.Param = param;
            Error.Param1 = param1;
        }
    }

}
