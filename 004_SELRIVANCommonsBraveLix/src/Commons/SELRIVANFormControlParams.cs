using System.Collections;
using SELRIVAN.Commons.ElreVel.Commons;

namespace SELRIVAN.Commons.BraveLix.Commons
{
    /// <summary>
    /// フォームを開く時に渡すパラメータ（フォームモードとコード一覧）
    /// </summary>
    public class SELRIVANFormControlParams
    {
        private SELRIVANCommon.FormModeEnum _FormMode;
        private Hashtable _Codes;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="formMode">フォームモード</param>
        /// <param name="codes">コード一覧（例：「MainMenuForm」＝メインメニューフォームの登録名）</param>
        public SELRIVANFormControlParams(SELRIVANCommon.FormModeEnum formMode, Hashtable codes)
        {
            _FormMode = formMode;
            _Codes = codes;
        }

        /// <summary>
        /// フォームモードを取得します。
        /// </summary>
        public SELRIVANCommon.FormModeEnum FormMode
        {
            get { return _FormMode; }
        }

        /// <summary>
        /// コード一覧を取得します。
        /// </summary>
        public Hashtable Codes
        {
            get { return _Codes; }
        }
    }
}
