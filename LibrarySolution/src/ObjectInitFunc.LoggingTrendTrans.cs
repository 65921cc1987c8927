/*
 * Brings a logging-trend graphic's stored settings into line with a sorted list of reference
 * entries, each found by a ReferenceFileFunc key constant. Each scalar setting is passed with its
 * key and current value to a PropertySetFunc helper, and the helper's result replaces the setting.
 * A nested settings object that exists goes through the TransFunc_ helpers. A null one is first
 * created with defaults and then goes through the matching Init_ helpers. The address and
 * reference-line lists are cut from the end to a count read from a reference entry's Default text
 * before their remaining entries are checked.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Controls;
using sydetro.Wpf;
using sydetro;
using sydetro.Type;
using System.Windows;
using System.Windows.Media.Animation;
using sydetro.Base;
using System.Security.Policy;
using System.Windows.Media.Media3D;

namespace LibrarySolution
{
    public static partial class ObjectInitFunc
    {
        /// <summary>
        /// DrawData is taken by ref and changed in place: its fields are overwritten and null
        /// sub-objects are replaced, so the caller sees every change on return. The method itself
        /// only reads DrawDataRefs, passing it to the helpers and to GetRefInfo. Pdata goes only to
        /// the color, fill and effect helpers.
        /// </summary>
        public static void Trans_GraphicLoggingTrend(ProjectData Pdata, SortedList<string, ReferenceStruct> DrawDataRefs, ref GraphicLoggingTrend DrawData)
        {
            // Each enum is passed to the helper as its integer value, and the returned integer is
            // cast back. A C# enum cast does not check membership, so an integer that names no
            // member of NumberDataType would still be stored as it is.
            DrawData.AddressDataType = (NumberDataType)PropertySetFunc.TransFunc_EnumCheck(ReferenceFileFunc.GRAPHICLOGGINGTREND_ADDRESS_DATATYPE, DrawDataRefs, DrawData.AddressDataType.ToInteger());
            DrawData.DataDisplayOrder = (LoggingTrendDisplayOrder)PropertySetFunc.TransFunc_EnumCheck(ReferenceFileFunc.GRAPHICLOGGINGTREND_DATADISPLAYORDER, DrawDataRefs, DrawData.DataDisplayOrder.ToInteger());
            // DataDisplayOrder and DisplayCondition make the same round trip with their own keys;
            // none of these three calls reads another's result.
            DrawData.DisplayCondition = (LoggingTrendDisplayCondition)PropertySetFunc.TransFunc_EnumCheck(ReferenceFileFunc.GRAPHICLOGGINGTREND_DISPLAYCONDITION, DrawDataRefs, DrawData.DisplayCondition.ToInteger());

            // MinData, MaxData, WarningUp, WarningDown and DataDisplayCount share one shape. An
            // existing NumberData has its value type and static value checked with the TransFunc_
            // helpers. A null one is replaced by a new NumberData with fixed defaults and checked
            // with the Init_ variants instead.
            if (DrawData.MinData != null)
            {
                // The value type is resolved before the static value because the next line's test
                // reads the result. If the helper returns Fixed, the static value is checked in
                // this same pass. If it returns anything else, the stored StaticValue is left
                // untouched rather than cleared.
                DrawData.MinData.ValueType = (NumberValueType)PropertySetFunc.TransFunc_EnumCheck(ReferenceFileFunc.GRAPHICLOGGINGTREND_MINDATA_VALUETYPE, DrawDataRefs, DrawData.MinData.ValueType.ToInteger());
                // The existing object's own StaticValueType is passed, so the bytes are checked
                // against the type they were stored with and not against the Tint default given to
                // new objects below.
                if (DrawData.MinData.ValueType == NumberValueType.Fixed) DrawData.MinData.StaticValue = PropertySetFunc.TransFunc_NumberCheckBytes(ReferenceFileFunc.GRAPHICLOGGINGTREND_MINDATA_VALUETYPE_STATICVALUE, DrawDataRefs, DrawData.MinData.StaticValue, DrawData.MinData.StaticValueType);
            }
            else
            {
                // A new NumberData gets UseValue true, a Tint static type and Decimal number
                // format before any check. ValueType and StaticValue are not set here, so the
                // current values passed to the Init_ helpers are whatever the NumberData
                // constructor leaves in them.
                DrawData.MinData = new NumberData();
                DrawData.MinData.UseValue = true;
                DrawData.MinData.StaticValueType = ByteDataType.Tint;
                DrawData.MinData.NumberDataType = NumberDataType.Decimal;

                DrawData.MinData.ValueType = (NumberValueType)PropertySetFunc.Init_EnumCheck(ReferenceFileFunc.GRAPHICLOGGINGTREND_MINDATA_VALUETYPE, DrawDataRefs, DrawData.MinData.ValueType.ToInteger());
                // ByteDataType.Tint is passed as a literal and matches the StaticValueType set
                // above. If either default changes, the other must change with it, or the bytes
                // are checked against a different type than the one stored on the object.
                if (DrawData.MinData.ValueType == NumberValueType.Fixed) DrawData.MinData.StaticValue = PropertySetFunc.Init_NumberCheckBytes(ReferenceFileFunc.GRAPHICLOGGINGTREND_MINDATA_VALUETYPE_STATICVALUE, DrawDataRefs, DrawData.MinData.StaticValue, ByteDataType.Tint);
            }
            // MaxData goes through the same steps as MinData with the MAXDATA keys. The two are
            // handled on their own, so nothing here compares MinData with MaxData or keeps one
            // below the other.
            if (DrawData.MaxData != null)
            {
                DrawData.MaxData.ValueType = (NumberValueType)PropertySetFunc.TransFunc_EnumCheck(ReferenceFileFunc.GRAPHICLOGGINGTREND_MAXDATA_VALUETYPE, DrawDataRefs, DrawData.MaxData.ValueType.ToInteger());
                if (DrawData.MaxData.ValueType == NumberValueType.Fixed) DrawData.MaxData.StaticValue = PropertySetFunc.TransFunc_NumberCheckBytes(ReferenceFileFunc.GRAPHICLOGGINGTREND_MAXDATA_VALUETYPE_STATICVALUE, DrawDataRefs, DrawData.MaxData.StaticValue, DrawData.MaxData.StaticValueType);
            }
            else
            {
                // A missing MaxData gets the same three defaults as a missing MinData.
                DrawData.MaxData = new NumberData();
                DrawData.MaxData.UseValue = true;
                DrawData.MaxData.StaticValueType = ByteDataType.Tint;
                DrawData.MaxData.NumberDataType = NumberDataType.Decimal;

                DrawData.MaxData.ValueType = (NumberValueType)PropertySetFunc.Init_EnumCheck(ReferenceFileFunc.GRAPHICLOGGINGTREND_MAXDATA_VALUETYPE, DrawDataRefs, DrawData.MaxData.ValueType.ToInteger());
                if (DrawData.MaxData.ValueType == NumberValueType.Fixed) DrawData.MaxData.StaticValue = PropertySetFunc.Init_NumberCheckBytes(ReferenceFileFunc.GRAPHICLOGGINGTREND_MAXDATA_VALUETYPE_STATICVALUE, DrawDataRefs, DrawData.MaxData.StaticValue, ByteDataType.Tint);
            }
            // UseWarring is checked on its own key, apart from the WarningUp and WarningDown
            // objects below. Both warning objects are created and checked whatever value the flag
            // ends up with.
            DrawData.UseWarring = PropertySetFunc.TransFunc_BoolCheck(ReferenceFileFunc.GRAPHICLOGGINGTREND_WARRING_USEWARRING, DrawDataRefs, DrawData.UseWarring);
            // WarningUp repeats the MinData pattern with the WARRING_WARNINGUP keys, including the
            // same defaults when it is null.
            if (DrawData.WarningUp != null)
            {
                DrawData.WarningUp.ValueType = (NumberValueType)PropertySetFunc.TransFunc_EnumCheck(ReferenceFileFunc.GRAPHICLOGGINGTREND_WARRING_WARNINGUP_VALUETYPE, DrawDataRefs, DrawData.WarningUp.ValueType.ToInteger());
                if (DrawData.WarningUp.ValueType == NumberValueType.Fixed) DrawData.WarningUp.StaticValue = PropertySetFunc.TransFunc_NumberCheckBytes(ReferenceFileFunc.GRAPHICLOGGINGTREND_WARRING_WARNINGUP_VALUETYPE_STATICVALUE, DrawDataRefs, DrawData.WarningUp.StaticValue, DrawData.WarningUp.StaticValueType);
            }
            else
            {
                // Same defaults as MinData: UseValue on, Tint static type, Decimal format.
                DrawData.WarningUp = new NumberData();
                DrawData.WarningUp.UseValue = true;
                DrawData.WarningUp.StaticValueType = ByteDataType.Tint;
                DrawData.WarningUp.NumberDataType = NumberDataType.Decimal;

                DrawData.WarningUp.ValueType = (NumberValueType)PropertySetFunc.Init_EnumCheck(ReferenceFileFunc.GRAPHICLOGGINGTREND_WARRING_WARNINGUP_VALUETYPE, DrawDataRefs, DrawData.WarningUp.ValueType.ToInteger());
                if (DrawData.WarningUp.ValueType == NumberValueType.Fixed) DrawData.WarningUp.StaticValue = PropertySetFunc.Init_NumberCheckBytes(ReferenceFileFunc.GRAPHICLOGGINGTREND_WARRING_WARNINGUP_VALUETYPE_STATICVALUE, DrawDataRefs, DrawData.WarningUp.StaticValue, ByteDataType.Tint);
            }
            // WarningDown mirrors WarningUp with the WARRING_WARNINGDOWN keys; the two objects do
            // not affect each other.
            if (DrawData.WarningDown != null)
            {
                DrawData.WarningDown.ValueType = (NumberValueType)PropertySetFunc.TransFunc_EnumCheck(ReferenceFileFunc.GRAPHICLOGGINGTREND_WARRING_WARNINGDOWN_VALUETYPE, DrawDataRefs, DrawData.WarningDown.ValueType.ToInteger());
                if (DrawData.WarningDown.ValueType == NumberValueType.Fixed) DrawData.WarningDown.StaticValue = PropertySetFunc.TransFunc_NumberCheckBytes(ReferenceFileFunc.GRAPHICLOGGINGTREND_WARRING_WARNINGDOWN_VALUETYPE_STATICVALUE, DrawDataRefs, DrawData.WarningDown.StaticValue, DrawData.WarningDown.StaticValueType);
            }
            else
            {
                DrawData.WarningDown = new NumberData();
                DrawData.WarningDown.UseValue = true;
                DrawData.WarningDown.StaticValueType = ByteDataType.Tint;
                DrawData.WarningDown.NumberDataType = NumberDataType.Decimal;

                DrawData.WarningDown.ValueType = (NumberValueType)PropertySetFunc.Init_EnumCheck(ReferenceFileFunc.GRAPHICLOGGINGTREND_WARRING_WARNINGDOWN_VALUETYPE, DrawDataRefs, DrawData.WarningDown.ValueType.ToInteger());
                // As for the other new NumberData objects, the static value is checked as Tint
                // only when the resolved value type is Fixed.
                if (DrawData.WarningDown.ValueType == NumberValueType.Fixed) DrawData.WarningDown.StaticValue = PropertySetFunc.Init_NumberCheckBytes(ReferenceFileFunc.GRAPHICLOGGINGTREND_WARRING_WARNINGDOWN_VALUETYPE_STATICVALUE, DrawDataRefs, DrawData.WarningDown.StaticValue, ByteDataType.Tint);
            }
            // AddressInfos is read without a null check, so it must be a non-null list here. When
            // it is empty, the whole block is skipped: no trimming, no per-address checks, and no
            // entries are added.
            if (DrawData.AddressInfos.Count != 0)
            {
                // The limit comes from the Default text of the DEVICEMAXCOUNTER entry. When
                // GetRefInfo returns null, or the text is empty or not a number, the list keeps
                // its current length.
                var DrawInfoLine = ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICLOGGINGTREND_DEVICEMAXCOUNTER);
                if (DrawInfoLine != null)
                {
                    if (!DrawInfoLine.Default.IsNullOrEmpty())
                    {
                        // Only text that isNumber accepts is parsed with ToInteger; anything else
                        // leaves the list untouched, with no error.
                        if (DrawInfoLine.Default.isNumber())
                        {
                            var ParseValue = DrawInfoLine.Default.ToInteger();
                            // Only a limit below the current count changes the list. A limit equal
                            // to or above it leaves the list as it is, because this code never
                            // adds entries to reach it.
                            if (ParseValue != DrawData.AddressInfos.Count)
                            {
                                if (ParseValue < DrawData.AddressInfos.Count)
                                {
                                    // Example: with five addresses and a Default of "3", CutItems
                                    // = |5 - 3| = 2, so the entries at indices 4 and 3 are removed
                                    // and the first three remain.
                                    var CutItems = Math.Abs(DrawData.AddressInfos.Count - ParseValue);
                                    for (int i = 0; i < CutItems; i++)
                                    {
                                        // This guard ends the loop once the list is empty. Take a
                                        // parsed limit of -2 with three addresses: CutItems is 5,
                                        // so after three removals the loop breaks instead of
                                        // calling RemoveAt(-1).
                                        if (DrawData.AddressInfos.Count == 0) break;
                                        // Removing from the end keeps the remaining entries at
                                        // their original indices and in their original order.
                                        DrawData.AddressInfos.RemoveAt(DrawData.AddressInfos.Count - 1);
                                    }
                                }
                            }
                        }
                    }
                }

                // Count is tested again because the trim can empty the list, for example with a
                // limit of 0; the loop below would not run in that case either.
                if (DrawData.AddressInfos.Count != 0)
                {
                    // Each address is checked against the same DEVICE_ keys. The index is not part
                    // of any key, so all entries are measured against one shared set of reference
                    // entries, not one set per position.
                    for (int i = 0; i < DrawData.AddressInfos.Count; i++)
                    {
                        var Address = DrawData.AddressInfos[i];
                        // The dash uses the GraphicRealTrendLineType round trip, the same enum
                        // type used later for reference lines and the cursor.
                        Address.LineDash = (GraphicRealTrendLineType)PropertySetFunc.TransFunc_EnumCheck(ReferenceFileFunc.GRAPHICLOGGINGTREND_DEVICE_LINEDASH, DrawDataRefs, Address.LineDash.ToInteger());
                        // The three colors go through TransFunc_ColorCheck, which also takes
                        // Pdata; line, warning-up and warning-down colors each have their own key.
                        Address.LineColor = PropertySetFunc.TransFunc_ColorCheck(Pdata, DrawDataRefs, ReferenceFileFunc.GRAPHICLOGGINGTREND_DEVICE_LINECOLOR, Address.LineColor);
                        Address.WarningUpColor = PropertySetFunc.TransFunc_ColorCheck(Pdata, DrawDataRefs, ReferenceFileFunc.GRAPHICLOGGINGTREND_DEVICE_WARNINGUPCOLOR, Address.WarningUpColor);
                        Address.WarningDownColor = PropertySetFunc.TransFunc_ColorCheck(Pdata, DrawDataRefs, ReferenceFileFunc.GRAPHICLOGGINGTREND_DEVICE_WARNINGDOWNCOLOR, Address.WarningDownColor);
                    }
                }
            }


            // DataStartLocation and DataMoveCounter have no nested object, so they are always
            // checked with the TransFunc_ helpers and never with the Init_ ones.
            DrawData.DataStartLocation = (TrendStartLocation)PropertySetFunc.TransFunc_EnumCheck(ReferenceFileFunc.GRAPHICLOGGINGTREND_DATASTARTLOCATION, DrawDataRefs, DrawData.DataStartLocation.ToInteger());
            // The helper's result is cast to uint. It must already lie in the unsigned range for
            // the stored counter to equal what the helper returned.
            DrawData.DataMoveCounter = (uint)PropertySetFunc.TransFunc_NumberCheck(ReferenceFileFunc.GRAPHICLOGGINGTREND_DATAMOVECOUNTER, DrawDataRefs, DrawData.DataMoveCounter);
            // GraphBackColor uses the BACK_FILL_FILL_ keys. These are a separate key set from the
            // BACK_FILL_ keys used for the layer background further down, so the two fills are
            // looked up independently.
            if (DrawData.GraphBackColor != null)
            {
                // The thirty key arguments are positional and must stay in the order the helper's
                // parameters expect. Swapping two of them would check a fill part against the
                // wrong reference entry with no compile error if both constants share a type.
                PropertySetFunc.TransFunc_FillSetting(Pdata, DrawData.GraphBackColor, DrawDataRefs,
                    ReferenceFileFunc.GRAPHICLOGGINGTREND_BACK_FILL_FILL_GROUPBOX,
                    ReferenceFileFunc.GRAPHICLOGGINGTREND_BACK_FILL_FILL_TYPE,
                    ReferenceFileFunc.GRAPHICLOGGINGTREND_BACK_FILL_FILL_SOLIDFILL,
                    ReferenceFileFunc.GRAPHICLOGGINGTREND_BACK_FILL_FILL_GRADIENT,
                    ReferenceFileFunc.GRAPHICLOGGINGTREND_BACK_FILL_FILL_PATTERN,
                    ReferenceFileFunc.GRAPHICLOGGINGTREND_BACK_FILL_FILL_PATTERNFORECOLOR,
                    ReferenceFileFunc.GRAPHICLOGGINGTREND_BACK_FILL_FILL_PATTERNBACKCOLOR,
                    ReferenceFileFunc.GRAPHICLOGGINGTREND_BACK_FILL_FILL_DEFAULTLIBRARY,
                    ReferenceFileFunc.GRAPHICLOGGINGTREND_BACK_FILL_FILL_IMAGEIMAGESTRECH,
                    ReferenceFileFunc.GRAPHICLOGGINGTREND_BACK_FILL_FILL_VECTORIMAGESTRECH,
                    ReferenceFileFunc.GRAPHICLOGGINGTREND_BACK_FILL_FILL_DEFAULTLIBESTRECH,
                    ReferenceFileFunc.GRAPHICLOGGINGTREND_BACK_FILL_FILL_PROJECTFIND,
                    ReferenceFileFunc.GRAPHICLOGGINGTREND_BACK_FILL_FILL_FIND,
                    ReferenceFileFunc.GRAPHICLOGGINGTREND_BACK_FILL_FILL_VECTOR_PROJECTFIND,
                    ReferenceFileFunc.GRAPHICLOGGINGTREND_BACK_FILL_FILL_VECTOR_FIND,
                    ReferenceFileFunc.GRAPHICLOGGINGTREND_BACK_FILL_FILL_GIF_PROJECTFIND,
                    ReferenceFileFunc.GRAPHICLOGGINGTREND_BACK_FILL_FILL_GIF_FIND,
                    ReferenceFileFunc.GRAPHICLOGGINGTREND_BACK_FILL_FILL_GIF_EDIT,
                    ReferenceFileFunc.GRAPHICLOGGINGTREND_BACK_FILL_FILL_DEFALUTLIB,
                    ReferenceFileFunc.GRAPHICLOGGINGTREND_BACK_FILL_FILL_PART_PROJECTFIND,
                    ReferenceFileFunc.GRAPHICLOGGINGTREND_BACK_FILL_FILL_PART_FIND,
                    ReferenceFileFunc.GRAPHICLOGGINGTREND_BACK_FILL_FILL_BASESHAPEFRAMECOLOR,
                    ReferenceFileFunc.GRAPHICLOGGINGTREND_BACK_FILL_FILL_BASESHAPEFLATECOLOR,
                    ReferenceFileFunc.GRAPHICLOGGINGTREND_BACK_FILL_FILL_BASESHAPETYPE,
                    ReferenceFileFunc.GRAPHICLOGGINGTREND_BACK_FILL_FILL_MASK_GROUPBOX,
                    ReferenceFileFunc.GRAPHICLOGGINGTREND_BACK_FILL_FILL_MASK_TYPE,
                    ReferenceFileFunc.GRAPHICLOGGINGTREND_BACK_FILL_FILL_MASK_PATTERN,
                    ReferenceFileFunc.GRAPHICLOGGINGTREND_BACK_FILL_FILL_BLINK_GROUPBOX,
                    ReferenceFileFunc.GRAPHICLOGGINGTREND_BACK_FILL_FILL_BLINK_USEED,
                    ReferenceFileFunc.GRAPHICLOGGINGTREND_BACK_FILL_FILL_BLINK_SPEED);
            }
            else
            {
                // A null background fill is replaced by a new FillSetting before Init_FillSetting
                // runs, so the helper is never handed null; it gets the same thirty keys in the
                // same order.
                DrawData.GraphBackColor = new FillSetting();
                PropertySetFunc.Init_FillSetting(Pdata, DrawData.GraphBackColor, DrawDataRefs,
                    ReferenceFileFunc.GRAPHICLOGGINGTREND_BACK_FILL_FILL_GROUPBOX,
                    ReferenceFileFunc.GRAPHICLOGGINGTREND_BACK_FILL_FILL_TYPE,
                    ReferenceFileFunc.GRAPHICLOGGINGTREND_BACK_FILL_FILL_SOLIDFILL,
                    ReferenceFileFunc.GRAPHICLOGGINGTREND_BACK_FILL_FILL_GRADIENT,
                    ReferenceFileFunc.GRAPHICLOGGINGTREND_BACK_FILL_FILL_PATTERN,
                    ReferenceFileFunc.GRAPHICLOGGINGTREND_BACK_FILL_FILL_PATTERNFORECOLOR,
                    ReferenceFileFunc.GRAPHICLOGGINGTREND_BACK_FILL_FILL_PATTERNBACKCOLOR,
                    ReferenceFileFunc.GRAPHICLOGGINGTREND_BACK_FILL_FILL_DEFAULTLIBRARY,
                    ReferenceFileFunc.GRAPHICLOGGINGTREND_BACK_FILL_FILL_IMAGEIMAGESTRECH,
                    ReferenceFileFunc.GRAPHICLOGGINGTREND_BACK_FILL_FILL_VECTORIMAGESTRECH,
                    ReferenceFileFunc.GRAPHICLOGGINGTREND_BACK_FILL_FILL_DEFAULTLIBESTRECH,
                    ReferenceFileFunc.GRAPHICLOGGINGTREND_BACK_FILL_FILL_PROJECTFIND,
                    ReferenceFileFunc.GRAPHICLOGGINGTREND_BACK_FILL_FILL_FIND,
                    ReferenceFileFunc.GRAPHICLOGGINGTREND_BACK_FILL_FILL_VECTOR_PROJECTFIND,
                    ReferenceFileFunc.GRAPHICLOGGINGTREND_BACK_FILL_FILL_VECTOR_FIND,
                    ReferenceFileFunc.GRAPHICLOGGINGTREND_BACK_FILL_FILL_GIF_PROJECTFIND,
                    ReferenceFileFunc.GRAPHICLOGGINGTREND_BACK_FILL_FILL_GIF_FIND,
                    ReferenceFileFunc.GRAPHICLOGGINGTREND_BACK_FILL_FILL_GIF_EDIT,
                    ReferenceFileFunc.GRAPHICLOGGINGTREND_BACK_FILL_FILL_DEFALUTLIB,
                    ReferenceFileFunc.GRAPHICLOGGINGTREND_BACK_FILL_FILL_PART_PROJECTFIND,
                    ReferenceFileFunc.GRAPHICLOGGINGTREND_BACK_FILL_FILL_PART_FIND,
                    ReferenceFileFunc.GRAPHICLOGGINGTREND_BACK_FILL_FILL_BASESHAPEFRAMECOLOR,
                    ReferenceFileFunc.GRAPHICLOGGINGTREND_BACK_FILL_FILL_BASESHAPEFLATECOLOR,
                    ReferenceFileFunc.GRAPHICLOGGINGTREND_BACK_FILL_FILL_BASESHAPETYPE,
                    ReferenceFileFunc.GRAPHICLOGGINGTREND_BACK_FILL_FILL_MASK_GROUPBOX,
                    ReferenceFileFunc.GRAPHICLOGGINGTREND_BACK_FILL_FILL_MASK_TYPE,
                    ReferenceFileFunc.GRAPHICLOGGINGTREND_BACK_FILL_FILL_MASK_PATTERN,
                    ReferenceFileFunc.GRAPHICLOGGINGTREND_BACK_FILL_FILL_BLINK_GROUPBOX,
                    ReferenceFileFunc.GRAPHICLOGGINGTREND_BACK_FILL_FILL_BLINK_USEED,
                    ReferenceFileFunc.GRAPHICLOGGINGTREND_BACK_FILL_FILL_BLINK_SPEED);
            }
            // DataDisplayCount follows the MinData pattern with the DATADISPLAYCOUNT keys.
            if (DrawData.DataDisplayCount != null)
            {
                DrawData.DataDisplayCount.ValueType = (NumberValueType)PropertySetFunc.TransFunc_EnumCheck(ReferenceFileFunc.GRAPHICLOGGINGTREND_DATADISPLAYCOUNT_VALUETYPE, DrawDataRefs, DrawData.DataDisplayCount.ValueType.ToInteger());
                if (DrawData.DataDisplayCount.ValueType == NumberValueType.Fixed) DrawData.DataDisplayCount.StaticValue = PropertySetFunc.TransFunc_NumberCheckBytes(ReferenceFileFunc.GRAPHICLOGGINGTREND_DATADISPLAYCOUNT_VALUETYPE_STATICVALUE, DrawDataRefs, DrawData.DataDisplayCount.StaticValue, DrawData.DataDisplayCount.StaticValueType);
            }
            else
            {
                // Unlike the min, max and warning defaults, a new DataDisplayCount only gets a
                // Tint static type. UseValue and NumberDataType stay at whatever the NumberData
                // constructor sets.
                DrawData.DataDisplayCount = new NumberData();
                DrawData.DataDisplayCount.StaticValueType = ByteDataType.Tint;

                DrawData.DataDisplayCount.ValueType = (NumberValueType)PropertySetFunc.Init_EnumCheck(ReferenceFileFunc.GRAPHICLOGGINGTREND_DATADISPLAYCOUNT_VALUETYPE, DrawDataRefs, DrawData.DataDisplayCount.ValueType.ToInteger());
                if (DrawData.DataDisplayCount.ValueType == NumberValueType.Fixed) DrawData.DataDisplayCount.StaticValue = PropertySetFunc.Init_NumberCheckBytes(ReferenceFileFunc.GRAPHICLOGGINGTREND_DATADISPLAYCOUNT_VALUETYPE_STATICVALUE, DrawDataRefs, DrawData.DataDisplayCount.StaticValue, ByteDataType.Tint);
            }



            // An existing X-axis object has each ruler setting checked with the TransFunc_
            // helpers. A null one is replaced by a new TrendAxisInfo whose settings all go through
            // the Init_ helpers.
            if (DrawData.GraphInfoXaxis != null)
            {
                DrawData.GraphInfoXaxis.RullerAxis_UseRuller = PropertySetFunc.TransFunc_BoolCheck(ReferenceFileFunc.GRAPHICLOGGINGTREND_XASIS_RULLERAXIS_USERULLER, DrawDataRefs, DrawData.GraphInfoXaxis.RullerAxis_UseRuller);
                // Rate, margin, count and thickness are narrowed to byte, so each helper result
                // must already lie between 0 and 255 for the stored value to match it.
                DrawData.GraphInfoXaxis.RullerAxis_Rate = (byte)PropertySetFunc.TransFunc_NumberCheck(ReferenceFileFunc.GRAPHICLOGGINGTREND_XASIS_RULLERAXIS_RATE, DrawDataRefs, DrawData.GraphInfoXaxis.RullerAxis_Rate);
                DrawData.GraphInfoXaxis.RullerAxis_Margin = (byte)PropertySetFunc.TransFunc_NumberCheck(ReferenceFileFunc.GRAPHICLOGGINGTREND_XASIS_RULLERAXIS_MARGIN, DrawDataRefs, DrawData.GraphInfoXaxis.RullerAxis_Margin);
                // AxisTop is a field of DrawData, not of the axis object, yet it is checked inside
                // this branch. Whether it goes through TransFunc_EnumCheck or Init_EnumCheck
                // therefore depends on whether GraphInfoXaxis existed, not on AxisTop itself.
                DrawData.AxisTop = (TrendXaxisDirect)PropertySetFunc.TransFunc_EnumCheck(ReferenceFileFunc.GRAPHICLOGGINGTREND_XASIS_AXISTOP, DrawDataRefs, DrawData.AxisTop.ToInteger());
                DrawData.GraphInfoXaxis.RullerAxis_Count = (byte)PropertySetFunc.TransFunc_NumberCheck(ReferenceFileFunc.GRAPHICLOGGINGTREND_XASIS_RULLERAXIS_COUNT, DrawDataRefs, DrawData.GraphInfoXaxis.RullerAxis_Count);
                DrawData.GraphInfoXaxis.RullerAxis_Thickness = (byte)PropertySetFunc.TransFunc_NumberCheck(ReferenceFileFunc.GRAPHICLOGGINGTREND_XASIS_RULLERAXIS_THICKNESS, DrawDataRefs, DrawData.GraphInfoXaxis.RullerAxis_Thickness);
                DrawData.GraphInfoXaxis.RullerAxis_RullerColor = PropertySetFunc.TransFunc_ColorCheck(Pdata, DrawDataRefs, ReferenceFileFunc.GRAPHICLOGGINGTREND_XASIS_RULLERAXIS_RULLERCOLOR, DrawData.GraphInfoXaxis.RullerAxis_RullerColor);
                // An existing axis can still lack a background. That case gets a new FillSetting
                // and the Init_ fill helper, while the other ruler settings of the same axis went
                // through TransFunc_.
                if (DrawData.GraphInfoXaxis.RullerAxis_Background != null)
                {
                    PropertySetFunc.TransFunc_FillSetting(Pdata, DrawData.GraphInfoXaxis.RullerAxis_Background, DrawDataRefs,
                       ReferenceFileFunc.GRAPHICLOGGINGTREND_XASIS_FILL_GROUPBOX,
                       ReferenceFileFunc.GRAPHICLOGGINGTREND_XASIS_FILL_TYPE,
                       ReferenceFileFunc.GRAPHICLOGGINGTREND_XASIS_FILL_SOLIDFILL,
                       ReferenceFileFunc.GRAPHICLOGGINGTREND_XASIS_FILL_GRADIENT,
                       ReferenceFileFunc.GRAPHICLOGGINGTREND_XASIS_FILL_PATTERN,
                       ReferenceFileFunc.GRAPHICLOGGINGTREND_XASIS_FILL_PATTERNFORECOLOR,
                       ReferenceFileFunc.GRAPHICLOGGINGTREND_XASIS_FILL_PATTERNBACKCOLOR,
                       ReferenceFileFunc.GRAPHICLOGGINGTREND_XASIS_FILL_DEFAULTLIBRARY,
                       ReferenceFileFunc.GRAPHICLOGGINGTREND_XASIS_FILL_IMAGEIMAGESTRECH,
                       ReferenceFileFunc.GRAPHICLOGGINGTREND_XASIS_FILL_VECTORIMAGESTRECH,
                       ReferenceFileFunc.GRAPHICLOGGINGTREND_XASIS_FILL_DEFAULTLIBESTRECH,
                       ReferenceFileFunc.GRAPHICLOGGINGTREND_XASIS_FILL_PROJECTFIND,
                       ReferenceFileFunc.GRAPHICLOGGINGTREND_XASIS_FILL_FIND,
                       ReferenceFileFunc.GRAPHICLOGGINGTREND_XASIS_FILL_VECTOR_PROJECTFIND,
                       ReferenceFileFunc.GRAPHICLOGGINGTREND_XASIS_FILL_VECTOR_FIND,
                       ReferenceFileFunc.GRAPHICLOGGINGTREND_XASIS_FILL_GIF_PROJECTFIND,
                       ReferenceFileFunc.GRAPHICLOGGINGTREND_XASIS_FILL_GIF_FIND,
                       ReferenceFileFunc.GRAPHICLOGGINGTREND_XASIS_FILL_GIF_EDIT,
                       ReferenceFileFunc.GRAPHICLOGGINGTREND_XASIS_FILL_DEFALUTLIB,
                       ReferenceFileFunc.GRAPHICLOGGINGTREND_XASIS_FILL_PART_PROJECTFIND,
                       ReferenceFileFunc.GRAPHICLOGGINGTREND_XASIS_FILL_PART_FIND,
                       ReferenceFileFunc.GRAPHICLOGGINGTREND_XASIS_FILL_BASESHAPEFRAMECOLOR,
                       ReferenceFileFunc.GRAPHICLOGGINGTREND_XASIS_FILL_BASESHAPEFLATECOLOR,
                       ReferenceFileFunc.GRAPHICLOGGINGTREND_XASIS_FILL_BASESHAPETYPE,
                       ReferenceFileFunc.GRAPHICLOGGINGTREND_XASIS_FILL_MASK_GROUPBOX,
                       ReferenceFileFunc.GRAPHICLOGGINGTREND_XASIS_FILL_MASK_TYPE,
                       ReferenceFileFunc.GRAPHICLOGGINGTREND_XASIS_FILL_MASK_PATTERN,
                       ReferenceFileFunc.GRAPHICLOGGINGTREND_XASIS_FILL_BLINK_GROUPBOX,
                       ReferenceFileFunc.GRAPHICLOGGINGTREND_XASIS_FILL_BLINK_USEED,
                       ReferenceFileFunc.GRAPHICLOGGINGTREND_XASIS_FILL_BLINK_SPEED);
                }
                else
                {
                    DrawData.GraphInfoXaxis.RullerAxis_Background = new FillSetting();
                    PropertySetFunc.Init_FillSetting(Pdata, DrawData.GraphInfoXaxis.RullerAxis_Background, DrawDataRefs,
                        ReferenceFileFunc.GRAPHICLOGGINGTREND_XASIS_FILL_GROUPBOX,
                        ReferenceFileFunc.GRAPHICLOGGINGTREND_XASIS_FILL_TYPE,
                        ReferenceFileFunc.GRAPHICLOGGINGTREND_XASIS_FILL_SOLIDFILL,
                        ReferenceFileFunc.GRAPHICLOGGINGTREND_XASIS_FILL_GRADIENT,
                        ReferenceFileFunc.GRAPHICLOGGINGTREND_XASIS_FILL_PATTERN,
                        ReferenceFileFunc.GRAPHICLOGGINGTREND_XASIS_FILL_PATTERNFORECOLOR,
                        ReferenceFileFunc.GRAPHICLOGGINGTREND_XASIS_FILL_PATTERNBACKCOLOR,
                        ReferenceFileFunc.GRAPHICLOGGINGTREND_XASIS_FILL_DEFAULTLIBRARY,
                        ReferenceFileFunc.GRAPHICLOGGINGTREND_XASIS_FILL_IMAGEIMAGESTRECH,
                        ReferenceFileFunc.GRAPHICLOGGINGTREND_XASIS_FILL_VECTORIMAGESTRECH,
                        ReferenceFileFunc.GRAPHICLOGGINGTREND_XASIS_FILL_DEFAULTLIBESTRECH,
                        ReferenceFileFunc.GRAPHICLOGGINGTREND_XASIS_FILL_PROJECTFIND,
                        ReferenceFileFunc.GRAPHICLOGGINGTREND_XASIS_FILL_FIND,
                        ReferenceFileFunc.GRAPHICLOGGINGTREND_XASIS_FILL_VECTOR_PROJECTFIND,
                        ReferenceFileFunc.GRAPHICLOGGINGTREND_XASIS_FILL_VECTOR_FIND,
                        ReferenceFileFunc.GRAPHICLOGGINGTREND_XASIS_FILL_GIF_PROJECTFIND,
                        ReferenceFileFunc.GRAPHICLOGGINGTREND_XASIS_FILL_GIF_FIND,
                        ReferenceFileFunc.GRAPHICLOGGINGTREND_XASIS_FILL_GIF_EDIT,
                        ReferenceFileFunc.GRAPHICLOGGINGTREND_XASIS_FILL_DEFALUTLIB,
                        ReferenceFileFunc.GRAPHICLOGGINGTREND_XASIS_FILL_PART_PROJECTFIND,
                        ReferenceFileFunc.GRAPHICLOGGINGTREND_XASIS_FILL_PART_FIND,
                        ReferenceFileFunc.GRAPHICLOGGINGTREND_XASIS_FILL_BASESHAPEFRAMECOLOR,
                        ReferenceFileFunc.GRAPHICLOGGINGTREND_XASIS_FILL_BASESHAPEFLATECOLOR,
                        ReferenceFileFunc.GRAPHICLOGGINGTREND_XASIS_FILL_BASESHAPETYPE,
                        ReferenceFileFunc.GRAPHICLOGGINGTREND_XASIS_FILL_MASK_GROUPBOX,
                        ReferenceFileFunc.GRAPHICLOGGINGTREND_XASIS_FILL_MASK_TYPE,
                        ReferenceFileFunc.GRAPHICLOGGINGTREND_XASIS_FILL_MASK_PATTERN,
                        ReferenceFileFunc.GRAPHICLOGGINGTREND_XASIS_FILL_BLINK_GROUPBOX,
                        ReferenceFileFunc.GRAPHICLOGGINGTREND_XASIS_FILL_BLINK_USEED,
                        ReferenceFileFunc.GRAPHICLOGGINGTREND_XASIS_FILL_BLINK_SPEED);
                }
            }
            else
            {
                // A new TrendAxisInfo starts from its constructor's values, and those are the
                // current values passed to each Init_ call below.
                DrawData.GraphInfoXaxis = new TrendAxisInfo();
                DrawData.GraphInfoXaxis.RullerAxis_UseRuller = PropertySetFunc.Init_BoolCheck(ReferenceFileFunc.GRAPHICLOGGINGTREND_XASIS_RULLERAXIS_USERULLER, DrawDataRefs, DrawData.GraphInfoXaxis.RullerAxis_UseRuller);
                DrawData.GraphInfoXaxis.RullerAxis_Rate = (byte)PropertySetFunc.Init_NumberCheck(ReferenceFileFunc.GRAPHICLOGGINGTREND_XASIS_RULLERAXIS_RATE, DrawDataRefs, DrawData.GraphInfoXaxis.RullerAxis_Rate);
                DrawData.GraphInfoXaxis.RullerAxis_Margin = (byte)PropertySetFunc.Init_NumberCheck(ReferenceFileFunc.GRAPHICLOGGINGTREND_XASIS_RULLERAXIS_MARGIN, DrawDataRefs, DrawData.GraphInfoXaxis.RullerAxis_Margin);
                DrawData.AxisTop = (TrendXaxisDirect)PropertySetFunc.Init_EnumCheck(ReferenceFileFunc.GRAPHICLOGGINGTREND_XASIS_AXISTOP, DrawDataRefs, DrawData.AxisTop.ToInteger());
                DrawData.GraphInfoXaxis.RullerAxis_Count = (byte)PropertySetFunc.Init_NumberCheck(ReferenceFileFunc.GRAPHICLOGGINGTREND_XASIS_RULLERAXIS_COUNT, DrawDataRefs, DrawData.GraphInfoXaxis.RullerAxis_Count);
                DrawData.GraphInfoXaxis.RullerAxis_Thickness = (byte)PropertySetFunc.Init_NumberCheck(ReferenceFileFunc.GRAPHICLOGGINGTREND_XASIS_RULLERAXIS_THICKNESS, DrawDataRefs, DrawData.GraphInfoXaxis.RullerAxis_Thickness);
                DrawData.GraphInfoXaxis.RullerAxis_RullerColor = PropertySetFunc.Init_ColorCheck(Pdata, DrawDataRefs, ReferenceFileFunc.GRAPHICLOGGINGTREND_XASIS_RULLERAXIS_RULLERCOLOR, DrawData.GraphInfoXaxis.RullerAxis_RullerColor);
                // This null test runs on an object just built here. If the TrendAxisInfo
                // constructor already supplies a background, Init_FillSetting is skipped and that
                // background is not checked against the XASIS_FILL_ keys at all.
                if (DrawData.GraphInfoXaxis.RullerAxis_Background == null)
                {
                    DrawData.GraphInfoXaxis.RullerAxis_Background = new FillSetting();
                    PropertySetFunc.Init_FillSetting(Pdata, DrawData.GraphInfoXaxis.RullerAxis_Background, DrawDataRefs,
                       ReferenceFileFunc.GRAPHICLOGGINGTREND_XASIS_FILL_GROUPBOX,
                       ReferenceFileFunc.GRAPHICLOGGINGTREND_XASIS_FILL_TYPE,
                       ReferenceFileFunc.GRAPHICLOGGINGTREND_XASIS_FILL_SOLIDFILL,
                       ReferenceFileFunc.GRAPHICLOGGINGTREND_XASIS_FILL_GRADIENT,
                       ReferenceFileFunc.GRAPHICLOGGINGTREND_XASIS_FILL_PATTERN,
                       ReferenceFileFunc.GRAPHICLOGGINGTREND_XASIS_FILL_PATTERNFORECOLOR,
                       ReferenceFileFunc.GRAPHICLOGGINGTREND_XASIS_FILL_PATTERNBACKCOLOR,
                       ReferenceFileFunc.GRAPHICLOGGINGTREND_XASIS_FILL_DEFAULTLIBRARY,
                       ReferenceFileFunc.GRAPHICLOGGINGTREND_XASIS_FILL_IMAGEIMAGESTRECH,
                       ReferenceFileFunc.GRAPHICLOGGINGTREND_XASIS_FILL_VECTORIMAGESTRECH,
                       ReferenceFileFunc.GRAPHICLOGGINGTREND_XASIS_FILL_DEFAULTLIBESTRECH,
                       ReferenceFileFunc.GRAPHICLOGGINGTREND_XASIS_FILL_PROJECTFIND,
                       ReferenceFileFunc.GRAPHICLOGGINGTREND_XASIS_FILL_FIND,
                       ReferenceFileFunc.GRAPHICLOGGINGTREND_XASIS_FILL_VECTOR_PROJECTFIND,
                       ReferenceFileFunc.GRAPHICLOGGINGTREND_XASIS_FILL_VECTOR_FIND,
                       ReferenceFileFunc.GRAPHICLOGGINGTREND_XASIS_FILL_GIF_PROJECTFIND,
                       ReferenceFileFunc.GRAPHICLOGGINGTREND_XASIS_FILL_GIF_FIND,
                       ReferenceFileFunc.GRAPHICLOGGINGTREND_XASIS_FILL_GIF_EDIT,
                       ReferenceFileFunc.GRAPHICLOGGINGTREND_XASIS_FILL_DEFALUTLIB,
                       ReferenceFileFunc.GRAPHICLOGGINGTREND_XASIS_FILL_PART_PROJECTFIND,
                       ReferenceFileFunc.GRAPHICLOGGINGTREND_XASIS_FILL_PART_FIND,
                       ReferenceFileFunc.GRAPHICLOGGINGTREND_XASIS_FILL_BASESHAPEFRAMECOLOR,
                       ReferenceFileFunc.GRAPHICLOGGINGTREND_XASIS_FILL_BASESHAPEFLATECOLOR,
                       ReferenceFileFunc.GRAPHICLOGGINGTREND_XASIS_FILL_BASESHAPETYPE,
                       ReferenceFileFunc.GRAPHICLOGGINGTREND_XASIS_FILL_MASK_GROUPBOX,
                       ReferenceFileFunc.GRAPHICLOGGINGTREND_XASIS_FILL_MASK_TYPE,
                       ReferenceFileFunc.GRAPHICLOGGINGTREND_XASIS_FILL_MASK_PATTERN,
                       ReferenceFileFunc.GRAPHICLOGGINGTREND_XASIS_FILL_BLINK_GROUPBOX,
                       ReferenceFileFunc.GRAPHICLOGGINGTREND_XASIS_FILL_BLINK_USEED,
                       ReferenceFileFunc.GRAPHICLOGGINGTREND_XASIS_FILL_BLINK_SPEED);
                }
            }

            // The Y axis repeats the X-axis steps with the YASIS_ keys. The two axes share no
            // state, so either block can be changed without affecting the other.
            if (DrawData.GraphInfoYaxis != null)
            {
                DrawData.GraphInfoYaxis.RullerAxis_UseRuller = PropertySetFunc.TransFunc_BoolCheck(ReferenceFileFunc.GRAPHICLOGGINGTREND_YASIS_RULLERAXIS_USERULLER, DrawDataRefs, DrawData.GraphInfoYaxis.RullerAxis_UseRuller);
                DrawData.GraphInfoYaxis.RullerAxis_Rate = (byte)PropertySetFunc.TransFunc_NumberCheck(ReferenceFileFunc.GRAPHICLOGGINGTREND_YASIS_RULLERAXIS_RATE, DrawDataRefs, DrawData.GraphInfoYaxis.RullerAxis_Rate);
                DrawData.GraphInfoYaxis.RullerAxis_Margin = (byte)PropertySetFunc.TransFunc_NumberCheck(ReferenceFileFunc.GRAPHICLOGGINGTREND_YASIS_RULLERAXIS_MARGIN, DrawDataRefs, DrawData.GraphInfoYaxis.RullerAxis_Margin);
                // AxisLeft, like AxisTop, lives on DrawData but takes its helper from the Y-axis
                // branch.
                DrawData.AxisLeft = (TrendYaxisDirect)PropertySetFunc.TransFunc_EnumCheck(ReferenceFileFunc.GRAPHICLOGGINGTREND_YASIS_AXISLEFT, DrawDataRefs, DrawData.AxisLeft.ToInteger());
                DrawData.GraphInfoYaxis.RullerAxis_Count = (byte)PropertySetFunc.TransFunc_NumberCheck(ReferenceFileFunc.GRAPHICLOGGINGTREND_YASIS_RULLERAXIS_COUNT, DrawDataRefs, DrawData.GraphInfoYaxis.RullerAxis_Count);
                DrawData.GraphInfoYaxis.RullerAxis_Thickness = (byte)PropertySetFunc.TransFunc_NumberCheck(ReferenceFileFunc.GRAPHICLOGGINGTREND_YASIS_RULLERAXIS_THICKNESS, DrawDataRefs, DrawData.GraphInfoYaxis.RullerAxis_Thickness);
                DrawData.GraphInfoYaxis.RullerAxis_RullerColor = PropertySetFunc.TransFunc_ColorCheck(Pdata, DrawDataRefs, ReferenceFileFunc.GRAPHICLOGGINGTREND_YASIS_RULLERAXIS_RULLERCOLOR, DrawData.GraphInfoYaxis.RullerAxis_RullerColor);
                if (DrawData.GraphInfoYaxis.RullerAxis_Background != null)
                {
                    PropertySetFunc.TransFunc_FillSetting(Pdata, DrawData.GraphInfoYaxis.RullerAxis_Background, DrawDataRefs,
                       ReferenceFileFunc.GRAPHICLOGGINGTREND_YASIS_FILL_GROUPBOX,
                       ReferenceFileFunc.GRAPHICLOGGINGTREND_YASIS_FILL_TYPE,
                       ReferenceFileFunc.GRAPHICLOGGINGTREND_YASIS_FILL_SOLIDFILL,
                       ReferenceFileFunc.GRAPHICLOGGINGTREND_YASIS_FILL_GRADIENT,
                       ReferenceFileFunc.GRAPHICLOGGINGTREND_YASIS_FILL_PATTERN,
                       ReferenceFileFunc.GRAPHICLOGGINGTREND_YASIS_FILL_PATTERNFORECOLOR,
                       ReferenceFileFunc.GRAPHICLOGGINGTREND_YASIS_FILL_PATTERNBACKCOLOR,
                       ReferenceFileFunc.GRAPHICLOGGINGTREND_YASIS_FILL_DEFAULTLIBRARY,
                       ReferenceFileFunc.GRAPHICLOGGINGTREND_YASIS_FILL_IMAGEIMAGESTRECH,
                       ReferenceFileFunc.GRAPHICLOGGINGTREND_YASIS_FILL_VECTORIMAGESTRECH,
                       ReferenceFileFunc.GRAPHICLOGGINGTREND_YASIS_FILL_DEFAULTLIBESTRECH,
                       ReferenceFileFunc.GRAPHICLOGGINGTREND_YASIS_FILL_PROJECTFIND,
                       ReferenceFileFunc.GRAPHICLOGGINGTREND_YASIS_FILL_FIND,
                       ReferenceFileFunc.GRAPHICLOGGINGTREND_YASIS_FILL_VECTOR_PROJECTFIND,
                       ReferenceFileFunc.GRAPHICLOGGINGTREND_YASIS_FILL_VECTOR_FIND,
                       ReferenceFileFunc.GRAPHICLOGGINGTREND_YASIS_FILL_GIF_PROJECTFIND,
                       ReferenceFileFunc.GRAPHICLOGGINGTREND_YASIS_FILL_GIF_FIND,
                       ReferenceFileFunc.GRAPHICLOGGINGTREND_YASIS_FILL_GIF_EDIT,
                       ReferenceFileFunc.GRAPHICLOGGINGTREND_YASIS_FILL_DEFALUTLIB,
                       ReferenceFileFunc.GRAPHICLOGGINGTREND_YASIS_FILL_PART_PROJECTFIND,
                       ReferenceFileFunc.GRAPHICLOGGINGTREND_YASIS_FILL_PART_FIND,
                       ReferenceFileFunc.GRAPHICLOGGINGTREND_YASIS_FILL_BASESHAPEFRAMECOLOR,
                       ReferenceFileFunc.GRAPHICLOGGINGTREND_YASIS_FILL_BASESHAPEFLATECOLOR,
                       ReferenceFileFunc.GRAPHICLOGGINGTREND_YASIS_FILL_BASESHAPETYPE,
                       ReferenceFileFunc.GRAPHICLOGGINGTREND_YASIS_FILL_MASK_GROUPBOX,
                       ReferenceFileFunc.GRAPHICLOGGINGTREND_YASIS_FILL_MASK_TYPE,
                       ReferenceFileFunc.GRAPHICLOGGINGTREND_YASIS_FILL_MASK_PATTERN,
                       ReferenceFileFunc.GRAPHICLOGGINGTREND_YASIS_FILL_BLINK_GROUPBOX,
                       ReferenceFileFunc.GRAPHICLOGGINGTREND_YASIS_FILL_BLINK_USEED,
                       ReferenceFileFunc.GRAPHICLOGGINGTREND_YASIS_FILL_BLINK_SPEED);
                }
                else
                {
                    DrawData.GraphInfoYaxis.RullerAxis_Background = new FillSetting();
                    PropertySetFunc.Init_FillSetting(Pdata, DrawData.GraphInfoYaxis.RullerAxis_Background, DrawDataRefs,
                        ReferenceFileFunc.GRAPHICLOGGINGTREND_YASIS_FILL_GROUPBOX,
                        ReferenceFileFunc.GRAPHICLOGGINGTREND_YASIS_FILL_TYPE,
                        ReferenceFileFunc.GRAPHICLOGGINGTREND_YASIS_FILL_SOLIDFILL,
                        ReferenceFileFunc.GRAPHICLOGGINGTREND_YASIS_FILL_GRADIENT,
                        ReferenceFileFunc.GRAPHICLOGGINGTREND_YASIS_FILL_PATTERN,
                        ReferenceFileFunc.GRAPHICLOGGINGTREND_YASIS_FILL_PATTERNFORECOLOR,
                        ReferenceFileFunc.GRAPHICLOGGINGTREND_YASIS_FILL_PATTERNBACKCOLOR,
                        ReferenceFileFunc.GRAPHICLOGGINGTREND_YASIS_FILL_DEFAULTLIBRARY,
                        ReferenceFileFunc.GRAPHICLOGGINGTREND_YASIS_FILL_IMAGEIMAGESTRECH,
                        ReferenceFileFunc.GRAPHICLOGGINGTREND_YASIS_FILL_VECTORIMAGESTRECH,
                        ReferenceFileFunc.GRAPHICLOGGINGTREND_YASIS_FILL_DEFAULTLIBESTRECH,
                        ReferenceFileFunc.GRAPHICLOGGINGTREND_YASIS_FILL_PROJECTFIND,
                        ReferenceFileFunc.GRAPHICLOGGINGTREND_YASIS_FILL_FIND,
                        ReferenceFileFunc.GRAPHICLOGGINGTREND_YASIS_FILL_VECTOR_PROJECTFIND,
                        ReferenceFileFunc.GRAPHICLOGGINGTREND_YASIS_FILL_VECTOR_FIND,
                        ReferenceFileFunc.GRAPHICLOGGINGTREND_YASIS_FILL_GIF_PROJECTFIND,
                        ReferenceFileFunc.GRAPHICLOGGINGTREND_YASIS_FILL_GIF_FIND,
                        ReferenceFileFunc.GRAPHICLOGGINGTREND_YASIS_FILL_GIF_EDIT,
                        ReferenceFileFunc.GRAPHICLOGGINGTREND_YASIS_FILL_DEFALUTLIB,
                        ReferenceFileFunc.GRAPHICLOGGINGTREND_YASIS_FILL_PART_PROJECTFIND,
                        ReferenceFileFunc.GRAPHICLOGGINGTREND_YASIS_FILL_PART_FIND,
                        ReferenceFileFunc.GRAPHICLOGGINGTREND_YASIS_FILL_BASESHAPEFRAMECOLOR,
                        ReferenceFileFunc.GRAPHICLOGGINGTREND_YASIS_FILL_BASESHAPEFLATECOLOR,
                        ReferenceFileFunc.GRAPHICLOGGINGTREND_YASIS_FILL_BASESHAPETYPE,
                        ReferenceFileFunc.GRAPHICLOGGINGTREND_YASIS_FILL_MASK_GROUPBOX,
                        ReferenceFileFunc.GRAPHICLOGGINGTREND_YASIS_FILL_MASK_TYPE,
                        ReferenceFileFunc.GRAPHICLOGGINGTREND_YASIS_FILL_MASK_PATTERN,
                        ReferenceFileFunc.GRAPHICLOGGINGTREND_YASIS_FILL_BLINK_GROUPBOX,
                        ReferenceFileFunc.GRAPHICLOGGINGTREND_YASIS_FILL_BLINK_USEED,
                        ReferenceFileFunc.GRAPHICLOGGINGTREND_YASIS_FILL_BLINK_SPEED);
                }
            }
            else
            {
                // A missing Y axis is built and initialised exactly like a missing X axis, key for
                // key.
                DrawData.GraphInfoYaxis = new TrendAxisInfo();
                DrawData.GraphInfoYaxis.RullerAxis_UseRuller = PropertySetFunc.Init_BoolCheck(ReferenceFileFunc.GRAPHICLOGGINGTREND_YASIS_RULLERAXIS_USERULLER, DrawDataRefs, DrawData.GraphInfoYaxis.RullerAxis_UseRuller);
                DrawData.GraphInfoYaxis.RullerAxis_Rate = (byte)PropertySetFunc.Init_NumberCheck(ReferenceFileFunc.GRAPHICLOGGINGTREND_YASIS_RULLERAXIS_RATE, DrawDataRefs, DrawData.GraphInfoYaxis.RullerAxis_Rate);
                DrawData.GraphInfoYaxis.RullerAxis_Margin = (byte)PropertySetFunc.Init_NumberCheck(ReferenceFileFunc.GRAPHICLOGGINGTREND_YASIS_RULLERAXIS_MARGIN, DrawDataRefs, DrawData.GraphInfoYaxis.RullerAxis_Margin);
                DrawData.AxisLeft = (TrendYaxisDirect)PropertySetFunc.Init_EnumCheck(ReferenceFileFunc.GRAPHICLOGGINGTREND_YASIS_AXISLEFT, DrawDataRefs, DrawData.AxisLeft.ToInteger());
                DrawData.GraphInfoYaxis.RullerAxis_Count = (byte)PropertySetFunc.Init_NumberCheck(ReferenceFileFunc.GRAPHICLOGGINGTREND_YASIS_RULLERAXIS_COUNT, DrawDataRefs, DrawData.GraphInfoYaxis.RullerAxis_Count);
                DrawData.GraphInfoYaxis.RullerAxis_Thickness = (byte)PropertySetFunc.Init_NumberCheck(ReferenceFileFunc.GRAPHICLOGGINGTREND_YASIS_RULLERAXIS_THICKNESS, DrawDataRefs, DrawData.GraphInfoYaxis.RullerAxis_Thickness);
                DrawData.GraphInfoYaxis.RullerAxis_RullerColor = PropertySetFunc.Init_ColorCheck(Pdata, DrawDataRefs, ReferenceFileFunc.GRAPHICLOGGINGTREND_YASIS_RULLERAXIS_RULLERCOLOR, DrawData.GraphInfoYaxis.RullerAxis_RullerColor);
                // As on the X axis, a background supplied by the constructor skips the Init_ fill
                // call.
                if (DrawData.GraphInfoYaxis.RullerAxis_Background == null)
                {
                    DrawData.GraphInfoYaxis.RullerAxis_Background = new FillSetting();
                    PropertySetFunc.Init_FillSetting(Pdata, DrawData.GraphInfoYaxis.RullerAxis_Background, DrawDataRefs,
                       ReferenceFileFunc.GRAPHICLOGGINGTREND_YASIS_FILL_GROUPBOX,
                       ReferenceFileFunc.GRAPHICLOGGINGTREND_YASIS_FILL_TYPE,
                       ReferenceFileFunc.GRAPHICLOGGINGTREND_YASIS_FILL_SOLIDFILL,
                       ReferenceFileFunc.GRAPHICLOGGINGTREND_YASIS_FILL_GRADIENT,
                       ReferenceFileFunc.GRAPHICLOGGINGTREND_YASIS_FILL_PATTERN,
                       ReferenceFileFunc.GRAPHICLOGGINGTREND_YASIS_FILL_PATTERNFORECOLOR,
                       ReferenceFileFunc.GRAPHICLOGGINGTREND_YASIS_FILL_PATTERNBACKCOLOR,
                       ReferenceFileFunc.GRAPHICLOGGINGTREND_YASIS_FILL_DEFAULTLIBRARY,
                       ReferenceFileFunc.GRAPHICLOGGINGTREND_YASIS_FILL_IMAGEIMAGESTRECH,
                       ReferenceFileFunc.GRAPHICLOGGINGTREND_YASIS_FILL_VECTORIMAGESTRECH,
                       ReferenceFileFunc.GRAPHICLOGGINGTREND_YASIS_FILL_DEFAULTLIBESTRECH,
                       ReferenceFileFunc.GRAPHICLOGGINGTREND_YASIS_FILL_PROJECTFIND,
                       ReferenceFileFunc.GRAPHICLOGGINGTREND_YASIS_FILL_FIND,
                       ReferenceFileFunc.GRAPHICLOGGINGTREND_YASIS_FILL_VECTOR_PROJECTFIND,
                       ReferenceFileFunc.GRAPHICLOGGINGTREND_YASIS_FILL_VECTOR_FIND,
                       ReferenceFileFunc.GRAPHICLOGGINGTREND_YASIS_FILL_GIF_PROJECTFIND,
                       ReferenceFileFunc.GRAPHICLOGGINGTREND_YASIS_FILL_GIF_FIND,
                       ReferenceFileFunc.GRAPHICLOGGINGTREND_YASIS_FILL_GIF_EDIT,
                       ReferenceFileFunc.GRAPHICLOGGINGTREND_YASIS_FILL_DEFALUTLIB,
                       ReferenceFileFunc.GRAPHICLOGGINGTREND_YASIS_FILL_PART_PROJECTFIND,
                       ReferenceFileFunc.GRAPHICLOGGINGTREND_YASIS_FILL_PART_FIND,
                       ReferenceFileFunc.GRAPHICLOGGINGTREND_YASIS_FILL_BASESHAPEFRAMECOLOR,
                       ReferenceFileFunc.GRAPHICLOGGINGTREND_YASIS_FILL_BASESHAPEFLATECOLOR,
                       ReferenceFileFunc.GRAPHICLOGGINGTREND_YASIS_FILL_BASESHAPETYPE,
                       ReferenceFileFunc.GRAPHICLOGGINGTREND_YASIS_FILL_MASK_GROUPBOX,
                       ReferenceFileFunc.GRAPHICLOGGINGTREND_YASIS_FILL_MASK_TYPE,
                       ReferenceFileFunc.GRAPHICLOGGINGTREND_YASIS_FILL_MASK_PATTERN,
                       ReferenceFileFunc.GRAPHICLOGGINGTREND_YASIS_FILL_BLINK_GROUPBOX,
                       ReferenceFileFunc.GRAPHICLOGGINGTREND_YASIS_FILL_BLINK_USEED,
                       ReferenceFileFunc.GRAPHICLOGGINGTREND_YASIS_FILL_BLINK_SPEED);
                }
            }

            // UseRefLine is checked before and apart from the list, so it is resolved even when
            // there are no reference lines. The lines below are checked whatever the flag becomes.
            DrawData.UseRefLine = PropertySetFunc.TransFunc_BoolCheck(ReferenceFileFunc.GRAPHICLOGGINGTREND_USEREFLINE, DrawDataRefs, DrawData.UseRefLine);
            // RefLineinfos, like AddressInfos, is read without a null check and must be non-null.
            // When it is empty, nothing below runs.
            if (DrawData.RefLineinfos.Count != 0)
            {
                // The trim limit comes from the REFLINEMAXCOUNTER entry's Default text and follows
                // the same rules as the address list: a missing, empty or non-numeric value leaves
                // the list alone.
                var DrawInfoLine = ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICLOGGINGTREND_REFLINEMAXCOUNTER);
                if (DrawInfoLine != null)
                {
                    if (!DrawInfoLine.Default.IsNullOrEmpty())
                    {
                        if (DrawInfoLine.Default.isNumber())
                        {
                            var ParseValue = DrawInfoLine.Default.ToInteger();
                            if (ParseValue != DrawData.RefLineinfos.Count)
                            {
                                if (ParseValue < DrawData.RefLineinfos.Count)
                                {
                                    // Example: four reference lines and a Default of "1" give
                                    // CutItems = 3, so three entries are removed from the end and
                                    // only the first line is checked below.
                                    var CutItems = Math.Abs(DrawData.RefLineinfos.Count - ParseValue);
                                    for (int i = 0; i < CutItems; i++)
                                    {
                                        // Same guard as for addresses; it stops removals once the
                                        // list is empty, even if CutItems is larger.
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
                    // Each reference line is checked against the same REFLINE_ keys, whatever its
                    // position in the list.
                    for (int i = 0; i < DrawData.RefLineinfos.Count; i++)
                    {
                        var Address = DrawData.RefLineinfos[i];
                        // A line whose Address is null gets a new NumberData with a Tint static
                        // type.
                        if (Address.Address == null)
                        {
                            Address.Address = new NumberData();
                            Address.Address.StaticValueType = ByteDataType.Tint;
                        }
                        // These two settings are forced on every reference line, including
                        // existing ones. A StaticValueType already stored on an Address is kept,
                        // so its static value is checked against the type it was saved with.
                        Address.Address.UseValue = true;
                        Address.Address.NumberDataType = NumberDataType.Decimal;

                        // Unlike the top-level NumberData objects, a NumberData created here for a
                        // missing address still goes through the TransFunc_ helpers, not the Init_
                        // ones. Every line shares the REFLINE_DATADISPLAYCOUNT_VALUETYPE key.
                        Address.Address.ValueType = (NumberValueType)PropertySetFunc.TransFunc_EnumCheck(ReferenceFileFunc.GRAPHICLOGGINGTREND_REFLINE_DATADISPLAYCOUNT_VALUETYPE, DrawDataRefs, Address.Address.ValueType.ToInteger());
                        // The static value is checked only after the value type resolves to Fixed;
                        // otherwise StaticValue stays as stored.
                        if (Address.Address.ValueType == NumberValueType.Fixed) Address.Address.StaticValue = PropertySetFunc.TransFunc_NumberCheckBytes(ReferenceFileFunc.GRAPHICLOGGINGTREND_REFLINE_DATADISPLAYCOUNT_VALUETYPE_STATICVALUE, DrawDataRefs, Address.Address.StaticValue, Address.Address.StaticValueType);

                        // The line's dash and color are checked after its address. Their REFLINE_
                        // keys are distinct from the DEVICE_ keys used for trend addresses.
                        Address.LineDash = (GraphicRealTrendLineType)PropertySetFunc.TransFunc_EnumCheck(ReferenceFileFunc.GRAPHICLOGGINGTREND_REFLINE_LINEDASH, DrawDataRefs, Address.LineDash.ToInteger());
                        Address.LineColor = PropertySetFunc.TransFunc_ColorCheck(Pdata, DrawDataRefs, ReferenceFileFunc.GRAPHICLOGGINGTREND_REFLINE_LINECOLOR, Address.LineColor);
                    }
                }
            }



            // The cursor settings are plain values with no nested object, so they always go
            // through the TransFunc_ helpers; the color again takes Pdata.
            DrawData.UseCursor = PropertySetFunc.TransFunc_BoolCheck(ReferenceFileFunc.GRAPHICLOGGINGTREND_CURSOR_USECURSOR, DrawDataRefs, DrawData.UseCursor);
            DrawData.CursorColor = PropertySetFunc.TransFunc_ColorCheck(Pdata, DrawDataRefs, ReferenceFileFunc.GRAPHICLOGGINGTREND_CURSOR_CURSORCOLOR, DrawData.CursorColor);
            DrawData.CursorDash = (GraphicRealTrendLineType)PropertySetFunc.TransFunc_EnumCheck(ReferenceFileFunc.GRAPHICLOGGINGTREND_CURSOR_CURSORDASH, DrawDataRefs, DrawData.CursorDash.ToInteger());


            //레이어 설정
            if (DrawData.GraphicLayer.Background.Count != 0)
            {
                // Only the first background entry is checked, and any further entries are left
                // untouched. The BACK_FILL_ keys here differ from the BACK_FILL_FILL_ keys used
                // for GraphBackColor.
                PropertySetFunc.TransFunc_FillSetting(Pdata, DrawData.GraphicLayer.Background[0], DrawDataRefs,
                    ReferenceFileFunc.GRAPHICLOGGINGTREND_BACK_FILL_GROUPBOX,
                    ReferenceFileFunc.GRAPHICLOGGINGTREND_BACK_FILL_TYPE,
                    ReferenceFileFunc.GRAPHICLOGGINGTREND_BACK_FILL_SOLIDFILL,
                    ReferenceFileFunc.GRAPHICLOGGINGTREND_BACK_FILL_GRADIENT,
                    ReferenceFileFunc.GRAPHICLOGGINGTREND_BACK_FILL_PATTERN,
                    ReferenceFileFunc.GRAPHICLOGGINGTREND_BACK_FILL_PATTERNFORECOLOR,
                    ReferenceFileFunc.GRAPHICLOGGINGTREND_BACK_FILL_PATTERNBACKCOLOR,
                    ReferenceFileFunc.GRAPHICLOGGINGTREND_BACK_FILL_DEFAULTLIBRARY,
                    ReferenceFileFunc.GRAPHICLOGGINGTREND_BACK_FILL_IMAGEIMAGESTRECH,
                    ReferenceFileFunc.GRAPHICLOGGINGTREND_BACK_FILL_VECTORIMAGESTRECH,
                    ReferenceFileFunc.GRAPHICLOGGINGTREND_BACK_FILL_DEFAULTLIBESTRECH,
                    ReferenceFileFunc.GRAPHICLOGGINGTREND_BACK_FILL_PROJECTFIND,
                    ReferenceFileFunc.GRAPHICLOGGINGTREND_BACK_FILL_FIND,
                    ReferenceFileFunc.GRAPHICLOGGINGTREND_BACK_FILL_VECTOR_PROJECTFIND,
                    ReferenceFileFunc.GRAPHICLOGGINGTREND_BACK_FILL_VECTOR_FIND,
                    ReferenceFileFunc.GRAPHICLOGGINGTREND_BACK_FILL_GIF_PROJECTFIND,
                    ReferenceFileFunc.GRAPHICLOGGINGTREND_BACK_FILL_GIF_FIND,
                    ReferenceFileFunc.GRAPHICLOGGINGTREND_BACK_FILL_GIF_EDIT,
                    ReferenceFileFunc.GRAPHICLOGGINGTREND_BACK_FILL_DEFALUTLIB,
                    ReferenceFileFunc.GRAPHICLOGGINGTREND_BACK_FILL_PART_PROJECTFIND,
                    ReferenceFileFunc.GRAPHICLOGGINGTREND_BACK_FILL_PART_FIND,
                    ReferenceFileFunc.GRAPHICLOGGINGTREND_BACK_FILL_BASESHAPEFRAMECOLOR,
                    ReferenceFileFunc.GRAPHICLOGGINGTREND_BACK_FILL_BASESHAPEFLATECOLOR,
                    ReferenceFileFunc.GRAPHICLOGGINGTREND_BACK_FILL_BASESHAPETYPE,
                    ReferenceFileFunc.GRAPHICLOGGINGTREND_BACK_FILL_MASK_GROUPBOX,
                    ReferenceFileFunc.GRAPHICLOGGINGTREND_BACK_FILL_MASK_TYPE,
                    ReferenceFileFunc.GRAPHICLOGGINGTREND_BACK_FILL_MASK_PATTERN,
                    ReferenceFileFunc.GRAPHICLOGGINGTREND_BACK_FILL_BLINK_GROUPBOX,
                    ReferenceFileFunc.GRAPHICLOGGINGTREND_BACK_FILL_BLINK_USEED,
                    ReferenceFileFunc.GRAPHICLOGGINGTREND_BACK_FILL_BLINK_SPEED);
            }
            else
            {
                // An empty background list is replaced by a new HwCommList holding one new
                // FillSetting, so index 0 exists for Init_FillSetting. GraphicLayer and its
                // Background list are read without a null check, so both must be non-null.
                DrawData.GraphicLayer.Background = new HwCommList<FillSetting>(null) { new FillSetting() };
                PropertySetFunc.Init_FillSetting(Pdata, DrawData.GraphicLayer.Background[0], DrawDataRefs,
                    ReferenceFileFunc.GRAPHICLOGGINGTREND_BACK_FILL_GROUPBOX,
                    ReferenceFileFunc.GRAPHICLOGGINGTREND_BACK_FILL_TYPE,
                    ReferenceFileFunc.GRAPHICLOGGINGTREND_BACK_FILL_SOLIDFILL,
                    ReferenceFileFunc.GRAPHICLOGGINGTREND_BACK_FILL_GRADIENT,
                    ReferenceFileFunc.GRAPHICLOGGINGTREND_BACK_FILL_PATTERN,
                    ReferenceFileFunc.GRAPHICLOGGINGTREND_BACK_FILL_PATTERNFORECOLOR,
                    ReferenceFileFunc.GRAPHICLOGGINGTREND_BACK_FILL_PATTERNBACKCOLOR,
                    ReferenceFileFunc.GRAPHICLOGGINGTREND_BACK_FILL_DEFAULTLIBRARY,
                    ReferenceFileFunc.GRAPHICLOGGINGTREND_BACK_FILL_IMAGEIMAGESTRECH,
                    ReferenceFileFunc.GRAPHICLOGGINGTREND_BACK_FILL_VECTORIMAGESTRECH,
                    ReferenceFileFunc.GRAPHICLOGGINGTREND_BACK_FILL_DEFAULTLIBESTRECH,
                    ReferenceFileFunc.GRAPHICLOGGINGTREND_BACK_FILL_PROJECTFIND,
                    ReferenceFileFunc.GRAPHICLOGGINGTREND_BACK_FILL_FIND,
                    ReferenceFileFunc.GRAPHICLOGGINGTREND_BACK_FILL_VECTOR_PROJECTFIND,
                    ReferenceFileFunc.GRAPHICLOGGINGTREND_BACK_FILL_VECTOR_FIND,
                    ReferenceFileFunc.GRAPHICLOGGINGTREND_BACK_FILL_GIF_PROJECTFIND,
                    ReferenceFileFunc.GRAPHICLOGGINGTREND_BACK_FILL_GIF_FIND,
                    ReferenceFileFunc.GRAPHICLOGGINGTREND_BACK_FILL_GIF_EDIT,
                    ReferenceFileFunc.GRAPHICLOGGINGTREND_BACK_FILL_DEFALUTLIB,
                    ReferenceFileFunc.GRAPHICLOGGINGTREND_BACK_FILL_PART_PROJECTFIND,
                    ReferenceFileFunc.GRAPHICLOGGINGTREND_BACK_FILL_PART_FIND,
                    ReferenceFileFunc.GRAPHICLOGGINGTREND_BACK_FILL_BASESHAPEFRAMECOLOR,
                    ReferenceFileFunc.GRAPHICLOGGINGTREND_BACK_FILL_BASESHAPEFLATECOLOR,
                    ReferenceFileFunc.GRAPHICLOGGINGTREND_BACK_FILL_BASESHAPETYPE,
                    ReferenceFileFunc.GRAPHICLOGGINGTREND_BACK_FILL_MASK_GROUPBOX,
                    ReferenceFileFunc.GRAPHICLOGGINGTREND_BACK_FILL_MASK_TYPE,
                    ReferenceFileFunc.GRAPHICLOGGINGTREND_BACK_FILL_MASK_PATTERN,
                    ReferenceFileFunc.GRAPHICLOGGINGTREND_BACK_FILL_BLINK_GROUPBOX,
                    ReferenceFileFunc.GRAPHICLOGGINGTREND_BACK_FILL_BLINK_USEED,
                    ReferenceFileFunc.GRAPHICLOGGINGTREND_BACK_FILL_BLINK_SPEED);
            }
            // The figure effect takes eight COMMEFFECT keys, five for the shadow and then three
            // for blink. Like the fill keys, they are positional and must match the helper's
            // parameter order.
            if (DrawData.GraphicLayer.FigureEffects != null)
            {
                PropertySetFunc.TransFunc_CommonEffect(Pdata, DrawData.GraphicLayer.FigureEffects, DrawDataRefs,
                    ReferenceFileFunc.GRAPHICLOGGINGTREND_COMMEFFECT_SHADOW_USED,
                    ReferenceFileFunc.GRAPHICLOGGINGTREND_COMMEFFECT_SHADOW_GROUPBOX,
                    ReferenceFileFunc.GRAPHICLOGGINGTREND_COMMEFFECT_SHADOW_COLOR,
                    ReferenceFileFunc.GRAPHICLOGGINGTREND_COMMEFFECT_SHADOW_DISTANCE,
                    ReferenceFileFunc.GRAPHICLOGGINGTREND_COMMEFFECT_SHADOW_DIRECT,
                    ReferenceFileFunc.GRAPHICLOGGINGTREND_COMMEFFECT_BLINK_GROUPBOX,
                    ReferenceFileFunc.GRAPHICLOGGINGTREND_COMMEFFECT_BLINK_USEED,
                    ReferenceFileFunc.GRAPHICLOGGINGTREND_COMMEFFECT_BLINK_SPEED);

            }
            else
            {
                // A null effect is replaced by a new CommonEffect and filled in by
                // Init_CommonEffect using the same eight keys.
                DrawData.GraphicLayer.FigureEffects = new CommonEffect();
                PropertySetFunc.Init_CommonEffect(Pdata, DrawData.GraphicLayer.FigureEffects, DrawDataRefs,
                    ReferenceFileFunc.GRAPHICLOGGINGTREND_COMMEFFECT_SHADOW_USED,
                    ReferenceFileFunc.GRAPHICLOGGINGTREND_COMMEFFECT_SHADOW_GROUPBOX,
                    ReferenceFileFunc.GRAPHICLOGGINGTREND_COMMEFFECT_SHADOW_COLOR,
                    ReferenceFileFunc.GRAPHICLOGGINGTREND_COMMEFFECT_SHADOW_DISTANCE,
                    ReferenceFileFunc.GRAPHICLOGGINGTREND_COMMEFFECT_SHADOW_DIRECT,
                    ReferenceFileFunc.GRAPHICLOGGINGTREND_COMMEFFECT_BLINK_GROUPBOX,
                    ReferenceFileFunc.GRAPHICLOGGINGTREND_COMMEFFECT_BLINK_USEED,
                    ReferenceFileFunc.GRAPHICLOGGINGTREND_COMMEFFECT_BLINK_SPEED);

            }

            //공통설정
            if (DrawData.Common != null)
            {
                // The common settings are checked in six groups: object authorization, click
                // options, display interlock, control interlock, script input and script output.
                // None of these calls takes Pdata, and all of them work on the one DrawData.Common
                // instance.
                PropertySetFunc.TransFunc_Security_Auth(DrawDataRefs, DrawData.Common,
                    ReferenceFileFunc.GRAPHICLOGGINGTREND_OBJECTAUTH_GROUPBOX,
                    ReferenceFileFunc.GRAPHICLOGGINGTREND_OBJECTAUTH_RANK,
                    ReferenceFileFunc.GRAPHICLOGGINGTREND_OBJECTAUTH_ONLYONECHECK,
                    ReferenceFileFunc.GRAPHICLOGGINGTREND_OBJECTAUTH_USESAVEHIDE,
                    ReferenceFileFunc.GRAPHICLOGGINGTREND_OBJECTAUTH_USENOAUTHWINDOW,
                    ReferenceFileFunc.GRAPHICLOGGINGTREND_OBJECTAUTH_NOAUTHWINDOWID,
                    ReferenceFileFunc.GRAPHICLOGGINGTREND_OBJECTAUTH_NOAUTHWINDOWIDBUTTON);
                PropertySetFunc.TransFunc_Security_ClickOption(DrawDataRefs, DrawData.Common,
                    ReferenceFileFunc.GRAPHICLOGGINGTREND_CLICKOPTIONGROUPBOX,
                    ReferenceFileFunc.GRAPHICLOGGINGTREND_CLICKOPTION_USEMINCLICKTIME,
                    ReferenceFileFunc.GRAPHICLOGGINGTREND_CLICKOPTION_MINCLICKTIME,
                    ReferenceFileFunc.GRAPHICLOGGINGTREND_CLICKOPTION_CONFIRMWINDOW,
                    ReferenceFileFunc.GRAPHICLOGGINGTREND_CLICKOPTION_CONFIRMWINDOWAUTOHIDE);
                PropertySetFunc.TransFunc_InterLock_Display(DrawDataRefs, DrawData.Common,
                    ReferenceFileFunc.GRAPHICLOGGINGTREND_INTERLOCK_DISPLAY_GROUPBOX,
                    ReferenceFileFunc.GRAPHICLOGGINGTREND_INTERLOCK_DISPLAY_USECONDITION,
                    ReferenceFileFunc.GRAPHICLOGGINGTREND_INTERLOCK_DISPLAY_TRANSTYPE,
                    ReferenceFileFunc.GRAPHICLOGGINGTREND_INTERLOCK_DISPLAY_BITNUMBER,
                    ReferenceFileFunc.GRAPHICLOGGINGTREND_INTERLOCK_DISPLAY_AREANUMBER);
                PropertySetFunc.TransFunc_InterLock_Control(DrawDataRefs, DrawData.Common,
                    ReferenceFileFunc.GRAPHICLOGGINGTREND_INTERLOCK_CONTROL_GROUPBOX,
                    ReferenceFileFunc.GRAPHICLOGGINGTREND_INTERLOCK_CONTROL_USECONDITION,
                    ReferenceFileFunc.GRAPHICLOGGINGTREND_INTERLOCK_CONTROL_TRANSTYPE,
                    ReferenceFileFunc.GRAPHICLOGGINGTREND_INTERLOCK_CONTROL_BITNUMBER,
                    ReferenceFileFunc.GRAPHICLOGGINGTREND_INTERLOCK_CONTROL_AREANUMBER);
                PropertySetFunc.TransFunc_Script_Input(DrawDataRefs, DrawData.Common,
                    ReferenceFileFunc.GRAPHICLOGGINGTREND_SCRIPT_INPUT_GROUPBOX,
                    ReferenceFileFunc.GRAPHICLOGGINGTREND_SCRIPT_INPUT_USE);
                PropertySetFunc.TransFunc_Script_Output(DrawDataRefs, DrawData.Common,
                    ReferenceFileFunc.GRAPHICLOGGINGTREND_SCRIPT_OUTPUT_GROUPBOX,
                    ReferenceFileFunc.GRAPHICLOGGINGTREND_SCRIPT_OUTPUT_USE);
            }
            else
            {
                // A null Common is replaced by a new CommonSetting. The six Init_ calls below use
                // the same order and keys as the TransFunc_ calls above; keep both lists in step
                // when a group is added or changed.
                DrawData.Common = new CommonSetting();
                PropertySetFunc.Init_Security_Auth(DrawDataRefs, DrawData.Common,
                    ReferenceFileFunc.GRAPHICLOGGINGTREND_OBJECTAUTH_GROUPBOX,
                    ReferenceFileFunc.GRAPHICLOGGINGTREND_OBJECTAUTH_RANK,
                    ReferenceFileFunc.GRAPHICLOGGINGTREND_OBJECTAUTH_ONLYONECHECK,
                    ReferenceFileFunc.GRAPHICLOGGINGTREND_OBJECTAUTH_USESAVEHIDE,
                    ReferenceFileFunc.GRAPHICLOGGINGTREND_OBJECTAUTH_USENOAUTHWINDOW,
                    ReferenceFileFunc.GRAPHICLOGGINGTREND_OBJECTAUTH_NOAUTHWINDOWID,
                    ReferenceFileFunc.GRAPHICLOGGINGTREND_OBJECTAUTH_NOAUTHWINDOWIDBUTTON);
                PropertySetFunc.Init_Security_ClickOption(DrawDataRefs, DrawData.Common,
                    ReferenceFileFunc.GRAPHICLOGGINGTREND_CLICKOPTIONGROUPBOX,
                    ReferenceFileFunc.GRAPHICLOGGINGTREND_CLICKOPTION_USEMINCLICKTIME,
                    ReferenceFileFunc.GRAPHICLOGGINGTREND_CLICKOPTION_MINCLICKTIME,
                    ReferenceFileFunc.GRAPHICLOGGINGTREND_CLICKOPTION_CONFIRMWINDOW,
                    ReferenceFileFunc.GRAPHICLOGGINGTREND_CLICKOPTION_CONFIRMWINDOWAUTOHIDE);
                PropertySetFunc.Init_InterLock_Display(DrawDataRefs, DrawData.Common,
                    ReferenceFileFunc.GRAPHICLOGGINGTREND_INTERLOCK_DISPLAY_GROUPBOX,
                    ReferenceFileFunc.GRAPHICLOGGINGTREND_INTERLOCK_DISPLAY_USECONDITION,
                    ReferenceFileFunc.GRAPHICLOGGINGTREND_INTERLOCK_DISPLAY_TRANSTYPE,
                    ReferenceFileFunc.GRAPHICLOGGINGTREND_INTERLOCK_DISPLAY_BITNUMBER,
                    ReferenceFileFunc.GRAPHICLOGGINGTREND_INTERLOCK_DISPLAY_AREANUMBER);
                PropertySetFunc.Init_InterLock_Control(DrawDataRefs, DrawData.Common,
                    ReferenceFileFunc.GRAPHICLOGGINGTREND_INTERLOCK_CONTROL_GROUPBOX,
                    ReferenceFileFunc.GRAPHICLOGGINGTREND_INTERLOCK_CONTROL_USECONDITION,
                    ReferenceFileFunc.GRAPHICLOGGINGTREND_INTERLOCK_CONTROL_TRANSTYPE,
                    ReferenceFileFunc.GRAPHICLOGGINGTREND_INTERLOCK_CONTROL_BITNUMBER,
                    ReferenceFileFunc.GRAPHICLOGGINGTREND_INTERLOCK_CONTROL_AREANUMBER);
                PropertySetFunc.Init_Script_Input(DrawDataRefs, DrawData.Common,
                    ReferenceFileFunc.GRAPHICLOGGINGTREND_SCRIPT_INPUT_GROUPBOX,
                    ReferenceFileFunc.GRAPHICLOGGINGTREND_SCRIPT_INPUT_USE);
                PropertySetFunc.Init_Script_Output(DrawDataRefs, DrawData.Common,
                    ReferenceFileFunc.GRAPHICLOGGINGTREND_SCRIPT_OUTPUT_GROUPBOX,
                    ReferenceFileFunc.GRAPHICLOGGINGTREND_SCRIPT_OUTPUT_USE);
            }
        }
    }
}
