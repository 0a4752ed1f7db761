using SELRIVAN.Commons.ElreVel.Exceptions;

namespace SELRIVAN.Commons.BrateLix.Exceptions
{
    /// <summary>
    /// プロトコル関連の例外クラス
    /// </summary>
    public class SELRIVANProtocolException
        : SELRIVANException
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="message">メッセージ</param>
        public SELRIVANProtocolException(string message)
            : base(message)
        {
        } // public SELRIVANProtocolException(string message)
    } // public class SELRIVANProtocolException : SELRIVANException
} // SELRIVAN.Commons.BrateLix.Exceptions
