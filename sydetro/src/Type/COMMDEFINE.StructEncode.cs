/*
 * Serializes a HwCommStruct into bytes by writing into one ByteControl buffer. It can write a
 * header first, then walks the struct's properties in order and writes those that pass the version
 * and read/write filters. Nested struct properties are written by calling each child's ToBytes
 * with the same buffer, direction and resolved version. Plain values, strings and enums go through
 * ToByte. Errors and transmission methods from children are merged into the parent result, with
 * methods de-duplicated by Code. When WriteDebug is set, three parallel lists record a length, a
 * title and a label for every written segment, for a hex dump.
 */
using sydetro.Base.Extension;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Management;

namespace sydetro.Type
{
    public static partial class COMMDEFINE
    {
        /// <summary>
        /// Passing bb lets nested calls append to the caller's buffer; with null, a fresh buffer is
        /// created. The returned Result and HeaderByte are read from bb.ResultBytes at that moment.
        /// isSuccess is false whenever this struct or any child reported an error.
        /// </summary>
        public static ToByteResultALL ToBytes(HwCommStruct Target, CommWorkMode CommWorkDir, int targetVersion = 0, ByteControl bb = null)
        {
            ToByteResultALL transResult = new ToByteResultALL();


            // These three lists are parallel: the entries at index i describe the same byte
            // segment. Every debug step therefore adds to all three together, in write order.
            List<int> HexDebugEnterLength = new List<int>();
            List<string> HexDebugEnterTitle = new List<string>();
            List<string> HexDebugAddRight = new List<string>();

            // A targetVersion of 0 means "use the struct's own Version", so a caller cannot ask
            // for version 0 explicitly.
            if (targetVersion == 0) targetVersion = Target.Version;
            if (bb == null) bb = new ByteControl(HwBigEndian, true, false);

            if (UseStructHeader)
            {
                // The header is written before any property. HeaderByte captures the buffer
                // contents right after it.
                HeaderToByte(Target, bb, targetVersion);
                transResult.HeaderByte = bb.ResultBytes;

                if (WriteDebug)
                {
                    // One debug segment is added per HWHEADER field, and only the first title
                    // carries the struct name.
                    for (int j = 0; j < HWHEADER.Count; j++)
                    {
                        HexDebugEnterLength.Add(HWHEADER[j].Size);
                        HexDebugEnterTitle.Add((j == 0 ? Target.StructName + " Header - " : "") + HWHEADER[j].Name);
                        HexDebugAddRight.Add("(" + HWHEADER[j].Display + ")");
                    }
                }
            }
            for (int i = 0; i < Target.AllProperty.Count; i++)
            {
                TextBoxExSimple PropertyDetail = Target.AllProperty[i];

                // Newer fields are dropped only when a header is in use. For example, with
                // targetVersion 2, a property of Version 3 is skipped. Without a header, every
                // version is written.
                if (UseStructHeader && PropertyDetail.Version > targetVersion) continue;     //해당 함수 버전보다 높은 변수는 전송하지 않는다.

                // FullMode bypasses all read/write filtering, so every property that passed the
                // version check is written.
                if (CommWorkDir != CommWorkMode.FullMode)
                {
                    // SwManageOnly properties are never written outside FullMode.
                    if (PropertyDetail.ReadRWMode == HwCommRW.SwManageOnly) continue;
                    else if (CommWorkDir == CommWorkMode.SW_to_HW)
                    {
                        // Toward hardware, SwReadOnly is always skipped. SWHWSaveRestore also
                        // skips HwReadOnly, and SWHWCommOnly lets only HwReadWrite through.
                        if (PropertyDetail.ReadRWMode == HwCommRW.SwReadOnly) continue;
                        if (CommDataMode == HwCommDataMode.SWHWSaveRestore && PropertyDetail.ReadRWMode == HwCommRW.HwReadOnly) continue;
                        if (CommDataMode == HwCommDataMode.SWHWCommOnly && PropertyDetail.ReadRWMode != HwCommRW.HwReadWrite) continue;
                    }
                    else if (CommWorkDir == CommWorkMode.HW_to_SW)
                    {
                        // Toward software, SwReadOnly is skipped. Under SWHWCommOnly, SwReadWrite
                        // is skipped as well, while the hardware-side modes still pass.
                        if (PropertyDetail.ReadRWMode == HwCommRW.SwReadOnly) continue;
                        if (CommDataMode == HwCommDataMode.SWHWCommOnly && (PropertyDetail.ReadRWMode == HwCommRW.SwReadWrite || PropertyDetail.ReadRWMode == HwCommRW.SwReadOnly)) continue;
                    }
                }

                object Objvalue = null;

                // The value is read through fInfo when present, otherwise by the Field name.
                if (PropertyDetail.fInfo != null)
                {
                    Objvalue = Target.GetPropertyValue(PropertyDetail.fInfo);
                }
                else
                {
                    Objvalue = Target.GetPropertyValue(PropertyDetail.Field);
                }

                bool isArray = isArrayType(PropertyDetail);

                if (PropertyDetail.VarType == InputVarType.ClassData)           //Property가 Class 변수인 경우
                {
                    if (isArray)
                    {
                        IEnumerable propList = Objvalue as IEnumerable;

                        if(propList != null)
                        {
                            // The element count prefix is 2 or 4 bytes wide. Only non-null
                            // elements are counted, so {a, null, b} writes 2 followed by a's and
                            // b's bytes. Any other ArrayLenSize writes no count.
                            if (ArrayLenSize == 2)
                            {
                                bb.Add((UInt16)propList.Cast<object>().Count(x => x != null));
                            }
                            else if (ArrayLenSize == 4)
                            {
                                bb.Add(propList.Cast<object>().Count(x => x != null));
                            }

                            if (WriteDebug)
                            {
                                HexDebugEnterTitle.Add(PropertyDetail.Field + "[]");
                                HexDebugAddRight.Add("(sizeof " + PropertyDetail.Field + " Array)");
                                HexDebugEnterLength.Add(ArrayLenSize);
                            }


                            int Index_j = 0;
                            foreach (var item in propList)
                            {
                                // Null elements are skipped without writing anything; the count
                                // written above counts only the non-null elements.
                                HwCommStruct HwCustom = (HwCommStruct)item;
                                if (HwCustom != null)
                                {
                                    // The child receives the parent's resolved targetVersion, not
                                    // its own Version, and appends to the same buffer.
                                    ToByteResultALL result = HwCustom.ToBytes(CommWorkDir, targetVersion, bb);
                                    if (result.TransMethods != null)
                                    {
                                        // Methods are keyed by Code, and the first method seen for
                                        // a code is kept.
                                        for (int j = 0; j < result.TransMethods.Count; j++) if (!transResult.TransMethods.ContainsKey(result.TransMethods.Values[j].Code)) transResult.TransMethods.Add(result.TransMethods.Values[j].Code, result.TransMethods.Values[j]);
                                    }

                                    // Nothing extra is done on success. On failure the child's
                                    // errors are copied up, which makes this struct's isSuccess
                                    // false too.
                                    if (result.isSuccess)
                                    {

                                    }
                                    else
                                    {
                                        for (int j = 0; j < result.ErrorData.Count; j++)
                                        {
                                            transResult.ErrorData.Add(result.ErrorData[j]);
                                        }
                                    }

                                    if (WriteDebug)
                                    {
                                        // Each element's debug length is the length of the Result
                                        // returned by that child's call.
                                        HexDebugEnterTitle.Add("ㆍArray " + Index_j++ + " ");
                                        HexDebugAddRight.Add("");
                                        HexDebugEnterLength.Add(result.Result.Length);
                                    }
                                }

                               
                            }
                        }
                        else
                        {

                            // A null or non-enumerable array value still writes a zero count, so
                            // the reader sees an empty array rather than a missing field.
                            if (ArrayLenSize == 2)
                            {
                                bb.Add((UInt16)0);
                            }
                            else if (ArrayLenSize == 4)
                            {
                                bb.Add(0);
                            }

                            if (WriteDebug)
                            {
                                HexDebugEnterTitle.Add(PropertyDetail.Field + "[]");
                                HexDebugAddRight.Add("(sizeof " + PropertyDetail.Field + " Array)");
                                HexDebugEnterLength.Add(ArrayLenSize);
                            }
                        }
                    }
                    else
                    {
                        // The cast throws InvalidCastException if the value is not a HwCommStruct.
                        HwCommStruct CustomInput = (HwCommStruct)Objvalue;

                        if(CustomInput == null)
                        {
                            // In AutoCreateInstance mode, a new instance of the declared type is
                            // created and stored in the backing field named "_" plus Field. The
                            // target keeps it, and later calls reuse it.
                            if (NullHandleMode == NullHandle.AutoCreateInstance)
                            {
                                object obj = iasm.Convert.GetNewObject(PropertyDetail.SourceType.Type);

                                ExtensionObject.SetField(Target, "_" + PropertyDetail.Field, obj);

                                CustomInput = (HwCommStruct)obj;
                            }
                        }

                        if (CustomInput != null)
                        {
                            // The nested struct is written into the same buffer with the same
                            // direction and version.
                            ToByteResultALL thisResult = CustomInput.ToBytes(CommWorkDir, targetVersion, bb);
                            if (thisResult.TransMethods != null)
                            {
                                for (int j = 0; j < thisResult.TransMethods.Count; j++) if (!transResult.TransMethods.ContainsKey(thisResult.TransMethods.Values[j].Code)) transResult.TransMethods.Add(thisResult.TransMethods.Values[j].Code, thisResult.TransMethods.Values[j]);
                            }

                            if (thisResult.isSuccess)
                            {
                                // The debug entry is added only on success. A failed child adds
                                // errors but no debug segment.
                                if (WriteDebug)
                                {
                                    HexDebugEnterTitle.Add(PropertyDetail.Field);
                                    HexDebugAddRight.Add("(" + PropertyDetail.DisplayText + (PropertyDetail.DescText != "" ? " - " + PropertyDetail.DescText : "") + ")");
                                    HexDebugEnterLength.Add(thisResult.Result.Length);
                                }
                            }
                            else
                            {
                                for (int j = 0; j < thisResult.ErrorData.Count; j++)
                                {
                                    transResult.ErrorData.Add(thisResult.ErrorData[j]);
                                }
                            }
                        }
                        else if(NullHandleMode == NullHandle.MakeLengthZero)
                        {
                            // With MakeLengthZero and a header in use, only a header is written
                            // for the missing struct. It is built from a fresh instance's
                            // ProductID, StructID and Version rather than the parent's
                            // targetVersion. Without a header, nothing at all is written for it.
                            if(UseStructHeader)
                            {
                                object obj = iasm.Convert.GetNewObject(PropertyDetail.SourceType.Type);

                                HwCommStruct CustomEmpty = (HwCommStruct)obj;

                                HeaderToByte(CustomEmpty.ProductID, CustomEmpty.StructID, bb, (int)CustomEmpty.Version);
                                // HeaderByte is overwritten here with the buffer contents after
                                // this empty header.
                                transResult.HeaderByte = bb.ResultBytes;

                                if (WriteDebug)
                                {
                                    for (int j = 0; j < HWHEADER.Count; j++)
                                    {
                                        HexDebugEnterLength.Add(HWHEADER[j].Size);
                                        HexDebugEnterTitle.Add((CustomEmpty.StructVariable) + " 빈헤더 - " + HWHEADER[j].Name);
                                        HexDebugAddRight.Add("(" + HWHEADER[j].Display + ")");
                                    }
                                }
                            }
                        }
                    }
                }
                else //Property가 Class 변수가 아닌 경우 - 기본변수 및 문자열 및 Enum
                {
                    // A length of zero or less means the property writes nothing and adds no debug
                    // entry.
                    int needLength = GetPropertyLength(Target, CommWorkDir, PropertyDetail, targetVersion);

                    if (needLength > 0)
                    {
                        ToByteResult conResult = ToByte(Target, CommWorkDir, PropertyDetail, false, bb);
                        if (conResult.isSuccess)
                        {
                            if (conResult.TransMethod != null)
                            {
                                // As with nested structs, a method whose Code is already present
                                // is not replaced.
                                if (!transResult.TransMethods.ContainsKey(conResult.TransMethod.Code)) transResult.TransMethods.Add(conResult.TransMethod.Code, conResult.TransMethod);
                            }

                            if (WriteDebug)
                            {
                                if (isArray)
                                {
                                    // A string array is split in the dump into its count prefix
                                    // and the remaining data. For example, a Result of 10 bytes
                                    // with ArrayLenSize 2 gives segments of 2 and 8. The data
                                    // segment is added only when the remainder is positive.
                                    if (PropertyDetail.SourceType.Type == typeof(string))
                                    {
                                        HexDebugEnterTitle.Add(PropertyDetail.Field + "(문자배열형)");
                                        HexDebugAddRight.Add("(sizeof " + PropertyDetail.Field + " Array)");
                                        HexDebugEnterLength.Add(ArrayLenSize);
                                        if (conResult.Result.Length - ArrayLenSize > 0)
                                        {
                                            HexDebugEnterTitle.Add("ㆍDATA ");
                                            HexDebugAddRight.Add("");
                                            HexDebugEnterLength.Add(conResult.Result.Length - ArrayLenSize);
                                        }
                                    }
                                    else
                                    {
                                        IEnumerable propList = Objvalue as IEnumerable;
                                        if (propList != null)
                                        {
                                            HexDebugEnterTitle.Add(PropertyDetail.Field + "[]");
                                            HexDebugAddRight.Add("(sizeof " + PropertyDetail.Field + " Array)");
                                            HexDebugEnterLength.Add(ArrayLenSize);

                                            int Index_j = 0;
                                            // Every element is assumed to occupy HwLength bytes in
                                            // the dump, and the element's actual value is not
                                            // consulted.
                                            foreach (var item in propList)
                                            {
                                                HexDebugEnterTitle.Add("ㆍARRAY " + Index_j++ + " ");
                                                HexDebugAddRight.Add("");
                                                HexDebugEnterLength.Add(PropertyDetail.HwLength);
                                            }
                                        }
                                        else
                                        {
                                            // When the value is not enumerable, the whole
                                            // needLength is logged as a single segment.
                                            HexDebugEnterTitle.Add(PropertyDetail.Field + "[]");
                                            HexDebugAddRight.Add("(" + PropertyDetail.DisplayText + (PropertyDetail.DescText != "" ? " - " + PropertyDetail.DescText : "") + ")");
                                            HexDebugEnterLength.Add(needLength);

                                        }
                                    }
                                }
                                else
                                {
                                    HexDebugEnterTitle.Add(PropertyDetail.Field);
                                    HexDebugAddRight.Add("(" + PropertyDetail.DisplayText + (PropertyDetail.DescText != "" ? " - " + PropertyDetail.DescText : "") + ")");
                                    HexDebugEnterLength.Add(needLength);
                                }
                            }
                        }
                        else
                        {
                            // A failed conversion is recorded and serialization continues with the
                            // next property, so Result may still hold partial output.
                            transResult.ErrorData.Add(conResult);
                        }
                    }
                }
            }
            // Result is filled in either case, so callers must check isSuccess before using the
            // bytes.
            if (transResult.ErrorData.Count > 0)
            {
                transResult.isSuccess = false;
                transResult.Result = bb.ResultBytes;
            }
            else
            {
                transResult.isSuccess = true;
                transResult.Result = bb.ResultBytes;
            }

            if (WriteDebug)
            {
                // The debug arrays are set only when WriteDebug is on, and are otherwise left as
                // the result object holds them.
                transResult.HexDebugEnterLength = HexDebugEnterLength.ToArray();
                transResult.HexDebugEnterTitle = HexDebugEnterTitle.ToArray();
                transResult.HexDebugAddRight = HexDebugAddRight.ToArray();

            }

            return transResult;
        }
    }


}
