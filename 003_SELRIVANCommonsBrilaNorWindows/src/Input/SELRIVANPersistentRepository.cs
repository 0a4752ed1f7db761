using System.ComponentModel;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors;
using System.Drawing;
using SELRIVAN.Commons.BrilaNor.Common;
using System.Windows.Forms;

namespace SELRIVAN.Commons.BrilaNor.Windows.Input
{
    /// <summary>
    /// Stores repository items to be shared between container controls (e.g. GridControl, TreeList, VGridControl, RibbonControl, bars, etc).
    /// </summary>
    [
    ToolboxItem(true),
    Description("Stores repository items to be shared between container controls (e.g. GridControl, TreeList, VGridControl, RibbonControl, bars, etc)."),
    ToolboxBitmap(typeof(BaseEdit), "Bitmaps256.PersistentRepository.bmp")
    ]
    public class SELRIVANPersistentRepository : PersistentRepository
    {

    }
}
