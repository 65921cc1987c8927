/*
 * Defines an editor data object for a screen switch. It holds a graphics layer, a switch kind,
 * keys for multi-screen, screen-move and image-slider use, and fill and outline settings for the
 * click, selected and mouse-over states. Every property setter follows one pattern: compare,
 * record the change through ChangeObjectDetail and SetChanged, then store the value. InitProperty
 * puts each stored field back to its initializer default without recording changes, and the lookup
 * methods search the property descriptions that MakeProperty loads into AllProperty. The btn and
 * isSelectedbtn fields are runtime state kept out of both serializers.
 */
#region ..using directives using directives
using System;
using System.Runtime.Serialization.Formatters.Binary;
using System.Runtime.Serialization.Formatters.Soap;
using System.Xml.Serialization;
using System.ComponentModel;
using System.Drawing.Design;
using ProtoBuf;
#endregion

namespace sydetro.Type
{
    /// <summary>
    /// 객체-화면스위치(BD_ScreenSwitch)
    /// </summary>
    [Serializable]
    [ProtoContract]
    public class BD_ScreenSwitch : EditorCommStruct
    {
        #region ..멤버

        #region ..호출타입 전용 멤버변수

        /// <summary>
        /// Runtime button drawing state. NonSerialized and ProtoIgnore keep it out of binary and
        /// protobuf output, so it is null after deserialization.
        /// </summary>
        [NonSerialized]
        [ProtoIgnore]
        public DrawButtonInfo btn = null;        
        /// <summary>
        /// Runtime selection flag, also excluded from both serializers.
        /// </summary>
        [NonSerialized]
        [ProtoIgnore]
        public bool isSelectedbtn = false;

        #endregion
       

        BD_GraphicsLayer _GraphicLayer = null;
        /// <summary>
        /// The only stored field whose default is neither null nor zero; InitProperty restores
        /// MultiScreen as well.
        /// </summary>
        BD_SwitchTypes _SwitchType = BD_SwitchTypes.MultiScreen;
        String _MultiPageKey = null;
        BD_FillSetting _MouseClickFill = null;
        BD_FillSetting _MouseSelectedFill = null;
        BD_FillSetting _MouseOverFill = null;
        String _ScreenMoveKey = null;
        BD_LineSetting _MouseClickOutLine = null;
        BD_LineSetting _MouseSelectedOutLine = null;
        BD_LineSetting _MouseOverOutLine = null;
        /// <summary>
        /// Unsigned, so the index cannot go below 0, which is also its reset value.
        /// </summary>
        UInt32 _ImageSliderIndex = 0;
        String _ImageSliderMappingKey = null;

        #endregion

        /// <summary>
        /// BD_ScreenSwitch을 초기화 합니다.
        /// </summary>
        public BD_ScreenSwitch()
        {
            // Type metadata for EditorCommStruct, assigned again on every construction.
            StructID = 640;
            ProductID = "iasm";
            StructVariable = "BD_ScreenSwitch";
            StructName = "객체-화면스위치";
            StructDescription = "객체 화면 스위치 정보를 가지고 있는 클래스 입니다.";
            Version = 1;

            UseDBAutomation = HwDBAutomation.KeyPropertyDB;
            TableName = "";
            UseHistory = false;
            Mode = EditorCommMode.Editing_WPFMode;
        }


        #region ..프로퍼티

        /// <summary>
        /// 그리기 정보를 가지고 있는 정보 입니다.
        /// </summary>
        [Category("기본")]
        [Description("그리기 정보를 가지고 있는 정보 입니다.")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoMember(10, IsRequired = true)]
        public BD_GraphicsLayer GraphicLayer
        {
            get { return _GraphicLayer; }
            set
            {
                if (_GraphicLayer != value)
                {
                    // The old layer goes to SetChanged before the field is overwritten. The
                    // assignment happens whether or not ChangeObjectDetail reported a change.
                    if(ChangeObjectDetail(_GraphicLayer, value)) SetChanged("GraphicLayer", _GraphicLayer, value);
                    _GraphicLayer = (BD_GraphicsLayer)value;
                }
            }
        }


        /// <summary>
        /// 스위치 종류 정보를 나타냅니다.
        /// </summary>
        [Category("기본")]
        [Description("스위치 종류 정보를 나타냅니다.")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoMember(20, IsRequired = true)]
        public BD_SwitchTypes SwitchType
        {
            get { return _SwitchType; }
            set
            {
                // Enum values compare by value, so assigning the kind that is already stored
                // records nothing.
                if (_SwitchType != value)
                {
                    if (ChangeObjectDetail(_SwitchType, value)) SetChanged("SwitchType", _SwitchType, value);
                    _SwitchType = value;
                }
            }
        }


        /// <summary>
        /// 다중 화면 사용시 키 정보를 나타냅니다.
        /// </summary>
        [Category("다중화면")]
        [Description("다중 화면 사용시 키 정보를 나타냅니다.")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoMember(30, IsRequired = true)]
        public String MultiPageKey
        {
            get { return _MultiPageKey; }
            set
            {
                // String != compares contents, so assigning an equal string from another source is
                // not a change. Null and an empty string count as different values.
                if (_MultiPageKey != value)
                {
                    if (ChangeObjectDetail(_MultiPageKey, value)) SetChanged("MultiPageKey", _MultiPageKey, value);                    
                    _MultiPageKey = value;
                }
            }
        }


        /// <summary>
        /// 마우스 클릭시 배경 정보
        /// </summary>
        [Category("서식")]
        [Description("마우스 클릭시 배경 정보")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoMember(40, IsRequired = true)]
        public BD_FillSetting MouseClickFill
        {
            get { return _MouseClickFill; }
            set
            {
                // != decides whether this is a new value. Editing the members of the fill object
                // already stored does not pass through this setter and records nothing.
                if (_MouseClickFill != value)
                {
                    if (ChangeObjectDetail(_MouseClickFill, value)) SetChanged("MouseClickFill", _MouseClickFill, value);                    
                    _MouseClickFill = (BD_FillSetting)value;
                }
            }
        }


        /// <summary>
        /// 마우스 선택시 배경 정보
        /// </summary>
        [Category("서식")]
        [Description("마우스 선택시 배경 정보")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoMember(50, IsRequired = true)]
        public BD_FillSetting MouseSelectedFill
        {
            get { return _MouseSelectedFill; }
            set
            {
                if (_MouseSelectedFill != value)
                {
                    // Same compare, record, then store order as the click fill. The old fill must
                    // be read for SetChanged before it is replaced.
                    if (ChangeObjectDetail(_MouseSelectedFill, value)) SetChanged("MouseSelectedFill", _MouseSelectedFill, value);                    
                    _MouseSelectedFill = (BD_FillSetting)value;
                }
            }
        }


        /// <summary>
        /// 마우스 오버시 배경
        /// </summary>
        [Category("서식")]
        [Description("마우스 오버시 배경")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoMember(51, IsRequired = true)]
        public BD_FillSetting MouseOverFill
        {
            // Serialized under protobuf tag 51. Tags identify members on the wire, so renumbering
            // any of these members breaks reading data that was written earlier.
            get { return _MouseOverFill; }
            set
            {
                if (_MouseOverFill != value)
                {
                    if (ChangeObjectDetail(_MouseOverFill, value)) SetChanged("MouseOverFill", _MouseOverFill, value);                    
                    _MouseOverFill = (BD_FillSetting)value;
                }
            }
        }


        /// <summary>
        /// 화면 이동 키
        /// </summary>
        [Category("화면이동")]
        [Description("화면 이동 키")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoMember(60, IsRequired = true)]
        public String ScreenMoveKey
        {
            get { return _ScreenMoveKey; }
            set
            {
                if (_ScreenMoveKey != value)
                {
                    // Compared by string contents, like MultiPageKey; null and empty are distinct
                    // keys here.
                    if (ChangeObjectDetail(_ScreenMoveKey, value)) SetChanged("ScreenMoveKey", _ScreenMoveKey, value);                    
                    _ScreenMoveKey = value;
                }
            }
        }


        /// <summary>
        /// 마우스 클릭시 테두리
        /// </summary>
        [Category("서식")]
        [Description("마우스 클릭시 테두리")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoMember(70, IsRequired = true)]
        public BD_LineSetting MouseClickOutLine
        {
            get { return _MouseClickOutLine; }
            set
            {
                if (_MouseClickOutLine != value)
                {
                    // Outline settings follow the same rule as the fills: only assigning a
                    // different object passes the != test, while in-place edits record nothing.
                    if (ChangeObjectDetail(_MouseClickOutLine, value)) SetChanged("MouseClickOutLine", _MouseClickOutLine, value);                    
                    _MouseClickOutLine = (BD_LineSetting)value;
                }
            }
        }


        /// <summary>
        /// 마우스 선택시 테두리
        /// </summary>
        [Category("서식")]
        [Description("마우스 선택시 테두리")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoMember(80, IsRequired = true)]
        public BD_LineSetting MouseSelectedOutLine
        {
            get { return _MouseSelectedOutLine; }
            set
            {
                if (_MouseSelectedOutLine != value)
                {
                    // SetChanged receives the previous outline before the field takes the new one.
                    if (ChangeObjectDetail(_MouseSelectedOutLine, value)) SetChanged("MouseSelectedOutLine", _MouseSelectedOutLine, value);                    
                    _MouseSelectedOutLine = (BD_LineSetting)value;
                }
            }
        }


        /// <summary>
        /// 마우스 오버시 테두리
        /// </summary>
        [Category("서식")]
        [Description("마우스 오버시 테두리")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoMember(90, IsRequired = true)]
        public BD_LineSetting MouseOverOutLine
        {
            get { return _MouseOverOutLine; }
            set
            {
                if (_MouseOverOutLine != value)
                {
                    if (ChangeObjectDetail(_MouseOverOutLine, value)) SetChanged("MouseOverOutLine", _MouseOverOutLine, value);                   
                    _MouseOverOutLine = (BD_LineSetting)value;
                }
            }
        }


        /// <summary>
        /// 이미지 슬라이더 인덱스
        /// </summary>
        [Category("이미지슬라이더")]
        [Description("이미지 슬라이더 인덱스")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoMember(100, IsRequired = true)]
        public UInt32 ImageSliderIndex
        {
            get { return _ImageSliderIndex; }
            set
            {
                if (_ImageSliderIndex != value)
                {
                    // UInt32 compares by value. For example, setting 3 when 3 is stored does
                    // nothing, while setting 4 records the old 3 and the new 4 before storing 4.
                    if (ChangeObjectDetail(_ImageSliderIndex, value)) SetChanged("ImageSliderIndex", _ImageSliderIndex, value);                    
                    _ImageSliderIndex = value;
                }
            }
        }


        /// <summary>
        /// 이미지 슬라이더 매핑 키
        /// </summary>
        [Category("이미지 슬라이더")]
        [Description("이미지 슬라이더 매핑 키")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoMember(110, IsRequired = true)]
        public String ImageSliderMappingKey
        {
            get { return _ImageSliderMappingKey; }
            set
            {
                if (_ImageSliderMappingKey != value)
                {
                    // String contents decide the change, so re-entering the same key text leaves
                    // the change records untouched.
                    if (ChangeObjectDetail(_ImageSliderMappingKey, value)) SetChanged("ImageSliderMappingKey", _ImageSliderMappingKey, value);
                    _ImageSliderMappingKey = value;
                }
            }
        }


        #endregion


        #region ..구조체 초기화        
        public override void InitProperty()
        {
            // Each assignment mirrors a field initializer above, so after a reset these fields
            // match a newly constructed object. Writing the fields directly skips the setters, so
            // nothing is recorded.
            _GraphicLayer = null;
            _SwitchType = BD_SwitchTypes.MultiScreen;
            _MultiPageKey = null;
            _MouseClickFill = null;
            _MouseSelectedFill = null;
            _MouseOverFill = null;
            _ScreenMoveKey = null;
            _MouseClickOutLine = null;
            _MouseSelectedOutLine = null;
            _MouseOverOutLine = null;
            _ImageSliderIndex = 0;
            _ImageSliderMappingKey = null;
            // Discards the change records made before the reset.
            ClearChanged();
        }
        #endregion

        #region ..Property Editor에 표시하기 위한 기능들
        protected override void MakeProperty()
        {
            // Fills AllProperty for this type; both lookup methods below depend on it having run.
            AllProperty = SystemCOMMCODEINFO.GetPropertyInfo(typeof(BD_ScreenSwitch));
        }
        /// <summary>
        /// Normalises the requested name and each Field with ToTrimLower and returns the first
        /// matching entry, or null when none matches.
        /// </summary>
        public TextBoxExSimple GetPropertyInfo(String propertyName)
        {
            propertyName = propertyName.ToTrimLower();
            for (int i = 0; i < AllProperty.Count; i++)
            {
                if (AllProperty[i].Field.ToTrimLower() == propertyName) return AllProperty[i];
            }
            return null;
        }
        /// <summary>
        /// Same scan as GetPropertyInfo, returning the entry's Unit, or an empty string when
        /// nothing matches.
        /// </summary>
        public String GetPropertyUnit(String propertyName)
        {
            propertyName = propertyName.ToTrimLower();
            for (int i = 0; i < AllProperty.Count; i++)
            {
                if (AllProperty[i].Field.ToTrimLower() == propertyName) return AllProperty[i].Unit;
            }
            return "";
        }
        #endregion


    }
}
