// Stand-in for the DevExpress WinForms library, written for this project over System.Windows.Forms.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraTab;

namespace DevExpress.XtraTabbedMdi
{
    public enum FloatPageDragMode { Default, Preview, FullWindow }

    public class XtraMdiTabPage
    {
        internal XtraMdiTabPage(Form mdiChild) { MdiChild = mdiChild; BorderStyle = mdiChild.FormBorderStyle; }
        public Form MdiChild { get; }
        public string Text { get { return MdiChild.Text; } }
        // The child's own border, given back when it floats; the header's place on the strip.
        internal FormBorderStyle BorderStyle;
        internal Rectangle Header, CloseButton;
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

    // Shows the MDI children of MdiParent as tab pages: a strip of headers above the MDI client area, and each child
    // without its border filling that area. A floated child is a window of its own; dragging its title over the
    // strip docks it back.
    public class XtraTabbedMdiManager : Component, ISupportInitialize, IXtraTabProperties
    {
        private readonly List<XtraMdiTabPage> pages = new List<XtraMdiTabPage>();
        private Form mdiParent;
        private MdiClient client;
        private TabStrip strip;
        private Form lastActivated;
        private bool moving;
        private TabButtons headerButtons = TabButtons.Default;
        private ClosePageButtonShowMode closePageButtonShowMode;

        public XtraTabbedMdiManager() { }
        public XtraTabbedMdiManager(IContainer container) { container?.Add(this); }

        public Form MdiParent
        {
            get { return mdiParent; }
            set
            {
                mdiParent = value;
                // The MDI client appears once the form is an MDI container.
                if (value != null) value.ControlAdded += (s, e) => Attach();
                Attach();
            }
        }

        public DefaultBoolean FloatOnDoubleClick { get; set; } = DefaultBoolean.Default;
        public DefaultBoolean FloatOnDrag { get; set; } = DefaultBoolean.Default;
        /// <summary>
        /// Never read: a floated form always moves as a whole window under the pointer, unlike
        /// DevExpress, where this mode changes how the dragged page is shown.
        /// </summary>
        public FloatPageDragMode FloatPageDragMode { get; set; }
        public TabButtons HeaderButtons { get { return headerButtons; } set { headerButtons = value; strip?.Invalidate(); } }
        /// <summary>
        /// Never read: the strip's end cross depends on HeaderButtons alone, unlike DevExpress,
        /// where this mode decides when the header buttons appear.
        /// </summary>
        public TabButtonShowMode HeaderButtonsShowMode { get; set; }
        public ClosePageButtonShowMode ClosePageButtonShowMode { get { return closePageButtonShowMode; } set { closePageButtonShowMode = value; strip?.Invalidate(); } }
        public DefaultBoolean ShowTabHeader { get; set; } = DefaultBoolean.Default;
        /// <summary>
        /// Read-only here, unlike DevExpress, whose SelectedPage can be set to switch pages;
        /// activating the page's MdiChild gives the same result in this stub.
        /// </summary>
        public XtraMdiTabPage SelectedPage { get { return pages.FirstOrDefault(p => p.MdiChild == mdiParent?.ActiveMdiChild); } }
        public event FloatingCancelEventHandler BeginFloating;
        public event FloatingEventHandler EndFloating;
        public event FloatingCancelEventHandler BeginDocking;
        public event FloatingEventHandler EndDocking;

        // Takes the page's form out of the tabs into a window of its own at the point.
        public void Float(XtraMdiTabPage page, Point point)
        {
            Form child = page.MdiChild;
            if (moving) return;
            FloatingCancelEventArgs begin = new FloatingCancelEventArgs(child);
            BeginFloating?.Invoke(this, begin);
            if (begin.Cancel) return;
            moving = true;
            try
            {
                Size size = child.Size;
                ForgetMdiHandlers(child);
                child.MdiParent = null;
                child.FormBorderStyle = page.BorderStyle;
                child.Bounds = new Rectangle(point, size);
                child.Show();
                child.PerformLayout();
                child.Activate();
                child.LocationChanged += FloatingMoved;
                child.FormClosed += FloatingClosed;
            }
            finally { moving = false; }
            EndFloating?.Invoke(this, new FloatingEventArgs(child));
        }

        // Puts a floating form back as a page.
        private void DockBack(Form child)
        {
            if (moving) return;
            FloatingCancelEventArgs begin = new FloatingCancelEventArgs(child);
            BeginDocking?.Invoke(this, begin);
            if (begin.Cancel || child.IsDisposed) return;
            moving = true;
            try
            {
                FloatingClosed(child, null);
                child.MdiParent = mdiParent;
                child.Show();
                child.PerformLayout();
                child.Activate();
            }
            finally { moving = false; }
            EndDocking?.Invoke(this, new FloatingEventArgs(child));
        }

        // A floating form whose title comes over the strip docks back.
        private void FloatingMoved(object sender, EventArgs e)
        {
            Form child = (Form)sender;
            if (moving || client == null) return;
            Rectangle target = client.RectangleToScreen(new Rectangle(0, -strip.Height, client.Width, strip.Height));
            if (target.IntersectsWith(new Rectangle(child.Left, child.Top, child.Width, SystemInformation.CaptionHeight))) DockBack(child);
        }

        private void FloatingClosed(object sender, FormClosedEventArgs e)
        {
            ((Form)sender).LocationChanged -= FloatingMoved;
            ((Form)sender).FormClosed -= FloatingClosed;
        }

        // Mono leaves the handlers of the child's MDI window manager on a form that leaves its MDI parent, where they
        // fail (they read MdiParent); they are taken off first.
        private static void ForgetMdiHandlers(Form form)
        {
            EventHandlerList events = (EventHandlerList)typeof(Component).GetProperty("Events", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
            foreach (string name in new[] { "Closed", "TextChanged", "SizeChanged", "LocationChanged", "VisibleChanged" })
            {
                FieldInfo key = typeof(Form).GetField(name + "Event", BindingFlags.NonPublic | BindingFlags.Static)
                    ?? typeof(Control).GetField(name + "Event", BindingFlags.NonPublic | BindingFlags.Static);
                Delegate handlers = key == null ? null : events[key.GetValue(null)];
                if (handlers == null) continue;
                foreach (Delegate handler in handlers.GetInvocationList().Where(d => d.Target != null && d.Target.GetType().Name.EndsWith("WindowManager")))
                    typeof(Form).GetEvent(name).RemoveEventHandler(form, handler);
            }
        }

        public void BeginInit() { }
        public void EndInit() { }

        private void Attach()
        {
            if (client != null || mdiParent == null) return;
            client = mdiParent.Controls.OfType<MdiClient>().FirstOrDefault();
            if (client == null) return;
            strip = new TabStrip(this);
            mdiParent.Controls.Add(strip);
            // Docked after the form's bars and panels, so that the strip spans the MDI client area alone.
            strip.BringToFront();
            client.ControlAdded += (s, e) => { if (e.Control is Form) AddPage((Form)e.Control); };
            client.ControlRemoved += (s, e) => { if (e.Control is Form) RemovePage((Form)e.Control); };
            client.Resize += (s, e) => FitPages();
            mdiParent.MdiChildActivate += (s, e) =>
            {
                strip.Invalidate();
                if (mdiParent.IsHandleCreated) mdiParent.BeginInvoke((Action<bool>)SyncActivation, false);
            };
            foreach (Form child in client.Controls.OfType<Form>()) AddPage(child);
        }

        private void AddPage(Form child)
        {
            if (pages.Any(p => p.MdiChild == child)) return;
            pages.Add(new XtraMdiTabPage(child));
            child.FormBorderStyle = FormBorderStyle.None;
            child.StartPosition = FormStartPosition.Manual;
            child.WindowState = FormWindowState.Normal;
            child.TextChanged += ChildChanged;
            child.VisibleChanged += ChildChanged;
            child.Activated += ChildActivated;
            UpdateStrip();
        }

        private void RemovePage(Form child)
        {
            pages.RemoveAll(p => p.MdiChild == child);
            child.TextChanged -= ChildChanged;
            child.VisibleChanged -= ChildChanged;
            child.Activated -= ChildActivated;
            UpdateStrip();
            if (mdiParent.IsHandleCreated) mdiParent.BeginInvoke((Action<bool>)SyncActivation, true);
        }

        private void ChildActivated(object sender, EventArgs e) { lastActivated = (Form)sender; }

        // Mono does not always raise Activated on the MDI child it activates, nor MdiChildActivate when the active
        // child leaves; the program follows the tabs through both, so they are raised here when missing.
        private void SyncActivation(bool parentToo)
        {
            Form child = mdiParent.ActiveMdiChild;
            if (child == null || child == lastActivated) return;
            if (parentToo) Raise(mdiParent, "OnMdiChildActivate");
            Raise(child, "OnActivated");
        }

        private static void Raise(Form form, string method)
        {
            typeof(Form).GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { EventArgs.Empty });
        }

        private void ChildChanged(object sender, EventArgs e)
        {
            FitPages();
            strip.Invalidate();
        }

        // Each page fills the MDI client area.
        private void FitPages()
        {
            foreach (XtraMdiTabPage page in pages) page.MdiChild.Bounds = client.ClientRectangle;
        }

        private void UpdateStrip()
        {
            strip.Visible = pages.Count > 0 && ((IXtraTabProperties)this).ShowTabHeader != DefaultBoolean.False;
            FitPages();
            strip.Invalidate();
        }

        // The page headers: a click selects the page, the cross closes it (the one at the strip's end closes the
        // selected page), a double click or dragging a header off the strip floats the page.
        private class TabStrip : Control
        {
            private readonly XtraTabbedMdiManager owner;
            private XtraMdiTabPage pressed;
            private Form dragged;
            private Font bold;

            public TabStrip(XtraTabbedMdiManager owner)
            {
                this.owner = owner;
                Dock = DockStyle.Top;
                Height = 24;
                SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint, true);
            }

            /// <summary>
            /// Only the Close flag of HeaderButtons is honoured; Prev and Next draw nothing, so
            /// headers past the strip's right edge cannot be scrolled into view, unlike DevExpress,
            /// which shows scroll buttons for them.
            /// </summary>
            private Rectangle HeaderClose { get { return (owner.HeaderButtons & TabButtons.Close) != 0 ? new Rectangle(Width - 20, 4, 16, 16) : Rectangle.Empty; } }

            private bool HasClose(XtraMdiTabPage page)
            {
                ClosePageButtonShowMode mode = owner.ClosePageButtonShowMode;
                return mode == ClosePageButtonShowMode.InAllTabPageHeaders
                    || (mode != ClosePageButtonShowMode.Default && page.MdiChild == owner.mdiParent.ActiveMdiChild);
            }

            private XtraMdiTabPage PageAt(Point p) { return owner.pages.FirstOrDefault(page => page.Header.Contains(p)); }

            protected override void OnPaint(PaintEventArgs e)
            {
                Graphics g = e.Graphics;
                g.Clear(SystemColors.Control);
                g.DrawLine(SystemPens.ControlDark, 0, Height - 1, Width, Height - 1);
                int x = 2;
                foreach (XtraMdiTabPage page in owner.pages)
                {
                    bool active = page.MdiChild == owner.mdiParent.ActiveMdiChild;
                    int width = TextRenderer.MeasureText(page.Text, Font).Width + 12;
                    page.CloseButton = HasClose(page) ? new Rectangle(x + width - 2, 6, 12, 12) : Rectangle.Empty;
                    page.Header = new Rectangle(x, 2, width + (page.CloseButton.IsEmpty ? 0 : 14), Height - 2);
                    g.FillRectangle(active ? SystemBrushes.Window : SystemBrushes.ControlLight, page.Header);
                    g.DrawRectangle(SystemPens.ControlDark, page.Header);
                    TextRenderer.DrawText(g, page.Text, active ? bold ?? (bold = new Font(Font, FontStyle.Bold)) : Font, new Rectangle(x + 6, 2, width - 6, Height - 2),
                        SystemColors.ControlText, TextFormatFlags.VerticalCenter | TextFormatFlags.Left);
                    DrawCross(g, page.CloseButton);
                    x = page.Header.Right + 1;
                }
                DrawCross(g, HeaderClose);
            }

            private static void DrawCross(Graphics g, Rectangle r)
            {
                if (r.IsEmpty) return;
                r.Inflate(-3, -3);
                using (Pen pen = new Pen(SystemColors.ControlText, 2))
                {
                    g.DrawLine(pen, r.Left, r.Top, r.Right, r.Bottom);
                    g.DrawLine(pen, r.Left, r.Bottom, r.Right, r.Top);
                }
            }

            protected override void OnMouseDown(MouseEventArgs e)
            {
                base.OnMouseDown(e);
                if (e.Button != MouseButtons.Left) return;
                XtraMdiTabPage page = PageAt(e.Location);
                if (HeaderClose.Contains(e.Location)) owner.mdiParent.ActiveMdiChild?.Close();
                else if (page != null && page.CloseButton.Contains(e.Location)) page.MdiChild.Close();
                else if (page != null)
                {
                    page.MdiChild.Activate();
                    pressed = page;
                }
            }

            // A header dragged well above or below the strip floats, and the window follows the pointer until the
            // button is let go.
            protected override void OnMouseMove(MouseEventArgs e)
            {
                base.OnMouseMove(e);
                Point at = PointToScreen(new Point(e.X - 40, e.Y - 10));
                if (dragged != null && dragged.MdiParent == null && !dragged.IsDisposed) dragged.Location = at;
                if (pressed == null || e.Button != MouseButtons.Left || owner.FloatOnDrag != DefaultBoolean.True || (e.Y > -30 && e.Y < Height + 30)) return;
                XtraMdiTabPage page = pressed;
                pressed = null;
                owner.Float(page, at);
                if (page.MdiChild.MdiParent == null) dragged = page.MdiChild;
            }

            protected override void OnMouseUp(MouseEventArgs e)
            {
                base.OnMouseUp(e);
                pressed = null;
                dragged = null;
            }

            protected override void OnMouseDoubleClick(MouseEventArgs e)
            {
                base.OnMouseDoubleClick(e);
                XtraMdiTabPage page = PageAt(e.Location);
                if (page != null && owner.FloatOnDoubleClick == DefaultBoolean.True && !page.CloseButton.Contains(e.Location))
                    owner.Float(page, owner.client.PointToScreen(new Point(10, 10)));
            }
        }
    }
}
