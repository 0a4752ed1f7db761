// Stand-in for the DevExpress WinForms library, written for this project over System.Windows.Forms.
using System;
using System.ComponentModel;
using DevExpress.Utils;

namespace DevExpress.LookAndFeel
{
    public enum LookAndFeelStyle { Flat, UltraFlat, Style3D, Office2003, Skin }

    // The look and feel chosen for the program: kept, and readable back.
    public class UserLookAndFeel
    {
        public static UserLookAndFeel Default { get; } = new UserLookAndFeel();
        public LookAndFeelStyle Style { get; private set; } = LookAndFeelStyle.Skin;
        public string SkinName { get; private set; } = Skins.SkinManager.DefaultSkinName;
        public bool UseWindowsXPTheme { get; private set; }
        public event EventHandler StyleChanged;
        public void Reset() { Set(LookAndFeelStyle.Skin, Skins.SkinManager.DefaultSkinName, false); }
        public void SetFlatStyle() { Set(LookAndFeelStyle.Flat, SkinName, false); }
        public void SetUltraFlatStyle() { Set(LookAndFeelStyle.UltraFlat, SkinName, false); }
        public void SetStyle3D() { Set(LookAndFeelStyle.Style3D, SkinName, false); }
        public void SetOffice2003Style() { Set(LookAndFeelStyle.Office2003, SkinName, false); }
        public void SetWindowsXPStyle() { Set(Style, SkinName, true); }
        public void SetSkinStyle(string skinName) { Set(LookAndFeelStyle.Skin, skinName, false); }
        private void Set(LookAndFeelStyle style, string skinName, bool xp)
        {
            Style = style;
            SkinName = skinName;
            UseWindowsXPTheme = xp;
            StyleChanged?.Invoke(this, EventArgs.Empty);
        }
    }

    public class DefaultLookAndFeel : Component
    {
        public UserLookAndFeel LookAndFeel { get { return UserLookAndFeel.Default; } }
    }
}

namespace DevExpress.Skins
{
    public class SkinContainer
    {
        public SkinContainer(string skinName) { SkinName = skinName; }
        public string SkinName { get; }
    }

    public class SkinContainerCollection : NotifyList<SkinContainer> { }

    public class SkinManager
    {
        internal const string DefaultSkinName = "Caramel";
        public static SkinManager Default { get; } = new SkinManager();
        public SkinContainerCollection Skins { get; } = new SkinContainerCollection();
        private SkinManager()
        {
            // The list here is a fixed five names, and a SkinContainer keeps only its name,
            // whereas the library's SkinManager lists each skin that has been registered with it,
            // together with that skin's data.
            foreach (string name in new[] { DefaultSkinName, "Black", "Blue", "Lilian", "Money Twins" })
            {
                Skins.Add(new SkinContainer(name));
            }
        }
    }
}
