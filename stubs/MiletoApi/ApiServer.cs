// Stand-in for the Mileto web API, which can't be had here: a small working replacement that answers
// the calls Mileto.SDK.Entities and the Excel add-in make, with the SDK's own entities for its JSON.
// It serves on 127.0.0.1 only and changes only its memory, never its data file.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using Mileto.SDK.Entities;
using Newtonsoft.Json;
using ValidationResult = Mileto.Library.Entities.ValidationResult;
using ValidationStatusCode = Mileto.Library.Entities.ValidationStatusCode;

namespace MiletoApi
{
    /// <summary>
    /// The starting state read from the data file.
    /// </summary>
    public class ApiData
    {
        public string LatestExcelVersion { get; set; }

        public List<ApiUser> Users { get; set; } = new List<ApiUser>();
    }

    public class ApiUser
    {
        public string Email { get; set; }

        public string Password { get; set; }

        public List<Dataset> Datasets { get; set; } = new List<Dataset>();

        public List<ApiMap> Maps { get; set; } = new List<ApiMap>();
    }

    /// <summary>
    /// A map of the data file: its name and the names of the user's datasets it shows.
    /// </summary>
    public class ApiMap
    {
        public string Name { get; set; }

        public List<string> Datasets { get; set; } = new List<string>();

        [JsonIgnore]
        public string Id { get; set; }
    }

    public sealed class ApiServer : IDisposable
    {
        private readonly HttpListener _listener = new HttpListener();
        private readonly ApiData _data;
        private readonly TextWriter _log;
        private readonly Dictionary<string, ApiUser> _sessions = new Dictionary<string, ApiUser>();
        private int _lastId;

        public ApiServer(int port, string dataFile, TextWriter log)
        {
            _data = JsonConvert.DeserializeObject<ApiData>(File.ReadAllText(dataFile));
            _log = log;
            foreach (var user in _data.Users)
            {
                foreach (var dataset in user.Datasets)
                    dataset.Id = NewId("ds");
                foreach (var map in user.Maps)
                    map.Id = NewId("map");
            }

            BaseUrl = "http://127.0.0.1:" + port + "/v1";
            _listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
            _listener.Start();
        }

        public string BaseUrl { get; }

        /// <summary>
        /// Answers requests one at a time until the server is disposed.
        /// </summary>
        public void Serve()
        {
            while (_listener.IsListening)
            {
                HttpListenerContext context;
                try
                {
                    context = _listener.GetContext();
                }
                catch (Exception)
                {
                    return;
                }

                var request = context.Request;
                int status;
                string body;
                try
                {
                    status = Handle(request, context.Response, out body);
                }
                catch (JsonException ex)
                {
                    status = Error(HttpStatusCode.BadRequest, ErrorResponseCode.InvalidRequestError, "Invalid JSON: " + ex.Message, out body);
                }
                catch (Exception ex)
                {
                    status = Error(HttpStatusCode.InternalServerError, ErrorResponseCode.ApiError, ex.Message, out body);
                }

                _log.WriteLine("{0} {1} Auth-Type={2} Mileto-Excel-Addin-Version={3} -> {4}", request.HttpMethod,
                    request.Url.AbsolutePath, request.Headers["Auth-Type"], request.Headers["Mileto-Excel-Addin-Version"], status);
                try
                {
                    var bytes = Encoding.UTF8.GetBytes(body);
                    context.Response.StatusCode = status;
                    context.Response.ContentType = "application/json; charset=utf-8";
                    context.Response.ContentLength64 = bytes.Length;
                    context.Response.OutputStream.Write(bytes, 0, bytes.Length);
                    context.Response.Close();
                }
                catch (Exception ex)
                {
                    // Mono has already answered a POST without a length (411), or the client left.
                    _log.WriteLine("  not answered: " + ex.Message);
                }
            }
        }

        private int Handle(HttpListenerRequest request, HttpListenerResponse response, out string body)
        {
            string method = request.HttpMethod;
            string[] path = request.Url.AbsolutePath.Trim('/').Split('/');
            if (path[0] != "v1" || path.Length < 2)
                return Error(HttpStatusCode.NotFound, ErrorResponseCode.InvalidRequestError, "Unknown path", out body);

            if (path[1] == "authenticate" && method == "POST")
            {
                var user = FindUser(request.Headers["Authorization"]);
                if (user == null)
                    return Error(HttpStatusCode.Unauthorized, ErrorResponseCode.AuthenticationError, "Invalid email or password.", out body);
                string token = Guid.NewGuid().ToString("N");
                _sessions[token] = user;
                response.Headers["Auth-Token"] = token;
                body = JsonConvert.SerializeObject(new Mileto.Library.Entities.AuthenticateSuccessResponse());
                return 200;
            }

            // The add-in asks for the latest version at startup, before anyone signs in.
            if (path[1] == "excelversion" && method == "GET")
                return Ok(new Mileto.Library.Entities.ExcelVersion { Id = Guid.NewGuid(), Version = _data.LatestExcelVersion }, out body);

            ApiUser current;
            if (request.Headers["Auth-Token"] == null || !_sessions.TryGetValue(request.Headers["Auth-Token"], out current))
                return Error(HttpStatusCode.Unauthorized, ErrorResponseCode.AuthenticationError, "Sign in to use the Mileto API.", out body);

            if (path[1] == "maps" && method == "GET")
            {
                var maps = current.Maps.Select(m => new Map
                {
                    Id = m.Id,
                    Name = m.Name,
                    Datasets = current.Datasets.Where(d => m.Datasets.Contains(d.Name)).Select(Summary).ToList()
                });
                return Ok(new IEnumerableResponse<Map>(maps), out body);
            }

            if (path[1] != "datasets")
                return Error(HttpStatusCode.NotFound, ErrorResponseCode.InvalidRequestError, "Unknown path", out body);

            if (path.Length == 2 && method == "GET")
                return Ok(new IEnumerableResponse<Dataset>(current.Datasets.Select(Summary)), out body);

            if (path.Length == 2 && method == "POST")
            {
                var posted = ReadDataset(request);
                var validation = new ValidationResult();
                if (string.IsNullOrEmpty(posted.Name))
                    validation.UpdateResult(ValidationStatusCode.DatasetNameMissing);
                else if (posted.Columns == null || posted.Columns.Count == 0)
                    validation.UpdateResult(ValidationStatusCode.DatasetHeaderMissing);
                else if (current.Datasets.Any(d => string.Equals(d.Name, posted.Name, StringComparison.OrdinalIgnoreCase)))
                    validation.UpdateResult(ValidationStatusCode.DatasetNameDuplicate, posted.Name);
                if (validation.Status != ValidationStatusCode.Valid)
                {
                    body = JsonConvert.SerializeObject(validation.ErrorResponse);
                    return (int)validation.HttpStatusCode;
                }

                var dataset = new Dataset(NewId("ds")) { Name = posted.Name, Columns = posted.Columns, Records = posted.Records ?? new List<Record>() };
                current.Datasets.Add(dataset);
                return Ok(dataset, out body);
            }

            var found = path.Length == 3 ? current.Datasets.FirstOrDefault(d => d.Id == path[2]) : null;
            if (found == null)
                return Error(HttpStatusCode.NotFound, ErrorResponseCode.InvalidRequestError, "No dataset " + path.Last() + " was found.", out body);

            if (method == "GET")
                return Ok(found, out body);

            if (method == "PUT")
            {
                var put = ReadDataset(request);
                if (put.Columns == null || put.Columns.Count == 0)
                    return Error(HttpStatusCode.BadRequest, ErrorResponseCode.InvalidRequestError, "The headers are required.", out body);
                found.Columns = put.Columns;
                found.Records = put.Records ?? new List<Record>();
                return Ok(found, out body);
            }

            return Error(HttpStatusCode.MethodNotAllowed, ErrorResponseCode.InvalidRequestError, method + " is not served here.", out body);
        }

        private ApiUser FindUser(string authorization)
        {
            if (authorization == null || !authorization.StartsWith("Basic "))
                return null;
            string credentials = Encoding.ASCII.GetString(Convert.FromBase64String(authorization.Substring(6)));
            int colon = credentials.IndexOf(':');
            if (colon < 0)
                return null;
            return _data.Users.FirstOrDefault(u =>
                string.Equals(u.Email, credentials.Substring(0, colon), StringComparison.OrdinalIgnoreCase) &&
                u.Password == credentials.Substring(colon + 1));
        }

        private static Dataset ReadDataset(HttpListenerRequest request)
        {
            using (var reader = new StreamReader(request.InputStream, Encoding.UTF8))
                return JsonConvert.DeserializeObject<Dataset>(reader.ReadToEnd()) ?? new Dataset();
        }

        private static Dataset Summary(Dataset dataset)
        {
            return new Dataset { Id = dataset.Id, Name = dataset.Name };
        }

        private string NewId(string prefix)
        {
            return prefix + "_" + InternalIdEncoder.Encode(++_lastId);
        }

        private static int Ok(object value, out string body)
        {
            body = JsonConvert.SerializeObject(value);
            return 200;
        }

        private static int Error(HttpStatusCode status, ErrorResponseCode type, string message, out string body)
        {
            body = JsonConvert.SerializeObject(new ErrorResponse(type, message));
            return (int)status;
        }

        public void Dispose()
        {
            _listener.Close();
        }
    }
}
