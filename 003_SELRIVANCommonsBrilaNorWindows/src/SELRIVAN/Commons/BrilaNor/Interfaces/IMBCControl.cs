/*
 * Defines the base control contract for tab stop and enabled state, and a read-only extension that
 * adds calls to end or cancel editing.
 */
namespace SELRIVAN.Commons.BrilaNor.Interfaces
{
    public interface IMBCControl
    {
        void SetTabStop(bool tabStop);
        void SetEnabled(bool enabled);
        bool IsEnabled();
    }
    
    public interface IMBCReadableControl : IMBCControl
    {
        void SetReadOnly(bool readOnly);
        bool IsReadOnly();
        void EndEditControl();
        void CancelEditControl();
    }    
}
