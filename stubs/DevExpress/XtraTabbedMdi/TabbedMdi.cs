// Stand-in for the DevExpress WinForms library, written for this project over System.Windows.Forms.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraTab;

namespace DevExpress.XtraTabbedMdi
{
    public enum FloatPageDragMode { Default, Preview, FullWindow }

    public class XtraMdiTabPage
    {
        internal XtraMdiTabPage(Form mdiChild) { MdiChild = mdiChild; }
        public Form MdiChild { get; }
        public string Text { get { return MdiChild.Text; } }
    }

    public class FloatingCancelEventArgs : CancelEventArgs
    {
        public FloatingCancelEventArgs(Form childForm) { ChildForm = childForm; }
        public Form ChildForm { get; }
    }

    public class FloatingEventArgs : EventArgs
    {
        public FloatingEventArgs(Form childForm) { ChildForm = childForm; }
        public Form ChildForm { get; }
    }

    public delegate void FloatingCancelEventHandler(object sender, FloatingCancelEventArgs e);
    public delegate void FloatingEventHandler(object sender, FloatingEventArgs e);

    // Shows the MDI children of MdiParent as tab pages, one page for each child.
    public class XtraTabbedMdiManager : Component, ISupportInitialize, IXtraTabProperties
    {
        private readonly Dictionary<Form, XtraMdiTabPage> pages = new Dictionary<Form, XtraMdiTabPage>();
        public XtraTabbedMdiManager() { }
        public XtraTabbedMdiManager(IContainer container) { container?.Add(this); }

        public Form MdiParent { get; set; }
        public DefaultBoolean FloatOnDoubleClick { get; set; }
        public DefaultBoolean FloatOnDrag { get; set; }
        public FloatPageDragMode FloatPageDragMode { get; set; }
        public TabButtons HeaderButtons { get; set; } = TabButtons.Default;
        public TabButtonShowMode HeaderButtonsShowMode { get; set; }
        public ClosePageButtonShowMode ClosePageButtonShowMode { get; set; }
        public DefaultBoolean ShowTabHeader { get; set; }
        public XtraMdiTabPage SelectedPage { get { return PageOf(MdiParent?.ActiveMdiChild); } }
        public event FloatingCancelEventHandler BeginFloating;
        public event FloatingEventHandler EndFloating;
        public event FloatingCancelEventHandler BeginDocking;
        public event FloatingEventHandler EndDocking;

        // Takes the page's form out of the tabs into a window of its own at the point.
        public void Float(XtraMdiTabPage page, Point point)
        {
            FloatingCancelEventArgs begin = new FloatingCancelEventArgs(page.MdiChild);
            BeginFloating?.Invoke(this, begin);
            if (begin.Cancel) return;
            page.MdiChild.MdiParent = null;
            page.MdiChild.Location = point;
            EndFloating?.Invoke(this, new FloatingEventArgs(page.MdiChild));
        }

        public void BeginInit() { }
        public void EndInit() { }

        private XtraMdiTabPage PageOf(Form child)
        {
            if (child == null) return null;
            if (!pages.TryGetValue(child, out XtraMdiTabPage page))
            {
                pages[child] = page = new XtraMdiTabPage(child);
                child.FormClosed += (s, e) => pages.Remove(child);
            }
            return page;
        }
    }
}
