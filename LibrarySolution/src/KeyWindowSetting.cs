/*
 * Stores four integer key-window settings, KeyDec, KeyHex, KeyAscii and KeyReal, as a
 * protobuf-serializable HwCommStruct. Each setter skips equal values, reports a change through
 * SetChanged with the old and new value when ChangeObjectDetail agrees, and then stores the value.
 * InitProperty zeroes all four fields without the setters and calls ClearChanged.
 */
using sydetro.Type;
using ProtoBuf;
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace LibrarySolution
{
    /// <summary> [ProjectProperties - System] 프로젝트  설정 정보</summary>
    [Serializable]
    [ProtoContract]
	public class KeyWindowSetting : HwCommStruct
	{
	  #region Constructors
		/// <summary>
		/// Only metadata is set here; the four values start at 0 from their initializers, the same
		/// values InitProperty writes.
		/// </summary>
		public KeyWindowSetting()
		{
			StructID = 43119;
			ProductID = "SmartDesigner";
			StructVariable = "KeyWindowSetting";
			StructName = "ProjectData - [프로젝트 속성] - [키윈도우 설정]";
			StructDescription = "[공통설정]-[프로젝트 속성]-[키윈도우 설정]";
			Version = 1;

			UseDBAutomation = sydetro.Type.HwDBAutomation.None;
			TableName = "";
			UseHistory = false;
		}
	  #endregion

	  #region Propertys

			/// <summary>
			/// Protobuf tags 1 to 4, all required, fix the serialized layout of these four values,
			/// so renumbering them breaks data already serialized.
			/// </summary>
			private int _KeyDec = 0;

			[Category("")]
			[Description("")]
			[Localizable(true)]
			[Browsable(true)]
			[ProtoMember(1, IsRequired = true)]
			public int KeyDec
			{
				get { return _KeyDec; }
				set 
				{ 
				  if (_KeyDec != value)
				  {
				  // The old value is passed before the field is overwritten. When
				  // ChangeObjectDetail returns false, the new value is still stored, just not
				  // reported.
				  if ( ChangeObjectDetail(_KeyDec, value) ) SetChanged("KeyDec", _KeyDec, value);
				  _KeyDec = value; 
				  }
				}
			}


			private int _KeyHex = 0;

			[Category("")]
			[Description("")]
			[Localizable(true)]
			[Browsable(true)]
			[ProtoMember(2, IsRequired = true)]
			public int KeyHex
			{
				get { return _KeyHex; }
				set 
				{ 
				  if (_KeyHex != value)
				  {
				  if ( ChangeObjectDetail(_KeyHex, value) ) SetChanged("KeyHex", _KeyHex, value);
				  _KeyHex = value; 
				  }
				}
			}


			private int _KeyAscii = 0;

			[Category("")]
			[Description("")]
			[Localizable(true)]
			[Browsable(true)]
			[ProtoMember(3, IsRequired = true)]
			public int KeyAscii
			{
				get { return _KeyAscii; }
				set 
				{ 
				  if (_KeyAscii != value)
				  {
				  if ( ChangeObjectDetail(_KeyAscii, value) ) SetChanged("KeyAscii", _KeyAscii, value);
				  _KeyAscii = value; 
				  }
				}
			}


			private int _KeyReal = 0;

			[Category("")]
			[Description("")]
			[Localizable(true)]
			[Browsable(true)]
			[ProtoMember(4, IsRequired = true)]
			public int KeyReal
			{
				get { return _KeyReal; }
				set 
				{ 
				  if (_KeyReal != value)
				  {
				  if ( ChangeObjectDetail(_KeyReal, value) ) SetChanged("KeyReal", _KeyReal, value);
				  _KeyReal = value; 
				  }
				}
			}

	  #endregion 

	  #region Methods

			/// <summary> INIT </summary>
			public override void InitProperty()
			{

				_KeyDec = 0;

				_KeyHex = 0;

				_KeyAscii = 0;

				_KeyReal = 0;


				// Runs after all four fields are zeroed directly.
				ClearChanged();
			}

			/// <summary> 프로퍼티 메이크 </summary>
			protected override void MakeProperty()
			{
				AllProperty = COMMCODEINFO.GetPropertyInfo(typeof(KeyWindowSetting));
			}

	  #endregion
	}
}
