// Stand-in for the DevExpress WinForms library, written for this project over System.Windows.Forms.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors
{
    /// <summary>
    /// A plain WinForms form, without the skinning of the DevExpress form.
    /// </summary>
    public class XtraForm : Form { }
    public class XtraUserControl : UserControl { }

    public static class XtraMessageBox
    {
        /// <summary>
        /// Shows the standard WinForms MessageBox rather than the DevExpress skinned message form.
        /// The same DialogResult comes back.
        /// </summary>
        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            return MessageBox.Show(text, caption, buttons, icon);
        }

        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon, MessageBoxDefaultButton defaultButton)
        {
            return MessageBox.Show(text, caption, buttons, icon, defaultButton);
        }
    }

    public class SimpleButton : Button
    {
        public IStyleController StyleController { get; set; }
    }

    public class LabelControl : Label
    {
        // Sizes itself to its text, so a caption set for one font is not cut off in another.
        public LabelControl() { Appearance = new AppearanceObject(this); AutoSize = true; }
        public AppearanceObject Appearance { get; }
        public IStyleController StyleController { get; set; }
    }

    public class PanelControl : Panel, ISupportInitialize
    {
        private BorderStyles borderStyle;
        public PanelControl()
        {
            Appearance = new AppearanceObject(this);
            base.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        }
        public AppearanceObject Appearance { get; }
        public new BorderStyles BorderStyle
        {
            get { return borderStyle; }
            set
            {
                borderStyle = value;
                // Only NoBorder and Style3D get their own look. Every other style, Default
                // included, draws a single line, while DevExpress paints each border style its own
                // way.
                base.BorderStyle = value == BorderStyles.NoBorder ? System.Windows.Forms.BorderStyle.None
                    : value == BorderStyles.Style3D ? System.Windows.Forms.BorderStyle.Fixed3D : System.Windows.Forms.BorderStyle.FixedSingle;
            }
        }
        public void BeginInit() { }
        public void EndInit() { }
    }

    // A panel with its caption (Text) drawn at the top.
    public class GroupControl : PanelControl
    {
        public GroupControl() { Padding = new Padding(2, 20, 2, 2); }
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            TextRenderer.DrawText(e.Graphics, Text, Font, new Point(4, 3), ForeColor);
        }
        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            Invalidate();
        }
    }

    public class BaseListBoxControl : ListBox
    {
        private IBindingList boundList;
        public void UnSelectAll() { ClearSelected(); }
        protected virtual void OnListChanged(object sender, ListChangedEventArgs e) { }
        protected override void OnDataSourceChanged(EventArgs e)
        {
            base.OnDataSourceChanged(e);
            if (boundList != null) boundList.ListChanged -= OnListChanged;
            boundList = DataSource as IBindingList;
            if (boundList != null) boundList.ListChanged += OnListChanged;
        }
    }

    public class ListBoxScrollInfo { }
    public class ListBoxControl : BaseListBoxControl { }
    public class CheckedListBoxControl : BaseListBoxControl { }
    public class ImageListBoxControl : BaseListBoxControl
    {
        protected ListBoxScrollInfo ScrollInfo { get; } = new ListBoxScrollInfo();
    }

    public class ProgressBarControl : ProgressBar { }
    public class MarqueeProgressBarControl : ProgressBar
    {
        public MarqueeProgressBarControl() { Style = ProgressBarStyle.Marquee; }
    }
}

namespace DevExpress.XtraTab
{
    public enum ClosePageButtonShowMode { Default, InActiveTabPageHeader, InAllTabPageHeaders, InActiveTabPageAndTabControlHeader }
    public enum TabButtonShowMode { Default, Always, Never, WhenNeeded, IsActiveTabPage }
    [Flags]
    public enum TabButtons { None = 0, Prev = 1, Next = 2, Close = 4, Default = 8 }

    public interface IXtraTabProperties
    {
        DefaultBoolean ShowTabHeader { get; }
    }

    public class XtraTabPage : TabPage { }

    public class XtraTabControl : TabControl
    {
        public XtraTabPage SelectedTabPage
        {
            get { return base.SelectedTab as XtraTabPage; }
            set { base.SelectedTab = value; }
        }
    }
}
