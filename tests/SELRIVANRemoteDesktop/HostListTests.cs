/*
 * Drives the started remote-desktop program end to end. Each test writes a system setting file and
 * a host list file into the host's folder, starts the program and gets a probe, then calls
 * MainForm's private click, key and mouse handlers by reflection and works the dialogs they open.
 * Methods in the test-side region run on the test thread and wait or poll. Methods in the
 * program-side region are only ever handed to the probe's Run or Post, where they read or change
 * forms, the tree and the shared data set. Results are checked against the tree's paths, the
 * in-memory rows and the setting file's text.
 */
using System;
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
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using SELRIVAN.Applications.SELRIVANRemoteDesktop.IxneNo.Commons;
using SELRIVAN.Applications.SELRIVANRemoteDesktop.IxneNo.RemoteDesktop;
using SELRIVAN.Applications.SELRIVANRemoteDesktop.PelveNor.Common;
using SELRIVAN.Applications.SELRIVANRemoteDesktop.PelveNor.RemoteDesktop;
using SELRIVAN.Commons.ElreVel.Commons;
using Xunit;
using RemoteDesktopTableRow = SELRIVAN.Applications.SELRIVANRemoteDesktop.PelveNor.RemoteDesktop.SELRIVANRemoteDesktopDataSet.RemoteDesktopTableRow;

namespace SELRIVANRemoteDesktop.Tests.SELRIVANRemoteDesktop
{
    /// <summary>
    /// The host-list jobs of the started program, run through MainForm's own handlers; the dialogs they open are driven as
    /// a user would: editors filled, buttons pressed, questions answered, a file named in the file dialog.
    /// </summary>
    public class HostListTests : IDisposable
    {
        /// <summary>
        /// The private instance members every reflection call here reaches: MainForm's handlers and
        /// fields, dialog fields and the message box's text field.
        /// </summary>
        private const BindingFlags Private = BindingFlags.NonPublic | BindingFlags.Instance;
        /// <summary>
        /// The host dialog that New, Edit and the temporary button work through; FindForm matches
        /// it by this simple type name.
        /// </summary>
        private const string SettingForm = "RemoteDesktopSettingForm";
        /// <summary>
        /// _Host owns the program folder and the started program; xUnit builds a new instance per
        /// test, so each test gets its own host, released in Dispose.
        /// </summary>
        private readonly ProgramHost _Host = new ProgramHost();
        /// <summary>
        /// Used only for the two file names, which are resolved against _Host.Folder.
        /// </summary>
        private readonly RemoteDesktopSettings _Settings = new RemoteDesktopSettings();
        /// <summary>
        /// Set by Start; every helper that reaches the program needs Start to have run first.
        /// </summary>
        private ProgramProbe _Probe;

        public void Dispose()
        {
            _Host.Dispose();
        }

        #region test side

        /// <summary>
        /// Writes the V6 system setting and the host list (name, parent folder or null, server or null for a folder,
        /// password or null), then starts the program. Host passwords are stored under the program's own key.
        /// </summary>
        private void Start(params string[][] hosts)
        {
            // The system setting table gets a single row, ID 1, carrying the V6 version number.
            SELRIVANRemoteDesktopSettingDataSet system = new SELRIVANRemoteDesktopSettingDataSet();
            SELRIVANRemoteDesktopSettingDataSet.SettingTableRow settingRow = system.SettingTable.NewSettingTableRow();
            settingRow.ID = 1;
            settingRow.MBCRDCVersionNo = (int)RemoteDesktopCommon.MBCRDCVersionEnum.V6;
            system.SettingTable.Rows.Add(settingRow);
            _Host.WriteFile(_Settings.SystemSettingFileName, SELRIVANCommon.GetXMLString(system));

            SELRIVANRemoteDesktopDataSet dataSet = new SELRIVANRemoteDesktopDataSet();
            // SortOrder grows by 10 per host in argument order: three hosts get 10, 20 and 30,
            // leaving gaps between neighbours.
            int sortOrder = 0;
            foreach (string[] host in hosts)
            {
                RemoteDesktopTableRow row = dataSet.RemoteDesktopTable.NewRemoteDesktopTableRow();
                row.RowID = Guid.NewGuid();
                row.Name = host[0];
                // The parent is looked up by name among the rows added so far, so a folder must
                // come before its hosts in the arguments. An unknown or null parent name leaves
                // ParentRowID unset and the row at the root. With duplicate names the first row
                // wins.
                RemoteDesktopTableRow parent = dataSet.RemoteDesktopTable.FirstOrDefault(r => r.Name == host[1]);
                if (parent != null)
                {
                    row.ParentRowID = parent.RowID;
                }
                row.SortOrder = sortOrder += 10;
                // A null server makes the row a folder; any server makes it a disconnected PC with
                // that Server value.
                row.ObjectTypeIndex = (int)(host[2] == null ? RemoteDesktopCommon.ObjectTypeEnum.Folder : RemoteDesktopCommon.ObjectTypeEnum.PCDisconnected);
                if (host[2] != null)
                {
                    row.Server = host[2];
                }
                // Only a host given a password gets a user name, so Row reports the user name as
                // null for hosts without one.
                if (host[3] != null)
                {
                    row.UserName = "alice";
                    // The password is stored encrypted under PASSWORD_KEY; SaveWrites... later
                    // decrypts the file with the same key.
                    row.Password = RemoteDesktopCommon.GetEncPassword(host[3], RemoteDesktopCommon.PASSWORD_KEY);
                }
                dataSet.RemoteDesktopTable.Rows.Add(row);
            }
            // Both files exist before the program starts, and the probe it returns is what all
            // later helpers go through.
            _Host.WriteFile(_Settings.SettingFileName, SELRIVANCommon.GetXMLString(dataSet));
            _Probe = _Host.Start();
        }

        /// <summary>
        /// Packs one host in the order Start reads: index 0 name, 1 parent, 2 server, 3 password.
        /// </summary>
        private static string[] Host(string name, string parent, string server, string password = null)
        {
            return new[] { name, parent, server, password };
        }

        /// <summary>
        /// Read anew on each access, so a test sees what the program last wrote; tests compare the
        /// text before and after to show nothing was written.
        /// </summary>
        private string SettingFile
        {
            get { return File.ReadAllText(Path.Combine(_Host.Folder, _Settings.SettingFileName)); }
        }

        /// <summary>The row so named in the setting file.</summary>
        private RemoteDesktopTableRow Saved(string name)
        {
            // Parses the file into a fresh data set. Single throws when the name is missing or
            // appears twice, which fails the test.
            SELRIVANRemoteDesktopDataSet saved = new SELRIVANRemoteDesktopDataSet();
            SELRIVANCommon.ReadXMLString(saved, SettingFile);
            return saved.RemoteDesktopTable.Single(row => row.Name == name);
        }

        /// <summary>
        /// Paths of the program's tree nodes as the probe reports them, such as "office/server1"
        /// for a host in a folder. Tests sort them wherever order is not being checked.
        /// </summary>
        private string[] Tree
        {
            get { return _Probe.TreeNodes(); }
        }

        private void Until(Func<bool> condition, string what)
        {
            // Polls every 100 ms for up to 30 seconds, then checks once more, so a condition that
            // turns true right at the deadline still passes. The message names what was awaited.
            DateTime deadline = DateTime.Now.AddSeconds(30);
            while (!condition() && DateTime.Now < deadline)
            {
                Thread.Sleep(100);
            }
            Assert.True(condition(), "waited for " + what);
        }

        private void WaitForForm(string type)
        {
            // Run passes its second argument to the delegate; here that argument is the form's
            // type name.
            Until(() => _Probe.Run((main, t) => FindForm((string)t) != null, type), type);
        }

        private void WaitForClosed(string type)
        {
            Until(() => _Probe.Run((main, t) => FindForm((string)t) == null, type), type + " closed");
        }

        /// <summary>The text of the message box that shows, which is then answered.</summary>
        private string Answer(DialogResult answer)
        {
            // The handler that showed the box was posted and sits in the box's modal loop, so the
            // box is read and answered through Run. Setting DialogResult on a modal form closes it
            // and lets that handler go on.
            WaitForForm("MessageBoxForm");
            string text = _Probe.Run((main, a) => MessageText(), null);
            _Probe.Run((main, a) => { FindForm("MessageBoxForm").DialogResult = (DialogResult)a; return true; }, answer);
            // Waiting for the close keeps a later lookup from finding the same box again.
            WaitForClosed("MessageBoxForm");
            return text;
        }

        /// <summary>Fails with the text of a message box that shows (an error the handler caught), after closing it.</summary>
        private void NoMessage()
        {
            // The half-second pause gives a posted handler time to show its box before anything
            // looks for one.
            Thread.Sleep(500);
            string text = _Probe.Run((main, a) => MessageText(), null);
            if (text != null)
            {
                // The box is closed before the assertion, so a failing test does not leave the
                // program stuck in a modal box.
                Answer(DialogResult.OK);
            }
            Assert.Null(text);
        }

        /// <summary>Runs the action on the main window's thread; a box it shows does not block the test.</summary>
        private void Do(Action<MainForm> action)
        {
            // Post does not wait for the action. The Run that follows is answered on the same
            // window thread, and NoMessage then fails the test on any box the action raised.
            _Probe.Post(action);
            _Probe.Run(main => true);
            NoMessage();
        }

        private void Fill(string form, params string[] namesAndValues)
        {
            // The form name goes first and the name/value pairs follow in one array, the shape
            // SetEditors reads: index 0 the form, then name, value, name, value.
            _Probe.Run((main, a) => SetEditors((string[])a), new[] { form }.Concat(namesAndValues).ToArray());
        }

        /// <summary>Presses the button of the dialog; the dialog's own box, if it shows one, does not block the test.</summary>
        private void Press(string form, string button)
        {
            // BeginInvoke queues the click, and Run returns at once, so a modal box raised by the
            // button does not hold up the probe. The != null only turns the IAsyncResult into the
            // bool Run returns.
            _Probe.Run((main, a) => main.BeginInvoke(new MethodInvoker(() => PressButton((string[])a))) != null, new[] { form, button });
        }

        /// <summary>Fills the dialog's editors and closes it with the button.</summary>
        private void Submit(string form, string button, params string[] namesAndValues)
        {
            Fill(form, namesAndValues);
            Press(form, button);
            // If a validation box keeps the dialog open, this wait fails after 30 seconds.
            WaitForClosed(form);
        }

        private void Focus(string name)
        {
            // Fails, naming the node, when no visible node has that name.
            Assert.True(_Probe.Run((main, a) => FocusNode(main, (string)a), name), name);
        }

        /// <summary>Server, user, plain password (Password2) and parent name of the row so named, or null.</summary>
        private string[] Row(string name)
        {
            // Returns null when the name matches no undeleted row, which is how tests see a delete
            // in memory.
            return _Probe.Run((main, a) => RowValues((string)a), name);
        }

        /// <summary>Names the file in the file dialog the running handler shows, then types the password twice.</summary>
        private void ChooseFileAndPassword(string dialogField, string path, string password)
        {
            // Polls until the named dialog's inner form is visible, since a path can only be typed
            // once the posted handler has opened the dialog.
            Until(() => _Probe.Run((main, f) => FileDialogShows(main, (string)f), dialogField), dialogField);
            _Probe.Run((main, a) => ChooseFile(main, (string[])a), new[] { dialogField, path });
            WaitForForm("PasswordForm");
            // Both password fields get the same text before OK is pressed.
            Submit("PasswordForm", "buttonOK", "dataPassword", password, "dataPassword2", password);
        }

        #endregion

        #region program side (run on the main window's thread)

        private static void Click(MainForm main, string handler)
        {
            // Each handler is invoked with a null sender and null event arguments.
            typeof(MainForm).GetMethod(handler, Private).Invoke(main, new object[] { null, null });
        }

        private static Form FindForm(string type)
        {
            // Matches a visible, undisposed form by simple type name. When several match, the last
            // one in OpenForms is taken.
            return Application.OpenForms.Cast<Form>().LastOrDefault(form => form.GetType().Name == type && form.Visible && !form.IsDisposed);
        }

        private static string MessageText()
        {
            Form box = FindForm("MessageBoxForm");
            // The box's text is read from its private field msgbox_text. Null means no box is
            // showing, which NoMessage relies on.
            return box == null ? null : (string)box.GetType().GetField("msgbox_text", Private).GetValue(box);
        }

        private static bool SetEditors(string[] args)
        {
            Form form = FindForm(args[0]);
            for (int i = 1; i < args.Length; i += 2)
            {
                // Find also searches nested controls. [0] throws if no editor has that name, which
                // fails the test.
                BaseEdit editor = (BaseEdit)form.Controls.Find(args[i], true)[0];
                editor.EditValue = args[i + 1];
                // leaving the field writes it to the row, as its validation does
                foreach (Binding binding in editor.DataBindings)
                {
                    binding.WriteValue();
                }
            }
            return true;
        }

        private static void OpenTab(MainForm main, string name)
        {
            // ShowRowForm is picked by its single TreeListNode parameter and is given the node
            // with that name.
            typeof(MainForm).GetMethod("ShowRowForm", Private, null, new[] { typeof(TreeListNode) }, null).Invoke(main, new object[] { NodeOf(TreeOf(main), name) });
        }

        private static bool TabShows(string name)
        {
            // A tab counts only while it is visible and its CurrentRow's Name equals the name.
            return Application.OpenForms.OfType<RemoteDesktopForm>().Any(form => form.Visible && Equals(form.CurrentRow["Name"], name));
        }

        private static object[] EditorValues(string type, params string[] names)
        {
            Form form = FindForm(type);
            // Values come back in the order the names were given, which is the order the tests'
            // expected arrays use.
            return names.Select(name => ((BaseEdit)form.Controls.Find(name, true)[0]).EditValue).ToArray();
        }

        private static void PressButton(string[] formAndButton)
        {
            ((Button)FindForm(formAndButton[0]).Controls.Find(formAndButton[1], true)[0]).PerformClick();
        }

        private static TreeList TreeOf(MainForm main)
        {
            // The tree is read from MainForm's private field selrivanTreeList1.
            return (TreeList)typeof(MainForm).GetField("selrivanTreeList1", Private).GetValue(main);
        }

        private static TreeListNode NodeOf(TreeList tree, string name)
        {
            // Walks nodes by visible index and compares the Name column of each bound row. Returns
            // the first match, or null.
            for (int i = 0; i < tree.AllNodesCount; i++)
            {
                TreeListNode node = tree.GetNodeByVisibleIndex(i);
                if (node != null && Equals(((DataRowView)tree.GetDataRecordByNode(node))["Name"], name))
                {
                    return node;
                }
            }
            return null;
        }

        private static bool FocusNode(MainForm main, string name)
        {
            TreeList tree = TreeOf(main);
            // The result is whether a node ended up focused, so a missing name gives false.
            tree.FocusedNode = NodeOf(tree, name);
            return tree.FocusedNode != null;
        }

        private static string[] RowValues(string name)
        {
            // Searches the program's own shared data set and skips deleted rows, whose current
            // column values cannot be read.
            RemoteDesktopTableRow row = RemoteDesktopCommon.RemoteDesktopDataSet.RemoteDesktopTable
                .FirstOrDefault(r => r.RowState != DataRowState.Deleted && Equals(r["Name"], name));
            if (row == null)
            {
                return null;
            }
            // A null ParentRowID means a root row. A parent ID that matches no row also gives a
            // null parent name.
            RemoteDesktopTableRow parent = row.IsParentRowIDNull() ? null : RemoteDesktopCommon.RemoteDesktopDataSet.RemoteDesktopTable.FirstOrDefault(r => r.RowID == row.ParentRowID);
            return new[]
            {
                row.IsServerNull() ? null : row.Server,
                row.IsUserNameNull() ? null : row.UserName,
                row.IsPassword2Null() ? null : row.Password2,
                parent == null ? null : parent.Name,
            };
        }

        private static void ClickName(MainForm main, string name)
        {
            TreeList tree = TreeOf(main);
            // The middle of the node's name comes back in screen coordinates and is turned into
            // tree coordinates for the mouse event.
            Point point = tree.PointToClient(PointOn(tree, name, DragInsertDirection.Center));
            // Sends one left click straight to MainForm's private MouseClick handler. In the
            // rename test, a second click on the already focused name is what opens the editor.
            typeof(MainForm).GetMethod("selrivanTreeList1_MouseClick", Private).Invoke(main, new object[] { tree, new MouseEventArgs(MouseButtons.Left, 1, point.X, point.Y, 0) });
        }

        /// <summary>Types the text into the tree's open editor and closes it, as Enter does.</summary>
        private static void TypeName(MainForm main, string text)
        {
            TreeList tree = TreeOf(main);
            // Single fails unless exactly one TextBox, the open in-place editor, is in the tree.
            tree.Controls.OfType<TextBox>().Single().Text = text;
            tree.CloseEditor();
        }

        /// <summary>A point of the tree (screen) on the node's name: its upper, middle or lower third.</summary>
        private static Point PointOn(TreeList tree, string name, DragInsertDirection part)
        {
            TreeListNode node = NodeOf(tree, name);
            // Scans every pixel row of the client area at x = 40 and keeps the rows whose hit test
            // lands on the node, giving the node's vertical extent.
            List<int> rows = Enumerable.Range(0, tree.ClientSize.Height).Where(y => tree.CalcHitInfo(new Point(40, y)).Node == node).ToList();
            int third = rows.Count / 3;
            // Example: a node 18 rows tall, from y 36 to 53, gives third = 6. Top is 36 + 3 = 39,
            // Bottom is 53 − 3 = 50, and Center is (36 + 53) / 2 = 44.
            int y0 = part == DragInsertDirection.Top ? rows.First() + third / 2 : part == DragInsertDirection.Bottom ? rows.Last() - third / 2 : (rows.First() + rows.Last()) / 2;
            return tree.PointToScreen(new Point(40, y0));
        }

        /// <summary>Drags the node so named over the target's part and drops it there, as the tree's drag loop does.</summary>
        private static void Drop(MainForm main, string name, string target, DragInsertDirection part)
        {
            TreeList tree = TreeOf(main);
            // The dragged TreeListNode itself is the DataObject's data.
            DataObject data = new DataObject(NodeOf(tree, name));
            Point point = PointOn(tree, target, part);
            // DragEventArgs takes screen coordinates. Move is the allowed effect and None the
            // starting effect, and the handlers may change it.
            DragEventArgs e = new DragEventArgs(data, 0, point.X, point.Y, DragDropEffects.Move, DragDropEffects.None);
            // The protected Control methods are called in drag order on the same args, so the
            // effect OnDragOver sets on e is there when OnDragDrop runs.
            typeof(Control).GetMethod("OnDragOver", Private).Invoke(tree, new object[] { e });
            typeof(Control).GetMethod("OnDragDrop", Private).Invoke(tree, new object[] { e });
        }

        private static bool FileDialogShows(MainForm main, string field)
        {
            // Reads the dialog's private form field from CommonDialog. The dialog counts as
            // showing only when that form exists and is visible.
            Form form = (Form)typeof(CommonDialog).GetField("form", Private).GetValue(typeof(MainForm).GetField(field, Private).GetValue(main));
            return form != null && form.Visible;
        }

        /// <summary>
        /// The file dialogs start in the folder: Mono's own start (the folder used last, else a Desktop folder that need
        /// not exist) refuses every name with a message.
        /// </summary>
        private static bool StartFileDialogsIn(MainForm main, string folder)
        {
            // Both of MainForm's dialog fields are set, so Open and Save As start in the same
            // folder.
            foreach (string field in new[] { "openFileDialog1", "saveFileDialog1" })
            {
                ((FileDialog)typeof(MainForm).GetField(field, Private).GetValue(main)).InitialDirectory = folder;
            }
            return true;
        }

        /// <summary>Types the path into Mono's file dialog and presses its Open/Save button.</summary>
        private static bool ChooseFile(MainForm main, string[] args)
        {
            // args[0] names MainForm's dialog field, and args[1] is the path typed into it.
            FileDialog dialog = (FileDialog)typeof(MainForm).GetField(args[0], Private).GetValue(main);
            ((ComboBox)typeof(FileDialog).GetField("fileNameComboBox", Private).GetValue(dialog)).Text = args[1];
            ((Button)typeof(FileDialog).GetField("openSaveButton", Private).GetValue(dialog)).PerformClick();
            return true;
        }

        #endregion

        /// <summary>
        /// New adds the host at the root even with a host in a folder focused: the tree shows
        /// "added" without a folder, and Row gives a null parent.
        /// </summary>
        [Fact]
        public void NewAddsTheHostAtTheRootAndWritesItWithItsPasswordEncrypted()
        {
            Start(Host("office", null, null), Host("server1", "office", "127.0.0.1"));
            Focus("server1");
            _Probe.Post(main => Click(main, "barNew_ItemClick"));
            WaitForForm(SettingForm);
            Submit(SettingForm, "buttonOK", "dataName", "added", "dataAddress", "127.0.0.1", "dataUserName", "bob", "dataPassword", "pw-added-1");

            NoMessage();
            Assert.Equal(new[] { "added", "office", "office/server1" }, Tree.OrderBy(path => path));
            // Index 2 shows the plain password kept in memory, while the file check below shows
            // the file holds a Password element but not that text.
            Assert.Equal(new[] { "127.0.0.1", "bob", "pw-added-1", null }, Row("added"));
            string file = SettingFile;
            Assert.Contains("<Name>added</Name>", file);
            Assert.Contains("<Password>", file);
            Assert.DoesNotContain("pw-added-1", file);
        }

        [Fact]
        public void NewRefusesAMissingNameOrServerWithItsMessageAndCancelLeavesTheList()
        {
            // The file text is taken first, so the last assertion shows that Cancel wrote nothing.
            Start(Host("server1", null, "127.0.0.1"));
            string file = SettingFile;
            _Probe.Post(main => Click(main, "barNew_ItemClick"));
            WaitForForm(SettingForm);

            // OK with every field empty brings the name message first. Once a name is filled in,
            // the address message comes next, so these checks must run in this order.
            Press(SettingForm, "buttonOK");
            Assert.Equal(string.Format(SELRIVANMessage.ERR_REQUIREDTOINPUT1, RemoteDesktopMessage.ITEM_NAME), Answer(DialogResult.OK));
            Fill(SettingForm, "dataName", "added");
            Press(SettingForm, "buttonOK");
            Assert.Equal(string.Format(SELRIVANMessage.ERR_REQUIREDTOINPUT1, RemoteDesktopMessage.ITEM_ADDRESS), Answer(DialogResult.OK));
            Submit(SettingForm, "buttonCancel");

            Assert.Equal(new[] { "server1" }, Tree);
            // One row left in the data set shows the dialog's new row was dropped on Cancel.
            Assert.Equal(1, _Probe.Run(main => RemoteDesktopCommon.RemoteDesktopDataSet.RemoteDesktopTable.Rows.Count));
            Assert.Equal(new[] { "127.0.0.1", null, null, null }, Row("server1"));
            Assert.Equal(file, SettingFile);
        }

        [Fact]
        public void TheTemporaryButtonOpensASessionTabForAServerWithoutAName()
        {
            Start(Host("server1", null, "127.0.0.1", "pw-1"));
            // Port 0 lets the system pick a free loopback port; the listener lets the test see a
            // connection arrive.
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            _Probe.Post(main => Click(main, "barNew_ItemClick"));
            WaitForForm(SettingForm);
            // The temporary button is pressed with only address and port filled, and no name.
            Submit(SettingForm, "buttonTemporary", "dataAddress", "localhost", "dataPort", ((IPEndPoint)listener.LocalEndpoint).Port.ToString());

            // The tab has no name, so it is found by its Server value.
            Until(() => _Probe.Run(main => main.MdiChildren.OfType<RemoteDesktopForm>().Any(form => Equals(form.CurrentRow["Server"], "localhost"))), "the session tab");
            NoMessage();
            Do(main => Click(main, "barConnect_ItemClick"));
            // Accept starts after Connect was processed, but it can still take a connection
            // already waiting in the listener's backlog. The 20 seconds bound the wait.
            System.Threading.Tasks.Task<TcpClient> accept = listener.AcceptTcpClientAsync();
            Assert.True(accept.Wait(TimeSpan.FromSeconds(20)), "no connection");
            accept.Result.Close();
            listener.Stop();

            // a host focused afterwards can be edited and deleted again
            Focus("server1");
            Assert.Equal(new[] { true, true }, _Probe.Run(main => new[] { "barEdit", "barDelete" }.Select(name => ((DevExpress.XtraBars.BarItem)typeof(MainForm).GetField(name, Private).GetValue(main)).Enabled).ToArray()));

            // the button in an existing host's dialog, its password field left blank, keeps the stored password
            _Probe.Post(main => Click(main, "barEdit_ItemClick"));
            WaitForForm(SettingForm);
            Submit(SettingForm, "buttonTemporary");
            // Here a box is answered rather than asserted against, so its showing does not fail
            // the test.
            Thread.Sleep(500);
            if (_Probe.Run((main, a) => MessageText(), null) != null)
            {
                Answer(DialogResult.OK);
            }
            // The row still has its stored password, its fixed user name and no parent.
            Assert.Equal(new[] { "127.0.0.1", "alice", "pw-1", null }, Row("server1"));
        }

        [Fact]
        public void EditChangesAHostInItsDialogAndAFolderInTheFolderDialog()
        {
            Start(Host("office", null, null), Host("server1", "office", "127.0.0.1"));
            Focus("server1");
            _Probe.Post(main => Click(main, "barEdit_ItemClick"));
            WaitForForm(SettingForm);
            // The dialog opens filled from the focused row.
            Assert.Equal(new object[] { "server1", "127.0.0.1" }, _Probe.Run<object[]>(main => EditorValues(SettingForm, "dataName", "dataAddress")));
            Submit(SettingForm, "buttonOK", "dataName", "server1-renamed");

            Focus("office");
            _Probe.Post(main => Click(main, "barEdit_ItemClick"));
            // A folder opens its own dialog type, not the host dialog.
            WaitForForm("RemoteDesktopFolderSettingForm");
            Assert.Equal(new object[] { "office" }, _Probe.Run<object[]>(main => EditorValues("RemoteDesktopFolderSettingForm", "dataName")));
            Submit("RemoteDesktopFolderSettingForm", "buttonOK", "dataName", "office-2");

            NoMessage();
            Assert.Equal(new[] { "office-2", "office-2/server1-renamed" }, Tree.OrderBy(path => path));
            Assert.Contains("<Name>server1-renamed</Name>", SettingFile);
            Assert.Contains("<Name>office-2</Name>", SettingFile);
        }

        [Fact]
        public void CancelInTheHostAndFolderDialogsLeavesTheRowsAsTheyWere()
        {
            Start(Host("office", null, null), Host("server1", "office", "127.0.0.1", "pw-1"));
            Focus("server1");
            _Probe.Post(main => Click(main, "barEdit_ItemClick"));
            WaitForForm(SettingForm);
            // Fill writes the typed name into the row through its bindings, so this checks that
            // Cancel puts the old name back.
            Submit(SettingForm, "buttonCancel", "dataName", "typed");

            Focus("office");
            _Probe.Post(main => Click(main, "barEdit_ItemClick"));
            WaitForForm("RemoteDesktopFolderSettingForm");
            // The empty name reaches the row and is refused on OK. The Cancel that follows must
            // bring back "office".
            Fill("RemoteDesktopFolderSettingForm", "dataName", "");
            Press("RemoteDesktopFolderSettingForm", "buttonOK");
            Assert.Equal(string.Format(SELRIVANMessage.ERR_REQUIREDTOINPUT1, RemoteDesktopMessage.ITEM_NAME), Answer(DialogResult.OK));
            Submit("RemoteDesktopFolderSettingForm", "buttonCancel");

            NoMessage();
            Assert.Equal(new[] { "office", "office/server1" }, Tree.OrderBy(path => path));
            Assert.Equal(new[] { "127.0.0.1", "alice", "pw-1", "office" }, Row("server1"));
        }

        [Fact]
        public void CopyAddsNumberedSiblingsWithTheSameSettings()
        {
            Start(Host("office", null, null), Host("server1", "office", "127.0.0.1", "pw-1"));
            Focus("server1");
            // Each copy takes the next free number after the original: first "server1 (2)", then
            // "server1 (3)". Both land in office beside the original, with the same settings.
            Do(main => Click(main, "barCopy_ItemClick"));
            Do(main => Click(main, "barCopy_ItemClick"));

            Assert.Equal(new[] { "office", "office/server1", "office/server1 (2)", "office/server1 (3)" }, Tree.OrderBy(path => path));
            Assert.Equal(new[] { "127.0.0.1", "alice", "pw-1", "office" }, Row("server1 (3)"));
            Assert.Contains("<Name>server1 (3)</Name>", SettingFile);
        }

        [Fact]
        public void DeleteAsksFirstAndRemovesAFolderWithItsHostsAndAHostWithItsTab()
        {
            Start(Host("office", null, null), Host("server1", "office", "127.0.0.1"), Host("server2", null, "127.0.0.1"), Host("server3", null, "127.0.0.1"));
            Focus("office");
            _Probe.Post(main => Click(main, "barDelete_ItemClick"));
            // Answering No must leave all four rows.
            Assert.Equal(RemoteDesktopMessage.CONFIRM_DELETESETTING, Answer(DialogResult.No));
            Assert.Equal(4, Tree.Length);

            // a host clicked by its name, whose session tab is open: the tab closes with it
            Do(main => OpenTab(main, "server3"));
            Focus("server3");
            Do(main => ClickName(main, "server3"));
            _Probe.Post(main => Click(main, "barDelete_ItemClick"));
            Answer(DialogResult.Yes);
            NoMessage();
            Assert.Equal(new[] { "office", "office/server1", "server2" }, Tree.OrderBy(path => path));
            Assert.False(_Probe.Run(main => TabShows("server3")));
            // The host is gone from the file as well as from the tree.
            Assert.DoesNotContain("server3", SettingFile);

            // the session tab of a host in the folder closes with the folder; the other tab still activates
            Do(main => OpenTab(main, "server1"));
            Do(main => OpenTab(main, "server2"));
            // server2's tab opens last; waiting for server1's tab makes sure both exist before the
            // folder is deleted.
            Until(() => _Probe.Run(main => TabShows("server1")), "the session tab");
            Focus("office");
            _Probe.Post(main => Click(main, "barDelete_ItemClick"));
            Answer(DialogResult.Yes);
            NoMessage();
            Assert.Equal(new[] { "server2" }, Tree);
            Assert.DoesNotContain("server1", SettingFile);
            Assert.False(_Probe.Run(main => TabShows("server1")));
            // Single shows only server2's tab is left, and Do fails if activating it raises a box.
            Do(main => main.MdiChildren.OfType<RemoteDesktopForm>().Single().Activate());
        }

        [Fact]
        public void NewFolderGoesUnderTheCurrentFolderOtherwiseAtTheRoot()
        {
            Start(Host("office", null, null), Host("server1", null, "127.0.0.1"));
            Focus("office");
            Do(main => Click(main, "barNewFolder_ItemClick"));
            Focus("server1");
            Do(main => Click(main, "barNewFolder_ItemClick"));

            // Both new folders take the default name "new folder". With a root host focused, the
            // folder goes to the root; with a folder focused, it goes inside that folder.
            Assert.Equal(new[] { "new folder", "office", "office/new folder", "server1" }, Tree.OrderBy(path => path));
        }

        [Fact]
        public void RenameInTheTreeByClickingTheFocusedNameOrF2WritesTheFile()
        {
            Start(Host("server1", null, "127.0.0.1"), Host("server2", null, "127.0.0.1"));
            // the name clicked a second time opens its editor
            Focus("server1");
            Do(main => ClickName(main, "server1"));
            Do(main => ClickName(main, "server1"));
            Do(main => TypeName(main, "renamed1"));
            Assert.Contains("<Name>renamed1</Name>", SettingFile);

            Focus("server2");
            // F2 reaches MainForm's private KeyUp handler with the tree as sender.
            Do(main => typeof(MainForm).GetMethod("selrivanTreeList1_KeyUp", Private).Invoke(main, new object[] { TreeOf(main), new KeyEventArgs(Keys.F2) }));
            Do(main => TypeName(main, "renamed2"));
            Assert.Equal(new[] { "renamed1", "renamed2" }, Tree.OrderBy(path => path));
            Assert.Contains("<Name>renamed2</Name>", SettingFile);
        }

        [Fact]
        public void DragAndDropMovesAHostIntoAFolderAndAboveASibling()
        {
            Start(Host("office", null, null), Host("a", null, "127.0.0.1"), Host("b", null, "127.0.0.1"), Host("c", null, "127.0.0.1"));
            // Center drops onto the folder itself, making c its child both in memory and in the
            // saved file.
            Do(main => Drop(main, "c", "office", DragInsertDirection.Center));
            Assert.Equal("office", Row("c")[3]);
            Assert.Equal(Saved("office").RowID, Saved("c").ParentRowID);

            // Top drops b above a at the root. The unsorted tree then lists b before a, and b's
            // saved SortOrder is lower.
            Do(main => Drop(main, "b", "a", DragInsertDirection.Top));
            Assert.Equal(new[] { "office", "office/c", "b", "a" }, Tree);
            Assert.True(Saved("b").SortOrder < Saved("a").SortOrder);
        }

        [Fact]
        public void SaveWritesTheListToTheSettingFileWithItsPasswordsEncrypted()
        {
            Start(Host("server1", null, "127.0.0.1", "pw-1"));
            // The name is changed directly in the shared data set, so only Save can put "changed"
            // into the file. Saved throws if it is not there.
            _Probe.Run(main => RemoteDesktopCommon.RemoteDesktopDataSet.RemoteDesktopTable.First().Name = "changed");
            Do(main => Click(main, "barSave_ItemClick"));

            Assert.DoesNotContain("pw-1", SettingFile);
            // Decrypting with PASSWORD_KEY shows that Save wrote the password under the program's
            // own key.
            Assert.Equal("pw-1", RemoteDesktopCommon.GetDecPassword(Saved("changed").Password, RemoteDesktopCommon.PASSWORD_KEY));
        }

        [Fact]
        public void AFileSavedAsUnderAPasswordOpensWithItsPasswordsOnlyUnderThatPassword()
        {
            Start(Host("office", null, null), Host("server1", "office", "127.0.0.1", "pw-1"), Host("server2", null, "127.0.0.1"));
            // the stored password comes back on start
            Assert.Equal("pw-1", Row("server1")[2]);
            string export = Path.Combine(_Host.Folder, "export.xml");
            // The dialogs are pointed at the test folder before either one opens.
            _Probe.Run((main, a) => StartFileDialogsIn(main, (string)a), _Host.Folder);

            // Write is posted because its save dialog and password form are modal and must be
            // driven from the test thread.
            _Probe.Post(main => Click(main, "barWrite_ItemClick"));
            ChooseFileAndPassword("saveFileDialog1", export, "file-pw");
            NoMessage();
            Assert.True(File.Exists(export));
            Assert.DoesNotContain("pw-1", File.ReadAllText(export));

            // The list is then changed, server2 deleted and server1 copied, so opening the export
            // must bring back the earlier state.
            Focus("server2");
            _Probe.Post(main => Click(main, "barDelete_ItemClick"));
            Answer(DialogResult.Yes);
            Focus("server1");
            Do(main => Click(main, "barCopy_ItemClick"));
            Assert.Equal(new[] { "office", "office/server1", "office/server1 (2)" }, Tree.OrderBy(path => path));

            _Probe.Post(main => Click(main, "barOpen_ItemClick"));
            ChooseFileAndPassword("openFileDialog1", export, "file-pw");
            NoMessage();
            Assert.Equal(new[] { "office", "office/server1", "server2" }, Tree.OrderBy(path => path));
            Assert.Equal(new[] { "127.0.0.1", "alice", "pw-1", "office" }, Row("server1"));

            // with the file open a delete is kept in memory only; opening the file again brings the host back
            Focus("server2");
            _Probe.Post(main => Click(main, "barDelete_ItemClick"));
            Answer(DialogResult.Yes);
            _Probe.Post(main => Click(main, "barOpen_ItemClick"));
            // The same file opened with another password restores the tree and the servers.
            ChooseFileAndPassword("openFileDialog1", export, "other-pw");
            NoMessage();
            Assert.Equal(new[] { "office", "office/server1", "server2" }, Tree.OrderBy(path => path));
            // the password does not decrypt (a wrong key may, rarely, pass the padding check and give other text)
            Assert.NotEqual("pw-1", Row("server1")[2]);
            Assert.Equal("127.0.0.1", Row("server1")[0]);

            // Save with the file open writes that file under its own password and leaves the default file as it was
            string defaultFile = SettingFile;
            _Probe.Post(main => Click(main, "barOpen_ItemClick"));
            ChooseFileAndPassword("openFileDialog1", export, "file-pw");
            NoMessage();
            Focus("server2");
            _Probe.Post(main => Click(main, "barDelete_ItemClick"));
            Answer(DialogResult.Yes);
            Do(main => Click(main, "barSave_ItemClick"));
            // The default file's text is unchanged, which shows Save wrote only the open file.
            Assert.Equal(defaultFile, SettingFile);
            _Probe.Post(main => Click(main, "barOpen_ItemClick"));
            ChooseFileAndPassword("openFileDialog1", export, "file-pw");
            NoMessage();
            // Reopening under file-pw shows the delete of server2 was saved into the export, and
            // the password still decrypts there.
            Assert.Equal(new[] { "office", "office/server1" }, Tree.OrderBy(path => path));
            Assert.Equal("pw-1", Row("server1")[2]);
        }
    }
}
