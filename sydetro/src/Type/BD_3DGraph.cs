/*
 * Holds the settings of a 3D graph for the editor. One group is persisted: graphic layer, chart
 * type, key, calculation and RPM-scale info, plane colours, per-axis ruler info, value line style,
 * log info and Cascade line and text style. The other group is runtime-only and marked
 * NonSerialized and ProtoIgnore, so neither serializer stores it. Every persisted property setter
 * follows the same steps: compare, ask ChangeObjectDetail, record the change through SetChanged
 * with the old and new values, then assign. Colours travel through private int ARGB properties
 * that carry the protobuf tags. InitProperty restores the defaults without recording changes, and
 * the two lookup methods search the AllProperty list that MakeProperty assigns.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;

namespace sydetro.Type
{
    /// <summary>
    /// 작화 3D 그래프 정보
    /// </summary>
    [Serializable]
    [ProtoBuf.ProtoContractAttribute()]
    public class BD_3DGraph : EditorCommStruct
    {
        #region 버전 간 변수

        /// <summary>
        /// Runtime-only value. It starts at DateTime.MinValue (what new DateTime() gives) and is
        /// not written by binary or protobuf serialization.
        /// </summary>
        [NonSerialized]
        [ProtoBuf.ProtoIgnore()]
        public DateTime LastCreateTime = new DateTime();

        /// <summary>
        /// Runtime-only and excluded from both serializers, so a loaded instance never carries a
        /// saved value here.
        /// </summary>
        [NonSerialized]
        [ProtoBuf.ProtoIgnore()]
        public int LastVersion;

        #endregion 버전 간 변수

        #region WaterFull 확인용 변수

        /// <summary>
        /// Water Full 시작 시간
        /// </summary>
        [NonSerialized]
        [ProtoBuf.ProtoIgnore()]
        public DateTime WaterFullStartTime = new DateTime();

        /// <summary>
        /// Water Full 끝 시간
        /// </summary>
        [NonSerialized]
        [ProtoBuf.ProtoIgnore()]
        public DateTime WaterFullEndTime = new DateTime();

        #endregion WaterFull 확인용 변수

        /// <summary>
        /// 타겟 Bar
        /// </summary>
        [NonSerialized]
        [ProtoBuf.ProtoIgnore()]
        public BD_RangeBar TargetBar;

        /// <summary>
        /// 샘플 데이터가 적용 되었는지 확인
        /// </summary>
        [NonSerialized]
        [ProtoBuf.ProtoIgnore()]
        public bool isSampleData = false;

        /// <summary>
        /// Six runtime-only doubles, Ymin through Zmax, that all start at 0. None of them is
        /// persisted, so a value set before saving is not present after loading.
        /// </summary>
        [NonSerialized]
        [ProtoBuf.ProtoIgnore()]
        public double Ymin = 0;

        [NonSerialized]
        [ProtoBuf.ProtoIgnore()]
        public double Ymax = 0;

        [NonSerialized]
        [ProtoBuf.ProtoIgnore()]
        public double Xmin = 0;

        [NonSerialized]
        [ProtoBuf.ProtoIgnore()]
        public double Xmax = 0;

        [NonSerialized]
        [ProtoBuf.ProtoIgnore()]
        public double Zmin = 0;

        [NonSerialized]
        [ProtoBuf.ProtoIgnore()]
        public double Zmax = 0;

        /// <summary>
        /// Runtime-only list of untyped entries, created empty with the instance. Its contents are
        /// never saved, so code that reads it must refill it after a load.
        /// </summary>
        [NonSerialized]
        [ProtoBuf.ProtoIgnore()]
        public List<object> Values = new List<object>();

        /// <summary>
        /// Second runtime-only object list, kept apart from Values and likewise never serialized.
        /// </summary>
        [NonSerialized]
        [ProtoBuf.ProtoIgnore()]
        public List<object> ValuesMINMAX = new List<object>();

        /// <summary>
        /// Runtime-only string that is excluded from serialization like the other fields above.
        /// </summary>
        [NonSerialized]
        [ProtoBuf.ProtoIgnore()]
        public string LastKey = "";

        /// <summary>
        /// Sets only the descriptive metadata inherited from EditorCommStruct and the editing Mode.
        /// Property defaults come from the field initializers, which InitProperty repeats value for
        /// value.
        /// </summary>
        public BD_3DGraph()
        {
            StructID = 760;
            ProductID = "iasm";
            StructVariable = "BD_3DGraph";
            StructName = "그래프-3DGraph";
            StructDescription = "작화 3d 그래프 정보를 가지고 있는 클래스 입니다.";
            Version = 1;

            // Database automation is set to KeyPropertyDB and history is turned off for this
            // structure.
            UseDBAutomation = HwDBAutomation.KeyPropertyDB;
            TableName = "";
            UseHistory = false;
            Mode = EditorCommMode.Editing_WPFMode;
        }

        /// <summary>
        /// Backing field for GraphicLayer. It stays null until assigned and is stored under
        /// protobuf tag 10.
        /// </summary>
        private BD_GraphicsLayer _GraphicLayer = null;

        [CategoryAttribute("기본"),
        Description("그리기 정보를 가지고 있는 정보 입니다."),
        Localizable(true), Browsable(true), ProtoBuf.ProtoMemberAttribute(10, IsRequired = true)]
        public BD_GraphicsLayer GraphicLayer
        {
            get => _GraphicLayer;
            // The setter does nothing when the new value compares equal to the current one.
            // SetChanged must run before the assignment so it receives the real old value;
            // assigning first would log the new value on both sides. The assignment happens
            // whether or not ChangeObjectDetail returns true.
            set
            {
                if (_GraphicLayer != value)
                {
                    if (ChangeObjectDetail(_GraphicLayer, value))
                        SetChanged("GraphicLayer", _GraphicLayer, value);

                    _GraphicLayer = value;
                }
            }
        }

        /// <summary>
        /// Defaults to Cascade both here and in InitProperty, so the two must be kept in step.
        /// </summary>
        private BD_Chart3DTypes _Type = BD_Chart3DTypes.Cascade;

        [CategoryAttribute("기본"),
        Description("3D 그래프 종류를 나타내는 정보 입니다."),
        Localizable(true), Browsable(true), ProtoBuf.ProtoMemberAttribute(20, IsRequired = true)]
        public BD_Chart3DTypes Type
        {
            get => _Type;
            set
            {
                if (_Type != value)
                {
                    if (ChangeObjectDetail(_Type, value))
                        SetChanged("Type", _Type, value);

                    _Type = value;
                }
            }
        }

        /// <summary>
        /// Key information shown on the graph. It is null until assigned and is stored under tag
        /// 30.
        /// </summary>
        private BD_Keyinfo _Keyinfo = null;

        [CategoryAttribute("키"),
        Description("그래프에 표시 될 키 정보 입니다."),
        Localizable(true), Browsable(true), ProtoBuf.ProtoMemberAttribute(30, IsRequired = true)]
        public BD_Keyinfo Keyinfo
        {
            get => _Keyinfo;
            set
            {
                if (_Keyinfo != value)
                {
                    if (ChangeObjectDetail(_Keyinfo, value))
                        SetChanged("Keyinfo", _Keyinfo, value);

                    _Keyinfo = value;
                }
            }
        }

        /// <summary>
        /// Calculation settings of type BD_SpectrumInfo, stored under tag 40.
        /// </summary>
        private BD_SpectrumInfo _Calculinfo = null;

        [CategoryAttribute("기본"),
        Description("그래프 표시를 위한 계산 정보 입니다."),
        Localizable(true), Browsable(true), ProtoBuf.ProtoMemberAttribute(40, IsRequired = true)]
        public BD_SpectrumInfo Calculinfo
        {
            get => _Calculinfo;
            set
            {
                if (_Calculinfo != value)
                {
                    if (ChangeObjectDetail(_Calculinfo, value))
                        SetChanged("Calculinfo", _Calculinfo, value);

                    _Calculinfo = value;
                }
            }
        }

        /// <summary>
        /// RPM scale that belongs to the Cascade category, stored under tag 50.
        /// </summary>
        private BD_AxisScale _RpmScale = null;

        [CategoryAttribute("Cascade"),
        Description("Rpm 스케일 정보 입니다."),
        Localizable(true), Browsable(true), ProtoBuf.ProtoMemberAttribute(50, IsRequired = true)]
        public BD_AxisScale RpmScale
        {
            get => _RpmScale;
            set
            {
                if (_RpmScale != value)
                {
                    if (ChangeObjectDetail(_RpmScale, value))
                        SetChanged("RpmScale", _RpmScale, value);

                    _RpmScale = value;
                }
            }
        }

        /// <summary>
        /// The public Color property has no protobuf tag of its own and is persisted only through
        /// PlaneColorSerialized (tag 60).
        /// </summary>
        private Color _PlaneColor = Color.White;

        [CategoryAttribute("평면"),
        Description("평면 색상 정보 입니다."),
        Localizable(true), Browsable(true)]
        public Color PlaneColor
        {
            get => _PlaneColor;
            set
            {
                // Color equality also compares known-colour identity, not only ARGB. So
                // Color.FromArgb(Color.White.ToArgb()) is not equal to Color.White, and loading
                // even the default value passes through this setter and ChangeObjectDetail.
                if (_PlaneColor != value)
                {
                    if (ChangeObjectDetail(_PlaneColor, value))
                        SetChanged("PlaneColor", _PlaneColor, value);

                    _PlaneColor = value;
                }
            }
        }

        /// <summary>
        /// Packs the colour into one 32-bit ARGB int. Opaque colours come out negative because
        /// alpha 255 sets the high bit; for example, Color.White gives -1. On load, Color.FromArgb
        /// rebuilds the colour through the public setter, and any known-colour name is lost.
        /// </summary>
        [ProtoBuf.ProtoMemberAttribute(60, IsRequired = true)]
        private int PlaneColorSerialized
        {
            get => this.PlaneColor.ToArgb();
            set => this.PlaneColor = Color.FromArgb(value);
        }

        private Color _PlaneBorderColor = Color.Black;

        [CategoryAttribute("평면"),
        Description("평면 테두리 색상 정보 입니다."),
        Localizable(true), Browsable(true)]
        public Color PlaneBorderColor
        {
            get => _PlaneBorderColor;
            set
            {
                if (_PlaneBorderColor != value)
                {
                    if (ChangeObjectDetail(_PlaneBorderColor, value))
                        SetChanged("PlaneBorderColor", _PlaneBorderColor, value);

                    _PlaneBorderColor = value;
                }
            }
        }

        /// <summary>
        /// Same ARGB round trip as PlaneColorSerialized, using tag 70.
        /// </summary>
        [ProtoBuf.ProtoMemberAttribute(70, IsRequired = true)]
        private int PlaneBorderColorSerialized
        {
            get => this.PlaneBorderColor.ToArgb();
            set => this.PlaneBorderColor = Color.FromArgb(value);
        }

        private Color _PlaneSnapColor = Color.Black;

        [CategoryAttribute("평면"),
        Description("평면 격자 색상 정보 입니다."),
        Localizable(true), Browsable(true)]
        public Color PlaneSnapColor
        {
            get => _PlaneSnapColor;
            set
            {
                if (_PlaneSnapColor != value)
                {
                    if (ChangeObjectDetail(_PlaneSnapColor, value))
                        SetChanged("PlaneSnapColor", _PlaneSnapColor, value);

                    _PlaneSnapColor = value;
                }
            }
        }

        /// <summary>
        /// Same ARGB round trip, using tag 80. The snap (grid) colour and the border colour both
        /// default to black.
        /// </summary>
        [ProtoBuf.ProtoMemberAttribute(80, IsRequired = true)]
        private int PlaneSnapColorSerialized
        {
            get => this.PlaneSnapColor.ToArgb();
            set => this.PlaneSnapColor = Color.FromArgb(value);
        }

        /// <summary>
        /// Xinfo, Yinfo and Zinfo each start null and are stored under tags 90, 100 and 110.
        /// </summary>
        private BD_3DGraphRulerInfo _Xinfo = null;

        [CategoryAttribute("X축"),
        Description("X축 정보 입니다."),
        Localizable(true), Browsable(true), ProtoBuf.ProtoMemberAttribute(90, IsRequired = true)]
        public BD_3DGraphRulerInfo Xinfo
        {
            get => _Xinfo;
            set
            {
                if (_Xinfo != value)
                {
                    if (ChangeObjectDetail(_Xinfo, value))
                        SetChanged("Xinfo", _Xinfo, value);

                    _Xinfo = value;
                }
            }
        }

        private BD_3DGraphRulerInfo _Yinfo = null;

        [CategoryAttribute("Y축"),
        Description("Y축 정보 입니다."),
        Localizable(true), Browsable(true), ProtoBuf.ProtoMemberAttribute(100, IsRequired = true)]
        public BD_3DGraphRulerInfo Yinfo
        {
            get => _Yinfo;
            set
            {
                if (_Yinfo != value)
                {
                    if (ChangeObjectDetail(_Yinfo, value))
                        SetChanged("Yinfo", _Yinfo, value);

                    _Yinfo = value;
                }
            }
        }

        private BD_3DGraphRulerInfo _Zinfo = null;

        [CategoryAttribute("Z축"),
        Description("Z축 정보 입니다."),
        Localizable(true), Browsable(true), ProtoBuf.ProtoMemberAttribute(110, IsRequired = true)]
        public BD_3DGraphRulerInfo Zinfo
        {
            get => _Zinfo;
            set
            {
                if (_Zinfo != value)
                {
                    if (ChangeObjectDetail(_Zinfo, value))
                        SetChanged("Zinfo", _Zinfo, value);
                    _Zinfo = value;
                }
            }
        }

        /// <summary>
        /// Colour of the value line, persisted through ValueColorSerialized (tag 120).
        /// </summary>
        private Color _ValueColor = Color.LightSkyBlue;

        [CategoryAttribute("기본"),
        Description("직선 색상 입니다."),
        Localizable(true), Browsable(true)]
        public Color ValueColor
        {
            get => _ValueColor;
            set
            {
                if (_ValueColor != value)
                {
                    if (ChangeObjectDetail(_ValueColor, value))
                        SetChanged("ValueColor", _ValueColor, value);

                    _ValueColor = value;
                }
            }
        }

        [ProtoBuf.ProtoMemberAttribute(120, IsRequired = true)]
        private int ValueColorSerialized
        {
            get => this.ValueColor.ToArgb();
            set => this.ValueColor = Color.FromArgb(value);
        }

        /// <summary>
        /// The float is compared exactly in the setter, so a value that differs only in a low-order
        /// bit still counts as a change.
        /// </summary>
        private float _ValueThickness = 2.0f;

        [CategoryAttribute("기본"),
        Description("직선 두께 입니다."),
        Localizable(true), Browsable(true), ProtoBuf.ProtoMemberAttribute(130, IsRequired = true)]
        public float ValueThickness
        {
            get => _ValueThickness;
            set
            {
                if (_ValueThickness != value)
                {
                    if (ChangeObjectDetail(_ValueThickness, value))
                        SetChanged("ValueThickness", _ValueThickness, value);

                    _ValueThickness = value;
                }
            }
        }

        /// <summary>
        /// Log settings for the axes, null until assigned and stored under tag 140.
        /// </summary>
        private BD_3DLogInfo _Log = null;

        [CategoryAttribute("로그"),
        Description("축 로그 정보 입니다."),
        Localizable(true), Browsable(true), ProtoBuf.ProtoMemberAttribute(140, IsRequired = true)]
        public BD_3DLogInfo Log
        {
            get => _Log;
            set
            {
                if (_Log != value)
                {
                    if (ChangeObjectDetail(_Log, value))
                        SetChanged("Log", _Log, value);

                    _Log = value;
                }
            }
        }

        /// <summary>
        /// Cascade line colour, persisted through Cascade_LineColorSerialized (tag 150).
        /// </summary>
        private Color _Cascade_LineColor = Color.Gray;

        [CategoryAttribute("Cascade"),
        Description("Cascade의 직선 색상 정보 입니다."),
        Localizable(true), Browsable(true)]
        public Color Cascade_LineColor
        {
            get => _Cascade_LineColor;
            set
            {
                if (_Cascade_LineColor != value)
                {
                    if (ChangeObjectDetail(_Cascade_LineColor, value))
                        SetChanged("Cascade_LineColor", _Cascade_LineColor, value);

                    _Cascade_LineColor = value;
                }
            }
        }

        [ProtoBuf.ProtoMemberAttribute(150, IsRequired = true)]
        private int Cascade_LineColorSerialized
        {
            get => this.Cascade_LineColor.ToArgb();
            set => this.Cascade_LineColor = Color.FromArgb(value);
        }

        /// <summary>
        /// Cascade text colour, persisted through Cascade_TextColorSerialized (tag 160).
        /// </summary>
        private Color _Cascade_TextColor = Color.Red;

        [CategoryAttribute("Cascade"),
        Description("Cascade의 텍스트 색상 정보 입니다."),
        Localizable(true), Browsable(true)]
        public Color Cascade_TextColor
        {
            get => _Cascade_TextColor;
            set
            {
                if (_Cascade_TextColor != value)
                {
                    if (ChangeObjectDetail(_Cascade_TextColor, value))
                        SetChanged("Cascade_TextColor", _Cascade_TextColor, value);

                    _Cascade_TextColor = value;
                }
            }
        }

        [ProtoBuf.ProtoMemberAttribute(160, IsRequired = true)]
        private int Cascade_TextColorSerialized
        {
            get => this.Cascade_TextColor.ToArgb();
            set => this.Cascade_TextColor = Color.FromArgb(value);
        }

        /// <summary>
        /// Cascade text size starts at 0 and is stored directly as a float under tag 170.
        /// </summary>
        private float _Cascade_TextSize = 0;

        [CategoryAttribute("Cascade"),
        Description("Cascade의 텍스트 크기 정보 입니다."),
        Localizable(true), Browsable(true), ProtoBuf.ProtoMemberAttribute(170, IsRequired = true)]
        public float Cascade_TextSize
        {
            get => _Cascade_TextSize;
            set
            {
                if (_Cascade_TextSize != value)
                {
                    if (ChangeObjectDetail(_Cascade_TextSize, value))
                        SetChanged("Cascade_TextSize", _Cascade_TextSize, value);

                    _Cascade_TextSize = value;
                }
            }
        }

        /// <summary>
        /// 속성을 초기화 한다.
        /// </summary>
        public override void InitProperty()
        {
            // Writes the backing fields directly, so no setter runs and nothing reaches
            // SetChanged. ClearChanged then drops any changes recorded earlier. The runtime-only
            // fields (bounds, value lists, timestamps, TargetBar) are left untouched here.
            _GraphicLayer = null;
            _Type = BD_Chart3DTypes.Cascade;
            _Keyinfo = null;
            _Calculinfo = null;
            _RpmScale = null;

            _PlaneColor = Color.White;
            _PlaneBorderColor = Color.Black;
            _PlaneSnapColor = Color.Black;

            _Xinfo = null;
            _Yinfo = null;
            _Zinfo = null;

            _ValueColor = Color.LightSkyBlue;
            _ValueThickness = 2.0f;

            _Log = null;

            _Cascade_LineColor = Color.Gray;
            _Cascade_TextColor = Color.Red;
            _Cascade_TextSize = 0;

            ClearChanged();
        }

        protected override void MakeProperty()
        {
            // Replaces AllProperty with the property descriptions for this type. GetPropertyInfo
            // and GetPropertyUnit read this list, so it must be filled before either is called.
            AllProperty = SystemCOMMCODEINFO.GetPropertyInfo(typeof(BD_3DGraph));
        }

        /// <summary>
        /// 프로퍼티 정보를 반환한다.
        /// </summary>
        /// <param name="propertyName">속성 이름</param>
        public TextBoxExSimple GetPropertyInfo(string propertyName)
        {
            // The argument and every Field are both passed through ToTrimLower, so the two sides
            // are compared in the same form.
            propertyName = propertyName.ToTrimLower();

            // Linear scan that returns the first matching entry. If two entries normalise to the
            // same name, the later one is never returned.
            for (int a = 0; a < AllProperty.Count; a++)
            {
                if (AllProperty[a].Field.ToTrimLower() == propertyName)
                    return AllProperty[a];
            }

            // No match returns null, so callers must check the result before using it.
            return null;
        }

        /// <summary>
        /// 속성의 단위를 반환한다.
        /// </summary>
        public string GetPropertyUnit(string propertyName)
        {
            // Uses the same ToTrimLower matching and first-match order as GetPropertyInfo, but
            // returns only the entry's Unit.
            propertyName = propertyName.ToTrimLower();

            for (int a = 0; a < AllProperty.Count; a++)
            {
                if (AllProperty[a].Field.ToTrimLower() == propertyName)
                    return AllProperty[a].Unit;
            }

            // With no match the method returns an empty string rather than null, so callers cannot
            // tell an unknown name from a property whose Unit is empty.
            return "";
        }
    }
}
