/*
 * Brings a statistics-graph drawing object into line with the entries of a sorted reference list,
 * one field at a time. Each existing setting goes through a PropertySetFunc TransFunc_* check, and
 * each missing sub-object is first created and then filled through the matching Init_* call. The
 * single method walks the object from top to bottom: the address's number data type, the graph's
 * own scalar fields, the per-area value list, the layer background, outline and effects, and
 * finally the common settings. Each group is looked up under its own set of ReferenceFileFunc
 * GRAPHICSTATISTICSGRAPH_* keys, with PART keys feeding the per-area fills and BACK keys the layer
 * background. The area count is checked before the value list is resized, so the list ends with
 * exactly as many entries as that checked count.
 */
using sydetro;

using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace LibrarySolution
{
    public static partial class ObjectInitFunc
    {

        #region "GraphicStatisticsGraph"

        /// <summary>
        /// Pdata is passed on to the colour, fill, line and effect helpers, DrawDataRefs is the
        /// lookup table handed to every check, and DrawData is changed in place. Address,
        /// FigureEffects and Common are created when null, and empty Background or OutLine lists
        /// are replaced. GraphicLayer and Valueinfo are read without a null check, so both must
        /// exist on entry.
        /// </summary>
        public static void Trans_GraphicStatisticsGraph(ProjectData Pdata, SortedList<string, ReferenceStruct> DrawDataRefs, ref GraphicStatisticsGraph DrawData)
        {
            // An existing address keeps its current number data type as the input to the check.
            // The enum is sent as an integer through ToInteger, and the returned integer is cast
            // back to NumberDataType.
            if (DrawData.Address != null)
            {
                DrawData.Address.NumberDataType = ((NumberDataType)(PropertySetFunc.TransFunc_EnumCheck(ReferenceFileFunc.GRAPHICSTATISTICSGRAPH_NUMBERDATATYPE, DrawDataRefs, DrawData.Address.NumberDataType.ToInteger())));
            }
            else
            {
                // Without an address, a new AddressExtend is made, and its freshly constructed
                // NumberDataType goes through Init_EnumCheck instead of the transform check.
                DrawData.Address = new AddressExtend();
                DrawData.Address.NumberDataType = ((NumberDataType)(PropertySetFunc.Init_EnumCheck(ReferenceFileFunc.GRAPHICSTATISTICSGRAPH_NUMBERDATATYPE, DrawDataRefs, DrawData.Address.NumberDataType.ToInteger())));
            }
            // The graph type makes the same integer round trip as the number data type. It has no
            // missing-object branch because GraphType is read straight off DrawData.
            DrawData.GraphType = ((StatisticsGraphType)(PropertySetFunc.TransFunc_EnumCheck(ReferenceFileFunc.GRAPHICSTATISTICSGRAPH_GRAPHTYPE, DrawDataRefs, DrawData.GraphType.ToInteger())));
            // The checked count is narrowed to byte. This must run before the resize below,
            // because the list length is matched against the value stored here and not against the
            // one passed in.
            DrawData.AreaCount = ((byte)(PropertySetFunc.TransFunc_NumberCheck(ReferenceFileFunc.GRAPHICSTATISTICSGRAPH_AREACOUNT, DrawDataRefs, DrawData.AreaCount)));
            DrawData.AreaUseBorder = PropertySetFunc.TransFunc_BoolCheck(ReferenceFileFunc.GRAPHICSTATISTICSGRAPH_AREAUSEBORDER, DrawDataRefs, DrawData.AreaUseBorder);
            // Unlike the other scalar checks, the colour check takes Pdata first and the reference
            // list before the key, so its argument order differs from the lines above.
            DrawData.AreaBorderColor = PropertySetFunc.TransFunc_ColorCheck(Pdata, DrawDataRefs, ReferenceFileFunc.GRAPHICSTATISTICSGRAPH_AREABORDERCOLOR, DrawData.AreaBorderColor);

            // Keeps one value-info entry per area. Extra entries are appended, or trailing ones
            // dropped, until Valueinfo.Count equals AreaCount; an AreaCount of 0 removes every
            // entry.
            if (DrawData.AreaCount != DrawData.Valueinfo.Count)
            {               
                // Computed once, so the loops below run a fixed number of times even though Count
                // changes as entries are added or removed. For example, AreaCount 5 with 3 entries
                // gives 2, and AreaCount 2 with 5 entries gives -3.
                int differenceCount = DrawData.AreaCount - DrawData.Valueinfo.Count;

                if (differenceCount > 0)
                {
                    // A positive difference appends that many new entries, for example 2 new
                    // entries to go from 3 to 5.
                    for (int hCount = 0; hCount < Math.Abs(differenceCount); hCount++)
                    {
                        // Each new entry gets its own new FillSetting object. That fill is set up
                        // through Init_FillSetting using the PART key group.
                        GraphicStatisticsValueinfo obj = new GraphicStatisticsValueinfo();
                        obj.Background = new FillSetting();

                        PropertySetFunc.Init_FillSetting(Pdata, obj.Background, DrawDataRefs, ReferenceFileFunc.GRAPHICSTATISTICSGRAPH_PART_FILL_GROUPBOX, ReferenceFileFunc.GRAPHICSTATISTICSGRAPH_PART_FILL_TYPE, ReferenceFileFunc.GRAPHICSTATISTICSGRAPH_PART_FILL_SOLIDFILL
                         , ReferenceFileFunc.GRAPHICSTATISTICSGRAPH_PART_FILL_GRADIENT, ReferenceFileFunc.GRAPHICSTATISTICSGRAPH_PART_FILL_PATTERN, ReferenceFileFunc.GRAPHICSTATISTICSGRAPH_PART_FILL_PATTERNFORECOLOR, ReferenceFileFunc.GRAPHICSTATISTICSGRAPH_PART_FILL_PATTERNBACKCOLOR
                         , ReferenceFileFunc.GRAPHICSTATISTICSGRAPH_PART_FILL_DEFAULTLIBRARY, ReferenceFileFunc.GRAPHICSTATISTICSGRAPH_PART_FILL_IMAGEIMAGESTRECH, ReferenceFileFunc.GRAPHICSTATISTICSGRAPH_PART_FILL_VECTORIMAGESTRECH
                         , ReferenceFileFunc.GRAPHICSTATISTICSGRAPH_PART_FILL_DEFAULTLIBESTRECH, ReferenceFileFunc.GRAPHICSTATISTICSGRAPH_PART_FILL_PROJECTFIND, ReferenceFileFunc.GRAPHICSTATISTICSGRAPH_PART_FILL_FIND
                         , ReferenceFileFunc.GRAPHICSTATISTICSGRAPH_PART_FILL_VECTOR_PROJECTFIND, ReferenceFileFunc.GRAPHICSTATISTICSGRAPH_PART_FILL_VECTOR_FIND
                         , ReferenceFileFunc.GRAPHICSTATISTICSGRAPH_PART_FILL_GIF_PROJECTFIND, ReferenceFileFunc.GRAPHICSTATISTICSGRAPH_PART_FILL_GIF_FIND, ReferenceFileFunc.GRAPHICSTATISTICSGRAPH_PART_FILL_GIF_EDIT
                         , ReferenceFileFunc.GRAPHICSTATISTICSGRAPH_PART_FILL_DEFALUTLIB
                         , ReferenceFileFunc.GRAPHICSTATISTICSGRAPH_PART_FILL_PART_PROJECTFIND, ReferenceFileFunc.GRAPHICSTATISTICSGRAPH_PART_FILL_PART_FIND
                         , ReferenceFileFunc.GRAPHICSTATISTICSGRAPH_PART_FILL_BASESHAPEFRAMECOLOR, ReferenceFileFunc.GRAPHICSTATISTICSGRAPH_PART_FILL_BASESHAPEFLATECOLOR, ReferenceFileFunc.GRAPHICSTATISTICSGRAPH_PART_FILL_BASESHAPETYPE
                         , ReferenceFileFunc.GRAPHICSTATISTICSGRAPH_PART_FILL_MASK_GROUPBOX, ReferenceFileFunc.GRAPHICSTATISTICSGRAPH_PART_FILL_MASK_TYPE, ReferenceFileFunc.GRAPHICSTATISTICSGRAPH_PART_FILL_MASK_PATTERN
                         , ReferenceFileFunc.GRAPHICSTATISTICSGRAPH_PART_FILL_BLINK_GROUPBOX, ReferenceFileFunc.GRAPHICSTATISTICSGRAPH_PART_FILL_BLINK_USEED, ReferenceFileFunc.GRAPHICSTATISTICSGRAPH_PART_FILL_BLINK_SPEED);

                        // Entries are appended at the end, so existing entries keep their index
                        // and their settings.
                        DrawData.Valueinfo.Add(obj);
                    }
                }
                else
                {
                    // A negative difference removes entries from the tail. For example, -3 removes
                    // the last three of five entries, leaving indices 0 and 1.
                    for (int hCount = 0; hCount < Math.Abs(differenceCount); hCount++)
                        DrawData.Valueinfo.RemoveAt(DrawData.Valueinfo.Count - 1);
                }
            }

            // Every entry then goes through the transform fill check with the same PART keys,
            // including entries just appended above. New entries are therefore handled twice:
            // initialised first, then checked.
            for (int hCount = 0; hCount < DrawData.Valueinfo.Count; hCount++)
            {
                PropertySetFunc.TransFunc_FillSetting(Pdata, DrawData.Valueinfo[hCount].Background, DrawDataRefs, ReferenceFileFunc.GRAPHICSTATISTICSGRAPH_PART_FILL_GROUPBOX, ReferenceFileFunc.GRAPHICSTATISTICSGRAPH_PART_FILL_TYPE, ReferenceFileFunc.GRAPHICSTATISTICSGRAPH_PART_FILL_SOLIDFILL
                 , ReferenceFileFunc.GRAPHICSTATISTICSGRAPH_PART_FILL_GRADIENT, ReferenceFileFunc.GRAPHICSTATISTICSGRAPH_PART_FILL_PATTERN, ReferenceFileFunc.GRAPHICSTATISTICSGRAPH_PART_FILL_PATTERNFORECOLOR, ReferenceFileFunc.GRAPHICSTATISTICSGRAPH_PART_FILL_PATTERNBACKCOLOR
                 , ReferenceFileFunc.GRAPHICSTATISTICSGRAPH_PART_FILL_DEFAULTLIBRARY, ReferenceFileFunc.GRAPHICSTATISTICSGRAPH_PART_FILL_IMAGEIMAGESTRECH, ReferenceFileFunc.GRAPHICSTATISTICSGRAPH_PART_FILL_VECTORIMAGESTRECH
                 , ReferenceFileFunc.GRAPHICSTATISTICSGRAPH_PART_FILL_DEFAULTLIBESTRECH, ReferenceFileFunc.GRAPHICSTATISTICSGRAPH_PART_FILL_PROJECTFIND, ReferenceFileFunc.GRAPHICSTATISTICSGRAPH_PART_FILL_FIND
                 , ReferenceFileFunc.GRAPHICSTATISTICSGRAPH_PART_FILL_VECTOR_PROJECTFIND, ReferenceFileFunc.GRAPHICSTATISTICSGRAPH_PART_FILL_VECTOR_FIND
                 , ReferenceFileFunc.GRAPHICSTATISTICSGRAPH_PART_FILL_GIF_PROJECTFIND, ReferenceFileFunc.GRAPHICSTATISTICSGRAPH_PART_FILL_GIF_FIND, ReferenceFileFunc.GRAPHICSTATISTICSGRAPH_PART_FILL_GIF_EDIT
                 , ReferenceFileFunc.GRAPHICSTATISTICSGRAPH_PART_FILL_DEFALUTLIB
                 , ReferenceFileFunc.GRAPHICSTATISTICSGRAPH_PART_FILL_PART_PROJECTFIND, ReferenceFileFunc.GRAPHICSTATISTICSGRAPH_PART_FILL_PART_FIND
                 , ReferenceFileFunc.GRAPHICSTATISTICSGRAPH_PART_FILL_BASESHAPEFRAMECOLOR, ReferenceFileFunc.GRAPHICSTATISTICSGRAPH_PART_FILL_BASESHAPEFLATECOLOR, ReferenceFileFunc.GRAPHICSTATISTICSGRAPH_PART_FILL_BASESHAPETYPE
                 , ReferenceFileFunc.GRAPHICSTATISTICSGRAPH_PART_FILL_MASK_GROUPBOX, ReferenceFileFunc.GRAPHICSTATISTICSGRAPH_PART_FILL_MASK_TYPE, ReferenceFileFunc.GRAPHICSTATISTICSGRAPH_PART_FILL_MASK_PATTERN
                 , ReferenceFileFunc.GRAPHICSTATISTICSGRAPH_PART_FILL_BLINK_GROUPBOX, ReferenceFileFunc.GRAPHICSTATISTICSGRAPH_PART_FILL_BLINK_USEED, ReferenceFileFunc.GRAPHICSTATISTICSGRAPH_PART_FILL_BLINK_SPEED);
            }

            // Only the first background fill is checked against the BACK keys; any further entries
            // in the list are left as they are.
            if (DrawData.GraphicLayer.Background.Count != 0)
            {
                PropertySetFunc.TransFunc_FillSetting(Pdata, DrawData.GraphicLayer.Background[0], DrawDataRefs, ReferenceFileFunc.GRAPHICSTATISTICSGRAPH_BACK_FILL_GROUPBOX, ReferenceFileFunc.GRAPHICSTATISTICSGRAPH_BACK_FILL_TYPE, ReferenceFileFunc.GRAPHICSTATISTICSGRAPH_BACK_FILL_SOLIDFILL
                  , ReferenceFileFunc.GRAPHICSTATISTICSGRAPH_BACK_FILL_GRADIENT, ReferenceFileFunc.GRAPHICSTATISTICSGRAPH_BACK_FILL_PATTERN, ReferenceFileFunc.GRAPHICSTATISTICSGRAPH_BACK_FILL_PATTERNFORECOLOR, ReferenceFileFunc.GRAPHICSTATISTICSGRAPH_BACK_FILL_PATTERNBACKCOLOR
                  , ReferenceFileFunc.GRAPHICSTATISTICSGRAPH_BACK_FILL_DEFAULTLIBRARY, ReferenceFileFunc.GRAPHICSTATISTICSGRAPH_BACK_FILL_IMAGEIMAGESTRECH, ReferenceFileFunc.GRAPHICSTATISTICSGRAPH_BACK_FILL_VECTORIMAGESTRECH
                  , ReferenceFileFunc.GRAPHICSTATISTICSGRAPH_BACK_FILL_DEFAULTLIBESTRECH, ReferenceFileFunc.GRAPHICSTATISTICSGRAPH_BACK_FILL_PROJECTFIND, ReferenceFileFunc.GRAPHICSTATISTICSGRAPH_BACK_FILL_FIND
                  , ReferenceFileFunc.GRAPHICSTATISTICSGRAPH_BACK_FILL_VECTOR_PROJECTFIND, ReferenceFileFunc.GRAPHICSTATISTICSGRAPH_BACK_FILL_VECTOR_FIND
                  , ReferenceFileFunc.GRAPHICSTATISTICSGRAPH_BACK_FILL_GIF_PROJECTFIND, ReferenceFileFunc.GRAPHICSTATISTICSGRAPH_BACK_FILL_GIF_FIND, ReferenceFileFunc.GRAPHICSTATISTICSGRAPH_BACK_FILL_GIF_EDIT
                  , ReferenceFileFunc.GRAPHICSTATISTICSGRAPH_BACK_FILL_DEFALUTLIB
                  , ReferenceFileFunc.GRAPHICSTATISTICSGRAPH_BACK_FILL_PART_PROJECTFIND, ReferenceFileFunc.GRAPHICSTATISTICSGRAPH_BACK_FILL_PART_FIND
                  , ReferenceFileFunc.GRAPHICSTATISTICSGRAPH_BACK_FILL_BASESHAPEFRAMECOLOR, ReferenceFileFunc.GRAPHICSTATISTICSGRAPH_BACK_FILL_BASESHAPEFLATECOLOR, ReferenceFileFunc.GRAPHICSTATISTICSGRAPH_BACK_FILL_BASESHAPETYPE
                  , ReferenceFileFunc.GRAPHICSTATISTICSGRAPH_BACK_FILL_MASK_GROUPBOX, ReferenceFileFunc.GRAPHICSTATISTICSGRAPH_BACK_FILL_MASK_TYPE, ReferenceFileFunc.GRAPHICSTATISTICSGRAPH_BACK_FILL_MASK_PATTERN
                  , ReferenceFileFunc.GRAPHICSTATISTICSGRAPH_BACK_FILL_BLINK_GROUPBOX, ReferenceFileFunc.GRAPHICSTATISTICSGRAPH_BACK_FILL_BLINK_USEED, ReferenceFileFunc.GRAPHICSTATISTICSGRAPH_BACK_FILL_BLINK_SPEED
                 );
            }
            else
            {
                // An empty list is replaced by a new list holding a single default FillSetting.
                // That fill is then set up through Init_FillSetting, so Background[0] exists after
                // this block either way.
                DrawData.GraphicLayer.Background = new sydetro.Type.HwCommList<FillSetting>(null) { new FillSetting() };
                PropertySetFunc.Init_FillSetting(Pdata, DrawData.GraphicLayer.Background[0], DrawDataRefs, ReferenceFileFunc.GRAPHICSTATISTICSGRAPH_BACK_FILL_GROUPBOX, ReferenceFileFunc.GRAPHICSTATISTICSGRAPH_BACK_FILL_TYPE, ReferenceFileFunc.GRAPHICSTATISTICSGRAPH_BACK_FILL_SOLIDFILL
                  , ReferenceFileFunc.GRAPHICSTATISTICSGRAPH_BACK_FILL_GRADIENT, ReferenceFileFunc.GRAPHICSTATISTICSGRAPH_BACK_FILL_PATTERN, ReferenceFileFunc.GRAPHICSTATISTICSGRAPH_BACK_FILL_PATTERNFORECOLOR, ReferenceFileFunc.GRAPHICSTATISTICSGRAPH_BACK_FILL_PATTERNBACKCOLOR
                  , ReferenceFileFunc.GRAPHICSTATISTICSGRAPH_BACK_FILL_DEFAULTLIBRARY, ReferenceFileFunc.GRAPHICSTATISTICSGRAPH_BACK_FILL_IMAGEIMAGESTRECH, ReferenceFileFunc.GRAPHICSTATISTICSGRAPH_BACK_FILL_VECTORIMAGESTRECH
                  , ReferenceFileFunc.GRAPHICSTATISTICSGRAPH_BACK_FILL_DEFAULTLIBESTRECH, ReferenceFileFunc.GRAPHICSTATISTICSGRAPH_BACK_FILL_PROJECTFIND, ReferenceFileFunc.GRAPHICSTATISTICSGRAPH_BACK_FILL_FIND
                  , ReferenceFileFunc.GRAPHICSTATISTICSGRAPH_BACK_FILL_VECTOR_PROJECTFIND, ReferenceFileFunc.GRAPHICSTATISTICSGRAPH_BACK_FILL_VECTOR_FIND
                  , ReferenceFileFunc.GRAPHICSTATISTICSGRAPH_BACK_FILL_GIF_PROJECTFIND, ReferenceFileFunc.GRAPHICSTATISTICSGRAPH_BACK_FILL_GIF_FIND, ReferenceFileFunc.GRAPHICSTATISTICSGRAPH_BACK_FILL_GIF_EDIT
                  , ReferenceFileFunc.GRAPHICSTATISTICSGRAPH_BACK_FILL_DEFALUTLIB
                  , ReferenceFileFunc.GRAPHICSTATISTICSGRAPH_BACK_FILL_PART_PROJECTFIND, ReferenceFileFunc.GRAPHICSTATISTICSGRAPH_BACK_FILL_PART_FIND
                  , ReferenceFileFunc.GRAPHICSTATISTICSGRAPH_BACK_FILL_BASESHAPEFRAMECOLOR, ReferenceFileFunc.GRAPHICSTATISTICSGRAPH_BACK_FILL_BASESHAPEFLATECOLOR, ReferenceFileFunc.GRAPHICSTATISTICSGRAPH_BACK_FILL_BASESHAPETYPE
                  , ReferenceFileFunc.GRAPHICSTATISTICSGRAPH_BACK_FILL_MASK_GROUPBOX, ReferenceFileFunc.GRAPHICSTATISTICSGRAPH_BACK_FILL_MASK_TYPE, ReferenceFileFunc.GRAPHICSTATISTICSGRAPH_BACK_FILL_MASK_PATTERN
                  , ReferenceFileFunc.GRAPHICSTATISTICSGRAPH_BACK_FILL_BLINK_GROUPBOX, ReferenceFileFunc.GRAPHICSTATISTICSGRAPH_BACK_FILL_BLINK_USEED, ReferenceFileFunc.GRAPHICSTATISTICSGRAPH_BACK_FILL_BLINK_SPEED
                 );
            }

            // The outline follows the background pattern. Only OutLine[0] is checked, using the
            // FREAME key group for line use, colour, thickness, dash, style and blink.
            if (DrawData.GraphicLayer.OutLine.Count != 0)
            {
                PropertySetFunc.TransFunc_LineSetting(Pdata, DrawData.GraphicLayer.OutLine[0], DrawDataRefs, ReferenceFileFunc.GRAPHICSTATISTICSGRAPH_BACK_FREAME_USELINE, ReferenceFileFunc.GRAPHICSTATISTICSGRAPH_BACK_FREAME_COLOR, ReferenceFileFunc.GRAPHICSTATISTICSGRAPH_BACK_FREAME_THICKNESS, ReferenceFileFunc.GRAPHICSTATISTICSGRAPH_BACK_FREAME_DASH, ReferenceFileFunc.GRAPHICSTATISTICSGRAPH_BACK_FREAME_LINESTYLE
                    , ReferenceFileFunc.GRAPHICSTATISTICSGRAPH_BACK_FREAME_BLINK_GROUPBOX, ReferenceFileFunc.GRAPHICSTATISTICSGRAPH_BACK_FREAME_BLINK_USEED, ReferenceFileFunc.GRAPHICSTATISTICSGRAPH_BACK_FREAME_BLINK_SPEED
                 );
            }
            else
            {
                // An empty outline list is replaced by a one-element list, so OutLine[0] exists
                // after this block, and that line is filled through Init_LineSetting.
                DrawData.GraphicLayer.OutLine = new sydetro.Type.HwCommList<LineSetting>(null) { new LineSetting() };
                PropertySetFunc.Init_LineSetting(Pdata, DrawData.GraphicLayer.OutLine[0], DrawDataRefs, ReferenceFileFunc.GRAPHICSTATISTICSGRAPH_BACK_FREAME_USELINE, ReferenceFileFunc.GRAPHICSTATISTICSGRAPH_BACK_FREAME_COLOR, ReferenceFileFunc.GRAPHICSTATISTICSGRAPH_BACK_FREAME_THICKNESS, ReferenceFileFunc.GRAPHICSTATISTICSGRAPH_BACK_FREAME_DASH, ReferenceFileFunc.GRAPHICSTATISTICSGRAPH_BACK_FREAME_LINESTYLE
                    , ReferenceFileFunc.GRAPHICSTATISTICSGRAPH_BACK_FREAME_BLINK_GROUPBOX, ReferenceFileFunc.GRAPHICSTATISTICSGRAPH_BACK_FREAME_BLINK_USEED, ReferenceFileFunc.GRAPHICSTATISTICSGRAPH_BACK_FREAME_BLINK_SPEED
                 );
            }

            // Shadow and blink effects are checked on the existing effect object. When none
            // exists, a new CommonEffect is created and initialised with the same COMMEFFECT keys.
            if (DrawData.GraphicLayer.FigureEffects != null)
            {
                PropertySetFunc.TransFunc_CommonEffect(Pdata, DrawData.GraphicLayer.FigureEffects, DrawDataRefs, ReferenceFileFunc.GRAPHICSTATISTICSGRAPH_COMMEFFECT_SHADOW_USED, ReferenceFileFunc.GRAPHICSTATISTICSGRAPH_COMMEFFECT_SHADOW_GROUPBOX, ReferenceFileFunc.GRAPHICSTATISTICSGRAPH_COMMEFFECT_SHADOW_COLOR
                    , ReferenceFileFunc.GRAPHICSTATISTICSGRAPH_COMMEFFECT_SHADOW_DISTANCE, ReferenceFileFunc.GRAPHICSTATISTICSGRAPH_COMMEFFECT_SHADOW_DIRECT
                    , ReferenceFileFunc.GRAPHICSTATISTICSGRAPH_COMMEFFECT_BLINK_GROUPBOX, ReferenceFileFunc.GRAPHICSTATISTICSGRAPH_COMMEFFECT_BLINK_USEED, ReferenceFileFunc.GRAPHICSTATISTICSGRAPH_COMMEFFECT_BLINK_SPEED
                 );
            }
            else
            {
                DrawData.GraphicLayer.FigureEffects = new CommonEffect();
                PropertySetFunc.Init_CommonEffect(Pdata, DrawData.GraphicLayer.FigureEffects, DrawDataRefs, ReferenceFileFunc.GRAPHICSTATISTICSGRAPH_COMMEFFECT_SHADOW_USED, ReferenceFileFunc.GRAPHICSTATISTICSGRAPH_COMMEFFECT_SHADOW_GROUPBOX, ReferenceFileFunc.GRAPHICSTATISTICSGRAPH_COMMEFFECT_SHADOW_COLOR
                    , ReferenceFileFunc.GRAPHICSTATISTICSGRAPH_COMMEFFECT_SHADOW_DISTANCE, ReferenceFileFunc.GRAPHICSTATISTICSGRAPH_COMMEFFECT_SHADOW_DIRECT
                    , ReferenceFileFunc.GRAPHICSTATISTICSGRAPH_COMMEFFECT_BLINK_GROUPBOX, ReferenceFileFunc.GRAPHICSTATISTICSGRAPH_COMMEFFECT_BLINK_USEED, ReferenceFileFunc.GRAPHICSTATISTICSGRAPH_COMMEFFECT_BLINK_SPEED
                 );
            }

            // Common settings are handled in five groups in a fixed order: authorisation,
            // interlock display, offset, script input and script output. All five act on the same
            // CommonSetting object.
            if (DrawData.Common != null)
            {
                // These common-setting helpers take the reference list first and no Pdata, unlike
                // the fill, line and effect helpers above.
                PropertySetFunc.TransFunc_Security_Auth(DrawDataRefs, DrawData.Common, ReferenceFileFunc.GRAPHICSTATISTICSGRAPH_OBJECTAUTH_GROUPBOX, ReferenceFileFunc.GRAPHICSTATISTICSGRAPH_OBJECTAUTH_RANK, ReferenceFileFunc.GRAPHICSTATISTICSGRAPH_OBJECTAUTH_ONLYONECHECK
                  , ReferenceFileFunc.GRAPHICSTATISTICSGRAPH_OBJECTAUTH_USESAVEHIDE, ReferenceFileFunc.GRAPHICSTATISTICSGRAPH_OBJECTAUTH_USENOAUTHWINDOW
                  , ReferenceFileFunc.GRAPHICSTATISTICSGRAPH_OBJECTAUTH_NOAUTHWINDOWID, ReferenceFileFunc.GRAPHICSTATISTICSGRAPH_OBJECTAUTH_NOAUTHWINDOWIDBUTTON
                 );

                // Interlock display has its own key group for use condition, trans type, bit
                // number and area number.
                PropertySetFunc.TransFunc_InterLock_Display(DrawDataRefs, DrawData.Common, ReferenceFileFunc.GRAPHICSTATISTICSGRAPH_INTERLOCK_DISPLAY_GROUPBOX, ReferenceFileFunc.GRAPHICSTATISTICSGRAPH_INTERLOCK_DISPLAY_USECONDITION, ReferenceFileFunc.GRAPHICSTATISTICSGRAPH_INTERLOCK_DISPLAY_TRANSTYPE
                   , ReferenceFileFunc.GRAPHICSTATISTICSGRAPH_INTERLOCK_DISPLAY_BITNUMBER, ReferenceFileFunc.GRAPHICSTATISTICSGRAPH_INTERLOCK_DISPLAY_AREANUMBER
                 );
                // Offset and the two script groups each need only a group-box key and a use key.
                PropertySetFunc.TransFunc_Offset_Setting(DrawDataRefs, DrawData.Common, ReferenceFileFunc.GRAPHICSTATISTICSGRAPH_OFFSET_GROUPBOX, ReferenceFileFunc.GRAPHICSTATISTICSGRAPH_OFFSET_USEOFFSET);
                PropertySetFunc.TransFunc_Script_Input(DrawDataRefs, DrawData.Common, ReferenceFileFunc.GRAPHICSTATISTICSGRAPH_SCRIPT_INPUT_GROUPBOX, ReferenceFileFunc.GRAPHICSTATISTICSGRAPH_SCRIPT_INPUT_USE);
                PropertySetFunc.TransFunc_Script_Output(DrawDataRefs, DrawData.Common, ReferenceFileFunc.GRAPHICSTATISTICSGRAPH_SCRIPT_OUTPUT_GROUPBOX, ReferenceFileFunc.GRAPHICSTATISTICSGRAPH_SCRIPT_OUTPUT_USE);
            }
            else
            {
                // A missing Common is created fresh, and each of the five groups goes through its
                // Init_ counterpart with the same keys as the transform branch. Any key change in
                // one branch needs the same change in the other for the two to stay matched.
                DrawData.Common = new CommonSetting();
                PropertySetFunc.Init_Security_Auth(DrawDataRefs, DrawData.Common, ReferenceFileFunc.GRAPHICSTATISTICSGRAPH_OBJECTAUTH_GROUPBOX, ReferenceFileFunc.GRAPHICSTATISTICSGRAPH_OBJECTAUTH_RANK, ReferenceFileFunc.GRAPHICSTATISTICSGRAPH_OBJECTAUTH_ONLYONECHECK
                   , ReferenceFileFunc.GRAPHICSTATISTICSGRAPH_OBJECTAUTH_USESAVEHIDE, ReferenceFileFunc.GRAPHICSTATISTICSGRAPH_OBJECTAUTH_USENOAUTHWINDOW
                   , ReferenceFileFunc.GRAPHICSTATISTICSGRAPH_OBJECTAUTH_NOAUTHWINDOWID, ReferenceFileFunc.GRAPHICSTATISTICSGRAPH_OBJECTAUTH_NOAUTHWINDOWIDBUTTON
                  );
                PropertySetFunc.Init_InterLock_Display(DrawDataRefs, DrawData.Common, ReferenceFileFunc.GRAPHICSTATISTICSGRAPH_INTERLOCK_DISPLAY_GROUPBOX, ReferenceFileFunc.GRAPHICSTATISTICSGRAPH_INTERLOCK_DISPLAY_USECONDITION, ReferenceFileFunc.GRAPHICSTATISTICSGRAPH_INTERLOCK_DISPLAY_TRANSTYPE
                    , ReferenceFileFunc.GRAPHICSTATISTICSGRAPH_INTERLOCK_DISPLAY_BITNUMBER, ReferenceFileFunc.GRAPHICSTATISTICSGRAPH_INTERLOCK_DISPLAY_AREANUMBER
                  );
                PropertySetFunc.Init_Offset_Setting(DrawDataRefs, DrawData.Common, ReferenceFileFunc.GRAPHICSTATISTICSGRAPH_OFFSET_GROUPBOX, ReferenceFileFunc.GRAPHICSTATISTICSGRAPH_OFFSET_USEOFFSET);
                PropertySetFunc.Init_Script_Input(DrawDataRefs, DrawData.Common, ReferenceFileFunc.GRAPHICSTATISTICSGRAPH_SCRIPT_INPUT_GROUPBOX, ReferenceFileFunc.GRAPHICSTATISTICSGRAPH_SCRIPT_INPUT_USE);
                PropertySetFunc.Init_Script_Output(DrawDataRefs, DrawData.Common, ReferenceFileFunc.GRAPHICSTATISTICSGRAPH_SCRIPT_OUTPUT_GROUPBOX, ReferenceFileFunc.GRAPHICSTATISTICSGRAPH_SCRIPT_OUTPUT_USE);
            }
        }

        #endregion
    }
}
