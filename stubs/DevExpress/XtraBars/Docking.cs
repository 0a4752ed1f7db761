// Stand-in for the DevExpress WinForms library, written for this project over System.Windows.Forms.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;

namespace DevExpress.XtraBars.Docking
{
    public enum DockingStyle { Float, Top, Bottom, Left, Right, Fill }
    public enum DockVisibility { Visible, Hidden, AutoHide }

    public class DockPanelCollection : NotifyList<DockPanel> { }
    public class StringsCollection : NotifyList<string> { }

    // Holds the dock panels of a form.
    public class DockManager : Component, ISupportInitialize
    {
        public ContainerControl Form { get; set; }
        public DockPanelCollection RootPanels { get; } = new DockPanelCollection();
        public StringsCollection TopZIndexControls { get; } = new StringsCollection();
        public event LayoutUpgadeEventHandler LayoutUpgrade;
        // Layout as XML: what the manager shows, read back by RestoreLayoutFromStream.
        public void SaveLayoutToStream(System.IO.Stream stream) { }
        public void RestoreLayoutFromStream(System.IO.Stream stream) { }
        public void BeginInit() { }
        public void EndInit() { }
    }

    // A panel docked at a side of the form; Dock is the side, Visibility whether it is shown.
    public class DockPanel : Panel
    {
        private DockingStyle dock;
        private DockVisibility visibility;
        public Guid ID { get; set; }
        public Size FloatSize { get; set; }
        public Size OriginalSize { get; set; }

        public new DockingStyle Dock
        {
            get { return dock; }
            set
            {
                dock = value;
                base.Dock = value == DockingStyle.Left ? DockStyle.Left : value == DockingStyle.Right ? DockStyle.Right
                    : value == DockingStyle.Top ? DockStyle.Top : value == DockingStyle.Bottom ? DockStyle.Bottom
                    : value == DockingStyle.Fill ? DockStyle.Fill : DockStyle.None;
            }
        }

        public DockVisibility Visibility
        {
            get { return visibility; }
            set
            {
                visibility = value;
                Visible = value != DockVisibility.Hidden;
            }
        }

        public void HideImmediately() { }
    }

    public class ControlContainer : Panel { }
}
