/*
 * An image list box that clears its selection whenever it is shown or hidden, and exposes the base
 * ScrollInfo through a public property. The IMBCControl members forward directly to TabStop and
 * Enabled.
 */
using System;
using System.ComponentModel;
using DevExpress.XtraEditors;
using System.Drawing;
using SELRIVAN.Commons.BrilaNor.Common;
using SELRIVAN.Commons.BrilaNor.Interfaces;
using System.Windows.Forms;

namespace SELRIVAN.Commons.BrilaNor.Windows.Input
{
    /// <summary>
    /// Displays a list of items with small images.
    /// </summary>
    [
    ToolboxItem(true),
    DefaultProperty("Items"),
    Description("Displays a list of items with small images."),
    ToolboxBitmap(typeof(BaseEdit), "Bitmaps256.ImageListBoxControl.bmp"),
    ]
    public class SELRIVANImageListBoxControl: ImageListBoxControl, IMBCControl
    {
        /// <summary>
        /// Returns the base class ScrollInfo unchanged.
        /// </summary>
        public DevExpress.XtraEditors.ListBoxScrollInfo ScrollInfo
        {
            get
            {
                return base.ScrollInfo;
            }
        }

        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);
            // This runs on every visibility change, on hide as well as on show. The list therefore
            // comes back with no item selected, since -1 means no selection.
            SelectedIndex = -1;
        }

        #region IMBCControl Members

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
            bool enabled = this.Enabled;
            return enabled;
        }

        #endregion
    }
}
