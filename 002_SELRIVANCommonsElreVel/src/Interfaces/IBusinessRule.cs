using System.Data;

namespace SELRIVAN.Commons.ElreVel.Interfaces
{
	/// <summary>
	/// 採番・最新確認・再取得を行う業務ルール
	/// </summary>
	public interface IBusinessRule
	{
		void SetNewNumber(IDbConnection connection, IDbTransaction transaction, DataRow row);
		bool IsLatest(IDbConnection connection, IDbTransaction transaction, DataRow row);
		DataRow GetDataByCode(IDbConnection connection, IDbTransaction transaction, DataRow row);
	}
}
