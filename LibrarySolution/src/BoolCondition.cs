/*
 * Holds one on/off test for a function block as a serializable record built on HwCommStruct.
 * TransType selects the kind of test, and the other members carry that kind's data: a single bit
 * address, a number condition, or a multi-bit list with a bit count and an AND flag, plus an
 * integer script key. The constructor sets identity metadata, InitProperty resets every field and
 * then clears the change state, and MakeProperty builds the property table from this type. Every
 * setter follows one pattern: skip equal values, ask ChangeObjectDetail, record through SetChanged
 * only if it agrees, then store.
 */
using System;
using System.Windows.Forms.VisualStyles;
using sydetro.Type;
using ProtoBuf;

namespace LibrarySolution
{
    /// <summary>
    /// sydetro 표준코드 이벤트정보 정의 :  Switch Fucntion Settings - Bool조건
    /// </summary> 
    [Serializable]
    [ProtoContract()]
    public class BoolCondition : HwCommStruct
    {
        /// <summary>
        /// Only identity metadata is set here; member values come from the field initializers and
        /// from InitProperty.
        /// </summary>
        public BoolCondition() : base()
        {
            this.StructID = 43385;
            this.ProductID = "SmartDesigner";
            this.StructVariable = "BoolCondition";
            this.StructName = "Function Block - Bool조건작업";
            this.StructDescription = "Function Block - 조건 설정 (비트ON, 비트OFF, 다중비트, 워드조건)";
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
            // Fields are assigned directly rather than through the setters, so none of these
            // resets goes through ChangeObjectDetail or SetChanged.
            _TransType = TranslateType.BitOn;
            _BitAddress = null;
            _NumberCondition = null;
            _BitNumber = 1;
            // The list is created with this object as its owner. Its PropertiChange callback
            // reports an in-place edit as a change of MultiBitaddress, passing the same list as
            // both old and new value because the reference itself has not moved.
            _MultiBitaddress = new HwCommList<MultiBitInfo>(this);
            _MultiBitaddress.PropertiChange = (ex) => { SetChanged("MultiBitaddress", _MultiBitaddress, _MultiBitaddress); };
            _isAnd = false;
            _UserConditionScriptKey = 0;

            // Runs after every field has been reset, so the base's change state starts empty for
            // the freshly initialised values.
            base.ClearChanged();
        }


        TranslateType _TransType = TranslateType.BitOn;
        /// <summary>
        /// Protobuf-net uses the ProtoMember numbers 1 to 7 as wire tags, so renumbering them stops
        /// earlier serialized data from landing on the same properties. IsRequired makes the value
        /// be written even when it equals the default.
        /// </summary>
        [ProtoMember(1, IsRequired = true)]
        [System.ComponentModel.Category(""),
        System.ComponentModel.Description("비트ON, 비트OFF, 다중비트, 워드조건 (비트가 1개일 경우,  비트on 사용.)"),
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
                    // SetChanged receives the old value before the field is overwritten, and the
                    // change is recorded only when ChangeObjectDetail returns true.
                    if (this.ChangeObjectDetail(this._TransType, value))
                        this.SetChanged("TransType", this._TransType, value);
                     // The value is stored whatever ChangeObjectDetail returned, so a false result
                     // suppresses only the change record, not the assignment.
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
        /// Stays null after InitProperty, because no object is created for it, so code reading a
        /// word condition must handle a missing NumberCondition.
        /// </summary>
        NumberTranser _NumberCondition = null;
        [ProtoMember(3, IsRequired = true)]
        [System.ComponentModel.Category(""),
        System.ComponentModel.Description("조건 종류가 워드조건 일 경우에만 사용"),
        System.ComponentModel.Localizable(true),
        System.ComponentModel.Browsable(true)]
        public NumberTranser NumberCondition
        {
            get
            {
                return this._NumberCondition;
            }
            set
            {
                if (this._NumberCondition != value) {
                    if (this.ChangeObjectDetail(this._NumberCondition, value))
                        this.SetChanged("NumberCondition", this._NumberCondition, value);
                     this._NumberCondition = value;
                }
            }
        }

        /// <summary>
        /// Starts at 1 here and in InitProperty. The setter accepts any int, including zero or
        /// negatives, without a range check.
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
                // The setter stores the given list as it is and attaches no PropertiChange
                // callback to it, so only the list made in InitProperty reports in-place edits.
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

        int _UserConditionScriptKey = 0;
        [ProtoMember(7, IsRequired = true)]
        [System.ComponentModel.Category(""),
        System.ComponentModel.Description(""),
        System.ComponentModel.Localizable(true),
        System.ComponentModel.Browsable(true)]
        public int UserConditionScriptKey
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
        /// Passes this class's own type, so AllProperty describes BoolCondition's properties; a
        /// copy of this method in another class must pass that class instead.
        /// </summary>
        protected override void MakeProperty()
        {
            AllProperty = COMMCODEINFO.GetPropertyInfo(typeof(BoolCondition));
        }
    }

}
