/*
 * Tests the POP3 client against servers on a free loopback port. One test runs a scripted
 * one-message server on a pool thread and checks the message count, the MIME-decoded subject, the
 * dot-unstuffed body and the base64 attachment. The other test accepts the connection but never
 * greets, and expects the client's read to end in an IOException.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using SELRIVAN.Commons.BrateLix.Commons;
using SELRIVAN.Commons.BrateLix.POP;
using Xunit;

namespace SELRIVANRemoteDesktop.Tests.BrateLix
{
    public class MBCPOPClientTests
    {
        [Fact]
        public async Task ReadsTheCountAndAMessageWithAnAttachment()
        {
            Encoding jis = Encoding.GetEncoding("iso-2022-jp");
            string headers = "From: sender@example.com\r\n"
                + "To: admin@example.com\r\n"
                + "Subject: =?ISO-2022-JP?B?" + Convert.ToBase64String(jis.GetBytes("月次報告")) + "?=\r\n"
                + "MIME-Version: 1.0\r\n"
                + "Content-Type: multipart/mixed; boundary=\"b1\"\r\n";
            string body = "--b1\r\n"
                + "Content-Type: text/plain; charset=\"ISO-2022-JP\"\r\n"
                + "Content-Transfer-Encoding: 7bit\r\n\r\n"
                + Encoding.ASCII.GetString(jis.GetBytes("報告書を添付します。")) + "\r\n"
                + "..leading dot\r\n" // ".leading dot", dot-stuffed as POP3 sends it
                + "--b1\r\n"
                + "Content-Type: text/plain; name=\"report.txt\"\r\n"
                + "Content-Transfer-Encoding: base64\r\n"
                + "Content-Disposition: attachment; filename=\"report.txt\"\r\n\r\n"
                + Convert.ToBase64String(Encoding.ASCII.GetBytes("line1\r\nline2\r\n")) + "\r\n"
                + "--b1--\r\n";

            // Port 0 lets the system pick a free port; the client reads it back from
            // LocalEndpoint.
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            // AcceptTcpClient blocks until the client connects, so the server has to run off the
            // test's thread.
            Task server = Task.Run(() => Serve(listener, headers, body));
            try
            {
                using (MBCPOPClient client = new MBCPOPClient())
                {
                    client.Server = "127.0.0.1";
                    client.Port = ((IPEndPoint)listener.LocalEndpoint).Port;
                    client.UserName = "user";
                    client.Password = "pass";

                    Assert.Equal(1, client.GetMessageCount());
                    SELRIVANMailMessage message = client.GetMessage(1);

                    Assert.Equal("sender@example.com", message.From.Address);
                    Assert.Equal("月次報告", message.Subject);
                    // The body is expected with the stuffed dot removed and the JIS text decoded
                    // by the part's charset.
                    Assert.Equal("報告書を添付します。\r\n.leading dot\r\n", message.Body);
                    SELRIVANMailAttachment attachment = Assert.IsType<SELRIVANMailAttachment>(Assert.Single(message.Attachments));
                    Assert.Equal("report.txt", attachment.FileName);
                    Assert.Equal("line1\r\nline2\r\n", Encoding.ASCII.GetString(attachment.Data));
                }
            }
            finally
            {
                // Waits at most ten seconds for Serve, which ends after QUIT or when the client
                // closes the connection; Stop then releases an Accept that never got a connection.
                await Task.WhenAny(server, Task.Delay(10000));
                listener.Stop();
            }
        }

        [Fact]
        public void AServerThatNeverAnswersEndsInTheReadTimeout()
        {
            // the listener takes the connection but sends no greeting
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            // Accept is never called, but the system's backlog still completes the TCP connect, so
            // the client connects and then waits for a greeting that never comes.
            listener.Start();
            try
            {
                using (MBCPOPClient client = new MBCPOPClient())
                {
                    client.Server = "127.0.0.1";
                    client.Port = ((IPEndPoint)listener.LocalEndpoint).Port;
                    client.Timeout = 500;

                    Assert.Throws<IOException>(() => client.GetMessageCount());
                }
            }
            finally
            {
                listener.Stop();
            }
        }

        /// <summary>
        /// A one-shot POP3 server holding one message; TOP n 0 gives its headers, RETR n all of it.
        /// </summary>
        private static void Serve(TcpListener listener, string headers, string body)
        {
            using (TcpClient connection = listener.AcceptTcpClient())
            {
                StreamReader reader = new StreamReader(connection.GetStream(), Encoding.ASCII);
                StreamWriter writer = new StreamWriter(connection.GetStream(), Encoding.ASCII) { AutoFlush = true, NewLine = "\r\n" };
                writer.WriteLine("+OK POP3 ready");
                string line;
                while ((line = reader.ReadLine()) != null)
                {
                    if (line == "STAT")
                    {
                        // The size counts headers, the blank line and the body as RETR sends them,
                        // minus the terminator; every character is ASCII, so characters equal
                        // octets.
                        writer.WriteLine("+OK 1 " + (headers.Length + 2 + body.Length));
                    }
                    else if (line == "TOP 1 0")
                    {
                        // Headers already end in CRLF; the extra CRLF is the empty line that ends
                        // them, then the terminator line.
                        writer.Write("+OK\r\n" + headers + "\r\n.\r\n");
                    }
                    else if (line == "RETR 1")
                    {
                        // The body is already dot-stuffed and ends in CRLF, so the terminating dot
                        // starts its own line.
                        writer.Write("+OK\r\n" + headers + "\r\n" + body + ".\r\n");
                    }
                    else if (line == "USER user" || line == "PASS pass" || line == "QUIT")
                    {
                        writer.WriteLine("+OK");
                        if (line == "QUIT")
                        {
                            break;
                        }
                    }
                    else
                    {
                        // Any other command, including a wrong user name or password, gets -ERR
                        // with the line echoed back.
                        writer.WriteLine("-ERR " + line);
                    }
                }
            }
        }
    }
}
