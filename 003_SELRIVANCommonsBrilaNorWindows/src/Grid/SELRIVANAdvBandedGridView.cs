/*
 * Extends the DevExpress advanced banded grid view with tab-separated clipboard copy and paste, a
 * required-column check when a row is committed, and editor length limits taken from the bound
 * DataColumn. GetSelectedValues builds quoted text through GetRowCellDisplayTextForCopy.
 * PasteToSelected writes pasted text into the selected cells, and PasteToNewRow appends rows. Both
 * paste paths turn text into column values through AssignValue and ConvertType, which may throw.
 * The data-bound features act only when DataSource is a BindingSource over a DataSet, and key and
 * length lookups also need a DataMember. The two paste fields carry cell positions from one
 * selected row to the next inside a single PasteToSelected call.
 */
using System;
using System.Collections;
using System.Globalization;

using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Registrator;
using DevExpress.XtraGrid.Views.Base.ViewInfo;
using DevExpress.XtraGrid.Views.Base.Handler;
using DevExpress.XtraGrid.Views.BandedGrid.ViewInfo;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraGrid.Views.BandedGrid.Handler;


using System.Data;

using SELRIVAN.Commons.BrilaNor.Properties;
using SELRIVAN.Commons.BrilaNor.Common;
using System.Windows.Forms;
using DevExpress.XtraEditors.Repository;

namespace SELRIVAN.Commons.BrilaNor.Windows.Grid {
  public class SELRIVANAdvBandedGridView : AdvBandedGridView {
    /// <summary>
    /// The parameterless constructor passes a null grid to the main constructor, so the ValidateRow
    /// hook is attached on both paths.
    /// </summary>
    public SELRIVANAdvBandedGridView() : this(null) { }

    /// <summary>
    /// Holds the row handle of the last cell pasted, where -1 means none yet. PasteToSelected
    /// resets both fields at the start of each call.
    /// </summary>
    private int _PastePreviousCellRowNo = -1;
    /// <summary>
    /// Holds the index into GetSelectedCells where the next selected row's paste pass starts.
    /// </summary>
    private int _PastePreviousCellNo = 0;
    public SELRIVANAdvBandedGridView(GridControl grid) : base(grid) {
      // Hooking ValidateRow here runs the required-column check each time a row is committed.
      this.ValidateRow += SELRIVANAdvBandedGridView_ValidateRow;
    }
    protected override string ViewName {
      get { return "SELRIVANAdvBandedGridView"; }
    }

    /// <summary>
    /// After the base opens the editor, a text editor's MaxLength is set from the DataColumn's
    /// MaxLength, so typing cannot exceed the column width. Values of 0 or below mean unlimited and
    /// are skipped. Any exception is swallowed so that the editor stays open.
    /// </summary>
    public override void ShowEditor() {
      base.ShowEditor();
      try {
        if (this.DataSource is BindingSource) {
          BindingSource bs = (BindingSource)this.DataSource;
          if (bs.DataSource is DataSet) {
            DataSet ds = (DataSet)bs.DataSource;
            if (!string.IsNullOrEmpty(bs.DataMember)) {
              DataTable dt = ds.Tables[bs.DataMember];
              if (dt.Columns.Contains(this.FocusedColumn.FieldName)) {
                DataColumn clm = dt.Columns[this.FocusedColumn.FieldName];
                if (this.ActiveEditor is TextEdit && clm.MaxLength > 0) {
                  TextEdit teEditor = (TextEdit)this.ActiveEditor;
                  teEditor.Properties.MaxLength = clm.MaxLength;
                }
              }
            }
          }
        }
      } catch {
      }
    }
    /// <summary>
    /// Returns each selected row object once, in selection order. A selected group row is replaced
    /// by every data row under it, at any depth. An empty selection returns an empty list.
    /// </summary>
    public ArrayList GetSelectedRowObjects() {
      ArrayList list = new ArrayList();
      int[] rows = GetSelectedRows();
      if (rows.Length > 0) {
        foreach (int row in rows) {
          if (!this.IsGroupRow(row)) {
            object obj = this.GetRow(row);
            if (!list.Contains(obj)) {
              list.Add(obj);
            }
          } else {
            list = GetSelectedRowObject(list, row);
          }
        }
      }
      return list;
    }

    /// <summary>
    /// Walks the children of a group row. Data rows are added unless already present, and nested
    /// groups recurse. Each call returns the list instance it was given.
    /// </summary>
    private ArrayList GetSelectedRowObject(ArrayList list,int index) {
      for (int i = 0; i < this.GetChildRowCount(index); i++) {
        int childRow = this.GetChildRowHandle(index, i);
        if (this.IsDataRow(childRow)) {
          object obj = this.GetRow(childRow);
          if (!list.Contains(obj)) {
            list.Add(obj);
          }
        } else if (this.IsGroupRow(childRow)) {
          list = GetSelectedRowObject(list, childRow);
        }
      }
      return list;
    }

    /// <summary>
    /// Only DataRowView rows are checked, and other row objects pass. The first column that
    /// disallows null but holds DBNull fails the row. Its label is the grid column caption, then
    /// the DataColumn caption, then the column name.
    /// </summary>
    private void SELRIVANAdvBandedGridView_ValidateRow(object sender, ValidateRowEventArgs e) {
      if (e.Row is DataRowView) {
        DataRow row = ((DataRowView)e.Row).Row;
        foreach (DataColumn clm in row.Table.Columns) {
          if (!clm.AllowDBNull) {
            if ((row[clm] == DBNull.Value)) {
              String clmCaption = string.Empty;
              GridColumn gridColumn = this.Columns.ColumnByFieldName(clm.ColumnName);
              if (gridColumn != null) {
                clmCaption = gridColumn.Caption;
              } else if (!string.IsNullOrEmpty(clm.Caption)) {
                clmCaption = clm.Caption;
              } else {
                clmCaption = clm.ColumnName;
              }

              
              // The resource string is a format string that receives the chosen label as its first
              // argument.
              e.ErrorText = string.Format(Resources.ERR_REQUIRETOINPUT, clmCaption);
              e.Valid = false;
              // Stops at the first missing value, so the message names a single column.
              break;
            }
          }
        }
      }
    }

    /// <summary>
    /// Builds clipboard text with every value quoted, tabs between cells and CRLF between rows.
    /// AllRow walks data row handles 0..DataRowCount-1. Other modes use the selected rows, and
    /// cell-select mode copies only the selected cells.
    /// </summary>
    public string GetSelectedValues(SELRIVANGridCopyParameter param) {
      string ret = string.Empty;
      int[] selRows = new int[0];
      // AllRow ignores the selection and lists data row handles, so 3 data rows give [0,1,2].
      if (param.CopyType== SELRIVANGridCopyParameter.CopyTypeEnum.AllRow) {
        ArrayList list=new ArrayList();
        for (int i=0;i< this.DataRowCount;i++) {
          list.Add(i);
        }
        selRows = (int[])list.ToArray(typeof(int));

      } else {
        selRows = this.GetSelectedRows();
      }
      bool first = true;
      // Only the CurrentSelection mode together with cell-select mode copies single cells; every
      // other case copies whole rows of visible columns.
      if (param.CopyType == SELRIVANGridCopyParameter.CopyTypeEnum.CurrentSelection && OptionsSelection.MultiSelectMode == GridMultiSelectMode.CellSelect) {
        int rowbefore = -1;
        
        // The sorted list of visible column indexes only checks that at least one cell is
        // selected. Cells are written in the order GetSelectedCells returns them.
        SortedList list=new SortedList();
        foreach (GridCell cell in this.GetSelectedCells()) {
          int index = cell.Column.VisibleIndex;
          if (!list.Contains(index)) {
            list.Add(index, index);
          }
        }
        if (list.Count > 0) {
          foreach (GridCell cell in this.GetSelectedCells()) {
            // The separator depends on the previous cell's row handle: the same row gives a tab, a
            // different row gives CRLF, and the first cell gets none. For example, cells (r0,A),
            // (r0,B), (r1,A) give "a" tab "b" CRLF "c".
            if (rowbefore != -1 && rowbefore == cell.RowHandle) {
              // TAB
              ret += '\t'.ToString();
            }else if (rowbefore != -1 && rowbefore != cell.RowHandle) {
              // NEW LINE
              ret += "\r\n";
            }
            ret += "\"" + GetRowCellDisplayTextForCopy(cell.RowHandle, cell.Column) + "\"";
            rowbefore = cell.RowHandle;
          }
        }
      } else {
        foreach (int row in selRows) {
          if (!first) {
            // NEW LINE
            ret += "\r\n";
          }
          // Every visible column is written with a tab between cells and no tab after the last
          // cell.
          for (int i = 0; i < this.VisibleColumns.Count; i++) {
            ret += "\"" + GetRowCellDisplayTextForCopy(row, this.VisibleColumns[i]) + "\"";
            if (i != this.VisibleColumns.Count - 1) {
              // TAB
              ret += '\t'.ToString();
            }
          }
          first = false;
        }
      }
      return ret;

    }

    /// <summary>
    /// Check-edit columns copy the boolean as "True" or "False". If the value is not a bool, such
    /// as DBNull, the text is empty. Every other column copies its display text.
    /// </summary>
    private string GetRowCellDisplayTextForCopy(int rowNumber,GridColumn column) {
      string ret = string.Empty;
      if (column.ColumnEdit != null) {
        RepositoryItem editor = column.ColumnEdit;
        if (editor is RepositoryItemCheckEdit) {
          object val = this.GetRowCellValue(rowNumber, column);
          if (val != null && val is bool) {
            ret = Convert.ToBoolean(val).ToString();
          }
        } else {
          ret = this.GetRowCellDisplayText(rowNumber, column);
        }
      } else {
        ret = this.GetRowCellDisplayText(rowNumber, column);
      }
      return ret;
    }

    
    public void PasteToSelected(SELRIVANGridPasteParameter param, String csvData) {
      if (!string.IsNullOrEmpty(csvData)) {
        _PastePreviousCellRowNo = -1;
        _PastePreviousCellNo = 0;
        csvData = csvData.Replace('\r'.ToString(), string.Empty);
        string[] list = SELRIVANControlCommon.SplitForCSV(csvData, '\n'.ToString(), false,false);
        // Text that ends in a line feed yields a last empty element. That element is dropped so it
        // does not count as a line.
        if (list[list.Length - 1].Equals(string.Empty)) {
          // CHECK FOR LAST CHARACTER IS "LINE FEED - \n"
          ArrayList newList = new ArrayList();
          for (int i = 0; i < list.Length - 1; i++) {
            string element = list[i];
            newList.Add(element);
          }
          list = (string[])newList.ToArray(typeof(String));
        }
        int[] selectedRows = this.GetSelectedRows();
        for (int i = 0; i < selectedRows.Length; i++) {
          int rowNumber = selectedRows[i];
          int cRow = (i + 1) % list.Length;
          if (cRow == 0) { cRow = list.Length; }
          cRow--;
          string text = list[cRow];
          // The selected cells are read again for each row. The inner loop resumes at the saved
          // index and stops at the first cell on a new row handle, saving that index for the next
          // pass. Values are written to the selected row with the cell's column.
          GridCell[] cells = this.GetSelectedCells();
          string[] gridColumns = SELRIVANControlCommon.SplitForCSV(text, '\t');
          for (int j = _PastePreviousCellNo; j < cells.Length; j++) {
            GridCell cell = cells[j];
            if (_PastePreviousCellRowNo != -1 && _PastePreviousCellRowNo != cell.RowHandle) {
              _PastePreviousCellNo = j;
              _PastePreviousCellRowNo = cell.RowHandle;
              break;
            }
            // Cycles the values in the same way: with 3 values, cells 0..4 take values 0,1,2,0,1,
            // counted from where this row's pass started.
            int cCol = (j - _PastePreviousCellNo + 1) % gridColumns.Length;
            if (cCol == 0) { cCol = gridColumns.Length; }
            cCol--;
            string tempText = gridColumns[cCol];
            SetRowCellValue(rowNumber, cell.Column, tempText);
            _PastePreviousCellRowNo = cell.RowHandle;
          }
          
        }
      }
    }

    /// <summary>
    /// Each non-empty line becomes a row. With IsIncludeTitleLine, the first non-empty line
    /// supplies headers, and values are matched to visible columns by caption or field name.
    /// Otherwise values map to visible columns by position. Primary key names come from the
    /// DataTable behind the BindingSource and DataSet.
    /// </summary>
    public void PasteToNewRow(SELRIVANGridPasteParameter param, String csvData) {
      bool firstTime = true;
      if (!string.IsNullOrEmpty(csvData)) {
        csvData = csvData.Replace('\r'.ToString(), string.Empty);
        string[] list = SELRIVANControlCommon.SplitForCSV(csvData, '\n'.ToString(), false,false);
        String[] gridColumns = new string[0];
        ArrayList primaryKeyList = new ArrayList();

        if (this.DataSource != null && this.DataSource is BindingSource) {
          BindingSource source = (BindingSource)this.DataSource;
          if (source.DataSource != null && source.DataSource is DataSet) {
            DataSet ds = (DataSet)source.DataSource;
            if (!string.IsNullOrEmpty(source.DataMember) && ds.Tables.Contains(source.DataMember)) {
              DataTable table = ds.Tables[source.DataMember];
              foreach (DataColumn clm in table.PrimaryKey) {
                primaryKeyList.Add(clm.ColumnName);
              }
            }
          }
        }

        if (list.Length > 0) {
          foreach (string text in list) {
            if (!string.IsNullOrEmpty(text)) {
              if (!firstTime || (firstTime && !param.IsIncludeTitleLine)) {
                string[] columns = SELRIVANControlCommon.SplitForCSV(text, '\t'.ToString(), false,true);
                int rowHandle = this.FocusedRowHandle;
                // On the first line, a focused data row (handle 0 or above) triggers a new row. A
                // negative focused handle is used as is, unless it yields no DataRow, in which
                // case a row is added below.
                if (rowHandle>=0 || !firstTime) {
                  this.AddNewRow();
                }
                DataRow focused = this.GetFocusedDataRow();
                if (focused==null) {
                  this.AddNewRow();
                  focused = this.GetFocusedDataRow();
                }
                if (focused != null) {
                    //list of column to paste
                    if (!param.IsIncludeTitleLine) {

                      // Only the smaller of the value count and the visible column count is
                      // pasted, so 5 values and 3 columns paste 3.
                      int columnnumber = columns.Length < this.VisibleColumns.Count ? columns.Length : this.VisibleColumns.Count;
                      //value will be pasted from gridcolumn 0
                      int skipoff = 0;
                      for (int i = 0; i < columnnumber; i++) {
                        GridColumn gridColumn = null;
                        if (this.VisibleColumns.Count > i + skipoff) {
                          gridColumn = this.VisibleColumns[i + skipoff];
                          if (gridColumn != null) {
                            string fldName = gridColumn.FieldName;
                            bool doPaste = true;
                            // For a key column, SetNewNumber skips the pasted value.
                            // AvoidPrimaryKeyField moves value i to the next visible column, and
                            // skipoff keeps adding up. For example, with visible [Id, Name, Qty],
                            // Id as the key and values ["a","b"], "a" goes to Name and "b" goes to
                            // Qty.
                            if (primaryKeyList.Contains(fldName) ) {
                                if (param.SetNewNumber) {
                                    doPaste = false;
                                }
                                if (param.AvoidPrimaryKeyField) {
                                    fldName = null;
                                    skipoff = skipoff + 1;
                                    if (this.VisibleColumns.Count > i + skipoff) {
                                        gridColumn = this.VisibleColumns[i + skipoff];
                                        fldName = gridColumn.FieldName;
                                        doPaste = true;
                                    }
                                }
                              
                            }
                            if (!string.IsNullOrEmpty(fldName)) {
                              // A conversion error is swallowed per cell, so that field keeps its
                              // value and the other values are still pasted.
                              try {
                                if (doPaste) {
                                  this.AssignValue(param, focused, gridColumn, columns[i]);
                                }
                              } catch {

                              }
                            }
                          }
                        }
                      }
                    } else {
                      //find the caption
                      for (int c = 0; c < gridColumns.Length; c++) {
                        String column = gridColumns[c];
                        foreach (GridColumn clm in this.VisibleColumns) {
                          if (column == clm.Caption || column == clm.FieldName) {
                            bool doPaste = true;
                            if (primaryKeyList.Contains(clm.FieldName) && param.SetNewNumber) {
                                doPaste = false;
                            }
                            try {
                              if (doPaste) {
                                this.AssignValue(param, focused, clm, columns[c]);
                              }
                            } catch { }
                          }
                        }
                      }
                    }
                    
                    // Commits the filled row before the next line adds another.
                    this.UpdateCurrentRow();
                }
              } else {
                // FIRST LINE ASSUME AS COLUMN TITLE
                gridColumns = SELRIVANControlCommon.SplitForCSV(text, '\t');
              }
              // This flag is cleared only after a non-empty line, so blank leading lines are not
              // taken as the header.
              firstTime = false;
            }
          }
        }
      }
    }

    /// <summary>
    /// With DBValueFromDisplay and a grid lookup editor, the lookup rows are searched for display
    /// text equal to the pasted text, and the converted key is stored. When several rows match, the
    /// last match wins. When none match, the field is left unchanged. In every other case, the text
    /// is converted to the column's DataType.
    /// </summary>
    private void AssignValue(SELRIVANGridPasteParameter param,DataRow row, GridColumn column,String text) {
      RepositoryItem rep = column.ColumnEdit;
      string fieldName = column.FieldName;
      Type fieldType = row.Table.Columns[fieldName].DataType;
      if (param.DBValueFromDisplay && rep != null) {
        if (rep is RepositoryItemGridLookUpEdit) {
          RepositoryItemGridLookUpEdit lookup = (RepositoryItemGridLookUpEdit)rep;
          for(int i = 0; i < lookup.View.RowCount; i++) {
            object keyValue=lookup.GetKeyValue(i);
            string displayText=lookup.GetDisplayText(keyValue);
            if (displayText == text) {
              row[fieldName] = ConvertType(fieldType, keyValue);
            }
          }
          return;
        } else {
          row[fieldName] = ConvertType(fieldType, text);
        }
      } else {
        row[fieldName] = ConvertType(fieldType, text);

      }
    }
    
    /// <summary>
    /// Decimals are parsed with NumberStyles.Any and the current culture, so in en-US "1,234.50"
    /// becomes 1234.50. Other types go through Convert.ChangeType, which throws for text it cannot
    /// convert; the paste callers catch that.
    /// </summary>
    private object ConvertType(Type fieldType,object value){
      object ret = null;
      if (value is string && fieldType == typeof(decimal)) {
        string text = value.ToString();
        decimal decimalResult = new decimal(0);
        System.Globalization.NumberStyles numberStyles = System.Globalization.NumberStyles.Any;
        System.Globalization.CultureInfo cultureInfo = System.Globalization.CultureInfo.CurrentCulture;
        if (decimal.TryParse(text, numberStyles, cultureInfo, out decimalResult)) {
          ret = decimalResult;
        } else {
          ret = decimal.Parse(text);
        }
      } else {
        ret = Convert.ChangeType(value, fieldType);
      }
      return ret;
    }

    
  }
  /// <summary>
  /// Only forwards the view to the base handler.
  /// </summary>
  public class SELRIVANAdvBandedGridViewHandler : AdvBandedGridHandler {
    public SELRIVANAdvBandedGridViewHandler(AdvBandedGridView gridView)
      : base(gridView) {
    }
  }
  /// <summary>
  /// Only forwards the view to the base view info.
  /// </summary>
  public class SELRIVANAdvBandedGridViewViewInfo : AdvBandedGridViewInfo {
    public SELRIVANAdvBandedGridViewViewInfo(AdvBandedGridView gridView)
      : base(gridView) {
    }
  }
}
