namespace SELRIVAN.Commons.ElreVel.Interfaces
{
	/// <summary>
	/// クラス略称を持つクラス
	/// </summary>
	public interface IMBCClass
	{
		string ClassShortName { get; }
		void SetClassShortName(string classShortName);
	}
}
