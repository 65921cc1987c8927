/*
 * Brings a digital clock drawing object's property groups in line with a shared reference table:
 * the date/time display, the background fill, the character style, the outline and the figure
 * effects. Each group is checked in turn. When a group is present, its object is passed to a
 * TransFunc_ helper. When it is missing (a null object or an empty list), a new object is created,
 * attached to DrawData, and passed to the matching Init_ helper. Both branches of a group use the
 * same ReferenceFileFunc keys in the same order. Every call shares Pdata and DrawDataRefs, and
 * nothing is returned; all results live on DrawData.
 */
using System;
using System.Collections.Generic;
using sydetro.Type;

namespace LibrarySolution
{
    /// <summary>
    /// 对象初始化函数
    /// </summary>
    public static partial class ObjectInitFunc
    {
        /// <summary>
        /// Because DrawData is passed by ref, the member assignments below reach the caller's
        /// variable even if GraphicDigitalClock is a value type. DrawData.GraphicLayer and its
        /// Background, Char and OutLine lists must be non-null on entry. Their Count is read
        /// without a null check, so a null list throws here rather than being replaced with a
        /// default.
        /// </summary>
        public static void Trans_GraphicDigitalClock(ProjectData Pdata, SortedList<string, ReferenceStruct> DrawDataRefs, ref GraphicDigitalClock DrawData)
        {
            // DateTimeDisplay is a single object rather than a list, so it counts as missing only
            // when it is null. An existing instance is kept and handed to the TransFunc_ helper
            // with the five date/time keys.
            if (DrawData.DateTimeDisplay != null)
            {
                PropertySetFunc.TransFunc_DateTimeDisplayInfo(Pdata, DrawData.DateTimeDisplay,
                    DrawDataRefs, ReferenceFileFunc.GRAPHICDIGITALCLOCK_DATETIMETYPE,
                    ReferenceFileFunc.GRAPHICDIGITALCLOCK_DISPLAYDATETYPE,
                    ReferenceFileFunc.GRAPHICDIGITALCLOCK_DISPLAYTIMETYPE,
                    ReferenceFileFunc.GRAPHICDIGITALCLOCK_ISDAY,
                    ReferenceFileFunc.GRAPHICDIGITALCLOCK_ISZEROFILL);
            }
            else
            {
                // The new instance is stored on DrawData before Init_DateTimeDisplayInfo runs.
                // Whatever the helper sets on it therefore ends up attached to the clock, and no
                // second assignment is needed afterwards.
                DrawData.DateTimeDisplay = new DateTimeDisplayInfo();
                PropertySetFunc.Init_DateTimeDisplayInfo(Pdata, DrawData.DateTimeDisplay, DrawDataRefs,
                    ReferenceFileFunc.GRAPHICDIGITALCLOCK_DATETIMETYPE,
                    ReferenceFileFunc.GRAPHICDIGITALCLOCK_DISPLAYDATETYPE,
                    ReferenceFileFunc.GRAPHICDIGITALCLOCK_DISPLAYTIMETYPE,
                    ReferenceFileFunc.GRAPHICDIGITALCLOCK_ISDAY,
                    ReferenceFileFunc.GRAPHICDIGITALCLOCK_ISZEROFILL);
            }

            // Only the first background entry is handled. For example, a list with three
            // FillSettings has Background[0] passed on and entries 1 and 2 left untouched. An
            // empty list falls through to the else branch, which builds a default.
            if (DrawData.GraphicLayer.Background.Count != 0)
            {
                // This key list and the one in the Init_FillSetting call below are identical and
                // order-sensitive, since they are passed positionally. A key added or reordered in
                // one call must be changed in the other to keep the two paths consistent.
                PropertySetFunc.TransFunc_FillSetting(Pdata, DrawData.GraphicLayer.Background[0], DrawDataRefs,
                    ReferenceFileFunc.GRAPHICDIGITALCLOCK_BACK_FILL_GROUPBOX,
                    ReferenceFileFunc.GRAPHICDIGITALCLOCK_BACK_FILL_TYPE,
                    ReferenceFileFunc.GRAPHICDIGITALCLOCK_BACK_FILL_SOLIDFILL,
                    ReferenceFileFunc.GRAPHICDIGITALCLOCK_BACK_FILL_GRADIENT,
                    ReferenceFileFunc.GRAPHICDIGITALCLOCK_BACK_FILL_PATTERN,
                    ReferenceFileFunc.GRAPHICDIGITALCLOCK_BACK_FILL_PATTERNFORECOLOR,
                    ReferenceFileFunc.GRAPHICDIGITALCLOCK_BACK_FILL_PATTERNBACKCOLOR,
                    ReferenceFileFunc.GRAPHICDIGITALCLOCK_BACK_FILL_DEFAULTLIBRARY,
                    ReferenceFileFunc.GRAPHICDIGITALCLOCK_BACK_FILL_IMAGEIMAGESTRECH,
                    ReferenceFileFunc.GRAPHICDIGITALCLOCK_BACK_FILL_VECTORIMAGESTRECH,
                    ReferenceFileFunc.GRAPHICDIGITALCLOCK_BACK_FILL_DEFAULTLIBESTRECH,
                    ReferenceFileFunc.GRAPHICDIGITALCLOCK_BACK_FILL_IMAGE_PROJECTFIND,
                    ReferenceFileFunc.GRAPHICDIGITALCLOCK_BACK_FILL_IMAGE_FIND,
                    ReferenceFileFunc.GRAPHICDIGITALCLOCK_BACK_FILL_VECTOR_PROJECTFIND,
                    ReferenceFileFunc.GRAPHICDIGITALCLOCK_BACK_FILL_VECTOR_FIND,
                    ReferenceFileFunc.GRAPHICDIGITALCLOCK_BACK_FILL_GIF_PROJECTFIND,
                    ReferenceFileFunc.GRAPHICDIGITALCLOCK_BACK_FILL_GIF_FIND,
                    ReferenceFileFunc.GRAPHICDIGITALCLOCK_BACK_FILL_GIF_EDIT,
                    ReferenceFileFunc.GRAPHICDIGITALCLOCK_BACK_FILL_DEFALUTLIB,
                    ReferenceFileFunc.GRAPHICDIGITALCLOCK_BACK_FILL_PART_PROJECTFIND,
                    ReferenceFileFunc.GRAPHICDIGITALCLOCK_BACK_FILL_PART_FIND,
                    ReferenceFileFunc.GRAPHICDIGITALCLOCK_BACK_FILL_BASESHAPEFRAMECOLOR,
                    ReferenceFileFunc.GRAPHICDIGITALCLOCK_BACK_FILL_BASESHAPEFLATECOLOR,
                    ReferenceFileFunc.GRAPHICDIGITALCLOCK_BACK_FILL_BASESHAPETYPE,
                    ReferenceFileFunc.GRAPHICDIGITALCLOCK_BACK_FILL_MASK_GROUPBOX,
                    ReferenceFileFunc.GRAPHICDIGITALCLOCK_BACK_FILL_MASK_TYPE,
                    ReferenceFileFunc.GRAPHICDIGITALCLOCK_BACK_FILL_MASK_PATTERN,
                    ReferenceFileFunc.GRAPHICDIGITALCLOCK_BACK_FILL_BLINK_GROUPBOX,
                    ReferenceFileFunc.GRAPHICDIGITALCLOCK_BACK_FILL_BLINK_USEED,
                    ReferenceFileFunc.GRAPHICDIGITALCLOCK_BACK_FILL_BLINK_SPEED);
            }
            else
            {
                // The list is replaced with a one-entry list instead of having an entry appended.
                // After this line, Count is 1 and Background[0] is the fresh FillSetting that the
                // Init_ call fills in.
                DrawData.GraphicLayer.Background = new HwCommList<FillSetting>()
                {
                    new FillSetting()
                };
                // This runs only for a clock that had no background. It initialises the new entry
                // from the same fill, mask and blink keys that the existing-entry path passes to
                // TransFunc_FillSetting.
                PropertySetFunc.Init_FillSetting(Pdata, DrawData.GraphicLayer.Background[0], DrawDataRefs,
                    ReferenceFileFunc.GRAPHICDIGITALCLOCK_BACK_FILL_GROUPBOX,
                    ReferenceFileFunc.GRAPHICDIGITALCLOCK_BACK_FILL_TYPE,
                    ReferenceFileFunc.GRAPHICDIGITALCLOCK_BACK_FILL_SOLIDFILL,
                    ReferenceFileFunc.GRAPHICDIGITALCLOCK_BACK_FILL_GRADIENT,
                    ReferenceFileFunc.GRAPHICDIGITALCLOCK_BACK_FILL_PATTERN,
                    ReferenceFileFunc.GRAPHICDIGITALCLOCK_BACK_FILL_PATTERNFORECOLOR,
                    ReferenceFileFunc.GRAPHICDIGITALCLOCK_BACK_FILL_PATTERNBACKCOLOR,
                    ReferenceFileFunc.GRAPHICDIGITALCLOCK_BACK_FILL_DEFAULTLIBRARY,
                    ReferenceFileFunc.GRAPHICDIGITALCLOCK_BACK_FILL_IMAGEIMAGESTRECH,
                    ReferenceFileFunc.GRAPHICDIGITALCLOCK_BACK_FILL_VECTORIMAGESTRECH,
                    ReferenceFileFunc.GRAPHICDIGITALCLOCK_BACK_FILL_DEFAULTLIBESTRECH,    
                    ReferenceFileFunc.GRAPHICDIGITALCLOCK_BACK_FILL_IMAGE_PROJECTFIND,
                    ReferenceFileFunc.GRAPHICDIGITALCLOCK_BACK_FILL_IMAGE_FIND,
                    ReferenceFileFunc.GRAPHICDIGITALCLOCK_BACK_FILL_VECTOR_PROJECTFIND,
                    ReferenceFileFunc.GRAPHICDIGITALCLOCK_BACK_FILL_VECTOR_FIND,
                    ReferenceFileFunc.GRAPHICDIGITALCLOCK_BACK_FILL_GIF_PROJECTFIND,
                    ReferenceFileFunc.GRAPHICDIGITALCLOCK_BACK_FILL_GIF_FIND,
                    ReferenceFileFunc.GRAPHICDIGITALCLOCK_BACK_FILL_GIF_EDIT,
                    ReferenceFileFunc.GRAPHICDIGITALCLOCK_BACK_FILL_DEFALUTLIB,
                    ReferenceFileFunc.GRAPHICDIGITALCLOCK_BACK_FILL_PART_PROJECTFIND,
                    ReferenceFileFunc.GRAPHICDIGITALCLOCK_BACK_FILL_PART_FIND,
                    ReferenceFileFunc.GRAPHICDIGITALCLOCK_BACK_FILL_BASESHAPEFRAMECOLOR,
                    ReferenceFileFunc.GRAPHICDIGITALCLOCK_BACK_FILL_BASESHAPEFLATECOLOR,
                    ReferenceFileFunc.GRAPHICDIGITALCLOCK_BACK_FILL_BASESHAPETYPE,
                    ReferenceFileFunc.GRAPHICDIGITALCLOCK_BACK_FILL_MASK_GROUPBOX,
                    ReferenceFileFunc.GRAPHICDIGITALCLOCK_BACK_FILL_MASK_TYPE,
                    ReferenceFileFunc.GRAPHICDIGITALCLOCK_BACK_FILL_MASK_PATTERN,
                    ReferenceFileFunc.GRAPHICDIGITALCLOCK_BACK_FILL_BLINK_GROUPBOX,
                    ReferenceFileFunc.GRAPHICDIGITALCLOCK_BACK_FILL_BLINK_USEED,
                    ReferenceFileFunc.GRAPHICDIGITALCLOCK_BACK_FILL_BLINK_SPEED);
            }

            // As with the background, only Char[0] is passed on; any further character settings in
            // the list are left as they are. An empty list goes to the else branch.
            if (DrawData.GraphicLayer.Char.Count != 0)
            {
                // UseChar is forced on before the helper runs, so the stored value of the first
                // entry is overwritten whatever it was. The else branch does the same, so after
                // this method Char[0].UseChar is true on both paths.
                DrawData.GraphicLayer.Char[0].UseChar = true;
                // The keys are grouped as base/use and font type, then the vector font fields,
                // then the bitmap font fields, then blink. The same sequence is passed to
                // Init_CharSetting below, and the two lists must stay aligned.
                PropertySetFunc.TransFunc_CharSetting(Pdata, DrawData.GraphicLayer.Char[0], DrawDataRefs,
                    ReferenceFileFunc.GRAPHICDIGITALCLOCK_CHAR_BASE_USEED,
                    ReferenceFileFunc.GRAPHICDIGITALCLOCK_CHAR_BASE_FONTTYPE,
                    ReferenceFileFunc.GRAPHICDIGITALCLOCK_CHAR_BASE_VETOR_DATATYPE,
                    ReferenceFileFunc.GRAPHICDIGITALCLOCK_CHAR_BASE_VETOR_FONTNAME,
                    ReferenceFileFunc.GRAPHICDIGITALCLOCK_CHAR_BASE_VETOR_FONTSIZE,
                    ReferenceFileFunc.GRAPHICDIGITALCLOCK_CHAR_BASE_VETOR_FONTHSTRECH,
                    ReferenceFileFunc.GRAPHICDIGITALCLOCK_CHAR_BASE_VETOR_FONTFORECOLOR,
                    ReferenceFileFunc.GRAPHICDIGITALCLOCK_CHAR_BASE_VETOR_FONTBACKCOLOR,
                    ReferenceFileFunc.GRAPHICDIGITALCLOCK_CHAR_BASE_VETOR_HORI,
                    ReferenceFileFunc.GRAPHICDIGITALCLOCK_CHAR_BASE_VETOR_VERTI,
                    ReferenceFileFunc.GRAPHICDIGITALCLOCK_CHAR_BASE_VETOR_BOLD,
                    ReferenceFileFunc.GRAPHICDIGITALCLOCK_CHAR_BASE_VETOR_FONTITALIC,
                    ReferenceFileFunc.GRAPHICDIGITALCLOCK_CHAR_BASE_VETOR_STRIKETHOUGHT,
                    ReferenceFileFunc.GRAPHICDIGITALCLOCK_CHAR_BASE_VETOR_UNDERLINE,
                    ReferenceFileFunc.GRAPHICDIGITALCLOCK_CHAR_BASE_VETOR_MARGIN,
                    ReferenceFileFunc.GRAPHICDIGITALCLOCK_CHAR_BASE_BITMAP_DATATYPE,
                    ReferenceFileFunc.GRAPHICDIGITALCLOCK_CHAR_BASE_BITMAP_FONTNAME,
                    ReferenceFileFunc.GRAPHICDIGITALCLOCK_CHAR_BASE_BITMAP_FONTSIZEX,
                    ReferenceFileFunc.GRAPHICDIGITALCLOCK_CHAR_BASE_BITMAP_FONTSIZEY,
                    ReferenceFileFunc.GRAPHICDIGITALCLOCK_CHAR_BASE_BITMAP_FONTFORECOLOR,
                    ReferenceFileFunc.GRAPHICDIGITALCLOCK_CHAR_BASE_BITMAP_FONTBACKCOLOR,
                    ReferenceFileFunc.GRAPHICDIGITALCLOCK_CHAR_BASE_BITMAP_HORI,
                    ReferenceFileFunc.GRAPHICDIGITALCLOCK_CHAR_BASE_BITMAP_VERTI,
                    ReferenceFileFunc.GRAPHICDIGITALCLOCK_CHAR_BASE_BITMAP_SAMLLFONTSIZE,
                    ReferenceFileFunc.GRAPHICDIGITALCLOCK_CHAR_BASE_BITMAP_LARGEFONTSIZE,
                    ReferenceFileFunc.GRAPHICDIGITALCLOCK_CHAR_BASE_BITMAP_MARGIN,
                    ReferenceFileFunc.GRAPHICDIGITALCLOCK_CHAR_BASE_BLINK_GROUPBOX,
                    ReferenceFileFunc.GRAPHICDIGITALCLOCK_CHAR_BASE_BLINK_USEED,
                    ReferenceFileFunc.GRAPHICDIGITALCLOCK_CHAR_BASE_BLINK_SPEED);
            }
            else
            {
                // Unlike the other groups, the default character entry comes from
                // CoreCharSettingFontType with false and ModelFontKinds.ALL rather than from a
                // plain constructor. The font-related fields are set up by that call before
                // Init_CharSetting sees the object.
                DrawData.GraphicLayer.Char = new HwCommList<CharSetting>()
                {
                    PropertySetFunc.CoreCharSettingFontType(Pdata, false, ModelFontKinds.ALL)
                };
                // Set on the new entry before Init_CharSetting, matching the existing-entry path,
                // so the helper always receives a character setting with UseChar true.
                DrawData.GraphicLayer.Char[0].UseChar = true;
                // This runs only when the clock had no character settings. It initialises the
                // entry created just above, using the same keys as the TransFunc_CharSetting call.
                PropertySetFunc.Init_CharSetting(Pdata, DrawData.GraphicLayer.Char[0], DrawDataRefs,
                    ReferenceFileFunc.GRAPHICDIGITALCLOCK_CHAR_BASE_USEED,
                    ReferenceFileFunc.GRAPHICDIGITALCLOCK_CHAR_BASE_FONTTYPE,
                    ReferenceFileFunc.GRAPHICDIGITALCLOCK_CHAR_BASE_VETOR_DATATYPE,
                    ReferenceFileFunc.GRAPHICDIGITALCLOCK_CHAR_BASE_VETOR_FONTNAME,
                    ReferenceFileFunc.GRAPHICDIGITALCLOCK_CHAR_BASE_VETOR_FONTSIZE,
                    ReferenceFileFunc.GRAPHICDIGITALCLOCK_CHAR_BASE_VETOR_FONTHSTRECH,
                    ReferenceFileFunc.GRAPHICDIGITALCLOCK_CHAR_BASE_VETOR_FONTFORECOLOR,
                    ReferenceFileFunc.GRAPHICDIGITALCLOCK_CHAR_BASE_VETOR_FONTBACKCOLOR,
                    ReferenceFileFunc.GRAPHICDIGITALCLOCK_CHAR_BASE_VETOR_HORI,
                    ReferenceFileFunc.GRAPHICDIGITALCLOCK_CHAR_BASE_VETOR_VERTI,
                    ReferenceFileFunc.GRAPHICDIGITALCLOCK_CHAR_BASE_VETOR_BOLD,
                    ReferenceFileFunc.GRAPHICDIGITALCLOCK_CHAR_BASE_VETOR_FONTITALIC,
                    ReferenceFileFunc.GRAPHICDIGITALCLOCK_CHAR_BASE_VETOR_STRIKETHOUGHT,
                    ReferenceFileFunc.GRAPHICDIGITALCLOCK_CHAR_BASE_VETOR_UNDERLINE,
                    ReferenceFileFunc.GRAPHICDIGITALCLOCK_CHAR_BASE_VETOR_MARGIN,
                    ReferenceFileFunc.GRAPHICDIGITALCLOCK_CHAR_BASE_BITMAP_DATATYPE,
                    ReferenceFileFunc.GRAPHICDIGITALCLOCK_CHAR_BASE_BITMAP_FONTNAME,
                    ReferenceFileFunc.GRAPHICDIGITALCLOCK_CHAR_BASE_BITMAP_FONTSIZEX,
                    ReferenceFileFunc.GRAPHICDIGITALCLOCK_CHAR_BASE_BITMAP_FONTSIZEY,
                    ReferenceFileFunc.GRAPHICDIGITALCLOCK_CHAR_BASE_BITMAP_FONTFORECOLOR,
                    ReferenceFileFunc.GRAPHICDIGITALCLOCK_CHAR_BASE_BITMAP_FONTBACKCOLOR,
                    ReferenceFileFunc.GRAPHICDIGITALCLOCK_CHAR_BASE_BITMAP_HORI,
                    ReferenceFileFunc.GRAPHICDIGITALCLOCK_CHAR_BASE_BITMAP_VERTI,
                    ReferenceFileFunc.GRAPHICDIGITALCLOCK_CHAR_BASE_BITMAP_SAMLLFONTSIZE,
                    ReferenceFileFunc.GRAPHICDIGITALCLOCK_CHAR_BASE_BITMAP_LARGEFONTSIZE,
                    ReferenceFileFunc.GRAPHICDIGITALCLOCK_CHAR_BASE_BITMAP_MARGIN,
                    ReferenceFileFunc.GRAPHICDIGITALCLOCK_CHAR_BASE_BLINK_GROUPBOX,
                    ReferenceFileFunc.GRAPHICDIGITALCLOCK_CHAR_BASE_BLINK_USEED,
                    ReferenceFileFunc.GRAPHICDIGITALCLOCK_CHAR_BASE_BLINK_SPEED);
            }

            // Only OutLine[0] is considered. The frame keys cover use, color, thickness, dash and
            // line style plus the blink group, eight in total, passed identically on both
            // branches.
            if (DrawData.GraphicLayer.OutLine.Count != 0)
            {
                PropertySetFunc.TransFunc_LineSetting(Pdata, DrawData.GraphicLayer.OutLine[0], DrawDataRefs,
                    ReferenceFileFunc.GRAPHICDIGITALCLOCK_BACK_FREAME_USELINE,
                    ReferenceFileFunc.GRAPHICDIGITALCLOCK_BACK_FREAME_COLOR,
                    ReferenceFileFunc.GRAPHICDIGITALCLOCK_BACK_FREAME_THICKNESS,
                    ReferenceFileFunc.GRAPHICDIGITALCLOCK_BACK_FREAME_DASH,
                    ReferenceFileFunc.GRAPHICDIGITALCLOCK_BACK_FREAME_LINESTYLE,
                    ReferenceFileFunc.GRAPHICDIGITALCLOCK_BACK_FREAME_BLINK_GROUPBOX,
                    ReferenceFileFunc.GRAPHICDIGITALCLOCK_BACK_FREAME_BLINK_USEED,
                    ReferenceFileFunc.GRAPHICDIGITALCLOCK_BACK_FREAME_BLINK_SPEED);

            }
            else
            {
                // As with the other list groups, an empty outline list is replaced by a one-entry
                // list, so the index 0 access below is valid.
                DrawData.GraphicLayer.OutLine = new HwCommList<LineSetting>()
                {
                    new LineSetting()
                };
                PropertySetFunc.Init_LineSetting(Pdata, DrawData.GraphicLayer.OutLine[0], DrawDataRefs,
                    ReferenceFileFunc.GRAPHICDIGITALCLOCK_BACK_FREAME_USELINE,
                    ReferenceFileFunc.GRAPHICDIGITALCLOCK_BACK_FREAME_COLOR,
                    ReferenceFileFunc.GRAPHICDIGITALCLOCK_BACK_FREAME_THICKNESS,
                    ReferenceFileFunc.GRAPHICDIGITALCLOCK_BACK_FREAME_DASH,
                    ReferenceFileFunc.GRAPHICDIGITALCLOCK_BACK_FREAME_LINESTYLE,
                    ReferenceFileFunc.GRAPHICDIGITALCLOCK_BACK_FREAME_BLINK_GROUPBOX,
                    ReferenceFileFunc.GRAPHICDIGITALCLOCK_BACK_FREAME_BLINK_USEED,
                    ReferenceFileFunc.GRAPHICDIGITALCLOCK_BACK_FREAME_BLINK_SPEED);

            }
            // FigureEffects is a single object like DateTimeDisplay, so null, not an empty count,
            // selects the default path. Its keys cover the shadow (use, group, color, distance,
            // direction) and the blink group.
            if (DrawData.GraphicLayer.FigureEffects != null)
            {
                PropertySetFunc.TransFunc_CommonEffect(Pdata, DrawData.GraphicLayer.FigureEffects, DrawDataRefs,
                    ReferenceFileFunc.GRAPHICDIGITALCLOCK_COMMEFFECT_SHADOW_USED,
                    ReferenceFileFunc.GRAPHICDIGITALCLOCK_COMMEFFECT_SHADOW_GROUPBOX,
                    ReferenceFileFunc.GRAPHICDIGITALCLOCK_COMMEFFECT_SHADOW_COLOR,
                    ReferenceFileFunc.GRAPHICDIGITALCLOCK_COMMEFFECT_SHADOW_DISTANCE,
                    ReferenceFileFunc.GRAPHICDIGITALCLOCK_COMMEFFECT_SHADOW_DIRECT,
                    ReferenceFileFunc.GRAPHICDIGITALCLOCK_COMMEFFECT_BLINK_GROUPBOX,
                    ReferenceFileFunc.GRAPHICDIGITALCLOCK_COMMEFFECT_BLINK_USEED,
                    ReferenceFileFunc.GRAPHICDIGITALCLOCK_COMMEFFECT_BLINK_SPEED);
            }
            else
            {
                // Stored before Init_CommonEffect runs, so the initialised shadow and blink values
                // stay attached to the clock's graphic layer.
                DrawData.GraphicLayer.FigureEffects = new CommonEffect();
                PropertySetFunc.Init_CommonEffect(Pdata, DrawData.GraphicLayer.FigureEffects, DrawDataRefs,
                    ReferenceFileFunc.GRAPHICDIGITALCLOCK_COMMEFFECT_SHADOW_USED,
                    ReferenceFileFunc.GRAPHICDIGITALCLOCK_COMMEFFECT_SHADOW_GROUPBOX,
                    ReferenceFileFunc.GRAPHICDIGITALCLOCK_COMMEFFECT_SHADOW_COLOR,
                    ReferenceFileFunc.GRAPHICDIGITALCLOCK_COMMEFFECT_SHADOW_DISTANCE,
                    ReferenceFileFunc.GRAPHICDIGITALCLOCK_COMMEFFECT_SHADOW_DIRECT,
                    ReferenceFileFunc.GRAPHICDIGITALCLOCK_COMMEFFECT_BLINK_GROUPBOX,
                    ReferenceFileFunc.GRAPHICDIGITALCLOCK_COMMEFFECT_BLINK_USEED,
                    ReferenceFileFunc.GRAPHICDIGITALCLOCK_COMMEFFECT_BLINK_SPEED);
            }
        }

    }
}
