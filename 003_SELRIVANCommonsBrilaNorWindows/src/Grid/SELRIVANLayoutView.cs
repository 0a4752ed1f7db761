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
using DevExpress.XtraGrid.Views.Layout;
using DevExpress.XtraGrid.Views.Layout.Handler;
using DevExpress.XtraGrid.Views.Layout.ViewInfo;
using DevExpress.XtraEditors.Repository;
using SELRIVAN.Commons.BrilaNor.Common;

namespace SELRIVAN.Commons.BrilaNor.Windows.Grid {
    /// <summary>
    /// SELRIVANLayoutView
    /// </summary>
    public class SELRIVANLayoutViewInfoRegistrator : LayoutViewInfoRegistrator {
        /// <summary>
        /// ViewName
        /// </summary>
        public override string ViewName {
            // Must equal SELRIVANLayoutView.ViewName so the grid can match this registrator to the
            // view it creates.
            get { return "SELRIVANLayoutView"; }
        }
        /// <summary>
        /// CreateView
        /// </summary>
        /// <param name="grid">grid</param>
        /// <returns>BaseView</returns>
        public override BaseView CreateView(DevExpress.XtraGrid.GridControl grid) {
            // Returns the custom view, so views created through this registration get the custom
            // ViewName.
            return new SELRIVANLayoutView(grid);
        }
        /// <summary>
        /// CreateViewInfo
        /// </summary>
        /// <param name="view">view</param>
        /// <returns>BaseViewInfo</returns>
        public override BaseViewInfo CreateViewInfo(BaseView view) {
            // The "as" cast passes null when the view is not an SELRIVANLayoutView.
            return new SELRIVANLayoutViewInfo(view as SELRIVANLayoutView);
        }
        /// <summary>
        /// CreateHandler
        /// </summary>
        /// <param name="view">view</param>
        /// <returns>BaseViewHandler</returns>
        public override BaseViewHandler CreateHandler(BaseView view) {
            // The handler is created for the same view type. With any other view, the cast gives
            // null.
            return new SELRIVANLayoutHandler(view as SELRIVANLayoutView);
        }
    }

    /// <summary>
    /// SELRIVANLayoutView
    /// </summary>
    public class SELRIVANLayoutView : LayoutView {
        /// <summary>
        /// New a instance of SELRIVANLayoutView
        /// </summary>
        public SELRIVANLayoutView() : this(null) { }
        /// <summary>
        /// New a instance of SELRIVANLayoutView
        /// </summary>
        /// <param name="grid">grid</param>
        public SELRIVANLayoutView(DevExpress.XtraGrid.GridControl grid) : base(grid) { }
        /// <summary>
        /// ViewName
        /// </summary>
        protected override string ViewName {
            // Must stay equal to the registrator's ViewName.
            get { return "SELRIVANLayoutView"; }
        }
    }

    /// <summary>
    /// SELRIVANLayoutHandler
    /// </summary>
    public class SELRIVANLayoutHandler : LayoutViewHandler {
        /// <summary>
        /// New a instance of SELRIVANLayoutHandler
        /// </summary>
        /// <param name="layoutView">layoutView</param>
        public SELRIVANLayoutHandler(LayoutView layoutView) : base(layoutView) { }
    }

    /// <summary>
    /// SELRIVANLayoutViewInfo
    /// </summary>
    public class SELRIVANLayoutViewInfo : LayoutViewInfo {
        /// <summary>
        /// New a instance of SELRIVANLayoutViewInfo
        /// </summary>
        /// <param name="layoutView">layoutView</param>
        public SELRIVANLayoutViewInfo(LayoutView layoutView) : base(layoutView) { }
    }

}
