/*
 * Completes a GraphicMultimedia drawing object after loading by creating each missing settings
 * block and filling its properties from the reference entries. Each property goes through a
 * PropertySetFunc Init_ check keyed by a ReferenceFileFunc constant. The check receives the
 * property's current value and its result is written back over that property. A block that already
 * exists is skipped as a whole, so only newly created blocks get values from DrawDataRefs. Pdata
 * is used only for the title bar font settings.
 */
using System.Collections.Generic;
using System.Dynamic;
using sydetro;

namespace LibrarySolution
{
    /// <summary>
    /// 오브젝트를 생성한 이후 값을 처리하기 위한 전용 Static Class
    /// 해당 함수는 doc파일 읽어오기 이후 각 읽어온 레퍼런스 파일의 값을 대입하는 과정에서 신규로 추가되는 레퍼런스 추가/신규 오브젝트 항목 추가용으로 사용됩니다.
    /// 각 항목별 Init_ 접두어를 가진 함수들은 판단처리함수로 PropertySetFunc.cs에 위치합니다. (기존 여러 함수들에서 호출되기 때문에 공용으로 처리)
    /// </summary>
    public static partial class ObjectInitFunc
    {
        #region CG_OBJECT
        /// <summary>
        /// Populates null sub-objects of DrawData in a fixed sequence: layer, kind, movie, video
        /// with recording, title bar with text, then common settings. DrawDataRefs is the sorted
        /// reference table that every Init_ check reads from.
        /// </summary>
        public static void init_GraphicMultimedia(ProjectData Pdata, SortedList<string, ReferenceStruct> DrawDataRefs, ref GraphicMultimedia DrawData)
        {
            // The layer and its angle are only constructed here and no reference keys are applied
            // to them. The Angle check runs after the layer check, so it always finds a non-null
            // GraphicLayer.
            if (DrawData.GraphicLayer == null) DrawData.GraphicLayer = new GraphicsLayer();
            if (DrawData.GraphicLayer.Angle == null) DrawData.GraphicLayer.Angle = new AngleInfo();

            // Unlike the blocks below, the kind is re-evaluated on every call, even when the
            // object already existed. The enum goes in as an integer through ToInteger, and the
            // returned integer is cast back to MultimediaKinds.
            DrawData.MultimediaKind = (MultimediaKinds)PropertySetFunc.Init_EnumCheck(ReferenceFileFunc.GRAPHICMULTIMEDIA_MULTIMEDIAKIND, DrawDataRefs, DrawData.MultimediaKind.ToInteger());

            // The null test guards the whole block, so movie settings that were already read are
            // not reapplied from the references.
            if (DrawData.MovieInfo == null)
            {
                DrawData.MovieInfo = new MultimediaMovieInfo();
                // Each Init_BoolCheck call passes the value the new MultimediaMovieInfo holds from
                // its constructor as the third argument and stores the result back into the same
                // property.
                DrawData.MovieInfo.UsePlay = PropertySetFunc.Init_BoolCheck(ReferenceFileFunc.GRAPHICMULTIMEDIA_MOVIE_USEPLAY, DrawDataRefs, DrawData.MovieInfo.UsePlay);
                DrawData.MovieInfo.UseStop = PropertySetFunc.Init_BoolCheck(ReferenceFileFunc.GRAPHICMULTIMEDIA_MOVIE_USESTOP, DrawDataRefs, DrawData.MovieInfo.UseStop);
                DrawData.MovieInfo.UsePause = PropertySetFunc.Init_BoolCheck(ReferenceFileFunc.GRAPHICMULTIMEDIA_MOVIE_USEPAUSE, DrawDataRefs, DrawData.MovieInfo.UsePause);
                DrawData.MovieInfo.UseNextPlay = PropertySetFunc.Init_BoolCheck(ReferenceFileFunc.GRAPHICMULTIMEDIA_MOVIE_USENEXTPLAY, DrawDataRefs, DrawData.MovieInfo.UseNextPlay);
                DrawData.MovieInfo.UseBeforePlay = PropertySetFunc.Init_BoolCheck(ReferenceFileFunc.GRAPHICMULTIMEDIA_MOVIE_USEBEFOREPLAY, DrawDataRefs, DrawData.MovieInfo.UseBeforePlay);
                DrawData.MovieInfo.UseNextPlayList = PropertySetFunc.Init_BoolCheck(ReferenceFileFunc.GRAPHICMULTIMEDIA_MOVIE_USENEXTPLAYLIST, DrawDataRefs, DrawData.MovieInfo.UseNextPlayList);
                DrawData.MovieInfo.UseBeforePlayList = PropertySetFunc.Init_BoolCheck(ReferenceFileFunc.GRAPHICMULTIMEDIA_MOVIE_USEBEFOREPLAYLIST, DrawDataRefs, DrawData.MovieInfo.UseBeforePlayList);
                DrawData.MovieInfo.UseMute = PropertySetFunc.Init_BoolCheck(ReferenceFileFunc.GRAPHICMULTIMEDIA_MOVIE_USEMUTE, DrawDataRefs, DrawData.MovieInfo.UseMute);
                DrawData.MovieInfo.UsePlayListNumber = PropertySetFunc.Init_BoolCheck(ReferenceFileFunc.GRAPHICMULTIMEDIA_MOVIE_USEPLAYLISTNUMBER, DrawDataRefs, DrawData.MovieInfo.UsePlayListNumber);
                DrawData.MovieInfo.UseErrorStateDisplay = PropertySetFunc.Init_BoolCheck(ReferenceFileFunc.GRAPHICMULTIMEDIA_MOVIE_USEERRORSTATEDISPLAY, DrawDataRefs, DrawData.MovieInfo.UseErrorStateDisplay);
                DrawData.MovieInfo.UseCurrentMovieRepeat = PropertySetFunc.Init_BoolCheck(ReferenceFileFunc.GRAPHICMULTIMEDIA_MOVIE_USECURRENTMOVIEREPEAT, DrawDataRefs, DrawData.MovieInfo.UseCurrentMovieRepeat);
                // The repeat kind is the only enum in the movie block; it takes the same integer
                // round trip as MultimediaKind.
                DrawData.MovieInfo.PlayListRepeatKind = (MultimediaRepeatKind)PropertySetFunc.Init_EnumCheck(ReferenceFileFunc.GRAPHICMULTIMEDIA_MOVIE_PLAYLISTREPEATKIND, DrawDataRefs, DrawData.MovieInfo.PlayListRepeatKind.ToInteger());
                DrawData.MovieInfo.UseAutoPlay = PropertySetFunc.Init_BoolCheck(ReferenceFileFunc.GRAPHICMULTIMEDIA_MOVIE_USEAUTOPLAY, DrawDataRefs, DrawData.MovieInfo.UseAutoPlay);
            }

            // The video block follows the same pattern as the movie block, but with its own
            // GRAPHICMULTIMEDIA_VIDEO_ keys.
            if (DrawData.VideoInfo == null)
            {
                DrawData.VideoInfo = new MultimediaVideo();
                DrawData.VideoInfo.UsePlay = PropertySetFunc.Init_BoolCheck(ReferenceFileFunc.GRAPHICMULTIMEDIA_VIDEO_USEPLAY, DrawDataRefs, DrawData.VideoInfo.UsePlay);
                DrawData.VideoInfo.UseStop = PropertySetFunc.Init_BoolCheck(ReferenceFileFunc.GRAPHICMULTIMEDIA_VIDEO_USESTOP, DrawDataRefs, DrawData.VideoInfo.UseStop);
                DrawData.VideoInfo.UseMute = PropertySetFunc.Init_BoolCheck(ReferenceFileFunc.GRAPHICMULTIMEDIA_VIDEO_USEMUTE, DrawDataRefs, DrawData.VideoInfo.UseMute);
                DrawData.VideoInfo.UseErrorState = PropertySetFunc.Init_BoolCheck(ReferenceFileFunc.GRAPHICMULTIMEDIA_VIDEO_USEERRORSTATE, DrawDataRefs, DrawData.VideoInfo.UseErrorState);
                DrawData.VideoInfo.UseAutoPlay = PropertySetFunc.Init_BoolCheck(ReferenceFileFunc.GRAPHICMULTIMEDIA_VIDEO_USEAUTOPLAY, DrawDataRefs, DrawData.VideoInfo.UseAutoPlay);

                // This test sits inside the VideoInfo block, so RecordInfo is created only
                // together with a new VideoInfo. A VideoInfo that was already present keeps
                // whatever RecordInfo it had, including null.
                if (DrawData.VideoInfo.RecordInfo == null)
                {
                    DrawData.VideoInfo.RecordInfo = new MultimediaRecordInfo();
                    // The recording switch and the five enum settings below are all keyed under
                    // the VIDEO prefix, even though they live on RecordInfo.
                    DrawData.VideoInfo.RecordInfo.UseRecord = PropertySetFunc.Init_BoolCheck(ReferenceFileFunc.GRAPHICMULTIMEDIA_VIDEO_USERECORD, DrawDataRefs, DrawData.VideoInfo.RecordInfo.UseRecord);
                    DrawData.VideoInfo.RecordInfo.SaveLocation = (RecordSaveLocation)PropertySetFunc.Init_EnumCheck(ReferenceFileFunc.GRAPHICMULTIMEDIA_VIDEO_SAVELOCATION, DrawDataRefs, DrawData.VideoInfo.RecordInfo.SaveLocation.ToInteger());
                    DrawData.VideoInfo.RecordInfo.RecordScreenSize = (RecordScreenSizes)PropertySetFunc.Init_EnumCheck(ReferenceFileFunc.GRAPHICMULTIMEDIA_VIDEO_RECORDSCREENSIZE, DrawDataRefs, DrawData.VideoInfo.RecordInfo.RecordScreenSize.ToInteger());
                    DrawData.VideoInfo.RecordInfo.RecordFrameCount = (RecordFrameCounts)PropertySetFunc.Init_EnumCheck(ReferenceFileFunc.GRAPHICMULTIMEDIA_VIDEO_RECORDFRAMECOUNT, DrawDataRefs, DrawData.VideoInfo.RecordInfo.RecordFrameCount.ToInteger());
                    DrawData.VideoInfo.RecordInfo.RecordBitRate = (RecordBitRates)PropertySetFunc.Init_EnumCheck(ReferenceFileFunc.GRAPHICMULTIMEDIA_VIDEO_RECORDBITRATE, DrawDataRefs, DrawData.VideoInfo.RecordInfo.RecordBitRate.ToInteger());
                    // The preview size and the capture size share the RecordMovieScreenSizes enum
                    // but use separate reference keys, so each is set independently.
                    DrawData.VideoInfo.RecordInfo.PreviewScreenSize = (RecordMovieScreenSizes)PropertySetFunc.Init_EnumCheck(ReferenceFileFunc.GRAPHICMULTIMEDIA_VIDEO_PREVIEWSCREENSIZE, DrawDataRefs, DrawData.VideoInfo.RecordInfo.PreviewScreenSize.ToInteger());
                    DrawData.VideoInfo.RecordInfo.MovieCaptureScreenSize = (RecordMovieScreenSizes)PropertySetFunc.Init_EnumCheck(ReferenceFileFunc.GRAPHICMULTIMEDIA_VIDEO_MOVIECAPTURESCREENSIZE, DrawDataRefs, DrawData.VideoInfo.RecordInfo.MovieCaptureScreenSize.ToInteger());
                }
            }

            // The title bar flags each take their own key. ViewMoiveFileLocation is spelled as it
            // is on the property and on the constant.
            if (DrawData.TitleBarInfo == null)
            {
                DrawData.TitleBarInfo = new MultimediaTitleBarInfo();
                DrawData.TitleBarInfo.UseTitleBar = PropertySetFunc.Init_BoolCheck(ReferenceFileFunc.GRAPHICMULTIMEDIA_USETITLEBAR, DrawDataRefs, DrawData.TitleBarInfo.UseTitleBar);
                DrawData.TitleBarInfo.ViewFileNumber = PropertySetFunc.Init_BoolCheck(ReferenceFileFunc.GRAPHICMULTIMEDIA_VIEWFILENUMBER, DrawDataRefs, DrawData.TitleBarInfo.ViewFileNumber);
                DrawData.TitleBarInfo.ViewMoiveFileLocation = PropertySetFunc.Init_BoolCheck(ReferenceFileFunc.GRAPHICMULTIMEDIA_VIEWMOIVEFILELOCATION, DrawDataRefs, DrawData.TitleBarInfo.ViewMoiveFileLocation);
                DrawData.TitleBarInfo.ViewFileName = PropertySetFunc.Init_BoolCheck(ReferenceFileFunc.GRAPHICMULTIMEDIA_VIEWFILENAME, DrawDataRefs, DrawData.TitleBarInfo.ViewFileName);
                DrawData.TitleBarInfo.ViewDesc = PropertySetFunc.Init_BoolCheck(ReferenceFileFunc.GRAPHICMULTIMEDIA_VIEWDESC, DrawDataRefs, DrawData.TitleBarInfo.ViewDesc);

                // The text settings are seeded from the project's font defaults
                // (CoreCharSettingFontType with false and ModelFontKinds.ALL, keeping only its
                // Display part), so Init_CharDisplay has an object to fill. Like RecordInfo, this
                // check only runs when a new TitleBarInfo was just created.
                if (DrawData.TitleBarInfo.TextInfo == null) DrawData.TitleBarInfo.TextInfo = PropertySetFunc.CoreCharSettingFontType(Pdata, false, ModelFontKinds.ALL).Display;
                // The keys are passed in two groups. The first group is the vector-font settings,
                // such as name, size, stretch, colors, alignment, style flags and margin. The
                // second is the bitmap-font settings, such as name, X/Y size, colors, alignment,
                // small/large sizes and margin. The argument order must match Init_CharDisplay's
                // parameter order, because the keys are plain positional arguments.
                PropertySetFunc.Init_CharDisplay(
                    Pdata, DrawData.TitleBarInfo.TextInfo, DrawDataRefs,
                    ReferenceFileFunc.GRAPHICMULTIMEDIA_CHAR_BASE_FONTTYPE, ReferenceFileFunc.GRAPHICMULTIMEDIA_CHAR_BASE_VETOR_FONTNAME, ReferenceFileFunc.GRAPHICMULTIMEDIA_CHAR_BASE_VETOR_FONTSIZE, ReferenceFileFunc.GRAPHICMULTIMEDIA_CHAR_BASE_VETOR_FONTHSTRECH, ReferenceFileFunc.GRAPHICMULTIMEDIA_CHAR_BASE_VETOR_FONTFORECOLOR,
                    ReferenceFileFunc.GRAPHICMULTIMEDIA_CHAR_BASE_VETOR_FONTBACKCOLOR, ReferenceFileFunc.GRAPHICMULTIMEDIA_CHAR_BASE_VETOR_HORI, ReferenceFileFunc.GRAPHICMULTIMEDIA_CHAR_BASE_VETOR_VERTI, ReferenceFileFunc.GRAPHICMULTIMEDIA_CHAR_BASE_VETOR_BOLD,
                    ReferenceFileFunc.GRAPHICMULTIMEDIA_CHAR_BASE_VETOR_FONTITALIC, ReferenceFileFunc.GRAPHICMULTIMEDIA_CHAR_BASE_VETOR_STRIKETHOUGHT, ReferenceFileFunc.GRAPHICMULTIMEDIA_CHAR_BASE_VETOR_UNDERLINE, ReferenceFileFunc.GRAPHICMULTIMEDIA_CHAR_BASE_VETOR_MARGIN,
                    ReferenceFileFunc.GRAPHICMULTIMEDIA_CHAR_BASE_BITMAP_FONTNAME, ReferenceFileFunc.GRAPHICMULTIMEDIA_CHAR_BASE_BITMAP_FONTSIZEX, ReferenceFileFunc.GRAPHICMULTIMEDIA_CHAR_BASE_BITMAP_FONTSIZEY,
                    ReferenceFileFunc.GRAPHICMULTIMEDIA_CHAR_BASE_BITMAP_FONTFORECOLOR, ReferenceFileFunc.GRAPHICMULTIMEDIA_CHAR_BASE_BITMAP_FONTBACKCOLOR,
                    ReferenceFileFunc.GRAPHICMULTIMEDIA_CHAR_BASE_BITMAP_HORI, ReferenceFileFunc.GRAPHICMULTIMEDIA_CHAR_BASE_BITMAP_VERTI,
                    ReferenceFileFunc.GRAPHICMULTIMEDIA_CHAR_BASE_BITMAP_SAMLLFONTSIZE, ReferenceFileFunc.GRAPHICMULTIMEDIA_CHAR_BASE_BITMAP_LARGEFONTSIZE, ReferenceFileFunc.GRAPHICMULTIMEDIA_CHAR_BASE_BITMAP_MARGIN
                    );

            }

            // CommonSetting is shared by four helpers, and each one receives this same new
            // instance together with its own group of keys. The helpers are the
            // security/authorization settings, the interlock display condition, and the input and
            // output scripts.
            if (DrawData.Common == null)
            {
                DrawData.Common = new CommonSetting();
                // The authorization keys cover the group box, rank, single-check flag, save-hide
                // flag and the no-authorization window with its ID and button.
                PropertySetFunc.Init_Security_Auth(
                    DrawDataRefs, DrawData.Common,
                    ReferenceFileFunc.GRAPHICMULTIMEDIA_OBJECTAUTH_GROUPBOX, ReferenceFileFunc.GRAPHICMULTIMEDIA_OBJECTAUTH_RANK, ReferenceFileFunc.GRAPHICMULTIMEDIA_OBJECTAUTH_ONLYONECHECK,
                    ReferenceFileFunc.GRAPHICMULTIMEDIA_OBJECTAUTH_USESAVEHIDE, ReferenceFileFunc.GRAPHICMULTIMEDIA_OBJECTAUTH_USENOAUTHWINDOW, ReferenceFileFunc.GRAPHICMULTIMEDIA_OBJECTAUTH_NOAUTHWINDOWID,
                    ReferenceFileFunc.GRAPHICMULTIMEDIA_OBJECTAUTH_NOAUTHWINDOWIDBUTTON);
                // The interlock keys cover the group box, the use-condition flag, the transfer
                // type, and the bit and area numbers.
                PropertySetFunc.Init_InterLock_Display(
                    DrawDataRefs, DrawData.Common,
                    ReferenceFileFunc.GRAPHICMULTIMEDIA_INTERLOCK_DISPLAY_GROUPBOX, ReferenceFileFunc.GRAPHICMULTIMEDIA_INTERLOCK_DISPLAY_USECONDITION, ReferenceFileFunc.GRAPHICMULTIMEDIA_INTERLOCK_DISPLAY_TRANSTYPE, ReferenceFileFunc.GRAPHICMULTIMEDIA_INTERLOCK_DISPLAY_BITNUMBER, ReferenceFileFunc.GRAPHICMULTIMEDIA_INTERLOCK_DISPLAY_AREANUMBER);
                // Script input takes only a group-box key and a use key; the output call below
                // mirrors it with its own pair.
                PropertySetFunc.Init_Script_Input(
                    DrawDataRefs, DrawData.Common,
                    ReferenceFileFunc.GRAPHICMULTIMEDIA_SCRIPT_INPUT_GROUPBOX, ReferenceFileFunc.GRAPHICMULTIMEDIA_SCRIPT_INPUT_USE);
                // This is the last step. Once it returns, every sub-object that was null on entry
                // is non-null, except the RecordInfo and TextInfo cases described above.
                PropertySetFunc.Init_Script_Output(
                    DrawDataRefs, DrawData.Common,
                    ReferenceFileFunc.GRAPHICMULTIMEDIA_SCRIPT_OUTPUT_GROUPBOX, ReferenceFileFunc.GRAPHICMULTIMEDIA_SCRIPT_OUTPUT_USE);
            }
        }
        #endregion
    }
}
