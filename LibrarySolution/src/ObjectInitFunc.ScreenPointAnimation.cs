using sydetro;
using sydetro.Type;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows;

namespace LibrarySolution
{
    /// <summary>
    /// 오브젝트 Refference를 처리한다.
    /// </summary>
    public static partial class ObjectInitFunc
    {
        /// <summary>
        /// Refference Data를 변환한다.
        /// </summary>
        /// <param name="Pdata">프로젝트 데이터.</param>
        /// <param name="DrawDataRefs">Refference.</param>
        /// <param name="DrawData">그려지는 그래픽 데이터.</param>
        public static void Trans_ScreenData(ProjectData Pdata, SortedList<string, ReferenceStruct> DrawDataRefs, ScreenData DrawData)
        {
            // Only the access level, scheduler and script flags of a base window are converted
            // here. Other windows get only their background fill, and unlisted screen types skip
            // this switch entirely. Objects are still converted for every screen type.
            switch (DrawData.Type)
            {
                case ScreenType.BaseWindow:
                    {
                        // The current access level is passed in as the fallback, and the checked
                        // result is cast back to int.
                        DrawData.RankAuth = (int)PropertySetFunc.TransFunc_NumberCheck(ReferenceFileFunc.BASESCREENSETTING_OTHERSETTING_RANKS, DrawDataRefs, DrawData.RankAuth);
                        bool UseScheduler = ReferenceFileFunc.GetRefDefalutBool(DrawDataRefs, ReferenceFileFunc.BASESCREENSETTING_OTHERSETTING_BUTTONSCHEDULER);
                        if (UseScheduler == true)
                        {
                            // A screen without a scheduler item gets one built from the reference
                            // defaults. An existing one is converted in place instead, so its
                            // current values take part in the conversion.
                            if (DrawData.SchedulerItem == null)
                            {
                                DrawData.SchedulerItem = new SchedulerItem();
                                DrawData.SchedulerItem.Conditions = new LoggingCondition();
                                PropertySetFunc.Init_LoggingCondition(
                                    DrawData.SchedulerItem.Conditions, DrawDataRefs,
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
                                PropertySetFunc.TransFunc_LoggingCondition(
                                    DrawData.SchedulerItem.Conditions, DrawDataRefs,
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
                        }
                        else
                        {
                            // With the scheduler switched off, any existing scheduler item is
                            // replaced by a fresh one with empty conditions. Settings and run
                            // entries from before are dropped, not kept.
                            DrawData.SchedulerItem = new SchedulerItem();
                            DrawData.SchedulerItem.Conditions = new LoggingCondition();
                        }

                        // The run count is applied only when run entries already exist. An empty
                        // list has nothing to trim, and the reference lookup is skipped.
                        if (DrawData.SchedulerItem.Runinfos.Count != 0)
                        {
                            ReferenceStruct Runs = ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.BASESCREENSETTING_SCHEDULER_RUNCOUNTER);
                            if (Runs != null)
                            {
                                // The count is applied only when the reference has a non-empty
                                // default that parses as a number. Otherwise the run list is left
                                // as it is.
                                if (ExtensionString.IsNullOrEmpty(Runs.Default) == false)
                                {
                                    if (ExtensionString.isNumber(Runs.Default) == true)
                                    {
                                        int Count = ExtensionString.ToInteger(Runs.Default);
                                        // Trims the run list from the end down to the reference
                                        // count, keeping the first entries. For example, 5 entries
                                        // with a default of "3" gives Plus = 2, so the last two
                                        // are removed and 3 remain. When the count is equal to or
                                        // above the current size, nothing changes, so this step
                                        // never adds entries.
                                        if (Count < DrawData.SchedulerItem.Runinfos.Count)
                                        {
                                            int Plus = Math.Abs(DrawData.SchedulerItem.Runinfos.Count - Count);
                                            for (int i = 0; i < Plus; i++)
                                            {
                                                // Stops early once the list is empty, so RemoveAt is
                                                // never called with index -1. For example, a default
                                                // of "-2" with 3 entries gives Plus = 5, and the
                                                // loop stops after removing all 3.
                                                if (DrawData.SchedulerItem.Runinfos.Count == 0) break;
                                                DrawData.SchedulerItem.Runinfos.RemoveAt(DrawData.SchedulerItem.Runinfos.Count - 1);
                                            }
                                        }
                                    }
                                }
                            }
                        }

                        // The current flags are passed in as fallbacks, so each flag keeps its
                        // value when the reference gives nothing usable.
                        DrawData.UseShowScript = PropertySetFunc.TransFunc_BoolCheck(ReferenceFileFunc.BASESCREENSETTING_OTHERSETTING_SCRIPTSHOW, DrawDataRefs, DrawData.UseShowScript);
                        DrawData.UseHideScript = PropertySetFunc.TransFunc_BoolCheck(ReferenceFileFunc.BASESCREENSETTING_OTHERSETTING_SCRIPTHIDE, DrawDataRefs, DrawData.UseHideScript);

                        // The fill is converted only when the screen already has one. No fill is
                        // created here, and the three null arguments are passed the same way for
                        // every screen type.
                        if (DrawData.Fill != null)
                        {
                            PropertySetFunc.TransFunc_FillSetting(Pdata, DrawData.Fill, DrawDataRefs,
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
                        }
                    }
                    break;
                case ScreenType.OpenWindows:
                    if (DrawData.Fill != null)
                    {
                        PropertySetFunc.TransFunc_FillSetting(Pdata, DrawData.Fill, DrawDataRefs,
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
                    }
                    break;
                case ScreenType.KeyWindows:
                    if (DrawData.Fill != null)
                    {
                        PropertySetFunc.TransFunc_FillSetting(Pdata, DrawData.Fill, DrawDataRefs,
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
                    }
                    break;
                case ScreenType.OverlapWindows:
                    if (DrawData.Fill != null)
                    {
                        PropertySetFunc.TransFunc_FillSetting(Pdata, DrawData.Fill, DrawDataRefs,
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
                    }
                    break;
            }

            // Each graphic object is converted on its own. A failure shows a message box and moves
            // on to the next object, so one bad object does not stop the rest of the screen.
            foreach (GraphicsCommStruct Graphic in DrawData.AllObjects)
            {
                try
                {
                    ObjectFunc.TransObjectConvert(Pdata, Graphic);
                }
                catch (Exception ex)
                {
                    sydetro.Type.MessageBoxEx.Show("변환식 오류 \r\n" + ex.Message, "", "", "", "", "", "", "");
                }
            }
        }

        #region PointSetting 

        /// <summary>
        /// Applies reference defaults directly to a point setting. A null key, or a default that is
        /// empty, leaves that property unchanged.
        /// </summary>
        public static void PointSettingRef(
            ProjectData PData, PointSetting Data,
            SortedList<string, ReferenceStruct> DrawDataRefs,
            NameValue Color, NameValue Shape)
        {
            if (Color != null)
            {
                string Temp = ReferenceFileFunc.GetRefDefalut(DrawDataRefs, Color);
                if (ExtensionString.IsNullOrEmpty(Temp) == false)
                {
                    // A colour string that fails to parse is ignored, and the previous point
                    // colour stays.
                    try
                    {
                        Data.PointColor = Temp.ToStringARGBToColor();
                    }
                    catch { }
                }
            }

            if (Shape != null)
            {
                string Temp = ReferenceFileFunc.GetRefDefalut(DrawDataRefs, Shape);
                // The number is cast to the enum as it stands, with no range check.
                if (ExtensionString.IsNullOrEmpty(Temp) == false)
                    Data.PointStyle = (PointStyleFlag)Temp.ToInteger();
            }
        }

        /// <summary>
        /// Converts a point setting through the shared check helpers, passing the current style and
        /// colour as fallbacks.
        /// </summary>
        public static void PointSettingTrans(ProjectData PData, PointSetting Data,
            SortedList<string, ReferenceStruct> DrawDataRefs, NameValue Color, NameValue Shape)
        {
            Data.PointStyle = (PointStyleFlag)(PropertySetFunc.TransFunc_EnumCheck(Shape, DrawDataRefs, Data.PointStyle.ToInteger()));
            Data.PointColor = PropertySetFunc.TransFunc_ColorCheck(PData, DrawDataRefs, Color, Data.PointColor);
        }

        #endregion region PointSetting 


        #region 애니메이션

        /// <summary>
        /// Applies reference defaults to the move and rotate animations of a layer. Each setting is
        /// written only when its key is given and its default is not empty. The group and max count
        /// keys are accepted but not read here.
        /// </summary>
        public static void AnimationSettingRef(ProjectData Pdata, AnimaionLayer Data,
            SortedList<string, ReferenceStruct> DrawDataRefs,
            NameValue ANIMATION_MOVE_GROUP,
            NameValue ANIMATION_MOVE_USEED,
            NameValue ANIMATION_MOVE_SPEED,
            NameValue ANIMATION_MOVE_REPEAT,
            NameValue ANIMATION_MOVE_DEVICETYPES,
            NameValue ANIMATION_MOVE_DIRECTTYPE,
            NameValue ANIMATION_MOVE_MAXCOUNT,
            NameValue ANIMATION_ROTATE_GROUP,
            NameValue ANIMATION_ROTATE_USEED,
            NameValue ANIMATION_ROTATE_SPEED,
            NameValue ANIMATION_ROTATE_REPEAT,
            NameValue ANIMATION_ROTATE_DEVICETYPES,
            NameValue ANIMATION_ROTATE_DIRECTTYPE,
            NameValue ANIMATION_ROTATE_MAXCOUNT)
        {
            // A missing move animation is created with a bit condition on a device address. This
            // lets the settings below write into it without null checks.
            if (Data.MoveAni == null)
            {
                Data.MoveAni = new MoveAnimation();
                Data.MoveAni.ConditionInfo = new AnimationConditionInfo();
                Data.MoveAni.ConditionInfo.DeviceType = AnimationConditionAddressType.Bit;
                Data.MoveAni.ConditionInfo.Bit_Address = new AddressData();
                Data.MoveAni.ConditionInfo.Bit_Address.AddressType = AddressTargetType.DeviceAddress;
            }

            if (ANIMATION_MOVE_USEED != null)
            {
                string Temp = ReferenceFileFunc.GetRefDefalut(DrawDataRefs, ANIMATION_MOVE_USEED);
                if (ExtensionString.IsNullOrEmpty(Temp) == false)
                    Data.UseMoveAni = Temp.ToBool();
            }

            if (ANIMATION_MOVE_SPEED != null)
            {
                string Temp = ReferenceFileFunc.GetRefDefalut(DrawDataRefs, ANIMATION_MOVE_SPEED);
                if (ExtensionString.IsNullOrEmpty(Temp) == false)
                    Data.MoveAni.BeginMoveTimes = Temp.ToInteger();
            }

            if (ANIMATION_MOVE_REPEAT != null)
            {
                string Temp = ReferenceFileFunc.GetRefDefalut(DrawDataRefs, ANIMATION_MOVE_REPEAT);
                if (ExtensionString.IsNullOrEmpty(Temp) == false)
                    Data.MoveAni.ConditionInfo.UseRepeat = Temp.ToBool();
            }

            if (ANIMATION_MOVE_DEVICETYPES != null)
            {
                string Temp = ReferenceFileFunc.GetRefDefalut(DrawDataRefs, ANIMATION_MOVE_DEVICETYPES);
                if (ExtensionString.IsNullOrEmpty(Temp) == false)
                {
                    // The device type number is cast to the enum as it stands. It replaces the bit
                    // default set above whenever the reference has a value.
                    Data.MoveAni.ConditionInfo.DeviceType = (AnimationConditionAddressType)Temp.ToInteger();
                }
            }

            if (ANIMATION_MOVE_DIRECTTYPE != null)
            {
                string Temp = ReferenceFileFunc.GetRefDefalut(DrawDataRefs, ANIMATION_MOVE_DIRECTTYPE);
                if (ExtensionString.IsNullOrEmpty(Temp) == false)
                    Data.MoveAni.ConditionInfo.Word_Condition = (AnimationConditionWordType)Temp.ToInteger();
            }

            // A missing rotate animation gets only an empty condition, with no device type or
            // address set, unlike the move animation.
            if (Data.RotateAni == null)
            {
                Data.RotateAni = new RotateAnimation();
                Data.RotateAni.ConditionInfo = new AnimationConditionInfo();
            }

            if (ANIMATION_ROTATE_USEED != null)
            {
                string Temp = ReferenceFileFunc.GetRefDefalut(DrawDataRefs, ANIMATION_ROTATE_USEED);
                if (ExtensionString.IsNullOrEmpty(Temp) == false)
                {
                    Data.UseRotateAni = Temp.ToBool();
                }
            }

            if (ANIMATION_ROTATE_SPEED != null)
            {
                string Temp = ReferenceFileFunc.GetRefDefalut(DrawDataRefs, ANIMATION_ROTATE_SPEED);
                if (ExtensionString.IsNullOrEmpty(Temp) == false)
                {
                    Data.RotateAni.BeginRotationTimes = Temp.ToInteger();
                }
            }

            if (ANIMATION_ROTATE_REPEAT != null)
            {
                string Temp = ReferenceFileFunc.GetRefDefalut(DrawDataRefs, ANIMATION_ROTATE_REPEAT);
                if (ExtensionString.IsNullOrEmpty(Temp) == false)
                {
                    Data.RotateAni.ConditionInfo.UseRepeat = Temp.ToBool();
                }
            }

            if (ANIMATION_ROTATE_DEVICETYPES != null)
            {
                string Temp = ReferenceFileFunc.GetRefDefalut(DrawDataRefs, ANIMATION_ROTATE_DEVICETYPES);
                if (ExtensionString.IsNullOrEmpty(Temp) == false)
                {
                    Data.RotateAni.ConditionInfo.DeviceType = (AnimationConditionAddressType)Temp.ToInteger();
                }
            }

            if (ANIMATION_ROTATE_DIRECTTYPE != null)
            {
                string Temp = ReferenceFileFunc.GetRefDefalut(DrawDataRefs, ANIMATION_ROTATE_DIRECTTYPE);
                if (ExtensionString.IsNullOrEmpty(Temp) == false)
                {
                    Data.RotateAni.ConditionInfo.Word_Condition = (AnimationConditionWordType)Temp.ToInteger();
                }
            }
        }

        #endregion region 애니메이션
    }


}
