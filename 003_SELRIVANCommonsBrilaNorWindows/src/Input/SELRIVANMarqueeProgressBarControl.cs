/*
 * A marquee progress bar that implements IMBCControl. Its members forward directly to TabStop and
 * Enabled, and SetTabStop writes through base.TabStop.
 */
using DevExpress.XtraEditors;
using SELRIVAN.Commons.BrilaNor.Interfaces;
using System.Windows.Forms;

namespace SELRIVAN.Commons.BrilaNor.Windows.Input
{
    public class SELRIVANMarqueeProgressBarControl : MarqueeProgressBarControl, IMBCControl
    {
        #region IMBCControl Members

        public void SetTabStop(bool tabStop)
        {
            base.TabStop = tabStop;
        }

        public void SetEnabled(bool enabled)
        {
            this.Enabled = enabled;
        }

        public bool IsEnabled()
        {
            bool enabled = this.Enabled;
            return enabled;
        }

        #endregion
    }
}
