using System.Collections;

using SELRIVAN.Commons.ElreVel.Commons;
using SELRIVAN.Commons.BrilaNor.Windows.Bar;
using SELRIVAN.Commons.BraveLix.Commons;
using SELRIVAN.Commons.BraveLix.Events;
using SELRIVAN.Commons.BraveLix.Interfaces.Controls;

namespace SELRIVAN.Commons.BraveLix.Bases.Controls
{
	/// <summary>
	/// DBフォーム（MBCDBFormBase）に配置するユーザーコントロールの基底クラス
	/// </summary>
	/// <remarks>
	/// フォームから OpenControl で開かれ、モード変更を OnChangeMode でフォームに知らせます。
	/// </remarks>
	public class MBCDBControlBase : SELRIVANControlBase, IMBCDBControlBase
	{
		#region フィールド
		/// <summary>
		/// コントロールの状態機械のコレクション（一覧名「Main」がメイン）
		/// </summary>
		private Hashtable _FormControlSets = new Hashtable();
		private SELRIVANCommon.FormModeEnum _FormMode = SELRIVANCommon.FormModeEnum.None;
		#endregion

		#region イベント
		public event SELRIVANFormControlRegisterEventHandler OnRegister;
		public event SELRIVANFormControlActionEventHandler OnAction;
		public event SELRIVANFormControlChangeModeEventHandler OnChangeMode;
		#endregion

		#region プロパティ
		public Hashtable FormControlSets
		{
			get { return _FormControlSets; }
		}

		/// <summary>
		/// 現在のフォームモードを取得します。
		/// </summary>
		public SELRIVANCommon.FormModeEnum FormMode
		{
			get { return _FormMode; }
		}
		#endregion

		#region メソッド
		/// <summary>
		/// 処理開始
		/// </summary>
		/// <param name="formParams">フォームパラメータ</param>
		/// <returns>正常時：true 異常時：false</returns>
		public virtual bool OpenControl(SELRIVANFormControlParams formParams)
		{
			this.FormParams = formParams;

			if (OnRegister != null)
			{
				this.OnRegister(this, new SELRIVANFormControlRegisterEventArgs());
			}

			this.SetFormMode(this.GetMainFormControlSet(), formParams.FormMode, true, false);
			return true;
		}

		/// <summary>
		/// メインの状態機械（一覧名「Main」）を取得します。登録が無い時は null です。
		/// </summary>
		public virtual SELRIVANFormControlSet GetMainFormControlSet()
		{
			return (SELRIVANFormControlSet)this.FormControlSets["Main"];
		}

		/// <summary>
		/// フォームモードを設定します。
		/// </summary>
		/// <param name="set">フォームの状態機械</param>
		/// <param name="formMode">フォームモード</param>
		/// <param name="isForce">同じモードでも設定し直す場合 true</param>
		/// <param name="isRaiseEvent">OnChangeMode で他のコントロールへ波及させる場合 true</param>
		public virtual void SetFormMode(SELRIVANFormControlSet set, SELRIVANCommon.FormModeEnum formMode, bool isForce, bool isRaiseEvent)
		{
			if (!isForce && formMode == this._FormMode)
			{
				return;
			}

			this._FormMode = formMode;

			if (isRaiseEvent && OnChangeMode != null)
			{
				this.OnChangeMode(this, new SELRIVANFormControlChangeModeEventArgs(formMode));
			}
		}

		/// <summary>
		/// 権限チェックを行う（既定は許可、派生クラスで制限する）
		/// </summary>
		/// <param name="permissionName">権限名</param>
		/// <param name="codes">引数</param>
		/// <returns>許可(true) | 不許可(false)</returns>
		public virtual bool HasPermission(string permissionName, Hashtable codes)
		{
			return true;
		}

		/// <summary>
		/// 閉じることが可能かを取得する（処理中は閉じることが出来ない）
		/// </summary>
		public virtual bool CanClose()
		{
			return true;
		}

		/// <summary>
		/// 閉じることを許可する（強制的に閉じる前に呼ばれる）
		/// </summary>
		public virtual void SetCanCloseForm()
		{
		}

		/// <summary>
		/// ツールバーのマージ（コントロール自身のツールバーを持つ派生クラスで行う）
		/// </summary>
		/// <param name="manager">メインフォームのバーマネージャ</param>
		/// <param name="merge">マージする場合 true、解除する場合 false</param>
		public virtual void MergeToolbars(SELRIVANBarManager manager, bool merge)
		{
		}
		#endregion
	}
}
