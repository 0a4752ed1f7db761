// Stand-in for the DevExpress WinForms library, written for this project over System.Windows.Forms.
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors.Controls
{
    public enum BorderStyles { Default, NoBorder, Simple, Flat, HotFlat, UltraFlat, Style3D, Office2003 }
    public enum ButtonPredefines { Glyph, Close, Right, Left, Up, Down, OK, Plus, Minus, Ellipsis, Delete, Undo, Redo, Combo, DropDown, SpinUp, SpinDown, SpinLeft, SpinRight }
    public enum CheckStyles { Standard, Radio }
    public enum PictureSizeMode { Clip, Stretch, Zoom, Squeeze }
    public enum StyleIndeterminate { Checked, Unchecked, Grayed, Inactive }
    public enum TextEditStyles { Standard, DisableTextEditor, HideTextEditor }

    public class EditorButton
    {
        private bool enabled = true;
        internal Button Ui;
        public EditorButton() : this(ButtonPredefines.Ellipsis) { }
        public EditorButton(ButtonPredefines kind) { Kind = kind; }
        public ButtonPredefines Kind { get; set; }
        public string Caption { get; set; }
        public bool Visible { get; set; } = true;
        public bool Enabled
        {
            get { return enabled; }
            set { enabled = value; if (Ui != null) Ui.Enabled = value; }
        }
        internal string Glyph
        {
            get
            {
                switch (Kind)
                {
                    case ButtonPredefines.Close: case ButtonPredefines.Delete: return "x";
                    case ButtonPredefines.Ellipsis: return "...";
                    case ButtonPredefines.Plus: return "+";
                    case ButtonPredefines.Minus: return "-";
                    case ButtonPredefines.Left: return "<";
                    case ButtonPredefines.Right: return ">";
                    case ButtonPredefines.OK: return "OK";
                    default: return Kind >= ButtonPredefines.Combo ? "v" : "";
                }
            }
        }
    }

    public class EditorButtonCollection : NotifyList<EditorButton> { }
    public class ComboBoxItemCollection : NotifyList<object> { }
    public class ImageComboBoxItemCollection : ComboBoxItemCollection { }
    public class CheckedListBoxItemCollection : NotifyList<object> { }
    public class RadioGroupItemCollection : NotifyList<RadioGroupItem> { }
    public class LookUpColumnInfoCollection : NotifyList<LookUpColumnInfo> { }

    public class ImageComboBoxItem
    {
        public ImageComboBoxItem(string description, object value, int imageIndex)
        {
            Description = description;
            Value = value;
            ImageIndex = imageIndex;
        }
        public string Description { get; set; }
        public object Value { get; set; }
        public int ImageIndex { get; set; }
        public override string ToString() { return Description; }
    }

    public class RadioGroupItem
    {
        public RadioGroupItem(object value, string description)
        {
            Value = value;
            Description = description;
        }
        public object Value { get; set; }
        public string Description { get; set; }
    }

    public class LookUpColumnInfo
    {
        public LookUpColumnInfo(string fieldName, string caption) : this(fieldName, caption, 20, FormatType.None, "", true, HorzAlignment.Default) { }
        public LookUpColumnInfo(string fieldName, string caption, int width, FormatType formatType, string formatString, bool visible, HorzAlignment alignment)
        {
            FieldName = fieldName;
            Caption = caption;
            Width = width;
            FormatType = formatType;
            FormatString = formatString;
            Visible = visible;
            Alignment = alignment;
        }
        public string FieldName { get; set; }
        public string Caption { get; set; }
        public int Width { get; set; }
        public FormatType FormatType { get; set; }
        public string FormatString { get; set; }
        public bool Visible { get; set; }
        public HorzAlignment Alignment { get; set; }
    }

    public class ButtonPressedEventArgs : EventArgs
    {
        public ButtonPressedEventArgs(EditorButton button) { Button = button; }
        public EditorButton Button { get; }
    }

    public delegate void ButtonPressedEventHandler(object sender, ButtonPressedEventArgs e);
}

namespace DevExpress.XtraEditors.Drawing
{
    public class BaseEditPainter { }
    public class TextEditPainter : BaseEditPainter { }
    public class ButtonEditPainter : TextEditPainter { }

    public class EditorButtonObjectInfoArgs
    {
        public EditorButtonObjectInfoArgs(EditorButton button) { Button = button; }
        public EditorButton Button { get; }
    }
}

namespace DevExpress.XtraEditors.ViewInfo
{
    public class TextEditViewInfo { }
    public class CalcEditViewInfo : TextEditViewInfo { }
    public class DateEditViewInfo : TextEditViewInfo { }
    public class GridLookUpEditBaseViewInfo : TextEditViewInfo { }
}

namespace DevExpress.XtraEditors.Popup
{
    public class PopupBaseForm : Form { }
}

namespace DevExpress.XtraEditors.Mask
{
    public enum MaskType { None, Numeric, DateTime, RegEx, Regular, Simple }
    public enum AutoCompleteType { None, Default, Strong, Optimistic }

    public class MaskProperties
    {
        public AutoCompleteType AutoComplete { get; set; }
        public bool BeepOnError { get; set; }
        public string EditMask { get; set; }
        public bool IgnoreMaskBlank { get; set; } = true;
        public MaskType MaskType { get; set; }
        public char PlaceHolder { get; set; } = '_';
        public bool SaveLiteral { get; set; } = true;
        public bool ShowPlaceHolders { get; set; } = true;
        public bool UseMaskAsDisplayFormat { get; set; }
    }
}

namespace DevExpress.XtraEditors.Registrator
{
    public class EditorClassInfo
    {
        /// <summary>
        /// viewInfoType, painter, designTimeVisible and image are dropped here, while the
        /// DevExpress class keeps them on the info.
        /// </summary>
        public EditorClassInfo(string name, Type editorType, Type propertiesType, Type viewInfoType, Drawing.BaseEditPainter painter, bool designTimeVisible, Image image)
        {
            Name = name;
            EditorType = editorType;
            PropertiesType = propertiesType;
        }
        public string Name { get; }
        public Type EditorType { get; }
        public Type PropertiesType { get; }
    }

    public class EditorClassInfoCollection : NotifyList<EditorClassInfo>
    {
        public EditorClassInfo this[string name] { get { return this.FirstOrDefault(i => i.Name == name); } }
    }

    // The editors registered by name; an editor whose EditorTypeName is registered gets that Properties class.
    public class EditorRegistrationInfo
    {
        /// <summary>
        /// Starts with no editors in this stub, while the DevExpress registry already lists its
        /// built-in editors. With no entry for an editor, BaseEdit.Properties falls back to that
        /// editor's own CreateProperties.
        /// </summary>
        public static EditorRegistrationInfo Default { get; } = new EditorRegistrationInfo();
        public EditorClassInfoCollection Editors { get; } = new EditorClassInfoCollection();
    }

    [AttributeUsage(AttributeTargets.Class)]
    public class UserRepositoryItemAttribute : Attribute
    {
        public UserRepositoryItemAttribute(string registerMethodName) { RegisterMethodName = registerMethodName; }
        public string RegisterMethodName { get; }
    }
}
