using System;
using System.Data;

namespace SELRIVAN.Commons.ElreVel.Datasets
{
    /// <summary>
    /// 名前と値の組の設定一覧（SettingTable: Name が主キー、Value は NULL 可）
    /// </summary>
    [Serializable]
    public class SELRIVANSettingListDataSet : DataSet
    {
        private SettingTableDataTable _SettingTable;

        public SELRIVANSettingListDataSet()
        {
            this.DataSetName = "SELRIVANSettingListDataSet";
            this._SettingTable = new SettingTableDataTable();
            this.Tables.Add(this._SettingTable);
        }

        /// <summary>
        /// 設定テーブル
        /// </summary>
        public SettingTableDataTable SettingTable
        {
            get { return _SettingTable; }
        }

        public override DataSet Clone()
        {
            SELRIVANSettingListDataSet cloneDataSet = (SELRIVANSettingListDataSet)base.Clone();
            cloneDataSet.InitVars();
            return cloneDataSet;
        }

        /// <summary>
        /// 複製・読込後にテーブルを取り直す
        /// </summary>
        internal void InitVars()
        {
            this._SettingTable = (SettingTableDataTable)this.Tables["SettingTable"];
            if (this._SettingTable != null)
            {
                this._SettingTable.InitVars();
            }
        }

        [Serializable]
        public class SettingTableDataTable : TypedTableBase<SettingTableRow>
        {
            private DataColumn _NameColumn;
            private DataColumn _ValueColumn;

            public SettingTableDataTable()
            {
                this.TableName = "SettingTable";
                this._NameColumn = new DataColumn("Name", typeof(string), null, MappingType.Element);
                this._NameColumn.AllowDBNull = false;
                this._NameColumn.Unique = true;
                this.Columns.Add(this._NameColumn);
                this._ValueColumn = new DataColumn("Value", typeof(string), null, MappingType.Element);
                this.Columns.Add(this._ValueColumn);
                this.PrimaryKey = new DataColumn[] { this._NameColumn };
            }

            public DataColumn NameColumn
            {
                get { return _NameColumn; }
            }

            public DataColumn ValueColumn
            {
                get { return _ValueColumn; }
            }

            public SettingTableRow NewSettingTableRow()
            {
                return (SettingTableRow)this.NewRow();
            }

            /// <summary>
            /// 名前で行を探す（無ければ null）
            /// </summary>
            public SettingTableRow FindByName(string Name)
            {
                return (SettingTableRow)this.Rows.Find(new object[] { Name });
            }

            internal void InitVars()
            {
                this._NameColumn = this.Columns["Name"];
                this._ValueColumn = this.Columns["Value"];
            }

            public override DataTable Clone()
            {
                SettingTableDataTable cloneTable = (SettingTableDataTable)base.Clone();
                cloneTable.InitVars();
                return cloneTable;
            }

            protected override DataTable CreateInstance()
            {
                return new SettingTableDataTable();
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new SettingTableRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(SettingTableRow);
            }
        }

        public class SettingTableRow : DataRow
        {
            private SettingTableDataTable _TableSettingTable;

            internal SettingTableRow(DataRowBuilder rb) : base(rb)
            {
                this._TableSettingTable = (SettingTableDataTable)this.Table;
            }

            public string Name
            {
                get { return (string)this[this._TableSettingTable.NameColumn]; }
                set { this[this._TableSettingTable.NameColumn] = value; }
            }

            public string Value
            {
                get { return (string)this[this._TableSettingTable.ValueColumn]; }
                set { this[this._TableSettingTable.ValueColumn] = value; }
            }

            public bool IsValueNull()
            {
                return this.IsNull(this._TableSettingTable.ValueColumn);
            }
        }
    }
}
