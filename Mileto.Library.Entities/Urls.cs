/*
 * Builds the API endpoint addresses from a base address that is looked up again on each access.
 * The base comes from Constants.WebApiUrl first, then the api_site app setting, else empty, and is
 * lowercased whole. AppUrl follows the same order with app_site.
 */
using Mileto.Library.Global;
using Mileto.SDK.Entities;
using System;
using System.Configuration;

namespace Mileto.Library.Entities
{
    public static class Urls
    {
        /// <summary>
        /// Each endpoint appends its path on every read, so a later change to Constants.WebApiUrl
        /// is seen at once.
        /// </summary>
        public static string Authenticate
        {
            get { return WebApiUrl + "/authenticate"; }
        }

        public static string Datasets
        {
            get { return WebApiUrl + "/datasets"; }
        }
        public static string Locations
        {
            get { return WebApiUrl + "/locations"; }
        }

        public static string Maps
        {
            get { return WebApiUrl + "/maps"; }
        }
        public static string Users
        {
            get { return WebApiUrl + "/users"; }
        }

        public static String WebApiUrl
        {
            get
            {
                if (!String.IsNullOrEmpty(Constants.WebApiUrl))
                {
                    return Constants.WebApiUrl.ToLower();
                }
                // Reached only when Constants.WebApiUrl is null or empty. With neither source set,
                // "/maps" alone comes back from Maps.
                if (!String.IsNullOrEmpty(ConfigurationManager.AppSettings["api_site"]))
                {
                    return ConfigurationManager.AppSettings["api_site"].ToString().ToLower();
                }
                return "";
            }
        }

        public static String AppUrl
        {
            get
            {
                if (!String.IsNullOrEmpty(Constants.AppUrl))
                {
                    return Constants.AppUrl.ToLower();
                }
                if (!String.IsNullOrEmpty(ConfigurationManager.AppSettings["app_site"]))
                {
                    return ConfigurationManager.AppSettings["app_site"].ToString().ToLower();
                }
                return "";
            }
        }
    }
}
