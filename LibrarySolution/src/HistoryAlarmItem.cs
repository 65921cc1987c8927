/*
 * Holds one item of a history alarm list. It stores the device whose state raises the alarm, with
 * either a bit state or a word condition, a detail window screen number, a string number into the
 * list's string table, a device for the occurrence count, the alarm text and a user condition
 * script key. Its setters, reset and property list loading follow the same pattern as the other
 * structures here: InitProperty writes the defaults directly and then clears the change record.
 */
using sydetro.Type;
using System;
using System.ComponentModel;
using System.Windows;

using ProtoBuf;

namespace LibrarySolution
{
    [Serializable]
    [ProtoContract()]
    public class HistoryAlarmItem: HwCommStruct
    {
        public HistoryAlarmItem()
        {
            // This is identity metadata only. No database table or history is used for this
            // structure.
            StructID = 43050;
            ProductID = "SmartDesigner";
            StructVariable = "HistoryAlarmItem";
            StructName = "ProjectData - 이력알람목록 - 알람항목(item)";
            StructDescription = "";
            Version = 1;
            UseDBAutomation = HwDBAutomation.NotUse;
            TableName = "";
            UseHistory = false;
        }


		private AddressData _AlarmItemAddress = null;
        [Category("")]
        [Description("")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoMember(1, IsRequired = true)]
        public AddressData AlarmItemAddress
        {
            get { return _AlarmItemAddress;}
            set
            {
                if (_AlarmItemAddress != value)
                {
                    // Reported only when ChangeObjectDetail agrees, but the new address is stored
                    // either way.
                    if (ChangeObjectDetail(_AlarmItemAddress, value)) SetChanged("AlarmItemAddress", _AlarmItemAddress, value);
                    _AlarmItemAddress = value;
                }
            }
        }



		/// <summary>
		/// According to the Description attributes, isBitOn is for bit devices and Condition is for
		/// word devices. Nothing here checks AlarmItemAddress to enforce this, and both are always
		/// serialized.
		/// </summary>
		private bool _isBitOn = true;
        [Category("")]
        [Description("'디바이스 타입 : 비트'일 경우에만 사용.")]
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
        [Description("'디바이스 타입 : 워드'일 경우에만 사용.")]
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
		/// Stored as given, with no range check. It defaults to 0.
		/// </summary>
		private int _WindowScreenNumber = 0;
        [Category("")]
        [Description("'상세 윈도우 보기'의 윈도우 화면 번호")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoMember(4, IsRequired = true)]
        public int WindowScreenNumber
        {
            get { return _WindowScreenNumber;}
            set
            {
                if (_WindowScreenNumber != value)
                {
                    if (ChangeObjectDetail(_WindowScreenNumber, value)) SetChanged("WindowScreenNumber", _WindowScreenNumber, value);
                    _WindowScreenNumber = value;
                }
            }
        }



		/// <summary>
		/// Starts at 1 rather than 0, and InitProperty restores 1. The other int fields in this
		/// class default to 0.
		/// </summary>
		private int _StringNumber = 1;
        [Category("")]
        [Description("알람목록에 설정된 문자열 테이블에 설정된 문자열 번호.")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoMember(5, IsRequired = true)]
        public int StringNumber
        {
            get { return _StringNumber;}
            set
            {
                if (_StringNumber != value)
                {
                    if (ChangeObjectDetail(_StringNumber, value)) SetChanged("StringNumber", _StringNumber, value);
                    _StringNumber = value;
                }
            }
        }



		/// <summary>
		/// This is separate from AlarmItemAddress. According to its Description it holds the alarm
		/// occurrence count, but this class only stores the address.
		/// </summary>
		private AddressData _AlarmOcurrenceCountAddress = null;
        [Category("")]
        [Description("알람 발생 횟수를 저장하는 디바이스")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoMember(6, IsRequired = true)]
        public AddressData AlarmOcurrenceCountAddress
        {
            get { return _AlarmOcurrenceCountAddress;}
            set
            {
                if (_AlarmOcurrenceCountAddress != value)
                {
                    if (ChangeObjectDetail(_AlarmOcurrenceCountAddress, value)) SetChanged("AlarmOcurrenceCountAddress", _AlarmOcurrenceCountAddress, value);
                    _AlarmOcurrenceCountAddress = value;
                }
            }
        }



		/// <summary>
		/// Defaults to null, and InitProperty restores null, so code that reads it must handle a
		/// missing string.
		/// </summary>
		private string _AlarmString = null;
        [Category("")]
        [Description("")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoMember(7, IsRequired = true)]
        public string AlarmString
        {
            get { return _AlarmString;}
            set
            {
                if (_AlarmString != value)
                {
                    if (ChangeObjectDetail(_AlarmString, value)) SetChanged("AlarmString", _AlarmString, value);
                    _AlarmString = value;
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
		/// Writes all eight fields directly, using the same values as their initializers, so the
		/// reset produces no SetChanged calls.
		/// </summary>
		public override void InitProperty()
        {
            _AlarmItemAddress = null ;
            _isBitOn = true ;
            _Condition = null ;
            _WindowScreenNumber = 0 ;
            _StringNumber = 1 ;
            _AlarmOcurrenceCountAddress = null ;
            _AlarmString = null ;
            _UserConditionScriptKey = 0 ;
            ClearChanged();
        }

        protected override void MakeProperty()
        {
            // Passes this exact type, so AllProperty lists HistoryAlarmItem's own properties.
            AllProperty = COMMCODEINFO.GetPropertyInfo(typeof(HistoryAlarmItem));
        }
    }
}
