/*
 * Adapts the DevExpress color editor to the IMBCReadableControl calls. Tab stop and enabled state
 * map to the control's own properties, read-only state maps to Properties.ReadOnly, and the end
 * and cancel calls do nothing.
 */
using System;
using System.ComponentModel;

using SELRIVAN.Commons.BrilaNor.Interfaces;

namespace SELRIVAN.Commons.BrilaNor.Windows.Input
{
    [DefaultProperty("Color")]
    [DevExpress.Utils.Design.DefaultBindingPropertyEx("Color")]
    [System.ComponentModel.Description("Displays colors in the drop-down window.")]
    public class SELRIVANColorEdit : DevExpress.XtraEditors.ColorEdit, IMBCReadableControl
    {
        #region IMBCInterface
        /// <summary>
        /// Both null and DBNull in EditValue count as no color, so a cleared database value reads
        /// as empty.
        /// </summary>
        public bool IsNull()
        {
            bool ret = false;
            if (this.EditValue == null || this.EditValue == DBNull.Value)
            {
                ret = true;
            }
            return ret;
        }
        public void SetTabStop(bool tabStop)
        {
            this.TabStop = tabStop;
        }
        public void SetEnabled(bool enabled)
        {
            this.Enabled = enabled;
        }
        public bool IsEnabled()
        {
            return this.Enabled;
        }
        public void SetReadOnly(bool readOnly)
        {
            this.Properties.ReadOnly = readOnly;
        }
        public bool IsReadOnly()
        {
            return this.Properties.ReadOnly;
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
