/*
 * Speaks POP3 to a mail server over a TcpClient, optionally wrapped in an SslStream, and offers
 * login, STAT, UIDL, TOP/RETR retrieval and QUIT as methods. Connect opens the socket and reads
 * the greeting, and Authenticate sends USER and PASS. GetMessageCount, GetUIDL and GetMessage each
 * connect and log in by themselves when no live connection exists, using the stored UserName and
 * password. Every command goes out through SendDataToServer and every reply comes back through
 * GetResponseData, both working on the shared _Stream field, so replies are read in the order the
 * commands were sent. A server "-ERR" reply shows up as a false, -1 or null result with its text
 * kept in ServerError, and Dispose sends QUIT and closes the stream and socket.
 */
using SELRIVAN.Commons.ElreVel.Commons;
using SELRIVAN.Commons.BrateLix.Commons;
using SELRIVAN.Commons.BrateLix.Exceptions;
using SELRIVAN.Commons.BrateLix.Properties;
using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Security;
using System.Net.Sockets;
using System.Security.Authentication;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Text.RegularExpressions;

namespace SELRIVAN.Commons.BrateLix.POP
{
    /// <summary>
    /// POP Client Class
    /// </summary>
    public class MBCPOPClient : IDisposable
    {
        /// <summary>
        /// 未設定時のポート番号
        /// </summary>
        private const int DEFAULT_UNSETPORTNO_VALUE = -1;


        /// <summary>
        /// pops (SSL) の既定のポート番号
        /// </summary>
        private const int DEFAULT_POPSPORT_VALUE = 995;


        /// <summary>
        /// pop の既定のポート番号
        /// </summary>
        private const int DEFAULT_POPPORT_VALUE = 110;

        /// <summary>
        /// 送信バッファのサイズ : 1MB
        /// </summary>
        private const int SEND_BUFFERSIZE_VALUE = 1048576;


        /// <summary>
        /// Member : SSL
        /// </summary>
        private bool _SSL = false;


        /// <summary>
        /// Member : Port
        /// </summary>
        private int _Port = DEFAULT_UNSETPORTNO_VALUE;


        /// <summary>
        /// Property : Timeout
        /// </summary>
        private int _Timeout;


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
        /// Property : LineLimitCharactersCount
        /// </summary>
        private int _LineLimitCharactersCount;


        /// <summary>
        /// Property : ServerError
        /// </summary>
        private string _ServerError;


        /// <summary>
        /// Member : TCPClient
        /// </summary>
        private TcpClient _TCPClient;


        /// <summary>
        /// Member : Stream
        /// </summary>
        private Stream _Stream;


        /// <summary>
        /// Property : SSL
        /// </summary>
        /// <value>SSL使用の成否を設定，または取得</value>
        public bool SSL
        {
            get
            {
                return _SSL;
            }
            // Read by Port when no port was set, and by Connect when it decides whether to wrap
            // the socket stream in TLS. Changing it after Connect does not affect the open
            // connection.
            set
            {
                _SSL = value;
            }
        }


        /// <summary>
        /// Property : Port
        /// </summary>
        /// <value>ポート番号を設定，または取得</value>
        public int Port
        {
            // While _Port still holds the -1 marker, the standard port for the current SSL setting
            // is returned: 995 with SSL true, 110 otherwise. The fallback is worked out on every
            // read, so toggling SSL later still changes the reported port.
            get
            {
                var port   = _Port;

                if(port == DEFAULT_UNSETPORTNO_VALUE)
                {
                    if(_SSL)
                    {
                        port = DEFAULT_POPSPORT_VALUE;
                    }
                    else
                    {
                        port = DEFAULT_POPPORT_VALUE;
                    }
                }

                return port;
            }
            // Any value is stored as given, and assigning -1 brings back the SSL-dependent
            // default.
            set
            {
                _Port  = value;
            }
        }


        /// <summary>
        /// Property : Timeout
        /// </summary>
        /// <value>
        /// 接続のタイムアウト時間 (miliseconds) 
        /// を設定，または取得
        /// </value>
        public int Timeout
        {
            // _Timeout starts at 0. Connect treats zero or a negative value as unset and applies
            // the configured default timeouts instead.
            get
            {
                return _Timeout;
            }
            set
            {
                _Timeout  = value;
            }
        }


        /// <summary>
        /// Property : Server
        /// </summary>
        /// <value>
        /// Popサーバー名を設定，または取得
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
            // Write-only from outside the assembly. The stored value is read back through
            // InternalPassword by the parameterless Authenticate, which the automatic logins use.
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
            // The only read path for the stored password, and it is visible only inside this
            // assembly.
            get
            {
                return _Password;
            }
        }


        /// <summary>
        /// Property : LineLimitCharactersCount
        /// </summary>
        /// <value>
        /// １行あたりの最大文字数を設定，または取得
        /// </value>
        public int LineLimitCharactersCount
        {
            // The constructor sets the starting value from
            // Settings.Default.DefaultLineLimitCharactersCount, and the setter stores any value as
            // given.
            get
            {
                return _LineLimitCharactersCount;
            }
            set
            {
                _LineLimitCharactersCount  = value;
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
            // Holds the text after "-ERR" from the latest failed reply, with its leading space and
            // trailing CRLF: "-ERR bad login\r\n" is stored as " bad login\r\n". Nothing here
            // clears it, so after a later success it still shows the older error.
            get
            {
                return _ServerError;
            }
        }


        /// <summary>
        /// Constructor
        /// </summary>
        public MBCPOPClient()
        {
            // Only the line limit gets a starting value here. Timeout stays 0, Port stays at the
            // unset marker and SSL stays false until the caller sets them.
            _LineLimitCharactersCount = Settings.Default.DefaultLineLimitCharactersCount;
        }


        /// <summary>
        /// Method : Connect
        /// </summary>
        /// <returns>
        /// 成否
        /// </returns>
        public  bool  Connect()
        {
            // Becomes true only when the greeting read after connecting starts with "+OK". Most
            // connection failures surface as exceptions rather than as a false result.
            bool       haveSucceededFlg  = false;
            var        functionName      = "Connect";
            // Declared outside the try so the catch block can still close the socket when a later
            // step fails.
            TcpClient  tcpClient         = null;

            // ログ出力処理開始
            SELRIVANCommon.LogWriteStartProcess(
                    this,
                    functionName
               );

            // 処理
            try
            {
                // Properties are read once into locals, so the whole connection uses one set of
                // values, including the SSL-dependent default port.
                var server     = Server;
                var timeout    = Timeout;
                var port       = Port;
                var ssl        = SSL;

                // プロトコル用設定を生成
                var protocolSettings =
                            SELRIVANCommon.CreateInstance("SELRIVANSettings");

                // サーバー名チェック
                if (string.IsNullOrEmpty(server))
                {
                    // A null or empty Server is rejected before any socket exists, so nothing
                    // needs closing in this case.
                    throw new SELRIVANProtocolException(SELRIVANProtocolMessage.ERR_POP_NOPOPSERVER);
                }

                // TCPクライアントの生成
                tcpClient = new TcpClient();
                // Stored at once so Authenticate, the other commands and Dispose can reach this
                // socket, even when a later step of this method fails.
                _TCPClient = tcpClient;

                // タイムアウトの設定
                tcpClient.ReceiveTimeout = timeout;
                tcpClient.SendTimeout = timeout;

                // 送信バッファサイズを指定
                tcpClient.SendBufferSize = SEND_BUFFERSIZE_VALUE;

                // プロトコル用設定が取得出来た場合
                if ((protocolSettings != null) &&
                    (protocolSettings is IBrateLixettings))
                {
                    // The settings object is used only when CreateInstance returned something that
                    // implements IBrateLixettings. Its TimeSpan timeouts are turned into whole
                    // milliseconds, so 30 seconds becomes 30000. Convert.ToInt32 rounds fractional
                    // milliseconds and throws OverflowException for spans beyond the int range.
                    var castedProtocolSettings = (IBrateLixettings)protocolSettings;

                    // 設定よりタイムアウトを取得
                    tcpClient.ReceiveTimeout =
                            Convert.ToInt32(castedProtocolSettings.DefaultRecieveTimeout.TotalMilliseconds);
                    tcpClient.SendTimeout =
                            Convert.ToInt32(castedProtocolSettings.DefaultSendTimeout.TotalMilliseconds);
                }
                else
                {
                    // 既定のタイムアウトを使用
                    tcpClient.ReceiveTimeout =
                            Convert.ToInt32(Settings.Default.DefaultRecieveTimeout.TotalMilliseconds);
                    // Without a usable settings object, the library's own Settings.Default
                    // timeouts are converted the same way.
                    tcpClient.SendTimeout =
                            Convert.ToInt32(Settings.Default.DefaultSendTimeout.TotalMilliseconds);
                }

                // タイムアウトが指定されている場合は優先
                if (timeout > 0)
                {
                    // A positive Timeout overrides either source for both directions. With Timeout
                    // = 5000, reads and writes give up after five seconds whatever the settings
                    // say, while 0 leaves the configured values in place.
                    tcpClient.ReceiveTimeout = timeout;
                    tcpClient.SendTimeout = timeout;
                }

                // 接続
                tcpClient.Connect(server, port);

                // ログを出力
                SELRIVANCommon.LogWriteMessage(
                        this,
                        TraceEventType.Verbose,
                        string.Format(
                                SELRIVANProtocolMessage.INFO_POP_CONNECTED,
                                server,
                                port
                           )
                   );

                // 接続した場合
                if (tcpClient.Connected)
                {
                    // ストリームを取得
                    var stream  = tcpClient.GetStream();
                    // The plain network stream is the default. For SSL it is replaced just below,
                    // so later sends and reads go through whichever stream ends up in _Stream.
                    _Stream     = stream;

                    // SSL の場合
                    if(ssl)
                    {
                        // The SslStream is created with leaveInnerStreamOpen false, so closing it
                        // also closes the network stream. AuthenticateAsClient runs the TLS
                        // handshake against the server name. OnRemoteCertificateValidationCallback
                        // accepts only a certificate with no policy errors, so any mismatch or
                        // untrusted chain makes the handshake throw, and control passes to the
                        // catch block.
                        _Stream = new SslStream(
                                            tcpClient.GetStream(),
                                            false,
                                            OnRemoteCertificateValidationCallback,
                                            null
                                      );

                        ((SslStream)_Stream).AuthenticateAsClient(server);
                    }

                    // ホスト名取得
                    var hostAddress = Dns.GetHostName();

                    // サーバからのレスポンスを取得
                    var serverResponse = GetResponseData();

                    // 戻りのコードが成功を意味している場合
                    if (serverResponse.StartsWith("+OK"))
                    {
                        // The greeting is read in single-line mode, so lines are consumed only up
                        // to the first one starting with "+OK" or "-ERR". A "-ERR" greeting leaves
                        // the result false, with the socket still open and ServerError unchanged.
                        haveSucceededFlg = true;
                    }
                }
            }
            catch (Exception caughtException)
            {
                // 接続している場合
                if ((tcpClient != null) && (tcpClient.Connected))
                {
                    // When the socket had connected it is closed first, then the exception is
                    // logged and rethrown unchanged.
                    tcpClient.Close();

                    // ログを出力
                    SELRIVANCommon.LogWriteMessage(
                            this,
                            TraceEventType.Verbose,
                            string.Format(
                                    SELRIVANProtocolMessage.INFO_POP_CLOSED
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
            // Uses the stored UserName and the value set through Password. Both must therefore be
            // set beforehand, because GetMessageCount, GetUIDL and GetMessage log in through this
            // overload.
            return Authenticate(UserName, InternalPassword);
        }


        /// <summary>
        /// Method : Authenticate
        ///   成功した場合は返却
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
            // True only when both USER and PASS receive "+OK". A "-ERR" at either step returns
            // false, with the reason in ServerError, and PASS is never sent after a rejected USER.
            bool       haveSucceededFlg  = false;
            var        functionName      = "Authenticate";
            TcpClient  tcpClient         = null;

            // ログ出力処理開始
            SELRIVANCommon.LogWriteStartProcess(
                    this,
                    functionName
               );

            // 処理
            try
            {
                // プロパティに設定
                _UserName  = userName;
                // The arguments are stored before anything is sent, so later automatic logins
                // through the parameterless overload use these credentials even when this attempt
                // fails.
                _Password  = password;

                // インスタンスメンバを取得
                tcpClient = _TCPClient;
                // A missing socket, a missing stream or a dropped connection triggers Connect
                // here. Connect throws for most failures, and the explicit throw below covers a
                // connection whose greeting was not "+OK".
                var stream = _Stream;

                // 認証に必要な条件が整っていない場合
                if ((tcpClient == null) ||
                    (stream    == null) ||
                    (tcpClient.Connected == false))
                {
                    // POPサーバーに接続
                    var connected = Connect();

                    if (connected == false)
                    {
                        // エラーメッセージ文字列を生成
                        throw new SELRIVANProtocolException(
                                        SELRIVANProtocolMessage.ERR_POP_CANNOTCONNECTTOPOPSERVER
                                  );
                    }
                }

                // ユーザー名を送信
                var userNameSendingSucceededFlg = SendDataToServer("USER " + userName);

                // ユーザー名送信に成功した場合
                if (userNameSendingSucceededFlg)
                {
                    // サーバからのレスポンスを取得
                    var serverResponse = GetResponseData();

                    // 戻りのコードが成功を意味している場合
                    if (serverResponse.StartsWith("+OK"))
                    {
                        // パスワードを送信
                        var passwordSendingSucceededFlg = SendDataToServer("PASS " + password);

                        // パスワード送信に成功した場合
                        if (passwordSendingSucceededFlg)
                        {
                            // サーバからのレスポンスを取得
                            var passwordAcceptedFlg = GetResponseData();

                            // 戻りのコードが成功を意味している場合
                            if (passwordAcceptedFlg.StartsWith("+OK"))
                            {
                                // 成功の戻り値を格納
                                haveSucceededFlg = true;
                            }
                            // 戻りのコードが失敗を意味している場合
                            else if (passwordAcceptedFlg.StartsWith("-ERR"))
                            {
                                // クライアント側にサーバから返されたエラーを格納
                                _ServerError = passwordAcceptedFlg.Substring("-ERR".Length);
                            }
                        }
                    }
                    // 戻りのコードが失敗を意味している場合
                    else if (serverResponse.StartsWith("-ERR"))
                    {
                        // クライアント側にサーバから返されたエラーを格納
                        _ServerError = serverResponse.Substring("-ERR".Length);
                    }
                }
            }
            catch (Exception caughtException)
            {
                // 接続している場合
                if ((tcpClient != null) && (tcpClient.Connected))
                {
                    // An exception while sending USER or PASS or while reading their replies
                    // closes a connected socket, and the exception is then logged and rethrown.
                    tcpClient.Close();

                    // ログを出力
                    SELRIVANCommon.LogWriteMessage(
                            this,
                            TraceEventType.Verbose,
                            string.Format(
                                    SELRIVANProtocolMessage.INFO_POP_CLOSED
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
        /// Method : メール件数取得
        /// </summary>
        /// <returns>
        /// メール件数
        /// </returns>
        public  long  GetMessageCount()
        {
            // -1 is the result when STAT is not sent, gets "-ERR" or returns a count that cannot
            // be parsed. GetMessage compares this value with the requested number, so -1 lies
            // below every non-negative message number.
            long       mailCount         = -1;
            var        functionName      = "GetMessageCount";
            TcpClient  tcpClient         = null;

            // ログ出力処理開始
            SELRIVANCommon.LogWriteStartProcess(
                    this,
                    functionName
               );

            // 処理
            try
            {
                // インスタンスメンバを取得
                tcpClient = _TCPClient;
                // The check looks only at the connection, not at whether a login took place.
                // Without a live connection it connects and logs in with the stored credentials,
                // but after a manual Connect the caller must run Authenticate before this method.
                var stream = _Stream;

                // 認証に必要な条件が整っていない場合
                if ((tcpClient == null) ||
                    (stream    == null) ||
                    (tcpClient.Connected == false))
                {
                    // POPサーバーに接続
                    var connected = Connect();

                    // 接続に失敗した場合
                    if (connected == false)
                    {
                        throw new SELRIVANProtocolException(
                                        SELRIVANProtocolMessage.ERR_POP_CANNOTCONNECTTOPOPSERVER
                                  );
                    }

                    // 認証処理を実行
                    var authSucceededFlg = Authenticate();

                    // 認証に失敗した場合
                    if (authSucceededFlg == false)
                    {
                        // Reached when the stored credentials are rejected. The exception goes to
                        // the catch below, which closes the socket.
                        throw new SELRIVANProtocolException(
                                        SELRIVANProtocolMessage.ERR_POP_CANNOTLOGIN
                                  );
                    }
                }

                // 送信完了フラグ
                var sendingSucceededFlg = SendDataToServer("STAT");

                // データ送信に成功した場合
                if (sendingSucceededFlg)
                {
                    // サーバからのレスポンスを取得
                    var serverResponse = GetResponseData();

                    // 戻りのコードが成功を意味している場合
                    if (serverResponse.StartsWith("+OK"))
                    {
                        // 戻りのデータをスペースで区切った配列に変換
                        var recievedData = serverResponse.Split(' ');

                        // A STAT reply such as "+OK 3 1200\r\n" splits on spaces into "+OK", "3"
                        // and "1200\r\n", so element 1 gives a count of 3. A reply with no second
                        // field or a non-numeric count is logged as a warning and leaves the
                        // result at -1.
                        if (serverResponse.Length >= 2)
                        {
                            try
                            {
                                // 戻り値を取得
                                mailCount = long.Parse(recievedData[1]);
                            }
                            // 変換失敗
                            catch (Exception caughtException)
                            {
                                // ログに書き込む
                                SELRIVANCommon.LogWriteMessage(
                                        this,
                                        TraceEventType.Warning,
                                        caughtException.Message
                                   );
                            }
                        }
                    }
                    // 戻りのコードが失敗を意味している場合
                    else if (serverResponse.StartsWith("-ERR"))
                    {
                        // クライアント側にサーバから返されたエラーを格納
                        _ServerError = serverResponse.Substring("-ERR".Length);
                    }
                }
            }
            catch (Exception caughtException)
            {
                // 接続している場合
                if ((tcpClient != null) && (tcpClient.Connected))
                {
                    tcpClient.Close();

                    // ログを出力
                    SELRIVANCommon.LogWriteMessage(
                            this,
                            TraceEventType.Verbose,
                            string.Format(
                                    SELRIVANProtocolMessage.INFO_POP_CLOSED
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
            return mailCount;
        }


        /// <summary>
        /// Method : メール取得
        /// </summary>
        /// <param name="no">
        /// メールナンバー
        /// </param>
        /// <returns>
        /// 取得したメールメッセージ
        /// </returns>
        public SELRIVANMailMessage GetMessage(long no)
        {
            // -1 as the line count selects a full RETR download in place of a TOP request.
            return GetMessage(no, -1);
        }


        /// <summary>
        /// Method : メール取得
        /// </summary>
        /// <param name="no">
        /// メールナンバー
        /// </param>
        /// <param name="lineCount">
        /// 取得する行数
        /// </param>
        /// <returns>
        /// 取得したメールメッセージ
        /// </returns>
        public SELRIVANMailMessage GetMessage(long no, long lineCount)
        {
            // エンコーディング取得
            var encoding = Encoding.GetEncoding("shift-jis");
            // Shift-JIS is the starting encoding. When the protocol settings are non-null, their
            // POPBaseEncoding name replaces it, but an unknown name makes GetEncoding throw, so a
            // warning is logged and Shift-JIS stays.
            var protocolSettings = SELRIVANProtocolCommon.Settings;

            if (protocolSettings != null)
            {
                try
                {
                    encoding = Encoding.GetEncoding(protocolSettings.POPBaseEncoding);
                }
                catch(Exception caughtException)
                {
                    // ログを出力
                    SELRIVANCommon.LogWriteMessage(
                            this,
                            TraceEventType.Warning,
                            caughtException.Message
                       );
                }
            }

            // The encoding chosen here is worked out the same way as the default in the
            // three-argument overload, where a match with that default enables the Content-Type
            // charset probe before RETR.
            return GetMessage(no, lineCount, encoding);
        }



        /// <summary>
        /// Method : メール取得
        /// </summary>
        /// <param name="no">
        /// メールナンバー
        /// </param>
        /// <param name="lineCount">
        /// 取得する行数
        /// </param>
        /// <param name="encoding">
        /// エンコーディング
        /// </param>
        /// <returns>
        /// 取得したメールメッセージ
        /// </returns>
        public SELRIVANMailMessage GetMessage(long no, long lineCount, Encoding encoding)
        {
            // Stays null when the server answers "-ERR". Otherwise the call ends with a parsed
            // message or an exception.
            SELRIVANMailMessage  receivedMessage   = null;
            var             functionName      = "GetMessage";
            TcpClient       tcpClient         = null;

            // ログ出力処理開始
            SELRIVANCommon.LogWriteStartProcess(
                    this,
                    functionName
               );

            // 処理
            try
            {
                // The default encoding is resolved as in the two-argument overload. Below, the
                // encoding argument is compared with it to decide whether a header charset may
                // replace it.
                var defaultEncoding = Encoding.GetEncoding("shift-jis");
                var protocolSettings = SELRIVANProtocolCommon.Settings;

                if (protocolSettings != null)
                {
                    try
                    {
                        defaultEncoding = Encoding.GetEncoding(protocolSettings.POPBaseEncoding);
                    }
                    catch(Exception caughtException)
                    {
                        // ログを出力
                        SELRIVANCommon.LogWriteMessage(
                                this,
                                TraceEventType.Warning,
                                caughtException.Message
                           );
                    }
                }

                // インスタンスメンバを取得
                tcpClient = _TCPClient;
                // Same connect-and-login rule as GetMessageCount: a login happens only when the
                // connection itself is missing.
                var stream = _Stream;

                // 認証に必要な条件が整っていない場合
                if ((tcpClient == null) ||
                    (stream    == null) ||
                    (tcpClient.Connected == false))
                {
                    // POPサーバーに接続
                    var connected = Connect();

                    // 接続に失敗した場合
                    if (connected == false)
                    {
                        throw new SELRIVANProtocolException(SELRIVANProtocolMessage.ERR_POP_CANNOTCONNECTTOPOPSERVER);
                    }

                    // 認証処理を実行
                    var authSucceededFlg = Authenticate();

                    // 認証に失敗した場合
                    if (authSucceededFlg == false)
                    {
                        throw new SELRIVANProtocolException(SELRIVANProtocolMessage.ERR_POP_CANNOTLOGIN);
                    }
                }

                // メールが存在しない場合
                if (GetMessageCount() < no)
                {
                    // GetMessageCount sends STAT first, so each call makes an extra round trip. A
                    // number above the count, such as 4 when STAT reports 3, throws before TOP or
                    // RETR is sent. A -1 count from a failed STAT also throws for any non-negative
                    // number.
                    throw new SELRIVANProtocolException(
                                    string.Format(
                                            SELRIVANProtocolMessage.ERR_POP_NOEXISTSMESSAGE,
                                            no
                                       )
                              );
                }

                // TOP or RETR
                string requestLine = string.Empty;

                // A non-negative lineCount asks for TOP, which returns the headers and that many
                // body lines: GetMessage(5, 10) sends "TOP 5 10". A negative count, such as the -1
                // from the one-argument overload, downloads the whole message with RETR.
                if (lineCount >= 0)
                {
                    // 要求行を作成
                    requestLine = string.Format("TOP {0} {1}", no, lineCount);
                }
                else
                {
                    // すべてのメールを取得する場合

                    // 既定のエンコーディングの場合
                    if (encoding == defaultEncoding)
                    {
                        // When the caller left the encoding at the default, the headers are
                        // fetched first with "TOP n 0", so the Content-Type charset can choose the
                        // encoding for the full download. An explicitly passed non-default
                        // encoding skips this probe.
                        var tempLineCount = 0;

                        // エンコーディング更新用のデータを取得
                        requestLine = string.Format("TOP {0} {1}", no, tempLineCount);

                        // 送信完了フラグ
                        var tempSendingSucceededFlg = SendDataToServer(requestLine);

                        // データ送信に成功した場合
                        if (tempSendingSucceededFlg)
                        {
                            // サーバからのレスポンスを取得
                            var tempServerResponse = GetResponseData(true);

                            // 戻りのコードが成功を意味している場合
                            if (tempServerResponse.StartsWith("+OK"))
                            {
                                // The probe reply is read in multi-line mode, up to the "." line,
                                // and cut into non-empty lines for the header lookup.
                                var headerLines = tempServerResponse.Split(new string[]{"\r\n"}, StringSplitOptions.RemoveEmptyEntries);

                                // The Content-Type value comes from
                                // SELRIVANProtocolCommon.GetHeaderFieldValue. A null or empty
                                // result leaves the encoding unchanged.
                                var contentType = SELRIVANProtocolCommon.GetHeaderFieldValue(headerLines, "Content-Type", true);

                                if (string.IsNullOrEmpty(contentType) == false)
                                {
                                    // The value is split on ';' and each part is tested for a
                                    // charset, so for text/plain; charset="utf-8" the second part
                                    // ' charset="utf-8"' is the one that matches.
                                    var elements = contentType.Split(';');

                                    foreach(var element in elements)
                                    {
                                        // IgnoreCase lets "Charset=" or "CHARSET=" match as well.
                                        var regex = new Regex(@"charset=(?<charset>.+)", RegexOptions.IgnoreCase | RegexOptions.Multiline);

                                        if (regex.IsMatch(element))
                                        {
                                            try
                                            {
                                                // The named group takes everything after "charset=",
                                                // quotes included. The Trim below strips quotes,
                                                // apostrophes, spaces, semicolons and line breaks,
                                                // so "utf-8" in quotes becomes utf-8.
                                                var encodingName = regex.Match(element).Result("${charset}");

                                                encodingName = encodingName.Trim(new char[] {'"', '\r', '\n', ' ', ';', '\''});

                                                // An unknown charset name makes GetEncoding throw,
                                                // and the catch logs a warning and keeps the current
                                                // encoding.
                                                var checkingEncoding = Encoding.GetEncoding(encodingName);

                                                // Shift-JIS and ISO-2022-JP labels do not replace
                                                // the encoding, so such messages are read with the
                                                // default. Any other recognised charset, such as
                                                // UTF-8, becomes the encoding for RETR, and when
                                                // several parts name a charset the last accepted one
                                                // wins.
                                                if ((checkingEncoding != Encoding.GetEncoding("shift-jis"))
                                                 && (checkingEncoding != Encoding.GetEncoding("iso-2022-jp")))
                                                {
                                                    // エンコーディング更新
                                                    encoding = checkingEncoding;
                                                }
                                            }
                                            catch(Exception caughtException)
                                            {
                                                // ログを出力
                                                SELRIVANCommon.LogWriteMessage(
                                                        this,
                                                        TraceEventType.Warning,
                                                        caughtException.Message
                                                   );
                                            }
                                        }
                                    }
                                }
                            }
                            // 戻りのコードが失敗を意味している場合
                            else if (tempServerResponse.StartsWith("-ERR"))
                            {
                                // クライアント側にサーバから返されたエラーを格納
                                _ServerError = tempServerResponse.Substring("-ERR".Length);
                            }
                        }
                    }

                    // 要求行を作成
                    requestLine = string.Format("RETR {0}", no);
                }

                // 送信完了フラグ
                var sendingSucceededFlg = SendDataToServer(requestLine);

                // データ送信に成功した場合
                if (sendingSucceededFlg)
                {
                    // サーバからのレスポンスを取得
                    var serverResponse = GetResponseData(true, encoding);

                    // 戻りのコードが成功を意味している場合
                    if (serverResponse.StartsWith("+OK"))
                    {
                        // 戻りの行末を取得
                        var crlf = "\r\n";

                        // 戻りのステータスコードを取得
                        var statusCode     = serverResponse.Substring(
                                                0,
                                                serverResponse.IndexOf(crlf)
                                         );

                        // 戻りの行末を除くデータを取得
                        try
                        {
                            // 戻りのデータを取得
                            var receivedData	    = string.Empty;

                            // 行末が存在する場合
                            if (serverResponse.IndexOf(crlf) >= 0)
                            {
                                // The status line is everything up to the first CRLF.
                                // GetResponseData appends CRLF after every line it reads, so a
                                // reply starting with "+OK" always contains one, and everything
                                // after that first CRLF is the message text.
                                receivedData = serverResponse.Substring(
                                                        serverResponse.IndexOf(crlf) + crlf.Length,
                                                        serverResponse.Length - serverResponse.IndexOf(crlf) - crlf.Length
                                                 );
                            }

                            // CRLF . CRLF の除去
                            crlf = "\r\n.";

                            // The terminator is cut at the last CRLF-dot. For "+OK\r\nSubject:
                            // a\r\n\r\nbody\r\n.\r\n", the text after the status line is "Subject:
                            // a\r\n\r\nbody\r\n.\r\n", and cutting at its last "\r\n." leaves
                            // "Subject: a\r\n\r\nbody".
                            if (serverResponse.IndexOf(crlf) > 0)
                            {
                                receivedData = receivedData.Substring(
                                                        0,
                                                        receivedData.LastIndexOf(crlf)
                                                 );
                            }

                            // 行頭の "." の二重化 (RFC 1939) を戻す : "..a" は ".a" になる
                            receivedData = Regex.Replace(receivedData, @"^\.", string.Empty, RegexOptions.Multiline);

                            // 受信したメールメッセージオブジェクトを生成
                            receivedMessage = new SELRIVANMailMessage();

                            // メールメッセージ取得処理
                            try
                            {
                                // SetSourceMessage may throw SELRIVANEncodingException carrying the
                                // encoding it actually detected. The message is then fetched again
                                // with that encoding.
                                receivedMessage.SetSourceMessage(receivedData);
                            }
                            catch(SELRIVANEncodingException caughtException)
                            {
                                // エンコーディングが見つかった
                                if (caughtException.RightEncoding != null)
                                {
                                    // エンコーディングが異なる場合
                                    if (encoding != caughtException.RightEncoding)
                                    {
                                        // エンコーディングを再認識して再取得
                                        receivedMessage = GetMessage(no, lineCount, caughtException.RightEncoding);
                                    }
                                    else
                                    {
                                        // The detected encoding matches the one already used, so
                                        // parsing is attempted once more without fetching again.
                                        // If this throws, the exception goes to the catch below,
                                        // which logs it and passes it on.
                                        receivedMessage.SetSourceMessage(receivedData);
                                    }
                                }
                                else
                                {
                                    // エンコーディングが見つからない場合は呼び出し元に例外を投げる
                                    throw;
                                }
                            }
                       }
                       catch (Exception caughtException)
                       {
                            // ログを出力
                            SELRIVANCommon.LogWriteMessage(
                                    this,
                                    TraceEventType.Warning,
                                    caughtException.Message
                               );

                            // 呼び出し元に例外を投げる
                            throw;
                       }
                    }
                    // 戻りのコードが失敗を意味している場合
                    else if (serverResponse.StartsWith("-ERR"))
                    {
                        // クライアント側にサーバから返されたエラーを格納
                        _ServerError = serverResponse.Substring("-ERR".Length);
                    }
                }
            }
            catch (Exception caughtException)
            {
                // 接続している場合
                if ((tcpClient != null) && (tcpClient.Connected))
                {
                    // Any exception rethrown by the parsing block ends up here, including an
                    // SELRIVANEncodingException with no detected encoding, and closes the socket
                    // when it is connected.
                    tcpClient.Close();

                    // ログを出力
                    SELRIVANCommon.LogWriteMessage(
                            this,
                            TraceEventType.Verbose,
                            string.Format(
                                    SELRIVANProtocolMessage.INFO_POP_CLOSED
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
            return receivedMessage;
        }


        /// <summary>
        /// Method : メールの一意IDを取得する
        /// </summary>
        /// <returns>
        /// メールの一意ID
        /// </returns>
        public  string  GetUIDL(long no)
        {
            // Stays null for a "-ERR" reply and for a reply whose unique id cannot be taken out.
            string     uidl           = null;
            var        functionName   = "GetUIDL";
            TcpClient  tcpClient      = null;

            // ログ出力処理開始
            SELRIVANCommon.LogWriteStartProcess(
                    this,
                    functionName
               );

            // 処理
            try
            {
                // インスタンスメンバを取得
                tcpClient = _TCPClient;
                // Same connect-and-login rule as GetMessageCount.
                var stream = _Stream;

                // 認証に必要な条件が整っていない場合
                if ((tcpClient == null) ||
                    (stream    == null) ||
                    (tcpClient.Connected == false))
                {
                    // POPサーバーに接続
                    var connected = Connect();

                    // 接続に失敗した場合
                    if (connected == false)
                    {
                        throw new SELRIVANProtocolException(
                                        SELRIVANProtocolMessage.ERR_POP_CANNOTCONNECTTOPOPSERVER
                                  );
                    }

                    // 認証処理を実行
                    var authSucceededFlg = Authenticate();

                    // 認証に失敗した場合
                    if (authSucceededFlg == false)
                    {
                        throw new SELRIVANProtocolException(
                                        SELRIVANProtocolMessage.ERR_POP_CANNOTLOGIN
                                  );
                    }
                }

                // 送信完了フラグ
                var sendingSucceededFlg = SendDataToServer(string.Format("UIDL {0}", no));

                // データ送信に成功した場合
                if (sendingSucceededFlg)
                {
                    // サーバからのレスポンスを取得
                    var serverResponse = GetResponseData();

                    // 戻りのコードが成功を意味している場合
                    if (serverResponse.StartsWith("+OK"))
                    {
                        // 戻りのデータをスペースで区切った配列に変換
                        var recievedData = serverResponse.Split(' ');

                        // データが存在する場合
                        if (serverResponse.Length >= 3)
                        {
                            // A one-message UIDL reply such as "+OK 2 abc123\r\n" splits into
                            // "+OK", "2" and "abc123\r\n". Element 2 is the id, and its trailing
                            // CRLF is removed to give "abc123". A reply with fewer fields throws
                            // IndexOutOfRangeException, which is logged as a warning and leaves
                            // the result null.
                            try
                            {
                                uidl = recievedData[2];

                                if (uidl.EndsWith("\r\n"))
                                {
                                    uidl = uidl.Substring(0, uidl.Length -  "\r\n".Length);
                                }
                            }
                            // 変換失敗
                            catch (Exception caughtException)
                            {
                                // ログに書き込む
                                SELRIVANCommon.LogWriteMessage(
                                        this,
                                        TraceEventType.Warning,
                                        caughtException.Message
                                   );
                            }
                        }
                    }
                    // 戻りのコードが失敗を意味している場合
                    else if (serverResponse.StartsWith("-ERR"))
                    {
                        // クライアント側にサーバから返されたエラーを格納
                        _ServerError = serverResponse.Substring("-ERR".Length);
                    }
                }
            }
            catch (Exception caughtException)
            {
                // 接続している場合
                if ((tcpClient != null) && (tcpClient.Connected))
                {
                    tcpClient.Close();

                    // ログを出力
                    SELRIVANCommon.LogWriteMessage(
                            this,
                            TraceEventType.Verbose,
                            string.Format(
                                    SELRIVANProtocolMessage.INFO_POP_CLOSED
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
            return uidl;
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
            // Commands get the CRLF line end that POP3 command lines need.
            return SendDataToServer(data, true);
        }


        /// <summary>
        /// サーバへのデータ送信処理
        /// </summary>
        /// <param name="data">
        /// 送信するデータ
        /// </param>
        /// <param name="withCRLF">
        /// CRLFを付ける場合はtrue，それ以外はfalse
        /// </param>
        /// <returns>
        /// 成否
        /// </returns>
        public bool SendDataToServer(string data, bool withCRLF)
        {
            // Encoding.ASCII turns each non-ASCII character into '?', so a command containing one
            // is sent with that substitution.
            return SendDataToServer(data, Encoding.ASCII, withCRLF);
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
            // False only when there is no stream yet, as before Connect, and then nothing is
            // written. A failed write throws rather than returning false.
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
                // Server and Port are read only for the log messages.
                var server   = Server;
                var port     = Port;
                var stream   = _Stream;

                if (stream != null)
                {
                    // 命令文の末尾にCRLFを加える場合
                    if (withCRLF)
                    {
                        // CRLF is added before encoding, so "STAT" goes out as six bytes: S, T, A,
                        // T, CR, LF.
                        data += "\r\n";
                    }

                    // 送信メッセージの取得
                    var binaryData = encoding.GetBytes(data);

                    // ログ用のデータ (パスワードは伏せる)
                    var logData = data.StartsWith("PASS ") ? "PASS ********\r\n" : data;

                    // Indent and UnIndent are paired through finally, so the log indentation
                    // returns to its level even when Write throws. The logged copy of a PASS
                    // command shows asterisks in place of the password.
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
                                        SELRIVANProtocolMessage.INFO_POP_SENDINGDATA,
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
                                            SELRIVANProtocolMessage.INFO_POP_SENTDATA,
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

                            // After a line break is written to the log, the write error goes on to
                            // the outer catch, which logs it again as an error and rethrows it.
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

                throw;
            }

            // ログ出力処理終了
            SELRIVANCommon.LogWriteStopProcess(
                    this,
                    functionName
               );

            return haveSucceededFlg;
        }


        /// <summary>
        /// サーバから受信したデータ取得処理
        /// </summary>
        /// <returns>
        /// サーバから受信したメッセージ
        /// </returns>
        public string GetResponseData()
        {
            // Single-line mode with ASCII decoding: reading stops at the first line that starts
            // with "+OK" or "-ERR".
            return GetResponseData(false);
        }


        /// <summary>
        /// サーバから受信したデータ取得処理
        /// </summary>
        /// <param name="readAllData">
        /// 残りのデータも受信する場合はtrue
        /// </param>
        /// <returns>
        /// サーバから受信したデータ
        /// </returns>
        public string GetResponseData(bool readAllData)
        {
            // ASCII is used for status replies. GetMessage calls the next overload directly with
            // the encoding it chose for the message text.
            return GetResponseData(readAllData, Encoding.ASCII);
        }


        /// <summary>
        /// サーバから受信したデータ取得処理
        /// </summary>
        /// <param name="readAllData">
        /// 残りのデータも受信する場合はtrue
        /// </param>
        /// <param name="encoding">
        /// エンコード指定
        /// </param>
        /// <returns>
        /// サーバから受信したデータ
        /// </returns>
        public string GetResponseData(bool readAllData, Encoding encoding)
        {
            // Stays null when there is no stream. A read error, such as a timeout, is passed on to
            // the caller.
            string   responseData   = null;
            Stream   stream         = _Stream;

            if (stream != null)
            {
                var receivedData    = new StringBuilder();

                // A new StreamReader is built over the shared stream on each call and is never
                // disposed, because disposing a StreamReader also closes the stream under it, and
                // later commands still need that stream.
                try
                {
                    var server      = Server;
                    var port        = Port;

                    // 送受信用のストリームを取得
                    var binaryStream  = new StreamReader(stream, encoding);

                    // サーバからの戻りを一行ずつ取得
                    var temp          = string.Empty;

                    // ReadLine strips the line end, so each line is stored with CRLF appended: a
                    // reply line "+OK 2 320" becomes "+OK 2 320\r\n". A null from ReadLine means
                    // the stream ended, and whatever was read so far is returned, which can be an
                    // empty string.
                    while ((temp = binaryStream.ReadLine()) != null)
                    {
                        // CR+LFを付加
                        receivedData.Append(temp + "\r\n");

                        // 概要行を受信した場合
                        if((readAllData == false) && (temp.StartsWith("+OK") || temp.StartsWith("-ERR")))
                        {
                            // Single-line mode stops at the first status line. Any lines received
                            // before it stay in the result ahead of it.
                            break;
                        }
                        // 全受信データを取得する場合
                        else if(temp == ".")
                        {
                            // A line holding only "." ends a multi-line reply and stays in the
                            // result, and GetMessage cuts it off later. This check runs in
                            // single-line mode as well, so a "." line ends reading there too.
                            break;
                        }
                    }

                    // サーバから受信したデータを取得
                    responseData = receivedData.ToString();

                    // ログに書き込む
                    SELRIVANCommon.LogWriteMessage(
                            this,
                            TraceEventType.Verbose,
                            string.Format(
                                    SELRIVANProtocolMessage.INFO_POP_RECEIVEDATA,
                                    server,
                                    port,
                                    responseData
                               )
                       );
                }
                catch
                {
                    // 受信異常は呼び出し元に投げる
                    throw;
                }
            }

            return responseData;
        }


        /// <summary>
        /// Method : Dispose
        ///          POP接続で使用しているオブジェクトの破棄処理
        /// </summary>
        public  void  Dispose()
        {
            // QUIT is sent but its reply is not read, and then the stream and the socket are
            // closed. A failure while sending QUIT is only logged as a warning, so closing still
            // goes ahead. Without a stream, sending does nothing and returns false.
            try
            {
                try
                {
                    // Popサーバーを切断
                    SendDataToServer("QUIT");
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
                var stream = _Stream;

                // For SSL this is the SslStream, and closing it also closes the network stream
                // beneath it.
                if (stream != null)
                {
                    stream.Close();
                }

                var tcpClient = _TCPClient;

                // 接続されている場合
                if ((tcpClient != null) && (tcpClient.Connected))
                {
                    // Neither _Stream nor _TCPClient is reset here, so both keep referring to the
                    // closed objects afterwards.
                    tcpClient.Close();
                    
                    // ログを出力
                    SELRIVANCommon.LogWriteMessage(
                            this,
                            TraceEventType.Verbose,
                            string.Format(
                                    SELRIVANProtocolMessage.INFO_POP_CLOSED
                               )
                       );
                }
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
