// Stand-in for the DevExpress WinForms library, written for this project over System.Windows.Forms.
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Drawing;
using DevExpress.XtraEditors.Popup;
using DevExpress.XtraEditors.Registrator;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    public interface IStyleController { }

    // An editor shows its EditValue in the nearest WinForms control (Inner) and takes the user's changes back from it.
    public class BaseEdit : ContainerControl, ISupportInitialize
    {
        private object editValue;
        private RepositoryItem properties;
        private string toolTip;
        private SuperToolTip superTip;
        protected bool Updating;
        protected readonly Control Inner;

        public BaseEdit()
        {
            Size = new Size(100, 20);
            Inner = CreateInner();
            Inner.Dock = DockStyle.Fill;
            Controls.Add(Inner);
            Attach(Inner);
        }

        public event EventHandler EditValueChanged;
        public virtual string EditorTypeName { get { return GetType().Name; } }
        public virtual bool EnterMoveNextControl { get; set; }
        /// <summary>
        /// Stored only: nothing in this stub applies it, while a DevExpress style controller gives
        /// the editor its appearance.
        /// </summary>
        public IStyleController StyleController { get; set; }

        public RepositoryItem Properties
        {
            get
            {
                if (properties == null)
                {
                    EditorClassInfo info = EditorRegistrationInfo.Default.Editors[EditorTypeName];
                    properties = info != null ? (RepositoryItem)Activator.CreateInstance(info.PropertiesType) : CreateProperties();
                    properties.PropertiesChanged += (s, e) => Apply();
                    Apply();
                }
                return properties;
            }
        }

        [Bindable(true)]
        public virtual object EditValue
        {
            get { return editValue; }
            set
            {
                if (Equals(editValue, value)) return;
                editValue = value;
                ShowValue();
                OnEditValueChanged();
            }
        }

        public string ToolTip
        {
            get { return toolTip; }
            set { toolTip = value; ShowTip(); }
        }

        public SuperToolTip SuperTip
        {
            get { return superTip; }
            set { superTip = value; ShowTip(); }
        }

        public void BeginInit() { }
        public void EndInit() { }

        protected virtual void OnEditValueChanged() { EditValueChanged?.Invoke(this, EventArgs.Empty); }
        protected virtual RepositoryItem CreateProperties() { return new RepositoryItem(); }
        protected virtual Control CreateInner() { return new Panel(); }
        protected virtual void ApplyProperties()
        {
            if (Inner is TextBoxBase box) box.ReadOnly = properties.ReadOnly;
            else Inner.Enabled = !properties.ReadOnly;
        }

        protected static NumericUpDown NumberBox(int decimalPlaces)
        {
            // left-aligned: Mono's up-down box draws no text when it is aligned to the right
            return new NumericUpDown { Minimum = int.MinValue, Maximum = int.MaxValue, DecimalPlaces = decimalPlaces };
        }

        // Puts EditValue into the inner control without taking it back as a user change.
        protected void ShowValue()
        {
            bool was = Updating;
            Updating = true;
            try { WriteInner(editValue); }
            finally { Updating = was; }
        }

        protected void InnerChanged()
        {
            if (!Updating) EditValue = ReadInner();
        }

        protected virtual object ReadInner()
        {
            switch (Inner)
            {
                case NumericUpDown number: return number.Value;
                case DateTimePicker date: return date.ShowCheckBox && !date.Checked ? (object)DBNull.Value : date.Value;
                case CheckBox check: return check.Checked;
                case TrackBar track: return track.Value;
                case PictureBox picture: return picture.Image;
                default: return Inner.Text;
            }
        }

        protected virtual void WriteInner(object value)
        {
            bool empty = value == null || value is DBNull;
            switch (Inner)
            {
                case NumericUpDown number:
                    number.Value = Math.Max(number.Minimum, Math.Min(number.Maximum, empty ? 0 : Convert.ToDecimal(value)));
                    if (empty) number.Text = "";
                    break;
                case DateTimePicker date:
                    if (date.ShowCheckBox) date.Checked = !empty;
                    if (!empty) date.Value = Convert.ToDateTime(value);
                    break;
                case CheckBox check:
                    check.Checked = !empty && Convert.ToBoolean(value);
                    break;
                case TrackBar track:
                    track.Value = empty ? track.Minimum : Math.Max(track.Minimum, Math.Min(track.Maximum, Convert.ToInt32(value)));
                    break;
                case PictureBox picture:
                    picture.Image = value as Image ?? (value is byte[] bytes && bytes.Length > 0 ? Image.FromStream(new MemoryStream(bytes)) : null);
                    break;
                default:
                    Inner.Text = empty ? "" : Convert.ToString(value);
                    break;
            }
        }

        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);
            Inner.Focus();
        }

        private void Apply()
        {
            bool was = Updating;
            Updating = true;
            try { ApplyProperties(); }
            finally { Updating = was; }
            ShowValue();
        }

        private void ShowTip()
        {
            SuperToolTip.SetToolTip(Inner, superTip != null ? superTip.ToString() : toolTip);
        }

        private void Attach(Control inner)
        {
            EventHandler changed = (s, e) => InnerChanged();
            switch (inner)
            {
                case NumericUpDown number: number.ValueChanged += changed; break;
                case DateTimePicker date: date.ValueChanged += changed; break;
                case CheckBox check: check.CheckedChanged += changed; break;
                case TrackBar track: track.ValueChanged += changed; break;
                case TextBoxBase box: box.TextChanged += changed; break;
            }
            inner.KeyDown += (s, e) =>
            {
                OnKeyDown(e);
                if (!e.Handled && e.KeyCode == Keys.Enter && EnterMoveNextControl && !(inner is TextBox box && box.Multiline))
                {
                    e.Handled = e.SuppressKeyPress = true;
                    ((Control)FindForm() ?? Parent)?.SelectNextControl(this, !e.Shift, true, true, true);
                }
            };
            inner.KeyUp += (s, e) => OnKeyUp(e);
            inner.KeyPress += (s, e) => OnKeyPress(e);
            inner.Click += (s, e) => OnClick(e);
            inner.DoubleClick += (s, e) => OnDoubleClick(e);
            inner.LostFocus += (s, e) => OnLostFocus(e);
        }
    }

    public class TextEdit : BaseEdit
    {
        public new RepositoryItemTextEdit Properties { get { return (RepositoryItemTextEdit)base.Properties; } }
        public override string Text
        {
            get { return Inner?.Text ?? ""; }
            set { EditValue = value; }
        }
        public int SelectionStart { get { return Inner is TextBoxBase box ? box.SelectionStart : Inner is ComboBox combo ? combo.SelectionStart : 0; } }
        public int SelectionLength { get { return Inner is TextBoxBase box ? box.SelectionLength : Inner is ComboBox combo ? combo.SelectionLength : 0; } }
        public string SelectedText { get { return Inner is TextBoxBase box ? box.SelectedText : Inner is ComboBox combo ? combo.SelectedText : ""; } }

        public void Select(int start, int length)
        {
            if (Inner is TextBoxBase box) box.Select(start, length);
            else if (Inner is ComboBox combo) combo.Select(start, length);
        }

        public void SelectAll() { Select(0, Text.Length); }

        // WinForms keeps the caret to the text box itself; the stand-in leaves it shown.
        public void HideCaret() { }

        protected override RepositoryItem CreateProperties() { return new RepositoryItemTextEdit(); }
        protected override Control CreateInner()
        {
            // Mono's TextBox with a PasswordChar takes no focus from a click
            TextBox box = new TextBox();
            box.MouseDown += (s, e) => box.Focus();
            return box;
        }
        protected override void ApplyProperties()
        {
            base.ApplyProperties();
            if (Inner is TextBox box)
            {
                // A MaxLength of 0 or less gives the WinForms TextBox default of 32767 characters
                // here, while in DevExpress 0 means the length is not limited.
                box.MaxLength = Properties.MaxLength > 0 ? Properties.MaxLength : 32767;
                box.PasswordChar = Properties.PasswordChar;
            }
        }
    }

    public class MemoEdit : TextEdit
    {
        public new RepositoryItemMemoEdit Properties { get { return (RepositoryItemMemoEdit)base.Properties; } }
        protected override RepositoryItem CreateProperties() { return new RepositoryItemMemoEdit(); }
        protected override Control CreateInner() { return new TextBox { Multiline = true, AcceptsReturn = true, ScrollBars = ScrollBars.Vertical }; }
        protected override void ApplyProperties()
        {
            base.ApplyProperties();
            ((TextBox)Inner).ScrollBars = Properties.ScrollBars;
        }
    }

    // The editor's buttons stand at its right; a click goes to OnClickButton and raises ButtonClick.
    public class ButtonEdit : TextEdit
    {
        private Panel strip;
        public new RepositoryItemButtonEdit Properties { get { return (RepositoryItemButtonEdit)base.Properties; } }
        public event ButtonPressedEventHandler ButtonClick;

        protected virtual void OnClickButton(EditorButtonObjectInfoArgs buttonInfo)
        {
            ButtonClick?.Invoke(this, new ButtonPressedEventArgs(buttonInfo.Button));
        }

        protected override RepositoryItem CreateProperties() { return new RepositoryItemButtonEdit(); }
        protected override void ApplyProperties()
        {
            base.ApplyProperties();
            if (strip == null)
            {
                strip = new Panel { Dock = DockStyle.Right, Width = 0 };
                Controls.Add(strip);
            }
            foreach (Control old in strip.Controls.Cast<Control>().ToArray()) old.Dispose();
            foreach (EditorButton button in Properties.Buttons)
            {
                // A drop-down button is the inner list's own arrow, except over a plain text box.
                if (!button.Visible || (button.Kind >= ButtonPredefines.Combo && !(Inner is TextBox))) continue;
                EditorButton pressed = button;
                // Each button is a separate WinForms Button docked at the right of the editor,
                // while DevExpress draws its buttons inside the editor's own frame.
                button.Ui = new Button { Dock = DockStyle.Right, Width = 20, TabStop = false, Enabled = button.Enabled, Text = button.Caption ?? button.Glyph };
                button.Ui.Click += (s, e) => OnClickButton(new EditorButtonObjectInfoArgs(pressed));
                strip.Controls.Add(button.Ui);
            }
            strip.Width = strip.Controls.Count * 20;
        }
    }

    public class PopupBaseEdit : ButtonEdit
    {
        /// <summary>
        /// Only a ComboBox inner control drops down. For any other inner control nothing opens, so
        /// MemoExEdit, ColorEdit and PopupContainerEdit show no popup here, unlike DevExpress,
        /// which opens the editor's popup window.
        /// </summary>
        public virtual void ShowPopup()
        {
            if (Inner is ComboBox combo) combo.DroppedDown = true;
        }

        public void ClosePopup()
        {
            if (Inner is ComboBox combo) combo.DroppedDown = false;
        }

        /// <summary>
        /// Does the same as ClosePopup in this stub. In DevExpress, ClosePopup keeps the value
        /// chosen in the popup and CancelPopup drops it.
        /// </summary>
        public void CancelPopup() { ClosePopup(); }

        /// <summary>
        /// Gives null here, while DevExpress builds the editor's popup form.
        /// </summary>
        protected virtual PopupBaseForm CreatePopupForm() { return null; }

        protected override void OnClickButton(EditorButtonObjectInfoArgs buttonInfo)
        {
            if (buttonInfo.Button.Kind == ButtonPredefines.Combo || buttonInfo.Button.Kind == ButtonPredefines.DropDown) ShowPopup();
            else base.OnClickButton(buttonInfo);
        }
    }

    public class MemoExEdit : PopupBaseEdit
    {
        public new RepositoryItemMemoExEdit Properties { get { return (RepositoryItemMemoExEdit)base.Properties; } }
        protected override RepositoryItem CreateProperties() { return new RepositoryItemMemoExEdit(); }
    }

    public class ColorEdit : PopupBaseEdit
    {
        public new RepositoryItemColorEdit Properties { get { return (RepositoryItemColorEdit)base.Properties; } }
        protected override RepositoryItem CreateProperties() { return new RepositoryItemColorEdit(); }
    }

    public class PopupContainerEdit : PopupBaseEdit
    {
        public new RepositoryItemPopupContainerEdit Properties { get { return (RepositoryItemPopupContainerEdit)base.Properties; } }
        protected override RepositoryItem CreateProperties() { return new RepositoryItemPopupContainerEdit(); }
    }
}
