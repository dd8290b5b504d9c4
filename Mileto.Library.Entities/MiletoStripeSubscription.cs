/*
 * Carries the outcome of a Stripe subscription call as a created flag and an exception; the
 * defaults are false and null.
 */
using System;
using Stripe;

namespace Mileto.Library.Entities
{
    public class MiletoStripeSubscription
    {
        public bool Created;
        public StripeException Exception;
        public MiletoStripeSubscription() { Created = false; Exception = null; }
        public MiletoStripeSubscription(bool created, StripeException exception) { Created = created; Exception = exception; }
    }


}
