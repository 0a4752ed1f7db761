using SELRIVAN.Commons.ElreVel.Events;

namespace SELRIVAN.Commons.BraveLix.Events
{
    /// <summary>
    /// フォームコントロールのアクションイベントの引数
    /// </summary>
    public class SELRIVANFormControlActionEventArgs : SELRIVANEventArgs
    {
    }
}
