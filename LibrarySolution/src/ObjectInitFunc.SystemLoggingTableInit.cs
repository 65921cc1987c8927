/*
 * Fills in default display settings for a system log table graphic through the drawData passed by
 * reference. The groups are the graphics layer and its angle, table layout, character display,
 * background fill, figure effects, and the common security, interlock and script settings. Each
 * group is built only when it is still null (or, for the background, empty), so groups that
 * already exist are kept as they are. A new group is created first and then handed to a
 * PropertySetFunc initializer with pdata (where used), the drawDataRefs list and that group's
 * ReferenceFileFunc keys. Table row height and column widths are derived from the area rectangle.
 */
using sydetro;
// ReSharper disable InconsistentNaming

namespace LibrarySolution
{
    /// <summary>
    /// 시스템 로그 테이블 보기(GraphicSystemLoggingTable) 초기화 함수 묶음
    /// </summary>
    public static partial class ObjectInitFunc
    {
        /// <summary>
        /// 시스템 로그(GraphicSystemLoggingTable) 객체를 초기화 한다.
        /// </summary>
        /// <param name="pdata">Pdata</param>
        /// <param name="drawDataRefs">상대참조값</param>
        /// <param name="drawData">시스템 로그 주소 표시 객체</param>
        /// <param name="area">모델시뮬 추가 시에 보여질 영역 크기</param>
        public static void init_GraphicSystemLoggingTable(ProjectData pdata, System.Collections.Generic.SortedList<string, ReferenceStruct> drawDataRefs, ref GraphicSystemLoggingTable drawData, System.Windows.Rect area)
        {
            // GraphicLayer has to exist before anything else, because the angle, background and
            // effects steps below all read its members.
            if (drawData.GraphicLayer == null)
            {
                drawData.GraphicLayer = new GraphicsLayer();
            }
            
            // A layer that already exists but has no angle still gets one here, whether or not the
            // layer was just created above.
            if (drawData.GraphicLayer.Angle == null)
            {
                drawData.GraphicLayer.Angle = new AngleInfo();
            }

            #region Table Display Info 

            // All table layout values, including the column widths and header texts appended
            // below, are set only when TableSetting is missing. An existing TableSetting is left
            // untouched, so a repeat call does not append a second set of columns.
            if (drawData.TableSetting == null)
            {
                // RowNumber is assigned from the reference data before RowHeight because the
                // height is area.Height divided by the row count and cut to an int. For an area
                // 305 high and 10 rows, 305 / 10 = 30.5, which gives a row height of 30.
                drawData.TableSetting = new SystemLogTableSetting();

                // One percent of the area width, so the five column widths below are 10, 30, 10,
                // 10 and 40 percent and add up to the full width. For example, an area 800 wide
                // gives 8 per percent, then widths 80, 240, 80, 80 and 320.
                double tablewidth = area.Width / 100;

                // 행(Row) 개수.
                drawData.TableSetting.RowNumber = (int)PropertySetFunc.Init_NumberCheck(ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_ROWNUMBER, drawDataRefs, drawData.TableSetting.RowNumber);

                // 테이블 행(Row) 높이.     
                drawData.TableSetting.RowHeight = (int)(area.Height / drawData.TableSetting.RowNumber);

                // 트랜드 테이블 정열 기준.
                drawData.TableSetting.SortData = (LoggingTrendDisplayOrder)PropertySetFunc.
                    Init_EnumCheck(ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_SORTDATA, drawDataRefs, drawData.TableSetting.SortData.ToInteger());

                // 테이블 라인 색상.  
                drawData.TableSetting.TableLineColor = PropertySetFunc.
                        Init_ColorCheck(pdata, drawDataRefs, ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_TABLELINECOLOR, drawData.TableSetting.TableLineColor);

                // 테이블 라인 두께.
                drawData.TableSetting.TableLineThickness = (int)PropertySetFunc.
                    Init_NumberCheck(ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_TABLELINETHICKNESS, drawDataRefs, drawData.TableSetting.TableLineThickness);

                // 날짜/시간 표시 무늬
                if (drawData.TableSetting.DateTimeDisplay == null)
                {
                    // DateTimeDisplay is created and initialized only when the fresh TableSetting
                    // does not already carry one. The keys passed afterwards are the date-time
                    // type, date format, time format, day flag and zero-fill keys for this table.
                    drawData.TableSetting.DateTimeDisplay = new DateTimeDisplayInfo();
                    PropertySetFunc.Init_DateTimeDisplayInfo(pdata, drawData.TableSetting.DateTimeDisplay, drawDataRefs,
                        ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_DATETIMETYPE,
                        ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_DISPLAYDATETYPE,
                        ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_DISPLAYTIMETYPE,
                        ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_ISDAY,
                        ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_ISZEROFILL);
                }

                // 컬럼 리스트 텍스트 타입
                drawData.TableSetting.HeaderType = (TableHeaderTitleTypes)PropertySetFunc.
                    Init_EnumCheck(ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_ISCOLUMNRESOURCETEXT, drawDataRefs, drawData.TableSetting.HeaderType.ToInteger());

                // 테이블의 컬럼 넓이
                drawData.TableSetting.ColumnWidth.Add(tablewidth * 10);
                // Widths are appended in column order, so entry i of ColumnWidth stays paired with
                // entry i of ColumnHeaderText. Adding, removing or reordering a column means
                // changing both lists and the percentages together.
                drawData.TableSetting.ColumnWidth.Add(tablewidth * 30);
                drawData.TableSetting.ColumnWidth.Add(tablewidth * 10);
                drawData.TableSetting.ColumnWidth.Add(tablewidth * 10);
                drawData.TableSetting.ColumnWidth.Add(tablewidth * 40);

                // 컬럼 리스트 텍스트
                drawData.TableSetting.ColumnHeaderText.Add(new TableHeaderSetting() { StaticText = sydetro.iasm.Module.GetAppResource("__SYS_0017", "번호", "", "", "") }); //번호
                // The headers follow the same order as the widths, so the widest column, at 40
                // percent, is the last one. Each header's StaticText is the value GetAppResource
                // returns for its resource key and label arguments.
                drawData.TableSetting.ColumnHeaderText.Add(new TableHeaderSetting() { StaticText = sydetro.iasm.Module.GetAppResource("__SYS_0020", "로그시간", "", "", "") }); //로그시간
                drawData.TableSetting.ColumnHeaderText.Add(new TableHeaderSetting() { StaticText = sydetro.iasm.Module.GetAppResource("__SYS_0021", "사용자", "", "", "") }); //사용자
                drawData.TableSetting.ColumnHeaderText.Add(new TableHeaderSetting() { StaticText = sydetro.iasm.Module.GetAppResource("__SYS_0022", "분류코드", "", "", "") }); //분류코드
                drawData.TableSetting.ColumnHeaderText.Add(new TableHeaderSetting() { StaticText = sydetro.iasm.Module.GetAppResource("__SYS_0023", "로그정보", "", "", "") }); //로그정보
            }
            #endregion

            #region Character Diplay Property

            // Character display is built only when absent, so a font setup already on the object
            // survives this call.
            if (drawData.CharDisplay == null)
            {
                // The starting display object comes from CoreCharSettingFontType for pdata with
                // false and ModelFontKinds.ALL. It is then passed to Init_CharDisplay together
                // with the vector font, bitmap font and blink keys for this table.
                drawData.CharDisplay = PropertySetFunc.CoreCharSettingFontType(pdata, false, ModelFontKinds.ALL).Display; 
                PropertySetFunc.Init_CharDisplay(
                    pdata,
                    drawData.CharDisplay,
                    drawDataRefs,

                    // Font and 벡터 폰트 정보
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

                    // Font and 비트맵 폰트 정보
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

                    // Font and 점멸 설정
                    ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_CHAR_BLINK_GROUPBOX,
                    ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_CHAR_BLINK_USEED,
                    ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_CHAR_BLINK_SPEED);
            }
            #endregion

            #region Figure Background        선분배경
            // Figure Background
            if (drawData.GraphicLayer.Background.Count == 0)
            {
                // Background is tested by count rather than for null, and is replaced rather than
                // appended to, leaving a list of exactly one FillSetting. Init_FillSetting below
                // is handed element 0, so this one-element list has to be in place before that
                // call.
                drawData.GraphicLayer.Background = new sydetro.Type.HwCommList<FillSetting>() { new FillSetting() };
                PropertySetFunc.Init_FillSetting(
                    pdata,
                    drawData.GraphicLayer.Background[0],
                    drawDataRefs,
                    // 공통
                    ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_BACK_FILL_GROUPBOX,
                    ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_BACK_FILL_TYPE,

                    // 단색
                    ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_BACK_FILL_SOLIDFILL,

                    // 그레이디션
                    ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_BACK_FILL_GRADIENT,

                    // 패턴
                    ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_BACK_FILL_PATTERN,
                    ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_BACK_FILL_PATTERNFORECOLOR,
                    ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_BACK_FILL_PATTERNBACKCOLOR,

                    // 기본 라이브러리
                    ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_BACK_FILL_DEFAULTLIBRARY,
                    ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_BACK_FILL_IMAGEIMAGESTRECH,
                    ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_BACK_FILL_VECTORIMAGESTRECH,
                    ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_BACK_FILL_DEFAULTLIBESTRECH,
                    ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_BACK_FILL_PROJECTFIND,
                    ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_BACK_FILL_FIND,

                    // 프로젝트 벡터
                    ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_BACK_FILL_VECTOR_PROJECTFIND,
                    ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_BACK_FILL_VECTOR_FIND,

                    // 프로젝트 이미지
                    ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_BACK_FILL_GIF_PROJECTFIND,
                    ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_BACK_FILL_GIF_FIND,
                    ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_BACK_FILL_GIF_EDIT,

                    // 기본 라이브러리 추가
                    ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_BACK_FILL_DEFALUTLIB,

                    // 프로젝트 파츠
                    ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_BACK_FILL_PART_PROJECTFIND,
                    ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_BACK_FILL_PART_FIND,

                    // 기본 도형
                    ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_BACK_FILL_BASESHAPEFRAMECOLOR,
                    ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_BACK_FILL_BASESHAPEFLATECOLOR,
                    ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_BACK_FILL_BASESHAPETYPE,

                    // 도형 마스크
                    ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_BACK_FILL_MASK_GROUPBOX,
                    ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_BACK_FILL_MASK_TYPE,
                    ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_BACK_FILL_MASK_PATTERN,

                    // 배경 점멸
                    ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_BACK_FILL_BLINK_GROUPBOX,
                    ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_BACK_FILL_BLINK_USEED,
                    ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_BACK_FILL_BLINK_SPEED);
            }
            #endregion

            #region Figure Effects   객체(전체) 효과          
            // Effects follow the same pattern as the groups above: a CommonEffect is created only
            // when missing, then passed to Init_CommonEffect with the shadow and blink keys.
            if (drawData.GraphicLayer.FigureEffects == null)
            {
                drawData.GraphicLayer.FigureEffects = new CommonEffect();
                PropertySetFunc.Init_CommonEffect(
                    pdata,
                    drawData.GraphicLayer.FigureEffects,
                    drawDataRefs,

                    // 공통
                    ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_COMMEFFECT_SHADOW_USED,
                    ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_COMMEFFECT_SHADOW_GROUPBOX,

                    // 그림자
                    ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_COMMEFFECT_SHADOW_COLOR,
                    ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_COMMEFFECT_SHADOW_DISTANCE,
                    ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_COMMEFFECT_SHADOW_DIRECT,

                    // Effect 그룹 박스
                    ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_COMMEFFECT_BLINK_GROUPBOX,

                    // 점멸
                    ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_COMMEFFECT_BLINK_USEED,
                    ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_COMMEFFECT_BLINK_SPEED);
            }
            #endregion

            #region Figure Security 공통

            // A single CommonSetting object is shared by the four initializers below. They run in
            // order: object authority, interlock display condition, script input, then script
            // output.
            if (drawData.Common == null)
            {
                drawData.Common = new CommonSetting();

                // Unlike the other initializers in this method, these four calls take no pdata.
                // Each gets only the reference list, the shared CommonSetting and its own keys, so
                // Common must be assigned before the first of them runs.
                PropertySetFunc.Init_Security_Auth(
                    drawDataRefs,
                    drawData.Common,

                    // 권한 설정
                    ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_OBJECTAUTH_GROUPBOX,
                    ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_OBJECTAUTH_RANK,
                    ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_OBJECTAUTH_ONLYONECHECK,
                    ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_OBJECTAUTH_USESAVEHIDE,
                    ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_OBJECTAUTH_USENOAUTHWINDOW,
                    ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_OBJECTAUTH_NOAUTHWINDOWID,
                    ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_OBJECTAUTH_NOAUTHWINDOWIDBUTTON);

                // InterLock 조건 추가
                PropertySetFunc.Init_InterLock_Display(
                    drawDataRefs,
                    drawData.Common,

                    ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_INTERLOCK_DISPLAY_GROUPBOX,
                    ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_INTERLOCK_DISPLAY_USECONDITION,
                    ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_INTERLOCK_DISPLAY_TRANSTYPE,
                    ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_INTERLOCK_DISPLAY_BITNUMBER,
                    ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_INTERLOCK_DISPLAY_AREANUMBER);

                // 인터락스 스크립트 동작 추가
                PropertySetFunc.Init_Script_Input( drawDataRefs, drawData.Common,
                    ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_SCRIPT_INPUT_GROUPBOX, ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_SCRIPT_INPUT_USE);
                // 스크립트 초기화 정보
                PropertySetFunc.Init_Script_Output(drawDataRefs, drawData.Common,
                    ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_SCRIPT_OUTPUT_GROUPBOX, ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_SCRIPT_OUTPUT_USE);
            }

            #endregion
        }
    }
}
