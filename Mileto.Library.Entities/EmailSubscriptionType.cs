/*
 * Lists four email subscription categories numbered 1 to 4.
 */
namespace Mileto.Library.Entities
{
    public enum EmailSubscriptionType
    {
        Newsletter = 1,
        Updates = 2,
        AccountManagement = 3,
        Sales = 4
    }
}
