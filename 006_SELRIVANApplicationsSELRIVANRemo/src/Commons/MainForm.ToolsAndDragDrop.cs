/*
 * Handles the main window's connection tree drag-and-drop and its menu commands for options,
 * about, exit, screen capture, Wake-on-LAN, remote shutdown and reboot, and the connection-info
 * dock toggle. Most commands follow the same path: take the focused or selected tree nodes, map
 * each to its RemoteDesktopTableRow through GetDataRecordByNode, then act on that row. Drops and
 * option changes write back through SaveRemoteDesktopSettings or RemoteDesktopCommon.SaveSetting.
 * Shutdown and reboot hand each row to its own BackgroundWorker, so one slow host does not block
 * the UI or the others. Errors go to ErrorMessageBox, while per-host network failures are reported
 * through RaiseStatusChanged.
 */
namespace SELRIVAN.Applications.SELRIVANRemoteDesktop.IxneNo.Commons {
    using System;
    using System.Data;
    using System.ComponentModel;
    using System.Drawing;
    using System.Collections;
    using System.Reflection;
    using System.Windows.Forms;

    using DevExpress.XtraBars;
    using DevExpress.XtraBars.Docking;
    using DevExpress.XtraTreeList;
    using DevExpress.XtraTreeList.Handler;
    using DevExpress.XtraTreeList.Nodes;

    using SELRIVAN.Applications.SELRIVANRemoteDesktop.PelveNor.Common;
    using SELRIVAN.Applications.SELRIVANRemoteDesktop.PelveNor.RemoteDesktop;

    using SELRIVAN.Applications.SELRIVANRemoteDesktop.IxneNo.RemoteDesktop;
    using SELRIVAN.Applications.SELRIVANRemoteDesktop.IxneNo.ScreenCapture;

    using SELRIVAN.Commons.ElreVel.Commons;
    using SELRIVAN.Commons.BrilaNor.Windows.List;
    using SELRIVAN.Commons.BraveLix.Bases.Forms;

    public partial class MainForm : SELRIVANMainFormBase {
        /// <summary>
        /// AES key used to wrap the settings-file password in SettingFilePassword. It is also the
        /// fallback key for connection passwords whenever no settings-file password is stored or it
        /// cannot be decrypted.
        /// </summary>
        private const string SETTING_FILE_DEFAULT_PASSWORD = RemoteDesktopCommon.PASSWORD_KEY;

        /// <summary>
        /// Turns a drop into either a reorder among siblings or a check on whether the target may
        /// receive children. The dragged row comes from the TreeListNode carried in the data
        /// object. The node under the cursor gives the hit row, and the node next to it in the
        /// insert direction gives the insert row.
        /// </summary>
        private void selrivanTreeList1_DragDrop(object sender, DragEventArgs e) {
            try {
                // Drops that do not carry a DataObject do nothing here, not even the final
                // refresh.
                if (e.Data is DataObject) {
                    SELRIVANTreeList tree = (SELRIVANTreeList)sender;
                    DataObject dataObj = (DataObject)e.Data;
                    Object nodeObj = dataObj.GetData(typeof(TreeListNode));
                    DataRowView dataRowView = null;

                    if (((nodeObj != null) && (nodeObj is TreeListNode))) {
                        dataRowView = (DataRowView)tree.GetDataRecordByNode((TreeListNode)nodeObj);
                    }

                    // Stays null when the payload held no TreeListNode, for example a drag from
                    // outside the tree; later steps then skip every reorder and folder check.
                    SELRIVANRemoteDesktopDataSet.RemoteDesktopTableRow remoteDesktopTableRow = (dataRowView != null) ? (SELRIVANRemoteDesktopDataSet.RemoteDesktopTableRow)dataRowView.Row : null;

                    // Both locals start as the node under the cursor. hitNode is moved by the
                    // insert direction below, while savedNode keeps the node actually pointed at.
                    TreeListNode hitNode = tree.CalcHitInfo(tree.PointToClient(new Point(e.X, e.Y))).Node;
                    TreeListNode savedNode = tree.CalcHitInfo(tree.PointToClient(new Point(e.X, e.Y))).Node;
                    if (hitNode != null) {
                        // The tree list exposes no public way to read the insert direction of the
                        // current drag, so the value is read by reflection: the non-public Handler
                        // property, its fStateData field, then dragInsertDirection on the drag
                        // info. If any of these names is not found, the lookup returns null, the
                        // next GetValue throws, and the outer catch shows the error.
                        PropertyInfo info = typeof(TreeList).GetProperty("Handler", BindingFlags.NonPublic | BindingFlags.Instance);
                        TreeListHandler hand = (TreeListHandler)info.GetValue(tree, null);
                        FieldInfo fieldInfo = typeof(TreeListHandler).GetField("fStateData", BindingFlags.NonPublic | BindingFlags.Instance);
                        StateData data = (StateData)fieldInfo.GetValue(hand);
                        fieldInfo = typeof(DragScrollInfo).GetField("dragInsertDirection", BindingFlags.NonPublic | BindingFlags.Instance);
                        DragInsertDirection dragInsertDirection = (DragInsertDirection)fieldInfo.GetValue(data.DragInfo);

                        // Top moves to the previous visible node and Bottom to the next one, so
                        // the insert row is the neighbour the dragged node would land beside.
                        // Center and anything else keep the hovered node itself, which is a drop
                        // into it.
                        switch (dragInsertDirection) {
                            case DragInsertDirection.Top: {
                                    hitNode = hitNode.PrevVisibleNode;
                                    break;
                                }

                            case DragInsertDirection.Bottom: {
                                    hitNode = hitNode.NextVisibleNode;
                                    break;
                                }

                            case DragInsertDirection.Center: {
                                    break;
                                }

                            default: {
                                    break;
                                }
                        }

                        // The tree's data source must be a BindingSource over a
                        // SELRIVANRemoteDesktopDataSet; any other setup fails these casts.
                        BindingSource source = (BindingSource)tree.DataSource;
                        SELRIVANRemoteDesktopDataSet dataSource = (SELRIVANRemoteDesktopDataSet)source.DataSource;
                        SELRIVANRemoteDesktopDataSet.RemoteDesktopTableDataTable table = dataSource.RemoteDesktopTable;

                        try {
                            // Renumbering runs on the table before the sort orders are read. A
                            // failure here is only logged, so the drop goes on with whatever
                            // numbers the rows already hold.
                            RemoteDesktopCommon.RenumberRemoteDesktopSettings(table);
                        } catch (Exception exception) {
                            SELRIVANCommon.LogWriteErrorMessage(this, exception);
                        }

                        DataRowView hitDataRowView = (DataRowView)tree.GetDataRecordByNode(savedNode);
                        SELRIVANRemoteDesktopDataSet.RemoteDesktopTableRow hitRemoteDesktopTableRow = null;

                        DataRowView insertDataRowView = (DataRowView)tree.GetDataRecordByNode(hitNode);
                        SELRIVANRemoteDesktopDataSet.RemoteDesktopTableRow insertRemoteDesktopTableRow = null;

                        if ((remoteDesktopTableRow != null)) {
                            if ((hitDataRowView != null)) {
                                hitRemoteDesktopTableRow = (SELRIVANRemoteDesktopDataSet.RemoteDesktopTableRow)hitDataRowView.Row;
                            }

                            if ((insertDataRowView != null)) {
                                insertRemoteDesktopTableRow = (SELRIVANRemoteDesktopDataSet.RemoteDesktopTableRow)insertDataRowView.Row;
                            }

                            // The reorder path needs a hit row and either Shift held or a
                            // Top/Bottom drop. A plain Center drop without Shift never reorders;
                            // it goes to the folder check in the else branch.
                            if ((hitRemoteDesktopTableRow != null) && ((ModifierKeys == Keys.Shift) || (dragInsertDirection == DragInsertDirection.Bottom) || (dragInsertDirection == DragInsertDirection.Top))) {
                                // Reordering is allowed only between siblings: both rows have no
                                // parent, or both have the same ParentRowID. There must also be an
                                // insert row, or Shift held, or a Center drop. Rows under
                                // different parents fall through to the folder check instead.
                                if ((((hitRemoteDesktopTableRow.IsParentRowIDNull() && remoteDesktopTableRow.IsParentRowIDNull()) || (!hitRemoteDesktopTableRow.IsParentRowIDNull() && !remoteDesktopTableRow.IsParentRowIDNull() && hitRemoteDesktopTableRow.ParentRowID.Equals(remoteDesktopTableRow.ParentRowID))) && ((insertRemoteDesktopTableRow != null) || (ModifierKeys == Keys.Shift) || (dragInsertDirection == DragInsertDirection.Center)))) {
                                    int remoteDesktopSortOrder = remoteDesktopTableRow.SortOrder;
                                    int hitSortOrder = hitRemoteDesktopTableRow.SortOrder;

                                    // Places the dragged row just before a hit row that sorts
                                    // earlier and just after one that sorts later. Example:
                                    // dragged 5 onto hit 2 gives 1; dragged 2 onto hit 5 gives 6.
                                    // The renumber call below then works from these values.
                                    if ((hitSortOrder < remoteDesktopSortOrder)) {
                                        remoteDesktopSortOrder = hitSortOrder - 1;
                                    } else {
                                        remoteDesktopSortOrder = hitSortOrder + 1;
                                    }

                                    remoteDesktopTableRow.SortOrder = remoteDesktopSortOrder;
                                    // AcceptChanges commits the edited SortOrder on the row, so it
                                    // reads as unchanged before the table is renumbered and saved.
                                    remoteDesktopTableRow.AcceptChanges();
                                    RemoteDesktopCommon.RenumberRemoteDesktopSettings(table);
                                    SaveRemoteDesktopSettings();
                                    // Clearing the effect stops the tree from also moving the node
                                    // itself, because the move has already been done through
                                    // SortOrder.
                                    e.Effect = DragDropEffects.None;
                                } else {
                                    // The drop is refused when the insert row has an object type
                                    // other than Folder or FolderOpened. A missing insert row, or
                                    // one with no type, leaves the effect as it is.
                                    if ((((insertRemoteDesktopTableRow != null) && !insertRemoteDesktopTableRow.IsObjectTypeIndexNull()) && !(insertRemoteDesktopTableRow.ObjectTypeIndex.Equals((int)RemoteDesktopCommon.ObjectTypeEnum.Folder) || insertRemoteDesktopTableRow.ObjectTypeIndex.Equals((int)RemoteDesktopCommon.ObjectTypeEnum.FolderOpened)))) {
                                        e.Effect = DragDropEffects.None;
                                    }
                                }
                            } else {
                                if (((insertRemoteDesktopTableRow != null) && !insertRemoteDesktopTableRow.IsObjectTypeIndexNull())) {
                                    // Same folder-only rule for drops that did not qualify as a
                                    // reorder. Dropping into a connection entry is refused, while
                                    // a folder accepts the node as a child.
                                    if ((!(insertRemoteDesktopTableRow.ObjectTypeIndex.Equals((int)RemoteDesktopCommon.ObjectTypeEnum.Folder) || insertRemoteDesktopTableRow.ObjectTypeIndex.Equals((int)RemoteDesktopCommon.ObjectTypeEnum.FolderOpened)))) { e.Effect = DragDropEffects.None; };
                                }
                            }
                        }
                    }

                    // Redraws the tree from the data source so changed sort orders or parents show
                    // up, whichever branch was taken.
                    tree.RefreshDataSource();
                }
            } catch (Exception exception) {
                this.ErrorMessageBox(this, exception);
            }
        }

        /// <summary>
        /// Runs after the tree completes its own node move, a drop whose effect was not cleared
        /// above, and saves the new layout.
        /// </summary>
        private void selrivanTreeList1_AfterDragNode(object sender, NodeEventArgs e) {
            SELRIVANTreeList tree = (SELRIVANTreeList)sender;
            this.SaveRemoteDesktopSettings();
        }

        /// <summary>
        /// Thin wrappers over DataRow.BeginEdit/EndEdit. Calls must be paired so the row's proposed
        /// values are committed.
        /// </summary>
        private void StartEditingSettings(DataRow row) {
            row.BeginEdit();
        }

        private void EndEditingSettings(DataRow row) {
            row.EndEdit();
        }

        /// <summary>
        /// When the context menu closes, focus goes back to the node held in _SavedFocusedNode.
        /// </summary>
        private void selrivanPopupMenu1_CloseUp(object sender, EventArgs e) {
            try {
                SELRIVANTreeList tree = this.selrivanTreeList1;
                tree.FocusedNode = this._SavedFocusedNode;
            } catch (Exception exception) {
                this.ErrorMessageBox(this, exception);
            }
        }

        /// <summary>
        /// Opens the system settings dialog on the shared setting row. After OK it re-encrypts
        /// passwords that were changed, then merges the returned row and saves the settings.
        /// </summary>
        private void barOption_ItemClick(object sender, ItemClickEventArgs e) {
            try {
                RemoteDesktopSystemSettingForm form = (RemoteDesktopSystemSettingForm)SELRIVANCommon.CreateInstance("RemoteDesktopSystemSettingForm");
                Hashtable codes = new Hashtable();

                // The dialog gets the current row under the "DataRow" key and hands its result
                // back under the same key in ReturnCodes.
                codes["DataRow"] = RemoteDesktopCommon.SettingDataRow;

                if (form.OpenForm(codes) && (form.ShowDialog() == DialogResult.OK)) {
                    codes = form.ReturnCodes;

                    if (codes.Contains("DataRow")) {
                        SELRIVANRemoteDesktopSettingDataSet.SettingTableRow settingRow = (SELRIVANRemoteDesktopSettingDataSet.SettingTableRow)codes["DataRow"];

                        // パスワード変更
                        if ((!settingRow.IsSettingFilePassword2Null() && !string.IsNullOrEmpty(settingRow.SettingFilePassword2))) {
                            // SettingFilePassword2 carries the new password in plain text. The old
                            // one defaults to the constant key, which is the key connection
                            // passwords use while no settings-file password exists.
                            string oldpassword = SETTING_FILE_DEFAULT_PASSWORD;
                            string password = settingRow.SettingFilePassword2;

                            // The stored encrypted value is kept in PreviousSettingFilePassword
                            // before it is overwritten.
                            if ((!settingRow.IsSettingFilePasswordNull())) {
                                settingRow.SetPreviousSettingFilePasswordNull();
                                settingRow.PreviousSettingFilePassword = settingRow.SettingFilePassword;

                                // パスワードを解読
                                try {
                                    // If decryption throws, oldpassword stays the constant key and
                                    // the connection rows are re-keyed as if no password had been
                                    // set.
                                    oldpassword = SELRIVANCommon.GetAESDecryptedString(SETTING_FILE_DEFAULT_PASSWORD, settingRow.SettingFilePassword);
                                } catch {}
                            }

                            // パスワードを暗号化
                            settingRow.SettingFilePassword = SELRIVANCommon.GetAESEncryptedString(SETTING_FILE_DEFAULT_PASSWORD, settingRow.SettingFilePassword2);
                            // The plain-text column is cleared so it is null in the row merged and
                            // saved at the end.
                            settingRow.SetSettingFilePassword2Null();

                            // 接続情報のパスワードを変更
                            foreach (SELRIVANRemoteDesktopDataSet.RemoteDesktopTableRow item in this.dataSetList.RemoteDesktopTable) {
                                if ((!item.IsPasswordNull())) {
                                    try {
                                        string plainpassword = SELRIVANCommon.GetAESDecryptedString(oldpassword, item.Password);

                                        item.Password = SELRIVANCommon.GetAESEncryptedString(password, plainpassword);

                                        // 表示用パスワードの鍵はGetKeyForVisiblePasswordで包む（LoadSetting/SaveSettingと同じ）
                                        string visiblepassword = SELRIVANCommon.GetAESDecryptedString(RemoteDesktopCommon.GetKeyForVisiblePassword(oldpassword), item.VisiblePassword);
                                        item.VisiblePassword = SELRIVANCommon.GetAESEncryptedString(RemoteDesktopCommon.GetKeyForVisiblePassword(password), visiblepassword);
                                    } catch { }
                                }
                            }

                            // With no current settings file, the data is written at once to the
                            // path from GetSettingFilePath using the new password. Otherwise the
                            // user only gets the INFO_CHANGEPASSWORD message here.
                            if ((string.IsNullOrEmpty(RemoteDesktopCommon.CurrentSettingFilePath))) {
                                string filePath = RemoteDesktopCommon.GetSettingFilePath();

                                RemoteDesktopCommon.SaveSetting(filePath, password);
                            } else {
                                this.InfoMessageBox(this, RemoteDesktopMessage.INFO_CHANGEPASSWORD);
                            }
                        } else {
                            // An empty new password still clears the column, so no empty value is
                            // merged back.
                            settingRow.SetSettingFilePassword2Null();
                        }

                        // SMTPパスワード変更
                        if ((!settingRow.IsSMTPPassword2Null() && !string.IsNullOrEmpty(settingRow.SMTPPassword2))) {
                            string password = SETTING_FILE_DEFAULT_PASSWORD;

                            try {
                                if ((!settingRow.IsSettingFilePasswordNull())) {
                                    password = SELRIVANCommon.GetAESDecryptedString(SETTING_FILE_DEFAULT_PASSWORD, settingRow.SettingFilePassword);
                                }
                            } catch { }

                            try {
                                settingRow.SMTPPassword = SELRIVANCommon.GetAESEncryptedString(password, settingRow.SMTPPassword2);
                            } catch { }

                            settingRow.SetSMTPPassword2Null();
                        }

                        // Merging the edited row into the shared SettingDataSet and saving it
                        // stores both the option changes and the re-encrypted password columns.
                        RemoteDesktopCommon.SettingDataSet.Merge(new DataRow[] { settingRow });
                        RemoteDesktopCommon.SaveSetting(RemoteDesktopCommon.SettingDataSet);
                    }
                }
            } catch (Exception exception) {
                this.ErrorMessageBox(this, exception);
            }
        }

        /// <summary>
        /// CreateInstance may return null, in which case nothing is shown.
        /// </summary>
        private void barAbout_ItemClick(object sender, ItemClickEventArgs e) {
            try {
                AboutBoxForm aboutBoxForm = (AboutBoxForm)SELRIVANCommon.CreateInstance("AboutBoxForm");

                if (aboutBoxForm != null) {
                    aboutBoxForm.ShowDialog();
                }
            } catch (Exception exception) {
                this.ErrorMessageBox(this, exception);
            }
        }

        private void barExit_ItemClick(object sender, ItemClickEventArgs e) {
            try {
                this.Close();
            } catch (Exception exception) {
                this.ErrorMessageBox(this, exception);
            }
        }

        /// <summary>
        /// Captures the session window of the focused connection. This only works when an open form
        /// for that row is cached in CacheForms; otherwise nothing happens.
        /// </summary>
        private void barScreenCapture_ItemClick(object sender, ItemClickEventArgs e) {
            try {
                TreeList tree = this.selrivanTreeList1;
                TreeListNode node = tree.FocusedNode;

                // 接続先情報を取得
                if ((node != null)) {
                    // TreeViewからDataRowView情報を取得
                    DataRowView dataRowView = (DataRowView)tree.GetDataRecordByNode(node);

                    if ((dataRowView != null)) {
                        SELRIVANRemoteDesktopDataSet.RemoteDesktopTableRow row = (SELRIVANRemoteDesktopDataSet.RemoteDesktopTableRow)dataRowView.Row;

                        if (this.CacheForms.Contains(row)) {
                            var connectForm = (RemoteDesktopForm)this.CacheForms[row];

                            // An auto-hidden connection-info panel is hidden at once and DoEvents
                            // lets the hide be processed before the capture is taken.
                            if ((this.dockConnectionInfo.Visibility == DockVisibility.AutoHide)) {
                                this.dockConnectionInfo.HideImmediately();
                                Application.DoEvents();
                            }

                            Bitmap image = connectForm.ScreenCapture();
                            // SaveImage returns the written path, which goes into the status
                            // message.
                            string path = RemoteDesktopCommon.SaveImage(this, image);

                            this.RaiseStatusChanged(this, string.Format(RemoteDesktopMessage.INFO_SAVEIMAGEFILE, path));
                        }
                    }
                }
            } catch (Exception exception) {
                this.ErrorMessageBox(this, exception);
            }
        }

        /// <summary>
        /// Lets the user pick an area by hand on the monitor showing the focused connection's
        /// window. The primary screen is used when no cached form exists or no screen contains the
        /// window's location.
        /// </summary>
        private void barScreenCaptureByHand_ItemClick(object sender, ItemClickEventArgs e) {
            try {
                ScreenCaptureForm form = new ScreenCaptureForm();
                Screen screen = Screen.PrimaryScreen;
                TreeList tree = this.selrivanTreeList1;
                TreeListNode node = tree.FocusedNode;

                // 接続先情報を取得
                if ((node != null)) {
                    // TreeViewからDataRowView情報を取得
                    DataRowView dataRowView = (DataRowView)tree.GetDataRecordByNode(node);

                    if ((dataRowView != null)) {
                        SELRIVANRemoteDesktopDataSet.RemoteDesktopTableRow row = (SELRIVANRemoteDesktopDataSet.RemoteDesktopTableRow)dataRowView.Row;

                        if (this.CacheForms.Contains(row)) {
                            var connectForm = (RemoteDesktopForm)this.CacheForms[row];

                            // The first screen whose bounds contain the window's top-left point
                            // wins. A top-level form uses its Bounds.Location as it is, while an
                            // MDI child's location goes through PointToScreen first.
                            foreach (Screen item in Screen.AllScreens) {
                                if (connectForm.MdiParent == null) {
                                    Rectangle bounds = item.Bounds;

                                    if (bounds.Contains(connectForm.Bounds.Location)) {
                                        screen = item;
                                        break;
                                    }
                                } else {
                                    Rectangle bounds = item.Bounds;

                                    if (bounds.Contains(connectForm.PointToScreen(connectForm.Bounds.Location))) {
                                        screen = item;
                                        break;
                                    }
                                }
                            }
                        }

                        if ((screen != null)) {
                            form.SetScreen(screen);
                            form.Bounds = screen.Bounds;
                        }

                        // The image is saved only when the dialog returns OK and actually produced
                        // an image.
                        if (form.ShowDialog() == DialogResult.OK && (form.CaptureImage != null)) {
                            string path = RemoteDesktopCommon.SaveImage(this, form.CaptureImage);

                            this.RaiseStatusChanged(this, string.Format(RemoteDesktopMessage.INFO_SAVEIMAGEFILE, path));
                        }
                    }
                }
            } catch (Exception exception) {
                this.ErrorMessageBox(this, exception);
            }
        }

        /// <summary>
        /// Sends a Wake-on-LAN magic packet to every selected node's MAC address. The FocusedNode
        /// check only gates the whole action; the loop goes over all selected nodes.
        /// </summary>
        private void barPowerOn_ItemClick(object sender, ItemClickEventArgs e) {
            try {
                SELRIVANTreeList tree = this.selrivanTreeList1;
                ArrayList nodes = new ArrayList();

                // 接続先情報を取得
                if ((tree.FocusedNode != null)) {
                    ArrayList focusedNodes = tree.GetSelectedNodes();

                    foreach (TreeListNode item in focusedNodes) {
                        // TreeViewからDataRowView情報を取得
                        DataRowView rowView = (DataRowView)tree.GetDataRecordByNode(item);

                        if ((rowView != null)) {
                            SELRIVANRemoteDesktopDataSet.RemoteDesktopTableRow remoteDesktopRow = (SELRIVANRemoteDesktopDataSet.RemoteDesktopTableRow)rowView.Row;

                            // WOL実行
                            if ((remoteDesktopRow != null)) {
                                // Rows with no MAC address are skipped silently. Invalid addresses
                                // and send failures go to the status bar, so the remaining nodes
                                // are still tried.
                                if ((!remoteDesktopRow.IsMACAddressNull())) {
                                    if ((SELRIVANNetCommon.IsMACAddress(remoteDesktopRow.MACAddress))) {
                                        try {
                                            SELRIVANNetCommon.SendWOLMagicPacket(remoteDesktopRow.MACAddress);
                                        } catch (Exception exception) {
                                            this.RaiseStatusChanged(this, exception.Message);
                                        }
                                    } else {
                                        this.RaiseStatusChanged(this, RemoteDesktopMessage.ERR_INVALIDMACADDRESS);
                                    }
                                }
                            }
                        }
                    }
                }
            } catch (Exception exception) {
                this.ErrorMessageBox(this, exception);
            }
        }

        /// <summary>
        /// Asks once for confirmation, then starts a separate background shutdown for each selected
        /// row.
        /// </summary>
        private void barShutdown_ItemClick(object sender, ItemClickEventArgs e) {
            try {
                if ((this.WarningQuestionMessageBox(this, RemoteDesktopMessage.CONFIRM_SHUTDOWN) == DialogResult.Yes)) {
                    SELRIVANTreeList tree = this.selrivanTreeList1;
                    ArrayList nodes = new ArrayList();

                    // 接続先情報を取得
                    if ((tree.FocusedNode != null)) {
                        ArrayList focusedNodes = tree.GetSelectedNodes();

                        foreach (TreeListNode item in focusedNodes) {

                            // TreeViewからDataRowView情報を取得
                            DataRowView rowView = (DataRowView)tree.GetDataRecordByNode(item);

                            if ((rowView != null)) {
                                SELRIVANRemoteDesktopDataSet.RemoteDesktopTableRow remoteDesktopRow = (SELRIVANRemoteDesktopDataSet.RemoteDesktopTableRow)rowView.Row;

                                ShutdownAsync(remoteDesktopRow);
                            }
                        }
                    }
                }
            } catch (Exception exception) {
                this.ErrorMessageBox(this, exception);
            }
        }

        /// <summary>
        /// Each call creates its own BackgroundWorker and passes the row under "DataRow". Nothing
        /// waits for completion; results arrive only as status messages from the worker.
        /// </summary>
        private void ShutdownAsync(SELRIVANRemoteDesktopDataSet.RemoteDesktopTableRow row) {
            try {
                BackgroundWorker worker = new BackgroundWorker();
                worker.DoWork += new DoWorkEventHandler(this.shutdownWorker_DoWork);

                Hashtable arguments = new Hashtable();
                arguments["DataRow"] = row;
                worker.RunWorkerAsync(arguments);
            } catch (Exception exception) {
                this.ErrorMessageBox(this, exception);
            }
        }

        /// <summary>
        /// Runs on a worker thread and sends the shutdown with the row's server, user name and
        /// password. Any of these may be null when the column is null.
        /// </summary>
        private void shutdownWorker_DoWork(object sender, DoWorkEventArgs e) {
            try {
                Hashtable arguments = (Hashtable)e.Argument;
                SELRIVANRemoteDesktopDataSet.RemoteDesktopTableRow remoteDesktopRow = (SELRIVANRemoteDesktopDataSet.RemoteDesktopTableRow)arguments["DataRow"];
                string server = (!remoteDesktopRow.IsServerNull()) ? remoteDesktopRow.Server : null;
                string username = (!remoteDesktopRow.IsUserNameNull()) ? remoteDesktopRow.UserName : null;
                string password = null;

                // 設定情報を参照
                SELRIVANRemoteDesktopSettingDataSet.SettingTableRow settingRow = RemoteDesktopCommon.SettingDataRow;

                // When PasswordViewMode is set, VisiblePassword2 is used; otherwise, including
                // when no setting row exists, Password2 is used.
                if ((settingRow != null) && (!settingRow.IsPasswordViewModeNull() && (settingRow.PasswordViewMode))) {
                    password = (!remoteDesktopRow.IsVisiblePassword2Null()) ? remoteDesktopRow.VisiblePassword2 : null;
                } else {
                    password = (!remoteDesktopRow.IsPassword2Null()) ? remoteDesktopRow.Password2 : null;
                }

                try {
                    SELRIVANNetCommon.Shutdown(server, username, password);
                    this.RaiseStatusChanged(this, RemoteDesktopMessage.INFO_SENDCOMMAND);
                } catch (Exception exception) {
                    // A failure reports the server name and the exception text, and does not
                    // affect the other rows' workers.
                    this.RaiseStatusChanged(this, string.Format(RemoteDesktopMessage.ERR_NOAVALIBLEPC, server, exception.Message));
                }
            } catch (Exception exception) {
                this.ErrorMessageBox(this, exception);
            }
        }

        /// <summary>
        /// Same flow as shutdown: one confirmation, then one background reboot per selected row
        /// through ReboodAsync.
        /// </summary>
        private void barReboot_ItemClick(object sender, ItemClickEventArgs e) {
            try {
                if ((this.WarningQuestionMessageBox(this, RemoteDesktopMessage.CONFIRM_REBOOT) == DialogResult.Yes)) {
                    SELRIVANTreeList tree = this.selrivanTreeList1;
                    ArrayList nodes = new ArrayList();

                    // 接続先情報を取得
                    if ((tree.FocusedNode != null)) {
                        ArrayList focusedNodes = tree.GetSelectedNodes();

                        foreach (TreeListNode item in focusedNodes) {
                            // TreeViewからDataRowView情報を取得
                            DataRowView rowView = (DataRowView)tree.GetDataRecordByNode(item);

                            if ((rowView != null)) {
                                SELRIVANRemoteDesktopDataSet.RemoteDesktopTableRow remoteDesktopRow = (SELRIVANRemoteDesktopDataSet.RemoteDesktopTableRow)rowView.Row;

                                ReboodAsync(remoteDesktopRow);
                            }
                        }
                    }
                }
            } catch (Exception exception) {
                this.ErrorMessageBox(this, exception);
            }
        }

        /// <summary>
        /// Mirrors ShutdownAsync but wires rebootWorker_DoWork.
        /// </summary>
        private void ReboodAsync(SELRIVANRemoteDesktopDataSet.RemoteDesktopTableRow row) {
            try {
                BackgroundWorker worker = new BackgroundWorker();
                worker.DoWork += new DoWorkEventHandler(this.rebootWorker_DoWork);

                Hashtable arguments = new Hashtable();
                arguments["DataRow"] = row;
                worker.RunWorkerAsync(arguments);
            } catch (Exception exception) {
                this.ErrorMessageBox(this, exception);
            }
        }

        /// <summary>
        /// Picks credentials by PasswordViewMode exactly as the shutdown worker does, then calls
        /// Reboot and reports the outcome.
        /// </summary>
        private void rebootWorker_DoWork(object sender, DoWorkEventArgs e) {
            try {
                Hashtable arguments = (Hashtable)e.Argument;
                SELRIVANRemoteDesktopDataSet.RemoteDesktopTableRow remoteDesktopRow = (SELRIVANRemoteDesktopDataSet.RemoteDesktopTableRow)arguments["DataRow"];
                string server = (!remoteDesktopRow.IsServerNull()) ? remoteDesktopRow.Server : null;
                string username = (!remoteDesktopRow.IsUserNameNull()) ? remoteDesktopRow.UserName : null;
                string password = null;

                // 設定情報を参照
                SELRIVANRemoteDesktopSettingDataSet.SettingTableRow settingRow = RemoteDesktopCommon.SettingDataRow;

                if ((settingRow != null) && (!settingRow.IsPasswordViewModeNull() && (settingRow.PasswordViewMode))) {
                    password = (!remoteDesktopRow.IsVisiblePassword2Null()) ? remoteDesktopRow.VisiblePassword2 : null;
                } else {
                    password = (!remoteDesktopRow.IsPassword2Null()) ? remoteDesktopRow.Password2 : null;
                }

                try {
                    SELRIVANNetCommon.Reboot(server, username, password);
                    this.RaiseStatusChanged(this, RemoteDesktopMessage.INFO_SENDCOMMAND);
                } catch (Exception exception) {
                    this.RaiseStatusChanged(this, string.Format(RemoteDesktopMessage.ERR_NOAVALIBLEPC, server, exception.Message));
                }
            } catch (Exception exception) {
                this.ErrorMessageBox(this, exception);
            }
        }

        /// <summary>
        /// The check item's new state decides whether the connection-info dock is shown.
        /// </summary>
        private void barConnectionInfoDockingBar_CheckedChanged(object sender, ItemClickEventArgs e) {
            try {
                BarCheckItem item = (BarCheckItem)e.Item;

                SetConnectionInfo(item.Checked);
            } catch (Exception exception) {
                this.ErrorMessageBox(this, exception);
            }
        }

        /// <summary>
        /// The dock visibility is left unchanged while IsSuspendingObject returns true for the
        /// dock; otherwise it becomes Visible or Hidden.
        /// </summary>
        private void SetConnectionInfo(bool visible) {
            try {
                if (!SELRIVANCommon.IsSuspendingObject(this, this.dockConnectionInfo)) {
                    if (visible) {
                        this.dockConnectionInfo.Visibility = DockVisibility.Visible;
                    } else {
                        this.dockConnectionInfo.Visibility = DockVisibility.Hidden;
                    }
                }
            } catch (Exception exception) {
                this.ErrorMessageBox(this, exception);
            }
        }
    }
}
