/*
 * Event data that carries a single object, set in the constructor and readable only through
 * ActionItem.
 */
using System;

namespace SELRIVAN.Commons.BrilaNor.Windows.Input
{
    public class SELRIVANActionItemEventArgs: EventArgs
    {
        private object _ActionItem;

        public SELRIVANActionItemEventArgs(object actionItem)
        {
            _ActionItem = actionItem;
        }

        public object ActionItem
        {
            get
            {
                return _ActionItem;
            }
        }
    }
}
