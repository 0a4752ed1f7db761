/*
 * Declares a layout converter that adds nothing to the DevExpress LayoutConverter base.
 */
namespace SELRIVAN.Commons.BrilaNor.Windows.Layout
{
    using DevExpress.XtraLayout.Converter;
    using System.Windows.Forms;

    public class SELRIVANLayoutConverter : LayoutConverter
    {
    }
}
