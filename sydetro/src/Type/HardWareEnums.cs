/*
 * Enums set how hardware communication runs: access rights, command kind, database automation,
 * scheduler send and wait styles, step-response handling and data mode. Several enums hold aliases
 * that share a number, so a switch can name only one member for each value, and Enum.ToString may
 * return any of the shared names.
 */
using System;
using System.Security.Cryptography;


namespace sydetro.Type {
    public enum HwCommRW
    {
        HwReadWrite = 0,
        HwReadOnly = 1,
        SwReadWrite = 2,
        SwReadOnly = 3,
        SwManageOnly = 4,
        Never = 5,
        /// <summary>
        /// ReadOnly is an alias of SwReadOnly (3), not of HwReadOnly (1).
        /// </summary>
        ReadOnly = SwReadOnly
    }

    public enum HwCommType
    {
        None = 0,
        Command = 1,
        LoadComm = 2,
        SaveComm = 3,
        ReceiveComm = 4,
        Schduler = 5,
        C1 = 6,
        DivideMulti = 7,
        /// <summary>
        /// SW_COMMAND_ACKNAK equals ReceiveComm (4). StepResponse, COM_CMD, Client, command and
        /// e_Request all equal Command (1), and 8 has no member.
        /// </summary>
        SW_COMMAND_ACKNAK = ReceiveComm,
        SendOnly = 9,
        SingleResponse = 10,
        StepResponse = Command,
        COM_CMD = Command,
        Client = Command,
        command = Command,
        e_Request = Command
    }
    public enum HwDBAutomation
    {
        None = 0,
        SingleDB = 1,
        KeyPropertyDB = 2,
        OnlyHistory = 3,
        UseKeyField = KeyPropertyDB,
        UseOccurTable = 5,
        /// <summary>
        /// Every member from here to XMLType equals None (0), so storing or comparing any of them
        /// gives None.
        /// </summary>
        Able = None,
        Always = None,
        Auto = None,
        AutoI_AutoU = None,
        AutoLog = None,
        CONFIRM = None,
        Common = None,
        CreateUpdate = None,
        DB_AUTO_NONE = None,
        DB저장 = None,
        DataType5 = None,
        Duplex = None,
        FieldAll = None,
        Global = None,
        H_DBAutomation = None,
        Insert = None,
        InsertUpdateDeleteOnly = None,
        Manual = None,
        ManualCreate = None,
        NONE = None,
        NOT_USE = None,
        NoAutomation = None,
        NoDatabase = None,
        NoTable = None,
        NotDecide = None,
        NotUse = None,
        NotUsed = None,
        Old = None,
        OnlyLog = None,
        Private = None,
        SELECT = None,
        Select = None,
        Support_Use = None,
        Table = None,
        TableAndHistoryTable = None,
        TableName_is_Variable = None,
        TrueRecordWatching = None,
        Uninsert = None,
        Use = None,
        UseNotForeignKeys = None,
        UseNotKeyTable = None,
        UseRealSystemDataDBAutomation = None,
        ViewObject = None,
        XMLType = None
    }

    public enum HwSchdulerSendType
    {
        Send = 0,
        SendWait = 1,
    }

    /// <summary>
    /// WaitSingle is 0 and so it is the default wait type.
    /// </summary>
    public enum HwSchdulerWaitType
    {
        WaitSingle = 0,
        WaitDoEvents = 1,
        EventType = 2,
    }

    public enum HwStepResponseType
    {
        FullStep = 1,
        SimpleStep = 2,
        /// <summary>
        /// ReceiveFirst is an alias of FullStep (1), and 3 has no member.
        /// </summary>
        ReceiveFirst = FullStep,
        ReceiveFirst_SendFail = 4
    }

    public enum HwCommDataMode
    {
        SWHWSaveRestore = 0,
        SWHWCommOnly = 1,
        General = 2
    }

}
