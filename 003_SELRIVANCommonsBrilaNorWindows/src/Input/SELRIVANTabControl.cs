/*
 * Declares a tab control that adds only toolbox and designer attributes to the DevExpress
 * XtraTabControl.
 */
namespace SELRIVAN.Commons.BrilaNor.Windows.Input
{
    using DevExpress.XtraTab;
    using System.ComponentModel;
    using System.Drawing;

    [Description("Displays tab pages that can contain controls."), ToolboxBitmap(typeof(DevExpress.XtraEditors.BaseEdit), "Bitmaps256.XtraTabControl.bmp"), ToolboxItem(true)]
    public class SELRIVANTabControl : XtraTabControl
    {
    }
}
