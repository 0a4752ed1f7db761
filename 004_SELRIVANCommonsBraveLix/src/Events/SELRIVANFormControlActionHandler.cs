/*
 * Signature for handlers of form-control action events, receiving
 * SELRIVANFormControlActionEventArgs.
 */
namespace SELRIVAN.Commons.BraveLix.Events
{
    public delegate void SELRIVANFormControlActionEventHandler(object sender, SELRIVANFormControlActionEventArgs e);
}
