/*
 * Signature for handlers of register events, receiving SELRIVANFormControlRegisterEventArgs.
 */
namespace SELRIVAN.Commons.BraveLix.Events
{
    public delegate void SELRIVANFormControlRegisterEventHandler(object sender, SELRIVANFormControlRegisterEventArgs e);
}
