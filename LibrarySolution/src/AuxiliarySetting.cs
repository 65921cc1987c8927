/*
 * Holds auxiliary project settings (image color, screen direction, backlight off time, buzzer, a
 * static number, date format, menu key locations and latch) as a change-tracked HwCommStruct that
 * protobuf-net can persist. Every setter ignores a value equal to the current one. Otherwise it
 * asks ChangeObjectDetail whether to record the change, calls SetChanged while the field still
 * holds the old value, and then stores the new value. InitProperty writes the fields directly,
 * bypassing that tracking, and ends with ClearChanged.
 */
using sydetro;
using sydetro.Type;
using ProtoBuf;
using System;
using System.ComponentModel;

namespace LibrarySolution
{
    [Serializable]
    [ProtoContract]
    public class AuxiliarySetting : HwCommStruct
    {
        ImageColor _ImageColor = ImageColor.MONO;
        ScreenDirect _ScreenDirect = ScreenDirect.Horizontal;
        ushort _BackLightOffTime = 0;
        bool _BuzzerOn = false;
        int _StaticNumber = 0;
        AssistanceDateType _DateType = AssistanceDateType.YYMMDD;
        /// <summary>
        /// The initializer leaves this null; InitProperty creates the list and hooks its change
        /// callback.
        /// </summary>
        HwCommList<MenuKeyLocation> _MenuKeyLocation = null;
        bool _LatchOn = false;

        /// <summary>
        /// Fills only the metadata inherited from HwCommStruct (identifier, names, Version 2,
        /// database automation, no history); property values come from the field initializers.
        /// </summary>
        public AuxiliarySetting()
        {
            StructID = "43159".ToUShort();
            ProductID = "SmartDesigner";
            StructVariable = "AuxiliarySetting";
            StructName = "ProjectData - [프로젝트 속성] - [보조설정]";
            StructDescription = "[공통설정]-[프로젝트 속성]-[보조설정]";
            Version = 2;
            UseDBAutomation = HwDBAutomation.Support_Use;
            TableName = "";
            UseHistory = false;
        }
        /// <summary>
        /// ProtoMember tags 1 to 8 identify each property in serialized data, so renumbering one
        /// breaks reading data already saved. IsRequired makes protobuf-net write the value even
        /// when it equals a default such as MONO or false.
        /// </summary>
        [Category(""),Description("1:MONO, 2:256컬러, 3:16bit, 4:24bit, 5:변환없음"),Localizable(true),Browsable(true)]
        [ProtoMember(1, IsRequired = true)]
        public ImageColor ImageColor { set { if (_ImageColor != value) { if (ChangeObjectDetail(_ImageColor, value)) SetChanged("ImageColor", _ImageColor, value); _ImageColor = value; } } get { return _ImageColor; } }
        
        [Category(""),Description("1:가로, 2:세로"),Localizable(true),Browsable(true)]
        [ProtoMember(2, IsRequired = true)]
        public ScreenDirect ScreenDirect { set { if (_ScreenDirect != value) { if (ChangeObjectDetail(_ScreenDirect, value)) SetChanged("ScreenDirect", _ScreenDirect, value); _ScreenDirect = value; } } get { return _ScreenDirect; } }
        
        [Category(""),Description(""),Localizable(true),Browsable(true)]
        [ProtoMember(3, IsRequired = true)]
        public ushort BackLightOffTime { set { if (_BackLightOffTime != value) { if (ChangeObjectDetail(_BackLightOffTime, value)) SetChanged("BackLightOffTime", _BackLightOffTime, value); _BackLightOffTime = value; } } get { return _BackLightOffTime; } }
        
        [Category(""),Description(""),Localizable(true),Browsable(true)]
        [ProtoMember(4, IsRequired = true)]
        public bool BuzzerOn { set { if (_BuzzerOn != value) { if (ChangeObjectDetail(_BuzzerOn, value)) SetChanged("BuzzerOn", _BuzzerOn, value); _BuzzerOn = value; } } get { return _BuzzerOn; } }
        
        [Category(""),Description(""),Localizable(true),Browsable(true)]
        [ProtoMember(5, IsRequired = true)]
        public int StaticNumber { set { if (_StaticNumber != value) { if (ChangeObjectDetail(_StaticNumber, value)) SetChanged("StaticNumber", _StaticNumber, value); _StaticNumber = value; } } get { return _StaticNumber; } }
        
        [Category(""),Description("Enum값 상세설명 참고."),Localizable(true),Browsable(true)]
        [ProtoMember(6, IsRequired = true)]
        public AssistanceDateType DateType { set { if (_DateType != value) { if (ChangeObjectDetail(_DateType, value)) SetChanged("DateType", _DateType, value); _DateType = value; } } get { return _DateType; } }
        
        /// <summary>
        /// Assigning a different list is tracked like any other property, but edits inside the
        /// current list are reported through the PropertiChange callback set in InitProperty, not
        /// through this setter.
        /// </summary>
        [Category(""),Description("1:좌상, 2:우상, 3:좌하, 4: 우하"),Localizable(true),Browsable(true)]
        [ProtoMember(7, IsRequired = true)]
        public HwCommList<MenuKeyLocation> MenuKeyLocation { set { if (_MenuKeyLocation != value) { if (ChangeObjectDetail(_MenuKeyLocation, value)) SetChanged("MenuKeyLocation", _MenuKeyLocation, value); _MenuKeyLocation = value; } } get { return _MenuKeyLocation; } }
        
        [Category(""),Description(""),Localizable(true),Browsable(true)]
        [ProtoMember(8, IsRequired = true)]
        public bool LatchOn { set { if (_LatchOn != value) { if (ChangeObjectDetail(_LatchOn, value)) SetChanged("LatchOn", _LatchOn, value); _LatchOn = value; } } get { return _LatchOn; } }

        /// <summary>
        /// Restores the same defaults as the field initializers without using the setters, so the
        /// reset itself produces no change entries.
        /// </summary>
        public override void InitProperty()
        {
            _ImageColor = ImageColor.MONO;
            _ScreenDirect = ScreenDirect.Horizontal;
            _BackLightOffTime = 0;
            _BuzzerOn = false;
            _StaticNumber = 0;
            _DateType = AssistanceDateType.YYMMDD;
            _MenuKeyLocation = new HwCommList<MenuKeyLocation>(this);
            // The callback passes the same list as both old and new value, so SetChanged gets a
            // MenuKeyLocation change whenever the list reports one, although the reference stays
            // the same.
            _MenuKeyLocation.PropertiChange = (ex) => { SetChanged("MenuKeyLocation", _MenuKeyLocation, _MenuKeyLocation); };
            _LatchOn = false;
            // Runs last so the object reads as unmodified after the reset.
            ClearChanged();

        }

        #region MakeProperty

        /// <summary>
        /// Builds AllProperty from this class's own type.
        /// </summary>
        protected override void MakeProperty() { AllProperty = COMMCODEINFO.GetPropertyInfo(typeof(AuxiliarySetting)); }

        #endregion
    }
}
