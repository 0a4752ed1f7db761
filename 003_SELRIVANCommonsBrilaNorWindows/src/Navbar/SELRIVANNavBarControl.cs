/*
 * Subclass of NavBarControl whose only constructor calls the base one and adds nothing.
 */
using DevExpress.XtraNavBar;

namespace SELRIVAN.Commons.BrilaNor.Windows.Navbar
{
    // Summary description for SELRIVANNavBarControl.
    public class SELRIVANNavBarControl : NavBarControl
    {
        public SELRIVANNavBarControl()
            : base()
        {
        }
    }
}
