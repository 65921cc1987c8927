/*
 * Turns the program's setting objects and enumeration values into display strings, mostly Korean
 * labels, and most of them through a switch that leaves an empty string or the given head for
 * values it does not list. It also runs the pre-processing applied to a BD_DATA value.
 * PreExecuteWork converts units through TransUnit and TransUnitData, runs the calculators enabled
 * in the WatchDogExecute bit mask, and then recurses into nested List<BD_DATA> values. The
 * calculators hand ScriptEngine three private callbacks and a link array of {1, data, script}, so
 * a script variable named "value" reads and writes the BD_DATA being processed. The rest of the
 * partial class is shared static state: the real-time and recent data tables with their lock
 * objects, display settings, fonts, communication counters and file-sync fields.
 */
using System;
using System.Collections.Generic;
using System.Drawing;

using sydetro.Base;
using sydetro.Base.Socket;

using System.IO;

using System.Windows.Forms;



namespace sydetro.Type
{
    public static partial class BD_DEFINE
    {

        #region "Alarm Setting"
        /// <summary>
        /// Renders one alarm setting. A null setting gives "no Setting" whatever Head is.
        /// NoSetting, and any alarm type the switch does not list, return Head unchanged. The other
        /// types replace the string entirely, so Head is not prefixed to their text. For example,
        /// an analog alarm with limits 1, 2, 8 and 9 yields "LL:1 LO:2 HI:8 HH:9". isSimple does
        /// not change the result.
        /// </summary>
        public static string ToText(AlarmSetting data, string Head = "", bool isSimple = true)
        {
            
            string sRes = Head;
            if (data == null)
            {
                sRes = "no Setting";
                return sRes;
            }

            // The AnalogAlarm text always lists all four limits in the order LL, LO, HI, HH,
            // whatever values they hold. No ordering between the limits is checked here.
            switch (data.UseAlarm)
            {
                
                case AlarmSettingType.NoSetting:
                    
                    break;
                case AlarmSettingType.AnalogAlarm:
                    sRes = "LL:" + data.AlarmArea_LL.ToString() + " LO:" + data.AlarmArea_LO.ToString() + " HI:" + data.AlarmArea_HI.ToString() + " HH:" + data.AlarmArea_HH.ToString();
                    break;
                case AlarmSettingType.DigitalAlarm:
                    sRes = "Warning:" + data.AlarmDigital_Warning.ToString() + " Alarm:" + data.AlarmDigital_Alarm.ToString();
                    break;
                case AlarmSettingType.Script:
                    sRes = "Script";
                    break;
 
            }
            return sRes;
        }
        #endregion

        #region "MinMax Setting"

        /// <summary>
        /// Renders a set of min/max settings in the list's key order, concatenating the pieces with
        /// no separator. A one-entry list is passed an empty head. With several entries, each one
        /// is passed a 1-based head ("1. ", "2. ", and so on), which the MinMaxSetting overload
        /// keeps only in the cases where it returns Head. An empty list skips the loop and returns
        /// an empty string.
        /// </summary>
        public static string ToText(SortedList<int, MinMaxSetting> datas, bool isSimple = true)
        {
            
            StringWriter sw = new StringWriter();
            if (datas.Count == 1)
            {
                // Values[0] is the entry with the smallest key, because SortedList keeps its
                // values in key order.
                sw.Write(BD_DEFINE.ToText(datas.Values[0], "", isSimple));
            }
            else
            {
                for (int i = 0; i < datas.Count; i++)
                    sw.Write(BD_DEFINE.ToText(datas.Values[i], (i + 1).ToString() + ". ", isSimple));
            }
            return sw.ToString();
        }

        /// <summary>
        /// Gives the Korean label for a min/max mode: none, both, minimum only or maximum only. A
        /// value not listed returns an empty string.
        /// </summary>
        public static string ToText(MinMaxType UseMinMax, bool isSimple = true)
        {
            string sres = "";
            switch (UseMinMax)
            {
                case MinMaxType.NoMinMax:
                    sres = "없음";
                    break;
                case MinMaxType.HaveMinMax:
                    sres = "최대최소존재";
                    break;
                case MinMaxType.OnlyMin:
                    sres = "최소만존재";
                    break;
                case MinMaxType.OnlyMax:
                    sres = "최대만존재";
                    break;
            }
            return sres;
        }
        /// <summary>
        /// Follows the same pattern as the AlarmSetting overload. Null gives "no Setting", and
        /// NoMinMax or an unlisted mode returns Head. The other modes replace the text with only
        /// the bounds that mode uses. For example, OnlyMax with MaxSetting 50 gives the maximum
        /// label followed by ":50", and MinSetting is not read at all.
        /// </summary>
        public static string ToText(MinMaxSetting data, string Head = "", bool isSimple = true)
        {
            string sRes = Head;
            if (data == null)
            {
                sRes = "no Setting";
                return sRes;
            }

            switch (data.UseMinMax)
            {
                case MinMaxType.NoMinMax:
                    break;
                case MinMaxType.HaveMinMax:
                    sRes = "최소:" + data.MinSetting.ToString() + " 최대:" + data.MaxSetting.ToString();
                    break;
                case MinMaxType.OnlyMin:
                    sRes = "최소:" + data.MinSetting.ToString();
                    break;
                case MinMaxType.OnlyMax:
                    sRes = "최대:" + data.MaxSetting.ToString();
                    break;
            }
            return sRes;
        }

        #endregion

        /// <summary>
        /// Maps an alarm level to its label: 0 is normal, 1 is "Warning" and 2 is danger. Any other
        /// integer, negative ones included, returns an empty string, so callers cannot tell an
        /// unknown level from an intentionally blank one.
        /// </summary>
        public static string ToTextAlarm(int alarm)
        {
            string sRes = "";
            if (alarm == 0)
            {
                sRes = "정상";
            }
            else if (alarm == 1)
            {
                sRes = "Warning";
            }
            else if (alarm == 2)
            {
                sRes = "위험";
            }
            return sRes;
        }

        #region "BD_DEFINE"
        /// <summary>
        /// Labels the two key schemes: multi-string-key values and command-number. Any other BDDEF
        /// value yields an empty string.
        /// </summary>
        public static string ToText(BDDEF type, bool isSimple = true)
        {
            string sRes = "";

            switch (type)
            {
                case BDDEF.MULTI_STRINGKEY_VALUES:
                    sRes = "다중키방식";
                    break;
                case BDDEF.SINGLE_CMD:
                    sRes = "CMD번호방식";
                    break;


            }
            return sRes;
        }
        #endregion

        #region "TransferType"
        
        /// <summary>
        /// Gives the text for each transfer mode: none, TCP or UDP server and client, FTP, or file
        /// save. A value not listed returns an empty string.
        /// </summary>
        public static string ToText(TransferType type, bool isSimple = true)
        {
            string sRes = "";

            switch (type)
            {
                case TransferType.NoTransfer:
                    sRes = "전송 없음";
                    break;
                case TransferType.TCP_Server:
                    sRes = "TCP Server";
                    break;
                case TransferType.UDP_Server:
                    sRes = "UCP Server";
                    break;
                case TransferType.TCP_Client:
                    sRes = "TCP Client";
                    break;
                case TransferType.UDP_Client:
                    sRes = "UDP Client";
                    break;
                case TransferType.FTP:
                    sRes = "FTP 전송";
                    break;
                case TransferType.FileSave:
                    sRes = "파일 저장";
                    break;
            }
            return sRes;
        }
        #endregion

        #region "BD_HEADERTYPE"
        /// <summary>
        /// Labels the header types (simulation step, time-based and big-data). Unlisted values
        /// return an empty string. ToList_BD_HEADERTYPE below builds its entries from this text.
        /// </summary>
        public static string ToText(BD_HEADERTYPE type, bool isSimple = true)
        {
            string sRes = "";

            switch (type)
            {
                case BD_HEADERTYPE.SimSTEP:
                    sRes = "Simulation";
                    break;
                case BD_HEADERTYPE.Time:
                    sRes = "시간형";
                    break;
                case BD_HEADERTYPE.BD:
                    sRes = "BigData형";
                    break;
            }
            return sRes;
        }

        /// <summary>
        /// Builds one NameValue per declared BD_HEADERTYPE member, pairing the ToText label with
        /// the member's integer value. Enum.GetValues returns the members sorted by underlying
        /// value, so the list follows that order rather than declaration order. If two members
        /// share a value, both entries appear.
        /// </summary>
        public static List<NameValue> ToList_BD_HEADERTYPE(bool isSimple = true)
        {
            List<NameValue> sbd = new List<NameValue>();


            var values = Enum.GetValues(typeof(BD_HEADERTYPE));
            for (int i = 0; i < values.Length; i++)
            {
                // GetValue returns a boxed enum, so it is converted to an integer and cast back to
                // get a typed value for the ToText call.
                BD_HEADERTYPE t = (BD_HEADERTYPE)(values.GetValue(i).ToInteger());
                sbd.Add(new NameValue(BD_DEFINE.ToText(t, isSimple), t.ToInteger()));
            }
            return sbd;
        }

        #endregion

        #region "BD_COMMDATATYPE"
        /// <summary>
        /// Labels how communication data is carried: raw bytes, numeric double, struct or defined.
        /// A value not listed returns an empty string.
        /// </summary>
        public static string ToText(BD_COMMDATATYPE type, bool isSimple = true)
        {
            string sRes = "";

            switch (type)
            {
                case BD_COMMDATATYPE.Bytes:
                    sRes = "원본바이트";
                    break;
                case BD_COMMDATATYPE.Double:
                    sRes = "Double수치형";
                    break;
                case BD_COMMDATATYPE.Struct:
                    sRes = "구조체형";
                    break;
                case BD_COMMDATATYPE.Defined:
                    sRes = "Defined";
                    break;
            }
            return sRes;
        }
        #endregion

        #region "TableNameType"
        /// <summary>
        /// Gives the table-naming rule label: name only, name with year and month, name with year,
        /// template, or script. A value not listed gives an empty string.
        /// </summary>
        public static string ToText(TableNameType NameType, bool isSimple = true)
        {
            string sRes = "";
            switch (NameType)
            {
                case TableNameType.OnlyName:
                    sRes = "이름만사용";
                    break;
                case TableNameType.YearMonth:
                    sRes = "이름_년_월";
                    break;
                case TableNameType.Year:
                    sRes = "이름_년";
                    break;
                case TableNameType.Template:
                    sRes = "탬플릿";
                    break;
                case TableNameType.Script:
                    sRes = "스크립트";
                    break;

            }
            return sRes;
        }
        #endregion

        #region "PointDataType"
        /// <summary>
        /// An extension method whose default text is the member's declared name passed through
        /// RemoveLeft("d"). For scalar types, the switch overrides that name with a descriptive
        /// Korean label only when isSimple is false. dGroupData gets its label in both modes. Every
        /// other member, including the array, matrix and 61850 types, keeps the derived name, so
        /// adding a member needs no new case unless it needs its own label.
        /// </summary>
        public static string ToText(this PointDataType pdt, bool isSimple = true)
        {
            string sRes = "";
            // The name is computed before the switch, so the many empty cases simply keep it.
            sRes = pdt.ToDeclaredName().RemoveLeft("d");
            switch (pdt)
            {
                case PointDataType.dEnum:
                    break;
                case PointDataType.dBit:
                    break;
                case PointDataType.dBool:
                    if (!isSimple) sRes = "Boolean";
                    break;
                case PointDataType.dSmall:
                    if (!isSimple) sRes = "작은정수(small)";
                    break;
                case PointDataType.dShort:
                    if (!isSimple) sRes = "정수(short)";
                    break;
                case PointDataType.dInt:
                    if (!isSimple) sRes = "정수(int)";
                    break;
                case PointDataType.dLong:
                    break;
                case PointDataType.dFloat:
                    if (!isSimple) sRes = "실수(float)";
                    break;
                case PointDataType.dDouble:
                    if (!isSimple) sRes = "실수(double)";
                    break;
                case PointDataType.dDateTime:
                    if (!isSimple) sRes = "일자";
                    break;
                case PointDataType.dString:
                    if (!isSimple) sRes = "문자열";
                    break;
                case PointDataType.dBDByte:
                    break;
                case PointDataType.dEnumArray:
                    break;
                case PointDataType.dBitArray:
                    break;
                case PointDataType.dSmallArray:
                    break;
                case PointDataType.dShortArray:
                    break;
                case PointDataType.dIntArray:
                    break;
                case PointDataType.dLongArray:
                    break;
                case PointDataType.dFloatArray:
                    break;
                case PointDataType.dDoubleArray:
                    break;
                case PointDataType.dDateTimeArray:
                    break;
                case PointDataType.dStringArray:
                    break;
                case PointDataType.dBDByteArray:
                    break;
                case PointDataType.dEnumMatrix:
                    break;
                case PointDataType.dBitMatrix:
                    break;
                case PointDataType.dSmallMatrix:
                    break;
                case PointDataType.dShortMatrix:
                    break;
                case PointDataType.dIntMatrix:
                    break;
                case PointDataType.dLongMatrix:
                    break;
                case PointDataType.dFloatMatrix:
                    break;
                case PointDataType.dDoubleMatrix:
                    break;
                case PointDataType.dDateTimeMatrix:
                    break;
                case PointDataType.dStringMatrix:
                    break;
                case PointDataType.dBDByteMatrix:
                    break;
                case PointDataType.d61850_Unknown:
                    break;
                case PointDataType.d61850_BOOLEAN:
                    break;
                case PointDataType.d61850_INT8:
                    break;
                case PointDataType.d61850_INT16:
                    break;
                case PointDataType.d61850_INT32:
                    break;
                case PointDataType.d61850_Enum:
                    break;
                case PointDataType.d61850_INT8U:
                    break;
                case PointDataType.d61850_INT16U:
                    break;
                case PointDataType.d61850_INT32U:
                    break;
                case PointDataType.d61850_FLOAT32:
                    break;
                case PointDataType.d61850_FLOAT64:
                    break;
                case PointDataType.d61850_VisString32:
                    break;
                case PointDataType.d61850_VisString64:
                    break;
                case PointDataType.d61850_VisString65:
                    break;
                case PointDataType.d61850_VisString129:
                    break;
                case PointDataType.d61850_VisString255:
                    break;
                case PointDataType.d61850_Unicode255:
                    break;
                case PointDataType.d61850_Quality:
                    break;
                case PointDataType.d61850_Timestamp:
                    break;
                case PointDataType.d61850_Struct:
                    break;
                case PointDataType.d61850_Array:
                    break;
                case PointDataType.dMarshal:
                    break;
                case PointDataType.dGroupData:
                    // This is the only override applied regardless of isSimple.
                    sRes = "그룹데이터";
                    break;
                case PointDataType.dSchema:
                    break;
                case PointDataType.dBytes:
                    if (!isSimple) sRes = "Bytes";
                    break;
            }

            return sRes;
        }
        #endregion

        #region "KeySetting"

        /// <summary>
        /// Chooses a display name for a key by falling back in order. Simple mode uses SimpleName.
        /// Full mode uses "[DisplayKey]FullName" when both are set, or whichever one is non-empty.
        /// For example, DisplayKey "A1" and FullName "Pump" give "[A1]Pump". A null setting returns
        /// an empty string before any fallback.
        /// </summary>
        public static string ToText(KeySetting setting, bool isSimple = false)
        {

            string sRes = "";
            if (setting == null) return sRes;
            if (isSimple)
            {
                sRes = setting.SimpleName;
            }
            else
            {
                if (setting.DisplayKey.IsNullOrEmpty())
                    sRes = setting.FullName;
                else
                {
                    if (setting.FullName.IsNullOrEmpty())
                        sRes = setting.DisplayKey;
                    else
                        sRes = string.Format("[{0}]{1}", setting.DisplayKey, setting.FullName);
                }
            }
            // Whichever branch ran, a result that is empty after trimming falls back to UKey, so a
            // key with no names still shows something.
            if (sRes.ToTrim() == "")
                sRes = setting.UKey;
            return sRes;
        }
        /// <summary>
        /// Resolves the link's KeySetting through GetKeySetting and uses its SimpleName or
        /// FullName. If that is blank, it falls back to the link's ColumnName and then to UKey.
        /// Each step is tested after trimming, so whitespace-only names count as missing. The
        /// setting returned by GetKeySetting is dereferenced without a null test.
        /// </summary>
        public static string ToText(LinkOneKeyInfo linkInfo, bool isSimple = false)
        {
            string sRes = "";
            KeySetting setting = GetKeySetting(linkInfo);


            if (isSimple)
            {
                sRes = setting.SimpleName;
            }
            else
            {
                sRes = setting.FullName;
            }

            if (sRes.ToTrim() == "")
                sRes = linkInfo.ColumnName;

            if (sRes.ToTrim() == "")
                sRes = setting.UKey;
            return sRes;
        }
        #endregion

        #region "KeySelectMode"        
        /// <summary>
        /// Only KeySelectMode.Default has a label, which means "all". Every other mode renders as
        /// an empty string.
        /// </summary>
        public static string ToText(KeySelectMode keyselwin, bool isSimple = false)
        {
            string sres = "";
            switch (keyselwin)
            {
                case KeySelectMode.Default:
                    sres = "전체";
                    break;
            }
            return sres;
        }
        #endregion

        #region "PointDataClassify"        
        /// <summary>
        /// A null or empty filter list means no filter, and the label for "all" is returned.
        /// Otherwise each classification's label is joined with commas in list order. For example,
        /// BoolType then DateType in simple mode give the Bool label, a comma, then the date label.
        /// The loop adds no trailing comma, and RemoveRight then runs on the joined text.
        /// </summary>
        public static string ToText(List<PointDataClassify> TypeFilters, bool isSimple = false)
        {
            string sRes = "";
            if (TypeFilters == null || TypeFilters.Count == 0)
            {
                sRes = "전체";
            }
            else
            {
                for (int i = 0; i < TypeFilters.Count; i++)
                {
                    sRes += BD_DEFINE.ToText(TypeFilters[i], isSimple);
                    if (i != (TypeFilters.Count - 1)) sRes += ",";
                }
                sRes = sRes.RemoveRight(",");
            }

            return sRes;

        }
        /// <summary>
        /// Returns a short label (simple) or a longer one with the underlying type in parentheses
        /// (detailed). Date, string and file use the same text in both modes, and Etc ignores the
        /// flag. Values not listed fall to the default case, so they still show as their enum
        /// member name instead of an empty string.
        /// </summary>
        public static string ToText(PointDataClassify pdc, bool isSimple = false)
        {
            string sRes = "";
            switch (pdc)
            {
                case PointDataClassify.EnumType:
                    if (isSimple)
                    {
                        sRes = "목록형";
                    }
                    else
                    {
                        sRes = "목록선택형(enum)";
                    }
                    break;
                case PointDataClassify.BoolType:      // True / False
                    if (isSimple)
                    {
                        sRes = "Bool형";
                    }
                    else
                    {
                        sRes = "True/False형(boolean)";
                    }
                    break;
                case PointDataClassify.DateType:      // 일자
                    if (isSimple)
                    {
                        sRes = "일자형";
                    }
                    else
                    {
                        sRes = "일자형";
                    }
                    break;
                case PointDataClassify.JungsuType:
                    if (isSimple)
                    {
                        sRes = "정수형";
                    }
                    else
                    {
                        sRes = "숫자(정수)";
                    }
                    break;
                case PointDataClassify.SilsuType:
                    if (isSimple)
                    {
                        sRes = "실수형";
                    }
                    else
                    {
                        sRes = "숫자(실수)";
                    }
                    break;
                case PointDataClassify.StringType:    // 문자열
                    if (isSimple)
                    {
                        sRes = "문자열형";
                    }
                    else
                    {
                        sRes = "문자열형";
                    }
                    break;
                case PointDataClassify.FileType:
                    if (isSimple)
                    {
                        sRes = "파일형";
                    }
                    else
                    {
                        sRes = "파일형";
                    }
                    break;
                case PointDataClassify.GroupType:     // 그룹정의형
                    if (isSimple)
                    {
                        sRes = "그룹형";
                    }
                    else
                    {
                        sRes = "그룹정의형";
                    }
                    break;
                case PointDataClassify.Etc:
                    sRes = "기타";
                    break;
                default:
                    // Unlike the other switches in this class, unknown values here give the member
                    // name instead of an empty string.
                    sRes = pdc.ToString();
                    break;
            }
            return sRes;
        }
        #endregion

        #region "SystemLog"


        /// <summary>
        /// Labels the system log categories: event, operation, system flag and alarm. A value not
        /// listed returns an empty string.
        /// </summary>
        public static string ToText(BD_SystemLogType type, bool isSimple = false)
        {
            string sRes = "";
            switch (type)
            {
                case BD_SystemLogType.EventLog:
                    sRes = "이벤트";
                    break;
                case BD_SystemLogType.OperationLog:
                    sRes = "동작";
                    break;
                case BD_SystemLogType.SystemFlagLog:
                    sRes = "시스템Flag";
                    break;
                case BD_SystemLogType.AlarmLog:
                    sRes = "알람";
                    break;
            }
            return sRes;
        }
        /// <summary>
        /// Labels each program role, such as main server, local site server, data collector,
        /// client, manager and UI editor. Unlisted roles give an empty string.
        /// </summary>
        public static string ToText(BD_PGMType type, bool isSimple = false)
        {
            string sRes = "";
            switch (type)
            {
                case BD_PGMType.MainServer:
                    sRes = "메인서버";
                    break;
                case BD_PGMType.LocalServer:
                    sRes = "현장서버";
                    break;
                case BD_PGMType.DataCollector:
                    sRes = "데이터수집기";
                    break;
                case BD_PGMType.ClientPGM:
                    sRes = "클라이언트";
                    break;
                case BD_PGMType.ManagerPGM:
                    sRes = "관리프로그램";
                    break;
                case BD_PGMType.Editor:
                    sRes = "UI편집기";
                    break;                
            }

            return sRes;
        }
        #endregion
        #region "DeadBandType"
        /// <summary>
        /// An extension giving the unit text shown after a dead-band amount. It returns percent,
        /// the absolute-value note, a count unit, or a time unit from seconds up to years. SaveAll,
        /// Script, Alarm, Oper, NumberKeyValue and any value not listed have no unit and return an
        /// empty string.
        /// </summary>
        public static string ToUnit(this DeadBandType type, bool isSimple = false)
        {
            string sRes = "";
            switch (type)
            {
                case DeadBandType.SaveAll:
                    break;

                case DeadBandType.Percent:
                    sRes = "%";
                    break;
                
                case DeadBandType.Absolute:
                    sRes = "(절대값)";
                    break;
                
                case DeadBandType.DataCount:
                    sRes = "개";
                    break;
                
                case DeadBandType.TimeSec:
                    sRes = "초";
                    break;
                case DeadBandType.TimeMin:
                    sRes = "분";
                    break;
                case DeadBandType.TimeHour:
                    sRes = "시간";
                    break;
                case DeadBandType.TimeDay:
                    sRes = "일";
                    break;
                case DeadBandType.TimeMonth:
                    sRes = "개월";
                    break;
                case DeadBandType.TimeYear:
                    sRes = "년";
                    break;

                case DeadBandType.Script:
                    break;
                case DeadBandType.Alarm:
                    break;
                case DeadBandType.Oper:
                    break;

                case DeadBandType.NumberKeyValue:
                    break;
                
            }

            return sRes;
        }
        #endregion

        #region "데이터 Unit 변화 및 값변화가 있을시 계산식 실행"

        /// <summary>
        /// Prepares one value before use. Unit conversion comes first, so every calculator sees the
        /// converted value. Next come the hooks in a fixed order: math calculator, script, C# DLL,
        /// R, Python, Matlab and alarm calculator. Each hook needs its bit in WatchDogExecute and a
        /// non-null setting, and the two script hooks also need non-blank script text. Because the
        /// math result is written to data.Value before the script runs, reordering these blocks
        /// changes results. data, data.setting and setting.PreExecute are dereferenced without null
        /// tests.
        /// </summary>
        public static void PreExecuteWork(BD_DATA data,int Level)
        {
            // The depth counter only grows as it is passed down to nested values. Nothing here
            // limits the recursion depth with it.
            int CurLevel = Level + 1;
            KeySetting setting = data.setting;
            

            #region "Unit 변환"

            // Units are compared trimmed and lower-cased here, the same way TransUnitData
            // compares them, so "kW" against "kw" does not enter.
            if (setting.InputUnit.ToTrimLower() != setting.OutputUnit.ToTrimLower())
                TransUnit(data);

            #endregion

            #region "계산식 실행"

            WatchRunSetting preExe = setting.PreExecute;
            // A zero mask skips all the calculator hooks with a single test. The nested-value
            // recursion below still runs.
            if (preExe.WatchDogExecute != 0)
            {
                if (preExe.WatchDogExecute.HaveBit(WatchRun.MathCalculator))
                {
                    if (preExe.MathCalculator != null && preExe.MathCalculator.Script.ToTrim() != "")
                    {
                        // On success this replaces data.Value with the calculated result, and on
                        // failure it shows an error dialog and leaves the value as it was.
                        DoExecuteMathCalc(data, preExe.MathCalculator);
                    }
                }
                if (preExe.WatchDogExecute.HaveBit(WatchRun.Script))
                {
                    if (preExe.Script != null && preExe.Script.Script.ToTrim() != "")
                    {
                        DoExecuteScript(data, preExe.Script);
                    }
                }
                if (preExe.WatchDogExecute.HaveBit(WatchRun.RunSharpDLL))
                {
                    if (preExe.RunCShartDLL != null)
                    {
                        RunSharpDLL(data, preExe.RunCShartDLL);
                    }
                }
                if (preExe.WatchDogExecute.HaveBit(WatchRun.RLanguage))
                {
                    if (preExe.RunRLanguage != null)
                    {
                        RunRLanguage(data, preExe.RunRLanguage);
                    }
                }
                if (preExe.WatchDogExecute.HaveBit(WatchRun.Python))
                {
                    if (preExe.RunPython != null)
                    {
                        RunPython(data, preExe.RunPython);
                    }
                }
                if (preExe.WatchDogExecute.HaveBit(WatchRun.Matlab))
                {
                    if (preExe.RunMatlab != null)
                    {
                        RunMatlab(data, preExe.RunMatlab);
                    }
                }
                if (preExe.WatchDogExecute.HaveBit(WatchRun.AlarmCalculator))
                {
                    if (preExe.RunAlarmCalculator != null)
                    {
                        RunAlarmCalculator(data, preExe.RunAlarmCalculator);
                    }
                }

                
            }
            // Recursion happens only when the runtime type is exactly List<BD_DATA>. Arrays, other
            // generic lists and subclasses are not walked. Children are processed after the
            // parent's own hooks, and each child uses its own setting, so it may convert units
            // differently from its parent.
            if (data.Value != null)
            {
                System.Type vType = data.Value.GetType();
                if (vType == typeof(List<BD_DATA>))
                {
                    List<BD_DATA> vValues = data.Value as List<BD_DATA>;
                    for (int i = 0; i < vValues.Count; i++)
                        PreExecuteWork(vValues[i], CurLevel);
                }
            }

            #endregion

        }

        public static bool TransUnit(BD_DATA cur)
        {

            bool isChanged = false;
            if (cur.setting == null) return isChanged;
            if (cur.Value == null) return isChanged;
            KeySetting setting = cur.setting;

            System.Type vType = cur.Value.GetType();
            if (vType.IsArray)
            {
                MessageBox.Show("Array 데이터 단위 변환 필요");
            }
            else if (vType.IsGenericType)
            {
                MessageBox.Show("List 데이터 단위 변환 필요");
            }
            else
            {

                double v = cur.Value.ToDouble();
                double v2 = TransUnitData(v, setting.InputUnit, setting.OutputUnit);
                // Exact comparison: an unsupported unit pair returns the source unchanged, so it
                // counts as no change and the value is not rewritten.
                if (v != v2)
                {
                    isChanged = true;
                    // The result is passed through its string form so that ToValue can parse it
                    // into whatever DataType the setting declares, for example a float or an int,
                    // instead of leaving a double in Value.
                    cur.Value = ToValue(setting.DataType, v2.ToString());
                }
            }


            return isChanged;
        }

        /// <summary>
        /// Both unit names are trimmed and lower-cased, then matched against fixed pairs, and the
        /// first match wins. Worked cases: 10 mils to um gives 254, 212 °f to °c gives 100, and 100
        /// psig to barg gives about 6.894747. A pair that is not listed, including two identical
        /// units, shows a warning dialog and returns the source unchanged. This is why
        /// PreExecuteWork calls only when the units differ.
        /// </summary>
        public static double TransUnitData(double source, string inputUnit, string outputUnit)
        {
            double dbRes = source;
            inputUnit = inputUnit.ToTrimLower();
            outputUnit = outputUnit.ToTrimLower();

            if (inputUnit == "mw" && outputUnit == "kw") { dbRes = source * 1000; }
            else if (inputUnit == "kw" && outputUnit == "mw") { dbRes = source / 1000; }
            else if (inputUnit == "mils" && outputUnit == "um pp") { dbRes = source * 25.4; }
            else if (inputUnit == "um pp" && outputUnit == "mils") { dbRes = source / 25.4; }
            else if (inputUnit == "mils" && outputUnit == "um") { dbRes = source * 25.4; }
            else if (inputUnit == "um" && outputUnit == "mils") { dbRes = source / 25.4; }
            else if (inputUnit == "mils" && outputUnit == "mm") { dbRes = source * 0.0254; }
            else if (inputUnit == "mils" && outputUnit == "mm pk") { dbRes = source * 0.0127; }
            else if (inputUnit == "mm" && outputUnit == "mils") { dbRes = source / 0.0254; }
            else if (inputUnit == "°F" && outputUnit == "°C") { dbRes = (source - 32) / 1.8; }
            else if (inputUnit == "°C" && outputUnit == "°F") { dbRes = (source * 1.8) + 32; }
            else if (inputUnit == "°f" && outputUnit == "°c") { dbRes = (source - 32) / 1.8; }
            else if (inputUnit == "°c" && outputUnit == "°f") { dbRes = (source * 1.8) + 32; }
            else if (inputUnit == "psig" && outputUnit == "barg") { dbRes = source * 0.06894747; }
            else if (inputUnit == "barg" && outputUnit == "psig") { dbRes = source / 0.06894747; }
            else if (inputUnit == "inhga" && outputUnit == "bar") { dbRes = source * 0.033864; }
            else if (inputUnit == "bar" && outputUnit == "inhga") { dbRes = source / 0.033864; }

            else if (inputUnit == "inhg" && outputUnit == "barg") { dbRes = source * 0.033864; }
            else if (inputUnit == "barg" && outputUnit == "inhg") { dbRes = source / 0.033864; }
            else if (inputUnit == "inhga" && outputUnit == "barg") { dbRes = source * 0.033864; }
            else if (inputUnit == "barg" && outputUnit == "inhga") { dbRes = source / 0.033864; }

            else { MessageBox.Show(inputUnit + " -> " + outputUnit + " 변환식이 들어가 있지 않습니다", "변환", MessageBoxButtons.OK, MessageBoxIcon.Warning); }

            return dbRes;

        }
        #endregion

        #region "스크립트 변수 정보 획득"

        /// <summary>
        /// Type callback for ScriptEngine. The variable "value" is always a double. Any other name
        /// is looked up as a key with GetKeySetting(DataKey, 0), and its DataType is mapped by
        /// ToSystemType. Names without a key setting also default to double, so unknown variables
        /// still get a numeric type.
        /// </summary>
        private static System.Type wScriptDataType(ScriptLanguage language, string ScriptUniqueKey, string ScriptText, string DataKey, object[] LinkInfo)
        {
            System.Type vType = null;
            if (DataKey == "value")
            {
                vType = typeof(double);
            }
            else
            {
                KeySetting setting = GetKeySetting(DataKey, 0);
                if (setting != null)
                {
                    vType = ToSystemType(setting.DataType);
                }
                else
                {
                    vType = typeof(double);
                }
            }
            return vType;
        }

        /// <summary>
        /// Read callback for ScriptEngine. For "value" it expects the link array built by the
        /// calculators, {1, data, script}: a leading 1 means the second element is the BD_DATA,
        /// whose Value is returned as a double. A null array or another link type returns null.
        /// Other names return the key's Real.Value only when the key can be a number and has a
        /// real-time entry, and null otherwise.
        /// </summary>
        private static object wDataFunctions(ScriptLanguage language, string ScriptUniqueKey, string ScriptText, string DataKey, object[] LinkInfo)
        {

            object vValue = null;
            if (DataKey == "value")
            {
                if (LinkInfo == null)
                {

                }
                else
                {
                    int linkType = LinkInfo[0].ToInteger();
                    if (linkType == 1)
                    {
                        BD_DATA data = LinkInfo[1] as BD_DATA;
                        vValue = data.Value.ToDouble();
                    }
                }
            }
            else
            {
                KeySetting setting = GetKeySetting(DataKey, 0);
                if (setting != null)
                {
                    if (setting.isCanNumber && setting.Real != null)
                        vValue = setting.Real.Value;
                }
            }
            return vValue;
        }

        /// <summary>
        /// Write-back callback for ScriptEngine. For "value" with link type 1, the script's output
        /// is stored straight into the BD_DATA's Value, and false is still returned. For other
        /// names nothing is written here. It only reports whether input and output differ, using
        /// AnyChanged with the key's DataType, or with the script variable's own DataType when no
        /// key setting exists.
        /// </summary>
        private static bool wUpdateScriptData(ScriptLanguage language, string DataKey, ScriptBDVarData ScriptVar, object inputValue, object ouputValue, object[] LinkInfo)
        {
            bool vChanged = false;

            if (DataKey == "value")
            {
                if (LinkInfo == null)
                {

                }
                else
                {
                    int linkType = LinkInfo[0].ToInteger();
                    if (linkType == 1)
                    {
                        BD_DATA data = LinkInfo[1] as BD_DATA;
                        data.Value = ouputValue;
                    }
                }

            }
            else
            {
                KeySetting setting = GetKeySetting(DataKey, 0);
                if (setting != null)
                {
                    vChanged = AnyChanged(setting.DataType, inputValue, ouputValue);
                }
                else
                {
                    vChanged = AnyChanged(ScriptVar.DataType, inputValue, ouputValue);
                }
            }
            return vChanged;
        }


        #endregion

        #region "각 연계 실행코드"
        /// <summary>
        /// Runs a math expression against one value. The engine name is "Math" plus a hash of the
        /// setting's protobuf bytes, so it differs whenever any field of the setting differs, and
        /// the prefix keeps it apart from names made by DoExecuteScript. The link array {1, data,
        /// script} is what the three callbacks read. On success the value becomes MathResult and
        /// true is returned. On failure an error dialog shows the message and full function text,
        /// and false is returned.
        /// </summary>
        public static bool DoExecuteMathCalc(BD_DATA data, ScriptSetting script)
        {
            bool SomethingChanged = false;


            string uniName = iasm.File.GetiasmHashString(script.ToProtobufBytes(), false, false);
            MathCalculatorResult res = ScriptEngine.MathCalculator(false, script.Language, script.Script, "Math" + uniName,
                                   new object[] { 1, data, script },
                                   wScriptDataType, wDataFunctions, wUpdateScriptData);
            if (res.isSuccess)
            {
                data.Value = res.MathResult;
                SomethingChanged = true;
            }
            else
            {
                MessageBox.Show(res.Message + "\r\n" + res.FunctionFullText, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            return SomethingChanged;
        }
        /// <summary>
        /// Runs a script against one value. The name is built the same way, with a "Script" prefix.
        /// The script changes the value only through wUpdateScriptData, which writes "value" back
        /// into data.Value while the script runs. On failure an error dialog shows the engine
        /// message and the full function text.
        /// </summary>
        public static bool DoExecuteScript(BD_DATA data, ScriptSetting script)
        {
            bool SomethingChanged = false;


            string uniName = iasm.File.GetiasmHashString(script.ToProtobufBytes(), false, false);
            ScriptRunResult res = ScriptEngine.ScriptExecute(false, script.Language, script.Script, "Script" + uniName,
                                   new object[] { 1, data, script },
                                   wScriptDataType, wDataFunctions, wUpdateScriptData);
            if (res.isSuccess)
            {
                if (res.ScriptResult != null && res.ScriptResult.Count > 0)
                {
                    StringWriter sw = new StringWriter();
                    for (int i = 0; i < res.ScriptResult.Count; i++)
                        sw.WriteLine("[" + i.ToString() + "]" + res.ScriptResult[i].ToTrim("") + "  ");

                }
                else
                {

                }
            }
            else
            {
                MessageBox.Show(res.Message + "\r\n" + res.FunctionFullText, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            return SomethingChanged;
        }

        public static bool RunSharpDLL(BD_DATA data, CSDLLLinkSetting execsetting)
        {
            bool SomethingChanged = false;


            return SomethingChanged;
        }
        public static bool RunRLanguage(BD_DATA data, RLinkSetting execsetting)
        {
            bool SomethingChanged = false;

            return SomethingChanged;
        }
        public static bool RunPython(BD_DATA data, PythonLinkSetting execsetting)
        {
            bool SomethingChanged = false;


            return SomethingChanged;
        }
        public static bool RunMatlab(BD_DATA data, MatlabLinkSetting execsetting)
        {
            bool SomethingChanged = false;


            return SomethingChanged;
        }
        public static bool RunAlarmCalculator(BD_DATA data, AlarmExpLinkSetting execsetting)
        {
            bool SomethingChanged = false;


            return SomethingChanged;
        }

        #endregion

        #region "static comon 정의"
        public static int BDBeforeLoadFunction_EventCount = 0;
        public static int BDAfterLoadFunction_EventCount = 0;
        public static int BDBaseWorkLinker_EventCount = 0;
        public static int BDDevStack = 1;

        public static List<NameValue> BDVarTemplate = new List<NameValue>();
        private static SortedList<UInt16, KeySetting> ALL_CMDKEYS = new SortedList<UInt16, KeySetting>();

        /// <summary>
        /// SortedList is not safe for concurrent modification. This object is the lock paired with
        /// REAL_DATA, so code sharing the table across threads should lock it around every read and
        /// write.
        /// </summary>
        public static object REAL_DATALock = new object();
        /// <summary>
        /// Holds the current BD_DATA for each string key, ordered by key. It starts empty.
        /// </summary>
        public static SortedList<string, BD_DATA> REAL_DATA = new SortedList<string, BD_DATA>();

        /// <summary>
        /// This is the lock paired with RECENT_DATA, and it follows the same locking rule as
        /// REAL_DATALock.
        /// </summary>
        public static object RECENT_DATALock = new object();
        /// <summary>
        /// Keeps a list of BD_DATA for each string key, ordered by key. It starts empty.
        /// </summary>
        public static SortedList<string, List<BD_DATA>> RECENT_DATA = new SortedList<string, List<BD_DATA>>();
        public static SortedList<int, int> SystemOperFlag = new SortedList<int, int>();
        public static SortedList<int, List<NameValue>> SystemOperFlagList = new SortedList<int, List<NameValue>>();

        #region "스크린 갱신"
        public static int NoMaxRefresh = 60;
        public static int NewDataRefresh = 5;
        public static int RecentTimeSec = 5;
        public static int ShowHaveTime = 10;
        public static int MessageClearCount = 1000;
        #endregion

        #region "Font Reigister"
        /// <summary>
        /// These fonts are created once, when the class is first initialised, and shared by every
        /// user of the class. Disposing one would break every control that still refers to it.
        /// </summary>
        public static Font SmallFont = new Font("굴림", 8, FontStyle.Regular);
        public static Font SmallFontB = new Font("굴림", 8, FontStyle.Bold);

        public static Font NormalFont = new Font("나눔고딕", 9, FontStyle.Regular);
        public static Font NormalFontB = new Font("나눔고딕", 9, FontStyle.Bold);

        public static Font BigFont = new Font("나눔고딕", 10, FontStyle.Regular);
        public static Font BigFontB = new Font("나눔고딕", 10, FontStyle.Bold);

        #endregion

        /// <summary>
        /// Starts empty and is keyed by point data type. A type with no entry simply has no format
        /// string here.
        /// </summary>
        public static SortedList<PointDataType, string> ForcedValueFormat = new SortedList<PointDataType, string>();


        public static bool BD_SAVEREAL = false;

        public static string POOLStopFile = "c:\\BD_POOL_STOP.txt";
        public static int POOLPort = 2132;
        public static string BD_TRANSPW = "<TRANSFER_PASSWORD>";

        /// <summary>
        /// This stays null until something assigns it, so readers must test for null before using
        /// it.
        /// </summary>
        public static List<PacketConfig> PacketCONF = null;

        public static bool Server_RestoreRecent = false;
        public static int Server_MaxRecentCount = 0;
        #endregion

        #region "전송관련"
        
        /// <summary>
        /// Keyed by string. It starts empty, and entries are added elsewhere.
        /// </summary>
        public static SortedList<string, BD_invalidateManagerInfo> ALLManageForms = new SortedList<string, BD_invalidateManagerInfo>();
        private static List<string> _RootKeys = new List<string>();

        #endregion

        #region "시스템 기본 정의"

        #region "BigData 사용여부"
        public static bool TryBigData = false;        
        #endregion

        #region "기본정의 됨" 

        public static BD_SystemInfo SystemInfo = new BD_SystemInfo();
        public static SortedList<string, BD_PGMSetting> ALL_PGM_SETTING = new SortedList<string, BD_PGMSetting>();
        private static DataStoreSetting _saved_PgmStoreSetting = null;
        public static SortedList<string, LogSystemSetting> LogRegistered = new SortedList<string, LogSystemSetting>();
        public static bool MoreDebug = false;


        #region "메시지"
        /// <summary>
        /// This and the status callback below stay null until a host assigns them, so every call
        /// site must test for null before invoking them.
        /// </summary>
        public static Action<string, Color, bool, bool> BD_MessageFnc = null;
        public static Action<string, Color> BD_StatusMessageFnc = null;

        #endregion





        #endregion


        #region "통신상태 정보"


        /// <summary>
        /// These connection totals and per-kind counters are plain static ints that start at zero.
        /// Nothing here updates them atomically.
        /// </summary>
        public static int ALLST_TotalCount = 0;

        public static int ALLST_SystemClient_Count = 0;
        public static int ALLST_STClient_Count = 0;
        public static int ALLST_STLocalServer_Count = 0;

        public static int ALLST_SystemClient_Connected = 0;
        public static int ALLST_STClient_Connected = 0;
        public static int ALLST_STLocalServer_Connected = 0;

        #region "동기화"
        /// <summary>
        /// The sync request, response and result text start empty, and the four sync counters below
        /// start at zero.
        /// </summary>
        public static string SyncRequestByteString = "";
        public static string SyncResponseByteString = "";
        public static string SyncResultString = "";
        public static int SyncCommSendCount = 0;
        public static int SyncCommAddCount = 0;
        public static int SyncCommModifyCount = 0;
        public static int SyncCommDeleteCount = 0;
        #endregion
        #region "수신량 기록"
        /// <summary>
        /// The start time is taken when the class is first initialised, so the receive count and
        /// byte sum below cover the period since then, unless something resets all three together.
        /// </summary>
        public static DateTime BD_ReceiveStartTime = DateTime.Now;
        public static Int64 BD_ReceiveCount = 0;
        public static Int64 BD_ReceiveByteSum = 0;
        /// <summary>
        /// The send start time, count and byte sum work the same way as the receive set above.
        /// </summary>
        public static DateTime BD_SendStartTime = DateTime.Now;
        public static Int64 BD_SendCount = 0;
        public static Int64 BD_SendByteSum = 0; 
        #endregion
        public static Int64 SendingCount = 0;
        public static Int64 SendSkipCount = 0;

        #region "통신설정 보관"
        public static bool useSTLocalServerSendReceive = false;
        public static bool ScirptKeyTransSimple = false;


        #endregion

        #endregion


        #region "FileSync"
        /// <summary>
        /// This is null until a full sync has been loaded, so readers must handle null.
        /// </summary>
        public static BD_CLIENTLINK FullSyncData = null;
        public static string SyncFilePath = "";
        public static bool usesha1 = false;
        public static bool usecrc64 = false;
        /// <summary>
        /// Starts empty.
        /// </summary>
        public static List<BD_KEYHASHBYTES> ServerSyncData = new List<BD_KEYHASHBYTES>();
        #endregion

        #endregion

    }

}
