/*
 * A radio group editor with the shared input-control members. IsNull treats null and DBNull as
 * empty, and SetNull writes DBNull.Value. TabStop, Enabled and Properties.ReadOnly are read and
 * written directly, and EndEditControl and CancelEditControl do nothing. All other behavior is the
 * RadioGroup's own.
 */
using System;
using System.ComponentModel;
using DevExpress.XtraEditors;
using System.Drawing;
using SELRIVAN.Commons.BrilaNor.Interfaces;
using System.Windows.Forms;

namespace SELRIVAN.Commons.BrilaNor.Windows.Input
{
    /// <summary>
    /// Supports the selection of one of several options.
    /// </summary>
    [
    ToolboxItem(true),
    Description("Supports the selection of one of several options."),
    DefaultEvent("SelectedIndexChanged"),
    ToolboxBitmap(typeof(BaseEdit), "Bitmaps256.RadioGroup.bmp"),
    ]
    public class SELRIVANRadioGroup: RadioGroup, IMBCReadableControl, IMBCControl
    {
        #region IMBCReadableControl Members

        public bool IsNull()
        {
            bool result = false;
            // Only null or DBNull report empty. Any other stored value, including an empty string,
            // counts as a selection.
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
        /// Neither end-edit nor cancel-edit has any effect on this editor.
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
