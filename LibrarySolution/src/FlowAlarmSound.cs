/*
 * Holds the sound settings of a flow alarm: the sound type, a repeat count, a bit device that
 * stops the sound, and how the sound index is chosen, either the fixed SoundIndex or the value
 * held by SoundIndexDevice. It follows the same pattern as the other structures here. Each setter
 * reports a real change through ChangeObjectDetail and SetChanged before storing the value,
 * InitProperty restores the defaults and clears the change record, and MakeProperty loads the
 * property list for this type.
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
    public class FlowAlarmSound: HwCommStruct
    {
        public FlowAlarmSound()
        {
            // This is identity metadata only. Database automation and history are off, so the
            // table name stays empty.
            StructID = 43045;
            ProductID = "SmartDesigner";
            StructVariable = "FlowAlarmSound";
            StructName = "흐름 알람 항목 - 소리 설정 정보";
            StructDescription = "";
            Version = 1;
            UseDBAutomation = HwDBAutomation.NotUse;
            TableName = "";
            UseHistory = false;
        }


		/// <summary>
		/// The Description attribute lists numeric codes for the sound kinds, but this class only
		/// stores the enum value and never converts it.
		/// </summary>
		private AlramSoundType _Type = AlramSoundType.None;
        [Category("")]
        [Description("1:사용안함, 2:비프음, 3:소리파일. 소리 형식(종류)")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoMember(1, IsRequired = true)]
        public AlramSoundType Type
        {
            get { return _Type;}
            set
            {
                if (_Type != value)
                {
                    if (ChangeObjectDetail(_Type, value)) SetChanged("Type", _Type, value);
                    _Type = value;
                }
            }
        }



		/// <summary>
		/// There is no range check, so zero or negative counts are stored as given.
		/// </summary>
		private int _RepeatCount = 0;
        [Category("")]
        [Description("")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoMember(2, IsRequired = true)]
        public int RepeatCount
        {
            get { return _RepeatCount;}
            set
            {
                if (_RepeatCount != value)
                {
                    if (ChangeObjectDetail(_RepeatCount, value)) SetChanged("RepeatCount", _RepeatCount, value);
                    _RepeatCount = value;
                }
            }
        }



		private AddressData _SoundStopDevice = null;
        [Category("")]
        [Description("소리 출력을 정지 하기위한 비트 디바이스")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoMember(3, IsRequired = true)]
        public AddressData SoundStopDevice
        {
            get { return _SoundStopDevice;}
            set
            {
                if (_SoundStopDevice != value)
                {
                    if (ChangeObjectDetail(_SoundStopDevice, value)) SetChanged("SoundStopDevice", _SoundStopDevice, value);
                    _SoundStopDevice = value;
                }
            }
        }



		/// <summary>
		/// According to the Descriptions of the next two properties, this mode picks between them:
		/// Direct uses SoundIndex and indirect entry uses SoundIndexDevice. Both are stored and
		/// serialized whatever the mode.
		/// </summary>
		private AlramSoundIndexTypes _SoundIndexType = AlramSoundIndexTypes.Direct;
        [Category("")]
        [Description("1:직접입력, 2:간전입력. '소리형식:소리파일'일 경우에만 사용")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoMember(4, IsRequired = true)]
        public AlramSoundIndexTypes SoundIndexType
        {
            get { return _SoundIndexType;}
            set
            {
                if (_SoundIndexType != value)
                {
                    if (ChangeObjectDetail(_SoundIndexType, value)) SetChanged("SoundIndexType", _SoundIndexType, value);
                    _SoundIndexType = value;
                }
            }
        }



		private int _SoundIndex = 0;
        [Category("")]
        [Description("'소리형식:소리파일'이고, '입력방식:직접입력'일 경우에만 사용")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoMember(5, IsRequired = true)]
        public int SoundIndex
        {
            get { return _SoundIndex;}
            set
            {
                if (_SoundIndex != value)
                {
                    if (ChangeObjectDetail(_SoundIndex, value)) SetChanged("SoundIndex", _SoundIndex, value);
                    _SoundIndex = value;
                }
            }
        }



		private AddressData _SoundIndexDevice = null;
        [Category("")]
        [Description("'소리형식:소리파일'이고, '입력방식:간접입력'일 경우에만 사용")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoMember(6, IsRequired = true)]
        public AddressData SoundIndexDevice
        {
            get { return _SoundIndexDevice;}
            set
            {
                if (_SoundIndexDevice != value)
                {
                    if (ChangeObjectDetail(_SoundIndexDevice, value)) SetChanged("SoundIndexDevice", _SoundIndexDevice, value);
                    _SoundIndexDevice = value;
                }
            }
        }



		/// <summary>
		/// Restores the field initializer defaults by writing the fields directly, so nothing is
		/// reported to SetChanged. It then clears any earlier change record.
		/// </summary>
		public override void InitProperty()
        {
            _Type = AlramSoundType.None ;
            _RepeatCount = 0 ;
            _SoundStopDevice = null ;
            _SoundIndexType = AlramSoundIndexTypes.Direct ;
            _SoundIndex = 0 ;
            _SoundIndexDevice = null ;
            ClearChanged();
        }

        protected override void MakeProperty()
        {
            AllProperty = COMMCODEINFO.GetPropertyInfo(typeof(FlowAlarmSound));
        }
    }
}
