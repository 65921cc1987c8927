/*
 * Holds one user's security data as a protobuf-serializable HwCommStruct: a user ID and password,
 * the rank list, the screen authorization rank, and flags for system-screen access, secret user
 * and authentication. Setters skip equal values, pass the old and new values to SetChanged when
 * ChangeObjectDetail agrees, and then store the value. InitProperty resets fields directly, builds
 * the rank list with its change callback and ends with ClearChanged. Its defaults differ from the
 * field initializers for SecretUser and UseAuth.
 */
using sydetro.Type;
using ProtoBuf;
using System;
using System.ComponentModel;

namespace LibrarySolution
{
    /// <summary> [ProjectProperties - System] 보안설정 정보</summary>
    [Serializable]
    [ProtoContract]
	public class UserData : HwCommStruct
	{
	  #region Constructors
		public UserData()
		{
			StructID = 43116;
			ProductID = "SmartDesigner";
			StructVariable = "UserData";
			StructName = "ProjectData - 권한 설정 - 사용자정보";
			StructDescription = "[공통설정]-[프로젝트 속성]-[보안설정]";
			Version = 1;

			UseDBAutomation = sydetro.Type.HwDBAutomation.None;
			TableName = "";
			UseHistory = false;
		}
	  #endregion

	  #region Propertys

			private bool _SystemScreen = false;

			[Category("")]
			[Description("")]
			[Localizable(true)]
			[Browsable(true)]
			[ProtoMember(1, IsRequired = true)]
			public bool SystemScreen
			{
				get { return _SystemScreen; }
				set 
				{ 
				  if (_SystemScreen != value)
				  {
				  if ( ChangeObjectDetail(_SystemScreen, value) ) SetChanged("SystemScreen", _SystemScreen, value);
				  _SystemScreen = value; 
				  }
				}
			}


			/// <summary>
			/// The initializer is true but InitProperty sets false, so the value seen depends on
			/// whether InitProperty has run.
			/// </summary>
			private bool _SecretUser = true;

			[Category("")]
			[Description("")]
			[Localizable(true)]
			[Browsable(true)]
			[ProtoMember(2, IsRequired = true)]
			public bool SecretUser
			{
				get { return _SecretUser; }
				set 
				{ 
				  if (_SecretUser != value)
				  {
				  if ( ChangeObjectDetail(_SecretUser, value) ) SetChanged("SecretUser", _SecretUser, value);
				  _SecretUser = value; 
				  }
				}
			}


			private string _UserID = "";

			[Category("")]
			[Description("")]
			[Localizable(true)]
			[Browsable(true)]
			[ProtoMember(3, IsRequired = true)]
			public string UserID
			{
				get { return _UserID; }
				set 
				{ 
				// String != compares contents, so assigning an equal string is skipped.
				if ( _UserID != value )
				{
				  if ( ChangeObjectDetail(_UserID, value) ) SetChanged("UserID", _UserID, value);
				  _UserID = value; 
				}
				}
			}


			private string _Password = "";

			[Category("")]
			[Description("")]
			[Localizable(true)]
			[Browsable(true)]
			[ProtoMember(4, IsRequired = true)]
			public string Password
			{
				get { return _Password; }
				set 
				{ 
				if ( _Password != value )
				{
				  if ( ChangeObjectDetail(_Password, value) ) SetChanged("Password", _Password, value);
				  _Password = value; 
				}
				}
			}


			/// <summary>
			/// Null until InitProperty creates it or a list is assigned. A list passed to the
			/// setter does not get the PropertiChange callback that InitProperty attaches.
			/// </summary>
			private HwCommList<RankList> _RankList = null;

			[Category("")]
			[Description("")]
			[Localizable(true)]
			[Browsable(true)]
			[ProtoMember(5, IsRequired = true)]
			public HwCommList<RankList> RankList
			{
				get { return _RankList; }
				set 
				{ 
				  if ( _RankList != value )
				  {
				  if ( ChangeObjectDetail(_RankList, value) ) SetChanged("RankList", _RankList, value);
				  _RankList = value; 
				  }
				}
			}


			/// <summary>
			/// The initializer is false, while InitProperty sets true.
			/// </summary>
			private bool _UseAuth = false;

			[Category("")]
			[Description("")]
			[Localizable(true)]
			[Browsable(true)]
			[ProtoMember(6, IsRequired = true)]
			public bool UseAuth
			{
				get { return _UseAuth; }
				set 
				{ 
				  if (_UseAuth != value)
				  {
				  if ( ChangeObjectDetail(_UseAuth, value) ) SetChanged("UseAuth", _UseAuth, value);
				  _UseAuth = value; 
				  }
				}
			}


			/// <summary>
			/// Starts at 1, not 0, both here and in InitProperty.
			/// </summary>
			private int _ScreenAuthRank = 1;

			[Category("")]
			[Description("")]
			[Localizable(true)]
			[Browsable(true)]
			[ProtoMember(7, IsRequired = true)]
			public int ScreenAuthRank
			{
				get { return _ScreenAuthRank; }
				set 
				{ 
				  if (_ScreenAuthRank != value)
				  {
				  if ( ChangeObjectDetail(_ScreenAuthRank, value) ) SetChanged("ScreenAuthRank", _ScreenAuthRank, value);
				  _ScreenAuthRank = value; 
				  }
				}
			}

	  #endregion 

	  #region Methods

			/// <summary> INIT </summary>
			public override void InitProperty()
			{

				_SystemScreen = false;

				_SecretUser = false;

				_UserID = "";

				_Password = "";

				// The new list is owned by this object. Each PropertiChange it raises is recorded
				// as a RankList change, with the list passed as both old and new value.
				_RankList = new HwCommList<LibrarySolution.RankList>( this );
				_RankList.PropertiChange = ( ex ) => { SetChanged( "RankList", _RankList, _RankList ); };

				_UseAuth = true;

				_ScreenAuthRank = 1;


				// Comes after all resets, so the fresh state is what remains when ClearChanged
				// runs.
				ClearChanged();
			}

			/// <summary> 프로퍼티 메이크 </summary>
			protected override void MakeProperty()
			{
				AllProperty = COMMCODEINFO.GetPropertyInfo(typeof(UserData));
			}

	  #endregion
	}
}
