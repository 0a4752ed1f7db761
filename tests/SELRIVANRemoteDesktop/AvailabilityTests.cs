using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using SELRIVAN.Applications.SELRIVANRemoteDesktop.IxneNo.Commons;
using SELRIVAN.Applications.SELRIVANRemoteDesktop.IxneNo.RemoteDesktop;
using SELRIVAN.Applications.SELRIVANRemoteDesktop.PelveNor.Common;
using SELRIVAN.Applications.SELRIVANRemoteDesktop.PelveNor.RemoteDesktop;
using SELRIVAN.Commons.ElreVel.Commons;
using Xunit;

namespace SELRIVANRemoteDesktop.Tests.SELRIVANRemoteDesktop
{
    /// <summary>
    /// The timer's availability check and alert mail, one ping round per call of selrivanTimer_Tick.
    /// </summary>
    public class AvailabilityTests : IDisposable
    {
        private readonly ProgramHost _Host = new ProgramHost();
        private readonly TcpListener _SMTP = new TcpListener(IPAddress.Loopback, 0);
        private readonly List<string> _Mails = new List<string>();

        public void Dispose()
        {
            _Host.Dispose();
            _SMTP.Stop();
        }

        /// <summary>
        /// Starts the SMTP server on 127.0.0.1 and writes the settings: alert mail to it with setMail's additions, hosts as
        /// for MainFormDriver.WriteSettings.
        /// </summary>
        private void WriteSettings(Action<SELRIVANRemoteDesktopSettingDataSet.SettingTableRow> setMail, params string[][] hosts)
        {
            _SMTP.Start();
            new Thread(ServeSMTP) { IsBackground = true }.Start();
            int port = ((IPEndPoint)_SMTP.LocalEndpoint).Port;
            MainFormDriver.WriteSettings(_Host, setting =>
            {
                setting.SendAlertMail = true;
                setting.SMTPServer = "127.0.0.1";
                setting.SMTPPort = port;
                setting.AlertTo = "admin@example.com";
                setMail(setting);
            }, hosts);
        }

        private static void SetLogin(SELRIVANRemoteDesktopSettingDataSet.SettingTableRow setting)
        {
            setting.SMTPAuthType = "LOGIN";
            setting.SMTPUserName = "alert";
            setting.SMTPPassword = SELRIVANCommon.GetAESEncryptedString(RemoteDesktopCommon.PASSWORD_KEY, "smtp-secret");
        }

        [Fact]
        public void AHostThatStopsAnsweringGetsOneAlertMailAtItsAlertCountAndIsResetWhenItAnswers()
        {
            // "down..invalid" is refused by the resolver itself: no query leaves this machine
            WriteSettings(setting =>
            {
                SetLogin(setting);
                setting.UILanguage = "en";
            }, new[] { "loop", "127.0.0.1", null }, new[] { "down", "down..invalid", null });
            ProgramProbe probe = _Host.Start();

            // First failure: message in the status bar, count 1
            Assert.True(PingRound(probe, "down", 1));
            Assert.Equal(string.Format(RemoteDesktopMessage.ERR_CANNOTCONNECTTOSERVERBYPING, "down"), probe.Run(main => MainFormDriver.Status(main)));

            // The alert count (2) sends one mail; a third failure sends none; the answering host keeps no count
            Assert.True(PingRound(probe, "down", 2));
            Assert.True(MainFormDriver.WaitFor(() => Mails.Length == 1));
            Assert.True(PingRound(probe, "down", 3));
            Thread.Sleep(1000);
            Assert.Equal(0, probe.Run((main, name) => MainFormDriver.NotAvailableCount(main, name), "loop"));
            string mail = Assert.Single(Mails);
            Assert.Contains("AUTH LOGIN\r\n" + Convert.ToBase64String(Encoding.UTF8.GetBytes("alert")) + "\r\n" + Convert.ToBase64String(Encoding.UTF8.GetBytes("smtp-secret")), mail);
            Assert.Contains("RCPT TO:<admin@example.com>", mail);
            string[] text = Decode(mail);
            Assert.Equal("Remote desktop alert", text[0]);
            Assert.StartsWith("down (down..invalid) has not answered ping 2 times in a row.Date: ", text[1]);

            // The host answers again: reset with a message
            probe.Run((main, name) => MainFormDriver.SetServer(main, name, "127.0.0.1"), "down");
            Assert.True(PingRound(probe, "down", 0));
            Assert.Equal(string.Format(RemoteDesktopMessage.INFO_CONNECTTOSERVERBYPING, "down"), probe.Run(main => MainFormDriver.Status(main)));

            // The next outage alerts again; with the SMTP server gone the failure is reported
            _SMTP.Stop();
            probe.Run((main, name) => MainFormDriver.SetServer(main, name, "down..invalid"), "down");
            Assert.True(PingRound(probe, "down", 1));
            Assert.True(PingRound(probe, "down", 2));
            Assert.True(MainFormDriver.WaitFor(() => probe.Run(main => MainFormDriver.Status(main)) == RemoteDesktopMessage.ERR_CANNOTSENDALERTMAIL));
        }

        [Fact]
        public void WithJapaneseInOptionsTheAlertMailIsJapanese()
        {
            WriteSettings(setting => setting.UILanguage = "ja", new[] { "down", "down..invalid", null });
            ProgramProbe probe = _Host.Start();

            Assert.True(PingRound(probe, "down", 1));
            Assert.True(PingRound(probe, "down", 2));
            Assert.True(MainFormDriver.WaitFor(() => Mails.Length == 1));
            string[] mail = Decode(Mails[0]);
            Assert.Equal("リモート デスクトップの警告", mail[0]);
            Assert.StartsWith("down (down..invalid) が 2 回続けて ping に応答しませんでした。日時: ", mail[1]);
        }

        [Fact]
        public void AnSMTPUserNameEmptiedInOptionsIsReportedAndNoMailGoesOut()
        {
            WriteSettings(SetLogin, new[] { "down", "down..invalid", null });
            ProgramProbe probe = _Host.Start();
            probe.Post(main => MainFormDriver.Press(main, "barOption_ItemClick"));
            Assert.True(MainFormDriver.WaitFor(() => probe.Run(main => EmptyUserNameAndOK(main))));

            Assert.True(PingRound(probe, "down", 1));
            Assert.True(PingRound(probe, "down", 2));
            string message = string.Format(RemoteDesktopMessage.ERR_REQUIREDTOINPUTFORSMTP, RemoteDesktopMessage.ITEM_USERNAME);
            Assert.True(MainFormDriver.WaitFor(() => probe.Run(main => MainFormDriver.Status(main)) == message));
            Assert.Empty(Mails);
        }

        /// <summary>
        /// Empties the SMTP user name of the open Options dialog and clicks OK; false while the dialog is not shown.
        /// </summary>
        private static bool EmptyUserNameAndOK(MainForm main)
        {
            RemoteDesktopSystemSettingForm form = Application.OpenForms.OfType<RemoteDesktopSystemSettingForm>().FirstOrDefault(shown => shown.Visible);
            if (form == null)
            {
                return false;
            }
            ((BaseEdit)typeof(RemoteDesktopSystemSettingForm).GetField("dataSMTPUserName", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form)).EditValue = "";
            form.ValidateChildren();
            ((Button)typeof(RemoteDesktopSystemSettingForm).GetField("buttonOK", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form)).PerformClick();
            return true;
        }

        /// <summary>
        /// The subject (B-encoded) and the body of a mail, decoded by their charset; the body's lines joined.
        /// </summary>
        private static string[] Decode(string mail)
        {
            Match subject = Regex.Match(mail, @"Subject: =\?([^?]+)\?B\?([^?]+)\?=");
            string body = mail.Substring(mail.IndexOf("\r\n\r\n") + 4);
            Encoding encoding = Encoding.GetEncoding(Regex.Match(mail, "charset=\"?([^\";\r]+)").Groups[1].Value);
            return new[]
            {
                Encoding.GetEncoding(subject.Groups[1].Value).GetString(Convert.FromBase64String(subject.Groups[2].Value)),
                encoding.GetString(Encoding.ASCII.GetBytes(body)).Replace("\r\n", ""),
            };
        }

        /// <summary>
        /// Makes the next ping due and calls the timer's handler until the host's stored count is the one expected: the
        /// program skips a host whose last ping has not completed yet (its worker is busy until the window thread has
        /// taken its end), so a round that came too early is called again.
        /// </summary>
        private static bool PingRound(ProgramProbe probe, string name, int expected)
        {
            return MainFormDriver.WaitFor(() => probe.Run((main, arg) =>
            {
                object[] hostAndCount = (object[])arg;
                if (MainFormDriver.NotAvailableCount(main, hostAndCount[0]) == (int)hostAndCount[1])
                {
                    return true;
                }
                typeof(MainForm).GetField("_NextPingTime", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(main, DateTime.MinValue);
                return !MainFormDriver.Press(main, "selrivanTimer_Tick");
            }, new object[] { name, expected }));
        }

        private string[] Mails
        {
            get { lock (_Mails) { return _Mails.ToArray(); } }
        }

        /// <summary>
        /// A small SMTP server: every line the client sends, one string per connection that sent DATA.
        /// </summary>
        private void ServeSMTP()
        {
            try
            {
                while (true)
                {
                    using (TcpClient client = _SMTP.AcceptTcpClient())
                    using (StreamReader reader = new StreamReader(client.GetStream(), Encoding.ASCII))
                    using (StreamWriter writer = new StreamWriter(client.GetStream(), Encoding.ASCII) { AutoFlush = true, NewLine = "\r\n" })
                    {
                        StringBuilder received = new StringBuilder();
                        int authLines = 0;
                        writer.WriteLine("220 localhost");
                        string line;
                        while ((line = reader.ReadLine()) != null)
                        {
                            received.Append(line + "\r\n");
                            if (line == "DATA")
                            {
                                writer.WriteLine("354 go on");
                                while ((line = reader.ReadLine()) != null && line != ".")
                                {
                                    received.Append(line + "\r\n");
                                }
                                lock (_Mails) { _Mails.Add(received.ToString()); }
                            }
                            // AUTH LOGIN: user name and password follow, each answered 334 until the last
                            authLines = (line == "AUTH LOGIN") ? 3 : Math.Max(authLines - 1, 0);
                            writer.WriteLine(line == "QUIT" ? "221 bye" : authLines > 1 ? "334 go on" : authLines == 1 ? "235 ok" : "250 ok");
                        }
                    }
                }
            }
            catch (Exception)
            {
                // stopped
            }
        }
    }

    /// <summary>
    /// Settings files for ProgramHost and helpers that run in the program's domain on the main window's thread.
    /// </summary>
    public static class MainFormDriver
    {
        /// <summary>
        /// The system settings (V6, plus what setSystem sets) and one checked host per { name, server, MAC }.
        /// </summary>
        public static void WriteSettings(ProgramHost host, Action<SELRIVANRemoteDesktopSettingDataSet.SettingTableRow> setSystem, params string[][] hosts)
        {
            RemoteDesktopSettings settings = new RemoteDesktopSettings();
            SELRIVANRemoteDesktopSettingDataSet system = new SELRIVANRemoteDesktopSettingDataSet();
            SELRIVANRemoteDesktopSettingDataSet.SettingTableRow settingRow = system.SettingTable.NewSettingTableRow();
            settingRow.ID = 1;
            settingRow.MBCRDCVersionNo = (int)RemoteDesktopCommon.MBCRDCVersionEnum.V6;
            if (setSystem != null)
            {
                setSystem(settingRow);
            }
            system.SettingTable.Rows.Add(settingRow);
            host.WriteFile(settings.SystemSettingFileName, SELRIVANCommon.GetXMLString(system));

            SELRIVANRemoteDesktopDataSet list = new SELRIVANRemoteDesktopDataSet();
            foreach (string[] item in hosts)
            {
                SELRIVANRemoteDesktopDataSet.RemoteDesktopTableRow row = list.RemoteDesktopTable.NewRemoteDesktopTableRow();
                row.RowID = Guid.NewGuid();
                row.Name = item[0];
                row.Server = item[1];
                row["MACAddress"] = (object)item[2] ?? DBNull.Value;
                row.ObjectTypeIndex = (int)RemoteDesktopCommon.ObjectTypeEnum.PCDisconnected;
                row.CheckAvailable = true;
                row.AlertCount1 = 2;
                list.RemoteDesktopTable.Rows.Add(row);
            }
            host.WriteFile(settings.SettingFileName, SELRIVANCommon.GetXMLString(list));
        }

        public static bool WaitFor(Func<bool> condition)
        {
            DateTime deadline = DateTime.Now.AddSeconds(30);
            while (!condition())
            {
                if (DateTime.Now > deadline)
                {
                    return false;
                }
                Thread.Sleep(100);
            }
            return true;
        }

        private static T Field<T>(MainForm main, string name)
        {
            return (T)typeof(MainForm).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(main);
        }

        /// <summary>
        /// Calls a private event handler of MainForm (sender and event args unused by the handlers).
        /// </summary>
        public static bool Press(MainForm main, object handler)
        {
            typeof(MainForm).GetMethod((string)handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(main, new object[] { null, null });
            return true;
        }

        public static string Status(MainForm main)
        {
            return Field<BarStaticItem>(main, "barStatus").Caption ?? "";
        }

        private static TreeListNode Node(MainForm main, object name)
        {
            TreeList tree = Field<TreeList>(main, "selrivanTreeList1");
            return tree.Nodes.Cast<TreeListNode>().First(node => (string)((DataRowView)tree.GetDataRecordByNode(node))["Name"] == (string)name);
        }

        /// <summary>
        /// Focuses (and so selects) the host's node in the tree.
        /// </summary>
        public static bool Focus(MainForm main, object name)
        {
            Field<TreeList>(main, "selrivanTreeList1").FocusedNode = Node(main, name);
            return true;
        }

        private static DataRow Row(MainForm main, object name)
        {
            return ((DataRowView)Field<TreeList>(main, "selrivanTreeList1").GetDataRecordByNode(Node(main, name))).Row;
        }

        /// <summary>
        /// The host's stored (not merely proposed) NotAvailableCount, 0 when none.
        /// </summary>
        public static int NotAvailableCount(MainForm main, object name)
        {
            object count = Row(main, name)["NotAvailableCount", DataRowVersion.Current];
            return count == DBNull.Value ? 0 : (int)count;
        }

        public static bool SetServer(MainForm main, object name, string server)
        {
            Row(main, name)["Server"] = server;
            return true;
        }

        /// <summary>
        /// Presses the button of the open message box that gives result; false while none is open.
        /// </summary>
        public static bool Answer(DialogResult result)
        {
            foreach (Form form in Application.OpenForms.Cast<Form>().Where(form => form.Modal).ToArray())
            {
                Button button = form.Controls.OfType<Button>().FirstOrDefault(item => item.Text.Replace("&", "") == result.ToString());
                if (button != null)
                {
                    button.PerformClick();
                    return true;
                }
            }
            return false;
        }
    }
}
