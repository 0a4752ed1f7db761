/*
 * A modal copy-options dialog: the designer puts four radio-style check edits in radio group 1,
 * with normal copy checked by default, so exactly one is normally selected. OK and Cancel set the
 * form's DialogResult, and GetParam turns the checked option into a SELRIVANGridCopyParameter for
 * the caller.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using SELRIVAN.Commons.BrilaNor.Windows.Grid;

namespace SELRIVAN.Commons.BraveLix.Tools.Forms
{
    public partial class SELRIVANGridCopyToolForm : SELRIVAN.Commons.BraveLix.Bases.Forms.BraveLix
    {
        public SELRIVANGridCopyToolForm()
        {
            InitializeComponent();
        }

        public SELRIVANGridCopyParameter GetParam()
        {
            SELRIVAN.Commons.BrilaNor.Windows.Grid.SELRIVANGridCopyParameter ans
                = new SELRIVANGridCopyParameter();

            // Options are tested in this order, and the first checked one wins; if none is
            // checked, CopyType keeps whatever the SELRIVANGridCopyParameter constructor gave it.
            if (this.dataCopyNormal.Checked)
            {
                ans.CopyType = SELRIVANGridCopyParameter.CopyTypeEnum.Normal;
            }
            else if (this.dataCopyType1.Checked)
            {
                ans.CopyType = SELRIVANGridCopyParameter.CopyTypeEnum.CurrentSelection;
            }
            else if (this.dataCopyType2.Checked)
            {
                ans.CopyType = SELRIVANGridCopyParameter.CopyTypeEnum.CurrentSelectedRow;
            }
            else if (this.dataCopyType3.Checked)
            {
                ans.CopyType = SELRIVANGridCopyParameter.CopyTypeEnum.AllRow;
            }

            // 返り値
            return ans;
        }

        /// <summary>
        /// OKボタンをクリック
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonOK_Click(object sender, EventArgs e)
        {
            // On a modally shown form, assigning DialogResult closes the dialog with that result.
            try
            {
                // ダイアログリザルト設定
                this.DialogResult = DialogResult.OK;
            }
            catch (Exception exp)
            {
                ErrorMessageBox(this, exp);
            }
        }

        /// <summary>
        /// キャンセルボタンをクリック
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonCancel_Click(object sender, EventArgs e)
        {
            // The Esc key reaches this handler too, because this button is the form's
            // CancelButton.
            try
            {
                // ダイアログリザルト設定
                this.DialogResult = DialogResult.Cancel;
            }
            catch (Exception exp)
            {
                ErrorMessageBox(this, exp);
            }
        }
    }
}
