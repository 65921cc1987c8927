/*
 * Fills in whatever parts of a digital clock drawing object are still missing, leaving parts that
 * already exist as they are. The graphics layer is created first because the angle, background,
 * character, outline and effect parts all hang off it. Each missing part is created empty and then
 * passed, with the project data, the reference list and that part's own set of ReferenceFileFunc
 * constants, to the matching PropertySetFunc initializer. Since every step is guarded by a null or
 * empty check, a second call on the same object changes nothing already set up. The angle part is
 * only created and is not passed to any initializer.
 */
using sydetro.Type;
using System.Collections.Generic;

namespace LibrarySolution{
    /// <summary>
    /// 사용객체 초기화 클래스
    /// </summary>
    public static partial class ObjectInitFunc
    {
        ///<summary>
        ///<para>목    적: GraphicDigitalClock 객체 초기화 코드</para>
        ///</summary>
        public static void init_GraphicDigitalClock(ProjectData Pdata, SortedList<string, ReferenceStruct> DrawDataRefs, ref GraphicDigitalClock DrawData)
        {
            #region GraphicsLayer 초기화
            //GraphicsLayer 초기화
            if(DrawData.GraphicLayer == null) DrawData.GraphicLayer = new GraphicsLayer();
            
            //Angle 초기화
            if(DrawData.GraphicLayer.Angle == null) DrawData.GraphicLayer.Angle = new AngleInfo();

            //날짜시간에 대한 객체 초기화
            if (DrawData.DateTimeDisplay == null)
            {
                // The date and time settings are created only when absent, so an object that
                // already carries display settings keeps them and the initializer below is skipped
                // for it.
                DrawData.DateTimeDisplay = new DateTimeDisplayInfo();
                // The initializer gets the new settings object together with the reference list
                // and five clock-specific constants, covering date/time type, date display type,
                // time display type, the day flag and zero fill. The date and time settings are
                // set up before the background, character and outline parts.
                PropertySetFunc.Init_DateTimeDisplayInfo(
                    Pdata, DrawData.DateTimeDisplay, DrawDataRefs,
                    ReferenceFileFunc.GRAPHICDIGITALCLOCK_DATETIMETYPE,
                    ReferenceFileFunc.GRAPHICDIGITALCLOCK_DISPLAYDATETYPE,
                    ReferenceFileFunc.GRAPHICDIGITALCLOCK_DISPLAYTIMETYPE,
                    ReferenceFileFunc.GRAPHICDIGITALCLOCK_ISDAY,
                    ReferenceFileFunc.GRAPHICDIGITALCLOCK_ISZEROFILL);
            }

            //Background 초기화
            if (DrawData.GraphicLayer.Background.Count == 0)
            {
                // This block runs only when the layer has no background entries, so existing fill
                // settings are left alone. The list is replaced by one that holds a single new
                // FillSetting, and only that entry at index 0 is initialized below.
                DrawData.GraphicLayer.Background = new HwCommList<FillSetting>(){
                    new FillSetting()
                };
                // Fill setup gets index 0 of the new list together with the clock's background
                // constants. These are grouped as fill type and colour, image/vector/GIF library
                // lookups, built-in library and part library options, base shape colours and type,
                // mask and blink. The trailing comments give what each constant is for. Any
                // further background entries would have to be set up separately.
                PropertySetFunc.Init_FillSetting(
                Pdata,DrawData.GraphicLayer.Background[0],DrawDataRefs,
                ReferenceFileFunc.GRAPHICDIGITALCLOCK_BACK_FILL_GROUPBOX,                                   //그룹
                ReferenceFileFunc.GRAPHICDIGITALCLOCK_BACK_FILL_TYPE,                                       //종류
                ReferenceFileFunc.GRAPHICDIGITALCLOCK_BACK_FILL_SOLIDFILL,                                  //단색
                ReferenceFileFunc.GRAPHICDIGITALCLOCK_BACK_FILL_GRADIENT,                                   //그라데이션
                ReferenceFileFunc.GRAPHICDIGITALCLOCK_BACK_FILL_PATTERN,                                    //패턴
                ReferenceFileFunc.GRAPHICDIGITALCLOCK_BACK_FILL_PATTERNFORECOLOR,                           //패턴 전경색  
                ReferenceFileFunc.GRAPHICDIGITALCLOCK_BACK_FILL_PATTERNBACKCOLOR,                           //패턴 배경색
                ReferenceFileFunc.GRAPHICDIGITALCLOCK_BACK_FILL_DEFAULTLIBRARY,                             //내장 라이브러리 사용
                ReferenceFileFunc.GRAPHICDIGITALCLOCK_BACK_FILL_IMAGEIMAGESTRECH,                           //라이브러리(이미지) : 늘림

                ReferenceFileFunc.GRAPHICDIGITALCLOCK_BACK_FILL_VECTORIMAGESTRECH,                          //라이브러리(Vector Image) : 늘림
                ReferenceFileFunc.GRAPHICDIGITALCLOCK_BACK_FILL_DEFAULTLIBESTRECH,                          //내정 라이브러리 늘림


                ReferenceFileFunc.GRAPHICDIGITALCLOCK_BACK_FILL_IMAGE_PROJECTFIND,                          //라이브러리(이미지) :프로젝트 라이브러리 찾기
                ReferenceFileFunc.GRAPHICDIGITALCLOCK_BACK_FILL_IMAGE_FIND,                                 //라이브러리 찾기
                ReferenceFileFunc.GRAPHICDIGITALCLOCK_BACK_FILL_VECTOR_PROJECTFIND,                         //라이브러리(Vector Image) :프로젝트 라이브러리 찾기
                ReferenceFileFunc.GRAPHICDIGITALCLOCK_BACK_FILL_VECTOR_FIND,                                //VECTOR라리브러리 찾기 버튼
                ReferenceFileFunc.GRAPHICDIGITALCLOCK_BACK_FILL_GIF_PROJECTFIND,                            //라이브러리(Gif) : 프로젝트 라이브러리 찾기
                ReferenceFileFunc.GRAPHICDIGITALCLOCK_BACK_FILL_GIF_FIND,                                   //라이브러리(Gif) : 라이브러리 찾기 버튼
                ReferenceFileFunc.GRAPHICDIGITALCLOCK_BACK_FILL_GIF_EDIT,                                   //라이브러리(Gif) : 편집

                ReferenceFileFunc.GRAPHICDIGITALCLOCK_BACK_FILL_DEFALUTLIB,                                 //내장라이브러리
                ReferenceFileFunc.GRAPHICDIGITALCLOCK_BACK_FILL_PART_PROJECTFIND,                           //부품라이브러리(Blue)
                ReferenceFileFunc.GRAPHICDIGITALCLOCK_BACK_FILL_PART_FIND,                                  //부품라이브러리
                ReferenceFileFunc.GRAPHICDIGITALCLOCK_BACK_FILL_BASESHAPEFRAMECOLOR,                        //기본이미지 wait_Frame면적색
                ReferenceFileFunc.GRAPHICDIGITALCLOCK_BACK_FILL_BASESHAPEFLATECOLOR,                        //기본이미지 Flate면적색
                ReferenceFileFunc.GRAPHICDIGITALCLOCK_BACK_FILL_BASESHAPETYPE,                              //기본이미지 기본이미지 형태

                ReferenceFileFunc.GRAPHICDIGITALCLOCK_BACK_FILL_MASK_GROUPBOX,                              //마스크 그룹 박스
                ReferenceFileFunc.GRAPHICDIGITALCLOCK_BACK_FILL_MASK_TYPE,                                  //마스크 형태
                ReferenceFileFunc.GRAPHICDIGITALCLOCK_BACK_FILL_MASK_PATTERN,                               //마스크 패턴

                ReferenceFileFunc.GRAPHICDIGITALCLOCK_BACK_FILL_BLINK_GROUPBOX,                             //Blink 그룹 박스
                ReferenceFileFunc.GRAPHICDIGITALCLOCK_BACK_FILL_BLINK_USEED,                                //Blink시 사용
                ReferenceFileFunc.GRAPHICDIGITALCLOCK_BACK_FILL_BLINK_SPEED                                 //Blink 속도
                );
            }

            //Char 초기화
            if(DrawData.GraphicLayer.Char.Count == 0)
            {
                // The single character entry does not start as a bare new object. It comes from
                // CoreCharSettingFontType, called with Pdata and false, and so it already carries
                // whatever font type that helper picks before the reference-driven setup runs.
                DrawData.GraphicLayer.Char = new HwCommList<CharSetting>(){
                    PropertySetFunc.CoreCharSettingFontType(Pdata,false)
                };
                // The character entry is marked as in use before Init_CharSetting is called, so
                // that call gets an entry whose UseChar flag is already on.
                DrawData.GraphicLayer.Char[0].UseChar = true;
                // Character setup is handed index 0 together with the clock's character constants.
                // These cover the use check and font type, then a vector font group and a bitmap
                // font group, then blink. The vector group holds data type, name, size, stretch,
                // colours, alignment, style flags and margin. The bitmap group holds data type,
                // name, X and Y sizes, colours, alignment, small and large letter sizes and
                // margin.
                PropertySetFunc.Init_CharSetting(Pdata, DrawData.GraphicLayer.Char[0], DrawDataRefs,
                ReferenceFileFunc.GRAPHICDIGITALCLOCK_CHAR_BASE_USEED,                                  //글씨"사용시 체크
                ReferenceFileFunc.GRAPHICDIGITALCLOCK_CHAR_BASE_FONTTYPE,                               //형태

                ReferenceFileFunc.GRAPHICDIGITALCLOCK_CHAR_BASE_VETOR_DATATYPE,                         //글꼴\Vector : 데이터형태
                ReferenceFileFunc.GRAPHICDIGITALCLOCK_CHAR_BASE_VETOR_FONTNAME,                         //글꼴\Vector : 폰트명
                ReferenceFileFunc.GRAPHICDIGITALCLOCK_CHAR_BASE_VETOR_FONTSIZE,                         //글꼴\Vector : 폰트크기
                ReferenceFileFunc.GRAPHICDIGITALCLOCK_CHAR_BASE_VETOR_FONTHSTRECH,                      //글꼴\Vector : 폰트늘림
                ReferenceFileFunc.GRAPHICDIGITALCLOCK_CHAR_BASE_VETOR_FONTFORECOLOR,                    //글꼴\Vector : 전경색
                ReferenceFileFunc.GRAPHICDIGITALCLOCK_CHAR_BASE_VETOR_FONTBACKCOLOR,                    //글꼴\Vector : 배경색
                ReferenceFileFunc.GRAPHICDIGITALCLOCK_CHAR_BASE_VETOR_HORI,                             //글꼴\Vector : 수평
                ReferenceFileFunc.GRAPHICDIGITALCLOCK_CHAR_BASE_VETOR_VERTI,                            //글꼴\Vector : 수직
                ReferenceFileFunc.GRAPHICDIGITALCLOCK_CHAR_BASE_VETOR_BOLD,                             //글꼴\Vector : 굵게
                ReferenceFileFunc.GRAPHICDIGITALCLOCK_CHAR_BASE_VETOR_FONTITALIC,                       //글꼴\Vector : 기울임
                ReferenceFileFunc.GRAPHICDIGITALCLOCK_CHAR_BASE_VETOR_STRIKETHOUGHT,                    //글꼴\Vector : 취소선
                ReferenceFileFunc.GRAPHICDIGITALCLOCK_CHAR_BASE_VETOR_UNDERLINE,                        //글꼴\Vector : 밑줄
                ReferenceFileFunc.GRAPHICDIGITALCLOCK_CHAR_BASE_VETOR_MARGIN,                           //글꼴\Vector : 여백

                ReferenceFileFunc.GRAPHICDIGITALCLOCK_CHAR_BASE_BITMAP_DATATYPE,                        //글꼴\\비트맵: 데이터형태
                ReferenceFileFunc.GRAPHICDIGITALCLOCK_CHAR_BASE_BITMAP_FONTNAME,                        //글꼴\\비트맵: 폰트명
                ReferenceFileFunc.GRAPHICDIGITALCLOCK_CHAR_BASE_BITMAP_FONTSIZEX,                       //글꼴\\비트맵: 폰트크기_높이
                ReferenceFileFunc.GRAPHICDIGITALCLOCK_CHAR_BASE_BITMAP_FONTSIZEY,                       //글꼴\\비트맵: 폰트크기_너비
                ReferenceFileFunc.GRAPHICDIGITALCLOCK_CHAR_BASE_BITMAP_FONTFORECOLOR,                   //글꼴\\비트맵: 전경색
                ReferenceFileFunc.GRAPHICDIGITALCLOCK_CHAR_BASE_BITMAP_FONTBACKCOLOR,                   //글꼴\\비트맵: 배경색
                ReferenceFileFunc.GRAPHICDIGITALCLOCK_CHAR_BASE_BITMAP_HORI,                            //글꼴\\비트맵: 수평
                ReferenceFileFunc.GRAPHICDIGITALCLOCK_CHAR_BASE_BITMAP_VERTI,                           //글꼴\\비트맵: 수직
                ReferenceFileFunc.GRAPHICDIGITALCLOCK_CHAR_BASE_BITMAP_SAMLLFONTSIZE,                   //글꼴\\비트맵: 영문자소폰트크기
                ReferenceFileFunc.GRAPHICDIGITALCLOCK_CHAR_BASE_BITMAP_LARGEFONTSIZE,                   //글꼴\\비트맵: 영문대폰트크기
                ReferenceFileFunc.GRAPHICDIGITALCLOCK_CHAR_BASE_BITMAP_MARGIN,                          //글꼴\\비트맵: 여백

                ReferenceFileFunc.GRAPHICDIGITALCLOCK_CHAR_BASE_BLINK_GROUPBOX,                         //Blink: 그룹박스
                ReferenceFileFunc.GRAPHICDIGITALCLOCK_CHAR_BASE_BLINK_USEED,                            //Blink: 사용
                ReferenceFileFunc.GRAPHICDIGITALCLOCK_CHAR_BASE_BLINK_SPEED                             //Blink: 속도
                );

                //displayData 생성
                if(DrawData.GraphicLayer.Char[0].Data != null)
                {
                    // This runs after Init_CharSetting, so StaticData is the data type left on the
                    // vector font data when this method returns. Each font kind is checked for
                    // null on its own, so a missing vector part does not stop the bitmap part from
                    // being set.
                    if(DrawData.GraphicLayer.Char[0].Data.Vector != null)
                        DrawData.GraphicLayer.Char[0].Data.Vector.DataType = CharDataType.StaticData;
                    // Same as the vector case. The bitmap data type is forced to StaticData only
                    // when the bitmap part exists; otherwise it is skipped without error.
                    if(DrawData.GraphicLayer.Char[0].Data.Bitmap != null)
                        DrawData.GraphicLayer.Char[0].Data.Bitmap.DataType = CharDataType.StaticData;
                }
            }

            //OutLine 초기화
            if(DrawData.GraphicLayer.OutLine.Count == 0)
            {
                // The outline is handled like the background. It runs only when the outline list
                // is empty, builds a list with exactly one new LineSetting, and initializes only
                // that entry.
                DrawData.GraphicLayer.OutLine = new HwCommList<LineSetting>(){
                    new LineSetting()
                };
                // Line setup gets the outline entry and the clock's frame constants for the use
                // check, colour, thickness, dash and line join style, then the blink group, use
                // flag and speed. The fill, character and outline parts all end with a blink
                // group, use and speed triple of their own.
                PropertySetFunc.Init_LineSetting(
                Pdata, DrawData.GraphicLayer.OutLine[0],DrawDataRefs,
                ReferenceFileFunc.GRAPHICDIGITALCLOCK_BACK_FREAME_USELINE,                              //윤곽선: 사용시 체크
                ReferenceFileFunc.GRAPHICDIGITALCLOCK_BACK_FREAME_COLOR,                                //색상
                ReferenceFileFunc.GRAPHICDIGITALCLOCK_BACK_FREAME_THICKNESS,                            //두께
                ReferenceFileFunc.GRAPHICDIGITALCLOCK_BACK_FREAME_DASH,                                 //대시
                ReferenceFileFunc.GRAPHICDIGITALCLOCK_BACK_FREAME_LINESTYLE,                            //이음새 (LineStyle)

                ReferenceFileFunc.GRAPHICDIGITALCLOCK_BACK_FREAME_BLINK_GROUPBOX,                       //Blink 그룹박스
                ReferenceFileFunc.GRAPHICDIGITALCLOCK_BACK_FREAME_BLINK_USEED,                          //Blink 사용시
                ReferenceFileFunc.GRAPHICDIGITALCLOCK_BACK_FREAME_BLINK_SPEED                           //Blink 속도
                );
            }

            //FigureEffect 초기화
            if (DrawData.GraphicLayer.FigureEffects == null)
            {
                // Unlike the list parts, the effect settings are checked for null rather than for
                // an empty count. A new CommonEffect is created only when none is attached.
                DrawData.GraphicLayer.FigureEffects = new CommonEffect();
                // Effect setup gets the clock's shadow constants (use, group box, colour,
                // distance, direction) followed by its blink constants (group box, use, speed). It
                // is the last step, so the whole graphics layer is in place before it runs.
                PropertySetFunc.Init_CommonEffect(
                Pdata, DrawData.GraphicLayer.FigureEffects, DrawDataRefs,
                ReferenceFileFunc.GRAPHICDIGITALCLOCK_COMMEFFECT_SHADOW_USED,                           //그림자:사용
                ReferenceFileFunc.GRAPHICDIGITALCLOCK_COMMEFFECT_SHADOW_GROUPBOX,                       //그림자: 그룹박스
                ReferenceFileFunc.GRAPHICDIGITALCLOCK_COMMEFFECT_SHADOW_COLOR,                          //그림자: 색상
                ReferenceFileFunc.GRAPHICDIGITALCLOCK_COMMEFFECT_SHADOW_DISTANCE,                       //그림자: 거리
                ReferenceFileFunc.GRAPHICDIGITALCLOCK_COMMEFFECT_SHADOW_DIRECT,                         //그림자: 방향
                ReferenceFileFunc.GRAPHICDIGITALCLOCK_COMMEFFECT_BLINK_GROUPBOX,                        //Blink: 그룹박스
                ReferenceFileFunc.GRAPHICDIGITALCLOCK_COMMEFFECT_BLINK_USEED,                           //Blink: 사용
                ReferenceFileFunc.GRAPHICDIGITALCLOCK_COMMEFFECT_BLINK_SPEED);                          //Blink: 속도
            }
            #endregion GraphicsLayer 초기화
        }
    }
}
