/*
 * Checks that the simple web client returns an HTTP body byte for byte, once with a Content-Length
 * and once chunked. It also checks that the path and query reach the server unchanged. A one-shot
 * HttpListener on a free loopback port serves a single request on a background task, which returns
 * the requested path and query.
 */
using System;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using SELRIVAN.Commons.BrateLix.HTTP;
using Xunit;

namespace SELRIVANRemoteDesktop.Tests.BrateLix
{
    public class SELRIVANSimpleWebClientTests
    {
        [Theory]
        [InlineData(false)]
        [InlineData(true)]
        public async Task DownloadDataReturnsTheBody(bool chunked)
        {
            // A free port: bound to port 0 by a TcpListener, then handed to the HttpListener.
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();

            // Non-ASCII UTF-8 text makes any byte-level change to the body visible.
            byte[] content = Encoding.UTF8.GetBytes("バージョン 1.0.0.0\r\n");
            using (HttpListener listener = new HttpListener())
            {
                listener.Prefixes.Add(string.Format("http://127.0.0.1:{0}/", port));
                listener.Start();
                Task<string> server = Task.Run(() =>
                {
                    HttpListenerContext context = listener.GetContext();
                    // Without a length the listener answers the HTTP/1.1 request in chunks.
                    if (!chunked)
                    {
                        context.Response.ContentLength64 = content.Length;
                    }
                    context.Response.OutputStream.Write(content, 0, content.Length);
                    context.Response.Close();
                    // The path and query are returned so the test can check that "?x=1" was kept.
                    return context.Request.Url.PathAndQuery;
                });

                using (SELRIVANSimpleWebClient client = new SELRIVANSimpleWebClient())
                {
                    // Byte arrays are compared element by element, so the whole body must match.
                    Assert.Equal(content, client.DownloadData(new Uri(string.Format("http://127.0.0.1:{0}/version.txt?x=1", port))));
                }
                // If the server never finished the request, the 10-second delay wins and the test
                // fails instead of hanging.
                Assert.Same(server, await Task.WhenAny(server, Task.Delay(10000)));
                Assert.Equal("/version.txt?x=1", await server);
            }
        }
    }
}
