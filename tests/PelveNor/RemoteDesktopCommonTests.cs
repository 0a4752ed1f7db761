/*
 * Tests RemoteDesktopCommon's static host list, its object settings and its image capture. Every
 * test works on the shared static RemoteDesktopDataSet, which the constructor clears, and on a
 * temporary folder that Dispose deletes together with its files. AddRow and Find create and look
 * up rows of that table by RowID. The save-and-load tests save with SaveSetting, clear the data
 * set and then call LoadSetting, so only what the file holds comes back.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using SELRIVAN.Applications.SELRIVANRemoteDesktop.PelveNor.Common;
using SELRIVAN.Applications.SELRIVANRemoteDesktop.PelveNor.RemoteDesktop;
using Xunit;
using RemoteDesktopTableRow = SELRIVAN.Applications.SELRIVANRemoteDesktop.PelveNor.RemoteDesktop.SELRIVANRemoteDesktopDataSet.RemoteDesktopTableRow;

namespace SELRIVANRemoteDesktop.Tests.PelveNor
{
    /// <summary>
    /// RemoteDesktopCommon keeps its data sets in static fields, so these tests run one after another in one class.
    /// </summary>
    public class RemoteDesktopCommonTests : IDisposable
    {
        /// <summary>
        /// The Guid name gives each test its own folder, since xUnit creates a new instance of the
        /// class for every test.
        /// </summary>
        private readonly string _Folder = Path.Combine(Path.GetTempPath(), "pelvenor-" + Guid.NewGuid().ToString("N"));

        public RemoteDesktopCommonTests()
        {
            Directory.CreateDirectory(_Folder);
            // The data set is static, so rows left by an earlier test would otherwise still be
            // there.
            RemoteDesktopCommon.RemoteDesktopDataSet.Clear();
        }

        public void Dispose()
        {
            // The recursive delete also removes the files the test saved.
            Directory.Delete(_Folder, true);
        }

        /// <summary>
        /// A null parentRowID becomes DBNull, making a top-level item; objectType is stored as the
        /// raw ObjectTypeIndex, and the tests pass 0 with folder names and 2 with host names.
        /// </summary>
        private static RemoteDesktopTableRow AddRow(string name, object parentRowID, int sortOrder, int objectType)
        {
            SELRIVANRemoteDesktopDataSet.RemoteDesktopTableDataTable table = RemoteDesktopCommon.RemoteDesktopDataSet.RemoteDesktopTable;
            RemoteDesktopTableRow row = table.NewRemoteDesktopTableRow();
            row.RowID = Guid.NewGuid();
            // The indexer is used because the typed Guid setter cannot take DBNull.
            row["ParentRowID"] = parentRowID ?? DBNull.Value;
            row.Name = name;
            row.SortOrder = sortOrder;
            row.ObjectTypeIndex = objectType;
            table.Rows.Add(row);
            return row;
        }

        private static RemoteDesktopTableRow Find(Guid rowID)
        {
            // Rows.Find looks the row up by the RowID value, so it returns null once the row is
            // gone.
            return (RemoteDesktopTableRow)RemoteDesktopCommon.RemoteDesktopDataSet.RemoteDesktopTable.Rows.Find(rowID);
        }

        [Fact]
        public void SavedPasswordComesBackUnderTheSameKeyOnly()
        {
            string path = Path.Combine(_Folder, "hosts.xml");
            RemoteDesktopTableRow host = AddRow("host", null, 10, 2);
            host.Server = "127.0.0.1";
            // Both password columns hold the plain text before the save.
            host.Password2 = "s3cret-pw";
            host.VisiblePassword2 = "s3cret-pw";
            Guid hostID = host.RowID;

            RemoteDesktopCommon.SaveSetting(path, "key-one");
            // The plain password must not appear in the file, so SaveSetting must store it under
            // the key given.
            Assert.DoesNotContain("s3cret-pw", File.ReadAllText(path));

            RemoteDesktopCommon.RemoteDesktopDataSet.Clear();
            RemoteDesktopCommon.LoadSetting(path, "key-one");
            Assert.Equal("s3cret-pw", Find(hostID).Password2);
            Assert.Equal("s3cret-pw", Find(hostID).VisiblePassword2);
            // IsConnected comes back false after a load.
            Assert.False(Find(hostID).IsConnected);

            RemoteDesktopCommon.RemoteDesktopDataSet.Clear();
            // With a different key the row and its other columns still load, but the password does
            // not come back as the original text: it is either null or something else.
            RemoteDesktopCommon.LoadSetting(path, "key-two");
            RemoteDesktopTableRow loaded = Find(hostID);
            Assert.Equal("127.0.0.1", loaded.Server);
            Assert.NotEqual("s3cret-pw", loaded.IsPassword2Null() ? null : loaded.Password2);
        }

        [Fact]
        public void FolderDeleteTakesItsChildrenAndAChildBeforeItsFolderLoads()
        {
            string path = Path.Combine(_Folder, "hosts.xml");
            // a host dragged into a folder made after it stands before that folder in the file
            RemoteDesktopTableRow host = AddRow("moved host", null, 10, 2);
            Guid folderID = AddRow("folder", null, 20, 0).RowID;
            // ParentRowID is set after the folder exists, so the host's earlier row now points to
            // a later one.
            host.ParentRowID = folderID;
            Guid otherID = AddRow("other", null, 20, 2).RowID;
            RemoteDesktopCommon.SaveSetting(path, "key");

            RemoteDesktopCommon.RemoteDesktopDataSet.Clear();
            RemoteDesktopCommon.LoadSetting(path, "key");
            // All three rows load, so a child that stands before its folder is not rejected.
            Assert.Equal(3, RemoteDesktopCommon.RemoteDesktopDataSet.RemoteDesktopTable.Rows.Count);

            // Deleting the folder must take the moved host with it when saved, leaving only the
            // unrelated host.
            Find(folderID).Delete();
            RemoteDesktopCommon.SaveSetting(path, "key");
            RemoteDesktopCommon.RemoteDesktopDataSet.Clear();
            RemoteDesktopCommon.LoadSetting(path, "key");
            Assert.Equal(otherID, Assert.Single(RemoteDesktopCommon.RemoteDesktopDataSet.RemoteDesktopTable).RowID);
        }

        [Fact]
        public void OpeningAFileDropsNewFoldersWithTheirNewHosts()
        {
            string path = Path.Combine(_Folder, "hosts.xml");
            Guid keptID = AddRow("kept", null, 10, 2).RowID;
            RemoteDesktopCommon.SaveSetting(path, "key");
            // From here the file holds only the kept host.
            RemoteDesktopCommon.RemoteDesktopDataSet.Clear();
            // unsaved folders with unsaved hosts in them go with the list the file replaces
            for (int i = 0; i < 8; i++)
            {
                // Each host's parent is a folder added in the same statement, so eight rounds give
                // sixteen unsaved rows.
                AddRow("host", AddRow("folder", null, 10, 0).RowID, 10, 2);
            }

            RemoteDesktopCommon.LoadSetting(path, "key");
            // Loading replaces all sixteen rows, leaving only the saved one.
            Assert.Equal(keptID, Assert.Single(RemoteDesktopCommon.RemoteDesktopDataSet.RemoteDesktopTable).RowID);
        }

        [Fact]
        public void RenumberGivesSiblings10_20_30PerParent()
        {
            // Rows are added out of order: SortOrder 7, 1 and 9 at the top level, and 40 and 3 in
            // the folder.
            RemoteDesktopTableRow folder = AddRow("folder", null, 7, 0);
            RemoteDesktopTableRow first = AddRow("first", null, 1, 2);
            RemoteDesktopTableRow childB = AddRow("b", folder.RowID, 40, 2);
            RemoteDesktopTableRow last = AddRow("last", null, 9, 2);
            RemoteDesktopTableRow childA = AddRow("a", folder.RowID, 3, 2);

            // Siblings under each parent keep their order by SortOrder and are given 10, 20, 30:
            // top-level 1, 7, 9 become first 10, folder 20 and last 30, and in the folder 3 and 40
            // become a 10 and b 20.
            RemoteDesktopCommon.RenumberRemoteDesktopSettings(RemoteDesktopCommon.RemoteDesktopDataSet.RemoteDesktopTable);

            Assert.Equal(new[] { 10, 20, 30 }, new[] { first.SortOrder, folder.SortOrder, last.SortOrder });
            Assert.Equal(new[] { 10, 20 }, new[] { childA.SortOrder, childB.SortOrder });
        }

        [Fact]
        public void ObjectSettingsSurviveSaveAndLoad()
        {
            string path = Path.Combine(_Folder, "objects.xml");
            // Values are kept per name and language; 1280 is set for en and then saved.
            RemoteDesktopCommon.SetObjectSetting(RemoteDesktopCommon.OBJECTSETTING_REMOTEDESKTOPSETTINGFORM_WIDTH_DEF, "1280", "en");
            RemoteDesktopCommon.SaveObjectSetting(path);

            RemoteDesktopCommon.SetObjectSetting(RemoteDesktopCommon.OBJECTSETTING_REMOTEDESKTOPSETTINGFORM_WIDTH_DEF, "800", "en");
            // Loading overwrites the unsaved 800 with the saved 1280.
            RemoteDesktopCommon.LoadObjectSetting(path);
            Assert.Equal("1280", RemoteDesktopCommon.GetObjectSetting(RemoteDesktopCommon.OBJECTSETTING_REMOTEDESKTOPSETTINGFORM_WIDTH_DEF, "en"));
            // No value was set for ja, so the lookup under that language returns null.
            Assert.Null(RemoteDesktopCommon.GetObjectSetting(RemoteDesktopCommon.OBJECTSETTING_REMOTEDESKTOPSETTINGFORM_WIDTH_DEF, "ja"));
        }

        [Fact]
        public void SaveImageWritesTheNextNumberedFileAndCopiesTheImage()
        {
            SELRIVANRemoteDesktopSettingDataSet setting = new SELRIVANRemoteDesktopSettingDataSet();
            SELRIVANRemoteDesktopSettingDataSet.SettingTableRow settingRow = setting.SettingTable.NewSettingTableRow();
            // The defaults supply CaptureFileFormat; only CapturePath is changed, to the temporary
            // folder.
            RemoteDesktopCommon.SetDefaultSystemSetting(settingRow);
            settingRow.CapturePath = _Folder;
            setting.SettingTable.Rows.Add(settingRow);
            // SaveImage reads the static SettingDataSet, so the row is added and the data set is
            // assigned before the call.
            RemoteDesktopCommon.SettingDataSet = setting;
            string firstFile = Path.Combine(_Folder, string.Format(settingRow.CaptureFileFormat, 1));
            // File number 1 already exists, so the next free number is 2.
            File.WriteAllText(firstFile, "taken");

            using (Bitmap bitmap = new Bitmap(8, 6))
            {
                bitmap.SetPixel(2, 3, Color.Red);
                string saved = RemoteDesktopCommon.SaveImage(null, bitmap);

                // Formatting with 2 names the expected file.
                Assert.Equal(Path.Combine(_Folder, string.Format(settingRow.CaptureFileFormat, 2)), saved);
                using (Bitmap read = new Bitmap(saved))
                {
                    // One red pixel checks that the image content was written, not just a file.
                    Assert.Equal(Color.Red.ToArgb(), read.GetPixel(2, 3).ToArgb());
                }
                Assert.Equal("taken", File.ReadAllText(firstFile));
                // Mono's Clipboard.GetImage does not find a Bitmap set as an object; the data object does
                Assert.Equal(new Size(8, 6), ((Bitmap)Clipboard.GetDataObject().GetData(typeof(Bitmap))).Size);
            }
        }
    }
}
