using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using SELRIVAN.Applications.SELRIVANRemoteDesktop.IxneNo.Commons;
using SELRIVAN.Applications.SELRIVANRemoteDesktop.PelveNor.Common;
using SELRIVAN.Applications.SELRIVANRemoteDesktop.PelveNor.RemoteDesktop;
using SELRIVAN.Commons.BraveLix.Commons;
using SELRIVAN.Commons.ElreVel.Commons;
using Xunit;

namespace SELRIVANRemoteDesktop.Tests.SELRIVANRemoteDesktop
{
    /// <summary>
    /// Runs Program.Main of the built program (006's output, copied to a temporary folder) in an application domain of
    /// its own: there the program is the entry assembly, so its data path, app.config and V6 folder are its own.
    /// </summary>
    public class ProgramTests : IDisposable
    {
        private readonly string _Folder = Path.Combine(Path.GetTempPath(), "program-" + Guid.NewGuid().ToString("N"));

        public ProgramTests()
        {
            string testsOutput = AppDomain.CurrentDomain.BaseDirectory.TrimEnd(Path.DirectorySeparatorChar);
            string output = Path.GetFullPath(Path.Combine(testsOutput, "..", "..", "..", "006_SELRIVANApplicationsSELRIVANRemo", "bin", Path.GetFileName(testsOutput)));
            foreach (string file in Directory.GetFiles(output, "*", SearchOption.AllDirectories))
            {
                string target = _Folder + file.Substring(output.Length);
                Directory.CreateDirectory(Path.GetDirectoryName(target));
                File.Copy(file, target);
            }
        }

        public void Dispose()
        {
            Directory.Delete(_Folder, true);
        }

        private static Guid AddRow(SELRIVANRemoteDesktopDataSet dataSet, string name, Guid? parentRowID, RemoteDesktopCommon.ObjectTypeEnum objectType)
        {
            SELRIVANRemoteDesktopDataSet.RemoteDesktopTableRow row = dataSet.RemoteDesktopTable.NewRemoteDesktopTableRow();
            row.RowID = Guid.NewGuid();
            row["ParentRowID"] = (object)parentRowID ?? DBNull.Value;
            row.Name = name;
            row.ObjectTypeIndex = (int)objectType;
            dataSet.RemoteDesktopTable.Rows.Add(row);
            return row.RowID;
        }

        [Fact]
        public void TheProgramStartsWithTheHostTreeOfItsSettingFileAndFindsTheV6Control()
        {
            RemoteDesktopSettings settings = new RemoteDesktopSettings();
            SELRIVANRemoteDesktopSettingDataSet system = new SELRIVANRemoteDesktopSettingDataSet();
            SELRIVANRemoteDesktopSettingDataSet.SettingTableRow settingRow = system.SettingTable.NewSettingTableRow();
            settingRow.ID = 1;
            settingRow.MBCRDCVersionNo = (int)RemoteDesktopCommon.MBCRDCVersionEnum.V6;
            system.SettingTable.Rows.Add(settingRow);
            File.WriteAllText(Path.Combine(_Folder, settings.SystemSettingFileName), SELRIVANCommon.GetXMLString(system));

            SELRIVANRemoteDesktopDataSet hosts = new SELRIVANRemoteDesktopDataSet();
            Guid office = AddRow(hosts, "office", null, RemoteDesktopCommon.ObjectTypeEnum.Folder);
            AddRow(hosts, "server1", office, RemoteDesktopCommon.ObjectTypeEnum.PCDisconnected);
            AddRow(hosts, "server2", null, RemoteDesktopCommon.ObjectTypeEnum.PCDisconnected);
            File.WriteAllText(Path.Combine(_Folder, settings.SettingFileName), SELRIVANCommon.GetXMLString(hosts));

            string program = Path.Combine(_Folder, "SELRIVANRemoteDesktop.exe");
            AppDomain domain = AppDomain.CreateDomain("SELRIVANRemoteDesktop", null, new AppDomainSetup { ApplicationBase = _Folder, ConfigurationFile = program + ".config" });
            try
            {
                // The probe's assembly sits beside the program, so both find the program's own copies of the parts
                File.Copy(typeof(ProgramProbe).Assembly.Location, Path.Combine(_Folder, Path.GetFileName(typeof(ProgramProbe).Assembly.Location)));
                ProgramProbe probe = (ProgramProbe)domain.CreateInstanceAndUnwrap(typeof(ProgramProbe).Assembly.FullName, typeof(ProgramProbe).FullName);
                probe.Start(program);

                Assert.True(probe.WaitForMainForm());
                Assert.Equal(new[] { "office", "office/server1", "server2" }, probe.TreeNodes().OrderBy(path => path));
                Assert.Equal(RemoteDesktopCommon.MBCRDCVersionEnum.V6, probe.RemoteDesktopVersion());

                probe.Close();
            }
            finally
            {
                AppDomain.Unload(domain);
            }
        }
    }

    /// <summary>
    /// Lives in the program's application domain and reads its main window.
    /// </summary>
    public class ProgramProbe : MarshalByRefObject
    {
        private Thread _Thread;

        public void Start(string program)
        {
            SELRIVANFormCommon.WindowPositionFilePath = Path.Combine(Path.GetDirectoryName(program), "WindowPosition.xml");
            _Thread = new Thread(() => AppDomain.CurrentDomain.ExecuteAssembly(program));
            _Thread.Start();
        }

        private static MainForm MainForm
        {
            get { return Application.OpenForms.OfType<MainForm>().FirstOrDefault(form => form.Visible); }
        }

        public bool WaitForMainForm()
        {
            DateTime deadline = DateTime.Now.AddSeconds(60);
            while (MainForm == null && _Thread.IsAlive && DateTime.Now < deadline)
            {
                Thread.Sleep(100);
            }
            return MainForm != null;
        }

        public string[] TreeNodes()
        {
            MainForm main = MainForm;
            return (string[])main.Invoke(new Func<string[]>(delegate
            {
                TreeList tree = (TreeList)typeof(MainForm).GetField("selrivanTreeList1", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(main);
                List<string> paths = new List<string>();
                AddPaths(tree, tree.Nodes, null, paths);
                return paths.ToArray();
            }));
        }

        private static void AddPaths(TreeList tree, IEnumerable<TreeListNode> nodes, string parent, List<string> paths)
        {
            foreach (TreeListNode node in nodes)
            {
                string name = (string)((DataRowView)tree.GetDataRecordByNode(node))["Name"];
                string path = parent == null ? name : parent + "/" + name;
                paths.Add(path);
                AddPaths(tree, node.Nodes, path, paths);
            }
        }

        public RemoteDesktopCommon.MBCRDCVersionEnum RemoteDesktopVersion()
        {
            return RemoteDesktopCommon.GetRemoteDesktopVersion();
        }

        public void Close()
        {
            MainForm main = MainForm;
            main.Invoke(new MethodInvoker(main.Close));
            _Thread.Join(TimeSpan.FromSeconds(30));
        }
    }
}
