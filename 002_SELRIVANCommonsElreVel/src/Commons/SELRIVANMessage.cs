/*
 * Exposes the library's localized texts as static properties, each one a fresh ResourceManager
 * lookup using the property's own name as the key. Because the lookup runs on every get, the text
 * follows whatever CurrentUICulture the calling thread has at that moment, and a key missing from
 * the resources yields null. Many texts are composite formats that callers fill with
 * string.Format, as CreateInstance does with ERR_CLASSNOTREGISTERED and the logging helpers do
 * with LOG_STARTPROCESS.
 */
namespace SELRIVAN.Commons.ElreVel.Commons
{
    /// <summary>
    /// 共通メッセージ
    /// 文言は SELRIVANMessage.resx（既定、日本語）と SELRIVANMessage.en.resx（英語）にあり、
    /// 現在のスレッドの CurrentUICulture に従って引かれます。
    /// </summary>
    public class SELRIVANMessage
    {
        /// <summary>
        /// The base name must equal the embedded resource name, namespace included, or every lookup
        /// throws MissingManifestResourceException.
        /// </summary>
        private static readonly global::System.Resources.ResourceManager resourceMan = new global::System.Resources.ResourceManager("SELRIVAN.Commons.ElreVel.Commons.SELRIVANMessage", typeof(SELRIVANMessage).Assembly);

        #region ログ
        /// <summary>
        /// ログ行 {0}=日時、{1}=発行元クラス名、{2}=メッセージ
        /// </summary>
        public static string LOG_TRACELINE
        {
            get { return resourceMan.GetString("LOG_TRACELINE"); }
        }

        public static string LOG_STARTINSTANCE
        {
            get { return resourceMan.GetString("LOG_STARTINSTANCE"); }
        }

        public static string LOG_STOPINSTANCE
        {
            get { return resourceMan.GetString("LOG_STOPINSTANCE"); }
        }

        public static string LOG_STARTPROCESS
        {
            get { return resourceMan.GetString("LOG_STARTPROCESS"); }
        }

        public static string LOG_STOPPROCESS
        {
            get { return resourceMan.GetString("LOG_STOPPROCESS"); }
        }
        #endregion

        #region エラー
        /// <summary>
        /// {0}=項目名
        /// </summary>
        public static string ERR_REQUIREDTOINPUT1
        {
            get { return resourceMan.GetString("ERR_REQUIREDTOINPUT1"); }
        }

        /// <summary>
        /// {0}=項目名
        /// </summary>
        public static string ERR_INVALIDVALUE
        {
            get { return resourceMan.GetString("ERR_INVALIDVALUE"); }
        }

        /// <summary>
        /// {0}=項目名
        /// </summary>
        public static string ERR_NOTNOTINPUTTED
        {
            get { return resourceMan.GetString("ERR_NOTNOTINPUTTED"); }
        }

        /// <summary>
        /// {0}=項目名、{1}=下限値
        /// </summary>
        public static string ERR_REQUIREDTOINPUTNO_GREATER
        {
            get { return resourceMan.GetString("ERR_REQUIREDTOINPUTNO_GREATER"); }
        }

        /// <summary>
        /// {0}=登録名
        /// </summary>
        public static string ERR_CLASSNOTREGISTERED
        {
            get { return resourceMan.GetString("ERR_CLASSNOTREGISTERED"); }
        }
        #endregion

        #region 項目
        /// <summary>
        /// {0}=Major、{1}=Minor、{2}=Build、{3}=Revision
        /// </summary>
        public static string ITEM_VERSION_FORMAT
        {
            get { return resourceMan.GetString("ITEM_VERSION_FORMAT"); }
        }
        #endregion
    }
}
