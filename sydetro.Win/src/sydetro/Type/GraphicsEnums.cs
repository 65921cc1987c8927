namespace sydetro.Type
{
    /// <summary>
    /// Direction of a GraphicsControl zoom step (HSZoom event).
    /// </summary>
    public enum ZoomState
    {
        Zoom_IN, Zoom_Out
    }

    /// <summary>
    /// Shape of a DrawingItem.
    /// </summary>
    public enum DrawType
    {
        Error, Line, Circle, Rectangle, Polygon, MultiPolygon, Triangle, Cross, Ruller, Text
    }

    /// <summary>
    /// Work mode of GraphicsControl. Each shape drawing mode is its DrawType value plus 10.
    /// </summary>
    public enum GraphicsUtilMode
    {
        None = 0,
        ZoomMode = 1,
        MeasMode = 2,
        TapeLine = 3,
        FreeDraw = 4,
        LineDraw = DrawType.Line + 10,
        CircleDraw = DrawType.Circle + 10,
        RectangleDraw = DrawType.Rectangle + 10,
        PolygonDraw = DrawType.Polygon + 10,
        MultiPolygonDraw = DrawType.MultiPolygon + 10,
        TriangleDraw = DrawType.Triangle + 10,
        TextDraw = DrawType.Text + 10,
        ClickMultiPolygonDraw = 30,
        AutoAreaDetecter,
        AreaDetecter,
        AreaDetecterWhite,
        WideChecker,
        WideCheckerDiff,
        LineFinder
    }

    /// <summary>
    /// How the item list of GraphicsControl changed.
    /// </summary>
    public enum ItemChangeFlag
    {
        Add, Modify, Modifying, Remove, PGMClear
    }

    /// <summary>
    /// What made a DrawingItem's information change.
    /// </summary>
    public enum DrawItemInfoChangeType
    {
        Outside, KeyPress, MouseClick, MouseDoubleClick
    }

    /// <summary>
    /// Step of a GraphicsControl work mode, sent with HSModeNotify.
    /// </summary>
    public enum GraphicsWorkFlag
    {
        Start, ProcessStart, Processing, Complete, Cancel, PrevModeClear
    }

    /// <summary>
    /// How a DrawingItem is painted.
    /// </summary>
    public enum DrawTypeStyle
    {
        None, FillType, PattenType, BorderType
    }

    public enum ItemSelectType
    {
        None, Single
    }

    public enum GraphicsPreviewMode
    {
        ALL
    }

    /// <summary>
    /// Shape found by the area detecter.
    /// </summary>
    public enum ResultPointType
    {
        Cicle, Rectangle, Polygon
    }

    /// <summary>
    /// FrmHtmlDebug.Result: 0 unless Yes was clicked.
    /// </summary>
    public enum HtmlDebugResultMode
    {
        No = 0, Yes = 1
    }
}
