using ProtoBuf;
using System;

namespace LibrarySolution
{
    /// <summary>
    /// Stored projects hold these numeric values, so keep each value fixed when renaming or adding
    /// members. No member is 0, so default(NumberDataType) has no name. ReadDeviceNumberType
    /// repeats 1 to 3 for the same three names.
    /// </summary>
    [Flags]
    [ProtoContract(ImplicitFields = ImplicitFields.AllFields)]
    public enum NumberDataType
    {
        [ProtoEnum]
        Decimal = 1,
        [ProtoEnum]
        UnDecimal = 2,
        [ProtoEnum]
        BCD = 3,
        [ProtoEnum]
        Real_number = 4,
    }


    /// <summary>
    /// Same names as NumberTypes but different numbers, for example BCD is 2 here and 5 there.
    /// Convert between the two by name, not by casting the integer.
    /// </summary>
    [Flags]
    [ProtoContract(ImplicitFields = ImplicitFields.AllFields)]
    public enum NumberDisplayType
    {
        [ProtoEnum]
        UnSignedDec = 0,
        [ProtoEnum]
        SignedDec = 1,
        [ProtoEnum]
        BCD = 2,
        [ProtoEnum]
        Binary = 3,
        [ProtoEnum]        
        Octal = 4,
        [ProtoEnum]
        Hex = 5,
        [ProtoEnum]
        Real_number = 6
    }

    /// <summary>
    /// Numbering differs from NumberDisplayType, so a cast between them silently changes the
    /// meaning of a value.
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
    /// Device is 0, so a freshly created or unset field reads as Device.
    /// </summary>
    [Flags]
    [ProtoContract(ImplicitFields = ImplicitFields.AllFields)]
    public enum NumberValueType
    {
        [ProtoEnum]
        Device = 0,
        [ProtoEnum]
        DefalutDevice = 1,
        [ProtoEnum]
        Fixed = 2
    }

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
    /// switches, 40s input and display, and so on up to 140. The gaps are unassigned. Add new kinds
    /// inside the matching block and never reuse a number. 0 is not a member, so
    /// default(ObjectList) has no name.
    /// </summary>
    [Flags]
    [ProtoContract(ImplicitFields = ImplicitFields.AllFields)]
    public enum ObjectList
    {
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
        [ProtoEnum]
        GraphicPointMove = 140

    }



    /// <summary>
    /// Values 3 and 4 are unassigned. The two Ethernet modes start at 5.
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
        [ProtoEnum]
        EthernetMirrorSlave = 5,
        [ProtoEnum]
        EthernetMirrorMaster = 6
    }


    /// <summary>
    /// Values run 0 to 5 in order from less than to greater than or equal. Less_than is 0, so it is
    /// also the default of an unset field.
    /// </summary>
    [Flags]
    [ProtoContract(ImplicitFields = ImplicitFields.AllFields)]
    public enum OperationTerms
    {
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
    }


    /// <summary>
    /// No member is 0, so an unset field holds a value with no name.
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
        UserAdmin = 3        
    }

    [Flags]
    [ProtoContract(ImplicitFields = ImplicitFields.AllFields)]
    public enum OptionListDisplayTypes
    {
        [ProtoEnum]
        Listbox = 1,
        [ProtoEnum]
        DropDownBox = 2
    }

    /// <summary>
    /// Starts at 1, so default(OptionListOrderBy) is neither Asc nor Desc.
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
    /// Numbered 1 to 28 with no gaps. NOP is 1, so 0 is not an instruction. Append new members
    /// after END rather than inserting them, because the stored numbers must not move.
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
    [ProtoContract(ImplicitFields = ImplicitFields.AllFields)]
    public enum PLCApplyComm
    {
    }


    /// <summary>
    /// Names the two instruction groups. PLCBasicComm lists the members of the basic group.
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
    /// NONE is 0, so an unset parity reads as no parity.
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
        QuarterThree = 4
    }

    /// <summary>
    /// Values start at 2, so 0 and 1 have no name.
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
        [ProtoEnum]
        BottomLeft = 9,
    }


    /// <summary>
    /// XY is 3, which equals X | Y. The [Flags] attribute makes ToString print it as XY.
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
    }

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
    /// None is 0 and the rest count up from 1 to 8. Values such as 3 equal the bitwise OR of 1 and
    /// 2 but name a separate style.
    /// </summary>
    [Flags]
    [ProtoContract(ImplicitFields = ImplicitFields.AllFields)]
    public enum PointStyleFlag
    {
        [ProtoEnum]
        None = 0,
        [ProtoEnum]
        OpenArrow = 1,
        [ProtoEnum]
        FillArrow = 2,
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

    }


    
    /// <summary>
    /// The second byte groups file kinds: 0x01xx project info, 0x02xx screens, 0x03xx images and
    /// media, 0x04xx settings and resources, 0x05xx backups. The low byte numbers kinds within a
    /// group, for example 0x0000040A is 1034, the tenth settings kind. Add new kinds at the end of
    /// their group.
    /// </summary>
    [Flags]
    [ProtoContract(ImplicitFields = ImplicitFields.AllFields)]
    public enum ProjectFileType
    {
        [ProtoEnum]
        None = 0,
        [ProtoEnum]
        Project_Info_File = 0x00000101,
        [ProtoEnum]
        Base_Screen_File = 0x00000201,
        [ProtoEnum]
        Window_Screen_File = 0x00000202,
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
        Backup_Recipe_File = 0x00000503
    }



    /// <summary>
    /// Thirteen ranks, A = 1 through M = 13, with no gaps.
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
    /// Not marked for serialization, unlike the other enums here. Values 1 to 3 match
    /// NumberDataType, and Normal = 0 has no counterpart there.
    /// </summary>
    public enum ReadDeviceNumberType
    {
        Normal = 0,
        Decimal = 1,
        UnDecimal = 2,
        BCD = 3
    }


    /// <summary>
    /// Size16 = 1 and Size32 = 2 are codes, not bit widths. Converting them to a size needs a
    /// mapping.
    /// </summary>
    [Flags]
    [ProtoContract(ImplicitFields = ImplicitFields.AllFields)]
    public enum RealTrend_AddressSize
    {
        [ProtoEnum]
        Size16 = 0x01,
        [ProtoEnum]
        Size32 = 0x02,
    }

    /// <summary>
    /// Open is 0, so an unset field reads as Open.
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
    /// Members are codes 1 to 3, not rates. KB256 is 1, not 256.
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
    /// Frame15 is 1 and Frame30 is 2, so the number is not the frame count.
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
    /// Same names and numbers as RecordScreenSizes plus VGA = 3. A value from RecordScreenSizes
    /// casts to the same size here, but VGA has no match going the other way.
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
    /// Numbering differs from SaveDeviceType, where FTP is 6 and CFCard is 4. Map these by name,
    /// not by value.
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
    /// Holds the first two members of RecordMovieScreenSizes with the same numbers.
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
    /// Numbered 1 to 11 with no gaps. No member is 0.
    /// </summary>
    [Flags]
    [ProtoContract(ImplicitFields = ImplicitFields.AllFields)]
    public enum RefCommSetting
    {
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
    }



    /// <summary>
    /// Numbered 1 to 11 with no gaps. Stored values depend on this numbering.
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
    /// Numbered 1 to 16 with no gaps. Append new entries after SystemLangs so existing numbers stay
    /// fixed.
    /// </summary>
    [Flags]
    [ProtoContract(ImplicitFields = ImplicitFields.AllFields)]
    public enum RefProjectList
    {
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
        [ProtoEnum]
        BaseScreenSetting = 12,
        [ProtoEnum]
        WindowsScreenSetting = 13,
        [ProtoEnum]
        KeyScreenSetting = 14,
        [ProtoEnum]
        OverlabScreenSetting = 15,
        [ProtoEnum]
        SystemLangs = 16
    }
     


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
    }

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
    /// None is 1, not 0, so default(SaveDeviceType) is unnamed and is not the same as None.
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
    }

    /// <summary>
    /// Starts at 1. A zero value is unnamed.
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
    }



    [Flags]
    [ProtoContract(ImplicitFields = ImplicitFields.AllFields)]
    public enum ScreenDirect
    {
        [ProtoEnum]
        Horizontal = 1,
        [ProtoEnum]
        Vertical = 2,

    }


    /// <summary>
    /// Device is 0, so an unset function reads as Device.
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
    }


    [Flags]
    [ProtoContract(ImplicitFields = ImplicitFields.AllFields)]
    public enum ScreenOutputLocations
    {
        [ProtoEnum]
        File = 1,
        [ProtoEnum]
        Print = 2
    }

    /// <summary>
    /// Unknown is 0, so an unset screen reads as Unknown.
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
    }


    /// <summary>
    /// AND is 0, so an unset logic type reads as AND. With [Flags], AND | OR equals OR.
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
    /// None is 0. The kinds 1 to 4 are single choices: WordChanged = 3 is also Bit | WordValue in
    /// bit terms, but it names its own condition.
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
    }



}
