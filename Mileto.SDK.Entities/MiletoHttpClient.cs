using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Mileto.SDK.Entities
{
    /// <summary>
    /// Wrapper around http requests to client
    /// </summary>
    public static class MiletoHttpClient
    {
        private static string _clientVersion = "";
        private static string _userAgent = "";

        /// <summary>
        /// Set version
        /// </summary>
        /// <param name="version"></param>
        public static void SetVersion(string version)
        {
            _clientVersion = version;
        }

        /// <summary>
        /// Get Version
        /// </summary>
        public static string Version => _clientVersion;


        /// <summary>
        /// SetUserAgent
        /// </summary>
        /// <param name="userAgent"></param>
        public static void SetUserAgent(string userAgent)
        {
            _userAgent = userAgent;
        }

        /// <summary>
        /// Get UserAgent
        /// </summary>
        public static string UserAgent => _userAgent;

        /// <summary>
        /// Initializes a http request object(HttpWebRequest) and returns the object
        /// </summary>
        /// <param name="url"></param>
        /// <param name="method"></param>
        /// <param name="contentLength"></param>
        /// <returns></returns>
        private static HttpWebRequest GetRequestObject(string url, RestMethod method,
            int contentLength = 0)
        {
            try
            {
                var request = (HttpWebRequest) WebRequest.Create(url);
                // Comes from the enum name, so Post becomes "POST".
                request.Method = method.ToString().ToUpper();
                // Must match the bytes written to the request stream.
                request.ContentLength = contentLength;
                request.ContentType = " application/json; charset=utf-8";
                request.Headers.Set("Auth-Type", UserAgent);
                // The version header is sent only when set, but the user-agent text always
                // includes the version, even when empty.
                if (!string.IsNullOrEmpty(Version))
                    request.Headers.Set("Mileto-Excel-Addin-Version", Version);
                request.UserAgent = "Mileto Http Client 1.0;Excel 2013 Add In(" + Version + ")";
                // Calls made before a token is stored go without this header.
                if (!string.IsNullOrEmpty(AuthKey.Token))
                    request.Headers.Set("Auth-Token", AuthKey.Token);
                return request;
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Creates a http webrequest perfoms the satndard stuff and returns HttpWebResponse
        /// </summary>
        /// <param name="apiEndPoint"></param>
        /// <param name="method"></param>
        /// <param name="requestBody"></param>
        /// <returns></returns>
        public static HttpWebResponse Request(string apiEndPoint,
            RestMethod method , string requestBody = "" )
        {
            try
            {
                // Uses the UTF-8 byte count, not the character count, so non-ASCII text is sized
                // correctly.
                var request = GetRequestObject(apiEndPoint, method,
                    System.Text.Encoding.UTF8.GetByteCount(requestBody));

                //write request body if Post or Put Method is used
                if (method == RestMethod.Post || method == RestMethod.Put)
                {
                    if (!string.IsNullOrEmpty(requestBody))
                    {
                        // StreamWriter over a stream defaults to UTF-8 without a byte order mark,
                        // matching the counted length. Disposing it closes the stream before
                        // GetResponse.
                        using (var writer = new StreamWriter(request.GetRequestStream()))
                        {
                            writer.Write(requestBody);
                        }
                    }
                }

                // Error statuses raise WebException. The catch returns its response, which is null
                // when no reply arrived, such as on a timeout or a name lookup failure.
                return (HttpWebResponse) request.GetResponse();
            }
            catch (WebException ex)
            {
                //return error response even in case of WebException
                return (HttpWebResponse) ex.Response;
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Authenticates and returns HttpWebResponse
        /// </summary>
        /// <param name="apiEndPoint"></param>
        /// <param name="email"></param>
        /// <param name="password"></param>
        /// <returns></returns>
        public static HttpWebResponse Authenticate(string apiEndPoint,
            string email, string password)
        {
            try
            {
                var request = GetRequestObject(apiEndPoint, RestMethod.Post, 0);
                // Basic credentials. Encoding.ASCII turns any non-ASCII character in the email or
                // password into '?'.
                request.Headers[HttpRequestHeader.Authorization] =
                    "Basic " + Convert.ToBase64String(
                        System.Text.Encoding.ASCII.GetBytes($"{email}:{password}"));
                return (HttpWebResponse) request.GetResponse();
            }
            catch (WebException ex)
            {
                // Unlike Request, a failure with no response rethrows instead of returning null.
                var actualResponse = (HttpWebResponse) ex.Response;
                if (actualResponse != null)
                    return actualResponse;
                throw ex;
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Processes and returns sucessful response fro API
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="response"></param>
        /// <returns></returns>
        public static List<T> GetList<T>(HttpWebResponse response)
        {
            try
            {
                IEnumerableResponse<T> listResponse;
                // Disposing the readers closes the response stream, so a response can be read only
                // once.
                using (var reader = new StreamReader(response.GetResponseStream()))
                using (JsonReader r = new JsonTextReader(reader))
                {
                    var serializer = new JsonSerializer();
                    // has_more is not consulted; only the items in this one response are returned.
                    listResponse = serializer.Deserialize<IEnumerableResponse<T>>(r);
                }

                // A null body or a missing data field makes this throw.
                return listResponse.Data.ToList();
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Deserializes and returns response of type <code>T</code> from Response provided
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="response">HttpWebResponse</param>
        /// <returns></returns>
        public static T GetObject<T>(HttpWebResponse response)
        {
            try
            {
                T Obj;
                // Reads the whole body once. A null response, as Request can return, throws here.
                using (var reader = new StreamReader(response.GetResponseStream()))
                using (JsonReader r = new JsonTextReader(reader))
                {
                    var serializer = new JsonSerializer();
                    Obj = serializer.Deserialize<T>(r);
                }

                return Obj;
            }
            catch
            {
                throw;
            }
        }
    }
}
