using System.ComponentModel;

using DevExpress.XtraEditors;
using System.Drawing;
using SELRIVAN.Commons.BrilaNor.Common;
using System.Windows.Forms;

namespace SELRIVAN.Commons.BrilaNor.Windows.Input
{
    /// <summary>
    /// Displays a drop-down list of items that can represent values of any type. Supports images for list items.
    /// </summary>
    [
    Description("Displays a drop-down list of items that can represent values of any type. Supports images for list items."),
    ToolboxBitmap(typeof(BaseEdit), "Bitmaps256.ImageComboBoxEdit.bmp"),
    ]
    public class SELRIVANImageComboBoxEdit: ImageComboBoxEdit
    {

    }
}
