/*
 * Declares a popup container editor that binds by default to EditValue and adds only toolbox and
 * designer attributes to the popup editor it derives from.
 */
namespace SELRIVAN.Commons.BrilaNor.Windows.Input
{
    using DevExpress.Utils.Design;
    using System.ComponentModel;
    using System.Drawing;

    [DefaultBindingPropertyEx("EditValue"), ToolboxItem(true), Description("Allows you to display custom controls in its popup window."), ToolboxBitmap(typeof(DevExpress.XtraEditors.BaseEdit), "Bitmaps256.PopupContainerEdit.bmp")]
    public class SELRIVANTreePopupEdit : SELRIVANPopupContainerEdit
    {
        public SELRIVANTreePopupEdit()
        {
        }
    }
}
