using System;

namespace SELRIVAN.Commons.BrateLix.Commons
{
    /// <summary>
    /// プロトコル用設定（"SELRIVANSettings" として登録した設定クラスが実装した場合に使う）
    /// </summary>
    public interface IBrateLixettings
    {
        /// <summary>
        /// 名前の無い添付ファイルの書式（{0}に連番）
        /// </summary>
        string AttachmentDefaultFileFormat { get; }

        /// <summary>
        /// 受信タイムアウト
        /// </summary>
        TimeSpan DefaultRecieveTimeout { get; }

        /// <summary>
        /// 送信タイムアウト
        /// </summary>
        TimeSpan DefaultSendTimeout { get; }

        /// <summary>
        /// POP受信の既定のエンコーディング名
        /// </summary>
        string POPBaseEncoding { get; }
    }
}
