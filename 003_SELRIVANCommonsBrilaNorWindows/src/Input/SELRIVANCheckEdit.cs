/*
 * Adapts the DevExpress check editor to the IMBCReadableControl calls and makes Enter move focus.
 * Read-only state lives in Properties.ReadOnly, null or DBNull counts as no value, and the end and
 * cancel calls are empty.
 */
using System;
using System.ComponentModel;

using DevExpress.XtraEditors;
using SELRIVAN.Commons.BrilaNor.Interfaces;

namespace SELRIVAN.Commons.BrilaNor.Windows.Input
{
    [System.Drawing.ToolboxBitmap(typeof(DevExpress.XtraEditors.BaseEdit), "Bitmaps256.CheckEdit.bmp")]
    [DevExpress.Utils.Design.DefaultBindingPropertyEx("CheckState")]
    [System.ComponentModel.DefaultEvent("CheckedChanged")]
    [System.ComponentModel.DefaultProperty("Checked")]
    [System.ComponentModel.ToolboxItem(true)]
    [System.ComponentModel.Description("Allows an associated option to be checked and unchecked.")]

    public class SELRIVANCheckEdit : DevExpress.XtraEditors.CheckEdit, IMBCReadableControl
    {
        #region Constructor
        public SELRIVANCheckEdit()
            : base()
        {

        }
        #endregion



        #region IMBCInterface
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

        /// <summary>
        /// After the base handling, Enter moves focus forward and Shift+Enter moves it backward.
        /// The loop climbs to the nearest Form, or to the topmost parent if none is a Form. That
        /// container then picks the next tab-stop control, searching nested containers and wrapping
        /// around. Only Shift alone counts as backward: with Ctrl+Shift+Enter, Modifiers is not
        /// equal to Shift, so focus moves forward.
        /// </summary>
        protected override void OnKeyDown(System.Windows.Forms.KeyEventArgs e)
        {
            base.OnKeyDown(e);

            if (e.KeyCode == System.Windows.Forms.Keys.Return)
            {
                bool forward = true;
                if (e.Modifiers == System.Windows.Forms.Keys.Shift)
                {
                    forward = false;
                }

                if (this.Parent != null)
                {
                    System.Windows.Forms.Control form = this.Parent;
                    while (!(form is System.Windows.Forms.Form))
                    {
                        if (form.Parent == null)
                            break;
                        form = form.Parent;
                    }
                    form.SelectNextControl(this, forward, true, true, true);
                }
            }
        }
    }
}
