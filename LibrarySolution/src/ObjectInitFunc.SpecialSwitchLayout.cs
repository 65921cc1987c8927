/*
 * Fills in default settings for a special-function button graphic, creating any missing parts and
 * reading default values from a sorted list of reference entries looked up by key. One static
 * method first makes sure the object, its layer, angle and function setting exist. Only when the
 * special-function part is new does it derive a function type and a special function ID from
 * numeric reference defaults. It then gives the layer two-entry background, text and outline
 * lists, using the key family chosen by the caller's large-type argument, and creates the shared
 * effects and common settings when they are absent. Each step fills only what is null or empty, so
 * a repeat call keeps existing data.
 */
using sydetro;
using sydetro.Base;
using sydetro.Type;
using sydetro.Wpf;
using System;
using System.Collections;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO.MemoryMappedFiles;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;

namespace LibrarySolution
{
    #region Object Init
    public static partial class ObjectInitFunc
    {
        /// <summary>
        /// DrawData is passed by ref so that a null variable in the caller is replaced with the
        /// object built here; all other work changes that object in place. Pdata is only handed on
        /// to the PropertySetFunc initializers, and DrawDataRefs is the lookup table for every
        /// reference key. The Type argument picks the styling key family in the second switch,
        /// while the special function ID comes from a large type read out of DrawDataRefs. The two
        /// can therefore disagree, and Another and ControlKey get an ID branch but no styling
        /// branch.
        /// </summary>
        public static void init_GraphicSpecialSwLayout(ProjectData Pdata, SortedList<String, ReferenceStruct> DrawDataRefs,
            ref GraphicSpecial DrawData, SpButtonLargeType Type)
        {
            // Creating the root first lets every later step dereference DrawData without further
            // checks. Because the parameter is ref, the caller's variable now points at this new
            // instance instead of staying null.
            if (DrawData == null)
                DrawData = new GraphicSpecial();

            // A layer that already exists is kept as it is; only a null one is replaced with a
            // fresh GraphicsLayer. The styling switch later reads Count on its Background, Char
            // and OutLine lists, so those lists must be non-null, though possibly empty, by the
            // time the switch runs.
            if (DrawData.GraphicLayer == null)
                DrawData.GraphicLayer = new GraphicsLayer();

            // Angle gets a default AngleInfo only when it is missing. Nothing else in this method
            // reads or changes it, so this step only makes sure the field is not left null.
            if (DrawData.GraphicLayer.Angle == null)
                DrawData.GraphicLayer.Angle = new AngleInfo();

            // The function type is set to SpecialAction only on this creation path. A
            // FunctionSetting that already exists keeps whatever FunctionType it holds, even if
            // that is not SpecialAction, and the Special check below still runs against it.
            if (DrawData.FunctionSetting == null)
            {
                DrawData.FunctionSetting = new FunctionObjectSetting();
                // Marks the freshly created setting as a special action, so it agrees with the
                // SpecialFunction object that the next block attaches when Special is missing.
                DrawData.FunctionSetting.FunctionType = FunctionObjectType.SpecialAction;
            }

            // Everything inside this block, including reading the function type and building the
            // special function ID, runs only when Special is null. A second call on the same
            // object therefore never re-reads those reference defaults and never overwrites an ID
            // that is already stored.
            if (DrawData.FunctionSetting.Special == null)
            {
                // The new SpecialFunction starts with its constructor's FunctionType. That value
                // stays in place whenever the base function-type reference is missing, empty or
                // not numeric.
                DrawData.FunctionSetting.Special = new SpecialFunction();

                // Button is created together with Special so that the ID assignments in the switch
                // below always have an object to write into. An object that already has Special
                // but a null Button is not touched by this method.
                DrawData.FunctionSetting.Special.Button = new SpecialButton();

                // Looks up the entry holding the default basic function type. The result is
                // null-checked before use, so when no entry comes back the type keeps the value
                // the new SpecialFunction was constructed with.
                ReferenceStruct BaseFunctionTypeRef = ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICSPECIAL_BASE_FUNCTIONTYPE); //기본 기능 종류
                
                // Guards against a missing reference entry; without it, reading Default on a null
                // result would throw before any defaults were applied.
                if (BaseFunctionTypeRef != null)
                {
                    // A default that IsNullOrEmpty reports as empty is skipped. isNumber then
                    // keeps non-numeric text, such as "abc", away from ToInteger.
                    if (!BaseFunctionTypeRef.Default.IsNullOrEmpty())
                    {
                        // The integer is cast straight to SpecialFunctionType. C# accepts any
                        // integer in an enum cast, so a number with no named member is stored as
                        // is and then simply fails the Special comparison below. For example, a
                        // default of "7" becomes (SpecialFunctionType)7 whether or not a member
                        // has that value.
                        if (BaseFunctionTypeRef.Default.isNumber())
                            DrawData.FunctionSetting.Special.FunctionType = (SpecialFunctionType)BaseFunctionTypeRef.Default.ToInteger();
                    }
                }


                // Only the Special function type gets a button ID. For any other value, including
                // the constructor default left in place when no reference default was applied,
                // SpecialFunctionID stays as constructed and control goes straight to the styling
                // switch.
                if (DrawData.FunctionSetting.Special.FunctionType == SpecialFunctionType.Special)
                {
                    // Reads the default large category of the button. This value, not the Type
                    // parameter, decides which sub-item key is consulted and becomes the first
                    // byte passed to SETSpecialFunctionIDByte.
                    ReferenceStruct LargeTypeRef = ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICSPECIAL_BASE_FUNCTIONTYPE_LARGETYPEITEMS); //버튼 대분류

                    // As with the function-type entry, a null result skips the whole ID step, so
                    // no large type and no sub-item are recorded for this object.
                    if (LargeTypeRef != null)
                    {
                        // Empty defaults are skipped before the numeric test, so only a present,
                        // numeric default can select one of the eleven cases below.
                        if (!LargeTypeRef.Default.IsNullOrEmpty())
                        {
                            if (LargeTypeRef.Default.isNumber())
                            {
                                // Converts the numeric default to a large type. An integer that
                                // names no member is allowed by C#; it then matches none of the
                                // cases, and SpecialFunctionID is left unchanged.
                                SpButtonLargeType Large_Type = (SpButtonLargeType)LargeTypeRef.Default.ToInteger();


                                // Each case reads its own sub-item reference and, when that
                                // default is a non-empty number, packs the large type and the
                                // sub-item into SpecialFunctionID through
                                // SETSpecialFunctionIDByte. Both values are cast to byte first.
                                // For example, a large value of 2 and a sub-item default of "5"
                                // lead to SETSpecialFunctionIDByte(2, 5). In C#'s default
                                // unchecked context, a value above 255, such as 300, would reach
                                // the call as 44.
                                switch (Large_Type)
                                {
                                    // History explore uses a sub-item key with no _SUB suffix,
                                    // unlike every other case in this switch. Its first ID byte
                                    // comes from Large_Type itself, so it always equals the
                                    // large-type default that selected this case.
                                    case SpButtonLargeType.HistoryExplore:

                                        // Each case fetches only its own sub-item key. A default
                                        // stored under another category's key is never consulted,
                                        // even when that key holds a valid number.
                                        ReferenceStruct Large_HistoryExplore_Sub_Rf = ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICSPECIAL_BASE_FUNCTIONTYPE_SMALLITEM_HISTORYEXPLORE);

                                        // An empty sub-item default leaves SpecialFunctionID
                                        // untouched. The large-type choice is then not recorded by
                                        // this method at all, because it only ever enters the
                                        // object as part of the ID.
                                        if (!Large_HistoryExplore_Sub_Rf.Default.IsNullOrEmpty())
                                        {
                                            // The same numeric guard as above keeps ToInteger from
                                            // seeing text that is not a number.
                                            if (Large_HistoryExplore_Sub_Rf.Default.isNumber())
                                            {
                                                // Large_Type.ToInteger() gives the numeric value of
                                                // the enum chosen at the top of the switch, and the
                                                // sub-item default supplies the second byte. A
                                                // sub-item default of "1" therefore produces
                                                // SETSpecialFunctionIDByte(largeValue, 1), and the
                                                // returned value replaces any earlier ID.
                                                DrawData.FunctionSetting.Special.Button.SpecialFunctionID = SpeicalButtonFunc.SETSpecialFunctionIDByte((byte)Large_Type.ToInteger(), (byte)Large_HistoryExplore_Sub_Rf.Default.ToInteger());
                                            }
                                        }

                                        // C# does not allow a non-empty case to fall through, so
                                        // each branch ends with its own break. Control then leaves
                                        // the ID logic and continues at the styling switch.
                                        break;

                                    // The enum member is spelled AlrarmExplore, and that spelling
                                    // has to be used wherever it is referenced. Its sub-item key
                                    // carries the matching ALRARMEXPLORE spelling.
                                    case SpButtonLargeType.AlrarmExplore:
                                        // The sub-item key for this case ends in _SUB. It is a
                                        // different constant from the history-explore one, even
                                        // though both cases build the ID the same way.
                                        ReferenceStruct Large_AlarmExplore_Sub_Rf = ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICSPECIAL_BASE_FUNCTIONTYPE_SMALLITEM_ALRARMEXPLORE_SUB);

                                        if (!Large_AlarmExplore_Sub_Rf.Default.IsNullOrEmpty())
                                        {
                                            if (Large_AlarmExplore_Sub_Rf.Default.isNumber())
                                            {
                                                // Same packing as the first case: the alarm-explore
                                                // large value goes in as the first byte and this
                                                // case's sub-item default as the second.
                                                DrawData.FunctionSetting.Special.Button.SpecialFunctionID = SpeicalButtonFunc.SETSpecialFunctionIDByte((byte)Large_Type.ToInteger(), (byte)Large_AlarmExplore_Sub_Rf.Default.ToInteger());
                                            }
                                        }

                                        // Leaves the switch after the alarm-explore ID has been
                                        // handled.
                                        break;

                                    // Logging table reads LOGGINGTABLE_SUB. In the styling switch
                                    // the same large type uses the GRAPHICLOGTABLE key family, so
                                    // the ID keys and the styling keys do not share a prefix.
                                    case SpButtonLargeType.LoggingTable:

                                        // If this sub-item reference has no usable default, the
                                        // method still goes on to styling, and the button is
                                        // styled without having an ID assigned here.
                                        ReferenceStruct LoggingTable_SubRf = ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICSPECIAL_BASE_FUNCTIONTYPE_SMALLITEM_LOGGINGTABLE_SUB);

                                        if (!LoggingTable_SubRf.Default.IsNullOrEmpty())
                                        {
                                            if (LoggingTable_SubRf.Default.isNumber())
                                            {
                                                // Builds the logging-table ID from the large value
                                                // and the sub-item default. Any ID already on a
                                                // newly created Button is overwritten.
                                                DrawData.FunctionSetting.Special.Button.SpecialFunctionID = SpeicalButtonFunc.SETSpecialFunctionIDByte((byte)Large_Type.ToInteger(), (byte)LoggingTable_SubRf.Default.ToInteger());
                                            }
                                        }

                                        break;

                                    // The enum member is spelled LogginTrend, while its sub-item
                                    // key is spelled LOGGINGTREND_SUB. The two spellings are
                                    // independent, and each must be kept as it is.
                                    case SpButtonLargeType.LogginTrend:

                                        // Reads the trend sub-item entry. Only its Default string
                                        // is used; no other field of the reference entry is
                                        // consulted in this method.
                                        ReferenceStruct LoggingTrend_SubRf = ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICSPECIAL_BASE_FUNCTIONTYPE_SMALLITEM_LOGGINGTREND_SUB);

                                        if (!LoggingTrend_SubRf.Default.IsNullOrEmpty())
                                        {
                                            if (LoggingTrend_SubRf.Default.isNumber())
                                            {
                                                // Packs the trend large value and the sub-item into
                                                // the ID exactly as the other cases do, so
                                                // SETSpecialFunctionIDByte sees the same argument
                                                // shape from every branch.
                                                DrawData.FunctionSetting.Special.Button.SpecialFunctionID = SpeicalButtonFunc.SETSpecialFunctionIDByte((byte)Large_Type.ToInteger(), (byte)LoggingTrend_SubRf.Default.ToInteger());
                                            }
                                        }
                                        break;

                                    // System logging table has its own sub-item key, separate from
                                    // the plain logging table. The two large types never share a
                                    // sub-item default.
                                    case SpButtonLargeType.SystemLoggingTable:

                                        // Fetches SYSTEMLOGGINGTABLE_SUB. A numeric default here
                                        // is read as a byte-sized sub-item code.
                                        ReferenceStruct SystemLoggingTable_SubRf = ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICSPECIAL_BASE_FUNCTIONTYPE_SMALLITEM_SYSTEMLOGGINGTABLE_SUB);

                                        if (!SystemLoggingTable_SubRf.Default.IsNullOrEmpty())
                                        {
                                            if (SystemLoggingTable_SubRf.Default.isNumber())
                                            {
                                                // The first byte comes from the system-logging-table
                                                // member's numeric value, so this ID differs from a
                                                // logging-table ID that has the same sub-item
                                                // number.
                                                DrawData.FunctionSetting.Special.Button.SpecialFunctionID = SpeicalButtonFunc.SETSpecialFunctionIDByte((byte)Large_Type.ToInteger(), (byte)SystemLoggingTable_SubRf.Default.ToInteger());
                                            }
                                        }

                                        break;

                                    // Recipe editor reads RECIPEEDITOR_SUB. Its styling keys later
                                    // use the GRAPHICRECIPELISTEDIT prefix instead, so searching
                                    // for one name will not find the other.
                                    case SpButtonLargeType.RecipeEditor:

                                        // Looks up the recipe-editor sub-item entry, whose Default
                                        // string drives the second ID byte.
                                        ReferenceStruct RecipeEditor_subRf = ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICSPECIAL_BASE_FUNCTIONTYPE_SMALLITEM_RECIPEEDITOR_SUB);

                                        if (!RecipeEditor_subRf.Default.IsNullOrEmpty())
                                        {
                                            if (RecipeEditor_subRf.Default.isNumber())
                                            {
                                                // Stores the recipe-editor ID. An empty line follows
                                                // inside the braces, but nothing else is done on
                                                // this path.
                                                DrawData.FunctionSetting.Special.Button.SpecialFunctionID = SpeicalButtonFunc.SETSpecialFunctionIDByte((byte)Large_Type.ToInteger(), (byte)RecipeEditor_subRf.Default.ToInteger());

                                            }
                                        }

                                        break;

                                    // File manager reads FILEMANAGER_SUB, which is distinct from
                                    // the file-list key in the next case even though the two names
                                    // are close.
                                    case SpButtonLargeType.FileManager:

                                        // Fetches the file-manager sub-item reference. Its numeric
                                        // default becomes the second ID byte.
                                        ReferenceStruct FileManager_subRf = ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICSPECIAL_BASE_FUNCTIONTYPE_SMALLITEM_FILEMANAGER_SUB);

                                        if (!FileManager_subRf.Default.IsNullOrEmpty())
                                        {
                                            if (FileManager_subRf.Default.isNumber())
                                            {
                                                // Combines the file-manager large value with its
                                                // sub-item number. For example, a sub-item default
                                                // of "0" still yields a full ID call with 0 as the
                                                // second byte.
                                                DrawData.FunctionSetting.Special.Button.SpecialFunctionID = SpeicalButtonFunc.SETSpecialFunctionIDByte((byte)Large_Type.ToInteger(), (byte)FileManager_subRf.Default.ToInteger());
                                            }
                                        }

                                        break;

                                    // File list has its own sub-item key and its own styling
                                    // family, GRAPHICFILELIST, in the second switch.
                                    case SpButtonLargeType.FileList:

                                        // Reads FILELIST_SUB. The guards below treat this entry
                                        // the same way as every other sub-item entry.
                                        ReferenceStruct FileList_subRf = ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICSPECIAL_BASE_FUNCTIONTYPE_SMALLITEM_FILELIST_SUB);

                                        if (!FileList_subRf.Default.IsNullOrEmpty())
                                        {
                                            if (FileList_subRf.Default.isNumber())
                                            {
                                                // Stores the file-list ID, built from the same two
                                                // byte-cast values as the other branches.
                                                DrawData.FunctionSetting.Special.Button.SpecialFunctionID = SpeicalButtonFunc.SETSpecialFunctionIDByte((byte)Large_Type.ToInteger(), (byte)FileList_subRf.Default.ToInteger());
                                            }
                                        }
                                        break;

                                    // Multimedia reads MULTIMEDIA_SUB, and it is the last large
                                    // type that also has a styling branch below.
                                    case SpButtonLargeType.Multimedia:

                                        // Looks up the multimedia sub-item reference, whose
                                        // numeric default picks the second ID byte.
                                        ReferenceStruct Multimedia_subRf = ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICSPECIAL_BASE_FUNCTIONTYPE_SMALLITEM_MULTIMEDIA_SUB);

                                        if (!Multimedia_subRf.Default.IsNullOrEmpty())
                                        {
                                            if (Multimedia_subRf.Default.isNumber())
                                            {
                                                // Builds the multimedia ID. The large-type byte here
                                                // always equals the numeric value of
                                                // SpButtonLargeType.Multimedia.
                                                DrawData.FunctionSetting.Special.Button.SpecialFunctionID = SpeicalButtonFunc.SETSpecialFunctionIDByte((byte)Large_Type.ToInteger(), (byte)Multimedia_subRf.Default.ToInteger());
                                            }
                                        }

                                        break;

                                    // Another gets a special function ID here, but the styling
                                    // switch has no Another case, so its background, text and
                                    // outline lists receive no defaults from this method.
                                    case SpButtonLargeType.Another:

                                        // Reads ANOTHER_SUB, which is the only per-type key this
                                        // method uses for this large type.
                                        ReferenceStruct Another_subRf = ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICSPECIAL_BASE_FUNCTIONTYPE_SMALLITEM_ANOTHER_SUB);

                                        if (!Another_subRf.Default.IsNullOrEmpty())
                                        {
                                            if (Another_subRf.Default.isNumber())
                                            {
                                                // Stores the Another ID; beyond this, the later
                                                // steps only add the shared effects and common
                                                // settings for this type.
                                                DrawData.FunctionSetting.Special.Button.SpecialFunctionID = SpeicalButtonFunc.SETSpecialFunctionIDByte((byte)Large_Type.ToInteger(), (byte)Another_subRf.Default.ToInteger());
                                            }
                                        }

                                        break;

                                    // ControlKey, like Another, has an ID branch but no styling
                                    // branch, so only its ID and the shared settings come from
                                    // this method.
                                    case SpButtonLargeType.ControlKey:

                                        // Fetches CONTROLKEY_SUB, the last sub-item key read by
                                        // this switch.
                                        ReferenceStruct ControlKey_subRf = ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICSPECIAL_BASE_FUNCTIONTYPE_SMALLITEM_CONTROLKEY_SUB);

                                        if (!ControlKey_subRf.Default.IsNullOrEmpty())
                                        {
                                            if (ControlKey_subRf.Default.isNumber())
                                            {
                                                // Packs the control-key large value and the sub-item
                                                // into the ID, using the same byte casts as every
                                                // other case.
                                                DrawData.FunctionSetting.Special.Button.SpecialFunctionID = SpeicalButtonFunc.SETSpecialFunctionIDByte((byte)Large_Type.ToInteger(), (byte)ControlKey_subRf.Default.ToInteger());
                                            }
                                        }

                                        // This switch has no default branch. A large type with no
                                        // case, such as an integer that names no member, leaves
                                        // SpecialFunctionID exactly as the new Button had it.
                                        break;
                                }
                            }
                        }
                    }
                }
            }
    
            // Chooses the styling key family from the caller's Type, not from the large type read
            // above. Each of the nine cases builds the same three lists (background, text and
            // outline), each holding two entries, and only the key prefix differs. Another,
            // ControlKey and any other value match no case, so Background, Char and OutLine keep
            // whatever they already hold.
            switch (Type)
            {
                // History explore is styled with keys that use the GRAPHICLOGALARM prefix rather
                // than a history-explore name, so that prefix is the one to search for when
                // changing these defaults.
                case SpButtonLargeType.HistoryExplore:

                    // Defaults are applied only to an empty list. For example, a Count of 0 gets
                    // two new entries, while a Count of 1 or 2 is left completely alone, so a
                    // one-entry list does not gain a second entry here.
                    if (DrawData.GraphicLayer.Background.Count == 0)
                    {
                        // Assigning a new list, instead of adding to the existing one, drops the
                        // empty list object. Any other holder of the old reference would not see
                        // these entries.
                        DrawData.GraphicLayer.Background = new HwCommList<FillSetting>
                    {
                        new FillSetting(),
                        new FillSetting()
                    };

                        // Index 0 receives the ON-named keys. The thirty keys are passed by
                        // position, so their order must match Init_FillSetting's parameter list:
                        // group box, type, solid, gradient, pattern and its two colours, library
                        // and three stretch options, project-find and find pairs for plain,
                        // vector, GIF and part images, GIF edit, library, base shape, mask and
                        // blink.
                        PropertySetFunc.Init_FillSetting(Pdata, DrawData.GraphicLayer.Background[0], DrawDataRefs,
                                                         ReferenceFileFunc.GRAPHICLOGALARM_GRAPHICSPECIAL_ON_BACK_FILL_GROUPBOX,
                                                         ReferenceFileFunc.GRAPHICLOGALARM_GRAPHICSPECIAL_ON_BACK_FILL_TYPE,
                                                         ReferenceFileFunc.GRAPHICLOGALARM_GRAPHICSPECIAL_ON_BACK_FILL_SOLIDFILL,
                                                         ReferenceFileFunc.GRAPHICLOGALARM_GRAPHICSPECIAL_ON_BACK_FILL_GRADIENT,
                                                         ReferenceFileFunc.GRAPHICLOGALARM_GRAPHICSPECIAL_ON_BACK_FILL_PATTERN,
                                                         ReferenceFileFunc.GRAPHICLOGALARM_GRAPHICSPECIAL_ON_BACK_FILL_PATTERNFORECOLOR,
                                                         ReferenceFileFunc.GRAPHICLOGALARM_GRAPHICSPECIAL_ON_BACK_FILL_PATTERNBACKCOLOR,
                                                         ReferenceFileFunc.GRAPHICLOGALARM_GRAPHICSPECIAL_ON_BACK_FILL_DEFAULTLIBRARY,
                                                         ReferenceFileFunc.GRAPHICLOGALARM_GRAPHICSPECIAL_ON_BACK_FILL_IMAGEIMAGESTRECH,
                                                         ReferenceFileFunc.GRAPHICLOGALARM_GRAPHICSPECIAL_ON_BACK_FILL_VECTORIMAGESTRECH,
                                                         ReferenceFileFunc.GRAPHICLOGALARM_GRAPHICSPECIAL_ON_BACK_FILL_DEFAULTLIBESTRECH,
                                                         ReferenceFileFunc.GRAPHICLOGALARM_GRAPHICSPECIAL_ON_BACK_FILL_PROJECTFIND,
                                                         ReferenceFileFunc.GRAPHICLOGALARM_GRAPHICSPECIAL_ON_BACK_FILL_FIND,
                                                         ReferenceFileFunc.GRAPHICLOGALARM_GRAPHICSPECIAL_ON_BACK_FILL_VECTOR_PROJECTFIND,
                                                         ReferenceFileFunc.GRAPHICLOGALARM_GRAPHICSPECIAL_ON_BACK_FILL_VECTOR_FIND,
                                                         ReferenceFileFunc.GRAPHICLOGALARM_GRAPHICSPECIAL_ON_BACK_FILL_GIF_PROJECTFIND,
                                                         ReferenceFileFunc.GRAPHICLOGALARM_GRAPHICSPECIAL_ON_BACK_FILL_GIF_FIND,
                                                         ReferenceFileFunc.GRAPHICLOGALARM_GRAPHICSPECIAL_ON_BACK_FILL_GIF_EDIT,
                                                         ReferenceFileFunc.GRAPHICLOGALARM_GRAPHICSPECIAL_ON_BACK_FILL_DEFALUTLIB,
                                                         ReferenceFileFunc.GRAPHICLOGALARM_GRAPHICSPECIAL_ON_BACK_FILL_PART_PROJECTFIND,
                                                         ReferenceFileFunc.GRAPHICLOGALARM_GRAPHICSPECIAL_ON_BACK_FILL_PART_FIND,
                                                         ReferenceFileFunc.GRAPHICLOGALARM_GRAPHICSPECIAL_ON_BACK_FILL_BASESHAPEFRAMECOLOR,
                                                         ReferenceFileFunc.GRAPHICLOGALARM_GRAPHICSPECIAL_ON_BACK_FILL_BASESHAPEFLATECOLOR,
                                                         ReferenceFileFunc.GRAPHICLOGALARM_GRAPHICSPECIAL_ON_BACK_FILL_BASESHAPETYPE,
                                                         ReferenceFileFunc.GRAPHICLOGALARM_GRAPHICSPECIAL_ON_BACK_FILL_MASK_GROUPBOX,
                                                         ReferenceFileFunc.GRAPHICLOGALARM_GRAPHICSPECIAL_ON_BACK_FILL_MASK_TYPE,
                                                         ReferenceFileFunc.GRAPHICLOGALARM_GRAPHICSPECIAL_ON_BACK_FILL_MASK_PATTERN,
                                                         ReferenceFileFunc.GRAPHICLOGALARM_GRAPHICSPECIAL_ON_BACK_FILL_BLINK_GROUPBOX,
                                                         ReferenceFileFunc.GRAPHICLOGALARM_GRAPHICSPECIAL_ON_BACK_FILL_BLINK_USEED,
                                                         ReferenceFileFunc.GRAPHICLOGALARM_GRAPHICSPECIAL_ON_BACK_FILL_BLINK_SPEED);

                        // Index 1 receives the OFF-named keys in the same thirty-key order. The
                        // pairing of index and key family is set only by the order of these two
                        // calls, so swapping the calls swaps the ON and OFF styling.
                        PropertySetFunc.Init_FillSetting(Pdata, DrawData.GraphicLayer.Background[1], DrawDataRefs,
                                                      ReferenceFileFunc.GRAPHICLOGALARM_GRAPHICSPECIAL_OFF_BACK_FILL_GROUPBOX,
                                                      ReferenceFileFunc.GRAPHICLOGALARM_GRAPHICSPECIAL_OFF_BACK_FILL_TYPE,
                                                      ReferenceFileFunc.GRAPHICLOGALARM_GRAPHICSPECIAL_OFF_BACK_FILL_SOLIDFILL,
                                                      ReferenceFileFunc.GRAPHICLOGALARM_GRAPHICSPECIAL_OFF_BACK_FILL_GRADIENT,
                                                      ReferenceFileFunc.GRAPHICLOGALARM_GRAPHICSPECIAL_OFF_BACK_FILL_PATTERN,
                                                      ReferenceFileFunc.GRAPHICLOGALARM_GRAPHICSPECIAL_OFF_BACK_FILL_PATTERNFORECOLOR,
                                                      ReferenceFileFunc.GRAPHICLOGALARM_GRAPHICSPECIAL_OFF_BACK_FILL_PATTERNBACKCOLOR,
                                                      ReferenceFileFunc.GRAPHICLOGALARM_GRAPHICSPECIAL_OFF_BACK_FILL_DEFAULTLIBRARY,
                                                      ReferenceFileFunc.GRAPHICLOGALARM_GRAPHICSPECIAL_OFF_BACK_FILL_IMAGEIMAGESTRECH,
                                                      ReferenceFileFunc.GRAPHICLOGALARM_GRAPHICSPECIAL_OFF_BACK_FILL_VECTORIMAGESTRECH,
                                                      ReferenceFileFunc.GRAPHICLOGALARM_GRAPHICSPECIAL_OFF_BACK_FILL_DEFAULTLIBESTRECH,
                                                      ReferenceFileFunc.GRAPHICLOGALARM_GRAPHICSPECIAL_OFF_BACK_FILL_PROJECTFIND,
                                                      ReferenceFileFunc.GRAPHICLOGALARM_GRAPHICSPECIAL_OFF_BACK_FILL_FIND,
                                                      ReferenceFileFunc.GRAPHICLOGALARM_GRAPHICSPECIAL_OFF_BACK_FILL_VECTOR_PROJECTFIND,
                                                      ReferenceFileFunc.GRAPHICLOGALARM_GRAPHICSPECIAL_OFF_BACK_FILL_VECTOR_FIND,
                                                      ReferenceFileFunc.GRAPHICLOGALARM_GRAPHICSPECIAL_OFF_BACK_FILL_GIF_PROJECTFIND,
                                                      ReferenceFileFunc.GRAPHICLOGALARM_GRAPHICSPECIAL_OFF_BACK_FILL_GIF_FIND,
                                                      ReferenceFileFunc.GRAPHICLOGALARM_GRAPHICSPECIAL_OFF_BACK_FILL_GIF_EDIT,
                                                      ReferenceFileFunc.GRAPHICLOGALARM_GRAPHICSPECIAL_OFF_BACK_FILL_DEFALUTLIB,
                                                      ReferenceFileFunc.GRAPHICLOGALARM_GRAPHICSPECIAL_OFF_BACK_FILL_PART_PROJECTFIND,
                                                      ReferenceFileFunc.GRAPHICLOGALARM_GRAPHICSPECIAL_OFF_BACK_FILL_PART_FIND,
                                                      ReferenceFileFunc.GRAPHICLOGALARM_GRAPHICSPECIAL_OFF_BACK_FILL_BASESHAPEFRAMECOLOR,
                                                      ReferenceFileFunc.GRAPHICLOGALARM_GRAPHICSPECIAL_OFF_BACK_FILL_BASESHAPEFLATECOLOR,
                                                      ReferenceFileFunc.GRAPHICLOGALARM_GRAPHICSPECIAL_OFF_BACK_FILL_BASESHAPETYPE,
                                                      ReferenceFileFunc.GRAPHICLOGALARM_GRAPHICSPECIAL_OFF_BACK_FILL_MASK_GROUPBOX,
                                                      ReferenceFileFunc.GRAPHICLOGALARM_GRAPHICSPECIAL_OFF_BACK_FILL_MASK_TYPE,
                                                      ReferenceFileFunc.GRAPHICLOGALARM_GRAPHICSPECIAL_OFF_BACK_FILL_MASK_PATTERN,
                                                      ReferenceFileFunc.GRAPHICLOGALARM_GRAPHICSPECIAL_OFF_BACK_FILL_BLINK_GROUPBOX,
                                                      ReferenceFileFunc.GRAPHICLOGALARM_GRAPHICSPECIAL_OFF_BACK_FILL_BLINK_USEED,
                                                      ReferenceFileFunc.GRAPHICLOGALARM_GRAPHICSPECIAL_OFF_BACK_FILL_BLINK_SPEED);
                    }

                    // The text list gets the same guard as the background. An existing text
                    // setting, even a single one, is never replaced or extended.
                    if (DrawData.GraphicLayer.Char.Count == 0)
                    {
                        // Each slot is first built by CoreCharSettingFontType with identical
                        // arguments, false and ModelFontKinds.ALL. The call is made twice, once
                        // per slot, rather than one result being reused, and Init_CharSetting then
                        // applies reference values to each object.
                        DrawData.GraphicLayer.Char = new HwCommList<CharSetting>
                    {
                        PropertySetFunc.CoreCharSettingFontType(Pdata,false,ModelFontKinds.ALL),
                        PropertySetFunc.CoreCharSettingFontType(Pdata,false,ModelFontKinds.ALL)
                    };

                        // Passes twenty-nine keys to Init_CharSetting for slot 0: the use flag and
                        // font type, thirteen vector-font keys, eleven bitmap-font keys and three
                        // blink keys. Keys of the same type could be swapped and still compile, so
                        // their order must match the parameter list exactly.
                        PropertySetFunc.Init_CharSetting(Pdata, DrawData.GraphicLayer.Char[0], DrawDataRefs,
                                                     ReferenceFileFunc.GRAPHICLOGALARM_GRAPHICSPECIAL_ON_CHAR_BASE_USEED,
                                                     ReferenceFileFunc.GRAPHICLOGALARM_GRAPHICSPECIAL_ON_CHAR_BASE_FONTTYPE,
                                                     ReferenceFileFunc.GRAPHICLOGALARM_GRAPHICSPECIAL_ON_CHAR_BASE_VETOR_DATATYPE,
                                                     ReferenceFileFunc.GRAPHICLOGALARM_GRAPHICSPECIAL_ON_CHAR_BASE_VETOR_FONTNAME,
                                                     ReferenceFileFunc.GRAPHICLOGALARM_GRAPHICSPECIAL_ON_CHAR_BASE_VETOR_FONTSIZE,
                                                     ReferenceFileFunc.GRAPHICLOGALARM_GRAPHICSPECIAL_ON_CHAR_BASE_VETOR_FONTHSTRECH,
                                                     ReferenceFileFunc.GRAPHICLOGALARM_GRAPHICSPECIAL_ON_CHAR_BASE_VETOR_FONTFORECOLOR,
                                                     ReferenceFileFunc.GRAPHICLOGALARM_GRAPHICSPECIAL_ON_CHAR_BASE_VETOR_FONTBACKCOLOR,
                                                     ReferenceFileFunc.GRAPHICLOGALARM_GRAPHICSPECIAL_ON_CHAR_BASE_VETOR_HORI,
                                                     ReferenceFileFunc.GRAPHICLOGALARM_GRAPHICSPECIAL_ON_CHAR_BASE_VETOR_VERTI,
                                                     ReferenceFileFunc.GRAPHICLOGALARM_GRAPHICSPECIAL_ON_CHAR_BASE_VETOR_BOLD,
                                                     ReferenceFileFunc.GRAPHICLOGALARM_GRAPHICSPECIAL_ON_CHAR_BASE_VETOR_FONTITALIC,
                                                     ReferenceFileFunc.GRAPHICLOGALARM_GRAPHICSPECIAL_ON_CHAR_BASE_VETOR_STRIKETHOUGHT,
                                                     ReferenceFileFunc.GRAPHICLOGALARM_GRAPHICSPECIAL_ON_CHAR_BASE_VETOR_UNDERLINE,
                                                     ReferenceFileFunc.GRAPHICLOGALARM_GRAPHICSPECIAL_ON_CHAR_BASE_VETOR_MARGIN,
                                                     ReferenceFileFunc.GRAPHICLOGALARM_GRAPHICSPECIAL_ON_CHAR_BASE_BITMAP_DATATYPE,
                                                     ReferenceFileFunc.GRAPHICLOGALARM_GRAPHICSPECIAL_ON_CHAR_BASE_BITMAP_FONTNAME,
                                                     ReferenceFileFunc.GRAPHICLOGALARM_GRAPHICSPECIAL_ON_CHAR_BASE_BITMAP_FONTSIZEX,
                                                     ReferenceFileFunc.GRAPHICLOGALARM_GRAPHICSPECIAL_ON_CHAR_BASE_BITMAP_FONTSIZEY,
                                                     ReferenceFileFunc.GRAPHICLOGALARM_GRAPHICSPECIAL_ON_CHAR_BASE_BITMAP_FONTFORECOLOR,
                                                     ReferenceFileFunc.GRAPHICLOGALARM_GRAPHICSPECIAL_ON_CHAR_BASE_BITMAP_FONTBACKCOLOR,
                                                     ReferenceFileFunc.GRAPHICLOGALARM_GRAPHICSPECIAL_ON_CHAR_BASE_BITMAP_HORI,
                                                     ReferenceFileFunc.GRAPHICLOGALARM_GRAPHICSPECIAL_ON_CHAR_BASE_BITMAP_VERTI,
                                                     ReferenceFileFunc.GRAPHICLOGALARM_GRAPHICSPECIAL_ON_CHAR_BASE_BITMAP_SAMLLFONTSIZE,
                                                     ReferenceFileFunc.GRAPHICLOGALARM_GRAPHICSPECIAL_ON_CHAR_BASE_BITMAP_LARGEFONTSIZE,
                                                     ReferenceFileFunc.GRAPHICLOGALARM_GRAPHICSPECIAL_ON_CHAR_BASE_BITMAP_MARGIN,
                                                     ReferenceFileFunc.GRAPHICLOGALARM_GRAPHICSPECIAL_ON_CHAR_BASE_BLINK_GROUPBOX,
                                                     ReferenceFileFunc.GRAPHICLOGALARM_GRAPHICSPECIAL_ON_CHAR_BASE_BLINK_USEED,
                                                     ReferenceFileFunc.GRAPHICLOGALARM_GRAPHICSPECIAL_ON_CHAR_BASE_BLINK_SPEED);

                        // Slot 1 is configured from the OFF-named text keys in the same
                        // twenty-nine-key order, with the vector group first, then the bitmap
                        // group, then blink.
                        PropertySetFunc.Init_CharSetting(Pdata, DrawData.GraphicLayer.Char[1], DrawDataRefs,
                                                        ReferenceFileFunc.GRAPHICLOGALARM_GRAPHICSPECIAL_OFF_CHAR_BASE_USEED,
                                                        ReferenceFileFunc.GRAPHICLOGALARM_GRAPHICSPECIAL_OFF_CHAR_BASE_FONTTYPE,
                                                        ReferenceFileFunc.GRAPHICLOGALARM_GRAPHICSPECIAL_OFF_CHAR_BASE_VETOR_DATATYPE,
                                                        ReferenceFileFunc.GRAPHICLOGALARM_GRAPHICSPECIAL_OFF_CHAR_BASE_VETOR_FONTNAME,
                                                        ReferenceFileFunc.GRAPHICLOGALARM_GRAPHICSPECIAL_OFF_CHAR_BASE_VETOR_FONTSIZE,
                                                        ReferenceFileFunc.GRAPHICLOGALARM_GRAPHICSPECIAL_OFF_CHAR_BASE_VETOR_FONTHSTRECH,
                                                        ReferenceFileFunc.GRAPHICLOGALARM_GRAPHICSPECIAL_OFF_CHAR_BASE_VETOR_FONTFORECOLOR,
                                                        ReferenceFileFunc.GRAPHICLOGALARM_GRAPHICSPECIAL_OFF_CHAR_BASE_VETOR_FONTBACKCOLOR,
                                                        ReferenceFileFunc.GRAPHICLOGALARM_GRAPHICSPECIAL_OFF_CHAR_BASE_VETOR_HORI,
                                                        ReferenceFileFunc.GRAPHICLOGALARM_GRAPHICSPECIAL_OFF_CHAR_BASE_VETOR_VERTI,
                                                        ReferenceFileFunc.GRAPHICLOGALARM_GRAPHICSPECIAL_OFF_CHAR_BASE_VETOR_BOLD,
                                                        ReferenceFileFunc.GRAPHICLOGALARM_GRAPHICSPECIAL_OFF_CHAR_BASE_VETOR_FONTITALIC,
                                                        ReferenceFileFunc.GRAPHICLOGALARM_GRAPHICSPECIAL_OFF_CHAR_BASE_VETOR_STRIKETHOUGHT,
                                                        ReferenceFileFunc.GRAPHICLOGALARM_GRAPHICSPECIAL_OFF_CHAR_BASE_VETOR_UNDERLINE,
                                                        ReferenceFileFunc.GRAPHICLOGALARM_GRAPHICSPECIAL_OFF_CHAR_BASE_VETOR_MARGIN,
                                                        ReferenceFileFunc.GRAPHICLOGALARM_GRAPHICSPECIAL_OFF_CHAR_BASE_BITMAP_DATATYPE,
                                                        ReferenceFileFunc.GRAPHICLOGALARM_GRAPHICSPECIAL_OFF_CHAR_BASE_BITMAP_FONTNAME,
                                                        ReferenceFileFunc.GRAPHICLOGALARM_GRAPHICSPECIAL_OFF_CHAR_BASE_BITMAP_FONTSIZEX,
                                                        ReferenceFileFunc.GRAPHICLOGALARM_GRAPHICSPECIAL_OFF_CHAR_BASE_BITMAP_FONTSIZEY,
                                                        ReferenceFileFunc.GRAPHICLOGALARM_GRAPHICSPECIAL_OFF_CHAR_BASE_BITMAP_FONTFORECOLOR,
                                                        ReferenceFileFunc.GRAPHICLOGALARM_GRAPHICSPECIAL_OFF_CHAR_BASE_BITMAP_FONTBACKCOLOR,
                                                        ReferenceFileFunc.GRAPHICLOGALARM_GRAPHICSPECIAL_OFF_CHAR_BASE_BITMAP_HORI,
                                                        ReferenceFileFunc.GRAPHICLOGALARM_GRAPHICSPECIAL_OFF_CHAR_BASE_BITMAP_VERTI,
                                                        ReferenceFileFunc.GRAPHICLOGALARM_GRAPHICSPECIAL_OFF_CHAR_BASE_BITMAP_SAMLLFONTSIZE,
                                                        ReferenceFileFunc.GRAPHICLOGALARM_GRAPHICSPECIAL_OFF_CHAR_BASE_BITMAP_LARGEFONTSIZE,
                                                        ReferenceFileFunc.GRAPHICLOGALARM_GRAPHICSPECIAL_OFF_CHAR_BASE_BITMAP_MARGIN,
                                                        ReferenceFileFunc.GRAPHICLOGALARM_GRAPHICSPECIAL_OFF_CHAR_BASE_BLINK_GROUPBOX,
                                                        ReferenceFileFunc.GRAPHICLOGALARM_GRAPHICSPECIAL_OFF_CHAR_BASE_BLINK_USEED,
                                                        ReferenceFileFunc.GRAPHICLOGALARM_GRAPHICSPECIAL_OFF_CHAR_BASE_BLINK_SPEED);
                    }

                    // The outline list follows the same empty-only rule. A list that already holds
                    // one or more LineSetting entries is kept exactly as it is.
                    if (DrawData.GraphicLayer.OutLine.Count == 0)
                    {
                        // Two plain LineSetting objects are created here; unlike the text slots,
                        // they start from the default constructor before the reference keys are
                        // applied.
                        DrawData.GraphicLayer.OutLine = new HwCommList<LineSetting> //테두리
                    {
                        new LineSetting(),
                            new LineSetting()
                    };
                        // Init_LineSetting takes eight keys for outline 0: use-line, colour,
                        // thickness, dash and line style, followed by the three blink keys. The
                        // keys are named FREAME, and that spelling must be used to refer to them.
                        PropertySetFunc.Init_LineSetting(Pdata, DrawData.GraphicLayer.OutLine[0], DrawDataRefs,
                                                      ReferenceFileFunc.GRAPHICLOGALARM_GRAPHICSPECIAL_ON_BACK_FREAME_USELINE,
                                                      ReferenceFileFunc.GRAPHICLOGALARM_GRAPHICSPECIAL_ON_BACK_FREAME_COLOR,
                                                      ReferenceFileFunc.GRAPHICLOGALARM_GRAPHICSPECIAL_ON_BACK_FREAME_THICKNESS,
                                                      ReferenceFileFunc.GRAPHICLOGALARM_GRAPHICSPECIAL_ON_BACK_FREAME_DASH,
                                                      ReferenceFileFunc.GRAPHICLOGALARM_GRAPHICSPECIAL_ON_BACK_FREAME_LINESTYLE,
                                                      ReferenceFileFunc.GRAPHICLOGALARM_GRAPHICSPECIAL_ON_BACK_FREAME_BLINK_GROUPBOX,
                                                      ReferenceFileFunc.GRAPHICLOGALARM_GRAPHICSPECIAL_ON_BACK_FREAME_BLINK_USEED,
                                                      ReferenceFileFunc.GRAPHICLOGALARM_GRAPHICSPECIAL_ON_BACK_FREAME_BLINK_SPEED);

                        // Outline 1 uses the OFF-named frame keys. Together with the calls above,
                        // this leaves all three history-explore lists with entries at index 0 and
                        // 1 whenever they started empty.
                        PropertySetFunc.Init_LineSetting(Pdata, DrawData.GraphicLayer.OutLine[1], DrawDataRefs,
                                                              ReferenceFileFunc.GRAPHICLOGALARM_GRAPHICSPECIAL_OFF_BACK_FREAME_USELINE,
                                                              ReferenceFileFunc.GRAPHICLOGALARM_GRAPHICSPECIAL_OFF_BACK_FREAME_COLOR,
                                                              ReferenceFileFunc.GRAPHICLOGALARM_GRAPHICSPECIAL_OFF_BACK_FREAME_THICKNESS,
                                                              ReferenceFileFunc.GRAPHICLOGALARM_GRAPHICSPECIAL_OFF_BACK_FREAME_DASH,
                                                              ReferenceFileFunc.GRAPHICLOGALARM_GRAPHICSPECIAL_OFF_BACK_FREAME_LINESTYLE,
                                                              ReferenceFileFunc.GRAPHICLOGALARM_GRAPHICSPECIAL_OFF_BACK_FREAME_BLINK_GROUPBOX,
                                                              ReferenceFileFunc.GRAPHICLOGALARM_GRAPHICSPECIAL_OFF_BACK_FREAME_BLINK_USEED,
                                                              ReferenceFileFunc.GRAPHICLOGALARM_GRAPHICSPECIAL_OFF_BACK_FREAME_BLINK_SPEED);
                    }
                    // Ends the history-explore styling; execution continues at the shared effects
                    // and common settings, which every Type reaches.
                    break;

                // Alarm explore uses the GRAPHICALARMEXPLORER key family. Its three blocks match
                // the history-explore case line for line apart from that prefix.
                case SpButtonLargeType.AlrarmExplore:

                    // Checks only Count; a background list that already holds entries keeps all of
                    // them, whether they came from saved data or from an earlier call.
                    if (DrawData.GraphicLayer.Background.Count == 0)
                    {
                        // Replaces the empty background list with a new two-entry list. Both
                        // entries start from FillSetting's default constructor.
                        DrawData.GraphicLayer.Background = new HwCommList<FillSetting>
                    {
                        new FillSetting(),
                        new FillSetting()
                    };

                        // The ON-named alarm-explorer fill keys configure entry 0. Each lookup key
                        // is passed through unchanged, and Init_FillSetting decides how each
                        // reference default is applied.
                        PropertySetFunc.Init_FillSetting(Pdata, DrawData.GraphicLayer.Background[0], DrawDataRefs,
                                                         ReferenceFileFunc.GRAPHICALARMEXPLORER_GRAPHICSPECIAL_ON_BACK_FILL_GROUPBOX,
                                                         ReferenceFileFunc.GRAPHICALARMEXPLORER_GRAPHICSPECIAL_ON_BACK_FILL_TYPE,
                                                         ReferenceFileFunc.GRAPHICALARMEXPLORER_GRAPHICSPECIAL_ON_BACK_FILL_SOLIDFILL,
                                                         ReferenceFileFunc.GRAPHICALARMEXPLORER_GRAPHICSPECIAL_ON_BACK_FILL_GRADIENT,
                                                         ReferenceFileFunc.GRAPHICALARMEXPLORER_GRAPHICSPECIAL_ON_BACK_FILL_PATTERN,
                                                         ReferenceFileFunc.GRAPHICALARMEXPLORER_GRAPHICSPECIAL_ON_BACK_FILL_PATTERNFORECOLOR,
                                                         ReferenceFileFunc.GRAPHICALARMEXPLORER_GRAPHICSPECIAL_ON_BACK_FILL_PATTERNBACKCOLOR,
                                                         ReferenceFileFunc.GRAPHICALARMEXPLORER_GRAPHICSPECIAL_ON_BACK_FILL_DEFAULTLIBRARY,
                                                         ReferenceFileFunc.GRAPHICALARMEXPLORER_GRAPHICSPECIAL_ON_BACK_FILL_IMAGEIMAGESTRECH,
                                                         ReferenceFileFunc.GRAPHICALARMEXPLORER_GRAPHICSPECIAL_ON_BACK_FILL_VECTORIMAGESTRECH,
                                                         ReferenceFileFunc.GRAPHICALARMEXPLORER_GRAPHICSPECIAL_ON_BACK_FILL_DEFAULTLIBESTRECH,
                                                         ReferenceFileFunc.GRAPHICALARMEXPLORER_GRAPHICSPECIAL_ON_BACK_FILL_PROJECTFIND,
                                                         ReferenceFileFunc.GRAPHICALARMEXPLORER_GRAPHICSPECIAL_ON_BACK_FILL_FIND,
                                                         ReferenceFileFunc.GRAPHICALARMEXPLORER_GRAPHICSPECIAL_ON_BACK_FILL_VECTOR_PROJECTFIND,
                                                         ReferenceFileFunc.GRAPHICALARMEXPLORER_GRAPHICSPECIAL_ON_BACK_FILL_VECTOR_FIND,
                                                         ReferenceFileFunc.GRAPHICALARMEXPLORER_GRAPHICSPECIAL_ON_BACK_FILL_GIF_PROJECTFIND,
                                                         ReferenceFileFunc.GRAPHICALARMEXPLORER_GRAPHICSPECIAL_ON_BACK_FILL_GIF_FIND,
                                                         ReferenceFileFunc.GRAPHICALARMEXPLORER_GRAPHICSPECIAL_ON_BACK_FILL_GIF_EDIT,
                                                         ReferenceFileFunc.GRAPHICALARMEXPLORER_GRAPHICSPECIAL_ON_BACK_FILL_DEFALUTLIB,
                                                         ReferenceFileFunc.GRAPHICALARMEXPLORER_GRAPHICSPECIAL_ON_BACK_FILL_PART_PROJECTFIND,
                                                         ReferenceFileFunc.GRAPHICALARMEXPLORER_GRAPHICSPECIAL_ON_BACK_FILL_PART_FIND,
                                                         ReferenceFileFunc.GRAPHICALARMEXPLORER_GRAPHICSPECIAL_ON_BACK_FILL_BASESHAPEFRAMECOLOR,
                                                         ReferenceFileFunc.GRAPHICALARMEXPLORER_GRAPHICSPECIAL_ON_BACK_FILL_BASESHAPEFLATECOLOR,
                                                         ReferenceFileFunc.GRAPHICALARMEXPLORER_GRAPHICSPECIAL_ON_BACK_FILL_BASESHAPETYPE,
                                                         ReferenceFileFunc.GRAPHICALARMEXPLORER_GRAPHICSPECIAL_ON_BACK_FILL_MASK_GROUPBOX,
                                                         ReferenceFileFunc.GRAPHICALARMEXPLORER_GRAPHICSPECIAL_ON_BACK_FILL_MASK_TYPE,
                                                         ReferenceFileFunc.GRAPHICALARMEXPLORER_GRAPHICSPECIAL_ON_BACK_FILL_MASK_PATTERN,
                                                         ReferenceFileFunc.GRAPHICALARMEXPLORER_GRAPHICSPECIAL_ON_BACK_FILL_BLINK_GROUPBOX,
                                                         ReferenceFileFunc.GRAPHICALARMEXPLORER_GRAPHICSPECIAL_ON_BACK_FILL_BLINK_USEED,
                                                         ReferenceFileFunc.GRAPHICALARMEXPLORER_GRAPHICSPECIAL_ON_BACK_FILL_BLINK_SPEED);

                        // The OFF-named alarm-explorer fill keys configure entry 1, in the same
                        // positional order as entry 0, ending with the three blink keys.
                        PropertySetFunc.Init_FillSetting(Pdata, DrawData.GraphicLayer.Background[1], DrawDataRefs,
                                                      ReferenceFileFunc.GRAPHICALARMEXPLORER_GRAPHICSPECIAL_OFF_BACK_FILL_GROUPBOX,
                                                      ReferenceFileFunc.GRAPHICALARMEXPLORER_GRAPHICSPECIAL_OFF_BACK_FILL_TYPE,
                                                      ReferenceFileFunc.GRAPHICALARMEXPLORER_GRAPHICSPECIAL_OFF_BACK_FILL_SOLIDFILL,
                                                      ReferenceFileFunc.GRAPHICALARMEXPLORER_GRAPHICSPECIAL_OFF_BACK_FILL_GRADIENT,
                                                      ReferenceFileFunc.GRAPHICALARMEXPLORER_GRAPHICSPECIAL_OFF_BACK_FILL_PATTERN,
                                                      ReferenceFileFunc.GRAPHICALARMEXPLORER_GRAPHICSPECIAL_OFF_BACK_FILL_PATTERNFORECOLOR,
                                                      ReferenceFileFunc.GRAPHICALARMEXPLORER_GRAPHICSPECIAL_OFF_BACK_FILL_PATTERNBACKCOLOR,
                                                      ReferenceFileFunc.GRAPHICALARMEXPLORER_GRAPHICSPECIAL_OFF_BACK_FILL_DEFAULTLIBRARY,
                                                      ReferenceFileFunc.GRAPHICALARMEXPLORER_GRAPHICSPECIAL_OFF_BACK_FILL_IMAGEIMAGESTRECH,
                                                      ReferenceFileFunc.GRAPHICALARMEXPLORER_GRAPHICSPECIAL_OFF_BACK_FILL_VECTORIMAGESTRECH,
                                                      ReferenceFileFunc.GRAPHICALARMEXPLORER_GRAPHICSPECIAL_OFF_BACK_FILL_DEFAULTLIBESTRECH,
                                                      ReferenceFileFunc.GRAPHICALARMEXPLORER_GRAPHICSPECIAL_OFF_BACK_FILL_PROJECTFIND,
                                                      ReferenceFileFunc.GRAPHICALARMEXPLORER_GRAPHICSPECIAL_OFF_BACK_FILL_FIND,
                                                      ReferenceFileFunc.GRAPHICALARMEXPLORER_GRAPHICSPECIAL_OFF_BACK_FILL_VECTOR_PROJECTFIND,
                                                      ReferenceFileFunc.GRAPHICALARMEXPLORER_GRAPHICSPECIAL_OFF_BACK_FILL_VECTOR_FIND,
                                                      ReferenceFileFunc.GRAPHICALARMEXPLORER_GRAPHICSPECIAL_OFF_BACK_FILL_GIF_PROJECTFIND,
                                                      ReferenceFileFunc.GRAPHICALARMEXPLORER_GRAPHICSPECIAL_OFF_BACK_FILL_GIF_FIND,
                                                      ReferenceFileFunc.GRAPHICALARMEXPLORER_GRAPHICSPECIAL_OFF_BACK_FILL_GIF_EDIT,
                                                      ReferenceFileFunc.GRAPHICALARMEXPLORER_GRAPHICSPECIAL_OFF_BACK_FILL_DEFALUTLIB,
                                                      ReferenceFileFunc.GRAPHICALARMEXPLORER_GRAPHICSPECIAL_OFF_BACK_FILL_PART_PROJECTFIND,
                                                      ReferenceFileFunc.GRAPHICALARMEXPLORER_GRAPHICSPECIAL_OFF_BACK_FILL_PART_FIND,
                                                      ReferenceFileFunc.GRAPHICALARMEXPLORER_GRAPHICSPECIAL_OFF_BACK_FILL_BASESHAPEFRAMECOLOR,
                                                      ReferenceFileFunc.GRAPHICALARMEXPLORER_GRAPHICSPECIAL_OFF_BACK_FILL_BASESHAPEFLATECOLOR,
                                                      ReferenceFileFunc.GRAPHICALARMEXPLORER_GRAPHICSPECIAL_OFF_BACK_FILL_BASESHAPETYPE,
                                                      ReferenceFileFunc.GRAPHICALARMEXPLORER_GRAPHICSPECIAL_OFF_BACK_FILL_MASK_GROUPBOX,
                                                      ReferenceFileFunc.GRAPHICALARMEXPLORER_GRAPHICSPECIAL_OFF_BACK_FILL_MASK_TYPE,
                                                      ReferenceFileFunc.GRAPHICALARMEXPLORER_GRAPHICSPECIAL_OFF_BACK_FILL_MASK_PATTERN,
                                                      ReferenceFileFunc.GRAPHICALARMEXPLORER_GRAPHICSPECIAL_OFF_BACK_FILL_BLINK_GROUPBOX,
                                                      ReferenceFileFunc.GRAPHICALARMEXPLORER_GRAPHICSPECIAL_OFF_BACK_FILL_BLINK_USEED,
                                                      ReferenceFileFunc.GRAPHICALARMEXPLORER_GRAPHICSPECIAL_OFF_BACK_FILL_BLINK_SPEED);
                    }

                    // An empty text list for alarm explore gets two defaults; a non-empty one is
                    // left untouched.
                    if (DrawData.GraphicLayer.Char.Count == 0)
                    {
                        // Builds both text slots with CoreCharSettingFontType(Pdata, false,
                        // ModelFontKinds.ALL) before any alarm-explorer reference value is
                        // applied.
                        DrawData.GraphicLayer.Char = new HwCommList<CharSetting>
                    {
                        PropertySetFunc.CoreCharSettingFontType(Pdata,false,ModelFontKinds.ALL),
                        PropertySetFunc.CoreCharSettingFontType(Pdata,false,ModelFontKinds.ALL)
                    };

                        // Applies the ON-named alarm-explorer text keys to slot 0. The vector-font
                        // keys are spelled VETOR and the bitmap small-size key SAMLLFONTSIZE, and
                        // the constants must be written that way.
                        PropertySetFunc.Init_CharSetting(Pdata, DrawData.GraphicLayer.Char[0], DrawDataRefs,
                                                     ReferenceFileFunc.GRAPHICALARMEXPLORER_GRAPHICSPECIAL_ON_CHAR_BASE_USEED,
                                                     ReferenceFileFunc.GRAPHICALARMEXPLORER_GRAPHICSPECIAL_ON_CHAR_BASE_FONTTYPE,
                                                     ReferenceFileFunc.GRAPHICALARMEXPLORER_GRAPHICSPECIAL_ON_CHAR_BASE_VETOR_DATATYPE,
                                                     ReferenceFileFunc.GRAPHICALARMEXPLORER_GRAPHICSPECIAL_ON_CHAR_BASE_VETOR_FONTNAME,
                                                     ReferenceFileFunc.GRAPHICALARMEXPLORER_GRAPHICSPECIAL_ON_CHAR_BASE_VETOR_FONTSIZE,
                                                     ReferenceFileFunc.GRAPHICALARMEXPLORER_GRAPHICSPECIAL_ON_CHAR_BASE_VETOR_FONTHSTRECH,
                                                     ReferenceFileFunc.GRAPHICALARMEXPLORER_GRAPHICSPECIAL_ON_CHAR_BASE_VETOR_FONTFORECOLOR,
                                                     ReferenceFileFunc.GRAPHICALARMEXPLORER_GRAPHICSPECIAL_ON_CHAR_BASE_VETOR_FONTBACKCOLOR,
                                                     ReferenceFileFunc.GRAPHICALARMEXPLORER_GRAPHICSPECIAL_ON_CHAR_BASE_VETOR_HORI,
                                                     ReferenceFileFunc.GRAPHICALARMEXPLORER_GRAPHICSPECIAL_ON_CHAR_BASE_VETOR_VERTI,
                                                     ReferenceFileFunc.GRAPHICALARMEXPLORER_GRAPHICSPECIAL_ON_CHAR_BASE_VETOR_BOLD,
                                                     ReferenceFileFunc.GRAPHICALARMEXPLORER_GRAPHICSPECIAL_ON_CHAR_BASE_VETOR_FONTITALIC,
                                                     ReferenceFileFunc.GRAPHICALARMEXPLORER_GRAPHICSPECIAL_ON_CHAR_BASE_VETOR_STRIKETHOUGHT,
                                                     ReferenceFileFunc.GRAPHICALARMEXPLORER_GRAPHICSPECIAL_ON_CHAR_BASE_VETOR_UNDERLINE,
                                                     ReferenceFileFunc.GRAPHICALARMEXPLORER_GRAPHICSPECIAL_ON_CHAR_BASE_VETOR_MARGIN,
                                                     ReferenceFileFunc.GRAPHICALARMEXPLORER_GRAPHICSPECIAL_ON_CHAR_BASE_BITMAP_DATATYPE,
                                                     ReferenceFileFunc.GRAPHICALARMEXPLORER_GRAPHICSPECIAL_ON_CHAR_BASE_BITMAP_FONTNAME,
                                                     ReferenceFileFunc.GRAPHICALARMEXPLORER_GRAPHICSPECIAL_ON_CHAR_BASE_BITMAP_FONTSIZEX,
                                                     ReferenceFileFunc.GRAPHICALARMEXPLORER_GRAPHICSPECIAL_ON_CHAR_BASE_BITMAP_FONTSIZEY,
                                                     ReferenceFileFunc.GRAPHICALARMEXPLORER_GRAPHICSPECIAL_ON_CHAR_BASE_BITMAP_FONTFORECOLOR,
                                                     ReferenceFileFunc.GRAPHICALARMEXPLORER_GRAPHICSPECIAL_ON_CHAR_BASE_BITMAP_FONTBACKCOLOR,
                                                     ReferenceFileFunc.GRAPHICALARMEXPLORER_GRAPHICSPECIAL_ON_CHAR_BASE_BITMAP_HORI,
                                                     ReferenceFileFunc.GRAPHICALARMEXPLORER_GRAPHICSPECIAL_ON_CHAR_BASE_BITMAP_VERTI,
                                                     ReferenceFileFunc.GRAPHICALARMEXPLORER_GRAPHICSPECIAL_ON_CHAR_BASE_BITMAP_SAMLLFONTSIZE,
                                                     ReferenceFileFunc.GRAPHICALARMEXPLORER_GRAPHICSPECIAL_ON_CHAR_BASE_BITMAP_LARGEFONTSIZE,
                                                     ReferenceFileFunc.GRAPHICALARMEXPLORER_GRAPHICSPECIAL_ON_CHAR_BASE_BITMAP_MARGIN,
                                                     ReferenceFileFunc.GRAPHICALARMEXPLORER_GRAPHICSPECIAL_ON_CHAR_BASE_BLINK_GROUPBOX,
                                                     ReferenceFileFunc.GRAPHICALARMEXPLORER_GRAPHICSPECIAL_ON_CHAR_BASE_BLINK_USEED,
                                                     ReferenceFileFunc.GRAPHICALARMEXPLORER_GRAPHICSPECIAL_ON_CHAR_BASE_BLINK_SPEED);

                        // Applies the OFF-named alarm-explorer text keys to slot 1, keeping the
                        // same split into use and type, vector, bitmap and blink keys.
                        PropertySetFunc.Init_CharSetting(Pdata, DrawData.GraphicLayer.Char[1], DrawDataRefs,
                                                        ReferenceFileFunc.GRAPHICALARMEXPLORER_GRAPHICSPECIAL_OFF_CHAR_BASE_USEED,
                                                        ReferenceFileFunc.GRAPHICALARMEXPLORER_GRAPHICSPECIAL_OFF_CHAR_BASE_FONTTYPE,
                                                        ReferenceFileFunc.GRAPHICALARMEXPLORER_GRAPHICSPECIAL_OFF_CHAR_BASE_VETOR_DATATYPE,
                                                        ReferenceFileFunc.GRAPHICALARMEXPLORER_GRAPHICSPECIAL_OFF_CHAR_BASE_VETOR_FONTNAME,
                                                        ReferenceFileFunc.GRAPHICALARMEXPLORER_GRAPHICSPECIAL_OFF_CHAR_BASE_VETOR_FONTSIZE,
                                                        ReferenceFileFunc.GRAPHICALARMEXPLORER_GRAPHICSPECIAL_OFF_CHAR_BASE_VETOR_FONTHSTRECH,
                                                        ReferenceFileFunc.GRAPHICALARMEXPLORER_GRAPHICSPECIAL_OFF_CHAR_BASE_VETOR_FONTFORECOLOR,
                                                        ReferenceFileFunc.GRAPHICALARMEXPLORER_GRAPHICSPECIAL_OFF_CHAR_BASE_VETOR_FONTBACKCOLOR,
                                                        ReferenceFileFunc.GRAPHICALARMEXPLORER_GRAPHICSPECIAL_OFF_CHAR_BASE_VETOR_HORI,
                                                        ReferenceFileFunc.GRAPHICALARMEXPLORER_GRAPHICSPECIAL_OFF_CHAR_BASE_VETOR_VERTI,
                                                        ReferenceFileFunc.GRAPHICALARMEXPLORER_GRAPHICSPECIAL_OFF_CHAR_BASE_VETOR_BOLD,
                                                        ReferenceFileFunc.GRAPHICALARMEXPLORER_GRAPHICSPECIAL_OFF_CHAR_BASE_VETOR_FONTITALIC,
                                                        ReferenceFileFunc.GRAPHICALARMEXPLORER_GRAPHICSPECIAL_OFF_CHAR_BASE_VETOR_STRIKETHOUGHT,
                                                        ReferenceFileFunc.GRAPHICALARMEXPLORER_GRAPHICSPECIAL_OFF_CHAR_BASE_VETOR_UNDERLINE,
                                                        ReferenceFileFunc.GRAPHICALARMEXPLORER_GRAPHICSPECIAL_OFF_CHAR_BASE_VETOR_MARGIN,
                                                        ReferenceFileFunc.GRAPHICALARMEXPLORER_GRAPHICSPECIAL_OFF_CHAR_BASE_BITMAP_DATATYPE,
                                                        ReferenceFileFunc.GRAPHICALARMEXPLORER_GRAPHICSPECIAL_OFF_CHAR_BASE_BITMAP_FONTNAME,
                                                        ReferenceFileFunc.GRAPHICALARMEXPLORER_GRAPHICSPECIAL_OFF_CHAR_BASE_BITMAP_FONTSIZEX,
                                                        ReferenceFileFunc.GRAPHICALARMEXPLORER_GRAPHICSPECIAL_OFF_CHAR_BASE_BITMAP_FONTSIZEY,
                                                        ReferenceFileFunc.GRAPHICALARMEXPLORER_GRAPHICSPECIAL_OFF_CHAR_BASE_BITMAP_FONTFORECOLOR,
                                                        ReferenceFileFunc.GRAPHICALARMEXPLORER_GRAPHICSPECIAL_OFF_CHAR_BASE_BITMAP_FONTBACKCOLOR,
                                                        ReferenceFileFunc.GRAPHICALARMEXPLORER_GRAPHICSPECIAL_OFF_CHAR_BASE_BITMAP_HORI,
                                                        ReferenceFileFunc.GRAPHICALARMEXPLORER_GRAPHICSPECIAL_OFF_CHAR_BASE_BITMAP_VERTI,
                                                        ReferenceFileFunc.GRAPHICALARMEXPLORER_GRAPHICSPECIAL_OFF_CHAR_BASE_BITMAP_SAMLLFONTSIZE,
                                                        ReferenceFileFunc.GRAPHICALARMEXPLORER_GRAPHICSPECIAL_OFF_CHAR_BASE_BITMAP_LARGEFONTSIZE,
                                                        ReferenceFileFunc.GRAPHICALARMEXPLORER_GRAPHICSPECIAL_OFF_CHAR_BASE_BITMAP_MARGIN,
                                                        ReferenceFileFunc.GRAPHICALARMEXPLORER_GRAPHICSPECIAL_OFF_CHAR_BASE_BLINK_GROUPBOX,
                                                        ReferenceFileFunc.GRAPHICALARMEXPLORER_GRAPHICSPECIAL_OFF_CHAR_BASE_BLINK_USEED,
                                                        ReferenceFileFunc.GRAPHICALARMEXPLORER_GRAPHICSPECIAL_OFF_CHAR_BASE_BLINK_SPEED);
                    }

                    // Same empty-only rule for the alarm-explore outline list, so user-edited
                    // outlines survive a repeat call.
                    if (DrawData.GraphicLayer.OutLine.Count == 0)
                    {
                        // Creates the two outline entries that the next two calls configure by
                        // index.
                        DrawData.GraphicLayer.OutLine = new HwCommList<LineSetting> //테두리
                    {
                        new LineSetting(),
                            new LineSetting()
                    };
                        // Outline 0 takes the ON-named alarm-explorer frame keys: use-line,
                        // colour, thickness, dash, style and three blink keys.
                        PropertySetFunc.Init_LineSetting(Pdata, DrawData.GraphicLayer.OutLine[0], DrawDataRefs,
                                                      ReferenceFileFunc.GRAPHICALARMEXPLORER_GRAPHICSPECIAL_ON_BACK_FREAME_USELINE,
                                                      ReferenceFileFunc.GRAPHICALARMEXPLORER_GRAPHICSPECIAL_ON_BACK_FREAME_COLOR,
                                                      ReferenceFileFunc.GRAPHICALARMEXPLORER_GRAPHICSPECIAL_ON_BACK_FREAME_THICKNESS,
                                                      ReferenceFileFunc.GRAPHICALARMEXPLORER_GRAPHICSPECIAL_ON_BACK_FREAME_DASH,
                                                      ReferenceFileFunc.GRAPHICALARMEXPLORER_GRAPHICSPECIAL_ON_BACK_FREAME_LINESTYLE,
                                                      ReferenceFileFunc.GRAPHICALARMEXPLORER_GRAPHICSPECIAL_ON_BACK_FREAME_BLINK_GROUPBOX,
                                                      ReferenceFileFunc.GRAPHICALARMEXPLORER_GRAPHICSPECIAL_ON_BACK_FREAME_BLINK_USEED,
                                                      ReferenceFileFunc.GRAPHICALARMEXPLORER_GRAPHICSPECIAL_ON_BACK_FREAME_BLINK_SPEED);

                        // Outline 1 takes the OFF-named frame keys, completing the two-entry
                        // outline list for alarm explore.
                        PropertySetFunc.Init_LineSetting(Pdata, DrawData.GraphicLayer.OutLine[1], DrawDataRefs,
                                                              ReferenceFileFunc.GRAPHICALARMEXPLORER_GRAPHICSPECIAL_OFF_BACK_FREAME_USELINE,
                                                              ReferenceFileFunc.GRAPHICALARMEXPLORER_GRAPHICSPECIAL_OFF_BACK_FREAME_COLOR,
                                                              ReferenceFileFunc.GRAPHICALARMEXPLORER_GRAPHICSPECIAL_OFF_BACK_FREAME_THICKNESS,
                                                              ReferenceFileFunc.GRAPHICALARMEXPLORER_GRAPHICSPECIAL_OFF_BACK_FREAME_DASH,
                                                              ReferenceFileFunc.GRAPHICALARMEXPLORER_GRAPHICSPECIAL_OFF_BACK_FREAME_LINESTYLE,
                                                              ReferenceFileFunc.GRAPHICALARMEXPLORER_GRAPHICSPECIAL_OFF_BACK_FREAME_BLINK_GROUPBOX,
                                                              ReferenceFileFunc.GRAPHICALARMEXPLORER_GRAPHICSPECIAL_OFF_BACK_FREAME_BLINK_USEED,
                                                              ReferenceFileFunc.GRAPHICALARMEXPLORER_GRAPHICSPECIAL_OFF_BACK_FREAME_BLINK_SPEED);
                    }
                    // Leaves the alarm-explore styling branch.
                    break;

                // Logging table is styled from the GRAPHICLOGTABLE key family, a shorter prefix
                // than the LOGGINGTABLE_SUB key used for its ID.
                case SpButtonLargeType.LoggingTable:

                    // Fill defaults apply only when the logging-table background list is empty;
                    // otherwise every existing entry stays as it is.
                    if (DrawData.GraphicLayer.Background.Count == 0)
                    {
                        // A fresh two-entry list replaces the empty one, so indexes 0 and 1 exist
                        // for the calls that follow.
                        DrawData.GraphicLayer.Background = new HwCommList<FillSetting>
                    {
                        new FillSetting(),
                        new FillSetting()
                    };

                        // Entry 0 is configured from the ON-named logging-table fill keys, passed
                        // in the fixed thirty-key order.
                        PropertySetFunc.Init_FillSetting(Pdata, DrawData.GraphicLayer.Background[0], DrawDataRefs,
                                                         ReferenceFileFunc.GRAPHICLOGTABLE_GRAPHICSPECIAL_ON_BACK_FILL_GROUPBOX,
                                                         ReferenceFileFunc.GRAPHICLOGTABLE_GRAPHICSPECIAL_ON_BACK_FILL_TYPE,
                                                         ReferenceFileFunc.GRAPHICLOGTABLE_GRAPHICSPECIAL_ON_BACK_FILL_SOLIDFILL,
                                                         ReferenceFileFunc.GRAPHICLOGTABLE_GRAPHICSPECIAL_ON_BACK_FILL_GRADIENT,
                                                         ReferenceFileFunc.GRAPHICLOGTABLE_GRAPHICSPECIAL_ON_BACK_FILL_PATTERN,
                                                         ReferenceFileFunc.GRAPHICLOGTABLE_GRAPHICSPECIAL_ON_BACK_FILL_PATTERNFORECOLOR,
                                                         ReferenceFileFunc.GRAPHICLOGTABLE_GRAPHICSPECIAL_ON_BACK_FILL_PATTERNBACKCOLOR,
                                                         ReferenceFileFunc.GRAPHICLOGTABLE_GRAPHICSPECIAL_ON_BACK_FILL_DEFAULTLIBRARY,
                                                         ReferenceFileFunc.GRAPHICLOGTABLE_GRAPHICSPECIAL_ON_BACK_FILL_IMAGEIMAGESTRECH,
                                                         ReferenceFileFunc.GRAPHICLOGTABLE_GRAPHICSPECIAL_ON_BACK_FILL_VECTORIMAGESTRECH,
                                                         ReferenceFileFunc.GRAPHICLOGTABLE_GRAPHICSPECIAL_ON_BACK_FILL_DEFAULTLIBESTRECH,
                                                         ReferenceFileFunc.GRAPHICLOGTABLE_GRAPHICSPECIAL_ON_BACK_FILL_PROJECTFIND,
                                                         ReferenceFileFunc.GRAPHICLOGTABLE_GRAPHICSPECIAL_ON_BACK_FILL_FIND,
                                                         ReferenceFileFunc.GRAPHICLOGTABLE_GRAPHICSPECIAL_ON_BACK_FILL_VECTOR_PROJECTFIND,
                                                         ReferenceFileFunc.GRAPHICLOGTABLE_GRAPHICSPECIAL_ON_BACK_FILL_VECTOR_FIND,
                                                         ReferenceFileFunc.GRAPHICLOGTABLE_GRAPHICSPECIAL_ON_BACK_FILL_GIF_PROJECTFIND,
                                                         ReferenceFileFunc.GRAPHICLOGTABLE_GRAPHICSPECIAL_ON_BACK_FILL_GIF_FIND,
                                                         ReferenceFileFunc.GRAPHICLOGTABLE_GRAPHICSPECIAL_ON_BACK_FILL_GIF_EDIT,
                                                         ReferenceFileFunc.GRAPHICLOGTABLE_GRAPHICSPECIAL_ON_BACK_FILL_DEFALUTLIB,
                                                         ReferenceFileFunc.GRAPHICLOGTABLE_GRAPHICSPECIAL_ON_BACK_FILL_PART_PROJECTFIND,
                                                         ReferenceFileFunc.GRAPHICLOGTABLE_GRAPHICSPECIAL_ON_BACK_FILL_PART_FIND,
                                                         ReferenceFileFunc.GRAPHICLOGTABLE_GRAPHICSPECIAL_ON_BACK_FILL_BASESHAPEFRAMECOLOR,
                                                         ReferenceFileFunc.GRAPHICLOGTABLE_GRAPHICSPECIAL_ON_BACK_FILL_BASESHAPEFLATECOLOR,
                                                         ReferenceFileFunc.GRAPHICLOGTABLE_GRAPHICSPECIAL_ON_BACK_FILL_BASESHAPETYPE,
                                                         ReferenceFileFunc.GRAPHICLOGTABLE_GRAPHICSPECIAL_ON_BACK_FILL_MASK_GROUPBOX,
                                                         ReferenceFileFunc.GRAPHICLOGTABLE_GRAPHICSPECIAL_ON_BACK_FILL_MASK_TYPE,
                                                         ReferenceFileFunc.GRAPHICLOGTABLE_GRAPHICSPECIAL_ON_BACK_FILL_MASK_PATTERN,
                                                         ReferenceFileFunc.GRAPHICLOGTABLE_GRAPHICSPECIAL_ON_BACK_FILL_BLINK_GROUPBOX,
                                                         ReferenceFileFunc.GRAPHICLOGTABLE_GRAPHICSPECIAL_ON_BACK_FILL_BLINK_USEED,
                                                         ReferenceFileFunc.GRAPHICLOGTABLE_GRAPHICSPECIAL_ON_BACK_FILL_BLINK_SPEED);

                        // Entry 1 is configured from the OFF-named logging-table fill keys. Its
                        // base-shape keys keep the _FILL_ segment, unlike the trend case further
                        // down.
                        PropertySetFunc.Init_FillSetting(Pdata, DrawData.GraphicLayer.Background[1], DrawDataRefs,
                                                      ReferenceFileFunc.GRAPHICLOGTABLE_GRAPHICSPECIAL_OFF_BACK_FILL_GROUPBOX,
                                                      ReferenceFileFunc.GRAPHICLOGTABLE_GRAPHICSPECIAL_OFF_BACK_FILL_TYPE,
                                                      ReferenceFileFunc.GRAPHICLOGTABLE_GRAPHICSPECIAL_OFF_BACK_FILL_SOLIDFILL,
                                                      ReferenceFileFunc.GRAPHICLOGTABLE_GRAPHICSPECIAL_OFF_BACK_FILL_GRADIENT,
                                                      ReferenceFileFunc.GRAPHICLOGTABLE_GRAPHICSPECIAL_OFF_BACK_FILL_PATTERN,
                                                      ReferenceFileFunc.GRAPHICLOGTABLE_GRAPHICSPECIAL_OFF_BACK_FILL_PATTERNFORECOLOR,
                                                      ReferenceFileFunc.GRAPHICLOGTABLE_GRAPHICSPECIAL_OFF_BACK_FILL_PATTERNBACKCOLOR,
                                                      ReferenceFileFunc.GRAPHICLOGTABLE_GRAPHICSPECIAL_OFF_BACK_FILL_DEFAULTLIBRARY,
                                                      ReferenceFileFunc.GRAPHICLOGTABLE_GRAPHICSPECIAL_OFF_BACK_FILL_IMAGEIMAGESTRECH,
                                                      ReferenceFileFunc.GRAPHICLOGTABLE_GRAPHICSPECIAL_OFF_BACK_FILL_VECTORIMAGESTRECH,
                                                      ReferenceFileFunc.GRAPHICLOGTABLE_GRAPHICSPECIAL_OFF_BACK_FILL_DEFAULTLIBESTRECH,
                                                      ReferenceFileFunc.GRAPHICLOGTABLE_GRAPHICSPECIAL_OFF_BACK_FILL_PROJECTFIND,
                                                      ReferenceFileFunc.GRAPHICLOGTABLE_GRAPHICSPECIAL_OFF_BACK_FILL_FIND,
                                                      ReferenceFileFunc.GRAPHICLOGTABLE_GRAPHICSPECIAL_OFF_BACK_FILL_VECTOR_PROJECTFIND,
                                                      ReferenceFileFunc.GRAPHICLOGTABLE_GRAPHICSPECIAL_OFF_BACK_FILL_VECTOR_FIND,
                                                      ReferenceFileFunc.GRAPHICLOGTABLE_GRAPHICSPECIAL_OFF_BACK_FILL_GIF_PROJECTFIND,
                                                      ReferenceFileFunc.GRAPHICLOGTABLE_GRAPHICSPECIAL_OFF_BACK_FILL_GIF_FIND,
                                                      ReferenceFileFunc.GRAPHICLOGTABLE_GRAPHICSPECIAL_OFF_BACK_FILL_GIF_EDIT,
                                                      ReferenceFileFunc.GRAPHICLOGTABLE_GRAPHICSPECIAL_OFF_BACK_FILL_DEFALUTLIB,
                                                      ReferenceFileFunc.GRAPHICLOGTABLE_GRAPHICSPECIAL_OFF_BACK_FILL_PART_PROJECTFIND,
                                                      ReferenceFileFunc.GRAPHICLOGTABLE_GRAPHICSPECIAL_OFF_BACK_FILL_PART_FIND,
                                                      ReferenceFileFunc.GRAPHICLOGTABLE_GRAPHICSPECIAL_OFF_BACK_FILL_BASESHAPEFRAMECOLOR,
                                                      ReferenceFileFunc.GRAPHICLOGTABLE_GRAPHICSPECIAL_OFF_BACK_FILL_BASESHAPEFLATECOLOR,
                                                      ReferenceFileFunc.GRAPHICLOGTABLE_GRAPHICSPECIAL_OFF_BACK_FILL_BASESHAPETYPE,
                                                      ReferenceFileFunc.GRAPHICLOGTABLE_GRAPHICSPECIAL_OFF_BACK_FILL_MASK_GROUPBOX,
                                                      ReferenceFileFunc.GRAPHICLOGTABLE_GRAPHICSPECIAL_OFF_BACK_FILL_MASK_TYPE,
                                                      ReferenceFileFunc.GRAPHICLOGTABLE_GRAPHICSPECIAL_OFF_BACK_FILL_MASK_PATTERN,
                                                      ReferenceFileFunc.GRAPHICLOGTABLE_GRAPHICSPECIAL_OFF_BACK_FILL_BLINK_GROUPBOX,
                                                      ReferenceFileFunc.GRAPHICLOGTABLE_GRAPHICSPECIAL_OFF_BACK_FILL_BLINK_USEED,
                                                      ReferenceFileFunc.GRAPHICLOGTABLE_GRAPHICSPECIAL_OFF_BACK_FILL_BLINK_SPEED);
                    }

                    // Logging-table text defaults follow the same Count-of-zero test as the other
                    // lists.
                    if (DrawData.GraphicLayer.Char.Count == 0)
                    {
                        // Creates the two text slots from the core font helper so that
                        // Init_CharSetting has a base object to work on.
                        DrawData.GraphicLayer.Char = new HwCommList<CharSetting>
                    {
                        PropertySetFunc.CoreCharSettingFontType(Pdata,false,ModelFontKinds.ALL),
                        PropertySetFunc.CoreCharSettingFontType(Pdata,false,ModelFontKinds.ALL)
                    };

                        // Slot 0 takes the ON-named logging-table text keys, from the use flag
                        // down to the blink speed.
                        PropertySetFunc.Init_CharSetting(Pdata, DrawData.GraphicLayer.Char[0], DrawDataRefs,
                                                     ReferenceFileFunc.GRAPHICLOGTABLE_GRAPHICSPECIAL_ON_CHAR_BASE_USEED,
                                                     ReferenceFileFunc.GRAPHICLOGTABLE_GRAPHICSPECIAL_ON_CHAR_BASE_FONTTYPE,
                                                     ReferenceFileFunc.GRAPHICLOGTABLE_GRAPHICSPECIAL_ON_CHAR_BASE_VETOR_DATATYPE,
                                                     ReferenceFileFunc.GRAPHICLOGTABLE_GRAPHICSPECIAL_ON_CHAR_BASE_VETOR_FONTNAME,
                                                     ReferenceFileFunc.GRAPHICLOGTABLE_GRAPHICSPECIAL_ON_CHAR_BASE_VETOR_FONTSIZE,
                                                     ReferenceFileFunc.GRAPHICLOGTABLE_GRAPHICSPECIAL_ON_CHAR_BASE_VETOR_FONTHSTRECH,
                                                     ReferenceFileFunc.GRAPHICLOGTABLE_GRAPHICSPECIAL_ON_CHAR_BASE_VETOR_FONTFORECOLOR,
                                                     ReferenceFileFunc.GRAPHICLOGTABLE_GRAPHICSPECIAL_ON_CHAR_BASE_VETOR_FONTBACKCOLOR,
                                                     ReferenceFileFunc.GRAPHICLOGTABLE_GRAPHICSPECIAL_ON_CHAR_BASE_VETOR_HORI,
                                                     ReferenceFileFunc.GRAPHICLOGTABLE_GRAPHICSPECIAL_ON_CHAR_BASE_VETOR_VERTI,
                                                     ReferenceFileFunc.GRAPHICLOGTABLE_GRAPHICSPECIAL_ON_CHAR_BASE_VETOR_BOLD,
                                                     ReferenceFileFunc.GRAPHICLOGTABLE_GRAPHICSPECIAL_ON_CHAR_BASE_VETOR_FONTITALIC,
                                                     ReferenceFileFunc.GRAPHICLOGTABLE_GRAPHICSPECIAL_ON_CHAR_BASE_VETOR_STRIKETHOUGHT,
                                                     ReferenceFileFunc.GRAPHICLOGTABLE_GRAPHICSPECIAL_ON_CHAR_BASE_VETOR_UNDERLINE,
                                                     ReferenceFileFunc.GRAPHICLOGTABLE_GRAPHICSPECIAL_ON_CHAR_BASE_VETOR_MARGIN,
                                                     ReferenceFileFunc.GRAPHICLOGTABLE_GRAPHICSPECIAL_ON_CHAR_BASE_BITMAP_DATATYPE,
                                                     ReferenceFileFunc.GRAPHICLOGTABLE_GRAPHICSPECIAL_ON_CHAR_BASE_BITMAP_FONTNAME,
                                                     ReferenceFileFunc.GRAPHICLOGTABLE_GRAPHICSPECIAL_ON_CHAR_BASE_BITMAP_FONTSIZEX,
                                                     ReferenceFileFunc.GRAPHICLOGTABLE_GRAPHICSPECIAL_ON_CHAR_BASE_BITMAP_FONTSIZEY,
                                                     ReferenceFileFunc.GRAPHICLOGTABLE_GRAPHICSPECIAL_ON_CHAR_BASE_BITMAP_FONTFORECOLOR,
                                                     ReferenceFileFunc.GRAPHICLOGTABLE_GRAPHICSPECIAL_ON_CHAR_BASE_BITMAP_FONTBACKCOLOR,
                                                     ReferenceFileFunc.GRAPHICLOGTABLE_GRAPHICSPECIAL_ON_CHAR_BASE_BITMAP_HORI,
                                                     ReferenceFileFunc.GRAPHICLOGTABLE_GRAPHICSPECIAL_ON_CHAR_BASE_BITMAP_VERTI,
                                                     ReferenceFileFunc.GRAPHICLOGTABLE_GRAPHICSPECIAL_ON_CHAR_BASE_BITMAP_SAMLLFONTSIZE,
                                                     ReferenceFileFunc.GRAPHICLOGTABLE_GRAPHICSPECIAL_ON_CHAR_BASE_BITMAP_LARGEFONTSIZE,
                                                     ReferenceFileFunc.GRAPHICLOGTABLE_GRAPHICSPECIAL_ON_CHAR_BASE_BITMAP_MARGIN,
                                                     ReferenceFileFunc.GRAPHICLOGTABLE_GRAPHICSPECIAL_ON_CHAR_BASE_BLINK_GROUPBOX,
                                                     ReferenceFileFunc.GRAPHICLOGTABLE_GRAPHICSPECIAL_ON_CHAR_BASE_BLINK_USEED,
                                                     ReferenceFileFunc.GRAPHICLOGTABLE_GRAPHICSPECIAL_ON_CHAR_BASE_BLINK_SPEED);

                        // Slot 1 takes the OFF-named logging-table text keys in the same order.
                        PropertySetFunc.Init_CharSetting(Pdata, DrawData.GraphicLayer.Char[1], DrawDataRefs,
                                                        ReferenceFileFunc.GRAPHICLOGTABLE_GRAPHICSPECIAL_OFF_CHAR_BASE_USEED,
                                                        ReferenceFileFunc.GRAPHICLOGTABLE_GRAPHICSPECIAL_OFF_CHAR_BASE_FONTTYPE,
                                                        ReferenceFileFunc.GRAPHICLOGTABLE_GRAPHICSPECIAL_OFF_CHAR_BASE_VETOR_DATATYPE,
                                                        ReferenceFileFunc.GRAPHICLOGTABLE_GRAPHICSPECIAL_OFF_CHAR_BASE_VETOR_FONTNAME,
                                                        ReferenceFileFunc.GRAPHICLOGTABLE_GRAPHICSPECIAL_OFF_CHAR_BASE_VETOR_FONTSIZE,
                                                        ReferenceFileFunc.GRAPHICLOGTABLE_GRAPHICSPECIAL_OFF_CHAR_BASE_VETOR_FONTHSTRECH,
                                                        ReferenceFileFunc.GRAPHICLOGTABLE_GRAPHICSPECIAL_OFF_CHAR_BASE_VETOR_FONTFORECOLOR,
                                                        ReferenceFileFunc.GRAPHICLOGTABLE_GRAPHICSPECIAL_OFF_CHAR_BASE_VETOR_FONTBACKCOLOR,
                                                        ReferenceFileFunc.GRAPHICLOGTABLE_GRAPHICSPECIAL_OFF_CHAR_BASE_VETOR_HORI,
                                                        ReferenceFileFunc.GRAPHICLOGTABLE_GRAPHICSPECIAL_OFF_CHAR_BASE_VETOR_VERTI,
                                                        ReferenceFileFunc.GRAPHICLOGTABLE_GRAPHICSPECIAL_OFF_CHAR_BASE_VETOR_BOLD,
                                                        ReferenceFileFunc.GRAPHICLOGTABLE_GRAPHICSPECIAL_OFF_CHAR_BASE_VETOR_FONTITALIC,
                                                        ReferenceFileFunc.GRAPHICLOGTABLE_GRAPHICSPECIAL_OFF_CHAR_BASE_VETOR_STRIKETHOUGHT,
                                                        ReferenceFileFunc.GRAPHICLOGTABLE_GRAPHICSPECIAL_OFF_CHAR_BASE_VETOR_UNDERLINE,
                                                        ReferenceFileFunc.GRAPHICLOGTABLE_GRAPHICSPECIAL_OFF_CHAR_BASE_VETOR_MARGIN,
                                                        ReferenceFileFunc.GRAPHICLOGTABLE_GRAPHICSPECIAL_OFF_CHAR_BASE_BITMAP_DATATYPE,
                                                        ReferenceFileFunc.GRAPHICLOGTABLE_GRAPHICSPECIAL_OFF_CHAR_BASE_BITMAP_FONTNAME,
                                                        ReferenceFileFunc.GRAPHICLOGTABLE_GRAPHICSPECIAL_OFF_CHAR_BASE_BITMAP_FONTSIZEX,
                                                        ReferenceFileFunc.GRAPHICLOGTABLE_GRAPHICSPECIAL_OFF_CHAR_BASE_BITMAP_FONTSIZEY,
                                                        ReferenceFileFunc.GRAPHICLOGTABLE_GRAPHICSPECIAL_OFF_CHAR_BASE_BITMAP_FONTFORECOLOR,
                                                        ReferenceFileFunc.GRAPHICLOGTABLE_GRAPHICSPECIAL_OFF_CHAR_BASE_BITMAP_FONTBACKCOLOR,
                                                        ReferenceFileFunc.GRAPHICLOGTABLE_GRAPHICSPECIAL_OFF_CHAR_BASE_BITMAP_HORI,
                                                        ReferenceFileFunc.GRAPHICLOGTABLE_GRAPHICSPECIAL_OFF_CHAR_BASE_BITMAP_VERTI,
                                                        ReferenceFileFunc.GRAPHICLOGTABLE_GRAPHICSPECIAL_OFF_CHAR_BASE_BITMAP_SAMLLFONTSIZE,
                                                        ReferenceFileFunc.GRAPHICLOGTABLE_GRAPHICSPECIAL_OFF_CHAR_BASE_BITMAP_LARGEFONTSIZE,
                                                        ReferenceFileFunc.GRAPHICLOGTABLE_GRAPHICSPECIAL_OFF_CHAR_BASE_BITMAP_MARGIN,
                                                        ReferenceFileFunc.GRAPHICLOGTABLE_GRAPHICSPECIAL_OFF_CHAR_BASE_BLINK_GROUPBOX,
                                                        ReferenceFileFunc.GRAPHICLOGTABLE_GRAPHICSPECIAL_OFF_CHAR_BASE_BLINK_USEED,
                                                        ReferenceFileFunc.GRAPHICLOGTABLE_GRAPHICSPECIAL_OFF_CHAR_BASE_BLINK_SPEED);
                    }

                    // Outline defaults for the logging table are added only to an empty list.
                    if (DrawData.GraphicLayer.OutLine.Count == 0)
                    {
                        // Creates two default LineSetting entries for the logging-table outline.
                        DrawData.GraphicLayer.OutLine = new HwCommList<LineSetting> //테두리
                    {
                        new LineSetting(),
                            new LineSetting()
                    };
                        // Outline 0 is set from the ON-named logging-table frame keys.
                        PropertySetFunc.Init_LineSetting(Pdata, DrawData.GraphicLayer.OutLine[0], DrawDataRefs,
                                                      ReferenceFileFunc.GRAPHICLOGTABLE_GRAPHICSPECIAL_ON_BACK_FREAME_USELINE,
                                                      ReferenceFileFunc.GRAPHICLOGTABLE_GRAPHICSPECIAL_ON_BACK_FREAME_COLOR,
                                                      ReferenceFileFunc.GRAPHICLOGTABLE_GRAPHICSPECIAL_ON_BACK_FREAME_THICKNESS,
                                                      ReferenceFileFunc.GRAPHICLOGTABLE_GRAPHICSPECIAL_ON_BACK_FREAME_DASH,
                                                      ReferenceFileFunc.GRAPHICLOGTABLE_GRAPHICSPECIAL_ON_BACK_FREAME_LINESTYLE,
                                                      ReferenceFileFunc.GRAPHICLOGTABLE_GRAPHICSPECIAL_ON_BACK_FREAME_BLINK_GROUPBOX,
                                                      ReferenceFileFunc.GRAPHICLOGTABLE_GRAPHICSPECIAL_ON_BACK_FREAME_BLINK_USEED,
                                                      ReferenceFileFunc.GRAPHICLOGTABLE_GRAPHICSPECIAL_ON_BACK_FREAME_BLINK_SPEED);

                        // Outline 1 is set from the OFF-named logging-table frame keys.
                        PropertySetFunc.Init_LineSetting(Pdata, DrawData.GraphicLayer.OutLine[1], DrawDataRefs,
                                                              ReferenceFileFunc.GRAPHICLOGTABLE_GRAPHICSPECIAL_OFF_BACK_FREAME_USELINE,
                                                              ReferenceFileFunc.GRAPHICLOGTABLE_GRAPHICSPECIAL_OFF_BACK_FREAME_COLOR,
                                                              ReferenceFileFunc.GRAPHICLOGTABLE_GRAPHICSPECIAL_OFF_BACK_FREAME_THICKNESS,
                                                              ReferenceFileFunc.GRAPHICLOGTABLE_GRAPHICSPECIAL_OFF_BACK_FREAME_DASH,
                                                              ReferenceFileFunc.GRAPHICLOGTABLE_GRAPHICSPECIAL_OFF_BACK_FREAME_LINESTYLE,
                                                              ReferenceFileFunc.GRAPHICLOGTABLE_GRAPHICSPECIAL_OFF_BACK_FREAME_BLINK_GROUPBOX,
                                                              ReferenceFileFunc.GRAPHICLOGTABLE_GRAPHICSPECIAL_OFF_BACK_FREAME_BLINK_USEED,
                                                              ReferenceFileFunc.GRAPHICLOGTABLE_GRAPHICSPECIAL_OFF_BACK_FREAME_BLINK_SPEED);
                    }
                    // Ends the logging-table branch.
                    break;

                // The enum member is LogginTrend, while its keys use the GRAPHICLOGGINGTREND
                // prefix. This case also names its base-shape fill keys differently from the other
                // cases.
                case SpButtonLargeType.LogginTrend:
                    // As elsewhere, only an empty background list is filled; existing trend
                    // backgrounds are preserved.
                    if (DrawData.GraphicLayer.Background.Count == 0)
                    {
                        // Replaces the empty trend background list with two default fill entries.
                        DrawData.GraphicLayer.Background = new HwCommList<FillSetting>
                    {
                        new FillSetting(),
                        new FillSetting()
                    };

                        // In this family the three base-shape keys are named ON_BACK_BASESHAPE…
                        // without the _FILL_ segment the other families use, so a key list copied
                        // from another case must be adjusted here. They still sit in the same
                        // positions of the thirty-key call.
                        PropertySetFunc.Init_FillSetting(Pdata, DrawData.GraphicLayer.Background[0], DrawDataRefs,
                                                         ReferenceFileFunc.GRAPHICLOGGINGTREND_GRAPHICSPECIAL_ON_BACK_FILL_GROUPBOX,
                                                         ReferenceFileFunc.GRAPHICLOGGINGTREND_GRAPHICSPECIAL_ON_BACK_FILL_TYPE,
                                                         ReferenceFileFunc.GRAPHICLOGGINGTREND_GRAPHICSPECIAL_ON_BACK_FILL_SOLIDFILL,
                                                         ReferenceFileFunc.GRAPHICLOGGINGTREND_GRAPHICSPECIAL_ON_BACK_FILL_GRADIENT,
                                                         ReferenceFileFunc.GRAPHICLOGGINGTREND_GRAPHICSPECIAL_ON_BACK_FILL_PATTERN,
                                                         ReferenceFileFunc.GRAPHICLOGGINGTREND_GRAPHICSPECIAL_ON_BACK_FILL_PATTERNFORECOLOR,
                                                         ReferenceFileFunc.GRAPHICLOGGINGTREND_GRAPHICSPECIAL_ON_BACK_FILL_PATTERNBACKCOLOR,
                                                         ReferenceFileFunc.GRAPHICLOGGINGTREND_GRAPHICSPECIAL_ON_BACK_FILL_DEFAULTLIBRARY,
                                                         ReferenceFileFunc.GRAPHICLOGGINGTREND_GRAPHICSPECIAL_ON_BACK_FILL_IMAGEIMAGESTRECH,
                                                         ReferenceFileFunc.GRAPHICLOGGINGTREND_GRAPHICSPECIAL_ON_BACK_FILL_VECTORIMAGESTRECH,
                                                         ReferenceFileFunc.GRAPHICLOGGINGTREND_GRAPHICSPECIAL_ON_BACK_FILL_DEFAULTLIBESTRECH,
                                                         ReferenceFileFunc.GRAPHICLOGGINGTREND_GRAPHICSPECIAL_ON_BACK_FILL_PROJECTFIND,
                                                         ReferenceFileFunc.GRAPHICLOGGINGTREND_GRAPHICSPECIAL_ON_BACK_FILL_FIND,
                                                         ReferenceFileFunc.GRAPHICLOGGINGTREND_GRAPHICSPECIAL_ON_BACK_FILL_VECTOR_PROJECTFIND,
                                                         ReferenceFileFunc.GRAPHICLOGGINGTREND_GRAPHICSPECIAL_ON_BACK_FILL_VECTOR_FIND,
                                                         ReferenceFileFunc.GRAPHICLOGGINGTREND_GRAPHICSPECIAL_ON_BACK_FILL_GIF_PROJECTFIND,
                                                         ReferenceFileFunc.GRAPHICLOGGINGTREND_GRAPHICSPECIAL_ON_BACK_FILL_GIF_FIND,
                                                         ReferenceFileFunc.GRAPHICLOGGINGTREND_GRAPHICSPECIAL_ON_BACK_FILL_GIF_EDIT,
                                                         ReferenceFileFunc.GRAPHICLOGGINGTREND_GRAPHICSPECIAL_ON_BACK_FILL_DEFALUTLIB,
                                                         ReferenceFileFunc.GRAPHICLOGGINGTREND_GRAPHICSPECIAL_ON_BACK_FILL_PART_PROJECTFIND,
                                                         ReferenceFileFunc.GRAPHICLOGGINGTREND_GRAPHICSPECIAL_ON_BACK_FILL_PART_FIND,
                                                         ReferenceFileFunc.GRAPHICLOGGINGTREND_GRAPHICSPECIAL_ON_BACK_BASESHAPEFRAMECOLOR,
                                                         ReferenceFileFunc.GRAPHICLOGGINGTREND_GRAPHICSPECIAL_ON_BACK_BASESHAPEFLATECOLOR,
                                                         ReferenceFileFunc.GRAPHICLOGGINGTREND_GRAPHICSPECIAL_ON_BACK_BASESHAPETYPE,
                                                         ReferenceFileFunc.GRAPHICLOGGINGTREND_GRAPHICSPECIAL_ON_BACK_FILL_MASK_GROUPBOX,
                                                         ReferenceFileFunc.GRAPHICLOGGINGTREND_GRAPHICSPECIAL_ON_BACK_FILL_MASK_TYPE,
                                                         ReferenceFileFunc.GRAPHICLOGGINGTREND_GRAPHICSPECIAL_ON_BACK_FILL_MASK_PATTERN,
                                                         ReferenceFileFunc.GRAPHICLOGGINGTREND_GRAPHICSPECIAL_ON_BACK_FILL_BLINK_GROUPBOX,
                                                         ReferenceFileFunc.GRAPHICLOGGINGTREND_GRAPHICSPECIAL_ON_BACK_FILL_BLINK_USEED,
                                                         ReferenceFileFunc.GRAPHICLOGGINGTREND_GRAPHICSPECIAL_ON_BACK_FILL_BLINK_SPEED);

                        // The OFF-named trend fill keys follow the same pattern, including
                        // OFF_BACK_BASESHAPE… without _FILL_, and configure entry 1.
                        PropertySetFunc.Init_FillSetting(Pdata, DrawData.GraphicLayer.Background[1], DrawDataRefs,
                                                      ReferenceFileFunc.GRAPHICLOGGINGTREND_GRAPHICSPECIAL_OFF_BACK_FILL_GROUPBOX,
                                                      ReferenceFileFunc.GRAPHICLOGGINGTREND_GRAPHICSPECIAL_OFF_BACK_FILL_TYPE,
                                                      ReferenceFileFunc.GRAPHICLOGGINGTREND_GRAPHICSPECIAL_OFF_BACK_FILL_SOLIDFILL,
                                                      ReferenceFileFunc.GRAPHICLOGGINGTREND_GRAPHICSPECIAL_OFF_BACK_FILL_GRADIENT,
                                                      ReferenceFileFunc.GRAPHICLOGGINGTREND_GRAPHICSPECIAL_OFF_BACK_FILL_PATTERN,
                                                      ReferenceFileFunc.GRAPHICLOGGINGTREND_GRAPHICSPECIAL_OFF_BACK_FILL_PATTERNFORECOLOR,
                                                      ReferenceFileFunc.GRAPHICLOGGINGTREND_GRAPHICSPECIAL_OFF_BACK_FILL_PATTERNBACKCOLOR,
                                                      ReferenceFileFunc.GRAPHICLOGGINGTREND_GRAPHICSPECIAL_OFF_BACK_FILL_DEFAULTLIBRARY,
                                                      ReferenceFileFunc.GRAPHICLOGGINGTREND_GRAPHICSPECIAL_OFF_BACK_FILL_IMAGEIMAGESTRECH,
                                                      ReferenceFileFunc.GRAPHICLOGGINGTREND_GRAPHICSPECIAL_OFF_BACK_FILL_VECTORIMAGESTRECH,
                                                      ReferenceFileFunc.GRAPHICLOGGINGTREND_GRAPHICSPECIAL_OFF_BACK_FILL_DEFAULTLIBESTRECH,
                                                      ReferenceFileFunc.GRAPHICLOGGINGTREND_GRAPHICSPECIAL_OFF_BACK_FILL_PROJECTFIND,
                                                      ReferenceFileFunc.GRAPHICLOGGINGTREND_GRAPHICSPECIAL_OFF_BACK_FILL_FIND,
                                                      ReferenceFileFunc.GRAPHICLOGGINGTREND_GRAPHICSPECIAL_OFF_BACK_FILL_VECTOR_PROJECTFIND,
                                                      ReferenceFileFunc.GRAPHICLOGGINGTREND_GRAPHICSPECIAL_OFF_BACK_FILL_VECTOR_FIND,
                                                      ReferenceFileFunc.GRAPHICLOGGINGTREND_GRAPHICSPECIAL_OFF_BACK_FILL_GIF_PROJECTFIND,
                                                      ReferenceFileFunc.GRAPHICLOGGINGTREND_GRAPHICSPECIAL_OFF_BACK_FILL_GIF_FIND,
                                                      ReferenceFileFunc.GRAPHICLOGGINGTREND_GRAPHICSPECIAL_OFF_BACK_FILL_GIF_EDIT,
                                                      ReferenceFileFunc.GRAPHICLOGGINGTREND_GRAPHICSPECIAL_OFF_BACK_FILL_DEFALUTLIB,
                                                      ReferenceFileFunc.GRAPHICLOGGINGTREND_GRAPHICSPECIAL_OFF_BACK_FILL_PART_PROJECTFIND,
                                                      ReferenceFileFunc.GRAPHICLOGGINGTREND_GRAPHICSPECIAL_OFF_BACK_FILL_PART_FIND,
                                                      ReferenceFileFunc.GRAPHICLOGGINGTREND_GRAPHICSPECIAL_OFF_BACK_BASESHAPEFRAMECOLOR,
                                                      ReferenceFileFunc.GRAPHICLOGGINGTREND_GRAPHICSPECIAL_OFF_BACK_BASESHAPEFLATECOLOR,
                                                      ReferenceFileFunc.GRAPHICLOGGINGTREND_GRAPHICSPECIAL_OFF_BACK_BASESHAPETYPE,
                                                      ReferenceFileFunc.GRAPHICLOGGINGTREND_GRAPHICSPECIAL_OFF_BACK_FILL_MASK_GROUPBOX,
                                                      ReferenceFileFunc.GRAPHICLOGGINGTREND_GRAPHICSPECIAL_OFF_BACK_FILL_MASK_TYPE,
                                                      ReferenceFileFunc.GRAPHICLOGGINGTREND_GRAPHICSPECIAL_OFF_BACK_FILL_MASK_PATTERN,
                                                      ReferenceFileFunc.GRAPHICLOGGINGTREND_GRAPHICSPECIAL_OFF_BACK_FILL_BLINK_GROUPBOX,
                                                      ReferenceFileFunc.GRAPHICLOGGINGTREND_GRAPHICSPECIAL_OFF_BACK_FILL_BLINK_USEED,
                                                      ReferenceFileFunc.GRAPHICLOGGINGTREND_GRAPHICSPECIAL_OFF_BACK_FILL_BLINK_SPEED);
                    }

                    // Trend text defaults are added only when the list is empty.
                    if (DrawData.GraphicLayer.Char.Count == 0)
                    {
                        // Two core-built CharSetting objects form the starting trend text list.
                        DrawData.GraphicLayer.Char = new HwCommList<CharSetting>
                    {
                        PropertySetFunc.CoreCharSettingFontType(Pdata,false,ModelFontKinds.ALL),
                        PropertySetFunc.CoreCharSettingFontType(Pdata,false,ModelFontKinds.ALL)
                    };

                        // Slot 0 receives the ON-named trend text keys; the text keys do use the
                        // usual CHAR_BASE naming, unlike the trend base-shape fill keys.
                        PropertySetFunc.Init_CharSetting(Pdata, DrawData.GraphicLayer.Char[0], DrawDataRefs,
                                                     ReferenceFileFunc.GRAPHICLOGGINGTREND_GRAPHICSPECIAL_ON_CHAR_BASE_USEED,
                                                     ReferenceFileFunc.GRAPHICLOGGINGTREND_GRAPHICSPECIAL_ON_CHAR_BASE_FONTTYPE,
                                                     ReferenceFileFunc.GRAPHICLOGGINGTREND_GRAPHICSPECIAL_ON_CHAR_BASE_VETOR_DATATYPE,
                                                     ReferenceFileFunc.GRAPHICLOGGINGTREND_GRAPHICSPECIAL_ON_CHAR_BASE_VETOR_FONTNAME,
                                                     ReferenceFileFunc.GRAPHICLOGGINGTREND_GRAPHICSPECIAL_ON_CHAR_BASE_VETOR_FONTSIZE,
                                                     ReferenceFileFunc.GRAPHICLOGGINGTREND_GRAPHICSPECIAL_ON_CHAR_BASE_VETOR_FONTHSTRECH,
                                                     ReferenceFileFunc.GRAPHICLOGGINGTREND_GRAPHICSPECIAL_ON_CHAR_BASE_VETOR_FONTFORECOLOR,
                                                     ReferenceFileFunc.GRAPHICLOGGINGTREND_GRAPHICSPECIAL_ON_CHAR_BASE_VETOR_FONTBACKCOLOR,
                                                     ReferenceFileFunc.GRAPHICLOGGINGTREND_GRAPHICSPECIAL_ON_CHAR_BASE_VETOR_HORI,
                                                     ReferenceFileFunc.GRAPHICLOGGINGTREND_GRAPHICSPECIAL_ON_CHAR_BASE_VETOR_VERTI,
                                                     ReferenceFileFunc.GRAPHICLOGGINGTREND_GRAPHICSPECIAL_ON_CHAR_BASE_VETOR_BOLD,
                                                     ReferenceFileFunc.GRAPHICLOGGINGTREND_GRAPHICSPECIAL_ON_CHAR_BASE_VETOR_FONTITALIC,
                                                     ReferenceFileFunc.GRAPHICLOGGINGTREND_GRAPHICSPECIAL_ON_CHAR_BASE_VETOR_STRIKETHOUGHT,
                                                     ReferenceFileFunc.GRAPHICLOGGINGTREND_GRAPHICSPECIAL_ON_CHAR_BASE_VETOR_UNDERLINE,
                                                     ReferenceFileFunc.GRAPHICLOGGINGTREND_GRAPHICSPECIAL_ON_CHAR_BASE_VETOR_MARGIN,
                                                     ReferenceFileFunc.GRAPHICLOGGINGTREND_GRAPHICSPECIAL_ON_CHAR_BASE_BITMAP_DATATYPE,
                                                     ReferenceFileFunc.GRAPHICLOGGINGTREND_GRAPHICSPECIAL_ON_CHAR_BASE_BITMAP_FONTNAME,
                                                     ReferenceFileFunc.GRAPHICLOGGINGTREND_GRAPHICSPECIAL_ON_CHAR_BASE_BITMAP_FONTSIZEX,
                                                     ReferenceFileFunc.GRAPHICLOGGINGTREND_GRAPHICSPECIAL_ON_CHAR_BASE_BITMAP_FONTSIZEY,
                                                     ReferenceFileFunc.GRAPHICLOGGINGTREND_GRAPHICSPECIAL_ON_CHAR_BASE_BITMAP_FONTFORECOLOR,
                                                     ReferenceFileFunc.GRAPHICLOGGINGTREND_GRAPHICSPECIAL_ON_CHAR_BASE_BITMAP_FONTBACKCOLOR,
                                                     ReferenceFileFunc.GRAPHICLOGGINGTREND_GRAPHICSPECIAL_ON_CHAR_BASE_BITMAP_HORI,
                                                     ReferenceFileFunc.GRAPHICLOGGINGTREND_GRAPHICSPECIAL_ON_CHAR_BASE_BITMAP_VERTI,
                                                     ReferenceFileFunc.GRAPHICLOGGINGTREND_GRAPHICSPECIAL_ON_CHAR_BASE_BITMAP_SAMLLFONTSIZE,
                                                     ReferenceFileFunc.GRAPHICLOGGINGTREND_GRAPHICSPECIAL_ON_CHAR_BASE_BITMAP_LARGEFONTSIZE,
                                                     ReferenceFileFunc.GRAPHICLOGGINGTREND_GRAPHICSPECIAL_ON_CHAR_BASE_BITMAP_MARGIN,
                                                     ReferenceFileFunc.GRAPHICLOGGINGTREND_GRAPHICSPECIAL_ON_CHAR_BASE_BLINK_GROUPBOX,
                                                     ReferenceFileFunc.GRAPHICLOGGINGTREND_GRAPHICSPECIAL_ON_CHAR_BASE_BLINK_USEED,
                                                     ReferenceFileFunc.GRAPHICLOGGINGTREND_GRAPHICSPECIAL_ON_CHAR_BASE_BLINK_SPEED);

                        // Slot 1 receives the OFF-named trend text keys in the standard
                        // twenty-nine-key order.
                        PropertySetFunc.Init_CharSetting(Pdata, DrawData.GraphicLayer.Char[1], DrawDataRefs,
                                                        ReferenceFileFunc.GRAPHICLOGGINGTREND_GRAPHICSPECIAL_OFF_CHAR_BASE_USEED,
                                                        ReferenceFileFunc.GRAPHICLOGGINGTREND_GRAPHICSPECIAL_OFF_CHAR_BASE_FONTTYPE,
                                                        ReferenceFileFunc.GRAPHICLOGGINGTREND_GRAPHICSPECIAL_OFF_CHAR_BASE_VETOR_DATATYPE,
                                                        ReferenceFileFunc.GRAPHICLOGGINGTREND_GRAPHICSPECIAL_OFF_CHAR_BASE_VETOR_FONTNAME,
                                                        ReferenceFileFunc.GRAPHICLOGGINGTREND_GRAPHICSPECIAL_OFF_CHAR_BASE_VETOR_FONTSIZE,
                                                        ReferenceFileFunc.GRAPHICLOGGINGTREND_GRAPHICSPECIAL_OFF_CHAR_BASE_VETOR_FONTHSTRECH,
                                                        ReferenceFileFunc.GRAPHICLOGGINGTREND_GRAPHICSPECIAL_OFF_CHAR_BASE_VETOR_FONTFORECOLOR,
                                                        ReferenceFileFunc.GRAPHICLOGGINGTREND_GRAPHICSPECIAL_OFF_CHAR_BASE_VETOR_FONTBACKCOLOR,
                                                        ReferenceFileFunc.GRAPHICLOGGINGTREND_GRAPHICSPECIAL_OFF_CHAR_BASE_VETOR_HORI,
                                                        ReferenceFileFunc.GRAPHICLOGGINGTREND_GRAPHICSPECIAL_OFF_CHAR_BASE_VETOR_VERTI,
                                                        ReferenceFileFunc.GRAPHICLOGGINGTREND_GRAPHICSPECIAL_OFF_CHAR_BASE_VETOR_BOLD,
                                                        ReferenceFileFunc.GRAPHICLOGGINGTREND_GRAPHICSPECIAL_OFF_CHAR_BASE_VETOR_FONTITALIC,
                                                        ReferenceFileFunc.GRAPHICLOGGINGTREND_GRAPHICSPECIAL_OFF_CHAR_BASE_VETOR_STRIKETHOUGHT,
                                                        ReferenceFileFunc.GRAPHICLOGGINGTREND_GRAPHICSPECIAL_OFF_CHAR_BASE_VETOR_UNDERLINE,
                                                        ReferenceFileFunc.GRAPHICLOGGINGTREND_GRAPHICSPECIAL_OFF_CHAR_BASE_VETOR_MARGIN,
                                                        ReferenceFileFunc.GRAPHICLOGGINGTREND_GRAPHICSPECIAL_OFF_CHAR_BASE_BITMAP_DATATYPE,
                                                        ReferenceFileFunc.GRAPHICLOGGINGTREND_GRAPHICSPECIAL_OFF_CHAR_BASE_BITMAP_FONTNAME,
                                                        ReferenceFileFunc.GRAPHICLOGGINGTREND_GRAPHICSPECIAL_OFF_CHAR_BASE_BITMAP_FONTSIZEX,
                                                        ReferenceFileFunc.GRAPHICLOGGINGTREND_GRAPHICSPECIAL_OFF_CHAR_BASE_BITMAP_FONTSIZEY,
                                                        ReferenceFileFunc.GRAPHICLOGGINGTREND_GRAPHICSPECIAL_OFF_CHAR_BASE_BITMAP_FONTFORECOLOR,
                                                        ReferenceFileFunc.GRAPHICLOGGINGTREND_GRAPHICSPECIAL_OFF_CHAR_BASE_BITMAP_FONTBACKCOLOR,
                                                        ReferenceFileFunc.GRAPHICLOGGINGTREND_GRAPHICSPECIAL_OFF_CHAR_BASE_BITMAP_HORI,
                                                        ReferenceFileFunc.GRAPHICLOGGINGTREND_GRAPHICSPECIAL_OFF_CHAR_BASE_BITMAP_VERTI,
                                                        ReferenceFileFunc.GRAPHICLOGGINGTREND_GRAPHICSPECIAL_OFF_CHAR_BASE_BITMAP_SAMLLFONTSIZE,
                                                        ReferenceFileFunc.GRAPHICLOGGINGTREND_GRAPHICSPECIAL_OFF_CHAR_BASE_BITMAP_LARGEFONTSIZE,
                                                        ReferenceFileFunc.GRAPHICLOGGINGTREND_GRAPHICSPECIAL_OFF_CHAR_BASE_BITMAP_MARGIN,
                                                        ReferenceFileFunc.GRAPHICLOGGINGTREND_GRAPHICSPECIAL_OFF_CHAR_BASE_BLINK_GROUPBOX,
                                                        ReferenceFileFunc.GRAPHICLOGGINGTREND_GRAPHICSPECIAL_OFF_CHAR_BASE_BLINK_USEED,
                                                        ReferenceFileFunc.GRAPHICLOGGINGTREND_GRAPHICSPECIAL_OFF_CHAR_BASE_BLINK_SPEED);
                    }

                    // Trend outlines follow the same empty-only rule as the other two lists.
                    if (DrawData.GraphicLayer.OutLine.Count == 0)
                    {
                        // Creates the two outline entries for the trend type.
                        DrawData.GraphicLayer.OutLine = new HwCommList<LineSetting> //테두리
                    {
                        new LineSetting(),
                            new LineSetting()
                    };
                        // Outline 0 takes the ON-named trend frame keys.
                        PropertySetFunc.Init_LineSetting(Pdata, DrawData.GraphicLayer.OutLine[0], DrawDataRefs,
                                                      ReferenceFileFunc.GRAPHICLOGGINGTREND_GRAPHICSPECIAL_ON_BACK_FREAME_USELINE,
                                                      ReferenceFileFunc.GRAPHICLOGGINGTREND_GRAPHICSPECIAL_ON_BACK_FREAME_COLOR,
                                                      ReferenceFileFunc.GRAPHICLOGGINGTREND_GRAPHICSPECIAL_ON_BACK_FREAME_THICKNESS,
                                                      ReferenceFileFunc.GRAPHICLOGGINGTREND_GRAPHICSPECIAL_ON_BACK_FREAME_DASH,
                                                      ReferenceFileFunc.GRAPHICLOGGINGTREND_GRAPHICSPECIAL_ON_BACK_FREAME_LINESTYLE,
                                                      ReferenceFileFunc.GRAPHICLOGGINGTREND_GRAPHICSPECIAL_ON_BACK_FREAME_BLINK_GROUPBOX,
                                                      ReferenceFileFunc.GRAPHICLOGGINGTREND_GRAPHICSPECIAL_ON_BACK_FREAME_BLINK_USEED,
                                                      ReferenceFileFunc.GRAPHICLOGGINGTREND_GRAPHICSPECIAL_ON_BACK_FREAME_BLINK_SPEED);

                        // Outline 1 takes the OFF-named trend frame keys, completing the trend
                        // defaults.
                        PropertySetFunc.Init_LineSetting(Pdata, DrawData.GraphicLayer.OutLine[1], DrawDataRefs,
                                                              ReferenceFileFunc.GRAPHICLOGGINGTREND_GRAPHICSPECIAL_OFF_BACK_FREAME_USELINE,
                                                              ReferenceFileFunc.GRAPHICLOGGINGTREND_GRAPHICSPECIAL_OFF_BACK_FREAME_COLOR,
                                                              ReferenceFileFunc.GRAPHICLOGGINGTREND_GRAPHICSPECIAL_OFF_BACK_FREAME_THICKNESS,
                                                              ReferenceFileFunc.GRAPHICLOGGINGTREND_GRAPHICSPECIAL_OFF_BACK_FREAME_DASH,
                                                              ReferenceFileFunc.GRAPHICLOGGINGTREND_GRAPHICSPECIAL_OFF_BACK_FREAME_LINESTYLE,
                                                              ReferenceFileFunc.GRAPHICLOGGINGTREND_GRAPHICSPECIAL_OFF_BACK_FREAME_BLINK_GROUPBOX,
                                                              ReferenceFileFunc.GRAPHICLOGGINGTREND_GRAPHICSPECIAL_OFF_BACK_FREAME_BLINK_USEED,
                                                              ReferenceFileFunc.GRAPHICLOGGINGTREND_GRAPHICSPECIAL_OFF_BACK_FREAME_BLINK_SPEED);
                    }

                    // Leaves the trend branch.
                    break;

                // System logging table uses the GRAPHICSYSTEMLOGGINGTABLE key family, kept
                // separate from the plain logging-table family so that the two can have different
                // defaults.
                case SpButtonLargeType.SystemLoggingTable:
                    // Background defaults for this type are written only when the list has no
                    // entries.
                    if (DrawData.GraphicLayer.Background.Count == 0)
                    {
                        // Builds the two default fill entries for the system logging table.
                        DrawData.GraphicLayer.Background = new HwCommList<FillSetting>
                    {
                        new FillSetting(),
                        new FillSetting()
                    };

                        // Entry 0 is configured from the ON-named system-logging-table fill keys,
                        // with the base-shape keys keeping the _FILL_ segment.
                        PropertySetFunc.Init_FillSetting(Pdata, DrawData.GraphicLayer.Background[0], DrawDataRefs,
                                                         ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_GRAPHICSPECIAL_ON_BACK_FILL_GROUPBOX,
                                                         ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_GRAPHICSPECIAL_ON_BACK_FILL_TYPE,
                                                         ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_GRAPHICSPECIAL_ON_BACK_FILL_SOLIDFILL,
                                                         ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_GRAPHICSPECIAL_ON_BACK_FILL_GRADIENT,
                                                         ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_GRAPHICSPECIAL_ON_BACK_FILL_PATTERN,
                                                         ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_GRAPHICSPECIAL_ON_BACK_FILL_PATTERNFORECOLOR,
                                                         ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_GRAPHICSPECIAL_ON_BACK_FILL_PATTERNBACKCOLOR,
                                                         ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_GRAPHICSPECIAL_ON_BACK_FILL_DEFAULTLIBRARY,
                                                         ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_GRAPHICSPECIAL_ON_BACK_FILL_IMAGEIMAGESTRECH,
                                                         ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_GRAPHICSPECIAL_ON_BACK_FILL_VECTORIMAGESTRECH,
                                                         ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_GRAPHICSPECIAL_ON_BACK_FILL_DEFAULTLIBESTRECH,
                                                         ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_GRAPHICSPECIAL_ON_BACK_FILL_PROJECTFIND,
                                                         ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_GRAPHICSPECIAL_ON_BACK_FILL_FIND,
                                                         ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_GRAPHICSPECIAL_ON_BACK_FILL_VECTOR_PROJECTFIND,
                                                         ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_GRAPHICSPECIAL_ON_BACK_FILL_VECTOR_FIND,
                                                         ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_GRAPHICSPECIAL_ON_BACK_FILL_GIF_PROJECTFIND,
                                                         ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_GRAPHICSPECIAL_ON_BACK_FILL_GIF_FIND,
                                                         ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_GRAPHICSPECIAL_ON_BACK_FILL_GIF_EDIT,
                                                         ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_GRAPHICSPECIAL_ON_BACK_FILL_DEFALUTLIB,
                                                         ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_GRAPHICSPECIAL_ON_BACK_FILL_PART_PROJECTFIND,
                                                         ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_GRAPHICSPECIAL_ON_BACK_FILL_PART_FIND,
                                                         ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_GRAPHICSPECIAL_ON_BACK_FILL_BASESHAPEFRAMECOLOR,
                                                         ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_GRAPHICSPECIAL_ON_BACK_FILL_BASESHAPEFLATECOLOR,
                                                         ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_GRAPHICSPECIAL_ON_BACK_FILL_BASESHAPETYPE,
                                                         ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_GRAPHICSPECIAL_ON_BACK_FILL_MASK_GROUPBOX,
                                                         ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_GRAPHICSPECIAL_ON_BACK_FILL_MASK_TYPE,
                                                         ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_GRAPHICSPECIAL_ON_BACK_FILL_MASK_PATTERN,
                                                         ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_GRAPHICSPECIAL_ON_BACK_FILL_BLINK_GROUPBOX,
                                                         ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_GRAPHICSPECIAL_ON_BACK_FILL_BLINK_USEED,
                                                         ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_GRAPHICSPECIAL_ON_BACK_FILL_BLINK_SPEED);

                        // Entry 1 is configured from the OFF-named system-logging-table fill keys.
                        PropertySetFunc.Init_FillSetting(Pdata, DrawData.GraphicLayer.Background[1], DrawDataRefs,
                                                      ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_GRAPHICSPECIAL_OFF_BACK_FILL_GROUPBOX,
                                                      ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_GRAPHICSPECIAL_OFF_BACK_FILL_TYPE,
                                                      ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_GRAPHICSPECIAL_OFF_BACK_FILL_SOLIDFILL,
                                                      ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_GRAPHICSPECIAL_OFF_BACK_FILL_GRADIENT,
                                                      ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_GRAPHICSPECIAL_OFF_BACK_FILL_PATTERN,
                                                      ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_GRAPHICSPECIAL_OFF_BACK_FILL_PATTERNFORECOLOR,
                                                      ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_GRAPHICSPECIAL_OFF_BACK_FILL_PATTERNBACKCOLOR,
                                                      ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_GRAPHICSPECIAL_OFF_BACK_FILL_DEFAULTLIBRARY,
                                                      ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_GRAPHICSPECIAL_OFF_BACK_FILL_IMAGEIMAGESTRECH,
                                                      ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_GRAPHICSPECIAL_OFF_BACK_FILL_VECTORIMAGESTRECH,
                                                      ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_GRAPHICSPECIAL_OFF_BACK_FILL_DEFAULTLIBESTRECH,
                                                      ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_GRAPHICSPECIAL_OFF_BACK_FILL_PROJECTFIND,
                                                      ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_GRAPHICSPECIAL_OFF_BACK_FILL_FIND,
                                                      ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_GRAPHICSPECIAL_OFF_BACK_FILL_VECTOR_PROJECTFIND,
                                                      ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_GRAPHICSPECIAL_OFF_BACK_FILL_VECTOR_FIND,
                                                      ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_GRAPHICSPECIAL_OFF_BACK_FILL_GIF_PROJECTFIND,
                                                      ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_GRAPHICSPECIAL_OFF_BACK_FILL_GIF_FIND,
                                                      ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_GRAPHICSPECIAL_OFF_BACK_FILL_GIF_EDIT,
                                                      ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_GRAPHICSPECIAL_OFF_BACK_FILL_DEFALUTLIB,
                                                      ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_GRAPHICSPECIAL_OFF_BACK_FILL_PART_PROJECTFIND,
                                                      ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_GRAPHICSPECIAL_OFF_BACK_FILL_PART_FIND,
                                                      ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_GRAPHICSPECIAL_OFF_BACK_FILL_BASESHAPEFRAMECOLOR,
                                                      ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_GRAPHICSPECIAL_OFF_BACK_FILL_BASESHAPEFLATECOLOR,
                                                      ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_GRAPHICSPECIAL_OFF_BACK_FILL_BASESHAPETYPE,
                                                      ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_GRAPHICSPECIAL_OFF_BACK_FILL_MASK_GROUPBOX,
                                                      ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_GRAPHICSPECIAL_OFF_BACK_FILL_MASK_TYPE,
                                                      ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_GRAPHICSPECIAL_OFF_BACK_FILL_MASK_PATTERN,
                                                      ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_GRAPHICSPECIAL_OFF_BACK_FILL_BLINK_GROUPBOX,
                                                      ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_GRAPHICSPECIAL_OFF_BACK_FILL_BLINK_USEED,
                                                      ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_GRAPHICSPECIAL_OFF_BACK_FILL_BLINK_SPEED);
                    }

                    // System-logging-table text defaults apply only to an empty list.
                    if (DrawData.GraphicLayer.Char.Count == 0)
                    {
                        // Both text slots start from the same CoreCharSettingFontType call before
                        // the reference keys refine them.
                        DrawData.GraphicLayer.Char = new HwCommList<CharSetting>
                    {
                        PropertySetFunc.CoreCharSettingFontType(Pdata,false,ModelFontKinds.ALL),
                        PropertySetFunc.CoreCharSettingFontType(Pdata,false,ModelFontKinds.ALL)
                    };

                        // Slot 0 takes the ON-named system-logging-table text keys.
                        PropertySetFunc.Init_CharSetting(Pdata, DrawData.GraphicLayer.Char[0], DrawDataRefs,
                                                     ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_GRAPHICSPECIAL_ON_CHAR_BASE_USEED,
                                                     ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_GRAPHICSPECIAL_ON_CHAR_BASE_FONTTYPE,
                                                     ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_GRAPHICSPECIAL_ON_CHAR_BASE_VETOR_DATATYPE,
                                                     ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_GRAPHICSPECIAL_ON_CHAR_BASE_VETOR_FONTNAME,
                                                     ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_GRAPHICSPECIAL_ON_CHAR_BASE_VETOR_FONTSIZE,
                                                     ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_GRAPHICSPECIAL_ON_CHAR_BASE_VETOR_FONTHSTRECH,
                                                     ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_GRAPHICSPECIAL_ON_CHAR_BASE_VETOR_FONTFORECOLOR,
                                                     ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_GRAPHICSPECIAL_ON_CHAR_BASE_VETOR_FONTBACKCOLOR,
                                                     ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_GRAPHICSPECIAL_ON_CHAR_BASE_VETOR_HORI,
                                                     ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_GRAPHICSPECIAL_ON_CHAR_BASE_VETOR_VERTI,
                                                     ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_GRAPHICSPECIAL_ON_CHAR_BASE_VETOR_BOLD,
                                                     ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_GRAPHICSPECIAL_ON_CHAR_BASE_VETOR_FONTITALIC,
                                                     ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_GRAPHICSPECIAL_ON_CHAR_BASE_VETOR_STRIKETHOUGHT,
                                                     ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_GRAPHICSPECIAL_ON_CHAR_BASE_VETOR_UNDERLINE,
                                                     ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_GRAPHICSPECIAL_ON_CHAR_BASE_VETOR_MARGIN,
                                                     ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_GRAPHICSPECIAL_ON_CHAR_BASE_BITMAP_DATATYPE,
                                                     ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_GRAPHICSPECIAL_ON_CHAR_BASE_BITMAP_FONTNAME,
                                                     ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_GRAPHICSPECIAL_ON_CHAR_BASE_BITMAP_FONTSIZEX,
                                                     ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_GRAPHICSPECIAL_ON_CHAR_BASE_BITMAP_FONTSIZEY,
                                                     ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_GRAPHICSPECIAL_ON_CHAR_BASE_BITMAP_FONTFORECOLOR,
                                                     ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_GRAPHICSPECIAL_ON_CHAR_BASE_BITMAP_FONTBACKCOLOR,
                                                     ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_GRAPHICSPECIAL_ON_CHAR_BASE_BITMAP_HORI,
                                                     ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_GRAPHICSPECIAL_ON_CHAR_BASE_BITMAP_VERTI,
                                                     ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_GRAPHICSPECIAL_ON_CHAR_BASE_BITMAP_SAMLLFONTSIZE,
                                                     ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_GRAPHICSPECIAL_ON_CHAR_BASE_BITMAP_LARGEFONTSIZE,
                                                     ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_GRAPHICSPECIAL_ON_CHAR_BASE_BITMAP_MARGIN,
                                                     ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_GRAPHICSPECIAL_ON_CHAR_BASE_BLINK_GROUPBOX,
                                                     ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_GRAPHICSPECIAL_ON_CHAR_BASE_BLINK_USEED,
                                                     ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_GRAPHICSPECIAL_ON_CHAR_BASE_BLINK_SPEED);

                        // Slot 1 takes the OFF-named system-logging-table text keys.
                        PropertySetFunc.Init_CharSetting(Pdata, DrawData.GraphicLayer.Char[1], DrawDataRefs,
                                                        ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_GRAPHICSPECIAL_OFF_CHAR_BASE_USEED,
                                                        ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_GRAPHICSPECIAL_OFF_CHAR_BASE_FONTTYPE,
                                                        ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_GRAPHICSPECIAL_OFF_CHAR_BASE_VETOR_DATATYPE,
                                                        ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_GRAPHICSPECIAL_OFF_CHAR_BASE_VETOR_FONTNAME,
                                                        ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_GRAPHICSPECIAL_OFF_CHAR_BASE_VETOR_FONTSIZE,
                                                        ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_GRAPHICSPECIAL_OFF_CHAR_BASE_VETOR_FONTHSTRECH,
                                                        ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_GRAPHICSPECIAL_OFF_CHAR_BASE_VETOR_FONTFORECOLOR,
                                                        ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_GRAPHICSPECIAL_OFF_CHAR_BASE_VETOR_FONTBACKCOLOR,
                                                        ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_GRAPHICSPECIAL_OFF_CHAR_BASE_VETOR_HORI,
                                                        ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_GRAPHICSPECIAL_OFF_CHAR_BASE_VETOR_VERTI,
                                                        ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_GRAPHICSPECIAL_OFF_CHAR_BASE_VETOR_BOLD,
                                                        ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_GRAPHICSPECIAL_OFF_CHAR_BASE_VETOR_FONTITALIC,
                                                        ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_GRAPHICSPECIAL_OFF_CHAR_BASE_VETOR_STRIKETHOUGHT,
                                                        ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_GRAPHICSPECIAL_OFF_CHAR_BASE_VETOR_UNDERLINE,
                                                        ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_GRAPHICSPECIAL_OFF_CHAR_BASE_VETOR_MARGIN,
                                                        ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_GRAPHICSPECIAL_OFF_CHAR_BASE_BITMAP_DATATYPE,
                                                        ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_GRAPHICSPECIAL_OFF_CHAR_BASE_BITMAP_FONTNAME,
                                                        ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_GRAPHICSPECIAL_OFF_CHAR_BASE_BITMAP_FONTSIZEX,
                                                        ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_GRAPHICSPECIAL_OFF_CHAR_BASE_BITMAP_FONTSIZEY,
                                                        ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_GRAPHICSPECIAL_OFF_CHAR_BASE_BITMAP_FONTFORECOLOR,
                                                        ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_GRAPHICSPECIAL_OFF_CHAR_BASE_BITMAP_FONTBACKCOLOR,
                                                        ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_GRAPHICSPECIAL_OFF_CHAR_BASE_BITMAP_HORI,
                                                        ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_GRAPHICSPECIAL_OFF_CHAR_BASE_BITMAP_VERTI,
                                                        ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_GRAPHICSPECIAL_OFF_CHAR_BASE_BITMAP_SAMLLFONTSIZE,
                                                        ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_GRAPHICSPECIAL_OFF_CHAR_BASE_BITMAP_LARGEFONTSIZE,
                                                        ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_GRAPHICSPECIAL_OFF_CHAR_BASE_BITMAP_MARGIN,
                                                        ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_GRAPHICSPECIAL_OFF_CHAR_BASE_BLINK_GROUPBOX,
                                                        ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_GRAPHICSPECIAL_OFF_CHAR_BASE_BLINK_USEED,
                                                        ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_GRAPHICSPECIAL_OFF_CHAR_BASE_BLINK_SPEED);
                    }

                    // Outline defaults are added only when no system-logging-table outline exists
                    // yet.
                    if (DrawData.GraphicLayer.OutLine.Count == 0)
                    {
                        // Two default LineSetting entries are created for the system logging
                        // table.
                        DrawData.GraphicLayer.OutLine = new HwCommList<LineSetting> //테두리
                    {
                        new LineSetting(),
                            new LineSetting()
                    };
                        // Outline 0 is set from the ON-named system-logging-table frame keys.
                        PropertySetFunc.Init_LineSetting(Pdata, DrawData.GraphicLayer.OutLine[0], DrawDataRefs,
                                                      ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_GRAPHICSPECIAL_ON_BACK_FREAME_USELINE,
                                                      ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_GRAPHICSPECIAL_ON_BACK_FREAME_COLOR,
                                                      ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_GRAPHICSPECIAL_ON_BACK_FREAME_THICKNESS,
                                                      ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_GRAPHICSPECIAL_ON_BACK_FREAME_DASH,
                                                      ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_GRAPHICSPECIAL_ON_BACK_FREAME_LINESTYLE,
                                                      ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_GRAPHICSPECIAL_ON_BACK_FREAME_BLINK_GROUPBOX,
                                                      ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_GRAPHICSPECIAL_ON_BACK_FREAME_BLINK_USEED,
                                                      ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_GRAPHICSPECIAL_ON_BACK_FREAME_BLINK_SPEED);

                        // Outline 1 is set from the OFF-named system-logging-table frame keys.
                        PropertySetFunc.Init_LineSetting(Pdata, DrawData.GraphicLayer.OutLine[1], DrawDataRefs,
                                                              ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_GRAPHICSPECIAL_OFF_BACK_FREAME_USELINE,
                                                              ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_GRAPHICSPECIAL_OFF_BACK_FREAME_COLOR,
                                                              ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_GRAPHICSPECIAL_OFF_BACK_FREAME_THICKNESS,
                                                              ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_GRAPHICSPECIAL_OFF_BACK_FREAME_DASH,
                                                              ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_GRAPHICSPECIAL_OFF_BACK_FREAME_LINESTYLE,
                                                              ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_GRAPHICSPECIAL_OFF_BACK_FREAME_BLINK_GROUPBOX,
                                                              ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_GRAPHICSPECIAL_OFF_BACK_FREAME_BLINK_USEED,
                                                              ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_GRAPHICSPECIAL_OFF_BACK_FREAME_BLINK_SPEED);
                    }
                    // Ends the system-logging-table branch.
                    break;

                // RecipeEditor is styled with the GRAPHICRECIPELISTEDIT key family, a different
                // name from the RECIPEEDITOR_SUB key used for its ID.
                case SpButtonLargeType.RecipeEditor:
                    // Recipe-editor background defaults are written only into an empty list.
                    if (DrawData.GraphicLayer.Background.Count == 0)
                    {
                        // Creates the two fill entries for the recipe editor.
                        DrawData.GraphicLayer.Background = new HwCommList<FillSetting>
                    {
                        new FillSetting(),
                        new FillSetting()
                    };

                        // Entry 0 takes the ON-named recipe-list-edit fill keys, thirty in the
                        // fixed order.
                        PropertySetFunc.Init_FillSetting(Pdata, DrawData.GraphicLayer.Background[0], DrawDataRefs,
                                                         ReferenceFileFunc.GRAPHICRECIPELISTEDIT_GRAPHICSPECIAL_ON_BACK_FILL_GROUPBOX,
                                                         ReferenceFileFunc.GRAPHICRECIPELISTEDIT_GRAPHICSPECIAL_ON_BACK_FILL_TYPE,
                                                         ReferenceFileFunc.GRAPHICRECIPELISTEDIT_GRAPHICSPECIAL_ON_BACK_FILL_SOLIDFILL,
                                                         ReferenceFileFunc.GRAPHICRECIPELISTEDIT_GRAPHICSPECIAL_ON_BACK_FILL_GRADIENT,
                                                         ReferenceFileFunc.GRAPHICRECIPELISTEDIT_GRAPHICSPECIAL_ON_BACK_FILL_PATTERN,
                                                         ReferenceFileFunc.GRAPHICRECIPELISTEDIT_GRAPHICSPECIAL_ON_BACK_FILL_PATTERNFORECOLOR,
                                                         ReferenceFileFunc.GRAPHICRECIPELISTEDIT_GRAPHICSPECIAL_ON_BACK_FILL_PATTERNBACKCOLOR,
                                                         ReferenceFileFunc.GRAPHICRECIPELISTEDIT_GRAPHICSPECIAL_ON_BACK_FILL_DEFAULTLIBRARY,
                                                         ReferenceFileFunc.GRAPHICRECIPELISTEDIT_GRAPHICSPECIAL_ON_BACK_FILL_IMAGEIMAGESTRECH,
                                                         ReferenceFileFunc.GRAPHICRECIPELISTEDIT_GRAPHICSPECIAL_ON_BACK_FILL_VECTORIMAGESTRECH,
                                                         ReferenceFileFunc.GRAPHICRECIPELISTEDIT_GRAPHICSPECIAL_ON_BACK_FILL_DEFAULTLIBESTRECH,
                                                         ReferenceFileFunc.GRAPHICRECIPELISTEDIT_GRAPHICSPECIAL_ON_BACK_FILL_PROJECTFIND,
                                                         ReferenceFileFunc.GRAPHICRECIPELISTEDIT_GRAPHICSPECIAL_ON_BACK_FILL_FIND,
                                                         ReferenceFileFunc.GRAPHICRECIPELISTEDIT_GRAPHICSPECIAL_ON_BACK_FILL_VECTOR_PROJECTFIND,
                                                         ReferenceFileFunc.GRAPHICRECIPELISTEDIT_GRAPHICSPECIAL_ON_BACK_FILL_VECTOR_FIND,
                                                         ReferenceFileFunc.GRAPHICRECIPELISTEDIT_GRAPHICSPECIAL_ON_BACK_FILL_GIF_PROJECTFIND,
                                                         ReferenceFileFunc.GRAPHICRECIPELISTEDIT_GRAPHICSPECIAL_ON_BACK_FILL_GIF_FIND,
                                                         ReferenceFileFunc.GRAPHICRECIPELISTEDIT_GRAPHICSPECIAL_ON_BACK_FILL_GIF_EDIT,
                                                         ReferenceFileFunc.GRAPHICRECIPELISTEDIT_GRAPHICSPECIAL_ON_BACK_FILL_DEFALUTLIB,
                                                         ReferenceFileFunc.GRAPHICRECIPELISTEDIT_GRAPHICSPECIAL_ON_BACK_FILL_PART_PROJECTFIND,
                                                         ReferenceFileFunc.GRAPHICRECIPELISTEDIT_GRAPHICSPECIAL_ON_BACK_FILL_PART_FIND,
                                                         ReferenceFileFunc.GRAPHICRECIPELISTEDIT_GRAPHICSPECIAL_ON_BACK_FILL_BASESHAPEFRAMECOLOR,
                                                         ReferenceFileFunc.GRAPHICRECIPELISTEDIT_GRAPHICSPECIAL_ON_BACK_FILL_BASESHAPEFLATECOLOR,
                                                         ReferenceFileFunc.GRAPHICRECIPELISTEDIT_GRAPHICSPECIAL_ON_BACK_FILL_BASESHAPETYPE,
                                                         ReferenceFileFunc.GRAPHICRECIPELISTEDIT_GRAPHICSPECIAL_ON_BACK_FILL_MASK_GROUPBOX,
                                                         ReferenceFileFunc.GRAPHICRECIPELISTEDIT_GRAPHICSPECIAL_ON_BACK_FILL_MASK_TYPE,
                                                         ReferenceFileFunc.GRAPHICRECIPELISTEDIT_GRAPHICSPECIAL_ON_BACK_FILL_MASK_PATTERN,
                                                         ReferenceFileFunc.GRAPHICRECIPELISTEDIT_GRAPHICSPECIAL_ON_BACK_FILL_BLINK_GROUPBOX,
                                                         ReferenceFileFunc.GRAPHICRECIPELISTEDIT_GRAPHICSPECIAL_ON_BACK_FILL_BLINK_USEED,
                                                         ReferenceFileFunc.GRAPHICRECIPELISTEDIT_GRAPHICSPECIAL_ON_BACK_FILL_BLINK_SPEED);

                        // Entry 1 takes the OFF-named recipe-list-edit fill keys.
                        PropertySetFunc.Init_FillSetting(Pdata, DrawData.GraphicLayer.Background[1], DrawDataRefs,
                                                      ReferenceFileFunc.GRAPHICRECIPELISTEDIT_GRAPHICSPECIAL_OFF_BACK_FILL_GROUPBOX,
                                                      ReferenceFileFunc.GRAPHICRECIPELISTEDIT_GRAPHICSPECIAL_OFF_BACK_FILL_TYPE,
                                                      ReferenceFileFunc.GRAPHICRECIPELISTEDIT_GRAPHICSPECIAL_OFF_BACK_FILL_SOLIDFILL,
                                                      ReferenceFileFunc.GRAPHICRECIPELISTEDIT_GRAPHICSPECIAL_OFF_BACK_FILL_GRADIENT,
                                                      ReferenceFileFunc.GRAPHICRECIPELISTEDIT_GRAPHICSPECIAL_OFF_BACK_FILL_PATTERN,
                                                      ReferenceFileFunc.GRAPHICRECIPELISTEDIT_GRAPHICSPECIAL_OFF_BACK_FILL_PATTERNFORECOLOR,
                                                      ReferenceFileFunc.GRAPHICRECIPELISTEDIT_GRAPHICSPECIAL_OFF_BACK_FILL_PATTERNBACKCOLOR,
                                                      ReferenceFileFunc.GRAPHICRECIPELISTEDIT_GRAPHICSPECIAL_OFF_BACK_FILL_DEFAULTLIBRARY,
                                                      ReferenceFileFunc.GRAPHICRECIPELISTEDIT_GRAPHICSPECIAL_OFF_BACK_FILL_IMAGEIMAGESTRECH,
                                                      ReferenceFileFunc.GRAPHICRECIPELISTEDIT_GRAPHICSPECIAL_OFF_BACK_FILL_VECTORIMAGESTRECH,
                                                      ReferenceFileFunc.GRAPHICRECIPELISTEDIT_GRAPHICSPECIAL_OFF_BACK_FILL_DEFAULTLIBESTRECH,
                                                      ReferenceFileFunc.GRAPHICRECIPELISTEDIT_GRAPHICSPECIAL_OFF_BACK_FILL_PROJECTFIND,
                                                      ReferenceFileFunc.GRAPHICRECIPELISTEDIT_GRAPHICSPECIAL_OFF_BACK_FILL_FIND,
                                                      ReferenceFileFunc.GRAPHICRECIPELISTEDIT_GRAPHICSPECIAL_OFF_BACK_FILL_VECTOR_PROJECTFIND,
                                                      ReferenceFileFunc.GRAPHICRECIPELISTEDIT_GRAPHICSPECIAL_OFF_BACK_FILL_VECTOR_FIND,
                                                      ReferenceFileFunc.GRAPHICRECIPELISTEDIT_GRAPHICSPECIAL_OFF_BACK_FILL_GIF_PROJECTFIND,
                                                      ReferenceFileFunc.GRAPHICRECIPELISTEDIT_GRAPHICSPECIAL_OFF_BACK_FILL_GIF_FIND,
                                                      ReferenceFileFunc.GRAPHICRECIPELISTEDIT_GRAPHICSPECIAL_OFF_BACK_FILL_GIF_EDIT,
                                                      ReferenceFileFunc.GRAPHICRECIPELISTEDIT_GRAPHICSPECIAL_OFF_BACK_FILL_DEFALUTLIB,
                                                      ReferenceFileFunc.GRAPHICRECIPELISTEDIT_GRAPHICSPECIAL_OFF_BACK_FILL_PART_PROJECTFIND,
                                                      ReferenceFileFunc.GRAPHICRECIPELISTEDIT_GRAPHICSPECIAL_OFF_BACK_FILL_PART_FIND,
                                                      ReferenceFileFunc.GRAPHICRECIPELISTEDIT_GRAPHICSPECIAL_OFF_BACK_FILL_BASESHAPEFRAMECOLOR,
                                                      ReferenceFileFunc.GRAPHICRECIPELISTEDIT_GRAPHICSPECIAL_OFF_BACK_FILL_BASESHAPEFLATECOLOR,
                                                      ReferenceFileFunc.GRAPHICRECIPELISTEDIT_GRAPHICSPECIAL_OFF_BACK_FILL_BASESHAPETYPE,
                                                      ReferenceFileFunc.GRAPHICRECIPELISTEDIT_GRAPHICSPECIAL_OFF_BACK_FILL_MASK_GROUPBOX,
                                                      ReferenceFileFunc.GRAPHICRECIPELISTEDIT_GRAPHICSPECIAL_OFF_BACK_FILL_MASK_TYPE,
                                                      ReferenceFileFunc.GRAPHICRECIPELISTEDIT_GRAPHICSPECIAL_OFF_BACK_FILL_MASK_PATTERN,
                                                      ReferenceFileFunc.GRAPHICRECIPELISTEDIT_GRAPHICSPECIAL_OFF_BACK_FILL_BLINK_GROUPBOX,
                                                      ReferenceFileFunc.GRAPHICRECIPELISTEDIT_GRAPHICSPECIAL_OFF_BACK_FILL_BLINK_USEED,
                                                      ReferenceFileFunc.GRAPHICRECIPELISTEDIT_GRAPHICSPECIAL_OFF_BACK_FILL_BLINK_SPEED);
                    }

                    // Recipe-editor text defaults follow the empty-only rule.
                    if (DrawData.GraphicLayer.Char.Count == 0)
                    {
                        // Starts both recipe-editor text slots from the core font helper.
                        DrawData.GraphicLayer.Char = new HwCommList<CharSetting>
                    {
                        PropertySetFunc.CoreCharSettingFontType(Pdata,false,ModelFontKinds.ALL),
                        PropertySetFunc.CoreCharSettingFontType(Pdata,false,ModelFontKinds.ALL)
                    };

                        // Slot 0 is configured from the ON-named recipe-list-edit text keys.
                        PropertySetFunc.Init_CharSetting(Pdata, DrawData.GraphicLayer.Char[0], DrawDataRefs,
                                                     ReferenceFileFunc.GRAPHICRECIPELISTEDIT_GRAPHICSPECIAL_ON_CHAR_BASE_USEED,
                                                     ReferenceFileFunc.GRAPHICRECIPELISTEDIT_GRAPHICSPECIAL_ON_CHAR_BASE_FONTTYPE,
                                                     ReferenceFileFunc.GRAPHICRECIPELISTEDIT_GRAPHICSPECIAL_ON_CHAR_BASE_VETOR_DATATYPE,
                                                     ReferenceFileFunc.GRAPHICRECIPELISTEDIT_GRAPHICSPECIAL_ON_CHAR_BASE_VETOR_FONTNAME,
                                                     ReferenceFileFunc.GRAPHICRECIPELISTEDIT_GRAPHICSPECIAL_ON_CHAR_BASE_VETOR_FONTSIZE,
                                                     ReferenceFileFunc.GRAPHICRECIPELISTEDIT_GRAPHICSPECIAL_ON_CHAR_BASE_VETOR_FONTHSTRECH,
                                                     ReferenceFileFunc.GRAPHICRECIPELISTEDIT_GRAPHICSPECIAL_ON_CHAR_BASE_VETOR_FONTFORECOLOR,
                                                     ReferenceFileFunc.GRAPHICRECIPELISTEDIT_GRAPHICSPECIAL_ON_CHAR_BASE_VETOR_FONTBACKCOLOR,
                                                     ReferenceFileFunc.GRAPHICRECIPELISTEDIT_GRAPHICSPECIAL_ON_CHAR_BASE_VETOR_HORI,
                                                     ReferenceFileFunc.GRAPHICRECIPELISTEDIT_GRAPHICSPECIAL_ON_CHAR_BASE_VETOR_VERTI,
                                                     ReferenceFileFunc.GRAPHICRECIPELISTEDIT_GRAPHICSPECIAL_ON_CHAR_BASE_VETOR_BOLD,
                                                     ReferenceFileFunc.GRAPHICRECIPELISTEDIT_GRAPHICSPECIAL_ON_CHAR_BASE_VETOR_FONTITALIC,
                                                     ReferenceFileFunc.GRAPHICRECIPELISTEDIT_GRAPHICSPECIAL_ON_CHAR_BASE_VETOR_STRIKETHOUGHT,
                                                     ReferenceFileFunc.GRAPHICRECIPELISTEDIT_GRAPHICSPECIAL_ON_CHAR_BASE_VETOR_UNDERLINE,
                                                     ReferenceFileFunc.GRAPHICRECIPELISTEDIT_GRAPHICSPECIAL_ON_CHAR_BASE_VETOR_MARGIN,
                                                     ReferenceFileFunc.GRAPHICRECIPELISTEDIT_GRAPHICSPECIAL_ON_CHAR_BASE_BITMAP_DATATYPE,
                                                     ReferenceFileFunc.GRAPHICRECIPELISTEDIT_GRAPHICSPECIAL_ON_CHAR_BASE_BITMAP_FONTNAME,
                                                     ReferenceFileFunc.GRAPHICRECIPELISTEDIT_GRAPHICSPECIAL_ON_CHAR_BASE_BITMAP_FONTSIZEX,
                                                     ReferenceFileFunc.GRAPHICRECIPELISTEDIT_GRAPHICSPECIAL_ON_CHAR_BASE_BITMAP_FONTSIZEY,
                                                     ReferenceFileFunc.GRAPHICRECIPELISTEDIT_GRAPHICSPECIAL_ON_CHAR_BASE_BITMAP_FONTFORECOLOR,
                                                     ReferenceFileFunc.GRAPHICRECIPELISTEDIT_GRAPHICSPECIAL_ON_CHAR_BASE_BITMAP_FONTBACKCOLOR,
                                                     ReferenceFileFunc.GRAPHICRECIPELISTEDIT_GRAPHICSPECIAL_ON_CHAR_BASE_BITMAP_HORI,
                                                     ReferenceFileFunc.GRAPHICRECIPELISTEDIT_GRAPHICSPECIAL_ON_CHAR_BASE_BITMAP_VERTI,
                                                     ReferenceFileFunc.GRAPHICRECIPELISTEDIT_GRAPHICSPECIAL_ON_CHAR_BASE_BITMAP_SAMLLFONTSIZE,
                                                     ReferenceFileFunc.GRAPHICRECIPELISTEDIT_GRAPHICSPECIAL_ON_CHAR_BASE_BITMAP_LARGEFONTSIZE,
                                                     ReferenceFileFunc.GRAPHICRECIPELISTEDIT_GRAPHICSPECIAL_ON_CHAR_BASE_BITMAP_MARGIN,
                                                     ReferenceFileFunc.GRAPHICRECIPELISTEDIT_GRAPHICSPECIAL_ON_CHAR_BASE_BLINK_GROUPBOX,
                                                     ReferenceFileFunc.GRAPHICRECIPELISTEDIT_GRAPHICSPECIAL_ON_CHAR_BASE_BLINK_USEED,
                                                     ReferenceFileFunc.GRAPHICRECIPELISTEDIT_GRAPHICSPECIAL_ON_CHAR_BASE_BLINK_SPEED);

                        // Slot 1 is configured from the OFF-named recipe-list-edit text keys.
                        PropertySetFunc.Init_CharSetting(Pdata, DrawData.GraphicLayer.Char[1], DrawDataRefs,
                                                        ReferenceFileFunc.GRAPHICRECIPELISTEDIT_GRAPHICSPECIAL_OFF_CHAR_BASE_USEED,
                                                        ReferenceFileFunc.GRAPHICRECIPELISTEDIT_GRAPHICSPECIAL_OFF_CHAR_BASE_FONTTYPE,
                                                        ReferenceFileFunc.GRAPHICRECIPELISTEDIT_GRAPHICSPECIAL_OFF_CHAR_BASE_VETOR_DATATYPE,
                                                        ReferenceFileFunc.GRAPHICRECIPELISTEDIT_GRAPHICSPECIAL_OFF_CHAR_BASE_VETOR_FONTNAME,
                                                        ReferenceFileFunc.GRAPHICRECIPELISTEDIT_GRAPHICSPECIAL_OFF_CHAR_BASE_VETOR_FONTSIZE,
                                                        ReferenceFileFunc.GRAPHICRECIPELISTEDIT_GRAPHICSPECIAL_OFF_CHAR_BASE_VETOR_FONTHSTRECH,
                                                        ReferenceFileFunc.GRAPHICRECIPELISTEDIT_GRAPHICSPECIAL_OFF_CHAR_BASE_VETOR_FONTFORECOLOR,
                                                        ReferenceFileFunc.GRAPHICRECIPELISTEDIT_GRAPHICSPECIAL_OFF_CHAR_BASE_VETOR_FONTBACKCOLOR,
                                                        ReferenceFileFunc.GRAPHICRECIPELISTEDIT_GRAPHICSPECIAL_OFF_CHAR_BASE_VETOR_HORI,
                                                        ReferenceFileFunc.GRAPHICRECIPELISTEDIT_GRAPHICSPECIAL_OFF_CHAR_BASE_VETOR_VERTI,
                                                        ReferenceFileFunc.GRAPHICRECIPELISTEDIT_GRAPHICSPECIAL_OFF_CHAR_BASE_VETOR_BOLD,
                                                        ReferenceFileFunc.GRAPHICRECIPELISTEDIT_GRAPHICSPECIAL_OFF_CHAR_BASE_VETOR_FONTITALIC,
                                                        ReferenceFileFunc.GRAPHICRECIPELISTEDIT_GRAPHICSPECIAL_OFF_CHAR_BASE_VETOR_STRIKETHOUGHT,
                                                        ReferenceFileFunc.GRAPHICRECIPELISTEDIT_GRAPHICSPECIAL_OFF_CHAR_BASE_VETOR_UNDERLINE,
                                                        ReferenceFileFunc.GRAPHICRECIPELISTEDIT_GRAPHICSPECIAL_OFF_CHAR_BASE_VETOR_MARGIN,
                                                        ReferenceFileFunc.GRAPHICRECIPELISTEDIT_GRAPHICSPECIAL_OFF_CHAR_BASE_BITMAP_DATATYPE,
                                                        ReferenceFileFunc.GRAPHICRECIPELISTEDIT_GRAPHICSPECIAL_OFF_CHAR_BASE_BITMAP_FONTNAME,
                                                        ReferenceFileFunc.GRAPHICRECIPELISTEDIT_GRAPHICSPECIAL_OFF_CHAR_BASE_BITMAP_FONTSIZEX,
                                                        ReferenceFileFunc.GRAPHICRECIPELISTEDIT_GRAPHICSPECIAL_OFF_CHAR_BASE_BITMAP_FONTSIZEY,
                                                        ReferenceFileFunc.GRAPHICRECIPELISTEDIT_GRAPHICSPECIAL_OFF_CHAR_BASE_BITMAP_FONTFORECOLOR,
                                                        ReferenceFileFunc.GRAPHICRECIPELISTEDIT_GRAPHICSPECIAL_OFF_CHAR_BASE_BITMAP_FONTBACKCOLOR,
                                                        ReferenceFileFunc.GRAPHICRECIPELISTEDIT_GRAPHICSPECIAL_OFF_CHAR_BASE_BITMAP_HORI,
                                                        ReferenceFileFunc.GRAPHICRECIPELISTEDIT_GRAPHICSPECIAL_OFF_CHAR_BASE_BITMAP_VERTI,
                                                        ReferenceFileFunc.GRAPHICRECIPELISTEDIT_GRAPHICSPECIAL_OFF_CHAR_BASE_BITMAP_SAMLLFONTSIZE,
                                                        ReferenceFileFunc.GRAPHICRECIPELISTEDIT_GRAPHICSPECIAL_OFF_CHAR_BASE_BITMAP_LARGEFONTSIZE,
                                                        ReferenceFileFunc.GRAPHICRECIPELISTEDIT_GRAPHICSPECIAL_OFF_CHAR_BASE_BITMAP_MARGIN,
                                                        ReferenceFileFunc.GRAPHICRECIPELISTEDIT_GRAPHICSPECIAL_OFF_CHAR_BASE_BLINK_GROUPBOX,
                                                        ReferenceFileFunc.GRAPHICRECIPELISTEDIT_GRAPHICSPECIAL_OFF_CHAR_BASE_BLINK_USEED,
                                                        ReferenceFileFunc.GRAPHICRECIPELISTEDIT_GRAPHICSPECIAL_OFF_CHAR_BASE_BLINK_SPEED);
                    }

                    // Recipe-editor outlines are added only when the list is empty.
                    if (DrawData.GraphicLayer.OutLine.Count == 0)
                    {
                        // Creates the two recipe-editor outline entries.
                        DrawData.GraphicLayer.OutLine = new HwCommList<LineSetting> //테두리
                    {
                        new LineSetting(),
                            new LineSetting()
                    };
                        // Outline 0 takes the ON-named recipe-list-edit frame keys.
                        PropertySetFunc.Init_LineSetting(Pdata, DrawData.GraphicLayer.OutLine[0], DrawDataRefs,
                                                      ReferenceFileFunc.GRAPHICRECIPELISTEDIT_GRAPHICSPECIAL_ON_BACK_FREAME_USELINE,
                                                      ReferenceFileFunc.GRAPHICRECIPELISTEDIT_GRAPHICSPECIAL_ON_BACK_FREAME_COLOR,
                                                      ReferenceFileFunc.GRAPHICRECIPELISTEDIT_GRAPHICSPECIAL_ON_BACK_FREAME_THICKNESS,
                                                      ReferenceFileFunc.GRAPHICRECIPELISTEDIT_GRAPHICSPECIAL_ON_BACK_FREAME_DASH,
                                                      ReferenceFileFunc.GRAPHICRECIPELISTEDIT_GRAPHICSPECIAL_ON_BACK_FREAME_LINESTYLE,
                                                      ReferenceFileFunc.GRAPHICRECIPELISTEDIT_GRAPHICSPECIAL_ON_BACK_FREAME_BLINK_GROUPBOX,
                                                      ReferenceFileFunc.GRAPHICRECIPELISTEDIT_GRAPHICSPECIAL_ON_BACK_FREAME_BLINK_USEED,
                                                      ReferenceFileFunc.GRAPHICRECIPELISTEDIT_GRAPHICSPECIAL_ON_BACK_FREAME_BLINK_SPEED);

                        // Outline 1 takes the OFF-named recipe-list-edit frame keys.
                        PropertySetFunc.Init_LineSetting(Pdata, DrawData.GraphicLayer.OutLine[1], DrawDataRefs,
                                                              ReferenceFileFunc.GRAPHICRECIPELISTEDIT_GRAPHICSPECIAL_OFF_BACK_FREAME_USELINE,
                                                              ReferenceFileFunc.GRAPHICRECIPELISTEDIT_GRAPHICSPECIAL_OFF_BACK_FREAME_COLOR,
                                                              ReferenceFileFunc.GRAPHICRECIPELISTEDIT_GRAPHICSPECIAL_OFF_BACK_FREAME_THICKNESS,
                                                              ReferenceFileFunc.GRAPHICRECIPELISTEDIT_GRAPHICSPECIAL_OFF_BACK_FREAME_DASH,
                                                              ReferenceFileFunc.GRAPHICRECIPELISTEDIT_GRAPHICSPECIAL_OFF_BACK_FREAME_LINESTYLE,
                                                              ReferenceFileFunc.GRAPHICRECIPELISTEDIT_GRAPHICSPECIAL_OFF_BACK_FREAME_BLINK_GROUPBOX,
                                                              ReferenceFileFunc.GRAPHICRECIPELISTEDIT_GRAPHICSPECIAL_OFF_BACK_FREAME_BLINK_USEED,
                                                              ReferenceFileFunc.GRAPHICRECIPELISTEDIT_GRAPHICSPECIAL_OFF_BACK_FREAME_BLINK_SPEED);
                    }

                    // Ends the recipe-editor branch.
                    break;

                // File manager uses the GRAPHICFILEMANAGER key family. Its ID sub-item key,
                // FILEMANAGER_SUB, lives in a separate naming scheme.
                case SpButtonLargeType.FileManager:
                    // Only an empty file-manager background list receives defaults.
                    if (DrawData.GraphicLayer.Background.Count == 0)
                    {
                        // Builds two default fill entries for the file manager.
                        DrawData.GraphicLayer.Background = new HwCommList<FillSetting>
                    {
                        new FillSetting(),
                        new FillSetting()
                    };

                        // Entry 0 is configured from the ON-named file-manager fill keys.
                        PropertySetFunc.Init_FillSetting(Pdata, DrawData.GraphicLayer.Background[0], DrawDataRefs,
                                                         ReferenceFileFunc.GRAPHICFILEMANAGER_GRAPHICSPECIAL_ON_BACK_FILL_GROUPBOX,
                                                         ReferenceFileFunc.GRAPHICFILEMANAGER_GRAPHICSPECIAL_ON_BACK_FILL_TYPE,
                                                         ReferenceFileFunc.GRAPHICFILEMANAGER_GRAPHICSPECIAL_ON_BACK_FILL_SOLIDFILL,
                                                         ReferenceFileFunc.GRAPHICFILEMANAGER_GRAPHICSPECIAL_ON_BACK_FILL_GRADIENT,
                                                         ReferenceFileFunc.GRAPHICFILEMANAGER_GRAPHICSPECIAL_ON_BACK_FILL_PATTERN,
                                                         ReferenceFileFunc.GRAPHICFILEMANAGER_GRAPHICSPECIAL_ON_BACK_FILL_PATTERNFORECOLOR,
                                                         ReferenceFileFunc.GRAPHICFILEMANAGER_GRAPHICSPECIAL_ON_BACK_FILL_PATTERNBACKCOLOR,
                                                         ReferenceFileFunc.GRAPHICFILEMANAGER_GRAPHICSPECIAL_ON_BACK_FILL_DEFAULTLIBRARY,
                                                         ReferenceFileFunc.GRAPHICFILEMANAGER_GRAPHICSPECIAL_ON_BACK_FILL_IMAGEIMAGESTRECH,
                                                         ReferenceFileFunc.GRAPHICFILEMANAGER_GRAPHICSPECIAL_ON_BACK_FILL_VECTORIMAGESTRECH,
                                                         ReferenceFileFunc.GRAPHICFILEMANAGER_GRAPHICSPECIAL_ON_BACK_FILL_DEFAULTLIBESTRECH,
                                                         ReferenceFileFunc.GRAPHICFILEMANAGER_GRAPHICSPECIAL_ON_BACK_FILL_PROJECTFIND,
                                                         ReferenceFileFunc.GRAPHICFILEMANAGER_GRAPHICSPECIAL_ON_BACK_FILL_FIND,
                                                         ReferenceFileFunc.GRAPHICFILEMANAGER_GRAPHICSPECIAL_ON_BACK_FILL_VECTOR_PROJECTFIND,
                                                         ReferenceFileFunc.GRAPHICFILEMANAGER_GRAPHICSPECIAL_ON_BACK_FILL_VECTOR_FIND,
                                                         ReferenceFileFunc.GRAPHICFILEMANAGER_GRAPHICSPECIAL_ON_BACK_FILL_GIF_PROJECTFIND,
                                                         ReferenceFileFunc.GRAPHICFILEMANAGER_GRAPHICSPECIAL_ON_BACK_FILL_GIF_FIND,
                                                         ReferenceFileFunc.GRAPHICFILEMANAGER_GRAPHICSPECIAL_ON_BACK_FILL_GIF_EDIT,
                                                         ReferenceFileFunc.GRAPHICFILEMANAGER_GRAPHICSPECIAL_ON_BACK_FILL_DEFALUTLIB,
                                                         ReferenceFileFunc.GRAPHICFILEMANAGER_GRAPHICSPECIAL_ON_BACK_FILL_PART_PROJECTFIND,
                                                         ReferenceFileFunc.GRAPHICFILEMANAGER_GRAPHICSPECIAL_ON_BACK_FILL_PART_FIND,
                                                         ReferenceFileFunc.GRAPHICFILEMANAGER_GRAPHICSPECIAL_ON_BACK_FILL_BASESHAPEFRAMECOLOR,
                                                         ReferenceFileFunc.GRAPHICFILEMANAGER_GRAPHICSPECIAL_ON_BACK_FILL_BASESHAPEFLATECOLOR,
                                                         ReferenceFileFunc.GRAPHICFILEMANAGER_GRAPHICSPECIAL_ON_BACK_FILL_BASESHAPETYPE,
                                                         ReferenceFileFunc.GRAPHICFILEMANAGER_GRAPHICSPECIAL_ON_BACK_FILL_MASK_GROUPBOX,
                                                         ReferenceFileFunc.GRAPHICFILEMANAGER_GRAPHICSPECIAL_ON_BACK_FILL_MASK_TYPE,
                                                         ReferenceFileFunc.GRAPHICFILEMANAGER_GRAPHICSPECIAL_ON_BACK_FILL_MASK_PATTERN,
                                                         ReferenceFileFunc.GRAPHICFILEMANAGER_GRAPHICSPECIAL_ON_BACK_FILL_BLINK_GROUPBOX,
                                                         ReferenceFileFunc.GRAPHICFILEMANAGER_GRAPHICSPECIAL_ON_BACK_FILL_BLINK_USEED,
                                                         ReferenceFileFunc.GRAPHICFILEMANAGER_GRAPHICSPECIAL_ON_BACK_FILL_BLINK_SPEED);

                        // Entry 1 is configured from the OFF-named file-manager fill keys.
                        PropertySetFunc.Init_FillSetting(Pdata, DrawData.GraphicLayer.Background[1], DrawDataRefs,
                                                      ReferenceFileFunc.GRAPHICFILEMANAGER_GRAPHICSPECIAL_OFF_BACK_FILL_GROUPBOX,
                                                      ReferenceFileFunc.GRAPHICFILEMANAGER_GRAPHICSPECIAL_OFF_BACK_FILL_TYPE,
                                                      ReferenceFileFunc.GRAPHICFILEMANAGER_GRAPHICSPECIAL_OFF_BACK_FILL_SOLIDFILL,
                                                      ReferenceFileFunc.GRAPHICFILEMANAGER_GRAPHICSPECIAL_OFF_BACK_FILL_GRADIENT,
                                                      ReferenceFileFunc.GRAPHICFILEMANAGER_GRAPHICSPECIAL_OFF_BACK_FILL_PATTERN,
                                                      ReferenceFileFunc.GRAPHICFILEMANAGER_GRAPHICSPECIAL_OFF_BACK_FILL_PATTERNFORECOLOR,
                                                      ReferenceFileFunc.GRAPHICFILEMANAGER_GRAPHICSPECIAL_OFF_BACK_FILL_PATTERNBACKCOLOR,
                                                      ReferenceFileFunc.GRAPHICFILEMANAGER_GRAPHICSPECIAL_OFF_BACK_FILL_DEFAULTLIBRARY,
                                                      ReferenceFileFunc.GRAPHICFILEMANAGER_GRAPHICSPECIAL_OFF_BACK_FILL_IMAGEIMAGESTRECH,
                                                      ReferenceFileFunc.GRAPHICFILEMANAGER_GRAPHICSPECIAL_OFF_BACK_FILL_VECTORIMAGESTRECH,
                                                      ReferenceFileFunc.GRAPHICFILEMANAGER_GRAPHICSPECIAL_OFF_BACK_FILL_DEFAULTLIBESTRECH,
                                                      ReferenceFileFunc.GRAPHICFILEMANAGER_GRAPHICSPECIAL_OFF_BACK_FILL_PROJECTFIND,
                                                      ReferenceFileFunc.GRAPHICFILEMANAGER_GRAPHICSPECIAL_OFF_BACK_FILL_FIND,
                                                      ReferenceFileFunc.GRAPHICFILEMANAGER_GRAPHICSPECIAL_OFF_BACK_FILL_VECTOR_PROJECTFIND,
                                                      ReferenceFileFunc.GRAPHICFILEMANAGER_GRAPHICSPECIAL_OFF_BACK_FILL_VECTOR_FIND,
                                                      ReferenceFileFunc.GRAPHICFILEMANAGER_GRAPHICSPECIAL_OFF_BACK_FILL_GIF_PROJECTFIND,
                                                      ReferenceFileFunc.GRAPHICFILEMANAGER_GRAPHICSPECIAL_OFF_BACK_FILL_GIF_FIND,
                                                      ReferenceFileFunc.GRAPHICFILEMANAGER_GRAPHICSPECIAL_OFF_BACK_FILL_GIF_EDIT,
                                                      ReferenceFileFunc.GRAPHICFILEMANAGER_GRAPHICSPECIAL_OFF_BACK_FILL_DEFALUTLIB,
                                                      ReferenceFileFunc.GRAPHICFILEMANAGER_GRAPHICSPECIAL_OFF_BACK_FILL_PART_PROJECTFIND,
                                                      ReferenceFileFunc.GRAPHICFILEMANAGER_GRAPHICSPECIAL_OFF_BACK_FILL_PART_FIND,
                                                      ReferenceFileFunc.GRAPHICFILEMANAGER_GRAPHICSPECIAL_OFF_BACK_FILL_BASESHAPEFRAMECOLOR,
                                                      ReferenceFileFunc.GRAPHICFILEMANAGER_GRAPHICSPECIAL_OFF_BACK_FILL_BASESHAPEFLATECOLOR,
                                                      ReferenceFileFunc.GRAPHICFILEMANAGER_GRAPHICSPECIAL_OFF_BACK_FILL_BASESHAPETYPE,
                                                      ReferenceFileFunc.GRAPHICFILEMANAGER_GRAPHICSPECIAL_OFF_BACK_FILL_MASK_GROUPBOX,
                                                      ReferenceFileFunc.GRAPHICFILEMANAGER_GRAPHICSPECIAL_OFF_BACK_FILL_MASK_TYPE,
                                                      ReferenceFileFunc.GRAPHICFILEMANAGER_GRAPHICSPECIAL_OFF_BACK_FILL_MASK_PATTERN,
                                                      ReferenceFileFunc.GRAPHICFILEMANAGER_GRAPHICSPECIAL_OFF_BACK_FILL_BLINK_GROUPBOX,
                                                      ReferenceFileFunc.GRAPHICFILEMANAGER_GRAPHICSPECIAL_OFF_BACK_FILL_BLINK_USEED,
                                                      ReferenceFileFunc.GRAPHICFILEMANAGER_GRAPHICSPECIAL_OFF_BACK_FILL_BLINK_SPEED);
                    }

                    // File-manager text defaults are written only into an empty list.
                    if (DrawData.GraphicLayer.Char.Count == 0)
                    {
                        // Both file-manager text slots start from CoreCharSettingFontType with the
                        // same arguments as every other type.
                        DrawData.GraphicLayer.Char = new HwCommList<CharSetting>
                    {
                        PropertySetFunc.CoreCharSettingFontType(Pdata,false,ModelFontKinds.ALL),
                        PropertySetFunc.CoreCharSettingFontType(Pdata,false,ModelFontKinds.ALL)
                    };

                        // Slot 0 takes the ON-named file-manager text keys.
                        PropertySetFunc.Init_CharSetting(Pdata, DrawData.GraphicLayer.Char[0], DrawDataRefs,
                                                     ReferenceFileFunc.GRAPHICFILEMANAGER_GRAPHICSPECIAL_ON_CHAR_BASE_USEED,
                                                     ReferenceFileFunc.GRAPHICFILEMANAGER_GRAPHICSPECIAL_ON_CHAR_BASE_FONTTYPE,
                                                     ReferenceFileFunc.GRAPHICFILEMANAGER_GRAPHICSPECIAL_ON_CHAR_BASE_VETOR_DATATYPE,
                                                     ReferenceFileFunc.GRAPHICFILEMANAGER_GRAPHICSPECIAL_ON_CHAR_BASE_VETOR_FONTNAME,
                                                     ReferenceFileFunc.GRAPHICFILEMANAGER_GRAPHICSPECIAL_ON_CHAR_BASE_VETOR_FONTSIZE,
                                                     ReferenceFileFunc.GRAPHICFILEMANAGER_GRAPHICSPECIAL_ON_CHAR_BASE_VETOR_FONTHSTRECH,
                                                     ReferenceFileFunc.GRAPHICFILEMANAGER_GRAPHICSPECIAL_ON_CHAR_BASE_VETOR_FONTFORECOLOR,
                                                     ReferenceFileFunc.GRAPHICFILEMANAGER_GRAPHICSPECIAL_ON_CHAR_BASE_VETOR_FONTBACKCOLOR,
                                                     ReferenceFileFunc.GRAPHICFILEMANAGER_GRAPHICSPECIAL_ON_CHAR_BASE_VETOR_HORI,
                                                     ReferenceFileFunc.GRAPHICFILEMANAGER_GRAPHICSPECIAL_ON_CHAR_BASE_VETOR_VERTI,
                                                     ReferenceFileFunc.GRAPHICFILEMANAGER_GRAPHICSPECIAL_ON_CHAR_BASE_VETOR_BOLD,
                                                     ReferenceFileFunc.GRAPHICFILEMANAGER_GRAPHICSPECIAL_ON_CHAR_BASE_VETOR_FONTITALIC,
                                                     ReferenceFileFunc.GRAPHICFILEMANAGER_GRAPHICSPECIAL_ON_CHAR_BASE_VETOR_STRIKETHOUGHT,
                                                     ReferenceFileFunc.GRAPHICFILEMANAGER_GRAPHICSPECIAL_ON_CHAR_BASE_VETOR_UNDERLINE,
                                                     ReferenceFileFunc.GRAPHICFILEMANAGER_GRAPHICSPECIAL_ON_CHAR_BASE_VETOR_MARGIN,
                                                     ReferenceFileFunc.GRAPHICFILEMANAGER_GRAPHICSPECIAL_ON_CHAR_BASE_BITMAP_DATATYPE,
                                                     ReferenceFileFunc.GRAPHICFILEMANAGER_GRAPHICSPECIAL_ON_CHAR_BASE_BITMAP_FONTNAME,
                                                     ReferenceFileFunc.GRAPHICFILEMANAGER_GRAPHICSPECIAL_ON_CHAR_BASE_BITMAP_FONTSIZEX,
                                                     ReferenceFileFunc.GRAPHICFILEMANAGER_GRAPHICSPECIAL_ON_CHAR_BASE_BITMAP_FONTSIZEY,
                                                     ReferenceFileFunc.GRAPHICFILEMANAGER_GRAPHICSPECIAL_ON_CHAR_BASE_BITMAP_FONTFORECOLOR,
                                                     ReferenceFileFunc.GRAPHICFILEMANAGER_GRAPHICSPECIAL_ON_CHAR_BASE_BITMAP_FONTBACKCOLOR,
                                                     ReferenceFileFunc.GRAPHICFILEMANAGER_GRAPHICSPECIAL_ON_CHAR_BASE_BITMAP_HORI,
                                                     ReferenceFileFunc.GRAPHICFILEMANAGER_GRAPHICSPECIAL_ON_CHAR_BASE_BITMAP_VERTI,
                                                     ReferenceFileFunc.GRAPHICFILEMANAGER_GRAPHICSPECIAL_ON_CHAR_BASE_BITMAP_SAMLLFONTSIZE,
                                                     ReferenceFileFunc.GRAPHICFILEMANAGER_GRAPHICSPECIAL_ON_CHAR_BASE_BITMAP_LARGEFONTSIZE,
                                                     ReferenceFileFunc.GRAPHICFILEMANAGER_GRAPHICSPECIAL_ON_CHAR_BASE_BITMAP_MARGIN,
                                                     ReferenceFileFunc.GRAPHICFILEMANAGER_GRAPHICSPECIAL_ON_CHAR_BASE_BLINK_GROUPBOX,
                                                     ReferenceFileFunc.GRAPHICFILEMANAGER_GRAPHICSPECIAL_ON_CHAR_BASE_BLINK_USEED,
                                                     ReferenceFileFunc.GRAPHICFILEMANAGER_GRAPHICSPECIAL_ON_CHAR_BASE_BLINK_SPEED);

                        // Slot 1 takes the OFF-named file-manager text keys.
                        PropertySetFunc.Init_CharSetting(Pdata, DrawData.GraphicLayer.Char[1], DrawDataRefs,
                                                        ReferenceFileFunc.GRAPHICFILEMANAGER_GRAPHICSPECIAL_OFF_CHAR_BASE_USEED,
                                                        ReferenceFileFunc.GRAPHICFILEMANAGER_GRAPHICSPECIAL_OFF_CHAR_BASE_FONTTYPE,
                                                        ReferenceFileFunc.GRAPHICFILEMANAGER_GRAPHICSPECIAL_OFF_CHAR_BASE_VETOR_DATATYPE,
                                                        ReferenceFileFunc.GRAPHICFILEMANAGER_GRAPHICSPECIAL_OFF_CHAR_BASE_VETOR_FONTNAME,
                                                        ReferenceFileFunc.GRAPHICFILEMANAGER_GRAPHICSPECIAL_OFF_CHAR_BASE_VETOR_FONTSIZE,
                                                        ReferenceFileFunc.GRAPHICFILEMANAGER_GRAPHICSPECIAL_OFF_CHAR_BASE_VETOR_FONTHSTRECH,
                                                        ReferenceFileFunc.GRAPHICFILEMANAGER_GRAPHICSPECIAL_OFF_CHAR_BASE_VETOR_FONTFORECOLOR,
                                                        ReferenceFileFunc.GRAPHICFILEMANAGER_GRAPHICSPECIAL_OFF_CHAR_BASE_VETOR_FONTBACKCOLOR,
                                                        ReferenceFileFunc.GRAPHICFILEMANAGER_GRAPHICSPECIAL_OFF_CHAR_BASE_VETOR_HORI,
                                                        ReferenceFileFunc.GRAPHICFILEMANAGER_GRAPHICSPECIAL_OFF_CHAR_BASE_VETOR_VERTI,
                                                        ReferenceFileFunc.GRAPHICFILEMANAGER_GRAPHICSPECIAL_OFF_CHAR_BASE_VETOR_BOLD,
                                                        ReferenceFileFunc.GRAPHICFILEMANAGER_GRAPHICSPECIAL_OFF_CHAR_BASE_VETOR_FONTITALIC,
                                                        ReferenceFileFunc.GRAPHICFILEMANAGER_GRAPHICSPECIAL_OFF_CHAR_BASE_VETOR_STRIKETHOUGHT,
                                                        ReferenceFileFunc.GRAPHICFILEMANAGER_GRAPHICSPECIAL_OFF_CHAR_BASE_VETOR_UNDERLINE,
                                                        ReferenceFileFunc.GRAPHICFILEMANAGER_GRAPHICSPECIAL_OFF_CHAR_BASE_VETOR_MARGIN,
                                                        ReferenceFileFunc.GRAPHICFILEMANAGER_GRAPHICSPECIAL_OFF_CHAR_BASE_BITMAP_DATATYPE,
                                                        ReferenceFileFunc.GRAPHICFILEMANAGER_GRAPHICSPECIAL_OFF_CHAR_BASE_BITMAP_FONTNAME,
                                                        ReferenceFileFunc.GRAPHICFILEMANAGER_GRAPHICSPECIAL_OFF_CHAR_BASE_BITMAP_FONTSIZEX,
                                                        ReferenceFileFunc.GRAPHICFILEMANAGER_GRAPHICSPECIAL_OFF_CHAR_BASE_BITMAP_FONTSIZEY,
                                                        ReferenceFileFunc.GRAPHICFILEMANAGER_GRAPHICSPECIAL_OFF_CHAR_BASE_BITMAP_FONTFORECOLOR,
                                                        ReferenceFileFunc.GRAPHICFILEMANAGER_GRAPHICSPECIAL_OFF_CHAR_BASE_BITMAP_FONTBACKCOLOR,
                                                        ReferenceFileFunc.GRAPHICFILEMANAGER_GRAPHICSPECIAL_OFF_CHAR_BASE_BITMAP_HORI,
                                                        ReferenceFileFunc.GRAPHICFILEMANAGER_GRAPHICSPECIAL_OFF_CHAR_BASE_BITMAP_VERTI,
                                                        ReferenceFileFunc.GRAPHICFILEMANAGER_GRAPHICSPECIAL_OFF_CHAR_BASE_BITMAP_SAMLLFONTSIZE,
                                                        ReferenceFileFunc.GRAPHICFILEMANAGER_GRAPHICSPECIAL_OFF_CHAR_BASE_BITMAP_LARGEFONTSIZE,
                                                        ReferenceFileFunc.GRAPHICFILEMANAGER_GRAPHICSPECIAL_OFF_CHAR_BASE_BITMAP_MARGIN,
                                                        ReferenceFileFunc.GRAPHICFILEMANAGER_GRAPHICSPECIAL_OFF_CHAR_BASE_BLINK_GROUPBOX,
                                                        ReferenceFileFunc.GRAPHICFILEMANAGER_GRAPHICSPECIAL_OFF_CHAR_BASE_BLINK_USEED,
                                                        ReferenceFileFunc.GRAPHICFILEMANAGER_GRAPHICSPECIAL_OFF_CHAR_BASE_BLINK_SPEED);
                    }

                    // File-manager outlines follow the same empty-only rule.
                    if (DrawData.GraphicLayer.OutLine.Count == 0)
                    {
                        // Creates the two outline entries for the file manager.
                        DrawData.GraphicLayer.OutLine = new HwCommList<LineSetting> //테두리
                    {
                        new LineSetting(),
                            new LineSetting()
                    };
                        // Outline 0 takes the ON-named file-manager frame keys.
                        PropertySetFunc.Init_LineSetting(Pdata, DrawData.GraphicLayer.OutLine[0], DrawDataRefs,
                                                      ReferenceFileFunc.GRAPHICFILEMANAGER_GRAPHICSPECIAL_ON_BACK_FREAME_USELINE,
                                                      ReferenceFileFunc.GRAPHICFILEMANAGER_GRAPHICSPECIAL_ON_BACK_FREAME_COLOR,
                                                      ReferenceFileFunc.GRAPHICFILEMANAGER_GRAPHICSPECIAL_ON_BACK_FREAME_THICKNESS,
                                                      ReferenceFileFunc.GRAPHICFILEMANAGER_GRAPHICSPECIAL_ON_BACK_FREAME_DASH,
                                                      ReferenceFileFunc.GRAPHICFILEMANAGER_GRAPHICSPECIAL_ON_BACK_FREAME_LINESTYLE,
                                                      ReferenceFileFunc.GRAPHICFILEMANAGER_GRAPHICSPECIAL_ON_BACK_FREAME_BLINK_GROUPBOX,
                                                      ReferenceFileFunc.GRAPHICFILEMANAGER_GRAPHICSPECIAL_ON_BACK_FREAME_BLINK_USEED,
                                                      ReferenceFileFunc.GRAPHICFILEMANAGER_GRAPHICSPECIAL_ON_BACK_FREAME_BLINK_SPEED);

                        // Outline 1 takes the OFF-named file-manager frame keys.
                        PropertySetFunc.Init_LineSetting(Pdata, DrawData.GraphicLayer.OutLine[1], DrawDataRefs,
                                                              ReferenceFileFunc.GRAPHICFILEMANAGER_GRAPHICSPECIAL_OFF_BACK_FREAME_USELINE,
                                                              ReferenceFileFunc.GRAPHICFILEMANAGER_GRAPHICSPECIAL_OFF_BACK_FREAME_COLOR,
                                                              ReferenceFileFunc.GRAPHICFILEMANAGER_GRAPHICSPECIAL_OFF_BACK_FREAME_THICKNESS,
                                                              ReferenceFileFunc.GRAPHICFILEMANAGER_GRAPHICSPECIAL_OFF_BACK_FREAME_DASH,
                                                              ReferenceFileFunc.GRAPHICFILEMANAGER_GRAPHICSPECIAL_OFF_BACK_FREAME_LINESTYLE,
                                                              ReferenceFileFunc.GRAPHICFILEMANAGER_GRAPHICSPECIAL_OFF_BACK_FREAME_BLINK_GROUPBOX,
                                                              ReferenceFileFunc.GRAPHICFILEMANAGER_GRAPHICSPECIAL_OFF_BACK_FREAME_BLINK_USEED,
                                                              ReferenceFileFunc.GRAPHICFILEMANAGER_GRAPHICSPECIAL_OFF_BACK_FREAME_BLINK_SPEED);
                    }

                    // Ends the file-manager branch.
                    break;

                // File list is styled from the GRAPHICFILELIST key family, separate from the
                // file-manager keys just above despite the similar names.
                case SpButtonLargeType.FileList:
                    // File-list background defaults apply only to an empty list.
                    if (DrawData.GraphicLayer.Background.Count == 0)
                    {
                        // Builds the two file-list fill entries.
                        DrawData.GraphicLayer.Background = new HwCommList<FillSetting>
                    {
                        new FillSetting(),
                        new FillSetting()
                    };

                        // Entry 0 is configured from the ON-named file-list fill keys.
                        PropertySetFunc.Init_FillSetting(Pdata, DrawData.GraphicLayer.Background[0], DrawDataRefs,
                                                         ReferenceFileFunc.GRAPHICFILELIST_GRAPHICSPECIAL_ON_BACK_FILL_GROUPBOX,
                                                         ReferenceFileFunc.GRAPHICFILELIST_GRAPHICSPECIAL_ON_BACK_FILL_TYPE,
                                                         ReferenceFileFunc.GRAPHICFILELIST_GRAPHICSPECIAL_ON_BACK_FILL_SOLIDFILL,
                                                         ReferenceFileFunc.GRAPHICFILELIST_GRAPHICSPECIAL_ON_BACK_FILL_GRADIENT,
                                                         ReferenceFileFunc.GRAPHICFILELIST_GRAPHICSPECIAL_ON_BACK_FILL_PATTERN,
                                                         ReferenceFileFunc.GRAPHICFILELIST_GRAPHICSPECIAL_ON_BACK_FILL_PATTERNFORECOLOR,
                                                         ReferenceFileFunc.GRAPHICFILELIST_GRAPHICSPECIAL_ON_BACK_FILL_PATTERNBACKCOLOR,
                                                         ReferenceFileFunc.GRAPHICFILELIST_GRAPHICSPECIAL_ON_BACK_FILL_DEFAULTLIBRARY,
                                                         ReferenceFileFunc.GRAPHICFILELIST_GRAPHICSPECIAL_ON_BACK_FILL_IMAGEIMAGESTRECH,
                                                         ReferenceFileFunc.GRAPHICFILELIST_GRAPHICSPECIAL_ON_BACK_FILL_VECTORIMAGESTRECH,
                                                         ReferenceFileFunc.GRAPHICFILELIST_GRAPHICSPECIAL_ON_BACK_FILL_DEFAULTLIBESTRECH,
                                                         ReferenceFileFunc.GRAPHICFILELIST_GRAPHICSPECIAL_ON_BACK_FILL_PROJECTFIND,
                                                         ReferenceFileFunc.GRAPHICFILELIST_GRAPHICSPECIAL_ON_BACK_FILL_FIND,
                                                         ReferenceFileFunc.GRAPHICFILELIST_GRAPHICSPECIAL_ON_BACK_FILL_VECTOR_PROJECTFIND,
                                                         ReferenceFileFunc.GRAPHICFILELIST_GRAPHICSPECIAL_ON_BACK_FILL_VECTOR_FIND,
                                                         ReferenceFileFunc.GRAPHICFILELIST_GRAPHICSPECIAL_ON_BACK_FILL_GIF_PROJECTFIND,
                                                         ReferenceFileFunc.GRAPHICFILELIST_GRAPHICSPECIAL_ON_BACK_FILL_GIF_FIND,
                                                         ReferenceFileFunc.GRAPHICFILELIST_GRAPHICSPECIAL_ON_BACK_FILL_GIF_EDIT,
                                                         ReferenceFileFunc.GRAPHICFILELIST_GRAPHICSPECIAL_ON_BACK_FILL_DEFALUTLIB,
                                                         ReferenceFileFunc.GRAPHICFILELIST_GRAPHICSPECIAL_ON_BACK_FILL_PART_PROJECTFIND,
                                                         ReferenceFileFunc.GRAPHICFILELIST_GRAPHICSPECIAL_ON_BACK_FILL_PART_FIND,
                                                         ReferenceFileFunc.GRAPHICFILELIST_GRAPHICSPECIAL_ON_BACK_FILL_BASESHAPEFRAMECOLOR,
                                                         ReferenceFileFunc.GRAPHICFILELIST_GRAPHICSPECIAL_ON_BACK_FILL_BASESHAPEFLATECOLOR,
                                                         ReferenceFileFunc.GRAPHICFILELIST_GRAPHICSPECIAL_ON_BACK_FILL_BASESHAPETYPE,
                                                         ReferenceFileFunc.GRAPHICFILELIST_GRAPHICSPECIAL_ON_BACK_FILL_MASK_GROUPBOX,
                                                         ReferenceFileFunc.GRAPHICFILELIST_GRAPHICSPECIAL_ON_BACK_FILL_MASK_TYPE,
                                                         ReferenceFileFunc.GRAPHICFILELIST_GRAPHICSPECIAL_ON_BACK_FILL_MASK_PATTERN,
                                                         ReferenceFileFunc.GRAPHICFILELIST_GRAPHICSPECIAL_ON_BACK_FILL_BLINK_GROUPBOX,
                                                         ReferenceFileFunc.GRAPHICFILELIST_GRAPHICSPECIAL_ON_BACK_FILL_BLINK_USEED,
                                                         ReferenceFileFunc.GRAPHICFILELIST_GRAPHICSPECIAL_ON_BACK_FILL_BLINK_SPEED);

                        // Entry 1 is configured from the OFF-named file-list fill keys.
                        PropertySetFunc.Init_FillSetting(Pdata, DrawData.GraphicLayer.Background[1], DrawDataRefs,
                                                      ReferenceFileFunc.GRAPHICFILELIST_GRAPHICSPECIAL_OFF_BACK_FILL_GROUPBOX,
                                                      ReferenceFileFunc.GRAPHICFILELIST_GRAPHICSPECIAL_OFF_BACK_FILL_TYPE,
                                                      ReferenceFileFunc.GRAPHICFILELIST_GRAPHICSPECIAL_OFF_BACK_FILL_SOLIDFILL,
                                                      ReferenceFileFunc.GRAPHICFILELIST_GRAPHICSPECIAL_OFF_BACK_FILL_GRADIENT,
                                                      ReferenceFileFunc.GRAPHICFILELIST_GRAPHICSPECIAL_OFF_BACK_FILL_PATTERN,
                                                      ReferenceFileFunc.GRAPHICFILELIST_GRAPHICSPECIAL_OFF_BACK_FILL_PATTERNFORECOLOR,
                                                      ReferenceFileFunc.GRAPHICFILELIST_GRAPHICSPECIAL_OFF_BACK_FILL_PATTERNBACKCOLOR,
                                                      ReferenceFileFunc.GRAPHICFILELIST_GRAPHICSPECIAL_OFF_BACK_FILL_DEFAULTLIBRARY,
                                                      ReferenceFileFunc.GRAPHICFILELIST_GRAPHICSPECIAL_OFF_BACK_FILL_IMAGEIMAGESTRECH,
                                                      ReferenceFileFunc.GRAPHICFILELIST_GRAPHICSPECIAL_OFF_BACK_FILL_VECTORIMAGESTRECH,
                                                      ReferenceFileFunc.GRAPHICFILELIST_GRAPHICSPECIAL_OFF_BACK_FILL_DEFAULTLIBESTRECH,
                                                      ReferenceFileFunc.GRAPHICFILELIST_GRAPHICSPECIAL_OFF_BACK_FILL_PROJECTFIND,
                                                      ReferenceFileFunc.GRAPHICFILELIST_GRAPHICSPECIAL_OFF_BACK_FILL_FIND,
                                                      ReferenceFileFunc.GRAPHICFILELIST_GRAPHICSPECIAL_OFF_BACK_FILL_VECTOR_PROJECTFIND,
                                                      ReferenceFileFunc.GRAPHICFILELIST_GRAPHICSPECIAL_OFF_BACK_FILL_VECTOR_FIND,
                                                      ReferenceFileFunc.GRAPHICFILELIST_GRAPHICSPECIAL_OFF_BACK_FILL_GIF_PROJECTFIND,
                                                      ReferenceFileFunc.GRAPHICFILELIST_GRAPHICSPECIAL_OFF_BACK_FILL_GIF_FIND,
                                                      ReferenceFileFunc.GRAPHICFILELIST_GRAPHICSPECIAL_OFF_BACK_FILL_GIF_EDIT,
                                                      ReferenceFileFunc.GRAPHICFILELIST_GRAPHICSPECIAL_OFF_BACK_FILL_DEFALUTLIB,
                                                      ReferenceFileFunc.GRAPHICFILELIST_GRAPHICSPECIAL_OFF_BACK_FILL_PART_PROJECTFIND,
                                                      ReferenceFileFunc.GRAPHICFILELIST_GRAPHICSPECIAL_OFF_BACK_FILL_PART_FIND,
                                                      ReferenceFileFunc.GRAPHICFILELIST_GRAPHICSPECIAL_OFF_BACK_FILL_BASESHAPEFRAMECOLOR,
                                                      ReferenceFileFunc.GRAPHICFILELIST_GRAPHICSPECIAL_OFF_BACK_FILL_BASESHAPEFLATECOLOR,
                                                      ReferenceFileFunc.GRAPHICFILELIST_GRAPHICSPECIAL_OFF_BACK_FILL_BASESHAPETYPE,
                                                      ReferenceFileFunc.GRAPHICFILELIST_GRAPHICSPECIAL_OFF_BACK_FILL_MASK_GROUPBOX,
                                                      ReferenceFileFunc.GRAPHICFILELIST_GRAPHICSPECIAL_OFF_BACK_FILL_MASK_TYPE,
                                                      ReferenceFileFunc.GRAPHICFILELIST_GRAPHICSPECIAL_OFF_BACK_FILL_MASK_PATTERN,
                                                      ReferenceFileFunc.GRAPHICFILELIST_GRAPHICSPECIAL_OFF_BACK_FILL_BLINK_GROUPBOX,
                                                      ReferenceFileFunc.GRAPHICFILELIST_GRAPHICSPECIAL_OFF_BACK_FILL_BLINK_USEED,
                                                      ReferenceFileFunc.GRAPHICFILELIST_GRAPHICSPECIAL_OFF_BACK_FILL_BLINK_SPEED);
                    }

                    // File-list text defaults are added only when the list is empty.
                    if (DrawData.GraphicLayer.Char.Count == 0)
                    {
                        // Both file-list text slots come from the core font helper.
                        DrawData.GraphicLayer.Char = new HwCommList<CharSetting>
                    {
                        PropertySetFunc.CoreCharSettingFontType(Pdata,false,ModelFontKinds.ALL),
                        PropertySetFunc.CoreCharSettingFontType(Pdata,false,ModelFontKinds.ALL)
                    };

                        // Slot 0 takes the ON-named file-list text keys.
                        PropertySetFunc.Init_CharSetting(Pdata, DrawData.GraphicLayer.Char[0], DrawDataRefs,
                                                     ReferenceFileFunc.GRAPHICFILELIST_GRAPHICSPECIAL_ON_CHAR_BASE_USEED,
                                                     ReferenceFileFunc.GRAPHICFILELIST_GRAPHICSPECIAL_ON_CHAR_BASE_FONTTYPE,
                                                     ReferenceFileFunc.GRAPHICFILELIST_GRAPHICSPECIAL_ON_CHAR_BASE_VETOR_DATATYPE,
                                                     ReferenceFileFunc.GRAPHICFILELIST_GRAPHICSPECIAL_ON_CHAR_BASE_VETOR_FONTNAME,
                                                     ReferenceFileFunc.GRAPHICFILELIST_GRAPHICSPECIAL_ON_CHAR_BASE_VETOR_FONTSIZE,
                                                     ReferenceFileFunc.GRAPHICFILELIST_GRAPHICSPECIAL_ON_CHAR_BASE_VETOR_FONTHSTRECH,
                                                     ReferenceFileFunc.GRAPHICFILELIST_GRAPHICSPECIAL_ON_CHAR_BASE_VETOR_FONTFORECOLOR,
                                                     ReferenceFileFunc.GRAPHICFILELIST_GRAPHICSPECIAL_ON_CHAR_BASE_VETOR_FONTBACKCOLOR,
                                                     ReferenceFileFunc.GRAPHICFILELIST_GRAPHICSPECIAL_ON_CHAR_BASE_VETOR_HORI,
                                                     ReferenceFileFunc.GRAPHICFILELIST_GRAPHICSPECIAL_ON_CHAR_BASE_VETOR_VERTI,
                                                     ReferenceFileFunc.GRAPHICFILELIST_GRAPHICSPECIAL_ON_CHAR_BASE_VETOR_BOLD,
                                                     ReferenceFileFunc.GRAPHICFILELIST_GRAPHICSPECIAL_ON_CHAR_BASE_VETOR_FONTITALIC,
                                                     ReferenceFileFunc.GRAPHICFILELIST_GRAPHICSPECIAL_ON_CHAR_BASE_VETOR_STRIKETHOUGHT,
                                                     ReferenceFileFunc.GRAPHICFILELIST_GRAPHICSPECIAL_ON_CHAR_BASE_VETOR_UNDERLINE,
                                                     ReferenceFileFunc.GRAPHICFILELIST_GRAPHICSPECIAL_ON_CHAR_BASE_VETOR_MARGIN,
                                                     ReferenceFileFunc.GRAPHICFILELIST_GRAPHICSPECIAL_ON_CHAR_BASE_BITMAP_DATATYPE,
                                                     ReferenceFileFunc.GRAPHICFILELIST_GRAPHICSPECIAL_ON_CHAR_BASE_BITMAP_FONTNAME,
                                                     ReferenceFileFunc.GRAPHICFILELIST_GRAPHICSPECIAL_ON_CHAR_BASE_BITMAP_FONTSIZEX,
                                                     ReferenceFileFunc.GRAPHICFILELIST_GRAPHICSPECIAL_ON_CHAR_BASE_BITMAP_FONTSIZEY,
                                                     ReferenceFileFunc.GRAPHICFILELIST_GRAPHICSPECIAL_ON_CHAR_BASE_BITMAP_FONTFORECOLOR,
                                                     ReferenceFileFunc.GRAPHICFILELIST_GRAPHICSPECIAL_ON_CHAR_BASE_BITMAP_FONTBACKCOLOR,
                                                     ReferenceFileFunc.GRAPHICFILELIST_GRAPHICSPECIAL_ON_CHAR_BASE_BITMAP_HORI,
                                                     ReferenceFileFunc.GRAPHICFILELIST_GRAPHICSPECIAL_ON_CHAR_BASE_BITMAP_VERTI,
                                                     ReferenceFileFunc.GRAPHICFILELIST_GRAPHICSPECIAL_ON_CHAR_BASE_BITMAP_SAMLLFONTSIZE,
                                                     ReferenceFileFunc.GRAPHICFILELIST_GRAPHICSPECIAL_ON_CHAR_BASE_BITMAP_LARGEFONTSIZE,
                                                     ReferenceFileFunc.GRAPHICFILELIST_GRAPHICSPECIAL_ON_CHAR_BASE_BITMAP_MARGIN,
                                                     ReferenceFileFunc.GRAPHICFILELIST_GRAPHICSPECIAL_ON_CHAR_BASE_BLINK_GROUPBOX,
                                                     ReferenceFileFunc.GRAPHICFILELIST_GRAPHICSPECIAL_ON_CHAR_BASE_BLINK_USEED,
                                                     ReferenceFileFunc.GRAPHICFILELIST_GRAPHICSPECIAL_ON_CHAR_BASE_BLINK_SPEED);

                        // Slot 1 takes the OFF-named file-list text keys.
                        PropertySetFunc.Init_CharSetting(Pdata, DrawData.GraphicLayer.Char[1], DrawDataRefs,
                                                        ReferenceFileFunc.GRAPHICFILELIST_GRAPHICSPECIAL_OFF_CHAR_BASE_USEED,
                                                        ReferenceFileFunc.GRAPHICFILELIST_GRAPHICSPECIAL_OFF_CHAR_BASE_FONTTYPE,
                                                        ReferenceFileFunc.GRAPHICFILELIST_GRAPHICSPECIAL_OFF_CHAR_BASE_VETOR_DATATYPE,
                                                        ReferenceFileFunc.GRAPHICFILELIST_GRAPHICSPECIAL_OFF_CHAR_BASE_VETOR_FONTNAME,
                                                        ReferenceFileFunc.GRAPHICFILELIST_GRAPHICSPECIAL_OFF_CHAR_BASE_VETOR_FONTSIZE,
                                                        ReferenceFileFunc.GRAPHICFILELIST_GRAPHICSPECIAL_OFF_CHAR_BASE_VETOR_FONTHSTRECH,
                                                        ReferenceFileFunc.GRAPHICFILELIST_GRAPHICSPECIAL_OFF_CHAR_BASE_VETOR_FONTFORECOLOR,
                                                        ReferenceFileFunc.GRAPHICFILELIST_GRAPHICSPECIAL_OFF_CHAR_BASE_VETOR_FONTBACKCOLOR,
                                                        ReferenceFileFunc.GRAPHICFILELIST_GRAPHICSPECIAL_OFF_CHAR_BASE_VETOR_HORI,
                                                        ReferenceFileFunc.GRAPHICFILELIST_GRAPHICSPECIAL_OFF_CHAR_BASE_VETOR_VERTI,
                                                        ReferenceFileFunc.GRAPHICFILELIST_GRAPHICSPECIAL_OFF_CHAR_BASE_VETOR_BOLD,
                                                        ReferenceFileFunc.GRAPHICFILELIST_GRAPHICSPECIAL_OFF_CHAR_BASE_VETOR_FONTITALIC,
                                                        ReferenceFileFunc.GRAPHICFILELIST_GRAPHICSPECIAL_OFF_CHAR_BASE_VETOR_STRIKETHOUGHT,
                                                        ReferenceFileFunc.GRAPHICFILELIST_GRAPHICSPECIAL_OFF_CHAR_BASE_VETOR_UNDERLINE,
                                                        ReferenceFileFunc.GRAPHICFILELIST_GRAPHICSPECIAL_OFF_CHAR_BASE_VETOR_MARGIN,
                                                        ReferenceFileFunc.GRAPHICFILELIST_GRAPHICSPECIAL_OFF_CHAR_BASE_BITMAP_DATATYPE,
                                                        ReferenceFileFunc.GRAPHICFILELIST_GRAPHICSPECIAL_OFF_CHAR_BASE_BITMAP_FONTNAME,
                                                        ReferenceFileFunc.GRAPHICFILELIST_GRAPHICSPECIAL_OFF_CHAR_BASE_BITMAP_FONTSIZEX,
                                                        ReferenceFileFunc.GRAPHICFILELIST_GRAPHICSPECIAL_OFF_CHAR_BASE_BITMAP_FONTSIZEY,
                                                        ReferenceFileFunc.GRAPHICFILELIST_GRAPHICSPECIAL_OFF_CHAR_BASE_BITMAP_FONTFORECOLOR,
                                                        ReferenceFileFunc.GRAPHICFILELIST_GRAPHICSPECIAL_OFF_CHAR_BASE_BITMAP_FONTBACKCOLOR,
                                                        ReferenceFileFunc.GRAPHICFILELIST_GRAPHICSPECIAL_OFF_CHAR_BASE_BITMAP_HORI,
                                                        ReferenceFileFunc.GRAPHICFILELIST_GRAPHICSPECIAL_OFF_CHAR_BASE_BITMAP_VERTI,
                                                        ReferenceFileFunc.GRAPHICFILELIST_GRAPHICSPECIAL_OFF_CHAR_BASE_BITMAP_SAMLLFONTSIZE,
                                                        ReferenceFileFunc.GRAPHICFILELIST_GRAPHICSPECIAL_OFF_CHAR_BASE_BITMAP_LARGEFONTSIZE,
                                                        ReferenceFileFunc.GRAPHICFILELIST_GRAPHICSPECIAL_OFF_CHAR_BASE_BITMAP_MARGIN,
                                                        ReferenceFileFunc.GRAPHICFILELIST_GRAPHICSPECIAL_OFF_CHAR_BASE_BLINK_GROUPBOX,
                                                        ReferenceFileFunc.GRAPHICFILELIST_GRAPHICSPECIAL_OFF_CHAR_BASE_BLINK_USEED,
                                                        ReferenceFileFunc.GRAPHICFILELIST_GRAPHICSPECIAL_OFF_CHAR_BASE_BLINK_SPEED);
                    }

                    // File-list outlines follow the empty-only rule.
                    if (DrawData.GraphicLayer.OutLine.Count == 0)
                    {
                        // Creates the two file-list outline entries.
                        DrawData.GraphicLayer.OutLine = new HwCommList<LineSetting> //테두리
                    {
                        new LineSetting(),
                            new LineSetting()
                    };
                        // Outline 0 takes the ON-named file-list frame keys.
                        PropertySetFunc.Init_LineSetting(Pdata, DrawData.GraphicLayer.OutLine[0], DrawDataRefs,
                                                      ReferenceFileFunc.GRAPHICFILELIST_GRAPHICSPECIAL_ON_BACK_FREAME_USELINE,
                                                      ReferenceFileFunc.GRAPHICFILELIST_GRAPHICSPECIAL_ON_BACK_FREAME_COLOR,
                                                      ReferenceFileFunc.GRAPHICFILELIST_GRAPHICSPECIAL_ON_BACK_FREAME_THICKNESS,
                                                      ReferenceFileFunc.GRAPHICFILELIST_GRAPHICSPECIAL_ON_BACK_FREAME_DASH,
                                                      ReferenceFileFunc.GRAPHICFILELIST_GRAPHICSPECIAL_ON_BACK_FREAME_LINESTYLE,
                                                      ReferenceFileFunc.GRAPHICFILELIST_GRAPHICSPECIAL_ON_BACK_FREAME_BLINK_GROUPBOX,
                                                      ReferenceFileFunc.GRAPHICFILELIST_GRAPHICSPECIAL_ON_BACK_FREAME_BLINK_USEED,
                                                      ReferenceFileFunc.GRAPHICFILELIST_GRAPHICSPECIAL_ON_BACK_FREAME_BLINK_SPEED);

                        // Outline 1 takes the OFF-named file-list frame keys.
                        PropertySetFunc.Init_LineSetting(Pdata, DrawData.GraphicLayer.OutLine[1], DrawDataRefs,
                                                              ReferenceFileFunc.GRAPHICFILELIST_GRAPHICSPECIAL_OFF_BACK_FREAME_USELINE,
                                                              ReferenceFileFunc.GRAPHICFILELIST_GRAPHICSPECIAL_OFF_BACK_FREAME_COLOR,
                                                              ReferenceFileFunc.GRAPHICFILELIST_GRAPHICSPECIAL_OFF_BACK_FREAME_THICKNESS,
                                                              ReferenceFileFunc.GRAPHICFILELIST_GRAPHICSPECIAL_OFF_BACK_FREAME_DASH,
                                                              ReferenceFileFunc.GRAPHICFILELIST_GRAPHICSPECIAL_OFF_BACK_FREAME_LINESTYLE,
                                                              ReferenceFileFunc.GRAPHICFILELIST_GRAPHICSPECIAL_OFF_BACK_FREAME_BLINK_GROUPBOX,
                                                              ReferenceFileFunc.GRAPHICFILELIST_GRAPHICSPECIAL_OFF_BACK_FREAME_BLINK_USEED,
                                                              ReferenceFileFunc.GRAPHICFILELIST_GRAPHICSPECIAL_OFF_BACK_FREAME_BLINK_SPEED);
                    }

                    // Ends the file-list branch.
                    break;

                // Multimedia is the last styled type, using the GRAPHICMULTIMEDIA key family.
                // After it, Another and ControlKey have no styling case.
                case SpButtonLargeType.Multimedia:

                    // Multimedia background defaults are written only into an empty list.
                    if (DrawData.GraphicLayer.Background.Count == 0)
                    {
                        // Builds the two multimedia fill entries; only the indentation of this
                        // initializer differs from the other cases.
                        DrawData.GraphicLayer.Background = new HwCommList<FillSetting>
                        {
                        new FillSetting(),
                            new FillSetting()
                        };

                        // Entry 0 is configured from the ON-named multimedia fill keys.
                        PropertySetFunc.Init_FillSetting(Pdata, DrawData.GraphicLayer.Background[0], DrawDataRefs,
                                                         ReferenceFileFunc.GRAPHICMULTIMEDIA_GRAPHICSPECIAL_ON_BACK_FILL_GROUPBOX,
                                                         ReferenceFileFunc.GRAPHICMULTIMEDIA_GRAPHICSPECIAL_ON_BACK_FILL_TYPE,
                                                         ReferenceFileFunc.GRAPHICMULTIMEDIA_GRAPHICSPECIAL_ON_BACK_FILL_SOLIDFILL,
                                                         ReferenceFileFunc.GRAPHICMULTIMEDIA_GRAPHICSPECIAL_ON_BACK_FILL_GRADIENT,
                                                         ReferenceFileFunc.GRAPHICMULTIMEDIA_GRAPHICSPECIAL_ON_BACK_FILL_PATTERN,
                                                         ReferenceFileFunc.GRAPHICMULTIMEDIA_GRAPHICSPECIAL_ON_BACK_FILL_PATTERNFORECOLOR,
                                                         ReferenceFileFunc.GRAPHICMULTIMEDIA_GRAPHICSPECIAL_ON_BACK_FILL_PATTERNBACKCOLOR,
                                                         ReferenceFileFunc.GRAPHICMULTIMEDIA_GRAPHICSPECIAL_ON_BACK_FILL_DEFAULTLIBRARY,
                                                         ReferenceFileFunc.GRAPHICMULTIMEDIA_GRAPHICSPECIAL_ON_BACK_FILL_IMAGEIMAGESTRECH,
                                                         ReferenceFileFunc.GRAPHICMULTIMEDIA_GRAPHICSPECIAL_ON_BACK_FILL_VECTORIMAGESTRECH,
                                                         ReferenceFileFunc.GRAPHICMULTIMEDIA_GRAPHICSPECIAL_ON_BACK_FILL_DEFAULTLIBESTRECH,
                                                         ReferenceFileFunc.GRAPHICMULTIMEDIA_GRAPHICSPECIAL_ON_BACK_FILL_PROJECTFIND,
                                                         ReferenceFileFunc.GRAPHICMULTIMEDIA_GRAPHICSPECIAL_ON_BACK_FILL_FIND,
                                                         ReferenceFileFunc.GRAPHICMULTIMEDIA_GRAPHICSPECIAL_ON_BACK_FILL_VECTOR_PROJECTFIND,
                                                         ReferenceFileFunc.GRAPHICMULTIMEDIA_GRAPHICSPECIAL_ON_BACK_FILL_VECTOR_FIND,
                                                         ReferenceFileFunc.GRAPHICMULTIMEDIA_GRAPHICSPECIAL_ON_BACK_FILL_GIF_PROJECTFIND,
                                                         ReferenceFileFunc.GRAPHICMULTIMEDIA_GRAPHICSPECIAL_ON_BACK_FILL_GIF_FIND,
                                                         ReferenceFileFunc.GRAPHICMULTIMEDIA_GRAPHICSPECIAL_ON_BACK_FILL_GIF_EDIT,
                                                         ReferenceFileFunc.GRAPHICMULTIMEDIA_GRAPHICSPECIAL_ON_BACK_FILL_DEFALUTLIB,
                                                         ReferenceFileFunc.GRAPHICMULTIMEDIA_GRAPHICSPECIAL_ON_BACK_FILL_PART_PROJECTFIND,
                                                         ReferenceFileFunc.GRAPHICMULTIMEDIA_GRAPHICSPECIAL_ON_BACK_FILL_PART_FIND,
                                                         ReferenceFileFunc.GRAPHICMULTIMEDIA_GRAPHICSPECIAL_ON_BACK_FILL_BASESHAPEFRAMECOLOR,
                                                         ReferenceFileFunc.GRAPHICMULTIMEDIA_GRAPHICSPECIAL_ON_BACK_FILL_BASESHAPEFLATECOLOR,
                                                         ReferenceFileFunc.GRAPHICMULTIMEDIA_GRAPHICSPECIAL_ON_BACK_FILL_BASESHAPETYPE,
                                                         ReferenceFileFunc.GRAPHICMULTIMEDIA_GRAPHICSPECIAL_ON_BACK_FILL_MASK_GROUPBOX,
                                                         ReferenceFileFunc.GRAPHICMULTIMEDIA_GRAPHICSPECIAL_ON_BACK_FILL_MASK_TYPE,
                                                         ReferenceFileFunc.GRAPHICMULTIMEDIA_GRAPHICSPECIAL_ON_BACK_FILL_MASK_PATTERN,
                                                         ReferenceFileFunc.GRAPHICMULTIMEDIA_GRAPHICSPECIAL_ON_BACK_FILL_BLINK_GROUPBOX,
                                                         ReferenceFileFunc.GRAPHICMULTIMEDIA_GRAPHICSPECIAL_ON_BACK_FILL_BLINK_USEED,
                                                         ReferenceFileFunc.GRAPHICMULTIMEDIA_GRAPHICSPECIAL_ON_BACK_FILL_BLINK_SPEED);

                        // Entry 1 is configured from the OFF-named multimedia fill keys.
                        PropertySetFunc.Init_FillSetting(Pdata, DrawData.GraphicLayer.Background[1], DrawDataRefs,
                                                      ReferenceFileFunc.GRAPHICMULTIMEDIA_GRAPHICSPECIAL_OFF_BACK_FILL_GROUPBOX,
                                                      ReferenceFileFunc.GRAPHICMULTIMEDIA_GRAPHICSPECIAL_OFF_BACK_FILL_TYPE,
                                                      ReferenceFileFunc.GRAPHICMULTIMEDIA_GRAPHICSPECIAL_OFF_BACK_FILL_SOLIDFILL,
                                                      ReferenceFileFunc.GRAPHICMULTIMEDIA_GRAPHICSPECIAL_OFF_BACK_FILL_GRADIENT,
                                                      ReferenceFileFunc.GRAPHICMULTIMEDIA_GRAPHICSPECIAL_OFF_BACK_FILL_PATTERN,
                                                      ReferenceFileFunc.GRAPHICMULTIMEDIA_GRAPHICSPECIAL_OFF_BACK_FILL_PATTERNFORECOLOR,
                                                      ReferenceFileFunc.GRAPHICMULTIMEDIA_GRAPHICSPECIAL_OFF_BACK_FILL_PATTERNBACKCOLOR,
                                                      ReferenceFileFunc.GRAPHICMULTIMEDIA_GRAPHICSPECIAL_OFF_BACK_FILL_DEFAULTLIBRARY,
                                                      ReferenceFileFunc.GRAPHICMULTIMEDIA_GRAPHICSPECIAL_OFF_BACK_FILL_IMAGEIMAGESTRECH,
                                                      ReferenceFileFunc.GRAPHICMULTIMEDIA_GRAPHICSPECIAL_OFF_BACK_FILL_VECTORIMAGESTRECH,
                                                      ReferenceFileFunc.GRAPHICMULTIMEDIA_GRAPHICSPECIAL_OFF_BACK_FILL_DEFAULTLIBESTRECH,
                                                      ReferenceFileFunc.GRAPHICMULTIMEDIA_GRAPHICSPECIAL_OFF_BACK_FILL_PROJECTFIND,
                                                      ReferenceFileFunc.GRAPHICMULTIMEDIA_GRAPHICSPECIAL_OFF_BACK_FILL_FIND,
                                                      ReferenceFileFunc.GRAPHICMULTIMEDIA_GRAPHICSPECIAL_OFF_BACK_FILL_VECTOR_PROJECTFIND,
                                                      ReferenceFileFunc.GRAPHICMULTIMEDIA_GRAPHICSPECIAL_OFF_BACK_FILL_VECTOR_FIND,
                                                      ReferenceFileFunc.GRAPHICMULTIMEDIA_GRAPHICSPECIAL_OFF_BACK_FILL_GIF_PROJECTFIND,
                                                      ReferenceFileFunc.GRAPHICMULTIMEDIA_GRAPHICSPECIAL_OFF_BACK_FILL_GIF_FIND,
                                                      ReferenceFileFunc.GRAPHICMULTIMEDIA_GRAPHICSPECIAL_OFF_BACK_FILL_GIF_EDIT,
                                                      ReferenceFileFunc.GRAPHICMULTIMEDIA_GRAPHICSPECIAL_OFF_BACK_FILL_DEFALUTLIB,
                                                      ReferenceFileFunc.GRAPHICMULTIMEDIA_GRAPHICSPECIAL_OFF_BACK_FILL_PART_PROJECTFIND,
                                                      ReferenceFileFunc.GRAPHICMULTIMEDIA_GRAPHICSPECIAL_OFF_BACK_FILL_PART_FIND,
                                                      ReferenceFileFunc.GRAPHICMULTIMEDIA_GRAPHICSPECIAL_OFF_BACK_FILL_BASESHAPEFRAMECOLOR,
                                                      ReferenceFileFunc.GRAPHICMULTIMEDIA_GRAPHICSPECIAL_OFF_BACK_FILL_BASESHAPEFLATECOLOR,
                                                      ReferenceFileFunc.GRAPHICMULTIMEDIA_GRAPHICSPECIAL_OFF_BACK_FILL_BASESHAPETYPE,
                                                      ReferenceFileFunc.GRAPHICMULTIMEDIA_GRAPHICSPECIAL_OFF_BACK_FILL_MASK_GROUPBOX,
                                                      ReferenceFileFunc.GRAPHICMULTIMEDIA_GRAPHICSPECIAL_OFF_BACK_FILL_MASK_TYPE,
                                                      ReferenceFileFunc.GRAPHICMULTIMEDIA_GRAPHICSPECIAL_OFF_BACK_FILL_MASK_PATTERN,
                                                      ReferenceFileFunc.GRAPHICMULTIMEDIA_GRAPHICSPECIAL_OFF_BACK_FILL_BLINK_GROUPBOX,
                                                      ReferenceFileFunc.GRAPHICMULTIMEDIA_GRAPHICSPECIAL_OFF_BACK_FILL_BLINK_USEED,
                                                      ReferenceFileFunc.GRAPHICMULTIMEDIA_GRAPHICSPECIAL_OFF_BACK_FILL_BLINK_SPEED);
                    }

                    // Multimedia text defaults apply only when the list is empty.
                    if (DrawData.GraphicLayer.Char.Count == 0)
                    {
                        // Both multimedia text slots start from the core font helper.
                        DrawData.GraphicLayer.Char = new HwCommList<CharSetting>
                    {
                        PropertySetFunc.CoreCharSettingFontType(Pdata,false,ModelFontKinds.ALL),
                        PropertySetFunc.CoreCharSettingFontType(Pdata,false,ModelFontKinds.ALL)
                    };

                        // Slot 0 takes the ON-named multimedia text keys.
                        PropertySetFunc.Init_CharSetting(Pdata, DrawData.GraphicLayer.Char[0], DrawDataRefs,
                                                     ReferenceFileFunc.GRAPHICMULTIMEDIA_GRAPHICSPECIAL_ON_CHAR_BASE_USEED,
                                                     ReferenceFileFunc.GRAPHICMULTIMEDIA_GRAPHICSPECIAL_ON_CHAR_BASE_FONTTYPE,
                                                     ReferenceFileFunc.GRAPHICMULTIMEDIA_GRAPHICSPECIAL_ON_CHAR_BASE_VETOR_DATATYPE,
                                                     ReferenceFileFunc.GRAPHICMULTIMEDIA_GRAPHICSPECIAL_ON_CHAR_BASE_VETOR_FONTNAME,
                                                     ReferenceFileFunc.GRAPHICMULTIMEDIA_GRAPHICSPECIAL_ON_CHAR_BASE_VETOR_FONTSIZE,
                                                     ReferenceFileFunc.GRAPHICMULTIMEDIA_GRAPHICSPECIAL_ON_CHAR_BASE_VETOR_FONTHSTRECH,
                                                     ReferenceFileFunc.GRAPHICMULTIMEDIA_GRAPHICSPECIAL_ON_CHAR_BASE_VETOR_FONTFORECOLOR,
                                                     ReferenceFileFunc.GRAPHICMULTIMEDIA_GRAPHICSPECIAL_ON_CHAR_BASE_VETOR_FONTBACKCOLOR,
                                                     ReferenceFileFunc.GRAPHICMULTIMEDIA_GRAPHICSPECIAL_ON_CHAR_BASE_VETOR_HORI,
                                                     ReferenceFileFunc.GRAPHICMULTIMEDIA_GRAPHICSPECIAL_ON_CHAR_BASE_VETOR_VERTI,
                                                     ReferenceFileFunc.GRAPHICMULTIMEDIA_GRAPHICSPECIAL_ON_CHAR_BASE_VETOR_BOLD,
                                                     ReferenceFileFunc.GRAPHICMULTIMEDIA_GRAPHICSPECIAL_ON_CHAR_BASE_VETOR_FONTITALIC,
                                                     ReferenceFileFunc.GRAPHICMULTIMEDIA_GRAPHICSPECIAL_ON_CHAR_BASE_VETOR_STRIKETHOUGHT,
                                                     ReferenceFileFunc.GRAPHICMULTIMEDIA_GRAPHICSPECIAL_ON_CHAR_BASE_VETOR_UNDERLINE,
                                                     ReferenceFileFunc.GRAPHICMULTIMEDIA_GRAPHICSPECIAL_ON_CHAR_BASE_VETOR_MARGIN,
                                                     ReferenceFileFunc.GRAPHICMULTIMEDIA_GRAPHICSPECIAL_ON_CHAR_BASE_BITMAP_DATATYPE,
                                                     ReferenceFileFunc.GRAPHICMULTIMEDIA_GRAPHICSPECIAL_ON_CHAR_BASE_BITMAP_FONTNAME,
                                                     ReferenceFileFunc.GRAPHICMULTIMEDIA_GRAPHICSPECIAL_ON_CHAR_BASE_BITMAP_FONTSIZEX,
                                                     ReferenceFileFunc.GRAPHICMULTIMEDIA_GRAPHICSPECIAL_ON_CHAR_BASE_BITMAP_FONTSIZEY,
                                                     ReferenceFileFunc.GRAPHICMULTIMEDIA_GRAPHICSPECIAL_ON_CHAR_BASE_BITMAP_FONTFORECOLOR,
                                                     ReferenceFileFunc.GRAPHICMULTIMEDIA_GRAPHICSPECIAL_ON_CHAR_BASE_BITMAP_FONTBACKCOLOR,
                                                     ReferenceFileFunc.GRAPHICMULTIMEDIA_GRAPHICSPECIAL_ON_CHAR_BASE_BITMAP_HORI,
                                                     ReferenceFileFunc.GRAPHICMULTIMEDIA_GRAPHICSPECIAL_ON_CHAR_BASE_BITMAP_VERTI,
                                                     ReferenceFileFunc.GRAPHICMULTIMEDIA_GRAPHICSPECIAL_ON_CHAR_BASE_BITMAP_SAMLLFONTSIZE,
                                                     ReferenceFileFunc.GRAPHICMULTIMEDIA_GRAPHICSPECIAL_ON_CHAR_BASE_BITMAP_LARGEFONTSIZE,
                                                     ReferenceFileFunc.GRAPHICMULTIMEDIA_GRAPHICSPECIAL_ON_CHAR_BASE_BITMAP_MARGIN,
                                                     ReferenceFileFunc.GRAPHICMULTIMEDIA_GRAPHICSPECIAL_ON_CHAR_BASE_BLINK_GROUPBOX,
                                                     ReferenceFileFunc.GRAPHICMULTIMEDIA_GRAPHICSPECIAL_ON_CHAR_BASE_BLINK_USEED,
                                                     ReferenceFileFunc.GRAPHICMULTIMEDIA_GRAPHICSPECIAL_ON_CHAR_BASE_BLINK_SPEED);

                        // Slot 1 takes the OFF-named multimedia text keys.
                        PropertySetFunc.Init_CharSetting(Pdata, DrawData.GraphicLayer.Char[1], DrawDataRefs,
                                                        ReferenceFileFunc.GRAPHICMULTIMEDIA_GRAPHICSPECIAL_OFF_CHAR_BASE_USEED,
                                                        ReferenceFileFunc.GRAPHICMULTIMEDIA_GRAPHICSPECIAL_OFF_CHAR_BASE_FONTTYPE,
                                                        ReferenceFileFunc.GRAPHICMULTIMEDIA_GRAPHICSPECIAL_OFF_CHAR_BASE_VETOR_DATATYPE,
                                                        ReferenceFileFunc.GRAPHICMULTIMEDIA_GRAPHICSPECIAL_OFF_CHAR_BASE_VETOR_FONTNAME,
                                                        ReferenceFileFunc.GRAPHICMULTIMEDIA_GRAPHICSPECIAL_OFF_CHAR_BASE_VETOR_FONTSIZE,
                                                        ReferenceFileFunc.GRAPHICMULTIMEDIA_GRAPHICSPECIAL_OFF_CHAR_BASE_VETOR_FONTHSTRECH,
                                                        ReferenceFileFunc.GRAPHICMULTIMEDIA_GRAPHICSPECIAL_OFF_CHAR_BASE_VETOR_FONTFORECOLOR,
                                                        ReferenceFileFunc.GRAPHICMULTIMEDIA_GRAPHICSPECIAL_OFF_CHAR_BASE_VETOR_FONTBACKCOLOR,
                                                        ReferenceFileFunc.GRAPHICMULTIMEDIA_GRAPHICSPECIAL_OFF_CHAR_BASE_VETOR_HORI,
                                                        ReferenceFileFunc.GRAPHICMULTIMEDIA_GRAPHICSPECIAL_OFF_CHAR_BASE_VETOR_VERTI,
                                                        ReferenceFileFunc.GRAPHICMULTIMEDIA_GRAPHICSPECIAL_OFF_CHAR_BASE_VETOR_BOLD,
                                                        ReferenceFileFunc.GRAPHICMULTIMEDIA_GRAPHICSPECIAL_OFF_CHAR_BASE_VETOR_FONTITALIC,
                                                        ReferenceFileFunc.GRAPHICMULTIMEDIA_GRAPHICSPECIAL_OFF_CHAR_BASE_VETOR_STRIKETHOUGHT,
                                                        ReferenceFileFunc.GRAPHICMULTIMEDIA_GRAPHICSPECIAL_OFF_CHAR_BASE_VETOR_UNDERLINE,
                                                        ReferenceFileFunc.GRAPHICMULTIMEDIA_GRAPHICSPECIAL_OFF_CHAR_BASE_VETOR_MARGIN,
                                                        ReferenceFileFunc.GRAPHICMULTIMEDIA_GRAPHICSPECIAL_OFF_CHAR_BASE_BITMAP_DATATYPE,
                                                        ReferenceFileFunc.GRAPHICMULTIMEDIA_GRAPHICSPECIAL_OFF_CHAR_BASE_BITMAP_FONTNAME,
                                                        ReferenceFileFunc.GRAPHICMULTIMEDIA_GRAPHICSPECIAL_OFF_CHAR_BASE_BITMAP_FONTSIZEX,
                                                        ReferenceFileFunc.GRAPHICMULTIMEDIA_GRAPHICSPECIAL_OFF_CHAR_BASE_BITMAP_FONTSIZEY,
                                                        ReferenceFileFunc.GRAPHICMULTIMEDIA_GRAPHICSPECIAL_OFF_CHAR_BASE_BITMAP_FONTFORECOLOR,
                                                        ReferenceFileFunc.GRAPHICMULTIMEDIA_GRAPHICSPECIAL_OFF_CHAR_BASE_BITMAP_FONTBACKCOLOR,
                                                        ReferenceFileFunc.GRAPHICMULTIMEDIA_GRAPHICSPECIAL_OFF_CHAR_BASE_BITMAP_HORI,
                                                        ReferenceFileFunc.GRAPHICMULTIMEDIA_GRAPHICSPECIAL_OFF_CHAR_BASE_BITMAP_VERTI,
                                                        ReferenceFileFunc.GRAPHICMULTIMEDIA_GRAPHICSPECIAL_OFF_CHAR_BASE_BITMAP_SAMLLFONTSIZE,
                                                        ReferenceFileFunc.GRAPHICMULTIMEDIA_GRAPHICSPECIAL_OFF_CHAR_BASE_BITMAP_LARGEFONTSIZE,
                                                        ReferenceFileFunc.GRAPHICMULTIMEDIA_GRAPHICSPECIAL_OFF_CHAR_BASE_BITMAP_MARGIN,
                                                        ReferenceFileFunc.GRAPHICMULTIMEDIA_GRAPHICSPECIAL_OFF_CHAR_BASE_BLINK_GROUPBOX,
                                                        ReferenceFileFunc.GRAPHICMULTIMEDIA_GRAPHICSPECIAL_OFF_CHAR_BASE_BLINK_USEED,
                                                        ReferenceFileFunc.GRAPHICMULTIMEDIA_GRAPHICSPECIAL_OFF_CHAR_BASE_BLINK_SPEED);
                    }

                    // Multimedia outlines follow the same empty-only rule.
                    if (DrawData.GraphicLayer.OutLine.Count == 0)
                    {
                        // Creates the two multimedia outline entries.
                        DrawData.GraphicLayer.OutLine = new HwCommList<LineSetting> //테두리
                    {
                        new LineSetting(),
                            new LineSetting()
                    };
                        // Outline 0 takes the ON-named multimedia frame keys.
                        PropertySetFunc.Init_LineSetting(Pdata, DrawData.GraphicLayer.OutLine[0], DrawDataRefs,
                                                      ReferenceFileFunc.GRAPHICMULTIMEDIA_GRAPHICSPECIAL_ON_BACK_FREAME_USELINE,
                                                      ReferenceFileFunc.GRAPHICMULTIMEDIA_GRAPHICSPECIAL_ON_BACK_FREAME_COLOR,
                                                      ReferenceFileFunc.GRAPHICMULTIMEDIA_GRAPHICSPECIAL_ON_BACK_FREAME_THICKNESS,
                                                      ReferenceFileFunc.GRAPHICMULTIMEDIA_GRAPHICSPECIAL_ON_BACK_FREAME_DASH,
                                                      ReferenceFileFunc.GRAPHICMULTIMEDIA_GRAPHICSPECIAL_ON_BACK_FREAME_LINESTYLE,
                                                      ReferenceFileFunc.GRAPHICMULTIMEDIA_GRAPHICSPECIAL_ON_BACK_FREAME_BLINK_GROUPBOX,
                                                      ReferenceFileFunc.GRAPHICMULTIMEDIA_GRAPHICSPECIAL_ON_BACK_FREAME_BLINK_USEED,
                                                      ReferenceFileFunc.GRAPHICMULTIMEDIA_GRAPHICSPECIAL_ON_BACK_FREAME_BLINK_SPEED);

                        // Outline 1 takes the OFF-named multimedia frame keys.
                        PropertySetFunc.Init_LineSetting(Pdata, DrawData.GraphicLayer.OutLine[1], DrawDataRefs,
                                                              ReferenceFileFunc.GRAPHICMULTIMEDIA_GRAPHICSPECIAL_OFF_BACK_FREAME_USELINE,
                                                              ReferenceFileFunc.GRAPHICMULTIMEDIA_GRAPHICSPECIAL_OFF_BACK_FREAME_COLOR,
                                                              ReferenceFileFunc.GRAPHICMULTIMEDIA_GRAPHICSPECIAL_OFF_BACK_FREAME_THICKNESS,
                                                              ReferenceFileFunc.GRAPHICMULTIMEDIA_GRAPHICSPECIAL_OFF_BACK_FREAME_DASH,
                                                              ReferenceFileFunc.GRAPHICMULTIMEDIA_GRAPHICSPECIAL_OFF_BACK_FREAME_LINESTYLE,
                                                              ReferenceFileFunc.GRAPHICMULTIMEDIA_GRAPHICSPECIAL_OFF_BACK_FREAME_BLINK_GROUPBOX,
                                                              ReferenceFileFunc.GRAPHICMULTIMEDIA_GRAPHICSPECIAL_OFF_BACK_FREAME_BLINK_USEED,
                                                              ReferenceFileFunc.GRAPHICMULTIMEDIA_GRAPHICSPECIAL_OFF_BACK_FREAME_BLINK_SPEED);
                    }
                    // Ends the last styling case. Every Type, styled or not, continues to the
                    // shared settings below.
                    break;
            }

            #region Common Function Part
            // Shared effects are added for every Type, including Another and ControlKey, but only
            // when FigureEffects is null. An existing effect object is never re-initialized.
            if (DrawData.GraphicLayer.FigureEffects == null)
            {
                DrawData.GraphicLayer.FigureEffects = new CommonEffect();
                // The eight effect keys use the GRAPHICSPECIAL_COMMEFFECT prefix with no per-type
                // part, so every large type gets the same shadow and blink defaults. They run, in
                // order: shadow use, group box, colour, distance, direction, then blink group box,
                // use and speed.
                PropertySetFunc.Init_CommonEffect(Pdata, DrawData.GraphicLayer.FigureEffects, DrawDataRefs,
                                                      ReferenceFileFunc.GRAPHICSPECIAL_COMMEFFECT_SHADOW_USED,
                                                      ReferenceFileFunc.GRAPHICSPECIAL_COMMEFFECT_SHADOW_GROUPBOX,
                                                      ReferenceFileFunc.GRAPHICSPECIAL_COMMEFFECT_SHADOW_COLOR,
                                                      ReferenceFileFunc.GRAPHICSPECIAL_COMMEFFECT_SHADOW_DISTANCE,
                                                      ReferenceFileFunc.GRAPHICSPECIAL_COMMEFFECT_SHADOW_DIRECT,
                                                      ReferenceFileFunc.GRAPHICSPECIAL_COMMEFFECT_BLINK_GROUPBOX,
                                                      ReferenceFileFunc.GRAPHICSPECIAL_COMMEFFECT_BLINK_USEED,
                                                      ReferenceFileFunc.GRAPHICSPECIAL_COMMEFFECT_BLINK_SPEED);
            }

            // The six common initializers below all write into the same new CommonSetting, and
            // only when Common was null. A partly filled existing Common is left exactly as it is.
            if (DrawData.Common == null)
            {
                DrawData.Common = new CommonSetting();

                // Unlike the layer initializers, these take DrawDataRefs first and the target
                // second, with no Pdata. The seven auth keys cover group box, rank, only-one
                // check, save-hide, the no-auth window flag, its window id and its button.
                PropertySetFunc.Init_Security_Auth(DrawDataRefs, DrawData.Common,
                                                                 ReferenceFileFunc.GRAPHICSPECIAL_OBJECTAUTH_GROUPBOX,
                                                                 ReferenceFileFunc.GRAPHICSPECIAL_OBJECTAUTH_RANK,
                                                                 ReferenceFileFunc.GRAPHICSPECIAL_OBJECTAUTH_ONLYONECHECK,
                                                                 ReferenceFileFunc.GRAPHICSPECIAL_OBJECTAUTH_USESAVEHIDE,
                                                                 ReferenceFileFunc.GRAPHICSPECIAL_OBJECTAUTH_USENOAUTHWINDOW,
                                                                 ReferenceFileFunc.GRAPHICSPECIAL_OBJECTAUTH_NOAUTHWINDOWID,
                                                                 ReferenceFileFunc.GRAPHICSPECIAL_OBJECTAUTH_NOAUTHWINDOWIDBUTTON);

                // Click options use five keys: group box, minimum-click-time flag and value,
                // confirm window, and confirm-window auto-hide.
                PropertySetFunc.Init_Security_ClickOption(DrawDataRefs, DrawData.Common,
                                                          ReferenceFileFunc.GRAPHICSPECIAL_CLICKOPTIONGROUPBOX,
                                                          ReferenceFileFunc.GRAPHICSPECIAL_CLICKOPTION_USEMINCLICKTIME,
                                                          ReferenceFileFunc.GRAPHICSPECIAL_CLICKOPTION_MINCLICKTIME,
                                                          ReferenceFileFunc.GRAPHICSPECIAL_CLICKOPTION_CONFIRMWINDOW,
                                                          ReferenceFileFunc.GRAPHICSPECIAL_CLICKOPTION_CONFIRMWINDOWAUTOHIDE);


                // The display interlock takes five keys (group box, use condition, trans type, bit
                // number and area number). Its shape matches the control interlock below, so the
                // two key families are easy to swap by mistake.
                PropertySetFunc.Init_InterLock_Display(DrawDataRefs, DrawData.Common,
                                                          ReferenceFileFunc.GRAPHICSPECIAL_INTERLOCK_DISPLAY_GROUPBOX,
                                                          ReferenceFileFunc.GRAPHICSPECIAL_INTERLOCK_DISPLAY_USECONDITION,
                                                          ReferenceFileFunc.GRAPHICSPECIAL_INTERLOCK_DISPLAY_TRANSTYPE,
                                                          ReferenceFileFunc.GRAPHICSPECIAL_INTERLOCK_DISPLAY_BITNUMBER,
                                                          ReferenceFileFunc.GRAPHICSPECIAL_INTERLOCK_DISPLAY_AREANUMBER);

                // The control interlock uses its own CONTROL-named keys in the same five-key order
                // as the display interlock.
                PropertySetFunc.Init_InterLock_Control(DrawDataRefs, DrawData.Common,
                                                          ReferenceFileFunc.GRAPHICSPECIAL_INTERLOCK_CONTROL_GROUPBOX,
                                                          ReferenceFileFunc.GRAPHICSPECIAL_INTERLOCK_CONTROL_USECONDITION,
                                                          ReferenceFileFunc.GRAPHICSPECIAL_INTERLOCK_CONTROL_TRANSTYPE,
                                                          ReferenceFileFunc.GRAPHICSPECIAL_INTERLOCK_CONTROL_BITNUMBER,
                                                          ReferenceFileFunc.GRAPHICSPECIAL_INTERLOCK_CONTROL_AREANUMBER);

                // Script input needs only a group box and a use flag.
                PropertySetFunc.Init_Script_Input(DrawDataRefs, DrawData.Common,
                                                          ReferenceFileFunc.GRAPHICSPECIAL_SCRIPT_INPUT_GROUPBOX,
                                                          ReferenceFileFunc.GRAPHICSPECIAL_SCRIPT_INPUT_USE);

                // Script output mirrors script input with its own two OUTPUT-named keys, which
                // completes the common settings.
                PropertySetFunc.Init_Script_Output(DrawDataRefs, DrawData.Common,
                                                          ReferenceFileFunc.GRAPHICSPECIAL_SCRIPT_OUTPUT_GROUPBOX,
                                                          ReferenceFileFunc.GRAPHICSPECIAL_SCRIPT_OUTPUT_USE);


                #endregion
            }

        }

    }
    #endregion
}
