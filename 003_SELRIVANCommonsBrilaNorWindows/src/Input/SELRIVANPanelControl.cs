using System.ComponentModel;
using DevExpress.XtraEditors;
using System.Drawing;

namespace SELRIVAN.Commons.BrilaNor.Windows.Input
{
    /// <summary>
    /// Groups a collection of controls.
    /// </summary>
    [
    ToolboxItem(true),
    Description("Groups a collection of controls."),
    ToolboxBitmap(typeof(DevExpress.Utils.ImageCollection), "Bitmaps256.PanelControl.bmp"),
    ]
    public class SELRIVANPanelControl : PanelControl
    {
    }
}
