/*
 * Moves framed packets between the application and a device over one of five transports (TCP, UDP,
 * serial port, raw USB endpoints or USB HID), chosen by Mode. Outgoing frames are encoded by pHand
 * and written by Send under a lock. Incoming bytes from each transport's receive callback go into
 * AddBuffering, which rebuilds HID reports, carries partial packets over between calls and decodes
 * each packet. Each decoded packet either wakes a waiting request or raises OnReceivePacket.
 * SendWaitResponse and StepWaitResponse register an entry in WaitData or StepData before sending,
 * then poll until the receive thread signals it. A one-second timer drives an optional TCP
 * keep-alive probe, and FinishFlag silences receive handling and ends pending waits.
 */
using LibUsbDotNet;
using LibUsbDotNet.Main;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Threading;
using System.Timers;
using System.Net.Sockets;
using System.Net;
using System.Windows.Forms;
using sydetro.Base.Socket;

namespace sydetro.Type
{
    /// <summary>
    /// m_sock is shared by the TCP and UDP paths. Send picks its write path from Mode alone, not
    /// from which handle happens to be open, so Mode must match the transport that was opened.
    /// </summary>
    public class HwComm
    {

        /// <summary>
        /// Replaces the list instead of clearing it, so a caller still holding the previous
        /// ErroredBytes list keeps its contents.
        /// </summary>
        public void ClearErroredBuffer()
        {
            this.ErroredBytes = new List<byte>();
        }

        public SerialPort SerialPort
        {
            get{return this.serialPort1;}
        }
        public Socket Socket
        {
            get{return this.m_sock;}
        }

        /// <summary>
        /// Passed to COMMDEFINE to route received packets and to decide whether a packet code is
        /// treated as a hardware error.
        /// </summary>
        public string ProductID = "";
        /// <summary>
        /// Encodes and decodes frames for this instance, and the constructors give it a back
        /// reference to this object. When its FixedBufferSize is above zero, Send in HID mode
        /// splits frames into report-sized chunks and AddBuffering rebuilds them.
        /// </summary>
        public HwPacket pHand = new HwPacket();

        public CommHandlerType Mode = CommHandlerType.Serial;

        /// <summary>
        /// When true, CallReceivePacket hands the handlers to iasm.TaskEx. When false, it runs them
        /// on the thread that delivered the bytes, which is a socket, serial or USB callback
        /// thread.
        /// </summary>
        public bool ReceiveUseTask = true;

        private SerialPort serialPort1 = null;
        private System.Net.Sockets.Socket m_sock = null;

        /// <summary>
        /// Set when a receive ended in the middle of a packet. TruncatedByte then holds those
        /// bytes, and the next AddBuffering call prepends them to the new data.
        /// </summary>
        public bool isPacketTruncated = false;
        public byte[] TruncatedByte = null;

        /// <summary>
        /// Destination for every UDP send. UDPSocketOpen sets it from the address and port it is
        /// given.
        /// </summary>
        private IPEndPoint udpEndPoint;
        /// <summary>
        /// Passed by ref to the UDP receive calls, which overwrite it with the sender of each
        /// datagram.
        /// </summary>
        private EndPoint tempRemoteEP;

        /// <summary>
        /// Held for the whole of Send, so two Send calls never write at the same time.
        /// SendManualBytes takes it only through its HID branch.
        /// </summary>
        private object LockSend = new object();

        /// <summary>
        /// Pending SendWaitResponse requests. AddBuffering compares each decoded packet with every
        /// entry and sets the Event of each one that matches. ClearBuffer empties the list.
        /// </summary>
        private List<HWWaitResponseResult> WaitData = new List<HWWaitResponseResult>();
        /// <summary>
        /// Pending StepWaitResponse handshakes, keyed by operation number. AddBuffering signals an
        /// entry's Event and then waits on its ProcessEvent, so the waiting thread and the receive
        /// thread advance one step at a time.
        /// </summary>
        private List<HWStepResponseResult> StepData = new List<HWStepResponseResult>();

        /// <summary>
        /// While set, AddBuffering drops incoming data, CallReceivePacket and CallSendPacket raise
        /// nothing, and wait loops end. Only ClearBuffer clears it again.
        /// </summary>
        public bool FinishFlag = false;

        /// <summary>
        /// Ticks once per second. BaseTimer_Elapsed counts the ticks to pace the keep-alive probe,
        /// so KeepAliveTime is measured in seconds.
        /// </summary>
        public System.Timers.Timer BaseTimer = new System.Timers.Timer(1000);

        /// <summary>
        /// Receives every byte of a buffer that failed framing in AddBuffering. Bytes keep piling
        /// up until ClearErroredBuffer is called.
        /// </summary>
        public List<byte> ErroredBytes = new List<byte>();

        private DateTime LastCommRecvTime = DateTime.Now;

        /// <summary>
        /// True from the start of SocketConnect until the asynchronous connect has succeeded or
        /// failed.
        /// </summary>
        public bool ConnectingWork = false;

        /// <summary>
        /// Raw USB handles. OpenUSB sets all three and CloseUSB clears them. Send refuses to write
        /// in Usb mode while usbwriter is null or isUSBOpened is false.
        /// </summary>
        private LibUsbDotNet.UsbDevice MyUsbDevice = null;
        private LibUsbDotNet.UsbEndpointReader usbreader = null;
        private LibUsbDotNet.UsbEndpointWriter usbwriter = null;

        /// <summary>
        /// HID device opened by OpenHID. Send in UsbHid mode writes through it, and its
        /// DataReceived event feeds DeviceDataReceived.
        /// </summary>
        private UsbHid.UsbHidDevice Device = null;

        /// <summary>
        /// Defaults to serial mode. Init starts the keep-alive timer here, so the timer runs for
        /// every instance whatever its transport.
        /// </summary>
        public HwComm(string m_ProductID)
        {
            this.Init();
            this.ProductID = m_ProductID;
            this.Mode = CommHandlerType.Serial;
            this.pHand.Comm = this;
        }
        /// <summary>
        /// Same as the other constructor, but with a caller-chosen transport mode.
        /// </summary>
        public HwComm(string m_ProductID,CommHandlerType _Mode)
        {
            this.Init();
            this.ProductID = m_ProductID;
            this.Mode = _Mode;
            this.pHand.Comm = this;
        }

        public COMMCONFIG Config
        {
            get{return this._Config;}
            set{this._Config = value;}
        }
        /// <summary>
        /// ClearBuffer resets all five counters to zero. DoStart calls it, and so do a framing
        /// error in AddBuffering and the end of the full step handshake.
        /// </summary>
        public int CntSendPacket = 0;
        public int CntErrorSend = 0;
        public int CntReceivePacket = 0;
        public int CntErrorReceive = 0;
        public int CntErrorHWReceive = 0;

        /// <summary>
        /// Hooks and starts BaseTimer. Both constructors call it first, so the timer already runs
        /// before Mode and ProductID are assigned.
        /// </summary>
        private void Init()
        {
            this.BaseTimer.Elapsed += this.BaseTimer_Elapsed;
            this.BaseTimer.Start();
        }

        /// <summary>
        /// Resets the receive state, the counters and WaitData, and clears FinishFlag, so receiving
        /// can resume after DoFinish.
        /// </summary>
        public void DoStart()
        {
            this.ClearBuffer();
        }
        /// <summary>
        /// Only raises the flag. The receive path, the events and the wait loops check it and stop,
        /// and ClearBuffer or DoStart undoes it.
        /// </summary>
        public void DoFinish()
        {
            this.FinishFlag = true;
        }



        public event OnReceivePacketEventHandler OnReceivePacket;

        /// <summary>
        /// Raises OnReceivePacket and then, when COMMDEFINE reports a command event is registered,
        /// passes the packet to COMMDEFINE.DoReceiveWork with this instance's ProductID. Nothing is
        /// raised while FinishFlag is set.
        /// </summary>
        public void CallReceivePacket(OnReceivePacketEventArgs e)
        {
            if (this.FinishFlag) return;
            if (this.ReceiveUseTask)
            {
                // The handlers run through iasm.TaskEx, with exceptions routed to the message-box
                // handler, so the receive thread is not held by them.
                iasm.TaskEx(() => {
                    if (this.OnReceivePacket != null) this.OnReceivePacket(this,e);
                    if (COMMDEFINE.HaveCommCommandEvent())
                    {
                        COMMDEFINE.DoReceiveWork(ProductID, e.Packet.Code, e.Packet);
                    }
                },AggregateExceptionHandle.MessageBox);
            }
            else
            {
                // Synchronous path: handlers run on the caller's thread and any exception they
                // throw propagates into AddBuffering.
                if (this.OnReceivePacket != null) this.OnReceivePacket(this,e);
                if (COMMDEFINE.HaveCommCommandEvent())
                {
                    COMMDEFINE.DoReceiveWork(ProductID, e.Packet.Code, e.Packet);
                }
            }


        }

        public event OnSendPacketEventHandler OnSendPacket;

        /// <summary>
        /// Raises OnSendPacket after each framed Send. It is skipped while FinishFlag is set.
        /// </summary>
        public void CallSendPacket(OnSendPacketEventArgs e)
        {
            if (this.FinishFlag) return;
            if (this.OnSendPacket != null) this.OnSendPacket(this,e);
           
        }




        /// <summary>
        /// 데이타를 전송합니다
        /// </summary>
        /// <param name="Code">전송하고저하는 코드</param>
        /// <param name="Data">전송하고저하는 전문</param>
        /// <param name="OperationNo">동작번호</param>
        /// <param name="dwTimeout">전송 타임아웃</param>
        /// <param name="typeData">각 Array갯수와 같아야 한다</param>
        public HWSendResult Send(ushort Code, byte[] Data, int OperationNo, int dwTimeout, string[] typeData,ushort DestID,sydetro.Base.Socket.PacketDataType DataType = sydetro.Base.Socket.PacketDataType.BYTES_DATA)
        {
            // typeData, DestID and DataType are passed straight to pHand.EnCodePacket, and the
            // resulting frame goes through the byte-level Send.
            byte[] SendByte = pHand.EnCodePacket(Code, Data, OperationNo, typeData,DestID, DataType);
            return Send(SendByte, dwTimeout);
        }

        /// <summary>
        /// 데이타를 전송합니다
        /// </summary>
        /// <param name="Code">전송하고저하는 코드</param>
        /// <param name="Data">전송하고저하는 전문</param>
        /// <param name="OperationNo">동작번호</param>
        /// <param name="dwTimeout">전송 타임아웃</param>
        public HWSendResult Send(ushort Code, byte[] Data, int OperationNo, int dwTimeout = 1000)
        {
            // Encodes with no type data, destination 0 and byte data.
            byte[] SendByte = pHand.EnCodePacket(Code, Data, OperationNo, null, 0, sydetro.Base.Socket.PacketDataType.BYTES_DATA);
            return Send(SendByte, dwTimeout);
        }
        public HWSendResult Send(ushort Code, byte[] Data, int dwTimeout = 1000)
        {
            // Same as the overload above with the operation number fixed at 1.
            byte[] SendByte = pHand.EnCodePacket(Code, Data, 1, null, 0, sydetro.Base.Socket.PacketDataType.BYTES_DATA);
            return Send(SendByte, dwTimeout);
        }




        /// <summary>
        /// 패킷데이타를 전송한다.
        /// </summary>
        public HWSendResult Send(byte[] SendByte, int dwTimeout = 1000)
        {
            // The whole method runs under LockSend, including the OnSendPacket event it raises at
            // the end.
            lock (LockSend)
            {
                string UniCode = ExtensionDateTime.ToStringFileName(DateTime.Now) + "_" + DateTime.Now.Millisecond.ToString() + "_" + iasm.Convert.MakeSerialNoString(9,true,false,false);
                HWSendResult hSendResult = new HWSendResult();
                hSendResult.isSuccess = false;
                hSendResult.ErrorMessage = "";
                hSendResult.SendByte = SendByte;
                // The outgoing frame is decoded back, so the result and the OnSendPacket event
                // carry the packet structure as well as the raw bytes.
                HWPACKET Pkt = this.pHand.DeCodePacket(SendByte, true);
                hSendResult.SendPacket = Pkt;
                hSendResult.isSuccess = !Pkt.AnyError;
                // This decode-based flag and message hold only if the transport write below throws
                // or returns early.
                if (Pkt.AnyError) hSendResult.ErrorMessage = Pkt.ErrorType.ToString() + " Packet Error";
                hSendResult.SendTime = DateTime.Now;
                try
                {


                    // Only the branch matching Mode runs. A Mode with no branch writes nothing,
                    // yet still reaches the success assignment below.
                    if (this.Mode == CommHandlerType.TcpIP)
                    {
                        this.Socket.Send(SendByte);
                    }
                    else if (this.Mode == CommHandlerType.UDP)
                    {
                        this.Socket.SendTo(SendByte, this.udpEndPoint);
                    }
                    else if (this.Mode == CommHandlerType.Serial)
                    {
                        this.serialPort1.Write(SendByte, 0, SendByte.Length);
                    }
                    else if (this.Mode == CommHandlerType.Usb)
                    {

                        // This return, and the two below it, leave before CallSendPacket and the
                        // counters, so no OnSendPacket event is raised and CntErrorSend is not
                        // incremented.
                        if (this.usbwriter == null || !isUSBOpened)
                        {
                            hSendResult.isSuccess = false;
                            hSendResult.ErrorMessage = "USB Port Not Opened";
                            return hSendResult;
                        }

                        int intSendBytes = 0;
                        // Blocks for up to COMMDEFINE.CommTimeout. intSendBytes reports how many
                        // bytes the endpoint accepted.
                        ErrorCode ec = this.usbwriter.Write(SendByte,0, SendByte.Length, COMMDEFINE.CommTimeout, out intSendBytes);
                        if (ec != ErrorCode.None)
                        {
                            hSendResult.isSuccess = false;
                            hSendResult.ErrorMessage = UsbDevice.LastErrorString;
                            return hSendResult;
                        }
                        if (intSendBytes == 0)
                        {
                            hSendResult.isSuccess = false;
                            hSendResult.ErrorMessage = "No Data Writed.";
                            return hSendResult;
                        }
                    }
                    else if (this.Mode == CommHandlerType.UsbHid)
                    {
                        // Each HID report is packetSize bytes: byte 0 holds how many payload bytes
                        // follow, and the rest holds up to packetSize-1 bytes of the frame. For
                        // example, with packetSize 64 and a 130-byte frame, setCnt is 63 and
                        // ttPacketCount is ceil(130/63) = 3. The reports carry 63, 63 and 4 bytes.
                        bool isTest = false;
                        int packetSize = this.pHand.FixedBufferSize;
                        int transCnt = SendByte.Length % (packetSize - 1);
                        int ttPacketCount = (int)Math.Ceiling(((double)SendByte.Length) / (packetSize - 1));
                        int ttBuffer = ttPacketCount * packetSize;
                        int SetPos = 0;
                        int setCnt = packetSize - 1;

                        byte[] AllBuffer = null;
                        if (isTest) AllBuffer = new byte[ttBuffer];
                        lock (SendLock)
                        {                          
                            // SendLock keeps the reports of one frame together on the device. The
                            // loop runs once per report.
                            for (int i = 0; i < ttPacketCount; i++)
                            {
                                int toNowPos = SetPos + packetSize;
                                byte SetCntByte = (byte)setCnt;
                                // The last report carries only the remainder: 130 - 2*63 = 4 in
                                // the example above. Its unused tail stays zero.
                                if (i == ttPacketCount - 1)
                                {
                                    SetCntByte = (byte)(SendByte.Length - i * setCnt);
                                }
                                if(isTest) AllBuffer[SetPos] = SetCntByte;
                                SetPos += 1;
                                if (isTest) Buffer.BlockCopy(SendByte, i * setCnt, AllBuffer, SetPos, SetCntByte);
                                byte[] Buf = new byte[packetSize];
                                Buf[0] = SetCntByte;
                                Buffer.BlockCopy(SendByte, i * setCnt, Buf, 1, SetCntByte);
                                var m = new UsbHid.USB.Classes.Messaging.CommandMessage(0x00, Buf);
                                // A failed report throws, so the catch below marks the whole send
                                // as failed. Reports already written are not taken back.
                                if (!Device.SendMessage(m)) throw new System.IO.IOException("USB HID device not connected.");
                                SetPos += setCnt;
                            }
                        }
                    }
                    // Reaching this line means the transport call returned without throwing. That
                    // outcome replaces the decode-based flag and message set earlier.
                    hSendResult.isSuccess = true;
                    hSendResult.ErrorMessage = "";
                }
                catch (System.Exception ex)
                {
                    hSendResult.isSuccess = false;
                    hSendResult.ErrorMessage = ex.ToString();
                }

                // Raised for failures as well as successes, with the error text, and only after
                // the write is done.
                this.CallSendPacket(new OnSendPacketEventArgs(Pkt, hSendResult.isSuccess, hSendResult.ErrorMessage));

                if (hSendResult.isSuccess)
                {
                    this.CntSendPacket++;
                }
                else
                {
                    this.CntErrorSend++;
                }

                return hSendResult;

            }
        }

        /// <summary>
        /// Writes the given bytes unchanged. Except for the HID branch, it takes no lock, raises no
        /// OnSendPacket event and touches no counters. Every failure is reported in the returned
        /// result.
        /// </summary>
        public HWSendResult SendManualBytes(byte[] SendByte)
        {
            HWSendResult hSendResult = new HWSendResult();

            try
            {


                if (this.Mode == CommHandlerType.TcpIP)
                {
                    this.Socket.Send(SendByte);
                }
                else if (this.Mode == CommHandlerType.UDP)
                {
                    this.Socket.SendTo(SendByte, this.udpEndPoint);
                }
                else if (this.Mode == CommHandlerType.Serial)
                {
                    this.serialPort1.Write(SendByte, 0, SendByte.Length);
                }
                else if (this.Mode == CommHandlerType.Usb)
                {

                    if (this.usbwriter == null || !this.isUSBOpened)
                    {
                        hSendResult.isSuccess = false;
                        hSendResult.ErrorMessage = "USB Port Not Opened";
                        return hSendResult;
                    }

                    int intSendBytes = 0;
                    // Unlike Send, this write uses the timeout from this instance's Config.
                    ErrorCode ec = this.usbwriter.Write(SendByte,0, SendByte.Length, this.Config.CommTimeout, out intSendBytes);
                    if (ec != ErrorCode.None)
                    {
                        hSendResult.isSuccess = false;
                        hSendResult.ErrorMessage = UsbDevice.LastErrorString;
                        return hSendResult;
                    }
                    if (intSendBytes == 0)
                    {
                        hSendResult.isSuccess = false;
                        hSendResult.ErrorMessage = "No Data Writed.";
                        return hSendResult;
                    }
                }
                else if (this.Mode == CommHandlerType.UsbHid)
                {
                    // HID frames must be split into reports, so they go through Send, whose result
                    // is returned.
                    return this.Send(SendByte, 1000);
                }
                hSendResult.isSuccess = true;
                hSendResult.ErrorMessage = "";
            }
            catch (System.Exception ex)
            {
                hSendResult.isSuccess = false;
                hSendResult.ErrorMessage = ex.ToString();
            }

            return hSendResult;

        }

        /// <summary>
        /// Encodes a frame with packetid as its operation number and writes it through
        /// SendManualBytes, so it bypasses the send event and counters.
        /// </summary>
        public HWSendResult SendManualAckFrame(int packetid, ushort code, byte[] data)
        {
            byte[] SendByte = pHand.EnCodePacket(code, data, packetid, null, 0, sydetro.Base.Socket.PacketDataType.BYTES_DATA);
            return SendManualBytes(SendByte);
        }

        /// <summary>
        /// Drops any partial packet, clears FinishFlag, zeroes the counters and empties WaitData.
        /// An entry a pending SendWaitResponse is polling is removed, so AddBuffering can no longer
        /// match it. fBufferByte and StepData are left as they are.
        /// </summary>
        public void ClearBuffer()
        {
            this.isPacketTruncated = false;
            this.TruncatedByte = null;
            this.FinishFlag = false;
            this.LastCommRecvTime = DateTime.Now;
            this.CntSendPacket = 0;
            this.CntErrorSend = 0;
            this.CntReceivePacket = 0;
            this.CntErrorReceive = 0;
            this.CntErrorHWReceive = 0;

            this.WaitData.Clear();
        }

        /// <summary>
        /// Set by AddBuffering when a received buffer starts with 0x04 or 0x06. StepWaitResponse
        /// and SendReceiveOneByte reset it to 0 and poll it for a one-byte reply, so no other byte
        /// value reaches them.
        /// </summary>
        private byte OneByte = 0;

        /// <summary>
        /// Holds HID report bytes received so far whose total is not yet a whole number of reports.
        /// fBufferTranscated says whether it holds anything.
        /// </summary>
        private byte[] fBufferByte = null;
        private bool fBufferTranscated = false;
        /// <summary>
        /// Empty input is ignored here. The other overload also rejects a non-positive length.
        /// </summary>
        public void AddBuffering(byte[] data)
        {
            if (data.Length == 0) return;
            this.AddBuffering(data, data.Length);
        }
        /// <summary>
        /// Runs on whichever thread delivered the bytes. It rebuilds HID reports, prepends any
        /// partial packet, strips a leading single control byte, then cuts and decodes packets one
        /// by one. Each packet goes to a waiting request, a step handshake or the OnReceivePacket
        /// event.
        /// </summary>
        public void AddBuffering(byte[] data, int trLength)
        {
            if (this.FinishFlag) return;
            if (trLength <= 0) return;

            // HID framing is undone only when pHand.FixedBufferSize is above zero. OpenHID sets
            // it, and nothing in this class sets it back to zero.
            if (pHand.FixedBufferSize > 0)
            {
                byte[] TmpData = null;
                // Joins the leftover bytes from the previous call with the new ones before
                // checking for whole reports.
                if (fBufferTranscated)
                {
                    TmpData = new byte[trLength + this.fBufferByte.Length];
 
                    Array.Copy(this.fBufferByte, 0, TmpData, 0, this.fBufferByte.Length);
                    Array.Copy(data, 0, TmpData, this.fBufferByte.Length, trLength);
                    this.fBufferTranscated = false;
                }
                else
                {
                    // Uses the caller's array directly when all of it is valid. Otherwise it
                    // copies only the first trLength bytes.
                    if(data.Length == trLength)
                    {
                        TmpData = data;
                    }
                    else
                    {
                        TmpData = new byte[trLength];
                        Array.Copy(data, 0, TmpData, 0,trLength);
                    }
                }


                // Only whole reports are unpacked. For example, two 64-byte reports with count
                // bytes 63 and 4 give a 128-byte TmpData2 holding 67 payload bytes, and trLength
                // becomes 67.
                if (TmpData.Length % pHand.FixedBufferSize == 0)
                {
                    byte[] TmpData2 = new byte[(int)Math.Ceiling((double)TmpData.Length / pHand.FixedBufferSize) * pHand.FixedBufferSize];
                    int setPos = 0;
                    int setPos2 = 0;
                    while (setPos < TmpData.Length)
                    {
                        // The count byte says how many payload bytes of this report are real.
                        // setPos then skips the rest of the report, whatever that count was.
                        int cntGet = TmpData[setPos++];
                        Array.Copy(TmpData, setPos, TmpData2, setPos2, cntGet);
                        setPos += (pHand.FixedBufferSize - 1);
                        setPos2 += cntGet;
                    }
                    data = TmpData2;
                    trLength = setPos2;
                }
                else
                {
                    // Partial report data is kept and nothing is parsed until later bytes complete
                    // it.
                    this.fBufferByte = TmpData;
                    this.fBufferTranscated = true;
                    return;
                }
            }

           
            // Stamps the time of the last receive.
            this.LastCommRecvTime = System.DateTime.Now;

            List<HWPACKET> TmpPacketList = new List<HWPACKET>();

            // Bytes held back from an incomplete packet last time go in front, so GetPacketBytes
            // sees the packet from its start.
            if (this.isPacketTruncated)
            {
                byte[] NewBuffer = new byte[trLength + this.TruncatedByte.Length];
                Array.Copy(this.TruncatedByte, 0, NewBuffer, 0, this.TruncatedByte.Length);
                Array.Copy(data, 0, NewBuffer, this.TruncatedByte.Length, trLength);
                data = NewBuffer;
                trLength += this.TruncatedByte.Length;
                this.isPacketTruncated = false;
            }


            // A buffer starting with 0x04 or 0x06 has that byte recorded in OneByte for the
            // one-byte waits and removed. A buffer of just that byte ends here. Otherwise the rest
            // is parsed as packets.
            if (data[0] == 0x04 || data[0] == 0x06)
            {
                OneByte = data[0];
                if (trLength != 1)
                {
                    Debug.Print("trLenght = " + trLength.ToString());

                    byte[] NewBuffer = new byte[trLength -1];
                    Buffer.BlockCopy(data, 1, NewBuffer, 0, trLength - 1);
                    data = NewBuffer;
                    trLength -= 1;
                }
                else
                {
                    return;
                }
            }
            // pHand.GetPacketBytes advances Pos past each packet it cuts, so one buffer can yield
            // several packets in order.
            int Pos = 0;
            while (Pos < trLength)
            {
                

                GetPacketResult gpr = this.pHand.GetPacketBytes(data, ref Pos, trLength);


                if (gpr.Error)
                {
                    // The whole buffer goes to ErroredBytes, including any packets already handled
                    // earlier in this loop.
                    for (int i = 0; i < trLength; i++)
                        this.ErroredBytes.Add(data[i]);

                    this.CntErrorReceive ++;

                    this.CallReceivePacket(new OnReceivePacketEventArgs(new HWPACKET(),PacketReceiveFlag.PacketResultError, gpr.ErrorMessage));
                    // A framing error discards all receive state through ClearBuffer, including
                    // pending WaitData entries, and stops parsing this buffer.
                    this.ClearBuffer();
                    return;
                }

              

                // The rest of the buffer is an incomplete packet. It is saved for the next call
                // and parsing stops.
                if (gpr.isPacketTruncated)
                {
                    this.isPacketTruncated = true;
                    this.TruncatedByte = gpr.Packet;
                    return;
                }

         

                // A packet that frames correctly but fails decoding is reported as PacketError and
                // not matched against any waiter.
                HWPACKET Pkt = this.pHand.DeCodePacket(gpr.Packet, true);

                if (Pkt.AnyError)
                {
                    this.CntErrorReceive++;
                    this.CallReceivePacket(new OnReceivePacketEventArgs(Pkt, PacketReceiveFlag.PacketError, Pkt.ErrorType.ToString()));
                }
                else
                {
                    bool EventCode = false;

                    if (this.WaitData.Count > 0)
                    {
                        try
                        {
                            foreach (HWWaitResponseResult wrr in this.WaitData)
                            {
                                // Every entry is checked. The break leaves only the inner loop
                                // over one entry's codes, so several waiting entries can be
                                // signalled by the same packet.
                                for (int i = 0; i < wrr.ResponseTargetCode.Length; i++)
                                {
                                    bool isTrue = false;
                                    isTrue = wrr.ResponseTargetCode[i] == Pkt.Code && wrr.SendOperationNo == Pkt.OperationNo;
                                    // With packet type 6 a match also needs the request's
                                    // destination plus the configured source to equal the packet's
                                    // DST field. For example, SendDest 2 and SRC 1 require DST 3.
                                    if (this.Config.PACKETTYPE == 6) isTrue = wrr.ResponseTargetCode[i] == Pkt.Code && wrr.SendOperationNo == Pkt.OperationNo && wrr.SendDest + Config.SRC == Pkt.DST;
                                    if (isTrue)
                                    {
                                        wrr.ResponseTime = DateTime.Now;
                                        wrr.ResponseCode = Pkt.Code;
                                        wrr.ResponsePacket = Pkt;
                                        wrr.Event.Set();
                                        EventCode = true;
                                        // With FinishFlag set, all waiters are dropped after the
                                        // first match. The foreach then hits a changed list, and
                                        // the surrounding catch ends the loop.
                                        if (this.FinishFlag) this.WaitData.Clear();
                                        break;
                                    }
                                }
                            }
                        }
                        catch { }
                    }
                    bool WaitStepExec = false;
                    if (this.StepData.Count > 0)
                    {
                        try
                        {
                            foreach (HWStepResponseResult wrr in this.StepData)
                            {
                                bool isTrue = false;
                                // Before step 2 a response must carry the same operation number as
                                // the request. From step 2 on it must carry that number plus one,
                                // matching the follow-up frame. A packet with code 0x02 matches
                                // every step entry.
                                isTrue = ((wrr.LastStep < 2 && wrr.SendOperationNo == Pkt.OperationNo) || (wrr.LastStep >= 2 && wrr.SendOperationNo + 1 == Pkt.OperationNo)) || Pkt.Code == 0x02;

                                if (isTrue)
                                {
                                    wrr.ResponseTime = DateTime.Now;
                                    wrr.ResponseCode = Pkt.Code;
                                    wrr.ResponsePacket = Pkt;
                                    // ProcessEvent is reset before Event is set, so the wait below
                                    // cannot see a signal left from an earlier step.
                                    wrr.ProcessEvent.Reset();
                                    wrr.Event.Set();
                                    iasm.DoEvents(false);

                                    WaitStepExec = true;
                                    DateTime dtsProc = DateTime.Now;
                                    // Holds the receive thread for up to 2000 ms, until
                                    // StepWaitResponse sets ProcessEvent after taking the packet.
                                    // The next packet cannot be handled until then.
                                    while (true)
                                    {
                                        if (wrr.ProcessEvent.WaitOne(10, true)) break;
                                        if (DateTime.Now.Subtract(dtsProc).TotalMilliseconds >= (2000)) break;
                                        iasm.DoEvents(false);
                                    }

                                    if (this.FinishFlag) this.StepData.Clear();
                                }
                            }
                        }
                        catch { }
                    }
                    // A packet taken by a step handshake raises no event here, because
                    // StepWaitResponse raises its own success event.
                    if (!WaitStepExec)
                    {
                        // COMMDEFINE decides, per ProductID and packet code, whether a well-formed
                        // packet reports a device error. Such packets count in CntErrorHWReceive
                        // and are flagged HWError.
                        if (COMMDEFINE.isPacketErrorType(this.ProductID, Pkt.Code))
                        {
                            this.CntErrorHWReceive++;
                            this.CallReceivePacket(new OnReceivePacketEventArgs(Pkt, EventCode, PacketReceiveFlag.HWError, Pkt.ErrorType.ToString()));
                        }
                        else
                        {
                            this.CntReceivePacket++;
                            // EventCode tells handlers whether the packet also answered a pending
                            // SendWaitResponse.
                            this.CallReceivePacket(new OnReceivePacketEventArgs(Pkt, EventCode, PacketReceiveFlag.Success, ""));
                        }
                    }
                }
            }

                

            
        }


        /// <summary>
        /// Taken only inside Send's HID branch, nested under LockSend.
        /// </summary>
        private Object SendLock = new Object();


        /// <summary>
        /// 메시지 응답시까지 대기상태로 되돌아옵니다.
        /// </summary>
        public HWWaitResponseResult SendWaitResponse(int TimeOutSeconds, ushort SendCode, byte[] Data, int OperationNo, ushort ResponseCode)
        {
            // Waits for a single response code and shows no progress text.
            return SendWaitResponse(TimeOutSeconds, SendCode, Data, OperationNo, new ushort[] { ResponseCode }, null);
        }

        public bool HaveWaitData(ushort ResponseTargetCode)
        {
            return HaveWaitData(new ushort[] { ResponseTargetCode });
        }

        /// <summary>
        /// True when any pending SendWaitResponse entry lists any of the given codes. If FinishFlag
        /// is set during the scan, the result found so far is returned.
        /// </summary>
        public bool HaveWaitData(ushort[] ResponseTargetCode)
        {
            bool Result = false;
            for (int i = 0; i < this.WaitData.Count; i++)
            {

                for (int k = 0; k < this.WaitData[i].ResponseTargetCode.Length; k++)
                {
                    for (int j = 0; j < ResponseTargetCode.Length; j++)
                    {
                        if (this.FinishFlag) return Result;
                        if (this.WaitData[i].ResponseTargetCode[k] == ResponseTargetCode[j])
                        {
                            Result = true;
                            break;
                        }
                    }
                }
            }

            return Result;
        }


        /// <summary>
        /// 메시지 응답시까지 대기상태로 되돌아옵니다.
        /// </summary>
        public HWWaitResponseResult SendWaitResponse(int TimeOutSeconds, ushort SendCode, byte[] Data, int OperationNo, ushort[] ResponseTargetCode, Control DisplayControl)
        {
            // Uses no type data and destination 0.
            return SendWaitResponse(TimeOutSeconds, SendCode, Data, OperationNo, null, 0, ResponseTargetCode, DisplayControl);


        }

        public HWWaitResponseResult SendWaitResponse(int TimeOutSeconds, ushort SendCode, byte[] Data, int OperationNo, string[] typeData, ushort DestID, ushort[] ResponseTargetCode, Control DisplayControl)
        {
            // Encodes the data as byte data.
            return SendWaitResponse(TimeOutSeconds, SendCode, Data, OperationNo, typeData, DestID, sydetro.Base.Socket.PacketDataType.BYTES_DATA, ResponseTargetCode, DisplayControl);
        }

        /// <summary>
        /// Registers a wait entry, sends the frame, then polls the entry's Event every 10 ms until
        /// AddBuffering sets it, the time runs out, FinishFlag is set or Config.CancleComm is
        /// raised. TimeOutSeconds is compared with elapsed milliseconds. Calls on this instance are
        /// serialised by lock(this), and the keep-alive timer calls this method too.
        /// </summary>
        public HWWaitResponseResult SendWaitResponse(int TimeOutSeconds, ushort SendCode, byte[] Data, int OperationNo, string[] typeData, ushort DestID, sydetro.Base.Socket.PacketDataType DataType, ushort[] ResponseTargetCode, Control DisplayControl)
        {
            // Recorded before the lock is taken.
            this.LastSendCommCode = SendCode;

            lock(this)
            {
                HWWaitResponseResult result = new HWWaitResponseResult();
                result.isSuccess = false;
                result.SendCode = SendCode;
                result.TimeOutSeconds = TimeOutSeconds;
                result.ResponseTargetCode = ResponseTargetCode;


                // If a pending entry already waits for one of the same codes, that entry is reused
                // and no second one is added, so one response sets a single Event.
                bool isExisted = false;
                HWWaitResponseResult tmpResult = new HWWaitResponseResult();
                tmpResult.Event.Reset();
                tmpResult.ResponseTargetCode = ResponseTargetCode;
                tmpResult.SendDest = DestID;
                tmpResult.SendOperationNo = OperationNo;
                for (int i = 0; i < this.WaitData.Count; i++)
                {

                    for (int k = 0; k < this.WaitData[i].ResponseTargetCode.Length; k++)
                    {
                        for (int j = 0; j < ResponseTargetCode.Length; j++)
                        {
                            // A set FinishFlag ends the call before anything is sent. The result
                            // then has isSuccess false and no message.
                            if (this.FinishFlag) return result;
                            bool isTrue = this.WaitData[i].ResponseTargetCode[k] == ResponseTargetCode[j];
                            if (isTrue)
                            {
                                tmpResult = this.WaitData[i];
                                isExisted = true;
                                
                                break;
                            }
                        }
                    }
                }

                // The entry must be registered before the frame is sent, so a quick reply can
                // still be matched by the receive thread.
                if (!isExisted)
                {
                    this.WaitData.Add(tmpResult);
                }

                if (DisplayControl != null)
                {
                    ExtensionControl.BeginInvokeEx(DisplayControl, new Action(delegate ()
                    {
                        DisplayControl.Text = "Sending Request..";
                    }),AggregateExceptionHandle.MessageBox);
                }
                result.SendTime = DateTime.Now;
                byte[] Buffer = null;
                if (Data == null)
                {
                    Buffer = pHand.EnCodePacket(SendCode,null,OperationNo,typeData,DestID,DataType);
                }
                else
                {
                    Buffer = pHand.EnCodePacket(SendCode, Data, OperationNo,typeData, DestID, DataType);
                }
                // Goes through the locked Send, so the send event and counters apply. A failed
                // send returns at once, and the entry stays in WaitData.
                HWSendResult hSendResult = this.Send(Buffer,1000);
                result.isSendSuccess = hSendResult.isSuccess;
                result.SendPacket = hSendResult.SendPacket;
                if (!hSendResult.isSuccess)
                {
                    result.ErrorMessage = hSendResult.ErrorMessage;
                    return result;
                }


                DateTime dtStart = DateTime.Now;
                while (true)
                {

                    TimeSpan ats = DateTime.Now.Subtract(dtStart);
                    // Remaining time in milliseconds. For example, with TimeOutSeconds 3000 and
                    // 1200 ms elapsed it is 1800. At 3000 ms it reaches zero and the call reports
                    // TimeOut.
                    double dwaitTime = TimeOutSeconds - ats.TotalMilliseconds;
                    if (dwaitTime <= 0) dwaitTime = 0;
                    if (dwaitTime <= 0 || this.FinishFlag)
                    {
                        result.isReceiveSuccess = false;
                        result.ErrorMessage = "TimeOut";
                        // A timeout, or FinishFlag, raises a TimeOutError packet event with an
                        // empty packet, unless FinishFlag is set, because CallReceivePacket then
                        // raises nothing.
                        this.CallReceivePacket(new OnReceivePacketEventArgs(new HWPACKET(), PacketReceiveFlag.TimeOutError, result.ErrorMessage));
                        break;
                    }
                    if (DisplayControl != null) DisplayControl.Text = "Wait for response - " + dwaitTime.ToString() + " seconds left..";

                    try
                    {
                        // Copies the response that AddBuffering stored in the shared entry before
                        // returning.
                        if (tmpResult.Event.WaitOne(10, true))
                        {
                            result.isSuccess = true;
                            result.isReceiveSuccess = true;
                            result.ResponseCode = tmpResult.ResponseCode;
                            result.ResponsePacket = tmpResult.ResponsePacket;
                            if (DisplayControl != null) DisplayControl.Text = "Received Response from Remote Machine..";
                            result.ResponseTime = DateTime.Now;
                            break;
                        }
                    }
                    catch
                    {
                        break;
                    }
                    // Cancellation is checked only between 10 ms polls, and it raises a
                    // CancleByUser event.
                    if (this.Config.CancleComm)
                    {
                        result.isReceiveSuccess = false;
                        result.ErrorMessage = "Cancel By User";
                        this.CallReceivePacket(new OnReceivePacketEventArgs(new HWPACKET(), PacketReceiveFlag.CancleByUser, result.ErrorMessage));
                        break;
                    }

                    iasm.DoEvents(false);
                }

                if (!result.isSuccess)
                {
                    if (DisplayControl != null) DisplayControl.Text = "Error Receive (Time Out)..";

                }

                // The span between ResponseTime and SendTime. ResponseTime is set only on a
                // received response.
                result.Times = result.ResponseTime.Subtract(result.SendTime);
                try
                {
                    // Removes the entry on every path that reaches the end.
                    this.WaitData.Remove(tmpResult);
                }
                catch { }

                
                return result;
            }
        }

        public class SocketBeforeConnectArgs : EventArgs
        {
            public SocketBeforeConnectArgs()
            {
            }
        }
        /// <summary>
        /// Raised by SocketConnect just before it creates the TCP socket.
        /// </summary>
        public event EventHandler<SocketBeforeConnectArgs> OnSocketBeforeConnect;
        public void FireSocketBeforeConnect()
        {
            FireSocketBeforeConnect(new SocketBeforeConnectArgs());
        }
        public void FireSocketBeforeConnect(SocketBeforeConnectArgs e)
        {
            if (OnSocketBeforeConnect != null) OnSocketBeforeConnect(this, e);
        }
        public class SocketConnectErrorArgs : EventArgs
        {
            public ConnectErrorCode Code;
            public string Message;
            public string DeveloperMessage;
            public SocketConnectErrorArgs(ConnectErrorCode _Code, string _Message, string _DeveloperMessage)
            {
                Code = _Code;
                Message = _Message;
                DeveloperMessage = _DeveloperMessage;
            }
        }
        /// <summary>
        /// Raised when a TCP connect, a UDP open or a UDP receive fails. Code gives the category
        /// and DeveloperMessage the exception text.
        /// </summary>
        public event EventHandler<SocketConnectErrorArgs> OnSocketConnectError;
        public void FireSocketConnectError(ConnectErrorCode _Code, string _Message, string _DeveloperMessage)
        {
            SocketConnectErrorArgs e = new SocketConnectErrorArgs(_Code, _Message, _DeveloperMessage);
            FireSocketConnectError(e);
        }
        public void FireSocketConnectError(SocketConnectErrorArgs e)
        {
            if (OnSocketConnectError != null) OnSocketConnectError(this, e);
        }
        public class SocketConnectingArgs : EventArgs
        {
            public string ConnectingMessage;
            public SocketConnectingArgs(string _ConnectingMessage)
            {
                ConnectingMessage = _ConnectingMessage;
            }
        }
        /// <summary>
        /// Progress text raised while a TCP connect is under way.
        /// </summary>
        public event EventHandler<SocketConnectingArgs> OnSocketConnecting;
        public void FireSocketConnecting(string _ConnectingMessage)
        {
            SocketConnectingArgs e = new SocketConnectingArgs(_ConnectingMessage);
            FireSocketConnecting(e);
        }
        public void FireSocketConnecting(SocketConnectingArgs e)
        {
            if (OnSocketConnecting != null) OnSocketConnecting(this, e);
        }

        public class SocketConnectedArgs : EventArgs
        {
            public SocketConnectedArgs()
            {
            }
        }
        /// <summary>
        /// Raised from the connect callback once the TCP socket is set up and receiving.
        /// </summary>
        public event EventHandler<SocketConnectedArgs> OnSocketConnected;
        public void FireSocketConnected()
        {
            FireSocketConnected(new SocketConnectedArgs());
        }
        public void FireSocketConnected(SocketConnectedArgs e)
        {
            if (OnSocketConnected != null) OnSocketConnected(this, e);
        }

        public class SocketDisConnectedArgs : EventArgs
        {
            public DisConnectedCode Code;
            public string Message;
            public string Caption = "INFORMATION";
            public MessageBoxButtons Buttons = MessageBoxButtons.OK;
            public MessageBoxIcon Icons = MessageBoxIcon.Asterisk;
            public SocketDisConnectedArgs(DisConnectedCode m_Code, string m_Message, string Caption = "INFORMATION", MessageBoxButtons buttons = MessageBoxButtons.OK, MessageBoxIcon icon = MessageBoxIcon.Asterisk)
            {
                Code = m_Code;
                Message = m_Message;
                this.Caption = Caption;
                Buttons = buttons;
                Icons = icon;
            }
        }
        /// <summary>
        /// Raised by SocketDisConnect. The caption, buttons and icon are passed through for whoever
        /// shows the message.
        /// </summary>
        public event EventHandler<SocketDisConnectedArgs> OnSocketDisConnected;
        public void FireSocketDisConnected(DisConnectedCode m_Code, string m_Message, string Caption = "INFORMATION", MessageBoxButtons buttons = MessageBoxButtons.OK, MessageBoxIcon icon = MessageBoxIcon.Asterisk)
        {
            FireSocketDisConnected(new SocketDisConnectedArgs(m_Code, m_Message, Caption, buttons, icon));
        }
        public void FireSocketDisConnected(SocketDisConnectedArgs e)
        {
            if (OnSocketDisConnected != null) OnSocketDisConnected(this, e);
        }

        public bool SocketConnected
        {
            // Reflects Socket.Connected, which reports the state as of the last socket operation.
            get { return this.m_sock != null && this.m_sock.Connected; }
        }
        /// <summary>
        /// Starts a non-blocking TCP connect and returns at once. The outcome arrives through
        /// OnSocketConnected or OnSocketConnectError from SocketConnectResult. The keep-alive
        /// settings given here take effect in the timer only after the socket is connected.
        /// </summary>
        public void SocketConnect(string Address, int Port, bool UseKeepAlive, ushort KeepAliveRequestCode, ushort KeepAliveResponseCode)
        {
            // A socket that is connected is refused with ALREADY_CONNECTED. A socket that exists
            // but is not connected is replaced below.
            if (this.m_sock != null && this.m_sock.Connected)
            {
                FireSocketConnectError(ConnectErrorCode.ALREADY_CONNECTED, "Socket already connected.", "");
                return;
            }

            this.ConnectingWork = true;

            this.UseSocketKeepAlive = UseKeepAlive;
            this.SocketKeepAliveRequestCode = KeepAliveRequestCode;
            this.SocketKeepAliveResponseCode = KeepAliveResponseCode;
            FireSocketBeforeConnect();
            this.m_sock = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
            // Both buffer sizes come from SOCKETDEFINE.FileMaxBuffer. Nagle's delay is disabled so
            // small frames go out immediately.
            this.m_sock.Blocking = false;
            this.m_sock.ReceiveBufferSize = SOCKETDEFINE.FileMaxBuffer;
            this.m_sock.SendBufferSize = SOCKETDEFINE.FileMaxBuffer;
            this.m_sock.NoDelay = true;
            FireSocketConnecting(iasm.Module.GetIasmResource("__IAS_0019", "{a}에 접속중입니다.").Replace("{a}", Address) + "..");

            AsyncCallback callback = new AsyncCallback(SocketConnectResult);
            try
            {
                // The socket is passed as the state object, so the callback works on the socket
                // this call created.
                this.m_sock.BeginConnect(Address, Port, callback, this.m_sock);
            }
            catch (SocketException ex)
            {
                this.ConnectingWork = false;
                // One specific socket error code gets its own message. Every other failure uses a
                // general one.
                if (ex.ErrorCode == 10065)
                {
                    FireSocketConnectError(ConnectErrorCode.AUTH_COMM_FAIL, "클라이언트에 IP가 없거나 틀립니다.", ex.ToTrim());
                }
                else
                {
                    FireSocketConnectError(ConnectErrorCode.AUTH_COMM_FAIL, "처리가 필요한 소켓 오류 입니다.", ex.ToTrim());
                }
            }
            catch (Exception ex)
            {
                this.ConnectingWork = false;
                FireSocketConnectError(ConnectErrorCode.AUTH_COMM_FAIL, "처리가 필요한 일반 오류 입니다.", ex.ToTrim());
            }
        }
        /// <summary>
        /// Completes the connect on a thread-pool thread. An EndConnect exception is kept as
        /// developer text, and the Connected check decides success. On success it applies the
        /// default options, starts the receive loop, then raises OnSocketConnected.
        /// </summary>
        private void SocketConnectResult(IAsyncResult ar)
        {

            Socket sock = (Socket)ar.AsyncState;
            string rs = "";
            if (sock != null)
            {
                try
                {
                    sock.EndConnect(ar);
                }
                catch (Exception ex)
                {
                    rs = ex.ToTrim();
                }

            }

            FireSocketConnecting(iasm.Module.GetIasmResource("__IAS_0031","접속 여부를 확인하고 있습니다."));
            if (!sock.Connected)
            {
                this.ConnectingWork = false;
                FireSocketConnectError(ConnectErrorCode.CONNECT_FAIL, "Unable to connect to remote machine",rs);
            }
            else
            {
                IPEndPoint remoteIpEndPoint = (IPEndPoint)sock.RemoteEndPoint;
                IPEndPoint localIpEndPoint = (IPEndPoint)sock.LocalEndPoint;
                try
                {
                    // SOCKETDEFINE.DefaultOption is applied to m_sock, which is the same socket
                    // passed in as the state object.
                    SOCKETDEFINE.DefaultOption(this.m_sock);
                }
                catch (SocketException ex)
                {
                    FireSocketConnectError(ConnectErrorCode.CONNECT_FAIL, "Unable to connect to remote machine (SocketFail)", ex.ToTrim());
                    this.ConnectingWork = false;
                    return;
                }
                catch (Exception ex)
                {
                    FireSocketConnectError(ConnectErrorCode.CONNECT_FAIL, "Unable to connect to remote machine (SocketFail)", ex.ToTrim());
                    this.ConnectingWork = false;
                    return;
                }


                try
                {
                    System.AsyncCallback callback = new AsyncCallback(SocketRecievedData);

                    // m_byBuff is created once, at SOCKETDEFINE.MaxBuffer bytes, and reused by the
                    // TCP and UDP receive loops.
                    if (m_byBuff == null) m_byBuff = new byte[SOCKETDEFINE.MaxBuffer];
                    sock.BeginReceive(m_byBuff, 0, m_byBuff.Length, SocketFlags.None,
                        callback, sock);
                }
                catch (SocketException ex)
                {
                    FireSocketConnectError(ConnectErrorCode.REFUSE_BY_MACHINE, "Unable to connect to remote machine (refuse by remote machine)", ex.ToString());
                    this.ConnectingWork = false;
                    return;
                }


                // ConnectingWork is cleared only after the connected event, so handlers still see
                // the connect as in progress.
                FireSocketConnected();
                this.ConnectingWork = false;
            }
        }
        private byte[] m_byBuff = null;
        /// <summary>
        /// Each completion passes the received bytes to AddBuffering on this callback thread, then
        /// posts the next receive into the same buffer. Parsing must finish before the buffer is
        /// reused.
        /// </summary>
        private void SocketRecievedData(IAsyncResult ar)
        {

            Socket sock = (Socket)ar.AsyncState;
            if (!sock.Connected)
            {
                return;
            }

            int iRx = 0;

            try
            {
                iRx = sock.EndReceive(ar);
                if (iRx > 0)
                {
                    // AddBuffering copies any bytes it keeps between calls, so m_byBuff can be
                    // refilled by the next receive.
                    this.AddBuffering(m_byBuff, iRx);

                    try
                    {
                        sock.BeginReceive(m_byBuff, 0, m_byBuff.Length, SocketFlags.None,
                          new AsyncCallback(SocketRecievedData), sock);
                    }
                    catch
                    {
                    }
                }
                else if (iRx == 0)
                {
                    // A zero-byte read means the peer closed the connection. The socket is torn
                    // down and OnSocketDisConnected is raised.
                    SocketDisConnect(DisConnectedCode.FROM_SERVER_DISCONNECTED, true);
                }
            }
            catch (SocketException ex)
            {
                try
                {
                    iRx = -1;
                    // Three specific socket error codes end the connection with a disconnect
                    // event. Any other code is shown in a message box, and the receive loop stops
                    // without another read being posted.
                    if (ex.ErrorCode == 10053)
                    {
                        SocketDisConnect(DisConnectedCode.FROM_ERROR_DISCONNECTED, true, "서버와 연결이 정상적이지 않습니다. (" + ex.ErrorCode.ToString() + ")", "DisConnected", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                    else if (ex.ErrorCode == 10054)
                    {
                        SocketDisConnect(DisConnectedCode.FROM_SERVER_DISCONNECTED, true);
                    }
                    else if (ex.ErrorCode == 10060)
                    {
                        SocketDisConnect(DisConnectedCode.FROM_SERVER_DISCONNECTED, true);
                    }
                    else
                    {
                        MessageBox.Show("[ERRORCODE : " + ex.ErrorCode.ToString() + "]\n" + ex.ToString());
                    }
                }
                catch { }
            }
        }


        public void SocketDisConnect()
        {
            SocketDisConnect(DisConnectedCode.NORMAL_DISCONNECTED, true);
        }
        public void SocketDisConnect(DisConnectedCode Code, bool fireDisConnected)
        {
            SocketDisConnect(Code, fireDisConnected, "", "DisConnected", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

        }
        /// <summary>
        /// 소켓 통신을 닫는다
        /// </summary>
        public void SocketDisConnect(DisConnectedCode Code, bool fireDisConnected, string Message, string Caption = "DisConnected", MessageBoxButtons buttons = MessageBoxButtons.OK, MessageBoxIcon icon = MessageBoxIcon.Asterisk)
        {
            // Shutdown and Close are attempted with their exceptions swallowed, and m_sock is set
            // to null, whether or not the socket was connected. A later SocketConnect therefore
            // starts from a new socket.
            if (this.m_sock != null)
            {

                if (this.m_sock.Connected)
                {
                    try
                    {
                        this.m_sock.Shutdown(SocketShutdown.Both);
                        this.m_sock.Close();
                    }
                    catch
                    {
                    }
                    this.m_sock = null;
                }
                else
                {
                    try
                    {
                        this.m_sock.Shutdown(SocketShutdown.Both);
                    }
                    catch { }
                    try
                    {
                        this.m_sock.Close();
                    }
                    catch { }
                    this.m_sock = null;
                }
            }
            // An empty message is replaced by the default text, and the caption, buttons and icon
            // are then ignored.
            if (fireDisConnected)
            {
                if (Message != "")
                {
                    FireSocketDisConnected(Code, Message, Caption, buttons, icon);
                }
                else
                {
                    FireSocketDisConnected(Code, "DisConnected..", "INFORMATION", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
        }

        /// <summary>
        /// UDP receive loop: each datagram is passed to AddBuffering and the next receive is
        /// posted. A socket error raises OnSocketConnectError and no further receive is posted.
        /// </summary>
        private void UDPSocketRecievedData(IAsyncResult ar)
        {
            Socket sock = (Socket)ar.AsyncState;
            if (sock == null)
            {
                return;
            }
            int iRx = 0;
            try
            {
                // Fills tempRemoteEP with the datagram's sender.
                iRx = sock.EndReceiveFrom(ar, ref tempRemoteEP);
                if (iRx > 0)
                {
                    this.AddBuffering(m_byBuff, iRx);
                    try
                    {
                        sock.BeginReceiveFrom(m_byBuff, 0, m_byBuff.Length, SocketFlags.None, ref tempRemoteEP,
                          new AsyncCallback(UDPSocketRecievedData), sock);
                    }
                    catch
                    {

                    }
                }
            }
            catch (SocketException ex)
            {
                try
                {
                    FireSocketConnectError(ConnectErrorCode.REFUSE_BY_MACHINE, "[ERRORCODE : " + ex.ErrorCode.ToString() + "]", ex.ToString());
                }
                catch { }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Closes and nulls m_sock without raising any event. The finally makes sure the field is
        /// cleared.
        /// </summary>
        public void UDPSocketClose()
        {
            if (this.m_sock != null)
            {
                try
                {
                    try
                    {
                        this.m_sock.Close();
                    }
                    catch { }
                }
                finally
                {
                    this.m_sock = null;
                }
            }
        }
        /// <summary>
        /// Opens a UDP socket connected to the target, so it is refused while any TCP or UDP socket
        /// is still held in m_sock. udpEndPoint is set here for Send.
        /// </summary>
        public void UDPSocketOpen(string Address, int Port)
        {
            if (this.m_sock != null)
            {
                FireSocketConnectError(ConnectErrorCode.ALREADY_CONNECTED, "Socket already connected.", "");
                return;
            }

            // IPAddress.Parse throws on text that is not an IP address, and this call does not
            // catch it.
            this.udpEndPoint = new IPEndPoint(IPAddress.Parse(Address), Port);
            tempRemoteEP = this.udpEndPoint;
            this.m_sock = new Socket(AddressFamily.InterNetwork, SocketType.Dgram, ProtocolType.Udp);
            this.m_sock.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReceiveTimeout, 3000);
            this.m_sock.ReceiveBufferSize = SOCKETDEFINE.FileMaxBuffer;
            this.m_sock.SendBufferSize = SOCKETDEFINE.FileMaxBuffer;


            // Connect on a datagram socket only fixes the default peer. No handshake takes place.
            this.m_sock.Connect(udpEndPoint);
            try
            {
                System.AsyncCallback callback = new AsyncCallback(UDPSocketRecievedData);

                if (m_byBuff == null) m_byBuff = new byte[SOCKETDEFINE.MaxBuffer];
                this.m_sock.BeginReceiveFrom(m_byBuff, 0, m_byBuff.Length, SocketFlags.None, ref tempRemoteEP,
                    callback, this.m_sock);
            }
            catch (Exception ex)
            {
                FireSocketConnectError(ConnectErrorCode.REFUSE_BY_MACHINE, "Unable to connect to remote machine (refuse by remote machine)", ex.ToString());
                return;
            }
        }


        /// <summary>
        /// The port object is created and its DataReceived handler attached once. Later calls close
        /// the port, apply the new settings and reopen it. Success is taken from IsOpen after Open,
        /// so a failed Open returns the exception text with isSuccess false.
        /// </summary>
        public SuccessFlagResult OpenSerial(string portName, int baudRate, Parity parity, int dataBits = 8, StopBits stopBits = StopBits.One)
        {
            SuccessFlagResult sr = new SuccessFlagResult();
            if (this.serialPort1 == null)
            {
                try
                {
                    this.serialPort1 = new SerialPort(portName, baudRate, parity, dataBits, stopBits);
                }
                catch (Exception ex)
                {
                    sr.ErrorMessage = ex.ToTrim();
                    return sr;
                }
                // Attached only when the object is created, so reopening does not add a second
                // handler.
                this.serialPort1.DataReceived += this.serialPort1_DataReceived;
            }
            try
            {
                // The settings below can be changed only while the port is closed.
                if (this.serialPort1.IsOpen) this.serialPort1.Close();
            }
            catch { }
            try
            {
                this.serialPort1.PortName = portName;
                this.serialPort1.BaudRate = baudRate;
                this.serialPort1.Parity = parity;
                this.serialPort1.DataBits = dataBits;
                this.serialPort1.StopBits = stopBits;
            }
            catch { }
            try
            {
                this.serialPort1.Open();
            }
            catch (Exception ex)
            {
                sr.ErrorMessage = ex.ToTrim();
            }
            sr.isSuccess = this.serialPort1.IsOpen;
            return sr;
        }

        public void CloseSerial()
        {
            if (this.serialPort1 != null)
            {
                try
                {
                    if (this.serialPort1.IsOpen) this.serialPort1.Close();
                }
                catch { }
            }
        }

        /// <summary>
        /// Runs on the serial port's event thread. It reads whatever is buffered now, which can be
        /// part of a packet, and AddBuffering joins the pieces. A read of zero bytes is ignored
        /// there.
        /// </summary>
        private void serialPort1_DataReceived(object sender, SerialDataReceivedEventArgs e)
        {
            SerialPort port = (SerialPort)sender;
            int readCount = port.BytesToRead;
            byte[] readBuffer = new byte[readCount];
            port.Read(readBuffer, 0, readCount);
            this.AddBuffering(readBuffer);
        }



        #region USB

        public bool isSerialOpen
        {
            get
            {
                if (this.serialPort1 != null)
                    return this.serialPort1.IsOpen;
                return false;
            }
        }

        private bool _isUSBOpened = false;
        public bool isUSBOpened
        {
            get { return _isUSBOpened; }
        }

        /// <summary>
        /// Lists the registered LibUsbDotNet devices whose vendor and product IDs equal Config.VID
        /// and Config.PID.
        /// </summary>
        public List<LibUsbDotNet.Main.UsbRegistry> SearchDevice()
        {
            List<LibUsbDotNet.Main.UsbRegistry> Result = new List<LibUsbDotNet.Main.UsbRegistry>();
            for (int i = 0; i < LibUsbDotNet.UsbDevice.AllDevices.Count; i++)
            {
                LibUsbDotNet.Main.UsbRegistry usbRegistry = LibUsbDotNet.UsbDevice.AllDevices[i];
                if (usbRegistry.Vid == this.Config.VID && usbRegistry.Pid == this.Config.PID)
                {
                    Result.Add(usbRegistry);
                }
            }
            return Result;
        }

        /// <summary>
        /// Compares symbolic names after trimming and lowering both sides. With no match, reg stays
        /// null and the next overload returns "Device not presents".
        /// </summary>
        public SuccessFlagResult OpenUSB(string SymbolicName)
        {
            SymbolicName = SymbolicName.ToTrimLower();
            LibUsbDotNet.Main.UsbRegistry reg = null;
            var list = this.SearchDevice();
            foreach (var m in list)
            {
                if (m.SymbolicName.ToTrimLower() == SymbolicName)
                {
                    reg = m;
                    break;
                }
            }

            return OpenUSB(reg);
        }

        /// <summary>
        /// Any open device is closed first. The device is opened, configuration 1 is selected and
        /// interface 0 is claimed when it is a whole device. Endpoint 1 is used for both reading
        /// and writing, and the reader's DataReceived event feeds AddBuffering.
        /// </summary>
        public SuccessFlagResult OpenUSB(LibUsbDotNet.Main.UsbRegistry device)
        {
            SuccessFlagResult sr = new SuccessFlagResult();
            if (device == null)
            {
                sr.ErrorMessage = "Device not presents";
                return sr;
            }
            if (MyUsbDevice != null) CloseUSB();
            if (!device.Open(out MyUsbDevice))
            {
                sr.ErrorMessage = "Can Open Device..";
                return sr;
            }
            if (MyUsbDevice == null)
            {
                sr.ErrorMessage = "Device Not Found";
                return sr;
            }

            // The configuration and claim steps run only when the opened device exposes
            // IUsbDevice. Otherwise the endpoints are opened directly.
            IUsbDevice wholeUsbDevice = MyUsbDevice as IUsbDevice;
            if (!ReferenceEquals(wholeUsbDevice, null))
            {
                wholeUsbDevice.SetConfiguration(1);
                wholeUsbDevice.ClaimInterface(0);
            }

            this.usbreader = MyUsbDevice.OpenEndpointReader(ReadEndpointID.Ep01);
            this.usbwriter = MyUsbDevice.OpenEndpointWriter(WriteEndpointID.Ep01);

            this.usbreader.DataReceived += OnRxEndPointData;
            usbreader.DataReceivedEnabled = true;

            // The same assignment marks the port open for Send and reports success.
            sr.isSuccess = _isUSBOpened = true;
            return sr;
        }

        /// <summary>
        /// Unhooks the reader, releases interface 0, closes the device and resets all handles.
        /// UsbDevice.Exit then releases LibUsbDotNet's global resources, which affects every USB
        /// device in the process.
        /// </summary>
        public void CloseUSB()
        {
            if (this.MyUsbDevice != null && this.MyUsbDevice.IsOpen)
            {
                if (usbreader != null)
                {
                    usbreader.DataReceived -= OnRxEndPointData;
                    usbreader.DataReceivedEnabled = false;
                }

                IUsbDevice wholeUsbDevice = MyUsbDevice as IUsbDevice;
                if (!ReferenceEquals(wholeUsbDevice, null))
                {
                    wholeUsbDevice.ReleaseInterface(0);
                }
                MyUsbDevice.Close();
            }

            MyUsbDevice = null;
            usbreader = null;
            usbwriter = null;
            _isUSBOpened = false;
            LibUsbDotNet.UsbDevice.Exit();
        }

        /// <summary>
        /// Hands only the e.Count valid bytes of the endpoint buffer to AddBuffering.
        /// </summary>
        private void OnRxEndPointData(object sender, EndpointDataEventArgs e)
        {
            this.AddBuffering(e.Buffer, e.Count);
        }

        #endregion USB



        private bool _HidConnected = false;
        /// <summary>
        /// Tracks the HID connection state. The device's connect and disconnect callbacks update
        /// it, and so do OpenHID and CloseHID.
        /// </summary>
        public bool HidConnected
        {
            get { return _HidConnected; }
            set
            {
                if (this._HidConnected != value)
                {
                    this._HidConnected = value;
                }
            }
        }

        /// <summary>
        /// Any previous HID device is closed first. The report size goes into pHand, which turns on
        /// report splitting in Send and report rebuilding in AddBuffering. The device is created
        /// and its three events hooked before Connect is called.
        /// </summary>
        public SuccessFlagResult OpenHID(int vendorId, int productId, string DevicePath = "", int FixedBufferSize = 64)
        {
            SuccessFlagResult sr = new SuccessFlagResult();

            if (this.Device != null) CloseHID();

            this.pHand.FixedBufferSize = FixedBufferSize;

            Device = new UsbHid.UsbHidDevice(vendorId, productId, DevicePath);
            Device.OnConnected += new UsbHid.UsbHidDevice.ConnectedDelegate(this.DeviceOnConnected);
            Device.OnDisConnected += new UsbHid.UsbHidDevice.DisConnectedDelegate(this.DeviceOnDisConnected);
            Device.DataReceived += new UsbHid.UsbHidDevice.DataReceivedDelegate(this.DeviceDataReceived);

            // Success only when the device connected (also kept in HidConnected).
            sr.isSuccess = this._HidConnected = Device.Connect();
            if (!sr.isSuccess) sr.ErrorMessage = "Device not presents";

            return sr;
        }

        /// <summary>
        /// Unhooks the three handlers and disconnects the device. HidConnected is set to false even
        /// when no device was open.
        /// </summary>
        public void CloseHID()
        {
            if (Device != null)
            {
                Device.OnConnected -= new UsbHid.UsbHidDevice.ConnectedDelegate(DeviceOnConnected);
                Device.OnDisConnected -= new UsbHid.UsbHidDevice.DisConnectedDelegate(DeviceOnDisConnected);
                Device.DataReceived -= new UsbHid.UsbHidDevice.DataReceivedDelegate(DeviceDataReceived);
                Device.Disconnect();
                Device = null;

                GC.Collect();
                System.Diagnostics.Debug.WriteLine("---------------------->>> CloseHID");
            }
            HidConnected = false;
        }

        /// <summary>
        /// Drops the first byte of every HID buffer and passes the rest to AddBuffering, which
        /// expects it to hold whole FixedBufferSize reports. A buffer of only that first byte is
        /// ignored.
        /// </summary>
        private void DeviceDataReceived(byte[] data)
        {
            if (data.Length == 1) return;

            byte[] NewBuffer = new byte[data.Length - 1];
            Buffer.BlockCopy(data, 1, NewBuffer, 0, NewBuffer.Length);
            this.AddBuffering(NewBuffer);


        }
        private void DeviceOnDisConnected()
        {
            this.HidConnected = false;
        }
        private void DeviceOnConnected()
        {
            this.HidConnected = true;
        }





        public HWStepResponseResult StepWaitResponse(int TimeOutSeconds, int TimeOutCount, HwStepResponseType StepType, ushort SendCode, byte[] Data, int OperationNo, ushort ResponseCode, Control DisplayControl, byte EOT = 0x04, byte ACK = 0x06)
        {
            // Uses no type data, destination 0 and byte data.
            return StepWaitResponse(TimeOutSeconds, TimeOutCount, StepType, SendCode, Data, OperationNo, null, 0, sydetro.Base.Socket.PacketDataType.BYTES_DATA, ResponseCode, DisplayControl, EOT, ACK);
        }
        /// <summary>
        /// Runs a multi-step exchange for one operation number. The data frame is sent, its
        /// response awaited and, for FullStep, a follow-up response also awaited. A code-0 frame
        /// with the next operation number plus the EOT byte is then sent, and a one-byte ACK is
        /// awaited. SimpleStep ends after the first response. TimeOutSeconds is compared with
        /// milliseconds, and each step is retried up to TimeOutCount times.
        /// </summary>
        public HWStepResponseResult StepWaitResponse(int TimeOutSeconds, int TimeOutCount, HwStepResponseType StepType, ushort SendCode, byte[] Data, int OperationNo,string[] typeData,ushort DestID, sydetro.Base.Socket.PacketDataType DataType, ushort ResponseCode, Control DisplayControl, byte EOT = 0x04, byte ACK = 0x06)
        {
            this.LastSendCommCode = SendCode;
            lock (this)
            {

                HWStepResponseResult result = new HWStepResponseResult();
                result.isSuccess = false;
                result.SendCode = SendCode;
                result.TimeOutSeconds = TimeOutSeconds;
                result.TimeOutCount = TimeOutCount;
                result.ResponseCode = ResponseCode;

                result.StepType = StepType;
                bool EventCode = false;
                HWStepResponseResult tmpResult = new HWStepResponseResult();
                tmpResult.Event.Reset();
                tmpResult.ResponseCode = ResponseCode;
                tmpResult.SendDest = DestID;
                tmpResult.SendOperationNo = OperationNo;
                tmpResult.StepType = StepType;
                // Only one handshake per operation number may run. A second request for the same
                // number shows a message box and returns failure without sending.
                for (int i = 0; i < this.StepData.Count; i++)
                {
                    if (this.FinishFlag) return result;
                    bool isTrue = this.StepData[i].SendOperationNo == OperationNo;
                    if (isTrue)
                    {
                        tmpResult = this.StepData[i];
                        EventCode = true;
                        break;
                    }
                }
                if (!EventCode)
                {
                    this.StepData.Add(tmpResult);
                }
                else
                {
                    MessageBox.Show("발생하면 안되는 오류 상황. 이미 작업이 있는데 신규로 STEP 진행 요청이 전달됨");
                    return result;
                }

                if (DisplayControl != null)
                {
                    ExtensionControl.BeginInvokeEx(DisplayControl, new Action(delegate ()
                    {
                        DisplayControl.Text = "Sending Step Request..";
                    }), AggregateExceptionHandle.MessageBox);
                }

            // Resending restarts here, both after a failed send and after a timeout in step 1 or
            // 2. A 0x02 response also restarts here, after switching to the operation number that
            // response carried.
            SendStep1:
                result.SendTime = DateTime.Now;
                byte[] Buffer = null;
                if (Data == null)
                {
                    Buffer = pHand.EnCodePacket(SendCode, null, OperationNo,typeData,DestID,DataType);
                }
                else
                {
                    Buffer = pHand.EnCodePacket(SendCode, Data, OperationNo,typeData,DestID, DataType);
                }
                // Built ahead of time for the final step: a code-0 frame with OperationNo+1
                // followed by the EOT byte. It is rebuilt on each restart, so a changed operation
                // number is carried into it.
                byte[] StxBuffer = pHand.EnCodePacket(0, null, OperationNo + 1,typeData,DestID,DataType);
                byte[] StxEotBuffer = new byte[StxBuffer.Length + 1];

                System.Buffer.BlockCopy(StxBuffer, 0, StxEotBuffer, 0, StxBuffer.Length);

                StxEotBuffer[StxEotBuffer.Length - 1] = EOT;
                // Step 1 means the data frame is out. AddBuffering reads tmpResult.LastStep to
                // pick which operation number it matches.
                result.LastStep = tmpResult.LastStep = 1;
                result.StepCount1++;
                HWSendResult hSendResult = this.Send(Buffer,1000);
                result.isSendDataPacketSuccess = hSendResult.isSuccess;
                result.SendPacket = hSendResult.SendPacket;
                if (!hSendResult.isSuccess)
                {
                    // A failed send is retried at once. StepCount1 above TimeOutCount ends the
                    // call, so TimeOutCount 2 allows three attempts.
                    if (result.StepCount1 > TimeOutCount)
                    {
                        result.ErrorMessage = hSendResult.ErrorMessage;
                        try
                        {
                            this.StepData.Remove(tmpResult);
                        }
                        catch { }
                        return result;
                    }
                    goto SendStep1;
                }

                DateTime dtStart = DateTime.Now;
                bool WaitAckAlive = false;
                // Each pass waits for one response and restarts the timer. The counter for the
                // step being waited on is incremented here, and those counters limit the timeout
                // retries below.
                while (true)
                {
                    dtStart = DateTime.Now;

                    WaitAckAlive = false;
                    switch (result.LastStep)
                    {
                        case 1:
                            result.StepCount2++;
                            break;
                        case 2:
                            result.StepCount3++;
                            break;
                        case 3:
                            result.StepCount4++;
                            break;
                        case 4:
                            result.StepCount5++;
                            break;
                        case 5:
                            result.StepCount6++;
                            break;
                    }
                    while (true)
                    {
                        TimeSpan ats = DateTime.Now.Subtract(dtStart);
                        double dwaitTime = TimeOutSeconds - ats.TotalMilliseconds;
                        if (dwaitTime <= 0) dwaitTime = 0;
                        if(dwaitTime <= 0 || this.FinishFlag)
                        {
                            // A timeout while waiting on step 1 or 2 resends the data frame while
                            // that step's counter is within TimeOutCount. A timeout in a later
                            // step fails at once.
                            if (result.LastStep == 1 && result.StepCount2 <= TimeOutCount)
                            {
                                goto SendStep1;
                            }
                            if (result.LastStep == 2 && result.StepCount3 <= TimeOutCount)
                            {
                                goto SendStep1;
                            }
                            result.ErrorMessage = result.LastStep.ToString() + iasm.Module.GetAppResource("__SYS_3091", "초 후 대기 타임아웃");
                            this.CallReceivePacket(new OnReceivePacketEventArgs(new HWPACKET(), PacketReceiveFlag.TimeOutError, result.ErrorMessage));
                            WaitAckAlive = true;
                            break;
                        }
                        if (DisplayControl != null) DisplayControl.Text = "Step" + (result.LastStep + 1).ToString() + " Wait for response - " + dwaitTime.ToString() + " seconds left..";


                        try
                        {

                            // AddBuffering has stored a matching packet. LastStep is advanced,
                            // Event reset and ProcessEvent set, which releases the receive thread
                            // waiting in AddBuffering.
                            if (tmpResult.Event.WaitOne(10, true))
                            {
                                iasm.DoEvents(false);
                                result.LastStep = tmpResult.LastStep += 1;
                                tmpResult.Event.Reset();
                                tmpResult.ProcessEvent.Set();
                                if (result.LastStep == 2)
                                {
                                    // A 0x02 response takes on the operation number it carries,
                                    // then the data frame is resent under that number.
                                    if (tmpResult.ResponseCode == 0x02)
                                    {
                                        result.NewOperno = OperationNo = tmpResult.ResponsePacket.OperationNo;
                                        tmpResult.SendOperationNo = result.NewOperno;
                                        goto SendStep1;
                                    }
                                    else if (StepType == HwStepResponseType.SimpleStep)
                                    {
                                        // SimpleStep succeeds on the first non-0x02 response and
                                        // raises the success event itself, since AddBuffering
                                        // raised none.
                                        result.isSuccess = true;
                                        result.ResponsePacket = tmpResult.ResponsePacket;
                                        this.CntReceivePacket++;
                                        this.CallReceivePacket(new OnReceivePacketEventArgs(tmpResult.ResponsePacket, true, PacketReceiveFlag.Success, ""));
                                        break;
                                    }


                                }
                                // Step 3 is reached on the response that carries the operation
                                // number plus one, because from step 2 on AddBuffering matches
                                // that number.
                                if (result.LastStep == 3)
                                {

                                // OneByte is cleared before sending, so only a byte that arrives
                                // after this send can end the wait.
                                SendStep3:
                                    OneByte = 0;
                                    anyOneByteMode = true;
                                    HWSendResult hSendResult2 = this.Send(StxEotBuffer,1000);
                                    if (!hSendResult2.isSuccess)
                                    {
                                        if (result.StepCount4 > TimeOutCount)
                                        {
                                            result.ErrorMessage = hSendResult.ErrorMessage;
                                            try
                                            {
                                                this.StepData.Remove(tmpResult);
                                            }
                                            catch { }
                                            return result;
                                        }
                                        result.StepCount4++;
                                        goto SendStep3;
                                    }
                                    // The one-byte wait below runs as step 5, counted in
                                    // StepCount6.
                                    result.LastStep = tmpResult.LastStep = 5;
                                    result.StepCount6++;

                                DateTime dtStart2 = DateTime.Now;
                                while (true)
                                {
                                    // Spins until AddBuffering stores 0x04 or 0x06 in OneByte. The
                                    // ACK value gives success and step 6. With the default EOT and
                                    // ACK values, a received EOT ends the handshake as an error
                                    // raised with the CancleByUser flag.
                                    if (OneByte != 0)
                                        {
                                            if (OneByte == ACK)
                                            {
                                                result.LastStep = tmpResult.LastStep = 6;

                                                result.isSuccess = true;
                                                result.ResponsePacket = tmpResult.ResponsePacket;
                                                this.CntReceivePacket++;
                                                this.CallReceivePacket(new OnReceivePacketEventArgs(tmpResult.ResponsePacket, true, PacketReceiveFlag.Success, ""));
                                                break;
                                            }
                                            else
                                            {
                                                result.ErrorMessage = "Ack Byte incorrect";
                                                this.CallReceivePacket(new OnReceivePacketEventArgs(new HWPACKET(), PacketReceiveFlag.CancleByUser, result.ErrorMessage));
                                                WaitAckAlive = true;
                                                break;
                                            }
                                        }
                                        else
                                        {
                                            // The ACK wait lasts TimeOutSeconds*TimeOutCount
                                            // milliseconds. For example, 500 and 3 give 1500 ms
                                            // before the EOT frame is resent. Once StepCount6
                                            // exceeds TimeOutCount, the handshake fails with a
                                            // timeout event.
                                            if (DateTime.Now.Subtract(dtStart2).TotalMilliseconds >= (TimeOutSeconds*TimeOutCount))
                                            {
                                                if (result.StepCount6 > TimeOutCount)
                                                {
                                                    result.ErrorMessage = "Step" + result.LastStep.ToString() + iasm.Module.GetAppResource("__SYS_3092", "후 대기 타임아웃");
                                                    this.CallReceivePacket(new OnReceivePacketEventArgs(new HWPACKET(), PacketReceiveFlag.TimeOutError, result.ErrorMessage));
                                                    break;
                                                }
                                                else
                                                {
                                                    goto SendStep3;
                                                }
                                            }
                                        }
                                    }
                                    // ClearBuffer here also zeroes the counters, clears FinishFlag
                                    // and empties WaitData, whatever the outcome of the ACK wait.
                                    anyOneByteMode = false;
                                    this.ClearBuffer();
                                }
                                // Any handled response leaves the inner wait. The outer loop then
                                // decides whether to wait for the next step.
                                break;
                            }
                        }
                        catch
                        {
                            break;
                        }
                        // Cancellation is checked between 10 ms polls and ends the handshake with
                        // a CancleByUser event.
                        if (this.Config.CancleComm)
                        {
                            result.ErrorMessage = "Cancel By User";
                            this.CallReceivePacket(new OnReceivePacketEventArgs(new HWPACKET(), PacketReceiveFlag.CancleByUser, result.ErrorMessage));
                            WaitAckAlive = true;
                            break;
                        }
                        iasm.DoEvents(false);
                    }


                    // The handshake ends on an error or cancellation, on step 6 for FullStep or on
                    // step 2 for SimpleStep. Otherwise the outer loop waits for the next response.
                    if (WaitAckAlive) break;
                    if (result.StepType == HwStepResponseType.FullStep && result.LastStep == 6) break;
                    if (result.StepType == HwStepResponseType.SimpleStep && result.LastStep == 2) break;
                }

            
                if (!result.isSuccess)
                {
                    if (DisplayControl != null) DisplayControl.Text = "Error Receive (Time Out)..";
                }

                // The StepData entry is removed on every path that reaches here, which lets the
                // same operation number be used again.
                result.Times = result.ResponseTime.Subtract(result.SendTime);
                try
                {
                    this.StepData.Remove(tmpResult);
                }
                catch { }


                return result;
            }
        }


        private bool anyOneByteMode = false;
        /// <summary>
        /// Sends one raw byte and spins until AddBuffering records 0x04 or 0x06 in OneByte,
        /// resending after each wait of TimeOutSeconds*TimeOutCount milliseconds. Other reply
        /// values never end the wait. The call takes no lock of its own, but the send goes through
        /// the locked Send.
        /// </summary>
        public HWSendRecvOneResult SendReceiveOneByte(int TimeOutSeconds, int TimeOutCount, byte SendOneByte)
        {
            HWSendRecvOneResult result = new HWSendRecvOneResult();
        // Each resend comes back here, past the increment of StepReceiveCount below. With
        // TimeOutCount 3 the byte is sent up to four times before the timeout message.
        SendStep1:
            OneByte = 0;
            anyOneByteMode = true;
            HWSendResult hSendResult = this.Send(new byte[] {SendOneByte},1000);
            if (!hSendResult.isSuccess)
            {
                if (result.StepSendCount > TimeOutCount)
                {
                    result.ErrorMessage = hSendResult.ErrorMessage;
                    return result;
                }
                result.StepSendCount++;
                goto SendStep1;
            }

            result.StepReceiveCount++;

            DateTime dtStart2 = DateTime.Now;
            while (true)
            {
                
                    // The first non-zero OneByte after the send is returned as the result.
                    if (OneByte != 0)
                    {
                        result.Result = OneByte;
                        result.isSuccess = true;
                        break;
                    }
                    else
                    {
                        if (DateTime.Now.Subtract(dtStart2).TotalMilliseconds >= (TimeOutSeconds * TimeOutCount))
                        {
                            if (result.StepReceiveCount > TimeOutCount)
                            {
                                result.ErrorMessage = iasm.Module.GetAppResource("__SYS_3093","대기 타임아웃");
                                break;
                            }
                            goto SendStep1;
                        }
                    }
            }
            anyOneByteMode = false;
            return result;
        }

        private int LastSendCommCode = 0;

        /// <summary>
        /// Set by SocketConnect. The timer probes only while this is true and m_sock is connected.
        /// </summary>
        private bool UseSocketKeepAlive = false;
        private int KeepAliveTimeCount = 0;
        /// <summary>
        /// Counted in timer ticks of one second, so 180 means a probe after three minutes of
        /// connection. KeepAliveResponseTime is in seconds per probe, and MaxKeepAliveRetry is the
        /// number of probes tried.
        /// </summary>
        public int KeepAliveTime = 180; //3분
        public int KeepAliveResponseTime = 60;
        public int MaxKeepAliveRetry = 3;
        public int LingerStateTime = 60;
        public ushort SocketKeepAliveRequestCode = 0;
        public ushort SocketKeepAliveResponseCode = 0;
        private COMMCONFIG _Config = new COMMCONFIG();


        /// <summary>
        /// Once a second this counts ticks while the TCP socket is connected. When the count
        /// reaches KeepAliveTime, it sends up to MaxKeepAliveRetry request probes through
        /// SendWaitResponse, and if none is answered it disconnects. Any other state resets the
        /// count.
        /// </summary>
        private void BaseTimer_Elapsed(object sender, ElapsedEventArgs e)
        {
            // The timer is stopped for the handler's whole run, so a probe that waits longer than
            // one second does not start a second handler. ENDIF re-enables it on every path.
            this.BaseTimer.Enabled = false;
            if (this.UseSocketKeepAlive)
            {
                if (this.m_sock != null)
                {
                    if (this.m_sock.Connected)
                    {
                        // Zero settings are replaced with 60 s between probes, 20 s per response
                        // and 3 probes.
                        if (KeepAliveTime == 0) KeepAliveTime = 60;
                        if (KeepAliveResponseTime == 0) KeepAliveResponseTime = 20;
                        if (MaxKeepAliveRetry == 0) MaxKeepAliveRetry = 3;
                        // For example, with KeepAliveTime 180 the probe starts on the 180th tick
                        // while connected.
                        KeepAliveTimeCount++;
                        if (KeepAliveTimeCount >= KeepAliveTime)
                        {

                            try
                            {
                                if (this.m_sock.Connected)
                                {
                                    int i = 1;
                                    bool isAlive = false;
                                    // Probes until one succeeds or MaxKeepAliveRetry is reached.
                                    // With the defaults of 60 s and 3 probes, an unanswered server
                                    // is disconnected after about 180 s of waiting.
                                    while (true)
                                    {
                                        // The probe uses operation number 0 and
                                        // KeepAliveResponseTime as the wait limit. That limit is
                                        // in seconds and converted to the milliseconds
                                        // SendWaitResponse consumes.
                                        HWWaitResponseResult hwresult = SendWaitResponse(KeepAliveResponseTime * 1000, SocketKeepAliveRequestCode, null, 0, SocketKeepAliveResponseCode);
                                        if (this.m_sock == null || !this.m_sock.Connected)
                                        {
                                            if (this.m_sock.Connected)
                                            {
                                                SocketDisConnect(DisConnectedCode.KEEP_ALIVE_DISCONNECTED, true, "서버가 응답하지 않습니다.", "DisConnected");
                                            }
                                            goto ENDIF;
                                        }
                                        if (hwresult.isSuccess)
                                        {
                                            isAlive = true;
                                            break;
                                        }
                                        if (this.MaxKeepAliveRetry != 0 && i >= MaxKeepAliveRetry) break;
                                        i++;
                                    }
                                    // No probe was answered, so the socket is closed and
                                    // OnSocketDisConnected is raised with the keep-alive code. The
                                    // jump skips the count reset, and the next tick resets it
                                    // because m_sock is then null.
                                    if (!isAlive)
                                    {
                                        if (this.m_sock == null || !this.m_sock.Connected)
                                        {
                                            SocketDisConnect(DisConnectedCode.KEEP_ALIVE_DISCONNECTED, true, "서버가 응답하지 않습니다.", "DisConnected");
                                            goto ENDIF;
                                        }
                                        SocketDisConnect(DisConnectedCode.KEEP_ALIVE_DISCONNECTED, true, "서버가 응답하지 않습니다.", "DisConnected");
                                        goto ENDIF;
                                    }
                                }
                            }
                            catch
                            {
                            }
                            // Reached after a successful probe, or after an exception, so the next
                            // probe comes KeepAliveTime ticks later.
                            KeepAliveTimeCount = 0;
                        }
                    }
                    else
                    {
                        KeepAliveTimeCount = 0;
                    }
                }
                else
                {
                    KeepAliveTimeCount = 0;
                }
            }
            else
            {
                KeepAliveTimeCount = 0;
            }
        ENDIF:
            this.BaseTimer.Enabled = true;
        }

    }


}
