/*
 * Computes how many bytes a HwCommStruct and each of its properties take when encoded. It also
 * classifies property types into array kinds, keeps the struct header layout, and raises hooks
 * that let subscribers override lengths, values, header encoding, code names and validation.
 * GetLength and GetLengthVersion add the configured header size, then call GetPropertyLength for
 * each property that passes the version and read/write-direction filters; nested structs recurse
 * through their own GetLength. GetPropertyLength measures either the live field values or, when
 * given a ByteControl, the encoded bytes at its index, and it restores that index afterward. The
 * header layout lives in the shared HWHEADER list, which ClearHeader and AddHeader must fill
 * before GetHeaderSize or HeaderFromByte can reflect it.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices.ComTypes;
using System.Collections.Specialized;
using System.IO;
using sydetro.Base.Extension;

namespace sydetro.Type
{
    public static partial class COMMDEFINE
    {
        /// <summary>
        /// Returns the encoded byte length of one property of Target. With bb null, the length is
        /// computed from the current field value. With bb set, the length and count prefixes stored
        /// at bb.index are read, and bb.index is put back before returning, so a caller can size a
        /// field before decoding it. ArrayLenSize is the width of every count and length prefix.
        /// The buffer paths read a prefix only when that width is 2 or 4; for any other width the
        /// count stays 0.
        /// </summary>
        static public int GetPropertyLength(HwCommStruct Target, CommWorkMode CommWorkDir, TextBoxExSimple prop, int targetVersion = 0, ByteControl bb = null)
        {
            // When a handler is subscribed, a non-null Result left in the args replaces all
            // built-in sizing for this property.
            if (GetPropertyLengthEvent != null) { 
                GetPropertyLengthEventArgs arg = new GetPropertyLengthEventArgs(Target.ProductID, prop, targetVersion, bb);
                OnGetPropertyLengthEvent(arg);
                if(arg.Result != null) return arg.Result.ToInteger();
            }

            object data = null;
            // fInfo, when present, is used to read the value in place of a lookup by the Field
            // name.
            if (prop.fInfo != null) { 
                data = Target.GetPropertyValue(prop.fInfo);
            }
            else { 
                data = Target.GetPropertyValue(prop.Field);
            }
            // isArrayType also reports plain string properties as arrays, so the string transfer
            // modes below must be tested before the generic array branch is reached.
            bool isArray = isArrayType(prop);
            int allLength = 0;
            // For nested structs, each child's length comes from its own GetLength, which adds the
            // child's header and applies the same property filters.
            if (prop.VarType == InputVarType.ClassData)
            {
                if (isArray)
                {
                    System.Collections.IEnumerable ar = data as System.Collections.IEnumerable;
                    // The count prefix is charged even when the collection is null, so a missing
                    // list still costs ArrayLenSize bytes. Null elements add nothing.
                    allLength += COMMDEFINE.ArrayLenSize;
                    if (ar != null)
                    {
                        foreach (var item in ar)
                        {
                            HwCommStruct s1 = (HwCommStruct)item;
                            if (s1 != null) allLength += s1.GetLength(CommWorkDir, targetVersion);
                        }
                    }
                }
                else
                {
                    HwCommStruct s1 = (HwCommStruct)data;
                    if (s1 == null) {
                        // AutoCreateInstance replaces a null child with a new instance and stores
                        // it in the backing field, named with a leading underscore, so the target
                        // keeps the object that was measured.
                        if (NullHandleMode == NullHandle.AutoCreateInstance) {
                            var nobj = iasm.Convert.GetNewObject(prop.SourceType.Type);
                            Target.SetField("_" + prop.Field, nobj);
                            s1 = (HwCommStruct)nobj;
                        }
                    }
                    if (s1 != null)
                    {
                        allLength += s1.GetLength(CommWorkDir, targetVersion);
                    }
                    else { if(NullHandleMode == NullHandle.MakeLengthZero) {
                        if (UseStructHeader) allLength += GetHeaderSize();
                        }
                    }
                }
            }
            else
            {
                if (prop.VarType == InputVarType.NormalData)
                {
                    if (prop.HwTransMode == HwTransID.STRING_TO_STRING)
                    {
                        // A null string is measured as empty, so it costs only the length prefix.
                        if (data == null) data = "";
                        if (bb == null)
                        {
                            // Example: if TextEncoding turns the text into 5 bytes and
                            // ArrayLenSize is 2, the field takes 2 + 5 = 7 bytes.
                            var b1 = iasm.Convert.EncodingTextByte(COMMDEFINE.TextEncoding, data.ToString());
                            allLength += COMMDEFINE.ArrayLenSize + b1.Length;
                        }
                        else
                        {
                            // Only the stored length prefix is read. The text bytes are not
                            // touched, and the saved index is restored so the caller's read
                            // position is unchanged.
                            int Size = bb.index;
                            int alen = 0;
                            if (ArrayLenSize == 2) { alen = bb.ReadUShort(); }
                            else if (ArrayLenSize == 4) { alen = bb.ReadInt(); }
                            bb.index = Size;
                            allLength = ArrayLenSize + alen;
                        }
                    }
                    else if (prop.HwTransMode == HwTransID.STRINGARRAY_TO_STRINGARRAY)
                    {
                        // A null list becomes an empty string, which enumerates no items, so the
                        // result is just the count prefix.
                        if (data == null) data = "";
                        int iLength = 0;
                        if (bb == null)
                        {
                            // Layout is a count prefix, then for each item a length prefix and its
                            // encoded text. Example with ArrayLenSize 2 and items encoding to 3
                            // and 4 bytes: 2 + (2 + 3) + (2 + 4) = 13.
                            System.Collections.IEnumerable ray0 = data as System.Collections.IEnumerable;
                            if (ray0 != null)
                            {
                                foreach (var item in ray0)
                                {
                                    byte[] b1 = iasm.Convert.EncodingTextByte(COMMDEFINE.TextEncoding, item.ToString());
                                    iLength += COMMDEFINE.ArrayLenSize + b1.Length;
                                }
                            }
                            allLength = ArrayLenSize + iLength;
                        }
                        else
                        {
                            // Walks the stored items and sums their lengths. CanReadBlock ends the
                            // walk at the first prefix or body that is negative or would run past
                            // the buffer, so truncated data yields the length measured up to that
                            // point.
                            int Size = bb.index;
                            int ItemCount = 0;
                            if (ArrayLenSize == 2) { ItemCount = bb.ReadUShort(); }
                            else if (ArrayLenSize == 4) { ItemCount = bb.ReadInt(); }
                            for (int x1 = 0; x1 < ItemCount; x1++) {
                                if (!CanReadBlock(bb, ArrayLenSize)) break;
                                int iLen = 0;
                                if (ArrayLenSize == 2) { iLen = bb.ReadUShort(); }
                                else if (ArrayLenSize == 4) { iLen = bb.ReadInt(); }
                                if (!CanReadBlock(bb, iLen)) break;
                                // The bytes are read only to move the index to the next item's
                                // prefix.
                                var by = bb.ReadBytes(iLen);
                                iLength += COMMDEFINE.ArrayLenSize + iLen;
                            }
                            // Restoring the saved index makes this a pure measurement; the items
                            // are decoded later from the same position.
                            bb.index = Size;
                            allLength = ArrayLenSize + iLength; 
                        }
                    }
                    else if (prop.HwTransMode == HwTransID.NAMEVALUEARRAY_TO_BYTES)
                    {
                        // Layout is a count prefix, then for each pair a length-prefixed name and
                        // a length-prefixed value. Example with ArrayLenSize 2, a name of 4 bytes
                        // and a value of 6 bytes: 2 + (2 * 2 + 4 + 6) = 16.
                        int iLength = 0;
                        if (bb == null)
                        {
                            System.Collections.IEnumerable ray0 = data as System.Collections.IEnumerable;
                            if (ray0 != null)
                            {
                                foreach (var item in ray0)
                                {
                                    NameValue nv = (NameValue)item;
                                    byte[] b1 = iasm.Convert.EncodingTextByte(COMMDEFINE.TextEncoding, nv.Name);
                                    byte[] b2 = iasm.Convert.EncodingTextByte(COMMDEFINE.TextEncoding, nv.Value);
                                    iLength += COMMDEFINE.ArrayLenSize * 2 + b1.Length + b2.Length;
                                }
                            }
                            allLength = ArrayLenSize + iLength;
                        }
                        else
                        {
                            // Each pair is two length-prefixed blocks. A failed check on either
                            // half ends the walk, so a name is still counted when its value is cut
                            // off.
                            int Size = bb.index;
                            int ItemCount = 0;
                            if (ArrayLenSize == 2) { ItemCount = bb.ReadUShort(); }
                            else if (ArrayLenSize == 4) { ItemCount = bb.ReadInt(); }
                            for (int x1 = 0; x1 < ItemCount; x1++)
                            {
                                if (!CanReadBlock(bb, ArrayLenSize)) break;
                                int iLen = 0;
                                if (ArrayLenSize == 2) { iLen = bb.ReadUShort(); }
                                else if (ArrayLenSize == 4) { iLen = bb.ReadInt(); }
                                if (!CanReadBlock(bb, iLen)) break;
                                var by = bb.ReadBytes(iLen);
                                iLength += COMMDEFINE.ArrayLenSize + iLen;

                                if (!CanReadBlock(bb, ArrayLenSize)) break;
                                iLen = 0;
                                if (ArrayLenSize == 2) { iLen = bb.ReadUShort(); }
                                else if (ArrayLenSize == 4) { iLen = bb.ReadInt(); }
                                if (!CanReadBlock(bb, iLen)) break;
                                by = bb.ReadBytes(iLen);
                                iLength += COMMDEFINE.ArrayLenSize + iLen;
                            }

                            // The index goes back to the count prefix, so decoding starts from the
                            // same place this walk did.
                            bb.index = Size;
                            allLength = ArrayLenSize + iLength;
                        }
                    }
                    else if (prop.HwTransMode == HwTransID.SORTEDSDA_TO_BYTES || prop.HwTransMode == HwTransID.SORTEDIDA_TO_BYTES)
                    {
                        // Layout is two leading prefixes, an entry count and a doubles-per-entry
                        // count. Each entry then holds a key, either length-prefixed text or a
                        // 4-byte int, followed by 8 bytes per double.
                        int iLength = 0;
                        if (bb == null)
                        {
                            if (prop.HwTransMode == HwTransID.SORTEDSDA_TO_BYTES)
                            {
                                var databyte = data as SortedList<string, double[]>;
                                for (int i = 0; databyte != null && i < databyte.Count; i++)
                                {
                                    var k1 = iasm.Convert.EncodingTextByte(COMMDEFINE.TextEncoding, databyte.Keys[i]);
                                    var k2 = 8 * databyte.Values[i].Length;
                                    iLength += COMMDEFINE.ArrayLenSize + k1.Length + k2;
                                }
                            }
                            else
                            {
                                // Example: a SortedList<int, double[]> with 2 entries of 3 doubles
                                // each, and ArrayLenSize 2, gives 2 * 2 + 2 * (4 + 24) = 60.
                                var databyte = data as SortedList<int, double[]>;
                                for (int i = 0; databyte != null && i < databyte.Count; i++)
                                {
                                    var k1 = 4;
                                    var k2 = 8 * databyte.Values[i].Length;
                                    iLength += k1 + k2;
                                }
                            }
                            // ArrayLenSize * 2 covers both leading prefixes; iLength already holds
                            // the per-entry keys and doubles.
                            allLength = ArrayLenSize * 2 + iLength;
                        }
                        else
                        {
                            int Size = bb.index;
                            int alen = 0;
                            if (ArrayLenSize == 2) { alen = bb.ReadUShort(); }
                            else if (ArrayLenSize == 4) { alen = bb.ReadInt(); }
                            // a2 is the doubles-per-entry count read from the buffer, and each
                            // entry in the walk is sized with this one value.
                            int a2 = 0;
                            if (ArrayLenSize == 2) { a2 = bb.ReadUShort(); }
                            else if (ArrayLenSize == 4) { a2 = bb.ReadInt(); }
                            for (int i = 0; i < alen; i++)
                            {
                                int slen;
                                if (prop.HwTransMode == HwTransID.SORTEDSDA_TO_BYTES) {
                                    if (!CanReadBlock(bb, ArrayLenSize)) break;
                                    slen = 0;
                                    if (ArrayLenSize == 2) { slen = bb.ReadUShort(); }
                                    else if (ArrayLenSize == 4) { slen = bb.ReadInt(); }
                                    if (!CanReadBlock(bb, slen)) break;
                                    var b = bb.ReadBytes(slen);
                                    iLength += COMMDEFINE.ArrayLenSize + slen;
                                }
                                else {
                                    if (!CanReadBlock(bb, 4)) break;
                                    iLength += 4; //key는 INTEGER 임으로 4이다.
                                    var ii=bb.ReadInt();
                                }
                                // The bound keeps 8 * a2 from overflowing int; a negative or
                                // oversized count stops the walk.
                                if (a2 < 0 || a2 > int.MaxValue / 8) break;
                                var k2 = 8 * a2;
                                if (!CanReadBlock(bb, k2)) break;
                                iLength += k2;
                                var b2 = bb.ReadBytes(k2);
                            }
                            bb.index = Size;
                            allLength = ArrayLenSize * 2 + iLength;
                        }
                    }
                    else if (prop.HwTransMode == HwTransID.SORTEDSS_TO_BYTES || prop.HwTransMode == HwTransID.SORTEDSI_TO_BYTES || prop.HwTransMode == HwTransID.SORTEDSF_TO_BYTES || prop.HwTransMode == HwTransID.SORTEDSD_TO_BYTES || prop.HwTransMode == HwTransID.SORTEDIS_TO_BYTES || prop.HwTransMode == HwTransID.SORTEDII_TO_BYTES || prop.HwTransMode == HwTransID.SORTEDIF_TO_BYTES || prop.HwTransMode == HwTransID.SORTEDID_TO_BYTES)
                    {
                        // valueSize is the fixed width of numeric values: 4 for int and float, 8
                        // for double. String-valued modes leave it 0 because their values are
                        // length-prefixed instead.
                        int valueSize = 0;
                        if(prop.HwTransMode == HwTransID.SORTEDSI_TO_BYTES || prop.HwTransMode == HwTransID.SORTEDII_TO_BYTES) { valueSize = 4; }
                        else if(prop.HwTransMode == HwTransID.SORTEDSF_TO_BYTES || prop.HwTransMode == HwTransID.SORTEDIF_TO_BYTES) { valueSize = 4; }
                        else if(prop.HwTransMode == HwTransID.SORTEDSD_TO_BYTES || prop.HwTransMode == HwTransID.SORTEDID_TO_BYTES) { valueSize = 8; }

                        int iLength = 0;
                        if (bb == null)
                        {
                            if (prop.HwTransMode == HwTransID.SORTEDSS_TO_BYTES)
                            {
                                // iLength starts at ArrayLenSize to cover the entry-count prefix,
                                // and at the end allLength takes iLength with no further prefix.
                                // databyte is used without a null check, so the field must hold a
                                // list of exactly this type.
                                iLength = ArrayLenSize;
                                var databyte = data as SortedList<string, string>;
                                for (int i = 0; i < databyte.Count; i++)
                                {
                                    var k1 = iasm.Convert.EncodingTextByte(COMMDEFINE.TextEncoding, databyte.Keys[i]);
                                    var k2 = iasm.Convert.EncodingTextByte(COMMDEFINE.TextEncoding, databyte.Values[i]);
                                    iLength += COMMDEFINE.ArrayLenSize + k1.Length + COMMDEFINE.ArrayLenSize + k2.Length;
                                }
                            }
                            else if (prop.HwTransMode == HwTransID.SORTEDSI_TO_BYTES)
                            {
                                iLength = ArrayLenSize;
                                var databyte = data as SortedList<string, int>;
                                for (int i = 0; i < databyte.Count; i++)
                                {
                                    // Example: a SortedList<string, int> with one key that encodes
                                    // to 3 bytes, and ArrayLenSize 2, gives 2 + (2 + 3 + 4) = 11.
                                    var k1 = iasm.Convert.EncodingTextByte(COMMDEFINE.TextEncoding, databyte.Keys[i]);
                                    iLength += COMMDEFINE.ArrayLenSize + k1.Length + valueSize;
                                }
                            }
                            else if (prop.HwTransMode == HwTransID.SORTEDSF_TO_BYTES)
                            {
                                iLength = ArrayLenSize;
                                var databyte = data as SortedList<string, float>;
                                for (int i = 0; i < databyte.Count; i++)
                                {
                                    var k1 = iasm.Convert.EncodingTextByte(COMMDEFINE.TextEncoding, databyte.Keys[i]);
                                    iLength += COMMDEFINE.ArrayLenSize + k1.Length + valueSize;
                                }
                            }
                            else if (prop.HwTransMode == HwTransID.SORTEDSD_TO_BYTES)
                            {
                                iLength = ArrayLenSize;
                                var databyte = data as SortedList<string, double>;
                                for (int i = 0; i < databyte.Count; i++)
                                {
                                    var k1 = iasm.Convert.EncodingTextByte(COMMDEFINE.TextEncoding, databyte.Keys[i]);
                                    iLength += COMMDEFINE.ArrayLenSize + k1.Length + valueSize;
                                }
                            }

                            else if (prop.HwTransMode == HwTransID.SORTEDIS_TO_BYTES)
                            {
                                iLength = ArrayLenSize;
                                // Int keys are a fixed 4 bytes; each string value adds its own
                                // length prefix and encoded bytes.
                                var databyte = data as SortedList<int, string>;
                                for (int i = 0; i < databyte.Count; i++)
                                {
                                    var k1 = iasm.Convert.EncodingTextByte(COMMDEFINE.TextEncoding, databyte.Values[i]);
                                    iLength +=  4 + COMMDEFINE.ArrayLenSize + k1.Length;
                                }
                            }
                            else if (prop.HwTransMode == HwTransID.SORTEDII_TO_BYTES)
                            {
                                // Only the entry count matters here, since both key and value are
                                // fixed width. Example: a SortedList<int, double> with 3 entries
                                // and ArrayLenSize 4 gives 4 + 3 * (4 + 8) = 40.
                                iLength = ArrayLenSize;
                                var databyte = data as SortedList<int, int>;
                                for (int i = 0; i < databyte.Count; i++)
                                {
                                    iLength += 4 + valueSize;
                                }
                            }
                            else if (prop.HwTransMode == HwTransID.SORTEDIF_TO_BYTES)
                            {
                                iLength = ArrayLenSize;
                                var databyte = data as SortedList<int, float>;
                                for (int i = 0; i < databyte.Count; i++)
                                {
                                    iLength += 4 + valueSize;
                                }
                            }
                            else if (prop.HwTransMode == HwTransID.SORTEDID_TO_BYTES)
                            {
                                iLength = ArrayLenSize;
                                var databyte = data as SortedList<int, double>;
                                for (int i = 0; i < databyte.Count; i++)
                                {
                                    iLength += 4 + valueSize;
                                }
                            }

                            // The count prefix is already inside iLength, so nothing more is
                            // added.
                            allLength = iLength;
                        }
                        else
                        {
                            // Walks the stored entries. Keys are length-prefixed text for
                            // string-keyed modes and 4-byte ints otherwise. Values are
                            // length-prefixed text for SS and IS, and otherwise occupy valueSize
                            // bytes.
                            int Size = bb.index;
                            int alen = 0,slen=0; 
                            if (ArrayLenSize == 2) { alen = bb.ReadUShort(); }
                            else if (ArrayLenSize == 4) { alen = bb.ReadInt(); }


                            for (int i = 0; i < alen; i++)
                            {
                                // These are the four string-keyed modes, whose keys carry their
                                // own length prefix.
                                if(prop.HwTransMode == HwTransID.SORTEDSS_TO_BYTES || prop.HwTransMode == HwTransID.SORTEDSI_TO_BYTES || prop.HwTransMode == HwTransID.SORTEDSD_TO_BYTES || prop.HwTransMode == HwTransID.SORTEDSF_TO_BYTES)
                                {
                                    if (!CanReadBlock(bb, ArrayLenSize)) break;
                                    slen = 0;
                                    if (ArrayLenSize == 2) { slen = bb.ReadUShort(); }
                                    else if (ArrayLenSize == 4) { slen = bb.ReadInt(); }
                                    if (!CanReadBlock(bb, slen)) break;
                                    var b = bb.ReadBytes(slen);
                                    iLength += COMMDEFINE.ArrayLenSize + slen;
                                }
                                else
                                {
                                    if (!CanReadBlock(bb, 4)) break;
                                    iLength +=4; //key는 INTEGER 임으로 4이다.
                                    int ii = bb.ReadInt();
                                }

                                // Only the modes with string values read a length-prefixed value.
                                if (prop.HwTransMode == HwTransID.SORTEDSS_TO_BYTES || 
                                    prop.HwTransMode == HwTransID.SORTEDIS_TO_BYTES)
                                {
                                    if (!CanReadBlock(bb, ArrayLenSize)) break;
                                    slen = 0;
                                    if (ArrayLenSize == 2) { slen = bb.ReadUShort(); }
                                    else if (ArrayLenSize == 4) { slen = bb.ReadInt(); }
                                    if (!CanReadBlock(bb, slen)) break;
                                    var b2 = bb.ReadBytes(slen);
                                    iLength += COMMDEFINE.ArrayLenSize + slen;
                                }
                                else
                                {
                                    // Numeric values are skipped by their fixed width, which was
                                    // chosen from the mode above.
                                    if (!CanReadBlock(bb, valueSize)) break;
                                    iLength += valueSize;
                                    var b2 = bb.ReadBytes(valueSize);
                                }
                            }
                            bb.index = Size;
                            // Unlike the object path, iLength started at 0 here, so the count
                            // prefix is added now.
                            allLength = ArrayLenSize + iLength;
                        }
                    }
                    else if (prop.HwTransMode == HwTransID.NAMEBYTESARRAY_TO_BYTES)
                    {
                        // Layout is a count prefix, then for each entry a length-prefixed encoded
                        // name and a length-prefixed raw byte value. Value bytes are counted as
                        // given, with no text encoding.
                        int iLength = 0;
                        if (bb == null)
                        {
                            System.Collections.IEnumerable ray0 = data as System.Collections.IEnumerable;
                            if (ray0 != null)
                            {
                                foreach (var item in ray0)
                                {
                                    NameBytes nv = (NameBytes)item;
                                    byte[] b1 = iasm.Convert.EncodingTextByte(COMMDEFINE.TextEncoding, nv.Name);
                                    iLength += COMMDEFINE.ArrayLenSize * 2 + b1.Length + nv.Value.Length;
                                }
                            }
                            allLength = ArrayLenSize + iLength;
                        }
                        else
                        {
                            // This is the same two-block walk as for name/value pairs. The index
                            // is restored afterward, and a truncated entry stops the count where
                            // it fails.
                            int Size = bb.index;
                            int ItemCount = 0;
                            if (ArrayLenSize == 2) { ItemCount = bb.ReadUShort(); }
                            else if (ArrayLenSize == 4) { ItemCount = bb.ReadInt(); }
                            for (int x1 = 0; x1 < ItemCount; x1++)
                            {
                                if (!CanReadBlock(bb, ArrayLenSize)) break;
                                int iLen = 0;
                                if (ArrayLenSize == 2) { iLen = bb.ReadUShort(); }
                                else if (ArrayLenSize == 4) { iLen = bb.ReadInt(); }
                                if (!CanReadBlock(bb, iLen)) break;
                                var by = bb.ReadBytes(iLen);
                                iLength += COMMDEFINE.ArrayLenSize + iLen;

                                if (!CanReadBlock(bb, ArrayLenSize)) break;
                                iLen = 0;
                                if (ArrayLenSize == 2) { iLen = bb.ReadUShort(); }
                                else if (ArrayLenSize == 4) { iLen = bb.ReadInt(); }
                                if (!CanReadBlock(bb, iLen)) break;
                                by = bb.ReadBytes(iLen);
                                iLength += COMMDEFINE.ArrayLenSize + iLen;
                            }

                            bb.index = Size;
                            allLength = ArrayLenSize + iLength;
                        }
                    }
                    else if (isArray)
                    {

                        // The per-item size comes from the declared HwLength. When HwLength is 0,
                        // the size is taken from the element type of the array or the first
                        // generic argument of the collection.
                        var itemSize = prop.HwLength;
                        System.Type ft = null;
                        
                        #region "##SUB ARRAY VALUE##"
                        if (prop.SourceType.Type.IsArray) {
                            ft = prop.SourceType.Type.GetElementType();
                        }
                        else {
                            // A non-array collection is taken to be generic, with its element type
                            // as the first type argument.
                            ft = prop.SourceType.Type.GetGenericArguments()[0];
                        }
                        // Example: a List<ushort> with HwLength 0 and 3 items, and ArrayLenSize 2,
                        // gets itemSize 2, so its length is 2 + 2 * 3 = 8. Element types outside
                        // the listed primitives keep itemSize 0, so only the prefix is counted.
                        if(itemSize == 0)
                        {
                            if (ft == typeof(byte)) { itemSize = 1; }
                            else if (ft == typeof(ushort) || ft == typeof(short)) { itemSize = 2; }
                            else if (ft == typeof(int) || ft == typeof(uint) || ft == typeof(float)) { itemSize = 4; }
                            else if (ft == typeof(long) || ft == typeof(ulong) || ft == typeof(double)) { itemSize = 8; }

                        }

                        #endregion
                        if (bb == null)
                        {
                            // Items are counted by enumeration, so any IEnumerable works without
                            // needing a Count property.
                            int iCount = 0;
                                System.Collections.IEnumerable ray = data as System.Collections.IEnumerable;
                                if (ray != null)
                                {
                                    foreach (var item in ray)
                                        iCount++;
                                }
                            allLength = ArrayLenSize + itemSize * iCount;

                        }
                        else
                        {
                            // Only the count prefix is read; the element bytes are sized by
                            // multiplication rather than by walking them.
                            int Size = bb.index;
                            int iCount = 0;
                            if (ArrayLenSize == 2) { iCount = bb.ReadUShort(); } else if (ArrayLenSize == 4) { iCount = bb.ReadInt(); }
                            bb.index = Size;
                            allLength = ArrayLenSize + itemSize * iCount;
                        }


                    }
                    else
                    {
                        // Fixed-size scalar: its declared hardware length is the whole cost.
                        allLength += prop.HwLength;
                    }
                }
                else if (isArray)
                {
                    // For var types that are neither class nor normal data, an array shape uses
                    // HwLength as the per-item size, with no fallback from the element type.
                    var itemSize = prop.HwLength; 

                    if (bb == null)
                    {
                        int iCount = 0;
                            System.Collections.IEnumerable ray = data as System.Collections.IEnumerable;
                            if (ray != null)
                            {
                                foreach (var item in ray)
                                    iCount++;
                            }
                        allLength = ArrayLenSize + itemSize * iCount;
                    }
                    else
                    {
                        int Size = bb.index;
                        int iCount = 0;
                        if (ArrayLenSize == 2) { iCount = bb.ReadUShort(); } else if (ArrayLenSize == 4) { iCount = bb.ReadInt(); }
                        bb.index = Size;
                        allLength = ArrayLenSize + itemSize  * iCount;
                    }
                }
                else
                {
                    // Fixed-size scalar of another var type, sized by HwLength alone.
                    allLength += prop.HwLength;
                }
            }

            return allLength;
        }
        /// <summary>
        /// Sums header and property lengths exactly as GetLength does, except that the
        /// targetVersion argument is always replaced by Target.Version. The struct and its nested
        /// structs are therefore sized for the target's own version, whatever the caller passes.
        /// </summary>
        static public int GetLengthVersion(HwCommStruct Target, CommWorkMode CommWorkDir, int targetVersion = 0 )
        {
            targetVersion = Target.Version;
            int allLength = 0;
            // The header is counted once per struct. Nested structs add their own header through
            // their GetLength.
            if (UseStructHeader) allLength += GetHeaderSize();

            for (int x = 0; x < Target.AllProperty.Count; x++)
            {
                TextBoxExSimple Property = Target.AllProperty[x];
                if (UseStructHeader)
                {
                    // With headers on, properties newer than the target version are left out.
                    // Without headers, every property counts regardless of its version.
                    if (Property.Version > targetVersion) continue;
                }
                // FullMode counts every property. Otherwise, SwManageOnly properties are always
                // dropped. Sending to hardware also drops SwReadOnly, drops HwReadOnly in
                // save/restore mode, and keeps only HwReadWrite in comm-only mode. Receiving drops
                // SwReadOnly, and in comm-only mode also drops SwReadWrite. Any other direction
                // drops only SwManageOnly.
                if (!(CommWorkDir == CommWorkMode.FullMode))
                {
                    #region "RW MODE TEST"
                    if (Property.ReadRWMode == HwCommRW.SwManageOnly)
                    {
                        continue;
                    }
                    if (CommWorkDir == CommWorkMode.SW_to_HW)
                    {
                        if (Property.ReadRWMode == HwCommRW.SwReadOnly)
                        {
                            continue;
                        }
                        if (CommDataMode == HwCommDataMode.SWHWSaveRestore && Property.ReadRWMode == HwCommRW.HwReadOnly)
                        {
                            continue;
                        }
                        if (CommDataMode == HwCommDataMode.SWHWCommOnly && Property.ReadRWMode != HwCommRW.HwReadWrite)
                        {
                            continue;
                        }
                    }
                    else if (CommWorkDir == CommWorkMode.HW_to_SW)
                    {
                        if (Property.ReadRWMode == HwCommRW.SwReadOnly)
                        {
                            continue;
                        }
                        if (CommDataMode == HwCommDataMode.SWHWCommOnly && (Property.ReadRWMode == HwCommRW.SwReadWrite || Property.ReadRWMode == HwCommRW.SwReadOnly))
                        {
                            continue;
                        }
                    }
                    #endregion
                }

                // No buffer is passed, so each property is sized from its current value.
                int pLen =  GetPropertyLength(Target, CommWorkDir,  Property, targetVersion); 
                allLength += pLen;
            }
            return allLength;
        }
        /// <summary>
        /// A targetVersion of 0 means the struct's own Version is used. A nonzero value lets a
        /// caller size an older layout, and that value is passed through GetPropertyLength to
        /// nested structs.
        /// </summary>
        static public int GetLength(HwCommStruct Target, CommWorkMode CommWorkDir, int targetVersion = 0)
        {
            if (targetVersion == 0) targetVersion = Target.Version;
            int allLength = 0;
            if (UseStructHeader) allLength += GetHeaderSize();

            for (int x = 0; x < Target.AllProperty.Count; x++)
            {
                TextBoxExSimple Property = Target.AllProperty[x];
                if (UseStructHeader)
                {
                    // Example: with targetVersion 2, a property whose Version is 3 is skipped,
                    // while properties of version 1 or 2 are counted.
                    if (Property.Version > targetVersion) continue;
                }
                // This direction filter matches the one in GetLengthVersion, so both methods count
                // the same set of properties for a given mode.
                if (!(CommWorkDir == CommWorkMode.FullMode))
                {
                    #region "RW MODE TEST"
                    if (Property.ReadRWMode == HwCommRW.SwManageOnly)
                    {
                        continue;
                    }
                    if (CommWorkDir == CommWorkMode.SW_to_HW)
                    {
                        if (Property.ReadRWMode == HwCommRW.SwReadOnly)
                        {
                            continue;
                        }
                        if (CommDataMode == HwCommDataMode.SWHWSaveRestore && Property.ReadRWMode == HwCommRW.HwReadOnly)
                        {
                            continue;
                        }
                        if (CommDataMode == HwCommDataMode.SWHWCommOnly && Property.ReadRWMode != HwCommRW.HwReadWrite)
                        {
                            continue;
                        }
                    }
                    else if (CommWorkDir == CommWorkMode.HW_to_SW)
                    {
                        if (Property.ReadRWMode == HwCommRW.SwReadOnly)
                        {
                            continue;
                        }
                        if (CommDataMode == HwCommDataMode.SWHWCommOnly && (Property.ReadRWMode == HwCommRW.SwReadWrite || Property.ReadRWMode == HwCommRW.SwReadOnly))
                        {
                            continue;
                        }
                    }
                    #endregion
                }

                int pLen = GetPropertyLength(Target, CommWorkDir, Property, targetVersion);
                allLength += pLen;
            }

            return allLength;
        }
        /// <summary>
        /// True for any nonzero kind from IsArrayTypeInt, which includes string/string properties
        /// and all SortedList kinds.
        /// </summary>
        static public bool isArrayType(TextBoxExSimple prop) {
            return (IsArrayTypeInt(prop.TypeName, prop.HwTypeName) > 0);
        }
        /// <summary>
        /// Negative lengths are rejected before the buffer is asked, so a corrupt prefix, or an int
        /// prefix read as negative, stops a walk instead of being passed to CanRead.
        /// </summary>
        private static bool CanReadBlock(ByteControl bb, int len)
        {
            return len >= 0 && bb.CanRead(len);
        }
        /// <summary>
        /// Returns an array kind: 0 for none, 1 for a fixed array (hardware type ending in [] or a
        /// string/string pair), 2 for a list, and 3 to 6 for a SortedList keyed by string, int,
        /// float or double. The SortedList tests run before the List test because a SortedList type
        /// name also contains List&lt;. Example: HwDataType ushort[] gives 1 whatever the type text
        /// says.
        /// </summary>
        static public int IsArrayTypeInt(string type, string HwDataType )
        {
            int isArray = 0;
            if (HwDataType.Right(2) == "[]") { isArray = 1; }
            else if (type.indexOfEx("SortedList<string ") >= 0) { isArray = 3; }
            else if (type.indexOfEx("SortedList<int ") >= 0) { isArray = 4; }
            else if (type.indexOfEx("SortedList<float ") >= 0) { isArray = 5; }
            else if (type.indexOfEx("SortedList<double ") >= 0) { isArray = 6; }
            else if ((type.indexOfEx("List<") >= 0 || type.indexOfEx("HwCommList<") >= 0) || type.indexOfEx("System.Collections.Generic.List") >= 0) { isArray = 2; }
            // This runs last, so a string/string pair always ends up as kind 1.
            if (type == "string" && HwDataType == "string") isArray = 1;
            return isArray;
        }

        /// <summary>
        /// Maps an array kind from IsArrayTypeInt to its display label. Any kind outside 0 to 6
        /// gives an empty string.
        /// </summary>
        static public string IsArrayText(int isArray) {
            string IsArrayText = "";

            if (isArray == 0) { IsArrayText = "배열아님"; }
            else if (isArray == 1) { IsArrayText = "배열(Array)"; }
            else if (isArray == 2) { IsArrayText = "배열(List)"; }
            else if (isArray == 3) { IsArrayText = "배열(String SortedList)"; }
            else if (isArray == 4) { IsArrayText = "배열(Int SortedList)"; }
            else if (isArray == 5) { IsArrayText = "배열(float SortedList)"; }
            else if (isArray == 6) { IsArrayText = "배열(double SortedList)"; }
            return IsArrayText;

        }

        /// <summary>
        /// Reads the trimmed DataType and HwDataType columns of a definition row and returns the
        /// numeric kind, not a bool like the property overload.
        /// </summary>
        static public int isArrayType(DataRow prop)
        {
            int isArray = 0;
            var type = prop["DataType"].ToTrim();
            var HwDataType = prop["HwDataType"].ToTrim();
            isArray = IsArrayTypeInt(type, HwDataType);
            return isArray;
        }

        /// <summary>
        /// Returns a subscriber's non-null Result when one is given. Otherwise, including when no
        /// handler is subscribed, it returns Default.
        /// </summary>
        static public object GetPropertyValue(HwCommStruct Target, TextBoxExSimple prop,  object Default)
        {
            if (GetPropertyValueEvent != null)
            {
                GetPropertyValueEventArgs arg = new GetPropertyValueEventArgs(Target.ProductID, Target, prop, Default);
                OnGetPropertyValueEvent(arg);
                if (arg.Result != null) return arg.Result;
            }
            return Default;
        }
        /// <summary>
        /// After clearing, GetHeaderSize returns 0 and HeaderFromByte reads no fields until
        /// AddHeader is called again.
        /// </summary>
        static public void ClearHeader()
        {
            HWHEADER.Clear();
        }
        /// <summary>
        /// Fields are appended, so the order of AddHeader calls is the order in which
        /// HeaderFromByte reads them and GetHeaderSize sums them.
        /// </summary>
        static public void AddHeader(string m_Name, string m_Display, System.Type m_Type, int m_Size)
        {

            HWHEADER.Add(new HwHeaderSetting(m_Name, m_Display, m_Type, m_Size));

        }
        /// <summary>
        /// Example: an int field of size 4 and a ushort field of size 2 give 6. The result is 0
        /// whenever UseStructHeader is off, even if fields are registered.
        /// </summary>
        static public int GetHeaderSize()
        {
            int size = 0;
            if (UseStructHeader) { 
                for (int x = 0; x < HWHEADER.Count; x++)
                {
                    size += HWHEADER[x].Size;
                }
            }
            return size;
        }


        /// <summary>
        /// Writes nothing by itself; header bytes reach bb only through a subscribed
        /// HeaderToByteEvent handler.
        /// </summary>
        static public void HeaderToByte( HwCommStruct Target, ByteControl bb,  int targetVersion = 0)
        {
            if (HeaderToByteEvent != null) { 
                HeaderToByteEventArgs a0 = new HeaderToByteEventArgs(Target.ProductID, Target, bb, targetVersion);
                OnHeaderToByteEvent(a0);
            }
        }
        /// <summary>
        /// Same hook, for callers that have a product and struct ID but no struct instance.
        /// </summary>
        static public void HeaderToByte(string ProductID, ushort StructID, ByteControl bb, int targetVersion = 0)
        {
            if (HeaderToByteEvent != null)
            {
                HeaderToByteEventArgs a0 = new HeaderToByteEventArgs(ProductID, StructID, bb, targetVersion);
                OnHeaderToByteEvent(a0);
            }
        }
        static public HeaderFromByteResult HeaderFromByte(ByteControl bb)
        {
            return HeaderFromByte(null, bb);
        }
        /// <summary>
        /// Reads the header fields in HWHEADER order starting at bb.index and stores each value as
        /// text under its name. Unlike GetPropertyLength, this leaves bb.index after the header, so
        /// the caller continues at the body. With headers off, it succeeds with an empty collection
        /// and reads nothing.
        /// </summary>
        static public HeaderFromByteResult HeaderFromByte(HwCommStruct Target, ByteControl bb)
        {
            HeaderFromByteResult result = new HeaderFromByteResult();
            result.Header = new NameValueCollection();

            int Size = bb.index;
            if (UseStructHeader)
            {
                for (int x = 0; x < HWHEADER.Count; x++)
                {
                    var h = HWHEADER[x];
                    // The check uses each field's declared Size. Only int, short and ushort fields
                    // are decoded and advance the index.
                    if (bb.CanRead(h.Size))
                    {
                        if (h.Type == typeof(int)) { result.Header.Set(h.Name, bb.ReadInt().ToString()); }
                        else if (h.Type == typeof(short)) { result.Header.Set(h.Name, bb.ReadShort().ToString()); }
                        else if (h.Type == typeof(ushort)) { result.Header.Set(h.Name, bb.ReadUShort().ToString()); }
                    }
                    else
                    {
                        // A short buffer fails the whole header. Fields read before it stay in
                        // Header, and bb.index stays where reading stopped.
                        result.isSuccess = false;
                        result.ErrorMessage = "Header Length를 읽을수 없습니다";
                        return result;
                    }
                }

                var lastSize = bb.index;
                // HeaderByte keeps the raw bytes between the start and end positions, and only
                // when at least one byte was read.
                if (lastSize - Size > 0) result.HeaderByte = bb.ReadBytes(Size, lastSize);
            }

            result.isSuccess = true;
            return result;
        }

        /// <summary>
        /// The name comes only from the OnCommCodeName hook, through the Result left in its args.
        /// </summary>
        static public string GetCommCodeName(string ProductID, ushort code) {
            string result = "";
            CommCodeNameArgs arg = new CommCodeNameArgs(ProductID, code);
            OnCommCodeName(arg);
            result = arg.Result;
            return result;
        }
        /// <summary>
        /// The description comes only from the OnCommCodeDesc hook, through the Result left in its
        /// args.
        /// </summary>
        static public string GetCommCodeDesc(string ProductID, ushort code)
        {
            string result = "";
            CommCodeDescArgs arg = new CommCodeDescArgs(ProductID, code);
            OnCommCodeDesc(arg);
            result = arg.Result;
            return result;
        }

        /// <summary>
        /// Whether a code marks an error packet is decided by the OnisErrorPacket hook, through its
        /// args' Result.
        /// </summary>
        static public bool isPacketErrorType(string ProductID, ushort code)
        {
            bool result = false;
            isErrorPacketArgs arg = new isErrorPacketArgs(ProductID, code);
            OnisErrorPacket(arg);
            result = arg.Result;
            return result;
        }


        /// <summary>
        /// Raises the ManualValidating hook for Target. When includeSub is set, it then recurses
        /// into every nested struct property, single or collection, with the same flags and passing
        /// data. Messages from all failing levels are written one per line and trimmed into
        /// ErrorMessage. ErrorBreak returns at the first failure found.
        /// </summary>
        static public HwValidationResult ManualValidation(HwCommStruct Target, bool  includeSub,  bool ErrorBreak, int WorkingFlag, object[] PassingData)
        {
            HwValidationResult result = new HwValidationResult();
            result.isSuccess = true;
            StringWriter tw = new StringWriter();

            ManualValidatingArgs arg = new ManualValidatingArgs(Target.ProductID, Target, WorkingFlag, PassingData);
            OnManualValidating(arg);
            result.isSuccess = !arg.ValidateError;
            result.ErrorMessage = arg.ErrorMessage;
            if (arg.ValidateError) tw.WriteLine(arg.ErrorMessage);
            // With ErrorBreak, a failure at this level returns before any nested struct is
            // visited, and its message is already in ErrorMessage.
            if (arg.ValidateError & ErrorBreak) return result;

            if(includeSub)
            {
                for (int x = 0; x < Target.AllProperty.Count; x++)
                {
                    TextBoxExSimple Property = Target.AllProperty[x];

                    object data = null; 
                    if (Property.fInfo != null) { 
                        data = Target.GetPropertyValue(Property.fInfo);
                    }
                    else { 
                        data = Target.GetPropertyValue(Property.Field);
                    }
                    bool isArray = isArrayType(Property);
                    // Only class-data properties are descended into; plain data is checked only by
                    // the handler raised for its owning struct.
                    if (Property.VarType == InputVarType.ClassData)
                    {
                        if (isArray)
                        {
                            System.Collections.IEnumerable ar = data as System.Collections.IEnumerable;
                            if (ar != null)
                            {
                                foreach (var item in ar)
                                {
                                    HwCommStruct m1 = (HwCommStruct)item;
                                    if (m1 != null)
                                    {
                                        HwValidationResult re2 = ManualValidation(m1, includeSub, ErrorBreak, WorkingFlag, PassingData);
                                        if (!re2.isSuccess)
                                        {
                                            result.isSuccess = false;
                                            tw.WriteLine(re2.ErrorMessage);
                                            // ErrorMessage is refreshed after each nested failure
                                            // so an early ErrorBreak return still carries every
                                            // message gathered so far.
                                            result.ErrorMessage = tw.ToTrim();
                                            if (ErrorBreak) return result;
                                        }
                                    }
                                }
                            }
                        }
                        else
                        {
                            HwCommStruct s1 = (HwCommStruct)data;
                            if (s1 == null)
                            {
                                // This is the same auto-create rule as in GetPropertyLength, so
                                // validating can also fill null child fields with new instances.
                                if (NullHandleMode == NullHandle.AutoCreateInstance)
                                {
                                    var nobj = iasm.Convert.GetNewObject(Property.SourceType.Type);
                                    Target.SetField("_" + Property.Field, nobj); 
                                    s1 = (HwCommStruct)nobj;
                                }
                            }

                            if (s1 != null)
                            {
                                HwValidationResult re2 = ManualValidation(s1, includeSub, ErrorBreak, WorkingFlag, PassingData);
                                if (!re2.isSuccess)
                                {
                                    result.isSuccess = false;
                                    tw.WriteLine(re2.ErrorMessage);
                                    result.ErrorMessage = tw.ToTrim();
                                    if (ErrorBreak) return result;
                                }
                            }
                        }
                    }
                }
            }

            // Reassigned at the end so the result holds every collected message, including a
            // failure at the top level.
            result.ErrorMessage = tw.ToTrim();
            return result;
        }


    }
}
