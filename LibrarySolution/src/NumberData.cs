/*
 * Describes one numeric operand: a use flag, a ValueType choosing where the value comes from, a
 * fixed byte list with its byte type, a device address, a device count and a number format.
 * Setters share the base-class change-tracking pattern of compare, ask ChangeObjectDetail, call
 * SetChanged, then store. Only ValueAddress is created by its getter; StaticValue stays null until
 * InitProperty builds it. InitProperty also hooks the new list's PropertiChange callback so that
 * edits inside the list are reported as a change to StaticValue, and finishes by clearing recorded
 * changes.
 */
using sydetro.Type;
using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Automation;
using System.Windows.Controls;
using System.Xaml;

namespace LibrarySolution
{
    [Serializable]
    [ProtoBuf.ProtoContract]
    public class NumberData : sydetro.Type.HwCommStruct
    {
        bool _UseValue = false;
        NumberValueType _ValueType = NumberValueType.Fixed;
        /// <summary>
        /// Null until InitProperty runs; its getter never creates it, so readers must allow for
        /// null.
        /// </summary>
        sydetro.Type.HwCommList<byte> _StaticValue = null;
        ByteDataType _StaticValueType = ByteDataType.Tint;
        AddressData _ValueAddress = null;
        /// <summary>
        /// Starts at 1; as a byte it can hold only 0 through 255.
        /// </summary>
        byte _DeviceCount = 1;
        NumberDataType _NumberDataType = LibrarySolution.NumberDataType.Decimal;
        public NumberData()
        {
            StructID = 43379;
            ProductID = @"SmartDesigner";
            StructVariable = @"NumberData";
            StructName = @"주소데이터 해석기(숫자Only) -  숫자데이터";
            StructDescription = @"";
            Version = 1;
            UseDBAutomation = sydetro.Type.HwDBAutomation.NoAutomation;
            TableName = @"";
            UseHistory = false;
        }
        [Category(@"")]
        [Description(@"값 사용 여부")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoBuf.ProtoMember(1, IsRequired = true)] public bool UseValue
        {
            get
            {
                return _UseValue;
            }
            set
            {
                if (_UseValue != value)
                {
                    if (ChangeObjectDetail(_UseValue, value))
                        SetChanged(@"UseValue", _UseValue, value);
                    _UseValue = value;
                }
            }
        }
        [Category(@"")]
        [Description(@"0:디바이스, 1:기준 디바이스, 2:고정값")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoBuf.ProtoMember(2, IsRequired = true)] public NumberValueType ValueType
        {
            get
            {
                return _ValueType;
            }
            set
            {
                if (_ValueType != value)
                {
                    if (ChangeObjectDetail(_ValueType, value))
                        SetChanged(@"ValueType", _ValueType, value);
                    _ValueType = value;
                }
            }
        }
        [Category(@"")]
        [Description(@"")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoBuf.ProtoMember(3, IsRequired = true)] public sydetro.Type.HwCommList<byte> StaticValue
        {
            get
            {
                // No lazy creation here, unlike ValueAddress.
                return _StaticValue;
            }
            set
            {
                if (_StaticValue != value)
                {
                    // Assigning the same list instance records nothing even if its contents
                    // changed; content edits reach SetChanged only through the PropertiChange
                    // callback set up in InitProperty.
                    if (ChangeObjectDetail(_StaticValue, value))
                        SetChanged(@"StaticValue", _StaticValue, value);
                    _StaticValue = value;
                }
            }
        }
        [Category(@"")]
        [Description(@"")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoBuf.ProtoMember(4, IsRequired = true)] public ByteDataType StaticValueType
        {
            get
            {
                return _StaticValueType;
            }
            set
            {
                if (_StaticValueType != value)
                {
                    if (ChangeObjectDetail(_StaticValueType, value))
                        SetChanged(@"StaticValueType", _StaticValueType, value);
                    _StaticValueType = value;
                }
            }
        }
        [Category(@"")]
        [Description(@"")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoBuf.ProtoMember(5, IsRequired = true)] public AddressData ValueAddress
        {
            get
            {
                // Built on first read without recording a change, so a reset instance shows an
                // empty AddressData rather than null.
                if (_ValueAddress == null)
                {
                    _ValueAddress = new AddressData();
                }
                return _ValueAddress;
            }
            set
            {
                if (_ValueAddress != value)
                {
                    // Same pattern as the other setters: SetChanged depends on ChangeObjectDetail,
                    // while the assignment depends only on the inequality check.
                    if (ChangeObjectDetail(_ValueAddress, value))
                        SetChanged(@"ValueAddress", _ValueAddress, value);
                    _ValueAddress = value;
                }
            }
        }
        [Category(@"")]
        [Description(@"")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoBuf.ProtoMember(6, IsRequired = true)] public byte DeviceCount
        {
            get
            {
                return _DeviceCount;
            }
            set
            {
                if (_DeviceCount != value)
                {
                    if (ChangeObjectDetail(_DeviceCount, value))
                        SetChanged(@"DeviceCount", _DeviceCount, value);
                    _DeviceCount = value;
                }
            }
        }
        [Category(@"")]
        [Description(@"1:부호 있는 십진수, 2:부호없는 십진수, 3:BCD")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoBuf.ProtoMember(7, IsRequired = true)] public NumberDataType NumberDataType
        {
            get
            {
                return _NumberDataType;
            }
            set
            {
                if (_NumberDataType != value)
                {
                    if (ChangeObjectDetail(_NumberDataType, value))
                        SetChanged(@"NumberDataType", _NumberDataType, value);
                    _NumberDataType = value;
                }
            }
        }
        public override void InitProperty()
        {
            _UseValue = false;
            _ValueType = NumberValueType.Fixed;
            // The list receives this struct as its argument, and a fresh list replaces any earlier
            // one, so items held before the reset are dropped from this object.
            _StaticValue = new sydetro.Type.HwCommList<byte>(this);
            // The callback ignores its argument and passes the same list as old and new value,
            // because the reference is unchanged and only its contents moved; only the list built
            // here gets this callback, not one later passed to the StaticValue setter.
            _StaticValue.PropertiChange = new System.Action<object>((ex) =>
            {
                SetChanged(@"StaticValue", _StaticValue, _StaticValue);
            });
            _StaticValueType = ByteDataType.Tint;
            // Reset to null; the next ValueAddress read creates a new AddressData.
            _ValueAddress = null;
            _DeviceCount = 1;
            _NumberDataType = LibrarySolution.NumberDataType.Decimal;
            // Runs after the callback is attached and the fields are set directly, so none of
            // these resets stay recorded and earlier changes are dropped too.
            ClearChanged();
        }
        protected override void MakeProperty()
        {
            // Uses this class's own Type, like the sibling structures, so each gets its own
            // property list.
            AllProperty = COMMCODEINFO.GetPropertyInfo(typeof(LibrarySolution.NumberData));
        }
    }
}
