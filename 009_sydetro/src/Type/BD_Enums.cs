using System;

namespace sydetro.Type
{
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
        SettingPreview
    }

    public enum AngleStart
    {
        Left,
        Top,
        Right,
        Bottom
    }

    public enum AngleCourse
    {
        Clockwise,
        CounterClockwise
    }

    public enum BD_AxisScaleTypes
    {
        Auto,
        Manual
    }

    public enum BD_CursorMoveTypes
    {
        Auto,
        Manual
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
        PointorRange
    }

    public enum BD_DataGetInfoTypes
    {
        OneNumberData,
        OneNumberArrayData,
        MultiNumberData
    }

    public enum BD_CharDataType
    {
        StaticData,
        ResourseID
    }

    public enum BD_Chart3DTypes
    {
        Cascade,
        Waterfall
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
        Verti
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
        CountClockwise
    }

    public enum BD_ChartsDataTypes
    {
        Direct,
        FFT
    }

    public enum BDSearchTypes
    {
        RealTime,
        Recent,
        History,
        QuerryData,
        NewestData,
        CollectionTime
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
