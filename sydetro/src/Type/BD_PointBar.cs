/*
 * Holds the settings and runtime state of a PointBar drawing object in an editor: axis, cursor,
 * colour and key-list properties that are persisted, plus working fields for data, time range,
 * cursor position and buttons that are kept out of serialization. Each persisted property setter
 * compares the old and new values, asks ChangeObjectDetail whether the change should be recorded,
 * records it through SetChanged when it should, and then stores the value. InitProperty resets
 * every property backing field directly, hooks change callbacks onto fresh key lists and then
 * clears the change record. MakeProperty loads AllProperty, which the two name lookups at the end
 * scan.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.Drawing;
using sydetro.Win.Tool.UI;
using System.ComponentModel;
using ProtoBuf;
using System.Windows;

namespace sydetro.Type
{
    /// <summary>
    /// Serializable lets runtime formatters persist the fields, while ProtoContract makes
    /// protobuf-net write only members carrying ProtoMember, identified by their tag numbers, so
    /// changing or reusing a tag breaks reading data already written.
    /// </summary>
    [Serializable, ProtoContract]
    public class BD_PointBar : EditorCommStruct
    {
        /// <summary>
        /// Every field marked NonSerialized and ProtoIgnore is working state that neither
        /// serializer writes; a runtime formatter rebuilds the object without running field
        /// initializers, so after such a load these come back as false, zero or null rather than
        /// the values set here.
        /// </summary>
        [NonSerialized, ProtoIgnore]
        public Boolean isSampleData = false;
        [NonSerialized, ProtoIgnore]
        public double LeftYmin = 0;
        [NonSerialized, ProtoIgnore]
        public double LeftYmax = 0;
        [NonSerialized, ProtoIgnore]
        public double RightYmin = 0;
        [NonSerialized, ProtoIgnore]
        public double RightYmax = 0;
        [NonSerialized, ProtoIgnore]
        public Action<MouseInfoChangeArgs, GDIEditor> CursorEvent = null;
        [NonSerialized, ProtoIgnore]
        public List<List<BD_DATA>> Left_Value = new List<List<BD_DATA>>();
        [NonSerialized, ProtoIgnore]
        public List<GraphPenStyle> Left_DataLineStyles = new List<GraphPenStyle>();
        [NonSerialized, ProtoIgnore]
        public List<List<BD_DATA>> Right_Value = new List<List<BD_DATA>>();
        [NonSerialized, ProtoIgnore]
        public List<GraphPenStyle> Right_DataLineStyles = new List<GraphPenStyle>();
        /// <summary>
        /// Builds a new list with the left-axis keys first and the right-axis keys after them, so
        /// for a result index i, any i below the left count is a left-axis key; the two property
        /// lists themselves are not modified, and both must already be set, as InitProperty
        /// ensures.
        /// </summary>
        public HwCommList<BD_GraphKeys> TotalDatasKeys()
        {
            HwCommList<BD_GraphKeys> graphKeys = new HwCommList<BD_GraphKeys>();
            graphKeys.AddRange(YLeftDatakeys);
            graphKeys.AddRange(YRightDatakeys);
            return graphKeys;
        }
        
        /// <summary>
        /// These range markers start at DateTime.MaxValue rather than the default value, so code
        /// comparing a real time against them sees every actual time as earlier until they are
        /// assigned.
        /// </summary>
        [NonSerialized, ProtoIgnore]
        public DateTime Startdt = DateTime.MaxValue;
        [NonSerialized, ProtoIgnore]
        public DateTime Enddt = DateTime.MaxValue;
        [NonSerialized, ProtoIgnore]
        public DateTime tempStartdt = DateTime.MaxValue;
        [NonSerialized, ProtoIgnore]
        public DateTime tempEnddt = DateTime.MaxValue;

        /// <summary>
        /// Unlike the range markers, CursorPos has no initializer and starts at DateTime.MinValue.
        /// </summary>
        [NonSerialized, ProtoIgnore]
        public System.DateTime CursorPos;
        [NonSerialized, ProtoIgnore]
        public DrawButtonInfo btn_First;
        [NonSerialized, ProtoIgnore]
        public DrawButtonInfo btn_Before;
        [NonSerialized, ProtoIgnore]
        public DrawButtonInfo btn_Next;
        [NonSerialized, ProtoIgnore]
        public DrawButtonInfo btn_Last;
        [NonSerialized, ProtoIgnore]
        public DrawButtonInfo btn_RangeSetting;
        [NonSerialized, ProtoIgnore]
        public DateTime tempCursorPos = DateTime.MaxValue;
        [NonSerialized, ProtoIgnore]
        public Rect CursorPoint = new Rect();
        [NonSerialized, ProtoIgnore]
        public Boolean isCursorSelectRect = false;
        [NonSerialized, ProtoIgnore]
        public Action<string> CursorRefresh = null;

        /// <summary>
        /// SortedList keeps entries ordered by ascending time; Add throws on a duplicate time,
        /// whereas the indexer replaces the existing list.
        /// </summary>
        [NonSerialized, ProtoIgnore]
        public SortedList<DateTime, List<BD_DATA>> RecentDatas = new SortedList<DateTime, List<BD_DATA>>();
        /// <summary>
        /// HistoryDatas lacks NonSerialized, so runtime formatters include it, but with no
        /// ProtoMember protobuf-net skips it; its string keys are ordered by the default
        /// culture-aware string comparer.
        /// </summary>
        public SortedList<string, List<BD_DATA>> HistoryDatas = new SortedList<string, List<BD_DATA>>();
        [NonSerialized, ProtoIgnore]
        public Boolean isDataRecentInit = false;
        [NonSerialized, ProtoIgnore]
        public Boolean isUsedHistorySearch = true;
        [NonSerialized, ProtoIgnore]
        public Boolean isSearching = false;
        /// <summary>
        /// Only identity and mode metadata are set here; the property backing fields keep their
        /// initializer values, with all three key lists null, until InitProperty runs.
        /// </summary>
        public BD_PointBar()
        {
            this.StructID = 740;
            this.ProductID = "iasm";
            this.StructVariable = "BD_PointBar";
            this.StructName = "객체-PointBar";
            this.StructDescription = "작화 PointBar 정보를 가지고 있는 클래스 입니다.";
            this.Version = 1;
            this.UseDBAutomation = HwDBAutomation.KeyPropertyDB;
            this.TableName = "";
            this.UseHistory = false;
            this.Mode = EditorCommMode.Editing_WPFMode;
        }
        private BD_GraphicsLayer _GraphicLayer = null;

        /// <summary>
        /// Category and Description group and label the property in a property grid; IsRequired
        /// makes protobuf-net write the value even when it equals the default.
        /// </summary>
        [Category("기본")]
        [Description("그리기 정보를 가지고 있는 정보 입니다.")]
        [Localizable(true), Browsable(true)]
        [ProtoMember(10, IsRequired = true)]
        public BD_GraphicsLayer GraphicLayer
        {
            get { return _GraphicLayer; }
            set
            {
                // Every setter in this class follows the same steps: skip when the value is
                // unchanged, record the change only when ChangeObjectDetail approves it, then
                // store the new value.
                if (_GraphicLayer != value)
                {
                    if (ChangeObjectDetail(_GraphicLayer, value))
                        SetChanged("GraphicLayer", _GraphicLayer, value);
                    // The store happens whether or not the change was recorded, so
                    // ChangeObjectDetail controls only the change record, never the assignment.
                    _GraphicLayer = value;
                }
            }
        }
        private BD_PointMoveTypes _CursorMoveUnit = BD_PointMoveTypes.Sec;

        [Category("커서")]
        [Description("버튼을 커서 움직 일 경우 이동 단위 입니다.")]
        [Localizable(true), Browsable(true)]
        [ProtoMember(40, IsRequired = true)]
        public BD_PointMoveTypes CursorMoveUnit
        {
            get { return _CursorMoveUnit; }
            set
            {
                if (_CursorMoveUnit != value)
                {
                    if (ChangeObjectDetail(_CursorMoveUnit, value))
                        SetChanged("CursorMoveUnit", _CursorMoveUnit, value);
                    _CursorMoveUnit = value;
                }
            }
        }
        private int _CursorUnit = 1;

        [Category("커서")]
        [Description("커서 단위를 나타내는 정보 입니다.")]
        [Localizable(true), Browsable(true)]
        [ProtoMember(50, IsRequired = true)]
        public int CursorUnit
        {
            get { return _CursorUnit; }
            set
            {
                if (_CursorUnit != value)
                {
                    if (ChangeObjectDetail(_CursorUnit, value))
                        SetChanged("CursorUnit", _CursorUnit, value);
                    _CursorUnit = value;
                }
            }
        }
        private BD_DateTimeDisplayInfo _DateTimeDisplay = null;

        [Category("X축")]
        [Description("X축 눈금 텍스트 표시 정보 입니다.")]
        [Localizable(true), Browsable(true)]
        [ProtoMember(60, IsRequired = true)]
        public BD_DateTimeDisplayInfo DateTimeDisplay
        {
            get { return _DateTimeDisplay; }
            set
            {
                if (_DateTimeDisplay != value)
                {
                    if (ChangeObjectDetail(_DateTimeDisplay, value))
                        SetChanged("DateTimeDisplay", _DateTimeDisplay, value);
                    _DateTimeDisplay = value;
                }
            }
        }
        private BD_AxisInfo _Xaxis = null;

        [Category("X축")]
        [Description("스케일 및 눈금 정보를 나타냅니다.")]
        [Localizable(true), Browsable(true)]
        [ProtoMember(70, IsRequired = true)]
        public BD_AxisInfo Xaxis
        {
            get { return _Xaxis; }
            set
            {
                if (_Xaxis != value)
                {
                    if (ChangeObjectDetail(_Xaxis, value))
                        SetChanged("Xaxis", _Xaxis, value);
                    _Xaxis = value;
                }
            }
        }
        private BD_AxisInfo _Yaxis = null;

        [Category("Y축")]
        [Description("스케일 및 눈금 정보를 나타냅니다.")]
        [Localizable(true), Browsable(true)]
        [ProtoMember(80, IsRequired = true)]
        public BD_AxisInfo Yaxis
        {
            get { return _Yaxis; }
            set
            {
                if (_Yaxis != value)
                {
                    if (ChangeObjectDetail(_Yaxis, value))
                        SetChanged("Yaxis", _Yaxis, value);
                    _Yaxis = value;
                }
            }
        }
        private BD_CharDisplay _CursorChar = null;

        [Category("서식")]
        [Description("현재 커서 위치 텍스트 표시 서식 정보 입니다.")]
        [Localizable(true), Browsable(true)]
        [ProtoMember(90, IsRequired = true)]
        public BD_CharDisplay CursorChar
        {
            get { return _CursorChar; }
            set
            {
                if (_CursorChar != value)
                {
                    if (ChangeObjectDetail(_CursorChar, value))
                        SetChanged("CursorChar", _CursorChar, value);
                    _CursorChar = value;
                }
            }
        }
        private System.Drawing.Color _CursorColor = Color.Black;

        /// <summary>
        /// Color has no ProtoMember here; it is persisted through CursorColorSerialized below.
        /// </summary>
        [Category("커서")]
        [Description("커서의 색상 정보 입니다.")]
        [Localizable(true), Browsable(true)]
        public System.Drawing.Color CursorColor
        {
            get { return _CursorColor; }
            set
            {
                if (_CursorColor != value)
                {
                    if (ChangeObjectDetail(_CursorColor, value))
                        SetChanged("CursorColor", _CursorColor, value);
                    _CursorColor = value;
                }
            }
        }
        /// <summary>
        /// Converts the colour to a single ARGB integer for protobuf-net, for example Color.Black
        /// becomes -16777216 (0xFF000000); the setter goes through CursorColor, so loading a stored
        /// value also passes through change tracking.
        /// </summary>
        [ProtoMember(100, IsRequired = true)]
        private int CursorColorSerialized
        {
            get { return this.CursorColor.ToArgb(); }
            set { this.CursorColor = System.Drawing.Color.FromArgb(value); }
        }
        private float _CursorWidth = 2f;

        [Category("커서")]
        [Description("커서의 두께 정보 입니다.")]
        [Localizable(true), Browsable(true)]
        [ProtoMember(110, IsRequired = true)]
        public float CursorWidth
        {
            get { return _CursorWidth; }
            set
            {
                if (_CursorWidth != value)
                {
                    if (ChangeObjectDetail(_CursorWidth, value))
                        SetChanged("CursorWidth", _CursorWidth, value);
                    _CursorWidth = value;
                }
            }
        }
        private System.Drawing.Color _BackColor = Color.Black;

        [Category("서식")]
        [Description("배경 색상 정보 입니다.")]
        [Localizable(true), Browsable(true)]
        public System.Drawing.Color BackColor
        {
            get { return _BackColor; }
            set
            {
                if (_BackColor != value)
                {
                    if (ChangeObjectDetail(_BackColor, value))
                        SetChanged("BackColor", _BackColor, value);
                    _BackColor = value;
                }
            }
        }
        /// <summary>
        /// Same ARGB round trip as CursorColorSerialized, for BackColor under tag 120.
        /// </summary>
        [ProtoMember(120, IsRequired = true)]
        private int BackColorSerialized
        {
            get { return this.BackColor.ToArgb(); }
            set { this.BackColor = System.Drawing.Color.FromArgb(value); }
        }
        /// <summary>
        /// The field initializers leave all three key lists null, while InitProperty replaces them
        /// with empty, hooked lists, so code using them before InitProperty must allow for null.
        /// </summary>
        private HwCommList<BD_MappingData> _MappingKey = null;

        [Category("키")]
        [Description("매핑 될 객체의 키 정보 입니다.")]
        [Localizable(true), Browsable(true)]
        [ProtoMember(130, IsRequired = true)]
        public HwCommList<BD_MappingData> MappingKey
        {
            get { return _MappingKey; }
            set
            {
                // The object casts force a reference comparison, so assigning another list with
                // equal contents still counts as a change, and reassigning the same list is
                // ignored.
                if ((object)_MappingKey != (object)value)
                {
                    if (ChangeObjectDetail(_MappingKey, value))
                        SetChanged("MappingKey", _MappingKey, value);
                    _MappingKey = value;
                }
            }
        }
        private BD_KeyDataTypes _KeyDataTypes = BD_KeyDataTypes.Recent;

        [Category("기본")]
        [Description("매핑 될 객체의 표시 할 데이터 종류 입니다.")]
        [Localizable(true), Browsable(true)]
        [ProtoMember(140, IsRequired = true)]
        public BD_KeyDataTypes KeyDataTypes
        {
            get { return _KeyDataTypes; }
            set
            {
                if (_KeyDataTypes != value)
                {
                    if (ChangeObjectDetail(_KeyDataTypes, value))
                        SetChanged("KeyDataTypes", _KeyDataTypes, value);
                    _KeyDataTypes = value;
                }
            }
        }
        private BD_CursorMoveTypes _CursorMoveType = BD_CursorMoveTypes.Auto;

        [Category("커서")]
        [Description("커서 이동 타입 정보 입니다.")]
        [Localizable(true), Browsable(true)]
        [ProtoMember(150, IsRequired = true)]
        public BD_CursorMoveTypes CursorMoveType
        {
            get { return _CursorMoveType; }
            set
            {
                if (_CursorMoveType != value)
                {
                    if (ChangeObjectDetail(_CursorMoveType, value))
                        SetChanged("CursorMoveType", _CursorMoveType, value);
                    _CursorMoveType = value;
                }
            }
        }
        private HwCommList<BD_GraphKeys> _YRightDatakeys = null;

        [Category("기본")]
        [Description("그래프에 표시 될 키 정보 입니다.")]
        [Localizable(true), Browsable(true)]
        [ProtoMember(160, IsRequired = true)]
        public HwCommList<BD_GraphKeys> YRightDatakeys
        {
            get { return _YRightDatakeys; }
            set
            {
                // Same reference comparison as MappingKey.
                if ((object)_YRightDatakeys != (object)value)
                {
                    if (ChangeObjectDetail(_YRightDatakeys, value))
                        SetChanged("YRightDatakeys", _YRightDatakeys, value);
                    _YRightDatakeys = value;
                }
            }
        }
        private HwCommList<BD_GraphKeys> _YLeftDatakeys = null;

        [Category("기본")]
        [Description("그래프에 표시 될 키 정보 입니다.")]
        [Localizable(true), Browsable(true)]
        [ProtoMember(170, IsRequired = true)]
        public HwCommList<BD_GraphKeys> YLeftDatakeys
        {
            get { return _YLeftDatakeys; }
            set
            {
                if ((object)_YLeftDatakeys != (object)value)
                {
                    if (ChangeObjectDetail(_YLeftDatakeys, value))
                        SetChanged("YLeftDatakeys", _YLeftDatakeys, value);
                    _YLeftDatakeys = value;
                }
            }
        }
        /// <summary>
        /// Writes the backing fields directly instead of using the setters, so none of these resets
        /// produce change records.
        /// </summary>
        public override void InitProperty()
        {
            this._GraphicLayer = null;
            this._CursorMoveUnit = BD_PointMoveTypes.Sec;
            this._CursorUnit = 1;
            this._DateTimeDisplay = null;
            this._Xaxis = null;
            this._Yaxis = null;
            this._CursorChar = null;
            this._CursorColor = Color.Black;
            this._CursorWidth = 2f;
            this._BackColor = Color.Black;
            // The list is created new on each call, so lists from earlier calls lose their
            // connection to this object.
            this._MappingKey = new HwCommList<BD_MappingData>();
            // Changes inside the list do not pass through the MappingKey setter, so this callback
            // records them, passing the same list as both old and new value because only its
            // contents changed.
            this._MappingKey.PropertiChange = new Action<object>(ex =>
            {
                this.SetChanged("MappingKey", this._MappingKey, this._MappingKey);
            });
            this._KeyDataTypes = BD_KeyDataTypes.Recent;
            this._CursorMoveType = BD_CursorMoveTypes.Auto;
            // Only the lists created here get these callbacks; a list later assigned through a
            // setter is stored as it is.
            this._YRightDatakeys = new HwCommList<BD_GraphKeys>();
            this._YRightDatakeys.PropertiChange = new Action<object>(ex =>
            {
                this.SetChanged("YRightDatakeys", this._YRightDatakeys, this._YRightDatakeys);
            });
            this._YLeftDatakeys = new HwCommList<BD_GraphKeys>();
            this._YLeftDatakeys.PropertiChange = new Action<object>(ex =>
            {
                this.SetChanged("YLeftDatakeys", this._YLeftDatakeys, this._YLeftDatakeys);
            });
            // Runs last so that anything recorded while resetting is discarded and the object
            // starts with no pending changes.
            this.ClearChanged();
        }
        protected override void MakeProperty()
        {
            // The result is cast to List<TextBoxExSimple>, so an object of any other type throws
            // InvalidCastException here; the two lookups below depend on AllProperty having been
            // filled this way.
            this.AllProperty = (List<TextBoxExSimple>)SystemCOMMCODEINFO.GetPropertyInfo(typeof(BD_PointBar));
        }
        /// <summary>
        /// Looks up property metadata by field name and returns null when nothing matches.
        /// </summary>
        public TextBoxExSimple GetPropertyInfo(string propertyName)
        {
            propertyName = propertyName.ToTrimLower();
            // A linear scan that applies ToTrimLower to both sides and returns the first match, so
            // if two entries normalise to the same name, the earlier one wins.
            for (Int32 i = 0; i < AllProperty.Count; i++)
            {
                if (AllProperty[i].Field.ToTrimLower() == propertyName)
                    return AllProperty[i];
            }
            return null;

        }
        /// <summary>
        /// Uses the same normalised scan as GetPropertyInfo but returns only the matching entry's
        /// Unit.
        /// </summary>
        public string GetPropertyUnit(string propertyName)
        {
            propertyName = propertyName.ToTrimLower();
            for (Int32 i = 0; i < AllProperty.Count; i++)
            {
                if (AllProperty[i].Field.ToTrimLower() == propertyName)
                    return AllProperty[i].Unit;
            }
            // An empty string, rather than null, signals that no entry matched.
            return "";
        }
    }
}
