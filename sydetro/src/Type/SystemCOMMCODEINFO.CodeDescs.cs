/*
 * Turns enum codes into short description strings through one static partial class whose
 * overloaded GetCommCodeDesc methods are picked at compile time by the enum type of the argument.
 * Each overload seeds a fallback string, switches on the code and overwrites that fallback only
 * for the members it lists, so the lookups share no state and may be called in any order. The file
 * also declares the protobuf base class for editor drawing and graph objects, which registers each
 * derived type under its own field number. It also declares Equation, which stores the inputs of a
 * straight-line equation, and POINT_Simple, a plain pair of coordinates.
 */
using System;







using System.Xml.Linq;

using System.Xml.XPath;



using System.Xml.Serialization;


using ProtoBuf;

using System.ComponentModel;

namespace sydetro.Type
{
    public static partial class SystemCOMMCODEINFO
    {
        #region 그림객체의 끝 모양 썸모습 분류

        /// <summary>
        /// Lookup for BD_NiddleShape, covering Line1, Line2 and Arrow1 through Arrow6. Each of
        /// these eight members maps to an empty string. Any other value, such as an integer cast to
        /// the enum that matches no case, keeps the "undefined" fallback. A caller can therefore
        /// tell a listed member without text ("") from an unlisted value ("undefined") by the
        /// result alone.
        /// </summary>
        public static string GetCommCodeDesc(BD_NiddleShape code)
        {
            // The fallback is assigned before the switch because the switch has no default branch.
            // Without this line, desc would not be definitely assigned at the return, and the
            // method would not compile.
            string desc = "undefined";
            switch (code)
            {
                case BD_NiddleShape.Line1: desc = ""; break;
                case BD_NiddleShape.Line2: desc = ""; break;
                case BD_NiddleShape.Arrow1: desc = ""; break;
                case BD_NiddleShape.Arrow2: desc = ""; break;
                case BD_NiddleShape.Arrow3: desc = ""; break;
                case BD_NiddleShape.Arrow4: desc = ""; break;
                case BD_NiddleShape.Arrow5: desc = ""; break;
                case BD_NiddleShape.Arrow6: desc = ""; break;
            }

            return desc;
        }

        #endregion

        #region XY 그래프 1개 화면 모양 구분 
        /// <summary>
        /// Lookup for BD_PiePannelShape. Ellipse, Half, Quarter and QuarterThree each return an
        /// empty string, and any other value returns "undefined".
        /// </summary>
        public static string GetCommCodeDesc(BD_PiePannelShape code)
        {
            string desc = "undefined";
            switch (code)
            {
                case BD_PiePannelShape.Ellipse: desc = ""; break;
                case BD_PiePannelShape.Half: desc = ""; break;
                case BD_PiePannelShape.Quarter: desc = ""; break;
                case BD_PiePannelShape.QuarterThree: desc = ""; break;
            }
            return desc;
        }

        /// <summary>
        /// pie 위치기준
        /// </summary>
        /// <param name="code"></param>
        /// <returns></returns>
        public static string GetCommCodeDesc(BD_PiePannelShapeLoaction code)
        {
            // Same seed-then-switch pattern over eight position members, from Left around to
            // BottomLeft. For example, BD_PiePannelShapeLoaction.Bottom returns "", while a cast
            // value that matches none of the eight cases returns "undefined".
            string desc = "undefined";
            switch (code)
            {
                case BD_PiePannelShapeLoaction.Left: desc = ""; break;
                case BD_PiePannelShapeLoaction.TopLeft: desc = ""; break;
                case BD_PiePannelShapeLoaction.Top: desc = ""; break;
                case BD_PiePannelShapeLoaction.TopRight: desc = ""; break;
                case BD_PiePannelShapeLoaction.Right: desc = ""; break;
                case BD_PiePannelShapeLoaction.BottomRight: desc = ""; break;
                case BD_PiePannelShapeLoaction.Bottom: desc = ""; break;
                case BD_PiePannelShapeLoaction.BottomLeft: desc = ""; break;
            }

            return desc;
        }

        /// <summary>
        /// Two-member lookup: Clockwise and Counter_Clockwise both return an empty string, and
        /// anything else returns "undefined".
        /// </summary>
        public static string GetCommCodeDesc(BD_GraphStartLocation code)
        {
            string desc = "undefined";
            switch (code)
            {
                case BD_GraphStartLocation.Clockwise: desc = ""; break;
                case BD_GraphStartLocation.Counter_Clockwise: desc = ""; break;
            }

            return desc;
        }


        /// <summary>
        /// The fallback here is "undefind", spelled exactly as written, and the next three
        /// overloads use the same spelling. Code that tests a result for an unknown code must
        /// compare against this spelling for these four overloads, not against "undefined".
        /// </summary>
        public static string GetCommCodeDesc(BD_ChartsDataTypes code)
        {
            string name = "undefind";
            switch (code)
            {
                case BD_ChartsDataTypes.Direct: name = ""; break;
                case BD_ChartsDataTypes.FFT: name = ""; break;
            }
            return name;
        }
        /// <summary>
        /// Lookup for BD_WaveFFTDataType. SyncData and ASyncData return an empty string, and other
        /// values return the "undefind" fallback.
        /// </summary>
        public static string GetCommCodeDesc(BD_WaveFFTDataType code)
        {
            string name = "undefind";
            switch (code)
            {
                case BD_WaveFFTDataType.SyncData: name = ""; break;
                case BD_WaveFFTDataType.ASyncData: name = ""; break;
            }
            return name;
        }
        /// <summary>
        /// Seven window members, from Hanning to Blackman, each map to an empty string. A value
        /// outside these seven returns "undefind". Adding a window type to the enum without a case
        /// here gives it that fallback.
        /// </summary>
        public static string GetCommCodeDesc(BD_FFTWindowType code)
        {
            string name = "undefind";
            switch (code)
            {
                case BD_FFTWindowType.Hanning: name = ""; break;
                case BD_FFTWindowType.Hamming: name = ""; break;
                case BD_FFTWindowType.Rectangular: name = ""; break;
                case BD_FFTWindowType.FlatTop: name = ""; break;
                case BD_FFTWindowType.Triangular: name = ""; break;
                case BD_FFTWindowType.Bartlett: name = ""; break;
                case BD_FFTWindowType.Blackman: name = ""; break;
            }
            return name;
        }
        /// <summary>
        /// Lookup for BD_FFTXType. HZ and Degree return an empty string, and any other value
        /// returns "undefind".
        /// </summary>
        public static string GetCommCodeDesc(BD_FFTXType code)
        {
            string name = "undefind";
            switch (code)
            {
                case BD_FFTXType.HZ : name = ""; break;
                case BD_FFTXType.Degree: name = ""; break;
            }
            return name;
        }
        #endregion End Graph







        #region 프로그램 타입

        /// <summary>
        /// Lookup for BD_PGMType, where some members carry real text. MainServer, LocalServer and
        /// ManagerPGM return fixed Korean labels. DataCollector, ClientPGM and Editor return an
        /// empty string. A value matching none of the six cases returns "undefined".
        /// </summary>
        public static string GetCommCodeDesc(BD_PGMType code)
        {
            string desc = "undefined";
            switch (code)
            {
                case BD_PGMType.MainServer:
                    desc = "중앙본부서버";
                    break;
                case BD_PGMType.LocalServer:
                    desc = "현장서버, 라인서버, 수집중계용서버"; break;
                case BD_PGMType.DataCollector:
                    desc = ""; break;
                case BD_PGMType.ClientPGM:
                    desc = ""; break;
                case BD_PGMType.ManagerPGM:
                    desc = "키변경, 설정 변경위주의 프로그램"; break;
                case BD_PGMType.Editor:
                    desc = ""; break;
            }

            return desc;
        }
        #endregion

        #region 포인트 변경 종류
        /// <summary>
        /// Time-unit lookup covering Sec, Min, Hour, Day, Month and Year. Each returns an empty
        /// string, and any other value returns "undefined".
        /// </summary>
        public static string GetCommCodeDesc(BD_PointMoveTypes code)
        {
            string desc = "undefined";
            switch (code)
            {
                case BD_PointMoveTypes.Sec: desc = ""; break;
                case BD_PointMoveTypes.Min: desc = ""; break;
                case BD_PointMoveTypes.Hour: desc = ""; break;
                case BD_PointMoveTypes.Day: desc = ""; break;
                case BD_PointMoveTypes.Month: desc = ""; break;
                case BD_PointMoveTypes.Year: desc = ""; break;
            }



            return desc;
        }
        /// <summary>
        /// Lookup for BD_CursorMoveTypes. Auto and Manual return an empty string, and other values
        /// return "undefined".
        /// </summary>
        public static string GetCommCodeDesc(BD_CursorMoveTypes code)
        {
            string desc = "undefined";
            switch (code)
            {
                case BD_CursorMoveTypes.Auto: desc = ""; break;
                case BD_CursorMoveTypes.Manual: desc = ""; break;
            }



            return desc;
        }
        #endregion 포인트 변경 종류



        #region Script 사용법 규칙
        /// <summary>
        /// 스크립트를 사용하는 방법
        /// </summary>
        /// <param name="code"></param>
        /// <returns></returns>
        public static string GetCommCodeDesc(BD_ScriptTypes code)
        {
            // Lookup for BD_ScriptTypes. Rule and Script both return an empty string, and any
            // other value returns "undefined".
            string desc = "undefined";
            switch (code)
            {
                case BD_ScriptTypes.Rule: desc = ""; break;
                case BD_ScriptTypes.Script: desc = ""; break;
            }
            return desc;
        }
        /// <summary>
        /// 사용하는 스크립트 언어
        /// </summary>
        /// <param name="code"></param>
        /// <returns></returns>
        public static string GetCommCodeDesc(BD_ScriptLanguage code)
        {
            // Five language members, Rule, CSharp, Javascript, Lua and Calculator, each map to an
            // empty string. Any value outside them returns "undefined".
            string desc = "undefined";
            switch (code)
            {
                case BD_ScriptLanguage.Rule: desc = ""; break;
                case BD_ScriptLanguage.CSharp: desc = ""; break;
                case BD_ScriptLanguage.Javascript: desc = ""; break;
                case BD_ScriptLanguage.Lua: desc = ""; break;
                case BD_ScriptLanguage.Calculator: desc = ""; break;
            }
            return desc;
        }
        #endregion


        #region Watch 일때 사용
        /// <summary>
        /// Lookup for WatchUse. NotUse, KeyWatchdog and GlobalWatchDog return an empty string, and
        /// unlisted values return "undefined".
        /// </summary>
        public static string GetCommCodeDesc(WatchUse code)
        {
            string desc = "undefined";
            switch (code)
            {
                case WatchUse.NotUse: desc = ""; break;
                case WatchUse.KeyWatchdog: desc = ""; break;
                case WatchUse.GlobalWatchDog: desc = ""; break;
            }
            return desc;
        }

        /// <summary>
        /// Of the ten WatchEnter members listed, only ValueCheck returns non-empty text. The six
        /// time units, Script, RuleEngine and AlarmCheck return an empty string, and a value
        /// outside the ten returns "undefined".
        /// </summary>
        public static string GetCommCodeDesc(WatchEnter code)
        {
            string desc = "undefined";
            switch (code)
            {
                case WatchEnter.TimeSec: desc = ""; break;
                case WatchEnter.TimeMin: desc = ""; break;
                case WatchEnter.TimeHour: desc = ""; break;
                case WatchEnter.TimeDay: desc = ""; break;
                case WatchEnter.TimeMonth: desc = ""; break;
                case WatchEnter.TimeYear: desc = ""; break;
                case WatchEnter.Script: desc = ""; break;
                case WatchEnter.RuleEngine: desc = ""; break;
                case WatchEnter.ValueCheck: desc = "변경/같음/변화량"; break;
                case WatchEnter.AlarmCheck: desc = ""; break;
            }
            return desc;
        }

        /// <summary>
        /// Lookup for WatchValueCheck. AnyChanged, Percent, Absolute and ValueEqual each return an
        /// empty string, and other values return "undefined".
        /// </summary>
        public static string GetCommCodeDesc(WatchValueCheck code)
        {
            string desc = "undefined";
            switch (code)
            {
                case WatchValueCheck.AnyChanged: desc = ""; break;
                case WatchValueCheck.Percent: desc = ""; break;
                case WatchValueCheck.Absolute: desc = ""; break;
                case WatchValueCheck.ValueEqual: desc = ""; break;
            }
            return desc;
        }


        #endregion


        #region 알람 설정 관련

        public static string GetCommCodeDesc(AlarmSettingType code)
        {
            // String here is the System.String type behind the string keyword, so this method
            // behaves the same as the overloads that declare string. NoSetting, AnalogAlarm,
            // DigitalAlarm and Script return an empty string, and anything else returns
            // "undefined".
            String desc = "undefined";
            switch (code)
            {
                case AlarmSettingType.NoSetting: desc = ""; break;
                case AlarmSettingType.AnalogAlarm: desc = ""; break;
                case AlarmSettingType.DigitalAlarm: desc = ""; break;
                case AlarmSettingType.Script: desc = ""; break;
            }
            return desc;
        }

        #endregion 알람 설정 관련

        #region 데이터 형식에 포함되는 Type



        public static string GetCommCodeDesc(PointDataType code)
        {
            // This overload and several after it use "NONE" as the fallback instead of
            // "undefined". Callers that detect unknown codes must know which fallback each
            // overload uses.
            string typeName = "NONE";
            switch (code)
            {

                // Eleven PointDataType members return non-empty text: dEnum, dSmall, dBDByte,
                // dBitArray, dSmallArray, d61850_INT32, d61850_Enum, dMarshal, dGroupData, dSchema
                // and dBytes. Every other listed member returns an empty string.
                case PointDataType.dEnum: typeName = "Enum 목록 데이터중 한개의 값"; break;
                case PointDataType.dBit: typeName = ""; break;
                case PointDataType.dBool: typeName = ""; break;
                case PointDataType.dSmall: typeName = "Byte범위변수"; break;
                case PointDataType.dShort: typeName = ""; break;
                case PointDataType.dInt: typeName = ""; break;
                case PointDataType.dLong: typeName = ""; break;
                case PointDataType.dFloat: typeName = ""; break;
                case PointDataType.dDouble: typeName = ""; break;
                case PointDataType.dDateTime: typeName = ""; break;
                case PointDataType.dString: typeName = ""; break;
                case PointDataType.dBDByte: typeName = "파일관리형 1개 클래스"; break;

                // The array block lists the same twelve element kinds in the same order as the
                // scalar block above, and the matrix block below repeats that order again. A new
                // element kind needs cases in all three blocks, or its missing forms fall back to
                // "NONE".
                case PointDataType.dEnumArray: typeName = ""; break;
                case PointDataType.dBitArray: typeName = "BitArrayClass"; break;
                case PointDataType.dBoolArray: typeName = ""; break;
                case PointDataType.dSmallArray: typeName = "실제 byte[] 임"; break;
                case PointDataType.dShortArray: typeName = ""; break;
                case PointDataType.dIntArray: typeName = ""; break;
                case PointDataType.dLongArray: typeName = ""; break;
                case PointDataType.dFloatArray: typeName = ""; break;
                case PointDataType.dDoubleArray: typeName = ""; break;
                case PointDataType.dDateTimeArray: typeName = ""; break;
                case PointDataType.dStringArray: typeName = ""; break;
                case PointDataType.dBDByteArray: typeName = ""; break;

                case PointDataType.dEnumMatrix: typeName = ""; break;
                case PointDataType.dBitMatrix: typeName = ""; break;
                case PointDataType.dBoolMatrix: typeName = ""; break;
                case PointDataType.dSmallMatrix: typeName = ""; break;
                case PointDataType.dShortMatrix: typeName = ""; break;
                case PointDataType.dIntMatrix: typeName = ""; break;
                case PointDataType.dLongMatrix: typeName = ""; break;
                case PointDataType.dFloatMatrix: typeName = ""; break;
                case PointDataType.dDoubleMatrix: typeName = ""; break;
                case PointDataType.dDateTimeMatrix: typeName = ""; break;
                case PointDataType.dStringMatrix: typeName = ""; break;
                case PointDataType.dBDByteMatrix: typeName = ""; break;

                // The d61850_ group runs from d61850_Unknown to d61850_Array. It is followed by
                // four standalone members, dMarshal, dGroupData, dSchema and dBytes, which are the
                // last cases before the fallback applies.
                case PointDataType.d61850_Unknown: typeName = ""; break;
                case PointDataType.d61850_BOOLEAN: typeName = ""; break;
                case PointDataType.d61850_INT8: typeName = ""; break;
                case PointDataType.d61850_INT16: typeName = ""; break;
                case PointDataType.d61850_INT32: typeName = "4byte(=dint)"; break;
                case PointDataType.d61850_Enum: typeName = "2byte(=dEnum)"; break;
                case PointDataType.d61850_INT8U: typeName = ""; break;
                case PointDataType.d61850_INT16U: typeName = ""; break;
                case PointDataType.d61850_INT32U: typeName = ""; break;
                case PointDataType.d61850_FLOAT32: typeName = ""; break;
                case PointDataType.d61850_FLOAT64: typeName = ""; break;
                case PointDataType.d61850_VisString32: typeName = ""; break;
                case PointDataType.d61850_VisString64: typeName = ""; break;
                case PointDataType.d61850_VisString65: typeName = ""; break;
                case PointDataType.d61850_VisString129: typeName = ""; break;
                case PointDataType.d61850_VisString255: typeName = ""; break;
                case PointDataType.d61850_Unicode255: typeName = ""; break;
                case PointDataType.d61850_Quality: typeName = ""; break;
                case PointDataType.d61850_Timestamp: typeName = ""; break;
                case PointDataType.d61850_Struct: typeName = ""; break;
                case PointDataType.d61850_Array: typeName = ""; break;
                case PointDataType.dMarshal: typeName = "Fixsize 구조체 (주로 C++구조체)"; break;
                case PointDataType.dGroupData: typeName = "여러개의 One키정보를 가진 데이터"; break;
                case PointDataType.dSchema: typeName = "스키마형데이터(효용성고민필요)"; break;
                case PointDataType.dBytes: typeName = "순수 Byte. 해석은 수신지에서 수행."; break;
            }

            return typeName;
        }
        #endregion

        #region DeadBand 종류


        /// <summary>
        /// Lookup for MinMaxType. NoMinMax, HaveMinMax, OnlyMin and OnlyMax each return an empty
        /// string, and any other value returns "NONE".
        /// </summary>
        public static string GetCommCodeDesc(MinMaxType code)
        {
            string typeName = "NONE";
            switch (code)
            {
                case MinMaxType.NoMinMax: typeName = ""; break;
                case MinMaxType.HaveMinMax: typeName = ""; break;
                case MinMaxType.OnlyMin: typeName = ""; break;
                case MinMaxType.OnlyMax: typeName = ""; break;
            }
            return typeName;
        }

        /// <summary>
        /// DeadBand 설정
        /// </summary>
        /// <param name="code"></param>
        /// <returns></returns>
        public static string GetCommCodeDesc(DeadBandType code)
        {
            // Fourteen DeadBandType members are listed. Only Percent, Absolute, TimeSec and
            // NumberKeyValue return non-empty text, and the other ten return an empty string. A
            // value matching no case returns "NONE".
            string typeName = "NONE";
            switch (code)
            {
                case DeadBandType.SaveAll: typeName = ""; break;
                case DeadBandType.Percent: typeName = "Min Max 있는 데이터의 %로 구분"; break;
                case DeadBandType.Absolute: typeName = "수치값으로 범위를 설정"; break;
                case DeadBandType.DataCount: typeName = ""; break;
                case DeadBandType.TimeSec: typeName = "대상초 이상 마다 무조건 저장"; break;
                case DeadBandType.TimeMin: typeName = ""; break;
                case DeadBandType.TimeHour: typeName = ""; break;
                case DeadBandType.TimeDay: typeName = ""; break;
                case DeadBandType.TimeMonth: typeName = ""; break;
                case DeadBandType.TimeYear: typeName = ""; break;
                case DeadBandType.Script: typeName = ""; break;
                case DeadBandType.Alarm: typeName = ""; break;
                case DeadBandType.Oper: typeName = ""; break;
                case DeadBandType.NumberKeyValue: typeName = "특정 키의 값"; break;

            }
            return typeName;
        }

        #endregion 



        #region Scrip 대상
        /// <summary>
        /// 스크립트 적용 대상
        /// </summary>
        /// <param name="code"></param>
        /// <returns></returns>
        public static string GetCommCodeDesc(ScriptTargetType code)
        {
            // Lookup for five script target members, from Alarm to GroupDataScrpt (spelled as in
            // the enum). Each returns an empty string, and other values return "NONE".
            string typeName = "NONE";
            switch (code)
            {
                case ScriptTargetType.Alarm: typeName = ""; break;
                case ScriptTargetType.DeadBand: typeName = ""; break;
                case ScriptTargetType.TableName: typeName = ""; break;
                case ScriptTargetType.KeyDataScript: typeName = ""; break;
                case ScriptTargetType.GroupDataScrpt: typeName = ""; break;
            }
            return typeName;
        }
        #endregion 


        #region DeadBand 적용 형태
        /// <summary>
        /// DeadBand 설정
        /// </summary>
        /// <param name="code"></param>
        /// <returns></returns>
        public static string GetCommCodeDesc(DeadBandApplyType code)
        {
            // Lookup for DeadBandApplyType. Always and ApplyTime both return an empty string, and
            // any other value returns "NONE".
            string typeName = "NONE";
            switch (code)
            {
                case DeadBandApplyType.Always: typeName = ""; break;
                case DeadBandApplyType.ApplyTime: typeName = ""; break;

            }
            return typeName;
        }

        #endregion 


        #region 수식 연산자


        public static string GetCommCodeDesc(ConditionOperation code)
        {
            // Lookup for ConditionOperation. Or and And both return an empty string, and any other
            // value returns "NONE".
            string typeName = "NONE";
            switch (code)
            {
                case ConditionOperation.Or: typeName = ""; break;
                case ConditionOperation.And: typeName = ""; break;

            }
            return typeName;
        }


        #endregion

        #region NameRule
        public static string GetCommCodeDesc(TableNameType code)
        {
            // Lookup for TableNameType. NotDefined and Template return text, while OnlyName,
            // YearMonth, Year and Script return an empty string. A value outside these six returns
            // "undefined".
            string name = "undefined";
            switch (code)
            {
                case TableNameType.NotDefined: name = "사용불가"; break;
                case TableNameType.OnlyName: name = ""; break;
                case TableNameType.YearMonth: name = ""; break;
                case TableNameType.Year: name = ""; break;
                // The braces in this text are part of a plain string literal. Nothing in this
                // method fills in the placeholders, so callers receive the sample pattern exactly
                // as written.
                case TableNameType.Template: name = "{Year} {Month} 등이 포함된 문자열 (ex> {DBH}{Table}_{Year}_{Month}_1"; break;
                case TableNameType.Script: name = ""; break;
            }
            return name;
        }
        #endregion NameRule

        #region 3D 그래프

        public static string GetCommCodeDesc(BD_Chart3DTypes code)
        {
            // Lookup for BD_Chart3DTypes. Cascade and Waterfall return an empty string, and any
            // other value returns "undefined".
            string name = "undefined";
            switch (code)
            {
                case BD_Chart3DTypes.Cascade: name = ""; break;
                case BD_Chart3DTypes.Waterfall: name = ""; break;
            }
            return name;
        }

        #endregion

        #region 수집방식 관련

        public static string GetCommCodeDesc(TransferType code)
        {
            // Seven TransferType members are listed. NoTransfer, TCP_Client and UDP_Client carry
            // text, and the two server members, FTP and FileSave, return an empty string. An
            // unlisted value returns "undefined".
            string name = "undefined";
            switch (code)
            {
                case TransferType.NoTransfer: name = "잠시 꺼둘때 사용"; break;
                case TransferType.TCP_Server: name = ""; break;
                case TransferType.UDP_Server: name = ""; break;
                case TransferType.TCP_Client: name = "Connect To Server 하고 전송"; break;
                case TransferType.UDP_Client: name = "Connect To UDP"; break;
                case TransferType.FTP: name = ""; break;
                case TransferType.FileSave: name = ""; break;
            }
            return name;
        }
        #endregion

        #region 고장예측 관련
        public static string GetCommCodeDesc(BD_KeyDataTypes code)
        {
            // Lookup for BD_KeyDataTypes. Recent and History both return an empty string, and
            // other values return "undefined".
            string desc = "undefined";
            switch (code)
            {
                case BD_KeyDataTypes.Recent: desc = ""; break;
                case BD_KeyDataTypes.History: desc = ""; break;
            }
            return desc;
        }
        #endregion
        #region 폴링 관련

        public static string GetCommCodeDesc(ReadWriteType code)
        {
            // Lookup for ReadWriteType. Read and Write return an empty string, and any other value
            // returns "undefined".
            string name = "undefined";
            switch (code)
            {
                case ReadWriteType.Read: name = ""; break;
                case ReadWriteType.Write: name = ""; break;
            }
            return name;
        }


        #endregion


        #region Table Rule 
        public static string GetCommCodeDesc(DataTableType code)
        {
            // Lookup for DataTableType. OnePointData and GroupData return an empty string, and
            // other values return "undefined".
            String name = "undefined";
            switch (code)
            {
                case DataTableType.OnePointData: name = ""; break;
                case DataTableType.GroupData: name = ""; break;
            }
            return name;
        }

        public static string GetCommCodeDesc(DataDateType code)
        {
            // Lookup for four timestamp sources. Only HadoopTime returns text, while
            // GeneratedTime, ServerTime and ReceivedTime return an empty string. Any other value
            // returns "undefined".
            String name = "undefined";
            switch (code)
            {
                case DataDateType.GeneratedTime: name = ""; break;
                case DataDateType.ServerTime: name = ""; break;
                case DataDateType.ReceivedTime: name = ""; break;
                case DataDateType.HadoopTime: name = "빅데이터 기록시간"; break;
            }
            return name;
        }
        #endregion

        #region Simulation
        public static string GetCommCodeDesc(SimulationStatus code)
        {
            // Lookup for SimulationStatus, covering NotStarted, Running, RunningSpeed, Pause and
            // Completed. Each returns an empty string, and any value outside these five returns
            // "undefined".
            string desc = "undefined";
            switch (code)
            {
                case SimulationStatus.NotStarted: desc = ""; break;
                case SimulationStatus.Running: desc = ""; break;
                case SimulationStatus.RunningSpeed: desc = ""; break;
                case SimulationStatus.Pause: desc = ""; break;
                case SimulationStatus.Completed: desc = ""; break;

            }
            return desc;
        }
        #endregion
        #region 데이터 수집 공통


        public static string GetCommCodeDesc(ReadWriteCommType code)
        {
            string name = "undefined";
            switch (code)
            {
            }
            return name;
        }

        #endregion

        #region 데이터 압축 조건

        public static string GetCommCodeDesc(DataCompressor code)
        {
            // Lookup for DataCompressor. NoCompress returns text, CompressCount and CompressSec
            // return an empty string, and other values return "undefined".
            string desc = "undefined";
            switch (code)
            {
                case DataCompressor.NoCompress: desc = "압축하지 않음"; break;
                case DataCompressor.CompressCount: desc = ""; break;
                case DataCompressor.CompressSec: desc = ""; break;
            }
            return desc;
        }

        #endregion


        #region 수식 연산자
        public static string GetCommCodeDesc(CalculateOperation code)
        {
            // Unlike the other overloads, every listed member here returns a non-empty English
            // word. The text does not always equal the member name: NotQueal yields "NotEqual".
            // Callers therefore cannot assume the result equals code.ToString(). An unlisted value
            // returns "NONE".
            String name = "NONE";
            switch (code)
            {
                case CalculateOperation.Equal: name = "Equal"; break;
                case CalculateOperation.NotQueal: name = "NotEqual"; break;
                case CalculateOperation.LessThen: name = "LessThen"; break;
                case CalculateOperation.LessThenEqual: name = "LessThenEqual"; break;
                case CalculateOperation.GreaterThan: name = "GreaterThan"; break;
                case CalculateOperation.GreaterThanEqual: name = "GreaterThanEqual"; break;
                case CalculateOperation.Between: name = "Between"; break;
                case CalculateOperation.NotBetween: name = "NotBetween"; break;
                case CalculateOperation.AnyOf: name = "AnyOf"; break;
                case CalculateOperation.NotAnyOf: name = "NotAnyOf"; break;
                
            }
            return name;
        }
        #endregion

        /// <summary>
        /// 에러코드 판정기
        /// </summary>
        /// <param name="code"></param>
        /// <returns></returns>
        public static bool isErrorPacket(SystemHwCommCode code)
        {
            bool isErrorCode = false;
            switch (code)
            {
            }
            return isErrorCode;
        }

        
    }

    // With protobuf-net, a derived object is written as this base plus a sub-message under the
    // field number given in its ProtoInclude. On read, that number decides which subclass is
    // constructed. The numbers run from 490 to 870, mostly in steps of ten, with 725 and 781
    // placed between. Each number must stay unique within this contract and must not change once
    // data is stored. Otherwise saved objects come back as the wrong subclass or fail to load.
    [Serializable]
    [ProtoContract]
    [ProtoInclude(490, typeof(BD_DrawLine))]
    [ProtoInclude(500, typeof(BD_DrawRoundRectangle))]
    [ProtoInclude(510, typeof(BD_DrawChord))]
    [ProtoInclude(520, typeof(BD_DrawArc))]
    [ProtoInclude(530, typeof(BD_DrawCircle))]
    [ProtoInclude(540, typeof(BD_DrawCustom))]
    [ProtoInclude(550, typeof(BD_DrawFan))]
    [ProtoInclude(560, typeof(BD_DrawMultiLine))]
    [ProtoInclude(570, typeof(BD_DrawPolygon))]
    [ProtoInclude(580, typeof(BD_DrawRect))]
    [ProtoInclude(590, typeof(BD_DrawText))]
    [ProtoInclude(600, typeof(BD_DrawImage))]
    [ProtoInclude(610, typeof(BD_NumberDisplay))]
    [ProtoInclude(620, typeof(BD_TextDisplay))]
    [ProtoInclude(630, typeof(BD_ImageDisplay))]
    [ProtoInclude(640, typeof(BD_ScreenSwitch))]
    [ProtoInclude(650, typeof(BD_Pannel))]
    [ProtoInclude(660, typeof(BD_Datagrid))]
    [ProtoInclude(670, typeof(BD_DateTime))]
    [ProtoInclude(680, typeof(BD_Table))]
    [ProtoInclude(690, typeof(BD_RectBarGraph))]
    [ProtoInclude(700, typeof(BD_LineGraph))]
    [ProtoInclude(710, typeof(BD_TrendGraph))]
    [ProtoInclude(720, typeof(BD_OrbitGraph))]
    [ProtoInclude(725, typeof(BD_TimebaseXYGraph))]
    [ProtoInclude(730, typeof(BD_XYGraph))]
    [ProtoInclude(740, typeof(BD_PointBar))]
    [ProtoInclude(750, typeof(BD_RangeBar))]
    [ProtoInclude(760, typeof(BD_3DGraph))]
    [ProtoInclude(770, typeof(BD_BodeGraph))]
    [ProtoInclude(780, typeof(BD_PolarGraph))]
    [ProtoInclude(781, typeof(BD_RadarGraph))]
    [ProtoInclude(790, typeof(BD_StatisticsGraph))]
    [ProtoInclude(800, typeof(BD_PannelGraph))]
    [ProtoInclude(810, typeof(BD_PieGraph))]
    [ProtoInclude(820, typeof(BD_SingleWireDrawing))]
    [ProtoInclude(830, typeof(BD_TimeBaseGraph))]
    [ProtoInclude(840, typeof(BD_SpectrumGraph))]
    [ProtoInclude(850, typeof(BD_ShaftCenterLine))]
    [ProtoInclude(860, typeof(BD_Animation))]
    [ProtoInclude(870, typeof(BD_RotateAnimation))]
    public class EditorCommStruct : HwCommStruct
    {
        // XmlIgnore keeps XmlSerializer from writing Mode, and the field has no ProtoMember, so
        // protobuf-net does not write it under the ProtoContract defaults either. After such a
        // round trip, Mode holds the value from this initializer, which is Editing_WPFMode, on
        // every new instance.
        [XmlIgnore]
        public EditorCommMode Mode = EditorCommMode.Editing_WPFMode;

        // The public parameterless constructor is what XmlSerializer needs to create instances,
        // and protobuf-net also calls it by default when rebuilding objects. Removing it would
        // break XML deserialization of this type.
        public EditorCommStruct()
        {
        }
    }

    public class SystemSystemDefine
    {



    }
    /// <summary>
    /// Stores the inputs of a straight-line equation: a point, a slope and coordinate values, plus
    /// up to five extra points. It holds values only. No method here solves for Y or Z, so anything
    /// set stays as given until a caller changes it.
    /// </summary>
    public class Equation
    {
        // (x1 ,y1)
        // (x2 ,y2) 일때
        // x = (x2-x1)
        // y = (y2-y1)
        // z 는 값을 구할 때쓴다.
        // z = slop x +x1
        // z = slop x +y1
        // 를 구해서 z 에 넣어줌
        // 결국 z에는 (x2-x1) * slop + x1 = x 좌표를 넣어준다.
        // slop = y/x = (y2-y1) / (x2 -x1) 이다.
        //
        // 선의 방정식은 Y = AX + B 의 방정식을 가지고 있으나 약속하에 그 변수의 의미를
        // X, Y를 가지고 있으나 X, Z를 가지고 있으면 X는 실제 좌표에 대응되는 X가 아니고 ,Z 가 X 좌표가 되고 Y는 실제 Y좌표가 된다.
        // Z가 100이 있으면 Z는 X좌표이지만 그 값이 100이다.


        #region 변수
        private double x = 0;
        private double y = 0;
        private double z = 0;
        private double slope = 0.0; //기울기
        private POINT pt;
        /// <summary>
        /// P1 through P5 are set only through their properties. Neither constructor assigns them,
        /// so they keep the default value of POINT until a caller sets them.
        /// </summary>
        private POINT p1;
        private POINT p2;
        private POINT p3;
        private POINT p4;
        private POINT p5;
        #endregion

        /// <summary>
        /// Only the one-point constructor fills this text. An Equation built with the parameterless
        /// constructor keeps string.Empty.
        /// </summary>
        public string Explaination = string.Empty;

        public int Mode = 0; //0 = None, 1= 1개의 좌표와 기울기를 알 때, 2=2개의 좌표를 알때 3 =3 점을 알때  4= 4점을 알 때 5= 5 점을 알 때 


        /// <summary>
        /// 방정식 선언시
        /// </summary>
        public Equation()
        {
            // After this constructor, Mode is 0, Explaination is empty, and X, Y, Z and Slope are
            // all 0.
            Mode = 0;
        }
        /// <summary>
        /// 1개의 좌표와 기울기를 알 때
        /// </summary>
        /// <param name="m_pt"></param>
        /// <param name="Gradient"></param>
        /// <param name="m_x"></param>

        public Equation(POINT m_pt, double Gradient, double m_x)
        {
            // The fields are set through the properties. Only PT, Slope and X receive values, and
            // Y and Z stay 0. For example, new Equation(pt, 2.0, 5.0) gives Mode 1, Slope 2.0 and
            // X 5.0, with Y still 0, because nothing here evaluates the line.
            Mode = 1;
            Explaination = "1개의 좌표와 기울기를 알 때, 직선 방정식";

            PT = m_pt;
            Slope = Gradient;
            X = m_x;
        }
        #region Property
        /// <summary>
        /// These properties pass values straight through to the backing fields with no checks. Any
        /// double, including NaN or infinity, is stored as is.
        /// </summary>
        public double X { get { return x; } set { x = value; } }
        public double Y { get { return y; } set { y = value; } }
        public double Z { get { return z; } set { z = value; } }
        public double Slope { get { return slope; } set { slope = value; } }
        public POINT PT { get { return pt; } set { pt = value; } }
        public POINT P1 { get { return p1; } set { p1 = value; } }
        public POINT P2 { get { return p2; } set { p2 = value; } }
        public POINT P3 { get { return p3; } set { p3 = value; } }
        public POINT P4 { get { return p4; } set { p4 = value; } }
        public POINT P5 { get { return p5; } set { p5 = value; } }
        #endregion
    }

    /// <summary>
    /// POINT 구조체 정의
    /// </summary>
    public class POINT_Simple
    {
        #region 변수
        /// <summary>
        /// Both coordinates start at 0. The properties below read and write these fields directly
        /// with no validation.
        /// </summary>
        private double x = 0;
        private double y = 0;
        #endregion

        #region PROPERTY
        public double X { get { return x; } set { x = value; } }
        public double Y { get { return y; } set { y = value; } }
        #endregion
    }


}
