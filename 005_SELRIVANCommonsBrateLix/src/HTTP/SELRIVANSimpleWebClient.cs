/*
 * Fetches the body of an HTTP resource over a raw TCP socket. DownloadData resolves the host name
 * and passes the first address to DownloadDataByIP. That method sends a bare HTTP/1.1 GET with
 * Host and Connection: Close, reads until the server closes the connection, strips the status line
 * and headers and, for a chunked response, joins the chunks. Only the body bytes are returned,
 * whatever the status code, and nothing is kept between calls.
 */
using System;
using System.Text;
using System.IO;
using System.Net;
using System.Net.Sockets;

using SELRIVAN.Commons.ElreVel.Commons;

namespace SELRIVAN.Commons.BrateLix.HTTP
{
    /// <summary>
    /// シンプルなWebクライアントクラス
    /// </summary>
    public class SELRIVANSimpleWebClient : IDisposable
    {
        #region IDisposable メンバ

        /// <summary>
        /// Holds nothing between calls: each download opens and disposes its own socket and
        /// streams, so there is nothing to release here.
        /// </summary>
        public void Dispose()
        {
        }

        #endregion

        /// <summary>
        /// ダウンロードを行う
        /// </summary>
        /// <param name="uri">the URL</param>
        /// <returns>結果</returns>
        public byte[] DownloadData(Uri uri)
        {
            // The DNS lookup may list several addresses; only the first is tried, and a lookup
            // failure goes straight to the caller.
            byte[] ret = null;

            // ホストのIPアドレスを取得する
            IPAddress hostip = Dns.Resolve(uri.DnsSafeHost).AddressList[0];

            ret = this.DownloadDataByIP(uri, hostip);

            return ret;
        }

        /// <summary>
        /// IPを指定してデータのダウンロードを行う
        /// </summary>
        /// <param name="uri">URI</param>
        /// <param name="hostIP">ホストに使用のIPアドレス</param>
        /// <returns>結果</returns>
        private byte[] DownloadDataByIP(Uri uri, IPAddress hostIP)
        {
            byte[] ret = null;

            try
            {
                // uri.Port is the scheme default when the URI names none, for example 80 for http.
                // The socket below is IPv4, so hostIP has to be an IPv4 address.
                IPEndPoint rp = new IPEndPoint(hostIP, uri.Port);

                using (MemoryStream ms = new MemoryStream())
                {
                    using (Socket sc = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp))
                    {
                        // build send request
                        string request = string.Format("GET {0} HTTP/1.1", uri.PathAndQuery);
                        request = SELRIVANCommon.SetCRLF(request, string.Format("Host: {0}", uri.Host));
                        // Connection: Close makes the server end the connection after the
                        // response, and that is what ends the receive loop below.
                        request = SELRIVANCommon.SetCRLF(request, string.Format("Connection: Close", uri.Host));
                        // The blank line ends the request headers; a GET sends no body.
                        request += "\r\n\r\n";

                        System.Text.Encoding enc = System.Text.Encoding.UTF8;
                        byte[] msg = enc.GetBytes(request);

                        // connect and send request
                        sc.Connect(rp);
                        sc.Send(msg, msg.Length, SocketFlags.None);

                        // The whole response is buffered in memory, 1024 bytes per Receive, before
                        // any of it is parsed.
                        byte[] buffer = new byte[1024];

                        // receive response
                        while (true)
                        {
                            // Reads until the server closes; Content-Length is not used, and a
                            // chunked body is joined from its chunks below.
                            int nbytes = sc.Receive(buffer, buffer.Length, SocketFlags.None);

                            // no receive bytes -> complete receive
                            if (nbytes == 0)
                            {
                                break;
                            }

                            ms.Write(buffer, 0, nbytes);
                        }

                        // .close
                        sc.Shutdown(SocketShutdown.Both);
                        sc.Close();
                    }

                    // Rewound so the header scan starts at the first response byte.
                    ms.Seek(0, SeekOrigin.Begin);

                    // ヘッダー部は除く
                    string headercheck = string.Empty;
                    using (MemoryStream tms = new MemoryStream())
                    {
                        while (ms.Position < ms.Length)
                        {
                            int i = ms.ReadByte();
                            // Each byte is taken as one char, which is enough to find the ASCII
                            // blank line that ends the headers.
                            headercheck += ((char)i).ToString();

                            if (headercheck.Contains("\r\n\r\n"))
                            {
                                // Each chunk is its size in hex on a line of its own, the data and
                                // a CRLF; size 0 ends the body, and the trailer after it is dropped.
                                if (headercheck.IndexOf("Transfer-Encoding: chunked", StringComparison.OrdinalIgnoreCase) != -1)
                                {
                                    string sizeLine = string.Empty;
                                    while (ms.Position < ms.Length)
                                    {
                                        sizeLine += ((char)ms.ReadByte()).ToString();
                                        if (sizeLine.EndsWith("\r\n"))
                                        {
                                            // The size line is hex with optional ;extensions, so
                                            // "1a;x=y\r\n" gives 26 bytes. The CRLF after the
                                            // chunk data is skipped by the Seek below.
                                            int size = Convert.ToInt32(sizeLine.Split(';')[0].Trim(), 16);
                                            if (size == 0)
                                            {
                                                // A zero-size chunk ends the body; seeking to the
                                                // end drops any trailer, so the copy loop below adds
                                                // nothing.
                                                ms.Seek(0, SeekOrigin.End);
                                                break;
                                            }
                                            byte[] chunk = new byte[size];
                                            ms.Read(chunk, 0, size);
                                            tms.Write(chunk, 0, size);
                                            ms.Seek(2, SeekOrigin.Current);
                                            sizeLine = string.Empty;
                                        }
                                    }
                                }
                                // For a non-chunked response this copies the rest of the stream as
                                // the body.
                                while (ms.Position < ms.Length)
                                {
                                    tms.WriteByte((byte)ms.ReadByte());
                                }
                                // If no blank line ever appears, the scan ends without copying
                                // anything and an empty array is returned.
                                break;
                            }
                        }

                        // Return value
                        ret = tms.ToArray();
                    }
                } // using (MemoryStream ms = new MemoryStream())
            }
            catch (Exception ex)
            {
                // Socket, DNS and parse errors are logged and rethrown unchanged.
                SELRIVANCommon.LogWriteErrorMessage(this, ex);
                throw;
            }

            return ret;
        } // private byte[] DownloadDataByIP(Uri uri, IPAddress hostIP)
    } // public class SELRIVANSimpleWebClient
}
