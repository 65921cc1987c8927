/*
 * Holds the project's language settings for the vector-font and bitmap-font multilingual tables:
 * the language-and-font lists each table uses, the default language index, and an optional address
 * used for switching language. It also holds the font lists offered to objects. Setters skip equal
 * values, report through SetChanged when ChangeObjectDetail agrees, then store the value, with
 * list and address properties stored by reference. InitProperty creates each list with this object
 * as owner and routes its PropertiChange back into SetChanged, so edits inside a list are recorded
 * under that list's property name, and ClearChanged ends the reset.
 */
using sydetro.Type;
using ProtoBuf;
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace LibrarySolution
{
    /// <summary> [ProjectProperties - 언어설정] 설정 정보</summary>
    [Serializable]
    [ProtoContract]
	public class ResourceTableSetting : HwCommStruct
	{
	  #region Constructors
		/// <summary>
		/// This constructor sets only metadata; the list fields hold null from their initializers
		/// until InitProperty or a setter replaces them.
		/// </summary>
		public ResourceTableSetting()
		{
			StructID = 43124;
			ProductID = "SmartDesigner";
			StructVariable = "ResourceTableSetting";
			StructName = "ProjectData - [프로젝트 속성] - [언어설정]";
			StructDescription = "";
			Version = 1;

			UseDBAutomation = sydetro.Type.HwDBAutomation.None;
			TableName = "";
			UseHistory = false;
		}
	  #endregion

	  #region Propertys

			/// <summary>
			/// Null until InitProperty creates it or a list is assigned, so code reading this
			/// property before then must handle null.
			/// </summary>
			private HwCommList<LanguageInfo> _VectorFontTableLangInfos = null;

			[Category("")]
			[Description("벡터폰트 다국어 테이블에서 사용할 [언어(국가) + 폰트]를 설정.")]
			[Localizable(true)]
			[Browsable(true)]
			[ProtoMember(1, IsRequired = true)]
			public HwCommList<LanguageInfo> VectorFontTableLangInfos
			{
				get { return _VectorFontTableLangInfos; }
				set 
				{ 
				  if ( _VectorFontTableLangInfos != value )
				  {
				  if ( ChangeObjectDetail(_VectorFontTableLangInfos, value) ) SetChanged("VectorFontTableLangInfos", _VectorFontTableLangInfos, value);
				  // A list assigned here is stored as given. The PropertiChange hookup to
				  // SetChanged is made only in InitProperty, so edits inside a list set through
				  // this setter are not reported by this class's code.
				  _VectorFontTableLangInfos = value; 
				  }
				}
			}


			private HwCommList<LanguageInfo> _LangDisplayInputFont = null;

			[Category("")]
			[Description("문자 표시(입력) 오브젝트에서 '유니코드'사용 시, 설정 가능한 폰트 설정.")]
			[Localizable(true)]
			[Browsable(true)]
			[ProtoMember(2, IsRequired = true)]
			public HwCommList<LanguageInfo> LangDisplayInputFont
			{
				get { return _LangDisplayInputFont; }
				set 
				{ 
				  if ( _LangDisplayInputFont != value )
				  {
				  if ( ChangeObjectDetail(_LangDisplayInputFont, value) ) SetChanged("LangDisplayInputFont", _LangDisplayInputFont, value);
				  _LangDisplayInputFont = value; 
				  }
				}
			}


			private bool _UseDeviceLang = false;

			[Category("")]
			[Description("디바이스에 의한 언어 전환 사용여부")]
			[Localizable(true)]
			[Browsable(true)]
			[ProtoMember(3, IsRequired = true)]
			public bool UseDeviceLang
			{
				get { return _UseDeviceLang; }
				set 
				{ 
				  if (_UseDeviceLang != value)
				  {
				  if ( ChangeObjectDetail(_UseDeviceLang, value) ) SetChanged("UseDeviceLang", _UseDeviceLang, value);
				  _UseDeviceLang = value; 
				  }
				}
			}


			/// <summary>
			/// Starts null, and InitProperty resets it to null.
			/// </summary>
			private AddressData _LangDevice = null;

			[Category("")]
			[Description("벡터폰트 다국어테이블용 언어전환 디바이스")]
			[Localizable(true)]
			[Browsable(true)]
			[ProtoMember(4, IsRequired = true)]
			public AddressData LangDevice
			{
				get { return _LangDevice; }
				set 
				{ 
				  if ( _LangDevice != value )
				  {
				  if ( ChangeObjectDetail(_LangDevice, value) ) SetChanged("LangDevice", _LangDevice, value);
				  _LangDevice = value; 
				  }
				}
			}


			/// <summary>
			/// Defaults to 0, and the setter accepts any int value.
			/// </summary>
			private int _DefaultLanguageIndex = 0;

			[Category("")]
			[Description("기본 언어 설정 (벡터폰트 다국어 테이블용)")]
			[Localizable(true)]
			[Browsable(true)]
			[ProtoMember(5, IsRequired = true)]
			public int DefaultLanguageIndex
			{
				get { return _DefaultLanguageIndex; }
				set 
				{ 
				  if (_DefaultLanguageIndex != value)
				  {
				  if ( ChangeObjectDetail(_DefaultLanguageIndex, value) ) SetChanged("DefaultLanguageIndex", _DefaultLanguageIndex, value);
				  _DefaultLanguageIndex = value; 
				  }
				}
			}


			private HwCommList<LanguageInfo> _BitmapFontTableLangs = null;

			[Category("")]
			[Description("비트맵 폰트 다국어 테이블 정보 ( 언어(국가) + 폰트)")]
			[Localizable(true)]
			[Browsable(true)]
			[ProtoMember(6, IsRequired = true)]
			public HwCommList<LanguageInfo> BitmapFontTableLangs
			{
				get { return _BitmapFontTableLangs; }
				set 
				{ 
				  if ( _BitmapFontTableLangs != value )
				  {
				  if ( ChangeObjectDetail(_BitmapFontTableLangs, value) ) SetChanged("BitmapFontTableLangs", _BitmapFontTableLangs, value);
				  _BitmapFontTableLangs = value; 
				  }
				}
			}


			private HwCommList<LanguageInfo> _BitmapFontList = null;

			[Category("")]
			[Description("오브젝트에서 설정 가능한 비트맵폰트 설정 [언어(국가) + 폰트]")]
			[Localizable(true)]
			[Browsable(true)]
			[ProtoMember(7, IsRequired = true)]
			public HwCommList<LanguageInfo> BitmapFontList
			{
				get { return _BitmapFontList; }
				set 
				{ 
				  if ( _BitmapFontList != value )
				  {
				  if ( ChangeObjectDetail(_BitmapFontList, value) ) SetChanged("BitmapFontList", _BitmapFontList, value);
				  _BitmapFontList = value; 
				  }
				}
			}


			private int _BitmapFontDefaultLanguageIndex = 0;

			[Category("")]
			[Description("기본 언어 설정 (비트맵폰트 다국어 테이블용)")]
			[Localizable(true)]
			[Browsable(true)]
			[ProtoMember(8, IsRequired = true)]
			public int BitmapFontDefaultLanguageIndex
			{
				get { return _BitmapFontDefaultLanguageIndex; }
				set 
				{ 
				  if (_BitmapFontDefaultLanguageIndex != value)
				  {
				  if ( ChangeObjectDetail(_BitmapFontDefaultLanguageIndex, value) ) SetChanged("BitmapFontDefaultLanguageIndex", _BitmapFontDefaultLanguageIndex, value);
				  _BitmapFontDefaultLanguageIndex = value; 
				  }
				}
			}


			private AddressData _BitmapFontLangDevice = null;

			[Category("")]
			[Description("비트맵 폰트 다국어테이블용 언어전환 디바이스")]
			[Localizable(true)]
			[Browsable(true)]
			[ProtoMember(9, IsRequired = true)]
			public AddressData BitmapFontLangDevice
			{
				get { return _BitmapFontLangDevice; }
				set 
				{ 
				  if ( _BitmapFontLangDevice != value )
				  {
				  if ( ChangeObjectDetail(_BitmapFontLangDevice, value) ) SetChanged("BitmapFontLangDevice", _BitmapFontLangDevice, value);
				  _BitmapFontLangDevice = value; 
				  }
				}
			}


			private bool _UseBitmapFontDeviceLang = false;

			[Category("")]
			[Description("디바이스에 의한 언어 전환 사용여부")]
			[Localizable(true)]
			[Browsable(true)]
			[ProtoMember(10, IsRequired = true)]
			public bool UseBitmapFontDeviceLang
			{
				get { return _UseBitmapFontDeviceLang; }
				set 
				{ 
				  if (_UseBitmapFontDeviceLang != value)
				  {
				  if ( ChangeObjectDetail(_UseBitmapFontDeviceLang, value) ) SetChanged("UseBitmapFontDeviceLang", _UseBitmapFontDeviceLang, value);
				  _UseBitmapFontDeviceLang = value; 
				  }
				}
			}

	  #endregion 

	  #region Methods

			/// <summary> INIT </summary>
			public override void InitProperty()
			{

				// The list receives this object as owner. Its PropertiChange callback calls
				// SetChanged with the list as both old and new value, so an edit inside the list
				// is recorded under VectorFontTableLangInfos rather than as a list replacement.
				_VectorFontTableLangInfos = new HwCommList<LanguageInfo>( this );
				_VectorFontTableLangInfos.PropertiChange = ( ex ) => { SetChanged( "VectorFontTableLangInfos", _VectorFontTableLangInfos, _VectorFontTableLangInfos ); };

				_LangDisplayInputFont = new HwCommList<LanguageInfo>( this );
				_LangDisplayInputFont.PropertiChange = ( ex ) => { SetChanged( "LangDisplayInputFont", _LangDisplayInputFont, _LangDisplayInputFont ); };

				_UseDeviceLang = false;

				// Both language-switch addresses are reset to null, matching their initializers.
				_LangDevice = null;

				_DefaultLanguageIndex = 0;

				// The bitmap-font lists are wired the same way as the vector-font lists above,
				// each reporting under its own property name.
				_BitmapFontTableLangs = new HwCommList<LanguageInfo>( this );
				_BitmapFontTableLangs.PropertiChange = ( ex ) => { SetChanged( "BitmapFontTableLangs", _BitmapFontTableLangs, _BitmapFontTableLangs ); };

				_BitmapFontList = new HwCommList<LanguageInfo>( this );
				_BitmapFontList.PropertiChange = ( ex ) => { SetChanged( "BitmapFontList", _BitmapFontList, _BitmapFontList ); };

				_BitmapFontDefaultLanguageIndex = 0;

				_BitmapFontLangDevice = null;

				_UseBitmapFontDeviceLang = false;


				// Runs after the four new lists and their callbacks exist and every scalar is
				// reset.
				ClearChanged();
			}

			/// <summary> 프로퍼티 메이크 </summary>
			protected override void MakeProperty()
			{
				// Property metadata is gathered for ResourceTableSetting itself and stored in
				// AllProperty.
				AllProperty = COMMCODEINFO.GetPropertyInfo(typeof(ResourceTableSetting));
			}

	  #endregion
	}
}
