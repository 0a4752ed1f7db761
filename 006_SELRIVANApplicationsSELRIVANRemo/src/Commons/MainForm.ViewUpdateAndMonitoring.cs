/*
 * Handles the main window's view menu, automatic program updates, periodic server pings and the
 * closing of child forms. The view check items show or hide their toolbars, and SyncViewObject
 * copies the bars' and connection-info panel's visibility back onto those check marks after a
 * layout reset. Update checks use ClickOnce and run one at a time under the checkingUpdate flag;
 * they start from a button or from the timer, and _CheckedUpdatedVersions stops the timer from
 * offering the same version twice. One timer tick drives four schedules: update checks, MDI page
 * refresh, status-bar clearing and ping rounds. Each data row has its own BackgroundWorker in
 * _PingWorkerList; the worker updates the row's failure count on the UI thread and sends an alert
 * mail when the count reaches the row's threshold.
 */
using System;
using System.Collections;
using System.Globalization;
using System.Data;
using System.Threading;
using System.Deployment.Application;
using System.ComponentModel;
using System.Diagnostics;
using System.Windows.Forms;

using DevExpress.XtraBars;
using DevExpress.XtraBars.Docking;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;

using SELRIVAN.Commons.ElreVel.Commons;
using SELRIVAN.Commons.ElreVel.Exceptions;
using SELRIVAN.Commons.ElreVel.Settings;

using SELRIVAN.Commons.BrateLix.Commons;
using SELRIVAN.Commons.BrateLix.Exceptions;
using SELRIVAN.Commons.BrateLix.SMTP;


using SELRIVAN.Commons.BraveLix.Bases.Forms;
using SELRIVAN.Commons.BraveLix.Commons;

using SELRIVAN.Applications.SELRIVANRemoteDesktop.PelveNor.Common;

using SELRIVAN.Applications.SELRIVANRemoteDesktop.PelveNor.RemoteDesktop;

using SELRIVAN.Applications.SELRIVANRemoteDesktop.IxneNo.RemoteDesktop;

namespace SELRIVAN.Applications.SELRIVANRemoteDesktop.IxneNo.Commons
{
    public partial class MainForm : SELRIVANMainFormBase
    {
        #region イベントの処理
        /// <summary>
        /// CheckBoxMenuItem Click - 接続情報を表示するイベントを処理します。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void barMainStatusBar_CheckedChanged(object sender, ItemClickEventArgs e)
        {
            try
            {
                // The cast expects the handler to be attached only to BarCheckItem items; any
                // other item type throws InvalidCastException, which the catch shows as an error
                // dialog.
                BarCheckItem item = (BarCheckItem)e.Item;
                // The main status bar's visibility follows the new check state, so unchecking the
                // menu item hides the bar at once.
                this.barMainStatus.Visible = item.Checked;
            }
            catch (Exception ex)
            {
                ErrorMessageBox(this, ex);
            }
        }
        /// <summary>
        /// CheckBoxMenuItem Click - 接続情報を表示するイベントを処理します。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void barAdvancedPropertiesBar_CheckedChanged(object sender, ItemClickEventArgs e)
        {
            try
            {
                // Same pattern as the status bar handler, applied to the advanced properties bar.
                BarCheckItem item = (BarCheckItem)e.Item;
                this.barAdvancedProperties.Visible = item.Checked;
            }
            catch (Exception ex)
            {
                ErrorMessageBox(this, ex);
            }
        }
        /// <summary>
        /// CheckBoxMenuItem Click - 接続情報を表示するイベントを処理します。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void barPowerBar_CheckedChanged(object sender, ItemClickEventArgs e)
        {
            try
            {
                // Same pattern, applied to the power bar.
                BarCheckItem item = (BarCheckItem)e.Item;
                this.barPower.Visible = item.Checked;
            }
            catch (Exception ex)
            {
                ErrorMessageBox(this, ex);
            }
        }

        /// <summary>
        /// MenuItem の CheckState プロパティの値を同期します。
        /// </summary>
        private void SyncViewObject()
        {
            try
            {
                // Only Hidden counts as unchecked; any other docking visibility, such as an
                // auto-hidden panel, leaves the menu item checked.
                if (this.dockConnectionInfo.Visibility == DockVisibility.Hidden)
                {
                    this.barConnectionInfoDockingBar.Checked = false;
                }
                else
                {
                    this.barConnectionInfoDockingBar.Checked = true;
                }

                // This runs the opposite way from the CheckedChanged handlers: it copies each
                // bar's current Visible state onto its menu check item.
                this.barMainStatusBar.Checked = this.barMainStatus.Visible;
                this.barAdvancedPropertiesBar.Checked = this.barAdvancedProperties.Visible;
                this.barPowerBar.Checked = this.barPower.Visible;
            }
            catch (Exception ex)
            {
                ErrorMessageBox(this, ex);
            }
        }
        /// <summary>
        /// リセット
        /// </summary>
        private void barResetToolBar_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            try
            {

                // Hands the bar manager and the default toolbar layout string to the shared layout
                // helper; the docking layout is not touched by this reset.
                SELRIVANFormCommon.SetLayoutXML(this, this.selrivanBarManager1, _DefaultToolBarXML);

                // The check marks follow the restored layout, as at Load.
                SELRIVANCommon.SuspendObject(this, this.dockConnectionInfo);
                // SyncViewObject catches its own exceptions, so the ResumeObject call after it is
                // still reached and the SuspendObject/ResumeObject pair on the connection-info
                // panel stays balanced.
                this.SyncViewObject();
                SELRIVANCommon.ResumeObject(this, this.dockConnectionInfo);
            }
            catch (Exception ex)
            {
                ErrorMessageBox(this, ex);
            }
        }
        /// <summary>
        /// リセット
        /// </summary>
        private void barResetDockManager_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            try
            {
                // Resets only the docking layout from _DefaultDockingXML; the toolbars keep their
                // current arrangement.
                SELRIVANFormCommon.SetLayoutXML(this, this.selrivanDockManager1, _DefaultDockingXML);

                // The check marks follow the restored layout, as at Load.
                SELRIVANCommon.SuspendObject(this, this.dockConnectionInfo);
                // The same bracketing as in the toolbar reset, because the restored dock layout
                // may hide or show the connection-info panel whose check mark must follow it.
                this.SyncViewObject();
                SELRIVANCommon.ResumeObject(this, this.dockConnectionInfo);
            }
            catch (Exception ex)
            {
                ErrorMessageBox(this, ex);
            }
        }
        /// <summary>
        /// 更新チェック – ボタンクリックイベントを処理します。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void barCheckUpdate_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            try
            {
                // False marks a manual check. The stored AutoUpdate choice is not read, and the
                // list of versions already offered is cleared, so a version the user declined
                // earlier is offered again.
                StartCheckUpdate(false);
            }
            catch (Exception ex)
            {
                ErrorMessageBox(this, ex);
            }
        }
        /// <summary>
        /// 更新チェックを開始します。
        /// </summary>
        private void StartCheckUpdate(bool confirmAutoUpdateSetting)
        {
            try
            {
                // Outside a network (ClickOnce) deployment nothing happens. While checkingUpdate
                // is true, later calls are ignored until the completion handler or one of the
                // paths below clears the flag.
                if (ApplicationDeployment.IsNetworkDeployed
                        && !checkingUpdate)
                {
                    checkingUpdate = true;

                    // The default is true, so a manual check always goes ahead; only the timed
                    // path below can turn it off.
                    bool autoUpdate = true;
                    if (!confirmAutoUpdateSetting)
                    {
                        _CheckedUpdatedVersions.Clear();
                    }

                    if (confirmAutoUpdateSetting)
                    {
                        SELRIVANRemoteDesktopSettingDataSet.SettingTableRow settingDataRow = RemoteDesktopCommon.SettingDataRow;

                        // If there is no settings row, or AutoUpdate was never set, the user is
                        // asked. The answer is saved only when a row exists, so with no row the
                        // question comes back on every timed check.
                        if (settingDataRow == null
                                || (settingDataRow != null
                                        && settingDataRow.IsAutoUpdateNull()))
                        {
                            if (this.QuestionMessageBox(this, RemoteDesktopMessage.CONFIRM_AUTOUPDATE)
                                    != DialogResult.Yes)
                            {
                                autoUpdate = false;
                            }
                            if (settingDataRow != null)
                            {
                                settingDataRow.AutoUpdate = autoUpdate;

                                RemoteDesktopCommon.SaveSetting(RemoteDesktopCommon.SettingDataSet);
                            }
                        }
                        else
                        {
                            // Once a choice is stored, timed checks follow it without asking
                            // again.
                            autoUpdate = settingDataRow.AutoUpdate;
                        }
                    }

                    if (autoUpdate)
                    {
                        // CheckForUpdateAsync returns at once and reports through the deployment's
                        // CheckForUpdateCompleted event. CurrentDeployment_CheckForUpdateCompleted
                        // is written for that event and clears checkingUpdate.
                        RaiseStatusChanged(this, RemoteDesktopMessage.INFO_STARTCHECKUPDATE);
                        ApplicationDeployment.CurrentDeployment.CheckForUpdateAsync();
                    }
                    else
                    {
                        // When automatic updating is declined, the flag is released here because
                        // no asynchronous check was started to clear it.
                        checkingUpdate = false;
                    }
                }
            }
            catch (Exception)
            {
                // Any failure here clears the status bar and allows a later check to start.
                checkingUpdate = false;
                RaiseStatusChanged(this, string.Empty);
            }
        }
        /// <summary>
        /// 更新チェックが完了したときに発生するイベント。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CurrentDeployment_CheckForUpdateCompleted(object sender, System.Deployment.Application.CheckForUpdateCompletedEventArgs e)
        {
            try
            {
                // The flag is cleared first, so another check can start however this result is
                // then handled.
                this.checkingUpdate = false;
                if (ApplicationDeployment.IsNetworkDeployed)
                {
                    if (e.UpdateAvailable)
                    {
                        bool isChecked = false;
                        foreach (Version v in _CheckedUpdatedVersions)
                        {
                            if (e.AvailableVersion.Equals(v))
                            {
                                isChecked = true;
                                break;
                            }
                        }
                        if (!isChecked)
                        {
                            if (!_CheckedUpdatedVersions.Contains(e.AvailableVersion))
                            {
                                _CheckedUpdatedVersions.Add(e.AvailableVersion);
                            }
                            // The prompt shows the running version and the new version built from
                            // its four parts. Yes starts UpdateAsync, which
                            // CurrentDeployment_UpdateCompleted is written to handle, and No
                            // clears the status text.
                            MethodInvoker method = new MethodInvoker(delegate
                                {
                                    if (this.QuestionMessageBox(this,
                                            string.Format(RemoteDesktopMessage.QUESTION_UPDATEPROGRAM,
                                                SELRIVANFormCommon.AssemblyVersionDisplayValue,
                                                string.Format(SELRIVANMessage.ITEM_VERSION_FORMAT, e.AvailableVersion.Major, e.AvailableVersion.Minor, e.AvailableVersion.Build, e.AvailableVersion.Revision)))
                                        == DialogResult.Yes)
                                    {
                                        RaiseStatusChanged(this, RemoteDesktopMessage.INFO_STARTDOWNLOADUPDATE);
                                        ApplicationDeployment.CurrentDeployment.UpdateAsync();
                                    }
                                    else
                                    {
                                        RaiseStatusChanged(this, string.Empty);
                                    }
                                });
                            // The dialog must run on the UI thread. Invoke marshals it there and
                            // blocks this handler until the user answers; on the UI thread it runs
                            // directly.
                            if (this.InvokeRequired)
                            {
                                this.Invoke(method);
                            }
                            else
                            {
                                method();
                            }
                        }
                        else
                        {
                            RaiseStatusChanged(this, string.Empty);
                        }
                    }
                    else
                    {
                        // No newer version exists, so the status bar says so instead of being
                        // cleared.
                        RaiseStatusChanged(this, RemoteDesktopMessage.INFO_NOAVAILABLEUPDATEPROGRAM);
                    }
                }
            }
            catch (Exception)
            {
                // Failures in the completion handling only clear the status text; no error dialog
                // is shown for a background check.
                RaiseStatusChanged(this, string.Empty);
            }
        }
        /// <summary>
        /// [非同期イベント]ダウンロードが完了したときに発生するイベント。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CurrentDeployment_UpdateCompleted(object sender, AsyncCompletedEventArgs e)
        {
            try
            {
                MethodInvoker method = new MethodInvoker(delegate
                {
                    // The restart question appears only for a download that finished without
                    // cancellation or error. In every other case the delegate just clears the
                    // status text.
                    if (!e.Cancelled && e.Error == null
                            && this.QuestionMessageBox(this, RemoteDesktopMessage.QUESTION_RESTARTPROGRAMBYUPDATE)
                            == DialogResult.Yes)
                    {
                        // CloseAllForms returns false when a child form refuses to close or an
                        // error occurs. The restart is then skipped and the program keeps running
                        // with the update downloaded.
                        if (this.CloseAllForms())
                        {
                            try
                            {
                                // Any exception from Application.Restart is ignored, so the status
                                // text reset below still runs.
                                Application.Restart();
                            }
                            catch
                            {
                            }
                        }
                    }
                    RaiseStatusChanged(this, string.Empty);
                });
                // The download completion may be raised off the UI thread; the prompt and form
                // closing are marshalled the same way as in the update check handler.
                if (this.InvokeRequired)
                {
                    this.Invoke(method);
                }
                else
                {
                    method();
                }
            }
            catch (Exception)
            {
                RaiseStatusChanged(this, string.Empty);
            }
        }
        #endregion

        #region privateメソッド
        #region RefreshSELRIVANPage
        /// <summary>
        /// リフレッシュ可能な画面処理に対して、リフレッシュ操作を実行します。
        /// </summary>
        private void RefreshSELRIVANPage()
        {
            try
            {
                MainMenuForm mainMenuForm;
                // Only open MDI children of type MainMenuForm are refreshed, each through its
                // Navigate method; other child windows are left as they are.
                foreach (Form form in this.MdiChildren)
                {
                    if (form is MainMenuForm)
                    {
                        mainMenuForm = (MainMenuForm)form;
                        mainMenuForm.Navigate();
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorMessageBox(this, ex);
            }
        }
        #endregion
        #region SchedulePing
        /// <summary>
        /// リモートデスクトップ一覧 のレコードに対して、非同期Pingを開始します。
        /// </summary>
        /// <param name="row"></param>
        private void PingAsync(SELRIVANRemoteDesktopDataSet.RemoteDesktopTableRow row)
        {
            try
            {
                // _PingWorkerList maps each row object to its own BackgroundWorker, created on
                // first use and reused on later rounds.
                BackgroundWorker pingWorker = null;
                if (_PingWorkerList.Contains(row))
                {
                    pingWorker = (BackgroundWorker)_PingWorkerList[row];
                }
                else
                {
                    pingWorker = new BackgroundWorker();
                    pingWorker.DoWork += new DoWorkEventHandler(pingWorker_DoWork);
                    _PingWorkerList[row] = pingWorker;
                }

                // If this row's previous ping is still running, the row is skipped this round
                // rather than queued, so a single row never has two pings running together.
                if (!pingWorker.IsBusy)
                {
                    // The row is passed in a Hashtable under the key "DataRow", and
                    // pingWorker_DoWork reads it back under the same key.
                    Hashtable argument = new Hashtable();
                    argument["DataRow"] = row;

                    pingWorker.RunWorkerAsync(argument);
                }
            }
            catch (Exception ex)
            {
                ErrorMessageBox(this, ex);
            }
        }
        /// <summary>
        /// [非同期イベント]ホスト一覧 のレコードに対して、Pingを実行します。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pingWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                Hashtable argument = (Hashtable)e.Argument;
                SELRIVANRemoteDesktopDataSet.RemoteDesktopTableRow row = (SELRIVANRemoteDesktopDataSet.RemoteDesktopTableRow)argument["DataRow"];

                // The table is taken from the row itself, so the Name column can be looked up by
                // name; it is null when no row was passed.
                SELRIVANRemoteDesktopDataSet.RemoteDesktopTableDataTable remoteDesktopTable = row != null ? (SELRIVANRemoteDesktopDataSet.RemoteDesktopTableDataTable)row.Table : null;
                // A ping is sent only for a live row (not Deleted or Detached) that has a Name and
                // has CheckAvailable set to true. Live rows whose checking is off or unset go to
                // the else branch, which resets their failure count.
                if (row != null
                        && row.RowState != DataRowState.Deleted
                        && row.RowState != DataRowState.Detached
                        && remoteDesktopTable != null
                        && row[remoteDesktopTable.NameColumn.ColumnName] != System.DBNull.Value
                        && !row.IsCheckAvailableNull()
                        && row.CheckAvailable)
                {
                    // Without a server value there is nothing to ping, so the row is only logged
                    // as a warning.
                    if (!row.IsServerNull())
                    {
                        string server = row.Server;
                        SELRIVANCommon.LogWriteMessage(this, TraceEventType.Verbose, "Sending ping... " + row.Name);
                        bool isAvailable = false;
                        // Any exception from the ping counts as unreachable, because isAvailable
                        // keeps its false default.
                        try
                        {
                            isAvailable = SELRIVANNetCommon.Ping(server);
                        }
                        catch
                        {
                        }
                        SELRIVANCommon.LogWriteMessage(this, TraceEventType.Verbose, "...Sent ping: " + row.Name + ":" + (isAvailable ? "OK" : "NG"));

                        // The row's fields are changed inside this delegate so that the edit can
                        // run on the UI thread. The row belongs to the table behind
                        // bindingSourceList, which the list view reads.
                        MethodInvoker displayMethod = new MethodInvoker(delegate()
                            {
                                try
                                {
                                    // The row state is checked again because the row may have been
                                    // deleted or detached while the ping was running.
                                    if (row != null
                                            && row.RowState != DataRowState.Deleted
                                            && row.RowState != DataRowState.Detached)
                                    {
                                        row.BeginEdit();
                                        // NotAvailableCount counts consecutive failures. A success
                                        // resets it to 0 and reports recovery only if it was
                                        // non-zero; a failure reports the outage only when the
                                        // count is null or 0, then adds one. For example, fail,
                                        // fail, fail, ok gives 1, 2, 3, 0, with messages only at
                                        // the first failure and at the recovery.
                                        if (isAvailable)
                                        {
                                            if (!row.IsNotAvailableCountNull()
                                                    && row.NotAvailableCount != 0)
                                            {
                                                string message = string.Format(RemoteDesktopMessage.INFO_CONNECTTOSERVERBYPING, row.Name);
                                                row.NotAvailableCount = 0;
                                                SetStatusText(message);
                                                SELRIVANCommon.LogWriteMessage(this, TraceEventType.Information, message);
                                            }
                                        }
                                        else
                                        {
                                            if (row.IsNotAvailableCountNull()
                                                    || (!row.IsNotAvailableCountNull()
                                                        && row.NotAvailableCount == 0))
                                            {
                                                string message = string.Format(RemoteDesktopMessage.ERR_CANNOTCONNECTTOSERVERBYPING, row.Name);
                                                SetStatusText(message);
                                                SELRIVANCommon.LogWriteMessage(this, TraceEventType.Information, message);
                                            }
                                            if (row.IsNotAvailableCountNull())
                                            {
                                                row.NotAvailableCount = 1;
                                            }
                                            else
                                            {
                                                row.NotAvailableCount += 1;
                                            }
                                        }
                                        row.EndEdit();
                                    }
                                }
                                catch (Exception ex)
                                {
                                    SELRIVANCommon.LogWriteErrorMessage(this, ex);
                                    SetStatusText(ex.Message);
                                }
                            });

                        // Invoke is used only when the form's window handle exists and the call
                        // comes from another thread; otherwise the delegate runs directly on the
                        // current thread.
                        if (this.IsHandleCreated && this.InvokeRequired)
                        {
                            this.Invoke(displayMethod);
                        }
                        else
                        {
                            displayMethod();
                        }

                        // The check runs on the worker thread after the count update. Because it
                        // tests for equality, a positive AlertCount1 sends mail only on the
                        // failure that reaches it, and later failures push the count past it. For
                        // example, AlertCount1 = 3 sends mail on the third straight failure and
                        // again only after a recovery resets the count.
                        if (row != null && row.RowState != DataRowState.Deleted 
                                && row.RowState != DataRowState.Detached 
                                && !row.IsNotAvailableCountNull()
                                && !row.IsAlertCount1Null()
                                && row.AlertCount1 == row.NotAvailableCount)
                        {
                            // 警告回数に達した場合、メールで送信します。
                            SendAlertMail(row);
                        }
                    }
                    else
                    {
                        SELRIVANCommon.LogWriteMessage(this,
                                TraceEventType.Warning,
                                "Cannot procedure for ping of " + row.Name);
                    }
                }
                else
                {
                    // These live rows were not pinged. When checking is switched off or unset, the
                    // failure count returns to 0, so re-enabling checking starts counting from
                    // scratch and no stale count can match AlertCount1.
                    if (row != null && row.RowState != DataRowState.Deleted 
                            && row.RowState != DataRowState.Detached)
                    {
                        if (row.IsCheckAvailableNull()
                                || (!row.IsCheckAvailableNull()
                                    && !row.CheckAvailable))
                        {
                            MethodInvoker displayMethod = new MethodInvoker(delegate()
                                {
                                    try
                                    {
                                        if (row != null
                                                && row.RowState != DataRowState.Deleted
                                                && row.RowState != DataRowState.Detached)
                                        {
                                            // Only a null or non-zero count is written, so rows
                                            // already at 0 are not edited again on every round.
                                            if (row.IsNotAvailableCountNull()
                                                    || (!row.IsNotAvailableCountNull()
                                                        && row.NotAvailableCount != 0))
                                            {
                                                row.NotAvailableCount = 0;
                                            }
                                        }
                                    }
                                    catch (Exception ex)
                                    {
                                        SELRIVANCommon.LogWriteErrorMessage(this, ex);
                                        SetStatusText(ex.Message);
                                    }
                                });
                            if (this.IsHandleCreated && this.InvokeRequired)
                            {
                                this.Invoke(displayMethod);
                            }
                            else
                            {
                                displayMethod();
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors anywhere in the ping work are logged and shown as status text instead of
                // being left to the BackgroundWorker.
                SELRIVANCommon.LogWriteErrorMessage(this, ex);
                SetStatusText(ex.Message);
            }
        }
        /// <summary>
        /// メール送信
        /// </summary>
        /// <param name="row"></param>
        private void SendAlertMail(SELRIVANRemoteDesktopDataSet.RemoteDesktopTableRow row)
        {
            // The settings instance is used later only for the application name in the X-Mailer
            // header.
            RemoteDesktopSettings settings = (RemoteDesktopSettings)SELRIVANCommon.CreateInstance("SELRIVANSettings");

            // The first settings row is read directly. Indexing an empty table throws, and when
            // called from the ping worker that exception ends up in pingWorker_DoWork's outer
            // catch.
            SELRIVANRemoteDesktopSettingDataSet.SettingTableRow drow = RemoteDesktopCommon.SettingDataSet.SettingTable[0];
            // Mail is sent only when SendAlertMail is true. Both SMTPServer and AlertTo must then
            // be set; otherwise a warning is logged and nothing is sent.
            if (drow != null && !drow.IsSendAlertMailNull() && drow.SendAlertMail)
            {
                if (!drow.IsSMTPServerNull() && !drow.IsAlertToNull())
                {
                    if (!drow.IsUILanguageNull())
                    {
                        // Sets the calling thread's UI culture from the stored UILanguage before
                        // the mail texts are read. When called from the ping worker, this is the
                        // worker thread.
                        System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo(drow.UILanguage);
                    }

                    DateTime nowDate = DateTime.Now;

                    // アラートメール用文言
                    string body = SELRIVANCommon.ReplaceDataRowFormat(row, RemoteDesktopMessage.MAIL_ALERTMAIL_BODY, string.Empty);
                    // The template is first filled from the row's columns. The date-time
                    // placeholder, made of ITEM_REPLACE_DATETIME wrapped in "{$" and "$}", is then
                    // replaced with the current local time.
                    body = SELRIVANCommon.ReplaceFormat(body, "{$" + RemoteDesktopMessage.ITEM_REPLACE_DATETIME + "$}", nowDate);

                    // SMTPクライアント
                    MBCSMTPClient client = new MBCSMTPClient();
                    // ●SMTPサーバー
                    client.Server = drow.SMTPServer;
                    // ●ポート
                    if (!drow.IsSMTPPortNull())
                    {
                        // Port, encryption and authentication are optional; an unset column leaves
                        // the client's own value unchanged.
                        client.Port = drow.SMTPPort;
                    }
                    // ●暗号化
                    if (!drow.IsSMTPEncryptProtocolTypeNull())
                    {
                        // Enum.Parse needs the stored text to name an enum member; otherwise it
                        // throws ArgumentException, which is not caught here and aborts the send.
                        client.SMTPEncryptProtocolType = (MBCSMTPClient.SMTPEncryptProtocolTypeEnum)Enum.Parse(typeof(MBCSMTPClient.SMTPEncryptProtocolTypeEnum), drow.SMTPEncryptProtocolType);
                    }
                    //●認証
                    if (!drow.IsSMTPAuthTypeNull())
                    {
                        client.AuthType = (MBCSMTPClient.SMTPAuthTypeEnum)Enum.Parse(typeof(MBCSMTPClient.SMTPAuthTypeEnum), drow.SMTPAuthType);
                        // Any authentication type other than None requires a user name, and a
                        // missing one aborts the send with a SELRIVANException.
                        if (client.AuthType != MBCSMTPClient.SMTPAuthTypeEnum.None)
                        {
                            // ●▲ユーザー名
                            if (!drow.IsSMTPUserNameNull())
                            {
                                client.UserName = drow.SMTPUserName;
                            }
                            else
                            {
                                throw new SELRIVANException(string.Format(RemoteDesktopMessage.ERR_REQUIREDTOINPUTFORSMTP, RemoteDesktopMessage.ITEM_USERNAME));
                            }
                            // ●▲PW
                            string baseKey = RemoteDesktopCommon.PASSWORD_KEY;
                            // The SMTP password's decryption key is PASSWORD_KEY unless a
                            // settings-file password is stored; in that case the key is that
                            // password decrypted with PASSWORD_KEY. If that decryption fails, the
                            // default key is kept without any message.
                            try
                            {
                                if (!drow.IsSettingFilePasswordNull())
                                {
                                    baseKey = SELRIVANCommon.GetAESDecryptedString(RemoteDesktopCommon.PASSWORD_KEY, drow.SettingFilePassword);
                                }
                            }
                            catch
                            {
                            }
                            try
                            {
                                // Any failure here, including reading an unset SMTPPassword
                                // column, is reported as a missing password.
                                client.Password = SELRIVANCommon.GetAESDecryptedString(baseKey, drow.SMTPPassword);
                            }
                            catch
                            {
                                throw new SELRIVANException(string.Format(RemoteDesktopMessage.ERR_REQUIREDTOINPUTFORSMTP, RemoteDesktopMessage.ITEM_PASSWORD));
                            }
                        }
                    }
                    // The running version is combined with the application name in the X-Mailer
                    // header.
                    string softVer = SELRIVANFormCommon.AssemblyVersionDisplayValue;

                    // メッセージ作成
                    SELRIVANMailMessage message = new SELRIVANMailMessage();
                    // ●ヘッダ
                    message.AdditionalHeaders.Add("X-Mailer", string.Format("{0} {1}", settings.ApplicationName, softVer));
                    //●Fromの設定
                    message.From = new SELRIVANMailAddress(drow.AlertTo);
                    // ●Toの設定
                    message.To.Add(new SELRIVANMailAddress(drow.AlertTo));
                    // ●件名
                    message.Subject = RemoteDesktopMessage.MAIL_ALERTMAIL_TITLE;
                    // ●本文                            
                    message.Body = body;

                    // メール送信
                    bool isSended = false;
                    try
                    {
                        // isSended stays false if SendMessage throws or returns false; in either
                        // case the finally block logs a warning and shows it in the status bar.
                        isSended = client.SendMessage(message);
                    }
                    catch (Exception ex)
                    {
                        SELRIVANCommon.LogWriteErrorMessage(this, ex);
                    }
                    finally
                    {
                        if (!isSended)
                        {
                            string message2 = RemoteDesktopMessage.ERR_CANNOTSENDALERTMAIL;
                            SELRIVANCommon.LogWriteMessage(this, TraceEventType.Warning, message2);

                            MethodInvoker displayMethod = new MethodInvoker(delegate()
                                {
                                    try
                                    {
                                        SetStatusText(message2);
                                    }
                                    catch (Exception ex)
                                    {
                                        ErrorMessageBox(this, ex);
                                    }
                                });
                            // Uses the same marshalling rule as the ping delegate, so the status
                            // text is set on the UI thread when a handle exists.
                            if (this.IsHandleCreated && this.InvokeRequired)
                            {
                                this.Invoke(displayMethod);
                            }
                            else
                            {
                                displayMethod();
                            }
                        }
                    }
                }
                else
                {
                    SELRIVANCommon.LogWriteMessage(this, TraceEventType.Warning, "Alert mail setting is not enugh. SMTP Server and Alert to is required to input");
                }
            }
        }
        #endregion
        #endregion

        #region イベントの処理
        /// <summary>
        /// 更新チェックタイマー処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void selrivanTimer_Tick(object sender, EventArgs e)
        {
            try
            {
                // Every schedule below is compared with the same now value and has its own
                // last-run timestamp, so one slow step does not shift the others within a tick.
                DateTime now = DateTime.Now;

                RemoteDesktopSettings settings = (RemoteDesktopSettings)SELRIVANCommon.CreateInstance("SELRIVANSettings");
                // The update interval comes from settings.DefaultUpdateInterval unless the
                // settings row holds UpdateIntervalTime; the refresh, clear and ping intervals
                // come only from settings.
                TimeSpan interval = settings.DefaultUpdateInterval;
                SELRIVANRemoteDesktopSettingDataSet.SettingTableRow drow = RemoteDesktopCommon.SettingDataRow;
                if (drow != null && !drow.IsUpdateIntervalTimeNull())
                {
                    interval = drow.UpdateIntervalTime;
                }
                // The test is strict. With a one-hour interval and the last check at 10:00, a tick
                // at 10:00:30 skips, and the first tick after 11:00 starts a timed check that
                // follows the stored AutoUpdate choice.
                if (this._LastUpdateCheck + interval < now)
                {
                    StartCheckUpdate(true);

                    // The timestamp moves forward even when StartCheckUpdate did nothing, for
                    // example because a check is still running. The next attempt therefore waits a
                    // full interval.
                    this._LastUpdateCheck = now;
                }

                if (this._LastViewPage + settings.DefaultRefreshPageInterval < now)
                {
                    // Refreshing the MDI menu pages follows the same last-run pattern with
                    // DefaultRefreshPageInterval.
                    RefreshSELRIVANPage();

                    this._LastViewPage = now;
                }

                if (this._LastStatusBarCheck + settings.DefaultClearStatusBarInfo < now)
                {
                    // Status-bar clearing is scheduled by its own timestamp, so messages from
                    // pings or updates stay visible for up to DefaultClearStatusBarInfo.
                    ClearStatusBarInfo();

                    this._LastStatusBarCheck = now;
                }

                // A ping round starts only when its time has come and the round is not already
                // marked as suspended. SuspendObject marks it while the rows are handed to their
                // workers.
                if (!SELRIVANCommon.IsSuspendingObject(this, _NextPingTime)
                        && _NextPingTime <= now)
                {
                    SELRIVANCommon.SuspendObject(this, _NextPingTime);
                    try
                    {
                        // Every row reachable through bindingSourceList gets PingAsync, which
                        // skips rows whose worker is still busy.
                        foreach (DataRowView viewRow in this.bindingSourceList)
                        {
                            SELRIVANRemoteDesktopDataSet.RemoteDesktopTableRow row = (SELRIVANRemoteDesktopDataSet.RemoteDesktopTableRow)viewRow.Row;
                            PingAsync(row);
                        }
                    }
                    finally
                    {
                        // The finally block always releases the mark and sets the next round to
                        // DefaultPingSpan after this tick's time, even if starting a worker
                        // failed.
                        SELRIVANCommon.ResumeObject(this, _NextPingTime);
                        _NextPingTime = now + settings.DefaultPingSpan;
                    }
                }
            }
            catch
            {
            }
        }
        #endregion

        #region override メソッド
        #region CanClose
        /// <summary>
        /// 自フォームおよび子フォームがすべて終了可能(主にすべての子フォームの入力チェックがNG、または入力中の値が保存されていないとき)かどうか
        /// </summary>
        /// <returns></returns>
        public override bool CloseAllForms()
        {
            // Closing runs in two phases. First each cached child form except the main menu is
            // asked whether it can close; only if none refuses does CloseAllFormsForce close them,
            // so one refusal leaves every form open.
            bool _return = false;

            try
            {
                SELRIVANSettings settings = (SELRIVANSettings)SELRIVANCommon.CreateInstance("SELRIVANSettings");

                bool result = true;
                // result starts true, so an empty cache, or one holding only other form types,
                // goes straight to the forced close; those other types are neither asked nor
                // closed.
                foreach (DictionaryEntry entry in this.CacheForms)
                {
                    Form form = (Form)entry.Value;
                    if (!(form is SELRIVANMainMenuFormBase))
                    {
                        if (form is MBCDBFormBase)
                        {
                            MBCDBFormBase fbase = (MBCDBFormBase)form;
                            // The loop stops at the first data form whose CanClose returns false,
                            // and result stays false for the decision below.
                            result = fbase.CanClose();
                            if (result)
                            {
                                // 入力不備が無い場合のみ続行
                                continue;
                            }
                            else
                            {
                                // 入力不備がある場合は中止
                                break;
                            }
                        }
                        else if (form is RemoteDesktopForm)
                        {
                            RemoteDesktopForm rdForm = (RemoteDesktopForm)form;
                            // Remote desktop forms are asked the same way; a refusal stops the
                            // loop before any later form is asked.
                            result = rdForm.CanClose();
                            if (!result)
                            {
                                // 入力不備がある場合は中止
                                break;
                            }
                        }
                    }
                }

                if (!result)
                {
                    _return = false;
                }
                else
                {
                    _return = CloseAllFormsForce();
                }
            }
            catch (Exception ex)
            {
                // After an exception the method returns false, so callers such as the restart path
                // do not go on.
                ErrorMessageBox(this, ex);
            }

            return _return;
        }
        /// <summary>
        /// 強制的に終了          
        /// </summary>
        /// <returns></returns>
        public override bool CloseAllFormsForce()
        {
            bool _return = false;

            try
            {
                // Data forms get SetCanCloseForm before Close, and remote desktop forms are closed
                // with CloseForce. Each close has its own empty catch, so a failing form does not
                // stop the loop from reaching the rest.
                foreach (DictionaryEntry entry in this.CacheForms)
                {
                    Form form = (Form)entry.Value;
                    if (!(form is SELRIVANMainMenuFormBase))
                    {
                        if (form is MBCDBFormBase)
                        {
                            MBCDBFormBase fbase = (MBCDBFormBase)form;
                            fbase.SetCanCloseForm();
                            try
                            {
                                fbase.Close();
                            }
                            catch
                            {
                            }
                        }
                        else if (form is RemoteDesktopForm)
                        {
                            RemoteDesktopForm rdForm = (RemoteDesktopForm)form;
                            try
                            {
                                rdForm.CloseForce();
                            }
                            catch
                            {
                            }
                        }
                    }
                }

                // True means the loop finished; it does not confirm that every form actually
                // closed.
                _return = true;
            }
            catch (Exception ex)
            {
                ErrorMessageBox(this, ex);
            }

            return _return;
        }
        #endregion
        #endregion

        #region 非表示のテスト処理

        private void barTest_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
        }
        #endregion
            
        #region Dispose
        /// <summary>
        /// リソースをクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合はtrue。破棄しない場合は false。</param>
        protected override void Dispose(bool disposing)
        {
            // Designer components are released only for a Dispose() call, not from a finalizer;
            // then the base class releases its own resources.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

    }
}
