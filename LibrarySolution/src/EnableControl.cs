/*
 * Holds an enable interlock made of a UseCondition flag and a BoolConditionList, serialized with
 * protobuf under tags 1 and 2 and tracked for edits through the common setter pattern. Its
 * members, defaults and InitProperty have the same shape as VisibleControl; only the identity
 * values set in the constructor differ.
 */
using sydetro.Type;
using System;

namespace LibrarySolution
{
    [Serializable]
    [ProtoBuf.ProtoContract]
    public class EnableControl : sydetro.Type.HwCommStruct
    {
        /// <summary>
        /// 생성자
        /// </summary>
        public EnableControl()
        {
            this.StructID = 0x0000A986;
            this.ProductID = "SmartDesigner";
            this.StructVariable = "EnableControl";
            this.StructName = "주요 공통 블록 - 인터락 - 제어 설정";
            this.StructDescription = "";
            this.Version = 0x00000001;
            this.UseDBAutomation = sydetro.Type.HwDBAutomation.Global;
            this.TableName = "";
            this.UseHistory = false;
        }

        /// <summary>
        /// UseCondition and Condition are independent. Turning the flag on creates no Condition,
        /// and turning it off does not drop one.
        /// </summary>
        private bool _UseCondition = false;
        /// <summary>
        /// 조건OFF일때
        /// </summary>
        [ProtoBuf.ProtoMember(1, IsRequired = true)]
		[System.ComponentModel.Category("")]
		[System.ComponentModel.Description("")]
		[System.ComponentModel.Localizable(true)]
		[System.ComponentModel.Browsable(true)]
		public bool UseCondition
        {
            get { return this._UseCondition; }
            set
            {
                if (this._UseCondition != value)
                {
                    // The check runs while _UseCondition still holds the old value, so SetChanged
                    // can log both values. The field is stored even if ChangeObjectDetail returns
                    // false.
                    if (this.ChangeObjectDetail(this._UseCondition, value))
                        this.SetChanged("UseCondition", this._UseCondition, value);
                    this._UseCondition = value;
                }
            }
        }

        private BoolConditionList _Condition = null;
        /// <summary>
        /// 사용 조건
        /// </summary>
        [ProtoBuf.ProtoMember(2, IsRequired = true)]
		[System.ComponentModel.Category("")]
		[System.ComponentModel.Description("")]
		[System.ComponentModel.Localizable(true)]
		[System.ComponentModel.Browsable(true)]
		public BoolConditionList Condition
        {
            get { return this._Condition; }
            set
            {
                if (this._Condition != value)
                {
                    // Only replacing the list comes through this setter; edits made inside the
                    // current BoolConditionList do not pass through here.
                    if (this.ChangeObjectDetail(this._Condition, value))
                        this.SetChanged("Condition", this._Condition, value);
                    this._Condition = value;
                }
            }
        }


        /// <summary>
        /// 맴버변수 초기화
        /// </summary>
        public override void InitProperty()
        {
            // A reset leaves Condition as null rather than an empty list, and ClearChanged
            // afterwards discards any pending record.
            this._UseCondition = false;
            this._Condition = null;
            this.ClearChanged();
        }

        protected override void MakeProperty()
        {
            // AllProperty is filled from this class's own type, so the property list matches
            // UseCondition and Condition.
            this.AllProperty = COMMCODEINFO.GetPropertyInfo(typeof(EnableControl));
        }
    }
}
