/*
 * Fills in default settings for a table-list editor drawing object by creating each missing
 * sub-object and loading its values from the reference table passed in as DrawDataRefs, each value
 * looked up under a GRAPHICTABLELISTEDITOR_ key. Every block runs only when its part is null (or,
 * for the background, when the fill list is empty), so parts the object already carries are kept
 * as they are. Simple values go through the PropertySetFunc.Init_*Check helpers one field at a
 * time, and grouped settings such as fill, font, effects, security, interlock, script and keypad
 * go to a shared PropertySetFunc initializer with their key list. Once every part exists,
 * TableFunc.TransTableRowCol is handed the number format, table layout and character display
 * together.
 */
using sydetro;

namespace LibrarySolution
{
    /// <summary>
    /// 클래스 초기화 그룹 함수
    /// </summary>
    public static partial class ObjectInitFunc
    {
        /// <summary>
        /// Sets defaults in place on DrawData and returns nothing; Pdata is passed to the helpers
        /// that take project data (colors, fill, fonts, effects, and the final table call).
        /// DrawDataRefs is the sorted list of reference entries that every lookup key is resolved
        /// against.
        /// </summary>
        public static void init_GraphicTableListEditor(ProjectData Pdata, System.Collections.Generic.SortedList<string, ReferenceStruct> DrawDataRefs, ref GraphicTableListEditor DrawData, System.Windows.Rect Area)
        {
            #region init
            // The graphic layer comes first because the angle, background and figure-effect steps
            // below all reach through DrawData.GraphicLayer.
            if (DrawData.GraphicLayer == null) DrawData.GraphicLayer = new GraphicsLayer();
            if (DrawData.GraphicLayer.Angle == null) DrawData.GraphicLayer.Angle = new AngleInfo();

            // Number format defaults are loaded only when the object has none, so a previously
            // configured format is never overwritten by this method.
            if (DrawData.NumberDefault == null)
            {
                DrawData.NumberDefault = new NumberExpressionType();
                // The enum is passed to the helper as an integer through ToInteger and the
                // returned integer is cast back to NumberDisplayType, so the stored key value is
                // treated as the enum's numeric value.
                DrawData.NumberDefault.DisplayType = (NumberDisplayType)PropertySetFunc.Init_EnumCheck(ReferenceFileFunc.GRAPHICTABLELISTEDITOR_DISPLAYTYPE_DISPLAYTYPE, DrawDataRefs, DrawData.NumberDefault.DisplayType.ToInteger());
                // Init_NumberCheck's result is narrowed with an explicit cast to uint here and for
                // the decimal digits below, matching the unsigned fields of NumberExpressionType.
                DrawData.NumberDefault.IntegerNumber = (uint)(PropertySetFunc.Init_NumberCheck(ReferenceFileFunc.GRAPHICTABLELISTEDITOR_DISPLAYTYPE_INTEGERNUMBER, DrawDataRefs, DrawData.NumberDefault.IntegerNumber));
                DrawData.NumberDefault.DecimalPointNumber = (uint)(PropertySetFunc.Init_NumberCheck(ReferenceFileFunc.GRAPHICTABLELISTEDITOR_DISPLAYTYPE_DECIMALPOINTNUMBER, DrawDataRefs, DrawData.NumberDefault.DecimalPointNumber));
                // ToZeroString is the only boolean in the number format and uses Init_BoolCheck
                // with the same pattern of key, reference list and the new object's current value.
                DrawData.NumberDefault.ToZeroString = PropertySetFunc.Init_BoolCheck(ReferenceFileFunc.GRAPHICTABLELISTEDITOR_DISPLAYTYPE_TOZEROSTRING, DrawDataRefs, DrawData.NumberDefault.ToZeroString);
            }

            // Table layout is built as one unit: if Table already exists, none of the row, column,
            // line or header settings below are reloaded.
            if (DrawData.Table == null)
            {
                DrawData.Table = new TableSetting();
                // Row and column counts are read as numbers and cast to int; these counts,
                // together with the header settings below, are what the final
                // TableFunc.TransTableRowCol call receives through DrawData.Table.
                DrawData.Table.RowNumber = (int)(PropertySetFunc.Init_NumberCheck(ReferenceFileFunc.GRAPHICTABLELISTEDITOR_ROWNUMBER, DrawDataRefs, DrawData.Table.RowNumber));
                DrawData.Table.ColumnNumber = (int)(PropertySetFunc.Init_NumberCheck(ReferenceFileFunc.GRAPHICTABLELISTEDITOR_COLUMNNUMBER, DrawDataRefs, DrawData.Table.ColumnNumber));
                // Color lookup is the one table field that also needs Pdata, and it takes its
                // arguments in a different order (Pdata, list, key, value) from the number and
                // bool helpers.
                DrawData.Table.TableLineColor = PropertySetFunc.Init_ColorCheck(Pdata, DrawDataRefs, ReferenceFileFunc.GRAPHICTABLELISTEDITOR_TABLELINECOLOR, DrawData.Table.TableLineColor);
                DrawData.Table.TableLineThickness = (int)(PropertySetFunc.Init_NumberCheck(ReferenceFileFunc.GRAPHICTABLELISTEDITOR_TABLELINETHICKNESS, DrawDataRefs, DrawData.Table.TableLineThickness));
                // Column and row headers each come as a pair: a bool that turns the header on and
                // an enum (TableHeaderTitleTypes) loaded through the same integer round trip as
                // the display type above.
                DrawData.Table.UseColumn = PropertySetFunc.Init_BoolCheck(ReferenceFileFunc.GRAPHICTABLELISTEDITOR_COLHEADER_CHAR_USED, DrawDataRefs, DrawData.Table.UseColumn);
                DrawData.Table.ColHeaderType = (TableHeaderTitleTypes) PropertySetFunc.Init_EnumCheck(ReferenceFileFunc.GRAPHICTABLELISTEDITOR_COLHEADER_ISCOLUMNRESOURCETEXT, DrawDataRefs, DrawData.Table.ColHeaderType.ToInteger());
                DrawData.Table.UseRow = PropertySetFunc.Init_BoolCheck(ReferenceFileFunc.GRAPHICTABLELISTEDITOR_ROWHEADER_CHAR_USED, DrawDataRefs, DrawData.Table.UseRow);
                DrawData.Table.RowHeaderType = (TableHeaderTitleTypes)PropertySetFunc.Init_EnumCheck(ReferenceFileFunc.GRAPHICTABLELISTEDITOR_ROWHEADER_ISCOLUMNRESOURCETEXT, DrawDataRefs, DrawData.Table.RowHeaderType.ToInteger());
            }

            // The background check tests for an empty list rather than null, so this step relies
            // on GraphicLayer.Background already being a list instance.
            if (DrawData.GraphicLayer.Background.Count == 0)
            {
                // The list is replaced with one holding a single FillSetting, so Background[0] in
                // the next call refers to that new fill.
                DrawData.GraphicLayer.Background = new sydetro.Type.HwCommList<FillSetting>() { new FillSetting() };
                // The first fill is filled in place from the back-fill keys, which cover the group
                // box, fill type, solid, gradient, pattern colors, image, vector, GIF and part
                // sources, base shape, mask and blink settings.
                PropertySetFunc.Init_FillSetting(Pdata, DrawData.GraphicLayer.Background[0], DrawDataRefs, 
                    ReferenceFileFunc.GRAPHICTABLELISTEDITOR_BACK_FILL_GROUPBOX,
                    ReferenceFileFunc.GRAPHICTABLELISTEDITOR_BACK_FILL_TYPE,
                    ReferenceFileFunc.GRAPHICTABLELISTEDITOR_BACK_FILL_SOLIDFILL,
                    ReferenceFileFunc.GRAPHICTABLELISTEDITOR_BACK_FILL_GRADIENT,
                    ReferenceFileFunc.GRAPHICTABLELISTEDITOR_BACK_FILL_PATTERN,
                    ReferenceFileFunc.GRAPHICTABLELISTEDITOR_BACK_FILL_PATTERNFORECOLOR,
                    ReferenceFileFunc.GRAPHICTABLELISTEDITOR_BACK_FILL_PATTERNBACKCOLOR,
                    ReferenceFileFunc.GRAPHICTABLELISTEDITOR_BACK_FILL_DEFAULTLIBRARY,
                    ReferenceFileFunc.GRAPHICTABLELISTEDITOR_BACK_FILL_IMAGEIMAGESTRECH,
                    ReferenceFileFunc.GRAPHICTABLELISTEDITOR_BACK_FILL_VECTORIMAGESTRECH,
                    ReferenceFileFunc.GRAPHICTABLELISTEDITOR_BACK_FILL_DEFAULTLIBESTRECH,
                    ReferenceFileFunc.GRAPHICTABLELISTEDITOR_BACK_FILL_PROJECTFIND,
                    ReferenceFileFunc.GRAPHICTABLELISTEDITOR_BACK_FILL_FIND,
                    ReferenceFileFunc.GRAPHICTABLELISTEDITOR_BACK_FILL_VECTOR_PROJECTFIND,
                    ReferenceFileFunc.GRAPHICTABLELISTEDITOR_BACK_FILL_VECTOR_FIND,
                    ReferenceFileFunc.GRAPHICTABLELISTEDITOR_BACK_FILL_GIF_PROJECTFIND,
                    ReferenceFileFunc.GRAPHICTABLELISTEDITOR_BACK_FILL_GIF_FIND,
                    ReferenceFileFunc.GRAPHICTABLELISTEDITOR_BACK_FILL_GIF_EDIT,
                    ReferenceFileFunc.GRAPHICTABLELISTEDITOR_BACK_FILL_DEFALUTLIB,
                    ReferenceFileFunc.GRAPHICTABLELISTEDITOR_BACK_FILL_PART_PROJECTFIND,
                    ReferenceFileFunc.GRAPHICTABLELISTEDITOR_BACK_FILL_PART_FIND,
                    ReferenceFileFunc.GRAPHICTABLELISTEDITOR_BACK_FILL_BASESHAPEFRAMECOLOR,
                    ReferenceFileFunc.GRAPHICTABLELISTEDITOR_BACK_FILL_BASESHAPEFLATECOLOR,
                    ReferenceFileFunc.GRAPHICTABLELISTEDITOR_BACK_FILL_BASESHAPETYPE,
                    ReferenceFileFunc.GRAPHICTABLELISTEDITOR_BACK_FILL_MASK_GROUPBOX,
                    ReferenceFileFunc.GRAPHICTABLELISTEDITOR_BACK_FILL_MASK_TYPE,
                    ReferenceFileFunc.GRAPHICTABLELISTEDITOR_BACK_FILL_MASK_PATTERN,
                    ReferenceFileFunc.GRAPHICTABLELISTEDITOR_BACK_FILL_BLINK_GROUPBOX,
                    ReferenceFileFunc.GRAPHICTABLELISTEDITOR_BACK_FILL_BLINK_USEED,
                    ReferenceFileFunc.GRAPHICTABLELISTEDITOR_BACK_FILL_BLINK_SPEED);
            }

            // Character display is set up only when none exists, keeping any font settings already
            // stored on the object.
            if (DrawData.CharDisplay == null)
            {
                // The starting display is taken from the Display of a core character setting built
                // from Pdata for all font kinds, and the keys below are then applied on top of it.
                DrawData.CharDisplay = PropertySetFunc.CoreCharSettingFontType(Pdata, false, ModelFontKinds.ALL).Display;
                // The key list covers the vector font (name, size, stretch, colors, alignment,
                // styles, margin), the bitmap font (name, X/Y size, colors, alignment, small and
                // large sizes, margin) and character blink.
                PropertySetFunc.Init_CharDisplay(Pdata, DrawData.CharDisplay, DrawDataRefs,
                    ReferenceFileFunc.GRAPHICTABLELISTEDITOR_CHAR_BASE_FONTTYPE,
                    ReferenceFileFunc.GRAPHICTABLELISTEDITOR_CHAR_BASE_VETOR_FONTNAME,
                    ReferenceFileFunc.GRAPHICTABLELISTEDITOR_CHAR_BASE_VETOR_FONTSIZE,
                    ReferenceFileFunc.GRAPHICTABLELISTEDITOR_CHAR_BASE_VETOR_FONTHSTRECH,
                    ReferenceFileFunc.GRAPHICTABLELISTEDITOR_CHAR_BASE_VETOR_FONTFORECOLOR,
                    ReferenceFileFunc.GRAPHICTABLELISTEDITOR_CHAR_BASE_VETOR_FONTBACKCOLOR,
                    ReferenceFileFunc.GRAPHICTABLELISTEDITOR_CHAR_BASE_VETOR_HORI,
                    ReferenceFileFunc.GRAPHICTABLELISTEDITOR_CHAR_BASE_VETOR_VERTI,
                    ReferenceFileFunc.GRAPHICTABLELISTEDITOR_CHAR_BASE_VETOR_BOLD,
                    ReferenceFileFunc.GRAPHICTABLELISTEDITOR_CHAR_BASE_VETOR_FONTITALIC,
                    ReferenceFileFunc.GRAPHICTABLELISTEDITOR_CHAR_BASE_VETOR_STRIKETHOUGHT,
                    ReferenceFileFunc.GRAPHICTABLELISTEDITOR_CHAR_BASE_VETOR_UNDERLINE,
                    ReferenceFileFunc.GRAPHICTABLELISTEDITOR_CHAR_BASE_VETOR_MARGIN,
                    ReferenceFileFunc.GRAPHICTABLELISTEDITOR_CHAR_BASE_BITMAP_FONTNAME,
                    ReferenceFileFunc.GRAPHICTABLELISTEDITOR_CHAR_BASE_BITMAP_FONTSIZEX,
                    ReferenceFileFunc.GRAPHICTABLELISTEDITOR_CHAR_BASE_BITMAP_FONTSIZEY,
                    ReferenceFileFunc.GRAPHICTABLELISTEDITOR_CHAR_BASE_BITMAP_FONTFORECOLOR,
                    ReferenceFileFunc.GRAPHICTABLELISTEDITOR_CHAR_BASE_BITMAP_FONTBACKCOLOR,
                    ReferenceFileFunc.GRAPHICTABLELISTEDITOR_CHAR_BASE_BITMAP_HORI,
                    ReferenceFileFunc.GRAPHICTABLELISTEDITOR_CHAR_BASE_BITMAP_VERTI,
                    ReferenceFileFunc.GRAPHICTABLELISTEDITOR_CHAR_BASE_BITMAP_SAMLLFONTSIZE,
                    ReferenceFileFunc.GRAPHICTABLELISTEDITOR_CHAR_BASE_BITMAP_LARGEFONTSIZE,
                    ReferenceFileFunc.GRAPHICTABLELISTEDITOR_CHAR_BASE_BITMAP_MARGIN,
                    ReferenceFileFunc.GRAPHICTABLELISTEDITOR_CHAR_BLINK_GROUPBOX,
                    ReferenceFileFunc.GRAPHICTABLELISTEDITOR_CHAR_BLINK_USEED,
                    ReferenceFileFunc.GRAPHICTABLELISTEDITOR_CHAR_BLINK_SPEED);
            }

            // Figure effects sit on the graphic layer, so this relies on the layer created or kept
            // at the start of the method.
            if (DrawData.GraphicLayer.FigureEffects == null)
            {
                DrawData.GraphicLayer.FigureEffects = new CommonEffect();
                // Shadow keys (use, group box, color, distance, direction) and blink keys (group
                // box, use, speed) are applied to the new CommonEffect in that order.
                PropertySetFunc.Init_CommonEffect(Pdata, DrawData.GraphicLayer.FigureEffects, DrawDataRefs, 
                    ReferenceFileFunc.GRAPHICTABLELISTEDITOR_COMMEFFECT_SHADOW_USED,
                    ReferenceFileFunc.GRAPHICTABLELISTEDITOR_COMMEFFECT_SHADOW_GROUPBOX,
                    ReferenceFileFunc.GRAPHICTABLELISTEDITOR_COMMEFFECT_SHADOW_COLOR,
                    ReferenceFileFunc.GRAPHICTABLELISTEDITOR_COMMEFFECT_SHADOW_DISTANCE,
                    ReferenceFileFunc.GRAPHICTABLELISTEDITOR_COMMEFFECT_SHADOW_DIRECT,
                    ReferenceFileFunc.GRAPHICTABLELISTEDITOR_COMMEFFECT_BLINK_GROUPBOX,
                    ReferenceFileFunc.GRAPHICTABLELISTEDITOR_COMMEFFECT_BLINK_USEED,
                    ReferenceFileFunc.GRAPHICTABLELISTEDITOR_COMMEFFECT_BLINK_SPEED);
            }

            // All four initializers below write into the same CommonSetting, so they run only
            // together when Common was null and are skipped together otherwise.
            if (DrawData.Common == null)
            {
                DrawData.Common = new CommonSetting();
                // Object authority settings cover rank, the single-check flag, hide-on-save and
                // the no-authority window with its id and id button.
                PropertySetFunc.Init_Security_Auth(DrawDataRefs, DrawData.Common, ReferenceFileFunc.GRAPHICTABLELISTEDITOR_OBJECTAUTH_GROUPBOX,
                    ReferenceFileFunc.GRAPHICTABLELISTEDITOR_OBJECTAUTH_RANK,
                    ReferenceFileFunc.GRAPHICTABLELISTEDITOR_OBJECTAUTH_ONLYONECHECK,
                    ReferenceFileFunc.GRAPHICTABLELISTEDITOR_OBJECTAUTH_USESAVEHIDE,
                    ReferenceFileFunc.GRAPHICTABLELISTEDITOR_OBJECTAUTH_USENOAUTHWINDOW,
                    ReferenceFileFunc.GRAPHICTABLELISTEDITOR_OBJECTAUTH_NOAUTHWINDOWID,
                    ReferenceFileFunc.GRAPHICTABLELISTEDITOR_OBJECTAUTH_NOAUTHWINDOWIDBUTTON);
                // Interlock display settings come from a use-condition flag, a transfer type, a
                // bit number and an area number.
                PropertySetFunc.Init_InterLock_Display(DrawDataRefs, DrawData.Common, ReferenceFileFunc.GRAPHICTABLELISTEDITOR_INTERLOCK_DISPLAY_GROUPBOX,
                    ReferenceFileFunc.GRAPHICTABLELISTEDITOR_INTERLOCK_DISPLAY_USECONDITION,
                    ReferenceFileFunc.GRAPHICTABLELISTEDITOR_INTERLOCK_DISPLAY_TRANSTYPE,
                    ReferenceFileFunc.GRAPHICTABLELISTEDITOR_INTERLOCK_DISPLAY_BITNUMBER,
                    ReferenceFileFunc.GRAPHICTABLELISTEDITOR_INTERLOCK_DISPLAY_AREANUMBER);
                // Script input and output each take a group box key and a use key and are set on
                // the same CommonSetting as the security and interlock values.
                PropertySetFunc.Init_Script_Input(DrawDataRefs, DrawData.Common, ReferenceFileFunc.GRAPHICTABLELISTEDITOR_SCRIPT_INPUT_GROUPBOX,
                    ReferenceFileFunc.GRAPHICTABLELISTEDITOR_SCRIPT_INPUT_USE);
                PropertySetFunc.Init_Script_Output(DrawDataRefs, DrawData.Common, ReferenceFileFunc.GRAPHICTABLELISTEDITOR_SCRIPT_OUTPUT_GROUPBOX,
                    ReferenceFileFunc.GRAPHICTABLELISTEDITOR_SCRIPT_OUTPUT_USE);

            }

            // Keypad settings are loaded only when no KeypadSetting is present.
            if (DrawData.KeyPadInfo == null)
            {
                DrawData.KeyPadInfo = new KeypadSetting();
                // The keypad keys cover its use and screen id, a fixed window position with X and
                // Y, auto-cursor with input sequence, and grouping with a group number.
                PropertySetFunc.Init_KeyPadding(DrawDataRefs, DrawData.KeyPadInfo, ReferenceFileFunc.GRAPHICTABLELISTEDITOR_KEYPAD_GROUPBOX,
                    ReferenceFileFunc.GRAPHICTABLELISTEDITOR_KEYPAD_USEKEYPAD,
                    ReferenceFileFunc.GRAPHICTABLELISTEDITOR_KEYPAD_SCREENID,
                    ReferenceFileFunc.GRAPHICTABLELISTEDITOR_KEYPAD_SCREENIDBUTTON,
                    ReferenceFileFunc.GRAPHICTABLELISTEDITOR_KEYPAD_FIXWINDOWLOCATION_GROUPBOX,
                    ReferenceFileFunc.GRAPHICTABLELISTEDITOR_KEYPAD_FIXWINDOWLOCATION,
                    ReferenceFileFunc.GRAPHICTABLELISTEDITOR_KEYPAD_XPOS,
                    ReferenceFileFunc.GRAPHICTABLELISTEDITOR_KEYPAD_YPOS,
                    ReferenceFileFunc.GRAPHICTABLELISTEDITOR_KEYPAD_USEAUTOCURSOR_GROUPBOX,
                    ReferenceFileFunc.GRAPHICTABLELISTEDITOR_KEYPAD_USEAUTOCURSOR,
                    ReferenceFileFunc.GRAPHICTABLELISTEDITOR_KEYPAD_INPUTSEQUENCE,
                    ReferenceFileFunc.GRAPHICTABLELISTEDITOR_KEYPAD_USEGROUP,
                    ReferenceFileFunc.GRAPHICTABLELISTEDITOR_KEYPAD_GROUPNO);
            }


            // This call runs on every call, whichever blocks above ran, and comes last because the
            // blocks before it ensure that NumberDefault, Table and CharDisplay are all set when
            // it reads them.
            TableFunc.TransTableRowCol(Pdata, DrawData.NumberDefault, DrawData.Table, DrawData.CharDisplay);
            #endregion
        }

    }
}
