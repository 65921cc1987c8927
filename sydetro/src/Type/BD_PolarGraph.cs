/*
 * Defines the persisted settings of a polar graph (graphics layer, ruler, number format, scale,
 * amplitude and phase keys, axis, a highlighted area and colours) as a class derived from
 * EditorCommStruct. Every public setter only acts when the value differs, and records the change
 * through ChangeObjectDetail and SetChanged before storing the new value. The class is persisted
 * with protobuf-net and .NET serialization. Colours reach protobuf through private int ARGB
 * properties, and a group of NonSerialized, ProtoIgnore fields holds runtime values that are never
 * stored. InitProperty restores the defaults without recording changes, and MakeProperty fills
 * AllProperty, which GetPropertyInfo and GetPropertyUnit then search by field name.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;
using System.Drawing.Design;
using System.Windows.Forms;
using System.Drawing.Text;
using System.Drawing;
using System.Security.AccessControl;
using System.Drawing.Imaging;
using System.Media;


namespace sydetro.Type
{
    /// <summary>
    /// The class carries both [Serializable] and [ProtoContract], so two serializers can store it.
    /// The NonSerialized and ProtoIgnore attributes on the runtime fields exclude those fields from
    /// both.
    /// </summary>
    [Serializable]			// 실제 데이터 클래스
    [ProtoContract]
    public class BD_PolarGraph : EditorCommStruct
    {
        //기본 생성자 입니다.
        public BD_PolarGraph()
        {
            // These identifiers and mode flags are set only here, so InitProperty leaves them
            // untouched. The property defaults come from the field initializers rather than from
            // this constructor.
            StructID = 780;
            ProductID = "iasm";
            StructVariable = "BD_PolarGraph";
            StructName = "그래프-PolarGraph";
            StructDescription = "작화  Polar 그래프 정보를 가지고 있는 클래스 입니다.";
            Version = 1;
            UseDBAutomation = HwDBAutomation.KeyPropertyDB;
            TableName = "";
            UseHistory = false;
            Mode = EditorCommMode.Editing_WPFMode;
        }
		
		
        #region //Property변수 
        
		

        //------------------------------------
        //!그리기 정보를 가지고 있는 정보 입니다.
        private BD_GraphicsLayer _GraphicLayer = null;
        /// <summary>
        /// Each ProtoMember tag from 10 to 170 identifies one stored value in protobuf data.
        /// Renumbering or reusing a tag makes previously saved data read into the wrong member.
        /// </summary>
        [Category("기본"), Description("그리기 정보를 가지고 있는 정보 입니다."), Localizable(true), Browsable(true)]
        [ProtoMember(10, IsRequired = true)]
        public BD_GraphicsLayer GraphicLayer
        {
            get
            {
                return _GraphicLayer;
            }
            set
            {
                // For the class-typed properties, != is reference inequality unless the type
                // overloads it. Assigning the same instance is then a no-op, and an equal but
                // distinct object still goes through change tracking.
                if(_GraphicLayer != value)
                {
                    // SetChanged runs before the assignment, so it still receives the old value in
                    // the field and the new one as an argument. Moving the assignment above it
                    // would record the new value as both.
                    if(ChangeObjectDetail( _GraphicLayer , value)) SetChanged("GraphicLayer", _GraphicLayer , value);
                    _GraphicLayer = value;
                }
            }
        }
        //------------------------------------
        //!눈금 정보 입니다.
        private BD_PiePanelRuler _RulerInfo = null;
        [Category("기본"), Description("눈금 정보 입니다."), Localizable(true), Browsable(true)]
        [ProtoMember(20, IsRequired = true)]
        public BD_PiePanelRuler RulerInfo
        {
            get
            {
                return _RulerInfo;
            }
            set
            {
                if(_RulerInfo != value)
                {
                    if(ChangeObjectDetail( _RulerInfo , value)) SetChanged("RulerInfo", _RulerInfo , value);
                    _RulerInfo = value;
                }
            }
        }
        //------------------------------------
        //!표시 할 포맷 정보 입니다.
        private BD_NumberFormat _Format = null;
        [Category("표시"), Description("표시 할 포맷 정보 입니다."), Localizable(true), Browsable(true)]
        [ProtoMember(30, IsRequired = true)]
        public BD_NumberFormat Format
        {
            get
            {
                return _Format;
            }
            set
            {
                if(_Format != value)
                {
                    if(ChangeObjectDetail( _Format , value)) SetChanged("Format", _Format , value);
                    _Format = value;
                }
            }
        }
        //------------------------------------
        //!데이터 스케일 정보 입니다.
        private BD_AxisScale _Scale = null;
        [Category("기본"), Description("데이터 스케일 정보 입니다."), Localizable(true), Browsable(true)]
        [ProtoMember(40, IsRequired = true)]
        public BD_AxisScale Scale
        {
            get
            {
                return _Scale;
            }
            set
            {
                if(_Scale != value)
                {
                    if(ChangeObjectDetail( _Scale , value)) SetChanged("Scale", _Scale , value);
                    _Scale = value;
                }
            }
        }
        //------------------------------------
        //!진폭 값에 해당 하는 키 정보 입니다.
        private BD_Keyinfo _Keyinfo_Value = null;
        /// <summary>
        /// Keyinfo_Value and Keyinfo_Phase share the BD_Keyinfo type but are separate instances
        /// with their own tags, 50 and 60. One describes the amplitude key and the other the phase
        /// key.
        /// </summary>
        [Category("키"), Description("진폭 값에 해당 하는 키 정보 입니다."), Localizable(true), Browsable(true)]
        [ProtoMember(50, IsRequired = true)]
        public BD_Keyinfo Keyinfo_Value
        {
            get
            {
                return _Keyinfo_Value;
            }
            set
            {
                if(_Keyinfo_Value != value)
                {
                    if(ChangeObjectDetail( _Keyinfo_Value , value)) SetChanged("Keyinfo_Value", _Keyinfo_Value , value);
                    _Keyinfo_Value = value;
                }
            }
        }
        //------------------------------------
        //!위상 값에 해당 하는 정보 입니다.
        private BD_Keyinfo _Keyinfo_Phase = null;
        [Category("키"), Description("위상 값에 해당 하는 정보 입니다."), Localizable(true), Browsable(true)]
        [ProtoMember(60, IsRequired = true)]
        public BD_Keyinfo Keyinfo_Phase
        {
            get
            {
                return _Keyinfo_Phase;
            }
            set
            {
                if(_Keyinfo_Phase != value)
                {
                    if(ChangeObjectDetail( _Keyinfo_Phase , value)) SetChanged("Keyinfo_Phase", _Keyinfo_Phase , value);
                    _Keyinfo_Phase = value;
                }
            }
        }
        //------------------------------------
        //!스케일 및 눈금 정보 입니다.
        private BD_AxisInfo _Axis = null;
        [Category("축"), Description("스케일 및 눈금 정보 입니다."), Localizable(true), Browsable(true)]
        [ProtoMember(70, IsRequired = true)]
        public BD_AxisInfo Axis
        {
            get
            {
                return _Axis;
            }
            set
            {
                if(_Axis != value)
                {
                    if(ChangeObjectDetail( _Axis , value)) SetChanged("Axis", _Axis , value);
                    _Axis = value;
                }
            }
        }
        //------------------------------------
        //!진폭에 해당 하는 눈금 보이기 정보 입니다.
        private bool _ShowAmpRuler = false;
        /// <summary>
        /// With IsRequired set, protobuf-net writes the member even when it equals its default. A
        /// false flag or a zero amplitude is therefore still present in the stored data.
        /// </summary>
        [Category("진폭"), Description("진폭에 해당 하는 눈금 보이기 정보 입니다."), Localizable(true), Browsable(true)]
        [ProtoMember(80, IsRequired = true)]
        public bool ShowAmpRuler
        {
            get
            {
                return _ShowAmpRuler;
            }
            set
            {
                if(_ShowAmpRuler != value)
                {
                    if(ChangeObjectDetail( _ShowAmpRuler , value)) SetChanged("ShowAmpRuler", _ShowAmpRuler , value);
                    _ShowAmpRuler = value;
                }
            }
        }
        //------------------------------------
        //!영역 표시 기능 사용 여부를 나타내는 정보 입니다.
        private bool _UsedArea = false;
        [Category("영역"), Description("영역 표시 기능 사용 여부를 나타내는 정보 입니다."), Localizable(true), Browsable(true)]
        [ProtoMember(90, IsRequired = true)]
        public bool UsedArea
        {
            get
            {
                return _UsedArea;
            }
            set
            {
                if(_UsedArea != value)
                {
                    if(ChangeObjectDetail( _UsedArea , value)) SetChanged("UsedArea", _UsedArea , value);
                    _UsedArea = value;
                }
            }
        }
        //------------------------------------
        //!영역 채우기 색상을 나타내는 정보 입니다.
        private Color _AreaColor = Color.Black;
        /// <summary>
        /// AreaColor itself has no ProtoMember, because protobuf-net cannot store a Color directly.
        /// The private AreaColorSerialized below carries its value under tag 100 instead.
        /// </summary>
        [Category("영역"), Description("영역 채우기 색상을 나타내는 정보 입니다."), Localizable(true), Browsable(true)]
        public Color AreaColor
        {
            get
            {
                return _AreaColor;
            }
            set
            {
                if(_AreaColor != value)
                {
                    if(ChangeObjectDetail( _AreaColor , value)) SetChanged("AreaColor", _AreaColor , value);
                    _AreaColor = value;
                }
            }
        }
        /// <summary>
        /// The getter packs the colour into one ARGB int. For example, Color.Black becomes
        /// 0xFF000000, which as an int is -16777216.
        /// </summary>
        [ProtoMember(100, IsRequired = true)]
        private int AreaColorSerialized
        {
            get { return AreaColor.ToArgb(); }
            // Deserialization assigns through the public AreaColor setter rather than the field,
            // so restoring a value also runs ChangeObjectDetail and SetChanged. A colour built
            // with FromArgb is not a named colour, so != can see it as different from Color.Black
            // even when the ARGB values match.
            set { AreaColor = Color.FromArgb(value); }
        }
		
        //------------------------------------
        //!영역의 진폭 시작 값 입니다.
        private double _AmpStart = 0;
        /// <summary>
        /// The setters do not check that AmpStart is at most AmpEnd. Any order or range of the area
        /// bounds is left to the code that reads them.
        /// </summary>
        [Category("영역"), Description("영역의 진폭 시작 값 입니다."), Localizable(true), Browsable(true)]
        [ProtoMember(110, IsRequired = true)]
        public double AmpStart
        {
            get
            {
                return _AmpStart;
            }
            set
            {
                if(_AmpStart != value)
                {
                    if(ChangeObjectDetail( _AmpStart , value)) SetChanged("AmpStart", _AmpStart , value);
                    _AmpStart = value;
                }
            }
        }
        //------------------------------------
        //!영역의 진폭 끝 값 입니다.
        private double _AmpEnd = 0;
        [Category("영역"), Description("영역의 진폭 끝 값 입니다."), Localizable(true), Browsable(true)]
        [ProtoMember(120, IsRequired = true)]
        public double AmpEnd
        {
            get
            {
                return _AmpEnd;
            }
            set
            {
                if(_AmpEnd != value)
                {
                    if(ChangeObjectDetail( _AmpEnd , value)) SetChanged("AmpEnd", _AmpEnd , value);
                    _AmpEnd = value;
                }
            }
        }
        //------------------------------------
        //!영역의 시작 위상 입니다.
        private float _PhaseStart = 0;
        /// <summary>
        /// The phase bounds are float while the amplitude bounds are double. Values assigned from
        /// double need an explicit cast and lose precision.
        /// </summary>
        [Category("영역"), Description("영역의 시작 위상 입니다."), Localizable(true), Browsable(true)]
        [ProtoMember(130, IsRequired = true)]
        public float PhaseStart
        {
            get
            {
                return _PhaseStart;
            }
            set
            {
                if(_PhaseStart != value)
                {
                    if(ChangeObjectDetail( _PhaseStart , value)) SetChanged("PhaseStart", _PhaseStart , value);
                    _PhaseStart = value;
                }
            }
        }
        //------------------------------------
        //!영역의 끝 위상 입니다.
        private float _PhaseEnd = 0;
        [Category("영역"), Description("영역의 끝 위상 입니다."), Localizable(true), Browsable(true)]
        [ProtoMember(140, IsRequired = true)]
        public float PhaseEnd
        {
            get
            {
                return _PhaseEnd;
            }
            set
            {
                if(_PhaseEnd != value)
                {
                    if(ChangeObjectDetail( _PhaseEnd , value)) SetChanged("PhaseEnd", _PhaseEnd , value);
                    _PhaseEnd = value;
                }
            }
        }
        //------------------------------------
        //!영역 에 해당 하지 않을 경우 전체 표시 색상을 나타내는 정보 입니다.
        private Color _NotAreaColor = Color.Red;
        /// <summary>
        /// NotAreaColor defaults to Red, while the other colours default to Black. InitProperty
        /// restores the same defaults.
        /// </summary>
        [Category("영역"), Description("영역에 해당 하지 않을 경우 전체 표시 색상을 나타내는 정보 입니다."), Localizable(true), Browsable(true)]
        public Color NotAreaColor
        {
            get
            {
                return _NotAreaColor;
            }
            set
            {
                if(_NotAreaColor != value)
                {
                    if(ChangeObjectDetail( _NotAreaColor , value)) SetChanged("NotAreaColor", _NotAreaColor , value);
                    _NotAreaColor = value;
                }
            }
        }
        /// <summary>
        /// This works the same way as AreaColorSerialized, using tag 150. Color.Red (ARGB FF FF 00
        /// 00) is stored as -65536 and read back through Color.FromArgb.
        /// </summary>
        [ProtoMember(150, IsRequired = true)]
        private int NotAreaColorSerialized
        {
            get { return NotAreaColor.ToArgb(); }
            set { NotAreaColor = Color.FromArgb(value); }
        }
		
        //------------------------------------
        //!기본 데이터 색상 입니다.
        private Color _ValueColor = Color.Black;
        [Category("기본"), Description("기본 데이터 색상 입니다."), Localizable(true), Browsable(true)]
        public Color ValueColor
        {
            get
            {
                return _ValueColor;
            }
            set
            {
                if(_ValueColor != value)
                {
                    if(ChangeObjectDetail( _ValueColor , value)) SetChanged("ValueColor", _ValueColor , value);
                    _ValueColor = value;
                }
            }
        }
        /// <summary>
        /// The ValueColor surrogate, under tag 160, follows the same ARGB round trip as the other
        /// colour surrogates.
        /// </summary>
        [ProtoMember(160, IsRequired = true)]
        private int ValueColorSerialized
        {
            get { return ValueColor.ToArgb(); }
            set { ValueColor = Color.FromArgb(value); }
        }
		
        //------------------------------------
        //!마지막 데이터 색상 입니다.
        private Color _LastValueColor = Color.Black;
        [Category("기본"), Description("마지막 데이터 색상 입니다."), Localizable(true), Browsable(true)]
        public Color LastValueColor
        {
            get
            {
                return _LastValueColor;
            }
            set
            {
                if(_LastValueColor != value)
                {
                    if(ChangeObjectDetail( _LastValueColor , value)) SetChanged("LastValueColor", _LastValueColor , value);
                    _LastValueColor = value;
                }
            }
        }
        /// <summary>
        /// The LastValueColor surrogate uses tag 170, the highest tag in the class. A new stored
        /// member needs a tag that no other member uses.
        /// </summary>
        [ProtoMember(170, IsRequired = true)]
        private int LastValueColorSerialized
        {
            get { return LastValueColor.ToArgb(); }
            set { LastValueColor = Color.FromArgb(value); }
        }
		
        #endregion
        //순수 데이터가 아닌 값.
        [NonSerialized()]
        [ProtoIgnore]
        public List<double> ValueAmp = null;
        /// <summary>
        /// ValueAmp, ValuePhase and the fields below them start as null, zero, false or empty on
        /// every new instance and after every deserialization. Neither serializer writes them, and
        /// InitProperty does not reset them either.
        /// </summary>
        [NonSerialized()]
        [ProtoIgnore]
        public List<double> ValuePhase = null;
        [NonSerialized()]
        [ProtoIgnore]
        public BD_RangeBar TargetBar = null;
        [NonSerialized()]
        [ProtoIgnore]
        public double Min = 0;
        [NonSerialized()]
        [ProtoIgnore]
        public double Max = 0;
        [NonSerialized()]
        [ProtoIgnore]
        public string DataFormat = "";

        [NonSerialized()]
        [ProtoIgnore]
        public bool RegionNotContain = false;

        [NonSerialized()]
        [ProtoIgnore]
        public bool isSampleData = false;

        /// <summary>
        /// This writes the backing fields directly instead of using the setters. The reset
        /// therefore produces no ChangeObjectDetail or SetChanged calls, and its defaults match the
        /// field initializers.
        /// </summary>
        public override void InitProperty()
        {
            _GraphicLayer = null;
            _RulerInfo = null;
            _Format = null;
            _Scale = null;
            _Keyinfo_Value = null;
            _Keyinfo_Phase = null;
            _Axis = null;
            _ShowAmpRuler = false;
            _UsedArea = false;
            _AreaColor = Color.Black;
            _AmpStart = 0;
            _AmpEnd = 0;
            _PhaseStart = 0;
            _PhaseEnd = 0;
            _NotAreaColor = Color.Red;
            _ValueColor = Color.Black;
            _LastValueColor = Color.Black;
            // ClearChanged runs last, so any change state recorded before the reset is cleared
            // after the defaults are in place.
            this.ClearChanged();

        }



        #region //Property 정보..

        /// <summary>
        /// This fills AllProperty with the property descriptions for this type. GetPropertyInfo and
        /// GetPropertyUnit read that list, so it needs to be built before they are called.
        /// </summary>
        override protected void MakeProperty()
        {
            this.AllProperty = SystemCOMMCODEINFO.GetPropertyInfo(typeof(BD_PolarGraph));
        }

        /// <summary>
        /// This searches AllProperty by field name and returns the first matching entry, or null
        /// when no entry matches.
        /// </summary>
        public TextBoxExSimple GetPropertyInfo(string propertyName)
        {
            // The argument and each stored Field go through the same ToTrimLower call. Differences
            // that this normalisation removes, such as letter case, therefore do not prevent a
            // match.
            propertyName = propertyName.ToTrimLower();
            for (int iLoop = 0; iLoop < AllProperty.Count; iLoop++)
            {
                // The search is linear, so its cost grows with the number of properties. If two
                // entries normalise to the same name, the earlier one wins.
                if (AllProperty[iLoop].Field.ToTrimLower() == propertyName)
                    return AllProperty[iLoop];
            }
            // A null return means no entry matched, so callers need to check for it before using
            // the result.
            return null;
        }

        //입력된 필드의 Unit 정보를 읽어 옴.
        public string GetPropertyUnit(string propertyName)
        {
            // This matches names with the same normalisation and first-match rule as
            // GetPropertyInfo, but returns only the Unit of the entry.
            propertyName = propertyName.ToTrimLower();
            for (int iLoop = 0; iLoop < AllProperty.Count; iLoop++)
            {
                if (AllProperty[iLoop].Field.ToTrimLower() == propertyName)
                    return AllProperty[iLoop].Unit;
            }
            // An empty string comes back when no field matches. A caller cannot tell this apart
            // from a field whose Unit is itself empty.
            return "";
        }
        #endregion
    }
}
