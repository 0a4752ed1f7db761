/*
 * Edits one remote desktop connection row in a modal dialog. OpenForm has to run first: it fills
 * the screen-size, colour-depth and connection-type choices, shows or hides editors by platform
 * support, then binds either an existing row found by RowID or a fresh row with defaults, and
 * opens an edit on it with the password blanked. OK and Temporary validate the fields, put the
 * kept password back when the field was left blank, and hand the row out through ReturnCodes. OK
 * also saves the screen settings that SetDefaultValue reads as defaults for the next new row.
 * Cancel rolls the edit back. SyncSize keeps the size editors, the track bar and the size list in
 * step.
 */
using System;
using System.Data;
using System.Collections;
using SELRIVAN.Commons.ElreVel.Commons;
using SELRIVAN.Commons.BraveLix.Bases.Forms;

namespace SELRIVAN.Applications.SELRIVANRemoteDesktop.SELRIVANRemoteDesktopControl.RemoteDesktop
{
	public partial class RemoteDesktopSettingForm : BraveLix , PelveNor.RemoteDesktop.IRemoteDesktopSettingForm
	{
        #region 定義

        /// <summary>
        /// Starts empty, so a dialog closed by Cancel yields no "DataRow". OK and Temporary replace
        /// it with a new table holding the edited row under "DataRow".
        /// </summary>
        private System.Collections.Hashtable _ReturnCodes = new Hashtable();
        public System.Collections.Hashtable ReturnCodes
        {
            get { return _ReturnCodes; }
        }

        /// <summary>
        /// Splits stored sizes such as "1024x768" in InitSettingForm and SyncSize, and joins width
        /// and height back into the same form when searching the list.
        /// </summary>
        public const char SCREENSIZE_DELIMITER = 'x';
        /// <summary>
        /// SyncSize compares size-list entries against this and FULLSCREENSIZE_VALUE before trying
        /// to parse an entry as width and height.
        /// </summary>
        public const string CUSTOMSIZE_VALUE = "Custom";
        public const string FULLSCREENSIZE_VALUE = "FullScreen";
        /// <summary>
        /// Maps track bar position (int keys 1..n, in settings order) to its "WxH" text.
        /// InitSettingForm rebuilds it, and SyncSize reads it both ways.
        /// </summary>
        private Hashtable _ScreenSizeList = new Hashtable();
        /// <summary>
        /// Holds the stored password after OpenForm blanks it in the row. OK and Temporary write it
        /// back when the field is still empty, so opening and confirming without retyping keeps the
        /// password.
        /// </summary>
        private string _PreviousPassword;

        #endregion

        #region 初期化

        public RemoteDesktopSettingForm()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Expects optional "DataSet" and "DataRow" keys. Without "DataSet" the designer's own
        /// dataset is used. Returns true when setup finished; any exception is shown in a message
        /// box and gives false.
        /// </summary>
        public bool OpenForm(System.Collections.Hashtable codes)
        {
            bool ret = false;
            try
            {
                // The lookup tables and size list are filled before any row is bound, so the bound
                // editors can resolve their values against them.
                InitSettingForm();
                this.InitForVersion();
                if (codes.Contains("DataSet"))
                {
                    var dataset = (PelveNor.RemoteDesktop.SELRIVANRemoteDesktopDataSet)codes["DataSet"];
                    this.dataSetSelected = dataset;
                    // Rebinding the source to the caller's dataset means edits go straight into
                    // the caller's table.
                    this.bindingSourceSelected.DataSource = dataset;
                }
                if (codes.Contains("DataRow"))
                {
                    var datarow = (PelveNor.RemoteDesktop.SELRIVANRemoteDesktopDataSet.RemoteDesktopTableRow)codes["DataRow"];
                    // Looks the row up by RowID, not by reference. If it is not found (-1), the
                    // position stays wherever the binding source already was.
                    var index = this.bindingSourceSelected.Find(this.dataSetSelected.RemoteDesktopTable.RowIDColumn.ColumnName, datarow.RowID);
                    if (index >= 0)
                    {
                        this.bindingSourceSelected.Position = index;
                    }
                }
                else
                {
                    // With no row given, a new row is created through the binding source, and
                    // defaults are written directly into the underlying typed row.
                    var datarow = (DataRowView)this.bindingSourceSelected.AddNew();
                    // Mono's AddNew leaves the position on the row that was current before
                    this.bindingSourceSelected.Position = this.bindingSourceSelected.IndexOf(datarow);
                    var row = (PelveNor.RemoteDesktop.SELRIVANRemoteDesktopDataSet.RemoteDesktopTableRow)datarow.Row;
                    this.SetDefaultValue(row);
                }
                var current = (DataRowView)this.bindingSourceSelected.Current;
                if (current != null)
                {
                    var currentrow = (PelveNor.RemoteDesktop.SELRIVANRemoteDesktopDataSet.RemoteDesktopTableRow)current.Row;
                    // The edit starts before the password is cleared, so buttonCancel_Click's
                    // CancelEdit gives the row back as it was, password included.
                    currentrow.BeginEdit();
                    if (!currentrow.IsPassword2Null())
                    {
                        this._PreviousPassword = currentrow.Password2;
                        // Nulling the password shows an empty editor, so the stored password is
                        // never displayed. The original survives only in _PreviousPassword.
                        currentrow.SetPassword2Null();
                    }
                }
                // Values written directly to the row above are not pushed by the typed setters, so
                // the editors are refreshed here to show them.
                this.bindingSourceSelected.ResetBindings(false);
                ret = true;
            }
            catch (Exception ex)
            {
                ErrorMessageBox(this, ex);
            }
            return ret;
        }

        /// <summary>
        /// Shows exactly one of the CredSSP checkbox and its "not supported" label, based on the
        /// helper's support flag. The drive-list editor is shown only when supported, and its items
        /// come from a comma-separated list, e.g. "C:,D:" gives two items. An empty or null list
        /// adds nothing.
        /// </summary>
        private void InitForVersion()
        {
            var helper = new MBCRDPHelper(this);
            var isSupported = helper.IsSupportedEnableCredSspSupport;
            if (!isSupported)
            {
                this.layoutEnableCredSspSupport.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                this.layoutNonSupportEnableCredSspSupport.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
            }
            else
            {
                this.layoutEnableCredSspSupport.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                this.layoutNonSupportEnableCredSspSupport.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            }
            isSupported = helper.IsSupportedRedirectDriveInfo;
            if (!isSupported)
            {
                this.layoutRedirectDriveInfo.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            }
            else
            {
                this.layoutRedirectDriveInfo.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                var allrow = helper.AllRedirectDriveInfo;
                if (!string.IsNullOrEmpty(allrow))
                {
                    var items = SELRIVANCommon.SplitComma(allrow);
                    foreach (string item in items)
                    {
                        this.dataRedirectDriveInfo.Properties.Items.Add(item);
                    }
                }
            }
            // The helper is released once both support checks and the drive list have been read.
            helper.Dispose();
        }

        /// <summary>
        /// Defaults: fit-to-form sizing with smart sizing, the primary screen's colour depth,
        /// connection type 6 (the last entry InitSettingForm offers), clipboard redirection on, and
        /// a disconnected object type. Saved choices from earlier OK clicks then override these
        /// where present.
        /// </summary>
        private void SetDefaultValue(PelveNor.RemoteDesktop.SELRIVANRemoteDesktopDataSet.RemoteDesktopTableRow row)
        {
            var settings = SELRIVANCommon.CreateInstance("SELRIVANSettings") as PelveNor.Common.RemoteDesktopSettings;

            row.RowID = System.Guid.NewGuid();
            var screensizetype = Convert.ToInt32(PelveNor.Common.RemoteDesktopCommon.ScreenSizeEnum.FitToForm);
            var issmartsizing = true;
            var colordepth = System.Windows.Forms.Screen.PrimaryScreen.BitsPerPixel;
            // Matches the "6" entry that InitSettingForm adds to the connection-type list.
            var connecttype = 6u;

            row.ScreenSizeType = screensizetype;
            row.IsSmartSizing = issmartsizing;
            row.Color = colordepth;
            row.ConnectionType = connecttype;
            row.RedirectClipboard = true;
            row.AudioRedirectionMode = 0;
            row.AlertCount1 = settings.DefaultAlertCount1;
            row.ObjectTypeIndex = (int)PelveNor.Common.RemoteDesktopCommon.ObjectTypeEnum.PCDisconnected;

            row.IsConnected = false;

            string tmpval;
            //마지막 사이즈 설정을 가져온다.
            try
            {
                // buttonOK_Click writes back all of these keys except ConnectionType. A value that
                // fails to convert jumps to the empty catch, so keys read before it stay applied
                // and later ones keep their defaults.
                tmpval = PelveNor.Common.RemoteDesktopCommon.GetObjectSetting("RemoteDesktopSettingForm_ScreenSizeType");
                if (!string.IsNullOrEmpty(tmpval))
                {
                    row.ScreenSizeType = Convert.ToInt32(tmpval);
                }
                tmpval = PelveNor.Common.RemoteDesktopCommon.GetObjectSetting("RemoteDesktopSettingForm_Width");
                if (!string.IsNullOrEmpty(tmpval))
                {
                    row.Width = Convert.ToInt32(tmpval);
                }
                tmpval = PelveNor.Common.RemoteDesktopCommon.GetObjectSetting("RemoteDesktopSettingForm_Height");
                if (!string.IsNullOrEmpty(tmpval))
                {
                    row.Height = Convert.ToInt32(tmpval);
                }
                tmpval = PelveNor.Common.RemoteDesktopCommon.GetObjectSetting("RemoteDesktopSettingForm_IsSmartSizing");
                if (!string.IsNullOrEmpty(tmpval))
                {
                    row.IsSmartSizing = Convert.ToBoolean(tmpval);
                }
                tmpval = PelveNor.Common.RemoteDesktopCommon.GetObjectSetting("RemoteDesktopSettingForm_ScreenColorDeps");
                if (!string.IsNullOrEmpty(tmpval))
                {
                    row.Color = Convert.ToInt32(tmpval);
                }
                tmpval = PelveNor.Common.RemoteDesktopCommon.GetObjectSetting("RemoteDesktopSettingForm_ConnectionType");
                if (!string.IsNullOrEmpty(tmpval))
                {
                    row.ConnectionType = Convert.ToUInt32(tmpval);
                }
            }
            catch
            {
            }
            PelveNor.RemoteDesktop.SELRIVANRemoteDesktopDataSet.RemoteDesktopTableDataTable table = (PelveNor.RemoteDesktop.SELRIVANRemoteDesktopDataSet.RemoteDesktopTableDataTable)row.Table;

            // Sibling rows are those with the same parent ID; a missing parent is matched as a
            // null filter, i.e. top-level rows.
            var parentid = (row.IsParentRowIDNull() ? System.Guid.Empty : row.ParentRowID);
            var query = new SELRIVAN.Commons.ElreVel.Datasets.SELRIVANQueryDataSet();
            if (parentid != System.Guid.Empty)
            {
                query.AddFilter(table.ParentRowIDColumn.ColumnName, SELRIVANCommon.FilterMethodEnum.Equals, parentid);
            }
            else
            {
                query.AddFilter(table.ParentRowIDColumn.ColumnName, SELRIVANCommon.FilterMethodEnum.Equals, null);
            }
            // Takes the highest SortOrder among siblings, falling back to 10 when the filter
            // matches no rows (Compute returns DBNull). For example, siblings with 10, 20 and 30
            // give 30.
            object maxsortorder = table.Compute("MAX(" + table.SortOrderColumn.ColumnName + ")", query.GetFilter());
            int sortorder = (maxsortorder != System.DBNull.Value ? System.Convert.ToInt32(maxsortorder) : 10);
            row.SortOrder = sortorder;
        }

        /// <summary>
        /// Fills the per-dialog choice lists from the settings object and the primary screen, and
        /// picks the masked or plain password editor from the view-mode setting.
        /// </summary>
        private void InitSettingForm()
        {
            var setting = (SELRIVANCommon.CreateInstance("SELRIVANSettings") as PelveNor.Common.RemoteDesktopSettings);

            var size = System.Windows.Forms.Screen.PrimaryScreen.Bounds;
            var maxwidth = size.Width;
            // Sizes larger than the primary screen in either direction are left out of the track
            // bar.
            var maxheight = System.Windows.Forms.Screen.PrimaryScreen.Bounds.Height;
            var list = setting.ScreenSizeList;
            var screenSizes = new System.Collections.Hashtable();

            int count = 1;
            foreach (string item in list)
            {
                try
                {
                    var split = item.Split(SELRIVANRemoteDesktopControl.RemoteDesktop.RemoteDesktopSettingForm.SCREENSIZE_DELIMITER);
                    if (split.Length >= 2)
                    {
                        var strwidth = split[0];
                        var strheight = split[1];
                        int width;
                        int height;

                        // Entries that do not split into two integers are skipped without using up
                        // a key, so keys stay consecutive. On a 1920x1080 screen,
                        // ["1024x768","2560x1440","1280x1024"] gives 1="1024x768" and
                        // 2="1280x1024".
                        if (int.TryParse(strwidth, out width) && int.TryParse(strheight, out height) && width <= maxwidth && height <= maxheight)
                        {
                            screenSizes.Add(count, item);
                            count++;
                        }
                    }
                }
                catch
                {
                }
            }

            this.trackScreenSize.Properties.Minimum = 1;
            // The track bar spans exactly the accepted sizes. If none pass, Maximum is set to 0.
            this.trackScreenSize.Properties.Maximum = screenSizes.Count;
            this._ScreenSizeList = screenSizes;
            SELRIVAN.Commons.ElreVel.Datasets.SELRIVANSettingListDataSet.SettingTableDataTable table;
            SELRIVAN.Commons.ElreVel.Datasets.SELRIVANSettingListDataSet.SettingTableRow row;
            table = this.dataSetColor.SettingTable;
            //COLOR
            var size32 = 32;
            // Each depth is offered only when it does not exceed the primary screen's depth, from
            // highest to lowest. A 32-bit screen lists all five; a 16-bit screen lists 16, 15 and
            // 8.
            if (size32 <= System.Windows.Forms.Screen.PrimaryScreen.BitsPerPixel)
            {
                row = table.NewSettingTableRow();
                row.Value = Convert.ToString(size32);
                row.Name = PelveNor.Common.RemoteDesktopMessage.ITEM_COLORDEPTH_32;
                table.Rows.Add(row);
            }
            var size24 = 24;
            if (size24 <= System.Windows.Forms.Screen.PrimaryScreen.BitsPerPixel)
            {
                row = table.NewSettingTableRow();
                row.Value = Convert.ToString(size24);
                row.Name = PelveNor.Common.RemoteDesktopMessage.ITEM_COLORDEPTH_24;
                table.Rows.Add(row);
            }
            var size16 = 16;
            if (size16 <= System.Windows.Forms.Screen.PrimaryScreen.BitsPerPixel)
            {
                row = table.NewSettingTableRow();
                row.Value = Convert.ToString(size16);
                row.Name = PelveNor.Common.RemoteDesktopMessage.ITEM_COLORDEPTH_16;
                table.Rows.Add(row);
            }
            var size15 = 15;
            if (size15 <= System.Windows.Forms.Screen.PrimaryScreen.BitsPerPixel)
            {
                row = table.NewSettingTableRow();
                row.Value = Convert.ToString(size15);
                row.Name = PelveNor.Common.RemoteDesktopMessage.ITEM_COLORDEPTH_15;
                table.Rows.Add(row);
            }
            var size8 = 8;
            if (size8 <= System.Windows.Forms.Screen.PrimaryScreen.BitsPerPixel)
            {
                row = table.NewSettingTableRow();
                row.Value = Convert.ToString(size8);
                row.Name = PelveNor.Common.RemoteDesktopMessage.ITEM_COLORDEPTH_8;
                table.Rows.Add(row);
            }

            // Connection-type choices are fixed: values "1" to "6", each with a message text as
            // the displayed name.
            table = this.dataSetConnectionType.SettingTable;
            row = table.NewSettingTableRow();
            row.Value = "1";
            row.Name = PelveNor.Common.RemoteDesktopMessage.ITEM_CONNECTIONTYPE_1;
            table.Rows.Add(row);
            row = table.NewSettingTableRow();
            row.Value = "2";
            row.Name = PelveNor.Common.RemoteDesktopMessage.ITEM_CONNECTIONTYPE_2;
            table.Rows.Add(row);
            row = table.NewSettingTableRow();
            row.Value = "3";
            row.Name = PelveNor.Common.RemoteDesktopMessage.ITEM_CONNECTIONTYPE_3;
            table.Rows.Add(row);
            row = table.NewSettingTableRow();
            row.Value = "4";
            row.Name = PelveNor.Common.RemoteDesktopMessage.ITEM_CONNECTIONTYPE_4;
            table.Rows.Add(row);
            row = table.NewSettingTableRow();
            row.Value = "5";
            row.Name = PelveNor.Common.RemoteDesktopMessage.ITEM_CONNECTIONTYPE_5;
            table.Rows.Add(row);
            row = table.NewSettingTableRow();
            row.Value = "6";
            row.Name = PelveNor.Common.RemoteDesktopMessage.ITEM_CONNECTIONTYPE_6;
            table.Rows.Add(row);
            var settingrow = PelveNor.Common.RemoteDesktopCommon.SettingDataRow;
            //Password
            var visible = false;
            // A missing settings row, or a null view mode, counts as hidden. The masked editor
            // (bound to Password2) is then shown and the plain one (bound to VisiblePassword2) is
            // hidden.
            if (settingrow != null && !settingrow.IsPasswordViewModeNull())
            {
                visible = settingrow.PasswordViewMode;
            }
            if (visible)
            {
                this.layoutPassword.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                this.layoutVisiblePassword.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
            }
            else
            {
                this.layoutPassword.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                this.layoutVisiblePassword.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            }
        }

        #endregion

        #region チェック

        /// <summary>
        /// Checks run in order: name, address, then MAC address and port only when they are filled
        /// in. Each failure goes through ThrowException with the offending editor and the focus
        /// flag. ret becomes true only once all the calls made have returned.
        /// </summary>
        public bool IsValid(bool isMoveFocus)
        {
            var ret = false;
            if (this.dataName.IsNull())
            {
                this.ThrowException(this.dataName, isMoveFocus, new Exception(string.Format(SELRIVANMessage.ERR_REQUIREDTOINPUT1, PelveNor.Common.RemoteDesktopMessage.ITEM_NAME)));
            }
            if (this.dataAddress.IsNull())
            {
                this.ThrowException(this.dataAddress, isMoveFocus, new Exception(string.Format(SELRIVANMessage.ERR_REQUIREDTOINPUT1, PelveNor.Common.RemoteDesktopMessage.ITEM_ADDRESS)));
            }
            if (!this.dataMACAddress.IsNull() && !SELRIVANNetCommon.IsMACAddress((string)dataMACAddress.EditValue))
            {
                this.ThrowException(this.dataMACAddress, isMoveFocus, new Exception(PelveNor.Common.RemoteDesktopMessage.ERR_INVALIDMACADDRESS));
            }
            ushort refport;
            // Port must parse as an unsigned 16-bit number, so "3389" passes while "70000", "-1"
            // or "abc" fail.
            if (!this.dataPort.IsNull() && !ushort.TryParse(this.dataPort.Text, out refport))
            {
                this.ThrowException(this.dataPort, isMoveFocus, new Exception(string.Format(SELRIVANMessage.ERR_INVALIDVALUE, PelveNor.Common.RemoteDesktopMessage.ITEM_PORT)));
            }
            ret = true;
            return ret;
        }

        /// <summary>
        /// Same checks as IsValid except the name. buttonTemporary_Click uses this, so a temporary
        /// connection needs only an address.
        /// </summary>
        public bool IsValid2(bool isMoveFocus)
        {
            var ret = false;
            if (this.dataAddress.IsNull())
            {
                this.ThrowException(this.dataAddress, isMoveFocus, new Exception(string.Format(SELRIVANMessage.ERR_REQUIREDTOINPUT1, PelveNor.Common.RemoteDesktopMessage.ITEM_ADDRESS)));
            }
            if (!dataMACAddress.IsNull() && !SELRIVANNetCommon.IsMACAddress((string)dataMACAddress.EditValue))
            {
                this.ThrowException(dataMACAddress, isMoveFocus, new Exception(PelveNor.Common.RemoteDesktopMessage.ERR_INVALIDMACADDRESS));
            }
            ushort refport;
            if (!this.dataPort.IsNull() && !ushort.TryParse(this.dataPort.Text, out refport))
            {
                this.ThrowException(this.dataPort, isMoveFocus, new Exception(string.Format(SELRIVANMessage.ERR_INVALIDVALUE, PelveNor.Common.RemoteDesktopMessage.ITEM_PORT)));
            }
            ret = true;
            return ret;
        }

        #endregion

        #region ボタンイベント

        /// <summary>
        /// Saves the row for good. After validation it closes pending editor input, commits the
        /// binding edit, restores a blank password, returns the row, and saves the screen settings
        /// for the next new row's defaults.
        /// </summary>
        private void buttonOK_Click(object sender, EventArgs e)
        {
            try
            {
                if (this.IsValid(true))
                {
                    // Only the form's direct child controls are visited here, not editors nested
                    // inside panels.
                    foreach (var ctl in this.Controls)
                    {
                        if (ctl is SELRIVAN.Commons.BrilaNor.Interfaces.IMBCReadableControl)
                        {
                            var c = (SELRIVAN.Commons.BrilaNor.Interfaces.IMBCReadableControl)ctl;
                            c.EndEditControl();
                        }
                    }
                    // Pushes pending editor values into the row before it is read below; after the
                    // checks, so that a refused new row is not committed and Cancel still drops it.
                    this.bindingSourceSelected.EndEdit();
                    var row = (DataRowView)this.bindingSourceSelected.Current;
                    if (row != null)
                    {
                        var remoteDesktopRow = (PelveNor.RemoteDesktop.SELRIVANRemoteDesktopDataSet.RemoteDesktopTableRow)row.Row;
                        if (!string.IsNullOrEmpty(this._PreviousPassword))
                        {
                            // The password is restored both when the row holds null and when it
                            // holds an empty string. A typed password of any length replaces the
                            // old one.
                            if ((remoteDesktopRow.IsPassword2Null() == true) ||
                                (remoteDesktopRow.IsPassword2Null() != true && string.IsNullOrEmpty(remoteDesktopRow.Password2)))
                            {
                                remoteDesktopRow.Password2 = this._PreviousPassword;
                            }
                        }
                        var codes = new Hashtable();
                        codes["DataRow"] = remoteDesktopRow;
                        this._ReturnCodes = codes;
                        if (!remoteDesktopRow.IsScreenSizeTypeNull())
                        {
                            // Only non-null values are saved, so a null Width leaves the earlier
                            // saved width in place for SetDefaultValue.
                            PelveNor.Common.RemoteDesktopCommon.SetObjectSetting("RemoteDesktopSettingForm_ScreenSizeType", Convert.ToString(remoteDesktopRow.ScreenSizeType));
                        }
                        if (!remoteDesktopRow.IsWidthNull())
                        {
                            PelveNor.Common.RemoteDesktopCommon.SetObjectSetting("RemoteDesktopSettingForm_Width", Convert.ToString(remoteDesktopRow.Width));
                        }
                        if (!remoteDesktopRow.IsHeightNull())
                        {
                            PelveNor.Common.RemoteDesktopCommon.SetObjectSetting("RemoteDesktopSettingForm_Height", Convert.ToString(remoteDesktopRow.Height));
                        }
                        if (!remoteDesktopRow.IsIsSmartSizingNull())
                        {
                            PelveNor.Common.RemoteDesktopCommon.SetObjectSetting("RemoteDesktopSettingForm_IsSmartSizing", Convert.ToString(remoteDesktopRow.IsSmartSizing));
                        }
                        if (!remoteDesktopRow.IsColorNull())
                        {
                            PelveNor.Common.RemoteDesktopCommon.SetObjectSetting("RemoteDesktopSettingForm_ScreenColorDeps", Convert.ToString(remoteDesktopRow.Color));
                        }
                        // Setting DialogResult closes the modal dialog with OK, which the caller
                        // can tell apart from Temporary's Yes.
                        this.DialogResult = System.Windows.Forms.DialogResult.OK;
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorMessageBox(this, ex);
            }
        }

        /// <summary>
        /// Hands the row back for temporary use, returning DialogResult.Yes. Unlike OK, it skips
        /// the name check, the editor end-edit loop and saving screen defaults.
        /// </summary>
        private void buttonTemporary_Click(object sender, EventArgs e)
        {
            try
            {
                if (this.IsValid2(true))
                {
                    this.bindingSourceSelected.EndEdit();
                    var row = (DataRowView)this.bindingSourceSelected.Current;
                    if (row != null)
                    {
                        var remoteDesktopRow = (PelveNor.RemoteDesktop.SELRIVANRemoteDesktopDataSet.RemoteDesktopTableRow)row.Row;
                        // As on OK, a blank password field keeps the stored one.
                        if (!string.IsNullOrEmpty(this._PreviousPassword) && (remoteDesktopRow.IsPassword2Null() || string.IsNullOrEmpty(remoteDesktopRow.Password2)))
                        {
                            remoteDesktopRow.Password2 = this._PreviousPassword;
                        }
                        var codes = new Hashtable();
                        codes["DataRow"] = row.Row;
                        this._ReturnCodes = codes;

                        this.DialogResult = System.Windows.Forms.DialogResult.Yes;
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorMessageBox(this, ex);
            }
        }

        /// <summary>
        /// Rolls the row back to the state captured by BeginEdit in OpenForm, then closes with
        /// Cancel. The designer also gives this button DialogResult.Cancel and makes it the form's
        /// CancelButton.
        /// </summary>
        private void buttonCancel_Click(object sender, EventArgs e)
        {
            var row = (DataRowView)this.bindingSourceSelected.Current;
            if (row != null)
            {
                var remoteDesktopRow = (PelveNor.RemoteDesktop.SELRIVANRemoteDesktopDataSet.RemoteDesktopTableRow)row.Row;
                
                remoteDesktopRow.CancelEdit();
            }
            this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
        }

        #endregion

        #region コントロールイベント

        private void trackScreenSize_EditValueChanged(object sender, EventArgs e)
        {
            this.SyncSize();
        }

        private void dataScreenSizeType_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.SyncSize();
        }

        /// <summary>
        /// Sets which size editors can be used for the chosen size type. In manual mode it also
        /// links the track bar and the width/height fields in either direction. A null size type,
        /// or any value other than Manual, FullScreen and FitToForm, changes nothing.
        /// </summary>
        private void SyncSize()
        {
            try
            {
                
                if (!this.dataScreenSizeType.IsNull())
                {
                    var sizetype = Convert.ToInt32(this.dataScreenSizeType.EditValue);
                    if (sizetype == Convert.ToInt32(PelveNor.Common.RemoteDesktopCommon.ScreenSizeEnum.Manual))
                    {
                        this.trackScreenSize.Enabled = true;
                        this.dataWidth.Enabled = true;
                        this.dataHeight.Enabled = true;
                        this.dataIsSmartSizing.Enabled = true;
                        var tmpval = this.trackScreenSize.EditValue;
                        // The track value is used directly as the Hashtable key, so only a key
                        // added in InitSettingForm yields an entry; otherwise item is null and the
                        // reverse search below runs.
                        var item = (tmpval != null ? (string)this._ScreenSizeList[tmpval] : null);
                        if (item != null)
                        {
                            if (item == CUSTOMSIZE_VALUE)
                            {
                                this.dataWidth.Enabled = true;
                                this.dataHeight.Enabled = true;
                            }
                            else if (item == FULLSCREENSIZE_VALUE)
                            {
                                this.dataWidth.Enabled = false;
                                this.dataHeight.Enabled = false;
                                this.dataWidth.EditValue = System.Windows.Forms.Screen.PrimaryScreen.Bounds.Width;
                                this.dataHeight.EditValue = System.Windows.Forms.Screen.PrimaryScreen.Bounds.Height;
                            }
                            else 
                            {
                                try
                                {
                                    this.dataWidth.Enabled = true;
                                    this.dataHeight.Enabled = true;
                                    var split = item.Split(SCREENSIZE_DELIMITER);
                                    if (split.Length >= 2)
                                    {
                                        var strwidth = split[0];
                                        var strheight = split[1];
                                        int width;
                                        int height;
                                        if (int.TryParse(strwidth, out width) && int.TryParse(strheight, out height))
                                        {
                                            // Width and height are written only when their text
                                            // differs from the chosen size, so an equal value is
                                            // left untouched.
                                            if (this.dataWidth.IsNull() || (!this.dataWidth.IsNull() && !Convert.ToString(this.dataWidth.EditValue).Equals(width.ToString())))
                                            {
                                                this.dataWidth.EditValue = width;
                                            }
                                            if (this.dataHeight.IsNull() || (!this.dataHeight.IsNull() && !Convert.ToString(this.dataHeight.EditValue).Equals(height.ToString())))
                                            {
                                                this.dataHeight.EditValue = height;
                                            }
                                        }
                                    }
                                }
                                catch
                                {

                                }
                            }
                        }
                        else if (!this.dataWidth.IsNull() && !this.dataHeight.IsNull())
                        {
                            // Without a matching track entry, the current width and height are
                            // joined as "WxH" and the track bar moves to the first equal entry.
                            // For example, 1280 and 1024 give "1280x1024", key 2 in the earlier
                            // example. With no match, the track bar stays put.
                            var value = Convert.ToString(this.dataWidth.EditValue) + RemoteDesktopSettingForm.SCREENSIZE_DELIMITER + Convert.ToString(this.dataHeight.EditValue);
                            foreach (DictionaryEntry entry in this._ScreenSizeList)
                            {
                                var compvalue = (string)entry.Value;
                                if (value.Equals(compvalue))
                                {
                                    this.trackScreenSize.EditValue = entry.Key;
                                    break;
                                }
                            }
                        }
                    }
                    else if (sizetype == Convert.ToInt32(PelveNor.Common.RemoteDesktopCommon.ScreenSizeEnum.FullScreen))
                    {
                        // Full screen locks every size editor, including smart sizing.
                        this.trackScreenSize.Enabled = false;
                        this.dataWidth.Enabled = false;
                        this.dataHeight.Enabled = false;
                        this.dataIsSmartSizing.Enabled = false;
                    }
                    else if (sizetype == Convert.ToInt32(PelveNor.Common.RemoteDesktopCommon.ScreenSizeEnum.FitToForm))
                    {
                        // Fit-to-form ignores fixed sizes but keeps smart sizing available.
                        this.trackScreenSize.Enabled = false;
                        this.dataWidth.Enabled = false;
                        this.dataHeight.Enabled = false;
                        this.dataIsSmartSizing.Enabled = true;
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorMessageBox(this, ex);
            }
        }

        private void tabbedControlGroup1_SelectedPageChanged(object sender, DevExpress.XtraLayout.LayoutTabPageChangedEventArgs e)
        {
            try
            {
                // Re-applies the enabled states on every tab switch, including onto the screen tab
                // after the row has been bound.
                SyncSize();
            }
            catch (Exception ex)
            {
                ErrorMessageBox(this, ex);
            }
        }

        private void dataRedirectDrives_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // The drive-letter list can be edited only while drive redirection is checked.
                this.dataRedirectDriveInfo.Enabled = this.dataRedirectDrives.Checked;
            }
            catch (Exception ex)
            {
                ErrorMessageBox(this, ex);
            }
        }
        
        #endregion

    }
}
