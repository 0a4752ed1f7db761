/*
 * Keeps the shared in-memory data of a remote desktop manager and the routines that move it to and
 * from XML files under one data directory. That data is a connection tree, the system settings and
 * a per-language name/value store of UI object settings. While connections are loaded, their
 * passwords sit decrypted in the Password2 and VisiblePassword2 columns. Saving encrypts them back
 * into Password and VisiblePassword on a copy of the data. The key comes from GetSystemPassword,
 * which reads the first row of SettingDataSet, so the system settings must be in SettingDataSet
 * before the key-less LoadSetting or SaveSetting is called. Otherwise the constant PASSWORD_KEY is
 * used. Control and setting-form instances are built by loading an assembly pair from a version
 * subfolder beside the entry assembly; GetRemoteDesktopVersion probes V6 before V3. SaveImage
 * copies a capture to the clipboard and writes it under the first unused numbered file name.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Deployment.Application;
using System.Windows.Forms;
using System.IO;
using System.Drawing;
using System.Threading;
using System.Data;
using System.Collections;
using SELRIVAN.Commons.ElreVel.Commons;
using SELRIVAN.Commons.ElreVel.Datasets;
using SELRIVAN.Applications.SELRIVANRemoteDesktop.PelveNor.RemoteDesktop;

namespace SELRIVAN.Applications.SELRIVANRemoteDesktop.PelveNor.Common
{
    /// <summary>
    /// Remote Desktop Common Class
    /// </summary>
    public class RemoteDesktopCommon
    {
        /// <summary>
        /// Selects which assembly pair is loaded. NoVersion matches no case in the instance
        /// factories, so they return null for it, and GetRemoteDesktopVersion returns it when
        /// neither pair yields a control with a non-empty Version.
        /// </summary>
        public enum MBCRDCVersionEnum
        {
            NoVersion = 0,
            V3 = 3,
            V6 = 6,
        }
        /// <summary>
        /// Stored as an int in each connection row's ObjectTypeIndex. LoadSetting turns
        /// FolderOpened into Folder and every other value into PCDisconnected, so the opened and
        /// connected states exist only while the program runs.
        /// </summary>
        public enum ObjectTypeEnum
        {
            Folder = 0,
            FolderOpened = 1,
            PCDisconnected = 2,
            PCConnected = 3,
        }
        /// <summary>
        /// Each member is a single bit, so flags combine with bitwise OR; for example
        /// DisableWallPaper | DisableTheming is 1 + 8 = 9. DefaultNonPerfClientSetting is bit 30,
        /// well apart from the low bits.
        /// </summary>
        public enum PerformanceFlagsEnum
        {
            DisableNothing = 0,
            DisableWallPaper = 1,
            DisableFullWindowDrag = 2,
            DisableMenuanimations = 4,
            DisableTheming = 8,
            EnableEnhancedGraphics = 16,
            DisableCursorShadow = 32,
            DisableCursorSettings = 64,
            EnableFontSmoothing = 128,
            EnableDesktopComposition = 256,
            DefaultNonPerfClientSetting = 1073741824,
        }
        /// <summary>
        /// Members start at 1, so a zero or default value of this enum matches none of them.
        /// </summary>
        public enum ScreenSizeEnum
        {
            FitToForm = 1,
            Manual = 2,
            FullScreen = 3,
        }
        /// <summary>
        /// When true, the two instance factories create the debug types by class name and load no
        /// assemblies.
        /// </summary>
        static bool _IsDebug = false;
        #region fields
        /// <summary>
        /// Relative paths joined to the entry assembly's folder; the V6_64 pair replaces this one
        /// when the process is 64-bit.
        /// </summary>
        const string V6_MSTSCLIB = @"V6\MSTSCLib.dll";
        const string V6_MBCRDC = @"V6\SELRIVANRemoteDesktopControl6.dll";

        const string V6_64_MSTSCLIB = @"V6_64\MSTSCLib.dll";
        const string V6_64_MBCRDC = @"V6_64\SELRIVANRemoteDesktopControl6.dll";

        /// <summary>
        /// The V3 pair has no 64-bit variant; the same files are loaded whatever the pointer size.
        /// </summary>
        const string V3_MSTSCLIB = @"V3\MSTSCLib.dll";
        const string V3_MBCRDC = @"V3\SELRIVANRemoteDesktopControl3.dll";

        /// <summary>
        /// Used as the encryption key when the system settings hold no settings file password, and
        /// also as the key that decrypts that stored password in GetSystemPassword.
        /// </summary>
        public const string PASSWORD_KEY = "<settings-password-key>";
        /// <summary>
        /// GetKeyForVisiblePassword wraps the active key in this prefix and the suffix below, so
        /// VisiblePassword is encrypted with a different key than Password.
        /// </summary>
        public const string VIEWPASSWORD_PRE_KEY = "<view-key-prefix>";
        public const string VIEWPASSWORD_POST_KEY = "<view-key-suffix>";

        /// <summary>
        /// Relative to the user's My Pictures folder; used by SetDefaultSystemSetting and by
        /// SaveImage when no capture path is set.
        /// </summary>
        public const string DEFAULT_CAPTUREPATH = @"SELRIVAN\Screen";

        public const string VIRTUALCHANNEL_MBCRDP = "MBCRDP";

        #region file information
        /// <summary>
        /// A semicolon-separated list of file names in one string.
        /// </summary>
        public const string PLUGIN_FILES = "RightManager.dll;SELRIVANRemoteDesktopMsg.resx";
        public const string AGENT_FILENAME = "SELRIVANRemoteDesktopAgent.exe";
        public const string AGENTCOMMAND_FILENAME = "SELRIVANRemoteDesktopAgent.mcd";
        public const string AGENTSTD_FILENAME = "SELRIVANRemoteDesktopAgent.std";
        public const string AGENTERR_FILENAME = "SELRIVANRemoteDesktopAgent.err";
        #endregion
        #region class name
        /// <summary>
        /// Class names given to SELRIVANCommon.CreateInstance; the setting dataset, setting form
        /// and control names are resolved that way in this class.
        /// </summary>
        public const string PASSWORDFORM_CLASS = "PasswordForm";
        public const string REMOTEDESKTOPFORM_CLASS = "RemoteDesktopForm";
        public const string REMOTEDESKTOPSETTINGFORM_CLASS = "RemoteDesktopSettingForm";
        public const string REMOTEDESKTOPFOLDERSETTINGFORM_CLASS = "RemoteDesktopFolderSettingForm";
        public const string REMOTEDESKTOPSYSTEMSETTINGFORM_CLASS = "RemoteDesktopSystemSettingForm";
        public const string MBCREMOTEDESKTOPSETTINGDATASET_CLASS = "SELRIVANRemoteDesktopSettingDataSet";
        public const string MBCREMOTEDESKTOPCONTROL_CLASS = "SELRIVANRemoteDesktopControl";
        #endregion
        #region column name
        public const string PASSWORD_FIELD = "Password";
        #endregion
        #region object setting object public Settings
        /// <summary>
        /// Base names for object settings; GetObjectSetting and SetObjectSetting append "." plus a
        /// language code to form the stored row name.
        /// </summary>
        public const string OBJECTSETTING_MAINFORM_BARMANAGER_LAYOUT_DEF = "MainForm_BarManager_Layout";
        public const string OBJECTSETTING_MAINFORM_DOCKMANAGER_LAYOUT_DEF = "MainForm_DockManager_Layout";
        public const string OBJECTSETTING_REMOTEDESKTOPSETTINGFORM_SCREENSIZETYPE_DEF = "RemoteDesktopSettingForm_ScreenSizeType";
        public const string OBJECTSETTING_REMOTEDESKTOPSETTINGFORM_WIDTH_DEF = "RemoteDesktopSettingForm_Width";
        public const string OBJECTSETTING_REMOTEDESKTOPSETTINGFORM_HEIGHT_DEF = "RemoteDesktopSettingForm_Height";
        public const string OBJECTSETTING_REMOTEDESKTOPSETTINGFORM_ISSMARTSIZING_DEF = "RemoteDesktopSettingForm_IsSmartSizing";
        public const string OBJECTSETTING_REMOTEDESKTOPSETTINGFORM_SCREENCOLORDEPS_DEF = "RemoteDesktopSettingForm_ScreenColorDeps";
        public const string OBJECTSETTING_REMOTEDESKTOPSETTINGFORM_CONNECTIONTYPE_DEF = "RemoteDesktopSettingForm_ConnectionType";
        #endregion
        #region app.config setting
        /// <summary>
        /// Keys of entries in the application configuration file.
        /// </summary>
        public const string DBDISPLAYPROVIDERNAME_SETTING = "DBDisplayProviderName";
        public const string DBPROVIDERNAME_SETTING = "DBProviderName";
        public const string CONNECTSTRING_SETTING = "ConnectionString";
        #endregion
        #region param separator
        /// <summary>
        /// Param value separator in WebClient
        /// </summary>
        public const char WEBPARAM_SEPARATOR = '=';
        /// <summary>
        /// Param name value separator in ConsoleApplication
        /// </summary>
        public const char CONSOLEPARAM_SEPARATOR = ':';
        public const string CONSOLEPARAM_PREFIX = "/";
        #endregion
        #region error code
        /// <summary>
        /// Result codes; any non-negative value other than those below has no meaning defined here.
        /// </summary>
        public const int UNKNOWNERROR_RESULT = -1;
        public const int NOERROR_RESULT = 0;
        /// <summary>
        /// Remote desktop closed and Remote Desktop will be restarted
        /// </summary>
        public const int RESTART_RESULT = 1;
        /// <summary>
        /// Remote desktop closed and restart canceled
        /// </summary>
        public const int CANCEL_RESULT = 2;
        /// <summary>
        /// Login trying is canceled
        /// </summary>
        public const int LOGINERROR_RESULT = 3;
        #endregion
        #endregion
        #region properties
        /// <summary>
        /// Remote Desktop Setting Data
        /// </summary>
        public static RemoteDesktop.SELRIVANRemoteDesktopSettingDataSet.SettingTableRow SettingDataRow
        {
            // Returns null when the system setting table is empty, so every caller must check for
            // null, as GetSystemPassword and SaveImage do.
            get
            {
                RemoteDesktop.SELRIVANRemoteDesktopSettingDataSet.SettingTableRow settingRow = null;

                // Only the first row is used; any further rows in SettingTable are ignored.
                if (SettingDataSet.SettingTable.Count > 0) { settingRow = SettingDataSet.SettingTable[0]; }
                return settingRow;
            }
        }
        /// <summary>
        /// Remote Desktop Control Remote Desktop Data
        /// </summary>
        public static RemoteDesktop.SELRIVANRemoteDesktopDataSet RemoteDesktopDataSet = new SELRIVAN.Applications.SELRIVANRemoteDesktop.PelveNor.RemoteDesktop.SELRIVANRemoteDesktopDataSet();
        /// <summary>
        /// Remote Desktop Setting File Data
        /// </summary>
        public static RemoteDesktop.SELRIVANRemoteDesktopSettingDataSet SettingDataSet = new PelveNor.RemoteDesktop.SELRIVANRemoteDesktopSettingDataSet();
        /// <summary>
        /// Object Setting Data
        /// </summary>
        public static SELRIVANSettingListDataSet ObjectSettingDataSet = new SELRIVANSettingListDataSet();
        #region private variable
        /// <summary>
        /// Backing field of CurrentSettingFilePath; it stays null until a caller sets the property
        /// and is not read by the load or save methods here.
        /// </summary>
        static string _CurrentSettingFilePath = null;
        #endregion
        /// <summary>
        /// Current Setting FilePath
        /// </summary>
        public static string CurrentSettingFilePath
        {
            get { return _CurrentSettingFilePath; }
            set { _CurrentSettingFilePath = value; }
        }
        #endregion
        #region public method
        /// <summary>
        /// Get Data Path
        /// if ClickOnceDeployed directory is Application Data Directory
        /// ex)
        /// setting file path : ApplicationDeployment.DataDirectory + SettingFileName
        /// 
        /// else is Assembly location directory
        /// </summary>
        /// <returns></returns>
        public static string GetDataPath()
        {
            // Under ClickOnce this is the deployment's data directory; otherwise it is the folder
            // that holds the entry executable.
            string dataPath = null;
            // CurrentDeployment throws when the application is not ClickOnce-deployed, so this
            // check must come before it is read.
            if (ApplicationDeployment.IsNetworkDeployed == true)
            {
                dataPath = ApplicationDeployment.CurrentDeployment.DataDirectory;
            }
            else
            {
                dataPath = Assembly.GetEntryAssembly().Location;
                dataPath = Path.GetDirectoryName(dataPath);
            }
            return dataPath;
        }
        /// <summary>
        /// Get Setting FilePath
        /// ex)
        /// setting file path =  Data path + settingFileName
        /// </summary>
        /// <returns></returns>
        public static string GetSettingFilePath()
        {
            // A new settings object is created by name on each call, so a changed SettingFileName
            // takes effect at the next call.
            string settingFilePath = null;
            RemoteDesktopSettings settings = (RemoteDesktopSettings)SELRIVANCommon.CreateInstance("SELRIVANSettings");
            settingFilePath = RemoteDesktopCommon.GetDataPath();
            // Path.Combine returns the second part unchanged if it is rooted, so an absolute
            // SettingFileName bypasses the data directory.
            settingFilePath = Path.Combine(settingFilePath, settings.SettingFileName);
            return settingFilePath;
        }
        /// <summary>
        /// Get System Setting FilePath
        /// ex)
        /// setting file path =  Data path + systemSettingFileName
        /// </summary>
        /// <returns></returns>
        public static string GetSystemSettingFilePath()
        {
            // Same construction as GetSettingFilePath, but with SystemSettingFileName.
            string systemSettingFilePath = null;
            RemoteDesktopSettings settings = (RemoteDesktopSettings)SELRIVANCommon.CreateInstance("SELRIVANSettings");
            systemSettingFilePath = RemoteDesktopCommon.GetDataPath();
            systemSettingFilePath = Path.Combine(systemSettingFilePath, settings.SystemSettingFileName);
            return systemSettingFilePath;
        }
        /// <summary>
        /// Load Remote Desktop Setting File Data
        /// </summary>
        /// <param name="dataPath"></param>
        /// 
        public static void LoadSetting(String dataPath)
        {
            // The key is taken from the current SettingDataSet; if that holds no usable settings
            // file password, PASSWORD_KEY is the key, and rows saved under another key decrypt to
            // null.
            string password = GetSystemPassword();
            LoadSetting(dataPath, password);
        }
        public static void LoadSetting(String dataPath, string key)
        {
            // The shared dataset is suspended for the whole load and resumed in finally, even when
            // reading fails. If the file does not exist, nothing changes and no error is raised.
            try
            {
                // Suspend Object
                SELRIVANCommon.SuspendObject(null, RemoteDesktopDataSet);

                // check Exist
                if (File.Exists(dataPath) == true)
                {
                    string xmlString = File.ReadAllText(dataPath);
                    // Clone copies the schema without rows, so the XML is parsed into a scratch
                    // dataset and a parse failure leaves the shared rows untouched.
                    RemoteDesktop.SELRIVANRemoteDesktopDataSet dataSet = (RemoteDesktop.SELRIVANRemoteDesktopDataSet)RemoteDesktopDataSet.Clone();
                    SELRIVANCommon.ReadXMLString(dataSet, xmlString);

                    // Moves the parsed rows into the shared table, passing the RowID column as the
                    // key for matching them, so the shared dataset instance itself is kept.
                    SELRIVANCommon.RefreshDataTable(RemoteDesktopDataSet.RemoteDesktopTable, dataSet.RemoteDesktopTable, RemoteDesktopDataSet.RemoteDesktopTable.RowIDColumn.ColumnName);

                    foreach (RemoteDesktop.SELRIVANRemoteDesktopDataSet.RemoteDesktopTableRow remoteDesktopRow in RemoteDesktopDataSet.RemoteDesktopTable)
                    {
                        // A row whose bytes cannot be decrypted, for example under a different
                        // key, gets a null Password2 instead of stopping the load of the remaining
                        // rows.
                        if (remoteDesktopRow.IsPasswordNull() == false)
                        {
                            try
                            {
                                remoteDesktopRow.Password2 = RemoteDesktopCommon.GetDecPassword(remoteDesktopRow.Password, key);
                            }
                            catch
                            {
                                remoteDesktopRow.SetPassword2Null();
                            }
                        }
                        if (remoteDesktopRow.IsVisiblePasswordNull() == false)
                        {
                            // The visible-password key is derived from the same base key, so it
                            // must match what SaveSetting used, or decryption fails and
                            // VisiblePassword2 becomes null.
                            string VisibleKey = RemoteDesktopCommon.GetKeyForVisiblePassword(key);
                            try
                            {
                                remoteDesktopRow.VisiblePassword2 = RemoteDesktopCommon.GetDecPassword(remoteDesktopRow.VisiblePassword, VisibleKey);
                            }
                            catch
                            {
                                remoteDesktopRow.SetVisiblePassword2Null();
                            }
                        }
                        if (remoteDesktopRow.IsObjectTypeIndexNull() == false)
                        {
                            // Folders are reset to closed with IsConnected null. Every other row,
                            // and a row with no type, becomes a disconnected PC; a saved 3
                            // (PCConnected), for example, is loaded as 2 with IsConnected false.
                            if (remoteDesktopRow.ObjectTypeIndex.Equals((int)ObjectTypeEnum.Folder) == true ||
                                remoteDesktopRow.ObjectTypeIndex.Equals((int)ObjectTypeEnum.FolderOpened) == true)
                            {
                                remoteDesktopRow.ObjectTypeIndex = (int)ObjectTypeEnum.Folder;
                                remoteDesktopRow.SetIsConnectedNull();
                            }
                            else
                            {
                                remoteDesktopRow.ObjectTypeIndex = (int)ObjectTypeEnum.PCDisconnected;
                                remoteDesktopRow.IsConnected = false;
                            }
                        }
                        else
                        {
                            remoteDesktopRow.ObjectTypeIndex = (int)ObjectTypeEnum.PCDisconnected;
                            remoteDesktopRow.IsConnected = false;
                        }
                    }
                    // Marks the decrypted and normalized values as the unchanged baseline, so they
                    // do not show as edits.
                    RemoteDesktopDataSet.AcceptChanges();
                }
            }
            catch (Exception ex)
            {
                // The error is logged and rethrown; the finally block still resumes the dataset.
                SELRIVANCommon.LogWriteErrorMessage(new RemoteDesktopCommon(), ex);
                throw;
            }
            finally
            {
                // Resume Object
                SELRIVANCommon.ResumeObject(null, RemoteDesktopDataSet);
            }
        }
        /// <summary>
        /// Save Remote Desktop Setting File
        /// </summary>
        /// <param name="dataPath"></param>
        public static void SaveSetting(String dataPath)
        {
            // Uses the same key source as the one-argument LoadSetting, so a file saved here
            // reloads there while the system settings are unchanged.
            string password = GetSystemPassword();
            SaveSetting(dataPath, password);
        }
        /// <summary>
        /// The shared table is renumbered and then copied, and encryption and clearing are done on
        /// the copy, so the in-memory rows keep their plaintext passwords after saving.
        /// </summary>
        public static void SaveSetting(String dataPath, string key)
        {
            try
            {
                // Gives each sibling group the sort orders 10, 20, 30 and so on before the copy is
                // made, so the file holds the normalized order.
                RenumberRemoteDesktopSettings(RemoteDesktopDataSet.RemoteDesktopTable);

                string VisibleKey = RemoteDesktopCommon.GetKeyForVisiblePassword(key);
                // Copy, unlike Clone, includes the rows, so the loop below edits a full private
                // duplicate.
                RemoteDesktopDataSet.AcceptChanges();
                RemoteDesktop.SELRIVANRemoteDesktopDataSet dataSet = (RemoteDesktop.SELRIVANRemoteDesktopDataSet)RemoteDesktopDataSet.Copy();
                foreach (RemoteDesktop.SELRIVANRemoteDesktopDataSet.RemoteDesktopTableRow remoteDesktopRow in dataSet.RemoteDesktopTable)
                {
                    if (remoteDesktopRow.IsPassword2Null() == false)
                    {
                        try
                        {
                            // If encryption fails, Password keeps whatever bytes the row already
                            // had.
                            remoteDesktopRow.Password = RemoteDesktopCommon.GetEncPassword(remoteDesktopRow.Password2, key);
                        }
                        catch { }
                    }
                    // Password2 is cleared in every row whether or not encryption worked, so no
                    // plaintext column is written to the file.
                    remoteDesktopRow.SetPassword2Null();
                    if (remoteDesktopRow.IsVisiblePassword2Null() == false)
                    {
                        try
                        {
                            remoteDesktopRow.VisiblePassword = RemoteDesktopCommon.GetEncPassword(remoteDesktopRow.VisiblePassword2, VisibleKey);
                        }
                        catch { }
                    }
                    remoteDesktopRow.SetVisiblePassword2Null();
                    // CurrentPassword and IsConnected describe the running session and are dropped
                    // before writing.
                    remoteDesktopRow.SetCurrentPasswordNull();
                    remoteDesktopRow.SetIsConnectedNull();
                }

                {
                    // WriteAllText creates or overwrites the file at dataPath with the XML of the
                    // edited copy.
                    string xmlString = SELRIVANCommon.GetXMLString(dataSet);
                    File.WriteAllText(dataPath, xmlString);
                }
            }
            catch (Exception ex)
            {
                // Logged and rethrown, so the caller sees the failure.
                SELRIVANCommon.LogWriteErrorMessage(new RemoteDesktopCommon(), ex);
                throw;
            }
        }
        /// <summary>
        /// Returns a new dataset each call, created by class name and filled from the system
        /// setting file if it exists; without the file it is empty. It does not assign
        /// SettingDataSet, so the caller has to do that.
        /// </summary>
        public static RemoteDesktop.SELRIVANRemoteDesktopSettingDataSet LoadSystemSetting()
        {
            RemoteDesktop.SELRIVANRemoteDesktopSettingDataSet dataSet = null; ;
            try
            {
                // Created by name through SELRIVANCommon rather than with new, so the type
                // resolved for MBCREMOTEDESKTOPSETTINGDATASET_CLASS decides the instance.
                dataSet = (RemoteDesktop.SELRIVANRemoteDesktopSettingDataSet)SELRIVANCommon.CreateInstance(MBCREMOTEDESKTOPSETTINGDATASET_CLASS);

                string systemSettingFilePath = RemoteDesktopCommon.GetSystemSettingFilePath();

                if (File.Exists(systemSettingFilePath))
                {
                    string xmlString = File.ReadAllText(systemSettingFilePath);
                    SELRIVANCommon.ReadXMLString(dataSet, xmlString);
                }
            }
            catch (Exception ex)
            {
                SELRIVANCommon.LogWriteErrorMessage(new RemoteDesktopCommon(), ex);
                throw;
            }
            return dataSet;
        }
        /// <summary>
        /// Saves the system settings, not the connection list. It always writes to
        /// GetSystemSettingFilePath and ignores CurrentSettingFilePath.
        /// </summary>
        public static void SaveSetting(RemoteDesktop.SELRIVANRemoteDesktopSettingDataSet dataSet)
        {
            try
            {
                // Works on a copy so that clearing SettingFilePassword2 does not change the
                // caller's dataset.
                RemoteDesktop.SELRIVANRemoteDesktopSettingDataSet copyDataSet = (RemoteDesktop.SELRIVANRemoteDesktopSettingDataSet)dataSet.Copy();

                foreach (RemoteDesktop.SELRIVANRemoteDesktopSettingDataSet.SettingTableRow settingRow in copyDataSet.SettingTable)
                {
                    // The plaintext settings file password is never written; only the encrypted
                    // SettingFilePassword column reaches the file.
                    settingRow.SetSettingFilePassword2Null();
                }

                string systemSettingFilePath = RemoteDesktopCommon.GetSystemSettingFilePath();
                string xmlString = SELRIVANCommon.GetXMLString(copyDataSet);
                File.WriteAllText(systemSettingFilePath, xmlString);
            }
            catch (Exception ex)
            {
                SELRIVANCommon.LogWriteErrorMessage(new RemoteDesktopCommon(), ex);
                throw;
            }
        }
        /// <summary>
        /// A null row is ignored. Otherwise ID is forced to 1 and the interval, file format and
        /// capture folder get their defaults.
        /// </summary>
        public static void SetDefaultSystemSetting(RemoteDesktop.SELRIVANRemoteDesktopSettingDataSet.SettingTableRow settingRow)
        {
            if (settingRow != null)
            {
                RemoteDesktopSettings settings = (RemoteDesktopSettings)SELRIVANCommon.CreateInstance("SELRIVANSettings");
                // Yields the My Pictures folder joined with DEFAULT_CAPTUREPATH, the same folder
                // SaveImage falls back to.
                string CapturePath = Environment.GetFolderPath(Environment.SpecialFolder.MyPictures);
                CapturePath = Path.Combine(CapturePath, DEFAULT_CAPTUREPATH);
                settingRow.ID = 1;
                settingRow.AutoSwitchInterval = settings.DefaultAutoSwitchInterval;
                settingRow.CaptureFileFormat = settings.DefaultCaptureFileFormat;
                settingRow.CapturePath = CapturePath;
            }
        }
        /// <summary>
        /// Get Object Setting FilePath
        /// </summary>
        /// <returns></returns>
        public static string GetObjectSettingFilePath()
        {
            // Same construction as GetSettingFilePath, but with ObjectSettingFileName.
            string objectSettingFilePath = null;
            RemoteDesktopSettings settings = (RemoteDesktopSettings)SELRIVANCommon.CreateInstance("SELRIVANSettings");
            objectSettingFilePath = RemoteDesktopCommon.GetDataPath();
            objectSettingFilePath = Path.Combine(objectSettingFilePath, settings.ObjectSettingFileName);
            return objectSettingFilePath;
        }
        /// <summary>
        /// Get Object Setting by current thread Culture
        /// </summary>
        /// <param name="settingName"></param>
        /// <returns></returns>
        public static string GetObjectSetting(String settingName)
        {
            // Uses the two-letter code of the UI culture, so en-US and en-GB both read the ".en"
            // entry.
            return GetObjectSetting(settingName, Thread.CurrentThread.CurrentUICulture.TwoLetterISOLanguageName);
        }
        /// <summary>
        /// Get Object Setting
        /// </summary>
        /// <param name="settingName"></param>
        /// <param name="language"></param>
        /// <returns></returns>
        public static string GetObjectSetting(String settingName, String language)
        {
            string settingValue = null;
            try
            {
                // For example, "MainForm_BarManager_Layout" with language "en" is looked up as
                // "MainForm_BarManager_Layout.en".
                string dataSettingName = string.Format("{0}.{1}", settingName, language);
                SELRIVANSettingListDataSet dataSet = RemoteDesktopCommon.ObjectSettingDataSet;
                SELRIVANSettingListDataSet.SettingTableRow settingRow = dataSet.SettingTable.FindByName(dataSettingName);
                // Returns null when the row is missing or its value is null; any exception during
                // the lookup also yields null.
                if (settingRow != null && settingRow.IsValueNull() == false)
                {
                    settingValue = settingRow.Value;
                }
            }
            catch { }
            return settingValue;
        }
        /// <summary>
        /// Set Object Setting By Current Thread culture
        /// </summary>
        /// <param name="settingName"></param>
        /// <param name="settingValue"></param>
        public static void SetObjectSetting(String settingName, String settingValue)
        {
            // Writes to the same culture-suffixed name that the one-argument GetObjectSetting
            // reads.
            SetObjectSetting(settingName, settingValue, Thread.CurrentThread.CurrentUICulture.TwoLetterISOLanguageName);
        }
        /// <summary>
        /// Set Object Setting
        /// </summary>
        /// <param name="settingName"></param>
        /// <param name="settingValue"></param>
        /// <param name="language"></param>
        public static void SetObjectSetting(String settingName, String settingValue, String language)
        {
            try
            {
                // Works as an upsert: an existing name has its value replaced, otherwise a new row
                // is added, so a name never gets two rows through this method.
                string dataSettingName = string.Format("{0}.{1}", settingName, language);
                SELRIVANSettingListDataSet dataSet = RemoteDesktopCommon.ObjectSettingDataSet;
                SELRIVANSettingListDataSet.SettingTableRow settingRow = dataSet.SettingTable.FindByName(dataSettingName);
                if (settingRow != null)
                {
                    settingRow.Value = settingValue;
                }
                else
                {
                    // The new row stays in memory until SaveObjectSetting writes the store.
                    settingRow = dataSet.SettingTable.NewSettingTableRow();
                    settingRow.Name = dataSettingName;
                    settingRow.Value = settingValue;
                    dataSet.SettingTable.Rows.Add(settingRow);
                }
            }
            catch { }
        }
        /// <summary>
        /// Load Object Setting
        /// </summary>
        /// <param name="dataPath"></param>
        public static void LoadObjectSetting(String dataPath)
        {
            // A missing file leaves the current entries as they are. When the file exists, the
            // store is cleared first so entries absent from the file do not remain.
            try
            {
                if (File.Exists(dataPath) == true)
                {
                    string xmlString = File.ReadAllText(dataPath);
                    SELRIVANSettingListDataSet dataSet = RemoteDesktopCommon.ObjectSettingDataSet;
                    dataSet.Clear();
                    SELRIVANCommon.ReadXMLString(dataSet, xmlString);
                }
            }
            catch { }
        }
        /// <summary>
        /// Save Object Setting
        /// </summary>
        /// <param name="dataPath"></param>
        public static void SaveObjectSetting(String dataPath)
        {
            // Writes the whole shared store, every language included, to dataPath; exceptions are
            // caught and not reported to the caller.
            try
            {
                SELRIVANSettingListDataSet dataSet = RemoteDesktopCommon.ObjectSettingDataSet;
                string xmlString = SELRIVANCommon.GetXMLString(dataSet);
                File.WriteAllText(dataPath, xmlString);
            }
            catch { }
        }
        /// <summary>
        /// Get RemoteDesktop Instance
        /// </summary>
        /// <param name="version"></param>
        /// <returns></returns>
        public static IMBCRemoteDesktopControl GetRemoteDesktopInstance(MBCRDCVersionEnum version)
        {
            // Returns null for NoVersion or for any failure, which is logged, so callers must
            // check for null.
            IMBCRemoteDesktopControl control = null;

            bool isDebug = _IsDebug;

            if (isDebug == true)
            {
                control = GetRemoteDesktopInstanceDebug();
            }
            else
            {
                // The folder of the entry executable, not GetDataPath; under ClickOnce these can
                // differ.
                string assemblyDirectory = Path.GetDirectoryName(Assembly.GetEntryAssembly().Location);

                try
                {
                    string assemblyPath;
                    Assembly assembly;

                    // IntPtr.Size is 4 in a 32-bit process and 8 in a 64-bit one; any size other
                    // than 4 selects the V6_64 files.
                    bool is64bit = IntPtr.Size == 4 ? false : true;
                    string MSTSCAxLibDllPath, MBCRDCDllPath;

                    switch (version)
                    {
                        case MBCRDCVersionEnum.V3:
                            assemblyPath = System.IO.Path.Combine(assemblyDirectory, V3_MSTSCLIB);
                            // This result is overwritten at once; the call only puts MSTSCLib into
                            // the process before the control assembly is loaded.
                            assembly = Assembly.LoadFrom(assemblyPath);

                            assemblyPath = System.IO.Path.Combine(assemblyDirectory, V3_MBCRDC);
                            assembly = Assembly.LoadFrom(assemblyPath);

                            // The control type is looked up by MBCREMOTEDESKTOPCONTROL_CLASS in
                            // the just-loaded assembly.
                            control = (IMBCRemoteDesktopControl)SELRIVANCommon.CreateInstance(assembly, MBCREMOTEDESKTOPCONTROL_CLASS, false);
                            break;
                        case MBCRDCVersionEnum.V6:
                            MSTSCAxLibDllPath = is64bit ? V6_64_MSTSCLIB : V6_MSTSCLIB;
                            MBCRDCDllPath = is64bit ? V6_64_MBCRDC : V6_MBCRDC;

                            assemblyPath = System.IO.Path.Combine(assemblyDirectory, MSTSCAxLibDllPath);
                            assembly = Assembly.LoadFrom(assemblyPath);

                            assemblyPath = System.IO.Path.Combine(assemblyDirectory, MBCRDCDllPath);
                            // As in the V3 case, the first LoadFrom only loads the library and its
                            // result is replaced here.
                            assembly = Assembly.LoadFrom(assemblyPath);

                            control = (IMBCRemoteDesktopControl)SELRIVANCommon.CreateInstance(assembly, MBCREMOTEDESKTOPCONTROL_CLASS, false);

                            break;
                    }
                }
                catch (Exception ex)
                {
                    // The exception is logged and not rethrown, so a missing or bad assembly
                    // yields a null control.
                    SELRIVANCommon.LogWriteErrorMessage(new RemoteDesktopCommon(), ex);
                }
            }
            return control;
        }
        /// <summary>
        /// Get Remote Desktop Control for Debug
        /// </summary>
        /// <returns></returns>
        public static IMBCRemoteDesktopControl GetRemoteDesktopInstanceDebug()
        {
            // Resolved by class name through SELRIVANCommon, without any assembly path.
            IMBCRemoteDesktopControl control =
                      (IMBCRemoteDesktopControl)SELRIVANCommon.CreateInstance("SELRIVANRemoteDesktopControlDebug");

            return control;
        }
        /// <summary>
        /// Get RemoteDesktopSettingForm Instance
        /// </summary>
        /// <param name="version"></param>
        /// <returns></returns>
        public static IRemoteDesktopSettingForm GetRemoteDesktopSettingFormInstance(MBCRDCVersionEnum version)
        {
            // Builds the setting form the same way GetRemoteDesktopInstance builds the control,
            // but a failure here is caught without logging and also yields null.
            IRemoteDesktopSettingForm form = null;

            bool isDebug = _IsDebug;

            if (isDebug == true)
            {
                form = GetRemoteDesktopSettingFormInstanceDebug();
            }
            else
            {
                string assemblyDirectory = Path.GetDirectoryName(Assembly.GetEntryAssembly().Location);

                try
                {
                    string assemblyPath;
                    Assembly assembly;
                    bool is64bit = IntPtr.Size == 4 ? false : true;
                    string MSTSCAxLibDllPath, MBCRDCDllPath;

                    switch (version)
                    {
                        case MBCRDCVersionEnum.V3:

                            assemblyPath = System.IO.Path.Combine(assemblyDirectory, V3_MSTSCLIB);
                            assembly = Assembly.LoadFrom(assemblyPath);

                            assemblyPath = System.IO.Path.Combine(assemblyDirectory, V3_MBCRDC);
                            assembly = Assembly.LoadFrom(assemblyPath);

                            // The form type is taken from the control assembly of the chosen
                            // version, so form and control come from the same pair.
                            form = (IRemoteDesktopSettingForm)SELRIVANCommon.CreateInstance(assembly, REMOTEDESKTOPSETTINGFORM_CLASS, false);
                            break;
                        case MBCRDCVersionEnum.V6:

                            MSTSCAxLibDllPath = is64bit ? V6_64_MSTSCLIB : V6_MSTSCLIB;
                            MBCRDCDllPath = is64bit ? V6_64_MBCRDC : V6_MBCRDC;

                            assemblyPath = System.IO.Path.Combine(assemblyDirectory, MSTSCAxLibDllPath);
                            assembly = Assembly.LoadFrom(assemblyPath);

                            assemblyPath = System.IO.Path.Combine(assemblyDirectory, MBCRDCDllPath);
                            assembly = Assembly.LoadFrom(assemblyPath);

                            form = (IRemoteDesktopSettingForm)SELRIVANCommon.CreateInstance(assembly, REMOTEDESKTOPSETTINGFORM_CLASS, false);

                            break;
                    }
                }
                catch { }
            }

            return form;
        }
        /// <summary>
        /// Get Remote Desktop Setting Form for Debug
        /// </summary>
        /// <returns></returns>
        public static IRemoteDesktopSettingForm GetRemoteDesktopSettingFormInstanceDebug()
        {
            // Resolved by class name through SELRIVANCommon, like the debug control.
            IRemoteDesktopSettingForm form =
                      (IRemoteDesktopSettingForm)SELRIVANCommon.CreateInstance("RemoteDesktopSettingFormDebug");

            return form;
        }
        /// <summary>
        /// Tries the bit-matched V6 pair first and falls back to V3 only when no V6 control with a
        /// non-empty Version is obtained. An exception while loading the V6 files reaches the outer
        /// catch and returns NoVersion without the V3 probe.
        /// </summary>
        public static MBCRDCVersionEnum GetRemoteDesktopVersion()
        {
            MBCRDCVersionEnum version = MBCRDCVersionEnum.NoVersion;
            string assemblyDirectory = Path.GetDirectoryName(Assembly.GetEntryAssembly().Location);

            try
            {
                string assemblyPath;
                Assembly assembly;
                IMBCRemoteDesktopControl control;

                bool is64bit = IntPtr.Size == 4 ? false : true;
                string MSTSCAxLibDllPath, MBCRDCDllPath;


                MSTSCAxLibDllPath = is64bit ? V6_64_MSTSCLIB : V6_MSTSCLIB;
                MBCRDCDllPath = is64bit ? V6_64_MBCRDC : V6_MBCRDC;

                assemblyPath = System.IO.Path.Combine(assemblyDirectory, MSTSCAxLibDllPath);
                assembly = Assembly.LoadFrom(assemblyPath);

                assemblyPath = System.IO.Path.Combine(assemblyDirectory, MBCRDCDllPath);
                assembly = Assembly.LoadFrom(assemblyPath);

                control = (IMBCRemoteDesktopControl)SELRIVANCommon.CreateInstance(assembly, MBCREMOTEDESKTOPCONTROL_CLASS, false);
                try
                {
                    // The Version getter is read in its own try, so a control that throws on it
                    // counts as no V6.
                    if (control != null && string.IsNullOrEmpty(control.Version) == false)
                    {
                        version = MBCRDCVersionEnum.V6;
                    }
                }
                catch { }

                // Runs only if V6 gave no version; V3 is then chosen on the same non-empty Version
                // test.
                if (version == MBCRDCVersionEnum.NoVersion)
                {
                    assemblyPath = System.IO.Path.Combine(assemblyDirectory, V3_MSTSCLIB);
                    assembly = Assembly.LoadFrom(assemblyPath);

                    assemblyPath = System.IO.Path.Combine(assemblyDirectory, V3_MBCRDC);
                    assembly = Assembly.LoadFrom(assemblyPath);

                    control = (IMBCRemoteDesktopControl)SELRIVANCommon.CreateInstance(assembly, MBCREMOTEDESKTOPCONTROL_CLASS, false);
                    try
                    {
                        if (control != null && string.IsNullOrEmpty(control.Version) == false)
                        {
                            version = MBCRDCVersionEnum.V3;
                        }
                    }
                    catch { }
                }
            }
            catch { }
            return version;
        }
        #region password
        /// <summary>
        /// Starts with PASSWORD_KEY. If the system settings hold an encrypted settings file
        /// password, that password, decrypted with PASSWORD_KEY, becomes the key; a failed
        /// decryption keeps PASSWORD_KEY.
        /// </summary>
        public static string GetSystemPassword()
        {
            string password = PASSWORD_KEY;

            // SettingDataRow is evaluated twice here; both reads return the first row of the same
            // table.
            if (SettingDataRow != null && SettingDataRow.IsSettingFilePasswordNull() == false)
            {
                try
                {
                    password = SELRIVANCommon.GetAESDecryptedString(PASSWORD_KEY, SettingDataRow.SettingFilePassword);
                }
                catch { }
            }
            return password;
        }
        /// <summary>
        /// Uses the current system key, so the bytes can be decrypted by the one-argument
        /// GetDecPassword only while that key is unchanged.
        /// </summary>
        public static byte[] GetEncPassword(string password)
        {
            string key = RemoteDesktopCommon.GetSystemPassword();

            return GetEncPassword(password, key);

        }
        public static byte[] GetEncPassword(string password,string key)
        {
            // Note the argument order of the AES helper: key first, then the text.
            byte[] encPassword = SELRIVANCommon.GetAESEncryptedString(key, password);

            return encPassword;

        }
        public static string GetDecPassword(byte[] encPassword)
        {
            // Reads the same key source as GetEncPassword; with a different key the helper's
            // exception reaches the caller.
            string key = RemoteDesktopCommon.GetSystemPassword();
            return GetDecPassword(encPassword, key);
        }
        public static string GetDecPassword(byte[] encPassword, string key)
        {
            // Exceptions from the helper are not caught here; LoadSetting catches them per row.
            string password = SELRIVANCommon.GetAESDecryptedString(key, encPassword);

            return password;
        }
        public static string GetKeyForVisiblePassword(string key)
        {
            // Deterministic, so the same base key always gives the same visible key; base "k"
            // gives VIEWPASSWORD_PRE_KEY + "k" + VIEWPASSWORD_POST_KEY.
            string VisibleKey = VIEWPASSWORD_PRE_KEY + key + VIEWPASSWORD_POST_KEY;
            return VisibleKey;
        }
        #endregion
        public static string SaveImage(object relatedObject, Bitmap bitMap)
        {
            // A null bitmap returns null without touching the clipboard or disk; otherwise the
            // full path of the written file is returned.
            string savedFileName = null;

            if (bitMap != null)
            {
                RemoteDesktopSettings settings = (RemoteDesktopSettings)SELRIVANCommon.CreateInstance("SELRIVANSettings");
                RemoteDesktop.SELRIVANRemoteDesktopSettingDataSet.SettingTableRow settingRow = RemoteDesktopCommon.SettingDataRow;
                DataObject dataObject = new DataObject();
                dataObject.SetData(bitMap);
                // Passing true keeps the data on the clipboard after the application exits.
                // Clipboard calls need an STA thread, so this must run on the UI thread.
                Clipboard.SetDataObject(dataObject, true);

                // The format is a composite format string with {0} for the number; for example,
                // "Capture{0}.png" gives "Capture1.png".
                string captureFileFormat = settings.DefaultCaptureFileFormat;
                if (settingRow != null && settingRow.IsCaptureFileFormatNull() == false)
                {
                    captureFileFormat = settingRow.CaptureFileFormat;
                }

                string defaultPicturesFolder = null;
                // Taken together, this is true when there is no settings row or its capture path
                // is null or empty; only a non-empty CapturePath is used.
                if (settingRow == null || (settingRow != null && (settingRow.IsCapturePathNull() == true || (settingRow.IsCapturePathNull() == false && String.IsNullOrEmpty(settingRow.CapturePath) == true))))
                {
                    defaultPicturesFolder = Environment.GetFolderPath(Environment.SpecialFolder.MyPictures);
                    defaultPicturesFolder = Path.Combine(defaultPicturesFolder, DEFAULT_CAPTUREPATH);
                }
                else
                {
                    defaultPicturesFolder = settingRow.CapturePath;
                }
                // Converts backslashes from DEFAULT_CAPTUREPATH or stored paths to the platform
                // separator; on Windows the string is unchanged.
                defaultPicturesFolder = defaultPicturesFolder.Replace('\\', Path.DirectorySeparatorChar);

                SELRIVANFileCommon.CreateDirectory(defaultPicturesFolder);

                int imageNumber = 1;
                string imageFileName = String.Format(captureFileFormat, imageNumber);
                string imageSavePath = Path.Combine(defaultPicturesFolder, imageFileName);
                // Counts up from 1 until a free name is found, so Capture1 and Capture2 existing
                // gives Capture3.
                while (SELRIVANFileCommon.ExistFile(imageSavePath) == true)
                {
                    string oldpath = imageSavePath;

                    imageNumber++;
                    imageFileName = String.Format(captureFileFormat, imageNumber);
                    imageSavePath = Path.Combine(defaultPicturesFolder, imageFileName);

                    // A format without {0} produces the same name for every number, so once that
                    // file exists this throws rather than looping forever.
                    if (imageSavePath.Equals(oldpath) == true)
                    {
                        Exception ex = new Exception(RemoteDesktopMessage.ERR_INVALIDSAVEIMAGEFILENAME);
                        throw ex;
                    }
                }

                // The image encoding is chosen from the file extension, so the extension in the
                // format decides the saved format.
                bitMap.Save(imageSavePath, SELRIVAN.Commons.BraveLix.Commons.SELRIVANFormCommon.GetImageFormatFromFileName(imageSavePath));
                savedFileName = imageSavePath;
            }
            return savedFileName;
        }
        #endregion

        #region remote desktop setting
        /// <summary>
        /// Renumbers from the root rows, using Guid.Empty to mean "no parent", and then accepts the
        /// changes so the new orders are not pending edits.
        /// </summary>
        public static void RenumberRemoteDesktopSettings(RemoteDesktop.SELRIVANRemoteDesktopDataSet.RemoteDesktopTableDataTable table)
        {
            RenumberRemoteDesktopSettings(table, System.Guid.Empty);
            table.AcceptChanges();
        }
        /// <summary>
        /// Orders one parent's children by their current SortOrder and gives them 10, 20, 30 and so
        /// on; each child's own subtree is renumbered before the parent's group is assigned. For
        /// example, siblings at 5, 7 and 100 become 10, 20 and 30.
        /// </summary>
        private static void RenumberRemoteDesktopSettings(RemoteDesktop.SELRIVANRemoteDesktopDataSet.RemoteDesktopTableDataTable table, System.Guid parentID)
        {
            using (DataView view = new DataView(table))
            {
                SELRIVANQueryDataSet queryDataSet = new SELRIVANQueryDataSet();
                // Guid.Empty selects rows whose ParentRowID is null; a row holding an actual empty
                // Guid as parent is not treated as a root.
                if (parentID != System.Guid.Empty)
                {
                    // Parents not null
                    queryDataSet.AddFilter(table.ParentRowIDColumn.ColumnName, SELRIVANCommon.FilterMethodEnum.Equals, parentID);
                }
                else
                {
                    // Parents is null
                    queryDataSet.AddFilter(table.ParentRowIDColumn.ColumnName, SELRIVANCommon.FilterMethodEnum.Equals, null);
                }
                view.RowFilter = queryDataSet.GetFilter();
                // Sorting by SortOrder keeps the existing relative order of siblings; only the
                // gaps between the numbers change.
                view.Sort = string.Format("{0} ASC", table.SortOrderColumn.ColumnName);

                // New orders are collected first and written after the enumeration, since changing
                // SortOrder inside a view sorted on it would reorder the view during the loop.
                SortedList sortedList = new SortedList();

                // Each call starts at 10, so numbering restarts within every sibling group.
                int sortOrder = 10;
                foreach (DataRowView rowView in view)
                {
                    RemoteDesktop.SELRIVANRemoteDesktopDataSet.RemoteDesktopTableRow row =
                            (RemoteDesktop.SELRIVANRemoteDesktopDataSet.RemoteDesktopTableRow)rowView.Row;

                    if (row != null)
                    {
                        sortedList.Add(sortOrder, row);
                        sortOrder += 10;

                        // The recursion changes only the children's rows, which this view's parent
                        // filter excludes, so the outer enumeration is not disturbed.
                        RenumberRemoteDesktopSettings(table, row.RowID);
                    }
                }
                foreach (DictionaryEntry dictionaryEntry in sortedList)
                {
                    // SortedList yields its keys in ascending order, and the keys are unique
                    // because each step adds 10.
                    sortOrder = (int)dictionaryEntry.Key;
                    RemoteDesktop.SELRIVANRemoteDesktopDataSet.RemoteDesktopTableRow row = (RemoteDesktop.SELRIVANRemoteDesktopDataSet.RemoteDesktopTableRow)dictionaryEntry.Value;

                    if (row != null)
                    {
                        row.SortOrder = sortOrder;
                    }
                }
            }
        }
        #endregion
    }
}
