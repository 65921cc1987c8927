/*
 * A process-wide static settings holder for a packet protocol and for struct-to-byte conversion:
 * framing bytes, CRC parameters, endianness, text encoding, array length size, null handling and
 * change checking. It also exposes static events, each with an On… raiser, through which host code
 * plugs in serialization, header writing, validation, database work and command handling. The
 * static constructor runs before first use, overrides several field initializers and builds the
 * default header list through ClearHeader and AddHeader. GetAllTransData gathers the conversion
 * entries returned by GetTransData for each HwTransID value.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Remoting.Metadata;
using System.Text;

namespace sydetro.Type
{
    #region 기본 선언 정의
    /// <summary>
    /// 통신 정의
    /// </summary>
    public static partial class COMMDEFINE
    {
        public static bool CancleComm = false;

        /// <summary>
        /// Being static fields, these framing and CRC settings are shared by the whole process, and
        /// any assignment is seen by every later reader.
        /// </summary>
        public static byte STX = 2;  //Start
        public static byte ETX = 3;  //End
        public static PacketCRCForEach CRCMode = PacketCRCForEach.Sum;
        public static int CRCSTART = 170;
        public static byte VER = 1;
        public static byte TYPE = 0;//ACK=0,Ctrl=1,Data=2
        public static byte DST = 0;
        public static byte SRC = 0;
        /// <summary>
        /// With the initial value and final XOR both 0, only the polynomial changes the CRC16
        /// result.
        /// </summary>
        public static UInt16 CRC16_CCITT_INIT = 0;
        public static ushort CRC16_CCITT_XOR = 0;
        public static ushort CRC16_CCITT_POLY = 4129; //0x1021;
        public static string spVar = "|";
        public static int PacketCompressLength = 300;

        public static bool SVRhaveStartEnd = false;
        public static bool SVRhaveCRC = false;
        public static bool SVR2ByteLen = false;
        public static bool useCompress = true;
        public static bool useReceiveThread = true;
        public static int PACKETTYPE = 1;

        public static string HWName = "";
        public static int CommTimeout = 5000;

        //HID 통신때 사용 
        public static int VID = 0;
        public static int PID = 0;

        public static bool WriteDebug = true;


        //Bit2로 추가적인 셋업을 한다.
        /// <summary>
        /// 하드웨어 쪽의 설정값을 정의한다
        /// </summary>
        public static bool HwBigEndian = false;
        /// <summary>
        /// 숫자영역에서 변환하지 못했을때 Exception 발생여부
        /// </summary>
        public static bool NumberAreaFailIsError = true;
        /// <summary>
        /// 문자열을 고정길이만큼 잘라갔을때 초과된것 Exception
        /// </summary>
        public static bool StringOverIsError = true;
        /// <summary>
        /// 배열일때 배열 Length가 써지는 위치가 어콛인지를 정의한다
        /// </summary>
        public static int ArrayLenSize = 2;

        /// <summary>
        /// 문자열일때 문자열의 형식을 정의한다
        /// </summary>
        public static System.Text.Encoding TextEncoding = System.Text.Encoding.UTF8;

        /// <summary>
        /// Both the field and the property are public, so writing either one has the same effect.
        /// </summary>
        public static bool _UseStructHeader = true;
        public static bool UseStructHeader
        {
            set { _UseStructHeader = value; }
            get { return _UseStructHeader; }
        }

        /// <summary>
        /// The class is static, so every raiser here passes null as the sender. Handlers must take
        /// all data from the event arguments. With no subscribers, the ?. call does nothing.
        /// </summary>
        public static event EventHandler<ToByteEventArgs> ToByteEvent;
        public static void OnToByteEvent(ToByteEventArgs e)
        {
            ToByteEvent?.Invoke(null, e);
        }

        public static event EventHandler<FromByteEventArgs> FromByteEvent;
        public static void OnFromByteEvent(FromByteEventArgs e)
        {
            FromByteEvent?.Invoke(null, e);
        }

        public static event EventHandler<HeaderToByteEventArgs> HeaderToByteEvent;
        public static void OnHeaderToByteEvent(HeaderToByteEventArgs e)
        {
            HeaderToByteEvent?.Invoke(null, e);
        }

        /// <summary>
        /// Filled by the static constructor with three entries in a fixed order: Length, StructID,
        /// Version.
        /// </summary>
        public static List<HwHeaderSetting> HWHEADER = new List<HwHeaderSetting>();


        public static HwCommDataMode CommDataMode = HwCommDataMode.SWHWSaveRestore;
        public static event EventHandler<CommCommandEventArgs> CommCommandEvent;
        /// <summary>
        /// Returns true only if at least one handler is subscribed, so callers can tell whether a
        /// command will be handled at all.
        /// </summary>
        public static bool HaveCommCommandEvent()
        {
            bool retValue = false;
            if (CommCommandEvent != null)
                retValue = true;
            return retValue;
        }
        /// <summary>
        /// Handlers run first and may set isSuccess and ErrorMessage. Only afterwards, if the
        /// result is a failure and the trimmed message is empty, "No Response" is filled in. With
        /// no subscribers, e is returned unchanged, so no default message is set.
        /// </summary>
        public static void OnCommCommandEvent(CommCommandEventArgs e)
        {
            if (CommCommandEvent != null)
            {
                CommCommandEvent(null, e);
                if (e.isSuccess == false)
                {
                    if (ExtensionString.ToTrim(e.ErrorMessage) == "")
                        e.ErrorMessage = "No Response";
                }
            }
        }
        /// <summary>
        /// Sends a scheduler-type command with an empty product ID, no codes and zeros or nulls for
        /// the other arguments. It goes through OnCommCommandEvent, so the "No Response" default
        /// also applies here.
        /// </summary>
        public static void DoSchuleWork()
        {
            CommCommandEventArgs e = new CommCommandEventArgs("", null, HwCommType.Schduler, 0, null, null);
            OnCommCommandEvent(e);
        }
        /// <summary>
        /// The single received code is wrapped in a one-element array, for example 0x0102 becomes {
        /// 0x0102 }, together with the response packet.
        /// </summary>
        public static void DoReceiveWork(string m_ProductID, ushort m_ReceiveCommCode, HWPACKET m_ResponsedPacket)
        {
            CommCommandEventArgs e = new CommCommandEventArgs(m_ProductID, new ushort[] { m_ReceiveCommCode }, m_ResponsedPacket);
            OnCommCommandEvent(e);
        }


        public static event EventHandler<HwSaveChangedArgs> HwSaveChanged;
        public static void OnHwSaveChanged(HwSaveChangedArgs e)
        {
            HwSaveChanged?.Invoke(null, e);
        }
        public static event EventHandler<CommCodeNameArgs> CommCodeName;
        public static void OnCommCodeName(CommCodeNameArgs e)
        {
            CommCodeName?.Invoke(null, e);
        }
        public static event EventHandler<CommCodeDescArgs> CommCodeDesc;
        public static void OnCommCodeDesc(CommCodeDescArgs e)
        {
            CommCodeDesc?.Invoke(null, e);
        }

        /// <summary>
        /// Like the other raisers below, this only notifies subscribers. Any answer must come back
        /// through fields of the arguments object.
        /// </summary>
        public static event EventHandler<isErrorPacketArgs> isErrorPacket;
        public static void OnisErrorPacket(isErrorPacketArgs e)
        {
            isErrorPacket?.Invoke(null, e);
        }
        public static event EventHandler<GetPropertyLengthEventArgs> GetPropertyLengthEvent;
        public static void OnGetPropertyLengthEvent(GetPropertyLengthEventArgs e)
        {
            GetPropertyLengthEvent?.Invoke(null, e);
        }
        public static event EventHandler<GetPropertyValueEventArgs> GetPropertyValueEvent;
        public static void OnGetPropertyValueEvent(GetPropertyValueEventArgs e)
        {
            GetPropertyValueEvent?.Invoke(null, e);
        }


        public static event EventHandler<DBWorkEventArgs> DBWorkEvent;
        public static void OnDBWorkEvent(DBWorkEventArgs e)
        {
            DBWorkEvent?.Invoke(null, e);
        }

        public static event EventHandler<DefaultTypeTransArgs> DefaultTypeTrans;
        public static void OnDefaultTypeTrans(DefaultTypeTransArgs e)
        {
            DefaultTypeTrans?.Invoke(null, e);
        }

        public static event EventHandler<ManualValidatingArgs> ManualValidating;
        public static void OnManualValidating(ManualValidatingArgs e)
        {
            ManualValidating?.Invoke(null, e);
        }

        /// <summary>
        /// DataBase에 저장및 Binary Array로 변환 vs byte[] 형식으로 전환 => 변환했을대 변한것이 있는지 여부,
        /// 
        /// </summary>
        public static bool DoValidation = false;

        /// <summary>
        /// This initializer is overridden by the static constructor, so the effective default is
        /// OnlyChanged.
        /// </summary>
        public static ChangedCheckLevel ChangeCheck = ChangedCheckLevel.NoCheck;

        public static NullHandle NullHandleMode = NullHandle.AutoCreateInstance;

        public static int MAXSTRUCTVERSION = 0;
        /// <summary>
        /// The static constructor picks entries by position: index 4 is StructID, 5 is Version and
        /// 6 is Length. Inserting or reordering names shifts which headers get registered.
        /// Positions after index 15 must be counted with both "UseHistory" entries.
        /// </summary>
        public static string[] HwStructDefaultName = new string[] {"ProductID",
                                                                    "StructVariable",
                                                                    "StructName",
                                                                    "StructDescription",
                                                                    "StructID",
                                                                    "Version",
                                                                    "Length",
                                                                    "Load_SendCode",
                                                                    "Load_ReceiveCode",
                                                                    "Save_SendCode",
                                                                    "Save_ReceiveCode",
                                                                    "KeyProperty",
                                                                    "UseDBAutomation",
                                                                    "TableName",
                                                                    "TableHistoryName",
                                                                    "UseHistory",
                                                                    "UseHistory",
                                                                    "AddFields",
                                                                    "CanDBWork",
                                                                    "AnyChanged",
                                                                    "ChangedArgument",
                                                                    "AllProperty",
                                                                    "TagLists",
                                                                    "Tag",
                                                                    "Parent",
                                                                    "_AnyChanged"
                                                                    };

        #region ========= 통신 Data 가져오기 /===============
        /// <summary>
        /// Static field initializers run before this body, so these assignments win.
        /// NumberAreaFailIsError ends up false instead of true, and ChangeCheck ends up OnlyChanged
        /// instead of NoCheck.
        /// </summary>
        static COMMDEFINE()
        {
            HwBigEndian = false;  //Big endian 인지 littel endian 인지
            NumberAreaFailIsError = false; //Number 영역인데 Number로 Parsing을 할수 없을때 예외인지 여부
            StringOverIsError = true; //String Type 에서 넘어갔을때 예외처리
            TextEncoding = System.Text.Encoding.UTF8; //Text Encoding Mehod
            ArrayLenSize = 2;
            CommDataMode = HwCommDataMode.SWHWSaveRestore; //기본모드는 SWHW Save Retore 모드임.
            NullHandleMode = NullHandle.AutoCreateInstance;
            DoValidation = false;
            ChangeCheck = ChangedCheckLevel.OnlyChanged;
            // The list is cleared before adding, so the three defaults are always the first
            // entries in HWHEADER.
            ClearHeader();
            // The sizes 4, 2 and 2 match the byte widths of int, UInt16 and Int16, so the default
            // header occupies 8 bytes in the order Length, StructID, Version.
            AddHeader(HwStructDefaultName[6], "데이터길이", typeof(int), 4);//Length
            AddHeader(HwStructDefaultName[4], "구조체번호", typeof(UInt16), 2);//StructID
            AddHeader(HwStructDefaultName[5], "구조체버전", typeof(Int16), 2);//Version
        }
        /// <summary>
        /// Walks every HwTransID value in the order Enum.GetValues returns them, which is ascending
        /// by underlying value. For each one it asks GetTransData for an entry with 0 as the second
        /// argument. Null results are skipped, so the list can be shorter than the enum or empty.
        /// </summary>
        public static List<HwTypeTransCode> GetAllTransData()
        {
            List<HwTypeTransCode> m_alistTrans = new List<HwTypeTransCode>();
            var tObj = Enum.GetValues(typeof(HwTransID));
            for (var i = 0; i < tObj.Length; i++)
            {
                var t1 = (HwTransID)tObj.GetValue(i);                               //변환타입
                HwTypeTransCode m_transCode = GetTransData(t1, 0);
                if (m_transCode != null)
                    m_alistTrans.Add(m_transCode);
            }
            return m_alistTrans;
        }
        #endregion
    }
    #endregion
}
