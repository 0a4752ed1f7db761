/*
 * A base user control that logs its own creation and disposal, runs a fixed load sequence for
 * subclasses, and offers logged message-box helpers. On Load it stores the UI language in a static
 * field shared by all instances, calls InitLoadControl, starts InitLoadControlAsync through
 * BraveLixCommon.StartWorkerJob with InitLoadControlAsyncCompleted as the completion callback, and
 * then calls OnLoadControl. Subclasses customize behaviour by overriding these hooks. Each message
 * helper first writes the message to the log, then shows an XtraMessageBox titled by DialogTitle,
 * moving to the UI thread with Invoke when required.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;

using DevExpress.XtraEditors;

using SELRIVAN.Commons.ElreVel.Commons;
using SELRIVAN.Commons.ElreVel.Interfaces;
using SELRIVAN.Commons.BraveLix.Commons;
using SELRIVAN.Commons.ElreVel.Settings;

namespace SELRIVAN.Commons.BraveLix.Bases.Controls
{
	public partial class SELRIVANControlBase : DevExpress.XtraEditors.XtraUserControl,IMBCClass
	{
		/// <summary>
		/// Empty until SetClassShortName is called; ClassShortName returns whatever was last
		/// stored.
		/// </summary>
		private string _ClassShortName = string.Empty;
		public SELRIVANControlBase()
		{
			InitializeComponent();

			// Logging and the Load and Disposed handlers are wired only at run time, so the
			// designer surface writes no log entries and runs no load hooks.
			if (!DesignMode)
			{
				SELRIVAN.Commons.ElreVel.Commons.SELRIVANCommon.LogWriteStartInstance(this);

				Load += new EventHandler(SELRIVANControlBase_Load);
				Disposed += new EventHandler(SELRIVANControlBase_Disposed);
			}
		}

		#region Properties
		public virtual string ClassShortName
		{
			get { return _ClassShortName; }
		}
		public virtual void SetClassShortName(string classShortName)
		{
			_ClassShortName = classShortName;
		}
		private SELRIVANFormControlParams _FormParams;
		public SELRIVANFormControlParams FormParams
		{
			get { return _FormParams; }
			set { _FormParams = value; }
		}
		/// <summary>
		/// Static, so every instance shares it: each control's Load overwrites it, and it stays
		/// null until the first control has loaded.
		/// </summary>
		private static string _LanguageCode;
		public static String LanguageCode
		{
			get { return _LanguageCode; }
		}
		public virtual string DialogTitle
		{
			get
			{
				// Title lookup order: a BraveLix form's DialogTitle, otherwise the host form's
				// Text, otherwise the settings' ApplicationName; without a host form the first two
				// steps are skipped, and the result stays empty if the settings instance is null.
				String title = string.Empty;
				Form frm = this.FindForm();
				if (frm is BraveLix.Bases.Forms.BraveLix)
				{
					BraveLix.Bases.Forms.BraveLix selrivanFrm = (BraveLix.Bases.Forms.BraveLix)frm;
					title = selrivanFrm.DialogTitle;
				}
				else if (frm != null)
				{
					title = frm.Text;
				}
				// テキストが無い場合はアプリケーション名をタイトルにする
				if (string.IsNullOrEmpty(title))
				{
					SELRIVANSettings settings;
					settings = (SELRIVANSettings)SELRIVANCommon.CreateInstance("SELRIVANSettings");
					if (settings != null) title = settings.ApplicationName;
				}
				return title;
			}
		}
		#endregion

		private void SELRIVANControlBase_Load(object sender, EventArgs e)
		{
			if (!DesignMode)
			{
				string methodName = "OnLoadControl";
				SELRIVAN.Commons.ElreVel.Commons.SELRIVANCommon.LogWriteStartProcess(this, methodName);
				try
				{
					// Two-letter ISO 639 code of the calling thread's UI culture, for example "ja"
					// for a Japanese UI.
					_LanguageCode = System.Threading.Thread.CurrentThread.CurrentUICulture.TwoLetterISOLanguageName;

					// Handles pending window messages before the subclass hooks start.
					Application.DoEvents();

					OnInitLoadControl();
					OnLoadControl();
				}
				catch (Exception ex)
				{
					SELRIVAN.Commons.ElreVel.Commons.SELRIVANCommon.LogWriteErrorMessage(this, ex);
				}
				SELRIVAN.Commons.ElreVel.Commons.SELRIVANCommon.LogWriteStopProcess(this, methodName);
			}
		}
		/// <summary>
		/// An override that does not call the base version skips both InitLoadControl and the
		/// worker job.
		/// </summary>
		protected virtual void OnInitLoadControl()
		{
			if (!DesignMode)
			{
				InitLoadControl();
				BraveLixCommon.StartWorkerJob(this, new BraveLixCommon.OnWorkJob(this.OnInitLoadControlAync), new BraveLixCommon.OnWorkJobCompleted(this.OnInitLoadControlAyncCompleted));
			}
		}
		protected virtual void InitLoadControl()
		{

		}
		/// <summary>
		/// Runs inside the worker job; the default returns null, and the completion hook receives
		/// nothing from this return value.
		/// </summary>
		protected virtual object InitLoadControlAsync()
		{
			object result = null;
			return result;
		}
		protected virtual void InitLoadControlAsyncCompleted()
		{
		}
		protected virtual void OnLoadControl()
		{
		}
		private void SELRIVANControlBase_Disposed(object sender, EventArgs e)
		{
			if (!DesignMode)
			{
				SELRIVAN.Commons.ElreVel.Commons.SELRIVANCommon.LogWriteStopInstance(this);
			}
		}
		/// <summary>
		/// Adapts the worker delegate signature to the parameterless hook; sender and helper are
		/// ignored.
		/// </summary>
		private object OnInitLoadControlAync(object sender, MBCDBFormWorkerHelper helper)
		{
			return InitLoadControlAsync();
		}
		/// <summary>
		/// The worker result object is ignored here, so InitLoadControlAsyncCompleted takes no
		/// arguments.
		/// </summary>
		private void OnInitLoadControlAyncCompleted(object sender, MBCDBFormWorkerResultHelper result)
		{
			InitLoadControlAsyncCompleted();
		}
		public virtual void InfoMessageBox(object sender, String message)
		{
			InfoMessageBox(sender, message, true);
		}
		/// <summary>
		/// Dispatch rule shared by all helpers: when the handle exists and the caller is off the UI
		/// thread, syncThread true runs the box through Invoke and blocks until it closes, while
		/// false runs it on the calling thread; in every other case it runs directly.
		/// </summary>
		public virtual void InfoMessageBox(object sender, String message, bool syncThread)
		{
			SELRIVAN.Commons.ElreVel.Commons.SELRIVANCommon.LogWriteMessage(sender, TraceEventType.Information, message);
			MethodInvoker mthd = new MethodInvoker(
				delegate()
				{
					XtraMessageBox.Show(message, this.DialogTitle, MessageBoxButtons.OK, MessageBoxIcon.Information);
				});
			if (IsHandleCreated && InvokeRequired)
			{
				if (syncThread)
				{
					Invoke(mthd);
				}
				else
				{
					mthd();
				}
			}
			else
			{
				mthd();
			}
		}
		public void WarningMessageBox(object sender, String message)
		{
			WarningMessageBox(sender, message, true);
		}
		public void WarningMessageBox(object sender, String message, bool syncThread)
		{
			WarningMessageBox(sender, 0, message, syncThread);
		}
		/// <summary>
		/// The number is written only to the log; the dialog shows just the message.
		/// </summary>
		public void WarningMessageBox(object sender, int no, String message, bool syncThread)
		{
			SELRIVAN.Commons.ElreVel.Commons.SELRIVANCommon.LogWriteMessage(sender, TraceEventType.Warning, no, message);
			MethodInvoker mthd = new MethodInvoker(
				delegate()
				{
					XtraMessageBox.Show(message, this.DialogTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
				});
			if (IsHandleCreated && InvokeRequired)
			{
				if (syncThread)
				{
					Invoke(mthd);
				}
				else
				{
					mthd();
				}
			}
			else
			{
				mthd();
			}
		}
		public DialogResult WarningQuestionMessageBox(object sender, String message)
		{
			return WarningQuestionMessageBox(sender, message, true);
		}
		public DialogResult WarningQuestionMessageBox(object sender, String message, MessageBoxDefaultButton button)
		{
			return WarningQuestionMessageBox(sender, message, true, button);
		}
		public DialogResult WarningQuestionMessageBox(object sender, String message, bool syncThread)
		{
			return WarningQuestionMessageBox(sender, 0, message, syncThread);
		}
		public DialogResult WarningQuestionMessageBox(object sender, String message, bool syncThread, MessageBoxDefaultButton button)
		{
			return WarningQuestionMessageBox(sender, 0, message, syncThread, button);
		}
		public DialogResult WarningQuestionMessageBox(object sender, int no, String message, bool syncThread)
		{
			// Button2 makes "No" the default answer of the Yes/No box.
			return WarningQuestionMessageBox(sender, no, message, syncThread, MessageBoxDefaultButton.Button2);
		}
		public DialogResult WarningQuestionMessageBox(object sender, int no, String message, bool syncThread, MessageBoxDefaultButton button)
		{
			// The delegate assigns this variable; every path runs the delegate synchronously, so
			// it holds the user's choice by the time it is returned.
			DialogResult result = DialogResult.None;
			SELRIVAN.Commons.ElreVel.Commons.SELRIVANCommon.LogWriteMessage(sender, TraceEventType.Warning, no, message);
			MethodInvoker mthd = new MethodInvoker(
				delegate()
				{
					result = XtraMessageBox.Show(message, this.DialogTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Warning, button);
				});
			if (IsHandleCreated && InvokeRequired)
			{
				if (syncThread)
				{
					Invoke(mthd);
				}
				else
				{
					mthd();
				}
			}
			else
			{
				mthd();
			}
			return result;
		}
		public DialogResult QuestionMessageBox(object sender, String message)
		{
			return QuestionMessageBox(sender, message, true);
		}
		public DialogResult QuestionMessageBox(object sender, String message, bool syncThread)
		{
			return QuestionMessageBox(sender, 0, message, syncThread);
		}
		public DialogResult QuestionMessageBox(object sender, int no, String message, bool syncThread)
		{
			DialogResult result = DialogResult.None;
			// Question prompts are logged at Warning level, the same as warning prompts.
			SELRIVAN.Commons.ElreVel.Commons.SELRIVANCommon.LogWriteMessage(sender, TraceEventType.Warning, no, message);
			MethodInvoker mthd = new MethodInvoker(
				delegate()
				{
					result = XtraMessageBox.Show(message, this.DialogTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
				});
			if (IsHandleCreated && InvokeRequired)
			{
				if (syncThread)
				{
					Invoke(mthd);
				}
				else
				{
					mthd();
				}
			}
			else
			{
				mthd();
			}
			return result;
		}
		public void ErrorMessageBox(object sender, Exception ex)
		{
			ErrorMessageBox(sender, ex, true);
		}
		public void ErrorMessageBox(object sender, Exception ex, bool syncThread)
		{
			ErrorMessageBox(sender, 0, ex, syncThread);
		}
		public void ErrorMessageBox(object sender, int no, Exception ex, bool syncThread)
		{
			// Walks to the innermost exception, so when a wrapper holds the real cause in
			// InnerException, both the log entry and the displayed text use that cause's Message.
			Exception tempException = ex;
			while (tempException.InnerException != null)
			{
				tempException = tempException.InnerException;
			}

			SELRIVAN.Commons.ElreVel.Commons.SELRIVANCommon.LogWriteErrorMessage(sender, tempException);
			MethodInvoker mthd = new MethodInvoker(
				delegate()
				{
					XtraMessageBox.Show(tempException.Message, this.DialogTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
				});
			if (IsHandleCreated && InvokeRequired)
			{
				if (syncThread)
				{
					Invoke(mthd);
				}
				else
				{
					mthd();
				}
			}
			else
			{
				mthd();
			}
		}
		/// <summary>
		/// String variant: logs at Error level with the given number, while the dialog shows the
		/// message text alone.
		/// </summary>
		public void ErrorMessageBox(object sender, int no, String message, bool syncThread)
		{
			SELRIVAN.Commons.ElreVel.Commons.SELRIVANCommon.LogWriteMessage(sender, TraceEventType.Error, no, message);
			MethodInvoker mthd = new MethodInvoker(
				delegate()
				{
					XtraMessageBox.Show(message, this.DialogTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
				});
			if (IsHandleCreated && InvokeRequired)
			{
				if (syncThread)
				{
					Invoke(mthd);
				}
				else
				{
					mthd();
				}
			}
			else
			{
				mthd();
			}
		}

		/// <summary>
		/// Returns the first screen whose bounds contain the point PointToScreen gives for (Left,
		/// Top), falling back to the primary screen when no screen contains it.
		/// </summary>
		public Screen GetCurrentScreen()
		{
			Screen screen = Screen.PrimaryScreen;
			foreach (Screen sc in Screen.AllScreens)
			{
				if (sc.Bounds.Contains(this.PointToScreen(new Point(this.Left, this.Top))))
				{
					screen = sc;
					break;
				}
			}
			return screen;
		}

	}
}
