using System;

namespace SELRIVAN.Commons.ElreVel.Exceptions
{
	/// <summary>
	/// SELRIVAN 共通の例外
	/// </summary>
	public class SELRIVANException : Exception
	{
		public SELRIVANException(string message) : base(message)
		{
		}
	}
}
