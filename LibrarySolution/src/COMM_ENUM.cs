/*
 * Declares the enumerations the library uses for communication settings, data and byte types,
 * device areas, alarms and screen-object options; it holds no logic of its own. Most carry
 * protobuf-net ProtoContract and ProtoEnum attributes, so fields of these types are written and
 * read by the serializer as their integer values, and changing a number changes what stored data
 * means. ChannelModes, EventMode, CopyPointType, CustomAuthMods, ErrorType and DeviceCodeArea have
 * no serializer attributes. Many members are aliases that reuse another member's number, so
 * several names share one value. EnumBindingSourceExtension turns any of these types into a list
 * of display items.
 */
namespace LibrarySolution { 
    using System;
    using System.Text.RegularExpressions;
    using System.Windows.Media.Animation;
    using ProtoBuf;
    /// <summary>
    /// Commnucation 관련 enum
    /// </summary>

    //통신 인터페이스
    [ProtoContract(ImplicitFields = ImplicitFields.AllFields), Flags]
    public enum CommInterface
    {
        /// <summary>
        /// Serial 232C
        /// </summary>
        [ProtoEnum]
        Serial_232C,
        /// <summary>
        /// Serial 422 / 485
        /// </summary>
        [ProtoEnum]
        Serial_422_485,
        /// <summary>
        /// Ethernet
        /// </summary>
        [ProtoEnum]
        Ethernet = 3,
        /// <summary>
        /// Can
        /// </summary>
        [ProtoEnum]
        Can,
        /// <summary>
        /// Usb
        /// </summary>
        [ProtoEnum]
        Usb,
        /// <summary>
        /// Members without an initializer take the previous value plus one, so Serial_232C = 0,
        /// Serial_422_485 = 1, then Ethernet jumps to 3, Can = 4 and Usb = 5, and 2 has no name.
        /// The aliases from here down add no new numbers: COMM_1, RS485 and RS485_2W are 1, RS232,
        /// RS232c and Serial are 0, and TCPIP is 3. Enum.ToString on a shared value may return any
        /// of its names, so compare values rather than strings.
        /// </summary>
        [ProtoEnum]
        COMM_1 = Serial_422_485,
        [ProtoEnum]
        RS232 = Serial_232C,
        [ProtoEnum]
        RS232c = Serial_232C,
        [ProtoEnum]
        RS485 = Serial_422_485,
        [ProtoEnum]
        RS485_2W = Serial_422_485,
        [ProtoEnum]
        Serial = Serial_232C,
        /// <summary>
        /// This TCPIP is 3, while EthernetTypes.TCPIP is 1 and CommOptionTypes.Ethernet is 2, so
        /// casting between these enums through the integer does not keep the meaning.
        /// </summary>
        [ProtoEnum]
        TCPIP = Ethernet
    }

    //Ethernet 종류
    [ProtoContract(ImplicitFields = ImplicitFields.AllFields), Flags]
    public enum EthernetTypes
    {
        /// <summary>
        /// Values start at 1, so the 0 held by default(EthernetTypes) or an unset field matches no
        /// member; the same holds for every enum in this file whose lowest member is 1.
        /// </summary>
        [ProtoEnum]
        TCPIP = 1,
        [ProtoEnum]
        UDP = 2,
    }


    //시리얼 데이터 비트
    [ProtoContract(ImplicitFields = ImplicitFields.AllFields), Flags]
    public enum DataBit
    {
        /// <summary>
        /// The stored numbers are 1 and 2, not the bit counts 7 and 8 that appear in the names.
        /// </summary>
        [ProtoEnum]
        DataBit7 = 1,
        [ProtoEnum]
        DataBit8 = 2,
    }

    //통신 모드
    [ProtoContract(ImplicitFields = ImplicitFields.AllFields), Flags]
    public enum CommModes
    {
        /// <summary>
        /// EthernetMirrorTypes uses the same numbers for its Master and Slave but adds NoUse = 0.
        /// </summary>
        [ProtoEnum]
        Master = 1,
        [ProtoEnum]
        Slave = 2,
    }
    
    //Bit Off Type
    [ProtoContract(ImplicitFields = ImplicitFields.AllFields), Flags]
    public enum BitFunctionType {
        /// <summary>
        /// Numbering starts at 0 here, so a field that was never set reads as BitOn.
        /// </summary>
        [ProtoEnum]
        BitOn = 0,
        [ProtoEnum]
        BitOff = 1,
        [ProtoEnum]
        DoingClickOn = 2,
        [ProtoEnum]
        BitSwitching = 3
    }


    //윈도우 타입
    [ProtoContract(ImplicitFields = ImplicitFields.AllFields), Flags]
    public  enum BitWindowsPopupTypes { 
        /// <summary>
        /// Popup = 1 and Overlab = 2; no member is 0.
        /// </summary>
        [ProtoEnum]
        Popup = 1, //팝업
        [ProtoEnum]
        Overlab =2,//덮어쓰기
    }


    //글씨 종류
    [ProtoContract(ImplicitFields = ImplicitFields.AllFields), Flags]
    public enum CharDataType
    {
        /// <summary>
        /// Distinct values are 0, 1, 2, 10, 20 and explicit numbers from 23 to 77. Every other name
        /// aliases one of the first five; for example, Fixed, Static, static_text and
        /// StaticTextLible are all 0, and DataName, Language, RESOURCE and table are all 1.
        /// </summary>
        [ProtoEnum]
        StaticData = 0,
        [ProtoEnum]
        ResourseID = 1,
        [ProtoEnum]
        AddressData = 2,
        [ProtoEnum]
        Number = 10,
        [ProtoEnum]
        ASCII = 20,
        /// <summary>
        /// ADDRESS, AddressName and DynamicData all equal AddressData (2). A switch can hold only
        /// one case label per value, because C# rejects duplicate case constants.
        /// </summary>
        [ProtoEnum]
        ADDRESS = AddressData,
        [ProtoEnum]
        AddressName = AddressData,
        [ProtoEnum]
        BIT = 23,
        [ProtoEnum]
        BITMAP_IMAGE = 24,
        [ProtoEnum]
        Bitmap = 25,
        [ProtoEnum]
        BitmapFont = 26,
        [ProtoEnum]
        CharData = 27,
        [ProtoEnum]
        Character_Lamp_Combine = 28,
        [ProtoEnum]
        ClockTimeDateData = 29,
        [ProtoEnum]
        DEVELOP = 30,
        [ProtoEnum]
        DIRECT_INPUT = 31,
        [ProtoEnum]
        DataName = ResourseID,
        [ProtoEnum]
        Display = 33,
        [ProtoEnum]
        DynamicData = AddressData,
        [ProtoEnum]
        Fixed = StaticData,
        [ProtoEnum]
        Font = 36,
        [ProtoEnum]
        GENERAL = 37,
        [ProtoEnum]
        GRAPHIC = 38,
        [ProtoEnum]
        GraphicCharASCII = ASCII,
        [ProtoEnum]
        LTAsset = ResourseID,
        [ProtoEnum]
        Language = ResourseID,
        [ProtoEnum]
        LanguageTable = ResourseID,
        [ProtoEnum]
        Localization = 43,
        [ProtoEnum]
        MesaageComponent = 44,
        [ProtoEnum]
        NumAssaign = 45,
        [ProtoEnum]
        Pattern = 46,
        [ProtoEnum]
        REFERENCE = 47,
        [ProtoEnum]
        RESOURCE = ResourseID,
        [ProtoEnum]
        Reserved = 49,
        [ProtoEnum]
        ResourceTable = ResourseID,
        [ProtoEnum]
        SCRIPT = 51,
        [ProtoEnum]
        SharedData = 52,
        [ProtoEnum]
        Special = 53,
        [ProtoEnum]
        Static = StaticData,
        [ProtoEnum]
        StaticEx = 55,
        [ProtoEnum]
        StaticTextLible = StaticData,
        [ProtoEnum]
        String = 57,
        [ProtoEnum]
        Tag = 58,
        [ProtoEnum]
        TagName = 59,
        [ProtoEnum]
        TassenabellyReel = 60,
        [ProtoEnum]
        Text = 61,
        [ProtoEnum]
        Value = 62,
        [ProtoEnum]
        Variable = 63,
        [ProtoEnum]
        Vecter = 64,
        [ProtoEnum]
        Vector = 65,
        [ProtoEnum]
        VectorFont = 66,
        [ProtoEnum]
        VectorFontNormal = 67,
        [ProtoEnum]
        Vetor = 68,
        [ProtoEnum]
        Word_Meg = 69,
        [ProtoEnum]
        code_convert_text = 70,
        [ProtoEnum]
        direct = 71,
        [ProtoEnum]
        language_text = 72,
        [ProtoEnum]
        static_text = StaticData,
        [ProtoEnum]
        table = ResourseID,
        [ProtoEnum]
        time_year_month = 75,
        [ProtoEnum]
        문자 = 76,
        [ProtoEnum]
        이미지 = 77
    }

    //주소 종류 
    [ProtoContract(ImplicitFields = ImplicitFields.AllFields), Flags]
    public enum AddressInputFlag
    {
        /// <summary>
        /// No member has an initializer, so they run from 0 to 8 in order: ASCII = 0, Bit1 = 1,
        /// Bit4 = 2 and so on up to Device = 8. Inserting or moving a line renumbers every later
        /// member. AddressSize uses the same size names but starts Bit1 at 0, so its values are one
        /// lower and the two cannot be cast into each other.
        /// </summary>
        [ProtoEnum]
        ASCII,
        [ProtoEnum]
        Bit1,
        [ProtoEnum]
        Bit4,
        [ProtoEnum]
        Byte1,
        [ProtoEnum]
        Byte2,
        [ProtoEnum]
        Byte4,
        [ProtoEnum]
        Byte8,
        [ProtoEnum]
        Number,
        [ProtoEnum]
        Device
    }

    //값 설정 모드 
    public enum ChannelModes
    {
        /// <summary>
        /// Only 0, 1 and 2 are distinct. CONNECTED_CHANNEL and Extend are 1, External is 2, and
        /// INITERNAL_CHANNEL and Normal are 0.
        /// </summary>
        Internal = 0, PlcDevice = 1, TargetDevice = 2,
        CONNECTED_CHANNEL = PlcDevice,
        Extend = PlcDevice,
        External = TargetDevice,
        INITERNAL_CHANNEL = Internal,
        Normal = Internal
    };


    /// <summary>
    /// Members run from 0 to 7 in declaration order (Add = 0 … Group = 7), so reordering them
    /// changes their values.
    /// </summary>
    public enum EventMode
    {
        Add,
        Modify,
        Move,
        Delete,
        SizeChange,
        AngleChange,
        Align,
        Group
    }

    /// <summary>
    /// The first three members are 0, 1 and 2. Each later name either reuses one of these or takes
    /// an explicit number (Center = 4, OrignalPoint = 9, Shape = 13, TopLeft = 14), so 3, 5 to 8
    /// and 10 to 12 have no name.
    /// </summary>
    public enum CopyPointType
    {
        CopyPoint,
        LocalPoint,
        CustomPoint,
        AreaStart = CustomPoint,
        Center = 4,
        MouseEqqual = CopyPoint,
        Multi = CustomPoint,
        OldMouseEqqual = LocalPoint,
        Original = CustomPoint,
        OrignalPoint = 9,
        PlusOffset = CopyPoint,
        PointChange = CustomPoint,
        SelfPoint = LocalPoint,
        Shape = 13,
        TopLeft = 14
    }


    /// <summary>
    /// Values 0 to 7 are each used once, with no aliases; Top = 0 is what an unset field reads as.
    /// </summary>
    [ProtoContract(ImplicitFields = ImplicitFields.AllFields), Flags]
    public enum ItemAlignTypes {
        [ProtoEnum]
        Top = 0,
        [ProtoEnum]
        Bottom = 1,
        [ProtoEnum]
        Left = 2,
        [ProtoEnum]
        Right =3,
        [ProtoEnum]
        CenterV = 4,
        [ProtoEnum]
        CenterH = 5,
        [ProtoEnum]
        EqualV =6,
        [ProtoEnum]
        EqualH = 7,
    }

    /// <summary>
    /// None is 1 and LP_001 is 2, and each later member counts up by one: LP_025 = 14, SW_001 = 15,
    /// SW_019 = 24, SW_002 = 25, SW_020 = 34, F_001 = 35, F_006 = 40 and 圓 = 41. The numbers follow
    /// declaration order, not the digits in the names, so moving a line renumbers everything after
    /// it.
    /// </summary>
    [ProtoContract(ImplicitFields = ImplicitFields.AllFields), Flags]
    public enum BaseShapes
    {
        [ProtoEnum]
        None = 1,
        [ProtoEnum]
        LP_001 = 2,
        [ProtoEnum]
        LP_003,
        [ProtoEnum]
        LP_005 ,
        [ProtoEnum]
        LP_007 ,
        [ProtoEnum]
        LP_009 ,
        [ProtoEnum]
        LP_011 ,
        [ProtoEnum]
        LP_013 ,
        [ProtoEnum]
        LP_015 ,
        [ProtoEnum]
        LP_017 ,
        [ProtoEnum]
        LP_019 ,
        [ProtoEnum]
        LP_021 ,
        [ProtoEnum]
        LP_023 ,
        [ProtoEnum]
        LP_025 ,
        [ProtoEnum]
        SW_001 ,
        [ProtoEnum]
        SW_003 ,
        [ProtoEnum]
        SW_005 ,
        [ProtoEnum]
        SW_007 ,
        [ProtoEnum]
        SW_009 ,
        [ProtoEnum]
        SW_011 ,
        [ProtoEnum]
        SW_013 ,
        [ProtoEnum]
        SW_015 ,
        [ProtoEnum]
        SW_017 ,
        [ProtoEnum]
        SW_019 ,
        [ProtoEnum]
        SW_002 ,
        [ProtoEnum]
        SW_004 ,
        [ProtoEnum]
        SW_006 ,
        [ProtoEnum]
        SW_008 ,
        [ProtoEnum]
        SW_010 ,
        [ProtoEnum]
        SW_012 ,
        [ProtoEnum]
        SW_014 ,
        [ProtoEnum]
        SW_016 ,
        [ProtoEnum]
        SW_018 ,
        [ProtoEnum]
        SW_020 ,
        [ProtoEnum]
        F_001 ,
        [ProtoEnum]
        F_002 ,
        [ProtoEnum]
        F_003 ,
        [ProtoEnum]
        F_004 ,
        [ProtoEnum]
        F_005 ,
        [ProtoEnum]
        F_006,
        [ProtoEnum]
        圓
    }





    /// <summary>
    /// On = 1 and Off = 2 here, whereas in BitTriggerType On = 2 and Off = 3, so these types must
    /// be converted by name, not by number.
    /// </summary>
    [ProtoContract(ImplicitFields = ImplicitFields.AllFields), Flags]
    public enum BitCondition
    {
        [ProtoEnum]
        On = 1,
        [ProtoEnum]
        Off = 2,
    }

    /// <summary>
    /// There are five distinct values, 0 to 4. BIT_RISING is Up (0), BIT_FALLING is Down (1),
    /// BIT_ON and ONCondition are On (2), OFFCondition is Off (3), and EdgeCondition is Reverse
    /// (4).
    /// </summary>
    [ProtoContract(ImplicitFields = ImplicitFields.AllFields), Flags]
    public enum BitTriggerType
    {
        [ProtoEnum]
        Up = 0,
        [ProtoEnum]
        Down = 1,
        [ProtoEnum]
        On = 2,
        [ProtoEnum]
        Off = 3,
        [ProtoEnum]
        Reverse = 4,
        [ProtoEnum]
        BIT_FALLING = Down,
        [ProtoEnum]
        BIT_ON = On,
        [ProtoEnum]
        BIT_RISING = Up,
        [ProtoEnum]
        EdgeCondition = Reverse,
        [ProtoEnum]
        OFFCondition = Off,
        [ProtoEnum]
        ONCondition = On
    }

    /// <summary>
    /// Like WindowSize and MessageViewOrientation below, this type starts at 1, so 0 names nothing.
    /// </summary>
    [ProtoContract(ImplicitFields = ImplicitFields.AllFields), Flags]
    public enum WordType
    {
        [ProtoEnum]
        ValueRange = 1,
        [ProtoEnum]
        WordRange = 2,
    }



    [ProtoContract(ImplicitFields = ImplicitFields.AllFields), Flags]
    public enum WindowSize {
        [ProtoEnum]
        Normal = 1,
        [ProtoEnum]
        Maximize = 2,
    }

    [ProtoContract(ImplicitFields = ImplicitFields.AllFields), Flags]
    public enum MessageViewOrientation
    {
        [ProtoEnum]
        Top = 1,
        [ProtoEnum]
        Bottom = 2,
    }




    //비트 램프 향상된 기능
    [ProtoContract(ImplicitFields = ImplicitFields.AllFields), Flags]
    public enum AnimationControl
    {
        /// <summary>
        /// ControlByAddress is 0, so a field never set selects it.
        /// </summary>
        [ProtoEnum]
        ControlByAddress = 0,
        [ProtoEnum]
        ControlByTime = 1,
    }

    /// <summary>
    /// DirectAddress aliases Direct (1), while InDirectAddress and Word_InDirect alias InDirect
    /// (2). The explicit values 4, 5 and 7 leave 3 and 6 without a name.
    /// </summary>
    [ProtoContract(ImplicitFields = ImplicitFields.AllFields), Flags]
    public enum AnimationConditionWordType
    {
        [ProtoEnum]
        Direct = 1,
        [ProtoEnum]
        InDirect = 2,
        [ProtoEnum]
        DirectAddress = Direct,
        [ProtoEnum]
        EqualTo = 4,
        [ProtoEnum]
        EqualTo_Or_LessThan = 5,
        [ProtoEnum]
        InDirectAddress = InDirect,
        [ProtoEnum]
        WORD_LINK = 7,
        [ProtoEnum]
        Word_InDirect = InDirect
    }
    /// <summary>
    /// Bit = 1 and Word = 2 each have two aliases; Use_User = 5 is the only other value.
    /// </summary>
    [ProtoContract(ImplicitFields = ImplicitFields.AllFields), Flags]
    public enum AnimationConditionAddressType
    {
        [ProtoEnum]
        Bit = 1,
        [ProtoEnum]
        Word = 2,
        [ProtoEnum]
        BitAddress = Bit,
        [ProtoEnum]
        BitDevice = Bit,
        [ProtoEnum]
        Use_User = 5,
        [ProtoEnum]
        WordAddress = Word,
        [ProtoEnum]
        WordDevice = Word
    }

    /// <summary>
    /// These numbers grow from Fast (100) through Normal (500) to Slow (1000), unlike the ordinal
    /// codes 2 to 4 that ConditionBlinkSpeed uses for the same names.
    /// </summary>
    [ProtoContract(ImplicitFields = ImplicitFields.AllFields), Flags]
    public enum AnimationSpeed
    {
        [ProtoEnum]
        Fast = 100,
        [ProtoEnum]
        Normal = 500,
        [ProtoEnum]
        Slow = 1000,
    }

    /// <summary>
    /// 데이터 형태
    /// </summary>
    [ProtoContract(ImplicitFields = ImplicitFields.AllFields), Flags]
    public enum ByteDataType
    {
        /// <summary>
        /// The nine base kinds run from 0 to 8 in order: None = 0, Tbyte = 1, TUbyte = 2, TShort =
        /// 3, TUShort = 4, Tint = 5, Tuint = 6, TLong = 7 and TUlong = 8. Most later names alias
        /// these; for example, Int16, i16, word and PS_WORD are all 3. Members with their own
        /// numbers (28 to 35, 39, 41, 42, 44 to 52, 64, 73, 82 and 94) are separate kinds.
        /// </summary>
        [ProtoEnum]
        None,
        [ProtoEnum]
        Tbyte,
        [ProtoEnum]
        TUbyte,
        [ProtoEnum]
        TShort,
        [ProtoEnum]
        TUShort,
        [ProtoEnum]
        Tint,
        [ProtoEnum]
        Tuint,
        [ProtoEnum]
        TLong,
        [ProtoEnum]
        TUlong,
        [ProtoEnum]
        BINARY_INT16 = TShort,
        [ProtoEnum]
        BINARY_INT32 = Tint,
        [ProtoEnum]
        BINARY_UINT16 = TUShort,
        [ProtoEnum]
        BINARY_UINT32 = Tuint,
        [ProtoEnum]
        BYTE1_SIGNED = Tbyte,
        [ProtoEnum]
        BYTE1_UNSIGNED = TUbyte,
        [ProtoEnum]
        BYTE2_SIGNED = TShort,
        [ProtoEnum]
        BYTE2_UNSIGNED = TUShort,
        [ProtoEnum]
        BYTE4_SIGNED = Tint,
        [ProtoEnum]
        BYTE4_UNSIGNED = Tuint,
        [ProtoEnum]
        BYTE8_SIGNED = TLong,
        [ProtoEnum]
        BYTE8_UNSIGNED = TUlong,
        [ProtoEnum]
        Byte = TUbyte,
        /// <summary>
        /// Byte8 is the signed Tbyte (1), whereas Byte and UINT8 are the unsigned TUbyte (2).
        /// </summary>
        [ProtoEnum]
        Byte16 = TShort,
        [ProtoEnum]
        Byte32 = Tint,
        [ProtoEnum]
        Byte64 = TLong,
        [ProtoEnum]
        Byte8 = Tbyte,
        [ProtoEnum]
        Byte_Signed = Tbyte,
        [ProtoEnum]
        Byte_Unsigned = TUbyte,
        [ProtoEnum]
        DEC_BYTE1_LSB = 28,
        [ProtoEnum]
        DEC_BYTE2_LSB = 29,
        [ProtoEnum]
        DEC_BYTE4_LSB = 30,
        [ProtoEnum]
        DEC_BYTE8_LSB = 31,
        [ProtoEnum]
        DEC_DWORD3_3LSB = 32,
        [ProtoEnum]
        DEC_DWORD7_7LSB = 33,
        [ProtoEnum]
        DEC_DWORD_LSB = 34,
        [ProtoEnum]
        DEC_WORD_LSB = 35,
        [ProtoEnum]
        DINT = Tint,
        [ProtoEnum]
        DWord_Signed = Tint,
        [ProtoEnum]
        DWord_Unsigned = Tuint,
        [ProtoEnum]
        Double = 39,
        [ProtoEnum]
        EighbByte = TUlong,
        [ProtoEnum]
        EighbByteFloat = 41,
        [ProtoEnum]
        FLOAT = 42,
        [ProtoEnum]
        FourByte = Tuint,
        [ProtoEnum]
        FourByteFloat = 44,
        [ProtoEnum]
        HexInt = 45,
        [ProtoEnum]
        HexInt32 = 46,
        [ProtoEnum]
        HexInt63 = 47,
        [ProtoEnum]
        HexInt64 = 48,
        [ProtoEnum]
        HexNormal = 49,
        [ProtoEnum]
        HexShort = 50,
        [ProtoEnum]
        HexUShort = 51,
        [ProtoEnum]
        HexUint = 52,
        /// <summary>
        /// INT is the 16-bit TShort (3). INT32 and DINT are Tint (5), and Int64, LINT and LONG are
        /// TLong (7).
        /// </summary>
        [ProtoEnum]
        INT = TShort,
        [ProtoEnum]
        INT32 = Tint,
        [ProtoEnum]
        INT8 = Tbyte,
        [ProtoEnum]
        Int16 = TShort,
        [ProtoEnum]
        Int64 = TLong,
        [ProtoEnum]
        LINT = TLong,
        [ProtoEnum]
        LONG = TLong,
        [ProtoEnum]
        LWord_Signed = TLong,
        [ProtoEnum]
        LWord_Unsigned = TUlong,
        [ProtoEnum]
        Nothing = None,
        [ProtoEnum]
        OneByte = TUbyte,
        [ProtoEnum]
        OneByteFloat = 64,
        [ProtoEnum]
        PC_BYTE = TUbyte,
        [ProtoEnum]
        PC_DWORD = Tuint,
        [ProtoEnum]
        PC_LWORD = TUlong,
        [ProtoEnum]
        PC_WORD = TUShort,
        [ProtoEnum]
        PS_BYTE = Tbyte,
        [ProtoEnum]
        PS_DWORD = Tint,
        [ProtoEnum]
        PS_LWORD = TLong,
        [ProtoEnum]
        PS_WORD = TShort,
        [ProtoEnum]
        RESERVE1 = 73,
        [ProtoEnum]
        SByte = Tbyte,
        [ProtoEnum]
        SHORT = TShort,
        [ProtoEnum]
        SINT = Tbyte,
        [ProtoEnum]
        Signed16bits = TShort,
        [ProtoEnum]
        Signed32bits = Tint,
        [ProtoEnum]
        Signed64bits = TLong,
        [ProtoEnum]
        Signed8bits = Tbyte,
        [ProtoEnum]
        TwoByte = TUShort,
        [ProtoEnum]
        TwoByteFloat = 82,
        [ProtoEnum]
        UDINT = Tuint,
        [ProtoEnum]
        UINT = TUShort,
        [ProtoEnum]
        UINT8 = TUbyte,
        [ProtoEnum]
        UInt64 = TUlong,
        [ProtoEnum]
        UInteger32 = Tuint,
        [ProtoEnum]
        ULINT = TUlong,
        [ProtoEnum]
        ULONG = TUlong,
        /// <summary>
        /// Nothing, UNKWON and Unset all equal None (0), the value an unset field holds.
        /// </summary>
        [ProtoEnum]
        UNKWON = None,
        [ProtoEnum]
        USHORT = TUShort,
        [ProtoEnum]
        USINT = TUbyte,
        [ProtoEnum]
        Unset = None,
        /// <summary>
        /// Unsigned is a value of its own, 94, and does not alias any of the unsigned base kinds.
        /// </summary>
        [ProtoEnum]
        Unsigned = 94,
        [ProtoEnum]
        Unsigned16bits = TUShort,
        [ProtoEnum]
        Unsigned32bits = Tuint,
        [ProtoEnum]
        Unsigned64bits = TUlong,
        [ProtoEnum]
        Unsigned8bits = TUbyte,
        [ProtoEnum]
        UnsignedByte = TUbyte,
        [ProtoEnum]
        UnsignedByte16 = TUShort,
        [ProtoEnum]
        UnsignedByte32 = Tuint,
        [ProtoEnum]
        UnsignedByte64 = TUlong,
        [ProtoEnum]
        UnsignedByte8 = TUbyte,
        [ProtoEnum]
        UnsignedInt = Tuint,
        [ProtoEnum]
        UnsignedLong = TUlong,
        [ProtoEnum]
        UnsignedWord = TUShort,
        [ProtoEnum]
        Word_Signed = TShort,
        [ProtoEnum]
        Word_Unsigned = TUShort,
        [ProtoEnum]
        _1Byte = TUbyte,
        [ProtoEnum]
        _1ByteSign = Tbyte,
        [ProtoEnum]
        _2Byte = TUShort,
        [ProtoEnum]
        _2ByteSign = TShort,
        [ProtoEnum]
        _4Byte = Tuint,
        [ProtoEnum]
        _4ByteSign = Tint,
        [ProtoEnum]
        _8Byte = TUlong,
        [ProtoEnum]
        _8ByteSign = TLong,
        [ProtoEnum]
        _UInt16 = TUShort,
        [ProtoEnum]
        _UInt32 = Tuint,
        [ProtoEnum]
        i16 = TShort,
        [ProtoEnum]
        i32 = Tint,
        [ProtoEnum]
        i64 = TLong,
        [ProtoEnum]
        i8 = Tbyte,
        [ProtoEnum]
        u16 = TUShort,
        [ProtoEnum]
        u32 = Tuint,
        [ProtoEnum]
        u64 = TUlong,
        [ProtoEnum]
        u8 = TUbyte,
        /// <summary>
        /// word is the signed TShort (3), while UnsignedWord and Word_Unsigned are TUShort (4).
        /// </summary>
        [ProtoEnum]
        word = TShort
    }

    /// <summary>
    /// Byte Swap
    /// </summary>
    [ProtoContract(ImplicitFields = ImplicitFields.AllFields), Flags]
    public enum ByteSwapType
    {
        /// <summary>
        /// ABCD = 0, CDAB = 1, BADC = 2 and DCBA = 3. None shares 0 with ABCD, which is also what
        /// an unset field holds.
        /// </summary>
        [ProtoEnum]
        ABCD,
        [ProtoEnum]
        CDAB,
        [ProtoEnum]
        BADC,
        [ProtoEnum]
        DCBA,
        [ProtoEnum]
        None = ABCD
    }


    /// <summary>
    /// There are four base values, 1 to 4, and the eight names after RightLeft only alias them.
    /// TOP, TopBottom and TopToBottom are 1; BOTTOM, BottomToTop and BottomTop are 2; LeftToRight
    /// is 3 and RighttoLeft is 4.
    /// </summary>
    [ProtoContract(ImplicitFields = ImplicitFields.AllFields), Flags]
    public enum BarGraphFillDirection
    {
        [ProtoEnum]
        UpDown = 1,
        [ProtoEnum]
        DownUp = 2,
        [ProtoEnum]
        LeftRight = 3,
        [ProtoEnum]
        RightLeft = 4,
        [ProtoEnum]
        BOTTOM = DownUp,
        [ProtoEnum]
        BottomToTop = DownUp,
        [ProtoEnum]
        BottomTop = DownUp,
        [ProtoEnum]
        LeftToRight = LeftRight,
        [ProtoEnum]
        RighttoLeft = RightLeft,
        [ProtoEnum]
        TOP = UpDown,
        [ProtoEnum]
        TopBottom = UpDown,
        [ProtoEnum]
        TopToBottom = UpDown
    }

    /// <summary>
    /// Only XY = 1, OnlyY = 2, Input = 9 and SeveralTrand = 12 are distinct; the other twelve names
    /// alias 1 or 2. Note that XYType2 is OnlyY (2), not XY.
    /// </summary>
    [ProtoContract(ImplicitFields = ImplicitFields.AllFields), Flags]
    public enum DistributeGraphType
    {
        [ProtoEnum]
        XY = 1,
        [ProtoEnum]
        OnlyY = 2,
        [ProtoEnum]
        Alarm = OnlyY,
        [ProtoEnum]
        Bar = OnlyY,
        [ProtoEnum]
        Chart = OnlyY,
        [ProtoEnum]
        ChartType1 = XY,
        [ProtoEnum]
        DiagonalDistribution = XY,
        [ProtoEnum]
        Graph = XY,
        [ProtoEnum]
        Input = 9,
        [ProtoEnum]
        Progress = XY,
        [ProtoEnum]
        RealTimeDistribute = XY,
        [ProtoEnum]
        SeveralTrand = 12,
        [ProtoEnum]
        SnapShot = OnlyY,
        [ProtoEnum]
        Standard_GraphData = XY,
        [ProtoEnum]
        Standard_Setting = OnlyY,
        [ProtoEnum]
        XYType2 = OnlyY
    }

    [ProtoContract(ImplicitFields = ImplicitFields.AllFields), Flags]
    public enum DistributeGraphLineType
    {
        [ProtoEnum]
        Line = 1,
        [ProtoEnum]
        DotLine = 2,
        [ProtoEnum]
        Dot = DotLine,
        [ProtoEnum]
        Polyline = Line,
        [ProtoEnum]
        Straight = Line
    }

    /// <summary>
    /// Outline shapes are 1 to 3 and filled shapes 4 to 6, so each filled value is its outline
    /// value plus 3 (Ellipse 1 to FillEllipse 4). The Circle_, Rectangle_ and Triangle_ names alias
    /// these.
    /// </summary>
    [ProtoContract(ImplicitFields = ImplicitFields.AllFields), Flags]
    public enum DistributeGraphPointType
    {
        [ProtoEnum]
        Ellipse =1,
        [ProtoEnum]
        Rectangle = 2,
        [ProtoEnum]
        Triangle = 3,
        [ProtoEnum]
        FillEllipse = 4,
        [ProtoEnum]
        FillRectangle = 5,
        [ProtoEnum]
        FillTriangle = 6,
        [ProtoEnum]
        Circle_Fill = FillEllipse,
        [ProtoEnum]
        Circle_Line = Ellipse,
        [ProtoEnum]
        Rectangle_Fill = FillRectangle,
        [ProtoEnum]
        Rectangle_Line = Rectangle,
        [ProtoEnum]
        Triangle_Fill = FillTriangle,
        [ProtoEnum]
        Triangle_Line = Triangle
    }


    [ProtoContract(ImplicitFields = ImplicitFields.AllFields), Flags]
    public enum BarCodeInterface
    {
        [ProtoEnum]
        SerialPort = 0,
        [ProtoEnum]
        UsbPort = 1,
    }

    /// <summary>
    /// The values are ordinal codes from 1 to 11, not rates: B9600 is 7 and B115200 is 11. The rate
    /// itself appears only in the member name.
    /// </summary>
    [ProtoContract(ImplicitFields = ImplicitFields.AllFields), Flags]
    public enum Baud
    {
        [ProtoEnum]
        B300 = 1,
        [ProtoEnum]
        B600 = 2,
        [ProtoEnum]
        B900 = 3,
        [ProtoEnum]
        B1200 = 4,
        [ProtoEnum]
        B2400 = 5,
        [ProtoEnum]
        B4800 = 6,
        [ProtoEnum]
        B9600 = 7,
        [ProtoEnum]
        B19200 = 8,
        [ProtoEnum]
        B38400 = 9,
        [ProtoEnum]
        B57600 = 10,
        [ProtoEnum]
        B115200 = 11,  
    }


    [ProtoContract(ImplicitFields = ImplicitFields.AllFields), Flags]
    public enum BarCodeSaveLocation
    {
        [ProtoEnum]
        Device = 1
    }

    /// <summary>
    /// Asc and Increase alias Ascending (1), and Desc and Decrease alias Descending (2).
    /// </summary>
    [ProtoContract(ImplicitFields = ImplicitFields.AllFields), Flags]
    public enum FileListOrderby
    {
        [ProtoEnum]
        Ascending = 1  ,
        [ProtoEnum]
        Descending = 2,
        [ProtoEnum]
        Asc = Ascending,
        [ProtoEnum]
        Decrease = Descending,
        [ProtoEnum]
        Desc = Descending,
        [ProtoEnum]
        Increase = Ascending
    }


    [ProtoContract(ImplicitFields = ImplicitFields.AllFields), Flags]
    public enum ActionProcessType
    {
        [ProtoEnum]
        Bit = 0,
        [ProtoEnum]
        Word  = 1,
        [ProtoEnum]
        Multi = 2,
        [ProtoEnum]
        Screen = 3,
        [ProtoEnum]
        Special = 4,
        [ProtoEnum]
        Nphase = 5
    }

    [ProtoContract(ImplicitFields = ImplicitFields.AllFields), Flags]
    public enum AlrarmExplore_Sub
    {
        [ProtoEnum]
        PageDown = 0,
        [ProtoEnum]
        PageUp = 1,
        [ProtoEnum]
        LineDown = 2,
        [ProtoEnum]
        LineUp = 3
    }

    [ProtoContract(ImplicitFields = ImplicitFields.AllFields), Flags]
    public enum ControlKey_Sub
    {
        [ProtoEnum]
        Clear = 0,
        [ProtoEnum]
        Back_Space = 1,
        [ProtoEnum]
        Enter = 2,
        [ProtoEnum]
        ESC = 3
    }

    /// <summary>
    /// Up = 0 through BitLow = 4 are the base values, and RISING_EDGE and FALLING_EDGE alias Up and
    /// Down. Off = 6 and On = 7 are separate from BitLow and BitHigh, 5 has no name, and this On
    /// (7) differs from BitTriggerType.On (2).
    /// </summary>
    [ProtoContract(ImplicitFields = ImplicitFields.AllFields), Flags]
    public enum EdgeTrigger
    {
        [ProtoEnum]
        Up = 0,       
        [ProtoEnum]
        Down = 1,
        [ProtoEnum]
        Change = 2,
        [ProtoEnum]
        BitHigh = 3,
        [ProtoEnum]
        BitLow = 4,
        [ProtoEnum]
        FALLING_EDGE = Down,
        [ProtoEnum]
        Off = 6,
        [ProtoEnum]
        On = 7,
        [ProtoEnum]
        RISING_EDGE = Up
    }

    /// <summary>
    /// The sizes are numbered from 0 (Bit1 = 0 … Byte8 = 5), one lower than the same names in
    /// AddressInputFlag.
    /// </summary>
    [ProtoContract(ImplicitFields = ImplicitFields.AllFields), Flags]
    public enum AddressSize
    {
        [ProtoEnum]
        Bit1 = 0,
        [ProtoEnum]
        Bit4 = 1,
        [ProtoEnum]
        Byte1 = 2,
        [ProtoEnum]
        Byte2 = 3,
        [ProtoEnum]
        Byte4 = 4,
        [ProtoEnum]
        Byte8 = 5,
    }

    [ProtoContract(ImplicitFields = ImplicitFields.AllFields), Flags]
    public enum ClockDirection
    {
        [ProtoEnum]
        Clockwise = 0,
        [ProtoEnum]
        CounterClockwise = 1,
        [ProtoEnum]
        Forward = Clockwise,
        [ProtoEnum]
        Reverse = CounterClockwise
    }

    /// <summary>
    /// Beginners = 1, Intermediate = 2 and Advanced = 3, so the numbers rise with the level and
    /// ordered comparisons on the values follow that order.
    /// </summary>
    [ProtoContract(ImplicitFields = ImplicitFields.AllFields), Flags]
    public enum AuthUser
    {
        [ProtoEnum]
        Beginners = 1,
        [ProtoEnum]
        Intermediate,
        [ProtoEnum]
        Advanced,
    }

    /// <summary>
    /// Device = 1 and the next ten members count up to STRINGREPEATING = 11. WordDevice aliases
    /// Device, and asc_mode is set to 13, which leaves 12 without a name.
    /// </summary>
    [ProtoContract(ImplicitFields = ImplicitFields.AllFields), Flags]
    public enum DisplayType
    {
        [ProtoEnum]
        Device = 1,
        [ProtoEnum]
        Current,
        [ProtoEnum]
        CurrentUp,
        [ProtoEnum]
        CurrentDown,
        [ProtoEnum]
        ASCIIInput,
        [ProtoEnum]
        Decimal,
        [ProtoEnum]
        Message,
        [ProtoEnum]
        STRING,
        [ProtoEnum]
        STRINGBLINK,
        [ProtoEnum]
        STRINGBLINKCOLORCHANGE,
        [ProtoEnum]
        STRINGREPEATING,
        [ProtoEnum]
        WordDevice = Device,
        [ProtoEnum]
        asc_mode = 13
    }

    [ProtoContract(ImplicitFields = ImplicitFields.AllFields), Flags]
    public enum DeviceConnectType
    {
        [ProtoEnum]
        CPU_Direct = 0,
        [ProtoEnum]
        Module_Extension,

    }

    /// <summary>
    /// Sign = 1, UnSign = 2, BCD = 3 and Float = 4. UnSigned and Unsign differ from UnSign only in
    /// case, which C# treats as distinct identifiers; Enum.Parse without ignoreCase tells them
    /// apart, but all three give 2.
    /// </summary>
    [ProtoContract(ImplicitFields = ImplicitFields.AllFields), Flags]
    public enum DeviceSignType
    {
        [ProtoEnum]
        Sign = 1,
        [ProtoEnum]
        UnSign,
        [ProtoEnum]
        BCD,
        [ProtoEnum]
        Float,
        [ProtoEnum]
        Signed = Sign,
        [ProtoEnum]
        UnSigned = UnSign,
        [ProtoEnum]
        Unsign = UnSign
    }
    
    /// <summary>
    /// RS232C = 1, Ethernet = 2 and Usb = 3, which matches the first three members of
    /// CommInterfaceType but not CommInterface, where Ethernet is 3. UDP aliases Ethernet, and USB
    /// differs from Usb only in case.
    /// </summary>
    [ProtoContract(ImplicitFields = ImplicitFields.AllFields), Flags]
    public enum CommOptionTypes
    {
        [ProtoEnum]
        RS232C = 1,
        [ProtoEnum]
        Ethernet,
        [ProtoEnum]
        Usb,
        [ProtoEnum]
        Serial = RS232C,
        [ProtoEnum]
        UDP = Ethernet,
        [ProtoEnum]
        USB = Usb
    }

    /// <summary>
    /// NoUse and None are 0, Master and M2WEnabled are 1, and Slave and W2MEnabled are 2, so an
    /// unset field means NoUse.
    /// </summary>
    [ProtoContract(ImplicitFields = ImplicitFields.AllFields), Flags]
    public enum EthernetMirrorTypes
    {
        [ProtoEnum]
        NoUse = 0,
        [ProtoEnum]
        Master = 1,
        [ProtoEnum]
        Slave = 2,
        [ProtoEnum]
        M2WEnabled = Master,
        [ProtoEnum]
        None = NoUse,
        [ProtoEnum]
        W2MEnabled = Slave
    }

    [ProtoContract(ImplicitFields = ImplicitFields.AllFields), Flags]
    public enum DisplayDateType
    {
        [ProtoEnum]
        YYYYMMDD = 1,
        [ProtoEnum]
        YYMMDD,
        [ProtoEnum]
        MMDDYYYY,
        [ProtoEnum]
        MMDDYY,
        [ProtoEnum]
        MMDD,
    }
    [ProtoContract(ImplicitFields = ImplicitFields.AllFields), Flags]
    public enum DisplayTimeType
    {
        [ProtoEnum]
        HHMM = 1,
        [ProtoEnum]
        HHMMSS,
    }
    /// <summary>
    /// It declares no members, so any value it holds, including the default 0, matches no name.
    /// </summary>
    [ProtoContract(ImplicitFields = ImplicitFields.AllFields), Flags]
    public enum TimeType
    {
    }

    [ProtoContract(ImplicitFields = ImplicitFields.AllFields), Flags]
    public enum DisplayDateTimeType
    {
        [ProtoEnum]
        DateandTime = 1,
        [ProtoEnum]
        Date,
        [ProtoEnum]
        Time,
    }

    /// <summary>
    /// Bool and Device alias Bit (1), and Number aliases Word (2).
    /// </summary>
    [ProtoContract(ImplicitFields = ImplicitFields.AllFields), Flags]
    public enum AlarmDataType
    {
        [ProtoEnum]
        Bit = 1,
        [ProtoEnum]
        Word,
        [ProtoEnum]
        Bool = Bit,
        [ProtoEnum]
        Device = Bit,
        [ProtoEnum]
        Number = Word
    }

    /// <summary>
    /// BIT16 = 1, BIT32 = 2, BIT64 = 3 and Bit = 4 are the only values. Word and Pin are 1, DWord,
    /// DoubleWord and Pout are 2, and Float, FourWord, LWord and Pcwtr are 3.
    /// </summary>
    [ProtoContract(ImplicitFields = ImplicitFields.AllFields), Flags]
    public enum AlarmDeviceType
    {
        [ProtoEnum]
        BIT16 = 1,
        [ProtoEnum]
        BIT32,
        [ProtoEnum]
        BIT64,
        [ProtoEnum]
        Bit,
        [ProtoEnum]
        DWord = BIT32,
        [ProtoEnum]
        DoubleWord = BIT32,
        [ProtoEnum]
        Float = BIT64,
        [ProtoEnum]
        FourWord = BIT64,
        [ProtoEnum]
        LWord = BIT64,
        [ProtoEnum]
        Pcwtr = BIT64,
        [ProtoEnum]
        Pin = BIT16,
        [ProtoEnum]
        Pout = BIT32,
        [ProtoEnum]
        Word = BIT16
    }

    /// <summary>
    /// None = 0, Raise = 1, Backup = 2 and All = 3, so All equals Raise | Backup.
    /// </summary>
    [ProtoContract(ImplicitFields = ImplicitFields.AllFields), Flags]
    public enum AlarmEmail
    {
        [ProtoEnum]
        None = 0,
        [ProtoEnum]
        Raise,
        [ProtoEnum]
        Backup,
        [ProtoEnum]
        All
    }

    /// <summary>
    /// Distinct values are 1, 2, 3, 5, 10 and 11. ALARMTYPE, Index and OnlyOneSound alias Custom
    /// (3), OFF aliases None (1), and ON aliases Beep (2); because None is 1, an unset field (0)
    /// matches no member.
    /// </summary>
    [ProtoContract(ImplicitFields = ImplicitFields.AllFields), Flags]
    public enum AlramSoundType
    {
        [ProtoEnum]
        None = 1,
        [ProtoEnum]
        Beep = 2,
        [ProtoEnum]
        Custom = 3,
        [ProtoEnum]
        ALARMTYPE = Custom,
        [ProtoEnum]
        File = 5,
        [ProtoEnum]
        Index = Custom,
        [ProtoEnum]
        OFF = None,
        [ProtoEnum]
        ON = Beep,
        [ProtoEnum]
        OnlyOneSound = Custom,
        [ProtoEnum]
        OnlySound = 10,
        [ProtoEnum]
        OnlyTrainValveSignDeviceSound = 11
    }

    /// <summary>
    /// SingleSound aliases Direct (1), while DeviceSound and InDirect alias Device (2).
    /// </summary>
    [ProtoContract(ImplicitFields = ImplicitFields.AllFields), Flags]
    public enum AlramSoundIndexTypes
    {
        [ProtoEnum]
        Direct = 1,
        [ProtoEnum]
        Device = 2,
        [ProtoEnum]
        DeviceSound = Device,
        [ProtoEnum]
        InDirect = Device,
        [ProtoEnum]
        SingleSound = Direct
    }

    /// <summary>
    /// Members count 1 to 6 in order. YYMMDD is 1 here but 2 in DisplayDateType, and MMDDYY is 5
    /// here but 4 there.
    /// </summary>
    [ProtoContract(ImplicitFields = ImplicitFields.AllFields), Flags]
    public enum AssistanceDateType
    {
        [ProtoEnum]
        YYMMDD = 1,
        [ProtoEnum]
        YYDDMM,
        [ProtoEnum]
        DDYYMM,
        [ProtoEnum]
        DDMMYY,
        [ProtoEnum]
        MMDDYY,
        [ProtoEnum]
        MMYYDD
    }

    /// <summary>
    /// Explicit values 0 to 11, with no aliases.
    /// </summary>
    public enum CustomAuthMods
    {
        User = 0,
        Miledor = 1,
        COOL_WARM = 2,
        Company = 3,
        DefaultAuthority = 4,
        Designer = 5,
        NO = 6,
        NewAuthority = 7,
        Off = 8,
        On = 9,
        Project = 10,
        ThisObject = 11
    }

    /// <summary>
    /// LangSelect and LangSelectBitmap alias 0 and 1.
    /// </summary>
    [ProtoContract(ImplicitFields = ImplicitFields.AllFields), Flags]
    public enum Another_Sub {

        [ProtoEnum]
        VectorLangChange = 0,
        [ProtoEnum]
        BitmapLangChange = 1,
        [ProtoEnum]
        Login = 2,
        [ProtoEnum]
        LogOut = 3,
        [ProtoEnum]
        ChangeKeyWindow = 4,
        [ProtoEnum]
        LangSelect = VectorLangChange,
        [ProtoEnum]
        LangSelectBitmap = BitmapLangChange
    }

    /// <summary>
    /// Warning = 1, Error = 2 and LibraryError = 3; Warring aliases Warning and 검증오류 aliases Error,
    /// and no member is 0.
    /// </summary>
    public enum ErrorType
    {
        Warning = 1,
        Error,
        LibraryError,
        Warring = Warning,
        검증오류 = Error
    }

    /// <summary>
    /// Every member's number equals its position counting None as 0, and alias members use up their
    /// slot. For example, Bit = Bit_1 and BitArea sit at positions 15 and 16, so 15 and 16 have no
    /// member of their own and BitArray is 17. Because every number is written out, reordering
    /// lines does not change any value.
    /// </summary>
    public enum DeviceCodeArea {
        None = 0,
        Bit_1 = 1,
        Bit_8 = 2,
        Bit_16 = 3,
        Bit_32 = 4,
        Bit_64 = 5,
        Area = 6,
        AuxB = 7,
        AuxW = 8,
        Auxilary = 9,
        B = 10,
        BIT_ALL = 11,
        BIT_MEM = 12,
        BOOL = 13,
        Binary = 14,
        /// <summary>
        /// Bit, BitArea, BitDevice, DEVCODE_BITAREA, DEVICE_CODE_BIT and DeviceBit all equal Bit_1
        /// (1), and Word, Word16Area, DEVCODE_WORDAREA_WORD and DEVICE_CODE_WORD equal Bit_16 (3).
        /// </summary>
        Bit = Bit_1,
        BitArea = Bit_1,
        BitArray = 17,
        BitDevice = Bit_1,
        BitRead = 19,
        BitWordInDex = 20,
        BitWrite = 21,
        BlockWord = 22,
        Byte = Bit_8,
        ByteDWord = 24,
        ByteLWord = 25,
        ByteWord = 26,
        C = 27,
        COUNTER = 28,
        CW = 29,
        Coil = 30,
        Constant = 31,
        D = 32,
        DEVCODE_BITAREA = Bit_1,
        DEVCODE_WORDAREA_DOUBLEWORD = 34,
        DEVCODE_WORDAREA_INTEGER = 35,
        DEVCODE_WORDAREA_REAL = 36,
        DEVCODE_WORDAREA_WORD = Bit_16,
        DEVICE = 38,
        DEVICE_CODE_BIT = Bit_1,
        DEVICE_CODE_DOUBLE = 40,
        DEVICE_CODE_REAL = 41,
        DEVICE_CODE_STRING = 42,
        DEVICE_CODE_WORD = Bit_16,
        DEVICE_WORD_CURRENT_VALUE = 44,
        DEVICE_WORD_DATA = 45,
        DEVICE_WORD_INTERFACE = 46,
        DEVICE_WORD_SETTING_VALUE = 47,
        DFloat = 48,
        /// <summary>
        /// DINT here is its own code, 49, unrelated to ByteDataType.DINT (5).
        /// </summary>
        DINT = 49,
        DW = 50,
        DWord = Bit_32,
        DataCode = 52,
        DataW = 53,
        DataWord = 54,
        Decimal = 55,
        DeviceBit = Bit_1,
        DeviceData = 57,
        DeviceR = 58,
        DeviceZR = 59,
        Double = 60,
        DoubleFloatBit = 61,
        DoubleWord = Bit_32,
        DoubleWordBit = 63,
        EXTEND2 = 64,
        Etc = 65,
        EtcBit = 66,
        EtcWord = 67,
        Event = 68,
        ExtendW = 69,
        External = 70,
        External_WORD = 71,
        ExtraConstant = 72,
        F = 73,
        File = 74,
        FileReg = 75,
        Flag = 76,
        Float = 77,
        Float32 = 78,
        FloatBit = 79,
        Hex = 80,
        HoldingRegister = 81,
        INT = 82,
        IO = 83,
        In = 84,
        Index = 85,
        Indirect = 86,
        Info = 87,
        Input = 88,
        InputRegister = 89,
        Int32 = Bit_32,
        Int_1bytes = 91,
        Int_2bytes = 92,
        Int_4bytes = 93,
        Int_8bytes = 94,
        Integer = 95,
        Internal = 96,
        Internal_WORD = 97,
        K = 98,
        L = 99,
        LONG = 100,
        LW = 101,
        LWord = Bit_64,
        Label = 103,
        Link_WORD = 104,
        Local = 105,
        LocalWord = 106,
        Log = 107,
        M = 108,
        MW = 109,
        Octal = 110,
        Out = 111,
        PLC_WORD_MEMORY = 112,
        R = 113,
        Read = 114,
        ReadWrite = 115,
        Real = 116,
        Recipe = 117,
        Register = 118,
        Report = 119,
        Reservoid = 120,
        Resister = 121,
        SDW = 122,
        SDWORD = 123,
        SHMI = 124,
        SInt = 125,
        STEP = 126,
        STW = 127,
        SW = 128,
        SWORD = 129,
        SYSTEM = 130,
        Script = 131,
        Special_WORD = 132,
        StaWord = 133,
        String = 134,
        Survey = 135,
        TIMER = 136,
        TW = 137,
        TWord = 138,
        U = 139,
        UDINT = 140,
        USInt = 141,
        VIRTUAL = 142,
        Variable = 143,
        W = 144,
        WORD_ALL = 145,
        WORD_ASCII_BIT = 146,
        WORD_HEX_BCD = 147,
        WORD_INT_FLOAT = 148,
        WORD_LWORD_MEM = 149,
        WORD_SWORD_MEM = 150,
        WORD_TWORD_MEM = 151,
        WORD_WORD_MEM = 152,
        WW = 153,
        W_COMM = 154,
        Word = Bit_16,
        Word16Area = Bit_16,
        Word32Area = Bit_32,
        Word64Area = Bit_64,
        WordAddress = 159,
        WordBit = 160,
        WordByte = 161,
        WordDevice_ExUW = 162,
        WordDevice_ExW = 163,
        WordDevice_UW = 164,
        WordDevice_W = 165,
        WordF = 166,
        WordIn = 167,
        WordOut = 168,
        WordRead = 169,
        WordReadMultiple = 170,
        WordReadSingle = 171,
        WordWrite = 172,
        WordWriteMultiple = 173,
        WordWriteSingle = 174,
        Write = 175,
        W영역 = 176,
        X영역 = 177,
        Y영역 = 178,
        Z = 179,
        _MON = 180,
        bit_내부 = 181,
        bit_제어 = 182,
        glDataReg = 183,
        glSpecialReg = 184,
        word_내부 = 185,
        word_제어 = 186,
        메터기_상태 = 187,
        메터기_점등 = 188,
        변수영역 = 189,
        설비_상태 = 190,
        설비_점등 = 191,
        입력_더블워드 = 192,
        입력_비트 = 193,
        입력_설정 = 194,
        입력_워드 = 195,
        흐름존 = 196,
        VS = 197,
        DS = 198,
        ES = 199,
        MS = 200
    }

    /// <summary>
    /// Distinct values are Others = 1, Continue = 2 and Exit = 5. Continue2, Continuous, True and
    /// UseContinue are 2, and Individual, No and UnuseContinue are 1.
    /// </summary>
    [ProtoContract(ImplicitFields = ImplicitFields.AllFields), Flags]
    public enum ContinueTypes
    {
        [ProtoEnum]
        Others = 1,
        [ProtoEnum]
        Continue = 2,
        [ProtoEnum]
        Continue2 = Continue,
        [ProtoEnum]
        Continuous = Continue,
        [ProtoEnum]
        Exit = 5,
        [ProtoEnum]
        Individual = Others,
        [ProtoEnum]
        No = Others,
        [ProtoEnum]
        True = Continue,
        [ProtoEnum]
        UnuseContinue = Others,
        [ProtoEnum]
        UseContinue = Continue
    }


    /// <summary>
    /// Serial = 1 through Can = 4, with no aliases.
    /// </summary>
    [ProtoContract(ImplicitFields = ImplicitFields.AllFields), Flags]
    public enum CommInterfaceType
    {
        [ProtoEnum]
        Serial = 1,
        [ProtoEnum]
        Ethernet,
        [ProtoEnum]
        Usb,
        [ProtoEnum]
        Can
    }


    /// <summary>
    /// These are ordinal codes from 1 to 4, unrelated to the AnimationSpeed values.
    /// </summary>
    [ProtoContract(ImplicitFields = ImplicitFields.AllFields), Flags]
    public enum ConditionBlinkSpeed
    {
        [ProtoEnum]
        None = 1,
        [ProtoEnum]
        Slow,
        [ProtoEnum]
        Normal,
        [ProtoEnum]
        Fast,
    }

    /// <summary>
    /// Each value equals the member's position (0 to 31). The distinct ones are 0 to 3, 7, 8, 10,
    /// 15 to 18, 21 to 26, 28 and 30, and every other name aliases DeviceAddress, StructAddress or
    /// DBAddress. Word, Bit, PLC and 비트 are all 0; None is 18, not 0; and Unknow (25) and Unknown
    /// (26) are different values.
    /// </summary>
    [ProtoContract(ImplicitFields = ImplicitFields.AllFields), Flags]
    public enum AddressTargetType
    {
        [ProtoEnum]
        DeviceAddress = 0,
        [ProtoEnum]
        StructAddress = 1,
        [ProtoEnum]
        DBAddress = 2,
        [ProtoEnum]
        ADDR_INDIRECT = 3,
        [ProtoEnum]
        Address = DeviceAddress,
        [ProtoEnum]
        BIT_DEVICE = DeviceAddress,
        [ProtoEnum]
        Bit = DeviceAddress,
        [ProtoEnum]
        COMM_WORD = 7,
        [ProtoEnum]
        DATA = 8,
        [ProtoEnum]
        DB = DBAddress,
        [ProtoEnum]
        DEFINITION = 10,
        [ProtoEnum]
        DEVC = DeviceAddress,
        [ProtoEnum]
        Device = DeviceAddress,
        [ProtoEnum]
        DeviceMemoryAddr = DeviceAddress,
        [ProtoEnum]
        DeviceXY = DeviceAddress,
        [ProtoEnum]
        Ineffective = 15,
        [ProtoEnum]
        MainThread = 16,
        [ProtoEnum]
        MemIndex = 17,
        [ProtoEnum]
        None = 18,
        [ProtoEnum]
        PLC = DeviceAddress,
        [ProtoEnum]
        STRUCT = StructAddress,
        [ProtoEnum]
        System = 21,
        [ProtoEnum]
        TAG = 22,
        [ProtoEnum]
        TagAddress = 23,
        [ProtoEnum]
        TagMemory = 24,
        [ProtoEnum]
        Unknow = 25,
        [ProtoEnum]
        Unknown = 26,
        [ProtoEnum]
        UseAddress = DeviceAddress,
        [ProtoEnum]
        UserVariable = 28,
        [ProtoEnum]
        Word = DeviceAddress,
        [ProtoEnum]
        X = 30,
        [ProtoEnum]
        비트 = DeviceAddress
    }

    /// <summary>
    /// Values 0 to 7 are each used once, with no aliases.
    /// </summary>
    [ProtoContract(ImplicitFields = ImplicitFields.AllFields), Flags]
    public enum AlignTypes
    {
        [ProtoEnum]
        RLB = 0,
        [ProtoEnum]
        LRB = 1,
        [ProtoEnum]
        LRT = 2,
        [ProtoEnum]
        RLT = 3,
        [ProtoEnum]
        TBL = 4,
        [ProtoEnum]
        BTL = 5,
        [ProtoEnum]
        TBR = 6,
        [ProtoEnum]
        BTR = 7,
    }

    /// <summary>
    /// LittleEndian is 0, so an unset field reads as LittleEndian.
    /// </summary>
    [ProtoContract(ImplicitFields = ImplicitFields.AllFields), Flags]
    public enum EndianType
    {
        [ProtoEnum]
        LittleEndian = 0,
        [ProtoEnum]
        BigEndian = 1,
    }

}
