/*
 * Exercises SELRIVANCommon's static helpers, one behaviour per test: creating instances by type
 * name, AES encryption of a string to bytes and back, writing a trace line to the log file, and
 * merging one keyed DataTable into another. The log test reads back the file path kept by the
 * static LogWriter after writing to it. NewTable gives the merge test two tables with the same
 * schema and primary key, which the merge and Rows.Find both rely on.
 */
using System;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Security.Cryptography;
using SELRIVAN.Commons.ElreVel.Commons;
using SELRIVAN.Commons.ElreVel.Exceptions;
using SELRIVAN.Commons.ElreVel.Settings;
using Xunit;

namespace SELRIVANRemoteDesktop.Tests.ElreVel
{
    public class SELRIVANCommonTests
    {
        [Fact]
        public void CreateInstanceGivesTheRegisteredTypeOrNull()
        {
            // Looked up by name alone, the type comes back as an instance of exactly that type.
            Assert.IsType<MBCDBCommon>(SELRIVANCommon.CreateInstance("MBCDBCommon"));
            // The assembly overload resolves the name in the given assembly; the result only has
            // to be assignable to SELRIVANSettings, so a subclass passes.
            Assert.IsAssignableFrom<SELRIVANSettings>(SELRIVANCommon.CreateInstance(Assembly.Load("SELRIVAN.Applications.SELRIVANRemoteDesktop.PelveNor"), "SELRIVANSettings", false));
            // With both flags false, a name that gives no instance returns null, unlike the
            // PasswordForm call below, which uses the defaults and throws SELRIVANException.
            Assert.Null(SELRIVANCommon.CreateInstance("FileCommon", false, false));
            // A type name looked up in an assembly that does not yield it gives null when false is
            // passed.
            Assert.Null(SELRIVANCommon.CreateInstance(typeof(SELRIVANSettings).Assembly, "SELRIVANRemoteDesktopControl", false));
            Assert.Throws<SELRIVANException>(() => SELRIVANCommon.CreateInstance("PasswordForm"));
        }

        [Fact]
        public void AESRoundTripsAndAWrongKeyLosesTheText()
        {
            // Encryption returns raw bytes, and decryption takes those bytes with the same key
            // string; the non-ASCII text checks that multi-byte characters survive the round trip.
            byte[] cipher = SELRIVANCommon.GetAESEncryptedString("key", "パスワード");
            Assert.Equal("パスワード", SELRIVANCommon.GetAESDecryptedString("key", cipher));

            string wrong = null;
            // A wrong key may either throw CryptographicException or return other text, and both
            // outcomes pass, because wrong then stays null or differs.
            try
            {
                wrong = SELRIVANCommon.GetAESDecryptedString("other", cipher);
            }
            catch (CryptographicException)
            {
            }
            Assert.NotEqual("パスワード", wrong);
        }

        [Fact]
        public void LogLineLandsInTheConfiguredFile()
        {
            // A fresh Guid makes the line unique, so entries left by an earlier run in the same
            // file cannot satisfy the Contains check.
            string line = "log test " + Guid.NewGuid();
            SELRIVANCommon.LogWriteMessage(this, TraceEventType.Information, line);

            // LogFileName keeps its default "logs\debug.log" (Mono reads no applicationSettings
            // for a test domain), with "\" read as the separator, beside the assembly.
            string logFile = (string)SELRIVANCommon.LogWriter.LogFiles[SELRIVANLogWriter.DEFAULT_LOG_NAME];
            Assert.Equal(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "logs", "debug.log"), logFile);
            // FileShare.ReadWrite lets the file be opened for reading while the log writer may
            // still hold it open for writing.
            using (StreamReader reader = new StreamReader(new FileStream(logFile, FileMode.Open, FileAccess.Read, FileShare.ReadWrite)))
            {
                string text = reader.ReadToEnd();
                // The assertion expects the message to be prefixed with the sending object's class
                // name in brackets.
                Assert.Contains("[SELRIVANCommonTests] " + line, text);
            }
        }

        [Fact]
        public void RefreshDataTableKeepsRowsByKey()
        {
            DataTable table = NewTable();
            DataRow kept = table.Rows.Add(1, "old");
            table.Rows.Add(2, "removed");
            DataTable source = NewTable();
            source.Rows.Add(1, "new");
            source.Rows.Add(3, "added");

            // The merge is by the ID key: row 1 is in both tables, row 2 only in table, and row 3
            // only in source.
            SELRIVANCommon.RefreshDataTable(table, source, "ID");

            // Row 2 is dropped and row 3 is added, so two rows remain.
            Assert.Equal(2, table.Rows.Count);
            // Assert.Same proves the shared row is updated in place rather than replaced, so
            // references held to it stay valid.
            Assert.Same(kept, table.Rows.Find(1));
            Assert.Equal("new", kept["Name"]);
            Assert.Equal("added", table.Rows.Find(3)["Name"]);
        }

        private static DataTable NewTable()
        {
            DataTable table = new DataTable("Host");
            table.Columns.Add("ID", typeof(int));
            table.Columns.Add("Name", typeof(string));
            // The primary key is what makes Rows.Find work on these tables.
            table.PrimaryKey = new DataColumn[] { table.Columns["ID"] };
            return table;
        }
    }
}
