/*
 * Declares the handler signature for events that carry SELRIVANValueChangedEventArgs.
 */
namespace SELRIVAN.Commons.BrilaNor.Windows.Input
{
    public delegate void ValueChangedEventHandler(object sender, SELRIVANValueChangedEventArgs e);
}
