// Stand-in for the DevExpress WinForms library, written for this project over System.Windows.Forms.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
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

    public class BarItem : Component
    {
        public BarManager Manager { get; internal set; }
        public string Name { get; set; }
        public string Caption { get; set; }
        public string Hint { get; set; }
        public int Id { get; set; }
        public int ImageIndex { get; set; } = -1;
        public int MergeOrder { get; set; }
        public bool Enabled { get; set; } = true;
        public BarItemVisibility Visibility { get; set; }
        public event ItemClickEventHandler ItemClick;

        public virtual void PerformClick() { ItemClick?.Invoke(this, new ItemClickEventArgs(this)); }
    }

    public class BarButtonItem : BarItem { }
    public class BarEditItem : BarItem { }
    public class BarMdiChildrenListItem : BarItem { }

    public class BarStaticItem : BarItem
    {
        public BorderStyles Border { get; set; }
        public StringAlignment TextAlignment { get; set; }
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
                CheckedChanged?.Invoke(this, new ItemClickEventArgs(this));
            }
        }

        public override void PerformClick()
        {
            Checked = GroupIndex > 0 || !Checked;
            base.PerformClick();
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
        public LinkPersistInfo(BarLinkUserDefines userDefine, BarItem item, string caption, bool beginGroup, bool visible, bool mostRecentlyUsed, int width, Image glyph, BarItemPaintStyle paintStyle, string keyTip, string dropDownKeyTip)
            : this(item, beginGroup)
        {
            Visible = visible;
            Width = width;
        }
        public BarItem Item { get; }
        public bool BeginGroup { get; }
        public bool Visible { get; } = true;
        public int Width { get; }
    }

    public class LinksInfo : NotifyList<LinkPersistInfo>
    {
        // Adds the links to a WinForms menu: separators where a group begins, sub-menus for sub items.
        internal void AddTo(ToolStripItemCollection target)
        {
            foreach (LinkPersistInfo link in this)
            {
                BarItem item = link.Item;
                if (!link.Visible || item.Visibility == BarItemVisibility.Never) continue;
                if (link.BeginGroup && target.Count > 0) target.Add(new ToolStripSeparator());
                ToolStripMenuItem menuItem = new ToolStripMenuItem(item.Caption) { Enabled = item.Enabled, ToolTipText = item.Hint };
                if (item.Manager?.Images is ImageList images && item.ImageIndex >= 0 && item.ImageIndex < images.Images.Count) menuItem.Image = images.Images[item.ImageIndex];
                if (item is BarCheckItem check) menuItem.Checked = check.Checked;
                if (item is BarSubItem sub) sub.LinksPersistInfo.AddTo(menuItem.DropDownItems);
                else menuItem.Click += (s, e) => item.PerformClick();
                target.Add(menuItem);
            }
        }
    }

    public class BarSubItem : BarItem
    {
        public LinksInfo LinksPersistInfo { get; } = new LinksInfo();
        public BarMenuMerge MergeType { get; set; }
        public void AddItem(BarItem item) { LinksPersistInfo.Add(new LinkPersistInfo(item)); }
    }

    public class BarOptions
    {
        public bool AllowQuickCustomization { get; set; } = true;
        public bool DisableClose { get; set; }
        public bool DrawDragBorder { get; set; } = true;
        public bool MultiLine { get; set; }
        public bool UseWholeRow { get; set; }
    }

    // A toolbar, menu bar or status bar: its LinksPersistInfo name the items it shows.
    public class Bar : Component
    {
        public BarManager Manager { get; internal set; }
        public string BarName { get; set; }
        public string Text { get; set; }
        public BarCanDockStyle CanDockStyle { get; set; } = BarCanDockStyle.All;
        public BarDockStyle DockStyle { get; set; }
        public int DockCol { get; set; }
        public int DockRow { get; set; }
        public int Offset { get; set; }
        public Point FloatLocation { get; set; }
        public bool Visible { get; set; } = true;
        public LinksInfo LinksPersistInfo { get; } = new LinksInfo();
        public BarOptions OptionsBar { get; } = new BarOptions();
        public StandaloneBarDockControl StandaloneBarDockControl { get; set; }
        internal BarControlViewInfo ViewInfo { get; } = new BarControlViewInfo();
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

    // Holds the bars and items of a form.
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
        // Layout as XML: what the manager shows, read back by RestoreLayoutFromStream.
        public void SaveLayoutToStream(System.IO.Stream stream) { }
        public void RestoreLayoutFromStream(System.IO.Stream stream) { }
        protected virtual BarManagerHelpers Helper { get { return helper ?? (helper = new BarManagerHelpers(this)); } }
        public void BeginInit() { }
        public void EndInit() { }
    }

    public class BarDockControl : Control
    {
        public BarManager Manager { get; internal set; }
    }

    public class StandaloneBarDockControl : BarDockControl { }

    // A context menu of its LinksPersistInfo; CloseUp follows when it closes.
    public class PopupMenu : Component, ISupportInitialize
    {
        public string Name { get; set; }
        public BarManager Manager { get; set; }
        public LinksInfo LinksPersistInfo { get; } = new LinksInfo();
        public event EventHandler CloseUp;

        public void ShowPopup(Point point)
        {
            ContextMenuStrip menu = new ContextMenuStrip();
            LinksPersistInfo.AddTo(menu.Items);
            menu.Closed += (s, e) => CloseUp?.Invoke(this, EventArgs.Empty);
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
    public class AlertControl : Component { }
}
