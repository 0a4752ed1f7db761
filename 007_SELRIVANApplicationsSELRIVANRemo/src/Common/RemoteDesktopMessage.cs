/*
 * Exposes each user-facing text of the remote desktop program as a static read-only string
 * property. Each property asks one shared ResourceManager for the key spelled exactly like the
 * property's name. Nothing is cached here: every get does a fresh lookup against the calling
 * thread's CurrentUICulture, so changing that culture changes what the next read returns. Some
 * texts carry composite-format slots such as {0} and {1}, listed in their summaries, which the
 * caller fills. The class itself formats nothing.
 */
namespace SELRIVAN.Applications.SELRIVANRemoteDesktop.PelveNor.Common
{
    /// <summary>
    /// Remote Desktop Messages, looked up by the current thread's CurrentUICulture in RemoteDesktopMessage.resx
    /// (neutral, Japanese) and RemoteDesktopMessage.en.resx (English)
    /// </summary>
    public class RemoteDesktopMessage
    {
        /// <summary>
        /// Created once, when the class is first touched, and shared by every property below. The
        /// base name must equal the embedded resource's manifest name (namespace plus file stem).
        /// If it does not match, the first GetString throws MissingManifestResourceException rather
        /// than failing at load. Satellite assemblies for other cultures are probed next to the
        /// assembly passed here.
        /// </summary>
        private static readonly global::System.Resources.ResourceManager resourceMan = new global::System.Resources.ResourceManager("SELRIVAN.Applications.SELRIVANRemoteDesktop.PelveNor.Common.RemoteDesktopMessage", typeof(RemoteDesktopMessage).Assembly);

        #region confirm / question
        /// <summary>
        /// Each key is a string literal the compiler never checks against the resource file. A
        /// typo, or a key renamed on only one side, makes GetString return null, so the property
        /// quietly yields null instead of failing.
        /// </summary>
        public static string CONFIRM_AUTOUPDATE { get { return resourceMan.GetString("CONFIRM_AUTOUPDATE"); } }
        public static string CONFIRM_DELETESETTING { get { return resourceMan.GetString("CONFIRM_DELETESETTING"); } }
        public static string CONFIRM_REBOOT { get { return resourceMan.GetString("CONFIRM_REBOOT"); } }
        public static string CONFIRM_SHUTDOWN { get { return resourceMan.GetString("CONFIRM_SHUTDOWN"); } }
        /// <summary>
        /// {0}=current version, {1}=available version
        /// </summary>
        public static string QUESTION_UPDATEPROGRAM { get { return resourceMan.GetString("QUESTION_UPDATEPROGRAM"); } }
        public static string QUESTION_RESTARTPROGRAMBYUPDATE { get { return resourceMan.GetString("QUESTION_RESTARTPROGRAMBYUPDATE"); } }
        #endregion

        #region error
        /// <summary>
        /// {0}=name
        /// </summary>
        public static string ERR_CANNOTCONNECTTOSERVERBYPING { get { return resourceMan.GetString("ERR_CANNOTCONNECTTOSERVERBYPING"); } }
        /// <summary>
        /// When the active culture's file lacks a key, ResourceManager falls back from the specific
        /// culture to its parent and then to the neutral resources. A text missing from the English
        /// file therefore shows the neutral file's text, not null.
        /// </summary>
        public static string ERR_CANNOTREMOTEDESKTOPINSTANCE { get { return resourceMan.GetString("ERR_CANNOTREMOTEDESKTOPINSTANCE"); } }
        public static string ERR_CANNOTSENDALERTMAIL { get { return resourceMan.GetString("ERR_CANNOTSENDALERTMAIL"); } }
        public static string ERR_DIFFERENTPASSWORD { get { return resourceMan.GetString("ERR_DIFFERENTPASSWORD"); } }
        public static string ERR_INVALIDFILEFORMAT { get { return resourceMan.GetString("ERR_INVALIDFILEFORMAT"); } }
        public static string ERR_INVALIDFILEPATH { get { return resourceMan.GetString("ERR_INVALIDFILEPATH"); } }
        public static string ERR_INVALIDMACADDRESS { get { return resourceMan.GetString("ERR_INVALIDMACADDRESS"); } }
        public static string ERR_INVALIDSAVEIMAGEFILENAME { get { return resourceMan.GetString("ERR_INVALIDSAVEIMAGEFILENAME"); } }
        /// <summary>
        /// {0}=server, {1}=message
        /// </summary>
        public static string ERR_NOAVALIBLEPC { get { return resourceMan.GetString("ERR_NOAVALIBLEPC"); } }
        public static string ERR_NOTSUPPORTIMAGEFORMAT { get { return resourceMan.GetString("ERR_NOTSUPPORTIMAGEFORMAT"); } }
        /// <summary>
        /// {0}=item
        /// </summary>
        public static string ERR_REQUIREDTOINPUTFORSMTP { get { return resourceMan.GetString("ERR_REQUIREDTOINPUTFORSMTP"); } }
        #endregion

        #region information
        /// <summary>
        /// These information texts are fetched at the moment of reading like all others. A status
        /// line built before a culture switch keeps the old language until it is rebuilt.
        /// </summary>
        public static string INFO_CHANGEPASSWORD { get { return resourceMan.GetString("INFO_CHANGEPASSWORD"); } }
        /// <summary>
        /// {0}=name
        /// </summary>
        public static string INFO_CONNECTTOSERVERBYPING { get { return resourceMan.GetString("INFO_CONNECTTOSERVERBYPING"); } }
        /// <summary>
        /// {0}=name (status of a remote desktop session)
        /// </summary>
        public static string INFO_CONNECTING { get { return resourceMan.GetString("INFO_CONNECTING"); } }
        public static string INFO_CONNECTED { get { return resourceMan.GetString("INFO_CONNECTED"); } }
        /// <summary>
        /// {0}=name, {1}=reason
        /// </summary>
        public static string INFO_DISCONNECTED { get { return resourceMan.GetString("INFO_DISCONNECTED"); } }
        public static string INFO_NOAVAILABLEUPDATEPROGRAM { get { return resourceMan.GetString("INFO_NOAVAILABLEUPDATEPROGRAM"); } }
        public static string INFO_RESTARTBYCHECKINGVERSION { get { return resourceMan.GetString("INFO_RESTARTBYCHECKINGVERSION"); } }
        /// <summary>
        /// {0}=file path
        /// </summary>
        public static string INFO_SAVEIMAGEFILE { get { return resourceMan.GetString("INFO_SAVEIMAGEFILE"); } }
        public static string INFO_SENDCOMMAND { get { return resourceMan.GetString("INFO_SENDCOMMAND"); } }
        public static string INFO_STARTCHECKUPDATE { get { return resourceMan.GetString("INFO_STARTCHECKUPDATE"); } }
        public static string INFO_STARTDOWNLOADUPDATE { get { return resourceMan.GetString("INFO_STARTDOWNLOADUPDATE"); } }
        #endregion

        #region item
        public static string ITEM_NAME { get { return resourceMan.GetString("ITEM_NAME"); } }
        public static string ITEM_ADDRESS { get { return resourceMan.GetString("ITEM_ADDRESS"); } }
        public static string ITEM_PORT { get { return resourceMan.GetString("ITEM_PORT"); } }
        public static string ITEM_USERNAME { get { return resourceMan.GetString("ITEM_USERNAME"); } }
        public static string ITEM_PASSWORD { get { return resourceMan.GetString("ITEM_PASSWORD"); } }
        public static string ITEM_PASSWORD2 { get { return resourceMan.GetString("ITEM_PASSWORD2"); } }
        public static string ITEM_UPDATEINTERVALTIME { get { return resourceMan.GetString("ITEM_UPDATEINTERVALTIME"); } }
        /// <summary>
        /// The numeric suffix is part of the key, so a colour depth can only get a label if a key
        /// with exactly that number exists. Only 8, 15, 16, 24 and 32 are defined here.
        /// </summary>
        public static string ITEM_COLORDEPTH_8 { get { return resourceMan.GetString("ITEM_COLORDEPTH_8"); } }
        public static string ITEM_COLORDEPTH_15 { get { return resourceMan.GetString("ITEM_COLORDEPTH_15"); } }
        public static string ITEM_COLORDEPTH_16 { get { return resourceMan.GetString("ITEM_COLORDEPTH_16"); } }
        public static string ITEM_COLORDEPTH_24 { get { return resourceMan.GetString("ITEM_COLORDEPTH_24"); } }
        public static string ITEM_COLORDEPTH_32 { get { return resourceMan.GetString("ITEM_COLORDEPTH_32"); } }
        /// <summary>
        /// Only the suffixes 1 to 6 exist for connection types. A key built from any other number
        /// finds nothing and reads as null.
        /// </summary>
        public static string ITEM_CONNECTIONTYPE_1 { get { return resourceMan.GetString("ITEM_CONNECTIONTYPE_1"); } }
        public static string ITEM_CONNECTIONTYPE_2 { get { return resourceMan.GetString("ITEM_CONNECTIONTYPE_2"); } }
        public static string ITEM_CONNECTIONTYPE_3 { get { return resourceMan.GetString("ITEM_CONNECTIONTYPE_3"); } }
        public static string ITEM_CONNECTIONTYPE_4 { get { return resourceMan.GetString("ITEM_CONNECTIONTYPE_4"); } }
        public static string ITEM_CONNECTIONTYPE_5 { get { return resourceMan.GetString("ITEM_CONNECTIONTYPE_5"); } }
        public static string ITEM_CONNECTIONTYPE_6 { get { return resourceMan.GetString("ITEM_CONNECTIONTYPE_6"); } }
        /// <summary>
        /// Only versions 3 and 6 have a label key here.
        /// </summary>
        public static string ITEM_RDCVER_3 { get { return resourceMan.GetString("ITEM_RDCVER_3"); } }
        public static string ITEM_RDCVER_6 { get { return resourceMan.GetString("ITEM_RDCVER_6"); } }
        /// <summary>
        /// Encryption labels come as a set of three and authentication labels as a set of four.
        /// They only name the choices and hold no protocol setting of their own.
        /// </summary>
        public static string ITEM_SMTP_ENCRYPTTYPE_NONE { get { return resourceMan.GetString("ITEM_SMTP_ENCRYPTTYPE_NONE"); } }
        public static string ITEM_SMTP_ENCRYPTTYPE_SSL { get { return resourceMan.GetString("ITEM_SMTP_ENCRYPTTYPE_SSL"); } }
        public static string ITEM_SMTP_ENCRYPTTYPE_TLS { get { return resourceMan.GetString("ITEM_SMTP_ENCRYPTTYPE_TLS"); } }
        public static string ITEM_SMTP_AUTHTYPE_NONE { get { return resourceMan.GetString("ITEM_SMTP_AUTHTYPE_NONE"); } }
        public static string ITEM_SMTP_AUTHTYPE_PLAIN { get { return resourceMan.GetString("ITEM_SMTP_AUTHTYPE_PLAIN"); } }
        public static string ITEM_SMTP_AUTHTYPE_LOGIN { get { return resourceMan.GetString("ITEM_SMTP_AUTHTYPE_LOGIN"); } }
        public static string ITEM_SMTP_AUTHTYPE_CRAM_MD5 { get { return resourceMan.GetString("ITEM_SMTP_AUTHTYPE_CRAM_MD5"); } }
        /// <summary>
        /// Name of the date token "{$...$}" in MAIL_ALERTMAIL_BODY (the same in every language)
        /// </summary>
        public static string ITEM_REPLACE_DATETIME { get { return resourceMan.GetString("ITEM_REPLACE_DATETIME"); } }
        /// <summary>
        /// The language names are looked up like every other key, so the label for English is
        /// whatever the active culture's file holds, not a fixed word.
        /// </summary>
        public static string LANG_ENGLISH { get { return resourceMan.GetString("LANG_ENGLISH"); } }
        public static string LANG_JAPANESE { get { return resourceMan.GetString("LANG_JAPANESE"); } }
        #endregion

        #region mail
        /// <summary>
        /// Title and body of the alert mail are resolved when read, so a mail built while a given
        /// culture is active is written in that culture's language.
        /// </summary>
        public static string MAIL_ALERTMAIL_TITLE { get { return resourceMan.GetString("MAIL_ALERTMAIL_TITLE"); } }
        /// <summary>
        /// "{$column$}" is replaced by the row's column (ReplaceDataRowFormat), then the date token "{$DateTime$}"
        /// </summary>
        public static string MAIL_ALERTMAIL_BODY { get { return resourceMan.GetString("MAIL_ALERTMAIL_BODY"); } }
        #endregion
    }
}
