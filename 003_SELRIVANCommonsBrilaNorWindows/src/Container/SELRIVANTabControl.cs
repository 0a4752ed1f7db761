/*
 * A tab control that paints its own tab headers. The constructor switches to fixed-size owner
 * drawing, and OnDrawItem then fills each header with one colour kept in this class and draws the
 * page's text centred in another.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace SELRIVAN.Commons.BrilaNor.Windows.Container
{
    /// <summary>
    /// SELRIVANTabControl の概要の説明です
    /// </summary>
    public class SELRIVANTabControl : TabControl
    {
        #region フィールド
        /// <summary>
        /// These fields back the BackColor and ForeColor members below, which hide the inherited
        /// Control properties. Header painting therefore uses these colours, not the control's own.
        /// </summary>
        Color _BackColor = Color.FromKnownColor(KnownColor.Control);
        Color _ForeColor = Color.FromKnownColor(KnownColor.WindowText);

        #endregion

        #region コンストラクタ
        public SELRIVANTabControl()
        {            
            // Tabs raise DrawItem only in an owner-draw mode, so without this setting the
            // OnDrawItem override would not paint the headers.
            this.DrawMode = TabDrawMode.OwnerDrawFixed;
        }
	    #endregion

        #region プロパティ

        public Color BackColor
        {
            get
            {
                return this._BackColor;
            }
            set
            {
                this._BackColor = value;
            }
        }
        public Color ForeColor
        {
            get
            {
                return this._ForeColor;
            }
            set
            {
                this._ForeColor = value;
            }
        }
        #endregion

        protected override void OnDrawItem(DrawItemEventArgs e)
        {           
            // Any exception during painting is caught and ignored. The base DrawItem handling
            // still runs after the catch.
            try
            {
                Brush brushFG = new SolidBrush(this.ForeColor);
                Brush brushBG = new SolidBrush(this.BackColor);

                StringFormat sf = new StringFormat();
                sf.Alignment = StringAlignment.Center;
                sf.LineAlignment = StringAlignment.Center;

                // e.Index identifies which tab page's header is being drawn, so its Text becomes
                // the label.
                string label = this.TabPages[e.Index].Text;                             
                
                e.Graphics.FillRectangle(brushBG, e.Bounds);
                e.Graphics.DrawString(label, e.Font, brushFG, e.Bounds,sf);
            }
            catch
            {
                
            }
            base.OnDrawItem(e);
        }
    }
}
