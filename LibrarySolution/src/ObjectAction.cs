/*
 * Defines settings records for a switch function block, each built on HwCommStruct and serialized
 * with protobuf-net. FunctionObjectSetting has a FunctionType selector plus one slot per kind of
 * action (bit, word, screen change, special, bit window, word window). InitProperty leaves all six
 * slots null, so a caller fills the slot that matches the selector. BitFunction describes a bit
 * action on an address, with optional lamp settings whose lamp state is a BoolCondition;
 * SpecialButton carries a function ID, an ASCII byte, a Unicode byte array and an int array. Every
 * setter follows the same compare, ask ChangeObjectDetail, record, store pattern.
 */
using System;
using System.Windows.Forms.VisualStyles;
using sydetro.Type;
using ProtoBuf;

namespace LibrarySolution
{
    /// <summary>
    /// sydetro 표준코드 이벤트정보 정의 :  Switch Fucntion Settings - 기능객체설정
    /// </summary> 
    [Serializable]
    [ProtoContract()]
    public class FunctionObjectSetting : HwCommStruct
    {
        /// <summary>
        /// Only identity metadata is set here. StructID differs from every other struct in these
        /// files.
        /// </summary>
        public FunctionObjectSetting() : base()
        {
            this.StructID = 43386;
            this.ProductID = "SmartDesigner";
            this.StructVariable = "FunctionObjectSetting";
            this.StructName = "Function Block - 기능객체설정";
            this.StructDescription = "스위치, 윈도우 호출 기본탭 설정정보";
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
            // Only FunctionType gets a concrete value. Every detail slot is reset to null, and
            // nothing keeps the selector and the filled slot in step, so readers should check the
            // slot matching FunctionType for null.
            _FunctionType = FunctionObjectType.BitAction;
            _Bit = null;
            _Word = null;
            _ScreenChange = null;
            _Special = null;
            _BitWindow = null;
            _WordWindow = null;

            // Runs after the direct field assignments, which bypass the setters, so the reset
            // leaves no recorded change.
            base.ClearChanged();
        }


        FunctionObjectType _FunctionType = FunctionObjectType.BitAction;
        /// <summary>
        /// Tags 1 to 7 map these members to protobuf-net fields; changing a tag breaks reading data
        /// written with the old one.
        /// </summary>
        [ProtoMember(1, IsRequired = true)]
        [System.ComponentModel.Category(""),
        System.ComponentModel.Description(""),
        System.ComponentModel.Localizable(true),
        System.ComponentModel.Browsable(true)]
        public FunctionObjectType FunctionType
        {
            get
            {
                return this._FunctionType;
            }
            set
            {
                // Equal values return at once, so reassigning the current function type produces
                // no change record.
                if (this._FunctionType != value) {
                    // The change is recorded only when ChangeObjectDetail returns true, using the
                    // old value still held in the field.
                    if (this.ChangeObjectDetail(this._FunctionType, value))
                        this.SetChanged("FunctionType", this._FunctionType, value);
                     // The assignment is unconditional within the inequality branch, so a false
                     // result from ChangeObjectDetail stops only the record.
                     this._FunctionType = value;
                }
            }
        }

        /// <summary>
        /// The Bit slot is a BitFunction, defined below; the other five slots use types not defined
        /// in this file.
        /// </summary>
        BitFunction _Bit = null;
        [ProtoMember(2, IsRequired = true)]
        [System.ComponentModel.Category(""),
        System.ComponentModel.Description("비트 스위치 (기본탭 설정정보)"),
        System.ComponentModel.Localizable(true),
        System.ComponentModel.Browsable(true)]
        public BitFunction Bit
        {
            get
            {
                return this._Bit;
            }
            set
            {
                // For reference types != compares references unless the type overloads it, so
                // assigning a different object with the same contents still counts as a change.
                if (this._Bit != value) {
                    if (this.ChangeObjectDetail(this._Bit, value))
                        this.SetChanged("Bit", this._Bit, value);
                     this._Bit = value;
                }
            }
        }

        WordFunction _Word = null;
        [ProtoMember(3, IsRequired = true)]
        [System.ComponentModel.Category(""),
        System.ComponentModel.Description("워드 스위치 (기본탭 설정 정보)"),
        System.ComponentModel.Localizable(true),
        System.ComponentModel.Browsable(true)]
        public WordFunction Word
        {
            get
            {
                return this._Word;
            }
            set
            {
                if (this._Word != value) {
                    if (this.ChangeObjectDetail(this._Word, value))
                        this.SetChanged("Word", this._Word, value);
                     this._Word = value;
                }
            }
        }

        ScreenChangeFunction _ScreenChange = null;
        [ProtoMember(4, IsRequired = true)]
        [System.ComponentModel.Category(""),
        System.ComponentModel.Description("화면전환 스위치 (기본탭 설정정보)"),
        System.ComponentModel.Localizable(true),
        System.ComponentModel.Browsable(true)]
        public ScreenChangeFunction ScreenChange
        {
            get
            {
                return this._ScreenChange;
            }
            set
            {
                if (this._ScreenChange != value) {
                    if (this.ChangeObjectDetail(this._ScreenChange, value))
                        this.SetChanged("ScreenChange", this._ScreenChange, value);
                     this._ScreenChange = value;
                }
            }
        }

        SpecialFunction _Special = null;
        [ProtoMember(5, IsRequired = true)]
        [System.ComponentModel.Category(""),
        System.ComponentModel.Description("특수 스위치 (기본탭 설정정보)"),
        System.ComponentModel.Localizable(true),
        System.ComponentModel.Browsable(true)]
        public SpecialFunction Special
        {
            get
            {
                return this._Special;
            }
            set
            {
                if (this._Special != value) {
                    if (this.ChangeObjectDetail(this._Special, value))
                        this.SetChanged("Special", this._Special, value);
                     this._Special = value;
                }
            }
        }

        BitWindowSetting _BitWindow = null;
        [ProtoMember(6, IsRequired = true)]
        [System.ComponentModel.Category(""),
        System.ComponentModel.Description("비트 윈도우호출 (기본탭 설정정보)"),
        System.ComponentModel.Localizable(true),
        System.ComponentModel.Browsable(true)]
        public BitWindowSetting BitWindow
        {
            get
            {
                return this._BitWindow;
            }
            set
            {
                if (this._BitWindow != value) {
                    if (this.ChangeObjectDetail(this._BitWindow, value))
                        this.SetChanged("BitWindow", this._BitWindow, value);
                     this._BitWindow = value;
                }
            }
        }

        WordWindowSetting _WordWindow = null;
        [ProtoMember(7, IsRequired = true)]
        [System.ComponentModel.Category(""),
        System.ComponentModel.Description("워드 윈도우호출 (기본탭 설정정보)"),
        System.ComponentModel.Localizable(true),
        System.ComponentModel.Browsable(true)]
        public WordWindowSetting WordWindow
        {
            get
            {
                return this._WordWindow;
            }
            set
            {
                if (this._WordWindow != value) {
                    if (this.ChangeObjectDetail(this._WordWindow, value))
                        this.SetChanged("WordWindow", this._WordWindow, value);
                     this._WordWindow = value;
                }
            }
        }

        /// <summary>
        /// Passes this class's own type, so AllProperty lists FunctionObjectSetting's properties;
        /// each class in this file repeats the method with its own type.
        /// </summary>
        protected override void MakeProperty()
        {
            AllProperty = COMMCODEINFO.GetPropertyInfo(typeof(FunctionObjectSetting));
        }
    }


    /// <summary>
    /// sydetro 표준코드 이벤트정보 정의 :  Switch Fucntion Settings - 비트작업
    /// </summary> 
    [Serializable]
    [ProtoContract()]
    public class BitFunction : HwCommStruct
    {
        /// <summary>
        /// Version is 4 here, while the other structs in these files use 1.
        /// </summary>
        public BitFunction() : base()
        {
            this.StructID = 43387;
            this.ProductID = "SmartDesigner";
            this.StructVariable = "BitFunction";
            this.StructName = "Function Block - 비트작업";
            this.StructDescription = "Function Block - 비트 스위치 (기본탭 설정정보)";
            this.Version = 4;
            this.UseDBAutomation = HwDBAutomation.None;
            this.TableName = "";
            this.UseHistory = false;

        }

        /// <summary>
        /// 기본값을 설정한다.
        /// </summary>
        public override void InitProperty()
        {
            // Every reference member is reset to null and both lamp flags to false, so a new bit
            // action starts with no address and no lamp behaviour.
            _Address = null;
            _BitFunctions = BitFunctionType.BitOn;
            _UseLamp = false;
            _LampCondition = null;
            _UseLampOffset = false;
            _LampOffsetAddress = null;

            // Clears the change state only after all six fields hold their defaults.
            base.ClearChanged();
        }


        AddressData _Address = null;
        [ProtoMember(1, IsRequired = true)]
        [System.ComponentModel.Category(""),
        System.ComponentModel.Description(""),
        System.ComponentModel.Localizable(true),
        System.ComponentModel.Browsable(true)]
        public AddressData Address
        {
            get
            {
                return this._Address;
            }
            set
            {
                if (this._Address != value) {
                    if (this.ChangeObjectDetail(this._Address, value))
                        this.SetChanged("Address", this._Address, value);
                     this._Address = value;
                }
            }
        }

        /// <summary>
        /// Defaults to BitOn both here and in InitProperty.
        /// </summary>
        BitFunctionType _BitFunctions = BitFunctionType.BitOn;
        [ProtoMember(2, IsRequired = true)]
        [System.ComponentModel.Category(""),
        System.ComponentModel.Description(""),
        System.ComponentModel.Localizable(true),
        System.ComponentModel.Browsable(true)]
        public BitFunctionType BitFunctions
        {
            get
            {
                return this._BitFunctions;
            }
            set
            {
                if (this._BitFunctions != value) {
                    if (this.ChangeObjectDetail(this._BitFunctions, value))
                        this.SetChanged("BitFunctions", this._BitFunctions, value);
                     this._BitFunctions = value;
                }
            }
        }

        /// <summary>
        /// Serialized as tag 3 alongside LampCondition. The flag and the condition are stored
        /// independently, and the setter does not check whether a condition is present.
        /// </summary>
        bool _UseLamp = false;
        [ProtoMember(3, IsRequired = true)]
        [System.ComponentModel.Category(""),
        System.ComponentModel.Description(""),
        System.ComponentModel.Localizable(true),
        System.ComponentModel.Browsable(true)]
        public bool UseLamp
        {
            get
            {
                return this._UseLamp;
            }
            set
            {
                if (this._UseLamp != value) {
                    if (this.ChangeObjectDetail(this._UseLamp, value))
                        this.SetChanged("UseLamp", this._UseLamp, value);
                     this._UseLamp = value;
                }
            }
        }

        /// <summary>
        /// The lamp state uses the same BoolCondition record as other conditions, so its TransType
        /// selects bit, multi-bit or word testing. It stays null after InitProperty and must be
        /// created before it can be used.
        /// </summary>
        BoolCondition _LampCondition = null;
        [ProtoMember(4, IsRequired = true)]
        [System.ComponentModel.Category(""),
        System.ComponentModel.Description(""),
        System.ComponentModel.Localizable(true),
        System.ComponentModel.Browsable(true)]
        public BoolCondition LampCondition
        {
            get
            {
                return this._LampCondition;
            }
            set
            {
                // Replacing the condition object is recorded as one change of LampCondition. Edits
                // made inside the BoolCondition afterwards go through that object's own setters.
                if (this._LampCondition != value) {
                    if (this.ChangeObjectDetail(this._LampCondition, value))
                        this.SetChanged("LampCondition", this._LampCondition, value);
                     this._LampCondition = value;
                }
            }
        }

        /// <summary>
        /// Pairs with LampOffsetAddress below; both default to off and null, and nothing checks
        /// that the address is set when the flag is.
        /// </summary>
        bool _UseLampOffset = false;
        [ProtoMember(5, IsRequired = true)]
        [System.ComponentModel.Category(""),
        System.ComponentModel.Description(""),
        System.ComponentModel.Localizable(true),
        System.ComponentModel.Browsable(true)]
        public bool UseLampOffset
        {
            get
            {
                return this._UseLampOffset;
            }
            set
            {
                if (this._UseLampOffset != value) {
                    if (this.ChangeObjectDetail(this._UseLampOffset, value))
                        this.SetChanged("UseLampOffset", this._UseLampOffset, value);
                     this._UseLampOffset = value;
                }
            }
        }

        AddressData _LampOffsetAddress = null;
        [ProtoMember(6, IsRequired = true)]
        [System.ComponentModel.Category(""),
        System.ComponentModel.Description(""),
        System.ComponentModel.Localizable(true),
        System.ComponentModel.Browsable(true)]
        public AddressData LampOffsetAddress
        {
            get
            {
                return this._LampOffsetAddress;
            }
            set
            {
                if (this._LampOffsetAddress != value) {
                    if (this.ChangeObjectDetail(this._LampOffsetAddress, value))
                        this.SetChanged("LampOffsetAddress", this._LampOffsetAddress, value);
                     this._LampOffsetAddress = value;
                }
            }
        }

        /// <summary>
        /// Passes BitFunction's own type so the property table matches this class's six members.
        /// </summary>
        protected override void MakeProperty()
        {
            AllProperty = COMMCODEINFO.GetPropertyInfo(typeof(BitFunction));
        }

    }


    /// <summary>
    /// sydetro 표준코드 이벤트정보 정의 :  Switch Fucntion Settings- 특수
    /// </summary> 
    [Serializable]
    [ProtoContract()]
    public class SpecialButton : HwCommStruct
    {
        /// <summary>
        /// Only identity metadata is set here; the defaults come from InitProperty and the field
        /// initializers.
        /// </summary>
        public SpecialButton() : base()
        {
            this.StructID = 43389;
            this.ProductID = "SmartDesigner";
            this.StructVariable = "SpecialButton";
            this.StructName = "Function Block - 특수스위치 상세정보";
            this.StructDescription = "상세정보 (특수키 코드, 아스키코드, 유니코드)";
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
            // The defaults are 0 for the function ID, the literal 86 for the ASCII byte, and null
            // for both arrays.
            _SpecialFunctionID = 0;
            _Asciicode = 86;
            _UniCode = null;
            _SpecialFunctionValue = null;

            base.ClearChanged();
        }


        int _SpecialFunctionID = 0;
        [ProtoMember(1, IsRequired = true)]
        [System.ComponentModel.Category(""),
        System.ComponentModel.Description("상세정보 참고"),
        System.ComponentModel.Localizable(true),
        System.ComponentModel.Browsable(true)]
        public int SpecialFunctionID
        {
            get
            {
                return this._SpecialFunctionID;
            }
            set
            {
                if (this._SpecialFunctionID != value) {
                    if (this.ChangeObjectDetail(this._SpecialFunctionID, value))
                        this.SetChanged("SpecialFunctionID", this._SpecialFunctionID, value);
                     this._SpecialFunctionID = value;
                }
            }
        }

        /// <summary>
        /// A single byte, so values range from 0 to 255. The initializer repeats the InitProperty
        /// default.
        /// </summary>
        byte _Asciicode = 86;
        [ProtoMember(2, IsRequired = true)]
        [System.ComponentModel.Category(""),
        System.ComponentModel.Description(""),
        System.ComponentModel.Localizable(true),
        System.ComponentModel.Browsable(true)]
        public byte Asciicode
        {
            get
            {
                return this._Asciicode;
            }
            set
            {
                if (this._Asciicode != value) {
                    if (this.ChangeObjectDetail(this._Asciicode, value))
                        this.SetChanged("Asciicode", this._Asciicode, value);
                     this._Asciicode = value;
                }
            }
        }

        /// <summary>
        /// Arrays cannot overload !=, so this setter compares references. Assigning a new array
        /// with identical bytes counts as a change, while editing the stored array in place
        /// bypasses the setter and is never recorded.
        /// </summary>
        byte[] _UniCode = null;
        [ProtoMember(3, IsRequired = true)]
        [System.ComponentModel.Category(""),
        System.ComponentModel.Description(""),
        System.ComponentModel.Localizable(true),
        System.ComponentModel.Browsable(true)]
        public byte[] UniCode
        {
            get
            {
                return this._UniCode;
            }
            set
            {
                if (this._UniCode != value) {
                    if (this.ChangeObjectDetail(this._UniCode, value))
                        this.SetChanged("UniCode", this._UniCode, value);
                     this._UniCode = value;
                }
            }
        }

        /// <summary>
        /// Like UniCode, this array is compared by reference in the setter, so in-place edits to
        /// its elements produce no change record.
        /// </summary>
        int[] _SpecialFunctionValue = null;
        [ProtoMember(4, IsRequired = true)]
        [System.ComponentModel.Category(""),
        System.ComponentModel.Description(""),
        System.ComponentModel.Localizable(true),
        System.ComponentModel.Browsable(true)]
        public int[] SpecialFunctionValue
        {
            get
            {
                return this._SpecialFunctionValue;
            }
            set
            {
                if (this._SpecialFunctionValue != value) {
                    // The old array reference is passed to SetChanged, so the record reflects the
                    // previous instance, not a copy of its contents.
                    if (this.ChangeObjectDetail(this._SpecialFunctionValue, value))
                        this.SetChanged("SpecialFunctionValue", this._SpecialFunctionValue, value);
                     this._SpecialFunctionValue = value;
                }
            }
        }

        /// <summary>
        /// Passes SpecialButton's own type so AllProperty describes these four members.
        /// </summary>
        protected override void MakeProperty()
        {
            AllProperty = COMMCODEINFO.GetPropertyInfo(typeof(SpecialButton));
        }
    }
}
