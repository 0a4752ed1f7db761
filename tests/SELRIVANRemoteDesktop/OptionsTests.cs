/*
 * Exercises the Options (system settings), settings-file password and About dialogs. Some checks
 * use a form built directly in the test domain, the rest a program started by ProgramHost. For the
 * running program, a test writes both settings files with WriteSettings and starts the program. It
 * then posts a click on one of MainForm's private bar items, polls until the modal dialog is
 * visible, and drives it through probe.Run helpers that execute on the program's UI thread. The
 * helpers are static and get their input only through the object argument, because they run inside
 * the program's application domain. Private editors and buttons are reached by reflection on field
 * names or through Controls by name.
 */
using System;
using System.Collections;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using SELRIVAN.Applications.SELRIVANRemoteDesktop.IxneNo.Commons;
using SELRIVAN.Applications.SELRIVANRemoteDesktop.IxneNo.RemoteDesktop;
using SELRIVAN.Applications.SELRIVANRemoteDesktop.PelveNor.Common;
using SELRIVAN.Applications.SELRIVANRemoteDesktop.PelveNor.RemoteDesktop;
using SELRIVAN.Commons.ElreVel.Commons;
using Xunit;

namespace SELRIVANRemoteDesktop.Tests.SELRIVANRemoteDesktop
{
    public class OptionsTests
    {
        /// <summary>
        /// Reads a private instance field of the form by its field name and casts it to a
        /// DevExpress BaseEdit, so tests can set EditValue on editors the form doesn't expose.
        /// GetField returns null for a name that doesn't match, and the GetValue call then throws
        /// NullReferenceException.
        /// </summary>
        private static BaseEdit Editor(Form form, string name)
        {
            return (BaseEdit)form.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
        }

        private static void WaitFor(Func<bool> condition)
        {
            // Polls every 200 ms for up to 30 seconds and returns quietly on timeout. Callers
            // follow it with an assertion, and that assertion is what reports a condition that
            // never came true.
            DateTime deadline = DateTime.Now.AddSeconds(30);
            while (!condition() && DateTime.Now < deadline)
            {
                Thread.Sleep(200);
            }
        }

        /// <summary>
        /// Writes a system-settings file (V6, with the settings-file password if given) and a host whose password and
        /// visible password are stored under that password.
        /// </summary>
        private static void WriteSettings(ProgramHost host, string settingFilePassword)
        {
            RemoteDesktopSettings settings = new RemoteDesktopSettings();
            SELRIVANRemoteDesktopSettingDataSet system = new SELRIVANRemoteDesktopSettingDataSet();
            SELRIVANRemoteDesktopSettingDataSet.SettingTableRow settingRow = system.SettingTable.NewSettingTableRow();
            settingRow.ID = 1;
            settingRow.MBCRDCVersionNo = (int)RemoteDesktopCommon.MBCRDCVersionEnum.V6;
            // Host passwords are encrypted under PASSWORD_KEY when no settings-file password is
            // given, and under that password itself otherwise. Here the settings-file password is
            // stored encrypted under PASSWORD_KEY.
            string key = RemoteDesktopCommon.PASSWORD_KEY;
            if (settingFilePassword != null)
            {
                settingRow.SettingFilePassword = SELRIVANCommon.GetAESEncryptedString(RemoteDesktopCommon.PASSWORD_KEY, settingFilePassword);
                key = settingFilePassword;
            }
            system.SettingTable.Rows.Add(settingRow);
            host.WriteFile(settings.SystemSettingFileName, SELRIVANCommon.GetXMLString(system));

            SELRIVANRemoteDesktopDataSet hosts = new SELRIVANRemoteDesktopDataSet();
            SELRIVANRemoteDesktopDataSet.RemoteDesktopTableRow row = hosts.RemoteDesktopTable.NewRemoteDesktopTableRow();
            row.RowID = Guid.NewGuid();
            row.Name = "server1";
            row.ObjectTypeIndex = (int)RemoteDesktopCommon.ObjectTypeEnum.PCDisconnected;
            row.Password = SELRIVANCommon.GetAESEncryptedString(key, "host-pw");
            // The visible password uses a key derived from the same key by
            // GetKeyForVisiblePassword, so a new settings-file password changes both keys.
            row.VisiblePassword = SELRIVANCommon.GetAESEncryptedString(RemoteDesktopCommon.GetKeyForVisiblePassword(key), "view-pw");
            hosts.RemoteDesktopTable.Rows.Add(row);
            host.WriteFile(settings.SettingFileName, SELRIVANCommon.GetXMLString(hosts));
        }

        [Fact]
        public void OptionsRefusesAFormatWithoutNumberOrOfAnotherExtensionDifferentPasswordsAndAZeroInterval()
        {
            // The form is opened directly in the test domain, with an unsaved SettingTable row
            // passed as the "DataRow" entry. OpenForm must accept it for the checks below to mean
            // anything.
            using (RemoteDesktopSystemSettingForm form = new RemoteDesktopSystemSettingForm())
            {
                SELRIVANRemoteDesktopSettingDataSet system = new SELRIVANRemoteDesktopSettingDataSet();
                SELRIVANRemoteDesktopSettingDataSet.SettingTableRow row = system.SettingTable.NewSettingTableRow();
                row.ID = 1;
                system.SettingTable.Rows.Add(row);
                Assert.True(form.OpenForm(new Hashtable { { "DataRow", row } }));
                form.Show();

                // format, password, confirmation, interval (days) → the message that refuses them
                object[][] cases =
                {
                    new object[] { "cap.png", null, null, 1, RemoteDesktopMessage.ERR_INVALIDFILEFORMAT },
                    new object[] { "cap{0}.txt", null, null, 1, RemoteDesktopMessage.ERR_NOTSUPPORTIMAGEFORMAT },
                    new object[] { "cap{0}.png", "pw-a", null, 1, RemoteDesktopMessage.ERR_DIFFERENTPASSWORD },
                    new object[] { "cap{0}.png", "pw-a", "pw-a", 0, String.Format(SELRIVANMessage.ERR_REQUIREDTOINPUTNO_GREATER, RemoteDesktopMessage.ITEM_UPDATEINTERVALTIME, 0) },
                };
                // The cases build on each other: each row sets all four editors, and
                // IsValid(false) must throw an Exception whose Message is exactly the expected
                // text. The first row has no {0} placeholder, with both passwords empty. The
                // fourth row has matching passwords, so only the zero interval is left to refuse.
                foreach (object[] values in cases)
                {
                    Editor(form, "dataCaptureFileFormat").EditValue = values[0];
                    Editor(form, "dataPassword").EditValue = values[1];
                    Editor(form, "dataPassword2").EditValue = values[2];
                    Editor(form, "dataUpdateInterval").EditValue = values[3];
                    Assert.Equal(values[4], Assert.Throws<Exception>(() => form.IsValid(false)).Message);
                }

                // The editors still hold the last case (cap{0}.png and pw-a typed twice), so
                // raising the interval to 7 days leaves nothing to refuse and IsValid returns
                // true.
                Editor(form, "dataUpdateInterval").EditValue = 7;
                Assert.True(form.IsValid(false));
            }
        }

        /// <summary>
        /// Runs on the program's UI thread through probe.Run, where Application.OpenForms lists the
        /// program's own forms. It takes MainForm only to fit the delegate type that Run expects.
        /// </summary>
        private static bool OptionsShown(MainForm main)
        {
            return Application.OpenForms.OfType<RemoteDesktopSystemSettingForm>().Any(form => form.Visible);
        }

        /// <summary>
        /// Types the new settings-file password twice and the capture folder into the open Options dialog and clicks OK.
        /// </summary>
        private static bool ChangePassword(MainForm main, object arg)
        {
            // arg holds the new password, then the capture folder. It arrives as object because
            // Run carries a single serializable argument across the domain boundary.
            string[] values = (string[])arg;
            // Single throws unless exactly one visible Options dialog is open, so a dialog left
            // over from the previous loop pass fails the test here.
            RemoteDesktopSystemSettingForm form = Application.OpenForms.OfType<RemoteDesktopSystemSettingForm>().Single(shown => shown.Visible);
            Editor(form, "dataPassword").EditValue = values[0];
            Editor(form, "dataPassword2").EditValue = values[0];
            Editor(form, "dataCapturePath").EditValue = values[1];
            // ValidateChildren runs the child controls' validation before OK is clicked, as if
            // focus had left the editors.
            form.ValidateChildren();
            ((Button)form.GetType().GetField("buttonOK", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form)).PerformClick();
            return form.DialogResult == DialogResult.OK;
        }

        /// <summary>
        /// The settings-file password stored in the system-settings file (null while there is none or it can't be read).
        /// </summary>
        private static string StoredPassword(string file)
        {
            // Any failure yields null: an unreadable or half-written file, no single settings row,
            // or a row with no stored password. This lets WaitFor poll the file while the program
            // is still writing it.
            try
            {
                SELRIVANRemoteDesktopSettingDataSet system = new SELRIVANRemoteDesktopSettingDataSet();
                SELRIVANCommon.ReadXMLString(system, File.ReadAllText(file));
                // Decrypted with PASSWORD_KEY, the same key WriteSettings and the program use to
                // store it.
                return SELRIVANCommon.GetAESDecryptedString(RemoteDesktopCommon.PASSWORD_KEY, system.SettingTable.Single().SettingFilePassword);
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// The host's password and visible password as the shared list holds them, read under the given settings-file
        /// password (null where they don't decrypt).
        /// </summary>
        private static string[] HostPasswords(MainForm main, object key)
        {
            // Reads the program's shared RemoteDesktopDataSet rather than the file, so it sees the
            // passwords the running program holds after its Options handler. Single requires the
            // list to still hold exactly one host.
            SELRIVANRemoteDesktopDataSet.RemoteDesktopTableRow row = RemoteDesktopCommon.RemoteDesktopDataSet.RemoteDesktopTable.Single();
            string[] passwords = new string[2];
            // Each decryption failure is swallowed and leaves null in its slot. A wrong key
            // therefore shows up as an array mismatch in Assert.Equal, not as an exception thrown
            // on the UI thread.
            try { passwords[0] = SELRIVANCommon.GetAESDecryptedString((string)key, row.Password); } catch { }
            try { passwords[1] = SELRIVANCommon.GetAESDecryptedString(RemoteDesktopCommon.GetKeyForVisiblePassword((string)key), row.VisiblePassword); } catch { }
            return passwords;
        }

        [Fact]
        public void OptionsStoresANewSettingsPasswordAndReencryptsTheHostsPasswordsUnderIt()
        {
            using (ProgramHost host = new ProgramHost())
            {
                // No settings-file password at first, so the host passwords start under
                // PASSWORD_KEY.
                WriteSettings(host, null);
                ProgramProbe probe = host.Start();
                string capturePath = Path.Combine(host.Folder, "capture");
                string systemSettingFile = Path.Combine(host.Folder, new RemoteDesktopSettings().SystemSettingFileName);

                // Two passes. The first moves the host passwords from PASSWORD_KEY to first-pw,
                // and the second moves them from first-pw to second-pw. This checks re-encryption
                // from the default key and from a user password.
                foreach (string password in new[] { "first-pw", "second-pw" })
                {
                    // Post, not Run: the click opens the modal Options dialog, and Run would block
                    // until that dialog closed.
                    probe.Post(main => ((BarItem)typeof(MainForm).GetField("barOption", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(main)).PerformClick());
                    WaitFor(() => probe.Run(main => OptionsShown(main)));
                    Assert.True(probe.Run((main, arg) => ChangePassword(main, arg), new[] { password, capturePath }));
                    // the handler stores the system settings last
                    WaitFor(() => StoredPassword(systemSettingFile) == password);

                    Assert.Equal(password, StoredPassword(systemSettingFile));
                    // The password travels as Run's argument because the lambda must capture
                    // nothing. Getting host-pw and view-pw back under it shows the list was
                    // re-encrypted with the new key.
                    Assert.Equal(new[] { "host-pw", "view-pw" }, probe.Run((main, arg) => HostPasswords(main, arg), password));
                }
                // Checks that saving the options left the typed capture folder on disk.
                Assert.True(Directory.Exists(capturePath));
            }
        }

        /// <summary>
        /// Runs on PasswordForm's thread through RunOnForm. It finds the controls through Controls
        /// by name, so they must be direct children of the form.
        /// </summary>
        private static bool EnterPassword(Form form, object password)
        {
            form.Controls["dataPassword"].Text = (string)password;
            ((Button)form.Controls["buttonOK"]).PerformClick();
            return form.DialogResult == DialogResult.OK;
        }

        private static string HostPassword(MainForm main)
        {
            // The test compares this Password2 value of the only host with the plain host
            // password, once the right settings-file password has been entered.
            return RemoteDesktopCommon.RemoteDesktopDataSet.RemoteDesktopTable.Single().Password2;
        }

        [Fact]
        public void AStoredSettingsPasswordIsAskedAtStartTheRightOneOpensTheListAndCancelEndsTheProgram()
        {
            using (ProgramHost host = new ProgramHost())
            {
                // With a stored settings-file password, the host passwords are encrypted under
                // s3cret, so the program asks for it before showing the main window.
                WriteSettings(host, "s3cret");
                // (a wrong password is refused by PasswordForm's own check: PasswordFormTests)
                ProgramProbe probe = host.Start(false);
                // Start(false) returns at once. RunOnForm then waits up to 60 seconds for the
                // visible PasswordForm and clicks OK on its thread.
                Assert.True(probe.RunOnForm("PasswordForm", (form, arg) => EnterPassword(form, arg), "s3cret"));
                Assert.True(probe.WaitForMainForm());
                // host-pw shows that the program decrypted the hosts with the password just
                // entered.
                Assert.Equal("host-pw", probe.Run(main => HostPassword(main)));
            }

            using (ProgramHost host = new ProgramHost())
            {
                WriteSettings(host, "s3cret");
                ProgramProbe probe = host.Start(false);
                probe.RunOnForm("PasswordForm", (form, arg) => { ((Button)form.Controls["buttonCancel"]).PerformClick(); return true; }, null);
                // WaitForMainForm stops polling as soon as the program's thread ends, so Cancel
                // gives false without waiting the full minute. IsRunning confirms the thread is
                // gone.
                Assert.False(probe.WaitForMainForm());
                Assert.False(probe.IsRunning);
            }
        }

        private static bool AboutShown(MainForm main)
        {
            return Application.OpenForms.OfType<AboutBoxForm>().Any(form => form.Visible);
        }

        private static string[] AboutLabels(MainForm main)
        {
            AboutBoxForm form = Application.OpenForms.OfType<AboutBoxForm>().Single(shown => shown.Visible);
            return new[] { form.Controls["labelVersion"].Text, form.Controls["labelCopyright"].Text };
        }

        /// <summary>
        /// Presses Esc in the open About box's focused control (as the control's window gets the key); true once no About
        /// box is open.
        /// </summary>
        private static bool EscapeAbout(MainForm main)
        {
            AboutBoxForm form = Application.OpenForms.OfType<AboutBoxForm>().FirstOrDefault(shown => shown.Visible);
            if (form != null)
            {
                // Without an active control, the form itself takes the key.
                Control focused = form.ActiveControl ?? form;
                // Builds a key-down message for Esc addressed to that control's window handle.
                // ProcessKeyMessage is non-public, so reflection calls it just as the control's
                // own message handling would.
                Message message = Message.Create(focused.Handle, 0x0100, (IntPtr)Keys.Escape, IntPtr.Zero);
                typeof(Control).GetMethod("ProcessKeyMessage", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(focused, new object[] { message });
            }
            // True only when no visible About box was found on entry, so WaitFor keeps resending
            // Esc every 200 ms until the box has closed.
            return form == null;
        }

        private static bool CloseAbout(MainForm main)
        {
            // ToArray copies the list first, because closing a form removes it from
            // Application.OpenForms during the loop.
            foreach (AboutBoxForm form in Application.OpenForms.OfType<AboutBoxForm>().ToArray())
            {
                form.Close();
            }
            return true;
        }

        [Fact]
        public void AboutShowsTheVersionAndCopyrightAndClosesWithEscape()
        {
            using (ProgramHost host = new ProgramHost())
            {
                WriteSettings(host, null);
                ProgramProbe probe = host.Start();
                probe.Post(main => ((BarItem)typeof(MainForm).GetField("barAbout", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(main)).PerformClick());
                WaitFor(() => probe.Run(main => AboutShown(main)));

                Assembly program = typeof(MainForm).Assembly;
                Version version = program.GetName().Version;
                string[] expected = { String.Format(SELRIVANMessage.ITEM_VERSION_FORMAT, version.Major, version.Minor, version.Build, version.Revision), program.GetCustomAttribute<AssemblyCopyrightAttribute>().Copyright };
                try
                {
                    Assert.Equal(expected, probe.Run(main => AboutLabels(main)));
                    // (Esc again while the box shows: a key that comes before the dialog's loop runs is lost)
                    WaitFor(() => probe.Run(main => EscapeAbout(main)));
                    // Checked directly after the wait, so this fails if Esc did not close the box
                    // within 30 seconds.
                    Assert.False(probe.Run(main => AboutShown(main)));
                }
                finally
                {
                    // a box left open would keep the program from closing
                    probe.Run(main => CloseAbout(main));
                }
            }
        }
    }
}
