using System.Text;

using SELRIVAN.Commons.ElreVel.Exceptions;

namespace SELRIVAN.Commons.BrateLix.Exceptions
{
    /// <summary>
    /// 文字コードエラーの例外クラス
    /// </summary>
    public class SELRIVANEncodingException
        : SELRIVANException
    {
        #region Private Member

        /// <summary>
        /// 間違った文字コード
        /// </summary>
        private Encoding _WrongEncoding = null;

        /// <summary>
        /// 正しい文字コード
        /// </summary>
        private Encoding _RightEncoding = null;

        #endregion

        #region Public Property

        /// <summary>
        /// 間違った文字コードを参照する
        /// </summary>
        public Encoding WrongEncoding { get { return this._WrongEncoding; } }

        /// <summary>
        /// 正しい文字コードを参照する
        /// </summary>
        public Encoding RightEncoding { get { return this._RightEncoding; } }

        #endregion

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="message">メッセージ</param>
        /// <param name="wrongEncoding">間違った文字コード</param>
        /// <param name="rightEncoding">正しい文字コード</param>
        public SELRIVANEncodingException(string message, Encoding wrongEncoding, Encoding rightEncoding)
            : base(message)
        {
            // Either encoding may be null; the exception stores them as given.
            this._WrongEncoding = wrongEncoding;
            this._RightEncoding = rightEncoding;
        } // public SELRIVANEncodingException(string message, Encoding wrongEncoding, Encoding rightEncoding)
    } // public class SELRIVANEncodingException : SELRIVANException
} // SELRIVAN.Commons.BrateLix.Exceptions
