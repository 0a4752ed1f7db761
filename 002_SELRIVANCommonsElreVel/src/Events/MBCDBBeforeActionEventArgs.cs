/*
 * Holds the same adapter, connection, transaction and row as the after-action arguments, plus a
 * writable Cancel flag. A handler can set that flag, and the code that raised the event can read
 * it.
 */
using System.Data;
using System.Data.Common;

namespace SELRIVAN.Commons.ElreVel.Events
{
	public class MBCDBBeforeActionEventArgs : SELRIVANEventArgs
	{
		private DbDataAdapter		_Adapter;
		private IDbConnection		_Connection;
		private IDbTransaction	_Transaction;
		private DataRow					_Row;
		/// <summary>
		/// Starts false, so it becomes true only if some handler sets it, and any later write
		/// overrides an earlier one.
		/// </summary>
		private bool						_Cancel = false;

		/// <summary>
		/// The base EventObject stays null here as well, and no argument is validated.
		/// </summary>
		public MBCDBBeforeActionEventArgs(DbDataAdapter adapter, IDbConnection connection, IDbTransaction transaction, DataRow row)
		{
			Adapter = adapter;
			Connection = connection;
			Transaction = transaction;
			Row = row;
		}

		public DbDataAdapter Adapter	
		{
			get	{ return _Adapter; }
			set	{ _Adapter = value; }
		}

		public IDbConnection Connection
		{
			get	{ return _Connection; }
			set	{ _Connection = value; }
		}

		public IDbTransaction Transaction
		{
			get	{ return _Transaction; }
			set	{ _Transaction = value; }
		}

		public DataRow Row
		{
			get	{ return _Row; }
			set	{ _Row = value; }
		}

		public bool Cancel
		{
			get	{ return _Cancel; }
			set	{ _Cancel = value; }
		}
	}
}
