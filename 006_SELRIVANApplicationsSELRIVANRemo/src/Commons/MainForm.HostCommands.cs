/*
 * Handles the main form's toolbar commands for a remote desktop host list: editing, deleting and
 * copying entries, adding folders, floating a tab, connecting and disconnecting sessions, smart
 * sizing, and loading, opening and saving settings files. Most commands take their target row from
 * the focused tree node, or, when no node is focused, from the row of the last activated
 * RemoteDesktopForm. Session forms are kept in CacheForms, keyed by their DataRow, so ShowRowForm
 * reuses them and delete closes them. Changes are written at once to the default settings path
 * while no file is opened (CurrentSettingFilePath empty); with an opened file they stay in memory
 * and ChangeSettings is set until barSave writes them.
 */
using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using SELRIVAN.Commons.ElreVel.Commons;
using SELRIVAN.Commons.ElreVel.Datasets;
using SELRIVAN.Commons.ElreVel.Events;
using SELRIVAN.Commons.BraveLix.Bases.Forms;
using SELRIVAN.Applications.SELRIVANRemoteDesktop.IxneNo.RemoteDesktop;
using SELRIVAN.Applications.SELRIVANRemoteDesktop.PelveNor.Common;
using DevExpress.XtraEditors;
using DevExpress.XtraBars;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraTabbedMdi;
using SELRIVAN.Applications.SELRIVANRemoteDesktop.PelveNor.RemoteDesktop;

namespace SELRIVAN.Applications.SELRIVANRemoteDesktop.IxneNo.Commons
{
    /// <summary>
    /// メインフォームクラスです。
    /// </summary>
    public partial class MainForm : SELRIVANMainFormBase
    {
        #region バー項目クリックイベントハンドラ

        

        /// <summary>
        /// バークリックイベントによって、リモートデスクトップ設定一覧更新の処理を行います。
        /// </summary>
        /// <param name="sender">センダーオブジェクト</param>
        /// <param name="e">イベントオブジェクト</param>
        private void barEdit_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Any exception from the edit flow, including the settings dialog and the save, is
            // shown through ErrorMessageBox and not passed on to the bar manager.
            try
            {
                SELRIVAN.Commons.BrilaNor.Windows.List.SELRIVANTreeList tree = selrivanTreeList1;

                // If neither the tree nor the last activated form supplies a row, row stays null
                // and the handler does nothing.
                SELRIVANRemoteDesktopDataSet.RemoteDesktopTableRow row = null;

                // サーチリストからのデータか
                bool isSearchRow = false;

                // The focused tree node wins. The row of the search child is used only when the
                // tree has no focused node.
                if (tree.FocusedNode != null)
                {
                    // 選択アイテムの取得
                    DataRowView drv = (DataRowView)tree.GetDataRecordByNode(tree.FocusedNode);
                    if (drv != null)
                    {
                        // The cast to the typed row requires the tree to be bound to
                        // RemoteDesktopTable. Any other row type throws, and the catch below
                        // reports it.
                        row = (SELRIVANRemoteDesktopDataSet.RemoteDesktopTableRow)drv.Row;
                    }
                }
                else if (MdiChildren != null)
                {
                    // Only a RemoteDesktopForm supplies CurrentRow. Any other kind of last
                    // activated form leaves row null.
                    if (_LastActivatedForm is RemoteDesktopForm)
                    {
                        // サーチチャイルド
                        RemoteDesktopForm form = (RemoteDesktopForm)_LastActivatedForm;
                        // isSearchRow makes the save step below skip both the file write and
                        // ChangeSettings for this edit.
                        row = form.CurrentRow;

                        // サーチリストからのデータ
                        isSearchRow = true;
                    }
                }

                if (row != null)
                {
                    // バージョン
                    RemoteDesktopCommon.MBCRDCVersionEnum rdcVersion = RemoteDesktopCommon.MBCRDCVersionEnum.NoVersion;
                    // The version falls back to NoVersion when there is no settings row, the stored
                    // number is null, or the number is not a defined MBCRDCVersionEnum value. The
                    // settings form is chosen by that version.
                    if (RemoteDesktopCommon.SettingDataRow != null &&
                        !RemoteDesktopCommon.SettingDataRow.IsMBCRDCVersionNoNull())
                    {
                        // Example: if the stored number matches a member of MBCRDCVersionEnum,
                        // Enum.ToObject turns it into that member. A number with no matching
                        // member fails IsDefined and leaves NoVersion.
                        int versionNo = RemoteDesktopCommon.SettingDataRow.MBCRDCVersionNo;
                        Type type = typeof(RemoteDesktopCommon.MBCRDCVersionEnum);
                        if (Enum.IsDefined(type, versionNo))
                        {
                            rdcVersion = (RemoteDesktopCommon.MBCRDCVersionEnum)Enum.ToObject(type, versionNo);
                        }
                    }

                    // フォーム取得
                    IRemoteDesktopSettingForm form = null;
                    // Folders, closed or open, are the entries that ShowRowForm refuses to open.
                    // They get the folder settings form instead of a connection form.
                    if (row.ObjectTypeIndex.Equals((int)RemoteDesktopCommon.ObjectTypeEnum.Folder)
                            || row.ObjectTypeIndex.Equals((int)RemoteDesktopCommon.ObjectTypeEnum.FolderOpened))
                    {
                        // The form is built by name through SELRIVANCommon.CreateInstance. The
                        // cast throws if the created object does not implement
                        // IRemoteDesktopSettingForm.
                        form = (IRemoteDesktopSettingForm)SELRIVANCommon.CreateInstance("RemoteDesktopFolderSettingForm");
                    }
                    else
                    {
                        // Hosts get a settings form chosen by the RDC version resolved above.
                        form = RemoteDesktopCommon.GetRemoteDesktopSettingFormInstance(rdcVersion);
                    }
                    // "DataRow" and "DataSet" are the same keys that ShowRowForm passes to session
                    // forms through OpenForm.
                    Hashtable inCodes = new Hashtable();
                    inCodes["DataRow"] = row;
                    inCodes["DataSet"] = dataSetList;

                    // フォームオープン
                    if (form.OpenForm(inCodes))
                    {
                        // モーダルで表示
                        DialogResult result = form.ShowDialog();
                        // On OK, the edited row is read from ReturnCodes. The original row is kept
                        // in row for comparison.
                        if (result == DialogResult.OK)
                        {
                            // データの更新
                            Hashtable outCodes = form.ReturnCodes;
                            // If ReturnCodes has no "DataRow", nothing is saved and ChangeSettings
                            // is left as it was.
                            if (outCodes.Contains("DataRow"))
                            {
                                SELRIVANRemoteDesktopDataSet.RemoteDesktopTableRow r = (SELRIVANRemoteDesktopDataSet.RemoteDesktopTableRow)outCodes["DataRow"];
                                bool rename = !row.Name.Equals(r.Name);
                                // Password is replaced with GetEncPassword(Password2) only when
                                // Password2 is non-null and non-empty. Otherwise the stored
                                // Password is kept.
                                if (!r.IsPassword2Null() && !String.IsNullOrEmpty(r.Password2))
                                {
                                    r.Password = GetEncPassword(r.Password2);
                                }
                                // Rows from the search child neither trigger a save nor set
                                // ChangeSettings.
                                if (!isSearchRow)
                                {
                                    // With no opened file, the default settings file is written at
                                    // once and ChangeSettings is cleared. With an opened file,
                                    // only ChangeSettings is set.
                                    if (String.IsNullOrEmpty(RemoteDesktopCommon.CurrentSettingFilePath))
                                    {
                                        // ファイル保存
                                        string path = RemoteDesktopCommon.GetSettingFilePath();
                                        RemoteDesktopCommon.SaveSetting(path);
                                        ChangeSettings = false;
                                    }
                                    else
                                    {
                                        // 設定変更
                                        ChangeSettings = true;
                                    }
                                }
                            }
                        }
                        else if (result == DialogResult.Yes)
                        {
                            // データの更新
                            Hashtable outCodes = form.ReturnCodes;
                            // On Yes, the returned row gets the same Password2 step as on OK, but
                            // no save or ChangeSettings change happens here.
                            SELRIVANRemoteDesktopDataSet.RemoteDesktopTableRow r = (SELRIVANRemoteDesktopDataSet.RemoteDesktopTableRow)outCodes["DataRow"];
                            bool rename = !row.Name.Equals(r.Name);
                            if (!r.IsPassword2Null() && !String.IsNullOrEmpty(r.Password2))
                            {
                                r.Password = GetEncPassword(r.Password2);
                            }

                            // 設定編集
                            Hashtable inCodes2 = new Hashtable();
                            inCodes2["DataSet"] = dataSetList;
                            inCodes2["DataRow"] = row;
                            // The same form instance receives the original row and dataset again
                            // through OpenForm.
                            form.OpenForm(inCodes2);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors from any step above end up here, so a failed save shows a message and
                // leaves ChangeSettings as it was.
                ErrorMessageBox(this, ex);
            }
        }

        /// <summary>
        /// バークリックイベントによって、リモートデスクトップ設定一覧削除の処理を行います。
        /// </summary>
        /// <param name="sender">センダーオブジェクト</param>
        /// <param name="e">イベントオブジェクト</param>
        private void barDelete_ItemClick(object sender, ItemClickEventArgs e)
        {
            try
            {
                SELRIVAN.Commons.BrilaNor.Windows.List.SELRIVANTreeList tree = selrivanTreeList1;

                // The row is found the same way as in barEdit_ItemClick: focused tree node first,
                // then the search child's CurrentRow.
                SELRIVANRemoteDesktopDataSet.RemoteDesktopTableRow row = null;

                // サーチリストからのデータか
                bool isSearchRow = false;

                if (tree.FocusedNode != null)
                {
                    // 選択アイテムの取得
                    DataRowView drv = (DataRowView)tree.GetDataRecordByNode(tree.FocusedNode);
                    if (drv != null)
                    {
                        row = (SELRIVANRemoteDesktopDataSet.RemoteDesktopTableRow)drv.Row;
                    }
                }
                else if (MdiChildren != null)
                {
                    if (_LastActivatedForm is RemoteDesktopForm)
                    {
                        // サーチチャイルド
                        RemoteDesktopForm form = (RemoteDesktopForm)_LastActivatedForm;
                        row = form.CurrentRow;

                        // サーチリストからのデータ
                        isSearchRow = true;
                    }
                }

                if (row != null)
                {
                    // 削除実行
                    if (QuestionMessageBox(this, RemoteDesktopMessage.CONFIRM_DELETESETTING)
                        == DialogResult.Yes)
                    {
                        // The hosts of a folder are deleted with it (the relation cascades), so
                        // their session forms are closed the same way as the row's own.
                        ArrayList deletedRows = new ArrayList();
                        deletedRows.Add(row);
                        // The loop reads deletedRows.Count on each pass, so children added to the
                        // list are visited too, walking the whole subtree. Example: folder A
                        // holding folder B, which holds host C, grows the list from [A] to [A, B]
                        // to [A, B, C].
                        for (int i = 0; i < deletedRows.Count; i++)
                        {
                            deletedRows.AddRange(((DataRow)deletedRows[i]).GetChildRows(SELRIVANRemoteDesktopDataSet.PARENT_RELATION));
                        }
                        foreach (DataRow deletedRow in deletedRows)
                        {
                            // Every row in the subtree is passed on. CloseCachedForm ignores rows
                            // that have no cached form.
                            CloseCachedForm(deletedRow);
                        }
                        // Focus is cleared before the row is deleted, so the tree does not stay
                        // focused on a node whose row is going away.
                        tree.SetFocusedNode(null);
                        // Only the top row is deleted here. Its descendants go with it through the
                        // relation, as gathered above.
                        row.Delete();
                        // Deleting a search row neither saves nor sets ChangeSettings. Otherwise
                        // the same save-or-mark rule as in edit applies.
                        if (!isSearchRow && String.IsNullOrEmpty(RemoteDesktopCommon.CurrentSettingFilePath))
                        {
                            // ファイル保存
                            string path = RemoteDesktopCommon.GetSettingFilePath();
                            RemoteDesktopCommon.SaveSetting(path);
                        }
                        else if (!isSearchRow)
                        {
                            // 設定変更
                            ChangeSettings = true;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorMessageBox(this, ex);
            }
        }

        /// <summary>
        /// Closes the cached session form of a row that is being deleted.
        /// </summary>
        private void CloseCachedForm(DataRow row)
        {
            // Rows without a cache entry are left alone.
            if (CacheForms.Contains(row))
            {
                // A cache entry that is not a RemoteDesktopForm is not closed, but it is still
                // removed below.
                if (CacheForms[row] is RemoteDesktopForm)
                {
                    RemoteDesktopForm childForm = (RemoteDesktopForm)CacheForms[row];
                    // A connected session form is not closed. It is still dropped from CacheForms,
                    // so it stays open but ShowRowForm will no longer find it for this row.
                    if (!childForm.IsConnected)
                    {
                        // If the form being closed is the last activated one, focus first moves to
                        // the first MainMenuForm among the MDI children.
                        if (childForm.Equals(_LastActivatedForm))
                        {
                            foreach (Form f in MdiChildren)
                            {
                                if (f is MainMenuForm)
                                {
                                    f.Focus();
                                    break;
                                }
                            }
                        }
                        childForm.Close();
                    }
                }
                // Removal from the cache happens whether or not the form was closed.
                CacheForms.Remove(row);
            }
        }

        private void barCopy_ItemClick(object sender, ItemClickEventArgs e)
        {
            try
            {
                // The settings object supplies DefaultCopyConnectionFormat. In it, {0} receives
                // the source name and {1} the serial number.
                RemoteDesktopSettings remoteDesktopSettings = (RemoteDesktopSettings)SELRIVANCommon.CreateInstance("SELRIVANSettings");
                SELRIVAN.Commons.BrilaNor.Windows.List.SELRIVANTreeList tree = selrivanTreeList1;

                SELRIVANRemoteDesktopDataSet.RemoteDesktopTableRow row = null;

                // Only the focused tree node is used here. The search child's row is not a source
                // for copies.
                if (tree.FocusedNode != null)
                {
                    // 選択アイテムの取得
                    DataRowView drv = (DataRowView)tree.GetDataRecordByNode(tree.FocusedNode);
                    if (drv != null)
                    {
                        row = (SELRIVANRemoteDesktopDataSet.RemoteDesktopTableRow)drv.Row;
                    }
                }

                if (row != null)
                {
                    // Numbering starts at 2 and rises until a name is free. Example: if the names
                    // for serials 2 and 3 already exist, the copy gets the name built with serial
                    // 4.
                    int serial = 2;
                    SELRIVANRemoteDesktopDataSet.RemoteDesktopTableDataTable table = this.dataSetList.RemoteDesktopTable;
                    SELRIVANRemoteDesktopDataSet.RemoteDesktopTableRow newRow = table.NewRemoteDesktopTableRow();
                    DataView searchView = table.DefaultView;
                    // newRow is filled from row, then given a new RowID so the copy does not share
                    // the source's key.
                    SELRIVANCommon.ConvertDataRow(row, newRow);
                    newRow.RowID = Guid.NewGuid();

                    while (true)
                    {
                        // A fresh query set on each pass keeps exactly one Equals filter on Name,
                        // for the current candidate.
                        SELRIVANQueryDataSet userFilterSet = new SELRIVAN.Commons.ElreVel.Datasets.SELRIVANQueryDataSet();
                        string connectName = String.Format(remoteDesktopSettings.DefaultCopyConnectionFormat, row.Name, serial);
                        userFilterSet.AddFilter(
                            table.NameColumn.ColumnName,
                            SELRIVANCommon.FilterMethodEnum.Equals,
                            connectName);
                        // A Count of zero on the filtered DefaultView means no row has that exact
                        // name.
                        searchView.RowFilter = userFilterSet.GetFilter();
                        if (searchView.Count == 0)
                        {
                            newRow.Name = connectName;
                            break;
                        }
                        else
                        {
                            // If serial reaches Int32.MaxValue without a free name, the method
                            // returns before the copy is added.
                            if (serial == Int32.MaxValue)
                            {
                                return;
                            }
                            serial++;
                        }
                    }

                    // The copy joins the table only after a free name is found, so the name search
                    // never matches the copy itself.
                    this.dataSetList.RemoteDesktopTable.Rows.Add(newRow);

                    // With no opened settings file the default file is saved at once. With an
                    // opened file the copy stays in memory, and ChangeSettings is set.
                    if (String.IsNullOrEmpty(RemoteDesktopCommon.CurrentSettingFilePath))
                    {
                        // ファイル保存
                        string path = RemoteDesktopCommon.GetSettingFilePath();
                        RemoteDesktopCommon.SaveSetting(path);
                    }
                    else
                    {
                        // 設定変更
                        ChangeSettings = true;
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorMessageBox(this, ex);
            }
        }

        /// <summary>
        /// バークリックイベントによって、リモートデスクトップ設定一覧追加の処理を行います。
        /// </summary>
        /// <param name="sender">センダーオブジェクト</param>
        /// <param name="e">イベントオブジェクト</param>
        private void barNewFolder_ItemClick(object sender, ItemClickEventArgs e)
        {
            try
            {
                SELRIVANRemoteDesktopDataSet.RemoteDesktopTableRow parentRow = null;
                // The parent comes from bindingSourceList.Current, not from the tree's focused
                // node.
                DataRowView item = (DataRowView)this.bindingSourceList.Current;
                if (item != null)
                {
                    parentRow = (SELRIVANRemoteDesktopDataSet.RemoteDesktopTableRow)item.Row;
                }

                SELRIVANRemoteDesktopDataSet.RemoteDesktopTableRow addRow = this.dataSetList.RemoteDesktopTable.NewRemoteDesktopTableRow();
                addRow.RowID = Guid.NewGuid();
                // The new folder is placed under the current row only when that row is a folder,
                // closed or open. Otherwise ParentRowID is left unset.
                if (parentRow != null && !parentRow.IsObjectTypeIndexNull())
                {
                    if (parentRow.ObjectTypeIndex.Equals((int)RemoteDesktopCommon.ObjectTypeEnum.Folder)
                            || parentRow.ObjectTypeIndex.Equals((int)RemoteDesktopCommon.ObjectTypeEnum.FolderOpened))
                    {
                        addRow.ParentRowID = parentRow.RowID;
                    }
                }
                addRow.Name = "new folder";
                // Entries start as closed folders. IsConnected is null because folders have no
                // session.
                addRow.ObjectTypeIndex = (int)RemoteDesktopCommon.ObjectTypeEnum.Folder;
                addRow.SetIsConnectedNull();

                // Adding a folder neither saves the file nor sets ChangeSettings.
                this.dataSetList.RemoteDesktopTable.Rows.Add(addRow);
            }
            catch (Exception ex)
            {
                ErrorMessageBox(this, ex);
            }
        }

        private void barPopupWindow_ItemClick(object sender, ItemClickEventArgs e)
        {
            try
            {
                // With no selected page, page is null and the next line throws into the catch.
                XtraMdiTabPage page = this.selrivanTabbedMdiManager1.SelectedPage;
                // The float point is the child's Left and Top plus 10 each, passed through the
                // child's PointToScreen. Example: Left 0 and Top 0 give the screen point of client
                // point (10, 10).
                this.selrivanTabbedMdiManager1.Float(page,page.MdiChild.PointToScreen(new Point(page.MdiChild.Left + 10,page.MdiChild.Top + 10)));
            }
            catch (Exception ex)
            {
                ErrorMessageBox(this, ex);
            }
        }

        /// <summary>
        /// リモートデスクトップ設定保存の処理を行います。
        /// </summary>
        protected void SaveRemoteDesktopSettings()
        {
            // Calls the overload with showForm true, so the focused row's session form is shown
            // after saving.
            SaveRemoteDesktopSettings(true);
        }

        protected void SaveRemoteDesktopSettings(bool showForm)
        {
            try
            {
                SELRIVAN.Commons.BrilaNor.Windows.List.SELRIVANTreeList tree = selrivanTreeList1;

                // ChangeSettings is set first and is cleared only after a successful save to the
                // default path. With an opened file, or when SaveSetting throws, it stays true.
                ChangeSettings = true;

                if (String.IsNullOrEmpty(RemoteDesktopCommon.CurrentSettingFilePath))
                {
                    // ファイル保存
                    string path = RemoteDesktopCommon.GetSettingFilePath();
                    RemoteDesktopCommon.SaveSetting(path);
                    ChangeSettings = false;
                }

                if (showForm)
                {
                    // A null focused node takes ShowRowForm's branch that disables the toolbar
                    // buttons.
                    ShowRowForm(tree.FocusedNode);
                }
            }
            catch (Exception ex)
            {
                ErrorMessageBox(this, ex);
            }
        }

        private void barConnect_ItemClick(object sender, ItemClickEventArgs e)
        {
            try
            {
                SELRIVAN.Commons.BrilaNor.Windows.List.SELRIVANTreeList tree = selrivanTreeList1;

                // openList keeps the same form from being connected twice in one click.
                ArrayList openList = new ArrayList();

                RemoteDesktopForm childForm = null;
                // With a focused node, every selected node is processed. Otherwise only the last
                // activated session form is used.
                if (tree.FocusedNode != null)
                {
                    ArrayList selNodes = tree.GetSelectedNodes();
                    foreach (TreeListNode node in selNodes)
                    {
                        // ShowRowForm opens or reuses the row's form and returns null for folders,
                        // so folders in the selection are skipped.
                        childForm = ShowRowForm(node);
                        if (childForm != null && !childForm.IsConnected && !openList.Contains(childForm))
                        {
                            childForm.Connect();
                            openList.Add(childForm);
                        }
                    }
                }
                else if (_LastActivatedForm is RemoteDesktopForm)
                {
                    childForm = (RemoteDesktopForm)_LastActivatedForm;
                    if (childForm != null && !childForm.IsConnected && !openList.Contains(childForm))
                    {
                        childForm.Connect();
                        openList.Add(childForm);
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorMessageBox(this, ex);
            }
        }

        private void barDisconnect_ItemClick(object sender, ItemClickEventArgs e)
        {
            try
            {
                SELRIVAN.Commons.BrilaNor.Windows.List.SELRIVANTreeList tree = selrivanTreeList1;

                ArrayList openList = new ArrayList();

                RemoteDesktopForm childForm = null;
                if (tree.FocusedNode != null)
                {
                    ArrayList selNodes = tree.GetSelectedNodes();
                    foreach (TreeListNode node in selNodes)
                    {
                        // Unlike connect, this only looks in CacheForms and never opens a form.
                        // Rows without a cached form are skipped.
                        DataRowView drv = (DataRowView)tree.GetDataRecordByNode(node);
                        DataRow dr = drv.Row;
                        if (CacheForms.Contains(dr) && CacheForms[dr] is RemoteDesktopForm)
                        {
                            // 切断の実行
                            childForm = (RemoteDesktopForm)CacheForms[dr];
                            // Only connected forms are disconnected, and each one at most once per
                            // click.
                            if (childForm != null && childForm.IsConnected && !openList.Contains(childForm))
                            {
                                childForm.Disconnect();
                                openList.Add(childForm);
                            }
                        }
                    }
                }
                else if (_LastActivatedForm is RemoteDesktopForm)
                {
                    childForm = (RemoteDesktopForm)_LastActivatedForm;
                    if (childForm != null && childForm.IsConnected && !openList.Contains(childForm))
                    {
                        childForm.Disconnect();
                        openList.Add(childForm);
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorMessageBox(this, ex);
            }
        }

        private void barSmartSizing_CheckedChanged(object sender, ItemClickEventArgs e)
        {
            // The check applies to the last activated form. SetSmartSizingChecked ignores forms
            // that are not sessions.
            Form activeForm = this._LastActivatedForm;
            SetSmartSizingChecked(activeForm);
        }

        private void SetSmartSizingChecked(Form form)
        {
            try
            {
                // A null form or a form that is not a RemoteDesktopForm fails this test, so
                // nothing happens.
                if (form is RemoteDesktopForm)
                {
                    RemoteDesktopForm childForm = (RemoteDesktopForm)form;

                    // Only a check that differs from the session is pushed, so a mark synced from
                    // the activated tab does not override the host's own setting.
                    if (form != null && childForm.IsSmartSizing != barSmartSizing.Checked)
                    {
                        bool checkValue = barSmartSizing.Checked;
                        childForm.SetSmartSizing(checkValue);
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorMessageBox(this, ex);
            }
        }

        private void SyncSmartSizingChecked()
        {
            try
            {
                // Works in the opposite direction to SetSmartSizingChecked: it copies the
                // session's IsSmartSizing onto the toolbar check.
                if (_LastActivatedForm is RemoteDesktopForm)
                {
                    RemoteDesktopForm childForm = (RemoteDesktopForm)_LastActivatedForm;

                    if( childForm != null)
                    {
                        bool value = childForm.IsSmartSizing;
                        this.barSmartSizing.Checked = value;
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorMessageBox(this, ex);
            }
        }

        #endregion

        #region フォーム表示

        private RemoteDesktopForm ShowRowForm(TreeListNode node)
        {
            RemoteDesktopForm result = null;
            try
            {
                SELRIVAN.Commons.BrilaNor.Windows.List.SELRIVANTreeList tree = selrivanTreeList1;

                // A node leads to the row overload. With no node, only the toolbar buttons are
                // adjusted and null is returned.
                if (node != null)
                {
                    DataRowView drv = (DataRowView)tree.GetDataRecordByNode(node);
                    if (drv != null)
                    {
                        DataRow row = drv.Row;
                        result = ShowRowForm(row);
                    }
                }
                else if (_LastActivatedForm == null 
                    || (_LastActivatedForm != null && !(_LastActivatedForm is RemoteDesktopForm)))
                {
                    // With neither a node nor an active session form, connect, edit and delete are
                    // all disabled. Nothing here enables them again.
                    barConnect.Enabled = false;
                    barEdit.Enabled = false;
                    barDelete.Enabled = false;
                }
                else if (_LastActivatedForm != null && _LastActivatedForm is RemoteDesktopForm)
                {
                    // With an active session form but no node, connect and edit stay usable and
                    // only delete is disabled.
                    barDelete.Enabled = false;
                }
            }
            catch (Exception ex)
            {
                ErrorMessageBox(this, ex);
            }
            // The result is null unless the node's row produced a session form.
            return result;

        }

        private RemoteDesktopForm ShowRowForm(DataRow row)
        {
            RemoteDesktopForm result = null;
            RemoteDesktopForm childForm = null;

            try
            {
                if (row != null)
                {
                    SELRIVANRemoteDesktopDataSet.RemoteDesktopTableRow drow = (SELRIVANRemoteDesktopDataSet.RemoteDesktopTableRow)row;
                    // A row with a null ObjectTypeIndex gets no form, and null is returned.
                    if (!drow.IsObjectTypeIndexNull())
                    {
                        // ディレクトリまたはルートは許可しない
                        if (!drow.ObjectTypeIndex.Equals((int)RemoteDesktopCommon.ObjectTypeEnum.Folder))
                        {
                            if (!drow.ObjectTypeIndex.Equals((int)RemoteDesktopCommon.ObjectTypeEnum.FolderOpened))
                            {
                                // When SELRIVANCommon.IsSuspendingObject reports true for this
                                // form and CacheForms, nothing is shown and null is returned.
                                if (!SELRIVANCommon.IsSuspendingObject(this, CacheForms))
                                {
                                    if (row != null)
                                    {
                                        // ノード選択状態でテキストボックスが読み取り専用だと
                                        // ノードの選択状態が吸収されてフォーム上下、左右ボタンで
                                        // キャッシュフォームに制御が移ってしまうのでキャスト方向を
                                        // 逆にしておく
                                        selrivanTreeList1.SelectNextControl(this, true, true, false, true);

                                        // 画面表示
                                        childForm = null;
                                        // A cached form that has been disposed is dropped here, so
                                        // the branch below creates a new one.
                                        if (CacheForms.Contains(row))
                                        {
                                            childForm = (RemoteDesktopForm)CacheForms[row];
                                            if (childForm.IsDisposed)
                                            {
                                                CacheForms.Remove(row);
                                            }
                                        }
                                        if (!CacheForms.Contains(row))
                                        {
                                            // Event handlers are attached only when a form is
                                            // created, so a reused form is never wired twice.
                                            childForm = (RemoteDesktopForm)SELRIVANCommon.CreateInstance("RemoteDesktopForm");
                                            childForm.OnConnected += new SELRIVANEventHandler(form_OnConnected);
                                            childForm.OnDisconnected += new SELRIVANEventHandler(form_OnDisconnected);
                                            childForm.OnSmartSizingChanged += new SELRIVANEventHandler(form_OnSmartSizingChanged);
                                            childForm.Activated += new EventHandler(form_Activated);
                                            childForm.OnStatusChanged += new SELRIVANEventHandler(form_OnStatusChanged);
                                            // MdiParent is set before Show so the form opens as an
                                            // MDI child of this window.
                                            childForm.MdiParent = this;

                                            Hashtable inCodes = new Hashtable();
                                            inCodes["DataSet"] = dataSetList;
                                            inCodes["DataRow"] = row;

                                            // The form is cached and shown only if OpenForm
                                            // accepts the row. The result below is childForm in
                                            // either case.
                                            if (childForm.OpenForm(inCodes))
                                            {
                                                CacheForms[row] = childForm;
                                                childForm.Show();
                                                childForm.Activate();
                                                childForm.ShowWindow();
                                                // DoEvents lets pending window messages run before
                                                // control returns to the caller.
                                                Application.DoEvents();
                                            }
                                        }
                                        else
                                        {
                                            Hashtable inCodes = new Hashtable();
                                            inCodes["DataSet"] = dataSetList;
                                            inCodes["DataRow"] = row;

                                            // A reused form gets the row and dataset again, and
                                            // the status bar takes the form's current status text.
                                            childForm = (RemoteDesktopForm)CacheForms[row];
                                            if (childForm.OpenForm(inCodes))
                                            {
                                                childForm.Activate();
                                                childForm.ShowWindow();
                                                SetStatusText(childForm.CurrentStatusText);
                                                Application.DoEvents();
                                            }
                                        }

                                        result = childForm;
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorMessageBox(this, ex);
            }

            return result;
        }

        #endregion

        private void barLoad_ItemClick(object sender, ItemClickEventArgs e)
        {
            try
            {
                // Loads from the default settings path. CurrentSettingFilePath and the stored
                // password are not changed here.
                string path = RemoteDesktopCommon.GetSettingFilePath();
                RemoteDesktopCommon.LoadSetting(path);
            }
            catch (Exception ex)
            {
                ErrorMessageBox(this, ex);
            }
        }

        private void barSave_ItemClick(object sender, ItemClickEventArgs e)
        {
            try
            {
                // Writes the opened settings file under the password it was opened with, or the
                // default settings path when no file is opened, and clears ChangeSettings.
                if (String.IsNullOrEmpty(RemoteDesktopCommon.CurrentSettingFilePath))
                {
                    string path = RemoteDesktopCommon.GetSettingFilePath();
                    RemoteDesktopCommon.SaveSetting(path);
                }
                else
                {
                    RemoteDesktopCommon.SaveSetting(RemoteDesktopCommon.CurrentSettingFilePath, _CurrentSettingFilePassword);
                }
                // ChangeSettings is cleared only after SaveSetting returns. A failed save leaves
                // it set.
                ChangeSettings = false;
            }
            catch (Exception ex)
            {
                ErrorMessageBox(this, ex);
            }
        }

        private void barOpen_ItemClick(object sender, ItemClickEventArgs e)
        {
            try
            {
                if (openFileDialog1.ShowDialog() == DialogResult.OK)
                {
                    // The password dialog is shown only after a file has been picked. Cancelling
                    // either dialog loads nothing.
                    PasswordForm form = (PasswordForm)SELRIVANCommon.CreateInstance("PasswordForm");
                    Hashtable inCodes = new Hashtable();
                    if (form.OpenForm(inCodes))
                    {
                        if (form.ShowDialog() == DialogResult.OK)
                        {
                            // PASSWORD_KEY is used when the dialog returns no "Password", or when
                            // decrypting it throws, because the empty catch keeps the default.
                            string password = RemoteDesktopCommon.PASSWORD_KEY;
                            if (form.ReturnCodes.Contains("Password"))
                            {
                                try
                                {
                                    byte[] encPassword = (byte[])form.ReturnCodes["Password"];
                                    // The returned password is a byte array, decrypted to a string
                                    // by AES with PASSWORD_KEY.
                                    password = SELRIVANCommon.GetAESDecryptedString(RemoteDesktopCommon.PASSWORD_KEY, encPassword);
                                }
                                catch
                                {
                                }
                            }
                            string path = openFileDialog1.FileName;
                            // The file is loaded before the path and password are recorded, so a
                            // failed load keeps the previous file and password.
                            RemoteDesktopCommon.LoadSetting(path, password);
                            RemoteDesktopCommon.CurrentSettingFilePath = path;
                            // The password is kept so that barSave_ItemClick can write the opened
                            // file with the same password.
                            _CurrentSettingFilePassword = password;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorMessageBox(this, ex);
            }
        }
    }
}
