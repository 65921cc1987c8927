/*
 * Brings the scheduler, recipe and tag settings of a ProjectData in line with the common setting
 * key list that ReferenceFileFunc.Get_CommonSetting_KeyList returns for Pdata.TargetMachine. The
 * init_ methods fill a new scheduler item or recipe setting with the defaults from that list. The
 * Trans_ methods walk settings already in the project and reshape them in place. They cut lists
 * from the end down to maximum counts, drop run entries whose type is switched off, create or null
 * optional addresses according to flags, and resize recipe data arrays. The detailed bool, enum,
 * number, condition and word-function handling is passed to PropertySetFunc, so these methods
 * mainly choose which key feeds which field and in what order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using sydetro;

namespace LibrarySolution
{
    public static partial class ObjectInitFunc
    {
        /// <summary>
        /// 스케쥴러 항목 기본값 셋팅
        /// </summary>
        public static void init_Scheduler(ProjectData Pdata, SchedulerItem DrawData)
        {
            // The Scheduler category of the machine's common settings supplies every key used
            // below. It is the same category that Trans_Scheduler reads, so new and converted
            // items see one key set.
            SortedList<String, ReferenceStruct> flist = ReferenceFileFunc.Get_CommonSetting_KeyList(Pdata.TargetMachine, RefCommSetting.Scheduler);
            // Conditions is created before the empty-list check. An item therefore leaves this
            // method with a non-null Conditions object even when the machine has no scheduler
            // settings.
            if (DrawData.Conditions == null) DrawData.Conditions = new LoggingCondition();
            // With no keys there are no defaults to apply, so the loaded condition values are left
            // untouched. Otherwise the condition is filled from the logging-type, time, device and
            // condition keys passed to Init_LoggingCondition.
            if (flist.Count == 0) return;

            //조건
            PropertySetFunc.Init_LoggingCondition(DrawData.Conditions, flist, ReferenceFileFunc.COMMON_SCHEDULER_LOGGINGTYPE
                                                              , ReferenceFileFunc.COMMON_SCHEDULER_TIME_TIMETYPE
                                                              , ReferenceFileFunc.COMMON_SCHEDULER_TIME_REPEATCOUNTER
                                                              , ReferenceFileFunc.COMMON_SCHEDULER_TIME_DAY
                                                              , ReferenceFileFunc.COMMON_SCHEDULER_TIME_HOUR
                                                              , ReferenceFileFunc.COMMON_SCHEDULER_TIME_MIN
                                                              , ReferenceFileFunc.COMMON_SCHEDULER_TIME_SEC
                                                              , ReferenceFileFunc.COMMON_SCHEDULER_DEVICE_EDGETYPE
                                                              , ReferenceFileFunc.COMMON_SCHEDULER_DEVICE_REPEATCOUNTER
                                                              , ReferenceFileFunc.COMMON_SCHEDULER_DEVICE_REPEATDAY
                                                              , ReferenceFileFunc.COMMON_SCHEDULER_DEVICE_REPEATHOUR
                                                              , ReferenceFileFunc.COMMON_SCHEDULER_DEVICE_REPEATMINUTE
                                                              , ReferenceFileFunc.COMMON_SCHEDULER_DEVICE_REPEATSEC
                                                              , ReferenceFileFunc.COMMON_SCHEDULER_CONDITION_CONDITIONTYPE
                                                              , ReferenceFileFunc.COMMON_SCHEDULER_CONDITION_EDGETYPE);
        }

        /// <summary>
        /// 스케쥴러 기본값 셋팅
        /// </summary>
        /// <param name="Pdata"></param>
        public static void Trans_Scheduler(ProjectData Pdata)
        {
            // The key list comes from the same Scheduler category as init_Scheduler, so trimming
            // and conversion follow the same limits that new items are built with.
            SortedList<String, ReferenceStruct> flist = ReferenceFileFunc.Get_CommonSetting_KeyList(Pdata.TargetMachine, RefCommSetting.Scheduler);
            // When the machine has no scheduler keys, neither the item list nor any run entry is
            // changed.
            if (flist.Count == 0) return;

            ///최대갯수
            ReferenceStruct item = ReferenceFileFunc.GetRefInfo(flist, ReferenceFileFunc.COMMON_SCHEDULER_MAXCOUNTER);
            // The maximum-count key only takes effect when its entry exists, its Default is
            // non-empty and the Default is numeric. If any of these checks fails, the scheduler
            // list is kept at its current length.
            if (item != null)
            {
                if (!String.IsNullOrEmpty(item.Default))
                {
                    if (item.Default.isNumber())
                    {
                        int _max = item.Default.ToInteger();
                        // This only ever shrinks the list. When the maximum is at least the
                        // current count, nothing is removed and no items are added.
                        if (_max < Pdata.SchedulerSetting.Items.Count)
                        {
                            // n is fixed before the loop starts, and removal always takes the last
                            // entry, so the first _max items survive. For example, with 7 items
                            // and a maximum of 5, n = 2, and the items at index 6 and then index 5
                            // are removed.
                            for (int i = 0, n = Math.Abs(Pdata.SchedulerSetting.Items.Count - _max); i < n; i++)
                            {
                                // This guard ends the loop once the list is empty. That can happen
                                // when the maximum is negative: with -1 and 3 items, n = 4, so the
                                // loop stops after the third removal.
                                if (Pdata.SchedulerSetting.Items.Count == 0) break;
                                Pdata.SchedulerSetting.Items.RemoveAt(Pdata.SchedulerSetting.Items.Count - 1);
                            }
                        }
                    }
                }
            }

            #region "루틴"
            // The loop body changes each item's Conditions and Runinfos but never Items itself, so
            // the foreach enumeration stays valid. Each item's condition is converted with the
            // same fifteen keys that init_Scheduler uses.
            foreach (SchedulerItem scheduler in Pdata.SchedulerSetting.Items)
            {

                //조건
                PropertySetFunc.TransFunc_LoggingCondition(scheduler.Conditions, flist, ReferenceFileFunc.COMMON_SCHEDULER_LOGGINGTYPE
                                                                  , ReferenceFileFunc.COMMON_SCHEDULER_TIME_TIMETYPE
                                                                  , ReferenceFileFunc.COMMON_SCHEDULER_TIME_REPEATCOUNTER
                                                                  , ReferenceFileFunc.COMMON_SCHEDULER_TIME_DAY
                                                                  , ReferenceFileFunc.COMMON_SCHEDULER_TIME_HOUR
                                                                  , ReferenceFileFunc.COMMON_SCHEDULER_TIME_MIN
                                                                  , ReferenceFileFunc.COMMON_SCHEDULER_TIME_SEC
                                                                  , ReferenceFileFunc.COMMON_SCHEDULER_DEVICE_EDGETYPE
                                                                  , ReferenceFileFunc.COMMON_SCHEDULER_DEVICE_REPEATCOUNTER
                                                                  , ReferenceFileFunc.COMMON_SCHEDULER_DEVICE_REPEATDAY
                                                                  , ReferenceFileFunc.COMMON_SCHEDULER_DEVICE_REPEATHOUR
                                                                  , ReferenceFileFunc.COMMON_SCHEDULER_DEVICE_REPEATMINUTE
                                                                  , ReferenceFileFunc.COMMON_SCHEDULER_DEVICE_REPEATSEC
                                                                  , ReferenceFileFunc.COMMON_SCHEDULER_CONDITION_CONDITIONTYPE
                                                                  , ReferenceFileFunc.COMMON_SCHEDULER_CONDITION_EDGETYPE);

                //수행
                if (scheduler.Runinfos.Count != 0)
                {
                    // Run entries are capped with the same pattern as the item list. The first
                    // _max entries are kept and extra entries are removed from the end. This is
                    // reached only for schedulers that have at least one run entry.
                    ReferenceStruct maxrun = ReferenceFileFunc.GetRefInfo(flist, ReferenceFileFunc.COMMON_SCHEDULER_RUNCOUNTER);
                    if (maxrun != null)
                    {
                        if (!String.IsNullOrEmpty(maxrun.Default))
                        {
                            if (maxrun.Default.isNumber())
                            {
                                int _max = maxrun.Default.ToInteger();
                                if (_max < scheduler.Runinfos.Count)
                                {
                                    for (int i = 0, n = Math.Abs(scheduler.Runinfos.Count - _max); i < n; i++)
                                    {
                                        if (scheduler.Runinfos.Count == 0) break;
                                        scheduler.Runinfos.RemoveAt(scheduler.Runinfos.Count - 1);
                                    }
                                }
                            }
                        }
                    }

                    // Each run-type flag starts as true and is passed to Init_BoolCheck as the
                    // current value. The flags are worked out again for every scheduler that has
                    // run entries.
                    bool useBiton = true;
                    bool useBitoff = true;
                    bool useBitreverse = true;
                    bool useWord = true;
                    bool useScript = true;
                    // These flags use Init_BoolCheck rather than the TransFunc_ variant, so they
                    // come from the machine's setting keys and not from any stored project value.
                    useBiton = PropertySetFunc.Init_BoolCheck(ReferenceFileFunc.COMMON_SCHEDULER_RUN_BITON, flist, useBiton);
                    useBitoff = PropertySetFunc.Init_BoolCheck(ReferenceFileFunc.COMMON_SCHEDULER_RUN_BITOFF, flist, useBitoff);
                    useBitreverse = PropertySetFunc.Init_BoolCheck(ReferenceFileFunc.COMMON_SCHEDULER_RUN_BITREVERSE, flist, useBitreverse);
                    useWord = PropertySetFunc.Init_BoolCheck(ReferenceFileFunc.COMMON_SCHEDULER_RUN_WORD, flist, useWord);
                    useScript = PropertySetFunc.Init_BoolCheck(ReferenceFileFunc.COMMON_SCHEDULER_RUN_SCRIPT, flist, useScript);


                    // An index loop is used because entries are removed while walking the list.
                    // After RemoveAt(i), the i-- makes the next pass look at the same index again,
                    // which now holds the following entry. Example with BitON switched off and
                    // runs [BitON, Word, BitON]: at i=0 the first entry is removed, leaving [Word,
                    // BitON]; i=0 keeps Word; i=1 removes BitON, leaving [Word].
                    for (int i = 0; i < scheduler.Runinfos.Count; i++)
                    {
                        // The entry is read before the switch, but removal goes by index. A Word
                        // entry that is kept is changed through this reference.
                        SchedulerRun runitem = scheduler.Runinfos[i];

                        // A RunType value with no case below is kept as it is.
                        switch (runitem.RunType)
                        {
                            case SchedulerRunType.BitON:
                                if (!useBiton)
                                {
                                    scheduler.Runinfos.RemoveAt(i);
                                    i--;
                                }
                                break;
                            case SchedulerRunType.Bitoff:
                                if (!useBitoff)
                                {
                                    scheduler.Runinfos.RemoveAt(i);
                                    i--;
                                }
                                break;
                            case SchedulerRunType.Bitreverse:
                                if (!useBitreverse)
                                {
                                    scheduler.Runinfos.RemoveAt(i);
                                    i--;
                                }
                                break;
                            // A Word entry is the only kind that is changed as well as filtered. A
                            // disabled one is removed, and an enabled one has its WordAddress
                            // filled or converted.
                            case SchedulerRunType.Word:
                                if (!useWord)
                                {
                                    scheduler.Runinfos.RemoveAt(i);
                                    i--;
                                }
                                else
                                {
                                    // A missing WordAddress is created and filled with defaults
                                    // through Init_WordFunction. An existing one goes through
                                    // TransFunc_WordFunction instead. Both calls use the same five
                                    // word-function keys.
                                    if (runitem.WordAddress == null)
                                    {
                                        runitem.WordAddress = new WordFunction();
                                        PropertySetFunc.Init_WordFunction(runitem.WordAddress, flist
                                                                   , ReferenceFileFunc.COMMON_SCHEDULER_RUN_WORD_BASE_DEVICETYPE
                                                                   , ReferenceFileFunc.COMMON_SCHEDULER_RUN_WORD_BASE_FUNTIONTYPE
                                                                   , ReferenceFileFunc.COMMON_SCHEDULER_RUN_WORD_BASE_DATA_KINDS
                                                                   , ReferenceFileFunc.COMMON_SCHEDULER_RUN_WORD_BASE_DATA_STATIC
                                                                   , ReferenceFileFunc.COMMON_SCHEDULER_RUN_WORD_BASE_NUMERUP_DATATYPE);
                                    }
                                    else
                                    {
                                        // The existing word function is converted in place rather
                                        // than replaced, so the values it already holds are handed
                                        // to the conversion.
                                        PropertySetFunc.TransFunc_WordFunction(runitem.WordAddress, flist
                                                                               , ReferenceFileFunc.COMMON_SCHEDULER_RUN_WORD_BASE_DEVICETYPE
                                                                               , ReferenceFileFunc.COMMON_SCHEDULER_RUN_WORD_BASE_FUNTIONTYPE
                                                                               , ReferenceFileFunc.COMMON_SCHEDULER_RUN_WORD_BASE_DATA_KINDS
                                                                               , ReferenceFileFunc.COMMON_SCHEDULER_RUN_WORD_BASE_DATA_STATIC
                                                                               , ReferenceFileFunc.COMMON_SCHEDULER_RUN_WORD_BASE_NUMERUP_DATATYPE);
                                    }
                                }
                                break;
                            // A Script entry is only kept or removed here; nothing inside it is
                            // converted.
                            case SchedulerRunType.Script:
                                if (!useScript)
                                {
                                    scheduler.Runinfos.RemoveAt(i);
                                    i--;
                                }
                                break;
                        }
                    }
                }
            }
            #endregion
        }

        /// <summary>
        /// 레시피 설정값 초기화
        /// </summary>
        /// <param name="Pdata"></param>
        /// <param name="DrawData"></param>
        public static void init_Recipe(ProjectData Pdata, RecipeSetting DrawData)
        {
            // Every recipe key used by this method and by Trans_Recipe comes from the
            // RecipeSetting category of the machine's common settings.
            SortedList<String, ReferenceStruct> flist = ReferenceFileFunc.Get_CommonSetting_KeyList(Pdata.TargetMachine, RefCommSetting.RecipeSetting);
            // With no recipe keys, DrawData keeps every value it came with, including any null
            // addresses.
            if (flist.Count == 0) return;
            // The USEWRITESTART key sets UseWriteStart here, and USEREADSTART sets UseReadStart
            // below.
            DrawData.UseWriteStart = PropertySetFunc.Init_BoolCheck(ReferenceFileFunc.COMMON_RECIPE_SETTING_USEWRITESTART, flist, DrawData.UseWriteStart);
            // This test reads UseReadStart as it stood on entry, because the USEREADSTART key is
            // only applied further down. When it is true, ReadStartAddress is replaced here, and
            // it may be replaced again after that key is read.
            if (DrawData.UseReadStart)
            {
                // init_Recipe assigns a new device address without checking for null, so any
                // ReadStartAddress already set is discarded.
                DrawData.ReadStartAddress = new AddressData();
                DrawData.ReadStartAddress.AddressType = AddressTargetType.DeviceAddress;
            }
            // The edge is passed as an integer: the current WriteStartEdge goes through ToInteger,
            // and the result of Init_EnumCheck is cast back to EdgeTrigger.
            DrawData.WriteStartEdge = (EdgeTrigger)PropertySetFunc.Init_EnumCheck(ReferenceFileFunc.COMMON_RECIPE_SETTING_WRITESTARTEDGE, flist, DrawData.WriteStartEdge.ToInteger());
            DrawData.UseReadStart = PropertySetFunc.Init_BoolCheck(ReferenceFileFunc.COMMON_RECIPE_SETTING_USEREADSTART, flist, DrawData.UseReadStart);
            // A fresh ReadStartAddress of type DeviceAddress is created whenever read start ends
            // up enabled after the key is applied.
            if (DrawData.UseReadStart)
            {
                DrawData.ReadStartAddress = new AddressData();
                DrawData.ReadStartAddress.AddressType = AddressTargetType.DeviceAddress;
            }
            // The read-start edge follows the same integer round trip as the write-start edge
            // above.
            DrawData.ReadStartEdge = (EdgeTrigger)PropertySetFunc.Init_EnumCheck(ReferenceFileFunc.COMMON_RECIPE_SETTING_READSTARTEDGE, flist, DrawData.ReadStartEdge.ToInteger());

            // The work, number and block addresses are only considered when read start or write
            // start is enabled after the keys above. If both are false, those three fields are
            // left as they are.
            if (DrawData.UseReadStart || DrawData.UseWriteStart)
            {
                // An address is created only when its key exists, its Default is non-empty, the
                // Default is numeric and ToBool gives true. In init_Recipe a false result never
                // sets the field to null.
                ReferenceStruct _data = ReferenceFileFunc.GetRefInfo(flist, ReferenceFileFunc.COMMON_RECIPE_SETTING_RECIPEWORKADDRESS);
                if (_data != null)
                {
                    if (!String.IsNullOrEmpty(_data.Default))
                    {
                        if (_data.Default.isNumber())
                        {
                            if (_data.Default.ToBool())
                            {
                                DrawData.RecipeWorkAddress = new AddressData();
                                DrawData.RecipeWorkAddress.AddressType = AddressTargetType.DeviceAddress;
                            }
                        }
                    }
                }

                // The recipe-number address uses the same four-step check and creates a device
                // address only when that check passes.
                _data = ReferenceFileFunc.GetRefInfo(flist, ReferenceFileFunc.COMMON_RECIPE_SETTING_RECIPENOADDRESS);
                if (_data != null)
                {
                    if (!String.IsNullOrEmpty(_data.Default))
                    {
                        if (_data.Default.isNumber())
                        {
                            if (_data.Default.ToBool())
                            {
                                DrawData.RecipeNoAddress = new AddressData();
                                DrawData.RecipeNoAddress.AddressType = AddressTargetType.DeviceAddress;
                            }
                        }
                    }
                }

                // The block address uses the same four-step check as the work and number
                // addresses.
                _data = ReferenceFileFunc.GetRefInfo(flist, ReferenceFileFunc.COMMON_RECIPE_SETTING_RECIPEBLOCKADDRESS);
                if (_data != null)
                {
                    if (!String.IsNullOrEmpty(_data.Default))
                    {
                        if (_data.Default.isNumber())
                        {
                            if (_data.Default.ToBool())
                            {
                                DrawData.RecipeBlockAddress = new AddressData();
                                DrawData.RecipeBlockAddress.AddressType = AddressTargetType.DeviceAddress;
                            }
                        }
                    }
                }
            }

            // The work-write address sits outside the read/write-start guard, so it is handled
            // whatever those two flags are.
            ReferenceStruct _fdata = ReferenceFileFunc.GetRefInfo(flist, ReferenceFileFunc.COMMON_RECIPE_SETTING_RECIPEWORKWRITEADDRESS);
            if (_fdata != null)
            {
                if (!String.IsNullOrEmpty(_fdata.Default))
                {
                    if (_fdata.Default.isNumber())
                    {
                        if (_fdata.Default.ToBool())
                        {
                            DrawData.RecipeWorkWriteAddress = new AddressData();
                            DrawData.RecipeWorkWriteAddress.AddressType = AddressTargetType.DeviceAddress;
                        }
                    }
                }
            }

            ///제어
            DrawData.UseControlDevice = PropertySetFunc.Init_BoolCheck(ReferenceFileFunc.COMMON_RECIPE_SETTING_USECONTROLDEVICE, flist, DrawData.UseControlDevice);

            ///인쇄완료위치어드레스 사용여부
            string data = ReferenceFileFunc.GetRefDefalut(flist, ReferenceFileFunc.COMMON_RECIPE_SETTING_PRINTCOMPLETEADDRESS);
            // GetRefDefalut hands back the Default string directly. Unlike the address keys above,
            // there is no isNumber check here; a non-empty value goes straight to ToBool.
            if (!String.IsNullOrEmpty(data))
                if (data.ToBool())
                {
                    DrawData.PrintCompleteAddress = new AddressData();
                    DrawData.PrintCompleteAddress.AddressType = AddressTargetType.DeviceAddress;
                }

            // The print-error address follows the same rule: it is created on a non-empty Default
            // for which ToBool gives true.
            data = ReferenceFileFunc.GetRefDefalut(flist, ReferenceFileFunc.COMMON_RECIPE_SETTING_PRINTERRORADDRESS);
            if (!String.IsNullOrEmpty(data))
                if (data.ToBool())
                {
                    DrawData.PrintErrorAddress = new AddressData();
                    DrawData.PrintErrorAddress.AddressType = AddressTargetType.DeviceAddress;
                }

            // The backup-start address is created by the same rule as the other print addresses.
            data = ReferenceFileFunc.GetRefDefalut(flist, ReferenceFileFunc.COMMON_RECIPE_SETTING_PRINTBACKUPSTARTADDRESS);
            if (!String.IsNullOrEmpty(data))
                if (data.ToBool())
                {
                    DrawData.PrintBackupStartAddress = new AddressData();
                    DrawData.PrintBackupStartAddress.AddressType = AddressTargetType.DeviceAddress;
                }

            // WriteStartEdge is assigned again, this time from the WRITEBACKUPSTARTEDGE key, with
            // the value from the WRITESTARTEDGE step passed in as the current value. Whatever this
            // call returns is what WriteStartEdge holds when the method ends.
            DrawData.WriteStartEdge = (EdgeTrigger)PropertySetFunc.Init_EnumCheck(ReferenceFileFunc.COMMON_RECIPE_SETTING_WRITEBACKUPSTARTEDGE, flist, DrawData.WriteStartEdge.ToInteger());

            // The backup-complete address is created by the same non-empty-then-ToBool rule.
            data = ReferenceFileFunc.GetRefDefalut(flist, ReferenceFileFunc.COMMON_RECIPE_SETTING_PRINTBACKUPCOMPLETEADDRESS);
            if (!String.IsNullOrEmpty(data))
                if (data.ToBool())
                {
                    DrawData.PrintBackupCompleteAddress = new AddressData();
                    DrawData.PrintBackupCompleteAddress.AddressType = AddressTargetType.DeviceAddress;
                }

            // BackupLocation makes the same integer round trip as the edges, cast here to
            // SaveDeviceType.
            DrawData.BackupLocation = (SaveDeviceType)PropertySetFunc.Init_EnumCheck(ReferenceFileFunc.COMMON_RECIPE_SETTING_BACKUPLOCATION, flist, DrawData.BackupLocation.ToInteger());

        }

        /// <summary>
        /// Converts Pdata.Recipe against the machine's recipe keys, using the TransFunc_ variants
        /// in place of the Init_ ones. Unlike init_Recipe, an address that is already set is kept
        /// and not replaced. A flag that gives false sets most optional addresses to null. After
        /// the settings, the recipe list is trimmed to its maximum count. Each recipe's data array
        /// is then resized and cleared of negative values when signing is turned off.
        /// </summary>
        public static void Trans_Recipe(ProjectData Pdata)
        {
            // This reads the same RecipeSetting key category as init_Recipe.
            SortedList<String, ReferenceStruct> flist = ReferenceFileFunc.Get_CommonSetting_KeyList(Pdata.TargetMachine, RefCommSetting.RecipeSetting);
            // Nothing in the recipe, including the recipe list and data arrays, is changed when
            // the machine has no recipe keys.
            if (flist.Count == 0) return;

            // DrawData names Pdata.Recipe for the rest of the method.
            RecipeSetting DrawData = Pdata.Recipe;

            // This is the same key order as init_Recipe: USEWRITESTART is applied before
            // USEREADSTART.
            DrawData.UseWriteStart = PropertySetFunc.TransFunc_BoolCheck(ReferenceFileFunc.COMMON_RECIPE_SETTING_USEWRITESTART, flist, DrawData.UseWriteStart);
            // The null check keeps an existing ReadStartAddress. A new device address is made only
            // when read start is on and none is set.
            if (DrawData.UseReadStart && DrawData.ReadStartAddress == null)
            {
                DrawData.ReadStartAddress = new AddressData();
                DrawData.ReadStartAddress.AddressType = AddressTargetType.DeviceAddress;
            }
            // The write-start edge is converted through TransFunc_EnumCheck, using the same
            // integer round trip as in init_Recipe.
            DrawData.WriteStartEdge = (EdgeTrigger)PropertySetFunc.TransFunc_EnumCheck(ReferenceFileFunc.COMMON_RECIPE_SETTING_WRITESTARTEDGE, flist, DrawData.WriteStartEdge.ToInteger());
            DrawData.UseReadStart = PropertySetFunc.TransFunc_BoolCheck(ReferenceFileFunc.COMMON_RECIPE_SETTING_USEREADSTART, flist, DrawData.UseReadStart);
            // This runs again after USEREADSTART is applied, so an address is ensured whenever
            // read start ends up enabled.
            if (DrawData.UseReadStart && DrawData.ReadStartAddress == null)
            {
                DrawData.ReadStartAddress = new AddressData();
                DrawData.ReadStartAddress.AddressType = AddressTargetType.DeviceAddress;
            }
            DrawData.ReadStartEdge = (EdgeTrigger)PropertySetFunc.TransFunc_EnumCheck(ReferenceFileFunc.COMMON_RECIPE_SETTING_READSTARTEDGE, flist, DrawData.ReadStartEdge.ToInteger());

            // The three addresses are revisited only when read start or write start is enabled.
            // Otherwise they are left exactly as loaded.
            if (DrawData.UseReadStart || DrawData.UseWriteStart)
            {
                // Each address here has three outcomes. A numeric Default for which ToBool is true
                // creates the address only if it is missing. A numeric Default for which ToBool is
                // false clears the address to null. A missing, empty or non-numeric Default leaves
                // the address untouched.
                ReferenceStruct _data = ReferenceFileFunc.GetRefInfo(flist, ReferenceFileFunc.COMMON_RECIPE_SETTING_RECIPEWORKADDRESS);
                if (_data != null)
                {
                    if (!String.IsNullOrEmpty(_data.Default))
                    {
                        if (_data.Default.isNumber())
                        {
                            if (_data.Default.ToBool())
                            {
                                if (DrawData.RecipeWorkAddress == null)
                                {
                                    DrawData.RecipeWorkAddress = new AddressData();
                                    DrawData.RecipeWorkAddress.AddressType = AddressTargetType.DeviceAddress;
                                }
                            }
                            else
                            {
                                // Clearing to null removes any address the user had set for the
                                // work area.
                                DrawData.RecipeWorkAddress = null;
                            }
                        }
                    }
                }

                // The recipe-number address follows the same three-outcome rule as the work
                // address.
                _data = ReferenceFileFunc.GetRefInfo(flist, ReferenceFileFunc.COMMON_RECIPE_SETTING_RECIPENOADDRESS);
                if (_data != null)
                {
                    if (!String.IsNullOrEmpty(_data.Default))
                    {
                        if (_data.Default.isNumber())
                        {
                            if (_data.Default.ToBool())
                            {
                                if (DrawData.RecipeNoAddress == null)
                                {
                                    DrawData.RecipeNoAddress = new AddressData();
                                    DrawData.RecipeNoAddress.AddressType = AddressTargetType.DeviceAddress;
                                }
                            }
                            else
                            {
                                DrawData.RecipeNoAddress = null;
                            }
                        }
                    }
                }

                // The block address follows the same three-outcome rule.
                _data = ReferenceFileFunc.GetRefInfo(flist, ReferenceFileFunc.COMMON_RECIPE_SETTING_RECIPEBLOCKADDRESS);
                if (_data != null)
                {
                    if (!String.IsNullOrEmpty(_data.Default))
                    {
                        if (_data.Default.isNumber())
                        {
                            if (_data.Default.ToBool())
                            {
                                if (DrawData.RecipeBlockAddress == null)
                                {
                                    DrawData.RecipeBlockAddress = new AddressData();
                                    DrawData.RecipeBlockAddress.AddressType = AddressTargetType.DeviceAddress;
                                }
                            }
                            else
                            {
                                DrawData.RecipeBlockAddress = null;
                            }
                        }
                    }
                }
            }

            // The work-write address sits outside the read/write-start guard, as it does in
            // init_Recipe, and uses the same three-outcome rule.
            ReferenceStruct _fdata = ReferenceFileFunc.GetRefInfo(flist, ReferenceFileFunc.COMMON_RECIPE_SETTING_RECIPEWORKWRITEADDRESS);
            if (_fdata != null)
            {
                if (!String.IsNullOrEmpty(_fdata.Default))
                {
                    if (_fdata.Default.isNumber())
                    {
                        if (_fdata.Default.ToBool())
                        {
                            if (DrawData.RecipeWorkWriteAddress == null)
                            {
                                DrawData.RecipeWorkWriteAddress = new AddressData();
                                DrawData.RecipeWorkWriteAddress.AddressType = AddressTargetType.DeviceAddress;
                            }
                        }
                        else
                        {
                            DrawData.RecipeWorkWriteAddress = null;
                        }
                    }
                }
            }
            ///제어
            DrawData.UseControlDevice = PropertySetFunc.TransFunc_BoolCheck(ReferenceFileFunc.COMMON_RECIPE_SETTING_USECONTROLDEVICE, flist, DrawData.UseControlDevice);
            ///인쇄완료위치어드레스 사용여부
            string data = ReferenceFileFunc.GetRefDefalut(flist, ReferenceFileFunc.COMMON_RECIPE_SETTING_PRINTCOMPLETEADDRESS);
            // As in init_Recipe, this print key has no isNumber check. Any non-empty Default
            // decides through ToBool, and a false result clears the address.
            if (!String.IsNullOrEmpty(data))
            {
                if (data.ToBool())
                {
                    if (DrawData.PrintCompleteAddress == null)
                    {
                        DrawData.PrintCompleteAddress = new AddressData();
                        DrawData.PrintCompleteAddress.AddressType = AddressTargetType.DeviceAddress;
                    }
                }
                else
                {
                    DrawData.PrintCompleteAddress = null;
                }
            }

            // When this flag is false, the error address is kept and not cleared. When it is true,
            // a new address is created only when none is set.
            data = ReferenceFileFunc.GetRefDefalut(flist, ReferenceFileFunc.COMMON_RECIPE_SETTING_PRINTERRORADDRESS);
            if (!String.IsNullOrEmpty(data))
            {
                if (data.ToBool() && DrawData.PrintErrorAddress == null)
                {
                    DrawData.PrintErrorAddress = new AddressData();
                    DrawData.PrintErrorAddress.AddressType = AddressTargetType.DeviceAddress;
                }
            }
            
            ///데이터를 백업위치에 작성을 시작하는 위치
            data = ReferenceFileFunc.GetRefDefalut(flist, ReferenceFileFunc.COMMON_RECIPE_SETTING_PRINTBACKUPSTARTADDRESS);
            // When this flag is true, the backup-start address is created only when none is set.
            // When it is false, the address is cleared.
            if (!String.IsNullOrEmpty(data))
                if (data.ToBool())
                {
                    if (DrawData.PrintBackupStartAddress == null)
                    {
                        DrawData.PrintBackupStartAddress = new AddressData();
                        DrawData.PrintBackupStartAddress.AddressType = AddressTargetType.DeviceAddress;
                    }
                }
                else
                {
                    DrawData.PrintBackupStartAddress = null;
                }
            ///데이터를 백업위치에 작성 Edge 
            DrawData.WriteStartEdge = (EdgeTrigger)PropertySetFunc.TransFunc_EnumCheck(ReferenceFileFunc.COMMON_RECIPE_SETTING_WRITEBACKUPSTARTEDGE, flist, DrawData.WriteStartEdge.ToInteger());
            
            // The backup-complete address follows the same rule: true keeps it or creates one when
            // none is set, and false clears it.
            data = ReferenceFileFunc.GetRefDefalut(flist, ReferenceFileFunc.COMMON_RECIPE_SETTING_PRINTBACKUPCOMPLETEADDRESS);
            if (!String.IsNullOrEmpty(data))
                if (data.ToBool())
                {
                    if (DrawData.PrintBackupCompleteAddress == null)
                    {
                        DrawData.PrintBackupCompleteAddress = new AddressData();
                        DrawData.PrintBackupCompleteAddress.AddressType = AddressTargetType.DeviceAddress;
                    }
                }
                else
                {
                    DrawData.PrintBackupCompleteAddress = null;
                }
            ///백업위치
            DrawData.BackupLocation = (SaveDeviceType)PropertySetFunc.TransFunc_EnumCheck(ReferenceFileFunc.COMMON_RECIPE_SETTING_BACKUPLOCATION, flist, DrawData.BackupLocation.ToInteger());


            #region "최대 수"

            // The recipe count is trimmed only when recipes exist. It uses the same
            // keep-the-first-_max pattern as the scheduler items.
            if (DrawData.DefaultRecipes.Count != 0)
            {
                ReferenceStruct item = ReferenceFileFunc.GetRefInfo(flist, ReferenceFileFunc.COMMON_RECIPE_MAXCOUNTER);
                if (item != null)
                {
                    if (!String.IsNullOrEmpty(item.Default))
                    {
                        if (item.Default.isNumber())
                        {
                            int _max = item.Default.ToInteger();
                            if (_max < DrawData.DefaultRecipes.Count)
                            {
                                // With 12 recipes and a maximum of 10, n = 2, so the last two
                                // recipes are removed and recipes 0 to 9 remain.
                                for (int i = 0, n = Math.Abs(DrawData.DefaultRecipes.Count - _max); i < n; i++)
                                {
                                    if (DrawData.DefaultRecipes.Count == 0) break;
                                    DrawData.DefaultRecipes.RemoveAt(DrawData.DefaultRecipes.Count - 1);
                                }
                            }
                        }
                    }
                }
            }
            #endregion

            #region "레시피별 블럭수, 저장할 데이터 수, 배열이 제대로 구성되어있는지 확인, 부호사용여부"
            // For each remaining recipe, this section converts the block count and the address
            // count. It then makes ALLDataSW hold exactly BlockCount × AddressCount entries and
            // finally converts UseSign.
            if (DrawData.DefaultRecipes.Count != 0)
            {
                // BlockCount is stored as a byte and AddressCount as an int; both values come from
                // TransFunc_NumberCheck.
                foreach (RecipeItem recitem in DrawData.DefaultRecipes)
                {
                    ///블럭
                    recitem.BlockCount = (byte)PropertySetFunc.TransFunc_NumberCheck(ReferenceFileFunc.COMMON_RECIPE_BLOCKCOUNT, flist, recitem.BlockCount);

                    ///저장수
                    recitem.AddressCount = (int)PropertySetFunc.TransFunc_NumberCheck(ReferenceFileFunc.COMMON_RECIPE_ADDRESSCOUNT, flist, recitem.AddressCount);

                    ///배열검사
                    if (recitem.BlockCount * recitem.AddressCount != recitem.ALLDataSW.Count)
                    {
                        // cha is the expected length minus the actual length. With BlockCount 2
                        // and AddressCount 10, 20 entries are expected. With 17 entries, cha = 3
                        // and three "0" entries are appended. With 23 entries, cha = -3 and the
                        // last three are removed.
                        int cha = (recitem.BlockCount * recitem.AddressCount) - recitem.ALLDataSW.Count;
                        if (cha > 0)
                        {
                            // Padding uses the string "0", so new slots hold zero values.
                            for (int ii = 0; ii < cha; ii++) recitem.ALLDataSW.Add("0");
                        }
                        else
                        {
                            // When the expected length is 0, the loop empties the list. The Count
                            // check then stops it early.
                            for (int i = 0, n = Math.Abs(cha); i < n; i++)
                            {
                                if (recitem.ALLDataSW.Count == 0) break;
                                recitem.ALLDataSW.RemoveAt(recitem.ALLDataSW.Count - 1);
                            }
                        }
                    }

                    // The old flag is kept so that only an actual change in signing triggers the
                    // data fix below.
                    bool _oldSign = recitem.UseSign;
                    recitem.UseSign = PropertySetFunc.TransFunc_BoolCheck(ReferenceFileFunc.COMMON_RECIPE_USESIGN, flist, recitem.UseSign);
                    // Data is touched only when signing goes from true to false. A change from
                    // false to true leaves every value as it is.
                    if (_oldSign != recitem.UseSign)
                    {
                        if (recitem.ALLDataSW.Count != 0)
                        {
                            /// false로 변경
                            if (_oldSign)
                            {
                                for (int i = 0; i < recitem.ALLDataSW.Count; i++)
                                {
                                    // Any entry containing "-" anywhere is reset to "0": "-15"
                                    // becomes "0" while "15" is kept. This runs after resizing, so
                                    // the "0" padding is unaffected.
                                    if (recitem.ALLDataSW[i].Contains("-")) recitem.ALLDataSW[i] = "0";
                                }
                            }
                        }
                    }
                }
            }
            #endregion
        }

        /// <summary>
        /// Tag Data 체크
        /// </summary>
        /// <param name="Pdata"></param>
        public static void Trans_Tag(ProjectData Pdata)
        {
            // Nothing is checked when the tag list is empty. Each of the two limits below fetches
            // the TagDataList key list on its own.
            if (Pdata.AllTag.AllTagList.Count != 0)
            {
                #region "TAG 그룹인덱스 수"
                // The group maximum is read as a raw Default string and is applied only if it is
                // non-empty and numeric.
                string MAX = ReferenceFileFunc.GetRefDefalut(ReferenceFileFunc.Get_CommonSetting_KeyList(Pdata.TargetMachine, RefCommSetting.TagDataList), ReferenceFileFunc.COMMON_TAG_GROUPMAX);
                if (!String.IsNullOrEmpty(MAX))
                {
                    if (MAX.isNumber())
                    {
                        int ucgroupsmax = MAX.ToInteger();
                        // groupscount is the list count minus 2. With 12 entries and a maximum of
                        // 8, groupscount is 10, so the loop below runs 2 times.
                        int groupscount = (Pdata.AllTag.AllTagList.Count - 2);
                        if (groupscount > ucgroupsmax)
                        {
                            // The loop bound does not change during the loop. The index i picks
                            // which entry's TagType is checked, while removal always takes the
                            // last entry. So a pass removes the last entry only when entry i is
                            // neither System nor Default.
                            for (int i = 0; i < Math.Abs(groupscount - ucgroupsmax); i++)
                            {
                                // This stops the loop if the list has been emptied before the
                                // count is reached.
                                if (Pdata.AllTag.AllTagList.Count == 0) break;
                                if (Pdata.AllTag.AllTagList[i].TagType != TagDataType.System && Pdata.AllTag.AllTagList[i].TagType != TagDataType.Default)
                                {
                                    Pdata.AllTag.AllTagList.RemoveAt(Pdata.AllTag.AllTagList.Count - 1);
                                }
                            }
                        }
                    }
                }
                #endregion

                #region "태그최대수"
                // The per-group tag-count limit is read the same way as the group maximum, as a
                // raw Default string applied only when it is numeric.
                string MaxCount = ReferenceFileFunc.GetRefDefalut(ReferenceFileFunc.Get_CommonSetting_KeyList(Pdata.TargetMachine, RefCommSetting.TagDataList), ReferenceFileFunc.COMMON_TAG_COUNTERMAX);
                if (!String.IsNullOrEmpty(MaxCount))
                {
                    if (MaxCount.isNumber())
                    {
                        int ucMax = MaxCount.ToInteger();

                        // The loop changes each group's TagItem list, never AllTagList itself, so
                        // the foreach enumeration stays valid.
                        foreach (var tag in Pdata.AllTag.AllTagList)
                        {
                            // System groups are never trimmed, while Default groups and all other
                            // groups are.
                            if (tag.TagType == TagDataType.System) continue;
                            if (tag.TagItem.Count != 0)
                            {
                                if (tag.TagItem.Count > ucMax)
                                {
                                    // Tags are removed from the end, keeping the first ucMax. With
                                    // 120 tags and a maximum of 100, n = 20 and tags 100 to 119
                                    // are removed.
                                    for (int i = 0, n = Math.Abs(tag.TagItem.Count - ucMax); i < n; i++)
                                    {
                                        if (tag.TagItem.Count == 0) break;
                                        tag.TagItem.RemoveAt(tag.TagItem.Count - 1);
                                    }
                                }
                            }
                        }
                    }
                }
                #endregion
            }
        }


    }
}
