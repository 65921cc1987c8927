namespace sydetro.Base.Socket
{
    /// <summary>
    /// PACKET 의 데이터 형식 (패킷에 1 byte 로 실림)
    /// </summary>
    public enum PacketDataType : byte
    {
        /// <summary>
        /// This value travels as one byte in each packet, so both ends must use the same numbering;
        /// renumbering breaks peers built with the old values.
        /// </summary>
        BYTES_DATA = 0,
        STRING_DATA = 1,
        STRING_ARRAY_DATA = 2,
        DATATABLE = 3,
        FILE_DATA = 4,
        HW_COMM_DATA = 5
    }

    /// <summary>
    /// 패킷 암복호화 요청 (SecurityWorkArgs)
    /// </summary>
    public enum PacketSecurityOrder
    {
        EncodeByte,
        DecodeByte
    }

    /// <summary>
    /// BigData/모듈 통신 코드 (SocketCommCode 의 BD 영역)
    /// </summary>
    public enum BCode : ushort
    {
        MD_CLICKONCE_START = 31001,
        MD_MESSAGE_BOX = 31002,
        MD_MAIL_SEND = 31003,
        MD_MAIL_SEND_RES = 31004,
        MD_SMS_SEND = 31005,
        MD_SMS_SEND_RES = 31006,
        MD_LINK_SENSOR_PARAM = 31007,
        MD_LINK_SENSOR_PARAM_RES = 31008,
        MD_LINK_SENSOR_PARAM_Complete = 31009,
        MD_ITEM_CHANGE_COMPLETE = 31010,
        BD_REQ_KEY_CACHE = 31011,
        BD_REQ_KEY_CACHE_RES = 31012,
        BD_REQ_FULLKEYDATA_SYNC = 31013,
        FULLKEYDATA_RESPONSE = 31014,
        BIG_FULLKEYDATA_RESPONSE = 31015,
        BIG_FULLKEYDATA_RESPONSE_WAIT = 31016,
        BIG_FULLKEYDATA_RESPONSE_SEQ = 31017,
        BIG_FULLKEYDATA_RESPONSE_SEQ_WAIT = 31018,
        RETURN_CODE = 31019,
        RETURN_CODE_KEY = 31020,
        /// <summary>
        /// Takes its value from SocketCommCode, so editing that constant changes this code too; it
        /// must stay clear of the literal values here or two names would share one code.
        /// </summary>
        BD_DATA_ACK_KEY = SocketCommCode.BD_DATA_ACK_KEY,
        /// <summary>
        /// 키 데이터 전송 코드의 시작 (BDKEYDATASTART + 키번호)
        /// </summary>
        BDKEYDATASTART = 32000
    }

    public enum FileStatusCode
    {
        FileStart,
        FileProgress,
        FileEnd,
        FileError,
        Error,
        LoadConfig,
        Success,
        Trans
    }

    /// <summary>
    /// ServerThread's text fallback casts the received integer straight to this enum, so
    /// ClientToServer must stay 0 and ServerToClient 1.
    /// </summary>
    public enum FileSendDirection
    {
        ClientToServer,
        ServerToClient
    }

    public enum FileRequestEvent
    {
        REQUEST,
        ACCEPT
    }

    public enum FileOrderEvent
    {
        REQUESTED,
        START_PROCESS,
        PROGRESS_CACHE,
        CANCEL,
        COMPLETE_PROCESS,
        ERROR_PROCESS
    }

    public enum ClientChangeFlag
    {
        ADD_NEW_CLIENT,
        MODIFY_CLIENT,
        REMOVE_CLIENT
    }

    public enum ClientRemoveTypeFlag
    {
        Normal,
        KeepAliveFail,
        Etc
    }

    public enum NeedTransDataType
    {
        DefinedByteSize,
        TranslateByteObject
    }

    public enum DisConnectedCode
    {
        NORMAL_DISCONNECTED,
        FROM_SERVER_DISCONNECTED,
        FROM_ERROR_DISCONNECTED,
        KEEP_ALIVE_DISCONNECTED,
        PROGRAM_SILENCE_DISCONNECTED,
        SERVER_PUSH_DISCONNECT,
        NotUseProgram,
        RemoteMessage
    }

    public enum ConnectErrorCode
    {
        CONNECT_FAIL,
        ALREADY_CONNECTED,
        AUTH_COMM_FAIL,
        AUTH_ID_INUSE,
        REFUSE_BY_MACHINE
    }

    public enum CommErrorType
    {
        ConnectionError
    }

    /// <summary>
    /// AUTH_NONE_FAIL is 0, so an unset value reads as failure.
    /// </summary>
    public enum AuthResultCode
    {
        AUTH_NONE_FAIL,
        AUTH_SUCCESS
    }

    public enum FileSocketReturn
    {
    }

    public enum NeedProgramExitCode
    {
    }

    public enum ServerStartErrorCode
    {
    }
}
