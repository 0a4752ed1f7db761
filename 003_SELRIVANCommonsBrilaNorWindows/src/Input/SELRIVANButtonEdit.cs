/*
 * A ButtonEdit that meets the shared control interfaces by mapping null, enabled, read-only and
 * tab-stop calls onto its EditValue, Enabled, TabStop and Properties. A Close-kind button clears
 * the value.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using Doc = DevExpress.XtraRichEdit;
using DevExpress.XtraEditors.Drawing;
using DevExpress.XtraEditors.Controls;

namespace SELRIVAN.Commons.BrilaNor.Windows.Input
{
    [System.Drawing.ToolboxBitmap(typeof(DevExpress.XtraEditors.BaseEdit), "Bitmaps256.ButtonEdit.bmp"), Description("Represents a text editor that allows you to display any number of buttons within the edit box.")]
    public class SELRIVANButtonEdit : DevExpress.XtraEditors.ButtonEdit ,SELRIVAN.Commons.BrilaNor.Interfaces.IMBCReadableControl, SELRIVAN.Commons.BrilaNor.Interfaces.IMBCControl
    {
        /// <summary>
        /// A Close button sets the value to DBNull and skips the base click handling; other button
        /// kinds go to the base.
        /// </summary>
        protected override void OnClickButton(EditorButtonObjectInfoArgs buttonInfo)
        {
            if (buttonInfo.Button.Kind == ButtonPredefines.Close)
            {
                this.EditValue = DBNull.Value;
            }
            else
            {
                base.OnClickButton(buttonInfo);
            }
        }

        /// <summary>
        /// True for null, DBNull, or a value whose string form is empty, so "" counts as null but a
        /// space does not.
        /// </summary>
        public bool IsNull()
        {
            bool status = false;

            if (this.EditValue == null || this.EditValue == DBNull.Value)
            {
                status = true;
            }
            else
            {
                if (Convert.ToString(this.EditValue) == string.Empty)
                {
                    status = true;
                }
            }

            return status;
        }

        /// <summary>
        /// Uses DBNull, as the Close button does, so IsNull reports true afterwards.
        /// </summary>
        public void SetNull()
        {
            this.EditValue = DBNull.Value;
        }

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
            bool status = this.Enabled;
            return status;
        }

        /// <summary>
        /// Read-only is the Properties flag, separate from Enabled, so a read-only editor can still
        /// take focus.
        /// </summary>
        public void SetReadOnly(bool readOnly)
        {
            this.Properties.ReadOnly = readOnly;
        }

        public bool IsReadOnly()
        {
            bool status = this.Properties.ReadOnly;
            return status;
        }

        /// <summary>
        /// Both do nothing, so callers get no commit or rollback from this editor.
        /// </summary>
        public void EndEditControl()
        {
        }

        public void CancelEditControl()
        {
        }
    }
}
