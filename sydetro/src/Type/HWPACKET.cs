/*
 * HWPACKET is a mutable value type for one hardware packet. It holds the raw bytes, the header
 * fields (VER, DST, SRC, TYPE, Code, CRC), three length counters, a PACKETDATA payload, type data
 * and an error state. Each property is a plain getter and setter over a private field. The
 * System.ComponentModel attributes make a PropertyGrid list each property under the IASM category
 * with its description. Because it is a struct, each assignment, argument pass or property read
 * copies every field, but the byte arrays, the string array and the Data object are references
 * that the copies share. SetError is the only method, and it sets the three error fields together.
 */
using System;
using System.ComponentModel;
using sydetro.Base.Socket;
using System.Xml.Serialization;

namespace sydetro.Type
{
    /// <summary>
    /// The struct has no constructor, so default(HWPACKET) leaves every number and enum at zero and
    /// AnyError false, and it leaves FullPacket, CRC, TypeData, TypeDataBytes, Data and
    /// ErrorMessage null, so readers must check for null before using them.
    /// </summary>
    public struct HWPACKET
    {
        /// <summary>
        /// Holds the whole packet as raw bytes; the separate PacketLen, TotalLen and DataLen values
        /// are stored on their own, and nothing here keeps them in step with this array's Length.
        /// </summary>
        private byte[] _FullPacket;
        private int _PacketLen;
        private int _TotalLen; 
        private int _DataLen;
        private UInt16 _Code;
        /// <summary>
        /// This field is public, so code holding a variable of this struct can reach the payload
        /// directly as well as through the Data property; both routes read and write the same
        /// field.
        /// </summary>
        public PACKETDATA _Data;
        private PacketDataType _PacketType;
        private bool _AnyError;
        private pErrorType _ErrorType;
        private string _ErrorMessage;
        private bool _isSystemPacket;
        /// <summary>
        /// Declared without an access modifier, so it is private like the other fields and reached
        /// only through OptionByte.
        /// </summary>
        byte optionByte;
        private byte _VER;
        private UInt16 _DST;
        private UInt16 _SRC;
        private byte _TYPE;
        private byte[] _CRC;
        private int _OperationNo;
        private string[] _TypeData;
        private UInt16 _TypeDataLength;
        /// <summary>
        /// TypeData holds strings and this holds bytes; the struct never converts between them or
        /// checks either against TypeDataLength.
        /// </summary>
        private byte[] typeDataBytes;


        /// <summary>
        /// Sets AnyError, ErrorType and ErrorMessage in one call, whereas each separate setter
        /// changes only one field. Because HWPACKET is a struct, calling this on a copy, such as
        /// the value returned by HWSendResult.SendPacket, marks only that temporary copy, and the
        /// stored packet keeps its old error state.
        /// </summary>
        public void SetError(pErrorType m_ErrorType, string m_ErrorMessage)
        {
            _AnyError = true;
            _ErrorType = m_ErrorType;
            _ErrorMessage = m_ErrorMessage;
        }
        [Description("구분 데이타(추가데이타로 생각하면됨)")]
        [Category("IASM")]
        [Browsable(true)]
        public string[] TypeData
        {
            get
            {
                return _TypeData;
            }
            set
            {
                // As in every setter of this struct, the inequality check only skips assigning an
                // equal value and no change event is raised either way; for arrays it compares
                // references, so a different array holding the same bytes is still assigned.
                if (_TypeData != value)
                {
                    _TypeData = value;
                }
            }
        }

        [Description("TypeData 길이")]
        [Category("IASM")]
        [Browsable(true)]
        public UInt16 TypeDataLength
        {
            get
            {
                return _TypeDataLength;
            }
            set
            {
                if (_TypeDataLength != value)
                {
                    _TypeDataLength = value;
                }
            }
        }
        [Description("TypeData Bytes")]
        [Category("IASM")]
        [Browsable(true)]
        public byte[] TypeDataBytes
        {
            get
            {
                return typeDataBytes;
            }
            set
            {
                if (typeDataBytes != value)
                {
                    typeDataBytes = value;
                }
            }
        }


        [Description("설명입니다")]
        [Category("IASM")]
        [Browsable(true)]
        public PacketDataType PacketType
        {
            get
            {
                return _PacketType;
            }
            set
            {
                if (_PacketType != value)
                {
                    _PacketType = value;
                }
            }
        }

        [Description("패킷옵션")]
        [Category("IASM")]
        [Browsable(true)]
        public byte OptionByte
        {
            get
            {
                return optionByte;
            }
            set
            {
                if (optionByte != value)
                {
                    optionByte = value;
                }
            }
        }

        [Description("시스템 패킷인지 여부")]
        [Category("IASM")]
        [Browsable(true)]
        public bool isSystemPacket
        {
            get
            {
                return _isSystemPacket;
            }
            set
            {
                if (_isSystemPacket != value)
                {
                    _isSystemPacket = value;
                }
            }
        }

        [Description("전체 패킷")]
        [Category("IASM")]
        [Browsable(true)]
        public byte[] FullPacket
        {
            get
            {
                // The getter returns the stored array itself, so changing its bytes changes what
                // every copy of this packet sees.
                return _FullPacket;
            }
            set
            {
                if (_FullPacket != value)
                {
                    _FullPacket = value;
                }
            }
        }

        [Description("패킷 정의상의 Len")]
        [Category("IASM")]
        [Browsable(true)]
        public int PacketLen
        {
            get
            {
                return _PacketLen;
            }
            set
            {
                if (_PacketLen != value)
                {
                    _PacketLen = value;
                }
            }
        }

        [Description("응답 번호")]
        [Category("IASM")]
        [Browsable(true)]
        public int OperationNo
        {
            get
            {
                return _OperationNo;
            }
            set
            {
                if (_OperationNo != value)
                {
                    _OperationNo = value;
                }
            }
        }

        [Description("전체 Len")]
        [Category("IASM")]
        [Browsable(true)]
        public int TotalLen
        {
            get
            {
                return _TotalLen;
            }
            set
            {
                if (_TotalLen != value)
                {
                    _TotalLen = value;
                }
            }
        }

        [Description("Data Len")]
        [Category("IASM")]
        [Browsable(true)]
        public int DataLen
        {
            get
            {
                return _DataLen;
            }
            set
            {
                if (_DataLen != value)
                {
                    _DataLen = value;
                }
            }
        }


        /// <summary>
        /// A 16-bit unsigned value, from 0 to 65535; HWWaitResponseResult and HwSchdulerCommand
        /// keep their ResponseTargetCode as arrays of this same ushort type.
        /// </summary>
        [Description("설명입니다")]
        [Category("IASM")]
        [Browsable(true)]
        public UInt16 Code
        {
            get
            {
                return _Code;
            }
            set
            {
                if (_Code != value)
                {
                    _Code = value;
                }
            }
        }


        [Description("설명입니다")]
        [Category("IASM")]
        [Browsable(true)]
        public PACKETDATA Data
        {
            get
            {
                return _Data;
            }
            set
            {
                // PACKETDATA is a class, so this compares references, not contents.
                if (_Data != value)
                {
                    _Data = value;
                }
            }
        }

        /// <summary>
        /// Setting this property alone leaves ErrorType and ErrorMessage as they were, and setting
        /// it back to false does not clear them; SetError sets all three together.
        /// </summary>
        [Description("오류가 있는지 여부 입니다")]
        [Category("IASM")]
        [Browsable(true)]
        public bool AnyError
        {
            get
            {
                return _AnyError;
            }
            set
            {
                if (_AnyError != value)
                {
                    _AnyError = value;
                }
            }
        }

        [Description("오류 메세지 입니다")]
        [Category("IASM")]
        [Browsable(true)]
        public string ErrorMessage
        {
            get
            {
                return _ErrorMessage;
            }
            set
            {
                if (_ErrorMessage != value) _ErrorMessage = value;
            }
        }

        [Description("설명입니다")]
        [Category("IASM")]
        [Browsable(true)]
        public pErrorType ErrorType
        {
            get
            {
                return _ErrorType;
            }
            set
            {
                if (_ErrorType != value)
                {
                    _ErrorType = value;
                }
            }
        }


        /// <summary>
        /// Holds whatever CRC bytes it is given; nothing in this struct computes them or checks
        /// them against FullPacket.
        /// </summary>
        [Description("패킷 정의상의 VER")]
        [Category("IASM")]
        [Browsable(true)]
        public byte[] CRC
        {
            get
            {
                return _CRC;
            }
            set
            {
                if (_CRC != value)
                {
                    _CRC = value;
                }
            }
        }

        [Description("패킷 정의상의 VER")]
        [Category("IASM")]
        [Browsable(true)]
        public byte VER
        {
            get
            {
                return _VER;
            }
            set
            {
                if (_VER != value)
                {
                    _VER = value;
                }
            }
        }

        /// <summary>
        /// DST and SRC are 16-bit values from 0 to 65535, the same type as the SendDest fields of
        /// the result classes.
        /// </summary>
        [Description("패킷 정의상의 DST")]
        [Category("IASM")]
        [Browsable(true)]
        public UInt16 DST
        {
            get
            {
                return _DST;
            }
            set
            {
                if (_DST != value)
                {
                    _DST = value;
                }
            }
        }

        [Description("패킷 정의상의 SRC")]
        [Category("IASM")]
        [Browsable(true)]
        public UInt16 SRC
        {
            get
            {
                return _SRC;
            }
            set
            {
                if (_SRC != value)
                {
                    _SRC = value;
                }
            }
        }

        [Description("패킷 정의상의 TYPE")]
        [Category("IASM")]
        [Browsable(true)]
        public byte TYPE
        {
            get
            {
                return _TYPE;
            }
            set
            {
                if (_TYPE != value)
                {
                    _TYPE = value;
                }
            }
        }
    }
}
