using System.ComponentModel;
using DevExpress.Utils.Design;
using DevExpress.XtraEditors;
using System.Drawing;
using SELRIVAN.Commons.BrilaNor.Common;
using System.Windows.Forms;

namespace SELRIVAN.Commons.BrilaNor.Windows.Input
{
    /// <summary>
    /// Allows an end-user to preview an image.
    /// </summary>
    [
    ToolboxItem(true),
    Description("Allows an end-user to edit an image."),
    ToolboxBitmap(typeof(BaseEdit), "Bitmaps256.PictureEdit.bmp"),
    DefaultBindingPropertyEx("Image"),
    ]
    public class SELRIVANPictureEdit : PictureEdit
    {

    }
}
