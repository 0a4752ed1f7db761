/*
 * Starts the program in its own domain for each test, selects a host in MainForm through
 * MainFormDriver and invokes a Power bar handler. It then checks what reaches a local UDP listener
 * or the status bar.
 */
using System;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading.Tasks;
using System.Windows.Forms;
using SELRIVAN.Applications.SELRIVANRemoteDesktop.IxneNo.Commons;
using SELRIVAN.Applications.SELRIVANRemoteDesktop.PelveNor.Common;
using Xunit;

namespace SELRIVANRemoteDesktop.Tests.SELRIVANRemoteDesktop
{
    /// <summary>
    /// The Power bar through MainForm's handlers: power on, shutdown (reboot takes the same path with net's -r).
    /// </summary>
    public class PowerTests : IDisposable
    {
        /// <summary>
        /// xUnit creates a new instance for each test, so every test gets its own program folder,
        /// and Dispose removes it.
        /// </summary>
        private readonly ProgramHost _Host = new ProgramHost();

        public void Dispose()
        {
            _Host.Dispose();
        }

        [Fact]
        public async Task PowerOnSendsTheMagicPacketToTheConfiguredAddressAndReportsAnInvalidMAC()
        {
            using (UdpClient listener = new UdpClient(new IPEndPoint(IPAddress.Loopback, 0)))
            {
                // The program's copied .config points Wake-on-LAN at the listener
                string config = _Host.ProgramPath + ".config";
                // Swaps the configured address and port values for the loopback listener's, so the
                // Wake-on-LAN packet arrives here instead of on the network.
                System.IO.File.WriteAllText(config, System.IO.File.ReadAllText(config)
                    .Replace("<value>255.255.255.255</value>", "<value>127.0.0.1</value>")
                    .Replace("<value>9</value>", "<value>" + ((IPEndPoint)listener.Client.LocalEndPoint).Port + "</value>"));
                // Two hosts: loop, with a six-byte MAC, and badmac, with a two-byte MAC that power
                // on must refuse.
                MainFormDriver.WriteSettings(_Host, null, new[] { "loop", "127.0.0.1", "00-11-22-33-44-55" }, new[] { "badmac", "127.0.0.1", "0011" });
                ProgramProbe probe = _Host.Start();

                Task<UdpReceiveResult> receive = listener.ReceiveAsync();
                probe.Run((main, name) => MainFormDriver.Focus(main, name), "loop");
                probe.Run((main, handler) => MainFormDriver.Press(main, handler), "barPowerOn_ItemClick");
                // WhenAny returns receive only if a packet came within 5 seconds. Otherwise it
                // returns the delay task, and Assert.Same fails.
                Assert.Same(receive, await Task.WhenAny(receive, Task.Delay(5000)));
                // A magic packet is 6 bytes of 0xFF followed by 16 copies of the MAC: 6 + 16 × 6 =
                // 102 bytes. Bytes 96 to 101 are the last copy.
                Assert.Equal(102, (await receive).Buffer.Length);
                Assert.Equal(new byte[] { 0x00, 0x11, 0x22, 0x33, 0x44, 0x55 }, (await receive).Buffer.Skip(96).ToArray());

                probe.Run((main, name) => MainFormDriver.Focus(main, name), "badmac");
                probe.Run((main, handler) => MainFormDriver.Press(main, handler), "barPowerOn_ItemClick");
                Assert.Equal(RemoteDesktopMessage.ERR_INVALIDMACADDRESS, probe.Run(main => MainFormDriver.Status(main)));
            }
        }

        [Fact]
        public void ShutdownAsksFirstThenReportsNetsFailureInTheStatusBar()
        {
            MainFormDriver.WriteSettings(_Host, null, new[] { "loop", "127.0.0.1", null });
            ProgramProbe probe = _Host.Start();

            probe.Run((main, name) => MainFormDriver.Focus(main, name), "loop");
            // Post, because the handler asks for confirmation in a modal box. Answer is then
            // polled until it can answer Yes.
            probe.Post(main => MainFormDriver.Press(main, "barShutdown_ItemClick"));
            Assert.True(MainFormDriver.WaitFor(() => probe.Run(main => MainFormDriver.Answer(DialogResult.Yes))));

            // net finds no RPC server on 127.0.0.1; the worker shows its message beside the server
            string prefix = string.Format(RemoteDesktopMessage.ERR_NOAVALIBLEPC, "127.0.0.1", "");
            // Formatting with an empty second argument gives the message up to where the worker's
            // text begins. The next assert requires that text to be non-empty.
            Assert.True(MainFormDriver.WaitFor(() => probe.Run(main => MainFormDriver.Status(main)).StartsWith(prefix)));
            Assert.True(probe.Run(main => MainFormDriver.Status(main)).Length > prefix.Length);
        }
    }
}
