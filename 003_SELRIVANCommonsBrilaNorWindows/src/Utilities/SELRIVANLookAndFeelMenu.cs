/*
 * Subclass of LookAndFeelMenu that passes the form, the look-and-feel component and the about text
 * unchanged to the base constructor.
 */
using System.Windows.Forms;

using DevExpress.Utils;
using DevExpress.LookAndFeel;


namespace SELRIVAN.Commons.BrilaNor.Windows.Utilities
{
    public class SELRIVANLookAndFeelMenu : DevExpress.Utils.LookAndFeelMenu
    {
        public SELRIVANLookAndFeelMenu(Form form, DefaultLookAndFeel lookAndFeel, string about) : base(form, lookAndFeel, about)
        { }

        
    }
}
