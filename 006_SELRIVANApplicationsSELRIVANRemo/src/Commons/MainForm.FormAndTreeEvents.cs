/*
 * Keeps MainForm's toolbar, status bar and host tree list in step with the open remote desktop
 * child windows, and exports settings to a password-protected file. CacheForms maps each
 * RemoteDesktopTableRow to its open form. Activation, connect, disconnect and smart-sizing events
 * lead to ChangeConnectionStateForToolBar, SyncSelectedListByActivated,
 * SyncConnectedStatusForDataRow and SyncSmartSizingChecked, which read that map and then set
 * button enablement, tree focus and row state. SuspendObject/ResumeObject pairs on the data set,
 * CacheForms and the tree list act as reentrancy markers that other handlers check with
 * IsSuspendingObject before doing their work. Status text is written through SetStatusText, which
 * marshals onto the UI thread, and tree mouse and key handlers drive in-place renaming followed by
 * saving.
 */
#region Using Directives
using System;
using System.Collections;
using System.Windows.Forms;

using DevExpress.XtraBars;

using SELRIVAN.Applications.SELRIVANRemoteDesktop.PelveNor.Common;
using SELRIVAN.Applications.SELRIVANRemoteDesktop.PelveNor.RemoteDesktop;
using DevExpress.XtraTreeList.Nodes;
using System.Data;
using SELRIVAN.Commons.ElreVel.Events;
using System.Drawing;


using SELRIVAN.Applications.SELRIVANRemoteDesktop.IxneNo.RemoteDesktop;
using DevExpress.XtraTabbedMdi;

using SELRIVAN.Commons.ElreVel.Commons;
using System.Collections.Generic;



using System.IO.Compression;


using RemoteDesktopTableRow = SELRIVAN.Applications.SELRIVANRemoteDesktop.PelveNor.RemoteDesktop.SELRIVANRemoteDesktopDataSet.RemoteDesktopTableRow;
#endregion


namespace SELRIVAN.Applications.SELRIVANRemoteDesktop.IxneNo.Commons
{
    /// <summary>
    /// This class object is MainForm
    /// </summary>
    public partial class MainForm : SELRIVAN.Commons.BraveLix.Bases.Forms.SELRIVANMainFormBase
    {
        /// <summary>
        /// Writes the settings to a file chosen in the save dialog, protected by a password.
        /// Cancelling the save dialog, OpenForm returning false, or the password dialog not
        /// returning OK all end the handler without saving anything.
        /// </summary>
        private void barWrite_ItemClick(object sender, ItemClickEventArgs e)
        {
            try
            {
                if (saveFileDialog1.ShowDialog() == DialogResult.OK)
                {
                    // The password form is created by name through SELRIVANCommon.CreateInstance
                    // and cast, and it receives an empty Hashtable as its input.
                    PasswordForm ps_Form = (PasswordForm)SELRIVANCommon.CreateInstance("PasswordForm");
                    Hashtable ht = new Hashtable();
                    if (ps_Form.OpenForm(ht))
                    {
                        if (ps_Form.ShowDialog() == DialogResult.OK)
                        {
                            // strPassword starts as the shared key, so SaveSetting always gets a
                            // value even when the password form returns no "Password" entry.
                            string strPassword = RemoteDesktopCommon.PASSWORD_KEY;
                            if (ps_Form.ReturnCodes.Contains("Password"))
                            {
                                try
                                {
                                    // The returned password is bytes encrypted with PASSWORD_KEY
                                    // as the AES key and is decrypted back to text here; if the
                                    // cast or the decryption throws, strPassword keeps the key
                                    // value.
                                    byte[] bPass = (byte[])ps_Form.ReturnCodes["Password"];
                                    strPassword = SELRIVANCommon.GetAESDecryptedString(RemoteDesktopCommon.PASSWORD_KEY, bPass);
                                }
                                catch
                                {

                                }
                            }

                            // The path is read only after the password dialog closes with OK, and
                            // it is still the one picked in the save dialog at the start.
                            string filename = saveFileDialog1.FileName;
                            RemoteDesktopCommon.SaveSetting(filename, strPassword);
                        }

                    }

                }
            }
            catch (Exception ex)
            {
                // Any failure in the dialogs or in SaveSetting is shown to the user and does not
                // propagate out of the click handler.
                ErrorMessageBox(this, ex);
            }


        }

        #region Activated, SmartSizing, Services,
        /// <summary>
        /// Focuses the tree node whose row belongs to the given child form. CacheForms is searched
        /// for the entry whose value equals the form, and that entry's key row is compared with the
        /// row behind each tree node. Because of the two breaks, only the first matching cache
        /// entry and the first matching node are handled. A null form, or one not in CacheForms,
        /// leaves the tree unchanged.
        /// </summary>
        private void SyncSelectedListByActivated(Form form)
        {
            try
            {
                // The local variable only shortens the loop body; it refers to the same tree list
                // control.
                SELRIVAN.Commons.BrilaNor.Windows.List.SELRIVANTreeList targetTreeList = selrivanTreeList1;

                // Find Data row
                foreach (DictionaryEntry item in CacheForms)
                {
                    // Check Value
                    if (item.Value.Equals(form))
                    {
                        // Get Data Row
                        RemoteDesktopTableRow rtRow = (RemoteDesktopTableRow)item.Key;
                        // Loop TreeList - Find Match Data Row
                        for (int count = 0; count < targetTreeList.AllNodesCount; count++)
                        {
                            // Check node by visible index
                            TreeListNode node = targetTreeList.GetNodeByVisibleIndex(count);
                            // Nodes are read by visible index while counting up to AllNodesCount,
                            // so an index with no visible node yields null and is skipped; only
                            // nodes visible at that moment can be matched.
                            if (node != null)
                            {
                                // Get Data Row
                                DataRowView drView = (DataRowView)targetTreeList.GetDataRecordByNode(node);
                                // DataRow does not override Equals, so the comparison below
                                // matches only when this is the same row instance that is stored
                                // as the cache key.
                                RemoteDesktopTableRow rtTree = (RemoteDesktopTableRow)drView.Row;
                                // Check Match
                                if (rtRow.Equals(rtTree))
                                {
                                    // Check Selected
                                    if (targetTreeList.Selection.Contains(node) == false
                                        && node.Equals(targetTreeList.FocusedNode) == false)
                                    {
                                        // Focus is moved only if the node is neither selected nor
                                        // already focused. The data set is marked suspended around
                                        // SetFocusedNode so that handlers can tell this focus
                                        // change came from here, and the finally resumes it even
                                        // when focusing throws.
                                        try
                                        {
                                            // Suspend Events
                                            SELRIVANCommon.SuspendObject(null, RemoteDesktopCommon.RemoteDesktopDataSet);
                                            // Focus, Check node
                                            targetTreeList.SetFocusedNode(node);
                                        }
                                        finally
                                        {
                                            // Resume Events
                                            SELRIVANCommon.ResumeObject(null, RemoteDesktopCommon.RemoteDesktopDataSet);
                                        }
                                    }
                                    // Break
                                    break;
                                }
                            }
                        }
                        // Break
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorMessageBox(this, ex);
            }
        }
        /// <summary>
        /// Copies the event's payload into the status bar; EventObject must be a string or null,
        /// otherwise the cast throws.
        /// </summary>
        private void MainForm_OnStatusChanged(object sender, SELRIVANEventArgs e)
        {
            // Set Status
            SetStatusText((string)e.EventObject);
        }
        /// <summary>
        /// Every child form reports status, but only the last activated one reaches the status bar,
        /// so a session in the background cannot overwrite the text of the visible one.
        /// </summary>
        private void form_OnStatusChanged(object sender, SELRIVANEventArgs e)
        {
            if (sender.Equals(_LastActivatedForm))
            {
                // Set Status
                SetStatusText((string)e.EventObject);
            }
        }
        /// <summary>
        /// ActiveMdiChild is null when no child is open; _LastActivatedForm then becomes null and
        /// no tree node is focused. The order is toolbar state, tree selection, then row connection
        /// status and the smart-sizing check.
        /// </summary>
        private void MainForm_Activated(object sender, EventArgs e)
        {
            try
            {
                Form tmp_form = this.ActiveMdiChild;
                // _LastActivatedForm is set first because form_OnStatusChanged and
                // SetFocusToRemoteScreen read it to decide which child counts as current.
                _LastActivatedForm = tmp_form;
                // Set BarItem Enabled or Not
                ChangeConnectionStateForToolBar();
                // Synchronize to selected item
                SyncSelectedListByActivated(tmp_form);

                // SyncConnectedStatus on DataRow
                SyncConnectedStatusForDataRow();
                // SyncSmartSizingChecked
                SyncSmartSizingChecked();
            }
            catch (Exception ex)
            {
                ErrorMessageBox(this, ex);
            }
        }
        /// <summary>
        /// Same sequence as MainForm_Activated, but the activated form is taken from the sender, so
        /// this handler must only be attached to events whose sender is a Form.
        /// </summary>
        private void form_Activated(object sender, EventArgs e)
        {
            try
            {
                Form tmp_form = (Form)sender;
                _LastActivatedForm = tmp_form;
                // Set BarItem Enabled or Not
                ChangeConnectionStateForToolBar();
                // Synchronize to selected item
                SyncSelectedListByActivated(tmp_form);

                // SyncConnectedStatus on DataRow
                SyncConnectedStatusForDataRow();
                // SyncSmartSizingChecked
                SyncSmartSizingChecked();
            }
            catch (Exception ex)
            {
                ErrorMessageBox(this, ex);
            }
        }
        /// <summary>
        /// Connecting does not change which form is active, so the tree selection is left alone;
        /// only the toolbar, the row icons and the smart-sizing check are refreshed.
        /// </summary>
        private void form_OnConnected(object sender, SELRIVANEventArgs e)
        {
            try
            {
                Form tmp_form = (Form)sender;
                // Set BarItem Enabled or Not
                ChangeConnectionStateForToolBar();
                // SyncConnectedStatus on DataRow
                SyncConnectedStatusForDataRow();
                // SyncSmartSizingChecked
                SyncSmartSizingChecked();
            }
            catch (Exception ex)
            {
                ErrorMessageBox(this, ex);
            }
        }
        /// <summary>
        /// Mirror of form_OnConnected for a session that has dropped; the same three refreshes run
        /// in the same order.
        /// </summary>
        private void form_OnDisconnected(object sender, SELRIVANEventArgs e)
        {
            try
            {
                Form tmp_form = (Form)sender;
                // Set BarItem Enabled or Not
                ChangeConnectionStateForToolBar();
                // SyncConnectedStatus on DataRow
                SyncConnectedStatusForDataRow();
                // SyncSmartSizingChecked
                SyncSmartSizingChecked();
            }
            catch (Exception ex)
            {
                ErrorMessageBox(this, ex);
            }
        }

        /// <summary>
        /// Copies the sender's smart-sizing state into the toolbar check button. A sender that is
        /// not a RemoteDesktopForm leaves the check unchanged, but the rows are still
        /// resynchronised.
        /// </summary>
        private void form_OnSmartSizingChanged(object sender, SELRIVANEventArgs e)
        {
            try
            {
                if (sender is RemoteDesktopForm)
                {
                    RemoteDesktopForm tmpRemoteDesktopForm = (RemoteDesktopForm)sender;
                    // Set Check
                    barSmartSizing.Checked = tmpRemoteDesktopForm.IsSmartSizing;
                }
                // SyncConnectedStatus on DataRow
                SyncConnectedStatusForDataRow();
            }
            catch (Exception ex)
            {
                ErrorMessageBox(this, ex);
            }
        }


        #endregion

        #region TabbedMdiManager
        /// <summary>
        /// Only RemoteDesktopForm children may be pulled out of the tab strip; for any other child,
        /// or a null one, floating is cancelled. For a remote form, StartPopupWindow and
        /// EndPopupWindow are called back to back before floating proceeds.
        /// </summary>
        private void selrivanTabbedMdiManager1_BeginFloating(object sender, FloatingCancelEventArgs e)
        {
            try
            {
                if (e.ChildForm != null && e.ChildForm is RemoteDesktopForm)
                {
                    RemoteDesktopForm tmpRemoteDesktopForm = (RemoteDesktopForm)e.ChildForm;
                    if (tmpRemoteDesktopForm != null)
                    {
                        tmpRemoteDesktopForm.StartPopupWindow();
                        tmpRemoteDesktopForm.EndPopupWindow();
                    }
                }
                else
                {
                    e.Cancel = true;
                }
            }
            catch (Exception ex)
            {
                ErrorMessageBox(this, ex);
            }
        }

        private void selrivanTabbedMdiManager1_EndFloating(object sender, FloatingEventArgs e)
        {
            try
            {
                if (e.ChildForm != null && e.ChildForm is RemoteDesktopForm)
                {
                    RemoteDesktopForm tmpRemoteDesktopForm = (RemoteDesktopForm)e.ChildForm;
                }
            }
            catch (Exception ex)
            {
                ErrorMessageBox(this, ex);
            }

        }

        /// <summary>
        /// Same rule as BeginFloating for docking back into tabs: other children are cancelled, and
        /// remote forms run StartRestoreWindow then EndRestoreWindow.
        /// </summary>
        private void selrivanTabbedMdiManager1_BeginDocking(object sender, FloatingCancelEventArgs e)
        {
            try
            {
                if (e.ChildForm != null && e.ChildForm is RemoteDesktopForm)
                {
                    RemoteDesktopForm tmpRemoteDesktopForm = (RemoteDesktopForm)e.ChildForm;
                    if (tmpRemoteDesktopForm != null)
                    {
                        tmpRemoteDesktopForm.StartRestoreWindow();
                        tmpRemoteDesktopForm.EndRestoreWindow();
                    }
                }
                else
                {
                    e.Cancel = true;
                }
            }
            catch (Exception ex)
            {
                ErrorMessageBox(this, ex);
            }
        }

        private void selrivanTabbedMdiManager1_EndDocking(object sender, FloatingEventArgs e)
        {
            try
            {
                if (e.ChildForm != null && e.ChildForm is RemoteDesktopForm)
                {
                    RemoteDesktopForm tmpRemoteDesktopForm = (RemoteDesktopForm)e.ChildForm;
                }
            }
            catch (Exception ex)
            {
                ErrorMessageBox(this, ex);
            }
        }
        #endregion

        #region RemoteScreen ( Focus )
        /// <summary>
        /// Returns focus to the last activated remote session, but only when that window lacks
        /// focus and its session is connected; in every other case nothing happens.
        /// </summary>
        private void SetFocusToRemoteScreen()
        {
            try
            {
                // Get
                if (_LastActivatedForm != null && _LastActivatedForm.Focused == false)
                {
                    if (_LastActivatedForm is RemoteDesktopForm)
                    {
                        RemoteDesktopForm activatedGrandForm = (RemoteDesktopForm)_LastActivatedForm;
                        if (activatedGrandForm.IsConnected)
                        {
                            activatedGrandForm.ReActiveForm();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorMessageBox(this, ex);
            }
        }
        #endregion

        #region IToolBar Members

        /// <summary>
        /// RaiseStatus 
        /// </summary>
        /// <param name="statusText"></param>
        public virtual void RaiseStatusChanged(object sender, string statusText)
        {
            // The caption is set before any handler runs, so it stays updated even if a handler
            // throws. Workers (shutdown, reboot) call this too, so it goes through SetStatusText.
            try
            {
                // Set
                SetStatusText(statusText);

                // is not null
                if (OnStatusChanged != null)
                {
                    // Invoke
                    OnStatusChanged(sender, new SELRIVANEventArgs(statusText));

                }
            }
            catch (Exception ex)
            {
                // An exception from SetStatusText or from a subscriber is shown here and not
                // rethrown, so callers of RaiseStatusChanged never receive it.
                ErrorMessageBox(this, ex);
            }
        }

        #endregion

        #region Sync - Connection Status and DataRow

        /// <summary>
        /// SyncConnectedStatusForDataRow
        /// </summary>
        protected void SyncConnectedStatusForDataRow()
        {
            // Copies each open form's live connection state into its row and switches the row's
            // icon type. CacheForms is marked suspended for the whole pass, so
            // ChangeConnectionStateForToolBar skips its work if it is triggered by these row or
            // tree changes before ResumeObject. Every CacheForms value must be a
            // RemoteDesktopForm, or the cast throws.
            SELRIVANCommon.SuspendObject(this, CacheForms);
            // Check IsConnected 
            foreach (DictionaryEntry item in CacheForms)
            {
                // Get Row
                RemoteDesktopTableRow row = (RemoteDesktopTableRow)item.Key;
                // Get Form
                RemoteDesktopForm form = (RemoteDesktopForm)item.Value;

                // Only rows whose flag differs from the form are written; rows that already agree
                // keep their values and icon.
                if (form.IsConnected != row.IsConnected)
                {
                    // Set
                    row.IsConnected = form.IsConnected;
                    // ObjectTypeIndex is "None" => don't care
                    if (row.IsObjectTypeIndexNull() == false && row.ObjectTypeIndex.Equals((int)RemoteDesktopCommon.ObjectTypeEnum.Folder) == false)
                    {
                        // is not "Group"
                        if (row.ObjectTypeIndex.Equals((int)RemoteDesktopCommon.ObjectTypeEnum.FolderOpened) == false)
                        {
                            // Example: a form that has just connected, with row IsConnected false
                            // and type PCDisconnected, ends with IsConnected true and type
                            // PCConnected. A Folder or FolderOpened row, or one with a null type,
                            // gets the new IsConnected but keeps its type.
                            if (row.IsConnected)
                            {
                                row.ObjectTypeIndex = (int)RemoteDesktopCommon.ObjectTypeEnum.PCConnected;
                            }
                            else
                            {
                                row.ObjectTypeIndex = (int)RemoteDesktopCommon.ObjectTypeEnum.PCDisconnected;
                            }
                        }
                    }

                }
            }

            // Refresh TreeList
            selrivanTreeList1.RefreshDataSource();
            // The data source is refreshed once after all rows have been updated and before
            // resuming, so the tree redraws every icon change together.
            SELRIVANCommon.ResumeObject(this, CacheForms);
        }

        #endregion


        #region ToolBar Connect/Disconnect/Hide
        /// <summary>
        /// With no node, the toolbar state is computed from the tree's current selection.
        /// </summary>
        private void ChangeConnectionStateForToolBar()
        {
            ChangeConnectionStateForToolBar(null);
        }

        /// <summary>
        /// Enables Connect when at least one host in the set is not connected, and enables
        /// Disconnect and both capture buttons when at least one host is connected. Rows of type
        /// Folder or FolderOpened, and rows with a null type, are ignored. Example: a folder
        /// holding one connected host and one host that was never opened enables both Connect and
        /// Disconnect, while a set of folders only disables all four. Nothing changes while
        /// CacheForms is suspended.
        /// </summary>
        private void ChangeConnectionStateForToolBar(TreeListNode node)
        {
            try
            {
                // Check not suspend object
                if (SELRIVANCommon.IsSuspendingObject(this, CacheForms) == false)
                {
                    // Get TreeList
                    SELRIVAN.Commons.BrilaNor.Windows.List.SELRIVANTreeList tmp_selrivanTreeList = selrivanTreeList1;

                    bool isDisconnected = false;
                    bool isConnected = false;

                    // The list allocated here is replaced in either branch.
                    ArrayList nodeList = new ArrayList();
                    if (node == null)
                    {
                        // Get SelectedNodes
                        nodeList = tmp_selrivanTreeList.GetSelectedNodes();
                    }
                    else
                    {
                        // Get ChildList
                        nodeList = tmp_selrivanTreeList.GetAllChildNodes(node);
                        // The node itself is added after its descendants, so a focused host, which
                        // has no children, is still counted.
                        nodeList.Add(node);
                    }

                    // Loop
                    foreach (TreeListNode item in nodeList)
                    {
                        // Get DataRow
                        DataRowView drView = (DataRowView)tmp_selrivanTreeList.GetDataRecordByNode(item);
                        // Check
                        if (drView != null)
                        {
                            // Get Row
                            RemoteDesktopTableRow row = (RemoteDesktopTableRow)drView.Row;
                            // Check row->ObjectTypeIndex not null
                            if (row.IsObjectTypeIndexNull() == false)
                            {
                                // Check row->ObjectTypeIndex is not None
                                if (row.ObjectTypeIndex.Equals((int)RemoteDesktopCommon.ObjectTypeEnum.Folder) == false)
                                {
                                    // Check row->ObjectTypeIndex is not Group
                                    if (row.ObjectTypeIndex.Equals((int)RemoteDesktopCommon.ObjectTypeEnum.FolderOpened) == false)
                                    {
                                        // Check CacheForms
                                        if (CacheForms.Contains(row))
                                        {
                                            // Check form is type of RemoteDesktopForm
                                            if (CacheForms[row] is RemoteDesktopForm)
                                            {
                                                RemoteDesktopForm tmp_form = (RemoteDesktopForm)CacheForms[row];
                                                if (tmp_form.IsConnected)
                                                {
                                                    // isConnected
                                                    isConnected = true;
                                                }
                                                else
                                                {
                                                    // isDisconnected
                                                    isDisconnected = true;
                                                }
                                            }
                                            else
                                            {
                                                // A cache entry that is not a RemoteDesktopForm
                                                // counts as a host that can still be connected.
                                                isDisconnected = true;
                                            }
                                        }
                                        else
                                        {
                                            // A host with no open form has never been connected in
                                            // this session, so it counts as disconnected.
                                            isDisconnected = true;
                                        }
                                    }
                                }
                            }
                        }
                    }
                    // Set Bar enabled
                    barConnect.Enabled = isDisconnected;
                    barDisconnect.Enabled = isConnected;
                    barScreenCapture.Enabled = isConnected;
                    barScreenCaptureByHand.Enabled = isConnected;
                    // A focused host or folder can be edited and deleted again, also after a
                    // temporary connection disabled them (ShowRowForm).
                    if (node != null)
                    {
                        // Edit and Delete are re-enabled only on the focused-node path; the
                        // selection-based overload leaves their state as it was.
                        barEdit.Enabled = true;
                        barDelete.Enabled = true;
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorMessageBox(this, ex);
            }
        }
        #endregion

        #region StatusText

        /// <summary>
        /// Set Status Text
        /// </summary>
        /// <param name="text"></param>
        public void SetStatusText(string text)
        {
            // From a non-UI thread the delegate runs through Invoke, which blocks the caller until
            // the UI thread has set the caption; on the UI thread it runs directly. An error is
            // shown from inside the delegate, so it surfaces on the UI thread.
            MethodInvoker refresher = delegate
            {
                try
                {
                    // Set
                    barStatus.Caption = text;
                }
                catch (Exception ex)
                {
                    ErrorMessageBox(this, ex);
                }
            };
            if (InvokeRequired == true)
            {
                Invoke(refresher);
            }
            else
            {
                refresher();
            }
        }

        /// <summary>
        /// Clear CacheForms Status Bar Info
        /// </summary>
        private void ClearStatusBarInfo()
        {
            // Clears the caption only when it is unchanged between two calls. Example: with
            // caption "A", the first call stores "A" in _LastStatusBarInfo and the next call,
            // still seeing "A", empties it; if the caption became "B" in between, "B" is stored
            // instead and survives another call. An empty caption changes nothing, and
            // _LastStatusBarInfo must not be null or Equals throws.
            MethodInvoker refresher = delegate
            {
                try
                {
                    // Get Current Info
                    string curInfo = barStatus.Caption;

                    // String is not null or empty
                    if (string.IsNullOrEmpty(curInfo) == false)
                    {
                        // Check Cur Data Info compare LastStatusBarInfo
                        if (_LastStatusBarInfo.Equals(curInfo))
                        {
                            // Match then clear status bar info
                            SetStatusText(string.Empty);
                        }
                        else
                        {
                            // Not then save status bar info
                            _LastStatusBarInfo = curInfo;
                        }
                    }
                }
                catch (Exception ex)
                {
                    ErrorMessageBox(this, ex);
                }
            };
            if (InvokeRequired == true)
            {
                Invoke(refresher);
            }
            else
            {
                refresher();
            }
        }

        #endregion

        #region TreeList, Name Editing, Multi Selected compare Focused Node, Changed CacheForm Form
        /// <summary>
        /// Commits any open in-place edit before focus moves, so a typed name goes to the row being
        /// left and is not carried over to the next node.
        /// </summary>
        private void selrivanTreeList1_BeforeFocusNode(object sender, DevExpress.XtraTreeList.BeforeFocusNodeEventArgs e)
        {
            try
            {
                SELRIVAN.Commons.BrilaNor.Windows.List.SELRIVANTreeList tmp_selrivanTreeList = (SELRIVAN.Commons.BrilaNor.Windows.List.SELRIVANTreeList)sender;
                // Close Editor
                tmp_selrivanTreeList.CloseEditor();
            }
            catch (Exception ex)
            {
                ErrorMessageBox(this, ex);
            }
        }

        /// <summary>
        /// When focus reaches a node other than the last one clicked in the Name column, renaming
        /// is switched off and StartEditingSettings runs for that earlier node's row. The toolbar
        /// is then recomputed for the new node and its descendants.
        /// </summary>
        private void selrivanTreeList1_FocusedNodeChanged(object sender, DevExpress.XtraTreeList.FocusedNodeChangedEventArgs e)
        {
            try
            {
                // e.Node is not null?
                if (e.Node != null && e.Node.TreeList != null)
                {
                    DevExpress.XtraTreeList.TreeList tmp_treeList = e.Node.TreeList;
                    // Changed Node?
                    if (e.Node.Equals(_LastSelectNameNode) == false)
                    {
                        // Close Editor
                        tmp_treeList.CloseEditor();
                        // With AllowEdit off, one click on the new node does not open the editor;
                        // MouseClick turns it back on for a second click on the same node.
                        colName.OptionsColumn.AllowEdit = false;

                        // The record looked up is for the previously clicked node, not the newly
                        // focused one; when no record is returned, StartEditingSettings is
                        // skipped.
                        DataRowView drv = (DataRowView)tmp_treeList.GetDataRecordByNode(_LastSelectNameNode);
                        if (drv != null)
                        {
                            DataRow row = drv.Row;
                            StartEditingSettings(row);
                        }
                    }
                }

                // Validate IsSuspendingObject
                if (SELRIVANCommon.IsSuspendingObject(null, RemoteDesktopCommon.RemoteDesktopDataSet) == false)
                {
                    if (SELRIVANCommon.IsSuspendingObject(this, bindingSourceList) == false)
                    {
                    }
                }

                // Toolbar Item enabled or not
                ChangeConnectionStateForToolBar(e.Node);
            }
            catch (Exception ex)
            {
                ErrorMessageBox(this, ex);
            }
        }


        /// <summary>
        /// Focuses the node if needed, looks up its row and passes it to ShowRowForm. The tree list
        /// is marked suspended for the duration, so a reentrant call returns at once, and a null
        /// node does nothing. A node without a data record passes a null row to ShowRowForm.
        /// </summary>
        private void ChangeFocused(TreeListNode node)
        {
            SELRIVAN.Commons.BrilaNor.Windows.List.SELRIVANTreeList tmp_selrivanTreeList = this.selrivanTreeList1;
            if (SELRIVANCommon.IsSuspendingObject(this, tmp_selrivanTreeList) == false)
            {
                try
                {
                    // Suspend events
                    SELRIVANCommon.SuspendObject(this, tmp_selrivanTreeList);

                    RemoteDesktopTableRow remoteDesktopRow = null;
                    if (node != null)
                    {
                        // node.Focused not true
                        if (tmp_selrivanTreeList == null
                            || (tmp_selrivanTreeList != null && node != tmp_selrivanTreeList.FocusedNode))
                        {
                            // Focused
                            tmp_selrivanTreeList.SetFocusedNode(node);
                        }

                        // Get DataRow
                        DataRowView drView = (DataRowView)tmp_selrivanTreeList.GetDataRecordByNode(node);
                        // Check DataRow
                        if (drView != null)
                        {
                            // Cast to RemoteDesktopTableRow
                            remoteDesktopRow = (RemoteDesktopTableRow)drView.Row;

                        }

                        // Show Form
                        ShowRowForm(remoteDesktopRow);
                    }

                }
                finally
                {
                    // Finally Suspend events
                    SELRIVANCommon.ResumeObject(this, tmp_selrivanTreeList);
                }
            }
        }

        /// <summary>
        /// A click on the tree opens or shows the focused node's form through ChangeFocused; a
        /// click while no node is focused does nothing.
        /// </summary>
        private void selrivanTreeList1_Click(object sender, EventArgs e)
        {
            try
            {
                if (selrivanTreeList1.FocusedNode != null)
                {
                    ChangeFocused(selrivanTreeList1.FocusedNode);
                }
            }
            catch (Exception ex)
            {
                ErrorMessageBox(this, ex);
            }
        }

        /// <summary>
        /// A plain left click in the Name column handles renaming: the first click on node A makes
        /// it the candidate with editing off, a second click on A opens the editor, and a later
        /// click on B turns editing off and makes B the candidate. A plain right click on a cell
        /// focuses that node and shows the popup menu.
        /// </summary>
        private void selrivanTreeList1_MouseClick(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            try
            {
                SELRIVAN.Commons.BrilaNor.Windows.List.SELRIVANTreeList tmp_SELRIVANTreeList = this.selrivanTreeList1;

                // Editing NodeText
                if (e.Button == MouseButtons.Left
                    && Control.ModifierKeys == Keys.None)
                {
                    if (tmp_SELRIVANTreeList.State == DevExpress.XtraTreeList.TreeListState.NodeDragging
                        || tmp_SELRIVANTreeList.State == DevExpress.XtraTreeList.TreeListState.Regular)
                    {
                        // Get TreeListHitInfo 
                        DevExpress.XtraTreeList.TreeListHitInfo hitInfo = tmp_SELRIVANTreeList.CalcHitInfo(new System.Drawing.Point(e.X, e.Y));
                        // Check Column
                        if (hitInfo.Column == colName)
                        {
                            // Get Node
                            TreeListNode node = hitInfo.Node;
                            // Validate Node
                            if (node == null)
                            {
                                // Returns before _LastSelectNameNode is updated, so a click on
                                // empty space in the column keeps the current rename candidate.
                                return;
                            }
                            // Is Last Selected
                            if (node.Equals(_LastSelectNameNode))
                            {
                                // Start Editing
                                colName.OptionsColumn.AllowEdit = true;
                                tmp_SELRIVANTreeList.ShowEditor();
                                _EditingNode = node;
                            }
                            else
                            {
                                // Stop Editing
                                colName.OptionsColumn.AllowEdit = false;
                                _EditingNode = null;
                            }
                            _LastSelectNameNode = node;
                            // These returns stop a left click from reaching the right-click branch
                            // below.
                            return;
                        }
                        else
                        {
                            // Stop Editing
                            colName.OptionsColumn.AllowEdit = false;
                            _EditingNode = null;
                            return;
                        }
                    }
                }

                if (e.Button == MouseButtons.Right
                    && Control.ModifierKeys == Keys.None)
                {
                    if (tmp_SELRIVANTreeList.State == DevExpress.XtraTreeList.TreeListState.Regular)
                    {
                        // The hit test uses the current cursor position converted to tree
                        // coordinates, not the event's e.X and e.Y.
                        System.Drawing.Point point = tmp_SELRIVANTreeList.PointToClient(Control.MousePosition);
                        DevExpress.XtraTreeList.TreeListHitInfo hittedInfo = tmp_SELRIVANTreeList.CalcHitInfo(point);
                        if (hittedInfo.HitInfoType == DevExpress.XtraTreeList.HitInfoType.Cell)
                        {
                            // The node focused before the right click is stored in
                            // _SavedFocusedNode before focus moves to the clicked node for the
                            // menu.
                            _SavedFocusedNode = tmp_SELRIVANTreeList.FocusedNode;
                            tmp_SELRIVANTreeList.FocusedNode = hittedInfo.Node;
                            selrivanPopupMenu1.ShowPopup(Control.MousePosition);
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
        /// F2 starts renaming the focused node straight away, with no earlier click needed, and
        /// runs StartEditingSettings for its row; Escape turns editing off. Other keys are ignored.
        /// </summary>
        private void selrivanTreeList1_KeyUp(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.F2)
                {
                    SELRIVAN.Commons.BrilaNor.Windows.List.SELRIVANTreeList tmp_SELRIVANTreeList = this.selrivanTreeList1;
                    TreeListNode node = tmp_SELRIVANTreeList.FocusedNode;
                    if (node != null)
                    {
                        // Start Editing
                        colName.OptionsColumn.AllowEdit = true;
                        tmp_SELRIVANTreeList.ShowEditor();
                        _EditingNode = node;

                        DataRowView drv = (DataRowView)tmp_SELRIVANTreeList.GetDataRecordByNode(node);
                        if (drv != null)
                        {
                            DataRow row = drv.Row;
                            StartEditingSettings(row);
                        }
                    }
                }
                else if (e.KeyCode == Keys.Escape)
                {
                    // Stop Editing
                    colName.OptionsColumn.AllowEdit = false;
                    _EditingNode = null;
                }

            }
            catch (Exception ex)
            {
                ErrorMessageBox(this, ex);
            }
        }

        /// <summary>
        /// Each committed cell change, including a rename, is saved right away; this handler has no
        /// try/catch, so a failure in SaveRemoteDesktopSettings propagates to the tree list.
        /// </summary>
        private void selrivanTreeList1_CellValueChanged(object sender, DevExpress.XtraTreeList.CellValueChangedEventArgs e)
        {
            // Save settings
            this.SaveRemoteDesktopSettings();
        }
        #endregion

    }

}
