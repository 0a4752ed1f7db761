/*
 * Hosts one remote desktop control for one connection row and passes its state on to subscribers.
 * OpenForm stores the row, and on the first call only it builds the control for the version in the
 * shared settings, docks it to fill the form and hooks its connect, disconnect and smart-sizing
 * events; later calls only swap the row and the title. Connect picks a password from the row and
 * hands the row to the control. The control's events come back as this form's events and as status
 * text. The popup and restore methods and ScreenCapture use the control without a null check, so
 * OpenForm must have created it first. Closing the form disconnects a live session.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;

using SELRIVAN.Applications.SELRIVANRemoteDesktop.PelveNor.RemoteDesktop;
using SELRIVAN.Applications.SELRIVANRemoteDesktop.PelveNor.Common;

using SELRIVAN.Commons.ElreVel.Events;

namespace SELRIVAN.Applications.SELRIVANRemoteDesktop.IxneNo.RemoteDesktop
{
    /// <summary>
    /// 接続先1件のリモートデスクトップを表示するMDI子フォーム
    /// </summary>
    public class RemoteDesktopForm : SELRIVAN.Commons.BraveLix.Bases.Forms.BraveLix
    {
        #region Events

        /// <summary> 接続イベント </summary>
        public event SELRIVANEventHandler OnConnected;
        /// <summary> 切断イベント </summary>
        public event SELRIVANEventHandler OnDisconnected;
        /// <summary> スマートサイジング変更イベント </summary>
        public event SELRIVANEventHandler OnSmartSizingChanged;
        /// <summary> ステータス変更イベント（EventObjectにステータス文字列） </summary>
        public event SELRIVANEventHandler OnStatusChanged;

        #endregion

        #region Variables

        /// <summary> リモートデスクトップコントロール（バージョン別のアセンブリから生成） </summary>
        private IMBCRemoteDesktopControl _RemoteDesktopControl;

        /// <summary> 接続先 </summary>
        private SELRIVANRemoteDesktopDataSet.RemoteDesktopTableRow _CurrentRow;

        /// <summary> 現在のステータス </summary>
        private String _CurrentStatusText = String.Empty;

        #endregion

        #region Properties

        /// <summary>
        /// 接続先
        /// </summary>
        public SELRIVANRemoteDesktopDataSet.RemoteDesktopTableRow CurrentRow
        {
            get
            {
                return _CurrentRow;
            }
        }

        /// <summary>
        /// 現在のステータス
        /// </summary>
        public String CurrentStatusText
        {
            get
            {
                return _CurrentStatusText;
            }
        }

        /// <summary>
        /// 接続中か（コントロールが無い・破棄後は-1なので未接続）
        /// </summary>
        public Boolean IsConnected
        {
            get
            {
                return _RemoteDesktopControl != null && _RemoteDesktopControl.Connected > 0;
            }
        }

        /// <summary>
        /// スマートサイジング中か
        /// </summary>
        public Boolean IsSmartSizing
        {
            get
            {
                return _RemoteDesktopControl != null && _RemoteDesktopControl.IsSmartSizing;
            }
        }

        #endregion

        #region Forms Method

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public RemoteDesktopForm()
            : base()
        {
            this.FormClosing += new FormClosingEventHandler(RemoteDesktopForm_FormClosing);
        }

        /// <summary>
        /// 親画面より起動されるメソッド（"DataRow"：接続先）
        /// 2回目以降は接続先だけを入れ替える
        /// </summary>
        /// <param name="codes"></param>
        /// <returns></returns>
        public Boolean OpenForm(Hashtable codes)
        {
            Boolean ret = false;

            try
            {
                // Without "DataRow" the previous row is kept. On a first call that leaves it null,
                // and the title step below then throws after the control has already been added,
                // so the catch shows the error and false is returned.
                if (codes.Contains("DataRow"))
                {
                    _CurrentRow = (SELRIVANRemoteDesktopDataSet.RemoteDesktopTableRow)codes["DataRow"];
                }

                if (_RemoteDesktopControl == null)
                {
                    // システム設定のバージョンでコントロールを生成
                    RemoteDesktopCommon.MBCRDCVersionEnum version = RemoteDesktopCommon.MBCRDCVersionEnum.NoVersion;
                    SELRIVANRemoteDesktopSettingDataSet.SettingTableRow settingRow = RemoteDesktopCommon.SettingDataRow;
                    // With no settings row or a null version column, NoVersion is passed to
                    // GetRemoteDesktopInstance; a null result stops setup with an error.
                    if (settingRow != null && settingRow.IsMBCRDCVersionNoNull() == false)
                    {
                        version = (RemoteDesktopCommon.MBCRDCVersionEnum)settingRow.MBCRDCVersionNo;
                    }

                    IMBCRemoteDesktopControl control = RemoteDesktopCommon.GetRemoteDesktopInstance(version);
                    if (control == null)
                    {
                        throw new Exception(RemoteDesktopMessage.ERR_CANNOTREMOTEDESKTOPINSTANCE);
                    }

                    control.Dock = DockStyle.Fill;
                    // The instance must also be a Control; otherwise the cast throws and the catch
                    // below reports it.
                    this.Controls.Add((Control)control);
                    control.OnConnected += new EventHandler(control_OnConnected);
                    control.OnDisconnected += new EventHandler(control_OnDisconnected);
                    control.OnSmartSizingChanged += new EventHandler(control_OnSmartSizingChanged);
                    // The field is stored only after setup, so if any step above throws it stays
                    // null and the next OpenForm call builds the control again.
                    _RemoteDesktopControl = control;
                }

                // タイトルは接続先名
                this.Text = _CurrentRow.IsNull("Name") ? String.Empty : _CurrentRow.Name;

                ret = true;
            }
            catch (Exception ex)
            {
                this.ErrorMessageBox(this, ex);
            }

            return ret;
        }

        /// <summary>
        /// 画面を前面に表示
        /// </summary>
        public void ShowWindow()
        {
            // A minimized form is restored first, since bringing it to the front alone would leave
            // it minimized.
            if (this.WindowState == FormWindowState.Minimized)
            {
                this.WindowState = FormWindowState.Normal;
            }
            this.BringToFront();
        }

        /// <summary>
        /// 画面を再度アクティブにし、リモート画面にフォーカスを戻す
        /// </summary>
        public void ReActiveForm()
        {
            // Activate runs first, and focusing the control then moves input focus into the remote
            // view. Without a control, only the form is activated.
            this.Activate();
            if (_RemoteDesktopControl != null)
            {
                _RemoteDesktopControl.Focus();
            }
        }

        /// <summary>
        /// 終了可能か（入力項目が無いので常に終了可能。接続中なら終了時に切断する）
        /// </summary>
        /// <returns></returns>
        public Boolean CanClose()
        {
            return true;
        }

        /// <summary>
        /// 強制的に終了
        /// </summary>
        public void CloseForce()
        {
            // Close raises FormClosing, whose handler disconnects a live session before the form
            // goes away.
            this.Close();
        }

        #endregion

        #region Remote Desktop

        /// <summary>
        /// 接続（設定はSetRemoteDesktopで接続先から渡す）
        /// パスワードはパスワード表示モードなら表示用パスワード、それ以外はパスワードを使う
        /// </summary>
        public void Connect()
        {
            // Does nothing until OpenForm has set both the control and the row.
            if (_RemoteDesktopControl != null && _CurrentRow != null)
            {
                SELRIVANRemoteDesktopDataSet.RemoteDesktopTableRow row = _CurrentRow;
                SELRIVANRemoteDesktopSettingDataSet.SettingTableRow settingRow = RemoteDesktopCommon.SettingDataRow;
                String password;

                // The settings' PasswordViewMode picks the column: true uses VisiblePassword2,
                // while false or null uses Password2. For example, with view mode on and
                // VisiblePassword2 null, CurrentPassword becomes null even if Password2 has a
                // value.
                if (settingRow != null && settingRow.IsPasswordViewModeNull() == false && settingRow.PasswordViewMode)
                {
                    password = (row.IsVisiblePassword2Null() == false) ? row.VisiblePassword2 : null;
                }
                else
                {
                    password = (row.IsPassword2Null() == false) ? row.Password2 : null;
                }

                if (password != null)
                {
                    // The choice is written into the row itself, which is also the object handed
                    // to the control below and exposed by CurrentRow.
                    row.CurrentPassword = password;
                }
                else
                {
                    row.SetCurrentPasswordNull();
                }

                // The connecting status is set before the control starts, so a connected or
                // disconnected status raised by the control replaces it rather than being
                // overwritten by it.
                SetStatusText(String.Format(RemoteDesktopMessage.INFO_CONNECTING, this.Text));

                _RemoteDesktopControl.SetRemoteDesktop(row);
            }
        }

        /// <summary>
        /// 切断
        /// </summary>
        public void Disconnect()
        {
            if (_RemoteDesktopControl != null)
            {
                _RemoteDesktopControl.Disconnect();
            }
        }

        /// <summary>
        /// スマートサイジング設定
        /// </summary>
        /// <param name="smartSizing"></param>
        public void SetSmartSizing(Boolean smartSizing)
        {
            if (_RemoteDesktopControl != null)
            {
                _RemoteDesktopControl.SetSmartSizing(smartSizing);
            }
        }

        /// <summary>
        /// 別ウィンドウ表示開始（コントロールの親が変わる前）
        /// </summary>
        public void StartPopupWindow()
        {
            // This and the other popup and restore methods throw NullReferenceException if
            // OpenForm never created the control.
            _RemoteDesktopControl.StartChangeParentForm(_CurrentRow);
        }

        /// <summary>
        /// 別ウィンドウ表示終了（コントロールを再生成し、接続中だったら再接続）
        /// </summary>
        public void EndPopupWindow()
        {
            _RemoteDesktopControl.EndChangeParentForm();
        }

        /// <summary>
        /// タブに戻す開始
        /// </summary>
        public void StartRestoreWindow()
        {
            _RemoteDesktopControl.StartChangeParentForm(_CurrentRow);
        }

        /// <summary>
        /// タブに戻す終了
        /// </summary>
        public void EndRestoreWindow()
        {
            _RemoteDesktopControl.EndChangeParentForm();
        }

        /// <summary>
        /// リモート画面の画面キャプチャ
        /// </summary>
        /// <returns></returns>
        public Bitmap ScreenCapture()
        {
            // RDPBounds is in control coordinates and is converted to screen coordinates for the
            // copy. A zero width or height makes the Bitmap constructor throw ArgumentException.
            Rectangle bounds = _RemoteDesktopControl.RDPBounds;
            Point location = _RemoteDesktopControl.PointToScreen(bounds.Location);
            Bitmap bitmap = new Bitmap(bounds.Width, bounds.Height);

            // 閉じたメニューなどの跡が残らないよう、先に再描画する
            Application.DoEvents();

            using (Graphics graphics = Graphics.FromImage(bitmap))
            {
                // CopyFromScreen copies whatever is shown at that spot, so any window lying over
                // the remote view is captured too.
                graphics.CopyFromScreen(location, Point.Empty, bounds.Size);
            }

            // The caller owns the returned Bitmap and must dispose it.
            return bitmap;
        }

        /// <summary>
        /// ステータス設定
        /// </summary>
        /// <param name="statusText"></param>
        private void SetStatusText(String statusText)
        {
            // The text is stored before the event fires, so handlers that read CurrentStatusText
            // see the new value.
            _CurrentStatusText = statusText;
            if (OnStatusChanged != null)
            {
                OnStatusChanged(this, new SELRIVANEventArgs(statusText));
            }
        }

        #endregion

        #region Events

        /// <summary>
        /// 接続イベント
        /// </summary>
        private void control_OnConnected(object sender, EventArgs e)
        {
            // OnConnected fires before the status update, so its handlers still read the
            // connecting text from CurrentStatusText.
            if (OnConnected != null)
            {
                OnConnected(this, new SELRIVANEventArgs());
            }
            SetStatusText(String.Format(RemoteDesktopMessage.INFO_CONNECTED, this.Text));
        }

        /// <summary>
        /// 切断イベント
        /// </summary>
        private void control_OnDisconnected(object sender, EventArgs e)
        {
            if (OnDisconnected != null)
            {
                OnDisconnected(this, new SELRIVANEventArgs());
            }
            // 切断理由（EventObject）も表示
            SELRIVANEventArgs args = e as SELRIVANEventArgs;
            // When e is not a SELRIVANEventArgs, null is passed as the reason and String.Format
            // renders it as an empty string.
            SetStatusText(String.Format(RemoteDesktopMessage.INFO_DISCONNECTED, this.Text, (args != null) ? args.EventObject : null));
        }

        /// <summary>
        /// スマートサイジング変更イベント
        /// </summary>
        private void control_OnSmartSizingChanged(object sender, EventArgs e)
        {
            if (OnSmartSizingChanged != null)
            {
                OnSmartSizingChanged(this, new SELRIVANEventArgs());
            }
        }

        /// <summary>
        /// 閉じる時、接続中なら切断
        /// </summary>
        private void RemoteDesktopForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Skipped when an earlier FormClosing handler has already set Cancel, so a form that
            // stays open keeps its session.
            if (e.Cancel == false && IsConnected)
            {
                Disconnect();
            }
        }

        #endregion
    }
}
