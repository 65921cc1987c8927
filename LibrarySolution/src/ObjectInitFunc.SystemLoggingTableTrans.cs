/*
 * Fills in or refreshes the drawing settings of a logging-table graphic from DrawDataRefs, a
 * sorted list of reference entries looked up by ReferenceFileFunc key constants.
 * Trans_GraphicSystemLoggingTable handles the object's parts in a fixed order: table design,
 * character display, background fill, shadow effect, then the common authorization, interlock and
 * script settings. For each part it checks whether the sub-object exists. If not, it creates it
 * and passes it to the matching PropertySetFunc Init_ helper; if so, it passes the existing one to
 * the TransFunc_ helper with the same keys. DrawData is a ref parameter, so member writes reach
 * the caller's variable even when its type is a value type.
 */
using System;
using System.Collections.Generic;

using sydetro;
using sydetro.Base;

namespace LibrarySolution
{
    public static partial class ObjectInitFunc
    {
        /// <summary>
        /// 로그 테이블
        /// </summary>
        /// <param name="Pdata"></param>
        /// <param name="DrawDataRefs"></param>
        /// <param name="DrawData"></param>
        public static void Trans_GraphicSystemLoggingTable(ProjectData Pdata, SortedList<string, ReferenceStruct> DrawDataRefs, ref GraphicSystemLoggingTable DrawData)
        {
            // Design
            if (DrawData.TableSetting == null)
            {
                // A null TableSetting marks a table that has never been set up, so this branch
                // builds every design value from scratch. Each value is read by an Init_ helper
                // that gets a key, DrawDataRefs and the freshly constructed setting's current
                // value. Its result is cast back to int or, for SortData and HeaderType, from the
                // integer form to the enum. The else branch only re-reads values through
                // TransFunc_ helpers. It never recomputes column widths, header texts or
                // RowHeight, so those keep what was computed here even if the layout rectangle
                // later changes.
                DrawData.TableSetting = new SystemLogTableSetting();

                // Layout
                var layoutRect = PointFunc.PointTransRect(DrawData.GraphicLayer.Point);
                // One percent of the layout width, computed in floating point because of the 100.0
                // literal; for a 500-wide rectangle the unit is 5. layoutRect is also used for
                // RowHeight, which divides the height by RowNumber. RowNumber must be read from
                // the references first, so those two statements must stay in that order. The int
                // cast truncates: a height of 305 over 10 rows gives 30.
                var columnUnit = (layoutRect.Width / 100.0);

                // Row 크기
                DrawData.TableSetting.RowNumber = (int)PropertySetFunc.Init_NumberCheck(ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_ROWNUMBER, DrawDataRefs, DrawData.TableSetting.RowNumber);
                // Row Height 크기
                DrawData.TableSetting.RowHeight = (int)(layoutRect.Height / DrawData.TableSetting.RowNumber);

                // Sort Data
                DrawData.TableSetting.SortData = (LoggingTrendDisplayOrder)PropertySetFunc.Init_EnumCheck(ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_SORTDATA, DrawDataRefs, DrawData.TableSetting.SortData.ToInteger());

                // 테이블 라인 색
                DrawData.TableSetting.TableLineColor = PropertySetFunc.Init_ColorCheck(Pdata, DrawDataRefs, ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_TABLELINECOLOR, DrawData.TableSetting.TableLineColor);
                // 테이블 라인 굵기
                DrawData.TableSetting.TableLineThickness = (int)  PropertySetFunc.Init_NumberCheck(ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_TABLELINETHICKNESS, DrawDataRefs, DrawData.TableSetting.TableLineThickness);

                // 시간 표시 방법
                if (DrawData.TableSetting.DateTimeDisplay == null)
                {
                    // On a just-created setting this is null unless SystemLogTableSetting's
                    // construction already supplied one; a new instance is made here so the helper
                    // below has an object to write into, since the call does not use any return
                    // value.
                    DrawData.TableSetting.DateTimeDisplay = new DateTimeDisplayInfo();
                    // Receives the DateTimeDisplayInfo together with five reference keys for
                    // date-time type, date type, time type, day flag and zero fill. The same five
                    // keys are passed in the same order to TransFunc_DateTimeDisplayInfo on the
                    // refresh path, so adding or reordering a key means changing both calls.
                    PropertySetFunc.Init_DateTimeDisplayInfo(Pdata, DrawData.TableSetting.DateTimeDisplay, DrawDataRefs,
                        ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_DATETIMETYPE,
                        ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_DISPLAYDATETYPE,
                        ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_DISPLAYTIMETYPE,
                        ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_ISDAY,
                        ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_ISZEROFILL
                    );
                }

                // Header Text
                DrawData.TableSetting.HeaderType = (TableHeaderTitleTypes)PropertySetFunc.Init_EnumCheck(ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_ISCOLUMNRESOURCETEXT, DrawDataRefs, DrawData.TableSetting.HeaderType.ToInteger());

                // Column의 크기
                DrawData.TableSetting.ColumnWidth.Add(columnUnit * 10);
                // The second column takes 30 units. The five widths are 10, 30, 10, 10 and 40
                // units, 100 in total, so together they span the full layout width. With a
                // 500-wide layout they come out as 50, 150, 50, 50 and 200, which add up to 500.
                DrawData.TableSetting.ColumnWidth.Add(columnUnit * 30);
                // The third and fourth columns each take 10 units, the same as the first.
                DrawData.TableSetting.ColumnWidth.Add(columnUnit * 10);
                DrawData.TableSetting.ColumnWidth.Add(columnUnit * 10);
                // The last and widest column takes 40 units. If any percentage here is changed,
                // the others must be adjusted so the total stays at 100; otherwise the columns
                // will be narrower or wider than the layout rectangle.
                DrawData.TableSetting.ColumnWidth.Add(columnUnit * 40);

                // Column의 Header명
                DrawData.TableSetting.ColumnHeaderText.Add(new TableHeaderSetting() { StaticText = sydetro.iasm.Module.GetAppResource("__SYS_0017", "번호") });
                // Headers are appended in the same order as the widths above, so index i in
                // ColumnHeaderText and index i in ColumnWidth describe the same column. The first
                // header sits over the 10-unit column and this one over the 30-unit column. Each
                // header's StaticText comes from GetAppResource, called with a resource key and
                // the Korean text passed alongside it.
                DrawData.TableSetting.ColumnHeaderText.Add(new TableHeaderSetting() { StaticText = sydetro.iasm.Module.GetAppResource("__SYS_0020", "로그시간") });
                // The third and fourth headers go over the two 10-unit columns; inserting a header
                // anywhere but the end would shift every later header onto the wrong width.
                DrawData.TableSetting.ColumnHeaderText.Add(new TableHeaderSetting() { StaticText = sydetro.iasm.Module.GetAppResource("__SYS_0021", "사용자") });
                DrawData.TableSetting.ColumnHeaderText.Add(new TableHeaderSetting() { StaticText = sydetro.iasm.Module.GetAppResource("__SYS_0022", "분류코드") });
                // The fifth header pairs with the 40-unit column. HeaderType, read from the
                // references just before these are built, is a separate setting and is not
                // consulted when the texts are added.
                DrawData.TableSetting.ColumnHeaderText.Add(new TableHeaderSetting() { StaticText = sydetro.iasm.Module.GetAppResource("__SYS_0023", "로그정보") });
            }
            else
            {
                // Row 크기
                DrawData.TableSetting.RowNumber = (int)PropertySetFunc.TransFunc_NumberCheck(ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_ROWNUMBER, DrawDataRefs, DrawData.TableSetting.RowNumber);

                // Sort Data
                DrawData.TableSetting.SortData = (LoggingTrendDisplayOrder)PropertySetFunc.TransFunc_EnumCheck(ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_SORTDATA, DrawDataRefs, DrawData.TableSetting.SortData.ToInteger());

                // 테이블 라인 색
                DrawData.TableSetting.TableLineColor = PropertySetFunc.TransFunc_ColorCheck(Pdata, DrawDataRefs, ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_TABLELINECOLOR, DrawData.TableSetting.TableLineColor);
                // 테이블 라인 굵기
                DrawData.TableSetting.TableLineThickness = (int)PropertySetFunc.TransFunc_NumberCheck(ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_TABLELINETHICKNESS, DrawDataRefs, DrawData.TableSetting.TableLineThickness);

                // 시간 표시 방법
                if (DrawData.TableSetting.DateTimeDisplay != null)
                {
                    // The refresh path only updates an existing DateTimeDisplay. If it is null
                    // here, nothing is created, unlike the creation path, so a setting that
                    // arrives without one leaves this method without one.
                    PropertySetFunc.TransFunc_DateTimeDisplayInfo(Pdata, DrawData.TableSetting.DateTimeDisplay, DrawDataRefs,
                        ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_DATETIMETYPE,
                        ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_DISPLAYDATETYPE,
                        ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_DISPLAYTIMETYPE,
                        ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_ISDAY,
                        ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_ISZEROFILL
                    );
                }

                // Header Text
                DrawData.TableSetting.HeaderType = (TableHeaderTitleTypes)PropertySetFunc.TransFunc_EnumCheck(ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_ISCOLUMNRESOURCETEXT, DrawDataRefs, DrawData.TableSetting.HeaderType.ToInteger());
            }

            // Char
            if (DrawData.CharDisplay == null)
            {
                // A null CharDisplay is first filled with the Display part of the project's core
                // character setting, obtained with false and ModelFontKinds.ALL. The helper below
                // then adjusts that object in place from the reference list.
                DrawData.CharDisplay = PropertySetFunc.CoreCharSettingFontType(Pdata, false, ModelFontKinds.ALL).Display;

                // Receives the base font type key followed by the vector and bitmap font keys. The
                // last three arguments are null here, while the refresh call below passes the
                // CHAR_BLINK group box, use and speed keys in those positions. Blink values are
                // therefore only taken from the reference list when the character display already
                // existed.
                PropertySetFunc.Init_CharDisplay(Pdata, DrawData.CharDisplay, DrawDataRefs,
                    ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_CHAR_BASE_FONTTYPE,
                    ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_CHAR_BASE_VETOR_FONTNAME,
                    ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_CHAR_BASE_VETOR_FONTSIZE,
                    ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_CHAR_BASE_VETOR_FONTHSTRECH,
                    ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_CHAR_BASE_VETOR_FONTFORECOLOR,
                    ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_CHAR_BASE_VETOR_FONTBACKCOLOR,
                    ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_CHAR_BASE_VETOR_HORI,
                    ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_CHAR_BASE_VETOR_VERTI,
                    ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_CHAR_BASE_VETOR_BOLD,
                    ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_CHAR_BASE_VETOR_FONTITALIC,
                    ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_CHAR_BASE_VETOR_STRIKETHOUGHT,
                    ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_CHAR_BASE_VETOR_UNDERLINE,
                    ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_CHAR_BASE_VETOR_MARGIN,
                    ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_CHAR_BASE_BITMAP_FONTNAME,
                    ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_CHAR_BASE_BITMAP_FONTSIZEX,
                    ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_CHAR_BASE_BITMAP_FONTSIZEY,
                    ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_CHAR_BASE_BITMAP_FONTFORECOLOR,
                    ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_CHAR_BASE_BITMAP_FONTBACKCOLOR,
                    ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_CHAR_BASE_BITMAP_HORI,
                    ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_CHAR_BASE_BITMAP_VERTI,
                    ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_CHAR_BASE_BITMAP_SAMLLFONTSIZE,
                    ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_CHAR_BASE_BITMAP_LARGEFONTSIZE,
                    ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_CHAR_BASE_BITMAP_MARGIN,
                    null, null, null
                );
            }
            else
            {
                // Receives the same font-type, vector and bitmap keys as Init_CharDisplay in the
                // same order, plus the three blink keys at the end. The two argument lists are
                // positional, so they must be kept aligned when either is edited.
                PropertySetFunc.TransFunc_CharDisplay(Pdata, DrawData.CharDisplay, DrawDataRefs,
                    ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_CHAR_BASE_FONTTYPE,
                    ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_CHAR_BASE_VETOR_FONTNAME,
                    ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_CHAR_BASE_VETOR_FONTSIZE,
                    ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_CHAR_BASE_VETOR_FONTHSTRECH,
                    ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_CHAR_BASE_VETOR_FONTFORECOLOR,
                    ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_CHAR_BASE_VETOR_FONTBACKCOLOR,
                    ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_CHAR_BASE_VETOR_HORI,
                    ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_CHAR_BASE_VETOR_VERTI,
                    ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_CHAR_BASE_VETOR_BOLD,
                    ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_CHAR_BASE_VETOR_FONTITALIC,
                    ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_CHAR_BASE_VETOR_STRIKETHOUGHT,
                    ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_CHAR_BASE_VETOR_UNDERLINE,
                    ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_CHAR_BASE_VETOR_MARGIN,
                    ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_CHAR_BASE_BITMAP_FONTNAME,
                    ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_CHAR_BASE_BITMAP_FONTSIZEX,
                    ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_CHAR_BASE_BITMAP_FONTSIZEY,
                    ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_CHAR_BASE_BITMAP_FONTFORECOLOR,
                    ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_CHAR_BASE_BITMAP_FONTBACKCOLOR,
                    ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_CHAR_BASE_BITMAP_HORI,
                    ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_CHAR_BASE_BITMAP_VERTI,
                    ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_CHAR_BASE_BITMAP_SAMLLFONTSIZE,
                    ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_CHAR_BASE_BITMAP_LARGEFONTSIZE,
                    ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_CHAR_BASE_BITMAP_MARGIN,
                    ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_CHAR_BLINK_GROUPBOX,
                    ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_CHAR_BLINK_USEED,
                    ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_CHAR_BLINK_SPEED
                );
            }

            // 배경

            if (DrawData.GraphicLayer.Background.Count == 0)
            {
                // An empty Background list is replaced by a new list holding one default
                // FillSetting, so that Background[0] exists for the helper below. Both the
                // creation and refresh paths only ever read index 0.
                DrawData.GraphicLayer.Background = new sydetro.Type.HwCommList<FillSetting>() { new FillSetting() };

                // Receives the first fill and the full group of BACK_FILL keys: fill type, solid,
                // gradient and pattern colors, image sources and stretch modes, base shape, mask
                // and blink. The refresh call passes the identical key list in the identical
                // order.
                PropertySetFunc.Init_FillSetting(Pdata, DrawData.GraphicLayer.Background[0], DrawDataRefs,
                    ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_BACK_FILL_GROUPBOX,
                    ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_BACK_FILL_TYPE,
                    ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_BACK_FILL_SOLIDFILL,
                    ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_BACK_FILL_GRADIENT,
                    ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_BACK_FILL_PATTERN,
                    ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_BACK_FILL_PATTERNFORECOLOR,
                    ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_BACK_FILL_PATTERNBACKCOLOR,
                    ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_BACK_FILL_DEFAULTLIBRARY,
                    ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_BACK_FILL_IMAGEIMAGESTRECH,
                    ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_BACK_FILL_VECTORIMAGESTRECH,
                    ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_BACK_FILL_DEFAULTLIBESTRECH,
                    ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_BACK_FILL_PROJECTFIND,
                    ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_BACK_FILL_FIND,
                    ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_BACK_FILL_VECTOR_PROJECTFIND,
                    ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_BACK_FILL_VECTOR_FIND,
                    ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_BACK_FILL_GIF_PROJECTFIND,
                    ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_BACK_FILL_GIF_FIND,
                    ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_BACK_FILL_GIF_EDIT,
                    ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_BACK_FILL_DEFALUTLIB,
                    ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_BACK_FILL_PART_PROJECTFIND,
                    ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_BACK_FILL_PART_FIND,
                    ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_BACK_FILL_BASESHAPEFRAMECOLOR,
                    ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_BACK_FILL_BASESHAPEFLATECOLOR,
                    ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_BACK_FILL_BASESHAPETYPE,
                    ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_BACK_FILL_MASK_GROUPBOX,
                    ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_BACK_FILL_MASK_TYPE,
                    ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_BACK_FILL_MASK_PATTERN,
                    ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_BACK_FILL_BLINK_GROUPBOX,
                    ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_BACK_FILL_BLINK_USEED,
                    ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_BACK_FILL_BLINK_SPEED
                );
            }
            else
            {
                // Refreshes only the first fill with the same BACK_FILL keys as the creation path.
                // Any further entries in a list that already holds more than one fill are left
                // untouched by this method.
                PropertySetFunc.TransFunc_FillSetting(Pdata, DrawData.GraphicLayer.Background[0], DrawDataRefs,
                    ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_BACK_FILL_GROUPBOX,
                    ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_BACK_FILL_TYPE,
                    ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_BACK_FILL_SOLIDFILL,
                    ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_BACK_FILL_GRADIENT,
                    ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_BACK_FILL_PATTERN,
                    ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_BACK_FILL_PATTERNFORECOLOR,
                    ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_BACK_FILL_PATTERNBACKCOLOR,
                    ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_BACK_FILL_DEFAULTLIBRARY,
                    ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_BACK_FILL_IMAGEIMAGESTRECH,
                    ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_BACK_FILL_VECTORIMAGESTRECH,
                    ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_BACK_FILL_DEFAULTLIBESTRECH,
                    ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_BACK_FILL_PROJECTFIND,
                    ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_BACK_FILL_FIND,
                    ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_BACK_FILL_VECTOR_PROJECTFIND,
                    ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_BACK_FILL_VECTOR_FIND,
                    ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_BACK_FILL_GIF_PROJECTFIND,
                    ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_BACK_FILL_GIF_FIND,
                    ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_BACK_FILL_GIF_EDIT,
                    ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_BACK_FILL_DEFALUTLIB,
                    ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_BACK_FILL_PART_PROJECTFIND,
                    ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_BACK_FILL_PART_FIND,
                    ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_BACK_FILL_BASESHAPEFRAMECOLOR,
                    ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_BACK_FILL_BASESHAPEFLATECOLOR,
                    ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_BACK_FILL_BASESHAPETYPE,
                    ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_BACK_FILL_MASK_GROUPBOX,
                    ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_BACK_FILL_MASK_TYPE,
                    ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_BACK_FILL_MASK_PATTERN,
                    ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_BACK_FILL_BLINK_GROUPBOX,
                    ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_BACK_FILL_BLINK_USEED,
                    ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_BACK_FILL_BLINK_SPEED
                );
            }

            // Shadow
            if (DrawData.GraphicLayer.FigureEffects == null)
            {
                // A null FigureEffects is created before the helper runs, since the call below is
                // handed the object to write into and its return value is not used.
                DrawData.GraphicLayer.FigureEffects = new CommonEffect();

                // Receives the new effect object with the shadow use, group box, color, distance
                // and direction keys, followed by the effect blink group box, use and speed keys.
                PropertySetFunc.Init_CommonEffect(Pdata, DrawData.GraphicLayer.FigureEffects, DrawDataRefs,
                    ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_COMMEFFECT_SHADOW_USED,
                    ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_COMMEFFECT_SHADOW_GROUPBOX,
                    ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_COMMEFFECT_SHADOW_COLOR,
                    ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_COMMEFFECT_SHADOW_DISTANCE,
                    ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_COMMEFFECT_SHADOW_DIRECT,
                    ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_COMMEFFECT_BLINK_GROUPBOX,
                    ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_COMMEFFECT_BLINK_USEED,
                    ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_COMMEFFECT_BLINK_SPEED
                );
            }
            else
            {
                // Existing effects are refreshed with the same shadow and blink keys, in the same
                // order as the creation call, and no new object is created.
                PropertySetFunc.TransFunc_CommonEffect(Pdata, DrawData.GraphicLayer.FigureEffects, DrawDataRefs,
                    ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_COMMEFFECT_SHADOW_USED,
                    ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_COMMEFFECT_SHADOW_GROUPBOX,
                    ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_COMMEFFECT_SHADOW_COLOR,
                    ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_COMMEFFECT_SHADOW_DISTANCE,
                    ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_COMMEFFECT_SHADOW_DIRECT,
                    ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_COMMEFFECT_BLINK_GROUPBOX,
                    ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_COMMEFFECT_BLINK_USEED,
                    ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_COMMEFFECT_BLINK_SPEED
                );
            }

            // Common
            if (DrawData.Common == null)
            {
                // A null Common is created and then passed through four helpers in turn:
                // authorization, interlock display, script input and script output. Each is given
                // DrawDataRefs, the CommonSetting and its own key group, but unlike the earlier
                // helpers they do not receive Pdata.
                DrawData.Common = new CommonSetting();

                // Auth
                PropertySetFunc.Init_Security_Auth(DrawDataRefs, DrawData.Common,
                    ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_OBJECTAUTH_GROUPBOX,
                    ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_OBJECTAUTH_RANK,
                    ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_OBJECTAUTH_ONLYONECHECK,
                    ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_OBJECTAUTH_USESAVEHIDE,
                    ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_OBJECTAUTH_USENOAUTHWINDOW,
                    ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_OBJECTAUTH_NOAUTHWINDOWID,
                    ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_OBJECTAUTH_NOAUTHWINDOWIDBUTTON
                );

                // Interlock
                PropertySetFunc.Init_InterLock_Display(DrawDataRefs, DrawData.Common,
                    ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_INTERLOCK_DISPLAY_GROUPBOX,
                    ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_INTERLOCK_DISPLAY_USECONDITION,
                    ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_INTERLOCK_DISPLAY_TRANSTYPE,
                    ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_INTERLOCK_DISPLAY_BITNUMBER,
                    ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_INTERLOCK_DISPLAY_AREANUMBER
                );

                // Script Input
                PropertySetFunc.Init_Script_Input(DrawDataRefs, DrawData.Common,
                    ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_SCRIPT_INPUT_GROUPBOX,
                    ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_SCRIPT_INPUT_USE
                );

                // Script Output
                PropertySetFunc.Init_Script_Output(DrawDataRefs, DrawData.Common,
                    ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_SCRIPT_OUTPUT_GROUPBOX,
                    ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_SCRIPT_OUTPUT_USE
                );
            }
            else
            {
                // Refresh path for an existing CommonSetting. The TransFunc_ counterparts of the
                // four creation helpers run in the same order with the same keys, starting with
                // the authorization group: rank, single check, save-hide and the no-auth window
                // keys.
                PropertySetFunc.TransFunc_Security_Auth(DrawDataRefs, DrawData.Common,
                    ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_OBJECTAUTH_GROUPBOX,
                    ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_OBJECTAUTH_RANK,
                    ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_OBJECTAUTH_ONLYONECHECK,
                    ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_OBJECTAUTH_USESAVEHIDE,
                    ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_OBJECTAUTH_USENOAUTHWINDOW,
                    ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_OBJECTAUTH_NOAUTHWINDOWID,
                    ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_OBJECTAUTH_NOAUTHWINDOWIDBUTTON
                );

                // Interlock display keys are the group box, use condition, trans type, bit number
                // and area number, matching the creation call one for one.
                PropertySetFunc.TransFunc_InterLock_Display(DrawDataRefs, DrawData.Common,
                    ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_INTERLOCK_DISPLAY_GROUPBOX,
                    ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_INTERLOCK_DISPLAY_USECONDITION,
                    ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_INTERLOCK_DISPLAY_TRANSTYPE,
                    ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_INTERLOCK_DISPLAY_BITNUMBER,
                    ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_INTERLOCK_DISPLAY_AREANUMBER
                );

                // Script input is refreshed with only a group box key and a use key, as on the
                // creation path.
                PropertySetFunc.TransFunc_Script_Input(DrawDataRefs, DrawData.Common,
                    ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_SCRIPT_INPUT_GROUPBOX,
                    ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_SCRIPT_INPUT_USE
                );

                // Script output is refreshed last, also with only a group box key and a use key.
                // This is the final step of the method, which returns nothing and reports its
                // results solely through DrawData.
                PropertySetFunc.TransFunc_Script_Output(DrawDataRefs, DrawData.Common,
                    ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_SCRIPT_OUTPUT_GROUPBOX,
                    ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_SCRIPT_OUTPUT_USE
                );
            }
        }
    }
}
