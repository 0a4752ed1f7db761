/*
 * Sends one mail message over SMTP. SendMessage checks sender and recipients, calls Connect to
 * open a TCP connection, optionally encrypted from the start or after STARTTLS, and greet with
 * EHLO, calls Authenticate for the chosen AUTH method, then sends MAIL FROM, one RCPT TO per
 * recipient, DATA and the text built by GetMessageText, and closes through Dispose. Every command
 * goes through SendCommand, which writes via SendDataToServer and reads one whole reply via
 * GetResponseData. The shared connection state is _TCPClient and _Stream; _Stream is swapped for
 * an SslStream when encryption starts, so all later reads and writes go through it.
 */
using SELRIVAN.Commons.ElreVel.Commons;
using SELRIVAN.Commons.BrateLix.Commons;
using SELRIVAN.Commons.BrateLix.Exceptions;
using SELRIVAN.Commons.BrateLix.Properties;
using System;
using System.Collections;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Security;
using System.Net.Sockets;
using System.Security.Cryptography.X509Certificates;
using System.Text;

namespace SELRIVAN.Commons.BrateLix.SMTP
{
    /// <summary>
    /// SMTP Client Class
    /// </summary>
    public class MBCSMTPClient : IDisposable
    {
        /// <summary>
        /// 認証方式
        /// </summary>
        public enum SMTPAuthTypeEnum
        {
            /// <summary>
            /// None makes Authenticate succeed without sending anything; each other value selects
            /// one case of the switch in Authenticate.
            /// </summary>
            None, PLAIN, LOGIN, CRAM_MD5
        }


        /// <summary>
        /// 暗号化方式 (SSL : 接続時から SSL/TLS、TLS : STARTTLS)
        /// </summary>
        public enum SMTPEncryptProtocolTypeEnum
        {
            /// <summary>
            /// SSL wraps the stream right after the TCP connect, before the 220 greeting is read;
            /// TLS wraps it only after a plain EHLO and a 220 reply to STARTTLS; None never wraps
            /// it.
            /// </summary>
            None, SSL, TLS
        }


        /// <summary>
        /// 未設定時のポート番号
        /// </summary>
        private const int DEFAULT_UNSETPORTNO_VALUE = -1;


        /// <summary>
        /// smtps (SSL) の既定のポート番号
        /// </summary>
        private const int DEFAULT_SMTPSPORT_VALUE = 465;


        /// <summary>
        /// smtp の既定のポート番号
        /// </summary>
        private const int DEFAULT_SMTPPORT_VALUE = 25;

        /// <summary>
        /// 送信バッファのサイズ : 1MB
        /// </summary>
        private const int SEND_BUFFERSIZE_VALUE = 1048576;


        /// <summary>
        /// Member : SMTPEncryptProtocolType
        /// </summary>
        private SMTPEncryptProtocolTypeEnum _SMTPEncryptProtocolType = SMTPEncryptProtocolTypeEnum.None;


        /// <summary>
        /// Member : AuthType
        /// </summary>
        private SMTPAuthTypeEnum _AuthType = SMTPAuthTypeEnum.None;


        /// <summary>
        /// Member : Port
        /// </summary>
        private int _Port = DEFAULT_UNSETPORTNO_VALUE;


        /// <summary>
        /// Property : Server
        /// </summary>
        private string _Server;


        /// <summary>
        /// Property : UserName
        /// </summary>
        private string _UserName;


        /// <summary>
        /// Property : Password
        /// </summary>
        private string _Password;


        /// <summary>
        /// Property : ServerError
        /// </summary>
        private string _ServerError;


        /// <summary>
        /// Member : 最後に受信した応答
        /// </summary>
        private string _Response;


        /// <summary>
        /// Member : 認証中 (送信データをログに出さない)
        /// </summary>
        private bool _Authenticating = false;


        /// <summary>
        /// Member : TCPClient
        /// </summary>
        private TcpClient _TCPClient;


        /// <summary>
        /// Member : Stream
        /// </summary>
        private Stream _Stream;


        /// <summary>
        /// Property : SMTPEncryptProtocolType
        /// </summary>
        /// <value>暗号化方式を設定，または取得</value>
        public SMTPEncryptProtocolTypeEnum SMTPEncryptProtocolType
        {
            get
            {
                return _SMTPEncryptProtocolType;
            }
            set
            {
                _SMTPEncryptProtocolType = value;
            }
        }


        /// <summary>
        /// Property : AuthType
        /// </summary>
        /// <value>認証方式を設定，または取得</value>
        public SMTPAuthTypeEnum AuthType
        {
            get
            {
                return _AuthType;
            }
            set
            {
                _AuthType = value;
            }
        }


        /// <summary>
        /// Property : Port
        /// </summary>
        /// <value>ポート番号を設定，または取得 (未設定時は SSL なら 465，それ以外は 25)</value>
        public int Port
        {
            get
            {
                // -1 means unset, and the default is worked out on every read from the current
                // encryption type: SSL gives 465, TLS or None give 25. Changing
                // SMTPEncryptProtocolType later therefore changes the port an unset client
                // reports, while any explicitly set value is returned as is.
                var port   = _Port;

                if(port == DEFAULT_UNSETPORTNO_VALUE)
                {
                    if(_SMTPEncryptProtocolType == SMTPEncryptProtocolTypeEnum.SSL)
                    {
                        port = DEFAULT_SMTPSPORT_VALUE;
                    }
                    else
                    {
                        port = DEFAULT_SMTPPORT_VALUE;
                    }
                }

                return port;
            }
            set
            {
                // Setting -1 puts the property back into the unset state, so the encryption-based
                // default applies again.
                _Port  = value;
            }
        }


        /// <summary>
        /// Property : Server
        /// </summary>
        /// <value>
        /// SMTPサーバー名を設定，または取得
        /// </value>
        public string Server
        {
            get
            {
                return _Server;
            }
            set
            {
                _Server  = value;
            }
        }


        /// <summary>
        /// Property : UserName
        /// </summary>
        /// <value>
        /// ユーザー名を設定，または取得
        /// </value>
        public string UserName
        {
            get
            {
                return _UserName;
            }
            set
            {
                _UserName = value;
            }
        }


        /// <summary>
        /// Property : 認証用のパスワード
        /// </summary>
        /// <value>
        /// 認証用のパスワードを設定
        /// </value>
        public string Password
        {
            // Write-only from outside; the value is read back only through the internal
            // InternalPassword, which the parameterless Authenticate uses.
            set
            {
                _Password = value;
            }
        }


        /// <summary>
        /// Property : 認証用のパスワード
        /// </summary>
        /// <value>
        /// 認証用のパスワードを取得
        /// </value>
        internal string InternalPassword
        {
            get
            {
                return _Password;
            }
        }


        /// <summary>
        /// Property : ServerError
        /// </summary>
        /// <value>
        /// サーバから返されるエラーメッセージを取得
        /// </value>
        public string ServerError
        {
            get
            {
                // Filled by CheckResponse only when a reply does not match, and never cleared, so
                // after a later success it can still hold an older rejection.
                return _ServerError;
            }
        }


        /// <summary>
        /// Method : Connect
        ///   接続して EHLO まで (TLS の場合は STARTTLS の後の EHLO まで) 行う
        /// </summary>
        /// <returns>
        /// 成否
        /// </returns>
        public  bool  Connect()
        {
            // Stays false if the greeting is not 220 or any EHLO or STARTTLS reply is rejected; in
            // those cases the connection stays open and the method returns false instead of
            // throwing.
            bool       haveSucceededFlg  = false;
            var        functionName      = "Connect";
            TcpClient  tcpClient         = null;

            // ログ出力処理開始
            SELRIVANCommon.LogWriteStartProcess(
                    this,
                    functionName
               );

            // 処理
            try
            {
                var server     = Server;
                var port       = Port;
                var encrypt    = SMTPEncryptProtocolType;

                // サーバー名チェック
                if (string.IsNullOrEmpty(server))
                {
                    // Thrown before any TcpClient exists, so the catch below has nothing to close
                    // and only logs and rethrows.
                    throw new SELRIVANProtocolException(SELRIVANProtocolMessage.ERR_SMTP_NOSMTPSERVER);
                }

                // TCPクライアントの生成
                tcpClient = new TcpClient();
                // Stored in the field before connecting so Dispose can reach the client even when
                // a later step fails after this method returns.
                _TCPClient = tcpClient;

                // 送信バッファサイズを指定
                tcpClient.SendBufferSize = SEND_BUFFERSIZE_VALUE;

                // プロトコル用設定が取得出来た場合は設定より，それ以外は既定のタイムアウトを使用
                var protocolSettings = SELRIVANProtocolCommon.Settings;

                // Timeouts come from the registered protocol settings when there are any, else
                // from this assembly's Settings; the TimeSpan is turned into whole milliseconds,
                // e.g. the default 00:01:00 becomes 60000, and a span too large for an int makes
                // Convert.ToInt32 throw.
                tcpClient.ReceiveTimeout = Convert.ToInt32(
                        ((protocolSettings != null) ? protocolSettings.DefaultRecieveTimeout : Settings.Default.DefaultRecieveTimeout).TotalMilliseconds);
                tcpClient.SendTimeout = Convert.ToInt32(
                        ((protocolSettings != null) ? protocolSettings.DefaultSendTimeout : Settings.Default.DefaultSendTimeout).TotalMilliseconds);

                // 接続
                tcpClient.Connect(server, port);

                // ログを出力
                SELRIVANCommon.LogWriteMessage(
                        this,
                        TraceEventType.Verbose,
                        string.Format(
                                SELRIVANProtocolMessage.INFO_SMTP_CONNECTED,
                                server,
                                port
                           )
                   );

                // 接続した場合
                if (tcpClient.Connected)
                {
                    // ストリームを取得
                    _Stream = tcpClient.GetStream();

                    // SSL の場合 (接続時から暗号化)
                    if (encrypt == SMTPEncryptProtocolTypeEnum.SSL)
                    {
                        // For SSL the handshake happens before any SMTP text, so even the 220
                        // greeting is read through the SslStream.
                        StartSSL(tcpClient, server);
                    }

                    // サーバからの応答 (220) を取得し，EHLO を送信
                    if (GetResponseData().StartsWith("220") && SendCommand("EHLO " + Dns.GetHostName(), "250"))
                    {
                        // TLS の場合 (STARTTLS で暗号化し，EHLO をやり直す)
                        if (encrypt == SMTPEncryptProtocolTypeEnum.TLS)
                        {
                            // STARTTLS is sent only after the plain greeting and EHLO succeeded; a
                            // 220 reply means the server is ready to negotiate TLS.
                            haveSucceededFlg = SendCommand("STARTTLS", "220");

                            if (haveSucceededFlg)
                            {
                                // Wraps the same TcpClient's network stream and replaces _Stream;
                                // because GetResponseData reads byte by byte, no server bytes sit
                                // buffered on the plain side when the switch happens.
                                StartSSL(tcpClient, server);

                                // EHLO is sent again because the session starts over once TLS is
                                // up, and this reply decides the overall result.
                                haveSucceededFlg = SendCommand("EHLO " + Dns.GetHostName(), "250");
                            }
                        }
                        else
                        {
                            // Without TLS, a 220 greeting and an accepted EHLO are enough to count
                            // as connected.
                            haveSucceededFlg = true;
                        }
                    }
                }
            }
            catch (Exception caughtException)
            {
                // 接続している場合
                if ((tcpClient != null) && (tcpClient.Connected))
                {
                    // Closed only when an exception occurred; _TCPClient and _Stream still point
                    // at the closed objects until Dispose clears them.
                    tcpClient.Close();

                    // ログを出力
                    SELRIVANCommon.LogWriteMessage(
                            this,
                            TraceEventType.Verbose,
                            string.Format(
                                    SELRIVANProtocolMessage.INFO_SMTP_CLOSED
                               )
                       );
                }

                // ログに書き込む
                SELRIVANCommon.LogWriteErrorMessage(
                        this,
                        caughtException
                   );

                // 呼び出し元に例外を投げる
                throw;
            }

            // ログ出力処理終了
            SELRIVANCommon.LogWriteStopProcess(
                    this,
                    functionName
               );

            // 返却
            return haveSucceededFlg;
        }


        /// <summary>
        /// Method : Authenticate
        ///   成功した場合は返却
        /// </summary>
        /// <returns></returns>
        public  bool  Authenticate()
        {
            // Uses the stored UserName and password; null values become empty strings in the
            // overload.
            return Authenticate(UserName, InternalPassword);
        }


        /// <summary>
        /// Method : Authenticate
        ///   AuthType の方式で認証する (None の場合は何もせず成功)
        /// </summary>
        /// <param name="userName">
        ///   認証用のユーザー名
        /// </param>
        /// <param name="password">
        ///   認証用のパスワード
        /// </param>
        /// <returns></returns>
        public  bool  Authenticate(string userName, string password)
        {
            bool       haveSucceededFlg  = false;
            var        functionName      = "Authenticate";

            // ログ出力処理開始
            SELRIVANCommon.LogWriteStartProcess(
                    this,
                    functionName
               );

            // 処理
            try
            {
                // 認証中の送信データはログに出さない
                _Authenticating = true;

                // Nulls become empty strings so GetBase64String never passes null to
                // Encoding.GetBytes, which would reject it.
                userName = userName ?? string.Empty;
                password = password ?? string.Empty;

                // The switch has no default case, so an AuthType outside the four named values
                // leaves the result false without sending anything.
                switch (AuthType)
                {
                    case SMTPAuthTypeEnum.None:
                        haveSucceededFlg = true;
                        break;

                    // The PLAIN line is an empty authorization id, the user name and the password
                    // separated by NUL characters, as UTF-8 then base64; for user "u" and password
                    // "p" the bytes 00 75 00 70 encode to "AHUAcA==". A 235 reply means accepted.
                    case SMTPAuthTypeEnum.PLAIN:
                        // AUTH PLAIN base64(\0ユーザー名\0パスワード)
                        haveSucceededFlg = SendCommand(
                                "AUTH PLAIN " + GetBase64String("\0" + userName + "\0" + password),
                                "235"
                           );
                        break;

                    // Because of &&, each step is sent only if the previous reply matched; 334
                    // asks for the next item and 235 ends the exchange.
                    case SMTPAuthTypeEnum.LOGIN:
                        // AUTH LOGIN → ユーザー名 → パスワード (それぞれ base64)
                        haveSucceededFlg = SendCommand("AUTH LOGIN", "334")
                                        && SendCommand(GetBase64String(userName), "334")
                                        && SendCommand(GetBase64String(password), "235");
                        break;

                    case SMTPAuthTypeEnum.CRAM_MD5:
                        // AUTH CRAM-MD5 → base64(ユーザー名 + " " + HMAC-MD5(チャレンジ))
                        if (SendCommand("AUTH CRAM-MD5", "334"))
                        {
                            // _Response holds the 334 reply that CheckResponse just stored; for
                            // "334 <challenge>\r\n", Substring(4) drops "334 " and Trim removes
                            // the line end before the base64 decode.
                            var challenge = Encoding.ASCII.GetString(
                                                Convert.FromBase64String(_Response.Substring(4).Trim())
                                            );

                            // The answer is the user name, a space and the string GetCramMD5String
                            // returns for the challenge and password, base64-encoded as a whole;
                            // 235 means accepted.
                            haveSucceededFlg = SendCommand(
                                    GetBase64String(userName + " " + SELRIVANProtocolCommon.GetCramMD5String(challenge, password)),
                                    "235"
                               );
                        }
                        break;
                }
            }
            catch (Exception caughtException)
            {
                // ログに書き込む
                SELRIVANCommon.LogWriteErrorMessage(
                        this,
                        caughtException
                   );

                // 呼び出し元に例外を投げる
                throw;
            }
            finally
            {
                // Reset in finally so that after success, a false result or an exception, later
                // sends are logged in full again.
                _Authenticating = false;
            }

            // ログ出力処理終了
            SELRIVANCommon.LogWriteStopProcess(
                    this,
                    functionName
               );

            // 返却
            return haveSucceededFlg;
        }


        /// <summary>
        /// Method : メール送信
        ///   接続・認証・送信・切断を行う
        /// </summary>
        /// <param name="message">
        /// 送信するメールメッセージ
        /// </param>
        /// <returns>
        /// 成否 (サーバがコマンドを拒否した場合は false，その内容は ServerError)
        /// </returns>
        public  bool  SendMessage(SELRIVANMailMessage message)
        {
            bool       haveSucceededFlg  = false;
            var        functionName      = "SendMessage";

            // ログ出力処理開始
            SELRIVANCommon.LogWriteStartProcess(
                    this,
                    functionName
               );

            // 処理
            try
            {
                // 送信元チェック
                if ((message.From == null) || string.IsNullOrEmpty(message.From.Address))
                {
                    // Checked before connecting, so a message without a sender never opens a
                    // connection.
                    throw new SELRIVANProtocolException(SELRIVANProtocolMessage.ERR_SMTP_NOFROMADDRESS);
                }

                // 送信先 (To, Cc, Bcc)
                var recipients = new ArrayList();
                // To, Cc and Bcc are merged only for the RCPT TO commands; GetMessageText writes
                // To and Cc headers but no Bcc header.
                recipients.AddRange(message.To);
                recipients.AddRange(message.Cc);
                recipients.AddRange(message.Bcc);

                // 送信先チェック
                if (recipients.Count == 0)
                {
                    throw new SELRIVANProtocolException(SELRIVANProtocolMessage.ERR_SMTP_NORCPTTOADDRESS);
                }

                // SMTPサーバーに接続
                if (Connect() == false)
                {
                    // A false Connect leaves the connection open; throwing here sends control to
                    // the catch, whose Dispose sends QUIT and closes it.
                    throw new SELRIVANProtocolException(
                                    string.Format(
                                            SELRIVANProtocolMessage.ERR_SMTP_CANNOTCONNECTTOSMTPSERVER,
                                            Server,
                                            Port
                                       )
                              );
                }

                // 認証処理を実行
                if (Authenticate() == false)
                {
                    // A rejected login is turned into an exception the same way, so the caller
                    // never reaches MAIL FROM without authentication passing.
                    throw new SELRIVANProtocolException(
                                    string.Format(
                                            SELRIVANProtocolMessage.ERR_SMTP_CANNOTLOGIN,
                                            Server,
                                            Port
                                       )
                              );
                }

                // 送信元・送信先・本文の送信
                haveSucceededFlg = SendCommand(string.Format("MAIL FROM:<{0}>", message.From.Address), "250");

                // The prefix "25" accepts both 250 and 251; once one recipient is refused, &&
                // skips SendCommand for the rest, so no further RCPT TO is sent and the result
                // stays false.
                foreach (SELRIVANMailAddress recipient in recipients)
                {
                    haveSucceededFlg = haveSucceededFlg
                                    && SendCommand(string.Format("RCPT TO:<{0}>", recipient.Address), "25");
                }

                // DATA is sent only if MAIL FROM and every RCPT TO passed, and 354 means the
                // server waits for the text; inside, a dot at a line start is doubled, e.g.
                // "\r\n.x" becomes "\r\n..x", and ".\r\n" is appended after the text's final CRLF
                // to end the data.
                if (haveSucceededFlg && SendCommand("DATA", "354"))
                {
                    // 行頭のピリオドは二重にし，末尾に終端の行を付ける
                    var data = GetMessageText(message).Replace("\r\n.", "\r\n..") + ".\r\n";

                    // 本文は GetEncodingBody が既定のエンコーディングの文字列として返すので，同じエンコーディングで送る
                    SendDataToServer(data, Encoding.Default, false);

                    // After the closing line, a 250 reply confirms acceptance and becomes the
                    // method's result.
                    haveSucceededFlg = CheckResponse("250");
                }
                else
                {
                    // A rejected MAIL FROM, RCPT TO or DATA gives false, with the rejecting reply
                    // left in ServerError.
                    haveSucceededFlg = false;
                }
            }
            catch (Exception caughtException)
            {
                // 切断
                Dispose();

                // ログに書き込む
                SELRIVANCommon.LogWriteErrorMessage(
                        this,
                        caughtException
                   );

                // 呼び出し元に例外を投げる
                throw;
            }

            // 切断
            Dispose();

            // ログ出力処理終了
            SELRIVANCommon.LogWriteStopProcess(
                    this,
                    functionName
               );

            // 返却
            return haveSucceededFlg;
        }


        /// <summary>
        /// 送信するメールのテキスト (ヘッダと本文) を作成する
        /// </summary>
        /// <param name="message">
        /// メールメッセージ
        /// </param>
        /// <returns>
        /// メールのテキスト
        /// </returns>
        private string GetMessageText(SELRIVANMailMessage message)
        {
            // The message's encoding is used for the address headers and the base64 headers and is
            // named as the body's charset.
            var encoding = message.MailEncoding;
            var text     = new StringBuilder();

            // ヘッダ
            text.Append("Date: " + DateTime.UtcNow.ToString("r") + "\r\n");
            text.Append("From: " + message.From.GetEncodingAddress(encoding) + "\r\n");
            // To and Cc lines are left out entirely when their lists are empty, since
            // GetAddressHeader then returns an empty string.
            text.Append(GetAddressHeader("To", message.To, encoding));
            text.Append(GetAddressHeader("Cc", message.Cc, encoding));

            if (message.ReplyTo != null)
            {
                text.Append("Reply-To: " + message.ReplyTo.GetEncodingAddress(encoding) + "\r\n");
            }

            text.Append("Subject: " + message.GetEncodingSubject() + "\r\n");

            if (!string.IsNullOrEmpty(message.MessageID))
            {
                text.Append("Message-ID: " + message.MessageID + "\r\n");
            }

            if (!string.IsNullOrEmpty(message.Importance))
            {
                text.Append("Importance: " + message.Importance + "\r\n");
            }

            // Additional headers are written as stored, while the base64 ones are wrapped with
            // BASE64FORMAT_VALUE using the encoding's WebName and the value's bytes in that
            // encoding.
            foreach (string name in message.AdditionalHeaders.AllKeys)
            {
                text.Append(name + ": " + message.AdditionalHeaders[name] + "\r\n");
            }

            foreach (string name in message.AdditionalBase64Headers.AllKeys)
            {
                text.Append(name + ": " + string.Format(
                                                SELRIVANProtocolCommon.BASE64FORMAT_VALUE,
                                                encoding.WebName,
                                                Convert.ToBase64String(encoding.GetBytes(message.AdditionalBase64Headers[name]))
                                            ) + "\r\n");
            }

            // Written in both the plain and multipart forms; the Content-Type that follows is
            // either the body's own or the multipart one.
            text.Append("MIME-Version: 1.0\r\n");

            // 本文のヘッダと本文
            var bodyPart = string.Format("Content-Type: text/plain; charset={0}\r\n", encoding.WebName)
                         + "Content-Transfer-Encoding: 7bit\r\n"
                         + "\r\n"
                         + message.GetEncodingBody() + "\r\n";

            // 添付ファイルがある場合はマルチパート
            if (message.Attachments.Count > 0)
            {
                // A GUID in "N" form is 32 hex digits without dashes, which keeps the boundary
                // from matching text in the body or attachments.
                var boundary = "----=_Part_" + Guid.NewGuid().ToString("N");

                // The blank line closes the top-level headers; the body part then follows as the
                // first part with its own Content-Type header.
                text.Append(string.Format("Content-Type: multipart/mixed; boundary=\"{0}\"\r\n\r\n", boundary));
                text.Append("--" + boundary + "\r\n" + bodyPart);

                // Each attachment is opened by the boundary line and followed by its MIME header
                // and encoded content, in the message's encoding.
                foreach (SELRIVANMailAttachment attachment in message.Attachments)
                {
                    text.Append("--" + boundary + "\r\n");
                    text.Append(attachment.GetMIMEHeader(encoding) + "\r\n");
                    text.Append(attachment.GetEncodingString() + "\r\n");
                }

                // The closing delimiter carries two trailing dashes and marks the end of the last
                // part.
                text.Append("--" + boundary + "--\r\n");
            }
            else
            {
                // Without attachments, the body's Content-Type and blank line become the last
                // top-level headers directly.
                text.Append(bodyPart);
            }

            return text.ToString();
        }


        /// <summary>
        /// アドレスのヘッダ行を作成する (アドレスが無い場合は空文字)
        /// </summary>
        private string GetAddressHeader(string name, ArrayList addresses, Encoding encoding)
        {
            var value = string.Empty;

            foreach (SELRIVANMailAddress address in addresses)
            {
                // The first address gets no leading separator; two addresses give "a, b", so the
                // header reads "To: a, b\r\n".
                value = (value.Length == 0 ? value : value + ", ") + address.GetEncodingAddress(encoding);
            }

            // An empty list yields an empty string, so no header line is written at all.
            return (value.Length == 0) ? value : name + ": " + value + "\r\n";
        }


        /// <summary>
        /// 文字列を base64 にする
        /// </summary>
        private string GetBase64String(string text)
        {
            // Always UTF-8, whatever the message encoding, because this feeds only the AUTH
            // exchanges.
            return Convert.ToBase64String(Encoding.UTF8.GetBytes(text));
        }


        /// <summary>
        /// コマンドを送信し，応答コードを確認する
        /// </summary>
        /// <param name="command">
        /// コマンド
        /// </param>
        /// <param name="expectedCode">
        /// 成功を意味する応答コード (の先頭)
        /// </param>
        /// <returns>
        /// 成否
        /// </returns>
        private bool SendCommand(string command, string expectedCode)
        {
            // With &&, no reply is read when the write did not happen, e.g. when there is no
            // stream, so the method returns false without blocking on a read.
            return SendDataToServer(command) && CheckResponse(expectedCode);
        }


        /// <summary>
        /// 応答を取得し，応答コードを確認する
        /// </summary>
        /// <param name="expectedCode">
        /// 成功を意味する応答コード (の先頭)
        /// </param>
        /// <returns>
        /// 成否
        /// </returns>
        private bool CheckResponse(string expectedCode)
        {
            var serverResponse = GetResponseData();
            // A prefix match: "25" matches 250 and 251, while an empty reply from a closed or
            // missing stream matches no non-empty code.
            var haveSucceededFlg = serverResponse.StartsWith(expectedCode);

            // Overwritten on every reply, matched or not; the CRAM-MD5 branch reads its challenge
            // from here.
            _Response = serverResponse;

            // 失敗の場合はクライアント側にサーバから返されたエラーを格納
            if (haveSucceededFlg == false)
            {
                // Only failures are stored, and a later success does not clear this.
                _ServerError = serverResponse;
            }

            return haveSucceededFlg;
        }


        /// <summary>
        /// サーバへのデータ送信処理
        /// </summary>
        /// <param name="data">
        /// 送信するデータ
        /// </param>
        /// <returns>
        /// 成否
        /// </returns>
        public bool SendDataToServer(string data)
        {
            // Commands go out as ASCII with CRLF appended; the DATA text uses the other overload
            // with its own encoding and no added CRLF.
            return SendDataToServer(data, Encoding.ASCII, true);
        }


        /// <summary>
        /// サーバへのデータ送信処理
        /// </summary>
        /// <param name="data">
        /// 送信するデータ
        /// </param>
        /// <param name="encoding">
        /// 送信するデータのエンコーディング
        /// </param>
        /// <param name="withCRLF">
        /// CRLFを付ける場合はtrue，それ以外はfalse
        /// </param>
        /// <returns>
        /// 成否
        /// </returns>
        public bool SendDataToServer(string data, Encoding encoding, bool withCRLF)
        {
            var haveSucceededFlg  = false;
            var functionName      = "SendDataToServer";

            // ログ出力処理開始
            SELRIVANCommon.LogWriteStartProcess(
                    this,
                    functionName
               );

            // 処理
            try
            {
                var server   = Server;
                var port     = Port;
                var stream   = _Stream;

                // With no stream, whether never connected or after Dispose, nothing is sent and
                // false is returned without an exception.
                if (stream != null)
                {
                    // 命令文の末尾にCRLFを加える場合
                    if (withCRLF)
                    {
                        // The CRLF is added before encoding, so it is part of both the bytes sent
                        // and the logged text.
                        data += "\r\n";
                    }

                    // 送信メッセージの取得
                    var binaryData = encoding.GetBytes(data);

                    // ログ用のデータ (認証情報は伏せる)
                    var logData = _Authenticating ? "********\r\n" : data;

                    // The log entries below use logData, which is asterisks while _Authenticating
                    // is set, rather than the bytes actually written.
                    try
                    {
                        // ログのインデントを開始
                        SELRIVANCommon.LogWriter.Indent();

                        // 書き込み準備
                        SELRIVANCommon.LogWriteMessage(
                                this,
                                TraceEventType.Verbose,
                                0,
                                string.Format(
                                        SELRIVANProtocolMessage.INFO_SMTP_SENDINGDATA,
                                        server,
                                        port,
                                        logData
                                   ),
                                false,
                                true,
                                false
                           );

                        // 戻りのデータを取得
                        try
                        {
                            // サーバーにデータ送信
                            stream.Write(binaryData, 0, binaryData.Length);

                            // ログに書き込む
                            SELRIVANCommon.LogWriteMessageWithoutInformation(
                                    this,
                                    TraceEventType.Verbose,
                                    string.Format(
                                            SELRIVANProtocolMessage.INFO_SMTP_SENTDATA,
                                            server,
                                            port,
                                            logData
                                       )
                               );

                            // 送信成功フラグを立てる
                            haveSucceededFlg = true;
                        }
                        catch
                        {
                            // ログに書き込む
                            SELRIVANCommon.LogWriteMessageWithoutInformation(
                                    this,
                                    TraceEventType.Verbose,
                                    "\r\n"
                               );

                            // Rethrown after the log line is ended; finally restores the indent,
                            // and the outer catch logs the exception again and rethrows it.
                            throw;
                        }
                    }
                    finally
                    {
                        // ログのインデントを終了
                        SELRIVANCommon.LogWriter.UnIndent();
                    }
                }
            }
            catch (Exception caughtException)
            {
                // ログに書き込む
                SELRIVANCommon.LogWriteErrorMessage(
                        this,
                        caughtException
                   );

                // 呼び出し元に例外を投げる
                throw;
            }

            // ログ出力処理終了
            SELRIVANCommon.LogWriteStopProcess(
                    this,
                    functionName
               );

            // True only when the whole buffer was written; a failed write throws rather than
            // returning false.
            return haveSucceededFlg;
        }


        /// <summary>
        /// サーバから受信したデータ取得処理
        ///   応答の最終行 (応答コードの後が空白の行) まで受信する
        /// </summary>
        /// <returns>
        /// サーバから受信したメッセージ (受信できない場合は空文字)
        /// </returns>
        public string GetResponseData()
        {
            // Collects every complete line of one reply, multi-line replies included.
            var    receivedData   = new StringBuilder();
            Stream stream         = _Stream;

            if (stream != null)
            {
                var server      = Server;
                var port        = Port;

                // 暗号化の開始前に後続のデータを読み込まないよう，1 バイトずつ行を受信
                var line        = new StringBuilder();
                var readByte    = 0;

                // ReadByte returns -1 when the server closes the stream; a partial line at that
                // point is never appended, so only complete lines are returned.
                while ((readByte = stream.ReadByte()) != -1)
                {
                    // Each byte is cast straight to char, which keeps ASCII replies intact; bytes
                    // above 127 are not decoded with any encoding.
                    line.Append((char)readByte);

                    // 行末を受信した場合
                    if (readByte == '\n')
                    {
                        receivedData.Append(line.ToString());

                        // 最終行 ("250 OK" など) を受信した場合
                        if ((line.Length < 4) || (line[3] != '-'))
                        {
                            // A line like "250-SIZE" has '-' at index 3 and means more lines
                            // follow; "250 OK" or a line shorter than four characters ends the
                            // reply, so a three-line EHLO answer comes back as one string.
                            break;
                        }

                        // Clearing the builder starts the next line of the same reply.
                        line.Length = 0;
                    }
                }

                // ログに書き込む
                SELRIVANCommon.LogWriteMessage(
                        this,
                        TraceEventType.Verbose,
                        string.Format(
                                SELRIVANProtocolMessage.INFO_SMTP_RECEIVEDATA,
                                server,
                                port,
                                receivedData.ToString()
                           )
                   );
            }

            // Empty when there is no stream or no complete line arrived.
            return receivedData.ToString();
        }


        /// <summary>
        /// Method : Dispose
        ///          SMTP接続で使用しているオブジェクトの破棄処理
        /// </summary>
        public  void  Dispose()
        {
            try
            {
                // Closing is attempted only while the client reports a live connection; a client
                // already closed by Connect's catch is just dropped.
                var tcpClient = _TCPClient;

                // 接続されている場合
                if ((tcpClient != null) && (tcpClient.Connected))
                {
                    // A failure while sending QUIT is only logged as a warning, so the stream and
                    // client are still closed afterwards.
                    try
                    {
                        // SMTPサーバーを切断
                        SendCommand("QUIT", "221");
                    }
                    catch (Exception caughtException)
                    {
                        // ログに書き込む
                        SELRIVANCommon.LogWriteMessage(
                                this,
                                TraceEventType.Warning,
                                caughtException.Message
                           );
                    }

                    // ストリームの切断
                    if (_Stream != null)
                    {
                        // The stream, possibly an SslStream, is closed before the client.
                        _Stream.Close();
                    }

                    // Closing the client after the stream ends the TCP connection itself.
                    tcpClient.Close();

                    // ログを出力
                    SELRIVANCommon.LogWriteMessage(
                            this,
                            TraceEventType.Verbose,
                            string.Format(
                                    SELRIVANProtocolMessage.INFO_SMTP_CLOSED
                               )
                       );
                }

                // Cleared even when nothing was connected, so later sends and reads see no stream
                // and a new Connect starts fresh.
                _Stream    = null;
                _TCPClient = null;
            }
            catch(Exception caughtException)
            {
                // ログに書き込む
                SELRIVANCommon.LogWriteErrorMessage(
                        this,
                        caughtException
                   );

                // 呼び出し元に例外を投げる
                throw;
            }
        }


        #region メソッド : SSL 認証処理

        /// <summary>
        /// ストリームを SSL のストリームに替える
        /// </summary>
        /// <param name="tcpClient"></param>
        /// <param name="server"></param>
        private void StartSSL(TcpClient tcpClient, string server)
        {
            // With leaveInnerStreamOpen set to false, closing the SslStream also closes the
            // underlying network stream.
            var sslStream = new SslStream(
                                tcpClient.GetStream(),
                                false,
                                OnRemoteCertificateValidationCallback,
                                null
                           );
            // _Stream is replaced before the handshake, so it already points at the SslStream if
            // AuthenticateAsClient throws.
            _Stream = sslStream;

            // The server name is matched against the certificate, and the callback below accepts
            // the certificate only when no policy errors were reported.
            sslStream.AuthenticateAsClient(server);
        }


        /// <summary>
        /// SSL接続要求がされた場合のコールバック処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="certificate"></param>
        /// <param name="chain"></param>
        /// <param name="sslPolicyErrors"></param>
        /// <returns></returns>
        private bool OnRemoteCertificateValidationCallback(
                        object sender,
                        X509Certificate certificate,
                        X509Chain chain,
                        SslPolicyErrors sslPolicyErrors)
        {
            // 証明書の検証結果を返却
            return sslPolicyErrors == SslPolicyErrors.None;
        }

        #endregion
    }
}
