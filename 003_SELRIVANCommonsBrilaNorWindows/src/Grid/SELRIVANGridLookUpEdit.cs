/*
 * Builds a grid lookup editor that clears its value on the glyph button, on Ctrl+Delete, or when
 * its whole text is deleted. The editor registers under its own name so that repository items can
 * create it. The static constructors of both the editor and its repository item call Register, so
 * the registration exists before the first instance is made. The interface members map null
 * checks, enabling, tab stop and read-only state onto EditValue, Enabled, TabStop and
 * Properties.ReadOnly.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Registrator;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.ViewInfo;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;

using SELRIVAN.Commons.BrilaNor.Common;
using SELRIVAN.Commons.BrilaNor.Interfaces;
using DevExpress.XtraEditors.Drawing;

namespace SELRIVAN.Commons.BrilaNor.Windows.Grid {
  public class SELRIVANGridLookUpEdit : GridLookUpEdit, IMBCReadableControl, IMBCControl {
    /// <summary>
    /// Null value that the keyboard paths store in EditValue. SetNull and the glyph button store
    /// DBNull instead.
    /// </summary>
    private const String NULLTEXT_VALUE = null;

    static SELRIVANGridLookUpEdit() {

      RepositoryItemSELRIVANGridLookUpEdit.Register();
    }

    /// <summary>
    /// A Glyph-kind button clears the value instead of running the base button action.
    /// </summary>
    protected override void OnClickButton(EditorButtonObjectInfoArgs buttonInfo) {
      if (buttonInfo.Button.Kind == ButtonPredefines.Glyph) {
        this.EditValue = DBNull.Value;
        return;
      }
      base.OnClickButton(buttonInfo);

    }

    #region IMBCReadableControl Members

    /// <summary>
    /// Null, DBNull and an empty string all count as no value.
    /// </summary>
    public bool IsNull() {
      bool ret = false;
      if (EditValue == null || EditValue == DBNull.Value ||
        (EditValue is string && (String)EditValue == string.Empty)) {
          ret = true;
      }
      return ret;
    }

    public void SetNull() {
      this.EditValue = DBNull.Value;
    }

    #endregion

    #region IMBCControl Members
    public void SetTabStop(bool tabStop) {
      this.TabStop = tabStop;
    }
    public void SetEnabled(bool enabled) {
      this.Enabled = enabled;
    }
    public bool IsEnabled() {
      bool ret = this.Enabled;
      return ret;
    }
    public void SetReadOnly(bool readOnly) {
      this.Properties.ReadOnly = readOnly;
    }
    public bool IsReadOnly() {
      bool ret = this.Properties.ReadOnly;
      return ret;
    }
    /// <summary>
    /// Both of these members do nothing for this editor.
    /// </summary>
    public void EndEditControl() {
    }
    public void CancelEditControl() {
    }
    #endregion

    /// <summary>
    /// Returns null if the base repository item is not of the custom type.
    /// </summary>
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
    public new RepositoryItemSELRIVANGridLookUpEdit Properties {
      get { return base.Properties as RepositoryItemSELRIVANGridLookUpEdit; }
    }
    public override String EditorTypeName {
      get {
        return RepositoryItemSELRIVANGridLookUpEdit.EditorName;
      }
    }
    public SELRIVANGridLookUpEdit() {
    
    }
    /// <summary>
    /// Ctrl+Delete always clears the value. Delete or Backspace also clears it when all the text is
    /// selected. With text of one character or less, Backspace after it or Delete before it clears
    /// it too. Each clearing path closes the popup first, and exceptions are swallowed.
    /// </summary>
    protected override void OnKeyDown(KeyEventArgs e) {
      try {
        if (e.Control && e.KeyCode == Keys.Delete) {
          //IN CASED OF PRESS CNTRL+DELETE
          this.CancelPopup();
          this.EditValue = NULLTEXT_VALUE;
        } else if (this.SelectedText.Length == this.Text.Length
            && (e.KeyCode == Keys.Delete || e.KeyCode == Keys.Back)
            || (this.Text.Length <= 1 &&
              (
              (e.KeyCode == Keys.Back && this.SelectionStart == 1) ||
              (e.KeyCode == Keys.Delete && this.SelectionStart == 0)
              )
            )) {
            //IN CASED SELECTED TEXT OR TEXT HAS ONLY ONE CHARACTER
            this.CancelPopup();
            this.EditValue = NULLTEXT_VALUE;
        } else {
          base.OnKeyDown(e);
        }
      } catch {
      }
    }
  }


  /// <summary>
  /// The attribute names the static Register method below.
  /// </summary>
  [UserRepositoryItem("Register")]
  public class RepositoryItemSELRIVANGridLookUpEdit : RepositoryItemGridLookUpEdit {
    internal const String EditorName = "SELRIVANGridLookUpEdit";

    static RepositoryItemSELRIVANGridLookUpEdit() {
      RepositoryItemSELRIVANGridLookUpEdit.Register();
    }

    public RepositoryItemSELRIVANGridLookUpEdit()
      : base() {
    }

    /// <summary>
    /// Adds the editor name with its editor, repository item and view info types and a button
    /// painter to the default registration list.
    /// </summary>
    public static void Register() {
      EditorRegistrationInfo.Default.Editors.Add(new EditorClassInfo(
        EditorName,
         typeof(SELRIVANGridLookUpEdit),
         typeof(RepositoryItemSELRIVANGridLookUpEdit),
         typeof(GridLookUpEditBaseViewInfo),
         new ButtonEditPainter(), true,
         null
        )
      );

    }

    public override string EditorTypeName {
      get {
        return EditorName;
      }
    }
  }

}
