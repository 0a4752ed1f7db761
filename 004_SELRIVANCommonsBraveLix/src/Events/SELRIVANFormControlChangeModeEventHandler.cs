/*
 * Signature for handlers of change-mode events, receiving SELRIVANFormControlChangeModeEventArgs.
 */
namespace SELRIVAN.Commons.BraveLix.Events
{
    public delegate void SELRIVANFormControlChangeModeEventHandler(object sender, SELRIVANFormControlChangeModeEventArgs e);
}
