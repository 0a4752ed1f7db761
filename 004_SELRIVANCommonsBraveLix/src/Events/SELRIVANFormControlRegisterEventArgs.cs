using SELRIVAN.Commons.ElreVel.Events;

namespace SELRIVAN.Commons.BraveLix.Events
{
    /// <summary>
    /// フォームの状態機械の登録後イベントの引数
    /// </summary>
    public class SELRIVANFormControlRegisterEventArgs : SELRIVANEventArgs
    {
    }
}
