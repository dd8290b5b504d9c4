using System;
using System.Net;
using Mileto.SDK.Entities;

namespace Mileto.Excel2013AddIn
{
    /// <summary>
    /// Calls the Mileto API for the dialogs: gives the answer read by read, or the message to show.
    /// </summary>
    internal static class ApiCall
    {
        internal const string Unreachable = "Mileto can't be reached. Check your connection and try again.";

        internal static T Send<T>(string url, RestMethod method, string body, Func<HttpWebResponse, T> read, out string error)
        {
            error = Unreachable;
            try
            {
                using (var response = MiletoHttpClient.Request(url, method, body))
                {
                    if (response != null && response.StatusCode == HttpStatusCode.OK)
                    {
                        error = null;
                        return read(response);
                    }
                    if (response != null)
                    {
                        error = MiletoHttpClient.GetObject<ErrorResponse>(response).Error.Message;
                    }
                }
            }
            catch
            {
                // The error stays: Mileto can't be reached or gave no readable answer.
            }
            return default(T);
        }
    }
}
