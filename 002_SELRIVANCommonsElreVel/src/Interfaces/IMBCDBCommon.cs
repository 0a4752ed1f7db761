using System.Data;

namespace SELRIVAN.Commons.ElreVel.Interfaces
{
	/// <summary>
	/// 基本データベース処理のインターフェース（実装: MBCDBCommon）
	/// </summary>
	public interface IMBCDBCommon
	{
		int DataAddRow(IBusinessRule rule, IDbConnection connection, IDbTransaction transaction, string selectSQL, DataRow row);
		int DataUpdateRow(IBusinessRule rule, IDbConnection connection, IDbTransaction transaction, string selectSQL, DataRow row, bool isOverride);
		int DataDeleteRow(IBusinessRule rule, IDbConnection connection, IDbTransaction transaction, string selectSQL, DataRow row, bool isOverride);
		int DataAddRow(ICommonBusinessRule rule, IDbConnection connection, IDbTransaction transaction, string selectSQL, DataRow row);
		int DataUpdateRow(ICommonBusinessRule rule, IDbConnection connection, IDbTransaction transaction, string selectSQL, DataRow row, bool isOverride);
		int DataDeleteRow(ICommonBusinessRule rule, IDbConnection connection, IDbTransaction transaction, string selectSQL, DataRow row, bool isOverride);
		int DataAddRow(IMBCLocalBusinessRule rule, IDbConnection connection, IDbTransaction transaction, string selectSQL, DataRow row);
		int DataUpdateRow(IMBCLocalBusinessRule rule, IDbConnection connection, IDbTransaction transaction, string selectSQL, DataRow row, bool isOverride);
		int DataDeleteRow(IMBCLocalBusinessRule rule, IDbConnection connection, IDbTransaction transaction, string selectSQL, DataRow row, bool isOverride);

		IDbConnection GetDbConnection(object sender, IMBCLocalBusinessRule rule);
		IDbTransaction GetDbTransaction(object sender, IMBCLocalBusinessRule rule, IDbConnection connection);
		string GetLocalDBFile(object sender, IMBCLocalBusinessRule rule);
		bool GenerateLocalDBFile(object sender, IMBCLocalBusinessRule rule, string filePath);

		void SetCommonFieldDataForAdd(DataRow row);
		void SetCommonFieldDataForUpdate(DataRow row);
	}
}
