/*
 * Provides a base DevExpress form that logs its own lifetime and its load step, gives subclasses a
 * load-time hook, moves focus to a control, and shows message boxes that are logged first. The
 * constructor subscribes to Load and Disposed. Load runs OnLoadForm between start and stop process
 * log entries, except in the designer. Each message box helper writes a log entry, then shows an
 * XtraMessageBox titled by DialogTitle, marshalling to the UI thread through Invoke only when a
 * handle exists, the call comes from another thread and syncThread is true. MoveFocus climbs the
 * parent chain from a control, selecting layout items and tab pages on the way, before focusing
 * the control.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using SELRIVAN.Commons.ElreVel.Commons;
using SELRIVAN.Commons.ElreVel.Interfaces;
using SELRIVAN.Commons.BrilaNor.Windows.Input;
using SELRIVAN.Commons.BrilaNor.Windows.Layout;
using SELRIVAN.Commons.BraveLix.Commons;
using SELRIVAN.Commons.BraveLix.Interfaces.Forms;
using DevExpress.XtraTab;
using DevExpress.XtraLayout;

namespace SELRIVAN.Commons.BraveLix.Bases.Forms
{
    /// <summary>
    /// SELRIVAN.Commons.BraveLixを格納するコンテナクラスです。
    /// </summary>
    public class BraveLix : DevExpress.XtraEditors.XtraForm, IBraveLix, IMBCClass
    {
        #region フィールド
        /// <summary>
        /// Starts as an empty string, and SetClassShortName is the only shown code that changes it.
        /// </summary>
        private string _ClassShortName = string.Empty;
        /// <summary>
        /// Stays null until something assigns FormParams, and this class only stores it.
        /// </summary>
        SELRIVANFormControlParams _FormParams;
        /// <summary>
        /// Disposed in Dispose(bool) when disposing is true and the field is non-null.
        /// </summary>
        private System.ComponentModel.IContainer components;
        #endregion

        #region コンストラクタ
        /// <summary>
        /// BraveLixクラスのデフォルト コンストラクタです。
        /// </summary>
        public BraveLix()
        {
            // Runs before the event hooks, so the designer-set size and name are already in place
            // when Load later fires.
            InitializeComponent();
            // The instance-start log entry here pairs with the stop entry written in
            // BraveLix_Disposed.
            SELRIVANCommon.LogWriteStartInstance(this);
            // Subscribing here gives every subclass the load logging and the OnLoadForm call
            // without having to override OnLoad.
            this.Load += new EventHandler(BraveLix_Load);
            this.Disposed += new EventHandler(BraveLix_Disposed);
        }
        #endregion

        #region プロパティ
        /// <summary>
        /// クラスの短い名前を取得します。
        /// </summary>
        public virtual string ClassShortName
        {
            // Returns an empty string until SetClassShortName has been called.
            get { return this._ClassShortName; }
        }

        /// <summary>
        /// クラスの短い名前を設定します。
        /// </summary>
        /// <param name="classShortName">「this」</param>
        public virtual void SetClassShortName(string classShortName)
        {
            // Stores the value as given, including null, with no checks; it is virtual, so a
            // subclass may override it.
            this._ClassShortName = classShortName;
        }

        /// <summary>
        /// フォーム事前情報を取得/設定します。
        /// </summary>
        public SELRIVANFormControlParams FormParams
        {
            // Plain storage with no validation or change notification.
            get { return this._FormParams; }
            set { this._FormParams = value; }
        }
        #endregion

        #region 初期化処理
        /// <summary>
        /// 初期化処理です。
        /// </summary>
        /// <param name="sender">呼び出し元クラス</param>
        /// <param name="e">パラメータ</param>
        private void BraveLix_Load(object sender, EventArgs e)
        {
            // DesignMode is true while the form is hosted in the Windows Forms designer, so
            // OnLoadForm logic and logging are kept off the design surface.
            if (this.DesignMode == false)
            {

                string methodName = "OnLoadForm";
                // No try/finally surrounds the call, so if OnLoadForm throws, the exception leaves
                // the Load handler and the stop entry is not written.
                SELRIVANCommon.LogWriteStartProcess(this, methodName);
                OnLoadForm();
                SELRIVANCommon.LogWriteStopProcess(this, methodName);


            }
        }
        #endregion

        #region 破棄処理
        /// <summary>
        /// 破棄処理です。
        /// </summary>
        /// <param name="sender">呼び出し元クラス</param>
        /// <param name="e">パラメータ</param>
        private void BraveLix_Disposed(object sender, EventArgs e)
        {
            SELRIVANCommon.LogWriteStopInstance(this);
        }
        #endregion

        #region フォーム読込み

        /// <summary>
        /// フォーム読込み時に行われる処理です。
        /// </summary>
        protected virtual void OnLoadForm()
        {

        }
        #endregion

        #region プロテクトメソッド

        /// <summary>
        /// ご利用に方へ<br></br>
        /// 指定された例外を返します。
        /// </summary>
        /// <param name="control">例外発生コントロール</param>
        /// <param name="isMoveFocus">フォーカスの移動(true:移動する/false:移動しない)</param>
        /// <param name="ex">例外オブジェクト</param>
        protected virtual void ThrowException(Control control, bool isMoveFocus, System.Exception ex)
        {
            // Focus is moved before throwing, so the offending control is already visible and
            // active when the caller reports the exception.
            if (isMoveFocus)
            {
                MoveFocus(control);
            }

            // The exception is thrown whether or not focus moved. MoveFocus swallows its own
            // errors, so a focus failure cannot replace ex.
            throw ex;

        }

        /// <summary>
        /// <param name="control">フォーカス設定コントロール</param>
        /// </summary>
        protected virtual void MoveFocus(Control control)
        {
            // Any exception from tab switching or focusing is caught and ignored, so MoveFocus
            // never throws. A null control also ends here, through the access to control.Parent.
            try
            {
                if (control.Parent != null)
                {
                    // The parent is passed together with the control as its child, so
                    // ChangeSelectedTab can select the container entry holding that child and then
                    // keep climbing.
                    ChangeSelectedTab(control.Parent, control);
                }

                // Focus is called only after the enclosing containers have been switched, because
                // a control on a hidden tab page cannot take focus and Focus would simply return
                // false.
                control.Focus();

            }
            catch
            {
            }
        }


        #region inner use
        /// <summary>
        /// <param name="controlObject">取得元コントロールのオブジェクト<br></br>(次回取得時に渡すベース値が格納)</param>
        /// <param name="childControlObject">コントロールの子のオブジェクト<br></br>(次回取得時に渡すベース値が格納)</param>
        /// </summary>
        private void ChangeSelectedTab(object controlObject, object childControlObject)
        {
            // Recursion stops at a Form. It also stops when the object is neither a Control nor a
            // BaseLayoutItem, or when its Parent is null.
            if ((controlObject is Form) == false)
            {

                // Example: a text box in a SELRIVANLayoutControl on an XtraTabPage inside a
                // SELRIVANTabControl. (layout, textBox) sets ActiveControl; (tabPage, layout)
                // matches nothing and climbs; (tabControl, tabPage) selects the page; the form
                // then stops the walk.
                if (controlObject is SELRIVANLayoutControl
                    &&
                    childControlObject is Control)
                {
                    Control childControl = (Control)childControlObject;

                    SELRIVANLayoutControl tempControl = (SELRIVANLayoutControl)controlObject;
                    // The child is the object one level down, which may be an intermediate
                    // container rather than the control that was originally passed to MoveFocus.
                    tempControl.ActiveControl = childControl;


                }
                else if (controlObject is SELRIVANTabControl
                    &&
                    childControlObject is XtraTabPage)
                {
                    SELRIVANTabControl tempControl = (SELRIVANTabControl)controlObject;
                    XtraTabPage childControl = (XtraTabPage)childControlObject;

                    // Selecting the page makes it visible, which lets controls deeper down on that
                    // page receive focus.
                    tempControl.SelectedTabPage = childControl;

                }

                // Both climbing branches pass the current object as the child, so the next level
                // knows which entry to select.
                if (controlObject is Control)
                {
                    Control tempControl = (Control)controlObject;

                    if (tempControl.Parent != null)
                    {
                        ChangeSelectedTab(tempControl.Parent, tempControl);
                    }

                }
                else if (controlObject is BaseLayoutItem)
                {
                    // A BaseLayoutItem is not a Control, so the walk climbs through the layout
                    // item's own Parent instead of Control.Parent.
                    BaseLayoutItem tempControl = (BaseLayoutItem)controlObject;

                    if (tempControl.Parent != null)
                    {
                        ChangeSelectedTab(tempControl.Parent, tempControl);
                    }
                }
            }
        }
        #endregion



        #region ダイアログタイトル
        /// <summary>
        /// ご利用に方へ<br></br>
        /// メッセージダイアログのタイトルを返します。
        /// </summary>
        /// <returns>メッセージダイアログのタイトル</returns>
        public virtual string DialogTitle
        {
            get
            {
                // Read every time a box is shown; subclasses may override the property to give a
                // different title.
                string ret = SELRIVANFormCommon.AssemblyTitle;

                return ret;
            }
        }
        #endregion

        #region InfoMessageBox
        /// <summary>
        /// メッセージボックスを表示する(情報)
        /// </summary>
        /// <param name="sender">呼出元クラス</param>
        /// <param name="message">メッセージ文言</param>
        public virtual void InfoMessageBox(object sender, string message)
        {
            // The short overload defaults syncThread to true, so worker-thread calls are
            // marshalled to the UI thread.
            InfoMessageBox(sender, message, true);
        }


        /// <summary>
        /// メッセージボックスを表示する(情報)
        /// </summary>
        /// <param name="sender">呼出元クラス</param>
        /// <param name="message">メッセージ文言</param>
        /// <param name="syncThread">同期スレッド使用</param>
        public virtual void InfoMessageBox(object sender, string message, bool syncThread)
        {
            //ログ出力
            SELRIVANCommon.LogWriteMessage(
                   sender,
                   System.Diagnostics.TraceEventType.Information,
                   message);


            // The box is wrapped in a delegate so the same body can run either on the UI thread
            // through Invoke or directly on the calling thread.
            MethodInvoker mi = delegate
            {
                DevExpress.XtraEditors.XtraMessageBox.Show(message, DialogTitle, MessageBoxButtons.OK, MessageBoxIcon.Information);
            };

            // Invoke needs a created window handle, and InvokeRequired is true only off the UI
            // thread. Without a handle, the box is shown directly on whatever thread made the
            // call.
            if (this.IsHandleCreated && this.InvokeRequired)
            {
                if (syncThread)
                {
                    // Control.Invoke blocks the calling thread until the box has been closed on
                    // the UI thread.
                    this.Invoke(mi);
                }
                else
                {
                    // With syncThread false, the box is shown on the calling worker thread instead
                    // of being marshalled.
                    mi.Invoke();
                }
            }
            else
            {
                mi.Invoke();
            }
        }
        #endregion

        #region WarningMessageBox


        /// <summary>
        /// メッセージボックスを表示する(警告)
        /// </summary>
        /// <param name="sender">呼出元クラス</param>
        /// <param name="message">メッセージ文言</param>
        public void WarningMessageBox(object sender, string message)
        {
            WarningMessageBox(sender, message, true);
        }

        /// <summary>
        /// メッセージボックスを表示する(警告)
        /// </summary>
        /// <param name="sender">呼出元クラス</param>
        /// <param name="message">メッセージ文言</param>
        /// <param name="syncThread">同期スレッド使用</param>
        public void WarningMessageBox(object sender, string message, bool syncThread)
        {
            // Forwards with message number 0, which is the value the log entry receives when no
            // number is given.
            WarningMessageBox(sender, 0, message, syncThread);
        }

        /// <summary>
        /// メッセージボックスを表示する(警告)
        /// </summary>
        /// <param name="sender">呼出元クラス</param>
        /// <param name="no">例外番号</param>
        /// <param name="message">メッセージ文言</param>
        /// <param name="syncThread">同期スレッド使用</param>
        public void WarningMessageBox(object sender,int no, string message, bool syncThread)
        {
            //ログ出力
            SELRIVANCommon.LogWriteMessage(
                   sender,
                   System.Diagnostics.TraceEventType.Warning,
                   no,
                   message);

            MethodInvoker mi = delegate
            {
                // Same dispatch as InfoMessageBox; only the log level and the icon differ.
                DevExpress.XtraEditors.XtraMessageBox.Show(message, DialogTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);

            };

            if (this.IsHandleCreated && this.InvokeRequired)
            {
                if (syncThread)
                {
                    this.Invoke(mi);
                }
                else
                {
                    mi.Invoke();
                }
            }
            else
            {
                mi.Invoke();
            }
        }
        #endregion

        #region WarningQuestionMessageBox


        /// <summary>
        /// メッセージボックスを表示する(質問)
        /// </summary>
        /// <param name="sender">呼出元クラス</param>
        /// <param name="message">メッセージ文言</param>
        public DialogResult WarningQuestionMessageBox(object sender, string message)
        {
            return WarningQuestionMessageBox(sender, message, true);
        }


        /// <summary>
        /// メッセージボックスを表示する(質問)
        /// </summary>
        /// <param name="sender">呼出元クラス</param>
        /// <param name="message">メッセージ文言</param>
        /// <param name="syncThread">同期スレッド使用</param>
        public DialogResult WarningQuestionMessageBox(object sender, string message, bool syncThread)
        {
            // Forwards with number 0 and the given syncThread, ending in the four-argument
            // overload.
            return WarningQuestionMessageBox(sender, 0, message, syncThread);
        }

        /// <summary>
        /// メッセージボックスを表示する(質問)
        /// </summary>
        /// <param name="sender">呼出元クラス</param>
        /// <param name="no">例外番号</param>
        /// <param name="message">メッセージ文言</param>
        /// <param name="syncThread">同期スレッド使用</param>
        public DialogResult WarningQuestionMessageBox(object sender, int no, string message, bool syncThread)
        {

            // The delegate writes dr through the closure. Both Invoke paths are synchronous, so dr
            // holds the user's answer by the time it is returned.
            DialogResult dr = DialogResult.None;
            //ログ出力
            SELRIVANCommon.LogWriteMessage(
                   sender,
                   System.Diagnostics.TraceEventType.Warning,
                   no,
                   message);


            MethodInvoker mi = delegate
            {
                // Button2 is the default button, so pressing Enter answers No.
                dr = DevExpress.XtraEditors.XtraMessageBox.Show(message, DialogTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2);

            };

            if (this.IsHandleCreated && this.InvokeRequired)
            {
                if (syncThread)
                {
                    this.Invoke(mi);
                }
                else
                {
                    mi.Invoke();
                }
            }
            else
            {
                mi.Invoke();
            }

            // Returns Yes or No from the box, or None if the delegate never assigned a result.
            return dr;
        }
        #endregion

        #region QuestionMessageBox


        /// <summary>
        /// メッセージボックスを表示する(質問)
        /// </summary>
        /// <param name="sender">呼出元クラス</param>
        /// <param name="message">メッセージ文言</param>
        public DialogResult QuestionMessageBox(object sender, string message)
        {
            return QuestionMessageBox(sender, message, true);

        }


        /// <summary>
        /// メッセージボックスを表示する(質問)
        /// </summary>
        /// <param name="sender">呼出元クラス</param>
        /// <param name="message">メッセージ文言</param>
        /// <param name="syncThread">同期スレッド使用</param>
        public DialogResult QuestionMessageBox(object sender, string message, bool syncThread)
        {

            // Forwards with number 0 to the four-argument overload.
            return QuestionMessageBox(sender, 0, message, syncThread);
        }


        /// <summary>
        /// メッセージボックスを表示する(質問)
        /// </summary>
        /// <param name="sender">呼出元クラス</param>
        /// <param name="no">例外番号</param>
        /// <param name="message">メッセージ文言</param>
        /// <param name="syncThread">同期スレッド使用</param>
        public DialogResult QuestionMessageBox(object sender, int no, string message, bool syncThread)
        {

            // Logged at Warning level like WarningQuestionMessageBox; the two differ only in the
            // icon shown.
            DialogResult dr = DialogResult.None;
            //ログ出力
            SELRIVANCommon.LogWriteMessage(
                   sender,
                   System.Diagnostics.TraceEventType.Warning,
                   no,
                   message);


            MethodInvoker mi = delegate
            {
                // No is again the default button, matching WarningQuestionMessageBox.
                dr = DevExpress.XtraEditors.XtraMessageBox.Show(message, DialogTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);

            };

            if (this.IsHandleCreated && this.InvokeRequired)
            {
                if (syncThread)
                {
                    this.Invoke(mi);
                }
                else
                {
                    mi.Invoke();
                }
            }
            else
            {
                mi.Invoke();
            }


            return dr;
        }
        #endregion

        #region ErrorMessageBox


        /// <summary>
        /// メッセージボックスを表示する(例外)
        /// </summary>
        /// <param name="sender">呼出元クラス</param>
        /// <param name="ex">例外オブジェクト</param>
        public void ErrorMessageBox(object sender, System.Exception ex)
        {
            // Defaults to marshalling to the UI thread and to message number 0.
            ErrorMessageBox(sender, ex, true);

        }

        /// <summary>
        /// メッセージボックスを表示する(例外)
        /// </summary>
        /// <param name="sender">呼出元クラス</param>
        /// <param name="ex">例外オブジェクト</param>
        /// <param name="syncThread">同期スレッド</param>
        public void ErrorMessageBox(object sender, System.Exception ex, bool syncThread)
        {
            ErrorMessageBox(sender, 0, ex, syncThread);

        }

        /// <summary>
        /// メッセージボックスを表示する(例外)
        /// </summary>
        /// <param name="sender">呼出元クラス</param>
        /// <param name="no">例外番号</param>
        /// <param name="ex">例外オブジェクト</param>
        /// <param name="syncThread">同期スレッド</param>
        public void ErrorMessageBox(object sender,int no, System.Exception ex, bool syncThread)
        {

            // Reading InnerException on a null ex throws here, before anything is logged.
            System.Exception tempException = ex;

            // Walks to the innermost exception. Example: an exception wrapping an IOException,
            // which wraps nothing, ends at the IOException, and that is what gets logged and
            // shown.
            while (tempException.InnerException != null)
            {
                tempException = tempException.InnerException;
            }


            //ログ出力
            SELRIVANCommon.LogWriteErrorMessage(
                   sender,
                   tempException);


            MethodInvoker mi = delegate
            {
                // Only the innermost message appears in the box, so the messages of outer wrapper
                // exceptions are not shown.
                DevExpress.XtraEditors.XtraMessageBox.Show(tempException.Message, DialogTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);

            };


            if (this.IsHandleCreated && this.InvokeRequired)
            {
                if (syncThread)
                {
                    this.Invoke(mi);
                }
                else
                {
                    mi.Invoke();
                }
            }
            else
            {
                mi.Invoke();
            }
        }



        /// <summary>
        /// メッセージボックスを表示する(例外)
        /// </summary>
        /// <param name="sender">呼出元クラス</param>
        /// <param name="no">例外番号</param>
        /// <param name="message">メッセージ文言</param>
        /// <param name="syncThread">同期スレッド</param>
        public void ErrorMessageBox(object sender, int no, string message, bool syncThread)
        {

            //ログ出力
            SELRIVANCommon.LogWriteMessage(
                   sender,
                   System.Diagnostics.TraceEventType.Error,
                   no,
                   message);

            // The string variant logs the given number at Error level instead of logging an
            // exception object.
            MethodInvoker mi = delegate
            {
                DevExpress.XtraEditors.XtraMessageBox.Show(message, DialogTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);

            };

            if (this.IsHandleCreated && this.InvokeRequired)
            {
                if (syncThread)
                {
                    this.Invoke(mi);
                }
                else
                {
                    mi.Invoke();
                }
            }
            else
            {
                mi.Invoke();
            }
        }
        #endregion

        #region IDisposable メンバ
        /// <summary>
        /// リソースを解放します。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Exceptions during disposal are logged and not rethrown.
            try
            {
                if (disposing && components != null)
                {
                    components.Dispose();
                }

                // base.Dispose raises the Disposed event, so BraveLix_Disposed runs inside this
                // try, and a failure in it is also logged here.
                base.Dispose(disposing);
            }
            catch (System.Exception ex)
            {
                SELRIVANCommon.LogWriteErrorMessage(this, ex);
            }

        }
        #endregion
        #endregion

        #region Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // BraveLix
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.ClientSize = new System.Drawing.Size(284, 262);
            this.Name = "BraveLix";
            this.Text = "BraveLix";
            this.ResumeLayout(false);

        }

        #endregion


        #region IBraveLix メンバ

        /// <summary>
        /// These explicit interface members forward to the Form's own Show, ShowDialog and
        /// Activate, so callers that hold only IBraveLix get the standard behavior.
        /// </summary>
        void IBraveLix.Show()
        {
            this.Show();
        }

        /// <summary>
        /// ダイアログボックスとしてフォームを表示します。
        /// </summary>
        DialogResult IBraveLix.ShowDialog()
        {
            return this.ShowDialog();
        }

        void IBraveLix.Activate()
        {
            // Calls the Form's own Activate.
            base.Activate();
        }

        #endregion




    }
}
