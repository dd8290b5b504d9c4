/*
 * Enumerates login outcomes: 0 means Valid, and each nonzero value names a different non-valid
 * result.
 */
namespace Mileto.Library.Entities
{
    public enum AuthenticationResult
    {
        Valid = 0,
        UserNotFound = 1,
        PasswordMismatch = 2,
        UserNotAssociatedToAccount = 3,
        EmailNotVerified = 4,
        ResetPasswordAtNextLogin = 5,
        ConcurrentLimitReached = 6
    }
}
