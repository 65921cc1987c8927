/*
 * Holds a numeric range as two NumberData bounds, each paired with an OperationTerms comparison,
 * as a serializable HwCommStruct. Every setter follows one pattern: it acts only when the new
 * value differs, asks the base class ChangeObjectDetail whether the change counts, records it with
 * SetChanged if so, and then stores the value. The two bound getters build an empty NumberData on
 * first read, so callers never get null from them. InitProperty returns all four fields to their
 * starting values and then clears recorded changes.
 */
using System;
using System.ComponentModel;

namespace LibrarySolution
{
    [Serializable]
    [ProtoBuf.ProtoContract]
    public class NumberAreaValue : sydetro.Type.HwCommStruct
    {
        /// <summary>
        /// Left null until StartValue is first read; the getter then fills it in without recording
        /// a change.
        /// </summary>
        NumberData _StartValue = null;
        NumberData _EndValue = null;
        OperationTerms _StartOperator = OperationTerms.Less_than;
        OperationTerms _EndOperator = OperationTerms.Less_than;
        public NumberAreaValue()
        {
            StructID = 43378;
            ProductID = @"SmartDesigner";
            StructVariable = @"NumberAreaValue";
            StructName = @"주소데이터 해석기(숫자Only) - 숫자범위";
            StructDescription = @"";
            Version = 1;
            UseDBAutomation = sydetro.Type.HwDBAutomation.NoAutomation;
            TableName = @"";
            UseHistory = false;
        }
        /// <summary>
        /// Tag 1 of the protobuf-net contract; IsRequired makes the value be written even when it
        /// equals the default, and renumbering a tag stops earlier serialized data from landing on
        /// this property.
        /// </summary>
        [Category(@"")]
        [Description(@"상세설명 참고")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoBuf.ProtoMember(1, IsRequired = true)] public NumberData StartValue
        {
            get
            {
                // A null field, right after construction or after InitProperty, yields a new empty
                // NumberData, and later reads return that same instance.
                if (_StartValue == null)
                {
                    _StartValue = new NumberData();
                }
                return _StartValue;
            }
            set
            {
                if (_StartValue != value)
                {
                    // SetChanged runs only when ChangeObjectDetail agrees, but once the values
                    // differ the field is assigned either way.
                    if (ChangeObjectDetail(_StartValue, value))
                        SetChanged(@"StartValue", _StartValue, value);
                    _StartValue = value;
                }
            }
        }
        [Category(@"")]
        [Description(@"상세설명 참고")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoBuf.ProtoMember(2, IsRequired = true)] public NumberData EndValue
        {
            get
            {
                if (_EndValue == null)
                {
                    _EndValue = new NumberData();
                }
                return _EndValue;
            }
            set
            {
                if (_EndValue != value)
                {
                    if (ChangeObjectDetail(_EndValue, value))
                        SetChanged(@"EndValue", _EndValue, value);
                    _EndValue = value;
                }
            }
        }
        [Category(@"")]
        [Description(@"0:<, 1:<=, 2:==, 3:!=, 4:>, 5:>=")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoBuf.ProtoMember(3, IsRequired = true)] public OperationTerms StartOperator
        {
            get
            {
                return _StartOperator;
            }
            set
            {
                if (_StartOperator != value)
                {
                    // Enum values compare by value, so assigning Less_than when it already holds
                    // Less_than records nothing.
                    if (ChangeObjectDetail(_StartOperator, value))
                        SetChanged(@"StartOperator", _StartOperator, value);
                    _StartOperator = value;
                }
            }
        }
        [Category(@"")]
        [Description(@"0:<, 1:<=, 2:==, 3:!=, 4:>, 5:>=")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoBuf.ProtoMember(4, IsRequired = true)] public OperationTerms EndOperator
        {
            get
            {
                return _EndOperator;
            }
            set
            {
                if (_EndOperator != value)
                {
                    if (ChangeObjectDetail(_EndOperator, value))
                        SetChanged(@"EndOperator", _EndOperator, value);
                    _EndOperator = value;
                }
            }
        }
        public override void InitProperty()
        {
            // Nulling the bounds instead of creating new ones leaves creation to the lazy getters
            // on the next read.
            _StartValue = null;
            _EndValue = null;
            _StartOperator = OperationTerms.Less_than;
            _EndOperator = OperationTerms.Less_than;
            // The fields above are set directly, bypassing the setters, so nothing new is
            // recorded; this then drops changes recorded before the reset.
            ClearChanged();
        }
        protected override void MakeProperty()
        {
            // Passes this class's own Type rather than GetType(), so the lookup does not depend on
            // the runtime type of the instance.
            AllProperty = COMMCODEINFO.GetPropertyInfo(typeof(LibrarySolution.NumberAreaValue));
        }
    }
}
