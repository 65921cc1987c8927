/*
 * Registration outcome with success flag, message and error text.
 */
namespace sydetro.Type
{
    public struct RegistActiveXResult
    {
        public bool Success;
        public string Message;
        public string ErrorMessage;
    }
}
