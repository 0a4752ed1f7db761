// Stand-in for the DevExpress WinForms library, written for this project over System.Windows.Forms.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;

namespace DevExpress.Utils
{
    public enum DefaultBoolean { True, False, Default }
    public enum FormatType { None, Numeric, DateTime, Custom }
    public enum HorzAlignment { Default, Near, Center, Far }
    public enum Locations { Default, Left, Top, Right, Bottom }

    // The collections below raise Changed so that their owner can show the new contents.
    public class NotifyList<T> : Collection<T>
    {
        public event EventHandler Changed;
        public void AddRange(IEnumerable<T> items) { foreach (T item in items.ToArray()) Add(item); }
        protected virtual void OnAdded(T item) { }
        protected override void InsertItem(int index, T item) { base.InsertItem(index, item); OnAdded(item); OnChanged(); }
        protected override void SetItem(int index, T item) { base.SetItem(index, item); OnAdded(item); OnChanged(); }
        protected override void RemoveItem(int index) { base.RemoveItem(index); OnChanged(); }
        protected override void ClearItems() { base.ClearItems(); OnChanged(); }
        protected void OnChanged() { Changed?.Invoke(this, EventArgs.Empty); }
    }

    public class AppearanceOptions
    {
        public bool UseBackColor { get; set; }
        public bool UseFont { get; set; }
        public bool UseForeColor { get; set; }
    }

    public class AppearanceObject
    {
        private readonly Control owner;
        private Color backColor, foreColor;
        private Font font;
        public AppearanceObject() { }
        public AppearanceObject(Control owner) { this.owner = owner; }
        public AppearanceOptions Options { get; } = new AppearanceOptions();
        /// <summary>
        /// BackColor2, BorderColor, GradientMode and Image are only kept in this stub and never
        /// drawn, unlike the library's appearance, which paints with them.
        /// </summary>
        public Color BackColor2 { get; set; }
        public Color BorderColor { get; set; }
        public LinearGradientMode GradientMode { get; set; }
        public Image Image { get; set; }
        public Color BackColor
        {
            get { return backColor; }
            set { backColor = value; Options.UseBackColor = true; if (owner != null) owner.BackColor = value; }
        }
        public Color ForeColor
        {
            get { return foreColor; }
            set { foreColor = value; Options.UseForeColor = true; if (owner != null) owner.ForeColor = value; }
        }
        public Font Font
        {
            get { return font ?? owner?.Font; }
            set { font = value; Options.UseFont = true; if (owner != null) owner.Font = value; }
        }
    }

    /// <summary>
    /// This stub holds no images, unlike the library's ImageCollection, which stores a list of
    /// images that a BarManager can take as its Images; the bars here find glyphs only in an
    /// ImageList.
    /// </summary>
    public class ImageCollection : Component { }

    public class LayoutUpgadeEventArgs : EventArgs
    {
        public LayoutUpgadeEventArgs(string previousVersion) { PreviousVersion = previousVersion; }
        public string PreviousVersion { get; }
    }

    public delegate void LayoutUpgadeEventHandler(object sender, LayoutUpgadeEventArgs e);

    public class BaseToolTipItem : Component
    {
        public string Text { get; set; }
    }

    public class ToolTipItem : BaseToolTipItem
    {
        public int LeftIndent { get; set; }
    }

    public class ToolTipTitleItem : ToolTipItem { }

    public class ToolTipItemCollection : NotifyList<BaseToolTipItem> { }

    // A super tip is shown as the plain tool tip of its control: the title line, then the text.
    public class SuperToolTip
    {
        private static ToolTip tips;
        public ToolTipItemCollection Items { get; } = new ToolTipItemCollection();
        public override string ToString() { return string.Join(Environment.NewLine, Items.Select(i => i.Text).Where(t => !string.IsNullOrEmpty(t))); }
        public static void SetToolTip(Control control, string text)
        {
            if (tips == null) tips = new ToolTip();
            tips.SetToolTip(control, text);
        }
    }

    public class ToolTipController : Component { }

    // The menu a form offers to pick a look and feel; it keeps what it was made for.
    public class LookAndFeelMenu
    {
        public LookAndFeelMenu(Form form, LookAndFeel.DefaultLookAndFeel lookAndFeel, string about)
        {
            Form = form;
            LookAndFeel = lookAndFeel;
            About = about;
        }
        public Form Form { get; }
        public LookAndFeel.DefaultLookAndFeel LookAndFeel { get; }
        public string About { get; }
    }
}

namespace DevExpress.Utils.Design
{
    [AttributeUsage(AttributeTargets.Class)]
    public class DefaultBindingPropertyExAttribute : Attribute
    {
        public DefaultBindingPropertyExAttribute(string name) { Name = name; }
        public string Name { get; }
    }
}
