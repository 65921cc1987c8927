/*
 * Reconciles an already built multi-switch graphic object with the reference entries in
 * DrawDataRefs, changing the members of DrawData in place. The lamp condition is handled first.
 * Then the function entry list is cut to a maximum count, and each function kind is either
 * normalised entry by entry or removed outright, depending on whether its reference entry is
 * enabled. Next, the ON and OFF fill, character and outline settings, the shared effect object and
 * the common security, interlock and script settings are each passed to a PropertySetFunc
 * reconciling helper when present. When a list is empty or an object is null, it is rebuilt and
 * handed to the matching Init_ helper with the same keys. If GetRefInfo returns null for a
 * function kind's entry, entries of that kind keep their loaded values and stay in the list.
 */
using System;
using System.Collections.Generic;
using sydetro;
using sydetro.Type;

namespace LibrarySolution
{
    // ----------------------------------------------------- CSV Format -------------------------------------------------
    /*
     * csv format
     * 이름/번호/타입/분류/ref/def/rangeOrList/min/max/notes
     */
    // ------------------------------------------------------------------------------------------------------------------

    public static partial class ObjectInitFunc
    {
        /// <summary>
        /// Pdata goes only to the fill, character, outline and effect helpers and to
        /// CoreCharSettingFontType; the lamp and function sections work from DrawDataRefs alone.
        /// DrawData itself is never reassigned. Only some of its members are: LampCondition,
        /// Background, Char, OutLine, FigureEffects and Common, plus NumberValue inside word
        /// entries. DrawData, its FunctionSetting list, its GraphicLayer and that layer's
        /// Background, Char and OutLine lists must be non-null, because their Count is read with no
        /// null check.
        /// </summary>
        public static void Trans_GraphicMultiSwitch(ProjectData Pdata, SortedList<string, ReferenceStruct> DrawDataRefs, ref GraphicMultiSwitch DrawData)
        {
            #region ::: Common

            // When the lamp condition is null, this whole section is skipped. No condition is
            // created and UseLamp is not touched, so a null LampCondition is still null when the
            // method returns.
            if (DrawData.LampCondition != null) // Init 함수에서 무조건 만들어지나 Project File Load 시 null로 넣어줄 수 있음.
            {
                // LampCondition
                DrawData.UseLamp = PropertySetFunc.TransFunc_BoolCheck(ReferenceFileFunc.GRAPHICMULTISWITCH_BASE_LAMPCONDITION_USED, DrawDataRefs, DrawData.UseLamp);

                // 사용하지 않도록 설정한 항목은 편집창에 표시되지 않도록 하고 설정된 값은 해당 항목 default값으로 변경
                List<TranslateType> cTranList = new HwCommList<TranslateType>();
                // The RangeOrList of this entry acts as the set of translate types the stored
                // condition may keep. The same key is used again at the end of the section for the
                // enum check of the type itself.
                ReferenceStruct Item3 = ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICMULTISWITCH_BASE_LAMPCONDITION_TRANSTYPE);
                // A null entry leaves cTranList empty. That skips the reset below, but the final
                // enum check on TransType still runs.
                if (Item3 != null)
                {
                    // The codes are collected without duplicates, compared by integer value. For a
                    // list of 0, 1, 1, 2 the result holds three items in first-seen order: 0, 1,
                    // 2.
                    for (int i = 0; i < Item3.RangeOrList.Count; i++)
                    {
                        // Each element is cast straight to TranslateType. A code with no named
                        // enum member is still kept as a numeric enum value and can match a stored
                        // type with the same number.
                        TranslateType curItem = (TranslateType)Item3.RangeOrList[i];
                        if (!(cTranList.Exists(data => data.ToInteger() == curItem.ToInteger()))) cTranList.Add(curItem);
                    }
                }
                // An empty list puts no limit on the current condition; only a non-empty list can
                // cause the reset. Example: with the list {0, 2}, a stored type of 1 resets the
                // condition, while a stored type of 2 keeps it.
                if (cTranList.Count != 0)
                {
                    TranslateType curType = DrawData.LampCondition.TransType;
                    // The whole condition object is replaced, not just its type. Every other field
                    // of the old condition is discarded, and the new BoolCondition's constructor
                    // values take over before the type is checked again.
                    if (!cTranList.Exists(data => data == curType)) DrawData.LampCondition = new BoolCondition();
                }
                // This runs whether or not the reset happened. The stored type goes to
                // TransFunc_EnumCheck as an integer, and the integer it returns, cast back to
                // TranslateType, becomes the type. After a reset, it is the fresh object's type
                // that gets checked, not the old one.
                DrawData.LampCondition.TransType = (TranslateType)PropertySetFunc.TransFunc_EnumCheck(ReferenceFileFunc.GRAPHICMULTISWITCH_BASE_LAMPCONDITION_TRANSTYPE, DrawDataRefs, DrawData.LampCondition.TransType.ToInteger());
            }
            
            // An empty function list skips the count limit and every per-kind pass. The steps run
            // in a fixed order: the count limit, then the bit, word, special and screen-move
            // kinds. Entries dropped by the limit are never examined by the later passes, and
            // removals by kind can shrink the list further. Example: five entries with a limit of
            // 3 keep the first three; if one of those is BitAction and bit actions are disabled,
            // two remain.
            if (DrawData.FunctionSetting.Count != 0)
            {
                // 사용 할 수 있는 Function Data 개수 Check
                ReferenceStruct Item0 = ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICMULTISWITCH_BASE_RUNMAXCOUNTER);
                // The count limit applies only when the run-max-counter entry exists and its
                // Default text passes isNumber. IsEnable on this entry is never read, so the limit
                // applies whether or not the entry is enabled.
                if( Item0 != null)
                {
                    // A blank Default leaves the list at its loaded length, the same as a missing
                    // entry.
                    if( !Item0.Default.IsNullOrEmpty() )
                    {
                        if(Item0.Default.isNumber())
                        {
                            // The limit is taken from the Default text only; no other field of the
                            // entry is involved.
                            int Num = Item0.Default.ToInteger();
                            // Only a limit below the current count trims anything. A limit equal
                            // to or above the count leaves every entry in place.
                            if( Num < DrawData.FunctionSetting.Count)
                            {
                                // Example: five entries with a Default of "3" give RemoveCount 2.
                                // The last two entries are dropped, and the first three are kept
                                // in their saved order.
                                int RemoveCount = DrawData.FunctionSetting.Count - Num;

                                for( int i = 0; i < RemoveCount; ++i)
                                {
                                    // This guards against RemoveCount exceeding the list length.
                                    // If the parsed limit were negative, say -1 with five entries,
                                    // RemoveCount would be 6, and the loop stops with the list
                                    // empty instead of calling RemoveAt with -1.
                                    if(DrawData.FunctionSetting.Count == 0)
                                    {
                                        break;
                                    }

                                    // Removing from the end keeps the earliest entries, and no
                                    // remaining entry changes its index.
                                    DrawData.FunctionSetting.RemoveAt( DrawData.FunctionSetting.Count - 1 );
                                }
                            }
                        }
                    }
                }

                // Bit Function
                ReferenceStruct Item1 = ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICMULTISWITCH_BASE_BITACTION);
                // When the bit-action entry is missing, every BitAction entry is left exactly as
                // loaded: not normalised and not removed.
                if (Item1 != null)
                {
                    // If the entry is enabled, bit entries stay and only their control kind is
                    // normalised. If it is disabled, every BitAction entry is removed in the
                    // branch below, whatever its contents.
                    if (Item1.IsEnable)
                    {
                        for( int i = 0; i < DrawData.FunctionSetting.Count; ++i)
                        {
                            // Only BitAction entries are touched here; word, special and
                            // screen-move entries pass through this loop unchanged.
                            if (DrawData.FunctionSetting[i].FunctionType == FunctionObjectType.BitAction)
                            {
                                // A BitAction entry with no Bit payload is skipped. It stays in
                                // the list and is not normalised.
                                if(DrawData.FunctionSetting[i].Bit == null)
                                {
                                    continue;
                                }

                                // The control kind is checked against the
                                // GRAPHICBITSWITCH_BASE_CONTROLTYPE key, not a GRAPHICMULTISWITCH
                                // key. The integer returned by the check, cast back to
                                // BitFunctionType, replaces the stored value.
                                DrawData.FunctionSetting[i].Bit.BitFunctions = (BitFunctionType)PropertySetFunc.TransFunc_EnumCheck(ReferenceFileFunc.GRAPHICBITSWITCH_BASE_CONTROLTYPE, DrawDataRefs, DrawData.FunctionSetting[i].Bit.BitFunctions.ToInteger());
                            }
                        }
                    }
                    else
                    {
                        // Only entries whose FunctionType is BitAction are removed. Entries of
                        // every other kind keep their relative order.
                        for( int i = 0; i < DrawData.FunctionSetting.Count; ++i)
                        {
                            if( DrawData.FunctionSetting.Count == 0)
                            {
                                break;
                            }

                            if(DrawData.FunctionSetting[i].FunctionType == FunctionObjectType.BitAction)
                            {
                                // RemoveAt shifts every later entry down by one slot, so the next
                                // candidate now sits at index i.
                                DrawData.FunctionSetting.RemoveAt( i );
                                // Stepping i back makes the loop test the entry that slid into
                                // slot i. Example: with kinds [Bit, Bit, Word], i=0 removes the
                                // first Bit, i goes to -1 and then 0, the second Bit is removed,
                                // and the Word entry ends up at index 0 and is kept.
                                --i;
                            }
                        }
                    }
                }

                // Word Function
                ReferenceStruct Item2 = ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICMULTISWITCH_BASE_WORDACTION);
                // When the word-action entry is missing, WordAction entries are left as loaded.
                // Enabled normalises each entry's payload; disabled removes every WordAction
                // entry.
                if (Item2 != null)
                {
                    if (Item2.IsEnable)
                    {
                        for (int i = 0; i < DrawData.FunctionSetting.Count; ++i)
                        {
                            // Only WordAction entries are processed; entries of other kinds are
                            // passed over.
                            if( DrawData.FunctionSetting[i].FunctionType == FunctionObjectType.WordAction)
                            {
                                WordFunction _word = DrawData.FunctionSetting[i].Word;
                                // A WordAction entry with no Word payload is skipped and stays in
                                // the list.
                                if(_word == null) // 혹시 모르니
                                {
                                    continue;
                                }

                                // Set Value
                                if (_word != null)
                                {
                                    // The device address's data type is checked only when an
                                    // address object exists. A null NumberAddress stays null and
                                    // is not created here.
                                    if( _word.NumberAddress != null )
                                    {
                                        _word.NumberAddress.NumberDataType = (NumberDataType)PropertySetFunc.TransFunc_EnumCheck(ReferenceFileFunc.GRAPHICWORDSWITCH_BASE_DEVICETYPE, DrawDataRefs, _word.NumberAddress.NumberDataType.ToInteger());
                                    }

                                    // The word function kind is normalised before the per-function
                                    // data checks. Those checks read their list of kinds from the
                                    // same FUNTIONTYPE reference entry, through a separate lookup.
                                    _word.FuntionType = (WordFunctionType)PropertySetFunc.TransFunc_EnumCheck(ReferenceFileFunc.GRAPHICWORDSWITCH_BASE_FUNTIONTYPE, DrawDataRefs, _word.FuntionType.ToInteger());

                                    #region ::: Function 별 Data 설정 Check


                                    /*                                     Use Item
                                     *                                   StaticValue , ValueAddress
                                     *   - Nothing                           x             x(?)
                                     *   - AddNumber, MinusNumber, Write     0             1
                                     *   - Minimize, Maximize, Default       1             1
                                     *   - SPAdd, SPMinus, Script            x             x(?)
                                     *   
                                     */

                                    ReferenceStruct FuncItem = ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICWORDSWITCH_BASE_FUNTIONTYPE);
                                    // The number value, script and SP adjustments below all
                                    // require this entry to exist and be enabled. Otherwise
                                    // NumberValue, ScriptID and SPType keep their loaded values;
                                    // only the address type and function kind above were checked.
                                    if (FuncItem != null)
                                    {
                                        if (FuncItem.IsEnable)
                                        {
                                            // ChkFunc holds the word function kinds that the
                                            // reference entry lists. The branches below test
                                            // whether a kind is in that list; they never look at
                                            // this entry's own FuntionType. An entry whose kind is
                                            // Script still loses its ScriptID if Script is not
                                            // listed.
                                            List<WordFunctionType> ChkFunc = new HwCommList<WordFunctionType>();
                                            for (int z = 0; z < FuncItem.RangeOrList.Count; ++z)
                                            {
                                                // Elements of RangeOrList are read as plain integers
                                                // here and cast to WordFunctionType only when added
                                                // to ChkFunc.
                                                int WordFunc = FuncItem.RangeOrList[z];
                                                // The comparison is on integers, so a code listed
                                                // twice, for example 3 and 3, is added only once.
                                                if (!(ChkFunc.Exists(data => data.ToInteger() == WordFunc)))
                                                {
                                                    ChkFunc.Add((WordFunctionType)WordFunc);
                                                }
                                            }

                                            // StaticValue
                                            if (!ChkFunc.Exists(data => data == WordFunctionType.AddNumber) && !ChkFunc.Exists(data => data == WordFunctionType.MinusNumber) && !ChkFunc.Exists(data => data == WordFunctionType.WriteNumber))
                                            {
                                                // None of AddNumber, MinusNumber or WriteNumber is
                                                // listed, so the whole number value is replaced by a
                                                // new NumberData. An empty RangeOrList also lands
                                                // here, because ChkFunc then holds nothing. This
                                                // differs from the lamp section, where an empty list
                                                // skips the reset.
                                                _word.NumberValue = new NumberData();
                                            }
                                            else
                                            {
                                                // At least one number-writing kind is listed. The
                                                // value kind is normalised first through the
                                                // DATA_KINDS entry, and the switch below then acts
                                                // on the normalised kind, not the stored one.
                                                _word.NumberValue.ValueType = (NumberValueType)PropertySetFunc.TransFunc_EnumCheck(ReferenceFileFunc.GRAPHICWORDSWITCH_BASE_DATA_KINDS, DrawDataRefs, _word.NumberValue.ValueType.ToInteger());
                                                // Value kinds other than Device and Fixed have no
                                                // case, so both StaticValue and ValueAddress keep
                                                // their loaded contents.
                                                switch (_word.NumberValue.ValueType)
                                                {
                                                    case NumberValueType.Device:
                                                    {
                                                        // For a Device value the static byte list is
                                                        // replaced by an empty list, and ValueAddress is
                                                        // kept as stored.
                                                        _word.NumberValue.StaticValue = new HwCommList< byte >();
                                                    } break;
                                                    case NumberValueType.Fixed:
                                                    {
                                                        // For a Fixed value the address is reset to a new
                                                        // AddressData first. The static bytes are then
                                                        // checked against the DATA_STATIC entry, with
                                                        // StaticValueType passed along, and the list
                                                        // returned replaces StaticValue.
                                                        _word.NumberValue.ValueAddress = new AddressData();
                                                        _word.NumberValue.StaticValue = PropertySetFunc.TransFunc_NumberCheckBytes(ReferenceFileFunc.GRAPHICWORDSWITCH_BASE_DATA_STATIC, DrawDataRefs, _word.NumberValue.StaticValue, _word.NumberValue.StaticValueType);

                                                    } break;
                                                }
                                            }

                                            // Script
                                            if (!ChkFunc.Exists(data => data == WordFunctionType.Script) )
                                            {
                                                // When Script is not among the listed kinds,
                                                // ScriptID becomes -1. When Script is listed, the
                                                // stored ID is left untouched.
                                                _word.ScriptID = -1;
                                            }
                                            
                                            // SP
                                            if (!ChkFunc.Exists(data => data == WordFunctionType.SPAdd) && !ChkFunc.Exists(data => data == WordFunctionType.SPMinus))
                                            {
                                                // SPType goes through the NUMERUP_DATATYPE enum
                                                // check, and the integer returned is cast back to
                                                // WordFunctionSP.
                                                _word.SPType = (WordFunctionSP)PropertySetFunc.TransFunc_EnumCheck(ReferenceFileFunc.GRAPHICWORDSWITCH_BASE_NUMERUP_DATATYPE, DrawDataRefs, _word.SPType.ToInteger());
                                            }
                                            else
                                            {
                                                _word.SPType = (WordFunctionSP)PropertySetFunc.TransFunc_EnumCheck(ReferenceFileFunc.GRAPHICWORDSWITCH_BASE_NUMERUP_DATATYPE, DrawDataRefs, _word.SPType.ToInteger());
                                            }

                                        }
                                    }

                                    #endregion
                                }
                            }
                        }
                    }
                    else
                    {
                        // Same removal pattern as for bit actions, here for WordAction entries.
                        // Entries of other kinds, including any BitAction entries still present,
                        // keep their order.
                        for (int i = 0; i < DrawData.FunctionSetting.Count; ++i)
                        {
                            if (DrawData.FunctionSetting.Count == 0)
                            {
                                break;
                            }

                            if (DrawData.FunctionSetting[i].FunctionType == FunctionObjectType.WordAction)
                            {
                                DrawData.FunctionSetting.RemoveAt(i);
                                // Stepping back keeps the entry that shifted into slot i from
                                // being skipped.
                                --i;
                            }
                        }
                    }
                }

                // Special Function
                ReferenceStruct Item3 = ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICMULTISWITCH_BASE_SPECIALACTION);
                // When the special-action entry is missing, every SpecialAction entry is kept
                // unchanged. Enabled normalises each one; disabled removes them all.
                if (Item3 != null)
                {
                    if (Item3.IsEnable)
                    {
                        for(int i = 0; i < DrawData.FunctionSetting.Count; ++i)
                        {
                            // Only SpecialAction entries are processed; other kinds are passed
                            // over.
                            if(DrawData.FunctionSetting[i].FunctionType == FunctionObjectType.SpecialAction)
                            {
                                // Function
                                SpecialFunction _spFunc = DrawData.FunctionSetting[i].Special;

                                // A SpecialAction entry with no Special payload is skipped and
                                // stays in the list.
                                if (_spFunc == null)
                                {
                                    continue;
                                }

                                // Function Type
                                _spFunc.FunctionType = (SpecialFunctionType)PropertySetFunc.TransFunc_EnumCheck(ReferenceFileFunc.GRAPHICSPECIAL_BASE_FUNCTIONTYPE, DrawDataRefs, _spFunc.FunctionType.ToInteger());
                                
                                // Only the Special function type goes on to the category checks;
                                // every other type stops once its type has been normalised. The
                                // test reads the type returned by the enum check, so a value
                                // changed by that check decides this branch.
                                if ( _spFunc.FunctionType == SpecialFunctionType.Special )  // Initboard Function
                                {
                                    // The button's SpecialFunctionID is turned into a byte array,
                                    // and the code reads its first two elements. An array shorter
                                    // than two bytes throws IndexOutOfRangeException, and Button
                                    // must be non-null at this point.
                                    byte[] _spInitbordByte = SpeicalButtonFunc.GETSpecialFunctionIDByte(_spFunc.Button.SpecialFunctionID);

                                    // Large Item                                    
                                    SpButtonLargeType _largeItem = (SpButtonLargeType)PropertySetFunc.TransFunc_EnumCheck(ReferenceFileFunc.GRAPHICSPECIAL_BASE_FUNCTIONTYPE_LARGETYPEITEMS, DrawDataRefs, _spInitbordByte[0]);

                                    // The first byte, after the LARGETYPEITEMS enum check, picks
                                    // the category in the switch. The helpers, however, receive
                                    // these raw byte values, so a category changed by that check
                                    // is paired with bytes that still hold the ID's original
                                    // values.
                                    int t_small = _spInitbordByte[0], t_third = _spInitbordByte[1];
                                    // The cases differ only in the reference key passed to
                                    // GraphicMultiSwitch_TransFunc_EnumTrans, which takes the
                                    // local _spFunc by ref. A category with no case here, after
                                    // the enum check, leaves _spFunc as it is.
                                    switch (_largeItem)
                            {
                                        // HistoryExplore uses a key without the _SUB suffix; every
                                        // later category passes its _SUB key.
                                        case SpButtonLargeType.HistoryExplore:
                                    {
                                        PropertySetFunc.GraphicMultiSwitch_TransFunc_EnumTrans(DrawDataRefs, ReferenceFileFunc.GRAPHICSPECIAL_BASE_FUNCTIONTYPE_SMALLITEM_HISTORYEXPLORE, t_small, t_third, ref _spFunc);
                                    } break;
                                        case SpButtonLargeType.AlrarmExplore:
                                    {
                                        PropertySetFunc.GraphicMultiSwitch_TransFunc_EnumTrans(DrawDataRefs, ReferenceFileFunc.GRAPHICSPECIAL_BASE_FUNCTIONTYPE_SMALLITEM_ALRARMEXPLORE_SUB, t_small, t_third, ref _spFunc);
                                    }  break;
                                        case SpButtonLargeType.LoggingTable:
                                    {
                                        PropertySetFunc.GraphicMultiSwitch_TransFunc_EnumTrans(DrawDataRefs, ReferenceFileFunc.GRAPHICSPECIAL_BASE_FUNCTIONTYPE_SMALLITEM_LOGGINGTABLE_SUB, t_small, t_third, ref _spFunc);
                                    }  break; 
                                        case SpButtonLargeType.LogginTrend:
                                    {
                                        PropertySetFunc.GraphicMultiSwitch_TransFunc_EnumTrans(DrawDataRefs, ReferenceFileFunc.GRAPHICSPECIAL_BASE_FUNCTIONTYPE_SMALLITEM_LOGGINGTREND_SUB, t_small, t_third, ref _spFunc);
                                    } break;
                                        case SpButtonLargeType.SystemLoggingTable:
                                    {
                                        PropertySetFunc.GraphicMultiSwitch_TransFunc_EnumTrans(DrawDataRefs, ReferenceFileFunc.GRAPHICSPECIAL_BASE_FUNCTIONTYPE_SMALLITEM_SYSTEMLOGGINGTABLE_SUB, t_small, t_third, ref _spFunc);
                                    }  break;
                                        case SpButtonLargeType.RecipeEditor:
                                    {
                                        PropertySetFunc.GraphicMultiSwitch_TransFunc_EnumTrans(DrawDataRefs, ReferenceFileFunc.GRAPHICSPECIAL_BASE_FUNCTIONTYPE_SMALLITEM_RECIPEEDITOR_SUB, t_small, t_third, ref _spFunc);
                                    }  break;
                                        case SpButtonLargeType.FileManager:
                                    {
                                        PropertySetFunc.GraphicMultiSwitch_TransFunc_EnumTrans(DrawDataRefs, ReferenceFileFunc.GRAPHICSPECIAL_BASE_FUNCTIONTYPE_SMALLITEM_FILEMANAGER_SUB, t_small, t_third, ref _spFunc);
                                    }  break;
                                        case SpButtonLargeType.FileList:
                                    {
                                        PropertySetFunc.GraphicMultiSwitch_TransFunc_EnumTrans(DrawDataRefs, ReferenceFileFunc.GRAPHICSPECIAL_BASE_FUNCTIONTYPE_SMALLITEM_FILELIST_SUB, t_small, t_third, ref _spFunc);
                                    }  break;
                                        case SpButtonLargeType.Multimedia:
                                    {
                                        PropertySetFunc.GraphicMultiSwitch_TransFunc_EnumTrans(DrawDataRefs, ReferenceFileFunc.GRAPHICSPECIAL_BASE_FUNCTIONTYPE_SMALLITEM_MULTIMEDIA_SUB, t_small, t_third, ref _spFunc);
                                    }  break;
                                        case SpButtonLargeType.Another:
                                    {
                                        PropertySetFunc.GraphicMultiSwitch_TransFunc_EnumTrans(DrawDataRefs, ReferenceFileFunc.GRAPHICSPECIAL_BASE_FUNCTIONTYPE_SMALLITEM_ANOTHER_SUB, t_small, t_third, ref _spFunc);
                                    }  break;
                                        case SpButtonLargeType.ControlKey:
                                    {
                                        // ControlKey is the last category handled. A new category
                                        // needs its own case with its own key, or its entries get
                                        // no further check.
                                        PropertySetFunc.GraphicMultiSwitch_TransFunc_EnumTrans(DrawDataRefs, ReferenceFileFunc.GRAPHICSPECIAL_BASE_FUNCTIONTYPE_SMALLITEM_CONTROLKEY_SUB, t_small, t_third, ref _spFunc);
                                    }  break; // 확장 버튼 항목..
                            }
                                }
                            }
                        }
                    }
                    else
                    {
                        // Same removal pattern, here for SpecialAction entries; the remaining
                        // kinds keep their order.
                        for (int i = 0; i < DrawData.FunctionSetting.Count; ++i)
                        {
                            if (DrawData.FunctionSetting.Count == 0)
                            {
                                break;
                            }

                            if (DrawData.FunctionSetting[i].FunctionType == FunctionObjectType.SpecialAction)
                            {
                                DrawData.FunctionSetting.RemoveAt(i);
                                // Stepping back keeps the entry that shifted into slot i from
                                // being skipped.
                                --i;
                            }
                        }
                    }
                }

                // Screen Move
                ReferenceStruct Item4 = ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICMULTISWITCH_BASE_SCREENMOVE);
                // When the screen-move entry is missing, ScreenMove entries are left as loaded.
                // Enabled normalises each one; disabled removes them all.
                if (Item4 != null)
                {
                    if (Item4.IsEnable)
                    {
                        for(int i = 0; i < DrawData.FunctionSetting.Count; ++i)
                        {
                            // Only ScreenMove entries are processed; other kinds are passed over.
                            if(DrawData.FunctionSetting[i].FunctionType == FunctionObjectType.ScreenMove)
                            {
                                ScreenChangeFunction _screenMove = DrawData.FunctionSetting[i].ScreenChange;
                                // A ScreenMove entry with no ScreenChange payload is skipped and
                                // stays in the list.
                                if(_screenMove == null)
                                {
                                    continue;
                                }
                                
                                // The screen function kind is normalised whatever the state of the
                                // fixed-screen entry looked up next.
                                _screenMove.ScreenFunction = (ScreenFunctionType)PropertySetFunc.TransFunc_EnumCheck(ReferenceFileFunc.GRAPHICSCREENCHANGESW_SCREENFUNCTION, DrawDataRefs, _screenMove.ScreenFunction.ToInteger());

                                // The fixed-screen entry is looked up inside the loop, once for
                                // each ScreenMove entry that has a payload.
                                ReferenceStruct Item5 = ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICSCREENCHANGESW_SCREENFUNCTION_FIXEDSCREEN);
                                if (Item5 != null)
                                {
                                    // The stored FixedScreen is forced to the reference Default
                                    // only when the fixed-screen entry is disabled. When it is
                                    // enabled, the saved screen number is kept. Example: disabled
                                    // with a Default of "12" sets FixedScreen to 12 on every
                                    // ScreenMove entry.
                                    if (!Item5.IsEnable)
                                    {
                                        // A blank or non-numeric Default leaves FixedScreen
                                        // unchanged, even when the entry is disabled.
                                        if( !Item5.Default.IsNullOrEmpty() )
                                        {
                                            if( Item5.Default.isNumber() )
                                            {
                                                _screenMove.FixedScreen = Item5.Default.ToInteger();
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        // Same removal pattern, here for ScreenMove entries; the remaining kinds
                        // keep their order.
                        for (int i = 0; i < DrawData.FunctionSetting.Count; ++i)
                        {
                            if (DrawData.FunctionSetting.Count == 0)
                            {
                                break;
                            }

                            if (DrawData.FunctionSetting[i].FunctionType == FunctionObjectType.ScreenMove)
                            {
                                DrawData.FunctionSetting.RemoveAt(i);
                                // Stepping back keeps the entry that shifted into slot i from
                                // being skipped.
                                --i;
                            }
                        }
                    }
                }
            }

            #endregion

            #region ::: Graphic Layer

            #region ::: Background Fill

            // A non-empty list is indexed at the ON and OFF positions taken from
            // ComControls.GFixedStateType, so it must hold an entry at both. Each state gets its
            // own key set: ON keys for the ON slot, OFF keys for the OFF slot.
            if (DrawData.GraphicLayer.Background.Count != 0)
            {
                // Existing fill settings go to TransFunc_FillSetting. The keys are positional, so
                // their order must follow that helper's parameter list exactly, and two swapped
                // keys would check a setting against the wrong entry.
                PropertySetFunc.TransFunc_FillSetting(Pdata
                                                    , DrawData.GraphicLayer.Background[(int)ComControls.GFixedStateType.ON]
                                                    , DrawDataRefs
                                                    , ReferenceFileFunc.GRAPHICMULTISWITCH_ON_BACK_FILL_GROUPBOX
                                                    , ReferenceFileFunc.GRAPHICMULTISWITCH_ON_BACK_FILL_TYPE
                                                    , ReferenceFileFunc.GRAPHICMULTISWITCH_ON_BACK_FILL_SOLIDFILL
                                                    , ReferenceFileFunc.GRAPHICMULTISWITCH_ON_BACK_FILL_GRADIENT
                                                    , ReferenceFileFunc.GRAPHICMULTISWITCH_ON_BACK_FILL_PATTERN
                                                    , ReferenceFileFunc.GRAPHICMULTISWITCH_ON_BACK_FILL_PATTERNFORECOLOR
                                                    , ReferenceFileFunc.GRAPHICMULTISWITCH_ON_BACK_FILL_PATTERNBACKCOLOR
                                                    , ReferenceFileFunc.GRAPHICMULTISWITCH_ON_BACK_FILL_DEFAULTLIBRARY
                                                    , ReferenceFileFunc.GRAPHICMULTISWITCH_ON_BACK_FILL_IMAGEIMAGESTRECH
                                                    , ReferenceFileFunc.GRAPHICMULTISWITCH_ON_BACK_FILL_VECTORIMAGESTRECH
                                                    , ReferenceFileFunc.GRAPHICMULTISWITCH_ON_BACK_FILL_DEFAULTLIBESTRECH
                                                    , ReferenceFileFunc.GRAPHICMULTISWITCH_ON_BACK_FILL_PROJECTFIND
                                                    , ReferenceFileFunc.GRAPHICMULTISWITCH_ON_BACK_FILL_FIND
                                                    , ReferenceFileFunc.GRAPHICMULTISWITCH_ON_BACK_FILL_VECTOR_PROJECTFIND
                                                    , ReferenceFileFunc.GRAPHICMULTISWITCH_ON_BACK_FILL_VECTOR_FIND
                                                    , ReferenceFileFunc.GRAPHICMULTISWITCH_ON_BACK_FILL_GIF_PROJECTFIND
                                                    , ReferenceFileFunc.GRAPHICMULTISWITCH_ON_BACK_FILL_GIF_FIND
                                                    , ReferenceFileFunc.GRAPHICMULTISWITCH_ON_BACK_FILL_GIF_EDIT
                                                    , ReferenceFileFunc.GRAPHICMULTISWITCH_ON_BACK_FILL_DEFALUTLIB
                                                    , ReferenceFileFunc.GRAPHICMULTISWITCH_ON_BACK_FILL_PART_PROJECTFIND
                                                    , ReferenceFileFunc.GRAPHICMULTISWITCH_ON_BACK_FILL_PART_FIND
                                                    , ReferenceFileFunc.GRAPHICMULTISWITCH_ON_BACK_FILL_BASESHAPEFRAMECOLOR
                                                    , ReferenceFileFunc.GRAPHICMULTISWITCH_ON_BACK_FILL_BASESHAPEFLATECOLOR
                                                    , ReferenceFileFunc.GRAPHICMULTISWITCH_ON_BACK_FILL_BASESHAPETYPE
                                                    , ReferenceFileFunc.GRAPHICMULTISWITCH_ON_BACK_FILL_MASK_GROUPBOX
                                                    , ReferenceFileFunc.GRAPHICMULTISWITCH_ON_BACK_FILL_MASK_TYPE
                                                    , ReferenceFileFunc.GRAPHICMULTISWITCH_ON_BACK_FILL_MASK_PATTERN
                                                    , ReferenceFileFunc.GRAPHICMULTISWITCH_ON_BACK_FILL_BLINK_GROUPBOX
                                                    , ReferenceFileFunc.GRAPHICMULTISWITCH_ON_BACK_FILL_BLINK_USEED
                                                    , ReferenceFileFunc.GRAPHICMULTISWITCH_ON_BACK_FILL_BLINK_SPEED);

                // Same call for the OFF slot. The ON and OFF key lists run in parallel, differing
                // only in the ON_ and OFF_ part of each name, and must be kept in step when either
                // one is edited.
                PropertySetFunc.TransFunc_FillSetting(Pdata
                                                    , DrawData.GraphicLayer.Background[(int)ComControls.GFixedStateType.OFF]
                                                    , DrawDataRefs
                                                    , ReferenceFileFunc.GRAPHICMULTISWITCH_OFF_BACK_FILL_GROUPBOX
                                                    , ReferenceFileFunc.GRAPHICMULTISWITCH_OFF_BACK_FILL_TYPE
                                                    , ReferenceFileFunc.GRAPHICMULTISWITCH_OFF_BACK_FILL_SOLIDFILL
                                                    , ReferenceFileFunc.GRAPHICMULTISWITCH_OFF_BACK_FILL_GRADIENT
                                                    , ReferenceFileFunc.GRAPHICMULTISWITCH_OFF_BACK_FILL_PATTERN
                                                    , ReferenceFileFunc.GRAPHICMULTISWITCH_OFF_BACK_FILL_PATTERNFORECOLOR
                                                    , ReferenceFileFunc.GRAPHICMULTISWITCH_OFF_BACK_FILL_PATTERNBACKCOLOR
                                                    , ReferenceFileFunc.GRAPHICMULTISWITCH_OFF_BACK_FILL_DEFAULTLIBRARY
                                                    , ReferenceFileFunc.GRAPHICMULTISWITCH_OFF_BACK_FILL_IMAGEIMAGESTRECH
                                                    , ReferenceFileFunc.GRAPHICMULTISWITCH_OFF_BACK_FILL_VECTORIMAGESTRECH
                                                    , ReferenceFileFunc.GRAPHICMULTISWITCH_OFF_BACK_FILL_DEFAULTLIBESTRECH
                                                    , ReferenceFileFunc.GRAPHICMULTISWITCH_OFF_BACK_FILL_PROJECTFIND
                                                    , ReferenceFileFunc.GRAPHICMULTISWITCH_OFF_BACK_FILL_FIND
                                                    , ReferenceFileFunc.GRAPHICMULTISWITCH_OFF_BACK_FILL_VECTOR_PROJECTFIND
                                                    , ReferenceFileFunc.GRAPHICMULTISWITCH_OFF_BACK_FILL_VECTOR_FIND
                                                    , ReferenceFileFunc.GRAPHICMULTISWITCH_OFF_BACK_FILL_GIF_PROJECTFIND
                                                    , ReferenceFileFunc.GRAPHICMULTISWITCH_OFF_BACK_FILL_GIF_FIND
                                                    , ReferenceFileFunc.GRAPHICMULTISWITCH_OFF_BACK_FILL_GIF_EDIT
                                                    , ReferenceFileFunc.GRAPHICMULTISWITCH_OFF_BACK_FILL_DEFALUTLIB
                                                    , ReferenceFileFunc.GRAPHICMULTISWITCH_OFF_BACK_FILL_PART_PROJECTFIND
                                                    , ReferenceFileFunc.GRAPHICMULTISWITCH_OFF_BACK_FILL_PART_FIND
                                                    , ReferenceFileFunc.GRAPHICMULTISWITCH_OFF_BACK_FILL_BASESHAPEFRAMECOLOR
                                                    , ReferenceFileFunc.GRAPHICMULTISWITCH_OFF_BACK_FILL_BASESHAPEFLATECOLOR
                                                    , ReferenceFileFunc.GRAPHICMULTISWITCH_OFF_BACK_FILL_BASESHAPETYPE
                                                    , ReferenceFileFunc.GRAPHICMULTISWITCH_OFF_BACK_FILL_MASK_GROUPBOX
                                                    , ReferenceFileFunc.GRAPHICMULTISWITCH_OFF_BACK_FILL_MASK_TYPE
                                                    , ReferenceFileFunc.GRAPHICMULTISWITCH_OFF_BACK_FILL_MASK_PATTERN
                                                    , ReferenceFileFunc.GRAPHICMULTISWITCH_OFF_BACK_FILL_BLINK_GROUPBOX
                                                    , ReferenceFileFunc.GRAPHICMULTISWITCH_OFF_BACK_FILL_BLINK_USEED
                                                    , ReferenceFileFunc.GRAPHICMULTISWITCH_OFF_BACK_FILL_BLINK_SPEED);
            }
            else
            {
                // An empty list is rebuilt with two fresh FillSetting objects, one for each state
                // indexed below, before the Init_ helper fills them.
                DrawData.GraphicLayer.Background = new HwCommList<FillSetting>() { new FillSetting(), new FillSetting() };

                // Freshly built settings go to Init_FillSetting rather than the Trans helper, with
                // the same key list as the reconciling call above.
                PropertySetFunc.Init_FillSetting(Pdata
                                               , DrawData.GraphicLayer.Background[(int)ComControls.GFixedStateType.ON]
                                               , DrawDataRefs
                                               , ReferenceFileFunc.GRAPHICMULTISWITCH_ON_BACK_FILL_GROUPBOX
                                               , ReferenceFileFunc.GRAPHICMULTISWITCH_ON_BACK_FILL_TYPE
                                               , ReferenceFileFunc.GRAPHICMULTISWITCH_ON_BACK_FILL_SOLIDFILL
                                               , ReferenceFileFunc.GRAPHICMULTISWITCH_ON_BACK_FILL_GRADIENT
                                               , ReferenceFileFunc.GRAPHICMULTISWITCH_ON_BACK_FILL_PATTERN
                                               , ReferenceFileFunc.GRAPHICMULTISWITCH_ON_BACK_FILL_PATTERNFORECOLOR
                                               , ReferenceFileFunc.GRAPHICMULTISWITCH_ON_BACK_FILL_PATTERNBACKCOLOR
                                               , ReferenceFileFunc.GRAPHICMULTISWITCH_ON_BACK_FILL_DEFAULTLIBRARY
                                               , ReferenceFileFunc.GRAPHICMULTISWITCH_ON_BACK_FILL_IMAGEIMAGESTRECH
                                               , ReferenceFileFunc.GRAPHICMULTISWITCH_ON_BACK_FILL_VECTORIMAGESTRECH
                                               , ReferenceFileFunc.GRAPHICMULTISWITCH_ON_BACK_FILL_DEFAULTLIBESTRECH
                                               , ReferenceFileFunc.GRAPHICMULTISWITCH_ON_BACK_FILL_PROJECTFIND
                                               , ReferenceFileFunc.GRAPHICMULTISWITCH_ON_BACK_FILL_FIND
                                               , ReferenceFileFunc.GRAPHICMULTISWITCH_ON_BACK_FILL_VECTOR_PROJECTFIND
                                               , ReferenceFileFunc.GRAPHICMULTISWITCH_ON_BACK_FILL_VECTOR_FIND
                                               , ReferenceFileFunc.GRAPHICMULTISWITCH_ON_BACK_FILL_GIF_PROJECTFIND
                                               , ReferenceFileFunc.GRAPHICMULTISWITCH_ON_BACK_FILL_GIF_FIND
                                               , ReferenceFileFunc.GRAPHICMULTISWITCH_ON_BACK_FILL_GIF_EDIT
                                               , ReferenceFileFunc.GRAPHICMULTISWITCH_ON_BACK_FILL_DEFALUTLIB
                                               , ReferenceFileFunc.GRAPHICMULTISWITCH_ON_BACK_FILL_PART_PROJECTFIND
                                               , ReferenceFileFunc.GRAPHICMULTISWITCH_ON_BACK_FILL_PART_FIND
                                               , ReferenceFileFunc.GRAPHICMULTISWITCH_ON_BACK_FILL_BASESHAPEFRAMECOLOR
                                               , ReferenceFileFunc.GRAPHICMULTISWITCH_ON_BACK_FILL_BASESHAPEFLATECOLOR
                                               , ReferenceFileFunc.GRAPHICMULTISWITCH_ON_BACK_FILL_BASESHAPETYPE
                                               , ReferenceFileFunc.GRAPHICMULTISWITCH_ON_BACK_FILL_MASK_GROUPBOX
                                               , ReferenceFileFunc.GRAPHICMULTISWITCH_ON_BACK_FILL_MASK_TYPE
                                               , ReferenceFileFunc.GRAPHICMULTISWITCH_ON_BACK_FILL_MASK_PATTERN
                                               , ReferenceFileFunc.GRAPHICMULTISWITCH_ON_BACK_FILL_BLINK_GROUPBOX
                                               , ReferenceFileFunc.GRAPHICMULTISWITCH_ON_BACK_FILL_BLINK_USEED
                                               , ReferenceFileFunc.GRAPHICMULTISWITCH_ON_BACK_FILL_BLINK_SPEED);

                // Same initialisation for the OFF slot with the OFF key set.
                PropertySetFunc.Init_FillSetting(Pdata
                                                , DrawData.GraphicLayer.Background[(int)ComControls.GFixedStateType.OFF]
                                                , DrawDataRefs
                                                , ReferenceFileFunc.GRAPHICMULTISWITCH_OFF_BACK_FILL_GROUPBOX
                                                , ReferenceFileFunc.GRAPHICMULTISWITCH_OFF_BACK_FILL_TYPE
                                                , ReferenceFileFunc.GRAPHICMULTISWITCH_OFF_BACK_FILL_SOLIDFILL
                                                , ReferenceFileFunc.GRAPHICMULTISWITCH_OFF_BACK_FILL_GRADIENT
                                                , ReferenceFileFunc.GRAPHICMULTISWITCH_OFF_BACK_FILL_PATTERN
                                                , ReferenceFileFunc.GRAPHICMULTISWITCH_OFF_BACK_FILL_PATTERNFORECOLOR
                                                , ReferenceFileFunc.GRAPHICMULTISWITCH_OFF_BACK_FILL_PATTERNBACKCOLOR
                                                , ReferenceFileFunc.GRAPHICMULTISWITCH_OFF_BACK_FILL_DEFAULTLIBRARY
                                                , ReferenceFileFunc.GRAPHICMULTISWITCH_OFF_BACK_FILL_IMAGEIMAGESTRECH
                                                , ReferenceFileFunc.GRAPHICMULTISWITCH_OFF_BACK_FILL_VECTORIMAGESTRECH
                                                , ReferenceFileFunc.GRAPHICMULTISWITCH_OFF_BACK_FILL_DEFAULTLIBESTRECH
                                                , ReferenceFileFunc.GRAPHICMULTISWITCH_OFF_BACK_FILL_PROJECTFIND
                                                , ReferenceFileFunc.GRAPHICMULTISWITCH_OFF_BACK_FILL_FIND
                                                , ReferenceFileFunc.GRAPHICMULTISWITCH_OFF_BACK_FILL_VECTOR_PROJECTFIND
                                                , ReferenceFileFunc.GRAPHICMULTISWITCH_OFF_BACK_FILL_VECTOR_FIND
                                                , ReferenceFileFunc.GRAPHICMULTISWITCH_OFF_BACK_FILL_GIF_PROJECTFIND
                                                , ReferenceFileFunc.GRAPHICMULTISWITCH_OFF_BACK_FILL_GIF_FIND
                                                , ReferenceFileFunc.GRAPHICMULTISWITCH_OFF_BACK_FILL_GIF_EDIT
                                                , ReferenceFileFunc.GRAPHICMULTISWITCH_OFF_BACK_FILL_DEFALUTLIB
                                                , ReferenceFileFunc.GRAPHICMULTISWITCH_OFF_BACK_FILL_PART_PROJECTFIND
                                                , ReferenceFileFunc.GRAPHICMULTISWITCH_OFF_BACK_FILL_PART_FIND
                                                , ReferenceFileFunc.GRAPHICMULTISWITCH_OFF_BACK_FILL_BASESHAPEFRAMECOLOR
                                                , ReferenceFileFunc.GRAPHICMULTISWITCH_OFF_BACK_FILL_BASESHAPEFLATECOLOR
                                                , ReferenceFileFunc.GRAPHICMULTISWITCH_OFF_BACK_FILL_BASESHAPETYPE
                                                , ReferenceFileFunc.GRAPHICMULTISWITCH_OFF_BACK_FILL_MASK_GROUPBOX
                                                , ReferenceFileFunc.GRAPHICMULTISWITCH_OFF_BACK_FILL_MASK_TYPE
                                                , ReferenceFileFunc.GRAPHICMULTISWITCH_OFF_BACK_FILL_MASK_PATTERN
                                                , ReferenceFileFunc.GRAPHICMULTISWITCH_OFF_BACK_FILL_BLINK_GROUPBOX
                                                , ReferenceFileFunc.GRAPHICMULTISWITCH_OFF_BACK_FILL_BLINK_USEED
                                                , ReferenceFileFunc.GRAPHICMULTISWITCH_OFF_BACK_FILL_BLINK_SPEED);
            }
            #endregion

            #region ::: Character

            // Same two-state pattern as the fill: a non-empty list must hold entries at both the
            // ON and OFF positions.
            if (DrawData.GraphicLayer.Char.Count != 0)
            {
                // Existing ON character settings are reconciled with the ON key set, which covers
                // both the vector and bitmap font groups plus blink.
                PropertySetFunc.TransFunc_CharSetting(Pdata
                                                    , DrawData.GraphicLayer.Char[(int)ComControls.GFixedStateType.ON]
                                                    , DrawDataRefs
                                                    , ReferenceFileFunc.GRAPHICMULTISWITCH_ON_CHAR_BASE_USEED
                                                    , ReferenceFileFunc.GRAPHICMULTISWITCH_ON_CHAR_BASE_FONTTYPE
                                                    , ReferenceFileFunc.GRAPHICMULTISWITCH_ON_CHAR_BASE_VETOR_DATATYPE
                                                    , ReferenceFileFunc.GRAPHICMULTISWITCH_ON_CHAR_BASE_VETOR_FONTNAME
                                                    , ReferenceFileFunc.GRAPHICMULTISWITCH_ON_CHAR_BASE_VETOR_FONTSIZE
                                                    , ReferenceFileFunc.GRAPHICMULTISWITCH_ON_CHAR_BASE_VETOR_FONTHSTRECH
                                                    , ReferenceFileFunc.GRAPHICMULTISWITCH_ON_CHAR_BASE_VETOR_FONTFORECOLOR
                                                    , ReferenceFileFunc.GRAPHICMULTISWITCH_ON_CHAR_BASE_VETOR_FONTBACKCOLOR
                                                    , ReferenceFileFunc.GRAPHICMULTISWITCH_ON_CHAR_BASE_VETOR_HORI
                                                    , ReferenceFileFunc.GRAPHICMULTISWITCH_ON_CHAR_BASE_VETOR_VERTI
                                                    , ReferenceFileFunc.GRAPHICMULTISWITCH_ON_CHAR_BASE_VETOR_BOLD
                                                    , ReferenceFileFunc.GRAPHICMULTISWITCH_ON_CHAR_BASE_VETOR_FONTITALIC
                                                    , ReferenceFileFunc.GRAPHICMULTISWITCH_ON_CHAR_BASE_VETOR_STRIKETHOUGHT
                                                    , ReferenceFileFunc.GRAPHICMULTISWITCH_ON_CHAR_BASE_VETOR_UNDERLINE
                                                    , ReferenceFileFunc.GRAPHICMULTISWITCH_ON_CHAR_BASE_VETOR_MARGIN
                                                    , ReferenceFileFunc.GRAPHICMULTISWITCH_ON_CHAR_BASE_BITMAP_DATATYPE
                                                    , ReferenceFileFunc.GRAPHICMULTISWITCH_ON_CHAR_BASE_BITMAP_FONTNAME
                                                    , ReferenceFileFunc.GRAPHICMULTISWITCH_ON_CHAR_BASE_BITMAP_FONTSIZEX
                                                    , ReferenceFileFunc.GRAPHICMULTISWITCH_ON_CHAR_BASE_BITMAP_FONTSIZEY
                                                    , ReferenceFileFunc.GRAPHICMULTISWITCH_ON_CHAR_BASE_BITMAP_FONTFORECOLOR
                                                    , ReferenceFileFunc.GRAPHICMULTISWITCH_ON_CHAR_BASE_BITMAP_FONTBACKCOLOR
                                                    , ReferenceFileFunc.GRAPHICMULTISWITCH_ON_CHAR_BASE_BITMAP_HORI
                                                    , ReferenceFileFunc.GRAPHICMULTISWITCH_ON_CHAR_BASE_BITMAP_VERTI
                                                    , ReferenceFileFunc.GRAPHICMULTISWITCH_ON_CHAR_BASE_BITMAP_SAMLLFONTSIZE
                                                    , ReferenceFileFunc.GRAPHICMULTISWITCH_ON_CHAR_BASE_BITMAP_LARGEFONTSIZE
                                                    , ReferenceFileFunc.GRAPHICMULTISWITCH_ON_CHAR_BASE_BITMAP_MARGIN
                                                    , ReferenceFileFunc.GRAPHICMULTISWITCH_ON_CHAR_BASE_BLINK_GROUPBOX
                                                    , ReferenceFileFunc.GRAPHICMULTISWITCH_ON_CHAR_BASE_BLINK_USEED
                                                    , ReferenceFileFunc.GRAPHICMULTISWITCH_ON_CHAR_BASE_BLINK_SPEED);

                // Same call for the OFF slot; the OFF key list runs in parallel with the ON list
                // and must be kept in step with it.
                PropertySetFunc.TransFunc_CharSetting(Pdata
                                                    , DrawData.GraphicLayer.Char[(int)ComControls.GFixedStateType.OFF]
                                                    , DrawDataRefs
                                                    , ReferenceFileFunc.GRAPHICMULTISWITCH_OFF_CHAR_BASE_USEED
                                                    , ReferenceFileFunc.GRAPHICMULTISWITCH_OFF_CHAR_BASE_FONTTYPE
                                                    , ReferenceFileFunc.GRAPHICMULTISWITCH_OFF_CHAR_BASE_VETOR_DATATYPE
                                                    , ReferenceFileFunc.GRAPHICMULTISWITCH_OFF_CHAR_BASE_VETOR_FONTNAME
                                                    , ReferenceFileFunc.GRAPHICMULTISWITCH_OFF_CHAR_BASE_VETOR_FONTSIZE
                                                    , ReferenceFileFunc.GRAPHICMULTISWITCH_OFF_CHAR_BASE_VETOR_FONTHSTRECH
                                                    , ReferenceFileFunc.GRAPHICMULTISWITCH_OFF_CHAR_BASE_VETOR_FONTFORECOLOR
                                                    , ReferenceFileFunc.GRAPHICMULTISWITCH_OFF_CHAR_BASE_VETOR_FONTBACKCOLOR
                                                    , ReferenceFileFunc.GRAPHICMULTISWITCH_OFF_CHAR_BASE_VETOR_HORI
                                                    , ReferenceFileFunc.GRAPHICMULTISWITCH_OFF_CHAR_BASE_VETOR_VERTI
                                                    , ReferenceFileFunc.GRAPHICMULTISWITCH_OFF_CHAR_BASE_VETOR_BOLD
                                                    , ReferenceFileFunc.GRAPHICMULTISWITCH_OFF_CHAR_BASE_VETOR_FONTITALIC
                                                    , ReferenceFileFunc.GRAPHICMULTISWITCH_OFF_CHAR_BASE_VETOR_STRIKETHOUGHT
                                                    , ReferenceFileFunc.GRAPHICMULTISWITCH_OFF_CHAR_BASE_VETOR_UNDERLINE
                                                    , ReferenceFileFunc.GRAPHICMULTISWITCH_OFF_CHAR_BASE_VETOR_MARGIN
                                                    , ReferenceFileFunc.GRAPHICMULTISWITCH_OFF_CHAR_BASE_BITMAP_DATATYPE
                                                    , ReferenceFileFunc.GRAPHICMULTISWITCH_OFF_CHAR_BASE_BITMAP_FONTNAME
                                                    , ReferenceFileFunc.GRAPHICMULTISWITCH_OFF_CHAR_BASE_BITMAP_FONTSIZEX
                                                    , ReferenceFileFunc.GRAPHICMULTISWITCH_OFF_CHAR_BASE_BITMAP_FONTSIZEY
                                                    , ReferenceFileFunc.GRAPHICMULTISWITCH_OFF_CHAR_BASE_BITMAP_FONTFORECOLOR
                                                    , ReferenceFileFunc.GRAPHICMULTISWITCH_OFF_CHAR_BASE_BITMAP_FONTBACKCOLOR
                                                    , ReferenceFileFunc.GRAPHICMULTISWITCH_OFF_CHAR_BASE_BITMAP_HORI
                                                    , ReferenceFileFunc.GRAPHICMULTISWITCH_OFF_CHAR_BASE_BITMAP_VERTI
                                                    , ReferenceFileFunc.GRAPHICMULTISWITCH_OFF_CHAR_BASE_BITMAP_SAMLLFONTSIZE
                                                    , ReferenceFileFunc.GRAPHICMULTISWITCH_OFF_CHAR_BASE_BITMAP_LARGEFONTSIZE
                                                    , ReferenceFileFunc.GRAPHICMULTISWITCH_OFF_CHAR_BASE_BITMAP_MARGIN
                                                    , ReferenceFileFunc.GRAPHICMULTISWITCH_OFF_CHAR_BASE_BLINK_GROUPBOX
                                                    , ReferenceFileFunc.GRAPHICMULTISWITCH_OFF_CHAR_BASE_BLINK_USEED
                                                    , ReferenceFileFunc.GRAPHICMULTISWITCH_OFF_CHAR_BASE_BLINK_SPEED);
            }
            else
            {
                // Unlike the fill and outline cases, the two fresh character settings come from
                // CoreCharSettingFontType, called with Pdata, false and ModelFontKinds.ALL, one
                // call per slot, instead of from a bare constructor.
                DrawData.GraphicLayer.Char = new HwCommList<CharSetting>() { PropertySetFunc.CoreCharSettingFontType(Pdata, false, ModelFontKinds.ALL), PropertySetFunc.CoreCharSettingFontType(Pdata, false, ModelFontKinds.ALL) };

                // The new ON character setting is filled by Init_CharSetting with the same keys
                // the reconciling call uses.
                PropertySetFunc.Init_CharSetting(Pdata
                                               , DrawData.GraphicLayer.Char[(int)ComControls.GFixedStateType.ON]
                                               , DrawDataRefs
                                               , ReferenceFileFunc.GRAPHICMULTISWITCH_ON_CHAR_BASE_USEED
                                               , ReferenceFileFunc.GRAPHICMULTISWITCH_ON_CHAR_BASE_FONTTYPE
                                               , ReferenceFileFunc.GRAPHICMULTISWITCH_ON_CHAR_BASE_VETOR_DATATYPE
                                               , ReferenceFileFunc.GRAPHICMULTISWITCH_ON_CHAR_BASE_VETOR_FONTNAME
                                               , ReferenceFileFunc.GRAPHICMULTISWITCH_ON_CHAR_BASE_VETOR_FONTSIZE
                                               , ReferenceFileFunc.GRAPHICMULTISWITCH_ON_CHAR_BASE_VETOR_FONTHSTRECH
                                               , ReferenceFileFunc.GRAPHICMULTISWITCH_ON_CHAR_BASE_VETOR_FONTFORECOLOR
                                               , ReferenceFileFunc.GRAPHICMULTISWITCH_ON_CHAR_BASE_VETOR_FONTBACKCOLOR
                                               , ReferenceFileFunc.GRAPHICMULTISWITCH_ON_CHAR_BASE_VETOR_HORI
                                               , ReferenceFileFunc.GRAPHICMULTISWITCH_ON_CHAR_BASE_VETOR_VERTI
                                               , ReferenceFileFunc.GRAPHICMULTISWITCH_ON_CHAR_BASE_VETOR_BOLD
                                               , ReferenceFileFunc.GRAPHICMULTISWITCH_ON_CHAR_BASE_VETOR_FONTITALIC
                                               , ReferenceFileFunc.GRAPHICMULTISWITCH_ON_CHAR_BASE_VETOR_STRIKETHOUGHT
                                               , ReferenceFileFunc.GRAPHICMULTISWITCH_ON_CHAR_BASE_VETOR_UNDERLINE
                                               , ReferenceFileFunc.GRAPHICMULTISWITCH_ON_CHAR_BASE_VETOR_MARGIN
                                               , ReferenceFileFunc.GRAPHICMULTISWITCH_ON_CHAR_BASE_BITMAP_DATATYPE
                                               , ReferenceFileFunc.GRAPHICMULTISWITCH_ON_CHAR_BASE_BITMAP_FONTNAME
                                               , ReferenceFileFunc.GRAPHICMULTISWITCH_ON_CHAR_BASE_BITMAP_FONTSIZEX
                                               , ReferenceFileFunc.GRAPHICMULTISWITCH_ON_CHAR_BASE_BITMAP_FONTSIZEY
                                               , ReferenceFileFunc.GRAPHICMULTISWITCH_ON_CHAR_BASE_BITMAP_FONTFORECOLOR
                                               , ReferenceFileFunc.GRAPHICMULTISWITCH_ON_CHAR_BASE_BITMAP_FONTBACKCOLOR
                                               , ReferenceFileFunc.GRAPHICMULTISWITCH_ON_CHAR_BASE_BITMAP_HORI
                                               , ReferenceFileFunc.GRAPHICMULTISWITCH_ON_CHAR_BASE_BITMAP_VERTI
                                               , ReferenceFileFunc.GRAPHICMULTISWITCH_ON_CHAR_BASE_BITMAP_SAMLLFONTSIZE
                                               , ReferenceFileFunc.GRAPHICMULTISWITCH_ON_CHAR_BASE_BITMAP_LARGEFONTSIZE
                                               , ReferenceFileFunc.GRAPHICMULTISWITCH_ON_CHAR_BASE_BITMAP_MARGIN
                                               , ReferenceFileFunc.GRAPHICMULTISWITCH_ON_CHAR_BASE_BLINK_GROUPBOX
                                               , ReferenceFileFunc.GRAPHICMULTISWITCH_ON_CHAR_BASE_BLINK_USEED
                                               , ReferenceFileFunc.GRAPHICMULTISWITCH_ON_CHAR_BASE_BLINK_SPEED);

                // Same initialisation for the OFF slot with the OFF key set.
                PropertySetFunc.Init_CharSetting(Pdata
                                               , DrawData.GraphicLayer.Char[(int)ComControls.GFixedStateType.OFF]
                                               , DrawDataRefs
                                               , ReferenceFileFunc.GRAPHICMULTISWITCH_OFF_CHAR_BASE_USEED
                                               , ReferenceFileFunc.GRAPHICMULTISWITCH_OFF_CHAR_BASE_FONTTYPE
                                               , ReferenceFileFunc.GRAPHICMULTISWITCH_OFF_CHAR_BASE_VETOR_DATATYPE
                                               , ReferenceFileFunc.GRAPHICMULTISWITCH_OFF_CHAR_BASE_VETOR_FONTNAME
                                               , ReferenceFileFunc.GRAPHICMULTISWITCH_OFF_CHAR_BASE_VETOR_FONTSIZE
                                               , ReferenceFileFunc.GRAPHICMULTISWITCH_OFF_CHAR_BASE_VETOR_FONTHSTRECH
                                               , ReferenceFileFunc.GRAPHICMULTISWITCH_OFF_CHAR_BASE_VETOR_FONTFORECOLOR
                                               , ReferenceFileFunc.GRAPHICMULTISWITCH_OFF_CHAR_BASE_VETOR_FONTBACKCOLOR
                                               , ReferenceFileFunc.GRAPHICMULTISWITCH_OFF_CHAR_BASE_VETOR_HORI
                                               , ReferenceFileFunc.GRAPHICMULTISWITCH_OFF_CHAR_BASE_VETOR_VERTI
                                               , ReferenceFileFunc.GRAPHICMULTISWITCH_OFF_CHAR_BASE_VETOR_BOLD
                                               , ReferenceFileFunc.GRAPHICMULTISWITCH_OFF_CHAR_BASE_VETOR_FONTITALIC
                                               , ReferenceFileFunc.GRAPHICMULTISWITCH_OFF_CHAR_BASE_VETOR_STRIKETHOUGHT
                                               , ReferenceFileFunc.GRAPHICMULTISWITCH_OFF_CHAR_BASE_VETOR_UNDERLINE
                                               , ReferenceFileFunc.GRAPHICMULTISWITCH_OFF_CHAR_BASE_VETOR_MARGIN
                                               , ReferenceFileFunc.GRAPHICMULTISWITCH_OFF_CHAR_BASE_BITMAP_DATATYPE
                                               , ReferenceFileFunc.GRAPHICMULTISWITCH_OFF_CHAR_BASE_BITMAP_FONTNAME
                                               , ReferenceFileFunc.GRAPHICMULTISWITCH_OFF_CHAR_BASE_BITMAP_FONTSIZEX
                                               , ReferenceFileFunc.GRAPHICMULTISWITCH_OFF_CHAR_BASE_BITMAP_FONTSIZEY
                                               , ReferenceFileFunc.GRAPHICMULTISWITCH_OFF_CHAR_BASE_BITMAP_FONTFORECOLOR
                                               , ReferenceFileFunc.GRAPHICMULTISWITCH_OFF_CHAR_BASE_BITMAP_FONTBACKCOLOR
                                               , ReferenceFileFunc.GRAPHICMULTISWITCH_OFF_CHAR_BASE_BITMAP_HORI
                                               , ReferenceFileFunc.GRAPHICMULTISWITCH_OFF_CHAR_BASE_BITMAP_VERTI
                                               , ReferenceFileFunc.GRAPHICMULTISWITCH_OFF_CHAR_BASE_BITMAP_SAMLLFONTSIZE
                                               , ReferenceFileFunc.GRAPHICMULTISWITCH_OFF_CHAR_BASE_BITMAP_LARGEFONTSIZE
                                               , ReferenceFileFunc.GRAPHICMULTISWITCH_OFF_CHAR_BASE_BITMAP_MARGIN
                                               , ReferenceFileFunc.GRAPHICMULTISWITCH_OFF_CHAR_BASE_BLINK_GROUPBOX
                                               , ReferenceFileFunc.GRAPHICMULTISWITCH_OFF_CHAR_BASE_BLINK_USEED
                                               , ReferenceFileFunc.GRAPHICMULTISWITCH_OFF_CHAR_BASE_BLINK_SPEED);
            }
            #endregion

            #region ::: Outline

            // Same two-state pattern for the outline; a non-empty list must hold entries at both
            // the ON and OFF positions.
            if (DrawData.GraphicLayer.OutLine.Count != 0)
            {
                // Existing ON outline settings are reconciled against the ON frame keys: line use,
                // colour, thickness, dash, style and blink.
                PropertySetFunc.TransFunc_LineSetting(Pdata
                                                    , DrawData.GraphicLayer.OutLine[(int)ComControls.GFixedStateType.ON]
                                                    , DrawDataRefs
                                                    , ReferenceFileFunc.GRAPHICMULTISWITCH_ON_BACK_FREAME_USELINE
                                                    , ReferenceFileFunc.GRAPHICMULTISWITCH_ON_BACK_FREAME_COLOR
                                                    , ReferenceFileFunc.GRAPHICMULTISWITCH_ON_BACK_FREAME_THICKNESS
                                                    , ReferenceFileFunc.GRAPHICMULTISWITCH_ON_BACK_FREAME_DASH
                                                    , ReferenceFileFunc.GRAPHICMULTISWITCH_ON_BACK_FREAME_LINESTYLE
                                                    , ReferenceFileFunc.GRAPHICMULTISWITCH_ON_BACK_FREAME_BLINK_GROUPBOX
                                                    , ReferenceFileFunc.GRAPHICMULTISWITCH_ON_BACK_FREAME_BLINK_USEED
                                                    , ReferenceFileFunc.GRAPHICMULTISWITCH_ON_BACK_FREAME_BLINK_SPEED);

                // Same call for the OFF slot with the parallel OFF frame keys.
                PropertySetFunc.TransFunc_LineSetting(Pdata
                                                    , DrawData.GraphicLayer.OutLine[(int)ComControls.GFixedStateType.OFF]
                                                    , DrawDataRefs
                                                    , ReferenceFileFunc.GRAPHICMULTISWITCH_OFF_BACK_FREAME_USELINE
                                                    , ReferenceFileFunc.GRAPHICMULTISWITCH_OFF_BACK_FREAME_COLOR
                                                    , ReferenceFileFunc.GRAPHICMULTISWITCH_OFF_BACK_FREAME_THICKNESS
                                                    , ReferenceFileFunc.GRAPHICMULTISWITCH_OFF_BACK_FREAME_DASH
                                                    , ReferenceFileFunc.GRAPHICMULTISWITCH_OFF_BACK_FREAME_LINESTYLE
                                                    , ReferenceFileFunc.GRAPHICMULTISWITCH_OFF_BACK_FREAME_BLINK_GROUPBOX
                                                    , ReferenceFileFunc.GRAPHICMULTISWITCH_OFF_BACK_FREAME_BLINK_USEED
                                                    , ReferenceFileFunc.GRAPHICMULTISWITCH_OFF_BACK_FREAME_BLINK_SPEED);
            }
            else
            {
                // An empty list is rebuilt with two new LineSetting objects, one for each state.
                DrawData.GraphicLayer.OutLine = new HwCommList<LineSetting>() { new LineSetting(), new LineSetting() };

                // The new outline settings go to Init_LineSetting with the same frame keys as the
                // reconciling calls.
                PropertySetFunc.Init_LineSetting(Pdata
                                               , DrawData.GraphicLayer.OutLine[(int)ComControls.GFixedStateType.ON]
                                               , DrawDataRefs
                                               , ReferenceFileFunc.GRAPHICMULTISWITCH_ON_BACK_FREAME_USELINE
                                               , ReferenceFileFunc.GRAPHICMULTISWITCH_ON_BACK_FREAME_COLOR
                                               , ReferenceFileFunc.GRAPHICMULTISWITCH_ON_BACK_FREAME_THICKNESS
                                               , ReferenceFileFunc.GRAPHICMULTISWITCH_ON_BACK_FREAME_DASH
                                               , ReferenceFileFunc.GRAPHICMULTISWITCH_ON_BACK_FREAME_LINESTYLE
                                               , ReferenceFileFunc.GRAPHICMULTISWITCH_ON_BACK_FREAME_BLINK_GROUPBOX
                                               , ReferenceFileFunc.GRAPHICMULTISWITCH_ON_BACK_FREAME_BLINK_USEED
                                               , ReferenceFileFunc.GRAPHICMULTISWITCH_ON_BACK_FREAME_BLINK_SPEED);

                PropertySetFunc.Init_LineSetting(Pdata
                                               , DrawData.GraphicLayer.OutLine[(int)ComControls.GFixedStateType.OFF]
                                               , DrawDataRefs
                                               , ReferenceFileFunc.GRAPHICMULTISWITCH_OFF_BACK_FREAME_USELINE
                                               , ReferenceFileFunc.GRAPHICMULTISWITCH_OFF_BACK_FREAME_COLOR
                                               , ReferenceFileFunc.GRAPHICMULTISWITCH_OFF_BACK_FREAME_THICKNESS
                                               , ReferenceFileFunc.GRAPHICMULTISWITCH_OFF_BACK_FREAME_DASH
                                               , ReferenceFileFunc.GRAPHICMULTISWITCH_OFF_BACK_FREAME_LINESTYLE
                                               , ReferenceFileFunc.GRAPHICMULTISWITCH_OFF_BACK_FREAME_BLINK_GROUPBOX
                                               , ReferenceFileFunc.GRAPHICMULTISWITCH_OFF_BACK_FREAME_BLINK_USEED
                                               , ReferenceFileFunc.GRAPHICMULTISWITCH_OFF_BACK_FREAME_BLINK_SPEED);
                
            }

            #endregion

            // Effect
            if (DrawData.GraphicLayer.FigureEffects != null)
            {
                // FigureEffects is one object shared by both states, so a single call with one key
                // set covers it. Unlike the layer lists, it is tested for null rather than for an
                // empty count.
                PropertySetFunc.TransFunc_CommonEffect(Pdata
                                                     , DrawData.GraphicLayer.FigureEffects
                                                     , DrawDataRefs
                                                     , ReferenceFileFunc.GRAPHICMULTISWITCH_COMMEFFECT_SHADOW_USED
                                                     , ReferenceFileFunc.GRAPHICMULTISWITCH_COMMEFFECT_SHADOW_GROUPBOX
                                                     , ReferenceFileFunc.GRAPHICMULTISWITCH_COMMEFFECT_SHADOW_COLOR
                                                     , ReferenceFileFunc.GRAPHICMULTISWITCH_COMMEFFECT_SHADOW_DISTANCE
                                                     , ReferenceFileFunc.GRAPHICMULTISWITCH_COMMEFFECT_SHADOW_DIRECT
                                                     , ReferenceFileFunc.GRAPHICMULTISWITCH_COMMEFFECT_BLINK_GROUPBOX
                                                     , ReferenceFileFunc.GRAPHICMULTISWITCH_COMMEFFECT_BLINK_USEED
                                                     , ReferenceFileFunc.GRAPHICMULTISWITCH_COMMEFFECT_BLINK_SPEED);
            }
            else
            {
                // A null effect object is replaced by a new CommonEffect, so FigureEffects is
                // non-null when the method returns.
                DrawData.GraphicLayer.FigureEffects = new CommonEffect();
                // The new effect object is filled by Init_CommonEffect with the same shadow and
                // blink keys as the reconciling call.
                PropertySetFunc.Init_CommonEffect(Pdata
                                                , DrawData.GraphicLayer.FigureEffects
                                                , DrawDataRefs
                                                , ReferenceFileFunc.GRAPHICMULTISWITCH_COMMEFFECT_SHADOW_USED
                                                , ReferenceFileFunc.GRAPHICMULTISWITCH_COMMEFFECT_SHADOW_GROUPBOX
                                                , ReferenceFileFunc.GRAPHICMULTISWITCH_COMMEFFECT_SHADOW_COLOR
                                                , ReferenceFileFunc.GRAPHICMULTISWITCH_COMMEFFECT_SHADOW_DISTANCE
                                                , ReferenceFileFunc.GRAPHICMULTISWITCH_COMMEFFECT_SHADOW_DIRECT
                                                , ReferenceFileFunc.GRAPHICMULTISWITCH_COMMEFFECT_BLINK_GROUPBOX
                                                , ReferenceFileFunc.GRAPHICMULTISWITCH_COMMEFFECT_BLINK_USEED
                                                , ReferenceFileFunc.GRAPHICMULTISWITCH_COMMEFFECT_BLINK_SPEED);
            }
            #endregion

            #region ::: Common Setting

            // An existing common setting is passed through six reconciling helpers in turn: object
            // authority, click option, display interlock, control interlock, script input and
            // script output. These helpers take DrawDataRefs first and no Pdata.
            if (DrawData.Common != null)
            {
                // Security
                PropertySetFunc.TransFunc_Security_Auth(DrawDataRefs
                                                       , DrawData.Common
                                                       , ReferenceFileFunc.GRAPHICMULTISWITCH_OBJECTAUTH_GROUPBOX
                                                       , ReferenceFileFunc.GRAPHICMULTISWITCH_OBJECTAUTH_RANK
                                                       , ReferenceFileFunc.GRAPHICMULTISWITCH_OBJECTAUTH_ONLYONECHECK
                                                       , ReferenceFileFunc.GRAPHICMULTISWITCH_OBJECTAUTH_USESAVEHIDE
                                                       , ReferenceFileFunc.GRAPHICMULTISWITCH_OBJECTAUTH_USENOAUTHWINDOW
                                                       , ReferenceFileFunc.GRAPHICMULTISWITCH_OBJECTAUTH_NOAUTHWINDOWID
                                                       , ReferenceFileFunc.GRAPHICMULTISWITCH_OBJECTAUTH_NOAUTHWINDOWIDBUTTON);

                // Click option keys cover the minimum click time and the confirm window with its
                // auto-hide.
                PropertySetFunc.TransFunc_Security_ClickOption(DrawDataRefs
                                                              , DrawData.Common
                                                              , ReferenceFileFunc.GRAPHICMULTISWITCH_CLICKOPTIONGROUPBOX
                                                              , ReferenceFileFunc.GRAPHICMULTISWITCH_CLICKOPTION_USEMINCLICKTIME
                                                              , ReferenceFileFunc.GRAPHICMULTISWITCH_CLICKOPTION_MINCLICKTIME
                                                              , ReferenceFileFunc.GRAPHICMULTISWITCH_CLICKOPTION_CONFIRMWINDOW
                                                              , ReferenceFileFunc.GRAPHICMULTISWITCH_CLICKOPTION_CONFIRMWINDOWAUTOHIDE);

                // Display and control interlocks use separate key groups with the same five roles,
                // so their two calls stay parallel.
                PropertySetFunc.TransFunc_InterLock_Display(DrawDataRefs
                                                          , DrawData.Common
                                                          , ReferenceFileFunc.GRAPHICMULTISWITCH_INTERLOCK_DISPLAY_GROUPBOX
                                                          , ReferenceFileFunc.GRAPHICMULTISWITCH_INTERLOCK_DISPLAY_USECONDITION
                                                          , ReferenceFileFunc.GRAPHICMULTISWITCH_INTERLOCK_DISPLAY_TRANSTYPE
                                                          , ReferenceFileFunc.GRAPHICMULTISWITCH_INTERLOCK_DISPLAY_BITNUMBER
                                                          , ReferenceFileFunc.GRAPHICMULTISWITCH_INTERLOCK_DISPLAY_AREANUMBER);

                PropertySetFunc.TransFunc_InterLock_Control(DrawDataRefs
                                                          , DrawData.Common
                                                          , ReferenceFileFunc.GRAPHICMULTISWITCH_INTERLOCK_CONTROL_GROUPBOX
                                                          , ReferenceFileFunc.GRAPHICMULTISWITCH_INTERLOCK_CONTROL_USECONDITION
                                                          , ReferenceFileFunc.GRAPHICMULTISWITCH_INTERLOCK_CONTROL_TRANSTYPE
                                                          , ReferenceFileFunc.GRAPHICMULTISWITCH_INTERLOCK_CONTROL_BITNUMBER
                                                          , ReferenceFileFunc.GRAPHICMULTISWITCH_INTERLOCK_CONTROL_AREANUMBER);

                // Script input and output each take just a group key and a use key.
                PropertySetFunc.TransFunc_Script_Input(DrawDataRefs
                                                     , DrawData.Common
                                                     , ReferenceFileFunc.GRAPHICMULTISWITCH_SCRIPT_INPUT_GROUPBOX
                                                     , ReferenceFileFunc.GRAPHICMULTISWITCH_SCRIPT_INPUT_USE);

                PropertySetFunc.TransFunc_Script_Output(DrawDataRefs
                                                      , DrawData.Common
                                                      , ReferenceFileFunc.GRAPHICMULTISWITCH_SCRIPT_OUTPUT_GROUPBOX
                                                      , ReferenceFileFunc.GRAPHICMULTISWITCH_SCRIPT_OUTPUT_USE);
            }
            else
            {
                // A null common setting is replaced by a new CommonSetting and filled by the six
                // Init_ helpers with the same keys as the reconciling calls. DrawData.Common is
                // therefore non-null when the method returns.
                DrawData.Common = new CommonSetting();

                // Security
                PropertySetFunc.Init_Security_Auth(DrawDataRefs
                                                 , DrawData.Common
                                                 , ReferenceFileFunc.GRAPHICMULTISWITCH_OBJECTAUTH_GROUPBOX
                                                 , ReferenceFileFunc.GRAPHICMULTISWITCH_OBJECTAUTH_RANK
                                                 , ReferenceFileFunc.GRAPHICMULTISWITCH_OBJECTAUTH_ONLYONECHECK
                                                 , ReferenceFileFunc.GRAPHICMULTISWITCH_OBJECTAUTH_USESAVEHIDE
                                                 , ReferenceFileFunc.GRAPHICMULTISWITCH_OBJECTAUTH_USENOAUTHWINDOW
                                                 , ReferenceFileFunc.GRAPHICMULTISWITCH_OBJECTAUTH_NOAUTHWINDOWID
                                                 , ReferenceFileFunc.GRAPHICMULTISWITCH_OBJECTAUTH_NOAUTHWINDOWIDBUTTON);

                // The click option initialisation uses the same keys as its reconciling
                // counterpart.
                PropertySetFunc.Init_Security_ClickOption(DrawDataRefs
                                                        , DrawData.Common
                                                        , ReferenceFileFunc.GRAPHICMULTISWITCH_CLICKOPTIONGROUPBOX
                                                        , ReferenceFileFunc.GRAPHICMULTISWITCH_CLICKOPTION_USEMINCLICKTIME
                                                        , ReferenceFileFunc.GRAPHICMULTISWITCH_CLICKOPTION_MINCLICKTIME
                                                        , ReferenceFileFunc.GRAPHICMULTISWITCH_CLICKOPTION_CONFIRMWINDOW
                                                        , ReferenceFileFunc.GRAPHICMULTISWITCH_CLICKOPTION_CONFIRMWINDOWAUTOHIDE);

                // The display interlock initialisation runs before the control interlock, matching
                // the order of the reconciling calls.
                PropertySetFunc.Init_InterLock_Display(DrawDataRefs
                                                     , DrawData.Common
                                                     , ReferenceFileFunc.GRAPHICMULTISWITCH_INTERLOCK_DISPLAY_GROUPBOX
                                                     , ReferenceFileFunc.GRAPHICMULTISWITCH_INTERLOCK_DISPLAY_USECONDITION
                                                     , ReferenceFileFunc.GRAPHICMULTISWITCH_INTERLOCK_DISPLAY_TRANSTYPE
                                                     , ReferenceFileFunc.GRAPHICMULTISWITCH_INTERLOCK_DISPLAY_BITNUMBER
                                                     , ReferenceFileFunc.GRAPHICMULTISWITCH_INTERLOCK_DISPLAY_AREANUMBER);

                PropertySetFunc.Init_InterLock_Control(DrawDataRefs
                                                     , DrawData.Common
                                                     , ReferenceFileFunc.GRAPHICMULTISWITCH_INTERLOCK_CONTROL_GROUPBOX
                                                     , ReferenceFileFunc.GRAPHICMULTISWITCH_INTERLOCK_CONTROL_USECONDITION
                                                     , ReferenceFileFunc.GRAPHICMULTISWITCH_INTERLOCK_CONTROL_TRANSTYPE
                                                     , ReferenceFileFunc.GRAPHICMULTISWITCH_INTERLOCK_CONTROL_BITNUMBER
                                                     , ReferenceFileFunc.GRAPHICMULTISWITCH_INTERLOCK_CONTROL_AREANUMBER);

                // Script input and output are initialised last, in the same order as the
                // reconciling branch.
                PropertySetFunc.Init_Script_Input(DrawDataRefs
                                                , DrawData.Common
                                                , ReferenceFileFunc.GRAPHICMULTISWITCH_SCRIPT_INPUT_GROUPBOX
                                                , ReferenceFileFunc.GRAPHICMULTISWITCH_SCRIPT_INPUT_USE);

                PropertySetFunc.Init_Script_Output(DrawDataRefs
                                                 , DrawData.Common
                                                 , ReferenceFileFunc.GRAPHICMULTISWITCH_SCRIPT_OUTPUT_GROUPBOX
                                                 , ReferenceFileFunc.GRAPHICMULTISWITCH_SCRIPT_OUTPUT_USE);


            }

            #endregion
        }
    }
}
