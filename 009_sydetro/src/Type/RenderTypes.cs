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
        QualityDrawing1 = 4
    }
}
