/*
 * Brings a table list editor object from an older format up to the current property set, one
 * sub-object at a time: number display defaults, table layout, background fill, character display,
 * figure effects, common settings and keypad settings. Each sub-object that already exists is
 * converted in place. Its current values go through a PropertySetFunc TransFunc_ helper, together
 * with the matching ReferenceFileFunc keys and the DrawDataRefs list. A null sub-object is created
 * first and then passed to the Init_ helper with the same keys. Between the table block and the
 * fill block, TableFunc.TransTableRowCol receives the number defaults, table settings and
 * character display. DrawData is changed only through its members, and Pdata and DrawDataRefs are
 * handed to the helpers as received.
 */
using DevExpress.Xpf.Bars;
using DevExpress.Xpf.Editors;
using DevExpress.Xpf.Editors.Settings;
using DevExpress.Xpf.Grid;
using sydetro;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;

namespace LibrarySolution
{
    /// <summary>
    /// 객체 초기화 관련 함수
    /// </summary>
    public static partial class ObjectInitFunc
    {
        /// <summary>
        /// 구버전 객체 리스트 편집 변환
        /// </summary>
        public static void Trans_GraphicTableListEditor(ProjectData Pdata, SortedList<string, ReferenceStruct> DrawDataRefs, ref GraphicTableListEditor DrawData)
        {
            // The null test on NumberDefault chooses the helper family. A loaded object keeps its
            // own values and hands each one to a TransFunc_ helper. A null one is replaced and fed
            // through Init_ helpers. The same test-then-branch pattern repeats for every later
            // block except the background, which tests list length instead.
            if (DrawData.NumberDefault != null)
            {
                // The enum is turned into an integer with ToInteger for the helper, and the result
                // is cast back to NumberDisplayType. A C# enum cast never checks membership, so a
                // returned integer that matches no named member is stored as it is rather than
                // raising an error.
                DrawData.NumberDefault.DisplayType = (NumberDisplayType)PropertySetFunc.TransFunc_EnumCheck(ReferenceFileFunc.GRAPHICTABLELISTEDITOR_DISPLAYTYPE_DISPLAYTYPE, DrawDataRefs, DrawData.NumberDefault.DisplayType.ToInteger());
                // Each scalar helper takes the reference key, then the DrawDataRefs list, then the
                // current value, and its result overwrites the property. The uint cast adds no
                // range check of its own, so any bound on the stored value comes from what the
                // helper returns.
                DrawData.NumberDefault.IntegerNumber = (uint)PropertySetFunc.TransFunc_NumberCheck(ReferenceFileFunc.GRAPHICTABLELISTEDITOR_DISPLAYTYPE_INTEGERNUMBER, DrawDataRefs, DrawData.NumberDefault.IntegerNumber);
                DrawData.NumberDefault.DecimalPointNumber = (uint)PropertySetFunc.TransFunc_NumberCheck(ReferenceFileFunc.GRAPHICTABLELISTEDITOR_DISPLAYTYPE_DECIMALPOINTNUMBER, DrawDataRefs, DrawData.NumberDefault.DecimalPointNumber);
                // ToZeroString is a plain bool, so it goes through the bool helper with no cast
                // around it.
                DrawData.NumberDefault.ToZeroString = PropertySetFunc.TransFunc_BoolCheck(ReferenceFileFunc.GRAPHICTABLELISTEDITOR_DISPLAYTYPE_TOZEROSTRING, DrawDataRefs, DrawData.NumberDefault.ToZeroString);
            }
            else
            {
                // A fresh NumberExpressionType is created before any Init_ call so that each call
                // can read the new object's own default as its current value. Assigning properties
                // on a still-null NumberDefault would throw NullReferenceException.
                DrawData.NumberDefault = new NumberExpressionType();
                DrawData.NumberDefault.DisplayType = (NumberDisplayType)PropertySetFunc.Init_EnumCheck(ReferenceFileFunc.GRAPHICTABLELISTEDITOR_DISPLAYTYPE_DISPLAYTYPE, DrawDataRefs, DrawData.NumberDefault.DisplayType.ToInteger());
                DrawData.NumberDefault.IntegerNumber = (uint)PropertySetFunc.Init_NumberCheck(ReferenceFileFunc.GRAPHICTABLELISTEDITOR_DISPLAYTYPE_INTEGERNUMBER, DrawDataRefs, DrawData.NumberDefault.IntegerNumber);
                DrawData.NumberDefault.DecimalPointNumber = (uint)PropertySetFunc.Init_NumberCheck(ReferenceFileFunc.GRAPHICTABLELISTEDITOR_DISPLAYTYPE_DECIMALPOINTNUMBER, DrawDataRefs, DrawData.NumberDefault.DecimalPointNumber);
                DrawData.NumberDefault.ToZeroString = PropertySetFunc.Init_BoolCheck(ReferenceFileFunc.GRAPHICTABLELISTEDITOR_DISPLAYTYPE_TOZEROSTRING, DrawDataRefs, DrawData.NumberDefault.ToZeroString);
            }

            // Table settings follow the same split. Row and column counts, line colour and
            // thickness, and the use flag and header type for columns and for rows are each
            // replaced by a helper result keyed by its GRAPHICTABLELISTEDITOR constant.
            if (DrawData.Table != null)
            {
                DrawData.Table.RowNumber = (int)PropertySetFunc.TransFunc_NumberCheck(ReferenceFileFunc.GRAPHICTABLELISTEDITOR_ROWNUMBER, DrawDataRefs, DrawData.Table.RowNumber);
                DrawData.Table.ColumnNumber = (int)PropertySetFunc.TransFunc_NumberCheck(ReferenceFileFunc.GRAPHICTABLELISTEDITOR_COLUMNNUMBER, DrawDataRefs, DrawData.Table.ColumnNumber);
                // Colour helpers have a different call shape from the number, bool and enum
                // helpers. They take Pdata first and put the refs list before the key. The other
                // scalar helpers put the key first and take no Pdata.
                DrawData.Table.TableLineColor = PropertySetFunc.TransFunc_ColorCheck(Pdata, DrawDataRefs, ReferenceFileFunc.GRAPHICTABLELISTEDITOR_TABLELINECOLOR, DrawData.Table.TableLineColor);
                DrawData.Table.TableLineThickness = (int)PropertySetFunc.TransFunc_NumberCheck(ReferenceFileFunc.GRAPHICTABLELISTEDITOR_TABLELINETHICKNESS, DrawDataRefs, DrawData.Table.TableLineThickness);

                // Each header is handled as a pair, use flag first and header type second. Columns
                // and rows each have their own pair of keys.
                DrawData.Table.UseColumn = PropertySetFunc.TransFunc_BoolCheck(ReferenceFileFunc.GRAPHICTABLELISTEDITOR_COLHEADER_CHAR_USED, DrawDataRefs, DrawData.Table.UseColumn);
                // ColHeaderType makes the same enum round trip as DisplayType: ToInteger out, then
                // the helper result cast back to TableHeaderTitleTypes.
                DrawData.Table.ColHeaderType = (TableHeaderTitleTypes)PropertySetFunc.TransFunc_EnumCheck(ReferenceFileFunc.GRAPHICTABLELISTEDITOR_COLHEADER_ISCOLUMNRESOURCETEXT, DrawDataRefs, DrawData.Table.ColHeaderType.ToInteger());

                DrawData.Table.UseRow = PropertySetFunc.TransFunc_BoolCheck(ReferenceFileFunc.GRAPHICTABLELISTEDITOR_ROWHEADER_CHAR_USED, DrawDataRefs, DrawData.Table.UseRow);
                DrawData.Table.RowHeaderType = (TableHeaderTitleTypes)PropertySetFunc.TransFunc_EnumCheck(ReferenceFileFunc.GRAPHICTABLELISTEDITOR_ROWHEADER_ISCOLUMNRESOURCETEXT, DrawDataRefs, DrawData.Table.RowHeaderType.ToInteger());
            }
            else
            {
                // The Init_ calls below can read defaults only once this new TableSetting exists.
                // Every property in this branch starts from the constructor's values, not from
                // loaded data.
                DrawData.Table = new TableSetting();
                DrawData.Table.RowNumber = (int)PropertySetFunc.Init_NumberCheck(ReferenceFileFunc.GRAPHICTABLELISTEDITOR_ROWNUMBER, DrawDataRefs, DrawData.Table.RowNumber);
                DrawData.Table.ColumnNumber = (int)PropertySetFunc.Init_NumberCheck(ReferenceFileFunc.GRAPHICTABLELISTEDITOR_COLUMNNUMBER, DrawDataRefs, DrawData.Table.ColumnNumber);
                // Init_ColorCheck uses the same argument order as TransFunc_ColorCheck. The two
                // branches differ only in the helper family and the object they start from.
                DrawData.Table.TableLineColor = PropertySetFunc.Init_ColorCheck(Pdata, DrawDataRefs, ReferenceFileFunc.GRAPHICTABLELISTEDITOR_TABLELINECOLOR, DrawData.Table.TableLineColor);
                DrawData.Table.TableLineThickness = (int)PropertySetFunc.Init_NumberCheck(ReferenceFileFunc.GRAPHICTABLELISTEDITOR_TABLELINETHICKNESS, DrawDataRefs, DrawData.Table.TableLineThickness);

                DrawData.Table.UseColumn = PropertySetFunc.Init_BoolCheck(ReferenceFileFunc.GRAPHICTABLELISTEDITOR_COLHEADER_CHAR_USED, DrawDataRefs, DrawData.Table.UseColumn);
                DrawData.Table.ColHeaderType = (TableHeaderTitleTypes)PropertySetFunc.Init_EnumCheck(ReferenceFileFunc.GRAPHICTABLELISTEDITOR_COLHEADER_ISCOLUMNRESOURCETEXT, DrawDataRefs, DrawData.Table.ColHeaderType.ToInteger());

                DrawData.Table.UseRow = PropertySetFunc.Init_BoolCheck(ReferenceFileFunc.GRAPHICTABLELISTEDITOR_ROWHEADER_CHAR_USED, DrawDataRefs, DrawData.Table.UseRow);
                DrawData.Table.RowHeaderType = (TableHeaderTitleTypes)PropertySetFunc.Init_EnumCheck(ReferenceFileFunc.GRAPHICTABLELISTEDITOR_ROWHEADER_ISCOLUMNRESOURCETEXT, DrawDataRefs, DrawData.Table.RowHeaderType.ToInteger());
            }

            // At this point both NumberDefault and Table are non-null, because each branch above
            // assigns them, so this call never receives null for either. It runs before the
            // CharDisplay block below, so it sees CharDisplay exactly as loaded. Moving it above
            // the first two blocks would hand it null sub-objects for data that lacked them.
            TableFunc.TransTableRowCol(Pdata, DrawData.NumberDefault, DrawData.Table, DrawData.CharDisplay);

            // Only the list length is tested here, so GraphicLayer and its Background list must
            // already be non-null when the method is called. For example, a loaded editor with two
            // background fills converts only entry 0 and leaves entry 1 as it was. An editor with
            // zero fills gets a new one-element list.
            if(DrawData.GraphicLayer.Background.Count != 0)
            { 
                // The fill helper converts the first FillSetting in place. It receives the object
                // itself plus thirty keys, covering fill type and pattern colours, then image,
                // vector, GIF and part lookups, then base shape, mask and blink groups. All the
                // keys are passed positionally, so their order must match the helper's parameters.
                PropertySetFunc.TransFunc_FillSetting(Pdata, DrawData.GraphicLayer.Background[0], DrawDataRefs,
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
            else
            {
                // The existing empty list is replaced, not appended to, with an HwCommList holding
                // a single default FillSetting. This makes index 0 valid for the Init_FillSetting
                // call that follows.
                DrawData.GraphicLayer.Background = new sydetro.Type.HwCommList<FillSetting>() { new FillSetting() };
                // Init_FillSetting takes exactly the same thirty-key sequence as the TransFunc_
                // call above. A key added to one list needs the matching addition in the other to
                // keep both branches aligned.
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
            // Character display uses the same null test as the other blocks. When present, the
            // loaded CharDisplay is converted in place with twenty-six keys: one for font type,
            // twelve for the vector font group, ten for the bitmap font group and three for the
            // blink group.
            if(DrawData.CharDisplay != null)
            { 
                PropertySetFunc.TransFunc_CharDisplay(Pdata, DrawData.CharDisplay, DrawDataRefs,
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
            else
            {
                // Unlike the other fallbacks, which call a bare constructor, the new CharDisplay
                // is the Display of the object that CoreCharSettingFontType returns for this
                // project. Its starting values therefore come from Pdata before Init_CharDisplay
                // runs on it.
                DrawData.CharDisplay = PropertySetFunc.CoreCharSettingFontType(Pdata, false).Display;
                // Init_CharDisplay receives the same twenty-six keys in the same order as the
                // TransFunc_ call above.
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
            // Figure effects use eight keys, a shadow group of five and a blink group of three. As
            // in the other blocks, an existing object is converted in place rather than replaced.
            if(DrawData.GraphicLayer.FigureEffects != null)
            { 
                PropertySetFunc.TransFunc_CommonEffect(Pdata, DrawData.GraphicLayer.FigureEffects, DrawDataRefs,                                             
                    ReferenceFileFunc.GRAPHICTABLELISTEDITOR_COMMEFFECT_SHADOW_USED,
                    ReferenceFileFunc.GRAPHICTABLELISTEDITOR_COMMEFFECT_SHADOW_GROUPBOX,
                    ReferenceFileFunc.GRAPHICTABLELISTEDITOR_COMMEFFECT_SHADOW_COLOR,
                    ReferenceFileFunc.GRAPHICTABLELISTEDITOR_COMMEFFECT_SHADOW_DISTANCE,
                    ReferenceFileFunc.GRAPHICTABLELISTEDITOR_COMMEFFECT_SHADOW_DIRECT,
                    ReferenceFileFunc.GRAPHICTABLELISTEDITOR_COMMEFFECT_BLINK_GROUPBOX,
                    ReferenceFileFunc.GRAPHICTABLELISTEDITOR_COMMEFFECT_BLINK_USEED,
                    ReferenceFileFunc.GRAPHICTABLELISTEDITOR_COMMEFFECT_BLINK_SPEED);
            }
            else
            {
                // The new CommonEffect is attached to GraphicLayer before Init_CommonEffect runs,
                // so the helper fills the very object the editor holds.
                DrawData.GraphicLayer.FigureEffects = new CommonEffect();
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

            // Common gathers four groups, each handled by a separate helper on the same
            // CommonSetting instance, in this order: authorization, interlock display, script
            // input, script output. These helpers take DrawDataRefs before the object and receive
            // no Pdata, unlike the fill, character and effect helpers.
            if(DrawData.Common != null)
            { 
                // The seven authorization keys, from OBJECTAUTH_GROUPBOX to
                // OBJECTAUTH_NOAUTHWINDOWIDBUTTON, are passed positionally and must stay in the
                // helper's parameter order.
                PropertySetFunc.TransFunc_Security_Auth(DrawDataRefs, DrawData.Common,                     
                    ReferenceFileFunc.GRAPHICTABLELISTEDITOR_OBJECTAUTH_GROUPBOX,
                    ReferenceFileFunc.GRAPHICTABLELISTEDITOR_OBJECTAUTH_RANK,
                    ReferenceFileFunc.GRAPHICTABLELISTEDITOR_OBJECTAUTH_ONLYONECHECK,
                    ReferenceFileFunc.GRAPHICTABLELISTEDITOR_OBJECTAUTH_USESAVEHIDE,
                    ReferenceFileFunc.GRAPHICTABLELISTEDITOR_OBJECTAUTH_USENOAUTHWINDOW,
                    ReferenceFileFunc.GRAPHICTABLELISTEDITOR_OBJECTAUTH_NOAUTHWINDOWID,
                    ReferenceFileFunc.GRAPHICTABLELISTEDITOR_OBJECTAUTH_NOAUTHWINDOWIDBUTTON);
                // Interlock display works on the same Common object the authorization step has
                // just updated. It takes its group key plus the USECONDITION, TRANSTYPE, BITNUMBER
                // and AREANUMBER keys.
                PropertySetFunc.TransFunc_InterLock_Display(DrawDataRefs, DrawData.Common,                     
                    ReferenceFileFunc.GRAPHICTABLELISTEDITOR_INTERLOCK_DISPLAY_GROUPBOX,
                    ReferenceFileFunc.GRAPHICTABLELISTEDITOR_INTERLOCK_DISPLAY_USECONDITION,
                    ReferenceFileFunc.GRAPHICTABLELISTEDITOR_INTERLOCK_DISPLAY_TRANSTYPE,
                    ReferenceFileFunc.GRAPHICTABLELISTEDITOR_INTERLOCK_DISPLAY_BITNUMBER,
                    ReferenceFileFunc.GRAPHICTABLELISTEDITOR_INTERLOCK_DISPLAY_AREANUMBER);
                // Script input and script output each need only a group key and a use key.
                PropertySetFunc.TransFunc_Script_Input(DrawDataRefs, DrawData.Common,                     
                    ReferenceFileFunc.GRAPHICTABLELISTEDITOR_SCRIPT_INPUT_GROUPBOX,
                    ReferenceFileFunc.GRAPHICTABLELISTEDITOR_SCRIPT_INPUT_USE);
                PropertySetFunc.TransFunc_Script_Output(DrawDataRefs, DrawData.Common,                     
                    ReferenceFileFunc.GRAPHICTABLELISTEDITOR_SCRIPT_OUTPUT_GROUPBOX,
                    ReferenceFileFunc.GRAPHICTABLELISTEDITOR_SCRIPT_OUTPUT_USE);
            }
            else
            {
                // All four Init_ calls below write to this one new CommonSetting, so each of them
                // must come after this assignment.
                DrawData.Common = new CommonSetting();
                PropertySetFunc.Init_Security_Auth(DrawDataRefs, DrawData.Common,                     
                    ReferenceFileFunc.GRAPHICTABLELISTEDITOR_OBJECTAUTH_GROUPBOX,
                    ReferenceFileFunc.GRAPHICTABLELISTEDITOR_OBJECTAUTH_RANK,
                    ReferenceFileFunc.GRAPHICTABLELISTEDITOR_OBJECTAUTH_ONLYONECHECK,
                    ReferenceFileFunc.GRAPHICTABLELISTEDITOR_OBJECTAUTH_USESAVEHIDE,
                    ReferenceFileFunc.GRAPHICTABLELISTEDITOR_OBJECTAUTH_USENOAUTHWINDOW,
                    ReferenceFileFunc.GRAPHICTABLELISTEDITOR_OBJECTAUTH_NOAUTHWINDOWID,
                    ReferenceFileFunc.GRAPHICTABLELISTEDITOR_OBJECTAUTH_NOAUTHWINDOWIDBUTTON);
                PropertySetFunc.Init_InterLock_Display(DrawDataRefs, DrawData.Common,                     
                    ReferenceFileFunc.GRAPHICTABLELISTEDITOR_INTERLOCK_DISPLAY_GROUPBOX,
                    ReferenceFileFunc.GRAPHICTABLELISTEDITOR_INTERLOCK_DISPLAY_USECONDITION,
                    ReferenceFileFunc.GRAPHICTABLELISTEDITOR_INTERLOCK_DISPLAY_TRANSTYPE,
                    ReferenceFileFunc.GRAPHICTABLELISTEDITOR_INTERLOCK_DISPLAY_BITNUMBER,
                    ReferenceFileFunc.GRAPHICTABLELISTEDITOR_INTERLOCK_DISPLAY_AREANUMBER);
                PropertySetFunc.Init_Script_Input(DrawDataRefs, DrawData.Common,                     
                    ReferenceFileFunc.GRAPHICTABLELISTEDITOR_SCRIPT_INPUT_GROUPBOX,
                    ReferenceFileFunc.GRAPHICTABLELISTEDITOR_SCRIPT_INPUT_USE);
                PropertySetFunc.Init_Script_Output(DrawDataRefs, DrawData.Common,                     
                    ReferenceFileFunc.GRAPHICTABLELISTEDITOR_SCRIPT_OUTPUT_GROUPBOX,
                    ReferenceFileFunc.GRAPHICTABLELISTEDITOR_SCRIPT_OUTPUT_USE);
            }
            // Keypad settings are the last block. Like the common-setting helpers, the keypad
            // helpers take DrawDataRefs first and receive no Pdata.
            if(DrawData.KeyPadInfo != null)
            { 
                // The thirteen keypad keys run from the keypad group and use flag, through the
                // screen ID pair, the fixed window location group with X and Y position, and the
                // auto cursor group with input sequence, to group use and group number. All of
                // them are passed positionally.
                PropertySetFunc.TransFunc_KeyPadding(DrawDataRefs, DrawData.KeyPadInfo, 
                    ReferenceFileFunc.GRAPHICTABLELISTEDITOR_KEYPAD_GROUPBOX,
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
            else
            {
                // A default KeypadSetting is attached first, so Init_KeyPadding fills the object
                // the editor keeps. Nothing in the method runs after this step.
                DrawData.KeyPadInfo =new KeypadSetting();
                PropertySetFunc.Init_KeyPadding(DrawDataRefs, DrawData.KeyPadInfo,                     
                    ReferenceFileFunc.GRAPHICTABLELISTEDITOR_KEYPAD_GROUPBOX,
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
        }
    }
}
