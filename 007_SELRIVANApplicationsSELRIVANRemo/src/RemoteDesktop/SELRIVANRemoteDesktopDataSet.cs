/*
 * Keeps the connection tree in one self-referencing ADO.NET table: each row is a folder or a PC
 * entry, and a DataRelation ties ParentRowID to RowID in the same table. The constructor builds
 * the schema in a fixed order, table first and relation second, and switches constraint checking
 * off so rows can be loaded in file order. The nested table class supplies column handles and
 * makes the base DataTable create RemoteDesktopTableRow instances. The row class wraps each column
 * in a casting property plus IsXNull and SetXNull helpers. The casting getters throw on DBNull, so
 * nullable columns must be tested first.
 */
using System;
using System.Data;

namespace SELRIVAN.Applications.SELRIVANRemoteDesktop.PelveNor.RemoteDesktop
{
    /// <summary>
    /// Remote Desktop Setting Data: folders and connections of the tree in one table.
    /// RowID is the key, ParentRowID the RowID of the folder above (null at the root).
    /// Deleting a folder deletes what it holds.
    /// </summary>
    public class SELRIVANRemoteDesktopDataSet : DataSet
    {
        /// <summary>
        /// Name given to the self relation in the constructor. Code that walks from a folder to its
        /// children, or from a child to its folder, can fetch the relation by this string, so both
        /// must stay equal.
        /// </summary>
        public const string PARENT_RELATION = "RemoteDesktopTable_RemoteDesktopTable";

        public SELRIVANRemoteDesktopDataSet()
        {
            // DataSetName becomes the root element written by WriteXml and expected by ReadXml, so
            // changing it changes the layout of the saved setting file.
            this.DataSetName = "SELRIVANRemoteDesktopDataSet";
            // The file is read back row by row (RefreshDataTable), and a row moved into a folder
            // made later stands before that folder, so the parent key is not checked on add.
            this.EnforceConstraints = false;
            // The table's own constructor already makes RowID the primary key. The relation below
            // reuses that unique key on its parent side instead of adding a second one.
            RemoteDesktopTableDataTable table = new RemoteDesktopTableDataTable();
            // The table has to be in Tables before the relation is added, because a relation may
            // only join columns of tables that belong to this DataSet.
            this.Tables.Add(table);
            // the relation's constraint cascades a delete to the child rows
            this.Relations.Add(PARENT_RELATION, table.RowIDColumn, table.ParentRowIDColumn);
        }

        /// <summary>
        /// Remote Desktop Table
        /// </summary>
        public RemoteDesktopTableDataTable RemoteDesktopTable
        {
            // Lookup uses the TableName string set in RemoteDesktopTableDataTable's constructor,
            // so the two must agree. An unknown name yields null, and the cast then returns null
            // rather than throwing.
            get { return (RemoteDesktopTableDataTable)this.Tables["RemoteDesktopTable"]; }
        }

        #region RemoteDesktopTable
        /// <summary>
        /// TypedTableBase lets callers enumerate rows directly as RemoteDesktopTableRow. The
        /// overrides at the end make cloning and new rows produce the typed classes.
        /// </summary>
        public class RemoteDesktopTableDataTable : TypedTableBase<RemoteDesktopTableRow>
        {
            public RemoteDesktopTableDataTable()
            {
                this.TableName = "RemoteDesktopTable";
                // Every column keeps DataColumn's default AllowDBNull of true, so each may hold
                // DBNull. The exception is RowID, which the primary key set at the end makes
                // required.
                this.Columns.Add("RowID", typeof(Guid));
                this.Columns.Add("ParentRowID", typeof(Guid));
                this.Columns.Add("Name", typeof(string));
                this.Columns.Add("SortOrder", typeof(int));
                // 0 folder, 1 folder opened, 2 PC disconnected, 3 PC connected (ObjectTypeEnum)
                this.Columns.Add("ObjectTypeIndex", typeof(int));
                this.Columns.Add("Description", typeof(string));
                this.Columns.Add("Server", typeof(string));
                this.Columns.Add("Domain", typeof(string));
                this.Columns.Add("UserName", typeof(string));
                // Password / VisiblePassword are kept encrypted; the ...2 columns hold the plain text in memory only
                this.Columns.Add("Password", typeof(byte[]));
                this.Columns.Add("Password2", typeof(string));
                this.Columns.Add("VisiblePassword", typeof(byte[]));
                this.Columns.Add("VisiblePassword2", typeof(string));
                this.Columns.Add("CurrentPassword", typeof(string));
                this.Columns.Add("Port", typeof(int));
                this.Columns.Add("Color", typeof(int));
                // ScreenSizeEnum
                this.Columns.Add("ScreenSizeType", typeof(int));
                this.Columns.Add("Width", typeof(int));
                this.Columns.Add("Height", typeof(int));
                this.Columns.Add("IsSmartSizing", typeof(bool));
                this.Columns.Add("IsConsoleMode", typeof(bool));
                this.Columns.Add("RedirectDrives", typeof(bool));
                this.Columns.Add("RedirectPorts", typeof(bool));
                this.Columns.Add("RedirectPrinters", typeof(bool));
                this.Columns.Add("RedirectSmartCards", typeof(bool));
                this.Columns.Add("RedirectClipboard", typeof(bool));
                this.Columns.Add("RedirectDriveInfo", typeof(string));
                this.Columns.Add("AudioRedirectionMode", typeof(int));
                // The only unsigned column. Its row property unboxes to uint, and values assigned
                // through the row are converted to the column's type on set.
                this.Columns.Add("ConnectionType", typeof(uint));
                this.Columns.Add("EnableDesktopWallpaper", typeof(bool));
                this.Columns.Add("EnableFontSmoothing", typeof(bool));
                this.Columns.Add("EnableDesktopComposition", typeof(bool));
                this.Columns.Add("EnableFullWindowDrag", typeof(bool));
                this.Columns.Add("EnableMenuAnimations", typeof(bool));
                this.Columns.Add("EnableThemes", typeof(bool));
                this.Columns.Add("EnableBitmapCachePersistenable", typeof(bool));
                this.Columns.Add("EnableCredSspSupport", typeof(bool));
                this.Columns.Add("IsConnected", typeof(bool));
                this.Columns.Add("NotAvailableCount", typeof(int));
                this.Columns.Add("AlertCount1", typeof(int));
                this.Columns.Add("CheckAvailable", typeof(bool));
                this.Columns.Add("MACAddress", typeof(string));
                // Setting the key makes RowID non-nullable and unique and lets Rows.Find(guid)
                // locate a row. With EnforceConstraints off on the DataSet, a duplicate RowID or a
                // ParentRowID with no matching folder is not reported on add. Such rows only throw
                // ConstraintException when the flag is set back to true, which rechecks every row.
                this.PrimaryKey = new DataColumn[] { this.RowIDColumn };
            }

            /// <summary>
            /// Column handles are resolved by name on each access. The DataSet constructor uses
            /// RowIDColumn and ParentRowIDColumn to build the relation, so these names must match
            /// the Columns.Add calls above.
            /// </summary>
            public DataColumn RowIDColumn
            {
                get { return this.Columns["RowID"]; }
            }

            public DataColumn ParentRowIDColumn
            {
                get { return this.Columns["ParentRowID"]; }
            }

            public DataColumn NameColumn
            {
                get { return this.Columns["Name"]; }
            }

            public DataColumn SortOrderColumn
            {
                get { return this.Columns["SortOrder"]; }
            }

            /// <summary>
            /// Returns a detached row carrying the table's schema. It joins the table only after
            /// Rows.Add, and RowID needs a value before that since it is the key.
            /// </summary>
            public RemoteDesktopTableRow NewRemoteDesktopTableRow()
            {
                return (RemoteDesktopTableRow)this.NewRow();
            }

            /// <summary>
            /// Called by Clone and Copy, so a copy of this table is again a
            /// RemoteDesktopTableDataTable with the same columns.
            /// </summary>
            protected override DataTable CreateInstance()
            {
                return new RemoteDesktopTableDataTable();
            }

            /// <summary>
            /// DataTable.NewRow goes through this override. That is why the casts in
            /// NewRemoteDesktopTableRow and in the typed DataSet never meet a plain DataRow.
            /// </summary>
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new RemoteDesktopTableRow(builder);
            }

            /// <summary>
            /// Tells DataTable which row class to use when it allocates row arrays, such as the
            /// array returned by Select. Those arrays can then be cast to RemoteDesktopTableRow[].
            /// </summary>
            protected override Type GetRowType()
            {
                return typeof(RemoteDesktopTableRow);
            }
        }

        /// <summary>
        /// Instances come only from NewRowFromBuilder. The internal constructor keeps code outside
        /// this assembly from creating rows without a table.
        /// </summary>
        public class RemoteDesktopTableRow : DataRow
        {
            internal RemoteDesktopTableRow(DataRowBuilder rb) : base(rb)
            {
            }

            /// <summary>
            /// Each getter is a direct cast of the stored object, so on a DBNull cell it throws
            /// InvalidCastException. Example: a root folder holds DBNull in ParentRowID, so
            /// IsParentRowIDNull returns true while reading ParentRowID throws.
            /// </summary>
            public Guid RowID { get { return (Guid)this["RowID"]; } set { this["RowID"] = value; } }
            public Guid ParentRowID { get { return (Guid)this["ParentRowID"]; } set { this["ParentRowID"] = value; } }
            public string Name { get { return (string)this["Name"]; } set { this["Name"] = value; } }
            public int SortOrder { get { return (int)this["SortOrder"]; } set { this["SortOrder"] = value; } }
            public int ObjectTypeIndex { get { return (int)this["ObjectTypeIndex"]; } set { this["ObjectTypeIndex"] = value; } }
            public string Server { get { return (string)this["Server"]; } set { this["Server"] = value; } }
            public string UserName { get { return (string)this["UserName"]; } set { this["UserName"] = value; } }
            /// <summary>
            /// Password and VisiblePassword hand back the byte array object held by the row.
            /// Changing an element of it changes the row's data without a row-change event or a new
            /// row version.
            /// </summary>
            public byte[] Password { get { return (byte[])this["Password"]; } set { this["Password"] = value; } }
            public string Password2 { get { return (string)this["Password2"]; } set { this["Password2"] = value; } }
            public byte[] VisiblePassword { get { return (byte[])this["VisiblePassword"]; } set { this["VisiblePassword"] = value; } }
            public string VisiblePassword2 { get { return (string)this["VisiblePassword2"]; } set { this["VisiblePassword2"] = value; } }
            public string CurrentPassword { get { return (string)this["CurrentPassword"]; } set { this["CurrentPassword"] = value; } }
            public int Port { get { return (int)this["Port"]; } set { this["Port"] = value; } }
            public int Color { get { return (int)this["Color"]; } set { this["Color"] = value; } }
            public int ScreenSizeType { get { return (int)this["ScreenSizeType"]; } set { this["ScreenSizeType"] = value; } }
            public int Width { get { return (int)this["Width"]; } set { this["Width"] = value; } }
            public int Height { get { return (int)this["Height"]; } set { this["Height"] = value; } }
            public bool IsSmartSizing { get { return (bool)this["IsSmartSizing"]; } set { this["IsSmartSizing"] = value; } }
            public bool IsConsoleMode { get { return (bool)this["IsConsoleMode"]; } set { this["IsConsoleMode"] = value; } }
            public bool RedirectDrives { get { return (bool)this["RedirectDrives"]; } set { this["RedirectDrives"] = value; } }
            public bool RedirectPorts { get { return (bool)this["RedirectPorts"]; } set { this["RedirectPorts"] = value; } }
            public bool RedirectPrinters { get { return (bool)this["RedirectPrinters"]; } set { this["RedirectPrinters"] = value; } }
            public bool RedirectSmartCards { get { return (bool)this["RedirectSmartCards"]; } set { this["RedirectSmartCards"] = value; } }
            public bool RedirectClipboard { get { return (bool)this["RedirectClipboard"]; } set { this["RedirectClipboard"] = value; } }
            public string RedirectDriveInfo { get { return (string)this["RedirectDriveInfo"]; } set { this["RedirectDriveInfo"] = value; } }
            public int AudioRedirectionMode { get { return (int)this["AudioRedirectionMode"]; } set { this["AudioRedirectionMode"] = value; } }
            public uint ConnectionType { get { return (uint)this["ConnectionType"]; } set { this["ConnectionType"] = value; } }
            public bool EnableDesktopWallpaper { get { return (bool)this["EnableDesktopWallpaper"]; } set { this["EnableDesktopWallpaper"] = value; } }
            public bool EnableFontSmoothing { get { return (bool)this["EnableFontSmoothing"]; } set { this["EnableFontSmoothing"] = value; } }
            public bool EnableDesktopComposition { get { return (bool)this["EnableDesktopComposition"]; } set { this["EnableDesktopComposition"] = value; } }
            public bool EnableFullWindowDrag { get { return (bool)this["EnableFullWindowDrag"]; } set { this["EnableFullWindowDrag"] = value; } }
            public bool EnableMenuAnimations { get { return (bool)this["EnableMenuAnimations"]; } set { this["EnableMenuAnimations"] = value; } }
            public bool EnableThemes { get { return (bool)this["EnableThemes"]; } set { this["EnableThemes"] = value; } }
            public bool EnableBitmapCachePersistenable { get { return (bool)this["EnableBitmapCachePersistenable"]; } set { this["EnableBitmapCachePersistenable"] = value; } }
            public bool EnableCredSspSupport { get { return (bool)this["EnableCredSspSupport"]; } set { this["EnableCredSspSupport"] = value; } }
            public bool IsConnected { get { return (bool)this["IsConnected"]; } set { this["IsConnected"] = value; } }
            public int NotAvailableCount { get { return (int)this["NotAvailableCount"]; } set { this["NotAvailableCount"] = value; } }
            public int AlertCount1 { get { return (int)this["AlertCount1"]; } set { this["AlertCount1"] = value; } }
            public bool CheckAvailable { get { return (bool)this["CheckAvailable"]; } set { this["CheckAvailable"] = value; } }
            public string MACAddress { get { return (string)this["MACAddress"]; } set { this["MACAddress"] = value; } }

            /// <summary>
            /// Null tests exist only for the columns listed here. RowID, Name, SortOrder and
            /// IsConnected have none. Description and Domain have neither a typed property nor a
            /// test, so they are read through the column name with IsNull first.
            /// </summary>
            public bool IsParentRowIDNull() { return this.IsNull("ParentRowID"); }
            public bool IsObjectTypeIndexNull() { return this.IsNull("ObjectTypeIndex"); }
            public bool IsServerNull() { return this.IsNull("Server"); }
            public bool IsUserNameNull() { return this.IsNull("UserName"); }
            public bool IsPasswordNull() { return this.IsNull("Password"); }
            public bool IsPassword2Null() { return this.IsNull("Password2"); }
            public bool IsVisiblePasswordNull() { return this.IsNull("VisiblePassword"); }
            public bool IsVisiblePassword2Null() { return this.IsNull("VisiblePassword2"); }
            public bool IsCurrentPasswordNull() { return this.IsNull("CurrentPassword"); }
            public bool IsPortNull() { return this.IsNull("Port"); }
            public bool IsColorNull() { return this.IsNull("Color"); }
            public bool IsScreenSizeTypeNull() { return this.IsNull("ScreenSizeType"); }
            public bool IsWidthNull() { return this.IsNull("Width"); }
            public bool IsHeightNull() { return this.IsNull("Height"); }
            public bool IsIsSmartSizingNull() { return this.IsNull("IsSmartSizing"); }
            public bool IsIsConsoleModeNull() { return this.IsNull("IsConsoleMode"); }
            public bool IsRedirectDrivesNull() { return this.IsNull("RedirectDrives"); }
            public bool IsRedirectPortsNull() { return this.IsNull("RedirectPorts"); }
            public bool IsRedirectPrintersNull() { return this.IsNull("RedirectPrinters"); }
            public bool IsRedirectSmartCardsNull() { return this.IsNull("RedirectSmartCards"); }
            public bool IsRedirectClipboardNull() { return this.IsNull("RedirectClipboard"); }
            public bool IsRedirectDriveInfoNull() { return this.IsNull("RedirectDriveInfo"); }
            public bool IsAudioRedirectionModeNull() { return this.IsNull("AudioRedirectionMode"); }
            public bool IsConnectionTypeNull() { return this.IsNull("ConnectionType"); }
            public bool IsEnableDesktopWallpaperNull() { return this.IsNull("EnableDesktopWallpaper"); }
            public bool IsEnableFontSmoothingNull() { return this.IsNull("EnableFontSmoothing"); }
            public bool IsEnableDesktopCompositionNull() { return this.IsNull("EnableDesktopComposition"); }
            public bool IsEnableFullWindowDragNull() { return this.IsNull("EnableFullWindowDrag"); }
            public bool IsEnableMenuAnimationsNull() { return this.IsNull("EnableMenuAnimations"); }
            public bool IsEnableThemesNull() { return this.IsNull("EnableThemes"); }
            public bool IsEnableBitmapCachePersistenableNull() { return this.IsNull("EnableBitmapCachePersistenable"); }
            public bool IsEnableCredSspSupportNull() { return this.IsNull("EnableCredSspSupport"); }
            public bool IsNotAvailableCountNull() { return this.IsNull("NotAvailableCount"); }
            public bool IsAlertCount1Null() { return this.IsNull("AlertCount1"); }
            public bool IsCheckAvailableNull() { return this.IsNull("CheckAvailable"); }
            public bool IsMACAddressNull() { return this.IsNull("MACAddress"); }

            /// <summary>
            /// These four reset a value to DBNull, after which the matching getter throws until a
            /// new value is set. IsConnected can be cleared here but has no typed test, so it is
            /// checked with IsNull("IsConnected").
            /// </summary>
            public void SetPassword2Null() { this["Password2"] = DBNull.Value; }
            public void SetVisiblePassword2Null() { this["VisiblePassword2"] = DBNull.Value; }
            public void SetCurrentPasswordNull() { this["CurrentPassword"] = DBNull.Value; }
            public void SetIsConnectedNull() { this["IsConnected"] = DBNull.Value; }
        }
        #endregion
    }
}
