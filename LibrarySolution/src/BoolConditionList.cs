/*
 * Holds an interlock condition with the same members and wire tags as BoolCondition, except that
 * NumberCondition and UserConditionScriptKey are lists rather than single values. As a result,
 * InitProperty creates three owned lists (number conditions, multi-bit entries and script keys),
 * each wired to report in-place edits under its own property name, before clearing the change
 * state. The constructor sets identity metadata, and MakeProperty builds the property table from
 * this type. Setters skip equal values, record through SetChanged only when ChangeObjectDetail
 * agrees, and store the new value in every case.
 */
using System;
using System.Windows.Forms.VisualStyles;
using sydetro.Type;
using ProtoBuf;


namespace LibrarySolution
{
    /// <summary>
    /// sydetro 표준코드 이벤트정보 정의 :  인터락 동작 - 조건 정의
    /// </summary> 
    [Serializable]
    [ProtoContract()]
    public class BoolConditionList : HwCommStruct
    {
        /// <summary>
        /// Only identity metadata is set here. StructID differs from BoolCondition's, so the two
        /// records are told apart by the base even though their member layout matches closely.
        /// </summary>
        public BoolConditionList() : base()
        {
            this.StructID = 43390;
            this.ProductID = "SmartDesigner";
            this.StructVariable = "BoolConditionList";
            this.StructName = "Function Block - 인터락 동작 설정";
            this.StructDescription = "Function Block - 인터락 동작 설정 (비트ON, 비트OFF, 다중비트, 워드조건)";
            this.Version = 1;
            this.UseDBAutomation = HwDBAutomation.None;
            this.TableName = "";
            this.UseHistory = false;


        }

        /// <summary>
        /// 기본값을 설정한다.
        /// </summary>
        public override void InitProperty()
        {
            _TransType = TranslateType.BitOn;
            _BitAddress = null;
            // Unlike BoolCondition, where NumberCondition stays null, this type starts with an
            // empty owned list, so a word-condition interlock can hold several number conditions.
            _NumberCondition = new HwCommList<NumberTranser>(this);
            // The callback passes the same list as old and new value, because an edit changes the
            // list's contents while the field still refers to the same object.
            _NumberCondition.PropertiChange = (ex) => { SetChanged("NumberCondition", _NumberCondition, _NumberCondition); };
            _BitNumber = 1;
            _MultiBitaddress = new HwCommList<MultiBitInfo>(this);
            _MultiBitaddress.PropertiChange = (ex) => { SetChanged("MultiBitaddress", _MultiBitaddress, _MultiBitaddress); };
            _isAnd = false;
            // A list of script keys replaces the single int used by BoolCondition. With this
            // object as owner, an added or removed key is reported as a change of
            // UserConditionScriptKey.
            _UserConditionScriptKey = new HwCommList<int>(this);
            _UserConditionScriptKey.PropertiChange = (ex) => { SetChanged("UserConditionScriptKey", _UserConditionScriptKey, _UserConditionScriptKey); };

            // Must stay last: the three callbacks above are wired before the change state is
            // cleared, so setup itself leaves no pending change.
            base.ClearChanged();
        }


        /// <summary>
        /// The initializer repeats the InitProperty default of a bit-ON test.
        /// </summary>
        TranslateType _TransType = TranslateType.BitOn;
        [ProtoMember(1, IsRequired = true)]
        [System.ComponentModel.Category(""),
        System.ComponentModel.Description("0:비트ON, 1:비트OFF, 3:다중비트, 4:워드"),
        System.ComponentModel.Localizable(true),
        System.ComponentModel.Browsable(true)]
        public TranslateType TransType
        {
            get
            {
                return this._TransType;
            }
            set
            {
                if (this._TransType != value) {
                    // The old value is passed to SetChanged before the assignment below replaces
                    // it.
                    if (this.ChangeObjectDetail(this._TransType, value))
                        this.SetChanged("TransType", this._TransType, value);
                     this._TransType = value;
                }
            }
        }

        AddressData _BitAddress = null;
        [ProtoMember(2, IsRequired = true)]
        [System.ComponentModel.Category(""),
        System.ComponentModel.Description("조건 종류가 비트on, 비트 off 일 경우에만 사용."),
        System.ComponentModel.Localizable(true),
        System.ComponentModel.Browsable(true)]
        public AddressData BitAddress
        {
            get
            {
                return this._BitAddress;
            }
            set
            {
                if (this._BitAddress != value) {
                    if (this.ChangeObjectDetail(this._BitAddress, value))
                        this.SetChanged("BitAddress", this._BitAddress, value);
                     this._BitAddress = value;
                }
            }
        }

        /// <summary>
        /// Null until InitProperty replaces it with an owned, wired list.
        /// </summary>
        HwCommList<NumberTranser> _NumberCondition = null;
        [ProtoMember(3, IsRequired = true)]
        [System.ComponentModel.Category(""),
        System.ComponentModel.Description("조건 종류가 워드조건 일 경우에만 사용"),
        System.ComponentModel.Localizable(true),
        System.ComponentModel.Browsable(true)]
        public HwCommList<NumberTranser> NumberCondition
        {
            get
            {
                return this._NumberCondition;
            }
            set
            {
                // For these list types != compares references unless the type defines its own
                // operator. A list assigned here is stored as given, with no PropertiChange
                // callback attached to it.
                if (this._NumberCondition != value) {
                    if (this.ChangeObjectDetail(this._NumberCondition, value))
                        this.SetChanged("NumberCondition", this._NumberCondition, value);
                     this._NumberCondition = value;
                }
            }
        }

        /// <summary>
        /// Used only for multi-bit tests, per its description. No check ties it to the number of
        /// entries in MultiBitaddress.
        /// </summary>
        int _BitNumber = 1;
        [ProtoMember(4, IsRequired = true)]
        [System.ComponentModel.Category(""),
        System.ComponentModel.Description("조건 종류가 다중비트 일 경우에만 사용"),
        System.ComponentModel.Localizable(true),
        System.ComponentModel.Browsable(true)]
        public int BitNumber
        {
            get
            {
                return this._BitNumber;
            }
            set
            {
                if (this._BitNumber != value) {
                    if (this.ChangeObjectDetail(this._BitNumber, value))
                        this.SetChanged("BitNumber", this._BitNumber, value);
                     this._BitNumber = value;
                }
            }
        }

        HwCommList<MultiBitInfo> _MultiBitaddress = null;
        [ProtoMember(5, IsRequired = true)]
        [System.ComponentModel.Category(""),
        System.ComponentModel.Description("다중비트 정보 (디바이스, 상태값). 조건 종류가 다중비트 일 경우에만 사용"),
        System.ComponentModel.Localizable(true),
        System.ComponentModel.Browsable(true)]
        public HwCommList<MultiBitInfo> MultiBitaddress
        {
            get
            {
                return this._MultiBitaddress;
            }
            set
            {
                if (this._MultiBitaddress != value) {
                    if (this.ChangeObjectDetail(this._MultiBitaddress, value))
                        this.SetChanged("MultiBitaddress", this._MultiBitaddress, value);
                     this._MultiBitaddress = value;
                }
            }
        }

        bool _isAnd = false;
        [ProtoMember(6, IsRequired = true)]
        [System.ComponentModel.Category(""),
        System.ComponentModel.Description("조건 종류가 다중비트 일 경우에만 사용"),
        System.ComponentModel.Localizable(true),
        System.ComponentModel.Browsable(true)]
        public bool isAnd
        {
            get
            {
                return this._isAnd;
            }
            set
            {
                if (this._isAnd != value) {
                    if (this.ChangeObjectDetail(this._isAnd, value))
                        this.SetChanged("isAnd", this._isAnd, value);
                     this._isAnd = value;
                }
            }
        }

        /// <summary>
        /// Tag 7 here carries a list of ints, while BoolCondition's tag 7 carries one int, so the
        /// two types' serialized data is not interchangeable for this member.
        /// </summary>
        HwCommList<int> _UserConditionScriptKey = null;
        [ProtoMember(7, IsRequired = true)]
        [System.ComponentModel.Category(""),
        System.ComponentModel.Description(""),
        System.ComponentModel.Localizable(true),
        System.ComponentModel.Browsable(true)]
        public HwCommList<int> UserConditionScriptKey
        {
            get
            {
                return this._UserConditionScriptKey;
            }
            set
            {
                if (this._UserConditionScriptKey != value) {
                    if (this.ChangeObjectDetail(this._UserConditionScriptKey, value))
                        this.SetChanged("UserConditionScriptKey", this._UserConditionScriptKey, value);
                     this._UserConditionScriptKey = value;
                }
            }
        }

        /// <summary>
        /// Passes this class's own type, so the table reflects BoolConditionList rather than
        /// BoolCondition even though the members look alike.
        /// </summary>
        protected override void MakeProperty()
        {
            AllProperty = COMMCODEINFO.GetPropertyInfo(typeof(BoolConditionList));
        }
    }

}
