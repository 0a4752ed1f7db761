/*
 * Declares two plain enumerations whose members take implicit values counting up from zero.
 */
namespace MSTSCLib
{
    public enum __MIDL___MIDL_itf_mstsax_0267_0001
    {
        autoReconnectContinueAutomatic,
        autoReconnectContinueStop,
        autoReconnectContinueManual
    }

    public enum __MIDL_IMsRdpClient_0002
    {
        /// <summary>
        /// Declaration order sets the values: 0 here, 1 next.
        /// </summary>
        controlCloseCanProceed,
        controlCloseWaitForEvents
    }
}
