/*
 * Builds the human-readable summary strings a scheduler list shows for each item. Condition
 * describes what starts an item: a timer period, a one-time device edge, or a bit or word device
 * condition. RunCondition describes the action the item performs. Label texts and code lists are
 * loaded once into static fields. Each enum value is turned into its display name by matching its
 * integer, written as a string, against NameValue.Value. Any enum value that no switch arm handles
 * produces an empty string or a partial string rather than an error.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

using sydetro;
using sydetro.Type;
 
using LibrarySolution;
using static sydetro.iasm;
namespace ClientSolution
{ 
    public static class SchedulerFunc
    {
        /// <summary>
        /// These initializers are evaluated once, when the type is first initialized, so each field
        /// keeps the resource text fetched at that moment unless code reassigns it. They are the
        /// unit suffixes appended directly after numbers in Condition, with no space in between.
        /// </summary>
        public static string Text_Year = Module.GetAppResource("__SYS_0543", "년");
        public static string Text_Month = Module.GetAppResource("__SYS_0544", "월");
        public static string Text_Day = Module.GetAppResource("__SYS_0545", "일");
        public static string Text_Hour = Module.GetAppResource("__SYS_0546", "시");
        public static string Text_Min = Module.GetAppResource("__SYS_0547", "분");
        public static string Text_Sec = Module.GetAppResource("__SYS_0548", "초");
        public static string Text_CycleDevice = Module.GetAppResource("__SYS_0200", "주기(디바이스)");
        public static string Text_Device = Module.GetAppResource("__SYS_0201", "디바이스");

        /// <summary>
        /// These lists are searched linearly to map an enum member to its display name: a member
        /// whose integer value is 3 matches the entry whose Value is the string "3".
        /// </summary>
        public static List<NameValue> LoggingConditions = COMMCODEINFO.GetCommCodeListNameValue(typeof(LoggingConditionType));
        public static List<NameValue> LoggingTimeTypes = COMMCODEINFO.GetCommCodeListNameValue(typeof(LoggingTimeType));
        public static List<NameValue> WeekTypes = COMMCODEINFO.GetCommCodeListNameValue(typeof(LoggingWeekType));
        public static List<NameValue> EdgeTriggers = COMMCODEINFO.GetCommCodeListNameValue(typeof(EdgeTrigger));
        public static List<NameValue> RunTypes = COMMCODEINFO.GetCommCodeListNameValue(typeof(EdgeTrigger));



        /// <summary>
        /// Returns a one-line description of the item's logging condition, chosen by
        /// Conditions.LoggingType. A LoggingType, TimeType or ConditionType not covered below
        /// leaves the result as the empty string.
        /// </summary>
        public static string Condition(ProjectData PData, SchedulerItem additem)
        {
            string display = "";
            switch (additem.Conditions.LoggingType)
            {
                case LoggingConditionType.Timer:
                    // The timer prefix is this label plus a space, followed directly by the
                    // time-type name found in the lookup below.
                    string timerDisplay = Module.GetAppResource("__SYS_0199", "주기(시간)") + " ";

                    // The loop stops at the first matching code. If nothing matches, the prefix
                    // keeps only the label and its trailing space.
                    foreach (NameValue code in LoggingTimeTypes)
                    {
                        if (code.Value == additem.Conditions.Time.TimeType.ToInteger().ToString())
                        {
                            timerDisplay += code.Name;
                            break;
                        }
                    }
                    // Each coarser period puts larger units in front of the smaller ones. For
                    // example, Hour with Hour=1, Minute=30, Sec=0 yields prefix + " " + "1" +
                    // Text_Hour + "30" + Text_Min + "0" + Text_Sec, with no separators between the
                    // unit pairs.
                    switch (additem.Conditions.Time.TimeType)
                    {
                        case LoggingTimeType.Second:
                            display = timerDisplay + " " + additem.Conditions.Time.Sec.ToString() + Text_Sec;
                            break;
                        case LoggingTimeType.Minute:
                            display = timerDisplay + " " + additem.Conditions.Time.Minute.ToString() + Text_Min + additem.Conditions.Time.Sec.ToString() + Text_Sec;
                            break;
                        case LoggingTimeType.Hour:
                            display = timerDisplay + " " + additem.Conditions.Time.Hour.ToString() + Text_Hour + additem.Conditions.Time.Minute.ToString() + Text_Min + additem.Conditions.Time.Sec.ToString() + Text_Sec;
                            break;
                        // The weekday name comes from WeekTypes and is placed directly before the
                        // hour. If WeekType has no matching code, the weekday part stays empty and
                        // only the time follows.
                        case LoggingTimeType.WeekHour:
                            string weekdisplay = "";
                            foreach (NameValue code in WeekTypes)
                            {
                                if (code.Value == additem.Conditions.Time.WeekType.ToInteger().ToString())
                                {
                                    weekdisplay = code.Name;
                                    break;
                                }
                            }
                            display = timerDisplay + " " + weekdisplay + additem.Conditions.Time.Hour.ToString() + Text_Hour + additem.Conditions.Time.Minute.ToString() + Text_Min + additem.Conditions.Time.Sec.ToString() + Text_Sec;
                            break;
                        case LoggingTimeType.DayHour:
                            display = timerDisplay + " " + additem.Conditions.Time.Day.ToString() + Text_Day + additem.Conditions.Time.Hour.ToString() + Text_Hour + additem.Conditions.Time.Minute.ToString() + Text_Min + additem.Conditions.Time.Sec.ToString() + Text_Sec;
                            break;
                        case LoggingTimeType.MonthHour:
                            display = timerDisplay + " " + additem.Conditions.Time.Month.ToString() + Text_Month + additem.Conditions.Time.Day.ToString() + Text_Day + additem.Conditions.Time.Hour.ToString() + Text_Hour + additem.Conditions.Time.Minute.ToString() + Text_Min + additem.Conditions.Time.Sec.ToString() + Text_Sec;
                            break;
                        case LoggingTimeType.YearHour:
                            display = timerDisplay + " " + additem.Conditions.Time.Year.ToString() + Text_Year + additem.Conditions.Time.Month.ToString() + Text_Month + additem.Conditions.Time.Day.ToString() + Text_Day + additem.Conditions.Time.Hour.ToString() + Text_Hour + additem.Conditions.Time.Minute.ToString() + Text_Min + additem.Conditions.Time.Sec.ToString() + Text_Sec;
                            break;
                    }
                    break;
                // A one-time device trigger shows the cycle-device label, the formatted device
                // address and the name of its edge type, separated by spaces. The edge name is
                // empty when EdgeType has no matching code.
                case LoggingConditionType.DeviceOnce:
                    string cycledisplay = "";
                    foreach (NameValue code in EdgeTriggers)
                    {
                        if (code.Value == additem.Conditions.Device.EdgeType.ToInteger().ToString())
                        {
                            cycledisplay = code.Name;
                            break;
                        }
                    }
                    display = Text_CycleDevice + " " + AddressFunc.GetAddressDisplay(PData, additem.Conditions.Device.Device, true, "") +" "+ cycledisplay;
                    break;
                case LoggingConditionType.Condition:

                    // Only the Bit and Word condition kinds produce text; any other ConditionType
                    // leaves the result empty.
                    switch (additem.Conditions.Condition.ConditionType)
                    {
                        case LoggingDeviceType.Bit:
                            string bitdisplay = "";
                            foreach (NameValue code in EdgeTriggers)
                            {
                                if (code.Value == additem.Conditions.Condition.EdgeType.ToInteger().ToString())
                                {
                                    bitdisplay = code.Name;
                                    break;
                                }
                            }
                            // This uses the same layout as the DeviceOnce case, but with the plain
                            // device label and the condition's BitDevice and EdgeType.
                            display = Text_Device + " " + AddressFunc.GetAddressDisplay(PData, additem.Conditions.Condition.BitDevice, true,"") +" "+ bitdisplay;
                            break;
                        case LoggingDeviceType.Word:
                            // A word condition has no edge type. Its whole expression text comes
                            // from OperFunc.RefreshOper for the WordDevice.
                            display = Text_Device + " " + OperFunc.RefreshOper(PData, additem.Conditions.Condition.WordDevice);
                            break;
                    }


                    break;

            }

            return display;
        }

        /// <summary>
        /// Returns a one-line description of the action a scheduler item runs, chosen by RunType.
        /// An unlisted RunType gives the empty string.
        /// </summary>
        public static string RunCondition(ProjectData PData, SchedulerRun item)
        {
            string display = "";
            switch (item.RunType)
            {
                // The bit actions and both recipe actions show only the formatted BitAddress. The
                // action kind itself is not part of the returned text.
                case SchedulerRunType.BitON:
                case SchedulerRunType.Bitoff:
                case SchedulerRunType.Bitreverse:
                    display = AddressFunc.GetAddressDisplay(PData, item.BitAddress, true, "");
                    break;
                case SchedulerRunType.Recipe_Write:
                    display = AddressFunc.GetAddressDisplay(PData, item.BitAddress, true, "");
                    break;
                case SchedulerRunType.Recipe_Read:
                    display = AddressFunc.GetAddressDisplay(PData, item.BitAddress, true, "");
                    break;
                case SchedulerRunType.Word:
                    // Word actions are assembled as address label + target address + "-" +
                    // function label + "-" + details. The address label and the address are
                    // appended with no space between them.
                    StringBuilder wordstring = new StringBuilder();
                    wordstring.Append(Module.GetAppResource("__SYS_0037", "주소"));
                    wordstring.Append(AddressFunc.GetAddressDisplay(PData, item.WordAddress.NumberAddress.Address, true, ""));
                    wordstring.Append("-");
                    // Copy, Add and Sub share the same detail layout: a source kind label, a
                    // space, then either a device address or a constant value.
                    switch (item.WordAddress.FuntionType)
                    {
                        case WordFunctionType.Copy:
                            wordstring.Append(Module.GetAppResource("__SYS_0549", "값쓰기"));
                            wordstring.Append("-");
                            switch (item.WordAddress.NumberValue.ValueType)
                            {
                                // When the value comes from a device, the device label and the
                                // formatted ValueAddress are shown.
                                case NumberValueType.Address:
                                    wordstring.Append(Module.GetAppResource("__SYS_0201", "디바이스"));
                                    wordstring.Append(" ");
                                    wordstring.Append(AddressFunc.GetAddressDisplay(PData, item.WordAddress.NumberValue.ValueAddress, true, ""));
                                    break;
                                // When the value is a constant, the fixed-value label is shown and
                                // the number is formatted from NumberValue by
                                // DisplayFunc.BytesToStringNumberData. If ValueType matches
                                // neither case, the text ends after the "-".
                                case NumberValueType.Custor:
                                    wordstring.Append(Module.GetAppResource("__SYS_0299", "고정값"));
                                    wordstring.Append(" ");
                                    wordstring.Append(DisplayFunc.BytesToStringNumberData(item.WordAddress.NumberValue));
                                    break;
                            }
                            break;
                        case WordFunctionType.Add:
                            wordstring.Append(Module.GetAppResource("__SYS_0550", "값더하기"));
                            wordstring.Append("-");
                            switch (item.WordAddress.NumberValue.ValueType)
                            {
                                case NumberValueType.Address:
                                    wordstring.Append(Module.GetAppResource("__SYS_0201", "디바이스"));
                                    wordstring.Append(" ");
                                    wordstring.Append(AddressFunc.GetAddressDisplay(PData, item.WordAddress.NumberValue.ValueAddress, true, ""));
                                    break;
                                case NumberValueType.Custor:
                                    wordstring.Append(Module.GetAppResource("__SYS_0299", "고정값"));
                                    wordstring.Append(" ");
                                    wordstring.Append(DisplayFunc.BytesToStringNumberData(item.WordAddress.NumberValue));
                                    break;
                            }
                            break;
                        case WordFunctionType.Sub:
                            wordstring.Append(Module.GetAppResource("__SYS_0551", "값빼기"));
                            wordstring.Append("-");

                            switch (item.WordAddress.NumberValue.ValueType)
                            {
                                case NumberValueType.Address:
                                    wordstring.Append(Module.GetAppResource("__SYS_0201", "디바이스"));
                                    wordstring.Append(" ");
                                    wordstring.Append(AddressFunc.GetAddressDisplay(PData, item.WordAddress.NumberValue.ValueAddress, true, ""));
                                    break;
                                case NumberValueType.Custor:
                                    wordstring.Append(Module.GetAppResource("__SYS_0299", "고정값"));
                                    wordstring.Append(" ");
                                    wordstring.Append(DisplayFunc.BytesToStringNumberData(item.WordAddress.NumberValue));
                                    break;
                            }
                            break;
                        // Script actions append the WordAddress.ScriptID followed directly by the
                        // counter suffix resource, for example "5" plus the suffix.
                        case WordFunctionType.Script:
                            wordstring.Append(Module.GetAppResource("__SYS_0183", "스크립트"));
                            wordstring.Append("-");
                            wordstring.Append(item.WordAddress.ScriptID.ToString() + Module.GetAppResource("__SYS_0552", "번"));
                            break;
                        // Digit increments show the number base and then the digit length. If
                        // SPType is neither HEX nor BCD, the two dashes end up adjacent, as in
                        // label + "--" + length text.
                        case WordFunctionType.DigitAdd:
                            wordstring.Append(Module.GetAppResource("__SYS_0553", "특정자리수증가"));
                            wordstring.Append("-");
                            switch (item.WordAddress.SPType)
                            {
                                case WordFunctionSP.HEX:
                                    wordstring.Append("HEX");
                                    break;
                                case WordFunctionSP.BCD:
                                    wordstring.Append("BCD");
                                    break;
                            }
                            wordstring.Append("-");
                            // SPLength is printed after the length label and " : ", for example
                            // the length label + " : 2".
                            wordstring.Append(Module.GetAppResource("__SYS_0554", "길이") + " : " + item.WordAddress.SPLength.ToString());
                            break;
                        // This case mirrors DigitAdd and differs only in the function label.
                        case WordFunctionType.DigitSub:
                            wordstring.Append(Module.GetAppResource("__SYS_0555", "특정자리수감소"));
                            wordstring.Append("-");
                            switch (item.WordAddress.SPType)
                            {
                                case WordFunctionSP.HEX:
                                    wordstring.Append("HEX");
                                    break;
                                case WordFunctionSP.BCD:
                                    wordstring.Append("BCD");
                                    break;
                            }
                            wordstring.Append("-");
                            wordstring.Append(Module.GetAppResource("__SYS_0554", "길이") + " : " + item.WordAddress.SPLength.ToString());
                            break;
                    }
                    // If FuntionType matches no case, the result is just the address label, the
                    // address and a trailing "-".
                    display = wordstring.ToString();
                    break;
                case SchedulerRunType.Script:
                    // A script run shows ScriptKey from the item itself, not WordAddress.ScriptID,
                    // followed by the same counter suffix that the word Script case uses.
                    display = item.ScriptKey.ToString() + Module.GetAppResource("__SYS_0552", "번");
                    break;
            }
            return display;

        }
    }
}
