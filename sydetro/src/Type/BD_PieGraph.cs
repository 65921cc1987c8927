/*
 * Holds the editable settings of a pie graph: drawing layer, ruler, data key, scale and number
 * format, plus runtime-only reading fields that both serializers skip. Each setter compares
 * values, asks the base class's ChangeObjectDetail whether to log, passes the old and new values
 * to SetChanged, and only then stores. InitProperty resets the settings without logging and clears
 * the log. MakeProperty fills AllProperty, which GetPropertyInfo and GetPropertyUnit search by
 * name.
 */
using System;

namespace sydetro.Type
{
    [Serializable()]
    [ProtoBuf.ProtoContract]
    public class BD_PieGraph : EditorCommStruct
    {
        /// <summary>
        /// TargetBar, Value, Min, Max, DataFormat and isSampleData exist only in memory. After
        /// deserialization they hold type defaults, so a loaded instance has no reading until one
        /// is assigned.
        /// </summary>
        [NonSerialized]
        [ProtoBuf.ProtoIgnore]
        public BD_PointBar TargetBar;

        [NonSerialized]
        [ProtoBuf.ProtoIgnore]
        public double Value = 0;

        [NonSerialized]
        [ProtoBuf.ProtoIgnore]
        public double Min = 0;

        [NonSerialized]
        [ProtoBuf.ProtoIgnore]
        public double Max = 0;

        [NonSerialized]
        [ProtoBuf.ProtoIgnore]
        public string DataFormat = "";

        [NonSerialized]
        [ProtoBuf.ProtoIgnore]
        public bool isSampleData = false;


        /// <summary>
        /// Sets fixed base-class identity values, with StructID 810, so all instances report the
        /// same ones and keep history off.
        /// </summary>
        public BD_PieGraph() : base()
        {
            this.StructID = 810;
            this.ProductID = "iasm";
            this.StructVariable = "BD_PieGraph";
            this.StructName = "그래프-PieGraph";
            this.StructDescription = "작화 파이 그래프 정보를 가지고 있는 클래스 입니다.";
            this.Version = 1;
            this.UseDBAutomation = HwDBAutomation.KeyPropertyDB;
            this.TableName = "";
            UseHistory = false;
            this.Mode = EditorCommMode.Editing_WPFMode;
        }

        private BD_GraphicsLayer _GraphicLayer = null;
        [System.ComponentModel.Category("기본"), System.ComponentModel.Description("그리기 정보를 가지고 있는 정보 입니다."), System.ComponentModel.Localizable(true), System.ComponentModel.Browsable(true)]
        [ProtoBuf.ProtoMemberAttribute(10, IsRequired = true)]
        public BD_GraphicsLayer GraphicLayer
        {
            get { return this._GraphicLayer; }
            set
            {
                if (this._GraphicLayer != value)
                {

                    if (ChangeObjectDetail(this._GraphicLayer, value))
                        this.SetChanged("GraphicLayer", this._GraphicLayer, value);

                    this._GraphicLayer = value;
                }
            }
        }

        /// <summary>
        /// The protobuf tag numbers identify members in stored data, not their declaration order.
        /// Here they go 10, 20, 30, then jump to 60 and 70, and existing numbers must stay as they
        /// are.
        /// </summary>
        private BD_PiePanelRuler _RulerInfo = null;
        [System.ComponentModel.Category("눈금"), System.ComponentModel.Description("눈금 정보를 나타냅니다."), System.ComponentModel.Localizable(true), System.ComponentModel.Browsable(true)]
        [ProtoBuf.ProtoMemberAttribute(20, IsRequired = true)]
        public BD_PiePanelRuler RulerInfo
        {
            get { return this._RulerInfo; }
            set
            {
                if (this._RulerInfo != value)
                {

                    if (ChangeObjectDetail(this._RulerInfo, value))
                        this.SetChanged("RulerInfo", this._RulerInfo, value);

                    this._RulerInfo = value;
                }
            }
        }
        /// <summary>
        /// Spelled with a lower-case i, and SetChanged below receives that exact spelling, so the
        /// logged name matches this class's property name.
        /// </summary>
        private BD_Keyinfo _Keyinfo = null;
        [System.ComponentModel.Category("키"), System.ComponentModel.Description("데이터에 사용 될 키 정보를 나타냅니다."), System.ComponentModel.Localizable(true), System.ComponentModel.Browsable(true)]
        [ProtoBuf.ProtoMemberAttribute(30, IsRequired = true)]
        public BD_Keyinfo Keyinfo
        {
            get { return this._Keyinfo; }
            set
            {
                // The != guard means assigning the current reference again is a no-op and produces
                // no log entry.
                if (this._Keyinfo != value)
                {

                    // The log entry is written before the field is replaced, because SetChanged
                    // needs the previous value. The field is updated even when ChangeObjectDetail
                    // returns false.
                    if (ChangeObjectDetail(this._Keyinfo, value))
                        this.SetChanged("Keyinfo", this._Keyinfo, value);

                    this._Keyinfo = value;
                }
            }
        }
        private BD_AxisScale _Scale = null;
        [System.ComponentModel.Category("스케일"), System.ComponentModel.Description("데이터 표시에 사용 될 스케일 정보 입니다."), System.ComponentModel.Localizable(true), System.ComponentModel.Browsable(true)]
        [ProtoBuf.ProtoMemberAttribute(60, IsRequired = true)]
        public BD_AxisScale Scale
        {
            get { return this._Scale; }
            set
            {
                if (this._Scale != value)
                {

                    if (ChangeObjectDetail(this._Scale, value))
                        this.SetChanged("Scale", this._Scale, value);

                    this._Scale = value;
                }
            }
        }
        private BD_NumberFormat _Format = null;
        [System.ComponentModel.Category("표시"), System.ComponentModel.Description("눈금 텍스트 표시 포맷 정보 입니다."), System.ComponentModel.Localizable(true), System.ComponentModel.Browsable(true)]
        [ProtoBuf.ProtoMemberAttribute(70, IsRequired = true)]
        public BD_NumberFormat Format
        {
            get { return this._Format; }
            set
            {
                if (this._Format != value)
                {

                    if (ChangeObjectDetail(this._Format, value))
                        this.SetChanged("Format", this._Format, value);

                    this._Format = value;
                }
            }
        }
        /// <summary>
        /// Nulls all five reference settings directly, bypassing the setters so the reset itself is
        /// not logged, and then ClearChanged empties the log. The runtime reading fields keep their
        /// values.
        /// </summary>
        public override void InitProperty()
        {
            this._GraphicLayer = null;
            this._RulerInfo = null;
            this._Keyinfo = null;
            this._Scale = null;
            this._Format = null;
            this.ClearChanged();
        }
        /// <summary>
        /// Fills AllProperty from this type, and both lookups below depend on that list existing.
        /// </summary>
        protected override void MakeProperty()
        {
            this.AllProperty = SystemCOMMCODEINFO.GetPropertyInfo(typeof(BD_PieGraph));
        }
        /// <summary>
        /// Linear scan comparing ToTrimLower forms of the argument and each entry's Field. The
        /// first hit is returned, and null is returned if nothing matches.
        /// </summary>
        public TextBoxExSimple GetPropertyInfo(string propertyName)
        {
            propertyName = propertyName.ToTrimLower();
            for (int inx = 0; inx < this.AllProperty.Count; inx++)
            {
                if (this.AllProperty[inx].Field.ToTrimLower() == propertyName) return this.AllProperty[inx];
            }
            return null;
        }
        /// <summary>
        /// Same scan, returning the matched entry's Unit, or an empty string when no entry matches.
        /// </summary>
        public string GetPropertyUnit(string propertyName)
        {
            propertyName = propertyName.ToTrimLower();
            for (int inx = 0; inx < this.AllProperty.Count; inx++)
            {
                if (this.AllProperty[inx].Field.ToTrimLower() == propertyName) return this.AllProperty[inx].Unit;
            }
            return "";
        }
    }
}
