// Stand-in for the Windows remote-desktop ActiveX client (mstscax, hosted through AxMSTSCLib), which can't be had
// here. It holds only what MBCRDPHelper calls: it keeps the settings it is given, Connect opens a plain TCP
// connection to Server:RDPPort (no remote-desktop protocol), and its "screen" is the connection's settings and
// state painted as text. Virtual channel data travels as text lines "<channel>:<data>" on that connection.
// Events are raised on the synchronization context Connect was called on (the UI thread).
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Windows.Forms;

namespace AxMSTSCLib
{
    /// <summary>
    /// The reason is text in this stub; the ActiveX client's OnDisconnected event gives a numeric
    /// disconnect reason code instead.
    /// </summary>
    public class DisconnectedEventArgs : EventArgs
    {
        public DisconnectedEventArgs(string reason)
        {
            Reason = reason;
        }

        public string Reason { get; private set; }
    }

    public class ChannelReceivedDataEventArgs : EventArgs
    {
        public ChannelReceivedDataEventArgs(string channelName, string data)
        {
            ChannelName = channelName;
            Data = data;
        }

        public string ChannelName { get; private set; }
        public string Data { get; private set; }
    }

    public class AxMsRdpClient : Control
    {
        #region Fields

        public const int CONNECT_TIMEOUT = 10000;

        private readonly List<string> _Channels = new List<string>();
        private TcpClient _Connection = null;
        private StreamWriter _Writer = null;
        private SynchronizationContext _Context = null;
        private string _State = "Disconnected";
        private bool _SmartSizing;

        #endregion

        #region Events

        public event EventHandler OnConnected;
        public event EventHandler<DisconnectedEventArgs> OnDisconnected;
        public event EventHandler<ChannelReceivedDataEventArgs> OnChannelReceivedData;

        #endregion

        public AxMsRdpClient()
        {
            SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer, true);
        }

        #region Settings

        public string Server { get; set; }
        public string UserName { get; set; }
        public string ClearTextPassword { get; set; }
        public string FullScreenTitle { get; set; }
        public string RedirectDriveInfo { get; set; }
        public string PluginDlls { get; set; }
        public int RDPPort { get; set; } = 3389;
        public int ColorDepth { get; set; }
        public int DesktopWidth { get; set; }
        public int DesktopHeight { get; set; }
        public int PerformanceFlags { get; set; }
        public int Compress { get; set; }
        public int BitmapPersistence { get; set; }
        public int allowBackgroundInput { get; set; }
        public int AcceleratorPassthrough { get; set; }
        public uint AudioRedirectionMode { get; set; }
        public uint connectionType { get; set; }
        public bool SmartSizing { get { return _SmartSizing; } set { _SmartSizing = value; Invalidate(); } }
        public bool FullScreen { get; set; }
        public bool GrabFocusOnConnect { get; set; }
        public bool ConnectToServerConsole { get; set; }
        public bool ConnectToAdministerServer { get; set; }
        public bool RedirectDrives { get; set; }
        public bool RedirectPorts { get; set; }
        public bool RedirectPrinters { get; set; }
        public bool RedirectSmartCards { get; set; }
        public bool RedirectClipboard { get; set; }
        public bool EnableCredSspSupport { get; set; }

        #endregion

        #region Properties

        /// <summary>
        /// 1 while connected, else 0.
        /// </summary>
        public short Connected
        {
            // Reads 0 while a connection is still being opened; the ActiveX client reports 2 for
            // that state.
            get { return (short)(_Writer != null ? 1 : 0); }
        }

        public string Version
        {
            // Gives this assembly's version, not the version of the installed remote-desktop
            // client that the ActiveX control reports.
            get { return typeof(AxMsRdpClient).Assembly.GetName().Version.ToString(); }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Names the virtual channels (comma separated) whose lines are sent and received.
        /// </summary>
        public void CreateVirtualChannels(string names)
        {
            // Takes any names at any time, even while connected; the ActiveX client accepts
            // virtual channels only when this is called before Connect.
            foreach (string name in names.Split(','))
            {
                _Channels.Add(name.Trim());
            }
        }

        /// <summary>
        /// Opens the connection on a worker thread; OnConnected or OnDisconnected (with the reason) follows.
        /// </summary>
        public void Connect()
        {
            if (_Connection != null)
            {
                return;
            }
            var connection = new TcpClient();
            string server = Server;
            int port = RDPPort;

            _Connection = connection;
            _Context = AsyncOperationManager.SynchronizationContext;
            SetState("Connecting");
            ThreadPool.QueueUserWorkItem(delegate
            {
                StreamReader reader;
                try
                {
                    if (!connection.ConnectAsync(server, port).Wait(CONNECT_TIMEOUT))
                    {
                        throw new TimeoutException("No answer from " + server + ":" + port + ".");
                    }
                    reader = new StreamReader(connection.GetStream(), Encoding.UTF8);
                }
                catch (Exception ex)
                {
                    Post(delegate { Closed(connection, ex.GetBaseException().Message); });
                    return;
                }
                Post(delegate { Opened(connection); });
                string reason = "The server closed the connection.";
                try
                {
                    string line;
                    while ((line = reader.ReadLine()) != null)
                    {
                        string received = line;
                        Post(delegate { Received(connection, received); });
                    }
                }
                catch (Exception ex)
                {
                    reason = ex.GetBaseException().Message;
                }
                Post(delegate { Closed(connection, reason); });
            });
        }

        public void Disconnect()
        {
            Closed(_Connection, "Disconnected by the user.");
        }

        public void SendOnVirtualChannel(string channelName, string data)
        {
            if (_Writer == null || !_Channels.Contains(channelName))
            {
                throw new InvalidOperationException("Not connected, or no virtual channel " + channelName + ".");
            }
            _Writer.WriteLine(channelName + ":" + data);
        }

        private void Post(SendOrPostCallback callback)
        {
            _Context.Post(callback, null);
        }

        private void Opened(TcpClient connection)
        {
            if (_Connection == connection)
            {
                _Writer = new StreamWriter(connection.GetStream(), new UTF8Encoding(false)) { AutoFlush = true };
                SetState("Connected");
                OnConnected?.Invoke(this, EventArgs.Empty);
            }
        }

        private void Received(TcpClient connection, string line)
        {
            int index = line.IndexOf(':');
            if (_Connection == connection && index > 0 && _Channels.Contains(line.Substring(0, index)))
            {
                OnChannelReceivedData?.Invoke(this, new ChannelReceivedDataEventArgs(line.Substring(0, index), line.Substring(index + 1)));
            }
        }

        /// <summary>
        /// Ends the current connection once; later calls for an older connection do nothing.
        /// </summary>
        private void Closed(TcpClient connection, string reason)
        {
            if (connection == null || _Connection != connection)
            {
                return;
            }
            _Connection = null;
            _Writer = null;
            connection.Close();
            SetState("Disconnected (" + reason + ")");
            OnDisconnected?.Invoke(this, new DisconnectedEventArgs(reason));
        }

        private void SetState(string state)
        {
            _State = state;
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            string screen = string.Format("{0}\nServer: {1}:{2}\nUser: {3}\nDesktop: {4} x {5}, {6} bit colour\nSmart sizing: {7}, full screen: {8}\n{9}",
                FullScreenTitle, Server, RDPPort, UserName, DesktopWidth, DesktopHeight, ColorDepth, SmartSizing, FullScreen, _State);
            using (var brush = new SolidBrush(ForeColor))
            {
                e.Graphics.DrawString(screen, Font, brush, ClientRectangle);
            }
        }

        /// <summary>
        /// Closes an open connection without raising OnDisconnected.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && _Connection != null)
            {
                _Connection.Close();
                _Connection = null;
                _Writer = null;
            }
            base.Dispose(disposing);
        }

        #endregion
    }
}
