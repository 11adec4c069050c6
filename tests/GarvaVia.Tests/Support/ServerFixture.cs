using System;
using System.Linq;
using GarvaVia.Server;
using Microsoft.AspNetCore.Builder;

namespace GarvaVia.Tests.Support
{
    /// <summary>
    /// The replacement server (stubs/Server), started in-process on a free 127.0.0.1 port with its own
    /// fresh data; the app's server settings point at it until it is disposed.
    /// </summary>
    public class ServerFixture : IDisposable
    {
        readonly WebApplication _server;

        /// <summary>
        /// For example "http://127.0.0.1:41234", without a trailing slash.
        /// </summary>
        public string BaseUrl { get; }

        public ServerFixture()
        {
            _server = ReplacementServer.Create(new[] { "--urls", "http://127.0.0.1:0" });
            _server.StartAsync().GetAwaiter().GetResult();
            BaseUrl = _server.Urls.First();
            Environment.SetEnvironmentVariable("GARVAVIA_SERVER_URL", BaseUrl);
            Environment.SetEnvironmentVariable("GARVAVIA_STOREBOX_URL", BaseUrl + "/storebox");
        }

        public void Dispose()
        {
            _server.StopAsync().GetAwaiter().GetResult();
            _server.DisposeAsync().AsTask().GetAwaiter().GetResult();
        }
    }
}
