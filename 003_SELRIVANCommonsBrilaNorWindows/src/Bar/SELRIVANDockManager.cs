/*
 * Subclasses the DevExpress dock manager under its own type; the constructor only calls the base
 * constructor.
 */
using DevExpress.XtraBars.Docking;
using System.ComponentModel.Design;
using DevExpress.XtraBars;

namespace SELRIVAN.Commons.BrilaNor.Windows.Bar
{
	/// <summary>
	/// SELRIVANDockManager の概要の説明です
	/// </summary>
	public class SELRIVANDockManager : DockManager
	{
        public SELRIVANDockManager()
            :base()
		{
		}
	}
}
