// Stand-in for the DevExpress WinForms library, written for this project over System.Windows.Forms.
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Mask;
using DevExpress.XtraGrid.Views.Grid;

namespace DevExpress.XtraEditors.Repository
{
    // The settings of an editor; a change that its editor shows raises PropertiesChanged.
    public class RepositoryItem : Component, ISupportInitialize
    {
        private bool readOnly;
        public event EventHandler PropertiesChanged;
        public string Name { get; set; }
        public bool AutoHeight { get; set; } = true;
        public string AccessibleName { get; set; }
        public string AccessibleDescription { get; set; }
        public string NullValuePrompt { get; set; }
        public bool NullValuePromptShowForEmptyValue { get; set; }
        public BorderStyles BorderStyle { get; set; }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public virtual string EditorTypeName { get { return GetType().Name; } }
        public bool ReadOnly
        {
            get { return readOnly; }
            set { Set(ref readOnly, value); }
        }
        public void BeginInit() { }
        public void EndInit() { OnPropertiesChanged(); }
        protected void Set<T>(ref T field, T value) { field = value; OnPropertiesChanged(); }
        protected void OnPropertiesChanged(object sender, EventArgs e) { OnPropertiesChanged(); }
        protected internal void OnPropertiesChanged() { PropertiesChanged?.Invoke(this, EventArgs.Empty); }
    }

    public class RepositoryItemCollection : NotifyList<RepositoryItem> { }
    public class PersistentRepository : Component
    {
        public RepositoryItemCollection Items { get; } = new RepositoryItemCollection();
    }

    public class RepositoryItemTextEdit : RepositoryItem
    {
        private int maxLength;
        private char passwordChar;
        public MaskProperties Mask { get; } = new MaskProperties();
        public int MaxLength
        {
            get { return maxLength; }
            set { Set(ref maxLength, value); }
        }
        public char PasswordChar
        {
            get { return passwordChar; }
            set { Set(ref passwordChar, value); }
        }
        /// <summary>
        /// Unlike the properties above, a change here raises no PropertiesChanged, so an open
        /// editor does not show it; DevExpress applies it to its editors.
        /// </summary>
        public bool UseSystemPasswordChar { get; set; }
    }

    public class RepositoryItemMemoEdit : RepositoryItemTextEdit
    {
        private ScrollBars scrollBars = ScrollBars.Vertical;
        public ScrollBars ScrollBars
        {
            get { return scrollBars; }
            set { Set(ref scrollBars, value); }
        }
    }

    public class RepositoryItemButtonEdit : RepositoryItemTextEdit
    {
        private TextEditStyles textEditStyle;
        public RepositoryItemButtonEdit() { Buttons.Changed += OnPropertiesChanged; }
        public EditorButtonCollection Buttons { get; } = new EditorButtonCollection();
        public TextEditStyles TextEditStyle
        {
            get { return textEditStyle; }
            set { Set(ref textEditStyle, value); }
        }
    }

    public class RepositoryItemSpinEdit : RepositoryItemButtonEdit { }
    public class RepositoryItemTimeEdit : RepositoryItemButtonEdit { }
    public class RepositoryItemDateEdit : RepositoryItemButtonEdit { }
    public class RepositoryItemColorEdit : RepositoryItemButtonEdit { }
    public class RepositoryItemMemoExEdit : RepositoryItemButtonEdit { }
    public class RepositoryItemPopupContainerEdit : RepositoryItemButtonEdit { }

    public class RepositoryItemCalcEdit : RepositoryItemButtonEdit
    {
        public DefaultBoolean AllowNullInput { get; set; } = DefaultBoolean.Default;
    }

    public class RepositoryItemComboBox : RepositoryItemButtonEdit
    {
        public RepositoryItemComboBox()
        {
            Items = CreateItems();
            Items.Changed += OnPropertiesChanged;
        }
        public ComboBoxItemCollection Items { get; }
        protected virtual ComboBoxItemCollection CreateItems() { return new ComboBoxItemCollection(); }
    }

    public class RepositoryItemImageComboBox : RepositoryItemComboBox
    {
        public RepositoryItemImageComboBox() { TextEditStyle = TextEditStyles.DisableTextEditor; }
        public new ImageComboBoxItemCollection Items { get { return (ImageComboBoxItemCollection)base.Items; } }
        public object SmallImages { get; set; }
        protected override ComboBoxItemCollection CreateItems() { return new ImageComboBoxItemCollection(); }
    }

    public class RepositoryItemCheckedComboBoxEdit : RepositoryItemButtonEdit
    {
        public RepositoryItemCheckedComboBoxEdit() { Items.Changed += OnPropertiesChanged; }
        public CheckedListBoxItemCollection Items { get; } = new CheckedListBoxItemCollection();
    }

    // A look-up lists the rows of its DataSource: it shows DisplayMember and gives ValueMember.
    public class RepositoryItemLookUpEditBase : RepositoryItemButtonEdit
    {
        private object dataSource;
        private string displayMember = "", valueMember = "";
        public string NullText { get; set; }
        public object DataSource
        {
            get { return dataSource; }
            set { Set(ref dataSource, value); }
        }
        public string DisplayMember
        {
            get { return displayMember; }
            set { Set(ref displayMember, value ?? ""); }
        }
        public string ValueMember
        {
            get { return valueMember; }
            set { Set(ref valueMember, value ?? ""); }
        }
        // The text shown for an edit value: the DisplayMember of the row whose ValueMember equals it.
        public string GetDisplayText(object editValue)
        {
            IList list = ListBindingHelper.GetList(DataSource) as IList;
            for (int i = 0; list != null && i < list.Count; i++)
            {
                if (Equals(GetKeyValue(i), editValue)) return Convert.ToString(GetField(i, DisplayMember));
            }
            return NullText ?? "";
        }
        public object GetKeyValue(int rowIndex) { return GetField(rowIndex, ValueMember); }
        private object GetField(int rowIndex, string member)
        {
            IList list = ListBindingHelper.GetList(DataSource) as IList;
            object row = list[rowIndex];
            return string.IsNullOrEmpty(member) ? row : TypeDescriptor.GetProperties(row)[member].GetValue(row);
        }
    }

    public class RepositoryItemLookUpEdit : RepositoryItemLookUpEditBase
    {
        public LookUpColumnInfoCollection Columns { get; } = new LookUpColumnInfoCollection();
        public bool ShowHeader { get; set; } = true;
    }

    public class RepositoryItemGridLookUpEdit : RepositoryItemLookUpEditBase
    {
        private GridView view;
        public GridView View { get { return view ?? (view = new GridView { ListSource = () => DataSource }); } }
    }

    public class RepositoryItemSearchLookUpEdit : RepositoryItemGridLookUpEdit { }

    public class RepositoryItemCheckEdit : RepositoryItem
    {
        private string caption;
        public string Caption
        {
            get { return caption; }
            set { Set(ref caption, value); }
        }
        public CheckStyles CheckStyle { get; set; }
        public StyleIndeterminate NullStyle { get; set; } = StyleIndeterminate.Grayed;
        public int RadioGroupIndex { get; set; } = -1;
    }

    public class RepositoryItemRadioGroup : RepositoryItem
    {
        public RepositoryItemRadioGroup() { Items.Changed += OnPropertiesChanged; }
        public RadioGroupItemCollection Items { get; } = new RadioGroupItemCollection();
    }

    public class RepositoryItemTrackBar : RepositoryItem
    {
        private int minimum, maximum = 10;
        private Orientation orientation;
        public int Minimum
        {
            get { return minimum; }
            set { Set(ref minimum, value); }
        }
        public int Maximum
        {
            get { return maximum; }
            set { Set(ref maximum, value); }
        }
        public Orientation Orientation
        {
            get { return orientation; }
            set { Set(ref orientation, value); }
        }
    }

    public class RepositoryItemPictureEdit : RepositoryItem
    {
        private PictureSizeMode sizeMode;
        public bool AllowFocused { get; set; } = true;
        public ContentAlignment PictureAlignment { get; set; } = ContentAlignment.MiddleCenter;
        public PictureSizeMode SizeMode
        {
            get { return sizeMode; }
            set { Set(ref sizeMode, value); }
        }
    }
}
