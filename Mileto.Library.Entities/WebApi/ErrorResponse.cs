/*
 * Wraps an ErrorObject under the JSON key error; the field is created up front, so both
 * constructors leave it non-null.
 */
namespace Mileto.Library.Entities.WebApi {
	using Newtonsoft.Json;

	public class ErrorResponse {

		[JsonProperty("error")]
		public ErrorObject error = new ErrorObject();

		public ErrorResponse() {
		}

		public ErrorResponse(ErrorResponseType type, string message, string param = null) {
			error.type = type;
			error.message = message;
			error.param = param;
		}
	}
}
