/*
 * Subclass of the DevExpress DefaultLookAndFeel component whose constructor only calls the base
 * constructor.
 */
using DevExpress.LookAndFeel;

using SELRIVAN.Commons.BrilaNor.Windows.Utilities;

namespace SELRIVAN.Commons.BrilaNor.Windows.LookAndFeel
{
    // Summary description for SELRIVANDefaultLookAndFeel.
    public class SELRIVANDefaultLookAndFeel : DefaultLookAndFeel
    {
        public SELRIVANDefaultLookAndFeel()
            : base()
        {
        }
    }
}
