namespace SELRIVAN.Commons.ElreVel.Events
{
	/// <summary>
	/// SELRIVANEventArgs を渡すイベントのデリゲート
	/// </summary>
	public delegate void SELRIVANEventHandler(object sender, SELRIVANEventArgs e);
}
