/*
 * Holds a number display format: a NumberDisplayType, a count of integer digits, a count of digits
 * after the decimal point, and the ToZeroString flag. It stores settings only and does no
 * formatting itself. Setters use the shared change-tracking pattern, and InitProperty restores the
 * defaults and clears recorded changes.
 */
using System;
using System.ComponentModel;

namespace LibrarySolution
{
    [Serializable]
    [ProtoBuf.ProtoContract]
    public class NumberExpressionType : sydetro.Type.HwCommStruct
    {
        NumberDisplayType _DisplayType = NumberDisplayType.UnSignedDec;
        /// <summary>
        /// Both digit counts are uint, so negatives cannot be stored; 0 is the default and nothing
        /// here enforces an upper bound.
        /// </summary>
        uint _IntegerNumber = 0;
        uint _DecimalPointNumber = 0;
        bool _ToZeroString = false;
        public NumberExpressionType()
        {
            StructID = 43381;
            ProductID = @"SmartDesigner";
            StructVariable = @"NumberExpressionType";
            StructName = @"주소데이터 해석 및 표시기 Block - 숫자표시형태";
            StructDescription = @"숫자형태, 숫자개수, 소수점이하 개수, 0으로 채우기";
            Version = 1;
            UseDBAutomation = sydetro.Type.HwDBAutomation.NoAutomation;
            TableName = @"";
            UseHistory = false;
        }
        [Category(@"")]
        [Description(@"")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoBuf.ProtoMember(1, IsRequired = true)] public NumberDisplayType DisplayType
        {
            // Plain read; UnSignedDec is the starting value.
            get
            {
                return _DisplayType;
            }
            set
            {
                if (_DisplayType != value)
                {
                    if (ChangeObjectDetail(_DisplayType, value))
                        SetChanged(@"DisplayType", _DisplayType, value);
                    _DisplayType = value;
                }
            }
        }
        [Category(@"")]
        [Description(@"")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoBuf.ProtoMember(2, IsRequired = true)] public uint IntegerNumber
        {
            get
            {
                return _IntegerNumber;
            }
            set
            {
                if (_IntegerNumber != value)
                {
                    // Value comparison on uint, so setting 0 when it is already 0 records nothing.
                    if (ChangeObjectDetail(_IntegerNumber, value))
                        SetChanged(@"IntegerNumber", _IntegerNumber, value);
                    _IntegerNumber = value;
                }
            }
        }
        [Category(@"")]
        [Description(@"소수점 이하 자리수를 나타냅니다.")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoBuf.ProtoMember(3, IsRequired = true)] public uint DecimalPointNumber
        {
            get
            {
                return _DecimalPointNumber;
            }
            set
            {
                if (_DecimalPointNumber != value)
                {
                    // ChangeObjectDetail decides whether SetChanged runs; the field still takes
                    // the new count once it differs.
                    if (ChangeObjectDetail(_DecimalPointNumber, value))
                        SetChanged(@"DecimalPointNumber", _DecimalPointNumber, value);
                    _DecimalPointNumber = value;
                }
            }
        }
        [Category(@"")]
        [Description(@"")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoBuf.ProtoMember(4, IsRequired = true)] public bool ToZeroString
        {
            get
            {
                return _ToZeroString;
            }
            set
            {
                if (_ToZeroString != value)
                {
                    if (ChangeObjectDetail(_ToZeroString, value))
                        SetChanged(@"ToZeroString", _ToZeroString, value);
                    _ToZeroString = value;
                }
            }
        }
        public override void InitProperty()
        {
            // Matches the field initializers: UnSignedDec, zero digits on both sides, flag off.
            _DisplayType = NumberDisplayType.UnSignedDec;
            _IntegerNumber = 0;
            _DecimalPointNumber = 0;
            _ToZeroString = false;
            // Clears after the direct writes so the reset itself does not count as an edit.
            ClearChanged();
        }
        protected override void MakeProperty()
        {
            // Uses this class's own Type for the property lookup.
            AllProperty = COMMCODEINFO.GetPropertyInfo(typeof(LibrarySolution.NumberExpressionType));
        }
    }
}
