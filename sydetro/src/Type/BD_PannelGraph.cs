/*
 * Holds the editable settings of a panel-meter graph: drawing layer, data key, scale, needle shape
 * and style, ruler and number format. Each setting is a property with a protobuf tag and
 * property-grid attributes. Every setter goes through the base class's ChangeObjectDetail and
 * SetChanged, so edits are logged against the previous value. InitProperty restores the defaults
 * without logging and then clears the log. A separate group of runtime-only fields is excluded
 * from both binary and protobuf serialization, and MakeProperty fills the AllProperty list that
 * the two name lookups search.
 */
using System;

namespace sydetro.Type
{
    [Serializable()]
    [ProtoBuf.ProtoContract]
    public class BD_PannelGraph : EditorCommStruct
    {
        /// <summary>
        /// In-memory link to a point bar. NonSerialized keeps it out of binary serialization and
        /// ProtoIgnore keeps it out of protobuf, so after a load it is null until it is assigned
        /// again.
        /// </summary>
        [NonSerialized]
        [ProtoBuf.ProtoIgnore]
        public BD_PointBar TargetBar;

        /// <summary>
        /// Current reading and its bounds, all 0 when constructed. Nothing in this class keeps
        /// Value between Min and Max.
        /// </summary>
        [NonSerialized]
        [ProtoBuf.ProtoIgnore]
        public double Value = 0;

        [NonSerialized]
        [ProtoBuf.ProtoIgnore]
        public double Min = 0;

        [NonSerialized]
        [ProtoBuf.ProtoIgnore]
        public double Max = 0;

        /// <summary>
        /// Starts empty when constructed, but is null after binary deserialization, because field
        /// initializers do not run on that path.
        /// </summary>
        [NonSerialized]
        [ProtoBuf.ProtoIgnore]
        public string DataFormat = "";

        /// <summary>
        /// Only stored here. No member of this class reads it.
        /// </summary>
        [NonSerialized]
        [ProtoBuf.ProtoIgnore]
        public bool isSampleData = false;


        /// <summary>
        /// Assigns fixed identity and mode values to base-class members, so every instance carries
        /// the same StructID and names, and change history is switched off.
        /// </summary>
        public BD_PannelGraph() : base()
        {
            this.StructID = 800;
            this.ProductID = "iasm";
            this.StructVariable = "BD_PannelGraph";
            this.StructName = "그래프-PannelGraph";
            this.StructDescription = "작화 판넬미터 그래프 정보를 가지고 있는 클래스 입니다.";
            this.Version = 1;
            this.UseDBAutomation = HwDBAutomation.KeyPropertyDB;
            this.TableName = "";
            UseHistory = false;
            this.Mode = EditorCommMode.Editing_WPFMode;
        }

        private BD_GraphicsLayer _GraphicLayer = null;
        /// <summary>
        /// The Category, Description and Browsable attributes drive the property grid. Protobuf tag
        /// 10 identifies this member in stored data, so tags must not be renumbered or reused.
        /// </summary>
        [System.ComponentModel.Category("기본"), System.ComponentModel.Description("그리기 정보를 가지고 있는 정보 입니다."), System.ComponentModel.Localizable(true), System.ComponentModel.Browsable(true)]
        [ProtoBuf.ProtoMemberAttribute(10, IsRequired = true)]
        public BD_GraphicsLayer GraphicLayer
        {
            get { return this._GraphicLayer; }
            set
            {
                // The != guard skips assigning the same value, so nothing is logged for it. For
                // these class-typed properties that is a reference comparison unless the type
                // overloads the operator.
                if (this._GraphicLayer != value)
                {

                    // SetChanged is handed the old value still in the field, so it must run before
                    // the assignment below. When ChangeObjectDetail returns false, only the log
                    // entry is skipped and the field is still overwritten.
                    if (ChangeObjectDetail(this._GraphicLayer, value))
                        this.SetChanged("GraphicLayer", this._GraphicLayer, value);

                    this._GraphicLayer = value;
                }
            }
        }

        private BD_Keyinfo _KeyInfo = null;
        [System.ComponentModel.Category("키"), System.ComponentModel.Description("데이터를 사용 할 키 정보 입니다."), System.ComponentModel.Localizable(true), System.ComponentModel.Browsable(true)]
        [ProtoBuf.ProtoMemberAttribute(20, IsRequired = true)]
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

        private BD_AxisScale _Scale = null;
        [System.ComponentModel.Category("스케일"), System.ComponentModel.Description("데이터 스케일 정보 입니다."), System.ComponentModel.Localizable(true), System.ComponentModel.Browsable(true)]
        [ProtoBuf.ProtoMemberAttribute(30, IsRequired = true)]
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
        /// Enum-valued, so it defaults to Line1 rather than null, and InitProperty restores that
        /// same value. ChangeObjectDetail and SetChanged receive it boxed.
        /// </summary>
        private BD_NiddleShape _NiddleShape = BD_NiddleShape.Line1;
        [System.ComponentModel.Category("서식"), System.ComponentModel.Description("데이터를 표시 할 바늘 종류 입니다."), System.ComponentModel.Localizable(true), System.ComponentModel.Browsable(true)]
        [ProtoBuf.ProtoMemberAttribute(40, IsRequired = true)]
        public BD_NiddleShape NiddleShape
        {
            get { return this._NiddleShape; }
            set
            {
                if (this._NiddleShape != value)
                {

                    if (ChangeObjectDetail(this._NiddleShape, value))
                        this.SetChanged("NiddleShape", this._NiddleShape, value);

                    this._NiddleShape = value;
                }
            }
        }
        private BD_NiddleInfo _NiddleInfo = null;
        [System.ComponentModel.Category("서식"), System.ComponentModel.Description("바늘 서식 정보 입니다."), System.ComponentModel.Localizable(true), System.ComponentModel.Browsable(true)]
        [ProtoBuf.ProtoMemberAttribute(50, IsRequired = true)]
        public BD_NiddleInfo NiddleInfo
        {
            get { return this._NiddleInfo; }
            set
            {
                if (this._NiddleInfo != value)
                {

                    if (ChangeObjectDetail(this._NiddleInfo, value))
                        this.SetChanged("NiddleInfo", this._NiddleInfo, value);

                    this._NiddleInfo = value;
                }
            }
        }
        private BD_PiePanelRuler _RulerInfo = null;
        [System.ComponentModel.Category("눈금"), System.ComponentModel.Description("눈금 정보 입니다."), System.ComponentModel.Localizable(true), System.ComponentModel.Browsable(true)]
        [ProtoBuf.ProtoMemberAttribute(60, IsRequired = true)]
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
        private BD_NumberFormat _Format = null;
        [System.ComponentModel.Category("표시"), System.ComponentModel.Description("눈금 텍스트에 표시 포맷 정보 입니다."), System.ComponentModel.Localizable(true), System.ComponentModel.Browsable(true)]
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
        /// Writes the backing fields directly rather than through the setters, so the reset creates
        /// no log entries, and ClearChanged then drops earlier ones. The defaults mirror the field
        /// initializers, so a new setting needs its default in both places. The runtime-only fields
        /// are left as they are.
        /// </summary>
        public override void InitProperty()
        {
            this._GraphicLayer = null;
            this._KeyInfo = null;
            this._Scale = null;
            this._NiddleShape = BD_NiddleShape.Line1;
            this._NiddleInfo = null;
            this._RulerInfo = null;
            this._Format = null;
            this.ClearChanged();
        }
        /// <summary>
        /// Builds AllProperty from this type through SystemCOMMCODEINFO. Both lookups below read
        /// that list and depend on it being filled first.
        /// </summary>
        protected override void MakeProperty()
        {
            this.AllProperty = SystemCOMMCODEINFO.GetPropertyInfo(typeof(BD_PannelGraph));
        }
        /// <summary>
        /// Scans AllProperty in order, passing the argument and each entry's Field through
        /// ToTrimLower, and returns the first entry that matches. With no match it returns null.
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
        /// Same search as GetPropertyInfo, but it returns the entry's Unit. When no Field matches
        /// it returns an empty string instead of null, which callers cannot tell apart from a
        /// matched property with an empty unit.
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
