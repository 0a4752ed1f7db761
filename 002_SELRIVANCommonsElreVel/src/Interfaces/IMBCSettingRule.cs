using System.Data;
using SELRIVAN.Commons.ElreVel.Datasets;

namespace SELRIVAN.Commons.ElreVel.Interfaces
{
	/// <summary>
	/// ユーザ設定の読込・保存を行う業務ルール
	/// </summary>
	public interface IMBCSettingRule
	{
		DataSet GetSetting(object sender, IDbConnection connection, IDbTransaction transaction, string userCode);
		void SetSetting(object sender, IDbConnection connection, IDbTransaction transaction, string userCode, SELRIVANSettingListDataSet dataSet);
	}
}
