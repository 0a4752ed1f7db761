/*
 * Subclasses the DevExpress dock panel under its own type without adding or changing any
 * behaviour.
 */
using DevExpress.XtraBars.Docking;
using DevExpress.XtraBars;
using System.ComponentModel.Design;

namespace SELRIVAN.Commons.BrilaNor.Windows.Bar
{
	/// <summary>
	/// SELRIVANDockPanel の概要の説明です
	/// </summary>
	public class SELRIVANDockPanel : DockPanel
	{
        public SELRIVANDockPanel()
		{
		}
	}
}
