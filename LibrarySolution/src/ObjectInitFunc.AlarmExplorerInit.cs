/*
 * Fills in any missing parts of an alarm explorer graphic object with default settings. Each part
 * (layer, background fill, table, character display, effects, common settings) is built only when
 * it is null or empty, so values already on the object are kept. Defaults come from the
 * DrawDataRefs table through PropertySetFunc helpers, each given its own set of ReferenceFileFunc
 * keys. The Area rectangle sizes the table, and the project data is passed on to the helpers that
 * need it.
 */
using System.Collections.Generic;
using System.Security;
using sydetro.Base;
using System.Windows;
using sydetro.Type;

namespace LibrarySolution
{
    public static partial class ObjectInitFunc
    {
        /// <summary>
        /// DrawData is passed by ref, so the caller's variable sees every assignment even if
        /// GraphicAlarmExplorer is a value type. Calling it again on an object that is already
        /// filled changes nothing, because each block is guarded by its own null or empty check.
        /// </summary>
        public static void init_GraphicAlarmExplorer(ProjectData Pdata, SortedList<string, ReferenceStruct> DrawDataRefs, ref GraphicAlarmExplorer DrawData, Rect Area)
        {
            // The layer has to exist before the Angle, Background and FigureEffects checks below
            // read it.
            if (DrawData.GraphicLayer == null) DrawData.GraphicLayer = new GraphicsLayer();
            if (DrawData.GraphicLayer.Angle == null) DrawData.GraphicLayer.Angle = new AngleInfo();
            // This reads Count without a null check, so it relies on a new GraphicsLayer already
            // holding a Background list.
            if (DrawData.GraphicLayer.Background.Count == 0)
            {
                // An empty background is replaced by a list holding one new FillSetting, and only
                // that first entry is set up below.
                DrawData.GraphicLayer.Background = new HwCommList<FillSetting> { new FillSetting() };
                // Every fill option (solid, gradient, pattern, image, vector, GIF, library, part,
                // base shape, mask and blink) gets its default from its own key in DrawDataRefs.
                PropertySetFunc.Init_FillSetting(Pdata, DrawData.GraphicLayer.Background[0], DrawDataRefs, ReferenceFileFunc.GRAPHICALARMEXPLORER_BACK_FILL_GROUPBOX, ReferenceFileFunc.GRAPHICALARMEXPLORER_BACK_FILL_TYPE, ReferenceFileFunc.GRAPHICALARMEXPLORER_BACK_FILL_SOLIDFILL, ReferenceFileFunc.GRAPHICALARMEXPLORER_BACK_FILL_GRADIENT, ReferenceFileFunc.GRAPHICALARMEXPLORER_BACK_FILL_PATTERN, ReferenceFileFunc.GRAPHICALARMEXPLORER_BACK_FILL_PATTERNFORECOLOR, ReferenceFileFunc.GRAPHICALARMEXPLORER_BACK_FILL_PATTERNBACKCOLOR, ReferenceFileFunc.GRAPHICALARMEXPLORER_BACK_FILL_DEFAULTLIBRARY, ReferenceFileFunc.GRAPHICALARMEXPLORER_BACK_FILL_IMAGEIMAGESTRECH, ReferenceFileFunc.GRAPHICALARMEXPLORER_BACK_FILL_VECTORIMAGESTRECH, ReferenceFileFunc.GRAPHICALARMEXPLORER_BACK_FILL_DEFAULTLIBESTRECH, ReferenceFileFunc.GRAPHICALARMEXPLORER_BACK_FILL_PROJECTFIND, ReferenceFileFunc.GRAPHICALARMEXPLORER_BACK_FILL_FIND, ReferenceFileFunc.GRAPHICALARMEXPLORER_BACK_FILL_VECTOR_PROJECTFIND, ReferenceFileFunc.GRAPHICALARMEXPLORER_BACK_FILL_VECTOR_FIND, ReferenceFileFunc.GRAPHICALARMEXPLORER_BACK_FILL_GIF_PROJECTFIND, ReferenceFileFunc.GRAPHICALARMEXPLORER_BACK_FILL_GIF_FIND, ReferenceFileFunc.GRAPHICALARMEXPLORER_BACK_FILL_GIF_EDIT, ReferenceFileFunc.GRAPHICALARMEXPLORER_BACK_FILL_DEFALUTLIB, ReferenceFileFunc.GRAPHICALARMEXPLORER_BACK_FILL_PART_PROJECTFIND, ReferenceFileFunc.GRAPHICALARMEXPLORER_BACK_FILL_PART_FIND, ReferenceFileFunc.GRAPHICALARMEXPLORER_BACK_FILL_BASESHAPEFRAMECOLOR, ReferenceFileFunc.GRAPHICALARMEXPLORER_BACK_FILL_BASESHAPEFLATECOLOR, ReferenceFileFunc.GRAPHICALARMEXPLORER_BACK_FILL_BASESHAPETYPE, ReferenceFileFunc.GRAPHICALARMEXPLORER_BACK_FILL_MASK_GROUPBOX, ReferenceFileFunc.GRAPHICALARMEXPLORER_BACK_FILL_MASK_TYPE, ReferenceFileFunc.GRAPHICALARMEXPLORER_BACK_FILL_MASK_PATTERN, ReferenceFileFunc.GRAPHICALARMEXPLORER_BACK_FILL_BLINK_GROUPBOX, ReferenceFileFunc.GRAPHICALARMEXPLORER_BACK_FILL_BLINK_USEED, ReferenceFileFunc.GRAPHICALARMEXPLORER_BACK_FILL_BLINK_SPEED);
            }
            if (DrawData.Table == null)
            {
                // The new table is filled in a fixed order: RowNumber must be set before RowHeight
                // is computed from it at the end of this block.
                DrawData.Table = new AlarmExplorerTableSetting();
                var g = Area;
                // The helper takes the key, the reference table and the current value, and its
                // result is cast to int, so any fraction is dropped.
                DrawData.Table.RowNumber = (int)PropertySetFunc.Init_NumberCheck(ReferenceFileFunc.GRAPHICALARMEXPLORER_ROWNUMBER, DrawDataRefs, DrawData.Table.RowNumber);
                DrawData.Table.TableLineColor = PropertySetFunc.Init_ColorCheck(Pdata, DrawDataRefs, ReferenceFileFunc.GRAPHICALARMEXPLORER_TABLELINECOLOR, DrawData.Table.TableLineColor);
                DrawData.Table.TableLineThickness = (int)PropertySetFunc.Init_NumberCheck(ReferenceFileFunc.GRAPHICALARMEXPLORER_TABLELINETHICKNESS, DrawDataRefs, DrawData.Table.TableLineThickness);
                // A new table always starts with a single column. That column takes the full area
                // width and has one header.
                DrawData.Table.ColumnNumber = 1;
                DrawData.Table.ColumnWidth.Add(g.Width);
                // The header text comes from GetAppResource using the resource key and the literal
                // text passed to it.
                DrawData.Table.ColumnHeaderText.Add(new TableHeaderSetting { StaticText = sydetro.iasm.Module.GetAppResource("__SYS_0024", "알람 루트", "", "", "") });
                // Height is a double, so the division is done in floating point and then
                // truncated. For example, an area 305 high with 10 rows gives 30.5, which becomes
                // 30. The rows may therefore fill slightly less than the area.
                DrawData.Table.RowHeight = (int)(g.Height / DrawData.Table.RowNumber);
            }
            if (DrawData.CharDisplay == null)
            {
                // The starting display comes from the core font settings for all font kinds.
                // Init_CharDisplay then applies the vector font, bitmap font and blink defaults on
                // top of it.
                DrawData.CharDisplay = PropertySetFunc.CoreCharSettingFontType(Pdata, false, ModelFontKinds.ALL).Display;
                PropertySetFunc.Init_CharDisplay(Pdata, DrawData.CharDisplay, DrawDataRefs, ReferenceFileFunc.GRAPHICALARMEXPLORER_CHAR_BASE_FONTTYPE, ReferenceFileFunc.GRAPHICALARMEXPLORER_CHAR_BASE_VETOR_FONTNAME, ReferenceFileFunc.GRAPHICALARMEXPLORER_CHAR_BASE_VETOR_FONTSIZE, ReferenceFileFunc.GRAPHICALARMEXPLORER_CHAR_BASE_VETOR_FONTHSTRECH, ReferenceFileFunc.GRAPHICALARMEXPLORER_CHAR_BASE_VETOR_FONTFORECOLOR, ReferenceFileFunc.GRAPHICALARMEXPLORER_CHAR_BASE_VETOR_FONTBACKCOLOR, ReferenceFileFunc.GRAPHICALARMEXPLORER_CHAR_BASE_VETOR_HORI, ReferenceFileFunc.GRAPHICALARMEXPLORER_CHAR_BASE_VETOR_VERTI, ReferenceFileFunc.GRAPHICALARMEXPLORER_CHAR_BASE_VETOR_BOLD, ReferenceFileFunc.GRAPHICALARMEXPLORER_CHAR_BASE_VETOR_FONTITALIC, ReferenceFileFunc.GRAPHICALARMEXPLORER_CHAR_BASE_VETOR_STRIKETHOUGHT, ReferenceFileFunc.GRAPHICALARMEXPLORER_CHAR_BASE_VETOR_UNDERLINE, ReferenceFileFunc.GRAPHICALARMEXPLORER_CHAR_BASE_VETOR_MARGIN, ReferenceFileFunc.GRAPHICALARMEXPLORER_CHAR_BASE_BITMAP_FONTNAME, ReferenceFileFunc.GRAPHICALARMEXPLORER_CHAR_BASE_BITMAP_FONTSIZEX, ReferenceFileFunc.GRAPHICALARMEXPLORER_CHAR_BASE_BITMAP_FONTSIZEY, ReferenceFileFunc.GRAPHICALARMEXPLORER_CHAR_BASE_BITMAP_FONTFORECOLOR, ReferenceFileFunc.GRAPHICALARMEXPLORER_CHAR_BASE_BITMAP_FONTBACKCOLOR, ReferenceFileFunc.GRAPHICALARMEXPLORER_CHAR_BASE_BITMAP_HORI, ReferenceFileFunc.GRAPHICALARMEXPLORER_CHAR_BASE_BITMAP_VERTI, ReferenceFileFunc.GRAPHICALARMEXPLORER_CHAR_BASE_BITMAP_SAMLLFONTSIZE, ReferenceFileFunc.GRAPHICALARMEXPLORER_CHAR_BASE_BITMAP_LARGEFONTSIZE, ReferenceFileFunc.GRAPHICALARMEXPLORER_CHAR_BASE_BITMAP_MARGIN, ReferenceFileFunc.GRAPHICALARMEXPLORER_CHAR_BLINK_GROUPBOX, ReferenceFileFunc.GRAPHICALARMEXPLORER_CHAR_BLINK_USEED, ReferenceFileFunc.GRAPHICALARMEXPLORER_CHAR_BLINK_SPEED);
            }
            // GraphicLayer is known to be non-null here because it was created at the start of the
            // method if it was missing.
            if (DrawData.GraphicLayer.FigureEffects == null)
            {
                DrawData.GraphicLayer.FigureEffects = new CommonEffect();
                // Shadow and blink effect defaults are read from their own groups of keys.
                PropertySetFunc.Init_CommonEffect(Pdata, DrawData.GraphicLayer.FigureEffects, DrawDataRefs, ReferenceFileFunc.GRAPHICALARMEXPLORER_COMMEFFECT_SHADOW_USED, ReferenceFileFunc.GRAPHICALARMEXPLORER_COMMEFFECT_SHADOW_GROUPBOX, ReferenceFileFunc.GRAPHICALARMEXPLORER_COMMEFFECT_SHADOW_COLOR, ReferenceFileFunc.GRAPHICALARMEXPLORER_COMMEFFECT_SHADOW_DISTANCE, ReferenceFileFunc.GRAPHICALARMEXPLORER_COMMEFFECT_SHADOW_DIRECT, ReferenceFileFunc.GRAPHICALARMEXPLORER_COMMEFFECT_BLINK_GROUPBOX, ReferenceFileFunc.GRAPHICALARMEXPLORER_COMMEFFECT_BLINK_USEED, ReferenceFileFunc.GRAPHICALARMEXPLORER_COMMEFFECT_BLINK_SPEED);
            }
            if (DrawData.Common == null)
            {
                // One new CommonSetting is passed to six helpers in turn. They cover object
                // authority, click options, display and control interlocks, and input and output
                // scripts, and each one reads only its own group of keys.
                DrawData.Common = new CommonSetting();
                PropertySetFunc.Init_Security_Auth(DrawDataRefs, DrawData.Common, ReferenceFileFunc.GRAPHICALARMEXPLORER_OBJECTAUTH_GROUPBOX, ReferenceFileFunc.GRAPHICALARMEXPLORER_OBJECTAUTH_RANK, ReferenceFileFunc.GRAPHICALARMEXPLORER_OBJECTAUTH_ONLYONECHECK, ReferenceFileFunc.GRAPHICALARMEXPLORER_OBJECTAUTH_USESAVEHIDE, ReferenceFileFunc.GRAPHICALARMEXPLORER_OBJECTAUTH_USENOAUTHWINDOW, ReferenceFileFunc.GRAPHICALARMEXPLORER_OBJECTAUTH_NOAUTHWINDOWID, ReferenceFileFunc.GRAPHICALARMEXPLORER_OBJECTAUTH_NOAUTHWINDOWIDBUTTON);
                PropertySetFunc.Init_Security_ClickOption(DrawDataRefs, DrawData.Common, ReferenceFileFunc.GRAPHICALARMEXPLORER_CLICKOPTIONGROUPBOX, ReferenceFileFunc.GRAPHICALARMEXPLORER_CLICKOPTION_USEMINCLICKTIME, ReferenceFileFunc.GRAPHICALARMEXPLORER_CLICKOPTION_MINCLICKTIME, ReferenceFileFunc.GRAPHICALARMEXPLORER_CLICKOPTION_CONFIRMWINDOW, ReferenceFileFunc.GRAPHICALARMEXPLORER_CLICKOPTION_CONFIRMWINDOWAUTOHIDE);
                PropertySetFunc.Init_InterLock_Display(DrawDataRefs, DrawData.Common, ReferenceFileFunc.GRAPHICALARMEXPLORER_INTERLOCK_DISPLAY_GROUPBOX, ReferenceFileFunc.GRAPHICALARMEXPLORER_INTERLOCK_DISPLAY_USECONDITION, ReferenceFileFunc.GRAPHICALARMEXPLORER_INTERLOCK_DISPLAY_TRANSTYPE, ReferenceFileFunc.GRAPHICALARMEXPLORER_INTERLOCK_DISPLAY_BITNUMBER, ReferenceFileFunc.GRAPHICALARMEXPLORER_INTERLOCK_DISPLAY_AREANUMBER);
                PropertySetFunc.Init_InterLock_Control(DrawDataRefs, DrawData.Common, ReferenceFileFunc.GRAPHICALARMEXPLORER_INTERLOCK_CONTROL_GROUPBOX, ReferenceFileFunc.GRAPHICALARMEXPLORER_INTERLOCK_CONTROL_USECONDITION, ReferenceFileFunc.GRAPHICALARMEXPLORER_INTERLOCK_CONTROL_TRANSTYPE, ReferenceFileFunc.GRAPHICALARMEXPLORER_INTERLOCK_CONTROL_BITNUMBER, ReferenceFileFunc.GRAPHICALARMEXPLORER_INTERLOCK_CONTROL_AREANUMBER);
                PropertySetFunc.Init_Script_Input(DrawDataRefs, DrawData.Common, ReferenceFileFunc.GRAPHICALARMEXPLORER_SCRIPT_INPUT_GROUPBOX, ReferenceFileFunc.GRAPHICALARMEXPLORER_SCRIPT_INPUT_USE);
                PropertySetFunc.Init_Script_Output(DrawDataRefs, DrawData.Common, ReferenceFileFunc.GRAPHICALARMEXPLORER_SCRIPT_OUTPUT_GROUPBOX, ReferenceFileFunc.GRAPHICALARMEXPLORER_SCRIPT_OUTPUT_USE);
            }
        }
    }
}
