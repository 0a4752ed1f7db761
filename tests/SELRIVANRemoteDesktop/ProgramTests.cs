/*
 * Starts the built program through ProgramHost and checks that its main window shows the host tree
 * from the setting file and reports the V6 remote desktop control. ProgramProbe is the bridge: it
 * is created inside the program's application domain and, as a MarshalByRefObject, is called from
 * the test through a proxy. It runs the program's entry point on a thread of its own and finds the
 * visible MainForm through Application.OpenForms. It moves every read or action onto that form's
 * UI thread with Invoke or BeginInvoke. Its polling methods give up after a deadline, and
 * WaitForMainForm also stops when the program's thread ends.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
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
    public class ProgramTests : IDisposable
    {
        private readonly ProgramHost _Host = new ProgramHost();

        public void Dispose()
        {
            _Host.Dispose();
        }

        /// <summary>
        /// Adds a host or folder row under parentRowID and returns the new RowID, so the caller can
        /// nest further rows under it.
        /// </summary>
        private static Guid AddRow(SELRIVANRemoteDesktopDataSet dataSet, string name, Guid? parentRowID, RemoteDesktopCommon.ObjectTypeEnum objectType)
        {
            SELRIVANRemoteDesktopDataSet.RemoteDesktopTableRow row = dataSet.RemoteDesktopTable.NewRemoteDesktopTableRow();
            row.RowID = Guid.NewGuid();
            // Set through the column indexer so that a null parent is stored as DBNull, which
            // marks a top-level row.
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
            _Host.WriteFile(settings.SystemSettingFileName, SELRIVANCommon.GetXMLString(system));

            SELRIVANRemoteDesktopDataSet hosts = new SELRIVANRemoteDesktopDataSet();
            // office is a top-level folder holding server1, and server2 is top-level, so the tree
            // must show two root entries and one nested entry.
            Guid office = AddRow(hosts, "office", null, RemoteDesktopCommon.ObjectTypeEnum.Folder);
            AddRow(hosts, "server1", office, RemoteDesktopCommon.ObjectTypeEnum.PCDisconnected);
            AddRow(hosts, "server2", null, RemoteDesktopCommon.ObjectTypeEnum.PCDisconnected);
            _Host.WriteFile(settings.SettingFileName, SELRIVANCommon.GetXMLString(hosts));

            ProgramProbe probe = _Host.Start();
            // TreeNodes returns slash-joined paths in tree order. Sorting keeps the comparison
            // independent of the tree's own ordering.
            Assert.Equal(new[] { "office", "office/server1", "server2" }, probe.TreeNodes().OrderBy(path => path));
            // V6 is the version written into the system settings above.
            Assert.Equal(RemoteDesktopCommon.MBCRDCVersionEnum.V6, probe.RemoteDesktopVersion());
            Assert.Equal(new RemoteDesktopSettings().ApplicationName, probe.Run(main => main.Text));
        }
    }

    /// <summary>
    /// Lives in the program's application domain and reads its main window.
    /// </summary>
    public class ProgramProbe : MarshalByRefObject
    {
        /// <summary>
        /// The thread that runs the program's Main and so owns its forms. IsRunning and
        /// WaitForMainForm read whether it is still alive.
        /// </summary>
        private Thread _Thread;

        public void Start(string program)
        {
            // Window positions go to a file in the program's folder, which ProgramHost deletes on
            // Dispose.
            SELRIVANFormCommon.WindowPositionFilePath = Path.Combine(Path.GetDirectoryName(program), "WindowPosition.xml");
            CultureInfo.DefaultThreadCurrentUICulture = CultureInfo.GetCultureInfo("en");
            // ExecuteAssembly runs the program's entry point on this new thread and returns only
            // when Main does, so the thread's end marks the program's end.
            _Thread = new Thread(() => AppDomain.CurrentDomain.ExecuteAssembly(program));
            _Thread.Start();
        }

        private static MainForm MainForm
        {
            // Null while no MainForm is visible. Every caller reads it afresh, because the form
            // appears only after start-up.
            get { return Application.OpenForms.OfType<MainForm>().FirstOrDefault(form => form.Visible); }
        }

        public bool WaitForMainForm()
        {
            DateTime deadline = DateTime.Now.AddSeconds(60);
            // Stops at the first visible MainForm, when the program's thread ends, or after 60
            // seconds. The result says whether the window showed.
            while (MainForm == null && _Thread.IsAlive && DateTime.Now < deadline)
            {
                Thread.Sleep(100);
            }
            return MainForm != null;
        }

        public string[] TreeNodes()
        {
            MainForm main = MainForm;
            // The tree is read inside Invoke because the TreeList belongs to the program's UI
            // thread. Only the string array crosses back to the test.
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
                // Each node's data record is a DataRowView over a host row, and its Name becomes
                // one path segment. For example, server1 under office gives office/server1,
                // followed by that node's own children.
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

        /// <summary>
        /// Runs body on the main window's thread and returns its result. body crosses into the program's domain, so it
        /// is a lambda that captures nothing (or a static method); arg and the result are serializable.
        /// </summary>
        public T Run<T>(Func<MainForm, object, T> body, object arg)
        {
            MainForm main = MainForm;
            // Invoke blocks until body has run on the UI thread. A body that opens a modal dialog
            // therefore does not return until the dialog closes, which is what Post is for.
            return (T)main.Invoke(new Func<T>(() => body(main, arg)));
        }

        public T Run<T>(Func<MainForm, T> body)
        {
            return Run<T>((main, arg) => body(main), null);
        }

        /// <summary>
        /// Queues body on the main window's thread and returns at once: for handlers that show a modal dialog, which the
        /// test then drives with Run.
        /// </summary>
        public void Post(Action<MainForm> body)
        {
            MainForm main = MainForm;
            main.BeginInvoke(new MethodInvoker(() => body(main)));
        }

        /// <summary>
        /// Runs body on the thread of the open form named formName, once it shows: for a dialog that comes before the main
        /// window (the settings-file password at start). body and arg as for Run.
        /// </summary>
        public T RunOnForm<T>(string formName, Func<Form, object, T> body, object arg)
        {
            DateTime deadline = DateTime.Now.AddSeconds(60);
            Form form;
            // Polls every 100 ms for up to 60 seconds for a visible form with that Name.
            while ((form = Application.OpenForms.OfType<Form>().FirstOrDefault(f => f.Name == formName && f.Visible)) == null && DateTime.Now < deadline)
            {
                Thread.Sleep(100);
            }
            return (T)form.Invoke(new Func<T>(() => body(form, arg)));
        }

        public bool IsRunning
        {
            get { return _Thread.IsAlive; }
        }

        public void Close()
        {
            MainForm main = MainForm;
            if (main != null)
            {
                // Close runs on the form's own thread. Join then waits up to 30 seconds for the
                // program's thread to end.
                main.Invoke(new MethodInvoker(main.Close));
            }
            _Thread.Join(TimeSpan.FromSeconds(30));
        }
    }
}
