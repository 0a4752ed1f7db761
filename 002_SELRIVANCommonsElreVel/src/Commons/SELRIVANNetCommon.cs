/*
 * Network helpers: an ICMP reachability check, Wake-on-LAN packet building and sending, and remote
 * shutdown or reboot through the external net command. SendWOLMagicPacket checks the MAC text
 * against the class regex before reading it by fixed positions, and takes its destination from the
 * settings exposed by SELRIVANCommon. Shutdown and Reboot differ only in the flag they pass to
 * RemoteShutdown. RemoteShutdown quotes the server and user, starts the process, drains both
 * output streams and turns a non-zero exit code into a SELRIVANException.
 */
using System;
using System.Diagnostics;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Text.RegularExpressions;

using SELRIVAN.Commons.ElreVel.Exceptions;

namespace SELRIVAN.Commons.ElreVel.Commons
{
    /// <summary>
    /// ネットワーク処理（Ping、Wake on LAN、リモートのシャットダウン・再起動）
    /// </summary>
    public class SELRIVANNetCommon
    {
        /// <summary>
        /// MAC アドレス（2 桁の 16 進数 6 組を "-" か ":" で区切る）
        /// </summary>
        private static readonly Regex MACADDRESS_REGEX = new Regex("^[0-9A-Fa-f]{2}([-:])([0-9A-Fa-f]{2}\\1){4}[0-9A-Fa-f]{2}$");

        /// <summary>
        /// Ping が返るかどうか（名前が引けない時も false）
        /// </summary>
        /// <param name="server">サーバ名または IP アドレス</param>
        public static bool Ping(string server)
        {
            try
            {
                using (Ping ping = new Ping())
                {
                    // Send uses the default timeout, and any reply status other than Success gives
                    // false.
                    return ping.Send(server).Status == IPStatus.Success;
                }
            }
            catch (PingException)
            {
                return false;
            }
            catch (SocketException)
            {
                return false;
            }
        }

        /// <summary>
        /// MAC アドレスの形式かどうか
        /// </summary>
        public static bool IsMACAddress(string macAddress)
        {
            // The back-reference \1 requires the same separator throughout: "00-1A-2B-3C-4D-5E"
            // matches, a mix of '-' and ':' does not.
            return macAddress != null && MACADDRESS_REGEX.IsMatch(macAddress);
        }

        /// <summary>
        /// Wake on LAN のマジックパケット（0xFF 6 個と MAC アドレス 16 回）を UDP で送る。
        /// 送り先は Properties.Settings の WOLAddress・WOLPort。
        /// </summary>
        public static void SendWOLMagicPacket(string macAddress)
        {
            if (!IsMACAddress(macAddress))
            {
                throw new FormatException(macAddress);
            }
            // 6 sync bytes plus 16 copies of the 6 MAC bytes make 102 bytes.
            byte[] packet = new byte[6 + 16 * 6];
            for (int i = 0; i < 6; i++)
            {
                packet[i] = 0xFF;
            }
            for (int i = 0; i < 6; i++)
            {
                // Each group is 2 hex digits plus a separator, so group i starts at i * 3; the
                // format check above guarantees this layout.
                byte b = Convert.ToByte(macAddress.Substring(i * 3, 2), 16);
                for (int j = 0; j < 16; j++)
                {
                    // Byte i of copy j goes to 6 + j * 6 + i, e.g. copy 1 starts at offset 12.
                    packet[6 + j * 6 + i] = b;
                }
            }
            Properties.Settings settings = SELRIVANCommon.Settings;
            using (UdpClient client = new UdpClient())
            {
                // Needed before sending to a broadcast address.
                client.EnableBroadcast = true;
                client.Send(packet, packet.Length, settings.WOLAddress, settings.WOLPort);
            }
        }

        /// <summary>
        /// リモートの Windows をシャットダウンする
        /// </summary>
        public static void Shutdown(string server, string userName, string password)
        {
            RemoteShutdown(server, userName, password, false);
        }

        /// <summary>
        /// リモートの Windows を再起動する
        /// </summary>
        public static void Reboot(string server, string userName, string password)
        {
            RemoteShutdown(server, userName, password, true);
        }

        /// <summary>
        /// Samba の "net rpc shutdown" を実行する。失敗した時は net の出力を例外にする。
        /// パスワードは環境変数 PASSWD で渡す。
        /// </summary>
        private static void RemoteShutdown(string server, string userName, string password, bool isReboot)
        {
            ProcessStartInfo startInfo = new ProcessStartInfo("net");
            startInfo.Arguments = "rpc shutdown" + (isReboot ? " -r" : "") + " -S " + QuoteArgument(server)
                + (String.IsNullOrEmpty(userName) ? " -N" : " -U " + QuoteArgument(userName));
            // A null password is sent as an empty value.
            startInfo.EnvironmentVariables["PASSWD"] = (password == null) ? "" : password;
            startInfo.UseShellExecute = false;
            startInfo.RedirectStandardInput = true;
            startInfo.RedirectStandardOutput = true;
            startInfo.RedirectStandardError = true;
            using (Process process = Process.Start(startInfo))
            {
                // Input is closed right away, so nothing is ever read from it.
                process.StandardInput.Close();
                // Standard error is read in the background while standard output is read here, so
                // a full pipe on either stream cannot stall the child before it exits.
                System.Threading.Tasks.Task<string> error = process.StandardError.ReadToEndAsync();
                string output = process.StandardOutput.ReadToEnd();
                process.WaitForExit();
                if (process.ExitCode != 0)
                {
                    // The message joins both outputs, standard output first.
                    throw new SELRIVANException((output + error.Result).Trim());
                }
            }
        }

        private static string QuoteArgument(string argument)
        {
            // Backslashes are doubled and quotes escaped before the whole value is wrapped in
            // quotes, e.g. a"b becomes "a\"b".
            return "\"" + argument.Replace("\\", "\\\\").Replace("\"", "\\\"") + "\"";
        }
    }
}
