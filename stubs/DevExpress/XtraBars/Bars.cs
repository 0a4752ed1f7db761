// Stand-in for the DevExpress WinForms library, written for this project over System.Windows.Forms.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Linq;
using DevExpress.Utils;
using DevExpress.XtraBars.Utils;
using DevExpress.XtraBars.ViewInfo;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraBars
{
    [Flags]
    public enum BarCanDockStyle { None = 0, Floating = 1, Left = 2, Top = 4, Right = 8, Bottom = 16, Standalone = 32, All = 63 }
    public enum BarDockStyle { None, Left, Top, Right, Bottom, Standalone }
    public enum BarItemPaintStyle { Standard, Caption, CaptionInMenu, CaptionGlyph }
    public enum BarItemVisibility { Always, Never, OnlyInCustomizing, OnlyInRuntime }
    [Flags]
    public enum BarLinkUserDefines { None = 0, Caption = 1, Glyph = 2, PaintStyle = 4, Width = 8, KeyTip = 16 }
    public enum BarMenuMerge { Add, MergeItems, Replace, Remove }

    public class ItemClickEventArgs : EventArgs
    {
        public ItemClickEventArgs(BarItem item) { Item = item; }
        public BarItem Item { get; }
    }

    public delegate void ItemClickEventHandler(object sender, ItemClickEventArgs e);

    // An item of the bars. Each place that shows it (a bar, a sub-menu, a popup menu) holds a view of
    // it, a ToolStripItem; a change of the item is written to all its views.
    public class BarItem : Component
    {
        private string caption, hint;
        private int imageIndex = -1;
        private bool enabled = true;
        private BarItemVisibility visibility;
        internal readonly List<ToolStripItem> Views = new List<ToolStripItem>();

        public BarManager Manager { get; internal set; }
        public string Name { get; set; }
        public int Id { get; set; }
        public int MergeOrder { get; set; }
        public string Caption { get { return caption; } set { caption = value; UpdateViews(); } }
        public string Hint { get { return hint; } set { hint = value; UpdateViews(); } }
        public int ImageIndex { get { return imageIndex; } set { imageIndex = value; UpdateViews(); } }
        public bool Enabled { get { return enabled; } set { enabled = value; UpdateViews(); } }
        public BarItemVisibility Visibility { get { return visibility; } set { visibility = value; UpdateViews(); } }
        public event ItemClickEventHandler ItemClick;

        public virtual void PerformClick() { ItemClick?.Invoke(this, new ItemClickEventArgs(this)); }

        // A menu item in menus, a button in toolbars; a click on it is a click on the item.
        protected virtual ToolStripItem CreateView(bool menu)
        {
            ToolStripItem view = menu ? new ToolStripMenuItem() : (ToolStripItem)new ToolStripButton();
            view.Click += (s, e) => PerformClick();
            return view;
        }

        internal ToolStripItem AddView(LinkPersistInfo link, bool menu)
        {
            ToolStripItem view = CreateView(menu);
            view.Tag = link;
            Views.Add(view);
            view.Disposed += (s, e) => Views.Remove(view);
            return view;
        }

        protected virtual void UpdateView(ToolStripItem view)
        {
            LinkPersistInfo link = view.Tag as LinkPersistInfo;
            BarItemPaintStyle paintStyle = link != null && (link.UserDefine & BarLinkUserDefines.PaintStyle) != 0 ? link.PaintStyle : BarItemPaintStyle.Standard;
            ImageList images = Manager?.Images as ImageList;
            Image image = images != null && ImageIndex >= 0 && ImageIndex < images.Images.Count && paintStyle != BarItemPaintStyle.Caption ? images.Images[ImageIndex] : null;
            view.Text = link != null && (link.UserDefine & BarLinkUserDefines.Caption) != 0 ? link.Caption : Caption;
            view.ToolTipText = String.IsNullOrEmpty(Hint) ? view.Text : Hint;
            view.Image = image;
            if (!(view is ToolStripMenuItem))
            {
                view.DisplayStyle = image == null ? ToolStripItemDisplayStyle.Text : paintStyle == BarItemPaintStyle.CaptionGlyph ? ToolStripItemDisplayStyle.ImageAndText : ToolStripItemDisplayStyle.Image;
            }
            view.Enabled = Enabled;
            view.Available = Visibility == BarItemVisibility.Always || Visibility == BarItemVisibility.OnlyInRuntime;
            // The separator that begins the item's group goes with it.
            int index = view.Owner == null ? -1 : view.Owner.Items.IndexOf(view);
            if (index > 0 && view.Owner.Items[index - 1] is ToolStripSeparator separator) separator.Available = view.Available;
        }

        internal void UpdateViews()
        {
            foreach (ToolStripItem view in Views.ToArray()) UpdateView(view);
        }

        // Empties a view's items, dropping the views they are of.
        internal static void Clear(ToolStripItemCollection items)
        {
            ToolStripItem[] old = new ToolStripItem[items.Count];
            items.CopyTo(old, 0);
            items.Clear();
            foreach (ToolStripItem item in old)
            {
                if (item is ToolStripDropDownItem dropDown) Clear(dropDown.DropDownItems);
                item.Dispose();
            }
        }
    }

    public class BarButtonItem : BarItem { }
    /// <summary>
    /// In this stub an edit item is a plain button or menu item with no editor, unlike the
    /// library's BarEditItem, which hosts an in-place editor on the bar.
    /// </summary>
    public class BarEditItem : BarItem { }

    // A sub-menu of the form's open MDI children (their Text); choosing one activates it.
    public class BarMdiChildrenListItem : BarItem
    {
        private Form form;

        protected override ToolStripItem CreateView(bool menu)
        {
            ToolStripDropDownItem view = menu ? new ToolStripMenuItem() : (ToolStripDropDownItem)new ToolStripDropDownButton();
            view.DropDownOpening += (s, e) => FillWindows(view);
            if (form == null && Manager?.Form is Form owner)
            {
                form = owner;
                form.MdiChildActivate += (s, e) => { foreach (ToolStripDropDownItem each in Views.ToArray()) FillWindows(each); };
            }
            FillWindows(view);
            return view;
        }

        private void FillWindows(ToolStripDropDownItem view)
        {
            Clear(view.DropDownItems);
            if (form == null) return;
            foreach (Form child in form.MdiChildren)
            {
                if (!child.Visible) continue;
                ToolStripMenuItem window = new ToolStripMenuItem(child.Text) { Checked = child == form.ActiveMdiChild };
                window.Click += (s, e) => child.Activate();
                view.DropDownItems.Add(window);
            }
        }
    }

    // A text on a bar; the status bar's text is its Caption.
    public class BarStaticItem : BarItem
    {
        public BorderStyles Border { get; set; }
        public StringAlignment TextAlignment { get; set; }

        protected override ToolStripItem CreateView(bool menu)
        {
            return new StatusLabel { Spring = true };
        }

        // A text wider than the bar is cut at its end, not dropped from the bar
        private class StatusLabel : ToolStripStatusLabel
        {
            public override Size GetPreferredSize(Size constrainingSize)
            {
                Size size = base.GetPreferredSize(constrainingSize);
                if (Owner != null) size.Width = Math.Min(size.Width, Owner.DisplayRectangle.Width - Margin.Horizontal);
                return size;
            }
        }

        protected override void UpdateView(ToolStripItem view)
        {
            base.UpdateView(view);
            // One line high: a text of several lines (e.g. a command's error output) is shown on one line
            view.Text = view.Text?.Replace("\r\n", " ").Replace('\n', ' ');
            view.TextAlign = TextAlignment == StringAlignment.Near ? ContentAlignment.MiddleLeft
                : TextAlignment == StringAlignment.Far ? ContentAlignment.MiddleRight : ContentAlignment.MiddleCenter;
        }
    }

    // A check item; items of one GroupIndex (above 0) are checked one at a time.
    public class BarCheckItem : BarItem
    {
        private bool check;
        public BarCheckItem() { }
        public BarCheckItem(BarManager manager, bool check)
        {
            this.check = check;
            manager?.Items.Add(this);
        }
        public int GroupIndex { get; set; }
        public event ItemClickEventHandler CheckedChanged;

        public bool Checked
        {
            get { return check; }
            set
            {
                if (check == value) return;
                check = value;
                if (value && GroupIndex > 0 && Manager != null)
                {
                    foreach (BarItem item in Manager.Items)
                    {
                        if (item != this && item is BarCheckItem other && other.GroupIndex == GroupIndex) other.Checked = false;
                    }
                }
                UpdateViews();
                CheckedChanged?.Invoke(this, new ItemClickEventArgs(this));
            }
        }

        public override void PerformClick()
        {
            Checked = GroupIndex > 0 || !Checked;
            base.PerformClick();
        }

        protected override void UpdateView(ToolStripItem view)
        {
            base.UpdateView(view);
            if (view is ToolStripMenuItem menuItem) menuItem.Checked = Checked;
            else if (view is ToolStripButton button) button.Checked = Checked;
        }
    }

    public class LinkPersistInfo
    {
        public LinkPersistInfo(BarItem item) : this(item, false) { }
        public LinkPersistInfo(BarItem item, bool beginGroup)
        {
            Item = item;
            BeginGroup = beginGroup;
        }
        /// <summary>
        /// This stub drops glyph, mostRecentlyUsed, keyTip and dropDownKeyTip, which the library's
        /// link keeps as its own settings.
        /// </summary>
        public LinkPersistInfo(BarLinkUserDefines userDefine, BarItem item, string caption, bool beginGroup, bool visible, bool mostRecentlyUsed, int width, Image glyph, BarItemPaintStyle paintStyle, string keyTip, string dropDownKeyTip)
            : this(item, beginGroup)
        {
            UserDefine = userDefine;
            Caption = caption;
            PaintStyle = paintStyle;
            Visible = visible;
            Width = width;
        }
        public BarItem Item { get; }
        public bool BeginGroup { get; }
        public bool Visible { get; } = true;
        public int Width { get; }
        // What the link sets for itself instead of taking it from the item.
        public BarLinkUserDefines UserDefine { get; }
        public string Caption { get; }
        public BarItemPaintStyle PaintStyle { get; }
    }

    public class LinksInfo : NotifyList<LinkPersistInfo>
    {
        // Adds views of the linked items: separators where a group begins, menu items in menus.
        internal void AddTo(ToolStripItemCollection target, bool menu)
        {
            foreach (LinkPersistInfo link in this)
            {
                if (!link.Visible) continue;
                if (link.BeginGroup && target.Count > 0) target.Add(new ToolStripSeparator());
                target.Add(link.Item.AddView(link, menu));
            }
            foreach (LinkPersistInfo link in this) link.Item.UpdateViews();
        }
    }

    public class BarSubItem : BarItem
    {
        public BarSubItem()
        {
            // Items added at run time (AddItem) show in every view of the sub-menu.
            LinksPersistInfo.Changed += (s, e) =>
            {
                foreach (ToolStripDropDownItem view in Views.ToArray())
                {
                    Clear(view.DropDownItems);
                    LinksPersistInfo.AddTo(view.DropDownItems, true);
                }
            };
        }
        public LinksInfo LinksPersistInfo { get; } = new LinksInfo();
        public BarMenuMerge MergeType { get; set; }
        public void AddItem(BarItem item) { LinksPersistInfo.Add(new LinkPersistInfo(item)); }

        protected override ToolStripItem CreateView(bool menu)
        {
            ToolStripDropDownItem view = menu ? new ToolStripMenuItem() : (ToolStripDropDownItem)new ToolStripDropDownButton();
            LinksPersistInfo.AddTo(view.DropDownItems, true);
            return view;
        }
    }

    public class BarOptions
    {
        public bool AllowQuickCustomization { get; set; } = true;
        public bool DisableClose { get; set; }
        public bool DrawDragBorder { get; set; } = true;
        public bool MultiLine { get; set; }
        public bool UseWholeRow { get; set; }
    }

    // A toolbar, menu bar or status bar: its LinksPersistInfo name the items it shows. Its view is
    // a ToolStrip (MenuStrip, StatusStrip) in the dock control of its DockStyle.
    public class Bar : Component
    {
        private bool visible = true;
        internal ToolStrip View;
        public BarManager Manager { get; internal set; }
        public string BarName { get; set; }
        public string Text { get; set; }
        public BarCanDockStyle CanDockStyle { get; set; } = BarCanDockStyle.All;
        public BarDockStyle DockStyle { get; set; }
        public int DockCol { get; set; }
        public int DockRow { get; set; }
        public int Offset { get; set; }
        public Point FloatLocation { get; set; }
        public LinksInfo LinksPersistInfo { get; } = new LinksInfo();
        public BarOptions OptionsBar { get; } = new BarOptions();
        public StandaloneBarDockControl StandaloneBarDockControl { get; set; }
        internal BarControlViewInfo ViewInfo { get; } = new BarControlViewInfo();

        public bool Visible
        {
            get { return visible; }
            set
            {
                visible = value;
                if (View != null) View.Visible = value;
            }
        }
    }

    public class Bars : NotifyList<Bar>
    {
        private readonly BarManager manager;
        public Bars(BarManager manager) { this.manager = manager; }
        protected override void OnAdded(Bar item) { item.Manager = manager; }
    }

    public class BarManagerItems : NotifyList<BarItem>
    {
        private readonly BarManager manager;
        public BarManagerItems(BarManager manager) { this.manager = manager; }
        protected override void OnAdded(BarItem item) { item.Manager = manager; }
    }

    public class BarDockControls : NotifyList<BarDockControl>
    {
        private readonly BarManager manager;
        public BarDockControls(BarManager manager) { this.manager = manager; }
        protected override void OnAdded(BarDockControl item) { item.Manager = manager; }
    }

    // Holds the bars and items of a form, and shows the bars once initialised (EndInit).
    public class BarManager : Component, ISupportInitialize
    {
        private BarManagerHelpers helper;
        public BarManager()
        {
            Bars = new Bars(this);
            Items = new BarManagerItems(this);
            DockControls = new BarDockControls(this);
        }
        public Bars Bars { get; }
        public BarManagerItems Items { get; }
        public BarDockControls DockControls { get; }
        public Control Form { get; set; }
        public object Images { get; set; }
        public Bar MainMenu { get; set; }
        public Bar StatusBar { get; set; }
        public int MaxItemId { get; set; }
        public string LayoutVersion { get; set; }
        public bool AllowCustomization { get; set; } = true;
        public event LayoutUpgadeEventHandler LayoutUpgrade;
        protected virtual BarManagerHelpers Helper { get { return helper ?? (helper = new BarManagerHelpers(this)); } }
        public void BeginInit() { }

        public void EndInit()
        {
            // Dock controls the form does not dock are taken as top, bottom, left, right, in the order added.
            DockStyle[] sides = { System.Windows.Forms.DockStyle.Top, System.Windows.Forms.DockStyle.Bottom, System.Windows.Forms.DockStyle.Left, System.Windows.Forms.DockStyle.Right };
            int side = 0;
            foreach (BarDockControl control in DockControls)
            {
                if (control is StandaloneBarDockControl || side == sides.Length) continue;
                if (control.Dock == System.Windows.Forms.DockStyle.None) control.Dock = sides[side];
                side++;
            }
            foreach (Bar bar in Bars)
            {
                if (bar.View != null) continue;
                bool wholeRow = bar == MainMenu || bar == StatusBar || bar.OptionsBar.UseWholeRow;
                ToolStrip view = bar == MainMenu ? new MenuStrip() : bar == StatusBar ? new StatusStrip { SizingGrip = false } : new ToolStrip();
                view.Dock = System.Windows.Forms.DockStyle.None;
                view.GripStyle = ToolStripGripStyle.Hidden;
                view.Text = bar.Text ?? bar.BarName;
                view.Tag = bar;
                view.AutoSize = !wholeRow;
                bar.LinksPersistInfo.AddTo(view.Items, bar == MainMenu);
                if (wholeRow) view.Height = view.PreferredSize.Height;
                bar.LinksPersistInfo.Changed += (s, e) =>
                {
                    BarItem.Clear(view.Items);
                    bar.LinksPersistInfo.AddTo(view.Items, bar == MainMenu);
                };
                view.Visible = bar.Visible;
                bar.View = view;
                Place(bar);
            }
        }

        // Puts the bar's view in the dock control of its dock style.
        private void Place(Bar bar)
        {
            BarDockControl target = null;
            // A bar whose DockStyle is None matches no dock control, so this stub takes its view
            // off the form and shows it nowhere, while the library floats such a bar at its
            // FloatLocation.
            if (bar.DockStyle == BarDockStyle.Standalone) target = bar.StandaloneBarDockControl;
            else
            {
                foreach (BarDockControl control in DockControls)
                {
                    // BarDockStyle Left/Top/Right/Bottom are named as the WinForms DockStyle sides.
                    if (!(control is StandaloneBarDockControl) && control.Dock.ToString() == bar.DockStyle.ToString()) target = control;
                }
            }
            if (bar.View.Parent != target)
            {
                bar.View.Parent?.Controls.Remove(bar.View);
                target?.Controls.Add(bar.View);
            }
            target?.PerformLayout();
        }

        // Layout as XML: the manager's LayoutVersion and, for each bar, whether it shows and where it is docked.
        public void SaveLayoutToStream(Stream stream)
        {
            XElement layout = new XElement("BarManager", new XAttribute("LayoutVersion", LayoutVersion ?? ""));
            foreach (Bar bar in Bars)
            {
                layout.Add(new XElement("Bar", new XAttribute("BarName", bar.BarName ?? ""), new XAttribute("Visible", bar.Visible),
                    new XAttribute("DockStyle", bar.DockStyle), new XAttribute("DockRow", bar.DockRow), new XAttribute("DockCol", bar.DockCol), new XAttribute("Offset", bar.Offset)));
            }
            using (XmlWriter writer = XmlWriter.Create(stream, new XmlWriterSettings { Encoding = new UTF8Encoding(false), Indent = true }))
            {
                layout.Save(writer);
            }
        }

        // Applies a layout written by SaveLayoutToStream; one of another LayoutVersion raises LayoutUpgrade after.
        public void RestoreLayoutFromStream(Stream stream)
        {
            XElement layout = XElement.Load(stream);
            foreach (XElement saved in layout.Elements("Bar"))
            {
                foreach (Bar bar in Bars)
                {
                    if (bar.BarName != (string)saved.Attribute("BarName")) continue;
                    bar.DockStyle = (BarDockStyle)Enum.Parse(typeof(BarDockStyle), (string)saved.Attribute("DockStyle"));
                    bar.DockRow = (int)saved.Attribute("DockRow");
                    bar.DockCol = (int)saved.Attribute("DockCol");
                    bar.Offset = (int)saved.Attribute("Offset");
                    bar.Visible = (bool)saved.Attribute("Visible");
                    if (bar.View != null) Place(bar);
                }
            }
            string version = (string)layout.Attribute("LayoutVersion") ?? "";
            if (version != (LayoutVersion ?? "")) LayoutUpgrade?.Invoke(this, new LayoutUpgadeEventArgs(version));
        }
    }

    // A side of the form that holds bars: rows by DockRow, bars in a row by DockCol from their Offset.
    // It takes the height of its rows (the width, docked left or right), none when no bar shows.
    public class BarDockControl : Control
    {
        public BarManager Manager { get; internal set; }

        protected override void OnLayout(LayoutEventArgs levent)
        {
            base.OnLayout(levent);
            List<ToolStrip> views = new List<ToolStrip>();
            foreach (Control control in Controls)
            {
                if (control.Tag is Bar bar && bar.Visible) views.Add((ToolStrip)control);
            }
            views.Sort((a, b) => (((Bar)a.Tag).DockRow * 1000 + ((Bar)a.Tag).DockCol).CompareTo(((Bar)b.Tag).DockRow * 1000 + ((Bar)b.Tag).DockCol));
            int row = int.MinValue, x = 0, y = 0, height = 0, right = 0;
            foreach (ToolStrip view in views)
            {
                Bar bar = (Bar)view.Tag;
                if (bar.DockRow != row)
                {
                    row = bar.DockRow;
                    y += height;
                    x = height = 0;
                }
                if (!view.AutoSize) view.Width = ClientSize.Width;
                x = Math.Max(x, bar.Offset);
                view.Location = new Point(x, y);
                x += view.Width;
                right = Math.Max(right, x);
                height = Math.Max(height, view.Height);
            }
            y += height;
            if (Dock == DockStyle.Left || Dock == DockStyle.Right)
            {
                if (Width != right) Width = right;
            }
            else if (Height != y) Height = y;
        }
    }

    public class StandaloneBarDockControl : BarDockControl { }

    // A context menu of its LinksPersistInfo. A chosen item's ItemClick is raised before CloseUp.
    public class PopupMenu : Component, ISupportInitialize
    {
        private ContextMenuStrip menu;

        public PopupMenu()
        {
            LinksPersistInfo.Changed += (s, e) =>
            {
                if (menu == null) return;
                BarItem.Clear(menu.Items);
                menu.Dispose();
                menu = null;
            };
        }
        public string Name { get; set; }
        public BarManager Manager { get; set; }
        public LinksInfo LinksPersistInfo { get; } = new LinksInfo();
        public event EventHandler CloseUp;

        public void ShowPopup(Point point)
        {
            if (menu == null)
            {
                menu = new ContextMenuStrip();
                LinksPersistInfo.AddTo(menu.Items, true);
                // The menu closes before the item's Click, so CloseUp waits for that click.
                foreach (ToolStripItem view in menu.Items)
                {
                    if (!(view is ToolStripSeparator)) view.Click += (s, e) => CloseUp?.Invoke(this, EventArgs.Empty);
                }
                menu.Closed += (s, e) =>
                {
                    if (e.CloseReason != ToolStripDropDownCloseReason.ItemClicked) CloseUp?.Invoke(this, EventArgs.Empty);
                };
            }
            menu.Show(point);
        }

        public void BeginInit() { }
        public void EndInit() { }
    }
}

namespace DevExpress.XtraBars.Utils
{
    public class BarManagerHelpers
    {
        private BarMdiHelper mdiHelper;
        public BarManagerHelpers(BarManager manager) { Manager = manager; }
        public BarManager Manager { get; }
        public virtual BarMdiHelper MdiHelper { get { return mdiHelper ?? (mdiHelper = new BarMdiHelper(Manager)); } }
    }

    public class BarMdiHelper
    {
        public BarMdiHelper(BarManager manager) { Manager = manager; }
        public BarManager Manager { get; }
        protected virtual void CreateMdiChildSystemMenu(Form childForm) { }
    }
}

namespace DevExpress.XtraBars.ViewInfo
{
    public class BarControlViewInfo
    {
        public Rectangle Bounds { get; set; }
    }
}

namespace DevExpress.XtraBars.Alerter
{
    /// <summary>
    /// This stub shows nothing, unlike the library's AlertControl, which pops up alert windows.
    /// </summary>
    public class AlertControl : Component { }
}
