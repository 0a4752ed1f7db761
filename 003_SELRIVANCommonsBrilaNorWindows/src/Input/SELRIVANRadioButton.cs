/*
 * A Windows Forms RadioButton subclass with no added members or behavior.
 */
using DevExpress.XtraEditors;
using SELRIVAN.Commons.BrilaNor.Common;

namespace SELRIVAN.Commons.BrilaNor.Windows.Input
{
    public class SELRIVANRadioButton: System.Windows.Forms.RadioButton
    {

    }
}
