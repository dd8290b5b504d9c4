/*
 * Collects the API's error texts as const strings, and the compiler copies a const's value into
 * every assembly that uses it, so a changed text reaches those callers only after they are
 * rebuilt. A template given fewer arguments than its highest placeholder index needs makes
 * string.Format throw FormatException.
 */
namespace Mileto.Library.Entities
{
    /// <summary>
    /// Texts of the API's error messages; {0} and {1} are filled by string.Format.
    /// </summary>
    public static class Messages
    {
        public const string ObjectPaylodNotFound = "No {0} was found in the request.";
        public const string ObjectNotFound = "The {0} was not found.";
        public const string MissingRequiredField = "A value for {0} is required.";
        public const string MissingAddressHeader = "The headers must name an address or a latitude and a longitude.";
        public const string MissingDatasetLocation = "The data set has no locations.";
        public const string MissingLocationValues = "The location has no values.";
        public const string DatasetDuplicateName = "A data set named {0} already exists.";
        public const string DatasetInProcess = "The data set is still being geocoded.";
        public const string ObjectLimitError = "Your plan allows no more {0}s.";
        /// <summary>
        /// {1} comes before {0} here: string.Format(GeocodeLimitError, 120, 100) gives "Your plan
        /// allows 100 geocodes a day and 120 have been used."
        /// </summary>
        public const string GeocodeLimitError = "Your plan allows {1} geocodes a day and {0} have been used.";
        /// <summary>
        /// The same order holds here: (5200, 5000) reads "allows 5000 locations and this would make
        /// 5200".
        /// </summary>
        public const string LocationLimitError = "Your plan allows {1} locations and this would make {0}.";
        public const string EditPermissionDenied = "You have no permission to edit this {0}.";
        public const string InvalidRequest = "The request could not be processed.";
        public const string AccountMemberExists = "A user with this email already exists.";
        public const string BillingAdminConstraint = "The account must keep a billing administrator.";
        public const string AccountLicenseLimitError = "Your plan allows no more users.";
        public const string AddPermissionDenied = "You have no permission to add users.";
    }
}
