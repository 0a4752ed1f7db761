using System.ComponentModel;
using DevExpress.XtraEditors;
using System.Drawing;
using SELRIVAN.Commons.BrilaNor.Common;
using System.Windows.Forms;

namespace SELRIVAN.Commons.BrilaNor.Windows.Input
{
    /// <summary>
    /// Displays descriptive text and optionally an image next to the text. 
    /// </summary>
    [
    DefaultEvent("Click"),
    ToolboxItem(true),
    DefaultProperty("Text"),
    Description("Displays descriptive text and optionally an image next to the text."),
    ToolboxBitmap(typeof(BaseEdit), "Bitmaps256.Label.bmp")
    ]
    public class SELRIVANLabelControl: LabelControl
    {

    }
}
