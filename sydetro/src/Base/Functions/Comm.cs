/*
 * Static helpers that scan a list of ClientSockets wrappers in index order and stop at the first
 * hit. AnyConnected asks whether any wrapped client reports a live connection, and FindSockets
 * maps a bare SocketClient back to the wrapper that holds it.
 */
using System.Collections.Generic;
using System.Net.Sockets;
using System.Windows.Forms;

using sydetro.Type;
using sydetro.Base.Socket;

namespace sydetro.Base.Functions
{
    public class Comm : CBase
    {
        public Comm()
        {
        }

        public Comm(CRoot pClass) : base(pClass)
        {
        }

        /// <summary>
        /// Returns false for an empty list; otherwise it returns true as soon as one entry's
        /// m_Client.DATA.isConnected is set, and later entries are not read.
        /// </summary>
        public static bool AnyConnected(List<ClientSockets> Target)
        {
            bool retval = false;
            for (int m = 0; m < Target.Count; m++)
            {
                if (Target[m].m_Client.DATA.isConnected)
                {
                    retval = true;
                    break;
                }
            }
            return retval;
        }

        /// <summary>
        /// Socket Frame에서 ClientSocket의 DATA SocketClient 포인터와 동일한 DATA를 가지는 ClientSocket 포인터 변수를 Return함.
        /// ClientSocket안에 들어 있는 Frame설정을 가지고 오기위해(채팅서버등) 쓰임
        /// </summary>
        public static ClientSockets FindSockets(List<ClientSockets> Target, SocketClient data)
        {
            ClientSockets retval = null;
            for (int m = 0; m < Target.Count; m++)
            {
                if (ReferenceEquals(Target[m].m_Client, data))
                {
                    retval = Target[m];
                    break;
                }
            }
            return retval;
        }
    }
}
