/*
 * Wraps the DevExpress date editor with a clear button and null handling, and pairs it with a
 * repository item for use in grids. The constructor makes Enter move to the next control, adds a
 * dropdown button and a delete button, and subscribes to PropertiesChanged so the buttons follow
 * the read-only state. Clearing, by the delete button or SetNull, stores DBNull, and IsNull also
 * accepts null. SELRIVANRepositoryDateEdit and RepositoryItemSELRIVANDateEdit are linked through a
 * shared editor name registered with DevExpress.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;

using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Drawing;
using DevExpress.XtraEditors;
using System.Drawing.Design;

using SELRIVAN.Commons.BrilaNor.Interfaces;

namespace SELRIVAN.Commons.BrilaNor.Windows.Input
{
    [System.Drawing.ToolboxBitmap(typeof(DevExpress.XtraEditors.BaseEdit), "Bitmaps256.DateEdit.bmp")]
    [DevExpress.Utils.Design.DefaultBindingPropertyEx("DateTime")]
    [System.ComponentModel.Description("Allows an end-user to edit date/time values and select a date and time via a dropdown calendar.")]

    public class SELRIVANDateEdit : DevExpress.XtraEditors.DateEdit,IMBCReadableControl
    {
        #region Control
        public SELRIVANDateEdit()
            : base()
        {
            this.EnterMoveNextControl = true;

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
        public void SetNull()
        {
            this.EditValue = DBNull.Value;
        }
        #endregion

        #region Override Event
        /// <summary>
        /// Delete stores DBNull without calling the base; other buttons, including the dropdown,
        /// get the base behaviour.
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
        /// On each PropertiesChanged, every button's Enabled is set to the inverse of ReadOnly, so
        /// both buttons are disabled while the editor is read-only.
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
        /// <summary>
        /// Ends the edit through ClosePopup, while CancelEditControl uses CancelPopup.
        /// </summary>
        public void EndEditControl()
        {
            this.ClosePopup();
        }
        public void CancelEditControl()
        {
            this.CancelPopup();
        }
        #endregion

        protected override DevExpress.XtraEditors.Popup.PopupBaseForm CreatePopupForm()
        {
            return base.CreatePopupForm();
        }
    }


    [System.ComponentModel.ToolboxItem(true)]
    [System.Drawing.ToolboxBitmap(typeof(DevExpress.XtraEditors.BaseEdit), "Bitmaps256.DateEdit.bmp")]
    [DevExpress.Utils.Design.DefaultBindingPropertyEx("DateTime")]
    [System.ComponentModel.Description("Allows an end-user to edit date/time values and select a date and time via a dropdown calendar.")]
    public class SELRIVANRepositoryDateEdit : SELRIVANDateEdit
    {
        /// <summary>
        /// Registers on each construction so the editor name is paired with its repository item
        /// type before use.
        /// </summary>
        public SELRIVANRepositoryDateEdit()
            : base()
        {
            RepositoryItemSELRIVANDateEdit.Register();
        }

        public override string EditorTypeName
        {
            get
            {
                return "SELRIVANRepositoryDateEdit";
            }
        }

        /// <summary>
        /// Declared as RepositoryItemDateEdit but read through an as cast to the derived item, so
        /// it is null if the base holds any other item type.
        /// </summary>
        [System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Content)]
         public new DevExpress.XtraEditors.Repository.RepositoryItemDateEdit Properties
        {
            get
            {
                return base.Properties as RepositoryItemSELRIVANDateEdit;
            }
        }
    }

    [DevExpress.XtraEditors.Registrator.UserRepositoryItem("Register")]
    public class RepositoryItemSELRIVANDateEdit : DevExpress.XtraEditors.Repository.RepositoryItemDateEdit
    {
         /// <summary>
         /// Must equal EditorTypeName of SELRIVANRepositoryDateEdit for the pairing to resolve.
         /// </summary>
         internal const string EditorName = "SELRIVANRepositoryDateEdit";

        /// <summary>
        /// Registers when the type is first used, so the pairing also exists when only the
        /// repository item is created.
        /// </summary>
        static RepositoryItemSELRIVANDateEdit()
        {
            Register();
        }
        public RepositoryItemSELRIVANDateEdit() : base() { }

        /// <summary>
        /// Adds a registry entry that ties EditorName to the editor type, this item type, the date
        /// editor's view info and a button-edit painter.
        /// </summary>
        public static void Register()
        {
            DevExpress.XtraEditors.Registrator.EditorRegistrationInfo.Default.Editors.Add(new DevExpress.XtraEditors.Registrator.EditorClassInfo(EditorName, typeof(SELRIVANRepositoryDateEdit), typeof(RepositoryItemSELRIVANDateEdit), typeof(DevExpress.XtraEditors.ViewInfo.DateEditViewInfo), new DevExpress.XtraEditors.Drawing.ButtonEditPainter(), true, null));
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
