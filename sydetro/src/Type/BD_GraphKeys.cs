/*
 * Holds the drawing style for one data key in a graph: the key reference, whether the line is
 * shown, its color, width and dash pattern, a display label and point settings. Each public setter
 * ignores an assignment that compares equal under != to the current value. Otherwise it passes the
 * old and new value to ChangeObjectDetail and SetChanged before storing it, so the change tracking
 * in the base type sees each real edit. Persistent values travel through protobuf-net tags, with
 * the color packed as an ARGB integer. InitProperty restores the defaults without recording
 * changes, and the two lookup methods search AllProperty by field name.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using sydetro.Win.Tool.UI;
using ProtoBuf;

namespace sydetro.Type
{
    [Serializable]
    [ProtoContract]
    public class BD_GraphKeys : HwCommStruct
    {
        /// <summary>
        /// These runtime cache fields are excluded twice: NonSerialized keeps them out of .NET
        /// binary serialization and ProtoIgnore keeps them out of protobuf-net, so they are never
        /// persisted with the style.
        /// </summary>
        [NonSerialized]
        [ProtoIgnore]
        public DateTime LastCreateTime;
        [NonSerialized]
        [ProtoIgnore]
        public string LastKey = "";
        [NonSerialized]
        [ProtoIgnore]
        public Int32 LastVersion = 0;


        [NonSerialized]
        [ProtoIgnore]
        public object TAG;

        [NonSerialized]
        [ProtoIgnore]
        public object TAG1;

        public BD_GraphKeys()
            : base()
        {
            // Sets the metadata the shared base type uses to identify and describe this struct;
            // history is switched off.
            StructID = 702;
            ProductID = "iasm";
            StructVariable = "BD_GraphKeys";
            StructName = "키 스타일 정보";
            StructDescription = "키에 해당 하는 스타일 정보를 가지고 있는 클래스 입니다.";

            Version = 1;
            UseDBAutomation = HwDBAutomation.KeyPropertyDB;
            TableName = "";
            UseHistory = false;
        }


        /// <summary>
        /// The ProtoMember tag numbers are the wire identity of each property, so renumbering one
        /// stops stored data from reading back into it. IsRequired makes protobuf-net write the
        /// value even when it equals the default.
        /// </summary>
        private BD_Keyinfo _KeyInfo = null;
        /// <summary>
        /// 키정보 : 사용 할 데이터의 키정보를 나타냅니다.
        /// </summary>
        [Category("키")]
        [Description("사용 할 데이터의 키정보를 나타냅니다.")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoMember(10, IsRequired = true)]
        public BD_Keyinfo KeyInfo
        {
            get { return _KeyInfo; }
            set
            {
                // An assignment of the value already held does nothing, so no change is recorded
                // for it.
                if (_KeyInfo != value)
                {
                    // SetChanged runs before the field is overwritten so it still receives the old
                    // value; it fires only when ChangeObjectDetail returns true, but the field is
                    // updated either way.
                    if(ChangeObjectDetail(_KeyInfo, value)) SetChanged("KeyInfo", _KeyInfo, value);
                    _KeyInfo = value;
                }
            }
        }


        private bool _UsedLine = true;
        /// <summary>
        /// 선_표시 : 선 표시 여부
        /// </summary>
        [Category("기본")]
        [Description("선 표시 여부")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoMember(18, IsRequired = true)]
        public bool UsedLine
        {
            get { return _UsedLine; }
            set
            {
                if (_UsedLine != value)
                {
                    if(ChangeObjectDetail(_UsedLine, value)) SetChanged("UsedLine", _UsedLine, value);
                    _UsedLine = value;
                }
            }
        }

        private Color _LineColor = Color.Black;
        /// <summary>
        /// 선의_색상 : 선 색상 정보 입니다.
        /// </summary>
        [Category("서식")]
        [Description("선 색상 정보 입니다.")]
        [Localizable(true)]
        [Browsable(true)]
        public Color LineColor
        {
            get { return _LineColor; }
            set
            {
                if (_LineColor != value)
                {
                    if(ChangeObjectDetail(_LineColor, value)) SetChanged("LineColor", _LineColor, value);
                    _LineColor = value;
                }
            }
        }
        /// <summary>
        /// LineColor has no tag of its own; this private property carries it under tag 20 as an
        /// ARGB int, for example Color.Black goes out as -16777216, and reading it back calls
        /// Color.FromArgb and then the LineColor setter, so change tracking runs during
        /// deserialization.
        /// </summary>
        [ProtoMember(20, IsRequired = true)]
        private Int32 LineColorSerialized
        {
            get { return this.LineColor.ToArgb(); }
            set { this.LineColor = Color.FromArgb(value); }
        }


        private double _LineWidth = 1;
        /// <summary>
        /// 선의_폭 : 선 두께 정보 입니다.
        /// </summary>
        [Category("서식")]
        [Description("선 두께 정보 입니다.")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoMember(30, IsRequired = true)]
        public double LineWidth
        {
            get { return _LineWidth; }
            set
            {
                if (_LineWidth != value)
                {
                    if(ChangeObjectDetail(_LineWidth, value)) SetChanged("LineWidth", _LineWidth, value);
                    _LineWidth = value;
                }
            }
        }


        private BD_LineDashTypes _LineDash = BD_LineDashTypes.Solid;
        /// <summary>
        /// 선의_대시 : 선의 대시 스타일 정보 입니다.
        /// </summary>
        [Category("서식")]
        [Description("선의 대시 스타일 정보 입니다.")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoMember(40, IsRequired = true)]
        public BD_LineDashTypes LineDash
        {
            get { return _LineDash; }
            set
            {
                if (_LineDash != value)
                {
                    if(ChangeObjectDetail(_LineDash, value)) SetChanged("LineDash", _LineDash, value);
                    _LineDash = value;
                }
            }
        }


        private string _KeyDisplay = null;
        /// <summary>
        /// 키표시_정보 : 키 정보를 나타내는 표시명 정보 입니다.
        /// </summary>
        [Category("기본")]
        [Description("키 정보를 나타내는 표시명 정보 입니다.")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoMember(50, IsRequired = true)]
        public string KeyDisplay
        {
            get { return _KeyDisplay; }
            set
            {
                if (_KeyDisplay != value)
                {
                    if(ChangeObjectDetail(_KeyDisplay, value))SetChanged("KeyDisplay", _KeyDisplay, value);
                    _KeyDisplay = value;
                }
            }
        }


        private BD_PointSetting _Point = null;
        /// <summary>
        /// 점_정보 : 점 정보
        /// </summary>
        [Category("기본")]
        [Description("점 정보")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoMember(100, IsRequired = true)]
        public BD_PointSetting Point
        {
            get { return _Point; }
            set
            {
                if (_Point != value)
                {
                    if(ChangeObjectDetail(_Point, value)) SetChanged("Point", _Point, value);
                    _Point = value;
                }
            }
        }


        /// <summary>
        /// Writes the backing fields directly so that no setter and no change tracking runs,
        /// restoring the same defaults as the field initializers; ClearChanged then drops whatever
        /// change history had built up.
        /// </summary>
        public override void InitProperty()
        {
            _KeyInfo = null;
            _UsedLine = true;
            _LineColor = Color.Black;
            _LineWidth = 1;
            _LineDash = BD_LineDashTypes.Solid;
            _KeyDisplay = null;
            _Point = null;
            ClearChanged();
        }

        protected override void MakeProperty()
        {
            // Fills AllProperty from the property metadata of this exact type; GetPropertyInfo and
            // GetPropertyUnit only search what this leaves there.
            AllProperty = SystemCOMMCODEINFO.GetPropertyInfo(typeof(BD_GraphKeys));
        }

        /// <summary>
        /// Linear search that compares the ToTrimLower form of the argument with the ToTrimLower
        /// form of each entry's Field, returning the first match or null when nothing matches.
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
        /// Same search as GetPropertyInfo but returns the matching entry's Unit, or an empty string
        /// when no field matches.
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
