/*
 * Reconciles one word-message graphic held in DrawData with the reference entries in DrawDataRefs,
 * checking the values it already has and building defaults for whatever is missing. Two scalar
 * fields and StateCounter are checked first. StateCounter then sets how many per-state entries
 * there should be: Background is resized to StateCounter + 1 fills, OutLine and Char gain or lose
 * one entry with each fill added or removed, and Conditions is cut back to at most StateCounter
 * entries. Every existing style entry then goes through a PropertySetFunc TransFunc_ call and
 * every new one through an Init_ call, both driven by the same GRAPHICWORDMEG key lists. The
 * single FigureEffects and Common objects are handled last in the same check-or-create way, and
 * the loops depend on running after StateCounter has been checked.
 */
using sydetro.Type;
using System;
using System.Collections.Generic;

using System.Linq;

namespace LibrarySolution
{
    /// <summary>
    /// 物件初始化以及轉換法桌
    /// </summary>
    public static partial class ObjectInitFunc
    {
        /// <summary>
        /// DrawData is taken by ref, so every field written here, including lists and objects the
        /// method replaces or creates, is written into the caller's variable. Pdata and
        /// DrawDataRefs are passed unchanged to the PropertySetFunc helpers, and each helper call
        /// names the DrawDataRefs entries it works from through ReferenceFileFunc key constants.
        /// The method returns nothing; its whole result is the updated DrawData.
        /// </summary>
        static public void Trans_GraphicWordMeg(ProjectData Pdata, SortedList<string, ReferenceStruct> DrawDataRefs, ref GraphicWordMeg DrawData)
        {
            // The enum value goes through sydetro.ExtensionObject.ToInteger because
            // TransFunc_EnumCheck works on an integer checked against the GRAPHICWORDMEG_DATATYPE
            // entry. The integer it returns is cast back to NumberDataType and stored in Address.
            // MegSelected below takes the same round trip with its own key.
            DrawData.Address.NumberDataType = (NumberDataType)PropertySetFunc.TransFunc_EnumCheck(ReferenceFileFunc.GRAPHICWORDMEG_DATATYPE, DrawDataRefs, sydetro.ExtensionObject.ToInteger((object)DrawData.Address.NumberDataType));
            DrawData.StateCounter = (byte)PropertySetFunc.TransFunc_NumberCheck(ReferenceFileFunc.GRAPHICNLAMP_STATECOUNTER, DrawDataRefs, DrawData.StateCounter);
            // This check starts from the value the previous line stored, and its own result is
            // what stays in StateCounter. Both checks therefore apply in turn, and every count
            // below (StateCounter + 1 style entries, at most StateCounter conditions) uses the
            // value left by this line.
            DrawData.StateCounter = (int)PropertySetFunc.TransFunc_NumberCheck(ReferenceFileFunc.GRAPHICWORDMEG_STATECOUNTER, DrawDataRefs, DrawData.StateCounter);

            //背景顏色數量控制(內圈)
            if (DrawData.StateCounter + 1 != DrawData.GraphicLayer.Background.Count)
            {
                // Counter is the number of style entries missing (positive) or surplus (negative),
                // measured on Background alone. Example: StateCounter 3 calls for 4 entries. With
                // 2 fills, Counter is 2 and two full sets are added; with 6 fills, Counter is -2
                // and two sets are removed.
                int Counter = (DrawData.StateCounter + 1) - DrawData.GraphicLayer.Background.Count;
                // Counter cannot be zero once the outer test has passed, so one of the two
                // branches below runs every time this block is entered.
                if (Counter != 0)
                {
                    // In the growing branch each pass appends exactly one fill, one outline and
                    // one char setting. OutLine and Char therefore grow by the same amount as
                    // Background, whatever they held before. Example: 2 fills, 1 outline and 0
                    // char settings with Counter 2 end as 4, 3 and 2.
                    if (Counter > 0)
                    {
                        // FillSetting
                        for (int i = 0; i < Math.Abs(Counter); i++)
                        {
                            // A new FillSetting is filled in by Init_FillSetting from the
                            // background-fill keys. The same key list is passed to
                            // TransFunc_FillSetting for existing fills further down, so new and
                            // existing fills are driven by identical reference entries as long as
                            // the two lists stay the same.
                            FillSetting Asetting = new FillSetting();

                            PropertySetFunc.Init_FillSetting(Pdata, Asetting, DrawDataRefs,
                                                                      ReferenceFileFunc.GRAPHICWORDMEG_BACK_FILL_GROUPBOX,
                                                                      ReferenceFileFunc.GRAPHICWORDMEG_BACK_FILL_TYPE,
                                                                      ReferenceFileFunc.GRAPHICWORDMEG_BACK_FILL_SOLIDFILL,
                                                                      ReferenceFileFunc.GRAPHICWORDMEG_BACK_FILL_GRADIENT,
                                                                      ReferenceFileFunc.GRAPHICWORDMEG_BACK_FILL_PATTERN,
                                                                      ReferenceFileFunc.GRAPHICWORDMEG_BACK_FILL_PATTERNFORECOLOR,
                                                                      ReferenceFileFunc.GRAPHICWORDMEG_BACK_FILL_PATTERNBACKCOLOR,
                                                                      ReferenceFileFunc.GRAPHICWORDMEG_BACK_FILL_DEFAULTLIBRARY,
                                                                      ReferenceFileFunc.GRAPHICWORDMEG_BACK_FILL_IMAGEIMAGESTRECH,
                                                                      ReferenceFileFunc.GRAPHICWORDMEG_BACK_FILL_VECTORIMAGESTRECH,
                                                                      ReferenceFileFunc.GRAPHICWORDMEG_BACK_FILL_DEFAULTLIBESTRECH,
                                                                      ReferenceFileFunc.GRAPHICWORDMEG_BACK_FILL_PROJECTFIND,
                                                                      ReferenceFileFunc.GRAPHICWORDMEG_BACK_FILL_FIND,
                                                                      ReferenceFileFunc.GRAPHICWORDMEG_BACK_FILL_VECTOR_PROJECTFIND,
                                                                      ReferenceFileFunc.GRAPHICWORDMEG_BACK_FILL_VECTOR_FIND,
                                                                      ReferenceFileFunc.GRAPHICWORDMEG_BACK_FILL_GIF_PROJECTFIND,
                                                                      ReferenceFileFunc.GRAPHICWORDMEG_BACK_FILL_GIF_FIND,
                                                                      ReferenceFileFunc.GRAPHICWORDMEG_BACK_FILL_GIF_EDIT,
                                                                      ReferenceFileFunc.GRAPHICWORDMEG_BACK_FILL_DEFALUTLIB,
                                                                      ReferenceFileFunc.GRAPHICWORDMEG_BACK_FILL_PART_PROJECTFIND,
                                                                      ReferenceFileFunc.GRAPHICWORDMEG_BACK_FILL_PART_FIND,
                                                                      ReferenceFileFunc.GRAPHICWORDMEG_BACK_FILL_BASESHAPEFRAMECOLOR,
                                                                      ReferenceFileFunc.GRAPHICWORDMEG_BACK_FILL_BASESHAPEFLATECOLOR,
                                                                      ReferenceFileFunc.GRAPHICWORDMEG_BACK_FILL_BASESHAPETYPE,
                                                                      ReferenceFileFunc.GRAPHICWORDMEG_BACK_FILL_MASK_GROUPBOX,
                                                                      ReferenceFileFunc.GRAPHICWORDMEG_BACK_FILL_MASK_TYPE,
                                                                      ReferenceFileFunc.GRAPHICWORDMEG_BACK_FILL_MASK_PATTERN,
                                                                      ReferenceFileFunc.GRAPHICWORDMEG_BACK_FILL_BLINK_GROUPBOX,
                                                                      ReferenceFileFunc.GRAPHICWORDMEG_BACK_FILL_BLINK_USEED,
                                                                      ReferenceFileFunc.GRAPHICWORDMEG_BACK_FILL_BLINK_SPEED);
                            // Appending at the end leaves the existing fills at their indices; the
                            // new fill lands at index Background.Count - 1.
                            DrawData.GraphicLayer.Background.Add(Asetting);



                            // The outline for this state is a new LineSetting set up from the
                            // frame keys, the same keys later handed to TransFunc_LineSetting for
                            // existing outlines.
                            LineSetting ALineSetting = new LineSetting();
                            PropertySetFunc.Init_LineSetting(Pdata, ALineSetting, DrawDataRefs,
                                                                      ReferenceFileFunc.GRAPHICWORDMEG_BACK_FREAME_USELINE,
                                                                      ReferenceFileFunc.GRAPHICWORDMEG_BACK_FREAME_COLOR,
                                                                      ReferenceFileFunc.GRAPHICWORDMEG_BACK_FREAME_THICKNESS,
                                                                      ReferenceFileFunc.GRAPHICWORDMEG_BACK_FREAME_DASH,
                                                                      ReferenceFileFunc.GRAPHICWORDMEG_BACK_FREAME_LINESTYLE,
                                                                      ReferenceFileFunc.GRAPHICWORDMEG_BACK_FREAME_BLINK_GROUPBOX,
                                                                      ReferenceFileFunc.GRAPHICWORDMEG_BACK_FREAME_BLINK_USEED,
                                                                      ReferenceFileFunc.GRAPHICWORDMEG_BACK_FREAME_BLINK_SPEED);
                            // OutLine is appended to without reference to its current length, so
                            // it changes by the same count as Background rather than being brought
                            // to a fixed size.
                            DrawData.GraphicLayer.OutLine.Add(ALineSetting);

                            // The starting CharSetting comes from CoreCharSettingFontType with
                            // Pdata and false instead of a plain constructor, unlike the fill and
                            // line settings. Init_CharSetting then applies the char keys to that
                            // object.
                            CharSetting ACharSetting = PropertySetFunc.CoreCharSettingFontType(Pdata, false);
                            PropertySetFunc.Init_CharSetting(Pdata, ACharSetting, DrawDataRefs,
                                                                      ReferenceFileFunc.GRAPHICWORDMEG_CHAR_BASE_USEED,
                                                                      ReferenceFileFunc.GRAPHICWORDMEG_CHAR_BASE_FONTTYPE,
                                                                      ReferenceFileFunc.GRAPHICWORDMEG_CHAR_BASE_VETOR_DATATYPE,
                                                                      ReferenceFileFunc.GRAPHICWORDMEG_CHAR_BASE_VETOR_FONTNAME,
                                                                      ReferenceFileFunc.GRAPHICWORDMEG_CHAR_BASE_VETOR_FONTSIZE,
                                                                      ReferenceFileFunc.GRAPHICWORDMEG_CHAR_BASE_VETOR_FONTHSTRECH,
                                                                      ReferenceFileFunc.GRAPHICWORDMEG_CHAR_BASE_VETOR_FONTFORECOLOR,
                                                                      ReferenceFileFunc.GRAPHICWORDMEG_CHAR_BASE_VETOR_FONTBACKCOLOR,
                                                                      ReferenceFileFunc.GRAPHICWORDMEG_CHAR_BASE_VETOR_HORI,
                                                                      ReferenceFileFunc.GRAPHICWORDMEG_CHAR_BASE_VETOR_VERTI,
                                                                      ReferenceFileFunc.GRAPHICWORDMEG_CHAR_BASE_VETOR_BOLD,
                                                                      ReferenceFileFunc.GRAPHICWORDMEG_CHAR_BASE_VETOR_FONTITALIC,
                                                                      ReferenceFileFunc.GRAPHICWORDMEG_CHAR_BASE_VETOR_STRIKETHOUGHT,
                                                                      ReferenceFileFunc.GRAPHICWORDMEG_CHAR_BASE_VETOR_UNDERLINE,
                                                                      ReferenceFileFunc.GRAPHICWORDMEG_CHAR_BASE_VETOR_MARGIN,
                                                                      ReferenceFileFunc.GRAPHICWORDMEG_CHAR_BASE_BITMAP_DATATYPE,
                                                                      ReferenceFileFunc.GRAPHICWORDMEG_CHAR_BASE_BITMAP_FONTNAME,
                                                                      ReferenceFileFunc.GRAPHICWORDMEG_CHAR_BASE_BITMAP_FONTSIZEX,
                                                                      ReferenceFileFunc.GRAPHICWORDMEG_CHAR_BASE_BITMAP_FONTSIZEY,
                                                                      ReferenceFileFunc.GRAPHICWORDMEG_CHAR_BASE_BITMAP_FONTFORECOLOR,
                                                                      ReferenceFileFunc.GRAPHICWORDMEG_CHAR_BASE_BITMAP_FONTBACKCOLOR,
                                                                      ReferenceFileFunc.GRAPHICWORDMEG_CHAR_BASE_BITMAP_HORI,
                                                                      ReferenceFileFunc.GRAPHICWORDMEG_CHAR_BASE_BITMAP_VERTI,
                                                                      ReferenceFileFunc.GRAPHICWORDMEG_CHAR_BASE_BITMAP_SAMLLFONTSIZE,
                                                                      ReferenceFileFunc.GRAPHICWORDMEG_CHAR_BASE_BITMAP_LARGEFONTSIZE,
                                                                      ReferenceFileFunc.GRAPHICWORDMEG_CHAR_BASE_BITMAP_MARGIN,
                                                                      ReferenceFileFunc.GRAPHICWORDMEG_CHAR_BASE_BLINK_GROUPBOX,
                                                                      ReferenceFileFunc.GRAPHICWORDMEG_CHAR_BASE_BLINK_USEED,
                                                                      ReferenceFileFunc.GRAPHICWORDMEG_CHAR_BASE_BLINK_SPEED);
                            // After this append, all three lists have grown by one for this pass,
                            // and the loop repeats Counter times.
                            DrawData.GraphicLayer.Char.Add(ACharSetting);
                        }
                    }
                    else
                    {
                        // FillSetting
                        for (int i = 0; i < Math.Abs(Counter); i++)
                        {
                            // Each pass drops the last entry of all three lists together, so
                            // styles stay paired by index with state numbers. Char and OutLine
                            // are only trimmed while they still hold entries; an empty list is
                            // refilled further below.
                            DrawData.GraphicLayer.Background.RemoveAt(DrawData.GraphicLayer.Background.Count - 1);
                            if (DrawData.GraphicLayer.Char.Count > 0)
                                DrawData.GraphicLayer.Char.RemoveAt(DrawData.GraphicLayer.Char.Count - 1);
                            if (DrawData.GraphicLayer.OutLine.Count > 0)
                                DrawData.GraphicLayer.OutLine.RemoveAt(DrawData.GraphicLayer.OutLine.Count - 1);
                        }
                    }
                }
            }

            // Checked after the style lists are resized; it does not depend on them and is checked
            // against the GRAPHICWORDMEG_MEGSELECTED entry.
            DrawData.MegSelected = (WordMessageSelected)PropertySetFunc.TransFunc_EnumCheck(ReferenceFileFunc.GRAPHICWORDMEG_MEGSELECTED, DrawDataRefs, sydetro.ExtensionObject.ToInteger((object)DrawData.MegSelected));

            // Conditions is trimmed from the end to at most StateCounter entries, one fewer than
            // the number of style entries. It is never lengthened here, so a shorter list is left
            // as it is. Example: StateCounter 3 with 5 conditions gives RemoveCount 2 and leaves
            // 3; with 2 conditions nothing is removed.
            int CounterNumber = DrawData.StateCounter;
            if (CounterNumber < DrawData.Conditions.Count)
            {
                int RemoveCount = DrawData.Conditions.Count - CounterNumber;
                // RemoveCount is fixed before the loop, so the removals inside do not change how
                // many passes run.
                for (int i = 0; i < RemoveCount; i++)
                {
                    // This guard matters only when RemoveCount exceeds the list length, which
                    // happens when StateCounter is negative. Without it, RemoveAt would be called
                    // with index -1 on an empty list and throw. Example: StateCounter -1 with 2
                    // conditions gives RemoveCount 3, and the third pass stops here.
                    if (DrawData.Conditions.Count <= 0)
                    {
                        break;
                    }

                    // Removing the last entry each time keeps the remaining conditions at their
                    // original indices.
                    DrawData.Conditions.RemoveAt(DrawData.Conditions.Count - 1);
                }
            }

            //背景色
            if (DrawData.GraphicLayer.Background.Count != 0)
            {
                // Every fill now in Background, including those just appended during resizing, is
                // passed to TransFunc_FillSetting. New fills are therefore both initialised above
                // and checked here.
                for (int i = 0; i < DrawData.GraphicLayer.Background.Count; i++)
                {
                    // Only the entry at index i is handed over, not the list, so the fill is
                    // checked in place and Background keeps its length.
                    PropertySetFunc.TransFunc_FillSetting(Pdata, DrawData.GraphicLayer.Background[i], DrawDataRefs,
                                                               ReferenceFileFunc.GRAPHICWORDMEG_BACK_FILL_GROUPBOX,
                                                               ReferenceFileFunc.GRAPHICWORDMEG_BACK_FILL_TYPE,
                                                               ReferenceFileFunc.GRAPHICWORDMEG_BACK_FILL_SOLIDFILL,
                                                               ReferenceFileFunc.GRAPHICWORDMEG_BACK_FILL_GRADIENT,
                                                               ReferenceFileFunc.GRAPHICWORDMEG_BACK_FILL_PATTERN,
                                                               ReferenceFileFunc.GRAPHICWORDMEG_BACK_FILL_PATTERNFORECOLOR,
                                                               ReferenceFileFunc.GRAPHICWORDMEG_BACK_FILL_PATTERNBACKCOLOR,
                                                               ReferenceFileFunc.GRAPHICWORDMEG_BACK_FILL_DEFAULTLIBRARY,
                                                               ReferenceFileFunc.GRAPHICWORDMEG_BACK_FILL_IMAGEIMAGESTRECH,
                                                               ReferenceFileFunc.GRAPHICWORDMEG_BACK_FILL_VECTORIMAGESTRECH,
                                                               ReferenceFileFunc.GRAPHICWORDMEG_BACK_FILL_DEFAULTLIBESTRECH,
                                                               ReferenceFileFunc.GRAPHICWORDMEG_BACK_FILL_PROJECTFIND,
                                                               ReferenceFileFunc.GRAPHICWORDMEG_BACK_FILL_FIND,
                                                               ReferenceFileFunc.GRAPHICWORDMEG_BACK_FILL_VECTOR_PROJECTFIND,
                                                               ReferenceFileFunc.GRAPHICWORDMEG_BACK_FILL_VECTOR_FIND,
                                                               ReferenceFileFunc.GRAPHICWORDMEG_BACK_FILL_GIF_PROJECTFIND,
                                                               ReferenceFileFunc.GRAPHICWORDMEG_BACK_FILL_GIF_FIND,
                                                               ReferenceFileFunc.GRAPHICWORDMEG_BACK_FILL_GIF_EDIT,
                                                               ReferenceFileFunc.GRAPHICWORDMEG_BACK_FILL_DEFALUTLIB,
                                                               ReferenceFileFunc.GRAPHICWORDMEG_BACK_FILL_PART_PROJECTFIND,
                                                               ReferenceFileFunc.GRAPHICWORDMEG_BACK_FILL_PART_FIND,
                                                               ReferenceFileFunc.GRAPHICWORDMEG_BACK_FILL_BASESHAPEFRAMECOLOR,
                                                               ReferenceFileFunc.GRAPHICWORDMEG_BACK_FILL_BASESHAPEFLATECOLOR,
                                                               ReferenceFileFunc.GRAPHICWORDMEG_BACK_FILL_BASESHAPETYPE,
                                                               ReferenceFileFunc.GRAPHICWORDMEG_BACK_FILL_MASK_GROUPBOX,
                                                               ReferenceFileFunc.GRAPHICWORDMEG_BACK_FILL_MASK_TYPE,
                                                               ReferenceFileFunc.GRAPHICWORDMEG_BACK_FILL_MASK_PATTERN,
                                                               ReferenceFileFunc.GRAPHICWORDMEG_BACK_FILL_BLINK_GROUPBOX,
                                                               ReferenceFileFunc.GRAPHICWORDMEG_BACK_FILL_BLINK_USEED,
                                                               ReferenceFileFunc.GRAPHICWORDMEG_BACK_FILL_BLINK_SPEED);
                }
            }
            else
            {
                // When Background is empty it is replaced by a new HwCommList and filled with
                // StateCounter + 1 fills. These are built from the same background-fill keys as in
                // the resize step, so the count again matches the style count.
                DrawData.GraphicLayer.Background = new HwCommList<FillSetting>(null);
                for (int i = 0; i < DrawData.StateCounter + 1; i++)
                {
                    // A fresh object is created on each pass, so no two states share one
                    // FillSetting instance.
                    FillSetting Asetting = new FillSetting();

                    PropertySetFunc.Init_FillSetting(Pdata, Asetting, DrawDataRefs,
                                                              ReferenceFileFunc.GRAPHICWORDMEG_BACK_FILL_GROUPBOX,
                                                              ReferenceFileFunc.GRAPHICWORDMEG_BACK_FILL_TYPE,
                                                              ReferenceFileFunc.GRAPHICWORDMEG_BACK_FILL_SOLIDFILL,
                                                              ReferenceFileFunc.GRAPHICWORDMEG_BACK_FILL_GRADIENT,
                                                              ReferenceFileFunc.GRAPHICWORDMEG_BACK_FILL_PATTERN,
                                                              ReferenceFileFunc.GRAPHICWORDMEG_BACK_FILL_PATTERNFORECOLOR,
                                                              ReferenceFileFunc.GRAPHICWORDMEG_BACK_FILL_PATTERNBACKCOLOR,
                                                              ReferenceFileFunc.GRAPHICWORDMEG_BACK_FILL_DEFAULTLIBRARY,
                                                              ReferenceFileFunc.GRAPHICWORDMEG_BACK_FILL_IMAGEIMAGESTRECH,
                                                              ReferenceFileFunc.GRAPHICWORDMEG_BACK_FILL_VECTORIMAGESTRECH,
                                                              ReferenceFileFunc.GRAPHICWORDMEG_BACK_FILL_DEFAULTLIBESTRECH,
                                                              ReferenceFileFunc.GRAPHICWORDMEG_BACK_FILL_PROJECTFIND,
                                                              ReferenceFileFunc.GRAPHICWORDMEG_BACK_FILL_FIND,
                                                              ReferenceFileFunc.GRAPHICWORDMEG_BACK_FILL_VECTOR_PROJECTFIND,
                                                              ReferenceFileFunc.GRAPHICWORDMEG_BACK_FILL_VECTOR_FIND,
                                                              ReferenceFileFunc.GRAPHICWORDMEG_BACK_FILL_GIF_PROJECTFIND,
                                                              ReferenceFileFunc.GRAPHICWORDMEG_BACK_FILL_GIF_FIND,
                                                              ReferenceFileFunc.GRAPHICWORDMEG_BACK_FILL_GIF_EDIT,
                                                              ReferenceFileFunc.GRAPHICWORDMEG_BACK_FILL_DEFALUTLIB,
                                                              ReferenceFileFunc.GRAPHICWORDMEG_BACK_FILL_PART_PROJECTFIND,
                                                              ReferenceFileFunc.GRAPHICWORDMEG_BACK_FILL_PART_FIND,
                                                              ReferenceFileFunc.GRAPHICWORDMEG_BACK_FILL_BASESHAPEFRAMECOLOR,
                                                              ReferenceFileFunc.GRAPHICWORDMEG_BACK_FILL_BASESHAPEFLATECOLOR,
                                                              ReferenceFileFunc.GRAPHICWORDMEG_BACK_FILL_BASESHAPETYPE,
                                                              ReferenceFileFunc.GRAPHICWORDMEG_BACK_FILL_MASK_GROUPBOX,
                                                              ReferenceFileFunc.GRAPHICWORDMEG_BACK_FILL_MASK_TYPE,
                                                              ReferenceFileFunc.GRAPHICWORDMEG_BACK_FILL_MASK_PATTERN,
                                                              ReferenceFileFunc.GRAPHICWORDMEG_BACK_FILL_BLINK_GROUPBOX,
                                                              ReferenceFileFunc.GRAPHICWORDMEG_BACK_FILL_BLINK_USEED,
                                                              ReferenceFileFunc.GRAPHICWORDMEG_BACK_FILL_BLINK_SPEED);
                    DrawData.GraphicLayer.Background.Add(Asetting);
                }
            }
            //CharSetting
            if (DrawData.GraphicLayer.Char.Count != 0)
            {
                // Existing char settings, including any appended during resizing, are checked in
                // place with the char keys. A non-empty Char keeps whatever length it has at this
                // point, even if that differs from StateCounter + 1.
                for (int i = 0; i < DrawData.GraphicLayer.Char.Count; i++)
                {
                    // The key list matches the one given to Init_CharSetting, so a char setting
                    // checked here and one created there read the same reference entries.
                    PropertySetFunc.TransFunc_CharSetting(Pdata, DrawData.GraphicLayer.Char[i], DrawDataRefs,
                                                                              ReferenceFileFunc.GRAPHICWORDMEG_CHAR_BASE_USEED,
                                                                              ReferenceFileFunc.GRAPHICWORDMEG_CHAR_BASE_FONTTYPE,
                                                                              ReferenceFileFunc.GRAPHICWORDMEG_CHAR_BASE_VETOR_DATATYPE,
                                                                              ReferenceFileFunc.GRAPHICWORDMEG_CHAR_BASE_VETOR_FONTNAME,
                                                                              ReferenceFileFunc.GRAPHICWORDMEG_CHAR_BASE_VETOR_FONTSIZE,
                                                                              ReferenceFileFunc.GRAPHICWORDMEG_CHAR_BASE_VETOR_FONTHSTRECH,
                                                                              ReferenceFileFunc.GRAPHICWORDMEG_CHAR_BASE_VETOR_FONTFORECOLOR,
                                                                              ReferenceFileFunc.GRAPHICWORDMEG_CHAR_BASE_VETOR_FONTBACKCOLOR,
                                                                              ReferenceFileFunc.GRAPHICWORDMEG_CHAR_BASE_VETOR_HORI,
                                                                              ReferenceFileFunc.GRAPHICWORDMEG_CHAR_BASE_VETOR_VERTI,
                                                                              ReferenceFileFunc.GRAPHICWORDMEG_CHAR_BASE_VETOR_BOLD,
                                                                              ReferenceFileFunc.GRAPHICWORDMEG_CHAR_BASE_VETOR_FONTITALIC,
                                                                              ReferenceFileFunc.GRAPHICWORDMEG_CHAR_BASE_VETOR_STRIKETHOUGHT,
                                                                              ReferenceFileFunc.GRAPHICWORDMEG_CHAR_BASE_VETOR_UNDERLINE,
                                                                              ReferenceFileFunc.GRAPHICWORDMEG_CHAR_BASE_VETOR_MARGIN,
                                                                              ReferenceFileFunc.GRAPHICWORDMEG_CHAR_BASE_BITMAP_DATATYPE,
                                                                              ReferenceFileFunc.GRAPHICWORDMEG_CHAR_BASE_BITMAP_FONTNAME,
                                                                              ReferenceFileFunc.GRAPHICWORDMEG_CHAR_BASE_BITMAP_FONTSIZEX,
                                                                              ReferenceFileFunc.GRAPHICWORDMEG_CHAR_BASE_BITMAP_FONTSIZEY,
                                                                              ReferenceFileFunc.GRAPHICWORDMEG_CHAR_BASE_BITMAP_FONTFORECOLOR,
                                                                              ReferenceFileFunc.GRAPHICWORDMEG_CHAR_BASE_BITMAP_FONTBACKCOLOR,
                                                                              ReferenceFileFunc.GRAPHICWORDMEG_CHAR_BASE_BITMAP_HORI,
                                                                              ReferenceFileFunc.GRAPHICWORDMEG_CHAR_BASE_BITMAP_VERTI,
                                                                              ReferenceFileFunc.GRAPHICWORDMEG_CHAR_BASE_BITMAP_SAMLLFONTSIZE,
                                                                              ReferenceFileFunc.GRAPHICWORDMEG_CHAR_BASE_BITMAP_LARGEFONTSIZE,
                                                                              ReferenceFileFunc.GRAPHICWORDMEG_CHAR_BASE_BITMAP_MARGIN,
                                                                              ReferenceFileFunc.GRAPHICWORDMEG_CHAR_BASE_BLINK_GROUPBOX,
                                                                              ReferenceFileFunc.GRAPHICWORDMEG_CHAR_BASE_BLINK_USEED,
                                                                              ReferenceFileFunc.GRAPHICWORDMEG_CHAR_BASE_BLINK_SPEED);
                }
            }
            else
            {
                // Char is rebuilt only when empty, for example when it arrived empty while
                // Background already held StateCounter + 1 fills, so the resize step never ran.
                // Example: StateCounter 2 with 3 fills and no char settings gives 3 new
                // CharSettings. Unlike Background, the existing list object is kept and appended
                // to.
                for (int i = 0; i < DrawData.StateCounter + 1; i++)
                {
                    // CharSetting
                    CharSetting ACharSetting = PropertySetFunc.CoreCharSettingFontType(Pdata, false);
                    // Each new entry starts from CoreCharSettingFontType and is then set up by
                    // Init_CharSetting with the same keys as in the resize step.
                    PropertySetFunc.Init_CharSetting(Pdata, ACharSetting, DrawDataRefs,
                                                              ReferenceFileFunc.GRAPHICWORDMEG_CHAR_BASE_USEED,
                                                              ReferenceFileFunc.GRAPHICWORDMEG_CHAR_BASE_FONTTYPE,
                                                              ReferenceFileFunc.GRAPHICWORDMEG_CHAR_BASE_VETOR_DATATYPE,
                                                              ReferenceFileFunc.GRAPHICWORDMEG_CHAR_BASE_VETOR_FONTNAME,
                                                              ReferenceFileFunc.GRAPHICWORDMEG_CHAR_BASE_VETOR_FONTSIZE,
                                                              ReferenceFileFunc.GRAPHICWORDMEG_CHAR_BASE_VETOR_FONTHSTRECH,
                                                              ReferenceFileFunc.GRAPHICWORDMEG_CHAR_BASE_VETOR_FONTFORECOLOR,
                                                              ReferenceFileFunc.GRAPHICWORDMEG_CHAR_BASE_VETOR_FONTBACKCOLOR,
                                                              ReferenceFileFunc.GRAPHICWORDMEG_CHAR_BASE_VETOR_HORI,
                                                              ReferenceFileFunc.GRAPHICWORDMEG_CHAR_BASE_VETOR_VERTI,
                                                              ReferenceFileFunc.GRAPHICWORDMEG_CHAR_BASE_VETOR_BOLD,
                                                              ReferenceFileFunc.GRAPHICWORDMEG_CHAR_BASE_VETOR_FONTITALIC,
                                                              ReferenceFileFunc.GRAPHICWORDMEG_CHAR_BASE_VETOR_STRIKETHOUGHT,
                                                              ReferenceFileFunc.GRAPHICWORDMEG_CHAR_BASE_VETOR_UNDERLINE,
                                                              ReferenceFileFunc.GRAPHICWORDMEG_CHAR_BASE_VETOR_MARGIN,
                                                              ReferenceFileFunc.GRAPHICWORDMEG_CHAR_BASE_BITMAP_DATATYPE,
                                                              ReferenceFileFunc.GRAPHICWORDMEG_CHAR_BASE_BITMAP_FONTNAME,
                                                              ReferenceFileFunc.GRAPHICWORDMEG_CHAR_BASE_BITMAP_FONTSIZEX,
                                                              ReferenceFileFunc.GRAPHICWORDMEG_CHAR_BASE_BITMAP_FONTSIZEY,
                                                              ReferenceFileFunc.GRAPHICWORDMEG_CHAR_BASE_BITMAP_FONTFORECOLOR,
                                                              ReferenceFileFunc.GRAPHICWORDMEG_CHAR_BASE_BITMAP_FONTBACKCOLOR,
                                                              ReferenceFileFunc.GRAPHICWORDMEG_CHAR_BASE_BITMAP_HORI,
                                                              ReferenceFileFunc.GRAPHICWORDMEG_CHAR_BASE_BITMAP_VERTI,
                                                              ReferenceFileFunc.GRAPHICWORDMEG_CHAR_BASE_BITMAP_SAMLLFONTSIZE,
                                                              ReferenceFileFunc.GRAPHICWORDMEG_CHAR_BASE_BITMAP_LARGEFONTSIZE,
                                                              ReferenceFileFunc.GRAPHICWORDMEG_CHAR_BASE_BITMAP_MARGIN,
                                                              ReferenceFileFunc.GRAPHICWORDMEG_CHAR_BASE_BLINK_GROUPBOX,
                                                              ReferenceFileFunc.GRAPHICWORDMEG_CHAR_BASE_BLINK_USEED,
                                                              ReferenceFileFunc.GRAPHICWORDMEG_CHAR_BASE_BLINK_SPEED);
                    DrawData.GraphicLayer.Char.Add(ACharSetting);
                }
            }

            //OutLine
            if (DrawData.GraphicLayer.OutLine.Count != 0)
            {
                // Outlines follow the same rule as Char: existing lines are checked in place with
                // the frame keys, and a non-empty OutLine keeps its current length.
                for (int i = 0; i < DrawData.GraphicLayer.OutLine.Count; i++)
                {
                    PropertySetFunc.TransFunc_LineSetting(Pdata, DrawData.GraphicLayer.OutLine[i], DrawDataRefs,
                                                                              ReferenceFileFunc.GRAPHICWORDMEG_BACK_FREAME_USELINE,
                                                                              ReferenceFileFunc.GRAPHICWORDMEG_BACK_FREAME_COLOR,
                                                                              ReferenceFileFunc.GRAPHICWORDMEG_BACK_FREAME_THICKNESS,
                                                                              ReferenceFileFunc.GRAPHICWORDMEG_BACK_FREAME_DASH,
                                                                              ReferenceFileFunc.GRAPHICWORDMEG_BACK_FREAME_LINESTYLE,
                                                                              ReferenceFileFunc.GRAPHICWORDMEG_BACK_FREAME_BLINK_GROUPBOX,
                                                                              ReferenceFileFunc.GRAPHICWORDMEG_BACK_FREAME_BLINK_USEED,
                                                                              ReferenceFileFunc.GRAPHICWORDMEG_BACK_FREAME_BLINK_SPEED);
                }
            }
            else
            {
                // An empty OutLine gets StateCounter + 1 new lines appended to the existing list
                // object. Example: StateCounter 0 gives exactly one outline.
                for (int i = 0; i < DrawData.StateCounter + 1; i++)
                {
                    // A new LineSetting is made on each pass, so each state's outline is a
                    // separate object.
                    LineSetting ALineSetting = new LineSetting();
                    PropertySetFunc.Init_LineSetting(Pdata, ALineSetting, DrawDataRefs,
                                                              ReferenceFileFunc.GRAPHICWORDMEG_BACK_FREAME_USELINE,
                                                              ReferenceFileFunc.GRAPHICWORDMEG_BACK_FREAME_COLOR,
                                                              ReferenceFileFunc.GRAPHICWORDMEG_BACK_FREAME_THICKNESS,
                                                              ReferenceFileFunc.GRAPHICWORDMEG_BACK_FREAME_DASH,
                                                              ReferenceFileFunc.GRAPHICWORDMEG_BACK_FREAME_LINESTYLE,
                                                              ReferenceFileFunc.GRAPHICWORDMEG_BACK_FREAME_BLINK_GROUPBOX,
                                                              ReferenceFileFunc.GRAPHICWORDMEG_BACK_FREAME_BLINK_USEED,
                                                              ReferenceFileFunc.GRAPHICWORDMEG_BACK_FREAME_BLINK_SPEED);
                    DrawData.GraphicLayer.OutLine.Add(ALineSetting);
                }
            }

            // FigureEffects is one object for the whole graphic rather than a per-state list. When
            // present, it is checked in place with the effect keys, which name shadow and blink
            // entries.
            if (DrawData.GraphicLayer.FigureEffects != null)
            {
                // Only the object is handed to the helper, so the existing effect is updated where
                // it sits rather than swapped for another.
                PropertySetFunc.TransFunc_CommonEffect(Pdata, DrawData.GraphicLayer.FigureEffects, DrawDataRefs,
                                                             ReferenceFileFunc.GRAPHICWORDMEG_COMMEFFECT_SHADOW_USED,
                                                             ReferenceFileFunc.GRAPHICWORDMEG_COMMEFFECT_SHADOW_GROUPBOX,
                                                             ReferenceFileFunc.GRAPHICWORDMEG_COMMEFFECT_SHADOW_COLOR,
                                                             ReferenceFileFunc.GRAPHICWORDMEG_COMMEFFECT_SHADOW_DISTANCE,
                                                             ReferenceFileFunc.GRAPHICWORDMEG_COMMEFFECT_SHADOW_DIRECT,
                                                             ReferenceFileFunc.GRAPHICWORDMEG_COMMEFFECT_BLINK_GROUPBOX,
                                                             ReferenceFileFunc.GRAPHICWORDMEG_COMMEFFECT_BLINK_USEED,
                                                             ReferenceFileFunc.GRAPHICWORDMEG_COMMEFFECT_BLINK_SPEED);
            }
            else
            {
                // A missing effect object is created and stored on GraphicLayer before
                // Init_CommonEffect fills it, so the initialised instance is the one kept.
                DrawData.GraphicLayer.FigureEffects = new CommonEffect();
                // The same effect keys as in the checking branch are used, so a created effect and
                // a checked one read identical entries.
                PropertySetFunc.Init_CommonEffect(Pdata, DrawData.GraphicLayer.FigureEffects, DrawDataRefs,
                                                             ReferenceFileFunc.GRAPHICWORDMEG_COMMEFFECT_SHADOW_USED,
                                                             ReferenceFileFunc.GRAPHICWORDMEG_COMMEFFECT_SHADOW_GROUPBOX,
                                                             ReferenceFileFunc.GRAPHICWORDMEG_COMMEFFECT_SHADOW_COLOR,
                                                             ReferenceFileFunc.GRAPHICWORDMEG_COMMEFFECT_SHADOW_DISTANCE,
                                                             ReferenceFileFunc.GRAPHICWORDMEG_COMMEFFECT_SHADOW_DIRECT,
                                                             ReferenceFileFunc.GRAPHICWORDMEG_COMMEFFECT_BLINK_GROUPBOX,
                                                             ReferenceFileFunc.GRAPHICWORDMEG_COMMEFFECT_BLINK_USEED,
                                                             ReferenceFileFunc.GRAPHICWORDMEG_COMMEFFECT_BLINK_SPEED);
            }
            // Common carries the security, interlock, script and offset groups. When present, each
            // group is checked in place; when null, a new CommonSetting is stored and each group
            // is initialised instead.
            if (DrawData.Common != null)
            {
                // Each of these calls takes DrawDataRefs first and the Common object second, then
                // the group-box key followed by that group's item keys. Unlike the style helpers
                // above, they take no Pdata.
                PropertySetFunc.TransFunc_Security_Auth(DrawDataRefs, DrawData.Common, ReferenceFileFunc.GRAPHICWORDMEG_OBJECTAUTH_GROUPBOX,
                                                                                        ReferenceFileFunc.GRAPHICWORDMEG_OBJECTAUTH_RANK,
                                                                                        ReferenceFileFunc.GRAPHICWORDMEG_OBJECTAUTH_ONLYONECHECK,
                                                                                        ReferenceFileFunc.GRAPHICWORDMEG_OBJECTAUTH_USESAVEHIDE,
                                                                                        ReferenceFileFunc.GRAPHICWORDMEG_OBJECTAUTH_USENOAUTHWINDOW,
                                                                                        ReferenceFileFunc.GRAPHICWORDMEG_OBJECTAUTH_NOAUTHWINDOWID,
                                                                                        ReferenceFileFunc.GRAPHICWORDMEG_OBJECTAUTH_NOAUTHWINDOWIDBUTTON);

                PropertySetFunc.TransFunc_InterLock_Display(DrawDataRefs, DrawData.Common, ReferenceFileFunc.GRAPHICWORDMEG_INTERLOCK_DISPLAY_GROUPBOX,
                                                                                              ReferenceFileFunc.GRAPHICWORDMEG_INTERLOCK_DISPLAY_USECONDITION,
                                                                                              ReferenceFileFunc.GRAPHICWORDMEG_INTERLOCK_DISPLAY_TRANSTYPE,
                                                                                              ReferenceFileFunc.GRAPHICWORDMEG_INTERLOCK_DISPLAY_BITNUMBER,
                                                                                              ReferenceFileFunc.GRAPHICWORDMEG_INTERLOCK_DISPLAY_AREANUMBER);

                // Script input and output are checked separately, each with its own group-box key
                // and a single use key.
                PropertySetFunc.TransFunc_Script_Input(DrawDataRefs, DrawData.Common, ReferenceFileFunc.GRAPHICWORDMEG_SCRIPT_INPUT_GROUPBOX,
                                                                                                 ReferenceFileFunc.GRAPHICWORDMEG_SCRIPT_INPUT_USE);

                PropertySetFunc.TransFunc_Script_Output(DrawDataRefs, DrawData.Common, ReferenceFileFunc.GRAPHICWORDMEG_SCRIPT_OUTPUT_GROUPBOX,
                                                                                                  ReferenceFileFunc.GRAPHICWORDMEG_SCRIPT_OUTPUT_USE);
                // Offset is checked last in this branch; the Init_ branch below runs it before the
                // script groups.
                PropertySetFunc.TransFunc_Offset_Setting(DrawDataRefs, DrawData.Common, ReferenceFileFunc.GRAPHICWORDMEG_OFFSET_GROUPBOX,
                                                                                                  ReferenceFileFunc.GRAPHICWORDMEG_OFFSET_USEOFFSET);
            }
            else
            {
                // The new CommonSetting is stored on DrawData first, so each Init_ call below
                // fills the same object that stays on the graphic.
                DrawData.Common = new CommonSetting();
                // Each group is initialised with exactly the keys used for the matching TransFunc_
                // call above, so a newly created Common and a checked one read the same reference
                // entries.
                PropertySetFunc.Init_Security_Auth(DrawDataRefs, DrawData.Common, ReferenceFileFunc.GRAPHICWORDMEG_OBJECTAUTH_GROUPBOX,
                                                                                        ReferenceFileFunc.GRAPHICWORDMEG_OBJECTAUTH_RANK,
                                                                                        ReferenceFileFunc.GRAPHICWORDMEG_OBJECTAUTH_ONLYONECHECK,
                                                                                        ReferenceFileFunc.GRAPHICWORDMEG_OBJECTAUTH_USESAVEHIDE,
                                                                                        ReferenceFileFunc.GRAPHICWORDMEG_OBJECTAUTH_USENOAUTHWINDOW,
                                                                                        ReferenceFileFunc.GRAPHICWORDMEG_OBJECTAUTH_NOAUTHWINDOWID,
                                                                                        ReferenceFileFunc.GRAPHICWORDMEG_OBJECTAUTH_NOAUTHWINDOWIDBUTTON);

                // Interlock display is initialised second, in the same place it holds in the
                // checking branch.
                PropertySetFunc.Init_InterLock_Display(DrawDataRefs, DrawData.Common, ReferenceFileFunc.GRAPHICWORDMEG_INTERLOCK_DISPLAY_GROUPBOX,
                                                                                              ReferenceFileFunc.GRAPHICWORDMEG_INTERLOCK_DISPLAY_USECONDITION,
                                                                                              ReferenceFileFunc.GRAPHICWORDMEG_INTERLOCK_DISPLAY_TRANSTYPE,
                                                                                              ReferenceFileFunc.GRAPHICWORDMEG_INTERLOCK_DISPLAY_BITNUMBER,
                                                                                              ReferenceFileFunc.GRAPHICWORDMEG_INTERLOCK_DISPLAY_AREANUMBER);

                // In this branch the offset group is initialised before the script groups, the
                // reverse of the checking branch; each call is given only its own group's keys.
                PropertySetFunc.Init_Offset_Setting(DrawDataRefs, DrawData.Common, ReferenceFileFunc.GRAPHICWORDMEG_OFFSET_GROUPBOX,
                                                                                                  ReferenceFileFunc.GRAPHICWORDMEG_OFFSET_USEOFFSET);
                // Script input and output are initialised after the offset group, each with its
                // group-box key and use key.
                PropertySetFunc.Init_Script_Input(DrawDataRefs, DrawData.Common, ReferenceFileFunc.GRAPHICWORDMEG_SCRIPT_INPUT_GROUPBOX,
                                                                                                 ReferenceFileFunc.GRAPHICWORDMEG_SCRIPT_INPUT_USE);

                // Script output is the last group initialised, and nothing follows it in the
                // method.
                PropertySetFunc.Init_Script_Output(DrawDataRefs, DrawData.Common, ReferenceFileFunc.GRAPHICWORDMEG_SCRIPT_OUTPUT_GROUPBOX,
                                                                                                  ReferenceFileFunc.GRAPHICWORDMEG_SCRIPT_OUTPUT_USE);
            }
        }

    }
}
