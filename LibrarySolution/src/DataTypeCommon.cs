/*
 * Declares the numeric code sets used across the library: number formats and value sources, screen
 * object kinds, screen, menu and project file kinds, PLC instruction codes, serial parity,
 * recording settings, schedule actions and comparison operators. Only enums are declared here;
 * there are no methods or state. Many members are aliases that reuse another member's number, so
 * several names stand for one value and nothing at run time can tell which name was written. All
 * enums but PLCApplyComm and ReadDeviceNumberType carry [Flags], and all but ReadDeviceNumberType
 * carry protobuf-net's ProtoContract, which writes an enum field as its number, so renumbering a
 * member changes how data written earlier reads back.
 */
using ProtoBuf;
using System;

namespace LibrarySolution
{
    /// <summary>
    /// A member with its own number takes its 1-based place in the list, and each alias line uses
    /// up a place without taking that number: Base16 is 7 because BCDSigned and Base10 sit at
    /// places 5 and 6. The enum therefore has thirteen distinct values (1, 2, 3, 4, 7, 8, 10, 13,
    /// 17, 18, 24, 25, 27), and 5, 6, 9, 11, 12, 14 to 16, 19 to 23 and 26 have no name.
    /// </summary>
    [Flags]
    [ProtoContract(ImplicitFields = ImplicitFields.AllFields)]
    public enum NumberDataType
    {
        /// <summary>
        /// Decimal (1) has the most aliases here, nine in all, among them INT, Integer, Long, WORD,
        /// Signed and _Short, so a switch can hold only one case for all of them; a second case
        /// label naming any alias fails to compile as a duplicate value.
        /// </summary>
        [ProtoEnum]
        Decimal = 1,
        /// <summary>
        /// With [Flags], Decimal | UnDecimal is 1 | 2 = 3, which is BCD, and BCD.HasFlag(Decimal)
        /// is true because HasFlag only tests (value &amp; flag) == flag; only == on the whole
        /// number keeps BCD apart from Decimal.
        /// </summary>
        [ProtoEnum]
        UnDecimal = 2,
        /// <summary>
        /// ToString on 3 returns one of BCD, BCDSigned and BinaryCodeDecimal, and .NET does not say
        /// which, so the text for a value is not fixed by this list. An unnamed value such as 5
        /// prints under [Flags] as a comma-joined list of names for 4 and 1.
        /// </summary>
        [ProtoEnum]
        BCD = 3,
        /// <summary>
        /// Float and FloatingPoint32 are aliases of Real_number (4); FIXEDPOINT (13) and
        /// TwoByteFloat (25) are values of their own.
        /// </summary>
        [ProtoEnum]
        Real_number = 4,
        [ProtoEnum]
        BCDSigned = BCD,
        [ProtoEnum]
        Base10 = Decimal,
        [ProtoEnum]
        Base16 = 7,
        [ProtoEnum]
        Base2 = 8,
        [ProtoEnum]
        BinaryCodeDecimal = BCD,
        [ProtoEnum]
        Bit = 10,
        [ProtoEnum]
        DecimalSigned = Decimal,
        [ProtoEnum]
        DecimalUnsigned = UnDecimal,
        [ProtoEnum]
        FIXEDPOINT = 13,
        [ProtoEnum]
        Float = Real_number,
        [ProtoEnum]
        FloatingPoint32 = Real_number,
        [ProtoEnum]
        INT = Decimal,
        /// <summary>
        /// INT16 (17), INT32 (18) and UINT16 (27) each have a number of their own and alias neither
        /// Decimal nor UnDecimal, whereas INT and UINT do.
        /// </summary>
        [ProtoEnum]
        INT16 = 17,
        [ProtoEnum]
        INT32 = 18,
        [ProtoEnum]
        INTEGER_NO_MINUS = UnDecimal,
        [ProtoEnum]
        Integer = Decimal,
        [ProtoEnum]
        Long = Decimal,
        [ProtoEnum]
        Sign = Decimal,
        [ProtoEnum]
        Signed = Decimal,
        [ProtoEnum]
        String = 24,
        [ProtoEnum]
        TwoByteFloat = 25,
        [ProtoEnum]
        UINT = UnDecimal,
        [ProtoEnum]
        UINT16 = 27,
        [ProtoEnum]
        UWORD = UnDecimal,
        [ProtoEnum]
        UnSign = UnDecimal,
        [ProtoEnum]
        Unsigned = UnDecimal,
        [ProtoEnum]
        UnsignedLong = UnDecimal,
        [ProtoEnum]
        WORD = Decimal,
        [ProtoEnum]
        _Short = Decimal,
        [ProtoEnum]
        _UShort = UnDecimal
    }


    /// <summary>
    /// Numbered from 0 by place in the list, with alias lines using up places: BIN at place 9 is
    /// Binary, so BIN_Sensor gets 10, and 9, 13, 16 to 18, 24, 28, 32 to 34 and 39 to 44 have no
    /// name. UnSignedDec is 0, so an unset field and default(NumberDisplayType) read as UnSignedDec
    /// and its aliases such as DEC, Decimal and UnsignedDecimal.
    /// </summary>
    [Flags]
    [ProtoContract(ImplicitFields = ImplicitFields.AllFields)]
    public enum NumberDisplayType
    {
        /// <summary>
        /// Because this member is 0, x.HasFlag(UnSignedDec) is true for every x, and it is the
        /// value of any field never assigned.
        /// </summary>
        [ProtoEnum]
        UnSignedDec = 0,
        [ProtoEnum]
        SignedDec = 1,
        /// <summary>
        /// BCD is 2 here but 3 in NumberDataType and 5 in NumberTypes, and Real_number is 6 here
        /// but 4 in NumberDataType, so casting an int between these enums keeps the number and
        /// changes the name.
        /// </summary>
        [ProtoEnum]
        BCD = 2,
        [ProtoEnum]
        Binary = 3,
        [ProtoEnum]        
        Octal = 4,
        [ProtoEnum]
        Hex = 5,
        [ProtoEnum]
        Real_number = 6,
        [ProtoEnum]
        BCD_Sensor = 7,
        [ProtoEnum]
        BCD비트 = 8,
        [ProtoEnum]
        BIN = Binary,
        [ProtoEnum]
        BIN_Sensor = 10,
        [ProtoEnum]
        DATE = 11,
        [ProtoEnum]
        DATETIME = 12,
        [ProtoEnum]
        DEC = UnSignedDec,
        [ProtoEnum]
        DECIMAL_Sensor = 14,
        [ProtoEnum]
        DEC_Sensor = 15,
        [ProtoEnum]
        Decimal = UnSignedDec,
        [ProtoEnum]
        DecimalSigned = SignedDec,
        /// <summary>
        /// Float is an alias of Real_number (6); Float_exp (19) and REAL16 (31) are separate
        /// values.
        /// </summary>
        [ProtoEnum]
        Float = Real_number,
        [ProtoEnum]
        Float_exp = 19,
        /// <summary>
        /// HEX16 (20), HEX32 (21) and Hexadecimal32Bit (25) are distinct from Hex (5); only
        /// Hexadecimal and UnsignedHexadecimalDisplay alias Hex.
        /// </summary>
        [ProtoEnum]
        HEX16 = 20,
        [ProtoEnum]
        HEX32 = 21,
        [ProtoEnum]
        HEXDEC_Sensor = 22,
        [ProtoEnum]
        HEX_Sensor = 23,
        [ProtoEnum]
        Hexadecimal = Hex,
        [ProtoEnum]
        Hexadecimal32Bit = 25,
        /// <summary>
        /// INT16 (26), INT32 (27), UINT16 (37) and UINT32 (38) are values of their own and are not
        /// aliases of SignedDec or UnSignedDec, unlike INTEGER and UnsignedIntegerDisplay.
        /// </summary>
        [ProtoEnum]
        INT16 = 26,
        [ProtoEnum]
        INT32 = 27,
        [ProtoEnum]
        INTEGER = SignedDec,
        [ProtoEnum]
        NORMAL = 29,
        [ProtoEnum]
        OCT_Sensor = 30,
        [ProtoEnum]
        REAL16 = 31,
        [ProtoEnum]
        SignedDecimal = SignedDec,
        [ProtoEnum]
        SignedDecimalDisplay = SignedDec,
        [ProtoEnum]
        SignedIntegerDisplay = SignedDec,
        [ProtoEnum]
        TIME = 35,
        [ProtoEnum]
        TOZERO = 36,
        [ProtoEnum]
        UINT16 = 37,
        [ProtoEnum]
        UINT32 = 38,
        [ProtoEnum]
        UnsignedBinaryDisplay = Binary,
        [ProtoEnum]
        UnsignedDecimal = UnSignedDec,
        [ProtoEnum]
        UnsignedDecimalDisplay = UnSignedDec,
        [ProtoEnum]
        UnsignedHexadecimalDisplay = Hex,
        [ProtoEnum]
        UnsignedIntegerDisplay = UnSignedDec,
        [ProtoEnum]
        UnsignedOctalDisplay = Octal,
        /// <summary>
        /// The five names from 45 to 49 each have a number of their own and alias nothing above.
        /// </summary>
        [ProtoEnum]
        소숫점비트 = 45,
        [ProtoEnum]
        시간 = 46,
        [ProtoEnum]
        이진비트 = 47,
        [ProtoEnum]
        일반 = 48,
        [ProtoEnum]
        혼합숫자 = 49
    }

    /// <summary>
    /// Seven contiguous values 0 to 6 with no aliases. The signed and unsigned numbers are swapped
    /// against NumberDisplayType, where UnSignedDec is 0 and SignedDec is 1, so a cast by number
    /// between the two turns signed into unsigned; SignDecimal, at 0, is the default here.
    /// </summary>
    [Flags]
    [ProtoContract(ImplicitFields = ImplicitFields.AllFields)]
    public enum NumberTypes
    {
        [ProtoEnum]
        SignDecimal = 0,
        [ProtoEnum]
        UnSignDecimal = 1,
        [ProtoEnum]
        Octal = 2,
        /// <summary>
        /// HexDecimal is 3 = UnSignDecimal | Octal (1 | 2), so HexDecimal.HasFlag(Octal) is true;
        /// likewise RealNumber (6) holds the bits of Octal (2) and Binary (4).
        /// </summary>
        [ProtoEnum]
        HexDecimal = 3,
        [ProtoEnum]
        Binary = 4,
        [ProtoEnum]
        BCD = 5,
        [ProtoEnum]
        RealNumber = 6
    }


    /// <summary>
    /// Numbered from 0 by place in the list with alias lines using up places, so 3 to 6, 8 to 10,
    /// 20, 24, 27, 29, 30, 32, 34, 37 and 38 have no name; DATA_BIT is 7 because ADR, Address,
    /// Custor and DATA_ADDRESS fill places 3 to 6. Device is 0 and so is the value of an unset
    /// field, while NONE is 19 and is not the default.
    /// </summary>
    [Flags]
    [ProtoContract(ImplicitFields = ImplicitFields.AllFields)]
    public enum NumberValueType
    {
        /// <summary>
        /// Eight names alias Device (0) and eight alias Fixed (2), while DefalutDevice (1) has
        /// none; a switch takes one case per number, so case Device also covers ADR, Address,
        /// TYPE_VAR and _DeviceValue.
        /// </summary>
        [ProtoEnum]
        Device = 0,
        [ProtoEnum]
        DefalutDevice = 1,
        [ProtoEnum]
        Fixed = 2,
        [ProtoEnum]
        ADR = Device,
        [ProtoEnum]
        Address = Device,
        [ProtoEnum]
        Custor = Fixed,
        [ProtoEnum]
        DATA_ADDRESS = Device,
        [ProtoEnum]
        DATA_BIT = 7,
        [ProtoEnum]
        DATA_STATICDATA = Fixed,
        [ProtoEnum]
        DECIMAL_ADDRESS = Device,
        [ProtoEnum]
        DeviceAddress = Device,
        [ProtoEnum]
        DeviceLink = 11,
        [ProtoEnum]
        DirectValue = 12,
        [ProtoEnum]
        Enter = 13,
        [ProtoEnum]
        IOTag = 14,
        [ProtoEnum]
        Indirect = 15,
        [ProtoEnum]
        InspectionValue = 16,
        [ProtoEnum]
        MachineType = 17,
        [ProtoEnum]
        MultiType = 18,
        [ProtoEnum]
        NONE = 19,
        [ProtoEnum]
        Number = Fixed,
        [ProtoEnum]
        NumberData = 21,
        [ProtoEnum]
        REFERENCE = 22,
        [ProtoEnum]
        SdAddress = 23,
        [ProtoEnum]
        SingleDeviceValue = Device,
        [ProtoEnum]
        SpecialValue = 25,
        [ProtoEnum]
        StandardValue = 26,
        [ProtoEnum]
        Static = Fixed,
        [ProtoEnum]
        StaticArea = 28,
        [ProtoEnum]
        StaticNumber = Fixed,
        [ProtoEnum]
        StaticValue = Fixed,
        [ProtoEnum]
        String = 31,
        [ProtoEnum]
        TYPE_VAR = Device,
        /// <summary>
        /// Value (33), Variable (35), 값 (39) and StaticArea (28) have numbers of their own and are
        /// aliases of neither Fixed nor Device, unlike StaticValue and _DeviceValue.
        /// </summary>
        [ProtoEnum]
        Value = 33,
        [ProtoEnum]
        ValueStaticCustom = Fixed,
        [ProtoEnum]
        Variable = 35,
        [ProtoEnum]
        WORD = 36,
        [ProtoEnum]
        _DeviceValue = Device,
        [ProtoEnum]
        constant = Fixed,
        [ProtoEnum]
        값 = 39
    }

    /// <summary>
    /// Two values; StatusNumber, at 0, is what an unset field holds, and x.HasFlag(StatusNumber) is
    /// true for any x.
    /// </summary>
    [Flags]
    [ProtoContract(ImplicitFields = ImplicitFields.AllFields)]
    public enum NumberValueUse
    {
        [ProtoEnum]
        StatusNumber = 0,
        [ProtoEnum]
        LinkResourceID = 1
    }


    /// <summary>
    /// Values are grouped in blocks of ten by object family: 1 to 14 drawing shapes, 20s lamps, 30s
    /// switches, 40s input and display, and so on up to 140; the kinds from 150 on are numbered in
    /// name order, and names that callers use for a kind above are aliases of it. The gaps are
    /// unassigned. Add new kinds inside the matching block and never reuse a number. 0 is not a member, so
    /// default(ObjectList) has no name.
    /// </summary>
    [Flags]
    [ProtoContract(ImplicitFields = ImplicitFields.AllFields)]
    public enum ObjectList
    {
        /// <summary>
        /// Drawing kinds 1 to 14 are contiguous; the Graphic kinds leave gaps inside their blocks,
        /// such as 23 to 29, 35 to 39, 44, 47 and 49, that no member holds.
        /// </summary>
        [ProtoEnum]
        DrawLine = 1,
        [ProtoEnum]
        DrawRectangle = 2,
        [ProtoEnum]
        DrawRoundRectangle = 3,
        [ProtoEnum]
        DrawCircle = 4,
        [ProtoEnum]
        DrawImage = 5,
        [ProtoEnum]
        DrawText = 6,
        [ProtoEnum]
        DrawPolygon = 7,
        [ProtoEnum]
        DrawMultiLine = 8,
        [ProtoEnum]
        DrawArc = 9,
        [ProtoEnum]
        DrawChord = 10,
        [ProtoEnum]
        DrawFan = 11,
        [ProtoEnum]
        DrawRectRuler = 12,
        [ProtoEnum]
        DrawEllipseRuler = 13,
        [ProtoEnum]
        DrawEllipseHalfRuler = 14,
        [ProtoEnum]
        GraphicBitLamp = 20,
        [ProtoEnum]
        GraphicNLamp = 21,
        [ProtoEnum]
        GraphicWordLamp = 22,
        [ProtoEnum]
        GraphicBitSwitch = 30,
        [ProtoEnum]
        GraphicWordSwitch = 31,
        [ProtoEnum]
        GraphicScreenChangeSw = 32,
        [ProtoEnum]
        GraphicSpecial = 33,
        [ProtoEnum]
        GraphicMultiSwitch = 34,
        [ProtoEnum]
        GraphicNumberInput = 40,
        [ProtoEnum]
        GraphicNumberDisplay = 41,
        [ProtoEnum]
        GraphicASCIIInput = 42,
        [ProtoEnum]
        GraphicASCIIDisplay = 43,
        [ProtoEnum]
        GraphicAlarmExplorer = 45,
        [ProtoEnum]
        GraphicLogAlarm = 46,
        [ProtoEnum]
        GraphicRecipeListEdit = 48,
        [ProtoEnum]
        GraphicBitWindows = 50,
        [ProtoEnum]
        GraphicWordWindows = 51,
        [ProtoEnum]
        GraphicBitMeg = 60,
        [ProtoEnum]
        GraphicWordMeg = 61,
        [ProtoEnum]
        GraphicPanelRect = 70,
        [ProtoEnum]
        GraphicPie = 71,
        [ProtoEnum]
        GraphicStatisticsGraph = 72,
        [ProtoEnum]
        GraphicRealTrend = 73,
        [ProtoEnum]
        GraphicLoggingTrend = 74,
        [ProtoEnum]
        GraphicRealDistribution = 75,
        [ProtoEnum]
        GraphicPanelCircle = 76,
        [ProtoEnum]
        GraphicLoggingDistribution = 77,
        [ProtoEnum]
        GraphicDigitalClock = 80,
        [ProtoEnum]
        GraphicTableList = 90,
        [ProtoEnum]
        GraphicTableListEditor = 91,
        [ProtoEnum]
        GraphicFileManager = 100,
        [ProtoEnum]
        GraphicFileList = 101,
        [ProtoEnum]
        GraphicOptionList = 110,
        [ProtoEnum]
        GraphicMultimedia = 120,
        [ProtoEnum]
        GraphicLogTable = 130,
        [ProtoEnum]
        GraphicSystemLoggingTable = 131,
        /// <summary>
        /// GraphicPointMove (140) is the highest block value; PointMove and Action_Point_Move are
        /// its aliases.
        /// </summary>
        [ProtoEnum]
        GraphicPointMove = 140,
        /// <summary>
        /// From here on a member with its own number gets 100 plus its place in the list, and each
        /// alias line uses up a place: ACTSWITCH is the 50th member, and the nine alias lines
        /// between ALARM_SCROLL (151) and Alarm_TextLog use up 152 to 160, so Alarm_TextLog is 161.
        /// </summary>
        [ProtoEnum]
        ACTSWITCH = 150,
        [ProtoEnum]
        ALARM_SCROLL = 151,
        [ProtoEnum]
        ASCIIDisplay = GraphicASCIIDisplay,
        [ProtoEnum]
        ASCIIDisplayObject = GraphicASCIIDisplay,
        [ProtoEnum]
        ASCIIInputObject = GraphicASCIIInput,
        [ProtoEnum]
        ActionLogTableView = GraphicLogTable,
        [ProtoEnum]
        Action_Point_Move = GraphicPointMove,
        [ProtoEnum]
        Alarm = GraphicAlarmExplorer,
        [ProtoEnum]
        AlarmExplorer = GraphicAlarmExplorer,
        [ProtoEnum]
        AlarmHistory = GraphicLogAlarm,
        [ProtoEnum]
        AlarmTable = GraphicLogAlarm,
        [ProtoEnum]
        Alarm_TextLog = 161,
        [ProtoEnum]
        AlrarmExplorer = GraphicAlarmExplorer,
        [ProtoEnum]
        Animation = 163,
        [ProtoEnum]
        Arc = DrawArc,
        [ProtoEnum]
        Arrow = 165,
        [ProtoEnum]
        AsciiInput = GraphicASCIIInput,
        [ProtoEnum]
        BITMETA = GraphicBitMeg,
        [ProtoEnum]
        BITSWITCH = GraphicBitSwitch,
        [ProtoEnum]
        BITWINDOW = GraphicBitWindows,
        [ProtoEnum]
        BIT_MSG = GraphicBitMeg,
        [ProtoEnum]
        BOOL = 171,
        [ProtoEnum]
        Bit = DrawImage,
        [ProtoEnum]
        BitChangeSw = GraphicBitSwitch,
        [ProtoEnum]
        BitFill = 174,
        /// <summary>
        /// BitLamp (175) is a kind of its own, apart from GraphicBitLamp (20), although BitLampEx,
        /// BitLampObject, Lamp and PanelLamp are aliases of 20, so BitLamp == GraphicBitLamp is
        /// false.
        /// </summary>
        [ProtoEnum]
        BitLamp = 175,
        [ProtoEnum]
        BitLampEx = GraphicBitLamp,
        [ProtoEnum]
        BitLampObject = GraphicBitLamp,
        [ProtoEnum]
        BitMapLoggingDistribution = GraphicLoggingDistribution,
        [ProtoEnum]
        BitMapLoggingTrend = GraphicLoggingTrend,
        [ProtoEnum]
        BitMapRealDistribution = GraphicRealDistribution,
        [ProtoEnum]
        BitMapRealTrend = GraphicRealTrend,
        [ProtoEnum]
        BitMapStatistic = GraphicStatisticsGraph,
        [ProtoEnum]
        BitMessage = GraphicBitMeg,
        [ProtoEnum]
        BitSwitchObject = GraphicBitSwitch,
        [ProtoEnum]
        BitWindowObject = GraphicBitWindows,
        [ProtoEnum]
        BitWindows = GraphicBitWindows,
        [ProtoEnum]
        Bit_Image = 187,
        [ProtoEnum]
        BitmapFont = 188,
        [ProtoEnum]
        Button = 189,
        [ProtoEnum]
        CLOCK = GraphicDigitalClock,
        [ProtoEnum]
        COUNTSW = 191,
        [ProtoEnum]
        Canvas = 192,
        [ProtoEnum]
        Changed = 193,
        [ProtoEnum]
        Chord = DrawChord,
        [ProtoEnum]
        Circle = DrawCircle,
        [ProtoEnum]
        Counter = 196,
        [ProtoEnum]
        Curve = 197,
        [ProtoEnum]
        DATA_DISPLAY = GraphicNumberDisplay,
        [ProtoEnum]
        DATA_INPUT = GraphicNumberInput,
        [ProtoEnum]
        Data = GraphicASCIIDisplay,
        [ProtoEnum]
        DefualtGraph = GraphicStatisticsGraph,
        [ProtoEnum]
        DigitalClock = GraphicDigitalClock,
        [ProtoEnum]
        Display_ASCII = GraphicASCIIDisplay,
        [ProtoEnum]
        Display_Binary = 204,
        [ProtoEnum]
        Display_DateTime = 205,
        [ProtoEnum]
        Display_Digit = 206,
        [ProtoEnum]
        Display_Enum = 207,
        [ProtoEnum]
        Display_Float = 208,
        [ProtoEnum]
        Display_INT4 = 209,
        /// <summary>
        /// Of the Display_ names only Display_ASCII and Display_Number alias block members (43 and
        /// 41); the typed ones such as Display_Int (210) and Display_Float (208) are separate
        /// kinds. The Input_ names split the same way around Input_ASCII (42) and Input_Number
        /// (40).
        /// </summary>
        [ProtoEnum]
        Display_Int = 210,
        [ProtoEnum]
        Display_LINT = 211,
        [ProtoEnum]
        Display_Note = 212,
        [ProtoEnum]
        Display_Number = GraphicNumberDisplay,
        [ProtoEnum]
        Display_SINT = 214,
        [ProtoEnum]
        Display_SNTP = 215,
        [ProtoEnum]
        Display_Serial = 216,
        [ProtoEnum]
        Display_Time = 217,
        [ProtoEnum]
        Display_UINT4 = 218,
        [ProtoEnum]
        Display_UInt = 219,
        [ProtoEnum]
        Display_ULINT = 220,
        [ProtoEnum]
        Display_USINT = 221,
        [ProtoEnum]
        DrawPicture = DrawImage,
        [ProtoEnum]
        DrumKeyObject = GraphicWordMeg,
        [ProtoEnum]
        Dvc = 224,
        [ProtoEnum]
        DynamicText = 225,
        [ProtoEnum]
        EDITSETWORD = 226,
        [ProtoEnum]
        EDITSWWORD = 227,
        [ProtoEnum]
        Ellipse = DrawCircle,
        [ProtoEnum]
        EllipseHalfRuler = DrawEllipseHalfRuler,
        [ProtoEnum]
        EllipseRuler = DrawEllipseRuler,
        [ProtoEnum]
        FAN_CYLINDER_LITE = 231,
        [ProtoEnum]
        FLOAT = 232,
        [ProtoEnum]
        Fan = DrawFan,
        [ProtoEnum]
        FileList = GraphicFileList,
        [ProtoEnum]
        FileManager = GraphicFileManager,
        [ProtoEnum]
        ForwardText = 236,
        [ProtoEnum]
        Function = 237,
        [ProtoEnum]
        GIF_VIEWER = 238,
        [ProtoEnum]
        GRAPH = GraphicStatisticsGraph,
        [ProtoEnum]
        GRAPHHISTORY = 240,
        [ProtoEnum]
        GRAPHICDATALEDITTORLIST = 241,
        [ProtoEnum]
        GRAPHICDRAWARC = DrawArc,
        [ProtoEnum]
        GRAPHICDRAWCHORD = DrawChord,
        [ProtoEnum]
        GRAPHICDRAWCIRCLE = DrawCircle,
        [ProtoEnum]
        GRAPHICDRAWELLIPSEHALFRULER = DrawEllipseHalfRuler,
        [ProtoEnum]
        GRAPHICDRAWELLIPSERULER = DrawEllipseRuler,
        [ProtoEnum]
        GRAPHICDRAWFAN = DrawFan,
        [ProtoEnum]
        GRAPHICDRAWIMAGE = DrawImage,
        [ProtoEnum]
        GRAPHICDRAWLINE = DrawLine,
        [ProtoEnum]
        GRAPHICDRAWMULTILINE = DrawMultiLine,
        [ProtoEnum]
        GRAPHICDRAWPOLYGON = DrawPolygon,
        [ProtoEnum]
        GRAPHICDRAWRECTABLE = DrawRectangle,
        [ProtoEnum]
        GRAPHICDRAWRECTRULER = DrawRectRuler,
        [ProtoEnum]
        GRAPHICDRAWROUNDRECTABLE = DrawRoundRectangle,
        [ProtoEnum]
        GRAPHICDRAWTEXT = DrawText,
        /// <summary>
        /// GRAPHIC_HwPie (256) is not GraphicPie (71); Pie, PanelPie, PanelPieObject and SIGNAL_PIE
        /// are the aliases of 71.
        /// </summary>
        [ProtoEnum]
        GRAPHIC_HwPie = 256,
        [ProtoEnum]
        GROUP = 257,
        [ProtoEnum]
        GaraphicLogTableEx = GraphicLogTable,
        [ProtoEnum]
        Gif = 259,
        [ProtoEnum]
        GraphicAlarmExplorerEx = GraphicAlarmExplorer,
        [ProtoEnum]
        GraphicComboEditor = 261,
        [ProtoEnum]
        GraphicFileListEx = GraphicFileList,
        [ProtoEnum]
        GraphicFileManagerEx = GraphicFileManager,
        [ProtoEnum]
        GraphicLabel = 264,
        [ProtoEnum]
        GraphicLogAlarmEx = GraphicLogAlarm,
        [ProtoEnum]
        GraphicLoggingTrend_Address = GraphicLoggingTrend,
        [ProtoEnum]
        GraphicMoveTable = 267,
        [ProtoEnum]
        GraphicPannelRect = GraphicPanelRect,
        [ProtoEnum]
        GraphicPlcCheck = 269,
        [ProtoEnum]
        GraphicRecipeEdit = GraphicRecipeListEdit,
        [ProtoEnum]
        GraphicRecipeListEditEx = GraphicRecipeListEdit,
        [ProtoEnum]
        GraphicRecipeTable = 272,
        [ProtoEnum]
        GraphicSystemLoggingTableEx = GraphicSystemLoggingTable,
        [ProtoEnum]
        GraphicTableListEditorEx = GraphicTableListEditor,
        [ProtoEnum]
        GraphicTableListEx = GraphicTableList,
        [ProtoEnum]
        GraphicTextbox = 276,
        [ProtoEnum]
        Graphic_AlarmBar = 277,
        [ProtoEnum]
        Graphic_BarGraph = 278,
        [ProtoEnum]
        Graphic_Camera = 279,
        [ProtoEnum]
        Graphic_Chart = 280,
        [ProtoEnum]
        Graphic_DayWeekSelector = 281,
        [ProtoEnum]
        Graphic_DevCommon = 282,
        [ProtoEnum]
        Graphic_Etc = 283,
        [ProtoEnum]
        Graphic_ExecuteProgram = 284,
        [ProtoEnum]
        Graphic_Expression = 285,
        [ProtoEnum]
        Graphic_FileViewer = 286,
        [ProtoEnum]
        Graphic_History_View = GraphicLogTable,
        [ProtoEnum]
        Graphic_Keypad = 288,
        [ProtoEnum]
        Graphic_Lamp = 289,
        [ProtoEnum]
        Graphic_Led = 290,
        [ProtoEnum]
        Graphic_ListDisplay = 291,
        [ProtoEnum]
        Graphic_ListEdit = 292,
        [ProtoEnum]
        Graphic_ListEditJumper = 293,
        [ProtoEnum]
        Graphic_Message = 294,
        [ProtoEnum]
        Graphic_MonthDaySelector = 295,
        [ProtoEnum]
        Graphic_MultiLine = 296,
        [ProtoEnum]
        Graphic_Numeric = 297,
        [ProtoEnum]
        Graphic_Object_ASCII_INPUT = GraphicASCIIInput,
        [ProtoEnum]
        Graphic_Object_BitWindows = GraphicBitWindows,
        [ProtoEnum]
        Graphic_Object_MultiSwitch = GraphicMultiSwitch,
        [ProtoEnum]
        Graphic_Object_NumberInput = GraphicNumberInput,
        [ProtoEnum]
        Graphic_Object_ScreenChangeSw = GraphicScreenChangeSw,
        [ProtoEnum]
        Graphic_Object_WordWindows = GraphicWordWindows,
        [ProtoEnum]
        Graphic_OptionListDisplay = GraphicOptionList,
        [ProtoEnum]
        Graphic_OptionListDisplayJump = 305,
        [ProtoEnum]
        Graphic_OptionListEdit = 306,
        [ProtoEnum]
        Graphic_OptionListEditJumper = 307,
        [ProtoEnum]
        Graphic_OptionListMultiItemDisplay = 308,
        [ProtoEnum]
        Graphic_OptionListMultiItemEdit = 309,
        [ProtoEnum]
        Graphic_RecipeElementTable = 310,
        [ProtoEnum]
        Graphic_RemoteView = 311,
        [ProtoEnum]
        Graphic_RtcCalendar = 312,
        [ProtoEnum]
        Graphic_RtcEditor = 313,
        [ProtoEnum]
        Graphic_ScreenChange_Switch = GraphicScreenChangeSw,
        [ProtoEnum]
        Graphic_SegmentNumber = 315,
        [ProtoEnum]
        Graphic_SingleLine = 316,
        [ProtoEnum]
        Graphic_Sound = 317,
        [ProtoEnum]
        Graphic_SoundGuide = 318,
        [ProtoEnum]
        Graphic_Special_Function = GraphicSpecial,
        [ProtoEnum]
        Graphic_Sqlite = 320,
        [ProtoEnum]
        Graphic_StaticText = 321,
        [ProtoEnum]
        Graphic_StatusMessage = 322,
        [ProtoEnum]
        Graphic_Switch = 323,
        [ProtoEnum]
        Graphic_Tale_List = GraphicTableList,
        [ProtoEnum]
        Graphic_Tale_List_Editor = GraphicTableListEditor,
        [ProtoEnum]
        Graphic_TrendChart = 326,
        [ProtoEnum]
        Graphics = 327,
        [ProtoEnum]
        GraphicsList = 328,
        [ProtoEnum]
        HScorll = 329,
        [ProtoEnum]
        HeaderColorUserControl101 = GraphicFileList,
        [ProtoEnum]
        HiMIPanel = 331,
        [ProtoEnum]
        History = 332,
        [ProtoEnum]
        HistoryAlarm = 333,
        [ProtoEnum]
        Image = DrawImage,
        [ProtoEnum]
        ImageEmbedded = GraphicMultimedia,
        [ProtoEnum]
        ImageList = 336,
        [ProtoEnum]
        IniText = 337,
        [ProtoEnum]
        Input_ASCII = GraphicASCIIInput,
        [ProtoEnum]
        Input_Binary = 339,
        [ProtoEnum]
        Input_Digit = 340,
        [ProtoEnum]
        Input_Float = 341,
        [ProtoEnum]
        Input_INT4 = 342,
        [ProtoEnum]
        Input_Int = 343,
        [ProtoEnum]
        Input_LINT = 344,
        [ProtoEnum]
        Input_Number = GraphicNumberInput,
        [ProtoEnum]
        Input_Radio = 346,
        [ProtoEnum]
        Input_SINT = 347,
        [ProtoEnum]
        Input_UINT4 = 348,
        [ProtoEnum]
        Input_UInt = 349,
        [ProtoEnum]
        Input_ULINT = 350,
        [ProtoEnum]
        Input_USINT = 351,
        [ProtoEnum]
        Input_VNC = 352,
        [ProtoEnum]
        InputkeysNumber = 353,
        [ProtoEnum]
        InputkeysString = 354,
        [ProtoEnum]
        KEY = 355,
        [ProtoEnum]
        LOADSWITCH = 356,
        [ProtoEnum]
        LOG_VIEWER = GraphicTableList,
        [ProtoEnum]
        Label = 358,
        [ProtoEnum]
        Lamp = GraphicBitLamp,
        [ProtoEnum]
        LightShape = 360,
        [ProtoEnum]
        LimitCheck = 361,
        [ProtoEnum]
        Line = DrawLine,
        [ProtoEnum]
        ListBox = GraphicOptionList,
        [ProtoEnum]
        ListView = GraphicTableList,
        [ProtoEnum]
        ListViewEditor = GraphicTableListEditor,
        [ProtoEnum]
        LiveAlarmTable = GraphicAlarmExplorer,
        [ProtoEnum]
        LogAlarm = GraphicLogAlarm,
        [ProtoEnum]
        LogTable = GraphicLogTable,
        [ProtoEnum]
        Logging = GraphicLogTable,
        [ProtoEnum]
        LoggingDistribution = GraphicLoggingDistribution,
        [ProtoEnum]
        LoggingTable = GraphicLogTable,
        [ProtoEnum]
        LoggingTrend = GraphicLoggingTrend,
        [ProtoEnum]
        Logging_Add = 373,
        [ProtoEnum]
        Logging_Clear = 374,
        [ProtoEnum]
        METER = 375,
        [ProtoEnum]
        Mask = 376,
        [ProtoEnum]
        Meg_Bit = GraphicBitMeg,
        [ProtoEnum]
        Meg_Word = GraphicWordMeg,
        [ProtoEnum]
        MeterGraph = 379,
        [ProtoEnum]
        Mode = 380,
        [ProtoEnum]
        MultiChangeSw = GraphicMultiSwitch,
        [ProtoEnum]
        MultiInput = GraphicMultiSwitch,
        [ProtoEnum]
        MultiLine = DrawMultiLine,
        [ProtoEnum]
        MultiSwitch = GraphicMultiSwitch,
        [ProtoEnum]
        MultiSwitchObject = GraphicMultiSwitch,
        [ProtoEnum]
        Multimedia = GraphicMultimedia,
        [ProtoEnum]
        MultimediaControl = GraphicMultimedia,
        [ProtoEnum]
        NLamp = GraphicNLamp,
        [ProtoEnum]
        NLampEx = GraphicNLamp,
        [ProtoEnum]
        NLampObject = GraphicNLamp,
        [ProtoEnum]
        NUMBER_LAMP = GraphicNLamp,
        [ProtoEnum]
        NUMINPUT = GraphicNumberInput,
        [ProtoEnum]
        NUMVIEW = GraphicNumberDisplay,
        [ProtoEnum]
        NumberDisplay = GraphicNumberDisplay,
        [ProtoEnum]
        NumberDisplayObject = GraphicNumberDisplay,
        [ProtoEnum]
        NumberInput = GraphicNumberInput,
        [ProtoEnum]
        NumberInputObject = GraphicNumberInput,
        [ProtoEnum]
        NumericDisplay = GraphicNumberDisplay,
        [ProtoEnum]
        NumericInput = GraphicNumberInput,
        [ProtoEnum]
        OBJECT_VIEWER = 400,
        [ProtoEnum]
        ObjectArc = DrawArc,
        [ProtoEnum]
        ObjectBox = DrawRectangle,
        [ProtoEnum]
        ObjectChord = DrawChord,
        [ProtoEnum]
        ObjectEllipse = DrawCircle,
        [ProtoEnum]
        ObjectFan = DrawFan,
        [ProtoEnum]
        ObjectLine = DrawLine,
        [ProtoEnum]
        ObjectPolyLine = DrawMultiLine,
        [ProtoEnum]
        ObjectPolygon = DrawPolygon,
        [ProtoEnum]
        ObjectRoundRect = DrawRoundRectangle,
        [ProtoEnum]
        OptionList = GraphicOptionList,
        [ProtoEnum]
        PANEL = GraphicPanelRect,
        [ProtoEnum]
        PANEL_CIRCLE = GraphicPanelCircle,
        [ProtoEnum]
        PART = 413,
        [ProtoEnum]
        PLCInfo = GraphicSpecial,
        [ProtoEnum]
        PLC_Control = 415,
        [ProtoEnum]
        PRESETVALUE = 416,
        [ProtoEnum]
        PROJECT = 417,
        [ProtoEnum]
        PanelBarObject = GraphicRealTrend,
        [ProtoEnum]
        PanelCircleObject = GraphicPanelCircle,
        [ProtoEnum]
        PanelDistObject = GraphicRealDistribution,
        [ProtoEnum]
        PanelLamp = GraphicBitLamp,
        [ProtoEnum]
        PanelMessage_Bit = GraphicBitWindows,
        [ProtoEnum]
        PanelMessage_Word = GraphicWordWindows,
        [ProtoEnum]
        PanelPie = GraphicPie,
        [ProtoEnum]
        PanelPieObject = GraphicPie,
        [ProtoEnum]
        PanelRect = GraphicPanelRect,
        [ProtoEnum]
        PanelRectObject = GraphicPanelRect,
        [ProtoEnum]
        PanelStatisObject = GraphicStatisticsGraph,
        [ProtoEnum]
        PanelSwitch_Bit = GraphicBitSwitch,
        [ProtoEnum]
        PanelSwitch_Word = GraphicWordSwitch,
        [ProtoEnum]
        Pie = GraphicPie,
        [ProtoEnum]
        Pipe = 432,
        [ProtoEnum]
        PointMove = GraphicPointMove,
        [ProtoEnum]
        Polygon = DrawPolygon,
        [ProtoEnum]
        PolygonTypeA = 435,
        [ProtoEnum]
        PolygonTypeB = 436,
        [ProtoEnum]
        Polyline = DrawMultiLine,
        [ProtoEnum]
        PrimitveEx = 438,
        [ProtoEnum]
        ProgressBar = 439,
        [ProtoEnum]
        Push = 440,
        [ProtoEnum]
        QUERYWORDBACK = 441,
        [ProtoEnum]
        QUERYWORDLINE = 442,
        [ProtoEnum]
        REALRATE = GraphicRealDistribution,
        [ProtoEnum]
        REALTREND = GraphicRealTrend,
        /// <summary>
        /// REAL_TREND_WORD (445) is separate from GraphicRealTrend (73), whose aliases include
        /// REALTREND and BitMapRealTrend.
        /// </summary>
        [ProtoEnum]
        REAL_TREND_WORD = 445,
        [ProtoEnum]
        RECIPE = 446,
        [ProtoEnum]
        REMOTECONTROL = 447,
        [ProtoEnum]
        RFID = 448,
        [ProtoEnum]
        ROBOTRECIPE = 449,
        [ProtoEnum]
        RULLERA = 450,
        [ProtoEnum]
        RULLERB = 451,
        [ProtoEnum]
        RULLERBAR = 452,
        [ProtoEnum]
        RULLERVERTEXA = 453,
        [ProtoEnum]
        RULLERVERTEXB = 454,
        [ProtoEnum]
        RcRes_ms = GraphicRecipeListEdit,
        [ProtoEnum]
        RealDistribution = GraphicRealDistribution,
        [ProtoEnum]
        RecipeEdit = GraphicRecipeListEdit,
        [ProtoEnum]
        RecipeInput = GraphicRecipeListEdit,
        [ProtoEnum]
        RecipeListEditor = GraphicRecipeListEdit,
        [ProtoEnum]
        Rect = DrawRectangle,
        [ProtoEnum]
        RectRuler = DrawRectRuler,
        /// <summary>
        /// Rectangle (462) is its own value, while Rect, ObjectBox and GRAPHICDRAWRECTABLE are
        /// aliases of DrawRectangle (2); Square (490) and Triangle (525) are also separate.
        /// </summary>
        [ProtoEnum]
        Rectangle = 462,
        [ProtoEnum]
        RoundRect = DrawRoundRectangle,
        [ProtoEnum]
        RoundRectangle = DrawRoundRectangle,
        [ProtoEnum]
        RulerArcHalf = DrawEllipseHalfRuler,
        [ProtoEnum]
        RulerEllipse = DrawEllipseRuler,
        [ProtoEnum]
        RulerSquare = DrawRectRuler,
        [ProtoEnum]
        SCREENCHANGESW = GraphicScreenChangeSw,
        [ProtoEnum]
        SECURITY = 469,
        [ProtoEnum]
        SIGNAL_PIE = GraphicPie,
        [ProtoEnum]
        SMALL_SIGNALBOX = 471,
        [ProtoEnum]
        STATE = 472,
        [ProtoEnum]
        SW_BIT = GraphicBitSwitch,
        [ProtoEnum]
        SW_MULTIVALUE = GraphicMultiSwitch,
        [ProtoEnum]
        SW_SCREENCHANGE = GraphicScreenChangeSw,
        [ProtoEnum]
        SW_WORD = GraphicWordSwitch,
        [ProtoEnum]
        SYSTEMLOG = GraphicTableListEditor,
        [ProtoEnum]
        Screen = 478,
        [ProtoEnum]
        ScreenChange = GraphicScreenChangeSw,
        [ProtoEnum]
        ScreenChangeSwObject = GraphicScreenChangeSw,
        [ProtoEnum]
        ScreenChangeSwitch = GraphicScreenChangeSw,
        [ProtoEnum]
        ScriptSwitch = GraphicSpecial,
        [ProtoEnum]
        Slide = 483,
        [ProtoEnum]
        SmartKeyObject = GraphicBitMeg,
        [ProtoEnum]
        SpButton = GraphicSpecial,
        [ProtoEnum]
        Special = GraphicSpecial,
        [ProtoEnum]
        SpecialObject = GraphicSpecial,
        [ProtoEnum]
        SpecialSW = GraphicSpecial,
        [ProtoEnum]
        Spline = 489,
        [ProtoEnum]
        Square = 490,
        [ProtoEnum]
        StaticText = DrawText,
        [ProtoEnum]
        StatisticsGraph = GraphicStatisticsGraph,
        [ProtoEnum]
        Switch = GraphicASCIIDisplay,
        /// <summary>
        /// The Symbol names are numbered in text order, so Symbol10 to Symbol14 (495 to 499) come
        /// between Symbol1 (494) and Symbol2 (500), and Symbol9 is 507.
        /// </summary>
        [ProtoEnum]
        Symbol1 = 494,
        [ProtoEnum]
        Symbol10 = 495,
        [ProtoEnum]
        Symbol11 = 496,
        [ProtoEnum]
        Symbol12 = 497,
        [ProtoEnum]
        Symbol13 = 498,
        [ProtoEnum]
        Symbol14 = 499,
        [ProtoEnum]
        Symbol2 = 500,
        [ProtoEnum]
        Symbol3 = 501,
        [ProtoEnum]
        Symbol4 = 502,
        [ProtoEnum]
        Symbol5 = 503,
        [ProtoEnum]
        Symbol6 = 504,
        [ProtoEnum]
        Symbol7 = 505,
        [ProtoEnum]
        Symbol8 = 506,
        [ProtoEnum]
        Symbol9 = 507,
        [ProtoEnum]
        SystemLogTable = GraphicSystemLoggingTable,
        [ProtoEnum]
        SystemLogTableView = GraphicSystemLoggingTable,
        [ProtoEnum]
        SystemLoggingTable = GraphicSystemLoggingTable,
        [ProtoEnum]
        TEXT_DISPLAY = GraphicASCIIDisplay,
        [ProtoEnum]
        TEXT_INPUT = GraphicASCIIInput,
        [ProtoEnum]
        TIMEDATE = 513,
        [ProtoEnum]
        Table = GraphicTableList,
        [ProtoEnum]
        TableEditor = GraphicTableListEditor,
        [ProtoEnum]
        TableList = GraphicTableList,
        [ProtoEnum]
        TableListEditor = GraphicTableListEditor,
        [ProtoEnum]
        TableViewEditor_Object = GraphicTableListEditor,
        [ProtoEnum]
        TableView_Object = GraphicTableList,
        [ProtoEnum]
        Tact = 520,
        [ProtoEnum]
        Text = DrawText,
        [ProtoEnum]
        TextString = 522,
        [ProtoEnum]
        TextVector = 523,
        [ProtoEnum]
        Touch = 524,
        [ProtoEnum]
        Triangle = 525,
        [ProtoEnum]
        VM = 526,
        [ProtoEnum]
        VNC = 527,
        [ProtoEnum]
        VScroll = 528,
        [ProtoEnum]
        VecterFont = 529,
        [ProtoEnum]
        VectorScroll = 530,
        [ProtoEnum]
        VectorStatic = 531,
        [ProtoEnum]
        Vector_Image = 532,
        [ProtoEnum]
        WORDMETA = GraphicWordMeg,
        [ProtoEnum]
        WORDSWITCH = GraphicWordSwitch,
        [ProtoEnum]
        WORDWINDOW = GraphicWordWindows,
        [ProtoEnum]
        WORD_MSG = GraphicWordMeg,
        [ProtoEnum]
        Window = 537,
        [ProtoEnum]
        WordChangeSw = GraphicWordSwitch,
        [ProtoEnum]
        WordFill = 539,
        [ProtoEnum]
        WordLamp = GraphicWordLamp,
        [ProtoEnum]
        WordLampEx = GraphicWordLamp,
        [ProtoEnum]
        WordLampObject = GraphicWordLamp,
        [ProtoEnum]
        WordMessage = GraphicWordMeg,
        [ProtoEnum]
        WordSwitchObject = GraphicWordSwitch,
        [ProtoEnum]
        WordWindowObject = GraphicWordWindows,
        [ProtoEnum]
        WordWindows = GraphicWordWindows,
        /// <summary>
        /// The lowercase names at the end continue the same count up to scroll (552), the highest
        /// value in the enum.
        /// </summary>
        [ProtoEnum]
        action_object = 547,
        [ProtoEnum]
        basic_library = 548,
        [ProtoEnum]
        document = 549,
        [ProtoEnum]
        graphic_displays = 550,
        [ProtoEnum]
        parts = 551,
        [ProtoEnum]
        scroll = 552

    }



    /// <summary>
    /// Five distinct values: Normal 0, SerialBypass 1, SerialMirror 2, EthernetMirrorSlave 5 and
    /// EthernetMirrorMaster 6; 3 and 4 have no name, and every later name aliases one of the five.
    /// Normal, Default, Hmi and None share 0, so an unset field reads as all four.
    /// </summary>
    [Flags]
    [ProtoContract(ImplicitFields = ImplicitFields.AllFields)]
    public enum OpMode
    {
        [ProtoEnum]
        Normal = 0,
        [ProtoEnum]
        SerialBypass = 1,
        [ProtoEnum]
        SerialMirror = 2,
        /// <summary>
        /// BypassMode and EthernetSlave are 5, not SerialBypass (1); Thrrough is the alias of 1.
        /// With [Flags], 5 &amp; 1 = 1 and 6 &amp; 2 = 2, so
        /// EthernetMirrorSlave.HasFlag(SerialBypass) and EthernetMirrorMaster.HasFlag(SerialMirror)
        /// are both true.
        /// </summary>
        [ProtoEnum]
        EthernetMirrorSlave = 5,
        [ProtoEnum]
        EthernetMirrorMaster = 6,
        [ProtoEnum]
        BypassMode = EthernetMirrorSlave,
        [ProtoEnum]
        Default = Normal,
        [ProtoEnum]
        EthernetMirror = EthernetMirrorMaster,
        [ProtoEnum]
        EthernetSlave = EthernetMirrorSlave,
        [ProtoEnum]
        Hmi = Normal,
        [ProtoEnum]
        Mirror = SerialMirror,
        [ProtoEnum]
        MirrorPing = EthernetMirrorMaster,
        [ProtoEnum]
        None = Normal,
        [ProtoEnum]
        Thrrough = SerialBypass
    }


    /// <summary>
    /// Values 0 to 5 run in order from less than to greater than or equal. Less_than is 0, so it is
    /// also the default of an unset field.
    /// </summary>
    [Flags]
    [ProtoContract(ImplicitFields = ImplicitFields.AllFields)]
    public enum OperationTerms
    {
        /// <summary>
        /// Each term and its negation sum to 5 (0 and 5, 1 and 4, 2 and 3), so 5 minus a value
        /// gives the opposite test: 5 - Less_than_or_Equal_to (1) = Greater_than (4).
        /// </summary>
        [ProtoEnum]
        Less_than = 0,
        [ProtoEnum]
        Less_than_or_Equal_to = 1,
        [ProtoEnum]
        Equal = 2,
        [ProtoEnum]
        IsNot = 3,
        [ProtoEnum]
        Greater_than = 4,
        [ProtoEnum]
        Greater_than_or_Equal_to = 5,
        /// <summary>
        /// The short names Greater, GreaterEquals, Less, LessEquals and NonEqual add no values; the
        /// enum holds six.
        /// </summary>
        [ProtoEnum]
        Greater = Greater_than,
        [ProtoEnum]
        GreaterEquals = Greater_than_or_Equal_to,
        [ProtoEnum]
        Less = Less_than,
        [ProtoEnum]
        LessEquals = Less_than_or_Equal_to,
        [ProtoEnum]
        NonEqual = IsNot
    }


    /// <summary>
    /// Numbered from 1 by place with alias lines using up places, so 8, 10, 11 and 13 have no name:
    /// Sheet is 9 because LogDisplay takes place 8. Static has four names (Static, StaticList,
    /// Text, static_data), and no member is 0, so default(OptionListDataTypes) has no name.
    /// </summary>
    [Flags]
    [ProtoContract(ImplicitFields = ImplicitFields.AllFields)]
    public enum OptionListDataTypes
    {
        [ProtoEnum]
        Static = 1,
        [ProtoEnum]
        LoggingDate = 2,
        [ProtoEnum]
        UserAdmin = 3,        
        [ProtoEnum]
        Angle = 4,
        [ProtoEnum]
        Digit = 5,
        [ProtoEnum]
        Dynamic = 6,
        [ProtoEnum]
        Input = 7,
        [ProtoEnum]
        LogDisplay = LoggingDate,
        [ProtoEnum]
        Sheet = 9,
        [ProtoEnum]
        StaticList = Static,
        [ProtoEnum]
        Text = Static,
        [ProtoEnum]
        recipe_index = 12,
        [ProtoEnum]
        static_data = Static,
        [ProtoEnum]
        tag = 14
    }

    /// <summary>
    /// Two values: Listbox 1 (alias Unfold) and DropDownBox 2 (alias Dropdown); 0 and the OR of
    /// both, 3, have no name.
    /// </summary>
    [Flags]
    [ProtoContract(ImplicitFields = ImplicitFields.AllFields)]
    public enum OptionListDisplayTypes
    {
        [ProtoEnum]
        Listbox = 1,
        [ProtoEnum]
        DropDownBox = 2,
        [ProtoEnum]
        Dropdown = DropDownBox,
        [ProtoEnum]
        Unfold = Listbox
    }

    /// <summary>
    /// Asc 1 and Desc 2; no member is 0, so an unset field is neither.
    /// </summary>
    [Flags]
    [ProtoContract(ImplicitFields = ImplicitFields.AllFields)]
    public enum OptionListOrderBy
    {
        [ProtoEnum]
        Asc = 1,
        [ProtoEnum]        
        Desc = 2
    }


    /// <summary>
    /// Twenty-eight contiguous codes from NOP (1) to END (28), with no aliases and no 0. The names
    /// run in groups: the LOAD forms 2 to 5, the AND forms 6 to 10, the OR forms 11 to 15, the OUT
    /// forms 16 to 19, SET, RST and ALT 20 to 23, NOT 24, and MPUSH, MLOAD and MPOP 25 to 27.
    /// </summary>
    [Flags]
    [ProtoContract(ImplicitFields = ImplicitFields.AllFields)]
    public enum PLCBasicComm
    {
        [ProtoEnum]
        NOP = 1,
        [ProtoEnum]
        LOAD_S = 2,
        [ProtoEnum]
        LOADN_S = 3,
        [ProtoEnum]
        LOADP_S = 4,
        [ProtoEnum]
        LOADF_S = 5,
        [ProtoEnum]
        AND_S = 6,
        [ProtoEnum]
        ANDN_S = 7,
        [ProtoEnum]
        ANDP_S = 8,
        [ProtoEnum]
        ANDF_S = 9,
        [ProtoEnum]
        ANDL = 10,
        [ProtoEnum]
        OR_S = 11,
        [ProtoEnum]
        ORN_S = 12,
        [ProtoEnum]
        ORP_S = 13,
        [ProtoEnum]
        ORF_S = 14,
        [ProtoEnum]
        ORL = 15,
        [ProtoEnum]
        OUT_D = 16,
        [ProtoEnum]
        OUT_Syyy_xx_D = 17,
        [ProtoEnum]
        OUTP_D = 18,
        [ProtoEnum]
        OUTF_D = 19,
        [ProtoEnum]
        SET_D = 20,
        [ProtoEnum]
        SET_Syyy_xx_D = 21,
        [ProtoEnum]
        RST_D = 22,
        [ProtoEnum]
        ALT_D = 23,
        [ProtoEnum]
        NOT = 24,
        [ProtoEnum]
        MPUSH = 25,
        [ProtoEnum]
        MLOAD = 26,
        [ProtoEnum]
        MPOP = 27,
        [ProtoEnum]
        END = 28        
    }
    /// <summary>
    /// Has no members and no [Flags]; only default(PLCApplyComm), which is 0 and has no name, or a
    /// cast from a number can give it a value.
    /// </summary>
    [ProtoContract(ImplicitFields = ImplicitFields.AllFields)]
    public enum PLCApplyComm
    {
    }


    /// <summary>
    /// Two values, Basic_Comm 1 and Apply_Comm 2; 0 has no name.
    /// </summary>
    [Flags]
    [ProtoContract(ImplicitFields = ImplicitFields.AllFields)]
    public enum PLCLargeCommand
    {
        [ProtoEnum]
        Basic_Comm = 1,
        [ProtoEnum]
        Apply_Comm = 2,
    }


    /// <summary>
    /// NONE 0, ODD 1 and EVEN 2 are the same numbers as None, Odd and Even in
    /// System.IO.Ports.Parity, so a cast between the two keeps these three; Parity's Mark and Space
    /// have no member here.
    /// </summary>
    [Flags]
    [ProtoContract(ImplicitFields = ImplicitFields.AllFields)]
    public enum ParityType
    {
        [ProtoEnum]
        NONE = 0,
        [ProtoEnum]
        ODD = 1,
        [ProtoEnum]
        EVEN = 2
    }


    /// <summary>
    /// Four base shapes, Ellipse 1, Half 2, Quarter 3 and QuarterThree 4, plus OctaGon 11, Oval 12,
    /// Rect 13, Selectshaped 15 and Square 16; the other names alias one of the first four. Members
    /// take their place in the list, so the alias lines leave 5 to 10, 14 and 17 unnamed.
    /// </summary>
    [Flags]
    [ProtoContract(ImplicitFields = ImplicitFields.AllFields)]
    public enum PiePannelShape
    {
        [ProtoEnum]
        Ellipse = 1,
        [ProtoEnum]
        Half = 2,
        [ProtoEnum]
        Quarter = 3,
        [ProtoEnum]
        QuarterThree = 4,
        [ProtoEnum]
        Circle = Ellipse,
        [ProtoEnum]
        Full = Ellipse,
        [ProtoEnum]
        FullCircle = Ellipse,
        [ProtoEnum]
        HALF_ELLIPSE = Half,
        [ProtoEnum]
        Halfshaped = Half,
        /// <summary>
        /// Horizontal aliases Half (2), Vertical aliases Quarter (3) and Round aliases QuarterThree
        /// (4), so Oval (12) and Round are different values.
        /// </summary>
        [ProtoEnum]
        Horizontal = Half,
        [ProtoEnum]
        OctaGon = 11,
        [ProtoEnum]
        Oval = 12,
        [ProtoEnum]
        Rect = 13,
        [ProtoEnum]
        Round = QuarterThree,
        [ProtoEnum]
        Selectshaped = 15,
        [ProtoEnum]
        Square = 16,
        [ProtoEnum]
        Vertical = Quarter
    }

    /// <summary>
    /// Starts at 2 with no 0 or 1, so default has no name. The eight points Left 2 to BottomLeft 9
    /// go clockwise from Left, and CENTER is 10, so the opposite of a point p in 2 to 9 is 2 + (p -
    /// 2 + 4) % 8: Left 2 gives Right 6 and Bottom 8 gives Top 4.
    /// </summary>
    [Flags]
    [ProtoContract(ImplicitFields = ImplicitFields.AllFields)]
    public enum PiePannelShapeLoaction
    {
        [ProtoEnum]
        Left = 2,
        [ProtoEnum]
        TopLeft = 3,
        [ProtoEnum]
        Top = 4,
        [ProtoEnum]
        TopRight = 5,
        [ProtoEnum]
        Right = 6,
        [ProtoEnum]
        BottomRight = 7,
        [ProtoEnum]
        Bottom = 8,
        /// <summary>
        /// BOTTOM and Bottom are two names for 8, and Enum.Parse on either spelling returns 8.
        /// </summary>
        BOTTOM = Bottom,
        [ProtoEnum]
        BottomLeft = 9,
        [ProtoEnum]
        CENTER = 10,
        [ProtoEnum]
        Down = Bottom,
        /// <summary>
        /// LeftBottom (12), LeftTop (14), RightBottom (24) and RightTop (26) have numbers of their
        /// own, while LeftDown, LeftUp, RightDown and RightUp alias BottomLeft, TopLeft,
        /// BottomRight and TopRight, so LeftBottom == BottomLeft is false.
        /// </summary>
        [ProtoEnum]
        LeftBottom = 12,
        [ProtoEnum]
        LeftDown = BottomLeft,
        [ProtoEnum]
        LeftTop = 14,
        [ProtoEnum]
        LeftUp = TopLeft,
        /// <summary>
        /// Loaction_2 to Loaction_9 (16 to 23) are separate values and do not alias the points 2 to
        /// 9.
        /// </summary>
        [ProtoEnum]
        Loaction_2 = 16,
        [ProtoEnum]
        Loaction_3 = 17,
        [ProtoEnum]
        Loaction_4 = 18,
        [ProtoEnum]
        Loaction_5 = 19,
        [ProtoEnum]
        Loaction_6 = 20,
        [ProtoEnum]
        Loaction_7 = 21,
        [ProtoEnum]
        Loaction_8 = 22,
        [ProtoEnum]
        Loaction_9 = 23,
        [ProtoEnum]
        RightBottom = 24,
        [ProtoEnum]
        RightDown = BottomRight,
        [ProtoEnum]
        RightTop = 26,
        [ProtoEnum]
        RightUp = TopRight,
        [ProtoEnum]
        Up = Top
    }


    /// <summary>
    /// Here the bits combine: XY (3) is X (1) | Y (2), so XY.HasFlag(X) and XY.HasFlag(Y) are both
    /// true. XPos, YPos and XYPos alias the three, and no member is 0.
    /// </summary>
    [Flags]
    [ProtoContract(ImplicitFields = ImplicitFields.AllFields)]
    public enum PointMoveControlType
    {
        [ProtoEnum]
        X = 1,
        [ProtoEnum]
        Y = 2,
        [ProtoEnum]
        XY = 3,
        [ProtoEnum]
        XPos = X,
        [ProtoEnum]
        XYPos = XY,
        [ProtoEnum]
        YPos = Y
    }

    /// <summary>
    /// LocalChange 1 and AutoChange 2; no member is 0.
    /// </summary>
    [Flags]
    [ProtoContract(ImplicitFields = ImplicitFields.AllFields)]
    public enum PointMoveImageChangeType
    {
        [ProtoEnum]
        LocalChange = 1,
        [ProtoEnum]
        AutoChange = 2,
    }

    
    /// <summary>
    /// None is 0 and the rest count up from 1 to 9. Values such as 3 equal the bitwise OR of 1 and
    /// 2 but name a separate style.
    /// </summary>
    [Flags]
    [ProtoContract(ImplicitFields = ImplicitFields.AllFields)]
    public enum PointStyleFlag
    {
        /// <summary>
        /// None is 0, so HasFlag(None) is true for every style. The aliases add no values: Arrow
        /// and ERD are OpenArrow (1), ArrowSolid and InerZone are FillArrow (2), OuterZone is
        /// SharpArrow (3) and UserZone is OpenCircle (7).
        /// </summary>
        [ProtoEnum]
        None = 0,
        [ProtoEnum]
        OpenArrow = 1,
        [ProtoEnum]
        FillArrow = 2,
        /// <summary>
        /// SharpArrow.HasFlag(OpenArrow) is true since 3 &amp; 1 = 1, and OpenCircle (7) holds the
        /// bits of 1, 2 and 4, so HasFlag matches styles that == does not.
        /// </summary>
        [ProtoEnum]
        SharpArrow = 3,
        [ProtoEnum]
        Diamond = 4,
        [ProtoEnum]
        Rectangle = 5,
        [ProtoEnum]
        FillCircle = 6,
        [ProtoEnum]
        OpenCircle = 7,
        [ProtoEnum]
        Start = 8,
        [ProtoEnum]
        Arc = 9,
        [ProtoEnum]
        Arrow = OpenArrow,
        [ProtoEnum]
        ArrowSolid = FillArrow,
        [ProtoEnum]
        ERD = OpenArrow,
        [ProtoEnum]
        InerZone = FillArrow,
        [ProtoEnum]
        OuterZone = SharpArrow,
        [ProtoEnum]
        UserZone = OpenCircle

    }


    
    /// <summary>
    /// The second byte groups the kinds and the low byte counts within a group: 0x01 project info,
    /// 0x02 screen files 0x201 to 0x204, 0x03 image and motion picture files, 0x04 files 0x401 to
    /// 0x40C, 0x05 backup files. value &gt;&gt; 8 gives the group, for example 0x40A &gt;&gt; 8 =
    /// 4, and value &amp; 0xFF gives the place, 0x0A = 10.
    /// </summary>
    [Flags]
    [ProtoContract(ImplicitFields = ImplicitFields.AllFields)]
    public enum ProjectFileType
    {
        /// <summary>
        /// None is 0, so it is the default and x.HasFlag(None) is true for every x.
        /// </summary>
        [ProtoEnum]
        None = 0,
        [ProtoEnum]
        Project_Info_File = 0x00000101,
        [ProtoEnum]
        Base_Screen_File = 0x00000201,
        [ProtoEnum]
        Window_Screen_File = 0x00000202,
        /// <summary>
        /// With [Flags], Base_Screen_File | Window_Screen_File is 0x201 | 0x202 = 0x203, the value
        /// of Overlap_Screen_File, so OR-ing kinds from one group can land on another kind.
        /// </summary>
        [ProtoEnum]
        Overlap_Screen_File = 0x00000203,        
        [ProtoEnum]
        Key_Window_File = 0x00000204,
        [ProtoEnum]
        Fixed_Image_File = 0x00000301,
        [ProtoEnum]
        GIF_Image_File = 0x00000302,
        [ProtoEnum]
        EMF_Image_File = 0x00000303,        
        [ProtoEnum]
        AVI_MotionPicture_File = 0x00000304,        
        [ProtoEnum]
        Common_Setting_Info_File = 0x00000401,
        [ProtoEnum]
        Script_File = 0x00000402,
        [ProtoEnum]
        TAG_Setting_File = 0x00000403,
        [ProtoEnum]
        Recipe_Setting_File = 0x00000404,
        [ProtoEnum]
        Multilanguage_Table_File = 0x00000405,
        [ProtoEnum]
        Alarm_Setting_File = 0x00000406,
        [ProtoEnum]
        Log_Setting_File = 0x00000407,
        [ProtoEnum]
        Partz_Liblary_File = 0x00000408,
        [ProtoEnum]
        Font_File = 0x00000409,
        [ProtoEnum]
        Device_Info_File = 0x0000040A,
        [ProtoEnum]
        Protocol_File = 0x0000040B,
        [ProtoEnum]
        Firmware_File = 0x0000040C,
        [ProtoEnum]
        Backup_Logging_File = 0x00000501,
        [ProtoEnum]
        Backup_Alarm_File = 0x00000502,
        [ProtoEnum]
        Backup_Recipe_File = 0x00000503,
        /// <summary>
        /// SVX is written in decimal: 1284 is 0x504, the next number in the 0x05 group after
        /// Backup_Recipe_File (0x503).
        /// </summary>
        [ProtoEnum]
        SVX = 1284
    }



    /// <summary>
    /// Thirteen contiguous ranks, A 1 to M 13, so a letter's place in the alphabet is its value:
    /// 'H' - 'A' + 1 = 8 = H. No member is 0.
    /// </summary>
    [Flags]
    [ProtoContract(ImplicitFields = ImplicitFields.AllFields)]
    public enum RankList
    {
        [ProtoEnum]
        A = 1,
        [ProtoEnum]
        B = 2,
        [ProtoEnum]
        C = 3,
        [ProtoEnum]
        D = 4,
        [ProtoEnum]
        E = 5,
        [ProtoEnum]
        F = 6,
        [ProtoEnum]
        G = 7,
        [ProtoEnum]
        H = 8,
        [ProtoEnum]
        I = 9,
        [ProtoEnum]
        J = 10,
        [ProtoEnum]
        K = 11,
        [ProtoEnum]
        L = 12,
        [ProtoEnum]
        M = 13,
    }

    /// <summary>
    /// The only enum here with neither ProtoContract nor [Flags], so ToString of an unnamed value
    /// prints the plain number. Decimal 1, UnDecimal 2 and BCD 3 match the numbers of the same
    /// names in NumberDataType, so a cast between the two keeps those names; Normal (0) has no
    /// counterpart there.
    /// </summary>
    public enum ReadDeviceNumberType
    {
        Normal = 0,
        Decimal = 1,
        UnDecimal = 2,
        BCD = 3
    }


    /// <summary>
    /// Size16 1 and Size32 2, with WORD and _16 aliasing 1 and DWORD and _32 aliasing 2; the value
    /// is a code, not a bit count, so 16 * value gives the width in the name: 16 * 2 = 32. No
    /// member is 0.
    /// </summary>
    [Flags]
    [ProtoContract(ImplicitFields = ImplicitFields.AllFields)]
    public enum RealTrend_AddressSize
    {
        [ProtoEnum]
        Size16 = 0x01,
        [ProtoEnum]
        Size32 = 0x02,
        [ProtoEnum]
        DWORD = Size32,
        [ProtoEnum]
        WORD = Size16,
        [ProtoEnum]
        _16 = Size16,
        [ProtoEnum]
        _32 = Size32
    }

    /// <summary>
    /// Open is 0, so default(RecipeEditor_Sub) and any unset field mean Open, and HasFlag(Open) is
    /// true for all three values.
    /// </summary>
    [Flags]
    [ProtoContract(ImplicitFields = ImplicitFields.AllFields)]
    public enum RecipeEditor_Sub
    {
        [ProtoEnum]
        Open = 0,
        [ProtoEnum]
        Save = 1,
        [ProtoEnum]
        SaveAs = 2,
    }


    /// <summary>
    /// The stored number is 1 to 3, not the rate in the name; 128 shifted left by the value gives
    /// the number in each name, for example 128 &lt;&lt; 3 = 1024. No member is 0.
    /// </summary>
    [Flags]
    [ProtoContract(ImplicitFields = ImplicitFields.AllFields)]
    public enum RecordBitRates
    {
        [ProtoEnum]
        KB256 = 1,
        [ProtoEnum]
        KB512 = 2,
        [ProtoEnum]
        KB1024 = 3,
    }


    /// <summary>
    /// Frame15 1 and Frame30 2, so 15 * value gives the count in the name; no member is 0.
    /// </summary>
    [Flags]
    [ProtoContract(ImplicitFields = ImplicitFields.AllFields)]
    public enum RecordFrameCounts
    {
        [ProtoEnum]
        Frame15 = 1,
        [ProtoEnum]
        Frame30 = 2,
    }

    /// <summary>
    /// QCIF 1 and QVGA 2 have the same numbers as in RecordScreenSizes, so a cast keeps them; VGA
    /// (3) has no RecordScreenSizes member and casts there to an unnamed value.
    /// </summary>
    [Flags]
    [ProtoContract(ImplicitFields = ImplicitFields.AllFields)]
    public enum RecordMovieScreenSizes
    {
        [ProtoEnum]
        QCIF = 1,
        [ProtoEnum]
        QVGA = 2,
        [ProtoEnum]
        VGA = 3,
    }


    /// <summary>
    /// Internal 1, CFCard 2, USB 3, FTP 4. SaveDeviceType gives the same names other numbers (USB
    /// 2, CFCard 4, FTP 6), so an int cast between the two enums changes the name and only a
    /// conversion by name keeps it.
    /// </summary>
    [Flags]
    [ProtoContract(ImplicitFields = ImplicitFields.AllFields)]
    public enum RecordSaveLocation
    {
        [ProtoEnum]
        Internal = 1,
        [ProtoEnum]
        CFCard = 2,
        [ProtoEnum]
        USB = 3,
        [ProtoEnum]
        FTP = 4,
    }


    /// <summary>
    /// QCIF 1 and QVGA 2, the first two values of RecordMovieScreenSizes; no member is 0.
    /// </summary>
    [Flags]
    [ProtoContract(ImplicitFields = ImplicitFields.AllFields)]
    public enum RecordScreenSizes
    {
        [ProtoEnum]
        QCIF = 1,
        [ProtoEnum]
        QVGA = 2,
    }

    /// <summary>
    /// Numbered from 1. No member is 0.
    /// </summary>
    [Flags]
    [ProtoContract(ImplicitFields = ImplicitFields.AllFields)]
    public enum RefCommSetting
    {
        /// <summary>
        /// Places in the list set the numbers, alias lines using up places, so 15, 17, 18, 19, 22,
        /// 23 and 24 have no name: General is 16 because FlowAlarm takes place 15. The aliases are
        /// FlowAlarm, HistoryAlarm, LSETT, Logging, RecipeUI, SystemLogging and TAG.
        /// </summary>
        [ProtoEnum]
        LinkAddressSetting = 1,
        [ProtoEnum]
        FlowAlarmSetting = 2,
        [ProtoEnum]
        HistoryAlarmSetting = 3,
        [ProtoEnum]
        Scheduler = 4,
        [ProtoEnum]
        RecipeSetting = 5,
        [ProtoEnum]
        LogSetting = 6,
        [ProtoEnum]
        TagDataList = 7,
        [ProtoEnum]
        SoundInfo = 8,
        [ProtoEnum]
        Table = 9,
        [ProtoEnum]
        SystemLoggiing = 10,
        [ProtoEnum]
        Script = 11,
        [ProtoEnum]
        BitmapFontTables = 12,
        [ProtoEnum]
        CommonSetting = 13,
        [ProtoEnum]
        Controller = 14,
        [ProtoEnum]
        FlowAlarm = FlowAlarmSetting,
        [ProtoEnum]
        General = 16,
        [ProtoEnum]
        HistoryAlarm = HistoryAlarmSetting,
        [ProtoEnum]
        LSETT = LogSetting,
        [ProtoEnum]
        Logging = LogSetting,
        [ProtoEnum]
        PLCSupportCommon = 20,
        [ProtoEnum]
        RESOURCESETTING = 21,
        [ProtoEnum]
        RecipeUI = RecipeSetting,
        [ProtoEnum]
        SystemLogging = SystemLoggiing,
        [ProtoEnum]
        TAG = TagDataList,
        /// <summary>
        /// VectorFontTables (25) and vectorFontTable (27) are two distinct values, not aliases of
        /// each other, and BitmapFontTables is 12.
        /// </summary>
        [ProtoEnum]
        VectorFontTables = 25,
        [ProtoEnum]
        oPLCSetting = 26,
        [ProtoEnum]
        vectorFontTable = 27
    }



    /// <summary>
    /// Eleven contiguous values, MenuProject 1 to MenuHelp 11, with no aliases and no 0.
    /// </summary>
    [Flags]
    [ProtoContract(ImplicitFields = ImplicitFields.AllFields)]
    public enum RefMenuSetting
    {
        [ProtoEnum]
        MenuProject = 1,
        [ProtoEnum]
        MenuShape = 2,
        [ProtoEnum]
        MenuObject = 3,
        [ProtoEnum]
        MenuEdit = 4,
        [ProtoEnum]
        MenuView = 5,
        [ProtoEnum]
        MenuCommSetting = 6,
        [ProtoEnum]
        MenuUtility = 7,
        [ProtoEnum]
        MenuLibrary = 8,
        [ProtoEnum]
        MenuCom = 9,
        [ProtoEnum]
        MenuWindows = 10,
        [ProtoEnum]
        MenuHelp = 11,
    }


    /// <summary>
    /// Numbered 1 to 32 with no gaps. Append new entries after SystemLangs so existing numbers stay
    /// fixed.
    /// </summary>
    [Flags]
    [ProtoContract(ImplicitFields = ImplicitFields.AllFields)]
    public enum RefProjectList
    {
        /// <summary>
        /// Only 1 to 16 have members of their own; every name after SystemLangs aliases one of
        /// them, so the highest value is 16. BaseScreenSetting (12) has the most names: BaseScreen,
        /// BaseScreenGallery, RefScreenBaseFilling and baseproject_screen.
        /// </summary>
        [ProtoEnum]
        ProjectInfo = 1,
        [ProtoEnum]
        DeviceSetting = 2,
        [ProtoEnum]
        ProjectScreen = 3,
        [ProtoEnum]
        AuthSetting = 4,
        [ProtoEnum]
        KeyWindowSetting = 5,
        [ProtoEnum]
        ResourceTableSetting = 6,
        [ProtoEnum]
        DeviceSaveSetting=7,
        [ProtoEnum]
        GlobalScriptSetting = 8,
        [ProtoEnum]
        OtherSetting = 9,
        [ProtoEnum]
        BarCodeSetting = 10,
        [ProtoEnum]
        AuxiliarySetting = 11,
        /// <summary>
        /// The screen settings 12 to 15 run base, window, key, overlap, an order that differs from
        /// ScreenType, where OpenWindows is 2, OverlapWindows 3 and KeyWindows 4, so the two cannot
        /// be converted by an offset.
        /// </summary>
        [ProtoEnum]
        BaseScreenSetting = 12,
        [ProtoEnum]
        WindowsScreenSetting = 13,
        [ProtoEnum]
        KeyScreenSetting = 14,
        [ProtoEnum]
        OverlabScreenSetting = 15,
        [ProtoEnum]
        SystemLangs = 16,
        [ProtoEnum]
        BaseScreen = BaseScreenSetting,
        [ProtoEnum]
        BaseScreenGallery = BaseScreenSetting,
        [ProtoEnum]
        KeyGuideScreen = KeyScreenSetting,
        [ProtoEnum]
        OverlapScreen = OverlabScreenSetting,
        [ProtoEnum]
        PROJECT_SYSTEMLANGINFO = SystemLangs,
        [ProtoEnum]
        RefProDataLanguageVectorTable = ResourceTableSetting,
        [ProtoEnum]
        RefScreenBaseFilling = BaseScreenSetting,
        [ProtoEnum]
        RefScreenKeyPadFilling = KeyScreenSetting,
        [ProtoEnum]
        RefScreenOverlayFilling = OverlabScreenSetting,
        [ProtoEnum]
        RefScreenWindowsFilling = WindowsScreenSetting,
        [ProtoEnum]
        WindowsScreen = WindowsScreenSetting,
        [ProtoEnum]
        baseproject_screen = BaseScreenSetting,
        [ProtoEnum]
        keyproject_screen = KeyScreenSetting,
        [ProtoEnum]
        overlabproject_screen = OverlabScreenSetting,
        [ProtoEnum]
        windowproject_screen = WindowsScreenSetting,
        [ProtoEnum]
        권한 = AuthSetting
    }
     


    /// <summary>
    /// Three values, Recttangle 1, HalfEllipse 2 and Ellipse 3; Rectangle and RulerSquare alias 1,
    /// RulerType180 and SemiCircle alias 2, and RulerType360 aliases 3. No member is 0.
    /// </summary>
    [Flags]
    [ProtoContract(ImplicitFields = ImplicitFields.AllFields)]
    public enum RulerType
    {
        [ProtoEnum]
        Recttangle = 1,
        [ProtoEnum]
        HalfEllipse = 2,
        [ProtoEnum]
        Ellipse = 3,
        [ProtoEnum]
        Rectangle = Recttangle,
        [ProtoEnum]
        RulerSquare = Recttangle,
        [ProtoEnum]
        RulerType180 = HalfEllipse,
        [ProtoEnum]
        RulerType360 = Ellipse,
        [ProtoEnum]
        SemiCircle = HalfEllipse
    }

    /// <summary>
    /// Top 1, Bottom 2, Left 3, Right 4: the top and bottom edges come first, so value &lt;= 2
    /// picks those two and value &gt;= 3 the sides. No member is 0.
    /// </summary>
    [Flags]
    [ProtoContract(ImplicitFields = ImplicitFields.AllFields)]
    public enum RullerPosition
    {
        [ProtoEnum]
        Top = 1,
        [ProtoEnum]
        Bottom = 2,
        [ProtoEnum]
        Left = 3,
        [ProtoEnum]
        Right = 4,
    }



    /// <summary>
    /// None is 1, not 0, and NotUse aliases it; 0 has no name, so an unset field is neither None
    /// nor any device. Members take their place in the list from 1, so PLC is 13 because NotUse
    /// takes place 12.
    /// </summary>
    [Flags]
    [ProtoContract(ImplicitFields = ImplicitFields.AllFields)]
    public enum SaveDeviceType
    {
        [ProtoEnum]
        None = 1,
        [ProtoEnum]
        USB = 2,
        [ProtoEnum]
        SDCard = 3,
        [ProtoEnum]
        CFCard = 4,
        [ProtoEnum]
        GPInternalMemory = 5,
        [ProtoEnum]
        FTP = 6,
        [ProtoEnum]
        MicroSD = 7,
        [ProtoEnum]
        DEVICE = 8,
        [ProtoEnum]
        Local = 9,
        [ProtoEnum]
        MemoryPool = 10,
        [ProtoEnum]
        Network = 11,
        [ProtoEnum]
        NotUse = None,
        [ProtoEnum]
        PLC = 13,
        [ProtoEnum]
        병행 = 14
    }

    /// <summary>
    /// Numbered from 1 by place with alias lines using up places: BitFilp, Bit_Toggle, OFF and ON
    /// take 8, 9, 11 and 12, so HexMask is 10 and OrMask 13. Bit (7) is its own value, apart from
    /// BitON (1) and Bitoff (2).
    /// </summary>
    [Flags]
    [ProtoContract(ImplicitFields = ImplicitFields.AllFields)]
    public enum SchedulerRunType
    {
        [ProtoEnum]
        BitON = 1,
        [ProtoEnum]
        Bitoff = 2,
        [ProtoEnum]
        Bitreverse = 3,
        [ProtoEnum]
        Word = 4,
        [ProtoEnum]
        Script = 5,
        /// <summary>
        /// AndMask (6), HexMask (10) and OrMask (13) are three separate values; with [Flags],
        /// AndMask holds the bits of Bitoff (2) and Word (4), so AndMask.HasFlag(Word) is true.
        /// </summary>
        [ProtoEnum]
        AndMask = 6,
        [ProtoEnum]
        Bit = 7,
        [ProtoEnum]
        BitFilp = Bitreverse,
        [ProtoEnum]
        Bit_Toggle = Bitreverse,
        [ProtoEnum]
        HexMask = 10,
        [ProtoEnum]
        OFF = Bitoff,
        [ProtoEnum]
        ON = BitON,
        [ProtoEnum]
        OrMask = 13,
        [ProtoEnum]
        Recipe_Read = 14,
        [ProtoEnum]
        Recipe_Write = 15
    }



    /// <summary>
    /// Only two values exist, Horizontal 1 and Vertical 2, and every other name aliases one of
    /// them, so a switch can hold only case Horizontal and case Vertical. Rotate90, R90, CCW and
    /// Left are all 2. No member is 0.
    /// </summary>
    [Flags]
    [ProtoContract(ImplicitFields = ImplicitFields.AllFields)]
    public enum ScreenDirect
    {
        [ProtoEnum]
        Horizontal = 1,
        [ProtoEnum]
        Vertical = 2,
        [ProtoEnum]
        CCW = Vertical,
        [ProtoEnum]
        CCW90 = Vertical,
        [ProtoEnum]
        Clockwise90ScreenDirect = Vertical,
        [ProtoEnum]
        D90 = Vertical,
        [ProtoEnum]
        Direct_90 = Vertical,
        [ProtoEnum]
        Horiz = Horizontal,
        [ProtoEnum]
        Horizen = Horizontal,
        [ProtoEnum]
        Horizontal90 = Vertical,
        /// <summary>
        /// L, L2, Lateral, Transverse, Horiz, Horizen and PortXDirect alias Horizontal; all other
        /// aliases, Horizontal90 included, are Vertical.
        /// </summary>
        [ProtoEnum]
        L = Horizontal,
        [ProtoEnum]
        L2 = Horizontal,
        [ProtoEnum]
        Lateral = Horizontal,
        [ProtoEnum]
        Left = Vertical,
        [ProtoEnum]
        LeftTop90 = Vertical,
        [ProtoEnum]
        P = Vertical,
        [ProtoEnum]
        PORTRAIT_LEFT = Vertical,
        [ProtoEnum]
        PortXDirect = Horizontal,
        [ProtoEnum]
        Portrait = Vertical,
        [ProtoEnum]
        Protrait = Vertical,
        [ProtoEnum]
        R90 = Vertical,
        [ProtoEnum]
        Reverse = Vertical,
        [ProtoEnum]
        Reverse90 = Vertical,
        [ProtoEnum]
        Rotate90 = Vertical,
        [ProtoEnum]
        Rotate90CCW = Vertical,
        [ProtoEnum]
        RotateRight = Vertical,
        [ProtoEnum]
        Transverse = Horizontal,
        [ProtoEnum]
        UpDown90 = Vertical,
        [ProtoEnum]
        VerticalLeft = Vertical,
        [ProtoEnum]
        Vertical_Screen = Vertical,
        [ProtoEnum]
        Verticality = Vertical,
        [ProtoEnum]
        Vertically = Vertical,
        [ProtoEnum]
        _90 = Vertical,
        [ProtoEnum]
        선택화면좌표_상단FHD_하단UHD = Vertical,
        [ProtoEnum]
        세로A = Vertical,
        [ProtoEnum]
        화면90도 = Vertical

    }


    /// <summary>
    /// Five base values, Device 0, AddOne 1, MinusOne 2, PrevScreen 3 and Fixed 4, plus MAINSCREEN
    /// 13, NearScreenChange 14, PopUpScreen 16 and TimeToScreen 21; the numbers between are used up
    /// by alias lines. Device is 0, so it is the default, shared with ADDRESS, NextScreen, Popup
    /// and five other names.
    /// </summary>
    [Flags]
    [ProtoContract(ImplicitFields = ImplicitFields.AllFields)]
    public enum ScreenFunctionType
    {
        [ProtoEnum]
        Device = 0,
        [ProtoEnum]
        AddOne = 1,
        [ProtoEnum]
        MinusOne = 2,
        [ProtoEnum]
        PrevScreen = 3,
        [ProtoEnum]
        Fixed = 4,
        [ProtoEnum]
        ADDRESS = Device,
        [ProtoEnum]
        Base = Fixed,
        [ProtoEnum]
        Down = MinusOne,
        [ProtoEnum]
        DynamicScreen = Device,
        [ProtoEnum]
        Fix = Device,
        [ProtoEnum]
        FixdScreenChange = Fixed,
        [ProtoEnum]
        FixedScreenChange = Fixed,
        [ProtoEnum]
        LabelToScreen = Device,
        [ProtoEnum]
        MAINSCREEN = 13,
        [ProtoEnum]
        NearScreenChange = 14,
        [ProtoEnum]
        NextScreen = Device,
        /// <summary>
        /// PopUpScreen (16) and Popup (an alias of Device, 0) differ in value, as do MAINSCREEN
        /// (13) and Base (an alias of Fixed, 4). Up aliases AddOne and Down aliases MinusOne.
        /// </summary>
        [ProtoEnum]
        PopUpScreen = 16,
        [ProtoEnum]
        Popup = Device,
        [ProtoEnum]
        SCREENDEVICECONTROL = Device,
        [ProtoEnum]
        StaticScreen = Fixed,
        [ProtoEnum]
        TYPE_CONTROL_BASIC = Device,
        [ProtoEnum]
        TimeToScreen = 21,
        [ProtoEnum]
        Up = AddOne
    }


    /// <summary>
    /// File 1 and Print 2, with ScreenProjector an alias of Print; no member is 0.
    /// </summary>
    [Flags]
    [ProtoContract(ImplicitFields = ImplicitFields.AllFields)]
    public enum ScreenOutputLocations
    {
        [ProtoEnum]
        File = 1,
        [ProtoEnum]
        Print = 2,
        [ProtoEnum]
        ScreenProjector = Print
    }

    /// <summary>
    /// Unknown 0 and four base kinds, BaseWindow 1, OpenWindows 2, OverlapWindows 3 and KeyWindows
    /// 4; the only later members with numbers of their own are AllSearch 7, AreaPanel 8,
    /// AreaPanelBase 9, OverlabData 34, Printer 38 and 베이스 55, each at its place in the list
    /// counted from 0. Unknown and None share 0, the default.
    /// </summary>
    [Flags]
    [ProtoContract(ImplicitFields = ImplicitFields.AllFields)]
    public enum ScreenType
    {
        [ProtoEnum]
        Unknown = 0,
        [ProtoEnum]
        BaseWindow = 1,
        [ProtoEnum]
        OpenWindows = 2,
        [ProtoEnum]
        OverlapWindows = 3,
        [ProtoEnum]
        KeyWindows = 4,
        [ProtoEnum]
        ACTIVE = BaseWindow,
        [ProtoEnum]
        Alarm = OverlapWindows,
        [ProtoEnum]
        AllSearch = 7,
        [ProtoEnum]
        AreaPanel = 8,
        [ProtoEnum]
        AreaPanelBase = 9,
        [ProtoEnum]
        Bar = OpenWindows,
        [ProtoEnum]
        Base = BaseWindow,
        [ProtoEnum]
        BaseScreen = BaseWindow,
        [ProtoEnum]
        BitWindows = OpenWindows,
        [ProtoEnum]
        COLORPAD = KeyWindows,
        [ProtoEnum]
        CommScreenOrTimer = OpenWindows,
        [ProtoEnum]
        DW_WINTER = OpenWindows,
        [ProtoEnum]
        Display = OpenWindows,
        [ProtoEnum]
        Graphics = OpenWindows,
        [ProtoEnum]
        HotKey = KeyWindows,
        [ProtoEnum]
        Key = KeyWindows,
        [ProtoEnum]
        KeyGuideScreen = KeyWindows,
        [ProtoEnum]
        KeyPadWindow = KeyWindows,
        [ProtoEnum]
        KeyPanel = KeyWindows,
        [ProtoEnum]
        KeyWin = KeyWindows,
        [ProtoEnum]
        Keyboard = KeyWindows,
        [ProtoEnum]
        Keypad = KeyWindows,
        [ProtoEnum]
        Keywindow = KeyWindows,
        [ProtoEnum]
        Main = BaseWindow,
        [ProtoEnum]
        None = Unknown,
        [ProtoEnum]
        OVERLAP = OverlapWindows,
        [ProtoEnum]
        OpenWindow = OpenWindows,
        [ProtoEnum]
        OverLapScreen = OverlapWindows,
        [ProtoEnum]
        Overlab = OverlapWindows,
        /// <summary>
        /// OverlabData (34) is not an alias of OverlapWindows (3), unlike Overlab, OverlabScreen
        /// and OverLapScreen; Popup here aliases OverlapWindows, whereas in ScreenFunctionType
        /// Popup is 0.
        /// </summary>
        [ProtoEnum]
        OverlabData = 34,
        [ProtoEnum]
        OverlabScreen = OverlapWindows,
        [ProtoEnum]
        OverlapWindow = OverlapWindows,
        [ProtoEnum]
        Popup = OverlapWindows,
        [ProtoEnum]
        Printer = 38,
        [ProtoEnum]
        Root = BaseWindow,
        [ProtoEnum]
        SWITCHPAD = OverlapWindows,
        [ProtoEnum]
        Schedule = BaseWindow,
        [ProtoEnum]
        Scr = OpenWindows,
        [ProtoEnum]
        Screen = BaseWindow,
        [ProtoEnum]
        Size_Std_800x600 = OpenWindows,
        [ProtoEnum]
        Template = OverlapWindows,
        [ProtoEnum]
        User = OpenWindows,
        [ProtoEnum]
        View = BaseWindow,
        [ProtoEnum]
        WORD = OpenWindows,
        [ProtoEnum]
        Window = OpenWindows,
        [ProtoEnum]
        WindowScreen = OpenWindows,
        [ProtoEnum]
        Windows = OpenWindows,
        [ProtoEnum]
        WindowsForms = OpenWindows,
        [ProtoEnum]
        WindowsScreen = OpenWindows,
        [ProtoEnum]
        root_usersc = BaseWindow,
        /// <summary>
        /// 베이스 (55) is a value of its own and is not BaseWindow (1).
        /// </summary>
        [ProtoEnum]
        베이스 = 55
    }


    /// <summary>
    /// AND is 0, so an unset field means AND, not None, which is 2; OR (1) and None are the only
    /// other values.
    /// </summary>
    [Flags]
    [ProtoContract(ImplicitFields = ImplicitFields.AllFields)]
    public enum ScriptConditionLogicType
    {
        [ProtoEnum]
        AND = 0x00,
        [ProtoEnum]
        OR = 0x01,
        [ProtoEnum]
        None = 0x02
    }

    /// <summary>
    /// None 0, Bit 1, WordValue 2, WordChanged 3 and Schedule 4, with one alias for each of the
    /// five. WordChanged is Bit | WordValue, so WordChanged.HasFlag(Bit) is true; ScriptWordCompare
    /// aliases WordValue, not WordChanged.
    /// </summary>
    [Flags]
    [ProtoContract(ImplicitFields = ImplicitFields.AllFields)]
    public enum ScriptConditionType
    {
        [ProtoEnum]
        None = 0,
        [ProtoEnum]
        Bit = 0x01,
        [ProtoEnum]
        WordValue = 0x02,
        [ProtoEnum]
        WordChanged = 0x03,
        [ProtoEnum]
        Schedule = 0x04,
        [ProtoEnum]
        Non = None,
        [ProtoEnum]
        ScriptBit = Bit,
        [ProtoEnum]
        ScriptSchedule = Schedule,
        [ProtoEnum]
        ScriptWordChanged = WordChanged,
        [ProtoEnum]
        ScriptWordCompare = WordValue
    }



}
