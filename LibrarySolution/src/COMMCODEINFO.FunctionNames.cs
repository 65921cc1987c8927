/*
 * Turns enum values used across the project into display strings, with one GetCommCodeName
 * overload per enum type, and the compiler picks the overload from the argument's declared type.
 * Each overload starts from an empty string and switches over the enum's members. A case either
 * assigns a fixed literal or takes the text returned by sydetro.iasm.Module.GetAppResource, which
 * it calls with a resource key and a Korean text. No switch has a default branch, so any value a
 * switch does not list, such as an integer cast to the enum, yields the empty string. The
 * overloads share no state and need no call order.
 */
using System;
using sydetro;

namespace LibrarySolution
{
    public static partial class COMMCODEINFO
    {
        #region [ 연산숑 타입 ]
        /// <summary>
        /// Bit action labels come from two sources. BitOn and BitOff map to the fixed English words
        /// "Set" and "Reset" and are never looked up. DoingClickOn and BitSwitching go through
        /// GetAppResource. For example, GetCommCodeName(BitFunctionType.BitOff) returns "Reset"
        /// whatever the resource tables hold.
        /// </summary>
        public static string GetCommCodeName(BitFunctionType code)
        {
            // The empty string is what comes back for any value the switch does not name, so this
            // method returns "" instead of throwing for an unknown value; the same holds for every
            // overload below.
            string retVal = "";
            switch (code)
            {
                case BitFunctionType.BitOn: retVal = "Set"; break;
                case BitFunctionType.BitOff: retVal = "Reset"; break;
                // The label is whatever GetAppResource returns for key __SYS_0443 together with
                // the Korean text passed beside it; this method does not post-process it.
                case BitFunctionType.DoingClickOn: retVal = sydetro.iasm.Module.GetAppResource("__SYS_0443", "모멘터리"); break;
                case BitFunctionType.BitSwitching: retVal = sydetro.iasm.Module.GetAppResource("__SYS_0175", "반전"); break;
            }
            return retVal;
        }
        /// <summary>
        /// Special-key function labels: all three listed members are resolved through
        /// GetAppResource, each with its own key, so none of these labels is a literal in this
        /// method.
        /// </summary>
        public static string GetCommCodeName(SpecialFunctionType code)
        {
            string retVal = "";
            switch (code)
            {

                case SpecialFunctionType.Special: retVal = sydetro.iasm.Module.GetAppResource("__SYS_0444", "특수키"); break;
                case SpecialFunctionType.ASCII: retVal = sydetro.iasm.Module.GetAppResource("__SYS_0445", "아스키"); break;
                case SpecialFunctionType.Unicode: retVal = sydetro.iasm.Module.GetAppResource("__SYS_0138", "유니코드"); break;
            }
            return retVal;
        }
        /// <summary>
        /// Screen function labels mix both sources. Device, PrevScreen and Fixed are resource
        /// lookups, while AddOne and MinusOne return the fixed step strings "+1" and "-1"
        /// untranslated.
        /// </summary>
        public static string GetCommCodeName(ScreenFunctionType code)
        {
            string retVal = "";
            switch (code)
            {
                // Key __SYS_0201 is also used by NumberConditionType.Device further down, so both
                // lists show the same text for Device and a change to that resource affects both.
                case ScreenFunctionType.Device: retVal = sydetro.iasm.Module.GetAppResource("__SYS_0201", "디바이스"); break;
                case ScreenFunctionType.AddOne: retVal = "+1"; break;
                case ScreenFunctionType.MinusOne: retVal = "-1"; break;
                case ScreenFunctionType.PrevScreen: retVal = sydetro.iasm.Module.GetAppResource("__SYS_0446", "이전화면"); break;
                case ScreenFunctionType.Fixed: retVal = sydetro.iasm.Module.GetAppResource("__SYS_0447", "고정"); break;
            }
            return retVal;
        }

        /// <summary>
        /// Word function labels: all six listed members are resource lookups. Script uses key
        /// __SYS_0183, while the other five use the consecutive keys __SYS_0448 to __SYS_0452 in
        /// member order. A new member needs its own key unless it should share text with an
        /// existing label.
        /// </summary>
        public static string GetCommCodeName(WordFunctionType code)
        {
            string retVal = "";
            switch (code)
            {
                case WordFunctionType.WriteNumber: retVal = sydetro.iasm.Module.GetAppResource("__SYS_0448", "값 쓰기"); break;
                case WordFunctionType.AddNumber: retVal = sydetro.iasm.Module.GetAppResource("__SYS_0449", "값 더하기"); break;
                case WordFunctionType.MinusNumber: retVal = sydetro.iasm.Module.GetAppResource("__SYS_0450", "값 뺴기"); break;
                case WordFunctionType.Script: retVal = sydetro.iasm.Module.GetAppResource("__SYS_0183", "스크립트"); break;
                case WordFunctionType.SPAdd: retVal = sydetro.iasm.Module.GetAppResource("__SYS_0451", "특정 자릿수 증가"); break;
                case WordFunctionType.SPMinus: retVal = sydetro.iasm.Module.GetAppResource("__SYS_0452", "특정 자릿수 감소"); break;
            }
            return retVal;
        }

        /// <summary>
        /// Digit encoding labels are fixed literals. For example,
        /// GetCommCodeName(WordFunctionSP.BCD) gives "BCD", while a cast such as (WordFunctionSP)99
        /// matches no case and gives "".
        /// </summary>
        public static string GetCommCodeName(WordFunctionSP code)
        {
            string retVal = "";
            switch (code)
            {
                case WordFunctionSP.HEX: retVal = "HEX"; break;
                case WordFunctionSP.BCD: retVal = "BCD"; break;
            }
            return retVal;
        }

        /// <summary>
        /// Each listed member returns its own name as a literal, which is the same text
        /// Enum.ToString gives for these six members. Because the strings are written out, renaming
        /// a member does not change its label here.
        /// </summary>
        public static string GetCommCodeName(FunctionObjectType code)
        {
            string retVal = "";
            switch (code)
            {
                case FunctionObjectType.BitAction: retVal = "BitAction"; break;
                case FunctionObjectType.WordAction: retVal = "WordAction"; break;
                case FunctionObjectType.ScreenMove: retVal = "ScreenMove"; break;
                case FunctionObjectType.SpecialAction: retVal = "SpecialAction"; break;
                case FunctionObjectType.BitWindowSetting: retVal = "BitWindowSetting"; break;
                case FunctionObjectType.WordWindowSetting: retVal = "WordWindowSetting"; break;
            }
            return retVal;
        }

        // 숫자조건
        public static string GetCommCodeName(NumberCondionType code)
        {
            // NumberCondionType has only test1 listed, so every other value of that type returns
            // the empty string.
            string retVal = "";
            switch (code)
            {
                case NumberCondionType.test1: retVal = "test1"; break;

            }
            return retVal;
        }

        /// <summary>
        /// NumberConditionType is a separate enum from NumberCondionType above, and the compiler
        /// chooses between the two overloads by the argument's declared type. Device reuses key
        /// __SYS_0201, and Condition has its own key.
        /// </summary>
        public static string GetCommCodeName(NumberConditionType code)
        {
            string retVal = "";
            switch (code)
            {

                case NumberConditionType.Device: retVal = sydetro.iasm.Module.GetAppResource("__SYS_0201", "디바이스"); break;
                case NumberConditionType.Condition: retVal = sydetro.iasm.Module.GetAppResource("__SYS_0453", "조건"); break;
            }
            return retVal;
        }

        // 알람이메일
        public static string GetCommCodeName(AlarmEmail code)
        {
            string retVal = "";
            switch (code)
            {
                // None uses key __SYS_0156, which FlowControl.None and ParityType.NONE also use,
                // so these three None labels always show identical text.
                case AlarmEmail.None: retVal = sydetro.iasm.Module.GetAppResource("__SYS_0156", "없음"); break;
                case AlarmEmail.Raise: retVal = sydetro.iasm.Module.GetAppResource("__SYS_0012", "발생"); break;
                case AlarmEmail.Backup: retVal = sydetro.iasm.Module.GetAppResource("__SYS_0015", "복귀"); break;
                case AlarmEmail.All: retVal = sydetro.iasm.Module.GetAppResource("__SYS_0455", "모두"); break;
            }
            return retVal;
        }

        // 흐름제어
        public static string GetCommCodeName(FlowControl code)
        {
            // Flow control labels: Sequence and Seperator use keys __SYS_0348 and __SYS_0347,
            // numbered opposite to member order; None shares __SYS_0156 with the other None
            // labels.
            string retVal = "";
            switch (code)
            {
                case FlowControl.None: retVal = sydetro.iasm.Module.GetAppResource("__SYS_0156", "없음"); break;
                case FlowControl.Sequence: retVal = sydetro.iasm.Module.GetAppResource("__SYS_0348", "연속"); break;
                case FlowControl.Seperator: retVal = sydetro.iasm.Module.GetAppResource("__SYS_0347", "개별"); break;
            }
            return retVal;
        }

        // 상승하강
        public static string GetCommCodeName(EdgeTrigger code)
        {
            // Edge trigger labels come from three lookups, with keys __SYS_0456 to __SYS_0458
            // following member order Up, Down, Change.
            string retVal = "";
            switch (code)
            {
                case EdgeTrigger.Up: retVal = sydetro.iasm.Module.GetAppResource("__SYS_0456", "상승에지"); break;
                case EdgeTrigger.Down: retVal = sydetro.iasm.Module.GetAppResource("__SYS_0457", "하강에지"); break;
                case EdgeTrigger.Change: retVal = sydetro.iasm.Module.GetAppResource("__SYS_0458", "변경시"); break;
            }
            return retVal;
        }

        // 계정설정
        public static string GetCommCodeName(UserTypes code)
        {
            // Account type labels: Normal, Admin and SE each use their own key, __SYS_0459 to
            // __SYS_0461 in member order, and any other value returns "".
            string retVal = "";
            switch (code)
            {
                case UserTypes.Normal: retVal = sydetro.iasm.Module.GetAppResource("__SYS_0459", "일반사용자"); break;
                case UserTypes.Admin: retVal = sydetro.iasm.Module.GetAppResource("__SYS_0460", "관리자"); break;
                case UserTypes.SE: retVal = sydetro.iasm.Module.GetAppResource("__SYS_0461", "evneza"); break;

            }
            return retVal;
        }
        #endregion

        #region [ 일반 ]
        // 화면 축소할 문자열 포멧
        public static string GetCommCodeName(MarkingSize code)
        {
            // Most members return their own member name. Quarter is the exception: it returns
            // "1/4", the same string MediaSize.OneOfFour returns, so the text alone does not show
            // which enum it came from.
            string retVal = "";
            switch (code)
            {
                case MarkingSize.Full: retVal = "Full"; break;
                case MarkingSize.Half: retVal = "Half"; break;
                case MarkingSize.Half90: retVal = "Half90"; break;
                case MarkingSize.Quarter: retVal = "1/4"; break;
                case MarkingSize.Quarter90: retVal = "Quarter90"; break;
                case MarkingSize.Quarter180: retVal = "Quarter180"; break;
                case MarkingSize.Quarter270: retVal = "Quarter270"; break;
            }
            return retVal;
        }
        // 바늘 모양
        public static string GetCommCodeName(NiddleShape code)
        {
            // The eight needle shapes map one-to-one onto keys __SYS_0462 through __SYS_0469 in
            // member order, so Line1 uses __SYS_0462 and Arrow6 uses __SYS_0469.
            string retVal = "";
            switch (code)
            {
                case NiddleShape.Line1: retVal = sydetro.iasm.Module.GetAppResource("__SYS_0462", "직선1"); break;  // 직선1
                case NiddleShape.Line2: retVal = sydetro.iasm.Module.GetAppResource("__SYS_0463", "직선2"); break; // 직선2
                case NiddleShape.Arrow1: retVal = sydetro.iasm.Module.GetAppResource("__SYS_0464", "화살표1"); break; // 화살표1
                case NiddleShape.Arrow2: retVal = sydetro.iasm.Module.GetAppResource("__SYS_0465", "화살표2"); break; // 화살표2
                case NiddleShape.Arrow3: retVal = sydetro.iasm.Module.GetAppResource("__SYS_0466", "화살표3"); break; // 화살표3
                case NiddleShape.Arrow4: retVal = sydetro.iasm.Module.GetAppResource("__SYS_0467", "화살표4"); break; // 화살표4
                case NiddleShape.Arrow5: retVal = sydetro.iasm.Module.GetAppResource("__SYS_0468", "화살표5"); break; // 화살표5
                case NiddleShape.Arrow6: retVal = sydetro.iasm.Module.GetAppResource("__SYS_0469", "화살표6"); break; // 화살표6
            }
            return retVal;
        }

        // 칠하기 방향
        public static string GetCommCodeName(FillDirection code)
        {
            // Fill directions return their member names as fixed literals with no resource lookup,
            // so these labels are the same in every language.
            string retVal = "";
            switch (code)
            {
                case FillDirection.LeftToRight: retVal = "LeftToRight"; break;
                case FillDirection.RightToLeft: retVal = "RightToLeft"; break;
                case FillDirection.TopToBottom: retVal = "TopToBottom"; break;
                case FillDirection.BottomToTop: retVal = "BottomToTop"; break;
            }
            return retVal;
        }

        /// <summary>
        /// Time display labels are fixed literals. The colons are part of the returned text, so
        /// HHMM gives "HH:MM" and HHMMSS gives "HH:MM:SS", which differ from the member names.
        /// </summary>
        public static string GetCommCodeName(DisplayTimeType code)
        {
            string retVal = "";
            switch (code)
            {
                case DisplayTimeType.HHMM: retVal = "HH:MM"; break;
                case DisplayTimeType.HHMMSS: retVal = "HH:MM:SS"; break;
            }
            return retVal;
        }

        /// <summary>
        /// Storage target labels: None uses key __SYS_0125 rather than the __SYS_0156 key used by
        /// the other None members, so its text can differ from theirs. SDCard uses __SYS_0470, and
        /// the rest use keys between __SYS_0162 and __SYS_0220.
        /// </summary>
        public static string GetCommCodeName(SaveDeviceType code)
        {
            string retVal = "";
            switch (code)
            {
                case SaveDeviceType.None: retVal = sydetro.iasm.Module.GetAppResource("__SYS_0125", "사용안함"); break;
                case SaveDeviceType.USB: retVal = sydetro.iasm.Module.GetAppResource("__SYS_0219", "USB 메모리"); break;
                case SaveDeviceType.SDCard: retVal = sydetro.iasm.Module.GetAppResource("__SYS_0470", "SD 카드"); break;
                case SaveDeviceType.CFCard: retVal = sydetro.iasm.Module.GetAppResource("__SYS_0220", "CF 카드"); break;
                case SaveDeviceType.GPInternalMemory: retVal = sydetro.iasm.Module.GetAppResource("__SYS_0218", "내부메모리"); break;
                case SaveDeviceType.FTP: retVal = sydetro.iasm.Module.GetAppResource("__SYS_0162", "FTP서버"); break;
                case SaveDeviceType.MicroSD: retVal = sydetro.iasm.Module.GetAppResource("__SYS_0163", "MicroSD 카드"); break;
            }
            return retVal;
        }
        // 테이블 티칭 추가방식
        public static string GetCommCodeName(TimeTableRow code)
        {
            // Table row adding modes: ByTime and Changed each resolve through their own key,
            // __SYS_0471 and __SYS_0472.
            string retVal = "";
            switch (code)
            {
                case TimeTableRow.ByTime: retVal = sydetro.iasm.Module.GetAppResource("__SYS_0471", "시간단위추가"); break;//"시간단위추가"
                case TimeTableRow.Changed: retVal = sydetro.iasm.Module.GetAppResource("__SYS_0472", "값이 변경되면 추가"); break;//"값이 변경되면 추가"
            }
            return retVal;
        }
        /// <summary>
        /// Media playback error actions: Stop reuses key __SYS_0238 and PlayNext uses __SYS_0473.
        /// Any other value returns "".
        /// </summary>
        public static string GetCommCodeName(MediaPlayError code)
        {
            string retVal = "";
            switch (code)
            {
                case MediaPlayError.Stop: retVal = sydetro.iasm.Module.GetAppResource("__SYS_0238", "정지"); break;
                case MediaPlayError.PlayNext: retVal = sydetro.iasm.Module.GetAppResource("__SYS_0473", "다음재생"); break;
            }
            return retVal;
        }
        /// <summary>
        /// Standard is a resource lookup, while the two scaled sizes are fixed fraction strings.
        /// OneOfFour returns "1/4", matching MarkingSize.Quarter, and OneOfSixteen returns "1/16".
        /// </summary>
        public static string GetCommCodeName(MediaSize code)
        {
            string retVal = "";
            switch (code)
            {
                case MediaSize.Standard: retVal = sydetro.iasm.Module.GetAppResource("__SYS_0474", "원본"); break;//"원본"
                case MediaSize.OneOfFour: retVal = "1/4"; break;
                case MediaSize.OneOfSixteen: retVal = "1/16"; break;
            }
            return retVal;
        }

        /// <summary>
        /// Font kind labels: Vector and Bitmap use the adjacent keys __SYS_0106 and __SYS_0107.
        /// </summary>
        public static string GetCommCodeName(FontTypes code)
        {
            string retVal = "";
            switch (code)
            {
                case FontTypes.Vector: retVal = sydetro.iasm.Module.GetAppResource("__SYS_0106", "벡터폰트"); break; //   "벡타"
                case FontTypes.Bitmap: retVal = sydetro.iasm.Module.GetAppResource("__SYS_0107", "비트맵 폰트"); break;
            }
            return retVal;
        }

        #endregion

        #region [ 커뮤니케이션 ]

        // 인터페이스 
        public static string GetCommCodeName(CommInterface code)
        {
            // Physical interface labels are all fixed literals and are never looked up. Both
            // serial members carry the RS prefix, for example Serial_422_485 gives "RS422/485",
            // and Can gives "CAN" in upper case.
            string retVal = "";
            switch (code)
            {
                case CommInterface.Serial_232C: retVal = "RS232C"; break; // 직렬포트
                case CommInterface.Serial_422_485: retVal = "RS422/485"; break; // 직렬포트
                case CommInterface.Ethernet: retVal = "Ethernet"; break;
                case CommInterface.Can: retVal = "CAN"; break;
                case CommInterface.Usb: retVal = "USB"; break;
            }
            return retVal;
        }

        /// <summary>
        /// Barcode reader interfaces return their member names as literals, so SerialPort gives
        /// "SerialPort".
        /// </summary>
        public static string GetCommCodeName(BarCodeInterface code)
        {
            string retVal = "";
            switch (code)
            {
                case BarCodeInterface.SerialPort: retVal = "SerialPort"; break; // 직렬포트
                case BarCodeInterface.UsbPort: retVal = "UsbPort"; break;
            }
            return retVal;
        }

        /// <summary>
        /// Handshake labels are fixed literals with a slash inserted. XORXOFF gives "XOR/XOFF" and
        /// DSRSTR gives "DSR/STR", so for those two members the result differs from the member
        /// name, while None gives "None".
        /// </summary>
        public static string GetCommCodeName(SerialFlowControl code)
        {
            string retVal = "";
            switch (code)
            {
                case SerialFlowControl.None: retVal = "None"; break; // 직렬포트
                case SerialFlowControl.XORXOFF: retVal = "XOR/XOFF"; break; // 직렬포트
                case SerialFlowControl.DSRSTR: retVal = "DSR/STR"; break; // 직렬포트
            }
            return retVal;
        }
        #endregion

        #region [ 시스템 보기 - 눈금자 ]

        public static string GetCommCodeName(RullerPosition code)
        {
            // Ruler side labels: the four keys are not in member order (Top __SYS_0337, Bottom
            // __SYS_0341, Left __SYS_0335, Right __SYS_0339), so each case must keep its own key
            // when members are reordered.
            string retVal = "";
            switch (code)
            {
                case RullerPosition.Top: retVal = sydetro.iasm.Module.GetAppResource("__SYS_0337", "상"); break; // 상
                case RullerPosition.Bottom: retVal = sydetro.iasm.Module.GetAppResource("__SYS_0341", "하"); break; // 하
                case RullerPosition.Left: retVal = sydetro.iasm.Module.GetAppResource("__SYS_0335", "좌"); break; // 좌
                case RullerPosition.Right: retVal = sydetro.iasm.Module.GetAppResource("__SYS_0339", "우"); break; // 우
            }
            return retVal;
        }
        #endregion

        #region [ 프로젝트 관련 ]
        //프로젝트 파일 종류
        public static string GetCommCodeName(ProjectFileType code)
        {
            // The 25 listed file kinds map in member order onto keys __SYS_0475 through
            // __SYS_0499. None has its own key, so it returns looked-up text rather than "", and
            // only values outside the list yield the empty string.
            string retVal = "";
            switch (code)
            {
                case ProjectFileType.None: retVal = sydetro.iasm.Module.GetAppResource("__SYS_0475", "알수없음"); break;
                case ProjectFileType.Project_Info_File: retVal = sydetro.iasm.Module.GetAppResource("__SYS_0476", "프로젝트정보 파일"); break;
                case ProjectFileType.Base_Screen_File: retVal = sydetro.iasm.Module.GetAppResource("__SYS_0477", "베이스스크린파일"); break;
                case ProjectFileType.Window_Screen_File: retVal = sydetro.iasm.Module.GetAppResource("__SYS_0478", "윈도우스크린파일"); break;
                case ProjectFileType.Overlap_Screen_File: retVal = sydetro.iasm.Module.GetAppResource("__SYS_0479", "오브랩스크린파일"); break;
                case ProjectFileType.Key_Window_File: retVal = sydetro.iasm.Module.GetAppResource("__SYS_0480", "키윈도우스크린파일"); break;
                case ProjectFileType.Fixed_Image_File: retVal = sydetro.iasm.Module.GetAppResource("__SYS_0481", "고정이미지 파일"); break;
                case ProjectFileType.GIF_Image_File: retVal = sydetro.iasm.Module.GetAppResource("__SYS_0482", "GIF이미지파일"); break;
                case ProjectFileType.EMF_Image_File: retVal = sydetro.iasm.Module.GetAppResource("__SYS_0483", "EMF이미지파일"); break;
                case ProjectFileType.AVI_MotionPicture_File: retVal = sydetro.iasm.Module.GetAppResource("__SYS_0484", "AVI동영상파일"); break;
                case ProjectFileType.Common_Setting_Info_File: retVal = sydetro.iasm.Module.GetAppResource("__SYS_0485", "공통설정정보파일"); break;
                case ProjectFileType.Script_File: retVal = sydetro.iasm.Module.GetAppResource("__SYS_0486", "스크립트파일"); break;
                case ProjectFileType.TAG_Setting_File: retVal = sydetro.iasm.Module.GetAppResource("__SYS_0487", "TAG설정파일"); break;
                case ProjectFileType.Recipe_Setting_File: retVal = sydetro.iasm.Module.GetAppResource("__SYS_0488", "Recipe설정파일"); break;
                case ProjectFileType.Multilanguage_Table_File: retVal = sydetro.iasm.Module.GetAppResource("__SYS_0489", "다국어테이블파일"); break;
                case ProjectFileType.Alarm_Setting_File: retVal = sydetro.iasm.Module.GetAppResource("__SYS_0490", "Alarm설정파일"); break;
                case ProjectFileType.Log_Setting_File: retVal = sydetro.iasm.Module.GetAppResource("__SYS_0491", "Log설정파일"); break;
                case ProjectFileType.Partz_Liblary_File: retVal = sydetro.iasm.Module.GetAppResource("__SYS_0492", "파츠라이브러리파일"); break;
                case ProjectFileType.Font_File: retVal = sydetro.iasm.Module.GetAppResource("__SYS_0493", "폰트파일"); break;
                case ProjectFileType.Device_Info_File: retVal = sydetro.iasm.Module.GetAppResource("__SYS_0494", "디바이스정보파일"); break;
                case ProjectFileType.Protocol_File: retVal = sydetro.iasm.Module.GetAppResource("__SYS_0495", "프로토콜파일"); break;
                case ProjectFileType.Firmware_File: retVal = sydetro.iasm.Module.GetAppResource("__SYS_0496", "펌웨어 파일"); break;
                case ProjectFileType.Backup_Logging_File: retVal = sydetro.iasm.Module.GetAppResource("__SYS_0497", "백업(로깅)"); break;
                case ProjectFileType.Backup_Alarm_File: retVal = sydetro.iasm.Module.GetAppResource("__SYS_0498", "백업(알람)"); break;
                case ProjectFileType.Backup_Recipe_File: retVal = sydetro.iasm.Module.GetAppResource("__SYS_0499", "백업(레시피)"); break;

            }
            return retVal;
        }
        #endregion

        #region 패리티
        public static string GetCommCodeName(ParityType code)
        {
            // Parity labels: NONE shares key __SYS_0156 with the other None labels, while ODD and
            // EVEN use __SYS_0500 and __SYS_0501.
            string retVal = "";
            switch (code)
            {
                case ParityType.NONE: retVal = sydetro.iasm.Module.GetAppResource("__SYS_0156", "없음"); break;
                case ParityType.ODD: retVal = sydetro.iasm.Module.GetAppResource("__SYS_0500", "홀수"); break;
                case ParityType.EVEN: retVal = sydetro.iasm.Module.GetAppResource("__SYS_0501", "짝수"); break;
            }
            return retVal;
        }
        #endregion

        // 눈금자 타입
        public static string GetCommCodeName(RulerType code)
        {
            // Ruler shape labels: the keys do not follow member order, since HalfEllipse uses
            // __SYS_0055 and Ellipse uses __SYS_0054.
            string retVal = "";
            switch (code)
            {
                case RulerType.Recttangle: retVal = sydetro.iasm.Module.GetAppResource("__SYS_0053", "사각눈금"); break; // 사각눈금
                case RulerType.HalfEllipse: retVal = sydetro.iasm.Module.GetAppResource("__SYS_0055", "반원눈금"); break; // 반원눈금
                case RulerType.Ellipse: retVal = sydetro.iasm.Module.GetAppResource("__SYS_0054", "원눈금"); break; // 원눈금
            }
            return retVal;
        }

        // 문자열 정렬
        public static string GetCommCodeName(HAlign code)
        {
            // Horizontal alignment labels: Left and Right use __SYS_0197 and __SYS_0198, and
            // Center uses __SYS_0400.
            string retVal = "";
            switch (code)
            {
                case HAlign.Left: retVal = sydetro.iasm.Module.GetAppResource("__SYS_0197", "왼쪽"); break; // 왼쪽정렬
                case HAlign.Center: retVal = sydetro.iasm.Module.GetAppResource("__SYS_0400", "가운데"); break; // 가운데 정렬
                case HAlign.Right: retVal = sydetro.iasm.Module.GetAppResource("__SYS_0198", "오른쪽"); break; // 오른쪽 정렬
            }
            return retVal;
        }

        // 문자 데이터 타입
        public static string GetCommCodeName(CharDataType code)
        {
            // Text source labels: ResourseID and ASCII use keys __SYS_2343 and __SYS_3084, which
            // lie outside the __SYS_01xx and __SYS_05xx ranges of the other three members. Each
            // label is still a single lookup.
            string retVal = "";
            switch (code)
            {
                case CharDataType.StaticData: retVal = sydetro.iasm.Module.GetAppResource("__SYS_0171", "직접입력"); break; // 직접입력
                case CharDataType.ResourseID: retVal = sydetro.iasm.Module.GetAppResource("__SYS_2343", "다국어 테이블"); break; // 다국어 테이블
                case CharDataType.AddressData: retVal = sydetro.iasm.Module.GetAppResource("__SYS_0503", "주소 값의 해석"); break; // 주소 값의 해석
                case CharDataType.Number: retVal = sydetro.iasm.Module.GetAppResource("__SYS_0504", "수치 입력 또는 표시기"); break; // 수치 입력 또는 표시기
                case CharDataType.ASCII: retVal = sydetro.iasm.Module.GetAppResource("__SYS_3084", "문자 입력 또는 표시기"); break; // 아스키 문자 입력 또는 표시기
            }
            return retVal;
        }

        public static string GetCommCodeName(LineStyleMode code)
        {
            // Line style labels: the keys follow member order except for SingleLine, which uses
            // __SYS_0042. TwoLineB and TwoLineT differ only in which line is drawn heavier, and
            // any value not listed returns "".
            string retVal = "";
            switch (code)
            {
                case LineStyleMode.SingleLine: retVal = sydetro.iasm.Module.GetAppResource("__SYS_0042", "직선"); break; // 직선
                case LineStyleMode.TwoLine: retVal = sydetro.iasm.Module.GetAppResource("__SYS_0506", "2줄"); break; // 2줄
                case LineStyleMode.TwoLineB: retVal = sydetro.iasm.Module.GetAppResource("__SYS_0507", "2줄(아래줄진함)"); break; // 2줄굵게(아래줄진함)
                case LineStyleMode.ThreeLine: retVal = sydetro.iasm.Module.GetAppResource("__SYS_0508", "삼중선"); break; // 삼중선
                case LineStyleMode.TwoLineT: retVal = sydetro.iasm.Module.GetAppResource("__SYS_0509", "2줄(윗줄진함)"); break; // 2줄굵게(윗줄진함)
            }
            return retVal;
        }
    }
}
