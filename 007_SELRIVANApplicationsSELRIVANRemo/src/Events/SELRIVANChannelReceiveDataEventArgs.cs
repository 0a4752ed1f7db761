/*
 * Event arguments that pair a channel name with string data, passing the data to the base
 * constructor and reading it back by casting EventObject to String.
 */
using System;
using SELRIVAN.Commons.ElreVel.Events;

namespace SELRIVAN.Applications.SELRIVANRemoteDesktop.PelveNor.Events
{
    /// <summary>
    /// Defines the arguments for a channel Receive Data event
    /// </summary>
    public class SELRIVANChannelReceiveDataEventArgs : SELRIVANEventArgs
    {
        private String _Channel;
        public String Channel { get { return _Channel; } }

        public String Data { get { return (String)EventObject; } }

        public SELRIVANChannelReceiveDataEventArgs(String channel, String data) : base(data) {
            _Channel = channel;
        }

        /// <summary>
        /// Being nested, this delegate is referenced as
        /// SELRIVANChannelReceiveDataEventArgs.SELRIVANChannelReceiveDataEventHandler.
        /// </summary>
        public delegate void SELRIVANChannelReceiveDataEventHandler(Object sender, SELRIVANChannelReceiveDataEventArgs e);
    }
}
