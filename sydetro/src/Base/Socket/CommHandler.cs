using System;
using System.Collections.Generic;
using System.Data;
using System.Net.Sockets;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using sydetro.Type;

namespace sydetro.Base.Socket
{
    /// <summary>
    /// 소켓 하나의 통신 관리자 (SocketClient 의 Manager, 서버에서는 접속 클라이언트마다 ClientSocketInfo.Manager)
    /// 패킷 송신, 응답대기 송신, 수신 버퍼의 패킷 분리와 배분을 맡는다.
    /// </summary>
    public partial class CommHandler
    {
        public PacketHandler pHandler = new PacketHandler();

        /// <summary>클라이언트 쪽일 때 소속 SocketClient</summary>
        public SocketClient Client = null;
        /// <summary>서버 쪽일 때 소속 SocketServer</summary>
        public SocketServer Server = null;
        /// <summary>서버 쪽일 때 상대 클라이언트 정보</summary>
        public ClientSocketInfo ClientInfo = null;

        public System.Net.Sockets.Socket SOCKET = null;
        public Form MainForm = null;
        public string ServerAddress = "";
        public int ServerFileListenPort = 0;
        public bool EndTerminated = false;

        public List<FileTransResult> ServerFilePool = new List<FileTransResult>();

        // BigData 키 캐쉬 (수신측: 캐쉬키 -> 키목록, 송신측: 키목록 -> 캐쉬키)
        public SortedList<string, string[]> BDKeyData = new SortedList<string, string[]>();
        public object BDKeyDataLock = new object();
        public SortedList<string, string> BDSetKeys = new SortedList<string, string>();
        public object BDSetKeysLock = new object();

        #region 통신 통계
        public int CntSendSystemPacket = 0;
        public int CntSendPacket = 0;
        public int CntSendFile = 0;
        public int CntReceiveSystemPacket = 0;
        public int CntReceivePacket = 0;
        public int CntReceiveFile = 0;
        public int CntErrorSend = 0;
        public int CntErrorReceive = 0;
        public DateTime LastCommSendTime = DateTime.Now;
        public DateTime LastCommRecvTime = DateTime.Now;
        #endregion

        private object SendLock = new object();
        private object WaitLock = new object();
        private List<WaitResponseEvent> WaitList = new List<WaitResponseEvent>();
        private int OperationSeq = 0;
        private byte[] RemainBytes = null;

        public CommHandler()
        {
        }

        #region 송신
        public PacketSendResult Send(ushort Code, byte[] sendData, params string[] typeData)
        {
            return Send(Code, sendData, typeData, 0);
        }
        public PacketSendResult Send(ushort Code, byte[] sendData, string[] typeData, int OperationNo)
        {
            return SendPacket(Code, pHandler.EnCodePacket(Code, sendData, typeData, OperationNo));
        }
        public PacketSendResult Send(ushort Code, string sendData, string[] typeData = null, int OperationNo = 0)
        {
            return SendPacket(Code, pHandler.EnCodePacket(Code, sendData, typeData, OperationNo));
        }
        public PacketSendResult Send(ushort Code, string[] sendData, string[] typeData = null, int OperationNo = 0)
        {
            return SendPacket(Code, pHandler.EnCodePacket(Code, sendData, typeData, OperationNo));
        }
        public PacketSendResult Send(ushort Code, DataTable sendData, string[] typeData = null, int OperationNo = 0)
        {
            return SendPacket(Code, pHandler.EnCodePacket(Code, sendData, typeData, OperationNo));
        }
        /// <summary>
        /// BigData 데이터 송신 (키 캐쉬는 이 연결의 BDSetKeys 를 사용)
        /// </summary>
        public PacketSendResult Send(BDDataHanddler hand, string[] typeData = null, int OperationNo = 0)
        {
            // The key cache is per connection and is guarded by its own lock.
            BDHanddlerResult bytes = hand.ToBytes(ref BDSetKeys, BDSetKeysLock);
            if (!bytes.isSuccess)
            {
                // Only Code, ErrorMessage and ClientInfo are set, so Success and SendSuccess keep
                // their default values.
                PacketSendResult ret = new PacketSendResult();
                ret.Code = hand.Code;
                ret.ErrorMessage = bytes.Message;
                ret.ClientInfo = ClientInfo;
                return ret;
            }
            return Send(hand.Code, bytes.Result, typeData, OperationNo);
        }

        /// <summary>
        /// 만들어진 패킷 바이트를 소켓으로 보낸다.
        /// </summary>
        public PacketSendResult SendPacket(ushort Code, byte[] packetBytes)
        {
            PacketSendResult result = new PacketSendResult();
            result.Code = Code;
            result.SendByte = packetBytes;
            result.ClientInfo = ClientInfo;
            try
            {
                // The lock stops concurrent senders from interleaving their bytes on the socket.
                lock (SendLock)
                {
                    SOCKET.Send(packetBytes);
                }
                result.SendSuccess = true;
                result.Success = true;
                LastCommSendTime = DateTime.Now;
                // Codes from Component_CSharp_Packet_START upward count as system packets.
                if (Code >= (ushort)SocketCommCode.Component_CSharp_Packet_START) CntSendSystemPacket++;
                else CntSendPacket++;
                // The packet's own bytes are decoded again so the send events receive a PACKET.
                result.Packet = pHandler.DeCodePacket(packetBytes);
                if (ClientInfo != null) ClientInfo.LastCommTime = DateTime.Now;
                if (Client != null) Client.FireOnSendClient(result.Packet);
                if (Server != null) Server.FireOnSendServer(result.Packet, ClientInfo);
            }
            catch (Exception ex)
            {
                CntErrorSend++;
                result.ErrorMessage = ex.Message;
                FireCommError(ex.Message);
            }
            return result;
        }
        #endregion

        #region 응답대기 송신
        public WaitResponseResult SendWaitResponse(ushort Code, ushort ResponseCode, string[] sendData, string[] typeData = null, int timeOut = 0, Control dispCtrl = null, int OperationNo = 0, WaitResponseReturn ReturnMode = WaitResponseReturn.NotmalMode)
        {
            int opNo = NewOperationNo(OperationNo);
            return SendWait(Code, new ushort[] { ResponseCode }, pHandler.EnCodePacket(Code, sendData, typeData, opNo), opNo, timeOut, dispCtrl, "", ReturnMode);
        }
        public WaitResponseResult SendWaitResponse(ushort Code, ushort ResponseCode, string[] sendData, string[] typeData, int timeOut, Control dispCtrl, string LocalSaveFileName, WaitResponseReturn ReturnMode = WaitResponseReturn.NotmalMode)
        {
            int opNo = NewOperationNo(0);
            return SendWait(Code, new ushort[] { ResponseCode }, pHandler.EnCodePacket(Code, sendData, typeData, opNo), opNo, timeOut, dispCtrl, LocalSaveFileName, ReturnMode);
        }
        public WaitResponseResult SendWaitResponse(ushort Code, ushort ResponseCode, byte[] sendData, string[] typeData = null, int timeOut = 0, Control dispCtrl = null, int OperationNo = 0, WaitResponseReturn ReturnMode = WaitResponseReturn.NotmalMode)
        {
            int opNo = NewOperationNo(OperationNo);
            return SendWait(Code, new ushort[] { ResponseCode }, pHandler.EnCodePacket(Code, sendData, typeData, opNo), opNo, timeOut, dispCtrl, "", ReturnMode);
        }

        private int NewOperationNo(int OperationNo)
        {
            // A number supplied by the caller is used as it is, while generated numbers start at 1
            // and are unique per handler.
            if (OperationNo != 0) return OperationNo;
            return Interlocked.Increment(ref OperationSeq);
        }

        /// <summary>
        /// 응답 코드와 OperationNo 가 같은 패킷이 들어올 때까지 기다린다 (timeOut 초, 0 이하는 무제한).
        /// TaskMode 는 기다림을 ReturnTask 로 돌려준다.
        /// </summary>
        private WaitResponseResult SendWait(ushort Code, ushort[] ResponseCode, byte[] packetBytes, int OperationNo, int timeOut, Control dispCtrl, string LocalSaveFileName, WaitResponseReturn ReturnMode)
        {
            WaitResponseResult result = new WaitResponseResult();
            WaitResponseEvent wait = new WaitResponseEvent();
            wait.SendCode = Code;
            wait.ResponseCode = ResponseCode;
            wait.OperationNo = OperationNo;
            wait.LocalSaveFileName = LocalSaveFileName;
            wait.PacketType = pHandler.Option.ClientPacketType;
            result.OperationNo = OperationNo;
            // The waiter is registered before sending, so a reply that arrives before the send
            // returns is still matched rather than passed to ProcessReceive.
            lock (WaitLock) WaitList.Add(wait);

            result.SendTime = DateTime.Now;
            PacketSendResult sent = SendPacket(Code, packetBytes);
            result.SendSuccess = sent.SendSuccess;
            result.SendByte = sent.SendByte;
            if (!sent.SendSuccess)
            {
                // On a send failure, nothing will answer, so the waiter is dropped here instead of
                // after a wait.
                lock (WaitLock) WaitList.Remove(wait);
                result.ErrorMessage = sent.ErrorMessage;
                return result;
            }

            Action waitJob = () =>
            {
                // timeOut is in seconds, e.g. 30 becomes 30000 ms, and 0 or less means no limit.
                int ms = timeOut > 0 ? timeOut * 1000 : Timeout.Infinite;
                bool signaled;
                if (dispCtrl != null && ReturnMode == WaitResponseReturn.NotmalMode && !dispCtrl.InvokeRequired)
                {
                    // 화면 스레드에서 기다리는 동안 화면이 멈추지 않게 한다.
                    DateTime limit = DateTime.Now.AddMilliseconds(timeOut > 0 ? ms : int.MaxValue);
                    signaled = false;
                    while (!signaled && !EndTerminated && DateTime.Now < limit)
                    {
                        // Short 50 ms waits let DoEvents keep the UI thread pumping messages.
                        signaled = wait.Event.WaitOne(50);
                        Application.DoEvents();
                    }
                }
                else
                    signaled = wait.Event.WaitOne(ms);
                // This covers timeout and termination; if ProcessPacket already took the waiter,
                // the Remove has nothing to do.
                lock (WaitLock) WaitList.Remove(wait);
                result.ResponseTime = DateTime.Now;
                result.Times = result.ResponseTime.Subtract(result.SendTime);
                result.ResponsePacket = wait.ResponsePacket;
                // Both checks are needed because TerminateWork sets the event without a packet.
                result.isSuccess = signaled && wait.ResponsePacket != null;
                if (!result.isSuccess) result.ErrorMessage = EndTerminated ? "통신이 종료되었습니다." : "응답 시간이 초과되었습니다.";
            };
            if (ReturnMode == WaitResponseReturn.TaskMode)
                result.ReturnTask = Task.Run(waitJob);
            else
                waitJob();
            return result;
        }

        /// <summary>
        /// 차트 이력 데이터 요청
        /// </summary>
        public ChartCommResult ChartHistoryData(string ChartKey, DatePeriodType PeriodType, DateTime[] DateValue)
        {
            ChartCommResult ret = new ChartCommResult();
            ret.ChartKey = ChartKey;
            ret.Error = true;
            List<string> sendData = new List<string>();
            sendData.Add(ChartKey);
            sendData.Add(((int)PeriodType).ToString());
            if (DateValue != null)
                for (int i = 0; i < DateValue.Length; i++) sendData.Add(DateValue[i].ToStringDB());
            // No timeout is passed, so this call waits until there is a response or termination.
            WaitResponseResult res = SendWaitResponse((ushort)SocketCommCode.CHART_ADMIN_REQUEST, (ushort)SocketCommCode.CHART_ADMIN_RESPONSE, sendData.ToArray());
            if (res.isSuccess)
            {
                ret.dt = res.ResponsePacket.Data.DataTable;
                ret.Error = false;
            }
            else
                ret.ErrorMessage = res.ErrorMessage;
            return ret;
        }
        #endregion

        #region 수신
        /// <summary>
        /// 소켓에서 읽은 바이트를 패킷으로 나누어 처리한다. 잘린 패킷은 다음 수신과 합친다.
        /// </summary>
        public void ReceiveBytes(byte[] buff, int count)
        {
            // Bytes left over from the previous call come first, so a packet split across two
            // reads is parsed as one buffer.
            byte[] data;
            if (RemainBytes != null && RemainBytes.Length > 0)
            {
                data = new byte[RemainBytes.Length + count];
                Buffer.BlockCopy(RemainBytes, 0, data, 0, RemainBytes.Length);
                Buffer.BlockCopy(buff, 0, data, RemainBytes.Length, count);
            }
            else
            {
                data = new byte[count];
                Buffer.BlockCopy(buff, 0, data, 0, count);
            }
            // Cleared before parsing, so only a tail cut off in this round is carried over to the
            // next call.
            RemainBytes = null;
            LastCommRecvTime = DateTime.Now;
            if (ClientInfo != null) ClientInfo.LastCommTime = DateTime.Now;

            int start = 0;
            while (start < data.Length)
            {
                GetPacketResult res = pHandler.GetPacketBytes(data, ref start, data.Length);
                // On a framing error, everything after this point in the buffer is dropped and
                // nothing is carried over.
                if (res.isError != 0)
                {
                    CntErrorReceive++;
                    if (Server != null) Server.DATA.Status.FromClientPacketErrorCount++;
                    break;
                }
                if (res.isPacketTruncated)
                {
                    RemainBytes = res.Packet;
                    break;
                }
                // Stops the loop in case no packet is returned, so an offset that did not move
                // cannot spin forever.
                if (res.Packet == null) break;
                PACKET packet = pHandler.DeCodePacket(res.Packet);
                if (packet.Error)
                {
                    CntErrorReceive++;
                    // A packet that fails to decode is skipped, and parsing goes on with the next
                    // one.
                    continue;
                }
                ProcessPacket(packet);
            }
        }

        private void ProcessPacket(PACKET packet)
        {
            // Packets flagged as system count as system, whatever their code.
            if (packet.isSystemPacket || packet.Code >= (ushort)SocketCommCode.Component_CSharp_Packet_START) CntReceiveSystemPacket++;
            else CntReceivePacket++;

            // 응답 대기중인 요청
            WaitResponseEvent found = null;
            lock (WaitLock)
            {
                for (int i = 0; i < WaitList.Count; i++)
                {
                    WaitResponseEvent w = WaitList[i];
                    // A waiter with OperationNo 0 accepts any packet with a matching code.
                    if (Array.IndexOf(w.ResponseCode, packet.Code) >= 0 && (w.OperationNo == 0 || w.OperationNo == packet.OperationNo))
                    {
                        found = w;
                        // Removed inside the lock, so one response wakes only one waiter.
                        WaitList.RemoveAt(i);
                        break;
                    }
                }
            }
            if (found != null)
            {
                found.ResponsePacket = packet;
                found.ResponseBytes = packet.FullPacket;
                found.Event.Set();
                // A packet that answers a waiter is not passed on to the normal receive handlers.
                return;
            }

            if (Client != null) Client.ProcessReceive(packet);
            else if (Server != null) Server.ProcessReceive(this, packet);
        }
        #endregion

        #region 이벤트 전달
        public void FireOnFileProgress(OnFileProgressEventArgs e, string Message, ClientSocketInfo info)
        {
            if (e.Status == FileStatusCode.FileEnd)
            {
                if (e.isSend) CntSendFile++;
                else CntReceiveFile++;
            }
            // A non-empty Message overwrites the transfer's ErrorMessage.
            if (e.info != null && Message != "") e.info.ErrorMessage = Message;
            if (Client != null) Client.FireOnFileProgress(e);
            if (Server != null) Server.FireOnFileProgress(e);
        }

        public void FireCommError(string Message)
        {
            OnCommErrorEventArgs e = new OnCommErrorEventArgs(CommErrorType.ConnectionError, Message, ClientInfo);
            if (Client != null) Client.FireOnCommError(e);
            if (Server != null) Server.FireOnCommError(e);
        }

        /// <summary>
        /// 이벤트 플래그에 따라 처리기를 호출한다 (Invoke/BeginInvoke 는 MainForm 이 있을 때 화면 스레드에서).
        /// </summary>
        public void FireEvent(SocketEventFlag flag, Action work)
        {
            switch (flag)
            {
                case SocketEventFlag.Invoke:
                    // Invoke blocks until the UI thread has run the work, while BeginInvoke
                    // returns at once; with no handle, both run on the calling thread.
                    if (MainForm != null && MainForm.IsHandleCreated) MainForm.Invoke(work);
                    else work();
                    break;
                case SocketEventFlag.BeginInvoke:
                    if (MainForm != null && MainForm.IsHandleCreated) MainForm.BeginInvoke(work);
                    else work();
                    break;
                case SocketEventFlag.Task:
                    Task.Run(work);
                    break;
                default:
                    work();
                    break;
            }
        }
        #endregion

        /// <summary>
        /// 파일 크기에 맞는 전송 버퍼 크기
        /// </summary>
        public int GetBufferSize(long FileSize)
        {
            // Empty files still get a 1-byte buffer, so 0 gives 1 and 1000 gives 1000 when that is
            // under FileMaxBuffer.
            if (FileSize < SOCKETDEFINE.FileMaxBuffer) return (int)System.Math.Max(FileSize, 1);
            return SOCKETDEFINE.FileMaxBuffer;
        }

        /// <summary>
        /// 작업 종료: 진행중인 파일 전송을 멈추고 응답 대기를 모두 푼다.
        /// </summary>
        public void TerminateWork()
        {
            // This is set before waking waiters, so they report the termination message and not a
            // timeout.
            EndTerminated = true;
            lock (WaitLock)
            {
                for (int i = 0; i < WaitList.Count; i++) WaitList[i].Event.Set();
                WaitList.Clear();
            }
        }

        /// <summary>
        /// 새 연결에 쓰기 전 상태 초기화
        /// </summary>
        public void Reset(System.Net.Sockets.Socket socket)
        {
            SOCKET = socket;
            EndTerminated = false;
            // A partial packet from the previous connection must not be joined to the new stream.
            RemainBytes = null;
            // Key caches are per connection, so they are emptied for the new socket; counters and
            // WaitList are left as they are.
            lock (BDKeyDataLock) BDKeyData.Clear();
            lock (BDSetKeysLock) BDSetKeys.Clear();
        }
    }
}
