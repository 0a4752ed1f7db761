/*
 * Contract for a data control that is opened with SELRIVANFormControlParams, raises register and
 * action events, and exposes its main SELRIVANFormControlSet.
 */
using SELRIVAN.Commons.BraveLix.Commons;
using SELRIVAN.Commons.BraveLix.Events;

namespace SELRIVAN.Commons.BraveLix.Interfaces.Controls
{
    public interface IMBCDBControlBase
    {
        event SELRIVANFormControlRegisterEventHandler OnRegister;
        event SELRIVANFormControlActionEventHandler OnAction;
        bool OpenControl(SELRIVANFormControlParams formParams);
        SELRIVANFormControlSet GetMainFormControlSet();
    }
}
