/*
 * UI tests for the form base classes. They open a main menu form registered by name as an MDI
 * child, save window bounds on close and restore them on the next load, and read the choice made
 * in the grid copy dialog. Each test instance gets its own temporary folder. The constructor
 * points the static window position file into that folder, and Dispose resets the path and deletes
 * the folder.
 */
using System;
using System.Collections;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using SELRIVAN.Commons.BraveLix.Bases.Forms;
using SELRIVAN.Commons.BraveLix.Commons;
using SELRIVAN.Commons.BraveLix.Tools.Forms;
using SELRIVAN.Commons.BrilaNor.Windows.Grid;
using SELRIVAN.Commons.ElreVel.Commons;
using Xunit;

namespace SELRIVANRemoteDesktop.Tests.BraveLix
{
    /// <summary>
    /// Registered in app.config as "TestMainMenuForm".
    /// </summary>
    public class TestMainMenuForm : SELRIVANMainMenuFormBase
    {
    }

    /// <summary>
    /// These tests create forms, so they run one after another in one class.
    /// </summary>
    public class SELRIVANFormTests : IDisposable
    {
        /// <summary>
        /// The GUID makes the folder unique, so no two test instances share a position file.
        /// </summary>
        private readonly string _Folder = Path.Combine(Path.GetTempPath(), "bravelix-" + Guid.NewGuid().ToString("N"));

        public SELRIVANFormTests()
        {
            Directory.CreateDirectory(_Folder);
            // The path is static, so it is set for each test here and cleared again in Dispose.
            SELRIVANFormCommon.WindowPositionFilePath = Path.Combine(_Folder, "WindowPosition.xml");
        }

        public void Dispose()
        {
            SELRIVANFormCommon.WindowPositionFilePath = null;
            Directory.Delete(_Folder, true);
        }

        [Fact]
        public void OpenFormOpensTheRegisteredMainMenuFormAsAnMdiChild()
        {
            // IsMdiContainer is needed for OpenForm to place the menu form among MdiChildren.
            using (SELRIVANMainFormBase main = new SELRIVANMainFormBase { IsMdiContainer = true })
            {
                main.Show();

                // The "MainMenuForm" entry names the form to open. Its value matches the
                // TestMainMenuForm registration.
                Assert.True(main.OpenForm(new SELRIVANFormControlParams(SELRIVANCommon.FormModeEnum.Edit, new Hashtable { { "MainMenuForm", "TestMainMenuForm" } })));

                // Assert.Single fails if there are no children or several.
                Form child = Assert.Single(main.MdiChildren);
                Assert.IsType<TestMainMenuForm>(child);
                Assert.True(child.Visible);
            }
        }

        [Fact]
        public void AWindowPositionSavedOnCloseIsRestoredOnTheNextLoad()
        {
            Rectangle bounds = new Rectangle(40, 30, 500, 400);
            // The bounds are set after Show, and Close is expected to write them to the position
            // file because SaveFormPosition is true.
            using (SELRIVANMainFormBase form = new SELRIVANMainFormBase { SaveFormPosition = true, StartPosition = FormStartPosition.Manual })
            {
                form.Show();
                form.Bounds = bounds;
                form.Close();
            }

            // This form gets no bounds of its own, so matching bounds can only come from the saved
            // file.
            using (SELRIVANMainFormBase form = new SELRIVANMainFormBase { SaveFormPosition = true })
            {
                form.Show();
                Assert.Equal(bounds, form.Bounds);
            }
        }

        [Fact]
        public void GridCopyToolFormReturnsTheCopyTypeChosenInIt()
        {
            using (SELRIVANGridCopyToolForm form = new SELRIVANGridCopyToolForm())
            {
                // The user picks "selected rows" and presses OK while the dialog is shown.
                form.Shown += delegate
                {
                    ((CheckEdit)form.Controls.Find("dataCopyType2", true)[0]).Checked = true;
                    ((Button)form.Controls.Find("buttonOK", true)[0]).PerformClick();
                };

                // ShowDialog returns only after the Shown handler has clicked OK.
                Assert.Equal(DialogResult.OK, form.ShowDialog());
                // Checking dataCopyType2 is expected to map to CurrentSelectedRow.
                Assert.Equal(SELRIVANGridCopyParameter.CopyTypeEnum.CurrentSelectedRow, form.GetParam().CopyType);
            }
        }
    }
}
