/*
 * Event payloads for raw server traffic and client-list changes: received bytes with a count, sent
 * bytes, and a change flag, each tied to a ClientInfo. The constructors copy their arguments into
 * public fields, and nothing else runs.
 */
using System;

namespace sydetro.Base.Socket
{
    public class ServerOnReceiveEventArgs: EventArgs
    {
        public byte[] ReceiveByte = null;
        /// <summary>
        /// Nothing ties ReceiveCnt to ReceiveByte.Length; the constructor stores both as given.
        /// </summary>
        public int ReceiveCnt = 0;

        public ClientInfo Client = null;
        public ServerOnReceiveEventArgs(ClientInfo m_Client, byte[] m_ReceiveByte, int m_ReceiveCnt)
        {
            Client = m_Client;
            ReceiveCnt = m_ReceiveCnt;
            ReceiveByte = m_ReceiveByte;
        }
    }

    public class ServerOnSendEventArgs : EventArgs
    {
        public byte[] SendByte = null;
        public ClientInfo Client = null;
        public ServerOnSendEventArgs(ClientInfo m_Client, byte[] m_SendByte)
        {
            Client = m_Client;
            SendByte = m_SendByte;
        }
    }

    /// <summary>
    /// 클라이언트 변경시 이벤트
    /// </summary>
    public class ClientInfoChangeEventArgs : EventArgs
    {
        public ClientChangeFlag Flag = ClientChangeFlag.ADD_NEW_CLIENT;
        public ClientInfo ClientInfo = null;
        public ClientInfoChangeEventArgs(ClientChangeFlag m_Flag, ClientInfo m_ClientInfo)
        {
            Flag = m_Flag;
            ClientInfo = m_ClientInfo;
        }
    }
}
