/*
 * Models one condition in a rule tree: a display name, a key and its display text, a
 * CalculateOperation operator, and one or two string values, the second ending a range. Those six
 * properties are protobuf-tagged and change-tracked through the HwCommStruct setter pattern. The
 * remaining public fields hold a RuleEngineGroup parent, a layout position, an input value with
 * its text, and a nullable result.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace sydetro.Type
{
    [Serializable]
    [ProtoBuf.ProtoContract]
    public class RuleEngineItem : HwCommStruct
    {
        string _DisplayName = null;             //키의 표시 명
        string _ItemKey = null;                 //키 정보
        string _ItemDisplay = null;            //키의 표시 명칭
        /// <summary>
        /// Defaults to Equal here and again in InitProperty.
        /// </summary>
        CalculateOperation _Operator = CalculateOperation.Equal;           //operator
        string _Value = null;                   //값
        /// <summary>
        /// Pairs with _Value as the end of a range and stays null unless set.
        /// </summary>
        string _ValueEnd = null;                //영역 X,Y 범위 표현용 종료 값
        /// <summary>
        /// These runtime fields carry only XmlIgnore, but with no ProtoMember tag they are also
        /// left out of the protobuf contract. Parent, which holds a RuleEngineGroup, is therefore
        /// never written to XML.
        /// </summary>
        [XmlIgnore]
        public RuleEngineGroup Parent;
        [XmlIgnore]
        public int Cell;
        [XmlIgnore]
        public int RowY;
        [XmlIgnore]
        public int UseCell;
        /// <summary>
        /// Nullable like the group's RuleResult; it starts null, and InitProperty does not reset
        /// it.
        /// </summary>
        [XmlIgnore]
        public bool? RuleResult = null;
        /// <summary>
        /// InputValue starts null while InputValueText starts as an empty string, so code reading
        /// the text needs no null check on a fresh item.
        /// </summary>
        [XmlIgnore]
        public Object InputValue = null;
        [XmlIgnore]
        public string InputValueText = "";

        /// <summary>
        /// Fills only the metadata, so every rule property keeps its field default until set: null
        /// strings and the Equal operator.
        /// </summary>
        public RuleEngineItem()
        {
            //구조체 고유아이디
            this.StructID = 362;
            //프로그램의 고유아이디
            this.ProductID = "iasm";
            // 변수 명을 입력
            this.StructVariable = "RuleEngineItem";
            // 구조체 표시 명
            this.StructName = "RuleEngine 항목(조건)";
            // 구조체 내용
            this.StructDescription = "RuleEngine의 각 항목 정보를 담는 설정 구조체입니다.";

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
        [Description("RuleEngine 항목 이름")]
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
        [Description("RuleEngine 항목  키정보")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoBuf.ProtoMember(20, IsRequired = true)]
        public string ItemKey
        {
            get
            {
                return this._ItemKey;
            }
            set
            {
                if (this._ItemKey != value)
                {
                    if (this.ChangeObjectDetail(this._ItemKey, value)) this.SetChanged("ItemKey", this._ItemKey, value);
                    this._ItemKey = value;
                }
            }
        }

        [System.ComponentModel.Category("")]
        [Description("RuleEngine 항목 키의 표시명")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoBuf.ProtoMember(30, IsRequired = true)]
        public string ItemDisplay
        {
            get
            {
                return this._ItemDisplay;
            }
            set
            {
                if (this._ItemDisplay != value)
                {
                    if (this.ChangeObjectDetail(this._ItemDisplay, value)) this.SetChanged("ItemDisplay", this._ItemDisplay, value);
                    this._ItemDisplay = value;
                }
            }
        }

        [System.ComponentModel.Category("")]
        [Description("CallculateOperation Enum 사용")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoBuf.ProtoMember(40, IsRequired = true)]
        public CalculateOperation Operator
        {
            get
            {
                return this._Operator;
            }
            set
            {
                if (this._Operator != value)
                {
                    if (this.ChangeObjectDetail(this._Operator, value)) this.SetChanged("Operator", this._Operator, value);
                    this._Operator = value;
                }
            }
        }

        [System.ComponentModel.Category("")]
        [Description("RuleEngine 항목 값")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoBuf.ProtoMember(50, IsRequired = true)]
        public string Value
        {
            get
            {
                return this._Value;
            }
            set
            {
                // String comparison is by content, so re-entering the same value text records
                // nothing. An edit from "10" to "20" calls SetChanged with the old "10" and the
                // new "20" before the field changes, provided ChangeObjectDetail returns true.
                if (this._Value != value)
                {
                    if (this.ChangeObjectDetail(this._Value, value)) this.SetChanged("Value", this._Value, value);
                    this._Value = value;
                }
            }
        }

        [System.ComponentModel.Category("")]
        [Description("RuleEngine 항목 범위 종료 값")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoBuf.ProtoMember(60, IsRequired = true)]
        public string ValueEnd
        {
            get
            {
                return this._ValueEnd;
            }
            set
            {
                if (this._ValueEnd != value)
                {
                    if (this.ChangeObjectDetail(this._ValueEnd, value)) this.SetChanged("ValueEnd", this._ValueEnd, value);
                    this._ValueEnd = value;
                }
            }
        }


        


        #endregion

        #region 내부적으로 필요한 함수들

        /// <summary>
        /// Resets the six stored properties directly and clears the change record. Parent, Cell,
        /// RowY, UseCell, RuleResult and the input fields keep their values.
        /// </summary>
        public override void InitProperty()
        {
           this._DisplayName = null;
           this._ItemKey = null;
           this._ItemDisplay = null;
           this._Operator = CalculateOperation.Equal;
           this._Value = null;
           this._ValueEnd = null;
            ClearChanged();
        }
        #region 화면 편집용 프로퍼티 함수(필수)

        /// <summary>
        /// 보여주기에 필요한 각 속성에 대한 정보를 설정해주는 함수
        /// </summary>
        protected override void MakeProperty()
        {
           
            // Assigns the property list for RuleEngineItem that the two lookup methods below scan.
            this.AllProperty = SystemCOMMCODEINFO.GetPropertyInfo(typeof(RuleEngineItem));
        }

        /// <summary>
        /// 이름을 넣어서 프로퍼티를 확인하는 함수
        /// </summary>
        /// <param name="propertyName"></param>
        /// <returns></returns>
        public TextBoxExSimple GetPropertyInfo(string propertyName)
        {
            // Both the argument and each Field are trimmed and lowercased, so "itemkey" finds
            // ItemKey. The first match is returned, or null when none matches.
            propertyName = propertyName.ToTrimLower();
            for (int i = 0; i < this.AllProperty.Count; i++)
            {
                if (this.AllProperty[i].Field.ToTrimLower() == propertyName) return this.AllProperty[i];
            }
            return null;
        }

        public string GetPropertyUnit(string propertyName)
        {

            // Returns the matching field's Unit, or an empty string when no field matches.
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
