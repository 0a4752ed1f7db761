/*
 * Fits the DevExpress rich edit control to IMBCReadableControl by forwarding tab stop, enabled and
 * read-only state to its own properties. It also adds a null test and a reset, both based on Text.
 */
using DevExpress.XtraRichEdit;

using SELRIVAN.Commons.BrilaNor.Interfaces;

namespace SELRIVAN.Commons.BrilaNor.Windows.RichEdit
{
    /// <summary>
    /// Summary description for SELRIVANRichEditControl.
    /// </summary>
    public class SELRIVANRichEditControl : DevExpress.XtraRichEdit.RichEditControl, IMBCReadableControl
    {
        /// <summary>
        /// Treats both a null Text and an empty Text as null.
        /// </summary>
        public bool IsNull()
        {
            bool retVal = false;
            if (string.IsNullOrEmpty(this.Text))
            {
                retVal = true;
            }
            return retVal;
        }

        public void SetNull()
        {
            // After this call, IsNull returns true.
            this.Text = string.Empty;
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
            this.ReadOnly = readOnly;
        }

        public bool IsReadOnly()
        {
            bool retVal = this.ReadOnly;
            return retVal;
        }

        /// <summary>
        /// Both EndEditControl and CancelEditControl are empty, so calling them leaves the text as
        /// it is.
        /// </summary>
        public void EndEditControl()
        {
        }

        public void CancelEditControl()
        {
        }

        #endregion

    }
}
