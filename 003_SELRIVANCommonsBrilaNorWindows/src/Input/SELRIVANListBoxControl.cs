/*
 * A list box that drops its selection on each visibility change. Its IMBCControl members simply
 * read or write TabStop and Enabled.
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
    /// Displays a list of items.
    /// </summary>
    [
    ToolboxItem(true),
    DefaultProperty("Items"),
    Description("Displays a list of items."),
    ToolboxBitmap(typeof(BaseEdit), "Bitmaps256.ListBoxControl.bmp"),
    ]
    public class SELRIVANListBoxControl: ListBoxControl, IMBCControl
    {
        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);
            // Set after the base handler runs, so each show or hide leaves the list with no
            // selected item. An index of -1 means nothing is selected.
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
