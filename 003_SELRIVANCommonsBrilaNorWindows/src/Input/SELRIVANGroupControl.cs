using System.ComponentModel;
using DevExpress.XtraEditors;
using System.Drawing;
using SELRIVAN.Commons.BrilaNor.Common;

namespace SELRIVAN.Commons.BrilaNor.Windows.Input
{
    /// <summary>
    /// Combines controls into a group and allows a caption to be displayed along any group edge.
    /// </summary>
    [
    Description("Combines controls into a group and allows a caption to be displayed along any group edge."),
    ToolboxBitmap(typeof(DevExpress.Utils.ImageCollection), "Bitmaps256.GroupControl.bmp"),
    ]
    public class SELRIVANGroupControl: GroupControl
    {

    }
}
