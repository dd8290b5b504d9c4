/*
 * Generic JSON list envelope; the Order values put object (always "list") first, then has_more,
 * then data.
 */
namespace Mileto.Library.Entities.WebApi {
	using Newtonsoft.Json;
	using System.Collections.Generic;

	public class IEnumerableResponse<T> {

		[JsonProperty(@"object", Order = -100)]
		public string ObjectType {
			get {
				return "list";
			}
		}

		/// <summary>
		/// Stays false unless a caller sets it.
		/// </summary>
		[JsonProperty("has_more", Order = -2)]
		public bool HasMore { get; set; }

		[JsonProperty("data", Order = 1)]
		public IEnumerable<T> Data { get; set; }

		public IEnumerableResponse() {
		}

		/// <summary>
		/// Stores the sequence itself without copying, so a lazy sequence is enumerated only when
		/// serialized.
		/// </summary>
		public IEnumerableResponse(IEnumerable<T> t) {
			Data = t;
		}
	}
}
