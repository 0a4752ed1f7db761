// Stand-in for the DevExpress WinForms library, written for this project over System.Windows.Forms.
using System.Windows.Forms;

namespace DevExpress.XtraNavBar
{
    public class NavBarControl : Control { }
}

namespace DevExpress.XtraPivotGrid
{
    public class PivotGridControl : Control
    {
        public void CloseEditor() { }
    }
}

namespace DevExpress.XtraRichEdit
{
    public class RichEditControl : RichTextBox { }
}

namespace DevExpress.XtraWizard
{
    public class WizardControl : Control { }
}
