/*
 * Wraps the numeric spin editor with the shared control interface for null handling and for
 * enabled, tab-stop and read-only state. Both null and DBNull count as empty, and DBNull is the
 * value written to clear the editor. A predefined Delete button clears the value to DBNull instead
 * of running the base button handling. Switching read-only also enables or disables every editor
 * button.
 */
namespace SELRIVAN.Commons.BrilaNor.Windows.Input
{
    using DevExpress.Utils.Design;
    using DevExpress.XtraEditors;
    using DevExpress.XtraEditors.Controls;
    using DevExpress.XtraEditors.Drawing;
    using SELRIVAN.Commons.BrilaNor.Interfaces;
    using System;
    using System.ComponentModel;

    [DefaultBindingPropertyEx("Value"), ToolboxItem(true), Description("Allows an end-user to edit numeric values and provides up and down buttons for incrementing and decrementing values.")]
    public class SELRIVANSpinEdit : SpinEdit, IMBCReadableControl, IMBCControl
    {
        /// <summary>
        /// Overridden only to attach designer attributes; get and set pass straight to the base
        /// property.
        /// </summary>
        [Description("Gets or sets whether focus is moved to the next control in the TAB order when the ENTER key is pressed."), Category("Behavior"), DefaultValue(true)]
        public override bool EnterMoveNextControl
        {
            get
            {
                return base.EnterMoveNextControl;
            }
            set
            {
                base.EnterMoveNextControl = value;
            }
        }

        public bool IsNull()
        {
            bool result = false;
            // Only null and DBNull count as empty, so a value of 0 is not null.
            if ((this.EditValue == null) || (this.EditValue == DBNull.Value))
            {
                result = true;
            }
            return result;
        }

        public void SetNull()
        {
            this.EditValue = DBNull.Value;
        }

        protected override void OnClickButton(EditorButtonObjectInfoArgs buttonInfo)
        {
            // A predefined Delete button writes DBNull and skips the base handler entirely.
            if (buttonInfo.Button.Kind == ButtonPredefines.Delete)
            {
                this.EditValue = DBNull.Value;
            }
            else
            {
                base.OnClickButton(buttonInfo);
            }
        }

        public void SetTabStop(bool tabStop)
        {
            base.TabStop = tabStop;
        }

        public void SetEnabled(bool enabled)
        {
            base.Enabled = enabled;
        }

        public bool IsEnabled()
        {
            bool result = base.Enabled;
            return result;
        }

        public void SetReadOnly(bool readOnly)
        {
            base.Properties.ReadOnly = readOnly;
            // Buttons are disabled together with read-only mode, so neither the spin buttons nor
            // Delete can be clicked to change the value.
            foreach (EditorButton item in base.Properties.Buttons)
            {
                item.Enabled = !readOnly;
            }
        }

        public bool IsReadOnly()
        {
            bool result = base.Properties.ReadOnly;
            return result;
        }

        public void EndEditControl()
        {
            // Unlike the text and time editors, whose EndEditControl does nothing, this one calls
            // EndUpdate on the editor.
            this.EndUpdate();
        }

        public void CancelEditControl()
        {
        }
    }
}
