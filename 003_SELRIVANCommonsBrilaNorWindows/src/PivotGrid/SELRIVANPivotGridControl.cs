/*
 * Fits the DevExpress pivot grid to the IMBCReadableControl contract by forwarding tab stop and
 * enabled state to the control. Read-only is mapped onto Enabled, so the two are not independent:
 * read-only means disabled, and IsReadOnly is the negation of IsEnabled.
 */
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using System.Windows.Forms;

using DevExpress.Utils;
using DevExpress.XtraPivotGrid;

using SELRIVAN.Commons.BrilaNor.Interfaces;

namespace SELRIVAN.Commons.BrilaNor.Windows.PivotGrid
{
    // Summary description for PivotGridControl.
    [Docking(DockingBehavior.Ask)]
    [ToolboxItem(true)]
    [Description("Represents data from an underlying data source in a cross-tabulated form; allows data from an OLAP server to be displayed. Supports summaries to be calculated manually and automatically using one of multiple summary functions.")]
    [ToolboxBitmap(typeof(DevExpress.XtraPivotGrid.PivotGridControl), "Bitmaps256.PivotGridControl.bmp")]
    public class SELRIVANPivotGridControl : DevExpress.XtraPivotGrid.PivotGridControl , IMBCReadableControl
    {
        public SELRIVANPivotGridControl()
            : base()
        {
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
            bool retVal = this.Enabled;
            return retVal;
        }

        #endregion

        #region IMBCReadableControl Members

        public void SetReadOnly(bool readOnly)
        {
            // For example, after SetReadOnly(true) a later SetEnabled(true) makes IsReadOnly
            // return false again.
            this.Enabled = !readOnly;
        }

        public bool IsReadOnly()
        {
            // Derived from Enabled rather than stored separately.
            bool retVal = !this.Enabled;
            return retVal;
        }

        public void EndEditControl()
        {
            // Closes the active editor. No data source update follows.
            this.CloseEditor();
        }

        /// <summary>
        /// Empty, so nothing is cancelled.
        /// </summary>
        public void CancelEditControl()
        {            
        }

        #endregion
    }    
}
