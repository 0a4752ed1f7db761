using SELRIVAN.Commons.ElreVel.Events;

namespace SELRIVAN.Commons.ElreVel.Interfaces
{
	/// <summary>
	/// 行の追加・更新・削除の前後に呼ばれる処理（ICommonBusinessRule と IMBCLocalBusinessRule 共通）
	/// </summary>
	public interface IMBCDBActionRule
	{
		void OnBeforeAddRow(object sender, MBCDBBeforeActionEventArgs e);
		void OnAfterAddRow(object sender, MBCDBAfterActionEventArgs e);
		void OnBeforeUpdateRow(object sender, MBCDBBeforeActionEventArgs e);
		void OnAfterUpdateRow(object sender, MBCDBAfterActionEventArgs e);
		void OnBeforeDeleteRow(object sender, MBCDBBeforeActionEventArgs e);
		void OnAfterDeleteRow(object sender, MBCDBAfterActionEventArgs e);
	}
}
