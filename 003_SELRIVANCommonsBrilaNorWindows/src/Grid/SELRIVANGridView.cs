/*
 * Extends the DevExpress grid view with three features: required-field checks when a row is
 * validated, editor length limits taken from the bound DataTable, and tab-separated copy and paste
 * of cell text. GetSelectedValues builds the copy text, with each cell wrapped in double quotes.
 * PasteToSelected writes pasted lines over the current cell selection, reusing lines and columns
 * cyclically. PasteToNewRow adds one row per pasted line, matching values to columns either by
 * position or by a title line. Both paste methods turn text into column values through AssignValue
 * and ConvertType. The handler and view info subclasses at the end add nothing to their bases.
 */
using System;
using System.Collections;
using System.Data;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.ViewInfo;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Registrator;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Base.ViewInfo;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.Handler;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraGrid.Views.BandedGrid.ViewInfo;
using DevExpress.XtraGrid.Views.Layout;
using DevExpress.XtraGrid.Views.Layout.ViewInfo;
using DevExpress.XtraEditors.Repository;
using SELRIVAN.Commons.BrilaNor.Common;
using System.Collections.Generic;

namespace SELRIVAN.Commons.BrilaNor.Windows.Grid {
    /// <summary>
    /// SELRIVANGridView
    /// </summary>
    public class SELRIVANGridView : GridView {
        /// <summary>
        /// Row handle of the last cell written during the current PasteToSelected call; -1 means no
        /// cell has been written yet, so the first cell never ends a pass.
        /// </summary>
        private int _PastePreviousCellRowNo = -1;
        /// <summary>
        /// Index into the selected-cells array where the next row's pass of PasteToSelected begins;
        /// reset to 0 at the start of each paste.
        /// </summary>
        private int _PastePreviousCellNo = 0;
        /// <summary>
        /// New a instance of SELRIVANGridView
        /// </summary>
        public SELRIVANGridView() : this(null) { }
        /// <summary>
        /// New a instance of SELRIVANGridView
        /// </summary>
        /// <param name="grid">grid</param>
        public SELRIVANGridView(DevExpress.XtraGrid.GridControl grid) : base(grid) {
            // Subscribing here means every instance, whichever constructor made it, runs the
            // required-column check before a row is committed.
            this.ValidateRow += new ValidateRowEventHandler(SELRIVANGridView_ValidateRow);
        }
        /// <summary>
        /// ViewName
        /// </summary>
        protected override string ViewName {
            // The grid matches a view to its registrator by this string, so it must stay equal to
            // the registrator's ViewName.
            get { return "SELRIVANGridView"; }
        }

        /// <summary>
        /// ShowEditor
        /// </summary>
        public override void ShowEditor() {
            // The base call runs first so that ActiveEditor exists before its MaxLength is changed
            // below.
            base.ShowEditor();
            // A missing table, an absent focused column or any other failure in this lookup is
            // swallowed, which leaves the editor as the base class created it.
            try {
                // The limit is applied only when the view is bound through a BindingSource over a
                // DataSet whose DataMember names a table.
                if (this.DataSource is BindingSource) {
                    BindingSource bindingSource = (BindingSource)this.DataSource;
                    if (bindingSource.DataSource is DataSet) {
                        DataSet dataSet = (DataSet)bindingSource.DataSource;
                        if (!string.IsNullOrEmpty(bindingSource.DataMember)) {
                            DataTable dataTable = dataSet.Tables[bindingSource.DataMember];
                            if (dataTable.Columns.Contains(this.FocusedColumn.FieldName)) {
                                DataColumn dataColumn = dataTable.Columns[this.FocusedColumn.FieldName];
                                // DataColumn.MaxLength is -1 when unlimited, so the > 0 test skips
                                // those columns. For example, a column with MaxLength 20 makes the
                                // text editor stop accepting input after 20 characters.
                                if (this.ActiveEditor is TextEdit && dataColumn.MaxLength > 0) {
                                    TextEdit textEdit = (TextEdit)this.ActiveEditor;
                                    textEdit.Properties.MaxLength = dataColumn.MaxLength;
                                }
                            }
                        }
                    }
                }
            } catch {
            }
        }

        /// <summary>
        /// Get selected row objects
        /// </summary>
        /// <returns>ArrayList</returns>
        public System.Collections.ArrayList GetSelectedRowObjects() {
            // Returns the underlying row objects of the selection. A selected group row
            // contributes every data row beneath it.
            System.Collections.ArrayList aryRow = new System.Collections.ArrayList();
            int[] selIndices = this.GetSelectedRows();
            if (selIndices.Length > 0) {
                object row;
                foreach (int index in selIndices) {
                    if (!this.IsGroupRow(index)) {
                        row = this.GetRow(index);
                        // The Contains check stops a row from being added twice when it is
                        // selected directly and also through its group.
                        if (!aryRow.Contains(row))
                            aryRow.Add(row);
                    } else {
                        // Group rows have no data object of their own, so their children are
                        // collected recursively instead.
                        aryRow = GetSelectedRowObject(aryRow, index);
                    }
                }
            }
            return aryRow;
        }

        /// <summary>
        /// Walks the children of a group row by index and recurses into nested groups, so a group
        /// at any depth yields all of its data rows. The same list is filled and returned.
        /// </summary>
        private System.Collections.ArrayList GetSelectedRowObject(System.Collections.ArrayList list, int index) {
            for (int i = 0; i < this.GetChildRowCount(index); i++) {
                int childHandle = this.GetChildRowHandle(index, i);
                if (this.IsDataRow(childHandle)) {
                    object row = this.GetRow(childHandle);
                    if (!list.Contains(row))
                        list.Add(row);
                } else if (this.IsGroupRow(childHandle)) {
                    list = GetSelectedRowObject(list, childHandle);
                }
            }
            return list;
        }
        /// <summary>
        /// Handles the ValidateRow event of the SELRIVANGridView control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="DevExpress.XtraGrid.Views.Base.ValidateRowEventArgs"/> instance containing the event data.</param>
        void SELRIVANGridView_ValidateRow(object sender, ValidateRowEventArgs e) {
            // Only DataTable-backed rows are checked; any other row object passes unchecked.
            if (e.Row is DataRowView) {
                DataRow dataRow = ((DataRowView)e.Row).Row;
                // Columns are checked in table order, and the first non-nullable column holding
                // DBNull ends the loop, so at most one error is reported per validation.
                foreach (DataColumn column in dataRow.Table.Columns) {
                    if (!column.AllowDBNull) {
                        if (dataRow[column] == DBNull.Value) {
                            // The caption shown in the message is chosen in this order: the grid
                            // column's caption, then the DataColumn caption, then the column name.
                            string columnCaption = string.Empty;
                            GridColumn gridColumn = this.Columns.ColumnByFieldName(column.ColumnName);
                            if (gridColumn != null) {
                                columnCaption = gridColumn.Caption;
                            } else if (!string.IsNullOrEmpty(column.Caption)) {
                                columnCaption = column.Caption;
                            } else {
                                columnCaption = column.ColumnName;
                            }
                            // The resource string is used as a format with the caption as {0}.
                            // Valid = false keeps the row from being committed until the value is
                            // supplied.
                            e.ErrorText = string.Format(Properties.Resources.ERR_REQUIRETOINPUT, columnCaption);
                            e.Valid = false;
                            break;
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Get selected values
        /// </summary>
        /// <param name="param">SELRIVANGridCopyParameter</param>
        /// <returns>string of value in CSV format</returns>
        public string GetSelectedValues(SELRIVANGridCopyParameter param) {
            // Builds tab-separated text in which every cell is wrapped in double quotes and lines
            // are joined with CRLF.
            string csvData = string.Empty;

            int[] rows = new int[] { };
            // AllRow copies every data row handle from 0 to DataRowCount-1. Any other copy type
            // uses the current selection.
            if (param.CopyType == SELRIVANGridCopyParameter.CopyTypeEnum.AllRow) {
                System.Collections.ArrayList list = new System.Collections.ArrayList();
                for (int i = 0; i < this.DataRowCount; i++) {
                    list.Add(i);
                }
                rows = (int[])list.ToArray(typeof(int));
            } else {
                rows = this.GetSelectedRows();
            }

            // Used only by the row-based branch below, to put CRLF before every line except the
            // first.
            bool isFirstLine = true;
            // In cell-select mode with CurrentSelection, only the selected cells are written, in
            // the order GetSelectedCells returns them, and the rows array is ignored.
            if (param.CopyType == SELRIVANGridCopyParameter.CopyTypeEnum.CurrentSelection
                && this.OptionsSelection.MultiSelectMode == GridMultiSelectMode.CellSelect) {
                int rowHandle = -1;
                // Collects the distinct visible indexes of the selected columns. When no cell is
                // selected the list stays empty and the result is an empty string.
                System.Collections.SortedList list = new System.Collections.SortedList();
                foreach (GridCell cell in this.GetSelectedCells()) {
                    int columnVisibleIndex = cell.Column.VisibleIndex;
                    if (!list.Contains(columnVisibleIndex)) {
                        list.Add(columnVisibleIndex, columnVisibleIndex);
                    }
                }
                if (list.Count > 0) {
                    foreach (GridCell cell in this.GetSelectedCells()) {
                        // A tab separates cells on the same row, and CRLF starts a new line when
                        // the row handle changes. For example, selected cells (r0,A), (r0,B),
                        // (r1,A) produce "a" tab "b" CRLF "c", each value in quotes. Same-row
                        // cells that are not adjacent in the sequence split that row over several
                        // lines.
                        if (rowHandle != -1 && rowHandle == cell.RowHandle) {
                            csvData = csvData + '\t'.ToString();
                        } else if (rowHandle != -1 && rowHandle != cell.RowHandle) {
                            csvData = csvData + '\r'.ToString() + '\n'.ToString();
                        }
                        csvData = csvData + "\"" + GetRowCellDisplayTextForCopy(cell.RowHandle, cell.Column) + "\"";
                        rowHandle = cell.RowHandle;
                    }
                }
            } else {
                // Writes every visible column of each row handle in visible order, with tabs
                // between cells and no trailing tab.
                foreach (int rowNumber in rows) {
                    if (!isFirstLine) {
                        csvData = csvData + '\r'.ToString() + '\n'.ToString();
                    }
                    for (int i = 0; i < this.VisibleColumns.Count; i++) {
                        csvData = csvData + "\"" + GetRowCellDisplayTextForCopy(rowNumber, this.VisibleColumns[i]) + "\"";
                        if (i != this.VisibleColumns.Count - 1) {
                            csvData = csvData + '\t'.ToString();
                        }
                    }
                    isFirstLine = false;
                }
            }
            return csvData;
        }

        /// <summary>
        /// Check-edit columns copy a bool as "True" or "False" rather than their display text, and
        /// any non-bool or null value gives an empty string. All other columns copy the grid's
        /// display text.
        /// </summary>
        private string GetRowCellDisplayTextForCopy(int rowNumber, DevExpress.XtraGrid.Columns.GridColumn column) {
            string text = string.Empty;
            if (column.ColumnEdit != null) {
                RepositoryItem repostory = column.ColumnEdit;
                if (repostory is RepositoryItemCheckEdit) {
                    object obj = this.GetRowCellValue(rowNumber, column);
                    if (obj != null) {
                        if (obj is bool) {
                            text = System.Convert.ToBoolean(obj).ToString();
                        }
                    }
                } else {
                    text = this.GetRowCellDisplayText(rowNumber, column);
                }
            } else {
                text = this.GetRowCellDisplayText(rowNumber, column);
            }
            return text;
        }

        /// <summary>
        /// To Paste To Selected rows
        /// </summary>
        /// <param name="param">SELRIVANGridPasteParameter</param>
        /// <param name="csvData">string of value in CSV format</param>
        public void PasteToSelected(SELRIVANGridPasteParameter param, string csvData) {
            // Null or empty text pastes nothing and leaves the pass state untouched.
            if (!string.IsNullOrEmpty(csvData)) {
                // The pass state is reset so one paste does not continue from where the previous
                // paste stopped.
                _PastePreviousCellRowNo = -1;
                _PastePreviousCellNo = 0;
                // Removing CR lets both CRLF and LF text split on LF alone.
                csvData = csvData.Replace('\r'.ToString(), string.Empty);
                string[] csvRows = SELRIVANControlCommon.SplitForCSV(csvData, '\n'.ToString(), false, false);
                // Text ending in a newline yields an empty last line, which is dropped so it is
                // not pasted cyclically. For example, "a\tb\n" gives ["a\tb", ""], which becomes
                // ["a\tb"].
                if (csvRows[csvRows.Length - 1].Equals(string.Empty)) {
                    System.Collections.ArrayList list = new System.Collections.ArrayList();
                    int i;
                    for (i = 0; i < csvRows.Length - 1; i++) {
                        string row = csvRows[i];
                        list.Add(row);
                    }
                    csvRows = (string[])list.ToArray(typeof(string));
                }

                int[] rows = this.GetSelectedRows();

                for (int i = 0; i < rows.Length; i++) {
                    int rowNumber = rows[i];
                    int cRow = (i + 1) % csvRows.Length;
                    if (cRow == 0) {
                        cRow = csvRows.Length;
                    }
                    cRow = cRow - 1;
                    string csvRow = csvRows[cRow];

                    // The selected cells cover every selected row. Each outer pass resumes at
                    // _PastePreviousCellNo and writes cells until one belongs to a different row
                    // handle, then records where that next row's cells begin. In this way each
                    // pass uses exactly one row's block of cells.
                    GridCell[] selectedCells = this.GetSelectedCells();
                    string[] csvColumns = SELRIVANControlCommon.SplitForCSV(csvRow, '\t');
                    for (int j = _PastePreviousCellNo; j < selectedCells.Length; j++) {
                        GridCell selectedCell = selectedCells[j];
                        if (_PastePreviousCellRowNo != -1 && _PastePreviousCellRowNo != selectedCell.RowHandle) {
                            _PastePreviousCellNo = j;
                            _PastePreviousCellRowNo = selectedCell.RowHandle;
                            break;
                        }

                        // The column index comes from the position of the cell within this row's
                        // selected cells, counted from where this row's pass started. For example,
                        // with 3 pasted columns, the fifth cell of the row takes column 1.
                        int cCol = (j - _PastePreviousCellNo + 1) % csvColumns.Length;
                        if (cCol == 0) {
                            cCol = csvColumns.Length;
                        }
                        cCol = cCol - 1;
                        string columnText = csvColumns[cCol];

                        // The raw text goes to the row handle taken from GetSelectedRows, in the
                        // column of the current cell. No ConvertType step runs here, unlike
                        // PasteToNewRow.
                        this.SetRowCellValue(rowNumber, selectedCell.Column, columnText);

                        _PastePreviousCellRowNo = selectedCell.RowHandle;
                    }
                }
            }
        }

        /// <summary>
        /// To Paste To New row
        /// </summary>
        /// <param name="param">SELRIVANGridPasteParameter</param>
        /// <param name="csvData">string of value in CSV format</param>
        public void PasteToNewRow(SELRIVANGridPasteParameter param, string csvData) {
            // Stays true until the first non-empty line is handled, so blank lines before the data
            // never count as the title line.
            bool isFirstLine = true;
            if (!string.IsNullOrEmpty(csvData)) {
                csvData = csvData.Replace('\r'.ToString(), string.Empty);
                string[] rows = SELRIVANControlCommon.SplitForCSV(csvData, '\n'.ToString(), false, false);
                string[] titles = new string[] { };

                // Collects the primary key column names of the bound table so key fields can be
                // skipped or shifted past. The list stays empty when the view is not bound to a
                // DataSet table.
                System.Collections.ArrayList list = new System.Collections.ArrayList();
                if (this.DataSource != null && this.DataSource is BindingSource) {
                    BindingSource bindingSource = (BindingSource)this.DataSource;
                    if (bindingSource.DataSource != null && bindingSource.DataSource is DataSet) {
                        DataSet dataSet = (DataSet)bindingSource.DataSource;
                        if (!string.IsNullOrEmpty(bindingSource.DataMember) && dataSet.Tables.Contains(bindingSource.DataMember)) {
                            DataTable dataTable = dataSet.Tables[bindingSource.DataMember];
                            foreach (DataColumn dataColumn in dataTable.PrimaryKey) {
                                list.Add(dataColumn.ColumnName);
                            }
                        }
                    }
                }
                if (rows.Length > 0) {
                    foreach (string row in rows) {
                        if (!string.IsNullOrEmpty(row)) {
                            // When IsIncludeTitleLine is set, the first non-empty line becomes the
                            // title list (see the else branch) and adds no row.
                            if (!isFirstLine || (isFirstLine && !param.IsIncludeTitleLine)) {
                                string[] columns = SELRIVANControlCommon.SplitForCSV(row, '\t'.ToString(), false, true);
                                int rowHandle = this.FocusedRowHandle;
                                // The first data line fills the focused row in place when the
                                // focus is on a negative handle, such as the new item row. Every
                                // later line always adds a new row.
                                if (rowHandle >= 0 || !isFirstLine) {
                                    this.AddNewRow();
                                }
                                DataRow dataRow = this.GetFocusedDataRow();
                                // If no DataRow is focused after this, one more new row is tried.
                                // If that also fails, the line is skipped, though isFirstLine is
                                // still cleared.
                                if (dataRow == null) {
                                    this.AddNewRow();
                                    dataRow = this.GetFocusedDataRow();
                                }
                                if (dataRow != null) {
                                    if (!param.IsIncludeTitleLine) {
                                        // Values are mapped by position, for at most as many cells
                                        // as there are both pasted values and visible columns.
                                        int cutRow = columns.Length < this.VisibleColumns.Count ? columns.Length : this.VisibleColumns.Count;
                                        // The accumulated shift applied to the visible column
                                        // index after key columns are skipped. With visible [ID,
                                        // Name, Qty], ID a key, AvoidPrimaryKeyField set and
                                        // pasted ["x","y"]: i=0 skips ID, so Name gets "x"; i=1
                                        // reads index 2, so Qty gets "y".
                                        int increase = 0;
                                        for (int i = 0; i < cutRow; i++) {
                                            GridColumn gridColumn = null;
                                            if (this.VisibleColumns.Count > i + increase) {
                                                gridColumn = this.VisibleColumns[i + increase];
                                                if (gridColumn != null) {
                                                    string fieldName = gridColumn.FieldName;
                                                    bool isEnabled = true;
                                                    if (list.Contains(fieldName)) {
                                                        // With SetNewNumber alone, a key column still uses
                                                        // up its pasted value but nothing is written to it,
                                                        // so the row keeps its own key value.
                                                        if (param.SetNewNumber) {
                                                            isEnabled = false;
                                                        }
                                                        if (param.AvoidPrimaryKeyField) {
                                                            fieldName = null;
                                                            increase = increase + 1;
                                                            if (this.VisibleColumns.Count > i + increase) {
                                                                gridColumn = this.VisibleColumns[i + increase];
                                                                fieldName = gridColumn.FieldName;
                                                                isEnabled = true;
                                                            }
                                                        }
                                                    }
                                                    // fieldName is null when the shift has run past the
                                                    // last visible column; that pasted value is then
                                                    // dropped.
                                                    if (!string.IsNullOrEmpty(fieldName)) {
                                                        // Conversion or assignment errors are swallowed, so
                                                        // the cell keeps its previous value and the rest of
                                                        // the line is still pasted.
                                                        try {
                                                            if (isEnabled) {
                                                                AssignValue(param, dataRow, gridColumn, columns[i]);
                                                            }
                                                        } catch {   //'Silents
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    } else {
                                        // Each title is compared with the caption and FieldName of
                                        // every visible column, and the value in the same position
                                        // of the line goes to each column that matches. A line
                                        // with fewer values than titles throws inside the try on
                                        // columns[i], so those columns stay unset.
                                        for (int i = 0; i < titles.Length; i++) {
                                            string title = titles[i];
                                            string columnText = null;
                                            if (columns.Length > i) {
                                                columnText = columns[i];
                                            }
                                            foreach (GridColumn gridColumn in this.VisibleColumns) {
                                                if (title == gridColumn.Caption || title == gridColumn.FieldName) {
                                                    bool isEnabled = true;
                                                    if (list.Contains(gridColumn.FieldName)) {
                                                        if (param.SetNewNumber) {
                                                            isEnabled = false;
                                                        }
                                                    }
                                                    try {
                                                        if (isEnabled) {
                                                            AssignValue(param, dataRow, gridColumn, columns[i]);
                                                        }
                                                    } catch {  //'Silents
                                                    }
                                                }
                                            }
                                        }
                                    }
                                    // Posting the row here runs the ValidateRow handler above, so
                                    // a required column the paste left empty fails validation.
                                    this.UpdateCurrentRow();
                                }
                            } else {
                                // Parsed only from the first non-empty line, and only when
                                // IsIncludeTitleLine is set.
                                titles = SELRIVANControlCommon.SplitForCSV(row, '\t');
                            }
                            isFirstLine = false;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Assign value
        /// </summary>
        /// <param name="param">SELRIVANGridPasteParameter</param>
        /// <param name="row">DataRow</param>
        /// <param name="column">GridColumn</param>
        /// <param name="text">string of text</param>
        private void AssignValue(SELRIVANGridPasteParameter param, DataRow row, GridColumn column, string text) {
            // Writes pasted text into a DataRow field named by the column's FieldName. A field
            // with no matching DataColumn throws, which both callers swallow.
            RepositoryItem item = column.ColumnEdit;
            string fieldName = column.FieldName;
            System.Type fieldType = row.Table.Columns[fieldName].DataType;
            // With DBValueFromDisplay on a grid lookup, the display text is reverse-looked-up to
            // its key. For example, pasting "Red" where lookup row 2 shows "Red" for key 5 stores
            // 5, converted to the field type. No match leaves the field unchanged, and when
            // several rows match, the last one wins.
            if (param.DBValueFromDisplay && item != null) {
                if (item is RepositoryItemGridLookUpEdit) {
                    RepositoryItemGridLookUpEdit lookup = (RepositoryItemGridLookUpEdit)item;
                    for (int i = 0; i < lookup.View.RowCount; i++) {
                        object keyValue = lookup.GetKeyValue(i);
                        string displayText = lookup.GetDisplayText(keyValue);
                        if (displayText == text) {
                            row[fieldName] = ConvertType(fieldType, keyValue);
                        }
                    }
                    // The return applies whether or not a match was found, so lookup text that
                    // matches nothing is never stored as raw text.
                    return;
                } 
                row[fieldName] = ConvertType(fieldType, text);
            } else {
                row[fieldName] = ConvertType(fieldType, text);
            }
        }

        /// <summary>
        /// Decimals are parsed with NumberStyles.Any in the current culture, so in an en-US culture
        /// "$1,234.50" gives 1234.50. When that fails, decimal.Parse throws FormatException, which
        /// the callers swallow.
        /// </summary>
        private object ConvertType(System.Type fieldType, object value) {
            object result = null;
            if (value is string && fieldType == typeof(decimal)) {
                string stringValue = (string)value;
                decimal decimalResult = new decimal(0);
                System.Globalization.NumberStyles numberStyles = System.Globalization.NumberStyles.Any;
                System.Globalization.CultureInfo cultureInfo = System.Globalization.CultureInfo.CurrentCulture;
                if (decimal.TryParse(stringValue, numberStyles, cultureInfo, out decimalResult)) {
                    result = decimalResult;
                } else {
                    result = decimal.Parse(stringValue);
                }
            } else {
                // Every other type goes through Convert.ChangeType, so an empty string for a
                // numeric or date field throws and that field is left unchanged.
                result = System.Convert.ChangeType(value, fieldType);
            }
            return result;
        }
    }

    /// <summary>
    /// SELRIVANGridHandler
    /// </summary>
    public class SELRIVANGridHandler : GridHandler {
        /// <summary>
        /// New a instance of SELRIVANGridHandler
        /// </summary>
        /// <param name="gridView">gridView</param>
        public SELRIVANGridHandler(GridView gridView) : base(gridView) { }
    }

    /// <summary>
    /// SELRIVANGridViewInfo
    /// </summary>
    public class SELRIVANGridViewInfo : GridViewInfo {
        /// <summary>
        /// New a instance of SELRIVANGridViewInfo
        /// </summary>
        /// <param name="gridView">gridView</param>
        public SELRIVANGridViewInfo(GridView gridView) : base(gridView) { }
    }
}
