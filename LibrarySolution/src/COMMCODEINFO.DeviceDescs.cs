/*
 * Maps enum values from many separate enum types to display strings through one overloaded static
 * method name, GetCommCodeDesc, with one overload per enum type in this part of the partial class.
 * The compiler picks the overload from the argument's compile-time enum type, so each call runs
 * exactly one switch. Every overload follows the same path: start with an empty string, overwrite
 * it when a case label matches, then return it. No fields or other state are read or written, so
 * calls can happen in any order and the same input always gives the same string. Values that no
 * case lists, such as an integer cast to the enum that matches no listed member, come back as the
 * empty string, as do the many cases whose label is itself empty.
 */
using System;
using System.Collections.Generic;

namespace LibrarySolution
{
    /// <summary>
    /// 각 Enum에 대한 Desc 정보를 반환하는 Static Class.
    /// 사용법: 현재 Enum형으로 이루어진 X Object가 있는데, Enum에 String Desc Property가 존재하지 않음.
    /// Enum에 Desc 정보를 String으로 넣을 경우 용량이 너무 커짐. Enum으로 두면서 String Desc를 반환하는 Static Function을 가지는 클래스.
    /// 예: XClass.Desc --> COMMCODEINFO.GetDesc(XClass.XEnumProperty)
    /// </summary>
    public static partial class COMMCODEINFO
    {
        #region  통신 관련 설정

        /// <summary>
        /// Every overload shares one name, so a call with the literal 0 does not compile: the
        /// constant zero converts implicitly to every enum type, and the compiler cannot choose
        /// among them. Passing a typed value, or casting first as in GetCommCodeDesc((DataBit)0),
        /// selects this overload. A nullable DataBit? also needs .Value, because there is no
        /// implicit conversion from a nullable enum to the plain enum.
        /// </summary>
        public static string GetCommCodeDesc(DataBit code)
        {
            // The empty-string seed is what makes the method return a non-null string for every
            // input, including a DataBit cast from an integer outside the two listed members.
            string results = "";

            // Each case assigns and then breaks. C# rejects a non-empty case section that would
            // run on into the next label, so no two cases can both assign.
            switch (code)
            {
                // This case and the next both leave the label empty, so for this enum the result
                // is the empty string whatever value is passed.
                case DataBit.DataBit7: results = ""; break;
                case DataBit.DataBit8: results = ""; break;
            }
            return results;
        }

        /// <summary>
        /// Same pattern as the DataBit overload, for the two StopBit members.
        /// </summary>
        public static string GetCommCodeDesc(StopBit code)
        {
            string results = "";

            // Only the two listed members are matched; any other underlying value skips every case
            // and keeps the initial empty string.
            switch (code)
            {
                case StopBit.StopBit1: results = ""; break;
                case StopBit.StopBit2: results = ""; break;
            }
            return results;
        }


        #endregion

        #region Project 

        /// <summary>
        /// Lookup for the sixteen RefProjectList members listed below. Each one maps to the empty
        /// string, so the return value alone cannot tell a listed member from an unlisted one.
        /// </summary>
        public static string GetCommCodeDesc(RefProjectList code)
        {
            string results = "";

            // The compiler requires every case label in one switch to have a distinct constant
            // value. The sixteen members here must therefore have different underlying values, and
            // two enum members that alias the same number could not both appear.
            switch (code)
            {
                case RefProjectList.ProjectInfo:                 results = ""; break;
                case RefProjectList.DeviceSetting:               results = ""; break;
                case RefProjectList.ProjectScreen:               results = ""; break;
                case RefProjectList.AuthSetting:                 results = ""; break;
                case RefProjectList.KeyWindowSetting:            results = ""; break;
                case RefProjectList.ResourceTableSetting:        results = ""; break;
                case RefProjectList.DeviceSaveSetting:           results = ""; break;
                case RefProjectList.GlobalScriptSetting:         results = ""; break;
                case RefProjectList.OtherSetting:                results = ""; break;
                case RefProjectList.BarCodeSetting:              results = ""; break;
                case RefProjectList.AuxiliarySetting:            results = ""; break;
                case RefProjectList.BaseScreenSetting:           results = ""; break;
                case RefProjectList.WindowsScreenSetting:        results = ""; break;
                case RefProjectList.KeyScreenSetting:            results = ""; break;
                case RefProjectList.OverlabScreenSetting:        results = ""; break;
                case RefProjectList.SystemLangs:              results = ""; break;
            }
            return results;
        }
        #endregion

        #region Commnunication Setting Combo

        /// <summary>
        /// Label lookup for eleven RefCommSetting members, all mapped to empty text.
        /// </summary>
        public static string GetCommCodeDesc(RefCommSetting code)
        {
            string results = "";

            switch (code)
            {
                case RefCommSetting.LinkAddressSetting: results = ""; break;
                case RefCommSetting.FlowAlarmSetting: results = ""; break;
                case RefCommSetting.HistoryAlarmSetting: results = ""; break;
                case RefCommSetting.Scheduler: results = ""; break;
                case RefCommSetting.RecipeSetting: results = ""; break;
                case RefCommSetting.LogSetting: results = ""; break;
                case RefCommSetting.TagDataList: results = ""; break;
                case RefCommSetting.SoundInfo: results = ""; break;
                case RefCommSetting.Table: results = ""; break;
                case RefCommSetting.SystemLoggiing: results = ""; break;
                case RefCommSetting.Script: results = ""; break;
            }
            // Reached after the switch, whether or not a case matched, so it is the single exit of
            // the method.
            return results;
        }

        #endregion
        #region  메뉴 설정

        /// <summary>
        /// 메뉴 Enum 들 모인 Static Module.
        /// 사용법: Menu Combo에 Enum을 올리는데, 그 Enum 정보에 대한 화면 Text를 반환하는 Static Function.
        /// 메뉴에다가 String List 안함. Enum에다가 String 넣으면 용량 너무 커짐.
        /// </summary>

        public static string GetCommCodeDesc(RefMenuSetting code)
        {

            // Seeded the same way as the other overloads. A combo value that is none of the eleven
            // listed RefMenuSetting members yields the empty string instead of throwing.
            string results = "";

            // Matching is by value, so the order of the case lines has no effect on which label is
            // returned.
            switch (code)
            {
                case RefMenuSetting.MenuProject: results = ""; break;
                case RefMenuSetting.MenuShape: results = ""; break;
                case RefMenuSetting.MenuObject: results = ""; break;
                case RefMenuSetting.MenuEdit: results = ""; break;
                case RefMenuSetting.MenuView: results = ""; break;
                case RefMenuSetting.MenuCommSetting: results = ""; break;
                case RefMenuSetting.MenuUtility: results = ""; break;
                case RefMenuSetting.MenuLibrary: results = ""; break;
                case RefMenuSetting.MenuCom: results = ""; break;
                case RefMenuSetting.MenuWindows: results = ""; break;
                case RefMenuSetting.MenuHelp: results = ""; break;
            }
            return results;
        }
        #endregion

        #region  Graphic Object 

        /// <summary>
        /// Object Picture. 의미 없음.
        /// </summary>

        public static string GetCommCodeDesc(BaseShapes code)
        {

            // Forty BaseShapes cases follow, with None listed explicitly. None still returns empty
            // text, the same as any unlisted value.
            string results = "";

            switch (code)
            {
                // Listing None here changes nothing in the result; it only makes the match
                // explicit.
                case BaseShapes.None: results = ""; break;
                case BaseShapes.LP_001: results = ""; break;
                case BaseShapes.LP_003: results = ""; break;
                case BaseShapes.LP_005: results = ""; break;
                case BaseShapes.LP_007: results = ""; break;
                case BaseShapes.LP_009: results = ""; break;
                case BaseShapes.LP_011: results = ""; break;
                case BaseShapes.LP_013: results = ""; break;
                case BaseShapes.LP_015: results = ""; break;
                case BaseShapes.LP_017: results = ""; break;
                case BaseShapes.LP_019: results = ""; break;
                case BaseShapes.LP_021: results = ""; break;
                case BaseShapes.LP_023: results = ""; break;
                case BaseShapes.LP_025: results = ""; break;
                // The odd-numbered SW members come before the even-numbered ones. Position does
                // not matter in a C# switch, so regrouping these lines changes nothing at run
                // time.
                case BaseShapes.SW_001: results = ""; break;
                case BaseShapes.SW_003: results = ""; break;
                case BaseShapes.SW_005: results = ""; break;
                case BaseShapes.SW_007: results = ""; break;
                case BaseShapes.SW_009: results = ""; break;
                case BaseShapes.SW_011: results = ""; break;
                case BaseShapes.SW_013: results = ""; break;
                case BaseShapes.SW_015: results = ""; break;
                case BaseShapes.SW_017: results = ""; break;
                case BaseShapes.SW_019: results = ""; break;
                // The even-numbered SW run starts here. Like the odd run, every case assigns the
                // empty string.
                case BaseShapes.SW_002: results = ""; break;
                case BaseShapes.SW_004: results = ""; break;
                case BaseShapes.SW_006: results = ""; break;
                case BaseShapes.SW_008: results = ""; break;
                case BaseShapes.SW_010: results = ""; break;
                case BaseShapes.SW_012: results = ""; break;
                case BaseShapes.SW_014: results = ""; break;
                case BaseShapes.SW_016: results = ""; break;
                case BaseShapes.SW_018: results = ""; break;
                case BaseShapes.SW_020: results = ""; break;
                // The F_ members close the list. An F_ value beyond F_006, if one exists, would
                // fall through to the empty default.
                case BaseShapes.F_001: results = ""; break;
                case BaseShapes.F_002: results = ""; break;
                case BaseShapes.F_003: results = ""; break;
                case BaseShapes.F_004: results = ""; break;
                case BaseShapes.F_005: results = ""; break;
                case BaseShapes.F_006: results = ""; break;
            }
            return results;
        }
        #endregion
        #region  통신 상태

        /// <summary>
        /// Two DeviceConnectType members, both mapped to empty text.
        /// </summary>
        public static string GetCommCodeDesc(DeviceConnectType code)
        {

            string results = "";

            switch (code)
            {
                case DeviceConnectType.CPU_Direct: results = ""; break;
                case DeviceConnectType.Module_Extension: results = ""; break;
            }
            return results;
        }
        #endregion

        #region  DrawObject 

        /// <summary>
        /// Object 형태를 결정하는 Code. 라인 아는 의미 없음 
        /// </summary>

        public static string GetCommCodeDesc(LineDashType code)
        {
            // One of the overloads with real text: each of the seven dash styles gets a Korean
            // label. For example, LineDashType.PL returns "파선" and LineDashType.LongPDD returns "긴
            // 파선 - 점선 - 점선".
            string results = "";
            switch (code)
            {
                // Solid maps to "직선", a straight line. The labels are fixed literals, so comparing
                // a returned label with a stored string depends on matching it character for
                // character.
                case LineDashType.Solid: results = "직선"; break;
                case LineDashType.RDot: results = "사각점선"; break;
                case LineDashType.PL: results = "파선"; break;
                // This label has no spaces around its hyphen, while the LongPD and LongPDD labels
                // put spaces around theirs. An exact string match must keep that difference.
                case LineDashType.PLDot: results = "파선-점선"; break;
                case LineDashType.LongP: results = "긴 파선"; break;
                case LineDashType.LongPD: results = "긴 파선 - 점선"; break;
                case LineDashType.LongPDD: results = "긴 파선 - 점선 - 점선"; break;
            }
            return results;
        }
        /// <summary>
        /// Three vertical alignment members, each returning empty text.
        /// </summary>
        public static string GetCommCodeDesc(VAlign code)
        {
            string results = "";

            switch (code)
            {
                case VAlign.Top: results = ""; break;
                case VAlign.Middle: results = ""; break;
                case VAlign.Bottom: results = ""; break;
            }
            return results;
        }
        #endregion

        #region  화면 설정


        /// <summary>
        /// The two ScreenDirect members both return the empty string.
        /// </summary>
        public static string GetCommCodeDesc(ScreenDirect code)
        {
            string results = "";

            switch (code)
            {
                case ScreenDirect.Horizontal: results = ""; break;
                case ScreenDirect.Vertical: results = ""; break;
            }
            return results;
        }
        #endregion

        #region  다바이스 설정

        /// <summary>
        /// Six date-order members, one for each arrangement of year, month and day. All return
        /// empty text, so they cannot be told apart by their label.
        /// </summary>
        public static string GetCommCodeDesc(AssistanceDateType code)
        {
            string results = "";

            switch (code)
            {
                case AssistanceDateType.YYMMDD: results = ""; break;
                case AssistanceDateType.YYDDMM: results = ""; break;
                case AssistanceDateType.DDYYMM: results = ""; break;
                case AssistanceDateType.DDMMYY: results = ""; break;
                case AssistanceDateType.MMDDYY: results = ""; break;
                case AssistanceDateType.MMYYDD: results = ""; break;
            }
            return results;
        }
        /// <summary>
        /// The four corner positions of MenuKeyLocation, all mapped to the empty string.
        /// </summary>
        public static string GetCommCodeDesc(MenuKeyLocation code)
        {
            string results = "";

            switch (code)
            {
                case MenuKeyLocation.TopLeft: results = ""; break;
                case MenuKeyLocation.TopRight: results = ""; break;
                case MenuKeyLocation.BottomLeft: results = ""; break;
                case MenuKeyLocation.BottomRight: results = ""; break;
            }
            return results;
        }
        #endregion

        #region  다바이스 Com 설정
        /// <summary>
        /// CommOptionTypes is a separate enum from CommInterfaceType and CommInterface below.
        /// Members with the same name, such as Ethernet, are resolved by their own type's overload.
        /// </summary>
        public static string GetCommCodeDesc(CommOptionTypes code)
        {
            string results = "";

            switch (code)
            {
                case CommOptionTypes.RS232C: results = ""; break;
                case CommOptionTypes.Ethernet: results = ""; break;
                case CommOptionTypes.Usb: results = ""; break;
            }
            return results;
        }
        /// <summary>
        /// Only Serial and Ethernet carry text ("시리얼" and "이더넷"). Usb and Can return empty strings,
        /// so a list built from all four members gets empty text for those two.
        /// </summary>
        public static string GetCommCodeDesc(CommInterfaceType code)
        {
            string results = "";

            switch (code)
            {
                // Example: GetCommCodeDesc(CommInterfaceType.Serial) enters this case and returns
                // "시리얼". (CommInterfaceType)Serial cast from its number behaves the same, because
                // the switch compares values.
                case CommInterfaceType.Serial: results = "시리얼"; break;
                case CommInterfaceType.Ethernet: results = "이더넷"; break;
                case CommInterfaceType.Usb: results = ""; break;
                case CommInterfaceType.Can: results = ""; break;
            }
            return results;
        }
        #endregion
        #region  Object


        /// <summary>
        /// Fifty-one ObjectList members are listed, the Draw primitives first and then the Graphic
        /// objects. All return empty text, so the result does not separate a primitive from a
        /// graphic object.
        /// </summary>
        public static string GetCommCodeDesc(ObjectList code)
        {
            string results = "";

            switch (code)
            {
                // The Draw members run through DrawEllipseHalfRuler; the Graphic members start at
                // GraphicBitLamp.
                case ObjectList.DrawLine: results = ""; break;
                case ObjectList.DrawRectangle: results = ""; break;
                case ObjectList.DrawRoundRectangle: results = ""; break;
                case ObjectList.DrawCircle: results = ""; break;
                case ObjectList.DrawImage: results = ""; break;
                case ObjectList.DrawText: results = ""; break;
                case ObjectList.DrawPolygon: results = ""; break;
                case ObjectList.DrawMultiLine: results = ""; break;
                case ObjectList.DrawArc: results = ""; break;
                case ObjectList.DrawChord: results = ""; break;
                case ObjectList.DrawFan: results = ""; break;
                case ObjectList.DrawRectRuler: results = ""; break;
                case ObjectList.DrawEllipseRuler: results = ""; break;
                case ObjectList.DrawEllipseHalfRuler: results = ""; break;
                case ObjectList.GraphicBitLamp: results = ""; break;
                case ObjectList.GraphicNLamp: results = ""; break;
                case ObjectList.GraphicWordLamp: results = ""; break;
                case ObjectList.GraphicBitSwitch: results = ""; break;
                case ObjectList.GraphicWordSwitch: results = ""; break;
                case ObjectList.GraphicScreenChangeSw: results = ""; break;
                case ObjectList.GraphicSpecial: results = ""; break;
                case ObjectList.GraphicMultiSwitch: results = ""; break;
                case ObjectList.GraphicNumberInput: results = ""; break;
                case ObjectList.GraphicNumberDisplay: results = ""; break;
                case ObjectList.GraphicASCIIInput: results = ""; break;
                case ObjectList.GraphicASCIIDisplay: results = ""; break;
                case ObjectList.GraphicAlarmExplorer: results = ""; break;
                case ObjectList.GraphicLogAlarm: results = ""; break;
                case ObjectList.GraphicRecipeListEdit: results = ""; break;
                case ObjectList.GraphicBitWindows: results = ""; break;
                case ObjectList.GraphicWordWindows: results = ""; break;
                case ObjectList.GraphicBitMeg: results = ""; break;
                case ObjectList.GraphicWordMeg: results = ""; break;
                case ObjectList.GraphicPanelRect: results = ""; break;
                case ObjectList.GraphicPie: results = ""; break;
                case ObjectList.GraphicStatisticsGraph: results = ""; break;
                case ObjectList.GraphicRealTrend: results = ""; break;
                case ObjectList.GraphicLoggingTrend: results = ""; break;
                case ObjectList.GraphicRealDistribution: results = ""; break;
                case ObjectList.GraphicPanelCircle: results = ""; break;
                case ObjectList.GraphicLoggingDistribution: results = ""; break;
                case ObjectList.GraphicDigitalClock: results = ""; break;
                case ObjectList.GraphicTableList: results = ""; break;
                case ObjectList.GraphicTableListEditor: results = ""; break;
                case ObjectList.GraphicFileManager: results = ""; break;
                case ObjectList.GraphicFileList: results = ""; break;
                case ObjectList.GraphicOptionList: results = ""; break;
                case ObjectList.GraphicMultimedia: results = ""; break;
                case ObjectList.GraphicLogTable: results = ""; break;
                case ObjectList.GraphicSystemLoggingTable: results = ""; break;
                case ObjectList.GraphicPointMove: results = ""; break;
            }
            return results;
        }

        #endregion

        #region  Logging

        /// <summary>
        /// Only Device is listed. A one-case switch acts like a single equality test, and any other
        /// BarCodeSaveLocation value returns the same empty string that Device does.
        /// </summary>
        public static string GetCommCodeDesc(BarCodeSaveLocation code)
        {
            string results = "";

            switch (code)
            {
                case BarCodeSaveLocation.Device: results = ""; break;
            }
            return results;
        }
        #endregion

        #region  Alarm

        /// <summary>
        /// Three LogAlramConfirmTypes members, None included, all mapped to empty text.
        /// </summary>
        public static string GetCommCodeDesc(LogAlramConfirmTypes code)
        {
            string results = "";

            switch (code)
            {
                case LogAlramConfirmTypes.None: results = ""; break;
                case LogAlramConfirmTypes.Confirm: results = ""; break;
                case LogAlramConfirmTypes.NoneConfirm: results = ""; break;
            }
            return results;
        }
        #endregion

        #region  File Manager

        /// <summary>
        /// The two sort directions of FileListOrderby both return the empty string.
        /// </summary>
        public static string GetCommCodeDesc(FileListOrderby code)
        {
            string results = "";

            switch (code)
            {
                case FileListOrderby.Ascending: results = ""; break;
                case FileListOrderby.Descending: results = ""; break;
            }
            return results;
        }
        #endregion
        #region 버튼 기능

        /// <summary>
        /// 버튼 Large Type
        /// </summary>

        public static string GetCommCodeDesc(SpButtonLargeType code)
        {

            // Eleven button categories, all with empty labels. The overloads after this one take
            // their own sub-action enum types, and the compiler keeps them apart by type. PageDown
            // of one sub enum therefore never reaches another enum's switch, even when the
            // underlying numbers are equal.
            string results = "";

            switch (code)
            {
                case SpButtonLargeType.HistoryExplore: results = ""; break;
                case SpButtonLargeType.AlrarmExplore: results = ""; break;
                case SpButtonLargeType.LoggingTable: results = ""; break;
                case SpButtonLargeType.LogginTrend: results = ""; break;
                case SpButtonLargeType.SystemLoggingTable: results = ""; break;
                case SpButtonLargeType.RecipeEditor: results = ""; break;
                case SpButtonLargeType.FileManager: results = ""; break;
                case SpButtonLargeType.FileList: results = ""; break;
                case SpButtonLargeType.Multimedia: results = ""; break;
                case SpButtonLargeType.Another: results = ""; break;
                case SpButtonLargeType.ControlKey: results = ""; break;
            }
            return results;
        }

        /// <summary>
        /// Fourteen HistoryExplore_Sub members, covering deletes, confirms, a filter, printing and
        /// page and line scrolling. All return empty text.
        /// </summary>
        public static string GetCommCodeDesc(HistoryExplore_Sub code)
        {

            string results = "";

            switch (code)
            {
                // As in every switch here, member names are used as they are declared. Renaming a
                // member in its enum requires the matching case here to change too, or the code
                // will not compile.
                case HistoryExplore_Sub.RepairDataAllDelete: results = ""; break;
                case HistoryExplore_Sub.DetailWindowsShow: results = ""; break;
                case HistoryExplore_Sub.SelectedDataDelete: results = ""; break;
                case HistoryExplore_Sub.SelectedDataComFirm: results = ""; break;
                case HistoryExplore_Sub.SelecedHistoryAlramCounterDelete: results = ""; break;
                case HistoryExplore_Sub.HistoryAlramFilter: results = ""; break;
                case HistoryExplore_Sub.ALLHistoryAlramCounterDelete: results = ""; break;
                case HistoryExplore_Sub.CurrentPageDataDelete: results = ""; break;
                case HistoryExplore_Sub.CurrentPdataDataComfirm: results = ""; break;
                case HistoryExplore_Sub.DataPrint: results = ""; break;
                case HistoryExplore_Sub.PageDown: results = ""; break;
                case HistoryExplore_Sub.PageUp: results = ""; break;
                case HistoryExplore_Sub.LineDown: results = ""; break;
                case HistoryExplore_Sub.LineUp: results = ""; break;
            }
            return results;
        }
        /// <summary>
        /// Only the four paging and line-scrolling members of AlrarmExplore_Sub are listed; any
        /// other member of that enum gets the empty default.
        /// </summary>
        public static string GetCommCodeDesc(AlrarmExplore_Sub code)
        {

            string results = "";

            switch (code)
            {


                case AlrarmExplore_Sub.PageDown: results = ""; break;
                case AlrarmExplore_Sub.PageUp: results = ""; break;
                case AlrarmExplore_Sub.LineDown: results = ""; break;
                case AlrarmExplore_Sub.LineUp: results = ""; break;
            }
            return results;
        }

        /// <summary>
        /// Six LoggingTrend_Sub navigation and search members, all mapped to empty text.
        /// </summary>
        public static string GetCommCodeDesc(LoggingTrend_Sub code)
        {

            string results = "";

            switch (code)
            {


                case LoggingTrend_Sub.FirstDataView: results = ""; break;
                case LoggingTrend_Sub.LastDataView: results = ""; break;
                case LoggingTrend_Sub.BeforeDataView: results = ""; break;
                case LoggingTrend_Sub.NextDataView: results = ""; break;
                case LoggingTrend_Sub.SearchDataTimeView: results = ""; break;
                case LoggingTrend_Sub.SearchDataTimeClose: results = ""; break;
            }
            return results;
        }

        /// <summary>
        /// The same four scroll members as the alarm sub enum, but a separate type and therefore a
        /// separate overload.
        /// </summary>
        public static string GetCommCodeDesc(LoggingTable_Sub code)
        {

            string results = "";

            switch (code)
            {


                case LoggingTable_Sub.PageDown: results = ""; break;
                case LoggingTable_Sub.PageUp: results = ""; break;
                case LoggingTable_Sub.LineDown: results = ""; break;
                case LoggingTable_Sub.LineUp: results = ""; break;
            }
            return results;
        }

        /// <summary>
        /// Another four-member scroll enum, SystemLoggingTable_Sub, with its own overload and the
        /// same empty results.
        /// </summary>
        public static string GetCommCodeDesc(SystemLoggingTable_Sub code)
        {

            string results = "";

            switch (code)
            {


                case SystemLoggingTable_Sub.PageDown: results = ""; break;
                case SystemLoggingTable_Sub.PageUp: results = ""; break;
                case SystemLoggingTable_Sub.LineDown: results = ""; break;
                case SystemLoggingTable_Sub.LineUp: results = ""; break;
            }
            return results;
        }
        #endregion

        #region  Comment

        /// <summary>
        /// The three SetBlinkSpeed levels all return the empty string.
        /// </summary>
        public static string GetCommCodeDesc(SetBlinkSpeed code)
        {
            string results = "";

            switch (code)
            {
                case SetBlinkSpeed.Slow: results = ""; break;
                case SetBlinkSpeed.Normal: results = ""; break;
                case SetBlinkSpeed.Fast: results = ""; break;
            }
            return results;
        }
        #endregion

        #region 컨트롤

        /// <summary>
        /// Two labelled cases. StatusNumber returns "상태번호로 사용" ("use as status number").
        /// LinkResourceID returns "ResourceID로 사용", which mixes the Latin word ResourceID with
        /// Korean.
        /// </summary>
        public static string GetCommCodeDesc(NumberValueUse code)
        {
            string results = "";

            switch (code)
            {
                case NumberValueUse.StatusNumber: results = "상태번호로 사용"; break;
                case NumberValueUse.LinkResourceID: results = "ResourceID로 사용"; break;
            }
            return results;
        }


        #endregion

        #region SpecialAction

        /// <summary>
        /// Every BitFunctionType case has text. BitOn gives "On 비트", BitOff gives "Off 비트",
        /// DoingClickOn gives "누르고있을때만 On" ("On only while pressed") and BitSwitching gives "비트반전"
        /// ("bit inversion").
        /// </summary>
        public static string GetCommCodeDesc(BitFunctionType code)
        {
            string results = "";

            switch (code)
            {
                case BitFunctionType.BitOn: results = "On 비트"; break;
                case BitFunctionType.BitOff: results = "Off 비트"; break;
                case BitFunctionType.DoingClickOn: results = "누르고있을때만 On"; break;
                case BitFunctionType.BitSwitching: results = "비트반전"; break;
            }
            return results;
        }

        /// <summary>
        /// Special returns "특수" and ASCII returns "아스키". Unicode returns the empty string, which is
        /// also the result for unlisted values.
        /// </summary>
        public static string GetCommCodeDesc(SpecialFunctionType code)
        {
            string results = "";

            switch (code)
            {
                case SpecialFunctionType.Special: results = "특수"; break;
                case SpecialFunctionType.ASCII: results = "아스키"; break;
                case SpecialFunctionType.Unicode: results = ""; break;
            }
            return results;
        }

        /// <summary>
        /// All five ScreenFunctionType members have labels. For example, AddOne returns "스크린+1" and
        /// MinusOne returns "스크린-1", with no spaces around the sign.
        /// </summary>
        public static string GetCommCodeDesc(ScreenFunctionType code)
        {
            string results = "";

            switch (code)
            {
                case ScreenFunctionType.Device: results = "디바이스 선택"; break;
                case ScreenFunctionType.AddOne: results = "스크린+1"; break;
                case ScreenFunctionType.MinusOne: results = "스크린-1"; break;
                case ScreenFunctionType.PrevScreen: results = "이전화면"; break;
                case ScreenFunctionType.Fixed: results = "고정"; break;
            }
            return results;
        }

        /// <summary>
        /// Six WordFunctionType members, each with a Korean label. SPAdd and SPMinus both describe
        /// raising or lowering a specific digit position ("특정 자리 수 증가" and "특정 자리 수 감소").
        /// </summary>
        public static string GetCommCodeDesc(WordFunctionType code)
        {
            string results = "";

            switch (code)
            {
                case WordFunctionType.WriteNumber: results = "값 쓰기"; break;
                case WordFunctionType.AddNumber: results = "값 더하기"; break;
                case WordFunctionType.MinusNumber: results = "값 뺴기"; break;
                case WordFunctionType.Script: results = "스크립트"; break;
                case WordFunctionType.SPAdd: results = "특정 자리 수 증가"; break;
                case WordFunctionType.SPMinus: results = "특정 자리 수 감소"; break;
            }
            return results;
        }

        /// <summary>
        /// Here the label equals the member name: HEX gives "HEX" and BCD gives "BCD", the same
        /// text that Enum.ToString would give for these named values.
        /// </summary>
        public static string GetCommCodeDesc(WordFunctionSP code)
        {
            string results = "";

            switch (code)
            {
                case WordFunctionSP.HEX: results = "HEX"; break;
                case WordFunctionSP.BCD: results = "BCD"; break;
            }
            return results;
        }

        /// <summary>
        /// The labels mix forms. BitAction and WordAction return their own names, ScreenMove
        /// returns Korean text, BitWindowSetting returns "BitWindow" and WordWindowSetting returns
        /// "Word Window" with a space. ToString on the value would therefore not reproduce these
        /// strings.
        /// </summary>
        public static string GetCommCodeDesc(FunctionObjectType code)
        {
            string results = "";

            switch (code)
            {
                case FunctionObjectType.BitAction: results = "BitAction"; break;
                case FunctionObjectType.WordAction: results = "WordAction"; break;
                case FunctionObjectType.ScreenMove: results = "화면 전환"; break;
                case FunctionObjectType.SpecialAction: results = "특수 Action"; break;
                case FunctionObjectType.BitWindowSetting: results = "BitWindow"; break;
                case FunctionObjectType.WordWindowSetting: results = "Word Window"; break;
            }
            return results;
        }
        #endregion

        #region 상태값 Action

        /// <summary>
        /// NumberCondionType is a distinct type from NumberConditionType below, and its only listed
        /// member, test1, returns empty text. Enum types do not convert into each other implicitly,
        /// so each type binds only to its own overload.
        /// </summary>
        public static string GetCommCodeDesc(NumberCondionType code)
        {
            string results = "";

            switch (code)
            {
                case NumberCondionType.test1: results = ""; break;
            }
            return results;
        }
        /// <summary>
        /// Device returns "디바이스로해석" ("interpret by device") and Condition returns "조건에 의해 해석"
        /// ("interpret by condition").
        /// </summary>
        public static string GetCommCodeDesc(NumberConditionType code)
        {
            string results = "";

            switch (code)
            {
                case NumberConditionType.Device: results = "디바이스로해석"; break;
                case NumberConditionType.Condition: results = "조건에 의해 해석"; break;
            }
            return results;
        }
        #endregion

        #region  EMail

        /// <summary>
        /// The switch compares whole values and never tests single bits. A value made by combining
        /// members with a bitwise operation matches a case only if its number equals one listed
        /// member exactly; otherwise it returns the empty default.
        /// </summary>
        public static string GetCommCodeDesc(AlarmEmail code)
        {
            string results = "";

            switch (code)
            {
                case AlarmEmail.None: results = ""; break;
                case AlarmEmail.Raise: results = ""; break;
                case AlarmEmail.Backup: results = ""; break;
                case AlarmEmail.All: results = ""; break;
            }
            return results;
        }
        #endregion

        #region 버튼옵션

        /// <summary>
        /// Three FlowControl members, all with empty labels.
        /// </summary>
        public static string GetCommCodeDesc(FlowControl code)
        {
            string results = "";

            switch (code)
            {
                case FlowControl.None: results = ""; break;
                case FlowControl.Sequence: results = ""; break;
                case FlowControl.Seperator: results = ""; break;
            }
            return results;
        }
        /// <summary>
        /// Up, Down and Change each return the empty string.
        /// </summary>
        public static string GetCommCodeDesc(EdgeTrigger code)
        {
            string results = "";

            switch (code)
            {
                case EdgeTrigger.Up: results = ""; break;
                case EdgeTrigger.Down: results = ""; break;
                case EdgeTrigger.Change: results = ""; break;
            }
            return results;
        }
        #endregion

        #region  PopUp Window

        /// <summary>
        /// The three UserTypes members, Normal, Admin and SE, return empty text.
        /// </summary>
        public static string GetCommCodeDesc(UserTypes code)
        {

            string results = "";

            switch (code)
            {
                case UserTypes.Normal: results = ""; break;
                case UserTypes.Admin: results = ""; break;
                case UserTypes.SE: results = ""; break;
            }
            return results;
        }
        #endregion

        #region  Picture Save

        /// <summary>
        /// Full, Half and Half90 return empty strings. Quarter returns "1/4", and each rotated
        /// quarter adds its angle. For example, MarkingSize.Quarter180 returns "180도 회전 후 1/4"
        /// ("1/4 after a 180-degree rotation").
        /// </summary>
        public static string GetCommCodeDesc(MarkingSize code)
        {
            string results = "";

            switch (code)
            {
                case MarkingSize.Full: results = ""; break;
                case MarkingSize.Half: results = ""; break;
                case MarkingSize.Half90: results = ""; break;
                // This is the only MarkingSize label with no Korean text; the three following it
                // describe the rotation first and then the size.
                case MarkingSize.Quarter: results = "1/4"; break;
                case MarkingSize.Quarter90: results = "90도 회전 후 1/4"; break;
                case MarkingSize.Quarter180: results = "180도 회전 후 1/4"; break;
                case MarkingSize.Quarter270: results = "270도 회전 후 1/4"; break;
            }
            return results;
        }
        #endregion

        #region LineChart

        /// <summary>
        /// Eight NiddleShape members, two line forms and six arrow forms, all mapped to empty text.
        /// </summary>
        public static string GetCommCodeDesc(NiddleShape code)
        {
            string results = "";

            switch (code)
            {
                case NiddleShape.Line1: results = ""; break;
                case NiddleShape.Line2: results = ""; break;
                case NiddleShape.Arrow1: results = ""; break;
                case NiddleShape.Arrow2: results = ""; break;
                case NiddleShape.Arrow3: results = ""; break;
                case NiddleShape.Arrow4: results = ""; break;
                case NiddleShape.Arrow5: results = ""; break;
                case NiddleShape.Arrow6: results = ""; break;
            }
            return results;
        }
        #endregion
        #region PieChart


        /// <summary>
        /// The four FillDirection members return empty text.
        /// </summary>
        public static string GetCommCodeDesc(FillDirection code)
        {
            string results = "";

            switch (code)
            {
                case FillDirection.LeftToRight: results = ""; break;
                case FillDirection.RightToLeft: results = ""; break;
                case FillDirection.TopToBottom: results = ""; break;
                case FillDirection.BottomToTop: results = ""; break;
            }
            return results;
        }
        #endregion
        #region DigitalClock


        /// <summary>
        /// HHMM and HHMMSS both return the empty string.
        /// </summary>
        public static string GetCommCodeDesc(DisplayTimeType code)
        {
            string results = "";

            switch (code)
            {
                case DisplayTimeType.HHMM: results = ""; break;
                case DisplayTimeType.HHMMSS: results = ""; break;
            }
            return results;
        }
        #endregion
        #region  Table List

        /// <summary>
        /// Seven SaveDeviceType members, None included, each mapped to the empty string.
        /// </summary>
        public static string GetCommCodeDesc(SaveDeviceType code)
        {
            string results = "";

            switch (code)
            {
                case SaveDeviceType.None: results = ""; break;
                case SaveDeviceType.USB: results = ""; break;
                case SaveDeviceType.SDCard: results = ""; break;
                case SaveDeviceType.CFCard: results = ""; break;
                case SaveDeviceType.GPInternalMemory: results = ""; break;
                case SaveDeviceType.FTP: results = ""; break;
                case SaveDeviceType.MicroSD: results = ""; break;
            }
            return results;
        }
        /// <summary>
        /// ByTime and Changed share the same empty result.
        /// </summary>
        public static string GetCommCodeDesc(TimeTableRow code)
        {
            string results = "";

            switch (code)
            {
                case TimeTableRow.ByTime: results = ""; break;
                case TimeTableRow.Changed: results = ""; break;
            }
            return results;
        }
        #endregion
        #region  Media Item

        /// <summary>
        /// The two MediaPlayError handling members return empty text.
        /// </summary>
        public static string GetCommCodeDesc(MediaPlayError code)
        {
            string results = "";

            switch (code)
            {
                case MediaPlayError.Stop: results = ""; break;
                case MediaPlayError.PlayNext: results = ""; break;
            }
            return results;
        }
        /// <summary>
        /// Standard, OneOfFour and OneOfSixteen all return the empty string.
        /// </summary>
        public static string GetCommCodeDesc(MediaSize code)
        {
            string results = "";

            switch (code)
            {
                case MediaSize.Standard: results = ""; break;
                case MediaSize.OneOfFour: results = ""; break;
                case MediaSize.OneOfSixteen: results = ""; break;
            }
            return results;
        }
        #endregion

        #region  폰트 만들기

        /// <summary>
        /// FontType.
        /// </summary>
        public static string GetCommCodeDesc(FontTypes code)
        {

            // Vector and Bitmap both map to empty text.
            string results = "";

            switch (code)
            {
                case FontTypes.Vector: results = ""; break;
                case FontTypes.Bitmap: results = ""; break;
            }
            return results;
        }
        #endregion

        #region  Comm 인터페이스

        /// <summary>
        /// This overload is for CommInterface, not CommInterfaceType. For example,
        /// CommInterface.Ethernet returns the empty string while CommInterfaceType.Ethernet returns
        /// "이더넷", so the label depends on the value's enum type, not on the member name.
        /// </summary>
        public static string GetCommCodeDesc(CommInterface code)
        {
            string results = "";

            switch (code)
            {
                case CommInterface.Serial_232C: results = ""; break;
                case CommInterface.Serial_422_485: results = ""; break;
                case CommInterface.Ethernet: results = ""; break;
                case CommInterface.Can: results = ""; break;
                case CommInterface.Usb: results = ""; break;
            }
            return results;
        }

        /// <summary>
        /// The two BarCodeInterface ports return empty text.
        /// </summary>
        public static string GetCommCodeDesc(BarCodeInterface code)
        {
            string results = "";

            switch (code)
            {
                case BarCodeInterface.SerialPort: results = ""; break;
                case BarCodeInterface.UsbPort: results = ""; break;
            }
            return results;
        }

        /// <summary>
        /// Three SerialFlowControl members are listed, and all return the empty string.
        /// </summary>
        public static string GetCommCodeDesc(SerialFlowControl code)
        {
            string results = "";

            switch (code)
            {
                case SerialFlowControl.None: results = ""; break;
                case SerialFlowControl.XORXOFF: results = ""; break;
                case SerialFlowControl.DSRSTR: results = ""; break;
            }
            return results;
        }
        #endregion

        #region  룰러

        /// <summary>
        /// The four RullerPosition sides each return empty text.
        /// </summary>
        public static string GetCommCodeDesc(RullerPosition code)
        {
            string results = "";

            switch (code)
            {
                case RullerPosition.Top: results = ""; break;
                case RullerPosition.Bottom: results = ""; break;
                case RullerPosition.Left: results = ""; break;
                case RullerPosition.Right: results = ""; break;
            }
            return results;
        }
        #endregion

        #region  Project File

        /// <summary>
        /// Unlike most overloads, this one returns mostly code strings written in hexadecimal form.
        /// Its other results are a Korean word for None, Korean text for Firmware_File, and empty
        /// strings for the three backup types.
        /// </summary>
        public static string GetCommCodeDesc(ProjectFileType code)
        {
            string results = "";

            switch (code)
            {
                // None returns "알수없음" ("unknown") instead of the empty string, so here the empty
                // result is kept for the backup members and unlisted values.
                case ProjectFileType.None: results = "알수없음"; break;
                // Each code string has "0x" followed by four hex digits. Convert.ToInt32(s, 16)
                // accepts the "0x" prefix, while int.Parse with NumberStyles.HexNumber does not.
                case ProjectFileType.Project_Info_File: results = "0x0101"; break;
                case ProjectFileType.Base_Screen_File: results = "0x0201"; break;
                case ProjectFileType.Window_Screen_File: results = "0x0202"; break;
                case ProjectFileType.Overlap_Screen_File: results = "0x0203"; break;
                case ProjectFileType.Key_Window_File: results = "0x0204"; break;
                case ProjectFileType.Fixed_Image_File: results = "0x0301"; break;
                case ProjectFileType.GIF_Image_File: results = "0x0302"; break;
                case ProjectFileType.EMF_Image_File: results = "0x0303"; break;
                case ProjectFileType.AVI_MotionPicture_File: results = "0x0304"; break;
                case ProjectFileType.Common_Setting_Info_File: results = "0x0401"; break;
                case ProjectFileType.Script_File: results = "0x0402"; break;
                case ProjectFileType.TAG_Setting_File: results = "0x0403"; break;
                case ProjectFileType.Recipe_Setting_File: results = "0x0404"; break;
                case ProjectFileType.Multilanguage_Table_File: results = "0x0405"; break;
                case ProjectFileType.Alarm_Setting_File: results = "0x0406"; break;
                case ProjectFileType.Log_Setting_File: results = "0x0407"; break;
                case ProjectFileType.Partz_Liblary_File: results = "0x0408"; break;
                case ProjectFileType.Font_File: results = "0x0409"; break;

                // These two codes use an uppercase letter digit, so a case-sensitive comparison
                // with "0x040a" or "0x040b" would not match.
                case ProjectFileType.Device_Info_File: results = "0x040A"; break;
                case ProjectFileType.Protocol_File: results = "0x040B"; break;
                // Firmware_File returns Korean text ("firmware file") rather than a code, so code
                // that parses the result as hex fails for this member.
                case ProjectFileType.Firmware_File: results = "펌웨어 파일"; break;

                // The three backup members return the empty string, and parsing that as a number
                // fails too. Callers that parse the result must handle these members and None on
                // their own.
                case ProjectFileType.Backup_Logging_File: results = ""; break;
                case ProjectFileType.Backup_Alarm_File: results = ""; break;
                case ProjectFileType.Backup_Recipe_File: results = ""; break;
            }
            return results;
        }
        #endregion

        #region  NamespaceFileEntity

        /// <summary>
        /// NONE, ODD and EVEN each return empty text.
        /// </summary>
        public static string GetCommCodeDesc(ParityType code)
        {
            string results = "";

            switch (code)
            {
                case ParityType.NONE: results = ""; break;
                case ParityType.ODD: results = ""; break;
                case ParityType.EVEN: results = ""; break;
            }
            return results;
        }
        #endregion

        #region  기타 Code


        /// <summary>
        /// The three RulerType shapes all map to the empty string.
        /// </summary>
        public static string GetCommCodeDesc(RulerType code)
        {
            string results = "";

            switch (code)
            {
                case RulerType.Recttangle: results = ""; break;
                case RulerType.HalfEllipse: results = ""; break;
                case RulerType.Ellipse: results = ""; break;
            }
            return results;
        }
        /// <summary>
        /// Left, Center and Right return empty text, like the VAlign overload above.
        /// </summary>
        public static string GetCommCodeDesc(HAlign code)
        {
            string results = "";
            switch (code)
            {
                case HAlign.Left: results = ""; break;
                case HAlign.Center: results = ""; break;
                case HAlign.Right: results = ""; break;
            }
            return results;
        }

        /// <summary>
        /// Five CharDataType sources are listed, each mapped to the empty string.
        /// </summary>
        public static string GetCommCodeDesc(CharDataType code)
        {
            string results = "";

            switch (code)
            {
                case CharDataType.StaticData: results = ""; break;
                case CharDataType.ResourseID: results = ""; break;
                case CharDataType.AddressData: results = ""; break;
                case CharDataType.Number: results = ""; break;
                case CharDataType.ASCII: results = ""; break;
            }
            return results;
        }


        /// <summary>
        /// All five LineStyleMode members have labels. For example, TwoLineB returns
        /// "2줄라인(아래줄은두꺼움)" (two lines, lower one thicker), and TwoLineT returns the upper-thicker
        /// form.
        /// </summary>
        public static string GetCommCodeDesc(LineStyleMode code)
        {
            string results = "";

            switch (code)
            {
                case LineStyleMode.SingleLine: results = "하나의 직선"; break;
                case LineStyleMode.TwoLine: results = "2줄라인"; break;
                case LineStyleMode.TwoLineB: results = "2줄라인(아래줄은두꺼움)"; break;
                // ThreeLine is listed before TwoLineT. Case order has no effect on the result, so
                // TwoLineT still returns "2줄라인(위쪽줄은두꺼움)".
                case LineStyleMode.ThreeLine: results = "삼중선(3개의 선 두께가 일정함.)"; break;
                case LineStyleMode.TwoLineT: results = "2줄라인(위쪽줄은두꺼움)"; break;
            }
            return results;
        }
        #endregion
    }
}
