/*
 * A DevExpress grid whose default view and registered views are the project's own grid, layout and
 * advanced banded views; it also implements the project's readable-control interface. Copy and
 * paste go through the focused view. The control reads or writes clipboard text and passes the
 * string to SELRIVANGridView or SELRIVANAdvBandedGridView, which do the cell-level work. The first
 * read-only switch on a GridView records its Editable flag and new-item-row position, keyed by
 * view name, and turning read-only off restores them. EndEditControl commits pending edits on
 * every column view, and CancelEditControl discards them.
 */
using System;
using System.Collections;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Registrator;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraGrid.Views.Base.ViewInfo;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using SELRIVAN.Commons.BrilaNor.Interfaces;

namespace SELRIVAN.Commons.BrilaNor.Windows.Grid
{
    /// <summary>
    /// SELRIVANGridControl の概要の説明です
    /// </summary>
    [Description("A data-aware control that displays data in one of several views, enables editing data, provides data filtering, sorting, grouping and summary calculation features.")]
    [ToolboxItem(true)]
    [System.Drawing.ToolboxBitmap(typeof(DevExpress.XtraGrid.GridControl), "Bitmaps256.GridControl.bmp")]
    [ComplexBindingProperties("DataSource", "DataMember")]
    public class SELRIVANGridControl : GridControl, IMBCReadableControl
    {
        /// <summary>
        /// Delimiters for tab-separated clipboard text: tab between cells, and LF or CR between
        /// lines.
        /// </summary>
        public const char CELLDELIMITER_VALUE = '\t';
        public const char LINEDELIMITER_VAULE = '\n';
        public const char LINEDELIMITER2_VAULE = '\r';

        /// <summary>
        /// Maps a view's Name to the SELRIVANPreviousValue captured on the first SetReadOnly call
        /// for that view. Entries are never removed, so the saved settings are always those seen
        /// before read-only was first applied; views sharing a Name share one entry.
        /// </summary>
        private Hashtable _PreviousEditableValues = new Hashtable();

        public SELRIVANGridControl()
            : base()
        {
        }

        #region クリップボードからのコピー・貼り付け

        /// <summary>
        /// クリップボードの文字列を取得・設定します
        /// </summary>
        /// <returns></returns>
        private string ClipboardData
        {
            get
            {
                // Returns an empty string when the clipboard is empty or holds no text format.
                // Callers therefore only need to test for empty, never for null.
                IDataObject iData = Clipboard.GetDataObject();
                if (iData == null)
                {
                    return string.Empty;
                }
                else
                {
                    if (iData.GetDataPresent(DataFormats.Text))
                    {
                        return (string)iData.GetData(DataFormats.Text);
                    }
                    else
                    {
                        return string.Empty;
                    }
                }
            }
            set
            {
                // Places the string on the clipboard as text; CopyToClipboard uses this to publish
                // the text built by GetSelectedValues.
                Clipboard.SetDataObject(value);
            }
        }

        /// <summary>
        /// 選択中のデータ対して、コピーをします
        /// </summary>
        /// <param name="param"></param>
        public void CopyToClipboard(SELRIVANGridCopyParameter param)
        {
            // Only the focused view is copied. If it is neither SELRIVANGridView nor
            // SELRIVANAdvBandedGridView, neither branch acts and the clipboard is left unchanged.
            BaseView bView = this.FocusedView;
            // Normal copy uses the view's own CopyToClipboard. Any other CopyType has the view
            // build a string from the selection via GetSelectedValues, which is then written
            // through ClipboardData.
            if (param.CopyType == SELRIVANGridCopyParameter.CopyTypeEnum.Normal)
            {
                if (bView is SELRIVANGridView)
                {
                    SELRIVANGridView gView = (SELRIVANGridView)bView;
                    gView.CopyToClipboard();
                }
                else if (bView is SELRIVANAdvBandedGridView)
                {
                    SELRIVANAdvBandedGridView gView = (SELRIVANAdvBandedGridView)bView;
                    gView.CopyToClipboard();
                }

            }
            else
            {
                if (bView is SELRIVANGridView)
                {
                    SELRIVANGridView gView = (SELRIVANGridView)bView;
                    this.ClipboardData = gView.GetSelectedValues(param);
                }
                else if (bView is SELRIVANAdvBandedGridView)
                {
                    SELRIVANAdvBandedGridView gView = (SELRIVANAdvBandedGridView)bView;
                    this.ClipboardData = gView.GetSelectedValues(param);
                }
            }
        }

        /// <summary>
        /// クリップボードの文字列に対して、ペーストを実施します
        /// </summary>
        /// <param name="param"></param>
        public void PasteFromClipboard(SELRIVANGridPasteParameter param)
        {
            string pasteString = this.ClipboardData;

            // Because ClipboardData never returns null, this test only skips pasting when there is
            // no text to paste.
            if (!string.IsNullOrEmpty(pasteString))
            {
                if (param.PasteSelected)
                {
                    BaseView bView = this.FocusedView;

                    // 選択中のセルに対して値を貼り付けます
                    if (bView is SELRIVANGridView)
                    {
                        SELRIVANGridView gView = (SELRIVANGridView)bView;
                        gView.PasteToSelected(param, pasteString);
                    }
                    // These are two separate if checks rather than if/else, so a view that matched
                    // both types would receive the paste twice.
                    if (bView is SELRIVANAdvBandedGridView)
                    {
                        SELRIVANAdvBandedGridView gView = (SELRIVANAdvBandedGridView)bView;
                        gView.PasteToSelected(param, pasteString);
                    }
                }
                else
                {
                    // 複数データ存在した場合には、新規に行を増やします
                    BaseView bView = this.FocusedView;
                    if (bView is SELRIVANGridView)
                    {
                        SELRIVANGridView gView = (SELRIVANGridView)bView;
                        gView.PasteToNewRow(param, pasteString);
                    }
                    if (bView is SELRIVANAdvBandedGridView)
                    {
                        SELRIVANAdvBandedGridView gView = (SELRIVANAdvBandedGridView)bView;
                        gView.PasteToNewRow(param, pasteString);
                    }
                }
            }
        }
        #endregion


        #region ビュー(GridViewのみ受け付けます)
        /// <summary>
        /// デフォルトのViewを作成します
        /// </summary>
        /// <returns></returns>
        protected override BaseView CreateDefaultView()
        {
            // The name must match ViewName in SELRIVANGridViewInfoRegistrator or creation fails.
            return this.CreateView("SELRIVANGridView");
        }

        /// <summary>
        /// 使用可能なViewを定義します
        /// </summary>
        /// <param name="collection"></param>
        protected override void RegisterAvailableViewsCore(InfoCollection collection)
        {
            // The base registrations are kept, and the three project views are added on top. This
            // makes their view names resolvable by CreateView, including the one used by
            // CreateDefaultView.
            base.RegisterAvailableViewsCore(collection);
            collection.Add(new SELRIVANGridViewInfoRegistrator());
            collection.Add(new SELRIVANLayoutViewInfoRegistrator());
            collection.Add(new SELRIVANAdvBandedGridViewInfoRegistrator());
        }
        #endregion

        #region IMBCControl メンバ

        /// <summary>
        /// TabStopを設定します
        /// </summary>
        /// <param name="tabStop"></param>
        public void SetTabStop(bool tabStop)
        {
            this.TabStop = tabStop;
        }

        #endregion

        #region IMBCEditableControl メンバ

        /// <summary>
        /// Enabled状態設定 
        /// </summary>
        /// <param name="enabled"></param>
        public void SetEnabled(bool enabled)
        {
            base.Enabled = enabled;
        }

        /// <summary>
        /// Enabled状態確認 
        /// </summary>
        public bool IsEnabled()
        {
            return this.Enabled;
        }

        /// <summary>
        /// ReadOnly属性設定 
        /// </summary>
        /// <param name="readOnly"></param>
        public void SetReadOnly(bool readOnly)
        {
            // Visits every view in ViewCollection; the overload below leaves anything that is not
            // a GridView untouched.
            foreach (object viewObject in this.ViewCollection)
            {
                SetReadOnly(viewObject, readOnly);
            }
        }

        /// <summary>
        /// ReadOnly属性設定 
        /// </summary>
        /// <param name="readOnly"></param>
        public void SetReadOnly(object viewObject, bool readOnly)
        {
            if (viewObject is GridView)
            {
                GridView view = (GridView)viewObject;

                // Only the first call for a view name saves its settings, so a second read-only
                // call cannot overwrite the saved state with the already-forced values. For
                // example, an editable view with the new-item row at the bottom, set read-only
                // twice and then writable, returns to editable with the row at the bottom.
                if (!this._PreviousEditableValues.Contains(view.Name))
                {
                    SELRIVANPreviousValue prev = new SELRIVANPreviousValue();
                    prev.Editable = view.OptionsBehavior.Editable;
                    prev.NewItemPosition = view.OptionsView.NewItemRowPosition;

                    this._PreviousEditableValues[view.Name] = prev;
                }

                if (readOnly)
                {
                    view.OptionsBehavior.Editable = false;
                    // Read-only also hides the new-item row, so users cannot add rows either.
                    view.OptionsView.NewItemRowPosition = NewItemRowPosition.None;
                }
                else
                {
                    // The first call on a view always records its current settings, even when that
                    // call turns read-only off. In that case those same values are restored and
                    // nothing changes.
                    if (this._PreviousEditableValues.Contains(view.Name))
                    {
                        SELRIVANPreviousValue prev = (SELRIVANPreviousValue)this._PreviousEditableValues[view.Name];
                        view.OptionsBehavior.Editable = prev.Editable;
                        view.OptionsView.NewItemRowPosition = prev.NewItemPosition;
                    }
                }
            }
        }

        /// <summary>
        /// ReadOnly属性確認 
        /// </summary>
        public bool IsReadOnly()
        {
            bool result = false;

            // Only MainView is checked. A main view that is not a GridView reports not read-only.
            BaseView view = this.MainView;

            if (view is GridView)
            {
                GridView gView = (GridView)view;
                result = !gView.OptionsBehavior.Editable;
            }

            return result;
        }

        /// <summary>
        /// コントロール内編集状態保存 
        /// </summary>
        public void EndEditControl()
        {
            // Views that are not column views are skipped.
            foreach (BaseView bView in this.Views)
            {
                // Non-column views are skipped. Closing the editor first posts any value still in
                // the in-place editor to the row, which UpdateCurrentRow then commits.
                ColumnView gView = bView as ColumnView;
                if (gView == null) continue;
                gView.CloseEditor();
                gView.UpdateCurrentRow();
            }
        }

        /// <summary>
        /// コントロール内編集状態破棄 
        /// </summary>
        public void CancelEditControl()
        {
            foreach (BaseView bView in this.Views)
            {
                ColumnView gView = bView as ColumnView;
                if (gView == null) continue;
                // Closing the editor and then cancelling the row update discards both the editor's
                // value and any other uncommitted changes to the current row.
                gView.CloseEditor();
                gView.CancelUpdateCurrentRow();
            }
        }

        #endregion
    }

    /// <summary>
    /// SELRIVANGridControlの読み取り専用制御情報を保持する型
    /// </summary>
    internal class SELRIVANPreviousValue
    {
        #region "プロパティ・フィールド"
        private bool _Editable;
        /// <summary>
        /// Editableの値
        /// </summary>
        /// <value></value>
        /// <returns></returns>
        /// <remarks></remarks>
        public bool Editable
        {
            get { return this._Editable; }
            set { this._Editable = value; }
        }

        private NewItemRowPosition _NewItemPosition;
        /// <summary>
        /// 新規行を表示する場合の表示位置
        /// </summary>
        /// <value></value>
        /// <returns></returns>
        /// <remarks></remarks>
        public NewItemRowPosition NewItemPosition
        {
            get { return this._NewItemPosition; }
            set { this._NewItemPosition = value; }
        }
        #endregion
    }

    /// <summary>
    /// Viewのレジストレーション
    /// </summary>
    /// <remarks>
    /// Ctor, ViewName, CreateViewInfo, CreateView, CreateHandlerをOverrideしてください
    /// </remarks>
    public class SELRIVANGridViewInfoRegistrator : GridInfoRegistrator
    {
        /// <summary>
        /// View名(大文字と小文字を区別)
        /// </summary>
        /// <value></value>
        /// <returns></returns>
        public override string ViewName
        {
            get
            {
                return "SELRIVANGridView";
            }
        }

        /// <summary>
        /// Viewの作成
        /// </summary>
        /// <param name="grid"></param>
        /// <returns></returns>
        /// <remarks></remarks>
        public override BaseView CreateView(GridControl grid)
        {
            return new SELRIVANGridView(grid);
        }

        /// <summary>
        /// ViewInfoの作成
        /// </summary>
        /// <param name="view"></param>
        /// <returns></returns>
        /// <remarks></remarks>
        public override BaseViewInfo CreateViewInfo(DevExpress.XtraGrid.Views.Base.BaseView view)
        {
            // The as cast passes null on when the view is not a SELRIVANGridView.
            return new SELRIVANGridViewInfo(view as SELRIVANGridView);
        }

        /// <summary>
        /// Handlerの作成
        /// </summary>
        /// <param name="view"></param>
        /// <returns></returns>
        /// <remarks>nullを返すとエラーになりました</remarks>
        public override DevExpress.XtraGrid.Views.Base.Handler.BaseViewHandler CreateHandler(DevExpress.XtraGrid.Views.Base.BaseView view)
        {
            // The as cast likewise passes null on when the view is not a SELRIVANGridView.
            return new SELRIVANGridHandler(view as SELRIVANGridView);
        }
    }  
}
