using System;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;

namespace Tests
{
    /// <summary>
    /// A server on a free port of 127.0.0.1 that answers every POST with the given handler.
    /// </summary>
    public sealed class LocalServer : IDisposable
    {
        private readonly WebApplication _app;

        public LocalServer(Func<HttpRequest, Task<IResult>> handler)
        {
            _app = WebApplication.Create();
            _app.Urls.Add("http://127.0.0.1:0");
            _app.MapPost("/{**path}", handler);
            _app.StartAsync().GetAwaiter().GetResult();
        }

        public string Url
        {
            get { return _app.Urls.First(); }
        }

        /// <summary>
        /// An address on 127.0.0.1 where nothing listens.
        /// </summary>
        public static string ClosedUrl()
        {
            using (System.Net.Sockets.TcpListener probe = new System.Net.Sockets.TcpListener(System.Net.IPAddress.Loopback, 0))
            {
                probe.Start();
                return "http://127.0.0.1:" + ((System.Net.IPEndPoint)probe.LocalEndpoint).Port;
            }
        }

        public void Dispose()
        {
            _app.StopAsync().GetAwaiter().GetResult();
        }
    }
}
