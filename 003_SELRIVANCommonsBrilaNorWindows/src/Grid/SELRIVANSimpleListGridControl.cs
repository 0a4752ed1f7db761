/*
 * Builds a grid control whose default view is a SELRIVANSimpleListGridView, created by name
 * through a registrator that the control adds to its list of available views. The registrator maps
 * that name to the view and builds its view info and handler. SelectedList and ClearSelectedList
 * pass through to the focused view only when it has that type, so other focused views make them do
 * nothing. The binding attributes expose DataSource and DataMember for complex data binding in the
 * designer.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using DevExpress.Utils;

using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Registrator;
using DevExpress.XtraGrid.Views.Base.ViewInfo;
using DevExpress.XtraGrid.Views.Base.Handler;
using DevExpress.XtraEditors.Controls;

namespace SELRIVAN.Commons.BrilaNor.Windows.Grid {
  /// <summary>
  /// These attributes show the control in the toolbox with the standard grid bitmap and mark
  /// DataSource and DataMember as its binding properties.
  /// </summary>
  [System.ComponentModel.Description("A data-aware control that displays data in one of several views, enables editing data, provides data filtering, sorting, grouping and summary calculation features.")]
  [System.ComponentModel.ToolboxItem(true)]
  [System.Drawing.ToolboxBitmap(typeof(GridControl), "Bitmaps256.GridControl.bmp")]
  [ComplexBindingProperties("DataSource", "DataMember")]
  public class SELRIVANSimpleListGridControl : SELRIVANGridControl {
    public SELRIVANSimpleListGridControl()
      : base() {
    }


    /// <summary>
    /// Reads and writes the focused view's list only when that view is an
    /// SELRIVANSimpleListGridView. Otherwise the getter returns null and the setter does nothing.
    /// </summary>
    [DefaultValue("")]
    public string SelectedList
    {
      get
      {
        string ret = null;
        BaseView view = this.FocusedView;
        if (view != null && view is SELRIVANSimpleListGridView)
        {
          SELRIVANSimpleListGridView simpleList = (SELRIVANSimpleListGridView)view;
          ret = simpleList.SelectedList;
        }
        return ret;
      }
      set {
        BaseView view = this.FocusedView;
        if (view != null && view is SELRIVANSimpleListGridView)
        {
          SELRIVANSimpleListGridView simpleList = (SELRIVANSimpleListGridView)view;
           simpleList.SelectedList = value;
        }
      }
    }

    /// <summary>
    /// Does nothing unless the focused view is an SELRIVANSimpleListGridView.
    /// </summary>
    public void ClearSelectedList() {
      BaseView view = this.FocusedView;
      if (view is SELRIVANSimpleListGridView) {
        SELRIVANSimpleListGridView simpleList = (SELRIVANSimpleListGridView)view;
        simpleList.ClearSelectedList();
      }
    }

    /// <summary>
    /// CreateView finds this name only through the registrator added in RegisterAvailableViewsCore.
    /// </summary>
    protected override BaseView CreateDefaultView() {
      return CreateView("SELRIVANSimpleListGridView");
    }

    /// <summary>
    /// The registrator must be added here so CreateView can find the "SELRIVANSimpleListGridView"
    /// name.
    /// </summary>
    protected override void RegisterAvailableViewsCore(InfoCollection collection) {
      base.RegisterAvailableViewsCore(collection);
      collection.Add(new SELRIVANSimpleListGridViewInfoRegistrator());
    }
    
  }
  /// <summary>
  /// Maps the view name to its view, view info and handler types.
  /// </summary>
  public class SELRIVANSimpleListGridViewInfoRegistrator : GridInfoRegistrator {
    public override string ViewName { get { return "SELRIVANSimpleListGridView"; } }
    public override BaseView CreateView(GridControl grid) { return new SELRIVANSimpleListGridView(grid); }
    /// <summary>
    /// The cast gives null when the view is of another type.
    /// </summary>
    public override BaseViewInfo CreateViewInfo(BaseView view) {
      return new SELRIVANSimpleListGridViewInfo(view as SELRIVANSimpleListGridView);
    }

    /// <summary>
    /// The cast gives null when the view is of another type.
    /// </summary>
    public override BaseViewHandler CreateHandler(BaseView view) {
      return new SELRIVANSimpleListGridHandler(view as SELRIVANSimpleListGridView);
    }

  }
}
