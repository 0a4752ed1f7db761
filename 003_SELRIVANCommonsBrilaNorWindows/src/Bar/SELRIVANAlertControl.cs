/*
 * Exposes the DevExpress alert-window component as a toolbox item under its own type, adding no
 * behaviour beyond calling the base constructor.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Alerter;
using DevExpress.XtraEditors;

namespace SELRIVAN.Commons.BrilaNor.Windows.Bar
{
    [ToolboxItem(true)]
    [ToolboxBitmap(typeof(BarManager), "Bitmaps256.AlertControl.bmp")]
    [Description("Supports displaying alert windows.")]
    public class SELRIVANAlertControl : AlertControl
    {
        public SELRIVANAlertControl()
            : base()
        {
        }
    }  
}
