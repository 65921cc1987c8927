/*
 * Builds, splits and parses communication frames in eight layouts selected by
 * Comm.Config.PACKETTYPE. Layout 1 is a binary frame with a one-byte running check, layouts 2 to 4
 * use CRC-16, layout 5 is a flag-driven frame whose option byte says which fields follow, and
 * layouts 6 to 8 are hex text lines ended by a carriage return. EnCodePacket writes a frame,
 * GetPacketBytes cuts one whole frame (or reports a partial tail) out of a receive buffer, and
 * DeCodePacket turns one frame into an HWPACKET. The Add and Read overloads move fields in the
 * configured HwBigEndian order and fold each byte into a running check value according to
 * Config.CRCMode. Comm must be assigned before any of these calls, and sender and receiver must
 * share the same configuration for frames to line up.
 */
using sydetro.Base.Socket;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Text;
using sydetro.Base.Extension;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Runtime.Remoting;

namespace sydetro.Type
{
    public class HwPacket
    {
        /// <summary>
        /// Supplies every setting the codec reads: packet type, STX and ETX values, byte order,
        /// check mode, CRC-16 parameters and option defaults. It starts null, so it has to be
        /// assigned before the first encode, split or decode call.
        /// </summary>
        public HwComm Comm = null;
        /// <summary>
        /// CRC-16 calculator for layouts 2 to 4. It is created on first use from CRC16_CCITT_INIT,
        /// CRC16_CCITT_XOR and CRC16_CCITT_POLY, then reused by both the encoder and the decoder,
        /// so changing those settings afterwards does not affect this instance.
        /// </summary>
        private Crc16Ccitt crc16citt = null;
        public int FixedBufferSize = 0;

        public HwPacket()
        {

        }


        /// <summary>
        /// Produces the one-byte check value that ends a layout 1 frame: the low eight bits of the
        /// running value built by Add or Read. For example, a sum of 0x1234 gives 0x34. For any
        /// other packet type it returns a single zero byte. DeCodePacket compares the received byte
        /// with element 0 of this array.
        /// </summary>
        public byte[] MAKECRC(int CRCMID)
        {
            byte[] _CRC = new byte[1] { 0 };

            if (Comm.Config.PACKETTYPE == 1) {
                _CRC[0] = (byte)(CRCMID & 0xFF);
            }

            return _CRC;
        }

        /// <summary>
        /// Computes the total byte count of a layout 5 frame from the same flags that EnCodePacket
        /// writes into the option byte. The fields are an optional STX, the option byte, the data
        /// type, a two-byte command, an optional four-byte operation number, an optional two-byte
        /// type-data length plus its text, a two- or four-byte length, the payload, an optional
        /// check byte and an optional ETX. Example: with start/end marks and a check byte on, no
        /// operation number or type data, a two-byte length and 10 payload bytes, the total is
        /// 1+1+1+2+2+10+1+1 = 19.
        /// </summary>
        private int GetPacketLength(bool haveStartEnd, bool haveOperNo, int pureDataLength, bool haveFooterCRC,
            int typeDataLength,
            bool s2ByteLen,
            bool isPacketCompress)
        {
            int len = 0;
            //헤더갯수 
            if (haveStartEnd) len += Marshal.SizeOf(typeof(byte));        //SF
            len += Marshal.SizeOf(typeof(byte));                          //option
            len += Marshal.SizeOf(typeof(byte));                          //type
            len += Marshal.SizeOf(typeof(UInt16));                        //Cmd                       
            if (haveOperNo) len += Marshal.SizeOf(typeof(Int32));          //OperNo
            //가변갯수
            if (typeDataLength > 0)
            {
                // Type data carries its own two-byte length prefix and is counted only when it is
                // non-empty.
                len += Marshal.SizeOf(typeof(UInt16));                    //typeDataLength
                len += typeDataLength;                          //typeData
            }
            // The width of the length field follows the same flag that sets bit 0x10 of the option
            // byte, so this count and the decoder's read of the field must agree.
            if (s2ByteLen)
            {
                len += Marshal.SizeOf(typeof(UInt16));
            }
            else
            {
                len += Marshal.SizeOf(typeof(Int32));                       //T_Length
            }
            len += pureDataLength;                                        //Puredata
            if (haveFooterCRC) len += Marshal.SizeOf(typeof(byte));       //헤더끝CRC
            if (haveStartEnd) len += Marshal.SizeOf(typeof(byte));        //EF
            return len;
        }

        /// <summary>
        /// Packs the frame features into the layout 5 option byte, one bit each: 0x80 start/end
        /// marks, 0x40 check byte, 0x20 reversed byte order, 0x10 two-byte length, 0x08 operation
        /// number, 0x04 type data and 0x02 compressed payload. Bit 0x01 is left clear here.
        /// Example: start/end marks, a check byte and a two-byte length give 0x80 | 0x40 | 0x10 =
        /// 0xD0. ReadOption uses the same masks to reverse this.
        /// </summary>
        public byte MakeOption(bool haveStartEnd, bool haveOperNo, bool haveCRC, bool haveType, bool revByte,
            bool s2ByteLen,
            bool isPacketCompress)
        {
            byte _Byte = 0;
            int p = 0;
            bool useMask = false;
            if (haveStartEnd)
            {
                _Byte = (byte)(_Byte | 0x80);
                p++;
            }
            if (haveCRC)
            {
                _Byte = (byte)(_Byte | 0x40);
                p++;
            }
            if (revByte)
            {
                _Byte = (byte)(_Byte | 0x20);
                p++;
            }
            if (s2ByteLen)
            {
                _Byte = (byte)(_Byte | 0x10);
                p++;
            }
            if (haveOperNo)
            {
                _Byte = (byte)(_Byte | 0x08);
                p++;
            }
            if (haveType)
            {
                _Byte = (byte)(_Byte | 0x04);
                p++;
            }
            if (isPacketCompress)
            {
                _Byte = (byte)(_Byte | 0x02);
                p++;
            }
            if (useMask)
            {
                _Byte = (byte)(_Byte | 0x01);
                p++;
            }

            return _Byte;
        }

        /// <summary>
        /// Unpacks an option byte with the masks MakeOption uses, turning each set bit into a true
        /// flag. Flags are only ever set to true and never cleared, so callers pass them in as
        /// false. Bit 0x01 has no out parameter. Example: 0xD0 sets haveStartEnd, haveCRC and
        /// s2ByteLen. It returns true once the byte has been examined.
        /// </summary>
        public bool ReadOption(byte optionByte, ref bool haveStartEnd, ref bool haveOperNo, ref bool haveCRC, ref bool haveType, ref bool revByte,
            ref bool s2ByteLen,
            ref bool isPacketCompress)
        {
            bool ret = false;

            int p = 0;
            bool useMask = false;
            int x = (optionByte & 0x80);
            int x1 = (optionByte & 0x40);
            int x2 = (optionByte & 0x20);
            int x3 = (optionByte & 0x10);
            int x4 = (optionByte & 0x08);
            int x5 = (optionByte & 0x04);
            int x6 = (optionByte & 0x02);
            int x7 = (optionByte & 0x01);

            if (x > 0)
            {
                haveStartEnd = true;
                p++;
            }
            if (x1 > 0)
            {
                haveCRC = true;
                p++;
            }
            if (x2 > 0)
            {
                revByte = true;
                p++;
            }
            if (x3 > 0)
            {
                s2ByteLen = true;
                p++;
            }
            if (x4 > 0)
            {
                haveOperNo = true;
                p++;
            }
            if (x5 > 0)
            {
                haveType = true;
                p++;
            }
            if (x6 > 0)
            {
                isPacketCompress = true;
                p++;
            }
            if (x7 > 0)
            {
                useMask = true;
                p++;
            }

            ret = true;
            return ret;
        }

        /// <summary>
        /// 데이터 인코딩
        /// </summary>
        /// <param name="Code">명령어</param>
        public byte[] EnCodePacket(ushort Code)
        {
            // Shortcut for a frame with no payload, no operation number and no type data; the
            // remaining parameters take their defaults.
            return EnCodePacket(Code, null);
        }

        /// <summary>
        /// Builds one complete frame for Code and Data in the layout chosen by
        /// Comm.Config.PACKETTYPE, treating a null Data as zero payload bytes. OperationNo is
        /// written by layouts 4 and 5 (layout 5 only when it is positive), typeData and DataType
        /// only by layout 5, and DestID only by layout 6. Layouts 1 to 5 preallocate the exact
        /// frame length and fill it through the Add helpers. Layouts 6 to 8 build text and return
        /// its UTF-8 bytes.
        /// </summary>
        public byte[] EnCodePacket(ushort Code, byte[] Data, int OperationNo = 0, string[] typeData = null, UInt16 DestID = 0,
            PacketDataType DataType = PacketDataType.BYTES_DATA)
        {
            int DataLength = 0;
            if (Data != null) DataLength = Data.Length;

            int index = 0;
            // Running check value for layouts 1 and 5. It starts at Config.CRCSTART and the
            // decoder starts from the same setting, so both sides agree only when they share that
            // value.
            int CRC = Comm.Config.CRCSTART;
            int PacketLength = 0;
            byte[] _TX = null;

            // Layout 1 is STX, one length byte, one command byte (the low byte of Code), the
            // payload, ETX and the check byte. Example: 3 payload bytes give a PacketLength of 8.
            // The running value covers STX through ETX in the order they are written.
            if (Comm.Config.PACKETTYPE == 1) {
                PacketLength = 1 + 1 + 1 + 1 + 1 + DataLength;

                _TX = new byte[PacketLength];

                Add(_TX, Comm.Config.STX, ref index, ref CRC);
                // The length byte counts everything after STX, itself included: for a PacketLength
                // of 8 it is 7 (length, command, 3 data bytes, ETX, check). Because it is cast to
                // a byte, frames only fit up to 256 bytes, which means payloads of up to 251
                // bytes.
                Add(_TX, (byte)(PacketLength - 1), ref index, ref CRC);
                Add(_TX, (byte)Code, ref index, ref CRC);
                if (Data != null) Add(_TX, Data, ref index, ref CRC);
                Add(_TX, Comm.Config.ETX, ref index, ref CRC);
                // The check byte is appended through the overload that keeps no running value, so
                // it does not feed into itself.
                Add(_TX, MAKECRC(CRC), ref index);
            }
            else if (Comm.Config.PACKETTYPE == 2) {
                // Layout 2 is STX, VER, DST, SRC, TYPE, a two-byte command, a two-byte payload
                // length, the payload, a two-byte CRC-16 and ETX, so PacketLength is 12 plus the
                // payload length. These Add calls skip the running value because the CRC-16 is
                // computed over the filled buffer instead.
                PacketLength = 1 + 1 + 1 + 1 + 1 + 2 + 2 + DataLength + 2 + 1;

                _TX = new byte[PacketLength];

                Add(_TX, Comm.Config.STX, ref index);
                Add(_TX, Comm.Config.VER, ref index);
                Add(_TX, Comm.Config.DST, ref index);
                Add(_TX, Comm.Config.SRC, ref index);
                Add(_TX, Comm.Config.TYPE, ref index);
                Add(_TX, Code, ref index);
                Add(_TX, (UInt16)DataLength, ref index);
                if (Data != null) Add(_TX, Data, ref index);
                if (crc16citt == null)
                    crc16citt = new Crc16Ccitt(Comm.Config.CRC16_CCITT_INIT, Comm.Config.CRC16_CCITT_XOR, Comm.Config.CRC16_CCITT_POLY);
                // Read as start offset and count, 1 and PacketLength - 4 cover VER through the
                // last payload byte, leaving out STX, the CRC field and ETX. With 4 payload bytes
                // that is offsets 1 to 12. It runs before the CRC slot is filled, which lies
                // outside that span. DeCodePacket recomputes the same span.
                ushort c = crc16citt.ComputeChecksum(_TX, 1, PacketLength - 4); //STX 제외하고, ETX제외하고 Checksum계산
                Add(_TX, c, ref index);
                Add(_TX, Comm.Config.ETX, ref index);
            }
            else if (Comm.Config.PACKETTYPE == 3) {
                // Layout 3 is STX, a two-byte payload length, a two-byte command, the payload, a
                // two-byte CRC-16 and ETX, so PacketLength is the payload length plus 8. Here the
                // length comes before the command, unlike layout 2.
                PacketLength = 1 + 2 + 2 + DataLength + 2 + 1;

                _TX = new byte[PacketLength];

                Add(_TX, Comm.Config.STX, ref index);
                Add(_TX, (UInt16)DataLength, ref index);
                Add(_TX, Code, ref index);
                if (Data != null) Add(_TX, Data, ref index);
                if (crc16citt == null)
                    crc16citt = new Crc16Ccitt(Comm.Config.CRC16_CCITT_INIT, Comm.Config.CRC16_CCITT_XOR, Comm.Config.CRC16_CCITT_POLY);
                // Starting at offset 0, DataLength + 5 bytes cover STX, the length, the command
                // and the payload, so unlike layout 2 the STX is inside the CRC.
                ushort c = crc16citt.ComputeChecksum(_TX, 0, DataLength + 5); //ETX제외하고 Checksum계산
                Add(_TX, c, ref index);
                Add(_TX, Comm.Config.ETX, ref index);
            }
            else if (Comm.Config.PACKETTYPE == 4) {
                // Layout 4 is layout 3 with a four-byte OperationNo inserted right after STX: STX,
                // operation number, length, command, payload, CRC-16, ETX. PacketLength is the
                // payload length plus 12.
                PacketLength = 1 + 4 + 2 + 2 + DataLength + 2 + 1;

                _TX = new byte[PacketLength];

                Add(_TX, Comm.Config.STX, ref index);
                Add(_TX, OperationNo, ref index);
                Add(_TX, (UInt16)DataLength, ref index);
                Add(_TX, Code, ref index);
                if (Data != null) Add(_TX, Data, ref index);
                if (crc16citt == null)
                    crc16citt = new Crc16Ccitt(Comm.Config.CRC16_CCITT_INIT, Comm.Config.CRC16_CCITT_XOR, Comm.Config.CRC16_CCITT_POLY);
                // The extra 4 in DataLength + 5 + 4 is the operation number, so the CRC again
                // covers STX through the last payload byte.
                ushort c = crc16citt.ComputeChecksum(_TX, 0, DataLength + 5 + 4); //ETX제외하고 Checksum계산
                Add(_TX, c, ref index);
                Add(_TX, Comm.Config.ETX, ref index);
            }
            else if (Comm.Config.PACKETTYPE == 5) {
                //옵션 만들기 
                bool haveStartEnd = Comm.Config.SVRhaveStartEnd;
                // The operation number is sent only when OperationNo is above zero. For zero or
                // negative values the field and its option bit are left out, and the decoder then
                // does not set OperationNo.
                bool haveOperNo = false;
                if (OperationNo > 0) haveOperNo = true;
                bool haveCRC = Comm.Config.SVRhaveCRC;
                bool haveType = false;
                // revByte only sets option bit 0x20; the multi-byte fields below are still written
                // in the HwBigEndian order that Add applies.
                bool revByte = !Comm.Config.HwBigEndian;
                bool s2ByteLen = Comm.Config.SVR2ByteLen;
                bool isPacketCompress = Comm.Config.useCompress;
                string spVar = Comm.Config.spVar;
                byte[] typedataBytes = null;

                // Each type-data string is encoded with ToEncodingSocketText and followed by
                // spVar. The trailing separator is then removed with RemoveRight and the text
                // trimmed. Only if something remains is it sent as UTF-8 under option bit 0x04,
                // and the decoder splits it on the same spVar.
                if (typeData != null && typeData.Length > 0) {
                    StringWriter tmp = new StringWriter();
                    for (int i = 0; i < typeData.Length; i++) {
                        tmp.Write(typeData[i].ToEncodingSocketText());
                        tmp.Write(spVar);
                    }
                    string tmpTypeData = tmp.ToString().RemoveRight(spVar).Trim();
                    if (tmpTypeData != "") {
                        typedataBytes = Encoding.UTF8.GetBytes(tmpTypeData);
                        if (typedataBytes.Length > 0) {
                            haveType = true;
                        }
                    }
                }

                bool l = false; //압축여부
                if (Data != null) {
                    // The payload is compressed only when it has at least PacketCompressLength
                    // bytes, compression is enabled and at least one of the other option flags is
                    // set. The flag l then drives option bit 0x02 so the receiver knows to
                    // decompress. All lengths below are taken after compression.
                    if (Data.Length >= Comm.Config.PacketCompressLength) {
                        if (isPacketCompress) {
                            if (haveStartEnd || haveOperNo || haveCRC || haveType || revByte || s2ByteLen) {
                                Data = Data.Compress();
                                l = true;
                            }
                            
                        }
                    }
                }

                //자리계산
                int DataLen = 0; if (Data != null) DataLen = Data.Length;
                UInt16 TypeDataLen = 0;
                if (haveType) {
                    TypeDataLen = (UInt16)typedataBytes.Length;
                }

                // The frame length is worked out before allocating, from the possibly compressed
                // payload size and the type-data size; GetPacketLength lists the fields and gives
                // a worked example.
                PacketLength = GetPacketLength(haveStartEnd, haveOperNo, DataLen, haveCRC, TypeDataLen, s2ByteLen, l);

                _TX = new byte[PacketLength];

                //패킷만들기 

                int pos = 0;
                //Start byte
                if (haveStartEnd) { pos = index; _TX[pos] = Comm.Config.STX; if (haveCRC) CRC += _TX[pos]; index++; }
                //Flag Option
                pos = index; _TX[pos] = MakeOption(haveStartEnd, haveOperNo, haveCRC, haveType, revByte, s2ByteLen, l); if (haveCRC) CRC += _TX[pos]; index++;
                //Packet Type
                pos = index; _TX[pos] = (byte)DataType; if (haveCRC) CRC += _TX[pos]; index++;
                // The STX, option and type bytes above are added straight into the running value,
                // and only when haveCRC is set. The command and later header fields go through Add
                // and follow Config.CRCMode. DeCodePacket reproduces this same mix, so neither
                // side can change it alone.
                Add(_TX, Code, ref index, ref CRC);
                //OperNo
                if (haveOperNo) Add(_TX, OperationNo, ref index, ref CRC);
                //Type Data
                if (haveType) {
                    // The type-data length goes through Add, but the text bytes are copied with
                    // Array.Copy and summed by hand into the running value, whatever CRCMode is.
                    Add(_TX, TypeDataLen, ref index, ref CRC);
                    Array.Copy(typedataBytes, 0, _TX, index, TypeDataLen);
                    index += TypeDataLen;
                    foreach (byte b in typedataBytes) {
                        CRC += b;
                    }
                }
                //length
                if (s2ByteLen) {
                    // The length field holds the whole frame length (PacketLength), not the
                    // payload length. With a two-byte field it is cast to UInt16, so frames must
                    // stay within 65535 bytes.
                    Add(_TX, (UInt16)PacketLength, ref index, ref CRC);
                }
                else {
                    Add(_TX, PacketLength, ref index, ref CRC);
                }
                //data
                if (Data != null) {
                    // Payload bytes are copied without touching the running value, so the check
                    // byte that follows (its low eight bits) covers only the header. The decoder
                    // likewise copies the payload without adding it. ETX is written last when
                    // start/end marks are on.
                    Array.Copy(Data, 0, _TX, index, DataLen);
                    index += DataLen;
                }
                //CRC
                if (haveCRC) _TX[index++] = (byte)(CRC & 0xFF);
                //End Byte
                if (haveStartEnd) _TX[index++] = Comm.Config.ETX;
            }
            else if (Comm.Config.PACKETTYPE == 6) {
                // Layout 6 is a text line: "t", the destination ID in hex taken from DestID, a
                // decimal count, the low byte of Code as two hex digits, up to seven payload bytes
                // as hex, and "\r". The count is 1 plus the payload length because it includes the
                // command byte, and DeCodePacket reads it as a single digit.
                StringWriter tmp = new StringWriter();
                tmp.Write("t");
                // Spaces are removed and a leading "0" is cut with RemoveLeft. DeCodePacket reads
                // this field as three hex characters, prefixing a "0" before parsing.
                string resHexID = DestID.ToHexDisplay(true).Replace(" ", "").ToTrim().RemoveLeft("0");
                tmp.Write(resHexID);

                DataLength = 1;
                if (Data != null) DataLength += Data.Length;
                tmp.Write(DataLength.ToString());
                tmp.Write(((byte)Code).ToHexDisplay());
                if (Data != null) {
                    // At most seven payload bytes are written, which together with the command
                    // byte makes eight.
                    for (int i = 0; i < Math.Min(Data.Length, 7); i++) {
                        tmp.Write(Data[i].ToHexDisplay());
                    }
                }
                tmp.Write("\r");
                _TX = Encoding.UTF8.GetBytes(tmp.ToString());
            }
            else if (Comm.Config.PACKETTYPE == 7) {
                // Layout 7 is "t", Code in hex with spaces and a leading "0" removed, the decimal
                // payload count, up to eight payload bytes in hex, and "\r". There is no separate
                // command byte: Code takes the ID position.
                StringWriter tmp = new StringWriter();
                tmp.Write("t");
                string resHexID = Code.ToHexDisplay(true).Replace(" ", "").ToTrim().RemoveLeft("0");
                tmp.Write(resHexID);

                DataLength = 0;
                if (Data != null) DataLength += Data.Length;
                // DeCodePacket reads this count as a single character, so it lines up only for
                // counts from 0 to 9.
                tmp.Write(DataLength.ToString());

                if (Data != null) {
                    for (int i = 0; i < Math.Min(Data.Length, 8); i++) {
                        tmp.Write(Data[i].ToHexDisplay());
                    }
                }
                tmp.Write("\r");
                _TX = Encoding.UTF8.GetBytes(tmp.ToString());
            }
            else if (Comm.Config.PACKETTYPE == 8) {
                // Layout 8 matches layout 7, except that Code is widened to int before formatting
                // and no leading "0" is removed. DeCodePacket reads that field as eight hex
                // characters.
                StringWriter tmp = new StringWriter();
                tmp.Write("t");
                string resHexID = ((int)Code).ToHexDisplay(true).Replace(" ", "").ToTrim();
                tmp.Write(resHexID);

                DataLength = 0;
                if (Data != null) DataLength += Data.Length;
                tmp.Write(DataLength.ToString());

                if (Data != null) {
                    for (int i = 0; i < Math.Min(Data.Length, 8); i++) {
                        tmp.Write(Data[i].ToHexDisplay());
                    }
                }
                tmp.Write("\r");
                _TX = Encoding.UTF8.GetBytes(tmp.ToString());
            }


            // Layouts 1 to 5 return the filled buffer and layouts 6 to 8 the UTF-8 text. Any other
            // PACKETTYPE leaves the result null.
            return _TX;
        }

        /// <summary>
        /// 패킷을 만족할수있는 바이트인지 확인해서 패킷길이를 가지고 온다.
        /// </summary>
        /// <param name="index">index의 값은 STX 값이여야 한다.</param>
        public GetPacketResult GetPacketBytes(byte[] source, ref int index, int DataTotalLength)
        {
            // Looks for one frame starting at index in a receive buffer that holds DataTotalLength
            // valid bytes. If the whole frame is present, it copies the frame into Packet and
            // moves index just past it. If the header or body is incomplete, it sets
            // isPacketTruncated and returns the bytes from the frame start in Packet, with their
            // count in TruncatedSize, so the caller can keep them for the next read. A missing STX
            // in layouts 1 to 4 sets Error without moving index, and any exception is caught into
            // Error and ErrorMessage.
            GetPacketResult ret = new GetPacketResult();
            ret.isPacketTruncated = false;
            ret.Packet = null;
            ret.TruncatedSize = 0;
            ret.Error = false;
            ret.SkipSize = 0;
            try {
                if (Comm.Config.PACKETTYPE == 1) {
                    int t_Length = 0;
                    int len = index;

                    // Two bytes, STX and the length byte, must be present before the length can be
                    // read.
                    if (source[len] == Comm.Config.STX) {
                        if (len + 2 > DataTotalLength) {
                            ret.isPacketTruncated = true;
                            ret.TruncatedSize = DataTotalLength - len;
                            ret.Packet = new byte[ret.TruncatedSize];
                            Array.Copy(source, len, ret.Packet, 0, ret.TruncatedSize);
                            return ret;
                        }
                    }
                    else {
                        ret.Error = true; ret.ErrorMessage = "STX not Match";
                        return ret;
                    }

                    index += 1;

                    byte length = 0;
                    Read(source, ref length, ref index, ref t_Length);
                    // The length byte counts everything after STX, so the frame is one byte
                    // longer: a length of 7 means an 8-byte frame.
                    UInt16 packetlen = (UInt16)(length + 1);
                    // A short body is reported as truncated. By this point index has already moved
                    // past the length byte and is not restored, so only Packet and TruncatedSize
                    // describe the partial frame.
                    if (len + packetlen > DataTotalLength) {
                        ret.isPacketTruncated = true;
                        ret.TruncatedSize = DataTotalLength - len;
                        ret.Packet = new byte[ret.TruncatedSize];
                        Array.Copy(source, len, ret.Packet, 0, ret.TruncatedSize);
                        return ret;
                    }
                    ret.Packet = new byte[packetlen];
                    Array.Copy(source, len, ret.Packet, 0, packetlen);
                    // Moving index to the end of this frame lets the caller call again for the
                    // next frame in the same buffer.
                    index = len + packetlen;
                    ret.isPacketTruncated = false;
                    ret.TruncatedSize = 0;
                }
                else if (Comm.Config.PACKETTYPE == 2) {
                    int t_Length = 0;
                    int len = index;

                    //패킷이 흩어진경우 체크
                    if (source[len] == Comm.Config.STX) {
                        // The header up to and including the two-byte payload length ends 8 bytes
                        // after STX, so nine bytes are needed before that length is read.
                        if (len + 2 + 7 > DataTotalLength) {
                            ret.isPacketTruncated = true;
                            ret.TruncatedSize = DataTotalLength - len;
                            ret.Packet = new byte[ret.TruncatedSize];
                            Array.Copy(source, len, ret.Packet, 0, ret.TruncatedSize);
                            return ret;
                        }
                    }
                    else {
                        ret.Error = true; ret.ErrorMessage = "STX not Match";
                        return ret;
                    }

                    // Jumps from STX over VER, DST, SRC, TYPE and the two-byte command straight to
                    // the payload length.
                    index += 7;

                    UInt16 length = 0;
                    Read(source, ref length, ref index);
                    // 12 is the fixed part of layout 2, as in EnCodePacket: a payload length of 4
                    // makes a 16-byte frame.
                    UInt16 packetlen = (UInt16)(length + 12);
                    if (len + packetlen > DataTotalLength) {
                        ret.isPacketTruncated = true;
                        ret.TruncatedSize = DataTotalLength - len;
                        ret.Packet = new byte[ret.TruncatedSize];
                        Array.Copy(source, len, ret.Packet, 0, ret.TruncatedSize);
                        return ret;
                    }
                    ret.Packet = new byte[packetlen];
                    Array.Copy(source, len, ret.Packet, 0, packetlen);
                    index = len + packetlen;
                    ret.isPacketTruncated = false;
                    ret.TruncatedSize = 0;
                }
                else if (Comm.Config.PACKETTYPE == 3) {
                    int t_Length = 0;
                    int len = index;

                    //패킷이 흩어진경우 체크
                    if (source[len] == Comm.Config.STX) {
                        // STX and the two-byte length must be present before the length is read.
                        if (len + 1 + 2 > DataTotalLength) {
                            ret.isPacketTruncated = true;
                            ret.TruncatedSize = DataTotalLength - len;
                            ret.Packet = new byte[ret.TruncatedSize];
                            Array.Copy(source, len, ret.Packet, 0, ret.TruncatedSize);
                            return ret;
                        }
                    }
                    else {
                        ret.Error = true; ret.ErrorMessage = "STX not Match";
                        return ret;
                    }

                    index += 1;

                    UInt16 length = 0;
                    Read(source, ref length, ref index, ref t_Length);
                    // Layout 3 has 8 fixed bytes: STX, length, command, CRC-16 and ETX.
                    UInt16 packetlen = (UInt16)(length + 8);
                    if (len + packetlen > DataTotalLength) {
                        ret.isPacketTruncated = true;
                        ret.TruncatedSize = DataTotalLength - len;
                        ret.Packet = new byte[ret.TruncatedSize];
                        Array.Copy(source, len, ret.Packet, 0, ret.TruncatedSize);
                        return ret;
                    }
                    ret.Packet = new byte[packetlen];
                    Array.Copy(source, len, ret.Packet, 0, packetlen);
                    index = len + packetlen;
                    ret.isPacketTruncated = false;
                    ret.TruncatedSize = 0;
                }
                else if (Comm.Config.PACKETTYPE == 4) {
                    int t_Length = 0;
                    int len = index;

                    //패킷이 흩어진경우 체크
                    if (source[len] == Comm.Config.STX) {
                        // Seven bytes must be present before the length is read: STX, the
                        // four-byte operation number and the two-byte length.
                        if (len + 1 + 4 + 2 > DataTotalLength) {
                            ret.isPacketTruncated = true;
                            ret.TruncatedSize = DataTotalLength - len;
                            ret.Packet = new byte[ret.TruncatedSize];
                            Array.Copy(source, len, ret.Packet, 0, ret.TruncatedSize);
                            return ret;
                        }
                    }
                    else {
                        ret.Error = true; ret.ErrorMessage = "STX not Match";
                        return ret;
                    }

                    index += 1;
                    int OperationNo = 0;
                    // The operation number is read only to step over it; its value plays no part
                    // in the frame size.
                    Read(source, ref OperationNo, ref index, ref t_Length);
                    UInt16 length = 0;
                    Read(source, ref length, ref index, ref t_Length);
                    // 8 + 4 is layout 3's fixed bytes plus the operation number.
                    UInt16 packetlen = (UInt16)(length + 8 + 4);
                    if (len + packetlen > DataTotalLength) {
                        ret.isPacketTruncated = true;
                        ret.TruncatedSize = DataTotalLength - len;
                        ret.Packet = new byte[ret.TruncatedSize];
                        Array.Copy(source, len, ret.Packet, 0, ret.TruncatedSize);
                        return ret;
                    }
                    ret.Packet = new byte[packetlen];
                    Array.Copy(source, len, ret.Packet, 0, packetlen);
                    index = len + packetlen;
                    ret.isPacketTruncated = false;
                    ret.TruncatedSize = 0;
                }
                else if (Comm.Config.PACKETTYPE == 5) {
                    //Start Byte를 이용한 유지보수형
                    //옵션별 파싱 기본이 되며
                    //Length도 가변이며
                    //받은 패킷의  seqno를 이용하여 처리가 가능함.
                    bool revByte = !Comm.Config.HwBigEndian;
                    bool s2ByteLen = Comm.Config.SVR2ByteLen;
                    bool haveCRC = Comm.Config.SVRhaveCRC;
                    bool haveStartEnd = Comm.Config.SVRhaveStartEnd;
                    bool isPacketCompress = Comm.Config.useCompress;
                    string spVar = Comm.Config.spVar;

                    byte[] source2 = source;
                    // Layout 5 frames describe themselves: the option byte says which fields
                    // exist, and a length field holds the whole frame size. The fields are walked
                    // up to that length field, checking at each step that enough bytes have
                    // arrived.
                    int start = index;
                    int T_PacketLength = 0;
                    byte optionbyte = 0;
                    // A frame may start with STX, which puts the option byte second, or with the
                    // option byte itself when start/end marks are off. The first byte is compared
                    // with STX to tell which.
                    if (source2[index] == Comm.Config.STX) {
                        // When the first byte is STX but the option byte has not arrived yet, the
                        // partial frame is returned as truncated.
                        if ((index + 1) > (DataTotalLength - 1)) {
                            ret.isPacketTruncated = true;
                            ret.TruncatedSize = DataTotalLength - start;
                            ret.Packet = new byte[ret.TruncatedSize];
                            Array.Copy(source, start, ret.Packet, 0, ret.TruncatedSize);
                            return ret;
                        }
                        optionbyte = source2[index + 1];
                    }
                    else {
                        optionbyte = source2[index];
                    }

                    //옵션파싱
                    int t_Length = 0;
                    bool haveStartEnd2 = false;
                    bool haveOperNo = false;
                    bool haveCRC2 = false;
                    bool haveType = false;
                    bool revByte2 = false;
                    bool s2ByteLen2 = false;
                    bool isPacketCompress2 = false;

                    // The header layout used from here on comes from the flags in the received
                    // option byte.
                    bool c = ReadOption(optionbyte, ref haveStartEnd2, ref haveOperNo, ref haveCRC2, ref haveType,
                        ref revByte2, ref s2ByteLen2, ref isPacketCompress2);  //옵션파싱

                    if (!c) {
                        ret.Error = true; ret.ErrorMessage = "Read Option Fail";
                        return ret;
                    }

                    int offsetOption = 0;
                    if (haveCRC2) offsetOption++;
                    if (haveStartEnd2) offsetOption++;

                    // Steps over the fixed header from the frame start: optional STX, option byte,
                    // data type, two-byte command and optional four-byte operation number.
                    index = start;
                    if (haveStartEnd2) index += 1;  //STX
                    index += 1; //Option
                    index += 1; //Type
                    index += Marshal.SizeOf(typeof(UInt16)); //DataType
                    if (haveOperNo) index += Marshal.SizeOf(typeof(Int32)); //Operation
                    //TypeData가 포함되어 있으면
                    if (haveType) {
                        // The two-byte type-data length must be present before it is read. The
                        // text itself is then skipped, and the next bounds check covers it because
                        // index is already past it.
                        if ((index + Marshal.SizeOf(typeof(UInt16))) > DataTotalLength) {
                            ret.isPacketTruncated = true;
                            ret.TruncatedSize = DataTotalLength - start;
                            ret.Packet = new byte[ret.TruncatedSize];
                            Array.Copy(source, start, ret.Packet, 0, ret.TruncatedSize);
                            return ret;
                        }
                        UInt16 stringCnt = 0;
                        Read(source2, ref stringCnt, ref index, ref t_Length);
                        index += stringCnt;
                    }

                    // The length field is two or four bytes depending on option bit 0x10 and must
                    // be fully present before it is read. Like all multi-byte fields, it is read
                    // in the configured HwBigEndian order.
                    int pos = Marshal.SizeOf(typeof(Int32));
                    if (s2ByteLen2) {
                        pos = Marshal.SizeOf(typeof(UInt16));
                    }
                    if ((index + pos) > DataTotalLength) {
                        ret.isPacketTruncated = true;
                        ret.TruncatedSize = DataTotalLength - start;
                        ret.Packet = new byte[ret.TruncatedSize];
                        Array.Copy(source, start, ret.Packet, 0, ret.TruncatedSize);
                        return ret;
                    }

                    //Packet길이 파싱
                    if (s2ByteLen2) {
                        UInt16 len2 = 0;
                        Read(source2, ref len2, ref index, ref t_Length);
                        T_PacketLength = len2;
                    }
                    else {
                        Read(source2, ref T_PacketLength, ref index, ref t_Length);
                    }

                    //패킷길이가 0 이하라면
                    if (T_PacketLength <= 0) {
                        // A zero length, or a negative one from the four-byte form, is rejected as
                        // an error rather than treated as truncation.
                        ret.Error = true; ret.ErrorMessage = "Packet Length is Zero";
                        return ret;
                    }

                    //패킷길이가 총 길이를 오바하면
                    if ((start + T_PacketLength) > DataTotalLength) {
                        // The comparison is made from the frame start, not from index, because the
                        // length field holds the total frame length.
                        ret.isPacketTruncated = true;
                        ret.TruncatedSize = DataTotalLength - start;
                        ret.Packet = new byte[ret.TruncatedSize];
                        Array.Copy(source, start, ret.Packet, 0, ret.TruncatedSize);
                        return ret;
                    }
                    // Example: a frame with total length 19 starting at offset 40 is copied from
                    // offsets 40 to 58, and index becomes 59.
                    ret.Packet = new byte[T_PacketLength];
                    Array.Copy(source, start, ret.Packet, 0, T_PacketLength);
                    index = start + T_PacketLength;
                    ret.isPacketTruncated = false;
                    ret.TruncatedSize = 0;
                }
                else if (Comm.Config.PACKETTYPE == 6 || Comm.Config.PACKETTYPE == 7 || Comm.Config.PACKETTYPE == 8) {
                    //그냥 \r만나면 다되는 놈들
                    int start = index;
                    // Text layouts end at the first CR (13) or LF (10), and the frame includes
                    // that terminator.
                    int foundOffset = index;
                    bool isfound = false;
                    while (foundOffset < DataTotalLength) {
                        if (source[foundOffset] == 13 || source[foundOffset] == 10) {
                            isfound = true;
                            break;
                        }
                        foundOffset++;
                    }
                    if (isfound) {
                        // Example: starting at 0 with "\r" at offset 9 gives a 10-byte frame, and
                        // index becomes 10.
                        int len = foundOffset - start + 1;
                        ret.Packet = new byte[len];
                        Array.Copy(source, start, ret.Packet, 0, len);
                        index = start + len;
                        ret.isPacketTruncated = false;
                        ret.TruncatedSize = 0;
                    }
                    else {
                        // Without a terminator, everything from the start up to DataTotalLength is
                        // returned as a partial frame, and index stays put.
                        ret.isPacketTruncated = true;
                        ret.TruncatedSize = DataTotalLength - start;
                        ret.Packet = new byte[ret.TruncatedSize];
                        Array.Copy(source, start, ret.Packet, 0, ret.TruncatedSize);
                    }
                    return ret;
                }
            }
            catch (Exception ex) {
                // Exceptions, for example from reading beyond source, become Error and
                // ErrorMessage instead of propagating to the caller.
                ret.Error = true;
                ret.ErrorMessage = ex.ToString();
            }



            return ret;
        }


        /// <summary> 
        /// 데이터 디코딩 
        /// </summary> 
        /// <param name="source">패킷 원본</param> 
        public HWPACKET DeCodePacket(byte[] source, bool CheckMatchs = true)
        {
            // Parses one complete frame, normally one returned by GetPacketBytes, into an HWPACKET
            // holding the command code, header fields, payload bytes and, for layout 5, a typed
            // view of the payload. Fields are read in order with the Read helpers, with size
            // checks throughout. For layouts 1 to 4, STX, ETX and the check value are compared
            // only when CheckMatchs is true; layout 5 always compares them. A failure returns
            // early with ErrorType set.
            HWPACKET res = new HWPACKET();
            res._Data = new PACKETDATA();
            res.FullPacket = source;
            // AnyError stays true on every early return and is cleared only at the end, so it
            // reports any failure in between.
            res.AnyError = true;
            res.ErrorType = pErrorType.None;
            //HostByte PacketHeader Read
            int CRC = Comm.Config.CRCSTART;

            int index = 0;
            byte markStarEnd = 0;

            // For layout 1, the running value is rebuilt over STX, length, command, payload and
            // ETX in the same order EnCodePacket added them.
            if (Comm.Config.PACKETTYPE == 1) {

                Read(source, ref markStarEnd, ref index, ref CRC);
                // With CheckMatchs false, the STX, ETX and check-byte comparisons are skipped, but
                // the size checks still apply.
                if (CheckMatchs) {
                    if (markStarEnd != Comm.Config.STX) {
                        res.ErrorType = pErrorType.STX_Not_Match;
                        return res;
                    }
                }

                if (source.Length <= (2))
                {
                    res.ErrorType = pErrorType.Packet_Too_Small;
                    return res;
                }

                byte packetlen = 0;
                Read(source, ref packetlen, ref index, ref CRC);

                // The length byte counts everything after STX: a length of 7 gives a TotalLength
                // of 8 and leaves 3 payload bytes after the 5 fixed bytes (STX, length, command,
                // ETX, check).
                UInt16 TotalLength = (UInt16)(packetlen + 1);
                UInt16 DataLength = (UInt16)(TotalLength - 5);

                res.TotalLen = TotalLength; //Stx, len, cmd,  etx, crc
                res.PacketLen = packetlen; //cmd, (n) 데이터
                res.DataLen = DataLength; //데이터 n

                // A length below 4 cannot hold the command, ETX and check byte. DataLength,
                // already computed, wraps around as a UInt16 for such values, so this check must
                // stay before its first use.
                if (packetlen < 4) {
                    res.ErrorType = pErrorType.UnKwownCode;
                    return res;
                }

                byte cmd = 0;
                Read(source, ref cmd, ref index, ref CRC);
                try {
                    res.Code = cmd;
                }
                catch {
                    res.ErrorType = pErrorType.UnKwownCode;
                    return res;
                }

                // The payload must fit inside source before it is copied.
                if (index + DataLength > source.Length) {
                    res.ErrorType = pErrorType.Packet_Too_Small;
                    return res;
                }

                byte[] nd = new byte[DataLength];
                // Passing false keeps payload bytes in received order regardless of HwBigEndian;
                // they still feed the running value.
                Read(source, ref nd, ref index, ref CRC, false);
                res._Data.Byte = nd;

                byte markEtx = 0;
                Read(source, ref markEtx, ref index, ref CRC);
                if (CheckMatchs) {
                    if (markEtx != Comm.Config.ETX) {
                        res.ErrorType = pErrorType.ETX_Not_Match;
                        return res;
                    }
                }

                // The received check byte is read without adding it to the running value, as
                // EnCodePacket did, and is then compared with MAKECRC of that value.
                byte checkCRC = 0;
                Read(source, ref checkCRC, ref index);
                if (CheckMatchs) {
                    if (checkCRC != MAKECRC(CRC)[0]) {
                        res.ErrorType = pErrorType.CRC_Error;
                        return res;
                    }
                }
            }
            else if (Comm.Config.PACKETTYPE == 2) {
                // In layout 2 the CRC-16 is recomputed over the buffer, so these reads keep no
                // running value.
                Read(source, ref markStarEnd, ref index);
                if (CheckMatchs) {
                    if (markStarEnd != Comm.Config.STX) {
                        res.ErrorType = pErrorType.STX_Not_Match;
                        return res;
                    }
                }

                // The header through the payload length takes 9 bytes, so a frame of 9 bytes or
                // fewer is rejected.
                if (source.Length <= (9)) {
                    res.ErrorType = pErrorType.Packet_Too_Small;
                    return res;
                }

                // markStarEnd is reused as a one-byte scratch value for VER, DST, SRC and TYPE.
                Read(source, ref markStarEnd, ref index);
                res.VER = markStarEnd;
                Read(source, ref markStarEnd, ref index);
                res.DST = markStarEnd;
                Read(source, ref markStarEnd, ref index);
                res.SRC = markStarEnd;
                Read(source, ref markStarEnd, ref index);
                res.TYPE = markStarEnd;

                UInt16 cmd = 0;
                Read(source, ref cmd, ref index);
                try {
                    res.Code = cmd;
                }
                catch {
                    res.ErrorType = pErrorType.UnKwownCode;
                    return res;
                }

                UInt16 DataLength = 0;
                Read(source, ref DataLength, ref index);
                // 12 fixed bytes plus the payload, matching EnCodePacket.
                UInt16 TotalLength = (UInt16)(DataLength + 1 + 1 + 1 + 1 + 1 + 2 + 2 + 2 + 1);

                res.TotalLen = TotalLength;
                res.PacketLen = DataLength;
                res.DataLen = DataLength; //데이터 n

                if (index + DataLength > source.Length) {
                    res.ErrorType = pErrorType.Packet_Too_Small;
                    return res;
                }

                byte[] nd = new byte[DataLength];
                Read(source, ref nd, ref index, false);
                res._Data.Byte = nd;

                UInt16 markETXCRC = 0;
                Read(source, ref markETXCRC, ref index);
                if (CheckMatchs) {
                    if (crc16citt == null)
                        crc16citt = new Crc16Ccitt(Comm.Config.CRC16_CCITT_INIT, Comm.Config.CRC16_CCITT_XOR, Comm.Config.CRC16_CCITT_POLY);
                    // This is the span the encoder used, from VER through the last payload byte,
                    // with STX, CRC and ETX outside it.
                    ushort c = crc16citt.ComputeChecksum(source, 1, TotalLength - 4); //STX 제외하고, ETX제외하고 Checksum계산
                    if (markETXCRC != c) {
                        res.ErrorType = pErrorType.CRC_Error;
                        return res;
                    }
                }

                byte markEtx = 0;
                Read(source, ref markEtx, ref index);
                if (CheckMatchs) {
                    if (markEtx != Comm.Config.ETX) {
                        res.ErrorType = pErrorType.ETX_Not_Match;
                        return res;
                    }
                }
            }
            else if (Comm.Config.PACKETTYPE == 3) {
                // Layout 3 reads STX, the payload length, the command, the payload, the CRC-16 and
                // ETX.
                Read(source, ref markStarEnd, ref index);
                if (CheckMatchs) {
                    if (markStarEnd != Comm.Config.STX) {
                        res.ErrorType = pErrorType.STX_Not_Match;
                        return res;
                    }
                }

                if (source.Length <= (2)) {
                    res.ErrorType = pErrorType.Packet_Too_Small;
                    return res;
                }

                UInt16 DataLength = 0;
                Read(source, ref DataLength, ref index);
                // 8 fixed bytes plus the payload.
                UInt16 TotalLength = (UInt16)(DataLength + 1 + 2 + 2 + 2 + 1);
                // Requires room for the two-byte command and the payload after the length field.
                if (index + 2 + DataLength > source.Length) {
                    res.ErrorType = pErrorType.Packet_Too_Small;
                    return res;
                }
                UInt16 PacketLength = (UInt16)(DataLength);

                res.TotalLen = TotalLength;
                res.PacketLen = DataLength;
                res.DataLen = PacketLength; //데이터 n

                if (PacketLength < 0) {
                    res.ErrorType = pErrorType.UnKwownCode;
                    return res;
                }

                UInt16 cmd = 0;
                Read(source, ref cmd, ref index);
                try {
                    res.Code = cmd;
                }
                catch {
                    res.ErrorType = pErrorType.UnKwownCode;
                    return res;
                }

                byte[] nd = new byte[PacketLength];
                Read(source, ref nd, ref index, false);
                res._Data.Byte = nd;

                UInt16 markETXCRC = 0;
                Read(source, ref markETXCRC, ref index);
                if (CheckMatchs) {
                    if (crc16citt == null)
                        crc16citt = new Crc16Ccitt(Comm.Config.CRC16_CCITT_INIT, Comm.Config.CRC16_CCITT_XOR, Comm.Config.CRC16_CCITT_POLY);
                    // Covers STX through the last payload byte, as EnCodePacket computed it.
                    ushort c = crc16citt.ComputeChecksum(source, 0, PacketLength + 5); //ETX제외하고 Checksum계산
                    if (markETXCRC != c) {
                        res.ErrorType = pErrorType.CRC_Error;
                        return res;
                    }
                }

                byte markEtx = 0;
                Read(source, ref markEtx, ref index);
                if (CheckMatchs) {
                    if (markEtx != Comm.Config.ETX) {
                        res.ErrorType = pErrorType.ETX_Not_Match;
                        return res;
                    }
                }
            }
            else if (Comm.Config.PACKETTYPE == 4) {
                // Layout 4 is like layout 3, with the four-byte operation number after STX stored
                // in res.OperationNo.
                Read(source, ref markStarEnd, ref index);
                if (CheckMatchs) {
                    if (markStarEnd != Comm.Config.STX) {
                        res.ErrorType = pErrorType.STX_Not_Match;
                        return res;
                    }
                }

                if (source.Length <= (6)) {
                    res.ErrorType = pErrorType.Packet_Too_Small;
                    return res;
                }

                int OperationNo = 0;
                Read(source, ref OperationNo, ref index);
                res.OperationNo = OperationNo;

                UInt16 DataLength = 0;
                Read(source, ref DataLength, ref index);
                // 12 fixed bytes, including the four-byte operation number.
                UInt16 TotalLength = (UInt16)(DataLength + 1 + 4 + 2 + 2 + 2 + 1);
                if (index + 2 + DataLength > source.Length) {
                    res.ErrorType = pErrorType.Packet_Too_Small;
                    return res;
                }
                UInt16 PacketLength = (UInt16)(DataLength);

                res.TotalLen = TotalLength;
                res.PacketLen = DataLength;
                res.DataLen = PacketLength; //데이터 n

                if (PacketLength < 0) {
                    res.ErrorType = pErrorType.UnKwownCode;
                    return res;
                }

                UInt16 cmd = 0;
                Read(source, ref cmd, ref index);
                try {
                    res.Code = cmd;
                }
                catch {
                    res.ErrorType = pErrorType.UnKwownCode;
                    return res;
                }

                byte[] nd = new byte[PacketLength];
                Read(source, ref nd, ref index, false);
                res._Data.Byte = nd;

                UInt16 markETXCRC = 0;
                Read(source, ref markETXCRC, ref index);
                if (CheckMatchs) {
                    if (crc16citt == null)
                        crc16citt = new Crc16Ccitt(Comm.Config.CRC16_CCITT_INIT, Comm.Config.CRC16_CCITT_XOR, Comm.Config.CRC16_CCITT_POLY);
                    // The extra 4 covers the operation number, so the span again runs from STX
                    // through the payload.
                    ushort c = crc16citt.ComputeChecksum(source, 0, PacketLength + 5 + 4); //ETX제외하고 Checksum계산
                    if (markETXCRC != c) {
                        res.ErrorType = pErrorType.CRC_Error;
                        return res;
                    }
                }

                byte markEtx = 0;
                Read(source, ref markEtx, ref index);
                if (CheckMatchs) {
                    if (markEtx != Comm.Config.ETX) {
                        res.ErrorType = pErrorType.ETX_Not_Match;
                        return res;
                    }
                }
            }
            else if (Comm.Config.PACKETTYPE == 5) {
                //Start Byte를 이용한 유지보수형
                //옵션별 파싱 기본이 되며
                //Length도 가변이며
                //받은 패킷의  seqno를 이용하여 처리가 가능함.
                bool revByte = !Comm.Config.HwBigEndian;
                bool s2ByteLen = Comm.Config.SVR2ByteLen;
                bool haveCRC = Comm.Config.SVRhaveCRC;
                bool haveStartEnd = Comm.Config.SVRhaveStartEnd;
                bool isPacketCompress = Comm.Config.useCompress;
                string spVar = Comm.Config.spVar;

                bool haveStartEnd2 = false;
                bool haveOperNo = false;
                bool haveCRC2 = false;
                bool haveType = false;
                bool revByte2 = false;
                bool s2ByteLen2 = false;
                bool isPacketCompress2 = false;

                byte optionbyte = 0;
                // In layout 5 the received option byte decides which fields follow. Header fields
                // enter the running value as EnCodePacket added them and the payload does not. The
                // check byte, ETX, decompression and the typed payload view come after.
                byte[] source2 = source;
                // The option byte is the second byte when the frame starts with STX and the first
                // byte otherwise.
                if (source2[0] == Comm.Config.STX) {
                    optionbyte = source2[1];
                }
                else {
                    optionbyte = source2[0];
                }
                res.OptionByte = optionbyte;


                bool d = ReadOption(optionbyte, ref haveStartEnd2, ref haveOperNo, ref haveCRC2,
                    ref haveType, ref revByte2, ref s2ByteLen2, ref isPacketCompress2);
                if (!d) {
                    res.SetError(pErrorType.UnKwownCode, "Packet Option CRC Error");
                    return res;
                }

                // STX is summed into the running value before it is compared, matching the
                // encoder.
                if (haveStartEnd2) {
                    CRC = CRC + source2[index];
                    if (source2[index++] != Comm.Config.STX) {
                        res.SetError(pErrorType.STX_Not_Match, "Packet Start Const Not Match");
                        return res;
                    }
                }

                // The option byte and then the data-type byte are summed directly, independent of
                // CRCMode. The type byte becomes res.PacketType and selects the payload view
                // below.
                CRC += source2[index]; index++;
                res.PacketType = (PacketDataType)source2[index];
                CRC += source2[index]; index++;

                //command
                UInt16 command = 0;
                // From the command onward, header fields are read through Read and follow CRCMode,
                // as in EnCodePacket.
                Read(source2, ref command, ref index, ref CRC);
                res.Code = command;
                //operationNo
                if (haveOperNo) {
                    int OperationNo = 0;
                    Read(source2, ref OperationNo, ref index, ref CRC);
                    res.OperationNo = OperationNo;
                }
                //typeData
                if (haveType) {
                    UInt16 TypeDataLength = 0;
                    Read(source2, ref TypeDataLength, ref index, ref CRC);
                    res.TypeDataLength = TypeDataLength;
                    // The type text must fit inside source before it is copied.
                    if (index + TypeDataLength > source2.Length) {
                        res.SetError(pErrorType.Packet_Too_Small, "Packet Type Data Length Not Match");
                        return res;
                    }
                    byte[] buff = new byte[TypeDataLength];
                    Array.Copy(source2, index, buff, 0, buff.Length);
                    res.TypeDataBytes = buff;
                    index += TypeDataLength;
                    for (int i = 0; i < buff.Length; i++) {
                        CRC += buff[i];
                    }
                    // The UTF-8 text is split on spVar and each part is decoded with
                    // ToDecodingSocketText, reversing what EnCodePacket did.
                    string typeDatastring = Encoding.UTF8.GetString(buff);
                    res.TypeData = typeDatastring.Split(spVar);
                    for (int i = 0; i < res.TypeData.Length; i++) {
                        res.TypeData[i] = res.TypeData[i].ToDecodingSocketText();
                    }
                }


                //Length
                int TotalLength = 0;
                // The length field holds the total frame length and is two or four bytes wide
                // depending on option bit 0x10.
                if (s2ByteLen2) {
                    UInt16 TotalLength2 = 0;
                    Read(source2, ref TotalLength2, ref index, ref CRC);
                    TotalLength = TotalLength2; res.PacketLen = TotalLength2; res.TotalLen = TotalLength;
                }
                else {
                    Read(source2, ref TotalLength, ref index, ref CRC);
                    res.PacketLen = TotalLength; res.TotalLen = TotalLength;
                }

                //Data
                int offsetOption = 0;
                if (haveCRC2) offsetOption++;
                if (haveStartEnd2) offsetOption++;

                // Payload length is the total length minus the header bytes already read, minus
                // the trailing check byte and ETX. Example: a total of 19 with a 7-byte header
                // (STX, option, type, command, two-byte length) and a 2-byte trailer leaves 10
                // payload bytes.
                int dataLength = TotalLength - index - offsetOption;
                if (dataLength < 0 || index + dataLength > source2.Length) {
                    res.SetError(pErrorType.Packet_Too_Small, "Packet Length Not Match");
                    return res;
                }
                res.DataLen = dataLength;

                res._Data.Byte = new byte[res.DataLen];
                Array.Copy(source2, index, res._Data.Byte, 0, res._Data.Byte.Length);
                index += res.DataLen;

                //CRC
                if (haveCRC2) {
                    // The check byte is compared with the low eight bits of the running value,
                    // which does not include the payload copied above.
                    byte crc = 0;
                    crc = source2[index++];
                    if (crc != (byte)(CRC & 0xFF)) {
                        res.SetError(pErrorType.CRC_Error, "Packet CRC Not Match");
                        return res;
                    }
                }

                //EndByte
                if (haveStartEnd2) {
                    if (source2[index++] != Comm.Config.ETX) {
                        res.SetError(pErrorType.ETX_Not_Match, "Packet End Const Not Match");
                        return res;
                    }
                }

                // Decompression runs after the check and before the typed views below, so those
                // views see the decompressed bytes. If Decompress throws, the payload stays
                // compressed and no error is set.
                if (isPacketCompress2) {
                    try {
                        res._Data.Byte = res._Data.Byte.Decompress();
                    }
                    catch {

                    }
                }


                // Commands above 30000 are flagged as system packets.
                if (res.Code > 30000) {
                    res.isSystemPacket = true;
                }

                // res.PacketType decides how the payload is also exposed: deserialized XML for
                // FILE_DATA, spVar-separated decoded strings for STRING_ARRAY_DATA, text for
                // STRING_DATA, a DataTable for DATATABLE and an HwCommStruct for HW_COMM_DATA.
                // BYTES_DATA keeps only the raw bytes.
                if (res.PacketType == PacketDataType.FILE_DATA) {
                    res._Data.FileInfo = (FileDataInfo)res._Data.Byte.ToXMLStruct(typeof(FileDataInfo));
                }
                else if (res.PacketType == PacketDataType.STRING_ARRAY_DATA) {
                    string t_string = res._Data.Byte.BytesToString();
                    res._Data.StringArray = t_string.Split(spVar);
                    for (int i = 0; i < res._Data.StringArray.Length; i++) {
                        res._Data.StringArray[i] = res._Data.StringArray[i].ToDecodingSocketText();
                    }
                }
                else if (res.PacketType == PacketDataType.STRING_DATA) {
                    res._Data.String = res._Data.Byte.BytesToString();
                }
                else if (res.PacketType == PacketDataType.BYTES_DATA) {
                }
                else if (res.PacketType == PacketDataType.DATATABLE) {
                    res._Data.DataTable = res._Data.Byte.ToDataTable();
                }
                else if (res.PacketType == PacketDataType.HW_COMM_DATA) {
                    if (res._Data.Byte.Length != 0) {
                        // With a struct header, the header at the start of the payload supplies
                        // StructID and Version. The DefaultTypeTrans event is then raised so a
                        // handler can choose the target type, which is instantiated and cast to
                        // HwCommStruct. Without a struct header, a plain HwCommStruct is used.
                        if (COMMDEFINE.UseStructHeader) {
                            ByteControl _parser = new ByteControl(res._Data.Byte, COMMDEFINE.HwBigEndian, true);
                            HeaderFromByteResult headerRes = COMMDEFINE.HeaderFromByte(_parser);

                            COMMDEFINE.DefaultTypeTransArgs transArgs = new COMMDEFINE.DefaultTypeTransArgs(null, iasm.PGMINFO.ProgramID,
                                (UInt16)ExtensionString.ToInteger(headerRes.Header.Get("StructID")),
                                ExtensionString.ToInteger(headerRes.Header.Get("Version")), null);
                            COMMDEFINE.OnDefaultTypeTrans(transArgs);

                            object t = iasm.Convert.GetNewObject(transArgs.TargetType);
                            res._Data.HwCommData = (HwCommStruct)t;
                        }
                        else {
                            res._Data.HwCommData = new HwCommStruct();
                        }

                        // If no instance was produced, a modal error box is shown and HwCommData
                        // stays null; the packet is still returned without an error.
                        if (res._Data.HwCommData == null) {
                            MessageBox.Show("해석할수 없는 HwCommData 입니다. DefaultTypeTrans이벤트가 처리되지 않았습니다. Devworker로 자동화 구조체를 배포하세요", "개발오류", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                        else {
                            // The whole payload is parsed into the struct in FullMode.
                            res._Data.HwCommData.FromBytes(CommWorkMode.FullMode, res._Data.Byte);
                        }
                    }
                }
            }
            else if (Comm.Config.PACKETTYPE == 6) {
                // Layout 6 decodes a text frame such as "t123302AABB\r". After spaces are removed,
                // "123" becomes DST 0x123, the count 3 minus the command byte gives a DataLen of
                // 2, "02" is the Code, and AA and BB are the payload. Text whose first letter is
                // not t or T is kept whole in _Data.String and as its UTF-8 bytes, terminator
                // included.
                string nod = Encoding.UTF8.GetString(source).Replace(" ", "");
                string HeaderT = nod.Left(1).ToTrimLower();
                string Left3 = nod.Left(2).ToTrimLower();

                if (HeaderT == "t")
                {
                    string rest = nod.RemoveLeft(HeaderT);
                    res.DST = UInt16.Parse("0" + rest.Left(3), System.Globalization.NumberStyles.AllowHexSpecifier);
                    rest = rest.RemoveLeft(3);
                    // The count is a single digit that includes the command byte, hence the minus
                    // 1.
                    res.DataLen = rest.Left(1).ToInteger() - 1;
                    rest = rest.RemoveLeft(1);
                    res.Code = UInt16.Parse(rest.Left(2), System.Globalization.NumberStyles.AllowHexSpecifier);
                    rest = rest.RemoveLeft(2);
                    List<byte> k = new List<byte>();
                    // Each payload byte is two hex characters. byte.Parse throws on non-hex text,
                    // and that exception leaves DeCodePacket.
                    for (int i = 0; i < (res.DataLen * 2); i += 2) {
                        string hexByte = rest.Left(2);
                        rest = rest.RemoveLeft(2);
                        byte t = byte.Parse(hexByte, System.Globalization.NumberStyles.AllowHexSpecifier);
                        k.Add(t);
                    }
                    res._Data.Byte = k.ToArray();
                }
                else {
                    res._Data.String = nod;
                    res._Data.Byte = Encoding.UTF8.GetBytes(nod);
                }
            }
            else if (Comm.Config.PACKETTYPE == 7) {
                // Layout 7 reads three hex characters directly as Code, then a single-digit
                // payload count and that many hex byte pairs. For example, "t1232AABB\r" gives
                // Code 0x123 and payload AA BB.
                string nod = Encoding.UTF8.GetString(source).Replace(" ", "");
                string HeaderT = nod.Left(1).ToTrimLower();
                string Left3 = nod.Left(2).ToTrimLower();

                if (HeaderT == "t")
                {
                    string rest = nod.RemoveLeft(HeaderT);
                    res.Code = UInt16.Parse("0" + rest.Left(3), System.Globalization.NumberStyles.AllowHexSpecifier);
                    rest = rest.RemoveLeft(3);
                    res.DataLen = rest.Left(1).ToInteger();
                    rest = rest.RemoveLeft(1);
                    List<byte> k = new List<byte>();
                    for (int i = 0; i < (res.DataLen * 2); i += 2) {
                        string hexByte = rest.Left(2);
                        rest = rest.RemoveLeft(2);
                        byte t = byte.Parse(hexByte, System.Globalization.NumberStyles.AllowHexSpecifier);
                        k.Add(t);
                    }
                    res._Data.Byte = k.ToArray();
                }
                else {
                    res._Data.String = nod;
                    res._Data.Byte = Encoding.UTF8.GetBytes(nod);
                }
            }
            else if (Comm.Config.PACKETTYPE == 8) {
                // Layout 8 reads Code from eight hex characters, then a single-digit count and the
                // hex payload, so "t000001232AABB\r" gives Code 0x123 and payload AA BB.
                // UInt16.Parse throws OverflowException for values above 0xFFFF, and that
                // exception leaves DeCodePacket.
                string nod = Encoding.UTF8.GetString(source).Replace(" ", "");
                string HeaderT = nod.Left(1).ToTrimLower();
                string Left3 = nod.Left(2).ToTrimLower();

                if (HeaderT == "t")
                {
                    string rest = nod.RemoveLeft(HeaderT);
                    res.Code = UInt16.Parse(rest.Left(8), System.Globalization.NumberStyles.AllowHexSpecifier);
                    rest = rest.RemoveLeft(8);
                    res.DataLen = rest.Left(1).ToInteger();
                    rest = rest.RemoveLeft(1);
                    List<byte> k = new List<byte>();
                    for (int i = 0; i < (res.DataLen * 2); i += 2) {
                        string hexByte = rest.Left(2);
                        rest = rest.RemoveLeft(2);
                        byte t = byte.Parse(hexByte, System.Globalization.NumberStyles.AllowHexSpecifier);
                        k.Add(t);
                    }
                    res._Data.Byte = k.ToArray();
                }
                else {
                    res._Data.String = nod;
                    res._Data.Byte = Encoding.UTF8.GetBytes(nod);
                }
            }


            // Reached after a successful parse, and also when PACKETTYPE matches no layout, in
            // which case the result carries no fields.
            res.AnyError = false;

            return res;
        }

        /// <summary>
        /// Writes a four-byte int without tracking a check value; the local vt absorbs the running
        /// value.
        /// </summary>
        public void Add(byte[] source, int Data, ref int index)
        {
            int vt = 0;
            Add(source, Data, ref index, ref vt);
        }

        /// <summary>
        /// Writes the four BitConverter bytes of Data at index: as-is when HwBigEndian is false and
        /// reversed when it is true. On a little-endian host that yields little- and big-endian
        /// wire order respectively. Each byte written is folded into CRC (added for Sum, XORed for
        /// XOR, ignored for any other CRCMode). index ends four bytes past where it started, and
        /// source must have room or the write throws.
        /// </summary>
        public void Add(byte[] source, int Data, ref int index, ref int CRC)
        {

            byte[] Source = BitConverter.GetBytes(Data);

            if (!Comm.Config.HwBigEndian) {
                for (int i = 0; i < (Source.Length); i++) {
                    source[index++] = Source[i];
                    if (Comm.Config.CRCMode == PacketCRCForEach.Sum) {
                        CRC = CRC + Source[i];
                    }
                    else if (Comm.Config.CRCMode == PacketCRCForEach.XOR) {
                        CRC = CRC ^ Source[i];
                    }
                }
            }
            else {
                for (int i = (Source.Length - 1); i >= 0; i--) {
                    source[index++] = Source[i];
                    if (Comm.Config.CRCMode == PacketCRCForEach.Sum) {
                        CRC = CRC + Source[i];
                    }
                    else if (Comm.Config.CRCMode == PacketCRCForEach.XOR) {
                        CRC = CRC ^ Source[i];
                    }
                }
            }
        }

        /// <summary>
        /// Writes a two-byte value without tracking a check value.
        /// </summary>
        public void Add(byte[] source, UInt16 Data, ref int index)
        {
            int vt = 0;
            Add(source, Data, ref index, ref vt);
        }
        /// <summary>
        /// Same as the int overload, for two bytes. On a little-endian host, 0x1234 goes out as 34
        /// 12 with HwBigEndian false and as 12 34 with it true.
        /// </summary>
        public void Add(byte[] source, UInt16 Data, ref int index, ref int CRC)
        {

            byte[] Source = BitConverter.GetBytes(Data);

            if (!Comm.Config.HwBigEndian) {
                for (int i = 0; i < (Source.Length); i++) {
                    source[index++] = Source[i];
                    if (Comm.Config.CRCMode == PacketCRCForEach.Sum) {
                        CRC = CRC + Source[i];
                    }
                    else if (Comm.Config.CRCMode == PacketCRCForEach.XOR) {
                        CRC = CRC ^ Source[i];
                    }
                }
            }
            else {
                for (int i = (Source.Length - 1); i >= 0; i--) {
                    source[index++] = Source[i];
                    if (Comm.Config.CRCMode == PacketCRCForEach.Sum) {
                        CRC = CRC + Source[i];
                    }
                    else if (Comm.Config.CRCMode == PacketCRCForEach.XOR) {
                        CRC = CRC ^ Source[i];
                    }
                }
            }
        }

        public void Add(byte[] source, string asciiData, ref int index)
        {
            int vt = 0;
            Add(source, asciiData, ref index, ref vt);
        }
        /// <summary>
        /// Encodes the string as ASCII, one byte per character, and writes those bytes in order
        /// with no byte-order handling. Encoding.ASCII turns characters outside ASCII into '?'.
        /// </summary>
        public void Add(byte[] source, string asciiData, ref int index, ref int CRC)
        {
            byte[] byteData = Encoding.ASCII.GetBytes(asciiData);
            Add(source, byteData, ref index, ref CRC);
        }

        public void Add(byte[] source, byte[] Data, ref int index)
        {
            int vt = 0;
            Add(source, Data, ref index, ref vt);
        }

        /// <summary>
        /// Copies the bytes in order with no byte-order swap and folds each into the running value
        /// according to CRCMode. A null Data throws when its Length is read.
        /// </summary>
        public void Add(byte[] source, byte[] Data, ref int index, ref int CRC)
        {
            for (int i = 0; i < Data.Length; i++) {
                source[index++] = Data[i];
                if (Comm.Config.CRCMode == PacketCRCForEach.Sum) {
                    CRC = CRC + Data[i];
                }
                else if (Comm.Config.CRCMode == PacketCRCForEach.XOR) {
                    CRC = CRC ^ Data[i];
                }
            }
        }

        public void Add(byte[] source, byte Data, ref int index)
        {
            int vt = 0;
            Add(source, Data, ref index, ref vt);
        }

        /// <summary>
        /// A single byte goes through the array overload, so it is folded into the running value
        /// the same way.
        /// </summary>
        public void Add(byte[] source, byte Data, ref int index, ref int CRC)
        {
            Add(source, new byte[1] { Data }, ref index, ref CRC);
        }




        /// <summary>
        /// Reads a four-byte int without tracking a check value.
        /// </summary>
        public void Read(byte[] source, ref int Data, ref int index)
        {
            int vt = 0;
            Read(source, ref Data, ref index, ref vt);
        }
        /// <summary>
        /// Mirror of the int Add: four bytes are taken from index in order when HwBigEndian is
        /// false, or filled from the last position backward when it is true, so a value written by
        /// Add reads back unchanged. Each byte is folded into CRC according to CRCMode, and index
        /// advances by four. Reading past the end of source throws.
        /// </summary>
        public void Read(byte[] source, ref int Data, ref int index, ref int CRC)
        {
            int Length = Marshal.SizeOf<int>(Data);
            byte[] Target = new byte[Length];

            if (!Comm.Config.HwBigEndian) {
                for (int i = 0; i < Target.Length; i++) {
                    Target[i] = source[index++];
                    if (Comm.Config.CRCMode == PacketCRCForEach.Sum) {
                        CRC = CRC + Target[i];
                    }
                    else if (Comm.Config.CRCMode == PacketCRCForEach.XOR) {
                        CRC = CRC ^ Target[i];
                    }
                }
            }
            else {
                for (int i = (Target.Length - 1); i >= 0; i--) {
                    Target[i] = source[index++];
                    if (Comm.Config.CRCMode == PacketCRCForEach.Sum) {
                        CRC = CRC + Target[i];
                    }
                    else if (Comm.Config.CRCMode == PacketCRCForEach.XOR) {
                        CRC = CRC ^ Target[i];
                    }
                }
            }

            Data = BitConverter.ToInt32(Target, 0);
        }

        public void Read(byte[] source, ref UInt16 Data, ref int index)
        {
            int vt = 0;
            Read(source, ref Data, ref index, ref vt);
        }
        /// <summary>
        /// Two-byte version of the int Read, which advances index by two and reverses the pair when
        /// HwBigEndian is true.
        /// </summary>
        public void Read(byte[] source, ref UInt16 Data, ref int index, ref int CRC)
        {
            int Length = Marshal.SizeOf<UInt16>(Data);
            byte[] Target = new byte[Length];

            if (!Comm.Config.HwBigEndian) {
                for (int i = 0; i < Target.Length; i++) {
                    Target[i] = source[index++];
                    if (Comm.Config.CRCMode == PacketCRCForEach.Sum) {
                        CRC = CRC + Target[i];
                    }
                    else if (Comm.Config.CRCMode == PacketCRCForEach.XOR) {
                        CRC = CRC ^ Target[i];
                    }
                }
            }
            else {
                for (int i = (Target.Length - 1); i >= 0; i--) {
                    Target[i] = source[index++];
                    if (Comm.Config.CRCMode == PacketCRCForEach.Sum) {
                        CRC = CRC + Target[i];
                    }
                    else if (Comm.Config.CRCMode == PacketCRCForEach.XOR) {
                        CRC = CRC ^ Target[i];
                    }
                }
            }

            Data = BitConverter.ToUInt16(Target, 0);
        }

        public void Read(byte[] source, ref byte Data, ref int index)
        {
            int vt = 0;
            Read(source, ref Data, ref index, ref vt);
        }
        /// <summary>
        /// Reads one byte and advances index. If index is past the end, the exception is swallowed,
        /// index is still advanced and Data keeps its incoming value, which is then folded into
        /// CRC.
        /// </summary>
        public void Read(byte[] source, ref byte Data, ref int index, ref int CRC)
        {
            try {
                Data = source[index++];
            }
            catch {
            }

            if (Comm.Config.CRCMode == PacketCRCForEach.Sum) {
                CRC = CRC + Data;
            }
            else if (Comm.Config.CRCMode == PacketCRCForEach.XOR) {
                CRC = CRC ^ Data;
            }
        }

        public void Read(byte[] source, ref byte[] Data, ref int index, bool ApplyByteEndian)
        {
            int vt = 0;
            Read(source, ref Data, ref index, ref vt, ApplyByteEndian);
        }
        /// <summary>
        /// Fills the caller-sized Data array from index, so its length decides how many bytes are
        /// read. With ApplyByteEndian false or HwBigEndian false the bytes keep their order;
        /// otherwise the array is filled back to front, reversing the block. Each byte is folded
        /// into CRC according to CRCMode. DeCodePacket passes false, so payloads are never
        /// reversed.
        /// </summary>
        public void Read(byte[] source, ref byte[] Data, ref int index, ref int CRC, bool ApplyByteEndian)
        {
            if (ApplyByteEndian == false || !Comm.Config.HwBigEndian) {
                for (int i = 0; i < Data.Length; i++) {
                    Data[i] = source[index++];
                    if (Comm.Config.CRCMode == PacketCRCForEach.Sum) {
                        CRC = CRC + Data[i];
                    }
                    else if (Comm.Config.CRCMode == PacketCRCForEach.XOR) {
                        CRC = CRC ^ Data[i];
                    }
                }
            }
            else {
                for (int i = (Data.Length - 1); i >= 0; i--) {
                    Data[i] = source[index++];
                    if (Comm.Config.CRCMode == PacketCRCForEach.Sum) {
                        CRC = CRC + Data[i];
                    }
                    else if (Comm.Config.CRCMode == PacketCRCForEach.XOR) {
                        CRC = CRC ^ Data[i];
                    }
                }
            }
        }


    }
}
