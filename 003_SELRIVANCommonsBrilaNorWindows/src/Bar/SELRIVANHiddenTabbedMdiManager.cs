/*
 * Derives from the project's tabbed MDI manager and returns DefaultBoolean.False for ShowTabHeader
 * through an explicit IXtraTabProperties implementation. Code that reads this value through the
 * interface therefore sees tab headers as hidden.
 */
using DevExpress.Utils;
using DevExpress.XtraTab;

namespace SELRIVAN.Commons.BrilaNor.Windows.Bar
{
    /// <summary>
    /// SELRIVANHiddenTabbedMdiManager の概要の説明です
    /// </summary>
    public class SELRIVANHiddenTabbedMdiManager : SELRIVANTabbedMdiManager, IXtraTabProperties
    {
        public SELRIVANHiddenTabbedMdiManager()
            : base()
        {
        }

        #region IXtraTabProperties メンバ

        DefaultBoolean IXtraTabProperties.ShowTabHeader
        {
            get
            {
                return DefaultBoolean.False;
            }
        }

        #endregion
    }
}
