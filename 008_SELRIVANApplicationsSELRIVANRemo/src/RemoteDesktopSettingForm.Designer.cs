using SELRIVAN.Commons.BrilaNor.Windows.Input;

namespace SELRIVAN.Applications.SELRIVANRemoteDesktop.SELRIVANRemoteDesktopControl.RemoteDesktop {
    public partial class RemoteDesktopSettingForm : SELRIVAN.Commons.BraveLix.Bases.Forms.BraveLix, SELRIVAN.Applications.SELRIVANRemoteDesktop.PelveNor.RemoteDesktop.IRemoteDesktopSettingForm {
        public const char SCREENSIZE_DELIMITER = 'x';
        public const string CUSTOMSIZE_VALUE = "Custom";
        public const string FULLSCREENSIZE_VALUE = "FullScreen";

        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private SELRIVAN.Commons.BrilaNor.Windows.Layout.SELRIVANLayoutControl selrivanLayoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private SELRIVAN.Applications.SELRIVANRemoteDesktop.PelveNor.RemoteDesktop.SELRIVANRemoteDesktopDataSet dataSetSelected;
        private System.Windows.Forms.BindingSource bindingSourceSelected;
        private SELRIVANTextEdit dataName;
        private SELRIVANTextEdit dataAddress;
        private SELRIVANTextEdit dataPassword;
        private SELRIVANTextEdit dataUserName;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private SELRIVANPanelControl selrivanPanelControl1;
        private SELRIVANButton buttonOK;
        private SELRIVANPanelControl selrivanPanelControl2;
        private SELRIVANPanelControl selrivanPanelControl3;
        private SELRIVANButton buttonCancel;
        private SELRIVANTextEdit dataHeight;
        private SELRIVANTextEdit dataWidth;
        private DevExpress.XtraEditors.TrackBarControl trackScreenSize;
        private DevExpress.XtraLayout.LayoutControlGroup layoutScreenSize;
        private DevExpress.XtraLayout.LayoutControlItem layoutScreenSize2;
        private DevExpress.XtraLayout.LayoutControlItem layoutWidth;
        private DevExpress.XtraLayout.LayoutControlItem layoutHeight;
        private DevExpress.XtraLayout.LayoutControlGroup layoutColor;
        private DevExpress.XtraLayout.TabbedControlGroup tabbedControlGroup1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutBaseInfo;
        private DevExpress.XtraLayout.LayoutControlItem layoutPassword;
        private DevExpress.XtraLayout.LayoutControlItem layoutUserName;
        private DevExpress.XtraLayout.LayoutControlItem layoutAddress;
        private DevExpress.XtraLayout.LayoutControlItem layoutName;
        private DevExpress.XtraLayout.LayoutControlGroup layoutScreenInfo;
        private SELRIVANRadioGroup dataScreenSizeType;
        private DevExpress.XtraLayout.LayoutControlItem layoutScreenSizeType;
        private SELRIVANButton buttonTemporary;
        private SELRIVANMemoEdit dataDescription;
        private DevExpress.XtraLayout.LayoutControlGroup layoutDescription;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem12;
        private SELRIVANTextEdit dataDomain;
        private DevExpress.XtraLayout.LayoutControlItem layoutDomain;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.PictureBox pictureBox1;
        private SELRIVANCheckEdit dataIsConsoleMode;
        private DevExpress.XtraLayout.LayoutControlItem layoutIsConsoleMode;
        private SELRIVANButtonEdit dataPort;
        private DevExpress.XtraLayout.LayoutControlItem layoutPort;
        private SELRIVANLookUpEdit dataScreenColor;
        private DevExpress.XtraLayout.LayoutControlItem layoutScreenColor;
        private System.Windows.Forms.BindingSource bindingSource1;
        private SELRIVANCheckEdit dataIsSmartSizing;
        private DevExpress.XtraLayout.LayoutControlItem layoutIsSmartSizing;
        private SELRIVANCheckEdit dataEnableCredSspSupport;
        private DevExpress.XtraLayout.LayoutControlItem layoutEnableCredSspSupport;
        private SELRIVANLabelControl dataNonSupportEnableCredSspSupport;
        private DevExpress.XtraLayout.LayoutControlItem layoutNonSupportEnableCredSspSupport;
        private DevExpress.XtraLayout.LayoutControlGroup layoutLocalResource;
        private SELRIVANCheckEdit dataRedirectPrinters;
        private SELRIVANCheckEdit dataRedirectDrives;
        private SELRIVANMemoEdit dataLocalResourceMemo;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem15;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraLayout.LayoutControlItem layoutRedirectDrives;
        private DevExpress.XtraLayout.LayoutControlItem layoutRedirectPrinters;
        private SELRIVANCheckEdit dataRedirectPorts;
        private SELRIVANCheckEdit dataSmartCards;
        private DevExpress.XtraLayout.LayoutControlItem layoutSmartCards;
        private DevExpress.XtraLayout.LayoutControlItem layoutRedirectPorts;
        private SELRIVANCheckedComboBoxEdit dataRedirectDriveInfo;
        private DevExpress.XtraLayout.LayoutControlItem layoutRedirectDriveInfo;
        private SELRIVANTextEdit dataVisiblePassword;
        private DevExpress.XtraLayout.LayoutControlItem layoutVisiblePassword;
        private SELRIVANButtonEdit dataOrder;
        private DevExpress.XtraLayout.LayoutControlItem layoutOrder;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;
        private SELRIVANTextEdit dataMACAddress;
        private DevExpress.XtraLayout.LayoutControlItem layoutMACAddress;
        private SELRIVAN.Commons.ElreVel.Datasets.SELRIVANSettingListDataSet dataSetColor;
        private SELRIVANCheckEdit dataCheckAvailable;
        private DevExpress.XtraLayout.LayoutControlItem layoutCheckAvailable;
        private SELRIVANSpinEdit dataAlertCount1;
        private DevExpress.XtraLayout.LayoutControlItem layoutAlertCount1;

        private string _PreviousPassword;
    }
}
