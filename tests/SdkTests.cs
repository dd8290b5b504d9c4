/*
 * These tests drive the HTTP client against an in-process API host. They cover sign-in, the client
 * and token headers, dataset listing and round trips, 4xx error bodies, id encoding and e-mail
 * validation. The client's version, user agent, auth token and API URL are static, so each value
 * one test sets is still set for later calls. The test that changes the URL puts it back in a
 * finally block.
 */
using System.Collections.Generic;
using System.Net;
using Mileto.SDK.Entities;
using Newtonsoft.Json;
using Xunit;
using Record = Mileto.SDK.Entities.Record;

namespace Mileto.Tests
{
    public class SdkTests
    {
        /// <summary>
        /// Signs in against the running host and returns the token read from the Auth-Token
        /// response header, failing the test unless the status is 200.
        /// </summary>
        private static string SignIn(string email = "ann@example.com", string password = "maps4ann")
        {
            using (var response = MiletoHttpClient.Authenticate(Urls.Authenticate, email, password))
            {
                Assert.Equal(HttpStatusCode.OK, response.StatusCode);
                return response.Headers["Auth-Token"];
            }
        }

        [Fact]
        public void RequestsCarryClientHeadersAndTheTokenOnceSet()
        {
            using (var api = new ApiHost())
            {
                // The version and user agent are static settings, and the host log below shows
                // them sent as request headers.
                MiletoHttpClient.SetVersion("1.0.0.0");
                MiletoHttpClient.SetUserAgent("Excel");
                // No token has been set yet in this test, so the host refuses the request with
                // 401.
                using (var response = MiletoHttpClient.Request(Urls.Datasets, RestMethod.Get))
                    Assert.Equal(HttpStatusCode.Unauthorized, response.StatusCode);

                AuthKey.SetAuthToken(SignIn());
                using (var response = MiletoHttpClient.Request(Urls.Datasets, RestMethod.Get))
                    Assert.Equal(HttpStatusCode.OK, response.StatusCode);
                // The host logs each request as method, path, the two client headers and the
                // status, so this checks that the static settings reached the wire.
                Assert.Contains("GET /v1/datasets Auth-Type=Excel Mileto-Excel-Addin-Version=1.0.0.0 -> 200", api.Log.ToString());
            }
        }

        [Fact]
        public void AuthenticateReturnsTheRefusalAndThrowsWhenNothingListens()
        {
            using (new ApiHost())
            {
                using (var response = MiletoHttpClient.Authenticate(Urls.Authenticate, "ann@example.com", "wrong"))
                {
                    Assert.Equal(HttpStatusCode.Unauthorized, response.StatusCode);
                    // A refused sign-in still yields a response whose body parses as an
                    // ErrorResponse, rather than an exception.
                    Assert.Equal(ErrorResponseCode.AuthenticationError, MiletoHttpClient.GetObject<ErrorResponse>(response).Error.Type);
                }
            }
            string apiUrl = Constants.WebApiUrl;
            // FreePort releases the port it found, so nothing listens at this URL and the
            // connection is refused.
            Constants.WebApiUrl = "http://127.0.0.1:" + SmtpListener.FreePort() + "/v1";
            try
            {
                Assert.Throws<WebException>(() => MiletoHttpClient.Authenticate(Urls.Authenticate, "ann@example.com", "maps4ann"));
                // Authenticate throws on a refused connection, but Request returns null instead.
                Assert.Null(MiletoHttpClient.Request(Urls.Datasets, RestMethod.Get));
            }
            finally
            {
                // The URL is static, so it is restored even when an assertion fails, keeping later
                // tests pointed at a real host.
                Constants.WebApiUrl = apiUrl;
            }
        }

        [Fact]
        public void ListsAndDatasetsAreReadAndIdsSurviveTheRoundTrip()
        {
            using (new ApiHost())
            {
                AuthKey.SetAuthToken(SignIn());
                var datasets = MiletoHttpClient.GetList<Dataset>(MiletoHttpClient.Request(Urls.Datasets, RestMethod.Get));
                Assert.Equal("Stores", Assert.Single(datasets).Name);

                var upload = new Dataset("")
                {
                    Name = "Depots",
                    Columns = { new Column("Depot"), new Column("City") },
                    Records = { new Record { Values = new List<string> { "D1", "Reno" } } }
                };
                var created = MiletoHttpClient.GetObject<Dataset>(
                    MiletoHttpClient.Request(Urls.Datasets, RestMethod.Post, JsonConvert.SerializeObject(upload)));
                // The host assigns the id, and it carries the ds_ prefix followed by an encoded
                // number.
                Assert.StartsWith("ds_", created.Id);

                var fetched = MiletoHttpClient.GetObject<Dataset>(MiletoHttpClient.Request(Urls.Datasets + "/" + created.Id, RestMethod.Get));
                Assert.Equal(created.Id, fetched.Id);
                Assert.Equal(new[] { "D1", "Reno" }, fetched.Records[0].Values);
                Assert.Equal("City", fetched.Columns[1].Name);
            }
        }

        [Fact]
        public void RequestReturnsTheErrorResponseOfA4xx()
        {
            using (new ApiHost())
            {
                AuthKey.SetAuthToken(SignIn());
                // The host holds no dataset with this id, so it answers 404, and Request hands
                // back that response with its error body instead of null.
                using (var response = MiletoHttpClient.Request(Urls.Datasets + "/ds_12345678", RestMethod.Get))
                {
                    Assert.Equal(HttpStatusCode.NotFound, response.StatusCode);
                    Assert.Contains("ds_12345678", MiletoHttpClient.GetObject<ErrorResponse>(response).Error.Message);
                }
            }
        }

        [Fact]
        public void IdsEncodeAndDecode()
        {
            Assert.Equal("59db2366", InternalIdEncoder.Encode(1));
            Assert.Equal(123456, InternalIdEncoder.Decode("ds_" + InternalIdEncoder.Encode(123456)));
            var map = new Map { Id = "map_" + InternalIdEncoder.Encode(9) };
            // The test expects this assignment to leave the earlier id unchanged.
            map.Id = "map_zz";
            Assert.Equal("map_" + InternalIdEncoder.Encode(9), map.Id);
            Assert.Equal("", new Dataset().Id);
        }

        [Fact]
        public void ValidatorChecksEmails()
        {
            Assert.True(Validator.IsValidEmail("ann@example.com"));
            Assert.False(Validator.IsValidEmail("ann@"));
            // Only a bare address passes, so the form with a display name is rejected.
            Assert.False(Validator.IsValidEmail("Ann <ann@example.com>"));
            Assert.False(Validator.IsValidEmail(""));
        }
    }
}
