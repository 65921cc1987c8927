/*
 * Holds the settings of one flow alarm entry: the watched device with either a bit state or a word
 * condition, the text colors, a language table index, the sound settings and a user condition
 * script key. Every property setter reports a real change to the base class change tracking before
 * it stores the new value. The two colors reach protobuf data only through private int ARGB
 * properties. InitProperty restores the defaults and clears the change record, and MakeProperty
 * fills AllProperty for this type.
 */
using sydetro.Type;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows;
using System.Windows.Media;

using ProtoBuf;

namespace LibrarySolution
{
    /// <summary>
    /// The ProtoMember numbers 1 to 8 identify fields in stored protobuf data, so renumbering or
    /// reusing one breaks reading of existing data. IsRequired = true makes protobuf-net write a
    /// value even when it equals the default.
    /// </summary>
    [Serializable]
    [ProtoContract()]
    public class FlowAlarmItem: HwCommStruct
    {
        public FlowAlarmItem()
        {
            // These base class fields only describe the structure: its ID, names and version.
            // Database automation and history are both off, so no table name is set.
            StructID = 43044;
            ProductID = "SmartDesigner";
            StructVariable = "FlowAlarmItem";
            StructName = "흐름 알람 함목";
            StructDescription = "";
            Version = 1;
            UseDBAutomation = HwDBAutomation.NotUse;
            TableName = "";
            UseHistory = false;
        }


		private AddressData _Device = null;
        [Category("")]
        [Description("디바이스 타입이 '비트'일 경우만 사용 (워드 디바이스 정보는 NumberTranser�")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoMember(1, IsRequired = true)]
        public AddressData Device
        {
            get { return _Device;}
            set
            {
                if (_Device != value)
                {
                    // The change is reported only when ChangeObjectDetail(old, new) returns true,
                    // but the field is assigned either way. SetChanged runs before the assignment
                    // so it still receives the old value.
                    if (ChangeObjectDetail(_Device, value)) SetChanged("Device", _Device, value);
                    _Device = value;
                }
            }
        }



		/// <summary>
		/// According to the Description attributes, isBitOn applies to bit devices and Condition
		/// applies to word devices. The class stores and serializes both and never looks at Device
		/// to choose between them.
		/// </summary>
		private bool _isBitOn = true;
        [Category("")]
        [Description("")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoMember(2, IsRequired = true)]
        public bool isBitOn
        {
            get { return _isBitOn;}
            set
            {
                if (_isBitOn != value)
                {
                    if (ChangeObjectDetail(_isBitOn, value)) SetChanged("isBitOn", _isBitOn, value);
                    _isBitOn = value;
                }
            }
        }



		private NumberTranser _Condition = null;
        [Category("")]
        [Description("'디바이스 타입:워드' 일 경우에만 사용")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoMember(3, IsRequired = true)]
        public NumberTranser Condition
        {
            get { return _Condition;}
            set
            {
                if (_Condition != value)
                {
                    if (ChangeObjectDetail(_Condition, value)) SetChanged("Condition", _Condition, value);
                    _Condition = value;
                }
            }
        }



		/// <summary>
		/// This property has no ProtoMember tag of its own, so it is saved and loaded only through
		/// TextForeColorSerialized below.
		/// </summary>
		private System.Drawing.Color _TextForeColor = System.Drawing.Color.White;
        [Category("")]
        [Description("벡터 및 비트맵 공통 사용")]
        [Localizable(true)]
        [Browsable(true)]
        public System.Drawing.Color TextForeColor
        {
            get { return _TextForeColor;}
            set
            {
                if (_TextForeColor != value)
                {
                    if (ChangeObjectDetail(_TextForeColor, value)) SetChanged("TextForeColor", _TextForeColor, value);
                    _TextForeColor = value;
                }
            }
        }
		/// <summary>
        /// 수행 순간에 직렬화 처리를 하도록 처리합니다.
        /// </summary>
        [ProtoMember(4, IsRequired = true)]
        int TextForeColorSerialized {
            // ToArgb packs alpha, red, green and blue into one int. The default White is
            // 0xFFFFFFFF, which is -1 as an int, and Transparent is 0x00FFFFFF, which is 16777215.
            get { return TextForeColor.ToArgb(); }
            // Loading assigns through the public setter, so a deserialized color passes the same
            // change check. FromArgb returns an unnamed color, and Color's == does not treat it as
            // equal to a named color with the same ARGB.
            set {  TextForeColor = System.Drawing.Color.FromArgb(value); }
        }


		private System.Drawing.Color _TextBackColor = System.Drawing.Color.Transparent;
        [Category("")]
        [Description("벡터 및 비트맵 공통 사용")]
        [Localizable(true)]
        [Browsable(true)]
        public System.Drawing.Color TextBackColor
        {
            get { return _TextBackColor;}
            set
            {
                if (_TextBackColor != value)
                {
                    if (ChangeObjectDetail(_TextBackColor, value)) SetChanged("TextBackColor", _TextBackColor, value);
                    _TextBackColor = value;
                }
            }
        }
		/// <summary>
        /// 수행 순간에 직렬화 처리를 하도록 처리합니다.
        /// </summary>
        [ProtoMember(5, IsRequired = true)]
        int TextBackColorSerialized {
            get { return TextBackColor.ToArgb(); }
            set {  TextBackColor = System.Drawing.Color.FromArgb(value); }
        }


		private int _LangTableIndex = -1;
        [Category("")]
        [Description("다국어 테이블의 행의 인덱스 번호")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoMember(6, IsRequired = true)]
        public int LangTableIndex
        {
            get { return _LangTableIndex;}
            set
            {
                if (_LangTableIndex != value)
                {
                    if (ChangeObjectDetail(_LangTableIndex, value)) SetChanged("LangTableIndex", _LangTableIndex, value);
                    _LangTableIndex = value;
                }
            }
        }



		/// <summary>
		/// Neither the constructor nor InitProperty creates a FlowAlarmSound, so SoundInfo stays
		/// null until one is assigned.
		/// </summary>
		private FlowAlarmSound _SoundInfo = null;
        [Category("")]
        [Description("")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoMember(7, IsRequired = true)]
        public FlowAlarmSound SoundInfo
        {
            get { return _SoundInfo;}
            set
            {
                if (_SoundInfo != value)
                {
                    if (ChangeObjectDetail(_SoundInfo, value)) SetChanged("SoundInfo", _SoundInfo, value);
                    _SoundInfo = value;
                }
            }
        }



		private int _UserConditionScriptKey = 0;
        [Category("")]
        [Description("")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoMember(8, IsRequired = true)]
        public int UserConditionScriptKey
        {
            get { return _UserConditionScriptKey;}
            set
            {
                if (_UserConditionScriptKey != value)
                {
                    if (ChangeObjectDetail(_UserConditionScriptKey, value)) SetChanged("UserConditionScriptKey", _UserConditionScriptKey, value);
                    _UserConditionScriptKey = value;
                }
            }
        }



		/// <summary>
		/// Writes the fields directly instead of going through the properties, so no SetChanged
		/// call happens during the reset. The values match the field initializers.
		/// </summary>
		public override void InitProperty()
        {
            _Device = null ;
            _isBitOn = true ;
            _Condition = null ;
            _TextForeColor = System.Drawing.Color.White ;
            _TextBackColor = System.Drawing.Color.Transparent ;
            _LangTableIndex = -1 ;
            _SoundInfo = null ;
            _UserConditionScriptKey = 0 ;
            // Runs last, so the change record is empty once the defaults are in place.
            ClearChanged();
        }

        protected override void MakeProperty()
        {
            // Passes this exact type, so AllProperty describes FlowAlarmItem's own properties.
            AllProperty = COMMCODEINFO.GetPropertyInfo(typeof(FlowAlarmItem));
        }
    }
}
