namespace SELRIVAN.Commons.ElreVel.Interfaces
{
	/// <summary>
	/// 共通業務ルール
	/// </summary>
	public interface ICommonBusinessRule : IMBCDBActionRule
	{
	}
}
