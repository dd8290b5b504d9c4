/*
 * Lists the email verification, forgot-password and single sign-on kinds, numbered 1 to 3.
 */
namespace Mileto.Library.Entities
{
    public enum EvidType
    {
        EmailVerification = 1,
        ForgotPassword = 2,
        SingleSignOn = 3
    }
}
