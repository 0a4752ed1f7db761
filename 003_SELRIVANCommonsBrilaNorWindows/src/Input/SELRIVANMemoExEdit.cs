using DevExpress.XtraEditors;
using System.Drawing;
using System.ComponentModel;

namespace SELRIVAN.Commons.BrilaNor.Windows.Input
{
    /// <summary>
    ///  Allows multi-line text to be edited in a drop-down window.
    /// </summary>
    [
    ToolboxItem(true),
    Description("Allows multi-line text to be edited in a drop-down window."),
    ToolboxBitmap(typeof(BaseEdit), "Bitmaps256.MemoExEdit.bmp"),
    ]
    public class SELRIVANMemoExEdit: MemoExEdit
    {
    }
}
