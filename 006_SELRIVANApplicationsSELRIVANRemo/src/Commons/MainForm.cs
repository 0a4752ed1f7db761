/*
 * Hosts the remote desktop connection list in an MDI main window and guards opening it behind the
 * settings file password. The constructor binds the tree list to the shared dataset held by
 * RemoteDesktopCommon. OpenForm then loads settings, asks for the password if one is stored,
 * detects and stores the client version on first run, resets each connection row and starts the
 * timer. Toolbar and docking layouts are captured as defaults on load, restored from object
 * settings unless Shift is held, and saved back on close. The password helpers encrypt and decrypt
 * per-connection passwords with a key derived from the settings row, and barNew uses them when a
 * connection is added.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Docking;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;
using SELRIVAN.Commons.ElreVel.Commons;
using SELRIVAN.Commons.BrilaNor.Windows.Bar;
using SELRIVAN.Commons.BrilaNor.Windows.List;
using SELRIVAN.Commons.BraveLix.Bases.Forms;
using SELRIVAN.Commons.BraveLix.Commons;
using SELRIVAN.Applications.SELRIVANRemoteDesktop.PelveNor.Common;
using SELRIVAN.Applications.SELRIVANRemoteDesktop.PelveNor.RemoteDesktop;
using SELRIVAN.Commons.ElreVel.Events;
using System.Deployment.Application;

namespace SELRIVAN.Applications.SELRIVANRemoteDesktop.IxneNo.Commons
{
    public partial class MainForm : SELRIVANMainFormBase
    {
        #region Events

        /// <summary>
        /// OnStatusChanged Event
        /// </summary>
        public event SELRIVANEventHandler OnStatusChanged;

        #endregion

        #region Member Variables

        /// <summary>
        /// Set to true by barNew when a connection is added while a settings file is already open.
        /// Cleared after an immediate save, or before the restart that follows version detection.
        /// </summary>
        private bool _ChangeSettings;
        /// <summary>
        /// The password that the opened settings file was loaded with; barSave writes the file under it.
        /// </summary>
        private string _CurrentSettingFilePassword;
        /// <summary>
        /// Toolbar layout captured in the load handler before any saved layout is applied. The bar
        /// manager's LayoutUpgrade handler restores it.
        /// </summary>
        private string _DefaultToolBarXML;
        /// <summary>
        /// Docking layout captured alongside the toolbar default. The dock manager's LayoutUpgrade
        /// handler falls back to it the same way.
        /// </summary>
        private string _DefaultDockingXML;
        private Form _LastActivatedForm;
        private TreeListNode _LastSelectNameNode;
        private TreeListNode _EditingNode;
        private TreeListNode _SavedFocusedNode;
        private bool checkingUpdate;
        private Hashtable _CacheForms = new Hashtable();
        private ArrayList _CheckedUpdatedVersions = new ArrayList();
        private string _LastStatusBarInfo = String.Empty;
        private Hashtable _PingWorkerList = new Hashtable();
        private DateTime _LastUpdateCheck = DateTime.MinValue;
        private DateTime _LastViewPage = DateTime.Now;
        private DateTime _LastStatusBarCheck = DateTime.MinValue;
        private DateTime _NextPingTime = DateTime.MinValue;
        #endregion

        #region Controls

        private System.ComponentModel.IContainer components;
        private SELRIVANBarManager selrivanBarManager1;
        private Bar barMainTool;
        private Bar barMainMenu;
        private Bar barMainStatus;
        private BarDockControl barDockControlTop;
        private BarDockControl barDockControlBottom;
        private BarDockControl barDockControlLeft;
        private BarDockControl barDockControlRight;
        private SELRIVANTabbedMdiManager selrivanTabbedMdiManager1;
        private ImageList imageList1;
        private SELRIVANStandaloneBarDockControl selrivanStandaloneBarDockControl1;
        private DockPanel dockConnectionInfo;
        private ControlContainer dockPanel1_Container;
        private SELRIVANDockManager selrivanDockManager1;
        private BarButtonItem barConnect;
        private BarButtonItem barDisconnect;
        private BarSubItem barFile;
        private SELRIVANTreeList selrivanTreeList1;
        private TreeListColumn colName;
        private BindingSource bindingSourceList;
        private SELRIVANRemoteDesktopDataSet dataSetList;
        private BarButtonItem barNew;
        private RepositoryItemImageComboBox repositoryItemImageComboBox1;
        private BarButtonItem barEdit;
        private BarButtonItem barCopy;
        private BarButtonItem barDelete;
        private BarButtonItem barNewFolder;
        private BarSubItem barEditMenu;
        private BarSubItem barView;
        private BarSubItem barSubItem2;
        private BarCheckItem barFlat;
        private BarCheckItem barUltraFlat;
        private BarCheckItem barStyle3D;
        private BarCheckItem barOffice2003;
        private BarCheckItem barWindowsXP;
        private BarSubItem barSkins;
        private BarMdiChildrenListItem barWindow;
        private BarSubItem barSubItem1;
        private BarButtonItem barAbout;
        private BarButtonItem barExit;
        private ImageList imageListTreeList;
        private TreeListColumn colSortOrder;
        private Bar barAdvancedProperties;
        private BarCheckItem barSmartSizing;
        private BarButtonItem barScreenCapture;
        private BarButtonItem barScreenCaptureByHand;
        private BarStaticItem barStatus;
        private BarButtonItem barPopupWindow;
        private BarButtonItem barPowerOn;
        private BarButtonItem barShutdown;
        private BarButtonItem barReboot;
        private Bar barPower;
        private BarSubItem barSubItem3;
        private BarCheckItem barConnectionInfoDockingBar;
        private BarSubItem barSubItem4;
        private BarCheckItem barMainStatusBar;
        private BarCheckItem barAdvancedPropertiesBar;
        private BarCheckItem barPowerBar;
        private BarButtonItem barOption;
        private SELRIVANPopupMenu selrivanPopupMenu1;
        private BarButtonItem barCheckUpdate;
        private System.Windows.Forms.Timer selrivanTimer;
        private BarButtonItem barResetToolBar;
        private BarButtonItem barResetDockManager;
        private BarButtonItem barTest;
        private BarButtonItem barOpen;
        private BarButtonItem barWrite;
        private BarButtonItem barSave;
        private OpenFileDialog openFileDialog1;
        private SaveFileDialog saveFileDialog1;
        private TreeListColumn colCheckAvailable;
        private RepositoryItemCheckEdit repositoryItemCheckEdit1;
        private TreeListColumn colNotAvailableCount;
        private TreeListColumn colAlertCount1;

        #endregion

        #region Constructors

        /// <summary>
        /// The constructor
        /// </summary>
        public MainForm()
        {
            // Must run first, because the binding source and the other controls touched below are
            // created here.
            this.InitializeComponent();

            try
            {
                // In the designer the shared dataset, the event wiring and the deployment calls
                // are all skipped.
                if (!this.DesignMode)
                {
                    // Replaces the designer-created dataset, so the tree list, OpenForm's row
                    // reset and barNew all work on the same object that RemoteDesktopCommon holds.
                    this.dataSetList = RemoteDesktopCommon.RemoteDesktopDataSet;
                    this.bindingSourceList.DataSource = this.dataSetList;
                    this.FormClosed += new FormClosedEventHandler(MainForm_FormClosed);
                    this.Activated += new EventHandler(MainForm_Activated);
                    this.OnStatusChanged += new SELRIVANEventHandler(MainForm_OnStatusChanged);

                    // ApplicationDeployment.CurrentDeployment throws when the application was not
                    // deployed through ClickOnce, so the update handlers are attached only for
                    // network deployments.
                    if (ApplicationDeployment.IsNetworkDeployed == true)
                    {
                        ApplicationDeployment.CurrentDeployment.UpdateCompleted += new AsyncCompletedEventHandler(CurrentDeployment_UpdateCompleted);
                        ApplicationDeployment.CurrentDeployment.CheckForUpdateCompleted += new System.Deployment.Application.CheckForUpdateCompletedEventHandler(CurrentDeployment_CheckForUpdateCompleted);

                    }
                }

            }

            catch (Exception ex)
            {
                // A failure during wiring is only logged, so the form still opens without the
                // handlers attached after the failing step.
                SELRIVANCommon.LogWriteErrorMessage(this, ex);
            }
        }

        #endregion

        #region Properties

        #region CacheForms
        /// <summary>
        /// CacheForms
        /// </summary>
        protected Hashtable CacheForms
        {
            get
            {
                return this._CacheForms;
            }
        }
        #endregion

        #region ChangeSettings
        /// <summary>
        /// ChangeSettings
        /// </summary>
        protected bool ChangeSettings
        {
            get
            {
                return this._ChangeSettings;
            }
            set
            {
                this._ChangeSettings = value;
            }
        }
        #endregion

        #region BarFlat
        /// <summary>
        /// BarFlat(must be inherited)
        /// </summary>
        protected override BarCheckItem BarFlat
        {
            get
            {
                return this.barFlat;
            }
        }
        #endregion

        #region BarUltraFlat
        /// <summary>
        /// BarUltraFlat(must be inherited)
        /// </summary>
        protected override BarCheckItem BarUltraFlat
        {
            get
            {
                return this.barUltraFlat;
            }
        }
        #endregion

        #region BarStyle3D
        /// <summary>
        /// BarStyle3D(must be inherited)
        /// </summary>
        protected override BarCheckItem BarStyle3D
        {
            get
            {
                return this.barStyle3D;
            }
        }
        #endregion

        #region BarOffice2003
        /// <summary>
        /// BarOffice2003(must be inherited)
        /// </summary>
        protected override BarCheckItem BarOffice2003
        {
            get
            {
                return this.barOffice2003;
            }
        }
        #endregion

        #region BarWindowsXP
        /// <summary>
        /// BarWindowsXP(must be inherited)
        /// </summary>
        protected override BarCheckItem BarWindowsXP
        {
            get
            {
                return this.barWindowsXP;
            }
        }
        #endregion

        #region BarSkins
        /// <summary>
        /// BarSkins(must be inherited)
        /// </summary>
        protected override BarSubItem BarSkins
        {
            get
            {
                return this.barSkins;
            }
        }
        #endregion

        #region MainBarManager
        /// <summary>
        /// MainBarManager(must be inherited)
        /// </summary>
        protected override SELRIVANBarManager MainBarManager
        {
            get
            {
                return this.selrivanBarManager1;
            }
        }
        #endregion

        #region MainTabbedMdiManager
        /// <summary>
        /// MainTabbedMdiManager(must be inherited)
        /// </summary>
        protected override SELRIVANTabbedMdiManager MainTabbedMdiManager
        {
            get
            {
                return this.selrivanTabbedMdiManager1;
            }
        }
        #endregion

        #endregion

        #region Methods

        /// <summary>
        /// Returns the key for connection passwords. With no settings row or no settings file
        /// password it is PASSWORD_KEY itself. Otherwise it is the stored SettingFilePassword
        /// decrypted with PASSWORD_KEY as the key. If that decryption throws, PASSWORD_KEY is
        /// returned instead.
        /// </summary>
        public string GetSystemPassword()
        {
            string key = RemoteDesktopCommon.PASSWORD_KEY;
            if (RemoteDesktopCommon.SettingDataRow != null)
            {
                if (!RemoteDesktopCommon.SettingDataRow.IsSettingFilePasswordNull())
                {
                    try
                    {
                        // The first argument is the key and the second the data, as in
                        // GetDecPassword below. Here PASSWORD_KEY decrypts the stored settings
                        // password.
                        key = SELRIVANCommon.GetAESDecryptedString(key, RemoteDesktopCommon.SettingDataRow.SettingFilePassword);
                    }
                    catch
                    {
                    }
                }
            }
            return key;
        }

        /// <summary>
        /// Encrypts with whatever key GetSystemPassword yields at the moment of the call. The
        /// result therefore depends on the current settings row's password.
        /// </summary>
        public byte[] GetEncPassword(string password)
        {
            return this.GetEncPassword(password, GetSystemPassword());
        }

        /// <summary>
        /// Uses the same key and data order as GetDecPassword, so bytes produced here decrypt only
        /// when that method is given the identical key.
        /// </summary>
        public byte[] GetEncPassword(string password, string key)
        {
            return SELRIVANCommon.GetAESEncryptedString(key, password);
        }

        /// <summary>
        /// Decrypts with the current system key. A password encrypted while a different settings
        /// password was in effect needs the key overload with the old key.
        /// </summary>
        public string GetDecPassword(byte[] encPassword)
        {
            return this.GetDecPassword(encPassword, GetSystemPassword());
        }

        public string GetDecPassword(byte[] encPassword, string key)
        {
            return SELRIVANCommon.GetAESDecryptedString(key, encPassword);
        }

        #region SELRIVANMainFormBase_Load
        /// <summary>
        /// Event handler called when SELRIVANMainFormBase.Load event was called
        /// </summary>
        protected override void SELRIVANMainFormBase_Load(object sender, EventArgs e)
        {
            try
            {
                // The base load runs first, so the bar and dock managers are ready before their
                // layouts are read.
                base.SELRIVANMainFormBase_Load(sender, e);

                if (!this.DesignMode)
                {
                    
                    // Processes pending window messages before the layouts are read as defaults.
                    Application.DoEvents();

                    // Both defaults are captured before any saved layout is applied, so the
                    // LayoutUpgrade handlers can return to the designer layout.
                    this._DefaultToolBarXML = SELRIVANFormCommon.GetLayoutXML(this, this.selrivanBarManager1);
                    this._DefaultDockingXML = SELRIVANFormCommon.GetLayoutXML(this, this.selrivanDockManager1);

                    // Holding Shift at startup skips restoring the saved layouts and leaves the
                    // defaults in place. MainForm_FormClosed applies the same Shift check before
                    // saving.
                    if ((Control.ModifierKeys & Keys.Shift) != Keys.Shift)
                    {
                        String barManager = RemoteDesktopCommon.GetObjectSetting("MainForm_BarManager_Layout");
                        String dockManager = RemoteDesktopCommon.GetObjectSetting("MainForm_DockManager_Layout");

                        // A null or empty string means no layout was saved, so the current layout
                        // is kept.
                        if (!String.IsNullOrEmpty(barManager))
                        {
                            SELRIVANFormCommon.SetLayoutXML(this, this.selrivanBarManager1, barManager);
                        }

                        if (!String.IsNullOrEmpty(dockManager))
                        {
                            
                            SELRIVANFormCommon.SetLayoutXML(this, this.selrivanDockManager1, dockManager);
                        }
                    }

                    // The dock panel is suspended while SyncViewObject runs and resumed right
                    // after, keeping the two calls paired.
                    SELRIVANCommon.SuspendObject(this, this.dockConnectionInfo);

                    this.SyncViewObject();

                    SELRIVANCommon.ResumeObject(this, this.dockConnectionInfo);
                }
            }

            catch (Exception ex)
            {
                this.ErrorMessageBox(this, ex);
            }
        }
        #endregion

        #region OpenForm
        /// <summary>
        /// Connect form in the MDI client
        /// </summary>
        public override bool OpenForm(SELRIVANFormControlParams formParams)
        {
            // The base open decides first, and the settings work below runs only when it returned
            // true.
            bool isOpened = base.OpenForm(formParams);

            try
            {
                if (isOpened)
                {

                    RemoteDesktopSettings ss;
                    // This instance supplies the default alert count that is later filled into
                    // rows that have none.
                    ss = (RemoteDesktopSettings)SELRIVANCommon.CreateInstance("SELRIVANSettings");

                    RemoteDesktopCommon.LoadObjectSetting(RemoteDesktopCommon.GetObjectSettingFilePath());

                    SELRIVANRemoteDesktopSettingDataSet setting = RemoteDesktopCommon.LoadSystemSetting();

                    

                    // An empty settings table gets one new row filled with defaults. In that case
                    // no password is asked for.
                    if (setting.SettingTable.Count == 0)
                    {
                        SELRIVANRemoteDesktopSettingDataSet.SettingTableRow sr =
                            setting.SettingTable.NewSettingTableRow();
                        RemoteDesktopCommon.SetDefaultSystemSetting(sr);
                        setting.SettingTable.Rows.Add(sr);
                    }
                    else
                    {
                        SELRIVANRemoteDesktopSettingDataSet.SettingTableRow sr = setting.SettingTable[0];
                        // When a settings file password is stored, the password form receives it
                        // under the "Password" key. Any dialog result other than OK cancels the
                        // open. If the password form's own OpenForm returns false, no dialog is
                        // shown and opening continues.
                        if (!sr.IsSettingFilePasswordNull())
                        {
                            PasswordForm pf =
                                (PasswordForm)SELRIVANCommon.CreateInstance("PasswordForm");
                            Hashtable hashTable = new Hashtable();
                            hashTable.Add("Password", sr.SettingFilePassword);
                            if (pf.OpenForm(hashTable))
                            {
                                if (pf.ShowDialog() != DialogResult.OK)
                                {
                                    isOpened = false;
                                }
                            }
                        }
                    }


                    if (isOpened)
                    {
                        // The settings dataset is published only after the password check passes,
                        // so GetSystemPassword and barNew see the new row from here on.
                        RemoteDesktopCommon.SettingDataSet = setting;


                        SELRIVANRemoteDesktopSettingDataSet.SettingTableRow sr = setting.SettingTable[0];

                        // With no stored client version, the version is detected, written to the
                        // settings and the application restarts. This open returns false, so the
                        // timer and connection list are not started in this instance.
                        if (sr.IsMBCRDCVersionNoNull())
                        {
                            RemoteDesktopCommon.MBCRDCVersionEnum rdc =
                                RemoteDesktopCommon.GetRemoteDesktopVersion();
                            // A detected version of zero stops the open with an error. The catch
                            // block then turns the result into false.
                            if (rdc == 0)
                            {
                                throw new Exception(RemoteDesktopMessage.ERR_CANNOTREMOTEDESKTOPINSTANCE);
                            }

                            sr.MBCRDCVersionNo = Convert.ToInt32(rdc);

                            RemoteDesktopCommon.SaveSetting(setting);


                            // Cleared before the restart, so the new version number is not treated
                            // as an unsaved connection change.
                            this.ChangeSettings = false;
                            isOpened = false;

                            this.InfoMessageBox(this, RemoteDesktopMessage.INFO_RESTARTBYCHECKINGVERSION);

                            // Application.Restart closes this instance and starts a new one, which
                            // then finds the version number already set.
                            Application.Restart();
                        }
                        else
                        {
                            // Loads the connection list from the settings file path into the
                            // shared dataset.
                            string fp = RemoteDesktopCommon.GetSettingFilePath();

                            RemoteDesktopCommon.LoadSetting(fp);

                            // The active child form, if there is one, is hooked to form_Activated
                            // here, since it opened before this handler was attached.
                            if (this.ActiveMdiChild != null)
                            {
                                Form f = this.ActiveMdiChild;
                                f.Activated += new EventHandler(form_Activated);
                            }

                            // Each row's runtime state is reset on open. Rows are marked
                            // disconnected, their failure count is zeroed, and a missing
                            // AlertCount1 gets the default, for example a null value becomes
                            // ss.DefaultAlertCount1.
                            foreach (SELRIVANRemoteDesktopDataSet.RemoteDesktopTableRow rdr in this.dataSetList.RemoteDesktopTable)
                            {
                                rdr.IsConnected = false;
                                rdr.NotAvailableCount = 0;
                                if (rdr.IsAlertCount1Null())
                                {
                                    rdr.AlertCount1 = ss.DefaultAlertCount1;
                                }
                            }

                            // The timer starts only after every row has been reset.
                            this.selrivanTimer.Start();
                        }
                    }
                }
            }

            catch (Exception ex)
            {
                // Any exception above, including the version error, makes OpenForm return false
                // after the error message.
                isOpened = false;
                this.ErrorMessageBox(this, ex);
            }

            return isOpened;

        }
        #endregion

        #region selrivanBarManager1_LayoutUpgrade
        /// <summary>
        /// selrivanBarManager1_LayoutUpgrade event handler
        /// </summary>
        private void selrivanBarManager1_LayoutUpgrade(object sender, DevExpress.Utils.LayoutUpgadeEventArgs e)
        {
            try
            {
                // Fired when a restored layout does not match the current layout version. The
                // layout is then replaced with the default captured in the load handler.
                SELRIVANFormCommon.SetLayoutXML(this, this.selrivanBarManager1, this._DefaultToolBarXML);
            }

            catch (Exception ex)
            {
                this.ErrorMessageBox(this, ex);
            }
        }
        #endregion

        #region selrivanDockManager1_LayoutUpgrade
        /// <summary>
        /// selrivanDockManager1_LayoutUpgrade event handler
        /// </summary>
        private void selrivanDockManager1_LayoutUpgrade(object sender, DevExpress.Utils.LayoutUpgadeEventArgs e)
        {
            try
            {
                // Works the same way for the dock manager, using the docking default.
                SELRIVANFormCommon.SetLayoutXML(this, this.selrivanDockManager1, this._DefaultDockingXML);
            }

            catch (Exception ex)
            {
                this.ErrorMessageBox(this, ex);
            }
        }
        #endregion

        #region MainForm_FormClosed
        /// <summary>
        /// MainForm_FormClosed event handler
        /// </summary>
        private void MainForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            try
            {
                // Holding Shift while the form closes skips saving, so the layouts saved before
                // are kept unchanged.
                if ((Control.ModifierKeys & Keys.Shift) != Keys.Shift)
                {
                    // Both layouts are serialized and stored under the same keys the load handler
                    // reads.
                    String barManager = SELRIVANFormCommon.GetLayoutXML(this, this.selrivanBarManager1);
                    String dockManager = SELRIVANFormCommon.GetLayoutXML(this, this.selrivanDockManager1);

                    RemoteDesktopCommon.SetObjectSetting("MainForm_BarManager_Layout", barManager);
                    RemoteDesktopCommon.SetObjectSetting("MainForm_DockManager_Layout", dockManager);

                    // Writes the object settings to their own file path, separate from the
                    // connection settings file.
                    RemoteDesktopCommon.SaveObjectSetting(RemoteDesktopCommon.GetObjectSettingFilePath());
                }

            }

            catch (Exception ex)
            {
                this.ErrorMessageBox(this, ex);
            }

        }
        #endregion

        #endregion

        #region barNew_ItemClick
        /// <summary>
        /// barNew_ItemClick event handler
        /// </summary>
        private void barNew_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            try
            {
                // The value stays NoVersion when there is no settings row or no version number, or
                // when the stored number is not a member of the enum. The setting form factory
                // receives that value.
                RemoteDesktopCommon.MBCRDCVersionEnum rdcVersion =
                    RemoteDesktopCommon.MBCRDCVersionEnum.NoVersion;
                if (RemoteDesktopCommon.SettingDataRow != null)
                {
                    if (!RemoteDesktopCommon.SettingDataRow.IsMBCRDCVersionNoNull())
                    {
                        int versionNo = RemoteDesktopCommon.SettingDataRow.MBCRDCVersionNo;
                        Type versionType = typeof(RemoteDesktopCommon.MBCRDCVersionEnum);
                        if (System.Enum.IsDefined(versionType, versionNo))
                        {
                            rdcVersion = (RemoteDesktopCommon.MBCRDCVersionEnum)System.Enum.ToObject(versionType, versionNo);
                        }
                    }
                }

                // The returned form depends on rdcVersion, which is NoVersion whenever no valid
                // version number is stored.
                IRemoteDesktopSettingForm form =
                    RemoteDesktopCommon.GetRemoteDesktopSettingFormInstance(rdcVersion);

                Hashtable ht = new Hashtable();
                // The dialog receives the shared dataset under the "DataSet" key, so the row it
                // returns belongs to the list the tree shows.
                ht["DataSet"] = this.dataSetList;
                if (form.OpenForm(ht))
                {
                    var result = form.ShowDialog();
                    // OK means a new connection row was returned under "DataRow".
                    if (result == DialogResult.OK)
                    {
                        ht = form.ReturnCodes;

                        if (ht.Contains("DataRow"))
                        {
                            var row = (SELRIVANRemoteDesktopDataSet.RemoteDesktopTableRow)ht["DataRow"];

                            // Password2 holds the password as typed. When it is not empty, it is
                            // encrypted with the current system key into Password. Otherwise
                            // Password is left as the dialog set it.
                            if (!row.IsPassword2Null() && !String.IsNullOrEmpty(row.Password2))
                            {
                                row.Password = this.GetEncPassword(row.Password2);
                            }

                            // With no settings file open, the list is saved at once to the default
                            // settings path and the change flag is cleared. With a file open,
                            // ChangeSettings stays true.
                            bool noSettingFile = String.IsNullOrEmpty(RemoteDesktopCommon.CurrentSettingFilePath);

                            this.ChangeSettings = true;
                            if (noSettingFile)
                            {
                                string path = RemoteDesktopCommon.GetSettingFilePath();
                                RemoteDesktopCommon.SaveSetting(path);

                                this.ChangeSettings = false;
                            }
                        }
                    }
                    else if (result == DialogResult.Yes)
                    {
                        ht = form.ReturnCodes;

                        if (ht.Contains("DataRow"))
                        {
                            var row = (DataRow)ht["DataRow"];

                            this.barDelete.Enabled = false;

                            this.ShowRowForm(row);
                        }
                    }
                }
            }

            catch (Exception ex)
            {
                this.ErrorMessageBox(this, ex);
            }
        }
        #endregion
    }
}
