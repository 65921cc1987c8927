/*
 * Fills in or refreshes every settings section of a word-switch graphic object against its
 * property keys: the word function, two background fills, two character settings, two outlines,
 * one shared effect object and the common settings. Each section follows one pattern. If the data
 * is already there, the existing object goes to a TransFunc_* helper. If it is missing, a default
 * is built, stored on DrawData and passed to the matching Init_* helper. Both branches of a
 * section pass the same GRAPHICWORDSWITCH_* keys, and every helper call shares the one
 * DrawDataRefs list. The list sections keep the on state at index 0 and the off state at index 1.
 */
namespace LibrarySolution {
    using System.Collections.Generic;
    using sydetro.Type;
    using static LibrarySolution.ReferenceFileFunc;
    using static LibrarySolution.PropertySetFunc;

    public static partial class ObjectInitFunc {
        /// <summary>
        /// 轉換Word控件(圖元元件)
        /// </summary>
        public static void Trans_GraphicWordSwitch(ProjectData Pdata,
           SortedList<string, ReferenceStruct> DrawDataRefs,
           ref GraphicWordSwitch DrawData) {
            // DrawData is taken by ref, so the defaults created in the else branches below are
            // written into the caller's GraphicWordSwitch rather than a copy. After the method
            // returns, every section it handles holds a value, even those that were missing on
            // entry. FunctionSetting is dereferenced here without a check, so it must be non-null
            // when the method is called; only its Word member may be absent. This section is the
            // only one whose helpers are not given Pdata. They take the word function, the shared
            // DrawDataRefs list and five BASE keys.
            if (DrawData.FunctionSetting.Word != null) {
                // An existing word function is passed as it is, together with the five BASE keys.
                // The same five keys, in the same order, appear in the Init_WordFunction call
                // below. All keys are passed by position, so two keys of the same type could be
                // swapped without a compile error. Any key added or reordered here must be changed
                // in the Init call as well, so that loaded switches and newly defaulted ones are
                // handled against one key set.
                TransFunc_WordFunction(DrawData.FunctionSetting.Word,
                                       DrawDataRefs,
                                       GRAPHICWORDSWITCH_BASE_DEVICETYPE,
                                       GRAPHICWORDSWITCH_BASE_FUNTIONTYPE,
                                       GRAPHICWORDSWITCH_BASE_DATA_KINDS,
                                       GRAPHICWORDSWITCH_BASE_DATA_STATIC,
                                       GRAPHICWORDSWITCH_BASE_NUMERUP_DATATYPE);
            } else {
                // A null word function is replaced by a newly constructed WordFunction, and that
                // object is stored on DrawData before any initialization runs. The Init call below
                // then reads it back through DrawData.FunctionSetting.Word, so the helper is
                // handed the value the switch now holds, not a separate local. Because DrawData is
                // a ref parameter, this assignment is what the caller sees once the method
                // returns.
                DrawData.FunctionSetting.Word = new WordFunction();
                // This call takes the same DrawDataRefs list and the same BASE keys as the
                // TransFunc_WordFunction branch. For example, a switch whose FunctionSetting.Word
                // is null on entry leaves with a new WordFunction that has gone through
                // Init_WordFunction. On a later call with the same DrawData, Word is no longer
                // null, so that call takes the TransFunc_WordFunction path instead.
                Init_WordFunction(DrawData.FunctionSetting.Word,
                                  DrawDataRefs,
                                  GRAPHICWORDSWITCH_BASE_DEVICETYPE,
                                  GRAPHICWORDSWITCH_BASE_FUNTIONTYPE,
                                  GRAPHICWORDSWITCH_BASE_DATA_KINDS,
                                  GRAPHICWORDSWITCH_BASE_DATA_STATIC,
                                  GRAPHICWORDSWITCH_BASE_NUMERUP_DATATYPE);
            }


            // 背景設定 共用兩張
            if (DrawData.GraphicLayer.Background.Count != 0) {
                // 開啟狀態
                TransFunc_FillSetting(Pdata,
                                      DrawData.GraphicLayer.Background[0],
                                      DrawDataRefs,
                                      GRAPHICWORDSWITCH_ON_BACK_FILL_GROUPBOX,
                                      GRAPHICWORDSWITCH_ON_BACK_FILL_TYPE,
                                      GRAPHICWORDSWITCH_ON_BACK_FILL_SOLIDFILL,
                                      GRAPHICWORDSWITCH_ON_BACK_FILL_GRADIENT,
                                      GRAPHICWORDSWITCH_ON_BACK_FILL_PATTERN,
                                      GRAPHICWORDSWITCH_ON_BACK_FILL_PATTERNFORECOLOR,
                                      GRAPHICWORDSWITCH_ON_BACK_FILL_PATTERNBACKCOLOR,
                                      GRAPHICWORDSWITCH_ON_BACK_FILL_DEFAULTLIBRARY,
                                      GRAPHICWORDSWITCH_ON_BACK_FILL_IMAGEIMAGESTRECH,
                                      GRAPHICWORDSWITCH_ON_BACK_FILL_VECTORIMAGESTRECH,
                                      GRAPHICWORDSWITCH_ON_BACK_FILL_DEFAULTLIBESTRECH,
                                      GRAPHICWORDSWITCH_ON_BACK_FILL_PROJECTFIND,
                                      GRAPHICWORDSWITCH_ON_BACK_FILL_FIND,
                                      GRAPHICWORDSWITCH_ON_BACK_FILL_VECTOR_PROJECTFIND,
                                      GRAPHICWORDSWITCH_ON_BACK_FILL_VECTOR_FIND,
                                      GRAPHICWORDSWITCH_ON_BACK_FILL_GIF_PROJECTFIND,
                                      GRAPHICWORDSWITCH_ON_BACK_FILL_GIF_FIND,
                                      GRAPHICWORDSWITCH_ON_BACK_FILL_GIF_EDIT,
                                      GRAPHICWORDSWITCH_ON_BACK_FILL_DEFALUTLIB,
                                      GRAPHICWORDSWITCH_ON_BACK_FILL_PART_PROJECTFIND,
                                      GRAPHICWORDSWITCH_ON_BACK_FILL_PART_FIND,
                                      GRAPHICWORDSWITCH_ON_BACK_FILL_BASESHAPEFRAMECOLOR,
                                      GRAPHICWORDSWITCH_ON_BACK_FILL_BASESHAPEFLATECOLOR,
                                      GRAPHICWORDSWITCH_ON_BACK_FILL_BASESHAPETYPE,
                                      GRAPHICWORDSWITCH_ON_BACK_FILL_MASK_GROUPBOX,
                                      GRAPHICWORDSWITCH_ON_BACK_FILL_MASK_TYPE,
                                      GRAPHICWORDSWITCH_ON_BACK_FILL_MASK_PATTERN,
                                      GRAPHICWORDSWITCH_ON_BACK_FILL_BLINK_GROUPBOX,
                                      GRAPHICWORDSWITCH_ON_BACK_FILL_BLINK_USEED,
                                      GRAPHICWORDSWITCH_ON_BACK_FILL_BLINK_SPEED);
                // 關閉狀態
                TransFunc_FillSetting(Pdata,
                                      DrawData.GraphicLayer.Background[1],
                                      DrawDataRefs,
                                      GRAPHICWORDSWITCH_OFF_BACK_FILL_GROUPBOX,
                                      GRAPHICWORDSWITCH_OFF_BACK_FILL_TYPE,
                                      GRAPHICWORDSWITCH_OFF_BACK_FILL_SOLIDFILL,
                                      GRAPHICWORDSWITCH_OFF_BACK_FILL_GRADIENT,
                                      GRAPHICWORDSWITCH_OFF_BACK_FILL_PATTERN,
                                      GRAPHICWORDSWITCH_OFF_BACK_FILL_PATTERNFORECOLOR,
                                      GRAPHICWORDSWITCH_OFF_BACK_FILL_PATTERNBACKCOLOR,
                                      GRAPHICWORDSWITCH_OFF_BACK_FILL_DEFAULTLIBRARY,
                                      GRAPHICWORDSWITCH_OFF_BACK_FILL_IMAGEIMAGESTRECH,
                                      GRAPHICWORDSWITCH_OFF_BACK_FILL_VECTORIMAGESTRECH,
                                      GRAPHICWORDSWITCH_OFF_BACK_FILL_DEFAULTLIBESTRECH,
                                      GRAPHICWORDSWITCH_OFF_BACK_FILL_PROJECTFIND,
                                      GRAPHICWORDSWITCH_OFF_BACK_FILL_FIND,
                                      GRAPHICWORDSWITCH_OFF_BACK_FILL_VECTOR_PROJECTFIND,
                                      GRAPHICWORDSWITCH_OFF_BACK_FILL_VECTOR_FIND,
                                      GRAPHICWORDSWITCH_OFF_BACK_FILL_GIF_PROJECTFIND,
                                      GRAPHICWORDSWITCH_OFF_BACK_FILL_GIF_FIND,
                                      GRAPHICWORDSWITCH_OFF_BACK_FILL_GIF_EDIT,
                                      GRAPHICWORDSWITCH_OFF_BACK_FILL_DEFALUTLIB,
                                      GRAPHICWORDSWITCH_OFF_BACK_FILL_PART_PROJECTFIND,
                                      GRAPHICWORDSWITCH_OFF_BACK_FILL_PART_FIND,
                                      GRAPHICWORDSWITCH_OFF_BACK_FILL_BASESHAPEFRAMECOLOR,
                                      GRAPHICWORDSWITCH_OFF_BACK_FILL_BASESHAPEFLATECOLOR,
                                      GRAPHICWORDSWITCH_OFF_BACK_FILL_BASESHAPETYPE,
                                      GRAPHICWORDSWITCH_OFF_BACK_FILL_MASK_GROUPBOX,
                                      GRAPHICWORDSWITCH_OFF_BACK_FILL_MASK_TYPE,
                                      GRAPHICWORDSWITCH_OFF_BACK_FILL_MASK_PATTERN,
                                      GRAPHICWORDSWITCH_OFF_BACK_FILL_BLINK_GROUPBOX,
                                      GRAPHICWORDSWITCH_OFF_BACK_FILL_BLINK_USEED,
                                      GRAPHICWORDSWITCH_OFF_BACK_FILL_BLINK_SPEED);
            } else {
                // Only an empty Background list reaches this branch. The Count test above
                // dereferences Background, so the list must be non-null on entry, unlike
                // FigureEffects and Common, which are null-checked. The empty list is not filled
                // in place but replaced by a new HwCommList holding two separately constructed
                // FillSetting entries. Index 0 is the on state and index 1 is the off state,
                // matching the indexes the TransFunc_FillSetting calls use. For example, a
                // Background with Count 0 leaves this branch with Count 2 before either
                // Init_FillSetting call runs.
                DrawData.GraphicLayer.Background = new HwCommList<FillSetting>() {
                    new FillSetting(), new FillSetting()
                };
                // Initializes the on-state background at index 0 with the ON_BACK_FILL keys.
                // Pdata, the fill and DrawDataRefs come first, then the keys from GROUPBOX through
                // the MASK and BLINK groups. The keys and their order are exactly those of the
                // TransFunc_FillSetting call for index 0 above. Since every argument is
                // positional, the two calls must be edited together, or a loaded switch and a new
                // one will be handled against different key lists.
                Init_FillSetting(Pdata,
                                 DrawData.GraphicLayer.Background[0],
                                 DrawDataRefs,
                                 GRAPHICWORDSWITCH_ON_BACK_FILL_GROUPBOX,
                                 GRAPHICWORDSWITCH_ON_BACK_FILL_TYPE,
                                 GRAPHICWORDSWITCH_ON_BACK_FILL_SOLIDFILL,
                                 GRAPHICWORDSWITCH_ON_BACK_FILL_GRADIENT,
                                 GRAPHICWORDSWITCH_ON_BACK_FILL_PATTERN,
                                 GRAPHICWORDSWITCH_ON_BACK_FILL_PATTERNFORECOLOR,
                                 GRAPHICWORDSWITCH_ON_BACK_FILL_PATTERNBACKCOLOR,
                                 GRAPHICWORDSWITCH_ON_BACK_FILL_DEFAULTLIBRARY,
                                 GRAPHICWORDSWITCH_ON_BACK_FILL_IMAGEIMAGESTRECH,
                                 GRAPHICWORDSWITCH_ON_BACK_FILL_VECTORIMAGESTRECH,
                                 GRAPHICWORDSWITCH_ON_BACK_FILL_DEFAULTLIBESTRECH,
                                 GRAPHICWORDSWITCH_ON_BACK_FILL_PROJECTFIND,
                                 GRAPHICWORDSWITCH_ON_BACK_FILL_FIND,
                                 GRAPHICWORDSWITCH_ON_BACK_FILL_VECTOR_PROJECTFIND,
                                 GRAPHICWORDSWITCH_ON_BACK_FILL_VECTOR_FIND,
                                 GRAPHICWORDSWITCH_ON_BACK_FILL_GIF_PROJECTFIND,
                                 GRAPHICWORDSWITCH_ON_BACK_FILL_GIF_FIND,
                                 GRAPHICWORDSWITCH_ON_BACK_FILL_GIF_EDIT,
                                 GRAPHICWORDSWITCH_ON_BACK_FILL_DEFALUTLIB,
                                 GRAPHICWORDSWITCH_ON_BACK_FILL_PART_PROJECTFIND,
                                 GRAPHICWORDSWITCH_ON_BACK_FILL_PART_FIND,
                                 GRAPHICWORDSWITCH_ON_BACK_FILL_BASESHAPEFRAMECOLOR,
                                 GRAPHICWORDSWITCH_ON_BACK_FILL_BASESHAPEFLATECOLOR,
                                 GRAPHICWORDSWITCH_ON_BACK_FILL_BASESHAPETYPE,
                                 GRAPHICWORDSWITCH_ON_BACK_FILL_MASK_GROUPBOX,
                                 GRAPHICWORDSWITCH_ON_BACK_FILL_MASK_TYPE,
                                 GRAPHICWORDSWITCH_ON_BACK_FILL_MASK_PATTERN,
                                 GRAPHICWORDSWITCH_ON_BACK_FILL_BLINK_GROUPBOX,
                                 GRAPHICWORDSWITCH_ON_BACK_FILL_BLINK_USEED,
                                 GRAPHICWORDSWITCH_ON_BACK_FILL_BLINK_SPEED);
                // 關閉狀態
                Init_FillSetting(Pdata,
                                    DrawData.GraphicLayer.Background[1],
                                    DrawDataRefs,
                                    GRAPHICWORDSWITCH_OFF_BACK_FILL_GROUPBOX,
                                    GRAPHICWORDSWITCH_OFF_BACK_FILL_TYPE,
                                    GRAPHICWORDSWITCH_OFF_BACK_FILL_SOLIDFILL,
                                    GRAPHICWORDSWITCH_OFF_BACK_FILL_GRADIENT,
                                    GRAPHICWORDSWITCH_OFF_BACK_FILL_PATTERN,
                                    GRAPHICWORDSWITCH_OFF_BACK_FILL_PATTERNFORECOLOR,
                                    GRAPHICWORDSWITCH_OFF_BACK_FILL_PATTERNBACKCOLOR,
                                    GRAPHICWORDSWITCH_OFF_BACK_FILL_DEFAULTLIBRARY,
                                    GRAPHICWORDSWITCH_OFF_BACK_FILL_IMAGEIMAGESTRECH,
                                    GRAPHICWORDSWITCH_OFF_BACK_FILL_VECTORIMAGESTRECH,
                                    GRAPHICWORDSWITCH_OFF_BACK_FILL_DEFAULTLIBESTRECH,
                                    GRAPHICWORDSWITCH_OFF_BACK_FILL_PROJECTFIND,
                                    GRAPHICWORDSWITCH_OFF_BACK_FILL_FIND,
                                    GRAPHICWORDSWITCH_OFF_BACK_FILL_VECTOR_PROJECTFIND,
                                    GRAPHICWORDSWITCH_OFF_BACK_FILL_VECTOR_FIND,
                                    GRAPHICWORDSWITCH_OFF_BACK_FILL_GIF_PROJECTFIND,
                                    GRAPHICWORDSWITCH_OFF_BACK_FILL_GIF_FIND,
                                    GRAPHICWORDSWITCH_OFF_BACK_FILL_GIF_EDIT,
                                    GRAPHICWORDSWITCH_OFF_BACK_FILL_DEFALUTLIB,
                                    GRAPHICWORDSWITCH_OFF_BACK_FILL_PART_PROJECTFIND,
                                    GRAPHICWORDSWITCH_OFF_BACK_FILL_PART_FIND,
                                    GRAPHICWORDSWITCH_OFF_BACK_FILL_BASESHAPEFRAMECOLOR,
                                    GRAPHICWORDSWITCH_OFF_BACK_FILL_BASESHAPEFLATECOLOR,
                                    GRAPHICWORDSWITCH_OFF_BACK_FILL_BASESHAPETYPE,
                                    GRAPHICWORDSWITCH_OFF_BACK_FILL_MASK_GROUPBOX,
                                    GRAPHICWORDSWITCH_OFF_BACK_FILL_MASK_TYPE,
                                    GRAPHICWORDSWITCH_OFF_BACK_FILL_MASK_PATTERN,
                                    GRAPHICWORDSWITCH_OFF_BACK_FILL_BLINK_GROUPBOX,
                                    GRAPHICWORDSWITCH_OFF_BACK_FILL_BLINK_USEED,
                                    GRAPHICWORDSWITCH_OFF_BACK_FILL_BLINK_SPEED);
            }
            // 字元設定
            if (DrawData.GraphicLayer.Char.Count != 0) {
                // 開啟狀態
                TransFunc_CharSetting(Pdata,
                                      DrawData.GraphicLayer.Char[0],
                                      DrawDataRefs,
                                      GRAPHICWORDSWITCH_ON_CHAR_BASE_USEED,
                                      GRAPHICWORDSWITCH_ON_CHAR_BASE_FONTTYPE,
                                      GRAPHICWORDSWITCH_ON_CHAR_BASE_VETOR_DATATYPE,
                                      GRAPHICWORDSWITCH_ON_CHAR_BASE_VETOR_FONTNAME,
                                      GRAPHICWORDSWITCH_ON_CHAR_BASE_VETOR_FONTSIZE,
                                      GRAPHICWORDSWITCH_ON_CHAR_BASE_VETOR_FONTHSTRECH,
                                      GRAPHICWORDSWITCH_ON_CHAR_BASE_VETOR_FONTFORECOLOR,
                                      GRAPHICWORDSWITCH_ON_CHAR_BASE_VETOR_FONTBACKCOLOR,
                                      GRAPHICWORDSWITCH_ON_CHAR_BASE_VETOR_HORI,
                                      GRAPHICWORDSWITCH_ON_CHAR_BASE_VETOR_VERTI,
                                      GRAPHICWORDSWITCH_ON_CHAR_BASE_VETOR_BOLD,
                                      GRAPHICWORDSWITCH_ON_CHAR_BASE_VETOR_FONTITALIC,
                                      GRAPHICWORDSWITCH_ON_CHAR_BASE_VETOR_STRIKETHOUGHT,
                                      GRAPHICWORDSWITCH_ON_CHAR_BASE_VETOR_UNDERLINE,
                                      GRAPHICWORDSWITCH_ON_CHAR_BASE_VETOR_MARGIN,
                                      GRAPHICWORDSWITCH_ON_CHAR_BASE_BITMAP_DATATYPE,
                                      GRAPHICWORDSWITCH_ON_CHAR_BASE_BITMAP_FONTNAME,
                                      GRAPHICWORDSWITCH_ON_CHAR_BASE_BITMAP_FONTSIZEX,
                                      GRAPHICWORDSWITCH_ON_CHAR_BASE_BITMAP_FONTSIZEY,
                                      GRAPHICWORDSWITCH_ON_CHAR_BASE_BITMAP_FONTFORECOLOR,
                                      GRAPHICWORDSWITCH_ON_CHAR_BASE_BITMAP_FONTBACKCOLOR,
                                      GRAPHICWORDSWITCH_ON_CHAR_BASE_BITMAP_HORI,
                                      GRAPHICWORDSWITCH_ON_CHAR_BASE_BITMAP_VERTI,
                                      GRAPHICWORDSWITCH_ON_CHAR_BASE_BITMAP_SAMLLFONTSIZE,
                                      GRAPHICWORDSWITCH_ON_CHAR_BASE_BITMAP_LARGEFONTSIZE,
                                      GRAPHICWORDSWITCH_ON_CHAR_BASE_BITMAP_MARGIN,
                                      GRAPHICWORDSWITCH_ON_CHAR_BASE_BLINK_GROUPBOX,
                                      GRAPHICWORDSWITCH_ON_CHAR_BASE_BLINK_USEED,
                                      GRAPHICWORDSWITCH_ON_CHAR_BASE_BLINK_SPEED);
                // 關閉狀態
                TransFunc_CharSetting(Pdata,
                                      DrawData.GraphicLayer.Char[1],
                                      DrawDataRefs,
                                      GRAPHICWORDSWITCH_OFF_CHAR_BASE_USEED,
                                      GRAPHICWORDSWITCH_OFF_CHAR_BASE_FONTTYPE,
                                      GRAPHICWORDSWITCH_OFF_CHAR_BASE_VETOR_DATATYPE,
                                      GRAPHICWORDSWITCH_OFF_CHAR_BASE_VETOR_FONTNAME,
                                      GRAPHICWORDSWITCH_OFF_CHAR_BASE_VETOR_FONTSIZE,
                                      GRAPHICWORDSWITCH_OFF_CHAR_BASE_VETOR_FONTHSTRECH,
                                      GRAPHICWORDSWITCH_OFF_CHAR_BASE_VETOR_FONTFORECOLOR,
                                      GRAPHICWORDSWITCH_OFF_CHAR_BASE_VETOR_FONTBACKCOLOR,
                                      GRAPHICWORDSWITCH_OFF_CHAR_BASE_VETOR_HORI,
                                      GRAPHICWORDSWITCH_OFF_CHAR_BASE_VETOR_VERTI,
                                      GRAPHICWORDSWITCH_OFF_CHAR_BASE_VETOR_BOLD,
                                      GRAPHICWORDSWITCH_OFF_CHAR_BASE_VETOR_FONTITALIC,
                                      GRAPHICWORDSWITCH_OFF_CHAR_BASE_VETOR_STRIKETHOUGHT,
                                      GRAPHICWORDSWITCH_OFF_CHAR_BASE_VETOR_UNDERLINE,
                                      GRAPHICWORDSWITCH_OFF_CHAR_BASE_VETOR_MARGIN,
                                      GRAPHICWORDSWITCH_OFF_CHAR_BASE_BITMAP_DATATYPE,
                                      GRAPHICWORDSWITCH_OFF_CHAR_BASE_BITMAP_FONTNAME,
                                      GRAPHICWORDSWITCH_OFF_CHAR_BASE_BITMAP_FONTSIZEX,
                                      GRAPHICWORDSWITCH_OFF_CHAR_BASE_BITMAP_FONTSIZEY,
                                      GRAPHICWORDSWITCH_OFF_CHAR_BASE_BITMAP_FONTFORECOLOR,
                                      GRAPHICWORDSWITCH_OFF_CHAR_BASE_BITMAP_FONTBACKCOLOR,
                                      GRAPHICWORDSWITCH_OFF_CHAR_BASE_BITMAP_HORI,
                                      GRAPHICWORDSWITCH_OFF_CHAR_BASE_BITMAP_VERTI,
                                      GRAPHICWORDSWITCH_OFF_CHAR_BASE_BITMAP_SAMLLFONTSIZE,
                                      GRAPHICWORDSWITCH_OFF_CHAR_BASE_BITMAP_LARGEFONTSIZE,
                                      GRAPHICWORDSWITCH_OFF_CHAR_BASE_BITMAP_MARGIN,
                                      GRAPHICWORDSWITCH_OFF_CHAR_BASE_BLINK_GROUPBOX,
                                      GRAPHICWORDSWITCH_OFF_CHAR_BASE_BLINK_USEED,
                                      GRAPHICWORDSWITCH_OFF_CHAR_BASE_BLINK_SPEED);
            } else {
                // Unlike the background and outline lists, the default character entries are not
                // built with a plain constructor. Each comes from CoreCharSettingFontType(Pdata,
                // false, ModelFontKinds.ALL), called once per entry, so index 0 (on) and index 1
                // (off) each hold the result of their own call before Init_CharSetting runs on
                // them. As with Background, the Count test requires Char to be non-null on entry,
                // and only an empty list is replaced here. A list with entries goes through
                // TransFunc_CharSetting instead.
                DrawData.GraphicLayer.Char = new HwCommList<CharSetting>() {
                    CoreCharSettingFontType(Pdata, false, ModelFontKinds.ALL),
                    CoreCharSettingFontType(Pdata, false, ModelFontKinds.ALL)
                };
                // Initializes the on-state character setting at index 0 with the ON_CHAR keys.
                // USEED and FONTTYPE come first, then the VETOR_* group, the BITMAP_* group and
                // finally the BLINK group. The BITMAP_* group has separate FONTSIZEX and FONTSIZEY
                // keys plus SAMLLFONTSIZE and LARGEFONTSIZE. This list matches the
                // TransFunc_CharSetting call for index 0 key for key. The off-state call that
                // follows uses the parallel OFF_CHAR list, so a key added for one state normally
                // needs adding to the other state and to both branches.
                Init_CharSetting(Pdata,
                                 DrawData.GraphicLayer.Char[0],
                                 DrawDataRefs,
                                 GRAPHICWORDSWITCH_ON_CHAR_BASE_USEED,
                                 GRAPHICWORDSWITCH_ON_CHAR_BASE_FONTTYPE,
                                 GRAPHICWORDSWITCH_ON_CHAR_BASE_VETOR_DATATYPE,
                                 GRAPHICWORDSWITCH_ON_CHAR_BASE_VETOR_FONTNAME,
                                 GRAPHICWORDSWITCH_ON_CHAR_BASE_VETOR_FONTSIZE,
                                 GRAPHICWORDSWITCH_ON_CHAR_BASE_VETOR_FONTHSTRECH,
                                 GRAPHICWORDSWITCH_ON_CHAR_BASE_VETOR_FONTFORECOLOR,
                                 GRAPHICWORDSWITCH_ON_CHAR_BASE_VETOR_FONTBACKCOLOR,
                                 GRAPHICWORDSWITCH_ON_CHAR_BASE_VETOR_HORI,
                                 GRAPHICWORDSWITCH_ON_CHAR_BASE_VETOR_VERTI,
                                 GRAPHICWORDSWITCH_ON_CHAR_BASE_VETOR_BOLD,
                                 GRAPHICWORDSWITCH_ON_CHAR_BASE_VETOR_FONTITALIC,
                                 GRAPHICWORDSWITCH_ON_CHAR_BASE_VETOR_STRIKETHOUGHT,
                                 GRAPHICWORDSWITCH_ON_CHAR_BASE_VETOR_UNDERLINE,
                                 GRAPHICWORDSWITCH_ON_CHAR_BASE_VETOR_MARGIN,
                                 GRAPHICWORDSWITCH_ON_CHAR_BASE_BITMAP_DATATYPE,
                                 GRAPHICWORDSWITCH_ON_CHAR_BASE_BITMAP_FONTNAME,
                                 GRAPHICWORDSWITCH_ON_CHAR_BASE_BITMAP_FONTSIZEX,
                                 GRAPHICWORDSWITCH_ON_CHAR_BASE_BITMAP_FONTSIZEY,
                                 GRAPHICWORDSWITCH_ON_CHAR_BASE_BITMAP_FONTFORECOLOR,
                                 GRAPHICWORDSWITCH_ON_CHAR_BASE_BITMAP_FONTBACKCOLOR,
                                 GRAPHICWORDSWITCH_ON_CHAR_BASE_BITMAP_HORI,
                                 GRAPHICWORDSWITCH_ON_CHAR_BASE_BITMAP_VERTI,
                                 GRAPHICWORDSWITCH_ON_CHAR_BASE_BITMAP_SAMLLFONTSIZE,
                                 GRAPHICWORDSWITCH_ON_CHAR_BASE_BITMAP_LARGEFONTSIZE,
                                 GRAPHICWORDSWITCH_ON_CHAR_BASE_BITMAP_MARGIN,
                                 GRAPHICWORDSWITCH_ON_CHAR_BASE_BLINK_GROUPBOX,
                                 GRAPHICWORDSWITCH_ON_CHAR_BASE_BLINK_USEED,
                                 GRAPHICWORDSWITCH_ON_CHAR_BASE_BLINK_SPEED);
                // 關閉狀態
                Init_CharSetting(Pdata,
                                    DrawData.GraphicLayer.Char[1],
                                    DrawDataRefs,
                                    GRAPHICWORDSWITCH_OFF_CHAR_BASE_USEED,
                                    GRAPHICWORDSWITCH_OFF_CHAR_BASE_FONTTYPE,
                                    GRAPHICWORDSWITCH_OFF_CHAR_BASE_VETOR_DATATYPE,
                                    GRAPHICWORDSWITCH_OFF_CHAR_BASE_VETOR_FONTNAME,
                                    GRAPHICWORDSWITCH_OFF_CHAR_BASE_VETOR_FONTSIZE,
                                    GRAPHICWORDSWITCH_OFF_CHAR_BASE_VETOR_FONTHSTRECH,
                                    GRAPHICWORDSWITCH_OFF_CHAR_BASE_VETOR_FONTFORECOLOR,
                                    GRAPHICWORDSWITCH_OFF_CHAR_BASE_VETOR_FONTBACKCOLOR,
                                    GRAPHICWORDSWITCH_OFF_CHAR_BASE_VETOR_HORI,
                                    GRAPHICWORDSWITCH_OFF_CHAR_BASE_VETOR_VERTI,
                                    GRAPHICWORDSWITCH_OFF_CHAR_BASE_VETOR_BOLD,
                                    GRAPHICWORDSWITCH_OFF_CHAR_BASE_VETOR_FONTITALIC,
                                    GRAPHICWORDSWITCH_OFF_CHAR_BASE_VETOR_STRIKETHOUGHT,
                                    GRAPHICWORDSWITCH_OFF_CHAR_BASE_VETOR_UNDERLINE,
                                    GRAPHICWORDSWITCH_OFF_CHAR_BASE_VETOR_MARGIN,
                                    GRAPHICWORDSWITCH_OFF_CHAR_BASE_BITMAP_DATATYPE,
                                    GRAPHICWORDSWITCH_OFF_CHAR_BASE_BITMAP_FONTNAME,
                                    GRAPHICWORDSWITCH_OFF_CHAR_BASE_BITMAP_FONTSIZEX,
                                    GRAPHICWORDSWITCH_OFF_CHAR_BASE_BITMAP_FONTSIZEY,
                                    GRAPHICWORDSWITCH_OFF_CHAR_BASE_BITMAP_FONTFORECOLOR,
                                    GRAPHICWORDSWITCH_OFF_CHAR_BASE_BITMAP_FONTBACKCOLOR,
                                    GRAPHICWORDSWITCH_OFF_CHAR_BASE_BITMAP_HORI,
                                    GRAPHICWORDSWITCH_OFF_CHAR_BASE_BITMAP_VERTI,
                                    GRAPHICWORDSWITCH_OFF_CHAR_BASE_BITMAP_SAMLLFONTSIZE,
                                    GRAPHICWORDSWITCH_OFF_CHAR_BASE_BITMAP_LARGEFONTSIZE,
                                    GRAPHICWORDSWITCH_OFF_CHAR_BASE_BITMAP_MARGIN,
                                    GRAPHICWORDSWITCH_OFF_CHAR_BASE_BLINK_GROUPBOX,
                                    GRAPHICWORDSWITCH_OFF_CHAR_BASE_BLINK_USEED,
                                    GRAPHICWORDSWITCH_OFF_CHAR_BASE_BLINK_SPEED);
            }
            // 外框線設定
            if (DrawData.GraphicLayer.OutLine.Count != 0) {
                // The outline keys are named BACK_FREAME, but they are passed with the OutLine
                // entries, not the Background fills. Each outline call takes Pdata, the
                // LineSetting, DrawDataRefs and eight keys: USELINE, COLOR, THICKNESS, DASH,
                // LINESTYLE and a three-key BLINK group. Index 0 here gets the ON_BACK_FREAME
                // keys. This branch runs whenever OutLine is non-empty, and the code treats such a
                // list as holding the on entry at 0 and the off entry at 1.
                TransFunc_LineSetting(Pdata,
                                      DrawData.GraphicLayer.OutLine[0],
                                      DrawDataRefs,
                                      GRAPHICWORDSWITCH_ON_BACK_FREAME_USELINE,
                                      GRAPHICWORDSWITCH_ON_BACK_FREAME_COLOR,
                                      GRAPHICWORDSWITCH_ON_BACK_FREAME_THICKNESS,
                                      GRAPHICWORDSWITCH_ON_BACK_FREAME_DASH,
                                      GRAPHICWORDSWITCH_ON_BACK_FREAME_LINESTYLE,
                                      GRAPHICWORDSWITCH_ON_BACK_FREAME_BLINK_GROUPBOX,
                                      GRAPHICWORDSWITCH_ON_BACK_FREAME_BLINK_USEED,
                                      GRAPHICWORDSWITCH_ON_BACK_FREAME_BLINK_SPEED);
                // Index 1 of the outline list is handled with the OFF_BACK_FREAME keys, which
                // parallel the ON keys one for one. This is the same two-entry layout the else
                // branch builds, so an outline list created by an earlier call to this method
                // lines up with these indexes. For example, a first call with an empty OutLine
                // leaves Count 2, and a second call on the same DrawData goes through
                // TransFunc_LineSetting for both entries.
                TransFunc_LineSetting(Pdata,
                                      DrawData.GraphicLayer.OutLine[1],
                                      DrawDataRefs,
                                      GRAPHICWORDSWITCH_OFF_BACK_FREAME_USELINE,
                                      GRAPHICWORDSWITCH_OFF_BACK_FREAME_COLOR,
                                      GRAPHICWORDSWITCH_OFF_BACK_FREAME_THICKNESS,
                                      GRAPHICWORDSWITCH_OFF_BACK_FREAME_DASH,
                                      GRAPHICWORDSWITCH_OFF_BACK_FREAME_LINESTYLE,
                                      GRAPHICWORDSWITCH_OFF_BACK_FREAME_BLINK_GROUPBOX,
                                      GRAPHICWORDSWITCH_OFF_BACK_FREAME_BLINK_USEED,
                                      GRAPHICWORDSWITCH_OFF_BACK_FREAME_BLINK_SPEED);
            } else {
                // An empty OutLine list is discarded, and a new list of two separately constructed
                // LineSetting objects takes its place, one for each state. Building each entry
                // with its own constructor call means the on-state and off-state outlines start as
                // separate values before Init_LineSetting configures them. As with the other
                // lists, OutLine is dereferenced by the Count test, so a null list is not handled
                // by this branch.
                DrawData.GraphicLayer.OutLine = new HwCommList<LineSetting>() {
                    new LineSetting(),
                    new LineSetting()
                };
                // Initializes the on-state outline at index 0 with the same eight ON_BACK_FREAME
                // keys, in the same order, as the TransFunc_LineSetting call for index 0. Pdata
                // and the shared DrawDataRefs list are passed exactly as in the Trans branch, so
                // the only difference between the branches is which helper receives the entry.
                Init_LineSetting(Pdata,
                                 DrawData.GraphicLayer.OutLine[0],
                                 DrawDataRefs,
                                 GRAPHICWORDSWITCH_ON_BACK_FREAME_USELINE,
                                 GRAPHICWORDSWITCH_ON_BACK_FREAME_COLOR,
                                 GRAPHICWORDSWITCH_ON_BACK_FREAME_THICKNESS,
                                 GRAPHICWORDSWITCH_ON_BACK_FREAME_DASH,
                                 GRAPHICWORDSWITCH_ON_BACK_FREAME_LINESTYLE,
                                 GRAPHICWORDSWITCH_ON_BACK_FREAME_BLINK_GROUPBOX,
                                 GRAPHICWORDSWITCH_ON_BACK_FREAME_BLINK_USEED,
                                 GRAPHICWORDSWITCH_ON_BACK_FREAME_BLINK_SPEED);
                // Initializes the off-state outline at index 1 with the OFF_BACK_FREAME keys. This
                // completes the two-entry layout that the Trans branch indexes on any later call
                // with this DrawData. The keys again mirror the TransFunc_LineSetting call for
                // index 1, so both branches must change together when the outline key set changes.
                Init_LineSetting(Pdata,
                                 DrawData.GraphicLayer.OutLine[1],
                                 DrawDataRefs,
                                 GRAPHICWORDSWITCH_OFF_BACK_FREAME_USELINE,
                                 GRAPHICWORDSWITCH_OFF_BACK_FREAME_COLOR,
                                 GRAPHICWORDSWITCH_OFF_BACK_FREAME_THICKNESS,
                                 GRAPHICWORDSWITCH_OFF_BACK_FREAME_DASH,
                                 GRAPHICWORDSWITCH_OFF_BACK_FREAME_LINESTYLE,
                                 GRAPHICWORDSWITCH_OFF_BACK_FREAME_BLINK_GROUPBOX,
                                 GRAPHICWORDSWITCH_OFF_BACK_FREAME_BLINK_USEED,
                                 GRAPHICWORDSWITCH_OFF_BACK_FREAME_BLINK_SPEED);
            }
            // 共用特效設定
            if (DrawData.GraphicLayer.FigureEffects != null) {
                // FigureEffects is one CommonEffect rather than an on/off pair. It is therefore
                // tested against null instead of by count, and its keys carry no ON or OFF prefix.
                // The eight COMMEFFECT keys are SHADOW_USED, SHADOW_GROUPBOX, SHADOW_COLOR,
                // SHADOW_DISTANCE, SHADOW_DIRECT and a three-key BLINK group. Pdata and
                // DrawDataRefs are passed as they are in the fill, character and outline sections.
                TransFunc_CommonEffect(Pdata,
                                       DrawData.GraphicLayer.FigureEffects,
                                       DrawDataRefs,
                                       GRAPHICWORDSWITCH_COMMEFFECT_SHADOW_USED,
                                       GRAPHICWORDSWITCH_COMMEFFECT_SHADOW_GROUPBOX,
                                       GRAPHICWORDSWITCH_COMMEFFECT_SHADOW_COLOR,
                                       GRAPHICWORDSWITCH_COMMEFFECT_SHADOW_DISTANCE,
                                       GRAPHICWORDSWITCH_COMMEFFECT_SHADOW_DIRECT,
                                       GRAPHICWORDSWITCH_COMMEFFECT_BLINK_GROUPBOX,
                                       GRAPHICWORDSWITCH_COMMEFFECT_BLINK_USEED,
                                       GRAPHICWORDSWITCH_COMMEFFECT_BLINK_SPEED);
            } else {
                // A null effect object is replaced by a new CommonEffect, stored on the graphic
                // layer first and then read back through DrawData.GraphicLayer.FigureEffects for
                // the Init call. This follows the same order as the word function section, so the
                // helper is handed the value the switch now holds.
                DrawData.GraphicLayer.FigureEffects = new CommonEffect();
                // Takes the same eight COMMEFFECT keys in the same order as the
                // TransFunc_CommonEffect call. A switch that already had effects and one that just
                // received a default are therefore handled against one key list. On a later call
                // with this DrawData, FigureEffects is non-null and the Trans branch runs instead.
                Init_CommonEffect(Pdata,
                                  DrawData.GraphicLayer.FigureEffects,
                                  DrawDataRefs,
                                  GRAPHICWORDSWITCH_COMMEFFECT_SHADOW_USED,
                                  GRAPHICWORDSWITCH_COMMEFFECT_SHADOW_GROUPBOX,
                                  GRAPHICWORDSWITCH_COMMEFFECT_SHADOW_COLOR,
                                  GRAPHICWORDSWITCH_COMMEFFECT_SHADOW_DISTANCE,
                                  GRAPHICWORDSWITCH_COMMEFFECT_SHADOW_DIRECT,
                                  GRAPHICWORDSWITCH_COMMEFFECT_BLINK_GROUPBOX,
                                  GRAPHICWORDSWITCH_COMMEFFECT_BLINK_USEED,
                                  GRAPHICWORDSWITCH_COMMEFFECT_BLINK_SPEED);
            }
            // Common is handled by seven helpers in a fixed order: authorization, click options,
            // display interlock, control interlock, offset, script input and script output. The
            // else branch repeats that order with the Init_* counterparts. These helpers take
            // DrawDataRefs first and the CommonSetting second, the reverse of the graphic-layer
            // helpers, and none of them receives Pdata. Because the argument order differs from
            // the calls above, code copied from the graphic-layer sections needs its first two
            // arguments swapped.
            if (DrawData.Common != null) {
                //安全性與權限
                TransFunc_Security_Auth(DrawDataRefs,
                                        DrawData.Common,
                                        GRAPHICWORDSWITCH_OBJECTAUTH_GROUPBOX,
                                        GRAPHICWORDSWITCH_OBJECTAUTH_RANK,
                                        GRAPHICWORDSWITCH_OBJECTAUTH_ONLYONECHECK,
                                        GRAPHICWORDSWITCH_OBJECTAUTH_USESAVEHIDE,
                                        GRAPHICWORDSWITCH_OBJECTAUTH_USENOAUTHWINDOW,
                                        GRAPHICWORDSWITCH_OBJECTAUTH_NOAUTHWINDOWID,
                                        GRAPHICWORDSWITCH_OBJECTAUTH_NOAUTHWINDOWIDBUTTON);
                //安全性與權限 點選設定
                TransFunc_Security_ClickOption(DrawDataRefs,
                                               DrawData.Common,
                                               GRAPHICWORDSWITCH_CLICKOPTIONGROUPBOX,
                                               GRAPHICWORDSWITCH_CLICKOPTION_USEMINCLICKTIME,
                                               GRAPHICWORDSWITCH_CLICKOPTION_MINCLICKTIME,
                                               GRAPHICWORDSWITCH_CLICKOPTION_CONFIRMWINDOW,
                                               GRAPHICWORDSWITCH_CLICKOPTION_CONFIRMWINDOWAUTOHIDE);
                // 連鎖設定(顯示)
                TransFunc_InterLock_Display(DrawDataRefs,
                                            DrawData.Common,
                                            GRAPHICWORDSWITCH_INTERLOCK_DISPLAY_GROUPBOX,
                                            GRAPHICWORDSWITCH_INTERLOCK_DISPLAY_USECONDITION,
                                            GRAPHICWORDSWITCH_INTERLOCK_DISPLAY_TRANSTYPE,
                                            GRAPHICWORDSWITCH_INTERLOCK_DISPLAY_BITNUMBER,
                                            GRAPHICWORDSWITCH_INTERLOCK_DISPLAY_AREANUMBER);
                // 連鎖設定(控制)
                TransFunc_InterLock_Control(DrawDataRefs,
                                            DrawData.Common,
                                            GRAPHICWORDSWITCH_INTERLOCK_CONTROL_GROUPBOX,
                                            GRAPHICWORDSWITCH_INTERLOCK_CONTROL_USECONDITION,
                                            GRAPHICWORDSWITCH_INTERLOCK_CONTROL_TRANSTYPE,
                                            GRAPHICWORDSWITCH_INTERLOCK_CONTROL_BITNUMBER,
                                            GRAPHICWORDSWITCH_INTERLOCK_CONTROL_AREANUMBER);
                // 偏移設定
                TransFunc_Offset_Setting(DrawDataRefs,
                                         DrawData.Common,
                                         GRAPHICWORDSWITCH_OFFSET_GROUPBOX,
                                         GRAPHICWORDSWITCH_OFFSET_USEOFFSET);
                // 指令輸入設定
                TransFunc_Script_Input(DrawDataRefs,
                                       DrawData.Common,
                                       GRAPHICWORDSWITCH_SCRIPT_INPUT_GROUPBOX,
                                       GRAPHICWORDSWITCH_SCRIPT_INPUT_USE);
                // 指令輸出設定
                TransFunc_Script_Output(DrawDataRefs,
                                       DrawData.Common,
                                       GRAPHICWORDSWITCH_SCRIPT_OUTPUT_GROUPBOX,
                                       GRAPHICWORDSWITCH_SCRIPT_OUTPUT_USE);
            } else {
                // When Common is null, a new CommonSetting is stored on DrawData first. All seven
                // Init_* calls below are then handed DrawData.Common, so they configure the value
                // the switch now holds. Each call uses the same keys as its TransFunc_*
                // counterpart in the branch above. For example, Init_Offset_Setting and
                // TransFunc_Offset_Setting both take only OFFSET_GROUPBOX and OFFSET_USEOFFSET,
                // and both script calls take a GROUPBOX key and a USE key.
                DrawData.Common = new CommonSetting();
                //安全性與權限
                Init_Security_Auth(DrawDataRefs,
                                   DrawData.Common,
                                   GRAPHICWORDSWITCH_OBJECTAUTH_GROUPBOX,
                                   GRAPHICWORDSWITCH_OBJECTAUTH_RANK,
                                   GRAPHICWORDSWITCH_OBJECTAUTH_ONLYONECHECK,
                                   GRAPHICWORDSWITCH_OBJECTAUTH_USESAVEHIDE,
                                   GRAPHICWORDSWITCH_OBJECTAUTH_USENOAUTHWINDOW,
                                   GRAPHICWORDSWITCH_OBJECTAUTH_NOAUTHWINDOWID,
                                   GRAPHICWORDSWITCH_OBJECTAUTH_NOAUTHWINDOWIDBUTTON);
                //安全性與權限 點選設定
                Init_Security_ClickOption(DrawDataRefs,
                                                DrawData.Common,
                                                GRAPHICWORDSWITCH_CLICKOPTIONGROUPBOX,
                                                GRAPHICWORDSWITCH_CLICKOPTION_USEMINCLICKTIME,
                                                GRAPHICWORDSWITCH_CLICKOPTION_MINCLICKTIME,
                                                GRAPHICWORDSWITCH_CLICKOPTION_CONFIRMWINDOW,
                                                GRAPHICWORDSWITCH_CLICKOPTION_CONFIRMWINDOWAUTOHIDE);
                // 連鎖設定(顯示)
                Init_InterLock_Display(DrawDataRefs,
                                       DrawData.Common,
                                       GRAPHICWORDSWITCH_INTERLOCK_DISPLAY_GROUPBOX,
                                       GRAPHICWORDSWITCH_INTERLOCK_DISPLAY_USECONDITION,
                                       GRAPHICWORDSWITCH_INTERLOCK_DISPLAY_TRANSTYPE,
                                       GRAPHICWORDSWITCH_INTERLOCK_DISPLAY_BITNUMBER,
                                       GRAPHICWORDSWITCH_INTERLOCK_DISPLAY_AREANUMBER);
                // 連鎖設定(控制)
                Init_InterLock_Control(DrawDataRefs,
                                       DrawData.Common,
                                       GRAPHICWORDSWITCH_INTERLOCK_CONTROL_GROUPBOX,
                                       GRAPHICWORDSWITCH_INTERLOCK_CONTROL_USECONDITION,
                                       GRAPHICWORDSWITCH_INTERLOCK_CONTROL_TRANSTYPE,
                                       GRAPHICWORDSWITCH_INTERLOCK_CONTROL_BITNUMBER,
                                       GRAPHICWORDSWITCH_INTERLOCK_CONTROL_AREANUMBER);
                // 偏移設定
                Init_Offset_Setting(DrawDataRefs,
                                    DrawData.Common,
                                    GRAPHICWORDSWITCH_OFFSET_GROUPBOX,
                                    GRAPHICWORDSWITCH_OFFSET_USEOFFSET);
                // 指令輸入設定
                Init_Script_Input(DrawDataRefs,
                                  DrawData.Common,
                                  GRAPHICWORDSWITCH_SCRIPT_INPUT_GROUPBOX,
                                  GRAPHICWORDSWITCH_SCRIPT_INPUT_USE);
                // 指令輸出設定
                Init_Script_Output(DrawDataRefs,
                                   DrawData.Common,
                                   GRAPHICWORDSWITCH_SCRIPT_OUTPUT_GROUPBOX,
                                   GRAPHICWORDSWITCH_SCRIPT_OUTPUT_USE);
            }
        }
    }
}
