/*
 * Holds one word-device operation, serialized with protobuf-net tags 1 to 6. It stores the target
 * address with its size and display form, the operation kind, an operand value, a script ID, and
 * the HEX/BCD type with a length. Which members matter depends on FuntionType, but the class
 * stores and serializes all six whatever the kind. Reference-type members use reference comparison
 * in their setters, and value members use Object.Equals. Each changed value goes through
 * ChangeObjectDetail and possibly SetChanged before it is stored.
 */
using sydetro.Base;
using sydetro.Type;
using System;
using System.ComponentModel;
using System.Diagnostics.Contracts;

namespace LibrarySolution
{
    /// <summary>
    /// 워드 비트 작업 정보
    /// </summary>
    [System.Serializable()]
    [ProtoBuf.ProtoContract()]
    public class WordFunction : HwCommStruct
    {
        public WordFunction() : base()
        {
            this.StructID = 43417;
            this.ProductID = "SmartDesigner";
            this.StructVariable = "WordFunction";
            this.StructName = "Function Block - 워드작업";
            this.StructDescription = "";

            this.Version = 1;
            this.UseDBAutomation = HwDBAutomation.NONE;
            this.TableName = "";
            this.UseHistory = false;
        }

        /// <summary>
        /// Null until assigned; neither the constructor nor InitProperty creates an AddressExtend.
        /// </summary>
        private LibrarySolution.AddressExtend _NumberAddress = null;
        /// <summary>
        /// 워드 디바이스 정보 (디바이스, 디바이스 크기, 표시 형태)
        /// </summary>
		[ProtoBuf.ProtoMember(1, IsRequired = true)]
        [Category("")]
        [Description("워드 디바이스 정보 (디바이스, 디바이스 크기, 표시 형태)")]
        [Localizable(true)]
        [Browsable(true)]
        public LibrarySolution.AddressExtend NumberAddress
        {
            get { return _NumberAddress; }
            set
            {
                if (!Object.ReferenceEquals(_NumberAddress, value))
                {
                    if (ChangeObjectDetail(_NumberAddress, value))
                        SetChanged("NumberAddress", _NumberAddress, value);
                    _NumberAddress = value;
                }
            }
        }

        /// <summary>
        /// Defaults to WriteNumber with NumberValue null, so a fresh object names a write operation
        /// that has no value to write yet.
        /// </summary>
        private LibrarySolution.WordFunctionType _FuntionType = LibrarySolution.WordFunctionType.WriteNumber;
        /// <summary>
        /// 1:값쓰기, 2:값더하기, 3:값빼기, 4:스크립트, 5:특정자리수 증가, 6:특정자리수 감소
        /// </summary>
		[ProtoBuf.ProtoMember(2, IsRequired = true)]
        [Category("")]
        [Description("1:값쓰기, 2:값더하기, 3:값빼기, 4:스크립트, 5:특정자리수 증가, 6:특정자리수 감소")]
        [Localizable(true)]
        [Browsable(true)]
        public LibrarySolution.WordFunctionType FuntionType
        {
            get { return _FuntionType; }
            set
            {
                if (!Object.Equals(_FuntionType, value))
                {
                    if (ChangeObjectDetail(_FuntionType, value))
                        SetChanged("FuntionType", _FuntionType, value);
                    _FuntionType = value;
                }
            }
        }

        private LibrarySolution.NumberData _NumberValue = null;
        /// <summary>
        /// 동작형태 - 값쓰기, 값더하기, 값빼기 일 경우 사용.
        /// </summary>
		[ProtoBuf.ProtoMember(3, IsRequired = true)]
        [Category("")]
        [Description("동작형태 - 값쓰기, 값더하기, 값빼기 일 경우 사용.")]
        [Localizable(true)]
        [Browsable(true)]
        public LibrarySolution.NumberData NumberValue
        {
            get { return _NumberValue; }
            set
            {
                // Only a different NumberData reference triggers the change path; editing fields
                // inside the current instance bypasses this setter entirely.
                if (!Object.ReferenceEquals(_NumberValue, value))
                {
                    if (ChangeObjectDetail(_NumberValue, value))
                        SetChanged("NumberValue", _NumberValue, value);
                    _NumberValue = value;
                }
            }
        }

        /// <summary>
        /// 0 is both the default and the reset value, and this class does not check it against any
        /// list of scripts.
        /// </summary>
        private System.Int32 _ScriptID = 0;
        /// <summary>
        /// 동작 형태를 스크립트로 설정한 경우에만 사용
        /// </summary>
		[ProtoBuf.ProtoMember(4, IsRequired = true)]
        [Category("")]
        [Description("동작 형태를 스크립트로 설정한 경우에만 사용")]
        [Localizable(true)]
        [Browsable(true)]
        public System.Int32 ScriptID
        {
            get { return _ScriptID; }
            set
            {
                if (!Object.Equals(_ScriptID, value))
                {
                    if (ChangeObjectDetail(_ScriptID, value))
                        SetChanged("ScriptID", _ScriptID, value);
                    _ScriptID = value;
                }
            }
        }

        /// <summary>
        /// HEX and a length of 1 are the defaults, set both here and in InitProperty.
        /// </summary>
        private LibrarySolution.WordFunctionSP _SPType = LibrarySolution.WordFunctionSP.HEX;
        /// <summary>
        /// 0:HEX, 1;BCD
        /// </summary>
		[ProtoBuf.ProtoMember(5, IsRequired = true)]
        [Category("")]
        [Description("0:HEX, 1;BCD")]
        [Localizable(true)]
        [Browsable(true)]
        public LibrarySolution.WordFunctionSP SPType
        {
            get { return _SPType; }
            set
            {
                // Object.Equals on boxed enums compares the underlying values, so reassigning HEX
                // to HEX is a no-op.
                if (!Object.Equals(_SPType, value))
                {
                    if (ChangeObjectDetail(_SPType, value))
                        SetChanged("SPType", _SPType, value);
                    _SPType = value;
                }
            }
        }

        /// <summary>
        /// Being Int32, SPLength can hold zero and negative lengths; the setter only tests for
        /// equality.
        /// </summary>
        private System.Int32 _SPLength = 1;
		[ProtoBuf.ProtoMember(6, IsRequired = true)]
        [Category("")]
        [Description("")]
        [Localizable(true)]
        [Browsable(true)]
        public System.Int32 SPLength
        {
            get { return _SPLength; }
            set
            {
                if (!Object.Equals(_SPLength, value))
                {
                    if (ChangeObjectDetail(_SPLength, value))
                        SetChanged("SPLength", _SPLength, value);
                    _SPLength = value;
                }
            }
        }


        public override void InitProperty()
        {
            // Both reference members go back to null here, so code reading a reset object must
            // handle a missing address and a missing value.
            _NumberAddress = null;
            _FuntionType = LibrarySolution.WordFunctionType.WriteNumber;
            _NumberValue = null;
            _ScriptID = 0;
            _SPType = LibrarySolution.WordFunctionSP.HEX;
            _SPLength = 1;
            ClearChanged();
        }

        protected override void MakeProperty()
        {
            AllProperty = COMMCODEINFO.GetPropertyInfo(typeof(WordFunction));
        }

    }
}
