/*
 * Runs serial-port command queues on worker loops and lets callers submit send or
 * send-and-wait-for-response requests to them. The constructor opens one HwComm on the given port
 * and wraps it in a single HwSchdulerData entry. StartPool starts a loop for each entry. While the
 * port is open or Simulation is set, that loop raises the periodic HwDefaultSchule event and
 * drains the entry's COMMANDS list, signalling each command's WaitEvent and raising
 * HwSchuleComplete. Send and SendWaitResponse build a command, queue it and optionally block until
 * it is signalled or times out. StopPool cancels the loops and removes each entry once its loop
 * has finished.
 */
#region ...using directives using directives
using System;
using System.IO.Ports;
using System.Collections.Generic;
using System.Threading;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Management;
using System.ServiceModel;


#endregion

namespace sydetro.Type
{
    #region ..HwSchduler
    public class HwSchduler
    {
        #region ..필드          

        /// <summary>
        /// Guards StartPool against a second start and tells StopPool whether there is anything to
        /// stop.
        /// </summary>
        bool m_isStarted = false;
        public bool isStarted
        {
            get
            {
                return this.m_isStarted;
            }
            set { this.m_isStarted = value; }
        }

        /// <summary>
        /// Queue entries, one per HwComm. The constructor adds the only entry, and StopPool removes
        /// entries as their loops finish.
        /// </summary>
        List<HwSchdulerData> DATA = new List<HwSchdulerData>();

        /// <summary>
        /// Set only by the finalizer; once it is true, the receive and send packet events are no
        /// longer raised.
        /// </summary>
        bool FinishFlag = false;

        /// <summary>
        /// The entry whose default task handler is running on the current thread, if any.
        /// </summary>
        [ThreadStatic]
        static HwSchdulerData m_DefaultRunning;

        /// <summary>
        /// Read by every loop on each cycle, so switching it on or off takes effect from the next
        /// cycle without restarting the pool.
        /// </summary>
        bool m_DefaultPoolStart = false;
        public bool DefaultPoolStart { get { return this.m_DefaultPoolStart; } set { this.m_DefaultPoolStart = value; } }

        #endregion

        #region ..폼명령         
        public event EventHandler<HwDefaultSchuleArgs> HwDefaultSchule;

        /// <summary>
        /// Drops the event when the args constructor returned early because the entry, its Comm or
        /// its SerialPort was null, since Data is then left null.
        /// </summary>
        void OnHwDefaultSchule(HwDefaultSchuleArgs e)
        {
            if(e.Data == null) return;
            if (HwDefaultSchule != null) HwDefaultSchule(this, e);
        }
        public event ReceivePacketSchdulerEventHandler ReceivePacketSchduler;

        void OnReceivePacketSchduler(ReceivePacketSchdulerEventArgs e)
        {
            // Suppressed once FinishFlag has been set by the finalizer.
            if(FinishFlag) return;     
            if (ReceivePacketSchduler != null) ReceivePacketSchduler(this, e);
        }

        public event SendPacketSchdulerEventHandler SendPacketSchduler;

        void OnSendPacketSchduler(SendPacketSchdulerEventArgs e)
        {
            // Suppressed once FinishFlag is set, like the receive event.
            if(FinishFlag) return;    
            if (SendPacketSchduler != null) SendPacketSchduler(this, e);
        }

        public event EventHandler<HwSchuleCompleteArgs> HwSchuleComplete;
        
        void OnHwSchuleComplete(HwSchuleCompleteArgs e)
        {
            // Same null-Data filter as the default event, so no completion is raised for an entry
            // without an open-port chain.
            if (e.Data == null) return;
            if (HwSchuleComplete != null) HwSchuleComplete(this, e);
        }
        #endregion

        #region ..구조체
        public class HwDefaultSchuleArgs : EventArgs
        {
            public string Key;
            public HwSchdulerData Data;
                    
            public HwComm Comm;
            public SerialPort SerialPort;

            public HwDefaultSchuleArgs(HwSchdulerData _Data)
            {
                // The early return leaves every field null, which OnHwDefaultSchule treats as a
                // signal not to raise the event.
                if(_Data == null || _Data.Comm == null || _Data.Comm.SerialPort == null) return;
                Key = _Data.Key;
                Data = _Data;
                Comm = Data.Comm;
                SerialPort = Data.Comm.SerialPort;              
            }
        }

        public class HwSchuleCompleteArgs : EventArgs
        {
            public string Key;
            public HwSchdulerData Data;
            
            public HwSchdulerCommand Command = null;

            public HwComm Comm;
            public SerialPort SerialPort;

            public HwSchuleCompleteArgs(HwSchdulerData _Data, HwSchdulerCommand m_Command)
            {
                // Same early return as the default args. Command is also left null, and
                // OnHwSchuleComplete skips the event.
                if (_Data == null || _Data.Comm == null || _Data.Comm.SerialPort == null) return;
                Key = _Data.Key;
                Data = _Data;
                Comm = Data.Comm;
                SerialPort = Data.Comm.SerialPort;
                Command = m_Command;
            }
        }

        /// <summary>
        /// When true, the loops treat an entry as ready without checking its serial port.
        /// SendWorkCore still refuses requests while the port is closed.
        /// </summary>
        public bool Simulation = false;

        public bool isSensorAlarm = false;
        #endregion        

        #region ..생성자 및 소멸자
        public HwSchduler(string ProductID, string portName, int baudRate, Parity parity, int dataBits, StopBits stopBits, int m_DefaultSchulderMillisec = 0)
        {
            SerialPort m_port = new SerialPort();
            // The port is opened at construction through HwComm.OpenSerial. With
            // m_DefaultSchulderMillisec at 0, the default handler runs on every loop cycle.
            HwComm m_Comm = new HwComm(ProductID, CommHandlerType.Serial);            
            m_Comm.OpenSerial(portName, baudRate, parity, dataBits, stopBits);
            DATA.Add(new HwSchdulerData(ProductID, m_Comm, m_DefaultSchulderMillisec));            
        }

        ~HwSchduler()
        {
            // Set before StopPool so the packet events stop while the loops are being shut down.
            FinishFlag = true;
            StopPool();
        }

        #endregion

        #region ..public 메소드
        public void StartPool()
        {
            // A repeated call while started returns at once.
            if(m_isStarted) return;
            m_isStarted = true;
            for(int i = 0; i < DATA.Count; i++)
            {
                HwSchdulerData cur = DATA[i];
                // Clearing both flags lets an entry's loop start again after an earlier cancelled
                // run.
                cur.CancelThread = false;
                cur.Complete = false;
                // cur is a local declared inside the loop body, so each lambda captures its own
                // entry rather than the shared index i.
                iasm.TaskEx(()=>
                {               
                    while(true)
                    {
                        if(cur.CancelThread)
                        {
                            break;
                        }

                        // Simulation skips the port checks; otherwise the entry needs a Comm whose
                        // SerialPort exists and is open, or the cycle does nothing but sleep.
                        bool isReady = Simulation || (cur.Comm != null && cur.Comm.SerialPort != null && cur.Comm.SerialPort.IsOpen);
                        if(isReady)
                        {
                            if(DefaultPoolStart)
                            {
                                bool DoSchduler = false;
                                // 0 means run on every cycle. For example, with 500, the handler
                                // runs once more than 500 ms have passed since LastDefaultScdule.
                                if(cur.DefaultSchulderMillisec == 0)
                                {
                                    DoSchduler = true;
                                }
                                else
                                {
                                    DateTime Now = DateTime.Now;
                                    if(Now.Subtract(cur.LastDefaultScdule).TotalMilliseconds > cur.DefaultSchulderMillisec) DoSchduler = true;
                                }

                                if(DoSchduler)
                                {
                                    cur.DoSchdulerDefault = true;
                                    // Marks the current thread as running this entry's handler.
                                    // SendWorkCore checks this so a handler that sends does not
                                    // queue behind its own blocked loop.
                                    m_DefaultRunning = cur;
                                    HwDefaultSchuleArgs args = new HwDefaultSchuleArgs(cur);
                                    OnHwDefaultSchule(args);
                                    // The timestamp is taken after the handler returns, so the
                                    // interval counts from the end of one call. With 500 ms and a
                                    // 200 ms handler, calls start at least 700 ms apart.
                                    cur.LastDefaultScdule = DateTime.Now;
                                    m_DefaultRunning = null;
                                    cur.DoSchdulerDefault = false;
                                }
                            }

                            // Count is read again on every pass, so commands queued while the list
                            // is draining are handled in the same cycle.
                            for(int n = 0; n < cur.COMMANDS.Count; n++)
                            {
                                HwSchdulerCommand command;
                                // Only the read and the removal take the lock that SendWorkCore's
                                // Add uses; the send itself runs outside it.
                                lock(cur.COMMANDS) command = cur.COMMANDS[n];
                                command.SendResult = null;
                                command.SendWaitResult = null;
                                
                                if(command.SendType == HwSchdulerSendType.Send)
                                {
                                    // A failed send marks the command with isError and the
                                    // result's message, but the command is still signalled and
                                    // completed, so a failure does not leave waiters blocked.
                                    var result = cur.Comm.Send(command.SendCode, command.SendData, command.TimeOutMiliSeconds);
                                    command.SendResult = result;
                                    if(result.isSuccess == false)
                                    {
                                        command.isError = true;
                                        command.ErrorMessage = result.ErrorMessage;
                                    }
                                    // Signals the waiting caller before raising the completion
                                    // event, so a WaitSingle caller can resume while
                                    // HwSchuleComplete handlers are still running.
                                    command.WaitEvent.Set();
                                    OnHwSchuleComplete(new HwSchuleCompleteArgs(cur, command));
                                }
                                else if(command.SendType == HwSchdulerSendType.SendWait)
                                {
                                    // The list is shared with callers who add to it from other
                                    // threads, under a lock on the list.
                                    var result = cur.Comm.SendWaitResponse(command.TimeOutMiliSeconds, command.SendCode, command.SendData, 0, command.ResponseTargetCode, null);
                                    command.SendWaitResult = result;
                                    if(result.isSuccess == false)
                                    {
                                        command.isError = true;
                                        command.ErrorMessage = result.ErrorMessage;
                                    }
                                    command.WaitEvent.Set();
                                    OnHwSchuleComplete(new HwSchuleCompleteArgs(cur, command));
                                }
                                // Removing the item at n and stepping n back keeps n at 0, so the
                                // list is drained front to back in arrival order. A command of any
                                // other SendType is removed without being sent.
                                lock(cur.COMMANDS) cur.COMMANDS.RemoveAt(n);
                                n--;
                            }
                        }

                        if (cur.CancelThread)
                        {
                            break;
                        }

                        // An OneCycleSleep of 0 or less makes the loop cycle without pausing.
                        if (cur.OneCycleSleep > 0) Thread.Sleep(cur.OneCycleSleep);
                    }
                    // StopPool waits for this flag before removing the entry.
                    cur.Complete = true;
                }, AggregateExceptionHandle.MessageBox);
            }                        
        }

        /// <summary>
        /// Loops without sleeping, marking every entry cancelled and removing those whose loop has
        /// set Complete, until none remain. It returns true only when the pool had been started.
        /// Because entries are removed, DATA is empty afterwards, so a later StartPool starts no
        /// loops and any send reports that no HwComm is assigned.
        /// </summary>
        public bool StopPool()
        {
            bool isComplete = false;
            if(m_isStarted)
            {
                do
                {
                    for(int i = 0; i < DATA.Count; i++)
                    {
                        HwSchdulerData cur = DATA[i];
                        cur.CancelThread = true;                        
                        if(cur.Complete)
                        {
                            DATA.RemoveAt(i);
                            i--;
                        }
                    }
                }while(DATA.Count > 0);
                isComplete = true;
            }
            else
            {
                isComplete = false;
            }
            // Cleared in both branches, so StartPool can run again afterwards.
            m_isStarted = false;
            return isComplete;
        }

        public HwSchdulerCommand Send(string Key, ushort SendCode, byte[] SendData, int TimeOutMiliSeconds, HwSchdulerWaitType ResultType)
        {
            // Passes a null ResponseTargetCode, which makes SendWorkCore build a plain Send
            // command.
            return SendWorkCore(Key, SendCode, SendData, null, TimeOutMiliSeconds, ResultType);
        }

        public HwSchdulerCommand SendWaitResponse(string Key, ushort SendCode, byte[] SendData, ushort[] ResponseTargetCode, int TimeOutMiliSeconds, HwSchdulerWaitType ResultType)
        {
            // A null ResponseTargetCode passed here also turns the request into a plain Send.
            return SendWorkCore(Key, SendCode, SendData, ResponseTargetCode, TimeOutMiliSeconds, ResultType);
        }


        #endregion

        #region ..private 메소드

        private HwSchdulerCommand SendWorkCore(string Key, ushort SendCode, byte[] SendData, ushort[] ResponseTargetCode, int TimeOutMiliSeconds, HwSchdulerWaitType ResultType)
        {
            // Normalised so the lookup below compares both sides through ToTrimLower.
            Key = Key.ToTrimLower();
            HwSchdulerCommand cmd = new HwSchdulerCommand();
            cmd.Key = Key;
            cmd.SendCode = SendCode;
            cmd.SendData = SendData;
            cmd.ResponseTargetCode = ResponseTargetCode;
            cmd.TimeOutMiliSeconds = TimeOutMiliSeconds;
            // The presence of a response code list alone selects between a plain send and a send
            // that waits for one of the listed response codes.
            if(ResponseTargetCode == null)
            {
                cmd.SendType = HwSchdulerSendType.Send;
            }
            else
            {
                cmd.SendType = HwSchdulerSendType.SendWait;
            }
            cmd.ResultType = ResultType;

            //실존하는 큐가 없는가? 
            if(DATA.Count == 0)
            {
                // Returned at once with an error, without queueing; WaitEvent is never set for
                // such a command.
                cmd.isError = true;
                cmd.ErrorMessage = "할당된 HwComm이 존재하지 않습니다";
                return cmd;
            }

            HwSchdulerData cur = null;
            //큐를 찾음
            if(Key == "" || DATA.Count == 1) 
            {
                // With an empty key or a single entry, the first entry is used whatever the key
                // says. With several entries, the first entry whose normalised Key equals the
                // request is taken.
                cur = DATA[0];
            }
            else
            {
                for(int i = 0; i < DATA.Count; i++)
                {
                    if(DATA[i].Key.ToTrimLower() == Key)
                    {
                        cur = DATA[i];
                        break;
                    }
                }
            }

            //큐를 찾지 못함
            if(cur == null)
            {
                // No entry matched the key, so the command is returned unqueued with an error.
                cmd.isError = true;
                cmd.ErrorMessage = "요청하신 HwComm이 발견되지 않았습니다";
                return cmd;
            }

            //큐가 시리얼포트가 오픈되지 않음
            if(cur.Comm == null || cur.Comm.SerialPort == null || cur.Comm.SerialPort.IsOpen == false)
            {
                // This check applies even when Simulation is set.
                cmd.isError = true;
                cmd.ErrorMessage = "요청하신 HwComm이 시리얼 포트가 오픈되어 있지 않습니다.";
                return cmd;
            }

            // This is true only on the thread currently inside this entry's HwDefaultSchule
            // handler. Queueing there would wait on the very loop that is blocked in the handler,
            // so the command is sent directly and returned already signalled.
            if(cur.DoSchdulerDefault && m_DefaultRunning == cur)
            {
                cmd.Data = cur;
                cmd.SendResult = null;
                cmd.SendWaitResult = null;
                if(cmd.SendType == HwSchdulerSendType.Send)
                {
                    var result = cur.Comm.Send(cmd.SendCode, cmd.SendData, cmd.TimeOutMiliSeconds);
                    cmd.SendResult = result;
                    if(result.isSuccess == false)
                    {
                        cmd.isError = true;
                        cmd.ErrorMessage = result.ErrorMessage;
                    }
                    cmd.WaitEvent.Set();
                    OnHwSchuleComplete(new HwSchuleCompleteArgs(cur, cmd));
                }
                else if(cmd.SendType == HwSchdulerSendType.SendWait)
                {
                    var result = cur.Comm.SendWaitResponse(cmd.TimeOutMiliSeconds, cmd.SendCode, cmd.SendData, 0, cmd.ResponseTargetCode, null);
                    cmd.SendWaitResult = result;
                    if(result.isSuccess == false)
                    {
                        cmd.isError = true;
                        cmd.ErrorMessage = result.ErrorMessage;
                    }
                    cmd.WaitEvent.Set();
                    OnHwSchuleComplete(new HwSchuleCompleteArgs(cur, cmd));
                }             
                return cmd;
            }
            
            // Data is set before queueing so the worker and the completion handlers can reach the
            // entry.
            cmd.Data = cur;            
            lock(cur.COMMANDS) cur.COMMANDS.Add(cmd);

            // Any ResultType other than WaitSingle and WaitDoEvents returns right after queueing.
            // The caller can then wait on cmd.WaitEvent or read the results later.
            if(ResultType == HwSchdulerWaitType.WaitSingle)
            {
                // A timeout leaves the command queued; it can still be sent later and overwrite
                // isError. When the wait ends in time, any send error the worker recorded stands.
                if(cmd.WaitEvent.WaitOne(TimeOutMiliSeconds) == false)
                {
                    cmd.isError = true;
                    cmd.ErrorMessage = "Time Out";
                }
            }
            else if(ResultType == HwSchdulerWaitType.WaitDoEvents)
            {
                // Waits in 100 ms slices and pumps Windows Forms messages between them. The
                // timeout is checked after each slice, so with 250 ms the loop gives up after the
                // third slice, about 300 ms in.
                DateTime now = DateTime.Now;
                while(true)
                {
                    if(cmd.WaitEvent.WaitOne(100)) break;
                    Application.DoEvents();
                    if(DateTime.Now.Subtract(now).TotalMilliseconds > TimeOutMiliSeconds)
                    {
                        cmd.isError = true;
                        cmd.ErrorMessage = "Time Out";
                        break;
                    }
                }
            }       
            // The returned command may still be pending when no wait was requested or a wait timed
            // out.
            return cmd;
        }
        #endregion
    }
    #endregion


}
