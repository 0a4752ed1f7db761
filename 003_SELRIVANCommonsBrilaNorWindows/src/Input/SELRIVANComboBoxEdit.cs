/*
 * Extends the DevExpress combo box so its item list can be loaded from one delimited string and
 * written back as one string of quoted items. SetItems replaces the items, splitting on
 * DefalutListDelimiter unless a delimiter is given. GetListText joins every item, plus the current
 * value if the list lacks it. The delete button removes the current value from the item list, and
 * the IMBCReadableControl calls map onto EditValue, TabStop, Enabled and Properties.ReadOnly.
 */
using System;
using System.Collections.Generic;

using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Drawing;
using DevExpress.XtraEditors;
using System.Windows.Forms;

using SELRIVAN.Commons.BrilaNor.Interfaces;
using SELRIVAN.Commons.BrilaNor.Common;

namespace SELRIVAN.Commons.BrilaNor.Windows.Input
{
    [System.ComponentModel.DefaultEvent("SelectedIndexChanged")]
    [System.ComponentModel.Description("Displays a drop-down list of text items.")]
    [System.Drawing.ToolboxBitmap(typeof(DevExpress.XtraEditors.BaseEdit), "Bitmaps256.ComboBoxEdit.bmp")]

    public class SELRIVANComboBoxEdit : DevExpress.XtraEditors.ComboBoxEdit,IMBCReadableControl
    {
        #region Variable
        /// <summary>
        /// Used by the one-argument SetItems; any delimiter can be set through
        /// DefalutListDelimiter.
        /// </summary>
        private string _DefaultListDelimiter = ",";

        public string DefalutListDelimiter
        {
            get
            {
                return _DefaultListDelimiter;
            }
            set
            {
                _DefaultListDelimiter = value;
            }
        }
        #endregion

        #region Principal
        public SELRIVANComboBoxEdit() : base()
        {
            
        }
        #endregion

        #region Override
        /// <summary>
        /// The base runs first for every button, and only then does a delete click remove the
        /// current value's entry from Items. EditValue itself is not changed here.
        /// </summary>
        protected override void OnClickButton(EditorButtonObjectInfoArgs buttonInfo)
        {
            base.OnClickButton(buttonInfo);

            if (buttonInfo.Button.Kind == ButtonPredefines.Delete)
            {
                // Cast to string; a database null gives null, and an EditValue of another type
                // throws here.
                string ItemText = this.EditValue == DBNull.Value ? null : (string)this.EditValue;

                if (string.IsNullOrEmpty(ItemText) == false)
                {
                    if (this.Properties.Items.Contains(ItemText))
                    {
                        this.Properties.Items.Remove(ItemText);
                    }
                }
            }
        }
        #endregion

        #region Method
        public void SetItems(string itemText)
        {
            SetItems(itemText, DefalutListDelimiter);
        }
        public void SetItems(string itemText, string delimiter)
        {
            // Clearing first means a null or empty itemText leaves the list empty rather than
            // unchanged.
            this.Properties.Items.Clear();

            if (string.IsNullOrEmpty(itemText) == false)
            {
                string[] ItemTextArray = SELRIVANControlCommon.SplitForCSV(itemText, delimiter,true,true);

                foreach (string ItemTextItem in ItemTextArray)
                {
                    // Each piece is trimmed, so spaces around the delimiter do not end up in the
                    // items.
                    this.Properties.Items.Add(ItemTextItem.Trim());
                }
            }
        }


        /// <summary>
        /// Returns null when Items is empty. Otherwise it builds a string with SetComma from each
        /// trimmed item wrapped in double quotes. The current value is also trimmed and compared
        /// with exact, case-sensitive equality. With items "X" and "Y" and the value " Z ", the
        /// result holds "X", "Y" and then "Z".
        /// </summary>
        public string GetListText()
        {
            string TextString = null;

            if (this.Properties.Items.Count > 0)
            {
                bool Add = false;

                string SelText = this.EditValue == DBNull.Value ? null : (string)this.EditValue;
                SelText = SelText != null ? SelText.Trim() : null;
                TextString = string.Empty;

                foreach (object Item in this.Properties.Items)
                {
                    string PropertietiesItemValue = Item.ToString().Trim();

                    TextString = SELRIVANControlCommon.SetComma(TextString, "\"" + PropertietiesItemValue + "\"", 1);

                    if (string.Equals(SelText, PropertietiesItemValue))
                    {
                        Add = true;
                    }
                }

                //入力された値がListになかったら追加する
                if (!string.IsNullOrEmpty(SelText) && !Add)
                {
                    TextString = SELRIVANControlCommon.SetComma(TextString, "\"" + SelText + "\"", 1);
                }

            }


            return TextString;
        }
        #endregion

        #region IMBCInterface
        /// <summary>
        /// Null and DBNull both count as no value.
        /// </summary>
        public bool IsNull()
        {
            bool ret = false;
            if (this.EditValue == null || this.EditValue == DBNull.Value)
            {
                ret = true;
            }
            return ret;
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
            return this.Enabled;
        }
        public void SetReadOnly(bool readOnly)
        {
            this.Properties.ReadOnly = readOnly;
        }
        public bool IsReadOnly()
        {
            return this.Properties.ReadOnly;
        }
        /// <summary>
        /// Both calls do nothing for this control.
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
