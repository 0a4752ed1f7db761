/*
 * Holds a data adapter, a connection, a transaction and a data row in one event-arguments object.
 * A handler gets that database context together, and each of the four values can be reassigned
 * after construction.
 */
using System.Data;
using System.Data.Common;

namespace SELRIVAN.Commons.ElreVel.Events
{
	public class MBCDBAfterActionEventArgs : SELRIVANEventArgs
	{
		private DbDataAdapter		_Adapter;
		private IDbConnection		_Connection;
		private IDbTransaction	_Transaction;
		private DataRow					_Row;


		/// <summary>
		/// The parameterless base constructor runs, so the inherited EventObject stays null; no
		/// argument is checked for null.
		/// </summary>
		public MBCDBAfterActionEventArgs(DbDataAdapter adapter, IDbConnection connection, IDbTransaction transaction, DataRow row)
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

	}
}
