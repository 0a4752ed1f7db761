/*
 * A multi-line text editor with three added features. When its binding context changes, it copies
 * the MaxLength of the bound DataSet column into Properties.MaxLength. On each value change it
 * sets ToolTip to the text, cut short after SELRIVANControlCommon.MAXAUTOTOOLTIP_LENGTH
 * characters. It can also append text through its inner TextBox child. Empty means null or DBNull,
 * SetNull writes DBNull.Value, and the remaining members forward to Enabled, TabStop and
 * Properties.ReadOnly.
 */
using System;
using System.ComponentModel;
using DevExpress.XtraEditors;
using System.Drawing;
using SELRIVAN.Commons.BrilaNor.Common;
using SELRIVAN.Commons.BrilaNor.Interfaces;
using System.Windows.Forms;
using System.Data;

namespace SELRIVAN.Commons.BrilaNor.Windows.Input
{
    /// <summary>
    /// Allows multi-line text to be edited.
    /// </summary>
    [
    Description("Allows multi-line text to be edited."),
    ToolboxBitmap(typeof(BaseEdit), "Bitmaps256.MemoEdit.bmp"),
    ]
    public class SELRIVANMemoEdit : MemoEdit, IMBCReadableControl, IMBCControl
    {
        #region AutoToolTip
        [DefaultValue(true)]
        public bool AutoToolTip
        {
            get
            {
                return _AutoToolTip;
            }
            set
            {
                _AutoToolTip = value;
            }
        }

        /// <summary>
        /// True by default, matching the DefaultValue attribute. When it is false, SetAutoToolTip
        /// leaves ToolTip untouched.
        /// </summary>
        private bool _AutoToolTip = true;
        #endregion

        #region AutoAdjustMaxLength
        [DefaultValue(true)]
        public bool AutoAdjustMaxLength
        {
            get
            {
                return _AutoAdjustMaxLength;
            }
            set
            {
                _AutoAdjustMaxLength = value;
            }
        }
        /// <summary>
        /// True by default. When it is false, OnBindingContextChanged leaves Properties.MaxLength
        /// as it is.
        /// </summary>
        private bool _AutoAdjustMaxLength = true;
        #endregion

        #region Control Behaviors
        protected override void OnBindingContextChanged(EventArgs e)
        {
            // The base handler runs first. Any failure in the lookup below is then caught and
            // ignored, and MaxLength keeps its last value.
            base.OnBindingContextChanged(e);
            try
            {
                if (AutoAdjustMaxLength)
                {
                    foreach (object item in DataBindings)
                    {
                        if (item is Binding)
                        {
                            Binding itemBinding = (Binding)item;
                            // If a binding's DataSource is not a BindingSource, this cast throws.
                            // The catch then stops the loop for all remaining bindings.
                            BindingSource itemBindingSource = (BindingSource)itemBinding.DataSource;
                            if (itemBindingSource != null)
                            {
                                object itemBindingSource_DataSource = itemBindingSource.DataSource;
                                string itemBindingSource_DataMember = itemBindingSource.DataMember;
                                string itemBinding_BindingMemberInfo_BindingField = itemBinding.BindingMemberInfo.BindingField;
                                // Only a BindingSource over a DataSet, with a DataMember naming
                                // one of its tables, takes part. Sources such as lists or a lone
                                // DataTable are skipped.
                                if (!string.IsNullOrEmpty(itemBindingSource_DataMember) && itemBindingSource_DataSource is DataSet)
                                {
                                    DataSet itemBindingSource_DataSource_DataSet = (DataSet)itemBindingSource_DataSource;
                                    if (itemBindingSource_DataSource_DataSet.Tables.Contains(itemBindingSource_DataMember))
                                    {
                                        DataTable itemBindingSource_DataSource_DataSet_DataTable = itemBindingSource_DataSource_DataSet.Tables[itemBindingSource_DataMember];
                                        if (itemBindingSource_DataSource_DataSet_DataTable.Columns.Contains(itemBinding_BindingMemberInfo_BindingField))
                                        {
                                            DataColumn itemBindingSource_DataSource_DataSet_DataTable_DataColumn = itemBindingSource_DataSource_DataSet_DataTable.Columns[itemBinding_BindingMemberInfo_BindingField];
                                            // A MaxLength of -1 is the DataColumn value for no
                                            // limit, so such columns leave the editor limit alone.
                                            // For example, DataMember "Orders", BindingField
                                            // "Notes" and a column MaxLength of 200 give
                                            // Properties.MaxLength = 200. If several bindings
                                            // match, the last one wins.
                                            if (itemBindingSource_DataSource_DataSet_DataTable_DataColumn.MaxLength != -1)
                                            {
                                                Properties.MaxLength = itemBindingSource_DataSource_DataSet_DataTable_DataColumn.MaxLength;
                                            }
                                        }
                                    }
                                }


                            }
                        }
                    }
                }
            }
            catch
            {
            }
        }
        #endregion

        #region IMBCReadableControl Members

        public bool IsNull()
        {
            bool result = false;
            // An empty string counts as a value, so only null and DBNull report empty.
            if (EditValue == null || EditValue == DBNull.Value)
            {
                result = true;
            }
            return result;
        }

        public void SetNull()
        {
            EditValue = DBNull.Value;
        }

        #endregion

        #region DevExpress
        protected override void OnEditValueChanged()
        {
            base.OnEditValueChanged();
            // Runs after the base change handling, so Text already shows the new value when the
            // tooltip is built.
            SetAutoToolTip();
        }
        #endregion

        #region SetAutoToolTip
        protected void SetAutoToolTip()
        {
            try
            {
                if (_AutoToolTip)
                {
                    string text=Text;
                    // Text longer than the limit keeps its first MAXAUTOTOOLTIP_LENGTH characters
                    // and gets "..." added. The tooltip is then three characters longer than the
                    // limit. Text at or under the limit is used as it is.
                    if (text.Length > SELRIVANControlCommon.MAXAUTOTOOLTIP_LENGTH)
                    {
                        text = text.Substring(0, SELRIVANControlCommon.MAXAUTOTOOLTIP_LENGTH);
                        text += "...";
                    }
                    ToolTip = text;
                }
            }
            catch
            {
            }
        }
        #endregion

        #region Methods
        public void AppendText(string text)
        {
            // Appends through the inner TextBox rather than through EditValue. If no TextBox child
            // is found, txt is null and the call throws.
            TextBox txt = GetInnerTextBox(this);
            txt.AppendText(text);
        }
        public void AppendTextLine(string text)
        {
            // Adds a CRLF only to non-empty text that does not already end with one. For example,
            // "abc" becomes "abc\r\n", "abc\n" becomes "abc\n\r\n", and null or "" is passed on
            // unchanged.
            if (!string.IsNullOrEmpty(text) && !text.EndsWith("\r\n"))
            {
                text += "\r\n";
            }
            AppendText(text);
        }

        /// <summary>
        /// Searches only the direct child controls and returns the first TextBox. Returns null for
        /// a null editor or when no TextBox child exists.
        /// </summary>
        private TextBox GetInnerTextBox(TextEdit editor)
        {
            if (editor != null)
            {
                foreach (Control c in editor.Controls)
                {
                    if (c is TextBox)
                    {
                        return (TextBox)c;
                    }
                }
            }
            return null;
        }
        #endregion

        #region IMBCInputControl Members

        public void SetTabStop(bool tabStop)
        {
            TabStop = tabStop;
        }

        public void SetEnabled(bool enabled)
        {
            Enabled = enabled;
        }

        public bool IsEnabled()
        {
            bool enabled = this.Enabled;
            return enabled;
        }

        #endregion

        #region IMBCReadableControl Members

        public void SetReadOnly(bool readOnly)
        {
            Properties.ReadOnly = readOnly;
        }

        public bool IsReadOnly()
        {
            bool result = Properties.ReadOnly;
            return result;
        }

        /// <summary>
        /// Does nothing in this editor.
        /// </summary>
        public void EndEditControl()
        {
        }

        public void CancelEditControl()
        {
        }

        #endregion
    }
}
