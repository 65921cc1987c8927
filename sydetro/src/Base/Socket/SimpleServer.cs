/*
 * Runs a TCP server that accepts IPv4 clients on a given port, tracks each one as a ClientInfo in
 * a shared list, and raises events when a client is added or removed, when data arrives and when
 * data is sent. StartServer binds, listens and posts the first asynchronous accept. Each accept
 * callback registers the client, starts its receive loop and then posts the next accept. Receive
 * callbacks re-post themselves after each chunk until the peer closes or a socket error occurs,
 * and then RemoveClient closes the socket and drops the entry. StopServer removes every client,
 * then closes the listening socket, which ends the accept chain.
 */
using System;
using System.Collections.Generic;
using System.Net.Sockets;
using System.Net;
using System.ComponentModel;
using System.Reflection;
using System.Diagnostics;
using sydetro.Type;
namespace sydetro.Base.Socket
{
    using Socket = System.Net.Sockets.Socket;

    public class SimpleServer
    {
        // 수신 이벤트 처리기
        [Description("ReceiveData From Client Events"), Category("Controller Event")]
        public event ServerOnReceiveEventHandler ServerOnReceive;
        /// <summary>
        /// 수신 이벤트 호출
        /// </summary>
        private void FireServerOnReceive(ClientInfo info, byte[] m_ReceiveByte, int m_ReceiveCnt)
        {
            if (ServerOnReceive != null)
            {
                // The buffer passed is the client's own m_byBuff, and only the first m_ReceiveCnt
                // bytes are new. A handler must copy what it needs before returning, because the
                // next receive is posted into the same buffer right after this call.
                ServerOnReceive(this, new ServerOnReceiveEventArgs(info, m_ReceiveByte, m_ReceiveCnt));
            }
        }

        // 송신 이벤트 처리기
        [Description("SendData From Client Events"), Category("Controller Event")]
        public event ServerOnSendEventHandler ServerOnSend;
        /// <summary>
        /// 송신 이벤트 호출
        /// </summary>
        private void FireServerOnSend(ClientInfo info, byte[] m_SendByte)
        {
            if (ServerOnSend != null)
            {
                // Raised only after Socket.Send has returned without an exception.
                ServerOnSend(this, new ServerOnSendEventArgs(info, m_SendByte));
            }
        }

        // Client정보 변경 시 호출되는 이벤트 처리기
        [Description("Changed Client Events"), Category("Controller Event")]
        public event ClientInfoChangeEventHandler ClientChanged;
        private void OnClientChanged(ClientChangeFlag m_Flag, ClientInfo m_ClientInfo)
        {
            if (ClientChanged != null)
                ClientChanged(this, new ClientInfoChangeEventArgs(m_Flag, m_ClientInfo));
        }

        /// <summary>
        /// Additions and removals lock on the list itself, so outside code reading or changing it
        /// should take the same lock.
        /// </summary>
        public List<ClientInfo> Clients = new List<ClientInfo>();
        
        /// <summary>
        /// Null whenever the server is stopped or has not started.
        /// </summary>
        Socket m_ListenSock = null;

        /// <summary>
        /// 리스닝 함수
        /// </summary>
        public bool StartServer(int ListenPort)
        {
            bool rtn = false;
            IPEndPoint local = new IPEndPoint(IPAddress.Any, ListenPort);
            m_ListenSock = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
            m_ListenSock.Blocking = false;            //Non-Blocking 모드. 주의할 점은 Async 함수에서 리턴이 되었다고 해서 
            //끊어진 것은 아님. 다시 호출해 봐야 알 수 있음.
            try
            {
                // If the port cannot be bound, StopServer resets any state and the method returns
                // false with isStated unchanged.
                m_ListenSock.Bind(local);
            }
            catch (SocketException e)
            {
                if (Var.DiagnosticsWrite) System.Diagnostics.Debug.WriteLine(MethodBase.GetCurrentMethod().Name + "\n"+e.ToString());
                StopServer();
                return rtn;
            }
            rtn = true;
            m_ListenSock.Listen(-1);
            // Only one accept is outstanding at a time; OnConnectRequest posts the next one.
            m_ListenSock.BeginAccept(new AsyncCallback(OnConnectRequest), m_ListenSock);
            rtn = true;
            isStated = true;
            return rtn;
        }

        /// <summary>
        /// 서버 종료 시 호출
        /// </summary>
        public void StopServer()
        {
            lock (Clients)
            {
            // RemoveClient removes the entry from Clients, so the index is stepped back to read
            // position 0 again. Taking the same lock inside RemoveClient works because Monitor
            // locks are re-entrant. Each removal raises REMOVE_CLIENT while the lock is held.
            for (int i = 0; i < Clients.Count; i++)
            {
                // 서버 종료전 연결된 Client리스트 모두삭제
                RemoveClient(Clients[i]);
                --i;
            }
            Clients.Clear();        // Client리스트 초기화
            }
            if (m_ListenSock != null)    // Listen용 소켓 종료
            {
                // A listening socket normally reports Connected as false, so the branch that
                // ignores exceptions from Shutdown and Close is the usual path.
                if (m_ListenSock.Connected)
                {
                    m_ListenSock.Shutdown(SocketShutdown.Both);
                    m_ListenSock.Close();
                    m_ListenSock = null;
                }
                else
                {
                    try { m_ListenSock.Shutdown(SocketShutdown.Both); }
                    catch { }
                    try { m_ListenSock.Close(); }
                    catch { }
                    m_ListenSock = null;
                }
            }
            isStated = false;
        }
        /// <summary>
        /// 새로운 연결요청 처리
        /// 소켓 배열에 소켓정보 생성,문자열 배열을 받아 문자열 배열에 생성
        /// 수신할 버퍼 생성
        /// </summary>
        public void OnConnectRequest(IAsyncResult ar)
        {
            // AsyncState is the listening socket handed in by BeginAccept.
            Socket sock = (Socket)ar.AsyncState;
            Socket soc = null;
            try
            {
                soc = sock.EndAccept(ar);
            }
            catch (SocketException e)
            {
                if (Var.DiagnosticsWrite) System.Diagnostics.Debug.WriteLine(MethodBase.GetCurrentMethod().Name + "\n" + e.ToString());
            }
            catch (ObjectDisposedException e)
            {
                if (Var.DiagnosticsWrite) System.Diagnostics.Debug.WriteLine(MethodBase.GetCurrentMethod().Name + "\n" + e.ToString());
                return;
            }
            // A SocketException from EndAccept leaves soc null; the failed connection is dropped
            // but accepting continues. An ObjectDisposedException instead means the listener was
            // closed, so the chain stops above.
            if (soc == null)
            {
                sock.BeginAccept(new AsyncCallback(OnConnectRequest), sock);
                return;
            }
            IPEndPoint RemoteIP = (IPEndPoint)soc.RemoteEndPoint;
            IPEndPoint LocalIP = (IPEndPoint)soc.LocalEndPoint;
            
            SOCKETDEFINE.DefaultOption(soc);
            ClientInfo info = new ClientInfo();
            info.ClientIP = RemoteIP.Address.ToString();
            info.ClientPort = RemoteIP.Port;
            info.ServerPort = LocalIP.Port;
            info.SOCKET = soc;
            info.ConnectionTime = DateTime.Now;
            info.LastCommTime = DateTime.Now;
            // The client is added under the lock, but the ADD_NEW_CLIENT event is raised outside
            // it.
            lock (Clients) { Clients.Add(info); }
            OnClientChanged(ClientChangeFlag.ADD_NEW_CLIENT, info);
            
            // Receiving starts only after the ADD_NEW_CLIENT handlers have returned, so no receive
            // event for this client can come before its add event.
            soc.BeginReceive(info.m_byBuff, 0, info.m_byBuff.Length, SocketFlags.None,
                    new AsyncCallback(OnRecievedData), info);
            sock.BeginAccept(new AsyncCallback(OnConnectRequest), sock);
        }
        /// <summary>
        /// 클라이언트 제거
        /// </summary>
        public void RemoveClient(ClientInfo info)
        {
            if (info.SOCKET.Connected)
            {
                try { info.SOCKET.Shutdown(SocketShutdown.Both); info.SOCKET.Close(); }
                catch { }
            }
            else
            {
                try { info.SOCKET.Shutdown(SocketShutdown.Both); }
                catch { }
                try { info.SOCKET.Close(); }
                catch { }
            }
            // List.Remove does nothing if info is already gone, but REMOVE_CLIENT is still raised
            // on every call, so handlers may see it more than once for one client.
            lock (Clients) { Clients.Remove(info); }
            OnClientChanged(ClientChangeFlag.REMOVE_CLIENT, info);
        }
        /// <summary>
        /// 데이터 수신 비동기 메서드
        /// </summary>
        private void OnRecievedData(IAsyncResult ar)
        {
            ClientInfo info = (ClientInfo)ar.AsyncState;
            Socket sock = info.SOCKET;

            if (sock == null) return;

            int nReadSize = 0;
            try
            {
                // EndReceive returning 0 means the peer closed the connection gracefully, which
                // leads to RemoveClient below.
                nReadSize = sock.EndReceive(ar);
                if (nReadSize > 0)
                {
                    // Handlers run synchronously on the callback thread, and the next receive is
                    // posted only after they return.
                    FireServerOnReceive(info, info.m_byBuff, nReadSize);
                    try
                    {
                        info.SOCKET.BeginReceive(info.m_byBuff, 0, info.m_byBuff.Length, SocketFlags.None,
                       new AsyncCallback(OnRecievedData), info);
                    }
                    catch { }
                }
                else
                    RemoveClient(info);
            }
            catch (SocketException e)
            {
                // http://msdn.microsoft.com/en-us/library/ms740668.aspx
                if (e.ErrorCode == 10054)
                {   // The virtual circuit was reset by the remote side(대상 클라이언트에 취소됨)
                    // 10054 is a connection reset by the remote side; other socket errors also
                    // remove the client.
                    RemoveClient(info);
                }
                else if (e.ErrorCode == 10060)
                {   // timed out
                    // Timeouts and any other SocketException end the same way as a reset: the
                    // client is removed.
                    RemoveClient(info);
                }
                else
                {
                    if (Var.DiagnosticsWrite) System.Diagnostics.Debug.WriteLine(MethodBase.GetCurrentMethod().Name + "\n" + e.ToString());
                    RemoveClient(info);
                }
            }
            catch (ObjectDisposedException e)
            {
                // This happens when RemoveClient or StopServer has already closed the socket, so
                // the client is not removed a second time here.
                if (Var.DiagnosticsWrite) System.Diagnostics.Debug.WriteLine(MethodBase.GetCurrentMethod().Name + "\n" + e.ToString());
            }
        }
        /// <summary>
        /// 통신 - 송신
        /// </summary>
        public bool Send(ClientInfo Client, byte[] Data)
        {
            bool rtn = false;
            try
            {
                // Sends synchronously. Any exception makes the method return false without raising
                // ServerOnSend and without removing the client.
                Client.SOCKET.Send(Data);
                FireServerOnSend(Client, Data);
                rtn = true;
            }
            catch { }
            return rtn;
        }
        #region "IsStated 상태"
        /// <summary>
        /// 상태체크
        /// </summary>
        public bool isStated = false;
        #endregion
    }
}
