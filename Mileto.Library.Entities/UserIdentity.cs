/*
 * Identity object carrying user, account and plan details, whose plan getters switch to trial
 * values while OnTrial is set.
 */
using System;
using System.Security.Principal;

namespace Mileto.Library.Entities
{
    public class UserIdentity : GenericIdentity
    {
        private PlanType _planType = PlanType.Free;
        private bool _onTrial;
        private Guid _trialPlanId;
        private Guid _planId;

        public Guid Id { get; set; }
        public string Email { get; set; }
        public string Name { get; set; }
        public UserRole Role { get; set; }
        public bool CanAccessFinance { get; set; }
        public bool HasVerifiedEmail { get; set; }
        public DistanceUnit PreferredDistanceUnit { get; set; }        
        public Guid AccountId { get; set; }
        public Guid SubscriptionId { get; set; }
        /// <summary>
        /// Reads return the trial plan id while on trial, but writes always go to the regular plan
        /// id, so a value set during a trial is not seen until OnTrial is cleared.
        /// </summary>
        public Guid PlanId { get { return _onTrial ? _trialPlanId : _planId; } set { _planId = value; } }
        public Guid TrialPlanId { set { _trialPlanId = value; } }
        public bool OnTrial { set { _onTrial = value; } }
        /// <summary>
        /// A trial always reports Enterprise; the stored plan type, Free by default, is returned
        /// once OnTrial is false.
        /// </summary>
        public PlanType PlanType { get { return _onTrial ? PlanType.Enterprise : _planType; } set { _planType = value; } }
        public int AddressId { get; set; }
        public bool HasPrivilege { get { return Role == UserRole.Owner || Role == UserRole.Administrator; } }
        public UserIdentity() : base("") { }
    }
}
