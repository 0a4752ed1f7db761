/*
 * Checks that GetSelectedNodes, given selections whose subtrees overlap, returns each node once
 * along with its descendants.
 */
using System;
using System.Data;
using System.Linq;
using DevExpress.XtraTreeList.Nodes;
using SELRIVAN.Commons.BrilaNor.Windows.List;
using Xunit;

namespace SELRIVANRemoteDesktop.Tests
{
    public class SELRIVANTreeListTests
    {
        [Fact]
        public void GetSelectedNodesReturnsEachSelectedNodeWithItsDescendantsOnce()
        {
            // ParentRowID points at a parent's RowID and DBNull marks a root, so folder holds
            // subFolder, which holds host1, and host2 is a root.
            DataTable table = new DataTable("RemoteDesktopTable");
            table.Columns.Add("RowID", typeof(Guid));
            table.Columns.Add("ParentRowID", typeof(Guid));
            table.Columns.Add("Name");
            Guid folder = Guid.NewGuid(), subFolder = Guid.NewGuid();
            table.Rows.Add(folder, DBNull.Value, "folder");
            table.Rows.Add(subFolder, folder, "subFolder");
            table.Rows.Add(Guid.NewGuid(), subFolder, "host1");
            table.Rows.Add(Guid.NewGuid(), DBNull.Value, "host2");

            // These key and parent field names make the tree nest the rows instead of listing four
            // roots.
            using (SELRIVANTreeList tree = new SELRIVANTreeList { KeyFieldName = "RowID", ParentFieldName = "ParentRowID", DataSource = table })
            {
                // The sub folder is selected first; the folder's subtree then holds it and its host again.
                tree.FocusedNode = tree.Nodes[0].Nodes[0];
                tree.Selection.Add(tree.Nodes[0]);
                tree.Selection.Add(tree.Nodes[1]);

                string[] names = tree.GetSelectedNodes().Cast<TreeListNode>()
                    .Select(node => (string)((DataRowView)tree.GetDataRecordByNode(node))["Name"]).ToArray();

                // Four names, not five: subFolder and host1 appear once, even though folder's
                // subtree contains them again.
                Assert.Equal(new[] { "subFolder", "host1", "folder", "host2" }, names);
            }
        }
    }
}
