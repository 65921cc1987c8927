using System;

namespace sydetro.Type
{
    /// <summary>
    /// Startup settings for the application: identity, duplicate-run checks, skin, splash screen,
    /// upgrades and fade effect.
    /// </summary>
    public class AppSetting
    {
        /// <summary>
        /// 관리시 유지되는 제품ID
        /// </summary>
        public string ProductID;
        /// <summary>
        /// 타이틀바에 노출됨
        /// </summary>
        public string ProductDisplayName;
        /// <summary>
        /// 사용자 관리용 아이디
        /// </summary>
        public string ClientID;
        /// <summary>
        /// 중복실행방지
        /// </summary>
        public bool PreventDuplicateRun;
        /// <summary>
        /// 중복실행시 닫기버튼 표시
        /// </summary>
        public bool ShowDuplicateClose;



        /// <summary>
        /// 디버그 모드 Label버튼 표시여부
        /// </summary>
        public DebugMode DebugType;
        /// <summary>
        /// SkinID and SkinFormName select the skin applied when UseSkin is on.
        /// </summary>
        public bool UseSkin;
        public string SkinID;
        //MakeTestFile= 간이테스트 Revert= 원상복귀
        public SkinPackMakeMode SkinMakeMode;
        public string SkinFormName;


        public SplashMode SplashType;
        public bool ShowSplashMessage;
        /// <summary>
        /// Opacity of the splash screen.
        /// </summary>
        public double SplashOpacity;
        /// <summary>
        /// How long the splash takes to close.
        /// </summary>
        public int SplashclosingTime;
        /// <summary>
        /// 설치된 버젼과 서버 버젼을 비교해서 업그레이드합니다
        /// </summary>
        public bool UseUpgrade;
        /// <summary>
        /// 업그레이드 여부를 물어봅니다. False 경우 사용자 선택이 불가능합니다 무조건 최신버젼으로 업데이트합니다
        /// </summary>
        public bool AskUpgrade;



        /// <summary>
        /// 폼로딩시 Fade효과 사용여부
        /// </summary>
        public bool FormFadeEffect;
        /// <summary>
        /// The starting opacity of the fade and the amount added at each step.
        /// </summary>
        public double FadeStartOpacity;
        public double FadeOpacityStep;


        /// <summary>
        /// 마지막으로 저장된 위치를 보여줍니다
        /// </summary>
        public bool RestoreLastPoint;
    }
}
