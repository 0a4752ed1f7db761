/*
 * Edits one remote desktop connection row in a modal dialog. The row is either an existing row
 * found by RowID or a new row filled with defaults. OpenForm must run before the dialog is shown:
 * it fills the screen-size and colour-depth lists, shows the options the local remote desktop
 * helper supports, moves the binding source onto the row and starts an edit on it. The OK,
 * temporary and Cancel handlers then commit or roll back that edit and set DialogResult, and OK
 * also stores the screen settings that SetDefaultValue reads for the next new row. SyncSize keeps
 * the screen-size slider, the width and height editors and the smart-sizing option in step with
 * the chosen screen-size type.
 */
namespace SELRIVAN.Applications.SELRIVANRemoteDesktop.SELRIVANRemoteDesktopControl.RemoteDesktop
{
    using DevExpress.Data;
    using DevExpress.XtraEditors;
    using DevExpress.XtraLayout.Utils;
    using SELRIVAN.Applications.SELRIVANRemoteDesktop.PelveNor.Common;
    using SELRIVAN.Applications.SELRIVANRemoteDesktop.PelveNor.RemoteDesktop;
    using SELRIVAN.Commons.ElreVel.Commons;
    using SELRIVAN.Commons.ElreVel.Datasets;
    using SELRIVAN.Commons.BrilaNor.Windows.Input;
    using SELRIVAN.Commons.BraveLix.Bases.Forms;
    using System;
    using System.Collections;
    using System.Collections.Specialized;
    using System.Data;
    using System.Windows.Forms;

    public partial class RemoteDesktopSettingForm : BraveLix, IRemoteDesktopSettingForm
    {
        /// <summary>
        /// Holds what the caller reads through ReturnCodes after the dialog closes. It stays empty
        /// until OK puts the edited row under "DataRow". The temporary button replaces it with a
        /// new empty table.
        /// </summary>
        private System.Collections.Hashtable _ReturnCodes = new System.Collections.Hashtable();
        /// <summary>
        /// Maps slider positions 1 to n to "WxH" strings that fit on the primary screen.
        /// InitSettingForm builds it, and SyncSize reads it in both directions, from position to
        /// size and from size back to position.
        /// </summary>
        private System.Collections.Hashtable _ScreenSizeList = new System.Collections.Hashtable();

        #region Constructor
        public RemoteDesktopSettingForm()
        {
            this.InitializeComponent();
        }
        #endregion

        #region IRemoteDesktopSettingForm Members
        public System.Collections.Hashtable ReturnCodes
        {
            get
            {
                return this._ReturnCodes;
            }
        }

        /// <summary>
        /// Reads an optional "DataSet" and an optional "DataRow" from codes. With "DataRow", the
        /// binding source moves to the row with the same RowID. Without it, a new row is added and
        /// filled by SetDefaultValue. A null codes makes Contains throw, which ends in the error
        /// box. Returns true only when every step completes.
        /// </summary>
        public bool OpenForm(System.Collections.Hashtable codes)
        {
            bool returnValue = false;
            try
            {
                this.InitSettingForm();
                this.InitForVersion();
                if (codes.Contains("DataSet"))
                {
                    SELRIVANRemoteDesktopDataSet dsselected = (SELRIVANRemoteDesktopDataSet)codes["DataSet"];
                    this.dataSetSelected = dsselected;
                    this.bindingSourceSelected.DataSource = dsselected;
                }

                if (codes.Contains("DataRow"))
                {
                    var datarow = (SELRIVANRemoteDesktopDataSet.RemoteDesktopTableRow)codes["DataRow"];
                    // Find returns a negative index when no row matches, and then Position is left
                    // where it was.
                    int code = this.bindingSourceSelected.Find(this.dataSetSelected.RemoteDesktopTable.RowIDColumn.ColumnName, datarow.RowID);
                    if (code >= 0)
                    {
                        this.bindingSourceSelected.Position = code;
                    }
                }
                else
                {
                    var newrow = (DataRowView)this.bindingSourceSelected.AddNew();
                    var drow = (SELRIVANRemoteDesktopDataSet.RemoteDesktopTableRow)newrow.Row;
                    this.SetDefaultValue(drow);
                }

                var cur = (DataRowView)this.bindingSourceSelected.Current;
                if (cur != null)
                {
                    SELRIVANRemoteDesktopDataSet.RemoteDesktopTableRow row = (SELRIVANRemoteDesktopDataSet.RemoteDesktopTableRow)cur.Row;
                    // BeginEdit is called on the current row before the password is cleared, so
                    // that buttonCancel_Click can roll back every change with CancelEdit, the
                    // password included. This holds for a newly added row as well as an existing one.
                    row.BeginEdit();
                    // The stored password is kept in _PreviousPassword and cleared from the row,
                    // so the password field opens blank. OK and the temporary button put it back
                    // when the field is still blank.
                    if (!row.IsPassword2Null())
                    {
                        this._PreviousPassword = row.Password2;
                        row.SetPassword2Null();
                    }
                }
                // Passing false tells the bound editors that only values changed, not the list
                // schema. They reread the current row, so they show the chosen row with its
                // password cleared.
                this.bindingSourceSelected.ResetBindings(false);
                returnValue = true;

            }
            catch (Exception ex)
            {
                ErrorMessageBox(this, ex);
            }
            return returnValue;
        }

        /// <summary>
        /// Shows either the CredSSP option or its not-supported label, following what the helper
        /// reports. When drive redirection is supported, it shows that option and fills its
        /// drop-down list.
        /// </summary>
        private void InitForVersion()
        {
            Control ctr = this;
            MBCRDPHelper myRDPHelper = new MBCRDPHelper(ctr);
            if (!myRDPHelper.IsSupportedEnableCredSspSupport)
            {
                this.layoutEnableCredSspSupport.Visibility = LayoutVisibility.Never;
                this.layoutNonSupportEnableCredSspSupport.Visibility = LayoutVisibility.Always;
            }
            else
            {
                this.layoutEnableCredSspSupport.Visibility = LayoutVisibility.Always;
                this.layoutNonSupportEnableCredSspSupport.Visibility = LayoutVisibility.Never;
            }
            if (!myRDPHelper.IsSupportedRedirectDriveInfo)
            {
                this.layoutRedirectDriveInfo.Visibility = LayoutVisibility.Never;
            }
            else
            {
                this.layoutRedirectDriveInfo.Visibility = LayoutVisibility.Always;
                string drives = myRDPHelper.AllRedirectDriveInfo;
                if (!string.IsNullOrEmpty(drives))
                {
                    // Each comma-separated piece of the helper's drive string becomes one item in
                    // the list, so a string with two pieces gives two items.
                    string[] drivelist = SELRIVANCommon.SplitComma(drives);
                    foreach (string drive in drivelist)
                    {
                        this.dataRedirectDriveInfo.Properties.Items.Add(drive);
                    }
                }
            }
            // Dispose is reached only when nothing above throws.
            myRDPHelper.Dispose();
        }

        /// <summary>
        /// Gives a new row a fresh RowID, the full-screen type, smart sizing on, the primary
        /// screen's colour depth, the disconnected state and the default alert count. The screen
        /// fields are then replaced by any values stored under the keys that buttonOK_Click writes.
        /// </summary>
        private void SetDefaultValue(SELRIVANRemoteDesktopDataSet.RemoteDesktopTableRow row)
        {
            RemoteDesktopSettings settings = (RemoteDesktopSettings)SELRIVANCommon.CreateInstance("SELRIVANSettings");
            row.RowID = Guid.NewGuid();
            row.ScreenSizeType = Convert.ToInt32(RemoteDesktopCommon.ScreenSizeEnum.FullScreen);
            row.IsSmartSizing = true;
            row.Color = Screen.PrimaryScreen.BitsPerPixel;
            row.ObjectTypeIndex = (int)RemoteDesktopCommon.ObjectTypeEnum.PCDisconnected;

            row.AlertCount1 = settings.DefaultAlertCount1;

            // A stored value that fails to convert stops the remaining overrides. For example, if
            // ScreenSizeType converts but Width does not, the row keeps the stored type while
            // Width, Height, IsSmartSizing and Color keep the values set above.
            try
            {
                string dsizetype = RemoteDesktopCommon.GetObjectSetting("RemoteDesktopSettingForm_ScreenSizeType");
                if (!string.IsNullOrEmpty(dsizetype))
                {
                    row.ScreenSizeType = Convert.ToInt32(dsizetype);
                }
                dsizetype = RemoteDesktopCommon.GetObjectSetting("RemoteDesktopSettingForm_Width");
                if (!string.IsNullOrEmpty(dsizetype))
                {
                    row.Width = Convert.ToInt32(dsizetype);
                }
                dsizetype = RemoteDesktopCommon.GetObjectSetting("RemoteDesktopSettingForm_Height");
                if (!string.IsNullOrEmpty(dsizetype))
                {
                    row.Height = Convert.ToInt32(dsizetype);
                }
                dsizetype = RemoteDesktopCommon.GetObjectSetting("RemoteDesktopSettingForm_IsSmartSizing");
                if (!string.IsNullOrEmpty(dsizetype))
                {
                    row.IsSmartSizing = Convert.ToBoolean(dsizetype);
                }
                dsizetype = RemoteDesktopCommon.GetObjectSetting("RemoteDesktopSettingForm_ScreenColorDeps");
                if (!string.IsNullOrEmpty(dsizetype))
                {
                    row.Color = Convert.ToInt32(dsizetype);
                }
            }
            catch
            {
            }

            // ** Seq
            SELRIVANRemoteDesktopDataSet.RemoteDesktopTableDataTable table = (SELRIVANRemoteDesktopDataSet.RemoteDesktopTableDataTable)row.Table;
            // A null ParentRowID is read as Guid.Empty, so the branch below filters on a null
            // parent.
            Guid parentrowid = !row.IsParentRowIDNull() ? row.ParentRowID : Guid.Empty;

            SELRIVANQueryDataSet qds = new SELRIVANQueryDataSet();
            if (parentrowid != Guid.Empty)
            {
                qds.AddFilter(table.ParentRowIDColumn.ColumnName, SELRIVANCommon.FilterMethodEnum.Equals, parentrowid);
            }
            else
            {
                qds.AddFilter(table.ParentRowIDColumn.ColumnName, SELRIVANCommon.FilterMethodEnum.Equals, null);
            }
            // Takes the highest SortOrder among rows with the same parent: siblings at 10, 20 and
            // 30 give 30. When no row matches, Compute returns DBNull and the row gets 10.
            object maxvalue = table.Compute("MAX(" + table.SortOrderColumn.ColumnName + ")", qds.GetFilter());
            int ncount = maxvalue != DBNull.Value ? Convert.ToInt32(maxvalue) : 10;
            row.SortOrder = ncount;
        }

        /// <summary>
        /// Builds the lists the editors pick from. These are the screen sizes that fit the primary
        /// screen, as slider positions, and the colour depths the display can show. It also chooses
        /// between the masked and the plain password editor.
        /// </summary>
        private void InitSettingForm()
        {
            // ** Data
            RemoteDesktopSettings settings = (RemoteDesktopSettings)SELRIVANCommon.CreateInstance("SELRIVANSettings");

            int width = Screen.PrimaryScreen.Bounds.Width;
            int height = System.Windows.Forms.Screen.PrimaryScreen.Bounds.Height;
            StringCollection screenlist = settings.ScreenSizeList;
            System.Collections.Hashtable htscreenlist = new System.Collections.Hashtable();
            // Keys start at 1 and rise only for accepted entries, so the keys match the slider
            // range set below with no gaps.
            int loopcount = 1;
            foreach (string screensizestr in screenlist)
            {
                try
                {
                    // An entry such as "1280x1024" splits into "1280" and "1024". Entries that do
                    // not split into two integers are skipped.
                    string[] sizes = screensizestr.Split('x');
                    if (sizes.Length >= 2)
                    {
                        string widthstr = sizes[0];
                        string heightstr = sizes[1];
                        int nwidth = 0, nheight = 0;
                        if (int.TryParse(widthstr, out nwidth) && int.TryParse(heightstr, out nheight))
                        {
                            // On a 1920x1080 primary screen, the list "1024x768", "2560x1440",
                            // "1920x1080" gives 1 → "1024x768" and 2 → "1920x1080". The 2560x1440
                            // entry is larger than the screen and is dropped.
                            if (nwidth <= width && nheight <= height)
                            {
                                htscreenlist.Add(loopcount, screensizestr);
                                loopcount++;
                            }
                        }
                    }
                }
                catch
                {
                }
            }

            this.trackScreenSize.Properties.Minimum = 1;
            // The slider's Maximum is the number of accepted sizes. When no size fits, Maximum
            // becomes 0.
            this.trackScreenSize.Properties.Maximum = htscreenlist.Count;

            this._ScreenSizeList = htscreenlist;

            // ** ColorDepsList
            SELRIVANSettingListDataSet.SettingTableDataTable table = this.dataSetColor.SettingTable;

            {
                int colorval = 32;
                if (colorval <= Screen.PrimaryScreen.BitsPerPixel)
                {
                    SELRIVANSettingListDataSet.SettingTableRow trow = table.NewSettingTableRow();
                    trow.Value = colorval.ToString();
                    trow.Name = RemoteDesktopMessage.ITEM_COLORDEPTH_32;
                    table.Rows.Add(trow);
                }
            }

            {
                int colorval = 24;
                if (colorval <= Screen.PrimaryScreen.BitsPerPixel)
                {
                    SELRIVANSettingListDataSet.SettingTableRow trow = table.NewSettingTableRow();
                    trow.Value = colorval.ToString();
                    trow.Name = RemoteDesktopMessage.ITEM_COLORDEPTH_24;
                    table.Rows.Add(trow);
                }
            }

            {
                int colorval = 16;
                if (colorval <= Screen.PrimaryScreen.BitsPerPixel)
                {
                    SELRIVANSettingListDataSet.SettingTableRow trow = table.NewSettingTableRow();
                    trow.Value = colorval.ToString();
                    trow.Name = RemoteDesktopMessage.ITEM_COLORDEPTH_16;
                    table.Rows.Add(trow);
                }
            }

            {
                int colorval = 15;
                if (colorval <= Screen.PrimaryScreen.BitsPerPixel)
                {
                    SELRIVANSettingListDataSet.SettingTableRow trow = table.NewSettingTableRow();
                    trow.Value = colorval.ToString();
                    trow.Name = RemoteDesktopMessage.ITEM_COLORDEPTH_15;
                    table.Rows.Add(trow);
                }
            }
            {
                int colorval = 8;
                if (colorval <= Screen.PrimaryScreen.BitsPerPixel)
                {
                    SELRIVANSettingListDataSet.SettingTableRow trow = table.NewSettingTableRow();
                    trow.Value = colorval.ToString();
                    trow.Name = RemoteDesktopMessage.ITEM_COLORDEPTH_8;
                    table.Rows.Add(trow);
                }
            }

            SELRIVANRemoteDesktopSettingDataSet.SettingTableRow srow = this.SettingDataRow;
            {
                bool pmodel = false;
                // A null settings row or a null PasswordViewMode counts as false, which shows the
                // masked password editor.
                if (srow != null && !srow.IsPasswordViewModeNull())
                {
                    pmodel = srow.PasswordViewMode;
                }

                if (pmodel)
                {
                    this.layoutPassword.Visibility = LayoutVisibility.Never;
                    this.layoutVisiblePassword.Visibility = LayoutVisibility.Always;
                }
                else
                {
                    this.layoutPassword.Visibility = LayoutVisibility.Always;
                    this.layoutVisiblePassword.Visibility = LayoutVisibility.Never;
                }
            }
        }

        private SELRIVANRemoteDesktopSettingDataSet.SettingTableRow SettingDataRow
        {
            get
            {
                SELRIVANRemoteDesktopSettingDataSet.SettingTableRow returnValue = null;
                return returnValue;
            }
        }

        /// <summary>
        /// Checks that Name and Address are filled in. Port may be empty, but if given it must
        /// parse as a ushort: "3389" passes, while "70000", "-1" and "3.5" fail. Each failed check
        /// hands its editor, the focus flag and a formatted message to ThrowException. The method
        /// returns true after all checks have been passed.
        /// </summary>
        public bool IsValid(bool isMoveFocus)
        {
            bool returnValue = false;

            // 필수
            if (this.dataName.IsNull())
            {
                ThrowException(this.dataName, isMoveFocus,
                    new Exception(string.Format(SELRIVANMessage.ERR_REQUIREDTOINPUT1, RemoteDesktopMessage.ITEM_NAME)));
            }

            if (this.dataAddress.IsNull())
            {
                ThrowException(this.dataAddress, isMoveFocus,
                    new Exception(string.Format(SELRIVANMessage.ERR_REQUIREDTOINPUT1, RemoteDesktopMessage.ITEM_ADDRESS)));
            }

            // ** 숫자 검사
            ushort pport;
            if (!this.dataPort.IsNull() && !ushort.TryParse(this.dataPort.Text, out pport))
            {
                ThrowException(this.dataPort, isMoveFocus,
                    new Exception(string.Format(SELRIVANMessage.ERR_INVALIDVALUE, RemoteDesktopMessage.ITEM_PORT)));
            }

            returnValue = true;
            return returnValue;

        }

        /// <summary>
        /// Runs the same checks as IsValid except the Name check. The temporary button uses it, so
        /// a connection can be used with only an address and an optional port.
        /// </summary>
        public bool IsValid2(bool isMoveFocus)
        {
            bool returnValue = false;

            // 필수
            if (this.dataAddress.IsNull())
            {
                ThrowException(this.dataAddress, isMoveFocus,
                    new Exception(string.Format(SELRIVANMessage.ERR_REQUIREDTOINPUT1, RemoteDesktopMessage.ITEM_ADDRESS)));
            }

            // ** 숫자 검사
            ushort pport;
            if (!this.dataPort.IsNull() && !ushort.TryParse(this.dataPort.Text, out pport))
            {
                ThrowException(this.dataPort, isMoveFocus,
                    new Exception(string.Format(SELRIVANMessage.ERR_INVALIDVALUE, RemoteDesktopMessage.ITEM_PORT)));
            }

            returnValue = true;
            return returnValue;
        }
        #endregion

        #region Control events

        /// <summary>
        /// After validation, calls EndEditControl on each direct child control that implements
        /// IMBCReadableControl. This pushes pending editor input into the row before the binding
        /// source commits it.
        /// </summary>
        private void buttonOK_Click(object sender, EventArgs e)
        {
            try
            {
                if (this.IsValid(true))
                {
                    foreach (Object obj in this.Controls)
                    {
                        if (obj is SELRIVAN.Commons.BrilaNor.Interfaces.IMBCReadableControl)
                        {
                            SELRIVAN.Commons.BrilaNor.Interfaces.IMBCReadableControl readControl = (SELRIVAN.Commons.BrilaNor.Interfaces.IMBCReadableControl)obj;
                            readControl.EndEditControl();
                        }
                    }

                    // EndEdit runs after validation, so a refused edit is not committed and
                    // buttonCancel_Click can still roll it back.
                    this.bindingSourceSelected.EndEdit();

                    var cur = (DataRowView)this.bindingSourceSelected.Current;
                    if (cur != null)
                    {
                        SELRIVANRemoteDesktopDataSet.RemoteDesktopTableRow row = (SELRIVANRemoteDesktopDataSet.RemoteDesktopTableRow)cur.Row;
                        // If the password field was left blank, the password cleared in OpenForm
                        // is written back, so OK without retyping keeps the stored password. A
                        // newly typed password replaces it.
                        if (!string.IsNullOrEmpty(this._PreviousPassword))
                        {
                            if (row.IsPassword2Null() || (!row.IsPassword2Null() && string.IsNullOrEmpty(row.Password2)))
                            {
                                row.Password2 = this._PreviousPassword;
                            }
                        }

                        // The caller gets the row object held in the bound dataset under
                        // "DataRow", not a copy made here.
                        Hashtable returnValues = new Hashtable();
                        returnValues["DataRow"] = row;
                        this._ReturnCodes = returnValues;
                        // Each non-null screen field is stored under the key that SetDefaultValue
                        // reads, so the next new row starts with these values. A null field leaves
                        // the earlier stored value in place.
                        if (!row.IsScreenSizeTypeNull())
                        {
                            RemoteDesktopCommon.SetObjectSetting("RemoteDesktopSettingForm_ScreenSizeType", Convert.ToString(row.ScreenSizeType));
                        }
                        if (!row.IsWidthNull())
                        {
                            RemoteDesktopCommon.SetObjectSetting("RemoteDesktopSettingForm_Width", Convert.ToString(row.Width));
                        }
                        if (!row.IsHeightNull())
                        {
                            RemoteDesktopCommon.SetObjectSetting("RemoteDesktopSettingForm_Height", Convert.ToString(row.Height));
                        }
                        if (!row.IsIsSmartSizingNull())
                        {
                            RemoteDesktopCommon.SetObjectSetting("RemoteDesktopSettingForm_IsSmartSizing", Convert.ToString(row.IsSmartSizing));
                        }
                        if (!row.IsColorNull())
                        {
                            RemoteDesktopCommon.SetObjectSetting("RemoteDesktopSettingForm_ScreenColorDeps", Convert.ToString(row.Color));
                        }
                        // DialogResult is set only when there is a current row, so with no current
                        // row the dialog stays open.
                        this.DialogResult = DialogResult.OK;
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorMessageBox(this, ex);
            }
        }

        /// <summary>
        /// Commits the edit and restores a blank password the same way OK does, then closes with
        /// DialogResult.Yes and an empty ReturnCodes. Unlike OK, it does not store the screen
        /// settings, so later defaults are unchanged.
        /// </summary>
        private void buttonTemporary_Click(object sender, EventArgs e)
        {
            try
            {
                if (this.IsValid2(true))
                {
                    this.bindingSourceSelected.EndEdit();

                    var cur = (DataRowView)this.bindingSourceSelected.Current;
                    if (cur != null)
                    {
                        SELRIVANRemoteDesktopDataSet.RemoteDesktopTableRow row = (SELRIVANRemoteDesktopDataSet.RemoteDesktopTableRow)cur.Row;
                        // As on OK, a blank password field keeps the stored one.
                        if (!string.IsNullOrEmpty(this._PreviousPassword) && (row.IsPassword2Null() || string.IsNullOrEmpty(row.Password2)))
                        {
                            row.Password2 = this._PreviousPassword;
                        }
                        Hashtable returnValues = new Hashtable();
                        this._ReturnCodes = returnValues;
                        this.DialogResult = DialogResult.Yes;
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorMessageBox(this, ex);
            }
        }

        /// <summary>
        /// Rolls back the current row's edit and closes with Cancel. ReturnCodes keeps whatever it
        /// held before.
        /// </summary>
        private void buttonCancel_Click(object sender, EventArgs e)
        {
            var cur = (DataRowView)this.bindingSourceSelected.Current;
            if (cur != null)
            {
                SELRIVANRemoteDesktopDataSet.RemoteDesktopTableRow row = (SELRIVANRemoteDesktopDataSet.RemoteDesktopTableRow)cur.Row;
                row.CancelEdit();
            }
            this.DialogResult = DialogResult.Cancel;
        }

        private void trackScreenSize_EditValueChanged(object sender, System.EventArgs e)
        {
            this.SyncSize();
        }

        private void dataScreenSizeType_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.SyncSize();
        }

        /// <summary>
        /// With CustomFit, the slider, width, height and smart sizing are enabled. With ScreenFit,
        /// all four are disabled. With FullScreen, all but smart sizing are disabled. Any other
        /// type, or an empty selection, changes nothing. Exceptions are shown in the error box, not
        /// passed to the event source.
        /// </summary>
        private void SyncSize()
        {
            try
            {
                if (!this.dataScreenSizeType.IsNull())
                {
                    int scrtype = Convert.ToInt32(this.dataScreenSizeType.EditValue);
                    if (scrtype == Convert.ToInt32(RemoteDesktopCommon.ScreenSizeEnum.CustomFit))
                    {
                        this.trackScreenSize.Enabled = true;
                        this.dataWidth.Enabled = true;
                        this.dataHeight.Enabled = true;
                        this.dataIsSmartSizing.Enabled = true;

                        object idx = this.trackScreenSize.EditValue;
                        // The lookup finds an entry only when the slider value equals one of the
                        // int keys added in InitSettingForm. Otherwise screensize stays null and
                        // the else branch below runs.
                        string screensize = idx != null ? (string)this._ScreenSizeList[idx] : null;
                        if (screensize != null)
                        {
                            // The two named list values are handled apart from ordinary sizes. The
                            // full-screen value fixes width and height to the primary screen
                            // bounds and locks both editors.
                            if (screensize == CUSTOMSIZE_VALUE)
                            {
                                this.dataWidth.Enabled = true;
                                this.dataHeight.Enabled = true;
                            }
                            else if (screensize == FULLSCREENSIZE_VALUE)
                            {
                                this.dataWidth.Enabled = false;
                                this.dataHeight.Enabled = false;
                                this.dataWidth.EditValue = Screen.PrimaryScreen.Bounds.Width;
                                this.dataHeight.EditValue = Screen.PrimaryScreen.Bounds.Height;
                            }
                            else
                            {
                                try
                                {
                                    this.dataWidth.Enabled = true;
                                    this.dataHeight.Enabled = true;
                                    string[] sizes = screensize.Split('x');
                                    if (sizes.Length >= 2)
                                    {
                                        string widthstr = sizes[0];
                                        string heightstr = sizes[1];
                                        int nwidth = 0, nheight = 0;
                                        if (int.TryParse(widthstr, out nwidth) && int.TryParse(heightstr, out nheight))
                                        {
                                            // Width and height are assigned only when their text
                                            // differs from the parsed size, so an equal value is
                                            // not written again. Moving the slider to "1280x1024"
                                            // sets 1280 and 1024 unless the editors already show
                                            // them.
                                            if (this.dataWidth.IsNull() || (!this.dataWidth.IsNull() && !Convert.ToString(this.dataWidth.EditValue).Equals(nwidth.ToString())))
                                            {
                                                this.dataWidth.EditValue = nwidth;
                                            }
                                            if (this.dataHeight.IsNull() || (!this.dataHeight.IsNull() && !Convert.ToString(this.dataHeight.EditValue).Equals(nheight.ToString())))
                                            {
                                                this.dataHeight.EditValue = nheight;
                                            }
                                        }
                                    }
                                }
                                catch
                                {
                                }
                            }
                        }
                        else
                        {
                            // With no slider match, the reverse lookup runs. It joins width and
                            // height as "WxH" and moves the slider to the key of an equal list
                            // entry.
                            if (!this.dataWidth.IsNull() && !this.dataHeight.IsNull())
                            {
                                // Width 1280 and height 1024 give "1280x1024". If that string is
                                // in the list, the slider takes its key. Otherwise the slider is
                                // left unchanged.
                                string size = Convert.ToString(this.dataWidth.EditValue) + "x" + Convert.ToString(this.dataHeight.EditValue);
                                foreach (DictionaryEntry e in this._ScreenSizeList)
                                {
                                    string msize = (string)e.Value;
                                    if (size.Equals(msize))
                                    {
                                        this.trackScreenSize.EditValue = e.Key;
                                        break;
                                    }
                                }
                            }
                        }
                    }
                    else if (scrtype == Convert.ToInt32(RemoteDesktopCommon.ScreenSizeEnum.ScreenFit))
                    {
                        this.trackScreenSize.Enabled = false;
                        this.dataWidth.Enabled = false;
                        this.dataHeight.Enabled = false;
                        this.dataIsSmartSizing.Enabled = false;
                    }
                    else if (scrtype == Convert.ToInt32(RemoteDesktopCommon.ScreenSizeEnum.FullScreen))
                    {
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

        /// <summary>
        /// Reruns SyncSize whenever the tab page changes, so the enabled states match the current
        /// screen-size type on the shown page.
        /// </summary>
        private void tabbedControlGroup1_SelectedPageChanged(object sender, DevExpress.XtraLayout.LayoutTabPageChangedEventArgs e)
        {
            try
            {
                this.SyncSize();
            }
            catch (Exception ex)
            {
                ErrorMessageBox(this, ex);
            }
        }
        #endregion

        /// <summary>
        /// The drive list accepts input only while drive redirection is checked.
        /// </summary>
        private void dataRedirectDrives_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                this.dataRedirectDriveInfo.Enabled = this.dataRedirectDrives.Checked;
            }
            catch (Exception ex)
            {
                ErrorMessageBox(this, ex);
            }
        }

        public System.Windows.Forms.Form MyParentForm
        {
            get;
            set;
        }

        /// <summary>
        /// Explicit interface implementation that forwards to Form.ShowDialog, so callers holding
        /// only IRemoteDesktopSettingForm open the form modally.
        /// </summary>
        System.Windows.Forms.DialogResult IRemoteDesktopSettingForm.ShowDialog()
        {
            return this.ShowDialog();
        }
    }
}
