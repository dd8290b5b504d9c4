/*
 * Identifies email templates. Custom is 0 and the default, and no member has a value from 5 to 8,
 * so the values jump from 4 to 9.
 */
namespace Mileto.Library.Entities
{
    public enum EmailBody
    {
        Custom = 0,
        VerifyEmail = 1,
        Welcome = 2,
        MapShared = 3,
        ForgotPassword = 4,
        NewUserPassword = 9,
        MapSharedNoExist = 10,
        StripeSubscriptionFail = 11,
        UserInsertFail = 12,
        UserDeleteByAccountOwner = 13,
        AccountOwnerLoginDeleted = 14,
        AccountMemberLoginDeleted = 15,
        SignUpPaymentInformation = 16,
        HangfireServiceStopped = 17
    }
}
