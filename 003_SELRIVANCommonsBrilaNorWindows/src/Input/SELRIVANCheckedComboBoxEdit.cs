/*
 * A checked combo box that adds only designer attributes to the DevExpress base; its constructor
 * only calls the base.
 */
using DevExpress.XtraEditors;


namespace SELRIVAN.Commons.BrilaNor.Windows.Input
{
    [System.Drawing.ToolboxBitmap(typeof(DevExpress.XtraEditors.BaseEdit), "Bitmaps256.CheckedComboBoxEdit.bmp")]
    [System.ComponentModel.Description("Displays a check item list in a drop-down window.")]
    public class SELRIVANCheckedComboBoxEdit : DevExpress.XtraEditors.CheckedComboBoxEdit
    {
        public SELRIVANCheckedComboBoxEdit()
            : base()
        {
           
        }
    }
}
