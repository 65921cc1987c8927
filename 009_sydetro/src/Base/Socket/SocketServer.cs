namespace sydetro.Base.Socket
{
    public partial class SocketServer : CommHandler
    {
    }
}
