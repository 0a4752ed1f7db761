/*
 * Holds only string constants, grouped by region into class, method, .NET type, field, permission,
 * role, window setting, argument, path and clipboard format names, plus one method that returns
 * false. Every value is a const, so the compiler copies it into each assembly that refers to it,
 * and a change here reaches those assemblies only after they are rebuilt. Some strings repeat
 * across groups, such as "admin" as both a permission and a role, and "SELRIVANAdmin" as both a
 * path and a common value.
 */
namespace SELRIVAN.Commons.ElreVel.Commons {
	///<summary>MBC用定数定義クラス</summary>

	public class SELRIVANAppDef {

		#region 標準クラス名
		/// <summary>MBCSETTINGS_CLASS</summary>
		public const string MBCSETTINGS_CLASS = "SELRIVANSettings";

		/// <summary>MBCDBCOMMON_CLASS</summary>
		public const string MBCDBCOMMON_CLASS = "MBCDBCommon";

		/// <summary>FILECOMMON_CLASS</summary>
		public const string FILECOMMON_CLASS = "FileCommon";

		/// <summary>LOGSERVICE_CLASS</summary>
		public const string LOGSERVICE_CLASS = "LogService";

		/// <summary>IMBCSETTINGRULE_CLASS</summary>
		public const string IMBCSETTINGRULE_CLASS = "IMBCSettingRule";

		/// <summary>サーバ側クラス用</summary>
		public const string USERAUTHSERVICE_CLASS = "UserAuthService";
		/// <summary>
		/// Values in this region hold only the short class name, with no namespace.
		/// </summary>
		public const string UNIVERSALSERVICE_CLASS = "UniversalService";

		/// <summary>クライアント側クラス用</summary>
		public const string SEQUENCELOCALDATASET_CLASS = "SequenceLocalDataSet";
		/// <summary>
		/// Each sequence entity has a data set name paired with a rule name, and the detail pair on
		/// the next two lines follows the same pattern.
		/// </summary>
		public const string SEQUENCELOCALRULE_CLASS = "SequenceLocalRule";
		public const string SEQUENCEDETAILLOCALDATASET_CLASS = "SequenceDetailLocalDataSet";
		public const string SEQUENCEDETAILLOCALRULE_CLASS = "SequenceDetailLocalRule";
		public const string MAINFORM_CLASS = "MainForm";
		public const string MAINMENUFORM_CLASS = "MainMenuForm";
		public const string ABOUTBOXFORM_CLASS = "AboutBoxForm";
		/// <summary>
		/// These grid tool form names also carry the "SELRIVAN" prefix in their values, unlike the
		/// constant names.
		/// </summary>
		public const string MBCGRIDCOPYTOOLFORM_CLASS = "SELRIVANGridCopyToolForm";
		public const string MBCGRIDPASTETOOLFORM_CLASS = "SELRIVANGridPasteToolForm";

		#endregion

		#region 標準メソッド名
		///<summary>サーバ側クラスメソッド名</summary>
		public const string OPEN_METHOD = "Open";
		/// <summary>
		/// A second region with the same title appears further down for list and user data methods,
		/// so check both before adding a method name.
		/// </summary>
		public const string CLOSE_METHOD = "Close";
		public const string ABORT_METHOD = "Abort";
		public const string GETUSERAUTHSERVICE_METHOD = "GetUserAuthService";
		public const string STARTDOWNLOADFILE_METHOD = "StartDownloadFile";
		public const string DOWNLOADFILE_METHOD = "DownloadFile";
		public const string ENDDOWNLOADFILE_METHOD = "EndDownloadFile";
		public const string CREATEDIRECTORY_METHOD = "CreateDirectory";
		public const string DELETEFILE_METHOD = "DeleteFile";

		#endregion

		#region 標準型、データ型
		///<summary>標準型</summary>
		public const string DECIMAL_TYPE = "Decimal";
		/// <summary>
		/// These equal the Type.Name of System.Decimal, System.Boolean and System.DateTime, not the
		/// C# keywords decimal and bool.
		/// </summary>
		public const string BOOLEAN_TYPE = "Boolean";
		public const string DATETIME_TYPE = "DateTime";

		#endregion

		#region 標準フィールド名
		///<summary>標準フィールド名</summary>
		public const string CODES_FIELD = "Codes";
		public const string ISMDICHILD_FIELD = "IsMdiChild";
		public const string ISSINGLEINSTANCE_FIELD = "IsSingleInstance";
		/// <summary>
		/// The Create and Update fields come as matching sets of date, user, IP and host that
		/// differ only by prefix.
		/// </summary>
		public const string CREATEDATE_FIELD = "CreateDate";
		public const string CREATEBY_FIELD = "CreateBy";
		public const string CREATEIP_FIELD = "CreateIP";
		public const string CREATEHOST_FIELD = "CreateHost";
		public const string UPDATEDATE_FIELD = "UpdateDate";
		public const string UPDATEBY_FIELD = "UpdateBy";
		public const string UPDATEIP_FIELD = "UpdateIP";
		public const string UPDATEHOST_FIELD = "UpdateHost";

		#endregion

		#region 標準メソッド名
		///<summary>標準メソッド名</summary>
		public const string GETLISTDATA_METHOD = "GetListData";
		public const string SETNEWNUMBER_METHOD = "SetNewNumber";
		public const string USERADDDATA_METHOD = "UserAddData";
		public const string USERUPDATEDATA_METHOD = "UserUpdateData";
		public const string USERDELETEDATA_METHOD = "UserDeleteData";
		public const string USERUPDATELISTDATA_METHOD = "UserUpdateListData";
		public const string USEROTHERMETHOD_METHOD = "UserOtherMethod";

		#endregion

		#region 標準権限名
		///<summary>標準権限名</summary>
		public const string ADMIN_PERMISSION_VALUE = "admin";
		public const string CDADMIN_PERMISSION_VALUE = "cdadmin";
		public const string MANAGER_PERMISSION_VALUE = "manager";
		/// <summary>
		/// Two permission strings differ from their role counterparts below: the permissions are
		/// "write" and "read", while the roles are "writer" and "reader". Guest exists only as a
		/// permission.
		/// </summary>
		public const string WRITE_PERMISSION_VALUE = "write";
		public const string READ_PERMISSION_VALUE = "read";
		public const string GUEST_PERMISSION_VALUE = "guest";
		#endregion
		#region ウィンドウ設定名
		///<summary>ウィンドウ設定名</summary>
		public const string WINDOW_SETTINGS_SETTING = "WindowSettings";
		public const string WINDOW_SCREENNO_SETTING = "WindowScreenNo";
		public const string WINDOW_STATE_SETTING = "WindowState";
		/// <summary>
		/// The position and size keys are the bare words X, Y, Height and Width, unlike the
		/// Window-prefixed keys above them.
		/// </summary>
		public const string WINDOW_X_SETTING = "X";
		public const string WINDOW_Y_SETTING = "Y";
		public const string WINDOW_HEIGHT_SETTING = "Height";
		public const string WINDOW_WIDTH_SETTING = "Width";
		public const string FORMSKININFO_SETTING = "FormSkin";
		#endregion

		#region ロール権限名
		///<summary>ロール名</summary>
		public const string ADMIN_ROLE = "admin";
		public const string CDADMIN_ROLE = "cdadmin";
		public const string MANAGER_ROLE = "manager";
		/// <summary>
		/// Only admin, cdadmin and manager hold the same strings as the permission values, so
		/// comparing a role string with a permission string can match for those three only.
		/// </summary>
		public const string WRITER_ROLE = "writer";
		public const string READER_ROLE = "reader";
		#endregion

		#region サブルーチン引数名
		/// <summary>
		/// The value begins "SELRIVAN" while the name says SELRIVAN; lookups match on the value, so
		/// keep it as it stands.
		/// </summary>
		public const string MBCADDINFO_FIELD = "SELRIVANAddInfo";
		public const string SENDER_FIELD = "Sender";
		public const string WORKER_FIELD = "Worker";
		public const string FORMNAME_FIELD = "FormName";
		public const string FORMMODE_FIELD = "FormMode";
		public const string BINDINGSOURCE_FIELD = "BindingSource";
		public const string DATASET_FIELD = "DataSet";
		public const string DATAROW_FIELD = "DataRow";
		/// <summary>
		/// DATAROW2_FIELD is its own key, so a second row can be stored next to the one under
		/// DATAROW_FIELD without replacing it.
		/// </summary>
		public const string DATAROW2_FIELD = "DataRow2";
		public const string DATALIST_FIELD = "DataList";
		public const string PARENTROW_FIELD = "ParentRow";
		public const string OVERRIDE_FIELD = "Override";
		public const string ARGS_FIELD = "Args";
		public const string RESULT_FIELD = "Result";
		public const string ADDRESULT_FIELD = "AddResult";
		public const string UPDATERESULT_FIELD = "UpdateResult";
		public const string DELETERESULT_FIELD = "DeleteResult";
		public const string EXCEPTION_FIELD = "Exception";
		/// <summary>
		/// Like MBCADDINFO_FIELD, this value carries the SELRIVAN prefix that its constant name
		/// lacks.
		/// </summary>
		public const string MBCFORMCONTROLSET_FIELD = "SELRIVANFormControlSet";
		public const string FILELIST_FIELD = "FileList";
		public const string VERSION_FIELD = "Version";
		public const string DOCKPANEL_FIELD = "DockPanel";
		public const string CONNECTION_FIELD = "Connection";
		public const string TRANSACTION_FIELD = "Transaction";

		#endregion

		#region パス名
		///<summary>パス名</summary>
		public const string SKIPINITAPPLICATION_PATH = "SkipInitApplication";
		public const string APPDATAFOLDER_PATH = "AppDataFolder";
		/// <summary>
		/// Holds the same string as MBCADMIN_VALUE below, so changing one without the other makes
		/// them differ.
		/// </summary>
		public const string MBCADMIN_PATH = "SELRIVANAdmin";

		#endregion

		#region MBC共通変数
		public const string MBCADMIN_VALUE = "SELRIVANAdmin";

		#endregion
		#region クリップボード関連
		/// <summary>
		/// These are the Windows shell clipboard format names for virtual files: the W form is the
		/// Unicode file descriptor, and FileContents carries each file's data.
		/// </summary>
		public const string FILEGROUPDESCRIPTOR_CLASS = "FileGroupDescriptor";
		public const string FILEGROUPDESCRIPTORW_CLASS = "FileGroupDescriptorW";
		public const string FILECONTENTS_CLASS = "FileContents";
		#endregion
		/// <summary>
		/// Always returns false and reads no state, but it is an instance method, so a caller needs
		/// a SELRIVANAppDef object to call it.
		/// </summary>
		public bool IsSELRIVANAdminRegistory() {
			return false;
		} // end of IsSELRIVANAdminRegistory method
	} // SELRIVANAppDef Class
} // end of namespace
