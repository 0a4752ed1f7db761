/*
 * Hosts one remote-desktop client control inside a parent control and forwards nearly every
 * property, setting and call straight to it. The client is created once, on construction, and
 * later calls to GenerateRemoteDesktopObject only move it to another parent. Its three events are
 * translated into SELRIVAN events, with the helper as sender. The channel list given to
 * CreateVirtualChannels is kept so Test can send on each channel. AllRedirectDriveInfo is the one
 * value computed from this machine rather than read from the client.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using AxMSTSCLib;
using SELRIVAN.Commons.ElreVel.Events;
using SELRIVAN.Applications.SELRIVANRemoteDesktop.PelveNor.Events;

namespace SELRIVAN.Applications.SELRIVANRemoteDesktop.SELRIVANRemoteDesktopControl.RemoteDesktop
{
    /// <summary>
    /// Hosts the remote desktop client (AxMSTSCLib) inside its parent control and passes the
    /// settings, calls and events through to it.
    /// </summary>
    public class MBCRDPHelper : IDisposable
    {
        #region Fields

        /// <summary>
        /// The single client for the helper's lifetime. It is never set back to null, so handlers
        /// are attached once, and every forwarding member relies on it, which the constructor
        /// provides.
        /// </summary>
        private AxMsRdpClient _Client = null;
        /// <summary>
        /// Channel names given to CreateVirtualChannels, comma separated. Test sends on them.
        /// </summary>
        private String _VirtualChannels = String.Empty;

        #endregion

        #region Events

        /// <summary>
        /// Raised on connection established
        /// </summary>
        public event SELRIVANEventHandler OnConnected = null;

        /// <summary>
        /// Raised on connection drop. EventObject holds the reason as text.
        /// </summary>
        public event SELRIVANEventHandler OnDisconnected = null;

        /// <summary>
        /// On channel selected data recieved
        /// </summary>
        public event SELRIVANChannelReceiveDataEventArgs.SELRIVANChannelReceiveDataEventHandler OnChannelReceiveData = null;

        #endregion

        #region Constructors

        /// <summary>
        /// Creates the client at once, so every forwarding member has a client to use from the
        /// start.
        /// </summary>
        public MBCRDPHelper(Control parent)
        {
            GenerateRemoteDesktopObject(parent);
        }

        #endregion

        #region Methods

        /// <summary>
        /// Builds the client inside the parent on first use. Later calls move the same client, with
        /// its settings, into the parent: it can connect again after a disconnect.
        /// </summary>
        public void GenerateRemoteDesktopObject(Control parent)
        {
            // This guard lets a repeated call re-parent the same client without subscribing its
            // events again; a second subscription would raise each helper event twice for one
            // client event.
            if (_Client == null)
            {
                _Client = new AxMsRdpClient();
                _Client.OnConnected += new EventHandler(client_OnConnected);
                _Client.OnDisconnected += new EventHandler<DisconnectedEventArgs>(client_OnDisconnected);
                _Client.OnChannelReceivedData += new EventHandler<ChannelReceivedDataEventArgs>(client_OnChannelReceivedData);
            }
            // Setting Parent adds the control to the new parent's Controls and removes it from the
            // old one's; null detaches it.
            _Client.Parent = parent;
        }

        /// <summary>
        /// Pairs with EndInit: each SuspendLayout needs a matching ResumeLayout before layout runs
        /// again.
        /// </summary>
        public void BeginInit()
        {
            _Client.SuspendLayout();
        }

        public void EndInit()
        {
            _Client.ResumeLayout();
        }

        public void Update()
        {
            _Client.Update();
        }

        public void BringToFront()
        {
            _Client.BringToFront();
        }

        public void Focus()
        {
            _Client.Focus();
        }

        public void Connect()
        {
            _Client.Connect();
        }

        public void Disconnect()
        {
            _Client.Disconnect();
        }

        /// <summary>
        /// Only the client is disposed; _Client keeps pointing at it, so
        /// GenerateRemoteDesktopObject will not create a new one afterwards.
        /// </summary>
        public void Dispose()
        {
            _Client.Dispose();
        }

        public void CreateVirtualChannels(String names)
        {
            // The client is called first, so the stored list is updated only if this call returns
            // without an exception.
            _Client.CreateVirtualChannels(names);
            // Each call replaces the stored list, so Test uses only the names from the last call,
            // although the client receives every call.
            _VirtualChannels = names;
        }

        public void SendOnVirtualChannel(String channelName, String data)
        {
            _Client.SendOnVirtualChannel(channelName, data);
        }

        /// <summary>
        /// Sends "Test" on every virtual channel while connected.
        /// </summary>
        public void Test()
        {
            // IsConnected is an Int16, so the test is against the number rather than a Boolean.
            if (IsConnected > 0)
            {
                // "a, b" splits into "a" and " b", and Trim turns the second into "b". Before any
                // CreateVirtualChannels call the stored string is empty, and Split returns one
                // empty name, which is passed on as the channel.
                foreach (String channel in _VirtualChannels.Split(','))
                {
                    SendOnVirtualChannel(channel.Trim(), "Test");
                }
            }
        }

        #endregion

        #region Client Event Handler

        private void client_OnConnected(Object sender, EventArgs e)
        {
            // With no subscriber the client event is dropped.
            if (OnConnected != null)
            {
                OnConnected(this, new SELRIVANEventArgs());
            }
        }

        private void client_OnDisconnected(Object sender, DisconnectedEventArgs e)
        {
            if (OnDisconnected != null)
            {
                // The sender becomes the helper instead of the client, so subscribers never see
                // the client object through this event.
                OnDisconnected(this, new SELRIVANEventArgs(e.Reason));
            }
        }

        private void client_OnChannelReceivedData(Object sender, ChannelReceivedDataEventArgs e)
        {
            if (OnChannelReceiveData != null)
            {
                // Channel name and data are passed on unchanged.
                OnChannelReceiveData(this, new SELRIVANChannelReceiveDataEventArgs(e.ChannelName, e.Data));
            }
        }

        #endregion

        #region Properies

        /// <summary>
        /// Exposed as a plain Control so callers can place it in layouts without referencing the
        /// client type.
        /// </summary>
        public Control RDPControl { get { return _Client; } }
        public Boolean IsHandleCreated { get { return _Client.IsHandleCreated; } }

        /// <summary>
        /// 1 while connected, else 0.
        /// </summary>
        public Int16 IsConnected { get { return _Client.Connected; } }

        /// <summary>
        /// Version of the client. Empty would mean that no client could be loaded.
        /// </summary>
        public String Version { get { return _Client.Version; } }

        /// <summary>
        /// Fixed values: the client is not asked whether it supports these settings.
        /// </summary>
        public Boolean IsSupportedRedirectDriveInfo { get { return true; } }
        public Boolean IsSupportedEnableCredSspSupport { get { return true; } }

        /// <summary>
        /// Drives (mount roots) of this machine that can be redirected, comma separated.
        /// </summary>
        public String AllRedirectDriveInfo
        {
            get
            {
                // Keeps fixed, removable and network drives; CD-ROM, RAM, unknown and
                // no-root-directory drives are left out. Example: C: fixed, D: CD-ROM, E:
                // removable gives C:\ and E:\.
                var drives = DriveInfo.GetDrives().Where(drive => drive.DriveType == DriveType.Fixed || drive.DriveType == DriveType.Removable || drive.DriveType == DriveType.Network);
                // Names are joined with commas and no spaces, as in "C:\,E:\"; with no matching
                // drive the result is an empty string.
                return String.Join(",", drives.Select(drive => drive.Name).ToArray());
            }
        }

        public DockStyle Dock { get { return _Client.Dock; } set { _Client.Dock = value; } }
        public Boolean Enabled { get { return _Client.Enabled; } set { _Client.Enabled = value; } }
        public Point Location { get { return _Client.Location; } set { _Client.Location = value; } }
        public String Name { get { return _Client.Name; } set { _Client.Name = value; } }
        public Size Size { get { return _Client.Size; } set { _Client.Size = value; } }
        public Int32 TabIndex { get { return _Client.TabIndex; } set { _Client.TabIndex = value; } }
        public Boolean Visible { get { return _Client.Visible; } set { _Client.Visible = value; } }
        public Rectangle Bounds { get { return _Client.Bounds; } set { _Client.Bounds = value; } }
        /// <summary>
        /// Width and Height are read-only here; change them through Size or Bounds.
        /// </summary>
        public Int32 Width { get { return _Client.Width; } }
        public Int32 Height { get { return _Client.Height; } }

        #endregion

        #region Settings

        public Boolean GrabFocusOnConnect { get { return _Client.GrabFocusOnConnect; } set { _Client.GrabFocusOnConnect = value; } }
        public Int32 allowBackgroundInput { get { return _Client.allowBackgroundInput; } set { _Client.allowBackgroundInput = value; } }
        /// <summary>
        /// Older spelling of BitmapPersistence; both set the same value.
        /// </summary>
        public Int32 BitmapPeristence { get { return _Client.BitmapPersistence; } set { _Client.BitmapPersistence = value; } }
        public Int32 BitmapPersistence { get { return _Client.BitmapPersistence; } set { _Client.BitmapPersistence = value; } }
        public Int32 AcceleratorPassthrough { get { return _Client.AcceleratorPassthrough; } set { _Client.AcceleratorPassthrough = value; } }
        public Int32 Compress { get { return _Client.Compress; } set { _Client.Compress = value; } }
        public String FullScreenTitle { get { return _Client.FullScreenTitle; } set { _Client.FullScreenTitle = value; } }
        public String Server { get { return _Client.Server; } set { _Client.Server = value; } }
        public String UserName { get { return _Client.UserName; } set { _Client.UserName = value; } }
        /// <summary>
        /// The password is stored and returned as plain text, exactly as passed.
        /// </summary>
        public String ClearTextPassword { get { return _Client.ClearTextPassword; } set { _Client.ClearTextPassword = value; } }
        public Int32 RDPPort { get { return _Client.RDPPort; } set { _Client.RDPPort = value; } }
        public Int32 ColorDepth { get { return _Client.ColorDepth; } set { _Client.ColorDepth = value; } }
        public Int32 DesktopWidth { get { return _Client.DesktopWidth; } set { _Client.DesktopWidth = value; } }
        public Int32 DesktopHeight { get { return _Client.DesktopHeight; } set { _Client.DesktopHeight = value; } }
        public Boolean FullScreen { get { return _Client.FullScreen; } set { _Client.FullScreen = value; } }
        public Boolean SmartSizing { get { return _Client.SmartSizing; } set { _Client.SmartSizing = value; } }
        public Boolean ConnectToServerConsole { get { return _Client.ConnectToServerConsole; } set { _Client.ConnectToServerConsole = value; } }
        public Boolean ConnectToAdministerServer { get { return _Client.ConnectToAdministerServer; } set { _Client.ConnectToAdministerServer = value; } }
        public Boolean RedirectDrives { get { return _Client.RedirectDrives; } set { _Client.RedirectDrives = value; } }
        public Boolean RedirectPorts { get { return _Client.RedirectPorts; } set { _Client.RedirectPorts = value; } }
        public Boolean RedirectPrinters { get { return _Client.RedirectPrinters; } set { _Client.RedirectPrinters = value; } }
        public Boolean RedirectSmartCards { get { return _Client.RedirectSmartCards; } set { _Client.RedirectSmartCards = value; } }
        public Boolean RedirectClipboard { get { return _Client.RedirectClipboard; } set { _Client.RedirectClipboard = value; } }
        public UInt32 AudioRedirectionMode { get { return _Client.AudioRedirectionMode; } set { _Client.AudioRedirectionMode = value; } }
        public UInt32 connectionType { get { return _Client.connectionType; } set { _Client.connectionType = value; } }
        public Int32 PerformanceFlags { get { return _Client.PerformanceFlags; } set { _Client.PerformanceFlags = value; } }
        /// <summary>
        /// Unlike AllRedirectDriveInfo, which is computed from local drives, this value is stored
        /// on and read from the client.
        /// </summary>
        public String RedirectDriveInfo { get { return _Client.RedirectDriveInfo; } set { _Client.RedirectDriveInfo = value; } }
        public Boolean EnableCredSspSupport { get { return _Client.EnableCredSspSupport; } set { _Client.EnableCredSspSupport = value; } }
        public String PluginDlls { get { return _Client.PluginDlls; } set { _Client.PluginDlls = value; } }

        #endregion
    }
}
