/*
 * Declares a layout control that adds nothing to the DevExpress LayoutControl base.
 */
namespace SELRIVAN.Commons.BrilaNor.Windows.Layout
{
    using DevExpress.XtraLayout;

    public class SELRIVANLayoutControl : LayoutControl
    {
    }
}
