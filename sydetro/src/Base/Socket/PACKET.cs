/*
 * Models one socket packet: header values such as code, address, operation number and lengths, the
 * raw full byte array, type data, CRC bytes and error state, with the payload in a PACKETDATA
 * object. Several header values are public underscore fields that their properties also expose, so
 * both paths read and write the same storage; the other fields are private behind properties. No
 * property adds logic beyond an equality test before assigning. toHWPACKET transfers most of these
 * values into a new HWPACKET. PACKETDATA offers several payload forms side by side.
 */
using System;
using System.Xml.Serialization;
using sydetro.Type;

namespace sydetro.Base.Socket
{
    /// <summary>
    /// Inherits TagBase; no member here is marked override.
    /// </summary>
    public class PACKET : TagBase
    {
        /// <summary>
        /// Address 바로앞에 무조건 와야함.
        /// </summary>
        public ushort _Code = 0;
        /// <summary>
        /// 데이타 순수 길이(Code,Address,PacketLength 제외)
        /// </summary>
        public int _pureDataLength = 0;
        /// <summary>
        /// 패킷길이
        /// </summary>
        public int _PacketLength = 0;
        /// <summary>
        /// 전체 바이트 배열
        /// </summary>
        private byte[] _FullPacket = null;
        /// <summary>
        /// 데이타 배열
        /// </summary>
        private string[] _TypeData = null;
        /// <summary>
        /// Public field that the OperationNo property also wraps, like _Code, _pureDataLength,
        /// _PacketLength and _Address; writes through either path land in the same storage.
        /// </summary>
        public int _OperationNo = 0;
        /// <summary>
        /// 어드레스 바로앞에 옴
        /// </summary>
        public ushort _Address = 0;
        /// <summary>
        /// 뒤에 첨부된 CRC Byte
        /// </summary>
        private byte[] _CrcByte = null;

        /// <summary>
        /// TypeData 길이
        /// </summary>
        private ushort _TypeDataLength = 0;

        /// <summary>
        /// No initializer, so PacketType starts at the enum's zero value.
        /// </summary>
        private PacketDataType _PacketType;

        /// <summary>
        /// 패킷 실질 데이타
        /// </summary>
        public PACKETDATA Data;

        /// <summary>
        /// Error starts false and ErrorMessage null; only their setters change them.
        /// </summary>
        private bool _Error = false;
        private string _ErrorMessage;
        private bool _isSystemPacket = false;


        /// <summary>
        /// XmlIgnore keeps SystemTransData and bdcomm out of XML output, so a serialized packet
        /// loses any attached translation data.
        /// </summary>
        [XmlIgnore]
        public object SystemTransData = null;
        [XmlIgnore]
        public BD_COMMDATA bdcomm = null;

        /// <summary>
        /// _SQL and optionByte are private and carry no XmlIgnore; XmlSerializer still reaches
        /// their values through the public SQL and OptionByte properties.
        /// </summary>
        private string _SQL;
        byte optionByte = 0;

        /// <summary>
        /// 버추얼 패킷 여부(실제 전송패킷은 아님)
        /// </summary>
        public bool isVirtual = false;


        /// <summary>
        /// 생성자
        /// </summary>
        public PACKET()
        {
            // Creates an empty PACKETDATA, so Data is not null on a new packet; every payload form
            // inside it starts null.
            Data = new PACKETDATA();
        }

        /// <summary>
        /// 코드(DWORD)
        /// </summary>
        [System.ComponentModel.Description("코드")]
        [System.ComponentModel.Category("IASM")]
        [System.ComponentModel.Browsable(true)]
        public ushort Code
        {
            get { return _Code; }
            set
            {
                // Writes only when the value differs; an equal write would change nothing, so the
                // net effect equals a plain assignment, and no event or flag is raised. The other
                // setters follow the same pattern.
                if (_Code != value) { _Code = value; }
            }
        }

        /// <summary>
        /// CRC코드(Crc32.Compute(전체패킷))
        /// </summary>
        [System.ComponentModel.Description("CRC 코드")]
        [System.ComponentModel.Category("IASM")]
        [System.ComponentModel.Browsable(true)]
        public byte[] CrcByte
        {
            get { return _CrcByte; }
            set
            {
                // For arrays the != test compares references, not contents; the caller's array is
                // stored as is, so later changes to that array show up here.
                if (_CrcByte != value) { _CrcByte = value; }
            }
        }

        /// <summary>
        /// 순수데이타길이
        /// </summary>
        [System.ComponentModel.Description("설명입니다")]
        [System.ComponentModel.Category("IASM")]
        [System.ComponentModel.Browsable(true)]
        public int pureDataLength
        {
            get { return _pureDataLength; }
            set
            {
                // Nothing checks this against PacketLength or the FullPacket size; the two lengths
                // are set independently.
                if (_pureDataLength != value) { _pureDataLength = value; }
            }
        }

        /// <summary>
        /// 전체 패킷 길이
        /// </summary>
        [System.ComponentModel.Description("설명입니다")]
        [System.ComponentModel.Category("IASM")]
        [System.ComponentModel.Browsable(true)]
        public int PacketLength
        {
            get { return _PacketLength; }
            set
            {
                if (_PacketLength != value) { _PacketLength = value; }
            }
        }


        /// <summary>
        /// 전체 패킷 배열
        /// </summary>
        [System.ComponentModel.Description("전체 패킷")]
        [System.ComponentModel.Category("IASM")]
        [System.ComponentModel.Browsable(true)]
        public byte[] FullPacket
        {
            get { return _FullPacket; }
            set
            {
                // Same reference storage as CrcByte; the property does not compute or check any
                // length from it.
                if (_FullPacket != value) { _FullPacket = value; }
            }
        }

        /// <summary>
        /// 구분(추가 데이타)
        /// </summary>
        [System.ComponentModel.Description("구분 데이타(추가데이타로 생각하면됨)")]
        [System.ComponentModel.Category("IASM")]
        [System.ComponentModel.Browsable(true)]
        public string[] TypeData
        {
            get { return _TypeData; }
            set
            {
                // TypeData, TypeDataLength and TypeDataBytes are three separate fields; setting
                // one leaves the others unchanged.
                if (_TypeData != value) { _TypeData = value; }
            }
        }

        /// <summary>
        /// 수행번호
        /// </summary>
        [System.ComponentModel.Description("수행번호(응답 리턴을 위해 사용)")]
        [System.ComponentModel.Category("IASM")]
        [System.ComponentModel.Browsable(true)]
        public int OperationNo
        {
            get { return _OperationNo; }
            set
            {
                if (_OperationNo != value) { _OperationNo = value; }
            }
        }

        /// <summary>
        /// 장비번호
        /// </summary>
        [System.ComponentModel.Description("장비번호")]
        [System.ComponentModel.Category("IASM")]
        [System.ComponentModel.Browsable(true)]
        public ushort Address
        {
            // Address has no link to the other header fields; setting it does not change Code or
            // FullPacket.
            get { return _Address; }
            set
            {
                if (_Address != value) { _Address = value; }
            }
        }


        [System.ComponentModel.Description("설명입니다")]
        [System.ComponentModel.Category("IASM")]
        [System.ComponentModel.Browsable(true)]
        public PacketDataType PacketType
        {
            get { return _PacketType; }
            set
            {
                if (_PacketType != value) { _PacketType = value; }
            }
        }

        [System.ComponentModel.Description("설명입니다")]
        [System.ComponentModel.Category("IASM")]
        [System.ComponentModel.Browsable(true)]
        public bool Error
        {
            get { return _Error; }
            set
            {
                if (_Error != value) { _Error = value; }
            }
        }



        [System.ComponentModel.Description("설명입니다")]
        [System.ComponentModel.Category("IASM")]
        [System.ComponentModel.Browsable(true)]
        public string ErrorMessage
        {
            get { return _ErrorMessage; }
            set
            {
                if (_ErrorMessage != value) { _ErrorMessage = value; }
            }
        }


        /// <summary>
        /// Starts false from its backing field and is carried over to HWPACKET by toHWPACKET.
        /// </summary>
        [System.ComponentModel.Description("시스템 패킷인지 여부")]
        [System.ComponentModel.Category("IASM")]
        [System.ComponentModel.Browsable(true)]
        public bool isSystemPacket
        {
            get
            {
                return _isSystemPacket;
            }
            set
            {
                if (_isSystemPacket != value) { _isSystemPacket = value; } ;
            }
        }

        /// <summary>
        /// toHWPACKET does not pass SQL on, so the value stays only on this object.
        /// </summary>
        [System.ComponentModel.Description("해당 패킷에 SQL이 있는경우(발송시)")]
        [System.ComponentModel.Category("IASM")]
        [System.ComponentModel.Browsable(true)]
        public string SQL
        {
            get
            {
                return _SQL;
            }
            set
            {
                if (_SQL != value) { _SQL = value; };
            }
        }

        [System.ComponentModel.Description("패킷옵션")]
        [System.ComponentModel.Category("IASM")]
        [System.ComponentModel.Browsable(true)]
        public byte OptionByte
        {
            get
            {
                return optionByte;
            }
            set
            {
                // A single byte defaulting to 0; the property adds no validation.
                if (optionByte != value) optionByte = value;
            }
        }

        /// <summary>
        /// A ushort, so its range is 0 to 65535; it is not derived from TypeData or TypeDataBytes.
        /// </summary>
        [System.ComponentModel.Description("TypeData 길이")]
        [System.ComponentModel.Category("IASM")]
        [System.ComponentModel.Browsable(true)]
        public ushort TypeDataLength
        {
            get
            {
                return _TypeDataLength;
            }
            set
            {
                if (_TypeDataLength != value) { _TypeDataLength = value; }
            }
        }

        private byte[] typeDataBytes = null;
        [System.ComponentModel.Description("TypeData Bytes")]
        [System.ComponentModel.Category("IASM")]
        [System.ComponentModel.Browsable(true)]
        public byte[] TypeDataBytes
        {
            get
            {
                return typeDataBytes;
            }
            set
            {
                if (typeDataBytes != value) { typeDataBytes = value; }
            }
        }




        /// <summary>
        /// Assigns header values, error state and Data to a new HWPACKET. Address, CrcByte, SQL,
        /// isVirtual, SystemTransData and bdcomm are not transferred, so the result lacks them.
        /// </summary>
        public HWPACKET toHWPACKET()
        {
            // A new HWPACKET is made on each call, so repeated calls yield separate objects.
            HWPACKET ret = new HWPACKET();
            ret.Code = Code;
            ret.Data = Data;
            ret.FullPacket = FullPacket;
            ret.TypeData = TypeData;
            ret.TypeDataLength = TypeDataLength;
            ret.TypeDataBytes = TypeDataBytes;
            // Error maps onto the differently named AnyError.
            ret.AnyError = Error;
            ret.ErrorMessage = ErrorMessage;
            ret.OperationNo = OperationNo;
            // Reads the backing fields directly; the values match PacketLength and pureDataLength,
            // since those properties only wrap these fields.
            ret.PacketLen = _PacketLength;
            ret.DataLen = _pureDataLength;
            ret.isSystemPacket = isSystemPacket;
            ret.PacketType = PacketType;
            ret.OptionByte = OptionByte;
            return ret;
        }

    }



    /// <summary>
    /// Holds the payload in several forms side by side. Each form starts null and no member keeps
    /// them in step, so a reader must know which form the sender filled.
    /// </summary>
    public class PACKETDATA
    {
        /// <summary>
        /// 데이타배열
        /// </summary>
        private byte[] _Byte = null;
        /// <summary>
        /// 데이타String
        /// </summary>
        private string _String;
        private string[] _StringArray = null;
        /// <summary>
        /// Holds a System.Data.DataTable; like the other forms, it is null until assigned.
        /// </summary>
        private System.Data.DataTable _DataTable = null;
        /// <summary>
        /// 파일 데이타일시 Info
        /// </summary>
        private FileDataInfo _FileInfo = null;
        /// <summary>
        /// 파일 전송속도(데이타)
        /// </summary>
        private ProgressCalculator _FileProgress = null;
        /// <summary>
        /// Hw데이타일시 Data
        /// </summary>
        private HwCommStruct _HwCommData = null;

        /// <summary>
        /// 파라메터 없이
        /// </summary>
        public PACKETDATA()
        {
        }

        /// <summary>
        /// 파라메터대
        /// </summary>
        /// <param name="m_Byte"></param>
        public PACKETDATA(byte[] m_Byte)
        {
            // Fills only the byte form; String, StringArray, DataTable and the rest stay null.
            _Byte = m_Byte;
        }



        /// <summary>
        /// 데이타부분(바이트)
        /// </summary>
        [System.ComponentModel.Description("Byte데이타 부분")]
        [System.ComponentModel.Category("IASM")]
        [System.ComponentModel.Browsable(true)]
        public byte[] Byte
        {
            get { return _Byte; }
            set
            {
                // Stores the caller's array reference unchanged, as the CrcByte setter does.
                if (_Byte != value) { _Byte = value; }
            }
        }


        /// <summary>
        /// 데이타부분(문자열)
        /// </summary>
        [System.ComponentModel.Description("데이타 String")]
        [System.ComponentModel.Category("IASM")]
        [System.ComponentModel.Browsable(true)]
        public string String
        {
            get { return _String; }
            set
            {
                if (_String != value) { _String = value; }
            }
        }

        /// <summary>
        /// 데이타부분(문자열배열)
        /// </summary>
        [System.ComponentModel.Description("String Array Data")]
        [System.ComponentModel.Category("IASM")]
        [System.ComponentModel.Browsable(true)]
        public string[] StringArray
        {
            get { return _StringArray; }
            set
            {
                if (_StringArray != value) { _StringArray = value; }
            }
        }


        /// <summary>
        /// 테이블 데이타
        /// </summary>
        [System.ComponentModel.Description("설명입니다")]
        [System.ComponentModel.Category("IASM")]
        [System.ComponentModel.Browsable(true)]
        public System.Data.DataTable DataTable
        {
            get { return _DataTable; }
            set
            {
                if (_DataTable != value) { _DataTable = value; }
            }
        }

        /// <summary>
        /// 전송된 파일 데이타
        /// </summary>
        [System.ComponentModel.Description("전송된 파일 데이타")]
        [System.ComponentModel.Category("IASM")]
        [System.ComponentModel.Browsable(true)]
        public FileDataInfo FileInfo
        {
            get { return _FileInfo; }
            set
            {
                if (_FileInfo != value) { _FileInfo = value; }
            }
        }


        /// <summary>
        /// FileProgress and FileInfo are null unless assigned.
        /// </summary>
        [System.ComponentModel.Description("전송된 파일 속도 정보")]
        [System.ComponentModel.Category("IASM")]
        [System.ComponentModel.Browsable(true)]
        public ProgressCalculator FileProgress
        {
            get { return _FileProgress; }
            set
            {
                if (_FileProgress != value) { _FileProgress = value; }
            }
        }


        [System.ComponentModel.Description("설명입니다")]
        [System.ComponentModel.Category("IASM")]
        [System.ComponentModel.Browsable(true)]
        public HwCommStruct HwCommData
        {
            get { return _HwCommData; }
            set
            {
                // Like every property here, it performs no conversion between payload forms.
                if (_HwCommData != value) { _HwCommData = value; }
            }
        }
    }
}
