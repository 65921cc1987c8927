using System;

namespace sydetro.Type
{
    /// <summary>
    /// Members without an explicit value number on from the one before, so inserting or reordering
    /// members changes the value of every later one.
    /// </summary>
    public enum BDEditorDrawTypes
    {
        GDI,
        WPF
    }

    public enum BDEditorViewTypes
    {
        None,
        Normal,
        Editor,
        InEdit,
        Preview,
        DragPreview,
        SettingPreview,
        BDDesignSettinMode,
        Design,
        Edit,
        PRV_THUMBNAIL,
        PlanView,
        Thumbnail,
        Thumbnailview,
        View
    }

    public enum AngleStart
    {
        Left,
        Top,
        Right,
        Bottom,
        /// <summary>
        /// AbsoluteAngle and inRight are aliases of Right, and Clockwise_Up of Top, so they share
        /// the values 2 and 1.
        /// </summary>
        AbsoluteAngle = Right,
        /// <summary>
        /// E restarts the count at 6, leaving 4 and 5 unused. Each later member adds one, so Zero
        /// is 22, not 0.
        /// </summary>
        E = 6,
        Horizon_Engineering,
        In_bottom,
        In_leftMiddle,
        In_rightMiddle,
        In_top,
        Inverse,
        N,
        S,
        South,
        Start90,
        T00,
        T180,
        T90,
        ThreeOClock_0,
        W,
        Zero,
        Clockwise_Up = Top,
        inRight = Right
    }

    public enum AngleCourse
    {
        Clockwise,
        CounterClockwise,
        Clock = Clockwise,
        /// <summary>
        /// Clockwise_1 is 3, so Left is 4 and Right is 5, and 2 is unused. Clock and ClockWise are
        /// aliases of Clockwise, so turning the value 0 into a name may give any of the three.
        /// </summary>
        Clockwise_1 = 3,
        Left,
        Right,
        ClockWise = Clockwise
    }

    public enum BD_AxisScaleTypes
    {
        Auto,
        Manual,
        Automatic,
        Fix,
        Set,
        User,
        사용자정의,
        시스템설정
    }

    public enum BD_CursorMoveTypes
    {
        Auto,
        Manual,
        CursorEnable_Move,
        CursorEnable_NOMove,
        Draw
    }

    public enum BDDEF
    {
        NoneType,
        SINGLE_CMD,
        MULTI_STRINGKEY_VALUES
    }

    public enum BD_DataGetInfo_SearchType
    {
        Object,
        PointorRange,
        None,
        SubItem
    }

    public enum BD_DataGetInfoTypes
    {
        OneNumberData,
        OneNumberArrayData,
        MultiNumberData,
        AllItem,
        Scale,
        Warning
    }

    public enum BD_CharDataType
    {
        StaticData,
        ResourseID,
        /// <summary>
        /// Type is 4, and the names after it are aliases: MultiLanguage and VectorFont are 1,
        /// Static and User are 0.
        /// </summary>
        Type = 4,
        MultiLanguage = ResourseID,
        Static = StaticData,
        User = StaticData,
        VectorFont = ResourseID
    }

    public enum BD_Chart3DTypes
    {
        Cascade,
        Waterfall,
        Sphere,
        Tetris,
        Time,
        Torus,
        Water
    }

    public enum BD_COMMDATATYPE
    {
        Bytes,
        Double,
        Struct,
        Defined
    }

    public enum BD_ACKMODE
    {
        None,
        Ack,
        KeyAck,
        BULKACK
    }

    public enum BD_ALARMHEADER
    {
        NoAlarm,
        FullBytes,
        Indexing
    }

    public enum BD_BarDirect
    {
        Hori,
        Verti,
        BOTTOM,
        Horizontal,
        Right,
        Up,
        Vertical
    }

    public enum BD_BarVerti
    {
        Top,
        Bottom
    }

    public enum BD_BarHori
    {
        Left,
        Right
    }

    public enum BD_BoundPos
    {
        Center,
        Bottom
    }

    public enum BD_AniRotateDiect
    {
        Clockwise,
        CountClockwise,
        Left,
        Right
    }

    public enum BD_ChartsDataTypes
    {
        Direct,
        FFT,
        FFTValue,
        PointData,
        Spectrum,
        XY
    }

    public enum BDSearchTypes
    {
        RealTime,
        Recent,
        History,
        QuerryData,
        NewestData,
        CollectionTime,
        None,
        TimeStampPoint,
        TimeStampRange
    }

    public enum BDDBFieldType
    {
        String,
        Strings,
        StringArray,
        Numbers,
        Bytes,
        Binary,
        BOOL,
        Time,
        DateTime
    }

    public enum BD_BaseDBLink
    {
        WM_BDCONNECT,
        BD_LoadComplete,
        NewSettingSave,
        NewSettingSend,
        Changed_DBSaveSetting,
        Changed_SendDataSetting
    }

    public enum AlarmSettingType
    {
        NoSetting,
        AnalogAlarm,
        DigitalAlarm,
        Script
    }

    public enum AutoBackUpSchdule
    {
        Day
    }
}
