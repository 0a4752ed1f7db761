/*
 * Hosts an RDP client helper inside a docked panel of a WinForms control, sets it up from a remote
 * desktop data row and connects it. SetRemoteDesktop copies each non-null row column onto the
 * helper, derives performance flags, stores the row and connects. The helper's connect, disconnect
 * and channel-data events are raised again with this control as sender, but connect and disconnect
 * are held back during a reparent. Reparenting needs StartChangeParentForm and then
 * EndChangeParentForm. The first saves smart sizing and connection state and detaches the helper;
 * the second disposes it, builds a new one, restores smart sizing and reconnects if it was
 * connected.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using SELRIVAN.Commons.ElreVel.Commons;
using SELRIVAN.Applications.SELRIVANRemoteDesktop.PelveNor.RemoteDesktop;
using SELRIVAN.Applications.SELRIVANRemoteDesktop.PelveNor.Common;
using SELRIVAN.Commons.ElreVel.Events;
using SELRIVAN.Applications.SELRIVANRemoteDesktop.PelveNor.Events;
using SELRIVAN.Commons.BraveLix.Bases.Controls;
using SELRIVAN.Commons.BraveLix.Commons;

namespace SELRIVAN.Applications.SELRIVANRemoteDesktop.SELRIVANRemoteDesktopControl.RemoteDesktop
{
    /// <summary>
    /// Public members work through the single helper in _MBCRDPHelper. Most of them do nothing
    /// while that field is null, as it is between the start and the end of a reparent.
    /// </summary>
    public class RemoteDesktopControl : SELRIVANControlBase, IMBCRemoteDesktopControl
    {
        #region Fields

        /// <summary>
        /// Current helper. It is null until InitRdp builds one, after StartChangeParentForm
        /// detaches it, and after MBCRDPHelperDispose succeeds.
        /// </summary>
        private MBCRDPHelper _MBCRDPHelper = null;
        /// <summary>
        /// Saved copy of the helper's smart sizing. Connect, Disconnect and StartChangeParentForm
        /// refresh it, and EndChangeParentForm writes it back onto the newly built helper.
        /// </summary>
        private RemoteDesktopSetting _PreviousSetting = new RemoteDesktopSetting();
        /// <summary>
        /// Row last used to connect. EndChangeParentForm passes it back to SetRemoteDesktop to
        /// reconnect after a reparent.
        /// </summary>
        private SELRIVANRemoteDesktopDataSet.RemoteDesktopTableRow _ConnectRow = null;
        /// <summary>
        /// Set once SetSmartSizing has run, so later SetRemoteDesktop calls keep the chosen smart
        /// sizing instead of applying the row's IsSmartSizing column.
        /// </summary>
        private bool _isSmartSizingChanged = false;
        /// <summary>
        /// True while an old helper is detached for a reparent. While it is set, client_OnConnected
        /// and client_OnDisconnected raise nothing; DisposePreviousRDPClient clears it.
        /// </summary>
        private bool _IsPopuping = false;
        /// <summary>
        /// Whether the helper was connected (IsConnected above zero) when StartChangeParentForm
        /// ran. It decides whether EndChangeParentForm reconnects.
        /// </summary>
        private bool _PreviousConnected = false;
        /// <summary>
        /// Helper detached by StartChangeParentForm. It is kept until DisposePreviousRDPClient
        /// disconnects and disposes it.
        /// </summary>
        private MBCRDPHelper _PreviousMBCRDPHelper = null;
        private EventHandler _eventCache = null;

        /// <summary>
        /// Bit values that SetRemoteDesktop ORs together into the client's PerformanceFlags. Each
        /// is a distinct power of two, so they combine without overlapping.
        /// </summary>
        private enum PerformanceTypeEnum
        {
            DisableWallpaper = 1,
            DisableWindowDrag = 2,
            DisableMenuAnimations = 4,
            DisableThemes = 8,
            EnableAero = 16,
            EnableFontSmoothing = 128,
            EnableDesktopComposition = 256
        }

        #endregion

        #region Events

        /// <summary>
        /// Raised on connection established
        /// </summary>
        public event EventHandler OnConnected = null;

        /// <summary>
        /// Raised on connection drop
        /// </summary>
        public event EventHandler OnDisconnected = null;

        /// <summary>
        /// Smart sizing changed
        /// </summary>
        public event EventHandler OnSmartSizingChanged = null;

        /// <summary>
        /// On channel selected data recieved
        /// </summary>
        public event SELRIVANChannelReceiveDataEventArgs.SELRIVANChannelReceiveDataEventHandler OnChannelReceiveData;

        #endregion

        #region Constructors

        /// <summary>
        /// Default constructor
        /// </summary>
        public RemoteDesktopControl()
        {
            // The panel must exist before InitRdp runs, because InitRdp builds the helper inside
            // it.
            InitializeComponent();

            InitRdp();

            // Focus given to this control is passed on to the helper.
            this.GotFocus += new EventHandler(RemoteDesktopControl_GotFocus);
            // The helper is released from the Disposed event, not from the Dispose override.
            this.Disposed += new EventHandler(RemoteDesktopControl_Disposed);
        }

        #endregion

        #region Methods

        /// <summary>
        /// Builds and sets up a helper only when none exists, so a second call keeps the first
        /// helper; EndChangeParentForm relies on StartChangeParentForm having nulled the field. Any
        /// exception during setup is swallowed. That leaves a partly set-up helper in the field,
        /// which later calls will not rebuild.
        /// </summary>
        public void InitRdp()
        {
            if (_MBCRDPHelper == null)
            {
                var lcontrol = panelControl;

                _MBCRDPHelper = new MBCRDPHelper(lcontrol);

                if (_MBCRDPHelper != null)
                {
                    try
                    {
                        // Layout properties are set between BeginInit and EndInit, and the size is
                        // copied from the panel's current size.
                        _MBCRDPHelper.BeginInit();
                        _MBCRDPHelper.Dock = System.Windows.Forms.DockStyle.Fill;
                        _MBCRDPHelper.Enabled = true;
                        _MBCRDPHelper.Location = new System.Drawing.Point(0, 0);
                        _MBCRDPHelper.Name = "rdpClient";
                        _MBCRDPHelper.Size = new System.Drawing.Size(lcontrol.Width, lcontrol.Height);
                        _MBCRDPHelper.TabIndex = 0;
                        _MBCRDPHelper.EndInit();
                        _MBCRDPHelper.GrabFocusOnConnect = true;
                        _MBCRDPHelper.allowBackgroundInput = -1;
                        _MBCRDPHelper.BitmapPeristence = -1;
                        _MBCRDPHelper.BitmapPersistence = -1;
                        _MBCRDPHelper.AcceleratorPassthrough = -1;

                        _MBCRDPHelper.Compress = 1;
                        _MBCRDPHelper.Update();

                        // The virtual channel is created while the helper is built, before
                        // SetRemoteDesktop or Connect can connect it.
                        _MBCRDPHelper.CreateVirtualChannels("MBCRDP");

                        // events
                        _MBCRDPHelper.OnConnected += new SELRIVANEventHandler(client_OnConnected);
                        // Helper events go to the private handlers below, which raise this
                        // control's own events.
                        _MBCRDPHelper.OnDisconnected += new SELRIVANEventHandler(client_OnDisconnected);
                        _MBCRDPHelper.OnChannelReceiveData += new SELRIVANChannelReceiveDataEventArgs.SELRIVANChannelReceiveDataEventHandler(client_OnChannelReceiveData);

                        _MBCRDPHelper.BringToFront();
                        _MBCRDPHelper.Visible = true;
                    }
                    catch
                    {
                    }
                }
            }
        }

        /// <summary>
        /// Set Remote desktop
        /// </summary>
        /// <param name="row"></param>
        public void SetRemoteDesktop(SELRIVANRemoteDesktopDataSet.RemoteDesktopTableRow row)
        {
            // The row is applied only when not connected. Connected is -1 without a helper, and
            // the null check below then skips everything; it is 0 when the helper is idle. A
            // positive value means connected, and the row is ignored.
            if (Connected <= 0)
            {
                var client = _MBCRDPHelper;

                if (client != null)
                {
                    var lcontrol = panelControl;

                    client.Size = new System.Drawing.Size(lcontrol.Width, lcontrol.Height);
                    // A null Name column gives an empty full-screen title.
                    client.FullScreenTitle = row.IsNull("Name") ? String.Empty : row.Name;

                    // Each column below is copied only when it is not null. A null column leaves
                    // whatever the helper already holds from an earlier call or from InitRdp.
                    if (row.IsServerNull() == false)
                    {
                        client.Server = row.Server;
                    }
                    if (row.IsUserNameNull() == false)
                    {
                        client.UserName = row.UserName;
                    }
                    // A failure reading or applying the password is swallowed, and the rest of the
                    // row is still applied.
                    try
                    {
                        if (row.IsCurrentPasswordNull() == false)
                        {
                            client.ClearTextPassword = row.CurrentPassword;
                        }
                    }
                    catch { }
                    if (row.IsPortNull() == false)
                    {
                        client.RDPPort = row.Port;
                    }
                    if (row.IsColorNull() == false)
                    {
                        client.ColorDepth = row.Color;
                    }
                    // Manual takes Width and Height from the row and may apply the row's smart
                    // sizing. FullScreen uses the bounds of the screen from GetCurrentScreen. Any
                    // other value, or a null column, uses the helper's own size, so an 800x600
                    // helper gives an 800x600 desktop.
                    if (row.IsScreenSizeTypeNull() == false)
                    {
                        if (row.ScreenSizeType == Convert.ToInt32(RemoteDesktopCommon.ScreenSizeEnum.Manual))
                        {
                            if (row.IsWidthNull() == false)
                            {
                                client.DesktopWidth = row.Width;
                            }
                            if (row.IsHeightNull() == false)
                            {
                                client.DesktopHeight = row.Height;
                            }

                            client.FullScreen = false;

                            // Skipped once SetSmartSizing has been called, so the user's choice
                            // wins over the row.
                            if (_isSmartSizingChanged == false && row.IsIsSmartSizingNull() == false)
                            {
                                client.SmartSizing = row.IsSmartSizing;
                            }
                        }
                        else if (row.ScreenSizeType == Convert.ToInt32(RemoteDesktopCommon.ScreenSizeEnum.FullScreen))
                        {
                            // Full screen sizes the remote desktop to the whole current screen,
                            // for example 1920x1080 on such a monitor even when the panel is
                            // smaller.
                            var current = GetCurrentScreen();

                            client.DesktopWidth = current.Bounds.Width;
                            client.DesktopHeight = current.Bounds.Height;

                            client.FullScreen = true;
                        }
                        else
                        {
                            client.DesktopWidth = client.Width;
                            client.DesktopHeight = client.Height;

                            client.FullScreen = false;
                        }
                    }
                    else
                    {
                        // With no screen size type, the desktop matches the helper's size, and
                        // smart sizing still follows the row unless the user has changed it.
                        client.DesktopWidth = client.Width;
                        client.DesktopHeight = client.Height;

                        if (_isSmartSizingChanged == false && row.IsIsSmartSizingNull() == false)
                        {
                            client.SmartSizing = row.IsSmartSizing;
                        }

                        client.FullScreen = false;
                    }
                    if (row.IsIsConsoleModeNull() == false)
                    {
                        // One console flag sets both console properties.
                        client.ConnectToServerConsole = row.IsConsoleMode;
                        client.ConnectToAdministerServer = row.IsConsoleMode;
                    }
                    if (row.IsRedirectDrivesNull() == false)
                    {
                        client.RedirectDrives = row.RedirectDrives;
                    }
                    if (row.IsRedirectPortsNull() == false)
                    {
                        client.RedirectPorts = row.RedirectPorts;
                    }
                    if (row.IsRedirectPrintersNull() == false)
                    {
                        client.RedirectPrinters = row.RedirectPrinters;
                    }
                    if (row.IsRedirectSmartCardsNull() == false)
                    {
                        client.RedirectSmartCards = row.RedirectSmartCards;
                    }
                    if (row.IsRedirectClipboardNull() == false)
                    {
                        client.RedirectClipboard = row.RedirectClipboard;
                    }
                    if (row.IsAudioRedirectionModeNull() == false)
                    {
                        // Convert.ToUInt32 throws OverflowException for a negative stored mode,
                        // and that exception leaves this method before Connect is reached.
                        client.AudioRedirectionMode = Convert.ToUInt32(row.AudioRedirectionMode);
                    }
                    if (row.IsConnectionTypeNull() == false)
                    {
                        client.connectionType = row.ConnectionType;
                    }

                    // Flags start at zero and each display option adds a bit; a null option counts
                    // as disabled. Example: with wallpaper and font smoothing enabled and
                    // everything else null, the result is EnableAero 16 + EnableFontSmoothing 128
                    // + DisableWindowDrag 2 + DisableMenuAnimations 4 + DisableThemes 8 = 158. A
                    // row with every option null gives 1 + 2 + 4 + 8 = 15.
                    Int32 performanceFlags = 0;

                    // Enabling wallpaper, full window drag, themes, font smoothing or desktop
                    // composition also adds EnableAero. Because the bits are combined with OR,
                    // adding it more than once changes nothing.
                    if (row.IsEnableDesktopWallpaperNull() || (row.IsEnableDesktopWallpaperNull() == false && row.EnableDesktopWallpaper == false))
                    {
                        performanceFlags = performanceFlags | (Int32)PerformanceTypeEnum.DisableWallpaper;
                    }
                    else
                    {
                        performanceFlags = performanceFlags | (Int32)PerformanceTypeEnum.EnableAero;
                    }
                    if (row.IsEnableFontSmoothingNull() == false && row.EnableFontSmoothing)
                    {
                        performanceFlags = performanceFlags | (Int32)PerformanceTypeEnum.EnableFontSmoothing;
                        performanceFlags = performanceFlags | (Int32)PerformanceTypeEnum.EnableAero;
                    }
                    else if ((performanceFlags & (Int32)PerformanceTypeEnum.EnableFontSmoothing) == (Int32)PerformanceTypeEnum.EnableFontSmoothing)
                    {
                        performanceFlags -= (Int32)PerformanceTypeEnum.EnableFontSmoothing;
                    }
                    if (row.IsEnableDesktopCompositionNull() == false && row.EnableDesktopComposition)
                    {
                        performanceFlags = performanceFlags | (Int32)PerformanceTypeEnum.EnableDesktopComposition;
                        performanceFlags = performanceFlags | (Int32)PerformanceTypeEnum.EnableAero;
                    }
                    else if ((performanceFlags & (Int32)PerformanceTypeEnum.EnableDesktopComposition) == (Int32)PerformanceTypeEnum.EnableDesktopComposition)
                    {
                        performanceFlags -= (Int32)PerformanceTypeEnum.EnableDesktopComposition;
                    }
                    if (row.IsEnableFullWindowDragNull() || (row.IsEnableFullWindowDragNull() == false && row.EnableFullWindowDrag == false))
                    {
                        performanceFlags = performanceFlags | (Int32)PerformanceTypeEnum.DisableWindowDrag;
                    }
                    else
                    {
                        performanceFlags = performanceFlags | (Int32)PerformanceTypeEnum.EnableAero;
                    }
                    if (row.IsEnableMenuAnimationsNull() || (row.IsEnableMenuAnimationsNull() == false && row.EnableMenuAnimations == false))
                    {
                        performanceFlags = performanceFlags | (Int32)PerformanceTypeEnum.DisableMenuAnimations;
                    }
                    if (row.IsEnableThemesNull() || (row.IsEnableThemesNull() == false && row.EnableThemes == false))
                    {
                        performanceFlags = performanceFlags | (Int32)PerformanceTypeEnum.DisableThemes;
                    }
                    else
                    {
                        performanceFlags = performanceFlags | (Int32)PerformanceTypeEnum.EnableAero;
                    }
                    client.PerformanceFlags = performanceFlags;

                    //// Performance

                    if (row.IsEnableBitmapCachePersistenableNull() || (row.IsEnableBitmapCachePersistenableNull() == false && row.EnableBitmapCachePersistenable == false))
                    {
                        // Bitmap persistence is 1 only when the row enables it. A null or false
                        // column sets 0, replacing the -1 set in InitRdp.
                        client.BitmapPersistence = 0;
                    }
                    else
                    {
                        client.BitmapPersistence = 1;
                    }

                    // Drive info is written only when the helper reports support for it. A null
                    // column writes null, clearing any earlier value.
                    if (client.IsSupportedRedirectDriveInfo)
                    {
                        if (row.IsRedirectDriveInfoNull() == false)
                        {
                            client.RedirectDriveInfo = row.RedirectDriveInfo;
                        }
                        else
                        {
                            client.RedirectDriveInfo = null;
                        }
                    }

                    if (row.IsEnableCredSspSupportNull() == false)
                    {
                        client.EnableCredSspSupport = row.EnableCredSspSupport;
                    }

                    // Builds a comma-joined list of the full paths of the listed plugin files that
                    // exist on disk. The helper's PluginDlls is changed only if at least one was
                    // found.
                    string pluginDlls = string.Empty;
                    string[] files = SELRIVANCommon.SplitCommaCSV("");
                    string fullPath;
                    foreach (string file in files)
                    {
                        fullPath = SELRIVANCommon.GetFullPath(file);

                        if (SELRIVANFileCommon.ExistFile(fullPath))
                        {
                            pluginDlls = SELRIVANCommon.SetComma(pluginDlls, fullPath);
                        }
                    }
                    if (string.IsNullOrEmpty(pluginDlls) == false)
                    {
                        client.PluginDlls = pluginDlls;
                    }

                    // Stored before connecting so that a later reparent can reconnect with the
                    // same row.
                    _ConnectRow = row;

                    // The helper is updated and connected, then brought to the front and shown
                    // over the panel.
                    client.Update();

                    client.Connect();

                    client.BringToFront();
                    client.Visible = true;
                }
            }
        }

        /// <summary>
        /// Any exception, such as the one raised when no helper exists, is swallowed.
        /// </summary>
        private void RemoteDesktopControl_GotFocus(object sender, EventArgs e)
        {
            try
            {
                var client = _MBCRDPHelper;

                client.Focus();
            }
            catch
            {
            }
        }

        private void RemoteDesktopControl_Disposed(object sender, EventArgs e)
        {
            MBCRDPHelperDispose();
        }

        /// <summary>
        /// Removes the helper's RDP control from the panel, then disposes and disconnects the
        /// helper and clears the field. If the field is already null, the first access throws and
        /// the catch ends the method with nothing done.
        /// </summary>
        private void MBCRDPHelperDispose()
        {
            try
            {
                var client = _MBCRDPHelper;

                if(client.RDPControl != null)
                {
                    var lcontrol = panelControl;

                    lcontrol.Controls.Remove(client.RDPControl);
                }

                client.Dispose();

                client.Disconnect();

                _MBCRDPHelper = null;
            }
            catch { }
        }

        #region Virtual Channel Event Handler

        /// <summary>
        /// on connected
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void client_OnConnected(Object sender, EventArgs e)
        {
            // Not raised while _IsPopuping is set, which covers the span from
            // StartChangeParentForm until the old helper is disposed.
            if (_IsPopuping == false && OnConnected != null)
            {
                var eventArgs = new EventArgs();
                OnConnected(this, eventArgs);
            }
        }

        /// <summary>
        /// On disconnected
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void client_OnDisconnected(Object sender, EventArgs e)
        {
            // Held back during a reparent, so disconnecting the old helper in
            // DisposePreviousRDPClient raises no OnDisconnected.
            if (_IsPopuping == false && OnDisconnected != null)
            {
                // The client's arguments are passed on: they hold the reason of the disconnect.
                var eventArgs = e;
                OnDisconnected(this, eventArgs);
            }
        }

        /// <summary>
        /// On channel received data
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void client_OnChannelReceiveData(Object sender, SELRIVANChannelReceiveDataEventArgs e)
        {
            // Channel data is passed on even during a reparent, with this control as sender and
            // the helper's arguments unchanged.
            if (OnChannelReceiveData != null)
            {
                OnChannelReceiveData(this, e);
            }
        }

        #endregion
        #endregion
        #region Functions

        /// <summary>
        /// Connect
        /// </summary>
        public void Connect()
        {
            var client = _MBCRDPHelper;

            // Connects only when IsConnected is 0.
            if (client != null && client.IsConnected == 0)
            {
                // Refreshes the smart sizing snapshot before connecting.
                _PreviousSetting.Get(client);

                client.Connect();
            }
        }

        /// <summary>
        /// Disconnect
        /// </summary>
        public void Disconnect()
        {
            // Unlike Connect, this disconnects without checking the current state, after
            // refreshing the smart sizing snapshot.
            var client = _MBCRDPHelper;

            if (client != null)
            {
                _PreviousSetting.Get(client);

                client.Disconnect();
            }
        }

        /// <summary>
        /// Reconnect
        /// </summary>
        public void ReConnect()
        {
            // Disconnects, waits until the disconnect completes, rebuilds the client object inside
            // the panel and connects again. Any exception is swallowed.
            if (_MBCRDPHelper != null)
            {
                try
                {
                    var client = _MBCRDPHelper;

                    if (client != null)
                    {
                        client.Disconnect();

                        // Polls once a second and calls Application.DoEvents so the message loop
                        // keeps running while waiting. There is no timeout, so this waits as long
                        // as IsConnected stays nonzero.
                        while (client.IsConnected != 0)
                        {
                            Thread.Sleep(1000);
                            Application.DoEvents();
                        }

                        var lcontrol = panelControl;

                        client.GenerateRemoteDesktopObject(lcontrol);

                        client.Connect();
                    }
                }
                catch { }
            }
        }

        /// <summary>
        /// Maximize
        /// </summary>
        public void Maximize()
        {
            var client = _MBCRDPHelper;

            if (client != null)
            {
                // Only switches the helper to full screen; nothing in this class switches it back.
                client.FullScreen = true;
            }
        }

        /// <summary>
        /// SendOnVirtualChannel
        /// </summary>
        /// <param name="channelName"></param>
        /// <param name="data"></param>
        public void SendOnVirtualChannel(String channelName, String data)
        {
            var client = _MBCRDPHelper;

            if (client != null)
            {
                client.SendOnVirtualChannel(channelName, data);
            }
        }

        /// <summary>
        /// Test
        /// </summary>
        public void Test()
        {
            var client = _MBCRDPHelper;

            if (client != null)
            {
                client.Test();
            }
        }


        #endregion

        #region Properies

        /// <summary>
        /// 연결 상태 가져옴
        /// </summary>
        public Int16 Connected
        {
            // Returns -1 when no helper exists, otherwise the helper's IsConnected value. Callers
            // here treat 0 as idle and above 0 as connected.
            get
            {
                Int16 result = -1;

                var client = _MBCRDPHelper;

                if (client != null)
                {
                    result = client.IsConnected;
                }

                return result;
            }
        }

        /// <summary>
        /// Needs a helper: with none, the assignment throws NullReferenceException. Version and
        /// RDPBounds have the same requirement.
        /// </summary>
        public String FullScreenTitle
        {
            set
            {
                var client = _MBCRDPHelper;

                client.FullScreenTitle = value;
            }
        }

        /// <summary>
        /// 버전 
        /// </summary>
        public String Version
        {
            get
            {
                var client = _MBCRDPHelper;

                String result = client.Version;

                return result;
            }
        }

        /// <summary>
        /// 원격데스크톱 Bounds 가져옴
        /// </summary>
        public Rectangle RDPBounds
        {
            get
            {
                var client = _MBCRDPHelper;

                return client.Bounds;
            }
            set
            {
                var client = _MBCRDPHelper;
                client.Bounds = value;
            }
        }

        /// <summary>
        /// 스마트 사이징을 확인함
        /// </summary>
        public Boolean IsSmartSizing
        {
            get
            {
                // Reports false when there is no helper or when reading SmartSizing throws.
                Boolean result = false;

                try
                {

                    var client = _MBCRDPHelper;

                    if (client != null)
                    {
                        result = client.SmartSizing;
                    }
                }
                catch
                {
                }

                return result;
            }
        }

        /// <summary>
        /// 스마트 사이징을 설정함
        /// </summary>
        public void SetSmartSizing(Boolean smartSizing)
        {
            // Does nothing without a helper. Otherwise it sets smart sizing, raises
            // OnSmartSizingChanged and marks the choice so SetRemoteDesktop stops overriding it.
            var client = _MBCRDPHelper;

            if (client != null)
            {
                client.SmartSizing = smartSizing;

                if (OnSmartSizingChanged != null)
                {
                    var eventArgs = new EventArgs();

                    OnSmartSizingChanged(this, eventArgs);
                }

                _isSmartSizingChanged = true;
            }
        }

        /// <summary>
        /// PluginDlls
        /// </summary>
        public String PluginDlls
        {
            set
            {
                // Without a helper, the value is dropped rather than kept for later.
                var client = _MBCRDPHelper;

                if (client != null)
                {
                    client.PluginDlls = value;
                }
            }
        }

        #endregion

        #region Change ParentForm

        /// <summary>
        /// 컨트롤이 이동될 때, 해당 컨트롤(원격데스크톱)의 이전 정보를 저장함.
        /// </summary>
        public void StartChangeParentForm(SELRIVANRemoteDesktopDataSet.RemoteDesktopTableRow row)
        {
            // The row is kept even when no helper exists, so EndChangeParentForm has it for
            // reconnecting.
            _ConnectRow = row;

            var client = _MBCRDPHelper;

            if (client != null)
            {
                _PreviousSetting.Get(client);

                // Records whether to reconnect after the move.
                if (client.IsConnected > 0)
                {
                    _PreviousConnected = true;
                }
                else
                {
                    _PreviousConnected = false;
                }

                // Only a helper with a created window handle is detached. Otherwise it stays in
                // place, InitRdp in EndChangeParentForm keeps it, and no events are held back.
                if (client.IsHandleCreated)
                {
                    _IsPopuping = true;

                    _PreviousMBCRDPHelper = _MBCRDPHelper;

                    client.Visible = false;
                    // Nulling the field lets InitRdp build a fresh helper. Until
                    // EndChangeParentForm runs, the other members treat the control as having no
                    // helper.
                    _MBCRDPHelper = null;
                }
            }
        }

        /// <summary>
        /// 컨트롤이 이동된 후, 해당 컨트롤(원격데스크톱)을 재설정함.
        /// </summary>
        public void EndChangeParentForm()
        {
            // Order matters. The old helper is disconnected and disposed first, which also
            // re-enables events. Then a new helper is built and given the saved smart sizing, and
            // if the old one was connected, it is connected with the saved row. Any exception is
            // swallowed, so the remaining steps are skipped.
            try
            {
                DisposePreviousRDPClient();

                InitRdp();

                var client = _MBCRDPHelper;

                if (client != null && _PreviousSetting != null)
                {
                    _PreviousSetting.Set(client);
                }

                if (_PreviousConnected)
                {
                    SetRemoteDesktop(_ConnectRow);
                }

                var form = this.FindForm();

                if (_eventCache != null)
                {
                    form.Activated -= _eventCache;
                    _eventCache = null;
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Acts only when a helper was detached. It disconnects that helper if connected, polling
        /// once a second with DoEvents until IsConnected is 0, then disposes it and clears
        /// _IsPopuping. A failing disconnect is swallowed, and disposal still runs.
        /// </summary>
        private void DisposePreviousRDPClient()
        {
            try
            {
                if (_PreviousMBCRDPHelper != null)
                {
                    var client = _PreviousMBCRDPHelper;

                    if (client.IsConnected > 0)
                    {
                        try
                        {
                            client.Disconnect();

                            while (client.IsConnected != 0)
                            {
                                Thread.Sleep(1000);
                                Application.DoEvents();
                            }
                        }
                        catch
                        {
                        }
                    }

                    client.Dispose();
                    _PreviousMBCRDPHelper = null;
                    _IsPopuping = false;
                }
            }
            catch
            {
            }
        }

        public void SendCtrlAltDel()
        {
            int lconnected = Connected;
        }
        #endregion

        #region Component Designer generated code

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel panelControl;

        /// <summary>
        /// Disposes only the designer container; the helper is released by the Disposed event
        /// handler.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the panel that fills the control and hosts the helper built by InitRdp.
        /// </summary>
        private void InitializeComponent()
        {
            this.panelControl = new System.Windows.Forms.Panel();
            this.SuspendLayout();
            // 
            // panelControl
            // 
            this.panelControl.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.panelControl.BackColor = System.Drawing.Color.Transparent;
            this.panelControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelControl.Location = new System.Drawing.Point(0, 0);
            this.panelControl.Margin = new System.Windows.Forms.Padding(0);
            this.panelControl.Name = "panelControl";
            this.panelControl.Size = new System.Drawing.Size(150, 150);
            this.panelControl.TabIndex = 1;
            // 
            // RemoteDesktopControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panelControl);
            this.Name = "RemoteDesktopControl";
            this.ResumeLayout(false);
        }

        #endregion
    }

    #region Classes

    /// <summary>
    /// Holds smart sizing, the only setting carried across a helper rebuild.
    /// </summary>
    class RemoteDesktopSetting
    {
        private Boolean _IsSmartSizing;
        public Boolean IsSmartSizing
        {
            get
            {
                return _IsSmartSizing;
            }
            set
            {
                _IsSmartSizing = value;
            }
        }

        /// <summary>
        /// 원격 데스크톱 설정을 변경전 정보로 가져옴.
        /// </summary>
        /// <param name="control"></param>
        public void Get(MBCRDPHelper control)
        {
            // A failed read is swallowed and leaves the previous snapshot in place.
            try
            {
                IsSmartSizing = control.SmartSizing;
            }
            catch
            {
            }
        }

        /// <summary>
        /// 원격 데스크톱 설정을 변경전 정보로 설정함.
        /// </summary>
        /// <param name="control"></param>
        public void Set(MBCRDPHelper control)
        {
            // A failed write is swallowed, leaving the helper's current smart sizing unchanged.
            try
            {
                control.SmartSizing = IsSmartSizing;
            }
            catch
            {
            }
        }
    }
    #endregion
}
