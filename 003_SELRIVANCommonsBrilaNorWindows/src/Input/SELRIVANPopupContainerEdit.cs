/*
 * A popup container editor with null helpers. IsNull reports true only for null or DBNull, so an
 * empty string counts as a value. SetNull writes DBNull.Value, which IsNull then reports as empty.
 */
using System;
using System.ComponentModel;
using DevExpress.Utils.Design;
using DevExpress.XtraEditors;
using System.Drawing;
using SELRIVAN.Commons.BrilaNor.Common;
using System.Windows.Forms;

namespace SELRIVAN.Commons.BrilaNor.Windows.Input
{
    /// <summary>
    /// Allows you to display custom controls in its popup window.
    /// </summary>
    [
    ToolboxItem(true),
    Description("Allows you to display custom controls in its popup window."),
    ToolboxBitmap(typeof(BaseEdit), "Bitmaps256.PopupContainerEdit.bmp"),
    DefaultBindingPropertyEx("EditValue"),
    ]
    public class SELRIVANPopupContainerEdit : PopupContainerEdit
    {
        public bool IsNull()
        {
            bool result = false;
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
    }
}
