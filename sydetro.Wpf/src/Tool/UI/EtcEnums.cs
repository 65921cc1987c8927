namespace sydetro.Wpf.Tool.UI
{
    /// <summary>
    /// 풍선팝업 ICON
    /// </summary>
    public enum BalloonIcon
    {
        /// <summary>
        /// Values match Info, Warning and Error in BalloonFlags.
        /// </summary>
        None    = 0,
        Info    = 1,
        Warning = 2,
        Error   = 3,
        Success = 4
    }

    public enum FASTSHAPE
    {
        BAR,    //막대
        ELLIPSE,    //타원
        CYLINDER,   //원통
        CONE,   //원뿔
        PYRAMID,    //피라미드
    }


    /// <summary>
    /// 입체(Anaglyph) 표시 방식 (Viewer3D.AnaglyphRun)
    /// </summary>
    public enum AnaglyphList
    {
        None,
        All,
        LeftAndRight,
        RedAndCyan,
        TrueColorAnaglyph,
        AmberAndBlue,
        OnlyLeft
    }

    /// <summary>
    /// 풍선팝업 아이콘 Activation Mode
    /// </summary>
    public enum PopupActivationMode
    {
        /// <summary>
        /// All comes last, and the default value is LeftClick.
        /// </summary>
        LeftClick          ,
        RightClick         ,
        DoubleClick        ,
        LeftOrRightClick   ,
        LeftOrDoubleClick  ,
        MiddleClick        ,
        All
    }
  
}
