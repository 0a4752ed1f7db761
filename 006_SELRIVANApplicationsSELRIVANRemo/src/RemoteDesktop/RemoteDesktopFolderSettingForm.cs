/*
 * Edits one row of the RemoteDesktopTable in a dataset supplied by the caller. OpenForm must run
 * before the dialog is shown: it binds the dataset, moves to the row to update or adds a new one,
 * and opens an edit on that row. The name and sort-order editors write into the current row
 * through bindingSourceSelected. OK checks the name, commits the edit and hands the row back in
 * ReturnCodes under "DataRow"; Cancel rolls the row back to the values it had when OpenForm opened
 * the edit.
 */
using System;
using System.Collections;
using System.Data;
using System.Windows.Forms;

using SELRIVAN.Applications.SELRIVANRemoteDesktop.PelveNor.RemoteDesktop;
using SELRIVAN.Applications.SELRIVANRemoteDesktop.PelveNor.Common;

using SELRIVAN.Commons.ElreVel.Commons;

namespace SELRIVAN.Applications.SELRIVANRemoteDesktop.IxneNo.RemoteDesktop
{
    /// <summary>
    /// RemoteDesktopのフォルダ設定用フォーム
    /// </summary>
    public partial class RemoteDesktopFolderSettingForm : SELRIVAN.Commons.BraveLix.Bases.Forms.BraveLix, IRemoteDesktopSettingForm
    {
        #region Constants

        /// <summary> スクリーンサイズ区切り文字 </summary>
        public const Char SCREENSIZE_DELIMITER = 'x';
        /// <summary> スクリーンサイズ：ユーザ設定 </summary>
        public const String CUSTOMSIZE_VALUE = "Custom";
        /// <summary> スクリーンサイズ：フルスクリーン </summary>
        public const String FULLSCREENSIZE_VALUE = "FullScreen";

        #endregion

        #region Variables

        String _PreviousPassword;

        /// <summary> 返却値 </summary>
        private Hashtable _ReturnCodes = new Hashtable();

        /// <summary> スクリーンサイズ一覧 </summary>
        private Hashtable _ScreenSizeList = new Hashtable();

        #endregion

        #region Properties

        /// <summary>
        /// 返却値
        /// </summary>
        public Hashtable ReturnCodes
        {
            // Read after the dialog returns OK; before that it is the empty table made at
            // construction.
            get
            {
                return _ReturnCodes;
            }
        }

        #endregion

        #region Forms Method

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public RemoteDesktopFolderSettingForm()
            : base()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 親画面より起動されるメソッド（入力データ受け渡し）
        /// </summary>
        /// <param name="codes"></param>
        /// <returns></returns>
        public Boolean OpenForm(Hashtable codes)
        {
            Boolean ret = false;

            try
            {
                if (codes.Contains("DataSet"))
                {

                    SELRIVANRemoteDesktopDataSet dataSet = (SELRIVANRemoteDesktopDataSet)codes["DataSet"];

                    // Kept in the field so the Find below takes the RowID column name from the
                    // same dataset the binding source now shows.
                    dataSetSelected = dataSet;

                    //親から渡されたDataSetをバインドソースに設定
                    this.bindingSourceSelected.DataSource = dataSet;

                }

                //更新対象の行データが渡された場合（更新の場合）
                if (codes.Contains("DataRow"))
                {
                    // The row is matched by its RowID value, not by reference. If Find returns -1,
                    // Position is not changed and the editors stay on whichever row was already
                    // current.
                    SELRIVANRemoteDesktopDataSet.RemoteDesktopTableRow row = (SELRIVANRemoteDesktopDataSet.RemoteDesktopTableRow)codes["DataRow"];

                    //行データと一致する編集対象データのインデックスを取得
                    Int32 index = this.bindingSourceSelected.Find(dataSetSelected.RemoteDesktopTable.RowIDColumn.ColumnName, row.RowID);
                    if (index >= 0)
                    {
                         this.bindingSourceSelected.Position = index;
                    }
                }
                //新規追加の場合
                else
                {
                    // On a DataTable source, AddNew returns a DataRowView for a pending row that
                    // joins the table when EndEdit is called.
                    DataRowView rowView = (DataRowView)this.bindingSourceSelected.AddNew();
                    SELRIVANRemoteDesktopDataSet.RemoteDesktopTableRow row = (SELRIVANRemoteDesktopDataSet.RemoteDesktopTableRow)rowView.Row;
                    // Gives each new row a fresh Guid as its RowID, which is the key the update
                    // path searches on.
                    this.SetDefaultValue(row);
                }

                // The edit starts before the editors change the row, so buttonCancel_Click's
                // CancelEdit gives the row back as it was.
                DataRowView current = (DataRowView)this.bindingSourceSelected.Current;
                if (current != null)
                {
                    current.Row.BeginEdit();
                }

                // Passing false tells the editors to re-read their values; the schema is treated
                // as unchanged.
                bindingSourceSelected.ResetBindings(false);

                ret = true;
            }
            catch (Exception ex)
            {
                // Any failure is shown to the user, and the method returns false so the caller can
                // skip showing the dialog.
                this.ErrorMessageBox(this, ex);
            }

            return ret;
        }

        /// <summary>
        /// デフォルト値登録
        /// </summary>
        /// <param name="row"></param>
        private void SetDefaultValue(SELRIVANRemoteDesktopDataSet.RemoteDesktopTableRow row)
        {
            row.RowID = Guid.NewGuid();

        }

        /// <summary>
        /// 入力情報チェック
        /// </summary>
        /// <returns></returns>
        public Boolean IsValid(Boolean isMoveFocus)
        {
            Boolean ret = false;

            // An empty name is passed to ThrowException with the required-input message and the
            // name editor, together with isMoveFocus.
            if (this.dataName.IsNull())
            {
                this.ThrowException(this.dataName, isMoveFocus, new Exception(String.Format(SELRIVANMessage.ERR_REQUIREDTOINPUT1, RemoteDesktopMessage.ITEM_NAME)));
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
                    //入力コントロール編集終了
                    foreach (Object obj in this.Controls)
                    {
                        if (obj is SELRIVAN.Commons.BrilaNor.Interfaces.IMBCReadableControl)
                        {
                            var read = (SELRIVAN.Commons.BrilaNor.Interfaces.IMBCReadableControl)obj;
                            read.EndEditControl();
                        }
                    }

                    // Commits the edit that OpenForm began; for a row created by AddNew this is
                    // also the step that adds it to the table.
                    this.bindingSourceSelected.EndEdit();

                    //編集対象の現在の行データを返却値に設定
                    DataRowView rowView = (DataRowView)this.bindingSourceSelected.Current;
                    if (rowView != null)
                    {
                        var row = (SELRIVANRemoteDesktopDataSet.RemoteDesktopTableRow)rowView.Row;

                        //返却値クリアして設定しなおし
                        _ReturnCodes = new Hashtable();
                        _ReturnCodes["DataRow"] = row;

                        // Setting DialogResult closes the modal dialog. If there is no current
                        // row, the form stays open.
                        this.DialogResult = DialogResult.OK;
                    }
                }
            }
            catch (Exception ex)
            {
                this.ErrorMessageBox(this, ex);
            }
        }

        /// <summary>
        /// 一時ボタンクリックイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonTemporary_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// キャンセルボタンクリックイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonCancel_Click(object sender, EventArgs e)
        {
            DataRowView rowView = (DataRowView)this.bindingSourceSelected.Current;
            if (rowView != null)
            {
                // Undoes the editor changes made since the BeginEdit in OpenForm.
                rowView.Row.CancelEdit();
            }
            this.DialogResult = DialogResult.Cancel;
        }

        #endregion

    }
}
