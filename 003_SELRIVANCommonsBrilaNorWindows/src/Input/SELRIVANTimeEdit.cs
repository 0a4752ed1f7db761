/*
 * Wraps the DevExpress time editor with the shared control interface. ENTER moves focus to the
 * next control by default, null and DBNull count as empty, and SetNull writes DBNull. A predefined
 * Delete button clears the value instead of running the base button handling. Read-only mode also
 * disables every editor button, and EndEditControl and CancelEditControl do nothing.
 */
namespace SELRIVAN.Commons.BrilaNor.Windows.Input
{
    using DevExpress.XtraEditors;
    using DevExpress.XtraEditors.Controls;
    using DevExpress.XtraEditors.Drawing;
    using SELRIVAN.Commons.BrilaNor.Interfaces;
    using System;
    using System.ComponentModel;
    using System.Drawing;

    [ToolboxItem(true), Description("Allows an end-user to edit time values."), ToolboxBitmap(typeof(DevExpress.XtraEditors.BaseEdit), "Bitmaps256.TimeEdit.bmp")]
    public class SELRIVANTimeEdit : TimeEdit, IMBCReadableControl, IMBCControl
    {
        public SELRIVANTimeEdit()
        {
            // Set through the override, which only forwards to the base property, so a new
            // instance matches the designer default of true.
            this.EnterMoveNextControl = true;
        }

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
            // Only null and DBNull are empty; any DateTime, midnight included, counts as a value.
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
            // Delete writes DBNull, so a bound field is cleared rather than set to a time.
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
            // Disabling the buttons with read-only stops the Delete button from clearing a
            // read-only value.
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
        }

        public void CancelEditControl()
        {
        }
    }
}
