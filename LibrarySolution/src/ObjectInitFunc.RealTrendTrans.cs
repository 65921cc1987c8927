/*
 * Brings a real-time trend graphic's settings into line with a reference table, passed as
 * DrawDataRefs: a sorted list keyed by the ReferenceFileFunc key constants. Trans_GraphicRealTrend
 * walks the object from top to bottom. Enums, flags and numbers are passed with their current
 * values to TransFunc_ helpers, and the results are written back. Each nested settings object goes
 * to a TransFunc_ helper when present; when null, it is created, stored and passed to the matching
 * Init_ helper. The trend-address and reference-line lists are cut down to a count read from the
 * table, and address entries that fail a device size check against Pdata are dropped.
 * AddressInfos, RefLineinfos and GraphicLayer with its Background list are dereferenced without a
 * null check, so they must already exist on entry.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DevExpress.Xpf.NavBar;
using sydetro;
using sydetro.Type;

namespace LibrarySolution
{
    public static partial class ObjectInitFunc
    {
        /// <summary>
        /// Changes DrawData in place through its properties; the body never assigns DrawData
        /// itself, despite the ref modifier. Pdata is forwarded to the color, fill, effect,
        /// authority-free and address-size helpers that take it, and DrawDataRefs to every helper.
        /// Steps run in a fixed order that matters in one place: AddressSize is converted before
        /// the address loop reads it to pick the register size.
        /// </summary>
        public static void Trans_GraphicRealTrend(ProjectData Pdata, SortedList<string, ReferenceStruct> DrawDataRefs, ref GraphicRealTrend DrawData)
        {
            #region ReferenceType

            // Enum conversions go through their integer form. The current value is turned into an
            // int with ToInteger and passed with its reference key, and the returned number is
            // cast back to the enum type. A C# enum cast does not check the value against the
            // enum's defined members, so whatever number the helper returns is stored as it comes.
            DrawData.AddressSize = (RealTrend_AddressSize)PropertySetFunc.TransFunc_EnumCheck(ReferenceFileFunc.GRAPHICREALTREND_ADDRESS_SIZE, DrawDataRefs, DrawData.AddressSize.ToInteger());
            // AddressDataType is converted here but not read again in this method; the address
            // loop below depends only on AddressSize.
            DrawData.AddressDataType = (NumberDataType)PropertySetFunc.TransFunc_EnumCheck(ReferenceFileFunc.GRAPHICREALTREND_ADDRESS_DATATYPE, DrawDataRefs, DrawData.AddressDataType.ToInteger());

            // The value type shared by the MinData, MaxData, WarningUp, WarningDown and
            // reference-line Address conversions below. DataDisplayCount and DataGetDelay do not
            // use it; they pick their byte types in their own branches. Being const, it is fixed
            // at compile time, so changing the numeric type of those five settings means editing
            // this one line.
            const ByteDataType typ = ByteDataType.Tint;

            // Each of the four numeric limits follows the same two-way pattern. An existing
            // NumberData is passed to TransFunc_NumberData with its value-type key and
            // static-value key. A null one is replaced by a fresh NumberData, which is then passed
            // to Init_NumberData with the same keys and the same typ. Either way the property
            // holds an object afterwards.
            if (DrawData.MinData != null)
            {
                PropertySetFunc.TransFunc_NumberData(DrawData.MinData, typ, ReferenceFileFunc.GRAPHICREALTREND_MINDATA_VALUETYPE, ReferenceFileFunc.GRAPHICREALTREND_MINDATA_VALUETYPE_STATICVALUE, DrawDataRefs);
            }
            else
            {
                // The new object is stored on DrawData first, and that stored object is what
                // Init_NumberData receives, so the helper works on the instance the graphic keeps.
                DrawData.MinData = new NumberData();
                PropertySetFunc.Init_NumberData(DrawData.MinData, typ, ReferenceFileFunc.GRAPHICREALTREND_MINDATA_VALUETYPE, ReferenceFileFunc.GRAPHICREALTREND_MINDATA_VALUETYPE_STATICVALUE, DrawDataRefs);
            }
            if (DrawData.MaxData != null)
            {
                PropertySetFunc.TransFunc_NumberData(DrawData.MaxData, typ, ReferenceFileFunc.GRAPHICREALTREND_MAXDATA_VALUETYPE, ReferenceFileFunc.GRAPHICREALTREND_MAXDATA_VALUETYPE_STATICVALUE, DrawDataRefs);
            }
            else
            {
                DrawData.MaxData = new NumberData();
                PropertySetFunc.Init_NumberData(DrawData.MaxData, typ, ReferenceFileFunc.GRAPHICREALTREND_MAXDATA_VALUETYPE, ReferenceFileFunc.GRAPHICREALTREND_MAXDATA_VALUETYPE_STATICVALUE, DrawDataRefs);
            }

            // UseWarring is converted here, but WarningUp and WarningDown below are processed
            // whatever flag value comes back, so both limits end up present even when the flag is
            // off.
            DrawData.UseWarring = PropertySetFunc.TransFunc_BoolCheck(ReferenceFileFunc.GRAPHICREALTREND_WARRING_USEWARRING, DrawDataRefs, DrawData.UseWarring);
            if (DrawData.WarningUp != null)
            {
                PropertySetFunc.TransFunc_NumberData(DrawData.WarningUp, typ, ReferenceFileFunc.GRAPHICREALTREND_WARRING_WARNINGUP_VALUETYPE, ReferenceFileFunc.GRAPHICREALTREND_WARRING_WARNINGUP_VALUETYPE_STATICVALUE, DrawDataRefs);
            }
            else
            {
                DrawData.WarningUp = new NumberData();
                PropertySetFunc.Init_NumberData(DrawData.WarningUp, typ, ReferenceFileFunc.GRAPHICREALTREND_WARRING_WARNINGUP_VALUETYPE, ReferenceFileFunc.GRAPHICREALTREND_WARRING_WARNINGUP_VALUETYPE_STATICVALUE, DrawDataRefs);
            }
            if (DrawData.WarningDown != null)
            {
                PropertySetFunc.TransFunc_NumberData(DrawData.WarningDown, typ, ReferenceFileFunc.GRAPHICREALTREND_WARRING_WARNINGDOWN_VALUETYPE, ReferenceFileFunc.GRAPHICREALTREND_WARRING_WARNINGDOWN_VALUETYPE_STATICVALUE, DrawDataRefs);
            }
            else
            {
                DrawData.WarningDown = new NumberData();
                PropertySetFunc.Init_NumberData(DrawData.WarningDown, typ, ReferenceFileFunc.GRAPHICREALTREND_WARRING_WARNINGDOWN_VALUETYPE, ReferenceFileFunc.GRAPHICREALTREND_WARRING_WARNINGDOWN_VALUETYPE_STATICVALUE, DrawDataRefs);
            }

            // The address list is only touched when it already holds entries. An empty list stays
            // empty, since nothing in this block adds entries. Inside, the list is first trimmed
            // to a limit from the table, and then each remaining entry is checked and converted.
            if (DrawData.AddressInfos.Count != 0)
            {
                // The limit comes from the Default text of the entry under the device max counter
                // key. Trimming is skipped, and the list keeps its length, when that entry is
                // missing, when its Default is null or empty, or when the text fails isNumber.
                ReferenceStruct maxCountRefInfo = ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICREALTREND_DEVICEMAXCOUNTER);
                if (maxCountRefInfo != null)
                {
                    if (!maxCountRefInfo.Default.IsNullOrEmpty())
                    {
                        if (maxCountRefInfo.Default.isNumber())
                        {
                            int limittCount = maxCountRefInfo.Default.ToInteger();
                            // Only a smaller limit has an effect. A limit equal to or above the
                            // current count leaves the list as it is, and no entries are ever
                            // appended to reach it.
                            if (limittCount != DrawData.AddressInfos.Count)
                            {
                                if (limittCount < DrawData.AddressInfos.Count)
                                {
                                    // Entries are removed from the end, so the first limittCount
                                    // entries survive in their order. Example: with 5 entries and
                                    // a limit of 3, rmcnt is 2, and the loop removes index 4 and
                                    // then index 3, leaving indexes 0 to 2. Math.Abs does not
                                    // change the result here, because this branch is only reached
                                    // when the count is the larger number.
                                    int rmcnt = Math.Abs(DrawData.AddressInfos.Count - limittCount);
                                    for (int i = 0; i < rmcnt; i++)
                                    {
                                        // Covers a negative limit, should ToInteger return one.
                                        // Example: a limit of -1 with 2 entries gives rmcnt 3. Two
                                        // removals empty the list, and without this break the
                                        // third pass would ask RemoveAt for index -1.
                                        if (DrawData.AddressInfos.Count == 0) break;
                                        DrawData.AddressInfos.RemoveAt(DrawData.AddressInfos.Count - 1);
                                    }
                                }
                            }
                        }
                    }
                }

                // Checked again after trimming, which leaves the list empty when the limit is 0 or
                // less.
                if (DrawData.AddressInfos.Count != 0)
                {
                    // The loop condition reads Count on every pass because entries can be removed
                    // during the iteration.
                    for (int i = 0; i < DrawData.AddressInfos.Count; i++)
                    {
                        // adri is read fresh at each index, so after a removal and the i-- step,
                        // the next pass reads whichever entry has moved into that slot.
                        GraphicRealTrendAddressInfo adri = DrawData.AddressInfos[i];
                        // regSize stays 0 when AddressSize is neither Size16 nor Size32, and 0 is
                        // then what the device size check receives. The switch reads AddressSize
                        // as converted at the top of the method, not the value DrawData carried
                        // in, which is why that conversion has to run first.
                        byte regSize = 0;
                        switch (DrawData.AddressSize)
                        {
                            case RealTrend_AddressSize.Size16:
                                regSize = 16;
                                break;
                            case RealTrend_AddressSize.Size32:
                                regSize = 32;
                                break;
                        }
                        // An entry whose address fails DeviceSizeContainCheck against Pdata for
                        // this register size is dropped. i is stepped back so the entry that
                        // shifted into slot i is not skipped. Example: with entries A, B, C and B
                        // failing at i = 1, B is removed and C moves to index 1. i becomes 0, and
                        // the loop's i++ brings it back to 1, so C is checked next.
                        if (!AddressFunc.DeviceSizeContainCheck(Pdata, adri.AddressEx, regSize))
                        {
                            DrawData.AddressInfos.RemoveAt(i);
                            i--;
                            continue;
                        }
                        // This runs after the size check, so an entry whose AddressEx is null
                        // reaches DeviceSizeContainCheck as null. Only if that check passes does
                        // the entry get an empty device-address AddressData here.
                        if (adri.AddressEx == null)
                        {
                            adri.AddressEx = new AddressData();
                            adri.AddressEx.AddressType = AddressTargetType.DeviceAddress;
                            adri.AddressEx.Device = new DeviceAddress();
                        }

                        // Every surviving entry is converted with the same four reference keys.
                        // All trend lines therefore share one table entry each for dash style,
                        // line color and the two warning colors; entries differ only in the
                        // current values they bring in.
                        adri.LineDash = (GraphicRealTrendLineType)PropertySetFunc.TransFunc_EnumCheck(ReferenceFileFunc.GRAPHICREALTREND_DEVICE_LINEDASH, DrawDataRefs, adri.LineDash.ToInteger());
                        // Color helpers take Pdata first, then the table, then the key and current
                        // value. Enum, number and flag helpers take the key first, then the table
                        // and current value, so the argument order must be kept per helper.
                        adri.LineColor = PropertySetFunc.TransFunc_ColorCheck(Pdata, DrawDataRefs, ReferenceFileFunc.GRAPHICREALTREND_DEVICE_LINECOLOR, adri.LineColor);
                        adri.WarningUpColor = PropertySetFunc.TransFunc_ColorCheck(Pdata, DrawDataRefs, ReferenceFileFunc.GRAPHICREALTREND_DEVICE_WARNINGUPCOLOR, adri.WarningUpColor);
                        adri.WarningDownColor = PropertySetFunc.TransFunc_ColorCheck(Pdata, DrawDataRefs, ReferenceFileFunc.GRAPHICREALTREND_DEVICE_WARNINGDOWNCOLOR, adri.WarningDownColor);
                    }
                }
            }
            
            // DataStartLocation and DataMoveCounter are converted whether or not the address list
            // had entries. The counter's result is cast back to uint before it is stored.
            DrawData.DataStartLocation = (TrendStartLocation)PropertySetFunc.TransFunc_EnumCheck(ReferenceFileFunc.GRAPHICREALTREND_DATASTARTLOCATION, DrawDataRefs, DrawData.DataStartLocation.ToInteger());
            DrawData.DataMoveCounter = (uint)PropertySetFunc.TransFunc_NumberCheck(ReferenceFileFunc.GRAPHICREALTREND_DATAMOVECOUNTER, DrawDataRefs, DrawData.DataMoveCounter);
            
            // GraphBackColor uses the BACK_FILL_FILL key family. This is separate from the
            // BACK_FILL family applied to GraphicLayer.Background near the end, so these two
            // backgrounds are looked up under different keys. The keys are positional arguments,
            // so their order must match the helper's parameter list exactly; if the keys share a
            // type, swapping two of them still compiles but reads one setting's table entry into
            // another.
            if (DrawData.GraphBackColor != null)
            {
                PropertySetFunc.TransFunc_FillSetting(Pdata, DrawData.GraphBackColor, DrawDataRefs,
                    ReferenceFileFunc.GRAPHICREALTREND_BACK_FILL_FILL_GROUPBOX,
                    ReferenceFileFunc.GRAPHICREALTREND_BACK_FILL_FILL_TYPE,
                    ReferenceFileFunc.GRAPHICREALTREND_BACK_FILL_FILL_SOLIDFILL,
                    ReferenceFileFunc.GRAPHICREALTREND_BACK_FILL_FILL_GRADIENT,
                    ReferenceFileFunc.GRAPHICREALTREND_BACK_FILL_FILL_PATTERN,
                    ReferenceFileFunc.GRAPHICREALTREND_BACK_FILL_FILL_PATTERNFORECOLOR,
                    ReferenceFileFunc.GRAPHICREALTREND_BACK_FILL_FILL_PATTERNBACKCOLOR,
                    ReferenceFileFunc.GRAPHICREALTREND_BACK_FILL_FILL_DEFAULTLIBRARY,
                ReferenceFileFunc.GRAPHICREALTREND_BACK_FILL_FILL_IMAGEIMAGESTRECH,
                ReferenceFileFunc.GRAPHICREALTREND_BACK_FILL_FILL_VECTORIMAGESTRECH,
                ReferenceFileFunc.GRAPHICREALTREND_BACK_FILL_FILL_DEFAULTLIBESTRECH,
                ReferenceFileFunc.GRAPHICREALTREND_BACK_FILL_FILL_PROJECTFIND,
                ReferenceFileFunc.GRAPHICREALTREND_BACK_FILL_FILL_FIND,
                ReferenceFileFunc.GRAPHICREALTREND_BACK_FILL_FILL_VECTOR_PROJECTFIND,
                ReferenceFileFunc.GRAPHICREALTREND_BACK_FILL_FILL_VECTOR_FIND,
                ReferenceFileFunc.GRAPHICREALTREND_BACK_FILL_FILL_GIF_PROJECTFIND,
                ReferenceFileFunc.GRAPHICREALTREND_BACK_FILL_FILL_GIF_FIND,
                ReferenceFileFunc.GRAPHICREALTREND_BACK_FILL_FILL_GIF_EDIT,
                    ReferenceFileFunc.GRAPHICREALTREND_BACK_FILL_FILL_DEFALUTLIB,
                    ReferenceFileFunc.GRAPHICREALTREND_BACK_FILL_FILL_PART_PROJECTFIND,
                    ReferenceFileFunc.GRAPHICREALTREND_BACK_FILL_FILL_PART_FIND,
                    ReferenceFileFunc.GRAPHICREALTREND_BACK_FILL_FILL_BASESHAPEFRAMECOLOR,
                    ReferenceFileFunc.GRAPHICREALTREND_BACK_FILL_FILL_BASESHAPEFLATECOLOR,
                    ReferenceFileFunc.GRAPHICREALTREND_BACK_FILL_FILL_BASESHAPETYPE,
                    ReferenceFileFunc.GRAPHICREALTREND_BACK_FILL_FILL_MASK_GROUPBOX,
                    ReferenceFileFunc.GRAPHICREALTREND_BACK_FILL_FILL_MASK_TYPE,
                    ReferenceFileFunc.GRAPHICREALTREND_BACK_FILL_FILL_MASK_PATTERN,
                    ReferenceFileFunc.GRAPHICREALTREND_BACK_FILL_FILL_BLINK_GROUPBOX,
                    ReferenceFileFunc.GRAPHICREALTREND_BACK_FILL_FILL_BLINK_USEED,
                    ReferenceFileFunc.GRAPHICREALTREND_BACK_FILL_FILL_BLINK_SPEED);
            }
            else
            {
                // A missing background is created and stored first, then filled through
                // Init_FillSetting with the same key list as the branch above. An edit to one of
                // the two lists normally needs the same edit in the other.
                DrawData.GraphBackColor = new FillSetting();
                PropertySetFunc.Init_FillSetting(Pdata, DrawData.GraphBackColor, DrawDataRefs,
                    ReferenceFileFunc.GRAPHICREALTREND_BACK_FILL_FILL_GROUPBOX,
                    ReferenceFileFunc.GRAPHICREALTREND_BACK_FILL_FILL_TYPE,
                    ReferenceFileFunc.GRAPHICREALTREND_BACK_FILL_FILL_SOLIDFILL,
                    ReferenceFileFunc.GRAPHICREALTREND_BACK_FILL_FILL_GRADIENT,
                    ReferenceFileFunc.GRAPHICREALTREND_BACK_FILL_FILL_PATTERN,
                    ReferenceFileFunc.GRAPHICREALTREND_BACK_FILL_FILL_PATTERNFORECOLOR,
                    ReferenceFileFunc.GRAPHICREALTREND_BACK_FILL_FILL_PATTERNBACKCOLOR,
                    ReferenceFileFunc.GRAPHICREALTREND_BACK_FILL_FILL_DEFAULTLIBRARY,
                ReferenceFileFunc.GRAPHICREALTREND_BACK_FILL_FILL_IMAGEIMAGESTRECH,
                ReferenceFileFunc.GRAPHICREALTREND_BACK_FILL_FILL_VECTORIMAGESTRECH,
                ReferenceFileFunc.GRAPHICREALTREND_BACK_FILL_FILL_DEFAULTLIBESTRECH,
                ReferenceFileFunc.GRAPHICREALTREND_BACK_FILL_FILL_PROJECTFIND,
                ReferenceFileFunc.GRAPHICREALTREND_BACK_FILL_FILL_FIND,
                ReferenceFileFunc.GRAPHICREALTREND_BACK_FILL_FILL_VECTOR_PROJECTFIND,
                ReferenceFileFunc.GRAPHICREALTREND_BACK_FILL_FILL_VECTOR_FIND,
                ReferenceFileFunc.GRAPHICREALTREND_BACK_FILL_FILL_GIF_PROJECTFIND,
                ReferenceFileFunc.GRAPHICREALTREND_BACK_FILL_FILL_GIF_FIND,
                ReferenceFileFunc.GRAPHICREALTREND_BACK_FILL_FILL_GIF_EDIT,
                    ReferenceFileFunc.GRAPHICREALTREND_BACK_FILL_FILL_DEFALUTLIB,
                    ReferenceFileFunc.GRAPHICREALTREND_BACK_FILL_FILL_PART_PROJECTFIND,
                    ReferenceFileFunc.GRAPHICREALTREND_BACK_FILL_FILL_PART_FIND,
                    ReferenceFileFunc.GRAPHICREALTREND_BACK_FILL_FILL_BASESHAPEFRAMECOLOR,
                    ReferenceFileFunc.GRAPHICREALTREND_BACK_FILL_FILL_BASESHAPEFLATECOLOR,
                    ReferenceFileFunc.GRAPHICREALTREND_BACK_FILL_FILL_BASESHAPETYPE,
                    ReferenceFileFunc.GRAPHICREALTREND_BACK_FILL_FILL_MASK_GROUPBOX,
                    ReferenceFileFunc.GRAPHICREALTREND_BACK_FILL_FILL_MASK_TYPE,
                    ReferenceFileFunc.GRAPHICREALTREND_BACK_FILL_FILL_MASK_PATTERN,
                    ReferenceFileFunc.GRAPHICREALTREND_BACK_FILL_FILL_BLINK_GROUPBOX,
                    ReferenceFileFunc.GRAPHICREALTREND_BACK_FILL_FILL_BLINK_USEED,
                    ReferenceFileFunc.GRAPHICREALTREND_BACK_FILL_FILL_BLINK_SPEED);
            }

            // DataDisplayCount is handled step by step rather than through TransFunc_NumberData.
            // Its value type is converted first, and the static value is converted only when that
            // value type comes back as Fixed. For any other value type, StaticValue is not
            // touched. Each if here has no braces and governs only the single statement after it.
            if (DrawData.DataDisplayCount != null)
            {
                DrawData.DataDisplayCount.ValueType =(NumberValueType) PropertySetFunc.TransFunc_EnumCheck(ReferenceFileFunc.GRAPHICREALTREND_DATADISPLAYCOUNT_VALUETYPE, DrawDataRefs, DrawData.DataDisplayCount.ValueType.ToInteger());
                // The static value is converted as bytes using the object's own StaticValueType,
                // so the byte width comes from the stored object rather than from typ.
                if (DrawData.DataDisplayCount.ValueType == NumberValueType.Fixed)
                DrawData.DataDisplayCount.StaticValue = PropertySetFunc.TransFunc_NumberCheckBytes(ReferenceFileFunc.GRAPHICREALTREND_DATADISPLAYCOUNT_VALUETYPE_STATICVALUE, DrawDataRefs, DrawData.DataDisplayCount.StaticValue, DrawData.DataDisplayCount.StaticValueType);
            }
            else
            {
                // A new NumberData gets StaticValueType TUShort before its value type is
                // initialized. When the value type is Fixed, the static value is initialized
                // through Init_NumberCheckBytes with Tint passed as the type argument, while
                // StaticValueType stays TUShort. ValueType must be set before the Fixed test reads
                // it.
                DrawData.DataDisplayCount = new NumberData();
                DrawData.DataDisplayCount.StaticValueType = ByteDataType.TUShort;
                DrawData.DataDisplayCount.ValueType = (NumberValueType)PropertySetFunc.Init_EnumCheck(ReferenceFileFunc.GRAPHICREALTREND_DATADISPLAYCOUNT_VALUETYPE, DrawDataRefs, DrawData.DataDisplayCount.ValueType.ToInteger());
                if (DrawData.DataDisplayCount.ValueType == NumberValueType.Fixed)
                DrawData.DataDisplayCount.StaticValue = PropertySetFunc.Init_NumberCheckBytes(ReferenceFileFunc.GRAPHICREALTREND_DATADISPLAYCOUNT_VALUETYPE_STATICVALUE, DrawDataRefs, DrawData.DataDisplayCount.StaticValue, ByteDataType.Tint);
            }
            // DataGetDelay follows the same scheme as DataDisplayCount with its own value-type and
            // static-value keys; the two blocks differ only in property and key names.
            if (DrawData.DataGetDelay != null)
            {
                DrawData.DataGetDelay.ValueType = (NumberValueType)PropertySetFunc.TransFunc_EnumCheck(ReferenceFileFunc.GRAPHICREALTREND_DATAGETDELAY_VALUETYPE, DrawDataRefs, DrawData.DataGetDelay.ValueType.ToInteger());
                if (DrawData.DataGetDelay.ValueType == NumberValueType.Fixed)
                DrawData.DataGetDelay.StaticValue = PropertySetFunc.TransFunc_NumberCheckBytes(ReferenceFileFunc.GRAPHICREALTREND_DATAGETDELAY_VALUETYPE_STATICVALUE, DrawDataRefs, DrawData.DataGetDelay.StaticValue, DrawData.DataGetDelay.StaticValueType);
            }
            else
            {
                // Same creation order as for DataDisplayCount: TUShort first, then the value type,
                // then the static value only if the type is Fixed.
                DrawData.DataGetDelay = new NumberData();
                DrawData.DataGetDelay.StaticValueType = ByteDataType.TUShort;
                DrawData.DataGetDelay.ValueType = (NumberValueType)PropertySetFunc.Init_EnumCheck(ReferenceFileFunc.GRAPHICREALTREND_DATAGETDELAY_VALUETYPE, DrawDataRefs, DrawData.DataGetDelay.ValueType.ToInteger());
                if (DrawData.DataGetDelay.ValueType == NumberValueType.Fixed)
                DrawData.DataGetDelay.StaticValue = PropertySetFunc.Init_NumberCheckBytes(ReferenceFileFunc.GRAPHICREALTREND_DATAGETDELAY_VALUETYPE_STATICVALUE, DrawDataRefs, DrawData.DataGetDelay.StaticValue, ByteDataType.Tint);
            }

            // The X axis block converts the ruler flag, rate, margin, count, thickness and color.
            // AxisTop belongs to DrawData itself, yet it is converted inside this block; both
            // branches convert it, so it is handled whether or not GraphInfoXaxis existed.
            if (DrawData.GraphInfoXaxis != null)
            {
                DrawData.GraphInfoXaxis.RullerAxis_UseRuller = PropertySetFunc.TransFunc_BoolCheck(ReferenceFileFunc.GRAPHICREALTREND_XASIS_RULLERAXIS_USERULLER, DrawDataRefs, DrawData.GraphInfoXaxis.RullerAxis_UseRuller);
                // Rate, margin, count and thickness are passed their current byte values, and each
                // result is cast back to byte before it is stored.
                DrawData.GraphInfoXaxis.RullerAxis_Rate = (byte)PropertySetFunc.TransFunc_NumberCheck(ReferenceFileFunc.GRAPHICREALTREND_XASIS_RULLERAXIS_RATE, DrawDataRefs, DrawData.GraphInfoXaxis.RullerAxis_Rate);
                DrawData.GraphInfoXaxis.RullerAxis_Margin = (byte)PropertySetFunc.TransFunc_NumberCheck(ReferenceFileFunc.GRAPHICREALTREND_XASIS_RULLERAXIS_MARGIN, DrawDataRefs, DrawData.GraphInfoXaxis.RullerAxis_Margin);
                DrawData.AxisTop = (TrendXaxisDirect)PropertySetFunc.TransFunc_EnumCheck(ReferenceFileFunc.GRAPHICREALTREND_XASIS_AXISTOP, DrawDataRefs, DrawData.AxisTop.ToInteger());
                DrawData.GraphInfoXaxis.RullerAxis_Count = (byte)PropertySetFunc.TransFunc_NumberCheck(ReferenceFileFunc.GRAPHICREALTREND_XASIS_RULLERAXIS_COUNT, DrawDataRefs, DrawData.GraphInfoXaxis.RullerAxis_Count);
                DrawData.GraphInfoXaxis.RullerAxis_Thickness = (byte)PropertySetFunc.TransFunc_NumberCheck(ReferenceFileFunc.GRAPHICREALTREND_XASIS_RULLERAXIS_THICKNESS, DrawDataRefs, DrawData.GraphInfoXaxis.RullerAxis_Thickness);
                DrawData.GraphInfoXaxis.RullerAxis_RullerColor = PropertySetFunc.TransFunc_ColorCheck(Pdata, DrawDataRefs, ReferenceFileFunc.GRAPHICREALTREND_XASIS_RULLERAXIS_RULLERCOLOR, DrawData.GraphInfoXaxis.RullerAxis_RullerColor);

                // Within an existing axis, a present RullerAxis_Background goes through
                // TransFunc_FillSetting with the XASIS_FILL keys. A missing one is created and
                // filled through Init_FillSetting with the same keys.
                if (DrawData.GraphInfoXaxis.RullerAxis_Background != null)
                {
                    PropertySetFunc.TransFunc_FillSetting(Pdata, DrawData.GraphInfoXaxis.RullerAxis_Background, DrawDataRefs,
                        ReferenceFileFunc.GRAPHICREALTREND_XASIS_FILL_GROUPBOX,
                        ReferenceFileFunc.GRAPHICREALTREND_XASIS_FILL_TYPE,
                        ReferenceFileFunc.GRAPHICREALTREND_XASIS_FILL_SOLIDFILL,
                        ReferenceFileFunc.GRAPHICREALTREND_XASIS_FILL_GRADIENT,
                        ReferenceFileFunc.GRAPHICREALTREND_XASIS_FILL_PATTERN,
                        ReferenceFileFunc.GRAPHICREALTREND_XASIS_FILL_PATTERNFORECOLOR,
                        ReferenceFileFunc.GRAPHICREALTREND_XASIS_FILL_PATTERNBACKCOLOR,
                        ReferenceFileFunc.GRAPHICREALTREND_XASIS_FILL_DEFAULTLIBRARY,
                    ReferenceFileFunc.GRAPHICREALTREND_XASIS_FILL_IMAGEIMAGESTRECH,
                    ReferenceFileFunc.GRAPHICREALTREND_XASIS_FILL_VECTORIMAGESTRECH,
                    ReferenceFileFunc.GRAPHICREALTREND_XASIS_FILL_DEFAULTLIBESTRECH,
                    ReferenceFileFunc.GRAPHICREALTREND_XASIS_FILL_PROJECTFIND,
                    ReferenceFileFunc.GRAPHICREALTREND_XASIS_FILL_FIND,
                    ReferenceFileFunc.GRAPHICREALTREND_XASIS_FILL_VECTOR_PROJECTFIND,
                    ReferenceFileFunc.GRAPHICREALTREND_XASIS_FILL_VECTOR_FIND,
                    ReferenceFileFunc.GRAPHICREALTREND_XASIS_FILL_GIF_PROJECTFIND,
                    ReferenceFileFunc.GRAPHICREALTREND_XASIS_FILL_GIF_FIND,
                    ReferenceFileFunc.GRAPHICREALTREND_XASIS_FILL_GIF_EDIT,
                        ReferenceFileFunc.GRAPHICREALTREND_XASIS_FILL_DEFALUTLIB,
                        ReferenceFileFunc.GRAPHICREALTREND_XASIS_FILL_PART_PROJECTFIND,
                        ReferenceFileFunc.GRAPHICREALTREND_XASIS_FILL_PART_FIND,
                        ReferenceFileFunc.GRAPHICREALTREND_XASIS_FILL_BASESHAPEFRAMECOLOR,
                        ReferenceFileFunc.GRAPHICREALTREND_XASIS_FILL_BASESHAPEFLATECOLOR,
                        ReferenceFileFunc.GRAPHICREALTREND_XASIS_FILL_BASESHAPETYPE,
                        ReferenceFileFunc.GRAPHICREALTREND_XASIS_FILL_MASK_GROUPBOX,
                        ReferenceFileFunc.GRAPHICREALTREND_XASIS_FILL_MASK_TYPE,
                        ReferenceFileFunc.GRAPHICREALTREND_XASIS_FILL_MASK_PATTERN,
                        ReferenceFileFunc.GRAPHICREALTREND_XASIS_FILL_BLINK_GROUPBOX,
                        ReferenceFileFunc.GRAPHICREALTREND_XASIS_FILL_BLINK_USEED,
                        ReferenceFileFunc.GRAPHICREALTREND_XASIS_FILL_BLINK_SPEED);
                }
                else
                {
                    DrawData.GraphInfoXaxis.RullerAxis_Background = new FillSetting();
                    PropertySetFunc.Init_FillSetting(Pdata, DrawData.GraphInfoXaxis.RullerAxis_Background, DrawDataRefs,
                        ReferenceFileFunc.GRAPHICREALTREND_XASIS_FILL_GROUPBOX,
                        ReferenceFileFunc.GRAPHICREALTREND_XASIS_FILL_TYPE,
                        ReferenceFileFunc.GRAPHICREALTREND_XASIS_FILL_SOLIDFILL,
                        ReferenceFileFunc.GRAPHICREALTREND_XASIS_FILL_GRADIENT,
                        ReferenceFileFunc.GRAPHICREALTREND_XASIS_FILL_PATTERN,
                        ReferenceFileFunc.GRAPHICREALTREND_XASIS_FILL_PATTERNFORECOLOR,
                        ReferenceFileFunc.GRAPHICREALTREND_XASIS_FILL_PATTERNBACKCOLOR,
                        ReferenceFileFunc.GRAPHICREALTREND_XASIS_FILL_DEFAULTLIBRARY,
                    ReferenceFileFunc.GRAPHICREALTREND_XASIS_FILL_IMAGEIMAGESTRECH,
                    ReferenceFileFunc.GRAPHICREALTREND_XASIS_FILL_VECTORIMAGESTRECH,
                    ReferenceFileFunc.GRAPHICREALTREND_XASIS_FILL_DEFAULTLIBESTRECH,
                    ReferenceFileFunc.GRAPHICREALTREND_XASIS_FILL_PROJECTFIND,
                    ReferenceFileFunc.GRAPHICREALTREND_XASIS_FILL_FIND,
                    ReferenceFileFunc.GRAPHICREALTREND_XASIS_FILL_VECTOR_PROJECTFIND,
                    ReferenceFileFunc.GRAPHICREALTREND_XASIS_FILL_VECTOR_FIND,
                    ReferenceFileFunc.GRAPHICREALTREND_XASIS_FILL_GIF_PROJECTFIND,
                    ReferenceFileFunc.GRAPHICREALTREND_XASIS_FILL_GIF_FIND,
                    ReferenceFileFunc.GRAPHICREALTREND_XASIS_FILL_GIF_EDIT,
                        ReferenceFileFunc.GRAPHICREALTREND_XASIS_FILL_DEFALUTLIB,
                        ReferenceFileFunc.GRAPHICREALTREND_XASIS_FILL_PART_PROJECTFIND,
                        ReferenceFileFunc.GRAPHICREALTREND_XASIS_FILL_PART_FIND,
                        ReferenceFileFunc.GRAPHICREALTREND_XASIS_FILL_BASESHAPEFRAMECOLOR,
                        ReferenceFileFunc.GRAPHICREALTREND_XASIS_FILL_BASESHAPEFLATECOLOR,
                        ReferenceFileFunc.GRAPHICREALTREND_XASIS_FILL_BASESHAPETYPE,
                        ReferenceFileFunc.GRAPHICREALTREND_XASIS_FILL_MASK_GROUPBOX,
                        ReferenceFileFunc.GRAPHICREALTREND_XASIS_FILL_MASK_TYPE,
                        ReferenceFileFunc.GRAPHICREALTREND_XASIS_FILL_MASK_PATTERN,
                        ReferenceFileFunc.GRAPHICREALTREND_XASIS_FILL_BLINK_GROUPBOX,
                        ReferenceFileFunc.GRAPHICREALTREND_XASIS_FILL_BLINK_USEED,
                        ReferenceFileFunc.GRAPHICREALTREND_XASIS_FILL_BLINK_SPEED);
                }
            }
            else
            {
                // A new TrendAxisInfo has each ruler field initialized through an Init_ helper.
                // Each helper is given the freshly constructed object's own default as the current
                // value.
                DrawData.GraphInfoXaxis = new TrendAxisInfo();
                DrawData.GraphInfoXaxis.RullerAxis_UseRuller = PropertySetFunc.Init_BoolCheck(ReferenceFileFunc.GRAPHICREALTREND_XASIS_RULLERAXIS_USERULLER, DrawDataRefs, DrawData.GraphInfoXaxis.RullerAxis_UseRuller);
                DrawData.GraphInfoXaxis.RullerAxis_Rate = (byte)PropertySetFunc.Init_NumberCheck(ReferenceFileFunc.GRAPHICREALTREND_XASIS_RULLERAXIS_RATE, DrawDataRefs, DrawData.GraphInfoXaxis.RullerAxis_Rate);
                DrawData.GraphInfoXaxis.RullerAxis_Margin = (byte)PropertySetFunc.Init_NumberCheck(ReferenceFileFunc.GRAPHICREALTREND_XASIS_RULLERAXIS_MARGIN, DrawDataRefs, DrawData.GraphInfoXaxis.RullerAxis_Margin);
                DrawData.AxisTop = (TrendXaxisDirect)PropertySetFunc.Init_EnumCheck(ReferenceFileFunc.GRAPHICREALTREND_XASIS_AXISTOP, DrawDataRefs, DrawData.AxisTop.ToInteger());
                DrawData.GraphInfoXaxis.RullerAxis_Count = (byte)PropertySetFunc.Init_NumberCheck(ReferenceFileFunc.GRAPHICREALTREND_XASIS_RULLERAXIS_COUNT, DrawDataRefs, DrawData.GraphInfoXaxis.RullerAxis_Count);
                DrawData.GraphInfoXaxis.RullerAxis_Thickness = (byte)PropertySetFunc.Init_NumberCheck(ReferenceFileFunc.GRAPHICREALTREND_XASIS_RULLERAXIS_THICKNESS, DrawDataRefs, DrawData.GraphInfoXaxis.RullerAxis_Thickness);
                DrawData.GraphInfoXaxis.RullerAxis_RullerColor = PropertySetFunc.Init_ColorCheck(Pdata, DrawDataRefs, ReferenceFileFunc.GRAPHICREALTREND_XASIS_RULLERAXIS_RULLERCOLOR, DrawData.GraphInfoXaxis.RullerAxis_RullerColor);

                // The background is only filled when the new TrendAxisInfo came out of its
                // constructor without one. If the constructor already supplies a FillSetting, that
                // object is left as constructed, and neither fill helper is called for it.
                if (DrawData.GraphInfoXaxis.RullerAxis_Background == null)
                {
                    DrawData.GraphInfoXaxis.RullerAxis_Background = new FillSetting();
                    PropertySetFunc.Init_FillSetting(Pdata, DrawData.GraphInfoXaxis.RullerAxis_Background, DrawDataRefs,
                        ReferenceFileFunc.GRAPHICREALTREND_XASIS_FILL_GROUPBOX,
                        ReferenceFileFunc.GRAPHICREALTREND_XASIS_FILL_TYPE,
                        ReferenceFileFunc.GRAPHICREALTREND_XASIS_FILL_SOLIDFILL,
                        ReferenceFileFunc.GRAPHICREALTREND_XASIS_FILL_GRADIENT,
                        ReferenceFileFunc.GRAPHICREALTREND_XASIS_FILL_PATTERN,
                        ReferenceFileFunc.GRAPHICREALTREND_XASIS_FILL_PATTERNFORECOLOR,
                        ReferenceFileFunc.GRAPHICREALTREND_XASIS_FILL_PATTERNBACKCOLOR,
                        ReferenceFileFunc.GRAPHICREALTREND_XASIS_FILL_DEFAULTLIBRARY,
                    ReferenceFileFunc.GRAPHICREALTREND_XASIS_FILL_IMAGEIMAGESTRECH,
                    ReferenceFileFunc.GRAPHICREALTREND_XASIS_FILL_VECTORIMAGESTRECH,
                    ReferenceFileFunc.GRAPHICREALTREND_XASIS_FILL_DEFAULTLIBESTRECH,
                    ReferenceFileFunc.GRAPHICREALTREND_XASIS_FILL_PROJECTFIND,
                    ReferenceFileFunc.GRAPHICREALTREND_XASIS_FILL_FIND,
                    ReferenceFileFunc.GRAPHICREALTREND_XASIS_FILL_VECTOR_PROJECTFIND,
                    ReferenceFileFunc.GRAPHICREALTREND_XASIS_FILL_VECTOR_FIND,
                    ReferenceFileFunc.GRAPHICREALTREND_XASIS_FILL_GIF_PROJECTFIND,
                    ReferenceFileFunc.GRAPHICREALTREND_XASIS_FILL_GIF_FIND,
                    ReferenceFileFunc.GRAPHICREALTREND_XASIS_FILL_GIF_EDIT,
                        ReferenceFileFunc.GRAPHICREALTREND_XASIS_FILL_DEFALUTLIB,
                        ReferenceFileFunc.GRAPHICREALTREND_XASIS_FILL_PART_PROJECTFIND,
                        ReferenceFileFunc.GRAPHICREALTREND_XASIS_FILL_PART_FIND,
                        ReferenceFileFunc.GRAPHICREALTREND_XASIS_FILL_BASESHAPEFRAMECOLOR,
                        ReferenceFileFunc.GRAPHICREALTREND_XASIS_FILL_BASESHAPEFLATECOLOR,
                        ReferenceFileFunc.GRAPHICREALTREND_XASIS_FILL_BASESHAPETYPE,
                        ReferenceFileFunc.GRAPHICREALTREND_XASIS_FILL_MASK_GROUPBOX,
                        ReferenceFileFunc.GRAPHICREALTREND_XASIS_FILL_MASK_TYPE,
                        ReferenceFileFunc.GRAPHICREALTREND_XASIS_FILL_MASK_PATTERN,
                        ReferenceFileFunc.GRAPHICREALTREND_XASIS_FILL_BLINK_GROUPBOX,
                        ReferenceFileFunc.GRAPHICREALTREND_XASIS_FILL_BLINK_USEED,
                        ReferenceFileFunc.GRAPHICREALTREND_XASIS_FILL_BLINK_SPEED);
                }
            }

            // The Y axis mirrors the X axis block with the YASIS keys. AxisLeft takes the place
            // AxisTop has there and is likewise converted in both branches.
            if (DrawData.GraphInfoYaxis != null)
            {
                DrawData.GraphInfoYaxis.RullerAxis_UseRuller = PropertySetFunc.TransFunc_BoolCheck(ReferenceFileFunc.GRAPHICREALTREND_YASIS_RULLERAXIS_USERULLER, DrawDataRefs, DrawData.GraphInfoYaxis.RullerAxis_UseRuller);
                DrawData.GraphInfoYaxis.RullerAxis_Rate = (byte)PropertySetFunc.TransFunc_NumberCheck(ReferenceFileFunc.GRAPHICREALTREND_YASIS_RULLERAXIS_RATE, DrawDataRefs, DrawData.GraphInfoYaxis.RullerAxis_Rate);
                DrawData.GraphInfoYaxis.RullerAxis_Margin = (byte)PropertySetFunc.TransFunc_NumberCheck(ReferenceFileFunc.GRAPHICREALTREND_YASIS_RULLERAXIS_MARGIN, DrawDataRefs, DrawData.GraphInfoYaxis.RullerAxis_Margin);
                DrawData.AxisLeft = (TrendYaxisDirect)PropertySetFunc.TransFunc_EnumCheck(ReferenceFileFunc.GRAPHICREALTREND_YASIS_AXISLEFT, DrawDataRefs, DrawData.AxisLeft.ToInteger());
                DrawData.GraphInfoYaxis.RullerAxis_Count = (byte)PropertySetFunc.TransFunc_NumberCheck(ReferenceFileFunc.GRAPHICREALTREND_YASIS_RULLERAXIS_COUNT, DrawDataRefs, DrawData.GraphInfoYaxis.RullerAxis_Count);
                DrawData.GraphInfoYaxis.RullerAxis_Thickness = (byte)PropertySetFunc.TransFunc_NumberCheck(ReferenceFileFunc.GRAPHICREALTREND_YASIS_RULLERAXIS_THICKNESS, DrawDataRefs, DrawData.GraphInfoYaxis.RullerAxis_Thickness);
                DrawData.GraphInfoYaxis.RullerAxis_RullerColor = PropertySetFunc.TransFunc_ColorCheck(Pdata, DrawDataRefs, ReferenceFileFunc.GRAPHICREALTREND_YASIS_RULLERAXIS_RULLERCOLOR, DrawData.GraphInfoYaxis.RullerAxis_RullerColor);

                if (DrawData.GraphInfoYaxis.RullerAxis_Background != null)
                {
                    PropertySetFunc.TransFunc_FillSetting(Pdata, DrawData.GraphInfoYaxis.RullerAxis_Background, DrawDataRefs,
                        ReferenceFileFunc.GRAPHICREALTREND_YASIS_FILL_GROUPBOX,
                        ReferenceFileFunc.GRAPHICREALTREND_YASIS_FILL_TYPE,
                        ReferenceFileFunc.GRAPHICREALTREND_YASIS_FILL_SOLIDFILL,
                        ReferenceFileFunc.GRAPHICREALTREND_YASIS_FILL_GRADIENT,
                        ReferenceFileFunc.GRAPHICREALTREND_YASIS_FILL_PATTERN,
                        ReferenceFileFunc.GRAPHICREALTREND_YASIS_FILL_PATTERNFORECOLOR,
                        ReferenceFileFunc.GRAPHICREALTREND_YASIS_FILL_PATTERNBACKCOLOR,
                        ReferenceFileFunc.GRAPHICREALTREND_YASIS_FILL_DEFAULTLIBRARY,
                    ReferenceFileFunc.GRAPHICREALTREND_YASIS_FILL_IMAGEIMAGESTRECH,
                    ReferenceFileFunc.GRAPHICREALTREND_YASIS_FILL_VECTORIMAGESTRECH,
                    ReferenceFileFunc.GRAPHICREALTREND_YASIS_FILL_DEFAULTLIBESTRECH,
                    ReferenceFileFunc.GRAPHICREALTREND_YASIS_FILL_PROJECTFIND,
                    ReferenceFileFunc.GRAPHICREALTREND_YASIS_FILL_FIND,
                    ReferenceFileFunc.GRAPHICREALTREND_YASIS_FILL_VECTOR_PROJECTFIND,
                    ReferenceFileFunc.GRAPHICREALTREND_YASIS_FILL_VECTOR_FIND,
                    ReferenceFileFunc.GRAPHICREALTREND_YASIS_FILL_GIF_PROJECTFIND,
                    ReferenceFileFunc.GRAPHICREALTREND_YASIS_FILL_GIF_FIND,
                    ReferenceFileFunc.GRAPHICREALTREND_YASIS_FILL_GIF_EDIT,
                        ReferenceFileFunc.GRAPHICREALTREND_YASIS_FILL_DEFALUTLIB,
                        ReferenceFileFunc.GRAPHICREALTREND_YASIS_FILL_PART_PROJECTFIND,
                        ReferenceFileFunc.GRAPHICREALTREND_YASIS_FILL_PART_FIND,
                        ReferenceFileFunc.GRAPHICREALTREND_YASIS_FILL_BASESHAPEFRAMECOLOR,
                        ReferenceFileFunc.GRAPHICREALTREND_YASIS_FILL_BASESHAPEFLATECOLOR,
                        ReferenceFileFunc.GRAPHICREALTREND_YASIS_FILL_BASESHAPETYPE,
                        ReferenceFileFunc.GRAPHICREALTREND_YASIS_FILL_MASK_GROUPBOX,
                        ReferenceFileFunc.GRAPHICREALTREND_YASIS_FILL_MASK_TYPE,
                        ReferenceFileFunc.GRAPHICREALTREND_YASIS_FILL_MASK_PATTERN,
                        ReferenceFileFunc.GRAPHICREALTREND_YASIS_FILL_BLINK_GROUPBOX,
                        ReferenceFileFunc.GRAPHICREALTREND_YASIS_FILL_BLINK_USEED,
                        ReferenceFileFunc.GRAPHICREALTREND_YASIS_FILL_BLINK_SPEED);
                }
                else
                {
                    DrawData.GraphInfoYaxis.RullerAxis_Background = new FillSetting();
                    PropertySetFunc.Init_FillSetting(Pdata, DrawData.GraphInfoYaxis.RullerAxis_Background, DrawDataRefs,
                        ReferenceFileFunc.GRAPHICREALTREND_YASIS_FILL_GROUPBOX,
                        ReferenceFileFunc.GRAPHICREALTREND_YASIS_FILL_TYPE,
                        ReferenceFileFunc.GRAPHICREALTREND_YASIS_FILL_SOLIDFILL,
                        ReferenceFileFunc.GRAPHICREALTREND_YASIS_FILL_GRADIENT,
                        ReferenceFileFunc.GRAPHICREALTREND_YASIS_FILL_PATTERN,
                        ReferenceFileFunc.GRAPHICREALTREND_YASIS_FILL_PATTERNFORECOLOR,
                        ReferenceFileFunc.GRAPHICREALTREND_YASIS_FILL_PATTERNBACKCOLOR,
                        ReferenceFileFunc.GRAPHICREALTREND_YASIS_FILL_DEFAULTLIBRARY,
                    ReferenceFileFunc.GRAPHICREALTREND_YASIS_FILL_IMAGEIMAGESTRECH,
                    ReferenceFileFunc.GRAPHICREALTREND_YASIS_FILL_VECTORIMAGESTRECH,
                    ReferenceFileFunc.GRAPHICREALTREND_YASIS_FILL_DEFAULTLIBESTRECH,
                    ReferenceFileFunc.GRAPHICREALTREND_YASIS_FILL_PROJECTFIND,
                    ReferenceFileFunc.GRAPHICREALTREND_YASIS_FILL_FIND,
                    ReferenceFileFunc.GRAPHICREALTREND_YASIS_FILL_VECTOR_PROJECTFIND,
                    ReferenceFileFunc.GRAPHICREALTREND_YASIS_FILL_VECTOR_FIND,
                    ReferenceFileFunc.GRAPHICREALTREND_YASIS_FILL_GIF_PROJECTFIND,
                    ReferenceFileFunc.GRAPHICREALTREND_YASIS_FILL_GIF_FIND,
                    ReferenceFileFunc.GRAPHICREALTREND_YASIS_FILL_GIF_EDIT,
                        ReferenceFileFunc.GRAPHICREALTREND_YASIS_FILL_DEFALUTLIB,
                        ReferenceFileFunc.GRAPHICREALTREND_YASIS_FILL_PART_PROJECTFIND,
                        ReferenceFileFunc.GRAPHICREALTREND_YASIS_FILL_PART_FIND,
                        ReferenceFileFunc.GRAPHICREALTREND_YASIS_FILL_BASESHAPEFRAMECOLOR,
                        ReferenceFileFunc.GRAPHICREALTREND_YASIS_FILL_BASESHAPEFLATECOLOR,
                        ReferenceFileFunc.GRAPHICREALTREND_YASIS_FILL_BASESHAPETYPE,
                        ReferenceFileFunc.GRAPHICREALTREND_YASIS_FILL_MASK_GROUPBOX,
                        ReferenceFileFunc.GRAPHICREALTREND_YASIS_FILL_MASK_TYPE,
                        ReferenceFileFunc.GRAPHICREALTREND_YASIS_FILL_MASK_PATTERN,
                        ReferenceFileFunc.GRAPHICREALTREND_YASIS_FILL_BLINK_GROUPBOX,
                        ReferenceFileFunc.GRAPHICREALTREND_YASIS_FILL_BLINK_USEED,
                        ReferenceFileFunc.GRAPHICREALTREND_YASIS_FILL_BLINK_SPEED);
                }
            }
            else
            {
                DrawData.GraphInfoYaxis = new TrendAxisInfo();
                DrawData.GraphInfoYaxis.RullerAxis_UseRuller = PropertySetFunc.Init_BoolCheck(ReferenceFileFunc.GRAPHICREALTREND_YASIS_RULLERAXIS_USERULLER, DrawDataRefs, DrawData.GraphInfoYaxis.RullerAxis_UseRuller);
                DrawData.GraphInfoYaxis.RullerAxis_Rate = (byte)PropertySetFunc.Init_NumberCheck(ReferenceFileFunc.GRAPHICREALTREND_YASIS_RULLERAXIS_RATE, DrawDataRefs, DrawData.GraphInfoYaxis.RullerAxis_Rate);
                DrawData.GraphInfoYaxis.RullerAxis_Margin = (byte)PropertySetFunc.Init_NumberCheck(ReferenceFileFunc.GRAPHICREALTREND_YASIS_RULLERAXIS_MARGIN, DrawDataRefs, DrawData.GraphInfoYaxis.RullerAxis_Margin);
                DrawData.AxisLeft = (TrendYaxisDirect)PropertySetFunc.Init_EnumCheck(ReferenceFileFunc.GRAPHICREALTREND_YASIS_AXISLEFT, DrawDataRefs, DrawData.AxisLeft.ToInteger());
                DrawData.GraphInfoYaxis.RullerAxis_Count = (byte)PropertySetFunc.Init_NumberCheck(ReferenceFileFunc.GRAPHICREALTREND_YASIS_RULLERAXIS_COUNT, DrawDataRefs, DrawData.GraphInfoYaxis.RullerAxis_Count);
                DrawData.GraphInfoYaxis.RullerAxis_Thickness = (byte)PropertySetFunc.Init_NumberCheck(ReferenceFileFunc.GRAPHICREALTREND_YASIS_RULLERAXIS_THICKNESS, DrawDataRefs, DrawData.GraphInfoYaxis.RullerAxis_Thickness);
                DrawData.GraphInfoYaxis.RullerAxis_RullerColor = PropertySetFunc.Init_ColorCheck(Pdata, DrawDataRefs, ReferenceFileFunc.GRAPHICREALTREND_YASIS_RULLERAXIS_RULLERCOLOR, DrawData.GraphInfoYaxis.RullerAxis_RullerColor);

                // Same check as on the X axis: a background supplied by the TrendAxisInfo
                // constructor is kept as it is, and only a null one is created and initialized.
                if (DrawData.GraphInfoYaxis.RullerAxis_Background == null)
                {
                    DrawData.GraphInfoYaxis.RullerAxis_Background = new FillSetting();
                    PropertySetFunc.Init_FillSetting(Pdata, DrawData.GraphInfoYaxis.RullerAxis_Background, DrawDataRefs,
                        ReferenceFileFunc.GRAPHICREALTREND_YASIS_FILL_GROUPBOX,
                        ReferenceFileFunc.GRAPHICREALTREND_YASIS_FILL_TYPE,
                        ReferenceFileFunc.GRAPHICREALTREND_YASIS_FILL_SOLIDFILL,
                        ReferenceFileFunc.GRAPHICREALTREND_YASIS_FILL_GRADIENT,
                        ReferenceFileFunc.GRAPHICREALTREND_YASIS_FILL_PATTERN,
                        ReferenceFileFunc.GRAPHICREALTREND_YASIS_FILL_PATTERNFORECOLOR,
                        ReferenceFileFunc.GRAPHICREALTREND_YASIS_FILL_PATTERNBACKCOLOR,
                        ReferenceFileFunc.GRAPHICREALTREND_YASIS_FILL_DEFAULTLIBRARY,
                   ReferenceFileFunc.GRAPHICREALTREND_YASIS_FILL_IMAGEIMAGESTRECH,
                   ReferenceFileFunc.GRAPHICREALTREND_YASIS_FILL_VECTORIMAGESTRECH,
                   ReferenceFileFunc.GRAPHICREALTREND_YASIS_FILL_DEFAULTLIBESTRECH,
                   ReferenceFileFunc.GRAPHICREALTREND_YASIS_FILL_PROJECTFIND,
                   ReferenceFileFunc.GRAPHICREALTREND_YASIS_FILL_FIND,
                   ReferenceFileFunc.GRAPHICREALTREND_YASIS_FILL_VECTOR_PROJECTFIND,
                   ReferenceFileFunc.GRAPHICREALTREND_YASIS_FILL_VECTOR_FIND,
                   ReferenceFileFunc.GRAPHICREALTREND_YASIS_FILL_GIF_PROJECTFIND,
                   ReferenceFileFunc.GRAPHICREALTREND_YASIS_FILL_GIF_FIND,
                   ReferenceFileFunc.GRAPHICREALTREND_YASIS_FILL_GIF_EDIT,
                       ReferenceFileFunc.GRAPHICREALTREND_YASIS_FILL_DEFALUTLIB,
                       ReferenceFileFunc.GRAPHICREALTREND_YASIS_FILL_PART_PROJECTFIND,
                       ReferenceFileFunc.GRAPHICREALTREND_YASIS_FILL_PART_FIND,
                       ReferenceFileFunc.GRAPHICREALTREND_YASIS_FILL_BASESHAPEFRAMECOLOR,
                       ReferenceFileFunc.GRAPHICREALTREND_YASIS_FILL_BASESHAPEFLATECOLOR,
                       ReferenceFileFunc.GRAPHICREALTREND_YASIS_FILL_BASESHAPETYPE,
                       ReferenceFileFunc.GRAPHICREALTREND_YASIS_FILL_MASK_GROUPBOX,
                       ReferenceFileFunc.GRAPHICREALTREND_YASIS_FILL_MASK_TYPE,
                       ReferenceFileFunc.GRAPHICREALTREND_YASIS_FILL_MASK_PATTERN,
                       ReferenceFileFunc.GRAPHICREALTREND_YASIS_FILL_BLINK_GROUPBOX,
                       ReferenceFileFunc.GRAPHICREALTREND_YASIS_FILL_BLINK_USEED,
                       ReferenceFileFunc.GRAPHICREALTREND_YASIS_FILL_BLINK_SPEED);
                }
            }

            // UseRefLine is converted, but the reference-line list below is trimmed and converted
            // regardless of the flag's value.
            DrawData.UseRefLine = PropertySetFunc.TransFunc_BoolCheck(ReferenceFileFunc.GRAPHICREALTREND_USEREFLINE, DrawDataRefs, DrawData.UseRefLine);
            // Reference lines follow the same plan as trend addresses. The list is trimmed to a
            // limit read from the Default of the REFLINEMAXCOUNTER entry, then each remaining
            // entry is converted. An empty list is left empty.
            if (DrawData.RefLineinfos.Count != 0)
            {
                ReferenceStruct maxCountRefInfo = ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICREALTREND_REFLINEMAXCOUNTER);
                if (maxCountRefInfo != null)
                {
                    if (!maxCountRefInfo.Default.IsNullOrEmpty())
                    {
                        if (maxCountRefInfo.Default.isNumber())
                        {
                            int limittCount = maxCountRefInfo.Default.ToInteger();
                            if (limittCount != DrawData.RefLineinfos.Count)
                            {
                                // As with the addresses, only a smaller limit removes entries, and
                                // only from the end of the list. Example: 4 reference lines and a
                                // limit of 1 give rmcnt 3, which leaves only the first line.
                                if (limittCount < DrawData.RefLineinfos.Count)
                                {
                                    int rmcnt = Math.Abs(DrawData.RefLineinfos.Count - limittCount);
                                    for (int i = 0; i < rmcnt; i++)
                                    {
                                        // Stops removal once the list is empty. This matters only
                                        // when the limit is negative and rmcnt exceeds the count.
                                        if (DrawData.RefLineinfos.Count == 0) break;
                                        DrawData.RefLineinfos.RemoveAt(DrawData.RefLineinfos.Count - 1);
                                    }
                                }
                            }
                        }
                    }
                }

                if (DrawData.RefLineinfos.Count != 0)
                {
                    // Unlike the address loop, this loop drops no entry and makes no device size
                    // check, so the index only moves forward.
                    for (int i = 0; i < DrawData.RefLineinfos.Count; i++)
                    {
                        GraphicRealTrendRefLineInfo re = DrawData.RefLineinfos[i];
                        // A null Address is replaced by an empty NumberData so that
                        // TransFunc_NumberData gets an object rather than null. Each line's
                        // Address is converted with the same REFLINE_DATADISPLAYCOUNT key pair and
                        // the shared typ.
                        if (re.Address == null) re.Address = new NumberData();
                        PropertySetFunc.TransFunc_NumberData(re.Address, typ, ReferenceFileFunc.GRAPHICREALTREND_REFLINE_DATADISPLAYCOUNT_VALUETYPE, ReferenceFileFunc.GRAPHICREALTREND_REFLINE_DATADISPLAYCOUNT_VALUETYPE_STATICVALUE, DrawDataRefs);
                        re.LineDash = (GraphicRealTrendLineType)PropertySetFunc.TransFunc_EnumCheck(ReferenceFileFunc.GRAPHICREALTREND_REFLINE_LINEDASH, DrawDataRefs, re.LineDash.ToInteger());
                        re.LineColor = PropertySetFunc.TransFunc_ColorCheck(Pdata, DrawDataRefs, ReferenceFileFunc.GRAPHICREALTREND_REFLINE_LINECOLOR, re.LineColor);
                    }
                }
            }

            // Only element 0 of GraphicLayer.Background is converted; any later elements are left
            // as they are. This uses the BACK_FILL keys, not the BACK_FILL_FILL keys used for
            // GraphBackColor.
            if (DrawData.GraphicLayer.Background.Count != 0)
            {
                PropertySetFunc.TransFunc_FillSetting(Pdata, DrawData.GraphicLayer.Background[0], DrawDataRefs, 
                    ReferenceFileFunc.GRAPHICREALTREND_BACK_FILL_GROUPBOX, 
                    ReferenceFileFunc.GRAPHICREALTREND_BACK_FILL_TYPE, 
                    ReferenceFileFunc.GRAPHICREALTREND_BACK_FILL_SOLIDFILL,
                    ReferenceFileFunc.GRAPHICREALTREND_BACK_FILL_GRADIENT,
                    ReferenceFileFunc.GRAPHICREALTREND_BACK_FILL_PATTERN,
                    ReferenceFileFunc.GRAPHICREALTREND_BACK_FILL_PATTERNFORECOLOR,
                    ReferenceFileFunc.GRAPHICREALTREND_BACK_FILL_PATTERNBACKCOLOR,
                    ReferenceFileFunc.GRAPHICREALTREND_BACK_FILL_DEFAULTLIBRARY,
                    ReferenceFileFunc.GRAPHICREALTREND_BACK_FILL_IMAGEIMAGESTRECH, 
                    ReferenceFileFunc.GRAPHICREALTREND_BACK_FILL_VECTORIMAGESTRECH, 
                    ReferenceFileFunc.GRAPHICREALTREND_BACK_FILL_DEFAULTLIBESTRECH, 
                    ReferenceFileFunc.GRAPHICREALTREND_BACK_FILL_PROJECTFIND, 
                    ReferenceFileFunc.GRAPHICREALTREND_BACK_FILL_FIND, 
                    ReferenceFileFunc.GRAPHICREALTREND_BACK_FILL_VECTOR_PROJECTFIND, 
                    ReferenceFileFunc.GRAPHICREALTREND_BACK_FILL_VECTOR_FIND,
                    ReferenceFileFunc.GRAPHICREALTREND_BACK_FILL_GIF_PROJECTFIND,
                    ReferenceFileFunc.GRAPHICREALTREND_BACK_FILL_GIF_FIND, 
                    ReferenceFileFunc.GRAPHICREALTREND_BACK_FILL_GIF_EDIT, 
                    ReferenceFileFunc.GRAPHICREALTREND_BACK_FILL_DEFALUTLIB, 
                    ReferenceFileFunc.GRAPHICREALTREND_BACK_FILL_PART_PROJECTFIND, 
                    ReferenceFileFunc.GRAPHICREALTREND_BACK_FILL_PART_FIND, 
                    ReferenceFileFunc.GRAPHICREALTREND_BACK_FILL_BASESHAPEFRAMECOLOR,
                    ReferenceFileFunc.GRAPHICREALTREND_BACK_FILL_BASESHAPEFLATECOLOR,
                    ReferenceFileFunc.GRAPHICREALTREND_BACK_FILL_BASESHAPETYPE,
                    ReferenceFileFunc.GRAPHICREALTREND_BACK_FILL_MASK_GROUPBOX,
                    ReferenceFileFunc.GRAPHICREALTREND_BACK_FILL_MASK_TYPE,
                    ReferenceFileFunc.GRAPHICREALTREND_BACK_FILL_MASK_PATTERN,
                    ReferenceFileFunc.GRAPHICREALTREND_BACK_FILL_BLINK_GROUPBOX,
                    ReferenceFileFunc.GRAPHICREALTREND_BACK_FILL_BLINK_USEED,
                    ReferenceFileFunc.GRAPHICREALTREND_BACK_FILL_BLINK_SPEED);
            }
            else
            {
                // An empty background list is replaced by a new HwCommList, built with a null
                // HwCommStruct argument and holding one FillSetting. This guarantees index 0
                // exists for the Init_FillSetting call that follows. The old list object is
                // replaced, not added to.
                DrawData.GraphicLayer.Background = new HwCommList<FillSetting>((HwCommStruct)null) { new FillSetting() };
                PropertySetFunc.Init_FillSetting(Pdata, DrawData.GraphicLayer.Background[0], DrawDataRefs, 
                    ReferenceFileFunc.GRAPHICREALTREND_BACK_FILL_GROUPBOX, 
                    ReferenceFileFunc.GRAPHICREALTREND_BACK_FILL_TYPE, 
                    ReferenceFileFunc.GRAPHICREALTREND_BACK_FILL_SOLIDFILL,
                    ReferenceFileFunc.GRAPHICREALTREND_BACK_FILL_GRADIENT,
                    ReferenceFileFunc.GRAPHICREALTREND_BACK_FILL_PATTERN,
                    ReferenceFileFunc.GRAPHICREALTREND_BACK_FILL_PATTERNFORECOLOR,
                    ReferenceFileFunc.GRAPHICREALTREND_BACK_FILL_PATTERNBACKCOLOR,
                    ReferenceFileFunc.GRAPHICREALTREND_BACK_FILL_DEFAULTLIBRARY,
                    ReferenceFileFunc.GRAPHICREALTREND_BACK_FILL_IMAGEIMAGESTRECH, 
                    ReferenceFileFunc.GRAPHICREALTREND_BACK_FILL_VECTORIMAGESTRECH, 
                    ReferenceFileFunc.GRAPHICREALTREND_BACK_FILL_DEFAULTLIBESTRECH, 
                    ReferenceFileFunc.GRAPHICREALTREND_BACK_FILL_PROJECTFIND, 
                    ReferenceFileFunc.GRAPHICREALTREND_BACK_FILL_FIND, 
                    ReferenceFileFunc.GRAPHICREALTREND_BACK_FILL_VECTOR_PROJECTFIND, 
                    ReferenceFileFunc.GRAPHICREALTREND_BACK_FILL_VECTOR_FIND, 
                    ReferenceFileFunc.GRAPHICREALTREND_BACK_FILL_GIF_PROJECTFIND, 
                    ReferenceFileFunc.GRAPHICREALTREND_BACK_FILL_GIF_FIND, 
                    ReferenceFileFunc.GRAPHICREALTREND_BACK_FILL_GIF_EDIT, 
                    ReferenceFileFunc.GRAPHICREALTREND_BACK_FILL_DEFALUTLIB, 
                    ReferenceFileFunc.GRAPHICREALTREND_BACK_FILL_PART_PROJECTFIND, 
                    ReferenceFileFunc.GRAPHICREALTREND_BACK_FILL_PART_FIND,
                    ReferenceFileFunc.GRAPHICREALTREND_BACK_FILL_BASESHAPEFRAMECOLOR,
                    ReferenceFileFunc.GRAPHICREALTREND_BACK_FILL_BASESHAPEFLATECOLOR,
                    ReferenceFileFunc.GRAPHICREALTREND_BACK_FILL_BASESHAPETYPE,
                    ReferenceFileFunc.GRAPHICREALTREND_BACK_FILL_MASK_GROUPBOX,
                    ReferenceFileFunc.GRAPHICREALTREND_BACK_FILL_MASK_TYPE,
                    ReferenceFileFunc.GRAPHICREALTREND_BACK_FILL_MASK_PATTERN,
                    ReferenceFileFunc.GRAPHICREALTREND_BACK_FILL_BLINK_GROUPBOX,
                    ReferenceFileFunc.GRAPHICREALTREND_BACK_FILL_BLINK_USEED,
                    ReferenceFileFunc.GRAPHICREALTREND_BACK_FILL_BLINK_SPEED);
            }
            // The layer's shadow and blink effects share one CommonEffect object, created here
            // when null. Both branches pass the same eight COMMEFFECT keys, shadow keys first and
            // blink keys after.
            if (DrawData.GraphicLayer.FigureEffects != null)
            {
                PropertySetFunc.TransFunc_CommonEffect(Pdata, DrawData.GraphicLayer.FigureEffects, DrawDataRefs,
                    ReferenceFileFunc.GRAPHICREALTREND_COMMEFFECT_SHADOW_USED,
                    ReferenceFileFunc.GRAPHICREALTREND_COMMEFFECT_SHADOW_GROUPBOX,
                    ReferenceFileFunc.GRAPHICREALTREND_COMMEFFECT_SHADOW_COLOR,
                    ReferenceFileFunc.GRAPHICREALTREND_COMMEFFECT_SHADOW_DISTANCE,
                    ReferenceFileFunc.GRAPHICREALTREND_COMMEFFECT_SHADOW_DIRECT,
                    ReferenceFileFunc.GRAPHICREALTREND_COMMEFFECT_BLINK_GROUPBOX,
                    ReferenceFileFunc.GRAPHICREALTREND_COMMEFFECT_BLINK_USEED,
                    ReferenceFileFunc.GRAPHICREALTREND_COMMEFFECT_BLINK_SPEED);
            }
            else
            {
                DrawData.GraphicLayer.FigureEffects = new CommonEffect();
                PropertySetFunc.Init_CommonEffect(Pdata, DrawData.GraphicLayer.FigureEffects, DrawDataRefs,
                    ReferenceFileFunc.GRAPHICREALTREND_COMMEFFECT_SHADOW_USED,
                    ReferenceFileFunc.GRAPHICREALTREND_COMMEFFECT_SHADOW_GROUPBOX,
                    ReferenceFileFunc.GRAPHICREALTREND_COMMEFFECT_SHADOW_COLOR,
                    ReferenceFileFunc.GRAPHICREALTREND_COMMEFFECT_SHADOW_DISTANCE,
                    ReferenceFileFunc.GRAPHICREALTREND_COMMEFFECT_SHADOW_DIRECT,
                    ReferenceFileFunc.GRAPHICREALTREND_COMMEFFECT_BLINK_GROUPBOX,
                    ReferenceFileFunc.GRAPHICREALTREND_COMMEFFECT_BLINK_USEED,
                    ReferenceFileFunc.GRAPHICREALTREND_COMMEFFECT_BLINK_SPEED);
            }

            // The Common settings run through five helper groups in a fixed order: object
            // authority, interlock display, offset, script input and script output. Each
            // TransFunc_ and Init_ pair takes the same keys, so the two branches differ only in
            // whether a CommonSetting existed before.
            if (DrawData.Common != null)
            {
                PropertySetFunc.TransFunc_Security_Auth(DrawDataRefs, DrawData.Common, 
                    ReferenceFileFunc.GRAPHICREALTREND_OBJECTAUTH_GROUPBOX, 
                    ReferenceFileFunc.GRAPHICREALTREND_OBJECTAUTH_RANK, 
                    ReferenceFileFunc.GRAPHICREALTREND_OBJECTAUTH_ONLYONECHECK, 
                    ReferenceFileFunc.GRAPHICREALTREND_OBJECTAUTH_USESAVEHIDE, 
                    ReferenceFileFunc.GRAPHICREALTREND_OBJECTAUTH_USENOAUTHWINDOW, 
                    ReferenceFileFunc.GRAPHICREALTREND_OBJECTAUTH_NOAUTHWINDOWID, 
                    ReferenceFileFunc.GRAPHICREALTREND_OBJECTAUTH_NOAUTHWINDOWIDBUTTON);
                PropertySetFunc.TransFunc_InterLock_Display(DrawDataRefs, DrawData.Common,
                    ReferenceFileFunc.GRAPHICREALTREND_INTERLOCK_DISPLAY_GROUPBOX, 
                    ReferenceFileFunc.GRAPHICREALTREND_INTERLOCK_DISPLAY_USECONDITION, 
                    ReferenceFileFunc.GRAPHICREALTREND_INTERLOCK_DISPLAY_TRANSTYPE, 
                    ReferenceFileFunc.GRAPHICREALTREND_INTERLOCK_DISPLAY_BITNUMBER, 
                    ReferenceFileFunc.GRAPHICREALTREND_INTERLOCK_DISPLAY_AREANUMBER);
                // Offset, script input and script output each take just a group key and a use key,
                // unlike the longer authority and interlock key lists.
                PropertySetFunc.TransFunc_Offset_Setting(DrawDataRefs, DrawData.Common, 
                    ReferenceFileFunc.GRAPHICREALTREND_OFFSET_GROUPBOX, 
                    ReferenceFileFunc.GRAPHICREALTREND_OFFSET_USEOFFSET);
                PropertySetFunc.TransFunc_Script_Input(DrawDataRefs, DrawData.Common, 
                    ReferenceFileFunc.GRAPHICREALTREND_SCRIPT_INPUT_GROUPBOX, 
                    ReferenceFileFunc.GRAPHICREALTREND_SCRIPT_INPUT_USE);
                PropertySetFunc.TransFunc_Script_Output(DrawDataRefs, DrawData.Common, 
                    ReferenceFileFunc.GRAPHICREALTREND_SCRIPT_OUTPUT_GROUPBOX, 
                    ReferenceFileFunc.GRAPHICREALTREND_SCRIPT_OUTPUT_USE);
            }
            else
            {
                // A new CommonSetting is stored first, so all five Init_ helpers write into the
                // same instance, in the same order as the branch above.
                DrawData.Common = new CommonSetting();
                PropertySetFunc.Init_Security_Auth(DrawDataRefs, DrawData.Common, 
                    ReferenceFileFunc.GRAPHICREALTREND_OBJECTAUTH_GROUPBOX, 
                    ReferenceFileFunc.GRAPHICREALTREND_OBJECTAUTH_RANK, 
                    ReferenceFileFunc.GRAPHICREALTREND_OBJECTAUTH_ONLYONECHECK, 
                    ReferenceFileFunc.GRAPHICREALTREND_OBJECTAUTH_USESAVEHIDE, 
                    ReferenceFileFunc.GRAPHICREALTREND_OBJECTAUTH_USENOAUTHWINDOW, 
                    ReferenceFileFunc.GRAPHICREALTREND_OBJECTAUTH_NOAUTHWINDOWID, 
                    ReferenceFileFunc.GRAPHICREALTREND_OBJECTAUTH_NOAUTHWINDOWIDBUTTON);
                PropertySetFunc.Init_InterLock_Display(DrawDataRefs, DrawData.Common,
                    ReferenceFileFunc.GRAPHICREALTREND_INTERLOCK_DISPLAY_GROUPBOX, 
                    ReferenceFileFunc.GRAPHICREALTREND_INTERLOCK_DISPLAY_USECONDITION, 
                    ReferenceFileFunc.GRAPHICREALTREND_INTERLOCK_DISPLAY_TRANSTYPE, 
                    ReferenceFileFunc.GRAPHICREALTREND_INTERLOCK_DISPLAY_BITNUMBER, 
                    ReferenceFileFunc.GRAPHICREALTREND_INTERLOCK_DISPLAY_AREANUMBER);
                PropertySetFunc.Init_Offset_Setting(DrawDataRefs, DrawData.Common, 
                    ReferenceFileFunc.GRAPHICREALTREND_OFFSET_GROUPBOX, 
                    ReferenceFileFunc.GRAPHICREALTREND_OFFSET_USEOFFSET);
                PropertySetFunc.Init_Script_Input(DrawDataRefs, DrawData.Common, 
                    ReferenceFileFunc.GRAPHICREALTREND_SCRIPT_INPUT_GROUPBOX, 
                    ReferenceFileFunc.GRAPHICREALTREND_SCRIPT_INPUT_USE);
                PropertySetFunc.Init_Script_Output(DrawDataRefs, DrawData.Common, 
                    ReferenceFileFunc.GRAPHICREALTREND_SCRIPT_OUTPUT_GROUPBOX, 
                    ReferenceFileFunc.GRAPHICREALTREND_SCRIPT_OUTPUT_USE);
            }
            #endregion
        }

    }
}
