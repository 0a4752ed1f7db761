namespace SELRIVAN.Commons.ElreVel.Commons
{
    /// <summary>
    /// 共通メッセージ
    /// </summary>
    public class SELRIVANMessage
    {
        #region ログ
        /// <summary>
        /// ログ行 {0}=日時、{1}=発行元クラス名、{2}=メッセージ
        /// </summary>
        public static string LOG_TRACELINE
        {
            get { return "{0:yyyy/MM/dd HH:mm:ss.fff} [{1}] {2}"; }
        }

        public static string LOG_STARTINSTANCE
        {
            get { return "Start instance"; }
        }

        public static string LOG_STOPINSTANCE
        {
            get { return "Stop instance"; }
        }

        public static string LOG_STARTPROCESS
        {
            get { return "Start process: {0}"; }
        }

        public static string LOG_STOPPROCESS
        {
            get { return "Stop process: {0}"; }
        }
        #endregion

        #region エラー
        /// <summary>
        /// {0}=項目名
        /// </summary>
        public static string ERR_REQUIREDTOINPUT1
        {
            get { return "{0} is required."; }
        }

        /// <summary>
        /// {0}=項目名
        /// </summary>
        public static string ERR_INVALIDVALUE
        {
            get { return "{0} is invalid."; }
        }

        /// <summary>
        /// {0}=項目名
        /// </summary>
        public static string ERR_NOTNOTINPUTTED
        {
            get { return "{0} has not been entered."; }
        }

        /// <summary>
        /// {0}=項目名、{1}=下限値
        /// </summary>
        public static string ERR_REQUIREDTOINPUTNO_GREATER
        {
            get { return "{0} must be a number greater than {1}."; }
        }

        /// <summary>
        /// {0}=登録名
        /// </summary>
        public static string ERR_CLASSNOTREGISTERED
        {
            get { return "Class \"{0}\" is not registered."; }
        }
        #endregion

        #region 項目
        /// <summary>
        /// {0}=Major、{1}=Minor、{2}=Build、{3}=Revision
        /// </summary>
        public static string ITEM_VERSION_FORMAT
        {
            get { return "{0}.{1}.{2}.{3}"; }
        }
        #endregion
    }
}
