/*
 * Normalizes a GraphicTableList's settings against a sorted list of reference entries. For each
 * sub-object (number format, table, background fill, character display, figure effects, common
 * settings), the code takes one of two paths. If the sub-object exists, each property goes through
 * a TransFunc_* check together with its reference key, and the result is written back. If it is
 * null or empty, a fresh object is created and seeded through the matching Init_* helper. Number
 * format and table are settled first because TableFunc.TransTableRowCol reads both before the
 * remaining blocks run. DrawData is taken by ref, so member writes reach the caller even for a
 * value type; the method never replaces DrawData itself.
 */
using System.Collections.Generic;
using sydetro;
using sydetro.Type;

namespace LibrarySolution
{
    public static partial class ObjectInitFunc
    {
        /// <summary>
        /// 예외처리 : GraphicTableList
        /// </summary>
        public static void Trans_GraphicTableList(ProjectData Pdata, SortedList<string, ReferenceStruct> DrawDataRefs, ref GraphicTableList DrawData)
        {
            #region 공통
            /// 숫자식
            if (DrawData.NumberDefault != null)
            {
                // Each property in this block is checked with the same three arguments: its own
                // reference key, the shared DrawDataRefs list, and the current value. The enum is
                // handed over as an integer through ToInteger, and the integer result is cast back
                // to NumberDisplayType. The four number-format fields share the
                // GRAPHICTABLELIST_DISPLAYTYPE_* key family.
                DrawData.NumberDefault.DisplayType = (NumberDisplayType)PropertySetFunc.TransFunc_EnumCheck(ReferenceFileFunc.GRAPHICTABLELIST_DISPLAYTYPE_DISPLAYTYPE, DrawDataRefs, DrawData.NumberDefault.DisplayType.ToInteger());
                // The check's result is cast to uint to match the field type. The decimal-point
                // count below follows the same pattern with its own key.
                DrawData.NumberDefault.IntegerNumber = (uint)PropertySetFunc.TransFunc_NumberCheck(ReferenceFileFunc.GRAPHICTABLELIST_DISPLAYTYPE_INTEGERNUMBER, DrawDataRefs, DrawData.NumberDefault.IntegerNumber);
                DrawData.NumberDefault.DecimalPointNumber = (uint)PropertySetFunc.TransFunc_NumberCheck(ReferenceFileFunc.GRAPHICTABLELIST_DISPLAYTYPE_DECIMALPOINTNUMBER, DrawDataRefs, DrawData.NumberDefault.DecimalPointNumber);
                // Boolean properties use the Bool variant of the check, so no cast is needed and
                // the value is stored as returned.
                DrawData.NumberDefault.ToZeroString = PropertySetFunc.TransFunc_BoolCheck(ReferenceFileFunc.GRAPHICTABLELIST_DISPLAYTYPE_TOZEROSTRING, DrawDataRefs, DrawData.NumberDefault.ToZeroString);
            }
            else
            {
                // With no existing number format, a new NumberExpressionType is created first.
                // Each Init_* call then receives that fresh object's own field as the
                // current-value argument. Because the object is never null here, every field has a
                // value before TransTableRowCol runs.
                DrawData.NumberDefault = new NumberExpressionType();
                // Init_EnumCheck takes the same key and argument order as TransFunc_EnumCheck
                // above. Only the helper family changes between the existing-object and new-object
                // paths.
                DrawData.NumberDefault.DisplayType = (NumberDisplayType)PropertySetFunc.Init_EnumCheck(ReferenceFileFunc.GRAPHICTABLELIST_DISPLAYTYPE_DISPLAYTYPE, DrawDataRefs, DrawData.NumberDefault.DisplayType.ToInteger());
                DrawData.NumberDefault.IntegerNumber = (uint)PropertySetFunc.Init_NumberCheck(ReferenceFileFunc.GRAPHICTABLELIST_DISPLAYTYPE_INTEGERNUMBER, DrawDataRefs, DrawData.NumberDefault.IntegerNumber);
                DrawData.NumberDefault.DecimalPointNumber = (uint)PropertySetFunc.Init_NumberCheck(ReferenceFileFunc.GRAPHICTABLELIST_DISPLAYTYPE_DECIMALPOINTNUMBER, DrawDataRefs, DrawData.NumberDefault.DecimalPointNumber);
                // This is the last number-format field set on the new-object path, mirroring the
                // fourth TransFunc call of the existing-object branch key for key.
                DrawData.NumberDefault.ToZeroString = PropertySetFunc.Init_BoolCheck(ReferenceFileFunc.GRAPHICTABLELIST_DISPLAYTYPE_TOZEROSTRING, DrawDataRefs, DrawData.NumberDefault.ToZeroString);
            }
            /// 표 
            if (DrawData.Table != null)
            {
                // Row and column counts are read back as integers and cast to int for the
                // TableSetting fields. They are checked before the line, header and color settings
                // that follow.
                DrawData.Table.RowNumber = (int)PropertySetFunc.TransFunc_NumberCheck(ReferenceFileFunc.GRAPHICTABLELIST_ROWNUMBER, DrawDataRefs, DrawData.Table.RowNumber);
                DrawData.Table.ColumnNumber = (int)PropertySetFunc.TransFunc_NumberCheck(ReferenceFileFunc.GRAPHICTABLELIST_COLUMNNUMBER, DrawDataRefs, DrawData.Table.ColumnNumber);
                // The color check takes Pdata, so its argument order differs from the number
                // checks: Pdata, DrawDataRefs, key, then value. The number checks put the key
                // first and DrawDataRefs second. Anyone adding a property must match the order of
                // the helper being called.
                DrawData.Table.TableLineColor = PropertySetFunc.TransFunc_ColorCheck(Pdata, DrawDataRefs, ReferenceFileFunc.GRAPHICTABLELIST_TABLELINECOLOR, DrawData.Table.TableLineColor);
                DrawData.Table.TableLineThickness = (int)PropertySetFunc.TransFunc_NumberCheck(ReferenceFileFunc.GRAPHICTABLELIST_TABLELINETHICKNESS, DrawDataRefs, DrawData.Table.TableLineThickness);
                // The column-header switch uses the COLHEADER_CHAR_USED key. The header type on
                // the next line uses a separate COLHEADER_ISCOLUMNRESOURCETEXT key, so the on/off
                // flag and the header type are validated independently.
                DrawData.Table.UseColumn = PropertySetFunc.TransFunc_BoolCheck(ReferenceFileFunc.GRAPHICTABLELIST_COLHEADER_CHAR_USED, DrawDataRefs, DrawData.Table.UseColumn);
                DrawData.Table.ColHeaderType = (TableHeaderTitleTypes)PropertySetFunc.TransFunc_EnumCheck(ReferenceFileFunc.GRAPHICTABLELIST_COLHEADER_ISCOLUMNRESOURCETEXT, DrawDataRefs, DrawData.Table.ColHeaderType.ToInteger());
                // The row-header pair mirrors the column pair with ROWHEADER_* keys. UseRow and
                // RowHeaderType are checked separately, just like UseColumn and ColHeaderType.
                DrawData.Table.UseRow = PropertySetFunc.TransFunc_BoolCheck(ReferenceFileFunc.GRAPHICTABLELIST_ROWHEADER_CHAR_USED, DrawDataRefs, DrawData.Table.UseRow);
                DrawData.Table.RowHeaderType = (TableHeaderTitleTypes)PropertySetFunc.TransFunc_EnumCheck(ReferenceFileFunc.GRAPHICTABLELIST_ROWHEADER_ISCOLUMNRESOURCETEXT, DrawDataRefs, DrawData.Table.RowHeaderType.ToInteger());
            }
            else
            {
                // When Table is null, a new TableSetting is built and every field is seeded
                // through Init_* with the same key used by its TransFunc_* counterpart. The two
                // branches stay parallel, and each key appears exactly once per branch.
                DrawData.Table = new TableSetting();
                DrawData.Table.RowNumber = (int)PropertySetFunc.Init_NumberCheck(ReferenceFileFunc.GRAPHICTABLELIST_ROWNUMBER, DrawDataRefs, DrawData.Table.RowNumber);
                DrawData.Table.ColumnNumber = (int)PropertySetFunc.Init_NumberCheck(ReferenceFileFunc.GRAPHICTABLELIST_COLUMNNUMBER, DrawDataRefs, DrawData.Table.ColumnNumber);
                // Init_ColorCheck keeps the same Pdata-first argument order as
                // TransFunc_ColorCheck.
                DrawData.Table.TableLineColor = PropertySetFunc.Init_ColorCheck(Pdata, DrawDataRefs, ReferenceFileFunc.GRAPHICTABLELIST_TABLELINECOLOR, DrawData.Table.TableLineColor);
                DrawData.Table.TableLineThickness = (int)PropertySetFunc.Init_NumberCheck(ReferenceFileFunc.GRAPHICTABLELIST_TABLELINETHICKNESS, DrawDataRefs, DrawData.Table.TableLineThickness);
                DrawData.Table.UseColumn = PropertySetFunc.Init_BoolCheck(ReferenceFileFunc.GRAPHICTABLELIST_COLHEADER_CHAR_USED, DrawDataRefs, DrawData.Table.UseColumn);
                DrawData.Table.ColHeaderType = (TableHeaderTitleTypes)PropertySetFunc.Init_EnumCheck(ReferenceFileFunc.GRAPHICTABLELIST_COLHEADER_ISCOLUMNRESOURCETEXT, DrawDataRefs, DrawData.Table.ColHeaderType.ToInteger());
                DrawData.Table.UseRow = PropertySetFunc.Init_BoolCheck(ReferenceFileFunc.GRAPHICTABLELIST_ROWHEADER_CHAR_USED, DrawDataRefs, DrawData.Table.UseRow);
                // This is the final seeded table field. After this branch, DrawData.Table is
                // non-null on both paths.
                DrawData.Table.RowHeaderType = (TableHeaderTitleTypes)PropertySetFunc.Init_EnumCheck(ReferenceFileFunc.GRAPHICTABLELIST_ROWHEADER_ISCOLUMNRESOURCETEXT, DrawDataRefs, DrawData.Table.RowHeaderType.ToInteger());
            }
            // This call needs NumberDefault and Table to be non-null, which both branches above
            // guarantee, so moving it earlier could pass it a null. CharDisplay is handed over in
            // whatever state it arrived, because the character-display block that may create it
            // runs further down.
            TableFunc.TransTableRowCol(Pdata, DrawData.NumberDefault, DrawData.Table, DrawData.CharDisplay);
            /// 배경
            if (DrawData.GraphicLayer.Background.Count != 0)
            {
                // Only the first background fill, index 0, is validated; any later entries in the
                // list are left as they are. For example, a list holding three fills has index 0
                // checked, while indices 1 and 2 are untouched. The branch test reads Count, so
                // GraphicLayer and its Background list are used without a null check here.
                PropertySetFunc.TransFunc_FillSetting(Pdata, DrawData.GraphicLayer.Background[0], DrawDataRefs
                    , ReferenceFileFunc.GRAPHICTABLELIST_BACK_FILL_GROUPBOX
                    , ReferenceFileFunc.GRAPHICTABLELIST_BACK_FILL_TYPE
                    , ReferenceFileFunc.GRAPHICTABLELIST_BACK_FILL_SOLIDFILL
                    , ReferenceFileFunc.GRAPHICTABLELIST_BACK_FILL_GRADIENT
                    , ReferenceFileFunc.GRAPHICTABLELIST_BACK_FILL_PATTERN
                    , ReferenceFileFunc.GRAPHICTABLELIST_BACK_FILL_PATTERNFORECOLOR
                    , ReferenceFileFunc.GRAPHICTABLELIST_BACK_FILL_PATTERNBACKCOLOR
                    , ReferenceFileFunc.GRAPHICTABLELIST_BACK_FILL_DEFAULTLIBRARY
                    , ReferenceFileFunc.GRAPHICTABLELIST_BACK_FILL_IMAGEIMAGESTRECH
                    , ReferenceFileFunc.GRAPHICTABLELIST_BACK_FILL_VECTORIMAGESTRECH
                    , ReferenceFileFunc.GRAPHICTABLELIST_BACK_FILL_DEFAULTLIBESTRECH
                    , ReferenceFileFunc.GRAPHICTABLELIST_BACK_FILL_PROJECTFIND
                    , ReferenceFileFunc.GRAPHICTABLELIST_BACK_FILL_FIND
                    , ReferenceFileFunc.GRAPHICTABLELIST_BACK_FILL_VECTOR_PROJECTFIND
                    , ReferenceFileFunc.GRAPHICTABLELIST_BACK_FILL_VECTOR_FIND
                    , ReferenceFileFunc.GRAPHICTABLELIST_BACK_FILL_GIF_PROJECTFIND
                    , ReferenceFileFunc.GRAPHICTABLELIST_BACK_FILL_GIF_FIND
                    , ReferenceFileFunc.GRAPHICTABLELIST_BACK_FILL_GIF_EDIT
                    , ReferenceFileFunc.GRAPHICTABLELIST_BACK_FILL_DEFALUTLIB
                    , ReferenceFileFunc.GRAPHICTABLELIST_BACK_FILL_PART_PROJECTFIND
                    , ReferenceFileFunc.GRAPHICTABLELIST_BACK_FILL_PART_FIND
                    , ReferenceFileFunc.GRAPHICTABLELIST_BACK_FILL_BASESHAPEFRAMECOLOR
                    , ReferenceFileFunc.GRAPHICTABLELIST_BACK_FILL_BASESHAPEFLATECOLOR
                    , ReferenceFileFunc.GRAPHICTABLELIST_BACK_FILL_BASESHAPETYPE
                    , ReferenceFileFunc.GRAPHICTABLELIST_BACK_FILL_MASK_GROUPBOX
                    , ReferenceFileFunc.GRAPHICTABLELIST_BACK_FILL_MASK_TYPE
                    , ReferenceFileFunc.GRAPHICTABLELIST_BACK_FILL_MASK_PATTERN
                    , ReferenceFileFunc.GRAPHICTABLELIST_BACK_FILL_BLINK_GROUPBOX
                    , ReferenceFileFunc.GRAPHICTABLELIST_BACK_FILL_BLINK_USEED
                    , ReferenceFileFunc.GRAPHICTABLELIST_BACK_FILL_BLINK_SPEED
                    );
            }
            else
            {
                // An empty Background list is replaced with a new HwCommList holding exactly one
                // new FillSetting. This gives the Init_FillSetting call below a valid index 0. The
                // same key list is passed on both paths, so the new fill is seeded with the keys
                // that would have validated an existing one.
                DrawData.GraphicLayer.Background = new HwCommList<FillSetting>(null) { new FillSetting() };
                // The thirty keys run in a fixed order: fill type and colors, image, vector, GIF,
                // default-library and part lookups, base-shape settings, mask, then blink.
                // Init_FillSetting shares this exact positional list with TransFunc_FillSetting,
                // so any change to the order must be made in both calls.
                PropertySetFunc.Init_FillSetting(Pdata, DrawData.GraphicLayer.Background[0], DrawDataRefs
                    , ReferenceFileFunc.GRAPHICTABLELIST_BACK_FILL_GROUPBOX
                    , ReferenceFileFunc.GRAPHICTABLELIST_BACK_FILL_TYPE
                    , ReferenceFileFunc.GRAPHICTABLELIST_BACK_FILL_SOLIDFILL
                    , ReferenceFileFunc.GRAPHICTABLELIST_BACK_FILL_GRADIENT
                    , ReferenceFileFunc.GRAPHICTABLELIST_BACK_FILL_PATTERN
                    , ReferenceFileFunc.GRAPHICTABLELIST_BACK_FILL_PATTERNFORECOLOR
                    , ReferenceFileFunc.GRAPHICTABLELIST_BACK_FILL_PATTERNBACKCOLOR
                    , ReferenceFileFunc.GRAPHICTABLELIST_BACK_FILL_DEFAULTLIBRARY
                    , ReferenceFileFunc.GRAPHICTABLELIST_BACK_FILL_IMAGEIMAGESTRECH
                    , ReferenceFileFunc.GRAPHICTABLELIST_BACK_FILL_VECTORIMAGESTRECH
                    , ReferenceFileFunc.GRAPHICTABLELIST_BACK_FILL_DEFAULTLIBESTRECH
                    , ReferenceFileFunc.GRAPHICTABLELIST_BACK_FILL_PROJECTFIND
                    , ReferenceFileFunc.GRAPHICTABLELIST_BACK_FILL_FIND
                    , ReferenceFileFunc.GRAPHICTABLELIST_BACK_FILL_VECTOR_PROJECTFIND
                    , ReferenceFileFunc.GRAPHICTABLELIST_BACK_FILL_VECTOR_FIND
                    , ReferenceFileFunc.GRAPHICTABLELIST_BACK_FILL_GIF_PROJECTFIND
                    , ReferenceFileFunc.GRAPHICTABLELIST_BACK_FILL_GIF_FIND
                    , ReferenceFileFunc.GRAPHICTABLELIST_BACK_FILL_GIF_EDIT
                    , ReferenceFileFunc.GRAPHICTABLELIST_BACK_FILL_DEFALUTLIB
                    , ReferenceFileFunc.GRAPHICTABLELIST_BACK_FILL_PART_PROJECTFIND
                    , ReferenceFileFunc.GRAPHICTABLELIST_BACK_FILL_PART_FIND
                    , ReferenceFileFunc.GRAPHICTABLELIST_BACK_FILL_BASESHAPEFRAMECOLOR
                    , ReferenceFileFunc.GRAPHICTABLELIST_BACK_FILL_BASESHAPEFLATECOLOR
                    , ReferenceFileFunc.GRAPHICTABLELIST_BACK_FILL_BASESHAPETYPE
                    , ReferenceFileFunc.GRAPHICTABLELIST_BACK_FILL_MASK_GROUPBOX
                    , ReferenceFileFunc.GRAPHICTABLELIST_BACK_FILL_MASK_TYPE
                    , ReferenceFileFunc.GRAPHICTABLELIST_BACK_FILL_MASK_PATTERN
                    , ReferenceFileFunc.GRAPHICTABLELIST_BACK_FILL_BLINK_GROUPBOX
                    , ReferenceFileFunc.GRAPHICTABLELIST_BACK_FILL_BLINK_USEED
                    , ReferenceFileFunc.GRAPHICTABLELIST_BACK_FILL_BLINK_SPEED
                    );
            }
            /// 문자표시
            if (DrawData.CharDisplay != null)
            {
                // Character display is validated with vector-font keys, then bitmap-font keys,
                // then blink keys, with Pdata passed for project-level lookups. The keys are
                // positional, so this list must stay in step with the one in the Init_CharDisplay
                // call below.
                PropertySetFunc.TransFunc_CharDisplay(Pdata, DrawData.CharDisplay, DrawDataRefs
                    , ReferenceFileFunc.GRAPHICTABLELIST_CHAR_BASE_FONTTYPE
                    , ReferenceFileFunc.GRAPHICTABLELIST_CHAR_BASE_VETOR_FONTNAME
                    , ReferenceFileFunc.GRAPHICTABLELIST_CHAR_BASE_VETOR_FONTSIZE
                    , ReferenceFileFunc.GRAPHICTABLELIST_CHAR_BASE_VETOR_FONTHSTRECH
                    , ReferenceFileFunc.GRAPHICTABLELIST_CHAR_BASE_VETOR_FONTFORECOLOR
                    , ReferenceFileFunc.GRAPHICTABLELIST_CHAR_BASE_VETOR_FONTBACKCOLOR
                    , ReferenceFileFunc.GRAPHICTABLELIST_CHAR_BASE_VETOR_HORI
                    , ReferenceFileFunc.GRAPHICTABLELIST_CHAR_BASE_VETOR_VERTI
                    , ReferenceFileFunc.GRAPHICTABLELIST_CHAR_BASE_VETOR_BOLD
                    , ReferenceFileFunc.GRAPHICTABLELIST_CHAR_BASE_VETOR_FONTITALIC
                    , ReferenceFileFunc.GRAPHICTABLELIST_CHAR_BASE_VETOR_STRIKETHOUGHT
                    , ReferenceFileFunc.GRAPHICTABLELIST_CHAR_BASE_VETOR_UNDERLINE
                    , ReferenceFileFunc.GRAPHICTABLELIST_CHAR_BASE_VETOR_MARGIN
                    , ReferenceFileFunc.GRAPHICTABLELIST_CHAR_BASE_BITMAP_FONTNAME
                    , ReferenceFileFunc.GRAPHICTABLELIST_CHAR_BASE_BITMAP_FONTSIZEX
                    , ReferenceFileFunc.GRAPHICTABLELIST_CHAR_BASE_BITMAP_FONTSIZEY
                    , ReferenceFileFunc.GRAPHICTABLELIST_CHAR_BASE_BITMAP_FONTFORECOLOR
                    , ReferenceFileFunc.GRAPHICTABLELIST_CHAR_BASE_BITMAP_FONTBACKCOLOR
                    , ReferenceFileFunc.GRAPHICTABLELIST_CHAR_BASE_BITMAP_HORI
                    , ReferenceFileFunc.GRAPHICTABLELIST_CHAR_BASE_BITMAP_VERTI
                    , ReferenceFileFunc.GRAPHICTABLELIST_CHAR_BASE_BITMAP_SAMLLFONTSIZE
                    , ReferenceFileFunc.GRAPHICTABLELIST_CHAR_BASE_BITMAP_LARGEFONTSIZE
                    , ReferenceFileFunc.GRAPHICTABLELIST_CHAR_BASE_BITMAP_MARGIN
                    , ReferenceFileFunc.GRAPHICTABLELIST_CHAR_BLINK_GROUPBOX
                    , ReferenceFileFunc.GRAPHICTABLELIST_CHAR_BLINK_USEED
                    , ReferenceFileFunc.GRAPHICTABLELIST_CHAR_BLINK_SPEED
                    );
            }
            else
            {
                // A missing character display is not built with a bare constructor. It is taken
                // from the Display of PropertySetFunc.CoreCharSettingFontType(Pdata, false,
                // ModelFontKinds.ALL). Init_CharDisplay then applies the reference keys on top of
                // that object.
                DrawData.CharDisplay = PropertySetFunc.CoreCharSettingFontType(Pdata, false, ModelFontKinds.ALL).Display;
                // This uses the same key list as the TransFunc_CharDisplay call, in the same
                // order, so a new and an existing character display are governed by identical
                // reference entries.
                PropertySetFunc.Init_CharDisplay(Pdata, DrawData.CharDisplay, DrawDataRefs
                    , ReferenceFileFunc.GRAPHICTABLELIST_CHAR_BASE_FONTTYPE
                    , ReferenceFileFunc.GRAPHICTABLELIST_CHAR_BASE_VETOR_FONTNAME
                    , ReferenceFileFunc.GRAPHICTABLELIST_CHAR_BASE_VETOR_FONTSIZE
                    , ReferenceFileFunc.GRAPHICTABLELIST_CHAR_BASE_VETOR_FONTHSTRECH
                    , ReferenceFileFunc.GRAPHICTABLELIST_CHAR_BASE_VETOR_FONTFORECOLOR
                    , ReferenceFileFunc.GRAPHICTABLELIST_CHAR_BASE_VETOR_FONTBACKCOLOR
                    , ReferenceFileFunc.GRAPHICTABLELIST_CHAR_BASE_VETOR_HORI
                    , ReferenceFileFunc.GRAPHICTABLELIST_CHAR_BASE_VETOR_VERTI
                    , ReferenceFileFunc.GRAPHICTABLELIST_CHAR_BASE_VETOR_BOLD
                    , ReferenceFileFunc.GRAPHICTABLELIST_CHAR_BASE_VETOR_FONTITALIC
                    , ReferenceFileFunc.GRAPHICTABLELIST_CHAR_BASE_VETOR_STRIKETHOUGHT
                    , ReferenceFileFunc.GRAPHICTABLELIST_CHAR_BASE_VETOR_UNDERLINE
                    , ReferenceFileFunc.GRAPHICTABLELIST_CHAR_BASE_VETOR_MARGIN
                    , ReferenceFileFunc.GRAPHICTABLELIST_CHAR_BASE_BITMAP_FONTNAME
                    , ReferenceFileFunc.GRAPHICTABLELIST_CHAR_BASE_BITMAP_FONTSIZEX
                    , ReferenceFileFunc.GRAPHICTABLELIST_CHAR_BASE_BITMAP_FONTSIZEY
                    , ReferenceFileFunc.GRAPHICTABLELIST_CHAR_BASE_BITMAP_FONTFORECOLOR
                    , ReferenceFileFunc.GRAPHICTABLELIST_CHAR_BASE_BITMAP_FONTBACKCOLOR
                    , ReferenceFileFunc.GRAPHICTABLELIST_CHAR_BASE_BITMAP_HORI
                    , ReferenceFileFunc.GRAPHICTABLELIST_CHAR_BASE_BITMAP_VERTI
                    , ReferenceFileFunc.GRAPHICTABLELIST_CHAR_BASE_BITMAP_SAMLLFONTSIZE
                    , ReferenceFileFunc.GRAPHICTABLELIST_CHAR_BASE_BITMAP_LARGEFONTSIZE
                    , ReferenceFileFunc.GRAPHICTABLELIST_CHAR_BASE_BITMAP_MARGIN
                    , ReferenceFileFunc.GRAPHICTABLELIST_CHAR_BLINK_GROUPBOX
                    , ReferenceFileFunc.GRAPHICTABLELIST_CHAR_BLINK_USEED
                    , ReferenceFileFunc.GRAPHICTABLELIST_CHAR_BLINK_SPEED
                    );
            }
            /// 개체 특수효과
            if (DrawData.GraphicLayer.FigureEffects != null)
            {
                // Figure effects pass through TransFunc_CommonEffect with eight keys: shadow used,
                // group box, color, distance and direction, followed by blink group box, used and
                // speed.
                PropertySetFunc.TransFunc_CommonEffect(Pdata, DrawData.GraphicLayer.FigureEffects, DrawDataRefs
                    , ReferenceFileFunc.GRAPHICTABLELIST_COMMEFFECT_SHADOW_USED
                    , ReferenceFileFunc.GRAPHICTABLELIST_COMMEFFECT_SHADOW_GROUPBOX
                    , ReferenceFileFunc.GRAPHICTABLELIST_COMMEFFECT_SHADOW_COLOR
                    , ReferenceFileFunc.GRAPHICTABLELIST_COMMEFFECT_SHADOW_DISTANCE
                    , ReferenceFileFunc.GRAPHICTABLELIST_COMMEFFECT_SHADOW_DIRECT
                    , ReferenceFileFunc.GRAPHICTABLELIST_COMMEFFECT_BLINK_GROUPBOX
                    , ReferenceFileFunc.GRAPHICTABLELIST_COMMEFFECT_BLINK_USEED
                    , ReferenceFileFunc.GRAPHICTABLELIST_COMMEFFECT_BLINK_SPEED
                    );
            }
            else
            {
                // A null FigureEffects is replaced with a new CommonEffect before
                // Init_CommonEffect seeds it. This way GraphicLayer always carries an effects
                // object once the method returns.
                DrawData.GraphicLayer.FigureEffects = new CommonEffect();
                PropertySetFunc.Init_CommonEffect(Pdata, DrawData.GraphicLayer.FigureEffects, DrawDataRefs
                    , ReferenceFileFunc.GRAPHICTABLELIST_COMMEFFECT_SHADOW_USED
                    , ReferenceFileFunc.GRAPHICTABLELIST_COMMEFFECT_SHADOW_GROUPBOX
                    , ReferenceFileFunc.GRAPHICTABLELIST_COMMEFFECT_SHADOW_COLOR
                    , ReferenceFileFunc.GRAPHICTABLELIST_COMMEFFECT_SHADOW_DISTANCE
                    , ReferenceFileFunc.GRAPHICTABLELIST_COMMEFFECT_SHADOW_DIRECT
                    , ReferenceFileFunc.GRAPHICTABLELIST_COMMEFFECT_BLINK_GROUPBOX
                    , ReferenceFileFunc.GRAPHICTABLELIST_COMMEFFECT_BLINK_USEED
                    , ReferenceFileFunc.GRAPHICTABLELIST_COMMEFFECT_BLINK_SPEED
                    );
            }
            /// 부가기능
            if (DrawData.Common != null)
            {
                // The existing common settings are validated in four consecutive calls that share
                // one CommonSetting instance: object authorization (seven keys), interlock display
                // (five), script input (two) and script output (two). None of these calls takes
                // Pdata. Only DrawDataRefs and the CommonSetting are passed.
                PropertySetFunc.TransFunc_Security_Auth(DrawDataRefs, DrawData.Common
                    , ReferenceFileFunc.GRAPHICTABLELIST_OBJECTAUTH_GROUPBOX
                    , ReferenceFileFunc.GRAPHICTABLELIST_OBJECTAUTH_RANK
                    , ReferenceFileFunc.GRAPHICTABLELIST_OBJECTAUTH_ONLYONECHECK
                    , ReferenceFileFunc.GRAPHICTABLELIST_OBJECTAUTH_USESAVEHIDE
                    , ReferenceFileFunc.GRAPHICTABLELIST_OBJECTAUTH_USENOAUTHWINDOW
                    , ReferenceFileFunc.GRAPHICTABLELIST_OBJECTAUTH_NOAUTHWINDOWID
                    , ReferenceFileFunc.GRAPHICTABLELIST_OBJECTAUTH_NOAUTHWINDOWIDBUTTON
                    );
                // The interlock display keys cover the group box, whether a condition is used, the
                // transfer type, the bit number and the area number. They act on the same Common
                // object the authorization call has just processed.
                PropertySetFunc.TransFunc_InterLock_Display(DrawDataRefs, DrawData.Common
                    , ReferenceFileFunc.GRAPHICTABLELIST_INTERLOCK_DISPLAY_GROUPBOX
                    , ReferenceFileFunc.GRAPHICTABLELIST_INTERLOCK_DISPLAY_USECONDITION
                    , ReferenceFileFunc.GRAPHICTABLELIST_INTERLOCK_DISPLAY_TRANSTYPE
                    , ReferenceFileFunc.GRAPHICTABLELIST_INTERLOCK_DISPLAY_BITNUMBER
                    , ReferenceFileFunc.GRAPHICTABLELIST_INTERLOCK_DISPLAY_AREANUMBER
                    );
                // Script input and script output are checked by separate helpers, each with its
                // own group-box key and use key.
                PropertySetFunc.TransFunc_Script_Input(DrawDataRefs, DrawData.Common
                    , ReferenceFileFunc.GRAPHICTABLELIST_SCRIPT_INPUT_GROUPBOX
                    , ReferenceFileFunc.GRAPHICTABLELIST_SCRIPT_INPUT_USE
                    );
                // This is the last TransFunc call in the method. When Common is non-null, nothing
                // further runs after this script-output check.
                PropertySetFunc.TransFunc_Script_Output(DrawDataRefs, DrawData.Common
                    , ReferenceFileFunc.GRAPHICTABLELIST_SCRIPT_OUTPUT_GROUPBOX
                    , ReferenceFileFunc.GRAPHICTABLELIST_SCRIPT_OUTPUT_USE
                    );
            }
            else
            {
                // A null Common is replaced with a new CommonSetting. The four Init_* helpers are
                // then applied in the same order, with the same keys, as the TransFunc_* helpers
                // of the existing-object branch.
                DrawData.Common = new CommonSetting();
                // Authorization is seeded first with the seven OBJECTAUTH_* keys, covering rank,
                // single check, save-hide and the no-authorization window settings.
                PropertySetFunc.Init_Security_Auth(DrawDataRefs, DrawData.Common
                    , ReferenceFileFunc.GRAPHICTABLELIST_OBJECTAUTH_GROUPBOX
                    , ReferenceFileFunc.GRAPHICTABLELIST_OBJECTAUTH_RANK
                    , ReferenceFileFunc.GRAPHICTABLELIST_OBJECTAUTH_ONLYONECHECK
                    , ReferenceFileFunc.GRAPHICTABLELIST_OBJECTAUTH_USESAVEHIDE
                    , ReferenceFileFunc.GRAPHICTABLELIST_OBJECTAUTH_USENOAUTHWINDOW
                    , ReferenceFileFunc.GRAPHICTABLELIST_OBJECTAUTH_NOAUTHWINDOWID
                    , ReferenceFileFunc.GRAPHICTABLELIST_OBJECTAUTH_NOAUTHWINDOWIDBUTTON
                    );
                // Interlock display seeding uses the same five INTERLOCK_DISPLAY_* keys as its
                // validation counterpart above.
                PropertySetFunc.Init_InterLock_Display(DrawDataRefs, DrawData.Common
                    , ReferenceFileFunc.GRAPHICTABLELIST_INTERLOCK_DISPLAY_GROUPBOX
                    , ReferenceFileFunc.GRAPHICTABLELIST_INTERLOCK_DISPLAY_USECONDITION
                    , ReferenceFileFunc.GRAPHICTABLELIST_INTERLOCK_DISPLAY_TRANSTYPE
                    , ReferenceFileFunc.GRAPHICTABLELIST_INTERLOCK_DISPLAY_BITNUMBER
                    , ReferenceFileFunc.GRAPHICTABLELIST_INTERLOCK_DISPLAY_AREANUMBER
                    );
                // Script input is seeded with its group-box and use keys, acting on the newly
                // created Common.
                PropertySetFunc.Init_Script_Input(DrawDataRefs, DrawData.Common
                    , ReferenceFileFunc.GRAPHICTABLELIST_SCRIPT_INPUT_GROUPBOX
                    , ReferenceFileFunc.GRAPHICTABLELIST_SCRIPT_INPUT_USE
                    );
                // Script-output seeding is the final step on the new-object path. After it, every
                // sub-object handled in this method is non-null: NumberDefault, Table,
                // Background[0], CharDisplay, FigureEffects and Common.
                PropertySetFunc.Init_Script_Output(DrawDataRefs, DrawData.Common
                    , ReferenceFileFunc.GRAPHICTABLELIST_SCRIPT_OUTPUT_GROUPBOX
                    , ReferenceFileFunc.GRAPHICTABLELIST_SCRIPT_OUTPUT_USE
                    );
            }
            #endregion
        }

    }
}
