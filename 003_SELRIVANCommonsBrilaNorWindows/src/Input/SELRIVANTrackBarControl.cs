/*
 * Adds to the DevExpress track bar only the enabled and tab-stop methods of the shared control
 * interface, each a direct call on the base control, with no null or read-only handling.
 */
namespace SELRIVAN.Commons.BrilaNor.Windows.Input
{
    using DevExpress.XtraEditors;
    using SELRIVAN.Commons.BrilaNor.Interfaces;
    using System.ComponentModel;
    using System.Drawing;

    [ToolboxItem(true), ToolboxBitmap(typeof(DevExpress.XtraEditors.BaseEdit), "Bitmaps256.TrackBar.bmp"), Description("Allows a value to be selected by dragging a small thumb.")]
    public class SELRIVANTrackBarControl : TrackBarControl, IMBCControl
    {
        public void SetTabStop(bool tabStop)
        {
            base.TabStop = tabStop;
        }

        public void SetEnabled(bool enabled)
        {
            base.Enabled = enabled;
        }

        public bool IsEnabled()
        {
            bool result = base.Enabled;
            return result;
        }
    }
}
