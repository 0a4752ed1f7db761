/*
 * A search lookup editor whose clear actions write an empty value instead of running the default
 * editor behavior. A button of kind Right sets EditValue to DBNull.Value. Ctrl+Delete, or a Delete
 * or Backspace that would remove all remaining text, cancels the popup and sets EditValue to null.
 * IsNull accepts null, DBNull and the empty string, so it reports empty after either path. The
 * other members forward to Enabled, TabStop and Properties.ReadOnly, and the two edit-control
 * hooks do nothing.
 */
using System;
using System.ComponentModel;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using SELRIVAN.Commons.BrilaNor.Interfaces;
using System.Windows.Forms;
using System.Drawing;

namespace SELRIVAN.Commons.BrilaNor.Windows.Grid
{
    /// <summary>
    /// Encapsulates lookup functionality using a dropdown GridControl control, and so providing advanced data representation features (sorting, grouping, summary calculation, formatting, etc).
    /// </summary>
    [
    Description("Encapsulates lookup functionality using a dropdown GridControl control, and so providing advanced data representation features (sorting, grouping, summary calculation, formatting, etc)."),
    ToolboxBitmap(typeof(DevExpress.XtraGrid.GridControl), "SearchLookUpEdit"),
    ToolboxItem(true),
    ]
    public class SELRIVANSearchLookUpEdit: SearchLookUpEdit, IMBCReadableControl, IMBCControl
    {
        public SELRIVANSearchLookUpEdit()
        {
            Properties.NullText = null;
        }

        protected override void OnClickButton(DevExpress.XtraEditors.Drawing.EditorButtonObjectInfoArgs buttonInfo)
        {
            // Only the Right-kind button is taken over as a clear button. Every other button keeps
            // the base handling.
            if (buttonInfo.Button.Kind == ButtonPredefines.Right)
            {
                this.EditValue = DBNull.Value;
            }
            else
            {
                base.OnClickButton(buttonInfo);
            }
        }

        #region Override Methods
        #region IMBCReadableControlle Members

        public bool IsNull()
        {
            bool result = false;
            // An empty string also counts as empty here. For example, "" gives true, but a single
            // space " " gives false because the string is not empty.
            if (EditValue == null || EditValue == DBNull.Value || (EditValue is string && (string)EditValue == string.Empty))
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

        #region KeyDown
        protected override void OnKeyDown(KeyEventArgs e)
        {
            try
            {
                // Ctrl+Delete clears the value no matter where the caret is or what is selected.
                // The key is not passed on to the base handler.
                if (e.Control && e.KeyCode == Keys.Delete)
                {
                    this.CancelPopup();
                    EditValue = null;
                }
                else if ((this.SelectedText.Length == this.Text.Length) && (e.KeyCode == Keys.Delete || e.KeyCode == Keys.Back) ||
                    (this.Text.Length <= 1) && ((e.KeyCode == Keys.Back && this.SelectionStart == 1) || (e.KeyCode == Keys.Delete && this.SelectionStart == 0)))
                {
                    // Because && binds tighter than ||, this branch runs in two cases. The first
                    // is when the whole text is selected and Delete or Backspace is pressed. The
                    // second is when at most one character is left and the key would remove it.
                    // For example, Text "A" with the caret at 1 and Backspace clears the value,
                    // but Text "AB" with only "A" selected goes to the base handler.
                    this.CancelPopup();
                    // This path stores null, while SetNull stores DBNull.Value. IsNull treats both
                    // as empty.
                    EditValue = null;
                }
                else
                {
                    base.OnKeyDown(e);
                }
            }
            catch
            {
            }
        }
        #endregion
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
            bool result= Properties.ReadOnly;
            return result;
        }

        public void EndEditControl()
        {
        }

        public void CancelEditControl()
        {
        }

        #endregion
    }
}
