using System;
using System.IO;
using System.Threading;
using MiletoApi;
using Mileto.SDK.Entities;

namespace Mileto.Tests
{
    /// <summary>
    /// Runs the API stand-in on a free loopback port with the sample data and points the SDK at it.
    /// </summary>
    public sealed class ApiHost : IDisposable
    {
        private readonly ApiServer _server;
        private readonly string _apiUrl = Constants.WebApiUrl;

        public ApiHost()
        {
            string data = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data.json");
            _server = new ApiServer(SmtpListener.FreePort(), data, Log);
            new Thread(_server.Serve) { IsBackground = true }.Start();
            Constants.WebApiUrl = _server.BaseUrl;
            AuthKey.SetAuthToken("");
        }

        public StringWriter Log { get; } = new StringWriter();

        public void Dispose()
        {
            _server.Dispose();
            Constants.WebApiUrl = _apiUrl;
            AuthKey.SetAuthToken("");
        }
    }
}
