/*
 * Base form for database screens that groups on-screen controls into named control sets, opens the
 * MBCDBControlBase instances it contains and keeps their mode, enabled state, read-only state and
 * tab stops in step. OpenForm drives a one-time setup: derived classes fill FormControlSets
 * through RegisterFormControlSets, OnRegister handlers run, then each set is disabled and has its
 * events wired. After setup, the main database control is opened, then the remaining ones, and
 * their mode-change events are hooked so one control's mode spreads to the others. Enabling and
 * read-only changes walk WinForms children and DevExpress layout groups recursively, run on the UI
 * thread when needed, and consult the overridable CanEnableByStatus and the permission settings.
 * Permission, closing and user-setting requests are forwarded to the nested database controls or
 * to the parent main form.
 */
using SELRIVAN.Commons.ElreVel.Commons;
using SELRIVAN.Commons.ElreVel.Settings;
using SELRIVAN.Commons.BrilaNor.Interfaces;
using SELRIVAN.Commons.BrilaNor.Windows.Bar;
using SELRIVAN.Commons.BraveLix.Bases.Controls;
using SELRIVAN.Commons.BraveLix.Commons;
using SELRIVAN.Commons.BraveLix.Events;
using SELRIVAN.Commons.BraveLix.Interfaces.Forms;
using System;
using System.Collections;
using System.Data;
using System.Diagnostics;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraLayout;
using DevExpress.XtraLayout.Utils;

namespace SELRIVAN.Commons.BraveLix.Bases.Forms
{
  /// <summary>
  /// DBフォームの基底クラス
  /// </summary>
  /// <remarks>
  /// DBフォームとして必須構成であるメイン、マスタ、処理、明細、検索リストの制御を行います。<br/>
  /// 
  /// <para>
  /// <u>プロパティ一覧</u>
  /// | プロパティ名 | 説明 | デフォルト値 | 備考 |<br/>
  /// | ------------ | ---- | ------------ | ---- |<br/>
  /// | DialogTitle | ダイアログのタイトルを取得します。 | 無し | 親子関係を考慮しての設定したダイアログボックスの文字列を取得します。 |<br/>
  /// | FormControlSets | フォームの状態機械のコレクション | 無し | |<br/>
  /// </para>
  /// 
  /// <para>
  /// <u>メソッド一覧</u>
  /// | メソッド名 | 説明 | 備考 |<br/>
  /// | ------------------- | ---- | ---- |<br/>
  /// | OpenForm | フォームのオープン | 引数としてフォームパラメータを渡す |<br/>
  /// | SetDisableAllControlForInit | 全てのフォームを使用不可に設定する | フォーム上の全てのフォームを使用不可に設定します。 |<br/>
  /// | ControlEnabled | フォームの使用可能を設定する | 引数にフォーム状態機械をセットすることができ又使用可能を制御することができる |<br/>
  /// | OpenFormForControl | フォームを開く | サブコントロールを開く |<br/>
  /// | SetFormModeToOtherControls | 状態更新した時に、全てのコントロールを同期する | 子フォーム間でデータを更新した場合に反映できにくくなるため、親フォームを介して同期を取る。 |<br/>
  /// | GetMBCDBCOntrolBaseArray | MBCDBControlBaseの配列を取得 | SetMBCDBControlBaseArrayを使用しています。 |<br/>
  /// | SetMBCDBControlBaseArray | MBCDBControlBaseの配列の設定 | GetMBCDBCOntrolBaseArrayで呼び出しています |<br/>
  /// | GetSettingValue | 設定情報を取得する | 親のMBCMainFormBaseから取得します。 |<br/>
  /// | SetSettingValue | 設定情報を保存する | 親のMBCMainFormBaseへ保存します。 |<br/>
  /// </para>
  /// 
  /// </remarks>
  public class MBCDBFormBase : BraveLix, IMBCFormPermission
  {

    /// <summary>
    /// フォームの状態機械のコレクション
    /// </summary>
    private Hashtable _FormControlSets
      = new Hashtable();
    /// <summary>
    /// Keys are list names, and SetReadOnlyToMainObject casts them to string and looks for "Main";
    /// each value is a SELRIVANFormControlSet. The table is filled during the first OpenForm and
    /// read by the disabling, closing and read-only loops. The getter hands out the live table, so
    /// callers can add sets directly.
    /// </summary>
    public Hashtable FormControlSets
    {
      get { return _FormControlSets; }
    }
    /// <summary>
    /// 初期化をしたかの変数
    /// </summary>
    private bool _IsFirstInitilizedControl = false;
    /// <summary>
    /// メインコントロール
    /// </summary>
    protected MBCDBControlBase _MainControlBase = null;
    /// <summary>
    /// Null unless a derived class assigns the protected field. In that case OpenFormForControl
    /// falls back to the first MBCDBControlBase found in the control tree, and MergeToolbars does
    /// nothing.
    /// </summary>
    public MBCDBControlBase MainControlBase
    {
      get { return _MainControlBase; }
    }

    /// <summary>
    /// 親ウィンドウを保持するフィールド
    /// </summary>
    private Form _MyParentForm = null;
    /// <summary>
    /// モーダル表示されたMDIの子フォーム 用
    /// </summary>
    public Form MyParentForm
    {
      get
      {
        // An explicitly assigned parent takes precedence over MdiParent, so a form shown modally
        // outside the MDI container can still reach its owner. The result is null when neither is
        // set.
        Form ret = null;
        if (_MyParentForm != null)
        {
          ret = _MyParentForm;
        }
        else if (this.MdiParent != null)
        {
          ret = this.MdiParent;
        }
        return ret;
      }
      set
      {
        _MyParentForm = value;
      }
    }

    private System.ComponentModel.IContainer components = null;

    /// <summary>
    /// コンストラクタ
    /// </summary>
    public MBCDBFormBase()
    {
      this.InitializeComponent();

      // フォームを閉じる時の制御
      try
      {
        // Closing is routed through CanClose, so a nested database control that cannot close yet
        // can veto it by making the handler set Cancel.
        this.FormClosing += new FormClosingEventHandler(this.MBCDBFormBase_FormClosing);

      }
      catch (Exception ex)
      {
        SELRIVANCommon.LogWriteErrorMessage(this, ex);
      }
    }
    /// <summary>
    /// ダイアログボックスの設定値読込（親フォームを自動的に取得）
    /// </summary>
    public override string DialogTitle
    {
      get
      {
        // Resolution order: a BraveLix parent's own DialogTitle (for a parent that is another
        // MBCDBFormBase this repeats the lookup one level up), else a plain parent's Text, else
        // the application name from SELRIVANSettings. The result stays empty or null when the
        // settings instance cannot be created.
        string value = string.Empty;

        Form parentForm = this.MyParentForm;
        BraveLix parentFormBase;
        if (parentForm is BraveLix)
        {
          parentFormBase = (BraveLix)parentForm;
          value = parentFormBase.DialogTitle;
        }
        else if (parentForm != null)
        {
          value = parentForm.Text;
        }

        if (string.IsNullOrEmpty(value))
        {
          SELRIVANSettings settings = (SELRIVANSettings)SELRIVANCommon.CreateInstance("SELRIVANSettings");

          if (settings != null)
          {
            value = settings.ApplicationName;
          }
        }
        return value;
      }
    }

    /// <summary>
    /// メインコントロールの現在行のDataRowを取得する
    /// </summary>
    /// <returns></returns>
    /// <remarks>
    /// Mainコントロールが同期しているコントロールで使用する
    /// </remarks>
    public virtual DataRow GetMainControlCurrentRow()
    {
      // The base form has no notion of a current row and returns null. Derived forms whose
      // controls follow the main control's position supply the row by overriding this.
      DataRow ret = null;

      return ret;
    }

    #region フォーム
    /// <summary>
    /// 権限チェックを行うコントロールの一覧
    /// </summary>
    /// <remarks>
    /// コントロールをキーに、FormName,FormModeを登録する。
    /// ControlEnabledで、FormName,FormModeの値を使用し、権限チェックを行う。
    /// </remarks>
    public Hashtable PermitControls
    {
      get { return _PermitControls; }
    }
    /// <summary>
    /// Each value is itself a Hashtable holding "FormName" (string) and "FormMode" (FormModeEnum).
    /// Both entries must be present with these types, because ControlEnabled casts them directly.
    /// </summary>
    private Hashtable _PermitControls = new Hashtable();


    /// <summary>
    /// 権限チェック用の入力情報を作成する。
    /// </summary>
    /// <returns></returns>
    public virtual Hashtable GetPermissionCodes()
    {
      // The base returns an empty table, so permission checks run with no codes unless a derived
      // form supplies them.
      Hashtable ret = new Hashtable();
      return ret;
    }

    /// <summary>
    /// 管理権限チェックを行う
    /// </summary>
    /// <returns>管理可能(true) | 管理許可なし(false)</returns>
    public virtual bool HasAdminPermission(Hashtable codes)
    {
      bool ret = false;
      // Each of these wrappers only fixes the permission name ("admin", "cdadmin", "manager",
      // "write", "read") and delegates to HasPermission, so an override of HasPermission changes
      // all of them at once.
      ret = this.HasPermission("admin", codes);
      return ret;
    }

    /// <summary>
    /// CD込みの管理権限チェックを行う
    /// </summary>
    /// <returns>CD込みの管理可能(true) | CD込みの管理許可なし(false)</returns>
    public virtual bool HasCDAdminPermission(Hashtable codes)
    {
      bool ret = false;
      ret = this.HasPermission("cdadmin", codes);
      return ret;
    }

    /// <summary>
    /// マネージャー権限チェックを行う
    /// </summary>
    /// <returns>管理可能(true) | 管理許可なし(false)</returns>
    public virtual bool HasManagerPermission(Hashtable codes)
    {
      bool ret = false;
      ret = this.HasPermission("manager", codes);
      return ret;
    }

    /// <summary>
    /// 書き込み権限チェックを行う
    /// </summary>
    /// <returns>書き込み可能(true) | 書き込み強制不可(false)</returns>
    public virtual bool HasWritePermission(Hashtable codes)
    {
      bool ret = false;
      ret = this.HasPermission("write", codes);
      return ret;
    }

    /// <summary>
    /// 読み込み権限チェックを行う
    /// </summary>
    /// <returns>読み込み可能(true) | 読み込み不可(false)</returns>
    public virtual bool HasReadPermission(Hashtable codes)
    {
      bool ret = false;
      ret = this.HasPermission("read", codes);
      return ret;
    }

    /// <summary>
    /// 権限チェックを行う
    /// </summary>
    /// <returns>許可(true) | 不許可(false)</returns>
    /// <remarks>
    /// SELRIVANSettingsの権限情報と、配置されたMBCDBControlBaseの権限情報から
    /// アクセス許可チェックを行います。
    /// </remarks>
    public virtual bool HasPermission(string permissionName, Hashtable codes)
    {
      // The check starts permissive. If the settings instance cannot be created, the form-level
      // check is skipped and only the nested controls decide.
      bool ret = true;

      SELRIVANSettings settings = (SELRIVANSettings)SELRIVANCommon.CreateInstance("SELRIVANSettings");
      // The form is looked up in the settings' permission data under its ClassShortName value.
      string name = this.ClassShortName;

      if (settings != null)
      {
        ret = settings.HasPermission(name, permissionName, codes);
      }

      if (ret)
      {
        // Only the form's direct children are examined, not controls nested inside panels or
        // layout groups. Once one MBCDBControlBase denies, ret stays false and later controls are
        // not asked. Example: settings allow "write", the first child allows it and the second
        // denies it, so the result is false.
        foreach (System.Windows.Forms.Control control in this.Controls)
        {
          if (ret && control is MBCDBControlBase)
          {
            MBCDBControlBase dbControl = (MBCDBControlBase)control;
            ret = dbControl.HasPermission(permissionName, codes);
          }
        }
      }

      return ret;
    }
#endregion

    /// <summary>
    /// 処理開始
    /// </summary>
    /// <param name="formParams">フォームパラメータ</param>
    /// <returns>正常時：true 異常時：false</returns>
    public virtual bool OpenForm(SELRIVANFormControlParams formParams)
    {
      // Convenience overload that opens the form without an initial control.
      return this.OpenForm(formParams, null);
    }
    /// <summary>
    /// 処理開始
    /// </summary>
    /// <param name="formParams">フォームパラメータ</param>
    /// <param name="initControl">初期コントロール</param>
    /// <returns>正常時：true 異常時：false</returns>
    public virtual bool OpenForm(SELRIVANFormControlParams formParams, Control initControl)
    {
      bool ret = false;
      // In the designer nothing is registered or opened and false is returned.
      if (this.DesignMode == false)
      {
        string methodName = "OpenForm";
        SELRIVANCommon.LogWriteStartProcess(this, methodName);
        try
        {
          // FormParams is replaced on every call, while the block below runs only on the first
          // call for this instance.
          this.FormParams = formParams;

          // One-time setup: later OpenForm calls on the same instance reuse the registered sets
          // and only reopen the controls.
          if (_IsFirstInitilizedControl == false)
          {
            Form form = this.FindForm();
            if (form != null)
            {
              // Hooks OnFormClosed on the hosting form so that pending edits on each set's binding
              // source are cancelled when it closes.
              form.FormClosed += this.OnFormClosed;
            }

            // 全てのコントロールにフォームの状態機械を登録
            this.RegisterFormControlSets(formParams);

            // OnRegister handlers run after RegisterFormControlSets and before the loop below, so
            // any sets they add to FormControlSets are also disabled and wired.
            if (OnRegister != null)
            {
              SELRIVANFormControlRegisterEventArgs e
                = new SELRIVANFormControlRegisterEventArgs();
              this.OnRegister(this, e);
            }

            // 全ての状態を初期化
            foreach (DictionaryEntry entry in this.FormControlSets)
            {
              // Each set is disabled before SetFormControlEvent hooks its events, so none of its
              // buttons is usable until something enables it again.
              SELRIVANFormControlSet formControlSet = (SELRIVANFormControlSet)entry.Value;
              this.SetDisableAllControlForInit(formControlSet);
              this.SetFormControlEvent(formControlSet);
            }

            _IsFirstInitilizedControl = true;
          }

          // 画面表示を行います。
          ret = this.OpenFormForControl(formParams, initControl);

          // モード変更時に、他のコントロールへ波及する処理を行います。
          this.SubscribeChangeMode(this);
        }
        catch (Exception ex)
        {
          // Errors are logged and rethrown, so the stop-process log entry below is written only
          // when opening succeeds.
          SELRIVANCommon.LogWriteErrorMessage(this, ex);
          throw ex;
        }
        SELRIVANCommon.LogWriteStopProcess(this, methodName);
      }
      return ret;
    }
    protected virtual void RegisterFormControlSets(SELRIVANFormControlParams formParams)
    {
    }
    protected virtual void SetFormControlEvent(SELRIVANFormControlSet set)
    {
    }

    /// <summary>
    /// `me` is this instance and is always an MBCDBFormBase, so the first branch is taken and the
    /// result equals MyParentForm: an explicit parent, else MdiParent, else null.
    /// </summary>
    public Form GetParentForm()
    {
      Form ret = null;
      Form me = this;

      if (me is MBCDBFormBase)
      {
        ret = ((MBCDBFormBase)me).MyParentForm;
      }
      else if (me != null)
      {
        ret = me.MdiParent;
      }

      return ret;
    }

    /// <summary>
    /// 全てのフォームを使用不可に設定する
    /// </summary>
    public virtual void SetDisableAllControlForInit()
    {
      // Disables every registered set; the per-set overload below does the actual work.
      foreach (DictionaryEntry entry in this.FormControlSets)
      {
        SELRIVANFormControlSet formControlSet = (SELRIVANFormControlSet)entry.Value;
        this.SetDisableAllControlForInit(formControlSet);
      }
    }
    /// <summary>
    /// 全てのフォームを使用不可に設定する
    /// </summary>
    /// <param name="set"></param>
    public virtual void SetDisableAllControlForInit(SELRIVANFormControlSet set)
    {
      // Buttons are disabled through ControlEnabled, so the status checks still run. Abort buttons
      // and progress bars are hidden instead, through ControlObjectVisible.
      this.ControlListEnabled(set, set.FindButtons, false);
      this.ControlListEnabled(set, set.NewButtons, false);
      this.ControlListEnabled(set, set.AddButtons, false);
      this.ControlListEnabled(set, set.UpdateButtons, false);
      this.ControlListEnabled(set, set.UpdateListButtons, false);
      this.ControlListEnabled(set, set.DeleteButtons, false);
      this.ControlListEnabled(set, set.DeleteListButtons, false);
      this.ControlListEnabled(set, set.ViewButtons, false);
      this.ControlListEnabled(set, set.EditButtons, false);
      this.ControlListEnabled(set, set.CancelButtons, false);
      this.ControlListEnabled(set, set.ExportButtons, false);
      this.ControlListVisible(set, set.AbortButtons, false);
      this.ControlListEnabled(set, set.CopyGridButtons, false);
      this.ControlListEnabled(set, set.PasteGridButtons, false);
      this.ControlListVisible(set, set.ProgressBars, false);

      // Every direct child of the form is made read-only under this set, whichever set it belongs
      // to. For IMBCControl objects this also clears the tab stop and records them in the set's
      // LastTabstopDisabledControls.
      foreach (System.Windows.Forms.Control control in this.Controls)
      {
        this.SetReadOnlyToObject(set, control, true);
      }
    }

    /// <summary>
    /// 読取専用の設定を行います
    /// </summary>
    /// <param name="set"></param>
    /// <param name="readOnly">読取専用にする場合true</param>
    protected virtual void SetReadOnly(SELRIVANFormControlSet set, bool readOnly)
    {
      // Tab stops removed by an earlier read-only pass are restored first and the record is
      // cleared. Each pass therefore starts from the normal tab order, and the list only reflects
      // the current pass.
      foreach (Control control in set.LastTabstopDisabledControls)
      {
        this.ChangeTabStop(control, true);
      }
      set.LastTabstopDisabledControls.Clear();

      foreach (object controlObject in set.ControlReadOnlyObjects)
      {
        this.SetReadOnlyToObject(set, controlObject, readOnly);
      }

      // Only the set registered under the list name "Main" also updates the main grid or row view,
      // through SetReadOnlyMainControls.
      if (set.ListName == "Main")
      {
        this.SetReadOnlyMainControls(readOnly);
      }
    }

    /// <summary>
    /// Mainに属する全てのコントロールの編集可能／不可を更新します。
    /// </summary>
    /// <param name="controlObject">コントロールの編集可能／不可を更新したいオブジェクト</param>
    /// <param name="readOnly">読込専用設定（true:読込専用に設定（項目入力不可）,false:項目入力可能に設定）</param>
    /// <remarks>
    /// 部品側の編集可能／不可の変更の参照として使用
    /// </remarks>
    protected void SetReadOnlyToMainObject(object controlObject, bool readOnly)
    {
      // Only the set keyed "Main" is affected; if no such set is registered, nothing changes.
      foreach (DictionaryEntry entry in this.FormControlSets)
      {
        string listName = (string)entry.Key;
        if (listName.Equals("Main"))
        {
          SELRIVANFormControlSet formControlSet =
            (SELRIVANFormControlSet)entry.Value;
          this.SetReadOnlyToObject(formControlSet, controlObject, readOnly);
        }
      }
    }

    /// <summary>
    /// Control、LayoutControlGroupなどのオブジェクトを使用し、
    /// SetEnabled、SetReadOnly等を行う。
    /// </summary>
    /// <param name="set">フォーム機械</param>
    /// <param name="controlObject">コントロールのオブジェクト</param>
    /// <param name="readOnly">読取専用設定（true:読取専用に設定,false:読取専用を解除）</param>
    protected void SetReadOnlyToObject(
      SELRIVANFormControlSet set
      , object controlObject
      , bool readOnly)
    {
      // The work is wrapped in a delegate so it can run on the UI thread below. readOnly is
      // captured by the delegate and may be forced to true inside it.
      MethodInvoker method = delegate
      {
        bool isTabStop = false;
        ArrayList lastTabstopDisabledControls =
          set.LastTabstopDisabledControls;

        // When CanEnableByStatus refuses, the object becomes read-only whatever was requested. The
        // base implementation refuses nothing.
        bool canEnable = this.CanEnableByStatus(controlObject, set);
        if (canEnable == false)
        {
          // readOnlyを強制的にtrueにする
          readOnly = true;
        }

        if (controlObject is IMBCReadableControl)
        {
          // SetReadOnlyメソッドによる各コントロール側の判定
          IMBCReadableControl readableControl =
            (IMBCReadableControl)controlObject;
          // IMBCReadableControl objects handle their own read-only state and keep their tab stop.
          // SetReadOnly is called only when the state actually changes.
          if (readableControl.IsReadOnly() != readOnly)
          {
            readableControl.SetReadOnly(readOnly);
          }
        }
        else if (controlObject is IMBCControl)
        {
          IMBCControl dbControl = (IMBCControl)controlObject;
          // For IMBCControl, read-only means disabled, so IsEnabled equal to readOnly signals a
          // mismatch. Example: IsEnabled true with readOnly true calls SetEnabled(false).
          if (dbControl.IsEnabled() == readOnly)
          {
            dbControl.SetEnabled(!readOnly);
          }
          isTabStop = true;
        }

        // Only IMBCControl objects reach here with isTabStop set. When read-only they lose their
        // tab stop and are recorded once in the set's list, so SetReadOnly can restore them later.
        if (readOnly && isTabStop != false)
        {
          // TabStopを外し、Ｔａｂキーで移動できないようにする
          this.ChangeTabStop(controlObject, false);

          if (!lastTabstopDisabledControls.Contains(controlObject))
          {
            lastTabstopDisabledControls.Add(controlObject);
          }
        }
        else if (!readOnly)
        {
          // When unlocking, the tab stop is restored only for objects this set recorded earlier.
          // The record itself is cleared by SetReadOnly, not here.
          if (isTabStop
            && lastTabstopDisabledControls.Contains(controlObject))
          {
            // TabStopを元に戻し、読み取り専用を解除する
            this.ChangeTabStop(controlObject, true);
          }
        }

        // 子コントロールへの反映
        if (controlObject is Control)
        {
          Control parentControl = (Control)controlObject;
          // Recursion stops at nested MBCDBControlBase instances, so their contents are left to
          // them. Every other child receives the same, possibly forced, readOnly value.
          if (parentControl.Controls.Count > 0)
          {
            foreach (Control control in parentControl.Controls)
            {
              if (!(control is MBCDBControlBase))
              {
                this.SetReadOnlyToObject(set, control, readOnly);
              }
            }
          }
        }
        // Group内に構成されているItemのSetReadOnly呼出し
        else if (controlObject is LayoutControlGroup)
        {
          LayoutControlGroup LayoutControlGroup
            = (LayoutControlGroup)controlObject;
          // A layout group is walked item by item: control items recurse on their hosted control
          // (again skipping MBCDBControlBase), and nested groups recurse on the group itself.
          for (int i = 0; i < LayoutControlGroup.Count; i++)
          {
            BaseLayoutItem item = LayoutControlGroup[i];
            if (item is LayoutControlItem)
            {
              LayoutControlItem LayoutControlItem
                = (LayoutControlItem)item;
              if (LayoutControlItem.Control != null
                && !(LayoutControlItem.Control is MBCDBControlBase))
              {
                this.SetReadOnlyToObject(set, LayoutControlItem.Control
                  , readOnly);
              }
            }
            else if (item is LayoutControlGroup)
            {
              this.SetReadOnlyToObject(set, item, readOnly);
            }
          }
        }
      };

      // Invoke is used only when the handle exists and another thread is calling. Before the
      // handle is created the delegate runs directly on the caller's thread, because
      // Control.Invoke cannot run without a handle.
      if (this.IsHandleCreated && this.InvokeRequired)
      {
        this.Invoke(method);
      }
      else
      {
        method();
      }
    }

    /// <summary>
    /// タブストップの制御を行います。
    /// </summary>
    /// <param name="controlObject">controlObjectで指定したオブジェクトのTabStopを設定します。</param>
    /// <param name="tabStop">tabStop</param>
    /// <remarks>
    /// IMBCControlを継承しているオブジェクトはIMBCControlのSetTabStopで処理します。
    /// それ以外はSystem.Windows.Forms.ControlのTabStopの値を更新します。
    /// </remarks>
    protected virtual void ChangeTabStop(object controlObject, bool tabStop)
    {
      // The object must be an IMBCControl or a Control; for any other type the cast throws
      // InvalidCastException.
      MethodInvoker method = delegate
      {
        if (controlObject is IMBCControl)
        {
          IMBCControl selrivanControl = (IMBCControl)controlObject;
          selrivanControl.SetTabStop(tabStop);
        }
        else
        {
          Control control = (Control)controlObject;
          control.TabStop = tabStop;
        }
      };

      if (this.IsHandleCreated && this.InvokeRequired)
      {
        this.Invoke(method);
      }
      else
      {
        method();
      }
    }


    /// <summary>
    /// 使用可能に設定する
    /// </summary>
    /// <param name="set">フォーム機械</param>
    /// <param name="controlObject">コントロールのオブジェクト</param>
    /// <param name="enabled">使用可能にする場合true</param>
    protected virtual void ControlEnabled(SELRIVANFormControlSet set
        , object controlObject, bool enabled)
    {
      // Enabling is gated twice: by CanEnableByStatus and, for objects listed in PermitControls,
      // by the user's permission on the stored form name. A request to disable skips both checks.
      bool canEnable = this.CanEnableByStatus(controlObject, set);
      if (canEnable == false)
      {
        enabled = false;
      }

      if (enabled)
      {
        if (enabled && this.PermitControls.Contains(controlObject))
        {
          Hashtable controlConfigs =
            (Hashtable)this.PermitControls[controlObject];
          string formName = (string)controlConfigs["FormName"];
          SELRIVANCommon.FormModeEnum formMode
            = (SELRIVANCommon.FormModeEnum)controlConfigs["FormMode"];

          Hashtable codes = this.GetPermissionCodes();
          SELRIVANSettings settings =
            (SELRIVANSettings)SELRIVANCommon.CreateInstance("SELRIVANSettings");
          // Without a settings instance the permission lookup is skipped and the requested enabled
          // state is kept.
          if (settings != null)
          {
            string levelName = string.Empty;
            // Add and Update modes need "write"; View and every other mode need "read". Example: a
            // button registered with FormMode Update is enabled only if the settings grant "write"
            // on its FormName.
            switch (formMode)
            {
              case SELRIVANCommon.FormModeEnum.Add:
              case SELRIVANCommon.FormModeEnum.Update:
                levelName = "write";
                break;
              case SELRIVANCommon.FormModeEnum.View:
              default:
                levelName = "read";
                break;
            }

            bool permitted
              = settings.HasPermission(formName, levelName, codes);

            if (!permitted)
            {
              // ユーザ設定上で許可されてない場合はenabledをfalseにする。
              enabled = false;
            }
          }
        }
      }

      // The final value is applied through ControlEnabledMethod, which also covers toolbar, bar
      // and layout items.
      this.ControlEnabledMethod(set, controlObject, enabled);
    }
    /// <summary>
    /// コントロールの使用の可否のリストを制御
    /// </summary>
    /// <param name="set">フォームの状態機械</param>
    /// <param name="list">フォームの状態機械で使用しているリスト</param>
    /// <param name="enabled">使用可否のフラグ</param>
    protected void ControlListEnabled(SELRIVANFormControlSet set
      , System.Collections.ArrayList list, bool enabled)
    {
      foreach (object controlObject in list)
      {
        this.ControlEnabled(set, controlObject, enabled);
      }
    }

    /// <summary>
    /// コントロールの表示の可否のリストを制御
    /// </summary>
    /// <param name="set">フォームの状態機械</param>
    /// <param name="list">フォームの状態機械で使用しているリスト</param>
    /// <param name="visible">表示のフラグ</param>
    protected void ControlListVisible(SELRIVANFormControlSet set
      , System.Collections.ArrayList list, bool visible)
    {
      foreach (object controlObject in list)
      {
        this.ControlObjectVisible(set, controlObject, visible);
      }
    }

    /// <summary>
    /// コントロールの表示の可否を制御
    /// </summary>
    /// <param name="set">フォームの状態機械</param>
    /// <param name="controlObject">コントロールのオブジェクト</param>
    /// <param name="visible">表示のフラグ</param>
    protected void ControlObjectVisible(SELRIVANFormControlSet set
      , object controlObject, bool visible)
    {
      MethodInvoker method = delegate
      {
        // A status refusal hides the object even when visible was requested.
        bool canEnable = this.CanEnableByStatus(controlObject, set);
        if (canEnable == false)
        {
          visible = false;
        }

        // Each object kind uses its own visibility API: Controls, ToolStripItems and Bars take a
        // boolean, while DevExpress bar and layout items take Always or Never. Objects of any
        // other type are ignored without error.
        if (controlObject is Control)
        {
          Control control = (Control)controlObject;
          control.Visible = visible;
        }
        else if (controlObject is ToolStripItem)
        {
          ToolStripItem item = (ToolStripItem)controlObject;
          item.Visible = visible;
        }
        else if (controlObject is BarButtonItem)
        {
          BarButtonItem item = (BarButtonItem)controlObject;
          item.Visibility
            = visible ? BarItemVisibility.Always : BarItemVisibility.Never;
        }
        else if (controlObject is BarCheckItem)
        {
          BarCheckItem item = (BarCheckItem)controlObject;
          item.Visibility
            = visible ? BarItemVisibility.Always : BarItemVisibility.Never;
        }
        else if (controlObject is LayoutControlItem)
        {
          LayoutControlItem item = (LayoutControlItem)controlObject;
          item.Visibility
            = visible ? LayoutVisibility.Always :
            LayoutVisibility.Never;
        }
        else if (controlObject is LayoutControlGroup)
        {
          LayoutControlGroup item = (LayoutControlGroup)controlObject;
          item.Visibility
            = visible ? LayoutVisibility.Always
            : LayoutVisibility.Never;
        }
        else if (controlObject is BarEditItem)
        {
          BarEditItem item = (BarEditItem)controlObject;
          item.Visibility
            = visible ? BarItemVisibility.Always : BarItemVisibility.Never;
        }
        else if (controlObject is Bar)
        {
          Bar item = (Bar)controlObject;
          item.Visible = visible;
        }
      };
      if (this.IsHandleCreated && this.InvokeRequired)
      {
        this.Invoke(method);
      }
      else
      {
        method();
      }
    }

    private void ControlEnabledMethod(SELRIVANFormControlSet set
    , object controlObject, bool enabled)
    {
      MethodInvoker method = delegate
      {
        try
        {
          // Nothing is switched while the form is disposing, so calls made during teardown leave
          // the controls alone.
          if (!this.Disposing)
          {
            try
            {
              // Readable controls are switched through SetReadOnlyToObject with the inverted flag,
              // so for them disabled means read-only rather than Enabled=false. The cast requires
              // such objects to also be Controls.
              if (controlObject is IMBCReadableControl)
              {
                Control control = (Control)controlObject;
                this.SetReadOnlyToObject(set, control, !enabled);
              }
              else if (controlObject is Control)
              {
                Control control = (Control)controlObject;

                // Panels and GroupBoxes keep their own Enabled value so their children can be
                // switched one by one below; in WinForms a disabled container also disables
                // everything inside it.
                if (!(controlObject is System.Windows.Forms.Panel)
                  && !(control is System.Windows.Forms.GroupBox)
                  && controlObject is Control
                  && control.Enabled != enabled)
                {
                  control.Enabled = enabled;
                }

                // Children go back through ControlEnabled, so each one gets its own status and
                // permission check. Nested MBCDBControlBase instances are skipped.
                if (control.Controls.Count > 0)
                {
                  foreach (Control childControl in control.Controls)
                  {
                    if (!(childControl is MBCDBControlBase))
                    {
                      this.ControlEnabled(set, childControl, enabled);
                    }
                  }
                }
              }
              else if (controlObject is ToolStripItem)
              {
                ToolStripItem secondControl = (ToolStripItem)controlObject;
                if (secondControl.Enabled != enabled)
                {
                  secondControl.Enabled = enabled;
                }
              }
              else if (controlObject is BarButtonItem)
              {
                BarButtonItem secondControl = (BarButtonItem)controlObject;
                if (secondControl.Enabled != enabled)
                {
                  secondControl.Enabled = enabled;
                }
              }
              else if (controlObject is BarCheckItem)
              {
                BarCheckItem secondControl = (BarCheckItem)controlObject;
                if (secondControl.Enabled != enabled)
                {
                  secondControl.Enabled = enabled;
                }
              }
              else if (controlObject is LayoutControlGroup)
              {
                // For layout groups, hosted controls are toggled through read-only (disabled
                // becomes read-only) and nested groups recurse into this method. The group items
                // themselves are not disabled.
                LayoutControlGroup LayoutControlGroup
                  = (LayoutControlGroup)controlObject;
                for (int i = 0; i < LayoutControlGroup.Count; i++)
                {
                  BaseLayoutItem item = LayoutControlGroup[i];
                  if (item is LayoutControlItem)
                  {
                    LayoutControlItem LayoutControlItem
                      = (LayoutControlItem)item;
                    if (LayoutControlItem.Control != null
                      && !(LayoutControlItem.Control is MBCDBControlBase))
                    {
                      this.SetReadOnlyToObject(set
                        , LayoutControlItem.Control, !enabled);
                    }
                  }
                  else if (item is LayoutControlGroup)
                  {
                    this.ControlEnabledMethod(set, item, enabled);
                  }
                }
              }
            }
            catch (Exception ex)
            {
              // A failure while switching one object is logged as a warning and swallowed, so one
              // faulty control does not stop a list pass. The outer catch shows a message box for
              // errors outside this block.
              SELRIVANCommon.LogWriteMessage(
                this
                , TraceEventType.Warning
                , ex.Message
              );
            }
          }
        }
        catch (Exception ex)
        {
          this.ErrorMessageBox(this, ex);
        }
      };

      if (this.IsHandleCreated && this.InvokeRequired)
      {
        this.Invoke(method);
      }
      else
      {
        method();
      }
    }

    #region コントロール内でのフォームの制御
    /// <summary>
    /// フォームを開く
    /// </summary>
    /// <param name="formParams">フォームパラメータ</param>
    /// <returns>正常時：true 異常時：false</returns>
    protected virtual bool OpenFormForControl(SELRIVANFormControlParams formParams, Control initControl)
    {
      // Opens the main control with the caller's parameters, then each other database control with
      // derived parameters. Because ret is chained, the first failure stops the remaining controls
      // from being opened.
      bool ret = true;
      MBCDBControlBase mainControl = null;

      // 各コントロールを読み込みます。
      ArrayList selrivanDBControlBaseArray
        = this.GetMBCDBCOntrolBaseArray();

      // Without an assigned MainControlBase, the first MBCDBControlBase in depth-first Controls
      // order becomes the main control.
      if (this.MainControlBase != null)
      {
        mainControl = this.MainControlBase;
      }
      else if (selrivanDBControlBaseArray.Count > 0)
      {
        mainControl = (MBCDBControlBase)selrivanDBControlBaseArray[0];
      }

      if (mainControl != null)
      {
        ret = mainControl.OpenControl(formParams);
      }

      // Sub-controls get View only when the form opens in View; any other form mode opens them
      // with None, keeping the same codes. Example: a form opened with Update gives its
      // sub-controls None.
      SELRIVANCommon.FormModeEnum mode = SELRIVANCommon.FormModeEnum.None;
      if (formParams.FormMode == SELRIVANCommon.FormModeEnum.View)
      {
        mode = SELRIVANCommon.FormModeEnum.View;
      }
      SELRIVANFormControlParams subformParams
        = new SELRIVANFormControlParams(mode, formParams.Codes);

      foreach (MBCDBControlBase mBCDBControlBase
        in selrivanDBControlBaseArray)
      {
        // The main control is also in the array, so this check keeps it from being opened twice.
        if (!mBCDBControlBase.Equals(mainControl))
        {
          if (ret)
          {
            ret = mBCDBControlBase.OpenControl(subformParams);
          }
        }
      }

      return ret;
    }
    #endregion

    /// <summary>
    /// フォームの状態機械の登録時の動き
    /// </summary>
    public event SELRIVANFormControlRegisterEventHandler OnRegister;
    /// <summary>
    /// モード更新時の動き
    /// </summary>
    public event SELRIVANFormControlActionEventHandler OnAction;
    /// <summary>
    /// OnActionイベントを発生させます。
    /// </summary>
    /// <param name="sender">sender</param>
    /// <param name="e">e</param>
    private void dbControl_OnAction(
      object sender
      , SELRIVANFormControlActionEventArgs e)
    {
      // Forwards the event to OnAction subscribers with the original sender; nothing happens when
      // there are none.
      if (this.OnAction != null)
      {
        this.OnAction(sender, e);
      }
    }

    /// <summary>
    /// システムにおいて、モードチェンジのイベント登録 再起処理を行う。
    /// </summary>
    /// <param name="control"></param>
    protected virtual void SubscribeChangeMode(Control control)
    {
      // Recurses through the whole WinForms tree, including inside nested MBCDBControlBase
      // instances, and attaches dbControl_OnChangeMode to each database control found. This runs
      // on every OpenForm call, and each attached handler propagates a mode change once.
      if (control != null)
      {
        if (control is MBCDBControlBase)
        {
          MBCDBControlBase dbControl = (MBCDBControlBase)control;
          dbControl.OnChangeMode
            += new SELRIVANFormControlChangeModeEventHandler(
              this.dbControl_OnChangeMode);
        }
        foreach (Control childControl in control.Controls)
        {
          this.SubscribeChangeMode(childControl);
        }
      }
    }

    /// <summary>
    /// モードチェンジの処理 
    /// <para>-*-*-*-*-*-*-*-*-*-*-*-*-*-*-*-*-*-*-*-*-*-*-*-*-*-*-</para>
    /// モードチェンジクラスが起動したユーザコントロールの対して、処理を行う。
    /// ここで登録した処理は、初期表示後にモードチェンジの処理を行うと起動します。
    /// </summary>
    /// <param name="sender">sender</param>
    /// <param name="e">e</param>
    protected void dbControl_OnChangeMode(
      object sender
      , SELRIVANFormControlChangeModeEventArgs e)
    {
      // A mode change raised by any nested database control is pushed to the others. Errors are
      // shown in a message box instead of reaching the control that raised the change.
      try
      {
        // 他のコントロールへモードを反映
        this.SetFormModeToOtherControls(sender, e.FormMode);
      }
      catch (Exception ex)
      {
        this.ErrorMessageBox(this, ex);
      }
    }

    /// <summary>
    /// 状態更新した時に、全てのコントロールを同期する
    /// </summary>
    /// <param name="sender">アクションを行ったコントロール</param>
    /// <param name="formMode">アクションを行ったコントロールのモード</param>
    /// <remarks>
    /// ○使用例
    /// ＊親子で使用するサブフォーム上で、呼び出す場合
    /// １）呼び出し条件
    /// FormModeが更新した場合に、同期をとる。
    /// ２）内容
    /// 存在する全てのサブフォームのSetFormModeメソッドを呼び出す
    /// </remarks>
    protected virtual void SetFormModeToOtherControls(
      object sender
      , SELRIVANCommon.FormModeEnum formMode)
    {
      try
      {
        // Uses the same mapping as at open time: View stays View and every other mode becomes
        // None. Example: one control enters Update, and every other control sets None on its main
        // set.
        SELRIVANCommon.FormModeEnum currFormMode
          = SELRIVANCommon.FormModeEnum.None;
        if (formMode == SELRIVANCommon.FormModeEnum.View)
        {
          currFormMode = SELRIVANCommon.FormModeEnum.View;
        }

        try
        {
          ArrayList list = this.GetMBCDBCOntrolBaseArray();
          foreach (MBCDBControlBase selrivanDBControlBase in list)
          {
            // The control that raised the change is left out so its own mode is not overwritten.
            if (!(selrivanDBControlBase.Equals(sender)))
            {
              SELRIVANFormControlSet mainFormControlSet =
                selrivanDBControlBase.GetMainFormControlSet();
              selrivanDBControlBase.SetFormMode(
                mainFormControlSet
                , currFormMode, true, false);
            }
          }
        }
        catch (Exception ex)
        {
          this.ErrorMessageBox(this, ex);
        }
      }
      catch (Exception ex)
      {
        this.ErrorMessageBox(this, ex);
      }
    }

    /// <summary>
    /// MBCDBControlBaseの配列を取得
    /// </summary>
    /// <returns></returns>
    /// <remarks>
    /// SetMBCDBControlBaseArrayを使用して取得します。
    /// </remarks>
    public ArrayList GetMBCDBCOntrolBaseArray()
    {
      // Builds a fresh list on every call by walking from the form itself, so the result includes
      // controls added since the last call. Order is depth-first, following each parent's Controls
      // order.
      ArrayList ret = new ArrayList();

      this.SetMBCDBControlBaseArray(ret, this);

      return ret;
    }

    /// <summary>
    /// MBCDBControlBaseの配列を取得
    /// </summary>
    /// <param name="array">配列</param>
    /// <param name="control">コントロール</param>
    /// <remarks>
    /// 本処理の内容は、再起処理を行う。
    /// GetMBCDBCOntrolBaseArrayで呼び出しています。
    /// </remarks>
    protected void SetMBCDBControlBaseArray(ArrayList array, object control)
    {
      // Unlike the enabling and read-only walks, this walk continues into nested MBCDBControlBase
      // instances, so database controls placed inside other database controls are also collected.
      if (control is Control)
      {
        Control parentControl = (Control)control;

        // 自分自身がMBCDBControlBaseかチェック
        if (parentControl is MBCDBControlBase)
        {
          // Array内に含まれていないか確認
          if (!array.Contains(parentControl))
          {
            array.Add(parentControl);
          }
        }

        // 子コントロールの走査
        foreach (Control child in parentControl.Controls)
        {
          //配置されている場合は探査する。
          this.SetMBCDBControlBaseArray(array, child);
        }
      }
      else if (control is LayoutControlGroup)
      {
        // A layout group is not a Control, so its items are walked explicitly: hosted controls and
        // nested groups recurse.
        LayoutControlGroup layoutControlGroup =
          (LayoutControlGroup)control;

        for (int i = 0; i < layoutControlGroup.Count; i++)
        {
          BaseLayoutItem item = layoutControlGroup[i];
          if (item is LayoutControlItem)
          {
            LayoutControlItem layoutControlItem = (LayoutControlItem)item;
            if (layoutControlItem.Control != null)
            {
              this.SetMBCDBControlBaseArray(array, layoutControlItem.Control);
            }
          }
          else if (item is LayoutControlGroup)
          {
            this.SetMBCDBControlBaseArray(array, item);
          }
        }
      }
    }

    /// <summary>
    /// フォーム・ユーザーコントロールを使用可能にするかを取得
    /// </summary>
    /// <param name="controlObject">フォーム・ユーザーコントロール</param>
    /// <returns>
    /// フォーム・ユーザーコントロールが使用可能な場合、trueを返す。
    /// </returns>
    protected virtual bool CanEnableByStatus(object controlObject
      , SELRIVANFormControlSet set)
    {
      // The base allows every object. ControlEnabled, ControlObjectVisible and SetReadOnlyToObject
      // all consult this method, so an override can veto enabling, visibility and editing for each
      // object and set.
      bool ret = true;
      return ret;
    }

    /// <summary>
    /// Mainフォームを管理するクラスのメインの部品（グリッド・行ビュー）の編集可能／不可の制御を行います。
    /// </summary>
    /// <param name="readOnly">読込専用設定（true:読込専用に設定（項目入力不可）,false:項目入力可能に設定）</param>
    /// <remarks>
    /// 本処理の内容は、Mainフォームを管理するクラスでのみ使用します。
    /// SetReadOnlyで使用しています。
    /// </remarks>
    protected virtual void SetReadOnlyMainControls(bool readOnly)
    {
    }

    /// <summary>
    /// 設定情報を取得する
    /// </summary>
    /// <param name="name"></param>
    /// <returns></returns>
    public string GetSettingValue(string name)
    {
      // The parent comes from GetParentForm, that is MyParentForm or else MdiParent. A form shown
      // modally must have MyParentForm set to reach the user settings.
      string ret = null;
      Form parent = this.GetParentForm();

      // User settings exist only through an SELRIVANMainFormBase parent. Without one, reads return
      // null and writes are dropped, with a warning logged.
      if (parent is SELRIVANMainFormBase)
      {
        SELRIVANMainFormBase mainForm = (SELRIVANMainFormBase)parent;
        ret = mainForm.GetSettingValue(name);
      }
      else
      {
        SELRIVANCommon.LogWriteMessage(this, TraceEventType.Warning, "SELRIVANMainFormBaseが見つからないため、ユーザ設定が読み込めませんでした。");
      }

      return ret;
    }

    public void SetSettingValue(string name, string value)
    {
      // Uses the same parent lookup as GetSettingValue.
      Form parent = this.GetParentForm();

      if (parent is SELRIVANMainFormBase)
      {
        SELRIVANMainFormBase mainForm = (SELRIVANMainFormBase)parent;
        mainForm.SetSettingValue(name, value);
      }
      else
      {
        SELRIVANCommon.LogWriteMessage(this, TraceEventType.Warning, "SELRIVANMainFormBaseが見つからないため、ユーザ設定が保存できませんでした。");
      }
    }

    /// <summary>
    /// 処理終了時に呼び出される処理
    /// </summary>
    /// <param name="sender">sender</param>
    /// <param name="e">FormClosedEventArgs</param>
    protected virtual void OnFormClosed(object sender
      , FormClosedEventArgs e)
    {
      try
      {
        // Cancels any pending edit on each set's list binding source, so uncommitted changes are
        // not committed once the form has closed. Sets without a binding source are skipped.
        foreach (DictionaryEntry entry in this.FormControlSets)
        {
          SELRIVANFormControlSet formControlSet
            = (SELRIVANFormControlSet)entry.Value;
          if (formControlSet.ListBindingSource != null)
          {
            formControlSet.ListBindingSource.CancelEdit();
          }
        }
      }
      catch (Exception ex)
      {
        this.ErrorMessageBox(this, ex);
      }
    }

    /// <summary>
    /// 処理終了時に呼び出される処理
    /// </summary>
    /// <param name="sender">sender</param>
    /// <param name="e">FormClosingEventArgs</param>
    /// <remarks>
    /// CanCloseメソッドで閉じることが出来ない場合、クローズをキャンセルします。
    /// </remarks>
    protected virtual void MBCDBFormBase_FormClosing(object sender, FormClosingEventArgs e)
    {
      try
      {
        // If CanClose throws, the error is shown and the close goes ahead, because Cancel is left
        // unchanged.
        if (!CanClose())
        {
          e.Cancel = true;
        }
      }
      catch (Exception ex)
      {
        this.ErrorMessageBox(this, ex);
      }
    }

    /// <summary>
    /// 閉じることが可能かを取得する
    /// </summary>
    /// <returns>
    /// 処理中は閉じることが出来ない
    /// </returns>
    public virtual bool CanClose()
    {
      // True only if every collected database control agrees; once one returns false, the rest are
      // not asked. A form with no database controls can always close.
      bool ret = true;

      ArrayList list = this.GetMBCDBCOntrolBaseArray();
      foreach (MBCDBControlBase dbControl in list)
      {
        if (ret)
        {
          // 閉じることが可能かを取得する
          ret = dbControl.CanClose();
        }
      }
      return ret;
    }

    /// <summary>
    /// 配置された全てのMBCDBControlBaseのSetCanCloseFormを呼び出す
    /// </summary>
    public virtual void SetCanCloseForm()
    {
      // Every collected control is called, with no early exit.
      ArrayList list = this.GetMBCDBCOntrolBaseArray();
      foreach (MBCDBControlBase dbControl in list)
      {
        dbControl.SetCanCloseForm();
      }
    }

    /// <summary>
    /// ツールバーのマージ
    /// </summary>
    /// <param name="manager"></param>
    /// <param name="merge"></param>
    public virtual void MergeToolbars(SELRIVANBarManager manager, bool merge)
    {
      try
      {
        // Only the main control's toolbars are merged. With no MainControlBase assigned nothing
        // happens, even if other database controls exist.
        if (this.MainControlBase != null)
        {
          this.MainControlBase.MergeToolbars(manager, merge);
        }
      }
      catch (Exception ex)
      {
        ErrorMessageBox(this, ex);
      }
    }

    /// <summary>
    /// 使用中のリソースをすべてクリーンアップします。
    /// </summary>
    /// <param name="disposing">マネージ リソースが破棄される場合 true</param>
    protected override void Dispose(bool disposing)
    {
      // components is disposed only on an explicit Dispose call, not from a finalizer.
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    /// <summary>
    /// Designer-style setup: a fixed 284×262 client size and inherited auto-scaling, with layout
    /// suspended while the properties are set.
    /// </summary>
    private void InitializeComponent()
    {
      this.SuspendLayout();
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
      this.ClientSize = new System.Drawing.Size(284, 262);
      this.Name = "MBCDBFormBase";
      this.Text = "MBCDBFormBase";
      this.ResumeLayout(false);
    }
  }
}
