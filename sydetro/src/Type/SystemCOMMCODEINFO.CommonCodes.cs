/*
 * Converts enum values from many settings into readable text. Each GetCommCodeName overload
 * switches on one enum type and returns a label. The label is either the result of
 * iasm.Module.GetAppResource, called with a Korean key string, or a fixed English literal. The
 * GetCommCodeDesc overloads return description strings per value, and GetCommCodeDescFromObject
 * picks the matching GetCommCodeDesc overload from a boxed value's runtime type. Every method is
 * static and keeps no state of its own. When an enum value matches no case, the method returns the
 * empty string it started with.
 */
using System;

namespace sydetro.Type
{
    public static partial class SystemCOMMCODEINFO
    {
        /// <summary>
        /// Gives a label for each table naming scheme. Each case passes a Korean key as the second
        /// argument of GetAppResource, with the other four arguments empty, and returns whatever
        /// that lookup yields. There is no default branch, so a value outside the six cases, for
        /// example (TableNameType)99 cast from an int, returns the empty string.
        /// </summary>
        public static string GetCommCodeName(TableNameType code)
        {
            // The empty string is the fallback result. It is what any value without a case, or an
            // out-of-range cast integer, gets back.
            string ret = "";
            var language = iasm.Language;

            switch (code)
            {
                case TableNameType.NotDefined:
                    {
                        // Only the second argument differs from case to case. Changing which text
                        // a value shows means changing this key, not the surrounding call shape.
                        ret = iasm.Module.GetAppResource("", "정의 안됨", "", "", "");
                        break;
                    }
                case TableNameType.OnlyName:
                    {
                        ret = iasm.Module.GetAppResource("", "이름만사용", "", "", "");
                        break;
                    }
                case TableNameType.YearMonth:
                    {
                        ret = iasm.Module.GetAppResource("", "이름_년_월", "", "", "");
                        break;
                    }
                case TableNameType.Year:
                    {
                        ret = iasm.Module.GetAppResource("", "이름_년", "", "", "");
                        break;
                    }

                // Template and Script use the same lookup pattern as the earlier cases, each with
                // its own Korean key.
                case TableNameType.Template:
                    {
                        ret = iasm.Module.GetAppResource("", "탬플릿문자열", "", "", "");
                        break;
                    }
                case TableNameType.Script:
                    {
                        ret = iasm.Module.GetAppResource("", "스크립트방식", "", "", "");
                        break;
                    }
            }
            return ret;
        }

        #region "차트 공통"
        /// <summary>
        /// The two 3D chart kinds get fixed English names and never go through GetAppResource, so
        /// the text is the same whatever the resource lookup would return. For example,
        /// BD_Chart3DTypes.Waterfall returns "Waterfall", while a value with no case returns the
        /// empty string.
        /// </summary>
        public static string GetCommCodeName(BD_Chart3DTypes code)
        {
            string ret = "";
            var language = iasm.Language;

            switch (code)
            {

                case BD_Chart3DTypes.Cascade:
                    {
                        ret = "Cascade";
                        break;
                    }
                case BD_Chart3DTypes.Waterfall:
                    {
                        ret = "Waterfall";
                        break;
                    }
            }
            return ret;
        }
        #endregion
        #region "통신공통"
        /// <summary>
        /// Mixes both label sources. NoTransfer, FTP and FileSave are looked up through
        /// GetAppResource with Korean keys. The four socket modes return English literals directly.
        /// For example, TransferType.UDP_Client returns "UDP Client" with no lookup at all, and any
        /// unlisted value returns the empty string.
        /// </summary>
        public static string GetCommCodeName(TransferType code)
        {
            string ret = "";
            var language = iasm.Language;

            switch (code)
            {
                case TransferType.NoTransfer:
                    {
                        ret = iasm.Module.GetAppResource("", "미전송", "", "", "");
                        break;
                    }
                case TransferType.TCP_Server:
                    {
                        // From here through UDP_Client, the labels are hard-coded. Editing the
                        // wording of a socket mode therefore means editing these literals rather
                        // than a resource entry.
                        ret = "Tcp/IP Socket Server";
                        break;
                    }
                case TransferType.UDP_Server:
                    {
                        // UDP_Server returns "UDP Socket", not a server-specific wording. This is
                        // the text callers receive for that mode.
                        ret = "UDP Socket";
                        break;
                    }
                case TransferType.TCP_Client:
                    {
                        ret = "TCP Client";
                        break;
                    }
                case TransferType.UDP_Client:
                    {
                        ret = "UDP Client";
                        break;
                    }
                case TransferType.FTP:
                    {
                        // FTP and FileSave go back to resource lookups. Only these two and
                        // NoTransfer in this method depend on what GetAppResource returns.
                        ret = iasm.Module.GetAppResource("", "파일전송", "", "", "");
                        break;
                    }
                case TransferType.FileSave:
                    {
                        ret = iasm.Module.GetAppResource("", "폴더저장", "", "", "");
                        break;
                    }
            }

            return ret;
        }
        #endregion
        #region "데이터 공통"
        /// <summary>
        /// Labels the two key data kinds, Recent and History. Each label comes from GetAppResource
        /// with its own Korean key, and any other value yields the empty string.
        /// </summary>
        public static string GetCommCodeName(BD_KeyDataTypes code)
        {
            string ret = "";
            var language = iasm.Language;

            switch (code)
            {
                case BD_KeyDataTypes.Recent:
                    {
                        ret = iasm.Module.GetAppResource("", "실시간데이터", "", "", "");
                        break;
                    }
                case BD_KeyDataTypes.History:
                    {
                        ret = iasm.Module.GetAppResource("", "조회데이터", "", "", "");
                        break;
                    }
            }
            return ret;
        }

        /// <summary>
        /// Labels the read and write directions through GetAppResource with one Korean key each. A
        /// value that is neither Read nor Write returns the empty string.
        /// </summary>
        public static string GetCommCodeName(ReadWriteType code)
        {
            string ret = "";
            var language = iasm.Language;

            switch (code)
            {
                case ReadWriteType.Read:
                    {
                        ret = iasm.Module.GetAppResource("", "읽어오기", "", "", "");
                        break;
                    }
                case ReadWriteType.Write:
                    {
                        ret = iasm.Module.GetAppResource("", "쓰기", "", "", "");
                        break;
                    }
            }
            return ret;
        }

        /// <summary>
        /// Labels whether a data table holds a single point or a group. Each case uses one
        /// GetAppResource key, with the empty string as the result for anything else.
        /// </summary>
        public static string GetCommCodeName(DataTableType code)
        {
            string ret = "";
            var language = iasm.Language;

            switch (code)
            {
                case DataTableType.OnePointData:
                    {
                        ret = iasm.Module.GetAppResource("", "한개포인트정보", "", "", "");
                        break;
                    }
                case DataTableType.GroupData:
                    {
                        ret = iasm.Module.GetAppResource("", "그룹데이터", "", "", "");
                        break;
                    }
            }
            return ret;
        }


        /// <summary>
        /// Labels the four timestamp sources a data record can be dated by: generated, server,
        /// received and Hadoop time. Each label comes from GetAppResource with a separate Korean
        /// key, so all four can be told apart in the returned text. An unlisted value returns the
        /// empty string.
        /// </summary>
        public static string GetCommCodeName(DataDateType code)
        {
            string ret = "";
            var language = iasm.Language;

            switch (code)
            {
                case DataDateType.GeneratedTime:
                    {
                        ret = iasm.Module.GetAppResource("", "생성일자", "", "", "");
                        break;
                    }
                case DataDateType.ServerTime:
                    {
                        ret = iasm.Module.GetAppResource("", "서버시간", "", "", "");
                        break;
                    }
                case DataDateType.ReceivedTime:
                    {
                        ret = iasm.Module.GetAppResource("", "수신시간", "", "", "");
                        break;
                    }
                case DataDateType.HadoopTime:
                    {
                        // The HadoopTime key contains a space inside the Korean text. The key
                        // string is passed exactly as written.
                        ret = iasm.Module.GetAppResource("", "하둡 시간", "", "", "");
                        break;
                    }
            }
            return ret;
        }
        #endregion
        #region "시뮬레이션공통"
        /// <summary>
        /// Labels the five simulation states through GetAppResource. For example,
        /// SimulationStatus.Pause returns whatever the lookup gives for its pause key. A value
        /// outside the five cases returns the empty string.
        /// </summary>
        public static string GetCommCodeName(SimulationStatus code)
        {
            string ret = "";
            var language = iasm.Language;

            switch (code)
            {
                case SimulationStatus.NotStarted:
                    {
                        ret = iasm.Module.GetAppResource("", "시작전", "", "", "");
                        break;
                    }
                case SimulationStatus.Running:
                    {
                        // Running and RunningSpeed use different keys, with different
                        // parenthesised suffixes in the Korean text. This keeps the two running
                        // states distinct in the returned label.
                        ret = iasm.Module.GetAppResource("", "진행중(동일시간)", "", "", "");
                        break;
                    }
                case SimulationStatus.RunningSpeed:
                    {
                        ret = iasm.Module.GetAppResource("", "진행중(배속)", "", "", "");
                        break;
                    }
                case SimulationStatus.Pause:
                    {
                        ret = iasm.Module.GetAppResource("", "일시정지", "", "", "");
                        break;
                    }
                case SimulationStatus.Completed:
                    {
                        ret = iasm.Module.GetAppResource("", "완료", "", "", "");
                        break;
                    }
            }
            return ret;
        }
        #endregion
        #region "송수신공통"
        public static string GetCommCodeName(ReadWriteCommType code)
        {
            string ret = "";
            var language = iasm.Language;

            switch (code)
            {


            }
            return ret;
        }
        #endregion
        #region "압축공통"
        /// <summary>
        /// Labels the three compression choices: none, by count and by seconds. Each comes from
        /// GetAppResource with its own key, and any other value returns the empty string.
        /// </summary>
        public static string GetCommCodeName(DataCompressor code)
        {
            string ret = "";
            var language = iasm.Language;

            switch (code)
            {
                case DataCompressor.NoCompress:
                    {
                        ret = iasm.Module.GetAppResource("", "압축없음", "", "", "");
                        break;
                    }
                case DataCompressor.CompressCount:
                    {
                        // The count-based and second-based modes differ only in the parenthesised
                        // part of the key. Keep both keys distinct so the two modes do not resolve
                        // to the same label.
                        ret = iasm.Module.GetAppResource("", "압축(개수)", "", "", "");
                        break;
                    }
                case DataCompressor.CompressSec:
                    {
                        ret = iasm.Module.GetAppResource("", "압축(초)", "", "", "");
                        break;
                    }
            }
            return ret;
        }
        #endregion

        #region "알람공통"
        /// <summary>
        /// Labels the ten comparison operators, which the region name groups under alarms. Each
        /// case passes its own Korean key to GetAppResource. Most keys embed the operator symbol in
        /// parentheses as part of the key text, so that symbol is part of what the lookup receives.
        /// An unlisted value returns the empty string.
        /// </summary>
        public static string GetCommCodeName(CalculateOperation code)
        {
            string ret = "";
            var language = iasm.Language;

            switch (code)
            {
                case CalculateOperation.Equal:
                    {
                        ret = iasm.Module.GetAppResource("", "같다", "", "", "");
                        break;
                    }
                case CalculateOperation.NotQueal:
                    {
                        ret = iasm.Module.GetAppResource("", "같지않다(!=)", "", "", "");
                        break;
                    }
                case CalculateOperation.LessThen:
                    {
                        ret = iasm.Module.GetAppResource("", "작다(<)", "", "", "");
                        break;
                    }
                case CalculateOperation.LessThenEqual:
                    {
                        ret = iasm.Module.GetAppResource("", "작거나같다(<=)", "", "", "");
                        break;
                    }
                case CalculateOperation.GreaterThan:
                    {
                        ret = iasm.Module.GetAppResource("", "크다(>)", "", "", "");
                        break;
                    }
                case CalculateOperation.GreaterThanEqual:
                    {
                        ret = iasm.Module.GetAppResource("", "크거나같다(=>)", "", "", "");
                        break;
                    }
                // Between, NotBetween, AnyOf and NotAnyOf are labelled by words with no symbol in
                // their keys. Unlike the single-value comparisons above, they describe range and
                // set tests.
                case CalculateOperation.Between:
                    {
                        ret = iasm.Module.GetAppResource("", "값의사이", "", "", "");
                        break;
                    }
                case CalculateOperation.NotBetween:
                    {
                        ret = iasm.Module.GetAppResource("", "값의사이아님", "", "", "");
                        break;
                    }
                case CalculateOperation.AnyOf:
                    {
                        ret = iasm.Module.GetAppResource("", "항목중하나", "", "", "");
                        break;
                    }
                case CalculateOperation.NotAnyOf:
                    {
                        ret = iasm.Module.GetAppResource("", "항목중하나가아님", "", "", "");
                        break;
                    }
            }
            return ret;
        }
        #endregion

        #region "설명문"


        /// <summary>
        /// Returns a description for an enum value known only as object. This is needed when the
        /// static type is object or System.Enum, because C# picks a typed GetCommCodeDesc overload
        /// at compile time and cannot choose one from a runtime type. It always calls
        /// GetCommCodeDesc and never GetCommCodeName. For example, a boxed TransferType.FTP returns
        /// the description overload's result, not the label from the GetCommCodeName(TransferType)
        /// method above.
        /// </summary>
        public static string GetCommCodeDescFromObject(object allenum)
        {
            // If the runtime type is not one of the types the chain tests, this empty string is
            // returned unchanged. For example, a boxed int 3 matches no branch and yields "".
            string ret = "";
            // A null argument throws NullReferenceException here, before any comparison. That
            // includes a Nullable enum with no value, because it boxes to null. A Nullable enum
            // that has a value boxes to the underlying enum, so its GetType returns that enum
            // type.
            var type = allenum.GetType();
            // Each test compares types with ==, so only the exact runtime type matches; a derived
            // or wrapper type would not. Once a type matches, the cast is an unboxing of that same
            // type and cannot fail. The first matching branch wins. Because every tested type is
            // distinct, the order only affects how many comparisons run, not the result.
            // ScriptLanguage and BD_ScriptLanguage are separate branches and route to separate
            // overloads.
            if(type==typeof(BD_TabDirect))
                              ret = GetCommCodeDesc((BD_TabDirect)allenum);
            else if(type==typeof(BD_SwitchTypes))
                               ret = GetCommCodeDesc((BD_SwitchTypes)allenum);
            else if(type==typeof(BD_RefMode))
                                ret = GetCommCodeDesc((BD_RefMode)allenum);
            else if(type==typeof(BD_BoundPos))
                                ret = GetCommCodeDesc((BD_BoundPos)allenum);
            else if(type==typeof(BD_AniRotateDiect))
                                ret = GetCommCodeDesc((BD_AniRotateDiect)allenum);
            else if(type==typeof(WatchRun))
                                ret = GetCommCodeDesc((WatchRun)allenum);
            else if(type==typeof(ScriptLanguage))
                                ret = GetCommCodeDesc((ScriptLanguage)allenum);
            else if(type==typeof(BD_ScreenOptions))
                                ret = GetCommCodeDesc((BD_ScreenOptions)allenum);
            else if(type==typeof(KeySetType))
                                ret = GetCommCodeDesc((KeySetType)allenum);
            else if(type==typeof(BD_FillMode))
                                ret = GetCommCodeDesc((BD_FillMode)allenum);
            else if(type==typeof(BD_HatchType))
                                ret = GetCommCodeDesc((BD_HatchType)allenum);
            else if(type==typeof(BD_ImageLayoutMode))
                                ret = GetCommCodeDesc((BD_ImageLayoutMode)allenum);
            else if(type==typeof(BD_LineDashTypes))
                                ret = GetCommCodeDesc((BD_LineDashTypes)allenum);
            else if(type==typeof(BD_ScreenTypes))
                                ret = GetCommCodeDesc((BD_ScreenTypes)allenum);
            else if(type==typeof(BD_PointStyleFlag))
                                ret = GetCommCodeDesc((BD_PointStyleFlag)allenum);
            else if(type==typeof(BD_SystemLogType))
                                ret = GetCommCodeDesc((BD_SystemLogType)allenum);
            else if(type==typeof(BD_CharDataType))
                                ret = GetCommCodeDesc((BD_CharDataType)allenum);
            else if(type==typeof(BD_VAlign))
                                ret = GetCommCodeDesc((BD_VAlign)allenum);
            else if(type==typeof(BD_HAlign))
                                ret = GetCommCodeDesc((BD_HAlign)allenum);
            else if(type==typeof(BD_NumberInputStyle))
                                ret = GetCommCodeDesc((BD_NumberInputStyle)allenum);
            else if(type==typeof(BD_NumberFormatTypes))
                                ret = GetCommCodeDesc((BD_NumberFormatTypes)allenum);
            else if(type==typeof(BD_KeyTypes))
                                ret = GetCommCodeDesc((BD_KeyTypes)allenum);
            else if(type==typeof(BD_AxisScaleTypes))
                                ret = GetCommCodeDesc((BD_AxisScaleTypes)allenum);
            else if(type==typeof(BD_BarDirect))
                                ret = GetCommCodeDesc((BD_BarDirect)allenum);
            else if(type==typeof(BD_BarHori))
                                ret = GetCommCodeDesc((BD_BarHori)allenum);
            else if(type==typeof(BD_BarVerti))
                                ret = GetCommCodeDesc((BD_BarVerti)allenum);
            else if(type==typeof(BD_DisplayDateType))
                                ret = GetCommCodeDesc((BD_DisplayDateType)allenum);
            else if(type==typeof(BD_DisplayTimeType))
                                ret = GetCommCodeDesc((BD_DisplayTimeType)allenum);
            else if(type==typeof(BD_DisplayDateTimeType))
                                ret = GetCommCodeDesc((BD_DisplayDateTimeType)allenum);
            else if(type==typeof(BD_DateTimeValueTypes))
                                ret = GetCommCodeDesc((BD_DateTimeValueTypes)allenum);
            else if(type==typeof(BD_NiddleShape))
                                ret = GetCommCodeDesc((BD_NiddleShape)allenum);
            else if(type==typeof(BD_PiePannelShape))
                                ret = GetCommCodeDesc((BD_PiePannelShape)allenum);
            else if(type==typeof(BD_PiePannelShapeLoaction))
                                ret = GetCommCodeDesc((BD_PiePannelShapeLoaction)allenum);
            else if(type==typeof(BD_GraphStartLocation))
                                ret = GetCommCodeDesc((BD_GraphStartLocation)allenum);
            else if(type==typeof(BD_ChartsDataTypes))
                                ret = GetCommCodeDesc((BD_ChartsDataTypes)allenum);
            else if(type==typeof(BD_WaveFFTDataType))
                                ret = GetCommCodeDesc((BD_WaveFFTDataType)allenum);
            else if(type==typeof(BD_FFTWindowType))
                                ret = GetCommCodeDesc((BD_FFTWindowType)allenum);
            else if(type==typeof(BD_FFTXType))
                                ret = GetCommCodeDesc((BD_FFTXType)allenum);
            else if(type==typeof(BD_PGMType))
                                ret = GetCommCodeDesc((BD_PGMType)allenum);
            else if(type==typeof(BD_PointMoveTypes))
                                ret = GetCommCodeDesc((BD_PointMoveTypes)allenum);
            else if(type==typeof(BD_CursorMoveTypes))
                                ret = GetCommCodeDesc((BD_CursorMoveTypes)allenum);
            else if(type==typeof(BD_ScriptTypes))
                                ret = GetCommCodeDesc((BD_ScriptTypes)allenum);
            else if(type==typeof(BD_ScriptLanguage))
                                ret = GetCommCodeDesc((BD_ScriptLanguage)allenum);
            else if(type==typeof(WatchUse))
                                ret = GetCommCodeDesc((WatchUse)allenum);
            else if(type==typeof(WatchEnter))
                                ret = GetCommCodeDesc((WatchEnter)allenum);
            else if(type==typeof(WatchValueCheck))
                                ret = GetCommCodeDesc((WatchValueCheck)allenum);
            else if(type==typeof(AlarmSettingType))
                                ret = GetCommCodeDesc((AlarmSettingType)allenum);
            else if(type==typeof(PointDataType))
                                ret = GetCommCodeDesc((PointDataType)allenum);
            else if(type==typeof(MinMaxType))
                                ret = GetCommCodeDesc((MinMaxType)allenum);
            else if(type==typeof(DeadBandType))
                                ret = GetCommCodeDesc((DeadBandType)allenum);
            else if(type==typeof(ScriptTargetType))
                                ret = GetCommCodeDesc((ScriptTargetType)allenum);
            else if(type==typeof(DeadBandApplyType))
                                ret = GetCommCodeDesc((DeadBandApplyType)allenum);
            else if(type==typeof(ConditionOperation))
                                ret = GetCommCodeDesc((ConditionOperation)allenum);
            else if(type==typeof(TableNameType))
                                ret = GetCommCodeDesc((TableNameType)allenum);
            else if(type==typeof(BD_Chart3DTypes))
                                ret = GetCommCodeDesc((BD_Chart3DTypes)allenum);
            else if(type==typeof(TransferType))
                                ret = GetCommCodeDesc((TransferType)allenum);
            else if(type==typeof(BD_KeyDataTypes))
                                ret = GetCommCodeDesc((BD_KeyDataTypes)allenum);
            else if(type==typeof(ReadWriteType))
                                ret = GetCommCodeDesc((ReadWriteType)allenum);
            else if(type==typeof(DataTableType))
                                ret = GetCommCodeDesc((DataTableType)allenum);
            else if(type==typeof(DataDateType))
                                ret = GetCommCodeDesc((DataDateType)allenum);
            else if(type==typeof(SimulationStatus))
                                ret = GetCommCodeDesc((SimulationStatus)allenum);
            else if(type==typeof(ReadWriteCommType))
                                ret = GetCommCodeDesc((ReadWriteCommType)allenum);
            else if(type==typeof(DataCompressor))
                                ret = GetCommCodeDesc((DataCompressor)allenum);
            else if(type==typeof(CalculateOperation))
                                ret = GetCommCodeDesc((CalculateOperation)allenum);
        
            // Holds the result of the one branch that matched, or the initial empty string if none
            // matched.
            return ret;
        }
        public static string GetCommCodeDesc(SystemHwCommCode code)
        {
            string ret = "";
            switch (code)
            {
       
            }
            return ret;
        }
        /// <summary>
        /// Each tab direction sets ret to the empty string, which is also the result for a value
        /// without a case. The method therefore returns "" for every input. Most of the
        /// GetCommCodeDesc overloads below have the same shape; BD_SystemLogType is the exception,
        /// with non-empty text.
        /// </summary>
        public static string GetCommCodeDesc(BD_TabDirect code)
        {
            string ret = "";
            switch (code)
            {
                case BD_TabDirect.Top:
                    ret = "";
                    break;
                case BD_TabDirect.Bottom:
                    ret = "";
                    break;
                case BD_TabDirect.Left:
                    ret = "";
                    break;
                case BD_TabDirect.Right:
                    ret = "";
                    break;
                   
            }
            return ret;
        }
        /// <summary>
        /// All three switch kinds, MultiScreen, ScreenMove and ImageSlider, return the empty
        /// string, as does any value not listed.
        /// </summary>
        public static string GetCommCodeDesc(BD_SwitchTypes code)
        {
            string ret = "";
            switch (code)
            {
                case BD_SwitchTypes.MultiScreen:
                    ret = "";
                    break;
                case BD_SwitchTypes.ScreenMove:
                    ret = "";
                    break;
                case BD_SwitchTypes.ImageSlider:
                    ret = "";
                    break;
                   
            }
            return ret;
        }
        /// <summary>
        /// Auto and Custom both return the empty string, so a caller cannot tell the two modes
        /// apart from this result.
        /// </summary>
        public static string GetCommCodeDesc(BD_RefMode code)
        {
            string ret = "";
            switch (code)
            {
                case BD_RefMode.Auto:
                    ret = "";
                    break;
                case BD_RefMode.Custom:
                    ret = "";
                    break;
                   
            }
            return ret;
        }
        /// <summary>
        /// Bottom and Center each produce the empty string, and so does an unlisted position.
        /// </summary>
        public static string GetCommCodeDesc(BD_BoundPos code)
        {
            string ret = "";
            switch (code)
            {
                case BD_BoundPos.Bottom:
                    ret = "";
                    break;
                case BD_BoundPos.Center:
                    ret = "";
                    break;
                   
            }
            return ret;
        }
        /// <summary>
        /// Both rotation directions return the empty string, the same as an unlisted value.
        /// </summary>
        public static string GetCommCodeDesc(BD_AniRotateDiect code)
        {
            string ret = "";
            switch (code)
            {
                case BD_AniRotateDiect.Clockwise:
                    ret = "";
                    break;
                case BD_AniRotateDiect.CountClockwise:
                    ret = "";
                    break;
                   
            }
            return ret;
        }
        /// <summary>
        /// Lists the nine run modes, from NoRun through AlarmCalculator. Each one sets ret to the
        /// empty string, so GetCommCodeDescFromObject returns "" for any boxed WatchRun.
        /// </summary>
        public static string GetCommCodeDesc(WatchRun code)
        {
            string ret = "";
            switch (code)
            {
                case WatchRun.NoRun:
                    ret = "";
                    break;
                case WatchRun.MathCalculator:
                    ret = "";
                    break;
                case WatchRun.Script:
                    ret = "";
                    break;
                case WatchRun.RunSharpDLL:
                    ret = "";
                    break;
                case WatchRun.ValueDuplicator:
                    ret = "";
                    break;
                case WatchRun.Matlab:
                    ret = "";
                    break;
                case WatchRun.RLanguage:
                    ret = "";
                    break;
                case WatchRun.Python:
                    ret = "";
                    break;
                case WatchRun.AlarmCalculator:
                    ret = "";
                    break;
                   
            }
            return ret;
        }
        /// <summary>
        /// CSharp, Javascript and Lua each return the empty string. This is the overload for
        /// ScriptLanguage, separate from the one for BD_ScriptLanguage.
        /// </summary>
        public static string GetCommCodeDesc(ScriptLanguage code)
        {
            string ret = "";
            switch (code)
            {
                case ScriptLanguage.CSharp:
                    ret = "";
                    break;
                case ScriptLanguage.Javascript:
                    ret = "";
                    break;
                case ScriptLanguage.Lua:
                    ret = "";
                    break;
                   
            }
            return ret;
        }
        /// <summary>
        /// None and MultiPage both return the empty string.
        /// </summary>
        public static string GetCommCodeDesc(BD_ScreenOptions code)
        {
            string ret = "";
            switch (code)
            {
                case BD_ScreenOptions.None:
                    ret = "";
                    break;
                case BD_ScreenOptions.MultiPage:
                    ret = "";
                    break;
                   
            }
            return ret;
        }
        /// <summary>
        /// The four key set modes, ALLKey, SetNo, Paging and KeyList, each return the empty string.
        /// </summary>
        public static string GetCommCodeDesc(KeySetType code)
        {
            string ret = "";
            switch (code)
            {
                case KeySetType.ALLKey:
                    ret = "";
                    break;
                case KeySetType.SetNo:
                    ret = "";
                    break;
                case KeySetType.Paging:
                    ret = "";
                    break;
                case KeySetType.KeyList:
                    ret = "";
                    break;
                   
            }
            return ret;
        }
        /// <summary>
        /// The five fill modes, from None through Image, all return the empty string. Any value
        /// outside them does the same.
        /// </summary>
        public static string GetCommCodeDesc(BD_FillMode code)
        {
            string ret = "";
            switch (code)
            {
                case BD_FillMode.None:
                    ret = "";
                    break;
                case BD_FillMode.FillColor:
                    ret = "";
                    break;
                case BD_FillMode.Grident:
                    ret = "";
                    break;
                case BD_FillMode.Pattern:
                    ret = "";
                    break;
                case BD_FillMode.Image:
                    ret = "";
                    break;
                   
            }
            return ret;
        }
        /// <summary>
        /// Lists every hatch pattern case, from the line and grid patterns through the percent
        /// fills to the decorative shapes. Each case returns the empty string. An unlisted or cast
        /// integer value also returns "" because ret starts empty.
        /// </summary>
        public static string GetCommCodeDesc(BD_HatchType code)
        {
            string ret = "";
            switch (code)
            {
                case BD_HatchType.HORIZONTAL:
                    ret = "";
                    break;
                case BD_HatchType.VERTICAL:
                    ret = "";
                    break;
                case BD_HatchType.FORWARDDIAGONAL:
                    ret = "";
                    break;
                case BD_HatchType.BACKWARDDIAGONAL:
                    ret = "";
                    break;
                case BD_HatchType.LARGEGRID:
                    ret = "";
                    break;
                case BD_HatchType.DIAGONALCROSS:
                    ret = "";
                    break;
                // The PERCENT cases are separate enum members, one per density step. Each is
                // handled the same way as the named patterns.
                case BD_HatchType.PERCENT05:
                    ret = "";
                    break;
                case BD_HatchType.PERCENT10:
                    ret = "";
                    break;
                case BD_HatchType.PERCENT20:
                    ret = "";
                    break;
                case BD_HatchType.PERCENT25:
                    ret = "";
                    break;
                case BD_HatchType.PERCENT30:
                    ret = "";
                    break;
                case BD_HatchType.PERCENT40:
                    ret = "";
                    break;
                case BD_HatchType.PERCENT50:
                    ret = "";
                    break;
                case BD_HatchType.PERCENT60:
                    ret = "";
                    break;
                case BD_HatchType.PERCENT70:
                    ret = "";
                    break;
                case BD_HatchType.PERCENT75:
                    ret = "";
                    break;
                case BD_HatchType.PERCENT80:
                    ret = "";
                    break;
                case BD_HatchType.PERCENT90:
                    ret = "";
                    break;
                case BD_HatchType.LIGHTDOWNWARDDIAGONAL:
                    ret = "";
                    break;
                case BD_HatchType.LIGHTUPWARDDIAGONAL:
                    ret = "";
                    break;
                case BD_HatchType.DARKDOWNWARDDIAGONAL:
                    ret = "";
                    break;
                case BD_HatchType.DARKUPWARDDIAGONAL:
                    ret = "";
                    break;
                case BD_HatchType.WIDEDOWNWARDDIAGONAL:
                    ret = "";
                    break;
                case BD_HatchType.WIDEUPWARDDIAGONAL:
                    ret = "";
                    break;
                case BD_HatchType.LIGHTVERTICAL:
                    ret = "";
                    break;
                case BD_HatchType.LIGHTHORIZONTAL:
                    ret = "";
                    break;
                case BD_HatchType.NARROWVERTICAL:
                    ret = "";
                    break;
                case BD_HatchType.NARROWHORIZONTAL:
                    ret = "";
                    break;
                case BD_HatchType.DARKVERTICAL:
                    ret = "";
                    break;
                case BD_HatchType.DARKHORIZONTAL:
                    ret = "";
                    break;
                case BD_HatchType.DASHEDDOWNWARDDIAGONAL:
                    ret = "";
                    break;
                case BD_HatchType.DASHEDUPWARDDIAGONAL:
                    ret = "";
                    break;
                case BD_HatchType.DASHEDHORIZONTAL:
                    ret = "";
                    break;
                case BD_HatchType.DASHEDVERTICAL:
                    ret = "";
                    break;
                case BD_HatchType.SMALLCONFETTI:
                    ret = "";
                    break;
                case BD_HatchType.LARGECONFETTI:
                    ret = "";
                    break;
                case BD_HatchType.ZIGZAG:
                    ret = "";
                    break;
                case BD_HatchType.WAVE:
                    ret = "";
                    break;
                case BD_HatchType.DIAGONALBRICK:
                    ret = "";
                    break;
                case BD_HatchType.HORIZONTALBRICK:
                    ret = "";
                    break;
                case BD_HatchType.WEAVE:
                    ret = "";
                    break;
                case BD_HatchType.PLAID:
                    ret = "";
                    break;
                case BD_HatchType.DIVOT:
                    ret = "";
                    break;
                case BD_HatchType.DOTTEDGRID:
                    ret = "";
                    break;
                case BD_HatchType.DOTTEDDIAMOND:
                    ret = "";
                    break;
                case BD_HatchType.SHINGLE:
                    ret = "";
                    break;
                case BD_HatchType.TRELLIS:
                    ret = "";
                    break;
                case BD_HatchType.SPHERE:
                    ret = "";
                    break;
                case BD_HatchType.SMALLGRID:
                    ret = "";
                    break;
                case BD_HatchType.SMALLCHECKERBOARD:
                    ret = "";
                    break;
                case BD_HatchType.LARGECHECKERBOARD:
                    ret = "";
                    break;
                case BD_HatchType.OUTLINEDDIAMOND:
                    ret = "";
                    break;
                case BD_HatchType.SOLIDDIAMOND:
                    ret = "";
                    break;
                   
            }
            return ret;
        }
        /// <summary>
        /// Fill and Uniform both return the empty string.
        /// </summary>
        public static string GetCommCodeDesc(BD_ImageLayoutMode code)
        {
            string ret = "";
            switch (code)
            {
                case BD_ImageLayoutMode.Fill:
                    ret = "";
                    break;
                case BD_ImageLayoutMode.Uniform:
                    ret = "";
                    break;
                   
            }
            return ret;
        }
        /// <summary>
        /// The eight dash styles, from Solid to LongPDD, each return the empty string. The odd
        /// member names are used as the enum declares them.
        /// </summary>
        public static string GetCommCodeDesc(BD_LineDashTypes code)
        {
            string ret = "";
            switch (code)
            {
                case BD_LineDashTypes.Solid:
                    ret = "";
                    break;
                case BD_LineDashTypes.CDot:
                    ret = "";
                    break;
                case BD_LineDashTypes.RDot:
                    ret = "";
                    break;
                case BD_LineDashTypes.PL:
                    ret = "";
                    break;
                case BD_LineDashTypes.PLDot:
                    ret = "";
                    break;
                case BD_LineDashTypes.LongP:
                    ret = "";
                    break;
                case BD_LineDashTypes.LongPD:
                    ret = "";
                    break;
                case BD_LineDashTypes.LongPDD:
                    ret = "";
                    break;
                   
            }
            return ret;
        }
        /// <summary>
        /// Unknown, BaseScreen and WindowScreen all return the empty string, so Unknown gives the
        /// same result as the other two.
        /// </summary>
        public static string GetCommCodeDesc(BD_ScreenTypes code)
        {
            string ret = "";
            switch (code)
            {
                case BD_ScreenTypes.Unknown:
                    ret = "";
                    break;
                case BD_ScreenTypes.BaseScreen:
                    ret = "";
                    break;
                case BD_ScreenTypes.WindowScreen:
                    ret = "";
                    break;
                   
            }
            return ret;
        }
        /// <summary>
        /// The six point end styles, None, the three arrows, Rectangle and FillCircle, each return
        /// the empty string.
        /// </summary>
        public static string GetCommCodeDesc(BD_PointStyleFlag code)
        {
            string ret = "";
            switch (code)
            {
                case BD_PointStyleFlag.None:
                    ret = "";
                    break;
                case BD_PointStyleFlag.FillArrow:
                    ret = "";
                    break;
                case BD_PointStyleFlag.SharpArrow:
                    ret = "";
                    break;
                case BD_PointStyleFlag.OpenArrow:
                    ret = "";
                    break;
                case BD_PointStyleFlag.Rectangle:
                    ret = "";
                    break;
                case BD_PointStyleFlag.FillCircle:
                    ret = "";
                    break;
                   
            }
            return ret;
        }
        /// <summary>
        /// The only description overload in this file that returns non-empty text. Each of the five
        /// log kinds maps to a fixed Korean sentence that is returned as written. These sentences
        /// do not go through GetAppResource, so they do not depend on that lookup. For example,
        /// BD_SystemLogType.AlarmLog returns its alarm-change sentence, while a value outside the
        /// five returns the empty string.
        /// </summary>
        public static string GetCommCodeDesc(BD_SystemLogType code)
        {
            string ret = "";
            switch (code)
            {
                case BD_SystemLogType.EventLog:
                    // Event, operation, system-flag, alarm and message logs each get a distinct
                    // sentence. Callers that display or store this text receive exactly these
                    // literals.
                    ret = "이벤트 발생형 로그";
                    break;
                case BD_SystemLogType.OperationLog:
                    ret = "동작 Action 또는 동작 변경에 대한 로그";
                    break;
                case BD_SystemLogType.SystemFlagLog:
                    ret = "시스템 상태변경에 대한 로그";
                    break;
                case BD_SystemLogType.AlarmLog:
                    ret = "알람 발생에 대한 변경 로그";
                    break;
                case BD_SystemLogType.MessageLog:
                    // MessageLog describes using a message as a log entry, unlike the other kinds,
                    // which describe an event or a state change.
                    ret = "메세지를 로그로 사용";
                    break;
                   
            }
            return ret;
        }
        /// <summary>
        /// StaticData and ResourseID both return the empty string. The member name is used as the
        /// enum spells it.
        /// </summary>
        public static string GetCommCodeDesc(BD_CharDataType code)
        {
            string ret = "";
            switch (code)
            {
                case BD_CharDataType.StaticData:
                    ret = "";
                    break;
                case BD_CharDataType.ResourseID:
                    ret = "";
                    break;
                   
            }
            return ret;
        }
        /// <summary>
        /// Top, Middle and Bottom each return the empty string, as does an unlisted alignment
        /// value.
        /// </summary>
        public static string GetCommCodeDesc(BD_VAlign code)
        {
            string ret = "";
            switch (code)
            {
                case BD_VAlign.Top:
                    ret = "";
                    break;
                case BD_VAlign.Middle:
                    ret = "";
                    break;
                case BD_VAlign.Bottom:
                    ret = "";
                    break;
                   
            }
            return ret;
        }
        /// <summary>
        /// Left, Center and Right each return the empty string, matching the vertical alignment
        /// overload above.
        /// </summary>
        public static string GetCommCodeDesc(BD_HAlign code)
        {
            string ret = "";
            switch (code)
            {
                case BD_HAlign.Left:
                    ret = "";
                    break;
                case BD_HAlign.Center:
                    ret = "";
                    break;
                case BD_HAlign.Right:
                    ret = "";
                    break;
                   
            }
            return ret;
        }
        /// <summary>
        /// Normal and Segment both return the empty string.
        /// </summary>
        public static string GetCommCodeDesc(BD_NumberInputStyle code)
        {
            string ret = "";
            switch (code)
            {
                case BD_NumberInputStyle.Normal:
                    ret = "";
                    break;
                case BD_NumberInputStyle.Segment:
                    ret = "";
                    break;
                   
            }
            return ret;
        }
        /// <summary>
        /// Normal and Exponential both return the empty string.
        /// </summary>
        public static string GetCommCodeDesc(BD_NumberFormatTypes code)
        {
            string ret = "";
            switch (code)
            {
                case BD_NumberFormatTypes.Normal:
                    ret = "";
                    break;
                case BD_NumberFormatTypes.Exponential:
                    ret = "";
                    break;
                   
            }
            return ret;
        }
        /// <summary>
        /// One and Group both return the empty string, the same result as for a value with no case.
        /// </summary>
        public static string GetCommCodeDesc(BD_KeyTypes code)
        {
            string ret = "";
            switch (code)
            {
                case BD_KeyTypes.One:
                    ret = "";
                    break;
                case BD_KeyTypes.Group:
                    ret = "";
                    break;
                   
            }
            return ret;
        }
        /// <summary>
        /// Auto and Manual both return the empty string.
        /// </summary>
        public static string GetCommCodeDesc(BD_AxisScaleTypes code)
        {
            string ret = "";
            switch (code)
            {
                case BD_AxisScaleTypes.Auto:
                    ret = "";
                    break;
                case BD_AxisScaleTypes.Manual:
                    ret = "";
                    break;
                   
            }
            return ret;
        }
        /// <summary>
        /// Hori and Verti both return the empty string.
        /// </summary>
        public static string GetCommCodeDesc(BD_BarDirect code)
        {
            string ret = "";
            switch (code)
            {
                case BD_BarDirect.Hori:
                    ret = "";
                    break;
                case BD_BarDirect.Verti:
                    ret = "";
                    break;
                   
            }
            return ret;
        }
        /// <summary>
        /// Right and Left both return the empty string.
        /// </summary>
        public static string GetCommCodeDesc(BD_BarHori code)
        {
            string ret = "";
            switch (code)
            {
                case BD_BarHori.Right:
                    ret = "";
                    break;
                case BD_BarHori.Left:
                    ret = "";
                    break;
                   
            }
            return ret;
        }
        /// <summary>
        /// Top and Bottom both return the empty string.
        /// </summary>
        public static string GetCommCodeDesc(BD_BarVerti code)
        {
            string ret = "";
            switch (code)
            {
                case BD_BarVerti.Top:
                    ret = "";
                    break;
                case BD_BarVerti.Bottom:
                    ret = "";
                    break;
                   
            }
            return ret;
        }
        /// <summary>
        /// The five date layouts, YYYYMMDD, YYMMDD, MMDDYYYY, MMDDYY and MMDD, each return the
        /// empty string. The result does not contain a sample of the format the member name
        /// suggests.
        /// </summary>
        public static string GetCommCodeDesc(BD_DisplayDateType code)
        {
            string ret = "";
            switch (code)
            {
                case BD_DisplayDateType.YYYYMMDD:
                    ret = "";
                    break;
                case BD_DisplayDateType.YYMMDD:
                    ret = "";
                    break;
                case BD_DisplayDateType.MMDDYYYY:
                    ret = "";
                    break;
                case BD_DisplayDateType.MMDDYY:
                    ret = "";
                    break;
                case BD_DisplayDateType.MMDD:
                    ret = "";
                    break;
                   
            }
            return ret;
        }
        /// <summary>
        /// HHMM, HHMMSS and HHMMSSFFF each return the empty string.
        /// </summary>
        public static string GetCommCodeDesc(BD_DisplayTimeType code)
        {
            string ret = "";
            switch (code)
            {
                case BD_DisplayTimeType.HHMM:
                    ret = "";
                    break;
                case BD_DisplayTimeType.HHMMSS:
                    ret = "";
                    break;
                case BD_DisplayTimeType.HHMMSSFFF:
                    ret = "";
                    break;
                   
            }
            return ret;
        }
        /// <summary>
        /// DateandTime, Date and Time each return the empty string.
        /// </summary>
        public static string GetCommCodeDesc(BD_DisplayDateTimeType code)
        {
            string ret = "";
            switch (code)
            {
                case BD_DisplayDateTimeType.DateandTime:
                    ret = "";
                    break;
                case BD_DisplayDateTimeType.Date:
                    ret = "";
                    break;
                case BD_DisplayDateTimeType.Time:
                    ret = "";
                    break;
                   
            }
            return ret;
        }
        /// <summary>
        /// Key, Pc and RealTimeMax each return the empty string. This is the last overload that
        /// GetCommCodeDescFromObject can reach with a non-empty case list in this file.
        /// </summary>
        public static string GetCommCodeDesc(BD_DateTimeValueTypes code)
        {
            string ret = "";
            switch (code)
            {
                case BD_DateTimeValueTypes.Key:
                    ret = "";
                    break;
                case BD_DateTimeValueTypes.Pc:
                    ret = "";
                    break;
                case BD_DateTimeValueTypes.RealTimeMax:
                    ret = "";
                    break;
                   
            }
            return ret;
        }
        #endregion
    }
}
