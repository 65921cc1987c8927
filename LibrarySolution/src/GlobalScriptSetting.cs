/*
 * Describes one globally triggered script. It holds the script index to run, the bit device and
 * edge that start it, its timeout, delay, period and run limit, and a list of extra start
 * conditions joined by a logical operator. The properties share one setter pattern: skip equal
 * values, check ChangeObjectDetail, record the old and new values with SetChanged, then store. The
 * condition list is the only member whose inner edits are also reported. InitProperty creates the
 * list with this object and wires its PropertiChange callback back to SetChanged. Serialized
 * members carry protobuf tags 1 to 9.
 */
using sydetro.Type;
using ProtoBuf;
using System;
using System.ComponentModel;

namespace LibrarySolution
{
    [ProtoContract]
    [Serializable]
    public class GlobalScriptSetting : HwCommStruct
    {
        /// <summary>
        /// The defaults here (TimeOut 3, Period 1, MaxRunCount 1, EdgeType Up, CondOper AND) are
        /// repeated in InitProperty and must match it. _Conditions starts as null and becomes a
        /// list only when InitProperty runs.
        /// </summary>
        private UInt32 _ScriptIndex = 0;
        private AddressData _Device = null;
        private EdgeTrigger _EdgeType = EdgeTrigger.Up;
        private UInt32 _TimeOut = 3;
        private UInt32 _DelayTime = 0;
        private UInt32 _Period = 1;
        private UInt32 _MaxRunCount = 1;
        private ScriptConditionLogicType _CondOper = ScriptConditionLogicType.AND;
        private HwCommList<ScriptCondition> _Conditions = null;

        public GlobalScriptSetting()
            : base()
        {
            this.StructID = 43134;
            this.ProductID = "SmartDesigner";
            this.StructVariable = "GlobalScriptSetting";
            this.StructName = "ProjectData - 전역 스크립트 설정";
            this.StructDescription = "[공통설정]-[프로젝트 속성]-[전역 스크립트 설정]";
            this.Version = 2;
            this.UseDBAutomation = HwDBAutomation.AutoI_AutoU;
            this.TableName = "";
            this.UseHistory = false;

        }

        [Category("")]
        [Description("실행할 스크립트 번호")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoMember(1, IsRequired = true)]
        public UInt32 ScriptIndex
        {
            get { return _ScriptIndex; }
            set
            {
                if (_ScriptIndex != value)
                {
                    if (ChangeObjectDetail(this._ScriptIndex, value)) SetChanged(nameof(ScriptIndex), this._ScriptIndex, value);
                    this._ScriptIndex = value;
                }
            }
        }

        [Category("")]
        [Description("조건의 기준이 되는 비트디바이스")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoMember(2, IsRequired = true)]
        public AddressData Device
        {
            get { return _Device; }
            set
            {
                // Unless AddressData overloads !=, this compares references. A different instance
                // triggers the change check, but editing the contents of the same instance never
                // passes through this setter.
                if (_Device != value)
                {
                    if (ChangeObjectDetail(this._Device, value)) SetChanged(nameof(Device), this._Device, value);
                    this._Device = value;
                }
            }
        }

        [Category("")]
        [Description("1:상승에지, 2:하강에지, 3:변경시")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoMember(3, IsRequired = true)]
        public EdgeTrigger EdgeType
        {
            get { return _EdgeType; }
            set
            {
                // Enum values are compared by their underlying number, and nothing here restricts
                // EdgeType to the named members.
                if (_EdgeType != value)
                {
                    if (ChangeObjectDetail(this._EdgeType, value)) SetChanged(nameof(EdgeType), this._EdgeType, value);
                    this._EdgeType = value;
                }
            }
        }

        [Category("")]
        [Description("스크립트 타임아웃")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoMember(4, IsRequired = true)]
        public UInt32 TimeOut
        {
            get { return _TimeOut; }
            set
            {
                if (_TimeOut != value)
                {
                    if (ChangeObjectDetail(this._TimeOut, value)) SetChanged(nameof(TimeOut), this._TimeOut, value);
                    this._TimeOut = value;
                }
            }
        }

        [Category("")]
        [Description("스크립트 실행지연시간")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoMember(5, IsRequired = true)]
        public UInt32 DelayTime
        {
            get { return _DelayTime; }
            set
            {
                if (_DelayTime != value)
                {
                    if (ChangeObjectDetail(this._DelayTime, value)) SetChanged(nameof(DelayTime), this._DelayTime, value);
                    this._DelayTime = value;
                }
            }
        }

        [Category("")]
        [Description("스크립트 반복주기")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoMember(6, IsRequired = true)]
        public UInt32 Period
        {
            get { return _Period; }
            set
            {
                // Any UInt32 is accepted for Period and MaxRunCount, including 0. The default of 1
                // comes only from the initializers and InitProperty.
                if (_Period != value)
                {
                    if (ChangeObjectDetail(this._Period, value)) SetChanged(nameof(Period), this._Period, value);
                    this._Period = value;
                }
            }
        }

        [Category("")]
        [Description("스크립트 최대실행 횟수")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoMember(7, IsRequired = true)]
        public UInt32 MaxRunCount
        {
            get { return _MaxRunCount; }
            set
            {
                if (_MaxRunCount != value)
                {
                    if (ChangeObjectDetail(this._MaxRunCount, value)) SetChanged(nameof(MaxRunCount), this._MaxRunCount, value);
                    this._MaxRunCount = value;
                }
            }
        }

        [Category("")]
        [Description("스크립트 시작 조건들의 논리연산")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoMember(8, IsRequired = true)]
        public ScriptConditionLogicType CondOper
        {
            get { return _CondOper; }
            set
            {
                if (_CondOper != value)
                {
                    if (ChangeObjectDetail(this._CondOper, value)) SetChanged(nameof(CondOper), this._CondOper, value);
                    this._CondOper = value;
                }
            }
        }

        [Category("")]
        [Description("스크립트 시작 조건")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoMember(9, IsRequired = true)]
        public HwCommList<ScriptCondition> Conditions
        {
            get { return _Conditions; }
            set
            {
                // Replacing the whole list is recorded like any other property change, and the old
                // list is handed to SetChanged before the field switches.
                if (_Conditions != value)
                {
                    if (ChangeObjectDetail(this._Conditions, value)) SetChanged(nameof(Conditions), this._Conditions, value);
                    this._Conditions = value;
                }
            }
        }

        public override void InitProperty()
        {
            _ScriptIndex = 0;
            _Device = null;
            _EdgeType = EdgeTrigger.Up;
            _TimeOut = 3;
            _DelayTime = 0;
            _Period = 1;
            _MaxRunCount = 1;
            _CondOper = ScriptConditionLogicType.AND;
            // A new list, constructed with this object, is built on every call. It replaces
            // whatever list the field held before, together with that list's callback.
            _Conditions = new HwCommList<ScriptCondition>(this);
            // The callback ignores its argument and reports Conditions with the same list as both
            // the old and the new value. An edit inside the list therefore marks this property
            // changed even though the reference stays the same.
            _Conditions.PropertiChange = (ex) =>
            {
                this.SetChanged(nameof(Conditions), this._Conditions, this._Conditions);
            };
            // ClearChanged runs last, after every field is reset and the list callback is in
            // place.
            this.ClearChanged();
        }

        protected override void MakeProperty()
        {
            AllProperty = COMMCODEINFO.GetPropertyInfo(typeof(GlobalScriptSetting));
        }
    }
}
