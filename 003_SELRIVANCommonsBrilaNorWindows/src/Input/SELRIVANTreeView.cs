/*
 * Fills a Windows Forms tree view from rows behind a BindingSource in one of two ways.
 * SetGroupTree builds a two-level tree synchronously, with one node per distinct group value and
 * that group's rows beneath it. SetTreeByCodeLength copies the rows into a detached table, and a
 * BackgroundWorker then nests nodes by code prefix under a temporary root, shorter codes first. On
 * completion, the finished nodes are moved into the control through Invoke. Each node's Name holds
 * the row's value field, which GetNodeByName searches depth-first.
 */
namespace SELRIVAN.Commons.BrilaNor.Windows.Input
{
    using System;
    using System.Collections;
    using System.ComponentModel;
    using System.Data;
    using System.Windows.Forms;

    public class SELRIVANTreeView : TreeView
    {
        /// <summary>
        /// Keys of the Hashtable that carries arguments and the built tree between
        /// SetTreeByCodeLength and the two worker handlers.
        /// </summary>
        private string TABLE_FIELD = "Table";
        private string MAXLENGTH_FIELD = "MaxLength";
        private string VALUE_FIELD = "Value";
        private string TEXT_FIELD = "Text";
        private string TREENODE_FIELD = "TreeNode";

        public SELRIVANTreeView()
        {
        }

        /// <summary>
        /// Clears the tree and collects distinct non-null group values; it adds one node per group
        /// holding that group's rows, setting each group value in turn as the view's RowFilter and
        /// restoring the original filter afterwards.
        /// </summary>
        public void SetGroupTree(object dataObject, string valueField, string textField, string groupField)
        {
            this.Nodes.Clear();
            if (dataObject is BindingSource)
            {
                BindingSource bs = (BindingSource)dataObject;
                // Only the current row's DataView is read, with that view's sort and filter. With
                // no current row, the tree is left empty.
                DataRowView drvMain = (DataRowView)bs.Current;
                if (drvMain != null)
                {
                    DataView dv = drvMain.DataView;
                    ArrayList groups = new ArrayList();
                    foreach (DataRowView drv in dv)
                    {
                        DataRow dr = drv.Row;
                        // Rows with a null group value get no group node, so they never appear in
                        // the tree.
                        if (dr[groupField] != DBNull.Value)
                        {
                            string code = Convert.ToString(dr[groupField]);
                            if (!groups.Contains(code))
                            {
                                groups.Add(code);
                            }
                        }
                    }
                    string oldFilter = dv.RowFilter;
                    foreach (string group in groups)
                    {
                        // Quotes inside the value are doubled, so O'Neil becomes = 'O''Neil'.
                        dv.RowFilter = groupField + " = '" + group.Replace("'", "''") + "'";
                        if (!string.IsNullOrEmpty(oldFilter))
                        {
                            // An existing filter is kept by combining it with AND. For example,
                            // Active = 1 with group X becomes (Active = 1) AND (Grp = 'X').
                            dv.RowFilter = "(" + oldFilter + ") AND (" + dv.RowFilter + ")";
                        }
                        TreeNode groupNode = new TreeNode(group);
                        groupNode.Name = group;
                        foreach (DataRowView drv in dv)
                        {
                            // Rows missing a value or text are skipped, so a group node can be
                            // added with no children.
                            if ((drv.Row[valueField] != DBNull.Value) && (drv.Row[textField] != DBNull.Value))
                            {
                                string text = Convert.ToString(drv.Row[textField]);
                                TreeNode tn = new TreeNode();
                                tn.Name = Convert.ToString(drv.Row[valueField]);
                                tn.Text = text;
                                tn.ToolTipText = text;
                                groupNode.Nodes.Add(tn);
                            }
                        }
                        this.Nodes.Add(groupNode);
                    }
                    dv.RowFilter = oldFilter;
                }
            }
        }

        /// <summary>
        /// Clears the tree at once and copies every row of the BindingSource, in its current order
        /// and filter, into a clone of the source table. It also finds the longest value code, and
        /// the worker later builds nodes for code lengths 1 up to that maximum. The tree stays
        /// empty until the worker completes. With no current row, nothing is started.
        /// </summary>
        public void SetTreeByCodeLength(object dataObject, string valueField, string textField)
        {
            this.Nodes.Clear();
            if (dataObject is BindingSource)
            {
                BindingSource bs = (BindingSource)dataObject;
                DataRowView drvMain = (DataRowView)bs.Current;
                if (drvMain != null)
                {
                    // Clone copies only the schema, and the rows are imported so the worker reads
                    // its own copy rather than the bound table.
                    DataTable dtMain = drvMain.Row.Table.Clone();
                    int maxLength = 0;
                    for (int i = 0; i < bs.Count; i++)
                    {
                        DataRowView drv = (DataRowView)bs[i];
                        dtMain.ImportRow(drv.Row);
                        if (drv.Row[valueField] != DBNull.Value)
                        {
                            string value = Convert.ToString(drv.Row[valueField]);
                            if (maxLength < value.Length)
                            {
                                maxLength = value.Length;
                            }
                        }
                    }

                    BackgroundWorker worker = new BackgroundWorker();
                    worker.DoWork += new DoWorkEventHandler(worker_DoWork);
                    // A BackgroundWorker raises RunWorkerCompleted through the synchronization
                    // context of the thread that started it, such as a UI thread.
                    worker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(worker_RunWorkerCompleted);
                    Hashtable args = new Hashtable();
                    args[TABLE_FIELD] = dtMain;
                    args[MAXLENGTH_FIELD] = maxLength;
                    args[VALUE_FIELD] = valueField;
                    args[TEXT_FIELD] = textField;
                    worker.RunWorkerAsync(args);
                }
            }
        }

        private void worker_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                // Builds nodes only under a TreeNode not attached to any control. It calls the
                // private overload once per length so that every shorter parent code is placed
                // before its children. Example: codes 1, 10 and 101 with maxLength 3 put 1 at the
                // root on pass 1, 10 under 1 on pass 2, and 101 under 10 on pass 3.
                Hashtable args = (Hashtable)e.Argument;
                DataTable dtMain = (DataTable)args[TABLE_FIELD];
                int maxLength = (int)args[MAXLENGTH_FIELD];
                string valueField = (string)args[VALUE_FIELD];
                string textField = (string)args[TEXT_FIELD];

                TreeNode tempNode = new TreeNode();
                for (int i = 1; i <= maxLength; i++)
                {
                    tempNode = SetTreeByCodeLength(tempNode, dtMain, i, valueField, textField);
                }

                // If anything above throws, the empty catch leaves e.Result null, and the
                // completion handler adds nothing.
                args[TREENODE_FIELD] = tempNode;
                e.Result = args;
            }
            catch
            {
            }
        }

        private void worker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            try
            {
                Hashtable args = (Hashtable)e.Result;
                if (args != null)
                {
                    if (args.Contains(TREENODE_FIELD))
                    {
                        Cursor.Current = Cursors.WaitCursor;
                        MethodInvoker invoker = new MethodInvoker(delegate
                        {
                            TreeNode tempNode = (TreeNode)args[TREENODE_FIELD];
                            if (tempNode != null)
                            {
                                // Each node is detached from tempNode.Nodes before it is added
                                // to this.Nodes.
                                while (tempNode.Nodes.Count > 0)
                                {
                                    TreeNode tn = tempNode.Nodes[0];
                                    tn.Remove();
                                    this.Nodes.Add(tn);
                                }
                            }
                        });
                        Form form = this.FindForm();
                        // Nodes are moved only while the control sits on a live form with a
                        // handle; otherwise the built tree is dropped.
                        if ((form != null) && form.IsHandleCreated && !form.IsDisposed && !this.IsDisposed)
                        {
                            this.Invoke(invoker);
                        }
                        Cursor.Current = Cursors.Default;
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Adds a node for every row whose code has exactly len characters. The node goes under the
        /// node whose Name is the longest prefix of the code, searched from length len down to 1
        /// anywhere under tempNode, or at the root when none exists. Example: code 1023 with nodes
        /// 1 and 10 present lands under 10. Because the search starts at the full code, a second
        /// row with a duplicate code becomes a child of the first.
        /// </summary>
        private TreeNode SetTreeByCodeLength(TreeNode tempNode, DataTable table, int len, string valueField, string textField)
        {
            foreach (DataRow dr in table.Rows)
            {
                if ((dr[valueField] != DBNull.Value) && (dr[textField] != DBNull.Value))
                {
                    string code = Convert.ToString(dr[valueField]);
                    if (code.Length == len)
                    {
                        string text = Convert.ToString(dr[textField]);
                        TreeNode parent = null;
                        for (int i = len; i > 0; i--)
                        {
                            string key = code.Substring(0, i);
                            // GetNodeByName searches the whole built subtree, so each lookup costs
                            // time in proportion to the nodes placed so far.
                            parent = GetNodeByName(tempNode.Nodes, key);
                            if (parent != null)
                            {
                                break;
                            }
                        }
                        TreeNode tn = new TreeNode();
                        tn.Name = code;
                        tn.Text = text;
                        tn.ToolTipText = text;
                        if (parent != null)
                        {
                            parent.Nodes.Add(tn);
                        }
                        else
                        {
                            tempNode.Nodes.Add(tn);
                        }
                    }
                }
            }
            return tempNode;
        }

        public TreeNode GetNodeByName(TreeNodeCollection nodes, string name)
        {
            // Depth-first search in collection order that returns the first node whose Name equals
            // the given name, or null if none does. The check at the top of the loop stops
            // scanning siblings once a previous sibling's subtree has yielded a match.
            TreeNode result = null;
            foreach (TreeNode tn in nodes)
            {
                if (result != null)
                {
                    break;
                }
                if (tn.Name == name)
                {
                    result = tn;
                }
                else if (tn.Nodes.Count > 0)
                {
                    result = GetNodeByName(tn.Nodes, name);
                }
            }
            return result;
        }
    }
}
