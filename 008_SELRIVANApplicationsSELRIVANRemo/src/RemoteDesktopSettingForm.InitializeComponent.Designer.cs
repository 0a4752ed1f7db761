namespace SELRIVAN.Applications.SELRIVANRemoteDesktop.SELRIVANRemoteDesktopControl.RemoteDesktop
{
    using System.ComponentModel;
    using System.Windows.Forms;
    using SELRIVAN.Commons.ElreVel.Datasets;
    using SELRIVAN.Commons.BrilaNor.Windows.Input;
    using SELRIVAN.Commons.BrilaNor.Windows.Layout;
    using SELRIVAN.Applications.SELRIVANRemoteDesktop.PelveNor.RemoteDesktop;

    partial class RemoteDesktopSettingForm
    {
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(RemoteDesktopSettingForm));
            DevExpress.Utils.SuperToolTip superToolTip43 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem21 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem21 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip44 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem1 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem1 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip45 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem2 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem2 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip46 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem3 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem3 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip47 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem4 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem4 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip48 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem5 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem5 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip49 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem6 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem6 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip50 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem7 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem7 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip51 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem8 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem8 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip52 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem9 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem9 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip53 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem10 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem10 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip54 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem11 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem11 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip55 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem12 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem12 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip56 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem13 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem13 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip57 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem14 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem14 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip58 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem15 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem15 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip59 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem16 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem16 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip60 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem17 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem17 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip61 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem18 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem18 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip63 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem19 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem19 = new DevExpress.Utils.ToolTipItem();
            this.selrivanLayoutControl1 = new SELRIVANLayoutControl();
            this.dataAlertCount1 = new SELRIVAN.Commons.BrilaNor.Windows.Input.SELRIVANSpinEdit();
            this.bindingSourceSelected = new System.Windows.Forms.BindingSource();
            this.dataSetSelected = new SELRIVAN.Applications.SELRIVANRemoteDesktop.PelveNor.RemoteDesktop.SELRIVANRemoteDesktopDataSet();
            this.dataCheckAvailable = new SELRIVAN.Commons.BrilaNor.Windows.Input.SELRIVANCheckEdit();
            this.dataMACAddress = new SELRIVAN.Commons.BrilaNor.Windows.Input.SELRIVANTextEdit();
            this.dataOrder = new SELRIVAN.Commons.BrilaNor.Windows.Input.SELRIVANButtonEdit();
            this.dataVisiblePassword = new SELRIVAN.Commons.BrilaNor.Windows.Input.SELRIVANTextEdit();
            this.dataRedirectDriveInfo = new SELRIVAN.Commons.BrilaNor.Windows.Input.SELRIVANCheckedComboBoxEdit();
            this.dataRedirectPorts = new SELRIVAN.Commons.BrilaNor.Windows.Input.SELRIVANCheckEdit();
            this.dataSmartCards = new SELRIVAN.Commons.BrilaNor.Windows.Input.SELRIVANCheckEdit();
            this.dataRedirectPrinters = new SELRIVAN.Commons.BrilaNor.Windows.Input.SELRIVANCheckEdit();
            this.dataRedirectDrives = new SELRIVAN.Commons.BrilaNor.Windows.Input.SELRIVANCheckEdit();
            this.dataLocalResourceMemo = new SELRIVAN.Commons.BrilaNor.Windows.Input.SELRIVANMemoEdit();
            this.dataNonSupportEnableCredSspSupport = new SELRIVAN.Commons.BrilaNor.Windows.Input.SELRIVANLabelControl();
            this.dataEnableCredSspSupport = new SELRIVAN.Commons.BrilaNor.Windows.Input.SELRIVANCheckEdit();
            this.dataIsSmartSizing = new SELRIVAN.Commons.BrilaNor.Windows.Input.SELRIVANCheckEdit();
            this.dataScreenColor = new SELRIVAN.Commons.BrilaNor.Windows.Input.SELRIVANLookUpEdit();
            this.bindingSource1 = new System.Windows.Forms.BindingSource();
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
            this.layoutIsConsoleMode = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutAddress = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutAlertCount1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutPort = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutLocalResource = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem15 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutRedirectDrives = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutRedirectPrinters = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutSmartCards = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutRedirectPorts = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutRedirectDriveInfo = new DevExpress.XtraLayout.LayoutControlItem();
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
            ((System.ComponentModel.ISupportInitialize)(this.dataAlertCount1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSourceSelected)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataSetSelected)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataCheckAvailable.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataMACAddress.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataOrder.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataVisiblePassword.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataRedirectDriveInfo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataRedirectPorts.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataSmartCards.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataRedirectPrinters.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataRedirectDrives.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataLocalResourceMemo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataEnableCredSspSupport.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataIsSmartSizing.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataScreenColor.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).BeginInit();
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
            ((System.ComponentModel.ISupportInitialize)(this.layoutIsConsoleMode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutAddress)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutAlertCount1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutPort)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutLocalResource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem15)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutRedirectDrives)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutRedirectPrinters)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutSmartCards)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutRedirectPorts)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutRedirectDriveInfo)).BeginInit();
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
            resources.ApplyResources(this.selrivanLayoutControl1, "selrivanLayoutControl1");
            this.selrivanLayoutControl1.AllowCustomizationMenu = false;
            this.selrivanLayoutControl1.Controls.Add(this.dataAlertCount1);
            this.selrivanLayoutControl1.Controls.Add(this.dataCheckAvailable);
            this.selrivanLayoutControl1.Controls.Add(this.dataMACAddress);
            this.selrivanLayoutControl1.Controls.Add(this.dataOrder);
            this.selrivanLayoutControl1.Controls.Add(this.dataVisiblePassword);
            this.selrivanLayoutControl1.Controls.Add(this.dataRedirectDriveInfo);
            this.selrivanLayoutControl1.Controls.Add(this.dataRedirectPorts);
            this.selrivanLayoutControl1.Controls.Add(this.dataSmartCards);
            this.selrivanLayoutControl1.Controls.Add(this.dataRedirectPrinters);
            this.selrivanLayoutControl1.Controls.Add(this.dataRedirectDrives);
            this.selrivanLayoutControl1.Controls.Add(this.dataLocalResourceMemo);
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
            this.selrivanLayoutControl1.Name = "selrivanLayoutControl1";
            this.selrivanLayoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(964, 288, 250, 350);
            this.selrivanLayoutControl1.OptionsFocus.AllowFocusGroups = false;
            this.selrivanLayoutControl1.OptionsFocus.AllowFocusTabbedGroups = false;
            this.selrivanLayoutControl1.Root = this.layoutControlGroup1;
            // 
            // dataAlertCount1
            // 
            resources.ApplyResources(this.dataAlertCount1, "dataAlertCount1");
            this.dataAlertCount1.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bindingSourceSelected, "AlertCount1", true));
            this.dataAlertCount1.EnterMoveNextControl = false;
            this.dataAlertCount1.Name = "dataAlertCount1";
            this.dataAlertCount1.Properties.AccessibleDescription = resources.GetString("dataAlertCount1.Properties.AccessibleDescription");
            this.dataAlertCount1.Properties.AccessibleName = resources.GetString("dataAlertCount1.Properties.AccessibleName");
            this.dataAlertCount1.Properties.AutoHeight = ((bool)(resources.GetObject("dataAlertCount1.Properties.AutoHeight")));
            this.dataAlertCount1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.dataAlertCount1.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("dataAlertCount1.Properties.Mask.AutoComplete")));
            this.dataAlertCount1.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("dataAlertCount1.Properties.Mask.BeepOnError")));
            this.dataAlertCount1.Properties.Mask.EditMask = resources.GetString("dataAlertCount1.Properties.Mask.EditMask");
            this.dataAlertCount1.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("dataAlertCount1.Properties.Mask.IgnoreMaskBlank")));
            this.dataAlertCount1.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("dataAlertCount1.Properties.Mask.MaskType")));
            this.dataAlertCount1.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("dataAlertCount1.Properties.Mask.PlaceHolder")));
            this.dataAlertCount1.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("dataAlertCount1.Properties.Mask.SaveLiteral")));
            this.dataAlertCount1.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("dataAlertCount1.Properties.Mask.ShowPlaceHolders")));
            this.dataAlertCount1.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("dataAlertCount1.Properties.Mask.UseMaskAsDisplayFormat")));
            this.dataAlertCount1.Properties.NullValuePrompt = resources.GetString("dataAlertCount1.Properties.NullValuePrompt");
            this.dataAlertCount1.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("dataAlertCount1.Properties.NullValuePromptShowForEmptyValue")));
            this.dataAlertCount1.StyleController = this.selrivanLayoutControl1;
            resources.ApplyResources(toolTipTitleItem21, "toolTipTitleItem21");
            resources.ApplyResources(toolTipItem21, "toolTipItem21");
            toolTipItem21.LeftIndent = 6;
            superToolTip43.Items.Add(toolTipTitleItem21);
            superToolTip43.Items.Add(toolTipItem21);
            this.dataAlertCount1.SuperTip = superToolTip43;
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
            // dataCheckAvailable
            // 
            resources.ApplyResources(this.dataCheckAvailable, "dataCheckAvailable");
            this.dataCheckAvailable.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bindingSourceSelected, "CheckAvailable", true));
            this.dataCheckAvailable.Name = "dataCheckAvailable";
            this.dataCheckAvailable.Properties.AccessibleDescription = resources.GetString("dataCheckAvailable.Properties.AccessibleDescription");
            this.dataCheckAvailable.Properties.AccessibleName = resources.GetString("dataCheckAvailable.Properties.AccessibleName");
            this.dataCheckAvailable.Properties.AutoHeight = ((bool)(resources.GetObject("dataCheckAvailable.Properties.AutoHeight")));
            this.dataCheckAvailable.Properties.Caption = resources.GetString("dataCheckAvailable.Properties.Caption");
            this.dataCheckAvailable.Properties.DisplayValueChecked = resources.GetString("dataCheckAvailable.Properties.DisplayValueChecked");
            this.dataCheckAvailable.Properties.DisplayValueGrayed = resources.GetString("dataCheckAvailable.Properties.DisplayValueGrayed");
            this.dataCheckAvailable.Properties.DisplayValueUnchecked = resources.GetString("dataCheckAvailable.Properties.DisplayValueUnchecked");
            this.dataCheckAvailable.Properties.NullStyle = DevExpress.XtraEditors.Controls.StyleIndeterminate.Unchecked;
            this.dataCheckAvailable.StyleController = this.selrivanLayoutControl1;
            resources.ApplyResources(toolTipTitleItem1, "toolTipTitleItem1");
            resources.ApplyResources(toolTipItem1, "toolTipItem1");
            toolTipItem1.LeftIndent = 6;
            superToolTip44.Items.Add(toolTipTitleItem1);
            superToolTip44.Items.Add(toolTipItem1);
            this.dataCheckAvailable.SuperTip = superToolTip44;
            // 
            // dataMACAddress
            // 
            resources.ApplyResources(this.dataMACAddress, "dataMACAddress");
            this.dataMACAddress.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bindingSourceSelected, "MACAddress", true));
            this.dataMACAddress.Name = "dataMACAddress";
            this.dataMACAddress.Properties.AccessibleDescription = resources.GetString("dataMACAddress.Properties.AccessibleDescription");
            this.dataMACAddress.Properties.AccessibleName = resources.GetString("dataMACAddress.Properties.AccessibleName");
            this.dataMACAddress.Properties.AutoHeight = ((bool)(resources.GetObject("dataMACAddress.Properties.AutoHeight")));
            this.dataMACAddress.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("dataMACAddress.Properties.Mask.AutoComplete")));
            this.dataMACAddress.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("dataMACAddress.Properties.Mask.BeepOnError")));
            this.dataMACAddress.Properties.Mask.EditMask = resources.GetString("dataMACAddress.Properties.Mask.EditMask");
            this.dataMACAddress.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("dataMACAddress.Properties.Mask.IgnoreMaskBlank")));
            this.dataMACAddress.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("dataMACAddress.Properties.Mask.MaskType")));
            this.dataMACAddress.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("dataMACAddress.Properties.Mask.PlaceHolder")));
            this.dataMACAddress.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("dataMACAddress.Properties.Mask.SaveLiteral")));
            this.dataMACAddress.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("dataMACAddress.Properties.Mask.ShowPlaceHolders")));
            this.dataMACAddress.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("dataMACAddress.Properties.Mask.UseMaskAsDisplayFormat")));
            this.dataMACAddress.Properties.NullValuePrompt = resources.GetString("dataMACAddress.Properties.NullValuePrompt");
            this.dataMACAddress.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("dataMACAddress.Properties.NullValuePromptShowForEmptyValue")));
            this.dataMACAddress.StyleController = this.selrivanLayoutControl1;
            resources.ApplyResources(toolTipTitleItem2, "toolTipTitleItem2");
            resources.ApplyResources(toolTipItem2, "toolTipItem2");
            toolTipItem2.LeftIndent = 6;
            superToolTip45.Items.Add(toolTipTitleItem2);
            superToolTip45.Items.Add(toolTipItem2);
            this.dataMACAddress.SuperTip = superToolTip45;
            // 
            // dataOrder
            // 
            resources.ApplyResources(this.dataOrder, "dataOrder");
            this.dataOrder.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bindingSourceSelected, "SortOrder", true));
            this.dataOrder.Name = "dataOrder";
            this.dataOrder.Properties.AccessibleDescription = resources.GetString("dataOrder.Properties.AccessibleDescription");
            this.dataOrder.Properties.AccessibleName = resources.GetString("dataOrder.Properties.AccessibleName");
            this.dataOrder.Properties.AutoHeight = ((bool)(resources.GetObject("dataOrder.Properties.AutoHeight")));
            this.dataOrder.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("dataOrder.Properties.Buttons"))))});
            this.dataOrder.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("dataOrder.Properties.Mask.AutoComplete")));
            this.dataOrder.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("dataOrder.Properties.Mask.BeepOnError")));
            this.dataOrder.Properties.Mask.EditMask = resources.GetString("dataOrder.Properties.Mask.EditMask");
            this.dataOrder.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("dataOrder.Properties.Mask.IgnoreMaskBlank")));
            this.dataOrder.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("dataOrder.Properties.Mask.MaskType")));
            this.dataOrder.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("dataOrder.Properties.Mask.PlaceHolder")));
            this.dataOrder.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("dataOrder.Properties.Mask.SaveLiteral")));
            this.dataOrder.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("dataOrder.Properties.Mask.ShowPlaceHolders")));
            this.dataOrder.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("dataOrder.Properties.Mask.UseMaskAsDisplayFormat")));
            this.dataOrder.Properties.NullValuePrompt = resources.GetString("dataOrder.Properties.NullValuePrompt");
            this.dataOrder.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("dataOrder.Properties.NullValuePromptShowForEmptyValue")));
            this.dataOrder.StyleController = this.selrivanLayoutControl1;
            resources.ApplyResources(toolTipTitleItem3, "toolTipTitleItem3");
            resources.ApplyResources(toolTipItem3, "toolTipItem3");
            toolTipItem3.LeftIndent = 6;
            superToolTip46.Items.Add(toolTipTitleItem3);
            superToolTip46.Items.Add(toolTipItem3);
            this.dataOrder.SuperTip = superToolTip46;
            // 
            // dataVisiblePassword
            // 
            resources.ApplyResources(this.dataVisiblePassword, "dataVisiblePassword");
            this.dataVisiblePassword.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bindingSourceSelected, "VisiblePassword2", true));
            this.dataVisiblePassword.Name = "dataVisiblePassword";
            this.dataVisiblePassword.Properties.AccessibleDescription = resources.GetString("dataVisiblePassword.Properties.AccessibleDescription");
            this.dataVisiblePassword.Properties.AccessibleName = resources.GetString("dataVisiblePassword.Properties.AccessibleName");
            this.dataVisiblePassword.Properties.AutoHeight = ((bool)(resources.GetObject("dataVisiblePassword.Properties.AutoHeight")));
            this.dataVisiblePassword.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("dataVisiblePassword.Properties.Mask.AutoComplete")));
            this.dataVisiblePassword.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("dataVisiblePassword.Properties.Mask.BeepOnError")));
            this.dataVisiblePassword.Properties.Mask.EditMask = resources.GetString("dataVisiblePassword.Properties.Mask.EditMask");
            this.dataVisiblePassword.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("dataVisiblePassword.Properties.Mask.IgnoreMaskBlank")));
            this.dataVisiblePassword.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("dataVisiblePassword.Properties.Mask.MaskType")));
            this.dataVisiblePassword.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("dataVisiblePassword.Properties.Mask.PlaceHolder")));
            this.dataVisiblePassword.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("dataVisiblePassword.Properties.Mask.SaveLiteral")));
            this.dataVisiblePassword.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("dataVisiblePassword.Properties.Mask.ShowPlaceHolders")));
            this.dataVisiblePassword.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("dataVisiblePassword.Properties.Mask.UseMaskAsDisplayFormat")));
            this.dataVisiblePassword.Properties.NullValuePrompt = resources.GetString("dataVisiblePassword.Properties.NullValuePrompt");
            this.dataVisiblePassword.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("dataVisiblePassword.Properties.NullValuePromptShowForEmptyValue")));
            this.dataVisiblePassword.StyleController = this.selrivanLayoutControl1;
            resources.ApplyResources(toolTipTitleItem4, "toolTipTitleItem4");
            resources.ApplyResources(toolTipItem4, "toolTipItem4");
            toolTipItem4.LeftIndent = 6;
            superToolTip47.Items.Add(toolTipTitleItem4);
            superToolTip47.Items.Add(toolTipItem4);
            this.dataVisiblePassword.SuperTip = superToolTip47;
            // 
            // dataRedirectDriveInfo
            // 
            resources.ApplyResources(this.dataRedirectDriveInfo, "dataRedirectDriveInfo");
            this.dataRedirectDriveInfo.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bindingSourceSelected, "RedirectDriveInfo", true));
            this.dataRedirectDriveInfo.Name = "dataRedirectDriveInfo";
            this.dataRedirectDriveInfo.Properties.AccessibleDescription = resources.GetString("dataRedirectDriveInfo.Properties.AccessibleDescription");
            this.dataRedirectDriveInfo.Properties.AccessibleName = resources.GetString("dataRedirectDriveInfo.Properties.AccessibleName");
            this.dataRedirectDriveInfo.Properties.AutoHeight = ((bool)(resources.GetObject("dataRedirectDriveInfo.Properties.AutoHeight")));
            this.dataRedirectDriveInfo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("dataRedirectDriveInfo.Properties.Buttons"))))});
            this.dataRedirectDriveInfo.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("dataRedirectDriveInfo.Properties.Mask.AutoComplete")));
            this.dataRedirectDriveInfo.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("dataRedirectDriveInfo.Properties.Mask.BeepOnError")));
            this.dataRedirectDriveInfo.Properties.Mask.EditMask = resources.GetString("dataRedirectDriveInfo.Properties.Mask.EditMask");
            this.dataRedirectDriveInfo.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("dataRedirectDriveInfo.Properties.Mask.IgnoreMaskBlank")));
            this.dataRedirectDriveInfo.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("dataRedirectDriveInfo.Properties.Mask.MaskType")));
            this.dataRedirectDriveInfo.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("dataRedirectDriveInfo.Properties.Mask.PlaceHolder")));
            this.dataRedirectDriveInfo.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("dataRedirectDriveInfo.Properties.Mask.SaveLiteral")));
            this.dataRedirectDriveInfo.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("dataRedirectDriveInfo.Properties.Mask.ShowPlaceHolders")));
            this.dataRedirectDriveInfo.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("dataRedirectDriveInfo.Properties.Mask.UseMaskAsDisplayFormat")));
            this.dataRedirectDriveInfo.Properties.NullValuePrompt = resources.GetString("dataRedirectDriveInfo.Properties.NullValuePrompt");
            this.dataRedirectDriveInfo.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("dataRedirectDriveInfo.Properties.NullValuePromptShowForEmptyValue")));
            this.dataRedirectDriveInfo.StyleController = this.selrivanLayoutControl1;
            // 
            // dataRedirectPorts
            // 
            resources.ApplyResources(this.dataRedirectPorts, "dataRedirectPorts");
            this.dataRedirectPorts.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bindingSourceSelected, "RedirectPorts", true));
            this.dataRedirectPorts.Name = "dataRedirectPorts";
            this.dataRedirectPorts.Properties.AccessibleDescription = resources.GetString("dataRedirectPorts.Properties.AccessibleDescription");
            this.dataRedirectPorts.Properties.AccessibleName = resources.GetString("dataRedirectPorts.Properties.AccessibleName");
            this.dataRedirectPorts.Properties.AutoHeight = ((bool)(resources.GetObject("dataRedirectPorts.Properties.AutoHeight")));
            this.dataRedirectPorts.Properties.Caption = resources.GetString("dataRedirectPorts.Properties.Caption");
            this.dataRedirectPorts.Properties.DisplayValueChecked = resources.GetString("dataRedirectPorts.Properties.DisplayValueChecked");
            this.dataRedirectPorts.Properties.DisplayValueGrayed = resources.GetString("dataRedirectPorts.Properties.DisplayValueGrayed");
            this.dataRedirectPorts.Properties.DisplayValueUnchecked = resources.GetString("dataRedirectPorts.Properties.DisplayValueUnchecked");
            this.dataRedirectPorts.Properties.NullStyle = DevExpress.XtraEditors.Controls.StyleIndeterminate.Unchecked;
            this.dataRedirectPorts.StyleController = this.selrivanLayoutControl1;
            // 
            // dataSmartCards
            // 
            resources.ApplyResources(this.dataSmartCards, "dataSmartCards");
            this.dataSmartCards.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bindingSourceSelected, "RedirectSmartCards", true));
            this.dataSmartCards.Name = "dataSmartCards";
            this.dataSmartCards.Properties.AccessibleDescription = resources.GetString("dataSmartCards.Properties.AccessibleDescription");
            this.dataSmartCards.Properties.AccessibleName = resources.GetString("dataSmartCards.Properties.AccessibleName");
            this.dataSmartCards.Properties.AutoHeight = ((bool)(resources.GetObject("dataSmartCards.Properties.AutoHeight")));
            this.dataSmartCards.Properties.Caption = resources.GetString("dataSmartCards.Properties.Caption");
            this.dataSmartCards.Properties.DisplayValueChecked = resources.GetString("dataSmartCards.Properties.DisplayValueChecked");
            this.dataSmartCards.Properties.DisplayValueGrayed = resources.GetString("dataSmartCards.Properties.DisplayValueGrayed");
            this.dataSmartCards.Properties.DisplayValueUnchecked = resources.GetString("dataSmartCards.Properties.DisplayValueUnchecked");
            this.dataSmartCards.Properties.NullStyle = DevExpress.XtraEditors.Controls.StyleIndeterminate.Unchecked;
            this.dataSmartCards.StyleController = this.selrivanLayoutControl1;
            // 
            // dataRedirectPrinters
            // 
            resources.ApplyResources(this.dataRedirectPrinters, "dataRedirectPrinters");
            this.dataRedirectPrinters.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bindingSourceSelected, "RedirectPrinters", true));
            this.dataRedirectPrinters.Name = "dataRedirectPrinters";
            this.dataRedirectPrinters.Properties.AccessibleDescription = resources.GetString("dataRedirectPrinters.Properties.AccessibleDescription");
            this.dataRedirectPrinters.Properties.AccessibleName = resources.GetString("dataRedirectPrinters.Properties.AccessibleName");
            this.dataRedirectPrinters.Properties.AutoHeight = ((bool)(resources.GetObject("dataRedirectPrinters.Properties.AutoHeight")));
            this.dataRedirectPrinters.Properties.Caption = resources.GetString("dataRedirectPrinters.Properties.Caption");
            this.dataRedirectPrinters.Properties.DisplayValueChecked = resources.GetString("dataRedirectPrinters.Properties.DisplayValueChecked");
            this.dataRedirectPrinters.Properties.DisplayValueGrayed = resources.GetString("dataRedirectPrinters.Properties.DisplayValueGrayed");
            this.dataRedirectPrinters.Properties.DisplayValueUnchecked = resources.GetString("dataRedirectPrinters.Properties.DisplayValueUnchecked");
            this.dataRedirectPrinters.Properties.NullStyle = DevExpress.XtraEditors.Controls.StyleIndeterminate.Unchecked;
            this.dataRedirectPrinters.StyleController = this.selrivanLayoutControl1;
            // 
            // dataRedirectDrives
            // 
            resources.ApplyResources(this.dataRedirectDrives, "dataRedirectDrives");
            this.dataRedirectDrives.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bindingSourceSelected, "RedirectDrives", true));
            this.dataRedirectDrives.Name = "dataRedirectDrives";
            this.dataRedirectDrives.Properties.AccessibleDescription = resources.GetString("dataRedirectDrives.Properties.AccessibleDescription");
            this.dataRedirectDrives.Properties.AccessibleName = resources.GetString("dataRedirectDrives.Properties.AccessibleName");
            this.dataRedirectDrives.Properties.AutoHeight = ((bool)(resources.GetObject("dataRedirectDrives.Properties.AutoHeight")));
            this.dataRedirectDrives.Properties.Caption = resources.GetString("dataRedirectDrives.Properties.Caption");
            this.dataRedirectDrives.Properties.DisplayValueChecked = resources.GetString("dataRedirectDrives.Properties.DisplayValueChecked");
            this.dataRedirectDrives.Properties.DisplayValueGrayed = resources.GetString("dataRedirectDrives.Properties.DisplayValueGrayed");
            this.dataRedirectDrives.Properties.DisplayValueUnchecked = resources.GetString("dataRedirectDrives.Properties.DisplayValueUnchecked");
            this.dataRedirectDrives.Properties.NullStyle = DevExpress.XtraEditors.Controls.StyleIndeterminate.Unchecked;
            this.dataRedirectDrives.StyleController = this.selrivanLayoutControl1;
            this.dataRedirectDrives.CheckedChanged += new System.EventHandler(this.dataRedirectDrives_CheckedChanged);
            // 
            // dataLocalResourceMemo
            // 
            resources.ApplyResources(this.dataLocalResourceMemo, "dataLocalResourceMemo");
            this.dataLocalResourceMemo.Name = "dataLocalResourceMemo";
            this.dataLocalResourceMemo.Properties.AccessibleDescription = resources.GetString("dataLocalResourceMemo.Properties.AccessibleDescription");
            this.dataLocalResourceMemo.Properties.AccessibleName = resources.GetString("dataLocalResourceMemo.Properties.AccessibleName");
            this.dataLocalResourceMemo.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("dataLocalResourceMemo.Properties.Appearance.BackColor")));
            this.dataLocalResourceMemo.Properties.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("dataLocalResourceMemo.Properties.Appearance.GradientMode")));
            this.dataLocalResourceMemo.Properties.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("dataLocalResourceMemo.Properties.Appearance.Image")));
            this.dataLocalResourceMemo.Properties.Appearance.Options.UseBackColor = true;
            this.dataLocalResourceMemo.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.dataLocalResourceMemo.Properties.NullValuePrompt = resources.GetString("dataLocalResourceMemo.Properties.NullValuePrompt");
            this.dataLocalResourceMemo.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("dataLocalResourceMemo.Properties.NullValuePromptShowForEmptyValue")));
            this.dataLocalResourceMemo.Properties.ReadOnly = true;
            this.dataLocalResourceMemo.Properties.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.dataLocalResourceMemo.StyleController = this.selrivanLayoutControl1;
            // 
            // dataNonSupportEnableCredSspSupport
            // 
            resources.ApplyResources(this.dataNonSupportEnableCredSspSupport, "dataNonSupportEnableCredSspSupport");
            this.dataNonSupportEnableCredSspSupport.Name = "dataNonSupportEnableCredSspSupport";
            this.dataNonSupportEnableCredSspSupport.StyleController = this.selrivanLayoutControl1;
            // 
            // dataEnableCredSspSupport
            // 
            resources.ApplyResources(this.dataEnableCredSspSupport, "dataEnableCredSspSupport");
            this.dataEnableCredSspSupport.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bindingSourceSelected, "EnableCredSspSupport", true));
            this.dataEnableCredSspSupport.Name = "dataEnableCredSspSupport";
            this.dataEnableCredSspSupport.Properties.AccessibleDescription = resources.GetString("dataEnableCredSspSupport.Properties.AccessibleDescription");
            this.dataEnableCredSspSupport.Properties.AccessibleName = resources.GetString("dataEnableCredSspSupport.Properties.AccessibleName");
            this.dataEnableCredSspSupport.Properties.AutoHeight = ((bool)(resources.GetObject("dataEnableCredSspSupport.Properties.AutoHeight")));
            this.dataEnableCredSspSupport.Properties.Caption = resources.GetString("dataEnableCredSspSupport.Properties.Caption");
            this.dataEnableCredSspSupport.Properties.DisplayValueChecked = resources.GetString("dataEnableCredSspSupport.Properties.DisplayValueChecked");
            this.dataEnableCredSspSupport.Properties.DisplayValueGrayed = resources.GetString("dataEnableCredSspSupport.Properties.DisplayValueGrayed");
            this.dataEnableCredSspSupport.Properties.DisplayValueUnchecked = resources.GetString("dataEnableCredSspSupport.Properties.DisplayValueUnchecked");
            this.dataEnableCredSspSupport.Properties.NullStyle = DevExpress.XtraEditors.Controls.StyleIndeterminate.Unchecked;
            this.dataEnableCredSspSupport.StyleController = this.selrivanLayoutControl1;
            resources.ApplyResources(toolTipTitleItem5, "toolTipTitleItem5");
            resources.ApplyResources(toolTipItem5, "toolTipItem5");
            toolTipItem5.LeftIndent = 6;
            superToolTip48.Items.Add(toolTipTitleItem5);
            superToolTip48.Items.Add(toolTipItem5);
            this.dataEnableCredSspSupport.SuperTip = superToolTip48;
            // 
            // dataIsSmartSizing
            // 
            resources.ApplyResources(this.dataIsSmartSizing, "dataIsSmartSizing");
            this.dataIsSmartSizing.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bindingSourceSelected, "IsSmartSizing", true));
            this.dataIsSmartSizing.Name = "dataIsSmartSizing";
            this.dataIsSmartSizing.Properties.AccessibleDescription = resources.GetString("dataIsSmartSizing.Properties.AccessibleDescription");
            this.dataIsSmartSizing.Properties.AccessibleName = resources.GetString("dataIsSmartSizing.Properties.AccessibleName");
            this.dataIsSmartSizing.Properties.AutoHeight = ((bool)(resources.GetObject("dataIsSmartSizing.Properties.AutoHeight")));
            this.dataIsSmartSizing.Properties.Caption = resources.GetString("dataIsSmartSizing.Properties.Caption");
            this.dataIsSmartSizing.Properties.DisplayValueChecked = resources.GetString("dataIsSmartSizing.Properties.DisplayValueChecked");
            this.dataIsSmartSizing.Properties.DisplayValueGrayed = resources.GetString("dataIsSmartSizing.Properties.DisplayValueGrayed");
            this.dataIsSmartSizing.Properties.DisplayValueUnchecked = resources.GetString("dataIsSmartSizing.Properties.DisplayValueUnchecked");
            this.dataIsSmartSizing.Properties.NullStyle = DevExpress.XtraEditors.Controls.StyleIndeterminate.Unchecked;
            this.dataIsSmartSizing.StyleController = this.selrivanLayoutControl1;
            resources.ApplyResources(toolTipTitleItem6, "toolTipTitleItem6");
            resources.ApplyResources(toolTipItem6, "toolTipItem6");
            toolTipItem6.LeftIndent = 6;
            superToolTip49.Items.Add(toolTipTitleItem6);
            superToolTip49.Items.Add(toolTipItem6);
            this.dataIsSmartSizing.SuperTip = superToolTip49;
            // 
            // dataScreenColor
            // 
            resources.ApplyResources(this.dataScreenColor, "dataScreenColor");
            this.dataScreenColor.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bindingSourceSelected, "Color", true));
            this.dataScreenColor.Name = "dataScreenColor";
            this.dataScreenColor.Properties.AccessibleDescription = resources.GetString("dataScreenColor.Properties.AccessibleDescription");
            this.dataScreenColor.Properties.AccessibleName = resources.GetString("dataScreenColor.Properties.AccessibleName");
            this.dataScreenColor.Properties.AutoHeight = ((bool)(resources.GetObject("dataScreenColor.Properties.AutoHeight")));
            this.dataScreenColor.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("dataScreenColor.Properties.Buttons"))))});
            this.dataScreenColor.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("dataScreenColor.Properties.Columns"), resources.GetString("dataScreenColor.Properties.Columns1"))});
            this.dataScreenColor.Properties.DataSource = this.bindingSource1;
            this.dataScreenColor.Properties.DisplayMember = "Name";
            this.dataScreenColor.Properties.NullText = resources.GetString("dataScreenColor.Properties.NullText");
            this.dataScreenColor.Properties.NullValuePrompt = resources.GetString("dataScreenColor.Properties.NullValuePrompt");
            this.dataScreenColor.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("dataScreenColor.Properties.NullValuePromptShowForEmptyValue")));
            this.dataScreenColor.Properties.ShowHeader = false;
            this.dataScreenColor.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.Standard;
            this.dataScreenColor.Properties.ValueMember = "Value";
            this.dataScreenColor.StyleController = this.selrivanLayoutControl1;
            resources.ApplyResources(toolTipTitleItem7, "toolTipTitleItem7");
            resources.ApplyResources(toolTipItem7, "toolTipItem7");
            toolTipItem7.LeftIndent = 6;
            superToolTip50.Items.Add(toolTipTitleItem7);
            superToolTip50.Items.Add(toolTipItem7);
            this.dataScreenColor.SuperTip = superToolTip50;
            // 
            // bindingSource1
            // 
            this.bindingSource1.DataMember = "SettingTable";
            this.bindingSource1.DataSource = this.dataSetColor;
            // 
            // dataSetColor
            // 
            this.dataSetColor.DataSetName = "SELRIVANSettingListDataSet";
            this.dataSetColor.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // dataPort
            // 
            resources.ApplyResources(this.dataPort, "dataPort");
            this.dataPort.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bindingSourceSelected, "Port", true));
            this.dataPort.Name = "dataPort";
            this.dataPort.Properties.AccessibleDescription = resources.GetString("dataPort.Properties.AccessibleDescription");
            this.dataPort.Properties.AccessibleName = resources.GetString("dataPort.Properties.AccessibleName");
            this.dataPort.Properties.AutoHeight = ((bool)(resources.GetObject("dataPort.Properties.AutoHeight")));
            this.dataPort.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("dataPort.Properties.Buttons"))))});
            this.dataPort.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("dataPort.Properties.Mask.AutoComplete")));
            this.dataPort.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("dataPort.Properties.Mask.BeepOnError")));
            this.dataPort.Properties.Mask.EditMask = resources.GetString("dataPort.Properties.Mask.EditMask");
            this.dataPort.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("dataPort.Properties.Mask.IgnoreMaskBlank")));
            this.dataPort.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("dataPort.Properties.Mask.MaskType")));
            this.dataPort.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("dataPort.Properties.Mask.PlaceHolder")));
            this.dataPort.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("dataPort.Properties.Mask.SaveLiteral")));
            this.dataPort.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("dataPort.Properties.Mask.ShowPlaceHolders")));
            this.dataPort.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("dataPort.Properties.Mask.UseMaskAsDisplayFormat")));
            this.dataPort.Properties.NullValuePrompt = resources.GetString("dataPort.Properties.NullValuePrompt");
            this.dataPort.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("dataPort.Properties.NullValuePromptShowForEmptyValue")));
            this.dataPort.StyleController = this.selrivanLayoutControl1;
            resources.ApplyResources(toolTipTitleItem8, "toolTipTitleItem8");
            resources.ApplyResources(toolTipItem8, "toolTipItem8");
            toolTipItem8.LeftIndent = 6;
            superToolTip51.Items.Add(toolTipTitleItem8);
            superToolTip51.Items.Add(toolTipItem8);
            this.dataPort.SuperTip = superToolTip51;
            // 
            // dataIsConsoleMode
            // 
            resources.ApplyResources(this.dataIsConsoleMode, "dataIsConsoleMode");
            this.dataIsConsoleMode.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bindingSourceSelected, "IsConsoleMode", true));
            this.dataIsConsoleMode.Name = "dataIsConsoleMode";
            this.dataIsConsoleMode.Properties.AccessibleDescription = resources.GetString("dataIsConsoleMode.Properties.AccessibleDescription");
            this.dataIsConsoleMode.Properties.AccessibleName = resources.GetString("dataIsConsoleMode.Properties.AccessibleName");
            this.dataIsConsoleMode.Properties.AutoHeight = ((bool)(resources.GetObject("dataIsConsoleMode.Properties.AutoHeight")));
            this.dataIsConsoleMode.Properties.Caption = resources.GetString("dataIsConsoleMode.Properties.Caption");
            this.dataIsConsoleMode.Properties.DisplayValueChecked = resources.GetString("dataIsConsoleMode.Properties.DisplayValueChecked");
            this.dataIsConsoleMode.Properties.DisplayValueGrayed = resources.GetString("dataIsConsoleMode.Properties.DisplayValueGrayed");
            this.dataIsConsoleMode.Properties.DisplayValueUnchecked = resources.GetString("dataIsConsoleMode.Properties.DisplayValueUnchecked");
            this.dataIsConsoleMode.Properties.NullStyle = DevExpress.XtraEditors.Controls.StyleIndeterminate.Unchecked;
            this.dataIsConsoleMode.StyleController = this.selrivanLayoutControl1;
            resources.ApplyResources(toolTipTitleItem9, "toolTipTitleItem9");
            resources.ApplyResources(toolTipItem9, "toolTipItem9");
            toolTipItem9.LeftIndent = 6;
            superToolTip52.Items.Add(toolTipTitleItem9);
            superToolTip52.Items.Add(toolTipItem9);
            this.dataIsConsoleMode.SuperTip = superToolTip52;
            // 
            // dataDomain
            // 
            resources.ApplyResources(this.dataDomain, "dataDomain");
            this.dataDomain.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bindingSourceSelected, "Domain", true));
            this.dataDomain.Name = "dataDomain";
            this.dataDomain.Properties.AccessibleDescription = resources.GetString("dataDomain.Properties.AccessibleDescription");
            this.dataDomain.Properties.AccessibleName = resources.GetString("dataDomain.Properties.AccessibleName");
            this.dataDomain.Properties.AutoHeight = ((bool)(resources.GetObject("dataDomain.Properties.AutoHeight")));
            this.dataDomain.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("dataDomain.Properties.Mask.AutoComplete")));
            this.dataDomain.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("dataDomain.Properties.Mask.BeepOnError")));
            this.dataDomain.Properties.Mask.EditMask = resources.GetString("dataDomain.Properties.Mask.EditMask");
            this.dataDomain.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("dataDomain.Properties.Mask.IgnoreMaskBlank")));
            this.dataDomain.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("dataDomain.Properties.Mask.MaskType")));
            this.dataDomain.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("dataDomain.Properties.Mask.PlaceHolder")));
            this.dataDomain.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("dataDomain.Properties.Mask.SaveLiteral")));
            this.dataDomain.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("dataDomain.Properties.Mask.ShowPlaceHolders")));
            this.dataDomain.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("dataDomain.Properties.Mask.UseMaskAsDisplayFormat")));
            this.dataDomain.Properties.NullValuePrompt = resources.GetString("dataDomain.Properties.NullValuePrompt");
            this.dataDomain.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("dataDomain.Properties.NullValuePromptShowForEmptyValue")));
            this.dataDomain.StyleController = this.selrivanLayoutControl1;
            resources.ApplyResources(toolTipTitleItem10, "toolTipTitleItem10");
            resources.ApplyResources(toolTipItem10, "toolTipItem10");
            toolTipItem10.LeftIndent = 6;
            superToolTip53.Items.Add(toolTipTitleItem10);
            superToolTip53.Items.Add(toolTipItem10);
            this.dataDomain.SuperTip = superToolTip53;
            // 
            // dataDescription
            // 
            resources.ApplyResources(this.dataDescription, "dataDescription");
            this.dataDescription.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bindingSourceSelected, "Description", true));
            this.dataDescription.Name = "dataDescription";
            this.dataDescription.Properties.AccessibleDescription = resources.GetString("dataDescription.Properties.AccessibleDescription");
            this.dataDescription.Properties.AccessibleName = resources.GetString("dataDescription.Properties.AccessibleName");
            this.dataDescription.Properties.NullValuePrompt = resources.GetString("dataDescription.Properties.NullValuePrompt");
            this.dataDescription.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("dataDescription.Properties.NullValuePromptShowForEmptyValue")));
            this.dataDescription.StyleController = this.selrivanLayoutControl1;
            resources.ApplyResources(toolTipTitleItem11, "toolTipTitleItem11");
            resources.ApplyResources(toolTipItem11, "toolTipItem11");
            toolTipItem11.LeftIndent = 6;
            superToolTip54.Items.Add(toolTipTitleItem11);
            superToolTip54.Items.Add(toolTipItem11);
            this.dataDescription.SuperTip = superToolTip54;
            // 
            // dataScreenSizeType
            // 
            resources.ApplyResources(this.dataScreenSizeType, "dataScreenSizeType");
            this.dataScreenSizeType.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bindingSourceSelected, "ScreenSizeType", true));
            this.dataScreenSizeType.Name = "dataScreenSizeType";
            this.dataScreenSizeType.Properties.AccessibleDescription = resources.GetString("dataScreenSizeType.Properties.AccessibleDescription");
            this.dataScreenSizeType.Properties.AccessibleName = resources.GetString("dataScreenSizeType.Properties.AccessibleName");
            this.dataScreenSizeType.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(resources.GetObject("dataScreenSizeType.Properties.Items"), resources.GetString("dataScreenSizeType.Properties.Items1")),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(resources.GetObject("dataScreenSizeType.Properties.Items2"), resources.GetString("dataScreenSizeType.Properties.Items3")),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(resources.GetObject("dataScreenSizeType.Properties.Items4"), resources.GetString("dataScreenSizeType.Properties.Items5"))});
            this.dataScreenSizeType.StyleController = this.selrivanLayoutControl1;
            resources.ApplyResources(toolTipTitleItem12, "toolTipTitleItem12");
            resources.ApplyResources(toolTipItem12, "toolTipItem12");
            toolTipItem12.LeftIndent = 6;
            superToolTip55.Items.Add(toolTipTitleItem12);
            superToolTip55.Items.Add(toolTipItem12);
            this.dataScreenSizeType.SuperTip = superToolTip55;
            this.dataScreenSizeType.SelectedIndexChanged += new System.EventHandler(this.dataScreenSizeType_SelectedIndexChanged);
            // 
            // dataHeight
            // 
            resources.ApplyResources(this.dataHeight, "dataHeight");
            this.dataHeight.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bindingSourceSelected, "Height", true));
            this.dataHeight.Name = "dataHeight";
            this.dataHeight.Properties.AccessibleDescription = resources.GetString("dataHeight.Properties.AccessibleDescription");
            this.dataHeight.Properties.AccessibleName = resources.GetString("dataHeight.Properties.AccessibleName");
            this.dataHeight.Properties.AutoHeight = ((bool)(resources.GetObject("dataHeight.Properties.AutoHeight")));
            this.dataHeight.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("dataHeight.Properties.Mask.AutoComplete")));
            this.dataHeight.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("dataHeight.Properties.Mask.BeepOnError")));
            this.dataHeight.Properties.Mask.EditMask = resources.GetString("dataHeight.Properties.Mask.EditMask");
            this.dataHeight.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("dataHeight.Properties.Mask.IgnoreMaskBlank")));
            this.dataHeight.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("dataHeight.Properties.Mask.MaskType")));
            this.dataHeight.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("dataHeight.Properties.Mask.PlaceHolder")));
            this.dataHeight.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("dataHeight.Properties.Mask.SaveLiteral")));
            this.dataHeight.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("dataHeight.Properties.Mask.ShowPlaceHolders")));
            this.dataHeight.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("dataHeight.Properties.Mask.UseMaskAsDisplayFormat")));
            this.dataHeight.Properties.NullValuePrompt = resources.GetString("dataHeight.Properties.NullValuePrompt");
            this.dataHeight.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("dataHeight.Properties.NullValuePromptShowForEmptyValue")));
            this.dataHeight.StyleController = this.selrivanLayoutControl1;
            resources.ApplyResources(toolTipTitleItem13, "toolTipTitleItem13");
            resources.ApplyResources(toolTipItem13, "toolTipItem13");
            toolTipItem13.LeftIndent = 6;
            superToolTip56.Items.Add(toolTipTitleItem13);
            superToolTip56.Items.Add(toolTipItem13);
            this.dataHeight.SuperTip = superToolTip56;
            // 
            // dataWidth
            // 
            resources.ApplyResources(this.dataWidth, "dataWidth");
            this.dataWidth.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bindingSourceSelected, "Width", true));
            this.dataWidth.Name = "dataWidth";
            this.dataWidth.Properties.AccessibleDescription = resources.GetString("dataWidth.Properties.AccessibleDescription");
            this.dataWidth.Properties.AccessibleName = resources.GetString("dataWidth.Properties.AccessibleName");
            this.dataWidth.Properties.AutoHeight = ((bool)(resources.GetObject("dataWidth.Properties.AutoHeight")));
            this.dataWidth.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("dataWidth.Properties.Mask.AutoComplete")));
            this.dataWidth.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("dataWidth.Properties.Mask.BeepOnError")));
            this.dataWidth.Properties.Mask.EditMask = resources.GetString("dataWidth.Properties.Mask.EditMask");
            this.dataWidth.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("dataWidth.Properties.Mask.IgnoreMaskBlank")));
            this.dataWidth.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("dataWidth.Properties.Mask.MaskType")));
            this.dataWidth.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("dataWidth.Properties.Mask.PlaceHolder")));
            this.dataWidth.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("dataWidth.Properties.Mask.SaveLiteral")));
            this.dataWidth.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("dataWidth.Properties.Mask.ShowPlaceHolders")));
            this.dataWidth.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("dataWidth.Properties.Mask.UseMaskAsDisplayFormat")));
            this.dataWidth.Properties.NullValuePrompt = resources.GetString("dataWidth.Properties.NullValuePrompt");
            this.dataWidth.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("dataWidth.Properties.NullValuePromptShowForEmptyValue")));
            this.dataWidth.StyleController = this.selrivanLayoutControl1;
            resources.ApplyResources(toolTipTitleItem14, "toolTipTitleItem14");
            resources.ApplyResources(toolTipItem14, "toolTipItem14");
            toolTipItem14.LeftIndent = 6;
            superToolTip57.Items.Add(toolTipTitleItem14);
            superToolTip57.Items.Add(toolTipItem14);
            this.dataWidth.SuperTip = superToolTip57;
            // 
            // trackScreenSize
            // 
            resources.ApplyResources(this.trackScreenSize, "trackScreenSize");
            this.trackScreenSize.Name = "trackScreenSize";
            this.trackScreenSize.Properties.AccessibleDescription = resources.GetString("trackScreenSize.Properties.AccessibleDescription");
            this.trackScreenSize.Properties.AccessibleName = resources.GetString("trackScreenSize.Properties.AccessibleName");
            this.trackScreenSize.Properties.Orientation = ((System.Windows.Forms.Orientation)(resources.GetObject("trackScreenSize.Properties.Orientation")));
            this.trackScreenSize.StyleController = this.selrivanLayoutControl1;
            resources.ApplyResources(toolTipTitleItem15, "toolTipTitleItem15");
            resources.ApplyResources(toolTipItem15, "toolTipItem15");
            toolTipItem15.LeftIndent = 6;
            superToolTip58.Items.Add(toolTipTitleItem15);
            superToolTip58.Items.Add(toolTipItem15);
            this.trackScreenSize.SuperTip = superToolTip58;
            this.trackScreenSize.EditValueChanged += new System.EventHandler(this.trackScreenSize_EditValueChanged);
            // 
            // dataPassword
            // 
            resources.ApplyResources(this.dataPassword, "dataPassword");
            this.dataPassword.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bindingSourceSelected, "Password2", true));
            this.dataPassword.Name = "dataPassword";
            this.dataPassword.Properties.AccessibleDescription = resources.GetString("dataPassword.Properties.AccessibleDescription");
            this.dataPassword.Properties.AccessibleName = resources.GetString("dataPassword.Properties.AccessibleName");
            this.dataPassword.Properties.AutoHeight = ((bool)(resources.GetObject("dataPassword.Properties.AutoHeight")));
            this.dataPassword.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("dataPassword.Properties.Mask.AutoComplete")));
            this.dataPassword.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("dataPassword.Properties.Mask.BeepOnError")));
            this.dataPassword.Properties.Mask.EditMask = resources.GetString("dataPassword.Properties.Mask.EditMask");
            this.dataPassword.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("dataPassword.Properties.Mask.IgnoreMaskBlank")));
            this.dataPassword.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("dataPassword.Properties.Mask.MaskType")));
            this.dataPassword.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("dataPassword.Properties.Mask.PlaceHolder")));
            this.dataPassword.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("dataPassword.Properties.Mask.SaveLiteral")));
            this.dataPassword.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("dataPassword.Properties.Mask.ShowPlaceHolders")));
            this.dataPassword.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("dataPassword.Properties.Mask.UseMaskAsDisplayFormat")));
            this.dataPassword.Properties.NullValuePrompt = resources.GetString("dataPassword.Properties.NullValuePrompt");
            this.dataPassword.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("dataPassword.Properties.NullValuePromptShowForEmptyValue")));
            this.dataPassword.Properties.PasswordChar = '*';
            this.dataPassword.StyleController = this.selrivanLayoutControl1;
            resources.ApplyResources(toolTipTitleItem16, "toolTipTitleItem16");
            resources.ApplyResources(toolTipItem16, "toolTipItem16");
            toolTipItem16.LeftIndent = 6;
            superToolTip59.Items.Add(toolTipTitleItem16);
            superToolTip59.Items.Add(toolTipItem16);
            this.dataPassword.SuperTip = superToolTip59;
            // 
            // dataUserName
            // 
            resources.ApplyResources(this.dataUserName, "dataUserName");
            this.dataUserName.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bindingSourceSelected, "UserName", true));
            this.dataUserName.Name = "dataUserName";
            this.dataUserName.Properties.AccessibleDescription = resources.GetString("dataUserName.Properties.AccessibleDescription");
            this.dataUserName.Properties.AccessibleName = resources.GetString("dataUserName.Properties.AccessibleName");
            this.dataUserName.Properties.AutoHeight = ((bool)(resources.GetObject("dataUserName.Properties.AutoHeight")));
            this.dataUserName.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("dataUserName.Properties.Mask.AutoComplete")));
            this.dataUserName.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("dataUserName.Properties.Mask.BeepOnError")));
            this.dataUserName.Properties.Mask.EditMask = resources.GetString("dataUserName.Properties.Mask.EditMask");
            this.dataUserName.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("dataUserName.Properties.Mask.IgnoreMaskBlank")));
            this.dataUserName.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("dataUserName.Properties.Mask.MaskType")));
            this.dataUserName.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("dataUserName.Properties.Mask.PlaceHolder")));
            this.dataUserName.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("dataUserName.Properties.Mask.SaveLiteral")));
            this.dataUserName.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("dataUserName.Properties.Mask.ShowPlaceHolders")));
            this.dataUserName.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("dataUserName.Properties.Mask.UseMaskAsDisplayFormat")));
            this.dataUserName.Properties.NullValuePrompt = resources.GetString("dataUserName.Properties.NullValuePrompt");
            this.dataUserName.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("dataUserName.Properties.NullValuePromptShowForEmptyValue")));
            this.dataUserName.StyleController = this.selrivanLayoutControl1;
            resources.ApplyResources(toolTipTitleItem17, "toolTipTitleItem17");
            resources.ApplyResources(toolTipItem17, "toolTipItem17");
            toolTipItem17.LeftIndent = 6;
            superToolTip60.Items.Add(toolTipTitleItem17);
            superToolTip60.Items.Add(toolTipItem17);
            this.dataUserName.SuperTip = superToolTip60;
            // 
            // dataAddress
            // 
            resources.ApplyResources(this.dataAddress, "dataAddress");
            this.dataAddress.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bindingSourceSelected, "Server", true));
            this.dataAddress.Name = "dataAddress";
            this.dataAddress.Properties.AccessibleDescription = resources.GetString("dataAddress.Properties.AccessibleDescription");
            this.dataAddress.Properties.AccessibleName = resources.GetString("dataAddress.Properties.AccessibleName");
            this.dataAddress.Properties.AutoHeight = ((bool)(resources.GetObject("dataAddress.Properties.AutoHeight")));
            this.dataAddress.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("dataAddress.Properties.Mask.AutoComplete")));
            this.dataAddress.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("dataAddress.Properties.Mask.BeepOnError")));
            this.dataAddress.Properties.Mask.EditMask = resources.GetString("dataAddress.Properties.Mask.EditMask");
            this.dataAddress.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("dataAddress.Properties.Mask.IgnoreMaskBlank")));
            this.dataAddress.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("dataAddress.Properties.Mask.MaskType")));
            this.dataAddress.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("dataAddress.Properties.Mask.PlaceHolder")));
            this.dataAddress.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("dataAddress.Properties.Mask.SaveLiteral")));
            this.dataAddress.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("dataAddress.Properties.Mask.ShowPlaceHolders")));
            this.dataAddress.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("dataAddress.Properties.Mask.UseMaskAsDisplayFormat")));
            this.dataAddress.Properties.NullValuePrompt = resources.GetString("dataAddress.Properties.NullValuePrompt");
            this.dataAddress.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("dataAddress.Properties.NullValuePromptShowForEmptyValue")));
            this.dataAddress.StyleController = this.selrivanLayoutControl1;
            resources.ApplyResources(toolTipTitleItem18, "toolTipTitleItem18");
            resources.ApplyResources(toolTipItem18, "toolTipItem18");
            toolTipItem18.LeftIndent = 6;
            superToolTip61.Items.Add(toolTipTitleItem18);
            superToolTip61.Items.Add(toolTipItem18);
            this.dataAddress.SuperTip = superToolTip61;
            // 
            // dataName
            // 
            resources.ApplyResources(this.dataName, "dataName");
            this.dataName.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bindingSourceSelected, "Name", true));
            this.dataName.Name = "dataName";
            this.dataName.Properties.AccessibleDescription = resources.GetString("dataName.Properties.AccessibleDescription");
            this.dataName.Properties.AccessibleName = resources.GetString("dataName.Properties.AccessibleName");
            this.dataName.Properties.AutoHeight = ((bool)(resources.GetObject("dataName.Properties.AutoHeight")));
            this.dataName.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("dataName.Properties.Mask.AutoComplete")));
            this.dataName.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("dataName.Properties.Mask.BeepOnError")));
            this.dataName.Properties.Mask.EditMask = resources.GetString("dataName.Properties.Mask.EditMask");
            this.dataName.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("dataName.Properties.Mask.IgnoreMaskBlank")));
            this.dataName.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("dataName.Properties.Mask.MaskType")));
            this.dataName.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("dataName.Properties.Mask.PlaceHolder")));
            this.dataName.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("dataName.Properties.Mask.SaveLiteral")));
            this.dataName.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("dataName.Properties.Mask.ShowPlaceHolders")));
            this.dataName.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("dataName.Properties.Mask.UseMaskAsDisplayFormat")));
            this.dataName.Properties.NullValuePrompt = resources.GetString("dataName.Properties.NullValuePrompt");
            this.dataName.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("dataName.Properties.NullValuePromptShowForEmptyValue")));
            this.dataName.StyleController = this.selrivanLayoutControl1;
            resources.ApplyResources(toolTipTitleItem19, "toolTipTitleItem19");
            resources.ApplyResources(toolTipItem19, "toolTipItem19");
            toolTipItem19.LeftIndent = 6;
            superToolTip63.Items.Add(toolTipTitleItem19);
            superToolTip63.Items.Add(toolTipItem19);
            this.dataName.SuperTip = superToolTip63;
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
            this.layoutDescription});
            this.tabbedControlGroup1.SelectedPageChanged += new DevExpress.XtraLayout.LayoutTabPageChangedEventHandler(this.tabbedControlGroup1_SelectedPageChanged);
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
            this.layoutIsConsoleMode,
            this.layoutAddress,
            this.layoutAlertCount1,
            this.layoutPort});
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
            this.layoutPassword.TextSize = new System.Drawing.Size(72, 14);
            // 
            // layoutUserName
            // 
            this.layoutUserName.Control = this.dataUserName;
            resources.ApplyResources(this.layoutUserName, "layoutUserName");
            this.layoutUserName.Location = new System.Drawing.Point(0, 154);
            this.layoutUserName.Name = "layoutUserName";
            this.layoutUserName.Size = new System.Drawing.Size(418, 25);
            this.layoutUserName.TextSize = new System.Drawing.Size(72, 14);
            // 
            // layoutName
            // 
            this.layoutName.Control = this.dataName;
            resources.ApplyResources(this.layoutName, "layoutName");
            this.layoutName.Location = new System.Drawing.Point(0, 0);
            this.layoutName.Name = "layoutName";
            this.layoutName.Size = new System.Drawing.Size(288, 25);
            this.layoutName.TextSize = new System.Drawing.Size(72, 14);
            // 
            // layoutDomain
            // 
            this.layoutDomain.Control = this.dataDomain;
            resources.ApplyResources(this.layoutDomain, "layoutDomain");
            this.layoutDomain.Location = new System.Drawing.Point(0, 229);
            this.layoutDomain.Name = "layoutDomain";
            this.layoutDomain.Size = new System.Drawing.Size(418, 25);
            this.layoutDomain.TextSize = new System.Drawing.Size(72, 14);
            // 
            // layoutEnableCredSspSupport
            // 
            this.layoutEnableCredSspSupport.Control = this.dataEnableCredSspSupport;
            resources.ApplyResources(this.layoutEnableCredSspSupport, "layoutEnableCredSspSupport");
            this.layoutEnableCredSspSupport.Location = new System.Drawing.Point(0, 113);
            this.layoutEnableCredSspSupport.Name = "layoutEnableCredSspSupport";
            this.layoutEnableCredSspSupport.Size = new System.Drawing.Size(418, 23);
            this.layoutEnableCredSspSupport.TextSize = new System.Drawing.Size(72, 14);
            // 
            // layoutNonSupportEnableCredSspSupport
            // 
            this.layoutNonSupportEnableCredSspSupport.Control = this.dataNonSupportEnableCredSspSupport;
            resources.ApplyResources(this.layoutNonSupportEnableCredSspSupport, "layoutNonSupportEnableCredSspSupport");
            this.layoutNonSupportEnableCredSspSupport.Location = new System.Drawing.Point(0, 136);
            this.layoutNonSupportEnableCredSspSupport.Name = "layoutNonSupportEnableCredSspSupport";
            this.layoutNonSupportEnableCredSspSupport.Size = new System.Drawing.Size(418, 18);
            this.layoutNonSupportEnableCredSspSupport.TextSize = new System.Drawing.Size(72, 14);
            // 
            // layoutVisiblePassword
            // 
            this.layoutVisiblePassword.Control = this.dataVisiblePassword;
            resources.ApplyResources(this.layoutVisiblePassword, "layoutVisiblePassword");
            this.layoutVisiblePassword.Location = new System.Drawing.Point(0, 204);
            this.layoutVisiblePassword.Name = "layoutVisiblePassword";
            this.layoutVisiblePassword.Size = new System.Drawing.Size(418, 25);
            this.layoutVisiblePassword.TextSize = new System.Drawing.Size(72, 14);
            // 
            // layoutOrder
            // 
            this.layoutOrder.Control = this.dataOrder;
            resources.ApplyResources(this.layoutOrder, "layoutOrder");
            this.layoutOrder.Location = new System.Drawing.Point(0, 254);
            this.layoutOrder.Name = "layoutOrder";
            this.layoutOrder.Size = new System.Drawing.Size(234, 41);
            this.layoutOrder.TextSize = new System.Drawing.Size(72, 14);
            // 
            // emptySpaceItem2
            // 
            this.emptySpaceItem2.AllowHotTrack = false;
            resources.ApplyResources(this.emptySpaceItem2, "emptySpaceItem2");
            this.emptySpaceItem2.Location = new System.Drawing.Point(234, 254);
            this.emptySpaceItem2.Name = "emptySpaceItem2";
            this.emptySpaceItem2.Size = new System.Drawing.Size(184, 41);
            this.emptySpaceItem2.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutMACAddress
            // 
            this.layoutMACAddress.Control = this.dataMACAddress;
            resources.ApplyResources(this.layoutMACAddress, "layoutMACAddress");
            this.layoutMACAddress.Location = new System.Drawing.Point(0, 88);
            this.layoutMACAddress.Name = "layoutMACAddress";
            this.layoutMACAddress.Size = new System.Drawing.Size(418, 25);
            this.layoutMACAddress.TextSize = new System.Drawing.Size(72, 14);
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
            // layoutAddress
            // 
            this.layoutAddress.Control = this.dataAddress;
            resources.ApplyResources(this.layoutAddress, "layoutAddress");
            this.layoutAddress.Location = new System.Drawing.Point(0, 25);
            this.layoutAddress.Name = "layoutAddress";
            this.layoutAddress.Size = new System.Drawing.Size(288, 25);
            this.layoutAddress.TextSize = new System.Drawing.Size(72, 14);
            // 
            // layoutAlertCount1
            // 
            this.layoutAlertCount1.Control = this.dataAlertCount1;
            resources.ApplyResources(this.layoutAlertCount1, "layoutAlertCount1");
            this.layoutAlertCount1.Location = new System.Drawing.Point(288, 46);
            this.layoutAlertCount1.Name = "layoutAlertCount1";
            this.layoutAlertCount1.Size = new System.Drawing.Size(130, 42);
            this.layoutAlertCount1.TextLocation = DevExpress.Utils.Locations.Right;
            this.layoutAlertCount1.TextSize = new System.Drawing.Size(72, 14);
            // 
            // layoutPort
            // 
            this.layoutPort.Control = this.dataPort;
            resources.ApplyResources(this.layoutPort, "layoutPort");
            this.layoutPort.Location = new System.Drawing.Point(0, 50);
            this.layoutPort.Name = "layoutPort";
            this.layoutPort.Size = new System.Drawing.Size(288, 38);
            this.layoutPort.TextSize = new System.Drawing.Size(72, 14);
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
            this.layoutRedirectDriveInfo});
            this.layoutLocalResource.Location = new System.Drawing.Point(0, 0);
            this.layoutLocalResource.Name = "layoutLocalResource";
            this.layoutLocalResource.Size = new System.Drawing.Size(418, 295);
            // 
            // layoutControlItem15
            // 
            this.layoutControlItem15.Control = this.dataLocalResourceMemo;
            resources.ApplyResources(this.layoutControlItem15, "layoutControlItem15");
            this.layoutControlItem15.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem15.Name = "layoutControlItem15";
            this.layoutControlItem15.Size = new System.Drawing.Size(418, 33);
            this.layoutControlItem15.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem15.TextToControlDistance = 0;
            this.layoutControlItem15.TextVisible = false;
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.AllowHotTrack = false;
            resources.ApplyResources(this.emptySpaceItem1, "emptySpaceItem1");
            this.emptySpaceItem1.Location = new System.Drawing.Point(0, 150);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(418, 145);
            this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutRedirectDrives
            // 
            this.layoutRedirectDrives.Control = this.dataRedirectDrives;
            resources.ApplyResources(this.layoutRedirectDrives, "layoutRedirectDrives");
            this.layoutRedirectDrives.Location = new System.Drawing.Point(0, 33);
            this.layoutRedirectDrives.Name = "layoutRedirectDrives";
            this.layoutRedirectDrives.Size = new System.Drawing.Size(418, 23);
            this.layoutRedirectDrives.TextSize = new System.Drawing.Size(72, 14);
            // 
            // layoutRedirectPrinters
            // 
            this.layoutRedirectPrinters.Control = this.dataRedirectPrinters;
            resources.ApplyResources(this.layoutRedirectPrinters, "layoutRedirectPrinters");
            this.layoutRedirectPrinters.Location = new System.Drawing.Point(0, 81);
            this.layoutRedirectPrinters.Name = "layoutRedirectPrinters";
            this.layoutRedirectPrinters.Size = new System.Drawing.Size(418, 23);
            this.layoutRedirectPrinters.TextSize = new System.Drawing.Size(72, 14);
            // 
            // layoutSmartCards
            // 
            this.layoutSmartCards.Control = this.dataSmartCards;
            resources.ApplyResources(this.layoutSmartCards, "layoutSmartCards");
            this.layoutSmartCards.Location = new System.Drawing.Point(0, 104);
            this.layoutSmartCards.Name = "layoutSmartCards";
            this.layoutSmartCards.Size = new System.Drawing.Size(418, 23);
            this.layoutSmartCards.TextSize = new System.Drawing.Size(72, 14);
            // 
            // layoutRedirectPorts
            // 
            this.layoutRedirectPorts.Control = this.dataRedirectPorts;
            resources.ApplyResources(this.layoutRedirectPorts, "layoutRedirectPorts");
            this.layoutRedirectPorts.Location = new System.Drawing.Point(0, 127);
            this.layoutRedirectPorts.Name = "layoutRedirectPorts";
            this.layoutRedirectPorts.Size = new System.Drawing.Size(418, 23);
            this.layoutRedirectPorts.TextSize = new System.Drawing.Size(72, 14);
            // 
            // layoutRedirectDriveInfo
            // 
            this.layoutRedirectDriveInfo.Control = this.dataRedirectDriveInfo;
            resources.ApplyResources(this.layoutRedirectDriveInfo, "layoutRedirectDriveInfo");
            this.layoutRedirectDriveInfo.Location = new System.Drawing.Point(0, 56);
            this.layoutRedirectDriveInfo.Name = "layoutRedirectDriveInfo";
            this.layoutRedirectDriveInfo.Size = new System.Drawing.Size(418, 25);
            this.layoutRedirectDriveInfo.TextSize = new System.Drawing.Size(72, 14);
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
            this.layoutScreenSize2.TextSize = new System.Drawing.Size(72, 14);
            // 
            // layoutWidth
            // 
            this.layoutWidth.Control = this.dataWidth;
            resources.ApplyResources(this.layoutWidth, "layoutWidth");
            this.layoutWidth.Location = new System.Drawing.Point(0, 164);
            this.layoutWidth.Name = "layoutWidth";
            this.layoutWidth.Size = new System.Drawing.Size(219, 25);
            this.layoutWidth.TextSize = new System.Drawing.Size(72, 14);
            // 
            // layoutHeight
            // 
            this.layoutHeight.Control = this.dataHeight;
            resources.ApplyResources(this.layoutHeight, "layoutHeight");
            this.layoutHeight.Location = new System.Drawing.Point(219, 164);
            this.layoutHeight.Name = "layoutHeight";
            this.layoutHeight.Size = new System.Drawing.Size(191, 25);
            this.layoutHeight.TextSize = new System.Drawing.Size(72, 14);
            // 
            // layoutScreenSizeType
            // 
            this.layoutScreenSizeType.Control = this.dataScreenSizeType;
            resources.ApplyResources(this.layoutScreenSizeType, "layoutScreenSizeType");
            this.layoutScreenSizeType.Location = new System.Drawing.Point(0, 0);
            this.layoutScreenSizeType.Name = "layoutScreenSizeType";
            this.layoutScreenSizeType.Size = new System.Drawing.Size(410, 115);
            this.layoutScreenSizeType.TextSize = new System.Drawing.Size(72, 14);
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
            this.layoutScreenColor.TextSize = new System.Drawing.Size(72, 14);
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
            resources.ApplyResources(this.selrivanPanelControl1, "selrivanPanelControl1");
            this.selrivanPanelControl1.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("selrivanPanelControl1.Appearance.BackColor")));
            this.selrivanPanelControl1.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("selrivanPanelControl1.Appearance.GradientMode")));
            this.selrivanPanelControl1.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("selrivanPanelControl1.Appearance.Image")));
            this.selrivanPanelControl1.Appearance.Options.UseBackColor = true;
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
            resources.ApplyResources(this.selrivanPanelControl2, "selrivanPanelControl2");
            this.selrivanPanelControl2.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("selrivanPanelControl2.Appearance.BackColor")));
            this.selrivanPanelControl2.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("selrivanPanelControl2.Appearance.GradientMode")));
            this.selrivanPanelControl2.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("selrivanPanelControl2.Appearance.Image")));
            this.selrivanPanelControl2.Appearance.Options.UseBackColor = true;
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
            resources.ApplyResources(this.selrivanPanelControl3, "selrivanPanelControl3");
            this.selrivanPanelControl3.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("selrivanPanelControl3.Appearance.BackColor")));
            this.selrivanPanelControl3.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("selrivanPanelControl3.Appearance.GradientMode")));
            this.selrivanPanelControl3.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("selrivanPanelControl3.Appearance.Image")));
            this.selrivanPanelControl3.Appearance.Options.UseBackColor = true;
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
            ((System.ComponentModel.ISupportInitialize)(this.dataAlertCount1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSourceSelected)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataSetSelected)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataCheckAvailable.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataMACAddress.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataOrder.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataVisiblePassword.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataRedirectDriveInfo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataRedirectPorts.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataSmartCards.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataRedirectPrinters.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataRedirectDrives.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataLocalResourceMemo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataEnableCredSspSupport.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataIsSmartSizing.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataScreenColor.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).EndInit();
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
            ((System.ComponentModel.ISupportInitialize)(this.layoutIsConsoleMode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutAddress)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutAlertCount1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutPort)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutLocalResource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem15)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutRedirectDrives)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutRedirectPrinters)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutSmartCards)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutRedirectPorts)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutRedirectDriveInfo)).EndInit();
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
    }
}
