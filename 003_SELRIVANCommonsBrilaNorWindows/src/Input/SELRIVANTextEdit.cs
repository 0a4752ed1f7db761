/*
 * Extends the DevExpress text editor with ENTER-to-next-control switched on, caret placement on
 * focus, a tooltip that mirrors the text, and a MaxLength taken from the bound DataSet column. The
 * first entry uses InitialSelection, and later entries use SelectionMode, tracked by a one-way
 * first-focus flag. Empty text, null and DBNull all count as null, and SetNull writes DBNull. The
 * remaining interface methods are direct calls on the base editor.
 */
namespace SELRIVAN.Commons.BrilaNor.Windows.Input
{
    using DevExpress.Utils.Design;
    using DevExpress.XtraEditors;
    using DevExpress.XtraEditors.Registrator;
    using SELRIVAN.Commons.BrilaNor.Interfaces;
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Windows.Forms;

    [DefaultBindingPropertyEx("Text"), ToolboxBitmap(typeof(DevExpress.XtraEditors.BaseEdit), "Bitmaps256.TextEdit.bmp"), ToolboxItem(true), Description("Provides the text editing feature.")]
    public class SELRIVANTextEdit : TextEdit, IMBCReadableControl, IMBCControl
    {
        /// <summary>
        /// True until OnEnter completes once; nothing sets it back to true.
        /// </summary>
        private bool _FirstFocus = true;
        /// <summary>
        /// When false, later edits stop updating the tooltip, but the last tooltip set stays in
        /// place.
        /// </summary>
        private bool _AutoToolTip = true;
        /// <summary>
        /// Read only in OnBindingContextChanged, so changing it after binding has no effect until
        /// the binding context changes again.
        /// </summary>
        private bool _AutoAdjustMaxLength = true;
        private SelectionEnum _InitialSelection = SelectionEnum.SelectAll;
        private SelectionEnum _SelectionMode = SelectionEnum.SelectAll;

        public enum SelectionEnum
        {
            NoControl,
            CaretAtEnd,
            CaretAtStart,
            SelectAll
        }

        public SELRIVANTextEdit()
        {
            // Sets the base property directly so a new instance matches the DefaultValue(true)
            // declared on the override.
            base.EnterMoveNextControl = true;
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

        [DefaultValue(true)]
        public bool AutoToolTip
        {
            get
            {
                return this._AutoToolTip;
            }
            set
            {
                this._AutoToolTip = value;
            }
        }

        [DefaultValue(true)]
        public bool AutoAdjustMaxLength
        {
            get
            {
                return this._AutoAdjustMaxLength;
            }
            set
            {
                this._AutoAdjustMaxLength = value;
            }
        }

        [DefaultValue(SelectionEnum.SelectAll)]
        public SelectionEnum InitialSelection
        {
            get
            {
                return this._InitialSelection;
            }
            set
            {
                this._InitialSelection = value;
            }
        }

        [DefaultValue(SelectionEnum.SelectAll)]
        public SelectionEnum SelectionMode
        {
            get
            {
                return this._SelectionMode;
            }
            set
            {
                this._SelectionMode = value;
            }
        }

        public bool IsNull()
        {
            bool result = false;
            if ((this.EditValue == null) || (this.EditValue == DBNull.Value))
            {
                result = true;
            }
            else if (Convert.ToString(this.EditValue) == string.Empty)
            {
                result = true;
            }
            return result;
        }

        public void SetNull()
        {
            this.EditValue = DBNull.Value;
        }

        protected override void OnBindingContextChanged(EventArgs e)
        {
            base.OnBindingContextChanged(e);
            try
            {
                // For each binding whose source is a BindingSource over a DataSet, finds the
                // column named by the binding field in the table named by DataMember and copies
                // its MaxLength. A value of -1 means unlimited and leaves the editor's limit
                // alone; a column with MaxLength 20 limits typing to 20 characters. A binding
                // source that is not a BindingSource fails the cast, and the empty catch then ends
                // the loop.
                if (this.AutoAdjustMaxLength)
                {
                    foreach (Binding binding in base.DataBindings)
                    {
                        if (binding is Binding)
                        {
                            BindingSource bindingSource = (BindingSource)binding.DataSource;
                            if (bindingSource != null)
                            {
                                object obj = bindingSource.DataSource;
                                string dataMember = bindingSource.DataMember;
                                string bindingField = binding.BindingMemberInfo.BindingField;
                                if ((!string.IsNullOrEmpty(dataMember)) && (obj is DataSet))
                                {
                                    DataSet ds = (DataSet)obj;
                                    if (ds.Tables.Contains(dataMember))
                                    {
                                        DataTable dt = ds.Tables[dataMember];
                                        if (dt.Columns.Contains(bindingField))
                                        {
                                            DataColumn dc = dt.Columns[bindingField];
                                            if (dc.MaxLength != -1)
                                            {
                                                base.Properties.MaxLength = dc.MaxLength;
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

        protected override void OnEnter(EventArgs e)
        {
            base.OnEnter(e);
            try
            {
                if (_FirstFocus)
                {
                    // On first entry, SelectAll takes no action here and NoControl matches no
                    // case, so the selection the base editor made is kept.
                    switch (this.InitialSelection)
                    {
                        case SelectionEnum.SelectAll:
                            break;

                        case SelectionEnum.CaretAtStart:
                            this.Select(0, 0);
                            break;

                        case SelectionEnum.CaretAtEnd:
                            // A zero-length selection at Text.Length puts the caret after the last
                            // character, for example after the fifth character of "Hello".
                            this.Select(this.Text.Length, 0);
                            break;
                    }
                }
                else
                {
                    // On later entries, NoControl has no case of its own and falls into the
                    // default branch, which selects all text.
                    switch (this.SelectionMode)
                    {
                        case SelectionEnum.SelectAll:
                        default:
                            this.SelectAll();
                            break;

                        case SelectionEnum.CaretAtStart:
                            this.Select(0, 0);
                            break;

                        case SelectionEnum.CaretAtEnd:
                            this.Select(this.Text.Length, 0);
                            break;
                    }
                }
                _FirstFocus = false;
            }
            catch
            {
            }
        }

        protected override void OnEditValueChanged()
        {
            base.OnEditValueChanged();
            // Refreshes the tooltip after every value change.
            this.SetAutoToolTip();
        }

        protected void SetAutoToolTip()
        {
            try
            {
                // The tooltip is skipped when a custom PasswordChar or the system password char is
                // set, so hidden text is not copied into it.
                if ((this._AutoToolTip) && (base.Properties.PasswordChar == '\0') && (!base.Properties.UseSystemPasswordChar))
                {
                    base.ToolTip = this.Text;
                }
            }
            catch
            {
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
            // Unlike the spin and time editors, the editor buttons are left as they are.
            base.Properties.ReadOnly = readOnly;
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
