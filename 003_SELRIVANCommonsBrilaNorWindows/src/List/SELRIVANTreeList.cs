/*
 * Extends the DevExpress tree list with helpers that flatten nodes into ArrayLists, and with the
 * IMBCReadableControl contract. The node helpers walk the tree depth-first, parent before
 * children, through one private recursive overload that appends to a shared list. SetReadOnly
 * locks or restores the tree's Editable and DragNodes options and each column's AllowEdit. It
 * saves the settings it finds the first time it meets the tree or a column, so that leaving
 * read-only brings them back.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.ComponentModel;
using System.Drawing;

using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;

using SELRIVAN.Commons.BrilaNor.Interfaces;

namespace SELRIVAN.Commons.BrilaNor.Windows.List
{
    /// <summary>
    /// Summary description for SELRIVANTreeList.
    /// </summary>
    [ToolboxBitmap(typeof(DevExpress.XtraTreeList.TreeList), "Bitmaps256.TreeList.bmp")]
    [ToolboxItem(true)]
    [Description("Represents data in a tree-like structure, enables editing data, provides data filtering, sorting and summary calculation features.")]
    [DefaultProperty("Nodes")]
    [DefaultEvent("FocusedNodeChanged")]
    public class SELRIVANTreeList : DevExpress.XtraTreeList.TreeList, IMBCReadableControl
    {
        /// <summary>
        /// Keyed by the tree itself and by each column. A key's snapshot is taken once and never
        /// refreshed.
        /// </summary>
        private Hashtable _PreviousEditableValues = new Hashtable();
        /// <summary>
        /// Holds the last value passed to SetReadOnly. IsReadOnly returns it without reading the
        /// options.
        /// </summary>
        private bool _IsReadOnly { get; set; }

        /// <summary>
        /// Returns each selected node followed by its descendants, and skips a descendant already
        /// in the list. For example, selecting A, whose children are A1 and A2, gives A, A1, A2.
        /// </summary>
        public ArrayList GetSelectedNodes()
        {
            ArrayList selNodeList = new ArrayList();           
            foreach (TreeListNode node in Selection)
            {
                selNodeList.Add(node);
                ArrayList childList = this.GetAllChildNodes(node);
                foreach (TreeListNode childNode in childList)
                {
                    if (!selNodeList.Contains(childNode))
                        selNodeList.Add(childNode);
                }                
            }
            return selNodeList;
        }

        public ArrayList GetAllChildNodes()
        {
            return GetAllChildNodes(null);
        }

        /// <summary>
        /// With null, lists the whole tree in pre-order: roots R1 (with child C) and R2 give R1, C,
        /// R2. With a node, lists only its descendants, not the node itself.
        /// </summary>
        public ArrayList GetAllChildNodes(TreeListNode node)
        {
            ArrayList list = new ArrayList();
            if (node != null)
            {
                foreach (TreeListNode n in node.Nodes)
                {
                    list.Add(n);
                    GetAllChildNodes(list, n);
                }
            }
            else
            {
                foreach (TreeListNode n in this.Nodes)
                {
                    list.Add(n);
                    GetAllChildNodes(list, n);
                }
            }
            return list;
        }        

        /// <summary>
        /// Appends the subtree below node to the caller's list and returns that same list. A null
        /// node adds nothing.
        /// </summary>
        private ArrayList GetAllChildNodes(ArrayList list, TreeListNode node)
        {
            if (node != null)
            {
                foreach (TreeListNode n in node.Nodes)
                {
                    list.Add(n);
                    GetAllChildNodes(list, n);
                }
            }
            return list;
        }

        #region IMBCControl Members

        public void SetTabStop(bool tabStop)
        {
            this.TabStop = tabStop;
        }

        public void SetEnabled(bool enabled)
        {
            this.Enabled = enabled;
        }

        public bool IsEnabled()
        {
            bool retVal = this.Enabled;
            return retVal;
        }

        #endregion
		#region IMBCReadableControl Members

		public void SetReadOnly(bool readOnly)
		{			
			#region [LOCK OR RESTORE EDITABLE SETTINGS]
			_IsReadOnly = readOnly;

			SELRIVANTreeListPreviousValue previousValue;
			// Takes the snapshot before any change, so the first call records the tree's current
			// settings even when that call locks it.
			if (!_PreviousEditableValues.Contains(this))
			{
				previousValue = new SELRIVANTreeListPreviousValue();
				previousValue.DragNodes = this.OptionsBehavior.DragNodes;
				previousValue.Editable = this.OptionsBehavior.Editable;

				this._PreviousEditableValues[this] = previousValue;
			}

			if (readOnly == true)
			{
				this.OptionsBehavior.Editable = !readOnly;
				this.OptionsBehavior.DragNodes = !readOnly;
			}
			else
			{
				if (_PreviousEditableValues.Contains(this))
				{
					previousValue = (SELRIVANTreeListPreviousValue)_PreviousEditableValues[this];

					this.OptionsBehavior.Editable = previousValue.Editable;
					this.OptionsBehavior.DragNodes = previousValue.DragNodes;
				}
			}

			SELRIVANTreeListPreviousValue colValue;
			foreach (DevExpress.XtraTreeList.Columns.TreeListColumn col in this.Columns)
			{
				// A column added after an earlier call gets its snapshot here, on its first pass,
				// from whatever AllowEdit it has at that moment.
				if (!_PreviousEditableValues.Contains(col))
				{
					colValue = new SELRIVANTreeListPreviousValue();
					colValue.Editable = col.OptionsColumn.AllowEdit;

					this._PreviousEditableValues[col] = colValue;
				}
				
				if (readOnly == true)
				{
					col.OptionsColumn.AllowEdit = !readOnly;
				}
				else
				{
					if (_PreviousEditableValues.Contains(col))
					{
						colValue = (SELRIVANTreeListPreviousValue)_PreviousEditableValues[col];
						col.OptionsColumn.AllowEdit = colValue.Editable;
					}
				}
			}
			#endregion
		}

		public bool IsReadOnly()
		{
			bool retVal = _IsReadOnly;
			return retVal;
		}

		/// <summary>
		/// Closes the active cell editor before UpdateDataSource(true), so the value being typed is
		/// part of the update.
		/// </summary>
		public void EndEditControl()
		{
			this.CloseEditor();
			this.UpdateDataSource(true);
		}

		public void CancelEditControl()
		{
			this.CancelCurrentEdit();
		}		       		
		#endregion	
	}

	/// <summary>
	/// Holds one snapshot. For columns only Editable is set, and DragNodes keeps its default of
	/// false.
	/// </summary>
	internal class SELRIVANTreeListPreviousValue
	{
		#region [FIELDS]
		private bool _DragNodes;
		private bool _Editable;

		#endregion	

        #region [PROPERTIES]

        public bool DragNodes
        {
            get { return this._DragNodes; }
            set { this._DragNodes = value; }
        }

        public bool Editable
        {
            get { return this._Editable; }
            set { this._Editable = value; }
        }

        #endregion
    }	  	
}
