/*
 * Drives the remote desktop program's main window through its private toolbar and tree handlers,
 * which are invoked by reflection, and checks sessions, toolbar state, status text, smart sizing,
 * pop-out windows, screen captures and exit. Each test first calls Start, which writes a system
 * setting file and a host tree for the program to read and then starts it; two loopback listeners
 * accept the connections the program opens. Test-side helpers post steps onto the window's thread
 * and poll with deadlines, while program-side helpers run inside the program through the probe and
 * reach MainForm's private members by name. The static _Done flag is shared by Post and Do, so
 * only one posted step can be awaited at a time.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraTreeList.Nodes;
using SELRIVAN.Applications.SELRIVANRemoteDesktop.IxneNo.Commons;
using SELRIVAN.Applications.SELRIVANRemoteDesktop.IxneNo.RemoteDesktop;
using SELRIVAN.Applications.SELRIVANRemoteDesktop.IxneNo.ScreenCapture;
using SELRIVAN.Applications.SELRIVANRemoteDesktop.PelveNor.Common;
using SELRIVAN.Applications.SELRIVANRemoteDesktop.PelveNor.RemoteDesktop;
using SELRIVAN.Commons.BrilaNor.Windows.List;
using SELRIVAN.Commons.ElreVel.Commons;
using Xunit;
using RemoteDesktopTableRow = SELRIVAN.Applications.SELRIVANRemoteDesktop.PelveNor.RemoteDesktop.SELRIVANRemoteDesktopDataSet.RemoteDesktopTableRow;

namespace SELRIVANRemoteDesktop.Tests.SELRIVANRemoteDesktop
{
    /// <summary>
    /// The session jobs through MainForm's handlers: the program runs with a folder "office" holding "web" and "nc",
    /// whose ports have listeners here, and "closed", whose port has none; captures go to a folder of the test.
    /// </summary>
    public class SessionTests : IDisposable
    {
        /// <summary>
        /// Disposed first in Dispose, before the accepted connections, the listeners and the
        /// capture folder.
        /// </summary>
        private readonly ProgramHost _Host = new ProgramHost();
        /// <summary>
        /// A fresh temp folder per test instance; the test never creates it, and Dispose deletes it
        /// only when it exists.
        /// </summary>
        private readonly string _Captures = Path.Combine(Path.GetTempPath(), "session-" + Guid.NewGuid().ToString("N"));
        /// <summary>
        /// Port 0 lets the system choose a free port; Start reads the chosen port after the
        /// listener is started and writes it into the host rows.
        /// </summary>
        private readonly TcpListener _Web = new TcpListener(IPAddress.Loopback, 0);
        private readonly TcpListener _Nc = new TcpListener(IPAddress.Loopback, 0);
        /// <summary>
        /// Kept open until Dispose, so that Closed sees only the program's side ending a
        /// connection.
        /// </summary>
        private readonly List<TcpClient> _Accepted = new List<TcpClient>();

        public void Dispose()
        {
            _Host.Dispose();
            _Accepted.ForEach(connection => connection.Close());
            _Web.Stop();
            _Nc.Stop();
            if (Directory.Exists(_Captures))
            {
                Directory.Delete(_Captures, true);
            }
        }

        /// <summary>
        /// Call once per test: the listeners are started here, and their bound ports are read only
        /// after Start.
        /// </summary>
        private ProgramProbe Start()
        {
            _Web.Start();
            _Nc.Start();
            // Binds a throwaway listener to get a free port and stops it at once, so a connection
            // to "closed" finds nothing listening and fails.
            TcpListener closed = new TcpListener(IPAddress.Loopback, 0);
            closed.Start();
            int closedPort = ((IPEndPoint)closed.LocalEndpoint).Port;
            closed.Stop();

            RemoteDesktopSettings settings = new RemoteDesktopSettings();
            SELRIVANRemoteDesktopSettingDataSet system = new SELRIVANRemoteDesktopSettingDataSet();
            SELRIVANRemoteDesktopSettingDataSet.SettingTableRow settingRow = system.SettingTable.NewSettingTableRow();
            settingRow.ID = 1;
            settingRow.MBCRDCVersionNo = (int)RemoteDesktopCommon.MBCRDCVersionEnum.V6;
            // stored as on Windows, with a backslash
            settingRow.CapturePath = Path.GetDirectoryName(_Captures) + @"\" + Path.GetFileName(_Captures);
            system.SettingTable.Rows.Add(settingRow);
            // The settings object supplies only the file names; both files are written before
            // _Host.Start, so the program finds them when it starts.
            _Host.WriteFile(settings.SystemSettingFileName, SELRIVANCommon.GetXMLString(system));

            SELRIVANRemoteDesktopDataSet hosts = new SELRIVANRemoteDesktopDataSet();
            // Builds a folder "office" (port 0) holding "web" and "nc", plus "closed" at the top
            // level; web saves smart sizing as off and nc as on.
            RemoteDesktopTableRow office = AddRow(hosts, "office", null, 0);
            AddRow(hosts, "web", office, ((IPEndPoint)_Web.LocalEndpoint).Port).IsSmartSizing = false;
            AddRow(hosts, "nc", office, ((IPEndPoint)_Nc.LocalEndpoint).Port).IsSmartSizing = true;
            AddRow(hosts, "closed", null, closedPort);
            _Host.WriteFile(settings.SettingFileName, SELRIVANCommon.GetXMLString(hosts));
            return _Host.Start();
        }

        private static RemoteDesktopTableRow AddRow(SELRIVANRemoteDesktopDataSet dataSet, string name, RemoteDesktopTableRow parent, int port)
        {
            RemoteDesktopTableRow row = dataSet.RemoteDesktopTable.NewRemoteDesktopTableRow();
            row.RowID = Guid.NewGuid();
            // Set through the indexer so a top-level row can hold DBNull; the object cast gives
            // both branches of ?: the same type.
            row["ParentRowID"] = parent == null ? (object)DBNull.Value : parent.RowID;
            row.Name = name;
            row.ObjectTypeIndex = (int)(port == 0 ? RemoteDesktopCommon.ObjectTypeEnum.Folder : RemoteDesktopCommon.ObjectTypeEnum.PCDisconnected);
            if (port != 0)
            {
                row.Server = "127.0.0.1";
                row.Port = port;
            }
            dataSet.RemoteDesktopTable.Rows.Add(row);
            return row;
        }

        #region test side

        /// <summary>
        /// Set in the program's domain when a posted step has ended.
        /// </summary>
        private static bool _Done;

        /// <summary>
        /// Queues step(main, arg) on the main window's thread, as a click does, and returns at once.
        /// </summary>
        private static void Post(ProgramProbe probe, Action<MainForm, object> step, object arg = null)
        {
            // Step and arg travel as one object array, the single argument Run passes into the
            // program, and are unpacked there.
            probe.Run((main, pair) =>
            {
                object[] parts = (object[])pair;
                // Reset before queueing, so Do cannot see the previous step's true.
                _Done = false;
                // BeginInvoke returns at once and the step runs later on the window's message
                // loop, so a step that opens a modal box does not block the probe.
                main.BeginInvoke(new MethodInvoker(() =>
                {
                    try
                    {
                        ((Action<MainForm, object>)parts[0])(main, parts[1]);
                    }
                    finally
                    {
                        // Set in finally so that Do stops waiting even when the step throws; the
                        // exception itself is not passed back by Post or Do.
                        _Done = true;
                    }
                }));
                return true;
            }, new object[] { step, arg });
        }

        /// <summary>
        /// Posts step and waits until it has ended; returns the text of an error box it showed (closing the box), or null.
        /// </summary>
        private static string Do(ProgramProbe probe, Action<MainForm, object> step, object arg = null)
        {
            Post(probe, step, arg);
            DateTime deadline = DateTime.Now.AddSeconds(20);
            while (!probe.Run(main => _Done))
            {
                // While the step is still running, a message box may be holding it in a modal
                // loop; closing the box lets it go on, and the box's text is returned at once.
                string box = probe.Run(main => CloseMessageBoxes());
                if (box != null)
                {
                    return box;
                }
                Assert.True(DateTime.Now < deadline, "timed out");
                Thread.Sleep(50);
            }
            // One last check catches a box shown just as the step ended.
            return probe.Run(main => CloseMessageBoxes());
        }

        /// <summary>
        /// Polls every 100 ms for up to 20 s, then asserts once more, so a condition that turns
        /// true right at the deadline still passes.
        /// </summary>
        private static void WaitFor(ProgramProbe probe, Func<MainForm, object, bool> condition, object arg)
        {
            DateTime deadline = DateTime.Now.AddSeconds(20);
            while (!probe.Run(condition, arg) && DateTime.Now < deadline)
            {
                Thread.Sleep(100);
            }
            Assert.True(probe.Run(condition, arg), "timed out");
        }

        /// <summary>
        /// The next connection the program makes to the listener; it stays open until the test ends.
        /// </summary>
        private TcpClient Accept(TcpListener listener)
        {
            System.Threading.Tasks.Task<TcpClient> accept = listener.AcceptTcpClientAsync();
            // Result is read only after Wait has confirmed the accept finished.
            Assert.True(accept.Wait(TimeSpan.FromSeconds(20)), "no connection");
            // Bounds the blocking Read in Closed: if the program keeps the connection open and
            // silent, Read throws after 20 s instead of hanging.
            accept.Result.ReceiveTimeout = 20000;
            _Accepted.Add(accept.Result);
            return accept.Result;
        }

        /// <summary>
        /// Clicks the host and Connect, and waits until its session is connected; returns the connection it made.
        /// </summary>
        private TcpClient Connect(ProgramProbe probe, string name, TcpListener listener)
        {
            // The program's connection waits in the listener's backlog until Accept takes it;
            // IsConnected is polled only after that.
            Assert.Null(Do(probe, ClickAndConnect, name));
            TcpClient connection = Accept(listener);
            WaitFor(probe, IsConnected, name);
            return connection;
        }

        /// <summary>
        /// True when the program closed the connection.
        /// </summary>
        private static bool Closed(TcpClient connection)
        {
            // Read returns 0 only at end of stream, after the program closed its side; if the
            // program sends bytes first, this gives false.
            return connection.GetStream().Read(new byte[16], 0, 16) == 0;
        }

        #endregion

        #region program side (run in the program's domain)

        private static T Field<T>(MainForm main, string name)
        {
            // GetField returns null for an unknown name, so a renamed field surfaces as a
            // NullReferenceException here.
            return (T)typeof(MainForm).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(main);
        }

        private static void Handler(MainForm main, string name)
        {
            // Calls the private handler with main as sender and an ItemClickEventArgs with no
            // item; anything it throws arrives wrapped in a TargetInvocationException.
            typeof(MainForm).GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(main, new object[] { main, new ItemClickEventArgs(null) });
        }

        private static TreeListNode Node(MainForm main, string name)
        {
            SELRIVANTreeList tree = Field<SELRIVANTreeList>(main, "selrivanTreeList1");
            // Matches on the row's Name; First throws InvalidOperationException when no node has
            // that name.
            return tree.GetAllChildNodes().Cast<TreeListNode>().First(node => Row(main, node).Name == name);
        }

        private static RemoteDesktopTableRow Row(MainForm main, TreeListNode node)
        {
            // The tree's data record for a node is a DataRowView, and its Row is the typed host
            // row.
            return (RemoteDesktopTableRow)((DataRowView)Field<SELRIVANTreeList>(main, "selrivanTreeList1").GetDataRecordByNode(node)).Row;
        }

        /// <summary>
        /// The host's session form, or null while it has none.
        /// </summary>
        private static RemoteDesktopForm Session(MainForm main, string name)
        {
            // CacheForms maps host rows to session forms; the Hashtable indexer gives null for a
            // row with no form.
            Hashtable cache = (Hashtable)typeof(MainForm).GetProperty("CacheForms", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(main);
            return (RemoteDesktopForm)cache[Row(main, Node(main, name))];
        }

        /// <summary>
        /// A click on the host's node in the tree.
        /// </summary>
        private static void Click(MainForm main, object name)
        {
            SELRIVANTreeList tree = Field<SELRIVANTreeList>(main, "selrivanTreeList1");
            // The node is focused before the Click handler runs, as a real click would do, and the
            // handler gets the tree as sender.
            tree.SetFocusedNode(Node(main, (string)name));
            typeof(MainForm).GetMethod("selrivanTreeList1_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(main, new object[] { tree, EventArgs.Empty });
        }

        private static void ClickAndConnect(MainForm main, object name)
        {
            Click(main, name);
            Handler(main, "barConnect_ItemClick");
        }

        private static bool IsConnected(MainForm main, object name)
        {
            // Throws NullReferenceException while the host has no session form.
            return Session(main, (string)name).IsConnected;
        }

        private static string Status(MainForm main)
        {
            return Field<BarStaticItem>(main, "barStatus").Caption;
        }

        /// <summary>
        /// Enabled state of Connect, Disconnect, Capture and Capture by hand.
        /// </summary>
        private static bool[] Toolbar(MainForm main)
        {
            // The order matches the tests' expected arrays, e.g. {false, true, true, true} while
            // the active session is connected.
            return new[] { "barConnect", "barDisconnect", "barScreenCapture", "barScreenCaptureByHand" }.Select(name => Field<BarItem>(main, name).Enabled).ToArray();
        }

        /// <summary>
        /// The focused node's name and the toolbar's enabled state.
        /// </summary>
        private static string Front(MainForm main)
        {
            TreeListNode node = Field<SELRIVANTreeList>(main, "selrivanTreeList1").FocusedNode;
            // E.g. focused "web" with only Connect enabled gives "web True False False False";
            // with no focused node the null name joins as empty, leaving a leading space.
            return string.Join(" ", new object[] { node == null ? null : Row(main, node).Name }.Concat(Toolbar(main).Cast<object>()));
        }

        private static string CloseMessageBoxes()
        {
            // Matched by type name; only the first open box is closed per call.
            Form box = Application.OpenForms.Cast<Form>().FirstOrDefault(form => form.GetType().Name == "MessageBoxForm");
            if (box == null)
            {
                return null;
            }
            // Each child control's text, then the caption, joined with spaces.
            string text = string.Join(" ", box.Controls.Cast<Control>().Select(control => control.Text).Concat(new[] { box.Text }));
            box.Close();
            return text;
        }

        private static IEnumerable<Control> Descendants(Control parent)
        {
            // Depth first: each control is followed by all of its own descendants.
            return parent.Controls.Cast<Control>().SelectMany(control => new[] { control }.Concat(Descendants(control)));
        }

        private static ScreenCaptureForm Overlay()
        {
            return Application.OpenForms.OfType<ScreenCaptureForm>().FirstOrDefault();
        }

        private static void Raise(Control control, string method, EventArgs e)
        {
            // Looks up the protected On… method by the exact type of e and calls it directly, so
            // no real mouse or keyboard input is needed.
            control.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance, null, new[] { e.GetType() }, null).Invoke(control, new object[] { e });
        }

        #endregion

        [Fact]
        public void ClickingAHostOpensItsOwnTabNotConnectedAndActivatingATabFocusesItsNode()
        {
            ProgramProbe probe = Start();
            // web is connected so that its toolbar state differs from nc's unconnected one.
            Connect(probe, "web", _Web);
            // Switching back and forth reuses the cached forms: three clicks still leave exactly
            // two session forms.
            Assert.Null(Do(probe, Click, "nc"));
            Assert.Null(Do(probe, Click, "web"));
            Assert.Null(Do(probe, Click, "nc"));
            Assert.True(probe.Run(main =>
            {
                RemoteDesktopForm nc = Session(main, "nc");
                return nc.MdiParent == main && nc.Visible && nc.Text == "nc" && !nc.IsConnected && main.ActiveMdiChild == nc
                    && main.MdiChildren.OfType<RemoteDesktopForm>().Count() == 2;
            }));

            // with no node focused (as after a delete), the tab brought to the front focuses its node
            string box = Do(probe, (main, arg) =>
            {
                Field<SELRIVANTreeList>(main, "selrivanTreeList1").SetFocusedNode(null);
                Session(main, "web").Activate();
            });
            string front = probe.Run(main => Front(main));
            Do(probe, Click, "web"); // a focused node again, so that the program can close when the checks fail
            Assert.Null(box);
            // Connected web: Connect disabled, Disconnect and both captures enabled.
            Assert.Equal("web False True True True", front);
            Assert.Null(Do(probe, (main, arg) => Session(main, "nc").Activate()));
            // Unconnected nc: only Connect enabled.
            Assert.Equal("nc True False False False", probe.Run(main => Front(main)));
        }

        [Fact]
        public void ConnectOnAFolderConnectsEveryHostInItAndAPortWithoutListenerEndsDisconnectedWithTheReason()
        {
            ProgramProbe probe = Start();
            // The saved password is set before connecting and expected to show up as the connected
            // row's CurrentPassword.
            probe.Run(main => Row(main, Node(main, "web")).Password2 = "secret");

            // One Connect on the folder starts a session for each host in it, so both listeners
            // receive a connection.
            Assert.Null(Do(probe, ClickAndConnect, "office"));
            Accept(_Web);
            Accept(_Nc);
            WaitFor(probe, (main, arg) => IsConnected(main, "web") && IsConnected(main, "nc"), null);
            Assert.True(probe.Run(main => new[] { "web", "nc" }.All(name => Row(main, Node(main, name)).ObjectTypeIndex == (int)RemoteDesktopCommon.ObjectTypeEnum.PCConnected)));
            Assert.Equal("secret", probe.Run(main => Row(main, Node(main, "web")).CurrentPassword));
            Assert.Equal(new[] { false, true, true, true }, probe.Run(main => Toolbar(main)));
            Assert.StartsWith("Connected to ", probe.Run(main => Status(main)));

            // Nothing listens on closed's port, so its connection fails and the status must end up
            // "Disconnected from closed: " followed by a reason.
            Assert.Null(Do(probe, ClickAndConnect, "closed"));
            WaitFor(probe, (main, arg) => Status(main).StartsWith("Disconnected from closed: "), null);
            Assert.NotEqual("Disconnected from closed: ", probe.Run(main => Status(main)));
            Assert.False(probe.Run(main => IsConnected(main, "closed")));
            Assert.Equal((int)RemoteDesktopCommon.ObjectTypeEnum.PCDisconnected, probe.Run(main => Row(main, Node(main, "closed")).ObjectTypeIndex));
            Assert.Equal(new[] { true, false, false, false }, probe.Run(main => Toolbar(main)));
        }

        [Fact]
        public void DisconnectEndsTheSessionAndKeepsItsTab()
        {
            ProgramProbe probe = Start();
            TcpClient web = Connect(probe, "web", _Web);

            // Disconnect acts on the active session, here web.
            Assert.Null(Do(probe, (main, arg) => Handler(main, "barDisconnect_ItemClick")));
            Assert.True(Closed(web));
            Assert.False(probe.Run(main => IsConnected(main, "web")));
            // The tab stays: the form is still an MDI child and not disposed.
            Assert.True(probe.Run(main => Session(main, "web").MdiParent == main && !Session(main, "web").IsDisposed));
            Assert.Equal((int)RemoteDesktopCommon.ObjectTypeEnum.PCDisconnected, probe.Run(main => Row(main, Node(main, "web")).ObjectTypeIndex));
            Assert.Equal(new[] { true, false, false, false }, probe.Run(main => Toolbar(main)));
            Assert.StartsWith("Disconnected from web: ", probe.Run(main => Status(main)));
        }

        [Fact]
        public void SmartSizingFollowsTheCheckMarkAndTheMarkFollowsTheActiveTab()
        {
            ProgramProbe probe = Start();
            Connect(probe, "web", _Web);
            // Toggles the mark from web's saved false to true, and web's session follows.
            Assert.Null(Do(probe, (main, arg) => Field<BarCheckItem>(main, "barSmartSizing").PerformClick()));
            Assert.True(probe.Run(main => Session(main, "web").IsSmartSizing));

            // nc keeps its own saved smart sizing although the mark changed when its tab came up
            Assert.Null(Do(probe, Click, "nc"));
            // The mark shows false while nc's tab is unconnected, yet connecting nc applies nc's
            // saved true.
            Assert.False(probe.Run(main => Field<BarCheckItem>(main, "barSmartSizing").Checked));
            Connect(probe, "nc", _Nc);
            Assert.True(probe.Run(main => Session(main, "nc").IsSmartSizing && Field<BarCheckItem>(main, "barSmartSizing").Checked));

            // Unchecking applies to nc, the active tab; activating web then brings the mark back
            // to web's true.
            Assert.Null(Do(probe, (main, arg) => Field<BarCheckItem>(main, "barSmartSizing").PerformClick()));
            Assert.Null(Do(probe, (main, arg) => Session(main, "web").Activate()));
            Assert.True(probe.Run(main => Field<BarCheckItem>(main, "barSmartSizing").Checked && !Session(main, "nc").IsSmartSizing));
        }

        [Fact]
        public void PopupWindowMovesTheSessionToItsOwnWindowConnectedAgainAndDockingBackMakesItATab()
        {
            ProgramProbe probe = Start();
            TcpClient first = Connect(probe, "web", _Web);

            Assert.Null(Do(probe, (main, arg) =>
            {
                // Pop-out acts on the active session, so web is activated first.
                Session(main, "web").Activate();
                Handler(main, "barPopupWindow_ItemClick");
            }));
            // Moving to its own window drops the first connection and the program connects again.
            Assert.True(Closed(first));
            TcpClient second = Accept(_Web);
            WaitFor(probe, IsConnected, "web");
            Assert.True(probe.Run(main => Session(main, "web").MdiParent == null && Session(main, "web").Visible));

            // the window's title dragged over the tab strip
            Assert.Null(Do(probe, (main, arg) =>
            {
                Control strip = Descendants(main).First(control => control.GetType().Name == "TabStrip");
                // Point (20, 0) in the strip's client coordinates, converted to screen, puts the
                // window's top-left on the tab strip, which docks it back and reconnects once
                // more.
                Session(main, "web").Location = strip.PointToScreen(new Point(20, 0));
            }));
            Assert.True(Closed(second));
            Accept(_Web);
            WaitFor(probe, IsConnected, "web");
            Assert.True(probe.Run(main => Session(main, "web").MdiParent == main));
        }

        [Fact]
        public void ScreenCaptureSavesTheSessionToTheNextNumberedFileAndTheClipboard()
        {
            ProgramProbe probe = Start();
            Connect(probe, "web", _Web);

            Assert.Null(Do(probe, (main, arg) => Handler(main, "barScreenCapture_ItemClick")));
            // Two captures in a row give Screen1.png and Screen2.png; the status names the latest
            // file's full path.
            Assert.Null(Do(probe, (main, arg) => Handler(main, "barScreenCapture_ItemClick")));
            string second = Path.Combine(_Captures, "Screen2.png");
            Assert.Equal(new[] { "Screen1.png", "Screen2.png" }, Directory.GetFiles(_Captures).Select(Path.GetFileName).OrderBy(name => name));
            Assert.Contains(second, probe.Run(main => Status(main)));
            // The saved image and the clipboard bitmap both match the session's client size.
            Size size = probe.Run(main => Session(main, "web").ClientSize);
            using (Image image = Image.FromFile(second))
            {
                Assert.Equal(size, image.Size);
            }
            Assert.Equal(size, probe.Run(main => ((Bitmap)Clipboard.GetDataObject().GetData(typeof(Bitmap))).Size));
        }

        [Fact]
        public void ScreenCaptureByHandSavesTheDraggedRectangleAndEscCancels()
        {
            ProgramProbe probe = Start();
            Connect(probe, "web", _Web);

            // Posted without waiting for the step to end; the test waits for the overlay to appear
            // instead.
            Post(probe, (main, arg) => Handler(main, "barScreenCaptureByHand_ItemClick"));
            WaitFor(probe, (main, arg) => Overlay() != null, null);
            // A click without a drag selects nothing, and the overlay stays shown for a new drag.
            double opacityAfterClick = probe.Run(main =>
            {
                // Down and up at the same point (40, 30) select a zero-size rectangle; the
                // overlay's opacity is read right after.
                Raise(Overlay(), "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, 40, 30, 0));
                Raise(Overlay(), "OnMouseUp", new MouseEventArgs(MouseButtons.Left, 1, 40, 30, 0));
                return Overlay().Opacity;
            });
            probe.Run(main =>
            {
                ScreenCaptureForm overlay = Overlay();
                // A drag from (40, 30) to (140, 90) gives 140 − 40 = 100 by 90 − 30 = 60; the move
                // at (120, 80) is only an intermediate point.
                Raise(overlay, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, 40, 30, 0));
                Raise(overlay, "OnMouseMove", new MouseEventArgs(MouseButtons.Left, 0, 120, 80, 0));
                Raise(overlay, "OnMouseUp", new MouseEventArgs(MouseButtons.Left, 1, 140, 90, 0));
                return true;
            });
            string path = Path.Combine(_Captures, "Screen1.png");
            WaitFor(probe, (main, arg) => Status(main).Contains((string)arg), path);
            using (Image image = Image.FromFile(path))
            {
                Assert.Equal(new Size(100, 60), image.Size);
            }
            // A non-zero opacity after the click alone shows the overlay was still shown for the
            // later drag.
            Assert.NotEqual(0, opacityAfterClick);

            Post(probe, (main, arg) => Handler(main, "barScreenCaptureByHand_ItemClick"));
            WaitFor(probe, (main, arg) => Overlay() != null, null);
            probe.Run(main =>
            {
                // Esc closes the overlay without saving, so the folder still holds one file.
                Raise(Overlay(), "OnKeyDown", new KeyEventArgs(Keys.Escape));
                return true;
            });
            WaitFor(probe, (main, arg) => Overlay() == null, null);
            Assert.Single(Directory.GetFiles(_Captures));
        }

        [Fact]
        public void ExitDisconnectsAndClosesEverySessionAndEndsTheProgram()
        {
            ProgramProbe probe = Start();
            Assert.Null(Do(probe, ClickAndConnect, "office"));
            TcpClient web = Accept(_Web);
            TcpClient nc = Accept(_Nc);
            WaitFor(probe, (main, arg) => IsConnected(main, "web") && IsConnected(main, "nc"), null);

            // Posted because Exit ends the program, so the step cannot be awaited through the
            // probe.
            Post(probe, (main, arg) => Handler(main, "barExit_ItemClick"));
            Assert.True(Closed(web));
            Assert.True(Closed(nc));
            DateTime deadline = DateTime.Now.AddSeconds(20);
            // Polls every 100 ms for up to 20 s for the program to end.
            while (probe.IsRunning && DateTime.Now < deadline)
            {
                Thread.Sleep(100);
            }
            Assert.False(probe.IsRunning);
        }
    }
}
