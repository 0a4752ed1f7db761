/*
 * Tests the SMTP client against a one-shot fake SMTP server on a loopback port. Send builds the
 * client and an alert message with non-ASCII recipient name, subject and body, and starts Serve on
 * a background task. Serve answers each command, adds it to the shared commands list and returns
 * the DATA payload. AUTH LOGIN credentials go into the list base64-decoded, and EHLO lines go in
 * without their host name. The tests check that command sequence, then read the payload with
 * Header and Decode, or check that a refused login throws before any DATA.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using SELRIVAN.Commons.BrateLix.Commons;
using SELRIVAN.Commons.BrateLix.Exceptions;
using SELRIVAN.Commons.BrateLix.SMTP;
using Xunit;

namespace SELRIVANRemoteDesktop.Tests.BrateLix
{
    public class MBCSMTPClientTests
    {
        [Fact]
        public void AuthLoginDeliversTheAlertMail()
        {
            List<string> commands = new List<string>();
            string data = Send("secret", commands);

            // GetRange(1, ...) skips the first recorded command so its exact form is not asserted.
            // The user name and password appear as plain text because Serve decodes them.
            Assert.Equal(new[] { "AUTH LOGIN", "alert", "secret", "MAIL FROM:<alert@example.com>", "RCPT TO:<admin@example.com>", "DATA", "QUIT" }, commands.GetRange(1, commands.Count - 1));
            // The header block ends at the first blank line, and the body starts 4 characters
            // after it, past that CRLF CRLF.
            string headers = data.Substring(0, data.IndexOf("\r\n\r\n"));
            string body = data.Substring(data.IndexOf("\r\n\r\n") + 4);
            Assert.Equal("alert@example.com", Header(headers, "From"));
            // To and Subject hold non-ASCII text, so they are compared after Decode turns their
            // encoded words back into text. From and X-Mailer are compared as sent.
            Assert.Equal("監視担当 <admin@example.com>", Decode(Header(headers, "To")));
            Assert.Equal("接続できません: 本番サーバ", Decode(Header(headers, "Subject")));
            Assert.Equal("SELRIVANRemoteDesktop 1.0", Header(headers, "X-Mailer"));
            // The charset is everything after "charset=" to the end of the Content-Type value.
            string charset = Regex.Match(Header(headers, "Content-Type"), "charset=(.+)").Groups[1].Value;
            // Serve read the payload as iso-8859-1, which maps each byte to one char, so GetBytes
            // recovers the raw bytes for decoding with the declared charset. The trailing CRLF
            // comes from Serve appending "\r\n" to every line it received.
            Assert.Equal("本番サーバ (127.0.0.1) が応答しません。\r\n", Encoding.GetEncoding(charset).GetString(Encoding.GetEncoding("iso-8859-1").GetBytes(body)));
        }

        [Fact]
        public void RefusedLoginThrowsAndSendsNoMail()
        {
            List<string> commands = new List<string>();
            // With "wrong", Serve replies 535 to the password, and the client is expected to
            // throw.
            Assert.Throws<SELRIVANProtocolException>(() => Send("wrong", commands));
            // No DATA in the list shows that no message was started after the refused login.
            Assert.DoesNotContain("DATA", commands);
        }

        /// <summary>
        /// The alert mail as MainForm.SendAlertMail builds it, sent to a one-shot SMTP server on
        /// 127.0.0.1 that takes AUTH LOGIN alert/secret. Returns the DATA the server received.
        /// </summary>
        private static string Send(string password, List<string> commands)
        {
            // Port 0 lets the system pick a free port, which is read back for the client.
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            // The listener is already started, so the client's connect is queued even if Serve has
            // not reached AcceptTcpClient yet.
            Task<string> server = Task.Run(() => Serve(listener, commands));
            try
            {

                MBCSMTPClient client = new MBCSMTPClient();
                client.Server = "127.0.0.1";
                client.Port = ((IPEndPoint)listener.LocalEndpoint).Port;
                // Both enum values are parsed from their member names. Enum.Parse throws if no
                // member has that name.
                client.SMTPEncryptProtocolType = (MBCSMTPClient.SMTPEncryptProtocolTypeEnum)Enum.Parse(typeof(MBCSMTPClient.SMTPEncryptProtocolTypeEnum), "None");
                client.AuthType = (MBCSMTPClient.SMTPAuthTypeEnum)Enum.Parse(typeof(MBCSMTPClient.SMTPAuthTypeEnum), "LOGIN");
                client.UserName = "alert";
                client.Password = password;

                SELRIVANMailMessage message = new SELRIVANMailMessage();
                message.AdditionalHeaders.Add("X-Mailer", "SELRIVANRemoteDesktop 1.0");
                message.From = new SELRIVANMailAddress("alert@example.com");
                message.To.Add(new SELRIVANMailAddress("監視担当 <admin@example.com>"));
                message.Subject = "接続できません: 本番サーバ";
                message.Body = "本番サーバ (127.0.0.1) が応答しません。";

                Assert.True(client.SendMessage(message));
                // Result blocks until Serve returns, which happens after QUIT or when the client
                // closes the connection.
                return server.Result;
            }
            finally
            {
                // The server task gets up to 10 seconds to finish before the listener is stopped,
                // also when the client threw.
                server.Wait(10000);
                listener.Stop();
            }
        }

        private static string Serve(TcpListener listener, List<string> commands)
        {
            // data stays null when no DATA command arrives, as after a refused login.
            string data = null;
            using (TcpClient connection = listener.AcceptTcpClient())
            {
                // iso-8859-1 keeps every byte of the payload as one char, so no byte is lost
                // whatever charset the client used.
                StreamReader reader = new StreamReader(connection.GetStream(), Encoding.GetEncoding("iso-8859-1"));
                // AutoFlush sends each reply at once, so the client never waits on a buffered
                // response.
                StreamWriter writer = new StreamWriter(connection.GetStream(), Encoding.ASCII) { AutoFlush = true, NewLine = "\r\n" };
                writer.WriteLine("220 localhost ESMTP");
                string line;
                // expect tracks the AUTH LOGIN exchange: null for normal commands, then "user",
                // then "password".
                string expect = null;
                while ((line = reader.ReadLine()) != null)
                {
                    if (expect != null)
                    {
                        // While credentials are expected, the line is base64 that is decoded as
                        // UTF-8 before it is recorded and compared.
                        line = Encoding.UTF8.GetString(Convert.FromBase64String(line));
                    }
                    commands.Add(line.StartsWith("EHLO ") ? "EHLO" : line);
                    if (expect == "user")
                    {
                        expect = "password";
                        // Second 334 challenge, which asks for the password.
                        writer.WriteLine("334 UGFzc3dvcmQ6");
                    }
                    else if (expect == "password")
                    {
                        expect = null;
                        // Only the password "secret" gets 235; anything else gets 535 and ends the
                        // exchange.
                        writer.WriteLine(line == "secret" ? "235 Authenticated" : "535 Authentication failed");
                    }
                    else if (line.StartsWith("EHLO "))
                    {
                        writer.Write("250-localhost\r\n250 AUTH LOGIN\r\n");
                    }
                    else if (line == "AUTH LOGIN")
                    {
                        expect = "user";
                        writer.WriteLine("334 VXNlcm5hbWU6");
                    }
                    else if (line == "DATA")
                    {
                        writer.WriteLine("354 End data with <CR><LF>.<CR><LF>");
                        StringBuilder received = new StringBuilder();
                        // The payload ends at a line holding a lone dot. A leading dot on other
                        // lines is removed to undo SMTP dot-stuffing, so ".x" is stored as "x".
                        while ((line = reader.ReadLine()) != ".")
                        {
                            received.Append((line.StartsWith(".") ? line.Substring(1) : line) + "\r\n");
                        }
                        data = received.ToString();
                        writer.WriteLine("250 Queued");
                    }
                    else if (line == "QUIT")
                    {
                        writer.WriteLine("221 Bye");
                        // Leaving the loop ends the using block, which closes the connection.
                        break;
                    }
                    else
                    {
                        // Every other command, such as MAIL FROM and RCPT TO, gets a plain 250.
                        writer.WriteLine("250 OK");
                    }
                }
            }
            return data;
        }

        private static string Header(string headers, string name)
        {
            // Multiline makes ^ and $ match at each line, and $ stops before "\n", so a captured
            // "\r" is trimmed. If the header is absent, the result is an empty string.
            return Regex.Match(headers, "^" + name + ": (.*)$", RegexOptions.Multiline).Groups[1].Value.TrimEnd('\r');
        }

        /// <summary>
        /// Decodes RFC 2047 B words ("=?charset?B?base64?=").
        /// </summary>
        private static string Decode(string text)
        {
            return Regex.Replace(text, @"=\?([^?]+)\?B\?([^?]*)\?=", m => Encoding.GetEncoding(m.Groups[1].Value).GetString(Convert.FromBase64String(m.Groups[2].Value)));
        }
    }
}
