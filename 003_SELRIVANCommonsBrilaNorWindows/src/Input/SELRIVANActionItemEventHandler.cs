/*
 * Declares the handler signature for events that carry SELRIVANActionItemEventArgs.
 */
using System;

namespace SELRIVAN.Commons.BrilaNor.Windows.Input
{
    public delegate void SELRIVANActionItemEventHandler(Object sender, SELRIVANActionItemEventArgs e);
}
