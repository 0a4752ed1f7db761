/*
 * Static helpers shared by the library: a factory that looks a type up in a configuration section
 * and creates it, a log writer built on first use with numbered file rotation, AES string
 * encryption, DataSet and DataRow copying and XML round-tripping, a nested busy flag per object,
 * and string, encoding, path and network utilities. Every logging helper ends in the
 * seven-argument LogWriteMessage, which takes _LogLock and reaches the writer through the
 * LogWriter property. LogWriter and Settings take that same lock again, which works because a
 * thread may re-enter a monitor it already holds. The factory writes its failures through that
 * same logging path unless told not to. The busy flags have their own lock and table and share no
 * state with logging.
 */
using System;
using System.Collections;
using System.Collections.Specialized;
using System.Configuration;
using System.Data;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Net;
using System.Net.Mail;
using System.Net.Sockets;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;

using SELRIVAN.Commons.ElreVel.Events;
using SELRIVAN.Commons.ElreVel.Exceptions;
using SELRIVAN.Commons.ElreVel.Settings;

namespace SELRIVAN.Commons.ElreVel.Commons
{
    /// <summary>
    /// 共通処理（クラス生成、ログ、暗号化、データ行、文字列）
    /// </summary>
    public class SELRIVANCommon
    {
        /// <summary>
        /// 画面モード
        /// </summary>
        public enum FormModeEnum
        {
            None,
            _List,
            Add,
            Update,
            View,
            Edit
        }

        /// <summary>
        /// 抽出条件の比較方法
        /// </summary>
        public enum FilterMethodEnum
        {
            Equals
        }

        #region クラス生成
        /// <summary>
        /// 登録名からクラスを生成する。登録が無い・生成できない時は例外。
        /// </summary>
        /// <param name="name">登録名</param>
        /// <returns>生成したオブジェクト</returns>
        public static object CreateInstance(string name)
        {
            // Same as passing true: a missing registration or a failed load is written to the log
            // and then thrown.
            return CreateInstance(name, true);
        }

        /// <summary>
        /// 登録名からクラスを生成する
        /// </summary>
        /// <param name="name">登録名</param>
        /// <param name="isThrowError">登録が無い・生成できない時に例外を投げるか（false なら null を返す）</param>
        /// <returns>生成したオブジェクト</returns>
        public static object CreateInstance(string name, bool isThrowError)
        {
            // isThrowError also decides logging here, so CreateInstance(name, false) neither logs
            // nor throws and simply returns null on any failure.
            return CreateInstance(name, isThrowError, isThrowError);
        }

        /// <summary>
        /// 登録名からクラスを生成する
        /// </summary>
        /// <param name="name">登録名</param>
        /// <param name="isThrowError">登録が無い・生成できない時に例外を投げるか（false なら null を返す）</param>
        /// <param name="isWriteLog">生成できない時にログに書くか（ログの準備中に呼ばれる所では false）</param>
        /// <returns>生成したオブジェクト</returns>
        public static object CreateInstance(string name, bool isThrowError, bool isWriteLog)
        {
            // A null assembly makes the lookup use the AssemblyName from the registration, or no
            // assembly at all when that is empty.
            return CreateInstance(null, name, isThrowError, isWriteLog);
        }

        /// <summary>
        /// 登録名のクラスを指定したアセンブリから生成する（登録のアセンブリ名は使わない）
        /// </summary>
        /// <param name="assembly">アセンブリ</param>
        /// <param name="name">登録名</param>
        /// <param name="isThrowError">登録が無い・生成できない時に例外を投げるか（false なら null を返す）</param>
        /// <returns>生成したオブジェクト</returns>
        public static object CreateInstance(Assembly assembly, string name, bool isThrowError)
        {
            // The given assembly replaces the registered AssemblyName entirely; only TypeName is
            // taken from the registration.
            return CreateInstance(assembly, name, isThrowError, isThrowError);
        }

        /// <summary>
        /// Every failure lands in the one catch block: a missing section, an unknown name, an
        /// assembly or type that cannot be loaded, or a constructor that throws. The two flags
        /// therefore apply to all of them alike, and with isThrowError false the result stays null.
        /// </summary>
        private static object CreateInstance(Assembly assembly, string name, bool isThrowError, bool isWriteLog)
        {
            object result = null;
            try
            {
                // GetSection returns null when the section is not declared, and that is handled
                // the same as an unregistered name.
                SELRIVANClassSection section = (SELRIVANClassSection)ConfigurationManager.GetSection(SELRIVANClassSection.SECTION_NAME);
                SELRIVANClassElement element = (section != null) ? section.Classes[name] : null;
                if (element == null)
                {
                    // This exception is caught below like any other failure, so it is logged and
                    // rethrown only as the flags allow.
                    throw new SELRIVANException(string.Format(SELRIVANMessage.ERR_CLASSNOTREGISTERED, name));
                }
                if (assembly == null && !String.IsNullOrEmpty(element.AssemblyName))
                {
                    assembly = Assembly.Load(element.AssemblyName);
                }
                // Both calls pass throwOnError true, so a bad type name raises instead of
                // returning null. Without an assembly, Type.GetType needs an assembly-qualified
                // name unless the type is in this assembly or the core library.
                Type type = (assembly != null) ? assembly.GetType(element.TypeName, true) : Type.GetType(element.TypeName, true);
                // The type needs a public parameterless constructor.
                result = Activator.CreateInstance(type);
            }
            catch (Exception ex)
            {
                if (isWriteLog)
                {
                    // sender is null because this is a static call with no instance to report.
                    LogWriteErrorMessage(null, ex);
                }
                if (isThrowError)
                {
                    // A bare throw keeps the original stack trace.
                    throw;
                }
            }
            return result;
        }
        #endregion

        #region ログ
        /// <summary>
        /// Guards creation of the log writer, the first settings load and every write, so lines
        /// from different threads are not interleaved.
        /// </summary>
        private static readonly object _LogLock = new object();
        /// <summary>
        /// Created once on first use of LogWriter and then reused for the lifetime of the process.
        /// </summary>
        private static SELRIVANLogWriter _LogWriter;

        /// <summary>
        /// ElreVel の Properties.Settings。Mono は初回の読込を 2 つのスレッドで同時に行うと失敗するため、
        /// 初回の読込はロックの中で行う。
        /// </summary>
        internal static Properties.Settings Settings
        {
            get
            {
                lock (_LogLock)
                {
                    // Reading a property forces Default to load while the lock is held.
                    string load = Properties.Settings.Default.LogLevel;
                    return Properties.Settings.Default;
                }
            }
        }

        /// <summary>
        /// ログ出力オブジェクト。初回に Properties.Settings の LogFileName・LogLevel で作る。
        /// </summary>
        public static SELRIVANLogWriter LogWriter
        {
            get
            {
                lock (_LogLock)
                {
                    // The check and the assignment are both inside the lock, so two threads cannot
                    // each build a writer.
                    if (_LogWriter == null)
                    {
                        Properties.Settings settings = Settings;
                        SELRIVANLogWriter writer = new SELRIVANLogWriter();
                        SourceLevels level;
                        // Parsing ignores case, so "warning" or "Verbose" are both accepted; a
                        // null, empty or unknown value falls back to SourceLevels.All, which lets
                        // every level through.
                        if (!Enum.TryParse(settings.LogLevel, true, out level))
                        {
                            level = SourceLevels.All;
                        }
                        writer.TraceSource.Switch.Level = level;
                        // The rotation handler is attached before the log file is added.
                        writer.OnSwitch += new SELRIVANEventHandler(LogWriter_OnSwitch);

                        // A relative LogFileName is resolved against the application folder, e.g.
                        // "log\app.log" becomes <base>/log/app.log on any platform.
                        string logFile = GetFullPath(settings.LogFileName);
                        // Creates the log folder before the writer is given the file path.
                        SELRIVANFileCommon.CreateDirectory(Path.GetDirectoryName(logFile));
                        writer.AddLogFile(logFile);
                        _LogWriter = writer;
                    }
                    return _LogWriter;
                }
            }
        }

        /// <summary>
        /// ログファイルの切り替え（起動時と日付が変わった時）。今のファイルを .1 に、.1 を .2 に…と
        /// ずらし、LogSwitchCounts 個まで残す。
        /// </summary>
        private static void LogWriter_OnSwitch(object sender, SELRIVANEventArgs e)
        {
            // EventObject carries the path of the log file being switched.
            string logFile = (string)e.EventObject;
            // Read through Settings, which takes _LogLock again on the same thread.
            int counts = Settings.LogSwitchCounts;
            ((SELRIVANLogWriter)sender).Close();
            // The writer is already closed at this point, so even when rotation is off
            // (LogSwitchCounts zero or less) or no file exists yet, it is closed and the current
            // file stays where it is.
            if (counts <= 0 || !File.Exists(logFile))
            {
                return;
            }
            // Worked example with LogSwitchCounts 3: app.log.3 is deleted, app.log.2 becomes .3,
            // .1 becomes .2, and finally app.log becomes .1, so at most three old files remain.
            string oldFile = logFile + "." + counts;
            if (File.Exists(oldFile))
            {
                File.Delete(oldFile);
            }
            // Counting down from the highest number frees each target name before a file is moved
            // onto it, since File.Move throws if the destination exists; missing numbers are
            // simply skipped.
            for (int i = counts - 1; i >= 1; i--)
            {
                oldFile = logFile + "." + i;
                if (File.Exists(oldFile))
                {
                    File.Move(oldFile, logFile + "." + (i + 1));
                }
            }
            // The current file is known to exist because of the check above.
            File.Move(logFile, logFile + ".1");
        }

        public static void LogWriteMessage(object sender, TraceEventType eventType, string message)
        {
            // Event number 0 is used when none is given.
            LogWriteMessage(sender, eventType, 0, message);
        }

        public static void LogWriteMessage(object sender, TraceEventType eventType, int no, string message)
        {
            // Defaults: flush at once, add the date and source, and add no extra line break.
            LogWriteMessage(sender, eventType, no, message, true, true, false);
        }

        /// <summary>
        /// データ行の内容をログに書く
        /// </summary>
        /// <param name="format">{0} に "列名=値, ..." が入る</param>
        public static void LogWriteMessage(object sender, TraceEventType eventType, DataRow row, string format)
        {
            // Reading current values from a Deleted row throws, so a deleted row logs its original
            // values instead.
            DataRowVersion version = (row.RowState == DataRowState.Deleted) ? DataRowVersion.Original : DataRowVersion.Default;
            StringBuilder rowText = new StringBuilder();
            foreach (DataColumn column in row.Table.Columns)
            {
                if (rowText.Length > 0)
                {
                    rowText.Append(", ");
                }
                // Convert.ToString turns DBNull into an empty string, so a null column shows as
                // "Name="; with columns ID and Name the text is "ID=1, Name=abc".
                rowText.Append(column.ColumnName + "=" + Convert.ToString(row[column, version]));
            }
            // The built text fills {0} of format; a {1} or higher in format makes string.Format
            // throw.
            LogWriteMessage(sender, eventType, string.Format(format, rowText));
        }

        /// <summary>
        /// ログを書く
        /// </summary>
        /// <param name="flush">すぐに書き出すか（false なら次の書き出しまでためる）</param>
        /// <param name="withInformation">日時と発行元を付けるか（false なら付けずに書き出す）</param>
        /// <param name="newLine">ためる行を改行で終えるか</param>
        public static void LogWriteMessage(object sender, TraceEventType eventType, int no, string message, bool flush, bool withInformation, bool newLine)
        {
            lock (_LogLock)
            {
                if (newLine)
                {
                    // Only a line feed is added, not CRLF.
                    message += "\n";
                }
                if (withInformation)
                {
                    // flush is passed only on this branch; the call without information takes no
                    // flush argument.
                    LogWriter.TraceEvent(sender, eventType, no, message, flush);
                }
                else
                {
                    LogWriter.TraceEventWithoutInformation(sender, eventType, no, message);
                }
            }
        }

        public static void LogWriteMessageWithoutInformation(object sender, TraceEventType eventType, string message)
        {
            // Writes the message without the date and source prefix and without adding a line
            // break.
            LogWriteMessage(sender, eventType, 0, message, true, false, false);
        }

        public static void LogWriteErrorMessage(object sender, Exception ex)
        {
            // ex.ToString() includes the exception type, message, inner exceptions and stack
            // trace.
            LogWriteMessage(sender, TraceEventType.Error, ex.ToString());
        }

        public static void LogWriteStartProcess(object sender, string processName)
        {
            // Written at Verbose level, with the process name filling {0} of the message.
            LogWriteMessage(sender, TraceEventType.Verbose, string.Format(SELRIVANMessage.LOG_STARTPROCESS, processName));
        }

        public static void LogWriteStopProcess(object sender, string processName)
        {
            LogWriteMessage(sender, TraceEventType.Verbose, string.Format(SELRIVANMessage.LOG_STOPPROCESS, processName));
        }

        public static void LogWriteStartInstance(object sender)
        {
            LogWriteMessage(sender, TraceEventType.Verbose, SELRIVANMessage.LOG_STARTINSTANCE);
        }

        public static void LogWriteStopInstance(object sender)
        {
            LogWriteMessage(sender, TraceEventType.Verbose, SELRIVANMessage.LOG_STOPINSTANCE);
        }
        #endregion

        #region 暗号化
        /// <summary>
        /// 文字列を AES で暗号化する（鍵は key の SHA-256、先頭 16 バイトが IV）
        /// </summary>
        /// <param name="key">鍵文字列</param>
        /// <param name="plainText">平文</param>
        /// <returns>IV + 暗号文</returns>
        public static byte[] GetAESEncryptedString(string key, string plainText)
        {
            // CreateAES sets a 32-byte key from SHA-256, so this is AES-256 in the default CBC
            // mode with PKCS7 padding.
            using (Aes aes = CreateAES(key))
            {
                // A new random IV on every call means the same text and key give different output
                // each time.
                aes.GenerateIV();
                byte[] data = Encoding.UTF8.GetBytes(plainText);
                byte[] cipher;
                using (ICryptoTransform encryptor = aes.CreateEncryptor())
                {
                    // Padding always adds at least one byte, so 3 bytes of UTF-8 become one
                    // 16-byte block and exactly 16 bytes become two blocks.
                    cipher = encryptor.TransformFinalBlock(data, 0, data.Length);
                }
                // Layout is the 16-byte IV followed by the cipher text, e.g. 16 + 16 = 32 bytes
                // for "abc".
                byte[] result = new byte[aes.IV.Length + cipher.Length];
                aes.IV.CopyTo(result, 0);
                cipher.CopyTo(result, aes.IV.Length);
                return result;
            }
        }

        /// <summary>
        /// GetAESEncryptedString の結果を復号する。鍵が違う時はほぼ必ず CryptographicException になる
        /// （パディングがたまたま合った時は別の文字列になる）。
        /// </summary>
        /// <param name="key">鍵文字列</param>
        /// <param name="encrypted">IV + 暗号文</param>
        /// <returns>平文</returns>
        public static string GetAESDecryptedString(string key, byte[] encrypted)
        {
            using (Aes aes = CreateAES(key))
            {
                // BlockSize is 128 bits for AES, so the first 16 bytes are read as the IV; input
                // shorter than that makes Array.Copy throw.
                int ivLength = aes.BlockSize / 8;
                byte[] iv = new byte[ivLength];
                Array.Copy(encrypted, iv, ivLength);
                aes.IV = iv;
                using (ICryptoTransform decryptor = aes.CreateDecryptor())
                {
                    // Only the bytes after the IV are decrypted, and their length must be a
                    // multiple of 16.
                    byte[] data = decryptor.TransformFinalBlock(encrypted, ivLength, encrypted.Length - ivLength);
                    return Encoding.UTF8.GetString(data);
                }
            }
        }

        private static Aes CreateAES(string key)
        {
            // The caller owns the returned object and disposes it in its using block.
            Aes aes = Aes.Create();
            using (SHA256 sha = SHA256.Create())
            {
                // Hashing makes any key string usable whatever its length, always yields 32 bytes,
                // and gives the same key for the same string on every call.
                aes.Key = sha.ComputeHash(Encoding.UTF8.GetBytes(key));
            }
            return aes;
        }
        #endregion

        #region DataSet・データ行
        /// <summary>
        /// DataSet を XML 文字列にする（スキーマなし）
        /// </summary>
        public static string GetXMLString(DataSet dataSet)
        {
            using (StringWriter writer = new StringWriter(CultureInfo.InvariantCulture))
            {
                // The XML holds data only; reading it back needs a DataSet that already has
                // matching tables and columns, or the schema is inferred from the data.
                dataSet.WriteXml(writer, XmlWriteMode.IgnoreSchema);
                return writer.ToString();
            }
        }

        /// <summary>
        /// XML 文字列を DataSet に読み込む
        /// </summary>
        public static void ReadXMLString(DataSet dataSet, string xmlString)
        {
            using (StringReader reader = new StringReader(xmlString))
            {
                // ReadXml with no mode uses XmlReadMode.Auto and does not clear the DataSet before
                // reading.
                dataSet.ReadXml(reader);
            }
        }

        /// <summary>
        /// 元テーブルの内容でテーブルを更新する。キー列が同じ行はそのまま残して値を写し、
        /// 元に無い行は取り除き、元にだけある行は追加する。
        /// </summary>
        /// <param name="table">更新するテーブル</param>
        /// <param name="sourceTable">元テーブル</param>
        /// <param name="keyColumnName">キー列名</param>
        public static void RefreshDataTable(DataTable table, DataTable sourceTable, string keyColumnName)
        {
            // 削除したまま保存していない行も表から外す（読めない行を残さない）
            foreach (DataRow row in table.Select(null, null, DataViewRowState.Deleted))
            {
                // AcceptChanges on a Deleted row takes it out of the table, so old deleted rows
                // cannot be matched or brought back below.
                row.AcceptChanges();
            }
            // Maps key value to current row; keys compare by Equals, so the key column must have
            // the same type in both tables (an int 1 does not match a long 1).
            Hashtable rows = new Hashtable();
            // Select() with no arguments returns current rows only, without deleted ones.
            foreach (DataRow row in table.Select())
            {
                // If two rows share a key, the later one is kept in the map and the earlier one is
                // neither updated nor removed.
                rows[row[keyColumnName]] = row;
            }
            Hashtable sourceKeys = new Hashtable();
            foreach (DataRow sourceRow in sourceTable.Select())
            {
                object key = sourceRow[keyColumnName];
                sourceKeys[key] = sourceRow;
                // The map holds only rows that existed before this call, so two source rows with
                // the same new key add two rows.
                DataRow row = (DataRow)rows[key];
                if (row != null)
                {
                    // Values are copied in place, so the existing DataRow object stays in the
                    // table.
                    ConvertDataRow(sourceRow, row);
                }
                else
                {
                    // NewRow starts from column defaults; the copy then overwrites the shared
                    // columns before the row is added, so constraints are checked on the copied
                    // values.
                    row = table.NewRow();
                    ConvertDataRow(sourceRow, row);
                    table.Rows.Add(row);
                }
            }
            // Worked example: table keys {1, 2} and source keys {2, 3} give row 2 updated, row 3
            // added and row 1 removed.
            foreach (DictionaryEntry entry in rows)
            {
                // 親の行と一緒に削除された追加行（Detached）はもう表に無い
                if (!sourceKeys.ContainsKey(entry.Key) && ((DataRow)entry.Value).RowState != DataRowState.Detached)
                {
                    // Remove deletes and detaches the row in one step, so no Deleted row is left
                    // pending.
                    table.Rows.Remove((DataRow)entry.Value);
                }
            }
        }

        /// <summary>
        /// 同じ名前の列の値を写す（読み取り専用・式の列は写さない）
        /// </summary>
        public static void ConvertDataRow(DataRow sourceRow, DataRow row)
        {
            // Skips read-only and expression columns, throws on the first column that fails, and
            // reads the source row's Default version.
            ConvertDataRow(sourceRow, row, false, false, null, DataRowVersion.Default);
        }

        /// <summary>
        /// 同じ名前の列の値を写す
        /// </summary>
        /// <param name="sourceRow">元の行</param>
        /// <param name="row">写し先の行</param>
        /// <param name="isCopyReadOnly">読み取り専用の列も写すか</param>
        /// <param name="isIgnoreError">写せない列を飛ばすか（false なら例外）</param>
        /// <param name="ignoreColumnNames">写さない列名（null 可）</param>
        /// <param name="version">元の行から読む版</param>
        public static void ConvertDataRow(DataRow sourceRow, DataRow row, bool isCopyReadOnly, bool isIgnoreError, string[] ignoreColumnNames, DataRowVersion version)
        {
            DataColumnCollection sourceColumns = sourceRow.Table.Columns;
            // The loop runs over the target's columns, so extra source columns are ignored and
            // target-only columns keep their values.
            foreach (DataColumn column in row.Table.Columns)
            {
                string columnName = column.ColumnName;
                // A column is skipped if it is missing from the source, listed in
                // ignoreColumnNames (case-sensitive match), read-only and not allowed, or an
                // expression column, which can never be set.
                if (!sourceColumns.Contains(columnName)
                    || (ignoreColumnNames != null && Array.IndexOf(ignoreColumnNames, columnName) >= 0)
                    || (column.ReadOnly && !isCopyReadOnly)
                    || column.Expression.Length > 0)
                {
                    continue;
                }
                try
                {
                    // Failures here include type conversion, constraint violations and asking for
                    // a version the source row lacks, e.g. Original on a newly added row.
                    row[column] = sourceRow[columnName, version];
                }
                catch
                {
                    // With isIgnoreError the failed column keeps its old value and copying goes on
                    // with the next column.
                    if (!isIgnoreError)
                    {
                        throw;
                    }
                }
            }
        }

        /// <summary>
        /// 値を Decimal にする（文字列は桁区切り・通貨記号を許す）
        /// </summary>
        public static decimal ConvertToDecimal(object value)
        {
            if (value is string)
            {
                // NumberStyles.Any allows a currency symbol, group separators, sign, parentheses
                // and exponent in the current culture, e.g. " $1,234.50 " gives 1234.50 under
                // en-US; an empty string throws FormatException.
                return decimal.Parse(((string)value).Trim(), NumberStyles.Any, CultureInfo.CurrentCulture);
            }
            // Non-strings go through Convert: null gives 0 and DBNull throws InvalidCastException.
            return Convert.ToDecimal(value);
        }

        /// <summary>
        /// 行の各列を "{$列名$}" の位置に埋め込む
        /// </summary>
        /// <param name="row">データ行</param>
        /// <param name="format">書式</param>
        /// <param name="nullText">NULL の列に使う文字列</param>
        public static string ReplaceDataRowFormat(DataRow row, string format, string nullText)
        {
            string result = format;
            foreach (DataColumn column in row.Table.Columns)
            {
                // Reads the Default version, so a Deleted row throws here.
                object value = row[column];
                // Example: Name "abc", Code NULL, format "{$Name$}/{$Code$}" and nullText "-" give
                // "abc/-". Matching is case-sensitive and placeholders with no column stay in the
                // text.
                result = ReplaceFormat(result, "{$" + column.ColumnName + "$}", (value == DBNull.Value) ? nullText : value);
            }
            return result;
        }

        /// <summary>
        /// 文字列中の置換記号を値に置き換える
        /// </summary>
        public static string ReplaceFormat(string text, string replaceText, object value)
        {
            // string.Replace throws when replaceText is empty; a null value becomes an empty
            // string.
            return text.Replace(replaceText, Convert.ToString(value));
        }
        #endregion

        #region 処理中フラグ
        /// <summary>
        /// Maps each target to its nesting depth; a target counts as suspended while it has an
        /// entry.
        /// </summary>
        private static readonly Hashtable _SuspendObjects = new Hashtable();

        /// <summary>
        /// オブジェクトを処理中にする（ResumeObject と対で呼ぶ。入れ子にできる）
        /// </summary>
        public static void SuspendObject(object sender, object target)
        {
            lock (_SuspendObjects)
            {
                object count = _SuspendObjects[target];
                // Keys compare by the target's Equals and GetHashCode, and a null target throws.
                _SuspendObjects[target] = (count == null) ? 1 : (int)count + 1;
            }
        }

        /// <summary>
        /// オブジェクトの処理中を解く
        /// </summary>
        public static void ResumeObject(object sender, object target)
        {
            lock (_SuspendObjects)
            {
                object count = _SuspendObjects[target];
                // Example: two Suspend calls give 2, the first Resume leaves 1, the second removes
                // the entry; a Resume without a matching Suspend changes nothing.
                if (count == null || (int)count <= 1)
                {
                    _SuspendObjects.Remove(target);
                }
                else
                {
                    _SuspendObjects[target] = (int)count - 1;
                }
            }
        }

        /// <summary>
        /// オブジェクトが処理中かどうか
        /// </summary>
        public static bool IsSuspendingObject(object sender, object target)
        {
            lock (_SuspendObjects)
            {
                return _SuspendObjects.ContainsKey(target);
            }
        }
        #endregion

        #region 文字列
        /// <summary>
        /// カンマ区切りの文字列に続く文字列を連結する（先が空なら後だけ）
        /// </summary>
        public static string SetComma(string content, string content2)
        {
            // An empty content2 still adds a trailing comma, e.g. ("a", "") gives "a,".
            return String.IsNullOrEmpty(content) ? content2 : content + "," + content2;
        }

        /// <summary>
        /// 改行区切りの文字列に続く文字列を連結する（先が空なら後だけ）
        /// </summary>
        public static string SetCRLF(string content, string content2)
        {
            return String.IsNullOrEmpty(content) ? content2 : content + "\r\n" + content2;
        }

        /// <summary>
        /// カンマで分けて前後の空白を除く
        /// </summary>
        public static string[] SplitComma(string content)
        {
            // Null or empty input gives an empty array; otherwise empty items are kept, e.g. "a,
            // b,,c" gives "a", "b", "", "c".
            if (String.IsNullOrEmpty(content))
            {
                return new string[0];
            }
            string[] items = content.Split(',');
            for (int i = 0; i < items.Length; i++)
            {
                items[i] = items[i].Trim();
            }
            return items;
        }

        /// <summary>
        /// CSV の 1 行をカンマで分ける（"" で囲んだ中のカンマは分けず、"" は " にする）
        /// </summary>
        public static string[] SplitCommaCSV(string content)
        {
            // Example: a,"b,c","d""e" splits into a, then b,c, then d"e.
            ArrayList items = new ArrayList();
            if (!String.IsNullOrEmpty(content))
            {
                StringBuilder item = new StringBuilder();
                bool inQuote = false;
                for (int i = 0; i < content.Length; i++)
                {
                    char c = content[i];
                    // Inside quotes a doubled quote adds one quote character and skips the second
                    // one.
                    if (c == '"' && inQuote && i + 1 < content.Length && content[i + 1] == '"')
                    {
                        item.Append(c);
                        i++;
                    }
                    else if (c == '"')
                    {
                        // Any other quote only switches quoting and is dropped, even in the middle
                        // of a field; an unclosed quote runs to the end of the line.
                        inQuote = !inQuote;
                    }
                    else if (c == ',' && !inQuote)
                    {
                        // Trimming comes after unquoting, so spaces inside quotes at the ends of a
                        // field are removed too.
                        items.Add(item.ToString().Trim());
                        item.Length = 0;
                    }
                    else
                    {
                        item.Append(c);
                    }
                }
                // The last field is always added, so "a," gives "a" and "".
                items.Add(item.ToString().Trim());
            }
            return (string[])items.ToArray(typeof(string));
        }

        /// <summary>
        /// 文字コードを判定する（ISO-2022-JP、UTF-8、Shift_JIS、EUC-JP、ASCII）
        /// </summary>
        public static Encoding GetCode(byte[] data)
        {
            // Empty input stays ASCII.
            bool isAscii = true;
            for (int i = 0; i < data.Length; i++)
            {
                // An ESC followed by '$' or '(' with at least two more bytes is taken as an
                // ISO-2022-JP escape sequence and decides at once.
                if (data[i] == 0x1B && i + 2 < data.Length && (data[i + 1] == '$' || data[i + 1] == '('))
                {
                    return Encoding.GetEncoding("iso-2022-jp");
                }
                if (data[i] >= 0x80)
                {
                    isAscii = false;
                }
            }
            if (isAscii)
            {
                return Encoding.ASCII;
            }
            try
            {
                // The strict decoder throws on invalid byte sequences, so getting past this call
                // means the data is valid UTF-8.
                new UTF8Encoding(false, true).GetString(data);
                return Encoding.UTF8;
            }
            catch (DecoderFallbackException)
            {
            }
            // 2 バイト文字として読める組の数で Shift_JIS と EUC-JP を比べる
            int sjis = 0;
            int euc = 0;
            // Pairs overlap because i moves by one, so each byte is judged both as a lead and as a
            // trail byte; the totals are only a score.
            for (int i = 0; i + 1 < data.Length; i++)
            {
                byte b1 = data[i];
                byte b2 = data[i + 1];
                // Shift_JIS lead byte followed by a valid trail byte.
                if (((b1 >= 0x81 && b1 <= 0x9F) || (b1 >= 0xE0 && b1 <= 0xFC)) && ((b2 >= 0x40 && b2 <= 0x7E) || (b2 >= 0x80 && b2 <= 0xFC)))
                {
                    sjis++;
                }
                // EUC-JP two-byte pair, or 0x8E followed by a half-width katakana byte.
                if ((b1 >= 0xA1 && b1 <= 0xFE && b2 >= 0xA1 && b2 <= 0xFE) || (b1 == 0x8E && b2 >= 0xA1 && b2 <= 0xDF))
                {
                    euc++;
                }
            }
            // A tie goes to Shift_JIS.
            return Encoding.GetEncoding((euc > sjis) ? "euc-jp" : "shift_jis");
        }

        /// <summary>
        /// "表示名 &lt;アドレス&gt;" 形式からアドレスと表示名を取り出す
        /// </summary>
        public static void GetEmailAddressData(string text, out string address, out string displayName)
        {
            // Throws FormatException for text that is not an address; DisplayName is empty for a
            // bare address.
            MailAddress mailAddress = new MailAddress(text);
            address = mailAddress.Address;
            displayName = mailAddress.DisplayName;
        }

        /// <summary>
        /// メールの日付に使われる非推奨のタイムゾーン名と時差（長い名前が先）
        /// </summary>
        public static IDictionary GetTimeZones()
        {
            // ListDictionary keeps insertion order, which keeps UTC ahead of UT for callers that
            // match in order; a new dictionary is built on each call.
            ListDictionary timeZones = new ListDictionary();
            timeZones.Add("UTC", "+00:00");
            timeZones.Add("GMT", "+00:00");
            timeZones.Add("EST", "-05:00");
            timeZones.Add("EDT", "-04:00");
            timeZones.Add("CST", "-06:00");
            timeZones.Add("CDT", "-05:00");
            timeZones.Add("MST", "-07:00");
            timeZones.Add("MDT", "-06:00");
            timeZones.Add("PST", "-08:00");
            timeZones.Add("PDT", "-07:00");
            timeZones.Add("JST", "+09:00");
            timeZones.Add("UT", "+00:00");
            return timeZones;
        }

        /// <summary>
        /// 表示言語名（"ja-JP" など）
        /// </summary>
        public static string GetUILanguageName()
        {
            // Follows the current thread's UI culture, the same culture SELRIVANMessage uses to
            // pick its texts.
            return CultureInfo.CurrentUICulture.Name;
        }

        /// <summary>
        /// 相対パスをアプリケーションのフォルダからの絶対パスにする（"\" 区切りも可）
        /// </summary>
        public static string GetFullPath(string path)
        {
            // On Windows the backslash is already the separator, so only other systems convert it.
            if (Path.DirectorySeparatorChar != '\\')
            {
                path = path.Replace('\\', Path.DirectorySeparatorChar);
            }
            // Path.Combine returns path unchanged when it is rooted, so absolute paths pass
            // through, and ".." parts are resolved, e.g. base /app/ and "..\log\a.log" give
            // /log/a.log on Linux.
            return Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, path));
        }

        /// <summary>
        /// この端末の最初の IPv4 アドレス（無ければループバック）
        /// </summary>
        public static string GetFirstIPAddress()
        {
            try
            {
                // Addresses are taken in the order DNS returns them, skipping IPv6 and loopback.
                foreach (IPAddress address in Dns.GetHostAddresses(Dns.GetHostName()))
                {
                    if (address.AddressFamily == AddressFamily.InterNetwork && !IPAddress.IsLoopback(address))
                    {
                        return address.ToString();
                    }
                }
            }
            catch (SocketException)
            {
            }
            return IPAddress.Loopback.ToString();
        }
        #endregion
    }
}
