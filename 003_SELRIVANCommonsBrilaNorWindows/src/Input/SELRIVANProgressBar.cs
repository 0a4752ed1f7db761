/*
 * A progress bar derived directly from ProgressBarControl, with no added members.
 */
using DevExpress.XtraEditors;

namespace SELRIVAN.Commons.BrilaNor.Windows.Input
{
    public class SELRIVANProgressBar: ProgressBarControl
    {
    }
}
