namespace SELRIVAN.Commons.BrateLix.Properties {
    /// <summary>
    ///   ローカライズされた文字列などを検索するための、厳密に型指定されたリソース クラスです。
    /// </summary>
    // このクラスは StronglyTypedResourceBuilder クラスが ResGen
    // または Visual Studio のようなツールを使用して自動生成されました。
    // メンバーを追加または削除するには、.ResX ファイルを編集して、/str オプションと共に
    // ResGen を実行し直すか、または VS プロジェクトをビルドし直します。
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources() {
        }
        
        /// <summary>
        ///   このクラスで使用されているキャッシュされた ResourceManager インスタンスを返します。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("SELRIVAN.Commons.BrateLix.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   厳密に型指定されたこのリソース クラスを使用して、すべての検索リソースに対し、
        ///   現在のスレッドの CurrentUICulture プロパティをオーバーライドします。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        /// <summary>
        ///   "POP サーバに接続することが出来ません" に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string ERR_POP_CANNOTCONNECTTOPOPSERVER {
            get {
                return ResourceManager.GetString("ERR_POP_CANNOTCONNECTTOPOPSERVER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   "認証に失敗しました。認証に成功した後に動作の要求を発行してください" に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string ERR_POP_CANNOTLOGIN {
            get {
                return ResourceManager.GetString("ERR_POP_CANNOTLOGIN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   "メールナンバー？はメールボックスに存在しません。" に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string ERR_POP_NOEXISTSMESSAGE {
            get {
                return ResourceManager.GetString("ERR_POP_NOEXISTSMESSAGE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   "アクセスするPOPサーバーを設定してください" に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string ERR_POP_NOPOPSERVER {
            get {
                return ResourceManager.GetString("ERR_POP_NOPOPSERVER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   "SMTP サーバに接続することが出来ません" に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string ERR_SMTP_CANNOTCONNECTTOSMTPSERVER {
            get {
                return ResourceManager.GetString("ERR_SMTP_CANNOTCONNECTTOSMTPSERVER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   "認証に失敗しました。認証に成功した後に動作の要求を発行してください" に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string ERR_SMTP_CANNOTLOGIN {
            get {
                return ResourceManager.GetString("ERR_SMTP_CANNOTLOGIN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   "送信元メールアドレスを設定してください" に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string ERR_SMTP_NOFROMADDRESS {
            get {
                return ResourceManager.GetString("ERR_SMTP_NOFROMADDRESS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   "宛先メールアドレスを１つ以上設定してください" に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string ERR_SMTP_NORCPTTOADDRESS {
            get {
                return ResourceManager.GetString("ERR_SMTP_NORCPTTOADDRESS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   "送信するSMTPサーバを設定してください" に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string ERR_SMTP_NOSMTPSERVER {
            get {
                return ResourceManager.GetString("ERR_SMTP_NOSMTPSERVER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   "POP サーバへの接続に成功しました。" に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string INFO_POP_CLOSED {
            get {
                return ResourceManager.GetString("INFO_POP_CLOSED", resourceCulture);
            }
        }
        
        /// <summary>
        ///   "POP サーバ？に接続しました。" に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string INFO_POP_CONNECTED {
            get {
                return ResourceManager.GetString("INFO_POP_CONNECTED", resourceCulture);
            }
        }
        
        /// <summary>
        ///   "POPサーバ？へ応答データを受信しました。: 
        ///&apos;？&apos;" に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string INFO_POP_RECEIVEDATA {
            get {
                return ResourceManager.GetString("INFO_POP_RECEIVEDATA", resourceCulture);
            }
        }
        
        /// <summary>
        ///   "POPサーバ？へ、次のデータを送信しています。: 
        ///&apos;？&apos;" に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string INFO_POP_SENDINGDATA {
            get {
                return ResourceManager.GetString("INFO_POP_SENDINGDATA", resourceCulture);
            }
        }
        
        /// <summary>
        ///   "POPサーバ？へ、次のデータを送信しました。: 
        ///&apos;？&apos;" に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string INFO_POP_SENTDATA {
            get {
                return ResourceManager.GetString("INFO_POP_SENTDATA", resourceCulture);
            }
        }
        
        /// <summary>
        ///   "SMTP サーバへの接続に成功しました。" に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string INFO_SMTP_CLOSED {
            get {
                return ResourceManager.GetString("INFO_SMTP_CLOSED", resourceCulture);
            }
        }
        
        /// <summary>
        ///   "SMTP サーバ？に接続しました。" に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string INFO_SMTP_CONNECTED {
            get {
                return ResourceManager.GetString("INFO_SMTP_CONNECTED", resourceCulture);
            }
        }
        
        /// <summary>
        ///   "SMTPサーバ？へ応答データを受信しました。: 
        ///&apos;？&apos;" に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string INFO_SMTP_RECEIVEDATA {
            get {
                return ResourceManager.GetString("INFO_SMTP_RECEIVEDATA", resourceCulture);
            }
        }
        
        /// <summary>
        ///   "SMTPサーバ？へ、次のデータを送信しています。: 
        ///&apos;？&apos;" に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string INFO_SMTP_SENDINGDATA {
            get {
                return ResourceManager.GetString("INFO_SMTP_SENDINGDATA", resourceCulture);
            }
        }
        
        /// <summary>
        ///   "SMTPサーバ？へ、次のデータを送信しました。: 
        ///&apos;？&apos;" に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string INFO_SMTP_SENTDATA {
            get {
                return ResourceManager.GetString("INFO_SMTP_SENTDATA", resourceCulture);
            }
        }
    }
}
