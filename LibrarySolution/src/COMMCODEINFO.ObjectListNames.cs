/*
 * Turns values of the program's enum types into display text. There is one GetCommCodeName
 * overload per enum, and the compiler picks the overload from the argument's static type. Most
 * overloads look the text up through GetAppResource, passing a resource key and the Korean wording
 * paired with it. A few return fixed literals that do not depend on the current language. Every
 * overload starts from an empty string, sets it inside a switch that has no default branch, and
 * returns it, so any value a switch does not list comes back as an empty string. The methods hold
 * no state and need no particular call order.
 */
using sydetro;
using LibrarySolution;
using System;

namespace LibrarySolution
{
    /// <summary>
    /// 공통코드 관련 함수만 수록된 클래스.
    /// </summary>
    public static partial class COMMCODEINFO
    {
        /// <summary>
        /// 공통코드에 해당하는 선택된 Dash 타입 문자열을 가져오는 함수
        /// </summary>
        /// <param name="code">선 Dash 타입 형식</param>
        /// <returns>해당하는 문자열</returns>
        public static string GetCommCodeName(LineDashType code)
        {
            // Ret starts empty and only a matching case overwrites it. A LineDashType value
            // outside the seven listed, such as one cast from an unlisted integer, therefore
            // returns "" without any resource lookup.
            String Ret = "";
            string strLocalResource = sydetro.iasm.Language;

            // Each case passes GetAppResource a key and the Korean wording written for that key.
            // The two arguments belong together, so editing one means checking the other.
            switch (code)
            {
                case LineDashType.Solid:
                    // Key __SYS_0042 with the text 직선 is also the key the ObjectList overload uses
                    // for DrawLine. Any change to that resource entry shows up both as the solid
                    // dash name and as the line object name.
                    Ret = sydetro.iasm.Module.GetAppResource("__SYS_0042", "직선");
                    break;
                case LineDashType.RDot:
                    // The non-solid dash styles use the consecutive keys __SYS_0393 to __SYS_0398,
                    // one key per style in case order. __SYS_0042 for Solid sits outside that run.
                    Ret = sydetro.iasm.Module.GetAppResource("__SYS_0393", "사각점선");
                    break;
                case LineDashType.PL:
                    Ret = sydetro.iasm.Module.GetAppResource("__SYS_0394", "파선");
                    break;
                case LineDashType.PLDot:
                    Ret = sydetro.iasm.Module.GetAppResource("__SYS_0395", "파선-점선");
                    break;
                case LineDashType.LongP:
                    Ret = sydetro.iasm.Module.GetAppResource("__SYS_0396", "긴 파선");
                    break;
                case LineDashType.LongPD:
                    Ret = sydetro.iasm.Module.GetAppResource("__SYS_0397", "긴 파선 - 점선");
                    break;
                case LineDashType.LongPDD:
                    Ret = sydetro.iasm.Module.GetAppResource("__SYS_0398", "긴 파선 - 점선 - 점선");
                    break;
          
            }
            // Returns "" when no case matched, otherwise the looked-up text.
            return Ret;
        }

        ///<summary>
        ///VAlign 공통 코드를 문자열로 변환
        ///</summary>
        public static string GetCommCodeName(VAlign code)
        {
            // Same empty-default pattern: a VAlign value other than Top, Middle or Bottom leaves
            // Ret as "".
            String Ret = "";
            string strLocalResource = sydetro.iasm.Language;

            // Only three vertical positions are handled. Each has its own key from the consecutive
            // run __SYS_0399, __SYS_0400, __SYS_0401.
            switch (code)
            {
                case VAlign.Top:
                    Ret = sydetro.iasm.Module.GetAppResource("__SYS_0399", "위쪽");
                    break;
                case VAlign.Middle:
                    Ret = sydetro.iasm.Module.GetAppResource("__SYS_0400", "가운데");
                    break;
                case VAlign.Bottom:
                    Ret = sydetro.iasm.Module.GetAppResource("__SYS_0401", "아래쪽");
                    break;

            }
            // Callers get "" for unlisted alignments, so code that shows this text should expect a
            // blank label rather than an exception.
            return Ret;
        }

        /// <summary>
        /// 공통코드에 해당하는 선택된 화면 방향 타입을 문자열열로 가져오는 함수.
        /// </summary>
        /// <param name="code">화면 방향 타입</param>
        /// <returns>해당하는 문자열열</returns>
        public static string GetCommCodeName(ScreenDirect code)
        {
            // Ret stays "" for any ScreenDirect value other than Horizontal or Vertical.
            String Ret = "";
            string strLocalResource = sydetro.iasm.Language;

            // The two screen directions use keys __SYS_0402 and __SYS_0403, which continue
            // directly after the VAlign keys.
            switch (code)
            {
                case ScreenDirect.Horizontal:
                    Ret = sydetro.iasm.Module.GetAppResource("__SYS_0402", "가로");
                    break;
                case ScreenDirect.Vertical:
                    Ret = sydetro.iasm.Module.GetAppResource("__SYS_0403", "세로");
                    break;
            }
            // Returns the looked-up direction name, or "" when the switch matched nothing.
            return Ret;
        }

        /// <summary>
        /// 공통코드에 해당하는 도움날짜 타입을 문자열로 가져오는 함수.
        /// </summary>
        /// <param name="code">도움 날짜 타입</param>
        /// <returns>해당하는 문자열</returns>
        public static string GetCommCodeName(AssistanceDateType code)
        {
            // Unlike the localized overloads, the date layouts are fixed pattern strings, and
            // GetAppResource is never called here. The text is the same whatever the current
            // language is.
            String Ret = "";
            string strLocalResource = sydetro.iasm.Language;

            // The six cases cover every ordering of the three fields year, month and day (3 × 2 ×
            // 1 = 6). Only a value outside those six members yields "".
            switch (code)
            {
                case AssistanceDateType.YYMMDD:
                    // Each pattern writes the two-letter field codes in the order the member name
                    // gives, separated by slashes. YYMMDD gives "YY/MM/DD" and DDMMYY gives
                    // "DD/MM/YY".
                    Ret = "YY/MM/DD";
                    break;
                case AssistanceDateType.YYDDMM:
                    Ret = "YY/DD/MM";
                    break;
                case AssistanceDateType.DDYYMM:
                    Ret = "DD/YY/MM";
                    break;
                case AssistanceDateType.DDMMYY:
                    Ret = "DD/MM/YY";
                    break;
                case AssistanceDateType.MMDDYY:
                    Ret = "MM/DD/YY";
                    break;
                case AssistanceDateType.MMYYDD:
                    Ret = "MM/YY/DD";
                    break;
            }
            // The returned pattern text is not translated, so any code that parses it can rely on
            // the field letters YY, MM and DD appearing exactly as written here.
            return Ret;
        }

        /// <summary>
        /// 공통코드에 해당하는 메뉴 키 위치 타입을 문자열로 반환하는 함수.
        /// </summary>
        /// <param name="code">메뉴 키 위치 타입 코드</param>
        /// <returns>메뉴 키 위치 변환된 문자열</returns>
        public static string GetCommCodeName(MenuKeyLocation code)
        {
            // Ret stays "" unless code is one of the four corner positions listed below.
            String Ret = "";
            string strLocalResource = sydetro.iasm.Language;

            // Each corner has its own key in the consecutive run __SYS_0404 to __SYS_0407, in the
            // order TopLeft, TopRight, BottomLeft, BottomRight.
            switch (code)
            {
                case MenuKeyLocation.TopLeft:
                    Ret = sydetro.iasm.Module.GetAppResource("__SYS_0404", "위에서왼쪽");
                    break;
                case MenuKeyLocation.TopRight:
                    Ret = sydetro.iasm.Module.GetAppResource("__SYS_0405", "위에서 오른쪽");
                    break;
                case MenuKeyLocation.BottomLeft:
                    Ret = sydetro.iasm.Module.GetAppResource("__SYS_0406", "아래에서 왼쪽");
                    break;
                case MenuKeyLocation.BottomRight:
                    Ret = sydetro.iasm.Module.GetAppResource("__SYS_0407", "아래에서 오른쪽");
                    break;
            }
            // Returns the localized corner name, or "" for an unlisted MenuKeyLocation.
            return Ret;
        }

        /// <summary>
        /// 공통코자 통신 옵션 타입을 문자열로 반환하는 함수.
        /// </summary>
        /// <param name="code">통신 옵션 타입</param>
        /// <returns>해당하는 문자열</returns>
        public static string GetCommCodeName(CommOptionTypes code)
        {
            // Ret keeps "" for any CommOptionTypes value other than RS232C, Ethernet or Usb.
            String Ret = "";
            string strLocalResource = sydetro.iasm.Language;

            // Communication option names are returned as literals, not resources, so they read the
            // same in every language.
            switch (code)
            {
                case CommOptionTypes.RS232C:
                    Ret = "RS232C";
                    break;
                case CommOptionTypes.Ethernet:
                    Ret = "Ethernet";
                    break;
                case CommOptionTypes.Usb:
                    // This overload returns upper-case "USB", while the CommInterfaceType overload
                    // returns "Usb" for its Usb member. Code that compares the strings from the
                    // two overloads cannot treat them as equal.
                    Ret = "USB";
                    break;
            }
            return Ret;
        }

        /// <summary>
        /// 공통코드에 해당하는 통신 인터페이스 타입을 문자열로 가져오는 함수.
        /// </summary>
        /// <param name="code">통신 인터페이스 타입</param>
        /// <returns>해당하는 문자열</returns>
        public static string GetCommCodeName(CommInterfaceType code)
        {
            // Ret keeps "" for any CommInterfaceType value other than the four interfaces handled
            // here.
            String Ret = "";
            string strLocalResource = sydetro.iasm.Language;

            // Like the option overload, interface names are fixed literals and skip GetAppResource
            // entirely.
            switch (code)
            {
                case CommInterfaceType.Serial:
                    // The serial interface is named "Serial" here, whereas the option overload
                    // names its serial choice "RS232C".
                    Ret = "Serial";
                    break;
                case CommInterfaceType.Ethernet:
                    Ret = "Ethernet";
                    break;
                case CommInterfaceType.Usb:
                    Ret = "Usb";
                    break;
                case CommInterfaceType.Can:
                    Ret = "Can";
                    break;
            }
            return Ret;
        }

        /// <summary>
        /// 공통코드에 해당하는 객체 리스트 타입을 문자열로 가져오는 함수.
        /// </summary>
        /// <param name="code">객체 리스트 타입</param>
        /// <returns> 해당하는 문자열</returns>
        public static string GetCommCodeName(ObjectList code)
        {
            // Ret stays "" for any ObjectList member not among the cases below, so an object type
            // added to the enum shows a blank name until a case is written for it.
            String Ret = "";
            string strLocalResource = sydetro.iasm.Language;

            // This switch calls the five-argument GetAppResource form with the last three
            // arguments empty. It reaches it as iasm through the using sydetro directive, whereas
            // the other localized overloads use the two-argument form with the full sydetro
            // prefix.
            switch (code)
            {
                // The drawing shapes use keys in the __SYS_0042 to __SYS_0055 range, except
                // DrawRoundRectangle and DrawCircle, which use __SYS_0408 and __SYS_0409. A key
                // therefore cannot be worked out from the member's position.
                case ObjectList.DrawLine:
                    Ret = iasm.Module.GetAppResource("__SYS_0042", "직선", "", "", "");
                    // __SYS_0042 is shared with LineDashType.Solid in the first overload, so both
                    // names change together if that resource entry changes.
                    break;
                case ObjectList.DrawRectangle:
                    Ret = iasm.Module.GetAppResource("__SYS_0043", "사각형", "", "", "");
                    break;
                case ObjectList.DrawRoundRectangle:
                    Ret = iasm.Module.GetAppResource("__SYS_0408", "모서리가 둥근 사각형", "", "", "");
                    break;
                case ObjectList.DrawCircle:
                    Ret = iasm.Module.GetAppResource("__SYS_0409", "원형", "", "", "");
                    break;
                case ObjectList.DrawImage:
                    Ret = iasm.Module.GetAppResource("__SYS_0046", "이미지", "", "", "");
                    break;
                case ObjectList.DrawText:
                    Ret = iasm.Module.GetAppResource("__SYS_0047", "텍스트", "", "", "");
                    break;
                case ObjectList.DrawPolygon:
                    Ret = iasm.Module.GetAppResource("__SYS_0048", "다각형", "", "", "");
                    break;
                case ObjectList.DrawMultiLine:
                    Ret = iasm.Module.GetAppResource("__SYS_0049", "다중선", "", "", "");
                    break;
                case ObjectList.DrawArc:
                    Ret = iasm.Module.GetAppResource("__SYS_0050", "호", "", "", "");
                    break;
                case ObjectList.DrawChord:
                    Ret = iasm.Module.GetAppResource("__SYS_0051", "현", "", "", "");
                    break;
                case ObjectList.DrawFan:
                    Ret = iasm.Module.GetAppResource("__SYS_0052", "부채꼴", "", "", "");
                    break;
                case ObjectList.DrawRectRuler:
                    Ret = iasm.Module.GetAppResource("__SYS_0053", "사각 눈금", "", "", "");
                    break;
                case ObjectList.DrawEllipseRuler:
                    Ret = iasm.Module.GetAppResource("__SYS_0054", "원눈금", "", "", "");
                    break;
                case ObjectList.DrawEllipseHalfRuler:
                    Ret = iasm.Module.GetAppResource("__SYS_0055", "반원 눈금", "", "", "");
                    break;
                case ObjectList.GraphicBitLamp:
                    Ret = iasm.Module.GetAppResource("__SYS_0056", "비트램프", "", "", "");
                    break;
                // GraphicNLamp uses __SYS_3080, far from its neighbours __SYS_0056 and __SYS_0058.
                // Each key must be read from its case, not inferred from a numbering pattern.
                case ObjectList.GraphicNLamp:
                    Ret = iasm.Module.GetAppResource("__SYS_3080", "N상램프", "", "", "");
                    break;
                case ObjectList.GraphicWordLamp:
                    Ret = iasm.Module.GetAppResource("__SYS_0058", "워드램프", "", "", "");
                    break;
                case ObjectList.GraphicBitSwitch:
                    Ret = iasm.Module.GetAppResource("__SYS_0059", "비트스위치", "", "", "");
                    break;
                case ObjectList.GraphicWordSwitch:
                    Ret = iasm.Module.GetAppResource("__SYS_0060", "워드스위치", "", "", "");
                    break;
                case ObjectList.GraphicScreenChangeSw:
                    Ret = iasm.Module.GetAppResource("__SYS_0061", "화면전환스위치", "", "", "");
                    break;
                case ObjectList.GraphicSpecial:
                    Ret = iasm.Module.GetAppResource("__SYS_0062", "특수스위치", "", "", "");
                    break;
                case ObjectList.GraphicMultiSwitch:
                    Ret = iasm.Module.GetAppResource("__SYS_0063", "다중스위치", "", "", "");
                    break;
                case ObjectList.GraphicNumberInput:
                    Ret = iasm.Module.GetAppResource("__SYS_0064", "수치입력", "", "", "");
                    break;
                case ObjectList.GraphicNumberDisplay:
                    Ret = iasm.Module.GetAppResource("__SYS_0065", "수치표시", "", "", "");
                    break;
                // The ASCII input and display objects use __SYS_0412 and __SYS_0413, outside the
                // __SYS_0064 to __SYS_0068 run of the cases around them.
                case ObjectList.GraphicASCIIInput:
                    Ret = iasm.Module.GetAppResource("__SYS_0412", "아스키입력", "", "", "");
                    break;
                case ObjectList.GraphicASCIIDisplay:
                    Ret = iasm.Module.GetAppResource("__SYS_0413", "아스키표시", "", "", "");
                    break;
                case ObjectList.GraphicAlarmExplorer:
                    // __SYS_0068 is also used by SpButtonLargeType.AlrarmExplore, so the alarm
                    // explorer object and its special button share one resource entry.
                    Ret = iasm.Module.GetAppResource("__SYS_0068", "알람탐색기", "", "", "");
                    break;
                case ObjectList.GraphicLogAlarm:
                    Ret = iasm.Module.GetAppResource("__SYS_0069", "이력알람기", "", "", "");
                    break;
                case ObjectList.GraphicRecipeListEdit:
                    // The recipe editor object uses __SYS_0070. The SpButtonLargeType.RecipeEditor
                    // case carries the same Korean wording under a different key, __SYS_0425, so
                    // the two names can differ if their resource entries are changed separately.
                    Ret = iasm.Module.GetAppResource("__SYS_0070", "레시피편집기", "", "", "");
                    break;
                case ObjectList.GraphicBitWindows:
                    Ret = iasm.Module.GetAppResource("__SYS_0071", "비트윈도우호출", "", "", "");
                    break;
                case ObjectList.GraphicWordWindows:
                    Ret = iasm.Module.GetAppResource("__SYS_0072", "워드윈도우호출", "", "", "");
                    break;
                case ObjectList.GraphicBitMeg:
                    Ret = iasm.Module.GetAppResource("__SYS_0073", "비트메시지", "", "", "");
                    break;
                case ObjectList.GraphicWordMeg:
                    Ret = iasm.Module.GetAppResource("__SYS_0074", "워드메시지", "", "", "");
                    break;
                case ObjectList.GraphicPanelRect:
                    Ret = iasm.Module.GetAppResource("__SYS_0075", "막대그래프", "", "", "");
                    break;
                case ObjectList.GraphicPie:
                    Ret = iasm.Module.GetAppResource("__SYS_0076", "파이그래프", "", "", "");
                    break;
                case ObjectList.GraphicStatisticsGraph:
                    Ret = iasm.Module.GetAppResource("__SYS_0077", "통계그래프", "", "", "");
                    break;
                case ObjectList.GraphicRealTrend:
                    Ret = iasm.Module.GetAppResource("__SYS_0078", "실시간트렌드", "", "", "");
                    break;
                case ObjectList.GraphicLoggingTrend:
                    // The logging trend object uses __SYS_0079 with the text 로깅트렌드.
                    // SpButtonLargeType.LogginTrend uses a separate key, __SYS_0424, with the
                    // longer wording 로깅트렌드그래프.
                    Ret = iasm.Module.GetAppResource("__SYS_0079", "로깅트렌드", "", "", "");
                    break;
                case ObjectList.GraphicRealDistribution:
                    Ret = iasm.Module.GetAppResource("__SYS_0080", "실시간분포도", "", "", "");
                    break;
                case ObjectList.GraphicPanelCircle:
                    Ret = iasm.Module.GetAppResource("__SYS_0420", "판넬그래프", "", "", "");
                    break;
                case ObjectList.GraphicLoggingDistribution:
                    Ret = iasm.Module.GetAppResource("__SYS_0082", "로깅분포도", "", "", "");
                    break;
                case ObjectList.GraphicDigitalClock:
                    Ret = iasm.Module.GetAppResource("__SYS_0083", "디지털시계", "", "", "");
                    break;
                case ObjectList.GraphicTableList:
                    Ret = iasm.Module.GetAppResource("__SYS_0421", "테이블리스트", "", "", "");
                    break;
                case ObjectList.GraphicTableListEditor:
                    Ret = iasm.Module.GetAppResource("__SYS_0422", "테이블리스트편집기", "", "", "");
                    break;
                case ObjectList.GraphicFileManager:
                    // __SYS_0086, __SYS_0087 and __SYS_0089 for file manager, file list and
                    // multimedia are reused by the matching SpButtonLargeType cases.
                    Ret = iasm.Module.GetAppResource("__SYS_0086", "파일매니저", "", "", "");
                    break;
                case ObjectList.GraphicFileList:
                    Ret = iasm.Module.GetAppResource("__SYS_0087", "파일리스트", "", "", "");
                    break;
                case ObjectList.GraphicOptionList:
                    Ret = iasm.Module.GetAppResource("__SYS_0088", "옵션리스트", "", "", "");
                    break;
                case ObjectList.GraphicMultimedia:
                    Ret = iasm.Module.GetAppResource("__SYS_0089", "멀티미디어", "", "", "");
                    break;
                case ObjectList.GraphicLogTable:
                    // __SYS_0090 and __SYS_0091 for the logging tables are likewise shared with
                    // SpButtonLargeType.LoggingTable and SystemLoggingTable.
                    Ret = iasm.Module.GetAppResource("__SYS_0090", "로깅테이블", "", "", "");
                    break;
                case ObjectList.GraphicSystemLoggingTable:
                    Ret = iasm.Module.GetAppResource("__SYS_0091", "시스템로깅테이블", "", "", "");
                    break;
                case ObjectList.GraphicPointMove:
                    Ret = iasm.Module.GetAppResource("__SYS_0092", "좌표이동", "", "", "");
                    break;
            }
            // Returns the localized object name, or "" when the ObjectList value has no case.
            return Ret;
        }

        /// <summary>
        /// 공통코드에 해당하는 바코드 저장 위치 타입을 문자열로 가져오는 함수.
        /// </summary>
        /// <param name="code">바코드 저장 위치 타입</param>
        /// <returns>해당 문자열</returns>
        public static string GetCommCodeName(BarCodeSaveLocation code)
        {
            // Only Device is handled, so every other BarCodeSaveLocation value returns "".
            String Ret = "";
            string strLocalResource = sydetro.iasm.Language;

            switch (code)
            {
                case BarCodeSaveLocation.Device:
                    // The single case looks up key __SYS_0201 with the text 디바이스.
                    Ret = sydetro.iasm.Module.GetAppResource("__SYS_0201", "디바이스");
                    break;
            }
            return Ret;
        }

        /// <summary>
        /// 공통코드에 해당하는 예약/확인 설정 타입을 문자열로 가져오는 함수.
        /// </summary>
        /// <param name="code">예약 확인 설정 타입</param>
        /// <returns>해당하는 문자열</returns>
        public static string GetCommCodeName(LogAlramConfirmTypes code)
        {
            // Ret stays "" for any LogAlramConfirmTypes value other than None, Confirm or
            // NoneConfirm.
            String Ret = "";
            string strLocalResource = sydetro.iasm.Language;

            // None is a listed case mapped to __SYS_0129, 미사용. It yields visible text, unlike
            // unlisted values, which yield "".
            switch (code)
            {
                case LogAlramConfirmTypes.None:
                    Ret = sydetro.iasm.Module.GetAppResource("__SYS_0129", "미사용");
                    break;
                case LogAlramConfirmTypes.Confirm:
                    Ret = sydetro.iasm.Module.GetAppResource("__SYS_0097", "확인");
                    break;
                case LogAlramConfirmTypes.NoneConfirm:
                    // NoneConfirm uses __SYS_0423, while Confirm uses __SYS_0097, so the confirmed
                    // and unconfirmed labels come from unrelated keys.
                    Ret = sydetro.iasm.Module.GetAppResource("__SYS_0423", "미확인");
                    break;
            }
            return Ret;
        }

        /// <summary>
        /// 공통코드에 해당하는 정렬 타입을 문자열로 가져오는 함수.
        /// </summary>
        /// <param name="code">정렬 타입</param>
        /// <returns>해당하는 문자열</returns>
        public static string GetCommCodeName(FileListOrderby code)
        {
            // Ret stays "" for any FileListOrderby value other than Ascending or Descending.
            String Ret = "";
            string strLocalResource = sydetro.iasm.Language;

            // The two sort directions use the consecutive keys __SYS_0302 and __SYS_0303.
            switch (code)
            {
                case FileListOrderby.Ascending:
                    Ret = sydetro.iasm.Module.GetAppResource("__SYS_0302", "오름차순");
                    break;
                case FileListOrderby.Descending:
                    Ret = sydetro.iasm.Module.GetAppResource("__SYS_0303", "내림차순");
                    break;
            }
            return Ret;
        }

        /// <summary>
        /// 공통코드에 해당하는 Button 크기 타입을 문자열로 가져오는 함수.
        /// </summary>
        /// <param name="code">Button 크기 타입</param>
        /// <returns>해당하는 문자열</returns>
        public static string GetCommCodeName(SpButtonLargeType code)
        {
            // Ret stays "" for any SpButtonLargeType value not among the eleven cases below.
            String Ret = "";
            string strLocalResource = sydetro.iasm.Language;

            // Six of these cases reuse keys from the ObjectList overload: __SYS_0068, __SYS_0090,
            // __SYS_0091, __SYS_0086, __SYS_0087 and __SYS_0089. Changing one of those entries
            // renames both the object type and the special button category.
            switch (code)
            {
                case SpButtonLargeType.HistoryExplore:
                    // HistoryExplore uses __SYS_0373, 이력알람, which is not the __SYS_0069 key the
                    // ObjectList overload uses for its log alarm object.
                    Ret = sydetro.iasm.Module.GetAppResource("__SYS_0373", "이력알람");
                    break;
                case SpButtonLargeType.AlrarmExplore:
                    Ret = sydetro.iasm.Module.GetAppResource("__SYS_0068", "알람탐색기");
                    break;
                case SpButtonLargeType.LoggingTable:
                    Ret = sydetro.iasm.Module.GetAppResource("__SYS_0090", "로깅테이블");
                    break;
                case SpButtonLargeType.LogginTrend:
                    Ret = sydetro.iasm.Module.GetAppResource("__SYS_0424", "로깅트렌드그래프");
                    break;
                case SpButtonLargeType.SystemLoggingTable:
                    Ret = sydetro.iasm.Module.GetAppResource("__SYS_0091", "시스템로깅테이블");
                    break;
                case SpButtonLargeType.RecipeEditor:
                    Ret = sydetro.iasm.Module.GetAppResource("__SYS_0425", "레시피편집기");
                    break;
                case SpButtonLargeType.FileManager:
                    Ret = sydetro.iasm.Module.GetAppResource("__SYS_0086", "파일매니저");
                    break;
                case SpButtonLargeType.FileList:
                    Ret = sydetro.iasm.Module.GetAppResource("__SYS_0087", "파일리스트");
                    break;
                case SpButtonLargeType.Multimedia:
                    Ret = sydetro.iasm.Module.GetAppResource("__SYS_0089", "멀티미디어");
                    break;
                case SpButtonLargeType.Another:
                    // Another and ControlKey use __SYS_0426 and __SYS_0427, which follow directly
                    // after the RecipeEditor key __SYS_0425.
                    Ret = sydetro.iasm.Module.GetAppResource("__SYS_0426", "기타");
                    break;
                case SpButtonLargeType.ControlKey:
                    Ret = sydetro.iasm.Module.GetAppResource("__SYS_0427", "컨트롤키");
                    break;
            }
            return Ret;
        }

        /// <summary>
        /// 공통코드 해당하는 Detail Button 타입을 문자열로 가져오는 함수.
        /// </summary>
        /// <param name="code">Detail Button 타입</param>
        /// <returns>해당하는 문자열</returns>
        public static string GetCommCodeName(HistoryExplore_Sub code)
        {
            // Ret stays "" for any HistoryExplore_Sub value not among the fourteen button actions
            // listed.
            String Ret = "";
            string strLocalResource = sydetro.iasm.Language;

            // The ten history-specific actions use the consecutive keys __SYS_0428 to __SYS_0437.
            switch (code)
            {
                case HistoryExplore_Sub.RepairDataAllDelete:
                    Ret = sydetro.iasm.Module.GetAppResource("__SYS_0428", "복구된 데이터 모두 삭제");
                    break;
                case HistoryExplore_Sub.DetailWindowsShow:
                    Ret = sydetro.iasm.Module.GetAppResource("__SYS_0429", "상세윈도우보기");
                    break;
                case HistoryExplore_Sub.SelectedDataDelete:
                    Ret = sydetro.iasm.Module.GetAppResource("__SYS_0430", "선택된 데이터 삭제");
                    break;
                case HistoryExplore_Sub.SelectedDataComFirm:
                    Ret = sydetro.iasm.Module.GetAppResource("__SYS_0431", "선택된 데이터 확인");
                    break;
                case HistoryExplore_Sub.SelecedHistoryAlramCounterDelete:
                    Ret = sydetro.iasm.Module.GetAppResource("__SYS_0432", "선택된 이력 알람 발생횟수 삭제");
                    break;
                case HistoryExplore_Sub.HistoryAlramFilter:
                    Ret = sydetro.iasm.Module.GetAppResource("__SYS_0433", "이력 알람필터");
                    break;
                case HistoryExplore_Sub.ALLHistoryAlramCounterDelete:
                    Ret = sydetro.iasm.Module.GetAppResource("__SYS_0434", "전체 이력 알람 발생 횟수 삭제");
                    break;
                case HistoryExplore_Sub.CurrentPageDataDelete:
                    Ret = sydetro.iasm.Module.GetAppResource("__SYS_0435", "현재 페이지 데이터 삭제");
                    break;
                case HistoryExplore_Sub.CurrentPdataDataComfirm:
                    Ret = sydetro.iasm.Module.GetAppResource("__SYS_0436", "현재 페이지 데이터 확인");
                    break;
                case HistoryExplore_Sub.DataPrint:
                    Ret = sydetro.iasm.Module.GetAppResource("__SYS_0437", "데이터 인쇄");
                    break;
                case HistoryExplore_Sub.PageDown:
                    // The four scrolling actions use __SYS_0229 to __SYS_0232. The alarm explorer,
                    // logging table and system logging table overloads use the same keys, so their
                    // scroll buttons share one set of resource entries.
                    Ret = sydetro.iasm.Module.GetAppResource("__SYS_0229", "페이지 아래로");
                    break;
                case HistoryExplore_Sub.PageUp:
                    Ret = sydetro.iasm.Module.GetAppResource("__SYS_0230", "페이지 위로");
                    break;
                case HistoryExplore_Sub.LineDown:
                    Ret = sydetro.iasm.Module.GetAppResource("__SYS_0231", "한 줄 아래로");
                    break;
                case HistoryExplore_Sub.LineUp:
                    Ret = sydetro.iasm.Module.GetAppResource("__SYS_0232", "한 줄 위로");
                    break;
            }
            return Ret;
        }

        /// <summary>
        /// 공통코드에 해당하는 Alarm Button 타입을 문자열로 가져오는 함수.
        /// </summary>
        /// <param name="code">Alarm Button 타입</param>
        /// <returns> 해당하는 문자열</returns>
        public static string GetCommCodeName(AlrarmExplore_Sub code)
        {
            // Ret stays "" for any AlrarmExplore_Sub value other than the four scrolling actions.
            String Ret = "";
            string strLocalResource = sydetro.iasm.Language;

            // Only page and line scrolling are mapped, reusing keys __SYS_0229 to __SYS_0232
            // exactly as the HistoryExplore_Sub overload does.
            switch (code)
            {
                case AlrarmExplore_Sub.PageDown:
                    Ret = sydetro.iasm.Module.GetAppResource("__SYS_0229", "페이지 아래로");
                    break;
                case AlrarmExplore_Sub.PageUp:
                    Ret = sydetro.iasm.Module.GetAppResource("__SYS_0230", "페이지 위로");
                    break;
                case AlrarmExplore_Sub.LineDown:
                    Ret = sydetro.iasm.Module.GetAppResource("__SYS_0231", "한 줄 아래로");
                    break;
                case AlrarmExplore_Sub.LineUp:
                    Ret = sydetro.iasm.Module.GetAppResource("__SYS_0232", "한 줄 위로");
                    break;
            }
            return Ret;
        }

        /// <summary>
        /// 공통코드에 해당하는 Logging Trend Button 타입을 문자열로 가져오는 함수.
        /// </summary>
        /// <param name="code">Logging Trend Button 타입</param>
        /// <returns>해당하는 문자열</returns>
        public static string GetCommCodeName(LoggingTrend_Sub code)
        {
            // Ret stays "" for any LoggingTrend_Sub value not among the six navigation and search
            // actions below.
            String Ret = "";
            string strLocalResource = sydetro.iasm.Language;

            // The first five actions use the consecutive keys __SYS_0438 to __SYS_0442, in case
            // order.
            switch (code)
            {
                case LoggingTrend_Sub.FirstDataView:
                    Ret = sydetro.iasm.Module.GetAppResource("__SYS_0438", "가장 첫번째 데이터 보기");
                    break;
                case LoggingTrend_Sub.LastDataView:
                    Ret = sydetro.iasm.Module.GetAppResource("__SYS_0439", "가장 마지막 데이터 보기");
                    break;
                case LoggingTrend_Sub.BeforeDataView:
                    Ret = sydetro.iasm.Module.GetAppResource("__SYS_0440", "이전 데이터 보기");
                    break;
                case LoggingTrend_Sub.NextDataView:
                    Ret = sydetro.iasm.Module.GetAppResource("__SYS_0441", "다음 데이터 보기");
                    break;
                case LoggingTrend_Sub.SearchDataTimeView:
                    Ret = sydetro.iasm.Module.GetAppResource("__SYS_0442", "날짜로 검색해서 보기");
                    break;
                case LoggingTrend_Sub.SearchDataTimeClose:
                    // SearchDataTimeClose uses __SYS_3081, outside the __SYS_0438 to __SYS_0442
                    // run of the other trend actions.
                    Ret = sydetro.iasm.Module.GetAppResource("__SYS_3081", "날짜검색 닫기");
                    break;
            }
            return Ret;
        }

        /// <summary>
        /// 공통코드에 해당하는 Logging Table Button 타입을 문자열로 가져오는 슝수.
        /// </summary>
        /// <param name="code">Logging Table Button 타입</param>
        /// <returns>해당하는 문자열</returns>
        public static string GetCommCodeName(LoggingTable_Sub code)
        {
            // Ret stays "" for any LoggingTable_Sub value other than the four scrolling actions.
            String Ret = "";
            string strLocalResource = sydetro.iasm.Language;

            // This switch repeats the AlrarmExplore_Sub mapping case for case, using keys
            // __SYS_0229 to __SYS_0232.
            switch (code)
            {
                case LoggingTable_Sub.PageDown:
                    Ret = sydetro.iasm.Module.GetAppResource("__SYS_0229", "페이지 아래로");
                    break;
                case LoggingTable_Sub.PageUp:
                    Ret = sydetro.iasm.Module.GetAppResource("__SYS_0230", "페이지 위로");
                    break;
                case LoggingTable_Sub.LineDown:
                    Ret = sydetro.iasm.Module.GetAppResource("__SYS_0231", "한 줄 아래로");
                    break;
                case LoggingTable_Sub.LineUp:
                    Ret = sydetro.iasm.Module.GetAppResource("__SYS_0232", "한 줄 위로");
                    break;
            }
            return Ret;
        }

        /// <summary>
        /// 공통코드에 해당하는 System Logging Table Button 타입을 문자열로 가져오는 함수.
        /// </summary>
        /// <param name="code">System Logging Table Button 타입</param>
        /// <returns>해당하는 문자열</returns>
        public static string GetCommCodeName(SystemLoggingTable_Sub code)
        {
            // Ret stays "" for any SystemLoggingTable_Sub value other than the four scrolling
            // actions.
            String Ret = "";
            string strLocalResource = sydetro.iasm.Language;

            // Same four scroll keys as the other sub-button overloads, so all four tables show
            // identical scroll labels for a given resource set.
            switch (code)
            {
                case SystemLoggingTable_Sub.PageDown:
                    Ret = sydetro.iasm.Module.GetAppResource("__SYS_0229", "페이지 아래로");
                    break;
                case SystemLoggingTable_Sub.PageUp:
                    Ret = sydetro.iasm.Module.GetAppResource("__SYS_0230", "페이지 위로");
                    break;
                case SystemLoggingTable_Sub.LineDown:
                    Ret = sydetro.iasm.Module.GetAppResource("__SYS_0231", "한 줄 아래로");
                    break;
                case SystemLoggingTable_Sub.LineUp:
                    Ret = sydetro.iasm.Module.GetAppResource("__SYS_0232", "한 줄 위로");
                    break;
            }
            return Ret;
        }

        /// <summary>
        /// 공통코드에 해당하는 점멸 속도 타입을 문자열로 가져오는 함수.
        /// </summary>
        /// <param name="code">점멸속도 타입</param>
        /// <returns>해당하는 문자열</returns>
        public static string GetCommCodeName(SetBlinkSpeed code)
        {
            // Ret stays "" for any SetBlinkSpeed value other than Slow, Normal or Fast.
            String Ret = "";
            string strLocalResource = sydetro.iasm.Language;

            // The three speeds use the consecutive keys __SYS_0126, __SYS_0127 and __SYS_0128,
            // from slowest to fastest.
            switch (code)
            {
                case SetBlinkSpeed.Slow:
                    Ret = sydetro.iasm.Module.GetAppResource("__SYS_0126", "느리게");
                    break;
                case SetBlinkSpeed.Normal:
                    Ret = sydetro.iasm.Module.GetAppResource("__SYS_0127", "보통");
                    break;
                case SetBlinkSpeed.Fast:
                    Ret = sydetro.iasm.Module.GetAppResource("__SYS_0128", "빠르게");
                    break;

            }
            return Ret;
        }

        /// <summary>
        /// 공통코드에 해당하는 수치 값 사용 타입을 문자열로 가져오는 함수.
        /// </summary>
        /// <param name="code">수치 값 사용 타입</param>
        /// <returns>해당하는 문자열</returns>
        public static string GetCommCodeName(NumberValueUse code)
        {
            // Ret stays "" for any NumberValueUse value other than the two listed.
            String Ret = "";
            string strLocalResource = sydetro.iasm.Language;

            // Both cases return the member's own name as a fixed, untranslated literal.
            // StatusNumber gives "StatusNumber" and LinkResourceID gives "LinkResourceID".
            switch (code)
            {
                case NumberValueUse.StatusNumber:
                    Ret = "StatusNumber";
                    break;
                case NumberValueUse.LinkResourceID:
                    Ret = "LinkResourceID";
                    break;
            }
            // No resource lookup happens in this overload, so the returned text never changes with
            // the current language.
            return Ret;
        }
    }
}
