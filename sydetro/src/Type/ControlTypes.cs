/*
 * Declares the value sets used by UI controls, tabs, splitters, text alignment, chart timing and
 * timers, plus small records for zoom and position state and for saved screen captures. None of
 * these types contain logic. They are plain enums and public-field structs, so their behaviour
 * comes only from their numbers, several of which are shared by alias names.
 */
using System;
using System.Drawing;

namespace sydetro.Type
{
    /// <summary>
    /// The integers 0–3 are what a serialized value holds, so reordering or renumbering members
    /// changes the meaning of data already saved.
    /// </summary>
    [Serializable]
    public enum ShowEditorMode
    {
        ShowAll = 0,
        OnlyEditor = 1,
        OnlyList = 2,
        NoVisible = 3
    }

    public enum SmartPhoneType
    {
        /// <summary>
        /// The values are not contiguous: 1 has no name and Window is 99. Casting an arbitrary int
        /// such as 1 therefore gives an unnamed value rather than an error.
        /// </summary>
        NONE = 0,
        Android = 2,
        IPhone = 3,
        WindowPhone = 4,
        Arm = 5,
        Window = 99
    }

    public enum SplitterActionDirection
    {
        Horizontal = 1,
        Vertical = 2
    }

    public enum SplitterAddDirection
    {
        Left = 1,
        Right = 2,
        Top = 3,
        Bottom = 4,
        HeightShrink = 5,
        WidthShrink = 6
    }

    public enum SplitterRBAddDirection
    {
        LeftTop = 1,
        RightBottom = 2,
        Default = 3,
        ShrinkSplitter = 4
    }

    public enum TabAnimationType
    {
        None = 0,
        Scale = 1,
        Angle = 2,
        MouseOver = 3,
        /// <summary>
        /// ScaleClick shares 1 with Scale and ScaleMouseOver shares 3 with MouseOver. Enum.ToString
        /// on those values may return either name, so compare by value, not by name.
        /// </summary>
        ScaleClick = Scale,
        ScaleMouseOver = MouseOver
    }

    public enum TabClickPos
    {
        Left = 0,
        Center = 1,
        Right = 2,
        None = 3,
        /// <summary>
        /// Null is another name for None (3). Value 4 is unused, and Remove is 5.
        /// </summary>
        Null = None,
        Remove = 5,
        X = 6
    }

    public enum TabMode
    {
        Disable = 0,
        Select = 1,
        NonSelect = 2,
        /// <summary>
        /// The jump to 5 and 6 leaves 3 and 4 without names.
        /// </summary>
        SelectToLeft = 5,
        SelectToRight = 6
    }

    public enum TabOrientation
    {
        Horizontal = 0,
        Vertical = 1
    }

    public enum TableExCellBorderStyle
    {
        None = 0,
        Single = 1,
        Inset = 2,
        List = 3,
        /// <summary>
        /// Table is an alias of Inset (2), so the enum has only four distinct values.
        /// </summary>
        Table = Inset
    }

    public enum TextAlign
    {
        Center = 0,
        Left = 1,
        Right = 2,
        /// <summary>
        /// LeftOrTop and RightOrBottom alias Left (1) and Right (2). Center is 0, so a
        /// default-initialised field is centered.
        /// </summary>
        LeftOrTop = Left,
        RightOrBottom = Right
    }

    /// <summary>
    /// This enum is stored as a 16-bit short and has no 0 member, so default(TextDirection) is an
    /// unnamed 0.
    /// </summary>
    public enum TextDirection : short
    {
        Left = 1,
        Right = 2
    }

    /// <summary>
    /// Right is 1 and Left is 2, the reverse of TextAlign, so casting between them swaps sides:
    /// (TextXAlignments)TextAlign.Left gives Right.
    /// </summary>
    public enum TextXAlignments
    {
        Center = 0,
        Right = 1,
        Left = 2
    }

    public enum TextYAlignments
    {
        Center = 0,
        Top = 1,
        Bottom = 2
    }

    /// <summary>
    /// Each chart type has its own value, so Minute and Year can be told apart.
    /// </summary>
    public enum TimeChartType
    {
        /// <summary>
        /// Hour through Month use 1–4 and None is 6. Nothing is 0, so default(TimeChartType)
        /// matches no name.
        /// </summary>
        Minute = 12,
        Hour = 1,
        Day = 2,
        Week = 3,
        Month = 4,
        Year = 22,
        TimeLine = 7,
        TimeLine_MergeMinute = 13,
        TimeLine_MergeHour = 8,
        TimeLine_MergeDay = 9,
        TimeLine_MergeMonth = 10,
        TimeLine_MergeYear = 11,
        UnionFieldSQL = 5,
        None = 6,
        Always = 14,
        Second = 15,
        Second10 = 16,
        Second30 = 17,
        Date = 18,
        Quarter = 19,
        Time = 20,
        YearMonth = 21
    }

    public enum TimerMode
    {
        Disabled = 0,
        Simple = 1,
        SynchronizedAverage = 2,
        SynchronizedSum = 3
    }

    [Serializable]
    public enum TransControlType
    {
        ComboBox = 0,
        CheckBox = 1,
        CheckBoxList = 2,
        CheckedComboBox = 3
    }

    /// <summary>
    /// This is a value type, so assigning it copies every field. Changing Zoom on a copy taken from
    /// a collection leaves the stored element unchanged.
    /// </summary>
    public struct TransPointSizeData
    {
        public bool IsFitToScreenMode;
        public float Zoom;
        public PointF Location;
        public SizeF Size;
    }

    public enum TransType
    {
        XField = 0
    }

    /// <summary>
    /// Copying this struct copies only the Bitmap reference, so all copies share one image, and
    /// disposing it through one copy affects every copy. HaveData is false in a default instance.
    /// </summary>
    [Serializable]
    public struct UIScreenSave
    {
        public int RecordNo;
        public Bitmap UiScreenImage;
        public UIScreenSpec UiScreenData;
        public bool HaveData;
    }

    public enum ValueDataTypes
    {
        Point_Data = 0,
        Point_Time = 1,
        /// <summary>
        /// X_axisData and X_axisDateTime alias Point_Data (0) and Point_Time (1).
        /// </summary>
        X_axisData = Point_Data,
        X_axisDateTime = Point_Time
    }

    public enum ValueFieldType
    {
        ValueIsRecord = 0,
        ValueisField = 1,
        /// <summary>
        /// Record and Field are aliases of the first two values, so only 0 and 1 exist.
        /// </summary>
        Record = ValueIsRecord,
        Field = ValueisField
    }

    public enum View3DMode
    {
        Solid = 0,
        Wireframe = 1
    }

    public enum VistaClockStyle
    {
        Silver = 0,
        Black = 1,
        Red = 2,
        Flower = 3
    }
}
