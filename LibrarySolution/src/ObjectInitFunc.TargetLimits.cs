/*
 * Trims and adjusts a project's fonts, scripts, sounds and system-logging settings against limits
 * looked up for the project's target machine. Each method first fetches the common-setting list
 * for one category from ReferenceFileFunc, keyed by Pdata.TargetMachine, and returns without
 * changes when that list is empty. Count limits arrive as strings and apply only when they parse
 * as numbers; lists are then shortened by removing items from the end, so the earliest items
 * survive. The init_ methods pass current values through PropertySetFunc Init_ checks, while the
 * Trans_ methods use TransFunc_ checks and may also cut lists, clear logging entries or delete
 * sound files.
 */
using DevExpress.Xpf.Core;
using sydetro;
using System;
using System.Collections.Generic;
using System.Linq;

namespace LibrarySolution
{
    public static partial class ObjectInitFunc
    {
        public static void Trans_Table(ProjectData Pdata)
        {
            // An empty list means the target machine has no table settings, so both font table
            // lists are left untouched. The lookups below fetch the same list again rather than
            // reuse sorted.
            SortedList<string, ReferenceStruct> sorted = ReferenceFileFunc.Get_CommonSetting_KeyList(Pdata.TargetMachine, RefCommSetting.Table);

            if (sorted.Count == 0)
                return;

            //vectorfontTable
            if (Pdata.AllResource.VectorFontTables.Count != 0)
            {
                // The table counter is the maximum number of vector font tables; a missing or
                // non-numeric value skips the trim and keeps every table.
                string counter = ReferenceFileFunc.GetRefDefalut(ReferenceFileFunc.Get_CommonSetting_KeyList(Pdata.TargetMachine, RefCommSetting.Table), ReferenceFileFunc.COMMON_VECTORFONTTABLES_TABLECOUNTER);
                if (!counter.IsNullOrEmpty())
                {
                    if (counter.isNumber())
                    {
                        int n = counter.ToInteger();
                        // Example: a limit of 3 with 5 tables gives count 2, so the last two
                        // tables are removed and the first three remain.
                        if (n < Pdata.AllResource.VectorFontTables.Count)
                        {
                            int count = Math.Abs(Pdata.AllResource.VectorFontTables.Count - n);
                            for (int i = 0; i < count; i++)
                            {
                                // This guard matters when n is negative: Count - n then exceeds
                                // Count, and without the break RemoveAt would be called on an
                                // empty list.
                                if (Pdata.AllResource.VectorFontTables.Count == 0)
                                    break;

                                Pdata.AllResource.VectorFontTables.RemoveAt(Pdata.AllResource.VectorFontTables.Count - 1);
                            }
                        }

                    }
                }

                // The table limit can be 0 and empty the list, so the row pass runs only when
                // tables are left.
                if (Pdata.AllResource.VectorFontTables.Count != 0)
                {
                    // The row counter caps the entries in every row list (item2.Items) inside
                    // every table. Unlike the table counter, this value is checked only with
                    // isNumber.
                    string counter_Item = ReferenceFileFunc.GetRefDefalut(ReferenceFileFunc.Get_CommonSetting_KeyList(Pdata.TargetMachine, RefCommSetting.Table), ReferenceFileFunc.COMMON_VECTORFONTTABLES_ROWCOUNTER);
                    if (counter_Item.isNumber())
                    {
                        int n = counter_Item.ToInteger();
                        foreach (var item in Pdata.AllResource.VectorFontTables)
                        {
                            foreach (var item2 in item.Items)
                            {
                                if (item2.Items.Count != 0)
                                {
                                    // Example: a row limit of 10 on a list of 12 entries removes
                                    // the last 2 entries; lists already at or under the limit are
                                    // left as they are.
                                    if (n < item2.Items.Count)
                                    {
                                        int count = Math.Abs(item2.Items.Count - n);
                                        for (int i = 0; i < count; i++)
                                        {
                                            if (item2.Items.Count == 0)
                                                break;
                                            item2.Items.RemoveAt(item2.Items.Count - 1);
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }

            //bitmapFontTable
            if (Pdata.AllResource.BitmapFontTables.Count != 0)
            {
                // Bitmap font tables follow the same two-step trim as vector font tables, using
                // the bitmap table and row counters from the same setting list.
                string counter = ReferenceFileFunc.GetRefDefalut(ReferenceFileFunc.Get_CommonSetting_KeyList(Pdata.TargetMachine, RefCommSetting.Table), ReferenceFileFunc.COMMON_BITMAPFONTTABLES_TABLECOUNTER);
                if (!counter.IsNullOrEmpty())
                {
                    if (counter.isNumber())
                    {
                        int n = counter.ToInteger();
                        if (n < Pdata.AllResource.BitmapFontTables.Count)
                        {
                            int count = Math.Abs(Pdata.AllResource.BitmapFontTables.Count - n);
                            for (int i = 0; i < count; i++)
                            {
                                if (Pdata.AllResource.BitmapFontTables.Count == 0)
                                    break;

                                Pdata.AllResource.BitmapFontTables.RemoveAt(Pdata.AllResource.BitmapFontTables.Count - 1);
                            }
                        }
                    }
                }

                // Checked again because the table trim above may have removed every bitmap table.
                if (Pdata.AllResource.BitmapFontTables.Count != 0)
                {
                    string counter_Item = ReferenceFileFunc.GetRefDefalut(ReferenceFileFunc.Get_CommonSetting_KeyList(Pdata.TargetMachine, RefCommSetting.Table), ReferenceFileFunc.COMMON_BITMAPFONTTABLES_ROWCOUNTER);
                    if (counter_Item.isNumber())
                    {
                        int n = counter_Item.ToInteger();
                        foreach (var item in Pdata.AllResource.BitmapFontTables)
                        {
                            foreach (var item2 in item.Items)
                            {
                                if (item2.Items.Count != 0)
                                {
                                    // Each row list is shortened from its end to the bitmap row
                                    // limit, just as the vector rows are.
                                    if (n < item2.Items.Count)
                                    {
                                        int count = Math.Abs(item2.Items.Count - n);
                                        for (int i = 0; i < count; i++)
                                        {
                                            if (item2.Items.Count == 0)
                                                break;
                                            item2.Items.RemoveAt(item2.Items.Count - 1);
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Shortens the script list to the script maximum counter for the target machine, removing
        /// scripts from the end of the list; a missing or non-numeric counter leaves the list
        /// unchanged.
        /// </summary>
        public static void Trans_Script(ProjectData Pdata)
        {
            SortedList<string, ReferenceStruct> sorted = ReferenceFileFunc.Get_CommonSetting_KeyList(Pdata.TargetMachine, RefCommSetting.Script);

            if (sorted.Count == 0)
                return;

            if (Pdata.AllScript.Items.Count != 0)
            {
                string counter = ReferenceFileFunc.GetRefDefalut(ReferenceFileFunc.Get_CommonSetting_KeyList(Pdata.TargetMachine, RefCommSetting.Script), ReferenceFileFunc.COMMON_SCRIPT_MAXCOUNTER);
                if (!counter.IsNullOrEmpty())
                {
                    if (counter.isNumber())
                    {
                        int n = counter.ToInteger();
                        if (n < Pdata.AllScript.Items.Count)
                        {
                            int count = Math.Abs(Pdata.AllScript.Items.Count - n);
                            for (int i = 0; i < count; i++)
                            {
                                if (Pdata.AllScript.Items.Count == 0)
                                    break;

                                Pdata.AllScript.Items.RemoveAt(Pdata.AllScript.Items.Count - 1);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Sets one sound item's type from the SoundInfo settings: the current type goes in as an
        /// integer with the type key, and the returned integer is cast back to SoundTypes.
        /// </summary>
        public static void init_Sound(ProjectData Pdata, SoundInfoItem DrawData)
        {
            SortedList<string, ReferenceStruct> sorted = ReferenceFileFunc.Get_CommonSetting_KeyList(Pdata.TargetMachine, RefCommSetting.SoundInfo);

            if (sorted.Count == 0)
                return;

            DrawData.SoundType = (SoundTypes)PropertySetFunc.Init_EnumCheck(ReferenceFileFunc.COMMON_SOUND_SOUNDTYPE, sorted, DrawData.SoundType.ToInteger());
        }

        /// <summary>
        /// Caps the number of sound items, then rechecks the type of each remaining item and calls
        /// SoundFIledelete for any whose type is not Local.
        /// </summary>
        public static void Trans_Sound(ProjectData Pdata)
        {
            SortedList<string, ReferenceStruct> sorted = ReferenceFileFunc.Get_CommonSetting_KeyList(Pdata.TargetMachine, RefCommSetting.SoundInfo);
            if (sorted.Count == 0)
                return;

            if (Pdata.SoundInfos.items.Count != 0)
            {
                // The maximum sound count comes from the SoundInfo list; without a numeric value
                // no sounds are removed, but the type check below still runs.
                string max_count = ReferenceFileFunc.GetRefDefalut(ReferenceFileFunc.Get_CommonSetting_KeyList(Pdata.TargetMachine, RefCommSetting.SoundInfo), ReferenceFileFunc.COMMON_SOUND_COUNTERMAX);
                if (!max_count.IsNullOrEmpty())
                {
                    if (max_count.isNumber())
                    {
                        int n = max_count.ToInteger();
                        if (n < Pdata.SoundInfos.items.Count)
                        {
                            int count = Math.Abs(Pdata.SoundInfos.items.Count - n);
                            for (int i = 0; i < count; i++)
                            {
                                if (Pdata.SoundInfos.items.Count == 0)
                                    break;

                                Pdata.SoundInfos.items.RemoveAt(Pdata.SoundInfos.items.Count - 1);
                            }
                        }
                    }
                }

                // Trimming runs first, so removed items never reach the type check or
                // SoundFIledelete; only the items that remain are processed.
                if (Pdata.SoundInfos.items.Count != 0)
                {
                    foreach (var item in Pdata.SoundInfos.items)
                    {
                        // TransFunc_EnumCheck is used here, while init_Sound uses Init_EnumCheck
                        // on the same key.
                        item.SoundType = (SoundTypes)PropertySetFunc.TransFunc_EnumCheck(ReferenceFileFunc.COMMON_SOUND_SOUNDTYPE, sorted, item.SoundType.ToInteger());
                        if (item.SoundType != SoundTypes.Local)
                            SoundFunc.SoundFIledelete(item, Pdata);
                    }
                }
            }
        }

        /// <summary>
        /// Runs the four system-logging settings through PropertySetFunc Init_ checks, each given
        /// its setting key, the setting list and the current value, and stores each result back.
        /// </summary>
        public static void init_SystemLogging(ProjectData Pdata) 
        {
            SortedList<string, ReferenceStruct> sorted = ReferenceFileFunc.Get_CommonSetting_KeyList(Pdata.TargetMachine, RefCommSetting.SystemLoggiing);
            if (sorted.Count == 0)
                return;

            Pdata.SystemLogging.UseSystemLogging = PropertySetFunc.Init_BoolCheck(ReferenceFileFunc.COMMON_SYSTEMLOGGINGUSESYSTEMLOGGING, sorted, Pdata.SystemLogging.UseSystemLogging);
            // The number check's result is cast to int before it is stored in SRAMCounter.
            Pdata.SystemLogging.SRAMCounter = (int)PropertySetFunc.Init_NumberCheck(ReferenceFileFunc.COMMON_SYSTEMLOGGINGSRAMCOUNTER, sorted, Pdata.SystemLogging.SRAMCounter);
            Pdata.SystemLogging.BackupLocation = (SaveDeviceType)PropertySetFunc.Init_EnumCheck(ReferenceFileFunc.COMMON_SYSTEMLOGGINGBACKUPLOCATION, sorted, Pdata.SystemLogging.BackupLocation.ToInteger());
            Pdata.SystemLogging.UseAutoBackup = PropertySetFunc.Init_BoolCheck(ReferenceFileFunc.COMMON_SYSTEMLOGGINGUSEAUTOBACKUP, sorted, Pdata.SystemLogging.UseAutoBackup);
        }

        /// <summary>
        /// Applies the same four settings as init_SystemLogging but through the TransFunc_ checks.
        /// </summary>
        public static void Trans_SystemLogging(ProjectData Pdata)
        {
            SortedList<string, ReferenceStruct> sorted = ReferenceFileFunc.Get_CommonSetting_KeyList(Pdata.TargetMachine, RefCommSetting.SystemLoggiing);
            if (sorted.Count == 0)
                return;

            Pdata.SystemLogging.UseSystemLogging = PropertySetFunc.TransFunc_BoolCheck(ReferenceFileFunc.COMMON_SYSTEMLOGGINGUSESYSTEMLOGGING, sorted, Pdata.SystemLogging.UseSystemLogging);
            Pdata.SystemLogging.SRAMCounter = (int)PropertySetFunc.TransFunc_NumberCheck(ReferenceFileFunc.COMMON_SYSTEMLOGGINGSRAMCOUNTER, sorted, Pdata.SystemLogging.SRAMCounter);
            // Every logging entry is dropped here, so the transformed project always leaves this
            // method with an empty LoggingList.
            if (Pdata.SystemLogging.LoggingList.Count != 0)
                Pdata.SystemLogging.LoggingList.Clear();
            Pdata.SystemLogging.BackupLocation = (SaveDeviceType)PropertySetFunc.TransFunc_EnumCheck(ReferenceFileFunc.COMMON_SYSTEMLOGGINGBACKUPLOCATION, sorted, Pdata.SystemLogging.BackupLocation.ToInteger());
            Pdata.SystemLogging.UseAutoBackup = PropertySetFunc.TransFunc_BoolCheck(ReferenceFileFunc.COMMON_SYSTEMLOGGINGUSEAUTOBACKUP, sorted, Pdata.SystemLogging.UseAutoBackup);
        }


        /// <summary>
        /// The body is empty, so calling this method has no effect.
        /// </summary>
        public static void Init()
        {           
        }
    }
}
