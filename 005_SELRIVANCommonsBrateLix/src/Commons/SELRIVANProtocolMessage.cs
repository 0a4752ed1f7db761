/*
 * Exposes each protocol log and error message as a read-only static string taken from
 * Properties.Resources, one property per resource name. Every read goes through
 * Resources.ResourceManager with Resources.Culture, so when Culture is null the text follows the
 * current UI culture at the time of the call; GetString returns null for a name found in no
 * culture. Messages whose text contains {0}, {1} or {2} are format strings that callers fill, in
 * the order IP, port, byte count.
 */
namespace SELRIVAN.Commons.BrateLix.Commons
{
    /// <summary>
    /// プロトコルメッセージクラス
    /// </summary>
    public class SELRIVANProtocolMessage
    {
        /// <summary>
        /// SMTPサーバに接続しました。: IP={0}、Port={1}
        /// </summary>
        public static string INFO_SMTP_CONNECTED
        {
            // Format string: {0} is the server IP and {1} its port.
            get { return Properties.Resources.INFO_SMTP_CONNECTED; }
        }

        /// <summary>
        /// SMTPサーバの接続を切りました。
        /// </summary>
        public static string INFO_SMTP_CLOSED
        {
            get { return Properties.Resources.INFO_SMTP_CLOSED; }
        }

        /// <summary>
        /// SMTPサーバへデータを送信しました。: IP={0}、Port={1}、{2}bytes
        /// </summary>
        public static string INFO_SMTP_SENDINGDATA
        {
            // Its text reports data already sent, while the text of INFO_SMTP_SENTDATA announces a
            // send; {2} is the byte count.
            get { return Properties.Resources.INFO_SMTP_SENDINGDATA; }
        }

        /// <summary>
        /// POPサーバへデータを送信します。: IP={0}、Port={1}、{2}bytes
        /// </summary>
        public static string INFO_POP_SENTDATA
        {
            // Its text announces a send to the POP server; the past-tense counterpart is
            // INFO_POP_SENDINGDATA.
            get { return Properties.Resources.INFO_POP_SENTDATA; }
        }

        /// <summary>
        /// SMTPサーバからデータを受信しました。: IP={0}、Port={1}、{2}bytes
        /// </summary>
        public static string INFO_SMTP_RECEIVEDATA
        {
            get { return Properties.Resources.INFO_SMTP_RECEIVEDATA; }
        }



        /// <summary>
        /// SMTPサーバが指定されていません。
        /// </summary>
        public static string ERR_SMTP_NOSMTPSERVER
        {
            get { return Properties.Resources.ERR_SMTP_NOSMTPSERVER; }
        }

        /// <summary>
        /// SMTPサーバがスペースで分割されていません。
        /// {0}: SMTP_Server
        /// {1}: SMTP_Port
        /// </summary>
        public static string ERR_SMTP_CANNOTCONNECTTOSMTPSERVER
        {
            // Its text takes {0} for the server setting and {1} for the port setting.
            get { return Properties.Resources.ERR_SMTP_CANNOTCONNECTTOSMTPSERVER; }
        }

        /// <summary>
        /// SMTPでログインできませんでした。
        /// </summary>
        public static string ERR_SMTP_CANNOTLOGIN
        {
            // The resource text lists {0} and {1} without saying what they hold, so check it
            // before passing arguments.
            get { return Properties.Resources.ERR_SMTP_CANNOTLOGIN; }
        }

        /// <summary>
        /// SMTPからのメール送信先が指定されていません。
        /// </summary>
        public static string ERR_SMTP_NOFROMADDRESS
        {
            get { return Properties.Resources.ERR_SMTP_NOFROMADDRESS; }
        }

        /// <summary>
        /// SMTPのメール送信先がMAIL TO形式で指定されていません。
        /// </summary>
        public static string ERR_SMTP_NORCPTTOADDRESS
        {
            get { return Properties.Resources.ERR_SMTP_NORCPTTOADDRESS; }
        }


        /// <summary>
        /// POPサーバに接続しました。: IP={0}、Port={1}
        /// </summary>
        public static string INFO_POP_CONNECTED
        {
            get { return Properties.Resources.INFO_POP_CONNECTED; }
        }

        /// <summary>
        /// POPサーバの接続を切りました。
        /// </summary>
        public static string INFO_POP_CLOSED
        {
            get { return Properties.Resources.INFO_POP_CLOSED; }
        }

        /// <summary>
        /// POPサーバへデータを送信しました。: IP={0}、Port={1}、{2}bytes
        /// </summary>
        public static string INFO_POP_SENDINGDATA
        {
            // Past-tense POP send message; {2} is the byte count.
            get { return Properties.Resources.INFO_POP_SENDINGDATA; }
        }

        /// <summary>
        /// SMTPサーバへデータを送信します。: IP={0}、Port={1}、{2}bytes
        /// </summary>
        public static string INFO_SMTP_SENTDATA
        {
            get { return Properties.Resources.INFO_SMTP_SENTDATA; }
        }

        /// <summary>
        /// POPサーバへデータを受信します。: IP={0}、Port={1}、{2}bytes
        /// </summary>
        public static string INFO_POP_RECEIVEDATA
        {
            get { return Properties.Resources.INFO_POP_RECEIVEDATA; }
        }

        /// <summary>
        /// POPサーバが指定されていません。
        /// </summary>
        public static string ERR_POP_NOPOPSERVER
        {
            get { return Properties.Resources.ERR_POP_NOPOPSERVER; }
        }
        
        /// <summary>
        /// POPサーバがスペースで分割されていません。
        /// {0}: POP_Server
        /// {1}: POP_Port
        /// </summary>
        public static string ERR_POP_CANNOTCONNECTTOPOPSERVER
        {
            // Same placeholders as the SMTP variant: {0} for the server setting and {1} for the
            // port.
            get { return Properties.Resources.ERR_POP_CANNOTCONNECTTOPOPSERVER; }
        }

        /// <summary>
        /// POPでログインできませんでした。
        /// </summary>
        public static string ERR_POP_CANNOTLOGIN
        {
            get { return Properties.Resources.ERR_POP_CANNOTLOGIN; }
        }

        /// <summary>
        /// POPサーバにメールがありません。
        /// </summary>
        public static string ERR_POP_NOEXISTSMESSAGE
        {
            get { return Properties.Resources.ERR_POP_NOEXISTSMESSAGE; }
        }
    }
}
