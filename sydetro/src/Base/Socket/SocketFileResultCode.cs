/*
 * Result codes for socket file work, numbered 0 to 14 with no gaps. None is 0, so an unset or
 * default value reads as None, not Success.
 */
namespace sydetro.Base.Socket
{
    public enum SocketFileResultCode
    {
        None = 0,
        Success = 1,
        FileRequestNotSend = 2,
        FileRequestNotReceived = 3,
        FileRequestRejected = 4,
        SendException = 5,
        CantConnectServer = 6,
        FileNotExist = 7,
        FileOpenError = 8,
        FileSizeNotMatch = 9,
        ErrorByTargetInfo = 10,
        FileAlreadyExist = 11,
        FileReceiveException = 12,
        NoClientError = 13,
        InfoSendedError = 14
    }
}
