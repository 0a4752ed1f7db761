namespace SELRIVAN.Commons.BrateLix.Properties {
    /// <summary>
    ///   ローカライズされた文字列などを検索するための、強く型指定されたリソース クラスです。
    /// </summary>
    // このクラスは StronglyTypedResourceBuilder クラスが ResGen
    // または Visual Studio のようなツールを使用して自動生成されました。
    // メンバーを追加または削除するには、.ResX ファイルを編集して、/str オプションと共に
    // ResGen を実行し直すか、または VS プロジェクトをビルドし直します。
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources() {
        }
        
        /// <summary>
        ///   このクラスで使用されているキャッシュされた ResourceManager インスタンスを返します。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("SELRIVAN.Commons.BrateLix.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   このリソース クラスを使用して現在のスレッドの CurrentUICulture プロパティをすべての
        ///   リソース ルックアップをオーバーライドします。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        /// <summary>
        ///   SMTPサーバがスペースで分割されていません。
        ///   {0}: SMTP_Server
        ///   {1}: SMTP_Port
        /// に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string ERR_SMTP_CANNOTCONNECTTOSMTPSERVER {
            get {
                return ResourceManager.GetString("ERR_SMTP_CANNOTCONNECTTOSMTPSERVER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   SMTPでログインできませんでした。
        ///   {0}: 
        ///   {1}: 
        /// に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string ERR_SMTP_CANNOTLOGIN {
            get {
                return ResourceManager.GetString("ERR_SMTP_CANNOTLOGIN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   SMTPからのメール送信先が指定されていません。
        /// に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string ERR_SMTP_NOFROMADDRESS {
            get {
                return ResourceManager.GetString("ERR_SMTP_NOFROMADDRESS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   SMTPサーバが指定されていません。
        /// に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string ERR_SMTP_NOSMTPSERVER {
            get {
                return ResourceManager.GetString("ERR_SMTP_NOSMTPSERVER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   SMTPのメール送信先がMAIL TO形式で指定されていません。
        /// に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string ERR_SMTP_NORCPTTOADDRESS {
            get {
                return ResourceManager.GetString("ERR_SMTP_NORCPTTOADDRESS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   POPサーバがスペースで分割されていません。
        ///   {0}: POP_Server
        ///   {1}: POP_Port
        /// に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string ERR_POP_CANNOTCONNECTTOPOPSERVER {
            get {
                return ResourceManager.GetString("ERR_POP_CANNOTCONNECTTOPOPSERVER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   POPでログインできませんでした。
        ///   {0}: 
        ///   {1}: 
        /// に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string ERR_POP_CANNOTLOGIN {
            get {
                return ResourceManager.GetString("ERR_POP_CANNOTLOGIN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   POPサーバにメールがありません。
        /// に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string ERR_POP_NOEXISTSMESSAGE {
            get {
                return ResourceManager.GetString("ERR_POP_NOEXISTSMESSAGE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   POPサーバが指定されていません。
        /// に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string ERR_POP_NOPOPSERVER {
            get {
                return ResourceManager.GetString("ERR_POP_NOPOPSERVER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   POPサーバに接続しました。: IP={0}、Port={1}
        /// に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string INFO_POP_CONNECTED {
            get {
                return ResourceManager.GetString("INFO_POP_CONNECTED", resourceCulture);
            }
        }
        
        /// <summary>
        ///   POPサーバの接続を切りました。
        /// に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string INFO_POP_CLOSED {
            get {
                return ResourceManager.GetString("INFO_POP_CLOSED", resourceCulture);
            }
        }
        
        /// <summary>
        ///   POPサーバへデータを受信します。: IP={0}、Port={1}、{2}bytes
        /// に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string INFO_POP_RECEIVEDATA {
            get {
                return ResourceManager.GetString("INFO_POP_RECEIVEDATA", resourceCulture);
            }
        }
        
        /// <summary>
        ///   POPサーバへデータを送信しました。: IP={0}、Port={1}、{2}bytes
        /// に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string INFO_POP_SENDINGDATA {
            get {
                return ResourceManager.GetString("INFO_POP_SENDINGDATA", resourceCulture);
            }
        }
        
        /// <summary>
        ///   POPサーバへデータを送信します。: IP={0}、Port={1}、{2}bytes
        /// に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string INFO_POP_SENTDATA {
            get {
                return ResourceManager.GetString("INFO_POP_SENTDATA", resourceCulture);
            }
        }
        
        /// <summary>
        ///   SMTPサーバに接続しました。: IP={0}、Port={1}
        /// に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string INFO_SMTP_CONNECTED {
            get {
                return ResourceManager.GetString("INFO_SMTP_CONNECTED", resourceCulture);
            }
        }
        
        /// <summary>
        ///   SMTPサーバの接続を切りました。
        /// に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string INFO_SMTP_CLOSED {
            get {
                return ResourceManager.GetString("INFO_SMTP_CLOSED", resourceCulture);
            }
        }
        
        /// <summary>
        ///   SMTPサーバからデータを受信しました。: IP={0}、Port={1}、{2}bytes
        /// に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string INFO_SMTP_RECEIVEDATA {
            get {
                return ResourceManager.GetString("INFO_SMTP_RECEIVEDATA", resourceCulture);
            }
        }
        
        /// <summary>
        ///   SMTPサーバへデータを送信しました。: IP={0}、Port={1}、{2}bytes
        /// に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string INFO_SMTP_SENDINGDATA {
            get {
                return ResourceManager.GetString("INFO_SMTP_SENDINGDATA", resourceCulture);
            }
        }
        
        /// <summary>
        ///   SMTPサーバへデータを送信します。: IP={0}、Port={1}、{2}bytes
        /// に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string INFO_SMTP_SENTDATA {
            get {
                return ResourceManager.GetString("INFO_SMTP_SENTDATA", resourceCulture);
            }
        }
    }
}
