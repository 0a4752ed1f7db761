/*
 * Declares what a main form exposes: settings read and written by name as strings, and the setting
 * table row.
 */
using SELRIVAN.Applications.SELRIVANRemoteDesktop.PelveNor.RemoteDesktop;

namespace SELRIVAN.Applications.SELRIVANRemoteDesktop.PelveNor.Common
{
    public interface IMainForm
    {
        string GetObjectSetting(string settingName);
        void SetObjectSetting(string settingName, string settingValue);

        SELRIVANRemoteDesktopSettingDataSet.SettingTableRow SettingDataRow { get; }
    }
}
