using System;
using System.Collections.Generic;
using sydetro;
using sydetro.Type;

namespace LibrarySolution
{
    public static partial class ObjectInitFunc
    {
        #region 이력알람
        /// <summary>
        /// 이력알람 공통설정 기본값 셋팅
        /// </summary>
        public static void init_HistoryAlarm(ProjectData Pdata, HistoryAlarmSetting DrawData)
        {
            // Reference entries come from the common setting list of the project's target machine,
            // so the defaults written here depend on which machine is selected.
            SortedList<string, ReferenceStruct> refData = ReferenceFileFunc.Get_CommonSetting_KeyList(Pdata.TargetMachine, RefCommSetting.HistoryAlarmSetting);
            // With no entries for this machine the method returns before touching any field, and
            // DrawData keeps every value it already holds.
            if (refData.Count == 0) return;

            //백업 위치
            DrawData.BackupLocation = (SaveDeviceType)PropertySetFunc.Init_EnumCheck(ReferenceFileFunc.COMMON_HISTORYALRAM_SETTING_BACKUPLOCATION, refData, DrawData.BackupLocation.ToInteger());
            // Each Init_*Check call receives the current value, which is kept when the reference
            // list has nothing usable under that key.
            DrawData.UseDeleteAddress = PropertySetFunc.Init_BoolCheck(ReferenceFileFunc.COMMON_HISTORYALRAM_SETTING_USEDELETEADDRESS, refData, DrawData.UseDeleteAddress);
            DrawData.UseNonRecoveryAddress = PropertySetFunc.Init_BoolCheck(ReferenceFileFunc.COMMON_HISTORYALRAM_SETTING_USENONRECOVERYADDRESS, refData, DrawData.UseNonRecoveryAddress);
            DrawData.UseBackupDeviceAddress = PropertySetFunc.Init_BoolCheck(ReferenceFileFunc.COMMON_HISTORYALRAM_SETTING_USEBACKUPDEVICEADDRESS, refData, DrawData.UseBackupDeviceAddress);
            DrawData.UseBackupCompleteEmail = PropertySetFunc.Init_BoolCheck(ReferenceFileFunc.COMMON_HISTORYALRAM_SETTING_USEBACKUPCOMPLETEEMAIL, refData, DrawData.UseBackupCompleteEmail);
            DrawData.UsePrint = PropertySetFunc.Init_BoolCheck(ReferenceFileFunc.COMMON_HISTORYALRAM_SETTING_USEPRINT, refData, DrawData.UsePrint);

            //여백 (Left, Top, Right, Bottom)
            NameValue[] margins = { ReferenceFileFunc.COMMON_HISTORYALRAM_SETTING_MARGINLEFT, ReferenceFileFunc.COMMON_HISTORYALRAM_SETTING_MARGINTOP,
                                    ReferenceFileFunc.COMMON_HISTORYALRAM_SETTING_MARGINRIGHT, ReferenceFileFunc.COMMON_HISTORYALRAM_SETTING_MARGINBOTTOM };
            while (DrawData.PrintMargin.Count < margins.Length) DrawData.PrintMargin.Add(0.0);
            // PrintMargin is first padded to at least four entries so that indexes 0 to 3 exist.
            // Padded slots start at 0.0, which then serves as their fallback. The index order
            // left, top, right, bottom matches margins, and entries past the fourth are left as
            // they are.
            for (int i = 0; i < margins.Length; i++)
                DrawData.PrintMargin[i] = PropertySetFunc.Init_NumberCheck(margins[i], refData, DrawData.PrintMargin[i]);
        }

        /// <summary>
        /// 이력알람 목록 기본값 셋팅
        /// </summary>
        public static void init_HistoryAlarmList(ProjectData Pdata, HistoryAlarmList DrawData, SortedList<string, ReferenceStruct> refData)
        {
            // Here refData is supplied by the caller. A null or empty list returns with DrawData
            // unchanged.
            if (refData == null || refData.Count == 0) return;

            DrawData.DeviceType = (AlarmDataType)PropertySetFunc.Init_EnumCheck(ReferenceFileFunc.COMMON_HISTORYALRAM_DEVICETYPE, refData, DrawData.DeviceType.ToInteger());
            DrawData.DeviceSigntype = (DeviceSignType)PropertySetFunc.Init_EnumCheck(ReferenceFileFunc.COMMON_HISTORYALRAM_DEVICESIGNTYPE, refData, DrawData.DeviceSigntype.ToInteger());
            // Numeric reads are cast to the field type, so a fractional reference value is
            // truncated for the int fields.
            DrawData.VectorTableKey = (int)PropertySetFunc.Init_NumberCheck(ReferenceFileFunc.COMMON_HISTORYALRAM_MULTILANGUAGETABLEINDEX, refData, DrawData.VectorTableKey);
            DrawData.PoolTime = (float)PropertySetFunc.Init_NumberCheck(ReferenceFileFunc.COMMON_HISTORYALRAM_POOLTIME, refData, DrawData.PoolTime);
            DrawData.AlarmItemCount = (int)PropertySetFunc.Init_NumberCheck(ReferenceFileFunc.COMMON_HISTORYALRAM_ALARMITEMCOUNT, refData, DrawData.AlarmItemCount);
            DrawData.UseAlarmBackup = PropertySetFunc.Init_BoolCheck(ReferenceFileFunc.COMMON_HISTORYALRAM_USEALARMBACKUP, refData, DrawData.UseAlarmBackup);
            DrawData.UseSelectedAlarmAddress = PropertySetFunc.Init_BoolCheck(ReferenceFileFunc.COMMON_HISTORYALRAM_USESELECTEDALARMADDRESS, refData, DrawData.UseSelectedAlarmAddress);
            DrawData.isDeviceContinue = (ContinueTypes)PropertySetFunc.Init_EnumCheck(ReferenceFileFunc.COMMON_HISTORYALRAM_ISDEVICECONTINUE, refData, DrawData.isDeviceContinue.ToInteger());
            DrawData.isLangTableContinue = (ContinueTypes)PropertySetFunc.Init_EnumCheck(ReferenceFileFunc.COMMON_HISTORYALRAM_ISLANGTABLECONTINUE, refData, DrawData.isLangTableContinue.ToInteger());
            DrawData.UseEmail = (AlarmEmail)PropertySetFunc.Init_EnumCheck(ReferenceFileFunc.COMMON_HISTORYALRAM_USEEMAIL, refData, DrawData.UseEmail.ToInteger());
            DrawData.UseAlarmSaveCount = PropertySetFunc.Init_BoolCheck(ReferenceFileFunc.COMMON_HISTORYALRAM_USEALARMSAVECOUNT, refData, DrawData.UseAlarmSaveCount);
            DrawData.isAlarmCountContinue = (ContinueTypes)PropertySetFunc.Init_EnumCheck(ReferenceFileFunc.COMMON_HISTORYALRAM_ISALARMCOUNTCONTINUE, refData, DrawData.isAlarmCountContinue.ToInteger());
            DrawData.UseWindowsDetailShow = PropertySetFunc.Init_BoolCheck(ReferenceFileFunc.COMMON_HISTORYALRAM_USEWINDOWSDETAILSHOW, refData, DrawData.UseWindowsDetailShow);
            DrawData.isWindowsContinue = (ContinueTypes)PropertySetFunc.Init_EnumCheck(ReferenceFileFunc.COMMON_HISTORYALRAM_ISWINDOWSCONTINUE, refData, DrawData.isWindowsContinue.ToInteger());
        }

        /// <summary>
        /// 이력알람 그룹 변환 (가져온 그룹을 대상 기종 설정에 맞춘다)
        /// </summary>
        public static void Trans_HistoryAlarmGroup(ProjectData Pdata, HistoryAlarmGroup DrawData, SortedList<string, ReferenceStruct> refData)
        {
            if (refData == null || refData.Count == 0) return;

            ///알람목록 최대갯수
            ReferenceStruct item = ReferenceFileFunc.GetRefInfo(refData, ReferenceFileFunc.COMMON_HISTORYALRAM_ALRAMLISTMAXCOUNTER);
            // The maximum list count is applied only when its default is a non-empty numeric
            // string. Otherwise AlarmList keeps its length.
            if (item != null && !String.IsNullOrEmpty(item.Default) && item.Default.isNumber())
            {
                int _max = item.Default.ToInteger();
                // Lists are dropped from the end, e.g. six lists with a maximum of 4 leaves the
                // first four. The Count != 0 test ends the loop once the list is empty, which
                // matters when the maximum is negative.
                while (DrawData.AlarmList.Count > _max && DrawData.AlarmList.Count != 0)
                    DrawData.AlarmList.RemoveAt(DrawData.AlarmList.Count - 1);
            }

            // Lists removed above are never converted. Each remaining list goes through the
            // TransFunc_* variants, where init_HistoryAlarmList uses the Init_* ones.
            foreach (HistoryAlarmList list in DrawData.AlarmList)
            {
                list.DeviceType = (AlarmDataType)PropertySetFunc.TransFunc_EnumCheck(ReferenceFileFunc.COMMON_HISTORYALRAM_DEVICETYPE, refData, list.DeviceType.ToInteger());
                list.DeviceSigntype = (DeviceSignType)PropertySetFunc.TransFunc_EnumCheck(ReferenceFileFunc.COMMON_HISTORYALRAM_DEVICESIGNTYPE, refData, list.DeviceSigntype.ToInteger());
                list.VectorTableKey = (int)PropertySetFunc.TransFunc_NumberCheck(ReferenceFileFunc.COMMON_HISTORYALRAM_MULTILANGUAGETABLEINDEX, refData, list.VectorTableKey);
                list.PoolTime = (float)PropertySetFunc.TransFunc_NumberCheck(ReferenceFileFunc.COMMON_HISTORYALRAM_POOLTIME, refData, list.PoolTime);
                // AlarmItemCount is converted before Conditions is trimmed to it. For example,
                // eight conditions with a converted count of 5 lose the last three. A list with
                // fewer conditions than the count is not padded.
                list.AlarmItemCount = (int)PropertySetFunc.TransFunc_NumberCheck(ReferenceFileFunc.COMMON_HISTORYALRAM_ALARMITEMCOUNT, refData, list.AlarmItemCount);
                // 항목 수를 AlarmItemCount에 맞춘다
                while (list.Conditions.Count > list.AlarmItemCount && list.Conditions.Count != 0)
                    list.Conditions.RemoveAt(list.Conditions.Count - 1);
                list.UseAlarmBackup = PropertySetFunc.TransFunc_BoolCheck(ReferenceFileFunc.COMMON_HISTORYALRAM_USEALARMBACKUP, refData, list.UseAlarmBackup);
                list.UseSelectedAlarmAddress = PropertySetFunc.TransFunc_BoolCheck(ReferenceFileFunc.COMMON_HISTORYALRAM_USESELECTEDALARMADDRESS, refData, list.UseSelectedAlarmAddress);
                list.isDeviceContinue = (ContinueTypes)PropertySetFunc.TransFunc_EnumCheck(ReferenceFileFunc.COMMON_HISTORYALRAM_ISDEVICECONTINUE, refData, list.isDeviceContinue.ToInteger());
                list.isLangTableContinue = (ContinueTypes)PropertySetFunc.TransFunc_EnumCheck(ReferenceFileFunc.COMMON_HISTORYALRAM_ISLANGTABLECONTINUE, refData, list.isLangTableContinue.ToInteger());
                list.UseEmail = (AlarmEmail)PropertySetFunc.TransFunc_EnumCheck(ReferenceFileFunc.COMMON_HISTORYALRAM_USEEMAIL, refData, list.UseEmail.ToInteger());
                list.UseAlarmSaveCount = PropertySetFunc.TransFunc_BoolCheck(ReferenceFileFunc.COMMON_HISTORYALRAM_USEALARMSAVECOUNT, refData, list.UseAlarmSaveCount);
                list.isAlarmCountContinue = (ContinueTypes)PropertySetFunc.TransFunc_EnumCheck(ReferenceFileFunc.COMMON_HISTORYALRAM_ISALARMCOUNTCONTINUE, refData, list.isAlarmCountContinue.ToInteger());
                list.UseWindowsDetailShow = PropertySetFunc.TransFunc_BoolCheck(ReferenceFileFunc.COMMON_HISTORYALRAM_USEWINDOWSDETAILSHOW, refData, list.UseWindowsDetailShow);
                list.isWindowsContinue = (ContinueTypes)PropertySetFunc.TransFunc_EnumCheck(ReferenceFileFunc.COMMON_HISTORYALRAM_ISWINDOWSCONTINUE, refData, list.isWindowsContinue.ToInteger());
            }
        }
        #endregion
    }
}
