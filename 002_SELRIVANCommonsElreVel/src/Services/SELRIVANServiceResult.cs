/*
 * Holds a service call's outcome as three plain settable values: session validity, completion and
 * an error message.
 */
namespace SELRIVAN.Commons.ElreVel.Services
{
	/// <summary>
	/// サービス処理の結果
	/// </summary>
	public class SELRIVANServiceResult
	{
		/// <summary>
		/// Until assigned, these read as an invalid session, not completed and a null message.
		/// </summary>
		private bool		_ValidSession;
		private bool		_Completed;
		private string	_ErrorMessage;

		/// <summary>
		/// セッションが有効かどうか
		/// </summary>
		public bool ValidSession
		{
			get	{ return _ValidSession; }
			set	{ _ValidSession = value; }
		}

		/// <summary>
		/// 処理が完了したかどうか
		/// </summary>
		public bool Completed
		{
			get	{ return _Completed; }
			set	{ _Completed = value; }
		}

		/// <summary>
		/// エラーメッセージ
		/// </summary>
		public string ErrorMessage
		{
			get	{ return _ErrorMessage; }
			set	{ _ErrorMessage = value; }
		}
	}
}
