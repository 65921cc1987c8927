/*
 * Converts values to and from framed byte packets for a socket link, and cuts whole packets out of
 * a receive buffer. Option.ClientPacketType picks the wire format, one of four. The first is a
 * flag-driven format whose option byte, after an optional start marker, describes its own layout.
 * The second is a bare length prefix. The last two are a short frame and a long frame, each with a
 * start marker, length, code, data and CRC-16. The EnCodePacket overloads turn strings, string
 * arrays, tables, file info or hardware structs into bytes and all end in one builder that
 * dispatches on the format; the length-prefixed format is only split and decoded, never built.
 * GetPacketBytes cuts one complete packet off a buffer, and DeCodePacket parses it back, undoing
 * compression and the OnSecurityWork transform in the reverse of the encoder's order. The Add and
 * Read helpers write and read fixed-size fields at a moving index while summing each byte into a
 * running checksum.
 */
using System;
using System.Runtime.InteropServices;

namespace sydetro.Base.Socket
{

    

    public class PacketHandler
    {

        /// <summary>
        /// Wire-format settings read on every call. ClientPacketType picks the frame layout, and
        /// the SVR flags decide start/end markers, checksum, byte order and length width. The
        /// flag-driven decoder takes those flags from each packet's option byte instead. The other
        /// formats rely on both sides holding matching settings.
        /// </summary>
        public sydetro.Base.Socket.PacketConfig  Option = new PacketConfig();

        /// <summary>
        /// Payload size in bytes at or above which the flag-driven encoder compresses, when
        /// Option.useCompress is set. A 299-byte payload goes out as is; a 300-byte one is
        /// compressed.
        /// </summary>
        public int PacketCompressLength = 300;

        /// <summary>
        /// CRC-16 calculator for the two STX formats. It is built on first use from the
        /// SOCKETDEFINE constants and then reused by both encoding and decoding.
        /// </summary>
        private sydetro.Base.Extension.Crc16Ccitt crc16citt = null;

        public PacketHandler()
        {
           
        }

        ~PacketHandler()
        {

        }

        #region 패킷 암호화/압축/해제 해제 이벤트

        /// <summary>
        /// Hook for payload encryption. The flag-driven encoder raises it with EncodeByte before
        /// compressing; the decoder raises it with DecodeByte after decompressing. A handler
        /// returns its output through Result. A null Result leaves the payload as it was and, when
        /// encoding, leaves the security flag unset.
        /// </summary>
        public event System.EventHandler<SecurityWorkArgs> OnSecurityWork;
        /// <summary>
        /// Raises OnSecurityWork synchronously on the calling thread, so the handler's Result is
        /// ready when this returns. With no subscriber nothing happens.
        /// </summary>
        public void FireSecurityWork(SecurityWorkArgs e)
        {
            if (this.OnSecurityWork != null) OnSecurityWork(this, e);
        }
        #endregion

        #region EnCOde 패킷 생성 
        /// <summary>
        /// The shorter overloads default to no type data and OperationNo 0, which leaves the
        /// operation-number field out of the packet.
        /// </summary>
        public byte[] EnCodePacket(ushort Code, string sendData)
        {
            return EnCodePacket(Code, sendData, null);
        }

        public byte[] EnCodePacket(ushort Code, string sendData, string[] typeData)
        {
            return EnCodePacket(Code, sendData, typeData, 0);
        }


        public byte[] EnCodePacket(ushort Code,string sendData,string[] typeData,int OperationNo)
        {
            // The string travels as UTF-8 bytes tagged STRING_DATA, and the decoder turns them
            // back into text with BytesToString.
            byte[] Databyte = System.Text.UTF8Encoding.UTF8.GetBytes(sendData);
            return EnCodePacket(Code, Databyte, typeData, OperationNo, sydetro.Base.Socket.PacketDataType.STRING_DATA);
        }

        public byte[] EnCodePacket(ushort Code, string[] sendData)
        {
            return EnCodePacket(Code, sendData, null);
        }

        public byte[] EnCodePacket(ushort Code, string[] sendData, string[] typeData)
        {
            return EnCodePacket(Code, sendData, typeData, 0);
        }

        public byte[] EnCodePacket(ushort Code, string[] sendData, string[] typeData, int OperationNo)
        {
            // Each element is passed through ToEncodingSocketText and followed by
            // SOCKETDEFINE.spVar, then RemoveRight drops the trailing separator. Two elements thus
            // become encoded first, separator, encoded second. The decoder splits on the same
            // separator and applies ToDecodingSocketText to each piece.
            System.IO.StringWriter sw=new System.IO.StringWriter();
            for (int i = 0; i < sendData.Length; i++)
            {
                sw.Write(sendData[i].ToEncodingSocketText() + SOCKETDEFINE.spVar);
            }
            byte[] Data = System.Text.UTF8Encoding.UTF8.GetBytes(sw.ToString().RemoveRight(SOCKETDEFINE.spVar));
            return EnCodePacket(Code, Data, typeData, OperationNo, sydetro.Base.Socket.PacketDataType.STRING_ARRAY_DATA);
        }


        public byte[] EnCodePacket(ushort Code, byte[] sendData)
        {
            return EnCodePacket(Code, sendData, null);
        }

        public byte[] EnCodePacket(ushort Code, byte[] sendData, string[] typeData)
        {
            // Raw bytes are tagged BYTES_DATA, which the decoder leaves in Data.Byte without
            // further interpretation.
            return EnCodePacket(Code, sendData, typeData, 0, sydetro.Base.Socket.PacketDataType.BYTES_DATA);
        }

        public byte[] EnCodePacket(ushort Code, byte[] sendData, string[] typeData, int OperationNo)
        {
            return EnCodePacket(Code, sendData, typeData, OperationNo, PacketDataType.BYTES_DATA);
        }

        public byte[] EnCodePacket(ushort Code, System.Data.DataTable sendData)
        {
            return EnCodePacket(Code, sendData, null);
        }

        public byte[] EnCodePacket(ushort Code, System.Data.DataTable sendData, string[] typeData)
        {
            return EnCodePacket(Code, sendData, typeData, 0);
        }

        public byte[] EnCodePacket(ushort Code, System.Data.DataTable sendData, string[] typeData, int OperationNo)
        {
            // The table is serialized by its ToBytes extension and tagged DATATABLE; the decoder
            // rebuilds it with ToDataTable.
            byte[] Data= sendData.ToBytes();
            return EnCodePacket(Code, Data, typeData, OperationNo, sydetro.Base.Socket.PacketDataType.DATATABLE);
        }

        public byte[] EnCodePacket(ushort Code, string FileName, string SaveFileName, long FileSize, System.DateTime CreateTime, System.DateTime ModifyTime, int OperationNo, string[] TypeData)
        {
            // Only file metadata is packed. The fields go into a FileDataInfo, which is serialized
            // as XML bytes and tagged FILE_DATA. The decoder rebuilds the FileDataInfo with
            // ToXMLStruct.
            sydetro.Base.Socket.FileDataInfo FileInfo = new sydetro.Base.Socket.FileDataInfo();
            FileInfo.FileName = FileName;
            FileInfo.SaveFileName = SaveFileName;
            FileInfo.FileSize = FileSize;
            FileInfo.CreateTime = CreateTime;
            FileInfo.ModifyTime = ModifyTime;
            byte[] Data=FileInfo.ToXMLBytes(false);
            return EnCodePacket(Code, Data, TypeData, OperationNo, sydetro.Base.Socket.PacketDataType.FILE_DATA);
        }


        /// <summary>
        /// For bytes already laid out as a hardware struct. They are tagged HW_COMM_DATA so the
        /// decoder rebuilds a HwCommStruct from them.
        /// </summary>
        public byte[] EnCodePacket_HwCommStruct_FromByte(ushort Code, byte[] sendData, string[] typeData = null,int OperationNo=0)
        {
            return EnCodePacket(Code, sendData, typeData, OperationNo, sydetro.Base.Socket.PacketDataType.HW_COMM_DATA);
        }

        public byte[] EnCodePacket(ushort Code, sydetro.Type.HwCommStruct sendData, string[] typeData = null, int OperationNo = 0 )
        {
            // The struct is serialized in FullMode, the same mode the decoder later passes to
            // FromBytes.
            sydetro.Type.ToByteResultALL result= sendData.ToBytes(sydetro.Type.CommWorkMode.FullMode);
            return EnCodePacket(Code, result.Result, typeData, OperationNo, sydetro.Base.Socket.PacketDataType.HW_COMM_DATA);
        }





        /// <summary>
        /// Central builder behind all overloads. For FENBEMEX it writes, in order: start marker (if
        /// SVRhaveStartEnd), option byte, DataType byte, Code, OperationNo (only if above zero),
        /// type-data length and bytes (only if non-empty), total packet length (2 or 4 bytes per
        /// SVR2ByteLen), payload, one checksum byte (if SVRhaveCRC), end marker. The two STX
        /// formats go to EnCodePacket3 and EnCodePacket6. Any other ClientPacketType returns null.
        /// </summary>
        public byte[] EnCodePacket(ushort Code, byte[] sendData, string[] typeData, int OperationNo, sydetro.Base.Socket.PacketDataType DataType)
        {
            byte[] PacketByte = null;

            // FENBEMEX is the flag-driven format whose layout is recorded in the option byte.
            if (this.Option.ClientPacketType == sydetro.Base.Socket.SocketPacket.FENBEMEX)
            {

                bool IsOperationNo = false;
                // An OperationNo of zero or less omits the 4-byte field, and the option byte
                // records whether the field is present.
                if (OperationNo > 0) IsOperationNo = true;


                bool IsTypeData = false;
                byte[] TypeDataBytes = null;
                // Type data becomes one separator-joined, escaped UTF-8 string, the same scheme
                // the string-array payload uses. If the joined text trims to empty, no type
                // section is written.
                if (typeData != null && typeData.Length > 0)
                {
                    System.IO.StringWriter sw = new System.IO.StringWriter();
                    for (int i = 0; i < typeData.Length; i++)
                    {
                        sw.Write(typeData[i].ToEncodingSocketText());
                        sw.Write(SOCKETDEFINE.spVar);
                    }
                    string TypeString = sw.ToString().RemoveRight(SOCKETDEFINE.spVar).Trim();
                    if (TypeString != "")
                    {
                        TypeDataBytes = System.Text.UTF8Encoding.UTF8.GetBytes(TypeString);
                        IsTypeData = true;
                    }
                }




                // Security runs before compression, so the decoder must decompress first and then
                // decode. The security bit is set only when a handler actually returned bytes.
                bool isUseSecurity = false;
                if (sendData != null && Option.useSecurity == true)
                {
                    if (this.OnSecurityWork != null)
                    {
                        sydetro.Base.Socket.SecurityWorkArgs e = new SecurityWorkArgs(PacketSecurityOrder.EncodeByte, sendData);
                        this.FireSecurityWork(e);
                        if (e.Result != null)
                        {
                            sendData = e.Result;
                            isUseSecurity = true;
                        }
                    }
                }


                bool isUseCompress = false;
                // Compression needs Option.useCompress and a payload of at least
                // PacketCompressLength bytes. It is still skipped when start/end markers,
                // operation number, checksum, type data, big-endian order and 2-byte length are
                // all off, so such packets go uncompressed.
                if (sendData != null && sendData.Length >= this.PacketCompressLength && Option.useCompress == true)
                {
                    if (this.Option.SVRhaveStartEnd == false && IsOperationNo == false && this.Option.SVRhaveCRC == false && IsTypeData == false && this.Option.SVRBigEndian == false && this.Option.SVR2ByteLen == false)
                    {

                    }
                    else
                    {
                        // The decoder reverses this with Decompress when bit 2 of the option byte
                        // is set.
                        sendData = sendData.Compress();
                        isUseCompress = true;
                    }
                }




                int DataLength = 0;
                if (sendData != null) DataLength = sendData.Length;

               
                ushort TypeDataLength = 0;
                if (IsTypeData)
                {
                    TypeDataLength = (ushort)TypeDataBytes.Length;                 
                }

              
                // GetPacketLength must get the same flags as MakeOption and the writes below, or
                // the buffer size and the bytes written disagree. Example: markers and checksum
                // on, no operation number or type data, 4-byte length, 10-byte payload. That gives
                // 1+1+1+2+4+10+1+1 = 21.
                int PacketLength = this.GetPacketLength(this.Option.SVRhaveStartEnd, IsOperationNo, DataLength, this.Option.SVRhaveCRC, TypeDataLength,  Option.SVR2ByteLen, isUseCompress);
                PacketByte = new byte[PacketLength];

                // SwitchVar is the slot for each single-byte field and index the running write
                // position. CRC sums the header bytes; its low byte becomes the checksum.
                int SwitchVar = 0;
                int index = 0;
                int CRC = 0;

                if (this.Option.SVRhaveStartEnd == true)
                {
                    SwitchVar = index;
                    PacketByte[SwitchVar] = SOCKETDEFINE.PacketStartVar;
                    if (this.Option.SVRhaveCRC == true) CRC += PacketByte[SwitchVar];
                    index++;
                }
                SwitchVar = index;
                // The option byte sits right after the optional start marker, which is where
                // GetPacketBytes and DeCodePacket look for it.
                PacketByte[SwitchVar] = this.MakeOption(this.Option.SVRhaveStartEnd, IsOperationNo, this.Option.SVRhaveCRC, IsTypeData, this.Option.SVRBigEndian, this.Option.SVR2ByteLen, isUseCompress, isUseSecurity);
                if (this.Option.SVRhaveCRC == true) CRC += PacketByte[SwitchVar];
                index++;

                SwitchVar = index;
                PacketByte[SwitchVar] = (byte)DataType;
                if (this.Option.SVRhaveCRC == true) CRC += PacketByte[SwitchVar];
                index++;

                // Code, OperationNo, the type-data length and the packet length all go through
                // Add, which follows SVRBigEndian and adds their bytes to CRC.
                this.Add(PacketByte, Code, ref index, ref CRC, this.Option.SVRBigEndian);



                if (IsOperationNo == true)
                {
                    this.Add(PacketByte, OperationNo, ref index, ref CRC, this.Option.SVRBigEndian);
                }

                if (IsTypeData == true)
                {
                    this.Add(PacketByte, TypeDataLength, ref index, ref CRC, this.Option.SVRBigEndian);
                    // Array.Copy does not touch CRC, so the type bytes are summed separately to
                    // keep the decoder's header checksum in step.
                    System.Array.Copy(TypeDataBytes, 0, PacketByte, index, TypeDataLength);
                    {
                        index += TypeDataLength;
                        for (int i = 0; i < TypeDataBytes.Length; i++) { CRC += TypeDataBytes[i]; }
                    }
                }



             
                // The length field holds the total packet size from GetPacketLength, not the
                // payload size. With SVR2ByteLen the value is cast to ushort.
                if(this.Option.SVR2ByteLen)
                {
                    this.Add(PacketByte, (ushort)PacketLength, ref index, ref CRC,this.Option.SVRBigEndian);
                }else{
                    this.Add(PacketByte, PacketLength, ref index, ref CRC, this.Option.SVRBigEndian);
                }
               

                if (sendData != null)
                {
                    // The payload is copied without adding to CRC. The one-byte checksum covers
                    // only the header bytes up to and including the length field, and the decoder
                    // sums the same bytes.
                    System.Array.Copy(sendData, 0, PacketByte, index, DataLength);
                    index += DataLength;
                }

                if (this.Option.SVRhaveCRC == true)
                {
                    // Only the low 8 bits of the byte sum are kept; a sum of 0x1A3 is written as
                    // 0xA3.
                    PacketByte[index] = (byte)(CRC & 0xFF);
                    index += 1;
                }
                if (this.Option.SVRhaveStartEnd == true) PacketByte[index++] = SOCKETDEFINE.PacketEndVar;
            }

            else if (this.Option.ClientPacketType == sydetro.Base.Socket.SocketPacket.STXLengthCodeDataCrc16ETX)
            {
                PacketByte = this.EnCodePacket3(Code, sendData, OperationNo, typeData);
            }

            else if (this.Option.ClientPacketType == sydetro.Base.Socket.SocketPacket.LongSTXCodeLengthDataCrc16ETX)
            {
                PacketByte = this.EnCodePacket6(Code, sendData, OperationNo, typeData);
            }

            return PacketByte;

        }

        /// <summary>
        /// Adds up the field sizes in the order the builder writes them. That is 1 for a start
        /// marker, 1 option byte, 1 type byte, 2 for Code, and 4 for OperationNo if present. Then
        /// come 2 plus the type bytes if typeDataLength is above zero, 2 or 4 for the length field,
        /// and the payload. Last are 1 checksum byte and 1 end marker when enabled.
        /// isPacketCompress does not change the count, since pureDataLength is already the
        /// compressed size.
        /// </summary>
        private int GetPacketLength(bool haveStartEnd, bool haveOperNo, int pureDataLength, bool haveFooterCRC, int typeDataLength, bool s2ByteLen, bool isPacketCompress)
        {
            int Total = 0;
            if (haveStartEnd == true) Total += Marshal.SizeOf(typeof(byte));
            Total += Marshal.SizeOf(typeof(byte));
            Total += Marshal.SizeOf(typeof(byte));
            Total += Marshal.SizeOf(typeof(ushort));
            if (haveOperNo == true) Total += Marshal.SizeOf(typeof(int));
            if (typeDataLength > 0)
            {
                Total += Marshal.SizeOf(typeof(ushort));
                Total += typeDataLength;
            }

            if (s2ByteLen == true)
            {
                Total += Marshal.SizeOf(typeof(ushort));
            }
            else
            {
                Total += Marshal.SizeOf(typeof(int));
            }
            Total += pureDataLength;

            if (haveFooterCRC == true) Total += Marshal.SizeOf(typeof(byte));
            if (haveStartEnd == true) Total += Marshal.SizeOf(typeof(byte));
            return Total;
        }

        #endregion


        #region DeCode 관련
        /// <summary>
        /// Parses one complete packet, as cut by GetPacketBytes, into a PACKET. All fields start at
        /// empty defaults, so an error return carries Error, ErrorMessage and whatever was filled
        /// before the failing check. The STX paths return early with the error state copied from
        /// the HWPACKET.
        /// </summary>
        public sydetro.Base.Socket.PACKET DeCodePacket(byte[] packetByte)
        {
 
            sydetro.Base.Socket.PACKET packet=new sydetro.Base.Socket.PACKET();
            packet.FullPacket = packetByte;

            packet.Code=0;
            packet.OperationNo = 0;
            packet.pureDataLength = 0;
            packet.PacketLength = 0;

            packet.Data = new PACKETDATA();
            packet.Data.Byte = null;
            packet.Data.StringArray = null;
            packet.Data.String = "";
            packet.Data.FileInfo = null;
            packet.Data.DataTable = null;

            packet.TypeData = null;
            packet.Error = false;
            packet.OptionByte = 0;
            packet.ErrorMessage = "";
            packet.isSystemPacket = false;
            int CRC = 0;

           
            byte optionByte = 0;
            // LengthData is a bare length prefix followed by that many payload bytes. The prefix
            // is a ushort or int per SVR2ByteLen, in SVRBigEndian order. There is no code, type or
            // checksum.
            if (this.Option.ClientPacketType == sydetro.Base.Socket.SocketPacket.LengthData)
            {
                int index = 0;
                int LengthTypeSize = 0;
                
                if (this.Option.SVR2ByteLen == true)
                {
                    LengthTypeSize = Marshal.SizeOf(typeof(ushort));
                    ushort PacketLength = 0;
                    this.Read(packetByte, ref PacketLength, ref index, ref CRC, this.Option.SVRBigEndian);
                    packet.pureDataLength = PacketLength;
                }
                else
                {
                    LengthTypeSize = Marshal.SizeOf(typeof(int));
                    this.Read(packetByte, ref packet._pureDataLength, ref index, ref CRC, this.Option.SVRBigEndian);
                }
                // PacketLength counts the prefix too: a 4-byte prefix holding 10 gives 14.
                packet.PacketLength = LengthTypeSize + packet.pureDataLength;
                // Rejects a negative length, or one longer than the bytes after the prefix, before
                // allocating.
                if (packet.pureDataLength < 0 || packet.pureDataLength > packetByte.Length - index)
                {
                    packet.Error = true;
                    packet.ErrorMessage = "Packet Length Not Match";
                    return packet;
                }
                packet.Data.Byte = new byte[packet.pureDataLength];
                System.Array.Copy(packetByte, index, packet.Data.Byte, 0, packet.Data.Byte.Length);
                index += packet.pureDataLength;
                try
                {
                    // The payload is also offered as text. A failed conversion is swallowed,
                    // leaving String empty while Byte still holds the data.
                    packet.Data.String = packet.Data.Byte.BytesToString(false);
                }
                catch { };


            }
            else if (this.Option.ClientPacketType == sydetro.Base.Socket.SocketPacket.STXLengthCodeDataCrc16ETX)
            {
                // The short STX frame is decoded into an HWPACKET whose fields are copied across.
                // These frames have no type byte, so on success PacketType comes back as
                // BYTES_DATA.
                sydetro.Type.HWPACKET pac = this.DeCodePacket3(packetByte);
                packet.PacketLength = pac.PacketLen;
                packet.Data = pac.Data;
                packet.Code = pac.Code;
                packet.OperationNo = pac.OperationNo;
                packet.pureDataLength = pac.DataLen;
                packet.Error = pac.AnyError;
                packet.ErrorMessage = pac.ErrorMessage;
                packet.PacketType = pac.PacketType;
                packet.CrcByte = pac.CRC;


                if (packet.Error == true)
                {
                  
                }

                return packet;
            }

            else if (this.Option.ClientPacketType == sydetro.Base.Socket.SocketPacket.LongSTXCodeLengthDataCrc16ETX)
            {
                // Same copying for the long-marker frame decoded by DeCodePacket6.
                sydetro.Type.HWPACKET pac = this.DeCodePacket6(packetByte);
                packet.PacketLength = pac.PacketLen;
                packet.Data = pac.Data;
                packet.Code = pac.Code;
                packet.OperationNo = pac.OperationNo;
                packet.pureDataLength = pac.DataLen;
                packet.Error = pac.AnyError;
                packet.ErrorMessage = pac.ErrorMessage;
                packet.PacketType = pac.PacketType;
                packet.CrcByte = pac.CRC;


                if (packet.Error == true)
                {

                }

                return packet;
            }

            else
            {

                // Flag-driven format: the layout flags come from the packet's own option byte, not
                // from Option.
                bool haveStartEnd = false;
                bool haveOperNo = false;
                bool haveCRC = false;
                bool haveType = false;
                bool revByte = false;
                bool s2ByteLen = false;
                bool isPacketCompress = false;
                bool isPacketSecuity = false;





                // The option byte is at index 1 when the packet begins with the start marker,
                // otherwise at index 0.
                if (packetByte[0] == SOCKETDEFINE.PacketStartVar)
                {
                    optionByte = packetByte[1];
                }
                else
                {
                    optionByte = packetByte[0];
                }
                packet.OptionByte = optionByte;

                bool result = this.ReadOption(optionByte, ref haveStartEnd, ref haveOperNo, ref haveCRC, ref haveType, ref revByte,ref s2ByteLen, ref isPacketCompress, ref isPacketSecuity);
                if (result != true)
                {
                    packet.Error = true;
                    packet.ErrorMessage = "Packet Option CRC Error";
                    return packet;
                }



                // i walks the header in the order the encoder wrote it, summing each header byte
                // into CRC.
                int i = 0;

                if (haveStartEnd == true)
                {
                    CRC += packetByte[i];
                    if (packetByte[i++] != SOCKETDEFINE.PacketStartVar)
                    {
                        packet.Error = true;
                        packet.ErrorMessage = "Packet Start Const Not Match";
                        return packet;
                    }
                }





                // Steps over the option byte, already read above, but still adds it to the
                // checksum as the encoder did.
                CRC += packetByte[i];
                i++;

                packet.PacketType = (PacketDataType)packetByte[i];
                CRC += packetByte[i];
                i++;

                // Code and the numeric fields after it use the byte order recorded in the option
                // byte (revByte).
                this.Read(packetByte, ref packet._Code, ref i, ref CRC, revByte);

    

                if (haveOperNo == true) this.Read(packetByte, ref packet._OperationNo, ref i, ref CRC, revByte);

              

                if (haveType == true)
                {
                    ushort TypeDataLength=0;
                    this.Read(packetByte, ref TypeDataLength, ref i, ref CRC, revByte);


                    // Stops the copy when the stated type length runs past the end of the buffer.
                    if (TypeDataLength > packetByte.Length - i)
                    {
                        packet.Error = true;
                        packet.ErrorMessage = "Packet Length Not Match";
                        return packet;
                    }
                    packet.TypeDataLength = TypeDataLength;
                    byte[] TypeDataBytes = new byte[TypeDataLength];
                    System.Array.Copy(packetByte, i, TypeDataBytes, 0, TypeDataBytes.Length);
                    packet.TypeDataBytes = TypeDataBytes;
                    i += TypeDataLength;
                    {
                        for (int j = 0; j < TypeDataBytes.Length; j++) { CRC += TypeDataBytes[j]; }
                    }

                    string TypeDataString = System.Text.UTF8Encoding.UTF8.GetString(TypeDataBytes);

                    // Type data is split on spVar and each piece unescaped, mirroring how the
                    // encoder joined it.
                    packet.TypeData = ExtensionString.Split(TypeDataString, SOCKETDEFINE.spVar);
                    for (int j = 0; j < packet.TypeData.Length; j++)
                    {
                        packet.TypeData[j] = packet.TypeData[j].ToDecodingSocketText();
                    }
                }
                

                // The length field read here is the total packet length written by the encoder.
                if(s2ByteLen==true)
                {
                    ushort s2byteLen = 0;
                    this.Read(packetByte, ref s2byteLen, ref i, ref CRC, revByte);
                    packet.PacketLength = s2byteLen;

                }
                else
                {
                    this.Read(packetByte, ref packet._PacketLength, ref i, ref CRC, revByte);

                }


                // vl counts the bytes after the payload: one for the checksum and one for the end
                // marker. The payload is total minus header minus trailer. Example: total 21,
                // header i = 9 (marker, option, type, 2 code, 4 length), vl = 2, giving 10.
                int vl = 0;



                if (haveCRC == true) vl++;
                if (haveStartEnd == true) vl++;


                packet.pureDataLength = packet.PacketLength - i - vl;
                // A negative result, or one running past the buffer, means the length field and
                // the buffer disagree.
                if (packet.pureDataLength < 0 || packet.pureDataLength > packetByte.Length - i - vl)
                {
                    packet.Error = true;
                    packet.ErrorMessage = "Packet Length Not Match";
                    return packet;
                }
                packet.Data.Byte = new byte[packet.pureDataLength];
                System.Array.Copy(packetByte, i, packet.Data.Byte, 0, packet.Data.Byte.Length);
                i += packet.pureDataLength;


                if (haveCRC == true)
                {
                    // The checksum byte must equal the low byte of the header sum accumulated
                    // since the first byte.
                    if (packetByte[i++] != (byte)(CRC & 0xFF))
                    {
                        packet.Error = true;
                        packet.ErrorMessage = "Packet CRC Not Match";
                        return packet;
                    }
                }



                if (haveStartEnd == true)
                {
                    if (packetByte[i++] != SOCKETDEFINE.PacketEndVar)
                    {
                        packet.Error = true;
                        packet.ErrorMessage = "Packet End Const Not Match";
                        return packet;
                    }
                }





                // Decompression comes first because the encoder compressed after the security
                // step. A decompress failure is swallowed and leaves the bytes as received.
                if (isPacketCompress == true)
                {
                    try
                    {
                        packet.Data.Byte = packet.Data.Byte.Decompress();
                    }
                    catch { }
                }

                // Security decoding needs a subscribed OnSecurityWork handler. Without one, or if
                // it returns null, Data.Byte stays as received.
                if (isPacketSecuity == true)
                {
                    if (this.OnSecurityWork != null)
                    {
                        sydetro.Base.Socket.SecurityWorkArgs e = new SecurityWorkArgs(PacketSecurityOrder.DecodeByte, packet.Data.Byte);
                        this.FireSecurityWork(e);
                        if (e.Result != null)
                        {
                            try
                            {
                                packet.Data.Byte = e.Result;
                            }
                            catch { }
                        }
                    }
                }

                // Codes above 30000 are flagged as system packets; 30000 itself is not.
                if (packet.Code > 30000)
                {
                    packet.isSystemPacket = true;
                }


                // The payload is interpreted according to the DataType byte the encoder wrote.
                // BYTES_DATA keeps only Data.Byte.
                if (packet.PacketType == sydetro.Base.Socket.PacketDataType.FILE_DATA)
                {
                    packet.Data.FileInfo = (FileDataInfo)packet.Data.Byte.ToXMLStruct(typeof(FileDataInfo));
                }
                else if (packet.PacketType == PacketDataType.STRING_ARRAY_DATA)
                {
                    string ReadData = packet.Data.Byte.BytesToString(false);
                    packet.Data.StringArray = ExtensionString.Split(ReadData, SOCKETDEFINE.spVar);
                    for (int j = 0; j < packet.Data.StringArray.Length; j++)
                    {
                        packet.Data.StringArray[j] = packet.Data.StringArray[j].ToDecodingSocketText();
                    }
                }
                else if (packet.PacketType == PacketDataType.STRING_DATA)
                {
                    packet.Data.String = packet.Data.Byte.BytesToString(false);
                }
                else if (packet.PacketType == PacketDataType.BYTES_DATA)
                {
                }
                else if (packet.PacketType == PacketDataType.DATATABLE)
                {
                    packet.Data.DataTable = packet.Data.Byte.ToDataTable();
                }
                else if(packet.PacketType == PacketDataType.HW_COMM_DATA)
                {
                   
                    // An empty HW_COMM_DATA payload leaves HwCommData unset.
                    if (packet.Data.Byte.Length > 0)
                    {

                        // With COMMDEFINE.UseStructHeader the concrete struct type is resolved at
                        // run time. The header's StructID and Version are passed to
                        // OnDefaultTypeTrans, which sets TargetType, and a new instance of that
                        // type is created and cast to HwCommStruct. Otherwise a plain HwCommStruct
                        // is used.
                        if (sydetro.Type.COMMDEFINE.UseStructHeader == true)
                        {
                            sydetro.Base.Extension.ByteControl _ByteControl = new sydetro.Base.Extension.ByteControl(packet.Data.Byte, sydetro.Type.COMMDEFINE.HwBigEndian, true);
                            sydetro.Type.HeaderFromByteResult headerResult = sydetro.Type.COMMDEFINE.HeaderFromByte(_ByteControl);

                            sydetro.Type.COMMDEFINE.DefaultTypeTransArgs e = new sydetro.Type.COMMDEFINE.DefaultTypeTransArgs(null,iasm.PGMINFO.ProgramID,(ushort)headerResult.Header.Get("StructID").ToInteger(),headerResult.Header.Get("Version").ToInteger(), null);
                            sydetro.Type.COMMDEFINE.OnDefaultTypeTrans(e);
                            
                
                            object obj = iasm.Convert.GetNewObject(e.TargetType);

                            packet.Data.HwCommData = (sydetro.Type.HwCommStruct)obj;

                            if (packet.Data.HwCommData == null)
                            {
                                
                            }
                        }
                        else
                        {
                            packet.Data.HwCommData = new sydetro.Type.HwCommStruct();
                        }


                        // A null struct means no type was resolved. A modal error dialog is shown
                        // on the calling thread, and the bytes stay in Data.Byte undecoded.
                        if (packet.Data.HwCommData == null)
                        {
                            System.Windows.Forms.MessageBox.Show("해석할수 없는 HwCommData 입니다. DefaultTypeTrans이벤트가 처리되지 않았습니다. Devworker로 자동화 구조체를 배포하세요", "개발오류", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                        }
                        else
                        {
                          // FromBytes reads the payload in FullMode, matching the encoder's
                          // ToBytes call.
                          packet.Data.HwCommData.FromBytes(sydetro.Type.CommWorkMode.FullMode, packet.Data.Byte);
                        }
                    }

                }

            }

            
            // Every check passed, so the flag-driven and LengthData paths end with the error state
            // cleared.
            packet.ErrorMessage = "";
            packet.Error = false;

            return packet;
        }






        #endregion


        #region Packet 분리 처리 [[[[[ 서비스 전용 ]]]]]
        /// <summary>
        /// Cuts one packet out of a receive buffer holding DataTotalLength valid bytes, starting at
        /// Start. On success Packet holds a full packet and Start moves past it. If the bytes end
        /// early, isPacketTruncated is set and Packet holds everything from the packet's start to
        /// DataTotalLength. isError 1 marks a bad start or option byte. isError 2 marks an
        /// impossible length or, in the STX variants, an exception while reading.
        /// </summary>
        public GetPacketResult GetPacketBytes(byte[] data, ref int Start,int DataTotalLength)
        {

            GetPacketResult result = new GetPacketResult();
            result.isPacketTruncated = false;
            result.Packet = null;
            result.TruncatedSize = 0;
            result.isError = 0;


            int BeginStart = Start;
            int PacketLength = 0;

            if (this.Option.ClientPacketType == SocketPacket.LengthData)
            {
                // index only collects the byte sum from Read here; Start itself advances past the
                // prefix.
                int index = 0;
                int LengthTypeSize = 0;                
                
                int PureDataLength = 0;


                if (this.Option.SVR2ByteLen == true)
                {
                    LengthTypeSize = Marshal.SizeOf(typeof(ushort));
                    // Not even the prefix has arrived yet, so everything from BeginStart is
                    // returned as a partial packet.
                    if (Start + LengthTypeSize > DataTotalLength)
                    {
                        result.isPacketTruncated = true;
                        result.TruncatedSize = DataTotalLength - BeginStart;
                        result.Packet = new byte[result.TruncatedSize];
                        System.Array.Copy(data, BeginStart, result.Packet, 0, result.TruncatedSize);
                        return result;
                    }

                    ushort PacketLength2Byte = 0;
                    this.Read(data, ref PacketLength2Byte, ref Start, ref index, this.Option.SVRBigEndian);
                    PureDataLength = PacketLength2Byte;
                }
                else
                {
                    LengthTypeSize = Marshal.SizeOf(typeof(int));
                    if (Start + LengthTypeSize > DataTotalLength)
                    {
                        result.isPacketTruncated = true;
                        result.TruncatedSize = DataTotalLength - BeginStart;
                        result.Packet = new byte[result.TruncatedSize];
                        System.Array.Copy(data, BeginStart, result.Packet, 0, result.TruncatedSize);
                        return result;
                    }

                    this.Read(data, ref PureDataLength, ref Start, ref index, this.Option.SVRBigEndian);
                }

                // A zero or negative payload length is reported as isError 2 rather than waiting
                // for more data.
                if (PureDataLength <= 0)
                {
                    result.isError = 2;
                    return result;
                }
                PacketLength = LengthTypeSize + PureDataLength;
                if (PacketLength <= 0)
                {
                    result.isError = 2;
                    return result;
                }
                // Compared with the bytes available from BeginStart: a 2-byte prefix holding 100
                // needs 102 bytes present.
                if (PacketLength > DataTotalLength - BeginStart)
                {
                    result.isPacketTruncated = true;
                    result.TruncatedSize = DataTotalLength - BeginStart;
                    result.Packet = new byte[result.TruncatedSize];
                    System.Array.Copy(data, BeginStart, result.Packet, 0, result.TruncatedSize);
                    return result;
                }
            }

            else if (this.Option.ClientPacketType == SocketPacket.STXLengthCodeDataCrc16ETX)
            {

                return this.GetPacketBytes3(data, ref Start, DataTotalLength);
            }

            else if (this.Option.ClientPacketType == SocketPacket.LongSTXCodeLengthDataCrc16ETX)
            {

                return this.GetPacketBytes6(data, ref Start, DataTotalLength);
            }

            else
            {
                // Flag-driven format: the option byte is peeked first, one byte later when a start
                // marker leads.
                byte optionByte = 0;

                if (data[Start] == SOCKETDEFINE.PacketStartVar)
                {
                    // A start marker with nothing after it: fewer than 2 bytes are available, so
                    // the option byte can't be read yet.
                    if (Start + 1 > DataTotalLength - 1)
                    {
                        result.isPacketTruncated = true;
                        result.TruncatedSize = DataTotalLength - BeginStart;
                        result.Packet = new byte[result.TruncatedSize];
                        System.Array.Copy(data, BeginStart, result.Packet, 0, result.TruncatedSize);
                        return result;
                    }

                    optionByte = data[Start + 1];
                }
                else
                {
                    optionByte = data[Start];
                }



                int CRC = 0;
                bool haveStartEnd = false;
                bool haveOperNo = false;
                bool haveCRC = false;
                bool haveType = false;
                bool revByte = false;
                bool s2ByteLen = false;
                bool isPacketCompress = false;
                bool isPacketSecuity = false;


                bool result2 = this.ReadOption(optionByte, ref haveStartEnd, ref haveOperNo, ref haveCRC, ref haveType, ref revByte, ref s2ByteLen, ref isPacketCompress, ref isPacketSecuity);
                if (result2 != true)
                {
                    result.isError = 1;
                    return result;
                }



                // The header is walked from the packet start. Option, type and Code bytes, and the
                // operation number when its flag is set, are skipped by size without being read.
                Start = BeginStart;
                if (haveStartEnd == true)
                {
                    Start = Start + 1;
                }

                Start = Start + 1;
                Start = Start + 1;
                Start = Start + Marshal.SizeOf(typeof(ushort));
                if (haveOperNo == true) Start = Start + Marshal.SizeOf(typeof(int));

                // The type section is the one header part that must be read to know how far to
                // skip, so its 2-byte length must be available first.
                if (haveType == true)
                {
                    if (Start + Marshal.SizeOf(typeof(ushort)) > DataTotalLength)
                    {
                        result.isPacketTruncated = true;
                        result.TruncatedSize = DataTotalLength - BeginStart;
                        result.Packet = new byte[result.TruncatedSize];
                        System.Array.Copy(data, BeginStart, result.Packet, 0, result.TruncatedSize);
                        return result;
                    }

                    ushort TypeDataLength = 0;
                    this.Read(data, ref TypeDataLength, ref Start, ref CRC, revByte);
                    Start = Start + TypeDataLength;
                }

                int LengthTypeSize = Marshal.SizeOf(typeof(int));
                if (s2ByteLen == true)
                {
                    LengthTypeSize = Marshal.SizeOf(typeof(ushort));
                }

                // This check also catches the case where the skipped type bytes already ran past
                // the available data.
                if (Start + LengthTypeSize > DataTotalLength)
                {
                    result.isPacketTruncated = true;
                    result.TruncatedSize = DataTotalLength - BeginStart;
                    result.Packet = new byte[result.TruncatedSize];
                    System.Array.Copy(data, BeginStart, result.Packet, 0, result.TruncatedSize);
                    return result;
                }

                if (s2ByteLen == true)
                {
                    ushort s2byteLen = 0;
                    this.Read(data, ref s2byteLen, ref Start, ref CRC, revByte);
                    PacketLength = s2byteLen;
                }
                else
                {
                    this.Read(data, ref PacketLength, ref Start, ref CRC, revByte);
                }

                int vl = 0;
                if (haveCRC == true) vl++;
                if (haveStartEnd == true) vl++;
                // The stated total must cover at least the header walked so far plus the checksum
                // and end-marker bytes. It must also keep BeginStart + PacketLength from
                // overflowing an int.
                if (PacketLength < (Start - BeginStart) + vl || PacketLength > int.MaxValue - BeginStart)
                {
                    result.isError = 2;
                    return result;
                }


                if (PacketLength <= 0)
                {
                    result.isError = 2;
                    return result;
                }

                // The packet is returned only when all of its declared bytes are present;
                // otherwise the partial bytes go back.
                if ((BeginStart + PacketLength) > DataTotalLength)
                {
                    result.isPacketTruncated = true;
                    result.TruncatedSize = DataTotalLength - BeginStart;
                    result.Packet = new byte[result.TruncatedSize];
                    System.Array.Copy(data, BeginStart, result.Packet, 0, result.TruncatedSize);
                    return result;
                }
            }

            // Shared success path for LengthData and the flag-driven format.
            result.Packet = new byte[PacketLength];
            System.Array.Copy(data, BeginStart, result.Packet, 0, PacketLength);
            Start = BeginStart + PacketLength;
            result.isPacketTruncated = false;
            result.TruncatedSize = 0;
            return result;

        }
        #endregion
        #region Add
        /// <summary>
        /// Writes Data's bytes at index, advancing it, and adds each byte to CRC. BitConverter
        /// yields host order, little-endian on common hardware, and revByte writes the bytes
        /// reversed. So 0x1234 comes out as 34 12, or 12 34 reversed, on a little-endian host.
        /// </summary>
        public void Add(byte[] source, ushort Data, ref int index, ref int CRC, bool revByte)
        {
            byte[] AddByte = System.BitConverter.GetBytes(Data);
            if (revByte == false)
            {
                for (int i = 0; i < AddByte.Length; i++)
                {
                    source[index++] = AddByte[i];
                    CRC += AddByte[i];
                }
            }
            else
            {
                for (int i = AddByte.Length - 1; i >= 0; i--)
                {

                    source[index++] = AddByte[i];
                    CRC += AddByte[i];

                }
            }


        }

        /// <summary>
        /// Same pattern as the ushort overload for 8-byte values.
        /// </summary>
        public void Add(byte[] source, long Data, ref int index, ref int CRC, bool revByte)
        {
            byte[] AddByte = System.BitConverter.GetBytes(Data);
            if (revByte == false)
            {
                for (int i = 0; i < AddByte.Length; i++)
                {
                    source[index++] = AddByte[i];
                    CRC += AddByte[i];
                }
            }
            else
            {
                for (int i = AddByte.Length - 1; i >= 0; i--)
                {
                    source[index++] = AddByte[i];
                    CRC += AddByte[i];
                }
            }


        }

        /// <summary>
        /// Single byte, so no byte order applies; it is still counted in CRC.
        /// </summary>
        public void Add(byte[] source, byte Data, ref int index, ref int CRC)
        {
            source[index++] = Data;
            CRC += Data;
        }

        /// <summary>
        /// Copies an array, reversed end to end when revByte is set. The STX encoders pass false
        /// for payloads so data keeps its order.
        /// </summary>
        public void Add(byte[] source, byte[] Data, ref int index, ref int CRC, bool revByte)
        {
            if (revByte == false)
            {
                for (int i = 0; i < Data.Length; i++)
                {
                    source[index++] = Data[i];
                    CRC += Data[i];
                }
            }
            else
            {
                for (int i = Data.Length - 1; i >= 0; i--)
                {
                    source[index++] = Data[i];
                    CRC += Data[i];
                }
            }


        }

        /// <summary>
        /// Four-byte variant, used for OperationNo, the 4-byte length field, and the long format's
        /// Code and length.
        /// </summary>
        public void Add(byte[] source, int Data, ref int index, ref int CRC, bool revByte)
        {
            byte[] AddByte = System.BitConverter.GetBytes(Data);
            if (revByte == false)
            {
                for (int i = 0; i < AddByte.Length; i++)
                {
                    source[index++] = AddByte[i];
                    CRC += AddByte[i];
                }
            }
            else
            {
                for (int i = AddByte.Length - 1; i >= 0; i--)
                {
                    source[index++] = AddByte[i];
                    CRC += AddByte[i];
                }
            }



        }
        #endregion
        #region Read

        public void Read(byte[] source, ref float Data, ref int index, ref int CRC, bool revByte)
        {
            // Reads sizeof(float) bytes into a scratch buffer, filling it from the end when
            // revByte is set so the reversal done by Add is undone before conversion. index
            // advances and each byte is added to CRC. source must hold the bytes, or the array
            // access throws IndexOutOfRangeException.
            int GetSize = Marshal.SizeOf<float>(Data);
            byte[] ReadData = new byte[GetSize];

          
            if (revByte == false)
            {
                for (int i = 0; i < ReadData.Length; i++)
                {
                    ReadData[i] = source[index++];
                    CRC += ReadData[i];
                }
            }
            else
            {
                for (int i = ReadData.Length - 1; i >= 0; i--)
                {
                    ReadData[i] = source[index++];
                    CRC += ReadData[i];
                }
            }

            Data = BitConverter.ToSingle(ReadData, 0);
        }


        public void Read(byte[] source, ref ushort Data, ref int index, ref int CRC, bool revByte)
        {
            // Two-byte variant of the same read pattern.
            int GetSize = Marshal.SizeOf<ushort>(Data);
            byte[] ReadData = new byte[GetSize];
            if (revByte == false)
            {
                for (int i = 0; i < ReadData.Length; i++)
                {
                    ReadData[i] = source[index++];
                    CRC += ReadData[i];
                }
            }
            else
            {
                for (int i = ReadData.Length - 1; i >= 0; i--)
                {
                    ReadData[i] = source[index++];
                    CRC += ReadData[i];
                }
            }

            Data = BitConverter.ToUInt16(ReadData, 0);
        }

        public void Read(byte[] source, ref long Data, ref int index, ref int CRC, bool revByte)
        {
            // Eight-byte variant; DeCodePacket6 and GetPacketBytes6 read the long-format markers
            // with it.
            int GetSize = Marshal.SizeOf<long>(Data);
            byte[] ReadData = new byte[GetSize];


            if (revByte == false)
            {
                for (int i = 0; i < ReadData.Length; i++)
                {
                    ReadData[i] = source[index++];
                    CRC += ReadData[i];
                }
            }
            else
            {
                for (int i = ReadData.Length - 1; i >= 0; i--)
                {
                    ReadData[i] = source[index++];
                    CRC += ReadData[i];
                }
            }


            Data = BitConverter.ToInt64(ReadData, 0);
        }

        public void Read(byte[] source, ref int Data, ref int index, ref int CRC, bool revByte)
        {
            // Four-byte variant for the long format's Code and length, OperationNo and 4-byte
            // length fields.
            int GetSize = Marshal.SizeOf<int>(Data);
            byte[] ReadData = new byte[GetSize];

          
            if (revByte == false)
            {
                for (int i = 0; i < ReadData.Length; i++)
                {
                    ReadData[i] = source[index++];
                    CRC += ReadData[i];
                }
            }
            else
            {
                for (int i = ReadData.Length - 1; i >= 0; i--)
                {
                    ReadData[i] = source[index++];
                    CRC += ReadData[i];
                }
            }

            Data = BitConverter.ToInt32(ReadData, 0);
        }



        public void Read(byte[] source, ref byte[] Data, ref int index, ref int CRC, bool revByte)
        {
            // Reads as many bytes as Data already holds, so the caller sizes the array first, as
            // DeCodePacket3 does with the payload length. Data is then replaced by a new array.
            int GetSize = Data.Length;
            byte[] ReadData = new byte[GetSize];

            if (revByte == false)
            {
                for (int i = 0; i < ReadData.Length; i++)
                {
                    ReadData[i] = source[index++];
                    CRC += ReadData[i];
                }
            }
            else
            {
                for (int i = ReadData.Length - 1; i >= 0; i--)
                {
                    ReadData[i] = source[index++];
                    CRC += ReadData[i];
                }
            }


            Data = ReadData;
        }

        public void Read(byte[] source, ref byte Data, ref int index, ref int CRC)
        {
            // Reads one byte, advancing index and adding it to CRC.
            Data = source[index++];
            CRC += Data;
        }
        #endregion
        #region Option 관련

        /// <summary>
        /// Packs the eight layout flags into one byte. The bits are 128 markers, 64 checksum, 32
        /// reversed byte order, 16 two-byte length, 8 operation number, 4 type data, 2 compressed
        /// and 1 security. Markers, checksum and compression give 128+64+2 = 194.
        /// </summary>
        public byte MakeOption(bool haveStartEnd, bool haveOperNo, bool haveCRC, bool haveType, bool revByte,bool s2ByteLen, bool isPacketCompress, bool isPacketSecuity)
        {
            byte Data = 0;

            int count = 0;
            if (haveStartEnd == true)
            {
                Data = (byte)((int)Data | 128);
                count++;
            }

            if (haveCRC == true)
            {
                Data = (byte)((int)Data | 64);
                count++;
            }

            if (revByte == true)
            {
                Data = (byte)((int)Data | 32);
                count++;
            }

            if (s2ByteLen == true)
            {
                Data = (byte)((int)Data | 16);
                count++;
            }

            if (haveOperNo == true)
            {
                Data = (byte)((int)Data | 8);
                count++;
            }

            if (haveType == true)
            {
                Data = (byte)((int)Data | 4);
                count++;
            }

            if (isPacketCompress == true)
            {
                Data = (byte)((int)Data | 2);
                count++;
            }

            if (isPacketSecuity == true)
            {
                Data = (byte)((int)Data | 1);
                count++;
            }


            return Data;
        }

        /// <summary>
        /// Inverse of MakeOption. Each of the eight bits sets its ref flag, every flag is assigned
        /// either way, and any byte value is accepted, so it returns true for every input.
        /// </summary>
        public bool ReadOption(byte optionByte, ref bool haveStartEnd, ref bool haveOperNo, ref bool haveCRC,  ref bool haveType, ref bool revByte, ref bool s2ByteLen, ref bool isPacketCompress, ref bool isPacketSecuity)
        {
            bool result = false;

            int count = 0;


            int headStart = optionByte & 128;
            int headCRC = optionByte & 64;
            int headRev = optionByte & 32;
            int headS2ByteLen = optionByte & 16;

            int headerOperNo = optionByte & 8;
            int headerType = optionByte & 4;
            int headerPacketCompress = optionByte & 2;
            int headerPacketSecuity = optionByte & 1;



            if (headStart > 0)
            {
                haveStartEnd = true;
                count++;
            }
            else
            {
                haveStartEnd = false;
            }


            if (headCRC > 0)
            {
                haveCRC = true;
                count++;
            }
            else
            {
                haveCRC = false;
            }

            if (headRev > 0)
            {
                revByte = true;
                count++;
            }
            else
            {
                revByte = false;
            }

            if (headS2ByteLen > 0)
            {
                s2ByteLen = true;
                count++;
            }
            else
            {
                s2ByteLen = false;
            }

            if (headerOperNo > 0)
            {
                haveOperNo = true;
                count++;
            }
            else
            {
                haveOperNo = false;
            }


            if (headerType > 0)
            {
                haveType = true;
                count++;
            }
            else
            {
                haveType = false;
            }

            if (headerPacketCompress > 0)
            {
                isPacketCompress = true;
                count++;
            }
            else
            {
                isPacketCompress = false;
            }
            if (headerPacketSecuity > 0)
            {
                isPacketSecuity = true;
                count++;
            }
            else
            {
                isPacketSecuity = false;
            }


            result = true;

            return result;
        }
        #endregion



        #region DevWorker ==> EASY 버전 관련 즉 STX_LEN_COMM2

        /// <summary>
        /// Short STX format: optional 1-byte start marker, 2-byte payload length, 2-byte Code,
        /// payload, optional 2-byte CRC-16, optional end marker. Length and Code follow
        /// SVRBigEndian. packetOptionLen is 4 for length and Code, plus 2 for the markers and 2 for
        /// the CRC; a 10-byte payload with both gives 18 bytes.
        /// </summary>
        public byte[] EnCodePacket3(ushort Code, byte[] Data, int OperationNo = 0, string[] typeData = null, ushort DestID = 0, PacketDataType DataType = PacketDataType.BYTES_DATA)
        {

            int DataLength = 0;
            if (Data != null) DataLength = Data.Length;

            int revIndex = 0;
            int CRC = 0;
            int Total = 0;
            byte[] PacketByte = null;

            int packetOptionLen = 4;
            if (this.Option.SVRhaveStartEnd == true) packetOptionLen += 2;
            if (this.Option.SVRhaveCRC == true) packetOptionLen += 2;

            Total = DataLength + packetOptionLen;
            PacketByte = new byte[Total];

            if (this.Option.SVRhaveStartEnd == true) this.Add(PacketByte, SOCKETDEFINE.PacketStartVar, ref revIndex, ref CRC);

            // The length field is a ushort, so the payload must stay within 65535 bytes to read
            // back correctly.
            this.Add(PacketByte, (ushort)DataLength, ref revIndex, ref CRC, this.Option.SVRBigEndian);
            this.Add(PacketByte, Code, ref revIndex, ref CRC, this.Option.SVRBigEndian);
            // The payload is copied unreversed; only the length and Code follow SVRBigEndian.
            if (Data != null) this.Add(PacketByte, Data, ref revIndex, ref CRC, false);


            if (this.Option.SVRhaveCRC == true)
            {

                if (this.crc16citt == null) this.crc16citt = new sydetro.Base.Extension.Crc16Ccitt(SOCKETDEFINE.CRC16_CCITT_INIT, SOCKETDEFINE.CRC16_CCITT_XOR, SOCKETDEFINE.CRC16_CCITT_POLY);
                // The CRC-16 covers every byte before it: length, Code and payload (4 +
                // DataLength), plus the start marker when present. With markers and 10 data bytes
                // that is bytes 0 through 14.
                int crc16CheckRange = 4;
                if (Option.SVRhaveStartEnd == true)
                {
                    crc16CheckRange++;
                }
                else
                {

                }

                ushort Cr = this.crc16citt.ComputeChecksum(PacketByte, 0, DataLength + crc16CheckRange);

                this.Add(PacketByte, Cr, ref revIndex, ref CRC, this.Option.SVRBigEndian);
            }






            if (this.Option.SVRhaveStartEnd == true) this.Add(PacketByte, SOCKETDEFINE.PacketEndVar, ref revIndex, ref CRC);
            return PacketByte;

        }

        /// <summary>
        /// Parses a short-format frame. AnyError starts true and is cleared only at the end, so
        /// every early return reports failure, with ErrorType naming the first check that failed.
        /// With CheckMatchs false the marker and CRC fields are still consumed, but their values
        /// are not compared.
        /// </summary>
        public sydetro.Type.HWPACKET DeCodePacket3(byte[] source, bool CheckMatchs = true)
        {
            sydetro.Type.HWPACKET result = default(sydetro.Type.HWPACKET);
            result._Data = new PACKETDATA();
            result.FullPacket = source;

            result.AnyError = true;
            result.ErrorType = sydetro.Type.pErrorType.None;



            int CRC = sydetro.Type.COMMDEFINE.CRCSTART;
            int revIndex = 0;
            byte startByte = 0;




            if (this.Option.SVRhaveStartEnd == true)
            {
                this.Read(source, ref startByte, ref revIndex, ref CRC);
                if (CheckMatchs == true)
                {
                    if (startByte != SOCKETDEFINE.PacketStartVar)
                    {
                        result.ErrorType = sydetro.Type.pErrorType.STX_Not_Match;
                        return result;
                    }
                }
            }


            // Needs more than two bytes before the length is read.
            if (source.Length <= 2)
            {
                result.ErrorType = sydetro.Type.pErrorType.Packet_Too_Small;
                return result;
            }



            ushort dataLength = 0;
            this.Read(source, ref dataLength, ref revIndex, ref CRC, this.Option.SVRBigEndian);


            int packetOptionLen = 4;
            if (this.Option.SVRhaveStartEnd == true) packetOptionLen += 2;
            if (this.Option.SVRhaveCRC == true) packetOptionLen += 2;



            // TotalLen counts the whole frame, while PacketLen and DataLen both hold the payload
            // length.
            ushort packetLength = (ushort)(dataLength + packetOptionLen);
            ushort pureDataLength = dataLength;

            // Rejects a declared payload that does not fit in the buffer after the length field
            // and the 2-byte Code.
            if (pureDataLength > source.Length - revIndex - 2)
            {
                result.ErrorType = sydetro.Type.pErrorType.Packet_Too_Small;
                return result;
            }

            result.TotalLen = packetLength;
            result.PacketLen = dataLength;
            result.DataLen = pureDataLength;

            ushort code = 0;
            this.Read(source, ref code, ref revIndex, ref CRC, this.Option.SVRBigEndian);

            try
            {
                result.Code = code;
            }
            catch
            {
                result.ErrorType = sydetro.Type.pErrorType.UnKwownCode;
                return result;
            }


            if (pureDataLength > 0)
            {
                byte[] Data = new byte[pureDataLength];
                this.Read(source, ref Data, ref revIndex, ref CRC, false);
                result.Data.Byte = Data;

            }
            else
            {
                result.Data.Byte = new byte[0];
            }
            result.PacketType = PacketDataType.BYTES_DATA;





            if (this.Option.SVRhaveCRC == true)
            {
                ushort st = 0;
                this.Read(source, ref st, ref revIndex, ref CRC, this.Option.SVRBigEndian);
                // The CRC is also kept as the two raw bytes from the buffer, alongside the
                // converted value compared below.
                result.CRC = new byte[] { source[revIndex - 2], source[revIndex - 1] };


                if (CheckMatchs == true)
                {
                    if (crc16citt == null) this.crc16citt = new sydetro.Base.Extension.Crc16Ccitt(SOCKETDEFINE.CRC16_CCITT_INIT, SOCKETDEFINE.CRC16_CCITT_XOR, SOCKETDEFINE.CRC16_CCITT_POLY);

                    int crc16CheckRange = 4;
                    if (Option.SVRhaveStartEnd == true)
                    {
                        crc16CheckRange++;
                    }
                    else
                    {

                    }
                    // Recomputed over the same range the encoder used, from index 0 through the
                    // end of the payload.
                    ushort Cr = this.crc16citt.ComputeChecksum(source, 0, pureDataLength + crc16CheckRange);

                    if (st != Cr)
                    {
                        result.ErrorType = sydetro.Type.pErrorType.CRC_Error;
                        return result;
                    }
                }
            }





            if (this.Option.SVRhaveStartEnd == true)
            {

                byte st = 0;
                this.Read(source, ref st, ref revIndex, ref CRC);
                if (CheckMatchs == true)
                {
                    if (st != SOCKETDEFINE.PacketEndVar)
                    {
                        result.ErrorType = sydetro.Type.pErrorType.ETX_Not_Match;
                        return result;
                    }
                }

            }






            result.AnyError = false;

            return result;

        }




        /// <summary>
        /// Short-format splitter. It needs the start marker (when SVRhaveStartEnd) and the 2-byte
        /// length to size the frame. A different first byte gives isError 1, and any exception
        /// while reading gives isError 2.
        /// </summary>
        public GetPacketResult GetPacketBytes3(byte[] source, ref int index, int DataTotalLength)
        {
            GetPacketResult result = new GetPacketResult();
            result.isPacketTruncated = false;
            result.Packet = null;
            result.TruncatedSize = 0;
            result.isError = 0;



            try
            {

                int CRC2 = 0;
                int BeginStart = index;

                if (this.Option.SVRhaveStartEnd == true)
                {
                    if (source[BeginStart] == SOCKETDEFINE.PacketStartVar)
                    {
                        // The marker plus 2 length bytes, 3 bytes in all, must be present before
                        // the length can be read.
                        if (BeginStart + 3 > DataTotalLength)
                        {
                            result.isPacketTruncated = true;
                            result.TruncatedSize = DataTotalLength - BeginStart;
                            result.Packet = new byte[result.TruncatedSize];
                            System.Array.Copy(source, BeginStart, result.Packet, 0, result.TruncatedSize);
                            return result;
                        }
                    }
                    else
                    {
                        result.isError = 1;
                        return result;
                    }

                    index++;
                }
                else
                {

                    // Without markers the first two bytes are the length, so two must be present.
                    if (BeginStart + 2 > DataTotalLength)
                    {
                        result.isPacketTruncated = true;
                        result.TruncatedSize = DataTotalLength - BeginStart;
                        result.Packet = new byte[result.TruncatedSize];
                        System.Array.Copy(source, BeginStart, result.Packet, 0, result.TruncatedSize);
                        return result;
                    }

                }


                ushort PacketDataLength = 0;
                this.Read(source, ref PacketDataLength, ref index, ref CRC2, this.Option.SVRBigEndian);


                int packetOptionLen = 4;
                if (this.Option.SVRhaveStartEnd == true) packetOptionLen += 2;
                if (this.Option.SVRhaveCRC == true) packetOptionLen += 2;


                // Frame size is the payload plus 4, plus 2 for markers and 2 for the CRC: 10 + 8 =
                // 18.
                int PacketLength = PacketDataLength + packetOptionLen;




                if ((BeginStart + PacketLength) > DataTotalLength)
                {
                    result.isPacketTruncated = true;
                    result.TruncatedSize = DataTotalLength - BeginStart;
                    result.Packet = new byte[result.TruncatedSize];
                    System.Array.Copy(source, BeginStart, result.Packet, 0, result.TruncatedSize);
                    return result;
                }


                result.Packet = new byte[PacketLength];
                System.Array.Copy(source, BeginStart, result.Packet, 0, PacketLength);

                index = BeginStart + PacketLength;
                result.isPacketTruncated = false;
                result.TruncatedSize = 0;
            }
            catch (Exception)
            {
                result.isError = 2;
            }
            return result;

        }

        #endregion





        #region Long포멧

        /// <summary>
        /// Long format: 8-byte start marker, Code widened to 4 bytes, 4-byte payload length,
        /// payload, optional 2-byte CRC-16, optional 8-byte end marker. The base size of 16 is 8 +
        /// 4 + 4. A 10-byte payload with both options gives 10 + 16 + 8 + 2 = 36.
        /// </summary>
        public byte[] EnCodePacket6(ushort Code, byte[] Data, int OperationNo = 0, string[] typeData = null, ushort DestID = 0, PacketDataType DataType = PacketDataType.BYTES_DATA)
        {

            int DataLength = 0;
            if (Data != null) DataLength = Data.Length;

            int revIndex = 0;
            int CRC = 0;
            int Total = 0;
            byte[] PacketByte = null;

            int packetOptionLen = 16;
            if (this.Option.SVRhaveStartEnd == true) packetOptionLen += 8;
            if (this.Option.SVRhaveCRC == true) packetOptionLen += 2;

            Total = DataLength + packetOptionLen;
            PacketByte = new byte[Total];


            // Written in host order even when SVRhaveStartEnd is off; only the end marker depends
            // on that flag.
            this.Add(PacketByte, SOCKETDEFINE.LongPacketStartVar, ref revIndex, ref CRC, false);


            this.Add(PacketByte, (int)Code, ref revIndex, ref CRC, this.Option.SVRBigEndian);
            this.Add(PacketByte, (int)DataLength, ref revIndex, ref CRC, this.Option.SVRBigEndian);
            if (Data != null) this.Add(PacketByte, Data, ref revIndex, ref CRC, false);


            if (this.Option.SVRhaveCRC == true)
            {

                if (this.crc16citt == null) this.crc16citt = new sydetro.Base.Extension.Crc16Ccitt(SOCKETDEFINE.CRC16_CCITT_INIT, SOCKETDEFINE.CRC16_CCITT_XOR, SOCKETDEFINE.CRC16_CCITT_POLY);
                // The CRC-16 covers the 16 header bytes and the payload, everything before the CRC
                // field.
                int crc16CheckRange = 16;

                ushort Cr = this.crc16citt.ComputeChecksum(PacketByte, 0, DataLength + crc16CheckRange);

                this.Add(PacketByte, Cr, ref revIndex, ref CRC, this.Option.SVRBigEndian);
            }






            if(Option.SVRhaveStartEnd==true) this.Add(PacketByte, SOCKETDEFINE.LongPacketEndVar, ref revIndex, ref CRC, false);


            return PacketByte;

        }

        /// <summary>
        /// Long-format counterpart of DeCodePacket3, with the same AnyError and CheckMatchs rules.
        /// The start marker is always expected.
        /// </summary>
        public sydetro.Type.HWPACKET DeCodePacket6(byte[] source, bool CheckMatchs = true)
        {
            sydetro.Type.HWPACKET result = default(sydetro.Type.HWPACKET);
            result._Data = new PACKETDATA();
            result.FullPacket = source;

            result.AnyError = true;
            result.ErrorType = sydetro.Type.pErrorType.None;



            int CRC = sydetro.Type.COMMDEFINE.CRCSTART;
            int revIndex = 0;


            
            long str = 0;
            this.Read(source,ref str, ref revIndex, ref CRC,false);
            if (CheckMatchs == true)
            {
                if (str != SOCKETDEFINE.LongPacketStartVar)
                {
                    result.ErrorType = sydetro.Type.pErrorType.STX_Not_Match;
                    return result;
                }
            }


            // A frame needs at least the 16-byte header.
            if (source.Length < 16)
            {
                result.ErrorType = sydetro.Type.pErrorType.Packet_Too_Small;
                return result;
            }


            int code = 0;
            this.Read(source, ref code, ref revIndex, ref CRC, this.Option.SVRBigEndian);


            int dataLength = 0;
            this.Read(source, ref dataLength, ref revIndex, ref CRC, this.Option.SVRBigEndian);

            


            int packetOptionLen = 16;
            if (this.Option.SVRhaveStartEnd == true) packetOptionLen += 8;
            if (this.Option.SVRhaveCRC == true) packetOptionLen += 2;



            int packetLength = (dataLength + packetOptionLen);
            int pureDataLength = dataLength;

            // A negative or oversized payload length stops the parse before allocating.
            if (pureDataLength < 0 || pureDataLength > source.Length - revIndex)
            {
                result.ErrorType = sydetro.Type.pErrorType.Packet_Too_Small;
                return result;
            }

            result.TotalLen = packetLength;
            result.PacketLen = dataLength;
            result.DataLen = pureDataLength;

           

            try
            {
                // Code travels as a 4-byte int but is stored as a ushort.
                result.Code = (ushort)code;
            }
            catch
            {
                result.ErrorType = sydetro.Type.pErrorType.UnKwownCode;
                return result;
            }


            if (pureDataLength > 0)
            {
                byte[] Data = new byte[pureDataLength];
                this.Read(source, ref Data, ref revIndex, ref CRC, false);
                result.Data.Byte = Data;

            }
            else
            {
                result.Data.Byte = new byte[0];
            }
            result.PacketType = PacketDataType.BYTES_DATA;





            if (this.Option.SVRhaveCRC == true)
            {
                ushort st = 0;
                this.Read(source, ref st, ref revIndex, ref CRC, this.Option.SVRBigEndian);
                result.CRC = new byte[] { source[revIndex - 2], source[revIndex - 1] };


                if (CheckMatchs == true)
                {
                    if (crc16citt == null) this.crc16citt = new sydetro.Base.Extension.Crc16Ccitt(SOCKETDEFINE.CRC16_CCITT_INIT, SOCKETDEFINE.CRC16_CCITT_XOR, SOCKETDEFINE.CRC16_CCITT_POLY);

                    int crc16CheckRange = 16;
                  
                    ushort Cr = this.crc16citt.ComputeChecksum(source, 0, pureDataLength + crc16CheckRange);

                    if (st != Cr)
                    {
                        result.ErrorType = sydetro.Type.pErrorType.CRC_Error;
                        return result;
                    }
                }
            }





            // The end marker is read as 8 bytes in host order.
            if (this.Option.SVRhaveStartEnd == true)
            {

                long st = 0;
                this.Read(source, ref st, ref revIndex, ref CRC,false);
                if (CheckMatchs == true)
                {
                    if (st != SOCKETDEFINE.LongPacketEndVar)
                    {
                        result.ErrorType = sydetro.Type.pErrorType.ETX_Not_Match;
                        return result;
                    }
                }

            }






            result.AnyError = false;

            return result;

        }




        /// <summary>
        /// Long-format splitter. It waits until the 16-byte header is present and checks the 8-byte
        /// start marker, giving isError 1 if it is wrong. It then reads Code and length and returns
        /// the frame once the payload and the optional trailer bytes are all available.
        /// </summary>
        public GetPacketResult GetPacketBytes6(byte[] source, ref int index, int DataTotalLength)
        {
            GetPacketResult result = new GetPacketResult();
            result.isPacketTruncated = false;
            result.Packet = null;
            result.TruncatedSize = 0;
            result.isError = 0;
            int CRC2 = 0;



            int BeginStart = index;
            try
            {
                if (BeginStart + 16 > DataTotalLength)
                {
                    result.isPacketTruncated = true;
                    result.TruncatedSize = DataTotalLength - BeginStart;
                    result.Packet = new byte[result.TruncatedSize];
                    System.Array.Copy(source, BeginStart, result.Packet, 0, result.TruncatedSize);
                    return result;
                }


                long st = 0;
                this.Read(source, ref st, ref index, ref CRC2, false);

                if (st != SOCKETDEFINE.LongPacketStartVar)
                {
                    result.isError = 1;
                    return result;
                }



                int code = 0;
                this.Read(source, ref code, ref index, ref CRC2, this.Option.SVRBigEndian);

                int dataLength=0;
                this.Read(source, ref dataLength, ref index, ref CRC2, this.Option.SVRBigEndian);


                int packetOptionLen = 16;
                if (this.Option.SVRhaveStartEnd == true) packetOptionLen += 8;
                if (this.Option.SVRhaveCRC == true) packetOptionLen += 2;


                // A negative length, or one so large that BeginStart + PacketLength would overflow
                // an int, gives isError 2.
                if (dataLength < 0 || dataLength > int.MaxValue - packetOptionLen - BeginStart)
                {
                    result.isError = 2;
                    return result;
                }
                int PacketLength =(int) ((int)dataLength + packetOptionLen);




                if ((BeginStart + PacketLength) > DataTotalLength)
                {
                    result.isPacketTruncated = true;
                    result.TruncatedSize = DataTotalLength - BeginStart;
                    result.Packet = new byte[result.TruncatedSize];
                    System.Array.Copy(source, BeginStart, result.Packet, 0, result.TruncatedSize);
                    return result;
                }


                result.Packet = new byte[PacketLength];
                System.Array.Copy(source, BeginStart, result.Packet, 0, PacketLength);

                // index moves just past the returned frame, ready for the next call.
                index = BeginStart + PacketLength;
                result.isPacketTruncated = false;
                result.TruncatedSize = 0;
            }
            catch (Exception)
            {
                result.isError = 2;
            }
            return result;

        }
        #endregion

    }
}
