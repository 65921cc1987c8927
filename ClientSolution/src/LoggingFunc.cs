/*
 * Turns a LoggingItem's trigger settings into one line of display text. Unit labels are read from
 * application resources once, when the class is first used. The name/value lists for the logging
 * enums come from COMMCODEINFO. Condition switches on the logging type. A time trigger joins the
 * schedule name with its fields from the largest relevant unit down to seconds. A device trigger
 * shows the bit address and edge name. A word condition uses the expression text from RefreshOper.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using LibrarySolution;
using static LibrarySolution.DisplayFunc;
using static LibrarySolution.AddressFunc;
using static LibrarySolution.PROJECTDEFINE;
using static LibrarySolution.OperFunc;


namespace ClientSolution
{
    /// <summary>
    /// 파일로깅 데이터의 세션 정보 및 파일명을 생성하는 객체 (그룹별 파일로깅 지원)
    /// </summary>
    public static class LoggingFunc
    {
        /// <summary>
        /// Static initialisers capture each resource string once, so these labels stay as they were
        /// at first use of the class.
        /// </summary>
        public static string Text_Year = sydetro.iasm.Module.GetAppResource("__SYS_0543", "년");
        public static string Text_Month =sydetro.iasm.Module.GetAppResource("__SYS_0544", "월");
        public static string Text_Day = sydetro.iasm.Module.GetAppResource("__SYS_0545", "일");
        public static string Text_Hour = sydetro.iasm.Module.GetAppResource("__SYS_0546", "시");
        public static string Text_Min = sydetro.iasm.Module.GetAppResource("__SYS_0547", "분");
        public static string Text_Sec = sydetro.iasm.Module.GetAppResource("__SYS_0548", "초");
        public static string Text_Bit = sydetro.iasm.Module.GetAppResource("__SYS_0216", "비트디바이스");

        /// <summary>
        /// Each list pairs a display Name with a Value string. Condition matches that Value against
        /// the enum's integer value converted to a string.
        /// </summary>
        public static List<sydetro.Type.NameValue> LoggingConditions = COMMCODEINFO.GetCommCodeListNameValue(typeof(LoggingConditionType));
        public static List<sydetro.Type.NameValue> LoggingTimeTypes = COMMCODEINFO.GetCommCodeListNameValue(typeof(LoggingTimeType));
        public static List<sydetro.Type.NameValue> WeekTypes = COMMCODEINFO.GetCommCodeListNameValue(typeof(LoggingWeekType));
        public static List<sydetro.Type.NameValue> EdgeTriggers = COMMCODEINFO.GetCommCodeListNameValue(typeof(EdgeTrigger));


        /// <summary>
        /// 조건식 출력
        /// </summary>
        public static string Condition(ProjectData Pdata, LoggingItem additem)
        {
            // Stays empty for any LoggingType or sub-type that the switches below do not handle.
            string result = "";
            switch (additem.ConditionSetting.LoggingType)
            {
                case LoggingConditionType.Time:
                    string valstringvalues="";
                    // Looks up the label for the schedule type. With no matching entry, the text
                    // starts with an empty label and a space.
                    foreach (var item in LoggingTimeTypes)
                    {
                        if (item.Value == sydetro.ExtensionObject.ToInteger(additem.ConditionSetting.Time.TimeType).ToString())
                        {
                            valstringvalues = item.Name;
                            break;
                        }
                    }
                    // Each schedule lists its fields from its largest unit down to seconds.
                    // Example: Min with Minute 5 and Sec 30 gives label + " 5" + Text_Min + "30" +
                    // Text_Sec. With the fallback resources that is "… 5분30초".
                    switch (additem.ConditionSetting.Time.TimeType)
                    {
                        case LoggingTimeType.Sec:
                            result = valstringvalues + " " +
                                additem.ConditionSetting.Time.Sec.ToString() + Text_Sec;
                            break;
                        case LoggingTimeType.Min:
                            result = valstringvalues + " " +
                                 additem.ConditionSetting.Time.Minute.ToString() + Text_Min +
                                 additem.ConditionSetting.Time.Sec.ToString() + Text_Sec;
                            break;
                        case LoggingTimeType.Hour:
                            result = valstringvalues + " " +
                                 additem.ConditionSetting.Time.Hour.ToString() + Text_Hour +
                                 additem.ConditionSetting.Time.Minute.ToString() + Text_Min +
                                 additem.ConditionSetting.Time.Sec.ToString() + Text_Sec;
                            break;
                        // For a weekly schedule, the weekday name comes from WeekTypes and is
                        // placed directly before the hour with no separator.
                        case LoggingTimeType.Week:
                            string weekstrtype = "";
                            foreach (var item in WeekTypes)
                            {
                                if (item.Value == sydetro.ExtensionObject.ToInteger(additem.ConditionSetting.Time.WeekType).ToString())
                                {
                                    weekstrtype = item.Name;
                                    break;
                                }
                            }
                            result = valstringvalues + " " + weekstrtype +
                                   additem.ConditionSetting.Time.Hour.ToString() + Text_Hour +
                                   additem.ConditionSetting.Time.Minute.ToString() + Text_Min +
                                   additem.ConditionSetting.Time.Sec.ToString() + Text_Sec;
                            break;
                        case LoggingTimeType.Day:
                            result = valstringvalues + " " +
                               additem.ConditionSetting.Time.Day.ToString() + Text_Day +
                               additem.ConditionSetting.Time.Hour.ToString() + Text_Hour +
                               additem.ConditionSetting.Time.Minute.ToString() + Text_Min +
                               additem.ConditionSetting.Time.Sec.ToString() + Text_Sec;
                            break;
                        case LoggingTimeType.Month:
                            result = valstringvalues + " " +
                                additem.ConditionSetting.Time.Month.ToString() + Text_Month +
                                additem.ConditionSetting.Time.Day.ToString() + Text_Day +
                                additem.ConditionSetting.Time.Hour.ToString() + Text_Hour +
                                additem.ConditionSetting.Time.Minute.ToString() + Text_Min +
                                additem.ConditionSetting.Time.Sec.ToString() + Text_Sec;
                            break;
                        case LoggingTimeType.Year:
                            result = valstringvalues + " " +
                                additem.ConditionSetting.Time.Year.ToString() + Text_Year +
                                additem.ConditionSetting.Time.Month.ToString() + Text_Month +
                                additem.ConditionSetting.Time.Day.ToString() + Text_Day +
                                additem.ConditionSetting.Time.Hour.ToString() + Text_Hour +
                                additem.ConditionSetting.Time.Minute.ToString() + Text_Min +
                                additem.ConditionSetting.Time.Sec.ToString() + Text_Sec;
                            break;
                    }
                    break;
                // A device trigger shows Text_Bit, then the formatted bit address, then the
                // edge-trigger name, separated by spaces. An unmatched edge type leaves a trailing
                // space.
                case LoggingConditionType.Device:
                    string edgetypevalvestring = "";
                    foreach (var item in EdgeTriggers)
                    {
                        if (item.Value == sydetro.ExtensionObject.ToInteger(additem.ConditionSetting.Device.EdgeType).ToString())
                        {
                            edgetypevalvestring = item.Name;
                            break;
                        }
                    }
                    result = Text_Bit + " " + LibrarySolution.AddressFunc.GetAddressDisplay(Pdata, additem.ConditionSetting.Device.Device) + " " + edgetypevalvestring;
                    break;
                case LoggingConditionType.Condition:

                    // Bit conditions use the same layout as a device trigger, built from BitDevice
                    // and the condition's own EdgeType. Word conditions show only the expression
                    // text. Any other ConditionType leaves the result empty.
                    switch (additem.ConditionSetting.Condition.ConditionType)
                    {
                        case LoggingDeviceType.Bit:
                            string edgetypevalvestring2 = "";
                            foreach (var item in EdgeTriggers)
                            {
                                if (item.Value == sydetro.ExtensionObject.ToInteger(additem.ConditionSetting.Condition.EdgeType).ToString())
                                {
                                    edgetypevalvestring2 = item.Name;
                                    break;
                                }
                            }
                            result = Text_Bit + " " + LibrarySolution.AddressFunc.GetAddressDisplay(Pdata, additem.ConditionSetting.Condition.BitDevice) + " " + edgetypevalvestring2;
                            break;
                        case LoggingDeviceType.Word:
                            // RefreshOper formats the word condition expression with the project,
                            // so the text matches what the expression editor produces.
                            result = LibrarySolution.OperFunc.RefreshOper(Pdata, additem.ConditionSetting.Condition.WordDevice);
                            break;
                    }

                    break;
            }
            return result;
        }

    }
}
