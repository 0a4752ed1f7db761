using System.Data;

namespace SELRIVAN.Commons.ElreVel.Interfaces
{
	/// <summary>
	/// ローカルデータベースの業務ルール（接続とコマンド生成を受け持つ）
	/// </summary>
	public interface IMBCLocalBusinessRule : IMBCDBActionRule
	{
		IMBCDBCommandCommon GetDBCommandCommon(IMBCLocalBusinessRule rule);
		IDbConnection GetConnection();
	}
}
