namespace sydetro.Type
{
    // Print 정보 생성시 사용되는 Mode
    public enum PaintGraphicMode
    {
        /// <summary>
        /// MainPaint (0) is the default mode.
        /// </summary>
        MainPaint = 0,
        isPreview = 1,
        isPictureSave = 2,
        isPrint = 3
    }
}
