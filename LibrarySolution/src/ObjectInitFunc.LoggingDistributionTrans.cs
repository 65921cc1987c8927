/*
 * Brings a distribution-graph drawing object into line with a keyed reference list. It walks the
 * object's members in a fixed order and writes each helper's return value back into the object.
 * The per-line entries are first cut down to a maximum count read from the list. Each remaining
 * entry's line, point, warning and axis-range settings then pass through PropertySetFunc's
 * TransFunc helpers. For the graph-wide members, a member that already exists goes to a TransFunc
 * helper, while a null one is first created with its constructor and then given to the matching
 * Init helper, so the branches here leave those members non-null. Every lookup uses a
 * ReferenceFileFunc key constant together with DrawDataRefs, and only the colour, fill and effect
 * helpers also receive the project data.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using sydetro;

using sydetro.Type;

namespace LibrarySolution
{
    public static partial class ObjectInitFunc
    {        
        /// <summary>
        /// The method never assigns DrawData itself, only its members and the members of its
        /// entries. DrawData.Infos, DrawData.GraphicLayer and GraphicLayer.Background are
        /// dereferenced with no null check, so each must be non-null on entry or a
        /// NullReferenceException is thrown. Infos is the first of these to be read.
        /// </summary>
        public static void Trans_GraphicLoggingDistribution(ProjectData Pdata, SortedList<string, ReferenceStruct> DrawDataRefs, ref GraphicLoggingDistribution DrawData)
        {
            // An empty Infos list skips both the trimming and the per-entry pass, while everything
            // from the graph type onward still runs. Entries are never added here, so an empty
            // list stays empty.
            if (DrawData.Infos.Count != 0)
            {
                ///디자인 갯수 체크
                ReferenceStruct refInfo = ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_DEVICEMAXCOUNTER);
                // GetRefInfo (the line above) looks up the maximum-count entry under its key. A
                // null result, an empty Default or a Default that fails the numeric test leaves
                // the list untouched, so without a usable entry no trimming happens at all.
                if (refInfo != null)
                {
                    // IsNullOrEmpty is called on Default before any parsing, so null or empty text
                    // is rejected without reaching the numeric test or the conversion.
                    if (!refInfo.Default.IsNullOrEmpty())
                    {
                        // The numeric test comes before ToInteger, so the conversion below is
                        // reached only for Default text that has already passed isNumber.
                        if (refInfo.Default.isNumber())
                        {
                            // defaultInt becomes the upper bound on how many entries survive the
                            // trim.
                            int defaultInt = refInfo.Default.ToInteger();
                            // A limit equal to the count needs no work. A limit above the count is
                            // also passed over, because the inner test only handles the case of
                            // too many entries, and nothing adds entries to reach the limit.
                            if (defaultInt != DrawData.Infos.Count)
                            {
                                // Only a limit below the current count triggers removal. The list
                                // ends with exactly defaultInt entries when defaultInt is zero or
                                // more, and ends empty when defaultInt is negative.
                                if (defaultInt < DrawData.Infos.Count)
                                {
                                    // Count is the number of entries to drop from the end. For
                                    // example, five entries with a limit of 3 give 5 - 3 = 2, so
                                    // index 4 and then index 3 are removed, leaving entries 0 to 2
                                    // in their original order. Because defaultInt is below
                                    // Infos.Count in this branch, the difference is already
                                    // positive and Math.Abs leaves it unchanged.
                                    int Count = Math.Abs(DrawData.Infos.Count - defaultInt);
                                    // Each pass removes exactly one entry, so the loop runs at
                                    // most Count times.
                                    for (int i = 0; i < Count; i++)
                                    {
                                        // This guard matters only for a negative limit. A limit of
                                        // -1 with three entries gives Count = 4. After the third
                                        // removal the list is empty, so the fourth pass stops here
                                        // and never reaches RemoveAt with index -1, which on a
                                        // List<T> would throw ArgumentOutOfRangeException. A limit
                                        // of 0 empties the list on the final pass without needing
                                        // the break.
                                        if (DrawData.Infos.Count == 0) break;
                                        // Removing from the tail keeps the indexes of the
                                        // surviving entries stable, and the list does not shift
                                        // its remaining items on each removal.
                                        DrawData.Infos.RemoveAt(DrawData.Infos.Count - 1);
                                    }
                                }
                            }
                        }
                    }
                }

                ///각 Line Info
                if (DrawData.Infos.Count != 0)
                {
                    // The second emptiness check just above covers the case where trimming removed
                    // every entry. Entries are visited in index order. The condition reads
                    // Infos.Count on each pass, but nothing inside the loop adds or removes
                    // entries. All entries are checked against the same keys, not one set of keys
                    // per entry.
                    for (int i = 0; i < DrawData.Infos.Count; i++)
                    {
                        // Each setting of the entry is reassigned from a helper's return value,
                        // and the entry's current value for that setting is passed to the helper
                        // as an argument.
                        GraphicLoggingDistributionInfo currentInfo = DrawData.Infos[i];

                        // Enum settings travel through the helper as integers. ToInteger turns the
                        // current value into an int, and the returned int is cast back to
                        // NumberDataType. C# allows an int that matches no named member to be cast
                        // without error, so the cast itself puts no limit on the range.
                        currentInfo.LoggingNumberType = (NumberDataType)PropertySetFunc.TransFunc_EnumCheck(ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_DEVICETYPE_TYPE, DrawDataRefs, currentInfo.LoggingNumberType.ToInteger());

                        // Bool helpers take the key first, the reference list second and the
                        // current flag last, the same order the enum helper uses.
                        currentInfo.UseLIne = PropertySetFunc.TransFunc_BoolCheck(ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_LINEPOINT_LINE_USELINE, DrawDataRefs, currentInfo.UseLIne);
                        currentInfo.LineType = (DistributeGraphLineType)PropertySetFunc.TransFunc_EnumCheck(ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_LINEPOINT_LINE_LINETYPE, DrawDataRefs, currentInfo.LineType.ToInteger());
                        // The colour helper takes its arguments in a different order: project data
                        // first, then the reference list, then the key, then the current colour.
                        currentInfo.LineColor = PropertySetFunc.TransFunc_ColorCheck(Pdata, DrawDataRefs, ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_LINEPOINT_LINE_LINECOLOR, currentInfo.LineColor);

                        // Points form their own group after the line group and follow the same
                        // order: the use flag, then the type, then the colour.
                        currentInfo.UsePoint = PropertySetFunc.TransFunc_BoolCheck(ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_LINEPOINT_POINT_, DrawDataRefs, currentInfo.UsePoint);
                        // PointType returns as an integer and is cast to DistributeGraphPointType.
                        // Nothing in this group reads UsePoint, so the point type and colour are
                        // reassigned even when points are turned off.
                        currentInfo.PointType = (DistributeGraphPointType)PropertySetFunc.TransFunc_EnumCheck(ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_LINEPOINT_POINT_POINTTYPE, DrawDataRefs, currentInfo.PointType.ToInteger());
                        currentInfo.PointColor = PropertySetFunc.TransFunc_ColorCheck(Pdata, DrawDataRefs, ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_LINEPOINT_POINT_POINTCOLOR, currentInfo.PointColor);

                        // The four warning colours are handled before the warning use flag, so
                        // they are reassigned whether or not warnings end up enabled.
                        currentInfo.WarningUpLineColor = PropertySetFunc.TransFunc_ColorCheck(Pdata, DrawDataRefs, ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_WARNING_COLOR_WARNINGUPLINECOLOR, currentInfo.WarningUpLineColor);
                        currentInfo.WarningDownLineColor = PropertySetFunc.TransFunc_ColorCheck(Pdata, DrawDataRefs, ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_WARNING_COLOR_WARNINGDOWNLINECOLOR, currentInfo.WarningDownLineColor);
                        currentInfo.WarningUpPointColor = PropertySetFunc.TransFunc_ColorCheck(Pdata, DrawDataRefs, ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_WARNING_COLOR_WARNINGUPPOINTCOLOR, currentInfo.WarningUpPointColor);
                        // The warning point colours follow the warning line colours, each under
                        // its own key, so the line and point colours for the same warning band are
                        // looked up separately.
                        currentInfo.WarningDownPointColor = PropertySetFunc.TransFunc_ColorCheck(Pdata, DrawDataRefs, ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_WARNING_COLOR_WARNINGDOWNPOINTCOLOR, currentInfo.WarningDownPointColor);

                        // UseWarning is set after the colours and before the thresholds. Nothing
                        // below reads it, because each threshold block depends only on its own
                        // null check.
                        currentInfo.UseWarning = PropertySetFunc.TransFunc_BoolCheck(ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_WARNING_USEWARNING, DrawDataRefs, currentInfo.UseWarning);

                        // Each threshold and axis-range block runs only when its NumberData object
                        // exists. A null one stays null, because entries never receive new
                        // NumberData objects here, unlike DataDisplayCount and DataGetDelay
                        // further down.
                        if (currentInfo.WarningDown != null)
                        {
                            // ValueType is reassigned before StaticValue, but this block processes
                            // the static value whatever ValueType turned out to be. The graph-wide
                            // counters below, by contrast, touch StaticValue only when ValueType
                            // is Fixed.
                            currentInfo.WarningDown.ValueType = (NumberValueType)PropertySetFunc.TransFunc_EnumCheck(ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_WARNING_MAXMIN_WARNINGDOWN_VALUETYPE, DrawDataRefs, currentInfo.WarningDown.ValueType.ToInteger());
                            // The stored StaticValueType is passed along with the current
                            // StaticValue, so the helper receives the byte type that goes with the
                            // value. StaticValueType itself is never reassigned in this block.
                            currentInfo.WarningDown.StaticValue = PropertySetFunc.TransFunc_NumberCheckBytes(ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_WARNING_MAXMIN_WARNINGDOWN_VALUETYPE_STATICVALUE, DrawDataRefs, currentInfo.WarningDown.StaticValue, currentInfo.WarningDown.StaticValueType);
                        }
                        // The upper threshold repeats the lower threshold's two steps with its own
                        // WARNINGUP keys, so the lower and upper thresholds read separate
                        // reference entries.
                        if(currentInfo.WarningUP != null)
                        {
                            currentInfo.WarningUP.ValueType = (NumberValueType)PropertySetFunc.TransFunc_EnumCheck(ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_WARNING_MAXMIN_WARNINGUP_VALUETYPE, DrawDataRefs, currentInfo.WarningUP.ValueType.ToInteger());
                            currentInfo.WarningUP.StaticValue = PropertySetFunc.TransFunc_NumberCheckBytes(ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_WARNING_MAXMIN_WARNINGUP_VALUETYPE_STATICVALUE, DrawDataRefs, currentInfo.WarningUP.StaticValue, currentInfo.WarningUP.StaticValueType); ;
                        }
                        // The four axis-range blocks share one shape, in the order X minimum, X
                        // maximum, Y minimum, Y maximum, each with its own MAXMIN keys. Nothing
                        // here compares a minimum with its maximum, so this method passes along
                        // whatever pair the helpers return.
                        if (currentInfo.XMin != null)
                        {
                            // As with the thresholds, the range's ValueType goes out as an int
                            // through ToInteger and returns cast to NumberValueType.
                            currentInfo.XMin.ValueType = (NumberValueType)PropertySetFunc.TransFunc_EnumCheck(ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_MAXMIN_X_MIN_VALUETYPE, DrawDataRefs, currentInfo.XMin.ValueType.ToInteger());
                            // The static range value is handed to the byte-based number helper
                            // together with this range's own StaticValueType, so each of the four
                            // ranges can use a different byte type.
                            currentInfo.XMin.StaticValue = PropertySetFunc.TransFunc_NumberCheckBytes(ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_MAXMIN_X_MIN_VALUETYPE_STATICVALUE, DrawDataRefs, currentInfo.XMin.StaticValue, currentInfo.XMin.StaticValueType); ;
                        }
                        if(currentInfo.XMax != null)
                        {
                            currentInfo.XMax.ValueType = (NumberValueType)PropertySetFunc.TransFunc_EnumCheck(ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_MAXMIN_X_MAX_VALUETYPE, DrawDataRefs, currentInfo.XMax.ValueType.ToInteger());
                            currentInfo.XMax.StaticValue = PropertySetFunc.TransFunc_NumberCheckBytes(ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_MAXMIN_X_MAX_VALUETYPE_STATICVALUE, DrawDataRefs, currentInfo.XMax.StaticValue, currentInfo.XMax.StaticValueType); ;
                        }
                        if(currentInfo.YMin != null)
                        {
                            currentInfo.YMin.ValueType = (NumberValueType)PropertySetFunc.TransFunc_EnumCheck(ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_MAXMIN_Y_MIN_VALUETYPE, DrawDataRefs, currentInfo.YMin.ValueType.ToInteger());
                            currentInfo.YMin.StaticValue = PropertySetFunc.TransFunc_NumberCheckBytes(ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_MAXMIN_Y_MIN_VALUETYPE_STATICVALUE, DrawDataRefs, currentInfo.YMin.StaticValue, currentInfo.YMin.StaticValueType); ;
                        }
                        if(currentInfo.YMax != null)
                        {
                            currentInfo.YMax.ValueType = (NumberValueType)PropertySetFunc.TransFunc_EnumCheck(ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_MAXMIN_Y_MAX_VALUETYPE, DrawDataRefs, currentInfo.YMax.ValueType.ToInteger());
                            currentInfo.YMax.StaticValue = PropertySetFunc.TransFunc_NumberCheckBytes(ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_MAXMIN_Y_MAX_VALUETYPE_STATICVALUE, DrawDataRefs, currentInfo.YMax.StaticValue, currentInfo.YMax.StaticValueType); ;
                        }
                    }
                }
            }
            ///함수트랜스
            DrawData.GraphType = (DistributeGraphType)PropertySetFunc.TransFunc_EnumCheck(ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_GRAPHTYPE, DrawDataRefs, DrawData.GraphType.ToInteger());
            // The graph type on the line above and the data start location are both set outside
            // the Infos block, so they are updated on every call, including when the object has no
            // entries. Both use the same int round trip as the entry enums.
            DrawData.DataStartLocation = (TrendStartLocation)PropertySetFunc.TransFunc_EnumCheck(ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_DATASTARTLOCATION, DrawDataRefs, DrawData.DataStartLocation.ToInteger());

            // The graph background is a single FillSetting. An existing one goes to
            // TransFunc_FillSetting. A null one is replaced by a new FillSetting, which then goes
            // to Init_FillSetting with an identical key list. These keys carry the BACK_FILL_FILL
            // prefix, which is a separate set from the BACK_FILL keys used for
            // GraphicLayer.Background near the end, so the two backgrounds read different entries.
            if (DrawData.GraphBackColor != null)
            {
                // The fill helper receives thirty keys in a fixed order. First come the group box
                // and type keys, then solid, gradient, and pattern with its two colours. Next come
                // the library, image, vector, GIF and part keys with their stretch, find and edit
                // variants. Last come base shape, mask and blink. The keys are passed by position,
                // so reordering them silently changes which key fills which parameter whenever the
                // parameter types match.
                PropertySetFunc.TransFunc_FillSetting(Pdata, DrawData.GraphBackColor, DrawDataRefs,
                                    ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_BACK_FILL_FILL_GROUPBOX,
                                    ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_BACK_FILL_FILL_TYPE,
                                        ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_BACK_FILL_FILL_SOLIDFILL,
                                        ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_BACK_FILL_FILL_GRADIENT,
                                        ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_BACK_FILL_FILL_PATTERN,
                                            ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_BACK_FILL_FILL_PATTERNFORECOLOR,
                                            ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_BACK_FILL_FILL_PATTERNBACKCOLOR,
                                        ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_BACK_FILL_FILL_DEFAULTLIBRARY,
                                        ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_BACK_FILL_FILL_IMAGEIMAGESTRECH,
                                        ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_BACK_FILL_FILL_VECTORIMAGESTRECH,
                                        ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_BACK_FILL_FILL_DEFAULTLIBESTRECH,
                                        ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_BACK_FILL_FILL_PROJECTFIND,
                                        ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_BACK_FILL_FILL_FIND,
                                        ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_BACK_FILL_FILL_VECTOR_PROJECTFIND,
                                        ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_BACK_FILL_FILL_VECTOR_FIND,
                                        ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_BACK_FILL_FILL_GIF_PROJECTFIND,
                                        ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_BACK_FILL_FILL_GIF_FIND,
                                        ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_BACK_FILL_FILL_GIF_EDIT,
                                        ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_BACK_FILL_FILL_DEFALUTLIB,
                                        ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_BACK_FILL_FILL_PART_PROJECTFIND,
                                        ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_BACK_FILL_FILL_PART_FIND,
                                        ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_BACK_FILL_FILL_BASESHAPEFRAMECOLOR,
                                        ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_BACK_FILL_FILL_BASESHAPEFLATECOLOR,
                                        ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_BACK_FILL_FILL_BASESHAPETYPE,
                                        ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_BACK_FILL_FILL_MASK_GROUPBOX,
                                        ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_BACK_FILL_FILL_MASK_TYPE,
                                        ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_BACK_FILL_FILL_MASK_PATTERN,
                                        ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_BACK_FILL_FILL_BLINK_GROUPBOX,
                                        ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_BACK_FILL_FILL_BLINK_USEED,
                                        ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_BACK_FILL_FILL_BLINK_SPEED);
            }
            else
            {
                // The fresh FillSetting is stored on DrawData before Init_FillSetting runs, so the
                // object the helper receives is the one the drawing keeps. The key list matches
                // the TransFunc call above key for key and in the same order.
                DrawData.GraphBackColor = new FillSetting();
                PropertySetFunc.Init_FillSetting(Pdata, DrawData.GraphBackColor, DrawDataRefs,
                                    ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_BACK_FILL_FILL_GROUPBOX,
                                    ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_BACK_FILL_FILL_TYPE,
                                        ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_BACK_FILL_FILL_SOLIDFILL,
                                        ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_BACK_FILL_FILL_GRADIENT,
                                        ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_BACK_FILL_FILL_PATTERN,
                                            ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_BACK_FILL_FILL_PATTERNFORECOLOR,
                                            ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_BACK_FILL_FILL_PATTERNBACKCOLOR,
                                        ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_BACK_FILL_FILL_DEFAULTLIBRARY,
                                        ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_BACK_FILL_FILL_IMAGEIMAGESTRECH,
                                        ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_BACK_FILL_FILL_VECTORIMAGESTRECH,
                                        ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_BACK_FILL_FILL_DEFAULTLIBESTRECH,
                                        ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_BACK_FILL_FILL_PROJECTFIND,
                                        ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_BACK_FILL_FILL_FIND,
                                        ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_BACK_FILL_FILL_VECTOR_PROJECTFIND,
                                        ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_BACK_FILL_FILL_VECTOR_FIND,
                                        ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_BACK_FILL_FILL_GIF_PROJECTFIND,
                                        ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_BACK_FILL_FILL_GIF_FIND,
                                        ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_BACK_FILL_FILL_GIF_EDIT,
                                        ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_BACK_FILL_FILL_DEFALUTLIB,
                                        ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_BACK_FILL_FILL_PART_PROJECTFIND,
                                        ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_BACK_FILL_FILL_PART_FIND,
                                        ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_BACK_FILL_FILL_BASESHAPEFRAMECOLOR,
                                        ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_BACK_FILL_FILL_BASESHAPEFLATECOLOR,
                                        ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_BACK_FILL_FILL_BASESHAPETYPE,
                                        ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_BACK_FILL_FILL_MASK_GROUPBOX,
                                        ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_BACK_FILL_FILL_MASK_TYPE,
                                        ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_BACK_FILL_FILL_MASK_PATTERN,
                                        ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_BACK_FILL_FILL_BLINK_GROUPBOX,
                                        ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_BACK_FILL_FILL_BLINK_USEED,
                                        ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_BACK_FILL_FILL_BLINK_SPEED);
            }
            // The display count is a NumberData whose StaticValue is reassigned only when its
            // ValueType, after its own update, equals Fixed. Any other value type leaves the
            // stored static bytes as they were. The ValueType step must therefore come first,
            // because the Fixed test reads its result.
            if (DrawData.DataDisplayCount != null)
            {
                // The current ValueType goes out as an int, and the returned value is cast back to
                // NumberValueType before the Fixed comparison reads it.
                DrawData.DataDisplayCount.ValueType = (NumberValueType)PropertySetFunc.TransFunc_EnumCheck(ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_DATADISPLAYCOUNT_VALUETYPE, DrawDataRefs, DrawData.DataDisplayCount.ValueType.ToInteger());
                // Under Fixed, the static value is reassigned using the object's own
                // StaticValueType as the byte type.
                if (DrawData.DataDisplayCount.ValueType == NumberValueType.Fixed)
                    DrawData.DataDisplayCount.StaticValue = PropertySetFunc.TransFunc_NumberCheckBytes(ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_DATADISPLAYCOUNT_VALUETYPE_STATICVALUE, DrawDataRefs, DrawData.DataDisplayCount.StaticValue, DrawData.DataDisplayCount.StaticValueType);

            }
            else
            {
                // With no display count present, a new NumberData gets ValueType Fixed and
                // StaticValueType Tuint before any helper runs. This makes Fixed the starting
                // value that Init_EnumCheck receives.
                DrawData.DataDisplayCount = new NumberData();
                DrawData.DataDisplayCount.ValueType = NumberValueType.Fixed;
                DrawData.DataDisplayCount.StaticValueType = ByteDataType.Tuint;

                // This branch uses the Init enum helper on the newly created object, while the
                // existing-object branch above uses the TransFunc helper.
                DrawData.DataDisplayCount.ValueType = (NumberValueType)PropertySetFunc.Init_EnumCheck(ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_DATADISPLAYCOUNT_VALUETYPE, DrawDataRefs, DrawData.DataDisplayCount.ValueType.ToInteger());
                // The static value is set only if Init_EnumCheck returned Fixed. Any other result
                // leaves StaticValue at whatever the NumberData constructor gave it.
                if (DrawData.DataDisplayCount.ValueType == NumberValueType.Fixed)
                    DrawData.DataDisplayCount.StaticValue = PropertySetFunc.Init_NumberCheckBytes(ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_DATADISPLAYCOUNT_VALUETYPE_STATICVALUE, DrawDataRefs, DrawData.DataDisplayCount.StaticValue, ByteDataType.Tint);

            }
            // The data get delay follows the display-count pattern for an existing object:
            // ValueType first, then StaticValue only under Fixed, using the stored
            // StaticValueType.
            if (DrawData.DataGetDelay != null)
            {
                DrawData.DataGetDelay.ValueType = (NumberValueType)PropertySetFunc.TransFunc_EnumCheck(ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_DATAGETDELAY_VALUETYPE, DrawDataRefs, DrawData.DataGetDelay.ValueType.ToInteger());
                if (DrawData.DataGetDelay.ValueType == NumberValueType.Fixed)
                    DrawData.DataGetDelay.StaticValue = PropertySetFunc.TransFunc_NumberCheckBytes(ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_DATAGETDELAY_VALUETYPE_STATICVALUE, DrawDataRefs, DrawData.DataGetDelay.StaticValue, DrawData.DataGetDelay.StaticValueType);

            }
            else
            {
                // Unlike the display count, a new delay object gets no preset ValueType or
                // StaticValueType. Init_EnumCheck therefore starts from whatever ValueType the
                // NumberData constructor leaves, and the Fixed test on the next step depends on
                // what that helper returns.
                DrawData.DataGetDelay = new NumberData();

                DrawData.DataGetDelay.ValueType = (NumberValueType)PropertySetFunc.Init_EnumCheck(ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_DATAGETDELAY_VALUETYPE, DrawDataRefs, DrawData.DataGetDelay.ValueType.ToInteger());
                if (DrawData.DataGetDelay.ValueType == NumberValueType.Fixed)
                    DrawData.DataGetDelay.StaticValue = PropertySetFunc.Init_NumberCheckBytes(ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_DATAGETDELAY_VALUETYPE_STATICVALUE, DrawDataRefs, DrawData.DataGetDelay.StaticValue, ByteDataType.Tint);

            }
            //X축
            if (DrawData.GraphInfoXaxis != null)
            {
                // This block runs when GraphInfoXaxis already exists (the check just above). The
                // ruler's use flag, rate, margin, count, thickness and colour are reassigned in
                // turn. AxisTop belongs to DrawData, not to the axis object, and is set in the
                // middle of this sequence. The branch that creates a new axis also sets it, so
                // AxisTop is updated on both paths.
                DrawData.GraphInfoXaxis.RullerAxis_UseRuller = PropertySetFunc.TransFunc_BoolCheck(ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_XASIS_RULLERAXIS_USERULLER, DrawDataRefs, DrawData.GraphInfoXaxis.RullerAxis_UseRuller);
                // Rate, margin, count and thickness are byte fields. Each number helper result is
                // narrowed by an explicit cast to byte, so these fields can hold only values from
                // 0 to 255.
                DrawData.GraphInfoXaxis.RullerAxis_Rate = (byte)PropertySetFunc.TransFunc_NumberCheck(ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_XASIS_RULLERAXIS_RATE, DrawDataRefs, DrawData.GraphInfoXaxis.RullerAxis_Rate);
                DrawData.GraphInfoXaxis.RullerAxis_Margin = (byte)PropertySetFunc.TransFunc_NumberCheck(ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_XASIS_RULLERAXIS_MARGIN, DrawDataRefs, DrawData.GraphInfoXaxis.RullerAxis_Margin);
                DrawData.AxisTop = (TrendXaxisDirect)PropertySetFunc.TransFunc_EnumCheck(ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_XASIS_AXISTOP, DrawDataRefs, DrawData.AxisTop.ToInteger());
                DrawData.GraphInfoXaxis.RullerAxis_Count = (byte)PropertySetFunc.TransFunc_NumberCheck(ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_XASIS_RULLERAXIS_COUNT, DrawDataRefs, DrawData.GraphInfoXaxis.RullerAxis_Count);
                DrawData.GraphInfoXaxis.RullerAxis_Thickness = (byte)PropertySetFunc.TransFunc_NumberCheck(ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_XASIS_RULLERAXIS_THICKNESS, DrawDataRefs, DrawData.GraphInfoXaxis.RullerAxis_Thickness);
                // The ruler colour is the only ruler setting that needs the project data, which it
                // takes as the colour helper's first argument.
                DrawData.GraphInfoXaxis.RullerAxis_RullerColor = PropertySetFunc.TransFunc_ColorCheck(Pdata, DrawDataRefs, ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_XASIS_RULLERAXIS_RULLERCOLOR, DrawData.GraphInfoXaxis.RullerAxis_RullerColor);
                // An existing axis background goes to TransFunc_FillSetting. A null one is
                // replaced and initialised, the same pattern as the graph background.
                if (DrawData.GraphInfoXaxis.RullerAxis_Background != null)
                {
                    // These are the same thirty fill keys in the same order as the graph
                    // background, with the XASIS_FILL prefix in place of BACK_FILL_FILL, so the
                    // X-axis background reads its own reference entries.
                    PropertySetFunc.TransFunc_FillSetting(Pdata, DrawData.GraphInfoXaxis.RullerAxis_Background, DrawDataRefs,
                                        ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_XASIS_FILL_GROUPBOX,
                                        ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_XASIS_FILL_TYPE,
                                            ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_XASIS_FILL_SOLIDFILL,
                                            ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_XASIS_FILL_GRADIENT,
                                            ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_XASIS_FILL_PATTERN,
                                                ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_XASIS_FILL_PATTERNFORECOLOR,
                                                ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_XASIS_FILL_PATTERNBACKCOLOR,
                                            ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_XASIS_FILL_DEFAULTLIBRARY,
                                            ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_XASIS_FILL_IMAGEIMAGESTRECH,
                                            ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_XASIS_FILL_VECTORIMAGESTRECH,
                                            ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_XASIS_FILL_DEFAULTLIBESTRECH,
                                            ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_XASIS_FILL_PROJECTFIND,
                                            ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_XASIS_FILL_FIND,
                                            ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_XASIS_FILL_VECTOR_PROJECTFIND,
                                            ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_XASIS_FILL_VECTOR_FIND,
                                            ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_XASIS_FILL_GIF_PROJECTFIND,
                                            ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_XASIS_FILL_GIF_FIND,
                                            ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_XASIS_FILL_GIF_EDIT,
                                            ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_XASIS_FILL_DEFALUTLIB,
                                            ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_XASIS_FILL_PART_PROJECTFIND,
                                            ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_XASIS_FILL_PART_FIND,
                                            ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_XASIS_FILL_BASESHAPEFRAMECOLOR,
                                            ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_XASIS_FILL_BASESHAPEFLATECOLOR,
                                            ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_XASIS_FILL_BASESHAPETYPE,
                                            ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_XASIS_FILL_MASK_GROUPBOX,
                                            ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_XASIS_FILL_MASK_TYPE,
                                            ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_XASIS_FILL_MASK_PATTERN,
                                            ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_XASIS_FILL_BLINK_GROUPBOX,
                                            ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_XASIS_FILL_BLINK_USEED,
                                            ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_XASIS_FILL_BLINK_SPEED);
                }
                else
                {
                    DrawData.GraphInfoXaxis.RullerAxis_Background = new FillSetting();
                    // This Init call receives the same XASIS_FILL keys as the TransFunc call
                    // above. The list appears a third time in the new-axis branch below, so any
                    // key added to one copy has to be added to all three.
                    PropertySetFunc.Init_FillSetting(Pdata, DrawData.GraphInfoXaxis.RullerAxis_Background, DrawDataRefs,
                                        ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_XASIS_FILL_GROUPBOX,
                                        ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_XASIS_FILL_TYPE,
                                            ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_XASIS_FILL_SOLIDFILL,
                                            ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_XASIS_FILL_GRADIENT,
                                            ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_XASIS_FILL_PATTERN,
                                                ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_XASIS_FILL_PATTERNFORECOLOR,
                                                ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_XASIS_FILL_PATTERNBACKCOLOR,
                                            ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_XASIS_FILL_DEFAULTLIBRARY,
                                            ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_XASIS_FILL_IMAGEIMAGESTRECH,
                                            ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_XASIS_FILL_VECTORIMAGESTRECH,
                                            ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_XASIS_FILL_DEFAULTLIBESTRECH,
                                            ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_XASIS_FILL_PROJECTFIND,
                                            ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_XASIS_FILL_FIND,
                                            ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_XASIS_FILL_VECTOR_PROJECTFIND,
                                            ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_XASIS_FILL_VECTOR_FIND,
                                            ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_XASIS_FILL_GIF_PROJECTFIND,
                                            ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_XASIS_FILL_GIF_FIND,
                                            ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_XASIS_FILL_GIF_EDIT,
                                            ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_XASIS_FILL_DEFALUTLIB,
                                            ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_XASIS_FILL_PART_PROJECTFIND,
                                            ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_XASIS_FILL_PART_FIND,
                                            ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_XASIS_FILL_BASESHAPEFRAMECOLOR,
                                            ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_XASIS_FILL_BASESHAPEFLATECOLOR,
                                            ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_XASIS_FILL_BASESHAPETYPE,
                                            ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_XASIS_FILL_MASK_GROUPBOX,
                                            ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_XASIS_FILL_MASK_TYPE,
                                            ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_XASIS_FILL_MASK_PATTERN,
                                            ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_XASIS_FILL_BLINK_GROUPBOX,
                                            ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_XASIS_FILL_BLINK_USEED,
                                            ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_XASIS_FILL_BLINK_SPEED);
                }
            }
            else
            {
                // With no X-axis object at all, a new TrendAxisInfo is created, and every ruler
                // field goes through the Init helper, starting from the value the constructor
                // left. These calls match the TransFunc sequence above one for one, including
                // AxisTop, so a key added to one branch also belongs in the other.
                DrawData.GraphInfoXaxis = new TrendAxisInfo();

                // Init_BoolCheck receives the constructor's default flag as its starting value.
                // The number, enum and colour calls that follow likewise start from the defaults
                // of the new TrendAxisInfo.
                DrawData.GraphInfoXaxis.RullerAxis_UseRuller = PropertySetFunc.Init_BoolCheck(ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_XASIS_RULLERAXIS_USERULLER, DrawDataRefs, DrawData.GraphInfoXaxis.RullerAxis_UseRuller);
                DrawData.GraphInfoXaxis.RullerAxis_Rate = (byte)PropertySetFunc.Init_NumberCheck(ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_XASIS_RULLERAXIS_RATE, DrawDataRefs, DrawData.GraphInfoXaxis.RullerAxis_Rate);
                DrawData.GraphInfoXaxis.RullerAxis_Margin = (byte)PropertySetFunc.Init_NumberCheck(ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_XASIS_RULLERAXIS_MARGIN, DrawDataRefs, DrawData.GraphInfoXaxis.RullerAxis_Margin);
                DrawData.AxisTop = (TrendXaxisDirect)PropertySetFunc.Init_EnumCheck(ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_XASIS_AXISTOP, DrawDataRefs, DrawData.AxisTop.ToInteger());
                DrawData.GraphInfoXaxis.RullerAxis_Count = (byte)PropertySetFunc.Init_NumberCheck(ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_XASIS_RULLERAXIS_COUNT, DrawDataRefs, DrawData.GraphInfoXaxis.RullerAxis_Count);
                DrawData.GraphInfoXaxis.RullerAxis_Thickness = (byte)PropertySetFunc.Init_NumberCheck(ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_XASIS_RULLERAXIS_THICKNESS, DrawDataRefs, DrawData.GraphInfoXaxis.RullerAxis_Thickness);
                // Like its TransFunc counterpart, the Init colour helper is the only call in this
                // group that receives the project data.
                DrawData.GraphInfoXaxis.RullerAxis_RullerColor = PropertySetFunc.Init_ColorCheck(Pdata, DrawDataRefs, ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_XASIS_RULLERAXIS_RULLERCOLOR, DrawData.GraphInfoXaxis.RullerAxis_RullerColor);

                // Unlike the existing-axis branch, this test creates and initialises a background
                // only when the new TrendAxisInfo has none. If the constructor already supplies a
                // FillSetting, that object is kept and no fill helper runs for it.
                if (DrawData.GraphInfoXaxis.RullerAxis_Background == null)
                {
                    // The new background is attached to the axis before initialisation, so the
                    // FillSetting passed to the helper is the one the axis holds.
                    DrawData.GraphInfoXaxis.RullerAxis_Background = new FillSetting();
                    PropertySetFunc.Init_FillSetting(Pdata, DrawData.GraphInfoXaxis.RullerAxis_Background, DrawDataRefs,
                                        ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_XASIS_FILL_GROUPBOX,
                                        ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_XASIS_FILL_TYPE,
                                            ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_XASIS_FILL_SOLIDFILL,
                                            ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_XASIS_FILL_GRADIENT,
                                            ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_XASIS_FILL_PATTERN,
                                                ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_XASIS_FILL_PATTERNFORECOLOR,
                                                ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_XASIS_FILL_PATTERNBACKCOLOR,
                                            ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_XASIS_FILL_DEFAULTLIBRARY,
                                            ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_XASIS_FILL_IMAGEIMAGESTRECH,
                                            ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_XASIS_FILL_VECTORIMAGESTRECH,
                                            ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_XASIS_FILL_DEFAULTLIBESTRECH,
                                            ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_XASIS_FILL_PROJECTFIND,
                                            ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_XASIS_FILL_FIND,
                                            ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_XASIS_FILL_VECTOR_PROJECTFIND,
                                            ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_XASIS_FILL_VECTOR_FIND,
                                            ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_XASIS_FILL_GIF_PROJECTFIND,
                                            ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_XASIS_FILL_GIF_FIND,
                                            ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_XASIS_FILL_GIF_EDIT,
                                            ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_XASIS_FILL_DEFALUTLIB,
                                            ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_XASIS_FILL_PART_PROJECTFIND,
                                            ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_XASIS_FILL_PART_FIND,
                                            ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_XASIS_FILL_BASESHAPEFRAMECOLOR,
                                            ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_XASIS_FILL_BASESHAPEFLATECOLOR,
                                            ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_XASIS_FILL_BASESHAPETYPE,
                                            ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_XASIS_FILL_MASK_GROUPBOX,
                                            ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_XASIS_FILL_MASK_TYPE,
                                            ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_XASIS_FILL_MASK_PATTERN,
                                            ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_XASIS_FILL_BLINK_GROUPBOX,
                                            ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_XASIS_FILL_BLINK_USEED,
                                            ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_XASIS_FILL_BLINK_SPEED);
                }
            }

            //Y축
            if (DrawData.GraphInfoYaxis != null)
            {
                // The Y axis repeats the X-axis handling with YASIS keys, and a TrendYaxisDirect
                // value, AxisLeft on DrawData, takes the place of AxisTop. As with the X axis,
                // both branches set AxisLeft.
                DrawData.GraphInfoYaxis.RullerAxis_UseRuller = PropertySetFunc.TransFunc_BoolCheck(ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_YASIS_RULLERAXIS_USERULLER, DrawDataRefs, DrawData.GraphInfoYaxis.RullerAxis_UseRuller);
                // The narrowing casts to byte apply here too, so the Y-axis rate, margin, count
                // and thickness each stay within 0 to 255.
                DrawData.GraphInfoYaxis.RullerAxis_Rate = (byte)PropertySetFunc.TransFunc_NumberCheck(ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_YASIS_RULLERAXIS_RATE, DrawDataRefs, DrawData.GraphInfoYaxis.RullerAxis_Rate);
                DrawData.GraphInfoYaxis.RullerAxis_Margin = (byte)PropertySetFunc.TransFunc_NumberCheck(ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_YASIS_RULLERAXIS_MARGIN, DrawDataRefs, DrawData.GraphInfoYaxis.RullerAxis_Margin);
                DrawData.AxisLeft = (TrendYaxisDirect)PropertySetFunc.TransFunc_EnumCheck(ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_YASIS_AXISLEFT, DrawDataRefs, DrawData.AxisLeft.ToInteger());
                DrawData.GraphInfoYaxis.RullerAxis_Count = (byte)PropertySetFunc.TransFunc_NumberCheck(ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_YASIS_RULLERAXIS_COUNT, DrawDataRefs, DrawData.GraphInfoYaxis.RullerAxis_Count);
                DrawData.GraphInfoYaxis.RullerAxis_Thickness = (byte)PropertySetFunc.TransFunc_NumberCheck(ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_YASIS_RULLERAXIS_THICKNESS, DrawDataRefs, DrawData.GraphInfoYaxis.RullerAxis_Thickness);
                DrawData.GraphInfoYaxis.RullerAxis_RullerColor = PropertySetFunc.TransFunc_ColorCheck(Pdata, DrawDataRefs, ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_YASIS_RULLERAXIS_RULLERCOLOR, DrawData.GraphInfoYaxis.RullerAxis_RullerColor);

                // An existing Y-axis background goes to the TransFunc fill helper. A null one is
                // replaced by a new FillSetting and initialised.
                if (DrawData.GraphInfoYaxis.RullerAxis_Background != null)
                {
                    // Thirty fill keys with the YASIS_FILL prefix, in the same positional order as
                    // the X-axis fill, so the two axes read separate reference entries.
                    PropertySetFunc.TransFunc_FillSetting(Pdata, DrawData.GraphInfoYaxis.RullerAxis_Background, DrawDataRefs,
                                        ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_YASIS_FILL_GROUPBOX,
                                        ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_YASIS_FILL_TYPE,
                                            ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_YASIS_FILL_SOLIDFILL,
                                            ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_YASIS_FILL_GRADIENT,
                                            ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_YASIS_FILL_PATTERN,
                                                ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_YASIS_FILL_PATTERNFORECOLOR,
                                                ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_YASIS_FILL_PATTERNBACKCOLOR,
                                            ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_YASIS_FILL_DEFAULTLIBRARY,
                                            ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_YASIS_FILL_IMAGEIMAGESTRECH,
                                            ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_YASIS_FILL_VECTORIMAGESTRECH,
                                            ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_YASIS_FILL_DEFAULTLIBESTRECH,
                                            ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_YASIS_FILL_PROJECTFIND,
                                            ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_YASIS_FILL_FIND,
                                            ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_YASIS_FILL_VECTOR_PROJECTFIND,
                                            ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_YASIS_FILL_VECTOR_FIND,
                                            ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_YASIS_FILL_GIF_PROJECTFIND,
                                            ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_YASIS_FILL_GIF_FIND,
                                            ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_YASIS_FILL_GIF_EDIT,
                                            ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_YASIS_FILL_DEFALUTLIB,
                                            ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_YASIS_FILL_PART_PROJECTFIND,
                                            ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_YASIS_FILL_PART_FIND,
                                            ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_YASIS_FILL_BASESHAPEFRAMECOLOR,
                                            ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_YASIS_FILL_BASESHAPEFLATECOLOR,
                                            ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_YASIS_FILL_BASESHAPETYPE,
                                            ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_YASIS_FILL_MASK_GROUPBOX,
                                            ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_YASIS_FILL_MASK_TYPE,
                                            ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_YASIS_FILL_MASK_PATTERN,
                                            ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_YASIS_FILL_BLINK_GROUPBOX,
                                            ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_YASIS_FILL_BLINK_USEED,
                                            ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_YASIS_FILL_BLINK_SPEED);
                }
                else
                {
                    DrawData.GraphInfoYaxis.RullerAxis_Background = new FillSetting();
                    // This is the second of three copies of the YASIS_FILL key list on this axis.
                    // The TransFunc call above and the new-axis branch below hold the other two,
                    // and all three must list the same keys in the same order.
                    PropertySetFunc.Init_FillSetting(Pdata, DrawData.GraphInfoYaxis.RullerAxis_Background, DrawDataRefs,
                                        ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_YASIS_FILL_GROUPBOX,
                                        ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_YASIS_FILL_TYPE,
                                            ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_YASIS_FILL_SOLIDFILL,
                                            ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_YASIS_FILL_GRADIENT,
                                            ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_YASIS_FILL_PATTERN,
                                                ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_YASIS_FILL_PATTERNFORECOLOR,
                                                ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_YASIS_FILL_PATTERNBACKCOLOR,
                                            ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_YASIS_FILL_DEFAULTLIBRARY,
                                            ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_YASIS_FILL_IMAGEIMAGESTRECH,
                                            ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_YASIS_FILL_VECTORIMAGESTRECH,
                                            ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_YASIS_FILL_DEFAULTLIBESTRECH,
                                            ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_YASIS_FILL_PROJECTFIND,
                                            ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_YASIS_FILL_FIND,
                                            ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_YASIS_FILL_VECTOR_PROJECTFIND,
                                            ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_YASIS_FILL_VECTOR_FIND,
                                            ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_YASIS_FILL_GIF_PROJECTFIND,
                                            ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_YASIS_FILL_GIF_FIND,
                                            ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_YASIS_FILL_GIF_EDIT,
                                            ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_YASIS_FILL_DEFALUTLIB,
                                            ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_YASIS_FILL_PART_PROJECTFIND,
                                            ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_YASIS_FILL_PART_FIND,
                                            ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_YASIS_FILL_BASESHAPEFRAMECOLOR,
                                            ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_YASIS_FILL_BASESHAPEFLATECOLOR,
                                            ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_YASIS_FILL_BASESHAPETYPE,
                                            ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_YASIS_FILL_MASK_GROUPBOX,
                                            ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_YASIS_FILL_MASK_TYPE,
                                            ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_YASIS_FILL_MASK_PATTERN,
                                            ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_YASIS_FILL_BLINK_GROUPBOX,
                                            ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_YASIS_FILL_BLINK_USEED,
                                            ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_YASIS_FILL_BLINK_SPEED);
                }
            }
            else
            {
                // When no Y-axis object exists, a new TrendAxisInfo is created and its ruler
                // settings go through the Init helpers in the same order as the TransFunc branch
                // above, starting from the constructor's values.
                DrawData.GraphInfoYaxis = new TrendAxisInfo();

                DrawData.GraphInfoYaxis.RullerAxis_UseRuller = PropertySetFunc.Init_BoolCheck(ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_YASIS_RULLERAXIS_USERULLER, DrawDataRefs, DrawData.GraphInfoYaxis.RullerAxis_UseRuller);
                DrawData.GraphInfoYaxis.RullerAxis_Rate = (byte)PropertySetFunc.Init_NumberCheck(ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_YASIS_RULLERAXIS_RATE, DrawDataRefs, DrawData.GraphInfoYaxis.RullerAxis_Rate);
                DrawData.GraphInfoYaxis.RullerAxis_Margin = (byte)PropertySetFunc.Init_NumberCheck(ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_YASIS_RULLERAXIS_MARGIN, DrawDataRefs, DrawData.GraphInfoYaxis.RullerAxis_Margin);
                DrawData.AxisLeft = (TrendYaxisDirect)PropertySetFunc.Init_EnumCheck(ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_YASIS_AXISLEFT, DrawDataRefs, DrawData.AxisLeft.ToInteger());
                DrawData.GraphInfoYaxis.RullerAxis_Count = (byte)PropertySetFunc.Init_NumberCheck(ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_YASIS_RULLERAXIS_COUNT, DrawDataRefs, DrawData.GraphInfoYaxis.RullerAxis_Count);
                DrawData.GraphInfoYaxis.RullerAxis_Thickness = (byte)PropertySetFunc.Init_NumberCheck(ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_YASIS_RULLERAXIS_THICKNESS, DrawDataRefs, DrawData.GraphInfoYaxis.RullerAxis_Thickness);
                // The Init colour helper takes the project data, the reference list, the key and
                // the constructor's default colour, in that order.
                DrawData.GraphInfoYaxis.RullerAxis_RullerColor = PropertySetFunc.Init_ColorCheck(Pdata, DrawDataRefs, ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_YASIS_RULLERAXIS_RULLERCOLOR, DrawData.GraphInfoYaxis.RullerAxis_RullerColor);


                // This is the same constructor-dependent test as on the X axis. A background
                // already supplied by the new TrendAxisInfo is kept, and no Init fill call is made
                // for it.
                if (DrawData.GraphInfoYaxis.RullerAxis_Background == null)
                {
                    DrawData.GraphInfoYaxis.RullerAxis_Background = new FillSetting();
                    PropertySetFunc.Init_FillSetting(Pdata, DrawData.GraphInfoYaxis.RullerAxis_Background, DrawDataRefs,
                                        ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_YASIS_FILL_GROUPBOX,
                                        ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_YASIS_FILL_TYPE,
                                            ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_YASIS_FILL_SOLIDFILL,
                                            ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_YASIS_FILL_GRADIENT,
                                            ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_YASIS_FILL_PATTERN,
                                                ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_YASIS_FILL_PATTERNFORECOLOR,
                                                ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_YASIS_FILL_PATTERNBACKCOLOR,
                                            ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_YASIS_FILL_DEFAULTLIBRARY,
                                            ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_YASIS_FILL_IMAGEIMAGESTRECH,
                                            ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_YASIS_FILL_VECTORIMAGESTRECH,
                                            ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_YASIS_FILL_DEFAULTLIBESTRECH,
                                            ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_YASIS_FILL_PROJECTFIND,
                                            ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_YASIS_FILL_FIND,
                                            ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_YASIS_FILL_VECTOR_PROJECTFIND,
                                            ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_YASIS_FILL_VECTOR_FIND,
                                            ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_YASIS_FILL_GIF_PROJECTFIND,
                                            ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_YASIS_FILL_GIF_FIND,
                                            ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_YASIS_FILL_GIF_EDIT,
                                            ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_YASIS_FILL_DEFALUTLIB,
                                            ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_YASIS_FILL_PART_PROJECTFIND,
                                            ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_YASIS_FILL_PART_FIND,
                                            ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_YASIS_FILL_BASESHAPEFRAMECOLOR,
                                            ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_YASIS_FILL_BASESHAPEFLATECOLOR,
                                            ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_YASIS_FILL_BASESHAPETYPE,
                                            ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_YASIS_FILL_MASK_GROUPBOX,
                                            ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_YASIS_FILL_MASK_TYPE,
                                            ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_YASIS_FILL_MASK_PATTERN,
                                            ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_YASIS_FILL_BLINK_GROUPBOX,
                                            ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_YASIS_FILL_BLINK_USEED,
                                            ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_YASIS_FILL_BLINK_SPEED);
                }
            }

            // Only the first element of GraphicLayer.Background is processed; any further
            // FillSetting objects in the list are left as they are. The Count test needs the list
            // itself to be non-null, or it throws NullReferenceException.
            if (DrawData.GraphicLayer.Background.Count != 0)
            {
                // These are the BACK_FILL keys, without the doubled FILL of the GraphBackColor
                // keys, so the layer background and the graph background read different reference
                // entries.
                PropertySetFunc.TransFunc_FillSetting(Pdata, DrawData.GraphicLayer.Background[0], DrawDataRefs,
                                        ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_BACK_FILL_GROUPBOX,
                                        ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_BACK_FILL_TYPE,
                                            ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_BACK_FILL_SOLIDFILL,
                                            ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_BACK_FILL_GRADIENT,
                                            ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_BACK_FILL_PATTERN,
                                                ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_BACK_FILL_PATTERNFORECOLOR,
                                                ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_BACK_FILL_PATTERNBACKCOLOR,
                                            ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_BACK_FILL_DEFAULTLIBRARY,
                                            ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_BACK_FILL_IMAGEIMAGESTRECH,
                                            ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_BACK_FILL_VECTORIMAGESTRECH,
                                            ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_BACK_FILL_DEFAULTLIBESTRECH,
                                            ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_BACK_FILL_PROJECTFIND,
                                            ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_BACK_FILL_FIND,
                                            ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_BACK_FILL_VECTOR_PROJECTFIND,
                                            ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_BACK_FILL_VECTOR_FIND,
                                            ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_BACK_FILL_GIF_PROJECTFIND,
                                            ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_BACK_FILL_GIF_FIND,
                                            ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_BACK_FILL_GIF_EDIT,
                                            ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_BACK_FILL_DEFALUTLIB,
                                            ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_BACK_FILL_PART_PROJECTFIND,
                                            ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_BACK_FILL_PART_FIND,
                                            ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_BACK_FILL_BASESHAPEFRAMECOLOR,
                                            ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_BACK_FILL_BASESHAPEFLATECOLOR,
                                            ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_BACK_FILL_BASESHAPETYPE,
                                            ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_BACK_FILL_MASK_GROUPBOX,
                                            ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_BACK_FILL_MASK_TYPE,
                                            ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_BACK_FILL_MASK_PATTERN,
                                            ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_BACK_FILL_BLINK_GROUPBOX,
                                            ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_BACK_FILL_BLINK_USEED,
                                            ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_BACK_FILL_BLINK_SPEED);
            }
            else
            {
                // An empty list is replaced by a new HwCommList holding one new FillSetting,
                // rather than added to, so index 0 is sure to exist for the Init call. Any other
                // reference to the old empty list does not see the new element.
                DrawData.GraphicLayer.Background = new HwCommList<FillSetting>() { new FillSetting() };
                // The Init call receives the BACK_FILL keys in the same order as the TransFunc
                // call above. Its target is the FillSetting just placed at index 0.
                PropertySetFunc.Init_FillSetting(Pdata, DrawData.GraphicLayer.Background[0], DrawDataRefs,
                                        ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_BACK_FILL_GROUPBOX,
                                        ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_BACK_FILL_TYPE,
                                            ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_BACK_FILL_SOLIDFILL,
                                            ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_BACK_FILL_GRADIENT,
                                            ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_BACK_FILL_PATTERN,
                                                ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_BACK_FILL_PATTERNFORECOLOR,
                                                ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_BACK_FILL_PATTERNBACKCOLOR,
                                            ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_BACK_FILL_DEFAULTLIBRARY,
                                            ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_BACK_FILL_IMAGEIMAGESTRECH,
                                            ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_BACK_FILL_VECTORIMAGESTRECH,
                                            ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_BACK_FILL_DEFAULTLIBESTRECH,
                                            ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_BACK_FILL_PROJECTFIND,
                                            ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_BACK_FILL_FIND,
                                            ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_BACK_FILL_VECTOR_PROJECTFIND,
                                            ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_BACK_FILL_VECTOR_FIND,
                                            ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_BACK_FILL_GIF_PROJECTFIND,
                                            ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_BACK_FILL_GIF_FIND,
                                            ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_BACK_FILL_GIF_EDIT,
                                            ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_BACK_FILL_DEFALUTLIB,
                                            ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_BACK_FILL_PART_PROJECTFIND,
                                            ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_BACK_FILL_PART_FIND,
                                            ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_BACK_FILL_BASESHAPEFRAMECOLOR,
                                            ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_BACK_FILL_BASESHAPEFLATECOLOR,
                                            ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_BACK_FILL_BASESHAPETYPE,
                                            ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_BACK_FILL_MASK_GROUPBOX,
                                            ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_BACK_FILL_MASK_TYPE,
                                            ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_BACK_FILL_MASK_PATTERN,
                                            ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_BACK_FILL_BLINK_GROUPBOX,
                                            ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_BACK_FILL_BLINK_USEED,
                                            ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_BACK_FILL_BLINK_SPEED);
            }

            // Figure effects use eight keys: the shadow's use flag, group box, colour, distance
            // and direction, then the blink group box, use flag and speed. The TransFunc and Init
            // calls pass them in that same order.
            if (DrawData.GraphicLayer.FigureEffects != null)
            {
                // The effect helper receives the project data first, as the fill and colour
                // helpers do, and the effect object comes before the reference list.
                PropertySetFunc.TransFunc_CommonEffect(Pdata, DrawData.GraphicLayer.FigureEffects, DrawDataRefs,
                                        ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_COMMEFFECT_SHADOW_USED,
                                        ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_COMMEFFECT_SHADOW_GROUPBOX,
                                        ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_COMMEFFECT_SHADOW_COLOR,
                                        ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_COMMEFFECT_SHADOW_DISTANCE,
                                        ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_COMMEFFECT_SHADOW_DIRECT,
                                        ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_COMMEFFECT_BLINK_GROUPBOX,
                                        ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_COMMEFFECT_BLINK_USEED,
                                        ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_COMMEFFECT_BLINK_SPEED);
            }
            else
            {
                // A null effect object is replaced by a new CommonEffect before Init_CommonEffect
                // runs, so the helper always has a target.
                DrawData.GraphicLayer.FigureEffects = new CommonEffect();
                PropertySetFunc.Init_CommonEffect(Pdata, DrawData.GraphicLayer.FigureEffects, DrawDataRefs,
                                        ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_COMMEFFECT_SHADOW_USED,
                                        ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_COMMEFFECT_SHADOW_GROUPBOX,
                                        ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_COMMEFFECT_SHADOW_COLOR,
                                        ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_COMMEFFECT_SHADOW_DISTANCE,
                                        ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_COMMEFFECT_SHADOW_DIRECT,
                                        ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_COMMEFFECT_BLINK_GROUPBOX,
                                        ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_COMMEFFECT_BLINK_USEED,
                                        ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_COMMEFFECT_BLINK_SPEED);
            }
            // Common settings are handled as four groups in a fixed order: object authority,
            // interlock display, script input and script output. All four work on the same
            // DrawData.Common object and need only the reference list, not the project data.
            if (DrawData.Common != null)
            {
                // The authority group passes seven OBJECTAUTH keys. Here, unlike the fill and
                // effect helpers, the reference list comes before the target object, and the Init
                // call below keeps both that argument order and the key order.
                PropertySetFunc.TransFunc_Security_Auth(DrawDataRefs, DrawData.Common,
                                ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_OBJECTAUTH_GROUPBOX,
                                ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_OBJECTAUTH_RANK,
                                ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_OBJECTAUTH_ONLYONECHECK,
                                ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_OBJECTAUTH_USESAVEHIDE,
                                ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_OBJECTAUTH_USENOAUTHWINDOW,
                                ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_OBJECTAUTH_NOAUTHWINDOWID,
                                ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_OBJECTAUTH_NOAUTHWINDOWIDBUTTON);

                // The interlock display group passes five INTERLOCK_DISPLAY keys, starting with
                // its group box. The same five appear in the same order in the Init branch.
                PropertySetFunc.TransFunc_InterLock_Display(DrawDataRefs, DrawData.Common,
                                ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_INTERLOCK_DISPLAY_GROUPBOX,
                                ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_INTERLOCK_DISPLAY_USECONDITION,
                                ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_INTERLOCK_DISPLAY_TRANSTYPE,
                                ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_INTERLOCK_DISPLAY_BITNUMBER,
                                ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_INTERLOCK_DISPLAY_AREANUMBER);

                // Script input and script output each take just a group box key and a use key.
                PropertySetFunc.TransFunc_Script_Input(DrawDataRefs, DrawData.Common,
                                ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_SCRIPT_INPUT_GROUPBOX,
                                ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_SCRIPT_INPUT_USE);

                PropertySetFunc.TransFunc_Script_Output(DrawDataRefs, DrawData.Common,
                                ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_SCRIPT_OUTPUT_GROUPBOX,
                                ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_SCRIPT_OUTPUT_USE);
            }
            else
            {
                // A null CommonSetting is created once and passed to all four Init helpers, so
                // they all work on the same new object, in the same order as the TransFunc branch
                // above.
                DrawData.Common = new CommonSetting();
                // Init_Security_Auth takes the same seven keys as its TransFunc counterpart, with
                // the reference list ahead of the new CommonSetting.
                PropertySetFunc.Init_Security_Auth(DrawDataRefs, DrawData.Common,
                                ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_OBJECTAUTH_GROUPBOX,
                                ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_OBJECTAUTH_RANK,
                                ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_OBJECTAUTH_ONLYONECHECK,
                                ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_OBJECTAUTH_USESAVEHIDE,
                                ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_OBJECTAUTH_USENOAUTHWINDOW,
                                ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_OBJECTAUTH_NOAUTHWINDOWID,
                                ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_OBJECTAUTH_NOAUTHWINDOWIDBUTTON);

                // The interlock Init call runs after the authority group, matching the order of
                // the TransFunc branch.
                PropertySetFunc.Init_InterLock_Display(DrawDataRefs, DrawData.Common,
                                ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_INTERLOCK_DISPLAY_GROUPBOX,
                                ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_INTERLOCK_DISPLAY_USECONDITION,
                                ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_INTERLOCK_DISPLAY_TRANSTYPE,
                                ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_INTERLOCK_DISPLAY_BITNUMBER,
                                ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_INTERLOCK_DISPLAY_AREANUMBER);

                PropertySetFunc.Init_Script_Input(DrawDataRefs, DrawData.Common,
                                ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_SCRIPT_INPUT_GROUPBOX,
                                ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_SCRIPT_INPUT_USE);

                // Script output is initialised last, so the four groups of the new CommonSetting
                // are set up in the same sequence as those of an existing one.
                PropertySetFunc.Init_Script_Output(DrawDataRefs, DrawData.Common,
                                ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_SCRIPT_OUTPUT_GROUPBOX,
                                ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_SCRIPT_OUTPUT_USE);
            }
        }
    }
}
