/*
 * A flat snapshot of a user with their account, subscription, plan, plan limits, billing and trial
 * details. It keeps the email lower-cased on every assignment. Two computed flags derive
 * multi-user status from the license count and privilege from the role.
 */
using System;

namespace Mileto.Library.Entities
{
    public class UserProfile
    {
        /// <summary>
        /// Holds the email only in lower-cased form.
        /// </summary>
        private string _email;

        public Guid Id { get; set; }

        public string Name { get; set; }

        /// <summary>
        /// Lower-cases with the current culture. Assigning null throws NullReferenceException, so a
        /// null email can't be stored.
        /// </summary>
        public string Email { get { return _email; } set { _email = value.ToLower(); } }

        public bool IsActive { get; set; }

        public UserRole Role { get; set; }

        public int MetricType { get; set; }

        public bool ChangePasswordRequired { get; set; }

        public bool CanAccessFinance { get; set; }

        public bool HasVerifiedEmail { get; set; }

        public bool HasAcceptedTerm { get; set; }

        public Guid? AccountId { get; set; }

        public string CompanyName { get; set; }

        public bool AutoRenewSubscription { get; set; }

        public bool ManualPayement { get; set; }

        public string StripeId { get; set; }

        public AccountStatus AccountStatus { get; set; }

        public string CreditCardLastFour { get; set; }

        public Guid? SubscriptionId { get; set; }

        public DateTime? SubscriptionStartDate { get; set; }

        public DateTime? SubscriptionEndDate { get; set; }

        public bool IsSubscriptionActive { get; set; }

        public string Password { get; set; }

        public int Salt { get; set; }

        public bool AllowMirrorSessions { get; set; }

        public bool OnTrial { get; set; }

        public Guid PlanId { get; set; }

        public PlanType PlanType { get; set; }

        public string PlanName { get; set; }

        public int MaxLocationsPerDay { get; set; }

        public int MaxMapCount { get; set; }

        public int MaxDatasetCount { get; set; }

        public int MaxLocationPerDataset { get; set; }

        public int MaxMapLoadPerDay { get; set; }

        public string PaymentFrequency { get; set; }

        public string Currency { get; set; }

        public string StripePlan { get; set; }

        public int LicenseCount { get; set; }

        public int ConcurrentLoginCount { get; set; }

        public bool IsPlanActive { get; set; }

        public string PlanNotes { get; set; }

        /// <summary>
        /// True only when LicenseCount exceeds 1; a count of 0 or 1 gives false.
        /// </summary>
        public bool IsMultiUser { get { if (LicenseCount > 1) return true; else return false; } }

        public int? AddressId { get; set; }

        public string State { get; set; }

        public string Country { get; set; }

        public string Zip { get; set; }

        /// <summary>
        /// Owner and Administrator are the only roles that count as privileged.
        /// </summary>
        public bool HasPrivilege
        {
          get
          {
            return Role == UserRole.Owner || Role == UserRole.Administrator;
          }
        }

        /// <summary>
        /// The Original plan fields are separate from PlanId and PlanType, so a user can carry two
        /// plan values at once.
        /// </summary>
        public Guid OriginalPlanId { get; set; }

        public PlanType OriginalPlanType { get; set; }

        public DateTime TrialStartDate { get; set; }

        public DateTime TrialEndDate { get; set; }
    }
}
