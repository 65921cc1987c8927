/*
 * Serializes strings, integers and numeric arrays to and from byte buffers, and renders DataTable
 * and DataView contents as comma-separated text or as SQL Server insert and update scripts. The
 * byte methods share one layout: an optional 4-byte little-endian count written by BinaryWriter,
 * then the raw element bytes. Counted arrays and lists are decoded through ExtensionByte readers
 * that expect that layout. The SQL builders format each cell by column type through the same
 * rules, and use HasWrittenColumnAfter to decide where commas go when identity or record-number
 * columns are skipped. Every text builder returns an unflushed StringWriter that the caller reads
 * with ToString.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Data;
using System.Runtime.InteropServices;
using sydetro.Type;

namespace sydetro.Base.Functions
{
    /// <summary>
    /// 한글 시스템에서 BIG5 를 사용하는 외국계 장비가 존재 합니다 
    /// ExtensionPacket 와 혼돈되지 않도록 합니다
    /// </summary>
    public partial class Convert : CBase
    {

        #region [ String To Bytes ]

        /// <summary>
        /// With includeCount the result is a 4-byte length followed by the encoded bytes, and that
        /// length counts bytes, not characters. For example, "AB" in UTF-8 gives 2 bytes, so the
        /// output is 6 bytes: 02 00 00 00 41 42.
        /// </summary>
        public byte[] ToBytes(String source, bool includeCount = true, Encoding enc = null)
        {
            byte[] result = null;
            // A null encoding falls back to UTF-8, so readers must decode with the same encoding
            // the writer used.
            if (enc == null) enc = Encoding.UTF8;

            if (includeCount)
            {
                var byte_array = enc.GetBytes(source);

                int buffer_length = byte_array.Length;
                int buffer_size = buffer_length * 4;
                result = new byte[buffer_size];
                using (var hh = new MemoryStream())
                using (var jj = new BinaryWriter(hh))
                {
                    // BinaryWriter writes the Int32 in little-endian order regardless of the
                    // machine, so the prefix matches what BinaryReader.ReadInt32 expects.
                    jj.Write(buffer_length);
                    jj.Write(byte_array);
                    result = hh.ToArray();
                    jj.Close(); hh.Close();
                }
            }
            else
            {
                result = enc.GetBytes(source);
            }
            return result;
        }




        #endregion

        #region [ Int To Bytes ]

        /// <summary>
        /// Output uses the machine's byte order, which is the same order ToInteger reads when
        /// isBigEndian is false.
        /// </summary>
        public byte[] ToBytes(int source)
        {
            return BitConverter.GetBytes(source);
        }
        /// <summary>
        /// A null buffer yields an empty list rather than null. Otherwise the whole buffer is
        /// handed to ExtensionByte.ReadListArray, which reads the outer layout, such as the one the
        /// List overloads of ToBytes write.
        /// </summary>
        public List<T[]> ReadListArray<T>(byte[] readed)
        {
            var result = new List<T[]>();
            if (readed == null) return result;
            using (var hh = new MemoryStream(readed))
            using (var jj = new BinaryReader(hh))
                result = ExtensionByte.ReadListArray<T>(jj);
            return result;
        }
        /// <summary>
        /// Returns null for a null buffer. With includeCount the buffer must start with a 4-byte
        /// element count; without it, the element count is derived from the buffer length.
        /// </summary>
        public T[] ReadArray<T>(byte[] readed, bool includeCount = true)
        {
            T[] result = null;
            if (readed == null) return result;
            // Marshal.SizeOf gives the unmanaged size of T, which is used below to turn a byte
            // length into an element count.
            var type_size = System.Runtime.InteropServices.Marshal.SizeOf(typeof(T));
            if (includeCount)
            {
                using (var hh = new MemoryStream(readed))
                using (var jj = new BinaryReader(hh))
                {
                    result = ExtensionByte.ReadArray<T>(jj);
                    jj.Close(); hh.Close();
                }
            }
            else
            {
                // The count rounds up so trailing bytes still get an element. For example, 10
                // bytes read as int gives Ceiling(10/4) = 3 elements, and the third holds only two
                // copied bytes, with its upper bytes left zero.
                var len = (int)Math.Ceiling((double)readed.Length / (double)type_size);
                result = new T[len];
                // Buffer.BlockCopy accepts only arrays of primitive types, so other element types
                // take the struct path below.
                if (typeof(T).IsPrimitive)
                    Buffer.BlockCopy(readed, 0, result, 0, readed.Length);
                else
                {
                    // Structs go through the counted reader, given the count and the bytes padded
                    // to whole elements.
                    var ba = new byte[4 + len * type_size];
                    Buffer.BlockCopy(BitConverter.GetBytes(len), 0, ba, 0, 4);
                    Buffer.BlockCopy(readed, 0, ba, 4, readed.Length);
                    using (var hh = new MemoryStream(ba))
                    using (var jj = new BinaryReader(hh))
                        result = ExtensionByte.ReadArray<T>(jj);
                }
            }

            return result;
        }
        /// <summary>
        /// Decodes one value of T from the start of the buffer and ignores any bytes after it. A
        /// null buffer returns default(T).
        /// </summary>
        public T ReadBytes<T>(byte[] readed)
        {
            if (readed == null) return default(T);
            using (var hh = new MemoryStream(readed))
            using (var jj = new BinaryReader(hh))
            {
                byte[] buffer=null;
                var type = typeof(T);
                // Enums are read as a 4-byte Int32 and unboxed to T. That cast succeeds when the
                // enum's underlying type is int.
                var type_typeof_enum = type.IsSubclassOf(typeof(System.Enum));
                if (type_typeof_enum)
                {
                    var b = jj.ReadInt32();
                    T ret = (T)(object)(b);
                    return ret;
                }

                // For other types, exactly SizeOf(T) bytes are read and copied to unmanaged
                // memory, and Marshal.PtrToStructure then builds T from that copy using T's
                // marshaling layout.
                var type_size = System.Runtime.InteropServices.Marshal.SizeOf(typeof(T));

                buffer = jj.ReadBytes(type_size);
                var buf = Marshal.AllocHGlobal(type_size);
                Marshal.Copy(buffer, 0, buf, type_size);
                var t = (T)Marshal.PtrToStructure(buf, typeof(T));
                Marshal.FreeHGlobal(buf);
                return t;
            }
        }
        /// <summary>
        /// The raw form is the ints in machine byte order. The counted form prefixes the element
        /// count, not the byte count. For example, {1, 2} gives 8 raw bytes, or 12 bytes with the
        /// leading count 2.
        /// </summary>
        public byte[] ToBytes(Int32[] f, bool includeCount = true)
        {
            var num_of_bytes = 4 * f.Length;

            byte[] result = new byte[num_of_bytes];
            // The byte count is 4 per element because BlockCopy counts bytes, not elements.
            Buffer.BlockCopy(f, 0, result, 0, num_of_bytes);
            if (includeCount)
            {
                using (var hh = new MemoryStream())
                using (var jj = new BinaryWriter(hh))
                {
                    jj.Write(f.Length);
                    jj.Write(result);
                    result = hh.ToArray();
                    jj.Close(); hh.Close();
                }
            }
            return result;
        }
        /// <summary>
        /// Same layout as the Int32 overload: 4 bytes per float, plus an optional element-count
        /// prefix.
        /// </summary>
        public byte[] ToBytes(float[] f, bool includeCount = true)
        {
            var num_of_bytes = 4 * f.Length;

            byte[] result = new byte[num_of_bytes];
            Buffer.BlockCopy(f, 0, result, 0, num_of_bytes);
            if (includeCount)
            {
                using (var hh = new MemoryStream())
                using (var jj = new BinaryWriter(hh))
                {
                    jj.Write(f.Length);
                    jj.Write(result);
                    result = hh.ToArray();
                    jj.Close(); hh.Close();
                }
            }
            return result;
        }
        /// <summary>
        /// Doubles take 8 bytes each, so the optional count prefix is followed by 8 × Length bytes.
        /// </summary>
        public byte[] ToBytes(double[] f, bool includeCount = true)
        {
            var num_of_bytes = 8 * f.Length;

            byte[] result = new byte[num_of_bytes];
            Buffer.BlockCopy(f, 0, result, 0, num_of_bytes);
            if (includeCount)
            {
                using (var hh = new MemoryStream())
                using (var jj = new BinaryWriter(hh))
                {
                    jj.Write(f.Length);
                    jj.Write(result);
                    result = hh.ToArray();
                    jj.Close(); hh.Close();
                }
            }
            return result;
        }
        /// <summary>
        /// Writes the list count, then each array in counted form. For example, arrays of 1 and 3
        /// doubles take 4 + (4 + 8) + (4 + 24) = 44 bytes.
        /// </summary>
        public byte[] ToBytes(List<double[]> data)
        {
            byte[] result = null;
            using (var hh = new MemoryStream())
            {
                var bw = new BinaryWriter(hh);
                bw.Write(data.Count);
                for (int n = 0; n < data.Count; n++)
                    bw.Write(ToBytes(data[n]));
                result = hh.ToArray();
            }
            return result;
        }
        /// <summary>
        /// Same layout as the double-list overload, with 4 bytes per element inside each counted
        /// array.
        /// </summary>
        public byte[] ToBytes(List<int[]> data)
        {
            byte[] result = null;

            using (var hh = new MemoryStream())
            {
                var bw = new BinaryWriter(hh);
                bw.Write(data.Count);
                for (int n = 0; n < data.Count; n++)
                    bw.Write(ToBytes(data[n]));
                result = hh.ToArray();
            }
            return result;
        }
        #endregion

        #region [  유형 변환 ]

        /// <summary>
        /// Reads only the first 4 bytes of source; later bytes are ignored, and a shorter array
        /// makes the indexing throw.
        /// </summary>
        public int ToInteger(byte[] source, bool isBigEndian)
        {
            int refer = 0;
            // SizeOf<int> is 4, so readed_buffer always holds exactly one Int32.
            var bytes_size = System.Runtime.InteropServices.Marshal.SizeOf<int>(refer);
            var readed_buffer = new byte[bytes_size];
            if (isBigEndian)
            {
                // The big-endian branch reverses the first 4 bytes on little-endian machines so
                // BitConverter decodes them in the requested order.
                for (int i = readed_buffer.Length - 1; i >= 0; i--)// (byte pos in readed_buffer_tempbits) 
                {
                    readed_buffer[i] = source[BitConverter.IsLittleEndian ? readed_buffer.Length - 1 - i : i];
                }
            }
            else
            {
                for (int i = 0; i < readed_buffer.Length; i++)// (byte pos in readed_buffer_tempbits) 
                {
                    readed_buffer[i] = source[i];
                }
            }
            // For example, big-endian {0x00, 0x00, 0x01, 0x02} is reversed to {0x02, 0x01, 0x00,
            // 0x00} on a little-endian machine and decodes to 258.
            return System.BitConverter.ToInt32(readed_buffer, 0);
        }

        public byte[] ToBytes(uint source)
        {
            return BitConverter.GetBytes(source);
        }

        /// <summary>
        /// Takes the first 4 bytes in machine order with no endian option; source must hold at
        /// least 4 bytes.
        /// </summary>
        public uint ToUInteger(byte[] source)
        {
            uint refer = 0;

            var bytes_size = System.Runtime.InteropServices.Marshal.SizeOf<uint>(refer);
            var readed_buffer = new byte[bytes_size];
            for (int i = 0; i < readed_buffer.Length; i++)// (byte pos in readed_buffer_tempbits) 
            {
                readed_buffer[i] = source[i];
            }
            return System.BitConverter.ToUInt32(readed_buffer, 0);
        }

        public byte[] ToBytes(ushort source)
        {
            return BitConverter.GetBytes(source);
        }

        /// <summary>
        /// Takes the first 2 bytes in machine order; source must hold at least 2 bytes.
        /// </summary>
        public ushort ToUShort(byte[] source)
        {
            ushort refer = 0;

            var bytes_size = System.Runtime.InteropServices.Marshal.SizeOf<ushort>(refer);
            var readed_buffer = new byte[bytes_size];
            for (int i = 0; i < readed_buffer.Length; i++)// (byte pos in readed_buffer_tempbits) 
            {
                readed_buffer[i] = source[i];
            }
            return System.BitConverter.ToUInt16(readed_buffer, 0);
        }

        public byte[] ToBytes(short source)
        {
            return BitConverter.GetBytes(source);
        }

        /// <summary>
        /// Same scheme as ToInteger over 2 bytes. With isBigEndian the first two bytes are swapped
        /// on little-endian machines before decoding.
        /// </summary>
        public short ToShort(byte[] source, bool isBigEndian = false)
        {
            short refer = 0;

            var bytes_size = System.Runtime.InteropServices.Marshal.SizeOf<short>(refer);
            var readed_buffer = new byte[bytes_size];
            if (isBigEndian)
            {
                for (int i = readed_buffer.Length - 1; i >= 0; i--)// (byte pos in readed_buffer_tempbits) 
                {
                    // For example, big-endian {0x01, 0x02} becomes {0x02, 0x01} and decodes to
                    // 0x0102 = 258.
                    readed_buffer[i] = source[BitConverter.IsLittleEndian ? readed_buffer.Length - 1 - i : i];
                }
            }
            else
            {
                for (int i = 0; i < readed_buffer.Length; i++)// (byte pos in readed_buffer_tempbits) 
                {
                    readed_buffer[i] = source[i];
                }
            }
            return System.BitConverter.ToInt16(readed_buffer, 0);
        }

        #endregion

        /// <summary>
        /// Returns a new reversed array and leaves source unchanged. A null source gives null, and
        /// an empty one gives a new empty array.
        /// </summary>
        public byte[] ReverseCloneByte(byte[] source)
        {
            if (source == null) return null;
            if (source.Length == 0) return new byte[0];

            // The clone serves only as a same-length target, and every slot is then overwritten
            // from source in reverse order.
            byte[] clone = (byte[])source.Clone();
            for (int n = 0; n < clone.Length; n++)
                clone[n] = source[source.Length - n - 1 ];
            return clone;
        }
        /// <summary>
        /// 원본을 뒤짚는다
        /// </summary>
        public byte[] ReverseByte(byte[] source)
        {
            // Unlike ReverseCloneByte, this reverses the caller's array in place, except when it
            // is empty, in which case a new empty array is returned instead of source.
            if (source == null) return null;
            if (source.Length == 0) return new byte[0];

            // Reading from a copy keeps the loop from reading bytes it has already overwritten.
            // Swapping within source alone would need to stop at the midpoint.
            byte[] clone = (byte[])source.Clone();
            for (int n = 0; n < clone.Length; n++)
                source[n] = clone[clone.Length - n - 1];
            // The returned reference is the same array that was passed in.
            return source;
        }

        /// <summary>
        /// Formats up to four bytes as dotted decimal. Missing positions become "0" and bytes after
        /// the fourth are ignored, so a two-byte input ends in ".0.0".
        /// </summary>
        public String ToNetworkAddress(byte[] Net)
        {
            String Result = "";

            String p0 = "0";
            String p1 = "0";
            String p2 = "0";
            String p3 = "0";

            if (Net.Length != 0) p0 = ExtensionObject.ToInteger(Net[0]).ToString();
            if (Net.Length > 1) p1 = ExtensionObject.ToInteger(Net[1]).ToString();
            if (Net.Length > 2) p2 = ExtensionObject.ToInteger(Net[2]).ToString();
            if (Net.Length > 3) p3 = ExtensionObject.ToInteger(Net[3]).ToString();

            Result = p0 + "." + p1 + "." + p2 + "." + p3;

            return Result;
        }
        /// <summary>
        /// Copies Len bytes starting at Start into a new array. Array.Copy throws if that range
        /// runs past the end of source.
        /// </summary>
        public byte[] ByteSubString(byte[] source, int Start, int Len)
        {
            byte[] Result = new byte[Len];
            Array.Copy(source, Start, Result, 0, Len);
            return Result;
        }
        
     
        /// <summary>
        /// Writes a header line and then one line per row, in the view's row order. Every cell,
        /// including the last, is followed by a comma, so each line ends with one.
        /// </summary>
        public StringWriter ToCSV(DataView listData,
            String[] fields,
            String[] Title,
            string  DefStr="",string[] Skipfields=null)
        {
            /// 검색 조건 출력
           StringWriter Result = new StringWriter();
            // DefStr is split on Var.spRecord, and the pieces are passed to GetDataFromDefault to
            // supply header text for columns whose title is blank.
            String[] seldef = DefStr.Split(Var.spRecord);

            /// 테이블 타이틀 출력 
            if (Title != null)
            {
                for (int n = 0; n < Title.Length; n++)
                {
                    // Title drives the header loop and is used to index fields, so fields must
                    // have at least as many entries as Title whenever a blank title occurs.
                    if (Title[n] == "")
                    {
                        var f = fields[n];
                        if (f != "")
                        {
                            var Field = GetDataFromDefault(f, seldef, 1);
                            Result.Write(Field + ",");
                        }
                        else
                        {
                            Result.Write(",");
                        }
                    }
                    else
                    {
                        Result.Write(Title[n] + ",");
                    }
                }
            }
            else
            {
                // With no Title, the header uses column captions, and any caption listed in
                // Skipfields is left out.
                for (int x = 0; x < listData.Table.Columns.Count; x++)
                {
                    if (Skipfields != null && iasm.Identify.isExistInArray(Skipfields, listData.Table.Columns[x].Caption))
                    {
                        continue;
                    }
                    Result.Write(listData.Table.Columns[x].Caption + ",");
                }
            }
            Result.WriteLine("");

            /// 레코드 출력
            for (int i = 0; i < listData.Count; i++)
            {
                // When fields is given, only those columns are written, in that order, and
                // Skipfields is not consulted.
                if (fields != null)
                {
                    for (int j = 0; j < fields.Length; j++)
                    {
                        // The "#rowno" pseudo-field, matched after trimming and lower-casing,
                        // writes the 1-based position of the row in the view.
                        if (fields[j].ToTrimLower() == "#rowno")
                        {
                            Result.Write((i+1).ToTrim() + ",");
                        }
                        else if (fields[j].ToTrim() != "")
                        {
                            DataColumn col = listData.Table.Columns[fields[j]];
                            // Values are looked up by column name in the view row. Commas inside a
                            // value become periods so they do not split the cell.
                            var d = listData[i][fields[j]];
                            String ddStr = d.ToString().Replace(",", ".");
                            Result.Write(ddStr.Replace(",",".") + ",");
                        }
                    }
                }
                else
                {
                    // Without fields, every table column is written except those whose caption is
                    // in Skipfields. Commas in values are removed here rather than replaced.
                    for (int j = 0; j < listData.Table.Columns.Count; j++)
                    {
                        if (Skipfields != null && iasm.Identify.isExistInArray(Skipfields, listData.Table.Columns[j].Caption))
                        {
                            continue;
                        }
                        var d = listData[i][j];
                        String ddStr = d.ToString().Replace(",", "");
                        Result.Write(ddStr.Replace(",", "") + ",");
                    }
                }
                Result.WriteLine("");
            }
            return Result;
        }


        /// <summary>
        /// Works like the DataView overload, but Title must be non-null, rows come from the table
        /// in Rows order, and there is no "#rowno" or Skipfields handling.
        /// </summary>
        public StringWriter ToCSV(DataTable listData,
            String[] fields,
            String[] Title,
            String DefStr = "")
        {
            /// 검색 조건 출력
            StringWriter Result = new StringWriter();
            String[] seldef = DefStr.Split(Var.spRecord);

            /// 테이블 타이틀 출력 
            for (int n = 0; n < Title.Length; n++)
            {
                // A blank title takes its header text from GetDataFromDefault for the matching
                // field, and a blank field leaves an empty header cell.
                if (Title[n] == "")
                {
                    var f = fields[n];
                    if (f != "")
                    {
                        var Field = GetDataFromDefault(f, seldef, 1);
                        Result.Write(Field + ",");
                    }
                    else
                    {
                        Result.Write(",");
                    }
                }
                else
                {
                    Result.Write(Title[n] + ",");
                }
            }
            Result.WriteLine("");

            /// 레코드 출력
            for (int i = 0; i < listData.Rows.Count; i++)
            {
                 
                    // Fields that are blank after trimming produce no cell in the record lines.
                    for (int j = 0; j < fields.Length; j++)
                    {
                        if (fields[j].ToTrim() != "")
                        {
                            DataColumn col = listData.Columns[fields[j]];
                            var d = listData.Rows[i][fields[j]];
                            var ddStr = d.ToString().Replace(",", ".");
                            Result.Write(ddStr.Replace(",", ".") + ",");
                        }

                    }
                Result.WriteLine("");
            }
            return Result;
        }


        /// <summary>
        /// Writes every column in table order, with captions as headers, and removes commas from
        /// each value.
        /// </summary>
        public StringWriter ToCSV(DataTable listData)
        {
            StringWriter Result = new StringWriter();

            /// 테이블 타이틀 출력 
            for (int n = 0; n < listData.Columns.Count; n++)
                Result.Write(listData.Columns[n].Caption + ",");

            Result.WriteLine("");

            /// 레코드 출력
            for (int i = 0; i < listData.Rows.Count; i++)
            {
                for (int j = 0; j < listData.Columns.Count; j++)
                {
                    var d = listData.Rows[i][j];
                    // Byte-array cells are written as "0x" followed by ExtensionByte.ToHexDisplay
                    // of the bytes, while every other value uses ToString.
                    if (d.GetType() == typeof(System.Byte[]))
                    {
                        var bbo = d as Byte[];
                        var strvaaa = "0x" + ExtensionByte.ToHexDisplay(bbo);
                        Result.Write(strvaaa.Replace(",", "") + ",");

                    }
                    else
                    {
                        var ddStr = d.ToString().Replace(",", "");
                        Result.Write(ddStr.Replace(",", "") + ",");
                    } 
                }
                Result.WriteLine("");
            }
            return Result;
        }

        /// <summary>
        /// Produces a SQL Server script with one statement per row: a plain insert, or an
        /// IF/BEGIN/END block that updates the row when a matching row exists and inserts it
        /// otherwise. Identity columns and any column whose trimmed lower-case text is "recordno"
        /// are left out of the column list, the values and the conditions.
        /// </summary>
        public StringWriter ToRestoreSQL(DataTable listData,string TableName,bool OnlyInsert=false)
        {
            string tablename = TableName.ToTrimLower();

            StringWriter Result = new StringWriter();
            StringWriter InsertLine = new StringWriter();

            // The skip rules here must match the ones in the row loop, or the column list and the
            // values list would not line up.
            for (var n = 0; n < listData.Columns.Count;n++)
            {
                var Column = listData.Columns[n];
                if (Column.AutoIncrement) continue;

                var col_name = Column.ToTrimLower();
                if (col_name == "recordno") continue;

                InsertLine.Write( listData.Columns[n].ColumnName + ",");
            }

            // INSERT_HEAD is computed once and reused in every insert, with the trailing comma
            // removed.
            var INSERT_HEAD = InsertLine.ToString().RemoveRight(",");

            var IS_PK_EXIST = false;

            // A primary key on the DataTable decides both which columns form the match condition
            // and whether an update-or-insert block can be written.
            if (listData.PrimaryKey != null && listData.PrimaryKey.Length > 0)
            {
                IS_PK_EXIST = true;   
            }

             

            for (int i=0;i<listData.Rows.Count;i++)
            {
                var dr = listData.Rows[i];
                StringWriter w = new StringWriter();
                StringWriter u = new StringWriter();
                StringWriter v = new StringWriter();

                for (int j=0;j<listData.Columns.Count ; j++)
                {
                    var col = listData.Columns[j];
                    if (col.AutoIncrement) continue;
                    var col_name = col.ToTrimLower();
                    if (col_name == "recordno") continue;

                    var DataType = col.DataType;
                    var value = "";
                    // Numeric cells are written unquoted, and an empty value (for example DBNull)
                    // becomes 0. DateTime values are quoted in SQL Server form, strings are quoted
                    // with single quotes doubled, and any other type is quoted the same way.
                    if (DataType.isNumberField() )
                    {
                        value = dr[j].ToTrim();
                        if (value == "") value = "0";
                    }
                    else if (DataType == typeof(System.DateTime))
                    {
                        value = "'" + dr[j].ToDateTime().ToStringDB(false, DataBaseType.MsSql) + "'";
                    }
                    else if (DataType == typeof(System.String))
                    {
                        value = "'" + dr[j].ToTrim().Replace("'", "''") + "'";
                    }
                    else if (DataType == typeof(System.Byte[]))
                    {
                        if (dr[j].GetType() == typeof(System.DBNull))
                        {
                            value = "null";
                        }
                        else 
                        {
                            var vv = (byte[])dr[j];
                            // Binary values come from ToHexDisplay with its final flag set, and
                            // spaces are removed. A DBNull binary value becomes the bare keyword
                            // null.
                            value = vv.ToHexDisplay(null,null,null,true).Replace(" ","");
                        }
                    }else
                            value = "'" + dr[j].ToTrim().Replace("'", "''") + "'";

                    // With a primary key, each key column adds "name=value and " to the condition.
                    // Key columns that were skipped above never reach this point.
                    if (IS_PK_EXIST)
                    {
                        for (int k = 0; k < listData.PrimaryKey.Length; k++)
                        {
                            var pkColumn=listData.PrimaryKey[k];
                            if (pkColumn == col)
                            {
                                w.Write(col.ColumnName + "=" + value + " and ");
                            }
                        }
                    }
                    else
                    {
                        // With no primary key, the condition uses columns named sitekey,
                        // servicekey or tablekey. && binds tighter than ||, so roommode counts
                        // only when the table name is ir_room.
                        if (col_name == "sitekey" || col_name == "servicekey" || col_name == "tablekey"
                          || tablename == "ir_room" && col_name== "roommode")
                        {
                            w.Write(col.ColumnName + "=" + value + " and ");

                        }
                    }
                    // u collects the SET list and v the VALUES list, both in the same column order
                    // as INSERT_HEAD.
                    u.Write(col.ColumnName + "=" + value);
                    v.Write(value);
                    // The separator is written only when a later column is also written, so a
                    // skipped last column leaves no trailing comma.
                    if (HasWrittenColumnAfter(listData, j, true))
                    {
                        v.Write(",");
                        u.Write(",");
                    }
                }

                // The trailing " and " is removed, and a non-empty condition gets a " where "
                // prefix that the update and the existence check both reuse.
                string w_string = w.ToString().RemoveRight(" and ");
                if (w_string!="")
                {
                    w_string = " where " + w_string;
                }

                /// 조건 문이 비면 인서트 문으로 변경함
                if (w_string == "")
                {
                    // A row with no condition columns always becomes a plain insert, whatever
                    // OnlyInsert is set to.
                    Result.WriteLine("  Insert into " + TableName + "(" + INSERT_HEAD + ") values(" + v + ")");
                }
                else
                {
                    // If there is a condition but no primary key, or OnlyInsert is set, the row
                    // becomes a plain insert.
                    var is_update_if = false;
                    if (OnlyInsert)
                    {
                        is_update_if = false; 
                    }
                    else
                    {
                        if (IS_PK_EXIST) is_update_if = true;
                    }
                 
                    // For example, with primary key id = 5 and name = 'a', the block checks
                    // count(*) where id=5, updates "id=5,name='a'" if a row exists, and otherwise
                    // inserts (id,name) values(5,'a').
                    if (is_update_if)
                    {
                            Result.WriteLine("IF ( (select count(*) from " + TableName + " " + w_string + " ) > 0 )");
                            Result.WriteLine("BEGIN");
                            Result.WriteLine("  Update " + TableName + " set " + u + " " + w_string);
                            Result.WriteLine("END");
                            Result.WriteLine("ELSE");
                            Result.WriteLine("BEGIN");
                            Result.WriteLine("  Insert into " + TableName + "(" + INSERT_HEAD + ") values(" + v + ")");
                            Result.WriteLine("END");
                            Result.WriteLine("");
                    }
                    else
                    {
                        Result.WriteLine("  Insert into " + TableName + "(" + INSERT_HEAD + ") values(" + v + ")");
                    }
                }
            }

            return Result;
        }

        /// <summary>
        /// Returns statements as separate array entries for one-by-one execution, keyed on a
        /// recordno column. Unlike ToRestoreSQL, identity columns are included, because the script
        /// turns IDENTITY_INSERT on around the rows.
        /// </summary>
        public RestoreSQLs ToRestoreSQLArray(DataTable listData, string TableName
            , bool OnlyInsert = false, string ChangeServieKey="",bool MakeDelSQL=false)
        {
            RestoreSQLs Result = new RestoreSQLs();

            string tablename = TableName.ToTrimLower();

            var ContainREC = false;

            StringWriter Result2 = new StringWriter();
            StringWriter InsertLine = new StringWriter();

            // This pass both builds the full column list and checks whether any column's trimmed
            // lower-case text is "recordno"; no column is skipped.
            for (int n=0;n<listData.Columns.Count;n++)
            {
                var Column = listData.Columns[n];
                var col_name = Column.ToTrimLower();
                if (col_name == "recordno") ContainREC = true;

                InsertLine.Write(listData.Columns[n].ColumnName + ",");
            }

            //// RECORD NO 필드를 포함하지 않으면 생성 하지 않음
            //// 설정은 덮어씌우지 않아서  문제 발생함
            if (!ContainREC)
            {
                // Without a recordno column no script is built, and both arrays are returned with
                // a single null entry so callers still receive non-null arrays.
                Result.RestoreSQL = new string[1];
                Result.RestoreDeleteSQL= new string[1];
                return Result;
            }

            var INSERT_HEAD = InsertLine.ToString().RemoveRight(",");
            // The layout is [0] = IDENTITY_INSERT ON, [1..n] = one statement per row, and [n+1] =
            // OFF. For example, 3 rows give an array of 5 entries.
            Result.RestoreSQL = new String[listData.Rows.Count + 2];
            if (MakeDelSQL) Result.RestoreDeleteSQL = new String[listData.Rows.Count + 2];

            // The table name is placed inside [dbo].[...] brackets here, but the row statements
            // use it unbracketed.
            Result.RestoreSQL[0] = "SET IDENTITY_INSERT [dbo].[" + TableName + "] ON";
            if (MakeDelSQL) Result.RestoreDeleteSQL[0] = "";

            int ExecCnt = 0;
            /// 삽입할 데이터 변환
            for (int i = 0; i < listData.Rows.Count; i++)
            {
                DataRow dr = listData.Rows[i];
                StringWriter w = new StringWriter();
                StringWriter u = new StringWriter();
                StringWriter v = new StringWriter();

                // Cells are formatted as in ToRestoreSQL, except that binary values use ToStringDB
                // and a null or DBNull binary value becomes NULL.
                for (int j = 0; j < listData.Columns.Count; j++)
                {
                    var col = listData.Columns[j];
                    var col_name = col.ToTrimLower();

                    var DataType = col.DataType;
                    var value = "";
                    if (DataType.isNumberField())
                    {
                        value = dr[j].ToTrim();
                        if (value == "") value = "0";
                    }
                    else if (DataType == typeof(System.Byte[]))
                    {
                        if (dr[j] == null || dr[j].GetType()==typeof(System.DBNull))
                        {
                            value = "NULL";
                        }
                        else
                        {
                            value = ((Byte[])dr[j]).ToStringDB();
                        }
                    }
                    else if (DataType == typeof(System.DateTime))
                    {
                        value = "'" + dr[j].ToDateTime().ToStringDB(false,DataBaseType.MsSql) + "'";
                    }
                    else
                    {
                        value = "'" + dr[j].ToTrim().Replace("'", "''") + "'";
                    }
                    // When ChangeServieKey is non-empty, it replaces every row's servicekey value
                    // in the insert, the update and the condition alike.
                    if (col_name == "servicekey" &&  ChangeServieKey!="")
                    {
                        value = "'" + ChangeServieKey.Replace("'", "''") + "'";
                    }

                    // Only recordno forms the condition, so every row here gets a non-empty where
                    // clause, and the statement is an update-or-insert block unless OnlyInsert is
                    // set.
                    if(col_name== "recordno")
                    {
                        w.Write(col.ColumnName + "=" + value + " and ");
                    }

                    u.Write(col.ColumnName + "=" + value);
                    v.Write(value);

                    // No column is skipped in this method, so a comma follows every column but the
                    // last.
                    if (j != listData.Columns.Count - 1)
                    {
                        v.Write(",");
                        u.Write(",");
                    }

                    // ExecCnt counts cells across all rows, so iasm.DoEvents is called once every
                    // 10 cells, whatever the row boundaries.
                    ExecCnt++;
                    if (ExecCnt % 10 == 0) iasm.DoEvents();
                }

                string w_string = w.ToString().RemoveRight(" and ");
                if (w_string != "")
                {
                    w_string = " where " + w_string;
                }

                /// 조건 문이 비면 인서트 문으로 변경함
                if (OnlyInsert || w_string == "")
                {
                    // Result2 is written with WriteLine, so the statement ends in a newline, which
                    // is removed again just below before it is stored.
                    Result2.WriteLine("  Insert into " + TableName + "(" + INSERT_HEAD + ") values(" + v + ")");
                }
                else
                {
                    Result2.WriteLine("IF ( (select count(*) from " + TableName + " " + w_string + " ) > 0 )");
                    Result2.WriteLine("BEGIN");
                    Result2.WriteLine("  Update " + TableName + " set " + u + " " + w_string);
                    Result2.WriteLine("END");
                    Result2.WriteLine("ELSE");
                    Result2.WriteLine("BEGIN");
                    Result2.WriteLine("  Insert into " + TableName + "(" + INSERT_HEAD + ") values(" + v + ")");
                    Result2.WriteLine("END");
                    Result2.WriteLine("");

                }

                /// 한단계 짤라줌
                Result.RestoreSQL[i+1]= Result2.ToString().RemoveRight("\r\n").RemoveRight("\n").RemoveRight("\r");
                // Each delete entry pairs with the restore entry at the same index. Entries 0 and
                // n+1 are empty strings because there is no delete for the IDENTITY_INSERT lines.
                if (MakeDelSQL) Result.RestoreDeleteSQL[i + 1] = "delete from " + TableName + " " + w_string;
                Result2 = new StringWriter();
            }
            // The last slot switches IDENTITY_INSERT off again. It sits at Rows.Count + 1 because
            // slot 0 holds the ON statement.
            Result.RestoreSQL[listData.Rows.Count + 1] = "SET IDENTITY_INSERT [dbo].[" + TableName + "] OFF";
            if (MakeDelSQL) Result.RestoreDeleteSQL[listData.Rows.Count + 1]= "";
            return Result;
        }

        /// <summary>
        /// Builds one insert for a single row: a bracketed column list and then a values list, each
        /// line ending with Var.spRecordFile. Identity columns are skipped in both lists.
        /// </summary>
        public StringWriter ToInsertSQL(DataRow drow, string TableName,bool InsertDelete=false)
        {
            // 변환후 결과 값을 변환함..
            StringWriter Result = new StringWriter();
            // With InsertDelete, an unconditional delete of the whole table comes before the
            // insert.
            if (InsertDelete) Result.WriteLine("delete from " + TableName + Var.spRecordFile);

            DataTable listData = drow.Table;

            Result.Write("insert into " + TableName + "(");
           
            for (int j=0; j < listData.Columns.Count; j++)
            {
                // Identity columns are skipped in both the name list and the value list. A comma
                // follows an entry only when a later column is also written.
                if (listData.Columns[j].AutoIncrement) continue;
                {
                    // Header names come from Caption, not ColumnName, so a caption that differs
                    // from the column name changes the target column.
                    Result.Write("[" + listData.Columns[j].Caption + "]");
                    if (HasWrittenColumnAfter(listData, j, false))
                    {
                        Result.Write(",");
                    }
                } 
            }
            Result.WriteLine(")" + Var.spRecordFile);
            
            Result.Write(" values(");
            for (int j = 0; j < listData.Columns.Count; j++)
            {
                var col = listData.Columns[j];
                if (col.AutoIncrement) continue;

                var column_type=col.DataType;
                if (column_type.isNumberField())
                {
                    // A DBNull numeric cell is written as the column's DefaultValue when one is
                    // set, and otherwise as 0, so numeric NULLs are never emitted.
                    var ndata = drow[j];
                    if (ndata.GetType() == typeof(System.DBNull))
                    {
                        var ColumnSchema = listData.Columns[j];
                        if (ColumnSchema.DefaultValue != null && ColumnSchema.DefaultValue.GetType() != typeof(System.DBNull))
                        {
                            Result.Write(ColumnSchema.DefaultValue.ToTrim(""));
                        }else
                        {
                            Result.Write("0");
                        }

                    }
                    else
                        Result.Write(drow[j].ToTrim(""));
                }
                else if (column_type == typeof(System.DateTime))
                {
                    Result.Write("'" + drow[j].ToDateTime().ToStringDB(false, DataBaseType.MsSql) + "'");
                }
                else if (column_type == typeof(System.Byte[]))
                {
                    if (drow[j].GetType() == typeof(System.DBNull))
                    {
                        Result.Write("null");
                    }
                    else
                    {
                        var bytes = (byte[])drow[j];
                        Result.Write(bytes.ToStringDB());
                    }
                }
                else
                    Result.Write("'" + drow[j].ToTrim("").Replace("'", "''") + "'");
                // The comma test uses the same skip rule as the header (identity only), so the
                // values line up with the column names.
                if (HasWrittenColumnAfter(listData, j, false))
                {
                    Result.Write(",");
                }
            }
            Result.WriteLine(")" + Var.spRecordFile);
             
            return Result;
        }

        /// <summary>
        /// Writes the insert header once, followed by one " values(...)" line per row, each ending
        /// with Var.spRecordFile. Cell formatting matches the single-row overload.
        /// </summary>
        public StringWriter ToInsertSQL(DataTable listData, string TableName,bool InsertDelete=false)
        {
            // 변환후 결과 값을 변환함..
            StringWriter Result = new StringWriter();
            // With InsertDelete, an unconditional delete of the whole table comes before
            // everything else.
            if (InsertDelete) Result.WriteLine("delete from " + TableName + Var.spRecordFile);

            Result.Write("insert into " + TableName + "(");

            for (int j = 0; j < listData.Columns.Count; j++)
            {
                if (listData.Columns[j].AutoIncrement) continue;
                {
                    Result.Write("[" + listData.Columns[j].Caption + "]");
                    if (HasWrittenColumnAfter(listData, j, false))
                    {
                        Result.Write(",");
                    }
                }
            }
            Result.WriteLine(")" + Var.spRecordFile);

            for (int i = 0; i < listData.Rows.Count; i++)
            {
                DataRow dr = listData.Rows[i];

                // Each row adds its own values line under the single header, in Rows order.
                Result.Write(" values(");

                for (int j = 0; j < listData.Columns.Count; j++)
                {
                    var col = listData.Columns[j];
                    if (col.AutoIncrement) continue;

                    var column_type = col.DataType;
                    if (column_type.isNumberField())
                    {
                        var ndata = dr[j];
                        if (ndata.GetType() == typeof(System.DBNull))
                        {
                            var ColumnSchema = listData.Columns[j];
                            if (ColumnSchema.DefaultValue != null && ColumnSchema.DefaultValue.GetType() != typeof(System.DBNull))
                            {
                                Result.Write(ColumnSchema.DefaultValue.ToTrim(""));
                            }
                            else
                            {
                                Result.Write("0");
                            }

                        }
                        else
                            Result.Write(dr[j].ToTrim(""));
                    }
                    else if (column_type == typeof(System.DateTime))
                    {
                        Result.Write("'" + dr[j].ToDateTime().ToStringDB(false,DataBaseType.MsSql) + "'");
                    }
                    else if (column_type == typeof(System.Byte[]))
                    {
                        if (dr[j].GetType() == typeof(System.DBNull))
                        {
                            Result.Write("null");
                        }
                        else
                        {
                            var bytes = (byte[])dr[j];
                            Result.Write(bytes.ToStringDB());
                        }
                    }
                    else
                        Result.Write("'" + dr[j].ToTrim("").Replace("'", "''") + "'");
                    if (HasWrittenColumnAfter(listData, j, false))
                    {
                        Result.Write(",");
                    }
                }
                Result.WriteLine(")" + Var.spRecordFile);
            }

            return Result;
        }
       
        /// <summary>
        /// 테이블 빈 Row 를 넘겨 주며..코드 ITEM 배열을 1개의 로우로 생성하여 Row 형태로 반환함.. 
        /// </summary>
        public DataRow MergeRow(DataRow source, DataRow Added)
        {
            // When exactly one row is null, the other is returned as is, with no copy made.
            if (source == null && Added != null) return Added;
            if (source != null && Added == null) return source;


            // The result lives in a fresh clone of source's schema, so neither input row or its
            // table is changed.
            DataTable Dtable = source.Table.Clone();
            DataRow Result = Dtable.Rows.Add(source.ItemArray);

            for (int i = 0; i < Added.Table.Columns.Count; i++)
            {
                DataColumn Col = new DataColumn();
                Col.ColumnName = Added.Table.Columns[i].ColumnName;
                Col.DataType = Added.Table.Columns[i].DataType;
                Col.Caption = Added.Table.Columns[i].Caption;

                // Each column of Added is appended to the cloned table. Adding a name that already
                // exists makes Columns.Add throw, and the catch then writes Added's value into the
                // existing column, so Added wins on duplicate names.
                try
                {
                    Result.Table.Columns.Add(Col);
                    Result[Col.ColumnName] = Added[i];
                }
                catch (Exception)
                {
                    Result[Col.ColumnName] = Added[i];
                }
            }
            return Result;
        }
        /// <summary>
        /// Tells whether any column after index will also be written, meaning it is not an identity
        /// column and, when skipRecordNo is set, not recordno. For example, with columns [a,
        /// b(identity)], calling it at a returns false, so no comma follows a.
        /// </summary>
        private static bool HasWrittenColumnAfter(DataTable table, int index, bool skipRecordNo)
        {
            for (int k = index + 1; k < table.Columns.Count; k++)
            {
                if (table.Columns[k].AutoIncrement) continue;
                if (skipRecordNo && table.Columns[k].ToTrimLower() == "recordno") continue;
                return true;
            }
            return false;
        }
        /// <summary>
        /// Returns an empty list for a null table. Each row becomes one NameValue whose Name and
        /// Value are the trimmed text of the chosen cells.
        /// </summary>
        public List<NameValue> DataTableToListNameValue(DataTable source, string nameField = "", string valueField = "")
        {
            var list = new List<NameValue>();
            if(source==null)return list;
            for(int n=0;n<source.Rows.Count;n++)
            {
                var R=new NameValue();
                // If either field name is empty, the first two columns by position are used, so
                // the table must have at least two columns in that case.
                if(nameField==""|| valueField == "")
                {
                     R.Name=source.Rows[n][0].ToTrim();
                     R.Value=source.Rows[n][1].ToTrim();
                }else
                {
                     R.Name=source.Rows[n][nameField].ToTrim();
                     R.Value=source.Rows[n][valueField].ToTrim();
                }
                list.Add(R);
            }
            return list;
        }
    }
}
