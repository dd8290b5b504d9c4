/*
 * Unit tests for the shared library and SDK helpers, run without the add-in. They cover entity id
 * encoding, map urls, the conversion of headers to columns, validation results, token encryption,
 * salted password hashes, email failover over SMTP, config sections, client IP lookup and url
 * building. Tests that change the static Constants save the old values and restore them in
 * finally, because other tests read the same statics in the same test domain.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Runtime.Serialization;
using System.Security.Cryptography;
using System.Text;
using System.Web;
using Mileto.Library.Entities;
using Newtonsoft.Json;
using Xunit;
using Constants = Mileto.SDK.Entities.Constants;

namespace Mileto.Tests
{
    public class LibraryTests
    {
        [Fact]
        public void EntityIdsEncodeAndDecodeWithTheirPrefixes()
        {
            var dataset = new Dataset { InternalId = 42 };
            var map = new Map { InternalId = 7 };
            Assert.StartsWith("ds_", dataset.Id);
            Assert.StartsWith("map_", map.Id);
            Assert.StartsWith("loc_", new Location { InternalId = 3 }.Id);
            Assert.StartsWith("shp_", new Shape { InternalId = 4 }.Id);
            Assert.StartsWith("shpgrp_", new ShapeGroup { InternalId = 5 }.Id);
            // The string constructor decodes an id back to the same InternalId, and a JSON round
            // trip of a Map restores its InternalId as well.
            Assert.Equal(42, new Dataset(dataset.Id).InternalId);
            Assert.Equal(7, JsonConvert.DeserializeObject<Map>(JsonConvert.SerializeObject(map)).InternalId);

            // An id that fails to decode leaves the old one; an unsaved entity has an empty Id.
            dataset.Id = "ds_nothex";
            dataset.Id = "nounderscore";
            Assert.Equal(42, dataset.InternalId);
            Assert.Equal("", new Dataset().Id);
        }

        [Fact]
        public void MapUrlsComeFromTheAppUrl()
        {
            string appUrl = Constants.AppUrl;
            try
            {
                var map = new Map { InternalId = 7, PublicUrlToken = "tok" };
                Constants.AppUrl = "http://App.example/";
                // The app url is lower-cased and its trailing slash dropped before /map/ and the
                // id are appended.
                Assert.Equal("http://app.example/map/" + map.Id, map.MapUrl);
                // PublicUrl is returned before IsPublic is touched, so a new Map counts as public
                // by default. PublicUrl then adds the public token and a final true segment.
                Assert.Equal("http://app.example/map/" + map.Id + "/tok/true", map.PublicUrl);
                map.IsPublic = false;
                Assert.Null(map.PublicUrl);
            }
            finally
            {
                Constants.AppUrl = appUrl;
            }
        }

        [Fact]
        public void HeadersBecomeColumnsWithOrdinals()
        {
            // Headers may arrive as plain strings or as objects with a Name. Both forms become
            // Columns numbered from 1 in their given order.
            var fromStrings = JsonConvert.DeserializeObject<Dataset>("{\"Headers\": [\"Name\", \"City\"]}");
            var fromObjects = JsonConvert.DeserializeObject<Location>("{\"Headers\": [{\"Name\": \"Name\"}, {\"Name\": \"City\"}]}");
            Assert.Equal(new[] { "Name:1", "City:2" }, fromStrings.Columns.Select(c => c.Name + ":" + c.Ordinal));
            Assert.Equal(new[] { "Name:1", "City:2" }, fromObjects.Columns.Select(c => c.Name + ":" + c.Ordinal));

            // A dataset written and read back keeps its ordinals.
            var roundTrip = JsonConvert.DeserializeObject<Dataset>(JsonConvert.SerializeObject(fromStrings));
            Assert.Equal(new[] { 1, 2 }, roundTrip.Columns.Select(c => c.Ordinal));

            // No headers, and a dataset without an icon.
            Assert.Empty(JsonConvert.DeserializeObject<Dataset>("{\"Headers\": []}").Columns);
            // IconUrl set to null stays null, rather than being replaced by some default.
            Assert.Null(new Dataset { IconUrl = null }.IconUrl);
        }

        [Fact]
        public void ColumnNameComparerIgnoresCase()
        {
            var columns = new[] { new Column { Name = "City" }, new Column { Name = "CITY" }, new Column { Name = "State" } };
            // City and CITY count as one name, so three columns give two distinct ones. Comparing
            // a column with null returns false instead of throwing.
            Assert.Equal(2, columns.Distinct(new ColumnNameComparer()).Count());
            Assert.False(new ColumnNameComparer().Equals(columns[0], null));
        }

        [Fact]
        public void ValidationResultGivesStatusTypeAndMessage()
        {
            var result = new ValidationResult(ValidationStatusCode.DatasetNameDuplicate, "Stores");
            // A duplicate name maps to 403 with the invalid-request error type, and the name
            // passed in appears in the message.
            Assert.Equal(HttpStatusCode.Forbidden, result.HttpStatusCode);
            Assert.Equal(ErrorResponseCode.InvalidRequestError, result.ErrorResponse.Error.Type);
            Assert.Contains("Stores", result.ErrorResponse.Error.Message);

            var missing = new ValidationResult(ValidationStatusCode.DatasetHeaderMissing);
            // Missing headers map to 400 instead, so the status depends on the code.
            Assert.Equal(HttpStatusCode.BadRequest, missing.HttpStatusCode);
            Assert.Contains("headers", missing.Message);

            var valid = new ValidationResult();
            // The parameterless constructor gives Valid with status 200.
            Assert.Equal(ValidationStatusCode.Valid, valid.Status);
            Assert.Equal(HttpStatusCode.OK, valid.HttpStatusCode);
        }

        [Fact]
        public void ExcelTokenEncryptsAndDecrypts()
        {
            var token = new ExcelToken("7", "ann@example.com");
            string encrypted = token.Encrypt();
            // The email must not appear in the encrypted text. Decrypt on the same instance gives
            // back both fields.
            Assert.DoesNotContain("ann@example.com", encrypted);
            var decrypted = token.Decrypt(encrypted);
            Assert.Equal("7", decrypted.UserId);
            Assert.Equal("ann@example.com", decrypted.IpOrEmail);
        }

        [Fact]
        public void PasswordHashIsSaltedSha256()
        {
            int salt = Password.CreateRandomSalt();
            string hash = new Password("secret", salt).ComputeSaltedHash();
            // The expected value is SHA-256 over the ASCII password followed by the four salt
            // bytes, most significant first; for example, salt 0x01020304 adds bytes 01 02 03 04.
            // The hash bytes are then read back as an ASCII string.
            var data = Encoding.ASCII.GetBytes("secret")
                .Concat(new[] { (byte)(salt >> 24), (byte)(salt >> 16), (byte)(salt >> 8), (byte)salt }).ToArray();
            Assert.Equal(Encoding.ASCII.GetString(SHA256.Create().ComputeHash(data)), hash);
            // Changing the salt by one changes the hash.
            Assert.NotEqual(hash, new Password("secret", salt + 1).ComputeSaltedHash());
        }

        [Fact]
        public void EmailFailsOverToTheNextServer()
        {
            using (var listener = new SmtpListener())
            {
                var email = new MiletoEmail("ann@example.com", EmailBody.VerifyEmail);
                email.AddField("verificationId", "abc123");
                // Nothing listens on the first server's free port, so sending fails there and
                // moves on to the listener, which is the server with credentials. Send returns
                // true once one server accepts the message.
                var servers = new List<SmtpServer>
                {
                    new SmtpServer { Host = "127.0.0.1", Port = SmtpListener.FreePort() },
                    new SmtpServer { Host = "127.0.0.1", Port = listener.Port, Username = "u", Password = "p" }
                };
                Assert.True(email.Send(servers));
                // The verify-email template writes its subject and a confirm link that carries the
                // verificationId field.
                Assert.Contains("Verify Your Mileto Registration", listener.Message);
                Assert.Contains("/confirm?evid=abc123", listener.Message);
            }
            using (var listener = new SmtpListener())
            {
                // With a custom body, CustomSubject becomes the Subject header.
                var email = new MiletoEmail("ann@example.com", EmailBody.Custom) { CustomSubject = "Your export", CustomBody = "Done" };
                Assert.True(email.Send(new List<SmtpServer> { new SmtpServer { Host = "127.0.0.1", Port = listener.Port } }));
                Assert.Contains("Subject: Your export", listener.Message);
            }
        }

        [Fact]
        public void EmailThrowsWhenEveryServerRefuses()
        {
            var email = new MiletoEmail("ann@example.com", EmailBody.AccountOwnerLoginDeleted);
            var servers = new List<SmtpServer> { new SmtpServer { Host = "127.0.0.1", Port = SmtpListener.FreePort() } };
            // Send throws ArgumentException rather than returning false, both when every server
            // fails and when the list is empty.
            Assert.Throws<ArgumentException>(() => email.Send(servers));
            Assert.Throws<ArgumentException>(() => email.Send(new List<SmtpServer>()));
        }

        [Fact]
        public void ConfigSectionsReadFromConfigFile()
        {
            string path = Path.GetTempFileName();
            // Both section types are registered by assembly-qualified name, and the file is opened
            // through a mapped file rather than the test process's own config.
            File.WriteAllText(path,
                "<configuration><configSections>" +
                "<section name=\"mileto\" type=\"Mileto.Library.Entities.MiletoConfiguration, Mileto.Library.Entities\" />" +
                "<section name=\"geocodeSources\" type=\"Mileto.Library.Entities.MiletoConfigSection, Mileto.Library.Entities\" />" +
                "</configSections>" +
                "<mileto remoteOnly=\"true\"><geocodeSequence value=\"Google\" /></mileto>" +
                "<geocodeSources><add name=\"Bing\" order=\"2\" /><add name=\"Google\" order=\"1\" /></geocodeSources>" +
                "</configuration>");
            try
            {
                var config = ConfigurationManager.OpenMappedExeConfiguration(
                    new ExeConfigurationFileMap { ExeConfigFilename = path }, ConfigurationUserLevel.None);
                var mileto = (MiletoConfiguration)config.GetSection("mileto");
                Assert.True(mileto.RemoteOnly);
                Assert.Equal("Google", mileto.GeocodeSequence.Value);
                var sources = ((MiletoConfigSection)config.GetSection("geocodeSources")).Sources.Cast<GeocodeSourceElement>();
                // Sources come back in file order, not sorted by their order attribute.
                Assert.Equal(new[] { "Bing:2", "Google:1" }, sources.Select(s => s.Name + ":" + s.Order));
            }
            finally
            {
                File.Delete(path);
            }
        }

        /// <summary>
        /// A caller's context as ASP.NET hands it to Web API; made without its constructor, as a real
        /// HttpContext under Mono takes over the configuration of the whole test domain.
        /// </summary>
        private class CallerContext : HttpContextWrapper
        {
            private CallerContext() : base(null)
            {
            }

            /// <summary>
            /// Only Request is overridden. A new CallerRequest is returned on each read, and its
            /// only member is the fixed caller address.
            /// </summary>
            public override HttpRequestBase Request => new CallerRequest();
        }

        private class CallerRequest : HttpRequestBase
        {
            public override string UserHostAddress => "127.0.0.5";
        }

        [Fact]
        public void GetClientIPReadsTheRequestsAddress()
        {
            var request = new HttpRequestMessage();
            // The uninitialized context is stored under the MS_HttpContext key, and the request's
            // UserHostAddress comes back as the client IP.
            request.Properties["MS_HttpContext"] = FormatterServices.GetUninitializedObject(typeof(CallerContext));
            Assert.Equal("127.0.0.5", request.GetClientIP());
        }

        [Fact]
        public void UrlsPreferConstantsThenAppSettings()
        {
            string apiUrl = Constants.WebApiUrl, appUrl = Constants.AppUrl;
            try
            {
                Constants.WebApiUrl = "http://API.example/v1";
                Constants.AppUrl = "";
                // WebApiUrl is lower-cased before the path is appended. An empty AppUrl falls back
                // to the appSettings value.
                Assert.Equal("http://api.example/v1/datasets", Urls.Datasets);
                Assert.Equal("http://app.mileto.test", Urls.AppUrl);

                // No api_site in appSettings: no address.
                Constants.WebApiUrl = "";
                // With both the constant and the appSettings entry missing, only the relative path
                // is left.
                Assert.Equal("/authenticate", Urls.Authenticate);
            }
            finally
            {
                Constants.WebApiUrl = apiUrl;
                Constants.AppUrl = appUrl;
            }
        }
    }
}
