/*
 * Fills in the default settings of a recipe list edit drawing object, touching only the parts that
 * are still null (or, for the background, empty) and leaving parts that already exist as they are.
 * The object is passed by ref and checked one sub-structure at a time. Each missing part is
 * created fresh, then seeded from the DrawDataRefs table, using ReferenceFileFunc key constants
 * and PropertySetFunc helpers. The graphic layer is ensured first, because the background and
 * figure-effect steps later read through it. Table column widths and row height are derived from
 * the Area rectangle passed in.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using sydetro;
using sydetro.Type;

namespace LibrarySolution
{
    public static partial class ObjectInitFunc
    {
        /// <summary>
        /// DrawData arrives by ref and is changed in place. Pdata is only forwarded to helpers that
        /// also need project data (colors, fonts, fills and effects). The helpers that fill Common
        /// and KeyPadInfo get only the reference table.
        /// </summary>
        public static void init_GraphicRecipeListEdit(ProjectData Pdata, SortedList<string, ReferenceStruct> DrawDataRefs, ref GraphicRecipeListEdit DrawData, Rect Area)
        {
            #region 각 구조체 NULL 값 발생 시 초기화
            if (DrawData.GraphicLayer == null) { DrawData.GraphicLayer = new GraphicsLayer(); }
            if (DrawData.GraphicLayer.Angle == null) { DrawData.GraphicLayer.Angle = new AngleInfo(); }
            // Each number-format field is passed to a check helper together with its reference
            // key, the table, and the value the freshly constructed object already holds. The
            // helper's result is then cast back to the field's own type.
            if (DrawData.NumberDefault == null)
            {
                DrawData.NumberDefault = new NumberExpressionType();
                // The enum is turned into an integer for the generic enum check, and the integer
                // result is cast back to NumberDisplayType.
                DrawData.NumberDefault.DisplayType = (NumberDisplayType)PropertySetFunc.Init_EnumCheck(ReferenceFileFunc.GRAPHICRECIPELISTEDIT_DISPLAYTYPE_DISPLAYTYPE,DrawDataRefs,DrawData.NumberDefault.DisplayType.ToInteger());
                // Both digit counts come back from the number check and are cast to UInt32 before
                // they are stored.
                DrawData.NumberDefault.IntegerNumber = (UInt32)PropertySetFunc.Init_NumberCheck(ReferenceFileFunc.GRAPHICRECIPELISTEDIT_DISPLAYTYPE_INTEGERNUMBER, DrawDataRefs, DrawData.NumberDefault.IntegerNumber);
                DrawData.NumberDefault.DecimalPointNumber = (UInt32)PropertySetFunc.Init_NumberCheck(ReferenceFileFunc.GRAPHICRECIPELISTEDIT_DISPLAYTYPE_DECIMALPOINTNUMBER, DrawDataRefs, DrawData.NumberDefault.DecimalPointNumber);
                DrawData.NumberDefault.ToZeroString = PropertySetFunc.Init_BoolCheck(ReferenceFileFunc.GRAPHICRECIPELISTEDIT_DISPLAYTYPE_TOZEROSTRING,DrawDataRefs, DrawData.NumberDefault.ToZeroString);
            }
            if (DrawData.Table == null)
            {
                DrawData.Table = new RecipeTableSetting();
                // Local copy of the Rect value; only its Width and Height are read below.
                var area = Area;
                DrawData.Table.RowNumber = (int)PropertySetFunc.Init_NumberCheck(ReferenceFileFunc.GRAPHICRECIPELISTEDIT_ROWNUMBER , DrawDataRefs, DrawData.Table.RowNumber);
                DrawData.Table.ColumnNumber = (int)PropertySetFunc.Init_NumberCheck(ReferenceFileFunc.GRAPHICRECIPELISTEDIT_COLUMNNUMBER, DrawDataRefs, DrawData.Table.ColumnNumber);
                // Unlike the number checks, the color check also takes Pdata, with the key and the
                // table given in a different argument order.
                DrawData.Table.TableLineColor = PropertySetFunc.Init_ColorCheck(Pdata, DrawDataRefs, ReferenceFileFunc.GRAPHICRECIPELISTEDIT_TABLELINECOLOR, DrawData.Table.TableLineColor);
                DrawData.Table.TableLineThickness = (int)PropertySetFunc.Init_NumberCheck(ReferenceFileFunc.GRAPHICRECIPELISTEDIT_TABLELINETHICKNESS, DrawDataRefs, DrawData.Table.TableLineThickness);
                // The area width is split into ColumnNumber + 1 equal parts. For example, a width
                // of 400 with ColumnNumber 3 gives 100 per part. A width of 250 with ColumnNumber
                // 3 gives 62.5.
                double width = (area.Width / (DrawData.Table.ColumnNumber + 1));
                for (int cnt = 0; cnt < DrawData.Table.ColumnNumber + 1; cnt++)
                {
                    // The (int) cast drops the fraction, so 62.5 is stored as 62.0. Four such
                    // columns then total 248 of the 250 units, and the remainder is left unused.
                    // Entries are appended after anything the new table's list already holds.
                    DrawData.Table.ColumnWidth.Add((double)((int)width));
                }
                // Same split for height, truncated to an integer. A height of 310 with RowNumber 4
                // gives 310 / 5 = 62.
                DrawData.Table.RowHeight = (int)(area.Height / (DrawData.Table.RowNumber + 1));
            }
            if (DrawData.CharDisplay == null)
            {
                // The character display starts from the Display part of the project's core font
                // setting for all font kinds. Init_CharDisplay then overwrites its fields from the
                // reference keys. Those keys cover the vector-font settings, the bitmap-font
                // settings and blinking.
                DrawData.CharDisplay = PropertySetFunc.CoreCharSettingFontType(Pdata, false, ModelFontKinds.ALL).Display;
                PropertySetFunc.Init_CharDisplay(Pdata, DrawData.CharDisplay, DrawDataRefs,
                            ReferenceFileFunc.GRAPHICRECIPELISTEDIT_CHAR_BASE_FONTTYPE,
                            ReferenceFileFunc.GRAPHICRECIPELISTEDIT_CHAR_BASE_VETOR_FONTNAME,
                            ReferenceFileFunc.GRAPHICRECIPELISTEDIT_CHAR_BASE_VETOR_FONTSIZE,
                            ReferenceFileFunc.GRAPHICRECIPELISTEDIT_CHAR_BASE_VETOR_FONTHSTRECH,
                            ReferenceFileFunc.GRAPHICRECIPELISTEDIT_CHAR_BASE_VETOR_FONTFORECOLOR,
                            ReferenceFileFunc.GRAPHICRECIPELISTEDIT_CHAR_BASE_VETOR_FONTBACKCOLOR,
                            ReferenceFileFunc.GRAPHICRECIPELISTEDIT_CHAR_BASE_VETOR_HORI,
                            ReferenceFileFunc.GRAPHICRECIPELISTEDIT_CHAR_BASE_VETOR_VERTI,
                            ReferenceFileFunc.GRAPHICRECIPELISTEDIT_CHAR_BASE_VETOR_BOLD,
                            ReferenceFileFunc.GRAPHICRECIPELISTEDIT_CHAR_BASE_VETOR_FONTITALIC,
                            ReferenceFileFunc.GRAPHICRECIPELISTEDIT_CHAR_BASE_VETOR_STRIKETHOUGHT,
                            ReferenceFileFunc.GRAPHICRECIPELISTEDIT_CHAR_BASE_VETOR_UNDERLINE,
                            ReferenceFileFunc.GRAPHICRECIPELISTEDIT_CHAR_BASE_VETOR_MARGIN,
                            ReferenceFileFunc.GRAPHICRECIPELISTEDIT_CHAR_BASE_BITMAP_FONTNAME,
                            ReferenceFileFunc.GRAPHICRECIPELISTEDIT_CHAR_BASE_BITMAP_FONTSIZEX,
                            ReferenceFileFunc.GRAPHICRECIPELISTEDIT_CHAR_BASE_BITMAP_FONTSIZEY,
                            ReferenceFileFunc.GRAPHICRECIPELISTEDIT_CHAR_BASE_BITMAP_FONTFORECOLOR,
                            ReferenceFileFunc.GRAPHICRECIPELISTEDIT_CHAR_BASE_BITMAP_FONTBACKCOLOR,
                            ReferenceFileFunc.GRAPHICRECIPELISTEDIT_CHAR_BASE_BITMAP_HORI,
                            ReferenceFileFunc.GRAPHICRECIPELISTEDIT_CHAR_BASE_BITMAP_VERTI,
                            ReferenceFileFunc.GRAPHICRECIPELISTEDIT_CHAR_BASE_BITMAP_SAMLLFONTSIZE,
                            ReferenceFileFunc.GRAPHICRECIPELISTEDIT_CHAR_BASE_BITMAP_LARGEFONTSIZE,
                            ReferenceFileFunc.GRAPHICRECIPELISTEDIT_CHAR_BASE_BITMAP_MARGIN,
                            ReferenceFileFunc.GRAPHICRECIPELISTEDIT_CHAR_BLINK_GROUPBOX,
                            ReferenceFileFunc.GRAPHICRECIPELISTEDIT_CHAR_BLINK_USEED,
                            ReferenceFileFunc.GRAPHICRECIPELISTEDIT_CHAR_BLINK_SPEED);
            }
            // Background is tested by Count, not for null, so it must already be a non-null list
            // here; a null list would throw before any default is applied.
            if (DrawData.GraphicLayer.Background.Count == 0)
            {
                // The empty list is replaced by a new one holding exactly one FillSetting. Index 0
                // is therefore guaranteed to exist for the Init_FillSetting call that follows.
                DrawData.GraphicLayer.Background = new HwCommList<FillSetting>(null) { new FillSetting()};
                // Fills that single entry from the reference keys: fill type, solid, gradient and
                // pattern colors, the image, vector, GIF and library sources with their stretch
                // options, the base shape, the mask, and blinking.
                PropertySetFunc.Init_FillSetting(Pdata, DrawData.GraphicLayer.Background[0], DrawDataRefs,
                    ReferenceFileFunc.GRAPHICRECIPELISTEDIT_BACK_FILL_GROUPBOX,
                    ReferenceFileFunc.GRAPHICRECIPELISTEDIT_BACK_FILL_TYPE,
                    ReferenceFileFunc.GRAPHICRECIPELISTEDIT_BACK_FILL_SOLIDFILL,
                    ReferenceFileFunc.GRAPHICRECIPELISTEDIT_BACK_FILL_GRADIENT,
                    ReferenceFileFunc.GRAPHICRECIPELISTEDIT_BACK_FILL_PATTERN,
                    ReferenceFileFunc.GRAPHICRECIPELISTEDIT_BACK_FILL_PATTERNFORECOLOR,
                    ReferenceFileFunc.GRAPHICRECIPELISTEDIT_BACK_FILL_PATTERNBACKCOLOR,
                    ReferenceFileFunc.GRAPHICRECIPELISTEDIT_BACK_FILL_DEFAULTLIBRARY,
                    ReferenceFileFunc.GRAPHICRECIPELISTEDIT_BACK_FILL_IMAGEIMAGESTRECH,
                    ReferenceFileFunc.GRAPHICRECIPELISTEDIT_BACK_FILL_VECTORIMAGESTRECH,
                    ReferenceFileFunc.GRAPHICRECIPELISTEDIT_BACK_FILL_DEFAULTLIBESTRECH,
                    ReferenceFileFunc.GRAPHICRECIPELISTEDIT_BACK_FILL_PROJECTFIND,
                    ReferenceFileFunc.GRAPHICRECIPELISTEDIT_BACK_FILL_FIND,
                    ReferenceFileFunc.GRAPHICRECIPELISTEDIT_BACK_FILL_VECTOR_PROJECTFIND,
                    ReferenceFileFunc.GRAPHICRECIPELISTEDIT_BACK_FILL_VECTOR_FIND,
                    ReferenceFileFunc.GRAPHICRECIPELISTEDIT_BACK_FILL_GIF_PROJECTFIND,
                    ReferenceFileFunc.GRAPHICRECIPELISTEDIT_BACK_FILL_GIF_FIND,
                    ReferenceFileFunc.GRAPHICRECIPELISTEDIT_BACK_FILL_GIF_EDIT,
                    ReferenceFileFunc.GRAPHICRECIPELISTEDIT_BACK_FILL_DEFALUTLIB,
                    ReferenceFileFunc.GRAPHICRECIPELISTEDIT_BACK_FILL_PART_PROJECTFIND,
                    ReferenceFileFunc.GRAPHICRECIPELISTEDIT_BACK_FILL_PART_FIND,
                    ReferenceFileFunc.GRAPHICRECIPELISTEDIT_BACK_FILL_BASESHAPEFRAMECOLOR,
                    ReferenceFileFunc.GRAPHICRECIPELISTEDIT_BACK_FILL_BASESHAPEFLATECOLOR,
                    ReferenceFileFunc.GRAPHICRECIPELISTEDIT_BACK_FILL_BASESHAPETYPE,
                    ReferenceFileFunc.GRAPHICRECIPELISTEDIT_BACK_FILL_MASK_GROUPBOX,
                    ReferenceFileFunc.GRAPHICRECIPELISTEDIT_BACK_FILL_MASK_TYPE,
                    ReferenceFileFunc.GRAPHICRECIPELISTEDIT_BACK_FILL_MASK_PATTERN,
                    ReferenceFileFunc.GRAPHICRECIPELISTEDIT_BACK_FILL_BLINK_GROUPBOX,
                    ReferenceFileFunc.GRAPHICRECIPELISTEDIT_BACK_FILL_BLINK_USEED,
                    ReferenceFileFunc.GRAPHICRECIPELISTEDIT_BACK_FILL_BLINK_SPEED);
            }
            // One new CommonSetting is shared by the six helpers below. Each helper writes its own
            // group of settings into that same object: object authorization, click options,
            // display and control interlocks, and script input and output. Each group is driven by
            // a group-box key plus per-field keys.
            if (DrawData.Common == null)
            {
                DrawData.Common = new CommonSetting();
                PropertySetFunc.Init_Security_Auth(DrawDataRefs, DrawData.Common,
                    ReferenceFileFunc.GRAPHICRECIPELISTEDIT_OBJECTAUTH_GROUPBOX,
                    ReferenceFileFunc.GRAPHICRECIPELISTEDIT_OBJECTAUTH_RANK,
                    ReferenceFileFunc.GRAPHICRECIPELISTEDIT_OBJECTAUTH_ONLYONECHECK,
                    ReferenceFileFunc.GRAPHICRECIPELISTEDIT_OBJECTAUTH_USESAVEHIDE,
                    ReferenceFileFunc.GRAPHICRECIPELISTEDIT_OBJECTAUTH_USENOAUTHWINDOW,
                    ReferenceFileFunc.GRAPHICRECIPELISTEDIT_OBJECTAUTH_NOAUTHWINDOWID,
                    ReferenceFileFunc.GRAPHICRECIPELISTEDIT_OBJECTAUTH_NOAUTHWINDOWIDBUTTON);
                // The click option keys cover a minimum click time and a confirm window with
                // auto-hide.
                PropertySetFunc.Init_Security_ClickOption(DrawDataRefs, DrawData.Common,
                    ReferenceFileFunc.GRAPHICRECIPELISTEDIT_CLICKOPTIONGROUPBOX,
                    ReferenceFileFunc.GRAPHICRECIPELISTEDIT_CLICKOPTION_USEMINCLICKTIME,
                    ReferenceFileFunc.GRAPHICRECIPELISTEDIT_CLICKOPTION_MINCLICKTIME,
                    ReferenceFileFunc.GRAPHICRECIPELISTEDIT_CLICKOPTION_CONFIRMWINDOW,
                    ReferenceFileFunc.GRAPHICRECIPELISTEDIT_CLICKOPTION_CONFIRMWINDOWAUTOHIDE);
                PropertySetFunc.Init_InterLock_Display(DrawDataRefs, DrawData.Common,
                    ReferenceFileFunc.GRAPHICRECIPELISTEDIT_INTERLOCK_DISPLAY_GROUPBOX,
                    ReferenceFileFunc.GRAPHICRECIPELISTEDIT_INTERLOCK_DISPLAY_USECONDITION,
                    ReferenceFileFunc.GRAPHICRECIPELISTEDIT_INTERLOCK_DISPLAY_TRANSTYPE,
                    ReferenceFileFunc.GRAPHICRECIPELISTEDIT_INTERLOCK_DISPLAY_BITNUMBER,
                    ReferenceFileFunc.GRAPHICRECIPELISTEDIT_INTERLOCK_DISPLAY_AREANUMBER);
                PropertySetFunc.Init_InterLock_Control(DrawDataRefs, DrawData.Common,
                    ReferenceFileFunc.GRAPHICRECIPELISTEDIT_INTERLOCK_CONTROL_GROUPBOX,
                    ReferenceFileFunc.GRAPHICRECIPELISTEDIT_INTERLOCK_CONTROL_USECONDITION,
                    ReferenceFileFunc.GRAPHICRECIPELISTEDIT_INTERLOCK_CONTROL_TRANSTYPE,
                    ReferenceFileFunc.GRAPHICRECIPELISTEDIT_INTERLOCK_CONTROL_BITNUMBER,
                    ReferenceFileFunc.GRAPHICRECIPELISTEDIT_INTERLOCK_CONTROL_AREANUMBER);
                // Script input and output each take only a group-box key and a use flag.
                PropertySetFunc.Init_Script_Input(DrawDataRefs, DrawData.Common,
                    ReferenceFileFunc.GRAPHICRECIPELISTEDIT_SCRIPT_INPUT_GROUPBOX,
                    ReferenceFileFunc.GRAPHICRECIPELISTEDIT_SCRIPT_INPUT_USE);
                PropertySetFunc.Init_Script_Output(DrawDataRefs, DrawData.Common,
                    ReferenceFileFunc.GRAPHICRECIPELISTEDIT_SCRIPT_OUTPUT_GROUPBOX,
                    ReferenceFileFunc.GRAPHICRECIPELISTEDIT_SCRIPT_OUTPUT_USE);
            }
            // The new keypad setting is seeded from keys for keypad use and its screen ID, a fixed
            // window location with X and Y positions, automatic cursor movement with its input
            // sequence, and group use with a group number.
            if (DrawData.KeyPadInfo == null)
            {
                DrawData.KeyPadInfo = new KeypadSetting();
                PropertySetFunc.Init_KeyPadding(DrawDataRefs, DrawData.KeyPadInfo,
                    ReferenceFileFunc.GRAPHICRECIPELISTEDIT_KEYPAD_GROUPBOX,
                    ReferenceFileFunc.GRAPHICRECIPELISTEDIT_KEYPAD_USEKEYPAD,
                    ReferenceFileFunc.GRAPHICRECIPELISTEDIT_KEYPAD_SCREENID,
                    ReferenceFileFunc.GRAPHICRECIPELISTEDIT_KEYPAD_SCREENIDBUTTON,
                    ReferenceFileFunc.GRAPHICRECIPELISTEDIT_KEYPAD_FIXWINDOWLOCATION_GROUPBOX,
                    ReferenceFileFunc.GRAPHICRECIPELISTEDIT_KEYPAD_FIXWINDOWLOCATION,
                    ReferenceFileFunc.GRAPHICRECIPELISTEDIT_KEYPAD_XPOS,
                    ReferenceFileFunc.GRAPHICRECIPELISTEDIT_KEYPAD_YPOS,
                    ReferenceFileFunc.GRAPHICRECIPELISTEDIT_KEYPAD_USEAUTOCURSOR_GROUPBOX,
                    ReferenceFileFunc.GRAPHICRECIPELISTEDIT_KEYPAD_USEAUTOCURSOR,
                    ReferenceFileFunc.GRAPHICRECIPELISTEDIT_KEYPAD_INPUTSEQUENCE,
                    ReferenceFileFunc.GRAPHICRECIPELISTEDIT_KEYPAD_USEGROUP,
                    ReferenceFileFunc.GRAPHICRECIPELISTEDIT_KEYPAD_GROUPNO);
            }
            // The figure effects on the graphic layer get defaults for a shadow (use flag, color,
            // distance and direction) and for blinking (use flag and speed). Pdata is passed along
            // with them.
            if (DrawData.GraphicLayer.FigureEffects == null)
            {
                DrawData.GraphicLayer.FigureEffects = new CommonEffect();
                PropertySetFunc.Init_CommonEffect(Pdata, DrawData.GraphicLayer.FigureEffects, DrawDataRefs,
                    ReferenceFileFunc.GRAPHICRECIPELISTEDIT_COMMEFFECT_SHADOW_USED,
                    ReferenceFileFunc.GRAPHICRECIPELISTEDIT_COMMEFFECT_SHADOW_GROUPBOX,
                    ReferenceFileFunc.GRAPHICRECIPELISTEDIT_COMMEFFECT_SHADOW_COLOR,
                    ReferenceFileFunc.GRAPHICRECIPELISTEDIT_COMMEFFECT_SHADOW_DISTANCE,
                    ReferenceFileFunc.GRAPHICRECIPELISTEDIT_COMMEFFECT_SHADOW_DIRECT,
                    ReferenceFileFunc.GRAPHICRECIPELISTEDIT_COMMEFFECT_BLINK_GROUPBOX,
                    ReferenceFileFunc.GRAPHICRECIPELISTEDIT_COMMEFFECT_BLINK_USEED,
                    ReferenceFileFunc.GRAPHICRECIPELISTEDIT_COMMEFFECT_BLINK_SPEED);
            }
            #endregion
        }
    }
}
