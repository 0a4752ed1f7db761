/*
 * Event data for a value change, carrying one flag that is set once in the constructor and
 * read-only afterwards, telling whether the change was marked as user-made.
 */
namespace SELRIVAN.Commons.BrilaNor.Windows.Input
{
    using System;

    public class SELRIVANValueChangedEventArgs : EventArgs
    {
        private bool _IsUserChanged = false;

        public SELRIVANValueChangedEventArgs(bool isUserChanged)
        {
            this._IsUserChanged = isUserChanged;
        }

        public bool IsUserChanged
        {
            get
            {
                return this._IsUserChanged;
            }
        }
    }
}
