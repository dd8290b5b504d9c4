/*
 * Carries the outcome of a Stripe customer call as a customer and an exception; the empty
 * constructor sets both to null.
 */
using System;
using Stripe;

namespace Mileto.Library.Entities
{
    public class MiletoStripeCustomer
    {
        public StripeCustomer Customer;
        public StripeException Exception;
        public MiletoStripeCustomer() { Customer = null; Exception = null; }
        public MiletoStripeCustomer(StripeCustomer customer, StripeException exception) { Customer = customer; Exception = exception; }
    }


}
