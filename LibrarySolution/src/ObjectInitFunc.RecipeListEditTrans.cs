/*
 * Brings a recipe-list editing object's settings in line with the reference entries in
 * DrawDataRefs, one setting group at a time in a fixed order: number format, table, character
 * display, background fill, common security/interlock/script options, keypad and figure effects.
 * For each group, an existing object is handed to a PropertySetFunc TransFunc_ helper. A missing
 * one is first created with its defaults and then handed to the matching Init_ helper. Both
 * helpers get DrawDataRefs and the same GRAPHICRECIPELISTEDIT_ key constants. Pdata is passed only
 * to the helpers for colors, character display, fill and effects. The only arithmetic done here is
 * spreading the table's column widths evenly over the control's width.
 */
using sydetro;
using sydetro.Type;
using System;
using System.Windows;
using System.Collections;
using System.Collections.Generic;

namespace LibrarySolution
{
    public static partial class ObjectInitFunc
    {
        #region [레시피목록 편집]

        /// <summary>
        /// Updates DrawData in place and returns nothing. Because DrawData is taken by ref, the
        /// sub-objects assigned below reach the caller even if GraphicRecipeListEdit is a value
        /// type. The sections do not depend on each other's results, except that the table block
        /// uses the updated ColumnNumber when it sizes the columns. Each section sets only its own
        /// group of DrawData, so sections can be reordered or edited separately as long as each
        /// keeps its own key constants.
        /// </summary>
        public static void Trans_GraphicRecipeListEdit(ProjectData Pdata, SortedList<string, ReferenceStruct> DrawDataRefs, ref GraphicRecipeListEdit DrawData)
        {
            #region 값 확인

            // An existing number format is kept, and each of its four fields is passed through a
            // TransFunc_ check with its current value. A null format takes the else branch below,
            // which builds one from scratch.
            if (DrawData.NumberDefault != null)
            {
                // The enum helper works on integers, so the current DisplayType is converted with
                // ToInteger and the result is cast back to NumberDisplayType. The returned integer
                // must therefore be a defined member value for the cast to mean anything.
                DrawData.NumberDefault.DisplayType = (NumberDisplayType)PropertySetFunc.TransFunc_EnumCheck(ReferenceFileFunc.GRAPHICRECIPELISTEDIT_DISPLAYTYPE_DISPLAYTYPE, DrawDataRefs, DrawData.NumberDefault.DisplayType.ToInteger());
                // The number helper's result is cast to uint because IntegerNumber and
                // DecimalPointNumber are unsigned, while the helper is shared with signed fields
                // such as the table's row and column counts.
                DrawData.NumberDefault.IntegerNumber = (uint)PropertySetFunc.TransFunc_NumberCheck(ReferenceFileFunc.GRAPHICRECIPELISTEDIT_DISPLAYTYPE_INTEGERNUMBER, DrawDataRefs, DrawData.NumberDefault.IntegerNumber);
                DrawData.NumberDefault.DecimalPointNumber = (uint)PropertySetFunc.TransFunc_NumberCheck(ReferenceFileFunc.GRAPHICRECIPELISTEDIT_DISPLAYTYPE_DECIMALPOINTNUMBER, DrawDataRefs, DrawData.NumberDefault.DecimalPointNumber);
                // ToZeroString goes through the bool variant of the same check, which takes and
                // returns the flag directly without a cast.
                DrawData.NumberDefault.ToZeroString = PropertySetFunc.TransFunc_BoolCheck(ReferenceFileFunc.GRAPHICRECIPELISTEDIT_DISPLAYTYPE_TOZEROSTRING, DrawDataRefs, DrawData.NumberDefault.ToZeroString);
            }
            else
            {
                // A fresh NumberExpressionType supplies the starting values. The Init_ calls below
                // read its default DisplayType, IntegerNumber, DecimalPointNumber and ToZeroString
                // as their fallback arguments.
                DrawData.NumberDefault = new NumberExpressionType();
                // These four lines mirror the TransFunc_ block above field for field, with the
                // same keys and the same casts, so a field added to one branch needs the same key
                // in the other.
                DrawData.NumberDefault.DisplayType = (NumberDisplayType)PropertySetFunc.Init_EnumCheck(ReferenceFileFunc.GRAPHICRECIPELISTEDIT_DISPLAYTYPE_DISPLAYTYPE, DrawDataRefs, DrawData.NumberDefault.DisplayType.ToInteger());
                DrawData.NumberDefault.IntegerNumber = (uint)PropertySetFunc.Init_NumberCheck(ReferenceFileFunc.GRAPHICRECIPELISTEDIT_DISPLAYTYPE_INTEGERNUMBER, DrawDataRefs, DrawData.NumberDefault.IntegerNumber);
                DrawData.NumberDefault.DecimalPointNumber = (uint)PropertySetFunc.Init_NumberCheck(ReferenceFileFunc.GRAPHICRECIPELISTEDIT_DISPLAYTYPE_DECIMALPOINTNUMBER, DrawDataRefs, DrawData.NumberDefault.DecimalPointNumber);
                DrawData.NumberDefault.ToZeroString = PropertySetFunc.Init_BoolCheck(ReferenceFileFunc.GRAPHICRECIPELISTEDIT_DISPLAYTYPE_TOZEROSTRING, DrawDataRefs, DrawData.NumberDefault.ToZeroString);
            }
            #endregion

            #region 도형그룹 생성

            // The table block only runs when a Table already exists; when Table is null no table
            // is created here, unlike every other section of this method. Row count, column count,
            // line color and line thickness are checked first, so the width logic below sees the
            // updated ColumnNumber.
            if (DrawData.Table != null)
            {
                // The control's bounds come from the graphic layer's points through
                // PointTransRect. Only ControlRect.Width is used, and only when the column widths
                // must be rebuilt.
                Rect ControlRect = PointFunc.PointTransRect(DrawData.GraphicLayer.Point);
                // Row and column counts are cast to int, because these Table properties are
                // signed, unlike the uint fields of the number format.
                DrawData.Table.RowNumber = (int)PropertySetFunc.TransFunc_NumberCheck(ReferenceFileFunc.GRAPHICRECIPELISTEDIT_ROWNUMBER, DrawDataRefs, DrawData.Table.RowNumber);
                DrawData.Table.ColumnNumber = (int)PropertySetFunc.TransFunc_NumberCheck(ReferenceFileFunc.GRAPHICRECIPELISTEDIT_COLUMNNUMBER, DrawDataRefs, DrawData.Table.ColumnNumber);
                // The color check is the one table call that also receives Pdata, and its argument
                // order differs from the number checks: Pdata, DrawDataRefs, key, current value.
                DrawData.Table.TableLineColor = PropertySetFunc.TransFunc_ColorCheck(Pdata, DrawDataRefs, ReferenceFileFunc.GRAPHICRECIPELISTEDIT_TABLELINECOLOR, DrawData.Table.TableLineColor);
                DrawData.Table.TableLineThickness = (int)PropertySetFunc.TransFunc_NumberCheck(ReferenceFileFunc.GRAPHICRECIPELISTEDIT_TABLELINETHICKNESS, DrawDataRefs, DrawData.Table.TableLineThickness);

                // ColumnWidth is expected to hold ColumnNumber + 1 entries, one more than the
                // column count. If the count already matches, the existing widths are kept
                // untouched, even custom ones. They are rebuilt only when the count disagrees, for
                // example after ColumnNumber changed from 3 to 4 while four widths were stored,
                // since 4 + 1 = 5 differs from 4.
                if (DrawData.Table.ColumnNumber + 1 != DrawData.Table.ColumnWidth.Count)
                {
                    // Old widths are dropped before refilling, so the list ends with exactly
                    // ColumnNumber + 1 entries, not the old ones plus new ones.
                    if (DrawData.Table.ColumnWidth.Count != 0)
                        DrawData.Table.ColumnWidth.Clear();
                        
                    // The control width is split evenly in double precision, then truncated to int
                    // when each entry is added. Example: Width 400 with ColumnNumber 3 gives 400 /
                    // 4 = 100 for each of four entries. Width 250 with ColumnNumber 2 gives 83.33
                    // per column, stored as 83, so the stored widths add up to 249 and may fall
                    // short of the full width.
                    double Width = ControlRect.Width / (DrawData.Table.ColumnNumber + 1);

                    // Adds ColumnNumber + 1 equal entries, matching the count the check above
                    // compares against, so the next call finds the count consistent and keeps
                    // these widths.
                    for (int i = 0; i < DrawData.Table.ColumnNumber + 1; i++)
                        DrawData.Table.ColumnWidth.Add((int)Width);
                }
            }
            #endregion

            #region 글자 표시 설정

            // An existing character display goes through TransFunc_CharDisplay with the
            // vector-font keys, the bitmap-font keys and the three blink keys. The key order must
            // match the helper's parameter order, because every argument has the same kind and a
            // swap would not be caught by the compiler.
            if (DrawData.CharDisplay != null)
                PropertySetFunc.TransFunc_CharDisplay(Pdata, DrawData.CharDisplay, DrawDataRefs,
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
            else
            {
                // A missing character display is taken from the Display of the settings returned
                // by CoreCharSettingFontType for this project, called with false and
                // ModelFontKinds.ALL. Init_CharDisplay then starts from that project-based display
                // rather than from an empty object.
                DrawData.CharDisplay = PropertySetFunc.CoreCharSettingFontType(Pdata, false, ModelFontKinds.ALL).Display;
                // Same font keys as the TransFunc_ call above, but the last three arguments are
                // null where that call passes the blink group box, used flag and speed keys. This
                // branch therefore gives Init_CharDisplay no blink keys.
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
                    null,null,null);
            }
            #endregion

            #region 배경 채우기

            // Only the first entry of the background list is examined; any further FillSetting
            // entries stay as they are. A list with at least one entry is kept, and an empty list
            // is replaced in the else branch.
            if (DrawData.GraphicLayer.Background.Count != 0)
            {
                // The fill keys cover solid, gradient, pattern, image, vector, GIF,
                // default-library, part and base-shape fills, plus mask and blink. They go to one
                // helper call together with Background[0].
                PropertySetFunc.TransFunc_FillSetting(Pdata, DrawData.GraphicLayer.Background[0], DrawDataRefs,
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
            else
            {
                // An empty background is replaced by a new list holding one default FillSetting,
                // so the Init_ call below can index Background[0] and later calls take the
                // TransFunc_ branch.
                DrawData.GraphicLayer.Background = new HwCommList<FillSetting>()
                {
                     new FillSetting()
                };

                // Uses the same fill key list, in the same order, as the TransFunc_FillSetting
                // call above, so both paths address the same reference entries.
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
            #endregion

            #region 공통 설정
            // Common settings hold six groups, handled in the same order in both branches: object
            // authority, click options, display interlock, control interlock, script input and
            // script output. Each call receives the whole Common object together with that group's
            // keys.
            if (DrawData.Common != null)
            {
                // Authority keys cover rank, the single-check option, hide-on-save, and the
                // no-authority window with its id and id button.
                PropertySetFunc.TransFunc_Security_Auth(DrawDataRefs, DrawData.Common, ReferenceFileFunc.GRAPHICRECIPELISTEDIT_OBJECTAUTH_GROUPBOX, ReferenceFileFunc.GRAPHICRECIPELISTEDIT_OBJECTAUTH_RANK, ReferenceFileFunc.GRAPHICRECIPELISTEDIT_OBJECTAUTH_ONLYONECHECK, ReferenceFileFunc.GRAPHICRECIPELISTEDIT_OBJECTAUTH_USESAVEHIDE, ReferenceFileFunc.GRAPHICRECIPELISTEDIT_OBJECTAUTH_USENOAUTHWINDOW, ReferenceFileFunc.GRAPHICRECIPELISTEDIT_OBJECTAUTH_NOAUTHWINDOWID, ReferenceFileFunc.GRAPHICRECIPELISTEDIT_OBJECTAUTH_NOAUTHWINDOWIDBUTTON);
                PropertySetFunc.TransFunc_Security_ClickOption(DrawDataRefs, DrawData.Common, ReferenceFileFunc.GRAPHICRECIPELISTEDIT_CLICKOPTIONGROUPBOX, ReferenceFileFunc.GRAPHICRECIPELISTEDIT_CLICKOPTION_USEMINCLICKTIME, ReferenceFileFunc.GRAPHICRECIPELISTEDIT_CLICKOPTION_MINCLICKTIME, ReferenceFileFunc.GRAPHICRECIPELISTEDIT_CLICKOPTION_CONFIRMWINDOW, ReferenceFileFunc.GRAPHICRECIPELISTEDIT_CLICKOPTION_CONFIRMWINDOWAUTOHIDE);
                // The display and control interlocks take parallel key sets: use condition, trans
                // type, bit number and area number. Only the DISPLAY or CONTROL part of the key
                // name tells the two calls apart.
                PropertySetFunc.TransFunc_InterLock_Display(DrawDataRefs, DrawData.Common, ReferenceFileFunc.GRAPHICRECIPELISTEDIT_INTERLOCK_DISPLAY_GROUPBOX, ReferenceFileFunc.GRAPHICRECIPELISTEDIT_INTERLOCK_DISPLAY_USECONDITION, ReferenceFileFunc.GRAPHICRECIPELISTEDIT_INTERLOCK_DISPLAY_TRANSTYPE, ReferenceFileFunc.GRAPHICRECIPELISTEDIT_INTERLOCK_DISPLAY_BITNUMBER, ReferenceFileFunc.GRAPHICRECIPELISTEDIT_INTERLOCK_DISPLAY_AREANUMBER);
                PropertySetFunc.TransFunc_InterLock_Control(DrawDataRefs, DrawData.Common, ReferenceFileFunc.GRAPHICRECIPELISTEDIT_INTERLOCK_CONTROL_GROUPBOX, ReferenceFileFunc.GRAPHICRECIPELISTEDIT_INTERLOCK_CONTROL_USECONDITION, ReferenceFileFunc.GRAPHICRECIPELISTEDIT_INTERLOCK_CONTROL_TRANSTYPE, ReferenceFileFunc.GRAPHICRECIPELISTEDIT_INTERLOCK_CONTROL_BITNUMBER, ReferenceFileFunc.GRAPHICRECIPELISTEDIT_INTERLOCK_CONTROL_AREANUMBER);
                PropertySetFunc.TransFunc_Script_Input(DrawDataRefs, DrawData.Common, ReferenceFileFunc.GRAPHICRECIPELISTEDIT_SCRIPT_INPUT_GROUPBOX, ReferenceFileFunc.GRAPHICRECIPELISTEDIT_SCRIPT_INPUT_USE);
                PropertySetFunc.TransFunc_Script_Output(DrawDataRefs, DrawData.Common, ReferenceFileFunc.GRAPHICRECIPELISTEDIT_SCRIPT_OUTPUT_GROUPBOX, ReferenceFileFunc.GRAPHICRECIPELISTEDIT_SCRIPT_OUTPUT_USE);
            }
            else
            {
                // A missing Common is created with defaults, then each of the six Init_ helpers
                // fills its own group of that same object.
                DrawData.Common = new CommonSetting();

                // Same key arguments as the matching TransFunc_ calls above, so the two branches
                // stay interchangeable per group.
                PropertySetFunc.Init_Security_Auth(DrawDataRefs, DrawData.Common, ReferenceFileFunc.GRAPHICRECIPELISTEDIT_OBJECTAUTH_GROUPBOX, ReferenceFileFunc.GRAPHICRECIPELISTEDIT_OBJECTAUTH_RANK, ReferenceFileFunc.GRAPHICRECIPELISTEDIT_OBJECTAUTH_ONLYONECHECK, ReferenceFileFunc.GRAPHICRECIPELISTEDIT_OBJECTAUTH_USESAVEHIDE, ReferenceFileFunc.GRAPHICRECIPELISTEDIT_OBJECTAUTH_USENOAUTHWINDOW, ReferenceFileFunc.GRAPHICRECIPELISTEDIT_OBJECTAUTH_NOAUTHWINDOWID, ReferenceFileFunc.GRAPHICRECIPELISTEDIT_OBJECTAUTH_NOAUTHWINDOWIDBUTTON);
                PropertySetFunc.Init_Security_ClickOption(DrawDataRefs, DrawData.Common, ReferenceFileFunc.GRAPHICRECIPELISTEDIT_CLICKOPTIONGROUPBOX, ReferenceFileFunc.GRAPHICRECIPELISTEDIT_CLICKOPTION_USEMINCLICKTIME, ReferenceFileFunc.GRAPHICRECIPELISTEDIT_CLICKOPTION_MINCLICKTIME, ReferenceFileFunc.GRAPHICRECIPELISTEDIT_CLICKOPTION_CONFIRMWINDOW, ReferenceFileFunc.GRAPHICRECIPELISTEDIT_CLICKOPTION_CONFIRMWINDOWAUTOHIDE);
                PropertySetFunc.Init_InterLock_Display(DrawDataRefs, DrawData.Common, ReferenceFileFunc.GRAPHICRECIPELISTEDIT_INTERLOCK_DISPLAY_GROUPBOX, ReferenceFileFunc.GRAPHICRECIPELISTEDIT_INTERLOCK_DISPLAY_USECONDITION, ReferenceFileFunc.GRAPHICRECIPELISTEDIT_INTERLOCK_DISPLAY_TRANSTYPE, ReferenceFileFunc.GRAPHICRECIPELISTEDIT_INTERLOCK_DISPLAY_BITNUMBER, ReferenceFileFunc.GRAPHICRECIPELISTEDIT_INTERLOCK_DISPLAY_AREANUMBER);
                PropertySetFunc.Init_InterLock_Control(DrawDataRefs, DrawData.Common, ReferenceFileFunc.GRAPHICRECIPELISTEDIT_INTERLOCK_CONTROL_GROUPBOX, ReferenceFileFunc.GRAPHICRECIPELISTEDIT_INTERLOCK_CONTROL_USECONDITION, ReferenceFileFunc.GRAPHICRECIPELISTEDIT_INTERLOCK_CONTROL_TRANSTYPE, ReferenceFileFunc.GRAPHICRECIPELISTEDIT_INTERLOCK_CONTROL_BITNUMBER, ReferenceFileFunc.GRAPHICRECIPELISTEDIT_INTERLOCK_CONTROL_AREANUMBER);
                PropertySetFunc.Init_Script_Input(DrawDataRefs, DrawData.Common, ReferenceFileFunc.GRAPHICRECIPELISTEDIT_SCRIPT_INPUT_GROUPBOX, ReferenceFileFunc.GRAPHICRECIPELISTEDIT_SCRIPT_INPUT_USE);
                PropertySetFunc.Init_Script_Output(DrawDataRefs, DrawData.Common, ReferenceFileFunc.GRAPHICRECIPELISTEDIT_SCRIPT_OUTPUT_GROUPBOX, ReferenceFileFunc.GRAPHICRECIPELISTEDIT_SCRIPT_OUTPUT_USE);
            }
            #endregion

            #region 키패드
            // An existing keypad setting is checked against the keypad keys: use flag, screen id
            // and its button, fixed window location with X and Y, auto cursor with input sequence,
            // and group use with group number.
            if (DrawData.KeyPadInfo != null)
            {
                // kpx names the current KeyPadInfo, so the long call below refers to it directly.
                KeypadSetting kpx = DrawData.KeyPadInfo;
                // The thirteen keypad keys must stay in this order, which is the same in the
                // Init_KeyPadding call below.
                PropertySetFunc.TransFunc_KeyPadding(DrawDataRefs, kpx,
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
            else
            {
                // A missing keypad setting is created with defaults and passed straight to
                // Init_KeyPadding with the same thirteen keys.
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
            #endregion

            #region 도형 효과
            // Figure effects cover the shadow (used flag, group box, color, distance, direction)
            // and the blink (group box, used flag, speed). A null value takes the else branch,
            // which creates a default CommonEffect.
            if (DrawData.GraphicLayer.FigureEffects != null)
            {
                // Pdata is passed here as in the fill and character calls, alongside the current
                // effects object and DrawDataRefs.
                PropertySetFunc.TransFunc_CommonEffect(Pdata, DrawData.GraphicLayer.FigureEffects, DrawDataRefs,
                    ReferenceFileFunc.GRAPHICRECIPELISTEDIT_COMMEFFECT_SHADOW_USED,
                    ReferenceFileFunc.GRAPHICRECIPELISTEDIT_COMMEFFECT_SHADOW_GROUPBOX,
                    ReferenceFileFunc.GRAPHICRECIPELISTEDIT_COMMEFFECT_SHADOW_COLOR,
                    ReferenceFileFunc.GRAPHICRECIPELISTEDIT_COMMEFFECT_SHADOW_DISTANCE,
                    ReferenceFileFunc.GRAPHICRECIPELISTEDIT_COMMEFFECT_SHADOW_DIRECT,
                    ReferenceFileFunc.GRAPHICRECIPELISTEDIT_COMMEFFECT_BLINK_GROUPBOX,
                    ReferenceFileFunc.GRAPHICRECIPELISTEDIT_COMMEFFECT_BLINK_USEED,
                    ReferenceFileFunc.GRAPHICRECIPELISTEDIT_COMMEFFECT_BLINK_SPEED);
            }
            else
            {
                // The new CommonEffect is assigned to the layer before the Init_ call, so the
                // helper works on the object that stays on DrawData.
                DrawData.GraphicLayer.FigureEffects = new CommonEffect();
                // Same eight effect keys as the TransFunc_ call above, which completes the last
                // setting group of the object.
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

        #endregion 
    }
}
