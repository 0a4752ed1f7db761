/*
 * Keeps the program's system settings in a one-table ADO.NET DataSet whose SettingTable keys rows
 * by an integer ID. The table class defines the columns and makes DataTable build SettingTableRow
 * objects. The row class exposes each column through a casting property plus IsXNull and SetXNull
 * helpers. Unlike the connection DataSet, this one leaves EnforceConstraints at its default, so a
 * row whose ID already exists is rejected when it is added. The typed getters throw on DBNull, so
 * nullable columns need their IsXNull test first.
 */
using System;
using System.Data;

namespace SELRIVAN.Applications.SELRIVANRemoteDesktop.PelveNor.RemoteDesktop
{
    /// <summary>
    /// Remote Desktop System Setting Data: one SettingTable row, ID its key.
    /// </summary>
    public class SELRIVANRemoteDesktopSettingDataSet : DataSet
    {
        public SELRIVANRemoteDesktopSettingDataSet()
        {
            // DataSetName becomes the root element used by WriteXml and ReadXml, so changing it
            // changes the layout of the saved system setting file.
            this.DataSetName = "SELRIVANRemoteDesktopSettingDataSet";
            // One table and no relation are added, so the only ordering need is that this runs
            // before SettingTable is read.
            this.Tables.Add(new SettingTableDataTable());
        }

        /// <summary>
        /// Setting Table
        /// </summary>
        public SettingTableDataTable SettingTable
        {
            // Found by the TableName set in SettingTableDataTable's constructor, so the two
            // strings must agree. An unknown name returns null instead of throwing.
            get { return (SettingTableDataTable)this.Tables["SettingTable"]; }
        }

        #region SettingTable
        public class SettingTableDataTable : TypedTableBase<SettingTableRow>
        {
            public SettingTableDataTable()
            {
                this.TableName = "SettingTable";
                this.Columns.Add("ID", typeof(int));
                // SettingFilePassword / SMTPPassword are kept encrypted; the ...2 columns hold the plain text in memory only
                this.Columns.Add("SettingFilePassword", typeof(byte[]));
                this.Columns.Add("SettingFilePassword2", typeof(string));
                this.Columns.Add("PreviousSettingFilePassword", typeof(byte[]));
                // MBCRDCVersionEnum
                this.Columns.Add("MBCRDCVersionNo", typeof(int));
                this.Columns.Add("AutoUpdate", typeof(bool));
                // The interval columns store TimeSpan values, so the unit travels with the value.
                // One day is stored as TimeSpan.FromDays(1), not as the number 1.
                this.Columns.Add("UpdateIntervalTime", typeof(TimeSpan));
                this.Columns.Add("AutoSwitchInterval", typeof(TimeSpan));
                this.Columns.Add("CaptureFileFormat", typeof(string));
                this.Columns.Add("CapturePath", typeof(string));
                this.Columns.Add("PasswordViewMode", typeof(bool));
                this.Columns.Add("UILanguage", typeof(string));
                this.Columns.Add("SendAlertMail", typeof(bool));
                this.Columns.Add("SMTPServer", typeof(string));
                this.Columns.Add("SMTPPort", typeof(int));
                // names of MBCSMTPClient.SMTPEncryptProtocolTypeEnum / SMTPAuthTypeEnum
                this.Columns.Add("SMTPEncryptProtocolType", typeof(string));
                this.Columns.Add("SMTPAuthType", typeof(string));
                this.Columns.Add("SMTPUserName", typeof(string));
                this.Columns.Add("SMTPPassword", typeof(byte[]));
                this.Columns.Add("SMTPPassword2", typeof(string));
                this.Columns.Add("AlertTo", typeof(string));
                // The key makes ID required and unique. Since constraints stay on in this DataSet,
                // adding a second row with ID 0 while a row with ID 0 is present throws
                // ConstraintException, and adding a row whose ID is still DBNull is refused.
                this.PrimaryKey = new DataColumn[] { this.Columns["ID"] };
            }

            /// <summary>
            /// DataTable has no Count of its own, so this forwards to Rows.Count. A freshly built
            /// DataSet gives 0 and gives 1 once its single row is added.
            /// </summary>
            public int Count
            {
                get { return this.Rows.Count; }
            }

            /// <summary>
            /// Indexes into Rows and casts. this[0] on an empty table throws
            /// IndexOutOfRangeException, so check Count first.
            /// </summary>
            public SettingTableRow this[int index]
            {
                get { return (SettingTableRow)this.Rows[index]; }
            }

            /// <summary>
            /// Returns a detached row that is not counted by Count until Rows.Add. ID must be set
            /// before then because the key does not allow DBNull.
            /// </summary>
            public SettingTableRow NewSettingTableRow()
            {
                return (SettingTableRow)this.NewRow();
            }

            /// <summary>
            /// Used by Clone and Copy so that copies are again a SettingTableDataTable with these
            /// columns.
            /// </summary>
            protected override DataTable CreateInstance()
            {
                return new SettingTableDataTable();
            }

            /// <summary>
            /// DataTable.NewRow goes through this, so NewSettingTableRow and the indexer can cast
            /// every row to SettingTableRow.
            /// </summary>
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new SettingTableRow(builder);
            }

            /// <summary>
            /// Gives the row class DataTable uses for row arrays such as those returned by Select.
            /// </summary>
            protected override Type GetRowType()
            {
                return typeof(SettingTableRow);
            }
        }

        public class SettingTableRow : DataRow
        {
            internal SettingTableRow(DataRowBuilder rb) : base(rb)
            {
            }

            /// <summary>
            /// Each getter casts the stored object directly and throws InvalidCastException on a
            /// DBNull cell, so a nullable column is read only after its IsXNull test.
            /// </summary>
            public int ID { get { return (int)this["ID"]; } set { this["ID"] = value; } }
            public byte[] SettingFilePassword { get { return (byte[])this["SettingFilePassword"]; } set { this["SettingFilePassword"] = value; } }
            public string SettingFilePassword2 { get { return (string)this["SettingFilePassword2"]; } set { this["SettingFilePassword2"] = value; } }
            public byte[] PreviousSettingFilePassword { get { return (byte[])this["PreviousSettingFilePassword"]; } set { this["PreviousSettingFilePassword"] = value; } }
            public int MBCRDCVersionNo { get { return (int)this["MBCRDCVersionNo"]; } set { this["MBCRDCVersionNo"] = value; } }
            public bool AutoUpdate { get { return (bool)this["AutoUpdate"]; } set { this["AutoUpdate"] = value; } }
            public TimeSpan UpdateIntervalTime { get { return (TimeSpan)this["UpdateIntervalTime"]; } set { this["UpdateIntervalTime"] = value; } }
            public TimeSpan AutoSwitchInterval { get { return (TimeSpan)this["AutoSwitchInterval"]; } set { this["AutoSwitchInterval"] = value; } }
            public string CaptureFileFormat { get { return (string)this["CaptureFileFormat"]; } set { this["CaptureFileFormat"] = value; } }
            public string CapturePath { get { return (string)this["CapturePath"]; } set { this["CapturePath"] = value; } }
            public bool PasswordViewMode { get { return (bool)this["PasswordViewMode"]; } set { this["PasswordViewMode"] = value; } }
            public string UILanguage { get { return (string)this["UILanguage"]; } set { this["UILanguage"] = value; } }
            public bool SendAlertMail { get { return (bool)this["SendAlertMail"]; } set { this["SendAlertMail"] = value; } }
            public string SMTPServer { get { return (string)this["SMTPServer"]; } set { this["SMTPServer"] = value; } }
            public int SMTPPort { get { return (int)this["SMTPPort"]; } set { this["SMTPPort"] = value; } }
            public string SMTPEncryptProtocolType { get { return (string)this["SMTPEncryptProtocolType"]; } set { this["SMTPEncryptProtocolType"] = value; } }
            public string SMTPAuthType { get { return (string)this["SMTPAuthType"]; } set { this["SMTPAuthType"] = value; } }
            public string SMTPUserName { get { return (string)this["SMTPUserName"]; } set { this["SMTPUserName"] = value; } }
            public byte[] SMTPPassword { get { return (byte[])this["SMTPPassword"]; } set { this["SMTPPassword"] = value; } }
            public string SMTPPassword2 { get { return (string)this["SMTPPassword2"]; } set { this["SMTPPassword2"] = value; } }
            public string AlertTo { get { return (string)this["AlertTo"]; } set { this["AlertTo"] = value; } }

            /// <summary>
            /// SMTPPassword and PreviousSettingFilePassword have no typed null test, and
            /// AutoSwitchInterval has none either. Those columns are tested with IsNull and the
            /// column name before reading.
            /// </summary>
            public bool IsSettingFilePasswordNull() { return this.IsNull("SettingFilePassword"); }
            public bool IsSettingFilePassword2Null() { return this.IsNull("SettingFilePassword2"); }
            public bool IsMBCRDCVersionNoNull() { return this.IsNull("MBCRDCVersionNo"); }
            public bool IsAutoUpdateNull() { return this.IsNull("AutoUpdate"); }
            public bool IsUpdateIntervalTimeNull() { return this.IsNull("UpdateIntervalTime"); }
            public bool IsCaptureFileFormatNull() { return this.IsNull("CaptureFileFormat"); }
            public bool IsCapturePathNull() { return this.IsNull("CapturePath"); }
            public bool IsPasswordViewModeNull() { return this.IsNull("PasswordViewMode"); }
            public bool IsUILanguageNull() { return this.IsNull("UILanguage"); }
            public bool IsSendAlertMailNull() { return this.IsNull("SendAlertMail"); }
            public bool IsSMTPServerNull() { return this.IsNull("SMTPServer"); }
            public bool IsSMTPPortNull() { return this.IsNull("SMTPPort"); }
            public bool IsSMTPEncryptProtocolTypeNull() { return this.IsNull("SMTPEncryptProtocolType"); }
            public bool IsSMTPAuthTypeNull() { return this.IsNull("SMTPAuthType"); }
            public bool IsSMTPUserNameNull() { return this.IsNull("SMTPUserName"); }
            public bool IsSMTPPassword2Null() { return this.IsNull("SMTPPassword2"); }
            public bool IsAlertToNull() { return this.IsNull("AlertTo"); }

            /// <summary>
            /// Clearing a plain-text ...2 column leaves its encrypted byte[] partner untouched, and
            /// the reverse holds for SetPreviousSettingFilePasswordNull.
            /// </summary>
            public void SetSettingFilePassword2Null() { this["SettingFilePassword2"] = DBNull.Value; }
            public void SetPreviousSettingFilePasswordNull() { this["PreviousSettingFilePassword"] = DBNull.Value; }
            public void SetSMTPPassword2Null() { this["SMTPPassword2"] = DBNull.Value; }
            public void SetSMTPUserNameNull() { this["SMTPUserName"] = DBNull.Value; }
        }
        #endregion
    }
}
