/*
 * Declares a user control that adds nothing to the DevExpress XtraUserControl base.
 */
namespace SELRIVAN.Commons.BrilaNor.Windows.Input
{
    using DevExpress.XtraEditors;

    public class SELRIVANUserControl : XtraUserControl
    {
    }
}
