/*
 * Tests SELRIVANNetCommon against the local machine only. It covers ping of loopback and of a name
 * that cannot resolve, the MAC address format check, the Wake-on-LAN magic packet caught by a UDP
 * listener on loopback, and shutdown and reboot of a host that refuses them. The packet test
 * reaches the program's non-public static Settings object through reflection and points WOLAddress
 * and WOLPort at its own listener before sending.
 */
using System.Configuration;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading.Tasks;
using SELRIVAN.Commons.ElreVel.Commons;
using SELRIVAN.Commons.ElreVel.Exceptions;
using Xunit;

namespace SELRIVANRemoteDesktop.Tests.ElreVel
{
    public class SELRIVANNetCommonTests
    {
        [Fact]
        public void PingAnswersForLoopbackOnly()
        {
            Assert.True(SELRIVANNetCommon.Ping("127.0.0.1"));
            // A name the resolver refuses locally: no query leaves this machine
            Assert.False(SELRIVANNetCommon.Ping("no-such-host..invalid"));
        }

        [Fact]
        public void IsMACAddressTakesSixHexPairs()
        {
            // Hyphen and colon separators both pass, and hex digits are accepted in either case.
            Assert.True(SELRIVANNetCommon.IsMACAddress("00-11-22-33-44-55"));
            Assert.True(SELRIVANNetCommon.IsMACAddress("00:11:22:33:44:aB"));
            // Five unseparated pairs fail.
            Assert.False(SELRIVANNetCommon.IsMACAddress("0011223344"));
            // G is not a hex digit, so one bad character rejects the whole address.
            Assert.False(SELRIVANNetCommon.IsMACAddress("00-11-22-33-44-5G"));
        }

        [Fact]
        public async Task MagicPacketReachesTheConfiguredAddress()
        {
            // Mono reads no applicationSettings for a test domain (no entry assembly), so the
            // test sets WOLAddress/WOLPort on 002's Properties.Settings itself (loaded by
            // SELRIVANCommon.Settings, as 002 loads it).
            ApplicationSettingsBase settings = (ApplicationSettingsBase)typeof(SELRIVANCommon)
                .GetProperty("Settings", BindingFlags.Static | BindingFlags.NonPublic).GetValue(null);
            // Port 0 lets the system choose a free port, which is read back from LocalEndPoint and
            // written into WOLPort.
            using (UdpClient listener = new UdpClient(new IPEndPoint(IPAddress.Loopback, 0)))
            {
                settings["WOLAddress"] = "127.0.0.1";
                settings["WOLPort"] = ((IPEndPoint)listener.Client.LocalEndPoint).Port;
                // The receive task is started before the send; Task.WhenAny with a 5000 ms delay
                // makes the test fail instead of hanging when no packet arrives.
                Task<UdpReceiveResult> receive = listener.ReceiveAsync();
                SELRIVANNetCommon.SendWOLMagicPacket("00-11-22-33-44-55");
                Assert.Same(receive, await Task.WhenAny(receive, Task.Delay(5000)));

                byte[] packet = (await receive).Buffer;
                // A magic packet is 6 bytes of 0xFF followed by the MAC repeated 16 times: 6 + 16
                // × 6 = 102 bytes.
                Assert.Equal(102, packet.Length);
                Assert.Equal(new byte[] { 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF }, new byte[] { packet[0], packet[1], packet[2], packet[3], packet[4], packet[5] });
                for (int i = 0; i < 16; i++)
                {
                    // Repetition i starts at byte 6 + i × 6, so i = 15 covers bytes 96 to 101, the
                    // end of the packet.
                    Assert.Equal(new byte[] { 0x00, 0x11, 0x22, 0x33, 0x44, 0x55 }, new byte[] { packet[6 + i * 6], packet[7 + i * 6], packet[8 + i * 6], packet[9 + i * 6], packet[10 + i * 6], packet[11 + i * 6] });
                }
            }
        }

        [Fact]
        public void ShutdownOfAHostWithoutRpcFailsWithNetsMessage()
        {
            SELRIVANException ex = Assert.Throws<SELRIVANException>(() => SELRIVANNetCommon.Shutdown("127.0.0.1", "user", "password"));
            Assert.Contains("127.0.0.1", ex.Message);
            Assert.Throws<SELRIVANException>(() => SELRIVANNetCommon.Reboot("127.0.0.1", "user", "password"));
        }
    }
}
