/*
 * Fills in the settings of a graphic file list drawing object from a string-keyed sorted list of
 * reference entries, with the project data passed along to the helpers that resolve colors, fills
 * and fonts. The single method first makes sure the graphic layer and its angle exist, then
 * re-runs the count, sort order, line color and line thickness through PropertySetFunc checks on
 * every call, each time handing in the current value. The larger parts (header fill, background
 * fill, character display, figure effects and common object settings) are built and filled only
 * when they are missing, so anything already present is kept untouched. DrawData is passed by ref,
 * so every assignment made here reaches the caller's own variable.
 */
using System;
using System.Collections.Generic;
using sydetro;
using sydetro.Security;
using sydetro.Type;

namespace LibrarySolution
{
    public static partial class ObjectInitFunc
    {
        /// <summary>
        /// 그래픽 파일 리스트 구조체를 초기화 시키는 함수
        /// </summary>
        /// <param name="Pdata"></param>
        /// <param name="DrawDataRefs"></param>
        /// <param name="DrawData"></param>
        public static void init_GraphicFileList(ProjectData Pdata, SortedList<string, ReferenceStruct> DrawDataRefs, ref GraphicFileList DrawData)
        {
            // This has to run first, because every later step reads through GraphicLayer (Angle,
            // Background, FigureEffects), and a null layer would throw NullReferenceException on
            // the first of those reads.
            if (DrawData.GraphicLayer == null) DrawData.GraphicLayer = new GraphicsLayer();

            // Only a missing AngleInfo is created, and no value in it is set here, so a new one
            // keeps whatever its constructor gives; the scalar properties that follow are not
            // guarded like this and are re-evaluated on each call.
            if (DrawData.GraphicLayer.Angle == null) DrawData.GraphicLayer.Angle = new AngleInfo();
            //파일리스트 표시 갯수
            DrawData.FileListCount = (int)PropertySetFunc.Init_NumberCheck(ReferenceFileFunc.GRAPHICFILELIST_FILELIST_COUNT, DrawDataRefs, DrawData.FileListCount);
            //파일리스트 정렬 순서
            DrawData.FileListOrderby = (FileListOrderby)PropertySetFunc.Init_EnumCheck(ReferenceFileFunc.GRAPHICFILELIST_FILELIST_ORDERBY, DrawDataRefs, DrawData.FileListOrderby.ToInteger());
            //파일우리스트 선 색상
            DrawData.LineColor = PropertySetFunc.Init_ColorCheck(Pdata, DrawDataRefs, ReferenceFileFunc.GRAPHICFILELIST_SETTING_LINECOLOR, DrawData.LineColor);
            //파일우리스트 선 두께
            DrawData.LineThickness = (float)PropertySetFunc.Init_NumberCheck(ReferenceFileFunc.GRAPHICFILELIST_SETTING_LINETHICKNESS, DrawDataRefs, DrawData.LineThickness);

            //header 배경색 설정
            if (DrawData.HeaderFill == null)
            {
                // The FillSetting is created before the call below because Init_FillSetting
                // receives this instance and fills it in place, and its result is not assigned. A
                // header fill that already exists is never re-read from the reference entries.
                DrawData.HeaderFill = new FillSetting();
                // The keys are passed by position in a fixed order: group box, fill type, solid,
                // gradient, pattern and its fore and back colors, the image, vector, GIF and part
                // lookup keys, base shape, mask and blink. The background call further down passes
                // the BACK keys in the same order, so a new key has to go into the same position
                // in both calls.
                PropertySetFunc.Init_FillSetting(Pdata, DrawData.HeaderFill, DrawDataRefs,
                    ReferenceFileFunc.GRAPHICFILELIST_HEADERBACK_FILL_GROUPBOX,
                    ReferenceFileFunc.GRAPHICFILELIST_HEADERBACK_FILL_TYPE,
                    ReferenceFileFunc.GRAPHICFILELIST_HEADERBACK_FILL_SOLIDFILL,
                    ReferenceFileFunc.GRAPHICFILELIST_HEADERBACK_FILL_GRADIENT,
                    ReferenceFileFunc.GRAPHICFILELIST_HEADERBACK_FILL_PATTERN,
                    ReferenceFileFunc.GRAPHICFILELIST_HEADERBACK_FILL_PATTERNFORECOLOR,
                    ReferenceFileFunc.GRAPHICFILELIST_HEADERBACK_FILL_PATTERNBACKCOLOR,
                    ReferenceFileFunc.GRAPHICFILELIST_HEADERBACK_FILL_DEFAULTLIBRARY,
                    ReferenceFileFunc.GRAPHICFILELIST_HEADERBACK_FILL_IMAGEIMAGESTRECH,
                    ReferenceFileFunc.GRAPHICFILELIST_HEADERBACK_FILL_VECTORIMAGESTRECH,
                    ReferenceFileFunc.GRAPHICFILELIST_HEADERBACK_FILL_DEFAULTLIBESTRECH,
                    ReferenceFileFunc.GRAPHICFILELIST_HEADERBACK_FILL_PROJECTFIND,
                    ReferenceFileFunc.GRAPHICFILELIST_HEADERBACK_FILL_FIND,
                    ReferenceFileFunc.GRAPHICFILELIST_HEADERBACK_FILL_VECTOR_PROJECTFIND,
                    ReferenceFileFunc.GRAPHICFILELIST_HEADERBACK_FILL_VECTOR_FIND,
                    ReferenceFileFunc.GRAPHICFILELIST_HEADERBACK_FILL_GIF_PROJECTFIND,
                    ReferenceFileFunc.GRAPHICFILELIST_HEADERBACK_FILL_GIF_FIND,
                    ReferenceFileFunc.GRAPHICFILELIST_HEADERBACK_FILL_GIF_EDIT,
                    ReferenceFileFunc.GRAPHICFILELIST_HEADERBACK_FILL_DEFALUTLIB,
                    ReferenceFileFunc.GRAPHICFILELIST_HEADERBACK_FILL_PART_PROJECTFIND,
                    ReferenceFileFunc.GRAPHICFILELIST_HEADERBACK_FILL_PART_FIND,
                    ReferenceFileFunc.GRAPHICFILELIST_HEADERBACK_FILL_BASESHAPEFRAMECOLOR,
                    ReferenceFileFunc.GRAPHICFILELIST_HEADERBACK_FILL_BASESHAPEFLATECOLOR,
                    ReferenceFileFunc.GRAPHICFILELIST_HEADERBACK_FILL_BASESHAPETYPE,
                    ReferenceFileFunc.GRAPHICFILELIST_HEADERBACK_FILL_MASK_GROUPBOX,
                    ReferenceFileFunc.GRAPHICFILELIST_HEADERBACK_FILL_MASK_TYPE,
                    ReferenceFileFunc.GRAPHICFILELIST_HEADERBACK_FILL_MASK_PATTERN,
                    ReferenceFileFunc.GRAPHICFILELIST_HEADERBACK_FILL_BLINK_GROUPBOX,
                    ReferenceFileFunc.GRAPHICFILELIST_HEADERBACK_FILL_BLINK_USEED,
                    ReferenceFileFunc.GRAPHICFILELIST_HEADERBACK_FILL_BLINK_SPEED);
            }

            //back 배경색 설정
            if (DrawData.GraphicLayer.Background.Count == 0)
            {
                // The test reads Count rather than checking for null, so Background must already
                // be a list when this runs. An empty list is replaced with a new list holding
                // exactly one FillSetting, which index 0 below refers to. A list with one or more
                // entries is left as it is, and none of its entries are re-read.
                DrawData.GraphicLayer.Background = new HwCommList<FillSetting> { new FillSetting() };
                // The single entry just created is filled in place, using the BACK keys in the
                // same positional order as the header fill above.
                PropertySetFunc.Init_FillSetting(Pdata, DrawData.GraphicLayer.Background[0], DrawDataRefs,
                    ReferenceFileFunc.GRAPHICFILELIST_BACK_FILL_GROUPBOX,
                    ReferenceFileFunc.GRAPHICFILELIST_BACK_FILL_TYPE,
                    ReferenceFileFunc.GRAPHICFILELIST_BACK_FILL_SOLIDFILL,
                    ReferenceFileFunc.GRAPHICFILELIST_BACK_FILL_GRADIENT,
                    ReferenceFileFunc.GRAPHICFILELIST_BACK_FILL_PATTERN,
                    ReferenceFileFunc.GRAPHICFILELIST_BACK_FILL_PATTERNFORECOLOR,
                    ReferenceFileFunc.GRAPHICFILELIST_BACK_FILL_PATTERNBACKCOLOR,
                    ReferenceFileFunc.GRAPHICFILELIST_BACK_FILL_DEFAULTLIBRARY,
                    ReferenceFileFunc.GRAPHICFILELIST_BACK_FILL_IMAGEIMAGESTRECH,
                    ReferenceFileFunc.GRAPHICFILELIST_BACK_FILL_VECTORIMAGESTRECH,
                    ReferenceFileFunc.GRAPHICFILELIST_BACK_FILL_DEFAULTLIBESTRECH,
                    ReferenceFileFunc.GRAPHICFILELIST_BACK_FILL_PROJECTFIND,
                    ReferenceFileFunc.GRAPHICFILELIST_BACK_FILL_FIND,
                    ReferenceFileFunc.GRAPHICFILELIST_BACK_FILL_VECTOR_PROJECTFIND,
                    ReferenceFileFunc.GRAPHICFILELIST_BACK_FILL_VECTOR_FIND,
                    ReferenceFileFunc.GRAPHICFILELIST_BACK_FILL_GIF_PROJECTFIND,
                    ReferenceFileFunc.GRAPHICFILELIST_BACK_FILL_GIF_FIND,
                    ReferenceFileFunc.GRAPHICFILELIST_BACK_FILL_GIF_EDIT,
                    ReferenceFileFunc.GRAPHICFILELIST_BACK_FILL_DEFALUTLIB,
                    ReferenceFileFunc.GRAPHICFILELIST_BACK_FILL_PART_PROJECTFIND,
                    ReferenceFileFunc.GRAPHICFILELIST_BACK_FILL_PART_FIND,
                    ReferenceFileFunc.GRAPHICFILELIST_BACK_FILL_BASESHAPEFRAMECOLOR,
                    ReferenceFileFunc.GRAPHICFILELIST_BACK_FILL_BASESHAPEFLATECOLOR,
                    ReferenceFileFunc.GRAPHICFILELIST_BACK_FILL_BASESHAPETYPE,
                    ReferenceFileFunc.GRAPHICFILELIST_BACK_FILL_MASK_GROUPBOX,
                    ReferenceFileFunc.GRAPHICFILELIST_BACK_FILL_MASK_TYPE,
                    ReferenceFileFunc.GRAPHICFILELIST_BACK_FILL_MASK_PATTERN,
                    ReferenceFileFunc.GRAPHICFILELIST_BACK_FILL_BLINK_GROUPBOX,
                    ReferenceFileFunc.GRAPHICFILELIST_BACK_FILL_BLINK_USEED,
                    ReferenceFileFunc.GRAPHICFILELIST_BACK_FILL_BLINK_SPEED);
            }

            //character 출력
            if (DrawData.CharDisplay == null)
            {
                // The character display is not built with new. It takes the Display of the setting
                // that CoreCharSettingFontType returns for the project with false and
                // ModelFontKinds.ALL, so it starts from the project's font data before the
                // reference entries are applied to it below.
                DrawData.CharDisplay = PropertySetFunc.CoreCharSettingFontType(Pdata, false, ModelFontKinds.ALL).Display;
                // The keys are grouped as font type, then the vector font entries (name, size,
                // stretch, colors, alignment, style, margin), then the bitmap font entries (name,
                // X and Y size, colors, alignment, small and large size, margin), then blink.
                // Because the arguments are positional, this order must match the parameter order
                // of Init_CharDisplay.
                PropertySetFunc.Init_CharDisplay(Pdata, DrawData.CharDisplay, DrawDataRefs,
                        ReferenceFileFunc.GRAPHICFILELIST_CHAR_BASE_FONTTYPE,
                        ReferenceFileFunc.GRAPHICFILELIST_CHAR_BASE_VETOR_FONTNAME,
                        ReferenceFileFunc.GRAPHICFILELIST_CHAR_BASE_VETOR_FONTSIZE,
                        ReferenceFileFunc.GRAPHICFILELIST_CHAR_BASE_VETOR_FONTHSTRECH,
                        ReferenceFileFunc.GRAPHICFILELIST_CHAR_BASE_VETOR_FONTFORECOLOR,
                        ReferenceFileFunc.GRAPHICFILELIST_CHAR_BASE_VETOR_FONTBACKCOLOR,
                        ReferenceFileFunc.GRAPHICFILELIST_CHAR_BASE_VETOR_HORI,
                        ReferenceFileFunc.GRAPHICFILELIST_CHAR_BASE_VETOR_VERTI,
                        ReferenceFileFunc.GRAPHICFILELIST_CHAR_BASE_VETOR_BOLD,
                        ReferenceFileFunc.GRAPHICFILELIST_CHAR_BASE_VETOR_FONTITALIC,
                        ReferenceFileFunc.GRAPHICFILELIST_CHAR_BASE_VETOR_STRIKETHOUGHT,
                        ReferenceFileFunc.GRAPHICFILELIST_CHAR_BASE_VETOR_UNDERLINE,
                        ReferenceFileFunc.GRAPHICFILELIST_CHAR_BASE_VETOR_MARGIN,
                        ReferenceFileFunc.GRAPHICFILELIST_CHAR_BASE_BITMAP_FONTNAME,
                        ReferenceFileFunc.GRAPHICFILELIST_CHAR_BASE_BITMAP_FONTSIZEX,
                        ReferenceFileFunc.GRAPHICFILELIST_CHAR_BASE_BITMAP_FONTSIZEY,
                        ReferenceFileFunc.GRAPHICFILELIST_CHAR_BASE_BITMAP_FONTFORECOLOR,
                        ReferenceFileFunc.GRAPHICFILELIST_CHAR_BASE_BITMAP_FONTBACKCOLOR,
                        ReferenceFileFunc.GRAPHICFILELIST_CHAR_BASE_BITMAP_HORI,
                        ReferenceFileFunc.GRAPHICFILELIST_CHAR_BASE_BITMAP_VERTI,
                        ReferenceFileFunc.GRAPHICFILELIST_CHAR_BASE_BITMAP_SAMLLFONTSIZE,
                        ReferenceFileFunc.GRAPHICFILELIST_CHAR_BASE_BITMAP_LARGEFONTSIZE,
                        ReferenceFileFunc.GRAPHICFILELIST_CHAR_BASE_BITMAP_MARGIN,
                        ReferenceFileFunc.GRAPHICFILELIST_CHAR_BLINK_GROUPBOX,
                        ReferenceFileFunc.GRAPHICFILELIST_CHAR_BLINK_USEED,
                        ReferenceFileFunc.GRAPHICFILELIST_CHAR_BLINK_SPEED);
            }

            //공통 도형 이펙츠 설정
            if (DrawData.GraphicLayer.FigureEffects == null)
            {
                // Figure effects are created and filled only when missing, so an existing
                // CommonEffect keeps its shadow and blink values even if the reference entries
                // have changed.
                DrawData.GraphicLayer.FigureEffects = new CommonEffect();
                // The three shadow keys (color, distance, direction) follow the shadow used flag
                // and group box, and the blink group box, used flag and speed come last.
                PropertySetFunc.Init_CommonEffect(Pdata, DrawData.GraphicLayer.FigureEffects, DrawDataRefs,
                        ReferenceFileFunc.GRAPHICFILELIST_COMMEFFECT_SHADOW_USED,
                        ReferenceFileFunc.GRAPHICFILELIST_COMMEFFECT_SHADOW_GROUPBOX,
                        ReferenceFileFunc.GRAPHICFILELIST_COMMEFFECT_SHADOW_COLOR,
                        ReferenceFileFunc.GRAPHICFILELIST_COMMEFFECT_SHADOW_DISTANCE,
                        ReferenceFileFunc.GRAPHICFILELIST_COMMEFFECT_SHADOW_DIRECT,
                        ReferenceFileFunc.GRAPHICFILELIST_COMMEFFECT_BLINK_GROUPBOX,
                        ReferenceFileFunc.GRAPHICFILELIST_COMMEFFECT_BLINK_USEED,
                        ReferenceFileFunc.GRAPHICFILELIST_COMMEFFECT_BLINK_SPEED);
            }

            //도형 객체 설정
            if (DrawData.Common == null)
            {
                // One CommonSetting instance is created here, and the six calls below all write
                // into it: object authority, click option, display interlock, control interlock,
                // script input and script output. They share a single null guard, so if Common
                // already exists none of them run, even for parts of it that were never set.
                DrawData.Common = new CommonSetting();

                //Object 권한 설정
                PropertySetFunc.Init_Security_Auth(DrawDataRefs, DrawData.Common,
                        ReferenceFileFunc.GRAPHICFILELIST_OBJECTAUTH_GROUPBOX,
                        ReferenceFileFunc.GRAPHICFILELIST_OBJECTAUTH_RANK,
                        ReferenceFileFunc.GRAPHICFILELIST_OBJECTAUTH_ONLYONECHECK,
                        ReferenceFileFunc.GRAPHICFILELIST_OBJECTAUTH_USESAVEHIDE,
                        ReferenceFileFunc.GRAPHICFILELIST_OBJECTAUTH_USENOAUTHWINDOW,
                        ReferenceFileFunc.GRAPHICFILELIST_OBJECTAUTH_NOAUTHWINDOWID,
                        ReferenceFileFunc.GRAPHICFILELIST_OBJECTAUTH_NOAUTHWINDOWIDBUTTON);
                //ClickOption 설정
                PropertySetFunc.Init_Security_ClickOption(DrawDataRefs, DrawData.Common,
                        ReferenceFileFunc.GRAPHICFILELIST_CLICKOPTIONGROUPBOX,
                        ReferenceFileFunc.GRAPHICFILELIST_CLICKOPTION_USEMINCLICKTIME,
                        ReferenceFileFunc.GRAPHICFILELIST_CLICKOPTION_MINCLICKTIME,
                        ReferenceFileFunc.GRAPHICFILELIST_CLICKOPTION_CONFIRMWINDOW,
                        ReferenceFileFunc.GRAPHICFILELIST_CLICKOPTION_CONFIRMWINDOWAUTOHIDE);
                //Interlock_Display 설정
                PropertySetFunc.Init_InterLock_Display(DrawDataRefs, DrawData.Common,
                       ReferenceFileFunc.GRAPHICFILELIST_INTERLOCK_DISPLAY_GROUPBOX,
                       ReferenceFileFunc.GRAPHICFILELIST_INTERLOCK_DISPLAY_USECONDITION,
                       ReferenceFileFunc.GRAPHICFILELIST_INTERLOCK_DISPLAY_TRANSTYPE,
                       ReferenceFileFunc.GRAPHICFILELIST_INTERLOCK_DISPLAY_BITNUMBER,
                       ReferenceFileFunc.GRAPHICFILELIST_INTERLOCK_DISPLAY_AREANUMBER);
                //Interlock_Control 설정
                PropertySetFunc.Init_InterLock_Control(DrawDataRefs, DrawData.Common,
                       ReferenceFileFunc.GRAPHICFILELIST_INTERLOCK_CONTROL_GROUPBOX,
                       ReferenceFileFunc.GRAPHICFILELIST_INTERLOCK_CONTROL_USECONDITION,
                       ReferenceFileFunc.GRAPHICFILELIST_INTERLOCK_CONTROL_TRANSTYPE,
                       ReferenceFileFunc.GRAPHICFILELIST_INTERLOCK_CONTROL_BITNUMBER,
                       ReferenceFileFunc.GRAPHICFILELIST_INTERLOCK_CONTROL_AREANUMBER);
                //Script_Input 설정
                PropertySetFunc.Init_Script_Input(DrawDataRefs, DrawData.Common,
                       ReferenceFileFunc.GRAPHICFILELIST_SCRIPT_INPUT_GROUPBOX,
                       ReferenceFileFunc.GRAPHICFILELIST_SCRIPT_INPUT_USE);
                //Script_Output 설정
                PropertySetFunc.Init_Script_Output(DrawDataRefs, DrawData.Common,
                      ReferenceFileFunc.GRAPHICFILELIST_SCRIPT_OUTPUT_GROUPBOX,
                      ReferenceFileFunc.GRAPHICFILELIST_SCRIPT_OUTPUT_USE);
            }

        }
    }
}
