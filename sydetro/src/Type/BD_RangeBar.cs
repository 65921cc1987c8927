/*
 * Describes a range bar chart element edited in the WPF mode of the editor base. Its persisted
 * settings cover the graphic layer, cursor movement and appearance, the X and Y axes, the
 * background, the mapped keys and two lists of keyed series for the left and right Y axes.
 * Alongside these, many NonSerialized and ProtoIgnore fields hold runtime view state: the visible
 * time span, the three cursor hit rectangles and their selection flags, paused cursor times,
 * sample-data ranges, series and callbacks. The persisted properties use the shared change-tracked
 * setter pattern. InitProperty creates the three lists and gives each one a handler that reports
 * edits inside it as a property change.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows;
using sydetro.Win.Tool.UI;
using ProtoBuf;

namespace sydetro.Type
{
    [Serializable]
    [ProtoContract]
    public class BD_RangeBar : EditorCommStruct
    {
        /// <summary>
        /// Every field from here through the sample-data region is excluded from both serializers,
        /// so sample series, ranges and line styles never persist with the element.
        /// </summary>
        [NonSerialized]
        [ProtoIgnore]
        public bool isSampleData = false;//가데이터 여부

        #region 가데이터 여부 = true 일때
        [NonSerialized][ProtoIgnore] public double LeftYmin = 0;//왼쪽 Y 최소
        [NonSerialized][ProtoIgnore] public double LeftYmax = 0;//왼쪽 Y 최대
        [NonSerialized][ProtoIgnore] public double RightYmin = 0;//오른쪽 Y 최소
        [NonSerialized][ProtoIgnore] public double RightYmax = 0;//오른쪽 Y 최대

        [NonSerialized]
        [ProtoIgnore]
        public Action<MouseInfoChangeArgs, GDIEditor> CursorEvent = null;
        /// <summary>
        /// The left-axis sample values are a nested list of BD_DATA points, kept beside their own
        /// list of pen styles; the right-axis pair below has the same shape.
        /// </summary>
        [NonSerialized]
        [ProtoIgnore]
        public List<List<BD_DATA>> Left_Value = new List<List<BD_DATA>>();
        [NonSerialized]
        [ProtoIgnore]
        public List<GraphPenStyle> Left_DataLineStyles = new List<GraphPenStyle>();

        [NonSerialized]
        [ProtoIgnore]
        public List<List<BD_DATA>> Right_Value = new List<List<BD_DATA>>();
        [NonSerialized]
        [ProtoIgnore]
        public List<GraphPenStyle> Right_DataLineStyles = new List<GraphPenStyle>();

        #endregion  가데이터 여부 = true 일때

        /// <summary>
        /// 화면상 시간
        /// </summary>
        [NonSerialized]
        [ProtoIgnore]
        public DateTime Startdt = DateTime.MaxValue;
        /// <summary>
        /// Startdt and Enddt both start at DateTime.MaxValue rather than a real time, so code that
        /// reads them before they are assigned sees MaxValue.
        /// </summary>
        [NonSerialized]
        [ProtoIgnore]
        public DateTime Enddt = DateTime.MaxValue;

        /// <summary>
        /// 커서 시작 및 중앙/마지막
        /// </summary>
        [NonSerialized]
        [ProtoIgnore]
        public Rect CursorStartPoint = new Rect();
        /// <summary>
        /// Each cursor rectangle starts as a default Rect, at the origin with zero width and
        /// height.
        /// </summary>
        [NonSerialized]
        [ProtoIgnore]
        public Rect CursorCenterPoint = new Rect();
        [NonSerialized]
        [ProtoIgnore]
        public Rect CursorEndPoint = new Rect();

        /// <summary>
        /// 커서 중앙 선택 여부
        /// </summary>
        [NonSerialized]
        [ProtoIgnore]
        public bool isCursorStartSelectRect = false;
        /// <summary>
        /// There is one selection flag per cursor rectangle; all three start false.
        /// </summary>
        [NonSerialized]
        [ProtoIgnore]
        public bool isCursorCenterSelectRect = false;
        [NonSerialized]
        [ProtoIgnore]
        public bool isCursorEndSelectRect = false;

        [NonSerialized]
        [ProtoIgnore]
        public Action<string> CursorRefresh = null;

        [NonSerialized]
        [ProtoIgnore]
        public bool isDataRecentInit = false;
        /// <summary>
        /// HistoryDatas has neither NonSerialized nor ProtoIgnore, so .NET binary serialization
        /// includes it, while protobuf-net skips it because it carries no ProtoMember tag. As a
        /// SortedList, it keeps entries ordered by the default string comparer and throws on Add of
        /// a key already present.
        /// </summary>
        public SortedList<string, List<BD_DATA>> HistoryDatas = new SortedList<string, List<BD_DATA>>();

        [NonSerialized]
        [ProtoIgnore]
        public bool isUsedHistorySearch = true;
        [NonSerialized]
        [ProtoIgnore]
        public bool isSearching = false;

        [NonSerialized]
        [ProtoIgnore]
        public bool isFirstRefresh = true;
        [NonSerialized]
        [ProtoIgnore]
        public bool isForceRefresh = false;

        /// <summary>
        /// CursorPosStart and CursorPosEnd are non-nullable and hold default(DateTime), which is
        /// DateTime.MinValue, until assigned.
        /// </summary>
        [NonSerialized]
        [ProtoIgnore]
        public DateTime CursorPosStart;
        [NonSerialized]
        [ProtoIgnore]
        public DateTime CursorPosEnd;

        /// <summary>
        /// 일시정지 하였을때 등록한 임시 시간
        /// </summary>
        [NonSerialized]
        [ProtoIgnore]
        public DateTime? TempCursorPosStart;
        /// <summary>
        /// Nullable, unlike the pair above, so null can mean that no time was registered.
        /// </summary>
        [NonSerialized]
        [ProtoIgnore]
        public DateTime? TempCursorPosEnd;

        /// <summary>
        /// Rect exists only in System.Windows, but Point below must be fully qualified because
        /// System.Drawing and System.Windows are both imported and each defines a Point.
        /// </summary>
        [NonSerialized]
        [ProtoIgnore]
        public Rect MouseStartRect;
        [NonSerialized]
        [ProtoIgnore]
        public System.Windows.Point MouseStartPoint;

        [NonSerialized]
        [ProtoIgnore]
        public DrawButtonInfo btn_RangeSetting;

        [NonSerialized]
        [ProtoIgnore]
        public Rect btn_RangeSettingArea;

        /// <summary>
        /// Builds a new list with all left-axis keys followed by all right-axis keys, leaving the
        /// stored lists as they are. For example, with 2 left and 3 right keys the result has 5
        /// entries, and the right-axis keys sit at positions 2 to 4.
        /// </summary>
        public HwCommList<BD_GraphKeys> TotalDatasKeys()
        {
            HwCommList<BD_GraphKeys> list = new HwCommList<BD_GraphKeys>();
            list.AddRange(YLeftDatakeys);
            list.AddRange(YRightDatakeys);
            return list;
        }


        /// <summary>
        /// 범위바 버전 생성(1)
        /// </summary>
        public BD_RangeBar()
            : base()
        {
            // Sets the metadata for the shared base type; history is off, as for the key types.
            StructID = 750;
            ProductID = "iasm";
            StructVariable = "BD_RangeBar";
            StructName = "객체-RangeBar";
            StructDescription = "작화 RangeBar 정보를 가지고 있는 클래스 입니다.";

            Version = 1;
            UseDBAutomation = HwDBAutomation.KeyPropertyDB;
            TableName = "";
            UseHistory = false;
            
            // Puts the editor base into its WPF editing mode, which matches the System.Windows
            // Rect and Point fields used for the cursor hit areas.
            Mode = EditorCommMode.Editing_WPFMode;
        }


        /// <summary>
        /// The ProtoMember tags on this class identify each persisted property on the wire, and
        /// IsRequired makes protobuf-net write the value even when it is the default. The two
        /// colors travel through private int properties under tags 100 and 120.
        /// </summary>
        private BD_GraphicsLayer _GraphicLayer = null;
        /// <summary>
        /// 그리기 정보 : 그리기 정보를 가지고 있는 정보 입니다.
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
                // Reassigning the object already held does nothing, so no change is recorded for
                // it; otherwise SetChanged sees the old value before it is replaced.
                if (_GraphicLayer != value)
                {
                    if(ChangeObjectDetail(_GraphicLayer, value)) SetChanged("GraphicLayer", _GraphicLayer, value);
                    _GraphicLayer = value;
                }
            }
        }


        private BD_PointMoveTypes _CursorMoveUnit = BD_PointMoveTypes.Sec;
        /// <summary>
        /// 커서이동단위 : 커서  이동 단위 정보 입니다.
        /// </summary>
        [Category("커서")]
        [Description("커서  이동 단위 정보 입니다.")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoMember(40, IsRequired = true)]
        public BD_PointMoveTypes CursorMoveUnit
        {
            get { return _CursorMoveUnit; }
            set
            {
                if (_CursorMoveUnit != value)
                {
                    if(ChangeObjectDetail(_CursorMoveUnit, value)) SetChanged("CursorMoveUnit", _CursorMoveUnit, value);
                    _CursorMoveUnit = value;
                }
            }
        }


        private int _CursorUnit = 1;
        /// <summary>
        /// 커서의_표시_단위 : 커서의 표시 단위 정보 입니다.
        /// </summary>
        [Category("커서")]
        [Description("커서의 표시 단위 정보 입니다.")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoMember(50, IsRequired = true)]
        public Int32 CursorUnit
        {
            get { return _CursorUnit; }
            set
            {
                if (_CursorUnit != value)
                {
                    if(ChangeObjectDetail(_CursorUnit, value)) SetChanged("CursorUnit", _CursorUnit, value);
                    _CursorUnit = value;
                }
            }
        }


        private BD_DateTimeDisplayInfo _DateTimeDisplay = null;
        /// <summary>
        /// X축표시 : X축에 표시 될 축 정보 입니다.
        /// </summary>
        [Category("X축")]
        [Description("X축에 표시 될 축 정보 입니다.")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoMember(60, IsRequired = true)]
        public BD_DateTimeDisplayInfo DateTimeDisplay
        {
            get { return _DateTimeDisplay; }
            set
            {
                if (_DateTimeDisplay != value)
                {
                    if(ChangeObjectDetail(_DateTimeDisplay, value))SetChanged("DateTimeDisplay", _DateTimeDisplay, value);
                    _DateTimeDisplay = value;
                }
            }
        }


        private BD_AxisInfo _Xaxis = null;
        /// <summary>
        /// X유니트 : 스케일 및 눈금 정보 입니다.
        /// </summary>
        [Category("X축")]
        [Description("스케일 및 눈금 정보 입니다.")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoMember(70, IsRequired = true)]
        public BD_AxisInfo Xaxis
        {
            get { return _Xaxis; }
            set
            {
                if (_Xaxis != value)
                {
                    if(ChangeObjectDetail(_Xaxis, value)) SetChanged("Xaxis", _Xaxis, value);
                    _Xaxis = value;
                }
            }
        }


        private BD_AxisInfo _Yaxis = null;
        /// <summary>
        /// Y유니트 : 스케일 및 눈금 정보 입니다.
        /// </summary>
        [Category("Y축")]
        [Description("스케일 및 눈금 정보 입니다.")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoMember(80, IsRequired = true)]
        public BD_AxisInfo Yaxis
        {
            get { return _Yaxis; }
            set
            {
                if (_Yaxis != value)
                {
                    if(ChangeObjectDetail(_Yaxis, value)) SetChanged("Yaxis", _Yaxis, value);
                    _Yaxis = value;
                }
            }
        }


        private BD_CharDisplay _CursorChar = null;
        /// <summary>
        /// 커서의_문자_표시 : 커서 위치에 표시 될 문자 서식 정보 입니다.
        /// </summary>
        [Category("서식")]
        [Description("커서 위치에 표시 될 문자 서식 정보 입니다.")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoMember(90, IsRequired = true)]
        public BD_CharDisplay CursorChar
        {
            get { return _CursorChar; }
            set
            {
                if (_CursorChar != value)
                {
                    if (ChangeObjectDetail(_CursorChar, value)) SetChanged("CursorChar", _CursorChar, value);
                    _CursorChar = value;
                }
            }
        }


        private Color _CursorColor = Color.Black;
        /// <summary>
        /// 커서의_색상 : 커서의 색상 정보 입니다.
        /// </summary>
        [Category("커서")]
        [Description("커서의 색상 정보 입니다.")]
        [Localizable(true)]
        [Browsable(true)]
        public Color CursorColor
        {
            get { return _CursorColor; }
            set
            {
                if (_CursorColor != value)
                {
                    if(ChangeObjectDetail(_CursorColor, value)) SetChanged("CursorColor", _CursorColor, value);
                    _CursorColor = value;
                }
            }
        }
        /// <summary>
        /// CursorColor has no tag of its own; this private property carries it under tag 100 as an
        /// ARGB int. Reading it back calls Color.FromArgb and then the public setter, so change
        /// tracking runs during deserialization.
        /// </summary>
        [ProtoMember(100, IsRequired = true)]
        private Int32 CursorColorSerialized
        {
            get { return this.CursorColor.ToArgb(); }
            set { this.CursorColor = Color.FromArgb(value); }
        }


        private float _CursorWidth = 2;
        /// <summary>
        /// 커서의_폭 : 커서의 두께 정보 입니다.
        /// </summary>
        [Category("커서")]
        [Description("커서의 두께 정보 입니다.")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoMember(110, IsRequired = true)]
        public float CursorWidth
        {
            get { return _CursorWidth; }
            set
            {
                if (_CursorWidth != value)
                {
                    if(ChangeObjectDetail(_CursorWidth, value)) SetChanged("CursorWidth", _CursorWidth, value);
                    _CursorWidth = value;
                }
            }
        }


        private Color _BackColor = Color.Black;
        /// <summary>
        /// 배경색 : 그래프 영역의 배경 색상 정보 입니다.
        /// </summary>
        [Category("서식")]
        [Description("그래프 영역의 배경 색상 정보 입니다.")]
        [Localizable(true)]
        [Browsable(true)]
        public Color BackColor
        {
            get { return _BackColor; }
            set
            {
                if (_BackColor != value)
                {
                    if (ChangeObjectDetail(_BackColor, value)) SetChanged("BackColor", _BackColor, value);
                    _BackColor = value;
                }
            }
        }
        /// <summary>
        /// BackColor is persisted the same way under tag 120; the default black round-trips as
        /// -16777216.
        /// </summary>
        [ProtoMember(120, IsRequired = true)]
        private Int32 BackColorSerialized
        {
            get { return this.BackColor.ToArgb(); }
            set { this.BackColor = Color.FromArgb(value); }
        }

        /// <summary>
        /// Starts null from this initializer; InitProperty replaces it with an empty list that has
        /// a change handler attached.
        /// </summary>
        private HwCommList<BD_MappingData> _MappingKey = null;
        /// <summary>
        /// 매핑키 : 범위바에 매핑된 키 정보 입니다.
        /// </summary>
        [Category("키")]
        [Description("범위바에 매핑된 키 정보 입니다.")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoMember(130, IsRequired = true)]
        public HwCommList<BD_MappingData> MappingKey
        {
            get { return _MappingKey; }
            set
            {
                // Reassigning the list already held does nothing. Edits made inside the list never
                // pass through this setter and are reported only by the PropertiChange handler
                // that InitProperty attaches.
                if (_MappingKey != value)
                {
                    if(ChangeObjectDetail(_MappingKey, value)) SetChanged("MappingKey", _MappingKey, value);
                    _MappingKey = value;
                }
            }
        }


        private BD_KeyDataTypes _KeyDataTypes = BD_KeyDataTypes.Recent;
        /// <summary>
        /// 데이터 유형 : 매핑된 객체에서 사용 할 데이터 유형 입니다.
        /// </summary>
        [Category("기본")]
        [Description("매핑된 객체에서 사용 할 데이터 유형 입니다.")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoMember(140, IsRequired = true)]
        public BD_KeyDataTypes KeyDataTypes
        {
            get { return _KeyDataTypes; }
            set
            {
                if (_KeyDataTypes != value)
                {
                    if(ChangeObjectDetail(_KeyDataTypes, value)) SetChanged("KeyDataTypes", _KeyDataTypes, value);
                    _KeyDataTypes = value;
                }
            }
        }


        private HwCommList<BD_GraphKeys> _YLeftDatakeys = null;
        /// <summary>
        /// Y-왼쪽 - 데이터_키_종류 : 미리보기에 표시 될 데이터 키 종류 입니다.
        /// </summary>
        [Category("키")]
        [Description("미리보기에 표시 될 데이터 키 종류 입니다.")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoMember(150, IsRequired = true)]
        public HwCommList<BD_GraphKeys> YLeftDatakeys
        {
            // These keys are the first part of what TotalDatasKeys returns; the right-axis keys
            // follow them.
            get { return _YLeftDatakeys; }
            set
            {
                if (_YLeftDatakeys != value)
                {
                    if(ChangeObjectDetail(_YLeftDatakeys, value)) SetChanged("YLeftDatakeys", _YLeftDatakeys, value);
                    _YLeftDatakeys = value;
                }
            }
        }


        private HwCommList<BD_GraphKeys> _YRightDatakeys = null;
        /// <summary>
        /// Y-오른쪽 - 데이터_키_종류 : 미리보기에 표시 될 데이터 키 종류 입니다.
        /// </summary>
        [Category("키")]
        [Description("미리보기에 표시 될 데이터 키 종류 입니다.")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoMember(160, IsRequired = true)]
        public HwCommList<BD_GraphKeys> YRightDatakeys
        {
            get { return _YRightDatakeys; }
            set
            {
                if (_YRightDatakeys != value)
                {
                    if (ChangeObjectDetail(_YRightDatakeys, value)) SetChanged("YRightDatakeys", _YRightDatakeys, value);
                    _YRightDatakeys = value;
                }
            }
        }


        /// <summary>
        /// Unlike the field initializers, which leave the three lists null, this creates empty
        /// lists, so after InitProperty the lists can be filled without first assigning them.
        /// </summary>
        public override void InitProperty()
        {
            _GraphicLayer = null;
            _CursorMoveUnit = BD_PointMoveTypes.Sec;
            _CursorUnit = 1;
            _DateTimeDisplay = null;
            _Xaxis = null;
            _Yaxis = null;
            _CursorChar = null;
            _CursorColor = Color.Black;
            _CursorWidth = 2F;
            _BackColor = Color.Black;
            _MappingKey = new HwCommList<BD_MappingData>();
            // The handler ignores its argument and passes the same list as both old and new value,
            // so SetChanged records an in-place edit as a change to MappingKey. A list assigned
            // later through the MappingKey setter gets no handler from this class.
            _MappingKey.PropertiChange = (ex) => { SetChanged("MappingKey", _MappingKey, _MappingKey); };
            _KeyDataTypes = BD_KeyDataTypes.Recent;
            _YLeftDatakeys = new HwCommList<BD_GraphKeys>();
            // The same wiring as for MappingKey, for the left-axis key list.
            _YLeftDatakeys.PropertiChange = (ex) => { SetChanged("YLeftDatakeys", _YLeftDatakeys, _YLeftDatakeys); };
            _YRightDatakeys = new HwCommList<BD_GraphKeys>();
            // The same wiring again, for the right-axis key list.
            _YRightDatakeys.PropertiChange = (ex) => { SetChanged("YRightDatakeys", _YRightDatakeys, _YRightDatakeys); };
            // ClearChanged comes last so that the direct field writes and the new lists leave no
            // pending change.
            ClearChanged();
        }

        protected override void MakeProperty()
        {
            // Fills AllProperty from the property metadata of BD_RangeBar; the two lookup methods
            // below search only what this leaves there.
            AllProperty = SystemCOMMCODEINFO.GetPropertyInfo(typeof(BD_RangeBar));
        }

        /// <summary>
        /// Linear search that compares the ToTrimLower form of the argument with each entry's
        /// Field, returning the first match or null when nothing matches.
        /// </summary>
        public TextBoxExSimple GetPropertyInfo(string propertyName)
        {
            propertyName = propertyName.ToTrimLower();
            for (int i = 0; i < AllProperty.Count; i++)
            {
                if (AllProperty[i].Field.ToTrimLower() == propertyName)
                    return AllProperty[i];
            }
            return null;
        }

        /// <summary>
        /// Same search but returns the matching entry's Unit, or an empty string when no field
        /// matches.
        /// </summary>
        public string GetPropertyUnit(string propertyName)
        {
            propertyName = propertyName.ToTrimLower();
            for (int i = 0; i < AllProperty.Count; i++)
            {
                if (AllProperty[i].Field.ToTrimLower() == propertyName)
                    return AllProperty[i].Unit;
            }
            return "";
        }
    }
}
