/*
 * Builds out a GraphicSpecial drawing object so every part read later exists, creating each
 * missing part and seeding it from the reference table passed in as DrawDataRefs. Each block tests
 * one part, either a null object or an empty list, and leaves that part untouched when it is
 * already present, so a loaded object keeps its saved values and only gaps are filled. Defaults
 * come from two places: ReferenceFileFunc.GetRefInfo entries, whose Default string is used only
 * when it is numeric, and PropertySetFunc initialisers that receive long fixed lists of key
 * constants. The paired lists for background fill, characters and outline are created with two
 * entries, the first fed from ON_ keys and the second from OFF_ keys.
 */
using sydetro.Type;
using System;
using System.Collections.Generic;
using sydetro;

namespace LibrarySolution
{
    public static partial class ObjectInitFunc
    {
        /// <summary>
        /// DrawData is passed by ref so a null argument can be replaced by a new object that the
        /// caller then holds. Pdata is only forwarded to the PropertySetFunc initialisers, while
        /// DrawDataRefs supplies every default read here. Once all parts exist and the lists are
        /// non-empty, a second call on the same object changes nothing, because every block is
        /// guarded.
        /// </summary>
        public static void init_GraphicSpecial(ProjectData Pdata, SortedList<string, ReferenceStruct> DrawDataRefs, ref GraphicSpecial DrawData)
        {
            // The null checks run outermost first because each later line dereferences the object
            // created just above it; GraphicLayer and its Angle must exist before any block
            // further down reads GraphicLayer.
            if (DrawData == null) DrawData = new GraphicSpecial();

            if (DrawData.GraphicLayer == null) DrawData.GraphicLayer = new GraphicsLayer();

            // Angle is only created here and is never seeded from the reference table.
            if (DrawData.GraphicLayer.Angle == null) DrawData.GraphicLayer.Angle = new AngleInfo();

            // FunctionType is set to SpecialAction only when FunctionSetting itself was missing;
            // an existing FunctionSetting keeps whatever type it already carries, even a different
            // one.
            if (DrawData.FunctionSetting == null)
            {
                DrawData.FunctionSetting = new FunctionObjectSetting();
                DrawData.FunctionSetting.FunctionType = FunctionObjectType.SpecialAction;
            }
            // Everything from here to the end of this block runs only when Special was null, so an
            // object whose Special part already exists keeps its function type and button ID.
            // Special and Button are created together; if Special is present but Button is null,
            // this method does not create Button.
            if (DrawData.FunctionSetting.Special == null)
            {
                DrawData.FunctionSetting.Special = new SpecialFunction();
                DrawData.FunctionSetting.Special.Button = new SpecialButton();

                // The base function type default is read first because the large and small item
                // lookup below depends on it resolving to SpecialFunctionType.Special.
                ReferenceStruct refInfo = ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICSPECIAL_BASE_FUNCTIONTYPE);
                if (refInfo != null)
                {
                    // Default is a string; an empty or non-numeric value leaves FunctionType at
                    // whatever a new SpecialFunction starts with. For example, a Default of "3"
                    // sets FunctionType to (SpecialFunctionType)3, and the cast does not check
                    // that 3 is a defined member.
                    if (!refInfo.Default.IsNullOrEmpty())
                    {
                        if (refInfo.Default.isNumber()) DrawData.FunctionSetting.Special.FunctionType = (SpecialFunctionType)refInfo.Default.ToInteger();
                    }
                }

                if (DrawData.FunctionSetting.Special.FunctionType == SpecialFunctionType.Special) /// 특수 기능을 눌렸으면 대항목 기복값을 찾아서 바꿈
                {
                    // The large item default decides which sub-item key is consulted next; when
                    // FunctionType is anything other than Special, SpecialFunctionID keeps the
                    // value the new SpecialButton started with.
                    ReferenceStruct refInfo2 = ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICSPECIAL_BASE_FUNCTIONTYPE_LARGETYPEITEMS);
                    if (refInfo2 != null)
                    {
                        if (!refInfo2.Default.IsNullOrEmpty())
                        {
                            if (refInfo2.Default.isNumber())
                            {
                                // The integer is cast straight to SpButtonLargeType, so a number
                                // that matches none of the cases below falls out of the switch and
                                // leaves SpecialFunctionID unchanged.
                                SpButtonLargeType type1 = (SpButtonLargeType)refInfo2.Default.ToInteger();
                                // Each case follows one pattern: read the small item key that
                                // belongs to this large type and, if its Default is numeric, build
                                // SpecialFunctionID from the large type as the first byte, the
                                // small item as the second byte, and zero for the last two. Only
                                // the key differs from case to case.
                                switch (type1)
                                {
                                    case SpButtonLargeType.HistoryExplore:
                                        {
                                            // HistoryExplore is the only case whose small item key
                                            // has no _SUB suffix; the other cases all read a key
                                            // ending in _SUB.
                                            ReferenceStruct smallDefault = ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICSPECIAL_BASE_FUNCTIONTYPE_SMALLITEM_HISTORYEXPLORE);
                                            if (!smallDefault.Default.IsNullOrEmpty())
                                            {
                                                // Both bytes come from (byte) casts, which in C#'s
                                                // default unchecked context keep only the low eight
                                                // bits, so a small item Default of "300" becomes 44.
                                                // With a small item Default of "2", the call is
                                                // SETSpecialFunctionIDByte(large type byte, 2, 0,
                                                // 0).
                                                if (smallDefault.Default.isNumber()) DrawData.FunctionSetting.Special.Button.SpecialFunctionID = SpeicalButtonFunc.SETSpecialFunctionIDByte((byte)type1.ToInteger(), (byte)smallDefault.Default.ToInteger(), 0, 0);
                                            }
                                        }
                                        break;
                                    case SpButtonLargeType.AlrarmExplore:
                                        {
                                            // AlrarmExplore reads its own sub-item key, and an
                                            // empty or non-numeric Default there leaves the ID as
                                            // it was.
                                            ReferenceStruct smallDefault = ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICSPECIAL_BASE_FUNCTIONTYPE_SMALLITEM_ALRARMEXPLORE_SUB);
                                            if (!smallDefault.Default.IsNullOrEmpty())
                                            {
                                                if (smallDefault.Default.isNumber()) DrawData.FunctionSetting.Special.Button.SpecialFunctionID = SpeicalButtonFunc.SETSpecialFunctionIDByte((byte)type1.ToInteger(), (byte)smallDefault.Default.ToInteger(), 0, 0);
                                            }
                                        }
                                        break;
                                    case SpButtonLargeType.LoggingTable:
                                        {
                                            // LoggingTable builds the ID the same way from its
                                            // LOGGINGTABLE_SUB key.
                                            ReferenceStruct smallDefault = ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICSPECIAL_BASE_FUNCTIONTYPE_SMALLITEM_LOGGINGTABLE_SUB);
                                            if (!smallDefault.Default.IsNullOrEmpty())
                                            {
                                                if (smallDefault.Default.isNumber()) DrawData.FunctionSetting.Special.Button.SpecialFunctionID = SpeicalButtonFunc.SETSpecialFunctionIDByte((byte)type1.ToInteger(), (byte)smallDefault.Default.ToInteger(), 0, 0);
                                            }
                                        }
                                        break;
                                    case SpButtonLargeType.LogginTrend:
                                        {
                                            // The LogginTrend case reads the LOGGINGTREND_SUB key
                                            // and combines it with its own large type byte.
                                            ReferenceStruct smallDefault = ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICSPECIAL_BASE_FUNCTIONTYPE_SMALLITEM_LOGGINGTREND_SUB);
                                            if (!smallDefault.Default.IsNullOrEmpty())
                                            {
                                                if (smallDefault.Default.isNumber()) DrawData.FunctionSetting.Special.Button.SpecialFunctionID = SpeicalButtonFunc.SETSpecialFunctionIDByte((byte)type1.ToInteger(), (byte)smallDefault.Default.ToInteger(), 0, 0);
                                            }
                                        }
                                        break;
                                    case SpButtonLargeType.SystemLoggingTable:
                                        {
                                            // SystemLoggingTable keeps a key separate from
                                            // LoggingTable, so the two can default to different
                                            // small items.
                                            ReferenceStruct smallDefault = ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICSPECIAL_BASE_FUNCTIONTYPE_SMALLITEM_SYSTEMLOGGINGTABLE_SUB);
                                            if (!smallDefault.Default.IsNullOrEmpty())
                                            {
                                                if (smallDefault.Default.isNumber()) DrawData.FunctionSetting.Special.Button.SpecialFunctionID = SpeicalButtonFunc.SETSpecialFunctionIDByte((byte)type1.ToInteger(), (byte)smallDefault.Default.ToInteger(), 0, 0);
                                            }
                                        }
                                        break;
                                    case SpButtonLargeType.RecipeEditor:
                                        {
                                            // RecipeEditor follows the same pattern using the
                                            // RECIPEEDITOR_SUB key.
                                            ReferenceStruct smallDefault = ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICSPECIAL_BASE_FUNCTIONTYPE_SMALLITEM_RECIPEEDITOR_SUB);
                                            if (!smallDefault.Default.IsNullOrEmpty())
                                            {
                                                if (smallDefault.Default.isNumber()) DrawData.FunctionSetting.Special.Button.SpecialFunctionID = SpeicalButtonFunc.SETSpecialFunctionIDByte((byte)type1.ToInteger(), (byte)smallDefault.Default.ToInteger(), 0, 0);
                                            }
                                        }
                                        break;
                                    case SpButtonLargeType.FileManager:
                                        {
                                            // FileManager draws its small item from the
                                            // FILEMANAGER_SUB key.
                                            ReferenceStruct smallDefault = ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICSPECIAL_BASE_FUNCTIONTYPE_SMALLITEM_FILEMANAGER_SUB);
                                            if (!smallDefault.Default.IsNullOrEmpty())
                                            {
                                                if (smallDefault.Default.isNumber()) DrawData.FunctionSetting.Special.Button.SpecialFunctionID = SpeicalButtonFunc.SETSpecialFunctionIDByte((byte)type1.ToInteger(), (byte)smallDefault.Default.ToInteger(), 0, 0);
                                            }
                                        }
                                        break;
                                    case SpButtonLargeType.FileList:
                                        {
                                            // FileList follows the same pattern using the
                                            // FILELIST_SUB key.
                                            ReferenceStruct smallDefault = ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICSPECIAL_BASE_FUNCTIONTYPE_SMALLITEM_FILELIST_SUB);
                                            if (!smallDefault.Default.IsNullOrEmpty())
                                            {
                                                if (smallDefault.Default.isNumber()) DrawData.FunctionSetting.Special.Button.SpecialFunctionID = SpeicalButtonFunc.SETSpecialFunctionIDByte((byte)type1.ToInteger(), (byte)smallDefault.Default.ToInteger(), 0, 0);
                                            }
                                            // Here the break sits inside the case's braces rather
                                            // than after them; it still leaves the switch, so the
                                            // behaviour matches the other cases.
                                            break;
                                        }
                                    case SpButtonLargeType.Multimedia:
                                        {
                                            // Multimedia also places its break inside the braces
                                            // and reads the MULTIMEDIA_SUB key.
                                            ReferenceStruct smallDefault = ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICSPECIAL_BASE_FUNCTIONTYPE_SMALLITEM_MULTIMEDIA_SUB);
                                            if (!smallDefault.Default.IsNullOrEmpty())
                                            {
                                                if (smallDefault.Default.isNumber()) DrawData.FunctionSetting.Special.Button.SpecialFunctionID = SpeicalButtonFunc.SETSpecialFunctionIDByte((byte)type1.ToInteger(), (byte)smallDefault.Default.ToInteger(), 0, 0);
                                            }
                                            break;
                                        }
                                    case SpButtonLargeType.Another:
                                        {
                                            // Another reads the ANOTHER_SUB key in the same way.
                                            ReferenceStruct smallDefault = ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICSPECIAL_BASE_FUNCTIONTYPE_SMALLITEM_ANOTHER_SUB);
                                            if (!smallDefault.Default.IsNullOrEmpty())
                                            {
                                                if (smallDefault.Default.isNumber()) DrawData.FunctionSetting.Special.Button.SpecialFunctionID = SpeicalButtonFunc.SETSpecialFunctionIDByte((byte)type1.ToInteger(), (byte)smallDefault.Default.ToInteger(), 0, 0);
                                            }
                                        }
                                        break;
                                    case SpButtonLargeType.ControlKey:
                                        {
                                            // ControlKey is the last case handled; any other large
                                            // type value skips the ID entirely.
                                            ReferenceStruct smallDefault = ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICSPECIAL_BASE_FUNCTIONTYPE_SMALLITEM_CONTROLKEY_SUB);
                                            if (!smallDefault.Default.IsNullOrEmpty())
                                            {
                                                if (smallDefault.Default.isNumber()) DrawData.FunctionSetting.Special.Button.SpecialFunctionID = SpeicalButtonFunc.SETSpecialFunctionIDByte((byte)type1.ToInteger(), (byte)smallDefault.Default.ToInteger(), 0, 0);
                                            }
                                        }
                                        break;
                                }
                            }
                        }
                    }
                }
            }


            // Background must already be a list here, since only its Count is tested. Only an
            // empty list is replaced; a list that already has entries is kept as it is, even if it
            // holds just one.
            if (DrawData.GraphicLayer.Background.Count == 0)
            {
                // Two blank FillSetting objects are created first so the initialiser calls below
                // can fill them through the list indexes 0 and 1.
                DrawData.GraphicLayer.Background = new HwCommList<FillSetting>
                {
                    new FillSetting(),
                    new FillSetting()
                };

                // Slot 0 is seeded from the ON_BACK_FILL keys, which cover the fill type, solid,
                // gradient and pattern colours, image, vector, GIF and library sources, base
                // shape, mask and blink settings, all read from DrawDataRefs.
                PropertySetFunc.Init_FillSetting(Pdata, DrawData.GraphicLayer.Background[0], DrawDataRefs, ReferenceFileFunc.GRAPHICSPECIAL_ON_BACK_FILL_GROUPBOX, ReferenceFileFunc.GRAPHICSPECIAL_ON_BACK_FILL_TYPE, ReferenceFileFunc.GRAPHICSPECIAL_ON_BACK_FILL_SOLIDFILL, ReferenceFileFunc.GRAPHICSPECIAL_ON_BACK_FILL_GRADIENT, ReferenceFileFunc.GRAPHICSPECIAL_ON_BACK_FILL_PATTERN, ReferenceFileFunc.GRAPHICSPECIAL_ON_BACK_FILL_PATTERNFORECOLOR, ReferenceFileFunc.GRAPHICSPECIAL_ON_BACK_FILL_PATTERNBACKCOLOR,
                ReferenceFileFunc.GRAPHICSPECIAL_ON_BACK_FILL_DEFAULTLIBRARY, ReferenceFileFunc.GRAPHICSPECIAL_ON_BACK_FILL_IMAGEIMAGESTRECH, ReferenceFileFunc.GRAPHICSPECIAL_ON_BACK_FILL_VECTORIMAGESTRECH, ReferenceFileFunc.GRAPHICSPECIAL_ON_BACK_FILL_DEFAULTLIBESTRECH, ReferenceFileFunc.GRAPHICSPECIAL_ON_BACK_FILL_PROJECTFIND, ReferenceFileFunc.GRAPHICSPECIAL_ON_BACK_FILL_FIND, ReferenceFileFunc.GRAPHICSPECIAL_ON_BACK_FILL_VECTOR_PROJECTFIND, ReferenceFileFunc.GRAPHICSPECIAL_ON_BACK_FILL_VECTOR_FIND, ReferenceFileFunc.GRAPHICSPECIAL_ON_BACK_FILL_GIF_PROJECTFIND, ReferenceFileFunc.GRAPHICSPECIAL_ON_BACK_FILL_GIF_FIND, ReferenceFileFunc.GRAPHICSPECIAL_ON_BACK_FILL_GIF_EDIT, ReferenceFileFunc.GRAPHICSPECIAL_ON_BACK_FILL_DEFALUTLIB, ReferenceFileFunc.GRAPHICSPECIAL_ON_BACK_FILL_PART_PROJECTFIND, ReferenceFileFunc.GRAPHICSPECIAL_ON_BACK_FILL_PART_FIND, ReferenceFileFunc.GRAPHICSPECIAL_ON_BACK_FILL_BASESHAPEFRAMECOLOR, ReferenceFileFunc.GRAPHICSPECIAL_ON_BACK_FILL_BASESHAPEFLATECOLOR, ReferenceFileFunc.GRAPHICSPECIAL_ON_BACK_FILL_BASESHAPETYPE,
                ReferenceFileFunc.GRAPHICSPECIAL_ON_BACK_FILL_MASK_GROUPBOX, ReferenceFileFunc.GRAPHICSPECIAL_ON_BACK_FILL_MASK_TYPE, ReferenceFileFunc.GRAPHICSPECIAL_ON_BACK_FILL_MASK_PATTERN, ReferenceFileFunc.GRAPHICSPECIAL_ON_BACK_FILL_BLINK_GROUPBOX, ReferenceFileFunc.GRAPHICSPECIAL_ON_BACK_FILL_BLINK_USEED, ReferenceFileFunc.GRAPHICSPECIAL_ON_BACK_FILL_BLINK_SPEED);

                // Slot 1 receives the same list of settings taken from the OFF_BACK_FILL keys.
                // Each key constant sits in the same argument position as its ON_ counterpart,
                // because the initialiser takes them positionally.
                PropertySetFunc.Init_FillSetting(Pdata, DrawData.GraphicLayer.Background[1], DrawDataRefs, ReferenceFileFunc.GRAPHICSPECIAL_OFF_BACK_FILL_GROUPBOX, ReferenceFileFunc.GRAPHICSPECIAL_OFF_BACK_FILL_TYPE, ReferenceFileFunc.GRAPHICSPECIAL_OFF_BACK_FILL_SOLIDFILL, ReferenceFileFunc.GRAPHICSPECIAL_OFF_BACK_FILL_GRADIENT, ReferenceFileFunc.GRAPHICSPECIAL_OFF_BACK_FILL_PATTERN, ReferenceFileFunc.GRAPHICSPECIAL_OFF_BACK_FILL_PATTERNFORECOLOR, ReferenceFileFunc.GRAPHICSPECIAL_OFF_BACK_FILL_PATTERNBACKCOLOR,
                ReferenceFileFunc.GRAPHICSPECIAL_OFF_BACK_FILL_DEFAULTLIBRARY, ReferenceFileFunc.GRAPHICSPECIAL_OFF_BACK_FILL_IMAGEIMAGESTRECH, ReferenceFileFunc.GRAPHICSPECIAL_OFF_BACK_FILL_VECTORIMAGESTRECH, ReferenceFileFunc.GRAPHICSPECIAL_OFF_BACK_FILL_DEFAULTLIBESTRECH, ReferenceFileFunc.GRAPHICSPECIAL_OFF_BACK_FILL_PROJECTFIND, ReferenceFileFunc.GRAPHICSPECIAL_OFF_BACK_FILL_FIND, ReferenceFileFunc.GRAPHICSPECIAL_OFF_BACK_FILL_VECTOR_PROJECTFIND, ReferenceFileFunc.GRAPHICSPECIAL_OFF_BACK_FILL_VECTOR_FIND, ReferenceFileFunc.GRAPHICSPECIAL_OFF_BACK_FILL_GIF_PROJECTFIND, ReferenceFileFunc.GRAPHICSPECIAL_OFF_BACK_FILL_GIF_FIND, ReferenceFileFunc.GRAPHICSPECIAL_OFF_BACK_FILL_GIF_EDIT, ReferenceFileFunc.GRAPHICSPECIAL_OFF_BACK_FILL_DEFALUTLIB, ReferenceFileFunc.GRAPHICSPECIAL_OFF_BACK_FILL_PART_PROJECTFIND, ReferenceFileFunc.GRAPHICSPECIAL_OFF_BACK_FILL_PART_FIND, ReferenceFileFunc.GRAPHICSPECIAL_OFF_BACK_FILL_BASESHAPEFRAMECOLOR, ReferenceFileFunc.GRAPHICSPECIAL_OFF_BACK_FILL_BASESHAPEFLATECOLOR, ReferenceFileFunc.GRAPHICSPECIAL_OFF_BACK_FILL_BASESHAPETYPE,
                ReferenceFileFunc.GRAPHICSPECIAL_OFF_BACK_FILL_MASK_GROUPBOX, ReferenceFileFunc.GRAPHICSPECIAL_OFF_BACK_FILL_MASK_TYPE, ReferenceFileFunc.GRAPHICSPECIAL_OFF_BACK_FILL_MASK_PATTERN, ReferenceFileFunc.GRAPHICSPECIAL_OFF_BACK_FILL_BLINK_GROUPBOX, ReferenceFileFunc.GRAPHICSPECIAL_OFF_BACK_FILL_BLINK_USEED, ReferenceFileFunc.GRAPHICSPECIAL_OFF_BACK_FILL_BLINK_SPEED);
            }



            // Char Set
            if (DrawData.GraphicLayer.Char.Count == 0)
            {
                // Each Char slot starts from its own call to CoreCharSettingFontType with false
                // and ModelFontKinds.ALL, and that value is then passed to Init_CharSetting
                // together with the slot's keys.
                DrawData.GraphicLayer.Char = new HwCommList<CharSetting>
                {
                    PropertySetFunc.CoreCharSettingFontType(Pdata, false, ModelFontKinds.ALL),
                    PropertySetFunc.CoreCharSettingFontType(Pdata, false, ModelFontKinds.ALL)
                };

                // Slot 0 uses the ON_CHAR_BASE keys, which cover usage, font type, vector font,
                // bitmap font and blink settings.
                PropertySetFunc.Init_CharSetting(Pdata, DrawData.GraphicLayer.Char[0], DrawDataRefs, ReferenceFileFunc.GRAPHICSPECIAL_ON_CHAR_BASE_USEED, ReferenceFileFunc.GRAPHICSPECIAL_ON_CHAR_BASE_FONTTYPE, ReferenceFileFunc.GRAPHICSPECIAL_ON_CHAR_BASE_VETOR_DATATYPE, ReferenceFileFunc.GRAPHICSPECIAL_ON_CHAR_BASE_VETOR_FONTNAME, ReferenceFileFunc.GRAPHICSPECIAL_ON_CHAR_BASE_VETOR_FONTSIZE, ReferenceFileFunc.GRAPHICSPECIAL_ON_CHAR_BASE_VETOR_FONTHSTRECH, ReferenceFileFunc.GRAPHICSPECIAL_ON_CHAR_BASE_VETOR_FONTFORECOLOR, ReferenceFileFunc.GRAPHICSPECIAL_ON_CHAR_BASE_VETOR_FONTBACKCOLOR,
                ReferenceFileFunc.GRAPHICSPECIAL_ON_CHAR_BASE_VETOR_HORI, ReferenceFileFunc.GRAPHICSPECIAL_ON_CHAR_BASE_VETOR_VERTI, ReferenceFileFunc.GRAPHICSPECIAL_ON_CHAR_BASE_VETOR_BOLD, ReferenceFileFunc.GRAPHICSPECIAL_ON_CHAR_BASE_VETOR_FONTITALIC, ReferenceFileFunc.GRAPHICSPECIAL_ON_CHAR_BASE_VETOR_STRIKETHOUGHT, ReferenceFileFunc.GRAPHICSPECIAL_ON_CHAR_BASE_VETOR_UNDERLINE, ReferenceFileFunc.GRAPHICSPECIAL_ON_CHAR_BASE_VETOR_MARGIN, ReferenceFileFunc.GRAPHICSPECIAL_ON_CHAR_BASE_BITMAP_DATATYPE, ReferenceFileFunc.GRAPHICSPECIAL_ON_CHAR_BASE_BITMAP_FONTNAME, ReferenceFileFunc.GRAPHICSPECIAL_ON_CHAR_BASE_BITMAP_FONTSIZEX, ReferenceFileFunc.GRAPHICSPECIAL_ON_CHAR_BASE_BITMAP_FONTSIZEY, ReferenceFileFunc.GRAPHICSPECIAL_ON_CHAR_BASE_BITMAP_FONTFORECOLOR, ReferenceFileFunc.GRAPHICSPECIAL_ON_CHAR_BASE_BITMAP_FONTBACKCOLOR,
                ReferenceFileFunc.GRAPHICSPECIAL_ON_CHAR_BASE_BITMAP_HORI, ReferenceFileFunc.GRAPHICSPECIAL_ON_CHAR_BASE_BITMAP_VERTI, ReferenceFileFunc.GRAPHICSPECIAL_ON_CHAR_BASE_BITMAP_SAMLLFONTSIZE, ReferenceFileFunc.GRAPHICSPECIAL_ON_CHAR_BASE_BITMAP_LARGEFONTSIZE, ReferenceFileFunc.GRAPHICSPECIAL_ON_CHAR_BASE_BITMAP_MARGIN,
                ReferenceFileFunc.GRAPHICSPECIAL_ON_CHAR_BASE_BLINK_GROUPBOX, ReferenceFileFunc.GRAPHICSPECIAL_ON_CHAR_BASE_BLINK_USEED, ReferenceFileFunc.GRAPHICSPECIAL_ON_CHAR_BASE_BLINK_SPEED);
                // Slot 1 mirrors slot 0 using the OFF_CHAR_BASE keys, passed in the same argument
                // order.
                PropertySetFunc.Init_CharSetting(Pdata, DrawData.GraphicLayer.Char[1], DrawDataRefs, ReferenceFileFunc.GRAPHICSPECIAL_OFF_CHAR_BASE_USEED, ReferenceFileFunc.GRAPHICSPECIAL_OFF_CHAR_BASE_FONTTYPE, ReferenceFileFunc.GRAPHICSPECIAL_OFF_CHAR_BASE_VETOR_DATATYPE, ReferenceFileFunc.GRAPHICSPECIAL_OFF_CHAR_BASE_VETOR_FONTNAME, ReferenceFileFunc.GRAPHICSPECIAL_OFF_CHAR_BASE_VETOR_FONTSIZE, ReferenceFileFunc.GRAPHICSPECIAL_OFF_CHAR_BASE_VETOR_FONTHSTRECH, ReferenceFileFunc.GRAPHICSPECIAL_OFF_CHAR_BASE_VETOR_FONTFORECOLOR, ReferenceFileFunc.GRAPHICSPECIAL_OFF_CHAR_BASE_VETOR_FONTBACKCOLOR,
                ReferenceFileFunc.GRAPHICSPECIAL_OFF_CHAR_BASE_VETOR_HORI, ReferenceFileFunc.GRAPHICSPECIAL_OFF_CHAR_BASE_VETOR_VERTI, ReferenceFileFunc.GRAPHICSPECIAL_OFF_CHAR_BASE_VETOR_BOLD, ReferenceFileFunc.GRAPHICSPECIAL_OFF_CHAR_BASE_VETOR_FONTITALIC, ReferenceFileFunc.GRAPHICSPECIAL_OFF_CHAR_BASE_VETOR_STRIKETHOUGHT, ReferenceFileFunc.GRAPHICSPECIAL_OFF_CHAR_BASE_VETOR_UNDERLINE, ReferenceFileFunc.GRAPHICSPECIAL_OFF_CHAR_BASE_VETOR_MARGIN, ReferenceFileFunc.GRAPHICSPECIAL_OFF_CHAR_BASE_BITMAP_DATATYPE, ReferenceFileFunc.GRAPHICSPECIAL_OFF_CHAR_BASE_BITMAP_FONTNAME, ReferenceFileFunc.GRAPHICSPECIAL_OFF_CHAR_BASE_BITMAP_FONTSIZEX, ReferenceFileFunc.GRAPHICSPECIAL_OFF_CHAR_BASE_BITMAP_FONTSIZEY, ReferenceFileFunc.GRAPHICSPECIAL_OFF_CHAR_BASE_BITMAP_FONTFORECOLOR, ReferenceFileFunc.GRAPHICSPECIAL_OFF_CHAR_BASE_BITMAP_FONTBACKCOLOR,
                ReferenceFileFunc.GRAPHICSPECIAL_OFF_CHAR_BASE_BITMAP_HORI, ReferenceFileFunc.GRAPHICSPECIAL_OFF_CHAR_BASE_BITMAP_VERTI, ReferenceFileFunc.GRAPHICSPECIAL_OFF_CHAR_BASE_BITMAP_SAMLLFONTSIZE, ReferenceFileFunc.GRAPHICSPECIAL_OFF_CHAR_BASE_BITMAP_LARGEFONTSIZE, ReferenceFileFunc.GRAPHICSPECIAL_OFF_CHAR_BASE_BITMAP_MARGIN,
                ReferenceFileFunc.GRAPHICSPECIAL_OFF_CHAR_BASE_BLINK_GROUPBOX, ReferenceFileFunc.GRAPHICSPECIAL_OFF_CHAR_BASE_BLINK_USEED, ReferenceFileFunc.GRAPHICSPECIAL_OFF_CHAR_BASE_BLINK_SPEED);
            }


            // Frame Set
            if (DrawData.GraphicLayer.OutLine.Count == 0)
            {
                // As with Background and Char, OutLine must already be a list; only an empty one
                // is replaced, and it gets two new LineSetting entries.
                DrawData.GraphicLayer.OutLine = new HwCommList<LineSetting>
                {
                    new LineSetting(),
                    new LineSetting(),
                };

                // Slot 0 reads the ON_BACK_FREAME keys for line use, colour, thickness, dash, line
                // style and blink.
                PropertySetFunc.Init_LineSetting(Pdata, DrawData.GraphicLayer.OutLine[0], DrawDataRefs, ReferenceFileFunc.GRAPHICSPECIAL_ON_BACK_FREAME_USELINE, ReferenceFileFunc.GRAPHICSPECIAL_ON_BACK_FREAME_COLOR, ReferenceFileFunc.GRAPHICSPECIAL_ON_BACK_FREAME_THICKNESS, ReferenceFileFunc.GRAPHICSPECIAL_ON_BACK_FREAME_DASH, ReferenceFileFunc.GRAPHICSPECIAL_ON_BACK_FREAME_LINESTYLE, ReferenceFileFunc.GRAPHICSPECIAL_ON_BACK_FREAME_BLINK_GROUPBOX, ReferenceFileFunc.GRAPHICSPECIAL_ON_BACK_FREAME_BLINK_USEED, ReferenceFileFunc.GRAPHICSPECIAL_ON_BACK_FREAME_BLINK_SPEED);
                // Slot 1 reads the matching OFF_BACK_FREAME keys in the same order.
                PropertySetFunc.Init_LineSetting(Pdata, DrawData.GraphicLayer.OutLine[1], DrawDataRefs, ReferenceFileFunc.GRAPHICSPECIAL_OFF_BACK_FREAME_USELINE, ReferenceFileFunc.GRAPHICSPECIAL_OFF_BACK_FREAME_COLOR, ReferenceFileFunc.GRAPHICSPECIAL_OFF_BACK_FREAME_THICKNESS, ReferenceFileFunc.GRAPHICSPECIAL_OFF_BACK_FREAME_DASH, ReferenceFileFunc.GRAPHICSPECIAL_OFF_BACK_FREAME_LINESTYLE, ReferenceFileFunc.GRAPHICSPECIAL_OFF_BACK_FREAME_BLINK_GROUPBOX, ReferenceFileFunc.GRAPHICSPECIAL_OFF_BACK_FREAME_BLINK_USEED, ReferenceFileFunc.GRAPHICSPECIAL_OFF_BACK_FREAME_BLINK_SPEED);
            }
            // FilterSet
            if (DrawData.GraphicLayer.FigureEffects == null)
            {
                // FigureEffects is a single object rather than an ON/OFF pair, so it is tested for
                // null instead of by Count, and it is seeded once from the COMMEFFECT shadow and
                // blink keys.
                DrawData.GraphicLayer.FigureEffects = new CommonEffect();

                PropertySetFunc.Init_CommonEffect(Pdata, DrawData.GraphicLayer.FigureEffects, DrawDataRefs, ReferenceFileFunc.GRAPHICSPECIAL_COMMEFFECT_SHADOW_USED, ReferenceFileFunc.GRAPHICSPECIAL_COMMEFFECT_SHADOW_GROUPBOX, ReferenceFileFunc.GRAPHICSPECIAL_COMMEFFECT_SHADOW_COLOR, ReferenceFileFunc.GRAPHICSPECIAL_COMMEFFECT_SHADOW_DISTANCE, ReferenceFileFunc.GRAPHICSPECIAL_COMMEFFECT_SHADOW_DIRECT, ReferenceFileFunc.GRAPHICSPECIAL_COMMEFFECT_BLINK_GROUPBOX, ReferenceFileFunc.GRAPHICSPECIAL_COMMEFFECT_BLINK_USEED, ReferenceFileFunc.GRAPHICSPECIAL_COMMEFFECT_BLINK_SPEED);
            }
            /// 공통 속성이 없으면 생성함
            if (DrawData.Common == null)
            {
                // Six initialisers fill this one CommonSetting: object authority, click options,
                // display interlock, control interlock, script input and script output. None of
                // them receives Pdata; they take only DrawDataRefs and their key constants.
                // Because the whole group sits inside the null check, an object that already has a
                // Common part keeps all six groups exactly as they were stored.
                DrawData.Common = new CommonSetting();
                PropertySetFunc.Init_Security_Auth(DrawDataRefs, DrawData.Common, ReferenceFileFunc.GRAPHICSPECIAL_OBJECTAUTH_GROUPBOX, ReferenceFileFunc.GRAPHICSPECIAL_OBJECTAUTH_RANK, ReferenceFileFunc.GRAPHICSPECIAL_OBJECTAUTH_ONLYONECHECK, ReferenceFileFunc.GRAPHICSPECIAL_OBJECTAUTH_USESAVEHIDE, ReferenceFileFunc.GRAPHICSPECIAL_OBJECTAUTH_USENOAUTHWINDOW, ReferenceFileFunc.GRAPHICSPECIAL_OBJECTAUTH_NOAUTHWINDOWID, ReferenceFileFunc.GRAPHICSPECIAL_OBJECTAUTH_NOAUTHWINDOWIDBUTTON);
                PropertySetFunc.Init_Security_ClickOption(DrawDataRefs, DrawData.Common, ReferenceFileFunc.GRAPHICSPECIAL_CLICKOPTIONGROUPBOX, ReferenceFileFunc.GRAPHICSPECIAL_CLICKOPTION_USEMINCLICKTIME, ReferenceFileFunc.GRAPHICSPECIAL_CLICKOPTION_MINCLICKTIME, ReferenceFileFunc.GRAPHICSPECIAL_CLICKOPTION_CONFIRMWINDOW, ReferenceFileFunc.GRAPHICSPECIAL_CLICKOPTION_CONFIRMWINDOWAUTOHIDE);
                PropertySetFunc.Init_InterLock_Display(DrawDataRefs, DrawData.Common, ReferenceFileFunc.GRAPHICSPECIAL_INTERLOCK_DISPLAY_GROUPBOX, ReferenceFileFunc.GRAPHICSPECIAL_INTERLOCK_DISPLAY_USECONDITION, ReferenceFileFunc.GRAPHICSPECIAL_INTERLOCK_DISPLAY_TRANSTYPE, ReferenceFileFunc.GRAPHICSPECIAL_INTERLOCK_DISPLAY_BITNUMBER, ReferenceFileFunc.GRAPHICSPECIAL_INTERLOCK_DISPLAY_AREANUMBER);
                PropertySetFunc.Init_InterLock_Control(DrawDataRefs, DrawData.Common, ReferenceFileFunc.GRAPHICSPECIAL_INTERLOCK_CONTROL_GROUPBOX, ReferenceFileFunc.GRAPHICSPECIAL_INTERLOCK_CONTROL_USECONDITION, ReferenceFileFunc.GRAPHICSPECIAL_INTERLOCK_CONTROL_TRANSTYPE, ReferenceFileFunc.GRAPHICSPECIAL_INTERLOCK_CONTROL_BITNUMBER, ReferenceFileFunc.GRAPHICSPECIAL_INTERLOCK_CONTROL_AREANUMBER);
                PropertySetFunc.Init_Script_Input(DrawDataRefs, DrawData.Common, ReferenceFileFunc.GRAPHICSPECIAL_SCRIPT_INPUT_GROUPBOX, ReferenceFileFunc.GRAPHICSPECIAL_SCRIPT_INPUT_USE);
                PropertySetFunc.Init_Script_Output(DrawDataRefs, DrawData.Common, ReferenceFileFunc.GRAPHICSPECIAL_SCRIPT_OUTPUT_GROUPBOX, ReferenceFileFunc.GRAPHICSPECIAL_SCRIPT_OUTPUT_USE);
            }
        }
    }
}
