/*
 * Fills in the settings of a screen from a sorted list of reference entries, choosing which
 * settings to read by the screen's type. A base window gets its rank value, an optional scheduler
 * with logging conditions, its show and hide script flags, and its background fill. The other
 * three handled window types get only their background fill, each from its own family of reference
 * keys. ReferenceFileFunc supplies the key names and the default flag lookup, and PropertySetFunc
 * does the actual reading and writing into the ScreenData object passed in. Nothing is returned;
 * every result lands on that object.
 */
using System;
using System.Collections.Generic;

namespace LibrarySolution
{
    public static partial class ObjectInitFunc
    {
        /// <summary>
        /// Writes into DrawData in place, reading values through the keys defined on
        /// ReferenceFileFunc from DrawDataRefs. DrawData.Type must already be set, since it alone
        /// decides which settings are touched. Pdata is passed on only to Init_FillSetting and is
        /// not read here directly.
        /// </summary>
        public static void init_ScreenData(ProjectData Pdata, SortedList<string, ReferenceStruct> DrawDataRefs, ScreenData DrawData)
        {

            // Only BaseWindow, OpenWindows, KeyWindows and OverlapWindows have a case, and there
            // is no default, so any other type leaves DrawData unchanged.
            switch (DrawData.Type)
            {
                // The only branch that sets more than the fill: rank, scheduler and script flags
                // come first, then the fill, each from keys with the BASESCREENSETTING prefix.
                case ScreenType.BaseWindow:
//##UnitySetting

                    #region '◎ 계급 권한
                    DrawData.RankAuth = (int)(PropertySetFunc.Init_NumberCheck(ReferenceFileFunc.BASESCREENSETTING_OTHERSETTING_RANKS, DrawDataRefs, DrawData.RankAuth));
                    #endregion
//##CommonnScreenScheduler
                    #region '◎ 스케줄러 초기화
                    bool isScheduler = ReferenceFileFunc.GetRefDefalutBool(DrawDataRefs, ReferenceFileFunc.BASESCREENSETTING_OTHERSETTING_BUTTONSCHEDULER);
                    // The flag comes from GetRefDefalutBool on the button-scheduler key. When it
                    // is false, SchedulerItem is neither created nor cleared, so it keeps whatever
                    // value DrawData already held.
                    if (isScheduler == true)
                    {
                        // A new SchedulerItem replaces any existing one each time this runs with
                        // the flag set, so scheduler settings are rebuilt from the references
                        // rather than merged with earlier ones.
                        DrawData.SchedulerItem = new SchedulerItem();
                        // Conditions must exist before the next call, because
                        // Init_LoggingCondition is handed this object as its target rather than
                        // creating one.
                        DrawData.SchedulerItem.Conditions = new LoggingCondition();

                        // The key arguments are positional and come in groups: logging type, then
                        // the time-based keys (time type, repeat counter, day, hour, minute,
                        // second), then the device keys (edge type, repeat counter and repeat day,
                        // hour, minute, second), then condition type and edge type. Their order
                        // has to match the parameter order of Init_LoggingCondition, since
                        // swapping two keys of the same type would still compile.
                        PropertySetFunc.Init_LoggingCondition(DrawData.SchedulerItem.Conditions, DrawDataRefs,
                        ReferenceFileFunc.BASESCREENSETTING_SCHEDULER_LOGGINGTYPE,
                        ReferenceFileFunc.BASESCREENSETTING_SCHEDULER_TIME_TIMETYPE,
                        ReferenceFileFunc.BASESCREENSETTING_SCHEDULER_TIME_REPEATCOUNTER,
                        ReferenceFileFunc.BASESCREENSETTING_SCHEDULER_TIME_DAY,
                        ReferenceFileFunc.BASESCREENSETTING_SCHEDULER_TIME_HOUR,
                        ReferenceFileFunc.BASESCREENSETTING_SCHEDULER_TIME_MIN,
                        ReferenceFileFunc.BASESCREENSETTING_SCHEDULER_TIME_SEC,

                        ReferenceFileFunc.BASESCREENSETTING_SCHEDULER_DEVICE_EDGETYPE,
                        ReferenceFileFunc.BASESCREENSETTING_SCHEDULER_DEVICE_REPEATCOUNTER,
                        ReferenceFileFunc.BASESCREENSETTING_SCHEDULER_DEVICE_REPEATDAY,
                        ReferenceFileFunc.BASESCREENSETTING_SCHEDULER_DEVICE_REPEATHOUR,
                        ReferenceFileFunc.BASESCREENSETTING_SCHEDULER_DEVICE_REPEATMINUTE,
                        ReferenceFileFunc.BASESCREENSETTING_SCHEDULER_DEVICE_REPEATSEC,


                        ReferenceFileFunc.BASESCREENSETTING_SCHEDULER_CONDITION_CONDITIONTYPE,
                        ReferenceFileFunc.BASESCREENSETTING_SCHEDULER_CONDITION_EDGETYPE);
                    }
                    else
                    {

                    }
                    #endregion
//##ScreenScriptShow
                    #region '◎ Script 사용
                    DrawData.UseShowScript = PropertySetFunc.Init_BoolCheck(ReferenceFileFunc.BASESCREENSETTING_OTHERSETTING_SCRIPTSHOW, DrawDataRefs, DrawData.UseShowScript);
                    // The hide flag is read separately from the show flag with its own key. As
                    // with the show flag and the rank, the current value is passed in and the
                    // result is written back over it.
                    DrawData.UseHideScript = PropertySetFunc.Init_BoolCheck(ReferenceFileFunc.BASESCREENSETTING_OTHERSETTING_SCRIPTHIDE, DrawDataRefs, DrawData.UseHideScript);
                    #endregion
//##ScreenInitFillSetting
                    #region '◎ 배경 초기화1
                    if (DrawData.Fill == null) DrawData.Fill = new FillSetting();
                    // Fill is created only when missing, so Init_FillSetting always gets an object
                    // to work on, and an existing Fill is passed on as is instead of being
                    // replaced. The keys run in a fixed order: group box and fill type, solid,
                    // gradient, pattern with its fore and back colors, default library, the three
                    // stretch keys, the find keys for image, vector, gif, gif edit, default
                    // library and part, then three null slots, then the mask keys (group box,
                    // type, pattern) and the blink keys (group box, use, speed).
                    PropertySetFunc.Init_FillSetting(Pdata,DrawData.Fill, DrawDataRefs,
                        ReferenceFileFunc.BASESCREENSETTING_BACK_FILL_GROUPBOX,
                        ReferenceFileFunc.BASESCREENSETTING_BACK_FILL_TYPE,
                        ReferenceFileFunc.BASESCREENSETTING_BACK_FILL_SOLIDFILL,
                        ReferenceFileFunc.BASESCREENSETTING_BACK_FILL_GRADIENT,
                        ReferenceFileFunc.BASESCREENSETTING_BACK_FILL_PATTERN,
                        ReferenceFileFunc.BASESCREENSETTING_BACK_FILL_PATTERNFORECOLOR,
                        ReferenceFileFunc.BASESCREENSETTING_BACK_FILL_PATTERNBACKCOLOR,
                        ReferenceFileFunc.BASESCREENSETTING_BACK_FILL_DEFAULTLIBRARY,
                        ReferenceFileFunc.BASESCREENSETTING_BACK_FILL_IMAGEIMAGESTRECH,
                        ReferenceFileFunc.BASESCREENSETTING_BACK_FILL_VECTORIMAGESTRECH,
                        ReferenceFileFunc.BASESCREENSETTING_BACK_FILL_DEFAULTLIBESTRECH,
                        ReferenceFileFunc.BASESCREENSETTING_BACK_FILL_PROJECTFIND,
                        ReferenceFileFunc.BASESCREENSETTING_BACK_FILL_FIND,
                        ReferenceFileFunc.BASESCREENSETTING_BACK_FILL_VECTOR_PROJECTFIND,
                        ReferenceFileFunc.BASESCREENSETTING_BACK_FILL_VECTOR_FIND,
                        ReferenceFileFunc.BASESCREENSETTING_BACK_FILL_GIF_PROJECTFIND,
                        ReferenceFileFunc.BASESCREENSETTING_BACK_FILL_GIF_FIND,
                        ReferenceFileFunc.BASESCREENSETTING_BACK_FILL_GIF_EDIT,
                        ReferenceFileFunc.BASESCREENSETTING_BACK_FILL_DEFALUTLIB,
                        ReferenceFileFunc.BASESCREENSETTING_BACK_FILL_PART_PROJECTFIND,
                        ReferenceFileFunc.BASESCREENSETTING_BACK_FILL_PART_FIND,
                        null,
                        null,
                        null,
                        ReferenceFileFunc.BASESCREENSETTING_BACK_FILL_MASK_GROUPBOX,
                        ReferenceFileFunc.BASESCREENSETTING_BACK_FILL_MASK_TYPE,
                        ReferenceFileFunc.BASESCREENSETTING_BACK_FILL_MASK_PATTERN,
                        ReferenceFileFunc.BASESCREENSETTING_BACK_FILL_BLINK_GROUPBOX,
                        ReferenceFileFunc.BASESCREENSETTING_BACK_FILL_BLINK_USEED,
                        ReferenceFileFunc.BASESCREENSETTING_BACK_FILL_BLINK_SPEED);
                    #endregion
                    // Ends the base window branch; the later cases set only the fill and never the
                    // rank, scheduler or script flags.
                    break;
                // Open windows set only their background fill, from keys with the
                // WINDOWSSCREENSETTING prefix.
                case ScreenType.OpenWindows:
//##ScreenInitFillSetting
                    #region '◎ 배경 초기화2
                    if (DrawData.Fill == null) DrawData.Fill = new FillSetting();
                    // Same argument layout as the base window call, including the three null
                    // slots, with only the key prefix changed. Any change to the Init_FillSetting
                    // parameter list has to be repeated in all four calls of this method.
                    PropertySetFunc.Init_FillSetting(Pdata,DrawData.Fill, DrawDataRefs,
                            ReferenceFileFunc.WINDOWSSCREENSETTING_BACK_FILL_GROUPBOX,
                            ReferenceFileFunc.WINDOWSSCREENSETTING_BACK_FILL_TYPE,
                            ReferenceFileFunc.WINDOWSSCREENSETTING_BACK_FILL_SOLIDFILL,
                            ReferenceFileFunc.WINDOWSSCREENSETTING_BACK_FILL_GRADIENT,
                            ReferenceFileFunc.WINDOWSSCREENSETTING_BACK_FILL_PATTERN,
                            ReferenceFileFunc.WINDOWSSCREENSETTING_BACK_FILL_PATTERNFORECOLOR,
                            ReferenceFileFunc.WINDOWSSCREENSETTING_BACK_FILL_PATTERNBACKCOLOR,
                            ReferenceFileFunc.WINDOWSSCREENSETTING_BACK_FILL_DEFAULTLIBRARY,
                            ReferenceFileFunc.WINDOWSSCREENSETTING_BACK_FILL_IMAGEIMAGESTRECH,
                            ReferenceFileFunc.WINDOWSSCREENSETTING_BACK_FILL_VECTORIMAGESTRECH,
                            ReferenceFileFunc.WINDOWSSCREENSETTING_BACK_FILL_DEFAULTLIBESTRECH,
                            ReferenceFileFunc.WINDOWSSCREENSETTING_BACK_FILL_PROJECTFIND,
                            ReferenceFileFunc.WINDOWSSCREENSETTING_BACK_FILL_FIND,
                            ReferenceFileFunc.WINDOWSSCREENSETTING_BACK_FILL_VECTOR_PROJECTFIND,
                            ReferenceFileFunc.WINDOWSSCREENSETTING_BACK_FILL_VECTOR_FIND,
                            ReferenceFileFunc.WINDOWSSCREENSETTING_BACK_FILL_GIF_PROJECTFIND,
                            ReferenceFileFunc.WINDOWSSCREENSETTING_BACK_FILL_GIF_FIND,
                        ReferenceFileFunc.WINDOWSSCREENSETTING_BACK_FILL_GIF_EDIT,
                        ReferenceFileFunc.WINDOWSSCREENSETTING_BACK_FILL_DEFALUTLIB,
                        ReferenceFileFunc.WINDOWSSCREENSETTING_BACK_FILL_PART_PROJECTFIND,
                        ReferenceFileFunc.WINDOWSSCREENSETTING_BACK_FILL_PART_FIND,
                        null,
                        null,
                        null,
                        ReferenceFileFunc.WINDOWSSCREENSETTING_BACK_FILL_MASK_GROUPBOX,
                        ReferenceFileFunc.WINDOWSSCREENSETTING_BACK_FILL_MASK_TYPE,
                        ReferenceFileFunc.WINDOWSSCREENSETTING_BACK_FILL_MASK_PATTERN,
                        ReferenceFileFunc.WINDOWSSCREENSETTING_BACK_FILL_BLINK_GROUPBOX,
                        ReferenceFileFunc.WINDOWSSCREENSETTING_BACK_FILL_BLINK_USEED,
                        ReferenceFileFunc.WINDOWSSCREENSETTING_BACK_FILL_BLINK_SPEED);
                    #endregion
                    break;
                // Key windows likewise set only their background fill, here from keys with the
                // KEYSCREENSETTING prefix.
                case ScreenType.KeyWindows:
//##ScreenInitFillSetting
                    #region '◎ 배경 초기화3
                    if (DrawData.Fill == null) DrawData.Fill = new FillSetting();
                    // Fill is created only when missing, as in the other branches, and the keys
                    // follow the same order and null slots as the base window call.
                    PropertySetFunc.Init_FillSetting(Pdata,DrawData.Fill, DrawDataRefs,
                            ReferenceFileFunc.KEYSCREENSETTING_BACK_FILL_GROUPBOX,
                            ReferenceFileFunc.KEYSCREENSETTING_BACK_FILL_TYPE,
                            ReferenceFileFunc.KEYSCREENSETTING_BACK_FILL_SOLIDFILL,
                            ReferenceFileFunc.KEYSCREENSETTING_BACK_FILL_GRADIENT,
                            ReferenceFileFunc.KEYSCREENSETTING_BACK_FILL_PATTERN,
                            ReferenceFileFunc.KEYSCREENSETTING_BACK_FILL_PATTERNFORECOLOR,
                            ReferenceFileFunc.KEYSCREENSETTING_BACK_FILL_PATTERNBACKCOLOR,
                            ReferenceFileFunc.KEYSCREENSETTING_BACK_FILL_DEFAULTLIBRARY,
                            ReferenceFileFunc.KEYSCREENSETTING_BACK_FILL_IMAGEIMAGESTRECH,
                            ReferenceFileFunc.KEYSCREENSETTING_BACK_FILL_VECTORIMAGESTRECH,
                            ReferenceFileFunc.KEYSCREENSETTING_BACK_FILL_DEFAULTLIBESTRECH,
                            ReferenceFileFunc.KEYSCREENSETTING_BACK_FILL_PROJECTFIND,
                            ReferenceFileFunc.KEYSCREENSETTING_BACK_FILL_FIND,
                            ReferenceFileFunc.KEYSCREENSETTING_BACK_FILL_VECTOR_PROJECTFIND,
                            ReferenceFileFunc.KEYSCREENSETTING_BACK_FILL_VECTOR_FIND,
                            ReferenceFileFunc.KEYSCREENSETTING_BACK_FILL_GIF_PROJECTFIND,
                            ReferenceFileFunc.KEYSCREENSETTING_BACK_FILL_GIF_FIND,
                            ReferenceFileFunc.KEYSCREENSETTING_BACK_FILL_GIF_EDIT,
                        ReferenceFileFunc.KEYSCREENSETTING_BACK_FILL_DEFALUTLIB,
                            ReferenceFileFunc.KEYSCREENSETTING_BACK_FILL_PART_PROJECTFIND,
                            ReferenceFileFunc.KEYSCREENSETTING_BACK_FILL_PART_FIND,
                            null,
                            null,
                            null,
                        ReferenceFileFunc.KEYSCREENSETTING_BACK_FILL_MASK_GROUPBOX,
                        ReferenceFileFunc.KEYSCREENSETTING_BACK_FILL_MASK_TYPE,
                        ReferenceFileFunc.KEYSCREENSETTING_BACK_FILL_MASK_PATTERN,
                        ReferenceFileFunc.KEYSCREENSETTING_BACK_FILL_BLINK_GROUPBOX,
                        ReferenceFileFunc.KEYSCREENSETTING_BACK_FILL_BLINK_USEED,
                        ReferenceFileFunc.KEYSCREENSETTING_BACK_FILL_BLINK_SPEED);
                    #endregion
                    break;
                // Overlap windows set only their background fill, from keys with the
                // OVERLABSCREENSETTING prefix as spelled in ReferenceFileFunc.
                case ScreenType.OverlapWindows:
//##ScreenInitFillSetting
                    #region '◎ 배경 초기화4
                    if (DrawData.Fill == null) DrawData.Fill = new FillSetting();
                    // Fill is created only when missing, and the arguments keep the shared layout
                    // of the other three fill calls, with no key supplied for the three null
                    // slots.
                    PropertySetFunc.Init_FillSetting(Pdata,DrawData.Fill, DrawDataRefs,
                            ReferenceFileFunc.OVERLABSCREENSETTING_BACK_FILL_GROUPBOX,
                            ReferenceFileFunc.OVERLABSCREENSETTING_BACK_FILL_TYPE,
                            ReferenceFileFunc.OVERLABSCREENSETTING_BACK_FILL_SOLIDFILL,
                            ReferenceFileFunc.OVERLABSCREENSETTING_BACK_FILL_GRADIENT,
                            ReferenceFileFunc.OVERLABSCREENSETTING_BACK_FILL_PATTERN,
                            ReferenceFileFunc.OVERLABSCREENSETTING_BACK_FILL_PATTERNFORECOLOR,
                            ReferenceFileFunc.OVERLABSCREENSETTING_BACK_FILL_PATTERNBACKCOLOR,
                            ReferenceFileFunc.OVERLABSCREENSETTING_BACK_FILL_DEFAULTLIBRARY,
                            ReferenceFileFunc.OVERLABSCREENSETTING_BACK_FILL_IMAGEIMAGESTRECH,
                            ReferenceFileFunc.OVERLABSCREENSETTING_BACK_FILL_VECTORIMAGESTRECH,
                            ReferenceFileFunc.OVERLABSCREENSETTING_BACK_FILL_DEFAULTLIBESTRECH,
                            ReferenceFileFunc.OVERLABSCREENSETTING_BACK_FILL_PROJECTFIND,
                            ReferenceFileFunc.OVERLABSCREENSETTING_BACK_FILL_FIND,
                            ReferenceFileFunc.OVERLABSCREENSETTING_BACK_FILL_VECTOR_PROJECTFIND,
                            ReferenceFileFunc.OVERLABSCREENSETTING_BACK_FILL_VECTOR_FIND,
                            ReferenceFileFunc.OVERLABSCREENSETTING_BACK_FILL_GIF_PROJECTFIND,
                            ReferenceFileFunc.OVERLABSCREENSETTING_BACK_FILL_GIF_FIND,
                            ReferenceFileFunc.OVERLABSCREENSETTING_BACK_FILL_GIF_EDIT,
                        ReferenceFileFunc.OVERLABSCREENSETTING_BACK_FILL_DEFALUTLIB,
                            ReferenceFileFunc.OVERLABSCREENSETTING_BACK_FILL_PART_PROJECTFIND,
                            ReferenceFileFunc.OVERLABSCREENSETTING_BACK_FILL_PART_FIND,
                            null,
                            null,
                            null,
                        ReferenceFileFunc.OVERLABSCREENSETTING_BACK_FILL_MASK_GROUPBOX,
                        ReferenceFileFunc.OVERLABSCREENSETTING_BACK_FILL_MASK_TYPE,
                        ReferenceFileFunc.OVERLABSCREENSETTING_BACK_FILL_MASK_PATTERN,
                        ReferenceFileFunc.OVERLABSCREENSETTING_BACK_FILL_BLINK_GROUPBOX,
                        ReferenceFileFunc.OVERLABSCREENSETTING_BACK_FILL_BLINK_USEED,
                        ReferenceFileFunc.OVERLABSCREENSETTING_BACK_FILL_BLINK_SPEED);
                    #endregion
                    // Leaving the last handled case ends the method; no step after the switch runs
                    // for any screen type.
                    break;
                
                   
            }
        }
    }
}
