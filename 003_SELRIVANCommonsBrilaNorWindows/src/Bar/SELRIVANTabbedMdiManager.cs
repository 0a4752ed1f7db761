/*
 * Subclasses the DevExpress tabbed MDI manager and gives it designer and toolbox attributes so it
 * can be placed on a form. Its two constructors forward to the base: one takes no arguments and
 * the other takes a component container.
 */
using DevExpress.XtraBars;
using System.ComponentModel.Design;
using System.ComponentModel;
using System.Drawing;
using DevExpress.XtraTabbedMdi;

namespace SELRIVAN.Commons.BrilaNor.Windows.Bar
{
	/// <summary>
	/// SELRIVANTabbedMdiManager の概要の説明です
	/// </summary>
    [DesignerCategory("Component"),
    Description("Provides centralized control over the multiple document interface (MDI) child forms that are parented to the form."),
    ToolboxItem(true),
    ToolboxBitmap(typeof(BarManager), "Bitmaps256.XtraTabbedMdiManager.bmp")]
	public class SELRIVANTabbedMdiManager : XtraTabbedMdiManager
	{
        public SELRIVANTabbedMdiManager()
            : base()
		{
		}

        public SELRIVANTabbedMdiManager(IContainer container)
            : base(container)
        {
        }
	}
}
