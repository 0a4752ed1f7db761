// Stand-in for the DevExpress WinForms library, written for this project over System.Windows.Forms.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Registrator;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Base.Handler;
using DevExpress.XtraGrid.Views.Base.ViewInfo;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraGrid.Views.Layout;

namespace DevExpress.XtraGrid
{
    public enum FormatConditionEnum { None, Equal, NotEqual, Between, NotBetween, Less, Greater, GreaterOrEqual, LessOrEqual, Expression }

    public class BaseViewCollection : NotifyList<BaseView> { }

    // Shows the rows of its DataSource; its views reach those rows by handle (the row's index).
    public class GridControl : Control, ISupportInitialize
    {
        private BaseView mainView;
        private InfoCollection available;
        /// <summary>
        /// The rows are drawn by this read-only DataGridView with its own automatic columns, not
        /// through MainView: a view's Columns, their Caption, VisibleIndex and ColumnEdit, and its
        /// options have no effect on what is shown, unlike DevExpress, where the main view draws
        /// the grid.
        /// </summary>
        internal readonly DataGridView Table = new DataGridView { Dock = DockStyle.Fill, ReadOnly = true, AllowUserToAddRows = false };

        public GridControl() { Controls.Add(Table); }

        public object DataSource { get { return Table.DataSource; } set { Table.DataSource = value; } }
        public string DataMember { get { return Table.DataMember; } set { Table.DataMember = value; } }
        public BaseViewCollection Views { get; } = new BaseViewCollection();
        public BaseViewCollection ViewCollection { get { return Views; } }
        /// <summary>
        /// This stub always returns the main view; in DevExpress it is the view that holds the
        /// focus, which can be a detail view.
        /// </summary>
        public BaseView FocusedView { get { return MainView; } }

        public BaseView MainView
        {
            get { return mainView ?? (mainView = CreateDefaultView()); }
            set { mainView = value; }
        }

        public BaseView CreateView(string viewName)
        {
            if (available == null)
            {
                available = new InfoCollection();
                RegisterAvailableViewsCore(available);
            }
            BaseView view = available.LastOrDefault(info => info.ViewName == viewName)?.CreateView(this) ?? new GridView(this);
            Views.Add(view);
            return view;
        }

        public void BeginInit() { }
        public void EndInit() { }

        protected virtual BaseView CreateDefaultView() { return CreateView("GridView"); }

        protected virtual void RegisterAvailableViewsCore(InfoCollection collection)
        {
            collection.Add(new GridInfoRegistrator());
            collection.Add(new AdvBandedGridInfoRegistrator());
            collection.Add(new LayoutViewInfoRegistrator());
        }
    }
}

namespace DevExpress.XtraGrid.Registrator
{
    public class InfoCollection : NotifyList<BaseInfoRegistrator> { }

    public class BaseInfoRegistrator
    {
        public virtual string ViewName { get { return "BaseView"; } }
        public virtual BaseView CreateView(GridControl grid) { return new GridView(grid); }
        public virtual BaseViewInfo CreateViewInfo(BaseView view) { return new BaseViewInfo(view); }
        public virtual BaseViewHandler CreateHandler(BaseView view) { return new BaseViewHandler(view); }
    }

    public class GridInfoRegistrator : BaseInfoRegistrator
    {
        public override string ViewName { get { return "GridView"; } }
    }

    public class AdvBandedGridInfoRegistrator : GridInfoRegistrator
    {
        public override string ViewName { get { return "AdvBandedGridView"; } }
        public override BaseView CreateView(GridControl grid) { return new AdvBandedGridView(grid); }
    }

    public class LayoutViewInfoRegistrator : BaseInfoRegistrator
    {
        public override string ViewName { get { return "LayoutView"; } }
        public override BaseView CreateView(GridControl grid) { return new LayoutView(grid); }
    }
}

namespace DevExpress.XtraGrid.Columns
{
    public class OptionsColumn
    {
        public bool AllowEdit { get; set; } = true;
        public bool ReadOnly { get; set; }
    }

    public class GridColumn
    {
        public string Caption { get; set; }
        public string FieldName { get; set; }
        public RepositoryItem ColumnEdit { get; set; }
        public int VisibleIndex { get; set; }
        public bool Visible { get; set; } = true;
        public OptionsColumn OptionsColumn { get; } = new OptionsColumn();
    }

    public class GridColumnCollection : NotifyList<GridColumn>
    {
        public GridColumn this[string fieldName] { get { return ColumnByFieldName(fieldName); } }
        public GridColumn ColumnByFieldName(string fieldName) { return this.FirstOrDefault(c => c.FieldName == fieldName); }
    }

    public class GridColumnReadOnlyCollection : ReadOnlyCollection<GridColumn>
    {
        public GridColumnReadOnlyCollection(IList<GridColumn> columns) : base(columns) { }
    }
}

namespace DevExpress.XtraGrid.Views.Base
{
    public class ColumnViewOptionsBehavior
    {
        public bool Editable { get; set; } = true;
    }

    public class GridCell
    {
        public GridCell(int rowHandle, GridColumn column)
        {
            RowHandle = rowHandle;
            Column = column;
        }
        public int RowHandle { get; }
        public GridColumn Column { get; }
    }

    public class CellValueChangedEventArgs : EventArgs
    {
        public CellValueChangedEventArgs(int rowHandle, GridColumn column, object value)
        {
            RowHandle = rowHandle;
            Column = column;
            Value = value;
        }
        public int RowHandle { get; }
        public GridColumn Column { get; }
        public object Value { get; }
    }

    public class FocusedRowChangedEventArgs : EventArgs
    {
        public FocusedRowChangedEventArgs(int prevFocusedRowHandle, int focusedRowHandle)
        {
            PrevFocusedRowHandle = prevFocusedRowHandle;
            FocusedRowHandle = focusedRowHandle;
        }
        public int PrevFocusedRowHandle { get; }
        public int FocusedRowHandle { get; }
    }

    public class ValidateRowEventArgs : EventArgs
    {
        public ValidateRowEventArgs(int rowHandle, object row)
        {
            RowHandle = rowHandle;
            Row = row;
        }
        public int RowHandle { get; }
        public object Row { get; }
        public bool Valid { get; set; } = true;
        public string ErrorText { get; set; }
    }

    public delegate void CellValueChangedEventHandler(object sender, CellValueChangedEventArgs e);
    public delegate void FocusedRowChangedEventHandler(object sender, FocusedRowChangedEventArgs e);
    public delegate void ValidateRowEventHandler(object sender, ValidateRowEventArgs e);

    public class BaseView : Component
    {
        internal Func<object> ListSource;
        public string Name { get; set; }
        public GridControl GridControl { get; protected set; }
        public object DataSource { get { return ListSource != null ? ListSource() : GridControl?.DataSource; } }
        public event KeyEventHandler KeyDown;
        public event KeyEventHandler KeyUp;
        public event MouseEventHandler MouseDown;
        public event MouseEventHandler MouseUp;
        protected virtual string ViewName { get { return "BaseView"; } }
        internal IList Rows { get { return ListBindingHelper.GetList(DataSource, GridControl?.DataMember) as IList ?? new object[0]; } }
        public virtual void ShowEditor() { }
        public void RefreshData() { GridControl?.Refresh(); }
        protected virtual void OnVisibleChanged() { }
    }

    // Rows are reached by handle, the row's index in the data source.
    public class ColumnView : BaseView
    {
        public GridColumnCollection Columns { get; } = new GridColumnCollection();
        public GridColumnReadOnlyCollection VisibleColumns { get { return new GridColumnReadOnlyCollection(Columns.Where(c => c.Visible).OrderBy(c => c.VisibleIndex).ToList()); } }
        public ColumnViewOptionsBehavior OptionsBehavior { get; } = new ColumnViewOptionsBehavior();
        public GridColumn FocusedColumn { get; set; }
        /// <summary>
        /// Always null here, because no cell editor is ever opened; ShowEditor and CloseEditor do
        /// nothing. In DevExpress this is the editor currently open in a cell.
        /// </summary>
        public BaseEdit ActiveEditor { get { return null; } }
        public int RowCount { get { return Rows.Count; } }
        // Rows are not grouped here, so every row is a data row.
        public int DataRowCount { get { return RowCount; } }
        /// <summary>
        /// The focused row can only be read here and follows the table's current cell; DevExpress
        /// also lets the handle be set to move the focus.
        /// </summary>
        public int FocusedRowHandle { get { return GridControl?.Table.CurrentCell?.RowIndex ?? -1; } }
        /// <summary>
        /// These four events are declared but never raised in this stub, not even by
        /// SetRowCellValue; DevExpress raises them when a cell value is edited, the focus moves or
        /// a row is posted.
        /// </summary>
        public event CellValueChangedEventHandler CellValueChanged;
        public event CellValueChangedEventHandler CellValueChanging;
        public event FocusedRowChangedEventHandler FocusedRowChanged;
        public event ValidateRowEventHandler ValidateRow;

        public object GetRow(int rowHandle) { return rowHandle >= 0 && rowHandle < RowCount ? Rows[rowHandle] : null; }
        public DataRow GetFocusedDataRow() { return (GetRow(FocusedRowHandle) as DataRowView)?.Row; }
        public object GetRowCellValue(int rowHandle, GridColumn column) { return Field(rowHandle, column)?.GetValue(GetRow(rowHandle)); }
        /// <summary>
        /// Here this is only the value's ToString text: column display formats and the ColumnEdit's
        /// display text, such as a look-up's DisplayMember, are not applied as they are in
        /// DevExpress.
        /// </summary>
        public string GetRowCellDisplayText(int rowHandle, GridColumn column) { return Convert.ToString(GetRowCellValue(rowHandle, column)); }
        public void SetRowCellValue(int rowHandle, GridColumn column, object value) { Field(rowHandle, column)?.SetValue(GetRow(rowHandle), value); }
        public void AddNewRow() { (Rows as IBindingList)?.AddNew(); }
        public void UpdateCurrentRow() { (GetRow(FocusedRowHandle) as IEditableObject)?.EndEdit(); }
        public void CancelUpdateCurrentRow() { (GetRow(FocusedRowHandle) as IEditableObject)?.CancelEdit(); }
        public void CloseEditor() { }

        private PropertyDescriptor Field(int rowHandle, GridColumn column)
        {
            object row = GetRow(rowHandle);
            return row == null ? null : TypeDescriptor.GetProperties(row)[column.FieldName];
        }
    }
}

namespace DevExpress.XtraGrid.Views.Base.Handler
{
    public class BaseViewHandler
    {
        public BaseViewHandler(BaseView view) { View = view; }
        public BaseView View { get; }
    }
}

namespace DevExpress.XtraGrid.Views.Base.ViewInfo
{
    public class BaseViewInfo
    {
        public BaseViewInfo(BaseView view) { View = view; }
        public BaseView View { get; }
    }
}

namespace DevExpress.XtraGrid.Views.Grid
{
    public enum DrawFocusRectStyle { None, CellFocus, RowFocus }
    public enum GridMultiSelectMode { RowSelect, CellSelect }
    public enum NewItemRowPosition { None, Top, Bottom }

    public class GridOptionsSelection
    {
        public bool EnableAppearanceFocusedCell { get; set; } = true;
        public bool EnableAppearanceFocusedRow { get; set; } = true;
        public bool InvertSelection { get; set; }
        public bool MultiSelect { get; set; }
        public GridMultiSelectMode MultiSelectMode { get; set; }
    }

    public class GridOptionsView
    {
        public NewItemRowPosition NewItemRowPosition { get; set; }
        public bool ShowGroupPanel { get; set; } = true;
    }

    public class GridOptionsCustomization
    {
        public bool AllowFilter { get; set; } = true;
        public bool AllowGroup { get; set; } = true;
    }

    public class RowStyleEventArgs : EventArgs
    {
        public RowStyleEventArgs(int rowHandle, AppearanceObject appearance)
        {
            RowHandle = rowHandle;
            Appearance = appearance;
        }
        public int RowHandle { get; }
        public AppearanceObject Appearance { get; }
    }

    public delegate void RowStyleEventHandler(object sender, RowStyleEventArgs e);

    public class GridView : ColumnView
    {
        public GridView() : this(null) { }
        public GridView(GridControl grid) { GridControl = grid; }
        public GridOptionsSelection OptionsSelection { get; } = new GridOptionsSelection();
        public GridOptionsView OptionsView { get; } = new GridOptionsView();
        public GridOptionsCustomization OptionsCustomization { get; } = new GridOptionsCustomization();
        public DrawFocusRectStyle FocusRectStyle { get; set; }
        public event EventHandler RowCountChanged;
        /// <summary>
        /// RowCountChanged and RowStyle are never raised here, so per-row appearance set in a
        /// RowStyle handler has no effect, unlike DevExpress.
        /// </summary>
        public event RowStyleEventHandler RowStyle;
        protected override string ViewName { get { return "GridView"; } }

        public GridHitInfo CalcHitInfo(int x, int y) { return new GridHitInfo(GridControl?.Table.HitTest(x, y).RowIndex ?? -1); }
        public int[] GetSelectedRows() { return GridControl?.Table.SelectedRows.Cast<DataGridViewRow>().Select(r => r.Index).OrderBy(i => i).ToArray() ?? new int[0]; }
        /// <summary>
        /// Grouping and cell selection are not kept in this stub: there are never group rows, child
        /// rows or selected cells, while DevExpress gives group rows negative handles that
        /// IsGroupRow and GetChildRowHandle work with.
        /// </summary>
        public GridCell[] GetSelectedCells() { return new GridCell[0]; }
        public bool IsDataRow(int rowHandle) { return rowHandle >= 0; }
        public bool IsGroupRow(int rowHandle) { return false; }
        public int GetChildRowCount(int rowHandle) { return 0; }
        public int GetChildRowHandle(int rowHandle, int childIndex) { return -1; }
        public void CopyToClipboard() { if (GridControl?.Table.GetClipboardContent() is DataObject data) Clipboard.SetDataObject(data); }
    }
}

namespace DevExpress.XtraGrid.Views.Grid.Handler
{
    public class GridHandler : BaseViewHandler
    {
        public GridHandler(GridView view) : base(view) { }
    }
}

namespace DevExpress.XtraGrid.Views.Grid.ViewInfo
{
    public class GridHitInfo
    {
        public GridHitInfo(int rowHandle) { RowHandle = rowHandle; }
        public int RowHandle { get; }
        public bool InRow { get { return RowHandle >= 0; } }
    }

    public class GridViewInfo : BaseViewInfo
    {
        public GridViewInfo(GridView view) : base(view) { }
    }
}

namespace DevExpress.XtraGrid.Views.BandedGrid
{
    /// <summary>
    /// Drawn as the same plain table as GridView, with no bands.
    /// </summary>
    public class AdvBandedGridView : GridView
    {
        public AdvBandedGridView() : this(null) { }
        public AdvBandedGridView(GridControl grid) : base(grid) { }
        protected override string ViewName { get { return "AdvBandedGridView"; } }
    }
}

namespace DevExpress.XtraGrid.Views.BandedGrid.Handler
{
    public class AdvBandedGridHandler : Views.Grid.Handler.GridHandler
    {
        public AdvBandedGridHandler(AdvBandedGridView view) : base(view) { }
    }
}

namespace DevExpress.XtraGrid.Views.BandedGrid.ViewInfo
{
    public class AdvBandedGridViewInfo : GridViewInfo
    {
        public AdvBandedGridViewInfo(AdvBandedGridView view) : base(view) { }
    }
}

namespace DevExpress.XtraGrid.Views.Layout
{
    /// <summary>
    /// Drawn as the same plain table as GridView rather than as DevExpress's cards.
    /// </summary>
    public class LayoutView : ColumnView
    {
        public LayoutView() : this(null) { }
        public LayoutView(GridControl grid) { GridControl = grid; }
        protected override string ViewName { get { return "LayoutView"; } }
    }
}

namespace DevExpress.XtraGrid.Views.Layout.Handler
{
    public class LayoutViewHandler : BaseViewHandler
    {
        public LayoutViewHandler(LayoutView view) : base(view) { }
    }
}

namespace DevExpress.XtraGrid.Views.Layout.ViewInfo
{
    public class LayoutViewInfo : BaseViewInfo
    {
        public LayoutViewInfo(LayoutView view) : base(view) { }
    }
}
