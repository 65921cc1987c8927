/*
 * Pairs a Rank with a SystemInfo integer for system-screen security, as a protobuf-serializable
 * HwCommStruct. Its setters skip equal values, report accepted changes through SetChanged with the
 * old and new values, and then store the value.
 */
using sydetro.Type;
using ProtoBuf;
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace LibrarySolution
{
    /// <summary> [ProjectProperties - System] 프로젝트 사용자 보안 설정 정보</summary>
    [Serializable]
    [ProtoContract]
	public class SystemAuthRank : HwCommStruct
	{
	  #region Constructors
		public SystemAuthRank()
		{
			StructID = 43117;
			ProductID = "SmartDesigner";
			StructVariable = "SystemAuthRank";
			StructName = "ProjectData - [보안설정] - 시스템화면 보안등급 정보";
			StructDescription = "";
			Version = 1;

			UseDBAutomation = sydetro.Type.HwDBAutomation.None;
			TableName = "";
			UseHistory = false;
		}
	  #endregion

	  #region Propertys

			/// <summary>
			/// Both values default to 0 in their initializers and in InitProperty. Protobuf tags 1
			/// and 2 fix their serialized positions.
			/// </summary>
			private int _Rank = 0;

			[Category("")]
			[Description("")]
			[Localizable(true)]
			[Browsable(true)]
			[ProtoMember(1, IsRequired = true)]
			public int Rank
			{
				get { return _Rank; }
				set 
				{ 
				  if (_Rank != value)
				  {
				  if ( ChangeObjectDetail(_Rank, value) ) SetChanged("Rank", _Rank, value);
				  _Rank = value; 
				  }
				}
			}


			private int _SystemInfo = 0;

			[Category("")]
			[Description("")]
			[Localizable(true)]
			[Browsable(true)]
			[ProtoMember(2, IsRequired = true)]
			public int SystemInfo
			{
				get { return _SystemInfo; }
				set 
				{ 
				  if (_SystemInfo != value)
				  {
				  if ( ChangeObjectDetail(_SystemInfo, value) ) SetChanged("SystemInfo", _SystemInfo, value);
				  _SystemInfo = value; 
				  }
				}
			}

	  #endregion 

	  #region Methods

			/// <summary> INIT </summary>
			public override void InitProperty()
			{

				_Rank = 0;

				_SystemInfo = 0;


				// Called after both fields are zeroed directly, bypassing the setters.
				ClearChanged();
			}

			/// <summary> 프로퍼티 메이크 </summary>
			protected override void MakeProperty()
			{
				// Gathers property metadata for SystemAuthRank into AllProperty.
				AllProperty = COMMCODEINFO.GetPropertyInfo(typeof(SystemAuthRank));
			}

	  #endregion
	}
}
