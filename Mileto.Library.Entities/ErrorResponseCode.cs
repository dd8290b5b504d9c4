/*
 * Classifies error responses. ApiError is 0 and the default, and no member has value 2.
 */
namespace Mileto.Library.Entities
{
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
