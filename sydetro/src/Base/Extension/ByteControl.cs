/*
 * Packs values into a byte buffer and reads them back, keeping one cursor and a running byte sum
 * (CRC) for both writing and reading. Each call picks one of three stores: a BinaryWriter or
 * BinaryReader over a MemoryStream when that stream exists, a growable List<byte> when it exists,
 * or else the ByteData array addressed by index. Multi-byte values follow the BigEndian flag, so a
 * reader must call the Read methods in the same order and with the same flag as the writer's Add
 * calls. Array-path reads also keep their raw bytes in LastReadBytes; the MDF_* readers pair those
 * bytes with each decoded field and merge the results into MDFBYTES, where later blocks look
 * earlier fields up by group and name. MDF_IDBLOCK has to run first because the other block
 * readers take the format version from its stored entry, and those readers move index to offsets
 * read from pointer fields.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.IO;
using System.Runtime.InteropServices;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using sydetro.Type;

namespace sydetro.Base.Extension
{
    /// <summary>
    /// Byte배열을 처리하기 위한 객체, NetWorkByte의 Byte전송을 용이하게 하기 위한 명령들
    /// </summary>
    public class ByteControl
    {
        /// <summary>
        /// Byte배열의 길이
        /// </summary>
        public int ByteLength;
        /// <summary>
        /// Byte 배열의 검색 인덱스
        /// </summary>
        public int index
        {
            // While the stream exists the cursor is the stream position, so reads and writes
            // through the stream and through this property share one position. With the list the
            // cursor is the count written, and setting it back drops the bytes written after it.
            get
            {
                if (mm != null)    //WorkingMode == BW
                {
                    return (int)mm.Position;
                }
                else if (BYTES != null)
                    return BYTES.Count;
                else
                    return _index;
            }
            // Example of the list case: with 10 bytes written, setting index to 6 removes the last
            // 4, and a value above Count makes RemoveRange throw ArgumentOutOfRangeException.
            set
            {
                if (mm != null)    //WorkingMode == BW
                {
                    mm.Position = value;
                }
                else if (BYTES != null)
                    BYTES.RemoveRange(value, BYTES.Count - value);
                else
                    _index = value;
            }
        }

        /// <summary>
        /// Stream and list modes return a new array holding everything written. In array mode,
        /// fixed memory returns only the first index bytes, while any other array mode returns
        /// ByteData itself, including the unused zero tail of a fixed-length buffer.
        /// </summary>
        public byte[] ResultBytes
        {
            get
            {
                if (mm != null)    //WorkingMode == BW
                {
                    return mm.ToArray();
                }
                else if (BYTES != null)
                {
                    return BYTES.ToArray();
                }
                else if (WWMode == WorkingMode.useFixedMemory)
                {
                    // With the default 10240-byte fixed buffer and 37 bytes written, index is 37
                    // and exactly 37 bytes are copied out.
                    byte[] buff = new byte[index];
                    Buffer.BlockCopy(ByteData, 0, buff, 0, buff.Length);
                    return buff;
                }
                else
                    return ByteData;
            }
        }

        /// <summary>
        /// Builds a new array laid out as front + body + footer, and skips a null or empty front or
        /// footer. Example: a 2-byte front, a 5-byte body and a 1-byte footer give 8 bytes, with
        /// the body at offset 2 and the footer at offset 7.
        /// </summary>
        public byte[] GetResult(byte[] addFront = null, byte[] addFooter =null)
        {
            byte[] Data = ResultBytes;
            // The length comes from a second read of ResultBytes, which matches Data as long as
            // nothing is written between the two reads.
            int totalLength = ResultBytes.Length;

            if (addFront != null && addFront.Length>0)
                totalLength += addFront.Length;

            if (addFooter != null && addFooter.Length > 0)
                totalLength += addFooter.Length;

            byte[] result= new byte[totalLength];
            int startIndex = 0;

            if (addFront != null && addFront.Length>0)
            {
                Buffer.BlockCopy(addFront, 0, result, startIndex, addFront.Length);
                startIndex += addFront.Length;
            }

	        Buffer.BlockCopy(Data, 0, result, startIndex, Data.Length);
            startIndex += Data.Length;

            if (addFooter != null && addFooter.Length > 0)
            {
                Buffer.BlockCopy(addFooter, 0, result, startIndex, addFooter.Length);
                startIndex += addFooter.Length;
            }

	        return result;
        }

        private byte[] _LastReadBytes = null;
        /// <summary>
        /// Most numeric reads set this only on the ByteData path. ReadString, ReadCommFloat1,
        /// ReadIP, ReadMacAddress and ReadDateAn set it on every path, and writes never touch it.
        /// </summary>
        public byte[] LastReadBytes
        {
            get
            {
                return _LastReadBytes;
            }
        }

        /// <summary>
        /// The constructors read WWMode, and so do later calls: ResultBytes, the three-argument
        /// InitByteControl, which can then set up a BinaryReader, and the block-copy shortcut that
        /// the Add overloads take when UseCRC is false.
        /// </summary>
        public enum WorkingMode { useList, useBinaryWriteReader, useFixedMemory }
        /// <summary>
        /// Byte 배열을 관리하기위한 방법으로 기본은 UseList이고 BW는 BinaryWrite를 이용하여 처리하는 방식으로 속도 개선을 목적으로 했으나 큰 차이가 없다.
        /// </summary>
        public WorkingMode WWMode = WorkingMode.useList;
        /// <summary>
        /// Only the CapNoLimit constructor reads this, and only in fixed-memory mode. Changing it
        /// after construction does not resize ByteData.
        /// </summary>
        public int FixMemoryLength = 10240;
        /// <summary>
        /// 변수 단위가 Byte가 기본이나 Int, UShort, Ushort, float, double 등일 경우 엔디안 방식
        /// </summary>
        public bool BigEndian = false;
        /// <summary>
        /// Byte 합계, 사용하지 않으면 파트사이드에서 항상 0
        /// </summary>
        public int CRC = 0;

        /// <summary>
        /// Byte 배열에서 사용하는 index 값
        /// </summary>
        public int _index = 0;
        /// <summary>
        /// Byte에 대한 직접적 배열 처리가 필요할 경우 사용할 공개용 배열
        /// </summary>
        public byte[] ByteData = null;
        /// <summary>
        /// Growable store used when the CapNoLimit constructor picks list mode. It is checked after
        /// the stream writer and, in the multi-byte Adds, after the fixed-memory shortcut, so when
        /// it exists those Adds append here instead of writing into ByteData.
        /// </summary>
        private List<byte> BYTES = null;

        /// <summary>
        /// Byte 배열 처리 객체가 읽기용일 경우 true, 쓰기용일 경우 false
        /// </summary>
        public bool isReadMode = false;

        /// <summary>
        /// The stream store is set up only for little-endian data with UseCRC off, because
        /// BinaryWriter and BinaryReader always use little-endian order and keep no byte sum. While
        /// mm exists, index is its Position.
        /// </summary>
        MemoryStream mm = null;
        BinaryWriter bw = null;
        BinaryReader br = null;

        /// <summary>
        /// UseCRC only decides whether the fixed-memory shortcut may block-copy; the list and array
        /// loops add every byte to CRC whatever its value. CRC is a plain int sum, nothing here
        /// sets it back to 0 after construction, and a sum past int.MaxValue wraps in the default
        /// unchecked context.
        /// </summary>
        public bool UseCRC = true;

        /// <summary>
        /// 마지막으로 MDF 파일 포맷을 처리하기 위해서 SortedList 형태로 변환하였다가 마지막에 bytearray로 변환하는 용도
        /// </summary>
        public SortedList<string, sydetro.Type.MDFByteData> MDFBYTES = new SortedList<string, sydetro.Type.MDFByteData>();

        /// <summary>
        /// 통신에서 참인 경우
        /// </summary>
        public sydetro.Type.BD_COMMINFO bdcommInfo = null;
        
        /// <summary>
        /// 새로운 Byte배열을 관리하기 위함이며, BigEndian 여부와 Byte배열의 길이가 무한대, CRC를 관리할지를 체크한다.
        /// </summary>
        /// <param name="m_BigEndian"></param>
        /// <param name="CapNoLimit"></param>
        /// <param name="useCRC"></param>
        public ByteControl(bool m_BigEndian, bool CapNoLimit, bool useCRC = true)
        {
            BigEndian = m_BigEndian;
            UseCRC = useCRC;

            // CapNoLimit asks for a store without a length set up front. In list mode each Add
            // appends to BYTES, so there is no upper bound apart from memory.
            if(CapNoLimit)
            {
                if (WWMode == WorkingMode.useBinaryWriteReader)
                {
                    // The stream store is used only when neither big-endian order nor a byte sum
                    // is needed; otherwise this mode falls back to the list.
                    if (BigEndian == false && useCRC == false)
                    {
                        mm = new System.IO.MemoryStream();
                        bw = new BinaryWriter(mm);

                    }
                    else
                    {
                        this.BYTES = new List<byte>();
                    }
                }
                else if(WWMode == WorkingMode.useFixedMemory)
                {
                    ByteLength = FixMemoryLength;
                    ByteData = new byte[FixMemoryLength];
                    
                }
                else
                {
                    this.BYTES = new List<byte>();
                }
            }
            else
            {
                
            }

            MDFBYTES = new SortedList<string, sydetro.Type.MDFByteData>();
        }

        /// <summary>
        /// 새로운 Byte배열을 관리하기 위함이며, BigEndian 여부와 Byte배열의 길이가 무한대, CRC를 관리할지를 체크한다.
        /// </summary>
        /// <param name="m_ByteLength"></param>
        /// <param name="m_BigEndian"></param>
        /// <param name="useCRC"></param>
        public ByteControl(int m_ByteLength, bool m_BigEndian, bool useCRC = true)
        {
            BigEndian = m_BigEndian;
            UseCRC = useCRC;

            // The stream store again needs little-endian order and no sum. Every other case below
            // allocates a zero-filled array of exactly m_ByteLength bytes with index 0.
            if (WWMode == WorkingMode.useBinaryWriteReader)
            {
                if (BigEndian == false && useCRC == false)
                {
                    mm = new System.IO.MemoryStream();
                    bw = new BinaryWriter(mm);

                }
                else
                {
                    ByteLength = m_ByteLength;
                    ByteData = new byte[ByteLength];
                }
            }
            else if (WWMode == WorkingMode.useFixedMemory)
            {
                ByteLength = m_ByteLength;
                ByteData = new byte[ByteLength];
            }
            else
            {
                // In list mode this is a fixed-length array, not a list. Adds past m_ByteLength
                // throw, and ResultBytes returns all m_ByteLength bytes even if fewer were
                // written.
                ByteLength = m_ByteLength;
                ByteData = new byte[ByteLength];
            }

            MDFBYTES = new SortedList<string, sydetro.Type.MDFByteData>();
        }

        /// <summary>
        /// Byte배열을 관리하기 위함. 기존 Byte배열을 통해서 해당 배열을 기준으로 뒤에 사용가능한 만큼의 Byte배열을 추가해서 전체 길이가 조정됨, BigEndian 여부
        /// </summary>
        /// <param name="t_SourceByte"></param>
        /// <param name="m_AddByteLength"></param>
        /// <param name="m_BigEndian"></param>
        public ByteControl(List<byte> t_SourceByte, int m_AddByteLength, bool m_BigEndian)
        {
            // Copies the source into a larger zeroed array and parks index at its end, so later
            // Adds append after the existing bytes. Example: a 10-byte source with m_AddByteLength
            // 6 gives a 16-byte ByteData at index 10, with room for one int and one ushort.
            byte[] m_SourceByte = t_SourceByte.ToArray();

            ByteLength = m_SourceByte.Length + m_AddByteLength;
            ByteData = new byte[ByteLength];
            Array.Copy(m_SourceByte, ByteData, m_SourceByte.Length);
            // BYTES and mm are still null at this point, so the property just sets _index.
            this.index = m_SourceByte.Length;
            this.BigEndian = m_BigEndian;
            MDFBYTES = new SortedList<string, sydetro.Type.MDFByteData>();
        }

        /// <summary>
        /// Byte배열을 관리하기 위함. 기존 Byte배열을 통해서 해당 배열을 기준으로 뒤에 사용가능한 만큼의 Byte배열을 추가해서 전체 길이가 조정됨, BigEndian 여부
        /// </summary>
        /// <param name="m_SourceByte"></param>
        /// <param name="m_AddByteLength"></param>
        /// <param name="m_BigEndian"></param>
        public ByteControl(byte[] m_SourceByte, int m_AddByteLength, bool m_BigEndian)
        {
            // Same layout as the List<byte> overload, without the ToArray step. UseCRC keeps its
            // default of true and WWMode is not consulted, so this instance always uses the array
            // path.
            ByteLength = m_SourceByte.Length + m_AddByteLength;
            ByteData = new byte[ByteLength];
            Array.Copy(m_SourceByte, ByteData, m_SourceByte.Length);
            this.index = m_SourceByte.Length;
            this.BigEndian = m_BigEndian;
            MDFBYTES = new SortedList<string, sydetro.Type.MDFByteData>();
        }

        /// <summary>
        /// Byte배열을 관리하기 위함. 기존 Byte배열을 통해서 해당 배열을 기준으로 목적에 따라서 읽기용 또는 쓰기용 객체를 설정함. BigEndian 여부
        /// </summary>
        /// <param name="m_SourceByte"></param>
        /// <param name="m_BigEndian"></param>
        /// <param name="useCRC"></param>
        public ByteControl(byte[] m_SourceByte, bool m_BigEndian, bool useCRC = true)
        {
            // UseCRC has to be set before the stream check below, which reads the parameter; the
            // field matters to the later Add calls.
            UseCRC = useCRC;
            // The two-argument call binds to the overload without the optional parameter, so it
            // does not recurse. It makes ByteData the caller's own array, not a copy, with index 0
            // and isReadMode set.
            InitByteControl(m_SourceByte, m_BigEndian);
            MDFBYTES = new SortedList<string, sydetro.Type.MDFByteData>();

            // With little-endian data and no CRC, the same array is also wrapped in a
            // MemoryStream. Reads then go through BinaryReader, and index follows the stream
            // Position.
            if (WWMode == WorkingMode.useBinaryWriteReader)
            {
                if (m_BigEndian == false && useCRC == false)
                {
                    mm = new System.IO.MemoryStream(m_SourceByte);
                    br = new BinaryReader(mm);
                }
            }
        }

        /// <summary>
        /// 해당 Byte배열에 대해서 관리할 준비
        /// </summary>
        /// <param name="m_SourceByte"></param>
        /// <param name="m_BigEndian"></param>
        /// <param name="useCRC"></param>
        public void InitByteControl(byte[] m_SourceByte, bool m_BigEndian, bool useCRC = true)
        {
            // Points an existing instance at new source bytes for reading. As in the constructor,
            // the call below binds to the two-argument overload, not to this one.
            UseCRC = useCRC;
            InitByteControl(m_SourceByte, m_BigEndian);
            MDFBYTES = new SortedList<string, sydetro.Type.MDFByteData>();

            // The stream reader is created only when WWMode is useBinaryWriteReader and the data
            // is little-endian without CRC. In all other cases reads use the ByteData array set
            // just above.
            if (WWMode == WorkingMode.useBinaryWriteReader)
            {
                if (m_BigEndian == false && useCRC == false)
                {
                    mm = new System.IO.MemoryStream(m_SourceByte);
                    br = new BinaryReader(mm);
                }
            }
        }

        /// <summary>
        /// 소스 Byte배열을 기준으로 ByteControl의 기본값을 재설정하고 읽기용으로 설정함
        /// </summary>
        /// <param name="m_SourceByte"></param>
        /// <param name="m_BigEndian"></param>
        public void InitByteControl(byte[] m_SourceByte, bool m_BigEndian)
        {
            // A null source gives ByteLength 0 and a null ByteData, so any later array read
            // throws.
            if (m_SourceByte != null)
            {
                ByteLength = m_SourceByte.Length;
            }
            else
            {
                ByteLength = 0;
            }
            ByteData = m_SourceByte;
            // The reset goes through the index property, so it acts on whatever store already
            // exists: with a stream it sets Position to 0, with a list it empties the list, and
            // only with neither does it set _index to 0.
            this.index = 0;
            this.isReadMode = true;
            this.BigEndian = m_BigEndian;
        }

        /// <summary>
        /// ByteControl 객체의 기본 소멸자로 Dispose를 구현된 객체만 Dispose하도록 조정한다.(기본값 BUG 방지)
        /// </summary>
        ~ByteControl()
        {
            // Runs only when the garbage collector finalizes the object, since nothing else here
            // releases these objects. The writer and reader are released before the MemoryStream
            // they wrap.
            if (bw != null)
            {
                bw.Dispose();
                bw = null;
            }
            if (br != null)
            {
                br.Dispose();
                br = null;
            }
            if (mm != null)
            {
                mm.Dispose();
                mm = null;
            }
        }

        #region [ Add Object ]

        /// <summary>
        /// CDateTime 형변환
        /// </summary>
        /// <param name="Data"></param>
        public void AddDateTime(DateTime Data)
        {
            // Writes the same 10-byte layout as Add(DateTime), and ReadDateTime reads it back.
            Add(Data);
        }

        /// <summary>
        /// yyyyMMdd HHmmss fffdayofweek
        /// </summary>
        /// <param name="Data"></param>
        public void Add(DateTime[] Data)
        {
            // Each element adds 10 bytes, so an array of 3 dates adds 30.
            for (int i = 0; i < Data.Length; i++)
                Add(Data[i]);
        }
        /// <summary>
        /// Writes five ushorts (10 bytes): the year, then month with day, hour with minute, second
        /// with day of week, and the millisecond. Each pair is joined as two two-digit strings and
        /// parsed back into one number, which is the layout ReadDateTime splits apart again.
        /// </summary>
        public void Add(DateTime Data)
        {
            Add((ushort)Data.Year);
            // Example, assuming two-digit padding: month 3 and day 7 give "0307", stored as 307.
            // The largest pair, 12 and 31, gives 1231, well inside a ushort.
            ushort t_ushort = (ExtensionNumber.ToZeroString(Data.Month.ToUShort(), 2) +
                              ExtensionNumber.ToZeroString(Data.Day.ToUShort(), 2)).ToUShort();
            Add(t_ushort);
            ushort t_ushort2 = (ExtensionNumber.ToZeroString(Data.Hour.ToUShort(), 2) +
                               ExtensionNumber.ToZeroString(Data.Minute.ToUShort(), 2)).ToUShort();
            Add(t_ushort2);

            // DayOfWeek counts from Sunday = 0, so second 9 on day 2 gives "0902", stored as 902.
            // The largest value, 5906, still fits a ushort.
            ushort t_ushort3 = (ExtensionNumber.ToZeroString(Data.Second.ToUShort(), 2) +
                               ExtensionNumber.ToZeroString(Data.DayOfWeek.ToUShort(), 2)).ToUShort();
            Add(t_ushort3);
            Add((ushort)Data.Millisecond);

        }

        /// <summary>
        /// Writes a date as ASCII digit codes: each decimal digit d becomes the hex text "3d",
        /// which is the ASCII code of that digit. The four year digits fill an int and the month
        /// and day fill a ushort each, 8 bytes in all, and ReadDateAn reads them back.
        /// </summary>
        public void AddDateAN(DateTime Data)
        {
            string yyyy = Data.Year.ToString();
            // Substring(3, 1) needs a year of at least four digits, and it throws
            // ArgumentOutOfRangeException for years below 1000.
            string Year = "3" + yyyy.Substring(0, 1) + "3" + yyyy.Substring(1, 1) + "3" + yyyy.Substring(2, 1) + "3" + yyyy.Substring(3, 1);
            int intYear = int.Parse(Year, System.Globalization.NumberStyles.AllowHexSpecifier);
            Add(intYear);

            string sTime = Data.Month.ToString("00");
            // Example: month 7 gives "07", then "3037", parsed as hex 0x3037 = 12343. On the
            // big-endian list or array path the bytes land as 0x30 0x37, which is the text "07".
            string aTime = "3" + sTime.Substring(0, 1) + "3" + sTime.Substring(1, 1);
            ushort ushortMonth = (ushort)int.Parse(aTime, System.Globalization.NumberStyles.AllowHexSpecifier);
            Add(ushortMonth);

            string sDttm = Data.Day.ToString("00");
            string aDttm = "3" + sDttm.Substring(0, 1) + "3" + sDttm.Substring(1, 1);
            ushort ushortDay = (ushort)int.Parse(aDttm, System.Globalization.NumberStyles.AllowHexSpecifier);
            Add(ushortDay);
        }

        /// <summary>
        /// Year(2), Month(1), Day(1), Hour(1), Minute(1), Second(1)
        /// </summary>
        /// <param name="Data"></param>
        public void AddDateAtmega(DateTime Data)
        {
            // Seven bytes: a ushort year, then month, day, hour, minute and second as single
            // bytes. ReadDateAtmega reads them in the same order.
            Add(Data.Year.ToUShort());
            Add((byte)Data.Month);
            Add((byte)Data.Day);
            Add((byte)Data.Hour);
            Add((byte)Data.Minute);
            Add((byte)Data.Second);
        }

        /// <summary>
        /// Year(2), Month(1), Day(1), Hour(1), Minute(1)
        /// </summary>
        /// <param name="Data"></param>
        public void AddDate6(DateTime Data)
        {
            // Six bytes with no seconds. ReadDate6 supplies second 0 when reading them back.
            Add(Data.Year.ToUShort());
            Add((byte)Data.Month);
            Add((byte)Data.Day);
            Add((byte)Data.Hour);
            Add((byte)Data.Minute);
        }

        /// <summary>
        /// Year(2), Month(1), Day(1), Hour(1), Minute(1), Second(1), Millisecond(2)
        /// </summary>
        /// <param name="Data"></param>
        public void AddDate9(DateTime Data)
        {
            // Nine bytes: the AddDateAtmega layout plus a ushort millisecond in the range 0-999.
            // ReadDate9 reads the same layout.
            Add(Data.Year.ToUShort());
            Add((byte)Data.Month);
            Add((byte)Data.Day);
            Add((byte)Data.Hour);
            Add((byte)Data.Minute);
            Add((byte)Data.Second);
            Add((ushort)Data.Millisecond);
        }

        /// <summary>
        /// local ip string
        /// </summary>
        /// <param name="ip"></param>
        /// <param name="adddot">구분기호</param>
        public void AddIP(string ip, string adddot = ".")
        {
            // Always writes four bytes. Missing parts stay "0" and parts after the fourth are
            // ignored, so "1.2" writes 1, 2, 0, 0.
            string ip1 = "0";
            string ip2 = "0";
            string ip3 = "0";
            string ip4 = "0";

            string[] ips = ip.Split(adddot);
            if (ips.Length > 0) ip1 = ips[0];
            if (ips.Length > 1) ip2 = ips[1];
            if (ips.Length > 2) ip3 = ips[2];
            if (ips.Length > 3) ip4 = ips[3];

            // Each part goes through ToInteger and a byte cast, which keeps only the low 8 bits in
            // the default unchecked context, so 300 becomes 44.
            Add((byte)ip1.ToInteger());
            Add((byte)ip2.ToInteger());
            Add((byte)ip3.ToInteger());
            Add((byte)ip4.ToInteger());
        }

        /// <summary>
        /// mac address string
        /// </summary>
        /// <param name="mac"></param>
        /// <param name="adddot">구분기호</param>
        public void AddMacAddress(string mac, string adddot = "-")
        {
            // Always writes six bytes, filled the same way as AddIP: parts that are not there
            // count as "0", and every part goes through ToInteger and a byte cast. The bytes
            // written therefore depend on how ToInteger reads each part.
            string m1 = "0";
            string m2 = "0";
            string m3 = "0";
            string m4 = "0";
            string m5 = "0";
            string m6 = "0";

            string[] macs = mac.Split(adddot);
            if (macs.Length > 0) m1 = macs[0];
            if (macs.Length > 1) m2 = macs[1];
            if (macs.Length > 2) m3 = macs[2];
            if (macs.Length > 3) m4 = macs[3];
            if (macs.Length > 4) m5 = macs[4];
            if (macs.Length > 5) m6 = macs[5];

            Add((byte)m1.ToInteger());
            Add((byte)m2.ToInteger());
            Add((byte)m3.ToInteger());
            Add((byte)m4.ToInteger());
            Add((byte)m5.ToInteger());
            Add((byte)m6.ToInteger());
        }
        /// <summary>
        /// Add Byte
        /// </summary>
        /// <param name="Data"></param>
        public void Add(byte Data)
        {
            // The stream path writes without touching CRC. On the array path, index++ past the end
            // of ByteData throws IndexOutOfRangeException before anything is stored.
            if (bw != null)
            {
                bw.Write(Data);
            }
            else if (BYTES != null)
            {
                BYTES.Add(Data);
                CRC += Data;
            }
            else
            {
                // Adds to CRC, like the multi-byte Adds.
                ByteData[index++] = Data;
                CRC += Data;
            }
        }

        /// <summary>
        /// Add Bool
        /// </summary>
        /// <param name="Data"></param>
        public void Add(bool Data)
        {
            // One byte per value. BinaryWriter.Write(bool) also writes a single byte, 1 for true
            // and 0 for false, while the other paths store Data.ToInteger() and add it to CRC.
            if (bw != null)
            {
                bw.Write(Data);
            }
            else if (BYTES != null)
            {
                BYTES.Add((byte)Data.ToInteger());
                CRC += Data.ToInteger();
            }
            else
            {
                ByteData[index++] = (byte)Data.ToInteger();
                CRC += Data.ToInteger();
            }
    
        }

        /// <summary>
        /// Add UShort
        /// </summary>
        /// <param name="Data"></param>
        public void Add(ushort Data)
        {
            // Writes 2 bytes in the order set by BigEndian. The stream path is always
            // little-endian and adds nothing to CRC.
            if (bw != null)
            {
                bw.Write(Data);
            }
            else
            {
                
                // BitConverter returns the bytes in host order, so on a little-endian host 0x1234
                // comes out as 0x34, 0x12.
                byte[] tmpByte = System.BitConverter.GetBytes(Data);

                // With fixed memory and no CRC, the value goes into ByteData at index in one block
                // copy, with no per-byte loop and no sum. The early return skips the loops below.
                if (UseCRC == false && WWMode == WorkingMode.useFixedMemory)
                {
                    if (BigEndian) tmpByte.Reverse();

                    Buffer.BlockCopy(tmpByte, 0, ByteData, index, tmpByte.Length);
                    index += tmpByte.Length;
                    return;
                }

                // Little-endian keeps BitConverter's order and big-endian walks it backwards, so
                // on a little-endian host 0x1234 is written 0x12, 0x34. Either way CRC grows by
                // 0x12 + 0x34 = 70.
                if (!BigEndian)
                {
                    for (int i = 0; i < tmpByte.Length; i++)
                    {
                        // Each byte goes to the list when it exists and into ByteData at index
                        // otherwise. A full fixed-length array therefore throws partway through a
                        // value, after the earlier bytes have been stored.
                        if (BYTES != null)
                        {
                            BYTES.Add(tmpByte[i]);
                        }
                        else
                        {
                            ByteData[index++] = tmpByte[i];
                        }
                        CRC += tmpByte[i];
                    }
                }
                else
                {
                    for (int i = tmpByte.Length - 1; i >= 0; i--)
                    {
                        if (BYTES != null)
                        {
                            BYTES.Add(tmpByte[i]);
                        }
                        else
                        {
                            ByteData[index++] = tmpByte[i];
                        }
                        CRC += tmpByte[i];
                    }
                } 
            }
        }

        /// <summary>
        /// Add Byte Array
        /// </summary>
        /// <param name="Data"></param>
        public void Add(byte[] Data)
        {
            // Copies the array as-is with no byte-order change, and a null array throws on every
            // path.
            if (bw != null)
            {
                bw.Write(Data);
            }
            else if (UseCRC == false && WWMode == WorkingMode.useFixedMemory)
            {
                Buffer.BlockCopy(Data, 0, ByteData, index, Data.Length);
                index += Data.Length;
                return;
            }
            else
            {
                for (int i = 0; i < Data.Length; i++)
                {
                    if (BYTES != null)
                    {
                        BYTES.Add(Data[i]);
                    }
                    else
                    {
                        ByteData[index++] = Data[i];
                    }
                    CRC += Data[i];
                }
            }
        }

        /// <summary>
        /// Add Byte List
        /// </summary>
        /// <param name="Data"></param>
        public void Add(List<byte> Data)
        {
            // Same behaviour as the byte[] overload. An empty list writes nothing and leaves CRC
            // unchanged.
            if (bw != null)
            {
                bw.Write(Data.ToArray());
            }
            else if (UseCRC == false && WWMode == WorkingMode.useFixedMemory)
            {
                byte[] bData = Data.ToArray();
                Buffer.BlockCopy(bData, 0, ByteData, index, bData.Length);
                index += bData.Length;
                return;
            }
            else
            {
                for (int i = 0; i < Data.Count; i++)
                {
                    if (BYTES != null)
                    {
                        BYTES.Add(Data[i]);
                    }
                    else
                    {
                        ByteData[index++] = Data[i];
                    }
                    CRC += Data[i];
                }
            }
        }

        /// <summary>
        /// Add Integer
        /// </summary>
        /// <param name="Data"></param>
        public void Add(int Data)
        {
            // Writes 4 bytes in BigEndian order. Example: 258 (0x00000102) is written 02 01 00 00
            // little-endian or 00 00 01 02 big-endian, and CRC grows by 3. String length prefixes
            // and protobuf frames also go through this overload.
            if (bw != null)
            {
                bw.Write(Data);
            }
            else
            {
                
                byte[] tmpByte = System.BitConverter.GetBytes(Data);

                if (UseCRC == false && WWMode == WorkingMode.useFixedMemory)
                {
                    if (BigEndian) tmpByte.Reverse();

                    Buffer.BlockCopy(tmpByte, 0, ByteData, index, tmpByte.Length);
                    index += tmpByte.Length;
                    return;
                }

                if (!BigEndian)
                {
                    for (int i = 0; i < tmpByte.Length; i++)
                    {
                        if (BYTES != null)
                        {
                            BYTES.Add(tmpByte[i]);
                        }
                        else
                        {
                            ByteData[index++] = tmpByte[i];
                        }
                        CRC += tmpByte[i];
                    }
                }
                else
                {
                    for (int i = tmpByte.Length - 1; i >= 0; i--)
                    {
                        if (BYTES != null)
                        {
                            BYTES.Add(tmpByte[i]);
                        }
                        else
                        {
                            ByteData[index++] = tmpByte[i];
                        }
                        CRC += tmpByte[i];
                    }
                }
            }
        }

        /// <summary>
        /// Add UShort Array
        /// </summary>
        /// <param name="Data"></param>
        public void Add(ushort[] Data)
        {
            // Each element goes through Add(ushort), so n elements add 2n bytes, each ordered on
            // its own.
            for (int i = 0; i < Data.Length; i++)
                Add(Data[i]);
        }

        /// <summary>
        /// Add Short Array
        /// </summary>
        /// <param name="Data"></param>
        public void Add(short[] Data)
        {
            // Each element goes through Add(short), so n elements add 2n bytes.
            for (int i = 0; i < Data.Length; i++)
                Add(Data[i]);
        }

        /// <summary>
        /// Add Short
        /// </summary>
        /// <param name="Data"></param>
        public void Add(short Data)
        {
            // Same path as Add(ushort) with a signed value. Example: -2 is 0xFFFE, written FE FF
            // little-endian or FF FE big-endian, and CRC grows by 255 + 254 = 509.
            if (bw != null)
            {
                bw.Write(Data);
            }
            else
            {
                byte[] tmpByte = System.BitConverter.GetBytes(Data);

                if (UseCRC == false && WWMode == WorkingMode.useFixedMemory)
                {
                    if (BigEndian) tmpByte.Reverse();

                    Buffer.BlockCopy(tmpByte, 0, ByteData, index, tmpByte.Length);
                    index += tmpByte.Length;
                    return;
                }

                if (!BigEndian)
                {
                    for (int i = 0; i < tmpByte.Length; i++)
                    {
                        if (BYTES != null)
                        {
                            BYTES.Add(tmpByte[i]);
                        }
                        else
                        {
                            ByteData[index++] = tmpByte[i];
                        }
                        CRC += tmpByte[i];
                    }
                }
                else
                {
                    for (int i = tmpByte.Length - 1; i >= 0; i--)
                    {
                        if (BYTES != null)
                        {
                            BYTES.Add(tmpByte[i]);
                        }
                        else
                        {
                            ByteData[index++] = tmpByte[i];
                        }
                        CRC += tmpByte[i];
                    }
                }
            }
        }

        /// <summary>
        /// Add Float Array
        /// </summary>
        /// <param name="Data"></param>
        public void Add(float[] Data)
        {
            // Each element goes through Add(float), 4 bytes apiece.
            for (int i = 0; i < Data.Length; i++)
                Add(Data[i]);
        }

        /// <summary>
        /// Add Float
        /// </summary>
        /// <param name="Data"></param>
        public void Add(float Data)
        {
            // The IEEE 754 single-precision bytes from BitConverter, ordered the same way as in
            // the integer Adds; 1.0f is 0x3F800000, so big-endian writes 3F 80 00 00.
            if (bw != null)
            {
                bw.Write(Data);
            }
            else
            {
                byte[] tmpByte = System.BitConverter.GetBytes(Data);
                if (UseCRC == false && WWMode == WorkingMode.useFixedMemory)
                {
                    if (BigEndian) tmpByte.Reverse();

                    Buffer.BlockCopy(tmpByte, 0, ByteData, index, tmpByte.Length);
                    index += tmpByte.Length;
                    return;
                }
                if (!BigEndian)
                {
                    for (int i = 0; i < tmpByte.Length; i++)
                    {
                        if (BYTES != null)
                        {
                            BYTES.Add(tmpByte[i]);
                        }
                        else
                        {
                            ByteData[index++] = tmpByte[i];
                        }
                        CRC += tmpByte[i];
                    }
                }
                else
                {
                    for (int i = tmpByte.Length - 1; i >= 0; i--)
                    {
                        if (BYTES != null)
                        {
                            BYTES.Add(tmpByte[i]);
                        }
                        else
                        {
                            ByteData[index++] = tmpByte[i];
                        }
                        CRC += tmpByte[i];
                    }
                }
            }
        }

        /// <summary>
        /// Add Double Array
        /// </summary>
        /// <param name="Data"></param>
        public void Add(double[] Data)
        {
            // Each element goes through Add(double), 8 bytes apiece.
            for (int i = 0; i < Data.Length; i++)
                Add(Data[i]);
        }

        /// <summary>
        /// Add Double
        /// </summary>
        /// <param name="Data"></param>
        public void Add(double Data)
        {
            // Eight IEEE 754 double-precision bytes, ordered the same way as in the integer Adds.
            if (bw != null)
            {
                bw.Write(Data);
            }
            else
            {
                byte[] tmpByte = System.BitConverter.GetBytes(Data);
                if (UseCRC == false && WWMode == WorkingMode.useFixedMemory)
                {
                    if (BigEndian) tmpByte.Reverse();

                    Buffer.BlockCopy(tmpByte, 0, ByteData, index, tmpByte.Length);
                    index += tmpByte.Length;
                    return;
                }
                if (!BigEndian)
                {
                    for (int i = 0; i < tmpByte.Length; i++)
                    {
                        if (BYTES != null)
                        {
                            BYTES.Add(tmpByte[i]);
                        }
                        else
                        {
                            ByteData[index++] = tmpByte[i];
                        }
                        CRC += tmpByte[i];
                    }
                }
                else
                {
                    for (int i = tmpByte.Length - 1; i >= 0; i--)
                    {
                        if (BYTES != null)
                        {
                            BYTES.Add(tmpByte[i]);
                        }
                        else
                        {
                            ByteData[index++] = tmpByte[i];
                        }
                        CRC += tmpByte[i];
                    }
                }
            }
        }

        /// <summary>
        /// Add Integer Array
        /// </summary>
        /// <param name="Data"></param>
        public void Add(int[] Data)
        {
            // Each element goes through Add(int), so n elements add 4n bytes.
            for (int i = 0; i < Data.Length; i++)
            {
                Add(Data[i]);
            }
        }

        /// <summary>
        /// Add UInteger Array
        /// </summary>
        /// <param name="Data"></param>
        public void Add(uint[] Data)
        {
            // Each element goes through Add(uint), so n elements add 4n bytes.
            for (int i = 0; i < Data.Length; i++)
            {
                Add(Data[i]);
            }
        }

        /// <summary>
        /// Add UInteger
        /// </summary>
        /// <param name="Data"></param>
        public void Add(uint Data)
        {
            // Four bytes with the same byte-order rules as Add(int); uint.MaxValue is written FF
            // FF FF FF in either order and adds 1020 to CRC.
            if (bw != null)
            {
                bw.Write(Data);
            }
            else
            {
                byte[] tmpByte = System.BitConverter.GetBytes(Data);
                if (UseCRC == false && WWMode == WorkingMode.useFixedMemory)
                {
                    if (BigEndian) tmpByte.Reverse();

                    Buffer.BlockCopy(tmpByte, 0, ByteData, index, tmpByte.Length);
                    index += tmpByte.Length;
                    return;
                }
                if (!BigEndian)
                {
                    for (int i = 0; i < tmpByte.Length; i++)
                    {
                        if (BYTES != null)
                        {
                            BYTES.Add(tmpByte[i]);
                        }
                        else
                        {
                            ByteData[index++] = tmpByte[i];
                        }
                        CRC += tmpByte[i];
                    }
                }
                else
                {
                    for (int i = tmpByte.Length - 1; i >= 0; i--)
                    {
                        if (BYTES != null)
                        {
                            BYTES.Add(tmpByte[i]);
                        }
                        else
                        {
                            ByteData[index++] = tmpByte[i];
                        }
                        CRC += tmpByte[i];
                    }
                }
            }
        }

        /// <summary>
        /// Add Long Array
        /// </summary>
        /// <param name="Data"></param>
        public void Add(long[] Data)
        {
            // Each element goes through Add(long), so n elements add 8n bytes.
            for (int i = 0; i < Data.Length; i++)
                Add(Data[i]);
        }

        /// <summary>
        /// Add Long
        /// </summary>
        /// <param name="Data"></param>
        public void Add(long Data)
        {
            // Eight bytes with the same byte-order rules as the other integer Adds.
            if (bw != null)
            {
                bw.Write(Data);
            }
            else
            {
                byte[] tmpByte = System.BitConverter.GetBytes(Data);
                if (UseCRC == false && WWMode == WorkingMode.useFixedMemory)
                {
                    if (BigEndian) tmpByte.Reverse();

                    Buffer.BlockCopy(tmpByte, 0, ByteData, index, tmpByte.Length);
                    index += tmpByte.Length;
                    return;
                }
                if (!BigEndian)
                {
                    for (int i = 0; i < tmpByte.Length; i++)
                    {
                        if (BYTES != null)
                        {
                            BYTES.Add(tmpByte[i]);
                        }
                        else
                        {
                            ByteData[index++] = tmpByte[i];
                        }
                        CRC += tmpByte[i];
                    }
                }
                else
                {
                    for (int i = tmpByte.Length - 1; i >= 0; i--)
                    {
                        if (BYTES != null)
                        {
                            BYTES.Add(tmpByte[i]);
                        }
                        else
                        {
                            ByteData[index++] = tmpByte[i];
                        }
                        CRC += tmpByte[i];
                    }
                }
            }
        }

        /// <summary>
        /// Add ULong
        /// </summary>
        /// <param name="Data"></param>
        public void Add(ulong Data)
        {
            // Eight bytes with the same byte-order rules as the other integer Adds; the sign makes
            // no difference to the bytes of a value below long.MaxValue.
            if (bw != null)
            {
                bw.Write(Data);
            }
            else
            {
                byte[] tmpByte = System.BitConverter.GetBytes(Data);

                if (UseCRC == false && WWMode == WorkingMode.useFixedMemory)
                {
                    if (BigEndian) tmpByte.Reverse();

                    Buffer.BlockCopy(tmpByte, 0, ByteData, index, tmpByte.Length);
                    index += tmpByte.Length;
                    return;
                }

                if (!BigEndian)
                {
                    for (int i = 0; i < tmpByte.Length; i++)
                    {
                        if (BYTES != null)
                        {
                            BYTES.Add(tmpByte[i]);
                        }
                        else
                        {
                            ByteData[index++] = tmpByte[i];
                        }
                        CRC += tmpByte[i];
                    }
                }
                else
                {
                    for (int i = tmpByte.Length - 1; i >= 0; i--)
                    {
                        if (BYTES != null)
                        {
                            BYTES.Add(tmpByte[i]);
                        }
                        else
                        {
                            ByteData[index++] = tmpByte[i];
                        }
                        CRC += tmpByte[i];
                    }
                }
            }
        }

        /// <summary>
        /// Float 값을 소수점 1자리 문자열로 변환하여 정수부(Z)와 소수부(V)를 각각 1 Byte로 전송한다. (각 최대 255)
        /// </summary>
        /// <param name="Data"></param>
        public void AddCommFloat1(float Data)
        {
            // Rounds to one decimal place through the "0.0" format, then writes the integer part
            // and the decimal part as one byte each. Example: 12.34f gives "12.3", so z = 12 and v
            // = 3.
            string TmpFloat = Data.ToString("0.0");
            string[] TmpFloats = TmpFloat.Split(".");
            int z = 0;
            int v = 0;

            if (TmpFloats.Length > 0) z = TmpFloats[0].ToInteger();
            if (TmpFloats.Length > 1) v = TmpFloats[1].ToInteger();

            // Only the upper bound is clamped, so an integer part above 255 is sent as 255. The
            // decimal part comes from a single formatted digit, so it stays within 0-9.
            if (z > 255) z = 255;
            if (v > 255) v = 255;

            // Little-endian writes the decimal byte first and the integer byte second, and
            // big-endian the reverse; for 12.3 that is 3, 12 or 12, 3, and CRC grows by 15 either
            // way. ReadCommFloat1 expects the same order.
            if (!BigEndian)
            {
                if (BYTES != null)
                {
                    BYTES.Add((byte)v);
                }
                else
                {
                    ByteData[index++] = (byte)v;
                }

                CRC += v;

                if (BYTES != null)
                {
                    BYTES.Add((byte)z);
                }
                else
                {
                    ByteData[index++] = (byte)z;
                }
                CRC += z;
            }
            else
            {
                if (BYTES != null)
                {
                    BYTES.Add((byte)z);
                }
                else
                {
                    ByteData[index++] = (byte)z;
                }
                CRC += z;

                if (BYTES != null)
                {
                    BYTES.Add((byte)v);
                }
                else
                {
                    ByteData[index++] = (byte)v;
                }
                CRC += v;
            }
        }

        /// <summary>
        /// RealData 소스데이터에서 Z(정수부), V(소수부)를 구해서 Z(정수부).V(소수부) => ZV형태로 Short로 조합해서 전송하는 방법
        /// </summary>
        /// <param name="Data"></param>
        public void AddCommFloat2(float Data)
        {
            // Joins the decimal digits of the integer part and the decimal part, then writes the
            // result as one short through Add(short). Example: 12.34f gives "12.3", then "123",
            // stored as 123.
            string TmpFloat = Data.ToString("0.0");
            string[] TmpFloats = TmpFloat.Split(".");
            int z = 0;
            int v = 0;

            if (TmpFloats.Length > 0) z = TmpFloats[0].ToInteger();
            if (TmpFloats.Length > 1) v = TmpFloats[1].ToInteger();

            if (z > 255) z = 255;
            if (v > 255) v = 255;

            // With the 255 clamp and a single decimal digit, the largest result is "2559", well
            // within short range.
            string ToShortString = z.ToString() + v.ToString();
            Add(ToShortString.ToShort());
        }
        #endregion

        /// <summary>
        /// 문자열을 Byte 배열로 변환했을 때의 길이를 반환한다.
        /// </summary>
        /// <param name="txtData"></param>
        /// <param name="enc"></param>
        /// <returns></returns>
        public int GetStringByteLength(string txtData, Encoding enc = null)
        {
            int len = 0;

            // Only measures the text: nothing is written and index does not move.
            byte[] tmpBytes = txtData.ToBytes(enc);
            return tmpBytes.Length;
        }

        /// <summary>
        /// 배열 문자열 추가
        /// </summary>
        /// <param name="txtData"></param>
        /// <param name="ByteLen"></param>
        public void Add(string[] txtData, Encoding enc = null, bool addintLength = false)
        {
            // The strings are written back to back. Without addintLength there is no separator
            // between them, so a reader needs the lengths from elsewhere.
            for (int i = 0; i < txtData.Length; i++)
                Add(txtData[i], enc, addintLength);
        }

        /// <summary>
        /// 문자열을 바이트로 변환해서 추가
        /// </summary>
        /// <param name="txtData"></param>
        /// <param name="ByteLen"></param>
        public void Add(string txtData, Encoding enc = null, bool addintLength = false, bool nullString = false)
        {
            byte[] tmpBytes = txtData.ToBytes(enc);
            // nullString ends the text with a 0 byte.
            if (nullString) tmpBytes = tmpBytes.Concat(new byte[] { 0 }).ToArray();

            // The length prefix is a 4-byte int written through Add(int), so it follows BigEndian
            // and counts the terminator when nullString is set. Example: "AB" with both flags
            // gives length 3, then 'A', 'B', 0, if ToBytes gives one byte per letter.
            // ReadStringIncludeLen reads this form.
            if (addintLength)
            {
                Add(tmpBytes.Length);
            }

            // The text bytes are copied in order with no byte-order change, whichever store is in
            // use.
            if (bw != null)
            {
                bw.Write(tmpBytes);
            }
            else if (UseCRC == false && WWMode == WorkingMode.useFixedMemory)
            {
                Buffer.BlockCopy(tmpBytes, 0, ByteData, index, tmpBytes.Length);
                index += tmpBytes.Length;
                return;
            }
            else
            {
                for (int i = 0; i < tmpBytes.Length; i++)
                {
                    if (BYTES != null)
                    {
                        BYTES.Add(tmpBytes[i]);
                    }
                    else
                    {
                        ByteData[index++] = tmpBytes[i];
                    }

                    CRC += tmpBytes[i];
                }
            }
        }

        /// <summary>
        /// Byte 배열로 변한
        /// </summary>
        /// <param name="txtData"></param>
        /// <param name="ByteLen"></param>
        public void Add(string txtData, int ByteLen)
        {
            // Writes a fixed-width field of exactly ByteLen bytes: longer text is cut at ByteLen
            // bytes and shorter text is padded with zeros. Example: "AB" with ByteLen 4 gives two
            // text bytes followed by 0, 0, if ToBytes gives one byte per letter.
            byte[] tmpByte = new byte[ByteLen];
            byte[] source = txtData.ToBytes(false, null);
            int sourceLen = source.Length;
            // The cut is made in bytes, not characters, so a character that takes several bytes
            // can be split at the edge of the field.
            if (sourceLen > tmpByte.Length) sourceLen = tmpByte.Length;

            if (UseCRC == false && WWMode == WorkingMode.useFixedMemory)
            {
                Buffer.BlockCopy(source, 0, ByteData, index, sourceLen);
                // ByteData may still hold older bytes in these positions, so the padding is
                // cleared explicitly instead of relying on a fresh array.
                Array.Clear(ByteData, index + sourceLen, tmpByte.Length - sourceLen);
                index += tmpByte.Length;
                return;
            }

            Array.Copy(source, tmpByte, sourceLen);
            if (bw != null)
            {
                bw.Write(tmpByte);
            }
            else
            {
                for (int i = 0; i < tmpByte.Length; i++)
                {
                    if (BYTES != null)
                    {
                        BYTES.Add(tmpByte[i]);
                    }
                    else
                    {
                        ByteData[index++] = tmpByte[i];
                    }
                    CRC += tmpByte[i];
                }
            }
        }

        /// <summary>
        /// Hex to Integer
        /// </summary>
        /// <param name="HexText"></param>
        public void AddHexTextToInteger(string HexText)
        {
            // BigEndian is handed to HexTextToInteger and is applied again by Add(int) when the
            // resulting int is written.
            Add(HexText.HexTextToInteger(BigEndian));
        }

        /// <summary>
        /// Add HeadUshort
        /// </summary>
        /// <param name="HexText"></param>
        public void AddHexTextToUShort(string HexText)
        {
            // Same pattern with a ushort: BigEndian goes into HexTextToUShort, and Add(ushort)
            // then orders the two bytes again.
            Add(HexText.HexTextToUShort(BigEndian));
        }

        /// <summary>
        /// Add HexTextByte
        /// </summary>
        /// <param name="HexText"></param>
        public void AddHexTextByte(string HexText)
        {
            // The converted bytes are written as-is through Add(byte[]), with no byte-order step.
            Add(HexText.HexTextToByte());
        }

        /// <summary>
        /// Add HeadOneByte
        /// </summary>
        /// <param name="HexText"></param>
        public void AddHexTextToOneByte(string HexText)
        {
            // Only the first converted byte is written; an empty conversion result throws
            // IndexOutOfRangeException.
            Add(HexText.HexTextToByte()[0]);
        }

        #region [ Read Object ]

        /// <summary>
        /// ReadFloat
        /// </summary>
        /// <returns></returns>
        public float ReadFloat()
        {
            // Reads 4 bytes. The stream path uses BinaryReader (little-endian, no CRC). The array
            // path fills tmpByte forwards, or backwards for BigEndian, adds each byte to CRC, and
            // converts with BitConverter in host order.
            if (br != null)
            {
                return br.ReadSingle();
            }
            else
            {
                float t_data = 0;
                // Marshal.SizeOf of a float is 4, and that sets how many bytes are taken.
                int Size = Marshal.SizeOf(t_data);
                byte[] tmpByte = new byte[Size];
                if (!BigEndian)
                {
                    for (int i = 0; i < tmpByte.Length; i++)
                    {
                        // A read past the end of ByteData throws IndexOutOfRangeException, and by
                        // then index has already moved past the last good byte.
                        tmpByte[i] = ByteData[index++];
                        CRC += tmpByte[i];
                    }
                    _LastReadBytes = tmpByte;
                }
                else
                {
                    // For big-endian the first wire byte goes into the last slot, so on a
                    // little-endian host the wire bytes 3F 80 00 00 become 1.0f.
                    for (int i = tmpByte.Length - 1; i >= 0; i--)
                    {
                        tmpByte[i] = ByteData[index++];
                        CRC += tmpByte[i];
                    }
                    _LastReadBytes = tmpByte.ReverseClone();
                }
                t_data = System.BitConverter.ToSingle(tmpByte, 0);
                return t_data;
            }
        }

        /// <summary>
        /// ReadDouble
        /// </summary>
        /// <returns></returns>
        public double ReadDouble()
        {
            // Eight bytes through the same two paths and byte-order handling as ReadFloat; the
            // stream path again adds nothing to CRC.
            if (br != null)
            {
                return br.ReadDouble();
            }
            else
            {
                double t_data = 0;
                int Size = Marshal.SizeOf(t_data);
                byte[] tmpByte = new byte[Size];
                if (!BigEndian)
                {
                    for (int i = 0; i < tmpByte.Length; i++)
                    {
                        tmpByte[i] = ByteData[index++];
                        CRC += tmpByte[i];
                    }
                    _LastReadBytes = tmpByte;
                }
                else
                {
                    for (int i = tmpByte.Length - 1; i >= 0; i--)
                    {
                        tmpByte[i] = ByteData[index++];
                        CRC += tmpByte[i];
                    }
                    _LastReadBytes = tmpByte.ReverseClone();
                }
                t_data = System.BitConverter.ToDouble(tmpByte, 0);
                return t_data;
            }
        }
        
        /// <summary>
        /// 2 Byte를 읽어서 정수부와 소수부로 보고 "정수부.소수부" 형태의 float로 조합한다. (BigEndian이 아니면 두번째 Byte가 정수부)
        /// </summary>
        /// <returns></returns>
        public float ReadCommFloat1()
        {
            // Reverses AddCommFloat1: two single bytes are joined as the text "integer.decimal"
            // and parsed with ToFloat. Example: little-endian bytes 3, 12 and big-endian bytes 12,
            // 3 both give 12.3.
            float result = 0;
            byte x =0;
            byte y = 0;
            // Neither path adds these bytes to CRC, unlike the numeric reads.
            if (br != null)
            {
                x = br.ReadByte();
                y = br.ReadByte();
            }
            else
            {
                x = ByteData[index++];
                y = ByteData[index++];
            }

            if (!BigEndian)
            {
                result = (y.ToInteger().ToString() + "." + x.ToInteger().ToString()).ToFloat();
                // Both branches store LastReadBytes with the integer-part byte first.
                _LastReadBytes = new byte[2] { y, x };
            }

            else
            {
                result = (x.ToInteger().ToString() + "." + y.ToInteger().ToString()).ToFloat();
                _LastReadBytes = new byte[2] { x, y };
            }

            return result;
        }

        /// <summary>
        /// short 값을 100으로 나눈 몫을 정수부, 나머지의 절대값을 소수부로 하여 "정수부.소수부" 형태의 float로 조합
        /// </summary>
        /// <returns></returns>
        public float ReadCommFloat2()
        {
	        float result = 0;
	
	        // The short comes from ReadShort, so its byte order and its CRC share follow that
	        // method.
	        short rShort = ReadShort();
            // Integer division by 100 splits the value on the little-endian branch: 1234 gives 12
            // and 34, read as 12.34. For -1234 the parts are -12 and -34, and Math.Abs keeps the
            // sign only on the integer part, giving -12.34.
            int Z = rShort / 100;
            int V = rShort % 100;
	        if(!BigEndian)
	        {
                result = (Z.ToString() + "." + Math.Abs(V).ToString()).ToFloat();
	        }
	        else 
	        {
                result = (V.ToString() + "." + Math.Abs(Z).ToString()).ToFloat();
            }
	
	        return result;
        }

        /// <summary>
        /// Read Signed Integer
        /// </summary>
        /// <returns></returns>
        public short ReadShort()
        {
            // Two bytes, with the same paths as ReadFloat. Wire bytes FF FE read as -2 big-endian
            // and as -257 little-endian on a little-endian host.
            if (br != null)
            {
                return br.ReadInt16();
            }
            else
            {
                short t_data = 0;
                int Size = Marshal.SizeOf(t_data);
                byte[] tmpByte = new byte[Size];
                if (!BigEndian)
                {
                    for (int i = 0; i < tmpByte.Length; i++)
                    {
                        tmpByte[i] = ByteData[index++];
                        CRC += tmpByte[i];
                    }
                    _LastReadBytes = tmpByte;
                }
                else
                {
                    for (int i = tmpByte.Length - 1; i >= 0; i--)
                    {
                        tmpByte[i] = ByteData[index++];
                        CRC += tmpByte[i];
                    }
                    _LastReadBytes = tmpByte.ReverseClone();
                }
                t_data = System.BitConverter.ToInt16(tmpByte, 0);
                return t_data;
            }
        }

        /// <summary>
        /// Read Unsigned Integer
        /// </summary>
        /// <returns></returns>
        public ushort ReadUShort()
        {
            // Example on a little-endian host: wire bytes 12 34 give 0x3412 = 13330 little-endian
            // and 0x1234 = 4660 big-endian, and CRC grows by 70 either way.
            if (br != null)
            {
                return br.ReadUInt16();
            }
            else
            {
                ushort t_data = 0;
                int Size = Marshal.SizeOf(t_data);
                byte[] tmpByte = new byte[Size];
                if (!BigEndian)
                {
                    for (int i = 0; i < tmpByte.Length; i++)
                    {
                        tmpByte[i] = ByteData[index++];
                        CRC += tmpByte[i];
                    }
                    _LastReadBytes = tmpByte;
                }
                else
                {
                    for (int i = tmpByte.Length - 1; i >= 0; i--)
                    {
                        tmpByte[i] = ByteData[index++];
                        CRC += tmpByte[i];
                    }
                    _LastReadBytes = tmpByte.ReverseClone();
                }
                t_data = System.BitConverter.ToUInt16(tmpByte, 0);
                return t_data;
            }
        }

        /// <summary>
        /// ReadInteger
        /// </summary>
        /// <returns></returns>
        public int ReadInt()
        {
            // Four bytes through the same paths; it reads back the prefixes written by Add(int),
            // including string and protobuf lengths.
            if (br != null)
            {
                return br.ReadInt32();
            }
            else
            {
                int t_data = 0;
                int Size = Marshal.SizeOf(t_data);
                byte[] tmpByte = new byte[Size];
                if (!BigEndian)
                {
                    for (int i = 0; i < tmpByte.Length; i++)
                    {
                        tmpByte[i] = ByteData[index++];
                        CRC += tmpByte[i];
                    }
                    _LastReadBytes = tmpByte;
                }
                else
                {
                    for (int i = tmpByte.Length - 1; i >= 0; i--)
                    {
                        tmpByte[i] = ByteData[index++];
                        CRC += tmpByte[i];
                    }
                    _LastReadBytes = tmpByte.ReverseClone();
                }
                t_data = System.BitConverter.ToInt32(tmpByte, 0);
                return t_data;
            }
        }

        /// <summary>
        /// Read ReadUInteger
        /// </summary>
        /// <returns></returns>
        public uint ReadUInt()
        {
            // Four bytes read as unsigned, with the same paths and byte-order handling as ReadInt.
            if (br != null)
            {
                return br.ReadUInt32();
            }
            else
            {
                uint t_data = 0;
                int Size = Marshal.SizeOf(t_data);
                byte[] tmpByte = new byte[Size];
                if (!BigEndian)
                {
                    for (int i = 0; i < tmpByte.Length; i++)
                    {
                        tmpByte[i] = ByteData[index++];
                        CRC += tmpByte[i];
                    }
                    _LastReadBytes = tmpByte;
                }
                else
                {
                    for (int i = tmpByte.Length - 1; i >= 0; i--)
                    {
                        tmpByte[i] = ByteData[index++];
                        CRC += tmpByte[i];
                    }
                    _LastReadBytes = tmpByte.ReverseClone();
                }
                t_data = System.BitConverter.ToUInt32(tmpByte, 0);
                return t_data;
            }
        }

        /// <summary>
        /// Read Signed Integer
        /// </summary>
        /// <returns></returns>
        public long ReadLong()
        {
            // Eight bytes read as signed, with the same paths and byte-order handling as the other
            // integer reads.
            if (br != null)
            {
                return br.ReadInt64();
            }
            else
            {
                long t_data = 0;
                int Size = Marshal.SizeOf(t_data);
                byte[] tmpByte = new byte[Size];
                if (!BigEndian)
                {
                    for (int i = 0; i < tmpByte.Length; i++)
                    {
                        tmpByte[i] = ByteData[index++];
                        CRC += tmpByte[i];
                    }
                    _LastReadBytes = tmpByte;
                }
                else
                {
                    for (int i = tmpByte.Length - 1; i >= 0; i--)
                    {
                        tmpByte[i] = ByteData[index++];
                        CRC += tmpByte[i];
                    }
                    _LastReadBytes = tmpByte.ReverseClone();
                }
                t_data = System.BitConverter.ToInt64(tmpByte, 0);
                return t_data;
            }
        }

        /// <summary>
        /// Read ReadULong
        /// </summary>
        /// <returns></returns>
        public ulong ReadULong()
        {
            // Eight bytes read as unsigned, with the same paths and byte-order handling as
            // ReadLong.
            if (br != null)
            {
                return br.ReadUInt64();
            }
            else
            {
                ulong t_data = 0;
                int Size = Marshal.SizeOf(t_data);
                byte[] tmpByte = new byte[Size];
                if (!BigEndian)
                {
                    for (int i = 0; i < tmpByte.Length; i++)
                    {
                        tmpByte[i] = ByteData[index++];
                        CRC += tmpByte[i];
                    }
                    _LastReadBytes = tmpByte;
                }
                else
                {
                    for (int i = tmpByte.Length - 1; i >= 0; i--)
                    {
                        tmpByte[i] = ByteData[index++];
                        CRC += tmpByte[i];
                    }
                    _LastReadBytes = tmpByte.ReverseClone();
                }
                t_data = System.BitConverter.ToUInt64(tmpByte, 0);
                return t_data;
            }
        }

        /// <summary>
        /// Read Byte
        /// </summary>
        /// <returns></returns>
        public byte ReadByte()
        {
            // One byte. The stream path adds nothing to CRC and leaves LastReadBytes unchanged.
            if (br != null)
            {
                return br.ReadByte();
            }
            else
            {
                byte Result = ByteData[index++];
                CRC += Result;
                _LastReadBytes = new byte[1] { Result };
                return Result;
            }
        }

        /// <summary>
        /// Byte 배열 읽기 (인덱스 기반)
        /// </summary>
        /// <param name="ByteStartIndex"></param>
        /// <param name="ByteEndIndex"></param>
        /// <returns></returns>
        public byte[] ReadBytes(int ByteStartIndex, int ByteEndIndex)
        {
            // Random access: returns the bytes from ByteStartIndex up to but not including
            // ByteEndIndex, without moving the cursor or adding to CRC. Example: (4, 10) returns 6
            // bytes. With a reader, Position is saved and restored around the read, and
            // BinaryReader returns fewer bytes if the range runs past the end of the stream.
            if (br != null)
            {
                long tmp = mm.Position;
                mm.Position = ByteStartIndex;
                byte[] t_data = br.ReadBytes(ByteEndIndex - ByteStartIndex);
                mm.Position = tmp;
                return t_data;
            }
            else
            {
                int i = ByteStartIndex;
                // The array path has no bounds check: a range past ByteData throws
                // IndexOutOfRangeException, and an end before the start throws when the array is
                // sized.
                byte[] t_data = new byte[ByteEndIndex - ByteStartIndex];
                for (int j = 0; j < t_data.Length; j++)
                {
                    t_data[j] = ByteData[i++];
                }
                _LastReadBytes = t_data;
                return t_data;
            }
        }

        /// <summary>
        /// Byte 배열 읽기 (길니 기반)
        /// </summary>
        /// <param name="ByteLength"></param>
        /// <returns></returns>
        public byte[] ReadBytes(int ByteLength)
        {
            // Sequential read of ByteLength bytes from index. The stream path clamps the count to
            // what is left, so a short stream gives a shorter array.
            if (br != null)
            {
                byte[] t_data = br.ReadBytes(ClampToStream(ByteLength));
                return t_data;
            }
            else
            {
                int i = ByteLength;
                int available = ByteData != null ? ByteData.Length - index : 0;
                // The array path checks the count against ByteData.Length (not ByteLength) before
                // moving index, so an overlong request throws with the cursor unchanged. A count
                // of 0 passes and returns an empty array.
                if (i > 0 && i > available) throw new IndexOutOfRangeException();
                byte[] t_data = new byte[i];
                for (int j = 0; j < t_data.Length; j++)
                {
                    t_data[j] = ByteData[index++];
                    CRC += t_data[j];
                }
                _LastReadBytes = t_data;
                return t_data;
            }
        }

        /// <summary>
        /// index갱신 없이 ByteData에 data[index]부터 ByteLength길이만큼 데이터를 복제하여 반환한다.
        /// </summary>
        /// <param name="ByteLength"></param>
        /// <returns></returns>
        private int ClampToStream(int count)
        {
            // Counts the bytes left from Position to Length, never below 0. A request for 10 with
            // 6 left becomes 6, and a request at or under the remainder passes unchanged.
            long remaining = Math.Max(0L, br.BaseStream.Length - br.BaseStream.Position);
            return count > remaining ? (int)remaining : count;
        }

        /// <summary>
        /// Copies ByteLength bytes starting at index without moving index or adding to CRC. It
        /// reads ByteData only, so it does not see the contents of a stream or a list.
        /// </summary>
        public byte[] CopyBytes(int ByteLength)
        {
            byte[] t_data = new byte[ByteLength];
            Buffer.BlockCopy(ByteData, index, t_data, 0, ByteLength);
            return t_data;
        }

        /// <summary>
        /// Same copy from an explicit offset; Buffer.BlockCopy throws ArgumentException if the
        /// range runs past the end of ByteData.
        /// </summary>
        public byte[] CopyBytes(int dataindex, int ByteLength)
        {
            byte[] t_data = new byte[ByteLength];
            Buffer.BlockCopy(ByteData, dataindex, t_data, 0, ByteLength);
            return t_data;
        }

        /// <summary>
        /// 남아있는 Index 읽기
        /// </summary>
        /// <returns></returns>
        public byte[] ReadBytesToEnd()
        {
            if (br != null)
            {
                long tmp = br.BaseStream.Length - br.BaseStream.Position;
                MessageBox.Show("개발시점에 확인이 필요합니다. ReadBytesToEnd()", "",
                   MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return br.ReadBytes((int)tmp);
            }
            else
            {
                // The array path reads from index up to ByteLength rather than ByteData.Length and
                // adds each byte to CRC. It returns null, not an empty array, when nothing is
                // left.
                if (ByteLength - index <= 0) return null;
                byte[] t_data = new byte[ByteLength - index];
                int tmpIndex = 0;
                while (true)
                {
                    if (index >= ByteLength) break;
                    t_data[tmpIndex] = ByteData[index++];
                    CRC += t_data[tmpIndex];
                    tmpIndex++;
                }
                _LastReadBytes = t_data;
                return t_data;
            }
        }

        /// <summary>
        /// Index 위치에서 ReadBytesLen만큼 각 스트림에 읽을 수 있는 bool값 반환
        /// </summary>
        /// <param name="ReadBytesLen"></param>
        /// <returns></returns>
        public bool CanRead(int ReadBytesLen)
        {
            // Tells whether ReadBytesLen more bytes fit before the end: the stream path compares
            // Position with Length, and the array path compares index with ByteData.Length.
            // Example: at index 8 in a 12-byte array, 4 gives true and 5 gives false.
            bool cr = false;
            if (br != null)
            {
                if (br.BaseStream.Position + ReadBytesLen <= br.BaseStream.Length) cr = true;
            }
            else
            {
                if (index + ReadBytesLen <= ByteData.Length) cr = true;
            }
            return cr;
        }

        /// <summary>
        /// 앞에 Length정보가 있는 String
        /// </summary>
        /// <param name="enc"></param>
        /// <returns></returns>
        public string ReadStringIncludeLen(Encoding enc = null)
        {
            // Reads the 4-byte int length written when addintLength is set, in BigEndian order,
            // then that many bytes as text.
            int len = ReadInt();
            return ReadString(len, enc);
        }

        /// <summary>
        /// Read String
        /// </summary>
        /// <param name="ByteLength"></param>
        /// <returns></returns>
        public string ReadString(int ByteLength, Encoding enc = null)
        {
            // Decoding defaults to UTF-8 here, while the Add string overloads pass a null enc on
            // to ToBytes.
            if (enc == null) enc = Encoding.UTF8;
            int i = ByteLength;
            byte[] tmpByte = null;
            string tmpString = "";

            if (br != null)
            {
                tmpByte = br.ReadBytes(ClampToStream(ByteLength));
            }
            else
            {
                int available = ByteData != null ? ByteData.Length - this.index : 0;
                // Same bounds rule as ReadBytes: a length past ByteData.Length throws before the
                // cursor moves, and a length of 0 gives an empty string.
                if (i > 0 && i > available) throw new IndexOutOfRangeException();
                tmpByte = new byte[i];
                // The loop variable hides the index property, so inside the loop the cursor has to
                // be reached as this.index.
                for (int index = 0; index < tmpByte.Length; index++)
                {
                    tmpByte[index] = ByteData[this.index++];
                    CRC += tmpByte[index];
                }
            }

            tmpString = enc.GetString(tmpByte);
            // Removes every NUL character, not only trailing padding, so the fixed field "AB\0\0"
            // reads as "AB" and any zero byte inside the text disappears as well.
            tmpString = tmpString.Replace("\0", ""); //Be Carefool
            _LastReadBytes = tmpByte;
            return tmpString;
        }

        /// <summary>
        /// DateTime Type
        /// </summary>
        /// <returns></returns>
        public DateTime ReadDateTime()
        {
            // Reads the five ushorts written by Add(DateTime). Each one becomes a 4-character
            // string and is split in two; assuming zero padding, 307 becomes "0307", giving month
            // 03 and day 07.
            DateTime result = new DateTime(1900, 1, 1);

            ushort ushortYear = ReadUShort();
            string strYear = ExtensionNumber.ToZeroString(ushortYear, 4);
            ushort ushortMD = ReadUShort();
            string strMD = ExtensionNumber.ToZeroString(ushortMD, 4);
            ushort ushortHm = ReadUShort();
            string strHm = ExtensionNumber.ToZeroString(ushortHm, 4);
            ushort ushortDay = ReadUShort();
            // Only the first two digits of the fourth value are used, as the second; the
            // day-of-week digits are dropped. The fifth value is the millisecond.
            string strSd = ExtensionNumber.ToZeroString(ushortDay, 4);
            ushort ushortMS = ReadUShort();
            string strMS = ExtensionNumber.ToZeroString(ushortMS, 4);

            // An impossible date falls back to DateTime.Now, and the 10 bytes stay consumed either
            // way.
            try
            {
                result = new DateTime(strYear.ToInteger(), strMD.Substring(0, 2).ToInteger(),
                                   strMD.Substring(2).ToInteger(), strHm.Substring(0, 2).ToInteger(),
                                   strHm.Substring(2).ToInteger(), strSd.Substring(0, 2).ToInteger(),
                                   strMS.ToInteger());
            }
            catch (Exception)
            {
                result = DateTime.Now;
            }

            return result;
        }

        /// <summary>
        /// DateTime10 Length
        /// </summary>
        /// <returns></returns>
        public DateTime ReadDateStr10()
        {
            // Reads 8 bytes as text, 4 for the year, 2 for the month and 2 for the day, each
            // decoded as UTF-8. There is no fallback, so an invalid combination makes the DateTime
            // constructor throw.
            DateTime result = new DateTime(1900, 1, 1);
            string yearStr = ReadString(4);
            string monthStr = ReadString(2);
            string dayStr = ReadString(2);

            int year = yearStr.ToInteger();
            ushort month = monthStr.ToUShort();
            ushort day = dayStr.ToUShort();
            result = new DateTime(year, month, day);

            return result;
        }

        /// <summary>
        /// DateAn Length
        /// </summary>
        /// <returns></returns>
        public DateTime ReadDateAn()
        {
            // Reverses AddDateAN: an int and two ushorts (8 bytes), each printed in hex and
            // reduced to the characters at odd positions, which are the low digits of the ASCII
            // codes. Example: month 0x3037 prints as "3037", and characters 1 and 3 give "07", so
            // month 7.
            DateTime result = new DateTime(1900, 1, 1);
            int intDate = ReadInt();
            byte[] ByteDate = _LastReadBytes;
            ushort ushortMonth = ReadUShort();
            byte[] ByteMonth = _LastReadBytes;
            ushort ushortDay = ReadUShort();
            byte[] ByteDay = _LastReadBytes;

            // For the year, "X4" is only a minimum width; an int built from four ASCII digit codes
            // has eight hex digits, so Substring(7, 1) stays in range.
            string sDate = intDate.ToString("X4").RemoveLeft("0x");
            string sMonth = ushortMonth.ToString("X2").RemoveLeft("0x");
            string sDay = ushortDay.ToString("X2").RemoveLeft("0x");

            string strDate = sDate.Substring(1, 1) + sDate.Substring(3, 1) + sDate.Substring(5, 1)
                             + sDate.Substring(7, 1);
            string strMonth = sMonth.Substring(1, 1) + sMonth.Substring(3, 1);
            string strDay = sDay.Substring(1, 1) + sDay.Substring(3, 1);

            int year = strDate.ToInteger();
            ushort month = strMonth.ToUShort();
            ushort day = strDay.ToUShort();
            result = new DateTime(year, month, day);
            // _LastReadBytes is rebuilt from the raw bytes of all three reads, 8 in total, so the
            // date shows up as a single field.
            _LastReadBytes = new byte[ByteDate.Length + ByteMonth.Length + ByteDay.Length];
            int index = 0;
            for (int i = 0; i < ByteDate.Length; i++) _LastReadBytes[index++] = ByteDate[i];
            for (int i = 0; i < ByteMonth.Length; i++) _LastReadBytes[index++] = ByteMonth[i];
            for (int i = 0; i < ByteDay.Length; i++) _LastReadBytes[index++] = ByteDay[i];

            return result;
        }

        /// <summary>
        /// DateTimeAtmega 데이터형
        /// </summary>
        /// <returns></returns>
        public DateTime ReadDateAtmega()
        {
            // Reads the 7-byte AddDateAtmega layout. There is no fallback, so impossible values
            // make the DateTime constructor throw ArgumentOutOfRangeException.
            ushort year = ReadUShort();
            byte month = ReadByte();
            byte day = ReadByte();
            byte hour = ReadByte();
            byte minute = ReadByte();
            byte second = ReadByte();
            return new DateTime(year, month, day, hour, minute, second);
        }

        /// <summary>
        /// DateTime6 Length
        /// </summary>
        /// <returns></returns>
        public DateTime ReadDate6()
        {
            // Reads the 6-byte AddDate6 layout with second set to 0. A year of 0 or 65535, and any
            // impossible combination, both map to Var.unixDef.
            ushort year = ReadUShort();
            byte month = ReadByte();
            byte day = ReadByte();
            byte hour = ReadByte();
            byte minute = ReadByte();
            byte second = 0;

            DateTime tmp;
            if (year == 0 || year == 65535)
            {
                tmp = sydetro.Type.Var.unixDef;
            }
            else
            {
                try
                {
                    tmp = new DateTime(year, month, day, hour, minute, second);
                }
                catch
                {
                    tmp = sydetro.Type.Var.unixDef;
                }
            }
            return tmp;
        }

        /// <summary>
        /// DateTime9 Length
        /// </summary>
        /// <returns></returns>
        public DateTime ReadDate9()
        {
            // Reads the 9-byte AddDate9 layout. An impossible value shows an error box and returns
            // DateTime.Now, after all 9 bytes have been consumed.
            ushort year = ReadUShort();
            byte month = ReadByte();
            byte day = ReadByte();
            byte hour = ReadByte();
            byte minute = ReadByte();
            byte second = ReadByte();
            ushort milliSecond = ReadUShort();

            DateTime tmp;
            try
            {
                tmp = new DateTime(year, month, day, hour, minute, second, milliSecond);
            }
            catch (Exception ex)
            {
                MessageBox.Show("Time Error\r\n" + ex.ToString(), "오류",
                   MessageBoxButtons.OK, MessageBoxIcon.Error);
                tmp = DateTime.Now;
            }
            return tmp;
        }

        /// <summary>
        /// local ip string
        /// </summary>
        /// <param name="adddot">구분기호</param>
        public string ReadIP(string adddot = ".")
        {
            // Joins the four bytes as decimal text with adddot between them, so the result always
            // has four parts, matching what AddIP writes.
            byte ch1 = ReadByte();
            byte ch2 = ReadByte();
            byte ch3 = ReadByte();
            byte ch4 = ReadByte();
            _LastReadBytes = new byte[4] { ch1, ch2, ch3, ch4 };
            return ch1.ToString() + adddot + ch2.ToString() + adddot + ch3.ToString() + adddot + ch4.ToString();
        }

        /// <summary>
        /// mac address string
        /// </summary>
        /// <param name="adddot">구분기호</param>
        public string ReadMacAddress(string adddot = "-")
        {
            // Joins the six bytes with adddot as decimal text, not hex, so a byte 0xAB reads as
            // "171".
            byte ch1 = ReadByte();
            byte ch2 = ReadByte();
            byte ch3 = ReadByte();
            byte ch4 = ReadByte();
            byte ch5 = ReadByte();
            byte ch6 = ReadByte();
            _LastReadBytes = new byte[6] { ch1, ch2, ch3, ch4, ch5, ch6 };
            return ch1.ToString() + adddot + ch2.ToString() + adddot + ch3.ToString() + adddot + ch4.ToString() + adddot +
                   ch5.ToString() + adddot + ch6.ToString();
        }
        #endregion

        #region [ MDF ]

        /// <summary>
        /// Every MDF_* field reader follows the same steps: note index first, read one value with
        /// the matching Read method, and pair that value with LastReadBytes. The MDFByteData then
        /// carries its offset, group, name, description, type, byte count, value and raw bytes. For
        /// text, count bytes go through ReadString, so zero padding is stripped from the value.
        /// </summary>
        public MDFByteData MDF_CHAR(string Group, string name, string description, int count)
        {
            int StartIndex = index;
            object SourceValue = ReadString(count);
            byte[] ByteValue = LastReadBytes;
            MDFByteData A = new MDFByteData
                (StartIndex, Group, name, description, MDFDataType.CHAR, count, SourceValue, SourceValue.Validate(), ByteValue);
            return A;
        }

        /// <summary>
        /// One byte through ReadByte, stored boxed as a byte.
        /// </summary>
        public MDFByteData MDF_UINT8(string Group, string name, string description)
        {
            int StartIndex = index;
            object SourceValue = ReadByte();
            byte[] ByteValue = LastReadBytes;
            MDFByteData A = new MDFByteData
                (StartIndex, Group, name, description, MDFDataType.UINT8, 1, SourceValue, SourceValue.Validate(), ByteValue);
            return A;
        }

        /// <summary>
        /// Two bytes through ReadUShort, boxed as a ushort. MDF_Prev_UINT16 can unbox it with a
        /// ushort cast because the boxed types match.
        /// </summary>
        public MDFByteData MDF_UINT16(string Group, string name, string description)
        {
            int StartIndex = index;
            object SourceValue = ReadUShort();
            byte[] ByteValue = LastReadBytes;
            MDFByteData A = new MDFByteData
                (StartIndex, Group, name, description, MDFDataType.UINT8, 2, SourceValue, SourceValue.Validate(), ByteValue);
            return A;
        }

        /// <summary>
        /// Two bytes through ReadShort, boxed as a short, which is the type MDF_Prev_INT16 unboxes.
        /// </summary>
        public MDFByteData MDF_INT16(string Group, string name, string description)
        {
            int StartIndex = index;
            object SourceValue = ReadShort();
            byte[] ByteValue = LastReadBytes;
            MDFByteData A = new MDFByteData
                (StartIndex, Group, name, description, MDFDataType.UINT16, 2, SourceValue, SourceValue.Validate(), ByteValue);
            return A;
        }

        /// <summary>
        /// Four bytes through ReadUInt, boxed as a uint.
        /// </summary>
        public MDFByteData MDF_UINT32(string Group, string name, string description)
        {
            int StartIndex = index;
            object SourceValue = ReadUInt();
            byte[] ByteValue = LastReadBytes;
            MDFByteData A = new MDFByteData
                (StartIndex, Group, name, description, MDFDataType.UINT32, 4, SourceValue, SourceValue.Validate(), ByteValue);
            return A;
        }

        /// <summary>
        /// Eight bytes through ReadULong, boxed as a ulong.
        /// </summary>
        public MDFByteData MDF_UINT64(string Group, string name, string description)
        {
            int StartIndex = index;
            object SourceValue = ReadULong();
            byte[] ByteValue = LastReadBytes;
            MDFByteData A = new MDFByteData
                (StartIndex, Group, name, description, MDFDataType.UINT64, 8, SourceValue, SourceValue.Validate(), ByteValue);
            return A;
        }

        /// <summary>
        /// Reads a 2-byte short and turns any nonzero value into true, so both 1 and 0xFFFF read as
        /// true.
        /// </summary>
        public MDFByteData MDF_BOOL(string Group, string name, string description)
        {
            int StartIndex = index;
            short v = ReadShort();
            object SourceValue = true;
            if (v == 0) SourceValue = false;
            byte[] ByteValue = LastReadBytes;
            MDFByteData A = new MDFByteData
                (StartIndex, Group, name, description, MDFDataType.BOOL, 2, SourceValue, SourceValue.Validate(), ByteValue);
            return A;
        }

        /// <summary>
        /// Eight bytes through ReadDouble, boxed as a double.
        /// </summary>
        public MDFByteData MDF_REAL(string Group, string name, string description)
        {
            int StartIndex = index;
            object SourceValue = ReadDouble();
            byte[] ByteValue = LastReadBytes;
            MDFByteData A = new MDFByteData
                (StartIndex, Group, name, description, MDFDataType.REAL, 8, SourceValue, SourceValue.Validate(), ByteValue);
            return A;
        }

        /// <summary>
        /// A LINK is a 4-byte unsigned file offset, boxed as a uint. The block readers treat 0 as
        /// "no block" and do not jump to it.
        /// </summary>
        public MDFByteData MDF_LINK(string Group, string name, string description)
        {
            int StartIndex = index;
            object SourceValue = ReadUInt();
            byte[] ByteValue = LastReadBytes;
            MDFByteData A = new MDFByteData
                (StartIndex, Group, name, description, MDFDataType.LINK, 4, SourceValue, SourceValue.Validate(), ByteValue);
            return A;
        }

        /// <summary>
        /// Looks MDFBYTES up under the key Group + "::" + Name, so an entry is found only if its
        /// SortedKey has exactly that form.
        /// </summary>
        public bool MDF_Prev_Exist(string Group, string Name)
        {
            bool result = false;
            string key = Group + "::" + Name;
            result = MDFBYTES.ContainsKey(key);
            return result;
        }

        /// <summary>
        /// Returns tmp.Value rather than SourceValue, and an empty string when the key is absent.
        /// </summary>
        public string MDF_Prev_CHAR(string Group, string Name)
        {
            string result = "";

            string key = Group + "::" + Name;

            if (MDFBYTES.ContainsKey(key))
            {
                MDFByteData tmp = MDFBYTES[key];
                result = tmp.Value;
            }
            return result;
        }

        /// <summary>
        /// The cast unboxes SourceValue, so it must hold a byte; a value boxed as any other type
        /// throws InvalidCastException. A missing key or a null value gives 0.
        /// </summary>
        public byte MDF_Prev_UINT8(string Group, string Name)
        {
            byte result = 0;

            string key = Group + "::" + Name;

            if (MDFBYTES.ContainsKey(key))
            {
                MDFByteData tmp = MDFBYTES[key];
                if (tmp.SourceValue != null)
                    result = (byte)tmp.SourceValue;
            }
            return result;
        }

        /// <summary>
        /// Needs a boxed ushort, which MDF_UINT16 stores. A missing entry gives 0, which the block
        /// readers then use as the version number.
        /// </summary>
        public ushort MDF_Prev_UINT16(string Group, string Name)
        {
            ushort result = 0;

            string key = Group + "::" + Name;

            if (MDFBYTES.ContainsKey(key))
            {
                MDFByteData tmp = MDFBYTES[key];
                if (tmp.SourceValue != null)
                    result = (ushort)tmp.SourceValue;
            }
            return result;
        }

        /// <summary>
        /// Needs a boxed short, which MDF_INT16 stores; a missing entry gives 0.
        /// </summary>
        public short MDF_Prev_INT16(string Group, string Name)
        {
            short result = 0;

            string key = Group + "::" + Name;

            if (MDFBYTES.ContainsKey(key))
            {
                MDFByteData tmp = MDFBYTES[key];
                if (tmp.SourceValue != null)
                    result = (short)tmp.SourceValue;
            }
            return result;
        }

        /// <summary>
        /// Needs a boxed uint, which MDF_UINT32 and MDF_LINK store; a missing entry gives 0.
        /// </summary>
        public uint MDF_Prev_UINT32(string Group, string Name)
        {
            uint result = 0;

            string key = Group + "::" + Name;

            if (MDFBYTES.ContainsKey(key))
            {
                MDFByteData tmp = MDFBYTES[key];
                if (tmp.SourceValue != null)
                    result = (uint)tmp.SourceValue;
            }
            return result;
        }

        /// <summary>
        /// Needs a boxed int; any other boxed type throws InvalidCastException, and a missing entry
        /// gives 0.
        /// </summary>
        public int MDF_Prev_INT32(string Group, string Name)
        {
            int result = 0;

            string key = Group + "::" + Name;

            if (MDFBYTES.ContainsKey(key))
            {
                MDFByteData tmp = MDFBYTES[key];
                if (tmp.SourceValue != null)
                    result = (int)tmp.SourceValue;
            }
            return result;
        }

        /// <summary>
        /// Needs a boxed ulong, which MDF_UINT64 stores; a missing entry gives 0.
        /// </summary>
        public ulong MDF_Prev_UINT64(string Group, string Name)
        {
            ulong result = 0;

            string key = Group + "::" + Name;

            if (MDFBYTES.ContainsKey(key))
            {
                MDFByteData tmp = MDFBYTES[key];
                if (tmp.SourceValue != null)
                    result = (ulong)tmp.SourceValue;
            }
            return result;
        }

        /// <summary>
        /// Needs a boxed bool, which MDF_BOOL stores; a missing entry gives false.
        /// </summary>
        public bool MDF_Prev_BOOL(string Group, string Name)
        {
            bool result = false;

            string key = Group + "::" + Name;

            if (MDFBYTES.ContainsKey(key))
            {
                MDFByteData tmp = MDFBYTES[key];
                if (tmp.SourceValue != null)
                    result = (bool)tmp.SourceValue;
            }
            return result;
        }

        /// <summary>
        /// Needs a boxed double, which MDF_REAL stores; a missing entry gives 0.
        /// </summary>
        public double MDF_Prev_REAL(string Group, string Name)
        {
            double result = 0;

            string key = Group + "::" + Name;

            if (MDFBYTES.ContainsKey(key))
            {
                MDFByteData tmp = MDFBYTES[key];
                if (tmp.SourceValue != null)
                    result = (double)tmp.SourceValue;
            }
            return result;
        }

        /// <summary>
        /// Same unboxing as MDF_Prev_UINT32, matching the uint that MDF_LINK stores.
        /// </summary>
        public uint MDF_Prev_LINK(string Group, string Name)
        {
            uint result = 0;

            string key = Group + "::" + Name;

            if (MDFBYTES.ContainsKey(key))
            {
                MDFByteData tmp = MDFBYTES[key];
                if (tmp.SourceValue != null)
                    result = (uint)tmp.SourceValue;
            }
            return result;
        }

        /// <summary>
        /// Reads the 64-byte identification block from the current index: three 8-byte texts, four
        /// ushorts, then 2 + 30 reserved bytes. The entries are returned and also merged into
        /// MDFBYTES, where the later block readers look up "Version number".
        /// </summary>
        public SortedList<string, MDFByteData> MDF_IDBLOCK()
        {
            string BlockName = "IDBLOCK";
            SortedList<string, MDFByteData> result = new SortedList<string, MDFByteData>();

            MDFByteData blocktype = MDF_CHAR(BlockName, "File identifier", "always contains \"MDF \".", 8);
            MDFByteData version = MDF_CHAR(BlockName, "Format identifier", "a textual representation of the format version for display, e.g."
+ "\"3.30 \" for version 3.3 revision 0", 8);
            MDFByteData size = MDF_CHAR(BlockName, "Program identifier", "to identify the program which generated the MDF file", 8);
            // Fields are decoded with this instance's BigEndian flag; the byte-order value read
            // here is only stored, not applied.
            MDFByteData link = MDF_UINT16(BlockName, "Default Byte order", "used for this file (can be overruled for values of a signal in CNBLOCK)\r\n0 = "
+ "Little Endian (Intel order)\r\nAny other value = Big Endian (Motorola order)");
            MDFByteData link2 = MDF_UINT16(BlockName, "Default floating-point format", "used for this file\r\n(can be overruled for values of a signal in "
+ "CNBLOCK)\r\n0 = Floating-point format compliant with IEEE 754 standard\r\n1 = Floating-point format compliant with G_Float (VAX "
+ "architecture) (obsolete)\r\n2 = Floating-point format compliant with D_Float (VAX architecture) (obsolete)");
            MDFByteData link3 = MDF_UINT16(BlockName, "Version number", "of MDF format");
            MDFByteData link4 = MDF_UINT16(BlockName, "Code Page number", "The code page used for all strings in the MDF file except of strings in "
+ "IDBLOCK and string signals (string encoded in a record).\r\nValue = 0: code page is not known.\r\nValue > 0: identification number of extended ASCII "
+ "code page (includes all ANSI and OEM code pages) as specified by Microsoft, see http://msdn.microsoft.com/en-us/library/dd317756(VS.85).aspx." + "" +
"\r\nThe code page number can be used to choose the correct character set for displaying special characters (usually ASCII code ≥ 128) if the writer of the "
+ "file used a different code page than the  Reading tools might not support the display of strings stored with a different code page, or they might only "
+ "support a selection of (common) code pages.\r\nValid since version 3.30. Default value: 0 Note: the code page is only for documentation and not required "
+ "information. It might be ignored by tools reading the file, especially if they support only a MDF version < 3.30.");
            MDFByteData link5 = MDF_CHAR(BlockName, "Reserved1", "Reserved", 2);
            MDFByteData link6 = MDF_CHAR(BlockName, "Reserved2", "Reserved", 30);

            result.Add(blocktype.SortedKey, blocktype);
            result.Add(version.SortedKey, version);
            result.Add(size.SortedKey, size);
            result.Add(link.SortedKey, link);
            result.Add(link2.SortedKey, link2);
            result.Add(link3.SortedKey, link3);
            result.Add(link4.SortedKey, link4);
            result.Add(link5.SortedKey, link5);
            result.Add(link6.SortedKey, link6);

            // Existing keys are overwritten, so reading the block again refreshes MDFBYTES instead
            // of throwing on duplicate keys.
            for (int i = 0; i < result.Count; i++)
            {
                if (!MDFBYTES.ContainsKey(result.Values[i].SortedKey))
                {
                    MDFBYTES.Add(result.Values[i].SortedKey, result.Values[i]);
                }
                else
                {
                    MDFBYTES[result.Values[i].SortedKey] = result.Values[i];
                }
            }

            return result;
        }

        /// <summary>
        /// Reads the header block from the current index, then follows its comment and program
        /// pointers. MDF_IDBLOCK must run first, since the version comes from MDFBYTES and defaults
        /// to 0, which skips the newer fields. The three lists must not be null and must not
        /// already hold these keys, because SortedList.Add throws on a duplicate. Returns the
        /// offset of the first data group.
        /// </summary>
        public int MDF_HDBLOCK(ref SortedList<string, MDFByteData> HDBlock,
                                ref SortedList<string, MDFByteData> HDTXBlock,
                                  ref SortedList<string, MDFByteData> PRBlock)
        {
            int firstDataGroupBlockIndex = 0;
            string BlockName = "HDBLOCK";
            ushort Version = (ushort)MDF_Prev_UINT16("IDBLOCK", "Version number");

            MDFByteData link = MDF_CHAR(BlockName, "Block type identifier", "always \"HD \"", 2);
            MDFByteData size = MDF_UINT16(BlockName, "Block size", "of this block in bytes (entire " + BlockName + ")");
            MDFByteData link2 = MDF_LINK(BlockName, "first group block", "Pointer to the first data group");
            firstDataGroupBlockIndex = (int)link2.SourceValue.ToUInteger();
            MDFByteData link3 = MDF_LINK(BlockName, "file comment", "Pointer to the measurement file comment text (TXBLOCK) (NIL allowed)");
            MDFByteData link4 = MDF_LINK(BlockName, "program block", "Pointer to program block (PRBLOCK) (NIL allowed)");
            MDFByteData link5 = MDF_UINT16(BlockName, "Number of data groups", "(redundant information)");
            MDFByteData link6 = MDF_CHAR(BlockName, "Date", "Date at which the recording was started in \"DD:MM:YYYY\" format", 10);
            MDFByteData link7 = MDF_CHAR(BlockName, "Time", "Time at which the recording was started in \"HH:MM:SS\" format for locally displayed " +
"time, i.e. considering the daylight saving time (DST)\\r\\nNote: all time stamps in a time channel are only relative to the start time of the measurement " +
"(see remark on time channel type in CNBLOCK)", 8);
            MDFByteData link8 = MDF_CHAR(BlockName, "Author's name", "", 32);
            MDFByteData link9 = MDF_CHAR(BlockName, "organization or department", "Name of the organization or department", 32);
            MDFByteData link10 = MDF_CHAR(BlockName, "Project name", "", 32);
            MDFByteData link11 = MDF_CHAR(BlockName, "Subject / Measurement object", "e.g. vehicle information", 32);

            HDBlock.Add(link.SortedKey, link);
            HDBlock.Add(size.SortedKey, size);
            HDBlock.Add(link2.SortedKey, link2);
            HDBlock.Add(link3.SortedKey, link3);
            HDBlock.Add(link4.SortedKey, link4);
            HDBlock.Add(link5.SortedKey, link5);
            HDBlock.Add(link6.SortedKey, link6);
            HDBlock.Add(link7.SortedKey, link7);
            HDBlock.Add(link8.SortedKey, link8);
            HDBlock.Add(link9.SortedKey, link9);
            HDBlock.Add(link10.SortedKey, link10);
            HDBlock.Add(link11.SortedKey, link11);

            // Version 320 or later adds a time stamp, a UTC offset, a quality class and a timer
            // text: 8 + 2 + 2 + 32 = 44 more bytes.
            if (Version >= 320)
            {
                MDFByteData link14 = MDF_UINT64(BlockName, "Time stamp", "Time stamp at which recording was started in nanoseconds. Elapsed time since "
 + "00:00:00 01.01.1970 (local time) (local time = UTC time + UTC time offset) Note: the local time does not contain a daylight saving time (DST) offset! Valid "
 + "since version 3.20. Default value: 0 See remark below\\r\\nExamples for Time and Time stamp / UTC time offset\\r\\nCentral Europe (GMT+1) 2008-01-25 at "
 + "16:20:07 (Central European Time CET)\\r\\nDate string: \"25:01:2008\" Time stamp [ns]: 1201278007000000000\\r\\nTime string: \"16:20:07\" UTC offset [h]: "
 + "1\\r\\nCentral Europe (GMT+1) 2008-09-03 at 12:22:53 (Central European Summer Time CEST)\\r\\nDate string: \"03:09:2008\" Time stamp [ns]: "
 + "1220440973000000000\\r\\nTime string: \"12:22:53\" UTC offset [h]: 1");
                MDFByteData link15 = MDF_INT16(BlockName, "UTC time offset", "UTC time offset in hours (= GMT time zone) For example 1 means GMT+1 time "
 + "zone = Central European Time (CET). The value must be in range [-12, 12], i.e. it can be negative! Valid since version 3.20. Default value: 0 (= GMT time)");
                MDFByteData link16 = MDF_UINT16(BlockName, "Time quality class", "Time quality class\\r\\n0 = local PC reference time (Default)\\r\\n10 = "
 + "external time source\\r\\n16 = external absolute synchronized time\\r\\nValid since version 3.20. Default value: 0");
                MDFByteData link17 = MDF_CHAR(BlockName, "Timer identification", "Timer identification (time source), e.g. \"Local PC Reference Time\" "
 + "or \"GPS Reference Time\". Valid since version 3.20. Default value: empty string", 32);
                HDBlock.Add(link14.SortedKey, link14);
                HDBlock.Add(link15.SortedKey, link15);
                HDBlock.Add(link16.SortedKey, link16);
                HDBlock.Add(link17.SortedKey, link17);
            }

            // A nonzero comment pointer moves index to that offset. The text length is the block
            // size minus the 4 header bytes, so a size of 20 gives 16 text bytes.
            if (link3.SourceValue.ToUInteger() != 0)
            {
                index = (int)link3.SourceValue.ToUInteger();
                BlockName = "HDTXBLOCK";

                MDFByteData link19 = MDF_CHAR(BlockName, "Block type identifier", "always \"TX \"", 2);
                MDFByteData link20 = MDF_UINT16(BlockName, "Block size", "of this block in bytes (entire " + BlockName + ")");
                ushort linkTextLen = (ushort)(link20.SourceValue.ToUShort() - 4);
                MDFByteData link21 = MDF_CHAR(BlockName, "Text", "Text (new line indicated by CR and LF; end of text indicated by 0)", linkTextLen);
                HDTXBlock.Add(link19.SortedKey, link19);
                HDTXBlock.Add(link20.SortedKey, link20);
                HDTXBlock.Add(link21.SortedKey, link21);
            }

            // The program block is followed the same way. Afterwards index sits at the end of the
            // last block read, not after the header, so later readers are given their start
            // offsets explicitly.
            if (link4.SourceValue.ToUInteger() != 0)
            {
                index = (int)link4.SourceValue.ToUInteger();
                BlockName = "PRBLOCK";

                MDFByteData link22 = MDF_CHAR(BlockName, "Block type identifier", "always \"PR \"", 2);
                MDFByteData link23 = MDF_UINT16(BlockName, "Block size", "of this block in bytes (entire " + BlockName + ")");
                ushort linkPRLen = (ushort)(link23.SourceValue.ToUShort() - 4);
                MDFByteData link24 = MDF_CHAR(BlockName, "Program-specific data", "Manual Program Data", linkPRLen);
                PRBlock.Add(link22.SortedKey, link22);
                PRBlock.Add(link23.SortedKey, link23);
                PRBlock.Add(link24.SortedKey, link24);
            }

            // All three lists are merged into MDFBYTES with overwrite, the same way as in
            // MDF_IDBLOCK.
            for (int i = 0; i < HDBlock.Count; i++)
            {
                if (!MDFBYTES.ContainsKey(HDBlock.Values[i].SortedKey))
                {
                    MDFBYTES.Add(HDBlock.Values[i].SortedKey, HDBlock.Values[i]);
                }
                else
                {
                    MDFBYTES[HDBlock.Values[i].SortedKey] = HDBlock.Values[i];
                }
            }

            for (int i = 0; i < HDTXBlock.Count; i++)
            {
                if (!MDFBYTES.ContainsKey(HDTXBlock.Values[i].SortedKey))
                {
                    MDFBYTES.Add(HDTXBlock.Values[i].SortedKey, HDTXBlock.Values[i]);
                }
                else
                {
                    MDFBYTES[HDTXBlock.Values[i].SortedKey] = HDTXBlock.Values[i];
                }
            }

            for (int i = 0; i < PRBlock.Count; i++)
            {
                if (!MDFBYTES.ContainsKey(PRBlock.Values[i].SortedKey))
                {
                    MDFBYTES.Add(PRBlock.Values[i].SortedKey, PRBlock.Values[i]);
                }
                else
                {
                    MDFBYTES[PRBlock.Values[i].SortedKey] = PRBlock.Values[i];
                }
            }

            return firstDataGroupBlockIndex;
        }

        /// <summary>
        /// Reads the 24-byte data group block at StartIndex. DataNo in the group name keeps each
        /// group's keys apart in MDFBYTES. Returns the offset of the next data group, which is 0
        /// when the pointer is NIL, so the chain ends at 0.
        /// </summary>
        public int MDF_DGBLOCK(ref SortedList<string, MDFByteData> DGBLOCK, int DataNo, int StartIndex)
        {
            int nextDataGroupBlockIndex = 0;
            string BlockName = "DGBLOCK_" + DataNo.ToString();
            index = StartIndex;
            ushort Version = (ushort)MDF_Prev_UINT16("IDBLOCK", "Version number");

            MDFByteData link = MDF_CHAR(BlockName, "Block type identifier", "always \"HD \"", 2);
            MDFByteData size = MDF_UINT16(BlockName, "Block size", "of this block in bytes (entire " + BlockName + ")");
            MDFByteData link2 = MDF_LINK(BlockName, "next data group block", "Pointer to next data group block (DGBLOCK) (NIL allowed)");
            nextDataGroupBlockIndex = (int)link2.SourceValue.ToUInteger();
            MDFByteData link3 = MDF_LINK(BlockName, "first channel group block", "Pointer to first channel group block (CGBLOCK) (NIL allowed)");
            MDFByteData link4 = MDF_LINK(BlockName, "trigger block", "Pointer to trigger block (TRBLOCK) (NIL allowed)");
            MDFByteData link5 = MDF_LINK(BlockName, "data block", "Pointer to the data block (see separate chapter on data storage)");
            MDFByteData link6 = MDF_UINT16(BlockName, "Number of channel groups", "(redundant information)");
            MDFByteData link7 = MDF_UINT16(BlockName, "Number of record IDs", "Number of record IDs in the data block\\r\\n0 = data records without record ID"
 + "\\r\\n1 = record ID (UINT8) before each data record\\r\\n2 = record ID (UINT8) before and after each data record");

            DGBLOCK.Add(link.SortedKey, link);
            DGBLOCK.Add(size.SortedKey, size);
            DGBLOCK.Add(link2.SortedKey, link2);
            DGBLOCK.Add(link3.SortedKey, link3);
            DGBLOCK.Add(link4.SortedKey, link4);
            DGBLOCK.Add(link5.SortedKey, link5);
            DGBLOCK.Add(link6.SortedKey, link6);
            DGBLOCK.Add(link7.SortedKey, link7);

            // Merged with overwrite, so reading the same DataNo again replaces its earlier
            // entries.
            for (int i = 0; i < DGBLOCK.Count; i++)
            {
                if (!MDFBYTES.ContainsKey(DGBLOCK.Values[i].SortedKey))
                {
                    MDFBYTES.Add(DGBLOCK.Values[i].SortedKey, DGBLOCK.Values[i]);
                }
                else
                {
                    MDFBYTES[DGBLOCK.Values[i].SortedKey] = DGBLOCK.Values[i];
                }
            }

            return nextDataGroupBlockIndex;
        }

        /// <summary>
        /// Reads the 30-byte channel group block at StartIndex, keyed by data group and channel
        /// group number. The first LINK is returned as the offset of the next group, with 0 ending
        /// the chain; the second LINK gives the start offset for the channel blocks.
        /// </summary>
        public int MDF_CGBLOCK(ref SortedList<string, MDFByteData> CGBLOCK, int DataNo, int ChannelGroupNo, int StartIndex)
        {
            int nextChannelGroupBlockIndex = 0;
            string BlockName = "CGBLOCK_" + DataNo.ToString() + "_" + ChannelGroupNo.ToString();
            index = StartIndex;

            ushort Version = (ushort)MDF_Prev_UINT16("IDBLOCK", "Version number");

            MDFByteData link = MDF_CHAR(BlockName, "Block type identifier", "always \"CG \"", 2);
            MDFByteData size = MDF_UINT16(BlockName, "Block size", "of this block in bytes (entire " + BlockName + ")");
            MDFByteData link2 = MDF_LINK(BlockName, "next data group block", "Pointer to next data group block (" + BlockName + ") (NIL allowed)");
            nextChannelGroupBlockIndex = (int)link2.SourceValue.ToUInteger();
            MDFByteData link3 = MDF_LINK(BlockName, "first channel group block", "Pointer to first channel block (CNBLOCK) (NIL allowed)");
            MDFByteData link4 = MDF_LINK(BlockName, "comment text", "Pointer to channel group comment text (TXBLOCK) (NIL allowed)");
            MDFByteData link5 = MDF_UINT16(BlockName, "Record ID", "Record ID, i.e. value of the identifier for a record if the DGBLOCK defines a "
 + "number of record IDs > 0");
            MDFByteData link6 = MDF_UINT16(BlockName, "Number of channels", "Number of channels (redundant information)");
            MDFByteData link7 = MDF_UINT16(BlockName, "Size of data record", "Size of data record in Bytes (without record ID), i.e. size of plain "
 + "data for a each recorded sample of this channel group");
            MDFByteData link8 = MDF_UINT32(BlockName, "Number of records", "Number of records of this type in the data block i.e. number of samples "
 + "for this channel group");
            MDFByteData link9 = MDF_LINK(BlockName, "first sample reduction block", "Pointer to first sample reduction block (SRBLOCK) (NIL allowed)");

            CGBLOCK.Add(link.SortedKey, link);
            CGBLOCK.Add(size.SortedKey, size);
            CGBLOCK.Add(link2.SortedKey, link2);
            CGBLOCK.Add(link3.SortedKey, link3);
            CGBLOCK.Add(link4.SortedKey, link4);
            CGBLOCK.Add(link5.SortedKey, link5);
            CGBLOCK.Add(link6.SortedKey, link6);
            CGBLOCK.Add(link7.SortedKey, link7);
            CGBLOCK.Add(link8.SortedKey, link8);
            CGBLOCK.Add(link9.SortedKey, link9);

            // Merged into MDFBYTES with overwrite, as in the other block readers.
            for (int i = 0; i < CGBLOCK.Count; i++)
            {
                if (!MDFBYTES.ContainsKey(CGBLOCK.Values[i].SortedKey))
                {
                    MDFBYTES.Add(CGBLOCK.Values[i].SortedKey, CGBLOCK.Values[i]);
                }
                else
                {
                    MDFBYTES[CGBLOCK.Values[i].SortedKey] = CGBLOCK.Values[i];
                }
            }

            return nextChannelGroupBlockIndex;
        }

        /// <summary>
        /// Reads the 192-byte channel block at StartIndex, and also its conversion block when
        /// includeConversion is set and the conversion pointer is nonzero. Both go into CNBLOCK and
        /// MDFBYTES, and the offset of the next channel is returned, with 0 at the end.
        /// </summary>
        public int MDF_CNBLOCK(ref SortedList<string, MDFByteData> CNBLOCK, int DataNo, int ChannelGroupNo, int ChannelNo, int StartIndex, bool includeConversion)
        {
            int nextChannelBlockIndex = 0;
            string BlockName = "CNBLOCK_" + DataNo.ToString() + "_" + ChannelGroupNo.ToString() + "_" + ChannelNo.ToString();
            index = StartIndex;

            ushort Version = (ushort)MDF_Prev_UINT16("IDBLOCK", "Version number");

            MDFByteData blocktype = MDF_CHAR(BlockName, "Block type identifier", "always \"CN \"", 2);
            MDFByteData blocksize = MDF_UINT16(BlockName, "Block size", "of this block in bytes (entire " + BlockName + ")");
            MDFByteData nextchannel = MDF_LINK(BlockName, "next channel block", "Pointer to next channel block (CNBLOCK) of this channel group (NIL allowed)");
            nextChannelBlockIndex = (int)nextchannel.SourceValue.ToUInteger();
            MDFByteData conv = MDF_LINK(BlockName, "conversion formula", "Pointer to the conversion formula (CCBLOCK) of this signal (NIL allowed)");
            MDFByteData source = MDF_LINK(BlockName, "source-depending extensions", "Pointer to the source-depending extensions (CEBLOCK) of this signal (NIL allowed)");
            MDFByteData dependency = MDF_LINK(BlockName, "dependency block", "Pointer to the dependency block (CDBLOCK) of this signal (NIL allowed)");
            MDFByteData comment = MDF_LINK(BlockName, "channel comment", "Pointer to the channel comment (TXBLOCK) of this signal (NIL allowed)");
            MDFByteData channeltype = MDF_UINT16(BlockName, "Channel type", "0 = data channel\\r\\n1 = time channel for all signals of this group (in each "
 + "channel group, exactly one channel must be defined as time channel) The time stamps recording in a time channel are always relative to the start time "
 + "of the measurement defined in HDBLOCK.");
            MDFByteData name = MDF_CHAR(BlockName, "Short signal name", "Short signal name, i.e. the first 31 characters of the ASAM-MCD name of the "
 + "signal (end of text should be indicated by 0).\\r\\nIf the name is longer than 31 characters, the complete name is contained in the TXBLOCK referenced by "
 + "field \"long signal name\" (see below). In this case, the short signal name should be ignored in favour of the long name.\\r\\nNote: The name of a signal in "
 + "combination with the information about its source (CEBLOCK) should be unique within the MDF file because this name might be used as identifier for "
 + "evaluation programs.", 32);
            MDFByteData description = MDF_CHAR(BlockName, "Signal description", "Signal description (end of text should be indicated by 0)", 128);
            MDFByteData offset = MDF_UINT16(BlockName, "Start offset in bits", "Start offset in bits to determine the first bit of the signal in "
 + "the data record.\\r\\nThe start offset N is divided into two parts: a \"Byte offset\" (= N div 8) and a \"Bit offset\" (= N mod 8). The channel block " +
"can define an \"additional Byte offset\" (see below) which must be added to the Byte offset.\\r\\nThe (total) Byte offset is applied to the plain record data, " +
"i.e. without record ID. It determines the first Byte that contains bits of the signal value. The bit offset is used to determine the LSB within the Bytes "
 + "for the signal value. For more details and an example, please refer to section 4.3 Reading Signal Values from a Data Record.");
            MDFByteData numberofbits = MDF_UINT16(BlockName, "Number of bits", "Number of bits used to encode the value of this signal in a data record");
            MDFByteData datatype = MDF_UINT16(BlockName, "Signal data type", "Signal data type Note: for 0-3 the default Byte order defined in "
 + "IDBLOCK is used, for 9-16 the default Byte order is overruled!");
            MDFDataByteType DataByteType = (MDFDataByteType)datatype.SourceValue.ToUShort();

            CNBLOCK.Add(blocktype.SortedKey, blocktype);
            CNBLOCK.Add(blocksize.SortedKey, blocksize);
            CNBLOCK.Add(nextchannel.SortedKey, nextchannel);
            CNBLOCK.Add(conv.SortedKey, conv);
            CNBLOCK.Add(source.SortedKey, source);
            CNBLOCK.Add(dependency.SortedKey, dependency);
            CNBLOCK.Add(comment.SortedKey, comment);
            CNBLOCK.Add(channeltype.SortedKey, channeltype);
            CNBLOCK.Add(name.SortedKey, name);
            CNBLOCK.Add(description.SortedKey, description);
            CNBLOCK.Add(offset.SortedKey, offset);
            CNBLOCK.Add(numberofbits.SortedKey, numberofbits);
            CNBLOCK.Add(datatype.SortedKey, datatype);

            // index jumps to the conversion block offset, so after this call index points into
            // that block rather than just past the channel block.
            if (conv.SourceValue.ToUInteger() != 0 && includeConversion)
            {
                index = conv.SourceValue.ToInteger();

                string convBlockName = BlockName + "_CC";
                // The conversion header is 46 bytes: type and size, a 2-byte valid flag read
                // through MDF_BOOL, two doubles for the range, a 20-byte unit, the conversion type
                // and the size information.
                MDFByteData CCblocktype = MDF_CHAR(convBlockName, "Block type identifier", "always \"CC \"", 2);
                MDFByteData CCblocksize = MDF_UINT16(convBlockName, "Block size", "of this block in bytes (entire CCBlock)");
                MDFByteData CCphysical = MDF_BOOL(convBlockName, "Physical value range valid", "Physical value range valid flag: TRUE = both the minimum and "
 + "maximum (physical) value that occurred for this signal in the given time range are known and stored in the next two fields\\r\\nFALSE = the next two fields "
 + "for minimum and maximum signal value are not valid");
                MDFByteData CCMINPhysicalValue = MDF_REAL(convBlockName, "Minimum physical signal value", "Minimum physical signal value that occurred for this "
 + "signal (only valid if physical value range is known)");
                MDFByteData CCMAXPhysicalValue = MDF_REAL(convBlockName, "Maximum physical signal value", "Maximum physical signal value that occurred for "
 + "this signal (only valid if physical value range is known)");
                MDFByteData CCPhysicalUnit = MDF_CHAR(convBlockName, "Physical unit", "Physical unit (string should be terminated with 0)", 20);
                MDFByteData CCConversionType = MDF_UINT16(convBlockName, "Conversion type", "Conversion type (formula identifier)\\r\\n0 = parametric, "
 + "linear\\r\\n1 = tabular with interpolation\\r\\n2 = tabular\\r\\n6 = polynomial function\\r\\n7 = exponential function\\r\\n8 = logarithmic "
 + "function\\r\\n9 = rational conversion formula\\r\\n10 = ASAM-MCD2 Text formula\\r\\n11 = ASAM-MCD2 Text Table, (COMPU_VTAB)\\r\\n12 = ASAM-MCD2 Text "
 + "Range Table (COMPU_VTAB_RANGE)\\r\\n132 = date (Based on 7 Byte Date data structure)\\r\\n133 = time (Based on 6 Byte Time data structure)\\r\\n65535 = "
 + "1:1 conversion formula (Int = Phys)");
                MDFByteData CCSizeInformation = MDF_UINT16(convBlockName, "Size information", "Size information about additional conversion data "
 + "(optional)\\r\\nConversion types 0, 6, 7, 8, 9: number of parameters Conversion types 1, 2, 11, 12: number of value pairs\\r\\nConversion type 10: "
 + "number of characters");

                CNBLOCK.Add(CCblocktype.SortedKey, CCblocktype);
                CNBLOCK.Add(CCblocksize.SortedKey, CCblocksize);
                CNBLOCK.Add(CCphysical.SortedKey, CCphysical);
                CNBLOCK.Add(CCMINPhysicalValue.SortedKey, CCMINPhysicalValue);
                CNBLOCK.Add(CCMAXPhysicalValue.SortedKey, CCMAXPhysicalValue);
                CNBLOCK.Add(CCPhysicalUnit.SortedKey, CCPhysicalUnit);
                CNBLOCK.Add(CCConversionType.SortedKey, CCConversionType);
                CNBLOCK.Add(CCSizeInformation.SortedKey, CCSizeInformation);

                MDFDataByteConvert CCConversionTypeResult = (MDFDataByteConvert)CCConversionType.SourceValue.ToUShort();

                // Only the linear type reads its two 8-byte parameters, P1 and P2; every other
                // conversion type stops after the fixed header.
                if (CCConversionTypeResult == MDFDataByteConvert.Linear)
                {
                    MDFByteData CCP1 = MDF_REAL(convBlockName, "P1", "");
                    MDFByteData CCP2 = MDF_REAL(convBlockName, "P2", "");

                    CNBLOCK.Add(CCP1.SortedKey, CCP1);
                    CNBLOCK.Add(CCP2.SortedKey, CCP2);
                }
            }

            // Channel entries and conversion entries are merged together, since their keys differ
            // by the "_CC" suffix on the group.
            for (int i = 0; i < CNBLOCK.Count; i++)
            {
                if (!MDFBYTES.ContainsKey(CNBLOCK.Values[i].SortedKey))
                {
                    MDFBYTES.Add(CNBLOCK.Values[i].SortedKey, CNBLOCK.Values[i]);
                }
                else
                {
                    MDFBYTES[CNBLOCK.Values[i].SortedKey] = CNBLOCK.Values[i];
                }
            }

            return nextChannelBlockIndex;
        }

        #endregion [ MDF ]

        #region [ Other ]

        /// <summary>
        /// Byte 배열 읽기
        /// </summary>
        /// <typeparam name="T">interface Protobuf 가 구현된 클래스</typeparam>
        /// <returns></returns>
        public T ReadProtoBuf<T>()
        {
            // Reads the 4-byte length prefix written by AddProtoBuf and takes exactly that many
            // bytes through ReadBytes. A length past the end throws in array mode, while the
            // stream path hands a shorter block to the protobuf-net deserializer.
            int ByteLength = ReadInt();

            byte[] block = ReadBytes(ByteLength);
            MemoryStream ms = new MemoryStream(block);

            T a = ProtoBuf.Serializer.Deserialize<T>(ms);

            return a;
        }

        /// <summary>
        /// Byte 배열 쓰기
        /// </summary>
        /// <typeparam name="T">interface Protobuf 가 구현된 클래스</typeparam>
        /// <param name="data">인풋값</param>
        /// <returns></returns>
        public byte[] AddProtoBuf<T>(T data)
        {
            // Serializes to a temporary stream, then writes the length as an int followed by the
            // bytes, so the frame is 4 + block.Length bytes. The array returned is the payload
            // alone, without the prefix.
            MemoryStream ms = new MemoryStream();
            ProtoBuf.Serializer.Serialize(ms, data);
            byte[] block = ms.ToArray();

            Add(block.Length);
            Add(block);

            return block;
        }

        /// <summary>
        /// bd.define.cs에 정의된 BD_HD_CMUCOMCONFIGDEFINE와 같은 클래스를 읽기 위함. 이경우 BD_HD_CMUCOMCONFIGDEFINE의 HWCommStruct가 상속받은 클래스명이 TextBoxExSimpple가 상속받아야 하므로 where조건 추가가 필요할 수는 있으나, D,A,V채널 설정을 
        /// 통신으로 주고받아야 할 경우 이런 방식으로 진행
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <returns></returns>
        public T ReadBDHwCommStruct<T>()
        {
            // Creates T through its parameterless constructor and fills it field by field from the
            // current position, in the order of AllProperty. Each entry's HwTransMode picks the
            // PointDataType that BD_DEFINE.ReadOneData reads from this instance.
            System.Type t = typeof(T);
            T tmp = (T)Activator.CreateInstance(typeof(T));
            sydetro.Type.HwCommStruct tmp1 = tmp as sydetro.Type.HwCommStruct;

            for (int i = 0; i < tmp1.AllProperty.Count; i++)
            {
                sydetro.Type.TextBoxExSimple Convert = tmp1.AllProperty[i];

                int Version = Convert.Version;
                string Field = Convert.Field;
                sydetro.Type.PointDataType PDType = sydetro.Type.BD_DEFINE.FromHWCommStruct(Convert.HwTransMode);

                sydetro.Type.ReadOneDataResult Result = sydetro.Type.BD_DEFINE.ReadOneData(this, PDType);
                // A failed read skips only that field, which keeps the value it got at
                // construction, and the loop moves on to the next entry.
                if (Result.isSuccess == false)
                {
                    continue;
                }

                // The value is stored by the entry's Field name, so that name has to match a
                // property SetPropertyValue can set.
                tmp1.SetPropertyValue(Field, Result.Value);
            }

            return tmp;
        }
        #endregion Other
    }
}
