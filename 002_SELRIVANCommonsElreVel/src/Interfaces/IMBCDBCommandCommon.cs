using System.Data.Common;

namespace SELRIVAN.Commons.ElreVel.Interfaces
{
	/// <summary>
	/// データベースごとのコマンド・アダプタ・コマンドビルダを生成する
	/// </summary>
	public interface IMBCDBCommandCommon
	{
		DbCommand CreateCommand();
		DbDataAdapter CreateDataAdapter();
		DbCommandBuilder CreateCommandBuilder();
	}
}
