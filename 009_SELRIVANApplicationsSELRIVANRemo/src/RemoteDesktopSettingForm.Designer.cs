namespace SELRIVAN.Applications.SELRIVANRemoteDesktop.SELRIVANRemoteDesktopControl.RemoteDesktop
{
    partial class RemoteDesktopSettingForm
    {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RemoteDesktopSettingForm));
            DevExpress.Utils.SuperToolTip superToolTip1 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem19 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem19 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip2 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem1 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem1 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip3 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem2 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem2 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip4 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem3 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem3 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip5 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem4 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem4 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip6 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem5 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem5 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip7 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem6 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem6 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip8 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem7 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem7 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip9 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem8 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem8 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip10 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem9 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem9 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip11 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem10 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem10 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip12 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem11 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem11 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip13 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem12 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem12 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip14 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem13 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem13 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip15 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem14 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem14 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip16 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem15 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem15 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip17 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem16 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem16 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip18 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem17 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem17 = new DevExpress.Utils.ToolTipItem();
            this.selrivanLayoutControl1 = new SELRIVAN.Commons.BrilaNor.Windows.Layout.SELRIVANLayoutControl();
            this.dataEnableBitmapCachePersistenable = new SELRIVAN.Commons.BrilaNor.Windows.Input.SELRIVANCheckBox();
            this.dataSetSelected = new SELRIVAN.Applications.SELRIVANRemoteDesktop.PelveNor.RemoteDesktop.SELRIVANRemoteDesktopDataSet();
            this.bindingSourceSelected = new System.Windows.Forms.BindingSource(this.components);
            this.dataEnableThemes = new SELRIVAN.Commons.BrilaNor.Windows.Input.SELRIVANCheckBox();
            this.dataEnableMenuAnimations = new SELRIVAN.Commons.BrilaNor.Windows.Input.SELRIVANCheckBox();
            this.dataEnableFullWindowDrag = new SELRIVAN.Commons.BrilaNor.Windows.Input.SELRIVANCheckBox();
            this.dataEnableDesktopComposition = new SELRIVAN.Commons.BrilaNor.Windows.Input.SELRIVANCheckBox();
            this.dataFontSmoothing = new SELRIVAN.Commons.BrilaNor.Windows.Input.SELRIVANCheckBox();
            this.dataEnableWallpaper = new SELRIVAN.Commons.BrilaNor.Windows.Input.SELRIVANCheckBox();
            this.dataConnectionType = new SELRIVAN.Commons.BrilaNor.Windows.Input.SELRIVANLookUpEdit();
            this.bindingSourceConnectionType = new System.Windows.Forms.BindingSource(this.components);
            this.dataSetConnectionType = new SELRIVAN.Commons.ElreVel.Datasets.SELRIVANSettingListDataSet();
            this.dataAlertCount1 = new SELRIVAN.Commons.BrilaNor.Windows.Input.SELRIVANSpinEdit();
            this.dataCheckAvailable = new SELRIVAN.Commons.BrilaNor.Windows.Input.SELRIVANCheckEdit();
            this.dataRedirectClipboard = new SELRIVAN.Commons.BrilaNor.Windows.Input.SELRIVANCheckEdit();
            this.dataAudioRedirectionMode = new SELRIVAN.Commons.BrilaNor.Windows.Input.SELRIVANRadioGroup();
            this.dataMACAddress = new SELRIVAN.Commons.BrilaNor.Windows.Input.SELRIVANTextEdit();
            this.dataOrder = new SELRIVAN.Commons.BrilaNor.Windows.Input.SELRIVANButtonEdit();
            this.dataVisiblePassword = new SELRIVAN.Commons.BrilaNor.Windows.Input.SELRIVANTextEdit();
            this.dataRedirectDriveInfo = new SELRIVAN.Commons.BrilaNor.Windows.Input.SELRIVANCheckedComboBoxEdit();
            this.dataRedirectPorts = new SELRIVAN.Commons.BrilaNor.Windows.Input.SELRIVANCheckEdit();
            this.dataSmartCards = new SELRIVAN.Commons.BrilaNor.Windows.Input.SELRIVANCheckEdit();
            this.dataRedirectPrinters = new SELRIVAN.Commons.BrilaNor.Windows.Input.SELRIVANCheckEdit();
            this.dataRedirectDrives = new SELRIVAN.Commons.BrilaNor.Windows.Input.SELRIVANCheckEdit();
            this.selrivanMemoEdit2 = new SELRIVAN.Commons.BrilaNor.Windows.Input.SELRIVANMemoEdit();
            this.dataNonSupportEnableCredSspSupport = new SELRIVAN.Commons.BrilaNor.Windows.Input.SELRIVANLabelControl();
            this.dataEnableCredSspSupport = new SELRIVAN.Commons.BrilaNor.Windows.Input.SELRIVANCheckEdit();
            this.dataIsSmartSizing = new SELRIVAN.Commons.BrilaNor.Windows.Input.SELRIVANCheckEdit();
            this.dataScreenColor = new SELRIVAN.Commons.BrilaNor.Windows.Input.SELRIVANLookUpEdit();
            this.bindingSourceColor = new System.Windows.Forms.BindingSource(this.components);
            this.dataSetColor = new SELRIVAN.Commons.ElreVel.Datasets.SELRIVANSettingListDataSet();
            this.dataPort = new SELRIVAN.Commons.BrilaNor.Windows.Input.SELRIVANButtonEdit();
            this.dataIsConsoleMode = new SELRIVAN.Commons.BrilaNor.Windows.Input.SELRIVANCheckEdit();
            this.dataDomain = new SELRIVAN.Commons.BrilaNor.Windows.Input.SELRIVANTextEdit();
            this.dataDescription = new SELRIVAN.Commons.BrilaNor.Windows.Input.SELRIVANMemoEdit();
            this.dataScreenSizeType = new SELRIVAN.Commons.BrilaNor.Windows.Input.SELRIVANRadioGroup();
            this.dataHeight = new SELRIVAN.Commons.BrilaNor.Windows.Input.SELRIVANTextEdit();
            this.dataWidth = new SELRIVAN.Commons.BrilaNor.Windows.Input.SELRIVANTextEdit();
            this.trackScreenSize = new DevExpress.XtraEditors.TrackBarControl();
            this.dataPassword = new SELRIVAN.Commons.BrilaNor.Windows.Input.SELRIVANTextEdit();
            this.dataUserName = new SELRIVAN.Commons.BrilaNor.Windows.Input.SELRIVANTextEdit();
            this.dataAddress = new SELRIVAN.Commons.BrilaNor.Windows.Input.SELRIVANTextEdit();
            this.dataName = new SELRIVAN.Commons.BrilaNor.Windows.Input.SELRIVANTextEdit();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.tabbedControlGroup1 = new DevExpress.XtraLayout.TabbedControlGroup();
            this.layoutExperience = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutConnectionType = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutDisableWallPaper = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutEnableFontSmooting = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutEnableDesktopComposition = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutEnableFullWindowDrag = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutEnableMenuAnimations = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutEnableThemes = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutEnableBitmapCachePersistenable = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutBaseInfo = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutPassword = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutUserName = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutName = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutDomain = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutEnableCredSspSupport = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutNonSupportEnableCredSspSupport = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutVisiblePassword = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutOrder = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem2 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutMACAddress = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutCheckAvailable = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutAlertCount = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutAddress = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutPort = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutIsConsoleMode = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutLocalResource = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem15 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutRedirectDrives = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutRedirectPrinters = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutSmartCards = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutRedirectPorts = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutRedirectDriveInfo = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutAudioRedirectionMode = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutRedirectClipboard = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutScreenInfo = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutScreenSize = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutScreenSize2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutWidth = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutHeight = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutScreenSizeType = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutIsSmartSizing = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutColor = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutScreenColor = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutDescription = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem12 = new DevExpress.XtraLayout.LayoutControlItem();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.selrivanPanelControl1 = new SELRIVAN.Commons.BrilaNor.Windows.Input.SELRIVANPanelControl();
            this.buttonTemporary = new SELRIVAN.Commons.BrilaNor.Windows.Input.SELRIVANButton();
            this.buttonCancel = new SELRIVAN.Commons.BrilaNor.Windows.Input.SELRIVANButton();
            this.buttonOK = new SELRIVAN.Commons.BrilaNor.Windows.Input.SELRIVANButton();
            this.selrivanPanelControl2 = new SELRIVAN.Commons.BrilaNor.Windows.Input.SELRIVANPanelControl();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.selrivanPanelControl3 = new SELRIVAN.Commons.BrilaNor.Windows.Input.SELRIVANPanelControl();
            ((System.ComponentModel.ISupportInitialize)(this.selrivanLayoutControl1)).BeginInit();
            this.selrivanLayoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSourceSelected)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataSetSelected)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataConnectionType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSourceConnectionType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataSetConnectionType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataAlertCount1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataCheckAvailable.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataRedirectClipboard.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataAudioRedirectionMode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataMACAddress.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataOrder.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataVisiblePassword.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataRedirectDriveInfo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataRedirectPorts.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataSmartCards.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataRedirectPrinters.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataRedirectDrives.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.selrivanMemoEdit2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataEnableCredSspSupport.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataIsSmartSizing.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataScreenColor.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSourceColor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataSetColor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataPort.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataIsConsoleMode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataDomain.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataDescription.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataScreenSizeType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataHeight.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataWidth.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackScreenSize)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackScreenSize.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataPassword.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataUserName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataAddress.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabbedControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutExperience)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutConnectionType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutDisableWallPaper)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutEnableFontSmooting)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutEnableDesktopComposition)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutEnableFullWindowDrag)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutEnableMenuAnimations)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutEnableThemes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutEnableBitmapCachePersistenable)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutBaseInfo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutPassword)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutUserName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutDomain)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutEnableCredSspSupport)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutNonSupportEnableCredSspSupport)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutVisiblePassword)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutOrder)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutMACAddress)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutCheckAvailable)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutAlertCount)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutAddress)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutPort)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutIsConsoleMode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutLocalResource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem15)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutRedirectDrives)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutRedirectPrinters)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutSmartCards)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutRedirectPorts)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutRedirectDriveInfo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutAudioRedirectionMode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutRedirectClipboard)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutScreenInfo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutScreenSize)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutScreenSize2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutWidth)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutHeight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutScreenSizeType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutIsSmartSizing)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutColor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutScreenColor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutDescription)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem12)).BeginInit();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.selrivanPanelControl1)).BeginInit();
            this.selrivanPanelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.selrivanPanelControl2)).BeginInit();
            this.selrivanPanelControl2.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.selrivanPanelControl3)).BeginInit();
            this.selrivanPanelControl3.SuspendLayout();
            this.SuspendLayout();
            // 
            // selrivanLayoutControl1
            // 
            this.selrivanLayoutControl1.AllowCustomizationMenu = false;
            this.selrivanLayoutControl1.Controls.Add(this.dataEnableBitmapCachePersistenable);
            this.selrivanLayoutControl1.Controls.Add(this.dataEnableThemes);
            this.selrivanLayoutControl1.Controls.Add(this.dataEnableMenuAnimations);
            this.selrivanLayoutControl1.Controls.Add(this.dataEnableFullWindowDrag);
            this.selrivanLayoutControl1.Controls.Add(this.dataEnableDesktopComposition);
            this.selrivanLayoutControl1.Controls.Add(this.dataFontSmoothing);
            this.selrivanLayoutControl1.Controls.Add(this.dataEnableWallpaper);
            this.selrivanLayoutControl1.Controls.Add(this.dataConnectionType);
            this.selrivanLayoutControl1.Controls.Add(this.dataAlertCount1);
            this.selrivanLayoutControl1.Controls.Add(this.dataCheckAvailable);
            this.selrivanLayoutControl1.Controls.Add(this.dataRedirectClipboard);
            this.selrivanLayoutControl1.Controls.Add(this.dataAudioRedirectionMode);
            this.selrivanLayoutControl1.Controls.Add(this.dataMACAddress);
            this.selrivanLayoutControl1.Controls.Add(this.dataOrder);
            this.selrivanLayoutControl1.Controls.Add(this.dataVisiblePassword);
            this.selrivanLayoutControl1.Controls.Add(this.dataRedirectDriveInfo);
            this.selrivanLayoutControl1.Controls.Add(this.dataRedirectPorts);
            this.selrivanLayoutControl1.Controls.Add(this.dataSmartCards);
            this.selrivanLayoutControl1.Controls.Add(this.dataRedirectPrinters);
            this.selrivanLayoutControl1.Controls.Add(this.dataRedirectDrives);
            this.selrivanLayoutControl1.Controls.Add(this.selrivanMemoEdit2);
            this.selrivanLayoutControl1.Controls.Add(this.dataNonSupportEnableCredSspSupport);
            this.selrivanLayoutControl1.Controls.Add(this.dataEnableCredSspSupport);
            this.selrivanLayoutControl1.Controls.Add(this.dataIsSmartSizing);
            this.selrivanLayoutControl1.Controls.Add(this.dataScreenColor);
            this.selrivanLayoutControl1.Controls.Add(this.dataPort);
            this.selrivanLayoutControl1.Controls.Add(this.dataIsConsoleMode);
            this.selrivanLayoutControl1.Controls.Add(this.dataDomain);
            this.selrivanLayoutControl1.Controls.Add(this.dataDescription);
            this.selrivanLayoutControl1.Controls.Add(this.dataScreenSizeType);
            this.selrivanLayoutControl1.Controls.Add(this.dataHeight);
            this.selrivanLayoutControl1.Controls.Add(this.dataWidth);
            this.selrivanLayoutControl1.Controls.Add(this.trackScreenSize);
            this.selrivanLayoutControl1.Controls.Add(this.dataPassword);
            this.selrivanLayoutControl1.Controls.Add(this.dataUserName);
            this.selrivanLayoutControl1.Controls.Add(this.dataAddress);
            this.selrivanLayoutControl1.Controls.Add(this.dataName);
            resources.ApplyResources(this.selrivanLayoutControl1, "selrivanLayoutControl1");
            this.selrivanLayoutControl1.Name = "selrivanLayoutControl1";
            this.selrivanLayoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(927, 210, 653, 563);
            this.selrivanLayoutControl1.OptionsFocus.AllowFocusGroups = false;
            this.selrivanLayoutControl1.OptionsFocus.AllowFocusTabbedGroups = false;
            this.selrivanLayoutControl1.Root = this.layoutControlGroup1;
            // 
            // dataEnableBitmapCachePersistenable
            // 
            this.dataEnableBitmapCachePersistenable.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.bindingSourceSelected, "EnableBitmapCachePersistenable", true));
            resources.ApplyResources(this.dataEnableBitmapCachePersistenable, "dataEnableBitmapCachePersistenable");
            this.dataEnableBitmapCachePersistenable.Name = "dataEnableBitmapCachePersistenable";
            this.dataEnableBitmapCachePersistenable.UseVisualStyleBackColor = true;
            // 
            // bindingSourceSelected
            // 
            this.bindingSourceSelected.DataMember = "RemoteDesktopTable";
            this.bindingSourceSelected.DataSource = this.dataSetSelected;
            // 
            // dataSetSelected
            // 
            this.dataSetSelected.DataSetName = "SELRIVANRemoteDesktopDataSet";
            this.dataSetSelected.EnforceConstraints = false;
            this.dataSetSelected.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // dataEnableThemes
            // 
            this.dataEnableThemes.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.bindingSourceSelected, "EnableThemes", true));
            resources.ApplyResources(this.dataEnableThemes, "dataEnableThemes");
            this.dataEnableThemes.Name = "dataEnableThemes";
            this.dataEnableThemes.UseVisualStyleBackColor = true;
            // 
            // dataEnableMenuAnimations
            // 
            this.dataEnableMenuAnimations.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.bindingSourceSelected, "EnableMenuAnimations", true));
            resources.ApplyResources(this.dataEnableMenuAnimations, "dataEnableMenuAnimations");
            this.dataEnableMenuAnimations.Name = "dataEnableMenuAnimations";
            this.dataEnableMenuAnimations.UseVisualStyleBackColor = true;
            // 
            // dataEnableFullWindowDrag
            // 
            this.dataEnableFullWindowDrag.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.bindingSourceSelected, "EnableFullWindowDrag", true));
            resources.ApplyResources(this.dataEnableFullWindowDrag, "dataEnableFullWindowDrag");
            this.dataEnableFullWindowDrag.Name = "dataEnableFullWindowDrag";
            this.dataEnableFullWindowDrag.UseVisualStyleBackColor = true;
            // 
            // dataEnableDesktopComposition
            // 
            this.dataEnableDesktopComposition.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.bindingSourceSelected, "EnableDesktopComposition", true));
            resources.ApplyResources(this.dataEnableDesktopComposition, "dataEnableDesktopComposition");
            this.dataEnableDesktopComposition.Name = "dataEnableDesktopComposition";
            this.dataEnableDesktopComposition.UseVisualStyleBackColor = true;
            // 
            // dataFontSmoothing
            // 
            this.dataFontSmoothing.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.bindingSourceSelected, "EnableFontSmoothing", true));
            resources.ApplyResources(this.dataFontSmoothing, "dataFontSmoothing");
            this.dataFontSmoothing.Name = "dataFontSmoothing";
            this.dataFontSmoothing.UseVisualStyleBackColor = true;
            // 
            // dataEnableWallpaper
            // 
            this.dataEnableWallpaper.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.bindingSourceSelected, "EnableDesktopWallpaper", true));
            resources.ApplyResources(this.dataEnableWallpaper, "dataEnableWallpaper");
            this.dataEnableWallpaper.Name = "dataEnableWallpaper";
            this.dataEnableWallpaper.UseVisualStyleBackColor = true;
            // 
            // dataConnectionType
            // 
            this.dataConnectionType.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bindingSourceSelected, "ConnectionType", true));
            resources.ApplyResources(this.dataConnectionType, "dataConnectionType");
            this.dataConnectionType.Name = "dataConnectionType";
            this.dataConnectionType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("dataConnectionType.Properties.Buttons")))) });
            this.dataConnectionType.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("dataConnectionType.Properties.Columns"), resources.GetString("dataConnectionType.Properties.Columns1"))});
            this.dataConnectionType.Properties.DataSource = this.bindingSourceConnectionType;
            this.dataConnectionType.Properties.DisplayMember = "Name";
            this.dataConnectionType.Properties.NullText = resources.GetString("dataConnectionType.Properties.NullText");
            this.dataConnectionType.Properties.ShowHeader = false;
            this.dataConnectionType.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.Standard;
            this.dataConnectionType.Properties.ValueMember = "Value";
            this.dataConnectionType.StyleController = this.selrivanLayoutControl1;
            // 
            // bindingSourceConnectionType
            // 
            this.bindingSourceConnectionType.DataMember = "SettingTable";
            this.bindingSourceConnectionType.DataSource = this.dataSetConnectionType;
            // 
            // dataSetConnectionType
            // 
            this.dataSetConnectionType.DataSetName = "SELRIVANSettingListDataSet";
            this.dataSetConnectionType.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // dataAlertCount1
            // 
            this.dataAlertCount1.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bindingSourceSelected, "AlertCount1", true));
            resources.ApplyResources(this.dataAlertCount1, "dataAlertCount1");
            this.dataAlertCount1.EnterMoveNextControl = false;
            this.dataAlertCount1.Name = "dataAlertCount1";
            this.dataAlertCount1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.dataAlertCount1.StyleController = this.selrivanLayoutControl1;
            // 
            // dataCheckAvailable
            // 
            this.dataCheckAvailable.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bindingSourceSelected, "CheckAvailable", true));
            resources.ApplyResources(this.dataCheckAvailable, "dataCheckAvailable");
            this.dataCheckAvailable.Name = "dataCheckAvailable";
            this.dataCheckAvailable.Properties.Caption = resources.GetString("dataCheckAvailable.Properties.Caption");
            this.dataCheckAvailable.Properties.NullStyle = DevExpress.XtraEditors.Controls.StyleIndeterminate.Unchecked;
            this.dataCheckAvailable.StyleController = this.selrivanLayoutControl1;
            resources.ApplyResources(toolTipTitleItem19, "toolTipTitleItem19");
            toolTipItem19.LeftIndent = 6;
            resources.ApplyResources(toolTipItem19, "toolTipItem19");
            superToolTip1.Items.Add(toolTipTitleItem19);
            superToolTip1.Items.Add(toolTipItem19);
            this.dataCheckAvailable.SuperTip = superToolTip1;
            // 
            // dataRedirectClipboard
            // 
            this.dataRedirectClipboard.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bindingSourceSelected, "RedirectClipboard", true));
            resources.ApplyResources(this.dataRedirectClipboard, "dataRedirectClipboard");
            this.dataRedirectClipboard.Name = "dataRedirectClipboard";
            this.dataRedirectClipboard.Properties.Caption = resources.GetString("dataRedirectClipboard.Properties.Caption");
            this.dataRedirectClipboard.Properties.NullStyle = DevExpress.XtraEditors.Controls.StyleIndeterminate.Unchecked;
            this.dataRedirectClipboard.StyleController = this.selrivanLayoutControl1;
            // 
            // dataAudioRedirectionMode
            // 
            this.dataAudioRedirectionMode.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bindingSourceSelected, "AudioRedirectionMode", true));
            resources.ApplyResources(this.dataAudioRedirectionMode, "dataAudioRedirectionMode");
            this.dataAudioRedirectionMode.Name = "dataAudioRedirectionMode";
            this.dataAudioRedirectionMode.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(resources.GetObject("dataAudioRedirectionMode.Properties.Items"), resources.GetString("dataAudioRedirectionMode.Properties.Items1")),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(resources.GetObject("dataAudioRedirectionMode.Properties.Items2"), resources.GetString("dataAudioRedirectionMode.Properties.Items3")),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(resources.GetObject("dataAudioRedirectionMode.Properties.Items4"), resources.GetString("dataAudioRedirectionMode.Properties.Items5"))});
            this.dataAudioRedirectionMode.StyleController = this.selrivanLayoutControl1;
            // 
            // dataMACAddress
            // 
            this.dataMACAddress.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bindingSourceSelected, "MACAddress", true));
            resources.ApplyResources(this.dataMACAddress, "dataMACAddress");
            this.dataMACAddress.Name = "dataMACAddress";
            this.dataMACAddress.StyleController = this.selrivanLayoutControl1;
            resources.ApplyResources(toolTipTitleItem1, "toolTipTitleItem1");
            toolTipItem1.LeftIndent = 6;
            resources.ApplyResources(toolTipItem1, "toolTipItem1");
            superToolTip2.Items.Add(toolTipTitleItem1);
            superToolTip2.Items.Add(toolTipItem1);
            this.dataMACAddress.SuperTip = superToolTip2;
            // 
            // dataOrder
            // 
            this.dataOrder.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bindingSourceSelected, "SortOrder", true));
            resources.ApplyResources(this.dataOrder, "dataOrder");
            this.dataOrder.Name = "dataOrder";
            this.dataOrder.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("dataOrder.Properties.Buttons"))))});
            this.dataOrder.StyleController = this.selrivanLayoutControl1;
            resources.ApplyResources(toolTipTitleItem2, "toolTipTitleItem2");
            toolTipItem2.LeftIndent = 6;
            resources.ApplyResources(toolTipItem2, "toolTipItem2");
            superToolTip3.Items.Add(toolTipTitleItem2);
            superToolTip3.Items.Add(toolTipItem2);
            this.dataOrder.SuperTip = superToolTip3;
            // 
            // dataVisiblePassword
            // 
            this.dataVisiblePassword.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bindingSourceSelected, "VisiblePassword2", true));
            resources.ApplyResources(this.dataVisiblePassword, "dataVisiblePassword");
            this.dataVisiblePassword.Name = "dataVisiblePassword";
            this.dataVisiblePassword.StyleController = this.selrivanLayoutControl1;
            resources.ApplyResources(toolTipTitleItem3, "toolTipTitleItem3");
            toolTipItem3.LeftIndent = 6;
            resources.ApplyResources(toolTipItem3, "toolTipItem3");
            superToolTip4.Items.Add(toolTipTitleItem3);
            superToolTip4.Items.Add(toolTipItem3);
            this.dataVisiblePassword.SuperTip = superToolTip4;
            // 
            // dataRedirectDriveInfo
            // 
            this.dataRedirectDriveInfo.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bindingSourceSelected, "RedirectDriveInfo", true));
            resources.ApplyResources(this.dataRedirectDriveInfo, "dataRedirectDriveInfo");
            this.dataRedirectDriveInfo.Name = "dataRedirectDriveInfo";
            this.dataRedirectDriveInfo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("dataRedirectDriveInfo.Properties.Buttons"))))});
            this.dataRedirectDriveInfo.StyleController = this.selrivanLayoutControl1;
            // 
            // dataRedirectPorts
            // 
            this.dataRedirectPorts.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bindingSourceSelected, "RedirectPorts", true));
            resources.ApplyResources(this.dataRedirectPorts, "dataRedirectPorts");
            this.dataRedirectPorts.Name = "dataRedirectPorts";
            this.dataRedirectPorts.Properties.Caption = resources.GetString("dataRedirectPorts.Properties.Caption");
            this.dataRedirectPorts.Properties.NullStyle = DevExpress.XtraEditors.Controls.StyleIndeterminate.Unchecked;
            this.dataRedirectPorts.StyleController = this.selrivanLayoutControl1;
            // 
            // dataSmartCards
            // 
            this.dataSmartCards.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bindingSourceSelected, "RedirectSmartCards", true));
            resources.ApplyResources(this.dataSmartCards, "dataSmartCards");
            this.dataSmartCards.Name = "dataSmartCards";
            this.dataSmartCards.Properties.Caption = resources.GetString("dataSmartCards.Properties.Caption");
            this.dataSmartCards.Properties.NullStyle = DevExpress.XtraEditors.Controls.StyleIndeterminate.Unchecked;
            this.dataSmartCards.StyleController = this.selrivanLayoutControl1;
            // 
            // dataRedirectPrinters
            // 
            this.dataRedirectPrinters.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bindingSourceSelected, "RedirectPrinters", true));
            resources.ApplyResources(this.dataRedirectPrinters, "dataRedirectPrinters");
            this.dataRedirectPrinters.Name = "dataRedirectPrinters";
            this.dataRedirectPrinters.Properties.Caption = resources.GetString("dataRedirectPrinters.Properties.Caption");
            this.dataRedirectPrinters.Properties.NullStyle = DevExpress.XtraEditors.Controls.StyleIndeterminate.Unchecked;
            this.dataRedirectPrinters.StyleController = this.selrivanLayoutControl1;
            // 
            // dataRedirectDrives
            // 
            this.dataRedirectDrives.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bindingSourceSelected, "RedirectDrives", true));
            resources.ApplyResources(this.dataRedirectDrives, "dataRedirectDrives");
            this.dataRedirectDrives.Name = "dataRedirectDrives";
            this.dataRedirectDrives.Properties.Caption = resources.GetString("dataRedirectDrives.Properties.Caption");
            this.dataRedirectDrives.Properties.NullStyle = DevExpress.XtraEditors.Controls.StyleIndeterminate.Unchecked;
            this.dataRedirectDrives.StyleController = this.selrivanLayoutControl1;
            this.dataRedirectDrives.CheckedChanged += new System.EventHandler(this.dataRedirectDrives_CheckedChanged);
            // 
            // selrivanMemoEdit2
            // 
            resources.ApplyResources(this.selrivanMemoEdit2, "selrivanMemoEdit2");
            this.selrivanMemoEdit2.Name = "selrivanMemoEdit2";
            this.selrivanMemoEdit2.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("selrivanMemoEdit2.Properties.Appearance.BackColor")));
            this.selrivanMemoEdit2.Properties.Appearance.Options.UseBackColor = true;
            this.selrivanMemoEdit2.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.selrivanMemoEdit2.Properties.ReadOnly = true;
            this.selrivanMemoEdit2.Properties.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.selrivanMemoEdit2.StyleController = this.selrivanLayoutControl1;
            // 
            // dataNonSupportEnableCredSspSupport
            // 
            resources.ApplyResources(this.dataNonSupportEnableCredSspSupport, "dataNonSupportEnableCredSspSupport");
            this.dataNonSupportEnableCredSspSupport.Name = "dataNonSupportEnableCredSspSupport";
            this.dataNonSupportEnableCredSspSupport.StyleController = this.selrivanLayoutControl1;
            // 
            // dataEnableCredSspSupport
            // 
            this.dataEnableCredSspSupport.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bindingSourceSelected, "EnableCredSspSupport", true));
            resources.ApplyResources(this.dataEnableCredSspSupport, "dataEnableCredSspSupport");
            this.dataEnableCredSspSupport.Name = "dataEnableCredSspSupport";
            this.dataEnableCredSspSupport.Properties.Caption = resources.GetString("dataEnableCredSspSupport.Properties.Caption");
            this.dataEnableCredSspSupport.Properties.NullStyle = DevExpress.XtraEditors.Controls.StyleIndeterminate.Unchecked;
            this.dataEnableCredSspSupport.StyleController = this.selrivanLayoutControl1;
            resources.ApplyResources(toolTipTitleItem4, "toolTipTitleItem4");
            toolTipItem4.LeftIndent = 6;
            resources.ApplyResources(toolTipItem4, "toolTipItem4");
            superToolTip5.Items.Add(toolTipTitleItem4);
            superToolTip5.Items.Add(toolTipItem4);
            this.dataEnableCredSspSupport.SuperTip = superToolTip5;
            // 
            // dataIsSmartSizing
            // 
            this.dataIsSmartSizing.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bindingSourceSelected, "IsSmartSizing", true));
            resources.ApplyResources(this.dataIsSmartSizing, "dataIsSmartSizing");
            this.dataIsSmartSizing.Name = "dataIsSmartSizing";
            this.dataIsSmartSizing.Properties.Caption = resources.GetString("dataIsSmartSizing.Properties.Caption");
            this.dataIsSmartSizing.Properties.NullStyle = DevExpress.XtraEditors.Controls.StyleIndeterminate.Unchecked;
            this.dataIsSmartSizing.StyleController = this.selrivanLayoutControl1;
            resources.ApplyResources(toolTipTitleItem5, "toolTipTitleItem5");
            toolTipItem5.LeftIndent = 6;
            resources.ApplyResources(toolTipItem5, "toolTipItem5");
            superToolTip6.Items.Add(toolTipTitleItem5);
            superToolTip6.Items.Add(toolTipItem5);
            this.dataIsSmartSizing.SuperTip = superToolTip6;
            // 
            // dataScreenColor
            // 
            this.dataScreenColor.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bindingSourceSelected, "Color", true));
            resources.ApplyResources(this.dataScreenColor, "dataScreenColor");
            this.dataScreenColor.Name = "dataScreenColor";
            this.dataScreenColor.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("dataScreenColor.Properties.Buttons"))))});
            this.dataScreenColor.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("dataScreenColor.Properties.Columns"), resources.GetString("dataScreenColor.Properties.Columns1"))});
            this.dataScreenColor.Properties.DataSource = this.bindingSourceColor;
            this.dataScreenColor.Properties.DisplayMember = "Name";
            this.dataScreenColor.Properties.NullText = resources.GetString("dataScreenColor.Properties.NullText");
            this.dataScreenColor.Properties.ShowHeader = false;
            this.dataScreenColor.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.Standard;
            this.dataScreenColor.Properties.ValueMember = "Value";
            this.dataScreenColor.StyleController = this.selrivanLayoutControl1;
            resources.ApplyResources(toolTipTitleItem6, "toolTipTitleItem6");
            toolTipItem6.LeftIndent = 6;
            resources.ApplyResources(toolTipItem6, "toolTipItem6");
            superToolTip7.Items.Add(toolTipTitleItem6);
            superToolTip7.Items.Add(toolTipItem6);
            this.dataScreenColor.SuperTip = superToolTip7;
            // 
            // bindingSourceColor
            // 
            this.bindingSourceColor.DataMember = "SettingTable";
            this.bindingSourceColor.DataSource = this.dataSetColor;
            // 
            // dataSetColor
            // 
            this.dataSetColor.DataSetName = "SELRIVANSettingListDataSet";
            this.dataSetColor.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // dataPort
            // 
            this.dataPort.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bindingSourceSelected, "Port", true));
            resources.ApplyResources(this.dataPort, "dataPort");
            this.dataPort.Name = "dataPort";
            this.dataPort.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("dataPort.Properties.Buttons"))))});
            this.dataPort.StyleController = this.selrivanLayoutControl1;
            resources.ApplyResources(toolTipTitleItem7, "toolTipTitleItem7");
            toolTipItem7.LeftIndent = 6;
            resources.ApplyResources(toolTipItem7, "toolTipItem7");
            superToolTip8.Items.Add(toolTipTitleItem7);
            superToolTip8.Items.Add(toolTipItem7);
            this.dataPort.SuperTip = superToolTip8;
            // 
            // dataIsConsoleMode
            // 
            this.dataIsConsoleMode.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bindingSourceSelected, "IsConsoleMode", true));
            resources.ApplyResources(this.dataIsConsoleMode, "dataIsConsoleMode");
            this.dataIsConsoleMode.Name = "dataIsConsoleMode";
            this.dataIsConsoleMode.Properties.Caption = resources.GetString("dataIsConsoleMode.Properties.Caption");
            this.dataIsConsoleMode.Properties.NullStyle = DevExpress.XtraEditors.Controls.StyleIndeterminate.Unchecked;
            this.dataIsConsoleMode.StyleController = this.selrivanLayoutControl1;
            resources.ApplyResources(toolTipTitleItem8, "toolTipTitleItem8");
            toolTipItem8.LeftIndent = 6;
            resources.ApplyResources(toolTipItem8, "toolTipItem8");
            superToolTip9.Items.Add(toolTipTitleItem8);
            superToolTip9.Items.Add(toolTipItem8);
            this.dataIsConsoleMode.SuperTip = superToolTip9;
            // 
            // dataDomain
            // 
            this.dataDomain.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bindingSourceSelected, "Domain", true));
            resources.ApplyResources(this.dataDomain, "dataDomain");
            this.dataDomain.Name = "dataDomain";
            this.dataDomain.StyleController = this.selrivanLayoutControl1;
            resources.ApplyResources(toolTipTitleItem9, "toolTipTitleItem9");
            toolTipItem9.LeftIndent = 6;
            resources.ApplyResources(toolTipItem9, "toolTipItem9");
            superToolTip10.Items.Add(toolTipTitleItem9);
            superToolTip10.Items.Add(toolTipItem9);
            this.dataDomain.SuperTip = superToolTip10;
            // 
            // dataDescription
            // 
            this.dataDescription.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bindingSourceSelected, "Description", true));
            resources.ApplyResources(this.dataDescription, "dataDescription");
            this.dataDescription.Name = "dataDescription";
            this.dataDescription.StyleController = this.selrivanLayoutControl1;
            resources.ApplyResources(toolTipTitleItem10, "toolTipTitleItem10");
            toolTipItem10.LeftIndent = 6;
            resources.ApplyResources(toolTipItem10, "toolTipItem10");
            superToolTip11.Items.Add(toolTipTitleItem10);
            superToolTip11.Items.Add(toolTipItem10);
            this.dataDescription.SuperTip = superToolTip11;
            // 
            // dataScreenSizeType
            // 
            this.dataScreenSizeType.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bindingSourceSelected, "ScreenSizeType", true));
            resources.ApplyResources(this.dataScreenSizeType, "dataScreenSizeType");
            this.dataScreenSizeType.Name = "dataScreenSizeType";
            this.dataScreenSizeType.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(resources.GetObject("dataScreenSizeType.Properties.Items"), resources.GetString("dataScreenSizeType.Properties.Items1")),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(resources.GetObject("dataScreenSizeType.Properties.Items2"), resources.GetString("dataScreenSizeType.Properties.Items3")),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(resources.GetObject("dataScreenSizeType.Properties.Items4"), resources.GetString("dataScreenSizeType.Properties.Items5"))});
            this.dataScreenSizeType.StyleController = this.selrivanLayoutControl1;
            resources.ApplyResources(toolTipTitleItem11, "toolTipTitleItem11");
            toolTipItem11.LeftIndent = 6;
            resources.ApplyResources(toolTipItem11, "toolTipItem11");
            superToolTip12.Items.Add(toolTipTitleItem11);
            superToolTip12.Items.Add(toolTipItem11);
            this.dataScreenSizeType.SuperTip = superToolTip12;
            this.dataScreenSizeType.SelectedIndexChanged += new System.EventHandler(this.dataScreenSizeType_SelectedIndexChanged);
            // 
            // dataHeight
            // 
            this.dataHeight.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bindingSourceSelected, "Height", true));
            resources.ApplyResources(this.dataHeight, "dataHeight");
            this.dataHeight.Name = "dataHeight";
            this.dataHeight.StyleController = this.selrivanLayoutControl1;
            resources.ApplyResources(toolTipTitleItem12, "toolTipTitleItem12");
            toolTipItem12.LeftIndent = 6;
            resources.ApplyResources(toolTipItem12, "toolTipItem12");
            superToolTip13.Items.Add(toolTipTitleItem12);
            superToolTip13.Items.Add(toolTipItem12);
            this.dataHeight.SuperTip = superToolTip13;
            // 
            // dataWidth
            // 
            this.dataWidth.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bindingSourceSelected, "Width", true));
            resources.ApplyResources(this.dataWidth, "dataWidth");
            this.dataWidth.Name = "dataWidth";
            this.dataWidth.StyleController = this.selrivanLayoutControl1;
            resources.ApplyResources(toolTipTitleItem13, "toolTipTitleItem13");
            toolTipItem13.LeftIndent = 6;
            resources.ApplyResources(toolTipItem13, "toolTipItem13");
            superToolTip14.Items.Add(toolTipTitleItem13);
            superToolTip14.Items.Add(toolTipItem13);
            this.dataWidth.SuperTip = superToolTip14;
            // 
            // trackScreenSize
            // 
            resources.ApplyResources(this.trackScreenSize, "trackScreenSize");
            this.trackScreenSize.Name = "trackScreenSize";
            this.trackScreenSize.StyleController = this.selrivanLayoutControl1;
            resources.ApplyResources(toolTipTitleItem14, "toolTipTitleItem14");
            toolTipItem14.LeftIndent = 6;
            resources.ApplyResources(toolTipItem14, "toolTipItem14");
            superToolTip15.Items.Add(toolTipTitleItem14);
            superToolTip15.Items.Add(toolTipItem14);
            this.trackScreenSize.SuperTip = superToolTip15;
            this.trackScreenSize.EditValueChanged += new System.EventHandler(this.trackScreenSize_EditValueChanged);
            // 
            // dataPassword
            // 
            this.dataPassword.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bindingSourceSelected, "Password2", true));
            resources.ApplyResources(this.dataPassword, "dataPassword");
            this.dataPassword.Name = "dataPassword";
            this.dataPassword.Properties.PasswordChar = '*';
            this.dataPassword.StyleController = this.selrivanLayoutControl1;
            resources.ApplyResources(toolTipTitleItem15, "toolTipTitleItem15");
            toolTipItem15.LeftIndent = 6;
            resources.ApplyResources(toolTipItem15, "toolTipItem15");
            superToolTip16.Items.Add(toolTipTitleItem15);
            superToolTip16.Items.Add(toolTipItem15);
            this.dataPassword.SuperTip = superToolTip16;
            // 
            // dataUserName
            // 
            this.dataUserName.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bindingSourceSelected, "UserName", true));
            resources.ApplyResources(this.dataUserName, "dataUserName");
            this.dataUserName.Name = "dataUserName";
            this.dataUserName.StyleController = this.selrivanLayoutControl1;
            resources.ApplyResources(toolTipTitleItem16, "toolTipTitleItem16");
            toolTipItem16.LeftIndent = 6;
            resources.ApplyResources(toolTipItem16, "toolTipItem16");
            superToolTip17.Items.Add(toolTipTitleItem16);
            superToolTip17.Items.Add(toolTipItem16);
            this.dataUserName.SuperTip = superToolTip17;
            // 
            // dataAddress
            // 
            this.dataAddress.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bindingSourceSelected, "Server", true));
            resources.ApplyResources(this.dataAddress, "dataAddress");
            this.dataAddress.Name = "dataAddress";
            this.dataAddress.StyleController = this.selrivanLayoutControl1;
            resources.ApplyResources(toolTipTitleItem17, "toolTipTitleItem17");
            toolTipItem17.LeftIndent = 6;
            resources.ApplyResources(toolTipItem17, "toolTipItem17");
            superToolTip18.Items.Add(toolTipTitleItem17);
            superToolTip18.Items.Add(toolTipItem17);
            this.dataAddress.SuperTip = superToolTip18;
            // 
            // dataName
            // 
            this.dataName.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bindingSourceSelected, "Name", true));
            resources.ApplyResources(this.dataName, "dataName");
            this.dataName.Name = "dataName";
            this.dataName.StyleController = this.selrivanLayoutControl1;
            // 
            // layoutControlGroup1
            // 
            resources.ApplyResources(this.layoutControlGroup1, "layoutControlGroup1");
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.tabbedControlGroup1});
            this.layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup1.Name = "Root";
            this.layoutControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(1, 1, 1, 1);
            this.layoutControlGroup1.Size = new System.Drawing.Size(428, 326);
            this.layoutControlGroup1.TextVisible = false;
            // 
            // tabbedControlGroup1
            // 
            resources.ApplyResources(this.tabbedControlGroup1, "tabbedControlGroup1");
            this.tabbedControlGroup1.Location = new System.Drawing.Point(0, 0);
            this.tabbedControlGroup1.Name = "tabbedControlGroup1";
            this.tabbedControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(1, 1, 1, 1);
            this.tabbedControlGroup1.SelectedTabPage = this.layoutBaseInfo;
            this.tabbedControlGroup1.SelectedTabPageIndex = 0;
            this.tabbedControlGroup1.Size = new System.Drawing.Size(426, 324);
            this.tabbedControlGroup1.TabPages.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutBaseInfo,
            this.layoutLocalResource,
            this.layoutScreenInfo,
            this.layoutExperience,
            this.layoutDescription});
            this.tabbedControlGroup1.SelectedPageChanged += new DevExpress.XtraLayout.LayoutTabPageChangedEventHandler(this.tabbedControlGroup1_SelectedPageChanged);
            // 
            // layoutExperience
            // 
            resources.ApplyResources(this.layoutExperience, "layoutExperience");
            this.layoutExperience.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutConnectionType,
            this.layoutDisableWallPaper,
            this.layoutEnableFontSmooting,
            this.layoutEnableDesktopComposition,
            this.layoutEnableFullWindowDrag,
            this.layoutEnableMenuAnimations,
            this.layoutEnableThemes,
            this.layoutEnableBitmapCachePersistenable});
            this.layoutExperience.Location = new System.Drawing.Point(0, 0);
            this.layoutExperience.Name = "layoutExperience";
            this.layoutExperience.Size = new System.Drawing.Size(418, 295);
            // 
            // layoutConnectionType
            // 
            this.layoutConnectionType.Control = this.dataConnectionType;
            resources.ApplyResources(this.layoutConnectionType, "layoutConnectionType");
            this.layoutConnectionType.Location = new System.Drawing.Point(0, 0);
            this.layoutConnectionType.Name = "layoutConnectionType";
            this.layoutConnectionType.Size = new System.Drawing.Size(418, 25);
            this.layoutConnectionType.TextSize = new System.Drawing.Size(126, 14);
            // 
            // layoutDisableWallPaper
            // 
            this.layoutDisableWallPaper.Control = this.dataEnableWallpaper;
            resources.ApplyResources(this.layoutDisableWallPaper, "layoutDisableWallPaper");
            this.layoutDisableWallPaper.Location = new System.Drawing.Point(0, 25);
            this.layoutDisableWallPaper.Name = "layoutDisableWallPaper";
            this.layoutDisableWallPaper.Size = new System.Drawing.Size(418, 24);
            this.layoutDisableWallPaper.TextSize = new System.Drawing.Size(126, 14);
            // 
            // layoutEnableFontSmooting
            // 
            this.layoutEnableFontSmooting.Control = this.dataFontSmoothing;
            resources.ApplyResources(this.layoutEnableFontSmooting, "layoutEnableFontSmooting");
            this.layoutEnableFontSmooting.Location = new System.Drawing.Point(0, 49);
            this.layoutEnableFontSmooting.Name = "layoutEnableFontSmooting";
            this.layoutEnableFontSmooting.Size = new System.Drawing.Size(418, 24);
            this.layoutEnableFontSmooting.TextSize = new System.Drawing.Size(126, 14);
            // 
            // layoutEnableDesktopComposition
            // 
            this.layoutEnableDesktopComposition.Control = this.dataEnableDesktopComposition;
            resources.ApplyResources(this.layoutEnableDesktopComposition, "layoutEnableDesktopComposition");
            this.layoutEnableDesktopComposition.Location = new System.Drawing.Point(0, 73);
            this.layoutEnableDesktopComposition.Name = "layoutEnableDesktopComposition";
            this.layoutEnableDesktopComposition.Size = new System.Drawing.Size(418, 24);
            this.layoutEnableDesktopComposition.TextSize = new System.Drawing.Size(126, 14);
            // 
            // layoutEnableFullWindowDrag
            // 
            this.layoutEnableFullWindowDrag.Control = this.dataEnableFullWindowDrag;
            resources.ApplyResources(this.layoutEnableFullWindowDrag, "layoutEnableFullWindowDrag");
            this.layoutEnableFullWindowDrag.Location = new System.Drawing.Point(0, 97);
            this.layoutEnableFullWindowDrag.Name = "layoutEnableFullWindowDrag";
            this.layoutEnableFullWindowDrag.Size = new System.Drawing.Size(418, 24);
            this.layoutEnableFullWindowDrag.TextSize = new System.Drawing.Size(126, 14);
            // 
            // layoutEnableMenuAnimations
            // 
            this.layoutEnableMenuAnimations.Control = this.dataEnableMenuAnimations;
            resources.ApplyResources(this.layoutEnableMenuAnimations, "layoutEnableMenuAnimations");
            this.layoutEnableMenuAnimations.Location = new System.Drawing.Point(0, 121);
            this.layoutEnableMenuAnimations.Name = "layoutEnableMenuAnimations";
            this.layoutEnableMenuAnimations.Size = new System.Drawing.Size(418, 24);
            this.layoutEnableMenuAnimations.TextSize = new System.Drawing.Size(126, 14);
            // 
            // layoutEnableThemes
            // 
            this.layoutEnableThemes.Control = this.dataEnableThemes;
            resources.ApplyResources(this.layoutEnableThemes, "layoutEnableThemes");
            this.layoutEnableThemes.Location = new System.Drawing.Point(0, 145);
            this.layoutEnableThemes.Name = "layoutEnableThemes";
            this.layoutEnableThemes.Size = new System.Drawing.Size(418, 24);
            this.layoutEnableThemes.TextSize = new System.Drawing.Size(126, 14);
            // 
            // layoutEnableBitmapCachePersistenable
            // 
            this.layoutEnableBitmapCachePersistenable.Control = this.dataEnableBitmapCachePersistenable;
            resources.ApplyResources(this.layoutEnableBitmapCachePersistenable, "layoutEnableBitmapCachePersistenable");
            this.layoutEnableBitmapCachePersistenable.Location = new System.Drawing.Point(0, 169);
            this.layoutEnableBitmapCachePersistenable.Name = "layoutEnableBitmapCachePersistenable";
            this.layoutEnableBitmapCachePersistenable.Size = new System.Drawing.Size(418, 126);
            this.layoutEnableBitmapCachePersistenable.TextSize = new System.Drawing.Size(126, 14);
            // 
            // layoutBaseInfo
            // 
            resources.ApplyResources(this.layoutBaseInfo, "layoutBaseInfo");
            this.layoutBaseInfo.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutPassword,
            this.layoutUserName,
            this.layoutName,
            this.layoutDomain,
            this.layoutEnableCredSspSupport,
            this.layoutNonSupportEnableCredSspSupport,
            this.layoutVisiblePassword,
            this.layoutOrder,
            this.emptySpaceItem2,
            this.layoutMACAddress,
            this.layoutCheckAvailable,
            this.layoutAlertCount,
            this.layoutAddress,
            this.layoutPort,
            this.layoutIsConsoleMode});
            this.layoutBaseInfo.Location = new System.Drawing.Point(0, 0);
            this.layoutBaseInfo.Name = "layoutBaseInfo";
            this.layoutBaseInfo.Padding = new DevExpress.XtraLayout.Utils.Padding(1, 1, 1, 1);
            this.layoutBaseInfo.Size = new System.Drawing.Size(418, 295);
            // 
            // layoutPassword
            // 
            this.layoutPassword.Control = this.dataPassword;
            resources.ApplyResources(this.layoutPassword, "layoutPassword");
            this.layoutPassword.Location = new System.Drawing.Point(0, 179);
            this.layoutPassword.Name = "layoutPassword";
            this.layoutPassword.Size = new System.Drawing.Size(418, 25);
            this.layoutPassword.TextSize = new System.Drawing.Size(126, 14);
            // 
            // layoutUserName
            // 
            this.layoutUserName.Control = this.dataUserName;
            resources.ApplyResources(this.layoutUserName, "layoutUserName");
            this.layoutUserName.Location = new System.Drawing.Point(0, 154);
            this.layoutUserName.Name = "layoutUserName";
            this.layoutUserName.Size = new System.Drawing.Size(418, 25);
            this.layoutUserName.TextSize = new System.Drawing.Size(126, 14);
            // 
            // layoutName
            // 
            this.layoutName.Control = this.dataName;
            resources.ApplyResources(this.layoutName, "layoutName");
            this.layoutName.Location = new System.Drawing.Point(0, 0);
            this.layoutName.Name = "layoutName";
            this.layoutName.Size = new System.Drawing.Size(288, 25);
            this.layoutName.TextSize = new System.Drawing.Size(126, 14);
            // 
            // layoutDomain
            // 
            this.layoutDomain.Control = this.dataDomain;
            resources.ApplyResources(this.layoutDomain, "layoutDomain");
            this.layoutDomain.Location = new System.Drawing.Point(0, 229);
            this.layoutDomain.Name = "layoutDomain";
            this.layoutDomain.Size = new System.Drawing.Size(418, 25);
            this.layoutDomain.TextSize = new System.Drawing.Size(126, 14);
            // 
            // layoutEnableCredSspSupport
            // 
            this.layoutEnableCredSspSupport.Control = this.dataEnableCredSspSupport;
            resources.ApplyResources(this.layoutEnableCredSspSupport, "layoutEnableCredSspSupport");
            this.layoutEnableCredSspSupport.Location = new System.Drawing.Point(0, 113);
            this.layoutEnableCredSspSupport.Name = "layoutEnableCredSspSupport";
            this.layoutEnableCredSspSupport.Size = new System.Drawing.Size(418, 23);
            this.layoutEnableCredSspSupport.TextSize = new System.Drawing.Size(126, 14);
            // 
            // layoutNonSupportEnableCredSspSupport
            // 
            this.layoutNonSupportEnableCredSspSupport.Control = this.dataNonSupportEnableCredSspSupport;
            resources.ApplyResources(this.layoutNonSupportEnableCredSspSupport, "layoutNonSupportEnableCredSspSupport");
            this.layoutNonSupportEnableCredSspSupport.Location = new System.Drawing.Point(0, 136);
            this.layoutNonSupportEnableCredSspSupport.Name = "layoutNonSupportEnableCredSspSupport";
            this.layoutNonSupportEnableCredSspSupport.Size = new System.Drawing.Size(418, 18);
            this.layoutNonSupportEnableCredSspSupport.TextSize = new System.Drawing.Size(126, 14);
            // 
            // layoutVisiblePassword
            // 
            this.layoutVisiblePassword.Control = this.dataVisiblePassword;
            resources.ApplyResources(this.layoutVisiblePassword, "layoutVisiblePassword");
            this.layoutVisiblePassword.Location = new System.Drawing.Point(0, 204);
            this.layoutVisiblePassword.Name = "layoutVisiblePassword";
            this.layoutVisiblePassword.Size = new System.Drawing.Size(418, 25);
            this.layoutVisiblePassword.TextSize = new System.Drawing.Size(126, 14);
            // 
            // layoutOrder
            // 
            this.layoutOrder.Control = this.dataOrder;
            resources.ApplyResources(this.layoutOrder, "layoutOrder");
            this.layoutOrder.Location = new System.Drawing.Point(0, 254);
            this.layoutOrder.Name = "layoutOrder";
            this.layoutOrder.Size = new System.Drawing.Size(237, 41);
            this.layoutOrder.TextSize = new System.Drawing.Size(126, 14);
            // 
            // emptySpaceItem2
            // 
            this.emptySpaceItem2.AllowHotTrack = false;
            resources.ApplyResources(this.emptySpaceItem2, "emptySpaceItem2");
            this.emptySpaceItem2.Location = new System.Drawing.Point(237, 254);
            this.emptySpaceItem2.Name = "emptySpaceItem2";
            this.emptySpaceItem2.Size = new System.Drawing.Size(181, 41);
            this.emptySpaceItem2.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutMACAddress
            // 
            this.layoutMACAddress.Control = this.dataMACAddress;
            resources.ApplyResources(this.layoutMACAddress, "layoutMACAddress");
            this.layoutMACAddress.Location = new System.Drawing.Point(0, 88);
            this.layoutMACAddress.Name = "layoutMACAddress";
            this.layoutMACAddress.Size = new System.Drawing.Size(418, 25);
            this.layoutMACAddress.TextSize = new System.Drawing.Size(126, 14);
            // 
            // layoutCheckAvailable
            // 
            this.layoutCheckAvailable.Control = this.dataCheckAvailable;
            resources.ApplyResources(this.layoutCheckAvailable, "layoutCheckAvailable");
            this.layoutCheckAvailable.Location = new System.Drawing.Point(288, 23);
            this.layoutCheckAvailable.Name = "layoutCheckAvailable";
            this.layoutCheckAvailable.Size = new System.Drawing.Size(130, 23);
            this.layoutCheckAvailable.TextSize = new System.Drawing.Size(0, 0);
            this.layoutCheckAvailable.TextToControlDistance = 0;
            this.layoutCheckAvailable.TextVisible = false;
            // 
            // layoutAlertCount
            // 
            this.layoutAlertCount.Control = this.dataAlertCount1;
            resources.ApplyResources(this.layoutAlertCount, "layoutAlertCount");
            this.layoutAlertCount.Location = new System.Drawing.Point(288, 46);
            this.layoutAlertCount.Name = "layoutAlertCount";
            this.layoutAlertCount.Size = new System.Drawing.Size(130, 42);
            this.layoutAlertCount.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutAlertCount.TextSize = new System.Drawing.Size(126, 14);
            // 
            // layoutAddress
            // 
            this.layoutAddress.Control = this.dataAddress;
            resources.ApplyResources(this.layoutAddress, "layoutAddress");
            this.layoutAddress.Location = new System.Drawing.Point(0, 25);
            this.layoutAddress.Name = "layoutAddress";
            this.layoutAddress.Size = new System.Drawing.Size(288, 25);
            this.layoutAddress.TextSize = new System.Drawing.Size(126, 14);
            // 
            // layoutPort
            // 
            this.layoutPort.Control = this.dataPort;
            resources.ApplyResources(this.layoutPort, "layoutPort");
            this.layoutPort.Location = new System.Drawing.Point(0, 50);
            this.layoutPort.Name = "layoutPort";
            this.layoutPort.Size = new System.Drawing.Size(288, 38);
            this.layoutPort.TextSize = new System.Drawing.Size(126, 14);
            // 
            // layoutIsConsoleMode
            // 
            this.layoutIsConsoleMode.Control = this.dataIsConsoleMode;
            resources.ApplyResources(this.layoutIsConsoleMode, "layoutIsConsoleMode");
            this.layoutIsConsoleMode.Location = new System.Drawing.Point(288, 0);
            this.layoutIsConsoleMode.Name = "layoutIsConsoleMode";
            this.layoutIsConsoleMode.Size = new System.Drawing.Size(130, 23);
            this.layoutIsConsoleMode.TextSize = new System.Drawing.Size(0, 0);
            this.layoutIsConsoleMode.TextToControlDistance = 0;
            this.layoutIsConsoleMode.TextVisible = false;
            // 
            // layoutLocalResource
            // 
            resources.ApplyResources(this.layoutLocalResource, "layoutLocalResource");
            this.layoutLocalResource.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem15,
            this.emptySpaceItem1,
            this.layoutRedirectDrives,
            this.layoutRedirectPrinters,
            this.layoutSmartCards,
            this.layoutRedirectPorts,
            this.layoutRedirectDriveInfo,
            this.layoutAudioRedirectionMode,
            this.layoutRedirectClipboard});
            this.layoutLocalResource.Location = new System.Drawing.Point(0, 0);
            this.layoutLocalResource.Name = "layoutLocalResource";
            this.layoutLocalResource.Size = new System.Drawing.Size(418, 295);
            // 
            // layoutControlItem15
            // 
            this.layoutControlItem15.Control = this.selrivanMemoEdit2;
            resources.ApplyResources(this.layoutControlItem15, "layoutControlItem15");
            this.layoutControlItem15.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem15.Name = "layoutControlItem15";
            this.layoutControlItem15.Size = new System.Drawing.Size(418, 31);
            this.layoutControlItem15.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem15.TextToControlDistance = 0;
            this.layoutControlItem15.TextVisible = false;
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.AllowHotTrack = false;
            resources.ApplyResources(this.emptySpaceItem1, "emptySpaceItem1");
            this.emptySpaceItem1.Location = new System.Drawing.Point(0, 259);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(418, 36);
            this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutRedirectDrives
            // 
            this.layoutRedirectDrives.Control = this.dataRedirectDrives;
            resources.ApplyResources(this.layoutRedirectDrives, "layoutRedirectDrives");
            this.layoutRedirectDrives.Location = new System.Drawing.Point(0, 31);
            this.layoutRedirectDrives.Name = "layoutRedirectDrives";
            this.layoutRedirectDrives.Size = new System.Drawing.Size(418, 23);
            this.layoutRedirectDrives.TextSize = new System.Drawing.Size(126, 14);
            // 
            // layoutRedirectPrinters
            // 
            this.layoutRedirectPrinters.Control = this.dataRedirectPrinters;
            resources.ApplyResources(this.layoutRedirectPrinters, "layoutRedirectPrinters");
            this.layoutRedirectPrinters.Location = new System.Drawing.Point(0, 79);
            this.layoutRedirectPrinters.Name = "layoutRedirectPrinters";
            this.layoutRedirectPrinters.Size = new System.Drawing.Size(418, 23);
            this.layoutRedirectPrinters.TextSize = new System.Drawing.Size(126, 14);
            // 
            // layoutSmartCards
            // 
            this.layoutSmartCards.Control = this.dataSmartCards;
            resources.ApplyResources(this.layoutSmartCards, "layoutSmartCards");
            this.layoutSmartCards.Location = new System.Drawing.Point(0, 102);
            this.layoutSmartCards.Name = "layoutSmartCards";
            this.layoutSmartCards.Size = new System.Drawing.Size(418, 23);
            this.layoutSmartCards.TextSize = new System.Drawing.Size(126, 14);
            // 
            // layoutRedirectPorts
            // 
            this.layoutRedirectPorts.Control = this.dataRedirectPorts;
            resources.ApplyResources(this.layoutRedirectPorts, "layoutRedirectPorts");
            this.layoutRedirectPorts.Location = new System.Drawing.Point(0, 125);
            this.layoutRedirectPorts.Name = "layoutRedirectPorts";
            this.layoutRedirectPorts.Size = new System.Drawing.Size(418, 23);
            this.layoutRedirectPorts.TextSize = new System.Drawing.Size(126, 14);
            // 
            // layoutRedirectDriveInfo
            // 
            this.layoutRedirectDriveInfo.Control = this.dataRedirectDriveInfo;
            resources.ApplyResources(this.layoutRedirectDriveInfo, "layoutRedirectDriveInfo");
            this.layoutRedirectDriveInfo.Location = new System.Drawing.Point(0, 54);
            this.layoutRedirectDriveInfo.Name = "layoutRedirectDriveInfo";
            this.layoutRedirectDriveInfo.Size = new System.Drawing.Size(418, 25);
            this.layoutRedirectDriveInfo.TextSize = new System.Drawing.Size(126, 14);
            // 
            // layoutAudioRedirectionMode
            // 
            this.layoutAudioRedirectionMode.Control = this.dataAudioRedirectionMode;
            resources.ApplyResources(this.layoutAudioRedirectionMode, "layoutAudioRedirectionMode");
            this.layoutAudioRedirectionMode.Location = new System.Drawing.Point(0, 171);
            this.layoutAudioRedirectionMode.Name = "layoutAudioRedirectionMode";
            this.layoutAudioRedirectionMode.Size = new System.Drawing.Size(418, 88);
            this.layoutAudioRedirectionMode.TextSize = new System.Drawing.Size(126, 14);
            // 
            // layoutRedirectClipboard
            // 
            this.layoutRedirectClipboard.Control = this.dataRedirectClipboard;
            resources.ApplyResources(this.layoutRedirectClipboard, "layoutRedirectClipboard");
            this.layoutRedirectClipboard.Location = new System.Drawing.Point(0, 148);
            this.layoutRedirectClipboard.Name = "layoutRedirectClipboard";
            this.layoutRedirectClipboard.Size = new System.Drawing.Size(418, 23);
            this.layoutRedirectClipboard.TextSize = new System.Drawing.Size(126, 14);
            // 
            // layoutScreenInfo
            // 
            resources.ApplyResources(this.layoutScreenInfo, "layoutScreenInfo");
            this.layoutScreenInfo.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutScreenSize,
            this.layoutColor});
            this.layoutScreenInfo.Location = new System.Drawing.Point(0, 0);
            this.layoutScreenInfo.Name = "layoutScreenInfo";
            this.layoutScreenInfo.Padding = new DevExpress.XtraLayout.Utils.Padding(1, 1, 1, 1);
            this.layoutScreenInfo.Size = new System.Drawing.Size(418, 295);
            // 
            // layoutScreenSize
            // 
            resources.ApplyResources(this.layoutScreenSize, "layoutScreenSize");
            this.layoutScreenSize.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutScreenSize2,
            this.layoutWidth,
            this.layoutHeight,
            this.layoutScreenSizeType,
            this.layoutIsSmartSizing});
            this.layoutScreenSize.Location = new System.Drawing.Point(0, 0);
            this.layoutScreenSize.Name = "layoutScreenSize";
            this.layoutScreenSize.Padding = new DevExpress.XtraLayout.Utils.Padding(1, 1, 1, 1);
            this.layoutScreenSize.Size = new System.Drawing.Size(418, 241);
            // 
            // layoutScreenSize2
            // 
            this.layoutScreenSize2.Control = this.trackScreenSize;
            resources.ApplyResources(this.layoutScreenSize2, "layoutScreenSize2");
            this.layoutScreenSize2.Location = new System.Drawing.Point(0, 115);
            this.layoutScreenSize2.Name = "layoutScreenSize2";
            this.layoutScreenSize2.Size = new System.Drawing.Size(410, 49);
            this.layoutScreenSize2.TextSize = new System.Drawing.Size(126, 14);
            // 
            // layoutWidth
            // 
            this.layoutWidth.Control = this.dataWidth;
            resources.ApplyResources(this.layoutWidth, "layoutWidth");
            this.layoutWidth.Location = new System.Drawing.Point(0, 164);
            this.layoutWidth.Name = "layoutWidth";
            this.layoutWidth.Size = new System.Drawing.Size(196, 25);
            this.layoutWidth.TextSize = new System.Drawing.Size(126, 14);
            // 
            // layoutHeight
            // 
            this.layoutHeight.Control = this.dataHeight;
            resources.ApplyResources(this.layoutHeight, "layoutHeight");
            this.layoutHeight.Location = new System.Drawing.Point(196, 164);
            this.layoutHeight.Name = "layoutHeight";
            this.layoutHeight.Size = new System.Drawing.Size(214, 25);
            this.layoutHeight.TextSize = new System.Drawing.Size(126, 14);
            // 
            // layoutScreenSizeType
            // 
            this.layoutScreenSizeType.Control = this.dataScreenSizeType;
            resources.ApplyResources(this.layoutScreenSizeType, "layoutScreenSizeType");
            this.layoutScreenSizeType.Location = new System.Drawing.Point(0, 0);
            this.layoutScreenSizeType.Name = "layoutScreenSizeType";
            this.layoutScreenSizeType.Size = new System.Drawing.Size(410, 115);
            this.layoutScreenSizeType.TextSize = new System.Drawing.Size(126, 14);
            // 
            // layoutIsSmartSizing
            // 
            this.layoutIsSmartSizing.Control = this.dataIsSmartSizing;
            resources.ApplyResources(this.layoutIsSmartSizing, "layoutIsSmartSizing");
            this.layoutIsSmartSizing.Location = new System.Drawing.Point(0, 189);
            this.layoutIsSmartSizing.Name = "layoutIsSmartSizing";
            this.layoutIsSmartSizing.Size = new System.Drawing.Size(410, 23);
            this.layoutIsSmartSizing.TextSize = new System.Drawing.Size(0, 0);
            this.layoutIsSmartSizing.TextToControlDistance = 0;
            this.layoutIsSmartSizing.TextVisible = false;
            // 
            // layoutColor
            // 
            resources.ApplyResources(this.layoutColor, "layoutColor");
            this.layoutColor.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutScreenColor});
            this.layoutColor.Location = new System.Drawing.Point(0, 241);
            this.layoutColor.Name = "layoutColor";
            this.layoutColor.Padding = new DevExpress.XtraLayout.Utils.Padding(1, 1, 1, 1);
            this.layoutColor.Size = new System.Drawing.Size(418, 54);
            // 
            // layoutScreenColor
            // 
            this.layoutScreenColor.Control = this.dataScreenColor;
            resources.ApplyResources(this.layoutScreenColor, "layoutScreenColor");
            this.layoutScreenColor.Location = new System.Drawing.Point(0, 0);
            this.layoutScreenColor.Name = "layoutScreenColor";
            this.layoutScreenColor.Size = new System.Drawing.Size(410, 25);
            this.layoutScreenColor.TextSize = new System.Drawing.Size(126, 14);
            // 
            // layoutDescription
            // 
            resources.ApplyResources(this.layoutDescription, "layoutDescription");
            this.layoutDescription.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem12});
            this.layoutDescription.Location = new System.Drawing.Point(0, 0);
            this.layoutDescription.Name = "layoutDescription";
            this.layoutDescription.Size = new System.Drawing.Size(418, 295);
            // 
            // layoutControlItem12
            // 
            this.layoutControlItem12.Control = this.dataDescription;
            resources.ApplyResources(this.layoutControlItem12, "layoutControlItem12");
            this.layoutControlItem12.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem12.Name = "layoutControlItem12";
            this.layoutControlItem12.Size = new System.Drawing.Size(418, 295);
            this.layoutControlItem12.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem12.TextToControlDistance = 0;
            this.layoutControlItem12.TextVisible = false;
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.selrivanPanelControl1, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.selrivanPanelControl2, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.selrivanPanelControl3, 0, 1);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // selrivanPanelControl1
            // 
            this.selrivanPanelControl1.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("selrivanPanelControl1.Appearance.BackColor")));
            this.selrivanPanelControl1.Appearance.Options.UseBackColor = true;
            resources.ApplyResources(this.selrivanPanelControl1, "selrivanPanelControl1");
            this.selrivanPanelControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.selrivanPanelControl1.Controls.Add(this.buttonTemporary);
            this.selrivanPanelControl1.Controls.Add(this.buttonCancel);
            this.selrivanPanelControl1.Controls.Add(this.buttonOK);
            this.selrivanPanelControl1.Name = "selrivanPanelControl1";
            // 
            // buttonTemporary
            // 
            resources.ApplyResources(this.buttonTemporary, "buttonTemporary");
            this.buttonTemporary.Name = "buttonTemporary";
            this.buttonTemporary.Click += new System.EventHandler(this.buttonTemporary_Click);
            // 
            // buttonCancel
            // 
            resources.ApplyResources(this.buttonCancel, "buttonCancel");
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // buttonOK
            // 
            resources.ApplyResources(this.buttonOK, "buttonOK");
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // selrivanPanelControl2
            // 
            this.selrivanPanelControl2.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("selrivanPanelControl2.Appearance.BackColor")));
            this.selrivanPanelControl2.Appearance.Options.UseBackColor = true;
            resources.ApplyResources(this.selrivanPanelControl2, "selrivanPanelControl2");
            this.selrivanPanelControl2.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.selrivanPanelControl2.Controls.Add(this.tableLayoutPanel2);
            this.selrivanPanelControl2.Name = "selrivanPanelControl2";
            // 
            // tableLayoutPanel2
            // 
            resources.ApplyResources(this.tableLayoutPanel2, "tableLayoutPanel2");
            this.tableLayoutPanel2.Controls.Add(this.pictureBox1, 0, 0);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            // 
            // pictureBox1
            // 
            resources.ApplyResources(this.pictureBox1, "pictureBox1");
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.TabStop = false;
            // 
            // selrivanPanelControl3
            // 
            this.selrivanPanelControl3.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("selrivanPanelControl3.Appearance.BackColor")));
            this.selrivanPanelControl3.Appearance.Options.UseBackColor = true;
            resources.ApplyResources(this.selrivanPanelControl3, "selrivanPanelControl3");
            this.selrivanPanelControl3.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.selrivanPanelControl3.Controls.Add(this.selrivanLayoutControl1);
            this.selrivanPanelControl3.Name = "selrivanPanelControl3";
            // 
            // RemoteDesktopSettingForm
            // 
            this.AcceptButton = this.buttonOK;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.CancelButton = this.buttonCancel;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "RemoteDesktopSettingForm";
            ((System.ComponentModel.ISupportInitialize)(this.selrivanLayoutControl1)).EndInit();
            this.selrivanLayoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.bindingSourceSelected)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataSetSelected)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataConnectionType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSourceConnectionType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataSetConnectionType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataAlertCount1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataCheckAvailable.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataRedirectClipboard.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataAudioRedirectionMode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataMACAddress.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataOrder.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataVisiblePassword.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataRedirectDriveInfo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataRedirectPorts.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataSmartCards.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataRedirectPrinters.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataRedirectDrives.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.selrivanMemoEdit2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataEnableCredSspSupport.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataIsSmartSizing.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataScreenColor.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSourceColor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataSetColor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataPort.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataIsConsoleMode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataDomain.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataDescription.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataScreenSizeType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataHeight.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataWidth.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackScreenSize.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackScreenSize)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataPassword.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataUserName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataAddress.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabbedControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutExperience)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutConnectionType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutDisableWallPaper)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutEnableFontSmooting)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutEnableDesktopComposition)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutEnableFullWindowDrag)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutEnableMenuAnimations)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutEnableThemes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutEnableBitmapCachePersistenable)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutBaseInfo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutPassword)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutUserName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutDomain)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutEnableCredSspSupport)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutNonSupportEnableCredSspSupport)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutVisiblePassword)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutOrder)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutMACAddress)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutCheckAvailable)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutAlertCount)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutAddress)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutPort)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutIsConsoleMode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutLocalResource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem15)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutRedirectDrives)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutRedirectPrinters)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutSmartCards)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutRedirectPorts)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutRedirectDriveInfo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutAudioRedirectionMode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutRedirectClipboard)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutScreenInfo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutScreenSize)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutScreenSize2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutWidth)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutHeight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutScreenSizeType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutIsSmartSizing)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutColor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutScreenColor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutDescription)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem12)).EndInit();
            this.tableLayoutPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.selrivanPanelControl1)).EndInit();
            this.selrivanPanelControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.selrivanPanelControl2)).EndInit();
            this.selrivanPanelControl2.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.selrivanPanelControl3)).EndInit();
            this.selrivanPanelControl3.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
        private System.Windows.Forms.BindingSource bindingSourceSelected;
        private SELRIVAN.Commons.ElreVel.Datasets.SELRIVANSettingListDataSet dataSetColor;
        private SELRIVAN.Commons.ElreVel.Datasets.SELRIVANSettingListDataSet dataSetConnectionType;
        private PelveNor.RemoteDesktop.SELRIVANRemoteDesktopDataSet dataSetSelected;
        private SELRIVAN.Commons.BrilaNor.Windows.Layout.SELRIVANLayoutControl selrivanLayoutControl1;
        private SELRIVAN.Commons.BrilaNor.Windows.Input.SELRIVANTextEdit dataName;
        private SELRIVAN.Commons.BrilaNor.Windows.Input.SELRIVANTextEdit dataAddress;
        private SELRIVAN.Commons.BrilaNor.Windows.Input.SELRIVANTextEdit dataPassword;
        private SELRIVAN.Commons.BrilaNor.Windows.Input.SELRIVANTextEdit dataUserName;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private SELRIVAN.Commons.BrilaNor.Windows.Input.SELRIVANPanelControl selrivanPanelControl1;
        private SELRIVAN.Commons.BrilaNor.Windows.Input.SELRIVANButton buttonOK;
        private SELRIVAN.Commons.BrilaNor.Windows.Input.SELRIVANPanelControl selrivanPanelControl2;
        private SELRIVAN.Commons.BrilaNor.Windows.Input.SELRIVANPanelControl selrivanPanelControl3;
        private SELRIVAN.Commons.BrilaNor.Windows.Input.SELRIVANButton buttonCancel;
        private SELRIVAN.Commons.BrilaNor.Windows.Input.SELRIVANTextEdit dataHeight;
        private SELRIVAN.Commons.BrilaNor.Windows.Input.SELRIVANTextEdit dataWidth;
        private DevExpress.XtraEditors.TrackBarControl trackScreenSize;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraLayout.TabbedControlGroup tabbedControlGroup1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutBaseInfo;
        private DevExpress.XtraLayout.LayoutControlItem layoutPassword;
        private DevExpress.XtraLayout.LayoutControlItem layoutUserName;
        private DevExpress.XtraLayout.LayoutControlItem layoutAddress;
        private DevExpress.XtraLayout.LayoutControlItem layoutName;
        private SELRIVAN.Commons.BrilaNor.Windows.Input.SELRIVANRadioGroup dataScreenSizeType;
        private SELRIVAN.Commons.BrilaNor.Windows.Input.SELRIVANMemoEdit dataDescription;
        private SELRIVAN.Commons.BrilaNor.Windows.Input.SELRIVANTextEdit dataDomain;
        private DevExpress.XtraLayout.LayoutControlItem layoutDomain;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.PictureBox pictureBox1;
        private SELRIVAN.Commons.BrilaNor.Windows.Input.SELRIVANCheckEdit dataIsConsoleMode;
        private DevExpress.XtraLayout.LayoutControlItem layoutIsConsoleMode;
        private SELRIVAN.Commons.BrilaNor.Windows.Input.SELRIVANButtonEdit dataPort;
        private DevExpress.XtraLayout.LayoutControlItem layoutPort;
        private SELRIVAN.Commons.BrilaNor.Windows.Input.SELRIVANLookUpEdit dataScreenColor;
        private System.Windows.Forms.BindingSource bindingSourceColor;
        private SELRIVAN.Commons.BrilaNor.Windows.Input.SELRIVANCheckEdit dataIsSmartSizing;
        private SELRIVAN.Commons.BrilaNor.Windows.Input.SELRIVANCheckEdit dataEnableCredSspSupport;
        private DevExpress.XtraLayout.LayoutControlItem layoutEnableCredSspSupport;
        private SELRIVAN.Commons.BrilaNor.Windows.Input.SELRIVANLabelControl dataNonSupportEnableCredSspSupport;
        private DevExpress.XtraLayout.LayoutControlItem layoutNonSupportEnableCredSspSupport;
        private SELRIVAN.Commons.BrilaNor.Windows.Input.SELRIVANCheckEdit dataRedirectPrinters;
        private SELRIVAN.Commons.BrilaNor.Windows.Input.SELRIVANCheckEdit dataRedirectDrives;
        private SELRIVAN.Commons.BrilaNor.Windows.Input.SELRIVANMemoEdit selrivanMemoEdit2;
        private SELRIVAN.Commons.BrilaNor.Windows.Input.SELRIVANCheckEdit dataRedirectPorts;
        private SELRIVAN.Commons.BrilaNor.Windows.Input.SELRIVANCheckEdit dataSmartCards;
        private SELRIVAN.Commons.BrilaNor.Windows.Input.SELRIVANCheckedComboBoxEdit dataRedirectDriveInfo;
        private SELRIVAN.Commons.BrilaNor.Windows.Input.SELRIVANTextEdit dataVisiblePassword;
        private DevExpress.XtraLayout.LayoutControlItem layoutVisiblePassword;
        private SELRIVAN.Commons.BrilaNor.Windows.Input.SELRIVANButtonEdit dataOrder;
        private DevExpress.XtraLayout.LayoutControlItem layoutOrder;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;
        private SELRIVAN.Commons.BrilaNor.Windows.Input.SELRIVANTextEdit dataMACAddress;
        private DevExpress.XtraLayout.LayoutControlItem layoutMACAddress;
        private SELRIVAN.Commons.BrilaNor.Windows.Input.SELRIVANRadioGroup dataAudioRedirectionMode;
        private SELRIVAN.Commons.BrilaNor.Windows.Input.SELRIVANCheckEdit dataRedirectClipboard;
        private SELRIVAN.Commons.BrilaNor.Windows.Input.SELRIVANCheckEdit dataCheckAvailable;
        private DevExpress.XtraLayout.LayoutControlItem layoutCheckAvailable;
        private SELRIVAN.Commons.BrilaNor.Windows.Input.SELRIVANSpinEdit dataAlertCount1;
        private DevExpress.XtraLayout.LayoutControlItem layoutAlertCount;
        private DevExpress.XtraLayout.LayoutControlGroup layoutScreenInfo;
        private DevExpress.XtraLayout.LayoutControlGroup layoutScreenSize;
        private DevExpress.XtraLayout.LayoutControlItem layoutScreenSize2;
        private DevExpress.XtraLayout.LayoutControlItem layoutWidth;
        private DevExpress.XtraLayout.LayoutControlItem layoutHeight;
        private DevExpress.XtraLayout.LayoutControlItem layoutScreenSizeType;
        private DevExpress.XtraLayout.LayoutControlItem layoutIsSmartSizing;
        private DevExpress.XtraLayout.LayoutControlGroup layoutColor;
        private DevExpress.XtraLayout.LayoutControlItem layoutScreenColor;
        private DevExpress.XtraLayout.LayoutControlGroup layoutLocalResource;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem15;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraLayout.LayoutControlItem layoutRedirectDrives;
        private DevExpress.XtraLayout.LayoutControlItem layoutRedirectPrinters;
        private DevExpress.XtraLayout.LayoutControlItem layoutSmartCards;
        private DevExpress.XtraLayout.LayoutControlItem layoutRedirectPorts;
        private DevExpress.XtraLayout.LayoutControlItem layoutRedirectDriveInfo;
        private DevExpress.XtraLayout.LayoutControlItem layoutAudioRedirectionMode;
        private DevExpress.XtraLayout.LayoutControlItem layoutRedirectClipboard;
        private DevExpress.XtraLayout.LayoutControlGroup layoutExperience;
        private DevExpress.XtraLayout.LayoutControlGroup layoutDescription;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem12;
        private SELRIVAN.Commons.BrilaNor.Windows.Input.SELRIVANLookUpEdit dataConnectionType;
        private DevExpress.XtraLayout.LayoutControlItem layoutConnectionType;
        private System.Windows.Forms.BindingSource bindingSourceConnectionType;
        private SELRIVAN.Commons.BrilaNor.Windows.Input.SELRIVANCheckBox dataFontSmoothing;
        private SELRIVAN.Commons.BrilaNor.Windows.Input.SELRIVANCheckBox dataEnableWallpaper;
        private DevExpress.XtraLayout.LayoutControlItem layoutDisableWallPaper;
        private DevExpress.XtraLayout.LayoutControlItem layoutEnableFontSmooting;
        private SELRIVAN.Commons.BrilaNor.Windows.Input.SELRIVANCheckBox dataEnableMenuAnimations;
        private SELRIVAN.Commons.BrilaNor.Windows.Input.SELRIVANCheckBox dataEnableFullWindowDrag;
        private SELRIVAN.Commons.BrilaNor.Windows.Input.SELRIVANCheckBox dataEnableDesktopComposition;
        private DevExpress.XtraLayout.LayoutControlItem layoutEnableDesktopComposition;
        private DevExpress.XtraLayout.LayoutControlItem layoutEnableFullWindowDrag;
        private DevExpress.XtraLayout.LayoutControlItem layoutEnableMenuAnimations;
        private SELRIVAN.Commons.BrilaNor.Windows.Input.SELRIVANCheckBox dataEnableThemes;
        private DevExpress.XtraLayout.LayoutControlItem layoutEnableThemes;
        private SELRIVAN.Commons.BrilaNor.Windows.Input.SELRIVANCheckBox dataEnableBitmapCachePersistenable;
        private DevExpress.XtraLayout.LayoutControlItem layoutEnableBitmapCachePersistenable;
        private SELRIVAN.Commons.BrilaNor.Windows.Input.SELRIVANButton buttonTemporary;
    }
}
