/*
 * Subclasses the DevExpress popup menu under its own type, with a constructor that only calls the
 * base constructor.
 */
using DevExpress.XtraBars;

namespace SELRIVAN.Commons.BrilaNor.Windows.Bar
{
    /// <summary>
    /// SELRIVANPopupMenu の概要の説明です
    /// </summary>
    public partial class SELRIVANPopupMenu : PopupMenu
    {
        public SELRIVANPopupMenu()
            : base()
        {
           
        }
    }
}
