namespace SELRIVAN.Applications.SELRIVANRemoteDesktop.PelveNor.Common
{
    /// <summary>
    /// Remote Desktop Messages
    /// </summary>
    public class RemoteDesktopMessage
    {
        #region confirm / question
        public static string CONFIRM_AUTOUPDATE { get { return "Check for updates of the program automatically?"; } }
        public static string CONFIRM_DELETESETTING { get { return "Delete the selected setting?"; } }
        public static string CONFIRM_REBOOT { get { return "Restart the selected computer?"; } }
        public static string CONFIRM_SHUTDOWN { get { return "Shut down the selected computer?"; } }
        /// <summary>
        /// {0}=current version, {1}=available version
        /// </summary>
        public static string QUESTION_UPDATEPROGRAM { get { return "A new version of the program is available (current {0}, new {1}). Update now?"; } }
        public static string QUESTION_RESTARTPROGRAMBYUPDATE { get { return "The program has been updated. Restart it now?"; } }
        #endregion

        #region error
        /// <summary>
        /// {0}=name
        /// </summary>
        public static string ERR_CANNOTCONNECTTOSERVERBYPING { get { return "{0} does not answer ping."; } }
        public static string ERR_CANNOTREMOTEDESKTOPINSTANCE { get { return "Cannot create the remote desktop control."; } }
        public static string ERR_CANNOTSENDALERTMAIL { get { return "Cannot send the alert mail."; } }
        public static string ERR_DIFFERENTPASSWORD { get { return "The passwords do not match."; } }
        public static string ERR_INVALIDFILEFORMAT { get { return "The file name format is invalid: it must give a new name for each number."; } }
        public static string ERR_INVALIDFILEPATH { get { return "The folder is invalid or cannot be created."; } }
        public static string ERR_INVALIDMACADDRESS { get { return "The MAC address is invalid."; } }
        public static string ERR_INVALIDSAVEIMAGEFILENAME { get { return "Cannot make a new file name for the image."; } }
        /// <summary>
        /// {0}=server, {1}=message
        /// </summary>
        public static string ERR_NOAVALIBLEPC { get { return "{0} is not available: {1}"; } }
        public static string ERR_NOTSUPPORTIMAGEFORMAT { get { return "This image format is not supported."; } }
        /// <summary>
        /// {0}=item
        /// </summary>
        public static string ERR_REQUIREDTOINPUTFORSMTP { get { return "{0} is required for the SMTP server."; } }
        #endregion

        #region information
        public static string INFO_CHANGEPASSWORD { get { return "The password has been changed. Save the open setting file to keep it."; } }
        /// <summary>
        /// {0}=name
        /// </summary>
        public static string INFO_CONNECTTOSERVERBYPING { get { return "{0} answers ping again."; } }
        /// <summary>
        /// {0}=name (status of a remote desktop session)
        /// </summary>
        public static string INFO_CONNECTING { get { return "Connecting to {0}..."; } }
        public static string INFO_CONNECTED { get { return "Connected to {0}."; } }
        /// <summary>
        /// {0}=name, {1}=reason
        /// </summary>
        public static string INFO_DISCONNECTED { get { return "Disconnected from {0}: {1}"; } }
        public static string INFO_NOAVAILABLEUPDATEPROGRAM { get { return "No update of the program is available."; } }
        public static string INFO_RESTARTBYCHECKINGVERSION { get { return "The remote desktop version has been checked. The program restarts."; } }
        /// <summary>
        /// {0}=file path
        /// </summary>
        public static string INFO_SAVEIMAGEFILE { get { return "The image has been saved to {0}."; } }
        public static string INFO_SENDCOMMAND { get { return "The command has been sent."; } }
        public static string INFO_STARTCHECKUPDATE { get { return "Checking for updates..."; } }
        public static string INFO_STARTDOWNLOADUPDATE { get { return "Downloading the update..."; } }
        #endregion

        #region item
        public static string ITEM_NAME { get { return "Name"; } }
        public static string ITEM_ADDRESS { get { return "Address"; } }
        public static string ITEM_PORT { get { return "Port"; } }
        public static string ITEM_USERNAME { get { return "User name"; } }
        public static string ITEM_PASSWORD { get { return "Password"; } }
        public static string ITEM_PASSWORD2 { get { return "Password (again)"; } }
        public static string ITEM_UPDATEINTERVALTIME { get { return "Update interval (days)"; } }
        public static string ITEM_COLORDEPTH_8 { get { return "256 colors (8 bit)"; } }
        public static string ITEM_COLORDEPTH_15 { get { return "High color (15 bit)"; } }
        public static string ITEM_COLORDEPTH_16 { get { return "High color (16 bit)"; } }
        public static string ITEM_COLORDEPTH_24 { get { return "True color (24 bit)"; } }
        public static string ITEM_COLORDEPTH_32 { get { return "Highest quality (32 bit)"; } }
        public static string ITEM_CONNECTIONTYPE_1 { get { return "Modem (56 Kbps)"; } }
        public static string ITEM_CONNECTIONTYPE_2 { get { return "Low-speed broadband (256 Kbps - 2 Mbps)"; } }
        public static string ITEM_CONNECTIONTYPE_3 { get { return "Satellite (2 Mbps - 16 Mbps, high latency)"; } }
        public static string ITEM_CONNECTIONTYPE_4 { get { return "High-speed broadband (2 Mbps - 10 Mbps)"; } }
        public static string ITEM_CONNECTIONTYPE_5 { get { return "WAN (10 Mbps or higher, high latency)"; } }
        public static string ITEM_CONNECTIONTYPE_6 { get { return "LAN (10 Mbps or higher)"; } }
        public static string ITEM_RDCVER_3 { get { return "Remote desktop client version 3"; } }
        public static string ITEM_RDCVER_6 { get { return "Remote desktop client version 6"; } }
        public static string ITEM_SMTP_ENCRYPTTYPE_NONE { get { return "None"; } }
        public static string ITEM_SMTP_ENCRYPTTYPE_SSL { get { return "SSL"; } }
        public static string ITEM_SMTP_ENCRYPTTYPE_TLS { get { return "TLS"; } }
        public static string ITEM_SMTP_AUTHTYPE_NONE { get { return "None"; } }
        public static string ITEM_SMTP_AUTHTYPE_PLAIN { get { return "PLAIN"; } }
        public static string ITEM_SMTP_AUTHTYPE_LOGIN { get { return "LOGIN"; } }
        public static string ITEM_SMTP_AUTHTYPE_CRAM_MD5 { get { return "CRAM-MD5"; } }
        /// <summary>
        /// Name of the date token "{$...$}" in MAIL_ALERTMAIL_BODY
        /// </summary>
        public static string ITEM_REPLACE_DATETIME { get { return "DateTime"; } }
        public static string LANG_ENGLISH { get { return "English"; } }
        public static string LANG_JAPANESE { get { return "Japanese"; } }
        #endregion

        #region mail
        public static string MAIL_ALERTMAIL_TITLE { get { return "Remote desktop alert"; } }
        /// <summary>
        /// "{$column$}" is replaced by the row's column (ReplaceDataRowFormat), then the date token
        /// </summary>
        public static string MAIL_ALERTMAIL_BODY
        {
            get
            {
                return "{$Name$} ({$Server$}) has not answered ping {$NotAvailableCount$} times in a row.\r\n"
                    + "Date: {$" + ITEM_REPLACE_DATETIME + "$}\r\n";
            }
        }
        #endregion
    }
}
