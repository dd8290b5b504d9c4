/*
 * JSON success body where authenticated always serializes as true and redirectTo is left out when
 * null.
 */
namespace Mileto.Library.Entities.WebApi {
	using Newtonsoft.Json;

	public class AuthenticateSuccessResponse {

		[JsonProperty("authenticated")]
		public bool Authenticated {
			get {
				return true;
			}
		}

		[JsonProperty("redirectTo", NullValueHandling=NullValueHandling.Ignore)]
		public string RedirectTo { get; set; }
	}
}
