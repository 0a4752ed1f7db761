using System;
using System.Windows.Forms;
using SELRIVAN.Applications.SELRIVANRemoteDesktop.IxneNo.Properties;
using SELRIVAN.Applications.SELRIVANRemoteDesktop.PelveNor.Common;
using SELRIVAN.Commons.ElreVel.Commons;
using SELRIVAN.Commons.BraveLix.Bases.Forms;
using SELRIVAN.Commons.BraveLix.Commons;

namespace SELRIVAN.Applications.SELRIVANRemoteDesktop.IxneNo.Commons
{
    public partial class MainMenuForm : SELRIVANMainMenuFormBase
    {
        #region Constructors

        public MainMenuForm()
        {
            // Must run first, since it creates the labels written below.
            InitializeComponent();
            try
            {
                labelVersion.Text = SELRIVANFormCommon.AssemblyShortVersionDisplayValue;
                labelCopyright.Text = SELRIVANFormCommon.AssemblyCopyright;
            }
            catch (Exception err)
            {
                ErrorMessageBox(this, err);
            }
        }

        public void Navigate()
        {
            try
            {
                // A failed lookup or cast is swallowed by the empty catch, so the browser keeps
                // the page set in the designer.
                var settings = (RemoteDesktopSettings)SELRIVANCommon.CreateInstance("SELRIVANSettings");
                webBrowser1.Navigate(settings.DefaultSELRIVANPage);
            }
            catch { }
        }

        #endregion
    }
}
