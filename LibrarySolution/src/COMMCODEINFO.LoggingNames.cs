namespace LibrarySolution
{
    /// <summary>
    /// 공통 코드의 Language에 대응하는 텍스트 값을 리턴해 주는 기능을 제공한다.
    /// </summary>
    public static partial class COMMCODEINFO
    {
        /// <summary>
        /// 텍스트 입력의 유형의 텍스트 값을 리턴해 준다.
        /// </summary>
        /// <param name="code">텍스트 입력 유형</param>
        /// <returns>텍스트 값</returns>
        public static string GetCommCodeName(TextInputType code)
        {
            // Every overload follows the same pattern. It starts from an empty string, replaces it
            // only in a matching case, and returns it. Any value without a case, including a
            // number cast to the enum that no member names, comes back as an empty string rather
            // than throwing.
            string strReturn = "";
            string lang = sydetro.iasm.Language;

            switch (code)
            {
                case TextInputType.ascii:
                    // GetAppResource takes the resource key first and the Korean default text
                    // second, followed by three empty strings. Keep each key paired with its
                    // default, because editors show whichever text the resource lookup yields for
                    // that key.
                    strReturn = sydetro.iasm.Module.GetAppResource("__SYS_0137", "아스키코드", "", "", "");
                    break;
                case TextInputType.unicode:
                    strReturn = sydetro.iasm.Module.GetAppResource("__SYS_0138", "유니코드", "", "", "");
                    break;
            }
            return strReturn;
        }

        /// <summary>
        /// 데이터 메모리 크기 유형의 텍스트 값을 리턴해 준다.
        /// </summary>
        /// <param name="code">데이터 메모리 크기</param>
        /// <returns>텍스트 값</returns>
        public static string GetCommCodeName(RealTrend_AddressSize code)
        {
            // Both sizes return fixed text that is the same in every language, so no resource key
            // is involved here.
            string strReturn = "";
            string lang = sydetro.iasm.Language;

            switch (code)
            {
                case RealTrend_AddressSize.Size16:
                    // This label uses "Bit" with a capital B, while the AlarmDeviceType labels
                    // further down use "bit" in lower case. Screens that compare label text need
                    // to match the exact casing each overload returns.
                    strReturn = "16Bit";
                    break;
                case RealTrend_AddressSize.Size32:
                    strReturn = "32Bit";
                    break;
            }
            return strReturn;
        }

        /// <summary>
        /// 통계 그래프의 유형의 텍스트 값을 리턴해 준다.
        /// </summary>
        /// <param name="code">통계 그래프 유형</param>
        /// <returns>텍스트 값</returns>
        public static string GetCommCodeName(StatisticsGraphType code)
        {
            string strReturn = "";
            string lang = sydetro.iasm.Language;

            switch (code)
            {
                case StatisticsGraphType.Rectangle:
                    // Key __SYS_0044 is not used between these two cases. Do not assume the keys
                    // in this file run in an unbroken sequence when choosing a new one.
                    strReturn = sydetro.iasm.Module.GetAppResource("__SYS_0043", "사각형", "", "", "");
                    break;
                case StatisticsGraphType.Elipse:
                    strReturn = sydetro.iasm.Module.GetAppResource("__SYS_0045", "원", "", "", "");
                    break;
            }
            return strReturn;
        }

        /// <summary>
        /// 분포도 그래프의 유형의 텍스트 값을 리턴해 준다.
        /// </summary>
        /// <param name="code">분포도 그래프 유형</param>
        /// <returns>텍스트 값</returns>
        public static string GetCommCodeName(DistributeGraphType code)
        {
            string strReturn = "";
            string lang = sydetro.iasm.Language;

            switch (code)
            {
                case DistributeGraphType.XY:
                    strReturn = sydetro.iasm.Module.GetAppResource("__SYS_0139", "X-Y분포도", "", "", "");
                    break;
                case DistributeGraphType.OnlyY:
                    strReturn = sydetro.iasm.Module.GetAppResource("__SYS_0140", "Y분포도", "", "", "");
                    break;
            }
            return strReturn;
        }

        /// <summary>
        /// 분포도 그래프 라인의 유형의 텍스트 값을 리턴해 준다.
        /// </summary>
        /// <param name="code">분포도 그래프 라인의 유형</param>
        /// <returns>텍스트 값</returns>
        public static string GetCommCodeName(DistributeGraphLineType code)
        {
            string strReturn = "";
            string lang = sydetro.iasm.Language;

            switch (code)
            {
                case DistributeGraphLineType.Line:
                    // Keys __SYS_0141 and __SYS_0142 are also used for GraphicRealTrendLineType.
                    // Editing the translation of either key changes the labels of both line-style
                    // lists.
                    strReturn = sydetro.iasm.Module.GetAppResource("__SYS_0141", "실선", "", "", "");
                    break;
                case DistributeGraphLineType.DotLine:
                    strReturn = sydetro.iasm.Module.GetAppResource("__SYS_0142", "점선", "", "", "");
                    break;
            }
            return strReturn;
        }

        /// <summary>
        /// 분포도 그래프의 포인트 유형의 텍스트 값을 리턴해 준다.
        /// </summary>
        /// <param name="code">분포도 그래프의 포인트 유형</param>
        /// <returns>텍스트 값</returns>
        public static string GetCommCodeName(DistributeGraphPointType code)
        {
            string strReturn = "";
            string lang = sydetro.iasm.Language;

            switch (code)
            {
                case DistributeGraphPointType.Ellipse:
                    // The six point styles use consecutive keys __SYS_0143 to __SYS_0148, with the
                    // three outline shapes followed by the three filled ones in the same order.
                    strReturn = sydetro.iasm.Module.GetAppResource("__SYS_0143", "일반 원형", "", "", "");
                    break;
                case DistributeGraphPointType.Rectangle:
                    strReturn = sydetro.iasm.Module.GetAppResource("__SYS_0144", "일반 사각형", "", "", "");
                    break;
                case DistributeGraphPointType.Triangle:
                    strReturn = sydetro.iasm.Module.GetAppResource("__SYS_0145", "일반 삼각형", "", "", "");
                    break;
                case DistributeGraphPointType.FillEllipse:
                    strReturn = sydetro.iasm.Module.GetAppResource("__SYS_0146", "채움 원형", "", "", "");
                    break;
                case DistributeGraphPointType.FillRectangle:
                    strReturn = sydetro.iasm.Module.GetAppResource("__SYS_0147", "채움 사각형", "", "", "");
                    break;
                case DistributeGraphPointType.FillTriangle:
                    strReturn = sydetro.iasm.Module.GetAppResource("__SYS_0148", "채움 삼각형", "", "", "");
                    break;
            }
            return strReturn;
        }

        /// <summary>
        /// 날짜 표시 형식 유형의 텍스트 값을 리턴해 준다.
        /// </summary>
        /// <param name="code">날짜 표시 형식 유형</param>
        /// <returns>텍스트 값</returns>
        public static string GetCommCodeName(DisplayDateType code)
        {
            string strReturn = "";
            string lang = sydetro.iasm.Language;

            switch (code)
            {
                case DisplayDateType.YYYYMMDD:
                    // These strings are only labels shown to the user, so they are returned
                    // untranslated. They are not .NET custom format strings; in that syntax "YYYY"
                    // and "DD" are not the year and day specifiers.
                    strReturn = "YYYY/MM/DD";
                    break;
                case DisplayDateType.YYMMDD:
                    strReturn = "YY/MM/DD";
                    break;
                case DisplayDateType.MMDDYYYY:
                    strReturn = "MM/DD/YYYY";
                    break;
                case DisplayDateType.MMDDYY:
                    strReturn = "MM/DD/YY";
                    break;
                case DisplayDateType.MMDD:
                    strReturn = "MM/DD";
                    break;
            }
            return strReturn;
        }

        /// <summary>
        /// 시간 표시 형식 유형의 텍스트 값을 리턴해 준다.
        /// </summary>
        /// <param name="code">시간 표시 형식 유형</param>
        /// <returns>텍스트 값</returns>
        public static string GetCommCodeName(TimeType code)
        {
            // This overload has no switch, so it returns an empty string for every TimeType value.
            string strReturn = "";
            string lang = sydetro.iasm.Language;

            return strReturn;
        }

        /// <summary>
        ///  날짜 시간 표시 유형의 텍스트 값을 리턴해 준다.
        /// </summary>
        /// <param name="code">날짜 시간 표시 유형</param>
        /// <returns>텍스트 값</returns>
        public static string GetCommCodeName(DisplayDateTimeType code)
        {
            string strReturn = "";
            string lang = sydetro.iasm.Language;

            switch (code)
            {
                case DisplayDateTimeType.DateandTime:
                    strReturn = sydetro.iasm.Module.GetAppResource("__SYS_0149", "날짜/시간", "", "", "");
                    break;
                case DisplayDateTimeType.Date:
                    // Key __SYS_0018 falls outside the __SYS_0149 to __SYS_0150 run used by its
                    // neighbours. Changing the text of that key may also change other screens that
                    // use it.
                    strReturn = sydetro.iasm.Module.GetAppResource("__SYS_0018", "날짜", "", "", "");
                    break;
                case DisplayDateTimeType.Time:
                    strReturn = sydetro.iasm.Module.GetAppResource("__SYS_0150", "시간", "", "", "");
                    break;
            }
            return strReturn;
        }

        /// <summary>
        /// 윈도우 경보 표시 위치 유형의 텍스트 값을 리턴해 준다.
        /// </summary>
        /// <param name="code">윈도우 경보 표시 위치 유형</param>
        /// <returns>텍스트 값</returns>
        public static string GetCommCodeName(WindowsAlign code)
        {
            string strReturn = "";
            string lang = sydetro.iasm.Language;

            switch (code)
            {
                case WindowsAlign.TopLeft:
                    // The cases are listed in the order TopLeft, Center, TopRight, BottomRight,
                    // BottomLeft, and the keys __SYS_0151 to __SYS_0155 follow that listed order.
                    strReturn = sydetro.iasm.Module.GetAppResource("__SYS_0151", "왼쪽 위", "", "", "");
                    break;
                case WindowsAlign.Center:
                    strReturn = sydetro.iasm.Module.GetAppResource("__SYS_0152", "중앙", "", "", "");
                    break;
                case WindowsAlign.TopRight:
                    strReturn = sydetro.iasm.Module.GetAppResource("__SYS_0153", "오른쪽위", "", "", "");
                    break;
                case WindowsAlign.BottomRight:
                    strReturn = sydetro.iasm.Module.GetAppResource("__SYS_0154", "오른쪽 아래", "", "", "");
                    break;
                case WindowsAlign.BottomLeft:
                    strReturn = sydetro.iasm.Module.GetAppResource("__SYS_0155", "왼쪽아래", "", "", "");
                    break;
            }
            return strReturn;
        }

        /// <summary>
        /// 이더넷 통신 프로토콜 유형의 텍스트 값을 리턴해 준다.
        /// </summary>
        /// <param name="code">이더넷 통신 프로토콜 유형</param>
        /// <returns>텍스트 값</returns>
        public static string GetCommCodeName(EthernetTypes code)
        {
            string strReturn = "";
            string lang = sydetro.iasm.Language;

            switch (code)
            {
                case EthernetTypes.TCPIP:
                    // Protocol names are fixed English text. UDP is shown as "UDP/IP", which is
                    // not the enum member name.
                    strReturn = "TCP/IP";
                    break;
                case EthernetTypes.UDP:
                    strReturn = "UDP/IP";
                    break;
            }
            return strReturn;
        }

        /// <summary>
        /// 이더넷 미러링 사용 유형의 텍스트 값을 리턴해 준다.
        /// </summary>
        /// <param name="code">이더넷 미러링 사용 유형</param>
        /// <returns>텍스트 값</returns>
        public static string GetCommCodeName(EthernetMirrorTypes code)
        {
            string strReturn = "";
            string lang = sydetro.iasm.Language;

            switch (code)
            {
                case EthernetMirrorTypes.NoUse:
                    // The mirror role labels are the enum member names as plain text and are the
                    // same in every language.
                    strReturn = "NoUse";
                    break;
                case EthernetMirrorTypes.Master:
                    strReturn = "Master";
                    break;
                case EthernetMirrorTypes.Slave:
                    strReturn = "Slave";
                    break;
            }
            return strReturn;
        }

        /// <summary>
        /// 미러링통신 옵션 유형의 텍스트 값을 리턴해 준다.
        /// </summary>
        /// <param name="code">미러링통신 옵션 유형</param>
        /// <returns>텍스트 값</returns>
        public static string GetCommCodeName(MirrorCommOptionTypes code)
        {
            string strReturn = "";
            string lang = sydetro.iasm.Language;

            switch (code)
            {
                case MirrorCommOptionTypes.NoUse:
                    strReturn = "NoUse";
                    break;
                case MirrorCommOptionTypes.Serial:
                    strReturn = "Serial";
                    break;
                case MirrorCommOptionTypes.Ethernet:
                    strReturn = "Ethernet";
                    break;
                case MirrorCommOptionTypes.Serial_Ethernet:
                    // The combined option is shown as both names joined by a comma and a space,
                    // "Serial, Ethernet", not as the member name with its underscore.
                    strReturn = "Serial, Ethernet";
                    break;
            }
            return strReturn;
        }

        /// <summary>
        /// 개체 순서 유형의 텍스트 값을 리턴해 준다.
        /// </summary>
        /// <param name="code">개체 순서 유형</param>
        /// <returns>텍스트 값</returns>
        public static string GetCommCodeName(SnapPosType code)
        {
            string strReturn = "";
            string lang = sydetro.iasm.Language;

            switch (code)
            {
                case SnapPosType.None:
                    // Key __SYS_0156 ("없음") is also used for LoggingBackUpLocation.None, so both
                    // lists share one translation of "none".
                    strReturn = sydetro.iasm.Module.GetAppResource("__SYS_0156", "없음", "", "", "");
                    break;
                case SnapPosType.Top:
                    strReturn = sydetro.iasm.Module.GetAppResource("__SYS_0157", "개체앞", "", "", "");
                    break;
                case SnapPosType.Bottom:
                    strReturn = sydetro.iasm.Module.GetAppResource("__SYS_0158", "개체뒤", "", "", "");
                    break;
            }
            return strReturn;
        }

        /// <summary>
        /// 소리 파일 위치의 유형의 텍스트 값을 리턴해 준다.
        /// </summary>
        /// <param name="code">소리 파일 위치의 유형</param>
        /// <returns>텍스트 값</returns>
        public static string GetCommCodeName(SoundTypes code)
        {
            string strReturn = "";
            string lang = sydetro.iasm.Language;

            switch (code)
            {
                case SoundTypes.Local:
                    // Keys __SYS_0159, __SYS_0160 and __SYS_0161 are shared with
                    // LoggingBackUpLocation. That method passes default texts with a space ("내부
                    // 메모리", "CF 카드", "USB 메모리"). As a result, the same key carries two different
                    // default spellings, and a change to the key's translation affects both lists.
                    strReturn = sydetro.iasm.Module.GetAppResource("__SYS_0159", "내부메모리", "", "", "");
                    break;
                case SoundTypes.CF:
                    strReturn = sydetro.iasm.Module.GetAppResource("__SYS_0160", "CF카드", "", "", "");
                    break;
                case SoundTypes.USB:
                    strReturn = sydetro.iasm.Module.GetAppResource("__SYS_0161", "USB메모리", "", "", "");
                    break;
                case SoundTypes.FTP:
                    strReturn = sydetro.iasm.Module.GetAppResource("__SYS_0162", "FTP서버", "", "", "");
                    break;
                case SoundTypes.MicroSD:
                    // MicroSD has no matching case in LoggingBackUpLocation, so key __SYS_0163 is
                    // used only here.
                    strReturn = sydetro.iasm.Module.GetAppResource("__SYS_0163", "MicroSD 카드", "", "", "");
                    break;
            }
            return strReturn;
        }

        /// <summary>
        /// 해당알람 표시 시 특정 조건이 발생되었을 때 유형의 텍스트 값을 리턴해 준다.
        /// </summary>
        /// <param name="code">해당알람 표시 시 특정 조건이 발생되었을 때 유형</param>
        /// <returns>텍스트 값</returns>
        public static string GetCommCodeName(FlowMegTypes code)
        {
            string strReturn = "";
            string lang = sydetro.iasm.Language;

            switch (code)
            {
                case FlowMegTypes.Restart:
                    strReturn = sydetro.iasm.Module.GetAppResource("__SYS_0164", "발생시 메세지 새로 표시", "", "", "");
                    break;
                case FlowMegTypes.Continue:
                    strReturn = sydetro.iasm.Module.GetAppResource("__SYS_0165", "발생시 메세지 연속 표시", "", "", "");
                    break;
            }
            return strReturn;
        }

        /// <summary>
        /// 해당알람 표시 위치 유형의 텍스트 값을 리턴해 준다.
        /// </summary>
        /// <param name="code">해당알람 표시 위치 유형</param>
        /// <returns>텍스트 값</returns>
        public static string GetCommCodeName(FlowDirects code)
        {
            string strReturn = "";
            string lang = sydetro.iasm.Language;

            switch (code)
            {
                case FlowDirects.Top:
                    strReturn = sydetro.iasm.Module.GetAppResource("__SYS_0166", "화면 위", "", "", "");
                    break;
                case FlowDirects.Center:
                    strReturn = sydetro.iasm.Module.GetAppResource("__SYS_0167", "화면 가운데", "", "", "");
                    break;
                case FlowDirects.Bottom:
                    strReturn = sydetro.iasm.Module.GetAppResource("__SYS_0168", "화면 아래", "", "", "");
                    break;
            }
            return strReturn;
        }

        /// <summary>
        /// 조건발생 시 소리 발생 유형의 텍스트 값을 리턴해 준다.
        /// </summary>
        /// <param name="code">조건발생 시 소리 발생 유형</param>
        /// <returns>텍스트 값</returns>
        public static string GetCommCodeName(AlramSoundType code)
        {
            string strReturn = "";
            string lang = sydetro.iasm.Language;

            switch (code)
            {
                case AlramSoundType.None:
                    // Key __SYS_0125 ("사용안함") sits outside the __SYS_0169 to __SYS_0170 run used
                    // by the other two sound cases.
                    strReturn = sydetro.iasm.Module.GetAppResource("__SYS_0125", "사용안함", "", "", "");
                    break;
                case AlramSoundType.Beep:
                    strReturn = sydetro.iasm.Module.GetAppResource("__SYS_0169", "비프음", "", "", "");
                    break;
                case AlramSoundType.Custom:
                    strReturn = sydetro.iasm.Module.GetAppResource("__SYS_0170", "소리파일", "", "", "");
                    break;
            }
            return strReturn;
        }

        /// <summary>
        /// 조건 발생 시 소리 인덱스 유형의 텍스트 값을 리턴해 준다.
        /// </summary>
        /// <param name="code">조건 발생 시 소리 인덱스 유형</param>
        /// <returns>텍스트 값</returns>
        public static string GetCommCodeName(AlramSoundIndexTypes code)
        {
            string strReturn = "";
            string lang = sydetro.iasm.Language;

            switch (code)
            {
                case AlramSoundIndexTypes.Direct:
                    strReturn = sydetro.iasm.Module.GetAppResource("__SYS_0171", "직접입력", "", "", "");
                    break;
                case AlramSoundIndexTypes.Device:
                    strReturn = sydetro.iasm.Module.GetAppResource("__SYS_0172", "간접입력", "", "", "");
                    break;
            }
            return strReturn;
        }

        /// <summary>
        /// 매크로 애니메이션 조건 유형의 텍스트 값을 리턴해 준다.
        /// </summary>
        /// <param name="code">매크로 애니메이션 조건 유형</param>
        /// <returns>텍스트 값</returns>
        public static string GetCommCodeName(LinkConditions code)
        {
            string strReturn = "";
            string lang = sydetro.iasm.Language;

            switch (code)
            {
                case LinkConditions.Bit:
                    strReturn = sydetro.iasm.Module.GetAppResource("__SYS_0173", "비트상태", "", "", "");
                    break;
                case LinkConditions.Cycling:
                    strReturn = sydetro.iasm.Module.GetAppResource("__SYS_0174", "주기", "", "", "");
                    break;
            }
            return strReturn;
        }

        /// <summary>
        /// 매크로 동작 가능 상태 유형의 텍스트 값을 리턴해 준다.
        /// </summary>
        /// <param name="code">매크로 동작 가능 상태 유형</param>
        /// <returns>텍스트 값</returns>
        public static string GetCommCodeName(LinkRunningTypes code)
        {
            string strReturn = "";
            string lang = sydetro.iasm.Language;

            switch (code)
            {
                case LinkRunningTypes.ON:
                    // ON and OFF are fixed English text in every language. Only Reverse goes
                    // through the resource lookup.
                    strReturn = "ON";
                    break;
                case LinkRunningTypes.OFF:
                    strReturn = "OFF";
                    break;
                case LinkRunningTypes.Reverse:
                    strReturn = sydetro.iasm.Module.GetAppResource("__SYS_0175", "반전", "", "", "");
                    break;
            }
            return strReturn;
        }

        /// <summary>
        /// 매크로 통신 유형의 텍스트 값을 리턴해 준다.
        /// </summary>
        /// <param name="code">매크로 통신 유형</param>
        /// <returns>텍스트 값</returns>
        public static string GetCommCodeName(LinkCommTypes code)
        {
            string strReturn = "";
            string lang = sydetro.iasm.Language;

            switch (code)
            {
                case LinkCommTypes.Read:
                    strReturn = sydetro.iasm.Module.GetAppResource("__SYS_0176", "읽기", "", "", "");
                    break;
                case LinkCommTypes.Write:
                    strReturn = sydetro.iasm.Module.GetAppResource("__SYS_0177", "쓰기", "", "", "");
                    break;
            }
            return strReturn;
        }

        /// <summary>
        /// 알람 디바이스 유형의 텍스트 값을 리턴해 준다.
        /// </summary>
        /// <param name="code">알람 디바이스 유형</param>
        /// <returns>텍스트 값</returns>
        public static string GetCommCodeName(AlarmDataType code)
        {
            string strReturn = "";
            string lang = sydetro.iasm.Language;

            switch (code)
            {
                case AlarmDataType.Bit:
                    // Key __SYS_0179 ("워드") is also used for SchedulerRunType.Word. Both lists
                    // show the same word label, and a translation change applies to both.
                    strReturn = sydetro.iasm.Module.GetAppResource("__SYS_0178", "비트", "", "", "");
                    break;
                case AlarmDataType.Word:
                    strReturn = sydetro.iasm.Module.GetAppResource("__SYS_0179", "워드", "", "", "");
                    break;
            }
            return strReturn;
        }

        /// <summary>
        /// 알람 바이트 유형의 텍스트 값을 리턴해 준다.
        /// </summary>
        /// <param name="code">알람 바이트 유형</param>
        /// <returns>텍스트 값</returns>
        public static string GetCommCodeName(ByteDataType code)
        {
            string strReturn = "";
            string lang = sydetro.iasm.Language;

            switch (code)
            {
                case ByteDataType.None:
                    // Each byte type label is the enum member name written out as it stands,
                    // including its mixed casing such as "TUbyte" and "Tuint". None of these
                    // labels is translated.
                    strReturn = "None";
                    break;
                case ByteDataType.Tbyte:
                    strReturn = "Tbyte";
                    break;
                case ByteDataType.TUbyte:
                    strReturn = "TUbyte";
                    break;
                case ByteDataType.TShort:
                    strReturn = "TShort";
                    break;
                case ByteDataType.TUShort:
                    strReturn = "TUShort";
                    break;
                case ByteDataType.Tint:
                    strReturn = "Tint";
                    break;
                case ByteDataType.Tuint:
                    strReturn = "Tuint";
                    break;
                case ByteDataType.TLong:
                    strReturn = "TLong";
                    break;
                case ByteDataType.TUlong:
                    strReturn = "TUlong";
                    break;
            }
            return strReturn;
        }

        /// <summary>
        /// 스케츄러 실행 조건 유형의 텍스트 값을 리턴해 준다.
        /// </summary>
        /// <param name="code">스케줄러 실행 조건 유형</param>
        /// <returns>텍스트 값</returns>
        public static string GetCommCodeName(SchedulerRunType code)
        {
            string strReturn = "";
            string lang = sydetro.iasm.Language;

            switch (code)
            {
                case SchedulerRunType.BitON:
                    // The three bit actions use consecutive keys __SYS_0180 to __SYS_0182. The
                    // Word case reuses __SYS_0179 from the alarm device list, and Script continues
                    // the run at __SYS_0183.
                    strReturn = sydetro.iasm.Module.GetAppResource("__SYS_0180", "비트ON", "", "", "");
                    break;
                case SchedulerRunType.Bitoff:
                    strReturn = sydetro.iasm.Module.GetAppResource("__SYS_0181", "비트OFF", "", "", "");
                    break;
                case SchedulerRunType.Bitreverse:
                    strReturn = sydetro.iasm.Module.GetAppResource("__SYS_0182", "비트반전", "", "", "");
                    break;
                case SchedulerRunType.Word:
                    strReturn = sydetro.iasm.Module.GetAppResource("__SYS_0179", "워드", "", "", "");
                    break;
                case SchedulerRunType.Script:
                    strReturn = sydetro.iasm.Module.GetAppResource("__SYS_0183", "스크립트", "", "", "");
                    break;
            }
            return strReturn;
        }

        /// <summary>
        /// 알람발생처리 비트 유형의 텍스트 값을 리턴해 준다.
        /// </summary>
        /// <param name="code">알람발생처리 비트 유형</param>
        /// <returns>텍스트 값</returns>
        public static string GetCommCodeName(AlarmDeviceType code)
        {
            string strReturn = "";
            string lang = sydetro.iasm.Language;

            switch (code)
            {
                case AlarmDeviceType.BIT16:
                    // The bit-width labels use a lower-case "bit", unlike the "16Bit" and "32Bit"
                    // labels in the RealTrend_AddressSize overload.
                    strReturn = "16bit";
                    break;
                case AlarmDeviceType.BIT32:
                    strReturn = "32bit";
                    break;
                case AlarmDeviceType.BIT64:
                    strReturn = "64bit";
                    break;
            }
            return strReturn;
        }

        /// <summary>
        /// 명령 버튼 색상 유형의 텍스트 값을 리턴해 준다.
        /// </summary>
        /// <param name="code">명령 버튼 색상 유형</param>
        /// <returns>텍스트 값</returns>
        public static string GetCommCodeName(MarchineColorType code)
        {
            string strReturn = "";
            string lang = sydetro.iasm.Language;

            switch (code)
            {
                case MarchineColorType.Mono:
                    strReturn = sydetro.iasm.Module.GetAppResource("__SYS_0184", "모노", "", "", "");
                    break;
                case MarchineColorType.TrueColor:
                    strReturn = sydetro.iasm.Module.GetAppResource("__SYS_0185", "트루컬러", "", "", "");
                    break;
            }
            return strReturn;
        }

        /// <summary>
        /// 사용자 권한 유형의 텍스트 값을 리턴해 준다.
        /// </summary>
        /// <param name="code">사용자 권한 유형</param>
        /// <returns>텍스트 값</returns>
        public static string GetCommCodeName(AuthUser code)
        {
            string strReturn = "";
            string lang = sydetro.iasm.Language;

            switch (code)
            {
                case AuthUser.Beginners:
                    strReturn = sydetro.iasm.Module.GetAppResource("__SYS_0186", "초급자", "", "", "");
                    break;
                case AuthUser.Intermediate:
                    strReturn = sydetro.iasm.Module.GetAppResource("__SYS_0187", "중급자", "", "", "");
                    break;
                case AuthUser.Advanced:
                    strReturn = sydetro.iasm.Module.GetAppResource("__SYS_0188", "고급자", "", "", "");
                    break;
            }
            return strReturn;
        }

        /// <summary>
        /// 전자메일 서버 유형의 텍스트 값을 리턴해 준다.
        /// </summary>
        /// <param name="code">전자메일 서버 유형</param>
        /// <returns>텍스트 값</returns>
        public static string GetCommCodeName(MailServerTypes code)
        {
            string strReturn = "";
            string lang = sydetro.iasm.Language;

            switch (code)
            {
                case MailServerTypes.IP:
                    strReturn = sydetro.iasm.Module.GetAppResource("__SYS_0189", "IP주소", "", "", "");
                    break;
                case MailServerTypes.SMTP:
                    strReturn = sydetro.iasm.Module.GetAppResource("__SYS_0190", "SMTP 서버이름", "", "", "");
                    break;
            }
            return strReturn;
        }

        /// <summary>
        /// 비트 상태 유형의 텍스트 값을 리턴해 준다.
        /// </summary>
        /// <param name="code">비트 상태 유형</param>
        /// <returns>텍스트 값</returns>
        public static string GetCommCodeName(BitCondition code)
        {
            string strReturn = "";
            string lang = sydetro.iasm.Language;

            switch (code)
            {
                case BitCondition.On:
                    // These labels are the same "ON" and "OFF" text that LinkRunningTypes returns,
                    // so the two lists display identically for these states.
                    strReturn = "ON";
                    break;
                case BitCondition.Off:
                    strReturn = "OFF";
                    break;
            }
            return strReturn;
        }

        /// <summary>
        /// 그림-애니메이션 명령어 유형의 텍스트 값을 리턴해 준다.
        /// </summary>
        /// <param name="code">그림-애니메이션 명령어 유형</param>
        /// <returns>텍스트 값</returns>
        public static string GetCommCodeName(AnimationControl code)
        {
            string strReturn = "";
            string lang = sydetro.iasm.Language;

            switch (code)
            {
                case AnimationControl.ControlByAddress:
                    strReturn = sydetro.iasm.Module.GetAppResource("__SYS_0191", "주소에 의한 제어", "", "", "");
                    break;
                case AnimationControl.ControlByTime:
                    strReturn = sydetro.iasm.Module.GetAppResource("__SYS_0192", "시간에 의한 제어", "", "", "");
                    break;
            }
            return strReturn;
        }

        /// <summary>
        /// 그림-애니메이션 제어시간 제어방식 유형의 텍스트 값을 리턴해 준다.
        /// </summary>
        /// <param name="code">그림-애니메이션 제어시간 제어방식 유형</param>
        /// <returns>텍스트 값</returns>
        public static string GetCommCodeName(TimeJumpType code)
        {
            string strReturn = "";
            string lang = sydetro.iasm.Language;

            switch (code)
            {
                case TimeJumpType.Dependence:
                    // Both control-time modes return their member names as fixed English text.
                    strReturn = "Dependence";
                    break;
                case TimeJumpType.TimeBase:
                    strReturn = "TimeBase";
                    break;
            }
            return strReturn;
        }

        /// <summary>
        /// 그래픽 실시간 트랜드 라인 유형의 텍스트 값을 리턴해 준다.
        /// </summary>
        /// <param name="code">그래픽 실시간 트랜드 라인 유형</param>
        /// <returns>텍스트 값</returns>
        public static string GetCommCodeName(GraphicRealTrendLineType code)
        {
            string strReturn = "";
            string lang = sydetro.iasm.Language;

            switch (code)
            {
                case GraphicRealTrendLineType.Line:
                    // These cases reuse the distribution-graph line keys __SYS_0141 and
                    // __SYS_0142, along with the same default texts.
                    strReturn = sydetro.iasm.Module.GetAppResource("__SYS_0141", "실선", "", "", "");
                    break;
                case GraphicRealTrendLineType.DotLine:
                    strReturn = sydetro.iasm.Module.GetAppResource("__SYS_0142", "점선", "", "", "");
                    break;
            }
            return strReturn;
        }

        /// <summary>
        /// 트랜드 시작점 유형의 텍스트 값을 리턴해 준다.
        /// </summary>
        /// <param name="code">트랜드 시작점 유형</param>
        /// <returns>텍스트 값</returns>
        public static string GetCommCodeName(TrendStartLocation code)
        {
            string strReturn = "";
            string lang = sydetro.iasm.Language;

            switch (code)
            {
                case TrendStartLocation.RightToLeft:
                    strReturn = sydetro.iasm.Module.GetAppResource("__SYS_0193", "오른쪽에서왼쪽", "", "", "");
                    break;
                case TrendStartLocation.LefttoRight:
                    strReturn = sydetro.iasm.Module.GetAppResource("__SYS_0194", "왼쪽에서오른쪽", "", "", "");
                    break;
            }
            return strReturn;
        }

        /// <summary>
        /// 트랜드 X축 방향 유형의 텍스트 값을 리턴해 준다.
        /// </summary>
        /// <param name="code">트랜드 X축 방향 유형</param>
        /// <returns>텍스트 값</returns>
        public static string GetCommCodeName(TrendXaxisDirect code)
        {
            string strReturn = "";
            string lang = sydetro.iasm.Language;

            switch (code)
            {
                case TrendXaxisDirect.ToptoBottom:
                    // ToptoBottom is shown with key __SYS_0195 ("위") and BottomtoTop with
                    // __SYS_0196 ("아래"). The displayed label names only one end of each direction.
                    strReturn = sydetro.iasm.Module.GetAppResource("__SYS_0195", "위", "", "", "");
                    break;
                case TrendXaxisDirect.BottomtoTop:
                    strReturn = sydetro.iasm.Module.GetAppResource("__SYS_0196", "아래", "", "", "");
                    break;
            }
            return strReturn;
        }

        /// <summary>
        /// 트랜드 Y축 방향 유형의 텍스트 값을 리턴해 준다.
        /// </summary>
        /// <param name="code">트랜드 Y축 방향 유형</param>
        /// <returns>텍스트 값</returns>
        public static string GetCommCodeName(TrendYaxisDirect code)
        {
            string strReturn = "";
            string lang = sydetro.iasm.Language;

            switch (code)
            {
                case TrendYaxisDirect.LeftToRight:
                    // LeftToRight is shown with key __SYS_0197 ("왼쪽") and RighttoLeft with
                    // __SYS_0198 ("오른쪽"). The label again names only one end of each direction.
                    strReturn = sydetro.iasm.Module.GetAppResource("__SYS_0197", "왼쪽", "", "", "");
                    break;
                case TrendYaxisDirect.RighttoLeft:
                    strReturn = sydetro.iasm.Module.GetAppResource("__SYS_0198", "오른쪽", "", "", "");
                    break;
            }
            return strReturn;
        }

        /// <summary>
        /// 로깅 조건 유형의 텍스트 값을 리턴해 준다.
        /// </summary>
        /// <param name="code">로깅 조건 유형</param>
        /// <returns>텍스트 값</returns>
        public static string GetCommCodeName(LoggingConditionType code)
        {
            string strReturn = "";
            string lang = sydetro.iasm.Language;

            switch (code)
            {
                case LoggingConditionType.Time:
                    // Time and Device both carry the "주기" prefix, while Condition is labelled only
                    // "디바이스" (__SYS_0201). The Condition label therefore does not contain the word
                    // "조건" even though its member is named Condition.
                    strReturn = sydetro.iasm.Module.GetAppResource("__SYS_0199", "주기(시간)", "", "", "");
                    break;
                case LoggingConditionType.Device:
                    strReturn = sydetro.iasm.Module.GetAppResource("__SYS_0200", "주기(디바이스)", "", "", "");
                    break;
                case LoggingConditionType.Condition:
                    strReturn = sydetro.iasm.Module.GetAppResource("__SYS_0201", "디바이스", "", "", "");
                    break;
            }
            return strReturn;
        }

        /// <summary>
        /// 로깅-주기(시간) 시간 프레임 유형의 텍스트 값을 리턴해 준다.
        /// </summary>
        /// <param name="code">로깅-주기(시간) 시간 프레임 유형</param>
        /// <returns>텍스트 값</returns>
        public static string GetCommCodeName(LoggingTimeType code)
        {
            string strReturn = "";
            string lang = sydetro.iasm.Language;

            switch (code)
            {
                case LoggingTimeType.Min:
                    // The seven time frames use consecutive keys __SYS_0202 to __SYS_0208 in the
                    // order the cases are listed.
                    strReturn = sydetro.iasm.Module.GetAppResource("__SYS_0202", "매분", "", "", "");
                    break;
                case LoggingTimeType.Hour:
                    strReturn = sydetro.iasm.Module.GetAppResource("__SYS_0203", "매시", "", "", "");
                    break;
                case LoggingTimeType.Day:
                    strReturn = sydetro.iasm.Module.GetAppResource("__SYS_0204", "매일", "", "", "");
                    break;
                case LoggingTimeType.Week:
                    strReturn = sydetro.iasm.Module.GetAppResource("__SYS_0205", "매주", "", "", "");
                    break;
                case LoggingTimeType.Month:
                    strReturn = sydetro.iasm.Module.GetAppResource("__SYS_0206", "매월", "", "", "");
                    break;
                case LoggingTimeType.Year:
                    strReturn = sydetro.iasm.Module.GetAppResource("__SYS_0207", "매년", "", "", "");
                    break;
                case LoggingTimeType.One:
                    strReturn = sydetro.iasm.Module.GetAppResource("__SYS_0208", "한번", "", "", "");
                    break;
            }
            return strReturn;
        }

        /// <summary>
        /// 로깅-주기(시간)에서 매주 빈도 유형의 텍스트 값을 리턴해 준다.
        /// </summary>
        /// <param name="code">로깅-주기(시간)에서 매주 빈도 유형</param>
        /// <returns>텍스트 값</returns>
        public static string GetCommCodeName(LoggingWeekType code)
        {
            string strReturn = "";
            string lang = sydetro.iasm.Language;

            switch (code)
            {
                case LoggingWeekType.SunDay:
                    // The week starts on Sunday here, and the keys __SYS_0209 to __SYS_0215 run
                    // from Sunday to Saturday.
                    strReturn = sydetro.iasm.Module.GetAppResource("__SYS_0209", "일요일", "", "", "");
                    break;
                case LoggingWeekType.Monday:
                    strReturn = sydetro.iasm.Module.GetAppResource("__SYS_0210", "월요일", "", "", "");
                    break;
                case LoggingWeekType.Tuesday:
                    strReturn = sydetro.iasm.Module.GetAppResource("__SYS_0211", "화요일", "", "", "");
                    break;
                case LoggingWeekType.Wednesday:
                    strReturn = sydetro.iasm.Module.GetAppResource("__SYS_0212", "수요일", "", "", "");
                    break;
                case LoggingWeekType.Thursday:
                    strReturn = sydetro.iasm.Module.GetAppResource("__SYS_0213", "목요일", "", "", "");
                    break;
                case LoggingWeekType.Friday:
                    strReturn = sydetro.iasm.Module.GetAppResource("__SYS_0214", "금요일", "", "", "");
                    break;
                case LoggingWeekType.Saturday:
                    strReturn = sydetro.iasm.Module.GetAppResource("__SYS_0215", "토요일", "", "", "");
                    break;
            }
            return strReturn;
        }

        /// <summary>
        /// 로깅-주기(Device) 디바이스 유형의 텍스트 값을 리턴해 준다.
        /// </summary>
        /// <param name="code">로깅-주기(Device) 디바이스 유형</param>
        /// <returns>텍스트 값</returns>
        public static string GetCommCodeName(LoggingDeviceType code)
        {
            string strReturn = "";
            string lang = sydetro.iasm.Language;

            switch (code)
            {
                case LoggingDeviceType.Bit:
                    // These device labels use their own keys, __SYS_0216 and __SYS_0217, not the
                    // __SYS_0178 and __SYS_0179 keys used for the alarm bit and word labels.
                    strReturn = sydetro.iasm.Module.GetAppResource("__SYS_0216", "비트디바이스", "", "", "");
                    break;
                case LoggingDeviceType.Word:
                    strReturn = sydetro.iasm.Module.GetAppResource("__SYS_0217", "워드디바이스", "", "", "");
                    break;
            }
            return strReturn;
        }

        /// <summary>
        /// 로깅 백업 위치 유형의 텍스트 값을 리턴해 준다.
        /// </summary>
        /// <param name="code">로깅 백업 위치 유형</param>
        /// <returns>텍스트 값</returns>
        public static string GetCommCodeName(LoggingBackUpLocation code)
        {
            string strReturn = "";
            string lang = sydetro.iasm.Language;

            switch (code)
            {
                case LoggingBackUpLocation.None:
                    // Every key in this method is shared with SnapPosType.None or SoundTypes. The
                    // cases are also listed in a different order from SoundTypes, with USB before
                    // CF.
                    strReturn = sydetro.iasm.Module.GetAppResource("__SYS_0156", "없음", "", "", "");
                    break;
                case LoggingBackUpLocation.InternalMemory:
                    strReturn = sydetro.iasm.Module.GetAppResource("__SYS_0159", "내부 메모리", "", "", "");
                    break;
                case LoggingBackUpLocation.USB:
                    strReturn = sydetro.iasm.Module.GetAppResource("__SYS_0161", "USB 메모리", "", "", "");
                    break;
                case LoggingBackUpLocation.CF:
                    strReturn = sydetro.iasm.Module.GetAppResource("__SYS_0160", "CF 카드", "", "", "");
                    break;
            }
            return strReturn;
        }

        /// <summary>
        /// 로깅 트랜드 디스플레이 표시 조건 유형의 텍스트 값을 리턴해 준다.
        /// </summary>
        /// <param name="code">로깅 트랜드 디스플레이 표시 조건 유형</param>
        /// <returns>텍스트 값</returns>
        public static string GetCommCodeName(LoggingTrendDisplayCondition code)
        {
            string strReturn = "";
            string lang = sydetro.iasm.Language;

            switch (code)
            {
                case LoggingTrendDisplayCondition.OnlyDiplay:
                    // Keys __SYS_0219 and __SYS_0220 are not used anywhere in this file. The
                    // display-condition keys start at __SYS_0221.
                    strReturn = sydetro.iasm.Module.GetAppResource("__SYS_0221", "항상 표시", "", "", "");
                    break;
                case LoggingTrendDisplayCondition.Condition:
                    strReturn = sydetro.iasm.Module.GetAppResource("__SYS_0222", "조건에 따라 표시", "", "", "");
                    break;
            }
            return strReturn;
        }

        /// <summary>
        /// 로깅 트랜드 디스플레이 표시 순서 유형의 텍스트 값을 리턴해 준다.
        /// </summary>
        /// <param name="code">로깅 트랜드 디스플레이 표시 순서 유형</param>
        /// <returns>텍스트 값</returns>
        public static string GetCommCodeName(LoggingTrendDisplayOrder code)
        {
            string strReturn = "";
            string lang = sydetro.iasm.Language;

            switch (code)
            {
                case LoggingTrendDisplayOrder.OldtoNew:
                    // The arrow in each label is part of the default text itself, so translations
                    // of __SYS_0223 and __SYS_0224 supply their own arrow.
                    strReturn = sydetro.iasm.Module.GetAppResource("__SYS_0223", "오래된것 -> 최근것", "", "", "");
                    break;
                case LoggingTrendDisplayOrder.NewtoOld:
                    strReturn = sydetro.iasm.Module.GetAppResource("__SYS_0224", "최근것 -> 오래된것", "", "", "");
                    break;
            }
            return strReturn;
        }
    }
}
