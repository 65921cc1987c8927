/*
 * Serializable link modes 0–2; the default value 0 is NoLink.
 */
using System;
namespace sydetro.Base.Socket
{
    [Serializable]
    public enum SocketServerLink
    {
        NoLink = 0,
        Link_Direct = 1,
        Link_Receive = 2
    }
}
