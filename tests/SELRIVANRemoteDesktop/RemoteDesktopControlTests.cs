/*
 * Checks RemoteDesktopControl's connect and disconnect events against local TCP listeners, with no
 * remote desktop server involved. The constructor installs a plain SynchronizationContext after
 * creating the control, so the events arrive on pool threads. There they only increment volatile
 * counters, which the tests poll with WaitFor before asserting exact counts and the control's
 * Connected value.
 */
using System;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using SELRIVAN.Applications.SELRIVANRemoteDesktop.PelveNor.RemoteDesktop;
using SELRIVAN.Applications.SELRIVANRemoteDesktop.SELRIVANRemoteDesktopControl.RemoteDesktop;
using Xunit;
using RemoteDesktopTableRow = SELRIVAN.Applications.SELRIVANRemoteDesktop.PelveNor.RemoteDesktop.SELRIVANRemoteDesktopDataSet.RemoteDesktopTableRow;

namespace SELRIVANRemoteDesktop.Tests.SELRIVANRemoteDesktop
{
    /// <summary>
    /// The control's client raises its events on the synchronization context of the thread that connected: here a plain
    /// one, so they come on pool threads.
    /// </summary>
    public class RemoteDesktopControlTests : IDisposable
    {
        /// <summary>
        /// Kept so Dispose can restore the context the test thread had before.
        /// </summary>
        private readonly SynchronizationContext _PreviousContext = SynchronizationContext.Current;
        private readonly RemoteDesktopControl _Control;
        /// <summary>
        /// volatile, because the handlers increment these counters on pool threads while the test
        /// thread reads them.
        /// </summary>
        private volatile int _Connected;
        private volatile int _Disconnected;

        public RemoteDesktopControlTests()
        {
            _Control = new RemoteDesktopControl();
            // after the control: creating a control puts a WinForms context on the thread
            SynchronizationContext.SetSynchronizationContext(new SynchronizationContext());
            _Control.OnConnected += delegate { _Connected++; };
            _Control.OnDisconnected += delegate { _Disconnected++; };
        }

        public void Dispose()
        {
            _Control.Dispose();
            SynchronizationContext.SetSynchronizationContext(_PreviousContext);
        }

        private static RemoteDesktopTableRow NewRow(int port)
        {
            SELRIVANRemoteDesktopDataSet.RemoteDesktopTableDataTable table = new SELRIVANRemoteDesktopDataSet().RemoteDesktopTable;
            RemoteDesktopTableRow row = table.NewRemoteDesktopTableRow();
            row.RowID = Guid.NewGuid();
            row.Name = "host";
            row.Server = "127.0.0.1";
            row.Port = port;
            // The row is added to a fresh table. Besides RowID, only Name, Server and Port are
            // set.
            table.Rows.Add(row);
            return row;
        }

        private static void WaitFor(Func<bool> condition)
        {
            DateTime deadline = DateTime.Now.AddSeconds(15);
            while (!condition() && DateTime.Now < deadline)
            {
                // Polls every 10 ms for up to 15 seconds and returns quietly on timeout. The
                // exact-count asserts that follow then report the missing event.
                Thread.Sleep(10);
            }
        }

        [Fact]
        public void SetRemoteDesktopConnectsToTheServerAndDisconnectEndsTheSession()
        {
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            try
            {
                // A started listener completes the TCP handshake even though it never calls
                // Accept, so the control sees an established connection.
                _Control.SetRemoteDesktop(NewRow(((IPEndPoint)listener.LocalEndpoint).Port));
                WaitFor(() => _Connected > 0);
                Assert.Equal(1, _Connected);
                Assert.Equal(1, _Control.Connected);

                _Control.Disconnect();
                WaitFor(() => _Disconnected > 0);
                Assert.Equal(1, _Disconnected);
                Assert.Equal(0, _Control.Connected);
            }
            finally
            {
                listener.Stop();
            }
        }

        [Fact]
        public void SetRemoteDesktopAgainstAClosedPortRaisesOnDisconnected()
        {
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            // Starting and then stopping a listener yields a loopback port that nothing listens
            // on, so the connection attempt is refused.
            listener.Stop();

            _Control.SetRemoteDesktop(NewRow(port));
            WaitFor(() => _Disconnected > 0);
            // A refused connection must raise OnDisconnected once and OnConnected never.
            Assert.Equal(0, _Connected);
            Assert.Equal(1, _Disconnected);
            Assert.Equal(0, _Control.Connected);
        }
    }
}
