/*
 * Extends the DevExpress bar manager so that it builds no system menu for MDI child forms. On
 * first access, the overridden Helper property creates a helpers object and caches it. That object
 * supplies a custom MDI helper whose system-menu hook is empty. A separate static utility reads a
 * bar's on-screen bounds from its non-public view info by reflection.
 */
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.Drawing.Design;
using System.Reflection;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using DevExpress.LookAndFeel;
using DevExpress.Skins;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Utils;
using DevExpress.XtraBars.ViewInfo;
using DevExpress.XtraEditors;


namespace SELRIVAN.Commons.BrilaNor.Windows.Bar
{
    [DesignerCategory("Component"),
    Description("Allows you to create bars on forms."),
    ToolboxItem(true),
    ProvideProperty("PopupContextMenu", typeof(Control)),
    ToolboxBitmap(typeof(BarManager), "Bitmaps256.BarManager.bmp")]
    public class SELRIVANBarManager
      : BarManager
    {
        #region フィールド

        private SELRIVANBarManagerHelpers _Helpers;
        #endregion

        #region コンストラクタ

        public SELRIVANBarManager()
        {
        }

        public SELRIVANBarManager(System.ComponentModel.IContainer container)
  : this()
        {
            // Adding the manager to the designer container ties its lifetime to that container,
            // which disposes it along with the form's other components.
            container.Add(this);
        }
        #endregion

        #region プロパティ
        protected override DevExpress.XtraBars.Utils.BarManagerHelpers Helper
        {
            get
            {
                // Created on first access and cached, so every later read of Helper returns the
                // same helpers object and the same MDI helper inside it.
                if (_Helpers == null)
                {
                    _Helpers = new SELRIVANBarManagerHelpers(this);
                }
                return _Helpers;
            }
        }
        #endregion


        #region メソッド
        public static Rectangle GetBounds(DevExpress.XtraBars.Bar bar)
        {
            Rectangle rect = Rectangle.Empty;
            // ViewInfo is not public on Bar, so it is read through reflection. The result is cast
            // directly to BarControlViewInfo, whose Bounds is the rectangle returned.
            PropertyInfo info = bar.GetType().GetProperty(
                "ViewInfo",
                BindingFlags.Instance | BindingFlags.NonPublic);
            BarControlViewInfo viewInfo = (BarControlViewInfo)info.GetValue(bar, null);
            rect = viewInfo.Bounds;
            return rect;
        }
        #endregion
    }


    internal class SELRIVANBarManagerHelpers
    : BarManagerHelpers
    {
        #region フィールド
        private MyBarMdiHelper mdiHelper;

        #endregion

        #region コンストラクタ

        public SELRIVANBarManagerHelpers(DevExpress.XtraBars.BarManager manager)
            : base(manager)
        {
            // One MDI helper is built per helpers object, and the MdiHelper override hands out
            // that instance in place of the base one.
            this.mdiHelper = new MyBarMdiHelper(manager);
        }
        #endregion


        #region プロパティ
        /// <summary>Gets the mdi helper.</summary>
        /// <value>The MDI helper.</value>
        public override BarMdiHelper MdiHelper
        {
            get
            {
                return this.mdiHelper;
            }
        }
        #endregion
    }


    /// <summary>
    /// MyBarMdiHelper の概要の説明です
    /// </summary>
    internal class MyBarMdiHelper : BarMdiHelper
    {
        public MyBarMdiHelper(BarManager manager)
            : base(manager)
        {
        }

        /// <summary>
        /// Left empty so the base class's system menu for MDI child forms is never created.
        /// </summary>
        protected override void CreateMdiChildSystemMenu(Form childForm)
        {
        }
    }

}
