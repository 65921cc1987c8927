/*
 * File-transfer and status data for the socket layer, plus the event arguments raised while files
 * move and while keepalive, user-status and app-status notices arrive. PKFileInfo is the protobuf
 * message that describes a transfer; its extra unsent fields hold local stream and dialog state.
 * FileTransResult is the fuller per-transfer record that progress events read and update. Building
 * an OnFileProgressEventArgs computes progress from that record and writes the figures back into
 * it, and building an OnUserStateChangedArgs writes the new status into the socket's data, so both
 * constructors change shared objects.
 */
using System;
using System.IO;
using System.Threading;
using System.Threading.Tasks;
using ProtoBuf;
using sydetro.Type;

namespace sydetro.Base.Socket
{
    [Serializable()]
    [ProtoContract()]
    public class PKFileInfo
    {
        /// <summary>
        /// Each ProtoMember number fixes the field's tag on the wire, so both ends must agree on
        /// it. Renumbering or reusing a tag breaks decoding of messages from peers that use the old
        /// numbers. IsRequired makes the field always written.
        /// </summary>
        [ProtoMember(10, IsRequired = true)]public string RndCommNo;
        [ProtoMember(20, IsRequired = true)]public int Code;
        [ProtoMember(30, IsRequired = true)]public string TargetFile;
        [ProtoMember(40, IsRequired = true)]public string ReceiveFile;
        [ProtoMember(50, IsRequired = true)]public long FileSize;
        [ProtoMember(60, IsRequired = true)]public int BufferSize;
        [ProtoMember(70, IsRequired = true)]public bool ShowDialogWin;
        [ProtoMember(80, IsRequired = true)]public bool ShowReceiverDialogWin;

        [ProtoMember(100, IsRequired = true)] public bool ShowCompleteMessageInDialog = false;
        [ProtoMember(110, IsRequired = true)] public bool isSyncTransfer = true;
        [ProtoMember(120, IsRequired = true)] public string HashCode = "";

        /// <summary>
        /// The fields from here on carry no ProtoMember attribute, so protobuf leaves them out.
        /// They hold the open stream, the progress dialog and running totals for this side only.
        /// </summary>
        public FileStream fs = null;
        public FrmFileProgress pdiag = null;
        public DateTime StartTime = System.DateTime.Now;
        public long TransedBytesSize = 0;
        public sydetro.Type.ProgressCalculator finalprog = null;
    }

    [Serializable()]
    public class PKFileSendResult : sydetro.Type.ActionResult
    {
        public sydetro.Type.ProgressCalculator Progress = null;
    }

    [Serializable()]
    public class FileDataInfo
    {
        public string FileName;
        public string SaveFileName;
        public long FileSize;
        public DateTime CreateTime;
        public DateTime ModifyTime;
    }

    [Serializable()]
    public class FileEndEventData
    { 
        public string FileNo;
        public string FileRndNo;
        /// <summary>
        /// Created unsignaled, so anything waiting on it blocks until the end of the file is
        /// signaled.
        /// </summary>
        public System.Threading.AutoResetEvent FinishEvent = new AutoResetEvent(false);
    }

    [Serializable()]
    public class FileTransResult
    {
        public bool isSend = false;
        public bool MustRemoteFileName;
        public bool DeleteRemoteFile;
        public bool isSuccess;
        public string ErrorCode;
        public string ErrorMessage;
        public ushort Code;

        public string FileNo;
        public string FileRndNo;
        public string FileName;
        public string RemoteFile;
        public string[] TypeData;
        public long FileSize;

        public DateTime StartTime;
        public DateTime AccepctTime;
        public DateTime TransStartTime;
        public DateTime EndTime;

        public DateTime CreateTime;
        public DateTime ModifyTime;

        public int OperationNo;
        [System.Xml.Serialization.XmlIgnore]
        public int TransFeredCnt = 0;
        public FileSendDirection SendDir;
        public string PID;
        public string UID;

        public SocketFileResultCode ResultCode;

        public bool ShowSendDialog;
        public bool ShowReceiveDialog;
        public bool ShowCompleteMessageInDialog;

        [System.Xml.Serialization.XmlIgnore]
        public FileSocketReturn ReturnMode;
        [System.Xml.Serialization.XmlIgnore]
        public long TransferSize;
        [System.Xml.Serialization.XmlIgnore]
        public string SpanTime;
        [System.Xml.Serialization.XmlIgnore]
        public long BPS;

        /// <summary>
        /// Starts at -1. The OnFileProgressEventArgs constructor overwrites it with the truncated
        /// progress percentage.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore] public int Percent = -1;
        [System.Xml.Serialization.XmlIgnore] public String RemainTime = "";
        [System.Xml.Serialization.XmlIgnore] public String TotalTime = "";

        [System.Xml.Serialization.XmlIgnore]
        public FrmFileProgress Frm = null;
        [System.Xml.Serialization.XmlIgnore]
        public System.Threading.AutoResetEvent FinishEvent = new AutoResetEvent(false);
        [System.Xml.Serialization.XmlIgnore]
        public System.Threading.Tasks.Task ReturnTask;
        [System.Xml.Serialization.XmlIgnore]
        public FileStream fs = null;
        [System.Xml.Serialization.XmlIgnore]
        public AutoResetEvent ReceiveFinishEvent = new AutoResetEvent(false);
        [System.Xml.Serialization.XmlIgnore]
        public FileTransResult MoreResult = null;

        /// <summary>
        /// Resets both events, which their initializers already create unsignaled, so a waiter on
        /// either one blocks until the transfer signals it.
        /// </summary>
        public FileTransResult()
        {
            FinishEvent.Reset();
            ReceiveFinishEvent.Reset();
        }

    }

    public class OnFileRequestEventArgs : EventArgs
    {
        public FileTransResult FileInfo;
        public ushort Code;
        /// <summary>
        /// A handler accepts the file by setting this to true. If it stays false the request is
        /// refused, with FileRejectWhy (a default Korean rejection text) as the reason.
        /// </summary>
        public bool FileAccept = false;
        public string FileRejectWhy = "파일을 거부합니다.";
        public string FileSaveFull = "";

        public bool ShowReceiveDialog = true;

        public OnFileRequestEventArgs()
        {
        }

        /// <summary>
        /// Copies Code from the transfer record and offers RemoteFile as the save path, which a
        /// handler may replace through FileSaveFull. Passing null info throws
        /// NullReferenceException.
        /// </summary>
        public OnFileRequestEventArgs(FileTransResult info)
        {
            FileInfo = info;
            Code = info.Code;
            FileSaveFull = info.RemoteFile;
        }

    }

    public class OnFileProgressEventArgs : EventArgs
    {
        public FileTransResult info;
        public ushort Code;
        public string[] TypeData;
        public FileStatusCode Status;
        public bool isSend;
        public bool isSuccess;

        /// <summary>
        /// These properties read through Progresser, which only the full constructor sets. On an
        /// instance built with the parameterless constructor they throw NullReferenceException
        /// until Progresser is assigned.
        /// </summary>
        public double Progress => Progresser.Percent;

        public string SpanTime => Progresser.SpanTime; 
        public string RemainTime => Progresser.RemainTime; 
        public string TotalTime => Progresser.TotalTime; 
        public long BPS => Progresser.BPS; 

        [System.Xml.Serialization.XmlIgnore]
        public CommHandler Manager = null;

        public bool isSystemPacket = false;
        public ClientSocketInfo Client = null;

        public ProgressCalculator Progresser = null;

        #region 파일 목록 표시용 (FrmDebugSocketClient): info, Status, isSend 를 다른 이름으로 읽는다
        /// <summary>
        /// Joins the two numbers with an underscore; for example, FileNo 7 and FileRndNo X1 give
        /// 7_X1.
        /// </summary>
        public string FileKey => info.FileNo + "_" + info.FileRndNo;
        public FileOrderEvent ItemOrder
        {
            get
            {
                // FileStart, FileProgress and FileEnd map to their list stages, and every other
                // status is shown as an error.
                switch (Status)
                {
                    case FileStatusCode.FileStart: return FileOrderEvent.REQUESTED;
                    case FileStatusCode.FileProgress: return FileOrderEvent.PROGRESS_CACHE;
                    case FileStatusCode.FileEnd: return FileOrderEvent.COMPLETE_PROCESS;
                    default: return FileOrderEvent.ERROR_PROCESS;
                }
            }
        }
        /// <summary>
        /// The sending side shows REQUEST and the receiving side shows ACCEPT.
        /// </summary>
        public FileRequestEvent Event => isSend ? FileRequestEvent.REQUEST : FileRequestEvent.ACCEPT;
        public double CompletePorcess => Progress;
        /// <summary>
        /// Both are TimeSpans despite their names. The first is the time since the transfer started
        /// moving data; the second is the time since the whole request began.
        /// </summary>
        public TimeSpan LocalMillisecond => DateTime.Now.Subtract(info.TransStartTime);
        public TimeSpan TotalMillisecond => DateTime.Now.Subtract(info.StartTime);
        /// <summary>
        /// Projects the remaining time from elapsed time and percent: 30000 ms elapsed at 25
        /// percent gives 30000 * 75 / 25 = 90000 ms. At 0 percent it returns zero instead of
        /// dividing by zero.
        /// </summary>
        public TimeSpan RemainMillisecond => Progress > 0 ? TimeSpan.FromMilliseconds(LocalMillisecond.TotalMilliseconds * (100 - Progress) / Progress) : TimeSpan.Zero;
        public long FileSize => info.FileSize;
        /// <summary>
        /// All three properties read the same TransferSize value.
        /// </summary>
        public long LocalTransferSize => info.TransferSize;
        public long RemoteTransferSize => info.TransferSize;
        public long PortProcess => info.TransferSize;
        /// <summary>
        /// Builds a new FileDataInfo on every read, so changes made to the returned object are not
        /// kept.
        /// </summary>
        public FileDataInfo FileInfo => new FileDataInfo() { FileName = info.FileName, SaveFileName = info.RemoteFile, FileSize = info.FileSize, CreateTime = info.CreateTime, ModifyTime = info.ModifyTime };
        #endregion
        public OnFileProgressEventArgs()
        {
        }

        public OnFileProgressEventArgs(CommHandler m_Manager, FileTransResult m_info, FileStatusCode m_Status, bool m_isSend, bool m_isSuccess, ClientSocketInfo m_ClientInfo = null)
        {
            this.Manager = m_Manager;
            this.info = m_info;
            this.Status = m_Status;
            this.Code = info.Code;
            this.TypeData = info.TypeData;
            this.isSend = m_isSend;
            this.isSuccess = m_isSuccess;
            this.Client = m_ClientInfo;
            // Codes of 30000 and above mark system packets: a Code of 30000 sets the flag, while
            // 29999 leaves it false.
            if (this.Code >= 30000) this.isSystemPacket = true;

            // Progress is computed from the transfer start time, the file size and the bytes
            // moved, then copied back into info. Anyone holding that same FileTransResult
            // therefore sees the updated figures.
            Progresser = new ProgressCalculator(info.TransStartTime, info.FileSize, info.TransferSize, "");
            info.BPS = Progresser.BPS;
            info.TransferSize = Progresser.TransferSize;
            // The cast truncates, so 99.7 percent is stored as 99.
            info.Percent = (int)Progresser.Percent;
            info.SpanTime = Progresser.SpanTime;
            info.RemainTime = Progresser.RemainTime;
            info.TotalTime = Progresser.TotalTime;
        }
    }

    /// <summary>
    /// 클라이언트 시스템 상태 변경시
    /// </summary>
    public class OnUserStateChangedArgs : EventArgs
    {
        [System.Xml.Serialization.XmlIgnore]
        public SocketClient Socket;
        public ClientUserStatus PrevStatus;
        public ClientUserStatus NewStatus;
        public bool UserStatusForcedSet;
        public string NewStatusString = "";

        public OnUserStateChangedArgs()
        {
        }

        /// <summary>
        /// PrevStatus must be read before the socket's status is overwritten below. Because
        /// building this object changes Socket.DATA, constructing it is itself the status change. A
        /// null socket throws NullReferenceException.
        /// </summary>
        public OnUserStateChangedArgs(SocketClient _Socket, ClientUserStatus _NewStatus, bool _UserStatusForcedSet)
        {
            this.Socket = _Socket;
            PrevStatus = this.Socket.DATA.UserStatus;
            NewStatus = _NewStatus;
            UserStatusForcedSet = _UserStatusForcedSet;

            this.Socket.DATA.UserStatus = _NewStatus;
            this.Socket.DATA.UserStatusForcedSet = _UserStatusForcedSet;
            NewStatusString = _NewStatus.ToStringClientUserStatus();
        }


    }

    /// <summary>
    /// 서버가 KeepAlive 변경시
    /// </summary>
    public class KeepAliveServerArgs : EventArgs
    {
        public ClientSocketInfo Client;
        public int KeepAliveNo;
        public bool Success = false;
        /// <summary>
        /// Defaults to zero time and a failed result until the full constructor fills them in.
        /// </summary>
        public TimeSpan Times = new TimeSpan(0, 0, 0);

        public KeepAliveServerArgs()
        {
        }

        public KeepAliveServerArgs(ClientSocketInfo m_ClientInfo, int m_KeepAliveNo, bool m_Success, TimeSpan m_Times)
        {
            this.Client = m_ClientInfo;
            this.KeepAliveNo = m_KeepAliveNo;
            this.Success = m_Success;
            this.Times = m_Times;
        }


    }

    public class KeepAliveClientArgs : EventArgs
    {
        public int KeepAliveNo;
        public bool Success = false;
        public TimeSpan Times = new TimeSpan(0, 0, 0);

        public KeepAliveClientArgs()
        {
        }

        public KeepAliveClientArgs(int m_KeepAliveNo, bool m_Success, TimeSpan m_Times)
        {
            this.KeepAliveNo = m_KeepAliveNo;
            this.Success = m_Success;
            this.Times = m_Times;
        }


    }

    public class ManualKeepAliveArgs : EventArgs
    {
        public bool UseManualKeepAlive;
        public bool Success = false;
        public string ErrorMessage = "";
        /// <summary>
        /// Defaults to one second, not the zero used by the keepalive args' Times.
        /// </summary>
        public TimeSpan ResponseTime = new TimeSpan(0, 0, 1);
    }

    public class ReceiveSysPacketResult
    {
        public PACKET fireReceivePacket = null;
    }

    public class AppStatusNotifyArgs : EventArgs
    {
        public string ProductID;
        public string UserID;
        public string AppID;
        public string ForeColorText;
        public string BackColorText;
        public string BorderColorText;
        public string StatusText;
        public string StatusCode;
        public DateTime StartTime;
        public DateTime LastTime;
        public int TotalCount1 = 0;
        public int TotalCount2 = 0;
        public int TimeOutSecounds = 0;
        public string MachineData;

        public string Description;
        public DateTime ReceiveTime;

        public AppStatusNotifyArgs()
        {
        }

        /// <summary>
        /// Parses fields by position, so the array needs at least 13 elements (indices 0 to 12);
        /// otherwise an IndexOutOfRangeException is thrown. MachineData and Description are
        /// optional: a 14-element array sets MachineData and leaves Description null.
        /// </summary>
        public AppStatusNotifyArgs(string[] DataArray)
        {
            ProductID = DataArray[0];
            UserID = DataArray[1];
            AppID = DataArray[2];
            ForeColorText = DataArray[3];
            BackColorText = DataArray[4];
            BorderColorText = DataArray[5];
            StatusText = DataArray[6];
            StatusCode = DataArray[7];
            StartTime = DataArray[8].ToDateTime();
            LastTime = DataArray[9].ToDateTime();
            TotalCount1 = DataArray[10].ToInteger();
            TotalCount2 = DataArray[11].ToInteger();
            TimeOutSecounds = DataArray[12].ToInteger();
            if (DataArray.Length > 13) MachineData = DataArray[13].ToTrim();
            if (DataArray.Length > 14) Description = DataArray[14].ToTrim();
        }
    }

}
