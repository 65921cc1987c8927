/*
 * Turns values of 31 enum types into display labels, with one GetCommCodeName overload per type,
 * so the compiler picks the mapping from the argument's static type. Each overload starts from an
 * empty string, switches over the members it knows, and returns that string as is for any other
 * value. A label either comes from iasm.Module.GetAppResource, which gets a Korean text as its
 * second argument and empty strings for the other four, or is a fixed literal that bypasses the
 * lookup. The overloads share no state and need no call order.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace sydetro.Type
{
    /// <summary>
    /// 공통코드 효율 이름 가져온다.
    /// </summary>
    public static partial class SystemCOMMCODEINFO
    {
        #region 0. CS_Common.Code

        /// <summary>
        /// Maps a BD_AxisScaleTypes value to a label by passing a fixed text as the second argument
        /// of iasm.Module.GetAppResource, leaving the other four arguments empty, and returning
        /// what that call gives back. Auto and Manual are the only handled members. Any other
        /// value, such as one cast from an out-of-range integer, matches no case and yields the
        /// empty string.
        /// </summary>
        public static string GetCommCodeName(BD_AxisScaleTypes code)
        {
            // Every overload relies on this empty starting value. A value with no case leaves
            // codeName untouched, so the caller gets "" instead of an exception, and an empty
            // result marks an unhandled code.
            string codeName = "";
            string strLanguage = iasm.Language;
            switch (code)
            {
                case BD_AxisScaleTypes.Auto:
                    // Auto passes the same text as BD_CursorMoveTypes.Auto, so both overloads get
                    // whatever GetAppResource returns for it. Manual is not shared, because the
                    // cursor overload passes a different text for its Manual.
                    codeName = iasm.Module.GetAppResource("", "자동", "", "", "");
                    break;
                case BD_AxisScaleTypes.Manual:
                    codeName = iasm.Module.GetAppResource("", "사용자정의", "", "", "");
                    break;
            }
            return codeName;
        }
        /// <summary>
        /// Chooses between two labels for BD_BarDirect, Hori and Verti, each fetched through
        /// GetAppResource. Other values give the empty string.
        /// </summary>
        public static string GetCommCodeName(BD_BarDirect code)
        {
            string codeName = "";
            string strLanguage = iasm.Language;
            switch (code)
            {
                case BD_BarDirect.Hori:
                    codeName = iasm.Module.GetAppResource("", "가로", "", "", "");
                    break;
                case BD_BarDirect.Verti:
                    codeName = iasm.Module.GetAppResource("", "세로", "", "", "");
                    break;
            }
            return codeName;
        }
        /// <summary>
        /// Labels BD_BarHori members by the way bars run. Right gets the right-to-left text and
        /// Left gets the left-to-right text, so the member name is the side the bar starts from.
        /// Both go through GetAppResource, and any other value returns empty.
        /// </summary>
        public static string GetCommCodeName(BD_BarHori code)
        {
            string codeName = "";
            string strLanguage = iasm.Language;
            switch (code)
            {
                case BD_BarHori.Right:
                    codeName = iasm.Module.GetAppResource("", "오른쪽->왼쪽", "", "", "");
                    break;
                case BD_BarHori.Left:
                    codeName = iasm.Module.GetAppResource("", "왼쪽->오른쪽", "", "", "");
                    break;
            }
            return codeName;
        }
        /// <summary>
        /// Top maps to the top-to-bottom text and Bottom to the bottom-to-top text, the same
        /// start-side pattern as the BD_BarHori overload. Unknown values return empty.
        /// </summary>
        public static string GetCommCodeName(BD_BarVerti code)
        {
            string codeName = "";
            string strLanguage = iasm.Language;
            switch (code)
            {
                case BD_BarVerti.Top:
                    codeName = iasm.Module.GetAppResource("", "위->아래", "", "", "");
                    break;
                case BD_BarVerti.Bottom:
                    codeName = iasm.Module.GetAppResource("", "아래->위", "", "", "");
                    break;
            }
            return codeName;
        }
        /// <summary>
        /// Returns BD_DisplayDateType labels as fixed literals that spell each member's own name;
        /// for example, YYMMDD gives "YYMMDD". None go through GetAppResource, so the text is the
        /// same whatever iasm.Language holds. Values without a case return empty.
        /// </summary>
        public static string GetCommCodeName(BD_DisplayDateType code)
        {
            string codeName = "";
            string strLanguage = iasm.Language;
            switch (code)
            {
                case BD_DisplayDateType.YYYYMMDD:
                    codeName = "YYYYMMDD";
                    break;
                case BD_DisplayDateType.YYMMDD:
                    codeName = "YYMMDD";
                    break;
                case BD_DisplayDateType.MMDDYYYY:
                    codeName = "MMDDYYYY";
                    break;
                case BD_DisplayDateType.MMDDYY:
                    codeName = "MMDDYY";
                    break;
                case BD_DisplayDateType.MMDD:
                    codeName = "MMDD";
                    break;
            }
            return codeName;
        }
        /// <summary>
        /// Uses the same literal approach for BD_DisplayTimeType: HHMM, HHMMSS and HHMMSSFFF each
        /// return their own name, with no resource lookup. Other values return empty.
        /// </summary>
        public static string GetCommCodeName(BD_DisplayTimeType code)
        {
            string codeName = "";
            string strLanguage = iasm.Language;
            switch (code)
            {
                case BD_DisplayTimeType.HHMM:
                    codeName = "HHMM";
                    break;
                case BD_DisplayTimeType.HHMMSS:
                    codeName = "HHMMSS";
                    break;
                case BD_DisplayTimeType.HHMMSSFFF:
                    codeName = "HHMMSSFFF";
                    break;
            }
            return codeName;
        }
        /// <summary>
        /// Unlike the date and time format overloads above, BD_DisplayDateTimeType labels go
        /// through GetAppResource, giving separate texts for date-and-time, date only and time
        /// only. Other values return empty.
        /// </summary>
        public static string GetCommCodeName(BD_DisplayDateTimeType code)
        {
            string codeName = "";
            string strLanguage = iasm.Language;
            switch (code)
            {
                case BD_DisplayDateTimeType.DateandTime:
                    codeName = iasm.Module.GetAppResource("", "날짜/시간", "", "", "");
                    break;
                case BD_DisplayDateTimeType.Date:
                    codeName = iasm.Module.GetAppResource("", "날짜", "", "", "");
                    break;
                case BD_DisplayDateTimeType.Time:
                    codeName = iasm.Module.GetAppResource("", "시간", "", "", "");
                    break;
            }
            return codeName;
        }
        /// <summary>
        /// Labels Key, Pc and RealTimeMax of BD_DateTimeValueTypes through GetAppResource. Each
        /// case passes its own text, so no two members here share a label, and unlisted values
        /// return empty.
        /// </summary>
        public static string GetCommCodeName(BD_DateTimeValueTypes code)
        {
            string codeName = "";
            string strLanguage = iasm.Language;
            switch (code)
            {
                case BD_DateTimeValueTypes.Key:
                    codeName = iasm.Module.GetAppResource("", "키", "", "", "");
                    break;
                case BD_DateTimeValueTypes.Pc:
                    codeName = iasm.Module.GetAppResource("", "PC시간", "", "", "");
                    break;
                case BD_DateTimeValueTypes.RealTimeMax:
                    codeName = iasm.Module.GetAppResource("", "화면 최대 시간", "", "", "");
                    break;
            }
            return codeName;
        }
        /// <summary>
        /// Maps the eight BD_NiddleShape members, Line1 through Arrow6, to literals equal to their
        /// names, without a resource lookup. Any member without a case here gets the empty string.
        /// </summary>
        public static string GetCommCodeName(BD_NiddleShape code)
        {
            string codeName = "";
            string strLanguage = iasm.Language;
            switch (code)
            {
                case BD_NiddleShape.Line1:
                    codeName = "Line1";
                    break;
                case BD_NiddleShape.Line2:
                    codeName = "Line2";
                    break;
                case BD_NiddleShape.Arrow1:
                    codeName = "Arrow1";
                    break;
                case BD_NiddleShape.Arrow2:
                    codeName = "Arrow2";
                    break;
                case BD_NiddleShape.Arrow3:
                    codeName = "Arrow3";
                    break;
                case BD_NiddleShape.Arrow4:
                    codeName = "Arrow4";
                    break;
                case BD_NiddleShape.Arrow5:
                    codeName = "Arrow5";
                    break;
                case BD_NiddleShape.Arrow6:
                    codeName = "Arrow6";
                    break;
            }
            return codeName;
        }
        /// <summary>
        /// BD_PiePannelShape labels are the literal member names Ellipse, Half, Quarter and
        /// QuarterThree. No lookup is made, and unlisted values return empty.
        /// </summary>
        public static string GetCommCodeName(BD_PiePannelShape code)
        {
            string codeName = "";
            string strLanguage = iasm.Language;
            switch (code)
            {
                case BD_PiePannelShape.Ellipse:
                    codeName = "Ellipse";
                    break;
                case BD_PiePannelShape.Half:
                    codeName = "Half";
                    break;
                case BD_PiePannelShape.Quarter:
                    codeName = "Quarter";
                    break;
                case BD_PiePannelShape.QuarterThree:
                    codeName = "QuarterThree";
                    break;
            }
            return codeName;
        }
        /// <summary>
        /// Returns the literal member name for each of the eight BD_PiePannelShapeLoaction
        /// positions, going round from Left through the top, right and bottom sides to BottomLeft.
        /// No resource lookup is made, and other values return empty.
        /// </summary>
        public static string GetCommCodeName(BD_PiePannelShapeLoaction code)
        {
            string codeName = "";
            string strLanguage = iasm.Language;
            switch (code)
            {
                case BD_PiePannelShapeLoaction.Left:
                    codeName = "Left";
                    break;
                case BD_PiePannelShapeLoaction.TopLeft:
                    codeName = "TopLeft";
                    break;
                case BD_PiePannelShapeLoaction.Top:
                    codeName = "Top";
                    break;
                case BD_PiePannelShapeLoaction.TopRight:
                    codeName = "TopRight";
                    break;
                case BD_PiePannelShapeLoaction.Right:
                    codeName = "Right";
                    break;
                case BD_PiePannelShapeLoaction.BottomRight:
                    codeName = "BottomRight";
                    break;
                case BD_PiePannelShapeLoaction.Bottom:
                    codeName = "Bottom";
                    break;
                case BD_PiePannelShapeLoaction.BottomLeft:
                    codeName = "BottomLeft";
                    break;
            }
            return codeName;
        }
        /// <summary>
        /// BD_GraphStartLocation has two labels, clockwise and counter-clockwise, both fetched
        /// through GetAppResource. Other values return empty.
        /// </summary>
        public static string GetCommCodeName(BD_GraphStartLocation code)
        {
            string codeName = "";
            string strLanguage = iasm.Language;
            switch (code)
            {
                case BD_GraphStartLocation.Clockwise:
                    codeName = iasm.Module.GetAppResource("", "시계방향", "", "", "");
                    break;
                case BD_GraphStartLocation.Counter_Clockwise:
                    codeName = iasm.Module.GetAppResource("", "반시계방향", "", "", "");
                    break;
            }
            return codeName;
        }
        /// <summary>
        /// BD_ChartsDataTypes returns the fixed texts "Direct" and "FFT" with no lookup. Other
        /// values return empty.
        /// </summary>
        public static string GetCommCodeName(BD_ChartsDataTypes code)
        {
            string codeName = "";
            string strLanguage = iasm.Language;
            switch (code)
            {
                case BD_ChartsDataTypes.Direct:
                    codeName = "Direct";
                    break;
                case BD_ChartsDataTypes.FFT:
                    codeName = "FFT";
                    break;
            }
            return codeName;
        }
        /// <summary>
        /// BD_WaveFFTDataType returns "SyncData" or "ASyncData" as literals, keeping the member
        /// names' casing exactly. Other values return empty.
        /// </summary>
        public static string GetCommCodeName(BD_WaveFFTDataType code)
        {
            string codeName = "";
            string strLanguage = iasm.Language;
            switch (code)
            {
                case BD_WaveFFTDataType.SyncData:
                    codeName = "SyncData";
                    break;
                case BD_WaveFFTDataType.ASyncData:
                    codeName = "ASyncData";
                    break;
            }
            return codeName;
        }
        /// <summary>
        /// Each of the seven BD_FFTWindowType members, from Hanning to Blackman, returns its own
        /// name as a literal. They are not passed to GetAppResource, so the window names stay the
        /// same whatever the language setting. Unlisted values return empty.
        /// </summary>
        public static string GetCommCodeName(BD_FFTWindowType code)
        {
            string codeName = "";
            string strLanguage = iasm.Language;
            switch (code)
            {
                case BD_FFTWindowType.Hanning:
                    codeName = "Hanning";
                    break;
                case BD_FFTWindowType.Hamming:
                    codeName = "Hamming";
                    break;
                case BD_FFTWindowType.Rectangular:
                    codeName = "Rectangular";
                    break;
                case BD_FFTWindowType.FlatTop:
                    codeName = "FlatTop";
                    break;
                case BD_FFTWindowType.Triangular:
                    codeName = "Triangular";
                    break;
                case BD_FFTWindowType.Bartlett:
                    codeName = "Bartlett";
                    break;
                case BD_FFTWindowType.Blackman:
                    codeName = "Blackman";
                    break;
            }
            return codeName;
        }
        /// <summary>
        /// BD_FFTXType returns the literal "HZ" or "Degree", spelled exactly as the enum members
        /// are. Other values return empty.
        /// </summary>
        public static string GetCommCodeName(BD_FFTXType code)
        {
            string codeName = "";
            string strLanguage = iasm.Language;
            switch (code)
            {
                case BD_FFTXType.HZ:
                    codeName = "HZ";
                    break;
                case BD_FFTXType.Degree:
                    codeName = "Degree";
                    break;
            }
            return codeName;
        }
        /// <summary>
        /// Labels the six BD_PGMType members through GetAppResource, with one distinct text for
        /// each program or server kind. Other values return empty.
        /// </summary>
        public static string GetCommCodeName(BD_PGMType code)
        {
            string codeName = "";
            string strLanguage = iasm.Language;
            switch (code)
            {
                case BD_PGMType.MainServer:
                    codeName = iasm.Module.GetAppResource("", "메인용서버", "", "", "");
                    break;
                case BD_PGMType.LocalServer:
                    codeName = iasm.Module.GetAppResource("", "로컬서버", "", "", "");
                    break;
                case BD_PGMType.DataCollector:
                    codeName = iasm.Module.GetAppResource("", "데이터수집용서버", "", "", "");
                    break;
                case BD_PGMType.ClientPGM:
                    codeName = iasm.Module.GetAppResource("", "클라이언트프로그램", "", "", "");
                    break;
                case BD_PGMType.ManagerPGM:
                    codeName = iasm.Module.GetAppResource("", "관리프로그램", "", "", "");
                    break;
                case BD_PGMType.Editor:
                    codeName = iasm.Module.GetAppResource("", "에디터", "", "", "");
                    break;
            }
            return codeName;
        }
        /// <summary>
        /// Maps each BD_PointMoveTypes unit, from Sec to Year, to a short unit text passed to
        /// GetAppResource. These short texts differ from the bracketed time texts used by
        /// WatchEnter and DeadBandType, so editing one set leaves the other as it is. Other values
        /// return empty.
        /// </summary>
        public static string GetCommCodeName(BD_PointMoveTypes code)
        {
            string codeName = "";
            string strLanguage = iasm.Language;
            switch (code)
            {
                case BD_PointMoveTypes.Sec:
                    codeName = iasm.Module.GetAppResource("", "초", "", "", "");
                    break;
                case BD_PointMoveTypes.Min:
                    codeName = iasm.Module.GetAppResource("", "분", "", "", "");
                    break;
                case BD_PointMoveTypes.Hour:
                    codeName = iasm.Module.GetAppResource("", "시", "", "", "");
                    break;
                case BD_PointMoveTypes.Day:
                    codeName = iasm.Module.GetAppResource("", "일", "", "", "");
                    break;
                case BD_PointMoveTypes.Month:
                    codeName = iasm.Module.GetAppResource("", "월", "", "", "");
                    break;
                case BD_PointMoveTypes.Year:
                    codeName = iasm.Module.GetAppResource("", "년", "", "", "");
                    break;
            }
            return codeName;
        }
        /// <summary>
        /// BD_CursorMoveTypes passes the same text for Auto as BD_AxisScaleTypes.Auto, but its
        /// Manual uses its own text, distinct from the axis overload's Manual. Other values return
        /// empty.
        /// </summary>
        public static string GetCommCodeName(BD_CursorMoveTypes code)
        {
            string codeName = "";
            string strLanguage = iasm.Language;
            switch (code)
            {
                case BD_CursorMoveTypes.Auto:
                    codeName = iasm.Module.GetAppResource("", "자동", "", "", "");
                    break;
                case BD_CursorMoveTypes.Manual:
                    codeName = iasm.Module.GetAppResource("", "수동", "", "", "");
                    break;
            }
            return codeName;
        }
        /// <summary>
        /// BD_ScriptTypes returns "Rule" or "Script" as literals. "Rule" is also what
        /// BD_ScriptLanguage.Rule returns below, so the two cannot be told apart by label alone.
        /// </summary>
        public static string GetCommCodeName(BD_ScriptTypes code)
        {
            string codeName = "";
            string strLanguage = iasm.Language;
            switch (code)
            {
                case BD_ScriptTypes.Rule:
                    codeName = "Rule";
                    break;
                case BD_ScriptTypes.Script:
                    codeName = "Script";
                    break;
            }
            return codeName;
        }
        /// <summary>
        /// BD_ScriptLanguage returns each of its five member names as literal text, Rule, CSharp,
        /// Javascript, Lua and Calculator, without a lookup. Other values return empty.
        /// </summary>
        public static string GetCommCodeName(BD_ScriptLanguage code)
        {
            string codeName = "";
            string strLanguage = iasm.Language;
            switch (code)
            {
                case BD_ScriptLanguage.Rule:
                    codeName = "Rule";
                    break;
                case BD_ScriptLanguage.CSharp:
                    codeName = "CSharp";
                    break;
                case BD_ScriptLanguage.Javascript:
                    codeName = "Javascript";
                    break;
                case BD_ScriptLanguage.Lua:
                    codeName = "Lua";
                    break;
                case BD_ScriptLanguage.Calculator:
                    codeName = "Calculator";
                    break;
            }
            return codeName;
        }
        /// <summary>
        /// WatchUse labels come from GetAppResource. NotUse passes the same text as
        /// AlarmSettingType.NoSetting, so both get the same result, and other values return empty.
        /// </summary>
        public static string GetCommCodeName(WatchUse code)
        {
            string codeName = "";
            string strLanguage = iasm.Language;
            switch (code)
            {
                case WatchUse.NotUse:
                    codeName = iasm.Module.GetAppResource("", "미사용", "", "", "");
                    break;
                case WatchUse.KeyWatchdog:
                    codeName = iasm.Module.GetAppResource("", "키설정에서사용", "", "", "");
                    break;
                case WatchUse.GlobalWatchDog:
                    codeName = iasm.Module.GetAppResource("", "전역WatchDog", "", "", "");
                    break;
            }
            return codeName;
        }
        /// <summary>
        /// WatchEnter has ten handled members: six time units, each with a bracketed unit text,
        /// then labels for script, rule engine, value check and alarm check. All ten go through
        /// GetAppResource, and values beyond these return empty.
        /// </summary>
        public static string GetCommCodeName(WatchEnter code)
        {
            string codeName = "";
            string strLanguage = iasm.Language;
            switch (code)
            {
                // The texts for TimeMin through TimeYear here match DeadBandType's, but TimeSec
                // passes a different text from DeadBandType.TimeSec, so the two seconds entries
                // can show different labels.
                case WatchEnter.TimeSec:
                    codeName = iasm.Module.GetAppResource("", "시간(초)", "", "", "");
                    break;
                case WatchEnter.TimeMin:
                    codeName = iasm.Module.GetAppResource("", "시간(분)", "", "", "");
                    break;
                case WatchEnter.TimeHour:
                    codeName = iasm.Module.GetAppResource("", "시간(시)", "", "", "");
                    break;
                case WatchEnter.TimeDay:
                    codeName = iasm.Module.GetAppResource("", "시간(일)", "", "", "");
                    break;
                case WatchEnter.TimeMonth:
                    codeName = iasm.Module.GetAppResource("", "시간(월)", "", "", "");
                    break;
                case WatchEnter.TimeYear:
                    codeName = iasm.Module.GetAppResource("", "시간(년)", "", "", "");
                    break;
                // Script passes the same text as AlarmSettingType.Script and DeadBandType.Script.
                case WatchEnter.Script:
                    codeName = iasm.Module.GetAppResource("", "스크립트", "", "", "");
                    break;
                case WatchEnter.RuleEngine:
                    codeName = iasm.Module.GetAppResource("", "룰엔진", "", "", "");
                    break;
                case WatchEnter.ValueCheck:
                    codeName = iasm.Module.GetAppResource("", "값검사", "", "", "");
                    break;
                case WatchEnter.AlarmCheck:
                    codeName = iasm.Module.GetAppResource("", "알람여부", "", "", "");
                    break;
            }
            return codeName;
        }
        /// <summary>
        /// WatchValueCheck labels go through GetAppResource. Percent shares its text with
        /// DeadBandType.Percent, while Absolute passes a longer text than DeadBandType.Absolute.
        /// Unlisted values return empty.
        /// </summary>
        public static string GetCommCodeName(WatchValueCheck code)
        {
            string codeName = "";
            string strLanguage = iasm.Language;
            switch (code)
            {
                case WatchValueCheck.AnyChanged:
                    codeName = iasm.Module.GetAppResource("", "변화하면", "", "", "");
                    break;
                case WatchValueCheck.Percent:
                    codeName = iasm.Module.GetAppResource("", "%범위", "", "", "");
                    break;
                case WatchValueCheck.Absolute:
                    codeName = iasm.Module.GetAppResource("", "절대수치범위", "", "", "");
                    break;
                case WatchValueCheck.ValueEqual:
                    codeName = iasm.Module.GetAppResource("", "값매칭", "", "", "");
                    break;
            }
            return codeName;
        }
        /// <summary>
        /// AlarmSettingType labels go through GetAppResource for all four members. The DigitalAlarm
        /// text mixes the English word Flag with Korean and is passed exactly as written. Unlisted
        /// values return empty.
        /// </summary>
        public static string GetCommCodeName(AlarmSettingType code)
        {
            string codeName = "";
            string strLanguage = iasm.Language;
            switch (code)
            {
                case AlarmSettingType.NoSetting:
                    codeName = iasm.Module.GetAppResource("", "미사용", "", "", "");
                    break;
                case AlarmSettingType.AnalogAlarm:
                    codeName = iasm.Module.GetAppResource("", "범위 알람", "", "", "");
                    break;
                case AlarmSettingType.DigitalAlarm:
                    codeName = iasm.Module.GetAppResource("", "Flag 알람", "", "", "");
                    break;
                case AlarmSettingType.Script:
                    codeName = iasm.Module.GetAppResource("", "스크립트", "", "", "");
                    break;
            }
            return codeName;
        }
        /// <summary>
        /// Gives each PointDataType a type-style label. Only dEnum goes through GetAppResource;
        /// every other case returns a fixed literal that does not vary with language. The cases
        /// fall into scalars, their Array forms with a [] suffix, Matrix forms shown as
        /// List&lt;...&gt;, the d61850_ members, and dMarshal, dGroupData, dSchema and dBytes. Any
        /// member without a case, or an out-of-range value, yields the empty string.
        /// </summary>
        public static string GetCommCodeName(PointDataType code)
        {
            string codeName = "";
            string strLanguage = iasm.Language;
            switch (code)
            {
                case PointDataType.dEnum:
                    codeName = iasm.Module.GetAppResource("", "Enum 목록", "", "", "");
                    break;
                // Scalar labels mostly equal the member name without its d prefix; for example,
                // dInt gives "Int". dBool is the exception and is lower-cased to "bool".
                case PointDataType.dBit:
                    codeName = "Bit";
                    break;
                case PointDataType.dBool:
                    codeName = "bool";
                    break;
                case PointDataType.dSmall:
                    codeName = "Small";
                    break;
                case PointDataType.dShort:
                    codeName = "Short";
                    break;
                case PointDataType.dInt:
                    codeName = "Int";
                    break;
                case PointDataType.dLong:
                    codeName = "Long";
                    break;
                case PointDataType.dFloat:
                    codeName = "Float";
                    break;
                case PointDataType.dDouble:
                    codeName = "Double";
                    break;
                case PointDataType.dDateTime:
                    codeName = "DateTime";
                    break;
                case PointDataType.dString:
                    codeName = "String";
                    break;
                case PointDataType.dBDByte:
                    codeName = "BDByte";
                    break;
                // Array labels add [] to the scalar label, so dIntArray gives "Int[]". dEnumArray
                // returns the literal "Enum[]", even though the dEnum label itself comes from the
                // resource lookup.
                case PointDataType.dEnumArray:
                    codeName = "Enum[]";
                    break;
                case PointDataType.dBitArray:
                    codeName = "Bit[]";
                    break;
                case PointDataType.dBoolArray:
                    codeName = "bool[]";
                    break;
                case PointDataType.dSmallArray:
                    codeName = "Small[]";
                    break;
                case PointDataType.dShortArray:
                    codeName = "Short[]";
                    break;
                case PointDataType.dIntArray:
                    codeName = "Int[]";
                    break;
                case PointDataType.dLongArray:
                    codeName = "Long[]";
                    break;
                case PointDataType.dFloatArray:
                    codeName = "Float[]";
                    break;
                case PointDataType.dDoubleArray:
                    codeName = "Double[]";
                    break;
                case PointDataType.dDateTimeArray:
                    codeName = "DateTime[]";
                    break;
                case PointDataType.dStringArray:
                    codeName = "String[]";
                    break;
                case PointDataType.dBDByteArray:
                    codeName = "BDByte[]";
                    break;
                // Matrix labels wrap an array form in List<>, with a few kept as written:
                // dBitMatrix gives List<BitArray>, dSmallMatrix gives List<byte[]>, and
                // dBoolMatrix gives List<Bool[]> with a capital B, unlike dBoolArray's bool[].
                case PointDataType.dEnumMatrix:
                    codeName = "List<Enum[]>";
                    break;
                case PointDataType.dBitMatrix:
                    codeName = "List<BitArray>";
                    break;
                case PointDataType.dBoolMatrix:
                    codeName = "List<Bool[]>";
                    break;
                case PointDataType.dSmallMatrix:
                    codeName = "List<byte[]>";
                    break;
                case PointDataType.dShortMatrix:
                    codeName = "List<Short[]>";
                    break;
                case PointDataType.dIntMatrix:
                    codeName = "List<Int[]>";
                    break;
                case PointDataType.dLongMatrix:
                    codeName = "List<Long[]>";
                    break;
                case PointDataType.dFloatMatrix:
                    codeName = "List<Float[]>";
                    break;
                case PointDataType.dDoubleMatrix:
                    codeName = "List<Double[]>";
                    break;
                case PointDataType.dDateTimeMatrix:
                    codeName = "List<DateTime[]>";
                    break;
                case PointDataType.dStringMatrix:
                    codeName = "List<String[]>";
                    break;
                case PointDataType.dBDByteMatrix:
                    codeName = "List<BDByte[]>";
                    break;
                // The d61850_ labels drop that prefix and keep the member's case; for example,
                // d61850_INT16U gives "INT16U". d61850_Struct is the one that differs and returns
                // "Structure".
                case PointDataType.d61850_Unknown:
                    codeName = "Unknown";
                    break;
                case PointDataType.d61850_BOOLEAN:
                    codeName = "BOOLEAN";
                    break;
                case PointDataType.d61850_INT8:
                    codeName = "INT8";
                    break;
                case PointDataType.d61850_INT16:
                    codeName = "INT16";
                    break;
                case PointDataType.d61850_INT32:
                    codeName = "INT32";
                    break;
                case PointDataType.d61850_Enum:
                    codeName = "Enum";
                    break;
                case PointDataType.d61850_INT8U:
                    codeName = "INT8U";
                    break;
                case PointDataType.d61850_INT16U:
                    codeName = "INT16U";
                    break;
                case PointDataType.d61850_INT32U:
                    codeName = "INT32U";
                    break;
                case PointDataType.d61850_FLOAT32:
                    codeName = "FLOAT32";
                    break;
                case PointDataType.d61850_FLOAT64:
                    codeName = "FLOAT64";
                    break;
                case PointDataType.d61850_VisString32:
                    codeName = "VisString32";
                    break;
                case PointDataType.d61850_VisString64:
                    codeName = "VisString64";
                    break;
                case PointDataType.d61850_VisString65:
                    codeName = "VisString65";
                    break;
                case PointDataType.d61850_VisString129:
                    codeName = "VisString129";
                    break;
                case PointDataType.d61850_VisString255:
                    codeName = "VisString255";
                    break;
                case PointDataType.d61850_Unicode255:
                    codeName = "Unicode255";
                    break;
                case PointDataType.d61850_Quality:
                    codeName = "Quality";
                    break;
                case PointDataType.d61850_Timestamp:
                    codeName = "Timestamp";
                    break;
                case PointDataType.d61850_Struct:
                    codeName = "Structure";
                    break;
                case PointDataType.d61850_Array:
                    codeName = "Array";
                    break;
                case PointDataType.dMarshal:
                    codeName = "Marshal";
                    break;
                case PointDataType.dGroupData:
                    codeName = "GroupData";
                    break;
                case PointDataType.dSchema:
                    codeName = "Schema";
                    break;
                // dBytes gives "Byte[]", which differs from dBDByteArray's "BDByte[]", so the two
                // stay distinguishable in a list.
                case PointDataType.dBytes:
                    codeName = "Byte[]";
                    break;
            }
            return codeName;
        }
        /// <summary>
        /// MinMaxType labels come from GetAppResource, with one distinct text for each of: none,
        /// both, minimum only and maximum only. Unlisted values return empty.
        /// </summary>
        public static string GetCommCodeName(MinMaxType code)
        {
            string codeName = "";
            string strLanguage = iasm.Language;
            switch (code)
            {
                case MinMaxType.NoMinMax:
                    codeName = iasm.Module.GetAppResource("", "최대최소 없음", "", "", "");
                    break;
                case MinMaxType.HaveMinMax:
                    codeName = iasm.Module.GetAppResource("", "최대최소 있음", "", "", "");
                    break;
                case MinMaxType.OnlyMin:
                    codeName = iasm.Module.GetAppResource("", "최소만있음", "", "", "");
                    break;
                case MinMaxType.OnlyMax:
                    codeName = iasm.Module.GetAppResource("", "최대만있음", "", "", "");
                    break;
            }
            return codeName;
        }
        /// <summary>
        /// DeadBandType handles fourteen members. All but Oper go through GetAppResource; Oper
        /// returns the literal "Oper", which does not change with language. Several texts are
        /// shared with other overloads: Percent with WatchValueCheck.Percent, Script with
        /// WatchEnter and AlarmSettingType, and TimeMin through TimeYear with WatchEnter. Unlisted
        /// values return empty.
        /// </summary>
        public static string GetCommCodeName(DeadBandType code)
        {
            string codeName = "";
            string strLanguage = iasm.Language;
            switch (code)
            {
                case DeadBandType.SaveAll:
                    codeName = iasm.Module.GetAppResource("", "전체저장", "", "", "");
                    break;
                case DeadBandType.Percent:
                    codeName = iasm.Module.GetAppResource("", "%범위", "", "", "");
                    break;
                case DeadBandType.Absolute:
                    codeName = iasm.Module.GetAppResource("", "절대수치", "", "", "");
                    break;
                case DeadBandType.DataCount:
                    codeName = iasm.Module.GetAppResource("", "데이터개수", "", "", "");
                    break;
                // TimeSec passes a text that spells out the unit in full, unlike
                // WatchEnter.TimeSec and the other DeadBandType time entries, which use the short
                // bracketed form.
                case DeadBandType.TimeSec:
                    codeName = iasm.Module.GetAppResource("", "시간(초단위)", "", "", "");
                    break;
                case DeadBandType.TimeMin:
                    codeName = iasm.Module.GetAppResource("", "시간(분)", "", "", "");
                    break;
                case DeadBandType.TimeHour:
                    codeName = iasm.Module.GetAppResource("", "시간(시)", "", "", "");
                    break;
                case DeadBandType.TimeDay:
                    codeName = iasm.Module.GetAppResource("", "시간(일)", "", "", "");
                    break;
                case DeadBandType.TimeMonth:
                    codeName = iasm.Module.GetAppResource("", "시간(월)", "", "", "");
                    break;
                case DeadBandType.TimeYear:
                    codeName = iasm.Module.GetAppResource("", "시간(년)", "", "", "");
                    break;
                case DeadBandType.Script:
                    codeName = iasm.Module.GetAppResource("", "스크립트", "", "", "");
                    break;
                case DeadBandType.Alarm:
                    codeName = iasm.Module.GetAppResource("", "알람일때", "", "", "");
                    break;
                case DeadBandType.Oper:
                    codeName = "Oper";
                    break;
                case DeadBandType.NumberKeyValue:
                    codeName = iasm.Module.GetAppResource("", "키의값", "", "", "");
                    break;
            }
            return codeName;
        }
        /// <summary>
        /// ScriptTargetType maps Alarm, DeadBand, TableName and KeyDataScript through
        /// GetAppResource. GroupDataScrpt instead returns the English literal "Group Custom Script"
        /// with no lookup, so its text stays fixed while KeyDataScript shows whatever
        /// GetAppResource returns. Unlisted values return empty.
        /// </summary>
        public static string GetCommCodeName(ScriptTargetType code)
        {
            string codeName = "";
            string strLanguage = iasm.Language;
            switch (code)
            {
                case ScriptTargetType.Alarm:
                    codeName = iasm.Module.GetAppResource("", "알람설정", "", "", "");
                    break;
                case ScriptTargetType.DeadBand:
                    codeName = iasm.Module.GetAppResource("", "데드밴드", "", "", "");
                    break;
                case ScriptTargetType.TableName:
                    codeName = iasm.Module.GetAppResource("", "테이블명", "", "", "");
                    break;
                case ScriptTargetType.KeyDataScript:
                    codeName = iasm.Module.GetAppResource("", "Key Custom 스크립트", "", "", "");
                    break;
                case ScriptTargetType.GroupDataScrpt:
                    codeName = "Group Custom Script";
                    break;
            }
            return codeName;
        }
        /// <summary>
        /// DeadBandApplyType labels Always and ApplyTime through GetAppResource; ApplyTime's text
        /// names a start-time setting. Other values return empty.
        /// </summary>
        public static string GetCommCodeName(DeadBandApplyType code)
        {
            string codeName = "";
            string strLanguage = iasm.Language;
            switch (code)
            {
                case DeadBandApplyType.Always:
                    codeName = iasm.Module.GetAppResource("", "항상적용", "", "", "");
                    break;
                case DeadBandApplyType.ApplyTime:
                    codeName = iasm.Module.GetAppResource("", "시작시간설정", "", "", "");
                    break;
            }
            return codeName;
        }
        /// <summary>
        /// ConditionOperation returns "Or" or "And" as fixed English text with no lookup. Other
        /// values return empty.
        /// </summary>
        public static string GetCommCodeName(ConditionOperation code)
        {
            string codeName = "";
            string strLanguage = iasm.Language;
            switch (code)
            {
                case ConditionOperation.Or:
                    codeName = "Or";
                    break;
                case ConditionOperation.And:
                    codeName = "And";
                    break;
            }
            return codeName;
        }
    }
    #endregion
}
