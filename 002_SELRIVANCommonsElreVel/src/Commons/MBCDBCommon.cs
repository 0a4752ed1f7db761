/*
 * Prepares DataRow values for storage and writes single rows to a database through provider
 * commands derived from a SELECT statement. The public DataAddRow, DataUpdateRow and DataDeleteRow
 * overloads check the row state, may number, attach or refresh the row, and then call protected
 * Exec methods. Those open the connection when needed, build the insert, update or delete command
 * with a retrying command builder, raise the rule's before and after hooks and call adapter.Update
 * for that one row. Static helpers convert imported text and GUI values to column types, quote
 * strings for SQL and turn empty strings into DBNull. Instance methods stamp audit columns and
 * supply connections and transactions; the class keeps no state between calls besides its
 * constants.
 */
namespace SELRIVAN.Commons.ElreVel.Commons
{
	using System;
	using System.Data;
	using System.Data.Common;
	using System.Security;
	using System.Threading;
	using System.Diagnostics;
	using SELRIVAN.Commons.ElreVel.Events;
	using SELRIVAN.Commons.ElreVel.Interfaces;

	/// <summary>
	/// MBCDBCommon の概要の説明です。
	/// 基本データベース処理で使用する処理を規定する
	/// </summary>
	public class MBCDBCommon : IMBCDBCommon
	{
		/// <summary>
		/// Number of extra attempts the Exec methods give the command builder after its first
		/// failure.
		/// </summary>
		public const int COMMANDRETRYCOUNT_VALUE = 5;
		/// <summary>
		/// Milliseconds slept between those builder attempts.
		/// </summary>
		public const int WAITTIME_VALUE = 100;

		// comman feild
		public const string ACTIVE_FIELD = "Active";
		/// <summary>
		/// These column names are looked up in row.Table.Columns by the audit stamping methods; a
		/// table lacking one of them simply skips it.
		/// </summary>
		public const string OWNER_FIELD = "Owner";
		public const string CREATEBY_FIELD = "CreateBy";
		public const string CREATEDATE_FIELD = "CreateDate";
		public const string CREATEIP_FIELD = "CreateIP";
		public const string CREATEHOST_FIELD = "CreateHost";
		public const string UPDATEBY_FIELD = "UpdateBy";
		public const string UPDATEDATE_FIELD = "UpdateDate";
		public const string UPDATEIP_FIELD = "UpdateIP";
		public const string UPDATEHOST_FIELD = "UpdateHost";
				
		/// <summary>
		/// DB処理用に文字列を変換する
		/// </summary>
		/// <param name="value">文字列</param>
		/// <returns>修正された文字列</returns>
		public static string GetSQLStringForString(string value)
		{
			// Doubling each single quote keeps it literal inside the quoted SQL string, so it's
			// becomes 'it''s'. A null or empty input skips the replace, and since concatenating
			// null adds nothing, it comes out as two quotes ''.
			if(value!=null&&value!=string.Empty)
			{
				value = value.Replace("'","''");
			}
			value = "'" + value + "'";
			return value;
		}

		/// <summary>
		/// データ行よりオリジナル値を取得
		/// </summary>
		/// <param name="row">データ行</param>
		/// <param name="fieldName">列名</param>
		/// <returns>取得した値</returns>
		public static object GetOriginalValue(DataRow row, string fieldName)
		{

			object value = null;
			// Unchanged, Modified and Deleted rows carry an Original version; an Added row has
			// none, so its current value is returned instead. For a Deleted row this is the way to
			// read values at all, because the default indexer throws on deleted rows.
			if(row.HasVersion(DataRowVersion.Original))
			{
				value = row[fieldName,DataRowVersion.Original];
			} else {
				value = row[fieldName];
			}
			return value;
		}

		/// <summary>
		/// DB初期化処理でテキストデータをセットする
		/// </summary>
		/// <param name="row">データ行</param>
		/// <param name="fieldName">対象列</param>
		/// <param name="value">設定データ</param>
		/// <param name="isDeleteQuote">クォートを取り除くかどうか</param>
		public static void SetDBValueFromImportText(DataRow row, string fieldName, string value, bool isDeleteQuote)
		{
			// Truncation is off here; the next overload also fixes errorForce to false, so
			// conversion errors propagate to the caller.
			SetDBValueFromImportText(row, fieldName, value, isDeleteQuote, false);	
		}

		/// <summary>
		/// DB初期化処理でテキストデータをセットする
		/// </summary>
		/// <param name="row">データ行</param>
		/// <param name="fieldName">対象列</param>
		/// <param name="value">設定データ</param>
		/// <param name="isDeleteQuote">クォートを取り除くかどうか</param>
		/// <param name="isAdjustLength">データ列長に合わせて値を調整するかどうか</param>
		public static void SetDBValueFromImportText(DataRow row, string fieldName, string value, bool isDeleteQuote, bool isAdjustLength)
		{
			SetDBValueFromImportText(row, fieldName, value, isDeleteQuote, isAdjustLength, false);
		}

		/// <summary>
		/// DB初期化処理でテキストデータをセットする
		/// </summary>
		/// <param name="row">データ行</param>
		/// <param name="fieldName">対象列</param>
		/// <param name="value">設定データ</param>
		/// <param name="isDeleteQuote">クォートを取り除くかどうか</param>
		/// <param name="isAdjustLength">データ列長に合わせて値を調整するかどうか</param>
		/// <param name="errorForce">エラーを強制的に発生しない</param>
		public static void SetDBValueFromImportText(DataRow row, string fieldName, string value, bool isDeleteQuote, bool isAdjustLength, bool errorForce)
		{
			// A column the table lacks is ignored, and a null or empty value leaves the row
			// untouched rather than writing DBNull.
			if(row.Table.Columns.Contains(fieldName))
			{
				DataColumn column = row.Table.Columns[fieldName];
				if(!string.IsNullOrEmpty(value))
				{
					// Strips at most one leading and one trailing double quote, as in CSV fields,
					// so a field ABC wrapped in quotes becomes ABC. A lone quote becomes an empty
					// string, which SetDBValue then stores as DBNull.
					if(isDeleteQuote)
					{
						// Delete Quote
						if(value.StartsWith("\""))
						{
							value = value.Substring(1, value.Length - 1);
						}
						if(value.EndsWith("\""))
						{
							value = value.Substring(0, value.Length - 1);
						}
					}
					// MaxLength is -1 for columns without a limit, which includes non-string
					// types, so the greater-than-zero test leaves those alone. With MaxLength 5,
					// ABCDEFG is cut to ABCDE.
					if(isAdjustLength&&column.MaxLength>0)
					{
						if(value.Length > column.MaxLength)
						{
							value = value.Substring(0, column.MaxLength);
						}
					}
					// With errorForce true, a failed conversion, such as text that is not a date
					// for a DateTime column, is swallowed and the column keeps its previous value
					// because the throw happens before assignment; otherwise the exception is
					// rethrown.
					try
					{
						SetDBValue(row, column, value);
					}
					catch(Exception e)
					{
						if(!errorForce)
						{
							throw e;
						}
					}
				}
			}
		}

		/// <summary>
		/// DBへセットする動的レコードの値を調整する
		/// </summary>
		/// <param name="row">レコード行</param>
		/// <returns>調整したレコード行</returns>
		public static DataRow SetSQLDBRow(DataRow row)
		{
			// Same rule as SetDBNullFromEmpty, but the row is returned so calls can be chained.
			// Only string columns that allow nulls change; a non-nullable string column keeps its
			// empty string. The DBNull test comes before the cast because casting DBNull to string
			// would throw.
			if(row != null)
			{
				foreach(DataColumn column in row.Table.Columns)
				{
					// String型でNull許容かつ、値が存在しない場合はDBNull
					if(column.DataType == typeof(string) && column.AllowDBNull && row[column] != DBNull.Value && string.IsNullOrEmpty((string)row[column]))
					{
						row[column] = DBNull.Value;
					}
				}
			}
			return row;
		}

		/// <summary>
		/// レコード行のSQL用データを調整
		/// </summary>
		/// <param name="row">レコード行</param>
		public static void SetDBNullFromEmpty(DataRow row)
		{
			// Called by the IBusinessRule add and update paths just before writing, so empty text
			// reaches the database as NULL. It reads current values, so it cannot be given a
			// Deleted row, whose current version is inaccessible.
			if(row != null)
			{
				foreach(DataColumn column in row.Table.Columns)
				{
					// String型でNull許容かつ、値が存在しない場合はDBNull
					if(column.DataType == typeof(string) && column.AllowDBNull && row[column] != DBNull.Value && string.IsNullOrEmpty((string)row[column]))
					{
						row[column] = DBNull.Value;
					}
				}
			}
		}

		#region データベースフィールド編集用SubRoutine

		/// <summary>
		/// データ行へデータ値を設定
		/// </summary>
		/// <param name="row">データ行</param>
		/// <param name="column">列情報</param>
		/// <param name="reference">データ値</param>
		public static void SetDBValue(DataRow row, DataColumn column, object reference)
		{
			string columnName = column.ColumnName;
			SetDBValue(row, columnName, reference);
		}

		/// <summary>
		/// GUI上でデータベースフィールドに値を設定する
		/// </summary>
		/// <param name="row">Row</param>
		/// <param name="fieldName">フィールド名</param>
		/// <param name="reference">値</param>
		public static void SetDBValue(DataRow row, string fieldName, object reference)
		{
			object val = reference;
			// A null value, or one whose string form is empty such as an empty string or DBNull,
			// is stored as DBNull. The column must exist, since the switch reads its DataType by
			// name.
			if(val != null && Convert.ToString(val) != String.Empty)
			{
				// Switches on the column's CLR type name: Decimal goes through
				// SELRIVANCommon.ConvertToDecimal and DateTime through Convert.ToDateTime, while
				// any other type is assigned as is and left to the DataRow's own conversion.
				switch(row.Table.Columns[fieldName].DataType.Name)
				{
					case "Decimal" :
						row[fieldName] = SELRIVANCommon.ConvertToDecimal(val);
						break;
					case "Boolean" :
						// Numeric text is parsed to int first because Convert.ToBoolean rejects
						// the string "1" but accepts the int 1: "1" and "2" give true, "0" gives
						// false, and "True" is not an int so it is converted as text.
						if(val is string)
						{
							string valString = Convert.ToString(val);
							int valInt;
							if(int.TryParse(valString, out valInt))
							{
								val = valInt;
							}
						}
						row[fieldName] = Convert.ToBoolean(val);
						break;
					case "DateTime" :
						row[fieldName] = Convert.ToDateTime(val);
						break;
					default:
						row[fieldName] = val;
						break;
				}
			}
			else
			{
				row[fieldName] = DBNull.Value;
			}
		}
		#endregion

		#region IMBCDBCommon メンバ
		/// <summary>
		/// IBusinessRule path: numbers the row, attaches it if detached, nulls empty strings and
		/// then writes. Other row states return 0 without touching the database.
		/// </summary>
		public virtual int DataAddRow(IBusinessRule rule, IDbConnection connection, IDbTransaction transaction, string selectSQL, DataRow row)
		{
			int result = 0;
			// Addの場合
			if(row.RowState == DataRowState.Added || row.RowState == DataRowState.Detached)
			{
				// Numbering runs while the row may still be detached, before it joins the table
				// and before empty strings are nulled.
				rule.SetNewNumber(connection, transaction, row);
				// Detachedは更新されないようAddする
				if(row.RowState == DataRowState.Detached)
				{
					row.Table.Rows.Add(row);
				}
				SetDBNullFromEmpty(row);
				// No command factory is passed, and DataAddRowExec creates its command and adapter
				// only from that factory, so here it writes nothing and returns 0 unless an
				// override supplies them.
				result = DataAddRowExec(rule, null, connection, transaction, selectSQL, row);
			}
			return result;
		}

		public virtual int DataUpdateRow(IBusinessRule rule, IDbConnection connection, IDbTransaction transaction, string selectSQL, DataRow row, bool isOverride)
		{
			int result = 0;
			if(row.RowState == DataRowState.Modified)
			{
				bool flag = false;
				// When the stored record is newer and isOverride is set, the current database row
				// is fetched and this row's values are copied onto it, so the command builder's
				// UPDATE, which matches on original values, targets what is stored now. In every
				// other case the row is written as is.
				if(!rule.IsLatest(connection, transaction, row) && isOverride)
				{
					DataRow newRow = rule.GetDataByCode(connection, transaction, row);
					SELRIVANCommon.ConvertDataRow(row, newRow);
					row = newRow;
					flag = true;
				}
				else
				{
					flag = true;
				}
				if(flag)
				{
					// Empty strings are nulled on whichever row is written, which may be the
					// fetched one.
					SetDBNullFromEmpty(row);
					result = DataUpdateRowExec(rule, null, connection, transaction, selectSQL, row);
				}
			}
			return result;
		}

		public virtual int DataDeleteRow(IBusinessRule rule, IDbConnection connection, IDbTransaction transaction, string selectSQL, DataRow row, bool isOverride)
		{
			int result = 0;
			if(row.RowState == DataRowState.Deleted)
			{
				bool flag = false;
				// Same refresh as the update path, but a Deleted row exposes only its Original
				// version, so values are copied from that version. The fetched row is then deleted
				// so the Exec state check passes and a DELETE is issued.
				if(!rule.IsLatest(connection, transaction, row) && isOverride)
				{
					DataRow newRow = rule.GetDataByCode(connection, transaction, row);
					SELRIVANCommon.ConvertDataRow(row, newRow, false, true, null, DataRowVersion.Original);
					row = newRow;
					row.Delete();
					flag = true;
				}
				else
				{
					flag = true;
				}
				if(flag)
				{
					result = DataDeleteRowExec(rule, null, connection, transaction, selectSQL, row);
				}
			}
			return result;
		}

		/// <summary>
		/// ICommonBusinessRule path: no numbering and no empty-to-DBNull conversion; the rule's
		/// hooks in the inner Exec method are its chance to adjust the row.
		/// </summary>
		public virtual int DataAddRow(ICommonBusinessRule rule, IDbConnection connection, IDbTransaction transaction, string selectSQL, DataRow row)
		{
			int result = 0;
			// Addの場合
			if(row.RowState == DataRowState.Added || row.RowState == DataRowState.Detached)
			{
				// Detachedは更新されないようAddする
				if(row.RowState == DataRowState.Detached)
				{
					row.Table.Rows.Add(row);
				}
				result = DataAddRowExec(rule, null, connection, transaction, selectSQL, row);
			}
			return result;
		}

		/// <summary>
		/// No freshness check here: any Modified row goes straight to the writer, and other states
		/// return 0.
		/// </summary>
		public virtual int DataUpdateRow(ICommonBusinessRule rule, IDbConnection connection, IDbTransaction transaction, string selectSQL, DataRow row, bool isOverride)
		{
			int result = 0;
			if(row.RowState == DataRowState.Modified)
			{
				result = DataUpdateRowExec(rule, null, connection, transaction, selectSQL, row);
			}
			return result;
		}

		public virtual int DataDeleteRow(ICommonBusinessRule rule, IDbConnection connection, IDbTransaction transaction, string selectSQL, DataRow row, bool isOverride)
		{
			int result = 0;
			if(row.RowState == DataRowState.Deleted)
			{
				result = DataDeleteRowExec(rule, null, connection, transaction, selectSQL, row);
			}
			return result;
		}

		/// <summary>
		/// The rule supplies its own command factory through GetDBCommandCommon, so this overload
		/// family gives the Exec methods a command and adapter to work with.
		/// </summary>
		public virtual int DataAddRow(IMBCLocalBusinessRule rule, IDbConnection connection, IDbTransaction transaction, string selectSQL, DataRow row)
		{
			int result = 0;
			// Addの場合
			if(row.RowState == DataRowState.Added || row.RowState == DataRowState.Detached)
			{
				// Detachedは更新されないようAddする
				if(row.RowState == DataRowState.Detached)
				{
					row.Table.Rows.Add(row);
				}
				result = DataAddRowExec(rule, rule.GetDBCommandCommon(rule), connection, transaction, selectSQL, row);
			}
			return result;
		}

		public virtual int DataUpdateRow(IMBCLocalBusinessRule rule, IDbConnection connection, IDbTransaction transaction, string selectSQL, DataRow row, bool isOverride)
		{
			int result = 0;
			if(row.RowState == DataRowState.Modified)
			{
				result = DataUpdateRowExec(rule, rule.GetDBCommandCommon(rule), connection, transaction, selectSQL, row);
			}
			return result;
		}

		public virtual int DataDeleteRow(IMBCLocalBusinessRule rule, IDbConnection connection, IDbTransaction transaction, string selectSQL, DataRow row, bool isOverride)
		{
			int result = 0;
			if(row.RowState == DataRowState.Deleted)
			{
				result = DataDeleteRowExec(rule, rule.GetDBCommandCommon(rule), connection, transaction, selectSQL, row);
			}
			return result;
		}


		/// <summary>
		/// 行を追加する
		/// </summary>
		/// <param name="rule">業務ルール</param>
		/// <param name="dbCommon">データベース共通情報オブジェクト</param>
		/// <param name="connection">接続オブジェクト</param>
		/// <param name="transaction">トランザクション</param>
		/// <param name="selectSQL">実行SQL</param>
		/// <param name="row">追加データ</param>
		/// <returns>実行結果</returns>
		protected virtual int DataAddRowExec(object rule, IMBCDBCommandCommon dbCommon, IDbConnection connection, IDbTransaction transaction, string selectSQL, DataRow row)
		{
			// Builds a provider command and adapter around selectSQL, derives the INSERT from it
			// and hands the adapter to the hook-raising overload; returns the number of rows
			// written, or 0.
			int result = 0;
			try
			{
				// Detached is accepted here, but the inner overload writes only Added rows.
				if(row.RowState == DataRowState.Added || row.RowState == DataRowState.Detached)
				{
					// isOpened false means this method opened the connection and so must close it;
					// a connection the caller opened stays open for the caller's transaction.
					bool isOpened = true;
					DbCommand command = null;
					DbDataAdapter adapter = null;
					DbCommandBuilder commandBuilder = null;
					try
					{
						if(dbCommon != null)
						{
							command = dbCommon.CreateCommand();
							adapter = dbCommon.CreateDataAdapter();
						}
						// Both objects come only from dbCommon; if either is missing the block is
						// skipped and 0 is returned.
						if(command != null && adapter != null)
						{
							command.CommandType = CommandType.Text;
							command.CommandText = selectSQL;
							command.Connection = (DbConnection)connection;
							if(connection.State != ConnectionState.Open)
							{
								connection.Open();
								isOpened = false;
							}
							if(transaction != null)
							{
								// Enlists the command in the caller's transaction so the insert
								// commits or rolls back with it.
								command.Transaction = (DbTransaction)transaction;
							}

							// The command builder derives its INSERT text from this SELECT's
							// schema, so selectSQL must query the single table being written.
							adapter.SelectCommand = command;

							// retryCount runs from 0 to 5, so a sixth consecutive failure is
							// rethrown after five 100 ms sleeps, about half a second of waiting. A
							// fresh builder is created on each attempt.
							int retryCount = 0;
							while(true)
							{
								try
								{
									if(dbCommon != null)
									{
										commandBuilder = dbCommon.CreateCommandBuilder();
									}
									// Assigning the adapter makes the builder supply commands to
									// it during Update; GetInsertCommand forces generation now, so
									// schema errors surface inside the retry loop rather than
									// during the write.
									commandBuilder.DataAdapter = adapter;
									commandBuilder.GetInsertCommand();
									break;
								}
								catch(Exception e)
								{
									if(retryCount >= COMMANDRETRYCOUNT_VALUE)
									{
										throw e;
									}
									else
									{
										retryCount++;
										Thread.Sleep(WAITTIME_VALUE);
									}
								}
							}
					
							// Delegates to the overload that raises the rule's hooks and calls
							// adapter.Update.
							result = DataAddRowExec(rule, adapter, connection, transaction, row);
					
							if(!isOpened)
							{
								connection.Close();
							}
						}
					}
					catch(Exception e)
					{
						// On failure, a connection this method opened is closed before rethrowing;
						// the finally block then disposes the adapter and command whether or not
						// the write succeeded.
						if(!isOpened && connection.State == ConnectionState.Open)
						{
							connection.Close();
						}
						throw e;
					}
					finally
					{
						if(adapter != null)
						{
							adapter.Dispose();
						}
						if(command != null)
						{
							command.Dispose();
						}
					}
				}
			}
			catch(Exception e)
			{
				throw e;
			}
			return result;
		}

		/// <summary>
		/// 行を更新する
		/// </summary>
		/// <param name="rule">業務ルール</param>
		/// <param name="dbCommon">データベース共通情報オブジェクト</param>
		/// <param name="connection">接続オブジェクト</param>
		/// <param name="transaction">トランザクション</param>
		/// <param name="selectSQL">実行SQL</param>
		/// <param name="row">更新データ</param>
		/// <returns>実行結果</returns>
		protected virtual int DataUpdateRowExec(object rule, IMBCDBCommandCommon dbCommon, IDbConnection connection, IDbTransaction transaction, string selectSQL, DataRow row)
		{
			// Same flow as the insert variant but with GetUpdateCommand; a builder-generated
			// UPDATE needs a primary key in selectSQL's result and finds the record by the row's
			// original values.
			int result = 0;
			try
			{
				// Updateの場合
				if(row.RowState == DataRowState.Modified)
				{
					bool isOpened = true;
					DbCommand command = null;
					DbDataAdapter adapter = null;
					DbCommandBuilder commandBuilder = null;
					try
					{
						if(dbCommon != null)
						{
							command = dbCommon.CreateCommand();
							adapter = dbCommon.CreateDataAdapter();
						}
						if(command != null && adapter != null)
						{
							command.CommandType = CommandType.Text;
							command.CommandText = selectSQL;
							command.Connection = (DbConnection)connection;
							if(connection.State != ConnectionState.Open)
							{
								connection.Open();
								isOpened = false;
							}
							if(transaction != null)
							{
								command.Transaction = (DbTransaction)transaction;
							}

							adapter.SelectCommand = command;

							int retryCount = 0;
							while(true)
							{
								try
								{
									if(dbCommon!= null)
									{
										commandBuilder = dbCommon.CreateCommandBuilder();
									}
									commandBuilder.DataAdapter = adapter;
									commandBuilder.GetUpdateCommand();
									break;
								}
								catch(Exception e)
								{
									if(retryCount >= COMMANDRETRYCOUNT_VALUE)
									{
										throw e;
									}
									else
									{
										retryCount++;
										Thread.Sleep(WAITTIME_VALUE);
									}
								}
							}

							// Delegates to the hook-raising update overload, which writes only
							// Modified rows.
							result = DataUpdateRowExec(rule, adapter, connection, transaction, row);
					
							if(!isOpened)
							{
								connection.Close();
							}
						}
					}
					catch(Exception e)
					{
						if(!isOpened && connection.State == ConnectionState.Open)
						{
							connection.Close();
						}
						throw e;
					}
					finally
					{
						if(adapter != null)
						{
							adapter.Dispose();
						}
						if(command != null)
						{
							command.Dispose();
						}
					}
				}
			}
			catch(Exception e)
			{
				throw e;
			}
			return result;
		}

		/// <summary>
		/// 行を削除する
		/// </summary>
		/// <param name="rule">業務ルール</param>
		/// <param name="dbCommon">データベース共通情報オブジェクト</param>
		/// <param name="connection">接続オブジェクト</param>
		/// <param name="transaction">トランザクション</param>
		/// <param name="selectSQL">実行SQL</param>
		/// <param name="row">削除データ</param>
		/// <returns>実行結果</returns>
		protected virtual int DataDeleteRowExec(object rule, IMBCDBCommandCommon dbCommon, IDbConnection connection, IDbTransaction transaction, string selectSQL, DataRow row)
		{
			// Same flow as the insert variant but with GetDeleteCommand; like the update, the
			// generated DELETE needs a primary key in selectSQL's result.
			int result = 0;
			try
			{
				if(row.RowState == DataRowState.Deleted)
				{
					bool isOpened = true;
					DbCommand command = null;
					DbDataAdapter adapter = null;
					DbCommandBuilder commandBuilder = null;
					try
					{
						if(dbCommon != null)
						{
							command = dbCommon.CreateCommand();
							adapter = dbCommon.CreateDataAdapter();
						}
						if(command != null && adapter != null)
						{
							command.CommandType = CommandType.Text;
							command.CommandText = selectSQL;
							command.Connection = (DbConnection)connection;
							if(connection.State != ConnectionState.Open)
							{
								connection.Open();
								isOpened = false;
							}
							if(transaction != null)
							{
								command.Transaction = (DbTransaction)transaction;
							}

							adapter.SelectCommand = command;

							int retryCount = 0;
							while(true)
							{
								try
								{
									if(dbCommon != null)
									{
										commandBuilder = dbCommon.CreateCommandBuilder();
									}
									commandBuilder.DataAdapter = adapter;
									commandBuilder.GetDeleteCommand();
									break;
								}
								catch(Exception e)
								{
									if(retryCount >= COMMANDRETRYCOUNT_VALUE)
									{
										throw e;
									}
									else
									{
										retryCount++;
										Thread.Sleep(WAITTIME_VALUE);
									}
								}
							}
					
							result = DataDeleteRowExec(rule, adapter, connection, transaction, row);
					
							if(!isOpened)
							{
								connection.Close();
							}
						}
					}
					catch(Exception e)
					{
						if(!isOpened && connection.State == ConnectionState.Open)
						{
							connection.Close();
						}
						throw e;
					}
					finally
					{
						if(adapter != null)
						{
							adapter.Dispose();
						}
						if(command != null)
						{
							command.Dispose();
						}
					}
				}
			}
			catch(Exception e)
			{
				throw e;
			}
			return result;
		}

		/// <summary>
		/// 行を追加する
		/// </summary>
		/// <param name="ruleObject">業務ルール</param>
		/// <param name="adapter">データアダプタ</param>
		/// <param name="connection">接続オブジェクト</param>
		/// <param name="transaction">トランザクション</param>
		/// <param name="row">登録行</param>
		/// <returns>実行結果</returns>
		protected virtual int DataAddRowExec(object ruleObject, DbDataAdapter adapter, IDbConnection connection, IDbTransaction transaction, DataRow row)
		{
			int result = 0;
			try
			{
				// Indents the log so messages from hooks and the write nest under the caller; the
				// finally block undoes it even when the write throws.
				SELRIVANCommon.LogWriter.Indent();
				if(row.RowState == DataRowState.Added)
				{
					MBCDBBeforeActionEventArgs beforeEvent = new MBCDBBeforeActionEventArgs(adapter, connection, transaction, row);
					// ICommonBusinessRule is tested first, so a rule implementing both interfaces
					// gets only those handlers; a rule of any other type gets no hooks, but the
					// row is still written.
					if(ruleObject is ICommonBusinessRule)
					{
						ICommonBusinessRule rule = (ICommonBusinessRule)ruleObject;
						rule.OnBeforeAddRow(rule, beforeEvent);
					}
					else if(ruleObject is IMBCLocalBusinessRule)
					{
						IMBCLocalBusinessRule rule = (IMBCLocalBusinessRule)ruleObject;
						rule.OnBeforeAddRow(rule, beforeEvent);
					}
					// A before-handler can cancel the write, in which case 0 is returned, or
					// replace the row through Row, which is then what gets written.
					if(!beforeEvent.Cancel)
					{
						row = beforeEvent.Row;
						// Update on a one-element array writes only this row and returns the
						// number of rows affected; by default the adapter also accepts the row's
						// changes on success.
						result = adapter.Update(new DataRow[1]{row});
						SELRIVANCommon.LogWriteMessage(ruleObject, TraceEventType.Verbose, row, "Inserted DataRow: {0}");
				
						MBCDBAfterActionEventArgs afterEvent = new MBCDBAfterActionEventArgs(adapter, connection, transaction, row);
						if(ruleObject is ICommonBusinessRule)
						{
							ICommonBusinessRule rule = (ICommonBusinessRule)ruleObject;
							rule.OnAfterAddRow(rule, afterEvent);
						}
						else if(ruleObject is IMBCLocalBusinessRule)
						{
							IMBCLocalBusinessRule rule = (IMBCLocalBusinessRule)ruleObject;
							rule.OnAfterAddRow(rule, afterEvent);
						}
						row = afterEvent.Row;
					}
				}
			}
			catch(Exception e)
			{
				throw e;
			}
			finally
			{
				SELRIVANCommon.LogWriter.UnIndent();
			}
			return result;
		}

		/// <summary>
		/// 行を更新する
		/// </summary>
		/// <param name="ruleObject">業務ルール</param>
		/// <param name="adapter">データアダプタ</param>
		/// <param name="connection">接続オブジェクト</param>
		/// <param name="transaction">トランザクション</param>
		/// <param name="row">更新行</param>
		/// <returns>実行結果</returns>
		protected virtual int DataUpdateRowExec(object ruleObject, DbDataAdapter adapter, IDbConnection connection, IDbTransaction transaction, DataRow row)
		{
			int result = 0;
			try
			{
				SELRIVANCommon.LogWriter.Indent();
				// Updateの場合
				if(row.RowState == DataRowState.Modified)
				{
					// Same hook sequence as the insert: before-handlers may cancel or swap the
					// row, Update writes it, and after-handlers receive the written row.
					MBCDBBeforeActionEventArgs beforeEvent = new MBCDBBeforeActionEventArgs(adapter, connection, transaction, row);
					if(ruleObject is ICommonBusinessRule)
					{
						ICommonBusinessRule rule = (ICommonBusinessRule)ruleObject;
						rule.OnBeforeUpdateRow(rule, beforeEvent);
					}
					else if(ruleObject is IMBCLocalBusinessRule)
					{
						IMBCLocalBusinessRule rule = (IMBCLocalBusinessRule)ruleObject;
						rule.OnBeforeUpdateRow(rule, beforeEvent);
					}
					if(!beforeEvent.Cancel)
					{
						row = beforeEvent.Row;
						result = adapter.Update(new DataRow[1]{row});
						SELRIVANCommon.LogWriteMessage(ruleObject, TraceEventType.Verbose, row, "Updated DataRow: {0}");
				
						MBCDBAfterActionEventArgs afterEvent = new MBCDBAfterActionEventArgs(adapter, connection, transaction, row);
						if(ruleObject is ICommonBusinessRule)
						{
							ICommonBusinessRule rule = (ICommonBusinessRule)ruleObject;
							rule.OnAfterUpdateRow(rule, afterEvent);
						}
						else if(ruleObject is IMBCLocalBusinessRule)
						{
							IMBCLocalBusinessRule rule = (IMBCLocalBusinessRule)ruleObject;
							rule.OnAfterUpdateRow(rule, afterEvent);
						}
						row = afterEvent.Row;
					}
				}
			}
			catch(Exception e)
			{
				throw e;
			}
			finally
			{
				SELRIVANCommon.LogWriter.UnIndent();
			}
			return result;
		}

		/// <summary>
		/// 行を削除する
		/// </summary>
		/// <param name="ruleObject">業務ルール</param>
		/// <param name="adapter">データアダプタ</param>
		/// <param name="connection">接続オブジェクト</param>
		/// <param name="transaction">トランザクション</param>
		/// <param name="row">削除行</param>
		/// <returns>実行結果</returns>
		protected virtual int DataDeleteRowExec(object ruleObject, DbDataAdapter adapter, IDbConnection connection, IDbTransaction transaction, DataRow row)
		{
			int result = 0;
			try
			{
				SELRIVANCommon.LogWriter.Indent();
				if(row.RowState == DataRowState.Deleted)
				{
					MBCDBBeforeActionEventArgs beforeEvent = new MBCDBBeforeActionEventArgs(adapter, connection, transaction, row);
					if(ruleObject is ICommonBusinessRule)
					{
						ICommonBusinessRule rule = (ICommonBusinessRule)ruleObject;
						rule.OnBeforeDeleteRow(rule, beforeEvent);
					}
					else if(ruleObject is IMBCLocalBusinessRule)
					{
						IMBCLocalBusinessRule rule = (IMBCLocalBusinessRule)ruleObject;
						rule.OnBeforeDeleteRow(rule, beforeEvent);
					}
					if(!beforeEvent.Cancel)
					{
						row = beforeEvent.Row;
						// After a successful Update the deleted row is accepted and removed from
						// its table, so its values can no longer be read. A copy holding the
						// original values is therefore made first, for the log and the
						// after-handlers.
						DataTable table = row.Table;
						// Cloning through the DataSet keeps the table's relations and constraints
						// in the copy's schema; a standalone table is cloned directly.
						if(table.DataSet != null)
						{
							DataSet cloneDataSet = table.DataSet.Clone();
							table = cloneDataSet.Tables[table.TableName];
						}
						else
						{
							table = table.Clone();
						}
						// NewRow leaves cloneRow detached, so it never joins the cloned table and
						// is never written itself.
						DataRow cloneRow = table.NewRow();
						SELRIVANCommon.ConvertDataRow(row, cloneRow, false, true, null, DataRowVersion.Original);
						
						result = adapter.Update(new DataRow[1]{row});
						SELRIVANCommon.LogWriteMessage(ruleObject, TraceEventType.Verbose, cloneRow, "Deleted DataRow: {0}");

						MBCDBAfterActionEventArgs afterEvent = new MBCDBAfterActionEventArgs(adapter, connection, transaction, cloneRow);
						if(ruleObject is ICommonBusinessRule)
						{
							ICommonBusinessRule rule = (ICommonBusinessRule)ruleObject;
							rule.OnAfterDeleteRow(rule, afterEvent);
						}
						else if(ruleObject is IMBCLocalBusinessRule)
						{
							IMBCLocalBusinessRule rule = (IMBCLocalBusinessRule)ruleObject;
							rule.OnAfterDeleteRow(rule, afterEvent);
						}
						row = afterEvent.Row;
					}
				}
			}
			catch(Exception e)
			{
				throw e;
			}
			finally
			{
				SELRIVANCommon.LogWriter.UnIndent();
			}
			return result;
		}

		/// <summary>
		/// データベース接続情報を取得
		/// </summary>
		/// <param name="sender">イベント発行元オブジェクト</param>
		/// <param name="rule">ローカルデータベースビジネスルール情報</param>
		/// <returns>接続データベースオブジェクト</returns>
		public virtual IDbConnection GetDbConnection(object sender, IMBCLocalBusinessRule rule)
		{
			// Returns an opened connection from the rule, or null when the rule or its connection
			// is null; nothing here closes it, so that is left to the caller.
			IDbConnection result = null;
			if(rule != null)
			{
				result = rule.GetConnection();
				if(result != null && result.State != ConnectionState.Open)
				{
					result.Open();
				}
			}
			return result;
		}

		/// <summary>
		/// データベース接続情報を取得
		/// </summary>
		/// <param name="sender">イベント発行元オブジェクト</param>
		/// <param name="rule">ローカルデータベースビジネスルール情報</param>
		/// <param name="connection">使用するデータベースオブジェクト</param>
		/// <returns>トランザクション</returns>
		public virtual IDbTransaction GetDbTransaction(object sender, IMBCLocalBusinessRule rule, IDbConnection connection)
		{
			// BeginTransaction needs an open connection, so GetDbConnection comes first; a null
			// connection gives a null transaction, which the Exec methods treat as running without
			// one.
			IDbTransaction result = null;
			if(connection != null)
			{
				result = connection.BeginTransaction();
			}
			return result;
		}
		/// <summary>
		/// ローカルDBファイルを取得
		/// </summary>
		/// <param name="sender">イベント発行元オブジェクト</param>
		/// <param name="rule">ローカルDBビジネスルール</param>
		/// <returns>ローカルDBファイルパス</returns>
		public virtual string GetLocalDBFile(object sender, IMBCLocalBusinessRule rule)
		{
			string result = null;
			SELRIVANCommon.LogWriteMessage(sender, TraceEventType.Warning, $"Not Implemented Warning at GetLocalDBFile:{sender} {rule}");
			return result;
		}

		/// <summary>
		/// ローカルDBファイルの生成を行う
		/// </summary>
		/// <param name="sender">イベント発行元オブジェクト</param>
		/// <param name="rule">ローカルDBビジネスルール</param>
		/// <param name="filePath">対象DBパス</param>
		/// <returns>正否</returns>
		public virtual bool GenerateLocalDBFile(object sender, IMBCLocalBusinessRule rule, string filePath)
		{
			bool result = false;
			SELRIVANCommon.LogWriteMessage(sender, TraceEventType.Warning, $"Not Implemented Warning at GenerateLocalDBFile:{filePath} {sender} {rule}");
			return result;
		}
		#endregion

		#region IMBCDBCommon メンバ


		/// <summary>
		/// Fills audit columns only where the table has them and the value is still null, so values
		/// the caller set survive. One timestamp is taken up front so CreateDate and UpdateDate
		/// match exactly; a new row with only Active and CreateDate columns gets true and that
		/// time.
		/// </summary>
		public virtual void SetCommonFieldDataForAdd(DataRow row)
		{
			DateTime recordTime = System.DateTime.Now;

			DataTable table = row.Table;
			if(table.Columns.Contains(ACTIVE_FIELD) && row.IsNull(ACTIVE_FIELD))
			{
				row[ACTIVE_FIELD] = true;
			}
			if(table.Columns.Contains(OWNER_FIELD) && row.IsNull(OWNER_FIELD))
			{
				// Environment.UserName and MachineName describe the account and computer running
				// this process, not the database server.
				row[OWNER_FIELD] = Environment.UserName;
			}
			if(table.Columns.Contains(CREATEBY_FIELD) && row.IsNull(CREATEBY_FIELD))
			{
				row[CREATEBY_FIELD] = Environment.UserName;
			}
			if(table.Columns.Contains(CREATEDATE_FIELD) && row.IsNull(CREATEDATE_FIELD))
			{
				row[CREATEDATE_FIELD] = recordTime;
			}
			if(table.Columns.Contains(CREATEIP_FIELD) && row.IsNull(CREATEIP_FIELD))
			{
				row[CREATEIP_FIELD] = SELRIVANCommon.GetFirstIPAddress();
			}
			if(table.Columns.Contains(CREATEHOST_FIELD) && row.IsNull(CREATEHOST_FIELD))
			{
				row[CREATEHOST_FIELD] = Environment.MachineName;
			}
			if(table.Columns.Contains(UPDATEBY_FIELD) && row.IsNull(UPDATEBY_FIELD))
			{
				row[UPDATEBY_FIELD] = Environment.UserName;
			}
			if(table.Columns.Contains(UPDATEDATE_FIELD) && row.IsNull(UPDATEDATE_FIELD))
			{
				row[UPDATEDATE_FIELD] = recordTime;
			}
			if(table.Columns.Contains(UPDATEIP_FIELD) && row.IsNull(UPDATEIP_FIELD))
			{
				row[UPDATEIP_FIELD] = SELRIVANCommon.GetFirstIPAddress();
			}
			if(table.Columns.Contains(UPDATEHOST_FIELD) && row.IsNull(UPDATEHOST_FIELD))
			{
				row[UPDATEHOST_FIELD] = Environment.MachineName;
			}
		}

		/// <summary>
		/// Unlike the add variant, this overwrites the update columns whether or not they hold
		/// values, so each call restamps them; the create and owner columns are left alone.
		/// </summary>
		public virtual void SetCommonFieldDataForUpdate(DataRow row)
		{
			DateTime recordTime = System.DateTime.Now;

			DataTable table = row.Table;
			if(table.Columns.Contains(UPDATEBY_FIELD))
			{
				row[UPDATEBY_FIELD] = Environment.UserName;
			}
			if(table.Columns.Contains(UPDATEDATE_FIELD))
			{
				row[UPDATEDATE_FIELD] = recordTime;
			}
			if(table.Columns.Contains(UPDATEIP_FIELD))
			{
				row[UPDATEIP_FIELD] = SELRIVANCommon.GetFirstIPAddress();
			}
			if(table.Columns.Contains(UPDATEHOST_FIELD))
			{
				row[UPDATEHOST_FIELD] = Environment.MachineName;
			}
		}

		#endregion
	}
}
