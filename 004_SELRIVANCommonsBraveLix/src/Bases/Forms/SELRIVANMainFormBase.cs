/*
 * Serves as the base for an application's top-level MDI frame: it opens its data controls and a
 * main menu child, keeps a per-user settings table, and manages look-and-feel menus, child
 * toolbars and closing. OpenForm drives startup in a fixed order: register control sets, raise
 * OnRegister, wire each set, open every data control depth-first, set the title, show the menu
 * form, then load settings on a BackgroundWorker. Settings live in one typed dataset that
 * SetSettingValue and GetSettingValue use in memory. The background load merges database rows into
 * that dataset, and disposal writes it back synchronously. Derived forms supply bar items,
 * managers, the user code and control registration by overriding virtual members that return null
 * or do nothing here.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.ComponentModel;
using System.Collections;
using System.Diagnostics;
using SELRIVAN.Commons.ElreVel.Commons;
using SELRIVAN.Commons.BrilaNor.Windows.Bar;
using SELRIVAN.Commons.ElreVel.Settings;
using SELRIVAN.Commons.BraveLix.Commons;
using SELRIVAN.Commons.BraveLix.Bases.Controls;
using SELRIVAN.Commons.BraveLix.Bases.Forms;
using SELRIVAN.Commons.ElreVel.Datasets;
using SELRIVAN.Commons.ElreVel.Interfaces;
using SELRIVAN.Commons.BraveLix.Events;

namespace SELRIVAN.Commons.BraveLix.Bases.Forms
{
    /// <summary>
    /// A derived form turns on window-position persistence with SaveFormPosition and supplies the
    /// user code for settings storage by overriding GetUserCode. The settings rule itself comes
    /// from SELRIVANCommon.CreateInstance under the key IMBCSettingRule.
    /// </summary>
    public class SELRIVANMainFormBase : BraveLix
    {
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// When true, and the form is not an MDI child, Load restores the window position and
        /// FormClosing stores it. Holding Shift during either event skips that step.
        /// </summary>
        private bool _SaveFormPosition = false;

        [DefaultValueAttribute(false)]
        public bool SaveFormPosition
        {
            get { return _SaveFormPosition; }
            set { _SaveFormPosition = value; }
        }

        /// <summary>
        /// Per-user name/value settings held in memory. Rows come from the background load, which
        /// merges them in on completion, and from SetSettingValue. SaveSettingData writes the table
        /// out when the form is disposed.
        /// </summary>
        private SELRIVAN.Commons.ElreVel.Datasets.SELRIVANSettingListDataSet _SettingList = new SELRIVAN.Commons.ElreVel.Datasets.SELRIVANSettingListDataSet();

        /// <summary>
        /// Filled by RegisterFormControlSets overrides. OpenForm casts every value to
        /// SELRIVANFormControlSet, so storing any other type here makes OpenForm throw.
        /// </summary>
        private Hashtable _FormControlSets = new Hashtable();

        public SELRIVANMainFormBase()
        {
            // Handlers are attached after InitializeComponent. An exception while attaching them
            // is logged here and not rethrown, so construction still completes.
            InitializeComponent();
            try
            {
                if (!this.DesignMode)
                {
                    this.Load += new EventHandler(SELRIVANMainFormBase_Load);
                    this.FormClosing += new FormClosingEventHandler(SELRIVANMainFormBase_FormClosing);
                    // Settings are saved from Disposed, which is separate from the position save
                    // done in FormClosing.
                    this.Disposed += new EventHandler(MainFormBase_Disposed);
                    // Each MDI child activation refreshes the tab header buttons and re-merges the
                    // children's toolbars.
                    this.MdiChildActivate += new EventHandler(SELRIVANMainFormBase_MdiChildActivate);
                }
            }
            catch (Exception ex)
            {
                SELRIVANCommon.LogWriteErrorMessage(this, ex);
            }
        }

        protected virtual void SELRIVANMainFormBase_Load(object sender, EventArgs e)
        {
            if (!this.DesignMode)
            {
                try
                {
                    // The position is restored only for a top-level form with SaveFormPosition on.
                    // Holding Shift at load skips the restore and leaves the size and location set
                    // in InitializeComponent.
                    if ((Control.ModifierKeys & Keys.Shift) != Keys.Shift && this.MdiParent == null && SaveFormPosition)
                    {
                        SELRIVANFormCommon.LoadWindowPosition(this, true);
                    }

                    // Each style item is wired only if a derived form overrides its property,
                    // because the base getters all return null.
                    if (this.BarFlat != null)
                    {
                        this.BarFlat.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(BarFlat_ItemClick);
                    }

                    if (this.BarUltraFlat != null)
                    {
                        this.BarUltraFlat.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(BarUltraFlat_ItemClick);
                    }

                    if (this.BarStyle3D != null)
                    {
                        this.BarStyle3D.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(BarStyle3D_ItemClick);
                    }

                    if (this.BarOffice2003 != null)
                    {
                        this.BarOffice2003.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(BarOffice2003_ItemClick);
                    }

                    if (this.BarWindowsXP != null)
                    {
                        this.BarWindowsXP.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(BarXP_ItemClick);
                    }

                    // Pre-checks the item that matches the current default look-and-feel style.
                    // Only Flat, UltraFlat, Style3D and Office2003 are matched, so under the
                    // WindowsXP or Skin style none of these five items is checked here.
                    if (DevExpress.LookAndFeel.UserLookAndFeel.Default.Style == DevExpress.LookAndFeel.LookAndFeelStyle.Flat)
                    {
                        if (this.BarFlat != null)
                        {
                            this.BarFlat.Checked = true;
                        }
                    }
                    else if (DevExpress.LookAndFeel.UserLookAndFeel.Default.Style == DevExpress.LookAndFeel.LookAndFeelStyle.UltraFlat)
                    {
                        if (this.BarUltraFlat != null)
                        {
                            this.BarUltraFlat.Checked = true;
                        }

                    }
                    else if (DevExpress.LookAndFeel.UserLookAndFeel.Default.Style == DevExpress.LookAndFeel.LookAndFeelStyle.Style3D)
                    {
                        if (this.BarStyle3D != null)
                        {
                            this.BarStyle3D.Checked = true;
                        }

                    }
                    else if (DevExpress.LookAndFeel.UserLookAndFeel.Default.Style == DevExpress.LookAndFeel.LookAndFeelStyle.Office2003)
                    {
                        if (this.BarOffice2003 != null)
                        {
                            this.BarOffice2003.Checked = true;
                        }

                    }

                    // Builds one check item per skin registered at load time, so a skin registered
                    // after Load gets no item. Ids start at 90001 and rise by one per skin; with
                    // three skins they are 90001, 90002 and 90003.
                    if (this.BarSkins != null)
                    {
                        int id = 90001;
                        bool chked;
                        DevExpress.XtraBars.BarCheckItem bci;
                        foreach (DevExpress.Skins.SkinContainer skin in DevExpress.Skins.SkinManager.Default.Skins)
                        {
                            chked = false;
                            // An item starts checked only when the default style is Skin and its
                            // name equals the current skin name.
                            if (DevExpress.LookAndFeel.UserLookAndFeel.Default.Style == DevExpress.LookAndFeel.LookAndFeelStyle.Skin)
                            {
                                if (DevExpress.LookAndFeel.UserLookAndFeel.Default.SkinName == skin.SkinName)
                                {
                                    chked = true;
                                }
                            }
                            if (this.BarSkins != null)
                            {
                                // Items are created on MainBarManager. GroupIndex 1 puts every
                                // skin item in one group, so the bar keeps at most one of them
                                // checked.
                                bci = new DevExpress.XtraBars.BarCheckItem(this.MainBarManager, chked);
                                bci.Id = id;
                                // Name and Caption both hold the skin name. SkinBarItem_ItemClick
                                // reads Caption to pick the skin, so a caption that differs from
                                // the skin name would select the wrong skin or none.
                                bci.Name = skin.SkinName;
                                bci.Caption = skin.SkinName;
                                bci.GroupIndex = 1;
                                bci.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(SkinBarItem_ItemClick);
                                this.BarSkins.AddItem(bci);
                                id++;
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    // A failure while wiring the menus is shown in a message box, and the form
                    // still finishes loading.
                    ErrorMessageBox(this, ex);
                }
            }
        }

        protected virtual void SELRIVANMainFormBase_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                // Mirrors the Load condition: only a top-level form with SaveFormPosition on saves
                // its position. Holding Shift at close skips the save, so the stored position
                // stays as it was.
                if ((Control.ModifierKeys & Keys.Shift) != Keys.Shift && this.MdiParent == null && SaveFormPosition)
                {
                    SELRIVANFormCommon.SaveWindowPosition(this, true);
                }
            }
            catch (Exception ex)
            {
                ErrorMessageBox(this, ex);
            }
        }

        /// <summary>
        /// Raised once by OpenForm, after RegisterFormControlSets and before SetFormControlEvent
        /// runs for each set, with a new empty argument object.
        /// </summary>
        public event SELRIVANFormControlRegisterEventHandler OnRegister;

        /// <summary>
        /// Relays OnAction from every MBCDBControlBase that OpenFormForControl hooks. The sender
        /// passed on is the control, not this form.
        /// </summary>
        public event SELRIVANFormControlActionEventHandler OnAction;

        public System.Collections.Hashtable FormControlSets
        {
            get { return _FormControlSets; }
        }

        /// <summary>
        /// The return value reflects the control loop and the main menu branch below, and it
        /// decides whether settings are loaded. Exceptions are logged and rethrown, and the
        /// stop-process log entry is written only when no exception occurs.
        /// </summary>
        public virtual bool OpenForm(SELRIVAN.Commons.BraveLix.Commons.SELRIVANFormControlParams formParams)
        {
            bool ret = false;

            string actionName = "OpenForm";

            SELRIVANCommon.LogWriteStartProcess(this, actionName);

            try
            {
                // Set first because the main menu form below is opened with this.FormParams rather
                // than with the argument.
                this.FormParams = formParams;

                RegisterFormControlSets(formParams);

                //登録後Delegate
                if (OnRegister != null)
                {
                    SELRIVANFormControlRegisterEventArgs arg = new SELRIVANFormControlRegisterEventArgs();
                    this.OnRegister(this, arg);
                }

                //Control処理ハンドラー設定
                SELRIVANFormControlSet dbControlSet;
                // Wires every registered set in Hashtable enumeration order, which is not the
                // order in which the sets were added.
                foreach (DictionaryEntry controlName_formControlSet in FormControlSets)
                {
                    dbControlSet = (SELRIVANFormControlSet)controlName_formControlSet.Value;

                    SetFormControlEvent(dbControlSet);
                }

                // Top-level controls are opened in order until one returns false. After that,
                // later siblings and their children are neither opened nor hooked to OnAction.
                ret = true;
                foreach (Control ctl in this.Controls)
                {
                    if (ret)
                    {
                        ret = OpenFormForControl(ctl, formParams);
                    }
                }

                
                string MainMenuForm;
                // Codes may name a different main menu type; otherwise the type name MainMenuForm
                // is used. A created object that is not a SELRIVANMainMenuFormBase makes the cast
                // below throw, and the catch then logs and rethrows.
                if (formParams.Codes.Contains("MainMenuForm"))
                {
                    MainMenuForm = (string)formParams.Codes["MainMenuForm"];
                }
                else
                {
                    MainMenuForm = "MainMenuForm";
                }

                // ApplicationName from the settings, or the current caption, becomes the format
                // string passed to SetTitle.
                string titleFormat = GetTitleFormat();
                this.SetTitle(titleFormat);

                // MainMenuForm Open
                SELRIVANMainMenuFormBase form = (SELRIVANMainMenuFormBase)SELRIVANCommon.CreateInstance(MainMenuForm, false);
                if (form != null)
                {
                    form.MdiParent = this;
                    // If the menu form's OpenForm returns false, this main form closes itself. ret
                    // is not changed on this path and keeps the control-loop result.
                    if (form.OpenForm(this.FormParams))
                    {
                        form.Show();
                    }
                    else
                    {
                        this.Close();
                    }
                }
                else if (form == null && MainMenuForm == "MainMenuForm") { ret = true; }

                //設定データの読込
                if (ret)
                {
                    // Loading runs on a BackgroundWorker, so OpenForm returns before the settings
                    // arrive. GetSettingValue returns null for a stored name until the worker
                    // completes.
                    this.LoadSettingDataAsync();
                }

            }
            catch (Exception ex)
            {
                SELRIVANCommon.LogWriteErrorMessage(this, ex);
                throw ex;
            }

            SELRIVANCommon.LogWriteStopProcess(this, actionName);

            return ret;
        }

        protected virtual string GetTitleFormat()
        {
            // The form's own text is the fallback when no SELRIVANSettings instance can be created.
            string title = this.Text;

            SELRIVANSettings setting = (SELRIVANSettings)SELRIVANCommon.CreateInstance("SELRIVANSettings");
            if (setting != null) { title = setting.ApplicationName; }

            return title;
        }

        public virtual void SetTitle(string format)
        {
            // String.Format with no arguments only unescapes doubled braces: "A {{x}}" shows as "A
            // {x}". A placeholder such as {0} in the title throws FormatException.
            this.Text = String.Format(format);
        }

        protected virtual void MainFormBase_Disposed(object sender, EventArgs e)
        {
            try
            {
                // Writes the settings synchronously during disposal. An error is shown in a
                // message box and does not stop disposal.
                SaveSettingData();
            }
            catch (Exception ex)
            {
                ErrorMessageBox(this, ex);
            }
        }

        void SELRIVANMainFormBase_MdiChildActivate(object sender, EventArgs e)
        {
            this.ChangeTabbedMdiManagerButton();
            this.MargeMdiMenu();
        }

        /// <summary>
        /// MainMenuForm以外の時はTabでMaxButtonとMinButtonは非表示、
        /// MainMenuFormの時はTabの閉じるボタンを非表示にして表示する
        ///　MaxButtonとMinButtonは表示する
        /// </summary>
        protected virtual void ChangeTabbedMdiManagerButton()
        {
            try
            {
                if (this.MainTabbedMdiManager != null)
                {
                    // Only a top-level main menu child, one with IsSubMenu false, hides the header
                    // buttons. Sub-menus and data forms get the default plus close header buttons
                    // and a close button on every tab page header.
                    if (this.ActiveMdiChild is SELRIVANMainMenuFormBase && !((SELRIVANMainMenuFormBase)this.ActiveMdiChild).IsSubMenu)
                    {
                        this.MainTabbedMdiManager.HeaderButtons = DevExpress.XtraTab.TabButtons.None;
                        this.MainTabbedMdiManager.HeaderButtonsShowMode = DevExpress.XtraTab.TabButtonShowMode.IsActiveTabPage;
                        this.MainTabbedMdiManager.ClosePageButtonShowMode = DevExpress.XtraTab.ClosePageButtonShowMode.Default;
                    }
                    else
                    {
                        this.MainTabbedMdiManager.HeaderButtons = (DevExpress.XtraTab.TabButtons.Default | DevExpress.XtraTab.TabButtons.Close);
                        this.MainTabbedMdiManager.HeaderButtonsShowMode = DevExpress.XtraTab.TabButtonShowMode.Default;
                        this.MainTabbedMdiManager.ClosePageButtonShowMode = DevExpress.XtraTab.ClosePageButtonShowMode.InAllTabPageHeaders;
                    }

                }
            }
            catch (Exception ex)
            {
                ErrorMessageBox(this, ex);
            }
        }

        protected virtual void MargeMdiMenu()
        {
            try
            {
                // Every inactive data form gets MergeToolbars with false before the active one
                // gets true, so the active child is always handled last against MainBarManager.
                // With the base MainBarManager, null is passed.
                foreach (Form childform in this.MdiChildren)
                {
                    if (childform is MBCDBFormBase)
                    {
                        MBCDBFormBase childmdiform = (MBCDBFormBase)childform;
                        if (!childmdiform.Equals(this.ActiveMdiChild))
                        {
                            childmdiform.MergeToolbars(this.MainBarManager, false);
                        }
                    }
                }

                if (this.ActiveMdiChild is MBCDBFormBase)
                {
                    MBCDBFormBase activemdiform = (MBCDBFormBase)this.ActiveMdiChild;
                    activemdiform.MergeToolbars(this.MainBarManager, true);
                }
            }
            catch (Exception ex)
            {
                ErrorMessageBox(this, ex);
            }
        }

        public virtual bool CloseAllForms()
        {
            bool ret = false;

            try
            {
                SELRIVANSettings settings = (SELRIVANSettings)SELRIVANCommon.CreateInstance("SELRIVANSettings");

                bool cancancel = true;
                // Asks each data form whether it may close and skips main menu forms. The first
                // refusal stops the check and nothing is closed. For children Menu, A (CanClose
                // true), B (false) and C, C is never asked and the method returns false. Otherwise
                // closing is delegated to CloseAllFormsForce.
                foreach (Form childform in this.MdiChildren)
                {
                    if (childform is SELRIVANMainMenuFormBase)
                    {
                    }
                    else if (childform is MBCDBFormBase)
                    {
                        MBCDBFormBase mform = (MBCDBFormBase)childform;
                        cancancel = mform.CanClose();

                        if (!cancancel) { break; }
                    }
                }


                if (!cancancel)
                {
                    ret = false;
                }
                else
                {
                    ret = CloseAllFormsForce();
                }

            }
            catch (Exception ex)
            {
                ErrorMessageBox(this, ex);
            }

            return ret;
        }

        public virtual bool CloseAllFormsForce()
        {
            bool ret = false;
            try
            {
                // Closes sub-menu forms and every data form after calling SetCanCloseForm on each;
                // the top-level main menu form stays open. An exception from one Close is ignored
                // so the loop moves on, and the method returns true unless the loop itself fails.
                foreach (Form childform in this.MdiChildren)
                {
                    if (childform is SELRIVANMainMenuFormBase)
                    {
                        SELRIVANMainMenuFormBase mmform = (SELRIVANMainMenuFormBase)childform;
                        if (mmform.IsSubMenu)
                        {
                            mmform.SetCanCloseForm();
                            try { mmform.Close(); }
                            catch { };
                        }
                    }
                    else if(childform is MBCDBFormBase)
                    {
                        MBCDBFormBase mform = (MBCDBFormBase)childform;
                        mform.SetCanCloseForm();
                        try { mform.Close(); }
                        catch { };
                    }
                }

                ret = true;
            }
            catch (Exception ex)
            {
                ErrorMessageBox(this, ex);
            }

            return ret;
        }

        /// <summary>
        /// Depth-first: a data control is hooked and opened before its children, and its children
        /// are visited only if it opened. Containers that are not data controls are walked through
        /// with ret still true. Example: a panel holding grids A and B, where A's OpenControl
        /// returns false, leaves B unopened and unhooked.
        /// </summary>
        protected bool OpenFormForControl(Control control, SELRIVANFormControlParams formParams)
        {
            bool ret = true;

            if (control is MBCDBControlBase)
            {
                MBCDBControlBase dbControl = (MBCDBControlBase)control;
                dbControl.OnAction += new SELRIVANFormControlActionEventHandler(dbControl_OnAction);
                ret = dbControl.OpenControl(formParams);
            }
            if (ret)
            {
                foreach (Control ctl in control.Controls)
                {
                    if (ret)
                    {
                        ret = OpenFormForControl(ctl, formParams);
                    }
                }
            }
            return ret;
        }

        void dbControl_OnAction(object sender, SELRIVANFormControlActionEventArgs e)
        {
            if (this.OnAction != null)
            {
                this.OnAction(sender, e);
            }
        }

        /// <summary>
        /// Derived forms override these to expose their bar items and managers. While they return
        /// null, Load skips the style and skin menus, ChangeTabbedMdiManagerButton does nothing,
        /// and MargeMdiMenu passes null.
        /// </summary>
        protected virtual DevExpress.XtraBars.BarCheckItem BarFlat
        {
            get { return null; }
        }

        protected virtual DevExpress.XtraBars.BarCheckItem BarUltraFlat
        {
            get { return null; }
        }

        protected virtual DevExpress.XtraBars.BarCheckItem BarStyle3D
        {
            get { return null; }
        }

        protected virtual DevExpress.XtraBars.BarCheckItem BarOffice2003
        {
            get { return null; }
        }

        protected virtual DevExpress.XtraBars.BarCheckItem BarWindowsXP
        {
            get { return null; }
        }

        protected virtual DevExpress.XtraBars.BarSubItem BarSkins
        {
            get { return null; }
        }

        protected virtual SELRIVANBarManager MainBarManager
        {
            get { return null; }
        }

        protected virtual SELRIVANTabbedMdiManager MainTabbedMdiManager
        {
            get { return null; }
        }

        protected void BarFlat_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            try
            {
                // Each style handler resets the default look-and-feel before applying its own
                // style, which also clears any skin chosen earlier.
                DevExpress.LookAndFeel.UserLookAndFeel.Default.Reset();
                DevExpress.LookAndFeel.UserLookAndFeel.Default.SetFlatStyle();
            }
            catch (Exception ex)
            {
                ErrorMessageBox(this, ex);
            }
        }

        protected void BarUltraFlat_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            try
            {
                DevExpress.LookAndFeel.UserLookAndFeel.Default.Reset();
                DevExpress.LookAndFeel.UserLookAndFeel.Default.SetUltraFlatStyle();
            }
            catch (Exception ex)
            {
                ErrorMessageBox(this, ex);
            }
        }

        protected void BarStyle3D_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            try
            {
                DevExpress.LookAndFeel.UserLookAndFeel.Default.Reset();
                DevExpress.LookAndFeel.UserLookAndFeel.Default.SetStyle3D();
            }
            catch (Exception ex)
            {
                ErrorMessageBox(this, ex);
            }
        }

        protected void BarOffice2003_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            try
            {
                DevExpress.LookAndFeel.UserLookAndFeel.Default.Reset();
                DevExpress.LookAndFeel.UserLookAndFeel.Default.SetOffice2003Style();
            }
            catch (Exception ex)
            {
                ErrorMessageBox(this, ex);
            }
        }

        protected void BarXP_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            try
            {
                DevExpress.LookAndFeel.UserLookAndFeel.Default.Reset();
                DevExpress.LookAndFeel.UserLookAndFeel.Default.SetWindowsXPStyle();
            }
            catch (Exception ex)
            {
                ErrorMessageBox(this, ex);
            }
        }

        protected void SkinBarItem_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            try
            {
                // Caption holds the skin name that was assigned when Load built the item.
                string skinname = e.Item.Caption;
                DevExpress.LookAndFeel.UserLookAndFeel.Default.Reset();
                DevExpress.LookAndFeel.UserLookAndFeel.Default.SetSkinStyle(skinname);
            }
            catch (Exception ex)
            {
                ErrorMessageBox(this, ex);
            }
        }

        public IMBCSettingRule GetSettingRule()
        {
            // CreateInstance may return null, and callers then skip the database step. A returned
            // object that does not implement IMBCSettingRule makes this cast throw.
            return (IMBCSettingRule)SELRIVANCommon.CreateInstance("IMBCSettingRule", false);
        }

        public void SetSettingValue(string name, string value)
        {
            try
            {
                // Indent and UnIndent bracket this method's log output. The finally block keeps
                // them paired even if a table operation throws.
                SELRIVANCommon.LogWriter.Indent();

                SELRIVAN.Commons.ElreVel.Datasets.SELRIVANSettingListDataSet.SettingTableDataTable table = this._SettingList.SettingTable;

                // Works as an upsert by name: an existing row gets the new value, otherwise a new
                // row is added. AcceptChanges then marks every row unchanged. Nothing reaches the
                // database until SaveSettingData runs.
                SELRIVANSettingListDataSet.SettingTableRow row = table.FindByName(name);
                if (row != null)
                {
                    row.Value = value;
                }
                else
                {
                    row = table.NewSettingTableRow();
                    row.Name = name;
                    row.Value = value;
                    table.Rows.Add(row);
                }
                this._SettingList.AcceptChanges();

                SELRIVANCommon.LogWriteMessage(this, TraceEventType.Information, string.Format("ユーザ設定をメモリに記録します。 {0}:{1}", name, value));
            }
            finally
            {
                SELRIVANCommon.LogWriter.UnIndent();
            }
        }

        public string GetSettingValue(string name)
        {
            string ret = null;

            try
            {
                SELRIVANCommon.LogWriter.Indent();

                SELRIVANSettingListDataSet.SettingTableDataTable table = this._SettingList.SettingTable;

                SELRIVANSettingListDataSet.SettingTableRow row = table.FindByName(name);
                // Returns null both when the name is absent and when its value is DBNull, and logs
                // a warning in either case, so callers cannot tell the two apart.
                if (row != null && !row.IsValueNull())
                {
                    ret = row.Value;
                }
                else
                {
                    SELRIVANCommon.LogWriteMessage(this, TraceEventType.Warning, string.Format("[Warning ユーザ設定]設定データが見つからないかNULLです。 {0}", name));
                }
            }
            finally
            {
                SELRIVANCommon.LogWriter.UnIndent();
            }

            return ret;
        }

        /// <summary>
        /// 設定データを読込む
        /// </summary>
        public virtual void LoadSettingDataAsync()
        {
            Cursor.Current = Cursors.WaitCursor;

            try
            {
                // The worker receives an empty Hashtable, which DoWork fills and hands on as its
                // result. No reference to the worker is kept by this form.
                Hashtable arg = new Hashtable();

                BackgroundWorker worker = new BackgroundWorker();
                worker.WorkerReportsProgress = true;
                worker.WorkerSupportsCancellation = true;
                worker.DoWork += new DoWorkEventHandler(loadSettingWorker_DoWork);
                worker.ProgressChanged += new ProgressChangedEventHandler(loadSettingWorker_ProgressChanged);
                worker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(loadSettingWorker_RunWorkerCompleted);
                worker.RunWorkerAsync(arg);
            }
            catch (Exception ex)
            {
                ErrorMessageBox(this, ex);
            }

            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Runs on the worker thread. Database access happens only when the rule object also
        /// implements IMBCLocalBusinessRule; otherwise the Hashtable passes through empty.
        /// </summary>
        protected virtual void loadSettingWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            Hashtable arg = (Hashtable)e.Argument;

            try
            {
                //RuleObject作成
                IMBCSettingRule ruleObj = GetSettingRule();

                if (ruleObj != null && ruleObj is IMBCLocalBusinessRule)
                {
                    IMBCLocalBusinessRule ruleObj2 = (IMBCLocalBusinessRule)ruleObj;
                    System.Data.IDbConnection conn = GetSettingDBConnection(ruleObj2);
                    System.Data.IDbTransaction trans = GetSettingDBTransaction(ruleObj2, conn);
                    // Commits and closes the connection on success, or rolls back, closes and
                    // rethrows on failure. The rethrown error reaches the outer catch, which
                    // leaves e.Result null.
                    try
                    {
                        string userCode = GetUserCode();
                        DataSet result = ruleObj.GetSetting(this, conn, trans, userCode);
                        // Stored under the key Result for RunWorkerCompleted, which expects an
                        // SELRIVANSettingListDataSet.
                        arg["Result"] = result;

                        if (trans != null) { trans.Commit(); }
                        if (conn != null && conn.State != System.Data.ConnectionState.Closed) { conn.Close(); }
                    }
                    catch
                    {
                        if (trans != null) { trans.Rollback(); }
                        if (conn != null && conn.State != System.Data.ConnectionState.Closed) { conn.Close(); }
                        throw;
                    }
                }

                //Result渡し
                e.Result = e.Argument;

            }
            catch (Exception ex)
            {
                ErrorMessageBox(this, ex);
            }

        }

        protected virtual void loadSettingWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
        }

        protected virtual void loadSettingWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            try
            {
                // A null Result from a failed DoWork, or a missing key, leaves the in-memory
                // settings unchanged.
                System.Collections.Hashtable arg = (System.Collections.Hashtable)e.Result;

                if (arg != null)
                {
                    // The cast requires the rule's GetSetting to return an
                    // SELRIVANSettingListDataSet; any other DataSet type makes the cast throw,
                    // which is caught below.
                    SELRIVANSettingListDataSet result = arg.Contains("Result") ? (SELRIVANSettingListDataSet)arg["Result"] : null;

                    if (result != null)
                    {
                        // FindByName on the typed table shows Name is the key, so each loaded row
                        // replaces the in-memory row of the same name. A value set with
                        // SetSettingValue before the load completes is overwritten by the loaded
                        // value.
                        this._SettingList.Merge(result);
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorMessageBox(this, ex);
            }
        }

        /// <summary>
        /// 設定データを保存する
        /// </summary>
        public virtual void SaveSettingDataAsync()
        {
            Cursor.Current = Cursors.WaitCursor;

            try
            {
                // Follows the same worker pattern as the load, but the work is SaveSettingData,
                // and the completion handler only casts the result.
                Hashtable arg = new Hashtable();

                BackgroundWorker worker = new BackgroundWorker();
                worker.WorkerReportsProgress = true;
                worker.WorkerSupportsCancellation = true;
                worker.DoWork += new DoWorkEventHandler(saveSettingWorker_DoWork);
                worker.ProgressChanged += new ProgressChangedEventHandler(saveSettingWorker_ProgressChanged);
                worker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(saveSettingWorker_RunWorkerCompleted);
                worker.RunWorkerAsync(arg);
            }
            catch (Exception ex)
            {
                ErrorMessageBox(this, ex);
            }

            Cursor.Current = Cursors.Default;
        }

        public virtual void SaveSettingData()
        {
            //RuleObject作成
            IMBCSettingRule ruleObj = GetSettingRule();

            // Synchronous. It passes the whole in-memory dataset to the rule's SetSetting, along
            // with the user code from GetUserCode, which is null unless overridden. Failures roll
            // back, close the connection and rethrow, so callers see the error.
            if (ruleObj != null && ruleObj is IMBCLocalBusinessRule)
            {
                IMBCLocalBusinessRule ruleObj2 = (IMBCLocalBusinessRule)ruleObj;
                System.Data.IDbConnection conn = GetSettingDBConnection(ruleObj2);
                System.Data.IDbTransaction trans = GetSettingDBTransaction(ruleObj2, conn);
                try
                {
                    string userCode = GetUserCode();
                    SELRIVANSettingListDataSet ds = this._SettingList;
                    ruleObj.SetSetting(this, conn, trans, userCode, ds);

                    if (trans != null) { trans.Commit(); }
                    if (conn != null && conn.State != System.Data.ConnectionState.Closed) { conn.Close(); }
                }
                catch
                {
                    if (trans != null) { trans.Rollback(); }
                    if (conn != null && conn.State != System.Data.ConnectionState.Closed) { conn.Close(); }
                    throw;
                }
            }
        }

        protected virtual void saveSettingWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            Hashtable arg = (Hashtable)e.Argument;

            try
            {
                // An error from the save is caught here, so e.Result stays null and
                // RunWorkerCompleted receives no error.
                SaveSettingData();
                //Result渡し
                e.Result = e.Argument;

            }
            catch (Exception ex)
            {
                ErrorMessageBox(this, ex);
            }
        }

        protected virtual void saveSettingWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
        }

        protected virtual void saveSettingWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            try
            {
                System.Collections.Hashtable arg = (System.Collections.Hashtable)e.Result;
            }
            catch (Exception ex)
            {
                ErrorMessageBox(this, ex);
            }
        }

        protected virtual System.Data.IDbConnection GetSettingDBConnection(SELRIVAN.Commons.ElreVel.Interfaces.IMBCLocalBusinessRule rule)
        {
            System.Data.IDbConnection ret = null;

            // An MBCDBCommon is resolved through CreateInstance on each call, falling back to
            // constructing MBCDBCommon directly. The connection and the transaction therefore come
            // from separate helper instances.
            ElreVel.Interfaces.IMBCDBCommon dbCommon = (ElreVel.Interfaces.IMBCDBCommon)SELRIVAN.Commons.ElreVel.Commons.SELRIVANCommon.CreateInstance("MBCDBCommon", false);
            if (dbCommon == null) { dbCommon = new ElreVel.Commons.MBCDBCommon(); }
            if (dbCommon != null)
            {
                ret = dbCommon.GetDbConnection(this, rule);
            }
            else
            {
                SELRIVANCommon.LogWriteMessage(this, TraceEventType.Warning, string.Format("Cannot create Setting DBConnection: {0}", rule));
            }

            return ret;
        }

        protected virtual System.Data.IDbTransaction GetSettingDBTransaction(SELRIVAN.Commons.ElreVel.Interfaces.IMBCLocalBusinessRule rule, System.Data.IDbConnection connection)
        {
            System.Data.IDbTransaction ret = null;

            ElreVel.Interfaces.IMBCDBCommon dbCommon = (ElreVel.Interfaces.IMBCDBCommon)SELRIVAN.Commons.ElreVel.Commons.SELRIVANCommon.CreateInstance("MBCDBCommon", false);
            if (dbCommon == null) { dbCommon = new ElreVel.Commons.MBCDBCommon(); }
            if (dbCommon != null)
            {
                // Given the connection from GetSettingDBConnection so that the transaction belongs
                // to it. The callers commit or roll it back.
                ret = dbCommon.GetDbTransaction(this, rule, connection);
            }
            else
            {
                SELRIVANCommon.LogWriteMessage(this, TraceEventType.Warning, string.Format("Cannot create Setting DBTransaction: {0}", rule));
            }

            return ret;
        }

        public virtual string GetUserCode()
        {
            // Returns null here. Derived forms override it to supply the user code passed to the
            // rule's GetSetting and SetSetting.
            return null;
        }

        #region Virtuals

        /// <summary>
        /// Called by OpenForm before OnRegister is raised; overrides add their entries to
        /// FormControlSets.
        /// </summary>
        protected virtual void RegisterFormControlSets(SELRIVANFormControlParams formParams)
        {
            //これを継承してフォームコントロールとSpName,SelectSpVurに対して自動登録処理を記載する
        }

        /// <summary>
        /// Called once for each entry of FormControlSets after OnRegister; the base does nothing.
        /// </summary>
        protected virtual void SetFormControlEvent(SELRIVANFormControlSet set)
        {
        }
        #endregion

        #region Windows Form Designer generated code

        /// <summary>
        /// Disposes the designer components before calling the base, whose dispose raises Disposed
        /// and with it the settings save.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Sets the design-time client size of 1008 by 700 and the initial caption that
        /// GetTitleFormat falls back to.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.ClientSize = new System.Drawing.Size(1008, 700);
            this.Name = "SELRIVANMainFormBase";
            this.Text = "MBCメインフォーム";
            this.ResumeLayout(false);
        }

        #endregion //Windows Form Designer generated code
    }
}
