namespace sydetro.Base.Socket
{
    public partial class SocketClient : CommHandler
    {
    }
}
