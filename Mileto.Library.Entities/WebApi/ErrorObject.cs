/*
 * Error details serialized as JSON; type is written as its enum member name rather than its
 * number, and a null param is omitted.
 */
namespace Mileto.Library.Entities.WebApi {
	using Newtonsoft.Json;
	using Newtonsoft.Json.Converters;

	public class ErrorObject {

		[JsonProperty("type")]
		[JsonConverter(typeof(StringEnumConverter))]
		public ErrorResponseType type { get; set; }

		[JsonProperty("message")]
		public string message { get; set; }

		[JsonProperty("param", NullValueHandling=NullValueHandling.Ignore)]
		public string param { get; set; }
	}
}
