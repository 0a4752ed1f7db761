/*
 * Subclasses the DevExpress standalone bar dock control under its own type, adding no behaviour
 * beyond calling the base constructor.
 */
using DevExpress.XtraBars;
using System.Windows.Forms;

namespace SELRIVAN.Commons.BrilaNor.Windows.Bar
{
    /// <summary>
    /// SELRIVANStandaloneBarDockControl の概要の説明です
    /// </summary>
    public partial class SELRIVANStandaloneBarDockControl : StandaloneBarDockControl
    {
        public SELRIVANStandaloneBarDockControl()
          : base()
        {

        }
    }
}
