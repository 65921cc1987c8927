/*
 * Outcome of starting a server: isSuccess stays false until set, alongside an error code and
 * messages.
 */
namespace sydetro.Base.Socket
{
    public class ServerStartResult
    {
        public bool isSuccess = false;
        public ServerStartErrorCode ErrorCode;
        public string ErrorMessage;
        public string ExceptionMessage;

        public ServerStartResult()
        {
        }
    }
}
