/*
 * Extends a list box so its multi-selection can be read and written as one delimited string of
 * ValueMember values. It expects DataSource to be a BindingSource whose DataSource is a DataSet
 * and whose DataMember names a table. The last string written to SelectedList is kept in a field
 * and reapplied when the control becomes visible or the bound list changes, so a selection
 * assigned before data arrives still takes effect. SelectedDBList returns the same selection as
 * single-quoted literals for use in query text. Every accessor marshals to the UI thread with
 * Invoke when it is called from another thread after the handle exists.
 */
namespace SELRIVAN.Commons.BrilaNor.Windows.Input
{
    using SELRIVAN.Commons.BrilaNor.Interfaces;
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Windows.Forms;

    [Description("Displays a list of items."), DefaultProperty("Items"), ToolboxBitmap(typeof(DevExpress.XtraEditors.BaseEdit), "Bitmaps256.ListBoxControl.bmp"), ToolboxItem(true)]
    public class SELRIVANSelectedListBoxControl : SELRIVANListBoxControl, IMBCControl
    {
        /// <summary>
        /// Separator used to split strings given to SelectedList and to join values in both the
        /// SelectedList and SelectedDBList getters.
        /// </summary>
        private char _ListDelimiterChar = ',';
        /// <summary>
        /// Last value assigned to SelectedList, replayed by OnVisibleChanged and OnListChanged.
        /// Only the setter writes it, so a replay restores the assigned selection even after the
        /// user has changed it by hand.
        /// </summary>
        private string _SelectedList = string.Empty;

        public SELRIVANSelectedListBoxControl()
        {
        }

        protected override void OnVisibleChanged(EventArgs e)
        {
            try
            {
                base.OnVisibleChanged(e);
                // Replays the stored selection on the UI thread. An empty stored value clears
                // SelectedIndex instead of calling the setter. Exceptions from either path are
                // discarded by the empty catch.
                if (this.IsHandleCreated && base.InvokeRequired)
                {
                    base.Invoke(new MethodInvoker(delegate
                        {
                            if (string.IsNullOrEmpty(_SelectedList))
                            {
                                this.SelectedIndex = -1;
                            }
                            else
                            {
                                SelectedList = _SelectedList;
                            }
                        }));
                }
                else
                {
                    if (string.IsNullOrEmpty(_SelectedList))
                    {
                        this.SelectedIndex = -1;
                    }
                    else
                    {
                        SelectedList = _SelectedList;
                    }
                }
            }
            catch
            {
            }
        }

        protected override void OnListChanged(object sender, ListChangedEventArgs e)
        {
            try
            {
                base.OnListChanged(sender, e);

                // After the bound list changes, row positions may differ, so the stored values are
                // matched again. With no stored value, the selection is left to the base class.
                if (!string.IsNullOrEmpty(_SelectedList))
                {
                    SelectedList = _SelectedList;
                }
            }
            catch
            {
            }
        }

        [DefaultValue(',')]
        public char ListDelimiterChar
        {
            get
            {
                return this._ListDelimiterChar;
            }
            set
            {
                this._ListDelimiterChar = value;
            }
        }

        [DefaultValue("")]
        public string SelectedList
        {
            get
            {
                // Walks SelectedIndices in order and reads ValueMember from a new DataView over
                // the table named by DataMember. Example: selected rows 0 and 2 holding A and C,
                // with delimiter ',', give "A,C". An empty selection or a missing binding gives an
                // empty string.
                string result = string.Empty;
                if (this.IsHandleCreated && base.InvokeRequired)
                {
                    // result is captured by the delegate, and Invoke waits for the delegate to
                    // finish, so the value built on the UI thread is what gets returned.
                    base.Invoke(new MethodInvoker(delegate
                        {
                            BindingSource bs = (BindingSource)this.DataSource;
                            if (bs != null)
                            {
                                DataSet ds = (DataSet)bs.DataSource;
                                if (ds != null)
                                {
                                    DataView dv = new DataView(ds.Tables[bs.DataMember]);
                                    if (dv != null)
                                    {
                                        foreach (int selectedIndex in this.SelectedIndices)
                                        {
                                            // Indices beyond the view's last row are skipped.
                                            if (dv.Count - 1 >= selectedIndex)
                                            {
                                                DataRowView drv = dv[selectedIndex];
                                                // A separator is added before each value except
                                                // while result is still empty.
                                                if (result != string.Empty)
                                                {
                                                    result = result + this.ListDelimiterChar.ToString();
                                                }
                                                result = result + drv[this.ValueMember].ToString();
                                            }
                                        }
                                    }
                                }
                            }
                        }));
                }
                else
                {
                    BindingSource bs = (BindingSource)this.DataSource;
                    if (bs != null)
                    {
                        DataSet ds = (DataSet)bs.DataSource;
                        if (ds != null)
                        {
                            DataView dv = new DataView(ds.Tables[bs.DataMember]);
                            if (dv != null)
                            {
                                foreach (int selectedIndex in this.SelectedIndices)
                                {
                                    if (dv.Count - 1 >= selectedIndex)
                                    {
                                        DataRowView drv = dv[selectedIndex];
                                        if (result != string.Empty)
                                        {
                                            result = result + this.ListDelimiterChar.ToString();
                                        }
                                        result = result + drv[this.ValueMember].ToString();
                                    }
                                }
                            }
                        }
                    }
                }
                return result;
            }
            set
            {
                // The whole assignment sits in one delegate so it can run directly or through
                // Invoke. It stores the value, splits it on the delimiter and scans every row of a
                // new DataView for each part. Matching row positions are collected in a Hashtable
                // keyed by position, so a row matched twice is selected once. It then clears the
                // selection and selects the collected rows. Example: "B,D" against rows A, B, C, D
                // selects positions 1 and 3. A null or empty value clears the selection.
                MethodInvoker invoker = new MethodInvoker(delegate
                {
                    char delimiterChar = ListDelimiterChar;
                    string selectedList = value;
                    // Stored before any binding check, so OnVisibleChanged and OnListChanged can
                    // replay it later.
                    _SelectedList = value;
                    if (!string.IsNullOrEmpty(selectedList))
                    {
                        string[] lists = selectedList.Split(new char[] { delimiterChar });
                        System.Collections.Hashtable index = new System.Collections.Hashtable();
                        foreach (string list in lists)
                        {
                            int cnt = 0;
                            // With nothing bound yet, the stored value is applied later; a
                            // DataSource that is not a BindingSource over a DataSet throws here.
                            BindingSource bs = (BindingSource)DataSource;
                            if (bs == null || bs.DataSource == null)
                            {
                                // Leaves the delegate before UnSelectAll, so the current selection
                                // is kept unchanged.
                                return;
                            }
                            DataSet ds = (DataSet)bs.DataSource;
                            DataView dv = new DataView(ds.Tables[bs.DataMember]);
                            foreach (DataRowView drv in dv)
                            {
                                // String == is an exact ordinal comparison and parts are not
                                // trimmed, so " B" taken from "A, B" does not match a value of B.
                                if (list == drv[ValueMember].ToString())
                                {
                                    if (!index.Contains(cnt))
                                    {
                                        index.Add(cnt, cnt);
                                    }
                                }
                                cnt++;
                            }
                        }
                        // The selection is cleared only after every part has been matched.
                        UnSelectAll();
                        // Hashtable enumeration order is unspecified, so rows may be selected in a
                        // different order from the one in the string.
                        foreach (System.Collections.DictionaryEntry item in index)
                        {
                            SetSelected(Convert.ToInt32(item.Value), true);
                        }
                    }
                    else
                    {
                        UnSelectAll();
                    }
                });
                if (this.IsHandleCreated && base.InvokeRequired)
                {
                    base.Invoke(invoker);
                }
                else
                {
                    invoker.Invoke();
                }
            }
        }

        [DefaultValue("")]
        public string SelectedDBList
        {
            get
            {
                // Follows the same walk as the SelectedList getter, but wraps each value in single
                // quotes and doubles any embedded quote. For example, O'Neil becomes 'O''Neil',
                // and two rows give text such as 'A','B'. This getter makes no null or range
                // checks, so it needs a bound BindingSource over a DataSet and indices inside the
                // view.
                string result = string.Empty;
                if (this.IsHandleCreated && this.InvokeRequired)
                {
                    this.Invoke(new MethodInvoker(delegate
                        {
                            BindingSource bs = (BindingSource)this.DataSource;
                            DataSet ds = (DataSet)bs.DataSource;
                            DataView dv = new DataView(ds.Tables[bs.DataMember]);
                            foreach (int selectedIndex in this.SelectedIndices)
                            {
                                DataRowView drv = dv[selectedIndex];
                                if (result != string.Empty)
                                {
                                    result = result + this.ListDelimiterChar.ToString();
                                }
                                // An empty value adds no quoted literal, though the separator
                                // before it has already been appended.
                                if (!string.IsNullOrEmpty(drv[this.ValueMember].ToString()))
                                {
                                    result = result + "'" + drv[this.ValueMember].ToString().Replace("'", "''") + "'";
                                }
                            }
                        }));
                }
                else
                {
                    BindingSource bs = (BindingSource)this.DataSource;
                    DataSet ds = (DataSet)bs.DataSource;
                    DataView dv = new DataView(ds.Tables[bs.DataMember]);
                    foreach (int selectedIndex in this.SelectedIndices)
                    {
                        DataRowView drv = dv[selectedIndex];
                        if (result != string.Empty)
                        {
                            result = result + this.ListDelimiterChar.ToString();
                        }
                        if (!string.IsNullOrEmpty(drv[this.ValueMember].ToString()))
                        {
                            result = result + "'" + drv[this.ValueMember].ToString().Replace("'", "''") + "'";
                        }
                    }
                }
                return result;
            }
        }
    }
}
