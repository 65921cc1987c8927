/*
 * These are the data carriers around HwComm packet traffic: result objects for send and receive
 * steps, EventArgs types for received and sent packets with and without scheduler context, and the
 * scheduler's state and command types. All are classes with public fields and no logic beyond
 * constructors that copy arguments into fields. HwSchdulerData owns a list of HwSchdulerCommand
 * entries. Each command points back to its HwSchdulerData and key, and carries its own
 * AutoResetEvent plus slots for an HWSendResult or an HWWaitResponseResult.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Windows.Forms;
using sydetro.Type;
using sydetro.Base.Socket;





namespace sydetro.Type
{
    public class HWSendRecvOneResult
    {
        public bool isSuccess = false;
        public string ErrorMessage = "";
        public byte Result = 0;

        public int StepSendCount = 0;
        public int StepReceiveCount = 0;
    }

    public class HWStepResponseResult
    {
        public bool isSuccess = false;
        public bool isSendDataPacketSuccess = false;
        public bool isReceiveAckPacket = false;
        public bool isReceiveDataPacket = false;
        public string ErrorMessage = "";
        public ushort SendDest;
        public int SendOperationNo;
        public ushort SendCode;
        public HWPACKET SendPacket;
        public DateTime SendTime;
        public int TimeOutSeconds;      
        public int TimeOutCount;
        public TimeSpan Times;
        public int StepCount1 = 0;
        public int StepCount2 = 0;
        public int StepCount3 = 0;
        public int StepCount4 = 0;
        public int StepCount5 = 0;
        public int StepCount6 = 0;
        public int LastStep = 0;
        public AutoResetEvent Event = new AutoResetEvent(false);
        /// <summary>
        /// Event and ProcessEvent are separate AutoResetEvents; a Set on one releases a single
        /// waiter on that event only and then resets it.
        /// </summary>
        public AutoResetEvent ProcessEvent = new AutoResetEvent(false);
        public ushort ResponseCode;
        public HWPACKET ResponsePacket;
        public DateTime ResponseTime;
        public HwStepResponseType StepType = HwStepResponseType.FullStep;
        /// <summary>
        /// Starts at -1 rather than 0, so a value of 0 can be told apart from one never assigned.
        /// </summary>
        public int NewOperno = -1;
        public bool isSendAckPacketSuccess = false;
        public bool isSendEotSuccess = false;
        public bool isReceiveEotAckSuccess = false;

        public HWStepResponseResult()
        {
        }
        /// <summary>
        /// Builds a step result from a send-only result by copying the success flag, the message,
        /// the packet, the time, and dwTimeout into TimeOutSeconds, while every receive, ACK and
        /// EOT flag stays false. The packet is copied as a struct, but its arrays stay shared with
        /// sendonly.
        /// </summary>
        public HWStepResponseResult(HWSendResult sendonly)
        {
            isSuccess = sendonly.isSuccess;
            ErrorMessage = sendonly.ErrorMessage;
            SendPacket = sendonly.SendPacket;
            SendTime = sendonly.SendTime;
            TimeOutSeconds = sendonly.dwTimeout;
        }
    }

    public class OnReceivePacketEventArgs : EventArgs
    {
        public HWPACKET Packet;
        public PacketReceiveFlag isSuccess = PacketReceiveFlag.Success;
        public Boolean isWaitResponsePacket;
        public string ErrorMessage = "";      

        /// <summary>
        /// This constructor leaves isWaitResponsePacket false; the four-argument form sets it.
        /// </summary>
        public OnReceivePacketEventArgs(HWPACKET m_Packet, PacketReceiveFlag m_isSuccess, string m_ErrorMessage)
        {
            Packet = m_Packet;
            isSuccess = m_isSuccess;
            ErrorMessage = m_ErrorMessage;
        }

        public OnReceivePacketEventArgs(HWPACKET m_Packet, Boolean m_isWaitResponsePacket, PacketReceiveFlag m_isSuccess, string m_ErrorMessage)
        {
            Packet = m_Packet;
            isSuccess = m_isSuccess;
            isWaitResponsePacket = m_isWaitResponsePacket;
            ErrorMessage = m_ErrorMessage;
        }

    }


    public class OnSendPacketEventArgs : EventArgs
    {
        public HWPACKET Packet;
        public bool isSuccess = false;
        public string ErrorMessage = "";

        public OnSendPacketEventArgs(HWPACKET m_Packet, bool m_isSuccess, string m_ErrorMessage)
        {
            Packet = m_Packet;
            isSuccess = m_isSuccess;
            ErrorMessage = m_ErrorMessage;
        }
    }

    /// <summary>
    /// Like OnReceivePacketEventArgs but also carries an HwSchdulerData, and has no
    /// isWaitResponsePacket flag.
    /// </summary>
    public class ReceivePacketSchdulerEventArgs : EventArgs
    {
        public HwSchdulerData Data;
        public HWPACKET Packet;
        public PacketReceiveFlag isSuccess = PacketReceiveFlag.Success;
        public string ErrorMessage = "";

        public ReceivePacketSchdulerEventArgs(HwSchdulerData m_Data, HWPACKET m_Packet, PacketReceiveFlag m_isSuccess, string m_ErrorMessage)
        {
            Data = m_Data;
            Packet = m_Packet;
            isSuccess = m_isSuccess;
            ErrorMessage = m_ErrorMessage;
        }
    }

    /// <summary>
    /// The scheduler counterpart of OnSendPacketEventArgs, adding the HwSchdulerData reference.
    /// </summary>
    public class SendPacketSchdulerEventArgs : EventArgs
    {
        public HwSchdulerData Data;
        public HWPACKET Packet;
        public bool isSuccess = false;
        public string ErrorMessage = "";

        public SendPacketSchdulerEventArgs(HwSchdulerData m_Data, HWPACKET m_Packet, bool m_isSuccess, string m_ErrorMessage)
        {
            Data = m_Data;
            Packet = m_Packet;
            isSuccess = m_isSuccess;
            ErrorMessage = m_ErrorMessage;
        }
    }


    public class HwSchdulerData
    {
        public string Key;
        public HwComm Comm;
        public bool CancelThread;
        public bool Complete;
        public int OneCycleSleep = 100;
        public int DefaultSchulderMillisec = 0;
        /// <summary>
        /// List&lt;T&gt; does no locking of its own, so threads that add or remove commands must
        /// coordinate access themselves.
        /// </summary>
        public List<HwSchdulerCommand> COMMANDS = new List<HwSchdulerCommand>();
        /// <summary>
        /// Stamped with DateTime.Now when the object is constructed, not when scheduling starts.
        /// </summary>
        public DateTime LastDefaultScdule = DateTime.Now;
        public bool DoSchdulerDefault = false;
        public bool AttachedEvents = false;

        public HwSchdulerData(string m_Key, HwComm m_Comm, int m_DefaultSchulderMillisec)
        {
            Key = m_Key;
            Comm = m_Comm;
            DefaultSchulderMillisec = m_DefaultSchulderMillisec;
        }
    }

    public class HwSchdulerCommand
    {
        public bool isError;
        public ushort SendCode;
        public HwSchdulerSendType SendType;
        public byte[] SendData;
        public ushort[] ResponseTargetCode;
        public int TimeOutMiliSeconds;
        public HwSchdulerWaitType ResultType;
        public string ErrorMessage;
        /// <summary>
        /// Each command has its own event, so a Set meant for one command does not release a thread
        /// waiting on another.
        /// </summary>
        public AutoResetEvent WaitEvent = new AutoResetEvent(false);
        public HWSendResult SendResult;
        public HWWaitResponseResult SendWaitResult;


        public string Key;
        /// <summary>
        /// A back-reference to the owning scheduler data; together with COMMANDS it forms a
        /// reference cycle between the two objects.
        /// </summary>
        public HwSchdulerData Data;
    }
}
