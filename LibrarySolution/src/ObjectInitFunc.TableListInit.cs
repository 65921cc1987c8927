/*
 * Fills in any missing parts of a graphic table list object with default values and leaves parts
 * that already exist untouched. Each section is created only when it is null, or, for the
 * background, when its list is empty: the layer, angle, number format, table grid, background
 * fill, font, effects and common settings. PropertySetFunc helpers then fill each field, given
 * DrawDataRefs and a ReferenceFileFunc key for that field. The layer is created first because the
 * angle, background and effect steps all read through it. TableFunc.TransTableRowCol then receives
 * the number format, table and font, which the earlier blocks set if they were missing. It runs on
 * every call, even when nothing was missing. Changes reach the caller's variable through the ref
 * parameter.
 */
using System.Collections.Generic;
using System.Windows;
using sydetro.Type;

namespace LibrarySolution
{
    /// <summary>
    /// 오브젝트 초기화 모음
    /// </summary>
    public static partial class ObjectInitFunc
    {
        #region "GraphicTableList Version 2013.11"
        /// <summary>
        /// GraphicTableList DataSet을(를) 초기화 합니다.(IDS_OBJ_DATASETINIT)
        /// </summary>
        /// <param name="Pdata">프로젝트 AppClass 정보</param>
        /// <param name="DrawDataRefs">DataType 상수 리스트</param>
        /// <param name="DrawData">원본 객체 정보</param>
        /// <param name="Area">표시 영역</param>
        public static void init_GraphicTableList(ProjectData Pdata, SortedList<string, ReferenceStruct> DrawDataRefs, ref GraphicTableList DrawData, Rect Area)
        {
            //GraphicTableList v2013.11
            //표시 레이어
            if (DrawData.GraphicLayer == null)
                DrawData.GraphicLayer = new GraphicsLayer();

            //회전 정보
            if (DrawData.GraphicLayer.Angle == null)
                DrawData.GraphicLayer.Angle = new AngleInfo();

            //기본 표시 데이터
            if (DrawData.NumberDefault == null)
            {
                // A new NumberExpressionType is built, and each of its fields is replaced by the
                // helper's result for that field's key. Because the object was just created, the
                // current value handed to each helper is the one the constructor left.
                DrawData.NumberDefault = new NumberExpressionType();
                // Enum settings go through the int-based Init_EnumCheck: the field is cast to int
                // for the call and the result is cast back to NumberDisplayType. A C# cast to an
                // enum accepts any int, so whatever the helper returns is stored as is.
                DrawData.NumberDefault.DisplayType = (NumberDisplayType)PropertySetFunc.Init_EnumCheck(ReferenceFileFunc.GRAPHICTABLELIST_DISPLAYTYPE_DISPLAYTYPE, DrawDataRefs, (int)DrawData.NumberDefault.DisplayType);
                // The integer digit count is a uint field, so the number returned by
                // Init_NumberCheck is converted with an explicit cast.
                DrawData.NumberDefault.IntegerNumber = (uint)PropertySetFunc.Init_NumberCheck(ReferenceFileFunc.GRAPHICTABLELIST_DISPLAYTYPE_INTEGERNUMBER, DrawDataRefs, DrawData.NumberDefault.IntegerNumber);
                // Decimal places have their own key, separate from the integer digits, so the two
                // counts are looked up independently.
                DrawData.NumberDefault.DecimalPointNumber = (uint)PropertySetFunc.Init_NumberCheck(ReferenceFileFunc.GRAPHICTABLELIST_DISPLAYTYPE_DECIMALPOINTNUMBER, DrawDataRefs, DrawData.NumberDefault.DecimalPointNumber);
                // Init_BoolCheck fills the ToZeroString flag from its key in the same way, with
                // the constructor's value passed in.
                DrawData.NumberDefault.ToZeroString = PropertySetFunc.Init_BoolCheck(ReferenceFileFunc.GRAPHICTABLELIST_DISPLAYTYPE_TOZEROSTRING, DrawDataRefs, DrawData.NumberDefault.ToZeroString);
            }

            //테이블 정보
            if (DrawData.Table == null)
            {
                // The table grid is built only when Table is null. An existing table keeps its row
                // and column counts, line settings and header choices, even if DrawDataRefs would
                // give other values.
                DrawData.Table = new TableSetting();
                // Row and column counts are cast to int from the helper's result. These are the
                // counts handed to TableFunc.TransTableRowCol at the end of the method.
                DrawData.Table.RowNumber = (int)PropertySetFunc.Init_NumberCheck(ReferenceFileFunc.GRAPHICTABLELIST_ROWNUMBER, DrawDataRefs, DrawData.Table.RowNumber);
                DrawData.Table.ColumnNumber = (int)PropertySetFunc.Init_NumberCheck(ReferenceFileFunc.GRAPHICTABLELIST_COLUMNNUMBER, DrawDataRefs, DrawData.Table.ColumnNumber);
                // The colour lookup differs from the numeric ones: Init_ColorCheck also takes the
                // project data and puts DrawDataRefs before the key.
                DrawData.Table.TableLineColor = PropertySetFunc.Init_ColorCheck(Pdata, DrawDataRefs, ReferenceFileFunc.GRAPHICTABLELIST_TABLELINECOLOR, DrawData.Table.TableLineColor);
                // Line thickness is stored as int, the same as the row and column counts.
                DrawData.Table.TableLineThickness = (int)PropertySetFunc.Init_NumberCheck(ReferenceFileFunc.GRAPHICTABLELIST_TABLELINETHICKNESS, DrawDataRefs, DrawData.Table.TableLineThickness);

                // Column header use and its title type are set as a pair. The header type is an
                // enum and goes through the same int cast round trip as the display type.
                DrawData.Table.UseColumn = PropertySetFunc.Init_BoolCheck(ReferenceFileFunc.GRAPHICTABLELIST_COLHEADER_CHAR_USED, DrawDataRefs, DrawData.Table.UseColumn);
                DrawData.Table.ColHeaderType = (TableHeaderTitleTypes)PropertySetFunc.Init_EnumCheck(ReferenceFileFunc.GRAPHICTABLELIST_COLHEADER_ISCOLUMNRESOURCETEXT, DrawDataRefs, (int)DrawData.Table.ColHeaderType);

                // The row header settings repeat the column header pair using the row keys.
                DrawData.Table.UseRow = PropertySetFunc.Init_BoolCheck(ReferenceFileFunc.GRAPHICTABLELIST_ROWHEADER_CHAR_USED, DrawDataRefs, DrawData.Table.UseRow);
                DrawData.Table.RowHeaderType = (TableHeaderTitleTypes)PropertySetFunc.Init_EnumCheck(ReferenceFileFunc.GRAPHICTABLELIST_ROWHEADER_ISCOLUMNRESOURCETEXT, DrawDataRefs, (int)DrawData.Table.RowHeaderType);
            }

            //표시 배경화면
            if (DrawData.GraphicLayer.Background.Count == 0)
            {
                //표시 배경화면 기본 셋팅 추가.
                DrawData.GraphicLayer.Background = new HwCommList<FillSetting>(null)
                                                   {
                                                       new FillSetting()            
                                                   };
                // The check above reads Background.Count directly, so GraphicLayer.Background must
                // already be a list. When it is empty, the whole list is replaced by a new one
                // holding a single FillSetting, and only that entry at index 0 is filled here. The
                // keys cover fill type, solid, gradient, pattern, image, vector, gif and part
                // sources, base shape, mask and blink. They are positional, so two keys swapped by
                // mistake still compile but land on the wrong settings.
                PropertySetFunc.Init_FillSetting(Pdata, DrawData.GraphicLayer.Background[0], DrawDataRefs,
                                     ReferenceFileFunc.GRAPHICTABLELIST_BACK_FILL_GROUPBOX,
                                     ReferenceFileFunc.GRAPHICTABLELIST_BACK_FILL_TYPE,
                                     ReferenceFileFunc.GRAPHICTABLELIST_BACK_FILL_SOLIDFILL,
                                     ReferenceFileFunc.GRAPHICTABLELIST_BACK_FILL_GRADIENT,
                                     ReferenceFileFunc.GRAPHICTABLELIST_BACK_FILL_PATTERN,
                                     ReferenceFileFunc.GRAPHICTABLELIST_BACK_FILL_PATTERNFORECOLOR,
                                     ReferenceFileFunc.GRAPHICTABLELIST_BACK_FILL_PATTERNBACKCOLOR,
                                     ReferenceFileFunc.GRAPHICTABLELIST_BACK_FILL_DEFAULTLIBRARY,
                                     ReferenceFileFunc.GRAPHICTABLELIST_BACK_FILL_IMAGEIMAGESTRECH,
                                     ReferenceFileFunc.GRAPHICTABLELIST_BACK_FILL_VECTORIMAGESTRECH,
                                     ReferenceFileFunc.GRAPHICTABLELIST_BACK_FILL_DEFAULTLIBESTRECH,
                                     ReferenceFileFunc.GRAPHICTABLELIST_BACK_FILL_PROJECTFIND,
                                     ReferenceFileFunc.GRAPHICTABLELIST_BACK_FILL_FIND,
                                     ReferenceFileFunc.GRAPHICTABLELIST_BACK_FILL_VECTOR_PROJECTFIND,
                                     ReferenceFileFunc.GRAPHICTABLELIST_BACK_FILL_VECTOR_FIND,
                                     ReferenceFileFunc.GRAPHICTABLELIST_BACK_FILL_GIF_PROJECTFIND,
                                     ReferenceFileFunc.GRAPHICTABLELIST_BACK_FILL_GIF_FIND,
                                     ReferenceFileFunc.GRAPHICTABLELIST_BACK_FILL_GIF_EDIT,
                                     ReferenceFileFunc.GRAPHICTABLELIST_BACK_FILL_DEFALUTLIB,
                                     ReferenceFileFunc.GRAPHICTABLELIST_BACK_FILL_PART_PROJECTFIND,
                                     ReferenceFileFunc.GRAPHICTABLELIST_BACK_FILL_PART_FIND,
                                     ReferenceFileFunc.GRAPHICTABLELIST_BACK_FILL_BASESHAPEFRAMECOLOR,
                                     ReferenceFileFunc.GRAPHICTABLELIST_BACK_FILL_BASESHAPEFLATECOLOR,
                                     ReferenceFileFunc.GRAPHICTABLELIST_BACK_FILL_BASESHAPETYPE,
                                     ReferenceFileFunc.GRAPHICTABLELIST_BACK_FILL_MASK_GROUPBOX,
                                     ReferenceFileFunc.GRAPHICTABLELIST_BACK_FILL_MASK_TYPE,
                                     ReferenceFileFunc.GRAPHICTABLELIST_BACK_FILL_MASK_PATTERN,
                                     ReferenceFileFunc.GRAPHICTABLELIST_BACK_FILL_BLINK_GROUPBOX,
                                     ReferenceFileFunc.GRAPHICTABLELIST_BACK_FILL_BLINK_USEED,
                                     ReferenceFileFunc.GRAPHICTABLELIST_BACK_FILL_BLINK_SPEED);
            }



            //글꼴 정보
            if (DrawData.CharDisplay == null)
            {
                // The font starts from the Display part of the project's core character setting,
                // built with false and all font kinds. It is then handed to Init_CharDisplay
                // together with the font keys.
                DrawData.CharDisplay = PropertySetFunc.CoreCharSettingFontType(Pdata, false, ModelFontKinds.ALL).Display;

                // The keys come in groups: font type first, then vector font settings, then bitmap
                // font settings, then blink. As with the fill call they are positional, so a key
                // placed in the wrong slot still compiles.
                PropertySetFunc.Init_CharDisplay(Pdata, DrawData.CharDisplay, DrawDataRefs,
                                      ReferenceFileFunc.GRAPHICTABLELIST_CHAR_BASE_FONTTYPE,

                                      ReferenceFileFunc.GRAPHICTABLELIST_CHAR_BASE_VETOR_FONTNAME,
                                      ReferenceFileFunc.GRAPHICTABLELIST_CHAR_BASE_VETOR_FONTSIZE,
                                      ReferenceFileFunc.GRAPHICTABLELIST_CHAR_BASE_VETOR_FONTHSTRECH,
                                      ReferenceFileFunc.GRAPHICTABLELIST_CHAR_BASE_VETOR_FONTFORECOLOR,
                                      ReferenceFileFunc.GRAPHICTABLELIST_CHAR_BASE_VETOR_FONTBACKCOLOR,
                                      ReferenceFileFunc.GRAPHICTABLELIST_CHAR_BASE_VETOR_HORI,
                                      ReferenceFileFunc.GRAPHICTABLELIST_CHAR_BASE_VETOR_VERTI,
                                      ReferenceFileFunc.GRAPHICTABLELIST_CHAR_BASE_VETOR_BOLD,
                                      ReferenceFileFunc.GRAPHICTABLELIST_CHAR_BASE_VETOR_FONTITALIC,
                                      ReferenceFileFunc.GRAPHICTABLELIST_CHAR_BASE_VETOR_STRIKETHOUGHT,
                                      ReferenceFileFunc.GRAPHICTABLELIST_CHAR_BASE_VETOR_UNDERLINE,
                                      ReferenceFileFunc.GRAPHICTABLELIST_CHAR_BASE_VETOR_MARGIN,
                                      ReferenceFileFunc.GRAPHICTABLELIST_CHAR_BASE_BITMAP_FONTNAME,
                                      ReferenceFileFunc.GRAPHICTABLELIST_CHAR_BASE_BITMAP_FONTSIZEX,
                                      ReferenceFileFunc.GRAPHICTABLELIST_CHAR_BASE_BITMAP_FONTSIZEY,
                                      ReferenceFileFunc.GRAPHICTABLELIST_CHAR_BASE_BITMAP_FONTFORECOLOR,
                                      ReferenceFileFunc.GRAPHICTABLELIST_CHAR_BASE_BITMAP_FONTBACKCOLOR,
                                      ReferenceFileFunc.GRAPHICTABLELIST_CHAR_BASE_BITMAP_HORI,
                                      ReferenceFileFunc.GRAPHICTABLELIST_CHAR_BASE_BITMAP_VERTI,
                                      ReferenceFileFunc.GRAPHICTABLELIST_CHAR_BASE_BITMAP_SAMLLFONTSIZE,
                                      ReferenceFileFunc.GRAPHICTABLELIST_CHAR_BASE_BITMAP_LARGEFONTSIZE,
                                      ReferenceFileFunc.GRAPHICTABLELIST_CHAR_BASE_BITMAP_MARGIN,
                                      ReferenceFileFunc.GRAPHICTABLELIST_CHAR_BLINK_GROUPBOX,
                                      ReferenceFileFunc.GRAPHICTABLELIST_CHAR_BLINK_USEED,
                                      ReferenceFileFunc.GRAPHICTABLELIST_CHAR_BLINK_SPEED);
            }

            //추가 효과
            if (DrawData.GraphicLayer.FigureEffects == null)
            {
                //추가 효과 정보
                DrawData.GraphicLayer.FigureEffects = new CommonEffect();
                // Effects are created and filled only when FigureEffects is null. The shadow keys
                // (use, group, colour, distance, direction) come before the blink keys, in the
                // order the helper takes them.
                PropertySetFunc.Init_CommonEffect(Pdata, DrawData.GraphicLayer.FigureEffects, DrawDataRefs, 
                                      ReferenceFileFunc.GRAPHICTABLELIST_COMMEFFECT_SHADOW_USED,
                                      ReferenceFileFunc.GRAPHICTABLELIST_COMMEFFECT_SHADOW_GROUPBOX,
                                      ReferenceFileFunc.GRAPHICTABLELIST_COMMEFFECT_SHADOW_COLOR,
                                      ReferenceFileFunc.GRAPHICTABLELIST_COMMEFFECT_SHADOW_DISTANCE,
                                      ReferenceFileFunc.GRAPHICTABLELIST_COMMEFFECT_SHADOW_DIRECT,
                                      ReferenceFileFunc.GRAPHICTABLELIST_COMMEFFECT_BLINK_GROUPBOX,
                                      ReferenceFileFunc.GRAPHICTABLELIST_COMMEFFECT_BLINK_USEED,
                                      ReferenceFileFunc.GRAPHICTABLELIST_COMMEFFECT_BLINK_SPEED);
            }

            //공통
            if (DrawData.Common == null)
            {
                // Four helpers fill the new CommonSetting in turn: access rank control, interlock
                // display, script input and script output. Each takes DrawDataRefs first and,
                // unlike the fill, font and effect helpers, needs no project data.
                DrawData.Common = new CommonSetting();

                //권한 표시 제어
                PropertySetFunc.Init_Security_Auth(DrawDataRefs, DrawData.Common, ReferenceFileFunc.GRAPHICTABLELIST_OBJECTAUTH_GROUPBOX, 
                              ReferenceFileFunc.GRAPHICTABLELIST_OBJECTAUTH_RANK,
                              ReferenceFileFunc.GRAPHICTABLELIST_OBJECTAUTH_ONLYONECHECK,
                              ReferenceFileFunc.GRAPHICTABLELIST_OBJECTAUTH_USESAVEHIDE, 
                              ReferenceFileFunc.GRAPHICTABLELIST_OBJECTAUTH_USENOAUTHWINDOW, 
                              ReferenceFileFunc.GRAPHICTABLELIST_OBJECTAUTH_NOAUTHWINDOWID, 
                              ReferenceFileFunc.GRAPHICTABLELIST_OBJECTAUTH_NOAUTHWINDOWIDBUTTON);

                //인터락 표시
                PropertySetFunc.Init_InterLock_Display(DrawDataRefs, DrawData.Common, ReferenceFileFunc.GRAPHICTABLELIST_INTERLOCK_DISPLAY_GROUPBOX, 
                              ReferenceFileFunc.GRAPHICTABLELIST_INTERLOCK_DISPLAY_USECONDITION,
                              ReferenceFileFunc.GRAPHICTABLELIST_INTERLOCK_DISPLAY_TRANSTYPE,
                              ReferenceFileFunc.GRAPHICTABLELIST_INTERLOCK_DISPLAY_BITNUMBER,
                              ReferenceFileFunc.GRAPHICTABLELIST_INTERLOCK_DISPLAY_AREANUMBER);

                //스크립트 입력
                PropertySetFunc.Init_Script_Input(DrawDataRefs, DrawData.Common, ReferenceFileFunc.GRAPHICTABLELIST_SCRIPT_INPUT_GROUPBOX, 
                              ReferenceFileFunc.GRAPHICTABLELIST_SCRIPT_INPUT_USE);

                //스크립트 출력
                PropertySetFunc.Init_Script_Output(DrawDataRefs, DrawData.Common, ReferenceFileFunc.GRAPHICTABLELIST_SCRIPT_OUTPUT_GROUPBOX, 
                              ReferenceFileFunc.GRAPHICTABLELIST_SCRIPT_OUTPUT_USE);
            }


            //테이블 수치 초기화
            TableFunc.TransTableRowCol(Pdata, DrawData.NumberDefault, DrawData.Table, DrawData.CharDisplay);
        }
        #endregion
    }
}
