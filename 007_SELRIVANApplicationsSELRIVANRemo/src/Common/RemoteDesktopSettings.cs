using System;
using System.Collections.Specialized;
using SELRIVAN.Commons.ElreVel.Settings;

namespace SELRIVAN.Applications.SELRIVANRemoteDesktop.PelveNor.Common
{
    /// <summary>
    /// Remote Desktop Settings (registered as "SELRIVANSettings")
    /// </summary>
    public class RemoteDesktopSettings : SELRIVANSettings
    {
        public override string ApplicationName
        {
            get { return "SELRIVAN Remote Desktop"; }
        }

        #region file name
        /// <summary>
        /// Remote desktop setting file (connection list) in the data path
        /// </summary>
        public string SettingFileName
        {
            get { return "SELRIVANRemoteDesktopSetting.xml"; }
        }

        /// <summary>
        /// System setting file in the data path
        /// </summary>
        public string SystemSettingFileName
        {
            get { return "SELRIVANRemoteDesktopSystemSetting.xml"; }
        }

        /// <summary>
        /// Object setting file (layouts, last screen settings) in the data path
        /// </summary>
        public string ObjectSettingFileName
        {
            get { return "SELRIVANRemoteDesktopObjectSetting.xml"; }
        }
        #endregion

        #region default value
        /// <summary>
        /// Page shown in the main menu
        /// </summary>
        public string DefaultSELRIVANPage
        {
            get { return "http://www.vendor.example/erp/remotedesktop/"; }
        }

        /// <summary>
        /// Failed pings in a row before the alert mail is sent
        /// </summary>
        public int DefaultAlertCount1
        {
            get { return 3; }
        }

        /// <summary>
        /// Name of a copied connection {0}=name, {1}=serial number
        /// </summary>
        public string DefaultCopyConnectionFormat
        {
            get { return "{0} ({1})"; }
        }

        /// <summary>
        /// Screen capture file name {0}=serial number
        /// </summary>
        public string DefaultCaptureFileFormat
        {
            get { return "Screen{0}.png"; }
        }

        public TimeSpan DefaultAutoSwitchInterval
        {
            get { return TimeSpan.FromSeconds(30); }
        }

        /// <summary>
        /// Interval of the update check (whole days)
        /// </summary>
        public TimeSpan DefaultUpdateInterval
        {
            get { return TimeSpan.FromDays(1); }
        }

        public TimeSpan DefaultRefreshPageInterval
        {
            get { return TimeSpan.FromHours(1); }
        }

        public TimeSpan DefaultClearStatusBarInfo
        {
            get { return TimeSpan.FromSeconds(10); }
        }

        public TimeSpan DefaultPingSpan
        {
            get { return TimeSpan.FromMinutes(1); }
        }

        /// <summary>
        /// Screen sizes offered in the setting form ("WIDTHxHEIGHT")
        /// </summary>
        public StringCollection ScreenSizeList
        {
            get
            {
                StringCollection list = new StringCollection();
                list.AddRange(new string[] { "640x480", "800x600", "1024x768", "1280x720", "1280x1024", "1600x1200", "1920x1080" });
                return list;
            }
        }
        #endregion
    }
}
