/*
 * Result containers for converting between property structures and bytes, and for packet
 * exchanges. ByteConvertResult holds the shared success, error and property fields and is
 * specialised by ToByteResult and FromByteResult. Per-item failures of these two gather in the
 * ErrorData lists of ToByteResultALL and FromByteResultALL. HwTypeTransCode describes one
 * conversion rule, pairing a .NET type with a hardware type text and byte length plus input hints,
 * and reduces the .NET type to a short C# type name. HwCommResult and its subclasses carry the
 * sent and received packets of one exchange.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Xml.Serialization;
using sydetro.Base.Extension;

namespace sydetro.Type
{
    public class ByteConvertResult
    {
        public bool isSuccess = false;
        public ByteCovertError ErrorCode = ByteCovertError.None;
        public string ErrorMessage = "";
        public TextBoxExSimple PropertyData = null;
        public HwTypeTransCode TransMethod = null;
    }

    /// <summary>
    /// One conversion rule: TransCode identifies it, SoftwareType and HwType with HwLength give the
    /// two sides, and the other fields are text and input settings. The constructor sets every
    /// field; CanInputUnit and isArray are optional and default to false.
    /// </summary>
    public class HwTypeTransCode
    {
        public HwTransID TransCode;
        public System.Type SoftwareType = null;
        public string HwType = null;
        public int HwLength = 0;
        public string Code;
        public bool isArray;
        public string Description;
        public string Example;
        public string AutoValidation;
        public InputMode TextInputMode;
        public string DefaultValue = "";
        public bool CanInputUnit = false;
        public HwTypeTransCode(HwTransID m_TransCode, System.Type m_SoftwareType, string m_HwType, int m_HwLength, string m_Code, string m_Description, string m_Example, string m_AutoValidation, InputMode m_TextInputMode, string m_DefaultValue, bool m_CanInputUnit = false, bool m_isArray = false)
        {
            TransCode = m_TransCode;
            SoftwareType = m_SoftwareType;
            HwType = m_HwType;
            HwLength = m_HwLength;
            Code = m_Code;
            Description = m_Description;
            Example = m_Example;
            AutoValidation = m_AutoValidation;
            TextInputMode = m_TextInputMode;
            DefaultValue = m_DefaultValue;
            CanInputUnit = m_CanInputUnit;
            isArray = m_isArray;
        }

        /// <summary>
        /// Requires a non-null SoftwareType, because FullName is read first. tmpkind holds the part
        /// of sType after its first dot, and each comparison trims and lower-cases it. Signed and
        /// unsigned 16- and 32-bit integers, their arrays and Boolean map to C# keywords; for
        /// example, a tmpkind of Int16[] returns short[]. Any other name returns sType as the
        /// earlier steps left it.
        /// </summary>
        public string SoftwareTypeName
        {
            get
            {
                string sType = "";

                sType = SoftwareType.FullName;

                sType = sType.RemoveLeft("sydetro.type.");
                string tmpkind = SoftwareType.FullName;
                if (tmpkind.indexOfEx(".") >= 0) tmpkind = sType.Substring(sType.indexOfEx(".") + 1);
                // When tmpkind contains Unit, sType becomes tmpkind with Unit replaced by UInt.
                // The comparisons below still test the unchanged tmpkind, so a later match
                // overrides this value.
                if (tmpkind.indexOfEx("Unit") >= 0) sType = tmpkind.Replace("Unit", "UInt");
                if (tmpkind.ToTrimLower() == "uint32")
                {
                    sType = "uint";
                }
                else if (tmpkind.ToTrimLower() == "uint32[]")
                {
                    sType = "uint[]";
                }
                else if (tmpkind.ToTrimLower() == "uint16")
                {
                    sType = "ushort";
                }
                else if (tmpkind.ToTrimLower() == "uint16[]")
                {
                    sType = "ushort[]";
                }
                else if (tmpkind.ToTrimLower() == "int32")
                {
                    sType = "int";
                }
                else if (tmpkind.ToTrimLower() == "int32[]")
                {
                    sType = "int[]";
                }
                else if (tmpkind.ToTrimLower() == "int16")
                {
                    sType = "short";
                }
                else if (tmpkind.ToTrimLower() == "int16[]")
                {
                    sType = "short[]";
                }

                else if (tmpkind.ToTrimLower() == "boolean")
                {
                    sType = "bool";
                }

                return sType;
            }
        }
    }

    /// <summary>
    /// 구조체를 바이트로 바꾼 결과 입니다.
    /// </summary>
    public class ToByteResult : ByteConvertResult
    {
        public byte[] Result;
        /// <summary>
        /// Defaults to StructToBytes, so a new result records its direction without being told.
        /// </summary>
        public ByteConvertDirection ConvertDirection = ByteConvertDirection.StructToBytes;
    }

    /// <summary>
    /// 바이트를 구조체로 바꾼 결과 입니다.
    /// </summary>
    public class FromByteResult : ByteConvertResult
    {
        public object Result;
        public byte[] SourceBytes;
        /// <summary>
        /// SourceBytes keeps the input bytes next to the decoded Result; the direction defaults to
        /// BytesToStruct.
        /// </summary>
        public ByteConvertDirection ConvertDirection = ByteConvertDirection.BytesToStruct;
    }
    /// <summary>
    /// Aggregate of a whole to-bytes conversion: Result and HeaderByte hold the output, ErrorData
    /// the per-item failures, and TransMethods the conversion rules used, keyed by string.
    /// </summary>
    public class ToByteResultALL
    {
        public bool isSuccess;
        public byte[] Result;
        public byte[] HeaderByte;
        public List<ToByteResult> ErrorData = new List<ToByteResult>();
        /// <summary>
        /// The three HexDebug arrays start null, so a reader must check them before indexing.
        /// </summary>
        public int[] HexDebugEnterLength = null;
        public string[] HexDebugEnterTitle = null;
        public string[] HexDebugAddRight = null;
        /// <summary>
        /// SortedList keeps its keys ordered and throws when Add is called with an existing key. A
        /// key can therefore be stored only once, unless it is replaced through the indexer.
        /// </summary>
        public SortedList<string, HwTypeTransCode> TransMethods = new SortedList<string, HwTypeTransCode>();
    }

    /// <summary>
    /// 바이트 --> 프로퍼티 변환 결과값 입니다.
    /// </summary>
    public class FromByteResultALL
    {
        /// <summary>
        /// Outcome of decoding a whole byte buffer. Header, ErrorData, ErrorMessage and DebugData
        /// start empty rather than null. Because Header is a NameValueCollection, adding a second
        /// value under an existing name appends to it instead of replacing it.
        /// </summary>
        public bool isSuccess;
        /// <summary>
        /// 헤더의 바이너리 데이터
        /// </summary>
        public byte[] HeaderByte;
        /// <summary>
        /// 파싱된 헤더 데이터
        /// Key는 헤더 이름, Value는 구체화(Casting) 되지 않은 해당 헤더의 데이터
        /// </summary>
        public NameValueCollection Header = new NameValueCollection();
        /// <summary>
        /// 사용시 에러가 발생한 데이터 입니다.
        /// </summary>
        public List<FromByteResult> ErrorData = new List<FromByteResult>();
        /// <summary>
        /// 메세지박스 등을 통해 이 문자열 정보가 사용자에게 보여져야 할 문자열입니다.
        /// </summary>
        public string ErrorMessage = "";
        public int[] HexDebugEnterLength = null;
        public string[] HexDebugEnterTitle = null;
        public string[] HexDebugAddRight = null;
        /// <summary>
        /// Left out of XML serialisation; it starts as an empty StringWriter ready to receive text.
        /// </summary>
        [XmlIgnore]
        public System.IO.StringWriter DebugData = new System.IO.StringWriter();
        /// <summary>
        /// 읽기 인덱스 표시 변수
        /// </summary>
        public int ReadedIndex = 0;
    }

    /// <summary>
    /// 바이트 --> HW Header 변환 결과값 입니다.
    /// </summary>
    public class HeaderFromByteResult
    {
        /// <summary>
        /// Unlike in FromByteResultALL, Header here starts null and must be created by whatever
        /// fills the result.
        /// </summary>
        public NameValueCollection Header;
        public byte[] HeaderByte;
        public bool isSuccess = false;
        public string ErrorMessage = "";
    }

    /// <summary>
    /// Packet 변환 결과
    /// </summary>
    public class HwCommResult
    {
        /// <summary>
        /// isSuccess, ErrorMessage and both packets have no initialiser, so they start false and
        /// null.
        /// </summary>
        public bool isSuccess;
        public string ErrorMessage;
        public HWPACKET ResponsedPacket;
        public HWPACKET SendPacket;
        public byte[] SendByte = null;
    }

    /// <summary>
    /// 송신 전용
    /// </summary>
    public class HwSendCommResult
    {
        public bool isSuccess;
        public string ErrorMessage;
        public byte[] SendByte = null;
    }

    /// <summary>
    /// 송수신Load
    /// </summary>
    public class HwCommLoadResult : HwCommResult
    {
        /// <summary>
        /// Adds per-item decode failures to the exchange result, starting as an empty list.
        /// </summary>
        public List<FromByteResult> ErrorData = new List<FromByteResult>();
    }

    /// <summary>
    /// 송수신Save
    /// </summary>
    public class HwCommSaveResult : HwCommResult
    {
    }

    /// <summary>
    /// Pairs a property descriptor with the structure it belongs to. The parameterless constructor
    /// leaves both null.
    /// </summary>
    public class PropertyTypeList
    {
        public TextBoxExSimple prop;
        public HwCommStruct Target;
        public PropertyTypeList()
        {
        }

        public PropertyTypeList(HwCommStruct m_Target, TextBoxExSimple m_prop)
        {
            Target = m_Target;
            prop = m_prop;
        }
    }

    /// <summary>
    /// Every field carries XmlIgnore, so XmlSerializer writes none of them. The two-argument
    /// constructor leaves AddTypeString empty.
    /// </summary>
    public class HwDBAddFields
    {
        [XmlIgnore()]
        public string AddField = "";
        [XmlIgnore()]
        public System.Type AddType = null;
        [XmlIgnore()]
        public string AddTypeString = "";
        public HwDBAddFields()
        {
        }

        public HwDBAddFields(string m_AddField, System.Type m_AddType)
        {
            AddField = m_AddField;
            AddType = m_AddType;
        }

        public HwDBAddFields(string m_AddField, System.Type m_AddType, string m_AddTypeString)
        {
            AddField = m_AddField;
            AddType = m_AddType;
            AddTypeString = m_AddTypeString;
        }
    }
}
