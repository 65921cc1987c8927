/*
 * Reconciles a graphic alarm explorer's drawing data with a sorted list of reference entries, one
 * section at a time: background fill, table layout, character display, common figure effects and
 * common settings. Every section follows the same pattern. If the section is already present, the
 * matching PropertySetFunc TransFunc_ helper is applied to it with a fixed set of
 * ReferenceFileFunc key constants. If it is missing, a default instance is stored on DrawData
 * first and the Init_ counterpart is applied to it with the same keys. DrawDataRefs goes to every
 * Trans and Init helper. The table section also reads the object's bounds from GraphicLayer.Point
 * to size its default column and its rows.
 */
#region Using Directives

using sydetro;
using sydetro.Type;
using System.Collections;
using System.Collections.Generic;
using System.Windows;

#endregion

namespace LibrarySolution
{
    public static partial class ObjectInitFunc
    {
        /// <summary>그래픽알람익스플로러 초기화 </summary>
        /// <param name="Pdata">프로젝트 레퍼런스</param>
        /// <param name="DrawDataRefs">참조 리스트</param>
        /// <param name="DrawData">그래픽 알람익스플로러</param>
        public static void Trans_GraphicAlarmExplorer(ProjectData Pdata, SortedList<string, ReferenceStruct> DrawDataRefs, ref GraphicAlarmExplorer DrawData)
        {
            #region 배경

            // Only the first entry of the background list is reconciled; any further entries are
            // left untouched. A non-empty list keeps its existing FillSetting object, which is
            // handed to the TransFunc_ helper rather than replaced. The else branch covers only an
            // empty list, because Count is read directly here.
            if (DrawData.GraphicLayer.Background.Count != 0)
            {
                // Each key constant names one fill property: type, solid colour, gradient, pattern
                // colours, image, vector, GIF and part lookups, base shape, mask and blink.
                // Init_FillSetting in the else branch takes the same thirty keys in the same
                // order, so any key that is added, removed or moved here must change there as
                // well, or the two paths will bind different properties.
                PropertySetFunc.TransFunc_FillSetting(Pdata, DrawData.GraphicLayer.Background[0], DrawDataRefs,
                                                           ReferenceFileFunc.GRAPHICALARMEXPLORER_BACK_FILL_GROUPBOX,
                                                           ReferenceFileFunc.GRAPHICALARMEXPLORER_BACK_FILL_TYPE,
                                                           ReferenceFileFunc.GRAPHICALARMEXPLORER_BACK_FILL_SOLIDFILL,
                                                           ReferenceFileFunc.GRAPHICALARMEXPLORER_BACK_FILL_GRADIENT,
                                                           ReferenceFileFunc.GRAPHICALARMEXPLORER_BACK_FILL_PATTERN,
                                                           ReferenceFileFunc.GRAPHICALARMEXPLORER_BACK_FILL_PATTERNFORECOLOR,
                                                           ReferenceFileFunc.GRAPHICALARMEXPLORER_BACK_FILL_PATTERNBACKCOLOR,
                                                           ReferenceFileFunc.GRAPHICALARMEXPLORER_BACK_FILL_DEFAULTLIBRARY,
                                                           ReferenceFileFunc.GRAPHICALARMEXPLORER_BACK_FILL_IMAGEIMAGESTRECH,
                                                           ReferenceFileFunc.GRAPHICALARMEXPLORER_BACK_FILL_VECTORIMAGESTRECH,
                                                           ReferenceFileFunc.GRAPHICALARMEXPLORER_BACK_FILL_DEFAULTLIBESTRECH,
                                                           ReferenceFileFunc.GRAPHICALARMEXPLORER_BACK_FILL_PROJECTFIND,
                                                           ReferenceFileFunc.GRAPHICALARMEXPLORER_BACK_FILL_FIND,
                                                           ReferenceFileFunc.GRAPHICALARMEXPLORER_BACK_FILL_VECTOR_PROJECTFIND,
                                                           ReferenceFileFunc.GRAPHICALARMEXPLORER_BACK_FILL_VECTOR_FIND,
                                                           ReferenceFileFunc.GRAPHICALARMEXPLORER_BACK_FILL_GIF_PROJECTFIND,
                                                           ReferenceFileFunc.GRAPHICALARMEXPLORER_BACK_FILL_GIF_FIND,
                                                           ReferenceFileFunc.GRAPHICALARMEXPLORER_BACK_FILL_GIF_EDIT,
                                                           ReferenceFileFunc.GRAPHICALARMEXPLORER_BACK_FILL_DEFALUTLIB,
                                                           ReferenceFileFunc.GRAPHICALARMEXPLORER_BACK_FILL_PART_PROJECTFIND,
                                                           ReferenceFileFunc.GRAPHICALARMEXPLORER_BACK_FILL_PART_FIND,
                                                           ReferenceFileFunc.GRAPHICALARMEXPLORER_BACK_FILL_BASESHAPEFRAMECOLOR,
                                                           ReferenceFileFunc.GRAPHICALARMEXPLORER_BACK_FILL_BASESHAPEFLATECOLOR,
                                                           ReferenceFileFunc.GRAPHICALARMEXPLORER_BACK_FILL_BASESHAPETYPE,
                                                           ReferenceFileFunc.GRAPHICALARMEXPLORER_BACK_FILL_MASK_GROUPBOX,
                                                           ReferenceFileFunc.GRAPHICALARMEXPLORER_BACK_FILL_MASK_TYPE,
                                                           ReferenceFileFunc.GRAPHICALARMEXPLORER_BACK_FILL_MASK_PATTERN,
                                                           ReferenceFileFunc.GRAPHICALARMEXPLORER_BACK_FILL_BLINK_GROUPBOX,
                                                           ReferenceFileFunc.GRAPHICALARMEXPLORER_BACK_FILL_BLINK_USEED,
                                                           ReferenceFileFunc.GRAPHICALARMEXPLORER_BACK_FILL_BLINK_SPEED);
            }
            else
            {
                // An empty list is replaced by a new list holding one default FillSetting, so that
                // Background[0] in the next call refers to an existing element. The new list is
                // stored on GraphicLayer before the Init call, so the object the helper fills in
                // is the one that stays on the drawing data.
                DrawData.GraphicLayer.Background = new HwCommList<FillSetting>{ new FillSetting() };
                // Takes the same key list as TransFunc_FillSetting above, but starts from the
                // freshly created default FillSetting instead of an existing one.
                PropertySetFunc.Init_FillSetting(Pdata, DrawData.GraphicLayer.Background[0], DrawDataRefs,
                                                                ReferenceFileFunc.GRAPHICALARMEXPLORER_BACK_FILL_GROUPBOX,
                                                                ReferenceFileFunc.GRAPHICALARMEXPLORER_BACK_FILL_TYPE,
                                                                ReferenceFileFunc.GRAPHICALARMEXPLORER_BACK_FILL_SOLIDFILL,
                                                                ReferenceFileFunc.GRAPHICALARMEXPLORER_BACK_FILL_GRADIENT,
                                                                ReferenceFileFunc.GRAPHICALARMEXPLORER_BACK_FILL_PATTERN,
                                                                ReferenceFileFunc.GRAPHICALARMEXPLORER_BACK_FILL_PATTERNFORECOLOR,
                                                                ReferenceFileFunc.GRAPHICALARMEXPLORER_BACK_FILL_PATTERNBACKCOLOR,
                                                                ReferenceFileFunc.GRAPHICALARMEXPLORER_BACK_FILL_DEFAULTLIBRARY,
                                                                ReferenceFileFunc.GRAPHICALARMEXPLORER_BACK_FILL_IMAGEIMAGESTRECH,
                                                                ReferenceFileFunc.GRAPHICALARMEXPLORER_BACK_FILL_VECTORIMAGESTRECH,
                                                                ReferenceFileFunc.GRAPHICALARMEXPLORER_BACK_FILL_DEFAULTLIBESTRECH,
                                                                ReferenceFileFunc.GRAPHICALARMEXPLORER_BACK_FILL_PROJECTFIND,
                                                                ReferenceFileFunc.GRAPHICALARMEXPLORER_BACK_FILL_FIND,
                                                                ReferenceFileFunc.GRAPHICALARMEXPLORER_BACK_FILL_VECTOR_PROJECTFIND,
                                                                ReferenceFileFunc.GRAPHICALARMEXPLORER_BACK_FILL_VECTOR_FIND,
                                                                ReferenceFileFunc.GRAPHICALARMEXPLORER_BACK_FILL_GIF_PROJECTFIND,
                                                                ReferenceFileFunc.GRAPHICALARMEXPLORER_BACK_FILL_GIF_FIND,
                                                                ReferenceFileFunc.GRAPHICALARMEXPLORER_BACK_FILL_GIF_EDIT,
                                                                ReferenceFileFunc.GRAPHICALARMEXPLORER_BACK_FILL_DEFALUTLIB,
                                                                ReferenceFileFunc.GRAPHICALARMEXPLORER_BACK_FILL_PART_PROJECTFIND,
                                                                ReferenceFileFunc.GRAPHICALARMEXPLORER_BACK_FILL_PART_FIND,
                                                                ReferenceFileFunc.GRAPHICALARMEXPLORER_BACK_FILL_BASESHAPEFRAMECOLOR,
                                                                ReferenceFileFunc.GRAPHICALARMEXPLORER_BACK_FILL_BASESHAPEFLATECOLOR,
                                                                ReferenceFileFunc.GRAPHICALARMEXPLORER_BACK_FILL_BASESHAPETYPE,
                                                                ReferenceFileFunc.GRAPHICALARMEXPLORER_BACK_FILL_MASK_GROUPBOX,
                                                                ReferenceFileFunc.GRAPHICALARMEXPLORER_BACK_FILL_MASK_TYPE,
                                                                ReferenceFileFunc.GRAPHICALARMEXPLORER_BACK_FILL_MASK_PATTERN,
                                                                ReferenceFileFunc.GRAPHICALARMEXPLORER_BACK_FILL_BLINK_GROUPBOX,
                                                                ReferenceFileFunc.GRAPHICALARMEXPLORER_BACK_FILL_BLINK_USEED,
                                                                ReferenceFileFunc.GRAPHICALARMEXPLORER_BACK_FILL_BLINK_SPEED);
            }

            #endregion

            // Declared once outside the if/else so that both table branches can share it. Each
            // branch assigns it from GraphicLayer.Point before any read, which satisfies C#
            // definite assignment.
            Rect rect;
            #region 테이블 세팅

            // A present table keeps its current values: each one is passed to a TransFunc_ check
            // together with its key, and the returned value replaces it. A missing table is
            // replaced in the else branch by a new AlarmExplorerTableSetting, and its values go
            // through the Init_ checks instead.
            if (DrawData.Table != null)
            {
                // The object's bounds drive the table layout. Width becomes the width of the
                // default single column, and Height is shared among the rows at the end of this
                // branch.
                rect = PointFunc.PointTransRect(DrawData.GraphicLayer.Point);
                // The current row count is passed in with its key, and the returned number is cast
                // to int. RowNumber must be settled here, before RowHeight is computed at the end
                // of this branch, because that division reads it.
                DrawData.Table.RowNumber = (int)PropertySetFunc.TransFunc_NumberCheck(ReferenceFileFunc.GRAPHICALARMEXPLORER_ROWNUMBER, DrawDataRefs, DrawData.Table.RowNumber);
                // Unlike the number checks, the colour check also receives Pdata. The colour it
                // returns replaces TableLineColor.
                DrawData.Table.TableLineColor = PropertySetFunc.TransFunc_ColorCheck(Pdata, DrawDataRefs, ReferenceFileFunc.GRAPHICALARMEXPLORER_TABLELINECOLOR, DrawData.Table.TableLineColor);
                // Line thickness goes through the same number check and int cast as the row count.
                DrawData.Table.TableLineThickness = (int)PropertySetFunc.TransFunc_NumberCheck(ReferenceFileFunc.GRAPHICALARMEXPLORER_TABLELINETHICKNESS, DrawDataRefs, DrawData.Table.TableLineThickness);

                // HeaderType is turned into an integer with ToInteger for the numeric check, then
                // cast back through int to TableHeaderTitleTypes. This step exists only in the
                // existing-table branch. A new table keeps whatever HeaderType
                // AlarmExplorerTableSetting starts with.
                DrawData.Table.HeaderType = (TableHeaderTitleTypes)(int)PropertySetFunc.TransFunc_NumberCheck(ReferenceFileFunc.GRAPHICALARMEXPLORER_ISCOLUMNRESOURCETEXT, DrawDataRefs, DrawData.Table.HeaderType.ToInteger());

                // An existing table with no column widths gets one column spanning the whole
                // object width and one header entry, so ColumnWidth and ColumnHeaderText each gain
                // exactly one item. ColumnNumber is not assigned in this branch, whereas the
                // new-table branch sets it to 1. A table that already has widths keeps them, even
                // if the bounds have changed.
                if (DrawData.Table.ColumnWidth.Count == 0)
                {
                    // The single column takes the full bounds width. For example, an object 240
                    // wide gets one column 240 wide.
                    DrawData.Table.ColumnWidth.Add(rect.Width);
                    // The header text comes from GetAppResource with the same key and arguments as
                    // in the new-table branch, so both paths give the default column the same
                    // header.
                    DrawData.Table.ColumnHeaderText.Add(new TableHeaderSetting { StaticText = sydetro.iasm.Module.GetAppResource("__SYS_0024", "알람 루트", "", "", "") });
                }
                // The rows share the object height evenly, truncated to whole units. For example,
                // Height 300 and RowNumber 7 give 42.857…, which is stored as 42, so seven rows
                // fill 294 and leave 6 unused. Height 5 with RowNumber 10 gives 0.5, which is
                // stored as 0.
                DrawData.Table.RowHeight = (int)(rect.Height / DrawData.Table.RowNumber);
            }
            else
            {
                // A new table starts from AlarmExplorerTableSetting's own defaults, and each Init_
                // check below receives one of those default values together with its key. The Add
                // calls further down are made directly on the new table's ColumnWidth and
                // ColumnHeaderText, so they depend on those lists already existing after
                // construction.
                DrawData.Table = new AlarmExplorerTableSetting();
                // Uses the same bounds computation as the existing-table branch; it is needed here
                // for the column width and the row height.
                rect = PointFunc.PointTransRect(DrawData.GraphicLayer.Point);
                // Init_NumberCheck receives the row count the constructor set as its value
                // argument, and its result replaces that count. The row count has to be settled
                // before the division at the end of this branch.
                DrawData.Table.RowNumber = (int)PropertySetFunc.Init_NumberCheck(ReferenceFileFunc.GRAPHICALARMEXPLORER_ROWNUMBER, DrawDataRefs, DrawData.Table.RowNumber);
                DrawData.Table.TableLineColor = PropertySetFunc.Init_ColorCheck(Pdata, DrawDataRefs, ReferenceFileFunc.GRAPHICALARMEXPLORER_TABLELINECOLOR, DrawData.Table.TableLineColor);
                DrawData.Table.TableLineThickness = (int)PropertySetFunc.Init_NumberCheck(ReferenceFileFunc.GRAPHICALARMEXPLORER_TABLELINETHICKNESS, DrawDataRefs, DrawData.Table.TableLineThickness);
                // Set explicitly to 1 so that it matches the single width and single header entry
                // added on the next two lines.
                DrawData.Table.ColumnNumber = 1;
                // A new table always has exactly one column, spanning the full bounds width.
                DrawData.Table.ColumnWidth.Add(rect.Width);
                DrawData.Table.ColumnHeaderText.Add(new TableHeaderSetting { StaticText = sydetro.iasm.Module.GetAppResource("__SYS_0024", "알람 루트", "", "", "") });
                // Same formula as in the existing-table branch. For example, Height 200 and
                // RowNumber 8 give RowHeight 25.
                DrawData.Table.RowHeight = (int)(rect.Height / DrawData.Table.RowNumber);
            }

            #endregion

            #region 캐릭터 세팅

            // An existing character display is reconciled through TransFunc_CharDisplay, and the
            // call's result is not assigned. Any change therefore has to be made on the
            // CharDisplay instance that is passed in.
            if (DrawData.CharDisplay != null)
            {
                // The key constants are grouped by the inline TYPE, VECTOR, BITMAP and BLINK
                // markers. The Init call in the else branch takes the same TYPE, VECTOR and BITMAP
                // keys in the same order, so edits to one list must be mirrored in the other.
                PropertySetFunc.TransFunc_CharDisplay(Pdata, DrawData.CharDisplay, DrawDataRefs,
                                                     // TYPE
                                                     ReferenceFileFunc.GRAPHICALARMEXPLORER_CHAR_BASE_FONTTYPE,
                                                     // VECTOR
                                                     ReferenceFileFunc.GRAPHICALARMEXPLORER_CHAR_BASE_VETOR_FONTNAME,
                                                     ReferenceFileFunc.GRAPHICALARMEXPLORER_CHAR_BASE_VETOR_FONTSIZE,
                                                     ReferenceFileFunc.GRAPHICALARMEXPLORER_CHAR_BASE_VETOR_FONTHSTRECH,
                                                     ReferenceFileFunc.GRAPHICALARMEXPLORER_CHAR_BASE_VETOR_FONTFORECOLOR,
                                                     ReferenceFileFunc.GRAPHICALARMEXPLORER_CHAR_BASE_VETOR_FONTBACKCOLOR,
                                                     ReferenceFileFunc.GRAPHICALARMEXPLORER_CHAR_BASE_VETOR_HORI,
                                                     ReferenceFileFunc.GRAPHICALARMEXPLORER_CHAR_BASE_VETOR_VERTI,
                                                     ReferenceFileFunc.GRAPHICALARMEXPLORER_CHAR_BASE_VETOR_BOLD,
                                                     ReferenceFileFunc.GRAPHICALARMEXPLORER_CHAR_BASE_VETOR_FONTITALIC,
                                                     ReferenceFileFunc.GRAPHICALARMEXPLORER_CHAR_BASE_VETOR_STRIKETHOUGHT,
                                                     ReferenceFileFunc.GRAPHICALARMEXPLORER_CHAR_BASE_VETOR_UNDERLINE,
                                                     ReferenceFileFunc.GRAPHICALARMEXPLORER_CHAR_BASE_VETOR_MARGIN,
                                                     // BITMAP
                                                     ReferenceFileFunc.GRAPHICALARMEXPLORER_CHAR_BASE_BITMAP_FONTNAME,
                                                     ReferenceFileFunc.GRAPHICALARMEXPLORER_CHAR_BASE_BITMAP_FONTSIZEX,
                                                     ReferenceFileFunc.GRAPHICALARMEXPLORER_CHAR_BASE_BITMAP_FONTSIZEY,
                                                     ReferenceFileFunc.GRAPHICALARMEXPLORER_CHAR_BASE_BITMAP_FONTFORECOLOR,
                                                     ReferenceFileFunc.GRAPHICALARMEXPLORER_CHAR_BASE_BITMAP_FONTBACKCOLOR,
                                                     ReferenceFileFunc.GRAPHICALARMEXPLORER_CHAR_BASE_BITMAP_HORI,
                                                     ReferenceFileFunc.GRAPHICALARMEXPLORER_CHAR_BASE_BITMAP_VERTI,
                                                     ReferenceFileFunc.GRAPHICALARMEXPLORER_CHAR_BASE_BITMAP_SAMLLFONTSIZE,
                                                     ReferenceFileFunc.GRAPHICALARMEXPLORER_CHAR_BASE_BITMAP_LARGEFONTSIZE,
                                                     ReferenceFileFunc.GRAPHICALARMEXPLORER_CHAR_BASE_BITMAP_MARGIN,
                                                     // BLINK
                                                     ReferenceFileFunc.GRAPHICALARMEXPLORER_CHAR_BLINK_GROUPBOX,
                                                     ReferenceFileFunc.GRAPHICALARMEXPLORER_CHAR_BLINK_USEED,
                                                     ReferenceFileFunc.GRAPHICALARMEXPLORER_CHAR_BLINK_SPEED);
            }
            else
            {
                // A missing display is taken from the Display member of the object returned by
                // CoreCharSettingFontType, called with false and ModelFontKinds.ALL. Only that
                // Display member is kept on DrawData.
                DrawData.CharDisplay = PropertySetFunc.CoreCharSettingFontType(Pdata, false, ModelFontKinds.ALL).Display;
                // Unlike the existing-display branch, the three BLINK arguments are passed as
                // null, so no blink keys are supplied for a newly created display. The other keys
                // match the TransFunc_CharDisplay call one for one.
                PropertySetFunc.Init_CharDisplay(Pdata, DrawData.CharDisplay, DrawDataRefs,
                                                  // TYPE
                                                  ReferenceFileFunc.GRAPHICALARMEXPLORER_CHAR_BASE_FONTTYPE,
                                                  // VECTOR
                                                  ReferenceFileFunc.GRAPHICALARMEXPLORER_CHAR_BASE_VETOR_FONTNAME,
                                                  ReferenceFileFunc.GRAPHICALARMEXPLORER_CHAR_BASE_VETOR_FONTSIZE,
                                                  ReferenceFileFunc.GRAPHICALARMEXPLORER_CHAR_BASE_VETOR_FONTHSTRECH,
                                                  ReferenceFileFunc.GRAPHICALARMEXPLORER_CHAR_BASE_VETOR_FONTFORECOLOR,
                                                  ReferenceFileFunc.GRAPHICALARMEXPLORER_CHAR_BASE_VETOR_FONTBACKCOLOR,
                                                  ReferenceFileFunc.GRAPHICALARMEXPLORER_CHAR_BASE_VETOR_HORI,
                                                  ReferenceFileFunc.GRAPHICALARMEXPLORER_CHAR_BASE_VETOR_VERTI,
                                                  ReferenceFileFunc.GRAPHICALARMEXPLORER_CHAR_BASE_VETOR_BOLD,
                                                  ReferenceFileFunc.GRAPHICALARMEXPLORER_CHAR_BASE_VETOR_FONTITALIC,
                                                  ReferenceFileFunc.GRAPHICALARMEXPLORER_CHAR_BASE_VETOR_STRIKETHOUGHT,
                                                  ReferenceFileFunc.GRAPHICALARMEXPLORER_CHAR_BASE_VETOR_UNDERLINE,
                                                  ReferenceFileFunc.GRAPHICALARMEXPLORER_CHAR_BASE_VETOR_MARGIN,
                                                  // BITMAP
                                                  ReferenceFileFunc.GRAPHICALARMEXPLORER_CHAR_BASE_BITMAP_FONTNAME,
                                                  ReferenceFileFunc.GRAPHICALARMEXPLORER_CHAR_BASE_BITMAP_FONTSIZEX,
                                                  ReferenceFileFunc.GRAPHICALARMEXPLORER_CHAR_BASE_BITMAP_FONTSIZEY,
                                                  ReferenceFileFunc.GRAPHICALARMEXPLORER_CHAR_BASE_BITMAP_FONTFORECOLOR,
                                                  ReferenceFileFunc.GRAPHICALARMEXPLORER_CHAR_BASE_BITMAP_FONTBACKCOLOR,
                                                  ReferenceFileFunc.GRAPHICALARMEXPLORER_CHAR_BASE_BITMAP_HORI,
                                                  ReferenceFileFunc.GRAPHICALARMEXPLORER_CHAR_BASE_BITMAP_VERTI,
                                                  ReferenceFileFunc.GRAPHICALARMEXPLORER_CHAR_BASE_BITMAP_SAMLLFONTSIZE,
                                                  ReferenceFileFunc.GRAPHICALARMEXPLORER_CHAR_BASE_BITMAP_LARGEFONTSIZE,
                                                  ReferenceFileFunc.GRAPHICALARMEXPLORER_CHAR_BASE_BITMAP_MARGIN,
                                                    // BLINK
                                                  null, null, null);
            }

            #endregion

            #region 공통 애니메이션

            // Common figure effects follow the same rule. An existing CommonEffect on GraphicLayer
            // goes to TransFunc_CommonEffect, and otherwise a new one is created and initialised.
            if (DrawData.GraphicLayer.FigureEffects != null)
            {
                // The five shadow keys come before the three blink keys. Within the shadow group
                // the USED key precedes GROUPBOX, while in the blink group GROUPBOX comes first.
                // Init_CommonEffect in the else branch uses the same eight keys in the same order.
                PropertySetFunc.TransFunc_CommonEffect(Pdata, DrawData.GraphicLayer.FigureEffects, DrawDataRefs,
                                                        ReferenceFileFunc.GRAPHICALARMEXPLORER_COMMEFFECT_SHADOW_USED,
                                                        ReferenceFileFunc.GRAPHICALARMEXPLORER_COMMEFFECT_SHADOW_GROUPBOX,
                                                        ReferenceFileFunc.GRAPHICALARMEXPLORER_COMMEFFECT_SHADOW_COLOR,
                                                        ReferenceFileFunc.GRAPHICALARMEXPLORER_COMMEFFECT_SHADOW_DISTANCE,
                                                        ReferenceFileFunc.GRAPHICALARMEXPLORER_COMMEFFECT_SHADOW_DIRECT,
                                                        ReferenceFileFunc.GRAPHICALARMEXPLORER_COMMEFFECT_BLINK_GROUPBOX,
                                                        ReferenceFileFunc.GRAPHICALARMEXPLORER_COMMEFFECT_BLINK_USEED,
                                                        ReferenceFileFunc.GRAPHICALARMEXPLORER_COMMEFFECT_BLINK_SPEED);
            }
            else
            {
                // The new CommonEffect is assigned to GraphicLayer before the Init call, so the
                // instance the helper fills in is the one left on the drawing data.
                DrawData.GraphicLayer.FigureEffects = new CommonEffect();
                PropertySetFunc.Init_CommonEffect(Pdata, DrawData.GraphicLayer.FigureEffects, DrawDataRefs,
                                                        ReferenceFileFunc.GRAPHICALARMEXPLORER_COMMEFFECT_SHADOW_USED,
                                                        ReferenceFileFunc.GRAPHICALARMEXPLORER_COMMEFFECT_SHADOW_GROUPBOX,
                                                        ReferenceFileFunc.GRAPHICALARMEXPLORER_COMMEFFECT_SHADOW_COLOR,
                                                        ReferenceFileFunc.GRAPHICALARMEXPLORER_COMMEFFECT_SHADOW_DISTANCE,
                                                        ReferenceFileFunc.GRAPHICALARMEXPLORER_COMMEFFECT_SHADOW_DIRECT,
                                                        ReferenceFileFunc.GRAPHICALARMEXPLORER_COMMEFFECT_BLINK_GROUPBOX,
                                                        ReferenceFileFunc.GRAPHICALARMEXPLORER_COMMEFFECT_BLINK_USEED,
                                                        ReferenceFileFunc.GRAPHICALARMEXPLORER_COMMEFFECT_BLINK_SPEED);
            }

            #endregion

            #region 공통속성

            // The common-settings helpers take only DrawDataRefs and the CommonSetting, with no
            // Pdata. Both branches make six calls in the same order: object authority, click
            // option, display interlock, control interlock, script input and script output. Each
            // call is given the same CommonSetting instance.
            if (DrawData.Common != null)
            {
                // 보안
                PropertySetFunc.TransFunc_Security_Auth(DrawDataRefs, DrawData.Common,
                                                          ReferenceFileFunc.GRAPHICALARMEXPLORER_OBJECTAUTH_GROUPBOX,
                                                          ReferenceFileFunc.GRAPHICALARMEXPLORER_OBJECTAUTH_RANK,
                                                          ReferenceFileFunc.GRAPHICALARMEXPLORER_OBJECTAUTH_ONLYONECHECK,
                                                          ReferenceFileFunc.GRAPHICALARMEXPLORER_OBJECTAUTH_USESAVEHIDE,
                                                          ReferenceFileFunc.GRAPHICALARMEXPLORER_OBJECTAUTH_USENOAUTHWINDOW,
                                                          ReferenceFileFunc.GRAPHICALARMEXPLORER_OBJECTAUTH_NOAUTHWINDOWID,
                                                          ReferenceFileFunc.GRAPHICALARMEXPLORER_OBJECTAUTH_NOAUTHWINDOWIDBUTTON);

                // Click options get their own call with their own key set, separate from the
                // authority keys above, even though both calls receive the same CommonSetting.
                PropertySetFunc.TransFunc_Security_ClickOption(DrawDataRefs, DrawData.Common,
                                                               ReferenceFileFunc.GRAPHICALARMEXPLORER_CLICKOPTIONGROUPBOX,
                                                               ReferenceFileFunc.GRAPHICALARMEXPLORER_CLICKOPTION_USEMINCLICKTIME,
                                                               ReferenceFileFunc.GRAPHICALARMEXPLORER_CLICKOPTION_MINCLICKTIME,
                                                               ReferenceFileFunc.GRAPHICALARMEXPLORER_CLICKOPTION_CONFIRMWINDOW,
                                                               ReferenceFileFunc.GRAPHICALARMEXPLORER_CLICKOPTION_CONFIRMWINDOWAUTOHIDE);

                // 인터락 디스플레이 조건
                PropertySetFunc.TransFunc_InterLock_Display(DrawDataRefs, DrawData.Common,
                                                 ReferenceFileFunc.GRAPHICALARMEXPLORER_INTERLOCK_DISPLAY_GROUPBOX,
                                                 ReferenceFileFunc.GRAPHICALARMEXPLORER_INTERLOCK_DISPLAY_USECONDITION,
                                                 ReferenceFileFunc.GRAPHICALARMEXPLORER_INTERLOCK_DISPLAY_TRANSTYPE,
                                                 ReferenceFileFunc.GRAPHICALARMEXPLORER_INTERLOCK_DISPLAY_BITNUMBER,
                                                 ReferenceFileFunc.GRAPHICALARMEXPLORER_INTERLOCK_DISPLAY_AREANUMBER);

                // 인터락 컨트롤 조건
                PropertySetFunc.TransFunc_InterLock_Control(DrawDataRefs, DrawData.Common,
                                                 ReferenceFileFunc.GRAPHICALARMEXPLORER_INTERLOCK_CONTROL_GROUPBOX,
                                                 ReferenceFileFunc.GRAPHICALARMEXPLORER_INTERLOCK_CONTROL_USECONDITION,
                                                 ReferenceFileFunc.GRAPHICALARMEXPLORER_INTERLOCK_CONTROL_TRANSTYPE,
                                                 ReferenceFileFunc.GRAPHICALARMEXPLORER_INTERLOCK_CONTROL_BITNUMBER,
                                                 ReferenceFileFunc.GRAPHICALARMEXPLORER_INTERLOCK_CONTROL_AREANUMBER);

                // 스크립트 인풋
                PropertySetFunc.TransFunc_Script_Input(DrawDataRefs, DrawData.Common,
                                                      ReferenceFileFunc.GRAPHICALARMEXPLORER_SCRIPT_INPUT_GROUPBOX,
                                                      ReferenceFileFunc.GRAPHICALARMEXPLORER_SCRIPT_INPUT_USE);

                // 스크립트 아웃풋
                PropertySetFunc.TransFunc_Script_Output(DrawDataRefs, DrawData.Common,
                                                        ReferenceFileFunc.GRAPHICALARMEXPLORER_SCRIPT_OUTPUT_GROUPBOX,
                                                        ReferenceFileFunc.GRAPHICALARMEXPLORER_SCRIPT_OUTPUT_USE);
            }
            else
            {
                // A new CommonSetting is stored on DrawData before the six Init_ calls, so all of
                // them work on the instance that stays on the object.
                DrawData.Common = new CommonSetting();
                // Takes the same seven authority keys as the TransFunc_Security_Auth call in the
                // existing-settings branch, in the same order.
                PropertySetFunc.Init_Security_Auth(DrawDataRefs, DrawData.Common,
                                                    ReferenceFileFunc.GRAPHICALARMEXPLORER_OBJECTAUTH_GROUPBOX,
                                                    ReferenceFileFunc.GRAPHICALARMEXPLORER_OBJECTAUTH_RANK,
                                                    ReferenceFileFunc.GRAPHICALARMEXPLORER_OBJECTAUTH_ONLYONECHECK,
                                                    ReferenceFileFunc.GRAPHICALARMEXPLORER_OBJECTAUTH_USESAVEHIDE,
                                                    ReferenceFileFunc.GRAPHICALARMEXPLORER_OBJECTAUTH_USENOAUTHWINDOW,
                                                    ReferenceFileFunc.GRAPHICALARMEXPLORER_OBJECTAUTH_NOAUTHWINDOWID,
                                                    ReferenceFileFunc.GRAPHICALARMEXPLORER_OBJECTAUTH_NOAUTHWINDOWIDBUTTON);

                // Uses the same five click-option keys as the existing-settings branch, in the
                // same order.
                PropertySetFunc.Init_Security_ClickOption(DrawDataRefs, DrawData.Common,
                                                           ReferenceFileFunc.GRAPHICALARMEXPLORER_CLICKOPTIONGROUPBOX,
                                                           ReferenceFileFunc.GRAPHICALARMEXPLORER_CLICKOPTION_USEMINCLICKTIME,
                                                           ReferenceFileFunc.GRAPHICALARMEXPLORER_CLICKOPTION_MINCLICKTIME,
                                                           ReferenceFileFunc.GRAPHICALARMEXPLORER_CLICKOPTION_CONFIRMWINDOW,
                                                           ReferenceFileFunc.GRAPHICALARMEXPLORER_CLICKOPTION_CONFIRMWINDOWAUTOHIDE);

                // 인터락 디스플레이 조건
                PropertySetFunc.Init_InterLock_Display(DrawDataRefs, DrawData.Common,
                                                 ReferenceFileFunc.GRAPHICALARMEXPLORER_INTERLOCK_DISPLAY_GROUPBOX,
                                                 ReferenceFileFunc.GRAPHICALARMEXPLORER_INTERLOCK_DISPLAY_USECONDITION,
                                                 ReferenceFileFunc.GRAPHICALARMEXPLORER_INTERLOCK_DISPLAY_TRANSTYPE,
                                                 ReferenceFileFunc.GRAPHICALARMEXPLORER_INTERLOCK_DISPLAY_BITNUMBER,
                                                 ReferenceFileFunc.GRAPHICALARMEXPLORER_INTERLOCK_DISPLAY_AREANUMBER);

                // 인터락 컨트롤 조건
                PropertySetFunc.Init_InterLock_Control(DrawDataRefs, DrawData.Common,
                                                ReferenceFileFunc.GRAPHICALARMEXPLORER_INTERLOCK_CONTROL_GROUPBOX,
                                                ReferenceFileFunc.GRAPHICALARMEXPLORER_INTERLOCK_CONTROL_USECONDITION,
                                                ReferenceFileFunc.GRAPHICALARMEXPLORER_INTERLOCK_CONTROL_TRANSTYPE,
                                                ReferenceFileFunc.GRAPHICALARMEXPLORER_INTERLOCK_CONTROL_BITNUMBER,
                                                ReferenceFileFunc.GRAPHICALARMEXPLORER_INTERLOCK_CONTROL_AREANUMBER);

                // 스크립트 인풋
                PropertySetFunc.Init_Script_Input(DrawDataRefs, DrawData.Common,
                                                      ReferenceFileFunc.GRAPHICALARMEXPLORER_SCRIPT_INPUT_GROUPBOX,
                                                      ReferenceFileFunc.GRAPHICALARMEXPLORER_SCRIPT_INPUT_USE);

                // 스크립트 아웃풋
                PropertySetFunc.Init_Script_Output(DrawDataRefs, DrawData.Common,
                                                        ReferenceFileFunc.GRAPHICALARMEXPLORER_SCRIPT_OUTPUT_GROUPBOX,
                                                        ReferenceFileFunc.GRAPHICALARMEXPLORER_SCRIPT_OUTPUT_USE);
            }

            #endregion
        }
    }
}
