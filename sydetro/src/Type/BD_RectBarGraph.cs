/*
 * Holds the editable settings of a bar graph: drawing layer, data key, bar orientation and the
 * data direction for each orientation, horizontal and vertical axis info, scale, outline color,
 * bar width ratio and bar alignment. Each setter logs through the base class's ChangeObjectDetail
 * and SetChanged before storing the new value. InitProperty restores the declared defaults without
 * logging. The outline color is a System.Drawing.Color, which protobuf-net receives as an ARGB int
 * through a private proxy property. Runtime reading fields are excluded from serialization, and
 * MakeProperty builds the AllProperty list that the two name lookups search.
 */
using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Media;


using System.Windows.Forms;

namespace sydetro.Type
{
    [Serializable]
    [ProtoBuf.ProtoContract]
    public class BD_RectBarGraph : EditorCommStruct
    {
        /// <summary>
        /// These runtime fields are skipped by both serializers, so after a load they hold type
        /// defaults. Unlike the pie and panel graph classes, there is no DataFormat field here.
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
        public bool isSampleData = false;


        /// <summary>
        /// Assigns fixed base-class identity values, including StructID 690, so all instances
        /// report the same ones, with history off.
        /// </summary>
        public BD_RectBarGraph() : base()
        {
            this.StructID = 690;
            this.ProductID = "iasm";
            this.StructVariable = "BD_RectBarGraph";
            this.StructName = "그래프-막대그래프";
            this.StructDescription = "작화 막대 그래프 정보를 가지고 있는 클래스 입니다.";
            this.Version = 1;
            this.UseDBAutomation = HwDBAutomation.KeyPropertyDB;
            this.TableName = "";
            UseHistory = false;
            this.Mode = EditorCommMode.Editing_WPFMode;

        }

        private BD_GraphicsLayer _GraphicLayer = null;
        /// <summary>
        /// ProtoMember and ProtoMemberAttribute used below are the same attribute. Stored data is
        /// keyed by the numbers 10, 15, 20 and so on, not by declaration order, so they must not
        /// change.
        /// </summary>
        [Category("기본"), Description("그리기 정보를 가지고 있는 정보 입니다."), Localizable(true), Browsable(true)]
        [ProtoBuf.ProtoMember(10, IsRequired = true)]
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

        private BD_Keyinfo _KeyInfo = null;
        [Category("키"), Description("표시 할 데이터 정보를 나타내는 키 정보 입니다."), Localizable(true), Browsable(true)]
        [ProtoBuf.ProtoMemberAttribute(15, IsRequired = true)]
        public BD_Keyinfo KeyInfo
        {
            get { return this._KeyInfo; }
            set
            {
                if (this._KeyInfo != value)
                {

                    if (ChangeObjectDetail(this._KeyInfo, value))
                        this.SetChanged("KeyInfo", this._KeyInfo, value);

                    this._KeyInfo = value;
                }
            }
        }

        /// <summary>
        /// Bar orientation, horizontal by default. The two data-direction settings that follow are
        /// each described for one orientation, but both are always stored and logged, and nothing
        /// here ties them to Direct.
        /// </summary>
        private BD_BarDirect _Direct = BD_BarDirect.Hori;
        [Category("방향"), Description("막대 방향을 나타내는 정보 입니다."), Localizable(true), Browsable(true)]
        [ProtoBuf.ProtoMemberAttribute(20, IsRequired = true)]
        public BD_BarDirect Direct
        {
            get { return this._Direct; }
            set
            {
                if (this._Direct != value)
                {

                    if (ChangeObjectDetail(this._Direct, value))
                        this.SetChanged("Direct", this._Direct, value);

                    this._Direct = value;
                }
            }
        }
        /// <summary>
        /// Holds a BD_BarHori value, Right by default, for the vertical-bar case. The next property
        /// is its counterpart, holding a BD_BarVerti value that defaults to Top.
        /// </summary>
        private BD_BarHori _VertiDataDirect = BD_BarHori.Right;
        [Category("방향"), Description("막대 방향이 세로 일 경우에 데이터 방향을 나타내는 정보 입니다."), Localizable(true), Browsable(true)]
        [ProtoBuf.ProtoMemberAttribute(30, IsRequired = true)]
        public BD_BarHori VertiDataDirect
        {
            get { return this._VertiDataDirect; }
            set
            {
                if (this._VertiDataDirect != value)
                {

                    if (ChangeObjectDetail(this._VertiDataDirect, value))
                        this.SetChanged("VertiDataDirect", this._VertiDataDirect, value);

                    this._VertiDataDirect = value;
                }
            }
        }
        private BD_BarVerti _HoriDataDirect = BD_BarVerti.Top;
        [Category("방향"), Description("막대 데이터 방향이 가로 일 경우에 데이터 방향을 나타내는 정보 입니다."), Localizable(true), Browsable(true)]
        [ProtoBuf.ProtoMemberAttribute(40, IsRequired = true)]
        public BD_BarVerti HoriDataDirect
        {
            get { return this._HoriDataDirect; }
            set
            {
                if (this._HoriDataDirect != value)
                {

                    if (ChangeObjectDetail(this._HoriDataDirect, value))
                        this.SetChanged("HoriDataDirect", this._HoriDataDirect, value);

                    this._HoriDataDirect = value;
                }
            }
        }
        /// <summary>
        /// Horizontal and vertical axis settings are kept side by side. Both are null until
        /// assigned and are reset to null by InitProperty.
        /// </summary>
        private BD_AxisInfo _HoriAxis = null;
        [Category("서식"), Description("가로 방향을 경우 축 눈금 정보 입니다."), Localizable(true), Browsable(true)]
        [ProtoBuf.ProtoMemberAttribute(90, IsRequired = true)]
        public BD_AxisInfo HoriAxis
        {
            get { return this._HoriAxis; }
            set
            {
                if (this._HoriAxis != value)
                {

                    if (ChangeObjectDetail(this._HoriAxis, value))
                        this.SetChanged("HoriAxis", this._HoriAxis, value);

                    this._HoriAxis = value;
                }
            }
        }
        private BD_AxisInfo _VertiAxis = null;
        [Category("서식"), Description("세로방향 일 경우에 축눈금 정보 입니다."), Localizable(true), Browsable(true)]
        [ProtoBuf.ProtoMemberAttribute(100, IsRequired = true)]
        public BD_AxisInfo VertiAxis
        {
            get { return this._VertiAxis; }
            set
            {
                if (this._VertiAxis != value)
                {

                    if (ChangeObjectDetail(this._VertiAxis, value))
                        this.SetChanged("VertiAxis", this._VertiAxis, value);

                    this._VertiAxis = value;
                }
            }
        }
        private BD_AxisScale _Scale = null;
        [Category("스케일"), Description("데이터 표시에 사용 될 스케일 정보 입니다."), Localizable(true), Browsable(true)]
        [ProtoBuf.ProtoMemberAttribute(110, IsRequired = true)]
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
        /// <summary>
        /// Has no protobuf tag of its own, because protobuf-net sees the color only through
        /// BarOutlineColorSerialized. Binary serialization stores the backing field directly.
        /// </summary>
        private System.Drawing.Color _BarOutlineColor = System.Drawing.Color.Black;
        [Category("서식"), Description("막대 바의 테두리 색상을 나타 내는 정보 입니다."), Localizable(true), Browsable(true)]
        public System.Drawing.Color BarOutlineColor
        {
            get { return this._BarOutlineColor; }
            set
            {
                // Color is a struct, so this is a value comparison. It also passes boxed copies to
                // ChangeObjectDetail and SetChanged.
                if (this._BarOutlineColor != value)
                {

                    if (ChangeObjectDetail(this._BarOutlineColor, value))
                        this.SetChanged("BarOutlineColor", this._BarOutlineColor, value);

                    this._BarOutlineColor = value;
                }
            }
        }
        /// <summary>
        /// Round-trips the color as a packed ARGB int. Black is 0xFF000000, which is -16777216 as
        /// an int, and FromArgb turns that back into alpha 255 with zero RGB; the color's name is
        /// not kept. Loading goes through the public setter. Because System.Drawing.Color equality
        /// also compares named-color state, a color rebuilt this way is not equal to Color.Black
        /// even with the same ARGB, so the guard does not stop it from reaching change tracking.
        /// </summary>
        [ProtoBuf.ProtoMember(120, IsRequired = true)]
        private int BarOutlineColorSerialized
        {
            get { return BarOutlineColor.ToArgb(); }
            set { BarOutlineColor = System.Drawing.Color.FromArgb(value); }
        }

        /// <summary>
        /// Described as a 0 to 100 percent ratio, defaulting to 80. The setter does not clamp, so
        /// values such as 120 or -5 are stored and logged as given, while assigning 80 again is a
        /// no-op.
        /// </summary>
        private double _BarRate = 80;
        [Category("서식"), Description("막대 바의 비율을 나타 내는 정보 입니다.(0~100%)"), Localizable(true), Browsable(true)]
        [ProtoBuf.ProtoMemberAttribute(130, IsRequired = true)]
        public double BarRate
        {
            get { return this._BarRate; }
            set
            {
                if (this._BarRate != value)
                {

                    if (ChangeObjectDetail(this._BarRate, value))
                        this.SetChanged("BarRate", this._BarRate, value);

                    this._BarRate = value;
                }
            }
        }
        /// <summary>
        /// Horizontal and vertical placement of the bar, Center and Middle by default. The two
        /// values are independent and neither setter checks the other.
        /// </summary>
        private BD_HAlign _BarHori = BD_HAlign.Center;
        [Category("서식"), Description("막대 위치 - 가로방향 정보를 나타냅니다."), Localizable(true), Browsable(true)]
        [ProtoBuf.ProtoMemberAttribute(140, IsRequired = true)]
        public BD_HAlign BarHori
        {
            get { return this._BarHori; }
            set
            {
                if (this._BarHori != value)
                {

                    if (ChangeObjectDetail(this._BarHori, value))
                        this.SetChanged("BarHori", this._BarHori, value);

                    this._BarHori = value;
                }
            }
        }
        private BD_VAlign _BarVerti = BD_VAlign.Middle;
        [Category("서식"), Description("막대 위치 - 세로 정보를 나타 냅니다."), Localizable(true), Browsable(true)]
        [ProtoBuf.ProtoMemberAttribute(150, IsRequired = true)]
        public BD_VAlign BarVerti
        {
            get { return this._BarVerti; }
            set
            {
                if (this._BarVerti != value)
                {

                    if (ChangeObjectDetail(this._BarVerti, value))
                        this.SetChanged("BarVerti", this._BarVerti, value);

                    this._BarVerti = value;
                }
            }
        }

        /// <summary>
        /// Resets all twelve settings directly to the same defaults as the initializers, such as
        /// Color.Black and a ratio of 80, so nothing is logged. ClearChanged then discards earlier
        /// entries, and the runtime reading fields are left untouched.
        /// </summary>
        public override void InitProperty()
        {
            this._GraphicLayer = null;
            this._KeyInfo = null;
            this._Direct = BD_BarDirect.Hori;
            this._VertiDataDirect = BD_BarHori.Right;
            this._HoriDataDirect = BD_BarVerti.Top;
            this._HoriAxis = null;
            this._VertiAxis = null;
            this._Scale = null;
            this._BarOutlineColor = System.Drawing.Color.Black;
            this._BarRate = 80;
            this._BarHori = BD_HAlign.Center;
            this._BarVerti = BD_VAlign.Middle;
            this.ClearChanged();
        }
        /// <summary>
        /// Builds AllProperty from this type, and the lookups below require it to be built first.
        /// </summary>
        protected override void MakeProperty()
        {
            this.AllProperty = SystemCOMMCODEINFO.GetPropertyInfo(typeof(BD_RectBarGraph));
        }
        /// <summary>
        /// Returns the first AllProperty entry whose Field matches the argument once both have
        /// passed through ToTrimLower, or null when none does.
        /// </summary>
        public TextBoxExSimple GetPropertyInfo(string propertyName)
        {
            propertyName = propertyName.ToTrimLower();
            for(int inx = 0 ; inx < this.AllProperty.Count ; inx++)
            {
                if (this.AllProperty[inx].Field.ToTrimLower() == propertyName) return this.AllProperty[inx];
            }
            return null;
        }
        /// <summary>
        /// Same match as GetPropertyInfo, but it yields the entry's Unit, and an empty string when
        /// no Field matches.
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
