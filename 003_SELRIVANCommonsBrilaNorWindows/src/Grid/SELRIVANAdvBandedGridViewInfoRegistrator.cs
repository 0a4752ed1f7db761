using System.Windows.Forms;

using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.ViewInfo;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Registrator;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Base.Handler;
using DevExpress.XtraGrid.Views.Base.ViewInfo;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraGrid.Views.BandedGrid.ViewInfo;

using DevExpress.XtraEditors.Repository;
using SELRIVAN.Commons.BrilaNor.Common;

namespace SELRIVAN.Commons.BrilaNor.Windows.Grid {
    /// <summary>
    /// SELRIVANAdvBandedGridView
    /// </summary>
    public class SELRIVANAdvBandedGridViewInfoRegistrator : AdvBandedGridInfoRegistrator {
        /// <summary>
        /// ViewName
        /// </summary>
        public override string ViewName {
            // Must equal the ViewName of SELRIVANAdvBandedGridView so the grid links this
            // registrator to that view.
            get { return "SELRIVANAdvBandedGridView"; }
        }

        /// <summary>
        /// CreateView
        /// </summary>
        /// <param name="grid">grid</param>
        /// <returns>BaseView</returns>
        public override BaseView CreateView(DevExpress.XtraGrid.GridControl grid) {
            // Every view built through this registration is the custom banded view.
            return new SELRIVANAdvBandedGridView(grid);
        }
        /// <summary>
        /// CreateViewInfo
        /// </summary>
        /// <param name="view">view</param>
        /// <returns>BaseViewInfo</returns>
        public override BaseViewInfo CreateViewInfo(BaseView view) {
            // The "as" cast gives null for a view of any other type. The view info must match the
            // view created above.
            return new SELRIVANAdvBandedGridViewViewInfo(view as SELRIVANAdvBandedGridView);
        }
        /// <summary>
        /// CreateHandler
        /// </summary>
        /// <param name="view">view</param>
        /// <returns>BaseViewHandler</returns>
        public override BaseViewHandler CreateHandler(BaseView view) {
            // The handler is paired with the same custom view type. The cast gives null for any
            // other view.
            return new SELRIVANAdvBandedGridViewHandler(view as SELRIVANAdvBandedGridView);
        }
    }
}
