/*
 * Defines shared enumerations and a few plain data structs used across the program. They cover
 * display formats, chart and FFT settings, database and communication modes, and Win32 interop
 * layouts. Nothing here runs code or holds state: the types only bind names to integer values and
 * fix field layouts. Many enums carry protobuf-net contract attributes and [Flags], while others
 * are plain. Several enums declare alias members that reuse another member's value, so comparing
 * or switching on either name sees the same number, and stored integers keep their meaning only
 * while these numbers stay unchanged.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Data;
using System.ComponentModel;
using ProtoBuf;

namespace sydetro.Type
{
    /// <summary>
    /// No member is 0, so a field of this type left at its default holds a value that no name
    /// matches, and Enum.IsDefined reports false for it.
    /// </summary>
    [ProtoContract(ImplicitFields = ImplicitFields.AllFields)]
    [Flags]
    public enum BD_DateTimeValueTypes
    {
        [ProtoEnum]
        Key = 1,

        [ProtoEnum]
        Pc = 2,

        [ProtoEnum]
        RealTimeMax = 3,
        /// <summary>
        /// CreateTime and Cursor are aliases of Pc and Key. Enum.ToString on a value shared by
        /// several names may return any of them, so compare values rather than strings.
        /// </summary>
        CreateTime = Pc,
        Cursor = Key,
        DateTime = 6,
        PLC쓰기 = 7,
        PLC읽기 = 8,
        /// <summary>
        /// ScreenKey reuses RealTimeMax's value 3, and the explicit numbers that follow leave 4, 5
        /// and 9 without a name.
        /// </summary>
        ScreenKey = RealTimeMax,
        현재시간 = 10
    }
    [ProtoContract(ImplicitFields = ImplicitFields.AllFields)]
    [Flags]
    public enum BD_DisplayDateTimeType { 
        [ProtoEnum]
        DateandTime = 1,

        [ProtoEnum]
        Date = 2,

        [ProtoEnum]
        Time = 3,
        /// <summary>
        /// TIM is an alias of Time, so parsing "TIM" by name yields 3.
        /// </summary>
        TIM = Time
    }

    [ProtoContract(ImplicitFields = ImplicitFields.AllFields)]
    [Flags]
    public enum BD_DisplayDateType { 
        [ProtoEnum]
        YYYYMMDD = 1,

        [ProtoEnum]
        YYMMDD = 2,

        [ProtoEnum]
        MMDDYYYY = 3,

        [ProtoEnum]
        MMDDYY = 4,

        [ProtoEnum]
        MMDD = 5,
        /// <summary>
        /// The underscore spellings are aliases: MM_DD_YYYY equals MMDDYYYY (3) and YYYY_MM_DD
        /// equals YYYYMMDD (1).
        /// </summary>
        MM_DD_YYYY = MMDDYYYY,
        YYYY_MM_DD = YYYYMMDD
    }

    [ProtoContract(ImplicitFields = ImplicitFields.AllFields)]
    [Flags]
    public enum BD_DisplayTimeType      
    {        [ProtoEnum]
        HHMM = 1,

        [ProtoEnum]
        HHMMSS = 2,

        [ProtoEnum]
        HHMMSSFFF = 3,
        /// <summary>
        /// HH_MM_SS is an alias of HHMMSS (2).
        /// </summary>
        HH_MM_SS = HHMMSS
    }
    /// <summary>
    /// Unknown is 0, so a field of this type that was never assigned reads as Unknown.
    /// </summary>
    [System.Serializable]
    [ProtoContract]
    public enum BD_EVENTSOURCE
    {
        Unknown = 0,
        ClientPGM = 1,
        STClient = 2,
        BIGDATA = 3,
        Server = 4
    }

    [ProtoContract(ImplicitFields = ImplicitFields.AllFields)]
    [Flags]
    public enum BD_FFTWindowType {

        [ProtoEnum]
        Hanning = 1,

        [ProtoEnum]
        Hamming = 2,

        [ProtoEnum]
        Rectangular = 3,

        [ProtoEnum]
        FlatTop = 4,

        [ProtoEnum]
        Triangular = 5,

        [ProtoEnum]
        Bartlett = 6,

        [ProtoEnum]
        Blackman = 7,
        /// <summary>
        /// Hann, Rectangle and Triangle share the values of Hanning (1), Rectangular (3) and
        /// Triangular (5), so either spelling parses to the same window.
        /// </summary>
        Hann = Hanning,
        Rectangle = Rectangular,
        Triangle = Triangular
    }

    [ProtoContract(ImplicitFields = ImplicitFields.AllFields)]
    [Flags]
    public enum BD_FFTXType {

        [ProtoEnum]
        HZ = 1,

        [ProtoEnum]
        Degree = 2,
        /// <summary>
        /// Freq shares HZ's value 1, and RPM is 4, leaving 3 unnamed.
        /// </summary>
        Freq = HZ,
        RPM = 4
    }
    /// <summary>
    /// Only 0, 20 and 30 are named, so a cast from any other integer produces an unnamed value.
    /// </summary>
    public enum BD_FS_MODE {
        None =0,
        KeyData_Real = 20,
        KeyData_RealAadRecent = 30
        
    }
    
    /// <summary>
    /// None is 0, so it is also the default value of this type.
    /// </summary>
    [ProtoContract(ImplicitFields = ImplicitFields.AllFields)]
    [Flags]
    public enum BD_FillMode
    {
        [ProtoEnum]
        None,

        [ProtoEnum]
        FillColor,

        [ProtoEnum]
        Grident,

        [ProtoEnum]
        Pattern,

        [ProtoEnum]
        Image,
        /// <summary>
        /// Members without explicit values count on from the member before them. Color is 5 and
        /// FixedGradationFill 6, Gradient takes Grident's 2, and LocalFile restarts at 8, so
        /// NodeBackgroundImage through 无 become 9 through 13.
        /// </summary>
        Color,
        FixedGradationFill,
        Gradient = Grident,
        LocalFile = 8,
        NodeBackgroundImage,
        Solid,
        SolidFill,
        图像,
        无
    }
    /// <summary>
    /// Implicit numbering gives Key 0, Script 1, Rule 2, None 3 and Warning 4, so a
    /// default-initialized field is Key rather than None.
    /// </summary>
    public enum BD_FindKeyTypes
    {
        Key,
        Script, // 스크립트로만 찾는다는것, 다른 키찾기는 추가 되어도 계속 지원된다 
        Rule, // 룰 식으로 찾는다는것, 다른 키찾기는 추가 되어도 계속 지원된다 
        None,
        Warning
    }

    [ProtoContract(ImplicitFields = ImplicitFields.AllFields)]
    [Flags]
    public enum BD_GraphStartLocation {

        [ProtoEnum]
        Clockwise = 1,

        [ProtoEnum]
        Counter_Clockwise = 2

    }
    [ProtoContract(ImplicitFields = ImplicitFields.AllFields)]
    [Flags]
    public enum BD_HAlign
    {
        [ProtoEnum]
        Left = 1,

        [ProtoEnum]
        Center = 2,

        [ProtoEnum]
        Right = 3,
        /// <summary>
        /// Align_Center is an alias of Center (2).
        /// </summary>
        Align_Center = Center
    }
    /// <summary>
    /// SimSTEP is 0 and therefore the default value.
    /// </summary>
    public enum BD_HEADERTYPE
    {
        SimSTEP = 0,
        Time = 1,
        BD = 2,
    }

    /// <summary>
    /// Values run contiguously from 0 through 52 with no aliases. Any integer in that range casts
    /// to a named pattern, and HORIZONTAL is the default.
    /// </summary>
    [ProtoContract(ImplicitFields = ImplicitFields.AllFields)]
    [Flags]
    public enum BD_HatchType
    {
        [ProtoEnum]
	    HORIZONTAL = 0,

        [ProtoEnum]
	    VERTICAL =1,

        [ProtoEnum]
	    FORWARDDIAGONAL=2,

        [ProtoEnum]
	    BACKWARDDIAGONAL=3,

        [ProtoEnum]
	    LARGEGRID=4,

        [ProtoEnum]
	    DIAGONALCROSS=5,

        [ProtoEnum]
	    PERCENT05=6,

        [ProtoEnum]
	    PERCENT10=7,

        [ProtoEnum]
	    PERCENT20=8,

        [ProtoEnum] 
	    PERCENT25=9,

        [ProtoEnum]
	    PERCENT30=10,

        [ProtoEnum]
	    PERCENT40=11,

        [ProtoEnum]
	    PERCENT50=12,

        [ProtoEnum]
	    PERCENT60=13,

        [ProtoEnum]
	    PERCENT70=14,

        [ProtoEnum]
	    PERCENT75=15,

        [ProtoEnum]
	    PERCENT80=16,

        [ProtoEnum]
	    PERCENT90=17,

        [ProtoEnum]
	    LIGHTDOWNWARDDIAGONAL=18,

        [ProtoEnum]
	    LIGHTUPWARDDIAGONAL=19,

        [ProtoEnum]
	    DARKDOWNWARDDIAGONAL=20,

        [ProtoEnum]
	    DARKUPWARDDIAGONAL=21,

        [ProtoEnum]
	    WIDEDOWNWARDDIAGONAL=22,

        [ProtoEnum]
	    WIDEUPWARDDIAGONAL=23,

        [ProtoEnum]
	    LIGHTVERTICAL=24,

        [ProtoEnum]
	    LIGHTHORIZONTAL=25,

        [ProtoEnum]
	    NARROWVERTICAL=26,

        [ProtoEnum]
	    NARROWHORIZONTAL=27,

        [ProtoEnum]
	    DARKVERTICAL=28,

        [ProtoEnum]
	    DARKHORIZONTAL=29,

        [ProtoEnum]
	    DASHEDDOWNWARDDIAGONAL=30,

        [ProtoEnum]
	    DASHEDUPWARDDIAGONAL=31,

        [ProtoEnum]
	    DASHEDHORIZONTAL=32,

        [ProtoEnum]
	    DASHEDVERTICAL=33,

        [ProtoEnum]
	    SMALLCONFETTI=34,

        [ProtoEnum]
	    LARGECONFETTI=35,

        [ProtoEnum]
	    ZIGZAG=36,

        [ProtoEnum]
	    WAVE=37,

        [ProtoEnum]
	    DIAGONALBRICK=38,

        [ProtoEnum]
	    HORIZONTALBRICK=39,

        [ProtoEnum]
	    WEAVE=40,

        [ProtoEnum]
	    PLAID=41,

        [ProtoEnum]
	    DIVOT=42,

        [ProtoEnum]
	    DOTTEDGRID=43,

        [ProtoEnum]
	    DOTTEDDIAMOND=44,

        [ProtoEnum]
	    SHINGLE=45,

        [ProtoEnum]
	    TRELLIS=46,

        [ProtoEnum]
	    SPHERE=47,

        [ProtoEnum]
	    SMALLGRID=48,

        [ProtoEnum]
	    SMALLCHECKERBOARD=49,

        [ProtoEnum]
	    LARGECHECKERBOARD=50,

        [ProtoEnum]
	    OUTLINEDDIAMOND=51,

        [ProtoEnum]
	    SOLIDDIAMOND=52
    }

    /// <summary>
    /// Numbering starts at 2; no member is 0 or 1.
    /// </summary>
    [ProtoContract(ImplicitFields = ImplicitFields.AllFields)]
    [Flags]
    public enum BD_ImageLayoutMode
    {
        [ProtoEnum]
        Fill = 2,

        [ProtoEnum]
        Uniform = 3,
    }

    /// <summary>
    /// Implicitly numbered from None 0 to file 9, so None is the default, and reordering members
    /// would renumber every later one.
    /// </summary>
    public enum BD_InsertLargeTypes
    {
        None ,
        Shape ,
        Object,
        Component,
        DynamicInsert,
        Graphics,
        Group,
        Mold,
        Target_Default,
        file

    }
    [ProtoContract(ImplicitFields = ImplicitFields.AllFields)]
    [Flags]
    public enum BD_KeyDataTypes
    {
        [ProtoEnum]
        Recent = 1,

        [ProtoEnum]
        History = 2,
        /// <summary>
        /// HistoryType and RealTimeType are aliases of History (2) and Recent (1).
        /// </summary>
        HistoryType = History,
        RealTimeType = Recent
    }
    [ProtoContract(ImplicitFields = ImplicitFields.AllFields)]
    [Flags]
    public enum BD_KeyTypes
    {
        [ProtoEnum]
        One = 1,

        [ProtoEnum]
        Group = 2,
        DB = 3,
        FreeInput = 4,
        InputBit = 5,
        Key = 6,
        RealType = 7,
        SUBGROUP = 8,
        SubKey = 9,
        Word = 10,
        target = 11,
        /// <summary>
        /// KEY is an alias of Key (6), so both spellings parse to the same value.
        /// </summary>
        KEY = Key
    }
    [ProtoContract(ImplicitFields = ImplicitFields.AllFields)]
    [Flags]
    public enum BD_LineDashTypes
    {
        [ProtoEnum]
        Solid = 1,

        [ProtoEnum]
        CDot = 2,

        [ProtoEnum]
        RDot = 3,

        [ProtoEnum]
        PL = 4,

        [ProtoEnum]
        PLDot = 5,

        [ProtoEnum]
        LongP = 6,

        [ProtoEnum]
        LongPD = 7,

        [ProtoEnum]
        LongPDD = 8,
        Dash = 9
    }
    [ProtoContract(ImplicitFields = ImplicitFields.AllFields)]
    [Flags]
    public enum BD_NiddleShape
    {
        [ProtoEnum]
        Line1 = 1,

        [ProtoEnum]
        Line2 = 2,

        [ProtoEnum]
        Arrow1 = 3,

        [ProtoEnum]
        Arrow2 = 4,

        [ProtoEnum]
        Arrow3 = 5,

        [ProtoEnum]
        Arrow4 = 6,

        [ProtoEnum]
        Arrow5 = 7,

        [ProtoEnum]
        Arrow6 = 8,
        TriangleArrows = 9
    }
    [ProtoContract(ImplicitFields = ImplicitFields.AllFields)]
    [Flags]
    public enum BD_NumberFormatTypes
    {
        [ProtoEnum]
        Normal = 1,

        [ProtoEnum]
        Exponential = 2,
        /// <summary>
        /// Exp and ExpType are aliases of Exponential (2). Values 3 and 4 are unassigned, with
        /// NUMERIC at 5 and ZeroComaEnd at 6.
        /// </summary>
        Exp = Exponential,
        ExpType = Exponential,
        NUMERIC = 5,
        ZeroComaEnd = 6
    }
    [ProtoContract(ImplicitFields = ImplicitFields.AllFields)]
    [Flags]
    public enum BD_NumberInputStyle {

        [ProtoEnum]
        Normal = 1,

        [ProtoEnum]
        Segment = 2

    }

    /// <summary>
    /// Implicit numbering makes MainServer 0 through Develop 6, and LineServer is an alias of
    /// LocalServer (1). The explicit values 8 to 13 follow, leaving 7 unnamed.
    /// </summary>
    [ProtoContract(ImplicitFields = ImplicitFields.AllFields)]
    [Flags]
    public enum BD_PGMType
    {
        [ProtoEnum]
        MainServer,

        [ProtoEnum]
        LocalServer,

        [ProtoEnum]
        DataCollector,

        [ProtoEnum]
        ClientPGM,

        [ProtoEnum]
        ManagerPGM,

        [ProtoEnum]
        Editor,
        Develop,
        LineServer = LocalServer,
        Postmang = 8,
        Prepack = 9,
        Publich = 10,
        Regular = 11,
        Remote = 12,
        WatchPgm = 13

    }
    [ProtoContract(ImplicitFields = ImplicitFields.AllFields)]
    [Flags]
    public enum BD_PiePannelShape
    {

        [ProtoEnum]
        Ellipse = 1,

        [ProtoEnum]
        Half = 2,

        [ProtoEnum]
        Quarter = 3,

        [ProtoEnum]
        QuarterThree = 4,
        Circle = 5,
        Donut = 6,
        Rect = 7,
        Square = 8

        

    }
    /// <summary>
    /// The first eight members run from 1 to 8 clockwise around the edges, starting at Left. The
    /// later Circle_, Rect_ and Square_ names take 9 through 22, and their numeric suffixes are not
    /// their values.
    /// </summary>
    [ProtoContract(ImplicitFields = ImplicitFields.AllFields)]
    [Flags]
    public enum BD_PiePannelShapeLoaction {

        [ProtoEnum]
        Left = 1,

        [ProtoEnum]
        TopLeft = 2,
        
        [ProtoEnum]
        Top = 3,
        
        [ProtoEnum]
        TopRight = 4,
        
        [ProtoEnum]
        Right = 5,
        
        [ProtoEnum]
        BottomRight = 6,

        [ProtoEnum]
        Bottom = 7,

        [ProtoEnum]
        BottomLeft = 8,
        Circle_11 = 9,
        Circle_2 = 10,
        Circle_8 = 11,
        Circle_9 = 12,
        Rect_10 = 13,
        Rect_11 = 14,
        Rect_12 = 15,
        Rect_2 = 16,
        Rect_4 = 17,
        Rect_6 = 18,
        Rect_8 = 19,
        Rect_9 = 20,
        Square_8 = 21,
        Square_9 = 22

    }

    /// <summary>
    /// Sec through Year are 1 to 6 in increasing unit size, and Point is 7.
    /// </summary>
    [ProtoContract(ImplicitFields = ImplicitFields.AllFields)]
    [Flags]
    public enum BD_PointMoveTypes
    {
        [ProtoEnum]
        Sec = 1,

        [ProtoEnum]
        Min = 2,

        [ProtoEnum]
        Hour = 3,

        [ProtoEnum]
        Day = 4,

        [ProtoEnum]
        Month = 5,

        [ProtoEnum]
        Year = 6,
        Point = 7
    }


    /// <summary>
    /// None is 1 here, not 0, so a default-initialized value is not None.
    /// </summary>
    [ProtoContract(ImplicitFields = ImplicitFields.AllFields)]
    [Flags]
    public enum BD_PointStyleFlag
    {

        [ProtoEnum]
        None = 1,
        [ProtoEnum]
        FillArrow = 2,

        [ProtoEnum]
        SharpArrow = 3,

        [ProtoEnum]
        OpenArrow = 4,

        [ProtoEnum]
        Rectangle = 5,

        [ProtoEnum]
        FillCircle = 6
    }

    [ProtoContract(ImplicitFields = ImplicitFields.AllFields)]
    [Flags]
    public enum BD_RefMode
    {
        [ProtoEnum]
        Auto = 1,

        [ProtoEnum]
        Custom = 2,
        /// <summary>
        /// Default and FirstValue are both aliases of Auto (1), and Manual is an alias of Custom
        /// (2).
        /// </summary>
        Default = Auto,
        FirstValue = Auto,
        Manual = Custom
    }

    /// <summary>
    /// LogPath is 100, leaving 2 through 99 unnamed.
    /// </summary>
    public enum BD_SYSTEMPATHType
    {
        RootDir = 0,
        PGMSetting = 1,
        LogPath = 100
    }

    [ProtoContract(ImplicitFields = ImplicitFields.AllFields)]
    [Flags]
    public enum BD_ScreenOptions
    {
        /// <summary>
        /// None is 1, not 0. Non is an alias of it, and later members use 4, 5 and 6 with 3
        /// unassigned.
        /// </summary>
        [ProtoEnum]
        None = 1,

        [ProtoEnum]
        MultiPage = 2,
        Non = None,
        Single = 4,
        TopMenu = 5,
        Used = 6
    }
    /// <summary>
    /// Unknown is 0 and the default. BASE and baseScreen are aliases of BaseScreen (1), and 3 is
    /// unassigned.
    /// </summary>
    [ProtoContract(ImplicitFields = ImplicitFields.AllFields)]
    [Flags]
    public enum BD_ScreenTypes
    {

        [ProtoEnum]
        Unknown= 0 ,

        [ProtoEnum]
        BaseScreen = 1,

        [ProtoEnum]
        WindowScreen = 2,
        BASE = BaseScreen,
        Drawing = 4,
        None = 5,
        Screen = 6,
        SelectCategory = 7,
        Windows = 8,
        normalWindow = 9,
        baseScreen = BaseScreen
    }

    /// <summary>
    /// Rule, not None, is 0 and the default. Implicit numbering gives CSharp 1, Javascript 2, Lua
    /// 3, Calculator 4, Bool 5, Double 6 and FormulasAll 7, and JScript reuses 2.
    /// </summary>
    [ProtoContract(ImplicitFields = ImplicitFields.AllFields)]
    [Flags]
    public enum BD_ScriptLanguage
    {
        [ProtoEnum]
        Rule,

        [ProtoEnum]
        CSharp,

        [ProtoEnum]
        Javascript,

        [ProtoEnum]
        Lua,

        [ProtoEnum]
        Calculator,
        Bool,
        Double,
        FormulasAll,
        JScript = Javascript,
        /// <summary>
        /// The explicit 9 restarts the count, so MathCalculator_Csharp_NLua is 10 and the sequence
        /// continues to CodeDOM 14, Excel 15 and None 16; 8 has no name.
        /// </summary>
        MathCalculator_CSharpNet = 9,
        MathCalculator_Csharp_NLua,
        MathCalculator_Javascript,
        Null,
        String,

        [ProtoEnum]
        CodeDOM,

        [ProtoEnum]
        Excel,

        [ProtoEnum]
        None
    }

    [ProtoContract(ImplicitFields = ImplicitFields.AllFields)]
    [Flags]
    public enum BD_ScriptTypes
    {
        [ProtoEnum]
        Rule = 1,

        [ProtoEnum]
        Script = 2
    }
    [ProtoContract(ImplicitFields = ImplicitFields.AllFields)]
    [Flags]
    public enum BD_SwitchTypes
    {
        [ProtoEnum]
        MultiScreen = 1,

        [ProtoEnum]
        ScreenMove = 2,

        [ProtoEnum]
        ImageSlider = 3,
        /// <summary>
        /// C_Wizard is 4 and I_Key is 6, leaving 5 unnamed. The remaining five members are aliases
        /// of MultiScreen, ScreenMove or ImageSlider.
        /// </summary>
        C_Wizard = 4,
        CurrentScreencontrol = MultiScreen,
        I_Key = 6,
        ImageSliderKeycontrol = ImageSlider,
        ImageSliderSwitch = ImageSlider,
        MultiPageSwitch = MultiScreen,
        ScreenMoveKeycontrol = ScreenMove
    }

    public enum BD_SyncChangedItem
    {
        Changed_DBSaveSetting = 1,
        Changed_SendDataSetting = 2,
        /// <summary>
        /// ALL is 3, numerically the bitwise OR of the two Changed_ members, though this enum has
        /// no [Flags] attribute.
        /// </summary>
        ALL = 3,
        Add = 4,
        SendSetting = 5,
        Setting = 6
    }
    /// <summary>
    /// Implicitly numbered from EventLog 0 to MessageLog 4, so EventLog is the default, and
    /// inserting a member would shift every later value.
    /// </summary>
    [ProtoContract(ImplicitFields = ImplicitFields.AllFields)]
    [Flags]
    public enum BD_SystemLogType { 
        [ProtoEnum]
        EventLog,    
    
        [ProtoEnum]
            OperationLog,   

        [ProtoEnum]
            SystemFlagLog,

        [ProtoEnum]
            AlarmLog,
        [ProtoEnum]
            MessageLog
    
    }
    public enum BD_SystemWindow { 
        
        SelectKeyWin = 0,
        ListViewer = 1,
        FRMBDKEYSELECT = 2,
        KeySelect = 3

    }
    
    [ProtoContract(ImplicitFields = ImplicitFields.AllFields)]
    [Flags]
    public enum BD_TabDirect {
        [ProtoEnum]
        Top = 1,

        [ProtoEnum]
        Bottom = 2,

        [ProtoEnum]
        Left = 3,

        [ProtoEnum]
        Right = 4
    }

    /// <summary>
    /// Each compressed table type is its base type plus 10: History 0 becomes 10, DA 1 becomes 11
    /// and Recent 2 becomes 12. MAP, SUMMARY and WORKINGMAP follow at 13 to 15, and History is the
    /// default.
    /// </summary>
    public enum BD_TableNameType
    {

        DA = 1,
        Recent = 2,
        History = 0,
        DA_Compress = 11,
        Recent_Compress = 12,
        History_Compress = 10,
        MAP = 13,
        SUMMARY = 14,
        WORKINGMAP = 15




    }
    [ProtoContract(ImplicitFields = ImplicitFields.AllFields)]
    [Flags]
    public enum BD_VAlign
    {
        [ProtoEnum]
        Top = 1,

        [ProtoEnum]
        Middle = 2,

        [ProtoEnum]
        Bottom = 3,
        /// <summary>
        /// Align_Center and Center are both aliases of Middle (2).
        /// </summary>
        Align_Center = Middle,
        Center = Middle
    }


    [ProtoContract(ImplicitFields = ImplicitFields.AllFields)]
    [Flags]
    public enum BD_WaveFFTDataType { 
        [ProtoEnum]
        SyncData = 1,

        [ProtoEnum]
        ASyncData = 2,
        /// <summary>
        /// Async is an alias of ASyncData (2), and the remaining members run 4 through 9 with 3
        /// unassigned.
        /// </summary>
        Async = ASyncData,
        FloatData = 4,
        Freq = 5,
        Linear = 6,
        Ln = 7,
        Time = 8,
        X = 9

    }

    /// <summary>
    /// Values are spaced by 10, so casts from numbers between them give unnamed values.
    /// </summary>
    public enum BROWSER
    {
        InternetExplorer = 0,
        Chrome = 10,
        FireFox = 20
    }
    public enum BackgroundObjectType { 
   
        None = 0, Image = 1, Flash = 2, Movie = 3 
    
    }
    
    /// <summary>
    /// Implicitly numbered from Normal 0 to EventItem 5.
    /// </summary>
    public enum BestDirFlag
    {
        Normal,
        BBDay,
        BestDir,
        PicturesDir,
        EventRoot,
        EventItem
    }
    public enum BindProperty 
    {
        None = 0,
        StatusBarTime = 1,
        StatusBarSend = 2,
        StatusBarReceive = 3,
        StatusMessage = 4,
        MainMessage = 5,
        StatusMessageColor = 6,
        ApplicationTitle = 7,
        StatusBarProgress = 8,
        StatusBarProgressMax = 9,
        /// <summary>
        /// Unknow is 10 at the end of the range, while None is 0 and the default.
        /// </summary>
        Unknow = 10

    }
    /// <summary>
    /// BinaryFormatter is 15, leaving 4 through 14 unnamed.
    /// </summary>
    public enum BitmapBytesType { BitmapMemory = 0, PngMemory = 1, JpegMemory = 2, JpegFile = 3, BinaryFormatter = 15 }
    public enum BoardFilterType 
    {
        None = 0, DataFilter = 1, DistinctFilter = 2,
        DynamicFilter = 5, OneDayFilter = 10,
        PerDayFilter = 11, ManualSqlFilter = 12
    }
    /// <summary>
    /// Both is 3, numerically RowNo (1) OR RecordNo (2), though this enum has no [Flags] attribute.
    /// </summary>
    public enum BoardKey { None = 0, RowNo = 1, RecordNo = 2, Both = 3 }
    public enum BoardWorkMode { Normal =1, Status = 2  }
    /// <summary>
    /// StructToBytes is 0 and therefore the default direction.
    /// </summary>
    public enum ByteConvertDirection 
    {
        StructToBytes,
        BytesToStruct
    }

    public enum ByteCovertError
    {
        None =0 ,
        NotDefined =1 ,
        NumberMinFail =2 ,
        NumberMaxFail = 3,
        ByteLenError = 3 ,
        ByteAreaError =4,
        ValueisNull = 5
        
    }
    /// <summary>
    /// The explicit int base is the default underlying type, and no member is 0.
    /// </summary>
    public enum CLASSTYPE :int { Win = 1, Web = 2, WinService = 3, WebService = 4, BD=5 }

    /// <summary>
    /// Fields follow the Win32 COPYDATASTRUCT order. A struct without a StructLayout attribute is
    /// marshaled sequentially, so reordering or retyping fields changes what native code reads.
    /// cbData is the byte count of the block that lpData points to.
    /// </summary>
    public struct COPYDATASTRUCT
    {
        public IntPtr dwData;
        public int cbData;
        public IntPtr lpData;

    }

    /// <summary>
    /// Mirrors the Win32 CURSORINFO layout, where cbSize must hold the structure's size in bytes
    /// before the native call fills in the other fields.
    /// </summary>
    public struct CURSORINFO
    {
        public Int32 cbSize;
        public Int32 flags;
        public IntPtr hCursor;
        public W32POINT ptScreenPos;
    }
    
    /// <summary>
    /// Each negated or or-equal variant is its base operation plus one: Equal 0 and NotQueal 1,
    /// LessThen 2 and LessThenEqual 3, Between 10 and NotBetween 11, AnyOf 12 and NotAnyOf 13.
    /// </summary>
    [ProtoContract(ImplicitFields = ImplicitFields.AllFields)]
    [Flags]
    public enum CalculateOperation
    {
        [ProtoEnum]
        Equal = 0,

        [ProtoEnum]
        NotQueal = 1,

        [ProtoEnum]
        LessThen = 2,

        [ProtoEnum]
        LessThenEqual = 3,

        [ProtoEnum]
        GreaterThan = 4,

        [ProtoEnum]
        GreaterThanEqual = 5,

        [ProtoEnum]
        Between = 10,

        [ProtoEnum]
        NotBetween = 11,

        [ProtoEnum]
        AnyOf = 12,

        [ProtoEnum]
        NotAnyOf = 13
    }

    
   
    public enum Calculator_trigModes
    {
        /// <summary>
        /// The upper-case members are 0 to 2, and Standard, HypFunctions and ArcFunctions are
        /// aliases of STANDARD, HYPERBOLIC and ARC.
        /// </summary>
        STANDARD, HYPERBOLIC, ARC, Standard = STANDARD, ArcFunctions = ARC, HypFunctions = HYPERBOLIC

    }
    public enum Calculator_units
    {
        /// <summary>
        /// RADIANS is 0 and therefore the default unit. Degree, Grad and Radian are aliases of the
        /// upper-case members.
        /// </summary>
        RADIANS, DEGREES, GRADIANS, Degree = DEGREES, Grad = GRADIANS, Radian = RADIANS

    }

    public enum CalendarGridDataMode { OneDay = 1, OneMonthManual =2, OneMonthAuto =3, DB = 4, DayRecordMode = 5, MonthMode = 6 };
    /// <summary>
    /// Edit is an alias of Normal (1), and DataChange and EditOnly are aliases of UpdateDate (2);
    /// no member is 0.
    /// </summary>
    public enum CalendarItemMoreMode {Normal = 1, UpdateDate = 2, DataChange = UpdateDate, Edit = Normal, EditOnly = UpdateDate };
    public enum CalendarShowMode { BoardListMode = 1, CalGridViewMode =2};
    /// <summary>
    /// Implicitly numbered from Top 0 to WidthHeight 4.
    /// </summary>
    public enum CameraZoomTypes {Top,Center, FixMinSizeZoom, Width, WidthHeight }
    /// <summary>
    /// None is an alias of NoCheck (2), so the default 0 is OnlyChanged, not None.
    /// </summary>
    public enum ChangedCheckLevel
    {
        OnlyChanged = 0,
        AllChangedAndHistory = 1,
        NoCheck =2,
        None = NoCheck
    }
    public enum ChartConfigGRAPH
    {
        CShapDefault = 0,
        HiChart =1
        
    
    }
    public enum ChartSourceEnum
    {
        SocketServer =0 ,
        DataBaseDirect = 1,
        SocketLinkProgram = 2,
        DBSource = 3,
        MemoryTable = 4
    }

    /// <summary>
    /// Values 2 through 4 are unassigned between XTimeLineChart and XFieldMergeChart.
    /// </summary>
    public enum ChartTypeEnum
    {
        XTimeMergeChart = 0 ,
        XTimeLineChart = 1 ,
      
        XFieldMergeChart = 5 ,
        XFieldTopChart = 6,
        Area = 7,
        CarlendarHeatmap = 8,
        Column = 9,
        HeatMap = 10
    }

    /// <summary>
    /// Assigning this struct copies its fields, but the collection and list fields are references,
    /// so a copy shares the same collections. In a default value those fields are null and the
    /// flags are false.
    /// </summary>
    public struct CheckAutoValidateResult
    {
        public bool isSuccess ;
        public NameValueCollection NoContolColection ;
        public NameValueCollection InputDataColection;
        public NameValueCollection EditReadColection;
        public bool isErrorUsedProvider;
        public ControlHash AllControls;
        public List<sydetro.Win.Tool.UI.Uploader> Uploaders;

    }
    public enum ClickType 
    {
        Click = 1,
        DoubleClick = 2,
        /// <summary>
        /// DblClick and SingleClick are aliases of DoubleClick (2) and Click (1).
        /// </summary>
        DblClick = DoubleClick,
        SingleClick = Click
    }

    public enum ClientConnectMode
    {
        NoConnect = 0,
        NormalConnect =1,
        MainAfterConnect = 2,
        MultiConnect = 3,
        ManualConnect = 4,
        Auto = 5,
        ClientOnly = 6,
        DEFAULT = 7,
        LocalClient = 8,
        LocalServer = 9,
        /// <summary>
        /// Manual and Multi are aliases of ManualConnect (4) and MultiConnect (3), and 10 and 11
        /// are unassigned before MultiClient.
        /// </summary>
        Manual = ManualConnect,
        Multi = MultiConnect,
        MultiClient = 12,
        Single = 13,
        User = 14
    }
    public enum ClientUserStatus
    {
        
        /// <summary>
        /// Online is 0 and the default.
        /// </summary>
        Online   = 0,
        NoSeat =1,
        AnotherWorking = 2
        
        

    }
    

    public enum ColtrolSelectorMode { MultiColumns= 0, TabPage = 1 }
    /// <summary>
    /// Value type holding a DataTable and DataView by reference, so copies of the struct share the
    /// same table and view.
    /// </summary>
    public struct ComboDefTable
    {
        public string DefString;
        public string DefValue;
        public DataTable DT;
        public DataView DV;
        public string DisplayFieldName;
        public string ValueFieldName;
    }

    public enum CommDataDir
    {
        SWtoHW = 0,
        HardwareToSoftware = 1
    }
    
    public enum CommHandlerType
    {
        Serial = 0,
        TcpIP = 1,
        Usb = 2,
        UsbHid = 3,
        UDP =4,
        /// <summary>
        /// Ethernet and UDPCOMM are both aliases of UDP (4), and the other COMM names are aliases
        /// of Serial, TcpIP and Usb rather than separate values.
        /// </summary>
        Ethernet = UDP,
        SERIALCOMM = Serial,
        TCPCOMM = TcpIP,
        UDPCOMM = UDP,
        USBCOMM = Usb
    }

    public enum CommWorkMode
    {
        FullMode = 0,
        SW_to_HW = 1,
        HW_to_SW = 2,
        Desinger = 3,
        EditorSet = 4,
        SW = 5,
        Send = 6,
        Single = 7,
        ToFile = 8,
        /// <summary>
        /// Every alias maps onto one of three base modes. BigData, Real, Client_SendBox and
        /// Return0TypeModeCount equal SW_to_HW (1), MiddleData and Receive equal HW_to_SW (2), and
        /// Normal and Client equal FullMode (0), so ToString on these values may return any of
        /// their names.
        /// </summary>
        BigData = SW_to_HW,
        Real = SW_to_HW,
        Client_SendBox = SW_to_HW,
        Return0TypeModeCount = SW_to_HW,
        MiddleData = HW_to_SW,
        Receive = HW_to_SW,
        Normal = FullMode,
        Client = FullMode
    }

    [Serializable]
    public enum CommanderType
    {
        /// <summary>
        /// IUD and Save are aliases of AutoInsertUpdate (4), Exist of ExistCheck (6) and
        /// InsertIfNot of InsertIfNotExist (5). None is 8, leaving 0 and 7 unnamed.
        /// </summary>
        Insert = 1, Delete = 2, Update = 3, AutoInsertUpdate = 4, InsertIfNotExist =5, ExistCheck = 6, IUD = AutoInsertUpdate, None = 8, Save = AutoInsertUpdate, Exist = ExistCheck, InsertIfNot = InsertIfNotExist

    }

    

    /// <summary>
    /// Members are declared out of numeric order: RunSeupAfterProgram is 2 and RunOnlySetupWait is
    /// 3.
    /// </summary>
    public enum ComponentRunType { None = 0, RunProgram = 1,
        RunOnlySetupWait = 3, 
        RunSeupAfterProgram = 2 ,
        ZipSetup =4,
        ZipSetupWait =5
    }

    
    
    /// <summary>
    /// Or is 0 and therefore the default, and AND is an alias of And (1).
    /// </summary>
    [ProtoContract(ImplicitFields = ImplicitFields.AllFields)]
    [Flags]
    public enum ConditionOperation 
    {
        [ProtoEnum]
        Or,

        [ProtoEnum]
        And,
        AND = And
    }

    public enum ContentStyle { Default = 0, Mix = 1, Html = 2, Source =3 }

    /// <summary>
    /// Plain value type whose fields default to null or 0 when not set.
    /// </summary>
    public struct ControlInfo
    {
        public string FormName;
        public string ParentName;
        public string Name;
        public string TypeName;
        public int Dept;
        public int Left;
        public int Top;
        public int Width;
        public int Height;
    }

    
    public enum CursorTypes
    {
        DataSelectHoriX=0,
        DataSelectVertiY=1,
        MouseXY = 2,
        DataXY=3,
        Hori = 4,
        Verti = 5,
        XYArea = 6,
        XYCross = 7
        
    }
    
    /// <summary>
    /// Being a value type, setting a counter on a copy leaves the original unchanged, while Tables
    /// is a list reference that copies share.
    /// </summary>
    [System.Serializable]
    public struct DATABackup
    {
        public string BackupName;
        public DateTime BackupDT;
        public bool isAllData;
        public DatePeriodType PeriodType;
        public string PeriodDesc;
        public string PeriodWhere;
        public List<BACKUPTable> Tables;
        public bool isSuccess;
        public bool isAutoBackup;
        public string FileName;
        public int TotalCount;
        public int TargetCount;
        public int ErrorCount;


    }
    /// <summary>
    /// All counters start at 0 and isSuccess at false in a default value.
    /// </summary>
    public struct DATARestore 
    {
        public bool isSuccess ;
        public int cntRestoreTable;
        public int cntRestoreCount;
        public int TotalCount ;
        public int sucCnt;
        public int errCnt;
        public int delCnt;
        public int tCnt;

    }
    /// <summary>
    /// None is an alias of NoUse (0), which is also the default.
    /// </summary>
    public enum DBAlphaMode { NoUse = 0, EnglishOnly = 1, KoreanOnly =2, HangulAndEnglish =3, Alphabet = 4, AlphabetKor = 5, Ini_Alphabet_Kor = 6, None = NoUse }


    /// <summary>
    /// Add and Modify are aliases of AddNew (1) and Edit (2), and no member is 0.
    /// </summary>
    public enum DBDataChanged { AddNew = 1 , Edit = 2, Delete = 3, Copy = 4, Add = AddNew, Modify = Edit};

    public enum DBWriteInit
    {
        None = 0, View = 1, Edit = 2, Print = 3, 
        ViewCanInput = 4, EditCanInput = 5, ViewHtmlContents =6
    }
    public enum DBWriteMode
    {
        None =0 ,
        AddNew = 1,
        Edit =2 , 
        View =3,
        Delete=4 , 
        Copy =5,
        /// <summary>
        /// The md_, upper-case and other alias names map onto None through Copy (0 to 5). The
        /// distinct modes use 7, 8 and 11 through 17, leaving 6, 9 and 10 unassigned.
        /// </summary>
        Add = AddNew,
        EditBulk = 7,
        Insert = 8,
        MODIFY = Edit,
        NEW = AddNew,
        PosInsert = 11,
        RECOPY = 12,
        Read = 13,
        ReadOnly = 14,
        SELECT = 15,
        Update = 16,
        ViewOnly = 17,
        md_DELETE = Delete,
        md_EDIT = Edit,
        md_NEW = AddNew,
        md_VIEW = View,
        Modify = Edit,
        VIEW = View
    }
    /// <summary>
    /// Most names here are aliases. Parsing "Sqlserver", "MS_SQL" or "Mssql" gives MsSql (11), the
    /// SQLite spellings give 21, Default, Unknown and AIS give None (0), and AltiDB gives DaldeRex
    /// (20). MariaMySql (23), TimeTen (25), Undefined (26) and ePostgreSql (27) are distinct
    /// values.
    /// </summary>
    public enum DataBaseType {None =0, Access =1, Excel =2, Csv =3, Odbc=3 , MySql = 10, MsSql = 11, DaldeRex =20, SQLite = 21, Db_usaMSSQL = MsSql, MariaMySql = 23, SQLLite3 = SQLite, TimeTen = 25, Undefined = 26, ePostgreSql = 27, Dalderex = DaldeRex, DALDEREX = DaldeRex, AltiDB = DaldeRex, MSSQL = MsSql, MsSQL = MsSql, Mssql = MsSql, MS_SQL = MsSql, MS_SQL_Server = MsSql, SqlServer = MsSql, Sqlserver = MsSql, MySQL = MySql, MYSQL = MySql, Mysql = MySql, MY_SQL = MySql, SQLITE = SQLite, Sqlite = SQLite, DBSQLite = SQLite, CSV = Csv, TextCSV = Csv, CSVFile = Csv, EXCEL = Excel, MsExcel = Excel, ACCESS = Access, MsAccess = Access, NONE = None, Default = None, Unknown = None, AIS = None }

    /// <summary>
    /// Implicitly numbered NoCompress 0, CompressCount 1 and CompressSec 2, so NoCompress is the
    /// default.
    /// </summary>
    [ProtoContract(ImplicitFields = ImplicitFields.AllFields)]
    [Flags]
    public enum DataCompressor
    {
        [ProtoEnum]
        NoCompress,

        [ProtoEnum]
        CompressCount,

        [ProtoEnum]
        CompressSec
    }

    /// <summary>
    /// GeneratedTime is 0 and therefore the default.
    /// </summary>
    [ProtoContract(ImplicitFields = ImplicitFields.AllFields)]
    [Flags]
    public enum DataDateType
    {

        [ProtoEnum]
        GeneratedTime = 0, 

        [ProtoEnum]
        ServerTime = 1, 

        [ProtoEnum]
        ReceivedTime = 2,

        [ProtoEnum]
        HadoopTime = 3
    }

}
