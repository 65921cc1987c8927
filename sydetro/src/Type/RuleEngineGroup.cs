/*
 * Models a group node in a rule tree: a display name, an And/Or operator, nested child groups and
 * a list of RuleEngineItem conditions, so groups can nest to any depth. Only those four properties
 * are tagged for protobuf. The layout and evaluation fields (Cell, RowY, UseCell, Parent,
 * RuleResult and CalculData) are marked NonSerialized and ProtoIgnore, so they exist only in
 * memory. Setters follow the HwCommStruct change-tracking pattern, and InitProperty resets the
 * node to an empty Or group.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace sydetro.Type
{
    [Serializable]
    [ProtoBuf.ProtoContract]
    public class RuleEngineGroup : HwCommStruct
    {
        string _DisplayName = null;
        /// <summary>
        /// A new group starts with Or, and InitProperty restores Or, so a freshly made or reset
        /// group is an Or group.
        /// </summary>
        ConditionOperation _ConditionAndOr = ConditionOperation.Or;
        List<RuleEngineGroup> _Groups = new List<RuleEngineGroup>();
        List<RuleEngineItem> _Items = new List<RuleEngineItem>();
        /// <summary>
        /// Neither serializer writes these runtime fields, so after a round trip they come back as
        /// their defaults: 0 for the ints and null for Parent, RuleResult and CalculData.
        /// </summary>
        [NonSerialized]
        [ProtoBuf.ProtoIgnore]
        public int Cell;
        [NonSerialized]
        [ProtoBuf.ProtoIgnore]
        public int RowY;

        [NonSerialized]
        [ProtoBuf.ProtoIgnore]
        public int UseCell;
        /// <summary>
        /// If Parent is set to the owning group, excluding it keeps that back-reference out of the
        /// serialized graph, which would otherwise loop back into the owner's Groups list.
        /// </summary>
        [NonSerialized]
        [ProtoBuf.ProtoIgnore]
        public RuleEngineGroup Parent;

        /// <summary>
        /// Nullable, so null can stand apart from both true and false; it starts as null.
        /// </summary>
        [NonSerialized]
        [ProtoBuf.ProtoIgnore]
        public bool? RuleResult = null;
        [NonSerialized]
        [ProtoBuf.ProtoIgnore]
        public Object CalculData;


        public RuleEngineGroup()
        {
            //구조체 고유아이디
            this.StructID = 361;
            //프로그램의 고유아이디
            this.ProductID = "iasm";
            // 변수 명을 입력
            this.StructVariable = "RuleEngineGroup";
            // 구조체 표시 명
            this.StructName = "RuleEngine 그룹(연산자)";
            // 구조체 내용
            this.StructDescription = "RuleEngine의 그룹 정보를 담는 설정 구조체입니다.";

            //버젼명 - 기본값으로 사용
            this.Version = 1;
            //DB 자동사용 여부 - 자동화시 DB에 구조체 저장
            this.UseDBAutomation = HwDBAutomation.KeyPropertyDB;

            //DB 저장시 사용할 Table 명을 바꾸고 싶으면 이곳에 입력
            this.TableName = "";
            //히스토리 사용 여부
            this.UseHistory = false;
        }


        #region 구조체에서 사용하는 변수들

        [System.ComponentModel.Category("")]
        [Description("RuleEngineGroup 의 표시 명칭")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoBuf.ProtoMember(10, IsRequired = true)]
        public string DisplayName
        {
            get
            {
                return this._DisplayName;
            }
            set
            {
                if (this._DisplayName != value)
                {
                    if (this.ChangeObjectDetail(this._DisplayName, value)) this.SetChanged("DisplayName", this._DisplayName, value);
                    this._DisplayName = value;
                }
            }
        }

        [System.ComponentModel.Category("")]
        [Description("조합 연산자")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoBuf.ProtoMember(20, IsRequired = true)]
        public ConditionOperation ConditionAndOr
        {
            get
            {
                return this._ConditionAndOr;
            }
            set
            {
                if (this._ConditionAndOr != value)
                {
                    if (this.ChangeObjectDetail(this._ConditionAndOr, value)) this.SetChanged("ConditionAndOr", this._ConditionAndOr, value);
                    this._ConditionAndOr = value;
                }
            }
        }

        [System.ComponentModel.Category("")]
        [Description("Class RuleEngineGroup List 변수 사용")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoBuf.ProtoMember(30, IsRequired = true)]
        public List<RuleEngineGroup> Groups
        {
            get
            {
                return this._Groups;
            }
            set
            {
                // This is a reference comparison. Adding a child through Groups.Add mutates the
                // current list and is never recorded; only assigning a different list triggers
                // SetChanged.
                if (this._Groups != value)
                {
                    if (this.ChangeObjectDetail(this._Groups, value)) this.SetChanged("Groups", this._Groups, value);
                    this._Groups = value;
                }
            }
        }

        [System.ComponentModel.Category("")]
        [Description("Class RuleEnginetem List 변수 사용")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoBuf.ProtoMember(40, IsRequired = true)]
        public List<RuleEngineItem> Items
        {
            get
            {
                return this._Items;
            }
            set
            {
                if (this._Items != value)
                {
                    if (this.ChangeObjectDetail(this._Items, value)) this.SetChanged("Items", this._Items, value);
                    this._Items = value;
                }
            }
        }




        


        #endregion

        #region 내부적으로 필요한 함수들

        /// <summary>
        /// Fresh lists replace the old ones, so children still referenced elsewhere keep their old
        /// contents. The runtime fields such as Parent and RuleResult are left as they were.
        /// </summary>
        public override void InitProperty()
        {
           this._DisplayName = null;
           this._ConditionAndOr = ConditionOperation.Or;
           this._Groups = new List<RuleEngineGroup>();
           this._Items = new List<RuleEngineItem>();
            ClearChanged();
        }
        #region 화면 편집용 프로퍼티 함수(필수)

        /// <summary>
        /// 보여주기에 필요한 각 속성에 대한 정보를 설정해주는 함수
        /// </summary>
        protected override void MakeProperty()
        {
           
            // Assigns the property list returned for RuleEngineGroup, which GetPropertyInfo and
            // GetPropertyUnit then scan.
            this.AllProperty = SystemCOMMCODEINFO.GetPropertyInfo(typeof(RuleEngineGroup));
        }

        /// <summary>
        /// 이름을 넣어서 프로퍼티를 확인하는 함수
        /// </summary>
        /// <param name="propertyName"></param>
        /// <returns></returns>
        public TextBoxExSimple GetPropertyInfo(string propertyName)
        {
            // Does a case-insensitive, trimmed lookup over AllProperty and returns the first
            // matching entry, or null.
            propertyName = propertyName.ToTrimLower();
            for (int i = 0; i < this.AllProperty.Count; i++)
            {
                if (this.AllProperty[i].Field.ToTrimLower() == propertyName) return this.AllProperty[i];
            }
            return null;
        }

        public string GetPropertyUnit(string propertyName)
        {

            // Does the same lookup but returns Unit, or an empty string when nothing matches.
            propertyName = propertyName.ToTrimLower();
            for (int i = 0; i < this.AllProperty.Count; i++)
            {
                if (this.AllProperty[i].Field.ToTrimLower() == propertyName) return this.AllProperty[i].Unit;
            }
            return "";
        }
        #endregion
        #endregion
    }
}
