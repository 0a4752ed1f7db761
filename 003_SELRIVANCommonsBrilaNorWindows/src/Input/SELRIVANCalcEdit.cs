/*
 * Wraps the DevExpress calculator editor with a clear button, null handling and a choice of how
 * text is selected when focus arrives. The constructor adds a dropdown button and a delete button
 * and subscribes to PropertiesChanged, which keeps the buttons disabled while the editor is
 * read-only. OnEnter applies InitialSelection on the first entry and SelectionMode on later ones,
 * and _FirstFocus tells the two apart. SELRIVANRepositoryCalcEdit and
 * RepositoryItemSELRIVANCalcEdit are paired through a registered editor name so the editor can be
 * hosted in place inside grids.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Drawing;
using DevExpress.XtraEditors;
using System.Drawing.Design;

using SELRIVAN.Commons.BrilaNor.Interfaces;
using System.ComponentModel;

namespace SELRIVAN.Commons.BrilaNor.Windows.Input
{
    [System.Drawing.ToolboxBitmap(typeof(DevExpress.XtraEditors.BaseEdit), "Bitmaps256.CalcEdit.bmp")]
    [DevExpress.Utils.Design.DefaultBindingPropertyEx("Value")]
    [System.ComponentModel.Description("Allows an end-user to edit numeric values and perform custom calculation via a dropdown calculator.")]
    public class SELRIVANCalcEdit : DevExpress.XtraEditors.CalcEdit, IMBCReadableControl, IMBCControl
    {
        #region Variable
        /// <summary>
        /// True until the first OnEnter completes its switch; after that only SelectionMode
        /// applies.
        /// </summary>
        private bool _FirstFocus = true;
        private SelectionEnum _InitialSelection = SelectionEnum.SelectAll;
        private SelectionEnum _SelectionMode = SelectionEnum.SelectAll;

        [DefaultValue(SelectionEnum.SelectAll)]
        public SelectionEnum InitialSelection
        {
            get { return _InitialSelection; }
            set { _InitialSelection = value; }
        }
        [DefaultValue(SelectionEnum.SelectAll)]
        public SelectionEnum SelectionMode
        {
            get { return _SelectionMode; }
            set { _SelectionMode = value; }
        }
        #endregion

        #region Control
        public SELRIVANCalcEdit()
            : base()
        {
            this.EnterMoveNextControl = true;
            this.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;

            EditorButton btnDrop = new EditorButton(ButtonPredefines.Combo);
            EditorButton btnDelete = new EditorButton(ButtonPredefines.Delete);

            this.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { btnDrop, btnDelete });

            this.Properties.PropertiesChanged += new EventHandler(Properties_PropertiesChanged);
        }

        /// <summary>
        /// The override only delegates and carries DefaultValue(true), which matches the
        /// constructor, so the designer treats true as the default.
        /// </summary>
        [Category("Behavior")]
        [DefaultValue(true)]
        [Description("Gets or sets whether focus is moved to the next control in the TAB order when the ENTER key is pressed.")]
        public override bool EnterMoveNextControl { get { return base.EnterMoveNextControl; } set { base.EnterMoveNextControl = value; } }

        /// <summary>
        /// NoControl has no case in the SelectionMode switch, so on later entries it falls to
        /// default and selects all.
        /// </summary>
        public enum SelectionEnum
        {
            NoControl
            , CaretAtEnd
            , CaretAtStart
            , SelectAll
        }
        #endregion

        #region Override Event
        protected override void OnEnter(EventArgs e)
        {
            base.OnEnter(e);

            try
            {
                if (_FirstFocus == true)
                {
                    // On first entry, SelectAll and NoControl both do nothing and keep whatever
                    // selection base.OnEnter left.
                    switch (InitialSelection)
                    {
                        case SelectionEnum.SelectAll:
                            //Nothing to do.
                            break;
                        case SelectionEnum.CaretAtStart:
                            this.Select(0, 0);
                            break;
                        case SelectionEnum.CaretAtEnd:
                            this.Select(this.Text.Length, 0);
                            break;
                    }
                }
                else
                {
                    switch (SelectionMode)
                    {
                        case SelectionEnum.CaretAtStart:
                            this.Select(0, 0);
                            break;
                        case SelectionEnum.CaretAtEnd:
                            this.Select(this.Text.Length, 0);
                            break;
                        case SelectionEnum.SelectAll:
                        default:
                            this.SelectAll();
                            break;
                    }
                }
                // Cleared only after the switch, so if a Select call throws, the flag stays true
                // and the next entry uses InitialSelection again.
                _FirstFocus = false;
            }
            catch
            {
            }


        }
        /// <summary>
        /// The delete button stores DBNull, the same value SetNull writes, and does not reach the
        /// base. Every other button, such as the dropdown, gets the base handling.
        /// </summary>
        protected override void OnClickButton(EditorButtonObjectInfoArgs buttonInfo)
        {
            if (buttonInfo.Button.Kind == ButtonPredefines.Delete)
            {
                this.EditValue = DBNull.Value;
            }
            else
            {
                base.OnClickButton(buttonInfo);
            }
        }
        #endregion

        #region Property Event
        /// <summary>
        /// Each time PropertiesChanged fires, every button's Enabled is set to the inverse of
        /// ReadOnly, so the buttons are disabled whenever the editor is read-only.
        /// </summary>
        protected void Properties_PropertiesChanged(Object sender, System.EventArgs e)
        {
            //Button State
            foreach (EditorButton button in this.Properties.Buttons)
            {
                button.Enabled = !this.Properties.ReadOnly;
            }
        }
        #endregion        

        #region IMBCInterface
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
            this.ClosePopup();
        }
        public void CancelEditControl()
        {
            this.CancelPopup();
        }
        /// <summary>
        /// Treats both null and DBNull as no value, because clearing stores DBNull.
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
        public void SetNull()
        {
            this.EditValue = DBNull.Value;
        }
        #endregion
    }



    /// <summary>
    /// In-place editor type that is tied to RepositoryItemSELRIVANCalcEdit by name so grids can host
    /// it.
    /// </summary>
    public class SELRIVANRepositoryCalcEdit : SELRIVANCalcEdit
    {
        /// <summary>
        /// Calls Register on each construction so the name-to-type pairing is in the default
        /// registry before the editor is used.
        /// </summary>
        public SELRIVANRepositoryCalcEdit() : base()
        {
            RepositoryItemSELRIVANCalcEdit.Register();
        }

        public override string EditorTypeName
        {
            get
            {
                return "SELRIVANRepositoryCalcEdit";
            }
        }

        /// <summary>
        /// Hides the base Properties with the derived type; the as cast yields null if the base
        /// holds a different repository item type.
        /// </summary>
        [System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Content)]
        public new RepositoryItemSELRIVANCalcEdit Properties
        {
            get
            {
                return base.Properties as RepositoryItemSELRIVANCalcEdit;
            }
        }
    }

    /// <summary>
    /// Names the static method that DevExpress calls to register this item.
    /// </summary>
    [DevExpress.XtraEditors.Registrator.UserRepositoryItem("Register")]
    public class RepositoryItemSELRIVANCalcEdit : DevExpress.XtraEditors.Repository.RepositoryItemCalcEdit
    {
        /// <summary>
        /// This name must match EditorTypeName in SELRIVANRepositoryCalcEdit, or the repository item
        /// and the editor are not paired.
        /// </summary>
        internal const string EditorName = "SELRIVANRepositoryCalcEdit";

        /// <summary>
        /// Registers when the type is first used, so the pairing exists even if no
        /// SELRIVANRepositoryCalcEdit has been created.
        /// </summary>
        static RepositoryItemSELRIVANCalcEdit()
        {
            Register();
        }
        public RepositoryItemSELRIVANCalcEdit() : base() { }

        /// <summary>
        /// Adds an entry to the default registry that links EditorName to the editor type, this
        /// item type, the calculator view info and a button-edit painter.
        /// </summary>
        public static void Register()
        {
            DevExpress.XtraEditors.Registrator.EditorRegistrationInfo.Default.Editors.Add(new DevExpress.XtraEditors.Registrator.EditorClassInfo(EditorName, typeof(SELRIVANRepositoryCalcEdit), typeof(RepositoryItemSELRIVANCalcEdit), typeof(DevExpress.XtraEditors.ViewInfo.CalcEditViewInfo), new DevExpress.XtraEditors.Drawing.ButtonEditPainter(), true, null));
            
        }        
        public override string EditorTypeName
        {
            get
            {
                return EditorName;
            }
        }
    }
}
