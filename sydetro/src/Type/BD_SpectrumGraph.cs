/*
 * Holds the settings of a spectrum graph as a change-tracked record. Four properties are
 * persisted: a drawing layer, a key list, axis info and calculation info. Public fields hold
 * runtime data and ranges that neither binary nor protobuf serialization keeps. Each setter offers
 * a real change to the base class before storing the value. InitProperty resets all four
 * properties and clears pending changes, and MakeProperty fills AllProperty, which the two name
 * lookups scan.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing.Design;
using System.Diagnostics.Tracing;
using System.Management;
using System.Xml.Linq;
using ProtoBuf;

namespace sydetro.Type
{
    [Serializable]
    [ProtoContract]
    public class BD_SpectrumGraph : EditorCommStruct
    {
        /// <summary>
        /// [NonSerialized] and [ProtoIgnore] keep this field and the ones below out of both
        /// serializers, so they are not restored when an object is read back.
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
        /// These bounds start at 0, and nothing in this class sets them or keeps min below max.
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
        /// Fills the registration metadata kept by the base class: StructID 840 differs from the
        /// other graph types here (830 and 710), and StructVariable repeats the class name.
        /// </summary>
        public BD_SpectrumGraph() : base()
        {
            this.StructID = 840;
            this.ProductID = "iasm";
            this.StructVariable = "BD_SpectrumGraph";
            this.StructName = "그래프-Spectrum";
            this.StructDescription = "작화 Spectrum 그래프 정보를 가지고 있는 클래스 입니다.";
            this.Version = 1;
            this.UseDBAutomation = HwDBAutomation.KeyPropertyDB;
            this.TableName = "";
            this.UseHistory = false;
            this.Mode = EditorCommMode.Editing_WPFMode;

        }

        #region 기본

        private BD_GraphicsLayer _GraphicLayer = null;

        /// <summary>
        /// Tag 10 with IsRequired makes protobuf-net write the value even when it is the default;
        /// changing a tag stops earlier stored data from mapping back to this property.
        /// </summary>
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
                    // For a reference type, != compares references unless the type overloads it,
                    // so reassigning the same instance records nothing; ChangeObjectDetail decides
                    // whether SetChanged logs the old and new values, and the value is stored
                    // either way. The name string must match the property name.
                    if (ChangeObjectDetail(_GraphicLayer, value)) SetChanged("GraphicLayer", _GraphicLayer, value);
                    _GraphicLayer = value;
                }
            }
        }
        #endregion 기본

        #region 키

        private HwCommList<BD_GraphKeys> _Keyinfos = null;

        /// <summary>
        /// Protobuf tags only need to be unique within the class, so the jump from 10 to 120 is
        /// harmless.
        /// </summary>
        [global::System.ComponentModel.CategoryAttribute(@"키")]
        [global::System.ComponentModel.DescriptionAttribute(@"키 정보 입니다.")]
        [global::System.ComponentModel.LocalizableAttribute(true)]
        [global::System.ComponentModel.BrowsableAttribute(true)]
        [ProtoMember(120, IsRequired = true)]
        public HwCommList<BD_GraphKeys> Keyinfos
        {
            get { return _Keyinfos; }
            set
            {
                if (_Keyinfos != value)
                {
                    if (ChangeObjectDetail(_Keyinfos, value)) SetChanged("Keyinfos", _Keyinfos, value);
                    _Keyinfos = value;
                }
            }
        }
        #endregion 키

        #region 축

        private BD_AxisInfo _Axis = null;

        [global::System.ComponentModel.CategoryAttribute(@"축")]
        [global::System.ComponentModel.DescriptionAttribute(@"X,Y축의 눈금 및 스케일 정보 입니다.")]
        [global::System.ComponentModel.LocalizableAttribute(true)]
        [global::System.ComponentModel.BrowsableAttribute(true)]
        [ProtoMember(130, IsRequired = true)]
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
        private BD_SpectrumInfo _Calculinfo = null;

        [global::System.ComponentModel.CategoryAttribute(@"수식")]
        [global::System.ComponentModel.DescriptionAttribute(@"데이터 계산을  위한 수식 정보 입니다.")]
        [global::System.ComponentModel.LocalizableAttribute(true)]
        [global::System.ComponentModel.BrowsableAttribute(true)]
        [ProtoMember(170, IsRequired = true)]
        public BD_SpectrumInfo Calculinfo
        {
            get { return _Calculinfo; }
            set
            {
                if (_Calculinfo != value)
                {
                    if (ChangeObjectDetail(_Calculinfo, value)) SetChanged("Calculinfo", _Calculinfo, value);
                    _Calculinfo = value;
                }
            }
        }
        #endregion 수식
        /// <summary>
        /// Writes the backing fields directly, so the resets fire no SetChanged. Keyinfos gets a
        /// fresh list whose PropertiChange callback records a Keyinfos change, with the same list
        /// as both old and new value because the list is edited in place. ClearChanged runs last,
        /// so the object ends with no pending change.
        /// </summary>
        public override void InitProperty()
        {
            this._GraphicLayer = null;
            this._Keyinfos = new HwCommList<BD_GraphKeys>();
            this._Keyinfos.PropertiChange = (ex) => { SetChanged("Keyinfos", this._Keyinfos, this._Keyinfos); };
            this._Axis = null;
            this._Calculinfo = null;

            this.ClearChanged();
        }

        protected override void MakeProperty()
        {
            AllProperty = SystemCOMMCODEINFO.GetPropertyInfo(typeof(BD_SpectrumGraph));
        }

        /// <summary>
        /// Linear scan of AllProperty that compares each Field with the argument after both pass
        /// through ToTrimLower, returning the first match, or null when nothing matches.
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
        /// Same scan, but it returns the match's Unit, and a miss yields an empty string rather
        /// than null.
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
