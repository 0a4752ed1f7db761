/*
 * A grid view for picking rows from a bound list, which reports the picks as one delimited string
 * of ValueMember values. In MultiSelect mode, mouse clicks, focus changes and Ctrl/Shift state
 * decide which DataRows go into a shared Hashtable cache, and RowStyle paints cached rows in the
 * selected colours. In CheckBox mode, the boolean SelectedFieldName column holds the picks, and
 * edits to it are copied into the same cache. Assigning SelectedList stores the string and matches
 * it against the current rows, and every row count change matches the stored string again. This
 * lets a value assigned before rows are loaded take effect once they arrive. The grid handler and
 * view info classes at the end only pass through to the DevExpress bases.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.Handler;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraLayout;

namespace SELRIVAN.Commons.BrilaNor.Windows.Grid
{
	public class SELRIVANSimpleListGridView : SELRIVAN.Commons.BrilaNor.Windows.Grid.SELRIVANGridView
	{
		public enum SelectionDisplayModeEnum
		{
			MultiSelect = 0,
			CheckBox = 1
		}

		/// <summary>
		/// OnVisibleChanged applies its option setup only while this is true, then clears it, so
		/// the setup runs on first visibility only.
		/// </summary>
		private bool _IsFirstTime = true;
		private string _ValueMember;
		/// <summary>
		/// Used both to split an incoming SelectedList and to join the outgoing one, so the two
		/// stay in step.
		/// </summary>
		private char _ListDelimiterChar = ',';
		/// <summary>
		/// Holds the last string given to SelectedList, or the list recomputed after a cell edit;
		/// gridView_RowCountChanged applies it again.
		/// </summary>
		private string _TempSelectedList;
		/// <summary>
		/// Each key and value is the same DataRow object; RowStyle colours a row by checking
		/// membership here, and the MultiSelect getter builds its list from it.
		/// </summary>
		private Hashtable _SelectedRowCache = new Hashtable();
		private SelectionDisplayModeEnum _SelectionDisplayMode;
		private Color _SelectedForeColor = SystemColors.ActiveCaptionText;
		private Color _SelectedBackColor = SystemColors.ActiveCaption;
		private Color _SelectedBackColor2 = SystemColors.ActiveCaption;
		private Color _UnSelectedForeColor = SystemColors.WindowText;
		private Color _UnSelectedBackColor = SystemColors.Window;
		private Color _UnSelectedBackColor2 = SystemColors.Window;
		private Color _BorderColor = SystemColors.WindowFrame;
		private string _SelectedFieldName;
		/// <summary>
		/// True only while gridView_RowCountChanged runs, so ClearSelectedList skips its refresh
		/// and gridView_CellValueChanged does not overwrite _TempSelectedList with a half-built
		/// list.
		/// </summary>
		private bool _IsRowCountChanging;
		/// <summary>
		/// Set from the modifiers of any key-down and cleared by any key-up;
		/// ClickMethodForMultiSelect reads them to choose toggle, range or single selection.
		/// </summary>
		private bool _IsControlKeyDown;
		private bool _IsShiftKeyDown;
		/// <summary>
		/// Set when focus changes and reset on mouse down and up, so MouseUp only acts on a click
		/// that did not move focus; FocusedRowChanged has already handled the others.
		/// </summary>
		private bool _IsMoved;
		/// <summary>
		/// Last focused row handle, used as the Shift-range anchor on MouseUp; it is -1 until focus
		/// first changes.
		/// </summary>
		private int _PreviousRow = -1;

		[DefaultValue("")]
        public string ValueMember
		{
			get { return _ValueMember; }
			set { _ValueMember = value; }
		}

		[DefaultValue(',')]
		public char ListDelimiterChar
		{
			get { return _ListDelimiterChar; }
			set { _ListDelimiterChar = value; }
		}

		[DefaultValue(SelectionDisplayModeEnum.MultiSelect)]
		public SelectionDisplayModeEnum SelectionDisplayMode
		{
			get { return _SelectionDisplayMode; }
			set { _SelectionDisplayMode = value; }
		}

		[DefaultValue("")]
		public string SelectedFieldName
		{
			get { return _SelectedFieldName; }
			set { _SelectedFieldName = value; }
		}

		[DefaultValue("")]
		public string SelectedList
		{
			// In MultiSelect mode, values come in Hashtable order, not grid order: cached rows
			// with ids 7 and 3 may give "3,7" or "7,3". In CheckBox mode, row handles are walked
			// from 0 upward, so the order follows the grid. Either mode returns an empty string
			// when ValueMember is empty.
			get
			{
				char delimiter = this.ListDelimiterChar;
				string selectedList = string.Empty;

				if (this.SelectionDisplayMode == SELRIVAN.Commons.BrilaNor.Windows.Grid.SELRIVANSimpleListGridView.SelectionDisplayModeEnum.MultiSelect)
				{
					foreach (DictionaryEntry dictionaryEntry in _SelectedRowCache)
					{
						DataRow dataRow = (DataRow)dictionaryEntry.Value;

						if (!string.IsNullOrEmpty(this.ValueMember))
						{
							string valueMember = dataRow[this.ValueMember].ToString();

							if (selectedList != string.Empty)
							{
								selectedList += delimiter.ToString();
							}

							selectedList += valueMember;
						}
					}
				}
				else
				{
					if (this.SelectionDisplayMode == SELRIVAN.Commons.BrilaNor.Windows.Grid.SELRIVANSimpleListGridView.SelectionDisplayModeEnum.CheckBox && !string.IsNullOrEmpty(this.SelectedFieldName))
					{
						// Only handles 0 to RowCount-1 are read, so checked rows outside that
						// range are not counted.
						GridColumn gridColumn = this.Columns[this.SelectedFieldName];

						for (int rowHandle = 0; rowHandle < this.RowCount; rowHandle++)
						{
							object checkBoxValue = this.GetRowCellValue(rowHandle, gridColumn);

							// Convert.ToBoolean throws when the cell holds text that is not "True" or
							// "False", such as "1".
							if (checkBoxValue != null && checkBoxValue != DBNull.Value && checkBoxValue != null)
							{
								bool isChecked = Convert.ToBoolean(checkBoxValue);

								if (isChecked)
								{
									// Each row is cast to DataRowView, so this branch needs a
									// DataTable or DataView data source.
									DataRowView dataRowView = (DataRowView)this.GetRow(rowHandle);
									string valueMember = dataRowView.Row[this.ValueMember].ToString();

									if (selectedList != string.Empty)
									{
										selectedList += delimiter.ToString();
									}

									selectedList += valueMember;
								}
							}
						}
					}
				}

				return selectedList;
			}
			set
			{
				// The string is stored before it is matched, so a value assigned while the grid
				// has no rows is not lost. Matching against zero rows only clears the selection,
				// and the next row count change applies the stored string again.
				_TempSelectedList = value;
				SetSelectedList(value);
			}
		}

		public Color SelectedForeColor
		{
			get { return _SelectedForeColor; }
			set { _SelectedForeColor = value; }
		}

		public Color SelectedBackColor
		{
			get { return _SelectedBackColor; }
			set { _SelectedBackColor = value; }
		}

		public Color SelectedBackColor2
		{
			get { return _SelectedBackColor2; }
			set { _SelectedBackColor2 = value; }
		}

		public Color UnSelectedForeColor
		{
			get { return _UnSelectedForeColor; }
			set { _UnSelectedForeColor = value; }
		}

		public Color UnSelectedBackColor
		{
			get { return _UnSelectedBackColor; }
			set { _UnSelectedBackColor = value; }
		}

		public Color UnSelectedBackColor2
		{
			get { return _UnSelectedBackColor2; }
			set { _UnSelectedBackColor2 = value; }
		}

		public Color BorderColor
		{
			get { return _BorderColor; }
			set { _BorderColor = value; }
		}

		/// <summary>
		/// Returns false unless the view is hosted in a SELRIVANGridControl. It blocks clearing,
		/// click and focus selection, and sets Editable in CheckBox mode.
		/// </summary>
		private bool IsReadOnly
		{
			get
			{
				bool status = false;

				if (this.GridControl != null && this.GridControl is SELRIVANGridControl)
				{
					status = ((SELRIVANGridControl)this.GridControl).IsReadOnly();
				}

				return status;
			}
		}

		public SELRIVANSimpleListGridView()
			: this(null)
		{

		}

		/// <summary>
		/// The handlers are attached once here for the life of the view.
		/// </summary>
		public SELRIVANSimpleListGridView(GridControl grid)
			: base(grid)
		{
			base.RowStyle += new RowStyleEventHandler(gridView_RowStyle);
			base.MouseDown += new MouseEventHandler(gridView_MouseDown);
			base.MouseUp += new MouseEventHandler(gridView_MouseUp);
			base.KeyDown += new KeyEventHandler(gridView_KeyDown);
			base.KeyUp += new KeyEventHandler(gridView_KeyUp);
			base.FocusedRowChanged += new FocusedRowChangedEventHandler(gridView_FocusedRowChanged);
			base.RowCountChanged += new EventHandler(gridView_RowCountChanged);
			base.CellValueChanging += new CellValueChangedEventHandler(gridView_CellValueChanging);
			base.CellValueChanged += new CellValueChangedEventHandler(gridView_CellValueChanged);
		}

		/// <summary>
		/// The options and mode checks run only on the first visibility change, so
		/// SelectionDisplayMode, SelectedFieldName and the read-only state must be set beforehand.
		/// Later changes to them do not rerun this setup.
		/// </summary>
		protected override void OnVisibleChanged()
		{
			base.OnVisibleChanged();

			if (_IsFirstTime)
			{
				this.OptionsCustomization.AllowFilter = false;
				this.OptionsCustomization.AllowGroup = false;
				this.OptionsSelection.EnableAppearanceFocusedCell = false;
				this.OptionsView.ShowGroupPanel = false;
				this.OptionsSelection.InvertSelection = true;
				this.OptionsSelection.EnableAppearanceFocusedRow = false;

				this.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.None;

				if (this.SelectionDisplayMode == SELRIVAN.Commons.BrilaNor.Windows.Grid.SELRIVANSimpleListGridView.SelectionDisplayModeEnum.MultiSelect)
				{
					this.OptionsBehavior.Editable = false;
					this.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.None;
				}
				else
				{
					this.OptionsSelection.MultiSelect = false;
					// In CheckBox mode, only the SelectedFieldName column stays editable; every
					// other column is made read-only below.
					this.OptionsBehavior.Editable = !IsReadOnly;

					foreach (GridColumn gridColumn in this.Columns)
					{
						if (gridColumn.FieldName != this.SelectedFieldName)
						{
							gridColumn.OptionsColumn.AllowEdit = false;
							gridColumn.OptionsColumn.ReadOnly = true;
						}
						else
						{
							gridColumn.OptionsColumn.AllowEdit = true;
							gridColumn.OptionsColumn.ReadOnly = false;
						}
					}
				}

				_IsFirstTime = false;
			}
		}

		/// <summary>
		/// Applies the stored list again each time the row count changes, so new or reloaded rows
		/// get their selection back.
		/// </summary>
		private void gridView_RowCountChanged(object sender, EventArgs e)
		{
			_IsRowCountChanging = true;
			SetSelectedList(_TempSelectedList);
			_IsRowCountChanging = false;
		}

		/// <summary>
		/// Does nothing when read-only. Otherwise it empties the cache, and in CheckBox mode it
		/// also writes false into the check cell of every row from 0 to RowCount-1.
		/// </summary>
		public void ClearSelectedList()
		{
			if (!IsReadOnly)
			{
				if (this.SelectionDisplayMode == SELRIVAN.Commons.BrilaNor.Windows.Grid.SELRIVANSimpleListGridView.SelectionDisplayModeEnum.MultiSelect)
				{
					_SelectedRowCache.Clear();
				}
				else
				{
					_SelectedRowCache.Clear();

					if (this.SelectionDisplayMode == SELRIVAN.Commons.BrilaNor.Windows.Grid.SELRIVANSimpleListGridView.SelectionDisplayModeEnum.CheckBox && !string.IsNullOrEmpty(this.SelectedFieldName))
					{
						GridColumn gridColumn = this.Columns[this.SelectedFieldName];

						for (int rowHandle = 0; rowHandle < this.RowCount; rowHandle++)
						{
							this.SetRowCellValue(rowHandle, gridColumn, false);
						}
					}
				}

				// The refresh repaints rows so RowStyle sees the emptied cache; it is skipped
				// while the row count is changing.
				if (this != null && !_IsRowCountChanging)
				{
					this.RefreshData();
				}
			}
		}

		/// <summary>
		/// Each token is compared by exact text with the ValueMember value of every row, so cost
		/// grows with tokens times rows, and "1, 2" yields " 2", which matches nothing. For "5,9"
		/// over rows with ids 9, 5 and 4, handles 1 and 0 match, and those two DataRows become the
		/// new cache.
		/// </summary>
		private void SetSelectedList(string selectedList)
		{
			char delimiter = this.ListDelimiterChar;
			Hashtable datas = new Hashtable();

			if (!string.IsNullOrEmpty(selectedList))
			{
				string[] selectedRows = selectedList.Split(delimiter);
				Hashtable handlesHashtable = new Hashtable();

				foreach (string selectedRow in selectedRows)
				{
					for (int rowHandle = 0; rowHandle < this.RowCount; rowHandle++)
					{
						DataRowView dataRowView = (DataRowView)this.GetRow(rowHandle);

						if (!string.IsNullOrEmpty(this.ValueMember))
						{
							string valueMember = dataRowView.Row[this.ValueMember].ToString();

							if (selectedRow == valueMember)
							{
								// Keyed by row handle, so a value repeated in the list, or shared
								// by two tokens, does not add the row twice.
								if (!handlesHashtable.Contains(rowHandle))
								{
									handlesHashtable.Add(rowHandle, rowHandle);
									datas[dataRowView.Row] = dataRowView.Row;
								}
							}
						}
					}
				}

				// The clear runs after matching and before ticking, so rows left out of the list
				// end up unchecked and cache entries from earlier selections are dropped.
				this.ClearSelectedList();

				if (!string.IsNullOrEmpty(this.SelectedFieldName))
				{
					GridColumn gridColumn = this.Columns[this.SelectedFieldName];

					foreach (DictionaryEntry dictionaryEntry in handlesHashtable)
					{
						// The mode is checked per entry, so in MultiSelect mode no cells are
						// written and the selection lives only in the cache.
						if (this.SelectionDisplayMode == SELRIVAN.Commons.BrilaNor.Windows.Grid.SELRIVANSimpleListGridView.SelectionDisplayModeEnum.CheckBox)
						{
							this.SetRowCellValue((int)dictionaryEntry.Key, gridColumn, true);
						}
					}
				}

				// The cache is replaced even when ClearSelectedList did nothing because the grid
				// is read-only.
				_SelectedRowCache = datas;
			}
			else
			{
				this.ClearSelectedList();
			}
		}

		/// <summary>
		/// Sets the border colour on every row that has a DataRowView, then picks the selected or
		/// unselected colours by whether the row is cached.
		/// </summary>
		private void gridView_RowStyle(object sender, RowStyleEventArgs e)
		{
			DataRowView dataRowView = (DataRowView)this.GetRow(e.RowHandle);

			if (dataRowView != null)
			{
				DataRow dataRow = dataRowView.Row;

				bool isSelectedRow = false;

				if (_SelectedRowCache.Contains(dataRow))
				{
					isSelectedRow = true;
				}

				e.Appearance.BorderColor = this.BorderColor;

				if (isSelectedRow)
				{
					e.Appearance.ForeColor = this.SelectedForeColor;
					e.Appearance.BackColor = this.SelectedBackColor;

					// BackColor2 is set only when the two colours differ, which makes a gradient;
					// otherwise the appearance keeps its own BackColor2.
					if (this.SelectedBackColor != this.SelectedBackColor2)
					{
						e.Appearance.BackColor2 = this.SelectedBackColor2;
					}
				}
				else
				{
					e.Appearance.ForeColor = this.UnSelectedForeColor;
					e.Appearance.BackColor = this.UnSelectedBackColor;

					if (this.UnSelectedBackColor != this.UnSelectedBackColor2)
					{
						e.Appearance.BackColor2 = this.UnSelectedBackColor2;
					}
				}
			}
		}

		private void gridView_KeyDown(object sender, KeyEventArgs e)
		{
			_IsControlKeyDown = (e.Modifiers & Keys.Control) == Keys.Control;
			_IsShiftKeyDown = (e.Modifiers & Keys.Shift) == Keys.Shift;
		}

		private void gridView_KeyUp(object sender, KeyEventArgs e)
		{
			_IsControlKeyDown = false;
			_IsShiftKeyDown = false;
		}

		private void gridView_MouseDown(object sender, MouseEventArgs e)
		{
			_IsMoved = false;
		}

		private void gridView_MouseUp(object sender, MouseEventArgs e)
		{
			if (!IsReadOnly)
			{
				if (this.SelectionDisplayMode == SELRIVAN.Commons.BrilaNor.Windows.Grid.SELRIVANSimpleListGridView.SelectionDisplayModeEnum.MultiSelect)
				{
					GridHitInfo hInfo = this.CalcHitInfo(e.X, e.Y);

					// Clicking row 0 before any focus change raises no FocusedRowChanged, so the
					// anchor is set here to make a later Shift-click have a valid start.
					if (_PreviousRow == -1 && hInfo.RowHandle == 0)
					{
						_PreviousRow = 0;
					}

					if (!_IsMoved && hInfo.InRow)
					{
						DataRowView dataRowView = (DataRowView)this.GetRow(this.FocusedRowHandle);

						if (dataRowView != null)
						{
							this.ClickMethodForMultiSelect(dataRowView.Row, this.FocusedRowHandle, _PreviousRow);
						}
					}
				}
			}

			_IsMoved = false;
		}

		/// <summary>
		/// Keyboard navigation also goes through here, so arrow keys move a single selection and
		/// Shift+arrow extends a range from the previous handle.
		/// </summary>
		private void gridView_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
		{
			_IsMoved = true;

			if (!IsReadOnly)
			{
				if (this.SelectionDisplayMode == SELRIVAN.Commons.BrilaNor.Windows.Grid.SELRIVANSimpleListGridView.SelectionDisplayModeEnum.MultiSelect)
				{
					DataRowView dataRowView = (DataRowView)this.GetRow(this.FocusedRowHandle);

					if (dataRowView != null)
					{
						ClickMethodForMultiSelect(dataRowView.Row, e.FocusedRowHandle, e.PrevFocusedRowHandle);
					}
				}
			}

			// Recorded even when read-only, so the anchor follows focus.
			_PreviousRow = e.FocusedRowHandle;
		}

		/// <summary>
		/// Ctrl toggles the row in the cache; Shift replaces the cache with every row between the
		/// two handles; no modifier leaves only this row. The grid is refreshed in every case so
		/// RowStyle repaints.
		/// </summary>
		private void ClickMethodForMultiSelect(DataRow row, int currentRow, int previousRow)
		{
			if (row != null)
			{
				bool selectedStatus = _SelectedRowCache.Contains(row);

				if (_IsControlKeyDown)
				{
					if (!selectedStatus)
					{
						if (!_SelectedRowCache.Contains(row))
						{
							_SelectedRowCache[row] = row;
						}
					}
					else
					{
						if (_SelectedRowCache.Contains(row))
						{
							_SelectedRowCache.Remove(row);
						}
					}
				}
				else if (_IsShiftKeyDown)
				{
					int upperValue = 0;
					int lowerValue = 0;

					// For example, a current row of 2 and a previous row of 5 selects handles 2 to
					// 5 inclusive. A negative previous handle, such as -1 or a group row, gives a
					// null row, which is skipped below.
					if (currentRow < previousRow)
					{
						upperValue = currentRow;
						lowerValue = previousRow;
					}
					else
					{
						upperValue = previousRow;
						lowerValue = currentRow;
					}

					// A Shift range replaces the earlier selection rather than adding to it.
					this.ClearSelectedList();

					for (int rowHandle = upperValue; rowHandle <= lowerValue; rowHandle++)
					{
						DataRowView dataRowView = (DataRowView)this.GetRow(rowHandle);
						if (dataRowView != null)
						{
							_SelectedRowCache[dataRowView.Row] = dataRowView.Row;
						}
					}
				}
				else
				{
					this.ClearSelectedList();
					_SelectedRowCache[row] = row;
				}
			}

			this.RefreshData();
		}

		/// <summary>
		/// In CheckBox mode, a change to the SelectedFieldName cell is copied into the cache at
		/// once: true adds the row, and null or false removes it. RowStyle colours therefore follow
		/// the checkbox while it is being edited.
		/// </summary>
		private void gridView_CellValueChanging(object sender, CellValueChangedEventArgs e)
		{
			if (this.SelectionDisplayMode == SELRIVAN.Commons.BrilaNor.Windows.Grid.SELRIVANSimpleListGridView.SelectionDisplayModeEnum.CheckBox && e.Column.FieldName == this.SelectedFieldName)
			{
				bool value = false;

				if (e.Value != null && Convert.ToBoolean(e.Value))
				{
					value = true;
				}

				DataRowView dataRowView = (DataRowView)this.GetRow(e.RowHandle);

				if (dataRowView != null)
				{
					DataRow dataRow = dataRowView.Row;

					if (value)
					{
						if (!_SelectedRowCache.Contains(dataRow))
						{
							_SelectedRowCache[dataRow] = dataRow;
						}
					}
					else
					{
						if (_SelectedRowCache.Contains(dataRow))
						{
							_SelectedRowCache.Remove(dataRow);
						}
					}
				}
			}

			// Runs for every column and mode, committing the edited row as soon as a cell value
			// starts changing.
			this.UpdateCurrentRow();
		}

		private void gridView_CellValueChanged(object sender, CellValueChangedEventArgs e)
		{
			if (!_IsRowCountChanging)
			{
				// Stores the recomputed list, so the next row count change restores the user's
				// edits and not the string first assigned.
				_TempSelectedList = this.SelectedList;
			}
		}

		protected override string ViewName
		{
			get
			{
				return "SELRIVANSimpleListGridView";
			}
		}
	}

	/// <summary>
	/// Adds nothing to GridHandler; the constructor only passes the view on.
	/// </summary>
	public class SELRIVANSimpleListGridHandler : GridHandler
	{
		public SELRIVANSimpleListGridHandler(GridView gridView)
			: base(gridView)
		{
		}
	}

	/// <summary>
	/// Adds nothing to GridViewInfo; the constructor only passes the view on.
	/// </summary>
	public class SELRIVANSimpleListGridViewInfo : GridViewInfo
	{
		public SELRIVANSimpleListGridViewInfo(GridView gridView)
			: base(gridView)
		{
		}
	}
}
