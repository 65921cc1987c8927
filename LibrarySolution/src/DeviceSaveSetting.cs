/*
 * Holds the project's storage-device choices for alarm, logging, recipe and screen data, each
 * paired with a pool-delete flag, plus where screen captures go, as a protobuf-serializable
 * HwCommStruct. Every property setter follows the same path: it ignores an unchanged value, asks
 * the inherited ChangeObjectDetail whether the change counts, reports it through SetChanged with
 * the old and new values, and then stores the new value. InitProperty resets every backing field
 * directly, bypassing the setters, and then calls ClearChanged. MakeProperty fills AllProperty
 * with property metadata gathered for this type.
 */
using sydetro.Type;
using ProtoBuf;
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace LibrarySolution
{
    /// <summary> [ProjectProperties - System] 장치 저장 설정 정보</summary>
    [Serializable]
    [ProtoContract]
	public class DeviceSaveSetting : HwCommStruct
	{
	  #region Constructors
		/// <summary>
		/// Sets only the inherited identification and persistence metadata; the property values
		/// come from the field initializers, which match what InitProperty assigns.
		/// </summary>
		public DeviceSaveSetting()
		{
			StructID = 43129;
			ProductID = "SmartDesigner";
			StructVariable = "DeviceSaveSetting";
			StructName = "ProjectData - [프로젝트 속성] -[저장 장치 사용 설정]";
			StructDescription = "[공통설정]-[프로젝트 속성]-[저장 장치 사용 설정]";
			Version = 1;

			UseDBAutomation = sydetro.Type.HwDBAutomation.None;
			TableName = "";
			UseHistory = false;
		}
	  #endregion

	  #region Propertys

			/// <summary>
			/// Each storage location starts at SaveDeviceType.None. The ProtoMember tag numbers 1
			/// to 9 on these properties fix the serialized layout, so changing or reusing a tag
			/// breaks reading data written with the old numbers.
			/// </summary>
			private SaveDeviceType _AlarmLocation = SaveDeviceType.None;

			[Category("")]
			[Description("1:사용안함, 2:USB메모리, 3:SD카드, 4:CF카드, 5:내부메모리, 6:FTP")]
			[Localizable(true)]
			[Browsable(true)]
			[ProtoMember(1, IsRequired = true)]
			public SaveDeviceType AlarmLocation
			{
				get { return _AlarmLocation; }
				set 
				{ 
				  // Equal values return early, so re-assigning the current value records nothing.
				  if (_AlarmLocation != value)
				  {
				  // SetChanged runs before the assignment, so it still sees the old value. The
				  // field is assigned on the next line even when ChangeObjectDetail returns false;
				  // in that case the change is stored but not reported.
				  if ( ChangeObjectDetail(_AlarmLocation, value) ) SetChanged("AlarmLocation", _AlarmLocation, value);
				  _AlarmLocation = value; 
				  }
				}
			}


			private bool _UseAlramPoolDelete = false;

			[Category("")]
			[Description("")]
			[Localizable(true)]
			[Browsable(true)]
			[ProtoMember(2, IsRequired = true)]
			public bool UseAlramPoolDelete
			{
				get { return _UseAlramPoolDelete; }
				set 
				{ 
				  if (_UseAlramPoolDelete != value)
				  {
				  if ( ChangeObjectDetail(_UseAlramPoolDelete, value) ) SetChanged("UseAlramPoolDelete", _UseAlramPoolDelete, value);
				  _UseAlramPoolDelete = value; 
				  }
				}
			}


			private SaveDeviceType _LoggingLocation = SaveDeviceType.None;

			[Category("")]
			[Description("")]
			[Localizable(true)]
			[Browsable(true)]
			[ProtoMember(3, IsRequired = true)]
			public SaveDeviceType LoggingLocation
			{
				get { return _LoggingLocation; }
				set 
				{ 
				  if (_LoggingLocation != value)
				  {
				  if ( ChangeObjectDetail(_LoggingLocation, value) ) SetChanged("LoggingLocation", _LoggingLocation, value);
				  _LoggingLocation = value; 
				  }
				}
			}


			private bool _UseLoggingPoolDelete = false;

			[Category("")]
			[Description("")]
			[Localizable(true)]
			[Browsable(true)]
			[ProtoMember(4, IsRequired = true)]
			public bool UseLoggingPoolDelete
			{
				get { return _UseLoggingPoolDelete; }
				set 
				{ 
				  if (_UseLoggingPoolDelete != value)
				  {
				  if ( ChangeObjectDetail(_UseLoggingPoolDelete, value) ) SetChanged("UseLoggingPoolDelete", _UseLoggingPoolDelete, value);
				  _UseLoggingPoolDelete = value; 
				  }
				}
			}


			private SaveDeviceType _RecipeLocation = SaveDeviceType.None;

			[Category("")]
			[Description("")]
			[Localizable(true)]
			[Browsable(true)]
			[ProtoMember(5, IsRequired = true)]
			public SaveDeviceType RecipeLocation
			{
				get { return _RecipeLocation; }
				set 
				{ 
				  if (_RecipeLocation != value)
				  {
				  if ( ChangeObjectDetail(_RecipeLocation, value) ) SetChanged("RecipeLocation", _RecipeLocation, value);
				  _RecipeLocation = value; 
				  }
				}
			}


			private bool _UseRecipePoolDelete = false;

			[Category("")]
			[Description("")]
			[Localizable(true)]
			[Browsable(true)]
			[ProtoMember(6, IsRequired = true)]
			public bool UseRecipePoolDelete
			{
				get { return _UseRecipePoolDelete; }
				set 
				{ 
				  if (_UseRecipePoolDelete != value)
				  {
				  if ( ChangeObjectDetail(_UseRecipePoolDelete, value) ) SetChanged("UseRecipePoolDelete", _UseRecipePoolDelete, value);
				  _UseRecipePoolDelete = value; 
				  }
				}
			}


			private SaveDeviceType _ScreenLocation = SaveDeviceType.None;

			[Category("")]
			[Description("")]
			[Localizable(true)]
			[Browsable(true)]
			[ProtoMember(7, IsRequired = true)]
			public SaveDeviceType ScreenLocation
			{
				get { return _ScreenLocation; }
				set 
				{ 
				  if (_ScreenLocation != value)
				  {
				  if ( ChangeObjectDetail(_ScreenLocation, value) ) SetChanged("ScreenLocation", _ScreenLocation, value);
				  _ScreenLocation = value; 
				  }
				}
			}


			private bool _UseScreenPoolDelete = false;

			[Category("")]
			[Description("")]
			[Localizable(true)]
			[Browsable(true)]
			[ProtoMember(8, IsRequired = true)]
			public bool UseScreenPoolDelete
			{
				get { return _UseScreenPoolDelete; }
				set 
				{ 
				  if (_UseScreenPoolDelete != value)
				  {
				  if ( ChangeObjectDetail(_UseScreenPoolDelete, value) ) SetChanged("UseScreenPoolDelete", _UseScreenPoolDelete, value);
				  _UseScreenPoolDelete = value; 
				  }
				}
			}


			/// <summary>
			/// Unlike the storage locations, the capture target defaults to
			/// ScreenOutputLocations.File rather than a None value, both here and in InitProperty.
			/// </summary>
			private ScreenOutputLocations _ScreenCaptureLoaction = ScreenOutputLocations.File;

			[Category("")]
			[Description("1:파일로 저장, 2:프린터 출력")]
			[Localizable(true)]
			[Browsable(true)]
			[ProtoMember(9, IsRequired = true)]
			public ScreenOutputLocations ScreenCaptureLoaction
			{
				get { return _ScreenCaptureLoaction; }
				set 
				{ 
				  if (_ScreenCaptureLoaction != value)
				  {
				  if ( ChangeObjectDetail(_ScreenCaptureLoaction, value) ) SetChanged("ScreenCaptureLoaction", _ScreenCaptureLoaction, value);
				  _ScreenCaptureLoaction = value; 
				  }
				}
			}

	  #endregion 

	  #region Methods

			/// <summary> INIT </summary>
			public override void InitProperty()
			{

				// Fields are written directly, so the reset itself makes no SetChanged calls.
				_AlarmLocation = SaveDeviceType.None;

				_UseAlramPoolDelete = false;

				_LoggingLocation = SaveDeviceType.None;

				_UseLoggingPoolDelete = false;

				_RecipeLocation = SaveDeviceType.None;

				_UseRecipePoolDelete = false;

				_ScreenLocation = SaveDeviceType.None;

				_UseScreenPoolDelete = false;

				_ScreenCaptureLoaction = ScreenOutputLocations.File;


				// Comes after every field assignment, so the reset values are what remains when
				// ClearChanged runs.
				ClearChanged();
			}

			/// <summary> 프로퍼티 메이크 </summary>
			protected override void MakeProperty()
			{
				// Reads property information for DeviceSaveSetting through
				// COMMCODEINFO.GetPropertyInfo and stores it in the inherited AllProperty. Passing
				// a different type here would describe the wrong properties.
				AllProperty = COMMCODEINFO.GetPropertyInfo(typeof(DeviceSaveSetting));
			}

	  #endregion
	}
}
