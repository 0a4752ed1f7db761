/*
 * Tests that MBCDBCommon inserts a DataRow inside a transaction, fills the common creator field
 * and fires the rule's after-add hook once. SqliteRule acts both as the local business rule and as
 * its own command factory, because GetDBCommandCommon returns itself. It hands out one in-memory
 * SQLite connection and Sqlite command, adapter and builder objects, and counts after-add calls.
 */
using System.Data;
using System.Data.Common;
using Mono.Data.Sqlite;
using SELRIVAN.Commons.ElreVel.Commons;
using SELRIVAN.Commons.ElreVel.Events;
using SELRIVAN.Commons.ElreVel.Interfaces;
using Xunit;

namespace SELRIVANRemoteDesktop.Tests.ElreVel
{
    public class MBCDBCommonTests
    {
        /// <summary>
        /// Local rule over an in-memory SQLite database, as a program's rule hands in its connection.
        /// </summary>
        private class SqliteRule : IMBCLocalBusinessRule, IMBCDBCommandCommon
        {
            /// <summary>
            /// An in-memory database lives only while this one connection is open, so the table is
            /// created, filled and read through it.
            /// </summary>
            public SqliteConnection Connection = new SqliteConnection("Data Source=:memory:");
            /// <summary>
            /// OnAfterAddRow increments this count, and the test expects exactly 1 after one
            /// insert.
            /// </summary>
            public int AfterAddCount;

            public IDbConnection GetConnection() { return Connection; }
            public IMBCDBCommandCommon GetDBCommandCommon(IMBCLocalBusinessRule rule) { return this; }
            public DbCommand CreateCommand() { return new SqliteCommand(); }
            public DbDataAdapter CreateDataAdapter() { return new SqliteDataAdapter(); }
            public DbCommandBuilder CreateCommandBuilder() { return new SqliteCommandBuilder(); }
            public void OnBeforeAddRow(object sender, MBCDBBeforeActionEventArgs e) { }
            public void OnAfterAddRow(object sender, MBCDBAfterActionEventArgs e) { AfterAddCount++; }
            public void OnBeforeUpdateRow(object sender, MBCDBBeforeActionEventArgs e) { }
            public void OnAfterUpdateRow(object sender, MBCDBAfterActionEventArgs e) { }
            public void OnBeforeDeleteRow(object sender, MBCDBBeforeActionEventArgs e) { }
            public void OnAfterDeleteRow(object sender, MBCDBAfterActionEventArgs e) { }
        }

        [Fact]
        public void DataAddRowInsertsTheRow()
        {
            SqliteRule rule = new SqliteRule();
            MBCDBCommon dbCommon = new MBCDBCommon();
            // The connection comes back open, since CREATE TABLE runs on it directly.
            IDbConnection connection = dbCommon.GetDbConnection(this, rule);
            using (IDbCommand create = connection.CreateCommand())
            {
                create.CommandText = "CREATE TABLE Host (ID INTEGER PRIMARY KEY, Name TEXT, CreateBy TEXT)";
                create.ExecuteNonQuery();
            }
            // The columns mirror the Host table so the adapter can map the row to it.
            DataTable table = new DataTable("Host");
            table.Columns.Add("ID", typeof(long));
            table.Columns.Add("Name", typeof(string));
            table.Columns.Add("CreateBy", typeof(string));
            DataRow row = table.NewRow();
            row["ID"] = 1L;
            row["Name"] = "host1";
            // This fills CreateBy, which is later expected to equal the current Windows user name.
            dbCommon.SetCommonFieldDataForAdd(row);

            IDbTransaction transaction = dbCommon.GetDbTransaction(this, rule, connection);
            // The SELECT gives the columns from which the insert is built. The return value is the
            // affected row count, 1.
            Assert.Equal(1, dbCommon.DataAddRow(rule, connection, transaction, "SELECT ID, Name, CreateBy FROM Host", row));
            // The commit comes before the row is read back on the same connection.
            transaction.Commit();

            Assert.Equal(1, rule.AfterAddCount);
            using (SqliteCommand select = (SqliteCommand)connection.CreateCommand())
            {
                // Concatenating both fields checks Name and CreateBy in one scalar, for example
                // "host1:user".
                select.CommandText = "SELECT Name || ':' || CreateBy FROM Host WHERE ID = @ID";
                select.Parameters.AddWithValue("@ID", 1L);
                Assert.Equal("host1:" + System.Environment.UserName, select.ExecuteScalar());
            }
            // Closing the connection discards the in-memory database.
            connection.Close();
        }
    }
}
