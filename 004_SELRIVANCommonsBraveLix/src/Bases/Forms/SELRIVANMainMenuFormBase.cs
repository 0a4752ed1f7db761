/*
 * Turns buttons on a menu form into launchers for other forms, which are named by string.
 * AddStandardButton keeps a table of launch settings for each button in StandardButtons. It
 * disables the button when the target form denies read permission, and it hooks the button's
 * click. StandardButton_Click reads those settings back, fills in defaults, and hands them to
 * ShowStandardForm. ShowStandardForm creates or reuses the form, attaches it to this menu's MDI
 * parent or records that parent, and shows it. Single-instance forms are cached by form name until
 * they are disposed, and closing a top-level menu closes the whole main form.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;


using SELRIVAN.Commons;
using SELRIVAN.Commons.BrilaNor.Windows.Input;
using SELRIVAN.Commons.BraveLix.Interfaces.Forms;
using SELRIVAN.Commons.ElreVel.Commons;
using SELRIVAN.Commons.ElreVel.Interfaces;

namespace SELRIVAN.Commons.BraveLix.Bases.Forms
{
    public class SELRIVANMainMenuFormBase : MBCDBFormBase
    {
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Only read here; while it is false, closing this form closes the main form (see
        /// SELRIVANMainFormBase_FormClosing).
        /// </summary>
        protected bool _IsSubmenu = false;
        public bool IsSubMenu
        {
            get { return _IsSubmenu; }
        }

        /// <summary>
        /// Keys are the button objects themselves. Each value is a Hashtable with "FormName",
        /// "IsMdiChild" and optionally "Codes". The click handler also reads "IsSingleInstance" and
        /// "FormMode", which AddStandardButton never writes.
        /// </summary>
        private Hashtable _StandardButtons = new Hashtable();
        /// <summary>
        /// Maps a form name to the live Form for single-instance launches; entries leave only
        /// through form_Disposed.
        /// </summary>
        private Hashtable _SingleInstanceForms = new Hashtable();        
        /// <summary>
        /// Set once this menu has asked the MDI parent to close, so that the next closing of this
        /// menu completes instead of being cancelled again.
        /// </summary>
        private bool _IsCloseFromMainForm = false;

        public SELRIVANMainMenuFormBase()
            : base()
        {
            InitializeComponent();

            try
            {
                if (!DesignMode)
                {
                    this.FormClosing += SELRIVANMainFormBase_FormClosing;
                }
            }
            catch (Exception ex)
            {
                SELRIVANCommon.LogWriteErrorMessage(this, ex);
            }
        }        

        public Hashtable StandardButtons
        {
            get { return _StandardButtons; }
        }

        /// <summary>
        /// The overloads fill in defaults: MDI child true and no codes.
        /// </summary>
        public virtual void AddStandardButton(Object buttonObject, String formName)
        {
            AddStandardButton(buttonObject, formName, true);
        }

        public virtual void AddStandardButton(Object buttonObject, String formName, bool isMdiChild)
        {
            AddStandardButton(buttonObject, formName, isMdiChild, null);
        }

        public virtual void AddStandardButton(Object buttonObject, String formName, Hashtable codes)
        {
            AddStandardButton(buttonObject, formName, true, codes);
        }

        public virtual void AddStandardButton(Object buttonObject, String formName, bool isMdiChild, Hashtable codes)
        {
            try
            {
                // This instance is created only to ask for read permission. The form shown on
                // click is a separate instance, created by ShowStandardForm.
                Form frmClass = (Form)SELRIVANCommon.CreateInstance(formName);

                Hashtable param = new Hashtable();

                Hashtable permissionCodes = this.GetPermissionCodes();

                // The permission check runs only for forms implementing ICommonBusinessRule, which
                // are then treated as IMBCFormPermission; for other forms the button stays
                // enabled.
                if (frmClass is ICommonBusinessRule)
                {
                    IMBCFormPermission formPermission = (IMBCFormPermission)frmClass;

                    if (!formPermission.HasReadPermission(permissionCodes))
                    {
                        if (buttonObject is Button)
                        {
                            Button button = (Button)buttonObject;
                            button.Enabled = false;
                        }
                        else if (buttonObject is SELRIVANButton)
                        {
                            SELRIVANButton button = (SELRIVANButton)buttonObject;
                            button.Enabled = false;
                        }
                    }
                }

                param["FormName"] = formName;

                if (codes != null)
                {
                    param["Codes"] = codes;
                }

                param["IsMdiChild"] = isMdiChild;            

                // The indexer replaces any earlier entry for the same button, but the Click
                // handler below is added again each time, so a button registered twice launches
                // twice per click.
                StandardButtons[buttonObject] = param;

                // Only Button and SELRIVANButton are wired; any other object is stored but never
                // clicked through.
                if (buttonObject is Button)
                {
                    Button button = (Button)buttonObject;
                    button.Click += StandardButton_Click;
                }
                else if (buttonObject is SELRIVANButton)
                {
                    SELRIVANButton button = (SELRIVANButton)buttonObject;
                    button.Click += StandardButton_Click;
                }
            }
            catch (Exception ex)
            {
                this.ErrorMessageBox(this, ex);
            }
        }

        protected virtual void StandardButton_Click(object sender, EventArgs e)
        {
            // The cursor is reset after the catch, so it returns to default even when opening the
            // form fails.
            Cursor.Current = Cursors.WaitCursor;

            try
            {
                var itemMenu = sender;

                // Clicks from objects that are not in StandardButtons are ignored.
                if (this.StandardButtons.Contains(itemMenu))
                {
                    Hashtable param = (Hashtable)this.StandardButtons[itemMenu];

                    String formName = (String)param["FormName"];

                    bool isMdiChild = true;
                    if (param.Contains("IsMdiChild"))
                    {
                        isMdiChild = (bool)param["IsMdiChild"];
                    }

                    // Missing keys fall back to MDI child, single instance, no codes and list
                    // mode. With entries made only by AddStandardButton, every launch is
                    // single-instance and in list mode.
                    bool isSingleInstance = true;
                    if (param.Contains("IsSingleInstance"))
                    {
                        isSingleInstance = (bool)param["IsSingleInstance"];
                    }

                    Hashtable codes = null;
                    if (param.Contains("Codes"))
                    {
                        codes = (Hashtable)param["Codes"];
                    }

                    SELRIVANCommon.FormModeEnum formMode = (param.Contains("FormMode")
                                                           ? (SELRIVANCommon.FormModeEnum)param["FormMode"]
                                                           : SELRIVANCommon.FormModeEnum._List);

                    this.ShowStandardForm(formName, formMode, isMdiChild, isSingleInstance, codes);
                }
            }
            catch (Exception ex)
            {
                this.ErrorMessageBox(this, ex);
            }

            Cursor.Current = Cursors.Default;
        }

        protected virtual void SELRIVANMainFormBase_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                // Only the top-level menu inside an SELRIVANMainFormBase drives application
                // shutdown.
                if (!this.IsSubMenu && this.MdiParent is SELRIVANMainFormBase)
                {
                    SELRIVANMainFormBase parentForm = (SELRIVANMainFormBase)this.MdiParent;

                    // If any child form refuses to close, this menu stays open too.
                    if (!parentForm.CloseAllForms())
                    {
                        e.Cancel = true;
                    }
                    else if (!this._IsCloseFromMainForm)
                    {
                        this._IsCloseFromMainForm = true;
                        e.Cancel = true;
                        parentForm.Close();
                    }
                }
            }
            catch (Exception ex)
            {
                this.ErrorMessageBox(this, ex);
            }
        }                        

        protected virtual void ShowStandardForm(String formName, SELRIVANCommon.FormModeEnum formMode, bool isMdiChild, bool isSingleInstance, Hashtable codes)
        {
            Form frmClass = null;

            // Reuse is keyed by form name alone, so a cached MBCDBFormBase goes through OpenForm
            // again with the new formMode and codes.
            if (isSingleInstance && this._SingleInstanceForms.Contains(formName))
            {
                frmClass = (Form)this._SingleInstanceForms[formName];
            }
            else
            {
                frmClass = (Form)SELRIVANCommon.CreateInstance(formName);

                if (isSingleInstance)
                {
                    // The Disposed hook removes the cache entry when the form is disposed, which
                    // happens when a non-modal form closes, so the next click creates a fresh
                    // instance.
                    frmClass.Disposed += new EventHandler(form_Disposed);
                    this._SingleInstanceForms[formName] = frmClass;
                }
            }

            if (frmClass is Interfaces.Forms.IBraveLix)
            {
                // MDI children share this menu's MDI parent and open as siblings of the menu;
                // non-MDI forms instead get MyParentForm set when they are MBCDBFormBase.
                if (isMdiChild)
                {
                    if (frmClass is BraveLix)
                    {
                        BraveLix selrivanFormClass = (BraveLix)frmClass;
                        // This goes through BraveLix's MdiParent member rather than Form's, so any
                        // logic that type adds to the setter runs.
                        selrivanFormClass.MdiParent = this.MdiParent;
                    }
                    else
                    {                        
                        frmClass.MdiParent = this.MdiParent;
                    }
                }
                else
                {
                    if (frmClass is MBCDBFormBase)
                    {
                        MBCDBFormBase dbForm = (MBCDBFormBase)frmClass;
                        dbForm.MyParentForm = this.MdiParent;
                    }
                }                    

                Commons.SELRIVANFormControlParams param = new Commons.SELRIVANFormControlParams(formMode, codes);

                if (frmClass is MBCDBFormBase)
                {
                    MBCDBFormBase dbFormClass = (MBCDBFormBase)frmClass;
                    // OpenForm decides whether the form is shown, but Activate below runs even
                    // when OpenForm returns false.
                    if (dbFormClass.OpenForm(param))
                    {
                        dbFormClass.Show();
                    }
                }
                else
                {
                    frmClass.Show();
                }

                frmClass.Activate();     
            }
            else
            {
                // Forms outside IBraveLix ignore isMdiChild, formMode and codes: they always
                // become MDI children of this menu's MDI parent and are shown directly.
                if (frmClass is BraveLix)
                {
                    BraveLix selrivanFormClass = (BraveLix)frmClass;
                    selrivanFormClass.MdiParent = this.MdiParent;
                }
                else
                {
                    frmClass.MdiParent = this.MdiParent;
                }
                
                frmClass.Show();
                frmClass.Activate();
            }
        }

        private void form_Disposed(object sender, EventArgs e)
        {
            try
            {
                // The key is found by a linear scan of the values and removed after the loop,
                // because removing from a Hashtable while enumerating it makes the enumerator
                // throw.
                Object findKey = null;

                // Remove Hash
                foreach (DictionaryEntry form in this._SingleInstanceForms)
                {
                    Form frmClass = (Form)form.Value;

                    if (frmClass.Equals(sender))
                    {
                        findKey = form.Key;
                        break;
                    }
                }

                if (findKey != null)
                {
                    this._SingleInstanceForms.Remove(findKey);
                }
            }
            catch (Exception ex)
            {
                this.ErrorMessageBox(this, ex);
            }
        }                        

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: sets only the default size, name and caption.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.ClientSize = new System.Drawing.Size(284, 262);
            this.Name = "SELRIVANMainMenuFormBase";
            this.Text = "SELRIVANMainMenuFormBase";
            this.ResumeLayout(false);
        }
    }
}
