// Stand-in for the DevExpress WinForms library, written for this project over System.Windows.Forms.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    // A combo box over Properties.Items; EditValue is the chosen item's value or the typed text.
    public class ComboBoxEdit : PopupBaseEdit
    {
        public new RepositoryItemComboBox Properties { get { return (RepositoryItemComboBox)base.Properties; } }
        protected override RepositoryItem CreateProperties() { return new RepositoryItemComboBox(); }

        protected override Control CreateInner()
        {
            ComboBox combo = new ComboBox();
            combo.SelectionChangeCommitted += (s, e) => InnerChanged();
            combo.TextChanged += (s, e) => { if (combo.Focused && combo.SelectedIndex < 0) InnerChanged(); };
            return combo;
        }

        protected override void ApplyProperties()
        {
            base.ApplyProperties();
            ComboBox combo = (ComboBox)Inner;
            combo.DropDownStyle = Properties.TextEditStyle == TextEditStyles.Standard ? ComboBoxStyle.DropDown : ComboBoxStyle.DropDownList;
            combo.Items.Clear();
            combo.Items.AddRange(Properties.Items.ToArray());
        }

        protected override object ReadInner()
        {
            ComboBox combo = (ComboBox)Inner;
            return combo.SelectedIndex >= 0 ? ItemValue(combo.SelectedItem) : combo.Text;
        }

        protected override void WriteInner(object value)
        {
            ComboBox combo = (ComboBox)Inner;
            combo.SelectedIndex = combo.Items.Cast<object>().Select(ItemValue).ToList().IndexOf(value);
            if (combo.SelectedIndex < 0) combo.Text = value == null || value is DBNull ? "" : Convert.ToString(value);
        }

        private static object ItemValue(object item) { return item is ImageComboBoxItem image ? image.Value : item; }
    }

    /// <summary>
    /// The drop-down here lists only each item's text; DevExpress also draws the item's image from
    /// SmallImages beside it, and this stub never reads SmallImages.
    /// </summary>
    public class ImageComboBoxEdit : ComboBoxEdit
    {
        public new RepositoryItemImageComboBox Properties { get { return (RepositoryItemImageComboBox)base.Properties; } }
        protected override RepositoryItem CreateProperties() { return new RepositoryItemImageComboBox(); }
    }

    // A list over Properties.DataSource that shows DisplayMember; EditValue is the chosen row's ValueMember.
    public class LookUpEditBase : PopupBaseEdit
    {
        public new RepositoryItemLookUpEditBase Properties { get { return (RepositoryItemLookUpEditBase)base.Properties; } }

        protected override Control CreateInner()
        {
            ComboBox combo = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList };
            combo.SelectionChangeCommitted += (s, e) => InnerChanged();
            combo.BindingContextChanged += (s, e) => ShowValue();
            // the list may be filled after the value was set: shown again when the editor shows
            combo.VisibleChanged += (s, e) => ShowValue();
            return combo;
        }

        protected override void ApplyProperties()
        {
            base.ApplyProperties();
            ComboBox combo = (ComboBox)Inner;
            if (combo.DataSource != Properties.DataSource) combo.DataSource = Properties.DataSource;
            combo.DisplayMember = Properties.DisplayMember;
            combo.ValueMember = Properties.ValueMember;
        }

        protected override object ReadInner()
        {
            ComboBox combo = (ComboBox)Inner;
            return combo.SelectedIndex < 0 ? null : combo.SelectedValue ?? combo.SelectedItem;
        }

        protected override void WriteInner(object value)
        {
            ComboBox combo = (ComboBox)Inner;
            try
            {
                if (value == null || value is DBNull || combo.ValueMember.Length == 0) combo.SelectedIndex = -1;
                else
                {
                    combo.SelectedValue = value;
                    // A value of another type than the list's values (a number over a list of text) is found by its text.
                    if (combo.SelectedIndex < 0) combo.SelectedValue = Convert.ToString(value);
                }
            }
            catch (Exception)
            {
                // The list is not bound yet; BindingContextChanged shows the value again.
            }
        }
    }

    public class LookUpEdit : LookUpEditBase
    {
        public new RepositoryItemLookUpEdit Properties { get { return (RepositoryItemLookUpEdit)base.Properties; } }
        protected override RepositoryItem CreateProperties() { return new RepositoryItemLookUpEdit(); }
    }

    /// <summary>
    /// The drop-down here is the same plain list that LookUpEdit shows, with no grid: DevExpress
    /// shows Properties.View as a grid in the popup and, for SearchLookUpEdit, a search box above
    /// it.
    /// </summary>
    public class GridLookUpEdit : LookUpEditBase
    {
        public new RepositoryItemGridLookUpEdit Properties { get { return (RepositoryItemGridLookUpEdit)base.Properties; } }
        protected override RepositoryItem CreateProperties() { return new RepositoryItemGridLookUpEdit(); }
    }

    public class SearchLookUpEdit : GridLookUpEdit
    {
        public new RepositoryItemSearchLookUpEdit Properties { get { return (RepositoryItemSearchLookUpEdit)base.Properties; } }
        protected override RepositoryItem CreateProperties() { return new RepositoryItemSearchLookUpEdit(); }
    }

    // The checked items, joined by ", ", are the EditValue; they are picked from a drop-down list of check marks.
    public class CheckedComboBoxEdit : PopupBaseEdit
    {
        public new RepositoryItemCheckedComboBoxEdit Properties { get { return (RepositoryItemCheckedComboBoxEdit)base.Properties; } }
        protected override RepositoryItem CreateProperties() { return new RepositoryItemCheckedComboBoxEdit(); }

        /// <summary>
        /// The popup here is a context menu of check items under the editor, not DevExpress's popup
        /// of a checked list with OK and Cancel buttons.
        /// </summary>
        public override void ShowPopup()
        {
            if (Properties.ReadOnly) return;
            List<string> checkedItems = Text.Split(',').Select(s => s.Trim()).ToList();
            ContextMenuStrip menu = new ContextMenuStrip();
            foreach (object item in Properties.Items)
            {
                ToolStripMenuItem menuItem = new ToolStripMenuItem(Convert.ToString(item)) { CheckOnClick = true };
                menuItem.Checked = checkedItems.Contains(menuItem.Text);
                menuItem.CheckedChanged += (s, e) => EditValue = string.Join(", ", menu.Items.OfType<ToolStripMenuItem>().Where(m => m.Checked).Select(m => m.Text));
                menu.Items.Add(menuItem);
            }
            menu.Show(this, 0, Height);
        }

        protected override void ApplyProperties()
        {
            base.ApplyProperties();
            ((TextBox)Inner).ReadOnly = true;
        }

        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            ShowPopup();
        }
    }

    // One radio button for each of Properties.Items; EditValue is the chosen item's Value.
    public class RadioGroup : BaseEdit
    {
        public new RepositoryItemRadioGroup Properties { get { return (RepositoryItemRadioGroup)base.Properties; } }
        public event EventHandler SelectedIndexChanged;

        public int SelectedIndex
        {
            get { return Radios.FindIndex(r => r.Checked); }
            set { EditValue = value >= 0 && value < Properties.Items.Count ? Properties.Items[value].Value : null; }
        }

        private List<RadioButton> Radios { get { return Inner.Controls.OfType<RadioButton>().ToList(); } }

        protected override RepositoryItem CreateProperties() { return new RepositoryItemRadioGroup(); }

        protected override Control CreateInner()
        {
            Panel panel = new Panel();
            panel.Layout += (s, e) =>
            {
                List<RadioButton> radios = Radios;
                bool down = panel.ClientSize.Height >= radios.Count * 20;
                for (int i = 0; i < radios.Count; i++)
                {
                    if (down) radios[i].SetBounds(0, i * panel.ClientSize.Height / radios.Count, panel.ClientSize.Width, panel.ClientSize.Height / radios.Count);
                    else radios[i].SetBounds(i * panel.ClientSize.Width / radios.Count, 0, panel.ClientSize.Width / radios.Count, panel.ClientSize.Height);
                }
            };
            return panel;
        }

        protected override void ApplyProperties()
        {
            base.ApplyProperties();
            foreach (RadioButton old in Radios) old.Dispose();
            foreach (RadioGroupItem item in Properties.Items)
            {
                RadioButton radio = new RadioButton { Text = item.Description, Tag = item };
                radio.CheckedChanged += (s, e) => { if (radio.Checked) InnerChanged(); };
                Inner.Controls.Add(radio);
            }
            Inner.PerformLayout();
        }

        protected override object ReadInner()
        {
            RadioButton radio = Radios.FirstOrDefault(r => r.Checked);
            return radio == null ? null : ((RadioGroupItem)radio.Tag).Value;
        }

        protected override void WriteInner(object value)
        {
            foreach (RadioButton radio in Radios)
            {
                object itemValue = ((RadioGroupItem)radio.Tag).Value;
                radio.Checked = value != null && (Equals(itemValue, value) || Convert.ToString(itemValue) == Convert.ToString(value));
            }
        }

        protected override void OnEditValueChanged()
        {
            base.OnEditValueChanged();
            SelectedIndexChanged?.Invoke(this, EventArgs.Empty);
        }
    }
}
