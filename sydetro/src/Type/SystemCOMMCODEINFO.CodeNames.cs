/*
 * Turns enum values into display strings for lists of choices, and gathers each value of an enum
 * into name, value and description entries. GetCommCodeListNameValueDesc walks every value of an
 * enum type, boxes each one back into that enum type, and passes it to GetCommCodeNameFromObject
 * and GetCommCodeDescFromObject. GetCommCodeNameFromObject compares the runtime type against a
 * fixed chain of enum types and casts to the first match, so the compiler picks the typed
 * GetCommCodeName overload. Each overload switches on the value and returns a fixed literal or the
 * result of iasm.Module.GetAppResource, or an empty string when no case matches. Nothing is
 * cached, so every call rebuilds its strings from scratch.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Reflection;
using System.Xml.Serialization;
using System.Windows.Controls;


namespace sydetro.Type
{
    public static partial class SystemCOMMCODEINFO
    {
        /// <summary>
        /// Builds one NameValueDesc for each entry Enum.GetValues returns for enumtp. The name and
        /// description come from the object-based lookups and the value is the member's integer in
        /// decimal text. enumtp must be an enum type, or Enum.GetValues throws ArgumentException.
        /// </summary>
        public static List<NameValueDesc> GetCommCodeListNameValueDesc(System.Type enumtp)
        {
            // Entries are appended in the same order as the loop below, so the returned list keeps
            // the order of Enum.GetValues.
            List<NameValueDesc> retcodelist = new List<NameValueDesc>();
            object allenum = iasm.Convert.GetNewObject(enumtp);

            Enum enumClass = (Enum)allenum;
            // Enum.GetValues sorts members by the unsigned size of their values, not by
            // declaration order. It returns a member once for each name, so two names with the
            // same value give two identical entries in the list.
            Array values = Enum.GetValues(enumtp);
            Array strval = Enum.GetNames(enumtp);

            // values.Length counts every name, aliases included, so an enum with no members gives
            // an empty list and the loop body never runs.
            for (int j = 0; j < values.Length; j++)
            {
                // Unboxing a boxed enum straight to int works only when the enum's underlying type
                // is int. A byte- or long-based enum throws InvalidCastException here. For a
                // member whose value is 3, i becomes 3.
                int i = (int)values.GetValue(j);
                // Enum.ToObject re-boxes the integer as an instance of enumtp, so
                // allenum.GetType() inside GetCommCodeNameFromObject returns enumtp and can match
                // its type chain. An enum type that is not in that chain yields an empty name
                // rather than an error.
                string name = GetCommCodeNameFromObject(Enum.ToObject(enumtp, (int)i));
                // The description is looked up the same way, through a boxed value of the same
                // enum type, so name and description always describe the same member.
                string desc = GetCommCodeDescFromObject(Enum.ToObject(enumtp, (int)i));
                // The arguments go in name, value, description order. With i = 3 and a name lookup
                // that returns "Lua", the entry holds ("Lua", "3", desc).
                NameValueDesc nameValueDesc = new NameValueDesc(name, (i).ToString(), desc);

                retcodelist.Add(nameValueDesc);
            }
            // The list is new on each call, so callers may change it without affecting later
            // calls.
            return retcodelist;
        }

        /// <summary>
        /// Maps a boxed enum value to its display name by checking its exact runtime type. allenum
        /// must not be null, because GetType is called on it straight away and would throw
        /// NullReferenceException.
        /// </summary>
        public static string GetCommCodeNameFromObject(object allenum)
        {
            // Stays empty when the type matches no branch, so an unsupported enum or any non-enum
            // object returns an empty string.
            string retstr = "";
            // A boxed enum reports its own enum type here, and the comparisons below use ==, so
            // only exact type matches count. An int with the same numeric value matches nothing.
            System.Type enumtp = allenum.GetType();

            // The branches are tested in order and the first match wins. The explicit cast in each
            // branch is what makes the compiler bind to the typed GetCommCodeName overload.
            // Passing the object without the cast would not choose any of them. To support a new
            // enum, add both a branch here and an overload.
            if (enumtp == typeof(BD_TabDirect)) retstr = GetCommCodeName((BD_TabDirect)(allenum));
            else if (enumtp == typeof(BD_SwitchTypes)) retstr = GetCommCodeName((BD_SwitchTypes)(allenum));
            else if (enumtp == typeof(BD_RefMode)) retstr = GetCommCodeName((BD_RefMode)(allenum));
            else if (enumtp == typeof(BD_BoundPos)) retstr = GetCommCodeName((BD_BoundPos)(allenum));
            else if (enumtp == typeof(BD_AniRotateDiect)) retstr = GetCommCodeName((BD_AniRotateDiect)(allenum));
            else if (enumtp == typeof(WatchRun)) retstr = GetCommCodeName((WatchRun)(allenum));
            else if (enumtp == typeof(ScriptLanguage)) retstr = GetCommCodeName((ScriptLanguage)(allenum));
            else if (enumtp == typeof(BD_ScreenOptions)) retstr = GetCommCodeName((BD_ScreenOptions)(allenum));
            else if (enumtp == typeof(KeySetType)) retstr = GetCommCodeName((KeySetType)(allenum));
            else if (enumtp == typeof(BD_FillMode)) retstr = GetCommCodeName((BD_FillMode)(allenum));
            else if (enumtp == typeof(BD_HatchType)) retstr = GetCommCodeName((BD_HatchType)(allenum));
            else if (enumtp == typeof(BD_ImageLayoutMode)) retstr = GetCommCodeName((BD_ImageLayoutMode)(allenum));
            else if (enumtp == typeof(BD_LineDashTypes)) retstr = GetCommCodeName((BD_LineDashTypes)(allenum));
            else if (enumtp == typeof(BD_ScreenTypes)) retstr = GetCommCodeName((BD_ScreenTypes)(allenum));
            else if (enumtp == typeof(BD_PointStyleFlag)) retstr = GetCommCodeName((BD_PointStyleFlag)(allenum));
            else if (enumtp == typeof(BD_SystemLogType)) retstr = GetCommCodeName((BD_SystemLogType)(allenum));
            else if (enumtp == typeof(BD_CharDataType)) retstr = GetCommCodeName((BD_CharDataType)(allenum));
            else if (enumtp == typeof(BD_VAlign)) retstr = GetCommCodeName((BD_VAlign)(allenum));
            else if (enumtp == typeof(BD_HAlign)) retstr = GetCommCodeName((BD_HAlign)(allenum));
            else if (enumtp == typeof(BD_NumberInputStyle)) retstr = GetCommCodeName((BD_NumberInputStyle)(allenum));
            else if (enumtp == typeof(BD_NumberFormatTypes)) retstr = GetCommCodeName((BD_NumberFormatTypes)(allenum));
            else if (enumtp == typeof(BD_KeyTypes)) retstr = GetCommCodeName((BD_KeyTypes)(allenum));
            else if (enumtp == typeof(BD_AxisScaleTypes)) retstr = GetCommCodeName((BD_AxisScaleTypes)(allenum));
            else if (enumtp == typeof(BD_BarDirect)) retstr = GetCommCodeName((BD_BarDirect)(allenum));
            else if (enumtp == typeof(BD_BarHori)) retstr = GetCommCodeName((BD_BarHori)(allenum));
            else if (enumtp == typeof(BD_BarVerti)) retstr = GetCommCodeName((BD_BarVerti)(allenum));
            else if (enumtp == typeof(BD_DisplayDateType)) retstr = GetCommCodeName((BD_DisplayDateType)(allenum));
            else if (enumtp == typeof(BD_DisplayTimeType)) retstr = GetCommCodeName((BD_DisplayTimeType)(allenum));
            else if (enumtp == typeof(BD_DisplayDateTimeType)) retstr = GetCommCodeName((BD_DisplayDateTimeType)(allenum));
            else if (enumtp == typeof(BD_DateTimeValueTypes)) retstr = GetCommCodeName((BD_DateTimeValueTypes)(allenum));
            else if (enumtp == typeof(BD_NiddleShape)) retstr = GetCommCodeName((BD_NiddleShape)(allenum));
            else if (enumtp == typeof(BD_PiePannelShape)) retstr = GetCommCodeName((BD_PiePannelShape)(allenum));
            else if (enumtp == typeof(BD_PiePannelShapeLoaction)) retstr = GetCommCodeName((BD_PiePannelShapeLoaction)(allenum));
            else if (enumtp == typeof(BD_GraphStartLocation)) retstr = GetCommCodeName((BD_GraphStartLocation)(allenum));
            else if (enumtp == typeof(BD_ChartsDataTypes)) retstr = GetCommCodeName((BD_ChartsDataTypes)(allenum));
            else if (enumtp == typeof(BD_WaveFFTDataType)) retstr = GetCommCodeName((BD_WaveFFTDataType)(allenum));
            else if (enumtp == typeof(BD_FFTWindowType)) retstr = GetCommCodeName((BD_FFTWindowType)(allenum));
            else if (enumtp == typeof(BD_FFTXType)) retstr = GetCommCodeName((BD_FFTXType)(allenum));
            else if (enumtp == typeof(BD_PGMType)) retstr = GetCommCodeName((BD_PGMType)(allenum));
            else if (enumtp == typeof(BD_PointMoveTypes)) retstr = GetCommCodeName((BD_PointMoveTypes)(allenum));
            else if (enumtp == typeof(BD_CursorMoveTypes)) retstr = GetCommCodeName((BD_CursorMoveTypes)(allenum));
            else if (enumtp == typeof(BD_ScriptTypes)) retstr = GetCommCodeName((BD_ScriptTypes)(allenum));
            else if (enumtp == typeof(BD_ScriptLanguage)) retstr = GetCommCodeName((BD_ScriptLanguage)(allenum));
            else if (enumtp == typeof(WatchUse)) retstr = GetCommCodeName((WatchUse)(allenum));
            else if (enumtp == typeof(WatchEnter)) retstr = GetCommCodeName((WatchEnter)(allenum));
            else if (enumtp == typeof(WatchValueCheck)) retstr = GetCommCodeName((WatchValueCheck)(allenum));
            else if (enumtp == typeof(AlarmSettingType)) retstr = GetCommCodeName((AlarmSettingType)(allenum));
            else if (enumtp == typeof(PointDataType)) retstr = GetCommCodeName((PointDataType)(allenum));
            else if (enumtp == typeof(MinMaxType)) retstr = GetCommCodeName((MinMaxType)(allenum));
            else if (enumtp == typeof(DeadBandType)) retstr = GetCommCodeName((DeadBandType)(allenum));
            else if (enumtp == typeof(ScriptTargetType)) retstr = GetCommCodeName((ScriptTargetType)(allenum));
            else if (enumtp == typeof(DeadBandApplyType)) retstr = GetCommCodeName((DeadBandApplyType)(allenum));
            else if (enumtp == typeof(ConditionOperation)) retstr = GetCommCodeName((ConditionOperation)(allenum));
            else if (enumtp == typeof(TableNameType)) retstr = GetCommCodeName((TableNameType)(allenum));
            else if (enumtp == typeof(BD_Chart3DTypes)) retstr = GetCommCodeName((BD_Chart3DTypes)(allenum));
            else if (enumtp == typeof(TransferType)) retstr = GetCommCodeName((TransferType)(allenum));
            else if (enumtp == typeof(BD_KeyDataTypes)) retstr = GetCommCodeName((BD_KeyDataTypes)(allenum));
            else if (enumtp == typeof(ReadWriteType)) retstr = GetCommCodeName((ReadWriteType)(allenum));
            else if (enumtp == typeof(DataTableType)) retstr = GetCommCodeName((DataTableType)(allenum));
            else if (enumtp == typeof(DataDateType)) retstr = GetCommCodeName((DataDateType)(allenum));
            else if (enumtp == typeof(SimulationStatus)) retstr = GetCommCodeName((SimulationStatus)(allenum));
            else if (enumtp == typeof(ReadWriteCommType)) retstr = GetCommCodeName((ReadWriteCommType)(allenum));
            else if (enumtp == typeof(DataCompressor)) retstr = GetCommCodeName((DataCompressor)(allenum));
            else if (enumtp == typeof(CalculateOperation)) retstr = GetCommCodeName((CalculateOperation)(allenum));
            // Returns the overload's result as is, which may itself be empty when the value
            // matched none of that overload's cases.
            return retstr;
        }

        /// <summary>
        /// Returns an empty string for every SystemHwCommCode value. GetCommCodeNameFromObject has
        /// no branch for this type, so it is reached only when called directly with that type.
        /// </summary>
        public static string GetCommCodeName(SystemHwCommCode code)
        {
            return "";
        }

        /// <summary>
        /// Gives the label for a tab direction. Each case passes a fixed Korean literal as the
        /// second argument of iasm.Module.GetAppResource and returns that call's result unchanged.
        /// A value outside the four cases, such as one cast from an out-of-range integer, skips the
        /// switch and returns the empty default.
        /// </summary>
        public static string GetCommCodeName(BD_TabDirect code)
        {
            string retstr = "";
            // The switch compares exact enum values with no default branch, so the initial empty
            // string is the fallback.
            switch (code)
            {
                case BD_TabDirect.Top:
                    retstr = iasm.Module.GetAppResource("", "상", "", "", "");
                    break;
                case BD_TabDirect.Bottom:
                    retstr = iasm.Module.GetAppResource("", "하", "", "", "");
                    break;
                case BD_TabDirect.Left:
                    retstr = iasm.Module.GetAppResource("", "좌", "", "", "");
                    break;
                case BD_TabDirect.Right:
                    retstr = iasm.Module.GetAppResource("", "우", "", "", "");
                    break;
            }
            return retstr;
        }

        /// <summary>
        /// Same pattern as the tab-direction overload: each of the three switch types gets its
        /// label from GetAppResource with its own Korean literal, and any other value gives an
        /// empty string.
        /// </summary>
        public static string GetCommCodeName(BD_SwitchTypes code)
        {
            string retstr = "";
            switch (code)
            {
                case BD_SwitchTypes.MultiScreen:
                    retstr = iasm.Module.GetAppResource("", "다중화면", "", "", "");
                    break;
                case BD_SwitchTypes.ScreenMove:
                    retstr = iasm.Module.GetAppResource("", "화면이동", "", "", "");
                    break;
                case BD_SwitchTypes.ImageSlider:
                    retstr = iasm.Module.GetAppResource("", "이미지슬라이드", "", "", "");
                    break;
            }
            return retstr;
        }

        /// <summary>
        /// Returns fixed English words without calling GetAppResource, so these two labels come out
        /// the same whatever that method would return. Any value other than Auto or Custom gives an
        /// empty string.
        /// </summary>
        public static string GetCommCodeName(BD_RefMode code)
        {
            string retstr = "";
            switch (code)
            {
                case BD_RefMode.Auto:
                    retstr = "Auto";
                    break;
                case BD_RefMode.Custom:
                    retstr = "Custom";
                    break;
            }
            return retstr;
        }

        /// <summary>
        /// Only Bottom and Center have labels, returned as literal English text. Any other value of
        /// BD_BoundPos returns an empty string.
        /// </summary>
        public static string GetCommCodeName(BD_BoundPos code)
        {
            string retstr = "";
            switch (code)
            {
                case BD_BoundPos.Bottom:
                    retstr = "Bottom";
                    break;
                case BD_BoundPos.Center:
                    retstr = "Center";
                    break;
            }
            return retstr;
        }

        /// <summary>
        /// Both rotation directions go through GetAppResource with a Korean literal. An unlisted
        /// value returns the empty default.
        /// </summary>
        public static string GetCommCodeName(BD_AniRotateDiect code)
        {
            string retstr = "";
            switch (code)
            {
                case BD_AniRotateDiect.Clockwise:
                    retstr = iasm.Module.GetAppResource("", "시계방향", "", "", "");
                    break;
                case BD_AniRotateDiect.CountClockwise:
                    retstr = iasm.Module.GetAppResource("", "반시계방향", "", "", "");
                    break;
            }
            return retstr;
        }

        /// <summary>
        /// Covers nine WatchRun members, each with its own literal passed to GetAppResource. Some
        /// literals mix Latin text, such as "C# DLL" or "Matlab", with Korean words. A value not
        /// among these nine returns an empty string.
        /// </summary>
        public static string GetCommCodeName(WatchRun code)
        {
            string retstr = "";
            switch (code)
            {
                case WatchRun.NoRun:
                    retstr = iasm.Module.GetAppResource("", "실행안함", "", "", "");
                    break;
                case WatchRun.MathCalculator:
                    retstr = iasm.Module.GetAppResource("", "수학계산기", "", "", "");
                    break;
                case WatchRun.Script:
                    retstr = iasm.Module.GetAppResource("", "스크립트", "", "", "");
                    break;
                case WatchRun.RunSharpDLL:
                    retstr = iasm.Module.GetAppResource("", "C# DLL 연동", "", "", "");
                    break;
                case WatchRun.ValueDuplicator:
                    retstr = iasm.Module.GetAppResource("", "값복사기", "", "", "");
                    break;
                case WatchRun.Matlab:
                    retstr = iasm.Module.GetAppResource("", "Matlab 연동", "", "", "");
                    break;
                case WatchRun.RLanguage:
                    retstr = iasm.Module.GetAppResource("", "R 언어 연동", "", "", "");
                    break;
                case WatchRun.Python:
                    retstr = iasm.Module.GetAppResource("", "Python 언어 연동", "", "", "");
                    break;
                case WatchRun.AlarmCalculator:
                    retstr = iasm.Module.GetAppResource("", "알람연산기", "", "", "");
                    break;
            }
            return retstr;
        }

        /// <summary>
        /// Returns fixed text without a resource lookup. The CSharp member is shown as "C#", not as
        /// its member name, while Javascript and Lua match their member names.
        /// </summary>
        public static string GetCommCodeName(ScriptLanguage code)
        {
            string retstr = "";
            switch (code)
            {
                case ScriptLanguage.CSharp:
                    retstr = "C#";
                    break;
                case ScriptLanguage.Javascript:
                    retstr = "Javascript";
                    break;
                case ScriptLanguage.Lua:
                    retstr = "Lua";
                    break;
            }
            return retstr;
        }

        /// <summary>
        /// Two options, each resolved through GetAppResource. The literal used for None is the same
        /// one BD_PointStyleFlag.None passes, so both go through the same lookup argument.
        /// </summary>
        public static string GetCommCodeName(BD_ScreenOptions code)
        {
            string retstr = "";
            switch (code)
            {
                case BD_ScreenOptions.None:
                    retstr = iasm.Module.GetAppResource("", "없음", "", "", "");
                    break;
                case BD_ScreenOptions.MultiPage:
                    retstr = iasm.Module.GetAppResource("", "멀티윈도우", "", "", "");
                    break;
            }
            return retstr;
        }

        /// <summary>
        /// Four key-set choices, each resolved through GetAppResource with its own literal. Other
        /// values return an empty string.
        /// </summary>
        public static string GetCommCodeName(KeySetType code)
        {
            string retstr = "";
            switch (code)
            {
                case KeySetType.ALLKey:
                    retstr = iasm.Module.GetAppResource("", "전체키대상", "", "", "");
                    break;
                case KeySetType.SetNo:
                    retstr = iasm.Module.GetAppResource("", "세트번호", "", "", "");
                    break;
                case KeySetType.Paging:
                    retstr = iasm.Module.GetAppResource("", "페이징", "", "", "");
                    break;
                case KeySetType.KeyList:
                    retstr = iasm.Module.GetAppResource("", "키목록", "", "", "");
                    break;
            }
            return retstr;
        }

        /// <summary>
        /// Five fill modes, each through GetAppResource. The Grident member is spelled as it stands
        /// in the enum and still gets its own literal.
        /// </summary>
        public static string GetCommCodeName(BD_FillMode code)
        {
            string retstr = "";
            switch (code)
            {
                case BD_FillMode.None:
                    retstr = iasm.Module.GetAppResource("", "채우기없음", "", "", "");
                    break;
                case BD_FillMode.FillColor:
                    retstr = iasm.Module.GetAppResource("", "단색", "", "", "");
                    break;
                case BD_FillMode.Grident:
                    retstr = iasm.Module.GetAppResource("", "그라데이션", "", "", "");
                    break;
                case BD_FillMode.Pattern:
                    retstr = iasm.Module.GetAppResource("", "패턴", "", "", "");
                    break;
                case BD_FillMode.Image:
                    retstr = iasm.Module.GetAppResource("", "이미지", "", "", "");
                    break;
            }
            return retstr;
        }

        /// <summary>
        /// Every listed hatch member returns its own member name spelled exactly as declared, with
        /// no call to GetAppResource. For example, PERCENT05 gives "PERCENT05". A hatch value not
        /// listed here returns an empty string.
        /// </summary>
        public static string GetCommCodeName(BD_HatchType code)
        {
            string retstr = "";
            switch (code)
            {
                case BD_HatchType.HORIZONTAL:
                    retstr = "HORIZONTAL";
                    break;
                case BD_HatchType.VERTICAL:
                    retstr = "VERTICAL";
                    break;
                case BD_HatchType.FORWARDDIAGONAL:
                    retstr = "FORWARDDIAGONAL";
                    break;
                case BD_HatchType.BACKWARDDIAGONAL:
                    retstr = "BACKWARDDIAGONAL";
                    break;
                case BD_HatchType.LARGEGRID:
                    retstr = "LARGEGRID";
                    break;
                case BD_HatchType.DIAGONALCROSS:
                    retstr = "DIAGONALCROSS";
                    break;
                case BD_HatchType.PERCENT05:
                    retstr = "PERCENT05";
                    break;
                case BD_HatchType.PERCENT10:
                    retstr = "PERCENT10";
                    break;
                case BD_HatchType.PERCENT20:
                    retstr = "PERCENT20";
                    break;
                case BD_HatchType.PERCENT25:
                    retstr = "PERCENT25";
                    break;
                case BD_HatchType.PERCENT30:
                    retstr = "PERCENT30";
                    break;
                case BD_HatchType.PERCENT40:
                    retstr = "PERCENT40";
                    break;
                case BD_HatchType.PERCENT50:
                    retstr = "PERCENT50";
                    break;
                case BD_HatchType.PERCENT60:
                    retstr = "PERCENT60";
                    break;
                case BD_HatchType.PERCENT70:
                    retstr = "PERCENT70";
                    break;
                case BD_HatchType.PERCENT75:
                    retstr = "PERCENT75";
                    break;
                case BD_HatchType.PERCENT80:
                    retstr = "PERCENT80";
                    break;
                case BD_HatchType.PERCENT90:
                    retstr = "PERCENT90";
                    break;
                case BD_HatchType.LIGHTDOWNWARDDIAGONAL:
                    retstr = "LIGHTDOWNWARDDIAGONAL";
                    break;
                case BD_HatchType.LIGHTUPWARDDIAGONAL:
                    retstr = "LIGHTUPWARDDIAGONAL";
                    break;
                case BD_HatchType.DARKDOWNWARDDIAGONAL:
                    retstr = "DARKDOWNWARDDIAGONAL";
                    break;
                case BD_HatchType.DARKUPWARDDIAGONAL:
                    retstr = "DARKUPWARDDIAGONAL";
                    break;
                case BD_HatchType.WIDEDOWNWARDDIAGONAL:
                    retstr = "WIDEDOWNWARDDIAGONAL";
                    break;
                case BD_HatchType.WIDEUPWARDDIAGONAL:
                    retstr = "WIDEUPWARDDIAGONAL";
                    break;
                case BD_HatchType.LIGHTVERTICAL:
                    retstr = "LIGHTVERTICAL";
                    break;
                case BD_HatchType.LIGHTHORIZONTAL:
                    retstr = "LIGHTHORIZONTAL";
                    break;
                case BD_HatchType.NARROWVERTICAL:
                    retstr = "NARROWVERTICAL";
                    break;
                case BD_HatchType.NARROWHORIZONTAL:
                    retstr = "NARROWHORIZONTAL";
                    break;
                case BD_HatchType.DARKVERTICAL:
                    retstr = "DARKVERTICAL";
                    break;
                case BD_HatchType.DARKHORIZONTAL:
                    retstr = "DARKHORIZONTAL";
                    break;
                case BD_HatchType.DASHEDDOWNWARDDIAGONAL:
                    retstr = "DASHEDDOWNWARDDIAGONAL";
                    break;
                case BD_HatchType.DASHEDUPWARDDIAGONAL:
                    retstr = "DASHEDUPWARDDIAGONAL";
                    break;
                case BD_HatchType.DASHEDHORIZONTAL:
                    retstr = "DASHEDHORIZONTAL";
                    break;
                case BD_HatchType.DASHEDVERTICAL:
                    retstr = "DASHEDVERTICAL";
                    break;
                case BD_HatchType.SMALLCONFETTI:
                    retstr = "SMALLCONFETTI";
                    break;
                case BD_HatchType.LARGECONFETTI:
                    retstr = "LARGECONFETTI";
                    break;
                case BD_HatchType.ZIGZAG:
                    retstr = "ZIGZAG";
                    break;
                case BD_HatchType.WAVE:
                    retstr = "WAVE";
                    break;
                case BD_HatchType.DIAGONALBRICK:
                    retstr = "DIAGONALBRICK";
                    break;
                case BD_HatchType.HORIZONTALBRICK:
                    retstr = "HORIZONTALBRICK";
                    break;
                case BD_HatchType.WEAVE:
                    retstr = "WEAVE";
                    break;
                case BD_HatchType.PLAID:
                    retstr = "PLAID";
                    break;
                case BD_HatchType.DIVOT:
                    retstr = "DIVOT";
                    break;
                case BD_HatchType.DOTTEDGRID:
                    retstr = "DOTTEDGRID";
                    break;
                case BD_HatchType.DOTTEDDIAMOND:
                    retstr = "DOTTEDDIAMOND";
                    break;
                case BD_HatchType.SHINGLE:
                    retstr = "SHINGLE";
                    break;
                case BD_HatchType.TRELLIS:
                    retstr = "TRELLIS";
                    break;
                case BD_HatchType.SPHERE:
                    retstr = "SPHERE";
                    break;
                case BD_HatchType.SMALLGRID:
                    retstr = "SMALLGRID";
                    break;
                case BD_HatchType.SMALLCHECKERBOARD:
                    retstr = "SMALLCHECKERBOARD";
                    break;
                case BD_HatchType.LARGECHECKERBOARD:
                    retstr = "LARGECHECKERBOARD";
                    break;
                case BD_HatchType.OUTLINEDDIAMOND:
                    retstr = "OUTLINEDDIAMOND";
                    break;
                case BD_HatchType.SOLIDDIAMOND:
                    retstr = "SOLIDDIAMOND";
                    break;
            }
            return retstr;
        }

        /// <summary>
        /// Fill and Uniform return their member names as literal text. Any other layout value gives
        /// an empty string.
        /// </summary>
        public static string GetCommCodeName(BD_ImageLayoutMode code)
        {
            string retstr = "";
            switch (code)
            {
                case BD_ImageLayoutMode.Fill:
                    retstr = "Fill";
                    break;
                case BD_ImageLayoutMode.Uniform:
                    retstr = "Uniform";
                    break;
            }
            return retstr;
        }

        /// <summary>
        /// Eight dash styles, each with a distinct Korean literal passed to GetAppResource. The
        /// LongPD and LongPDD literals contain spaces and hyphens, which are passed through as
        /// written.
        /// </summary>
        public static string GetCommCodeName(BD_LineDashTypes code)
        {
            string retstr = "";
            switch (code)
            {
                case BD_LineDashTypes.Solid:
                    retstr = iasm.Module.GetAppResource("", "직선", "", "", "");
                    break;
                case BD_LineDashTypes.CDot:
                    retstr = iasm.Module.GetAppResource("", "둥근 점선", "", "", "");
                    break;
                case BD_LineDashTypes.RDot:
                    retstr = iasm.Module.GetAppResource("", "사각점선", "", "", "");
                    break;
                case BD_LineDashTypes.PL:
                    retstr = iasm.Module.GetAppResource("", "파선", "", "", "");
                    break;
                case BD_LineDashTypes.PLDot:
                    retstr = iasm.Module.GetAppResource("", "파선-점선", "", "", "");
                    break;
                case BD_LineDashTypes.LongP:
                    retstr = iasm.Module.GetAppResource("", "긴 파선", "", "", "");
                    break;
                case BD_LineDashTypes.LongPD:
                    retstr = iasm.Module.GetAppResource("", "긴 파선 - 점선", "", "", "");
                    break;
                case BD_LineDashTypes.LongPDD:
                    retstr = iasm.Module.GetAppResource("", "긴 파선 - 점선 - 점선", "", "", "");
                    break;
            }
            return retstr;
        }

        /// <summary>
        /// Unknown, BaseScreen and WindowScreen each resolve through GetAppResource, so Unknown
        /// gets a real label rather than the empty fallback that unlisted values get.
        /// </summary>
        public static string GetCommCodeName(BD_ScreenTypes code)
        {
            string retstr = "";
            switch (code)
            {
                case BD_ScreenTypes.Unknown:
                    retstr = iasm.Module.GetAppResource("", "미할당", "", "", "");
                    break;
                case BD_ScreenTypes.BaseScreen:
                    retstr = iasm.Module.GetAppResource("", "일반화면", "", "", "");
                    break;
                case BD_ScreenTypes.WindowScreen:
                    retstr = iasm.Module.GetAppResource("", "윈도우화면", "", "", "");
                    break;
            }
            return retstr;
        }

        /// <summary>
        /// Switches on exact values only. A BD_PointStyleFlag value that equals none of the six
        /// listed members, including any bitwise mix of them, returns an empty string.
        /// </summary>
        public static string GetCommCodeName(BD_PointStyleFlag code)
        {
            string retstr = "";
            switch (code)
            {
                case BD_PointStyleFlag.None:
                    retstr = iasm.Module.GetAppResource("", "없음", "", "", "");
                    break;
                case BD_PointStyleFlag.FillArrow:
                    retstr = iasm.Module.GetAppResource("", "꽉찬화살표", "", "", "");
                    break;
                case BD_PointStyleFlag.SharpArrow:
                    retstr = iasm.Module.GetAppResource("", "날카로운화살표", "", "", "");
                    break;
                case BD_PointStyleFlag.OpenArrow:
                    retstr = iasm.Module.GetAppResource("", "열린화살표", "", "", "");
                    break;
                case BD_PointStyleFlag.Rectangle:
                    retstr = iasm.Module.GetAppResource("", "사각형", "", "", "");
                    break;
                case BD_PointStyleFlag.FillCircle:
                    retstr = iasm.Module.GetAppResource("", "꽉찬 원", "", "", "");
                    break;
            }
            return retstr;
        }

        /// <summary>
        /// Log types are labelled with fixed English text equal to each member name, without a
        /// resource lookup. Values outside the five cases give an empty string.
        /// </summary>
        public static string GetCommCodeName(BD_SystemLogType code)
        {
            string retstr = "";
            switch (code)
            {
                case BD_SystemLogType.EventLog:
                    retstr = "EventLog";
                    break;
                case BD_SystemLogType.OperationLog:
                    retstr = "OperationLog";
                    break;
                case BD_SystemLogType.SystemFlagLog:
                    retstr = "SystemFlagLog";
                    break;
                case BD_SystemLogType.AlarmLog:
                    retstr = "AlarmLog";
                    break;
                case BD_SystemLogType.MessageLog:
                    retstr = "MessageLog";
                    break;
            }
            return retstr;
        }

        /// <summary>
        /// Two choices, each resolved through GetAppResource. Note that the member is spelled
        /// ResourseID, and the switch must match that spelling.
        /// </summary>
        public static string GetCommCodeName(BD_CharDataType code)
        {
            string retstr = "";
            switch (code)
            {
                case BD_CharDataType.StaticData:
                    retstr = iasm.Module.GetAppResource("", "직접입력", "", "", "");
                    break;
                case BD_CharDataType.ResourseID:
                    retstr = iasm.Module.GetAppResource("", "다국어테이블", "", "", "");
                    break;
            }
            return retstr;
        }

        /// <summary>
        /// Vertical alignment labels come from GetAppResource. Middle passes the same literal as
        /// BD_HAlign.Center, so both get the same lookup argument.
        /// </summary>
        public static string GetCommCodeName(BD_VAlign code)
        {
            string retstr = "";
            switch (code)
            {
                case BD_VAlign.Top:
                    retstr = iasm.Module.GetAppResource("", "위쪽", "", "", "");
                    break;
                case BD_VAlign.Middle:
                    retstr = iasm.Module.GetAppResource("", "가운데", "", "", "");
                    break;
                case BD_VAlign.Bottom:
                    retstr = iasm.Module.GetAppResource("", "아래쪽", "", "", "");
                    break;
            }
            return retstr;
        }

        /// <summary>
        /// Horizontal alignment labels come from GetAppResource, with Left, Center and Right each
        /// in its own case. Other values return an empty string.
        /// </summary>
        public static string GetCommCodeName(BD_HAlign code)
        {
            string retstr = "";
            switch (code)
            {
                case BD_HAlign.Left:
                    retstr = iasm.Module.GetAppResource("", "왼쪽", "", "", "");
                    break;
                case BD_HAlign.Center:
                    retstr = iasm.Module.GetAppResource("", "가운데", "", "", "");
                    break;
                case BD_HAlign.Right:
                    retstr = iasm.Module.GetAppResource("", "오른쪽", "", "", "");
                    break;
            }
            return retstr;
        }

        /// <summary>
        /// Normal and Segment are returned as literal text, with no resource lookup.
        /// </summary>
        public static string GetCommCodeName(BD_NumberInputStyle code)
        {
            string retstr = "";
            switch (code)
            {
                case BD_NumberInputStyle.Normal:
                    retstr = "Normal";
                    break;
                case BD_NumberInputStyle.Segment:
                    retstr = "Segment";
                    break;
            }
            return retstr;
        }

        /// <summary>
        /// Both number formats are resolved through GetAppResource. Unlike
        /// BD_NumberInputStyle.Normal, which returns fixed English, the Normal member here goes
        /// through the resource lookup.
        /// </summary>
        public static string GetCommCodeName(BD_NumberFormatTypes code)
        {
            string retstr = "";
            switch (code)
            {
                case BD_NumberFormatTypes.Normal:
                    retstr = iasm.Module.GetAppResource("", "일반", "", "", "");
                    break;
                case BD_NumberFormatTypes.Exponential:
                    retstr = iasm.Module.GetAppResource("", "지수", "", "", "");
                    break;
            }
            return retstr;
        }

        /// <summary>
        /// One and Group are returned as fixed English text. Any other BD_KeyTypes value returns
        /// the empty default.
        /// </summary>
        public static string GetCommCodeName(BD_KeyTypes code)
        {
            string retstr = "";
            switch (code)
            {
                case BD_KeyTypes.One:
                    retstr = "One";
                    break;
                case BD_KeyTypes.Group:
                    retstr = "Group";
                    break;
            }
            return retstr;
        }
    }
}
