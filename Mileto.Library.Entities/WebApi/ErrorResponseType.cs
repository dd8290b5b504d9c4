/*
 * Error categories for ErrorObject.type.
 */
namespace Mileto.Library.Entities.WebApi {
	public enum ErrorResponseType {
		ApiError,
		AuthenticationError,
		/// <summary>
		/// Skipping 2 gives UserAccessDenied 4 and RateLimitError 5.
		/// </summary>
		InvalidRequestError = 3,
		UserAccessDenied,
		RateLimitError
	}
}
