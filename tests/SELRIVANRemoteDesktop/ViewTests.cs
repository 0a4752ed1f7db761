/*
 * Tests the View menu's toggles for the advanced properties bar and the connection info panel, the
 * toolbar and dock resets, and Check for Update. Each test makes its own ProgramHost, writes a
 * system setting file into the folder the program reads, starts the program and waits in Loaded
 * until the main window's Load has finished. Bar items are clicked and their state read through
 * private MainForm fields by reflection. The update test also edits the program's config file and
 * answers message boxes by polling.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Reflection.Emit;
using System.Threading;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Docking;
using SELRIVAN.Applications.SELRIVANRemoteDesktop.IxneNo.Commons;
using SELRIVAN.Applications.SELRIVANRemoteDesktop.PelveNor.Common;
using SELRIVAN.Applications.SELRIVANRemoteDesktop.PelveNor.RemoteDesktop;
using SELRIVAN.Commons.ElreVel.Commons;
using Xunit;

namespace SELRIVANRemoteDesktop.Tests.SELRIVANRemoteDesktop
{
    public class ViewTests
    {
        /// <summary>
        /// A null autoUpdate leaves the AutoUpdate column unset; CreateDirectory also succeeds when
        /// the folder already exists.
        /// </summary>
        private static void WriteSystemSetting(string folder, bool? autoUpdate)
        {
            SELRIVANRemoteDesktopSettingDataSet system = new SELRIVANRemoteDesktopSettingDataSet();
            SELRIVANRemoteDesktopSettingDataSet.SettingTableRow row = system.SettingTable.NewSettingTableRow();
            row.ID = 1;
            row.MBCRDCVersionNo = (int)RemoteDesktopCommon.MBCRDCVersionEnum.V6;
            if (autoUpdate.HasValue) { row.AutoUpdate = autoUpdate.Value; }
            system.SettingTable.Rows.Add(row);
            Directory.CreateDirectory(folder);
            File.WriteAllText(Path.Combine(folder, new RemoteDesktopSettings().SystemSettingFileName), SELRIVANCommon.GetXMLString(system));
        }

        private static T Field<T>(MainForm main, string name)
        {
            return (T)typeof(MainForm).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(main);
        }

        // Clicks the named bar items of the main window, as the View menu does.
        private static int Click(MainForm main, object names)
        {
            // Clicks in array order and returns 0 only so that it fits Run's function form.
            foreach (string name in (string[])names)
            {
                Field<BarItem>(main, name).PerformClick();
            }
            return 0;
        }

        // Advanced properties bar shown, connection info panel shown, and their check marks.
        private static bool[] View(MainForm main)
        {
            // Order: bar visible, panel not hidden, bar check mark, panel check mark.
            return new[] { Field<Bar>(main, "barAdvancedProperties").Visible, Field<DockPanel>(main, "dockConnectionInfo").Visibility != DockVisibility.Hidden,
                Field<BarCheckItem>(main, "barAdvancedPropertiesBar").Checked, Field<BarCheckItem>(main, "barConnectionInfoDockingBar").Checked };
        }

        // The main window's Load lets queued calls run (DoEvents, and while bars change) before it captures the default
        // layouts, applies the saved ones and syncs the check marks (unchecked in the designer) with what shows; Load
        // is over once the defaults are captured and the marks follow the bar and the panel.
        private static ProgramProbe Loaded(ProgramProbe probe)
        {
            // Loaded means the default toolbar XML is captured and each mark equals what it
            // tracks: [0] == [2] and [1] == [3].
            while (!probe.Run(main => Field<string>(main, "_DefaultToolBarXML") != null && View(main)[0] == View(main)[2] && View(main)[1] == View(main)[3]))
            {
                Thread.Sleep(100);
            }
            return probe;
        }

        [Fact]
        public void ABarAndThePanelHiddenFromTheViewMenuStayHiddenAtTheNextStart()
        {
            using (ProgramHost host = new ProgramHost())
            {
                WriteSystemSetting(host.Folder, null);
                ProgramProbe probe = Loaded(host.Start());
                Assert.Equal(new[] { true, true, true, true }, probe.Run(View));
                // Both items are toggled off in one call, so all four values become false.
                probe.Run(Click, new[] { "barAdvancedPropertiesBar", "barConnectionInfoDockingBar" });
                Assert.Equal(new[] { false, false, false, false }, probe.Run(View));

                // Restarting on the same host folder makes the program read back the layout it
                // saved.
                host.Stop();
                probe = Loaded(host.Start());
                Assert.Equal(new[] { false, false, false, false }, probe.Run(View));
            }
        }

        [Fact]
        public void ResetToolbarsAndDockingShowTheBarAndThePanelWithTheirCheckMarks()
        {
            using (ProgramHost host = new ProgramHost())
            {
                WriteSystemSetting(host.Folder, null);
                ProgramProbe probe = Loaded(host.Start());
                // The bar and panel are hidden first, so the resets that follow must bring both
                // back together with their marks.
                probe.Run(Click, new[] { "barAdvancedPropertiesBar", "barConnectionInfoDockingBar", "barResetToolBar", "barResetDockManager" });
                Assert.Equal(new[] { true, true, true, true }, probe.Run(View));
                probe.Run(Click, new[] { "barAdvancedPropertiesBar", "barConnectionInfoDockingBar" });
                Assert.Equal(new[] { false, false, false, false }, probe.Run(View));
            }
        }

        // Answers the message box the program shows and returns its text; null while none shows.
        private static string Answer(MainForm main, object answer)
        {
            // Only a visible box counts; its text comes from the private field msgbox_text.
            Form box = Application.OpenForms.Cast<Form>().FirstOrDefault(form => form.GetType().Name == "MessageBoxForm" && form.Visible);
            if (box == null) { return null; }
            string text = (string)box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box);
            // Setting DialogResult on the modal box closes it with that answer.
            box.DialogResult = (DialogResult)answer;
            return text;
        }

        private static string WaitAndAnswer(ProgramProbe probe, DialogResult answer)
        {
            // Polls every 200 ms for up to 30 s, then throws TimeoutException.
            for (DateTime deadline = DateTime.Now.AddSeconds(30); DateTime.Now < deadline; Thread.Sleep(200))
            {
                string text = probe.Run(Answer, answer);
                if (text != null) { return text; }
            }
            throw new TimeoutException("No message box showed.");
        }

        private static string Display(Version version)
        {
            return string.Format(SELRIVANMessage.ITEM_VERSION_FORMAT, version.Major, version.Minor, version.Build, version.Revision);
        }

        [Fact]
        public void CheckForUpdateOffersTheNewerBuildOfTheUpdateFolderCopiesItAndOffersARestart()
        {
            // The variable is process-wide, so its old value is saved here and restored in
            // finally.
            string xdgConfigHome = Environment.GetEnvironmentVariable("XDG_CONFIG_HOME");
            try
            {
                using (ProgramHost host = new ProgramHost())
                {
                    // Network-deployed, the program keeps its data in the application data folder: one of the test's own
                    Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", Path.Combine(host.Folder, "config"));
                    WriteSystemSetting(Path.Combine(host.Folder, "config", "SELRIVANRemoteDesktop"), false);
                    // Inserts an appSettings section after configSections in the config file next
                    // to the program, naming the relative update folder "update".
                    string config = host.ProgramPath + ".config";
                    File.WriteAllText(config, File.ReadAllText(config).Replace("</configSections>",
                        "</configSections><appSettings><add key=\"ClickOnceUpdateFolder\" value=\"update\" /></appSettings>"));

                    // The newer build: an assembly of the program's name with a higher version
                    Version current = AssemblyName.GetAssemblyName(host.ProgramPath).Version;
                    AssemblyName newer = new AssemblyName("SELRIVANRemoteDesktop") { Version = new Version(current.Major, current.Minor, current.Build + 1, 0) };
                    Directory.CreateDirectory(Path.Combine(host.Folder, "update"));
                    // A save-only dynamic assembly with that name and version, written into the
                    // update folder as SELRIVANRemoteDesktop.exe.
                    AssemblyBuilder build = AppDomain.CurrentDomain.DefineDynamicAssembly(newer, AssemblyBuilderAccess.Save, Path.Combine(host.Folder, "update"));
                    build.DefineDynamicModule("SELRIVANRemoteDesktop.exe", "SELRIVANRemoteDesktop.exe");
                    build.Save("SELRIVANRemoteDesktop.exe");

                    ProgramProbe probe = host.Start();
                    probe.Run(Click, new[] { "barCheckUpdate" });
                    // Yes to the update question copies the new build; No to the restart question
                    // keeps the program running.
                    Assert.Equal(string.Format(RemoteDesktopMessage.QUESTION_UPDATEPROGRAM, Display(current), Display(newer.Version)), WaitAndAnswer(probe, DialogResult.Yes));
                    Assert.Equal(RemoteDesktopMessage.QUESTION_RESTARTPROGRAMBYUPDATE, WaitAndAnswer(probe, DialogResult.No));
                    // Byte equality shows the program file was replaced by the copy from the
                    // update folder.
                    Assert.Equal(File.ReadAllBytes(Path.Combine(host.Folder, "update", "SELRIVANRemoteDesktop.exe")), File.ReadAllBytes(host.ProgramPath));
                    Assert.True(probe.IsRunning);
                }
            }
            finally
            {
                Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", xdgConfigHome);
            }
        }
    }
}
