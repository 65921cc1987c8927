namespace sydetro.Type
{
    /// <summary>
    /// 해당 Item는 지정된 사이즈로, <br/>
    /// 입력된 Size로 꽉 차게 되며, 넘어 갔을 경우, 그냥 Size만큼의 Item만 그 린다.
    /// </summary>
    public enum PrintScreen
    {
        /// <summary>
        /// RealSize (0) is the default for a fresh value.
        /// </summary>
        RealSize = 0,
        FullScreenSize = 1,
        FitScreenSize = 2,
        AutoFit = 3,
        Center = 4,
        Default = 5,
        Expand = 6,
        PrintPreViewer = 7,
        Zoom = 8
    }
}
