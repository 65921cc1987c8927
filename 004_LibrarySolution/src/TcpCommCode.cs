namespace LibrarySolution
{
    /// <summary>
    /// Not marked for protobuf; the value travels as a raw code.
    /// </summary>
    public enum TcpCommCode
    {
        ServerApplicationRestart = 0x01,
    }

}
