/*
 * Exposes a DevExpress simple button through IMBCControl so it can be driven like the other
 * editors; each call reads or writes TabStop or Enabled directly.
 */
using DevExpress.XtraEditors;
using SELRIVAN.Commons.BrilaNor.Interfaces;

namespace SELRIVAN.Commons.BrilaNor.Windows.Input
{
    [System.Drawing.ToolboxBitmap(typeof(DevExpress.XtraEditors.BaseEdit), "Bitmaps256.SimpleButton.bmp")]
    [System.ComponentModel.ToolboxItem(true)]
    [System.ComponentModel.Description("Raises an event when a user clicks it.")]
    public class SELRIVANButton : DevExpress.XtraEditors.SimpleButton, IMBCControl
    {
        #region IMBCInterface
        public void SetTabStop(bool tabStop)
        {
            this.TabStop = tabStop;
        }
        public void SetEnabled(bool enabled)
        {
            this.Enabled = enabled;
        }
        public bool IsEnabled()
        {
            return this.Enabled;
        }
        #endregion
    }
}
