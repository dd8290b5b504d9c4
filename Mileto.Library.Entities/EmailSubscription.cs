/*
 * Records whether the user is subscribed to one email subscription type.
 */
namespace Mileto.Library.Entities
{
    public class EmailSubscription
    {
        public EmailSubscriptionType Type { get; set; }

        public bool IsSubscribed { get; set; }
    }
}
