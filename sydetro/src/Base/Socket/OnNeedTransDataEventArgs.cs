/*
 * Carries one translation request to a handler, together with the result collection that the
 * handler fills. The two constructors pick the mode: given a BD_COMMBYTES, the event takes that
 * key and its bytes for byte-size analysis; given only a key, it sets up object translation with
 * no bytes. The AddData overloads and the recursive helpers all append BD_DATA items to
 * Result.Items, so Result must be set before any of them is called. The file also holds further
 * payloads for completion, send, receive, exit and client authentication events.
 */
using System;
using System.Collections.Generic;
using System.Data;
using sydetro.Type;

namespace sydetro.Base.Socket
{
    /// <summary>
    /// 데이타 분석 이입
    /// </summary>
    public class OnNeedTransDataEventArgs : EventArgs
    {
        /// <summary>
        /// Returns Result.Info when both Result and its Info are non-null, and null otherwise, so
        /// reading it never throws even when no result object was given.
        /// </summary>
        public BD_COMMINFO info { get
            {
                BD_COMMINFO ret = null;
                if (Result != null && Result.Info!=null) return Result.Info;
                return ret;
            }
        }
        /// <summary>
        /// Sets data.LinkStruct and adds data itself. When AddPropertys is true and Value is a
        /// List&lt;BD_DATA&gt;, it then adds each direct child, one level deep; the first failed
        /// add is returned at once. Example: a parent with three children and AddPropertys true
        /// puts four items in Result.Items.
        /// </summary>
        public ActionResult AddHwCommStructData(BD_DATA data, HwCommStruct hwstruct,bool AddPropertys)
        {
            ActionResult ret = new ActionResult();
            data.LinkStruct = hwstruct;
            ret = AddData(data);
            if (!ret.isSuccess) return ret;
            if (AddPropertys)
            { 
                // The as cast accepts List<BD_DATA> and any subclass of it; any other Value yields
                // null, and no children are added.
                List<BD_DATA> children = data.Value as List<BD_DATA>;
                if (children != null)
                {
                    for (int i = 0; i < children.Count; i++)
                    {
                        ret = AddData(children[i]);
                        if (!ret.isSuccess) return ret;
                    }
                }
            }
            ret.isSuccess = true;
            return ret;
        }

        /// <summary>
        /// (결과 데이타 추가)
        /// </summary>
        /// <param name="data"></param>
        public ActionResult AddData(BD_DATA data)
        {
            // Adds nothing and returns isSuccess false with no Message when data is null. If
            // Result is null, the NullReferenceException is caught and its trimmed text goes into
            // Message.
            ActionResult ret = new ActionResult();
            try
            {
                if (data != null)
                {
                    Result.Items.Add(data);
                    ret.isSuccess = true;
                }
            }
            catch (Exception ex)
            {
                ret.Message = ex.ToTrim();
            }
            return ret;

        }

        /// <summary>
        /// (결과 데이타 추가)
        /// </summary>
        /// <param name="m_Key"></param>
        /// <param name="m_Bytes"></param>
        /// <param name="DataType"></param>
        /// <param name="Value"></param>
        /// <param name="ValueText"></param>
        public ActionResult AddData(string m_Key, byte[] m_Bytes, PointDataType DataType, object Value, string ValueText, string DebugText = "")
        {
            // Builds a fresh BD_DATA from the arguments and adds it; a null item cannot occur
            // here, so only an exception from Result.Items gives a failure.
            ActionResult ret = new ActionResult();
            BD_DATA data = new BD_DATA();
            data.Key = m_Key;
            data.Bytes = m_Bytes;
            data.DataType = DataType;
            data.Value = Value;
            data.ValueText = ValueText;
            data.DebugText = DebugText;
            try
            {
                Result.Items.Add(data);
                ret.isSuccess = true;
            }
            catch (Exception ex)
            {
                ret.Message = ex.ToTrim();
            }
            return ret;

        }
        /// <summary>
        /// Same as the keyed overload, but takes Key and Bytes from this event, so the item
        /// inherits the request's key; in object-translation mode Bytes is null.
        /// </summary>
        public ActionResult AddData(PointDataType DataType, object Value, string ValueText, string DebugText="")
        {
            ActionResult ret = new ActionResult();
            BD_DATA data = new BD_DATA();
            data.Key = Key;
            data.Bytes = Bytes;
            data.DataType = DataType;
            data.Value = Value;
            data.ValueText = ValueText;
            data.DebugText = DebugText;
            try
            {
                Result.Items.Add(data);
                ret.isSuccess = true;
            }
            catch (Exception ex)
            {
                ret.Message = ex.ToTrim();
            }
            return ret;

        }

        /// <summary>
        /// 루프 데이타 추가
        /// </summary>
        /// <param name="data"></param>
        public void AddLoopData(BD_DATA data, bool SkipSettingNull = true)
        {
            // Walks data and its nested lists, starting from this event. Here SkipSettingNull
            // defaults to true, so by default the top item is dropped when it has no setting or a
            // virtual one.
            AddLoopData(this, data, SkipSettingNull);
        }
        /// <summary>
        /// The skip flag governs only the item passed in; the recursive call below passes no flag,
        /// so nested items always use the default false. Example: a top item with a null setting is
        /// skipped, yet each of its non-virtual children is still added.
        /// </summary>
        public void AddLoopData(OnNeedTransDataEventArgs e, BD_DATA data, bool SkipSettingNull = false)
        {
            bool shouldAdd = true;
            // The || short-circuits, so setting.isVirtual is read only when setting is not null.
            if (SkipSettingNull && (data.setting == null || data.setting.isVirtual > 0))
                shouldAdd = false;
            if (shouldAdd)
            {
                e.AddData(data);
            }
            // Recursion needs an exact List<BD_DATA> runtime type; a subclass of that list is not
            // walked, unlike with the as cast in AddHwCommStructData.
            if (data.Value != null)
            {
                if (data.Value.GetType() == typeof(List<BD_DATA>))
                {
                    List<BD_DATA> lst = data.Value as List<BD_DATA>;
                    for (int i = 0; i < lst.Count; i++)
                    {
                        BD_DATA lstData = lst[i];
                        // A virtual child is skipped together with everything nested below it.
                        if (lstData.isVirtual > 0)
                        {
                            continue;
                        }
                        AddLoopData(e, lstData);
                    }
                }
            }
        }

        /// <summary>
        ///  데이타 타입 타입
        /// </summary>
        public NeedTransDataType TransType = NeedTransDataType.DefinedByteSize;
        /// <summary>
        /// 포인터 KEY, LKEY는 이 값을 소문자로 바꾼 키(리스트 기본 keyaccesstype=0일 경우)
        /// </summary>
        public string Key = "";
        /// <summary>
        /// The constructors fill it with Key trimmed and lower-cased, so the two stay in step only
        /// when Key is set through a constructor.
        /// </summary>
        public string LKey = "";
        /// <summary>
        /// 분석할 Byte[] (커맨드에서 $code 인 경우 = ")$code_bytes")
        /// </summary>
        public byte[] Bytes = null;
        /// <summary>
        /// Byte 조작
        /// </summary>
        public Extension.ByteControl bb = null;
        /// <summary>
        /// 결과 데이타
        /// </summary>
        public BD_COMMDATA Result = null;
        /// <summary>
        /// Neither constructor sets ClientInfo or Packet; they stay null unless the caller assigns
        /// them.
        /// </summary>
        public ClientSocketInfo ClientInfo = null;
        public PACKET Packet = null;

        /// <summary>
        /// 생성자
        /// </summary>
        /// <param name="m_Result"></param>
        /// <param name="commData"></param>
        /// <param name="m_bb"></param>
        public OnNeedTransDataEventArgs(BD_COMMDATA m_Result, BD_COMMBYTES commData, Extension.ByteControl m_bb)
        {//byte 분석용
            // Byte mode: Key and Bytes come from commData, so commData must not be null.
            TransType = NeedTransDataType.DefinedByteSize;
            Result = m_Result;
            Key = commData.Key;
            LKey = Key.ToTrimLower();
            Bytes = commData.Bytes;
            bb = m_bb;

        }
        /// <summary>
        /// 생성자
        /// </summary>
        /// <param name="m_Result"></param>
        /// <param name="m_Key"></param>
        /// <param name="m_bb"></param>
        public OnNeedTransDataEventArgs(BD_COMMDATA m_Result, string m_Key, Extension.ByteControl m_bb)
        {//객체 분석용
            // Object mode: Bytes is set to null, so AddData(PointDataType, ...) stores null bytes
            // in each item it makes.
            TransType = NeedTransDataType.TranslateByteObject;
            Result = m_Result;
            Key = m_Key;
            LKey = Key.ToTrimLower();
            Bytes = null;
            bb = m_bb;

        }

        /// <summary>
        /// Returns false in every case; nothing here reads the event's fields.
        /// </summary>
        public bool CheckAutoProcess()
        {
            bool ret = false;
            return ret;
        }

    }

    /// <summary>
    /// 수신 통신완료 이벤트
    /// </summary>
    public class OnBDCommCompleteEventArgs : EventArgs
    {
        public PACKET Packet;
        public CommHandler hand;
        public BD_COMMDATA bdcomm;
        
        /// <summary>
        /// Not set by the constructor; stays null unless assigned afterwards.
        /// </summary>
        public ClientSocketInfo ClientInfo = null;
        public OnBDCommCompleteEventArgs(PACKET m_packet, CommHandler m_hand, BD_COMMDATA m_bdcomm)
        {
            Packet = m_packet;
            hand = m_hand;
            bdcomm = m_bdcomm;
        }
    }




    /// <summary>
    /// 데이타 전송 완료 이벤트
    /// </summary>
    public class OnSendDataEventArgs : EventArgs
    {
        /// <summary>
        /// The initializer's PacketSendResult is replaced by the constructor's argument, which may
        /// be null.
        /// </summary>
        public PacketSendResult Result = new PacketSendResult();

        public ClientSocketInfo ClientInfo = null;

        /// <summary>
        /// 생성자
        /// </summary>
        /// <param name="result"></param>
        public OnSendDataEventArgs(PacketSendResult result, ClientSocketInfo clientInfo)
        {
            Result = result;
            this.ClientInfo = clientInfo;
        }

    }
    /// <summary>
    /// 데이타 전송 전 이벤트
    /// </summary>
    public class OnBeforeSendEventArgs : EventArgs
    {

        /// <summary>
        /// 생성자
        /// </summary>
        public OnBeforeSendEventArgs()
        {

        }
    }


    /// <summary>
    /// 자신의 포트로 수신된 패킷
    /// </summary>
    public class OnReceiveDataEventArgs : EventArgs
    {
        /// <summary>
        /// 수신된 패킷 결과
        /// </summary>
        public PACKET Packet;


        public ClientSocketInfo ClientInfo = null;

        /// <summary>
        /// 생성자
        /// </summary>
        /// <param name="m_Packet"></param>
        public OnReceiveDataEventArgs(PACKET m_Packet, ClientSocketInfo clientInfo)
        {
            Packet = m_Packet;
            this.ClientInfo = clientInfo;
        }
    }

    /// <summary>
    /// 프로그램 종료 이벤트
    /// </summary>
    public class NeedProgramExitEventArgs : EventArgs
    {
        /// <summary>
        /// 종료코드
        /// </summary>
        public NeedProgramExitCode Code;
        /// <summary>
        /// 종료메시지
        /// </summary>
        public string Message;

        /// <summary>
        /// 생성자
        /// </summary>
        public NeedProgramExitEventArgs()
        {

        }

        /// <summary>
        /// 생성자
        /// </summary>
        /// <param name="m_Code"></param>
        /// <param name="m_Message"></param>
        public NeedProgramExitEventArgs(NeedProgramExitCode m_Code, string m_Message)
        {
            Code = m_Code;
            Message = m_Message;
        }
    }

    /// <summary>
    /// 서버 수신 이벤트
    /// </summary>
    public class OnReceiveServerEventArgs : EventArgs
    {
        /// <summary>
        /// Starts as a new PACKET, so Packet is non-null with the parameterless constructor; the
        /// second constructor replaces it with the argument.
        /// </summary>
        public PACKET Packet = new PACKET();
        public ClientSocketInfo Client = null;
        public object SystemTransData = null;
        public Extension.ByteControl bb = null;
        /// <summary>
        /// False unless the receiver sets it; neither constructor touches it.
        /// </summary>
        public bool isLineServerSTMainReceive = false;
        public OnReceiveServerEventArgs()
        {
        }
        public OnReceiveServerEventArgs(PACKET packet, ClientSocketInfo m_Client)
        {
            Packet = packet;
            Client = m_Client;
        }
    }
    /// <summary>
    /// 서버 전송 이벤트
    /// </summary>
    public class OnSendServerEventArgs : EventArgs
    {
        public PACKET Packet = new PACKET();
        public ClientSocketInfo Client = null;

        public OnSendServerEventArgs()
        {
        }
        public OnSendServerEventArgs(PACKET packet, ClientSocketInfo m_Client)
        {
            Packet = packet;
            Client = m_Client;
        }
    }


    /// <summary>
    /// 클라이언트 접속 체크 함수
    /// </summary>
    public class ClientConnectAuthEventArgs : EventArgs
    {
        /// <summary>
        /// Defaults to AUTH_SUCCESS, so the result reads as success unless a handler changes it;
        /// ResultMessage and ResultDevMessage start empty.
        /// </summary>
        public AuthResultCode ResultCode = AuthResultCode.AUTH_SUCCESS;
        public string ResultMessage = "";
        public string ResultDevMessage = "";
        /// <summary>
        /// 클라이언트명
        /// </summary>
        public string ClientName = "";
        /// <summary>
        /// 클라이언트 별칭
        /// </summary>
        public string ClientNickName = "";
        /// <summary>
        /// 클라이언트 회사명
        /// </summary>
        public string ClientCompany = "";
        /// <summary>
        /// 클라이언트 시리얼넘버
        /// </summary>
        public string ClientSerial = "";
        /// <summary>
        /// 클라이언트 데이터베이스
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public DataRow ClientDataBase = null;

        public string ClientType = "";

        public ClientRequestInfo RequestInfo = new ClientRequestInfo();

        public bool isNotLoginProduct = false; //로그인 패킷에서 호출했는지 여부(하지만 아직 로그인 완료된건아님)

        public string SiteKey = "";
        public string ServiceKey = "";

        /// <summary>
        /// Plain Lists here, while ClientRequestInfo and ClientSocketInfo use HwCommList for the
        /// same kind of data.
        /// </summary>
        public List<NameValue> MoreData = new List<NameValue>();
        public List<NameBytes> MoreBytes = new List<NameBytes>();

        public ClientConnectAuthEventArgs()
        {
        }
    }

    public class ClientRequestInfo
    {
        /// <summary>
        /// Has no initializer, so it is null until assigned, unlike the field of the same name in
        /// ClientSocketInfo, which starts as a new ComputerInfoData.
        /// </summary>
        public ComputerInfoData ClientPCInfo;
        public string ClientPCInfoStr;
        public string RndClientID = "";
        public string ProductID = "";
        public string ClientID = "";
        public string ClientName = "";
        public string ClientPass = "";
        public string ClientIP = "";
        public string ClientIPExtern = "";
        public int ClientPort = 0;

        /// <summary>
        /// 클라이언트 회사명
        /// </summary>
        public string ClientCompany = "";
        public string ClientSerial = "";

        [System.Xml.Serialization.XmlIgnore]
        public HwCommList<NameValue> MoreData = new HwCommList<NameValue>(null);

        [System.Xml.Serialization.XmlIgnore]
        public HwCommList<NameBytes> MoreBytes = new HwCommList<NameBytes>(null);

        public ClientRequestInfo()
        {
        }
    }
}
