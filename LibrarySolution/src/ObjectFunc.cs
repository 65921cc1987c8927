/*
 * Defines menu key strings for the 51 placeable object types, each made of MenuHeaderName followed
 * by the integer value of its ObjectList member; an enum value of 3 would give "Object3".
 * ObjectListMenu holds every one of these keys exactly once, grouped as shapes, lamps, buttons,
 * graphs and lists rather than in enum order. These are the same 51 values that GetObjectName
 * names and TransObjectConvert converts.
 */
using System;
using System.Windows;
using sydetro.Type;
using sydetro;

namespace LibrarySolution
{
    public static partial class ObjectFunc
    {
        /// <summary>
        /// Empty body. The class state is the static fields below, which are set by their
        /// initializers in textual order within this file. MenuHeaderName must stay before the key
        /// strings and ObjectListMenu after them, or the array would be built from null fields. The
        /// array copies the string references when it is built, so reassigning a key field later
        /// does not change the menu.
        /// </summary>
        public static void Init()
        {
        }

        #region 객체 호출 리스트 Key 값
        /// <summary>
        /// 그림호출리스트
        /// </summary>
        public static readonly string MenuHeaderName = "Object";
        /// <summary>
        /// 직선
        /// </summary>
        public static string DrawLineStr = MenuHeaderName + ExtensionObject.ToInteger(ObjectList.DrawLine).ToString();
        /// <summary>
        /// 사각형
        /// </summary>
        public static string DrawRectangleStr = MenuHeaderName + ExtensionObject.ToInteger(ObjectList.DrawRectangle).ToString();
        /// <summary>
        /// 둥근사각형
        /// </summary>
        public static string DrawRoundRectangleStr = MenuHeaderName + ExtensionObject.ToInteger(ObjectList.DrawRoundRectangle).ToString();
        /// <summary>
        /// 원
        /// </summary>
        public static string DrawCircleStr = MenuHeaderName + ExtensionObject.ToInteger(ObjectList.DrawCircle).ToString();
        /// <summary>
        /// 이미지
        /// </summary>
        public static string DrawImageStr = MenuHeaderName + ExtensionObject.ToInteger(ObjectList.DrawImage).ToString();
        /// <summary>
        /// 텍스트
        /// </summary>
        public static string DrawTextStr = MenuHeaderName + ExtensionObject.ToInteger(ObjectList.DrawText).ToString();
        /// <summary>
        /// 다각형
        /// </summary>
        public static string DrawPolygonStr = MenuHeaderName + ExtensionObject.ToInteger(ObjectList.DrawPolygon).ToString();
        /// <summary>
        /// 다중선
        /// </summary>
        public static string DrawMultiLineStr = MenuHeaderName + ExtensionObject.ToInteger(ObjectList.DrawMultiLine).ToString();
        /// <summary>
        /// 호
        /// </summary>
        public static string DrawArcStr = MenuHeaderName + ExtensionObject.ToInteger(ObjectList.DrawArc).ToString();
        /// <summary>
        /// 현
        /// </summary>
        public static string DrawChordStr = MenuHeaderName + ExtensionObject.ToInteger(ObjectList.DrawChord).ToString();
        /// <summary>
        /// 부채꼴
        /// </summary>
        public static string DrawFanStr = MenuHeaderName + ExtensionObject.ToInteger(ObjectList.DrawFan).ToString();
        /// <summary>
        /// 사각눈금
        /// </summary>
        public static string DrawRectRulerStr = MenuHeaderName + ExtensionObject.ToInteger(ObjectList.DrawRectRuler).ToString();
        /// <summary>
        /// 원눈금
        /// </summary>
        public static string DrawEllipseRulerStr = MenuHeaderName + ExtensionObject.ToInteger(ObjectList.DrawEllipseRuler).ToString();
        /// <summary>
        /// 반원눈금
        /// </summary>
        public static string DrawEllipseHalfRulerStr = MenuHeaderName + ExtensionObject.ToInteger(ObjectList.DrawEllipseHalfRuler).ToString();
        /// <summary>
        /// 비트램프
        /// </summary>
        public static string GraphicBitLampStr = MenuHeaderName + ExtensionObject.ToInteger(ObjectList.GraphicBitLamp).ToString();
        /// <summary>
        /// N상램프
        /// </summary>
        public static string GraphicNLampStr = MenuHeaderName + ExtensionObject.ToInteger(ObjectList.GraphicNLamp).ToString();
        /// <summary>
        /// 워드램프
        /// </summary>
        public static string GraphicWordLampStr = MenuHeaderName + ExtensionObject.ToInteger(ObjectList.GraphicWordLamp).ToString();
        /// <summary>
        /// 비트스위치
        /// </summary>
        public static string GraphicBitSwitchStr = MenuHeaderName + ExtensionObject.ToInteger(ObjectList.GraphicBitSwitch).ToString();
        /// <summary>
        /// 워드스위치
        /// </summary>
        public static string GraphicWordSwitchStr = MenuHeaderName + ExtensionObject.ToInteger(ObjectList.GraphicWordSwitch).ToString();
        /// <summary>
        /// 화면전환스위치
        /// </summary>
        public static string GraphicScreenChangeSwStr = MenuHeaderName + ExtensionObject.ToInteger(ObjectList.GraphicScreenChangeSw).ToString();
        /// <summary>
        /// 특수스위치
        /// </summary>
        public static string GraphicSpecialStr = MenuHeaderName + ExtensionObject.ToInteger(ObjectList.GraphicSpecial).ToString();
        /// <summary>
        /// 다중스위치
        /// </summary>
        public static string GraphicMultiSwitchStr = MenuHeaderName + ExtensionObject.ToInteger(ObjectList.GraphicMultiSwitch).ToString();
        /// <summary>
        /// 수치입력
        /// </summary>
        public static string GraphicNumberInputStr = MenuHeaderName + ExtensionObject.ToInteger(ObjectList.GraphicNumberInput).ToString();
        /// <summary>
        /// 수치표시
        /// </summary>
        public static string GraphicNumberDisplayStr = MenuHeaderName + ExtensionObject.ToInteger(ObjectList.GraphicNumberDisplay).ToString();
      /// <summary>
        /// 문자입력
        /// </summary>
        public static string GraphicASCIIInputStr = MenuHeaderName + ExtensionObject.ToInteger(ObjectList.GraphicASCIIInput).ToString();
        /// <summary>
        /// 문자표시
        /// </summary>
        public static string GraphicASCIIDisplayStr = MenuHeaderName + ExtensionObject.ToInteger(ObjectList.GraphicASCIIDisplay).ToString();
        /// <summary>
        /// 알람탐색기
        /// </summary>
        public static string GraphicAlarmExplorerStr = MenuHeaderName + ExtensionObject.ToInteger(ObjectList.GraphicAlarmExplorer).ToString();
        /// <summary>
        /// 이력알람기
        /// </summary>
        public static string GraphicLogAlarmStr = MenuHeaderName + ExtensionObject.ToInteger(ObjectList.GraphicLogAlarm).ToString();
        /// <summary>
        /// 레시피편집기
        /// </summary>
        public static string GraphicRecipeListEditStr = MenuHeaderName + ExtensionObject.ToInteger(ObjectList.GraphicRecipeListEdit).ToString();
        /// <summary>
        /// 비트 윈도우 호출
        /// </summary>
        public static string GraphicBitWindowsStr = MenuHeaderName + ExtensionObject.ToInteger(ObjectList.GraphicBitWindows).ToString();
        /// <summary>
        /// 워드 윈도우 호출
        /// </summary>
        public static string GraphicWordWindowsStr = MenuHeaderName + ExtensionObject.ToInteger(ObjectList.GraphicWordWindows).ToString();
        /// <summary>
        /// 비트메세지
        /// </summary>
        public static string GraphicBitMegStr = MenuHeaderName + ExtensionObject.ToInteger(ObjectList.GraphicBitMeg).ToString();
        /// <summary>
        /// 워드메세지
        /// </summary>
        public static string GraphicWordMegStr = MenuHeaderName + ExtensionObject.ToInteger(ObjectList.GraphicWordMeg).ToString();
        /// <summary>
        /// 막대그래프
        /// </summary>
        public static string GraphicPanelRectStr = MenuHeaderName + ExtensionObject.ToInteger(ObjectList.GraphicPanelRect).ToString();
        /// <summary>
        /// 파이그래프
        /// </summary>
        public static string GraphicPieStr = MenuHeaderName + ExtensionObject.ToInteger(ObjectList.GraphicPie).ToString();
        /// <summary>
        /// 통계그래프
        /// </summary>
        public static string GraphicStatisticsGraphStr = MenuHeaderName + ExtensionObject.ToInteger(ObjectList.GraphicStatisticsGraph).ToString();
        /// <summary>
        /// 실시간트랜드
        /// </summary>
        public static string GraphicRealTrendStr = MenuHeaderName + ExtensionObject.ToInteger(ObjectList.GraphicRealTrend).ToString();
        /// <summary>
        /// 로깅트랜드
        /// </summary>
        public static string GraphicLoggingTrendStr = MenuHeaderName + ExtensionObject.ToInteger(ObjectList.GraphicLoggingTrend).ToString();
        /// <summary>
        /// 실시간분포도
        /// </summary>
        public static string GraphicRealDistributionStr = MenuHeaderName + ExtensionObject.ToInteger(ObjectList.GraphicRealDistribution).ToString();
        /// <summary>
        /// 판넬미터그래프
        /// </summary>
        public static string GraphicPanelCircleStr = MenuHeaderName + ExtensionObject.ToInteger(ObjectList.GraphicPanelCircle).ToString();
        /// <summary>
        /// 로깅분포도
        /// </summary>
        public static string GraphicLoggingDistributionStr = MenuHeaderName + ExtensionObject.ToInteger(ObjectList.GraphicLoggingDistribution).ToString();
        /// <summary>
        /// 디지털시계
        /// </summary>
        public static string GraphicDigitalClockStr = MenuHeaderName + ExtensionObject.ToInteger(ObjectList.GraphicDigitalClock).ToString();
        /// <summary>
        /// 데이터 목록 보기
        /// </summary>
        public static string GraphicTableListStr = MenuHeaderName + ExtensionObject.ToInteger(ObjectList.GraphicTableList).ToString();
        /// <summary>
        /// 데이터 목록 편집기
        /// </summary>
        public static string GraphicTableListEditorStr = MenuHeaderName + ExtensionObject.ToInteger(ObjectList.GraphicTableListEditor).ToString();
        /// <summary>
        /// 파일매니저
        /// </summary>
        public static string GraphicFileManagerStr = MenuHeaderName + ExtensionObject.ToInteger(ObjectList.GraphicFileManager).ToString();
        /// <summary>
        /// 파일리스트
        /// </summary>
        public static string GraphicFileListStr = MenuHeaderName + ExtensionObject.ToInteger(ObjectList.GraphicFileList).ToString();
        /// <summary>
        /// 옵션리스트
        /// </summary>
        public static string GraphicOptionListStr = MenuHeaderName + ExtensionObject.ToInteger(ObjectList.GraphicOptionList).ToString();
        /// <summary>
        /// 멀티미디어
        /// </summary>
        public static string GraphicMultimediaStr = MenuHeaderName + ExtensionObject.ToInteger(ObjectList.GraphicMultimedia).ToString();
        /// <summary>
        /// 로깅테이블
        /// </summary>
        public static string GraphicLogTableStr = MenuHeaderName + ExtensionObject.ToInteger(ObjectList.GraphicLogTable).ToString();
        /// <summary>
        /// 시스템로깅테이블
        /// </summary>
        public static string GraphicSystemLoggingTableStr = MenuHeaderName + ExtensionObject.ToInteger(ObjectList.GraphicSystemLoggingTable).ToString();
        /// <summary>
        /// 좌표이동
        /// </summary>
        public static string GraphicPointMoveStr = MenuHeaderName + ExtensionObject.ToInteger(ObjectList.GraphicPointMove).ToString();
        /// <summary>
        /// 전체 객체 리스트
        /// </summary>
        public static string[] ObjectListMenu = new string[]
        {
            //도형
            DrawLineStr,DrawMultiLineStr,DrawRectangleStr,DrawRoundRectangleStr,
            DrawPolygonStr,DrawCircleStr,DrawFanStr,DrawChordStr,DrawArcStr,DrawRectRulerStr,
            DrawEllipseRulerStr,DrawEllipseHalfRulerStr,DrawImageStr,DrawTextStr,
            //램프
            GraphicBitLampStr,GraphicWordLampStr,GraphicNLampStr,
            //버튼
            GraphicBitSwitchStr,GraphicWordSwitchStr,GraphicScreenChangeSwStr,
            GraphicSpecialStr,GraphicMultiSwitchStr,GraphicNumberInputStr,GraphicNumberDisplayStr,
            GraphicASCIIInputStr,GraphicASCIIDisplayStr,
            GraphicBitWindowsStr,GraphicWordWindowsStr,GraphicBitMegStr,GraphicWordMegStr,
            //그래프
            GraphicPanelRectStr,GraphicPieStr,GraphicStatisticsGraphStr,
            GraphicRealTrendStr,GraphicLoggingTrendStr,GraphicRealDistributionStr,
            GraphicLoggingDistributionStr,GraphicPanelCircleStr,GraphicDigitalClockStr,
            //목록
            GraphicRecipeListEditStr,GraphicLogTableStr,GraphicSystemLoggingTableStr,
            GraphicAlarmExplorerStr,GraphicLogAlarmStr,GraphicTableListStr,
            GraphicTableListEditorStr,GraphicFileListStr,GraphicFileManagerStr,
            GraphicMultimediaStr,GraphicOptionListStr,GraphicPointMoveStr
        };
        #endregion
    }
}
