/*
 * Fills in default settings for a GraphicFileManager drawing object from a sorted list of
 * reference entries keyed by ReferenceFileFunc constants, passing the project data along for the
 * fill, color and font steps. Four scalar settings (file list count, file list order, line color
 * and line thickness) are recomputed on every call, and each call receives the setting's current
 * value. Each nested object (header fill, background fill, character display, figure effects and
 * common settings) is built and initialized only when it is null, or for the background when its
 * list is empty, so a repeated call leaves existing nested settings as they are. GraphicLayer is
 * ensured first because the Angle, Background and FigureEffects steps all reach through it. Every
 * initializer call takes its keys by position, so each key list must stay in the order of the
 * called method's parameters.
 */
using System.Collections.Generic;
using System.Windows;
using sydetro;
using sydetro.Type;

namespace LibrarySolution
{
    public static partial class ObjectInitFunc
    {
        /// <summary>
        /// GraphicFileManager 초기화
        /// </summary>
        public static void init_GraphicFileManager(ProjectData Pdata, SortedList<string, ReferenceStruct> DrawDataRefs, ref GraphicFileManager DrawData)
        {
            #region Display 초기화
            // GraphicLayer must be created before anything else, because the Angle, Background and
            // FigureEffects steps below all dereference it; moving this check later would throw on
            // an object whose GraphicLayer is null.
            if (DrawData.GraphicLayer == null)
                DrawData.GraphicLayer = new GraphicsLayer();

            // A missing Angle gets a fresh AngleInfo, and nothing else in this method reads or
            // configures it, so it keeps whatever its constructor sets.
            if (DrawData.GraphicLayer.Angle == null)
                DrawData.GraphicLayer.Angle = new AngleInfo();


            // Unlike the nested objects below, this runs on every call and overwrites
            // FileListCount with the cast result; the current count is passed in with the key and
            // the reference list.
            DrawData.FileListCount = (int)PropertySetFunc.Init_NumberCheck(ReferenceFileFunc.GRAPHICFILEMANAGER_FILELIST_COUNT, DrawDataRefs, DrawData.FileListCount);
            // The enum goes out as an integer through ToInteger and the returned value is cast
            // back to FileListOrderby; a C# enum cast does not check that the integer names a
            // defined member, so any value the check returns is stored.
            DrawData.FileListOrderby = (FileListOrderby)PropertySetFunc.Init_EnumCheck(ReferenceFileFunc.GRAPHICFILEMANAGER_FILELIST_ORDERBY, DrawDataRefs, DrawData.FileListOrderby.ToInteger());

            // Init_ColorCheck takes its arguments in a different order from the number check
            // (project data, reference list, key, current value), so the two signatures are not
            // interchangeable when editing these lines.
            DrawData.LineColor = PropertySetFunc.Init_ColorCheck(Pdata, DrawDataRefs, ReferenceFileFunc.GRAPHICFILEMANAGER_SETTING_LINECOLOR, DrawData.LineColor);
            // The same number check as the count, but its result is cast to float to fit
            // LineThickness, and it too is reassigned on every call.
            DrawData.LineThickness = (float)PropertySetFunc.Init_NumberCheck(ReferenceFileFunc.GRAPHICFILEMANAGER_SETTING_LINETHICKNESS, DrawDataRefs, DrawData.LineThickness);

            // Only a null HeaderFill is initialized, so an existing header fill, including one
            // loaded from saved data, is never reset by this method.
            if (DrawData.HeaderFill == null)
            {
                // The new FillSetting is stored before the initializer runs, so the object
                // configured below is the same instance DrawData holds.
                DrawData.HeaderFill = new FillSetting();
                // The return value is not used, so any setup must happen on the passed
                // FillSetting; the thirty HEADERBACK keys go in by position and follow the same
                // order as the BACK keys in the background call, so swapping two of them would tie
                // a fill aspect to the wrong reference entry.
                PropertySetFunc.Init_FillSetting(Pdata, DrawData.HeaderFill, DrawDataRefs,
                                                 ReferenceFileFunc.GRAPHICFILEMANAGER_HEADERBACK_FILL_GROUPBOX,
                                                 ReferenceFileFunc.GRAPHICFILEMANAGER_HEADERBACK_FILL_TYPE,
                                                 ReferenceFileFunc.GRAPHICFILEMANAGER_HEADERBACK_FILL_SOLIDFILL,
                                                 ReferenceFileFunc.GRAPHICFILEMANAGER_HEADERBACK_FILL_GRADIENT,
                                                 ReferenceFileFunc.GRAPHICFILEMANAGER_HEADERBACK_FILL_PATTERN,
                                                 ReferenceFileFunc.GRAPHICFILEMANAGER_HEADERBACK_FILL_PATTERNFORECOLOR,
                                                 ReferenceFileFunc.GRAPHICFILEMANAGER_HEADERBACK_FILL_PATTERNBACKCOLOR,
                                                 ReferenceFileFunc.GRAPHICFILEMANAGER_HEADERBACK_FILL_DEFAULTLIBRARY,
                                                 ReferenceFileFunc.GRAPHICFILEMANAGER_HEADERBACK_FILL_IMAGEIMAGESTRECH,
                                                 ReferenceFileFunc.GRAPHICFILEMANAGER_HEADERBACK_FILL_VECTORIMAGESTRECH,
                                                 ReferenceFileFunc.GRAPHICFILEMANAGER_HEADERBACK_FILL_DEFAULTLIBESTRECH,
                                                 ReferenceFileFunc.GRAPHICFILEMANAGER_HEADERBACK_FILL_PROJECTFIND,
                                                 ReferenceFileFunc.GRAPHICFILEMANAGER_HEADERBACK_FILL_FIND,
                                                 ReferenceFileFunc.GRAPHICFILEMANAGER_HEADERBACK_FILL_VECTOR_PROJECTFIND,
                                                 ReferenceFileFunc.GRAPHICFILEMANAGER_HEADERBACK_FILL_VECTOR_FIND,
                                                 ReferenceFileFunc.GRAPHICFILEMANAGER_HEADERBACK_FILL_GIF_PROJECTFIND,
                                                 ReferenceFileFunc.GRAPHICFILEMANAGER_HEADERBACK_FILL_GIF_FIND,
                                                 ReferenceFileFunc.GRAPHICFILEMANAGER_HEADERBACK_FILL_GIF_EDIT,
                                                 ReferenceFileFunc.GRAPHICFILEMANAGER_HEADERBACK_FILL_DEFALUTLIB,
                                                 ReferenceFileFunc.GRAPHICFILEMANAGER_HEADERBACK_FILL_PART_PROJECTFIND,
                                                 ReferenceFileFunc.GRAPHICFILEMANAGER_HEADERBACK_FILL_PART_FIND,
                                                 ReferenceFileFunc.GRAPHICFILEMANAGER_HEADERBACK_FILL_BASESHAPEFRAMECOLOR,
                                                 ReferenceFileFunc.GRAPHICFILEMANAGER_HEADERBACK_FILL_BASESHAPEFLATECOLOR,
                                                 ReferenceFileFunc.GRAPHICFILEMANAGER_HEADERBACK_FILL_BASESHAPETYPE,
                                                 ReferenceFileFunc.GRAPHICFILEMANAGER_HEADERBACK_FILL_MASK_GROUPBOX,
                                                 ReferenceFileFunc.GRAPHICFILEMANAGER_HEADERBACK_FILL_MASK_TYPE,
                                                 ReferenceFileFunc.GRAPHICFILEMANAGER_HEADERBACK_FILL_MASK_PATTERN,
                                                 ReferenceFileFunc.GRAPHICFILEMANAGER_HEADERBACK_FILL_BLINK_GROUPBOX,
                                                 ReferenceFileFunc.GRAPHICFILEMANAGER_HEADERBACK_FILL_BLINK_USEED,
                                                 ReferenceFileFunc.GRAPHICFILEMANAGER_HEADERBACK_FILL_BLINK_SPEED);
            }

            // Only an empty list counts as missing: Count 0 leads to initialization, while Count 1
            // or 2 leaves the list untouched. Background is dereferenced directly, so it must
            // already be non-null whenever GraphicLayer exists.
            if (DrawData.GraphicLayer.Background.Count == 0)
            {
                // The empty list is replaced by a new list holding one FillSetting rather than
                // having an item added, so another holder of the old list object does not see the
                // new fill; index 0 below is valid only because of this single element.
                DrawData.GraphicLayer.Background = new HwCommList<FillSetting>() { new FillSetting() };
                // Same call shape as the header fill, with the BACK key set instead of HEADERBACK,
                // applied to the one background entry just created.
                PropertySetFunc.Init_FillSetting(Pdata, DrawData.GraphicLayer.Background[0], DrawDataRefs,
                                                 ReferenceFileFunc.GRAPHICFILEMANAGER_BACK_FILL_GROUPBOX,
                                                 ReferenceFileFunc.GRAPHICFILEMANAGER_BACK_FILL_TYPE,
                                                 ReferenceFileFunc.GRAPHICFILEMANAGER_BACK_FILL_SOLIDFILL,
                                                 ReferenceFileFunc.GRAPHICFILEMANAGER_BACK_FILL_GRADIENT,
                                                 ReferenceFileFunc.GRAPHICFILEMANAGER_BACK_FILL_PATTERN,
                                                 ReferenceFileFunc.GRAPHICFILEMANAGER_BACK_FILL_PATTERNFORECOLOR,
                                                 ReferenceFileFunc.GRAPHICFILEMANAGER_BACK_FILL_PATTERNBACKCOLOR,
                                                 ReferenceFileFunc.GRAPHICFILEMANAGER_BACK_FILL_DEFAULTLIBRARY,
                                                 ReferenceFileFunc.GRAPHICFILEMANAGER_BACK_FILL_IMAGEIMAGESTRECH,
                                                 ReferenceFileFunc.GRAPHICFILEMANAGER_BACK_FILL_VECTORIMAGESTRECH,
                                                 ReferenceFileFunc.GRAPHICFILEMANAGER_BACK_FILL_DEFAULTLIBESTRECH,
                                                 ReferenceFileFunc.GRAPHICFILEMANAGER_BACK_FILL_PROJECTFIND,
                                                 ReferenceFileFunc.GRAPHICFILEMANAGER_BACK_FILL_FIND,
                                                 ReferenceFileFunc.GRAPHICFILEMANAGER_BACK_FILL_VECTOR_PROJECTFIND,
                                                 ReferenceFileFunc.GRAPHICFILEMANAGER_BACK_FILL_VECTOR_FIND,
                                                 ReferenceFileFunc.GRAPHICFILEMANAGER_BACK_FILL_GIF_PROJECTFIND,
                                                 ReferenceFileFunc.GRAPHICFILEMANAGER_BACK_FILL_GIF_FIND,
                                                 ReferenceFileFunc.GRAPHICFILEMANAGER_BACK_FILL_GIF_EDIT,
                                                 ReferenceFileFunc.GRAPHICFILEMANAGER_BACK_FILL_DEFALUTLIB,
                                                 ReferenceFileFunc.GRAPHICFILEMANAGER_BACK_FILL_PART_PROJECTFIND,
                                                 ReferenceFileFunc.GRAPHICFILEMANAGER_BACK_FILL_PART_FIND,
                                                 ReferenceFileFunc.GRAPHICFILEMANAGER_BACK_FILL_BASESHAPEFRAMECOLOR,
                                                 ReferenceFileFunc.GRAPHICFILEMANAGER_BACK_FILL_BASESHAPEFLATECOLOR,
                                                 ReferenceFileFunc.GRAPHICFILEMANAGER_BACK_FILL_BASESHAPETYPE,
                                                 ReferenceFileFunc.GRAPHICFILEMANAGER_BACK_FILL_MASK_GROUPBOX,
                                                 ReferenceFileFunc.GRAPHICFILEMANAGER_BACK_FILL_MASK_TYPE,
                                                 ReferenceFileFunc.GRAPHICFILEMANAGER_BACK_FILL_MASK_PATTERN,
                                                 ReferenceFileFunc.GRAPHICFILEMANAGER_BACK_FILL_BLINK_GROUPBOX,
                                                 ReferenceFileFunc.GRAPHICFILEMANAGER_BACK_FILL_BLINK_USEED,
                                                 ReferenceFileFunc.GRAPHICFILEMANAGER_BACK_FILL_BLINK_SPEED);
            }

            // As with the fills, only a null CharDisplay is built here, so an existing font setup
            // survives repeated calls.
            if (DrawData.CharDisplay == null)
            {
                // The starting CharDisplay is taken from the Display of the object that
                // CoreCharSettingFontType returns for this project with false and
                // ModelFontKinds.ALL, and it is then passed on for the reference keys to be
                // applied.
                DrawData.CharDisplay = PropertySetFunc.CoreCharSettingFontType(Pdata, false, ModelFontKinds.ALL).Display;
                // The keys fall into a base font type, a VETOR group, a BITMAP group and a blink
                // group; they are positional, so new keys must be inserted where Init_CharDisplay
                // expects them.
                PropertySetFunc.Init_CharDisplay(Pdata, DrawData.CharDisplay, DrawDataRefs,
                                                 ReferenceFileFunc.GRAPHICFILEMANAGER_CHAR_BASE_FONTTYPE,
                                                 ReferenceFileFunc.GRAPHICFILEMANAGER_CHAR_BASE_VETOR_FONTNAME,
                                                 ReferenceFileFunc.GRAPHICFILEMANAGER_CHAR_BASE_VETOR_FONTSIZE,
                                                 ReferenceFileFunc.GRAPHICFILEMANAGER_CHAR_BASE_VETOR_FONTHSTRECH,
                                                 ReferenceFileFunc.GRAPHICFILEMANAGER_CHAR_BASE_VETOR_FONTFORECOLOR,
                                                 ReferenceFileFunc.GRAPHICFILEMANAGER_CHAR_BASE_VETOR_FONTBACKCOLOR,
                                                 ReferenceFileFunc.GRAPHICFILEMANAGER_CHAR_BASE_VETOR_HORI,
                                                 ReferenceFileFunc.GRAPHICFILEMANAGER_CHAR_BASE_VETOR_VERTI,
                                                 ReferenceFileFunc.GRAPHICFILEMANAGER_CHAR_BASE_VETOR_BOLD,
                                                 ReferenceFileFunc.GRAPHICFILEMANAGER_CHAR_BASE_VETOR_FONTITALIC,
                                                 ReferenceFileFunc.GRAPHICFILEMANAGER_CHAR_BASE_VETOR_STRIKETHOUGHT,
                                                 ReferenceFileFunc.GRAPHICFILEMANAGER_CHAR_BASE_VETOR_UNDERLINE,
                                                 ReferenceFileFunc.GRAPHICFILEMANAGER_CHAR_BASE_VETOR_MARGIN,
                                                 ReferenceFileFunc.GRAPHICFILEMANAGER_CHAR_BASE_BITMAP_FONTNAME,
                                                 ReferenceFileFunc.GRAPHICFILEMANAGER_CHAR_BASE_BITMAP_FONTSIZEX,
                                                 ReferenceFileFunc.GRAPHICFILEMANAGER_CHAR_BASE_BITMAP_FONTSIZEY,
                                                 ReferenceFileFunc.GRAPHICFILEMANAGER_CHAR_BASE_BITMAP_FONTFORECOLOR,
                                                 ReferenceFileFunc.GRAPHICFILEMANAGER_CHAR_BASE_BITMAP_FONTBACKCOLOR,
                                                 ReferenceFileFunc.GRAPHICFILEMANAGER_CHAR_BASE_BITMAP_HORI,
                                                 ReferenceFileFunc.GRAPHICFILEMANAGER_CHAR_BASE_BITMAP_VERTI,
                                                 ReferenceFileFunc.GRAPHICFILEMANAGER_CHAR_BASE_BITMAP_SAMLLFONTSIZE,
                                                 ReferenceFileFunc.GRAPHICFILEMANAGER_CHAR_BASE_BITMAP_LARGEFONTSIZE,
                                                 ReferenceFileFunc.GRAPHICFILEMANAGER_CHAR_BASE_BITMAP_MARGIN,
                                                 ReferenceFileFunc.GRAPHICFILEMANAGER_CHAR_BLINK_GROUPBOX,
                                                 ReferenceFileFunc.GRAPHICFILEMANAGER_CHAR_BLINK_USEED,
                                                 ReferenceFileFunc.GRAPHICFILEMANAGER_CHAR_BLINK_SPEED);
            }

            // FigureEffects hangs off GraphicLayer rather than DrawData, which is another reason
            // GraphicLayer has to be ensured at the top.
            if (DrawData.GraphicLayer.FigureEffects == null)
            {
                DrawData.GraphicLayer.FigureEffects = new CommonEffect();
                // In the shadow keys here the USED key comes before GROUPBOX, unlike the groups
                // elsewhere in this method, so this list must follow Init_CommonEffect's own
                // parameter order rather than the pattern of the other calls.
                PropertySetFunc.Init_CommonEffect(Pdata, DrawData.GraphicLayer.FigureEffects, DrawDataRefs, 
                    ReferenceFileFunc.GRAPHICFILEMANAGER_COMMEFFECT_SHADOW_USED,
                    ReferenceFileFunc.GRAPHICFILEMANAGER_COMMEFFECT_SHADOW_GROUPBOX,
                    ReferenceFileFunc.GRAPHICFILEMANAGER_COMMEFFECT_SHADOW_COLOR,
                    ReferenceFileFunc.GRAPHICFILEMANAGER_COMMEFFECT_SHADOW_DISTANCE,
                    ReferenceFileFunc.GRAPHICFILEMANAGER_COMMEFFECT_SHADOW_DIRECT,
                    ReferenceFileFunc.GRAPHICFILEMANAGER_COMMEFFECT_BLINK_GROUPBOX,
                    ReferenceFileFunc.GRAPHICFILEMANAGER_COMMEFFECT_BLINK_USEED,
                    ReferenceFileFunc.GRAPHICFILEMANAGER_COMMEFFECT_BLINK_SPEED);
            }
            // All six sections below run only when Common is null; if a CommonSetting already
            // exists, none of them run, even for a section it was saved without.
            if (DrawData.Common == null)
            {
                // One CommonSetting is created and then filled section by section, with each of
                // the following calls writing its own part of the same object.
                DrawData.Common = new CommonSetting();
                // These calls take the reference list first and no project data, unlike the fill,
                // font and effect initializers above; this one receives the object-authority keys.
                PropertySetFunc.Init_Security_Auth(DrawDataRefs, DrawData.Common,
                                                   ReferenceFileFunc.GRAPHICFILEMANAGER_OBJECTAUTH_GROUPBOX,
                                                   ReferenceFileFunc.GRAPHICFILEMANAGER_OBJECTAUTH_RANK,
                                                   ReferenceFileFunc.GRAPHICFILEMANAGER_OBJECTAUTH_ONLYONECHECK,
                                                   ReferenceFileFunc.GRAPHICFILEMANAGER_OBJECTAUTH_USESAVEHIDE,
                                                   ReferenceFileFunc.GRAPHICFILEMANAGER_OBJECTAUTH_USENOAUTHWINDOW,
                                                   ReferenceFileFunc.GRAPHICFILEMANAGER_OBJECTAUTH_NOAUTHWINDOWID,
                                                   ReferenceFileFunc.GRAPHICFILEMANAGER_OBJECTAUTH_NOAUTHWINDOWIDBUTTON);
            
                // The click-option keys are applied to the same Common instance after the
                // authority keys.
                PropertySetFunc.Init_Security_ClickOption(DrawDataRefs, DrawData.Common,
                                                          ReferenceFileFunc.GRAPHICFILEMANAGER_CLICKOPTIONGROUPBOX,
                                                          ReferenceFileFunc.GRAPHICFILEMANAGER_CLICKOPTION_USEMINCLICKTIME,
                                                          ReferenceFileFunc.GRAPHICFILEMANAGER_CLICKOPTION_MINCLICKTIME,
                                                          ReferenceFileFunc.GRAPHICFILEMANAGER_CLICKOPTION_CONFIRMWINDOW,
                                                          ReferenceFileFunc.GRAPHICFILEMANAGER_CLICKOPTION_CONFIRMWINDOWAUTOHIDE);

                // The display interlock takes five keys, with the group box first, then use
                // condition, trans type, bit number and area number.
                PropertySetFunc.Init_InterLock_Display(DrawDataRefs, DrawData.Common,
                                                       ReferenceFileFunc.GRAPHICFILEMANAGER_INTERLOCK_DISPLAY_GROUPBOX,
                                                       ReferenceFileFunc.GRAPHICFILEMANAGER_INTERLOCK_DISPLAY_USECONDITION,
                                                       ReferenceFileFunc.GRAPHICFILEMANAGER_INTERLOCK_DISPLAY_TRANSTYPE,
                                                       ReferenceFileFunc.GRAPHICFILEMANAGER_INTERLOCK_DISPLAY_BITNUMBER,
                                                       ReferenceFileFunc.GRAPHICFILEMANAGER_INTERLOCK_DISPLAY_AREANUMBER);

                // The control interlock has the same five-key shape as the display interlock but
                // with CONTROL keys, so the two calls must not share key constants.
                PropertySetFunc.Init_InterLock_Control(DrawDataRefs, DrawData.Common,
                                                       ReferenceFileFunc.GRAPHICFILEMANAGER_INTERLOCK_CONTROL_GROUPBOX,
                                                       ReferenceFileFunc.GRAPHICFILEMANAGER_INTERLOCK_CONTROL_USECONDITION,
                                                       ReferenceFileFunc.GRAPHICFILEMANAGER_INTERLOCK_CONTROL_TRANSTYPE,
                                                       ReferenceFileFunc.GRAPHICFILEMANAGER_INTERLOCK_CONTROL_BITNUMBER,
                                                       ReferenceFileFunc.GRAPHICFILEMANAGER_INTERLOCK_CONTROL_AREANUMBER);

                // Script input and output each take only a group box key and a use key.
                PropertySetFunc.Init_Script_Input(DrawDataRefs, DrawData.Common,
                                                  ReferenceFileFunc.GRAPHICFILEMANAGER_SCRIPT_INPUT_GROUPBOX,
                                                  ReferenceFileFunc.GRAPHICFILEMANAGER_SCRIPT_INPUT_USE);

                // The last section of Common; after it the method ends without returning anything,
                // and every change has been made on the members of the DrawData passed in.
                PropertySetFunc.Init_Script_Output(DrawDataRefs, DrawData.Common,
                                                  ReferenceFileFunc.GRAPHICFILEMANAGER_SCRIPT_OUTPUT_GROUPBOX,
                                                  ReferenceFileFunc.GRAPHICFILEMANAGER_SCRIPT_OUTPUT_USE);
                
            }
            #endregion Display 초기화
        }
    }
}
