/*
 * Subclass of ToolTipController that only calls the base constructor.
 */
namespace SELRIVAN.Commons.BrilaNor.Windows.Utilities
{
    public class SELRIVANToolTipController : DevExpress.Utils.ToolTipController
    {
        public SELRIVANToolTipController()
            : base()
        {
        }
    }
}
