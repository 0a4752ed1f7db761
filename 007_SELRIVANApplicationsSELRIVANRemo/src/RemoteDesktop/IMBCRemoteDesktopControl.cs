/*
 * Declares the contract for a remote desktop control hosted in a Windows Forms container:
 * connecting from a data set row, raising connection, smart-sizing and channel-data events, and
 * sending keystrokes or virtual channel data.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using SELRIVAN.Applications.SELRIVANRemoteDesktop.PelveNor.Events;

namespace SELRIVAN.Applications.SELRIVANRemoteDesktop.PelveNor.RemoteDesktop {
	/// <summary>
	/// Inherits IContainerControl and IDisposable, so implementers can be hosted as container
	/// controls and disposed.
	/// </summary>
	public interface IMBCRemoteDesktopControl : IContainerControl, IDisposable{
		event System.EventHandler OnConnected;
		event System.EventHandler OnDisconnected;
		event System.EventHandler OnSmartSizingChanged;
        event SELRIVAN.Applications.SELRIVANRemoteDesktop.PelveNor.Events.SELRIVANChannelReceiveDataEventArgs.SELRIVANChannelReceiveDataEventHandler OnChannelReceiveData;

        bool Focus();

        bool IsSmartSizing { get; }
		Point PointToScreen(Point point);
		/// <summary>
		/// Connection state is a short, not a bool, and the interface does not define its values.
		/// </summary>
		short Connected{get;}
		Rectangle Bounds{get;set;}
		Rectangle RDPBounds{get;set;}
		DockStyle Dock{get;set;}

		String Version{get;}

        /// <summary>
        /// Write-only: callers can set the plugin list but cannot read it back.
        /// </summary>
        string PluginDlls { set; }
        void SetRemoteDesktop(SELRIVANRemoteDesktopDataSet.RemoteDesktopTableRow row);
		void Disconnect();
		void Maximize();
        void ReConnect();
        /// <summary>
        /// Pairs with IsSmartSizing and the OnSmartSizingChanged event.
        /// </summary>
        void SetSmartSizing(bool smartSizing);
		void SendCtrlAltDel();

        /// <summary>
        /// startchange parentform remote desktop
        /// </summary>
        void StartChangeParentForm(SELRIVANRemoteDesktopDataSet.RemoteDesktopTableRow row);

        /// <summary>
        /// endchange parentform remote desktop
        /// </summary>
        void EndChangeParentForm();

        /// <summary>
        /// Sends data over a mstsc virtual channel.
        /// </summary>
        void SendOnVirtualChannel(string channelName, string data);

        /// <summary>
        /// For testing.
        /// </summary>
        void Test();
    }
}
