/*
 * Configures how a number read from memory is interpreted and shown: its memory type and byte
 * order, what the number means, an optional min/max scale, a warning range and a display format.
 * The two ranges reuse NumberAreaValue and the format reuses NumberExpressionType as nested
 * structures. Unlike NumberAreaValue, no getter here creates anything, so the three nested
 * properties return null until assigned. Setters follow the shared change-tracking pattern, and
 * InitProperty restores the field-initializer values before clearing recorded changes.
 */
using System;
using System.ComponentModel;

namespace LibrarySolution
{
    [Serializable]
    [ProtoBuf.ProtoContract]
    public class NumberDisplayer : sydetro.Type.HwCommStruct
    {
        /// <summary>
        /// Defaults to type_byte with LittleEndian below; InitProperty restores the same pair.
        /// </summary>
        TranslateNumberType _NumberMemory = TranslateNumberType.type_byte;
        EndianType _Endian = EndianType.LittleEndian;
        NumberValueUse _NumberMean = NumberValueUse.StatusNumber;
        /// <summary>
        /// Kept apart from NumberScaleMinMax; nothing in this class checks one against the other,
        /// so the flag may be true while the range is null.
        /// </summary>
        bool _UseMinMaxScale = false;
        /// <summary>
        /// Both ranges start null and InitProperty resets them to null, so readers must handle a
        /// missing range.
        /// </summary>
        NumberAreaValue _NumberScaleMinMax = null;
        NumberAreaValue _NumberWarningMinMax = null;
        NumberExpressionType _NumberExpression = null;
        public NumberDisplayer()
        {
            StructID = 43380;
            ProductID = @"SmartDesigner";
            StructVariable = @"NumberDisplayer";
            StructName = @"주소데이터 해석 및 표시기 Block - 숫자표시기";
            StructDescription = @"";
            Version = 1;
            UseDBAutomation = sydetro.Type.HwDBAutomation.NoAutomation;
            TableName = @"";
            UseHistory = false;
        }
        /// <summary>
        /// Tags 1 to 7 follow declaration order; each must stay fixed once data has been
        /// serialized.
        /// </summary>
        [Category(@"")]
        [Description(@"")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoBuf.ProtoMember(1, IsRequired = true)] public TranslateNumberType NumberMemory
        {
            get
            {
                return _NumberMemory;
            }
            set
            {
                if (_NumberMemory != value)
                {
                    // Enum and bool properties compare by value, so re-setting the current value
                    // records nothing.
                    if (ChangeObjectDetail(_NumberMemory, value))
                        SetChanged(@"NumberMemory", _NumberMemory, value);
                    _NumberMemory = value;
                }
            }
        }
        [Category(@"")]
        [Description(@"")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoBuf.ProtoMember(2, IsRequired = true)] public EndianType Endian
        {
            get
            {
                return _Endian;
            }
            set
            {
                if (_Endian != value)
                {
                    if (ChangeObjectDetail(_Endian, value))
                        SetChanged(@"Endian", _Endian, value);
                    _Endian = value;
                }
            }
        }
        [Category(@"")]
        [Description(@"")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoBuf.ProtoMember(3, IsRequired = true)] public NumberValueUse NumberMean
        {
            get
            {
                return _NumberMean;
            }
            set
            {
                if (_NumberMean != value)
                {
                    if (ChangeObjectDetail(_NumberMean, value))
                        SetChanged(@"NumberMean", _NumberMean, value);
                    _NumberMean = value;
                }
            }
        }
        [Category(@"")]
        [Description(@"")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoBuf.ProtoMember(4, IsRequired = true)] public bool UseMinMaxScale
        {
            get
            {
                return _UseMinMaxScale;
            }
            set
            {
                if (_UseMinMaxScale != value)
                {
                    if (ChangeObjectDetail(_UseMinMaxScale, value))
                        SetChanged(@"UseMinMaxScale", _UseMinMaxScale, value);
                    _UseMinMaxScale = value;
                }
            }
        }
        [Category(@"")]
        [Description(@"")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoBuf.ProtoMember(5, IsRequired = true)] public NumberAreaValue NumberScaleMinMax
        {
            get
            {
                // Returns the stored reference as it is; a null range is not replaced here.
                return _NumberScaleMinMax;
            }
            set
            {
                if (_NumberScaleMinMax != value)
                {
                    // A different NumberAreaValue instance goes through ChangeObjectDetail; edits
                    // made inside the current one go through that object's own setters, not this
                    // one.
                    if (ChangeObjectDetail(_NumberScaleMinMax, value))
                        SetChanged(@"NumberScaleMinMax", _NumberScaleMinMax, value);
                    _NumberScaleMinMax = value;
                }
            }
        }
        [Category(@"")]
        [Description(@"")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoBuf.ProtoMember(6, IsRequired = true)] public NumberAreaValue NumberWarningMinMax
        {
            get
            {
                return _NumberWarningMinMax;
            }
            set
            {
                if (_NumberWarningMinMax != value)
                {
                    if (ChangeObjectDetail(_NumberWarningMinMax, value))
                        SetChanged(@"NumberWarningMinMax", _NumberWarningMinMax, value);
                    _NumberWarningMinMax = value;
                }
            }
        }
        [Category(@"")]
        [Description(@"")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoBuf.ProtoMember(7, IsRequired = true)] public NumberExpressionType NumberExpression
        {
            get
            {
                return _NumberExpression;
            }
            set
            {
                if (_NumberExpression != value)
                {
                    // Same rule for the format: only a new instance passes through here, while
                    // edits to DisplayType or the digit counts are tracked by NumberExpressionType
                    // itself.
                    if (ChangeObjectDetail(_NumberExpression, value))
                        SetChanged(@"NumberExpression", _NumberExpression, value);
                    _NumberExpression = value;
                }
            }
        }
        public override void InitProperty()
        {
            // Same values as the field initializers, so a reset instance matches a new one in
            // these fields.
            _NumberMemory = TranslateNumberType.type_byte;
            _Endian = EndianType.LittleEndian;
            _NumberMean = NumberValueUse.StatusNumber;
            _UseMinMaxScale = false;
            _NumberScaleMinMax = null;
            _NumberWarningMinMax = null;
            _NumberExpression = null;
            // Direct field writes above record nothing; this clears whatever was recorded before.
            ClearChanged();
        }
        protected override void MakeProperty()
        {
            // Looks up property metadata for this exact class, independent of the instance's
            // runtime type.
            AllProperty = COMMCODEINFO.GetPropertyInfo(typeof(LibrarySolution.NumberDisplayer));
        }
    }
}
