namespace SELRIVAN.Applications.SELRIVANRemoteDesktop.IxneNo.Commons
{
    partial class MainForm
    {
        /// <summary>
        /// Designerのサポートに必要なメソッドです。  
        /// このメソッドの内容をコード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            DevExpress.XtraTreeList.StyleFormatConditions.StyleFormatCondition styleFormatCondition1 = new DevExpress.XtraTreeList.StyleFormatConditions.StyleFormatCondition();
            DevExpress.XtraTreeList.StyleFormatConditions.StyleFormatCondition styleFormatCondition2 = new DevExpress.XtraTreeList.StyleFormatConditions.StyleFormatCondition();
            this.colCheckAvailable = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.repositoryItemCheckEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.colNotAvailableCount = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.selrivanBarManager1 = new SELRIVAN.Commons.BrilaNor.Windows.Bar.SELRIVANBarManager(this.components);
            this.barMainTool = new DevExpress.XtraBars.Bar();
            this.barConnect = new DevExpress.XtraBars.BarButtonItem();
            this.barDisconnect = new DevExpress.XtraBars.BarButtonItem();
            this.barNew = new DevExpress.XtraBars.BarButtonItem();
            this.barEdit = new DevExpress.XtraBars.BarButtonItem();
            this.barCopy = new DevExpress.XtraBars.BarButtonItem();
            this.barDelete = new DevExpress.XtraBars.BarButtonItem();
            this.barNewFolder = new DevExpress.XtraBars.BarButtonItem();
            this.selrivanStandaloneBarDockControl1 = new SELRIVAN.Commons.BrilaNor.Windows.Bar.SELRIVANStandaloneBarDockControl();
            this.barMainMenu = new DevExpress.XtraBars.Bar();
            this.barFile = new DevExpress.XtraBars.BarSubItem();
            this.barOpen = new DevExpress.XtraBars.BarButtonItem();
            this.barWrite = new DevExpress.XtraBars.BarButtonItem();
            this.barSave = new DevExpress.XtraBars.BarButtonItem();
            this.barExit = new DevExpress.XtraBars.BarButtonItem();
            this.barEditMenu = new DevExpress.XtraBars.BarSubItem();
            this.barScreenCapture = new DevExpress.XtraBars.BarButtonItem();
            this.barScreenCaptureByHand = new DevExpress.XtraBars.BarButtonItem();
            this.barView = new DevExpress.XtraBars.BarSubItem();
            this.barSubItem2 = new DevExpress.XtraBars.BarSubItem();
            this.barFlat = new DevExpress.XtraBars.BarCheckItem();
            this.barUltraFlat = new DevExpress.XtraBars.BarCheckItem();
            this.barStyle3D = new DevExpress.XtraBars.BarCheckItem();
            this.barOffice2003 = new DevExpress.XtraBars.BarCheckItem();
            this.barWindowsXP = new DevExpress.XtraBars.BarCheckItem();
            this.barSkins = new DevExpress.XtraBars.BarSubItem();
            this.barSubItem4 = new DevExpress.XtraBars.BarSubItem();
            this.barMainStatusBar = new DevExpress.XtraBars.BarCheckItem();
            this.barAdvancedPropertiesBar = new DevExpress.XtraBars.BarCheckItem();
            this.barPowerBar = new DevExpress.XtraBars.BarCheckItem();
            this.barResetToolBar = new DevExpress.XtraBars.BarButtonItem();
            this.barSubItem3 = new DevExpress.XtraBars.BarSubItem();
            this.barConnectionInfoDockingBar = new DevExpress.XtraBars.BarCheckItem();
            this.barResetDockManager = new DevExpress.XtraBars.BarButtonItem();
            this.barSmartSizing = new DevExpress.XtraBars.BarCheckItem();
            this.barOption = new DevExpress.XtraBars.BarButtonItem();
            this.barWindow = new DevExpress.XtraBars.BarMdiChildrenListItem();
            this.barSubItem1 = new DevExpress.XtraBars.BarSubItem();
            this.barCheckUpdate = new DevExpress.XtraBars.BarButtonItem();
            this.barAbout = new DevExpress.XtraBars.BarButtonItem();
            this.barTest = new DevExpress.XtraBars.BarButtonItem();
            this.barMainStatus = new DevExpress.XtraBars.Bar();
            this.barStatus = new DevExpress.XtraBars.BarStaticItem();
            this.barAdvancedProperties = new DevExpress.XtraBars.Bar();
            this.barPopupWindow = new DevExpress.XtraBars.BarButtonItem();
            this.barPower = new DevExpress.XtraBars.Bar();
            this.barPowerOn = new DevExpress.XtraBars.BarButtonItem();
            this.barShutdown = new DevExpress.XtraBars.BarButtonItem();
            this.barReboot = new DevExpress.XtraBars.BarButtonItem();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.selrivanTabbedMdiManager1 = new SELRIVAN.Commons.BrilaNor.Windows.Bar.SELRIVANTabbedMdiManager(this.components);
            this.selrivanDockManager1 = new SELRIVAN.Commons.BrilaNor.Windows.Bar.SELRIVANDockManager();
            this.dockConnectionInfo = new DevExpress.XtraBars.Docking.DockPanel();
            this.dockPanel1_Container = new DevExpress.XtraBars.Docking.ControlContainer();
            this.selrivanTreeList1 = new SELRIVAN.Commons.BrilaNor.Windows.List.SELRIVANTreeList();
            this.colName = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colSortOrder = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colAlertCount1 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.bindingSourceList = new System.Windows.Forms.BindingSource(this.components);
            this.dataSetList = new SELRIVAN.Applications.SELRIVANRemoteDesktop.PelveNor.RemoteDesktop.SELRIVANRemoteDesktopDataSet();
            this.repositoryItemImageComboBox1 = new DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox();
            this.imageListTreeList = new System.Windows.Forms.ImageList(this.components);
            this.selrivanPopupMenu1 = new SELRIVAN.Commons.BrilaNor.Windows.Bar.SELRIVANPopupMenu();
            this.selrivanTimer = new System.Windows.Forms.Timer(this.components);
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.selrivanBarManager1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.selrivanTabbedMdiManager1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.selrivanDockManager1)).BeginInit();
            this.dockConnectionInfo.SuspendLayout();
            this.dockPanel1_Container.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.selrivanTreeList1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSourceList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataSetList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemImageComboBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.selrivanPopupMenu1)).BeginInit();
            this.SuspendLayout();
            // 
            // colCheckAvailable
            // 
            resources.ApplyResources(this.colCheckAvailable, "colCheckAvailable");
            this.colCheckAvailable.ColumnEdit = this.repositoryItemCheckEdit1;
            this.colCheckAvailable.Name = "colCheckAvailable";
            this.colCheckAvailable.OptionsColumn.FixedWidth = true;
            // 
            // repositoryItemCheckEdit1
            // 
            resources.ApplyResources(this.repositoryItemCheckEdit1, "repositoryItemCheckEdit1");
            this.repositoryItemCheckEdit1.Name = "repositoryItemCheckEdit1";
            this.repositoryItemCheckEdit1.NullStyle = DevExpress.XtraEditors.Controls.StyleIndeterminate.Unchecked;
            // 
            // colNotAvailableCount
            // 
            resources.ApplyResources(this.colNotAvailableCount, "colNotAvailableCount");
            this.colNotAvailableCount.FieldName = "NotAvailableCount";
            this.colNotAvailableCount.Name = "colNotAvailableCount";
            // 
            // selrivanBarManager1
            // 
            this.selrivanBarManager1.AllowCustomization = false;
            this.selrivanBarManager1.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.barMainTool,
            this.barMainMenu,
            this.barMainStatus,
            this.barAdvancedProperties,
            this.barPower});
            this.selrivanBarManager1.DockControls.Add(this.barDockControlTop);
            this.selrivanBarManager1.DockControls.Add(this.barDockControlBottom);
            this.selrivanBarManager1.DockControls.Add(this.barDockControlLeft);
            this.selrivanBarManager1.DockControls.Add(this.barDockControlRight);
            this.selrivanBarManager1.DockControls.Add(this.selrivanStandaloneBarDockControl1);
            this.selrivanBarManager1.Form = this;
            this.selrivanBarManager1.Images = this.imageList1;
            this.selrivanBarManager1.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.barFile,
            this.barConnect,
            this.barDisconnect,
            this.barNew,
            this.barEditMenu,
            this.barEdit,
            this.barDelete,
            this.barCopy,
            this.barNewFolder,
            this.barView,
            this.barSubItem2,
            this.barFlat,
            this.barUltraFlat,
            this.barStyle3D,
            this.barOffice2003,
            this.barWindowsXP,
            this.barSkins,
            this.barWindow,
            this.barSubItem1,
            this.barAbout,
            this.barExit,
            this.barSmartSizing,
            this.barScreenCapture,
            this.barScreenCaptureByHand,
            this.barStatus,
            this.barPopupWindow,
            this.barPowerOn,
            this.barShutdown,
            this.barReboot,
            this.barSubItem3,
            this.barConnectionInfoDockingBar,
            this.barSubItem4,
            this.barMainStatusBar,
            this.barAdvancedPropertiesBar,
            this.barPowerBar,
            this.barOption,
            this.barCheckUpdate,
            this.barResetToolBar,
            this.barResetDockManager,
            this.barTest,
            this.barOpen,
            this.barWrite,
            this.barSave});
            this.selrivanBarManager1.LayoutVersion = "1.1";
            this.selrivanBarManager1.MainMenu = this.barMainMenu;
            this.selrivanBarManager1.MaxItemId = 50;
            this.selrivanBarManager1.StatusBar = this.barMainStatus;
            this.selrivanBarManager1.LayoutUpgrade += new DevExpress.Utils.LayoutUpgadeEventHandler(this.selrivanBarManager1_LayoutUpgrade);
            // 
            // barMainTool
            // 
            this.barMainTool.BarName = "Tools";
            this.barMainTool.DockCol = 0;
            this.barMainTool.DockRow = 0;
            this.barMainTool.DockStyle = DevExpress.XtraBars.BarDockStyle.Standalone;
            this.barMainTool.FloatLocation = new System.Drawing.Point(579, 344);
            this.barMainTool.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barConnect),
            new DevExpress.XtraBars.LinkPersistInfo(this.barDisconnect),
            new DevExpress.XtraBars.LinkPersistInfo(this.barNew, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.barEdit),
            new DevExpress.XtraBars.LinkPersistInfo(this.barCopy),
            new DevExpress.XtraBars.LinkPersistInfo(this.barDelete),
            new DevExpress.XtraBars.LinkPersistInfo(this.barNewFolder, true)});
            this.barMainTool.OptionsBar.AllowQuickCustomization = false;
            this.barMainTool.OptionsBar.DisableClose = true;
            this.barMainTool.OptionsBar.DrawDragBorder = false;
            this.barMainTool.OptionsBar.MultiLine = true;
            this.barMainTool.OptionsBar.UseWholeRow = true;
            this.barMainTool.StandaloneBarDockControl = this.selrivanStandaloneBarDockControl1;
            resources.ApplyResources(this.barMainTool, "barMainTool");
            // 
            // barConnect
            // 
            resources.ApplyResources(this.barConnect, "barConnect");
            this.barConnect.Id = 1;
            this.barConnect.ImageIndex = 2;
            this.barConnect.Name = "barConnect";
            this.barConnect.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barConnect_ItemClick);
            // 
            // barDisconnect
            // 
            resources.ApplyResources(this.barDisconnect, "barDisconnect");
            this.barDisconnect.Id = 2;
            this.barDisconnect.ImageIndex = 7;
            this.barDisconnect.Name = "barDisconnect";
            this.barDisconnect.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barDisconnect_ItemClick);
            // 
            // barNew
            // 
            resources.ApplyResources(this.barNew, "barNew");
            this.barNew.Id = 3;
            this.barNew.ImageIndex = 0;
            this.barNew.Name = "barNew";
            this.barNew.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barNew_ItemClick);
            // 
            // barEdit
            // 
            resources.ApplyResources(this.barEdit, "barEdit");
            this.barEdit.Id = 5;
            this.barEdit.ImageIndex = 1;
            this.barEdit.Name = "barEdit";
            this.barEdit.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barEdit_ItemClick);
            // 
            // barCopy
            // 
            resources.ApplyResources(this.barCopy, "barCopy");
            this.barCopy.Id = 7;
            this.barCopy.ImageIndex = 13;
            this.barCopy.Name = "barCopy";
            this.barCopy.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barCopy_ItemClick);
            // 
            // barDelete
            // 
            resources.ApplyResources(this.barDelete, "barDelete");
            this.barDelete.Id = 6;
            this.barDelete.ImageIndex = 5;
            this.barDelete.Name = "barDelete";
            this.barDelete.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barDelete_ItemClick);
            // 
            // barNewFolder
            // 
            resources.ApplyResources(this.barNewFolder, "barNewFolder");
            this.barNewFolder.Id = 8;
            this.barNewFolder.ImageIndex = 14;
            this.barNewFolder.Name = "barNewFolder";
            this.barNewFolder.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barNewFolder_ItemClick);
            // 
            // selrivanStandaloneBarDockControl1
            // 
            resources.ApplyResources(this.selrivanStandaloneBarDockControl1, "selrivanStandaloneBarDockControl1");
            this.selrivanStandaloneBarDockControl1.CausesValidation = false;
            this.selrivanStandaloneBarDockControl1.Name = "selrivanStandaloneBarDockControl1";
            // 
            // barMainMenu
            // 
            this.barMainMenu.BarName = "Main menu";
            this.barMainMenu.DockCol = 0;
            this.barMainMenu.DockRow = 0;
            this.barMainMenu.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.barMainMenu.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barFile),
            new DevExpress.XtraBars.LinkPersistInfo(this.barEditMenu),
            new DevExpress.XtraBars.LinkPersistInfo(this.barView),
            new DevExpress.XtraBars.LinkPersistInfo(this.barWindow),
            new DevExpress.XtraBars.LinkPersistInfo(this.barSubItem1)});
            this.barMainMenu.OptionsBar.AllowQuickCustomization = false;
            this.barMainMenu.OptionsBar.MultiLine = true;
            this.barMainMenu.OptionsBar.UseWholeRow = true;
            resources.ApplyResources(this.barMainMenu, "barMainMenu");
            // 
            // barFile
            // 
            resources.ApplyResources(this.barFile, "barFile");
            this.barFile.Id = 0;
            this.barFile.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barConnect),
            new DevExpress.XtraBars.LinkPersistInfo(this.barDisconnect),
            new DevExpress.XtraBars.LinkPersistInfo(this.barOpen, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.barWrite),
            new DevExpress.XtraBars.LinkPersistInfo(this.barSave, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.barExit, true)});
            this.barFile.MergeOrder = 10;
            this.barFile.MergeType = DevExpress.XtraBars.BarMenuMerge.MergeItems;
            this.barFile.Name = "barFile";
            // 
            // barOpen
            // 
            resources.ApplyResources(this.barOpen, "barOpen");
            this.barOpen.Id = 43;
            this.barOpen.ImageIndex = 3;
            this.barOpen.Name = "barOpen";
            this.barOpen.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barOpen_ItemClick);
            // 
            // barWrite
            // 
            resources.ApplyResources(this.barWrite, "barWrite");
            this.barWrite.Id = 44;
            this.barWrite.ImageIndex = 4;
            this.barWrite.Name = "barWrite";
            this.barWrite.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barWrite_ItemClick);
            // 
            // barSave
            // 
            resources.ApplyResources(this.barSave, "barSave");
            this.barSave.Id = 45;
            this.barSave.ImageIndex = 4;
            this.barSave.Name = "barSave";
            this.barSave.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barSave_ItemClick);
            // 
            // barExit
            // 
            resources.ApplyResources(this.barExit, "barExit");
            this.barExit.Id = 20;
            this.barExit.MergeOrder = 999;
            this.barExit.Name = "barExit";
            this.barExit.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barExit_ItemClick);
            // 
            // barEditMenu
            // 
            resources.ApplyResources(this.barEditMenu, "barEditMenu");
            this.barEditMenu.Id = 4;
            this.barEditMenu.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barNew),
            new DevExpress.XtraBars.LinkPersistInfo(this.barEdit),
            new DevExpress.XtraBars.LinkPersistInfo(this.barCopy),
            new DevExpress.XtraBars.LinkPersistInfo(this.barDelete),
            new DevExpress.XtraBars.LinkPersistInfo(this.barScreenCapture, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.barScreenCaptureByHand)});
            this.barEditMenu.MergeOrder = 20;
            this.barEditMenu.Name = "barEditMenu";
            // 
            // barScreenCapture
            // 
            resources.ApplyResources(this.barScreenCapture, "barScreenCapture");
            this.barScreenCapture.Id = 23;
            this.barScreenCapture.ImageIndex = 8;
            this.barScreenCapture.Name = "barScreenCapture";
            this.barScreenCapture.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barScreenCapture_ItemClick);
            // 
            // barScreenCaptureByHand
            // 
            resources.ApplyResources(this.barScreenCaptureByHand, "barScreenCaptureByHand");
            this.barScreenCaptureByHand.Id = 24;
            this.barScreenCaptureByHand.ImageIndex = 10;
            this.barScreenCaptureByHand.Name = "barScreenCaptureByHand";
            this.barScreenCaptureByHand.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barScreenCaptureByHand_ItemClick);
            // 
            // barView
            // 
            resources.ApplyResources(this.barView, "barView");
            this.barView.Id = 9;
            this.barView.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barSubItem2, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.barSubItem4, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.barSubItem3),
            new DevExpress.XtraBars.LinkPersistInfo(this.barSmartSizing, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.barOption, true) });
            this.barView.MergeOrder = 30;
            this.barView.Name = "barView";
            // 
            // barSubItem2
            // 
            resources.ApplyResources(this.barSubItem2, "barSubItem2");
            this.barSubItem2.Id = 10;
            this.barSubItem2.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barFlat),
            new DevExpress.XtraBars.LinkPersistInfo(this.barUltraFlat),
            new DevExpress.XtraBars.LinkPersistInfo(this.barStyle3D),
            new DevExpress.XtraBars.LinkPersistInfo(this.barOffice2003),
            new DevExpress.XtraBars.LinkPersistInfo(this.barWindowsXP),
            new DevExpress.XtraBars.LinkPersistInfo(this.barSkins)});
            this.barSubItem2.Name = "barSubItem2";
            // 
            // barFlat
            // 
            resources.ApplyResources(this.barFlat, "barFlat");
            this.barFlat.GroupIndex = 1;
            this.barFlat.Id = 11;
            this.barFlat.Name = "barFlat";
            // 
            // barUltraFlat
            // 
            resources.ApplyResources(this.barUltraFlat, "barUltraFlat");
            this.barUltraFlat.GroupIndex = 1;
            this.barUltraFlat.Id = 12;
            this.barUltraFlat.Name = "barUltraFlat";
            // 
            // barStyle3D
            // 
            resources.ApplyResources(this.barStyle3D, "barStyle3D");
            this.barStyle3D.GroupIndex = 1;
            this.barStyle3D.Id = 13;
            this.barStyle3D.Name = "barStyle3D";
            // 
            // barOffice2003
            // 
            resources.ApplyResources(this.barOffice2003, "barOffice2003");
            this.barOffice2003.GroupIndex = 1;
            this.barOffice2003.Id = 14;
            this.barOffice2003.Name = "barOffice2003";
            // 
            // barWindowsXP
            // 
            resources.ApplyResources(this.barWindowsXP, "barWindowsXP");
            this.barWindowsXP.GroupIndex = 1;
            this.barWindowsXP.Id = 15;
            this.barWindowsXP.Name = "barWindowsXP";
            // 
            // barSkins
            // 
            resources.ApplyResources(this.barSkins, "barSkins");
            this.barSkins.Id = 16;
            this.barSkins.Name = "barSkins";
            // 
            // barSubItem4
            // 
            resources.ApplyResources(this.barSubItem4, "barSubItem4");
            this.barSubItem4.Id = 32;
            this.barSubItem4.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barMainStatusBar),
            new DevExpress.XtraBars.LinkPersistInfo(this.barAdvancedPropertiesBar),
            new DevExpress.XtraBars.LinkPersistInfo(this.barPowerBar),
            new DevExpress.XtraBars.LinkPersistInfo(this.barResetToolBar, true)});
            this.barSubItem4.Name = "barSubItem4";
            // 
            // barMainStatusBar
            // 
            resources.ApplyResources(this.barMainStatusBar, "barMainStatusBar");
            this.barMainStatusBar.Id = 34;
            this.barMainStatusBar.Name = "barMainStatusBar";
            this.barMainStatusBar.CheckedChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.barMainStatusBar_CheckedChanged);
            // 
            // barAdvancedPropertiesBar
            // 
            resources.ApplyResources(this.barAdvancedPropertiesBar, "barAdvancedPropertiesBar");
            this.barAdvancedPropertiesBar.Id = 35;
            this.barAdvancedPropertiesBar.Name = "barAdvancedPropertiesBar";
            this.barAdvancedPropertiesBar.CheckedChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.barAdvancedPropertiesBar_CheckedChanged);
            // 
            // barPowerBar
            // 
            resources.ApplyResources(this.barPowerBar, "barPowerBar");
            this.barPowerBar.Id = 36;
            this.barPowerBar.Name = "barPowerBar";
            this.barPowerBar.CheckedChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.barPowerBar_CheckedChanged);
            // 
            // barResetToolBar
            // 
            resources.ApplyResources(this.barResetToolBar, "barResetToolBar");
            this.barResetToolBar.Id = 39;
            this.barResetToolBar.Name = "barResetToolBar";
            this.barResetToolBar.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barResetToolBar_ItemClick);
            // 
            // barSubItem3
            // 
            resources.ApplyResources(this.barSubItem3, "barSubItem3");
            this.barSubItem3.Id = 30;
            this.barSubItem3.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barConnectionInfoDockingBar),
            new DevExpress.XtraBars.LinkPersistInfo(this.barResetDockManager, true)});
            this.barSubItem3.Name = "barSubItem3";
            // 
            // barConnectionInfoDockingBar
            // 
            resources.ApplyResources(this.barConnectionInfoDockingBar, "barConnectionInfoDockingBar");
            this.barConnectionInfoDockingBar.Id = 31;
            this.barConnectionInfoDockingBar.Name = "barConnectionInfoDockingBar";
            this.barConnectionInfoDockingBar.CheckedChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.barConnectionInfoDockingBar_CheckedChanged);
            // 
            // barResetDockManager
            // 
            resources.ApplyResources(this.barResetDockManager, "barResetDockManager");
            this.barResetDockManager.Id = 40;
            this.barResetDockManager.Name = "barResetDockManager";
            this.barResetDockManager.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barResetDockManager_ItemClick);
            // 
            // barSmartSizing
            // 
            resources.ApplyResources(this.barSmartSizing, "barSmartSizing");
            this.barSmartSizing.Id = 22;
            this.barSmartSizing.ImageIndex = 11;
            this.barSmartSizing.Name = "barSmartSizing";
            this.barSmartSizing.CheckedChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.barSmartSizing_CheckedChanged);
            // 
            // barOption
            // 
            resources.ApplyResources(this.barOption, "barOption");
            this.barOption.Id = 37;
            this.barOption.Name = "barOption";
            this.barOption.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barOption_ItemClick);
            // 
            // barWindow
            // 
            resources.ApplyResources(this.barWindow, "barWindow");
            this.barWindow.Id = 17;
            this.barWindow.MergeOrder = 80;
            this.barWindow.Name = "barWindow";
            // 
            // barSubItem1
            // 
            resources.ApplyResources(this.barSubItem1, "barSubItem1");
            this.barSubItem1.Id = 18;
            this.barSubItem1.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barCheckUpdate),
            new DevExpress.XtraBars.LinkPersistInfo(this.barAbout),
            new DevExpress.XtraBars.LinkPersistInfo(this.barTest, true)});
            this.barSubItem1.MergeOrder = 90;
            this.barSubItem1.Name = "barSubItem1";
            // 
            // barCheckUpdate
            // 
            resources.ApplyResources(this.barCheckUpdate, "barCheckUpdate");
            this.barCheckUpdate.Id = 38;
            this.barCheckUpdate.Name = "barCheckUpdate";
            this.barCheckUpdate.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barCheckUpdate_ItemClick);
            // 
            // barAbout
            // 
            resources.ApplyResources(this.barAbout, "barAbout");
            this.barAbout.Id = 19;
            this.barAbout.Name = "barAbout";
            this.barAbout.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barAbout_ItemClick);
            // 
            // barTest
            // 
            resources.ApplyResources(this.barTest, "barTest");
            this.barTest.Id = 41;
            this.barTest.Name = "barTest";
            this.barTest.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            this.barTest.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barTest_ItemClick);
            // 
            // barMainStatus
            // 
            this.barMainStatus.BarName = "Status bar";
            this.barMainStatus.CanDockStyle = DevExpress.XtraBars.BarCanDockStyle.Bottom;
            this.barMainStatus.DockCol = 0;
            this.barMainStatus.DockRow = 0;
            this.barMainStatus.DockStyle = DevExpress.XtraBars.BarDockStyle.Bottom;
            this.barMainStatus.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barStatus)});
            this.barMainStatus.OptionsBar.AllowQuickCustomization = false;
            this.barMainStatus.OptionsBar.DrawDragBorder = false;
            this.barMainStatus.OptionsBar.UseWholeRow = true;
            resources.ApplyResources(this.barMainStatus, "barMainStatus");
            // 
            // barStatus
            // 
            this.barStatus.Border = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.barStatus.Id = 25;
            this.barStatus.Name = "barStatus";
            this.barStatus.TextAlignment = System.Drawing.StringAlignment.Near;
            // 
            // barAdvancedProperties
            // 
            this.barAdvancedProperties.BarName = "AdvancedProperties";
            this.barAdvancedProperties.DockCol = 0;
            this.barAdvancedProperties.DockRow = 1;
            this.barAdvancedProperties.DockStyle = DevExpress.XtraBars.BarDockStyle.Standalone;
            this.barAdvancedProperties.FloatLocation = new System.Drawing.Point(623, 418);
            this.barAdvancedProperties.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barSmartSizing),
            new DevExpress.XtraBars.LinkPersistInfo(this.barScreenCapture),
            new DevExpress.XtraBars.LinkPersistInfo(this.barScreenCaptureByHand),
            new DevExpress.XtraBars.LinkPersistInfo(this.barPopupWindow)});
            this.barAdvancedProperties.OptionsBar.AllowQuickCustomization = false;
            this.barAdvancedProperties.OptionsBar.MultiLine = true;
            this.barAdvancedProperties.StandaloneBarDockControl = this.selrivanStandaloneBarDockControl1;
            resources.ApplyResources(this.barAdvancedProperties, "barAdvancedProperties");
            // 
            // barPopupWindow
            // 
            resources.ApplyResources(this.barPopupWindow, "barPopupWindow");
            this.barPopupWindow.Id = 26;
            this.barPopupWindow.ImageIndex = 12;
            this.barPopupWindow.Name = "barPopupWindow";
            this.barPopupWindow.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barPopupWindow_ItemClick);
            // 
            // barPower
            // 
            this.barPower.BarName = "電源操作";
            this.barPower.DockCol = 1;
            this.barPower.DockRow = 1;
            this.barPower.DockStyle = DevExpress.XtraBars.BarDockStyle.Standalone;
            this.barPower.FloatLocation = new System.Drawing.Point(600, 461);
            this.barPower.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.Width, this.barPowerOn, "", false, true, true, 0, null, DevExpress.XtraBars.BarItemPaintStyle.Standard, "", ""),
            new DevExpress.XtraBars.LinkPersistInfo(this.barShutdown),
            new DevExpress.XtraBars.LinkPersistInfo(this.barReboot)});
            this.barPower.Offset = 113;
            this.barPower.OptionsBar.AllowQuickCustomization = false;
            this.barPower.OptionsBar.MultiLine = true;
            this.barPower.StandaloneBarDockControl = this.selrivanStandaloneBarDockControl1;
            resources.ApplyResources(this.barPower, "barPower");
            // 
            // barPowerOn
            // 
            resources.ApplyResources(this.barPowerOn, "barPowerOn");
            this.barPowerOn.Id = 27;
            this.barPowerOn.ImageIndex = 15;
            this.barPowerOn.Name = "barPowerOn";
            this.barPowerOn.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barPowerOn_ItemClick);
            // 
            // barShutdown
            // 
            resources.ApplyResources(this.barShutdown, "barShutdown");
            this.barShutdown.Id = 28;
            this.barShutdown.ImageIndex = 16;
            this.barShutdown.Name = "barShutdown";
            this.barShutdown.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barShutdown_ItemClick);
            // 
            // barReboot
            // 
            resources.ApplyResources(this.barReboot, "barReboot");
            this.barReboot.Id = 29;
            this.barReboot.ImageIndex = 17;
            this.barReboot.Name = "barReboot";
            this.barReboot.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barReboot_ItemClick);
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            resources.ApplyResources(this.barDockControlTop, "barDockControlTop");
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            resources.ApplyResources(this.barDockControlBottom, "barDockControlBottom");
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            resources.ApplyResources(this.barDockControlLeft, "barDockControlLeft");
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            resources.ApplyResources(this.barDockControlRight, "barDockControlRight");
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Magenta;
            this.imageList1.Images.SetKeyName(0, "NewDocument.bmp");
            this.imageList1.Images.SetKeyName(1, "EditInformation.bmp");
            this.imageList1.Images.SetKeyName(2, "networkConnections.bmp");
            this.imageList1.Images.SetKeyName(3, "OpenFolder.bmp");
            this.imageList1.Images.SetKeyName(4, "Save.bmp");
            this.imageList1.Images.SetKeyName(5, "delete.bmp");
            this.imageList1.Images.SetKeyName(6, "Control_CTRL_ALT_DEL.ico");
            this.imageList1.Images.SetKeyName(7, "NoAction.bmp");
            this.imageList1.Images.SetKeyName(8, "camera.bmp");
            this.imageList1.Images.SetKeyName(9, "Repeat.bmp");
            this.imageList1.Images.SetKeyName(10, "camera.ico");
            this.imageList1.Images.SetKeyName(11, "fit_16.ico");
            this.imageList1.Images.SetKeyName(12, "AppWindow.bmp");
            this.imageList1.Images.SetKeyName(13, "Copy.bmp");
            this.imageList1.Images.SetKeyName(14, "NewFolder.bmp");
            this.imageList1.Images.SetKeyName(15, "FormRun.bmp");
            this.imageList1.Images.SetKeyName(16, "Stop.bmp");
            this.imageList1.Images.SetKeyName(17, "Restart.bmp");
            // 
            // selrivanTabbedMdiManager1
            // 
            this.selrivanTabbedMdiManager1.FloatOnDoubleClick = DevExpress.Utils.DefaultBoolean.True;
            this.selrivanTabbedMdiManager1.FloatOnDrag = DevExpress.Utils.DefaultBoolean.True;
            this.selrivanTabbedMdiManager1.FloatPageDragMode = DevExpress.XtraTabbedMdi.FloatPageDragMode.Preview;
            this.selrivanTabbedMdiManager1.MdiParent = this;
            this.selrivanTabbedMdiManager1.BeginFloating += new DevExpress.XtraTabbedMdi.FloatingCancelEventHandler(this.selrivanTabbedMdiManager1_BeginFloating);
            this.selrivanTabbedMdiManager1.EndFloating += new DevExpress.XtraTabbedMdi.FloatingEventHandler(this.selrivanTabbedMdiManager1_EndFloating);
            this.selrivanTabbedMdiManager1.BeginDocking += new DevExpress.XtraTabbedMdi.FloatingCancelEventHandler(this.selrivanTabbedMdiManager1_BeginDocking);
            this.selrivanTabbedMdiManager1.EndDocking += new DevExpress.XtraTabbedMdi.FloatingEventHandler(this.selrivanTabbedMdiManager1_EndDocking);
            // 
            // selrivanDockManager1
            // 
            this.selrivanDockManager1.Form = this;
            this.selrivanDockManager1.RootPanels.AddRange(new DevExpress.XtraBars.Docking.DockPanel[] {
            this.dockConnectionInfo});
            this.selrivanDockManager1.TopZIndexControls.AddRange(new string[] {
            "DevExpress.XtraBars.BarDockControl",
            "DevExpress.XtraBars.StandaloneBarDockControl",
            "System.Windows.Forms.StatusBar",
            "DevExpress.XtraBars.Ribbon.RibbonStatusBar",
            "DevExpress.XtraBars.Ribbon.RibbonControl"});
            this.selrivanDockManager1.LayoutUpgrade += new DevExpress.Utils.LayoutUpgadeEventHandler(this.selrivanDockManager1_LayoutUpgrade);
            // 
            // dockConnectionInfo
            // 
            this.dockConnectionInfo.Controls.Add(this.dockPanel1_Container);
            this.dockConnectionInfo.Dock = DevExpress.XtraBars.Docking.DockingStyle.Left;
            this.dockConnectionInfo.FloatSize = new System.Drawing.Size(225, 400);
            this.dockConnectionInfo.ID = new System.Guid("28370492-32f8-4c69-947b-f547a4031572");
            resources.ApplyResources(this.dockConnectionInfo, "dockConnectionInfo");
            this.dockConnectionInfo.Name = "dockConnectionInfo";
            this.dockConnectionInfo.OriginalSize = new System.Drawing.Size(225, 200);
            this.dockConnectionInfo.TabStop = false;
            // 
            // dockPanel1_Container
            // 
            this.dockPanel1_Container.Controls.Add(this.selrivanTreeList1);
            this.dockPanel1_Container.Controls.Add(this.selrivanStandaloneBarDockControl1);
            resources.ApplyResources(this.dockPanel1_Container, "dockPanel1_Container");
            this.dockPanel1_Container.Name = "dockPanel1_Container";
            // 
            // selrivanTreeList1
            // 
            this.selrivanTreeList1.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.colCheckAvailable,
            this.colName,
            this.colSortOrder,
            this.colNotAvailableCount,
            this.colAlertCount1});
            this.selrivanTreeList1.DataSource = this.bindingSourceList;
            resources.ApplyResources(this.selrivanTreeList1, "selrivanTreeList1");
            styleFormatCondition1.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("resource.Font")));
            styleFormatCondition1.Appearance.Options.UseFont = true;
            styleFormatCondition1.ApplyToRow = true;
            styleFormatCondition1.Column = this.colCheckAvailable;
            styleFormatCondition1.Condition = DevExpress.XtraGrid.FormatConditionEnum.Expression;
            styleFormatCondition1.Expression = "[NotAvailableCount] >=  1 && [NotAvailableCount] < [AlertCount1]";
            styleFormatCondition2.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("resource.BackColor")));
            styleFormatCondition2.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("resource.Font1")));
            styleFormatCondition2.Appearance.Options.UseBackColor = true;
            styleFormatCondition2.Appearance.Options.UseFont = true;
            styleFormatCondition2.ApplyToRow = true;
            styleFormatCondition2.Column = this.colCheckAvailable;
            styleFormatCondition2.Condition = DevExpress.XtraGrid.FormatConditionEnum.Expression;
            styleFormatCondition2.Expression = "[NotAvailableCount] >=  1 && [NotAvailableCount] >= [AlertCount1]";
            this.selrivanTreeList1.FormatConditions.AddRange(new DevExpress.XtraTreeList.StyleFormatConditions.StyleFormatCondition[] {
            styleFormatCondition1,
            styleFormatCondition2});
            this.selrivanTreeList1.ImageIndexFieldName = "ObjectTypeIndex";
            this.selrivanTreeList1.KeyFieldName = "RowID";
            this.selrivanTreeList1.MenuManager = this.selrivanBarManager1;
            this.selrivanTreeList1.Name = "selrivanTreeList1";
            this.selrivanTreeList1.OptionsBehavior.DragNodes = true;
            this.selrivanTreeList1.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.selrivanTreeList1.OptionsSelection.MultiSelect = true;
            this.selrivanTreeList1.OptionsSelection.UseIndicatorForSelection = true;
            this.selrivanTreeList1.OptionsView.ShowColumns = false;
            this.selrivanTreeList1.OptionsView.ShowFocusedFrame = false;
            this.selrivanTreeList1.OptionsView.ShowHorzLines = false;
            this.selrivanTreeList1.OptionsView.ShowIndicator = false;
            this.selrivanTreeList1.OptionsView.ShowVertLines = false;
            this.selrivanTreeList1.ParentFieldName = "ParentRowID";
            this.selrivanTreeList1.PreviewFieldName = "Description";
            this.selrivanTreeList1.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemImageComboBox1,
            this.repositoryItemCheckEdit1});
            this.selrivanTreeList1.SelectImageList = this.imageListTreeList;
            this.selrivanTreeList1.BeforeFocusNode += new DevExpress.XtraTreeList.BeforeFocusNodeEventHandler(this.selrivanTreeList1_BeforeFocusNode);
            this.selrivanTreeList1.AfterDragNode += new DevExpress.XtraTreeList.NodeEventHandler(this.selrivanTreeList1_AfterDragNode);
            this.selrivanTreeList1.FocusedNodeChanged += new DevExpress.XtraTreeList.FocusedNodeChangedEventHandler(this.selrivanTreeList1_FocusedNodeChanged);
            this.selrivanTreeList1.CellValueChanged += new DevExpress.XtraTreeList.CellValueChangedEventHandler(this.selrivanTreeList1_CellValueChanged);
            this.selrivanTreeList1.Click += new System.EventHandler(this.selrivanTreeList1_Click);
            this.selrivanTreeList1.DragDrop += new System.Windows.Forms.DragEventHandler(this.selrivanTreeList1_DragDrop);
            this.selrivanTreeList1.KeyUp += new System.Windows.Forms.KeyEventHandler(this.selrivanTreeList1_KeyUp);
            this.selrivanTreeList1.MouseClick += new System.Windows.Forms.MouseEventHandler(this.selrivanTreeList1_MouseClick);
            // 
            // colName
            // 
            resources.ApplyResources(this.colName, "colName");
            this.colName.FieldName = "Name";
            this.colName.Name = "colName";
            this.colName.OptionsColumn.AllowEdit = false;
            // 
            // colSortOrder
            // 
            resources.ApplyResources(this.colSortOrder, "colSortOrder");
            this.colSortOrder.FieldName = "SortOrder";
            this.colSortOrder.Name = "colSortOrder";
            // 
            // colAlertCount1
            // 
            resources.ApplyResources(this.colAlertCount1, "colAlertCount1");
            this.colAlertCount1.FieldName = "AlertCount1";
            this.colAlertCount1.Name = "colAlertCount1";
            // 
            // bindingSourceList
            // 
            this.bindingSourceList.DataMember = "RemoteDesktopTable";
            this.bindingSourceList.DataSource = this.dataSetList;
            // 
            // dataSetList
            // 
            this.dataSetList.DataSetName = "SELRIVANRemoteDesktopDataSet";
            this.dataSetList.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // repositoryItemImageComboBox1
            // 
            resources.ApplyResources(this.repositoryItemImageComboBox1, "repositoryItemImageComboBox1");
            this.repositoryItemImageComboBox1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("repositoryItemImageComboBox1.Buttons"))))});
            this.repositoryItemImageComboBox1.Items.AddRange(new DevExpress.XtraEditors.Controls.ImageComboBoxItem[] {
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("repositoryItemImageComboBox1.Items"), resources.GetObject("repositoryItemImageComboBox1.Items1"), ((int)(resources.GetObject("repositoryItemImageComboBox1.Items2")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("repositoryItemImageComboBox1.Items3"), resources.GetObject("repositoryItemImageComboBox1.Items4"), ((int)(resources.GetObject("repositoryItemImageComboBox1.Items5")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("repositoryItemImageComboBox1.Items6"), resources.GetObject("repositoryItemImageComboBox1.Items7"), ((int)(resources.GetObject("repositoryItemImageComboBox1.Items8"))))});
            this.repositoryItemImageComboBox1.Name = "repositoryItemImageComboBox1";
            this.repositoryItemImageComboBox1.SmallImages = this.imageList1;
            // 
            // imageListTreeList
            // 
            this.imageListTreeList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListTreeList.ImageStream")));
            this.imageListTreeList.TransparentColor = System.Drawing.Color.Magenta;
            this.imageListTreeList.Images.SetKeyName(0, "VSFolder_closed.bmp");
            this.imageListTreeList.Images.SetKeyName(1, "VSFolder_open.bmp");
            this.imageListTreeList.Images.SetKeyName(2, "NoAction.bmp");
            this.imageListTreeList.Images.SetKeyName(3, "networkConnections.bmp");
            // 
            // selrivanPopupMenu1
            // 
            this.selrivanPopupMenu1.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barConnect),
            new DevExpress.XtraBars.LinkPersistInfo(this.barDisconnect),
            new DevExpress.XtraBars.LinkPersistInfo(this.barNew, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.barEdit),
            new DevExpress.XtraBars.LinkPersistInfo(this.barCopy),
            new DevExpress.XtraBars.LinkPersistInfo(this.barDelete),
            new DevExpress.XtraBars.LinkPersistInfo(this.barNewFolder)});
            this.selrivanPopupMenu1.Manager = this.selrivanBarManager1;
            this.selrivanPopupMenu1.Name = "selrivanPopupMenu1";
            this.selrivanPopupMenu1.CloseUp += new System.EventHandler(this.selrivanPopupMenu1_CloseUp);
            // 
            // selrivanTimer
            // 
            this.selrivanTimer.Interval = 6000;
            this.selrivanTimer.Tick += new System.EventHandler(this.selrivanTimer_Tick);
            // 
            // openFileDialog1
            // 
            resources.ApplyResources(this.openFileDialog1, "openFileDialog1");
            // 
            // saveFileDialog1
            // 
            resources.ApplyResources(this.saveFileDialog1, "saveFileDialog1");
            // 
            // MainForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.dockConnectionInfo);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.IsMdiContainer = true;
            this.Name = "MainForm";
            this.SaveFormPosition = true;
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.selrivanBarManager1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.selrivanTabbedMdiManager1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.selrivanDockManager1)).EndInit();
            this.dockConnectionInfo.ResumeLayout(false);
            this.dockPanel1_Container.ResumeLayout(false);
            this.dockPanel1_Container.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.selrivanTreeList1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSourceList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataSetList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemImageComboBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.selrivanPopupMenu1)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
