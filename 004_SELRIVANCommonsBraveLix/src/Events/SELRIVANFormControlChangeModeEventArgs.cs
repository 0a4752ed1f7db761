/*
 * Carries the form mode that a mode change moved to, fixed when the event args are built and read
 * back through FormMode.
 */
using SELRIVAN.Commons.ElreVel.Commons;
using SELRIVAN.Commons.ElreVel.Events;

namespace SELRIVAN.Commons.BraveLix.Events
{
    /// <summary>
    /// モード変更イベントの引数
    /// </summary>
    public class SELRIVANFormControlChangeModeEventArgs : SELRIVANEventArgs
    {
        /// <summary>
        /// Set only by the constructor and never changed, so every handler of one event sees the
        /// same mode.
        /// </summary>
        private SELRIVANCommon.FormModeEnum _FormMode;

        /// <param name="formMode">変更後のフォームモード</param>
        public SELRIVANFormControlChangeModeEventArgs(SELRIVANCommon.FormModeEnum formMode)
        {
            _FormMode = formMode;
        }

        /// <summary>
        /// 変更後のフォームモードを取得します。
        /// </summary>
        public SELRIVANCommon.FormModeEnum FormMode
        {
            get { return _FormMode; }
        }
    }
}
