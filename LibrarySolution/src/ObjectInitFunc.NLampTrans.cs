/*
 * Brings one GraphicNLamp drawing object in line with the reference settings in DrawDataRefs. It
 * first checks StateCount and sizes the per-state layer lists (Background fills, OutLine lines and
 * Char text settings) to StateCount + 1 entries. Then every entry in those lists, the shared
 * FigureEffects object and the Common settings are passed through the PropertySetFunc helpers. Any
 * list or object that is missing is first built with an Init_ helper, while one that already
 * exists goes to the matching TransFunc_ helper. The list sizing must run first, because the later
 * loops walk whatever lengths it leaves.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

namespace LibrarySolution
{
    public static partial class ObjectInitFunc
    {
        /// <summary>
        /// DrawData is passed by ref, so the new StateCount and any FigureEffects or Common object
        /// created here reach the caller's variable. Pdata goes to the fill, line, char and effect
        /// helpers only. The Common helpers work from DrawDataRefs and the object alone. The same
        /// GRAPHICNLAMP_* reference keys are used for both Init_ and TransFunc_ calls of each kind,
        /// so the two paths read the same settings.
        /// </summary>
        public static void Trans_GraphicNLamp(ProjectData Pdata, SortedList<string, ReferenceStruct> DrawDataRefs, ref GraphicNLamp DrawData)
        {
            #region 상태수(초기값 보정)[PropertyGird(Primitive)]
            // The checked count is stored back before it is used, and every size below is
            // StateCount + 1. For example, a StateCount of 3 gives four entries per list. As the
            // value is held as a byte, StateCount + 1 is at least 1.
            DrawData.StateCount = (byte)PropertySetFunc.TransFunc_NumberCheck(ReferenceFileFunc.GRAPHICNLAMP_STATECOUNTER, DrawDataRefs, DrawData.StateCount);
            // Only Background's length is checked here. Char and OutLine are assumed to be the
            // same length, because the resize below adds to and removes from all three by the same
            // amount. If either of them is shorter than Background, the tail removal below only
            // trims it while it still holds entries; an empty list is refilled further below.
            if (!(DrawData.StateCount + 1 == DrawData.GraphicLayer.Background.Count))
            {
                // r is the signed gap between the wanted and the current Background length. With
                // StateCount 3 (target 4), a Background of 2 gives r = 2, so two entries are added
                // to each list. A Background of 6 gives r = -2, so two are removed from each.
                int r = (DrawData.StateCount + 1) - DrawData.GraphicLayer.Background.Count;

                // r is never 0 here, because the enclosing if has already ruled out equal lengths.
                // True therefore means growing, and false means shrinking by at least one.
                switch (r > 0)
                {
                    case true:
                        // In this branch r is positive, so s is simply r, the number of states to
                        // add.
                        int s = Math.Abs(r);
                        for (int i = 0; i < s; i++)
                        {
                            // Each new state gets a fresh FillSetting that Init_FillSetting fills
                            // from the GRAPHICNLAMP_BACK_FILL_* references before it is appended.
                            FillSetting Bf = new FillSetting();
                            PropertySetFunc.Init_FillSetting(Pdata, Bf, DrawDataRefs,
                                ReferenceFileFunc.GRAPHICNLAMP_BACK_FILL_GROUPBOX,
                                ReferenceFileFunc.GRAPHICNLAMP_BACK_FILL_TYPE,
                                ReferenceFileFunc.GRAPHICNLAMP_BACK_FILL_SOLIDFILL,
                                ReferenceFileFunc.GRAPHICNLAMP_BACK_FILL_GRADIENT,
                                ReferenceFileFunc.GRAPHICNLAMP_BACK_FILL_PATTERN,
                                ReferenceFileFunc.GRAPHICNLAMP_BACK_FILL_PATTERNFORECOLOR,
                                ReferenceFileFunc.GRAPHICNLAMP_BACK_FILL_PATTERNBACKCOLOR,
                                ReferenceFileFunc.GRAPHICNLAMP_BACK_FILL_DEFAULTLIBRARY,
                                ReferenceFileFunc.GRAPHICNLAMP_BACK_FILL_IMAGEIMAGESTRECH,
                                ReferenceFileFunc.GRAPHICNLAMP_BACK_FILL_VECTORIMAGESTRECH,
                                ReferenceFileFunc.GRAPHICNLAMP_BACK_FILL_DEFAULTLIBESTRECH,
                                ReferenceFileFunc.GRAPHICNLAMP_BACK_FILL_PROJECTFIND,
                                ReferenceFileFunc.GRAPHICNLAMP_BACK_FILL_FIND,
                                ReferenceFileFunc.GRAPHICNLAMP_BACK_FILL_VECTOR_PROJECTFIND,
                                ReferenceFileFunc.GRAPHICNLAMP_BACK_FILL_VECTOR_FIND,
                                ReferenceFileFunc.GRAPHICNLAMP_BACK_FILL_GIF_PROJECTFIND,
                                ReferenceFileFunc.GRAPHICNLAMP_BACK_FILL_GIF_FIND,
                                ReferenceFileFunc.GRAPHICNLAMP_BACK_FILL_GIF_EDIT,
                                ReferenceFileFunc.GRAPHICNLAMP_BACK_FILL_DEFALUTLIB,
                                ReferenceFileFunc.GRAPHICNLAMP_BACK_FILL_PART_PROJECTFIND,
                                ReferenceFileFunc.GRAPHICNLAMP_BACK_FILL_PART_FIND,
                                ReferenceFileFunc.GRAPHICNLAMP_BACK_FILL_BASESHAPEFRAMECOLOR,
                                ReferenceFileFunc.GRAPHICNLAMP_BACK_FILL_BASESHAPEFLATECOLOR,
                                ReferenceFileFunc.GRAPHICNLAMP_BACK_FILL_BASESHAPETYPE,
                                ReferenceFileFunc.GRAPHICNLAMP_BACK_FILL_MASK_GROUPBOX,
                                ReferenceFileFunc.GRAPHICNLAMP_BACK_FILL_MASK_TYPE,
                                ReferenceFileFunc.GRAPHICNLAMP_BACK_FILL_MASK_PATTERN,
                                ReferenceFileFunc.GRAPHICNLAMP_BACK_FILL_BLINK_GROUPBOX,
                                ReferenceFileFunc.GRAPHICNLAMP_BACK_FILL_BLINK_USEED,
                                ReferenceFileFunc.GRAPHICNLAMP_BACK_FILL_BLINK_SPEED);
                            // New entries go on the end, so existing states keep their indices and
                            // settings, and the new ones follow them.
                            DrawData.GraphicLayer.Background.Add(Bf);

                            // A matching outline is made for the same state in the same pass, so
                            // OutLine grows by the same count as Background.
                            LineSetting Bl = new LineSetting();
                            PropertySetFunc.Init_LineSetting(Pdata, Bl, DrawDataRefs,
                                ReferenceFileFunc.GRAPHICNLAMP_BACK_FREAME_USELINE,
                                ReferenceFileFunc.GRAPHICNLAMP_BACK_FREAME_COLOR,
                                ReferenceFileFunc.GRAPHICNLAMP_BACK_FREAME_THICKNESS,
                                ReferenceFileFunc.GRAPHICNLAMP_BACK_FREAME_DASH,
                                ReferenceFileFunc.GRAPHICNLAMP_BACK_FREAME_LINESTYLE,
                                ReferenceFileFunc.GRAPHICNLAMP_BACK_FREAME_BLINK_GROUPBOX,
                                ReferenceFileFunc.GRAPHICNLAMP_BACK_FREAME_BLINK_USEED,
                                ReferenceFileFunc.GRAPHICNLAMP_BACK_FREAME_BLINK_SPEED);
                            DrawData.GraphicLayer.OutLine.Add(Bl);

                            // Unlike the fill and line objects, the char object is produced by
                            // CoreCharSettingFontType with the arguments false and
                            // ModelFontKinds.ALL. Init_CharSetting then applies the
                            // GRAPHICNLAMP_CHAR_BASE_* references to it.
                            CharSetting Bc = PropertySetFunc.CoreCharSettingFontType(Pdata, false, ModelFontKinds.ALL);
                            PropertySetFunc.Init_CharSetting(Pdata, Bc, DrawDataRefs,
                                ReferenceFileFunc.GRAPHICNLAMP_CHAR_BASE_USEED,
                                ReferenceFileFunc.GRAPHICNLAMP_CHAR_BASE_FONTTYPE,
                                ReferenceFileFunc.GRAPHICNLAMP_CHAR_BASE_VETOR_DATATYPE,
                                ReferenceFileFunc.GRAPHICNLAMP_CHAR_BASE_VETOR_FONTNAME,
                                ReferenceFileFunc.GRAPHICNLAMP_CHAR_BASE_VETOR_FONTSIZE,
                                ReferenceFileFunc.GRAPHICNLAMP_CHAR_BASE_VETOR_FONTHSTRECH,
                                ReferenceFileFunc.GRAPHICNLAMP_CHAR_BASE_VETOR_FONTFORECOLOR,
                                ReferenceFileFunc.GRAPHICNLAMP_CHAR_BASE_VETOR_FONTBACKCOLOR,
                                ReferenceFileFunc.GRAPHICNLAMP_CHAR_BASE_VETOR_HORI,
                                ReferenceFileFunc.GRAPHICNLAMP_CHAR_BASE_VETOR_VERTI,
                                ReferenceFileFunc.GRAPHICNLAMP_CHAR_BASE_VETOR_BOLD,
                                ReferenceFileFunc.GRAPHICNLAMP_CHAR_BASE_VETOR_FONTITALIC,
                                ReferenceFileFunc.GRAPHICNLAMP_CHAR_BASE_VETOR_STRIKETHOUGHT,
                                ReferenceFileFunc.GRAPHICNLAMP_CHAR_BASE_VETOR_UNDERLINE,
                                ReferenceFileFunc.GRAPHICNLAMP_CHAR_BASE_VETOR_MARGIN,
                                ReferenceFileFunc.GRAPHICNLAMP_CHAR_BASE_BITMAP_DATATYPE,
                                ReferenceFileFunc.GRAPHICNLAMP_CHAR_BASE_BITMAP_FONTNAME,
                                ReferenceFileFunc.GRAPHICNLAMP_CHAR_BASE_BITMAP_FONTSIZEX,
                                ReferenceFileFunc.GRAPHICNLAMP_CHAR_BASE_BITMAP_FONTSIZEY,
                                ReferenceFileFunc.GRAPHICNLAMP_CHAR_BASE_BITMAP_FONTFORECOLOR,
                                ReferenceFileFunc.GRAPHICNLAMP_CHAR_BASE_BITMAP_FONTBACKCOLOR,
                                ReferenceFileFunc.GRAPHICNLAMP_CHAR_BASE_BITMAP_HORI,
                                ReferenceFileFunc.GRAPHICNLAMP_CHAR_BASE_BITMAP_VERTI,
                                ReferenceFileFunc.GRAPHICNLAMP_CHAR_BASE_BITMAP_SAMLLFONTSIZE,
                                ReferenceFileFunc.GRAPHICNLAMP_CHAR_BASE_BITMAP_LARGEFONTSIZE,
                                ReferenceFileFunc.GRAPHICNLAMP_CHAR_BASE_BITMAP_MARGIN,
                                ReferenceFileFunc.GRAPHICNLAMP_CHAR_BASE_BLINK_GROUPBOX,
                                ReferenceFileFunc.GRAPHICNLAMP_CHAR_BASE_BLINK_USEED,
                                ReferenceFileFunc.GRAPHICNLAMP_CHAR_BASE_BLINK_SPEED);
                            // After s passes, Background holds exactly StateCount + 1 entries, and
                            // Char and OutLine have each gained s entries.
                            DrawData.GraphicLayer.Char.Add(Bc);
                        }
                        break;
                    case false:
                        // t is the number of surplus states. Because the target is at least 1, t
                        // is at most Background.Count - 1, so this loop leaves at least one
                        // Background entry.
                        int t = Math.Abs(r);
                        for (int i = 0; i < t; i++)
                        {
                            // Background is trimmed from the tail without a guard, which the bound
                            // on t allows. The removal drops the highest-numbered states and keeps
                            // the lower ones unchanged.
                            DrawData.GraphicLayer.Background.RemoveAt(DrawData.GraphicLayer.Background.Count - 1);
                            if (DrawData.GraphicLayer.Char.Count > 0)
                                DrawData.GraphicLayer.Char.RemoveAt(DrawData.GraphicLayer.Char.Count - 1);
                            if (DrawData.GraphicLayer.OutLine.Count > 0)
                                DrawData.GraphicLayer.OutLine.RemoveAt(DrawData.GraphicLayer.OutLine.Count - 1);
                        }
                        break;
                }
            }

            // Entries added by the resize above were already set by Init_FillSetting and are
            // passed through TransFunc_FillSetting here as well, together with the older ones. The
            // loop walks the list's current length.
            if (DrawData.GraphicLayer.Background.Count != 0)
            {
                for (int i = 0; i < DrawData.GraphicLayer.Background.Count; i++)
                {
                    PropertySetFunc.TransFunc_FillSetting(Pdata, DrawData.GraphicLayer.Background[i], DrawDataRefs,
                        ReferenceFileFunc.GRAPHICNLAMP_BACK_FILL_GROUPBOX,
                        ReferenceFileFunc.GRAPHICNLAMP_BACK_FILL_TYPE,
                        ReferenceFileFunc.GRAPHICNLAMP_BACK_FILL_SOLIDFILL,
                        ReferenceFileFunc.GRAPHICNLAMP_BACK_FILL_GRADIENT,
                        ReferenceFileFunc.GRAPHICNLAMP_BACK_FILL_PATTERN,
                        ReferenceFileFunc.GRAPHICNLAMP_BACK_FILL_PATTERNFORECOLOR,
                        ReferenceFileFunc.GRAPHICNLAMP_BACK_FILL_PATTERNBACKCOLOR,
                        ReferenceFileFunc.GRAPHICNLAMP_BACK_FILL_DEFAULTLIBRARY,
                        ReferenceFileFunc.GRAPHICNLAMP_BACK_FILL_IMAGEIMAGESTRECH,
                        ReferenceFileFunc.GRAPHICNLAMP_BACK_FILL_VECTORIMAGESTRECH,
                        ReferenceFileFunc.GRAPHICNLAMP_BACK_FILL_DEFAULTLIBESTRECH,
                        ReferenceFileFunc.GRAPHICNLAMP_BACK_FILL_PROJECTFIND,
                        ReferenceFileFunc.GRAPHICNLAMP_BACK_FILL_FIND,
                        ReferenceFileFunc.GRAPHICNLAMP_BACK_FILL_VECTOR_PROJECTFIND,
                        ReferenceFileFunc.GRAPHICNLAMP_BACK_FILL_VECTOR_FIND,
                        ReferenceFileFunc.GRAPHICNLAMP_BACK_FILL_GIF_PROJECTFIND,
                        ReferenceFileFunc.GRAPHICNLAMP_BACK_FILL_GIF_FIND,
                        ReferenceFileFunc.GRAPHICNLAMP_BACK_FILL_GIF_EDIT,
                        ReferenceFileFunc.GRAPHICNLAMP_BACK_FILL_DEFALUTLIB,
                        ReferenceFileFunc.GRAPHICNLAMP_BACK_FILL_PART_PROJECTFIND,
                        ReferenceFileFunc.GRAPHICNLAMP_BACK_FILL_PART_FIND,
                        ReferenceFileFunc.GRAPHICNLAMP_BACK_FILL_BASESHAPEFRAMECOLOR,
                        ReferenceFileFunc.GRAPHICNLAMP_BACK_FILL_BASESHAPEFLATECOLOR,
                        ReferenceFileFunc.GRAPHICNLAMP_BACK_FILL_BASESHAPETYPE,
                        ReferenceFileFunc.GRAPHICNLAMP_BACK_FILL_MASK_GROUPBOX,
                        ReferenceFileFunc.GRAPHICNLAMP_BACK_FILL_MASK_TYPE,
                        ReferenceFileFunc.GRAPHICNLAMP_BACK_FILL_MASK_PATTERN,
                        ReferenceFileFunc.GRAPHICNLAMP_BACK_FILL_BLINK_GROUPBOX,
                        ReferenceFileFunc.GRAPHICNLAMP_BACK_FILL_BLINK_USEED,
                        ReferenceFileFunc.GRAPHICNLAMP_BACK_FILL_BLINK_SPEED);
                }
            }
            else
            {
                // With an empty Background list, one new fill is built for each of the StateCount
                // + 1 states, in the same way as in the resize branch.
                for (int i = 0; i < DrawData.StateCount + 1; i++)
                {
                    FillSetting Bf = new FillSetting();
                    PropertySetFunc.Init_FillSetting(Pdata, Bf, DrawDataRefs,
                        ReferenceFileFunc.GRAPHICNLAMP_BACK_FILL_GROUPBOX,
                        ReferenceFileFunc.GRAPHICNLAMP_BACK_FILL_TYPE,
                        ReferenceFileFunc.GRAPHICNLAMP_BACK_FILL_SOLIDFILL,
                        ReferenceFileFunc.GRAPHICNLAMP_BACK_FILL_GRADIENT,
                        ReferenceFileFunc.GRAPHICNLAMP_BACK_FILL_PATTERN,
                        ReferenceFileFunc.GRAPHICNLAMP_BACK_FILL_PATTERNFORECOLOR,
                        ReferenceFileFunc.GRAPHICNLAMP_BACK_FILL_PATTERNBACKCOLOR,
                        ReferenceFileFunc.GRAPHICNLAMP_BACK_FILL_DEFAULTLIBRARY,
                        ReferenceFileFunc.GRAPHICNLAMP_BACK_FILL_IMAGEIMAGESTRECH,
                        ReferenceFileFunc.GRAPHICNLAMP_BACK_FILL_VECTORIMAGESTRECH,
                        ReferenceFileFunc.GRAPHICNLAMP_BACK_FILL_DEFAULTLIBESTRECH,
                        ReferenceFileFunc.GRAPHICNLAMP_BACK_FILL_PROJECTFIND,
                        ReferenceFileFunc.GRAPHICNLAMP_BACK_FILL_FIND,
                        ReferenceFileFunc.GRAPHICNLAMP_BACK_FILL_VECTOR_PROJECTFIND,
                        ReferenceFileFunc.GRAPHICNLAMP_BACK_FILL_VECTOR_FIND,
                        ReferenceFileFunc.GRAPHICNLAMP_BACK_FILL_GIF_PROJECTFIND,
                        ReferenceFileFunc.GRAPHICNLAMP_BACK_FILL_GIF_FIND,
                        ReferenceFileFunc.GRAPHICNLAMP_BACK_FILL_GIF_EDIT,
                        ReferenceFileFunc.GRAPHICNLAMP_BACK_FILL_DEFALUTLIB,
                        ReferenceFileFunc.GRAPHICNLAMP_BACK_FILL_PART_PROJECTFIND,
                        ReferenceFileFunc.GRAPHICNLAMP_BACK_FILL_PART_FIND,
                        ReferenceFileFunc.GRAPHICNLAMP_BACK_FILL_BASESHAPEFRAMECOLOR,
                        ReferenceFileFunc.GRAPHICNLAMP_BACK_FILL_BASESHAPEFLATECOLOR,
                        ReferenceFileFunc.GRAPHICNLAMP_BACK_FILL_BASESHAPETYPE,
                        ReferenceFileFunc.GRAPHICNLAMP_BACK_FILL_MASK_GROUPBOX,
                        ReferenceFileFunc.GRAPHICNLAMP_BACK_FILL_MASK_TYPE,
                        ReferenceFileFunc.GRAPHICNLAMP_BACK_FILL_MASK_PATTERN,
                        ReferenceFileFunc.GRAPHICNLAMP_BACK_FILL_BLINK_GROUPBOX,
                        ReferenceFileFunc.GRAPHICNLAMP_BACK_FILL_BLINK_USEED,
                        ReferenceFileFunc.GRAPHICNLAMP_BACK_FILL_BLINK_SPEED);
                    DrawData.GraphicLayer.Background.Add(Bf);
                }
            }

            // The Char list is checked on its own, apart from Background. If Background already
            // had the right length, the resize was skipped, so an empty Char list is filled here.
            // For example, StateCount 2 with 3 Background entries and 0 Char entries gives 3 new
            // Char entries. A non-empty Char list keeps its present length, and only its entries
            // are passed on.
            if (DrawData.GraphicLayer.Char.Count != 0)
            {
                for (int i = 0; i < DrawData.GraphicLayer.Char.Count; i++)
                {
                    // Each existing char setting is re-applied against the same
                    // GRAPHICNLAMP_CHAR_BASE_* keys that were used when the entries were created.
                    PropertySetFunc.TransFunc_CharSetting(Pdata, DrawData.GraphicLayer.Char[i], DrawDataRefs,
                            ReferenceFileFunc.GRAPHICNLAMP_CHAR_BASE_USEED,
                            ReferenceFileFunc.GRAPHICNLAMP_CHAR_BASE_FONTTYPE,
                            ReferenceFileFunc.GRAPHICNLAMP_CHAR_BASE_VETOR_DATATYPE,
                            ReferenceFileFunc.GRAPHICNLAMP_CHAR_BASE_VETOR_FONTNAME,
                            ReferenceFileFunc.GRAPHICNLAMP_CHAR_BASE_VETOR_FONTSIZE,
                            ReferenceFileFunc.GRAPHICNLAMP_CHAR_BASE_VETOR_FONTHSTRECH,
                            ReferenceFileFunc.GRAPHICNLAMP_CHAR_BASE_VETOR_FONTFORECOLOR,
                            ReferenceFileFunc.GRAPHICNLAMP_CHAR_BASE_VETOR_FONTBACKCOLOR,
                            ReferenceFileFunc.GRAPHICNLAMP_CHAR_BASE_VETOR_HORI,
                            ReferenceFileFunc.GRAPHICNLAMP_CHAR_BASE_VETOR_VERTI,
                            ReferenceFileFunc.GRAPHICNLAMP_CHAR_BASE_VETOR_BOLD,
                            ReferenceFileFunc.GRAPHICNLAMP_CHAR_BASE_VETOR_FONTITALIC,
                            ReferenceFileFunc.GRAPHICNLAMP_CHAR_BASE_VETOR_STRIKETHOUGHT,
                            ReferenceFileFunc.GRAPHICNLAMP_CHAR_BASE_VETOR_UNDERLINE,
                            ReferenceFileFunc.GRAPHICNLAMP_CHAR_BASE_VETOR_MARGIN,
                            ReferenceFileFunc.GRAPHICNLAMP_CHAR_BASE_BITMAP_DATATYPE,
                            ReferenceFileFunc.GRAPHICNLAMP_CHAR_BASE_BITMAP_FONTNAME,
                            ReferenceFileFunc.GRAPHICNLAMP_CHAR_BASE_BITMAP_FONTSIZEX,
                            ReferenceFileFunc.GRAPHICNLAMP_CHAR_BASE_BITMAP_FONTSIZEY,
                            ReferenceFileFunc.GRAPHICNLAMP_CHAR_BASE_BITMAP_FONTFORECOLOR,
                            ReferenceFileFunc.GRAPHICNLAMP_CHAR_BASE_BITMAP_FONTBACKCOLOR,
                            ReferenceFileFunc.GRAPHICNLAMP_CHAR_BASE_BITMAP_HORI,
                            ReferenceFileFunc.GRAPHICNLAMP_CHAR_BASE_BITMAP_VERTI,
                            ReferenceFileFunc.GRAPHICNLAMP_CHAR_BASE_BITMAP_SAMLLFONTSIZE,
                            ReferenceFileFunc.GRAPHICNLAMP_CHAR_BASE_BITMAP_LARGEFONTSIZE,
                            ReferenceFileFunc.GRAPHICNLAMP_CHAR_BASE_BITMAP_MARGIN,
                            ReferenceFileFunc.GRAPHICNLAMP_CHAR_BASE_BLINK_GROUPBOX,
                            ReferenceFileFunc.GRAPHICNLAMP_CHAR_BASE_BLINK_USEED,
                            ReferenceFileFunc.GRAPHICNLAMP_CHAR_BASE_BLINK_SPEED);
                }
            }
            else
            {
                for (int i = 0; i < DrawData.StateCount + 1; i++)
                {
                    // Built the same way as in the resize branch: a CoreCharSettingFontType base,
                    // then Init_CharSetting with the char references.
                    CharSetting Bc = PropertySetFunc.CoreCharSettingFontType(Pdata, false, ModelFontKinds.ALL);
                    PropertySetFunc.Init_CharSetting(Pdata, Bc, DrawDataRefs,
                        ReferenceFileFunc.GRAPHICNLAMP_CHAR_BASE_USEED,
                        ReferenceFileFunc.GRAPHICNLAMP_CHAR_BASE_FONTTYPE,
                        ReferenceFileFunc.GRAPHICNLAMP_CHAR_BASE_VETOR_DATATYPE,
                        ReferenceFileFunc.GRAPHICNLAMP_CHAR_BASE_VETOR_FONTNAME,
                        ReferenceFileFunc.GRAPHICNLAMP_CHAR_BASE_VETOR_FONTSIZE,
                        ReferenceFileFunc.GRAPHICNLAMP_CHAR_BASE_VETOR_FONTHSTRECH,
                        ReferenceFileFunc.GRAPHICNLAMP_CHAR_BASE_VETOR_FONTFORECOLOR,
                        ReferenceFileFunc.GRAPHICNLAMP_CHAR_BASE_VETOR_FONTBACKCOLOR,
                        ReferenceFileFunc.GRAPHICNLAMP_CHAR_BASE_VETOR_HORI,
                        ReferenceFileFunc.GRAPHICNLAMP_CHAR_BASE_VETOR_VERTI,
                        ReferenceFileFunc.GRAPHICNLAMP_CHAR_BASE_VETOR_BOLD,
                        ReferenceFileFunc.GRAPHICNLAMP_CHAR_BASE_VETOR_FONTITALIC,
                        ReferenceFileFunc.GRAPHICNLAMP_CHAR_BASE_VETOR_STRIKETHOUGHT,
                        ReferenceFileFunc.GRAPHICNLAMP_CHAR_BASE_VETOR_UNDERLINE,
                        ReferenceFileFunc.GRAPHICNLAMP_CHAR_BASE_VETOR_MARGIN,
                        ReferenceFileFunc.GRAPHICNLAMP_CHAR_BASE_BITMAP_DATATYPE,
                        ReferenceFileFunc.GRAPHICNLAMP_CHAR_BASE_BITMAP_FONTNAME,
                        ReferenceFileFunc.GRAPHICNLAMP_CHAR_BASE_BITMAP_FONTSIZEX,
                        ReferenceFileFunc.GRAPHICNLAMP_CHAR_BASE_BITMAP_FONTSIZEY,
                        ReferenceFileFunc.GRAPHICNLAMP_CHAR_BASE_BITMAP_FONTFORECOLOR,
                        ReferenceFileFunc.GRAPHICNLAMP_CHAR_BASE_BITMAP_FONTBACKCOLOR,
                        ReferenceFileFunc.GRAPHICNLAMP_CHAR_BASE_BITMAP_HORI,
                        ReferenceFileFunc.GRAPHICNLAMP_CHAR_BASE_BITMAP_VERTI,
                        ReferenceFileFunc.GRAPHICNLAMP_CHAR_BASE_BITMAP_SAMLLFONTSIZE,
                        ReferenceFileFunc.GRAPHICNLAMP_CHAR_BASE_BITMAP_LARGEFONTSIZE,
                        ReferenceFileFunc.GRAPHICNLAMP_CHAR_BASE_BITMAP_MARGIN,
                        ReferenceFileFunc.GRAPHICNLAMP_CHAR_BASE_BLINK_GROUPBOX,
                        ReferenceFileFunc.GRAPHICNLAMP_CHAR_BASE_BLINK_USEED,
                        ReferenceFileFunc.GRAPHICNLAMP_CHAR_BASE_BLINK_SPEED);
                    DrawData.GraphicLayer.Char.Add(Bc);
                }
            }

            // OutLine follows the same rule as Char. An empty list is filled with StateCount + 1
            // new lines, and a non-empty one keeps its length while each entry goes through
            // TransFunc_LineSetting.
            if (DrawData.GraphicLayer.OutLine.Count != 0)
            {
                for (int i = 0; i < DrawData.GraphicLayer.OutLine.Count; i++)
                {
                    // Outline entries use the GRAPHICNLAMP_BACK_FREAME_* keys, the same ones
                    // passed to Init_LineSetting when an entry is created.
                    PropertySetFunc.TransFunc_LineSetting(Pdata, DrawData.GraphicLayer.OutLine[i], DrawDataRefs,
                        ReferenceFileFunc.GRAPHICNLAMP_BACK_FREAME_USELINE,
                        ReferenceFileFunc.GRAPHICNLAMP_BACK_FREAME_COLOR,
                        ReferenceFileFunc.GRAPHICNLAMP_BACK_FREAME_THICKNESS,
                        ReferenceFileFunc.GRAPHICNLAMP_BACK_FREAME_DASH,
                        ReferenceFileFunc.GRAPHICNLAMP_BACK_FREAME_LINESTYLE,
                        ReferenceFileFunc.GRAPHICNLAMP_BACK_FREAME_BLINK_GROUPBOX,
                        ReferenceFileFunc.GRAPHICNLAMP_BACK_FREAME_BLINK_USEED,
                        ReferenceFileFunc.GRAPHICNLAMP_BACK_FREAME_BLINK_SPEED);
                }
            }
            else
            {
                for (int i = 0; i < DrawData.StateCount + 1; i++)
                {
                    LineSetting Bl = new LineSetting();
                    PropertySetFunc.Init_LineSetting(Pdata, Bl, DrawDataRefs,
                        ReferenceFileFunc.GRAPHICNLAMP_BACK_FREAME_USELINE,
                        ReferenceFileFunc.GRAPHICNLAMP_BACK_FREAME_COLOR,
                        ReferenceFileFunc.GRAPHICNLAMP_BACK_FREAME_THICKNESS,
                        ReferenceFileFunc.GRAPHICNLAMP_BACK_FREAME_DASH,
                        ReferenceFileFunc.GRAPHICNLAMP_BACK_FREAME_LINESTYLE,
                        ReferenceFileFunc.GRAPHICNLAMP_BACK_FREAME_BLINK_GROUPBOX,
                        ReferenceFileFunc.GRAPHICNLAMP_BACK_FREAME_BLINK_USEED,
                        ReferenceFileFunc.GRAPHICNLAMP_BACK_FREAME_BLINK_SPEED);
                    DrawData.GraphicLayer.OutLine.Add(Bl);
                }
            }

            // FigureEffects is one object for the whole lamp, not a per-state list, so it is not
            // affected by StateCount.
            if (DrawData.GraphicLayer.FigureEffects != null)
            {
                PropertySetFunc.TransFunc_CommonEffect(Pdata, DrawData.GraphicLayer.FigureEffects, DrawDataRefs,
                    ReferenceFileFunc.GRAPHICNLAMP_COMMEFFECT_SHADOW_USED,
                    ReferenceFileFunc.GRAPHICNLAMP_COMMEFFECT_SHADOW_GROUPBOX,
                    ReferenceFileFunc.GRAPHICNLAMP_COMMEFFECT_SHADOW_COLOR,
                    ReferenceFileFunc.GRAPHICNLAMP_COMMEFFECT_SHADOW_DISTANCE,
                    ReferenceFileFunc.GRAPHICNLAMP_COMMEFFECT_SHADOW_DIRECT,
                    ReferenceFileFunc.GRAPHICNLAMP_COMMEFFECT_BLINK_GROUPBOX,
                    ReferenceFileFunc.GRAPHICNLAMP_COMMEFFECT_BLINK_USEED,
                    ReferenceFileFunc.GRAPHICNLAMP_COMMEFFECT_BLINK_SPEED);
            }
            else
            {
                // The new CommonEffect is stored on DrawData before Init_CommonEffect runs, so the
                // helper fills the very object the lamp keeps.
                DrawData.GraphicLayer.FigureEffects = new CommonEffect();
                PropertySetFunc.Init_CommonEffect(Pdata, DrawData.GraphicLayer.FigureEffects, DrawDataRefs,
                    ReferenceFileFunc.GRAPHICNLAMP_COMMEFFECT_SHADOW_USED,
                    ReferenceFileFunc.GRAPHICNLAMP_COMMEFFECT_SHADOW_GROUPBOX,
                    ReferenceFileFunc.GRAPHICNLAMP_COMMEFFECT_SHADOW_COLOR,
                    ReferenceFileFunc.GRAPHICNLAMP_COMMEFFECT_SHADOW_DISTANCE,
                    ReferenceFileFunc.GRAPHICNLAMP_COMMEFFECT_SHADOW_DIRECT,
                    ReferenceFileFunc.GRAPHICNLAMP_COMMEFFECT_BLINK_GROUPBOX,
                    ReferenceFileFunc.GRAPHICNLAMP_COMMEFFECT_BLINK_USEED,
                    ReferenceFileFunc.GRAPHICNLAMP_COMMEFFECT_BLINK_SPEED);
            }

            // Common carries four groups of settings (object authority, interlock display, script
            // input and script output). Each group is handled by its own call on the same object,
            // in this order.
            if (DrawData.Common != null)
            {
                PropertySetFunc.TransFunc_Security_Auth(DrawDataRefs, DrawData.Common,
                     ReferenceFileFunc.GRAPHICNLAMP_OBJECTAUTH_GROUPBOX,
                     ReferenceFileFunc.GRAPHICNLAMP_OBJECTAUTH_RANK,
                     ReferenceFileFunc.GRAPHICNLAMP_OBJECTAUTH_ONLYONECHECK,
                     ReferenceFileFunc.GRAPHICNLAMP_OBJECTAUTH_USESAVEHIDE,
                     ReferenceFileFunc.GRAPHICNLAMP_OBJECTAUTH_USENOAUTHWINDOW,
                     ReferenceFileFunc.GRAPHICNLAMP_OBJECTAUTH_NOAUTHWINDOWID,
                     ReferenceFileFunc.GRAPHICNLAMP_OBJECTAUTH_NOAUTHWINDOWIDBUTTON);
                PropertySetFunc.TransFunc_InterLock_Display(DrawDataRefs, DrawData.Common,
                    ReferenceFileFunc.GRAPHICNLAMP_INTERLOCK_DISPLAY_GROUPBOX,
                    ReferenceFileFunc.GRAPHICNLAMP_INTERLOCK_DISPLAY_USECONDITION,
                    ReferenceFileFunc.GRAPHICNLAMP_INTERLOCK_DISPLAY_TRANSTYPE,
                    ReferenceFileFunc.GRAPHICNLAMP_INTERLOCK_DISPLAY_BITNUMBER,
                    ReferenceFileFunc.GRAPHICNLAMP_INTERLOCK_DISPLAY_AREANUMBER);
                PropertySetFunc.TransFunc_Script_Input(DrawDataRefs, DrawData.Common,
                    ReferenceFileFunc.GRAPHICNLAMP_SCRIPT_INPUT_GROUPBOX,
                    ReferenceFileFunc.GRAPHICNLAMP_SCRIPT_INPUT_USE);
                PropertySetFunc.TransFunc_Script_Output(DrawDataRefs, DrawData.Common,
                    ReferenceFileFunc.GRAPHICNLAMP_SCRIPT_OUTPUT_GROUPBOX,
                    ReferenceFileFunc.GRAPHICNLAMP_SCRIPT_OUTPUT_USE);
            }
            else
            {
                // A missing Common is created and stored first, and then all four groups are set
                // on it by the Init_ helpers with the same reference keys as the TransFunc_ branch
                // above.
                DrawData.Common = new CommonSetting();
                PropertySetFunc.Init_Security_Auth(DrawDataRefs, DrawData.Common,
                     ReferenceFileFunc.GRAPHICNLAMP_OBJECTAUTH_GROUPBOX,
                     ReferenceFileFunc.GRAPHICNLAMP_OBJECTAUTH_RANK,
                     ReferenceFileFunc.GRAPHICNLAMP_OBJECTAUTH_ONLYONECHECK,
                     ReferenceFileFunc.GRAPHICNLAMP_OBJECTAUTH_USESAVEHIDE,
                     ReferenceFileFunc.GRAPHICNLAMP_OBJECTAUTH_USENOAUTHWINDOW,
                     ReferenceFileFunc.GRAPHICNLAMP_OBJECTAUTH_NOAUTHWINDOWID,
                     ReferenceFileFunc.GRAPHICNLAMP_OBJECTAUTH_NOAUTHWINDOWIDBUTTON);
                PropertySetFunc.Init_InterLock_Display(DrawDataRefs, DrawData.Common,
                    ReferenceFileFunc.GRAPHICNLAMP_INTERLOCK_DISPLAY_GROUPBOX,
                    ReferenceFileFunc.GRAPHICNLAMP_INTERLOCK_DISPLAY_USECONDITION,
                    ReferenceFileFunc.GRAPHICNLAMP_INTERLOCK_DISPLAY_TRANSTYPE,
                    ReferenceFileFunc.GRAPHICNLAMP_INTERLOCK_DISPLAY_BITNUMBER,
                    ReferenceFileFunc.GRAPHICNLAMP_INTERLOCK_DISPLAY_AREANUMBER);
                PropertySetFunc.Init_Script_Input(DrawDataRefs, DrawData.Common,
                    ReferenceFileFunc.GRAPHICNLAMP_SCRIPT_INPUT_GROUPBOX,
                    ReferenceFileFunc.GRAPHICNLAMP_SCRIPT_INPUT_USE);
                PropertySetFunc.Init_Script_Output(DrawDataRefs, DrawData.Common,
                    ReferenceFileFunc.GRAPHICNLAMP_SCRIPT_OUTPUT_GROUPBOX,
                    ReferenceFileFunc.GRAPHICNLAMP_SCRIPT_OUTPUT_USE);
            }
            #endregion
        }
    }
}
