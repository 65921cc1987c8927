/*
 * Holds communication and packet-framing settings as pairs of a public backing field and a
 * property of the same type that routes every read and write. When UseCommDefine is true, each
 * property reads and writes the matching static member of COMMDEFINE, so all instances in that
 * mode share one set of values. When it is false, each property uses this instance's underscore
 * field instead. The two stores are never copied into each other, so what a caller sees depends on
 * the flag at the moment of access. The attributes on each property list it under the IASM
 * category in component-model property browsers.
 */
using System;
using System.ComponentModel;
using System.Data.OleDb;
using System.Security.Permissions;

namespace sydetro.Type
{
    /// <summary>
    /// A plain settings holder with no validation, events or persistence of its own; any checks or
    /// side effects belong to COMMDEFINE or to the code that consumes these values.
    /// </summary>
    public class COMMCONFIG
    {
        /// <summary>
        /// Selector read by every property accessor; it is a field, so flipping it takes effect on
        /// the very next get or set. Example: set STX to 0x10 while this is true, then set this to
        /// false, and STX reads 0x02 from _STX, because the earlier write went only to COMMDEFINE.
        /// </summary>
        public bool UseCommDefine = true;
        // Communication Setting
        // Communication Define
        public bool _HwBigEndian = false;
        public bool _CancleComm = false;

        // Packet Define Setting
        public byte                         _STX = 0x02;
        public byte                         _ETX = 0x03;
        /// <summary>
        /// The checksum mode defaults to the Sum member of PacketCRCForEach; what each mode does
        /// with the bytes is decided by the enum's users.
        /// </summary>
        public PacketCRCForEach             _CRCMode = PacketCRCForEach.Sum;
        /// <summary>
        /// Stored as an int although its default of 0xAA (170) fits in a byte, so values above 255
        /// can be set without any range check here.
        /// </summary>
        public int                          _CRCSTART = 0xAA;
        public byte                         _VER = 1;
        public byte                         _TYPE = 0;
        public byte                         _DST = 0;
        public byte                         _SRC = 0;
        /// <summary>
        /// The three CRC-16 CCITT values are UInt16, so each setter accepts only 0 to 65535 without
        /// a cast.
        /// </summary>
        public UInt16                       _CRC16_CCITT_INIT = 0;
        public UInt16                       _CRC16_CCITT_XOR = 0;
        /// <summary>
        /// 0x1021 is the standard CCITT generator polynomial x^16 + x^12 + x^5 + 1 in its
        /// non-reflected form.
        /// </summary>
        public UInt16                       _CRC16_CCITT_POLY = 0x1021;
        /// <summary>
        /// Separator text defaulting to a single vertical bar; because it is a string, it can also
        /// be set to null or to several characters, and the setter rejects neither.
        /// </summary>
        public string                       _spVar = "|";
        /// <summary>
        /// Byte-count value paired with _useCompress, defaulting to 300; nothing here keeps it
        /// positive.
        /// </summary>
        public int                          _PacketCompressLength = 300;
        public bool                         _SVRhaveStartEnd = false;
        public bool                         _SVRhaveCRC = false;
        public bool                         _SVR2ByteLen = false;
        public bool                         _useCompress = true;
        /// <summary>
        /// Defaults to true, as does _useCompress; the other five underscore bool fields default to
        /// false.
        /// </summary>
        public bool                         _useReceiveThread = true;
        public int                          _PACKETTYPE = 1;

        // COMM Setting
        public String                       _HWName = "";
        /// <summary>
        /// Defaults to 5000, with the unit set by whatever consumes CommTimeout; no lower bound is
        /// enforced, so 0 or a negative value is stored as given.
        /// </summary>
        public int                          _CommTimeout = 5000;
        /// <summary>
        /// VID and PID start at 0 and are plain ints, so any value, including a negative one, is
        /// accepted.
        /// </summary>
        public int                          _VID = 0;
        public int                          _PID = 0;

        /// <summary>
        /// The constructor is empty, so all defaults come from the field initializers. Because
        /// UseCommDefine starts true, a new instance reads and writes COMMDEFINE until the flag is
        /// cleared.
        /// </summary>
        public COMMCONFIG()
        {
        }

        #region Comm Define


        /// <summary>
        /// Every property below follows the same template: the same Category and Browsable
        /// attributes and an accessor pair that branches on UseCommDefine. Only CRCMode and
        /// PacketCompressLength carry their own Description text.
        /// </summary>
        [System.ComponentModel.Description("설명입니다")]
        [System.ComponentModel.Category("IASM")]
        [System.ComponentModel.Browsable(true)]
        public bool HwBigEndian
        {
            // The getter checks UseCommDefine on each call, so two consecutive reads can return
            // different values if the flag is toggled between them.
            get { if (UseCommDefine) return COMMDEFINE.HwBigEndian; else return _HwBigEndian; }
            // The setter writes only when the new value differs from the current one in the
            // selected store; on an equal value, the assignment to COMMDEFINE is skipped entirely.
            set { if (UseCommDefine) { if (COMMDEFINE.HwBigEndian != value) { COMMDEFINE.HwBigEndian = value; }} else { if (_HwBigEndian != value) { _HwBigEndian = value; }} }
        }
        [System.ComponentModel.Description("설명입니다")]
        [System.ComponentModel.Category("IASM")]
        [System.ComponentModel.Browsable(true)]
        public bool CancleComm
        {
            // Because it goes through COMMDEFINE in the default mode, setting CancleComm on one
            // instance is seen by every other instance whose UseCommDefine is true. Instances
            // using their own field are unaffected.
            get { if (UseCommDefine) return COMMDEFINE.CancleComm; else return _CancleComm; }
            set { if (UseCommDefine) { if (COMMDEFINE.CancleComm != value) { COMMDEFINE.CancleComm = value; }} else { if (_CancleComm != value) { _CancleComm = value; }} }
        }
        
        #endregion
        #region PacketDefine Setting
        [System.ComponentModel.Description("설명입니다")]
        [System.ComponentModel.Category("IASM")]
        [System.ComponentModel.Browsable(true)]
        public byte STX
        {
            // Byte properties such as STX take only 0 to 255, so a wider integer needs an explicit
            // cast at the call site before it can be assigned.
            get { if (UseCommDefine) return COMMDEFINE.STX; else return _STX; }
            set { if (UseCommDefine) { if (COMMDEFINE.STX != value) { COMMDEFINE.STX = value; } } else { if (_STX != value) { _STX = value; } } }
        }
        [System.ComponentModel.Description("설명입니다")]
        [System.ComponentModel.Category("IASM")]
        [System.ComponentModel.Browsable(true)]
        public byte ETX
        {
            get { if (UseCommDefine) return COMMDEFINE.ETX; else return _ETX; }
            set { if (UseCommDefine) { if (COMMDEFINE.ETX != value) { COMMDEFINE.ETX = value; } } else { if (_ETX != value) { _ETX = value; } } }
        }
        [System.ComponentModel.Description("각 Byte당 모드")]
        [System.ComponentModel.Category("IASM")]
        [System.ComponentModel.Browsable(true)]
        public PacketCRCForEach CRCMode
        {
            // Enum equality compares underlying values, so an undefined number cast to
            // PacketCRCForEach is compared and stored like any named member.
            get { if (UseCommDefine) return COMMDEFINE.CRCMode; else return _CRCMode; }
            set { if (UseCommDefine) { if (COMMDEFINE.CRCMode != value) { COMMDEFINE.CRCMode = value; } } else { if (_CRCMode != value) { _CRCMode = value; } } }
        }
        [System.ComponentModel.Description("설명입니다")]
        [System.ComponentModel.Category("IASM")]
        [System.ComponentModel.Browsable(true)]
        public int CRCSTART
        {
            // Example: with UseCommDefine false, CRCSTART reads 170 (0xAA) until it is set. With
            // the flag true, it reads whatever COMMDEFINE.CRCSTART currently holds, which can
            // differ.
            get { if (UseCommDefine) return COMMDEFINE.CRCSTART; else return _CRCSTART; }
            set { if (UseCommDefine) { if (COMMDEFINE.CRCSTART != value) { COMMDEFINE.CRCSTART = value; } } else { if (_CRCSTART != value) { _CRCSTART = value; } } }
        }
        [System.ComponentModel.Description("설명입니다")]
        [System.ComponentModel.Category("IASM")]
        [System.ComponentModel.Browsable(true)]
        public byte VER
        {
            get { if (UseCommDefine) return COMMDEFINE.VER; else return _VER; }
            set { if (UseCommDefine) { if (COMMDEFINE.VER != value) { COMMDEFINE.VER = value; } } else { if (_VER != value) { _VER = value; } } }
        }
        [System.ComponentModel.Description("설명입니다")]
        [System.ComponentModel.Category("IASM")]
        [System.ComponentModel.Browsable(true)]
        public byte TYPE
        {
            get { if (UseCommDefine) return COMMDEFINE.TYPE; else return _TYPE; }
            set { if (UseCommDefine) { if (COMMDEFINE.TYPE != value) { COMMDEFINE.TYPE = value; } } else { if (_TYPE != value) { _TYPE = value; } } }
        }
        [System.ComponentModel.Description("설명입니다")]
        [System.ComponentModel.Category("IASM")]
        [System.ComponentModel.Browsable(true)]
        public byte DST
        {
            get { if (UseCommDefine) return COMMDEFINE.DST; else return _DST; }
            set { if (UseCommDefine) { if (COMMDEFINE.DST != value) { COMMDEFINE.DST = value; } } else { if (_DST != value) { _DST = value; } } }
        }
        [System.ComponentModel.Description("설명입니다")]
        [System.ComponentModel.Category("IASM")]
        [System.ComponentModel.Browsable(true)]
        public byte SRC
        {
            get { if (UseCommDefine) return COMMDEFINE.SRC; else return _SRC; }
            set { if (UseCommDefine) { if (COMMDEFINE.SRC != value) { COMMDEFINE.SRC = value; } } else { if (_SRC != value) { _SRC = value; } } }
        }
        [System.ComponentModel.Description("설명입니다")]
        [System.ComponentModel.Category("IASM")]
        [System.ComponentModel.Browsable(true)]
        public UInt16 CRC16_CCITT_INIT
        {
            get { if (UseCommDefine) return COMMDEFINE.CRC16_CCITT_INIT; else return _CRC16_CCITT_INIT; }
            set { if (UseCommDefine) { if (COMMDEFINE.CRC16_CCITT_INIT != value) { COMMDEFINE.CRC16_CCITT_INIT = value; } } else { if (_CRC16_CCITT_INIT != value) { _CRC16_CCITT_INIT = value; } } }
        }
        [System.ComponentModel.Description("설명입니다")]
        [System.ComponentModel.Category("IASM")]
        [System.ComponentModel.Browsable(true)]
        public UInt16 CRC16_CCITT_XOR
        {
            get { if (UseCommDefine) return COMMDEFINE.CRC16_CCITT_XOR; else return _CRC16_CCITT_XOR; }
            set { if (UseCommDefine) { if (COMMDEFINE.CRC16_CCITT_XOR != value) { COMMDEFINE.CRC16_CCITT_XOR = value; } } else { if (_CRC16_CCITT_XOR != value) { _CRC16_CCITT_XOR = value; } } }
        }
        [System.ComponentModel.Description("설명입니다")]
        [System.ComponentModel.Category("IASM")]
        [System.ComponentModel.Browsable(true)]
        public UInt16 CRC16_CCITT_POLY
        {
            get { if (UseCommDefine) return COMMDEFINE.CRC16_CCITT_POLY; else return _CRC16_CCITT_POLY; }
            set { if (UseCommDefine) { if (COMMDEFINE.CRC16_CCITT_POLY != value) { COMMDEFINE.CRC16_CCITT_POLY = value; } } else { if (_CRC16_CCITT_POLY != value) { _CRC16_CCITT_POLY = value; } } }
        }
        [System.ComponentModel.Description("설명입니다")]
        [System.ComponentModel.Category("IASM")]
        [System.ComponentModel.Browsable(true)]
        public String spVar
        {
            // String != compares content, so assigning an equal but distinct string instance skips
            // the write.
            get { if (UseCommDefine) return COMMDEFINE.spVar; else return _spVar; }
            set { if (UseCommDefine) { if (COMMDEFINE.spVar != value) { COMMDEFINE.spVar = value; } } else { if (_spVar != value) { _spVar = value; } } }
        }
        [System.ComponentModel.Description("압축바이트")]
        [System.ComponentModel.Category("IASM")]
        [System.ComponentModel.Browsable(true)]
        public int PacketCompressLength
        {
            // Like every property here, no validation is applied, so a value of 0 or less is
            // passed through to whichever store is active.
            get { if (UseCommDefine) return COMMDEFINE.PacketCompressLength; else return _PacketCompressLength; }
            set { if (UseCommDefine) { if (COMMDEFINE.PacketCompressLength != value) { COMMDEFINE.PacketCompressLength = value; } } else { if (_PacketCompressLength != value) { _PacketCompressLength = value; } } }
        }
        [System.ComponentModel.Description("설명입니다")]
        [System.ComponentModel.Category("IASM")]
        [System.ComponentModel.Browsable(true)]
        public bool SVRhaveStartEnd
        {
            get { if (UseCommDefine) return COMMDEFINE.SVRhaveStartEnd; else return _SVRhaveStartEnd; }
            set { if (UseCommDefine) { if (COMMDEFINE.SVRhaveStartEnd != value) { COMMDEFINE.SVRhaveStartEnd = value; } } else { if (_SVRhaveStartEnd != value) { _SVRhaveStartEnd = value; } } }
        }
        [System.ComponentModel.Description("설명입니다")]
        [System.ComponentModel.Category("IASM")]
        [System.ComponentModel.Browsable(true)]
        public bool SVRhaveCRC
        {
            get { if (UseCommDefine) return COMMDEFINE.SVRhaveCRC; else return _SVRhaveCRC; }
            set { if (UseCommDefine) { if (COMMDEFINE.SVRhaveCRC != value) { COMMDEFINE.SVRhaveCRC = value; } } else { if (_SVRhaveCRC != value) { _SVRhaveCRC = value; } } }
        }
        [System.ComponentModel.Description("설명입니다")]
        [System.ComponentModel.Category("IASM")]
        [System.ComponentModel.Browsable(true)]
        public bool SVR2ByteLen
        {
            get { if (UseCommDefine) return COMMDEFINE.SVR2ByteLen; else return _SVR2ByteLen; }
            set { if (UseCommDefine) { if (COMMDEFINE.SVR2ByteLen != value) { COMMDEFINE.SVR2ByteLen = value; } } else { if (_SVR2ByteLen != value) { _SVR2ByteLen = value; } } }
        }
        [System.ComponentModel.Description("설명입니다")]
        [System.ComponentModel.Category("IASM")]
        [System.ComponentModel.Browsable(true)]
        public bool useCompress
        {
            get { if (UseCommDefine) return COMMDEFINE.useCompress; else return _useCompress; }
            set { if (UseCommDefine) { if (COMMDEFINE.useCompress != value) { COMMDEFINE.useCompress = value; } } else { if (_useCompress != value) { _useCompress = value; } } }
        }
        [System.ComponentModel.Description("설명입니다")]
        [System.ComponentModel.Category("IASM")]
        [System.ComponentModel.Browsable(true)]
        public bool useReceiveThread
        {
            get { if (UseCommDefine) return COMMDEFINE.useReceiveThread; else return _useReceiveThread; }
            set { if (UseCommDefine) { if (COMMDEFINE.useReceiveThread != value) { COMMDEFINE.useReceiveThread = value; } } else { if (_useReceiveThread != value) { _useReceiveThread = value; } } }
        }
        [System.ComponentModel.Description("설명입니다")]
        [System.ComponentModel.Category("IASM")]
        [System.ComponentModel.Browsable(true)]
        public int PACKETTYPE
        {
            // PACKETTYPE defaults to 1 only in the local store; its starting value in shared mode
            // comes from COMMDEFINE, not from this class.
            get { if (UseCommDefine) return COMMDEFINE.PACKETTYPE; else return _PACKETTYPE; }
            set { if (UseCommDefine) { if (COMMDEFINE.PACKETTYPE != value) { COMMDEFINE.PACKETTYPE = value; } } else { if (_PACKETTYPE != value) { _PACKETTYPE = value; } } }
        }
        #endregion
        #region COMM Setting
        [System.ComponentModel.Description("설명입니다")]
        [System.ComponentModel.Category("IASM")]
        [System.ComponentModel.Browsable(true)]
        public String HWName
        {
            // HWName defaults locally to an empty string; a null assignment is compared and stored
            // like any other value.
            get { if (UseCommDefine) return COMMDEFINE.HWName; else return _HWName; }
            set { if (UseCommDefine) { if (COMMDEFINE.HWName != value) { COMMDEFINE.HWName = value; } } else { if (_HWName != value) { _HWName = value; } } }
        }
        [System.ComponentModel.Description("설명입니다")]
        [System.ComponentModel.Category("IASM")]
        [System.ComponentModel.Browsable(true)]
        public int CommTimeout
        {
            get { if (UseCommDefine) return COMMDEFINE.CommTimeout; else return _CommTimeout; }
            set { if (UseCommDefine) { if (COMMDEFINE.CommTimeout != value) { COMMDEFINE.CommTimeout = value; } } else { if (_CommTimeout != value) { _CommTimeout = value; } } }
        }
        [System.ComponentModel.Description("설명입니다")]
        [System.ComponentModel.Category("IASM")]
        [System.ComponentModel.Browsable(true)]
        public int VID
        {
            // VID and PID follow the same routing, so in the default mode an identifier set
            // through one instance applies to every instance sharing COMMDEFINE.
            get { if (UseCommDefine) return COMMDEFINE.VID; else return _VID; }
            set { if (UseCommDefine) { if (COMMDEFINE.VID != value) { COMMDEFINE.VID = value; } } else { if (_VID != value) { _VID = value; } } }
        }
        [System.ComponentModel.Description("설명입니다")]
        [System.ComponentModel.Category("IASM")]
        [System.ComponentModel.Browsable(true)]
        public int PID
        {
            get { if (UseCommDefine) return COMMDEFINE.PID; else return _PID; }
            set { if (UseCommDefine) { if (COMMDEFINE.PID != value) { COMMDEFINE.PID = value; } } else { if (_PID != value) { _PID = value; } } }
        }
        #endregion
    }

}
