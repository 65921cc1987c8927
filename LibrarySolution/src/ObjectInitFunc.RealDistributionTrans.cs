/*
 * Reconciles a GraphicRealDistribution drawing object with a sorted list of reference entries,
 * each looked up by a string key held on ReferenceFileFunc. The method first trims the per-device
 * Infos list to a maximum count read from one reference entry. It then runs each per-device
 * setting, the graph-wide settings, both axes, the layer background, the figure effects and the
 * common settings through PropertySetFunc helpers, writing each result back over the value it
 * passed in. Graph-level sub-objects that already exist go through the TransFunc_ helpers; ones
 * that are null are first created and then filled through the matching Init_ helpers. Nested
 * values inside a device entry are never created here: a null one is skipped and stays null.
 */
using sydetro;
using sydetro.Type;
using System;
using System.Collections.Generic;

namespace LibrarySolution
{
    public static partial class ObjectInitFunc
    {
        /// <summary>
        /// Changes DrawData in place and returns nothing. DrawData.Infos, DrawData.GraphicLayer and
        /// GraphicLayer.Background are read without a null check, so each must be non-null on entry
        /// or the call throws NullReferenceException. Pdata is handed only to the color, fill and
        /// effect helpers. DrawDataRefs goes to every helper together with a key that names the
        /// entry to consult. The order of the blocks below matters only in two places: the trim
        /// runs before the per-device loop, and a created sub-object is assigned before the Init_
        /// helper that fills it.
        /// </summary>
        public static void Trans_GraphicRealDistribution(ProjectData Pdata, SortedList<string, ReferenceStruct> DrawDataRefs, ref GraphicRealDistribution DrawData)
        {
            // With an empty Infos list both the trimming and the per-device loop are skipped, and
            // control goes straight to the graph-wide settings at GraphType.
            if(DrawData.Infos.Count != 0)
            {
                // GetRefInfo fetches the entry stored under the device-max-counter key; its
                // Default string is read below as the upper limit on the number of device entries
                // kept.
                ReferenceStruct temp = ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICREALDISTRIBUTION_DEVICEMAXCOUNTER);
                // A null result, meaning no such entry was found, leaves Infos at its current
                // length and skips straight to the per-device loop.
                if(temp != null)
                {
                    // Default is tested in two stages, IsNullOrEmpty and then isNumber, so only a
                    // string that passes both reaches ToInteger; any other Default leaves Infos as
                    // it is without raising an error.
                    if(!ExtensionString.IsNullOrEmpty(temp.Default))
                    {
                        // A Default such as "3" passes this test and is converted on the next
                        // line; a string that fails isNumber ends the trimming step here.
                        if(ExtensionString.isNumber(temp.Default))
                        {
                            // max is the limit as an int; the code puts no lower bound on it, and
                            // the loop below copes with zero and negative values through its
                            // empty-list guard.
                            int max = ExtensionString.ToInteger(temp.Default);
                            if(max != DrawData.Infos.Count)
                            {
                                // Only a smaller max changes anything. When max equals or exceeds
                                // the current count, Infos is left as it is and is never padded
                                // with new entries, so a limit of 8 over a list of 5 keeps all 5.
                                if (max < DrawData.Infos.Count)
                                {
                                    // count is the number of surplus entries. With 5 entries and
                                    // max 3 it is 5 - 3 = 2; because max is below Count in this
                                    // branch, the difference is already positive.
                                    int count = Math.Abs(DrawData.Infos.Count - max);
                                    // Each pass drops one entry from the tail. With 5 entries and
                                    // max 3, the entries at index 4 and then index 3 are removed,
                                    // leaving indices 0, 1 and 2 with their settings intact.
                                    for (int i = 0; i < count; i++)
                                    {
                                        // The guard stops the loop once the list is empty, which
                                        // happens when max is negative: with 3 entries and max -1,
                                        // count is 3 - (-1) = 4, and the fourth pass finds nothing
                                        // left and breaks.
                                        if (DrawData.Infos.Count == 0)
                                            break;

                                        // Removing at Count - 1 always takes the last remaining
                                        // entry, so the entries kept are the earliest ones in the
                                        // list.
                                        DrawData.Infos.RemoveAt(DrawData.Infos.Count - 1);
                                    }
                                }
                            }
                        }
                    }
                }

                // Checked again after trimming, because a max of zero or below empties the list;
                // with max 0 and 4 entries, count is 4 and every entry is removed.
                if (DrawData.Infos.Count != 0)
                {
                    // The loop visits every remaining device entry by index. Nothing is added or
                    // removed inside it, so Count stays fixed for the whole loop.
                    for (int dataCount = 0; dataCount < DrawData.Infos.Count; dataCount++)
                    {
                        // distributionInfo is the element at the current index; every statement in
                        // this pass reads and writes that element's members through this variable.
                        GraphicRealDistributionInfo distributionInfo = DrawData.Infos[dataCount];
                        // Each helper call in this loop has the same shape: a reference key, the
                        // reference list and the current value go in, and the returned value is
                        // written back. The keys carry no device index, so every entry consults
                        // the same reference entries; entries differ only in the current value
                        // each one passes in.
                        distributionInfo.UseAutoSetting = PropertySetFunc.TransFunc_BoolCheck(ReferenceFileFunc.GRAPHICREALDISTRIBUTION_DEVICE_USEAUTOSETTING, DrawDataRefs, distributionInfo.UseAutoSetting);
                        // A null WatchDeviceCount is skipped and left null; this loop never
                        // creates sub-objects for an entry, unlike the graph-level members further
                        // down.
                        if(distributionInfo.WatchDeviceCount != null)
                        {
                            // Enum settings travel as integers: ToInteger turns the current
                            // NumberValueType into an int, and the returned int is cast straight
                            // back. A C# enum cast accepts any integer, whether or not it matches
                            // a declared member.
                            distributionInfo.WatchDeviceCount.ValueType = (NumberValueType)PropertySetFunc.TransFunc_EnumCheck(ReferenceFileFunc.GRAPHICREALDISTRIBUTION_DEVICE_DEVICECOUNTER_VALUETYPE, DrawDataRefs, distributionInfo.WatchDeviceCount.ValueType.ToInteger());
                            // StaticValue is converted with the object's existing StaticValueType,
                            // which nothing in this loop changes. Unlike DataDisplayCount further
                            // down, this conversion runs whatever ValueType the previous line
                            // produced.
                            distributionInfo.WatchDeviceCount.StaticValue = PropertySetFunc.TransFunc_NumberCheckBytes(ReferenceFileFunc.GRAPHICREALDISTRIBUTION_DEVICE_DEVICECOUNTER_VALUETYPE_STATICVALUE, DrawDataRefs, distributionInfo.WatchDeviceCount.StaticValue, distributionInfo.WatchDeviceCount.StaticValueType);
                        }

                        // UseOffset is updated even when OffsetInfo is null, so the flag and the
                        // object holding the offset value are handled independently of each other.
                        distributionInfo.UseOffset = PropertySetFunc.TransFunc_BoolCheck(ReferenceFileFunc.GRAPHICREALDISTRIBUTION_DEVICE_OFFSET_USEOFFSET, DrawDataRefs, distributionInfo.UseOffset);
                        if (distributionInfo.OffsetInfo != null)
                        {
                            // Same ValueType-then-StaticValue pair as the device counter, using
                            // the OFFSET keys; the ValueType is written first, and the StaticValue
                            // call that follows does not read it.
                            distributionInfo.OffsetInfo.ValueType = (NumberValueType)PropertySetFunc.TransFunc_EnumCheck(ReferenceFileFunc.GRAPHICREALDISTRIBUTION_DEVICE_OFFSET_VALUETYPE, DrawDataRefs, distributionInfo.OffsetInfo.ValueType.ToInteger());
                            distributionInfo.OffsetInfo.StaticValue = PropertySetFunc.TransFunc_NumberCheckBytes(ReferenceFileFunc.GRAPHICREALDISTRIBUTION_DEVICE_OFFSET_VALUETYPE_STATICVALUE, DrawDataRefs, distributionInfo.OffsetInfo.StaticValue, distributionInfo.OffsetInfo.StaticValueType);
                        }


                        // Line settings come as three independent values: the UseLIne flag, the
                        // LineType enum and the LineColor.
                        distributionInfo.UseLIne = PropertySetFunc.TransFunc_BoolCheck(ReferenceFileFunc.GRAPHICREALDISTRIBUTION_LINEPOINT_LINE_USELINE, DrawDataRefs, distributionInfo.UseLIne);
                        // LineType goes out as an int and comes back cast to
                        // DistributeGraphLineType, the same round trip used for every enum in this
                        // method.
                        distributionInfo.LineType = (DistributeGraphLineType)PropertySetFunc.TransFunc_EnumCheck(ReferenceFileFunc.GRAPHICREALDISTRIBUTION_LINEPOINT_LINE_LINETYPE, DrawDataRefs, distributionInfo.LineType.ToInteger());
                        // The color helpers take Pdata first and the key third, which differs from
                        // the bool and enum helpers, where the key comes first; new calls must
                        // keep each helper's own argument order.
                        distributionInfo.LineColor = PropertySetFunc.TransFunc_ColorCheck(Pdata, DrawDataRefs, ReferenceFileFunc.GRAPHICREALDISTRIBUTION_LINEPOINT_LINE_LINECOLOR, distributionInfo.LineColor);

                        // Point settings mirror the line settings: a UsePoint flag, a PointType
                        // enum cast to DistributeGraphPointType, and a PointColor, each with its
                        // own key.
                        distributionInfo.UsePoint = PropertySetFunc.TransFunc_BoolCheck(ReferenceFileFunc.GRAPHICREALDISTRIBUTION_LINEPOINT_POINT_, DrawDataRefs, distributionInfo.UsePoint);
                        distributionInfo.PointType = (DistributeGraphPointType)PropertySetFunc.TransFunc_EnumCheck(ReferenceFileFunc.GRAPHICREALDISTRIBUTION_LINEPOINT_POINT_POINTTYPE, DrawDataRefs, distributionInfo.PointType.ToInteger());
                        distributionInfo.PointColor = PropertySetFunc.TransFunc_ColorCheck(Pdata, DrawDataRefs, ReferenceFileFunc.GRAPHICREALDISTRIBUTION_LINEPOINT_POINT_POINTCOLOR, distributionInfo.PointColor);

                        // The four warning colors are converted before the UseWarning flag and
                        // whatever its value; none of these calls reads another's result, so their
                        // order here has no effect on the outcome.
                        distributionInfo.WarningUpLineColor = PropertySetFunc.TransFunc_ColorCheck(Pdata, DrawDataRefs, ReferenceFileFunc.GRAPHICREALDISTRIBUTION_WARNING_COLOR_WARNINGUPLINECOLOR, distributionInfo.WarningUpLineColor);
                        distributionInfo.WarningDownLineColor = PropertySetFunc.TransFunc_ColorCheck(Pdata, DrawDataRefs, ReferenceFileFunc.GRAPHICREALDISTRIBUTION_WARNING_COLOR_WARNINGDOWNLINECOLOR, distributionInfo.WarningDownLineColor);
                        distributionInfo.WarningUpPointColor = PropertySetFunc.TransFunc_ColorCheck(Pdata, DrawDataRefs, ReferenceFileFunc.GRAPHICREALDISTRIBUTION_WARNING_COLOR_WARNINGUPPOINTCOLOR, distributionInfo.WarningUpPointColor);
                        distributionInfo.WarningDownPointColor = PropertySetFunc.TransFunc_ColorCheck(Pdata, DrawDataRefs, ReferenceFileFunc.GRAPHICREALDISTRIBUTION_WARNING_COLOR_WARNINGDOWNPOINTCOLOR, distributionInfo.WarningDownPointColor);

                        // The warning flag is updated independently of the two warning limits
                        // below, which are converted only when their objects exist.
                        distributionInfo.UseWarning = PropertySetFunc.TransFunc_BoolCheck(ReferenceFileFunc.GRAPHICREALDISTRIBUTION_WARNING_USEWARNING, DrawDataRefs, distributionInfo.UseWarning);
                        // WarningDown and WarningUP each go through the ValueType-then-StaticValue
                        // pair only when non-null, each with its own MAXMIN key pair.
                        if (distributionInfo.WarningDown != null)
                        {
                            distributionInfo.WarningDown.ValueType = (NumberValueType)PropertySetFunc.TransFunc_EnumCheck(ReferenceFileFunc.GRAPHICREALDISTRIBUTION_WARNING_MAXMIN_WARNINGDOWN_VALUETYPE, DrawDataRefs, distributionInfo.WarningDown.ValueType.ToInteger());
                            distributionInfo.WarningDown.StaticValue = PropertySetFunc.TransFunc_NumberCheckBytes(ReferenceFileFunc.GRAPHICREALDISTRIBUTION_WARNING_MAXMIN_WARNINGDOWN_VALUETYPE_STATICVALUE, DrawDataRefs, distributionInfo.WarningDown.StaticValue, distributionInfo.WarningDown.StaticValueType);
                        }
                        if (distributionInfo.WarningUP != null)
                        {
                            distributionInfo.WarningUP.ValueType = (NumberValueType)PropertySetFunc.TransFunc_EnumCheck(ReferenceFileFunc.GRAPHICREALDISTRIBUTION_WARNING_MAXMIN_WARNINGUP_VALUETYPE, DrawDataRefs, distributionInfo.WarningUP.ValueType.ToInteger());
                            distributionInfo.WarningUP.StaticValue = PropertySetFunc.TransFunc_NumberCheckBytes(ReferenceFileFunc.GRAPHICREALDISTRIBUTION_WARNING_MAXMIN_WARNINGUP_VALUETYPE_STATICVALUE, DrawDataRefs, distributionInfo.WarningUP.StaticValue, distributionInfo.WarningUP.StaticValueType);
                        }

                        // The four axis limits XMin, XMax, YMin and YMax repeat that pair with
                        // their own MAXMIN keys. Each limit is tested separately, so one limit can
                        // be converted while its partner stays null.
                        if (distributionInfo.XMin != null)
                        {
                            distributionInfo.XMin.ValueType = (NumberValueType)PropertySetFunc.TransFunc_EnumCheck(ReferenceFileFunc.GRAPHICREALDISTRIBUTION_MAXMIN_X_MIN_VALUETYPE, DrawDataRefs, distributionInfo.XMin.ValueType.ToInteger());
                            distributionInfo.XMin.StaticValue = PropertySetFunc.TransFunc_NumberCheckBytes(ReferenceFileFunc.GRAPHICREALDISTRIBUTION_MAXMIN_X_MIN_VALUETYPE_STATICVALUE, DrawDataRefs, distributionInfo.XMin.StaticValue, distributionInfo.XMin.StaticValueType);
                        }
                        if (distributionInfo.XMax != null)
                        {
                            distributionInfo.XMax.ValueType = (NumberValueType)PropertySetFunc.TransFunc_EnumCheck(ReferenceFileFunc.GRAPHICREALDISTRIBUTION_MAXMIN_X_MAX_VALUETYPE, DrawDataRefs, distributionInfo.XMax.ValueType.ToInteger());
                            distributionInfo.XMax.StaticValue = PropertySetFunc.TransFunc_NumberCheckBytes(ReferenceFileFunc.GRAPHICREALDISTRIBUTION_MAXMIN_X_MAX_VALUETYPE_STATICVALUE, DrawDataRefs, distributionInfo.XMax.StaticValue, distributionInfo.XMax.StaticValueType);
                        }
                        if (distributionInfo.YMin != null)
                        {
                            distributionInfo.YMin.ValueType = (NumberValueType)PropertySetFunc.TransFunc_EnumCheck(ReferenceFileFunc.GRAPHICREALDISTRIBUTION_MAXMIN_Y_MIN_VALUETYPE, DrawDataRefs, distributionInfo.YMin.ValueType.ToInteger());
                            distributionInfo.YMin.StaticValue = PropertySetFunc.TransFunc_NumberCheckBytes(ReferenceFileFunc.GRAPHICREALDISTRIBUTION_MAXMIN_Y_MIN_VALUETYPE_STATICVALUE, DrawDataRefs, distributionInfo.YMin.StaticValue, distributionInfo.YMin.StaticValueType);
                        }
                        if (distributionInfo.YMax != null)
                        {
                            distributionInfo.YMax.ValueType = (NumberValueType)PropertySetFunc.TransFunc_EnumCheck(ReferenceFileFunc.GRAPHICREALDISTRIBUTION_MAXMIN_Y_MAX_VALUETYPE, DrawDataRefs, distributionInfo.YMax.ValueType.ToInteger());
                            distributionInfo.YMax.StaticValue = PropertySetFunc.TransFunc_NumberCheckBytes(ReferenceFileFunc.GRAPHICREALDISTRIBUTION_MAXMIN_Y_MAX_VALUETYPE_STATICVALUE, DrawDataRefs, distributionInfo.YMax.StaticValue, distributionInfo.YMax.StaticValueType);
                        }
                    }
                }
            }

            // From here on the code runs whether or not Infos was empty. GraphType and
            // DataStartLocation are enum values on DrawData itself and are converted without any
            // null test.
            DrawData.GraphType = (DistributeGraphType)PropertySetFunc.TransFunc_EnumCheck(ReferenceFileFunc.GRAPHICREALDISTRIBUTION_GRAPHTYPE, DrawDataRefs, DrawData.GraphType.ToInteger());
            // DataStartLocation is cast to TrendStartLocation after the integer round trip, like
            // GraphType on the previous line.
            DrawData.DataStartLocation = (TrendStartLocation)PropertySetFunc.TransFunc_EnumCheck(ReferenceFileFunc.GRAPHICREALDISTRIBUTION_DATASTARTLOCATION, DrawDataRefs, DrawData.DataStartLocation.ToInteger());

            // The pattern for the graph-level sub-objects starts here. An existing object is
            // passed to a TransFunc_ helper; a null one is replaced by a new instance, which is
            // then filled by the matching Init_ helper. The fill helpers are called as statements
            // and work on the FillSetting they are given, which is why a missing one must be
            // created before the call.
            if (DrawData.GraphBackColor != null)
            {
                // This is the graph's own background and uses the BACK_FILL_FILL_ keys; the layer
                // background further down uses the separate BACK_FILL_ set. Both fill calls for
                // this object take the same keys in the same order, so a key added to one must go
                // into the other at the same position.
                PropertySetFunc.TransFunc_FillSetting(Pdata, DrawData.GraphBackColor, DrawDataRefs, ReferenceFileFunc.GRAPHICREALDISTRIBUTION_BACK_FILL_FILL_GROUPBOX, ReferenceFileFunc.GRAPHICREALDISTRIBUTION_BACK_FILL_FILL_TYPE, ReferenceFileFunc.GRAPHICREALDISTRIBUTION_BACK_FILL_FILL_SOLIDFILL, ReferenceFileFunc.GRAPHICREALDISTRIBUTION_BACK_FILL_FILL_GRADIENT, ReferenceFileFunc.GRAPHICREALDISTRIBUTION_BACK_FILL_FILL_PATTERN, ReferenceFileFunc.GRAPHICREALDISTRIBUTION_BACK_FILL_FILL_PATTERNFORECOLOR, ReferenceFileFunc.GRAPHICREALDISTRIBUTION_BACK_FILL_FILL_PATTERNBACKCOLOR, ReferenceFileFunc.GRAPHICREALDISTRIBUTION_BACK_FILL_FILL_DEFAULTLIBRARY, ReferenceFileFunc.GRAPHICREALDISTRIBUTION_BACK_FILL_FILL_IMAGEIMAGESTRECH, ReferenceFileFunc.GRAPHICREALDISTRIBUTION_BACK_FILL_FILL_VECTORIMAGESTRECH, ReferenceFileFunc.GRAPHICREALDISTRIBUTION_BACK_FILL_FILL_DEFAULTLIBESTRECH, ReferenceFileFunc.GRAPHICREALDISTRIBUTION_BACK_FILL_FILL_PROJECTFIND, ReferenceFileFunc.GRAPHICREALDISTRIBUTION_BACK_FILL_FILL_FIND, ReferenceFileFunc.GRAPHICREALDISTRIBUTION_BACK_FILL_FILL_VECTOR_PROJECTFIND, ReferenceFileFunc.GRAPHICREALDISTRIBUTION_BACK_FILL_FILL_VECTOR_FIND, ReferenceFileFunc.GRAPHICREALDISTRIBUTION_BACK_FILL_FILL_GIF_PROJECTFIND, ReferenceFileFunc.GRAPHICREALDISTRIBUTION_BACK_FILL_FILL_GIF_FIND, ReferenceFileFunc.GRAPHICREALDISTRIBUTION_BACK_FILL_FILL_GIF_EDIT, ReferenceFileFunc.GRAPHICREALDISTRIBUTION_BACK_FILL_FILL_DEFALUTLIB, ReferenceFileFunc.GRAPHICREALDISTRIBUTION_BACK_FILL_FILL_PART_PROJECTFIND, ReferenceFileFunc.GRAPHICREALDISTRIBUTION_BACK_FILL_FILL_PART_FIND, ReferenceFileFunc.GRAPHICREALDISTRIBUTION_BACK_FILL_FILL_BASESHAPEFRAMECOLOR, ReferenceFileFunc.GRAPHICREALDISTRIBUTION_BACK_FILL_FILL_BASESHAPEFLATECOLOR, ReferenceFileFunc.GRAPHICREALDISTRIBUTION_BACK_FILL_FILL_BASESHAPETYPE, ReferenceFileFunc.GRAPHICREALDISTRIBUTION_BACK_FILL_FILL_MASK_GROUPBOX, ReferenceFileFunc.GRAPHICREALDISTRIBUTION_BACK_FILL_FILL_MASK_TYPE, ReferenceFileFunc.GRAPHICREALDISTRIBUTION_BACK_FILL_FILL_MASK_PATTERN, ReferenceFileFunc.GRAPHICREALDISTRIBUTION_BACK_FILL_FILL_BLINK_GROUPBOX, ReferenceFileFunc.GRAPHICREALDISTRIBUTION_BACK_FILL_FILL_BLINK_USEED, ReferenceFileFunc.GRAPHICREALDISTRIBUTION_BACK_FILL_FILL_BLINK_SPEED);
            }
            else
            {
                // The new FillSetting is assigned to DrawData before Init_FillSetting runs, so the
                // helper writes into the object that DrawData keeps.
                DrawData.GraphBackColor = new FillSetting();
                PropertySetFunc.Init_FillSetting(Pdata, DrawData.GraphBackColor, DrawDataRefs, ReferenceFileFunc.GRAPHICREALDISTRIBUTION_BACK_FILL_FILL_GROUPBOX, ReferenceFileFunc.GRAPHICREALDISTRIBUTION_BACK_FILL_FILL_TYPE, ReferenceFileFunc.GRAPHICREALDISTRIBUTION_BACK_FILL_FILL_SOLIDFILL, ReferenceFileFunc.GRAPHICREALDISTRIBUTION_BACK_FILL_FILL_GRADIENT, ReferenceFileFunc.GRAPHICREALDISTRIBUTION_BACK_FILL_FILL_PATTERN, ReferenceFileFunc.GRAPHICREALDISTRIBUTION_BACK_FILL_FILL_PATTERNFORECOLOR, ReferenceFileFunc.GRAPHICREALDISTRIBUTION_BACK_FILL_FILL_PATTERNBACKCOLOR, ReferenceFileFunc.GRAPHICREALDISTRIBUTION_BACK_FILL_FILL_DEFAULTLIBRARY, ReferenceFileFunc.GRAPHICREALDISTRIBUTION_BACK_FILL_FILL_IMAGEIMAGESTRECH, ReferenceFileFunc.GRAPHICREALDISTRIBUTION_BACK_FILL_FILL_VECTORIMAGESTRECH, ReferenceFileFunc.GRAPHICREALDISTRIBUTION_BACK_FILL_FILL_DEFAULTLIBESTRECH, ReferenceFileFunc.GRAPHICREALDISTRIBUTION_BACK_FILL_FILL_PROJECTFIND, ReferenceFileFunc.GRAPHICREALDISTRIBUTION_BACK_FILL_FILL_FIND, ReferenceFileFunc.GRAPHICREALDISTRIBUTION_BACK_FILL_FILL_VECTOR_PROJECTFIND, ReferenceFileFunc.GRAPHICREALDISTRIBUTION_BACK_FILL_FILL_VECTOR_FIND, ReferenceFileFunc.GRAPHICREALDISTRIBUTION_BACK_FILL_FILL_GIF_PROJECTFIND, ReferenceFileFunc.GRAPHICREALDISTRIBUTION_BACK_FILL_FILL_GIF_FIND, ReferenceFileFunc.GRAPHICREALDISTRIBUTION_BACK_FILL_FILL_GIF_EDIT, ReferenceFileFunc.GRAPHICREALDISTRIBUTION_BACK_FILL_FILL_DEFALUTLIB, ReferenceFileFunc.GRAPHICREALDISTRIBUTION_BACK_FILL_FILL_PART_PROJECTFIND, ReferenceFileFunc.GRAPHICREALDISTRIBUTION_BACK_FILL_FILL_PART_FIND, ReferenceFileFunc.GRAPHICREALDISTRIBUTION_BACK_FILL_FILL_BASESHAPEFRAMECOLOR, ReferenceFileFunc.GRAPHICREALDISTRIBUTION_BACK_FILL_FILL_BASESHAPEFLATECOLOR, ReferenceFileFunc.GRAPHICREALDISTRIBUTION_BACK_FILL_FILL_BASESHAPETYPE, ReferenceFileFunc.GRAPHICREALDISTRIBUTION_BACK_FILL_FILL_MASK_GROUPBOX, ReferenceFileFunc.GRAPHICREALDISTRIBUTION_BACK_FILL_FILL_MASK_TYPE, ReferenceFileFunc.GRAPHICREALDISTRIBUTION_BACK_FILL_FILL_MASK_PATTERN, ReferenceFileFunc.GRAPHICREALDISTRIBUTION_BACK_FILL_FILL_BLINK_GROUPBOX, ReferenceFileFunc.GRAPHICREALDISTRIBUTION_BACK_FILL_FILL_BLINK_USEED, ReferenceFileFunc.GRAPHICREALDISTRIBUTION_BACK_FILL_FILL_BLINK_SPEED);
            }

            // For DataDisplayCount the static value is converted only when ValueType comes out as
            // Fixed. The test reads ValueType after it has been updated, so the reference entry's
            // type decides whether StaticValue is touched at all.
            if (DrawData.DataDisplayCount != null)
            {
                DrawData.DataDisplayCount.ValueType = (NumberValueType)PropertySetFunc.TransFunc_EnumCheck(ReferenceFileFunc.GRAPHICREALDISTRIBUTION_DATADISPLAYCOUNT_VALUETYPE, DrawDataRefs, DrawData.DataDisplayCount.ValueType.ToInteger());

                // Any other ValueType leaves StaticValue as stored; it is neither converted nor
                // cleared.
                if (DrawData.DataDisplayCount.ValueType == NumberValueType.Fixed)
                    DrawData.DataDisplayCount.StaticValue = PropertySetFunc.TransFunc_NumberCheckBytes(ReferenceFileFunc.GRAPHICREALDISTRIBUTION_DATADISPLAYCOUNT_VALUETYPE_STATICVALUE, DrawDataRefs, DrawData.DataDisplayCount.StaticValue, DrawData.DataDisplayCount.StaticValueType);
            }
            else
            {
                // A missing DataDisplayCount is replaced by a new NumberData, and that object's
                // default ValueType is the starting value handed to Init_EnumCheck.
                DrawData.DataDisplayCount = new NumberData();
                DrawData.DataDisplayCount.ValueType = (NumberValueType)PropertySetFunc.Init_EnumCheck(ReferenceFileFunc.GRAPHICREALDISTRIBUTION_DATADISPLAYCOUNT_VALUETYPE, DrawDataRefs, DrawData.DataDisplayCount.ValueType.ToInteger());

                // The Fixed test again reads the ValueType just produced by Init_EnumCheck, not
                // the constructor's default.
                if (DrawData.DataDisplayCount.ValueType == NumberValueType.Fixed)
                {
                    // StaticValueType is set to Tint before the value is built, so the stored type
                    // matches the type the bytes are created for.
                    DrawData.DataDisplayCount.StaticValueType = ByteDataType.Tint;
                    DrawData.DataDisplayCount.StaticValue = PropertySetFunc.Init_NumberCheckBytes(ReferenceFileFunc.GRAPHICREALDISTRIBUTION_DATADISPLAYCOUNT_VALUETYPE_STATICVALUE, DrawDataRefs, DrawData.DataDisplayCount.StaticValue, ByteDataType.Tint);
                }

            }

            // DataGetDelay follows the same rule as DataDisplayCount: ValueType first, then the
            // static value only when that ValueType is Fixed.
            if (DrawData.DataGetDelay != null)
            {
                DrawData.DataGetDelay.ValueType = (NumberValueType)PropertySetFunc.TransFunc_EnumCheck(ReferenceFileFunc.GRAPHICREALDISTRIBUTION_DATAGETDELAY_VALUETYPE, DrawDataRefs, DrawData.DataGetDelay.ValueType.ToInteger());

                if (DrawData.DataGetDelay.ValueType == NumberValueType.Fixed)
                    DrawData.DataGetDelay.StaticValue = PropertySetFunc.TransFunc_NumberCheckBytes(ReferenceFileFunc.GRAPHICREALDISTRIBUTION_DATAGETDELAY_VALUETYPE_STATICVALUE, DrawDataRefs, DrawData.DataGetDelay.StaticValue, DrawData.DataGetDelay.StaticValueType);
            }
            else
            {
                // A missing DataGetDelay gets a new NumberData whose default ValueType is the
                // starting value for Init_EnumCheck.
                DrawData.DataGetDelay = new NumberData();
                DrawData.DataGetDelay.ValueType = (NumberValueType)PropertySetFunc.Init_EnumCheck(ReferenceFileFunc.GRAPHICREALDISTRIBUTION_DATAGETDELAY_VALUETYPE, DrawDataRefs, DrawData.DataGetDelay.ValueType.ToInteger());

                // In this branch the value is built with Tint passed as the conversion type.
                if (DrawData.DataGetDelay.ValueType == NumberValueType.Fixed)
                    DrawData.DataGetDelay.StaticValue = PropertySetFunc.Init_NumberCheckBytes(ReferenceFileFunc.GRAPHICREALDISTRIBUTION_DATAGETDELAY_VALUETYPE_STATICVALUE, DrawDataRefs, DrawData.DataGetDelay.StaticValue, ByteDataType.Tint);
            }


            // For an existing GraphInfoXaxis every ruler setting goes through a TransFunc_ helper;
            // a missing one is replaced by a new TrendAxisInfo, and the Init_ helpers receive its
            // defaults as starting values.
            if (DrawData.GraphInfoXaxis != null)
            {
                // UseRuller is a plain bool and needs no cast, unlike the numeric ruler settings
                // that follow.
                DrawData.GraphInfoXaxis.RullerAxis_UseRuller = PropertySetFunc.TransFunc_BoolCheck(ReferenceFileFunc.GRAPHICREALDISTRIBUTION_XASIS_RULLERAXIS_USERULLER, DrawDataRefs, DrawData.GraphInfoXaxis.RullerAxis_UseRuller);
                // Rate, Margin, Count and Thickness are stored as bytes, and the helper result is
                // narrowed by the (byte) cast. In the default unchecked context an int result
                // keeps only its low eight bits, so 256 would be stored as 0 and 300 as 44.
                DrawData.GraphInfoXaxis.RullerAxis_Rate = (byte)PropertySetFunc.TransFunc_NumberCheck(ReferenceFileFunc.GRAPHICREALDISTRIBUTION_XASIS_RULLERAXIS_RATE, DrawDataRefs, DrawData.GraphInfoXaxis.RullerAxis_Rate);
                DrawData.GraphInfoXaxis.RullerAxis_Margin = (byte)PropertySetFunc.TransFunc_NumberCheck(ReferenceFileFunc.GRAPHICREALDISTRIBUTION_XASIS_RULLERAXIS_MARGIN, DrawDataRefs, DrawData.GraphInfoXaxis.RullerAxis_Margin);
                // AxisTop belongs to DrawData, not to GraphInfoXaxis, yet it is handled inside
                // this block, so whether it goes through TransFunc_EnumCheck or Init_EnumCheck
                // depends on whether the X axis object already existed.
                DrawData.AxisTop = (TrendXaxisDirect)PropertySetFunc.TransFunc_EnumCheck(ReferenceFileFunc.GRAPHICREALDISTRIBUTION_XASIS_AXISTOP, DrawDataRefs, DrawData.AxisTop.ToInteger());
                DrawData.GraphInfoXaxis.RullerAxis_Count = (byte)PropertySetFunc.TransFunc_NumberCheck(ReferenceFileFunc.GRAPHICREALDISTRIBUTION_XASIS_RULLERAXIS_COUNT, DrawDataRefs, DrawData.GraphInfoXaxis.RullerAxis_Count);
                DrawData.GraphInfoXaxis.RullerAxis_Thickness = (byte)PropertySetFunc.TransFunc_NumberCheck(ReferenceFileFunc.GRAPHICREALDISTRIBUTION_XASIS_RULLERAXIS_THICKNESS, DrawDataRefs, DrawData.GraphInfoXaxis.RullerAxis_Thickness);

                // The ruler color is one of the calls that takes Pdata, with the key in third
                // position.
                DrawData.GraphInfoXaxis.RullerAxis_RullerColor = PropertySetFunc.TransFunc_ColorCheck(Pdata, DrawDataRefs, ReferenceFileFunc.GRAPHICREALDISTRIBUTION_XASIS_RULLERAXIS_RULLERCOLOR, DrawData.GraphInfoXaxis.RullerAxis_RullerColor);

                // The axis background gets the same present-or-created handling as the graph
                // background, with the XASIS_FILL_ keys.
                if (DrawData.GraphInfoXaxis.RullerAxis_Background != null)
                {
                    PropertySetFunc.TransFunc_FillSetting(Pdata, DrawData.GraphInfoXaxis.RullerAxis_Background, DrawDataRefs, ReferenceFileFunc.GRAPHICREALDISTRIBUTION_XASIS_FILL_GROUPBOX, ReferenceFileFunc.GRAPHICREALDISTRIBUTION_XASIS_FILL_TYPE, ReferenceFileFunc.GRAPHICREALDISTRIBUTION_XASIS_FILL_SOLIDFILL, ReferenceFileFunc.GRAPHICREALDISTRIBUTION_XASIS_FILL_GRADIENT, ReferenceFileFunc.GRAPHICREALDISTRIBUTION_XASIS_FILL_PATTERN, ReferenceFileFunc.GRAPHICREALDISTRIBUTION_XASIS_FILL_PATTERNFORECOLOR, ReferenceFileFunc.GRAPHICREALDISTRIBUTION_XASIS_FILL_PATTERNBACKCOLOR, ReferenceFileFunc.GRAPHICREALDISTRIBUTION_XASIS_FILL_DEFAULTLIBRARY, ReferenceFileFunc.GRAPHICREALDISTRIBUTION_XASIS_FILL_IMAGEIMAGESTRECH, ReferenceFileFunc.GRAPHICREALDISTRIBUTION_XASIS_FILL_VECTORIMAGESTRECH, ReferenceFileFunc.GRAPHICREALDISTRIBUTION_XASIS_FILL_DEFAULTLIBESTRECH, ReferenceFileFunc.GRAPHICREALDISTRIBUTION_XASIS_FILL_PROJECTFIND, ReferenceFileFunc.GRAPHICREALDISTRIBUTION_XASIS_FILL_FIND, ReferenceFileFunc.GRAPHICREALDISTRIBUTION_XASIS_FILL_VECTOR_PROJECTFIND, ReferenceFileFunc.GRAPHICREALDISTRIBUTION_XASIS_FILL_VECTOR_FIND, ReferenceFileFunc.GRAPHICREALDISTRIBUTION_XASIS_FILL_GIF_PROJECTFIND, ReferenceFileFunc.GRAPHICREALDISTRIBUTION_XASIS_FILL_GIF_FIND, ReferenceFileFunc.GRAPHICREALDISTRIBUTION_XASIS_FILL_GIF_EDIT, ReferenceFileFunc.GRAPHICREALDISTRIBUTION_XASIS_FILL_DEFALUTLIB, ReferenceFileFunc.GRAPHICREALDISTRIBUTION_XASIS_FILL_PART_PROJECTFIND, ReferenceFileFunc.GRAPHICREALDISTRIBUTION_XASIS_FILL_PART_FIND, ReferenceFileFunc.GRAPHICREALDISTRIBUTION_XASIS_FILL_BASESHAPEFRAMECOLOR, ReferenceFileFunc.GRAPHICREALDISTRIBUTION_XASIS_FILL_BASESHAPEFLATECOLOR, ReferenceFileFunc.GRAPHICREALDISTRIBUTION_XASIS_FILL_BASESHAPETYPE, ReferenceFileFunc.GRAPHICREALDISTRIBUTION_XASIS_FILL_MASK_GROUPBOX, ReferenceFileFunc.GRAPHICREALDISTRIBUTION_XASIS_FILL_MASK_TYPE, ReferenceFileFunc.GRAPHICREALDISTRIBUTION_XASIS_FILL_MASK_PATTERN, ReferenceFileFunc.GRAPHICREALDISTRIBUTION_XASIS_FILL_BLINK_GROUPBOX, ReferenceFileFunc.GRAPHICREALDISTRIBUTION_XASIS_FILL_BLINK_USEED, ReferenceFileFunc.GRAPHICREALDISTRIBUTION_XASIS_FILL_BLINK_SPEED);
                }
                else
                {
                    // A null background on an existing axis is replaced before Init_FillSetting
                    // runs, so the helper has an object to write into.
                    DrawData.GraphInfoXaxis.RullerAxis_Background = new FillSetting();
                    PropertySetFunc.Init_FillSetting(Pdata, DrawData.GraphInfoXaxis.RullerAxis_Background, DrawDataRefs, ReferenceFileFunc.GRAPHICREALDISTRIBUTION_XASIS_FILL_GROUPBOX, ReferenceFileFunc.GRAPHICREALDISTRIBUTION_XASIS_FILL_TYPE, ReferenceFileFunc.GRAPHICREALDISTRIBUTION_XASIS_FILL_SOLIDFILL, ReferenceFileFunc.GRAPHICREALDISTRIBUTION_XASIS_FILL_GRADIENT, ReferenceFileFunc.GRAPHICREALDISTRIBUTION_XASIS_FILL_PATTERN, ReferenceFileFunc.GRAPHICREALDISTRIBUTION_XASIS_FILL_PATTERNFORECOLOR, ReferenceFileFunc.GRAPHICREALDISTRIBUTION_XASIS_FILL_PATTERNBACKCOLOR, ReferenceFileFunc.GRAPHICREALDISTRIBUTION_XASIS_FILL_DEFAULTLIBRARY, ReferenceFileFunc.GRAPHICREALDISTRIBUTION_XASIS_FILL_IMAGEIMAGESTRECH, ReferenceFileFunc.GRAPHICREALDISTRIBUTION_XASIS_FILL_VECTORIMAGESTRECH, ReferenceFileFunc.GRAPHICREALDISTRIBUTION_XASIS_FILL_DEFAULTLIBESTRECH, ReferenceFileFunc.GRAPHICREALDISTRIBUTION_XASIS_FILL_PROJECTFIND, ReferenceFileFunc.GRAPHICREALDISTRIBUTION_XASIS_FILL_FIND, ReferenceFileFunc.GRAPHICREALDISTRIBUTION_XASIS_FILL_VECTOR_PROJECTFIND, ReferenceFileFunc.GRAPHICREALDISTRIBUTION_XASIS_FILL_VECTOR_FIND, ReferenceFileFunc.GRAPHICREALDISTRIBUTION_XASIS_FILL_GIF_PROJECTFIND, ReferenceFileFunc.GRAPHICREALDISTRIBUTION_XASIS_FILL_GIF_FIND, ReferenceFileFunc.GRAPHICREALDISTRIBUTION_XASIS_FILL_GIF_EDIT, ReferenceFileFunc.GRAPHICREALDISTRIBUTION_XASIS_FILL_DEFALUTLIB, ReferenceFileFunc.GRAPHICREALDISTRIBUTION_XASIS_FILL_PART_PROJECTFIND, ReferenceFileFunc.GRAPHICREALDISTRIBUTION_XASIS_FILL_PART_FIND, ReferenceFileFunc.GRAPHICREALDISTRIBUTION_XASIS_FILL_BASESHAPEFRAMECOLOR, ReferenceFileFunc.GRAPHICREALDISTRIBUTION_XASIS_FILL_BASESHAPEFLATECOLOR, ReferenceFileFunc.GRAPHICREALDISTRIBUTION_XASIS_FILL_BASESHAPETYPE, ReferenceFileFunc.GRAPHICREALDISTRIBUTION_XASIS_FILL_MASK_GROUPBOX, ReferenceFileFunc.GRAPHICREALDISTRIBUTION_XASIS_FILL_MASK_TYPE, ReferenceFileFunc.GRAPHICREALDISTRIBUTION_XASIS_FILL_MASK_PATTERN, ReferenceFileFunc.GRAPHICREALDISTRIBUTION_XASIS_FILL_BLINK_GROUPBOX, ReferenceFileFunc.GRAPHICREALDISTRIBUTION_XASIS_FILL_BLINK_USEED, ReferenceFileFunc.GRAPHICREALDISTRIBUTION_XASIS_FILL_BLINK_SPEED);
                }
            }
            else
            {
                // From here every setting starts from the new TrendAxisInfo's defaults and is
                // passed to the Init_ helpers.
                DrawData.GraphInfoXaxis = new TrendAxisInfo();
                DrawData.GraphInfoXaxis.RullerAxis_UseRuller = PropertySetFunc.Init_BoolCheck(ReferenceFileFunc.GRAPHICREALDISTRIBUTION_XASIS_RULLERAXIS_USERULLER, DrawDataRefs, DrawData.GraphInfoXaxis.RullerAxis_UseRuller);
                DrawData.GraphInfoXaxis.RullerAxis_Rate = (byte)PropertySetFunc.Init_NumberCheck(ReferenceFileFunc.GRAPHICREALDISTRIBUTION_XASIS_RULLERAXIS_RATE, DrawDataRefs, DrawData.GraphInfoXaxis.RullerAxis_Rate);
                DrawData.GraphInfoXaxis.RullerAxis_Margin = (byte)PropertySetFunc.Init_NumberCheck(ReferenceFileFunc.GRAPHICREALDISTRIBUTION_XASIS_RULLERAXIS_MARGIN, DrawDataRefs, DrawData.GraphInfoXaxis.RullerAxis_Margin);
                // AxisTop is reset through Init_EnumCheck, starting from its current value on
                // DrawData, because the X axis object was missing.
                DrawData.AxisTop = (TrendXaxisDirect)PropertySetFunc.Init_EnumCheck(ReferenceFileFunc.GRAPHICREALDISTRIBUTION_XASIS_AXISTOP, DrawDataRefs, DrawData.AxisTop.ToInteger());
                DrawData.GraphInfoXaxis.RullerAxis_Count = (byte)PropertySetFunc.Init_NumberCheck(ReferenceFileFunc.GRAPHICREALDISTRIBUTION_XASIS_RULLERAXIS_COUNT, DrawDataRefs, DrawData.GraphInfoXaxis.RullerAxis_Count);
                // Thickness passes through the same (byte) narrowing as Rate, Margin and Count.
                DrawData.GraphInfoXaxis.RullerAxis_Thickness = (byte)PropertySetFunc.Init_NumberCheck(ReferenceFileFunc.GRAPHICREALDISTRIBUTION_XASIS_RULLERAXIS_THICKNESS, DrawDataRefs, DrawData.GraphInfoXaxis.RullerAxis_Thickness);

                DrawData.GraphInfoXaxis.RullerAxis_RullerColor = PropertySetFunc.Init_ColorCheck(Pdata, DrawDataRefs, ReferenceFileFunc.GRAPHICREALDISTRIBUTION_XASIS_RULLERAXIS_RULLERCOLOR, DrawData.GraphInfoXaxis.RullerAxis_RullerColor);

                // Tested because the constructor's result is not assumed. If it leaves the
                // background null, one is created and initialised here; if it supplies one, that
                // object is kept and no fill helper runs for it.
                if (DrawData.GraphInfoXaxis.RullerAxis_Background == null)
                {
                    DrawData.GraphInfoXaxis.RullerAxis_Background = new FillSetting();
                    PropertySetFunc.Init_FillSetting(Pdata, DrawData.GraphInfoXaxis.RullerAxis_Background, DrawDataRefs, ReferenceFileFunc.GRAPHICREALDISTRIBUTION_XASIS_FILL_GROUPBOX, ReferenceFileFunc.GRAPHICREALDISTRIBUTION_XASIS_FILL_TYPE, ReferenceFileFunc.GRAPHICREALDISTRIBUTION_XASIS_FILL_SOLIDFILL, ReferenceFileFunc.GRAPHICREALDISTRIBUTION_XASIS_FILL_GRADIENT, ReferenceFileFunc.GRAPHICREALDISTRIBUTION_XASIS_FILL_PATTERN, ReferenceFileFunc.GRAPHICREALDISTRIBUTION_XASIS_FILL_PATTERNFORECOLOR, ReferenceFileFunc.GRAPHICREALDISTRIBUTION_XASIS_FILL_PATTERNBACKCOLOR, ReferenceFileFunc.GRAPHICREALDISTRIBUTION_XASIS_FILL_DEFAULTLIBRARY, ReferenceFileFunc.GRAPHICREALDISTRIBUTION_XASIS_FILL_IMAGEIMAGESTRECH, ReferenceFileFunc.GRAPHICREALDISTRIBUTION_XASIS_FILL_VECTORIMAGESTRECH, ReferenceFileFunc.GRAPHICREALDISTRIBUTION_XASIS_FILL_DEFAULTLIBESTRECH, ReferenceFileFunc.GRAPHICREALDISTRIBUTION_XASIS_FILL_PROJECTFIND, ReferenceFileFunc.GRAPHICREALDISTRIBUTION_XASIS_FILL_FIND, ReferenceFileFunc.GRAPHICREALDISTRIBUTION_XASIS_FILL_VECTOR_PROJECTFIND, ReferenceFileFunc.GRAPHICREALDISTRIBUTION_XASIS_FILL_VECTOR_FIND, ReferenceFileFunc.GRAPHICREALDISTRIBUTION_XASIS_FILL_GIF_PROJECTFIND, ReferenceFileFunc.GRAPHICREALDISTRIBUTION_XASIS_FILL_GIF_FIND, ReferenceFileFunc.GRAPHICREALDISTRIBUTION_XASIS_FILL_GIF_EDIT, ReferenceFileFunc.GRAPHICREALDISTRIBUTION_XASIS_FILL_DEFALUTLIB, ReferenceFileFunc.GRAPHICREALDISTRIBUTION_XASIS_FILL_PART_PROJECTFIND, ReferenceFileFunc.GRAPHICREALDISTRIBUTION_XASIS_FILL_PART_FIND, ReferenceFileFunc.GRAPHICREALDISTRIBUTION_XASIS_FILL_BASESHAPEFRAMECOLOR, ReferenceFileFunc.GRAPHICREALDISTRIBUTION_XASIS_FILL_BASESHAPEFLATECOLOR, ReferenceFileFunc.GRAPHICREALDISTRIBUTION_XASIS_FILL_BASESHAPETYPE, ReferenceFileFunc.GRAPHICREALDISTRIBUTION_XASIS_FILL_MASK_GROUPBOX, ReferenceFileFunc.GRAPHICREALDISTRIBUTION_XASIS_FILL_MASK_TYPE, ReferenceFileFunc.GRAPHICREALDISTRIBUTION_XASIS_FILL_MASK_PATTERN, ReferenceFileFunc.GRAPHICREALDISTRIBUTION_XASIS_FILL_BLINK_GROUPBOX, ReferenceFileFunc.GRAPHICREALDISTRIBUTION_XASIS_FILL_BLINK_USEED, ReferenceFileFunc.GRAPHICREALDISTRIBUTION_XASIS_FILL_BLINK_SPEED);
                }
            }




            // The Y axis block mirrors the X axis with the YASIS_ keys, handling AxisLeft where
            // the X block handles AxisTop.
            if (DrawData.GraphInfoYaxis != null)
            {
                DrawData.GraphInfoYaxis.RullerAxis_UseRuller = PropertySetFunc.TransFunc_BoolCheck(ReferenceFileFunc.GRAPHICREALDISTRIBUTION_YASIS_RULLERAXIS_USERULLER, DrawDataRefs, DrawData.GraphInfoYaxis.RullerAxis_UseRuller);
                DrawData.GraphInfoYaxis.RullerAxis_Rate = (byte)PropertySetFunc.TransFunc_NumberCheck(ReferenceFileFunc.GRAPHICREALDISTRIBUTION_YASIS_RULLERAXIS_RATE, DrawDataRefs, DrawData.GraphInfoYaxis.RullerAxis_Rate);
                DrawData.GraphInfoYaxis.RullerAxis_Margin = (byte)PropertySetFunc.TransFunc_NumberCheck(ReferenceFileFunc.GRAPHICREALDISTRIBUTION_YASIS_RULLERAXIS_MARGIN, DrawDataRefs, DrawData.GraphInfoYaxis.RullerAxis_Margin);
                // AxisLeft also lives on DrawData, so which enum helper converts it depends on
                // whether GraphInfoYaxis existed.
                DrawData.AxisLeft = (TrendYaxisDirect)PropertySetFunc.TransFunc_EnumCheck(ReferenceFileFunc.GRAPHICREALDISTRIBUTION_YASIS_AXISLEFT, DrawDataRefs, DrawData.AxisLeft.ToInteger());
                DrawData.GraphInfoYaxis.RullerAxis_Count = (byte)PropertySetFunc.TransFunc_NumberCheck(ReferenceFileFunc.GRAPHICREALDISTRIBUTION_YASIS_RULLERAXIS_COUNT, DrawDataRefs, DrawData.GraphInfoYaxis.RullerAxis_Count);
                // The byte cast here narrows the result exactly as on the X axis.
                DrawData.GraphInfoYaxis.RullerAxis_Thickness = (byte)PropertySetFunc.TransFunc_NumberCheck(ReferenceFileFunc.GRAPHICREALDISTRIBUTION_YASIS_RULLERAXIS_THICKNESS, DrawDataRefs, DrawData.GraphInfoYaxis.RullerAxis_Thickness);

                DrawData.GraphInfoYaxis.RullerAxis_RullerColor = PropertySetFunc.TransFunc_ColorCheck(Pdata, DrawDataRefs, ReferenceFileFunc.GRAPHICREALDISTRIBUTION_YASIS_RULLERAXIS_RULLERCOLOR, DrawData.GraphInfoYaxis.RullerAxis_RullerColor);

                // An existing Y background is filled in place; a missing one is created and then
                // initialised.
                if (DrawData.GraphInfoYaxis.RullerAxis_Background != null)
                {
                    PropertySetFunc.TransFunc_FillSetting(Pdata, DrawData.GraphInfoYaxis.RullerAxis_Background, DrawDataRefs, ReferenceFileFunc.GRAPHICREALDISTRIBUTION_YASIS_FILL_GROUPBOX, ReferenceFileFunc.GRAPHICREALDISTRIBUTION_YASIS_FILL_TYPE, ReferenceFileFunc.GRAPHICREALDISTRIBUTION_YASIS_FILL_SOLIDFILL, ReferenceFileFunc.GRAPHICREALDISTRIBUTION_YASIS_FILL_GRADIENT, ReferenceFileFunc.GRAPHICREALDISTRIBUTION_YASIS_FILL_PATTERN, ReferenceFileFunc.GRAPHICREALDISTRIBUTION_YASIS_FILL_PATTERNFORECOLOR, ReferenceFileFunc.GRAPHICREALDISTRIBUTION_YASIS_FILL_PATTERNBACKCOLOR, ReferenceFileFunc.GRAPHICREALDISTRIBUTION_YASIS_FILL_DEFAULTLIBRARY, ReferenceFileFunc.GRAPHICREALDISTRIBUTION_YASIS_FILL_IMAGEIMAGESTRECH, ReferenceFileFunc.GRAPHICREALDISTRIBUTION_YASIS_FILL_VECTORIMAGESTRECH, ReferenceFileFunc.GRAPHICREALDISTRIBUTION_YASIS_FILL_DEFAULTLIBESTRECH, ReferenceFileFunc.GRAPHICREALDISTRIBUTION_YASIS_FILL_PROJECTFIND, ReferenceFileFunc.GRAPHICREALDISTRIBUTION_YASIS_FILL_FIND, ReferenceFileFunc.GRAPHICREALDISTRIBUTION_YASIS_FILL_VECTOR_PROJECTFIND, ReferenceFileFunc.GRAPHICREALDISTRIBUTION_YASIS_FILL_VECTOR_FIND, ReferenceFileFunc.GRAPHICREALDISTRIBUTION_YASIS_FILL_GIF_PROJECTFIND, ReferenceFileFunc.GRAPHICREALDISTRIBUTION_YASIS_FILL_GIF_FIND, ReferenceFileFunc.GRAPHICREALDISTRIBUTION_YASIS_FILL_GIF_EDIT, ReferenceFileFunc.GRAPHICREALDISTRIBUTION_YASIS_FILL_DEFALUTLIB, ReferenceFileFunc.GRAPHICREALDISTRIBUTION_YASIS_FILL_PART_PROJECTFIND, ReferenceFileFunc.GRAPHICREALDISTRIBUTION_YASIS_FILL_PART_FIND, ReferenceFileFunc.GRAPHICREALDISTRIBUTION_YASIS_FILL_BASESHAPEFRAMECOLOR, ReferenceFileFunc.GRAPHICREALDISTRIBUTION_YASIS_FILL_BASESHAPEFLATECOLOR, ReferenceFileFunc.GRAPHICREALDISTRIBUTION_YASIS_FILL_BASESHAPETYPE, ReferenceFileFunc.GRAPHICREALDISTRIBUTION_YASIS_FILL_MASK_GROUPBOX, ReferenceFileFunc.GRAPHICREALDISTRIBUTION_YASIS_FILL_MASK_TYPE, ReferenceFileFunc.GRAPHICREALDISTRIBUTION_YASIS_FILL_MASK_PATTERN, ReferenceFileFunc.GRAPHICREALDISTRIBUTION_YASIS_FILL_BLINK_GROUPBOX, ReferenceFileFunc.GRAPHICREALDISTRIBUTION_YASIS_FILL_BLINK_USEED, ReferenceFileFunc.GRAPHICREALDISTRIBUTION_YASIS_FILL_BLINK_SPEED);
                }
                else
                {
                    DrawData.GraphInfoYaxis.RullerAxis_Background = new FillSetting();
                    PropertySetFunc.Init_FillSetting(Pdata, DrawData.GraphInfoYaxis.RullerAxis_Background, DrawDataRefs, ReferenceFileFunc.GRAPHICREALDISTRIBUTION_YASIS_FILL_GROUPBOX, ReferenceFileFunc.GRAPHICREALDISTRIBUTION_YASIS_FILL_TYPE, ReferenceFileFunc.GRAPHICREALDISTRIBUTION_YASIS_FILL_SOLIDFILL, ReferenceFileFunc.GRAPHICREALDISTRIBUTION_YASIS_FILL_GRADIENT, ReferenceFileFunc.GRAPHICREALDISTRIBUTION_YASIS_FILL_PATTERN, ReferenceFileFunc.GRAPHICREALDISTRIBUTION_YASIS_FILL_PATTERNFORECOLOR, ReferenceFileFunc.GRAPHICREALDISTRIBUTION_YASIS_FILL_PATTERNBACKCOLOR, ReferenceFileFunc.GRAPHICREALDISTRIBUTION_YASIS_FILL_DEFAULTLIBRARY, ReferenceFileFunc.GRAPHICREALDISTRIBUTION_YASIS_FILL_IMAGEIMAGESTRECH, ReferenceFileFunc.GRAPHICREALDISTRIBUTION_YASIS_FILL_VECTORIMAGESTRECH, ReferenceFileFunc.GRAPHICREALDISTRIBUTION_YASIS_FILL_DEFAULTLIBESTRECH, ReferenceFileFunc.GRAPHICREALDISTRIBUTION_YASIS_FILL_PROJECTFIND, ReferenceFileFunc.GRAPHICREALDISTRIBUTION_YASIS_FILL_FIND, ReferenceFileFunc.GRAPHICREALDISTRIBUTION_YASIS_FILL_VECTOR_PROJECTFIND, ReferenceFileFunc.GRAPHICREALDISTRIBUTION_YASIS_FILL_VECTOR_FIND, ReferenceFileFunc.GRAPHICREALDISTRIBUTION_YASIS_FILL_GIF_PROJECTFIND, ReferenceFileFunc.GRAPHICREALDISTRIBUTION_YASIS_FILL_GIF_FIND, ReferenceFileFunc.GRAPHICREALDISTRIBUTION_YASIS_FILL_GIF_EDIT, ReferenceFileFunc.GRAPHICREALDISTRIBUTION_YASIS_FILL_DEFALUTLIB, ReferenceFileFunc.GRAPHICREALDISTRIBUTION_YASIS_FILL_PART_PROJECTFIND, ReferenceFileFunc.GRAPHICREALDISTRIBUTION_YASIS_FILL_PART_FIND, ReferenceFileFunc.GRAPHICREALDISTRIBUTION_YASIS_FILL_BASESHAPEFRAMECOLOR, ReferenceFileFunc.GRAPHICREALDISTRIBUTION_YASIS_FILL_BASESHAPEFLATECOLOR, ReferenceFileFunc.GRAPHICREALDISTRIBUTION_YASIS_FILL_BASESHAPETYPE, ReferenceFileFunc.GRAPHICREALDISTRIBUTION_YASIS_FILL_MASK_GROUPBOX, ReferenceFileFunc.GRAPHICREALDISTRIBUTION_YASIS_FILL_MASK_TYPE, ReferenceFileFunc.GRAPHICREALDISTRIBUTION_YASIS_FILL_MASK_PATTERN, ReferenceFileFunc.GRAPHICREALDISTRIBUTION_YASIS_FILL_BLINK_GROUPBOX, ReferenceFileFunc.GRAPHICREALDISTRIBUTION_YASIS_FILL_BLINK_USEED, ReferenceFileFunc.GRAPHICREALDISTRIBUTION_YASIS_FILL_BLINK_SPEED);
                }
            }
            else
            {
                // A missing Y axis is created, and its defaults become the starting values for the
                // Init_ helpers.
                DrawData.GraphInfoYaxis = new TrendAxisInfo();
                DrawData.GraphInfoYaxis.RullerAxis_UseRuller = PropertySetFunc.Init_BoolCheck(ReferenceFileFunc.GRAPHICREALDISTRIBUTION_YASIS_RULLERAXIS_USERULLER, DrawDataRefs, DrawData.GraphInfoYaxis.RullerAxis_UseRuller);
                DrawData.GraphInfoYaxis.RullerAxis_Rate = (byte)PropertySetFunc.Init_NumberCheck(ReferenceFileFunc.GRAPHICREALDISTRIBUTION_YASIS_RULLERAXIS_RATE, DrawDataRefs, DrawData.GraphInfoYaxis.RullerAxis_Rate);
                DrawData.GraphInfoYaxis.RullerAxis_Margin = (byte)PropertySetFunc.Init_NumberCheck(ReferenceFileFunc.GRAPHICREALDISTRIBUTION_YASIS_RULLERAXIS_MARGIN, DrawDataRefs, DrawData.GraphInfoYaxis.RullerAxis_Margin);
                // AxisLeft goes through Init_EnumCheck here, starting from its current value,
                // because GraphInfoYaxis was null.
                DrawData.AxisLeft = (TrendYaxisDirect)PropertySetFunc.Init_EnumCheck(ReferenceFileFunc.GRAPHICREALDISTRIBUTION_YASIS_AXISLEFT, DrawDataRefs, DrawData.AxisLeft.ToInteger());
                DrawData.GraphInfoYaxis.RullerAxis_Count = (byte)PropertySetFunc.Init_NumberCheck(ReferenceFileFunc.GRAPHICREALDISTRIBUTION_YASIS_RULLERAXIS_COUNT, DrawDataRefs, DrawData.GraphInfoYaxis.RullerAxis_Count);
                DrawData.GraphInfoYaxis.RullerAxis_Thickness = (byte)PropertySetFunc.Init_NumberCheck(ReferenceFileFunc.GRAPHICREALDISTRIBUTION_YASIS_RULLERAXIS_THICKNESS, DrawDataRefs, DrawData.GraphInfoYaxis.RullerAxis_Thickness);

                DrawData.GraphInfoYaxis.RullerAxis_RullerColor = PropertySetFunc.Init_ColorCheck(Pdata, DrawDataRefs, ReferenceFileFunc.GRAPHICREALDISTRIBUTION_YASIS_RULLERAXIS_RULLERCOLOR, DrawData.GraphInfoYaxis.RullerAxis_RullerColor);

                // Same constructor check as on the X axis: a background the constructor supplies
                // is kept without any fill helper running.
                if (DrawData.GraphInfoYaxis.RullerAxis_Background == null)
                {
                    DrawData.GraphInfoYaxis.RullerAxis_Background = new FillSetting();
                    PropertySetFunc.Init_FillSetting(Pdata, DrawData.GraphInfoYaxis.RullerAxis_Background, DrawDataRefs, ReferenceFileFunc.GRAPHICREALDISTRIBUTION_YASIS_FILL_GROUPBOX, ReferenceFileFunc.GRAPHICREALDISTRIBUTION_YASIS_FILL_TYPE, ReferenceFileFunc.GRAPHICREALDISTRIBUTION_YASIS_FILL_SOLIDFILL, ReferenceFileFunc.GRAPHICREALDISTRIBUTION_YASIS_FILL_GRADIENT, ReferenceFileFunc.GRAPHICREALDISTRIBUTION_YASIS_FILL_PATTERN, ReferenceFileFunc.GRAPHICREALDISTRIBUTION_YASIS_FILL_PATTERNFORECOLOR, ReferenceFileFunc.GRAPHICREALDISTRIBUTION_YASIS_FILL_PATTERNBACKCOLOR, ReferenceFileFunc.GRAPHICREALDISTRIBUTION_YASIS_FILL_DEFAULTLIBRARY, ReferenceFileFunc.GRAPHICREALDISTRIBUTION_YASIS_FILL_IMAGEIMAGESTRECH, ReferenceFileFunc.GRAPHICREALDISTRIBUTION_YASIS_FILL_VECTORIMAGESTRECH, ReferenceFileFunc.GRAPHICREALDISTRIBUTION_YASIS_FILL_DEFAULTLIBESTRECH, ReferenceFileFunc.GRAPHICREALDISTRIBUTION_YASIS_FILL_PROJECTFIND, ReferenceFileFunc.GRAPHICREALDISTRIBUTION_YASIS_FILL_FIND, ReferenceFileFunc.GRAPHICREALDISTRIBUTION_YASIS_FILL_VECTOR_PROJECTFIND, ReferenceFileFunc.GRAPHICREALDISTRIBUTION_YASIS_FILL_VECTOR_FIND, ReferenceFileFunc.GRAPHICREALDISTRIBUTION_YASIS_FILL_GIF_PROJECTFIND, ReferenceFileFunc.GRAPHICREALDISTRIBUTION_YASIS_FILL_GIF_FIND, ReferenceFileFunc.GRAPHICREALDISTRIBUTION_YASIS_FILL_GIF_EDIT, ReferenceFileFunc.GRAPHICREALDISTRIBUTION_YASIS_FILL_DEFALUTLIB, ReferenceFileFunc.GRAPHICREALDISTRIBUTION_YASIS_FILL_PART_PROJECTFIND, ReferenceFileFunc.GRAPHICREALDISTRIBUTION_YASIS_FILL_PART_FIND, ReferenceFileFunc.GRAPHICREALDISTRIBUTION_YASIS_FILL_BASESHAPEFRAMECOLOR, ReferenceFileFunc.GRAPHICREALDISTRIBUTION_YASIS_FILL_BASESHAPEFLATECOLOR, ReferenceFileFunc.GRAPHICREALDISTRIBUTION_YASIS_FILL_BASESHAPETYPE, ReferenceFileFunc.GRAPHICREALDISTRIBUTION_YASIS_FILL_MASK_GROUPBOX, ReferenceFileFunc.GRAPHICREALDISTRIBUTION_YASIS_FILL_MASK_TYPE, ReferenceFileFunc.GRAPHICREALDISTRIBUTION_YASIS_FILL_MASK_PATTERN, ReferenceFileFunc.GRAPHICREALDISTRIBUTION_YASIS_FILL_BLINK_GROUPBOX, ReferenceFileFunc.GRAPHICREALDISTRIBUTION_YASIS_FILL_BLINK_USEED, ReferenceFileFunc.GRAPHICREALDISTRIBUTION_YASIS_FILL_BLINK_SPEED);
                }
            }

            // Only element 0 of the layer background is processed, with the BACK_FILL_ keys; any
            // further elements are left unchanged.
            if(DrawData.GraphicLayer.Background.Count != 0)
            {
                PropertySetFunc.TransFunc_FillSetting(Pdata, DrawData.GraphicLayer.Background[0], DrawDataRefs, ReferenceFileFunc.GRAPHICREALDISTRIBUTION_BACK_FILL_GROUPBOX, ReferenceFileFunc.GRAPHICREALDISTRIBUTION_BACK_FILL_TYPE, ReferenceFileFunc.GRAPHICREALDISTRIBUTION_BACK_FILL_SOLIDFILL, ReferenceFileFunc.GRAPHICREALDISTRIBUTION_BACK_FILL_GRADIENT, ReferenceFileFunc.GRAPHICREALDISTRIBUTION_BACK_FILL_PATTERN, ReferenceFileFunc.GRAPHICREALDISTRIBUTION_BACK_FILL_PATTERNFORECOLOR, ReferenceFileFunc.GRAPHICREALDISTRIBUTION_BACK_FILL_PATTERNBACKCOLOR, ReferenceFileFunc.GRAPHICREALDISTRIBUTION_BACK_FILL_DEFAULTLIBRARY, ReferenceFileFunc.GRAPHICREALDISTRIBUTION_BACK_FILL_IMAGEIMAGESTRECH, ReferenceFileFunc.GRAPHICREALDISTRIBUTION_BACK_FILL_VECTORIMAGESTRECH, ReferenceFileFunc.GRAPHICREALDISTRIBUTION_BACK_FILL_DEFAULTLIBESTRECH, ReferenceFileFunc.GRAPHICREALDISTRIBUTION_BACK_FILL_PROJECTFIND, ReferenceFileFunc.GRAPHICREALDISTRIBUTION_BACK_FILL_FIND, ReferenceFileFunc.GRAPHICREALDISTRIBUTION_BACK_FILL_VECTOR_PROJECTFIND, ReferenceFileFunc.GRAPHICREALDISTRIBUTION_BACK_FILL_VECTOR_FIND, ReferenceFileFunc.GRAPHICREALDISTRIBUTION_BACK_FILL_GIF_PROJECTFIND, ReferenceFileFunc.GRAPHICREALDISTRIBUTION_BACK_FILL_GIF_FIND, ReferenceFileFunc.GRAPHICREALDISTRIBUTION_BACK_FILL_GIF_EDIT, ReferenceFileFunc.GRAPHICREALDISTRIBUTION_BACK_FILL_DEFALUTLIB, ReferenceFileFunc.GRAPHICREALDISTRIBUTION_BACK_FILL_PART_PROJECTFIND, ReferenceFileFunc.GRAPHICREALDISTRIBUTION_BACK_FILL_PART_FIND, ReferenceFileFunc.GRAPHICREALDISTRIBUTION_BACK_FILL_BASESHAPEFRAMECOLOR, ReferenceFileFunc.GRAPHICREALDISTRIBUTION_BACK_FILL_BASESHAPEFLATECOLOR, ReferenceFileFunc.GRAPHICREALDISTRIBUTION_BACK_FILL_BASESHAPETYPE, ReferenceFileFunc.GRAPHICREALDISTRIBUTION_BACK_FILL_MASK_GROUPBOX, ReferenceFileFunc.GRAPHICREALDISTRIBUTION_BACK_FILL_MASK_TYPE, ReferenceFileFunc.GRAPHICREALDISTRIBUTION_BACK_FILL_MASK_PATTERN, ReferenceFileFunc.GRAPHICREALDISTRIBUTION_BACK_FILL_BLINK_GROUPBOX, ReferenceFileFunc.GRAPHICREALDISTRIBUTION_BACK_FILL_BLINK_USEED, ReferenceFileFunc.GRAPHICREALDISTRIBUTION_BACK_FILL_BLINK_SPEED);
            }
            else
            {
                // An empty list is replaced, not appended to: the new HwCommList holds exactly one
                // new FillSetting, which is then initialised at index 0. Casting null to
                // HwCommStruct chooses the constructor overload that takes that type.
                DrawData.GraphicLayer.Background = new HwCommList<FillSetting>((HwCommStruct)null) { new FillSetting() };
                PropertySetFunc.Init_FillSetting(Pdata, DrawData.GraphicLayer.Background[0], DrawDataRefs, ReferenceFileFunc.GRAPHICREALDISTRIBUTION_BACK_FILL_GROUPBOX, ReferenceFileFunc.GRAPHICREALDISTRIBUTION_BACK_FILL_TYPE, ReferenceFileFunc.GRAPHICREALDISTRIBUTION_BACK_FILL_SOLIDFILL, ReferenceFileFunc.GRAPHICREALDISTRIBUTION_BACK_FILL_GRADIENT, ReferenceFileFunc.GRAPHICREALDISTRIBUTION_BACK_FILL_PATTERN, ReferenceFileFunc.GRAPHICREALDISTRIBUTION_BACK_FILL_PATTERNFORECOLOR, ReferenceFileFunc.GRAPHICREALDISTRIBUTION_BACK_FILL_PATTERNBACKCOLOR, ReferenceFileFunc.GRAPHICREALDISTRIBUTION_BACK_FILL_DEFAULTLIBRARY, ReferenceFileFunc.GRAPHICREALDISTRIBUTION_BACK_FILL_IMAGEIMAGESTRECH, ReferenceFileFunc.GRAPHICREALDISTRIBUTION_BACK_FILL_VECTORIMAGESTRECH, ReferenceFileFunc.GRAPHICREALDISTRIBUTION_BACK_FILL_DEFAULTLIBESTRECH, ReferenceFileFunc.GRAPHICREALDISTRIBUTION_BACK_FILL_PROJECTFIND, ReferenceFileFunc.GRAPHICREALDISTRIBUTION_BACK_FILL_FIND, ReferenceFileFunc.GRAPHICREALDISTRIBUTION_BACK_FILL_VECTOR_PROJECTFIND, ReferenceFileFunc.GRAPHICREALDISTRIBUTION_BACK_FILL_VECTOR_FIND, ReferenceFileFunc.GRAPHICREALDISTRIBUTION_BACK_FILL_GIF_PROJECTFIND, ReferenceFileFunc.GRAPHICREALDISTRIBUTION_BACK_FILL_GIF_FIND, ReferenceFileFunc.GRAPHICREALDISTRIBUTION_BACK_FILL_GIF_EDIT, ReferenceFileFunc.GRAPHICREALDISTRIBUTION_BACK_FILL_DEFALUTLIB, ReferenceFileFunc.GRAPHICREALDISTRIBUTION_BACK_FILL_PART_PROJECTFIND, ReferenceFileFunc.GRAPHICREALDISTRIBUTION_BACK_FILL_PART_FIND, ReferenceFileFunc.GRAPHICREALDISTRIBUTION_BACK_FILL_BASESHAPEFRAMECOLOR, ReferenceFileFunc.GRAPHICREALDISTRIBUTION_BACK_FILL_BASESHAPEFLATECOLOR, ReferenceFileFunc.GRAPHICREALDISTRIBUTION_BACK_FILL_BASESHAPETYPE, ReferenceFileFunc.GRAPHICREALDISTRIBUTION_BACK_FILL_MASK_GROUPBOX, ReferenceFileFunc.GRAPHICREALDISTRIBUTION_BACK_FILL_MASK_TYPE, ReferenceFileFunc.GRAPHICREALDISTRIBUTION_BACK_FILL_MASK_PATTERN, ReferenceFileFunc.GRAPHICREALDISTRIBUTION_BACK_FILL_BLINK_GROUPBOX, ReferenceFileFunc.GRAPHICREALDISTRIBUTION_BACK_FILL_BLINK_USEED, ReferenceFileFunc.GRAPHICREALDISTRIBUTION_BACK_FILL_BLINK_SPEED);
            }

            // Figure effects follow the present-or-created pattern with the COMMEFFECT_ keys
            // covering shadow and blink.
            if (DrawData.GraphicLayer.FigureEffects != null)
            {
                PropertySetFunc.TransFunc_CommonEffect(Pdata, DrawData.GraphicLayer.FigureEffects, DrawDataRefs, ReferenceFileFunc.GRAPHICREALDISTRIBUTION_COMMEFFECT_SHADOW_USED, ReferenceFileFunc.GRAPHICREALDISTRIBUTION_COMMEFFECT_SHADOW_GROUPBOX, ReferenceFileFunc.GRAPHICREALDISTRIBUTION_COMMEFFECT_SHADOW_COLOR, ReferenceFileFunc.GRAPHICREALDISTRIBUTION_COMMEFFECT_SHADOW_DISTANCE, ReferenceFileFunc.GRAPHICREALDISTRIBUTION_COMMEFFECT_SHADOW_DIRECT, ReferenceFileFunc.GRAPHICREALDISTRIBUTION_COMMEFFECT_BLINK_GROUPBOX, ReferenceFileFunc.GRAPHICREALDISTRIBUTION_COMMEFFECT_BLINK_USEED, ReferenceFileFunc.GRAPHICREALDISTRIBUTION_COMMEFFECT_BLINK_SPEED);
            }
            else
            {
                // The new CommonEffect is attached to GraphicLayer before Init_CommonEffect fills
                // it.
                DrawData.GraphicLayer.FigureEffects = new CommonEffect();
                PropertySetFunc.Init_CommonEffect(Pdata, DrawData.GraphicLayer.FigureEffects, DrawDataRefs, ReferenceFileFunc.GRAPHICREALDISTRIBUTION_COMMEFFECT_SHADOW_USED, ReferenceFileFunc.GRAPHICREALDISTRIBUTION_COMMEFFECT_SHADOW_GROUPBOX, ReferenceFileFunc.GRAPHICREALDISTRIBUTION_COMMEFFECT_SHADOW_COLOR, ReferenceFileFunc.GRAPHICREALDISTRIBUTION_COMMEFFECT_SHADOW_DISTANCE, ReferenceFileFunc.GRAPHICREALDISTRIBUTION_COMMEFFECT_SHADOW_DIRECT, ReferenceFileFunc.GRAPHICREALDISTRIBUTION_COMMEFFECT_BLINK_GROUPBOX, ReferenceFileFunc.GRAPHICREALDISTRIBUTION_COMMEFFECT_BLINK_USEED, ReferenceFileFunc.GRAPHICREALDISTRIBUTION_COMMEFFECT_BLINK_SPEED);
            }
            // Common settings use four helpers, Security_Auth, InterLock_Display, Script_Input and
            // Script_Output, all acting on the same CommonSetting. They take the reference list
            // first and no Pdata.
            if (DrawData.Common != null)
            {
                // Each of these four calls works on its own key group, so their order does not
                // change the outcome.
                PropertySetFunc.TransFunc_Security_Auth(DrawDataRefs, DrawData.Common, ReferenceFileFunc.GRAPHICREALDISTRIBUTION_OBJECTAUTH_GROUPBOX, ReferenceFileFunc.GRAPHICREALDISTRIBUTION_OBJECTAUTH_RANK, ReferenceFileFunc.GRAPHICREALDISTRIBUTION_OBJECTAUTH_ONLYONECHECK, ReferenceFileFunc.GRAPHICREALDISTRIBUTION_OBJECTAUTH_USESAVEHIDE, ReferenceFileFunc.GRAPHICREALDISTRIBUTION_OBJECTAUTH_USENOAUTHWINDOW, ReferenceFileFunc.GRAPHICREALDISTRIBUTION_OBJECTAUTH_NOAUTHWINDOWID, ReferenceFileFunc.GRAPHICREALDISTRIBUTION_OBJECTAUTH_NOAUTHWINDOWIDBUTTON);
                PropertySetFunc.TransFunc_InterLock_Display(DrawDataRefs, DrawData.Common, ReferenceFileFunc.GRAPHICREALDISTRIBUTION_INTERLOCK_DISPLAY_GROUPBOX, ReferenceFileFunc.GRAPHICREALDISTRIBUTION_INTERLOCK_DISPLAY_USECONDITION, ReferenceFileFunc.GRAPHICREALDISTRIBUTION_INTERLOCK_DISPLAY_TRANSTYPE, ReferenceFileFunc.GRAPHICREALDISTRIBUTION_INTERLOCK_DISPLAY_BITNUMBER, ReferenceFileFunc.GRAPHICREALDISTRIBUTION_INTERLOCK_DISPLAY_AREANUMBER);
                PropertySetFunc.TransFunc_Script_Input(DrawDataRefs, DrawData.Common, ReferenceFileFunc.GRAPHICREALDISTRIBUTION_SCRIPT_INPUT_GROUPBOX, ReferenceFileFunc.GRAPHICREALDISTRIBUTION_SCRIPT_INPUT_USE);
                PropertySetFunc.TransFunc_Script_Output(DrawDataRefs, DrawData.Common, ReferenceFileFunc.GRAPHICREALDISTRIBUTION_SCRIPT_OUTPUT_GROUPBOX, ReferenceFileFunc.GRAPHICREALDISTRIBUTION_SCRIPT_OUTPUT_USE);
            }
            else
            {
                // A fresh CommonSetting is created, and all four Init_ helpers fill that one
                // instance, in the same order as the TransFunc_ branch.
                DrawData.Common = new CommonSetting();
                PropertySetFunc.Init_Security_Auth(DrawDataRefs, DrawData.Common, ReferenceFileFunc.GRAPHICREALDISTRIBUTION_OBJECTAUTH_GROUPBOX, ReferenceFileFunc.GRAPHICREALDISTRIBUTION_OBJECTAUTH_RANK, ReferenceFileFunc.GRAPHICREALDISTRIBUTION_OBJECTAUTH_ONLYONECHECK, ReferenceFileFunc.GRAPHICREALDISTRIBUTION_OBJECTAUTH_USESAVEHIDE, ReferenceFileFunc.GRAPHICREALDISTRIBUTION_OBJECTAUTH_USENOAUTHWINDOW, ReferenceFileFunc.GRAPHICREALDISTRIBUTION_OBJECTAUTH_NOAUTHWINDOWID, ReferenceFileFunc.GRAPHICREALDISTRIBUTION_OBJECTAUTH_NOAUTHWINDOWIDBUTTON);
                PropertySetFunc.Init_InterLock_Display(DrawDataRefs, DrawData.Common, ReferenceFileFunc.GRAPHICREALDISTRIBUTION_INTERLOCK_DISPLAY_GROUPBOX, ReferenceFileFunc.GRAPHICREALDISTRIBUTION_INTERLOCK_DISPLAY_USECONDITION, ReferenceFileFunc.GRAPHICREALDISTRIBUTION_INTERLOCK_DISPLAY_TRANSTYPE, ReferenceFileFunc.GRAPHICREALDISTRIBUTION_INTERLOCK_DISPLAY_BITNUMBER, ReferenceFileFunc.GRAPHICREALDISTRIBUTION_INTERLOCK_DISPLAY_AREANUMBER);
                PropertySetFunc.Init_Script_Input(DrawDataRefs, DrawData.Common, ReferenceFileFunc.GRAPHICREALDISTRIBUTION_SCRIPT_INPUT_GROUPBOX, ReferenceFileFunc.GRAPHICREALDISTRIBUTION_SCRIPT_INPUT_USE);
                PropertySetFunc.Init_Script_Output(DrawDataRefs, DrawData.Common, ReferenceFileFunc.GRAPHICREALDISTRIBUTION_SCRIPT_OUTPUT_GROUPBOX, ReferenceFileFunc.GRAPHICREALDISTRIBUTION_SCRIPT_OUTPUT_USE);
            }
        }
    }
}
