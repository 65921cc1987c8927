/*
 * Fills in missing default settings on a statistics graph drawing object, taking values from a
 * sorted list of reference entries keyed by ReferenceFileFunc constants. The single method works
 * through the object in a fixed order: the graphic layer and its angle, the address, four scalar
 * settings, one fill per area, then the layer's background fill, outline, figure effects and the
 * common settings block. Each group is handed to a PropertySetFunc helper together with the keys
 * for that group. The order matters: the layer must exist before its members are read, and
 * AreaCount must be refreshed before the per-area loop uses it. DrawData is passed by ref, but
 * only its members are changed; the variable itself is never reassigned.
 */
using DevExpress.Xpf.Editors;
using sydetro;
using sydetro.Type;
using System.Collections;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using LibrarySolution;

namespace LibrarySolution
{
    public static partial class ObjectInitFunc
    {
        /// <summary>
        /// Only parts that are null or empty are rebuilt from the reference data, with a few
        /// exceptions. GraphType, AreaCount, AreaUseBorder and AreaBorderColor are recomputed on
        /// every call, with the current value passed in. Per-area fills are only appended for
        /// areas that have no entry yet.
        /// </summary>
        public static void init_GraphicStatisticsGraph(ProjectData Pdata, SortedList<string, ReferenceStruct> DrawDataRefs, ref GraphicStatisticsGraph DrawData)
        {
            // The layer is created first because every later layer check reads through
            // DrawData.GraphicLayer and would fail on a null layer.
            if (DrawData.GraphicLayer == null)
            {
                DrawData.GraphicLayer = new GraphicsLayer();
            }
            // Angle gets a bare AngleInfo with no reference data applied, unlike the other layer
            // parts below.
            if (DrawData.GraphicLayer.Angle == null)
            {
                DrawData.GraphicLayer.Angle = new AngleInfo();
            }

            // Only a null Address is built here, and an existing Address is left untouched, so its
            // NumberDataType is not rechecked on later calls.
            if (DrawData.Address == null)
            {
                DrawData.Address = new AddressExtend();
                // The current value passed in is whatever a freshly constructed AddressExtend
                // holds, because the object was created on the line above.
                DrawData.Address.NumberDataType =
                    (NumberDataType)PropertySetFunc.Init_EnumCheck(ReferenceFileFunc.GRAPHICSTATISTICSGRAPH_NUMBERDATATYPE,
                        DrawDataRefs, DrawData.Address.NumberDataType.ToInteger());
            }

            DrawData.GraphType =
                    (StatisticsGraphType)PropertySetFunc.Init_EnumCheck(ReferenceFileFunc.GRAPHICSTATISTICSGRAPH_GRAPHTYPE,
                        DrawDataRefs, DrawData.GraphType.ToInteger());
            // AreaCount is a byte, so the per-area loop below can never run past 255 entries. It
            // is set before the loop so the loop sees the refreshed count.
            DrawData.AreaCount =
                (byte)PropertySetFunc.Init_NumberCheck(ReferenceFileFunc.GRAPHICSTATISTICSGRAPH_AREACOUNT,
                    DrawDataRefs, DrawData.AreaCount);
            DrawData.AreaUseBorder =
                PropertySetFunc.Init_BoolCheck(ReferenceFileFunc.GRAPHICSTATISTICSGRAPH_AREAUSEBORDER,
                    DrawDataRefs, DrawData.AreaUseBorder);
            // Init_ColorCheck takes Pdata first and the key third, a different argument order from
            // the three checks above, so keep the order when editing.
            DrawData.AreaBorderColor =
                PropertySetFunc.Init_ColorCheck(Pdata, DrawDataRefs, ReferenceFileFunc.GRAPHICSTATISTICSGRAPH_AREABORDERCOLOR,
                    DrawData.AreaBorderColor);

            // Adds one fill entry to Valueinfo for each area that has none yet. New entries go
            // after any that already exist, so the list is not cleared first. An AreaCount of zero
            // adds nothing. Valueinfo must already be non-null.
            for (int i = DrawData.Valueinfo.Count; i < DrawData.AreaCount; i++)
            {
                // Existing entries are never removed. If Valueinfo already holds 4 entries and
                // AreaCount comes back as 2, the loop body never runs and all 4 stay. If it holds
                // 2 and AreaCount is 5, the loop runs for i = 2, 3, 4 and appends three entries.
                GraphicStatisticsValueinfo info = new GraphicStatisticsValueinfo();
                // Each area gets its own new FillSetting, so changing one area's fill does not
                // affect another.
                info.Background = new FillSetting();
                // Area fills use the PART_FILL keys, while the layer background below uses the
                // BACK_FILL keys, so per-area and background defaults come from separate reference
                // entries.
                PropertySetFunc.Init_FillSetting(Pdata, info.Background, DrawDataRefs,
                            ReferenceFileFunc.GRAPHICSTATISTICSGRAPH_PART_FILL_GROUPBOX,
                            ReferenceFileFunc.GRAPHICSTATISTICSGRAPH_PART_FILL_TYPE,
                            ReferenceFileFunc.GRAPHICSTATISTICSGRAPH_PART_FILL_SOLIDFILL,
                            ReferenceFileFunc.GRAPHICSTATISTICSGRAPH_PART_FILL_GRADIENT,
                            ReferenceFileFunc.GRAPHICSTATISTICSGRAPH_PART_FILL_PATTERN,
                            ReferenceFileFunc.GRAPHICSTATISTICSGRAPH_PART_FILL_PATTERNFORECOLOR,
                            ReferenceFileFunc.GRAPHICSTATISTICSGRAPH_PART_FILL_PATTERNBACKCOLOR,
                            ReferenceFileFunc.GRAPHICSTATISTICSGRAPH_PART_FILL_DEFAULTLIBRARY,
                            ReferenceFileFunc.GRAPHICSTATISTICSGRAPH_PART_FILL_IMAGEIMAGESTRECH,
                            ReferenceFileFunc.GRAPHICSTATISTICSGRAPH_PART_FILL_VECTORIMAGESTRECH,
                            ReferenceFileFunc.GRAPHICSTATISTICSGRAPH_PART_FILL_DEFAULTLIBESTRECH,
                            ReferenceFileFunc.GRAPHICSTATISTICSGRAPH_PART_FILL_PROJECTFIND,
                            ReferenceFileFunc.GRAPHICSTATISTICSGRAPH_PART_FILL_FIND,
                            ReferenceFileFunc.GRAPHICSTATISTICSGRAPH_PART_FILL_VECTOR_PROJECTFIND,
                            ReferenceFileFunc.GRAPHICSTATISTICSGRAPH_PART_FILL_VECTOR_FIND,
                            ReferenceFileFunc.GRAPHICSTATISTICSGRAPH_PART_FILL_GIF_PROJECTFIND,
                            ReferenceFileFunc.GRAPHICSTATISTICSGRAPH_PART_FILL_GIF_FIND,
                            ReferenceFileFunc.GRAPHICSTATISTICSGRAPH_PART_FILL_GIF_EDIT,
                            ReferenceFileFunc.GRAPHICSTATISTICSGRAPH_PART_FILL_DEFALUTLIB,
                            ReferenceFileFunc.GRAPHICSTATISTICSGRAPH_PART_FILL_PART_PROJECTFIND,
                            ReferenceFileFunc.GRAPHICSTATISTICSGRAPH_PART_FILL_PART_FIND,
                            ReferenceFileFunc.GRAPHICSTATISTICSGRAPH_PART_FILL_BASESHAPEFRAMECOLOR,
                            ReferenceFileFunc.GRAPHICSTATISTICSGRAPH_PART_FILL_BASESHAPEFLATECOLOR,
                            ReferenceFileFunc.GRAPHICSTATISTICSGRAPH_PART_FILL_BASESHAPETYPE,
                            ReferenceFileFunc.GRAPHICSTATISTICSGRAPH_PART_FILL_MASK_GROUPBOX,
                            ReferenceFileFunc.GRAPHICSTATISTICSGRAPH_PART_FILL_MASK_TYPE,
                            ReferenceFileFunc.GRAPHICSTATISTICSGRAPH_PART_FILL_MASK_PATTERN,
                            ReferenceFileFunc.GRAPHICSTATISTICSGRAPH_PART_FILL_BLINK_GROUPBOX,
                            ReferenceFileFunc.GRAPHICSTATISTICSGRAPH_PART_FILL_BLINK_USEED,
                            ReferenceFileFunc.GRAPHICSTATISTICSGRAPH_PART_FILL_BLINK_SPEED);
                // The entry is added only after its fill has been initialised, so Valueinfo never
                // holds a half-built entry from this loop.
                DrawData.Valueinfo.Add(info);
            }
            // The test is on Count, not null, so Background must already be a list when this runs.
            // A list with at least one entry is kept as it is, even if those fills were never
            // initialised.
            if (DrawData.GraphicLayer.Background.Count == 0)
            {
                // The empty list is replaced by a new one-entry list rather than added to, so the
                // fill set up next is always at index 0.
                DrawData.GraphicLayer.Background = new HwCommList<FillSetting>() { new FillSetting() };
                // The helper writes into the FillSetting object already stored in the list, so no
                // value needs to be assigned back afterwards.
                PropertySetFunc.Init_FillSetting(Pdata, DrawData.GraphicLayer.Background[0], DrawDataRefs,
                            ReferenceFileFunc.GRAPHICSTATISTICSGRAPH_BACK_FILL_GROUPBOX,
                            ReferenceFileFunc.GRAPHICSTATISTICSGRAPH_BACK_FILL_TYPE,
                            ReferenceFileFunc.GRAPHICSTATISTICSGRAPH_BACK_FILL_SOLIDFILL,
                            ReferenceFileFunc.GRAPHICSTATISTICSGRAPH_BACK_FILL_GRADIENT,
                            ReferenceFileFunc.GRAPHICSTATISTICSGRAPH_BACK_FILL_PATTERN,
                            ReferenceFileFunc.GRAPHICSTATISTICSGRAPH_BACK_FILL_PATTERNFORECOLOR,
                            ReferenceFileFunc.GRAPHICSTATISTICSGRAPH_BACK_FILL_PATTERNBACKCOLOR,
                            ReferenceFileFunc.GRAPHICSTATISTICSGRAPH_BACK_FILL_DEFAULTLIBRARY,
                            ReferenceFileFunc.GRAPHICSTATISTICSGRAPH_BACK_FILL_IMAGEIMAGESTRECH,
                            ReferenceFileFunc.GRAPHICSTATISTICSGRAPH_BACK_FILL_VECTORIMAGESTRECH,
                            ReferenceFileFunc.GRAPHICSTATISTICSGRAPH_BACK_FILL_DEFAULTLIBESTRECH,
                            ReferenceFileFunc.GRAPHICSTATISTICSGRAPH_BACK_FILL_PROJECTFIND,
                            ReferenceFileFunc.GRAPHICSTATISTICSGRAPH_BACK_FILL_FIND,
                            ReferenceFileFunc.GRAPHICSTATISTICSGRAPH_BACK_FILL_VECTOR_PROJECTFIND,
                            ReferenceFileFunc.GRAPHICSTATISTICSGRAPH_BACK_FILL_VECTOR_FIND,
                            ReferenceFileFunc.GRAPHICSTATISTICSGRAPH_BACK_FILL_GIF_PROJECTFIND,
                            ReferenceFileFunc.GRAPHICSTATISTICSGRAPH_BACK_FILL_GIF_FIND,
                            ReferenceFileFunc.GRAPHICSTATISTICSGRAPH_BACK_FILL_GIF_EDIT,
                            ReferenceFileFunc.GRAPHICSTATISTICSGRAPH_BACK_FILL_DEFALUTLIB,
                            ReferenceFileFunc.GRAPHICSTATISTICSGRAPH_BACK_FILL_PART_PROJECTFIND,
                            ReferenceFileFunc.GRAPHICSTATISTICSGRAPH_BACK_FILL_PART_FIND,
                            ReferenceFileFunc.GRAPHICSTATISTICSGRAPH_BACK_FILL_BASESHAPEFRAMECOLOR,
                            ReferenceFileFunc.GRAPHICSTATISTICSGRAPH_BACK_FILL_BASESHAPEFLATECOLOR,
                            ReferenceFileFunc.GRAPHICSTATISTICSGRAPH_BACK_FILL_BASESHAPETYPE,
                            ReferenceFileFunc.GRAPHICSTATISTICSGRAPH_BACK_FILL_MASK_GROUPBOX,
                            ReferenceFileFunc.GRAPHICSTATISTICSGRAPH_BACK_FILL_MASK_TYPE,
                            ReferenceFileFunc.GRAPHICSTATISTICSGRAPH_BACK_FILL_MASK_PATTERN,
                            ReferenceFileFunc.GRAPHICSTATISTICSGRAPH_BACK_FILL_BLINK_GROUPBOX,
                            ReferenceFileFunc.GRAPHICSTATISTICSGRAPH_BACK_FILL_BLINK_USEED,
                            ReferenceFileFunc.GRAPHICSTATISTICSGRAPH_BACK_FILL_BLINK_SPEED);
            }
            // The same empty-list rule applies to OutLine. It must be non-null, and any existing
            // line settings are kept unchanged.
            if (DrawData.GraphicLayer.OutLine.Count == 0)
            {
                DrawData.GraphicLayer.OutLine = new HwCommList<LineSetting>() { new LineSetting() };
                // The single outline entry is initialised from the BACK_FREAME keys, which cover
                // use, colour, thickness, dash, style and blink.
                PropertySetFunc.Init_LineSetting(Pdata, DrawData.GraphicLayer.OutLine[0], DrawDataRefs,
                            ReferenceFileFunc.GRAPHICSTATISTICSGRAPH_BACK_FREAME_USELINE,
                            ReferenceFileFunc.GRAPHICSTATISTICSGRAPH_BACK_FREAME_COLOR,
                            ReferenceFileFunc.GRAPHICSTATISTICSGRAPH_BACK_FREAME_THICKNESS,
                            ReferenceFileFunc.GRAPHICSTATISTICSGRAPH_BACK_FREAME_DASH,
                            ReferenceFileFunc.GRAPHICSTATISTICSGRAPH_BACK_FREAME_LINESTYLE,
                            ReferenceFileFunc.GRAPHICSTATISTICSGRAPH_BACK_FREAME_BLINK_GROUPBOX,
                            ReferenceFileFunc.GRAPHICSTATISTICSGRAPH_BACK_FREAME_BLINK_USEED,
                            ReferenceFileFunc.GRAPHICSTATISTICSGRAPH_BACK_FREAME_BLINK_SPEED);
            }
            // FigureEffects is tested for null rather than for being empty, because it is a single
            // CommonEffect object and not a list.
            if (DrawData.GraphicLayer.FigureEffects == null)
            {
                DrawData.GraphicLayer.FigureEffects = new CommonEffect();
                // Shadow and blink defaults are both applied to the same CommonEffect in one call.
                PropertySetFunc.Init_CommonEffect(Pdata, DrawData.GraphicLayer.FigureEffects, DrawDataRefs,
                                ReferenceFileFunc.GRAPHICSTATISTICSGRAPH_COMMEFFECT_SHADOW_USED,
                                ReferenceFileFunc.GRAPHICSTATISTICSGRAPH_COMMEFFECT_SHADOW_GROUPBOX,
                                ReferenceFileFunc.GRAPHICSTATISTICSGRAPH_COMMEFFECT_SHADOW_COLOR,
                                ReferenceFileFunc.GRAPHICSTATISTICSGRAPH_COMMEFFECT_SHADOW_DISTANCE,
                                ReferenceFileFunc.GRAPHICSTATISTICSGRAPH_COMMEFFECT_SHADOW_DIRECT,
                                ReferenceFileFunc.GRAPHICSTATISTICSGRAPH_COMMEFFECT_BLINK_GROUPBOX,
                                ReferenceFileFunc.GRAPHICSTATISTICSGRAPH_COMMEFFECT_BLINK_USEED,
                                ReferenceFileFunc.GRAPHICSTATISTICSGRAPH_COMMEFFECT_BLINK_SPEED);
            }
            // All five helpers below run only when Common is null. An existing CommonSetting that
            // lacks some of these parts is not filled in on later calls.
            if (DrawData.Common == null)
            {
                DrawData.Common = new CommonSetting();
                // The five calls all write into the one shared CommonSetting object. Unlike the
                // fill, line, colour and effect helpers, they take no Pdata, only the reference
                // list and keys.
                PropertySetFunc.Init_Security_Auth(DrawDataRefs, DrawData.Common,
                        ReferenceFileFunc.GRAPHICSTATISTICSGRAPH_OBJECTAUTH_GROUPBOX,
                        ReferenceFileFunc.GRAPHICSTATISTICSGRAPH_OBJECTAUTH_RANK,
                        ReferenceFileFunc.GRAPHICSTATISTICSGRAPH_OBJECTAUTH_ONLYONECHECK,
                        ReferenceFileFunc.GRAPHICSTATISTICSGRAPH_OBJECTAUTH_USESAVEHIDE,
                        ReferenceFileFunc.GRAPHICSTATISTICSGRAPH_OBJECTAUTH_USENOAUTHWINDOW,
                        ReferenceFileFunc.GRAPHICSTATISTICSGRAPH_OBJECTAUTH_NOAUTHWINDOWID,
                        ReferenceFileFunc.GRAPHICSTATISTICSGRAPH_OBJECTAUTH_NOAUTHWINDOWIDBUTTON);
                // Interlock display defaults come from their own group of keys and are written
                // into the same Common object as the security settings above.
                PropertySetFunc.Init_InterLock_Display(DrawDataRefs, DrawData.Common,
                        ReferenceFileFunc.GRAPHICSTATISTICSGRAPH_INTERLOCK_DISPLAY_GROUPBOX,
                        ReferenceFileFunc.GRAPHICSTATISTICSGRAPH_INTERLOCK_DISPLAY_USECONDITION,
                        ReferenceFileFunc.GRAPHICSTATISTICSGRAPH_INTERLOCK_DISPLAY_TRANSTYPE,
                        ReferenceFileFunc.GRAPHICSTATISTICSGRAPH_INTERLOCK_DISPLAY_BITNUMBER,
                        ReferenceFileFunc.GRAPHICSTATISTICSGRAPH_INTERLOCK_DISPLAY_AREANUMBER);
                // Only the offset group box and the use-offset flag are passed for this part of
                // Common.
                PropertySetFunc.Init_Offset_Setting(DrawDataRefs, DrawData.Common,
                        ReferenceFileFunc.GRAPHICSTATISTICSGRAPH_OFFSET_GROUPBOX,
                        ReferenceFileFunc.GRAPHICSTATISTICSGRAPH_OFFSET_USEOFFSET);
                // Script input and script output each take a group box key and a use key, and they
                // fill separate parts of the same Common object.
                PropertySetFunc.Init_Script_Input(DrawDataRefs, DrawData.Common,
                        ReferenceFileFunc.GRAPHICSTATISTICSGRAPH_SCRIPT_INPUT_GROUPBOX,
                        ReferenceFileFunc.GRAPHICSTATISTICSGRAPH_SCRIPT_INPUT_USE);
                PropertySetFunc.Init_Script_Output(DrawDataRefs, DrawData.Common,
                        ReferenceFileFunc.GRAPHICSTATISTICSGRAPH_SCRIPT_OUTPUT_GROUPBOX,
                        ReferenceFileFunc.GRAPHICSTATISTICSGRAPH_SCRIPT_OUTPUT_USE);
            }
        }
    }
}
