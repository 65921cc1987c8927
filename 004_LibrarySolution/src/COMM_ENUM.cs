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
    }

    //Ethernet 종류
    [ProtoContract(ImplicitFields = ImplicitFields.AllFields), Flags]
    public enum EthernetTypes
    {
        [ProtoEnum]
        TCPIP = 1,
        [ProtoEnum]
        UDP = 2,
    }


    //시리얼 데이터 비트
    [ProtoContract(ImplicitFields = ImplicitFields.AllFields), Flags]
    public enum DataBit
    {
        [ProtoEnum]
        DataBit7 = 1,
        [ProtoEnum]
        DataBit8 = 2,
    }

    //통신 모드
    [ProtoContract(ImplicitFields = ImplicitFields.AllFields), Flags]
    public enum CommModes
    {
        [ProtoEnum]
        Master = 1,
        [ProtoEnum]
        Slave = 2,
    }
    
    //Bit Off Type
    [ProtoContract(ImplicitFields = ImplicitFields.AllFields), Flags]
    public enum BitFunctionType {
        /// <summary>
        /// BitOn is 0. Under Flags a zero member matches every value in HasFlag tests, so compare
        /// with equality.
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
        [ProtoEnum]
        Popup = 1, //팝업
        [ProtoEnum]
        Overlab =2,//덮어쓰기
    }


    //글씨 종류
    [ProtoContract(ImplicitFields = ImplicitFields.AllFields), Flags]
    public enum CharDataType
    {
        [ProtoEnum]
        StaticData = 0,
        [ProtoEnum]
        ResourseID = 1,
        [ProtoEnum]
        AddressData = 2,
        /// <summary>
        /// The values jump from 2 to 10 and 20, so these are codes, not positions; a new member
        /// needs an unused number.
        /// </summary>
        [ProtoEnum]
        Number = 10,
        [ProtoEnum]
        ASCII = 20,
    }

    //주소 종류 
    [ProtoContract(ImplicitFields = ImplicitFields.AllFields), Flags]
    public enum AddressInputFlag
    {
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
    }

    //값 설정 모드 
    public enum ChannelModes
    {
        /// <summary>
        /// Without ProtoContract this enum is kept as a plain integer.
        /// </summary>
        Internal = 0, PlcDevice = 1, TargetDevice = 2
    };


    public enum EventMode
    {
        /// <summary>
        /// Without ProtoContract these members number from 0 in declaration order, so reordering
        /// changes their values.
        /// </summary>
        Add,
        Modify,
        Move,
        Delete,
        SizeChange,
        AngleChange,
        Align,
        Group
    }

    public enum CopyPointType
    {
        CopyPoint,
        LocalPoint,
        CustomPoint,
    }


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

    [ProtoContract(ImplicitFields = ImplicitFields.AllFields), Flags]
    public enum BaseShapes
    {
        /// <summary>
        /// None is 1, not 0, so a default, zeroed field holds no named member. LP_001 starts at 2
        /// and the names after it count up by one.
        /// </summary>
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
        /// <summary>
        /// The even SW names come after SW_019, so their numbers do not follow their suffixes. For
        /// example, SW_002 is one above SW_019.
        /// </summary>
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
        /// <summary>
        /// New shapes must be added after F_006. Inserting one earlier renumbers every later member
        /// and changes the stored values.
        /// </summary>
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
        F_006
    }





    [ProtoContract(ImplicitFields = ImplicitFields.AllFields), Flags]
    public enum BitCondition
    {
        [ProtoEnum]
        On = 1,
        [ProtoEnum]
        Off = 2,
    }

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
    }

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
        [ProtoEnum]
        ControlByAddress = 0,
        [ProtoEnum]
        ControlByTime = 1,
    }

    [ProtoContract(ImplicitFields = ImplicitFields.AllFields), Flags]
    public enum AnimationConditionWordType
    {
        [ProtoEnum]
        Direct = 1,
        [ProtoEnum]
        InDirect = 2,
    }
    [ProtoContract(ImplicitFields = ImplicitFields.AllFields), Flags]
    public enum AnimationConditionAddressType
    {
        [ProtoEnum]
        Bit = 1,
        [ProtoEnum]
        Word = 2,
    }

    [ProtoContract(ImplicitFields = ImplicitFields.AllFields), Flags]
    public enum AnimationSpeed
    {
        /// <summary>
        /// These values look like milliseconds, not positions: 100, 500 and 1000. A new speed needs
        /// an explicit value.
        /// </summary>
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
        /// Implicit numbering from 0, so the order of these members is their stored value.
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
    }

    /// <summary>
    /// Byte Swap
    /// </summary>
    [ProtoContract(ImplicitFields = ImplicitFields.AllFields), Flags]
    public enum ByteSwapType
    {
        /// <summary>
        /// The letters show the byte order of a four-byte value. ABCD, the first, is 0.
        /// </summary>
        [ProtoEnum]
        ABCD,
        [ProtoEnum]
        CDAB,
        [ProtoEnum]
        BADC,
        [ProtoEnum]
        DCBA
    }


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
        RightLeft = 4
    }

    [ProtoContract(ImplicitFields = ImplicitFields.AllFields), Flags]
    public enum DistributeGraphType
    {
        [ProtoEnum]
        XY = 1,
        [ProtoEnum]
        OnlyY = 2
    }

    [ProtoContract(ImplicitFields = ImplicitFields.AllFields), Flags]
    public enum DistributeGraphLineType
    {
        [ProtoEnum]
        Line = 1,
        [ProtoEnum]
        DotLine = 2
    }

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
        FillTriangle = 6
    }


    [ProtoContract(ImplicitFields = ImplicitFields.AllFields), Flags]
    public enum BarCodeInterface
    {
        [ProtoEnum]
        SerialPort = 0,
        [ProtoEnum]
        UsbPort = 1,
    }

    [ProtoContract(ImplicitFields = ImplicitFields.AllFields), Flags]
    public enum Baud
    {
        /// <summary>
        /// Baud codes run 1 to 11 in rate order. The rate is in the name, not the value; for
        /// example, B9600 is 7.
        /// </summary>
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

    [ProtoContract(ImplicitFields = ImplicitFields.AllFields), Flags]
    public enum FileListOrderby
    {
        /// <summary>
        /// The trailing space before the comma is harmless; the value is still 1.
        /// </summary>
        [ProtoEnum]
        Ascending = 1  ,
        [ProtoEnum]
        Descending = 2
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

    [ProtoContract(ImplicitFields = ImplicitFields.AllFields), Flags]
    public enum EdgeTrigger
    {
        [ProtoEnum]
        Up = 0,       
        [ProtoEnum]
        Down = 1,
        [ProtoEnum]
        Change = 2,
    }

    [ProtoContract(ImplicitFields = ImplicitFields.AllFields), Flags]
    public enum AddressSize
    {
        /// <summary>
        /// These values start at 0, while AddressInputFlag uses the same names at values one higher
        /// (Bit1 there is 1). Convert by name, not by casting.
        /// </summary>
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
    }

    [ProtoContract(ImplicitFields = ImplicitFields.AllFields), Flags]
    public enum AuthUser
    {
        /// <summary>
        /// Intermediate and Advanced follow as 2 and 3, so the levels increase with the value.
        /// </summary>
        [ProtoEnum]
        Beginners = 1,
        [ProtoEnum]
        Intermediate,
        [ProtoEnum]
        Advanced,
    }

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
        CurrentDown
    }

    [ProtoContract(ImplicitFields = ImplicitFields.AllFields), Flags]
    public enum DeviceConnectType
    {
        [ProtoEnum]
        CPU_Direct = 0,
        [ProtoEnum]
        Module_Extension,

    }

    [ProtoContract(ImplicitFields = ImplicitFields.AllFields), Flags]
    public enum DeviceSignType
    {
        [ProtoEnum]
        Sign = 1,
        [ProtoEnum]
        UnSign,
        [ProtoEnum]
        BCD
    }
    
    [ProtoContract(ImplicitFields = ImplicitFields.AllFields), Flags]
    public enum CommOptionTypes
    {
        [ProtoEnum]
        RS232C = 1,
        [ProtoEnum]
        Ethernet,
        [ProtoEnum]
        Usb,
    }

    [ProtoContract(ImplicitFields = ImplicitFields.AllFields), Flags]
    public enum EthernetMirrorTypes
    {
        [ProtoEnum]
        NoUse = 0,
        [ProtoEnum]
        Master = 1,
        [ProtoEnum]
        Slave = 2,
    }

    [ProtoContract(ImplicitFields = ImplicitFields.AllFields), Flags]
    public enum DisplayDateType
    {
        /// <summary>
        /// Starts at 1, so a zero value is not a valid format.
        /// </summary>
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

    [ProtoContract(ImplicitFields = ImplicitFields.AllFields), Flags]
    public enum AlarmDataType
    {
        [ProtoEnum]
        Bit = 1,
        [ProtoEnum]
        Word,
    }

    [ProtoContract(ImplicitFields = ImplicitFields.AllFields), Flags]
    public enum AlarmDeviceType
    {
        /// <summary>
        /// BIT16 is 1, so BIT32 is 2 and BIT64 is 3; these values are not bit counts.
        /// </summary>
        [ProtoEnum]
        BIT16 = 1,
        [ProtoEnum]
        BIT32,
        [ProtoEnum]
        BIT64,
    }

    [ProtoContract(ImplicitFields = ImplicitFields.AllFields), Flags]
    public enum AlarmEmail
    {
        /// <summary>
        /// None is 0, and Raise through All follow as 1 to 3. All is 3, which equals Raise combined
        /// with Backup under Flags.
        /// </summary>
        [ProtoEnum]
        None = 0,
        [ProtoEnum]
        Raise,
        [ProtoEnum]
        Backup,
        [ProtoEnum]
        All
    }

    [ProtoContract(ImplicitFields = ImplicitFields.AllFields), Flags]
    public enum AlramSoundType
    {
        [ProtoEnum]
        None = 1,
        [ProtoEnum]
        Beep = 2,
        [ProtoEnum]
        Custom = 3
    }

    [ProtoContract(ImplicitFields = ImplicitFields.AllFields), Flags]
    public enum AlramSoundIndexTypes
    {
        [ProtoEnum]
        Direct = 1,
        [ProtoEnum]
        Device = 2
    }

    [ProtoContract(ImplicitFields = ImplicitFields.AllFields), Flags]
    public enum AssistanceDateType
    {
        /// <summary>
        /// Numbered 1 to 6 in declaration order; it is a separate list from DisplayDateType even
        /// where names match.
        /// </summary>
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

    public enum CustomAuthMods
    {
        User = 0,
        Miledor = 1,
    }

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
        ChangeKeyWindow = 4
    }

    public enum ErrorType
    {
        Warning = 1,
        Error,
    }

    public enum DeviceCodeArea {
        /// <summary>
        /// No ProtoContract here. The values 1 to 5 follow the sizes from one bit up to 64 bits.
        /// </summary>
        None = 0,
        Bit_1 = 1,
        Bit_8 = 2,
        Bit_16 = 3,
        Bit_32 = 4,
        Bit_64 = 5
    }

    [ProtoContract(ImplicitFields = ImplicitFields.AllFields), Flags]
    public enum ContinueTypes
    {
        [ProtoEnum]
        Others = 1,
        [ProtoEnum]
        Continue = 2
    }


    [ProtoContract(ImplicitFields = ImplicitFields.AllFields), Flags]
    public enum CommInterfaceType
    {
        /// <summary>
        /// This list starts at 1 with no gap, while CommInterface starts at 0 and skips 2, so the
        /// same link has different numbers in each.
        /// </summary>
        [ProtoEnum]
        Serial = 1,
        [ProtoEnum]
        Ethernet,
        [ProtoEnum]
        Usb,
        [ProtoEnum]
        Can
    }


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

    [ProtoContract(ImplicitFields = ImplicitFields.AllFields), Flags]
    public enum AddressTargetType
    {
        [ProtoEnum]
        DeviceAddress = 0,
        [ProtoEnum]
        StructAddress = 1,
        [ProtoEnum]
        DBAddress = 2,
    }

    [ProtoContract(ImplicitFields = ImplicitFields.AllFields), Flags]
    public enum AlignTypes
    {
        /// <summary>
        /// Eight fixed codes from 0 to 7; the letters give the start and end sides, then the side
        /// used for alignment.
        /// </summary>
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

    [ProtoContract(ImplicitFields = ImplicitFields.AllFields), Flags]
    public enum EndianType
    {
        /// <summary>
        /// LittleEndian is 0, so a zeroed field reads as little-endian.
        /// </summary>
        [ProtoEnum]
        LittleEndian = 0,
        [ProtoEnum]
        BigEndian = 1,
    }

}
