/*
 * Brings a GraphicMultimedia drawing object's settings in line with a SortedList of
 * ReferenceStruct entries, which PropertySetFunc and ReferenceFileFunc look up by
 * ReferenceFileFunc key constants. The object has four sections: movie, video with its recording
 * details, title bar with its text display, and common settings. A section that already exists
 * goes through the TransFunc_* helpers. A missing section is first created and then filled through
 * the matching Init_* helpers, using the same keys in the same order. The existing movie section
 * also has each play list cut to a maximum count read from the reference table. No state is kept
 * between calls; everything flows through the parameters.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using sydetro;


using System.Windows.Forms;
using System.Collections;


namespace LibrarySolution
{
    public static partial class ObjectInitFunc
    {
        /// <summary>
        /// Updates the members of DrawData in place and never replaces DrawData itself, so after
        /// this call every one of MovieInfo, VideoInfo, TitleBarInfo and Common is non-null. Pdata
        /// is read only for the title-bar text display. For each field, the current value and its
        /// key go into a helper, and the helper's return value is written back to the field. Any
        /// field the helpers leave unchanged keeps the value it had on entry.
        /// </summary>
        public static void Trans_GraphicMultimedia(ProjectData Pdata, SortedList<string, ReferenceStruct> DrawDataRefs, ref GraphicMultimedia DrawData)
        {
            // The kind is handled before and apart from the section checks, and always through the
            // TransFunc variant. The enum goes out as an integer through ToInteger and comes back
            // cast to MultimediaKinds, so the returned integer must map onto that enum.
            DrawData.MultimediaKind = (MultimediaKinds)PropertySetFunc.TransFunc_EnumCheck(ReferenceFileFunc.GRAPHICMULTIMEDIA_MULTIMEDIAKIND, DrawDataRefs, DrawData.MultimediaKind.ToInteger());

            // 멀티미디어 I/F 내용 - 무비
            if (DrawData.MovieInfo != null)
            {
                // Existing movie section: each flag is passed with its own key and current value,
                // and the result replaces it. Adding a new movie flag means adding a matching line
                // here and in the Init block below, or one of the two paths will leave it
                // untouched.
                DrawData.MovieInfo.UsePlay = PropertySetFunc.TransFunc_BoolCheck(ReferenceFileFunc.GRAPHICMULTIMEDIA_MOVIE_USEPLAY, DrawDataRefs, DrawData.MovieInfo.UsePlay);
                DrawData.MovieInfo.UseStop = PropertySetFunc.TransFunc_BoolCheck(ReferenceFileFunc.GRAPHICMULTIMEDIA_MOVIE_USESTOP, DrawDataRefs, DrawData.MovieInfo.UseStop);
                DrawData.MovieInfo.UsePause = PropertySetFunc.TransFunc_BoolCheck(ReferenceFileFunc.GRAPHICMULTIMEDIA_MOVIE_USEPAUSE, DrawDataRefs, DrawData.MovieInfo.UsePause);
                DrawData.MovieInfo.UseNextPlay = PropertySetFunc.TransFunc_BoolCheck(ReferenceFileFunc.GRAPHICMULTIMEDIA_MOVIE_USENEXTPLAY, DrawDataRefs, DrawData.MovieInfo.UseNextPlay);
                DrawData.MovieInfo.UseBeforePlay = PropertySetFunc.TransFunc_BoolCheck(ReferenceFileFunc.GRAPHICMULTIMEDIA_MOVIE_USEBEFOREPLAY, DrawDataRefs, DrawData.MovieInfo.UseBeforePlay);
                DrawData.MovieInfo.UseNextPlayList = PropertySetFunc.TransFunc_BoolCheck(ReferenceFileFunc.GRAPHICMULTIMEDIA_MOVIE_USENEXTPLAYLIST, DrawDataRefs, DrawData.MovieInfo.UseNextPlayList);
                DrawData.MovieInfo.UseBeforePlayList = PropertySetFunc.TransFunc_BoolCheck(ReferenceFileFunc.GRAPHICMULTIMEDIA_MOVIE_USEBEFOREPLAYLIST, DrawDataRefs, DrawData.MovieInfo.UseBeforePlayList);
                DrawData.MovieInfo.UseMute = PropertySetFunc.TransFunc_BoolCheck(ReferenceFileFunc.GRAPHICMULTIMEDIA_MOVIE_USEMUTE, DrawDataRefs, DrawData.MovieInfo.UseMute);
                DrawData.MovieInfo.UsePlayListNumber = PropertySetFunc.TransFunc_BoolCheck(ReferenceFileFunc.GRAPHICMULTIMEDIA_MOVIE_USEPLAYLISTNUMBER, DrawDataRefs, DrawData.MovieInfo.UsePlayListNumber);
                DrawData.MovieInfo.UseErrorStateDisplay = PropertySetFunc.TransFunc_BoolCheck(ReferenceFileFunc.GRAPHICMULTIMEDIA_MOVIE_USEERRORSTATEDISPLAY, DrawDataRefs, DrawData.MovieInfo.UseErrorStateDisplay);
                DrawData.MovieInfo.UseCurrentMovieRepeat = PropertySetFunc.TransFunc_BoolCheck(ReferenceFileFunc.GRAPHICMULTIMEDIA_MOVIE_USECURRENTMOVIEREPEAT, DrawDataRefs, DrawData.MovieInfo.UseCurrentMovieRepeat);
                // Unlike the flags around it, the repeat kind goes through the enum helper. It is
                // converted to an integer and the result is cast back to MultimediaRepeatKind.
                DrawData.MovieInfo.PlayListRepeatKind = (MultimediaRepeatKind)PropertySetFunc.TransFunc_EnumCheck(ReferenceFileFunc.GRAPHICMULTIMEDIA_MOVIE_PLAYLISTREPEATKIND, DrawDataRefs, DrawData.MovieInfo.PlayListRepeatKind.ToInteger());
                DrawData.MovieInfo.UseAutoPlay = PropertySetFunc.TransFunc_BoolCheck(ReferenceFileFunc.GRAPHICMULTIMEDIA_MOVIE_USEAUTOPLAY, DrawDataRefs, DrawData.MovieInfo.UseAutoPlay);

                // The play-list limit is read only when AllPlayData holds at least one entry. A
                // freshly created MovieInfo in the else branch never reaches this trimming.
                if (DrawData.MovieInfo.AllPlayData.Count != 0)
                {
                    // Reads the limit as text from the reference table's default for the play-list
                    // max-counter key. It is a string, so it is checked below before being used as
                    // a number.
                    string maxCountText = ReferenceFileFunc.GetRefDefalut(DrawDataRefs, ReferenceFileFunc.GRAPHICMULTIMEDIA_MOVIE_PLAYLISTMAXCOUNTER);

                    // The ! applies to the IsNullOrEmpty result, and that result is then compared
                    // with true. The block runs only when the limit text is present; if it is
                    // empty, no play list is trimmed.
                    if (!maxCountText.IsNullOrEmpty() == true)
                    {
                        // Non-numeric limit text skips the whole trim, and every play list stays
                        // as it is.
                        if (maxCountText.isNumber() == true)
                        {
                            // The same maxCount applies to every entry in AllPlayData, so each
                            // entry is capped on its own rather than all entries sharing one
                            // total.
                            int maxCount = maxCountText.ToInteger();

                            // Walks AllPlayData by index. Items are modified through the reference
                            // held in item, and AllPlayData itself is never resized here, so the
                            // loop bound stays stable.
                            for (int itemIndex = 0; itemIndex < DrawData.MovieInfo.AllPlayData.Count; itemIndex++)
                            {
                                // item refers to the entry inside AllPlayData, so removing from
                                // item.PlayInfo changes the stored play list directly.
                                MultimediaItems item = DrawData.MovieInfo.AllPlayData[itemIndex];

                                // Empty play lists are skipped and have nothing to trim.
                                if (item.PlayInfo.Count != 0)
                                {
                                    // Trimming happens only when the list is longer than the
                                    // limit. A list whose length equals maxCount is left alone.
                                    if (maxCount < item.PlayInfo.Count)
                                    {
                                        // removeCount is fixed once, before any removal. Example:
                                        // with 7 entries and maxCount 5, removeCount is 2, so the
                                        // loop removes the entries at index 6 and then 5, keeping
                                        // the first five. With maxCount 0 every entry is removed.
                                        for (int removeCount = item.PlayInfo.Count - maxCount, removeIndex = 0; removeIndex < removeCount; removeIndex++)
                                        {
                                            // If removeCount is ever larger than the list length,
                                            // this check ends the loop once the list is empty, so
                                            // it never tries to remove at index -1.
                                            if (item.PlayInfo.Count == 0) break;

                                            // Always removes the last entry, so the earliest play
                                            // entries are the ones kept.
                                            item.PlayInfo.RemoveAt(item.PlayInfo.Count - 1);
                                            
                                        }
                                    }
                                }

                            }
                        }
                    }
                }
            }
            else
            {
                // No movie section exists, so a new MultimediaMovieInfo is made. Each field then
                // starts from the value the constructor gave it and is passed through the Init
                // helpers with the same keys as the Trans block above.
                DrawData.MovieInfo = new MultimediaMovieInfo();
                // The Init_BoolCheck calls match the TransFunc_BoolCheck calls one for one, in the
                // same field order. Keep both lists in step when adding or removing a movie flag.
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
                // The repeat kind uses Init_EnumCheck and the same integer round trip as the
                // existing-section branch.
                DrawData.MovieInfo.PlayListRepeatKind = (MultimediaRepeatKind)PropertySetFunc.Init_EnumCheck(ReferenceFileFunc.GRAPHICMULTIMEDIA_MOVIE_PLAYLISTREPEATKIND, DrawDataRefs, DrawData.MovieInfo.PlayListRepeatKind.ToInteger());
                DrawData.MovieInfo.UseAutoPlay = PropertySetFunc.Init_BoolCheck(ReferenceFileFunc.GRAPHICMULTIMEDIA_MOVIE_USEAUTOPLAY, DrawDataRefs, DrawData.MovieInfo.UseAutoPlay);
            }

            // 멀티미디어 I/F 내용 - 비디오
            if (DrawData.VideoInfo != null)
            {
                // Existing video section: play, stop, mute, error state and auto play are each
                // passed with their own key and current value, and the results replace them.
                DrawData.VideoInfo.UsePlay = PropertySetFunc.TransFunc_BoolCheck(ReferenceFileFunc.GRAPHICMULTIMEDIA_VIDEO_USEPLAY, DrawDataRefs, DrawData.VideoInfo.UsePlay);
                DrawData.VideoInfo.UseStop = PropertySetFunc.TransFunc_BoolCheck(ReferenceFileFunc.GRAPHICMULTIMEDIA_VIDEO_USESTOP, DrawDataRefs, DrawData.VideoInfo.UseStop);
                DrawData.VideoInfo.UseMute = PropertySetFunc.TransFunc_BoolCheck(ReferenceFileFunc.GRAPHICMULTIMEDIA_VIDEO_USEMUTE, DrawDataRefs, DrawData.VideoInfo.UseMute);
                DrawData.VideoInfo.UseErrorState = PropertySetFunc.TransFunc_BoolCheck(ReferenceFileFunc.GRAPHICMULTIMEDIA_VIDEO_USEERRORSTATE, DrawDataRefs, DrawData.VideoInfo.UseErrorState);
                DrawData.VideoInfo.UseAutoPlay = PropertySetFunc.TransFunc_BoolCheck(ReferenceFileFunc.GRAPHICMULTIMEDIA_VIDEO_USEAUTOPLAY, DrawDataRefs, DrawData.VideoInfo.UseAutoPlay);

                // The recording details are updated only when RecordInfo already exists. If
                // VideoInfo exists but RecordInfo is null, this branch leaves it null and does not
                // create one.
                if (DrawData.VideoInfo.RecordInfo != null)
                {
                    // UseRecord is the only bool in the recording details. The five fields after
                    // it are enums, each converted to an integer and cast back to its own enum
                    // type.
                    DrawData.VideoInfo.RecordInfo.UseRecord = PropertySetFunc.TransFunc_BoolCheck(ReferenceFileFunc.GRAPHICMULTIMEDIA_VIDEO_USERECORD, DrawDataRefs, DrawData.VideoInfo.RecordInfo.UseRecord);
                    // Preview and movie-capture sizes, a few lines below, share the
                    // RecordMovieScreenSizes type but use different keys. The recording size uses
                    // RecordScreenSizes.
                    DrawData.VideoInfo.RecordInfo.SaveLocation = (RecordSaveLocation)PropertySetFunc.TransFunc_EnumCheck(ReferenceFileFunc.GRAPHICMULTIMEDIA_VIDEO_SAVELOCATION, DrawDataRefs, DrawData.VideoInfo.RecordInfo.SaveLocation.ToInteger());
                    DrawData.VideoInfo.RecordInfo.RecordScreenSize = (RecordScreenSizes)PropertySetFunc.TransFunc_EnumCheck(ReferenceFileFunc.GRAPHICMULTIMEDIA_VIDEO_RECORDSCREENSIZE, DrawDataRefs, DrawData.VideoInfo.RecordInfo.RecordScreenSize.ToInteger());
                    DrawData.VideoInfo.RecordInfo.RecordFrameCount = (RecordFrameCounts)PropertySetFunc.TransFunc_EnumCheck(ReferenceFileFunc.GRAPHICMULTIMEDIA_VIDEO_RECORDFRAMECOUNT, DrawDataRefs, DrawData.VideoInfo.RecordInfo.RecordFrameCount.ToInteger());
                    DrawData.VideoInfo.RecordInfo.RecordBitRate = (RecordBitRates)PropertySetFunc.TransFunc_EnumCheck(ReferenceFileFunc.GRAPHICMULTIMEDIA_VIDEO_RECORDBITRATE, DrawDataRefs, DrawData.VideoInfo.RecordInfo.RecordBitRate.ToInteger());
                    DrawData.VideoInfo.RecordInfo.PreviewScreenSize = (RecordMovieScreenSizes)PropertySetFunc.TransFunc_EnumCheck(ReferenceFileFunc.GRAPHICMULTIMEDIA_VIDEO_PREVIEWSCREENSIZE, DrawDataRefs, DrawData.VideoInfo.RecordInfo.PreviewScreenSize.ToInteger());
                    DrawData.VideoInfo.RecordInfo.MovieCaptureScreenSize = (RecordMovieScreenSizes)PropertySetFunc.TransFunc_EnumCheck(ReferenceFileFunc.GRAPHICMULTIMEDIA_VIDEO_MOVIECAPTURESCREENSIZE, DrawDataRefs, DrawData.VideoInfo.RecordInfo.MovieCaptureScreenSize.ToInteger());
                }
            }
            else
            {
                // No video section exists, so a new MultimediaVideo is created and its five flags
                // start from their constructor values before going through the Init helpers.
                DrawData.VideoInfo = new MultimediaVideo();
                DrawData.VideoInfo.UsePlay = PropertySetFunc.Init_BoolCheck(ReferenceFileFunc.GRAPHICMULTIMEDIA_VIDEO_USEPLAY, DrawDataRefs, DrawData.VideoInfo.UsePlay);
                DrawData.VideoInfo.UseStop = PropertySetFunc.Init_BoolCheck(ReferenceFileFunc.GRAPHICMULTIMEDIA_VIDEO_USESTOP, DrawDataRefs, DrawData.VideoInfo.UseStop);
                DrawData.VideoInfo.UseMute = PropertySetFunc.Init_BoolCheck(ReferenceFileFunc.GRAPHICMULTIMEDIA_VIDEO_USEMUTE, DrawDataRefs, DrawData.VideoInfo.UseMute);
                DrawData.VideoInfo.UseErrorState = PropertySetFunc.Init_BoolCheck(ReferenceFileFunc.GRAPHICMULTIMEDIA_VIDEO_USEERRORSTATE, DrawDataRefs, DrawData.VideoInfo.UseErrorState);
                DrawData.VideoInfo.UseAutoPlay = PropertySetFunc.Init_BoolCheck(ReferenceFileFunc.GRAPHICMULTIMEDIA_VIDEO_USEAUTOPLAY, DrawDataRefs, DrawData.VideoInfo.UseAutoPlay);

                // The recording details are created and filled only when the new MultimediaVideo
                // leaves RecordInfo null. If that constructor already supplies one, that instance
                // is kept exactly as built and none of the Init calls below run on it.
                if (DrawData.VideoInfo.RecordInfo == null)
                {
                    // A new MultimediaRecordInfo takes the same six keys as the Trans block,
                    // through the Init variants, with each enum round-tripped through an integer.
                    DrawData.VideoInfo.RecordInfo = new MultimediaRecordInfo();
                    DrawData.VideoInfo.RecordInfo.UseRecord = PropertySetFunc.Init_BoolCheck(ReferenceFileFunc.GRAPHICMULTIMEDIA_VIDEO_USERECORD, DrawDataRefs, DrawData.VideoInfo.RecordInfo.UseRecord);
                    DrawData.VideoInfo.RecordInfo.SaveLocation = (RecordSaveLocation)PropertySetFunc.Init_EnumCheck(ReferenceFileFunc.GRAPHICMULTIMEDIA_VIDEO_SAVELOCATION, DrawDataRefs, DrawData.VideoInfo.RecordInfo.SaveLocation.ToInteger());
                    DrawData.VideoInfo.RecordInfo.RecordScreenSize = (RecordScreenSizes)PropertySetFunc.Init_EnumCheck(ReferenceFileFunc.GRAPHICMULTIMEDIA_VIDEO_RECORDSCREENSIZE, DrawDataRefs, DrawData.VideoInfo.RecordInfo.RecordScreenSize.ToInteger());
                    DrawData.VideoInfo.RecordInfo.RecordFrameCount = (RecordFrameCounts)PropertySetFunc.Init_EnumCheck(ReferenceFileFunc.GRAPHICMULTIMEDIA_VIDEO_RECORDFRAMECOUNT, DrawDataRefs, DrawData.VideoInfo.RecordInfo.RecordFrameCount.ToInteger());
                    DrawData.VideoInfo.RecordInfo.RecordBitRate = (RecordBitRates)PropertySetFunc.Init_EnumCheck(ReferenceFileFunc.GRAPHICMULTIMEDIA_VIDEO_RECORDBITRATE, DrawDataRefs, DrawData.VideoInfo.RecordInfo.RecordBitRate.ToInteger());
                    DrawData.VideoInfo.RecordInfo.PreviewScreenSize = (RecordMovieScreenSizes)PropertySetFunc.Init_EnumCheck(ReferenceFileFunc.GRAPHICMULTIMEDIA_VIDEO_PREVIEWSCREENSIZE, DrawDataRefs, DrawData.VideoInfo.RecordInfo.PreviewScreenSize.ToInteger());
                    DrawData.VideoInfo.RecordInfo.MovieCaptureScreenSize = (RecordMovieScreenSizes)PropertySetFunc.Init_EnumCheck(ReferenceFileFunc.GRAPHICMULTIMEDIA_VIDEO_MOVIECAPTURESCREENSIZE, DrawDataRefs, DrawData.VideoInfo.RecordInfo.MovieCaptureScreenSize.ToInteger());
                }
            }

            // 멀티미디어 I/F 내용 - 그래픽타이틀바
            if (DrawData.TitleBarInfo != null)
            {
                // Existing title bar: the title-bar switch and the four view flags are passed with
                // their keys and current values.
                DrawData.TitleBarInfo.UseTitleBar = PropertySetFunc.TransFunc_BoolCheck(ReferenceFileFunc.GRAPHICMULTIMEDIA_USETITLEBAR, DrawDataRefs, DrawData.TitleBarInfo.UseTitleBar);
                DrawData.TitleBarInfo.ViewFileNumber = PropertySetFunc.TransFunc_BoolCheck(ReferenceFileFunc.GRAPHICMULTIMEDIA_VIEWFILENUMBER, DrawDataRefs, DrawData.TitleBarInfo.ViewFileNumber);
                DrawData.TitleBarInfo.ViewMoiveFileLocation = PropertySetFunc.TransFunc_BoolCheck(ReferenceFileFunc.GRAPHICMULTIMEDIA_VIEWMOIVEFILELOCATION, DrawDataRefs, DrawData.TitleBarInfo.ViewMoiveFileLocation);
                DrawData.TitleBarInfo.ViewFileName = PropertySetFunc.TransFunc_BoolCheck(ReferenceFileFunc.GRAPHICMULTIMEDIA_VIEWFILENAME, DrawDataRefs, DrawData.TitleBarInfo.ViewFileName);
                DrawData.TitleBarInfo.ViewDesc = PropertySetFunc.TransFunc_BoolCheck(ReferenceFileFunc.GRAPHICMULTIMEDIA_VIEWDESC, DrawDataRefs, DrawData.TitleBarInfo.ViewDesc);

                // When the title bar already has text settings, they are passed to
                // TransFunc_CharDisplay. The helper receives the object and its return value is
                // not used, so any changes happen on that object.
                if (DrawData.TitleBarInfo.TextInfo != null)
                {
                    // The keys are positional: font type first, then the vector-font group from
                    // name through margin, then the bitmap-font group from name through margin.
                    // This order must match the helper's parameters, and the same list is repeated
                    // in both Init_CharDisplay calls below.
                    PropertySetFunc.TransFunc_CharDisplay(Pdata, DrawData.TitleBarInfo.TextInfo, DrawDataRefs,
                        ReferenceFileFunc.GRAPHICMULTIMEDIA_CHAR_BASE_FONTTYPE,
                        ReferenceFileFunc.GRAPHICMULTIMEDIA_CHAR_BASE_VETOR_FONTNAME,
                        ReferenceFileFunc.GRAPHICMULTIMEDIA_CHAR_BASE_VETOR_FONTSIZE,
                        ReferenceFileFunc.GRAPHICMULTIMEDIA_CHAR_BASE_VETOR_FONTHSTRECH,
                        ReferenceFileFunc.GRAPHICMULTIMEDIA_CHAR_BASE_VETOR_FONTFORECOLOR,
                        ReferenceFileFunc.GRAPHICMULTIMEDIA_CHAR_BASE_VETOR_FONTBACKCOLOR,
                        ReferenceFileFunc.GRAPHICMULTIMEDIA_CHAR_BASE_VETOR_HORI,
                        ReferenceFileFunc.GRAPHICMULTIMEDIA_CHAR_BASE_VETOR_VERTI,
                        ReferenceFileFunc.GRAPHICMULTIMEDIA_CHAR_BASE_VETOR_BOLD,
                        ReferenceFileFunc.GRAPHICMULTIMEDIA_CHAR_BASE_VETOR_FONTITALIC,
                        ReferenceFileFunc.GRAPHICMULTIMEDIA_CHAR_BASE_VETOR_STRIKETHOUGHT,
                        ReferenceFileFunc.GRAPHICMULTIMEDIA_CHAR_BASE_VETOR_UNDERLINE,
                        ReferenceFileFunc.GRAPHICMULTIMEDIA_CHAR_BASE_VETOR_MARGIN,
                        ReferenceFileFunc.GRAPHICMULTIMEDIA_CHAR_BASE_BITMAP_FONTNAME,
                        ReferenceFileFunc.GRAPHICMULTIMEDIA_CHAR_BASE_BITMAP_FONTSIZEX,
                        ReferenceFileFunc.GRAPHICMULTIMEDIA_CHAR_BASE_BITMAP_FONTSIZEY,
                        ReferenceFileFunc.GRAPHICMULTIMEDIA_CHAR_BASE_BITMAP_FONTFORECOLOR,
                        ReferenceFileFunc.GRAPHICMULTIMEDIA_CHAR_BASE_BITMAP_FONTBACKCOLOR,
                        ReferenceFileFunc.GRAPHICMULTIMEDIA_CHAR_BASE_BITMAP_HORI,
                        ReferenceFileFunc.GRAPHICMULTIMEDIA_CHAR_BASE_BITMAP_VERTI,
                        ReferenceFileFunc.GRAPHICMULTIMEDIA_CHAR_BASE_BITMAP_SAMLLFONTSIZE,
                        ReferenceFileFunc.GRAPHICMULTIMEDIA_CHAR_BASE_BITMAP_LARGEFONTSIZE,
                        ReferenceFileFunc.GRAPHICMULTIMEDIA_CHAR_BASE_BITMAP_MARGIN);
                }
                else
                {
                    // TextInfo is null in this branch, so the display is built from the project's
                    // core font setting first, as in the missing-section branch below.
                    DrawData.TitleBarInfo.TextInfo = PropertySetFunc.CoreCharSettingFontType(Pdata, false, ModelFontKinds.ALL).Display;
                    // The display taken from the project's core font setting is then passed to
                    // Init_CharDisplay rather than the Trans variant, with the same key list as
                    // above.
                    PropertySetFunc.Init_CharDisplay(Pdata, DrawData.TitleBarInfo.TextInfo, DrawDataRefs,
                        ReferenceFileFunc.GRAPHICMULTIMEDIA_CHAR_BASE_FONTTYPE,
                        ReferenceFileFunc.GRAPHICMULTIMEDIA_CHAR_BASE_VETOR_FONTNAME,
                        ReferenceFileFunc.GRAPHICMULTIMEDIA_CHAR_BASE_VETOR_FONTSIZE,
                        ReferenceFileFunc.GRAPHICMULTIMEDIA_CHAR_BASE_VETOR_FONTHSTRECH,
                        ReferenceFileFunc.GRAPHICMULTIMEDIA_CHAR_BASE_VETOR_FONTFORECOLOR,
                        ReferenceFileFunc.GRAPHICMULTIMEDIA_CHAR_BASE_VETOR_FONTBACKCOLOR,
                        ReferenceFileFunc.GRAPHICMULTIMEDIA_CHAR_BASE_VETOR_HORI,
                        ReferenceFileFunc.GRAPHICMULTIMEDIA_CHAR_BASE_VETOR_VERTI,
                        ReferenceFileFunc.GRAPHICMULTIMEDIA_CHAR_BASE_VETOR_BOLD,
                        ReferenceFileFunc.GRAPHICMULTIMEDIA_CHAR_BASE_VETOR_FONTITALIC,
                        ReferenceFileFunc.GRAPHICMULTIMEDIA_CHAR_BASE_VETOR_STRIKETHOUGHT,
                        ReferenceFileFunc.GRAPHICMULTIMEDIA_CHAR_BASE_VETOR_UNDERLINE,
                        ReferenceFileFunc.GRAPHICMULTIMEDIA_CHAR_BASE_VETOR_MARGIN,
                        ReferenceFileFunc.GRAPHICMULTIMEDIA_CHAR_BASE_BITMAP_FONTNAME,
                        ReferenceFileFunc.GRAPHICMULTIMEDIA_CHAR_BASE_BITMAP_FONTSIZEX,
                        ReferenceFileFunc.GRAPHICMULTIMEDIA_CHAR_BASE_BITMAP_FONTSIZEY,
                        ReferenceFileFunc.GRAPHICMULTIMEDIA_CHAR_BASE_BITMAP_FONTFORECOLOR,
                        ReferenceFileFunc.GRAPHICMULTIMEDIA_CHAR_BASE_BITMAP_FONTBACKCOLOR,
                        ReferenceFileFunc.GRAPHICMULTIMEDIA_CHAR_BASE_BITMAP_HORI,
                        ReferenceFileFunc.GRAPHICMULTIMEDIA_CHAR_BASE_BITMAP_VERTI,
                        ReferenceFileFunc.GRAPHICMULTIMEDIA_CHAR_BASE_BITMAP_SAMLLFONTSIZE,
                        ReferenceFileFunc.GRAPHICMULTIMEDIA_CHAR_BASE_BITMAP_LARGEFONTSIZE,
                        ReferenceFileFunc.GRAPHICMULTIMEDIA_CHAR_BASE_BITMAP_MARGIN);
                }
            }
            else
            {
                // No title bar exists, so a new MultimediaTitleBarInfo is created and the switch
                // and four view flags are filled through Init_BoolCheck with the same keys as the
                // existing-section branch.
                DrawData.TitleBarInfo = new MultimediaTitleBarInfo();
                DrawData.TitleBarInfo.UseTitleBar = PropertySetFunc.Init_BoolCheck(ReferenceFileFunc.GRAPHICMULTIMEDIA_USETITLEBAR, DrawDataRefs, DrawData.TitleBarInfo.UseTitleBar);
                DrawData.TitleBarInfo.ViewFileNumber = PropertySetFunc.Init_BoolCheck(ReferenceFileFunc.GRAPHICMULTIMEDIA_VIEWFILENUMBER, DrawDataRefs, DrawData.TitleBarInfo.ViewFileNumber);
                DrawData.TitleBarInfo.ViewMoiveFileLocation = PropertySetFunc.Init_BoolCheck(ReferenceFileFunc.GRAPHICMULTIMEDIA_VIEWMOIVEFILELOCATION, DrawDataRefs, DrawData.TitleBarInfo.ViewMoiveFileLocation);
                DrawData.TitleBarInfo.ViewFileName = PropertySetFunc.Init_BoolCheck(ReferenceFileFunc.GRAPHICMULTIMEDIA_VIEWFILENAME, DrawDataRefs, DrawData.TitleBarInfo.ViewFileName);
                DrawData.TitleBarInfo.ViewDesc = PropertySetFunc.Init_BoolCheck(ReferenceFileFunc.GRAPHICMULTIMEDIA_VIEWDESC, DrawDataRefs, DrawData.TitleBarInfo.ViewDesc);

                // The core font display from Pdata is used only when the new
                // MultimediaTitleBarInfo leaves TextInfo null. An instance supplied by the
                // constructor is kept as it is.
                if (DrawData.TitleBarInfo.TextInfo == null) DrawData.TitleBarInfo.TextInfo = PropertySetFunc.CoreCharSettingFontType(Pdata, false, ModelFontKinds.ALL).Display;

                // Runs whether or not TextInfo was just replaced, so the new title bar always gets
                // its text settings through Init_CharDisplay.
                PropertySetFunc.Init_CharDisplay(Pdata, DrawData.TitleBarInfo.TextInfo, DrawDataRefs,
                    ReferenceFileFunc.GRAPHICMULTIMEDIA_CHAR_BASE_FONTTYPE,
                    ReferenceFileFunc.GRAPHICMULTIMEDIA_CHAR_BASE_VETOR_FONTNAME,
                    ReferenceFileFunc.GRAPHICMULTIMEDIA_CHAR_BASE_VETOR_FONTSIZE,
                    ReferenceFileFunc.GRAPHICMULTIMEDIA_CHAR_BASE_VETOR_FONTHSTRECH,
                    ReferenceFileFunc.GRAPHICMULTIMEDIA_CHAR_BASE_VETOR_FONTFORECOLOR,
                    ReferenceFileFunc.GRAPHICMULTIMEDIA_CHAR_BASE_VETOR_FONTBACKCOLOR,
                    ReferenceFileFunc.GRAPHICMULTIMEDIA_CHAR_BASE_VETOR_HORI,
                    ReferenceFileFunc.GRAPHICMULTIMEDIA_CHAR_BASE_VETOR_VERTI,
                    ReferenceFileFunc.GRAPHICMULTIMEDIA_CHAR_BASE_VETOR_BOLD,
                    ReferenceFileFunc.GRAPHICMULTIMEDIA_CHAR_BASE_VETOR_FONTITALIC,
                    ReferenceFileFunc.GRAPHICMULTIMEDIA_CHAR_BASE_VETOR_STRIKETHOUGHT,
                    ReferenceFileFunc.GRAPHICMULTIMEDIA_CHAR_BASE_VETOR_UNDERLINE,
                    ReferenceFileFunc.GRAPHICMULTIMEDIA_CHAR_BASE_VETOR_MARGIN,
                    ReferenceFileFunc.GRAPHICMULTIMEDIA_CHAR_BASE_BITMAP_FONTNAME,
                    ReferenceFileFunc.GRAPHICMULTIMEDIA_CHAR_BASE_BITMAP_FONTSIZEX,
                    ReferenceFileFunc.GRAPHICMULTIMEDIA_CHAR_BASE_BITMAP_FONTSIZEY,
                    ReferenceFileFunc.GRAPHICMULTIMEDIA_CHAR_BASE_BITMAP_FONTFORECOLOR,
                    ReferenceFileFunc.GRAPHICMULTIMEDIA_CHAR_BASE_BITMAP_FONTBACKCOLOR,
                    ReferenceFileFunc.GRAPHICMULTIMEDIA_CHAR_BASE_BITMAP_HORI,
                    ReferenceFileFunc.GRAPHICMULTIMEDIA_CHAR_BASE_BITMAP_VERTI,
                    ReferenceFileFunc.GRAPHICMULTIMEDIA_CHAR_BASE_BITMAP_SAMLLFONTSIZE,
                    ReferenceFileFunc.GRAPHICMULTIMEDIA_CHAR_BASE_BITMAP_LARGEFONTSIZE,
                    ReferenceFileFunc.GRAPHICMULTIMEDIA_CHAR_BASE_BITMAP_MARGIN);
            }

            // 공통 설정
            if (DrawData.Common != null)
            {
                // 권한 기능 설정
                PropertySetFunc.TransFunc_Security_Auth(
                        DrawDataRefs,
                        DrawData.Common,
                        ReferenceFileFunc.GRAPHICMULTIMEDIA_OBJECTAUTH_GROUPBOX,
                        ReferenceFileFunc.GRAPHICMULTIMEDIA_OBJECTAUTH_RANK,
                        ReferenceFileFunc.GRAPHICMULTIMEDIA_OBJECTAUTH_ONLYONECHECK,
                        ReferenceFileFunc.GRAPHICMULTIMEDIA_OBJECTAUTH_USESAVEHIDE,
                        ReferenceFileFunc.GRAPHICMULTIMEDIA_OBJECTAUTH_USENOAUTHWINDOW,
                        ReferenceFileFunc.GRAPHICMULTIMEDIA_OBJECTAUTH_NOAUTHWINDOWID,
                        ReferenceFileFunc.GRAPHICMULTIMEDIA_OBJECTAUTH_NOAUTHWINDOWIDBUTTON);

                // 인터락 설정
                PropertySetFunc.TransFunc_InterLock_Display(DrawDataRefs, DrawData.Common,
                    ReferenceFileFunc.GRAPHICMULTIMEDIA_INTERLOCK_DISPLAY_GROUPBOX,
                    ReferenceFileFunc.GRAPHICMULTIMEDIA_INTERLOCK_DISPLAY_USECONDITION,
                    ReferenceFileFunc.GRAPHICMULTIMEDIA_INTERLOCK_DISPLAY_TRANSTYPE,
                    ReferenceFileFunc.GRAPHICMULTIMEDIA_INTERLOCK_DISPLAY_BITNUMBER,
                    ReferenceFileFunc.GRAPHICMULTIMEDIA_INTERLOCK_DISPLAY_AREANUMBER);

                // 스크립트입력 설정
                PropertySetFunc.TransFunc_Script_Input(DrawDataRefs, DrawData.Common,
                    ReferenceFileFunc.GRAPHICMULTIMEDIA_SCRIPT_INPUT_GROUPBOX,
                    ReferenceFileFunc.GRAPHICMULTIMEDIA_SCRIPT_INPUT_USE);

                // 스크립트출력 설정
                PropertySetFunc.TransFunc_Script_Output(DrawDataRefs, DrawData.Common,
                    ReferenceFileFunc.GRAPHICMULTIMEDIA_SCRIPT_OUTPUT_GROUPBOX,
                    ReferenceFileFunc.GRAPHICMULTIMEDIA_SCRIPT_OUTPUT_USE);
            }
            else
            {
                // No common section exists, so a new CommonSetting is created. The four Init
                // helpers that follow each receive it, together with the same key groups the
                // existing-section branch passes to the Trans helpers: object rights, interlock
                // display, script input and script output, in that order.
                DrawData.Common = new CommonSetting();

                // 권한 기능 설정
                PropertySetFunc.Init_Security_Auth(
                        DrawDataRefs,
                        DrawData.Common,
                        ReferenceFileFunc.GRAPHICMULTIMEDIA_OBJECTAUTH_GROUPBOX,
                        ReferenceFileFunc.GRAPHICMULTIMEDIA_OBJECTAUTH_RANK,
                        ReferenceFileFunc.GRAPHICMULTIMEDIA_OBJECTAUTH_ONLYONECHECK,
                        ReferenceFileFunc.GRAPHICMULTIMEDIA_OBJECTAUTH_USESAVEHIDE,
                        ReferenceFileFunc.GRAPHICMULTIMEDIA_OBJECTAUTH_USENOAUTHWINDOW,
                        ReferenceFileFunc.GRAPHICMULTIMEDIA_OBJECTAUTH_NOAUTHWINDOWID,
                        ReferenceFileFunc.GRAPHICMULTIMEDIA_OBJECTAUTH_NOAUTHWINDOWIDBUTTON);

                // 인터락 설정
                PropertySetFunc.Init_InterLock_Display(DrawDataRefs, DrawData.Common,
                    ReferenceFileFunc.GRAPHICMULTIMEDIA_INTERLOCK_DISPLAY_GROUPBOX,
                    ReferenceFileFunc.GRAPHICMULTIMEDIA_INTERLOCK_DISPLAY_USECONDITION,
                    ReferenceFileFunc.GRAPHICMULTIMEDIA_INTERLOCK_DISPLAY_TRANSTYPE,
                    ReferenceFileFunc.GRAPHICMULTIMEDIA_INTERLOCK_DISPLAY_BITNUMBER,
                    ReferenceFileFunc.GRAPHICMULTIMEDIA_INTERLOCK_DISPLAY_AREANUMBER);

                // 스크립트입력 설정
                PropertySetFunc.Init_Script_Input(DrawDataRefs, DrawData.Common,
                    ReferenceFileFunc.GRAPHICMULTIMEDIA_SCRIPT_INPUT_GROUPBOX,
                    ReferenceFileFunc.GRAPHICMULTIMEDIA_SCRIPT_INPUT_USE);

                // 스크립트출력 설정
                PropertySetFunc.Init_Script_Output(DrawDataRefs, DrawData.Common,
                    ReferenceFileFunc.GRAPHICMULTIMEDIA_SCRIPT_OUTPUT_GROUPBOX,
                    ReferenceFileFunc.GRAPHICMULTIMEDIA_SCRIPT_OUTPUT_USE);
            }
        }
    }
}
