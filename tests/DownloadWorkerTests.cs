/*
 * Tests DownloadWorker against an HttpListener on a free loopback port, with one listener and one
 * temp file for each test, both released in Dispose. Serve writes back the request target and the
 * Proxy-Authorization header. From the downloaded text a test can tell a direct request, which
 * carries only a path, from a proxied one, which carries the absolute URI, and see which
 * credentials were sent.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using Principal.Ind.ElectronicDistribution.SoftwareManager.Downnload;
using Principal.Ind.ElectronicDistribution.SoftwareManager.Utility;
using Xunit;

namespace SoftwareUpdate.Tests
{
    /// <summary>
    /// DownloadWorker for each connection type against a local HttpListener, as the server or as the proxy.
    /// </summary>
    public class DownloadWorkerTests : IDisposable
    {
        private readonly HttpListener listener = new HttpListener();
        private readonly string localFile = Path.GetTempFileName();
        private readonly string address;

        public DownloadWorkerTests()
        {
            // Port 0 makes the OS pick a free port; the probe is stopped so the HttpListener can
            // bind to that port.
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            address = "http://localhost:" + ((IPEndPoint)probe.LocalEndpoint).Port + "/";
            probe.Stop();
            // The * wildcard lets the listener accept requests whose Host is not localhost, which
            // it needs when acting as a proxy for updates.example.
            listener.Prefixes.Add(address.Replace("localhost", "*"));
            listener.Start();
        }

        public void Dispose()
        {
            listener.Close();
            File.Delete(localFile);
        }

        /// <summary>
        /// Answers each request with its request target and Proxy-Authorization, or 407 while a proxy login is wanted and
        /// missing, or 404 for /missing.
        /// </summary>
        private void Serve(bool askProxyLogin = false)
        {
            Task.Run(() =>
            {
                // Runs until Dispose closes the listener.
                while (listener.IsListening)
                {
                    HttpListenerContext context = listener.GetContext();
                    string login = context.Request.Headers["Proxy-Authorization"];
                    // The 407 with a Basic challenge makes the client retry with credentials; only
                    // the retry carries a login.
                    if (askProxyLogin && login == null)
                    {
                        context.Response.StatusCode = 407;
                        context.Response.AddHeader("Proxy-Authenticate", "Basic realm=\"proxy\"");
                    }
                    else if (context.Request.Url.AbsolutePath == "/missing")
                        context.Response.StatusCode = 404;
                    else
                    {
                        // RawUrl is the path for a direct request and the absolute URI for a
                        // proxied one. A null login adds nothing after the space.
                        byte[] body = Encoding.UTF8.GetBytes(context.Request.RawUrl + " " + login);
                        context.Response.OutputStream.Write(body, 0, body.Length);
                    }
                    context.Response.Close();
                }
            });
        }

        [Fact]
        public void NoProxy_FetchesDirectly()
        {
            Serve();
            new DownloadWorker(ConnectionType.NO_PROXY, "", "", "").DownloadFile(address + "core.xml", localFile);
            // The trailing space comes from the null login: no Proxy-Authorization header was
            // sent.
            Assert.Equal("/core.xml ", File.ReadAllText(localFile));
        }

        [Fact]
        public void UseConfiguration_GoesThroughProxyWithCredentials()
        {
            Serve(askProxyLogin: true);
            // The listener's address is the proxy here, so updates.example is never looked up; the
            // listener answers for it.
            new DownloadWorker(ConnectionType.USE_CONFIGURATION, address, "pat", "s3cret")
                .DownloadFile("http://updates.example/core.xml", localFile);
            // The expected header value is Basic followed by the Base64 of user:password.
            string basic = Convert.ToBase64String(Encoding.UTF8.GetBytes("pat:s3cret"));
            Assert.Equal("http://updates.example/core.xml Basic " + basic, File.ReadAllText(localFile));
        }

        [Fact]
        public void MissingFile_Throws()
        {
            Serve();
            // The 404 for /missing comes out of DownloadFile as a WebException.
            Assert.Throws<WebException>(() =>
                new DownloadWorker(ConnectionType.NO_PROXY, "", "", "").DownloadFile(address + "missing", localFile));
        }
    }
}
