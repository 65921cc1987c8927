/*
 * Holds the settings of a trend graph whose X axis is time. The persisted, change-tracked
 * properties are a drawing layer, separate X and Y axis info, two key lists for the left and right
 * Y series, and a date-time display format. Runtime-only fields hold the DateTime X range, the
 * left and right Y ranges, and nested data lists and pen styles for each side. InitProperty gives
 * both key lists fresh tracked instances and clears pending changes, and the two lookups scan
 * AllProperty as filled by MakeProperty.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing.Design;
using System.Diagnostics.Tracing;
using System.Management;
using ProtoBuf;

namespace sydetro.Type
{
    [Serializable]
    [ProtoContract]
    public class BD_TrendGraph : EditorCommStruct
    {
        /// <summary>
        /// Without an initializer this is default(DateTime), which is DateTime.MinValue. Like the
        /// fields below, it is skipped by both serializers and is not restored on load.
        /// </summary>
        [NonSerialized]
        [ProtoIgnore]
        public DateTime Xmin;

        [NonSerialized]
        [ProtoIgnore]
        public DateTime Xmax;

        /// <summary>
        /// A BD_RangeBar here, where the spectrum and time-base graphs hold a BD_PointBar.
        /// </summary>
        [NonSerialized]
        [ProtoIgnore]
        public BD_RangeBar TargetBar;

        /// <summary>
        /// The left and right Y sides have separate bounds; all four start at 0, and nothing here
        /// keeps min below max.
        /// </summary>
        [NonSerialized]
        [ProtoIgnore]
        public double LeftYmin = 0;

        [NonSerialized]
        [ProtoIgnore]
        public double LeftYmax = 0;

        [NonSerialized]
        [ProtoIgnore]
        public double RightYmin = 0;

        [NonSerialized]
        [ProtoIgnore]
        public double RightYmax = 0;

        /// <summary>
        /// Each side has its own nested BD_DATA lists and its own style list; no code in this class
        /// checks that their counts agree.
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

        [NonSerialized]
        [ProtoIgnore]
        public bool isSampleData = false;


        /// <summary>
        /// Registers the type as StructID 710, distinct from the other graph types.
        /// </summary>
        public BD_TrendGraph() : base()
        {
            this.StructID = 710;
            this.ProductID = "iasm";
            this.StructVariable = "BD_TrendGraph";
            this.StructName = "객체-트렌드그래프";
            this.StructDescription = "작화 트렌드 그래프 정보를 가지고 있는 클래스 입니다.";
            this.Version = 1;
            this.UseDBAutomation = HwDBAutomation.KeyPropertyDB;
            this.TableName = "";
            this.UseHistory = false;
            this.Mode = EditorCommMode.Editing_WPFMode;

        }

        #region 기본

        private BD_GraphicsLayer _GraphicLayer = null;

        [global::System.ComponentModel.CategoryAttribute(@"기본")]
        [global::System.ComponentModel.DescriptionAttribute(@"그리기 정보를 가지고 있는 정보 입니다.")]
        [global::System.ComponentModel.LocalizableAttribute(true)]
        [global::System.ComponentModel.BrowsableAttribute(true)]
        [ProtoMember(10, IsRequired = true)]
        public BD_GraphicsLayer GraphicLayer
        {
            get { return _GraphicLayer; }
            set
            {
                if (_GraphicLayer != value)
                {
                    if (ChangeObjectDetail(_GraphicLayer, value)) SetChanged("GraphicLayer", _GraphicLayer, value);
                    _GraphicLayer = value;
                }
            }
        }
        #endregion 기본

        #region Y축

        private BD_AxisInfo _Yaxis = null;

        /// <summary>
        /// Yaxis and Xaxis share the BD_AxisInfo type but are tracked under separate names; the
        /// string given to SetChanged must match the property name.
        /// </summary>
        [global::System.ComponentModel.CategoryAttribute(@"Y축")]
        [global::System.ComponentModel.DescriptionAttribute(@"스케일 및 눈금 정보를 나타 냅니다.")]
        [global::System.ComponentModel.LocalizableAttribute(true)]
        [global::System.ComponentModel.BrowsableAttribute(true)]
        [ProtoMember(20, IsRequired = true)]
        public BD_AxisInfo Yaxis
        {
            get { return _Yaxis; }
            set
            {
                if (_Yaxis != value)
                {
                    if (ChangeObjectDetail(_Yaxis, value)) SetChanged("Yaxis", _Yaxis, value);
                    _Yaxis = value;
                }
            }
        }
        #endregion Y축

        #region X축

        private BD_AxisInfo _Xaxis = null;

        [global::System.ComponentModel.CategoryAttribute(@"X축")]
        [global::System.ComponentModel.DescriptionAttribute(@"스케일 및 눈금 정보를 나타 냅니다.")]
        [global::System.ComponentModel.LocalizableAttribute(true)]
        [global::System.ComponentModel.BrowsableAttribute(true)]
        [ProtoMember(30, IsRequired = true)]
        public BD_AxisInfo Xaxis
        {
            get { return _Xaxis; }
            set
            {
                if (_Xaxis != value)
                {
                    if (ChangeObjectDetail(_Xaxis, value)) SetChanged("Xaxis", _Xaxis, value);
                    _Xaxis = value;
                }
            }
        }
        #endregion X축

        #region 키

        /// <summary>
        /// Tags 40 and 50 separate the left and right key lists in stored data. A list assigned
        /// through either setter gets no PropertiChange callback; only InitProperty installs one.
        /// </summary>
        private HwCommList<BD_GraphKeys> _YLeftDatakeys = null;

        [global::System.ComponentModel.CategoryAttribute(@"키")]
        [global::System.ComponentModel.DescriptionAttribute(@"키 정보 목록 입니다.")]
        [global::System.ComponentModel.LocalizableAttribute(true)]
        [global::System.ComponentModel.BrowsableAttribute(true)]
        [ProtoMember(40, IsRequired = true)]
        public HwCommList<BD_GraphKeys> YLeftDatakeys
        {
            get { return _YLeftDatakeys; }
            set
            {
                if (_YLeftDatakeys != value)
                {
                    if (ChangeObjectDetail(_YLeftDatakeys, value)) SetChanged("YLeftDatakeys", _YLeftDatakeys, value);
                    _YLeftDatakeys = value;
                }
            }
        }
        #endregion 키

        #region 키

        private HwCommList<BD_GraphKeys> _YRightDatakeys = null;

        [global::System.ComponentModel.CategoryAttribute(@"키")]
        [global::System.ComponentModel.DescriptionAttribute(@"키 정보 목록 입니다.")]
        [global::System.ComponentModel.LocalizableAttribute(true)]
        [global::System.ComponentModel.BrowsableAttribute(true)]
        [ProtoMember(50, IsRequired = true)]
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
        #endregion 키

        #region X축

        private BD_DateTimeDisplayInfo _DateTimeDisplay = null;

        [global::System.ComponentModel.CategoryAttribute(@"X축")]
        [global::System.ComponentModel.DescriptionAttribute(@"시간 포맷 정보 입니다.")]
        [global::System.ComponentModel.LocalizableAttribute(true)]
        [global::System.ComponentModel.BrowsableAttribute(true)]
        [ProtoMember(60, IsRequired = true)]
        public BD_DateTimeDisplayInfo DateTimeDisplay
        {
            get { return _DateTimeDisplay; }
            set
            {
                if (_DateTimeDisplay != value)
                {
                    if (ChangeObjectDetail(_DateTimeDisplay, value)) SetChanged("DateTimeDisplay", _DateTimeDisplay, value);
                    _DateTimeDisplay = value;
                }
            }
        }
        #endregion X축
        /// <summary>
        /// Resets through backing fields, so no SetChanged fires. Each key list gets a fresh
        /// instance whose callback reports under its own property name, passing the same list as
        /// old and new value. ClearChanged comes last, so the object starts with no pending change.
        /// </summary>
        public override void InitProperty()
        {
            this._GraphicLayer = null;
            this._Yaxis = null;
            this._Xaxis = null;

            this._YLeftDatakeys = new HwCommList<BD_GraphKeys>();
            this._YLeftDatakeys.PropertiChange = (ex) => { SetChanged("YLeftDatakeys", this._YLeftDatakeys, this._YLeftDatakeys); };

            this._YRightDatakeys = new HwCommList<BD_GraphKeys>();
            this._YRightDatakeys.PropertiChange = (ex) => { SetChanged("YRightDatakeys", this._YRightDatakeys, this._YRightDatakeys); };

            this._DateTimeDisplay = null;


            this.ClearChanged();
        }

        protected override void MakeProperty()
        {
            AllProperty = SystemCOMMCODEINFO.GetPropertyInfo(typeof(BD_TrendGraph));
        }

        /// <summary>
        /// Scans AllProperty in order and compares Field with the argument after ToTrimLower on
        /// both; it returns the first match, or null if none.
        /// </summary>
        public TextBoxExSimple GetPropertyInfo(string propertyName)
        {
            propertyName = propertyName.ToTrimLower();
            for (int a = 0; a < AllProperty.Count; a++)
            {
                if (AllProperty[a].Field.ToTrimLower() == propertyName) return AllProperty[a];
            }

            return null;
        }

        /// <summary>
        /// Returns the Unit of the first matching entry, or an empty string instead of null when
        /// nothing matches.
        /// </summary>
        public string GetPropertyUnit(string propertyName)
        {
            propertyName = propertyName.ToTrimLower();
            for (int a = 0; a < AllProperty.Count; a++)
            {
                if (AllProperty[a].Field.ToTrimLower() == propertyName) return AllProperty[a].Unit;
            }

            return "";
        }
    }
}
