/*
 * Edits one row of the remote desktop setting table: capture folder and file-name pattern,
 * settings password, update interval, connection version, UI language, and alert mail with its
 * SMTP server. A caller passes OpenForm a Hashtable that may hold a row under "DataRow"; OpenForm
 * loads that row, or a new blank one, and fills the drop-down lists. Most editors are data-bound
 * to that row through bindingSourceSelected, but the update interval and the password confirmation
 * box are not and are handled by hand. On OK, IsValid checks the inputs, the interval is written
 * into the row, and the row is published through ReturnCodes under "DataRow".
 */
using System;
using System.Collections;
using System.Windows.Forms;
using SELRIVAN.Commons.ElreVel.Commons;
using SELRIVAN.Commons.ElreVel.Datasets;
using SELRIVAN.Commons.BrilaNor.Windows.Layout;
using SELRIVAN.Commons.BraveLix.Commons;
using System.IO;
using System.Drawing.Imaging;
using SELRIVAN.Applications.SELRIVANRemoteDesktop.PelveNor.Common;
using SELRIVAN.Applications.SELRIVANRemoteDesktop.PelveNor.RemoteDesktop;
using SELRIVAN.Commons.BrateLix.SMTP;
using DevExpress.XtraEditors;

namespace SELRIVAN.Applications.SELRIVANRemoteDesktop.IxneNo.RemoteDesktop
{
  /// <summary>
  /// リモートデスクトップのシステム環境設定フォーム
  /// </summary>
  public class RemoteDesktopSystemSettingForm : SELRIVAN.Commons.BraveLix.Bases.Forms.BraveLix
  {
    #region Declare

    /// <summary>
    /// リターンコード
    /// </summary>
    private System.Collections.Hashtable _ReturnCodes = new System.Collections.Hashtable();

    /// <summary>
    /// Owns the binding sources created with it in InitializeComponent and is disposed in Dispose.
    /// </summary>
    private System.ComponentModel.IContainer components;

    private SELRIVANLayoutControl selrivanLayoutControl1;

    private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;

    /// <summary>
    /// Connects every bound editor to SettingTable of dataSetSelected; its Current row is the one
    /// that is edited and returned.
    /// </summary>
    private System.Windows.Forms.BindingSource bindingSourceSelected;

    private SELRIVAN.Commons.BrilaNor.Windows.Input.SELRIVANTextEdit dataCapturePath;

    private SELRIVAN.Commons.BrilaNor.Windows.Input.SELRIVANTextEdit dataCaptureFileFormat;

    private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;

    private SELRIVAN.Commons.BrilaNor.Windows.Input.SELRIVANPanelControl selrivanPanelControl1;

    private SELRIVAN.Commons.BrilaNor.Windows.Input.SELRIVANButton buttonOK;

    private SELRIVAN.Commons.BrilaNor.Windows.Input.SELRIVANPanelControl selrivanPanelControl2;

    private SELRIVAN.Commons.BrilaNor.Windows.Input.SELRIVANPanelControl selrivanPanelControl3;

    private SELRIVAN.Commons.BrilaNor.Windows.Input.SELRIVANButton buttonCancel;

    /// <summary>
    /// Holds two tab pages: general settings (language, password, capture, update, version) and
    /// alert mail with its SMTP group.
    /// </summary>
    private DevExpress.XtraLayout.TabbedControlGroup tabbedControlGroup1;

    private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup2;

    private DevExpress.XtraLayout.LayoutControlItem layoutCaptureFileFormat;

    private DevExpress.XtraLayout.LayoutControlItem layoutCapturePath;
    private TableLayoutPanel tableLayoutPanel2;
    private PictureBox pictureBox1;
    /// <summary>
    /// Bound to AutoSwitchInterval, but its layout item has Visibility Never, so it is not shown.
    /// </summary>
    private SELRIVAN.Commons.BrilaNor.Windows.Input.SELRIVANButtonEdit dataAutoSwitchInterval;
    private DevExpress.XtraLayout.LayoutControlItem layoutAutoSwitchInterval;
    /// <summary>
    /// Holds the single row being edited; it is cleared at the start of each OpenForm.
    /// </summary>
    private SELRIVAN.Applications.SELRIVANRemoteDesktop.PelveNor.RemoteDesktop.SELRIVANRemoteDesktopSettingDataSet dataSetSelected;
    private SELRIVAN.Commons.BrilaNor.Windows.Input.SELRIVANButton buttonViewPath;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
    private FolderBrowserDialog folderBrowserDialog1;
    /// <summary>
    /// Confirmation box with no data binding; it is only compared against dataPassword in IsValid.
    /// </summary>
    private SELRIVAN.Commons.BrilaNor.Windows.Input.SELRIVANTextEdit dataPassword2;
    /// <summary>
    /// Bound to the SettingFilePassword2 column, which OpenForm clears before loading.
    /// </summary>
    private SELRIVAN.Commons.BrilaNor.Windows.Input.SELRIVANTextEdit dataPassword;
    private DevExpress.XtraLayout.LayoutControlItem layoutPassword;
    private DevExpress.XtraLayout.LayoutControlItem layoutPassword2;
    private SELRIVAN.Commons.BrilaNor.Windows.Input.SELRIVANCheckEdit dataAutoUpdate;
    private DevExpress.XtraLayout.LayoutControlItem layoutAutoUpdate;
    /// <summary>
    /// Unbound day count: OpenForm fills it from the row or the default, and buttonOK_Click turns
    /// it back into UpdateIntervalTime.
    /// </summary>
    private SELRIVAN.Commons.BrilaNor.Windows.Input.SELRIVANButtonEdit dataUpdateInterval;
    private DevExpress.XtraLayout.LayoutControlItem layoutUpdateInterval;
    private SELRIVAN.Commons.BrilaNor.Windows.Input.SELRIVANLookUpEdit dataMBCRDCVersionNo;
    private DevExpress.XtraLayout.LayoutControlItem layoutMBCRDCVersionNo;
    /// <summary>
    /// Source of the connection version list filled in OpenForm.
    /// </summary>
    private SELRIVAN.Commons.ElreVel.Datasets.SELRIVANSettingListDataSet selrivanKeyValueDataSet1;
    private BindingSource bindingSourceRDCVersion;
    private SELRIVAN.Commons.BrilaNor.Windows.Input.SELRIVANRadioGroup dataViewPasswordMode;
    private DevExpress.XtraLayout.LayoutControlItem layoutViewPasswordMode;
    private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
    private SELRIVAN.Commons.BrilaNor.Windows.Input.SELRIVANLookUpEdit dataLanguage;
    private System.Windows.Forms.BindingSource bindingSourceLanguage;
    /// <summary>
    /// Source of the language list; OpenForm adds the Japanese and English rows in an order set by
    /// the UI language.
    /// </summary>
    private SELRIVAN.Commons.ElreVel.Datasets.SELRIVANSettingListDataSet selrivanSettingListDataSet1;
    private DevExpress.XtraLayout.LayoutControlItem layoutLanguage;
    private SELRIVAN.Commons.BrilaNor.Windows.Input.SELRIVANCheckEdit dataSendAlertMail;
    private DevExpress.XtraLayout.LayoutControlGroup layoutGroupAlert;
    private DevExpress.XtraLayout.LayoutControlItem layoutSendAlertMail;
    private SELRIVAN.Commons.BrilaNor.Windows.Input.SELRIVANButtonEdit dataSMTPPort;
    private SELRIVAN.Commons.BrilaNor.Windows.Input.SELRIVANTextEdit dataSMTPServer;
    private DevExpress.XtraLayout.LayoutControlItem layoutSMTPServer;
    private DevExpress.XtraLayout.LayoutControlItem layoutSMTPPort;
    private SELRIVAN.Commons.BrilaNor.Windows.Input.SELRIVANTextEdit dataAlertTo;
    private DevExpress.XtraLayout.LayoutControlItem layoutAlertTo;
    private SELRIVAN.Commons.BrilaNor.Windows.Input.SELRIVANLookUpEdit dataSMTPEncryptProtocolType;
    private DevExpress.XtraLayout.LayoutControlItem layoutSMTPEncryptProtocolType;
    private SELRIVAN.Commons.BrilaNor.Windows.Input.SELRIVANLookUpEdit dataSMTPAuthType;
    private DevExpress.XtraLayout.LayoutControlItem layoutSMTPAuthType;
    private SELRIVAN.Commons.BrilaNor.Windows.Input.SELRIVANTextEdit dataSMTPUserName;
    private DevExpress.XtraLayout.LayoutControlItem layoutSMTPUserName;
    /// <summary>
    /// Bound to the SMTPPassword2 column of the edited row and masked with '*'.
    /// </summary>
    private SELRIVAN.Commons.BrilaNor.Windows.Input.SELRIVANTextEdit dataSMTPPassword;
    private DevExpress.XtraLayout.LayoutControlGroup layoutGroupSMTPServer;
    private DevExpress.XtraLayout.LayoutControlItem layoutSMTPPassword;
    private System.Windows.Forms.BindingSource sendEncryptProtocolTypeBindingSource1;
    private System.Windows.Forms.BindingSource sendAuthTypeBindingSource;
    /// <summary>
    /// Authentication and encryption lookup lists, filled in OpenForm from the SMTP client's enum
    /// names.
    /// </summary>
    private SELRIVAN.Commons.ElreVel.Datasets.SELRIVANSettingListDataSet sendAuthTypeDataSet;
    private SELRIVAN.Commons.ElreVel.Datasets.SELRIVANSettingListDataSet sendEncryptProtocolTypeDataSet;

    #endregion

    #region Constructor

    /// <summary>
    /// Only builds the controls; until OpenForm has run, SettingTable has no row, Current is null,
    /// and OK does nothing.
    /// </summary>
    public RemoteDesktopSystemSettingForm()
    {
      InitializeComponent();
    }

    #endregion

    #region Methods

    /// <summary>
    /// リターンコード
    /// </summary>
    public System.Collections.Hashtable ReturnCodes
    {
      // Empty until OK succeeds; after that it is a new table whose "DataRow" entry is the row
      // held by dataSetSelected, not the object the caller passed in.
      get
      {
        return _ReturnCodes;
      }
    }

    /// <summary>
    /// フォーム起動
    /// </summary>
    public bool OpenForm(System.Collections.Hashtable codes)
    {
      // Returns true once the row and all lookup lists are set up; any exception is shown with
      // ErrorMessageBox and the method returns false.
      bool ret = false;
      try
      {
        #region 初期化処理

        // Clearing first leaves SettingTable with exactly the one row added below, so
        // bindingSourceSelected.Current is that row.
        dataSetSelected.Clear();
        SELRIVANRemoteDesktopSettingDataSet.SettingTableRow row
          = null;
        // Without a "DataRow" entry, a blank row is added through the binding source, which makes
        // it current.
        if (codes.Contains("DataRow"))
        {
          // The password column is cleared on the caller's own row before the copy, so the
          // password box opens empty and the returned row carries a password only if one was
          // entered.
          row = (SELRIVANRemoteDesktopSettingDataSet.SettingTableRow)codes["DataRow"];

          // SELRIVANRemoteDesktopSettingDataSet.SettingTableRowのテンプレートの違いにより、
          // 型キャストが出来ないのでImportRowで暗黙的な型変換を行う。
          row.SetSettingFilePassword2Null();
          dataSetSelected.SettingTable.ImportRow(row);
        }
        else
        {
          bindingSourceSelected.AddNew();
        }
        // 設定の取得		
        RemoteDesktopSettings settings = (RemoteDesktopSettings)SELRIVANCommon.CreateInstance("SELRIVANSettings");
        // Starts from the configured default in days and is replaced by the row's own value when
        // it has one; TimeSpan.Days drops hours, so 7 days 12 hours shows as 7.
        int updateIntervalDays = settings.DefaultUpdateInterval.Days;

        // Reading back through the binding source gives the same row on both the import path and
        // the AddNew path.
        System.Data.DataRowView view = (System.Data.DataRowView)this.bindingSourceSelected.Current;
        row = (SELRIVANRemoteDesktopSettingDataSet.SettingTableRow)(view != null ? view.Row : null);
        if (row != null)
        {
          if (!row.IsUpdateIntervalTimeNull())
          {
            updateIntervalDays = row.UpdateIntervalTime.Days;
          }
          // Unset authentication and encryption types default to None, the first entry in each
          // list filled below, so those drop-downs open on None instead of blank.
          if (row.IsSMTPAuthTypeNull())
          {
            row.SMTPAuthType = MBCSMTPClient.SMTPAuthTypeEnum.None.ToString();
          }
          if (row.IsSMTPEncryptProtocolTypeNull())
          {
            row.SMTPEncryptProtocolType = MBCSMTPClient.SMTPEncryptProtocolTypeEnum.None.ToString();
          }
        }
        // dataUpdateInterval has no data binding, so its value is set here and written back in
        // buttonOK_Click.
        this.dataUpdateInterval.EditValue = updateIntervalDays;

        SELRIVANSettingListDataSet.SettingTableDataTable selrivanKeyValueTable = this.selrivanSettingListDataSet1.SettingTable;
        SELRIVANSettingListDataSet.SettingTableRow keyValueRow = selrivanKeyValueTable.NewSettingTableRow();
        string uiLanguage = SELRIVANCommon.GetUILanguageName();
        // A UI language name starting with "ja" (e.g. "ja-JP") lists Japanese first; any other
        // name (e.g. "fr-FR") is treated as English and lists English first.
        if (uiLanguage.StartsWith("ja"))
        {
          keyValueRow.Value = "ja";
          keyValueRow.Name = RemoteDesktopMessage.LANG_JAPANESE;
          selrivanKeyValueTable.Rows.Add(keyValueRow);
          keyValueRow = selrivanKeyValueTable.NewSettingTableRow();
          keyValueRow.Value = "en";
          keyValueRow.Name = RemoteDesktopMessage.LANG_ENGLISH;
          selrivanKeyValueTable.Rows.Add(keyValueRow);
        }
        else
        {
          // Other languages collapse to "en", so the default stored below is one of the two list
          // values.
          uiLanguage = "en";
          keyValueRow.Value = "en";
          keyValueRow.Name = RemoteDesktopMessage.LANG_ENGLISH;
          selrivanKeyValueTable.Rows.Add(keyValueRow);
          keyValueRow = selrivanKeyValueTable.NewSettingTableRow();
          keyValueRow.Value = "ja";
          keyValueRow.Name = RemoteDesktopMessage.LANG_JAPANESE;
          selrivanKeyValueTable.Rows.Add(keyValueRow);
        }
        // The detected language becomes the row's value only when the row has none, so a saved
        // choice is kept.
        if (row.IsUILanguageNull())
        {
          row.UILanguage = uiLanguage;
        }


        // Each Value is the enum name as text, matching what the row's SMTPEncryptProtocolType
        // column stores; Name is the text shown in the list.
        selrivanKeyValueTable = this.sendEncryptProtocolTypeDataSet.SettingTable;
        keyValueRow = selrivanKeyValueTable.NewSettingTableRow();
        keyValueRow.Value = MBCSMTPClient.SMTPEncryptProtocolTypeEnum.None.ToString();
        keyValueRow.Name = RemoteDesktopMessage.ITEM_SMTP_ENCRYPTTYPE_NONE;
        selrivanKeyValueTable.Rows.Add(keyValueRow);
        keyValueRow = selrivanKeyValueTable.NewSettingTableRow();
        keyValueRow.Value = MBCSMTPClient.SMTPEncryptProtocolTypeEnum.SSL.ToString();
        keyValueRow.Name = RemoteDesktopMessage.ITEM_SMTP_ENCRYPTTYPE_SSL;
        selrivanKeyValueTable.Rows.Add(keyValueRow);
        keyValueRow = selrivanKeyValueTable.NewSettingTableRow();
        keyValueRow.Value = MBCSMTPClient.SMTPEncryptProtocolTypeEnum.TLS.ToString();
        keyValueRow.Name = RemoteDesktopMessage.ITEM_SMTP_ENCRYPTTYPE_TLS;
        selrivanKeyValueTable.Rows.Add(keyValueRow);

        // Authentication choices in the same Value/Name form; the None entry matches the default
        // set on the row above.
        selrivanKeyValueTable = this.sendAuthTypeDataSet.SettingTable;
        keyValueRow = selrivanKeyValueTable.NewSettingTableRow();
        keyValueRow.Value = MBCSMTPClient.SMTPAuthTypeEnum.None.ToString();
        keyValueRow.Name = RemoteDesktopMessage.ITEM_SMTP_AUTHTYPE_NONE;
        selrivanKeyValueTable.Rows.Add(keyValueRow);
        keyValueRow = selrivanKeyValueTable.NewSettingTableRow();
        keyValueRow.Value = MBCSMTPClient.SMTPAuthTypeEnum.PLAIN.ToString();
        keyValueRow.Name = RemoteDesktopMessage.ITEM_SMTP_AUTHTYPE_PLAIN;
        selrivanKeyValueTable.Rows.Add(keyValueRow);
        keyValueRow = selrivanKeyValueTable.NewSettingTableRow();
        keyValueRow.Value = MBCSMTPClient.SMTPAuthTypeEnum.LOGIN.ToString();
        keyValueRow.Name = RemoteDesktopMessage.ITEM_SMTP_AUTHTYPE_LOGIN;
        selrivanKeyValueTable.Rows.Add(keyValueRow);
        keyValueRow = selrivanKeyValueTable.NewSettingTableRow();
        keyValueRow.Value = MBCSMTPClient.SMTPAuthTypeEnum.CRAM_MD5.ToString();
        keyValueRow.Name = RemoteDesktopMessage.ITEM_SMTP_AUTHTYPE_CRAM_MD5;
        selrivanKeyValueTable.Rows.Add(keyValueRow);


        #endregion

        #region リモートデスクトップ接続のバージョン情報編集

        // Value is the enum's integer written as a string, which is what the MBCRDCVersionNo
        // lookup compares with the row column.
        selrivanKeyValueTable = this.selrivanKeyValueDataSet1.SettingTable;
        keyValueRow = selrivanKeyValueTable.NewSettingTableRow();
        keyValueRow.Value = Convert.ToInt32(RemoteDesktopCommon.MBCRDCVersionEnum.V6).ToString();
        keyValueRow.Name = RemoteDesktopMessage.ITEM_RDCVER_6;
        selrivanKeyValueTable.Rows.Add(keyValueRow);
        keyValueRow = selrivanKeyValueTable.NewSettingTableRow();
        keyValueRow.Value = Convert.ToInt32(RemoteDesktopCommon.MBCRDCVersionEnum.V3).ToString();
        keyValueRow.Name = RemoteDesktopMessage.ITEM_RDCVER_3;
        selrivanKeyValueTable.Rows.Add(keyValueRow);

        #endregion

        // Reached only when every step above finished without an exception.
        ret = true;
      }
      catch (Exception e)
      {
        this.ErrorMessageBox(this, e);
      }
      return ret;
    }

    /// <summary>
    /// 画面の入力検証を行います
    /// </summary>
    /// <returns>不正な場合はfalse</returns>
    public bool IsValid(bool isMoveFocus)
    {
      // Each failed check passes the offending editor, isMoveFocus and a message to
      // ThrowException. The method returns true once every check has been passed, and an empty
      // field skips its check.
      bool ret = false;

      ///ファイルパス
      if (!this.dataCapturePath.IsNull())
      {
        string directoryPath = (string)dataCapturePath.EditValue;
        // 不正なパスか、フォルダ作成に失敗したか判定
        if (!SELRIVANFileCommon.ExistDirectory(directoryPath))
        {
          // A missing folder is created during validation; only a path that neither exists nor can
          // be created is rejected.
          if (!SELRIVANFileCommon.CreateDirectory(directoryPath))
          {
            ThrowException(dataCapturePath, isMoveFocus, new Exception(RemoteDesktopMessage.ERR_INVALIDFILEPATH));
          }
        }
      }

      ///ファイル形式
      if (!this.dataCaptureFileFormat.IsNull())
      {
        string formatStrings = (string)this.dataCaptureFileFormat.EditValue;
        // Formatting with 1 and 2 shows whether the pattern has a placeholder: "cap{0}.png" gives
        // cap1.png and cap2.png, while "cap.png" gives the same name twice and is rejected.
        int value1 = 1;
        int value2 = 2;

        // A malformed pattern such as "cap{x}" makes string.Format throw; when called from
        // buttonOK_Click, that exception ends in ErrorMessageBox.
        string file1 = string.Format(formatStrings, value1);
        string file2 = string.Format(formatStrings, value2);

        // 差分が認められない場合はフォーマット文字列が不正
        if (file1.Equals(file2))
        {
          ThrowException(this.dataCaptureFileFormat, isMoveFocus, new Exception(RemoteDesktopMessage.ERR_INVALIDFILEFORMAT));
        }
        // The format is judged from the first sample name. The pattern is rejected when the helper
        // reports PNG but the lower-cased extension is not .png, so "cap{0}.PNG" passes.
        ImageFormat imageFormat = SELRIVANFormCommon.GetImageFormatFromFileName(file1);
        string extension = Path.GetExtension(file1).ToLower();
        if ((imageFormat == ImageFormat.Png && extension != ".png"))
        {
          ThrowException(this.dataCaptureFileFormat, isMoveFocus, new Exception(RemoteDesktopMessage.ERR_NOTSUPPORTIMAGEFORMAT));
        }
      }

      // Runs when either box has text and requires equal values, so a password typed only once is
      // rejected; when both boxes are empty, the check is skipped.
      if(!this.dataPassword.IsNull() || !this.dataPassword2.IsNull()) {
        if (!Equals(dataPassword.EditValue, dataPassword2.EditValue)) {
          ThrowException(dataPassword, isMoveFocus, new Exception(RemoteDesktopMessage.ERR_DIFFERENTPASSWORD));
        }
      }
      if (!dataUpdateInterval.IsNull())
      {
        int value;
        // The text is parsed as an int: "abc" or "2.5" fails parsing, and 0 or -3 fails the
        // greater-than-zero rule.
        if (!int.TryParse(Convert.ToString(this.dataUpdateInterval.EditValue),out value))
        {
          ThrowException(this.dataUpdateInterval, isMoveFocus, new Exception(string.Format(SELRIVANMessage.ERR_NOTNOTINPUTTED, RemoteDesktopMessage.ITEM_UPDATEINTERVALTIME)));
        }
        else if (value <= 0)
        {
          ThrowException(this.dataUpdateInterval, isMoveFocus, new Exception(string.Format(SELRIVANMessage.ERR_REQUIREDTOINPUTNO_GREATER,RemoteDesktopMessage.ITEM_UPDATEINTERVALTIME,0)));
        }

      }
      ret = true;

      return ret;
    }

    private void buttonOK_Click(object sender, EventArgs e)
    {
      try
      {
        // When IsValid returns false, nothing is saved and the form stays open.
        if (IsValid(true))
        {
          // Commits the bound editors' pending values into the row before it is read.
          this.bindingSourceSelected.EndEdit();
          System.Data.DataRowView view = (System.Data.DataRowView)this.bindingSourceSelected.Current;
          // Current is null only if OpenForm never ran, or failed before a row existed.
          if (view != null)
          {
            SELRIVANRemoteDesktopSettingDataSet.SettingTableRow row = (SELRIVANRemoteDesktopSettingDataSet.SettingTableRow)view.Row;
            // Intervalの取得。NullならDefault値を格納
            if (this.dataUpdateInterval.IsNull())
            {
              RemoteDesktopSettings settings = (RemoteDesktopSettings)SELRIVANCommon.CreateInstance("SELRIVANSettings");
              // Whole days only: the default's hours are dropped, matching what OpenForm showed.
              row.UpdateIntervalTime = new TimeSpan(settings.DefaultUpdateInterval.Days, 0, 0, 0);
            }
            else
            {
              // The box value becomes a span of that many days, so 14 becomes 14.00:00:00; IsValid
              // has already required a positive integer.
              row.UpdateIntervalTime = new TimeSpan(Convert.ToInt32(dataUpdateInterval.EditValue), 0, 0, 0);
            }
            // A user name typed and deleted again leaves "" in the row; it is stored unset, as before
            // anything was typed, so SendAlertMail reports the missing SMTP user name.
            if (this.dataSMTPUserName.IsNull())
            {
              row.SetSMTPUserNameNull();
            }

            // A new table replaces any earlier one, so ReturnCodes holds only this row, which
            // stays owned by dataSetSelected.
            System.Collections.Hashtable codes = new System.Collections.Hashtable();
            codes["DataRow"] = row;
            this._ReturnCodes = codes;
            // Setting DialogResult closes the form when it is shown as a dialog.
            this.DialogResult = DialogResult.OK;
          }
        }
      }
      catch (Exception ex)
      {
        this.ErrorMessageBox(this, ex);
      }
    }

    private void buttonCancel_Click(object sender, EventArgs e)
    {
      // Also reached by Esc, because the form's CancelButton is buttonCancel, whose own
      // DialogResult is Cancel too.
      this.DialogResult = DialogResult.Cancel;
    }

    private void buttonViewPath_Click(object sender, EventArgs e)
    {
      try
      {
        // The folder dialog starts at the typed path, and the box changes only when the user
        // confirms with OK.
        string currentPath = this.dataCapturePath.Text;
        this.folderBrowserDialog1.SelectedPath = currentPath;
        if (this.folderBrowserDialog1.ShowDialog() == DialogResult.OK)
        {
          // Writing Text updates the bound editor; the value reaches the row when buttonOK_Click
          // calls EndEdit.
          this.dataCapturePath.Text = this.folderBrowserDialog1.SelectedPath;
        }
      }
      catch (Exception ex)
      {
        this.ErrorMessageBox(this, ex);
      }
    }

    #endregion

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      // Disposes the container that owns the binding sources created in InitializeComponent.
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #region Windows Form Designer generated code

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RemoteDesktopSystemSettingForm));
      this.selrivanLayoutControl1 = new SELRIVAN.Commons.BrilaNor.Windows.Layout.SELRIVANLayoutControl();
      this.dataSMTPPassword = new SELRIVAN.Commons.BrilaNor.Windows.Input.SELRIVANTextEdit();
      this.bindingSourceSelected = new System.Windows.Forms.BindingSource(this.components);
      this.dataSetSelected = new SELRIVAN.Applications.SELRIVANRemoteDesktop.PelveNor.RemoteDesktop.SELRIVANRemoteDesktopSettingDataSet();
      this.dataSMTPUserName = new SELRIVAN.Commons.BrilaNor.Windows.Input.SELRIVANTextEdit();
      this.dataSMTPAuthType = new SELRIVAN.Commons.BrilaNor.Windows.Input.SELRIVANLookUpEdit();
      this.sendAuthTypeBindingSource = new System.Windows.Forms.BindingSource(this.components);
      this.sendAuthTypeDataSet = new SELRIVAN.Commons.ElreVel.Datasets.SELRIVANSettingListDataSet();
      this.dataSMTPEncryptProtocolType = new SELRIVAN.Commons.BrilaNor.Windows.Input.SELRIVANLookUpEdit();
      this.sendEncryptProtocolTypeBindingSource1 = new System.Windows.Forms.BindingSource(this.components);
      this.sendEncryptProtocolTypeDataSet = new SELRIVAN.Commons.ElreVel.Datasets.SELRIVANSettingListDataSet();
      this.dataAlertTo = new SELRIVAN.Commons.BrilaNor.Windows.Input.SELRIVANTextEdit();
      this.dataSMTPPort = new SELRIVAN.Commons.BrilaNor.Windows.Input.SELRIVANButtonEdit();
      this.dataSMTPServer = new SELRIVAN.Commons.BrilaNor.Windows.Input.SELRIVANTextEdit();
      this.dataSendAlertMail = new SELRIVAN.Commons.BrilaNor.Windows.Input.SELRIVANCheckEdit();
      this.dataLanguage = new SELRIVAN.Commons.BrilaNor.Windows.Input.SELRIVANLookUpEdit();
      this.bindingSourceLanguage = new System.Windows.Forms.BindingSource(this.components);
      this.selrivanSettingListDataSet1 = new SELRIVAN.Commons.ElreVel.Datasets.SELRIVANSettingListDataSet();
      this.dataViewPasswordMode = new SELRIVAN.Commons.BrilaNor.Windows.Input.SELRIVANRadioGroup();
      this.dataMBCRDCVersionNo = new SELRIVAN.Commons.BrilaNor.Windows.Input.SELRIVANLookUpEdit();
      this.bindingSourceRDCVersion = new System.Windows.Forms.BindingSource(this.components);
      this.selrivanKeyValueDataSet1 = new SELRIVAN.Commons.ElreVel.Datasets.SELRIVANSettingListDataSet();
      this.dataUpdateInterval = new SELRIVAN.Commons.BrilaNor.Windows.Input.SELRIVANButtonEdit();
      this.dataAutoUpdate = new SELRIVAN.Commons.BrilaNor.Windows.Input.SELRIVANCheckEdit();
      this.dataPassword2 = new SELRIVAN.Commons.BrilaNor.Windows.Input.SELRIVANTextEdit();
      this.dataPassword = new SELRIVAN.Commons.BrilaNor.Windows.Input.SELRIVANTextEdit();
      this.buttonViewPath = new SELRIVAN.Commons.BrilaNor.Windows.Input.SELRIVANButton();
      this.dataAutoSwitchInterval = new SELRIVAN.Commons.BrilaNor.Windows.Input.SELRIVANButtonEdit();
      this.dataCaptureFileFormat = new SELRIVAN.Commons.BrilaNor.Windows.Input.SELRIVANTextEdit();
      this.dataCapturePath = new SELRIVAN.Commons.BrilaNor.Windows.Input.SELRIVANTextEdit();
      this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
      this.tabbedControlGroup1 = new DevExpress.XtraLayout.TabbedControlGroup();
      this.layoutControlGroup2 = new DevExpress.XtraLayout.LayoutControlGroup();
      this.layoutCaptureFileFormat = new DevExpress.XtraLayout.LayoutControlItem();
      this.layoutCapturePath = new DevExpress.XtraLayout.LayoutControlItem();
      this.layoutAutoSwitchInterval = new DevExpress.XtraLayout.LayoutControlItem();
      this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
      this.layoutPassword = new DevExpress.XtraLayout.LayoutControlItem();
      this.layoutPassword2 = new DevExpress.XtraLayout.LayoutControlItem();
      this.layoutAutoUpdate = new DevExpress.XtraLayout.LayoutControlItem();
      this.layoutUpdateInterval = new DevExpress.XtraLayout.LayoutControlItem();
      this.layoutMBCRDCVersionNo = new DevExpress.XtraLayout.LayoutControlItem();
      this.layoutViewPasswordMode = new DevExpress.XtraLayout.LayoutControlItem();
      this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
      this.layoutLanguage = new DevExpress.XtraLayout.LayoutControlItem();
      this.layoutGroupAlert = new DevExpress.XtraLayout.LayoutControlGroup();
      this.layoutSendAlertMail = new DevExpress.XtraLayout.LayoutControlItem();
      this.layoutAlertTo = new DevExpress.XtraLayout.LayoutControlItem();
      this.layoutGroupSMTPServer = new DevExpress.XtraLayout.LayoutControlGroup();
      this.layoutSMTPPassword = new DevExpress.XtraLayout.LayoutControlItem();
      this.layoutSMTPUserName = new DevExpress.XtraLayout.LayoutControlItem();
      this.layoutSMTPAuthType = new DevExpress.XtraLayout.LayoutControlItem();
      this.layoutSMTPEncryptProtocolType = new DevExpress.XtraLayout.LayoutControlItem();
      this.layoutSMTPPort = new DevExpress.XtraLayout.LayoutControlItem();
      this.layoutSMTPServer = new DevExpress.XtraLayout.LayoutControlItem();
      this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
      this.selrivanPanelControl1 = new SELRIVAN.Commons.BrilaNor.Windows.Input.SELRIVANPanelControl();
      this.buttonCancel = new SELRIVAN.Commons.BrilaNor.Windows.Input.SELRIVANButton();
      this.buttonOK = new SELRIVAN.Commons.BrilaNor.Windows.Input.SELRIVANButton();
      this.selrivanPanelControl2 = new SELRIVAN.Commons.BrilaNor.Windows.Input.SELRIVANPanelControl();
      this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
      this.pictureBox1 = new System.Windows.Forms.PictureBox();
      this.selrivanPanelControl3 = new SELRIVAN.Commons.BrilaNor.Windows.Input.SELRIVANPanelControl();
      this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
      ((System.ComponentModel.ISupportInitialize)(this.selrivanLayoutControl1)).BeginInit();
      this.selrivanLayoutControl1.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.dataSMTPPassword.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.bindingSourceSelected)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.dataSetSelected)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.dataSMTPUserName.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.dataSMTPAuthType.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.sendAuthTypeBindingSource)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.sendAuthTypeDataSet)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.dataSMTPEncryptProtocolType.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.sendEncryptProtocolTypeBindingSource1)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.sendEncryptProtocolTypeDataSet)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.dataAlertTo.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.dataSMTPPort.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.dataSMTPServer.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.dataSendAlertMail.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.dataLanguage.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.bindingSourceLanguage)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.selrivanSettingListDataSet1)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.dataViewPasswordMode.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.dataMBCRDCVersionNo.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.bindingSourceRDCVersion)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.selrivanKeyValueDataSet1)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.dataUpdateInterval.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.dataAutoUpdate.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.dataPassword2.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.dataPassword.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.dataAutoSwitchInterval.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.dataCaptureFileFormat.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.dataCapturePath.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.tabbedControlGroup1)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutCaptureFileFormat)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutCapturePath)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutAutoSwitchInterval)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutPassword)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutPassword2)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutAutoUpdate)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutUpdateInterval)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutMBCRDCVersionNo)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutViewPasswordMode)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutLanguage)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutGroupAlert)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutSendAlertMail)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutAlertTo)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutGroupSMTPServer)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutSMTPPassword)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutSMTPUserName)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutSMTPAuthType)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutSMTPEncryptProtocolType)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutSMTPPort)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutSMTPServer)).BeginInit();
      this.tableLayoutPanel1.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.selrivanPanelControl1)).BeginInit();
      this.selrivanPanelControl1.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.selrivanPanelControl2)).BeginInit();
      this.selrivanPanelControl2.SuspendLayout();
      this.tableLayoutPanel2.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.selrivanPanelControl3)).BeginInit();
      this.selrivanPanelControl3.SuspendLayout();
      this.SuspendLayout();
      // 
      // selrivanLayoutControl1
      // 
      this.selrivanLayoutControl1.AllowCustomizationMenu = false;
      this.selrivanLayoutControl1.Controls.Add(this.dataSMTPPassword);
      this.selrivanLayoutControl1.Controls.Add(this.dataSMTPUserName);
      this.selrivanLayoutControl1.Controls.Add(this.dataSMTPAuthType);
      this.selrivanLayoutControl1.Controls.Add(this.dataSMTPEncryptProtocolType);
      this.selrivanLayoutControl1.Controls.Add(this.dataAlertTo);
      this.selrivanLayoutControl1.Controls.Add(this.dataSMTPPort);
      this.selrivanLayoutControl1.Controls.Add(this.dataSMTPServer);
      this.selrivanLayoutControl1.Controls.Add(this.dataSendAlertMail);
      this.selrivanLayoutControl1.Controls.Add(this.dataLanguage);
      this.selrivanLayoutControl1.Controls.Add(this.dataViewPasswordMode);
      this.selrivanLayoutControl1.Controls.Add(this.dataMBCRDCVersionNo);
      this.selrivanLayoutControl1.Controls.Add(this.dataUpdateInterval);
      this.selrivanLayoutControl1.Controls.Add(this.dataAutoUpdate);
      this.selrivanLayoutControl1.Controls.Add(this.dataPassword2);
      this.selrivanLayoutControl1.Controls.Add(this.dataPassword);
      this.selrivanLayoutControl1.Controls.Add(this.buttonViewPath);
      this.selrivanLayoutControl1.Controls.Add(this.dataAutoSwitchInterval);
      this.selrivanLayoutControl1.Controls.Add(this.dataCaptureFileFormat);
      this.selrivanLayoutControl1.Controls.Add(this.dataCapturePath);
      resources.ApplyResources(this.selrivanLayoutControl1, "selrivanLayoutControl1");
      this.selrivanLayoutControl1.Name = "selrivanLayoutControl1";
      this.selrivanLayoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(846, 408, 629, 486);
      this.selrivanLayoutControl1.OptionsFocus.AllowFocusGroups = false;
      this.selrivanLayoutControl1.OptionsFocus.AllowFocusTabbedGroups = false;
      this.selrivanLayoutControl1.Root = this.layoutControlGroup1;
      // 
      // dataSMTPPassword
      // 
      this.dataSMTPPassword.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bindingSourceSelected, "SMTPPassword2", true));
      resources.ApplyResources(this.dataSMTPPassword, "dataSMTPPassword");
      this.dataSMTPPassword.Name = "dataSMTPPassword";
      this.dataSMTPPassword.Properties.PasswordChar = '*';
      this.dataSMTPPassword.StyleController = this.selrivanLayoutControl1;
      // 
      // bindingSourceSelected
      // 
      this.bindingSourceSelected.DataMember = "SettingTable";
      this.bindingSourceSelected.DataSource = this.dataSetSelected;
      // 
      // dataSetSelected
      // 
      this.dataSetSelected.DataSetName = "SELRIVANRemoteDesktopSettingDataSet";
      this.dataSetSelected.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
      // 
      // dataSMTPUserName
      // 
      this.dataSMTPUserName.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bindingSourceSelected, "SMTPUserName", true));
      resources.ApplyResources(this.dataSMTPUserName, "dataSMTPUserName");
      this.dataSMTPUserName.Name = "dataSMTPUserName";
      this.dataSMTPUserName.StyleController = this.selrivanLayoutControl1;
      // 
      // dataSMTPAuthType
      // 
      this.dataSMTPAuthType.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bindingSourceSelected, "SMTPAuthType", true));
      resources.ApplyResources(this.dataSMTPAuthType, "dataSMTPAuthType");
      this.dataSMTPAuthType.Name = "dataSMTPAuthType";
      this.dataSMTPAuthType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("dataSMTPAuthType.Properties.Buttons"))))});
      this.dataSMTPAuthType.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(((string)(resources.GetObject("dataSMTPAuthType.Properties.Columns"))), ((string)(resources.GetObject("dataSMTPAuthType.Properties.Columns1"))), ((int)(resources.GetObject("dataSMTPAuthType.Properties.Columns2"))), ((DevExpress.Utils.FormatType)(resources.GetObject("dataSMTPAuthType.Properties.Columns3"))), ((string)(resources.GetObject("dataSMTPAuthType.Properties.Columns4"))), ((bool)(resources.GetObject("dataSMTPAuthType.Properties.Columns5"))), ((DevExpress.Utils.HorzAlignment)(resources.GetObject("dataSMTPAuthType.Properties.Columns6"))))});
      this.dataSMTPAuthType.Properties.DataSource = this.sendAuthTypeBindingSource;
      this.dataSMTPAuthType.Properties.DisplayMember = "Name";
      this.dataSMTPAuthType.Properties.NullText = resources.GetString("dataSMTPAuthType.Properties.NullText");
      this.dataSMTPAuthType.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.Standard;
      this.dataSMTPAuthType.Properties.ValueMember = "Value";
      this.dataSMTPAuthType.StyleController = this.selrivanLayoutControl1;
      // 
      // sendAuthTypeBindingSource
      // 
      this.sendAuthTypeBindingSource.DataMember = "SettingTable";
      this.sendAuthTypeBindingSource.DataSource = this.sendAuthTypeDataSet;
      // 
      // sendAuthTypeDataSet
      // 
      this.sendAuthTypeDataSet.DataSetName = "SELRIVANSettingListDataSet";
      this.sendAuthTypeDataSet.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
      // 
      // dataSMTPEncryptProtocolType
      // 
      this.dataSMTPEncryptProtocolType.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bindingSourceSelected, "SMTPEncryptProtocolType", true));
      resources.ApplyResources(this.dataSMTPEncryptProtocolType, "dataSMTPEncryptProtocolType");
      this.dataSMTPEncryptProtocolType.Name = "dataSMTPEncryptProtocolType";
      this.dataSMTPEncryptProtocolType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("dataSMTPEncryptProtocolType.Properties.Buttons"))))});
      this.dataSMTPEncryptProtocolType.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(((string)(resources.GetObject("dataSMTPEncryptProtocolType.Properties.Columns"))), ((string)(resources.GetObject("dataSMTPEncryptProtocolType.Properties.Columns1"))))});
      this.dataSMTPEncryptProtocolType.Properties.DataSource = this.sendEncryptProtocolTypeBindingSource1;
      this.dataSMTPEncryptProtocolType.Properties.DisplayMember = "Name";
      this.dataSMTPEncryptProtocolType.Properties.NullText = resources.GetString("dataSMTPEncryptProtocolType.Properties.NullText");
      this.dataSMTPEncryptProtocolType.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.Standard;
      this.dataSMTPEncryptProtocolType.Properties.ValueMember = "Value";
      this.dataSMTPEncryptProtocolType.StyleController = this.selrivanLayoutControl1;
      // 
      // sendEncryptProtocolTypeBindingSource1
      // 
      this.sendEncryptProtocolTypeBindingSource1.DataMember = "SettingTable";
      this.sendEncryptProtocolTypeBindingSource1.DataSource = this.sendEncryptProtocolTypeDataSet;
      // 
      // sendEncryptProtocolTypeDataSet
      // 
      this.sendEncryptProtocolTypeDataSet.DataSetName = "SELRIVANSettingListDataSet";
      this.sendEncryptProtocolTypeDataSet.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
      // 
      // dataAlertTo
      // 
      this.dataAlertTo.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bindingSourceSelected, "AlertTo", true));
      resources.ApplyResources(this.dataAlertTo, "dataAlertTo");
      this.dataAlertTo.Name = "dataAlertTo";
      this.dataAlertTo.StyleController = this.selrivanLayoutControl1;
      // 
      // dataSMTPPort
      // 
      this.dataSMTPPort.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bindingSourceSelected, "SMTPPort", true));
      resources.ApplyResources(this.dataSMTPPort, "dataSMTPPort");
      this.dataSMTPPort.Name = "dataSMTPPort";
      this.dataSMTPPort.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("dataSMTPPort.Properties.Buttons"))))});
      this.dataSMTPPort.StyleController = this.selrivanLayoutControl1;
      // 
      // dataSMTPServer
      // 
      this.dataSMTPServer.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bindingSourceSelected, "SMTPServer", true));
      resources.ApplyResources(this.dataSMTPServer, "dataSMTPServer");
      this.dataSMTPServer.Name = "dataSMTPServer";
      this.dataSMTPServer.StyleController = this.selrivanLayoutControl1;
      // 
      // dataSendAlertMail
      // 
      this.dataSendAlertMail.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bindingSourceSelected, "SendAlertMail", true));
      resources.ApplyResources(this.dataSendAlertMail, "dataSendAlertMail");
      this.dataSendAlertMail.Name = "dataSendAlertMail";
      this.dataSendAlertMail.Properties.Caption = resources.GetString("dataSendAlertMail.Properties.Caption");
      this.dataSendAlertMail.StyleController = this.selrivanLayoutControl1;
      // 
      // dataLanguage
      // 
      this.dataLanguage.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bindingSourceSelected, "UILanguage", true));
      resources.ApplyResources(this.dataLanguage, "dataLanguage");
      this.dataLanguage.Name = "dataLanguage";
      this.dataLanguage.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("dataLanguage.Properties.Buttons"))))});
      this.dataLanguage.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(((string)(resources.GetObject("dataLanguage.Properties.Columns"))), ((string)(resources.GetObject("dataLanguage.Properties.Columns1"))))});
      this.dataLanguage.Properties.DataSource = this.bindingSourceLanguage;
      this.dataLanguage.Properties.DisplayMember = "Name";
      this.dataLanguage.Properties.NullText = resources.GetString("dataLanguage.Properties.NullText");
      this.dataLanguage.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.Standard;
      this.dataLanguage.Properties.ValueMember = "Value";
      this.dataLanguage.StyleController = this.selrivanLayoutControl1;
      // 
      // bindingSourceLanguage
      // 
      this.bindingSourceLanguage.DataMember = "SettingTable";
      this.bindingSourceLanguage.DataSource = this.selrivanSettingListDataSet1;
      // 
      // selrivanSettingListDataSet1
      // 
      this.selrivanSettingListDataSet1.DataSetName = "SELRIVANKeyValueDataSet";
      this.selrivanSettingListDataSet1.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
      // 
      // dataViewPasswordMode
      // 
      this.dataViewPasswordMode.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bindingSourceSelected, "PasswordViewMode", true));
      resources.ApplyResources(this.dataViewPasswordMode, "dataViewPasswordMode");
      this.dataViewPasswordMode.Name = "dataViewPasswordMode";
      this.dataViewPasswordMode.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(resources.GetObject("dataViewPasswordMode.Properties.Items"), resources.GetString("dataViewPasswordMode.Properties.Items1")),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(resources.GetObject("dataViewPasswordMode.Properties.Items2"), resources.GetString("dataViewPasswordMode.Properties.Items3"))});
      this.dataViewPasswordMode.StyleController = this.selrivanLayoutControl1;
      // 
      // dataMBCRDCVersionNo
      // 
      this.dataMBCRDCVersionNo.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bindingSourceSelected, "MBCRDCVersionNo", true));
      resources.ApplyResources(this.dataMBCRDCVersionNo, "dataMBCRDCVersionNo");
      this.dataMBCRDCVersionNo.Name = "dataMBCRDCVersionNo";
      this.dataMBCRDCVersionNo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("dataMBCRDCVersionNo.Properties.Buttons"))))});
      this.dataMBCRDCVersionNo.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(((string)(resources.GetObject("dataMBCRDCVersionNo.Properties.Columns"))), ((string)(resources.GetObject("dataMBCRDCVersionNo.Properties.Columns1"))))});
      this.dataMBCRDCVersionNo.Properties.DataSource = this.bindingSourceRDCVersion;
      this.dataMBCRDCVersionNo.Properties.DisplayMember = "Name";
      this.dataMBCRDCVersionNo.Properties.NullText = resources.GetString("dataMBCRDCVersionNo.Properties.NullText");
      this.dataMBCRDCVersionNo.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.Standard;
      this.dataMBCRDCVersionNo.Properties.ValueMember = "Value";
      this.dataMBCRDCVersionNo.StyleController = this.selrivanLayoutControl1;
      // 
      // bindingSourceRDCVersion
      // 
      this.bindingSourceRDCVersion.DataMember = "SettingTable";
      this.bindingSourceRDCVersion.DataSource = this.selrivanKeyValueDataSet1;
      // 
      // selrivanKeyValueDataSet1
      // 
      this.selrivanKeyValueDataSet1.DataSetName = "SELRIVANKeyValueDataSet";
      this.selrivanKeyValueDataSet1.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
      // 
      // dataUpdateInterval
      // 
      resources.ApplyResources(this.dataUpdateInterval, "dataUpdateInterval");
      this.dataUpdateInterval.Name = "dataUpdateInterval";
      this.dataUpdateInterval.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("dataUpdateInterval.Properties.Buttons"))))});
      this.dataUpdateInterval.StyleController = this.selrivanLayoutControl1;
      // 
      // dataAutoUpdate
      // 
      this.dataAutoUpdate.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bindingSourceSelected, "AutoUpdate", true));
      resources.ApplyResources(this.dataAutoUpdate, "dataAutoUpdate");
      this.dataAutoUpdate.Name = "dataAutoUpdate";
      this.dataAutoUpdate.Properties.Caption = resources.GetString("dataAutoUpdate.Properties.Caption");
      this.dataAutoUpdate.StyleController = this.selrivanLayoutControl1;
      // 
      // dataPassword2
      // 
      resources.ApplyResources(this.dataPassword2, "dataPassword2");
      this.dataPassword2.Name = "dataPassword2";
      this.dataPassword2.Properties.PasswordChar = '*';
      this.dataPassword2.StyleController = this.selrivanLayoutControl1;
      // 
      // dataPassword
      // 
      this.dataPassword.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bindingSourceSelected, "SettingFilePassword2", true));
      resources.ApplyResources(this.dataPassword, "dataPassword");
      this.dataPassword.Name = "dataPassword";
      this.dataPassword.Properties.PasswordChar = '*';
      this.dataPassword.StyleController = this.selrivanLayoutControl1;
      // 
      // buttonViewPath
      // 
      resources.ApplyResources(this.buttonViewPath, "buttonViewPath");
      this.buttonViewPath.Name = "buttonViewPath";
      this.buttonViewPath.StyleController = this.selrivanLayoutControl1;
      this.buttonViewPath.Click += new System.EventHandler(this.buttonViewPath_Click);
      // 
      // dataAutoSwitchInterval
      // 
      this.dataAutoSwitchInterval.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bindingSourceSelected, "AutoSwitchInterval", true));
      resources.ApplyResources(this.dataAutoSwitchInterval, "dataAutoSwitchInterval");
      this.dataAutoSwitchInterval.Name = "dataAutoSwitchInterval";
      this.dataAutoSwitchInterval.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("dataAutoSwitchInterval.Properties.Buttons"))))});
      this.dataAutoSwitchInterval.StyleController = this.selrivanLayoutControl1;
      // 
      // dataCaptureFileFormat
      // 
      this.dataCaptureFileFormat.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bindingSourceSelected, "CaptureFileFormat", true));
      resources.ApplyResources(this.dataCaptureFileFormat, "dataCaptureFileFormat");
      this.dataCaptureFileFormat.Name = "dataCaptureFileFormat";
      this.dataCaptureFileFormat.StyleController = this.selrivanLayoutControl1;
      // 
      // dataCapturePath
      // 
      this.dataCapturePath.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bindingSourceSelected, "CapturePath", true));
      resources.ApplyResources(this.dataCapturePath, "dataCapturePath");
      this.dataCapturePath.Name = "dataCapturePath";
      this.dataCapturePath.StyleController = this.selrivanLayoutControl1;
      // 
      // layoutControlGroup1
      // 
      resources.ApplyResources(this.layoutControlGroup1, "layoutControlGroup1");
      this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
      this.layoutControlGroup1.GroupBordersVisible = false;
      this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.tabbedControlGroup1});
      this.layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
      this.layoutControlGroup1.Name = "Root";
      this.layoutControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(1, 1, 1, 1);
      this.layoutControlGroup1.Size = new System.Drawing.Size(398, 296);
      this.layoutControlGroup1.TextVisible = false;
      // 
      // tabbedControlGroup1
      // 
      resources.ApplyResources(this.tabbedControlGroup1, "tabbedControlGroup1");
      this.tabbedControlGroup1.Location = new System.Drawing.Point(0, 0);
      this.tabbedControlGroup1.Name = "tabbedControlGroup1";
      this.tabbedControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(1, 1, 1, 1);
      this.tabbedControlGroup1.SelectedTabPage = this.layoutControlGroup2;
      this.tabbedControlGroup1.SelectedTabPageIndex = 0;
      this.tabbedControlGroup1.Size = new System.Drawing.Size(396, 294);
      this.tabbedControlGroup1.TabPages.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlGroup2,
            this.layoutGroupAlert});
      // 
      // layoutControlGroup2
      // 
      resources.ApplyResources(this.layoutControlGroup2, "layoutControlGroup2");
      this.layoutControlGroup2.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutCaptureFileFormat,
            this.layoutCapturePath,
            this.layoutAutoSwitchInterval,
            this.layoutControlItem3,
            this.layoutPassword,
            this.layoutPassword2,
            this.layoutAutoUpdate,
            this.layoutUpdateInterval,
            this.layoutMBCRDCVersionNo,
            this.layoutViewPasswordMode,
            this.emptySpaceItem1,
            this.layoutLanguage});
      this.layoutControlGroup2.Location = new System.Drawing.Point(0, 0);
      this.layoutControlGroup2.Name = "layoutControlGroup2";
      this.layoutControlGroup2.Padding = new DevExpress.XtraLayout.Utils.Padding(1, 1, 1, 1);
      this.layoutControlGroup2.Size = new System.Drawing.Size(388, 265);
      // 
      // layoutCaptureFileFormat
      // 
      this.layoutCaptureFileFormat.Control = this.dataCaptureFileFormat;
      resources.ApplyResources(this.layoutCaptureFileFormat, "layoutCaptureFileFormat");
      this.layoutCaptureFileFormat.Location = new System.Drawing.Point(0, 101);
      this.layoutCaptureFileFormat.Name = "layoutCaptureFileFormat";
      this.layoutCaptureFileFormat.Size = new System.Drawing.Size(388, 25);
      this.layoutCaptureFileFormat.TextSize = new System.Drawing.Size(162, 14);
      // 
      // layoutCapturePath
      // 
      this.layoutCapturePath.Control = this.dataCapturePath;
      resources.ApplyResources(this.layoutCapturePath, "layoutCapturePath");
      this.layoutCapturePath.Location = new System.Drawing.Point(0, 75);
      this.layoutCapturePath.Name = "layoutCapturePath";
      this.layoutCapturePath.Size = new System.Drawing.Size(319, 26);
      this.layoutCapturePath.TextSize = new System.Drawing.Size(162, 14);
      // 
      // layoutAutoSwitchInterval
      // 
      this.layoutAutoSwitchInterval.Control = this.dataAutoSwitchInterval;
      resources.ApplyResources(this.layoutAutoSwitchInterval, "layoutAutoSwitchInterval");
      this.layoutAutoSwitchInterval.Location = new System.Drawing.Point(0, 126);
      this.layoutAutoSwitchInterval.Name = "layoutAutoSwitchInterval";
      this.layoutAutoSwitchInterval.Size = new System.Drawing.Size(388, 25);
      this.layoutAutoSwitchInterval.TextSize = new System.Drawing.Size(162, 14);
      this.layoutAutoSwitchInterval.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
      // 
      // layoutControlItem3
      // 
      this.layoutControlItem3.Control = this.buttonViewPath;
      resources.ApplyResources(this.layoutControlItem3, "layoutControlItem3");
      this.layoutControlItem3.Location = new System.Drawing.Point(319, 75);
      this.layoutControlItem3.Name = "layoutControlItem3";
      this.layoutControlItem3.Size = new System.Drawing.Size(69, 26);
      this.layoutControlItem3.TextSize = new System.Drawing.Size(0, 0);
      this.layoutControlItem3.TextToControlDistance = 0;
      this.layoutControlItem3.TextVisible = false;
      // 
      // layoutPassword
      // 
      this.layoutPassword.Control = this.dataPassword;
      resources.ApplyResources(this.layoutPassword, "layoutPassword");
      this.layoutPassword.Location = new System.Drawing.Point(0, 25);
      this.layoutPassword.Name = "layoutPassword";
      this.layoutPassword.Size = new System.Drawing.Size(388, 25);
      this.layoutPassword.TextSize = new System.Drawing.Size(162, 14);
      // 
      // layoutPassword2
      // 
      this.layoutPassword2.Control = this.dataPassword2;
      resources.ApplyResources(this.layoutPassword2, "layoutPassword2");
      this.layoutPassword2.Location = new System.Drawing.Point(0, 50);
      this.layoutPassword2.Name = "layoutPassword2";
      this.layoutPassword2.Size = new System.Drawing.Size(388, 25);
      this.layoutPassword2.TextSize = new System.Drawing.Size(162, 14);
      // 
      // layoutAutoUpdate
      // 
      this.layoutAutoUpdate.Control = this.dataAutoUpdate;
      resources.ApplyResources(this.layoutAutoUpdate, "layoutAutoUpdate");
      this.layoutAutoUpdate.Location = new System.Drawing.Point(0, 151);
      this.layoutAutoUpdate.Name = "layoutAutoUpdate";
      this.layoutAutoUpdate.Size = new System.Drawing.Size(388, 23);
      this.layoutAutoUpdate.TextSize = new System.Drawing.Size(162, 14);
      // 
      // layoutUpdateInterval
      // 
      this.layoutUpdateInterval.Control = this.dataUpdateInterval;
      resources.ApplyResources(this.layoutUpdateInterval, "layoutUpdateInterval");
      this.layoutUpdateInterval.Location = new System.Drawing.Point(0, 174);
      this.layoutUpdateInterval.Name = "layoutUpdateInterval";
      this.layoutUpdateInterval.Size = new System.Drawing.Size(388, 25);
      this.layoutUpdateInterval.TextSize = new System.Drawing.Size(162, 14);
      // 
      // layoutMBCRDCVersionNo
      // 
      this.layoutMBCRDCVersionNo.Control = this.dataMBCRDCVersionNo;
      resources.ApplyResources(this.layoutMBCRDCVersionNo, "layoutMBCRDCVersionNo");
      this.layoutMBCRDCVersionNo.Location = new System.Drawing.Point(0, 199);
      this.layoutMBCRDCVersionNo.Name = "layoutMBCRDCVersionNo";
      this.layoutMBCRDCVersionNo.Size = new System.Drawing.Size(388, 25);
      this.layoutMBCRDCVersionNo.TextSize = new System.Drawing.Size(162, 14);
      // 
      // layoutViewPasswordMode
      // 
      this.layoutViewPasswordMode.Control = this.dataViewPasswordMode;
      resources.ApplyResources(this.layoutViewPasswordMode, "layoutViewPasswordMode");
      this.layoutViewPasswordMode.Location = new System.Drawing.Point(0, 224);
      this.layoutViewPasswordMode.Name = "layoutViewPasswordMode";
      this.layoutViewPasswordMode.Size = new System.Drawing.Size(388, 29);
      this.layoutViewPasswordMode.TextSize = new System.Drawing.Size(162, 14);
      // 
      // emptySpaceItem1
      // 
      this.emptySpaceItem1.AllowHotTrack = false;
      resources.ApplyResources(this.emptySpaceItem1, "emptySpaceItem1");
      this.emptySpaceItem1.Location = new System.Drawing.Point(0, 253);
      this.emptySpaceItem1.Name = "emptySpaceItem1";
      this.emptySpaceItem1.Size = new System.Drawing.Size(388, 12);
      this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
      // 
      // layoutLanguage
      // 
      this.layoutLanguage.Control = this.dataLanguage;
      resources.ApplyResources(this.layoutLanguage, "layoutLanguage");
      this.layoutLanguage.Location = new System.Drawing.Point(0, 0);
      this.layoutLanguage.Name = "layoutLanguage";
      this.layoutLanguage.Size = new System.Drawing.Size(388, 25);
      this.layoutLanguage.TextSize = new System.Drawing.Size(162, 14);
      // 
      // layoutGroupAlert
      // 
      resources.ApplyResources(this.layoutGroupAlert, "layoutGroupAlert");
      this.layoutGroupAlert.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutSendAlertMail,
            this.layoutAlertTo,
            this.layoutGroupSMTPServer});
      this.layoutGroupAlert.Location = new System.Drawing.Point(0, 0);
      this.layoutGroupAlert.Name = "layoutGroupAlert";
      this.layoutGroupAlert.Size = new System.Drawing.Size(388, 265);
      // 
      // layoutSendAlertMail
      // 
      this.layoutSendAlertMail.Control = this.dataSendAlertMail;
      resources.ApplyResources(this.layoutSendAlertMail, "layoutSendAlertMail");
      this.layoutSendAlertMail.Location = new System.Drawing.Point(0, 25);
      this.layoutSendAlertMail.Name = "layoutSendAlertMail";
      this.layoutSendAlertMail.Size = new System.Drawing.Size(388, 23);
      this.layoutSendAlertMail.TextSize = new System.Drawing.Size(162, 14);
      // 
      // layoutAlertTo
      // 
      this.layoutAlertTo.Control = this.dataAlertTo;
      resources.ApplyResources(this.layoutAlertTo, "layoutAlertTo");
      this.layoutAlertTo.Location = new System.Drawing.Point(0, 0);
      this.layoutAlertTo.Name = "layoutAlertTo";
      this.layoutAlertTo.Size = new System.Drawing.Size(388, 25);
      this.layoutAlertTo.TextSize = new System.Drawing.Size(162, 14);
      // 
      // layoutGroupSMTPServer
      // 
      resources.ApplyResources(this.layoutGroupSMTPServer, "layoutGroupSMTPServer");
      this.layoutGroupSMTPServer.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutSMTPPassword,
            this.layoutSMTPUserName,
            this.layoutSMTPAuthType,
            this.layoutSMTPEncryptProtocolType,
            this.layoutSMTPPort,
            this.layoutSMTPServer});
      this.layoutGroupSMTPServer.Location = new System.Drawing.Point(0, 48);
      this.layoutGroupSMTPServer.Name = "layoutGroupSMTPServer";
      this.layoutGroupSMTPServer.Size = new System.Drawing.Size(388, 217);
      // 
      // layoutSMTPPassword
      // 
      this.layoutSMTPPassword.Control = this.dataSMTPPassword;
      resources.ApplyResources(this.layoutSMTPPassword, "layoutSMTPPassword");
      this.layoutSMTPPassword.Location = new System.Drawing.Point(182, 100);
      this.layoutSMTPPassword.Name = "layoutSMTPPassword";
      this.layoutSMTPPassword.Size = new System.Drawing.Size(182, 72);
      this.layoutSMTPPassword.TextLocation = DevExpress.Utils.Locations.Top;
      this.layoutSMTPPassword.TextSize = new System.Drawing.Size(162, 14);
      // 
      // layoutSMTPUserName
      // 
      this.layoutSMTPUserName.Control = this.dataSMTPUserName;
      resources.ApplyResources(this.layoutSMTPUserName, "layoutSMTPUserName");
      this.layoutSMTPUserName.Location = new System.Drawing.Point(0, 100);
      this.layoutSMTPUserName.Name = "layoutSMTPUserName";
      this.layoutSMTPUserName.Size = new System.Drawing.Size(182, 72);
      this.layoutSMTPUserName.TextLocation = DevExpress.Utils.Locations.Top;
      this.layoutSMTPUserName.TextSize = new System.Drawing.Size(162, 14);
      // 
      // layoutSMTPAuthType
      // 
      this.layoutSMTPAuthType.Control = this.dataSMTPAuthType;
      resources.ApplyResources(this.layoutSMTPAuthType, "layoutSMTPAuthType");
      this.layoutSMTPAuthType.Location = new System.Drawing.Point(0, 75);
      this.layoutSMTPAuthType.Name = "layoutSMTPAuthType";
      this.layoutSMTPAuthType.Size = new System.Drawing.Size(364, 25);
      this.layoutSMTPAuthType.TextSize = new System.Drawing.Size(162, 14);
      // 
      // layoutSMTPEncryptProtocolType
      // 
      this.layoutSMTPEncryptProtocolType.Control = this.dataSMTPEncryptProtocolType;
      resources.ApplyResources(this.layoutSMTPEncryptProtocolType, "layoutSMTPEncryptProtocolType");
      this.layoutSMTPEncryptProtocolType.Location = new System.Drawing.Point(0, 50);
      this.layoutSMTPEncryptProtocolType.Name = "layoutSMTPEncryptProtocolType";
      this.layoutSMTPEncryptProtocolType.Size = new System.Drawing.Size(364, 25);
      this.layoutSMTPEncryptProtocolType.TextSize = new System.Drawing.Size(162, 14);
      // 
      // layoutSMTPPort
      // 
      this.layoutSMTPPort.Control = this.dataSMTPPort;
      resources.ApplyResources(this.layoutSMTPPort, "layoutSMTPPort");
      this.layoutSMTPPort.Location = new System.Drawing.Point(0, 25);
      this.layoutSMTPPort.Name = "layoutSMTPPort";
      this.layoutSMTPPort.Size = new System.Drawing.Size(364, 25);
      this.layoutSMTPPort.TextSize = new System.Drawing.Size(162, 14);
      // 
      // layoutSMTPServer
      // 
      this.layoutSMTPServer.Control = this.dataSMTPServer;
      resources.ApplyResources(this.layoutSMTPServer, "layoutSMTPServer");
      this.layoutSMTPServer.Location = new System.Drawing.Point(0, 0);
      this.layoutSMTPServer.Name = "layoutSMTPServer";
      this.layoutSMTPServer.Size = new System.Drawing.Size(364, 25);
      this.layoutSMTPServer.TextSize = new System.Drawing.Size(162, 14);
      // 
      // tableLayoutPanel1
      // 
      resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
      this.tableLayoutPanel1.Controls.Add(this.selrivanPanelControl1, 0, 2);
      this.tableLayoutPanel1.Controls.Add(this.selrivanPanelControl2, 0, 0);
      this.tableLayoutPanel1.Controls.Add(this.selrivanPanelControl3, 0, 1);
      this.tableLayoutPanel1.Name = "tableLayoutPanel1";
      // 
      // selrivanPanelControl1
      // 
      this.selrivanPanelControl1.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("selrivanPanelControl1.Appearance.BackColor")));
      this.selrivanPanelControl1.Appearance.Options.UseBackColor = true;
      resources.ApplyResources(this.selrivanPanelControl1, "selrivanPanelControl1");
      this.selrivanPanelControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
      this.selrivanPanelControl1.Controls.Add(this.buttonCancel);
      this.selrivanPanelControl1.Controls.Add(this.buttonOK);
      this.selrivanPanelControl1.Name = "selrivanPanelControl1";
      // 
      // buttonCancel
      // 
      resources.ApplyResources(this.buttonCancel, "buttonCancel");
      this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      this.buttonCancel.Name = "buttonCancel";
      this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
      // 
      // buttonOK
      // 
      resources.ApplyResources(this.buttonOK, "buttonOK");
      this.buttonOK.Name = "buttonOK";
      this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
      // 
      // selrivanPanelControl2
      // 
      this.selrivanPanelControl2.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("selrivanPanelControl2.Appearance.BackColor")));
      this.selrivanPanelControl2.Appearance.Options.UseBackColor = true;
      resources.ApplyResources(this.selrivanPanelControl2, "selrivanPanelControl2");
      this.selrivanPanelControl2.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
      this.selrivanPanelControl2.Controls.Add(this.tableLayoutPanel2);
      this.selrivanPanelControl2.Name = "selrivanPanelControl2";
      // 
      // tableLayoutPanel2
      // 
      resources.ApplyResources(this.tableLayoutPanel2, "tableLayoutPanel2");
      this.tableLayoutPanel2.Controls.Add(this.pictureBox1, 0, 0);
      this.tableLayoutPanel2.Name = "tableLayoutPanel2";
      // 
      // pictureBox1
      // 
      resources.ApplyResources(this.pictureBox1, "pictureBox1");
      this.pictureBox1.Name = "pictureBox1";
      this.pictureBox1.TabStop = false;
      // 
      // selrivanPanelControl3
      // 
      this.selrivanPanelControl3.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("selrivanPanelControl3.Appearance.BackColor")));
      this.selrivanPanelControl3.Appearance.Options.UseBackColor = true;
      resources.ApplyResources(this.selrivanPanelControl3, "selrivanPanelControl3");
      this.selrivanPanelControl3.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
      this.selrivanPanelControl3.Controls.Add(this.selrivanLayoutControl1);
      this.selrivanPanelControl3.Name = "selrivanPanelControl3";
      // 
      // RemoteDesktopSystemSettingForm
      // 
      this.AcceptButton = this.buttonOK;
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
      this.CancelButton = this.buttonCancel;
      resources.ApplyResources(this, "$this");
      this.Controls.Add(this.tableLayoutPanel1);
      this.Name = "RemoteDesktopSystemSettingForm";
      ((System.ComponentModel.ISupportInitialize)(this.selrivanLayoutControl1)).EndInit();
      this.selrivanLayoutControl1.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.dataSMTPPassword.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.bindingSourceSelected)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.dataSetSelected)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.dataSMTPUserName.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.dataSMTPAuthType.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.sendAuthTypeBindingSource)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.sendAuthTypeDataSet)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.dataSMTPEncryptProtocolType.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.sendEncryptProtocolTypeBindingSource1)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.sendEncryptProtocolTypeDataSet)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.dataAlertTo.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.dataSMTPPort.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.dataSMTPServer.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.dataSendAlertMail.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.dataLanguage.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.bindingSourceLanguage)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.selrivanSettingListDataSet1)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.dataViewPasswordMode.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.dataMBCRDCVersionNo.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.bindingSourceRDCVersion)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.selrivanKeyValueDataSet1)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.dataUpdateInterval.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.dataAutoUpdate.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.dataPassword2.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.dataPassword.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.dataAutoSwitchInterval.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.dataCaptureFileFormat.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.dataCapturePath.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.tabbedControlGroup1)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutCaptureFileFormat)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutCapturePath)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutAutoSwitchInterval)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutPassword)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutPassword2)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutAutoUpdate)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutUpdateInterval)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutMBCRDCVersionNo)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutViewPasswordMode)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutLanguage)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutGroupAlert)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutSendAlertMail)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutAlertTo)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutGroupSMTPServer)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutSMTPPassword)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutSMTPUserName)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutSMTPAuthType)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutSMTPEncryptProtocolType)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutSMTPPort)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutSMTPServer)).EndInit();
      this.tableLayoutPanel1.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.selrivanPanelControl1)).EndInit();
      this.selrivanPanelControl1.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.selrivanPanelControl2)).EndInit();
      this.selrivanPanelControl2.ResumeLayout(false);
      this.tableLayoutPanel2.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.selrivanPanelControl3)).EndInit();
      this.selrivanPanelControl3.ResumeLayout(false);
      this.ResumeLayout(false);

    }

    #endregion
  }
}
