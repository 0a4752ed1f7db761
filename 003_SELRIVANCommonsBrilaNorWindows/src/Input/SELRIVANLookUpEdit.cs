/*
 * A dropdown lookup editor built for keyboard entry and clearing. It moves focus on Enter and
 * allows typed text. Ctrl+Delete, or a Delete or Backspace that would remove all remaining text,
 * cancels the popup and sets EditValue to null, and a Right-kind button sets it to DBNull.Value.
 * Each change of EditValue copies the displayed text into ToolTip while AutoToolTip is true.
 * EndEditControl closes the popup and CancelEditControl cancels it, while the other members
 * forward to Enabled, TabStop and Properties.ReadOnly.
 */
using System;
using System.ComponentModel;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.Controls;
using System.Drawing;
using SELRIVAN.Commons.BrilaNor.Interfaces;
using System.Windows.Forms;

namespace SELRIVAN.Commons.BrilaNor.Windows.Input
{
    /// <summary>
    /// Displays a drop-down list of lookup values.
    /// </summary>
    [Description("Displays a drop-down list of lookup values.")]
    [DefaultBindingProperty("EditValue")]
    [ToolboxBitmap(typeof(BaseEdit), "Bitmaps256.LookUpEdit.bmp")]
    public class SELRIVANLookUpEdit : LookUpEdit, IMBCReadableControl, IMBCControl
    {
        private const string NULLTEXT_VALUE = null;

        #region Constructor
        public SELRIVANLookUpEdit()
        {
            // This matches the DefaultValue(true) on the EnterMoveNextControl override, so the
            // designer treats true as the default and does not serialize it.
            this.EnterMoveNextControl = true;
            this.Properties.NullText = NULLTEXT_VALUE;
            // The Standard style lets the user type into the box. The Text and selection checks in
            // OnKeyDown work on that typed text.
            this.Properties.TextEditStyle = TextEditStyles.Standard;
        }
        #endregion

        #region IMBCReadableControl Members

        public bool IsNull()
        {
            bool result = false;
            // Unlike the search lookup editor, an empty string counts as a value here. Only null
            // and DBNull report empty.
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

        #region Property EnterMoveNextControl
        /// <summary>
        /// Gets or sets whether focus is moved to the next control in the TAB order when the ENTER key is pressed.
        /// </summary>
        [DefaultValue(true)]
        [Category("Behavior")]
        [Description("Gets or sets whether focus is moved to the next control in the TAB order when the ENTER key is pressed.")]
        public override bool EnterMoveNextControl
        {
            // The accessors only forward to the base. The override exists so the property can
            // carry DefaultValue(true), the value the constructor sets.
            get { return base.EnterMoveNextControl; }
            set { base.EnterMoveNextControl = value; }
        }
        #endregion

        #region Methods

        #endregion

        #region DevExpress
        protected override void OnKeyDown(KeyEventArgs e)
        {
            try
            {
                // Ctrl+Delete clears the value whatever the selection is, and the key does not
                // reach the base handler.
                if (e.Control && e.KeyCode == Keys.Delete)
                {
                    this.CancelPopup();
                    EditValue = null;
                }
                else if ((this.SelectedText.Length == this.Text.Length) && (e.KeyCode == Keys.Delete || e.KeyCode == Keys.Back) ||
                    (this.Text.Length <= 1) && ((e.KeyCode == Keys.Back && this.SelectionStart == 1) || (e.KeyCode == Keys.Delete && this.SelectionStart == 0)))
                {
                    // Runs when the whole text is selected and Delete or Backspace is pressed, or
                    // when at most one character remains and the key removes it. For example, Text
                    // "7" with the caret at 0 and Delete clears the value.
                    this.CancelPopup();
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
        /// Starts as true to match the DefaultValue(true) on AutoToolTip.
        /// </summary>
        private bool _AutoToolTip = true;
        #endregion
        protected override void OnEditValueChanged()
        {
            base.OnEditValueChanged();
            // Called after the base handler, so the tooltip is taken from the text of the new
            // value.
            SetAutoToolTip();
        }
        protected override void OnClickButton(DevExpress.XtraEditors.Drawing.EditorButtonObjectInfoArgs buttonInfo)
        {
            if (buttonInfo.Button.Kind == ButtonPredefines.Right)
            {
                // A Right-kind button clears the value to DBNull.Value and does not call the base
                // handler.
                this.EditValue = DBNull.Value;
            }
            else
            {
                base.OnClickButton(buttonInfo);
            }
        }

        #region SetAutoToolTip
        protected void SetAutoToolTip()
        {
            try
            {
                if (_AutoToolTip)
                {
                    // Copies the full display text with no length limit. The memo editor, by
                    // contrast, cuts long text short.
                    ToolTip = Text;
                }
            }
            catch
            {
            }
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

        public void EndEditControl()
        {
            // Closes the dropdown and keeps its pending choice.
            this.ClosePopup();
        }

        public void CancelEditControl()
        {
            // Closes the dropdown and discards its pending choice.
            this.CancelPopup();
        }

        #endregion
    }
}
