/*
 * A check list box that resets SelectedIndex to -1 after the base handles every visibility change.
 * Both showing and hiding the control therefore leave no item selected.
 */
using System;

namespace SELRIVAN.Commons.BrilaNor.Windows.Input
{
    [System.Drawing.ToolboxBitmap(typeof(DevExpress.XtraEditors.BaseEdit), "Bitmaps256.CheckedListBoxControl.bmp")]
    [System.ComponentModel.DefaultProperty("Items")]
    [System.ComponentModel.Description("Displays a check list of items.")]
    [System.ComponentModel.ToolboxItem(true)]
    public class SELRIVANCheckedListBoxControl : DevExpress.XtraEditors.CheckedListBoxControl
    {
        public SELRIVANCheckedListBoxControl()
            : base()
        {

        }
        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);

            this.SelectedIndex = -1;
        }
    }
}
