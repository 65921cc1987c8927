using System;
using System.Collections;
using System.Linq;
using sydetro.Base.Extension;

namespace sydetro.Type
{
    public static partial class COMMDEFINE
    {
        /// <summary>
        /// Reverse of ToBytes: reads the header (when used) and then every field of Target in
        /// declaration order from packet, with the same version and direction filters, recursing
        /// into nested records through the same br. Field errors are collected in ErrorData.
        /// Only fields named in TargetPropertyNames (when given) and not in SkipPropertyNames are
        /// assigned; the others are still read so that the following fields stay aligned.
        /// </summary>
        public static FromByteResultALL FromBytes(HwCommStruct Target, CommWorkMode CommWorkDir, Byte[] packet, Action<string, System.Drawing.Color> MessageFnc = null, string[] TargetPropertyNames = null, string[] SkipPropertyNames = null, ByteControl br = null)
        {
            // Failure is reported through isSuccess and ErrorData. The header path and aborted
            // nested reads return early, with ReadedIndex set to the cursor position.
            FromByteResultALL transResult = new FromByteResultALL();
            int targetVersion = Target.Version;
            // Only the outermost call creates a reader over packet. Nested calls get the parent's
            // br, so each child resumes at the parent's cursor instead of rereading packet from
            // the start.
            if (br == null) br = new ByteControl(packet, HwBigEndian, false);

            if (UseStructHeader)
            {
                HeaderFromByteResult header = HeaderFromByte(Target, br);
                transResult.Header = header.Header;
                transResult.HeaderByte = header.HeaderByte;
                if (!header.isSuccess)
                {
                    transResult.isSuccess = false;
                    transResult.ErrorMessage = header.ErrorMessage;
                    MessageFnc?.Invoke(header.ErrorMessage, System.Drawing.Color.Red);
                    // ReadedIndex lets the caller see how far the reader got before the header
                    // failed; no field is read after this.
                    transResult.ReadedIndex = br.index;
                    return transResult;
                }
            }

            for (int i = 0; i < Target.AllProperty.Count; i++)
            {
                TextBoxExSimple PropertyDetail = Target.AllProperty[i];

                // These version and direction rules mirror ToBytes one for one. If one side
                // changes without the other, every later field is read from the wrong offset.
                if (UseStructHeader && PropertyDetail.Version > targetVersion) continue;

                if (CommWorkDir != CommWorkMode.FullMode)
                {
                    if (PropertyDetail.ReadRWMode == HwCommRW.SwManageOnly) continue;
                    else if (CommWorkDir == CommWorkMode.SW_to_HW)
                    {
                        if (PropertyDetail.ReadRWMode == HwCommRW.SwReadOnly) continue;
                        if (CommDataMode == HwCommDataMode.SWHWSaveRestore && PropertyDetail.ReadRWMode == HwCommRW.HwReadOnly) continue;
                        if (CommDataMode == HwCommDataMode.SWHWCommOnly && PropertyDetail.ReadRWMode != HwCommRW.HwReadWrite) continue;
                    }
                    else if (CommWorkDir == CommWorkMode.HW_to_SW)
                    {
                        if (PropertyDetail.ReadRWMode == HwCommRW.SwReadOnly) continue;
                        if (CommDataMode == HwCommDataMode.SWHWCommOnly && (PropertyDetail.ReadRWMode == HwCommRW.SwReadWrite || PropertyDetail.ReadRWMode == HwCommRW.SwReadOnly)) continue;
                    }
                }

                // assign only decides whether the value is stored; the bytes are read in every
                // case.
                bool assign = (TargetPropertyNames == null || TargetPropertyNames.Contains(PropertyDetail.Field))
                    && (SkipPropertyNames == null || !SkipPropertyNames.Contains(PropertyDetail.Field));
                System.Type propType = PropertyDetail.fInfo != null ? PropertyDetail.fInfo.PropertyType : PropertyDetail.SourceType.Type;

                if (PropertyDetail.VarType == InputVarType.ClassData)
                {
                    if (isArrayType(PropertyDetail))
                    {
                        // Running out of bytes stops the whole loop. Later fields are neither read
                        // nor reported, and the single area error makes the result fail.
                        if (!CanReadBlock(br, ArrayLenSize))
                        {
                            AddAreaError(transResult, PropertyDetail, MessageFnc);
                            break;
                        }
                        int count = 0;
                        // With an ArrayLenSize other than 2 or 4, no prefix is read and count
                        // stays 0, which matches ToBytes writing no prefix in that case.
                        if (ArrayLenSize == 2) count = br.ReadUShort();
                        else if (ArrayLenSize == 4) count = br.ReadInt();

                        System.Type elementType = propType.IsArray ? propType.GetElementType() : propType.GetGenericArguments().FirstOrDefault();
                        // A plain array is sized to count up front and filled by index; any other
                        // IList starts from a new instance and grows by Add.
                        IList list = propType.IsArray ? Array.CreateInstance(elementType, count) : (IList)iasm.Convert.GetNewObject(propType);
                        for (int j = 0; j < count; j++)
                        {
                            HwCommStruct item = (HwCommStruct)iasm.Convert.GetNewObject(elementType);
                            // Nested reads pass no name filters, so every field of the element is
                            // assigned.
                            FromByteResultALL result = item.FromBytes(CommWorkDir, packet, MessageFnc, null, null, br);
                            for (int k = 0; k < result.ErrorData.Count; k++) transResult.ErrorData.Add(result.ErrorData[k]);
                            if (propType.IsArray) list[j] = item; else list.Add(item);
                            // A nested failure that has no field errors, such as a header failure,
                            // aborts the whole decode because the cursor can no longer be relied
                            // on. Failures that do carry field errors are merged and reading
                            // continues.
                            if (!result.isSuccess && result.ErrorData.Count == 0)
                            {
                                transResult.isSuccess = false;
                                transResult.ErrorMessage = result.ErrorMessage;
                                transResult.ReadedIndex = br.index;
                                return transResult;
                            }
                        }
                        if (assign) SetFromValue(Target, PropertyDetail, list);
                    }
                    else
                    {
                        // An existing nested instance is filled in place, so the assign filter
                        // does not keep it unchanged; only a newly created instance is gated by
                        // assign.
                        HwCommStruct CustomInput = (HwCommStruct)(PropertyDetail.fInfo != null ? Target.GetPropertyValue(PropertyDetail.fInfo) : Target.GetPropertyValue(PropertyDetail.Field));
                        bool created = CustomInput == null;
                        if (created) CustomInput = (HwCommStruct)iasm.Convert.GetNewObject(propType);

                        FromByteResultALL result = CustomInput.FromBytes(CommWorkDir, packet, MessageFnc, null, null, br);
                        for (int k = 0; k < result.ErrorData.Count; k++) transResult.ErrorData.Add(result.ErrorData[k]);
                        if (assign && created) SetFromValue(Target, PropertyDetail, CustomInput);
                        if (!result.isSuccess && result.ErrorData.Count == 0)
                        {
                            transResult.isSuccess = false;
                            transResult.ErrorMessage = result.ErrorMessage;
                            transResult.ReadedIndex = br.index;
                            return transResult;
                        }
                    }
                }
                else
                {
                    // Unlike ToBytes, the length is computed with br, so it can depend on what has
                    // already been read. A length of zero or less consumes nothing.
                    int needLength = GetPropertyLength(Target, CommWorkDir, PropertyDetail, targetVersion, br);
                    if (needLength <= 0) continue;
                    if (!CanReadBlock(br, needLength))
                    {
                        AddAreaError(transResult, PropertyDetail, MessageFnc);
                        break;
                    }
                    byte[] fieldBytes = br.ReadBytes(needLength);
                    // The bytes are already consumed, so a conversion failure is recorded without
                    // shifting later fields.
                    FromByteResult conResult = FromByte(Target, CommWorkDir, PropertyDetail, fieldBytes);
                    if (conResult.isSuccess)
                    {
                        if (assign) SetFromValue(Target, PropertyDetail, conResult.Result);
                    }
                    else
                    {
                        transResult.ErrorData.Add(conResult);
                        MessageFnc?.Invoke(conResult.ErrorMessage, System.Drawing.Color.Red);
                    }
                }
            }

            transResult.ReadedIndex = br.index;
            transResult.isSuccess = transResult.ErrorData.Count == 0;
            // isSuccess is false only when ErrorData has entries, so index 0 exists here.
            if (!transResult.isSuccess && transResult.ErrorMessage == "") transResult.ErrorMessage = transResult.ErrorData[0].ErrorMessage;
            return transResult;
        }

        /// <summary>
        /// Records a ByteAreaError for the field whose bytes ran out and reports it through
        /// MessageFnc.
        /// </summary>
        private static void AddAreaError(FromByteResultALL transResult, TextBoxExSimple PropertyData, Action<string, System.Drawing.Color> MessageFnc)
        {
            FromByteResult error = new FromByteResult();
            error.isSuccess = false;
            error.PropertyData = PropertyData;
            error.ErrorCode = ByteCovertError.ByteAreaError;
            error.ErrorMessage = PropertyData.Field + "필드(" + PropertyData.DisplayText + ")를 읽을 데이터가 부족합니다.";
            transResult.ErrorData.Add(error);
            MessageFnc?.Invoke(error.ErrorMessage, System.Drawing.Color.Red);
        }

        private static void SetFromValue(HwCommStruct Target, TextBoxExSimple PropertyData, object value)
        {
            System.Type propType = PropertyData.fInfo != null ? PropertyData.fInfo.PropertyType : PropertyData.SourceType.Type;
            // Mismatched types are converted before storing. An enum property takes the integral
            // value through Enum.ToObject. IConvertible values go through ChangeType, e.g. a
            // UInt16 of 5 into an int property becomes 5, and ChangeType throws on overflow such
            // as 300 into a byte. Any other mismatch is passed to the setter as is.
            if (value != null && !propType.IsInstanceOfType(value))
            {
                if (propType.IsEnum) value = Enum.ToObject(propType, value);
                else if (value is IConvertible && typeof(IConvertible).IsAssignableFrom(propType)) value = System.Convert.ChangeType(value, propType);
            }
            if (PropertyData.fInfo != null) Target.SetPropertyValue(PropertyData.fInfo, value);
            else Target.SetPropertyValue(PropertyData.Field, value);
        }
    }
}
