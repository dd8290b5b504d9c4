/*
 * Two extension helpers: one reads the client address from the ASP.NET context stored on a Web API
 * request, the other parses "key=value;key=value" text into a dictionary.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;

namespace Mileto.Library.Entities
{
    public static class Extensions
    {

        public static string GetClientIP(this HttpRequestMessage request)
        {
            // Throws if the "MS_HttpContext" property is absent or is not an HttpContextWrapper.
            return ((System.Web.HttpContextWrapper)request.Properties["MS_HttpContext"]).Request.UserHostAddress;
        }


        public static Dictionary<string, string> ToDictionary(this string keyValue)
        {
            // Empty parts are dropped, so "a=1;;b=2" gives a→1, b→2. In "a=1=2" only "1" is kept.
            // A part without '=' or a repeated key throws.
            return keyValue.
                    Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries).
                    Select(
                    part => part.Split('='))
                    .ToDictionary(split => split[0], split => split[1]);
        }
    }
}
