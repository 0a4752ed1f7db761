// Stand-in for the DevExpress WinForms library, written for this project over System.Windows.Forms.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout.Utils;

namespace DevExpress.XtraLayout.Utils
{
    public enum LayoutVisibility { Always, Never, OnlyInCustomization, OnlyInRuntime }

    public struct Padding
    {
        public Padding(int left, int right, int top, int bottom)
        {
            Left = left;
            Right = right;
            Top = top;
            Bottom = bottom;
        }
        public int Left { get; }
        public int Right { get; }
        public int Top { get; }
        public int Bottom { get; }
    }
}

namespace DevExpress.XtraLayout.Converter
{
    public class LayoutConverter : Component { }
}

namespace DevExpress.XtraLayout
{
    // An item of a layout: its Location is in its group's client area; a change lays the control out again.
    public class BaseLayoutItem : Component, ISupportInitialize
    {
        private Point location;
        private Size size, textSize;
        private string text;
        private bool textVisible = true;
        private Locations textLocation;
        private int textToControlDistance = 5;
        private LayoutVisibility visibility;

        public LayoutGroup Parent { get; internal set; }
        public string Name { get; set; }
        public string CustomizationFormText { get; set; }
        public bool AllowHotTrack { get; set; } = true;
        public string Text { get { return text; } set { Set(ref text, value); } }
        public Point Location { get { return location; } set { Set(ref location, value); } }
        public Size Size { get { return size; } set { Set(ref size, value); } }
        public Size TextSize { get { return textSize; } set { Set(ref textSize, value); } }
        public bool TextVisible { get { return textVisible; } set { Set(ref textVisible, value); } }
        public Locations TextLocation { get { return textLocation; } set { Set(ref textLocation, value); } }
        public int TextToControlDistance { get { return textToControlDistance; } set { Set(ref textToControlDistance, value); } }
        public LayoutVisibility Visibility { get { return visibility; } set { Set(ref visibility, value); } }

        internal virtual LayoutControl Owner { get { return Parent?.Owner; } }
        internal virtual IEnumerable<BaseLayoutItem> Children { get { return Enumerable.Empty<BaseLayoutItem>(); } }

        public void BeginInit() { }
        public void EndInit() { }

        protected void Set<T>(ref T field, T value)
        {
            field = value;
            Owner?.PerformLayout();
        }
    }

    public class LayoutControlItem : BaseLayoutItem
    {
        private Control control;
        public Control Control { get { return control; } set { Set(ref control, value); } }
    }

    public class EmptySpaceItem : BaseLayoutItem { }

    public class LayoutGroupItemCollection : NotifyList<BaseLayoutItem>
    {
        private readonly LayoutGroup owner;
        public LayoutGroupItemCollection(LayoutGroup owner)
        {
            this.owner = owner;
            Changed += (s, e) => owner.Owner?.PerformLayout();
        }
        protected override void OnAdded(BaseLayoutItem item) { item.Parent = owner; }
    }

    public class TabbedGroupPageCollection : LayoutGroupItemCollection
    {
        public TabbedGroupPageCollection(LayoutGroup owner) : base(owner) { }
    }

    public class LayoutGroup : BaseLayoutItem
    {
        private Utils.Padding padding;
        /// <summary>
        /// Only stored: Inset and Arrange place a group's children without it, unlike DevExpress,
        /// where a group's Padding adds space between the group's edges and its items.
        /// </summary>
        public Utils.Padding Padding { get { return padding; } set { Set(ref padding, value); } }
    }

    public class LayoutControlGroup : LayoutGroup
    {
        private bool groupBordersVisible = true;
        internal LayoutControl RootOf;
        public LayoutControlGroup() { Items = new LayoutGroupItemCollection(this); }
        public LayoutGroupItemCollection Items { get; }
        public int Count { get { return Items.Count; } }
        public BaseLayoutItem this[int index] { get { return Items[index]; } }
        public DefaultBoolean EnableIndentsWithoutBorders { get; set; }
        public bool GroupBordersVisible { get { return groupBordersVisible; } set { Set(ref groupBordersVisible, value); } }
        internal override LayoutControl Owner { get { return RootOf ?? base.Owner; } }
        internal override IEnumerable<BaseLayoutItem> Children { get { return Items; } }
    }

    public class LayoutTabPageChangedEventArgs : EventArgs
    {
        public LayoutTabPageChangedEventArgs(LayoutControlGroup page, LayoutControlGroup prevPage)
        {
            Page = page;
            PrevPage = prevPage;
        }
        public LayoutControlGroup Page { get; }
        public LayoutControlGroup PrevPage { get; }
    }

    public delegate void LayoutTabPageChangedEventHandler(object sender, LayoutTabPageChangedEventArgs e);

    // Groups shown one at a time under tab headers.
    public class TabbedControlGroup : LayoutGroup
    {
        private LayoutControlGroup selected;
        public TabbedControlGroup() { TabPages = new TabbedGroupPageCollection(this); }
        public TabbedGroupPageCollection TabPages { get; }
        public event LayoutTabPageChangedEventHandler SelectedPageChanged;
        internal override IEnumerable<BaseLayoutItem> Children { get { return TabPages; } }

        public LayoutControlGroup SelectedTabPage
        {
            get { return selected; }
            set
            {
                if (value == selected) return;
                LayoutControlGroup previous = selected;
                Set(ref selected, value);
                SelectedPageChanged?.Invoke(this, new LayoutTabPageChangedEventArgs(value, previous));
            }
        }

        public int SelectedTabPageIndex
        {
            get { return TabPages.IndexOf(selected); }
            // An index past the pages (the designer sets it before adding them) keeps the page already chosen.
            set { if (value >= 0 && value < TabPages.Count) SelectedTabPage = (LayoutControlGroup)TabPages[value]; }
        }
    }

    public class OptionsCustomizationForm
    {
        public Rectangle DesignTimeCustomizationFormPositionAndSize { get; set; }
    }

    public class OptionsFocus
    {
        public bool AllowFocusGroups { get; set; } = true;
        public bool AllowFocusTabbedGroups { get; set; } = true;
    }

    // Places each item's control at the item's bounds with its caption beside it; groups get a frame, tabbed groups tab headers.
    public class LayoutControl : ContainerControl, ISupportInitialize, IStyleController
    {
        private LayoutControlGroup root;
        private bool arranging;
        private readonly Dictionary<BaseLayoutItem, Control> decorations = new Dictionary<BaseLayoutItem, Control>();
        private readonly List<Control> frames = new List<Control>();

        /// <summary>
        /// Only stored: a right click opens no customization menu in this stub, unlike DevExpress,
        /// where one can open while this is true.
        /// </summary>
        public bool AllowCustomizationMenu { get; set; } = true;
        public OptionsCustomizationForm OptionsCustomizationForm { get; } = new OptionsCustomizationForm();
        public OptionsFocus OptionsFocus { get; } = new OptionsFocus();

        public LayoutControlGroup Root
        {
            get { return root; }
            set
            {
                root = value;
                if (value != null) value.RootOf = this;
                PerformLayout();
            }
        }

        public new Control ActiveControl
        {
            get { return base.ActiveControl; }
            set
            {
                // The tab pages holding the control are brought to the front first.
                for (BaseLayoutItem item = Find(root, value); item?.Parent != null; item = item.Parent)
                {
                    if (item.Parent is TabbedControlGroup tabs) tabs.SelectedTabPage = (LayoutControlGroup)item;
                }
                base.ActiveControl = value;
            }
        }

        public void BeginInit() { }
        public void EndInit() { PerformLayout(); }

        protected override void OnLayout(LayoutEventArgs e)
        {
            base.OnLayout(e);
            if (root == null || arranging) return;
            arranging = true;
            SuspendLayout();
            try
            {
                Arrange(root, Point.Empty, true);
                // Frames and tab headers lie under the controls, an outer one under the inner ones.
                foreach (Control frame in frames) frame.SendToBack();
            }
            finally
            {
                ResumeLayout(false);
                arranging = false;
            }
        }

        private static BaseLayoutItem Find(BaseLayoutItem item, Control control)
        {
            if (item == null || (item is LayoutControlItem controlItem && controlItem.Control == control)) return item;
            return item.Children.Select(child => Find(child, control)).FirstOrDefault(found => found != null);
        }

        // Children sit centred across the group's width; in a framed or tabbed group they sit against its bottom,
        // what is left above being the caption or the tab headers.
        private static Point Inset(BaseLayoutItem group)
        {
            // Items keep the Location and Size the designer gave them, and the set is only moved
            // to sit centred in the group, whereas DevExpress resizes items to fill the control
            // when it changes size; for example a group 300 wide whose children reach 200 gets x =
            // (300 - 200) / 2 = 50.
            Size extent = group.Children.Aggregate(Size.Empty, (size, child) => new Size(Math.Max(size.Width, child.Location.X + child.Size.Width), Math.Max(size.Height, child.Location.Y + child.Size.Height)));
            int x = Math.Max(0, (group.Size.Width - extent.Width) / 2);
            bool framed = group is TabbedControlGroup || (group is LayoutControlGroup plain && plain.GroupBordersVisible && !(plain.Parent is TabbedControlGroup));
            return new Point(x, framed ? Math.Max(0, group.Size.Height - extent.Height - x) : x);
        }

        private T Decoration<T>(BaseLayoutItem item) where T : Control, new()
        {
            if (!decorations.TryGetValue(item, out Control control))
            {
                control = new T();
                decorations[item] = control;
                Controls.Add(control);
                if (control is Label) control.BringToFront();
                else frames.Insert(0, control);
                if (control is TabControl tabs) tabs.SelectedIndexChanged += (s, e) => { if (!arranging) ((TabbedControlGroup)item).SelectedTabPageIndex = tabs.SelectedIndex; };
            }
            return (T)control;
        }

        private void Arrange(BaseLayoutItem item, Point origin, bool shown)
        {
            shown &= item.Visibility == LayoutVisibility.Always || item.Visibility == LayoutVisibility.OnlyInRuntime;
            Rectangle bounds = new Rectangle(origin + (Size)item.Location, item.Size);
            Point inner = bounds.Location + (Size)Inset(item);
            if (item is LayoutControlItem controlItem)
            {
                ArrangeItem(controlItem, Rectangle.Inflate(bounds, -2, -2), shown);
            }
            else if (item is LayoutControlGroup group && group.GroupBordersVisible && !(group.Parent is TabbedControlGroup))
            {
                GroupBox frame = Decoration<GroupBox>(group);
                frame.Bounds = bounds;
                frame.Text = group.TextVisible ? group.Text : "";
                frame.Visible = shown;
            }
            else if (item is TabbedControlGroup tabbed)
            {
                TabControl tabs = Decoration<TabControl>(tabbed);
                while (tabs.TabPages.Count < tabbed.TabPages.Count) tabs.TabPages.Add("");
                for (int i = 0; i < tabbed.TabPages.Count; i++) tabs.TabPages[i].Text = tabbed.TabPages[i].Text;
                tabs.Bounds = bounds;
                tabs.Visible = shown;
                if (tabbed.SelectedTabPageIndex >= 0) tabs.SelectedIndex = tabbed.SelectedTabPageIndex;
                foreach (BaseLayoutItem page in tabbed.TabPages) Arrange(page, inner, shown && page == tabbed.SelectedTabPage);
                return;
            }
            foreach (BaseLayoutItem child in item.Children) Arrange(child, inner, shown);
        }

        private void ArrangeItem(LayoutControlItem item, Rectangle area, bool shown)
        {
            Label caption = Decoration<Label>(item);
            bool hasCaption = item.TextVisible && item.TextSize.Width > 0;
            Size text = item.TextSize;
            int gap = item.TextToControlDistance;
            Rectangle control = area;
            caption.Text = item.Text;
            caption.Visible = shown && hasCaption;
            caption.TextAlign = item.TextLocation == Locations.Top ? ContentAlignment.BottomLeft : ContentAlignment.MiddleLeft;
            if (hasCaption && item.TextLocation == Locations.Top)
            {
                caption.Bounds = new Rectangle(area.X, area.Y, area.Width, text.Height);
                control = new Rectangle(area.X, area.Y + text.Height + 2, area.Width, area.Height - text.Height - 2);
            }
            else if (hasCaption && item.TextLocation == Locations.Right)
            {
                caption.Bounds = new Rectangle(area.Right - text.Width, area.Y, text.Width, area.Height);
                control = new Rectangle(area.X, area.Y, area.Width - text.Width - gap, area.Height);
            }
            else if (hasCaption)
            {
                caption.Bounds = new Rectangle(area.X, area.Y, text.Width, area.Height);
                control = new Rectangle(area.X + text.Width + gap, area.Y, area.Width - text.Width - gap, area.Height);
            }
            if (item.Control != null)
            {
                item.Control.Bounds = control;
                item.Control.Visible = shown;
            }
        }
    }
}
