/*
 * Builds endpoint addresses from the settable base URLs in Constants, lowercasing them and falling
 * back to an empty string when unset. Each endpoint is recomputed on every read, so a later change
 * to Constants.WebApiUrl takes effect at once.
 */
using System;

namespace Mileto.SDK.Entities
{
    /// <summary>
    /// front facing urls
    /// </summary>
    public static class Urls
    {
        /// <summary>
        /// api url
        /// </summary>
        public static string WebApiUrl
        {
            get
            {
                // An empty base makes each endpoint a bare path such as "/maps".
                return !string.IsNullOrEmpty(Constants.WebApiUrl) ? Constants.WebApiUrl.ToLower() : "";
            }
        }

        public static string AppUrl
        {
            get
            {
                return !string.IsNullOrEmpty(Constants.AppUrl) ? Constants.AppUrl.ToLower() : "";
            }
        }

        public static string Authenticate => WebApiUrl + "/authenticate";

        public static string Datasets => WebApiUrl + "/datasets";

        public static string Locations => WebApiUrl + "/locations";

        public static string Maps => WebApiUrl + "/maps";

        public static string Users => WebApiUrl + "/users";

        public static string ExcelVersion => WebApiUrl + "/excelversion";
    }
}
