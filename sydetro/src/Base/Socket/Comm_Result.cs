using System;

namespace sydetro.Base.Socket
{
    /// <summary>
    /// Result is typed object, so callers must cast it to the type they expect.
    /// </summary>
    [Serializable()]
    public class BDSystemTransResult
    {
        public object Result;
        public Base.Extension.ByteControl bb = null;
        public sydetro.Type.BD_COMMDATA data = null;


    }

    /// <summary>
    /// 클라이언트 소켓핸들링 중 프로덕트의 ID와 소켓 인식의 ClientID를 하나의 현황 목록으로 저장(제거전)
    /// </summary>
    public class SocketIDPRoduct
    {
        /// <summary>
        /// Both IDs start empty, so a lookup never meets null from the default constructor.
        /// </summary>
        public string ClientID = "";
        public string ProductID = "";

        public SocketIDPRoduct()
        {
        }

        /// <summary>
        /// Argument order is product first, then client, the reverse of the field order above.
        /// </summary>
        public SocketIDPRoduct(string _ProductID, string _ClientID)
        {
            ProductID = _ProductID;
            ClientID = _ClientID;
        }
    }
}
