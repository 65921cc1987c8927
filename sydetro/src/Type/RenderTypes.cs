/*
 * Rendering modes 0 to 17, each value distinct; an unset field holds the zero member, not Default,
 * which is 7, so the two must not be treated as the same.
 */
namespace sydetro.Type
{
    public enum RenderTypes
    {
        /// <summary>
        /// UsingVelraniaSetting (0) applies the shared setting.
        /// </summary>
        UsingVelraniaSetting = 0,
        CustomDrawing = 1,
        FastDrawing = 2,
        QualityDrawing = 3,
        QualityDrawing1 = 4,
        AssumPixelOffsetMode = 5,
        DPP = 6,
        Default = 7,
        FastNoAntiAlias = 8,
        FontAngleOn = 9,
        HiPerfomance = 10,
        HightQuanlity = 11,
        NoAntiAlias = 12,
        Normal = 13,
        Quality = 14,
        RenderOnPaint = 15,
        Snap = 16,
        Text = 17
    }
}
