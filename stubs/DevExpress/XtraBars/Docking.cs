// Stand-in for the DevExpress WinForms library, written for this project over System.Windows.Forms.
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using DevExpress.Utils;

namespace DevExpress.XtraBars.Docking
{
    public enum DockingStyle { Float, Top, Bottom, Left, Right, Fill }
    public enum DockVisibility { Visible, Hidden, AutoHide }

    public class DockPanelCollection : NotifyList<DockPanel> { }
    public class StringsCollection : NotifyList<string> { }

    // Holds the dock panels of a form (the panels themselves are in the form's Controls). The layout is XML:
    // <DockLayout Version=""><Panel ID="guid" Name="…" Dock="Left" Visibility="Visible" Width="225" Height="200" /></DockLayout>
    public class DockManager : Component, ISupportInitialize
    {
        // The designer gives the manager no layout version, so its layouts carry an empty one.
        private const string LayoutVersion = "";
        public ContainerControl Form { get; set; }
        public DockPanelCollection RootPanels { get; } = new DockPanelCollection();
        public StringsCollection TopZIndexControls { get; } = new StringsCollection();
        public event LayoutUpgadeEventHandler LayoutUpgrade;

        // Writes each panel's visibility, side and docked size.
        public void SaveLayoutToStream(Stream stream)
        {
            using (XmlWriter writer = XmlWriter.Create(stream, new XmlWriterSettings { Encoding = new UTF8Encoding(false), Indent = true }))
            {
                writer.WriteStartElement("DockLayout");
                writer.WriteAttributeString("Version", LayoutVersion);
                foreach (DockPanel panel in RootPanels)
                {
                    writer.WriteStartElement("Panel");
                    writer.WriteAttributeString("ID", panel.ID.ToString());
                    writer.WriteAttributeString("Name", panel.Name);
                    writer.WriteAttributeString("Dock", panel.Dock.ToString());
                    writer.WriteAttributeString("Visibility", panel.Visibility.ToString());
                    writer.WriteAttributeString("Width", panel.DockedSize.Width.ToString());
                    writer.WriteAttributeString("Height", panel.DockedSize.Height.ToString());
                    writer.WriteEndElement();
                }
                writer.WriteEndElement();
            }
        }

        // Puts back what SaveLayoutToStream wrote; a layout of another version (or of no known kind) raises LayoutUpgrade.
        public void RestoreLayoutFromStream(Stream stream)
        {
            XmlDocument document = new XmlDocument();
            document.Load(stream);
            XmlElement root = document.DocumentElement;
            if (root.Name == "DockLayout")
            {
                foreach (XmlElement item in root.SelectNodes("Panel"))
                {
                    DockPanel panel = RootPanels.FirstOrDefault(p => p.ID.ToString() == item.GetAttribute("ID"));
                    if (panel == null) continue;
                    panel.Dock = (DockingStyle)Enum.Parse(typeof(DockingStyle), item.GetAttribute("Dock"));
                    panel.DockedSize = new Size(int.Parse(item.GetAttribute("Width")), int.Parse(item.GetAttribute("Height")));
                    panel.Visibility = (DockVisibility)Enum.Parse(typeof(DockVisibility), item.GetAttribute("Visibility"));
                }
            }
            string version = root.HasAttribute("Version") ? root.GetAttribute("Version") : null;
            if (version != LayoutVersion) LayoutUpgrade?.Invoke(this, new LayoutUpgadeEventArgs(version));
        }

        public void BeginInit() { }
        public void EndInit() { }
    }

    // A panel docked at a side of the form: a caption bar with its Text, a pin (auto-hide) and a close button, the
    // contents below and a splitter on the inner edge. Auto-hidden, it shrinks to a strip with the caption that opens
    // the panel while the pointer is over it.
    public class DockPanel : Panel
    {
        private const int CaptionHeight = 20, SplitterWidth = 4, StripWidth = 22;
        private DockingStyle dock;
        private DockVisibility visibility;
        private Size originalSize, dockedSize = new Size(200, 200);
        private bool collapsed;
        private int dragFrom = -1, dragSize;
        private readonly Timer autoHideTimer = new Timer { Interval = 300 };

        public DockPanel()
        {
            SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint, true);
            autoHideTimer.Tick += (s, e) =>
            {
                if (MouseButtons == MouseButtons.None && !RectangleToScreen(ClientRectangle).Contains(MousePosition)) HideImmediately();
            };
            ApplyLayout();
        }

        public Guid ID { get; set; }
        public Size FloatSize { get; set; }
        public Size OriginalSize
        {
            get { return originalSize; }
            set { originalSize = value; DockedSize = value; }
        }

        // The size the panel has docked and open (its width at a left or right side).
        internal Size DockedSize
        {
            get { return dockedSize; }
            set { dockedSize = value; ApplyLayout(); }
        }

        public new DockingStyle Dock
        {
            get { return dock; }
            set { dock = value; ApplyLayout(); }
        }

        public DockVisibility Visibility
        {
            get { return visibility; }
            set
            {
                visibility = value;
                collapsed = value == DockVisibility.AutoHide;
                Visible = value != DockVisibility.Hidden;
                ApplyLayout();
            }
        }

        // An auto-hidden panel that is open slides away at once.
        public void HideImmediately()
        {
            if (visibility != DockVisibility.AutoHide) return;
            collapsed = true;
            ApplyLayout();
        }

        private bool Vertical { get { return dock == DockingStyle.Left || dock == DockingStyle.Right; } }

        // The open panel without its splitter: the caption and the contents.
        private Rectangle Inner
        {
            get { return Rectangle.FromLTRB(Padding.Left, Padding.Top - CaptionHeight, ClientSize.Width - Padding.Right, ClientSize.Height - Padding.Bottom); }
        }

        private Rectangle CloseButton { get { Rectangle r = Inner; return new Rectangle(r.Right - 18, r.Top + 2, 16, 16); } }
        private Rectangle PinButton { get { Rectangle r = CloseButton; r.Offset(-18, 0); return r; } }
        private bool OnSplitter(Point p) { return !collapsed && dock != DockingStyle.Fill && dock != DockingStyle.Float && !Inner.Contains(p); }

        // Docks the panel at its side with its size; the caption and splitter are kept out of the contents' area,
        // which is empty while the panel is an auto-hide strip.
        private void ApplyLayout()
        {
            base.Dock = dock == DockingStyle.Left ? DockStyle.Left : dock == DockingStyle.Right ? DockStyle.Right
                : dock == DockingStyle.Top ? DockStyle.Top : dock == DockingStyle.Bottom ? DockStyle.Bottom
                : dock == DockingStyle.Fill ? DockStyle.Fill : DockStyle.None;
            if (Vertical) Width = collapsed ? StripWidth : dockedSize.Width;
            else if (dock != DockingStyle.Fill) Height = collapsed ? StripWidth : dockedSize.Height;
            Padding = collapsed ? new Padding(StripWidth, StripWidth, 0, 0)
                : new Padding(dock == DockingStyle.Right ? SplitterWidth : 0, CaptionHeight + (dock == DockingStyle.Bottom ? SplitterWidth : 0),
                    dock == DockingStyle.Left ? SplitterWidth : 0, dock == DockingStyle.Top ? SplitterWidth : 0);
            autoHideTimer.Enabled = visibility == DockVisibility.AutoHide && !collapsed;
            Invalidate();
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics g = e.Graphics;
            if (collapsed)
            {
                g.FillRectangle(SystemBrushes.ControlDark, ClientRectangle);
                if (Vertical)
                {
                    g.TranslateTransform(StripWidth - 3, 6);
                    g.RotateTransform(90);
                }
                g.DrawString(Text, Font, SystemBrushes.ControlLightLight, Vertical ? 0 : 6, Vertical ? 0 : 3);
                g.ResetTransform();
                return;
            }
            Rectangle inner = Inner, caption = new Rectangle(inner.Left, inner.Top, inner.Width, CaptionHeight);
            g.FillRectangle(SystemBrushes.ControlDark, ClientRectangle);
            g.FillRectangle(SystemBrushes.ActiveCaption, caption);
            TextRenderer.DrawText(g, Text, Font, new Rectangle(caption.Left + 4, caption.Top, caption.Width - 44, caption.Height),
                SystemColors.ActiveCaptionText, TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
            using (Pen pen = new Pen(SystemColors.ActiveCaptionText, 2))
            {
                Rectangle x = CloseButton;
                x.Inflate(-4, -4);
                g.DrawLine(pen, x.Left, x.Top, x.Right, x.Bottom);
                g.DrawLine(pen, x.Left, x.Bottom, x.Right, x.Top);
                // The pin: upright while docked, lying while auto-hidden.
                Rectangle p = PinButton;
                if (visibility == DockVisibility.AutoHide) g.DrawLines(pen, new[] { new Point(p.Left + 3, p.Top + 8), new Point(p.Right - 3, p.Top + 8), new Point(p.Right - 3, p.Top + 5), new Point(p.Right - 3, p.Top + 11) });
                else g.DrawLines(pen, new[] { new Point(p.Left + 8, p.Bottom - 3), new Point(p.Left + 8, p.Top + 3), new Point(p.Left + 5, p.Top + 3), new Point(p.Left + 11, p.Top + 3) });
            }
        }

        protected override void OnMouseEnter(EventArgs e)
        {
            base.OnMouseEnter(e);
            if (collapsed)
            {
                collapsed = false;
                ApplyLayout();
            }
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            if (collapsed) OnMouseEnter(e);
            else if (OnSplitter(e.Location))
            {
                dragFrom = Along(e);
                dragSize = Vertical ? Width : Height;
            }
            else if (CloseButton.Contains(e.Location)) Visibility = DockVisibility.Hidden;
            else if (PinButton.Contains(e.Location)) Visibility = visibility == DockVisibility.AutoHide ? DockVisibility.Visible : DockVisibility.AutoHide;
        }

        // Dragging the splitter resizes the panel.
        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            Cursor = OnSplitter(e.Location) || dragFrom >= 0 ? (Vertical ? Cursors.SizeWE : Cursors.SizeNS) : Cursors.Default;
            DragSplitter(e);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            DragSplitter(e);
            dragFrom = -1;
        }

        private int Along(MouseEventArgs e) { Point p = PointToScreen(e.Location); return Vertical ? p.X : p.Y; }

        private void DragSplitter(MouseEventArgs e)
        {
            if (dragFrom < 0) return;
            int moved = Along(e) - dragFrom;
            int size = Math.Max(2 * StripWidth, dragSize + (dock == DockingStyle.Left || dock == DockingStyle.Top ? moved : -moved));
            DockedSize = Vertical ? new Size(size, dockedSize.Height) : new Size(dockedSize.Width, size);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) autoHideTimer.Dispose();
            base.Dispose(disposing);
        }
    }

    // The contents of a dock panel; it fills the panel below the caption.
    public class ControlContainer : Panel
    {
        public ControlContainer() { base.Dock = DockStyle.Fill; }
    }
}
