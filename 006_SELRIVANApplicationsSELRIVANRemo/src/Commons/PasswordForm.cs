/*
 * Dialog that asks for a settings-file password in one of two modes: with a stored encrypted
 * password it checks the entry against it, and without one it asks for a new password twice.
 * OpenForm must run before OK is pressed, because it sets _Password and the visibility of the
 * confirmation field that IsValid depends on. On OK, IsValid checks the input. Only if it passes
 * is the typed password encrypted and stored under "Password" in a fresh ReturnCodes table, with
 * DialogResult set to OK; Cancel leaves ReturnCodes untouched.
 */
using System;
using System.Collections;
using System.Windows.Forms;

using SELRIVAN.Applications.SELRIVANRemoteDesktop.PelveNor.RemoteDesktop;
using SELRIVAN.Applications.SELRIVANRemoteDesktop.PelveNor.Common;

using SELRIVAN.Commons.ElreVel.Commons;

namespace SELRIVAN.Applications.SELRIVANRemoteDesktop.IxneNo.Commons
{
    /// <summary>
    /// 設定ファイルのパスワード入力フォーム
    /// </summary>
    public class PasswordForm : SELRIVAN.Commons.BraveLix.Bases.Forms.BraveLix, IRemoteDesktopSettingForm
    {
        #region Variables

        /// <summary> 返却値 </summary>
        private Hashtable _ReturnCodes = new Hashtable();

        /// <summary> 照合するパスワード（暗号化済み）。無い時は新しいパスワードを2回入力させる </summary>
        private byte[] _Password;

        #endregion

        #region Properties

        /// <summary>
        /// 返却値（"Password"：入力したパスワードを暗号化したもの）
        /// </summary>
        public Hashtable ReturnCodes
        {
            get
            {
                // Read this after the dialog closes: buttonOK_Click replaces the table, so a
                // reference taken earlier still points at the old, empty table.
                return _ReturnCodes;
            }
        }

        #endregion

        #region Forms Method

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public PasswordForm()
            : base()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 親画面より起動されるメソッド（"Password"：照合するパスワード）
        /// </summary>
        /// <param name="codes"></param>
        /// <returns></returns>
        public Boolean OpenForm(Hashtable codes)
        {
            Boolean ret = false;

            try
            {
                // A missing key switches the form to new-password mode. A null codes table, or a
                // "Password" value that is not a byte array, throws here; the catch turns that
                // into a message and a false result.
                _Password = codes.Contains("Password") ? (byte[])codes["Password"] : null;

                // 照合する時は確認入力を表示しない
                this.labelPassword2.Visible = (_Password == null);
                this.dataPassword2.Visible = (_Password == null);

                ret = true;
            }
            catch (Exception ex)
            {
                this.ErrorMessageBox(this, ex);
            }

            return ret;
        }

        /// <summary>
        /// 入力情報チェック
        /// </summary>
        /// <returns></returns>
        public Boolean IsValid(Boolean isMoveFocus)
        {
            // Whenever the method returns, it returns true. Each failed check goes through
            // ThrowException with the offending control and isMoveFocus, and buttonOK_Click's
            // catch shows whatever is raised.
            Boolean ret = false;

            if (this.dataPassword.IsNull())
            {
                this.ThrowException(this.dataPassword, isMoveFocus, new Exception(String.Format(SELRIVANMessage.ERR_REQUIREDTOINPUT1, RemoteDesktopMessage.ITEM_PASSWORD)));
            }

            if (_Password != null)
            {
                // 保存されたパスワードと照合（復号できない時も不一致）
                String password = null;
                try
                {
                    // If decryption throws, the empty catch leaves password null, so the entry is
                    // compared against null.
                    password = SELRIVANCommon.GetAESDecryptedString(RemoteDesktopCommon.PASSWORD_KEY, _Password);
                }
                catch
                {
                }
                if (this.dataPassword.Text != password)
                {
                    this.ThrowException(this.dataPassword, isMoveFocus, new Exception(RemoteDesktopMessage.ERR_DIFFERENTPASSWORD));
                }
            }
            else if (this.dataPassword.Text != this.dataPassword2.Text)
            {
                // In new-password mode the two fields must match exactly, and the error is tied to
                // the confirmation field.
                this.ThrowException(this.dataPassword2, isMoveFocus, new Exception(RemoteDesktopMessage.ERR_DIFFERENTPASSWORD));
            }

            ret = true;

            return ret;
        }

        #endregion

        #region Events

        /// <summary>
        /// OKボタンクリックイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonOK_Click(object sender, EventArgs e)
        {
            try
            {
                if (this.IsValid(true))
                {
                    // The table is rebuilt on each successful OK, so it holds only this one entry.
                    _ReturnCodes = new Hashtable();
                    _ReturnCodes["Password"] = SELRIVANCommon.GetAESEncryptedString(RemoteDesktopCommon.PASSWORD_KEY, this.dataPassword.Text);

                    // Setting DialogResult closes a modal dialog. Nothing is set when validation
                    // raises, so the dialog stays open for correction.
                    this.DialogResult = DialogResult.OK;
                }
            }
            catch (Exception ex)
            {
                this.ErrorMessageBox(this, ex);
            }
        }

        /// <summary>
        /// キャンセルボタンクリックイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonCancel_Click(object sender, EventArgs e)
        {
            // ReturnCodes is left as it was, so a caller must check DialogResult before reading
            // "Password".
            this.DialogResult = DialogResult.Cancel;
        }

        #endregion

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// labelPassword2 and dataPassword2 form the confirmation pair that OpenForm hides when a
        /// stored password is being checked.
        /// </summary>
        private SELRIVAN.Commons.BrilaNor.Windows.Input.SELRIVANLabelControl labelPassword;
        private SELRIVAN.Commons.BrilaNor.Windows.Input.SELRIVANLabelControl labelPassword2;
        private SELRIVAN.Commons.BrilaNor.Windows.Input.SELRIVANTextEdit dataPassword;
        private SELRIVAN.Commons.BrilaNor.Windows.Input.SELRIVANTextEdit dataPassword2;
        private SELRIVAN.Commons.BrilaNor.Windows.Input.SELRIVANButton buttonOK;
        private SELRIVAN.Commons.BrilaNor.Windows.Input.SELRIVANButton buttonCancel;

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。
        /// </summary>
        private void InitializeComponent()
        {
            this.labelPassword = new SELRIVAN.Commons.BrilaNor.Windows.Input.SELRIVANLabelControl();
            this.labelPassword2 = new SELRIVAN.Commons.BrilaNor.Windows.Input.SELRIVANLabelControl();
            this.dataPassword = new SELRIVAN.Commons.BrilaNor.Windows.Input.SELRIVANTextEdit();
            this.dataPassword2 = new SELRIVAN.Commons.BrilaNor.Windows.Input.SELRIVANTextEdit();
            this.buttonOK = new SELRIVAN.Commons.BrilaNor.Windows.Input.SELRIVANButton();
            this.buttonCancel = new SELRIVAN.Commons.BrilaNor.Windows.Input.SELRIVANButton();
            this.SuspendLayout();
            // 
            // labelPassword
            // 
            this.labelPassword.Location = new System.Drawing.Point(12, 15);
            this.labelPassword.Name = "labelPassword";
            this.labelPassword.Size = new System.Drawing.Size(110, 20);
            this.labelPassword.Text = RemoteDesktopMessage.ITEM_PASSWORD;
            // 
            // labelPassword2
            // 
            this.labelPassword2.Location = new System.Drawing.Point(12, 45);
            this.labelPassword2.Name = "labelPassword2";
            this.labelPassword2.Size = new System.Drawing.Size(110, 20);
            this.labelPassword2.Text = RemoteDesktopMessage.ITEM_PASSWORD2;
            // 
            // dataPassword
            // 
            this.dataPassword.Location = new System.Drawing.Point(128, 12);
            this.dataPassword.Name = "dataPassword";
            this.dataPassword.Properties.PasswordChar = '*';
            this.dataPassword.Size = new System.Drawing.Size(180, 20);
            this.dataPassword.TabIndex = 0;
            // 
            // dataPassword2
            // 
            this.dataPassword2.Location = new System.Drawing.Point(128, 42);
            this.dataPassword2.Name = "dataPassword2";
            this.dataPassword2.Properties.PasswordChar = '*';
            this.dataPassword2.Size = new System.Drawing.Size(180, 20);
            this.dataPassword2.TabIndex = 1;
            // 
            // buttonOK
            // 
            this.buttonOK.Location = new System.Drawing.Point(152, 76);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(75, 25);
            this.buttonOK.TabIndex = 2;
            this.buttonOK.Text = "OK";
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.Location = new System.Drawing.Point(233, 76);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 25);
            this.buttonCancel.TabIndex = 3;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // PasswordForm
            // 
            this.AcceptButton = this.buttonOK;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(320, 113);
            this.Controls.Add(this.labelPassword);
            this.Controls.Add(this.labelPassword2);
            this.Controls.Add(this.dataPassword);
            this.Controls.Add(this.dataPassword2);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.buttonCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PasswordForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = RemoteDesktopMessage.ITEM_PASSWORD;
            this.ResumeLayout(false);
        }

        #endregion
    }
}
