/*
 * JSON success body whose deleted field is always true, paired with the id string.
 */
namespace Mileto.Library.Entities.WebApi {
	using Newtonsoft.Json;

	public class DeleteSuccessResponse {

		[JsonProperty("deleted")]
		public bool Deleted {
			get {
				return true;
			}
		}

		[JsonProperty("id")]
		public string Id { get; set; }
	}
}
