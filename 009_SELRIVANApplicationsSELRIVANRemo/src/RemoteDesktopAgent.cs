/*
 * Declares an empty public agent class that has no members or behavior.
 */
namespace SELRIVAN.Applications.SELRIVANRemoteDesktop.SELRIVANRemoteDesktopControl.RemoteDesktop
{
    public class RemoteDesktopAgent
    {
    }
}
