/*
 * Holds plan limits, a subscription that refers to a plan by Guid, and a nested field layout for a
 * geocoding response. Plan and Subscription are plain property bags. GFarmResponse uses public
 * fields whose names mirror the response keys, so a name-matching deserializer can fill them. Only
 * Plan computes a value, deriving multi-user status from its license count.
 */
using System;

namespace Mileto.Library.Entities
{
    public class Plan
    {
        public Guid Id { get; set; }

        public PlanType PlanType { get; set; }

        public string Name { get; set; }

        public int MaxLocationsPerDay { get; set; }

        public int MaxMapCount { get; set; }

        public int MaxDatasetCount { get; set; }

        public int MaxLocationPerDataset { get; set; }

        public int MaxMapLoadPerDay { get; set; }

        public int MaxApiCallPerMonth { get; set; }

        public string PaymentFrequency { get; set; }

        public string Currency { get; set; }

        public string StripePlan { get; set; }

        public int LicenseCount { get; set; }

        public int ConcurrentLoginCount { get; set; }

        public bool IsActive { get; set; }

        public string Notes { get; set; }

        /// <summary>
        /// True only when LicenseCount exceeds one. For example, 5 licenses gives true, while 0 or
        /// 1 gives false.
        /// </summary>
        public bool IsMultiUser { get { if (this.LicenseCount > 1) return true; else return false; } }
    }

    public class Subscription
    {
        public Guid Id { get; set; }

        /// <summary>
        /// Refers to a Plan through its Guid Id.
        /// </summary>
        public Guid PlanId { get; set; }

        public DateTime StartDate { get; set; }

        /// <summary>
        /// May be null, unlike StartDate.
        /// </summary>
        public DateTime? EndDate { get; set; }

        public bool IsActive { get; set; }
    }

    /// <summary>
    /// Field names follow the response keys rather than C# naming, so renaming one would stop it
    /// being filled.
    /// </summary>
    public class GFarmResponse
    {
        public geocodingresultsObj geocoding_results;

        public class geocodingresultsObj
        {
            public copyrightObj LEGAL_COPYRIGHT;

            public class copyrightObj
            {
                public string copyright_notice;
                public string copyright_logo;
                public string terms_of_service;
                public string privacy_policy;
            }

            public statusObj STATUS;

            public class statusObj
            {
                public string access;
                public string status;
                public string address_provided;
                public int result_count;
            }

            public accountObj ACCOUNT;

            public class accountObj
            {
                public string name;
                public string email;
                public string api_key;
                public string monthly_due;
                public string next_due;
                public string distribution_license;
                public int usage_limit;
                public int used_today;
                public int remaining_queries;
            }

            public resultsObj[] RESULTS;

            public class resultsObj
            {
                public int result_number;
                public string formatted_address;
                public string accuracy;

                public coordinatesObj COORDINATES;

                public class coordinatesObj
                {
                    /// <summary>
                    /// Coordinates are held as decimal rather than double.
                    /// </summary>
                    public decimal latitude;
                    public decimal longitude;
                }

            }
        }

    }

}
