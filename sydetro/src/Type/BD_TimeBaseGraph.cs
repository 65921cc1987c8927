/*
 * Holds the settings of a time-base graph as a change-tracked record. The persisted properties are
 * a drawing layer, a key list, axis info, a group of numeric and enum calculation parameters, and
 * a display color. Public fields carry runtime data and ranges outside both serializers. Each
 * public property setter follows one pattern: an inequality test, an optional change report, then
 * the store. InitProperty restores the field-initializer defaults, except that Keyinfos becomes a
 * new tracked list instead of null, and then clears pending changes. MakeProperty fills
 * AllProperty for the two name lookups.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing.Design;
using System.Drawing;
using System.Diagnostics.Tracing;
using System.Management;
using System.Xml.Linq;
using ProtoBuf;


namespace sydetro.Type
{
    [Serializable]
    [ProtoContract]
    public class BD_TimeBaseGraph : EditorCommStruct
    {
        /// <summary>
        /// [NonSerialized] and [ProtoIgnore] exclude this field and those down to isSampleData from
        /// binary and protobuf serialization, so a loaded object does not get them back.
        /// </summary>
        [NonSerialized]
        [ProtoIgnore]
        public BD_PointBar TargetBar;

        [NonSerialized]
        [ProtoIgnore]
        public List<object> Value = new List<object>();

        [NonSerialized]
        [ProtoIgnore]
        public List<GraphPenStyle> DataLineStyles = new List<GraphPenStyle>();

        /// <summary>
        /// The X and Y bounds start at 0; this class never assigns or orders them.
        /// </summary>
        [NonSerialized]
        [ProtoIgnore]
        public double Ymin = 0;

        [NonSerialized]
        [ProtoIgnore]
        public double Ymax = 0;

        [NonSerialized]
        [ProtoIgnore]
        public double Xmin = 0;

        [NonSerialized]
        [ProtoIgnore]
        public double Xmax = 0;

         [NonSerialized]
        [ProtoIgnore]
        public bool isSampleData = false;   




        
        /// <summary>
        /// Sets the base-class metadata; StructID 830 separates this type from the spectrum (840)
        /// and trend (710) graphs.
        /// </summary>
        public BD_TimeBaseGraph() : base()
        {
            this.StructID = 830;
            this.ProductID = "iasm";
            this.StructVariable = "BD_TimeBaseGraph";
            this.StructName = "그래프-TimeBase";
            this.StructDescription = "작화 Timebase 그래프 정보를 가지고 있는 클래스 입니다.";
            this.Version = 1;
            this.UseDBAutomation = HwDBAutomation.KeyPropertyDB;
            this.TableName = "";
            this.UseHistory = false;
            this.Mode = EditorCommMode.Editing_WPFMode;

        }

        
        #region 키

        private HwCommList<BD_GraphKeys> _Keyinfos = null;

        /// <summary>
        /// Tag 10 here, while the spectrum graph uses 120 for Keyinfos and 10 for GraphicLayer.
        /// Each class has its own tag space, so a tag only has to stay fixed within this class to
        /// keep stored data readable.
        /// </summary>
        [global::System.ComponentModel.CategoryAttribute(@"키")]
        [global::System.ComponentModel.DescriptionAttribute(@"키 정보 입니다.")]
        [global::System.ComponentModel.LocalizableAttribute(true)]
        [global::System.ComponentModel.BrowsableAttribute(true)]
        [ProtoMember(10, IsRequired = true)]
        public HwCommList<BD_GraphKeys> Keyinfos
        {
            get { return _Keyinfos; }
            set
            {
                if (_Keyinfos != value)
                {
                    // Only a replacement of the whole list is tracked here. This setter attaches
                    // no PropertiChange callback to the incoming list, so edits inside a list
                    // assigned this way are not reported by InitProperty's hook.
                    if (ChangeObjectDetail(_Keyinfos, value)) SetChanged("Keyinfos", _Keyinfos, value);
                    _Keyinfos = value;
                }
            }
        }
        #endregion 키

        #region 기본

        private BD_GraphicsLayer _GraphicLayer = null;

        [global::System.ComponentModel.CategoryAttribute(@"기본")]
        [global::System.ComponentModel.DescriptionAttribute(@"그리기 정보를 가지고 있는 정보 입니다.")]
        [global::System.ComponentModel.LocalizableAttribute(true)]
        [global::System.ComponentModel.BrowsableAttribute(true)]
        [ProtoMember(20, IsRequired = true)]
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

        #region 축

        private BD_AxisInfo _Axis = null;

        [global::System.ComponentModel.CategoryAttribute(@"축")]
        [global::System.ComponentModel.DescriptionAttribute(@"X,Y 눈금 및 스케일 정보 입니다.")]
        [global::System.ComponentModel.LocalizableAttribute(true)]
        [global::System.ComponentModel.BrowsableAttribute(true)]
        [ProtoMember(30, IsRequired = true)]
        public BD_AxisInfo Axis
        {
            get { return _Axis; }
            set
            {
                if (_Axis != value)
                {
                    if (ChangeObjectDetail(_Axis, value)) SetChanged("Axis", _Axis, value);
                    _Axis = value;
                }
            }
        }
        #endregion 축

        #region 수식

        /// <summary>
        /// The default Direct is repeated in InitProperty; the two must agree, or a reset object
        /// will differ from a newly built one.
        /// </summary>
        private BD_ChartsDataTypes _Filter = BD_ChartsDataTypes.Direct;

        [global::System.ComponentModel.CategoryAttribute(@"수식")]
        [global::System.ComponentModel.DescriptionAttribute(@"계산에 사용 될 필터 정보 입니다.")]
        [global::System.ComponentModel.LocalizableAttribute(true)]
        [global::System.ComponentModel.BrowsableAttribute(true)]
        [ProtoMember(40, IsRequired = true)]
        public BD_ChartsDataTypes Filter
        {
            get { return _Filter; }
            set
            {
                // Enum values compare by value, so choosing the current value again records
                // nothing.
                if (_Filter != value)
                {
                    if (ChangeObjectDetail(_Filter, value)) SetChanged("Filter", _Filter, value);
                    _Filter = value;
                }
            }
        }
        #endregion 수식

        #region 수식
        /// <summary>
        /// The default is 0, and nothing here rejects zero or negative frequencies.
        /// </summary>
        private double _MaxFreq = 0;
        [global::System.ComponentModel.CategoryAttribute(@"수식")]
        [global::System.ComponentModel.DescriptionAttribute(@"계산에 사용 될 최대 주파수 정보 입니다.")]
        [global::System.ComponentModel.LocalizableAttribute(true)]
        [global::System.ComponentModel.BrowsableAttribute(true)]
        [ProtoMember(50, IsRequired = true)]
        public double MaxFreq
        {
            get { return _MaxFreq; }
            set
            {
                // For a double, != is a numeric test, and NaN never equals itself; assigning NaN
                // therefore always enters the block and reaches ChangeObjectDetail, even when NaN
                // is already stored.
                if (_MaxFreq != value)
                {
                    if (ChangeObjectDetail(_MaxFreq, value)) SetChanged("MaxFreq", _MaxFreq, value);
                    _MaxFreq = value;
                }
            }
        }
        #endregion 수식

        #region 수식
        private double _RPM = 0;

        [global::System.ComponentModel.CategoryAttribute(@"수식")]
        [global::System.ComponentModel.DescriptionAttribute(@"계산에 사용 될 RPM 정보 입니다.")]
        [global::System.ComponentModel.LocalizableAttribute(true)]
        [global::System.ComponentModel.BrowsableAttribute(true)]
        [ProtoMember(60, IsRequired = true)]
        public double RPM
        {
            get { return _RPM; }
            set
            {
                if (_RPM != value)
                {
                    if (ChangeObjectDetail(_RPM, value)) SetChanged("RPM", _RPM, value);
                    _RPM = value;
                }
            }
        }
        #endregion 수식

        #region 수식

        private double _SampleRev = 0;

        [global::System.ComponentModel.CategoryAttribute(@"수식")]
        [global::System.ComponentModel.DescriptionAttribute(@"계산에 사용 될 SampleRev 정보 입니다.")]
        [global::System.ComponentModel.LocalizableAttribute(true)]
        [global::System.ComponentModel.BrowsableAttribute(true)]
        [ProtoMember(70, IsRequired = true)]
        public double SampleRev
        {
            get { return _SampleRev; }
            set
            {
                if (_SampleRev != value)
                {
                    if (ChangeObjectDetail(_SampleRev, value)) SetChanged("SampleRev", _SampleRev, value);
                    _SampleRev = value;
                }
            }
        }
        #endregion 수식

        #region 수식

        /// <summary>
        /// The default SyncData also appears in InitProperty.
        /// </summary>
        private BD_WaveFFTDataType _DataTypes = BD_WaveFFTDataType.SyncData;

        [global::System.ComponentModel.CategoryAttribute(@"수식")]
        [global::System.ComponentModel.DescriptionAttribute(@"게산에 사용될 DataTypes 정보 입니다.")]
        [global::System.ComponentModel.LocalizableAttribute(true)]
        [global::System.ComponentModel.BrowsableAttribute(true)]
        [ProtoMember(80, IsRequired = true)]
        public BD_WaveFFTDataType DataTypes
        {
            get { return _DataTypes; }
            set
            {
                if (_DataTypes != value)
                {
                    if (ChangeObjectDetail(_DataTypes, value)) SetChanged("DataTypes", _DataTypes, value);
                    _DataTypes = value;
                }
            }
        }
        #endregion 수식

        #region 수식

        private double _nX = 0;

        [global::System.ComponentModel.CategoryAttribute(@"수식")]
        [global::System.ComponentModel.DescriptionAttribute(@"계산에 사용 될 nX 정보 입니다.")]
        [global::System.ComponentModel.LocalizableAttribute(true)]
        [global::System.ComponentModel.BrowsableAttribute(true)]
        [ProtoMember(90, IsRequired = true)]
        public double nX
        {
            get { return _nX; }
            set
            {
                if (_nX != value)
                {
                    if (ChangeObjectDetail(_nX, value)) SetChanged("nX", _nX, value);
                    _nX = value;
                }
            }
        }
        #endregion 수식

        #region 수식

        private double _Rev = 0;

        [global::System.ComponentModel.CategoryAttribute(@"수식")]
        [global::System.ComponentModel.DescriptionAttribute(@"계산에 사용 될 Rev 정보 입니다.")]
        [global::System.ComponentModel.LocalizableAttribute(true)]
        [global::System.ComponentModel.BrowsableAttribute(true)]
        [ProtoMember(100, IsRequired = true)]
        public double Rev
        {
            get { return _Rev; }
            set
            {
                if (_Rev != value)
                {
                    if (ChangeObjectDetail(_Rev, value)) SetChanged("Rev", _Rev, value);
                    _Rev = value;
                }
            }
        }
        #endregion 수식

        #region 수식

        private double _Angle = 0;

        [global::System.ComponentModel.CategoryAttribute(@"수식")]
        [global::System.ComponentModel.DescriptionAttribute(@"계산에 사용 될 Angle 정보 입니다.")]
        [global::System.ComponentModel.LocalizableAttribute(true)]
        [global::System.ComponentModel.BrowsableAttribute(true)]
        [ProtoMember(110, IsRequired = true)]
        public double Angle
        {
            get { return _Angle; }
            set
            {
                if (_Angle != value)
                {
                    if (ChangeObjectDetail(_Angle, value)) SetChanged("Angle", _Angle, value);
                    _Angle = value;
                }
            }
        }
        #endregion 수식

        #region 수식

        /// <summary>
        /// The default Hanning also appears in InitProperty.
        /// </summary>
        private BD_FFTWindowType _FFTWindowType = BD_FFTWindowType.Hanning;

        [global::System.ComponentModel.CategoryAttribute(@"수식")]
        [global::System.ComponentModel.DescriptionAttribute(@"계산에 사용 될 FFTWindowType 정보 입니다.")]
        [global::System.ComponentModel.LocalizableAttribute(true)]
        [global::System.ComponentModel.BrowsableAttribute(true)]
        [ProtoMember(120, IsRequired = true)]
        public BD_FFTWindowType FFTWindowType
        {
            get { return _FFTWindowType; }
            set
            {
                if (_FFTWindowType != value)
                {
                    if (ChangeObjectDetail(_FFTWindowType, value)) SetChanged("FFTWindowType", _FFTWindowType, value);
                    _FFTWindowType = value;
                }
            }
        }
        #endregion 수식

        #region 수식

        /// <summary>
        /// The default of 4 is not zero, and InitProperty repeats it; if one copy changes without
        /// the other, new and reset objects start with different amp values.
        /// </summary>
        private double _amp = 4;

        [global::System.ComponentModel.CategoryAttribute(@"수식")]
        [global::System.ComponentModel.DescriptionAttribute(@"계산에 사용 될 amp 정보 입니다.")]
        [global::System.ComponentModel.LocalizableAttribute(true)]
        [global::System.ComponentModel.BrowsableAttribute(true)]
        [ProtoMember(130, IsRequired = true)]
        public double amp
        {
            get { return _amp; }
            set
            {
                if (_amp != value)
                {
                    if (ChangeObjectDetail(_amp, value)) SetChanged("amp", _amp, value);
                    _amp = value;
                }
            }
        }
        #endregion 수식

        #region 수식

        /// <summary>
        /// The default of 60 is repeated in InitProperty, like amp, and the two must stay in step.
        /// </summary>
        private double _XRange = 60;

        [global::System.ComponentModel.CategoryAttribute(@"수식")]
        [global::System.ComponentModel.DescriptionAttribute(@"계산에 사용 될 XRange 정보 입니다.")]
        [global::System.ComponentModel.LocalizableAttribute(true)]
        [global::System.ComponentModel.BrowsableAttribute(true)]
        [ProtoMember(140, IsRequired = true)]
        public double XRange
        {
            get { return _XRange; }
            set
            {
                if (_XRange != value)
                {
                    if (ChangeObjectDetail(_XRange, value)) SetChanged("XRange", _XRange, value);
                    _XRange = value;
                }
            }
        }
        #endregion 수식

        #region 수식
        private int _SensorRev = 0;

        [global::System.ComponentModel.CategoryAttribute(@"수식")]
        [global::System.ComponentModel.DescriptionAttribute(@"계산에 사용될 SensorRev 정보 입니다.")]
        [global::System.ComponentModel.LocalizableAttribute(true)]
        [global::System.ComponentModel.BrowsableAttribute(true)]
        [ProtoMember(150, IsRequired = true)]
        public int SensorRev
        {
            get { return _SensorRev; }
            set
            {
                // An int comparison, so only a different integer reaches the change check.
                if (_SensorRev != value)
                {
                    if (ChangeObjectDetail(_SensorRev, value)) SetChanged("SensorRev", _SensorRev, value);
                    _SensorRev = value;
                }
            }
        }
        #endregion 수식

        #region 서식

        /// <summary>
        /// The default is Red. This property carries no ProtoMember and is saved only through
        /// SensorRevColorSerialized.
        /// </summary>
        private System.Drawing.Color _SensorRevColor = Color.Red;

        [global::System.ComponentModel.CategoryAttribute(@"서식")]
        [global::System.ComponentModel.DescriptionAttribute(@"SensorRevColor 표시 될 색상 정보 입니다.")]
        [global::System.ComponentModel.LocalizableAttribute(true)]
        [global::System.ComponentModel.BrowsableAttribute(true)]
        public System.Drawing.Color SensorRevColor
        {
            get { return _SensorRevColor; }
            set
            {
                if (_SensorRevColor != value)
                {
                    if (ChangeObjectDetail(_SensorRevColor, value)) SetChanged("SensorRevColor", _SensorRevColor, value);
                    _SensorRevColor = value;
                }
            }
        }

        /// <summary>
        /// A private surrogate with tag 160 that lets protobuf-net carry the color as one 32-bit
        /// ARGB integer; for example, Color.Red becomes alpha 255, red 255, green 0, blue 0. The
        /// setter goes through SensorRevColor, so loading runs the change check. Color equality
        /// also compares known-color state, so FromArgb of Red's value does not equal Color.Red and
        /// passes the != test.
        /// </summary>
        [ProtoMember(160, IsRequired = true)]
        private int SensorRevColorSerialized
        {
            get => SensorRevColor.ToArgb();
            set => SensorRevColor = System.Drawing.Color.FromArgb(value);
        }

        #endregion 서식
        /// <summary>
        /// Writes backing fields directly, so none of these resets calls SetChanged. The literals
        /// must match the field initializers. Keyinfos gets a new list whose callback records a
        /// Keyinfos change, passing the same list as old and new value since it changes in place.
        /// </summary>
        public override void InitProperty()
        {
            this._Keyinfos = new HwCommList<BD_GraphKeys>();
            this._Keyinfos.PropertiChange = (ex) => { SetChanged("Keyinfos", this._Keyinfos, this._Keyinfos); };

            this._GraphicLayer = null;
            this._Axis = null;
            this._Filter = BD_ChartsDataTypes.Direct;
            this._MaxFreq = 0;

            this._RPM = 0;

            this._SampleRev = 0;

            this._DataTypes = BD_WaveFFTDataType.SyncData;

            this._nX = 0;

            this._Rev = 0;

            this._Angle = 0;

            this._FFTWindowType = BD_FFTWindowType.Hanning;

            this._amp = 4;

            this._XRange = 60;
            this._SensorRev = 0;
            this._SensorRevColor = Color.Red;


            // Runs after every reset, so the object leaves InitProperty with no pending change.
            this.ClearChanged();
        }


        /// <summary>
        /// Passes this class's own Type, so AllProperty describes BD_TimeBaseGraph rather than
        /// another graph type.
        /// </summary>
        protected override void MakeProperty()
        {
            AllProperty = SystemCOMMCODEINFO.GetPropertyInfo(typeof(BD_TimeBaseGraph));
        }

        /// <summary>
        /// Walks AllProperty in order and returns the first entry whose Field equals the argument
        /// after both go through ToTrimLower; it returns null on a miss.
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
        /// This works like GetPropertyInfo but yields the Unit text, and an empty string on a miss.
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
