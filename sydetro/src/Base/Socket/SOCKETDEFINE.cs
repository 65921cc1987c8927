/*
 * Holds process-wide socket settings and the static packet handlers for key synchronization and
 * key-data traffic, shared by server and client. Manager_SystemTransData dispatches on the packet
 * code. It answers link-sync requests by comparing the client's hashes with the server's, and
 * sends full key data either whole or in acknowledged chunks. It reassembles received chunks,
 * applies key, cache and setting changes, and decodes key-data packets into BD_COMMDATA items
 * before acknowledging them. MakeSyndData and ApplyReceiveSyncData write and read the same per-key
 * byte layout. The static lists that track per-client keys and in-flight chunked transfers live
 * for the whole process.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading;
using Microsoft.VisualBasic.CompilerServices;
using System.Reflection;
using System.Windows.Forms;
using System.IO;
using System.ServiceProcess;
using System.Diagnostics;
using Microsoft.VisualBasic;
using System.Windows.Forms.DataVisualization.Charting;
using System.Drawing;
using sydetro.Type;
using sydetro.Base.Forms;
using sydetro.Base.Extension;
using System.Collections;

#pragma warning disable CS8001
namespace sydetro.Base.Socket
{
    /// <summary>
    /// Every member is static, so each field below is one value shared by all connections and
    /// threads in the process.
    /// </summary>
    public static class SOCKETDEFINE
    {
        #region 컴퓨터 상태 Report
        /// <summary>
        /// Byte value that marks the start of a packet; being static and writable, a change here
        /// affects every user of this field in the process.
        /// </summary>
        public static byte PacketStartVar = 2;

        /// <summary>
        /// Byte value that marks the end of a packet; like the start marker, it is one shared
        /// writable value for the process.
        /// </summary>
        public static byte PacketEndVar = 3;

        public static long LongPacketStartVar = 4612969513684287773L;

        public static long LongPacketEndVar = 422143321461526357L;
        #endregion

        #region CRC Check Static Var
        ///<summary>
        /// CRC16-CCIT's   Initalize
        ///</summary>
        public static ushort CRC16_CCITT_INIT = 0x4445;

        ///<summary>
        /// CRC16-CCITT's   XOR
        ///</summary>
        public static ushort CRC16_CCITT_XOR = 0x565A;

        ///<summary>
        /// CRC16-CCITT's   POLY
        ///</summary>
        public static ushort CRC16_CCITT_POLY = 0x1021;

        // 스플레터를 정의합니다.
        public static string spVar = "|";

        /// <summary>
        /// Two-character text value kept beside the splitter; nothing in this class reads it.
        /// </summary>
        public static string ReplaceVar = "$@";
        #endregion
        #region ======  전역 변수  ======
        // 소켓 서버 연결 TimeOut
        public static int TimeOutSecs = 30;

        // Multi Port 수
        public static int MultiPortCount = 1;

        // Buddy에게 ModBus가 있는지를 체크한다.
        public static int ModbusTimeOutSec = 2000;

        #endregion
        #region 소켓 관련 상수

        /// <summary>
        /// 데이터 정보
        /// </summary>
        /// <remarks></remarks>
        public static int LingerStateTime = 240;
        /// <summary>
        /// Fifteen client event names kept as plain strings in a fixed order, so renaming an event
        /// means changing its text here as well.
        /// </summary>
        public static string[] Client_EventName = { 
            "OnBeforeConnect"
            ,"OnConnecting"
            ,"OnConnected"
            ,"OnConnectError"
            ,"OnDisConnected"
            ,"OnSendClient"
            ,"OnReceiveClient"
            ,"OnFileRequest"
            ,"OnFileProgress"
            ,"OnNeedNetMessageForm"
            ,"OnNeedForm"
            ,"NeedProgramExit"
            ,"KeepAliveClient"
            ,"OnUserStateChanged"
            ,"OnSecurityWork"
        };
        #endregion

        #region ======   Data Buffer Variables ======
        /// <summary>
        /// 데이터 패킷의 최대 크기는 약 1MB로 지정 - 대용량 데이터 전송시 TCP부하가 커져서 네트워크 병목 발생
        /// </summary>
        public static int MaxBuffer = 1048576;

        /// <summary>
        /// 51200 bytes, which is 50 × 1024 or 50 KB.
        /// </summary>
        public static int MaxFileInfoLength = 51200;

        /// <summary>
        /// 5242880 bytes (5 × 1048576, 5 MB); DefaultOption uses it for both socket buffer sizes.
        /// The full-sync split threshold is written as the same literal, so changing this field
        /// does not move that threshold.
        /// </summary>
        public static int FileMaxBuffer = 5242880;

        /// <summary>
        /// 1048576 bytes (1 MB), the same size as MaxBuffer and as the chunk size used when full
        /// key data is split.
        /// </summary>
        public static int FileBigBuffer = 1048576;

        /// <summary>
        /// 102400 bytes, which is 100 × 1024 or 100 KB.
        /// </summary>
        public static int FileSmallBuffer = 102400;
        #endregion
        /// <summary>
        /// Time of the last forced GC.Collect in Manager_SystemTransData; because it is static, the
        /// 5-second spacing applies across all connections together, not per connection.
        /// </summary>
        public static DateTime LastCommGCTime = DateTime.Now;
        #region BD 동기화
        /// <summary>
        /// Key-data codes from 32000 up to BDKEYDATASTART + MaxBDKeys are handled as single-port
        /// packets, where the code's own text is the only key and the payload has no key block.
        /// </summary>
        private const UInt16 SinglePortCodeStart = 32000;
        /// <summary>
        /// The KeyAck writer and the BD_DATA_ACK_KEY reader both branch on this flag, so the two
        /// layouts must match; with false, the reply is a one-byte mode flag followed by one
        /// length-prefixed key string.
        /// </summary>
        private static bool useKeyAckList = false;
        /// <summary>
        /// Maps "ProductID@ClientID" (or "" when no client info is given) to the keys that client
        /// has been told about. MD_LINK_SENSOR_PARAM fills it and MakeSyndData reads it to pick
        /// which keys go into a data snapshot and in what order. Entries are only added here, never
        /// removed.
        /// </summary>
        private static SortedList<string, List<string>> ALLSyncKeys = new SortedList<string, List<string>>();
        /// <summary>
        /// Reassembly buffers for chunked full-key-data downloads, keyed by the transfer's FILE_KEY
        /// and sized to the total byte length announced by BIG_FULLKEYDATA_RESPONSE.
        /// </summary>
        private static SortedList<string, byte[]> SperatorBD_LinkDataReponse = new SortedList<string, byte[]>();
        /// <summary>
        /// Number of chunks received so far for each FILE_KEY; a transfer is complete when this
        /// count reaches the announced chunk total.
        /// </summary>
        private static SortedList<string, int> CounterBD_LinkDataReponse = new SortedList<string, int>();
        /// <summary>
        /// Progress dialog for the current chunked download; a new announcement closes any earlier
        /// dialog, so only one is shown at a time.
        /// </summary>
        public static FrmProgressDialogEx SperatorBD_Link = null;
        
        /// <summary>
        /// Serializes chunk handling so that the buffer lookup, chunk copy, counter update and
        /// final apply for a transfer are not interleaved by concurrent receives.
        /// </summary>
        private static object lockFULL_SYNCDATA_RESPONSE_Step = new object();
        /// <summary>
        /// Turns a five-digit code into a readable label from its digits. Codes of another length,
        /// or not starting with "31", come back as plain decimal text. Example: 31211 gives "BD_"
        /// (third digit 2), then "DOUBLE" (fourth digit 1), then "[A]" (fifth digit 1), so
        /// "BD_DOUBLE[A]". A "31" code with no matching digits, such as 31950, returns an empty
        /// string.
        /// </summary>
        public static string BD_Code_Text(UInt16 code)
        {
            string ret = "";
            string txt = code.ToString();
            // Only five-digit values are split; 65535 is the largest ushort, so every code of
            // 10000 or more takes this branch.
            if (txt.Length == 5)
            {
                string b1 = txt.Substring(0, 1);
                string b2 = txt.Substring(1, 1);
                string b3 = txt.Substring(2, 1);
                string b4 = txt.Substring(3, 1);
                string b5 = txt.Substring(4, 1);
                if (b1 == "3" && b2 == "1")  // BD시스템 전용 코드
                {
                    if (b3 == "0")
                    {
                        ret = "SIM_";
                    }
                    else if (b3 == "1")
                    {
                        ret = "61850_";
                    }
                    else if (b3 == "2")
                    {
                        ret = "BD_";
                    }
                    // The fourth digit is checked even when the third digit matched nothing, so a
                    // label can start without a prefix, for example "DOUBLE".
                    if (b4 == "0")
                    {
                        ret += "BYTES";
                    }
                    else if (b4 == "1")
                    {
                        ret += "DOUBLE";
                    }
                    else if (b4 == "2")
                    {
                        ret += "STRUCT";
                    }
                    else if (b4 == "3")
                    {
                        ret += "DEFINED";
                    }
                    if (b5 == "1")
                        ret += "[A]";
                }
                else
                {
                    return txt;
                }
            }
            else
            {
                return txt;
            }
            return ret;
        }
        /// <summary>
        /// 시스템 Manager 데이터 객체, 서버, 클라이언트 모두 통용됨
        /// </summary>
        public static BDSystemTransResult Manager_SystemTransData(PACKET packet, CommHandler hand, Action<OnNeedTransDataEventArgs> TransEvents, Action<OnBDCommCompleteEventArgs> CompleteEvents, ClientSocketInfo info)
        {
            // One result object is returned from every branch. Only the key-data branch and the
            // sync-apply paths fill Result or data, so for the other codes callers get an empty
            // result.
            BDSystemTransResult res = new BDSystemTransResult();
            UInt16 code = packet.Code;
            // Forces a full collection at most once every 5 seconds, checked on each incoming
            // packet; the timestamp is updated before collecting.
            if (DateTime.Now.Subtract(LastCommGCTime).TotalSeconds >= 5)
            {
                LastCommGCTime = DateTime.Now;
                GC.Collect();
            }
            // Server side of link sync: every category the client holds (system info, keys,
            // program settings, variable template, log settings, extra sync data) is compared by
            // hash, and only the categories that differ are put into the reply. ReponseCode counts
            // the changed parts, and 0 means the client is current.
            if (code == ((UInt16)BCode.MD_LINK_SENSOR_PARAM))
            {
                
                    // With no client info, every such client shares the "" entry in ALLSyncKeys,
                    // so their key lists are merged.
                    string UniqueKey = "";
                    if (info != null)
                        UniqueKey = info.ProductID + "@" + info.ClientID;
                    
                    BD_FS_MODE flad = BD_FS_MODE.None;
                    // TypeData[0] selects the data mode and TypeData[1] the recent-item cap. When
                    // they are missing, the mode stays None and the cap 0, and MakeSyndData treats
                    // a cap of 0 as no limit.
                    if (packet.TypeData != null && packet.TypeData.Length > 0)
                    {
                        flad = (BD_FS_MODE)packet.TypeData[0].ToInteger();
                    }
                    int MaxRecentCount = 0;
                    if (packet.TypeData != null && packet.TypeData.Length > 1)
                    {
                        MaxRecentCount = packet.TypeData[1].ToInteger();
                    }
                    // The same list object is reused on later requests from this client, so the
                    // keys sent to it build up over time without duplicates.
                    List<string> UkeySync = null;
                    if (ALLSyncKeys.ContainsKey(UniqueKey))
                    {
                        UkeySync = ALLSyncKeys[UniqueKey];
                    }
                    else
                    {
                        UkeySync = new List<string>();
                        ALLSyncKeys.Add(UniqueKey, UkeySync);
                    }
                    string CommHead = "BD_LinkDataRequest ";
                    if (hand.ClientInfo != null) CommHead = "BD_LinkDataRequest " + hand.ClientInfo.ProductID + "제품 " + hand.ClientInfo.ClientID + " 동기화 요청 수신 - ";

                        // 동기화 클라이언트의 동기화 정보를 가져온다.
                        BD_CLIENTLINK ClientReq = packet.Data.Byte.FromProtobufBytes<BD_CLIENTLINK>();
                        BD_CLIENTLINKRES ServerRes = new BD_CLIENTLINKRES();
                    
                        // 서버의 시스템 정보 준비
                        byte[] ServerSystemInfo_Bytes = BD_DEFINE.SystemInfo.ToProtobufBytes<BD_SystemInfo>();
                        // Every category is serialized with protobuf and hashed with the same
                        // sha1/crc64 flags. A hash mismatch with the client's value is the only
                        // thing that causes a category to be resent.
                        string ServerSystemInfo_HashCode = iasm.File.GetiasmHashString(ServerSystemInfo_Bytes, BD_DEFINE.usesha1, BD_DEFINE.usecrc64);
                        // These stay null and empty on the per-key path below. There only
                        // ALL_KEYINFO_Items is filled, and the whole-set bytes are never attached.
                        byte[] ALL_KEYINFO_Bytes = null;
                        string ALL_KEYINFO_HashCode = "";
                        // Pgm 세팅설정
                        byte[] ALL_PGM_SETTING_bytes = ExtensionObject.ToProtobufBytes<List<BD_PGMSetting>>(BD_DEFINE.ALL_PGM_SETTING.Values.ToList());
                        string ALL_PGM_SETTING_HashCode = iasm.File.GetiasmHashString(ALL_PGM_SETTING_bytes, BD_DEFINE.usesha1, BD_DEFINE.usecrc64);
                        // BDVarTemplate
                        byte[] BDVarTemplate_Bytes = BD_DEFINE.BDVarTemplate.ToProtobufBytes<List<NameValue>>();
                        string BDVarTemplate_HashCode = iasm.File.GetiasmHashString(BDVarTemplate_Bytes, BD_DEFINE.usesha1, BD_DEFINE.usecrc64);
                        // LogSetting
                        byte[] LogSetting_bytes = ExtensionObject.ToProtobufBytes<List<LogSystemSetting>>(BD_DEFINE.LogRegistered.Values.ToList());
                        string LogSetting_HashCode = iasm.File.GetiasmHashString(LogSetting_bytes, BD_DEFINE.usesha1, BD_DEFINE.usecrc64);

                        bool NeedKeyCompare = false; // 클라이언트키와 비교하여 다른 시스템의 키만 전송하도록 처리하기 위한 변수
                        // Trimmed and lowercased once, so the prefix test below matches regardless
                        // of case and outer spaces; an empty value turns the filter off.
                        string ManagedKey = ExtensionString.ToTrimLower(ClientReq.ManagedKey);

                        // Per-key path: the client sent one hash per key it holds. Example: client
                        // keys A (same hash), B (different hash) and C (no longer on the server)
                        // give Items {B: bytes, C: null} and log Add:1 Delete:1. Server keys the
                        // client did not list are not added by this loop.
                        if (ClientReq.HashCode_itemKeys != null && ClientReq.HashCode_itemKeys.Count > 0)
                        {
                            int NewCount = 0;
                            int DeleteCount = 0;
                            for (int i = 0; i < ClientReq.HashCode_itemKeys.Count; i++)
                            {
                                bool NeedUpdated = false;
                                bool NeedDeleted = false;

                                string curKey = ClientReq.HashCode_itemKeys.Keys[i];
                                string curHashCode = ClientReq.HashCode_itemKeys.Values[i];
                                byte[] BytesKeyInfo = null;
                                if (!BD_DEFINE.ALL_KEYINFO.ContainsKey(curKey))
                                {
                                    NeedDeleted = true;
                                }
                                else
                                {
                                    KeyInfo LocalKeyInfo = BD_DEFINE.ALL_KEYINFO[curKey];
                                    // The key is recorded for this client before the prefix check,
                                    // so it stays in the client's list even when it is then sent
                                    // as a delete.
                                    if (!UkeySync.Contains(curKey)) UkeySync.Add(curKey);
                                    // Compares the leading ManagedKey.Length characters of the
                                    // key's UKey with the managed prefix. Example: ManagedKey
                                    // "plant1" and UKey "Plant1.Temp" give "plant1", which
                                    // matches; a key outside the prefix is sent to the client as a
                                    // delete.
                                    if (ManagedKey != "" && ExtensionString.ToTrimLower(ExtensionString.Left(LocalKeyInfo.UKey, ManagedKey.Length)) != ManagedKey)
                                    {
                                        NeedDeleted = true;
                                    }
                                    else
                                    {
                                        BytesKeyInfo = LocalKeyInfo.ToProtobufBytes<KeyInfo>();
                                        string LocalkeyInfoHash = iasm.File.GetiasmHashString(BytesKeyInfo, BD_DEFINE.usesha1, BD_DEFINE.usecrc64);
                                        if (curHashCode != LocalkeyInfoHash)
                                            NeedUpdated = true;
                                    }
                                }
                                // A null value in ALL_KEYINFO_Items is the delete marker; the
                                // Complete handler below reads it the same way when it receives a
                                // key list.
                                if (NeedUpdated)
                                {
                                    NewCount++;
                                    NeedKeyCompare = true;
                                    ServerRes.ALL_KEYINFO_Items.Add(curKey, BytesKeyInfo);
                                }
                                else if(NeedDeleted)
                                {
                                    DeleteCount++;
                                    NeedKeyCompare = true;
                                    ServerRes.ALL_KEYINFO_Items.Add(curKey, null);
                                }
                            }
                            BD_DEFINE.Message(CommHead + $"개별 키 동기화(Seperator Keys) RequestTotal:{ClientReq.HashCode_itemKeys.Count.FormatNumber()}  ServerKeysTotal:{BD_DEFINE.ALL_KEYINFO.Count.FormatNumber()}  Add:{NewCount.FormatNumber()} Delete:{DeleteCount.FormatNumber()}");
                        }
                        else
                        {
                            // Whole-set path: the client sent only one hash for all its keys.
                            // Under a managed key, the set is rebuilt from matching keys only, so
                            // that hash covers just the filtered subset.
                            if (ClientReq.ManagedKey != "")
                            {
                                SortedList<string, KeyInfo> ALL_KEYINFO = new SortedList<string, KeyInfo>();
                                for (int i = 0; i < BD_DEFINE.ALL_KEYINFO.Values.Count; i++)
                                {
                                    KeyInfo cv = BD_DEFINE.ALL_KEYINFO.Values[i];
                                    if (ExtensionString.ToTrimLower(ExtensionString.Left(cv.UKey, ManagedKey.Length)) == ManagedKey)
                                    {
                                        ALL_KEYINFO.Add(cv.UKey, cv);
                                        if (!UkeySync.Contains(cv.UKey)) UkeySync.Add(cv.UKey);
                                    }
                                }
                                ALL_KEYINFO_Bytes = ALL_KEYINFO.ToProtobufBytes();
                                ALL_KEYINFO_HashCode = iasm.File.GetiasmHashString(ALL_KEYINFO_Bytes, BD_DEFINE.usesha1, BD_DEFINE.usecrc64);
                                BD_DEFINE.Message(CommHead + $"ManageKey({ClientReq.ManagedKey}) ServerKeysTotal:{BD_DEFINE.ALL_KEYINFO.Count.FormatNumber()} Sync :{ALL_KEYINFO.Count.FormatNumber()}");
                            }
                            else
                            {

                                // With no managed key, every server key is recorded for this
                                // client, and the full ALL_KEYINFO list is serialized as is.
                                for (int i = 0; i < BD_DEFINE.ALL_KEYINFO.Count; i++)
                                {
                                    string k = BD_DEFINE.ALL_KEYINFO.Values[i].UKey;
                                    if(!UkeySync.Contains(k)) UkeySync.Add(k);
                                }
                                ALL_KEYINFO_Bytes = BD_DEFINE.ALL_KEYINFO.ToProtobufBytes();
                                ALL_KEYINFO_HashCode = iasm.File.GetiasmHashString(ALL_KEYINFO_Bytes, BD_DEFINE.usesha1, BD_DEFINE.usecrc64);
                                BD_DEFINE.Message(CommHead + $"Total Key Sync :{BD_DEFINE.ALL_KEYINFO.Count.FormatNumber()}");
                            }
                            // On the whole-set path, the key part differs exactly when the
                            // client's single key hash differs from the hash of the set built
                            // above.
                            NeedKeyCompare = ClientReq.HashCode_Keys != ALL_KEYINFO_HashCode;
                        }

                        // 추가적인 키 Hashcode 저장 및 전송
                        bool NeedMoreData = false;
                        // With matching entry counts, each client entry is looked up by
                        // case-insensitive key, and only entries whose hash differs are sent;
                        // client entries with no server match are skipped. With differing counts,
                        // every server entry is sent. Each sent entry adds 1 to ReponseCode.
                        if(ClientReq.MoreSyncData.Count == BD_DEFINE.ServerSyncData.Count)
                        {
                            for(int i=0;i<ClientReq.MoreSyncData.Count;i++)
                            {
                                BD_KEYHASHBYTES hashbyte = ClientReq.MoreSyncData[i];
                                string curKey = ExtensionString.ToTrimLower(hashbyte.Key);
                                BD_KEYHASHBYTES curByte = BD_DEFINE.ServerSyncData.Find(x=>ExtensionString.ToTrimLower(x.Key)==curKey);
                                if(curByte != null)
                                {
                                    // The entry is re-serialized from its SourceObject on each
                                    // request, so its hash reflects the current object, not the
                                    // hash stored on an earlier request.
                                    curByte.Bytes = ExtensionObject.ToProtobufBytes((object)curByte.SourceObject);
                                    curByte.HashCode = iasm.File.GetiasmHashString(curByte.Bytes, BD_DEFINE.usesha1, BD_DEFINE.usecrc64);
                                    if(hashbyte.HashCode != curByte.HashCode)
                                    {
                                        ServerRes.MoreSyncData.Add(new BD_KEYHASHBYTES(hashbyte.Key, curByte.HashCode, curByte.Bytes));
                                        NeedMoreData = true;
                                        ServerRes.ReponseCode++;
                                    }
                                }
                            }
                        }
                        else
                        {
                            for(int i=0;i<BD_DEFINE.ServerSyncData.Count;i++)
                            {
                                BD_KEYHASHBYTES curByte = BD_DEFINE.ServerSyncData[i];
                                curByte.Bytes = ExtensionObject.ToProtobufBytes((object)curByte.SourceObject);
                                curByte.HashCode = iasm.File.GetiasmHashString(curByte.Bytes, BD_DEFINE.usesha1, BD_DEFINE.usecrc64);
                                ServerRes.MoreSyncData.Add(new BD_KEYHASHBYTES(curByte.Key, curByte.HashCode, curByte.Bytes));
                                NeedMoreData = true;
                                ServerRes.ReponseCode++;
                            }
                        }
                            
                        // A data snapshot is attached only for the two data modes. It is built
                        // from this client's key list and is not counted in ReponseCode.
                        if(flad == BD_FS_MODE.KeyData_Real || flad == BD_FS_MODE.KeyData_RealAadRecent)
                        {
                            ServerRes.SyncDataMode = flad;
                            ServerRes.SyncDataBytes = MakeSyndData(hand.pHandler.Option.SVRBigEndian,info,flad,MaxRecentCount,false);
                        }
                        // When everything matches, ReponseCode is set to 0 even if a data snapshot
                        // was attached above, so 0 does not mean the reply carries no bytes.
                        if (
                            (ALL_PGM_SETTING_HashCode == ClientReq.HashCode_PGM)
                            && (BDVarTemplate_HashCode == ClientReq.HashCode_BDVar)
                            && (LogSetting_HashCode == ClientReq.HashCode_LogSetting)
                            && (ServerSystemInfo_HashCode == ClientReq.HashCode_ServerSystemInfo)
                            && (!NeedMoreData)
                            && (!NeedKeyCompare)
                        )
                        {
                            ServerRes.ReponseCode = 0;
                        }
                        else
                        {

                            // Each differing category below adds its hash and bytes and adds 1.
                            // Example: changed system info and log settings only give ReponseCode
                            // 2.
                            if (ServerSystemInfo_HashCode != ClientReq.HashCode_ServerSystemInfo)
                            {
                                ServerRes.HashCode_ServerSystemInfo = ServerSystemInfo_HashCode;
                                ServerRes.ServerSystemInfo_Bytes = ServerSystemInfo_Bytes;
                                ServerRes.ReponseCode++;
                            }
                            if (NeedKeyCompare)
                            {
                                // Per-key changes count as one part, however many keys changed.
                                if(ServerRes.ALL_KEYINFO_Items.Count > 0)
                                {
                                    ServerRes.ReponseCode++;
                                }
                                else
                                {
                                    if (ALL_KEYINFO_HashCode != ClientReq.HashCode_Keys)
                                    {
                                        ServerRes.HashCode_Keys = ALL_KEYINFO_HashCode;
                                        ServerRes.ALL_KEYINFO_Bytes = ALL_KEYINFO_Bytes;
                                        ServerRes.ReponseCode++;
                                    }
                                }
                            }
                            if (ALL_PGM_SETTING_HashCode != ClientReq.HashCode_PGM)
                            {
                                ServerRes.HashCode_PGM = ALL_PGM_SETTING_HashCode;
                                ServerRes.ALL_PGM_SETTING_bytes = ALL_PGM_SETTING_bytes;
                                ServerRes.ReponseCode++;
                            }
                            if (BDVarTemplate_HashCode != ClientReq.HashCode_BDVar)
                            {
                                ServerRes.HashCode_BDVar = BDVarTemplate_HashCode;
                                ServerRes.BDVarTemplate_Bytes = BDVarTemplate_Bytes;
                                ServerRes.ReponseCode++;
                            }
                            if (LogSetting_HashCode != ClientReq.HashCode_LogSetting)
                            {
                                ServerRes.HashCode_LogSetting = LogSetting_HashCode;
                                ServerRes.LogRegistered_Bytes = LogSetting_bytes;
                                ServerRes.ReponseCode++;
                            }
                        }
                        byte[] sendBytes = ServerRes.ToProtobufBytes<BD_CLIENTLINKRES>();
                        BD_DEFINE.Message("동기화 요청 결과 발송(BD_LinkDataReponse) ResponseCode:" + ServerRes.ReponseCode.ToString() + " (" + ExtensionNumber.FormatByte(sendBytes.Length) + "Bytes) ");
                        // The reply goes out under MD_LINK_SENSOR_PARAM_RES and echoes the
                        // request's TypeData and OperationNo.
                        hand.Send((ushort)BCode.MD_LINK_SENSOR_PARAM_RES, sendBytes, packet.TypeData, packet.OperationNo);
            }
            else if(code == ((UInt16)BCode.MD_LINK_SENSOR_PARAM_Complete))
            {
                // Applies a received key list to ALL_KEYINFO: a null value deletes the key, and
                // any other value modifies or adds it. For delete and modify, the change event
                // fires before the store changes, so handlers still see the old KeyInfo; for add,
                // it fires after the key is inserted.
                SortedList<string, KeyInfo>  record_sed = packet.Data.Byte.FromProtobufBytes<SortedList<string, KeyInfo>>();
                    // 요청받은 데이터를 처리해주자
                for (int i = 0; i < record_sed.Count; i++)
                {
                    string curKey = record_sed.Keys[i];
                    KeyInfo curVal = record_sed.Values[i];
                    if (BD_DEFINE.ALL_KEYINFO.ContainsKey(curKey))
                    {
                        if (curVal == null)
                        {
                            BD_DEFINE.SyncCommDeleteCount++;
                            BD_DEFINE.FireKeySettingChanged(null, BD_DEFINE.ALL_KEYINFO[curKey], null, KeyChangedFlag.Delete);
                            BD_DEFINE.ALL_KEYINFO.Remove(curKey);
                        }
                        else
                        {
                            BD_DEFINE.SyncCommModifyCount++;
                            BD_DEFINE.FireKeySettingChanged(null, BD_DEFINE.ALL_KEYINFO[curKey], curVal, KeyChangedFlag.Modify);
                            BD_DEFINE.ALL_KEYINFO[curKey] = curVal;
                        }
                    }
                    else
                    {
                        // A null value for a key that is not held locally is ignored.
                        if (curVal != null)
                        {
                            BD_DEFINE.SyncCommAddCount++;
                            BD_DEFINE.ALL_KEYINFO.Add(curKey, curVal);
                            BD_DEFINE.FireKeySettingChanged(null, null, curVal, KeyChangedFlag.Add);
                        }
                    }
                    
                    // The same change is mirrored into FullSyncData only when it already has keys.
                    // The Sync counters rise once for each store touched, so one key can be
                    // counted twice.
                    if(BD_DEFINE.FullSyncData != null)
                    if(BD_DEFINE.FullSyncData.ALL_KEYINFO != null)
                    if(BD_DEFINE.FullSyncData.ALL_KEYINFO.Count > 0)
                    {
                        // 현재 받은 데이터 저장
                        if (BD_DEFINE.FullSyncData.ALL_KEYINFO.ContainsKey(curKey))
                        {
                            if (curVal == null)
                            {
                                BD_DEFINE.SyncCommDeleteCount++;
                                BD_DEFINE.FullSyncData.ALL_KEYINFO.Remove(curKey);

                            }
                            else
                            {
                                BD_DEFINE.SyncCommModifyCount++;
                                BD_DEFINE.FullSyncData.ALL_KEYINFO[curKey] = curVal;
                            }
                        }
                        else
                        {
                            if (curVal != null)
                            {
                                BD_DEFINE.SyncCommAddCount++;
                                BD_DEFINE.FullSyncData.ALL_KEYINFO.Add(curKey, curVal);
                            }
                        }
                        // A MainServer keeps the change in memory only; every other program type
                        // rewrites the FullSyncData file, and does so once for each received key,
                        // inside this loop.
                        if (BD_DEFINE.PgmInfo.PgmType == BD_PGMType.MainServer)
                        {

                        }
                        else if (BD_DEFINE.PgmInfo.PgmType == BD_PGMType.LocalServer)
                        {

                            iasm.File.SaveBinary(BD_DEFINE.FullSyncData.FilePath, BD_DEFINE.FullSyncData.ToProtobufBytes());
                        }
                        else
                        {

                            iasm.File.SaveBinary(BD_DEFINE.FullSyncData.FilePath, BD_DEFINE.FullSyncData.ToProtobufBytes());
                        }
                    }
                }
            }
            else if (code == ((UInt16)BCode.BD_DATA_ACK_KEY)) // 키만 응답처리
            {
                // Runs on a task and clears the isSending flag for each acknowledged key. Mode
                // byte 0 means the key text is a numeric code resolved through GetKeySetting.
                // Otherwise the text is a cache key, looked up among hand.BDSetKeys values, whose
                // matching entry key is a "k1|k2|" list. An unknown cache key requests the peer's
                // cache and clears nothing.
                iasm.TaskEx(() =>
                {
                    bool _BigEndian = hand.pHandler.Option.SVRBigEndian;
                    byte[] bbdata = packet.Data.Byte;
                    ByteControl bb = new ByteControl(bbdata, _BigEndian, true);
                    string[] bKeys = null;
                    if (useKeyAckList)
                    {
                        int cnt = bb.ReadInt();
                        for (int i = 0; i < cnt; i++)
                        {
                            string k = bb.ReadStringIncludeLen();
                            bKeys[i] = k;
                        }
                    }
                    else
                    {
                        byte iscaches = bb.ReadByte();
                        var singleMode = false;
                        if (iscaches == 0)
                            singleMode = true;
                        string curKey = bb.ReadStringIncludeLen();
                        if (singleMode)
                        {
                            // C#서버 -=> C/S로 클라이언트로 데이터 보낸 경우 아직 캐쉬용 키를 사용하지 않기 때문에 단일 키 처리해줌
                            bKeys = new string[1];
                            bKeys[0] = BD_DEFINE.GetKeySetting(curKey.ToUShort()).UKey;
                        }
                        else
                        {
                            lock (hand.BDSetKeysLock)
                            {
                                if (!hand.BDSetKeys.ContainsValue(curKey))
                                {
                                    // 동기화 필요
                                    BD_DEFINE.ErrorMessage("BD_DATA_ACK_KEY 없는 내부키 응답받음. 동기화 요청함");
                                    hand.Send((ushort)BCode.BD_REQ_KEY_CACHE, new byte[1], packet.TypeData);
                                }
                                else
                                {
                                    int pos = hand.BDSetKeys.IndexOfValue(curKey);
                                    if (pos >= 0)
                                        bKeys = hand.BDSetKeys.Keys[pos].RemoveRight("|").Split("|");
                                }
                            }
                        }
                    }
                    if (bKeys != null)
                    {
                        for (int i = 0; i < bKeys.Length; i++)
                        {
                            string curKey = bKeys[i];
                            var setting = BD_DEFINE.GetKeySetting(curKey);
                            // The flag is tested and cleared under the key's own lock, so two acks
                            // for the same key decrement SendingCount only once.
                            lock (setting.isSendingLock)
                            {
                                if (setting.isSending)
                                {
                                    setting.isSending = false;
                                    BD_DEFINE.SendingCount--;
                                }
                            }
                        }
                    }
                }, AggregateExceptionHandle.MessageBox
                );
            }
            else if (code == ((UInt16)BCode.BD_REQ_KEY_CACHE)) // 키만 응답처리
            {
                // Sends this connection's whole BDSetKeys map; the peer stores it through the
                // BD_REQ_KEY_CACHE_RES branch below.
                byte[] bbdata = hand.BDSetKeys.ToProtobufBytes();
                BD_DEFINE.Message("내부 캐쉬키 동기화 데이터 요청 받음(" + ExtensionNumber.FormatByte(bbdata.Length) + "Bytes).");
                hand.Send((ushort)BCode.BD_REQ_KEY_CACHE_RES, bbdata, packet.TypeData, packet.OperationNo);
            }
            else if (code == ((UInt16)BCode.BD_REQ_FULLKEYDATA_SYNC)) // 키 Full 데이터 요청
            {
                // Builds the full data snapshot for this client on a task; TypeData[0..2] carry
                // mode, skip flag and recent cap. Payloads up to 5242880 bytes go in one
                // FULLKEYDATA_RESPONSE packet; larger ones go as 1 MB chunks. Example: 12,000,000
                // bytes gives ceil(11.44) = 12 chunks, eleven of 1,048,576 bytes and a last one of
                // 465,664.
                iasm.TaskEx(() =>
                {
                    byte[] syncData;
                    BD_FS_MODE flad = (BD_FS_MODE)packet.TypeData[0].ToInteger();
                    bool SkipNoRecord  = packet.TypeData[1].ToInteger().ToBool();
                    int MaxRecentCount = packet.TypeData[2].ToInteger();
                    syncData = MakeSyndData(hand.pHandler.Option.SVRBigEndian,info,flad,MaxRecentCount,false);
                    if (syncData.Length > 5242880)
                    {
                        int bigSize = 1048576; // 1 메가 씩 전송
                        int Seq = 0;
                        var seqTotal = (int)System.Math.Ceiling((double)syncData.Length / bigSize);
                        // FILE_KEY names this transfer on the receiver: "D", a timestamp, "_" and
                        // a 20-character serial.
                        var FILE_KEY = "D" + ExtensionDateTime.ToStringFileName(DateTime.Now, true, true) + "_" + iasm.Convert.MakeSerialNoString(20, true, false, false);

                        // 최초 진행 정보 요청
                        hand.SendWaitResponse((ushort)BCode.BIG_FULLKEYDATA_RESPONSE , (ushort)BCode.BIG_FULLKEYDATA_RESPONSE_WAIT, new String[] { ExtensionObject.ToInteger(flad).ToString(), SkipNoRecord.ToString(), FILE_KEY, seqTotal.ToString(), syncData.Length.ToString() }, packet.TypeData);

                        int offset = 0;
                        for (int i = 0; i < seqTotal; i++)
                        {
                            // 파일송수신
                            var reSendArr = true;
                            bool final = (i == seqTotal - 1);
                            Int32 readSize = bigSize;
                            if (final) readSize = syncData.Length - offset;
                            var readBytes = new byte[readSize];
                            // Seq and offset both advance by readSize, so each one holds the byte
                            // position where the next chunk starts.
                            Buffer.BlockCopy(syncData, Seq, readBytes, 0, readSize);

                            if (reSendArr)
                            {
                                // The chunk metadata carries a 1-based sequence number and the
                                // full chunk size; the receiver places each chunk at chunkSize ×
                                // (Seq − 1), including the shorter last one.
                                hand.SendWaitResponse((ushort)BCode.BIG_FULLKEYDATA_RESPONSE_SEQ, (ushort)BCode.BIG_FULLKEYDATA_RESPONSE_SEQ_WAIT, readBytes, new String[] { ExtensionObject.ToInteger(flad).ToString(), SkipNoRecord.ToString(), FILE_KEY, (i + 1).ToString(), seqTotal.ToString(), bigSize.ToString(), reSendArr.ToInteger().ToString() });
                            } 
                            else
                            {
                                hand.Send((ushort)BCode.BIG_FULLKEYDATA_RESPONSE_SEQ, readBytes, new String[] { ExtensionObject.ToInteger(flad).ToString(), SkipNoRecord.ToString(), FILE_KEY, (i + 1).ToString(), seqTotal.ToString(), bigSize.ToString(), reSendArr.ToInteger().ToString() }, 0);
                                iasm.Process.Sleep(1, true);
                            }
                            offset += readSize;
                            Seq += readSize;
                        }


                    }
                    else
                    {
                        // Small payloads go in one packet, echoing TypeData, which the
                        // FULLKEYDATA_RESPONSE branch reads for mode and skip flag.
                        hand.Send((ushort)BCode.FULLKEYDATA_RESPONSE, syncData, packet.TypeData, packet.OperationNo);
                    }
                }, AggregateExceptionHandle.MessageBox
                );
            }
            else if (code == ((UInt16)BCode.BIG_FULLKEYDATA_RESPONSE))
            {
                // Receiver side of the chunk announcement. It allocates a buffer of the announced
                // total length, resets the chunk counter, replaces any earlier transfer with the
                // same FILE_KEY, opens a fresh progress dialog, and then releases the sender with
                // a WAIT reply.
                BD_FS_MODE flad = (BD_FS_MODE)packet.TypeData[0].ToInteger();
                bool SkipNoRecord = packet.TypeData[1].ToInteger().ToBool();
                string FILE_KEY = packet.Data.StringArray[2];
                int maxSeq = packet.Data.StringArray[3].ToInteger();
                // Here index 4 is the total byte length; in the SEQ branch, the value read as
                // MaxBufferSize is the per-chunk size instead.
                int MaxBufferSize = packet.Data.StringArray[4].ToInteger();
                byte[] data = new byte[MaxBufferSize];
                if(SperatorBD_LinkDataReponse.ContainsKey(FILE_KEY))
                {
                    SperatorBD_LinkDataReponse[FILE_KEY] = data;
                }
                else
                {
                    SperatorBD_LinkDataReponse.Add(FILE_KEY, data);
                }
                if(CounterBD_LinkDataReponse.ContainsKey(FILE_KEY))
                {
                    CounterBD_LinkDataReponse[FILE_KEY] = 0;
                }
                else
                {
                    CounterBD_LinkDataReponse.Add(FILE_KEY, 0);
                }

                if(SperatorBD_Link != null)
                {
                    SperatorBD_Link.DoClose("");
                    SperatorBD_Link = null;
                }
                // The dialog object is created on the calling thread but shown through InvokeEx on
                // the main form's thread.
                SperatorBD_Link = new FrmProgressDialogEx("동기화 데이터수신",1,maxSeq,false,false);
                ExtensionControl.InvokeEx(iasm.MainForm, new Action(() => 
                {
                    SperatorBD_Link.Show(iasm.MainForm);
                    SperatorBD_Link.DoStep(1,"Download Wait..",maxSeq);
                }),AggregateExceptionHandle.MessageBox);
                // Echoing OperationNo lets the sender's SendWaitResponse for the announcement
                // complete.
                hand.Send((ushort)BCode.BIG_FULLKEYDATA_RESPONSE_WAIT,new byte[]{1},null,packet.OperationNo);
            }
            else if (code == ((UInt16)BCode.BIG_FULLKEYDATA_RESPONSE_SEQ))
            {
                // Places one chunk into its transfer's buffer. The offset is computed in long, so
                // it cannot overflow int before the bounds test. Example: Seq 3 with chunk size
                // 1,048,576 gives offset 2,097,152. An out-of-range chunk returns early, before
                // any copy and without the SEQ_WAIT reply at the end.
                bool _BigEndian = hand.pHandler.Option.SVRBigEndian;
                BD_FS_MODE flad = (BD_FS_MODE)packet.TypeData[0].ToInteger();
                bool SkipNoRecord = packet.TypeData[1].ToInteger().ToBool();
                string FILE_KEY = packet.TypeData[2];
                int Seq = packet.TypeData[3].ToInteger();
                int SeqTotal = packet.TypeData[4].ToInteger();
                int MaxBufferSize = packet.TypeData[5].ToInteger();
                bool isSendWaitMode = packet.TypeData[6].ToInteger().ToBool();
                byte[] lastdata = null;
                lock(lockFULL_SYNCDATA_RESPONSE_Step)
                {
                    System.Diagnostics.Debug.WriteLine(FILE_KEY + " => " + Seq.ToString() + " / " + SeqTotal.ToString());
                    if(SperatorBD_LinkDataReponse.ContainsKey(FILE_KEY))
                    {
                        lastdata = SperatorBD_LinkDataReponse[FILE_KEY];
                    }
                    byte[] chunk = packet.Data.Byte;
                    long chunkOffset = (long)MaxBufferSize * ((long)Seq - 1);
                    if(lastdata != null && (Seq < 1 || MaxBufferSize < 0 || chunk == null || chunkOffset + chunk.Length > lastdata.Length))
                    {
                        return res;
                    }
                    int npos = 0;
                    // The counter counts arrivals, and completion is decided when that count
                    // reaches SeqTotal, not by which sequence numbers arrived.
                    if(CounterBD_LinkDataReponse.ContainsKey(FILE_KEY))
                    {
                        npos = CounterBD_LinkDataReponse[FILE_KEY] + 1;
                        CounterBD_LinkDataReponse[FILE_KEY] = npos;
                    }
                    // A chunk for an unknown FILE_KEY closes the dialog and is dropped, again
                    // without sending SEQ_WAIT.
                    if(lastdata == null ) 
                    { 
                        // Log도 볼필요 없다. 처리 대상을 못찾았음
                        if(SperatorBD_Link != null)
                        {
                            ExtensionControl.InvokeEx(SperatorBD_Link, new Action(() =>{
                                SperatorBD_Link.DoClose("");
                                SperatorBD_Link = null;
                            }), AggregateExceptionHandle.MessageBox);
                        }
                        return res; 
                    }

                    Buffer.BlockCopy(chunk, 0, lastdata, (int)chunkOffset, chunk.Length);  

                    if(SperatorBD_Link != null)
                    {
                        SperatorBD_Link.DoWorking(Seq, "Download Progress " + Seq.ToString());
                    }
                    // After the last arrival, the assembled buffer is applied and both entries for
                    // this FILE_KEY are removed, so a repeated FILE_KEY would start from scratch.
                    if(npos == SeqTotal)
                    {

                        if(SperatorBD_Link != null)
                        {
                            ExtensionControl.InvokeEx(SperatorBD_Link, new Action(() =>{
                                SperatorBD_Link.DoClose("");
                                SperatorBD_Link = null;
                            }), AggregateExceptionHandle.MessageBox);
                        }
                        ApplyDataSyncResponse(res,flad,SkipNoRecord,_BigEndian,lastdata);
                        SperatorBD_LinkDataReponse.Remove(FILE_KEY);
                        CounterBD_LinkDataReponse.Remove(FILE_KEY);
                        lastdata = null;
                    }
                }
                // Sent after the lock is released, so the sender's next chunk cannot be handled
                // while this one still holds the lock.
                if(isSendWaitMode) hand.Send((ushort)BCode.BIG_FULLKEYDATA_RESPONSE_SEQ_WAIT,new byte[]{1},null,packet.OperationNo);
            }
            else if (code == ((UInt16)BCode.FULLKEYDATA_RESPONSE)) // 키 Full 데이터 응답
            {
                BD_FS_MODE flad = (BD_FS_MODE)packet.TypeData[0].ToInteger();
                bool SkipNoRecord  = packet.TypeData[1].ToBool();
                bool _BigEndian = hand.pHandler.Option.SVRBigEndian;
                // ApplyDataSyncResponse returns true only when the key counts differ, and then res
                // already holds the failure; either way res is returned.
                if(ApplyDataSyncResponse(res,flad,SkipNoRecord,_BigEndian,packet.Data.Byte)) {
                    return res; 
                }
            }
            else if (code == ((UInt16)BCode.BD_REQ_KEY_CACHE_RES)) // 키 캐쉬 응답
            {

                // Stores the peer's cache map, whose entries map a joined key list to a cache key,
                // the other way round in hand.BDKeyData: cache key to split key array. Incoming
                // key-data packets can then resolve a cache key straight to its keys. Existing
                // cache keys are overwritten, and each entry is logged.
                SortedList<string,string> record_sed = packet.Data.Byte.FromProtobufBytes<SortedList<string, string>>();
                BD_DEFINE.Message("전송지의 CacheKey 데이터 수신(총 " + record_sed.Count + "개)");
                lock (hand.BDKeyDataLock)
                {
                    for (int i = 0; i < record_sed.Count; i++)
                    {
                        string key = record_sed.Keys[i].RemoveRight("|");
                        string CacheKey = record_sed.Values[i];
                        string[] ss = key.Split("|");
                        string partKey = "";
                        if (hand.BDKeyData.ContainsKey(CacheKey))
                        {
                            hand.BDKeyData[CacheKey] = ss;
                            partKey = "Updated - ";

                        }
                        else
                        {
                            hand.BDKeyData.Add(CacheKey, ss);
                            partKey = "Inserted - ";
                        }
                        partKey = partKey + CacheKey + " => " + key;


                        BD_DEFINE.Message(partKey);
                    }

                }
            }
            else if (code == ((UInt16)BCode.MD_ITEM_CHANGE_COMPLETE))
            {

                // Only the Setting and Add flags are handled. Main and local servers update
                // ALL_PGM_SETTING, and a MainServer also writes the setting to a .bin file named
                // from the web-encoded PgmID.
                BD_SyncChangedItem flag = (BD_SyncChangedItem)packet.TypeData[0].ToInteger();
                switch (flag)
                {
                    case BD_SyncChangedItem.Setting:
                    case BD_SyncChangedItem.Add:
                        {
                            var record_sed = packet.Data.Byte.FromProtobufBytes<BD_PGMSetting>();
                            BD_PGMSetting pgmInfo = BD_DEFINE.PgmInfo;
                            bool isPopFill = false;
                            if (pgmInfo.PgmType == BD_PGMType.MainServer)
                                isPopFill = true;
                            else if (pgmInfo.PgmType == BD_PGMType.LocalServer)
                                isPopFill = true;
                            if (isPopFill)
                            {
                                if (BD_DEFINE.ALL_PGM_SETTING.ContainsKey(record_sed.PgmID))
                                    BD_DEFINE.ALL_PGM_SETTING[record_sed.PgmID] = record_sed;
                                else
                                    BD_DEFINE.ALL_PGM_SETTING.Add(record_sed.PgmID, record_sed);
                                if (pgmInfo.PgmType == BD_PGMType.MainServer)
                                {
                                    byte[] data = record_sed.ToProtobufBytes();
                                    var file = BD_DEFINE.SystemInfo.PGMSettingDir + "pmgsetting@" + iasm.Net.MakeNameToWeb(record_sed.PgmID, true) + ".bin";
                                    iasm.File.SaveBinary(file, data);
                                }

                            }
                        }

                        break;
                }
            }
            else if ((UInt16)code >= (UInt16)BCode.BDKEYDATASTART && (UInt16)code <= (UInt16)BCode.BDKEYDATASTART+BD_DEFINE.MaxBDKeys ) // 데이터 전송
            {
                ActionResult Result = new ActionResult();
                
                iasm.Debug.AddProcess("SocketGlobal","Manager_SystemTransData","Start", ProcessTypeFlag.StartFunction);
                bool isSinglePort = ((UInt16)code >= SinglePortCodeStart && (UInt16)code <= (UInt16)BCode.BDKEYDATASTART+BD_DEFINE.MaxBDKeys);

                byte[] bbdata = packet.Data.Byte;
                // An empty payload fails right away, before any counters change or any ack is
                // sent.
                if (bbdata.Length == 0)
                {
                    Result.isSuccess = false;
                    Result.Message = "BD_DATAS에서 Byte가 없이 전달되었습니다.";
                    res.Result = Result;
                    BD_DEFINE.DebugMessage(Result.Message, Color.Red);
                    return res;
                }
                BD_DEFINE.BD_ReceiveByteSum += bbdata.Length;

                var compressMode = false;
                var norecord = false;
                var isDefinedMode = false;
                var isSetting = false;
                bool _BigEndian = hand.pHandler.Option.SVRBigEndian;
                var CompHead = false;
                var UsingKeyCache = false;
                var Crcver2 = false;
                // ReadOption sets the option flags from the packet's option byte by reference and
                // can also change _BigEndian, so the reader created below uses the packet's own
                // byte order.
                bool CRCCheck = hand.pHandler.ReadOption(packet.OptionByte, ref compressMode, ref isSetting, ref norecord, ref isDefinedMode, ref _BigEndian, ref CompHead, ref UsingKeyCache, ref Crcver2);
                

                // 변환
                ByteControl bb = new ByteControl(bbdata, _BigEndian);
                res.bb = bb;
                
                // Digits of the decimal code act as fields: the single-port path reads the second
                // digit as a command, and the multi-key path reads the third, fourth and fifth
                // digits as header type, data type and ack mode. Example: code 31211 gives header
                // digit 2, data-type digit 1 and ack digit 1.
                string hcode = code.ToString();
                BD_COMMDATA bdcomm = new BD_COMMDATA();
                bdcomm.Info = new BD_COMMINFO();
                bdcomm.Info.BigEndian = _BigEndian;
                string[] keySet = null;
                string UserKey = "";
                if(isSinglePort)
                {
                    bdcomm.Info.WORKTYPE = BDDEF.SINGLE_CMD;
                    int cmd1 = hcode.Substring(1,1).ToInteger();
                    bdcomm.Info.ACKMODE = (BD_ACKMODE)hcode.Substring(4,1).ToInteger();
                    if(cmd1 == 2) // DOUBLE
                    {
                        bdcomm.Info.HEADERMODE = BD_HEADERTYPE.Time;
                        bdcomm.Info.COMMDATATYPE = BD_COMMDATATYPE.Defined;
                    }
                    else if(cmd1 == 3) // BStruct
                    {

                    }
                    keySet = new string[]{hcode};
                }
                else
                {
                    // Multi-key payloads start with an int length and that many UTF-8 bytes of key
                    // text. "cache@k1|k2|" also registers the cache key with its list if it is
                    // new; any other text is a bare cache key that must already be known. Example:
                    // "C7@a|b|" registers "C7" as ["a","b"].
                    bdcomm.Info.WORKTYPE = BDDEF.MULTI_STRINGKEY_VALUES;

                    int sh = bb.ReadInt();
                    var toConvert = bb.ReadBytes(sh);
                    string ResultBDKey = System.Text.Encoding.UTF8.GetString(toConvert);

                    var tok = ExtensionString.indexOfEx(ResultBDKey,"@");
                    if(!(tok < 0))
                    {
                        var aa = ResultBDKey.Substring(0,tok);
                        var bb2 = ExtensionString.RemoveRight(ResultBDKey.Substring(tok+1),"|");
                        lock(hand.BDKeyDataLock)
                        {
                            // An existing cache key is not overwritten here; only
                            // BD_REQ_KEY_CACHE_RES replaces entries.
                            if (!hand.BDKeyData.ContainsKey(aa))   hand.BDKeyData.Add(aa,ExtensionString.Split(bb2,"|"));
                        }
                        UserKey = aa;
                    }
                    else
                    {
                        UserKey = ResultBDKey;
                    }
                    lock(hand.BDKeyDataLock)
                    {
                        // An unknown cache key fails the packet and asks the peer for its whole
                        // cache, so the next packet using that key can resolve.
                        if(!hand.BDKeyData.ContainsKey(UserKey))
                        {
                            Result.isSuccess = false;
                            Result.Message = "BD_DATAS에서 키(" + UserKey + ")가 존재 하지 않습니다. 키전송 캐쉬에 문제가 있을수 있습니다. 동기화 전송 요청함";
                            res.Result = Result;
                            BD_DEFINE.DebugMessage(Result.Message, Color.Red);
                            hand.Send((ushort)BCode.BD_REQ_KEY_CACHE,new byte[1],packet.TypeData);
                            return res;
                        }
                        keySet = hand.BDKeyData[UserKey];
                    }

                    bdcomm.Info.HEADERMODE = (BD_HEADERTYPE)hcode.Substring(2,1).ToInteger();
                    bdcomm.Info.COMMDATATYPE = (BD_COMMDATATYPE)hcode.Substring(3,1).ToInteger();
                    bdcomm.Info.ACKMODE = (BD_ACKMODE)hcode.Substring(4,1).ToInteger();
                    bdcomm.Info.innerKey = UserKey;

                }
                
                bdcomm.Info.Keys = keySet;
                // Start of the header, recorded so the exact header bytes can be copied into
                // headerbytes after the switch.
                int offset = bb.index;

                StringWriter wrKey;
                {
                    {
                        wrKey = new StringWriter();
                        wrKey.Write(bdcomm.Info.COMMDATATYPE.ToString() + " - ");
                        BDTimeInfo TimeInfo = new BDTimeInfo();
                        // Header layouts: SimSTEP is an int step and two doubles; Time is a long
                        // step and one Date9. BD is an int length with UTF-8 job key, a short sim
                        // number and an alarm-mode byte, an optional ushort-length alarm block, a
                        // long step and four Date9 times. Other header values read nothing.
                        switch (bdcomm.Info.HEADERMODE)
                        {
                            case BD_HEADERTYPE.SimSTEP:
                                {
                            
                                    BD_HEADER1 header = new BD_HEADER1();
                                    TimeInfo.Step = header.NStep = bb.ReadInt();
                                    TimeInfo.CurrentTime = header.CurrentTime = bb.ReadDouble();
                                    TimeInfo.DeltaTime = header.DeltaTime = bb.ReadDouble();
                                    bdcomm.Info.Header = header;
                                    wrKey.WriteLine(UserKey + "[Step:" + header.NStep + "]");
                                    wrKey.WriteLine("Time : " + header.CurrentTime + ", " + header.DeltaTime + " ");
                                }
                                break;
                            case BD_HEADERTYPE.Time:
                                {

                                    BD_HEADER2 header = new BD_HEADER2();
                                    TimeInfo.Step = header.Step = bb.ReadLong();
                                    TimeInfo.TimeCreate = header.Time = bb.ReadDate9();
                                    bdcomm.Info.Header = header;
                                    wrKey.WriteLine(UserKey + "[Step:" + header.Step + "]");
                                    wrKey.WriteLine("Time : " + header.Time.ToStringDBMIL());
                                }
                                break;
                            case BD_HEADERTYPE.BD:
                                
                                {
                                    BD_HEADER3 header = new BD_HEADER3();
                                    var ijk = bb.ReadInt();
                                    var dData = bb.ReadBytes(ijk);
                                    header.JobKey = System.Text.Encoding.UTF8.GetString(dData);
                                    header.SimNo = bb.ReadShort();
                                    var h3h1 = bb.ReadByte();
                                    header.AlarmMode = (BD_ALARMHEADER)h3h1;
                                    if (header.AlarmMode == BD_ALARMHEADER.FullBytes || header.AlarmMode == BD_ALARMHEADER.Indexing)
                                    {
                                        UInt16 hasdh1 = bb.ReadUShort();
                                        header.Alarm = bb.ReadBytes(hasdh1);
                                    }
                                    else
                                    {
                                        // For modes without a block, the mode byte itself is kept
                                        // as the one-byte alarm, and per-key alarms later use the
                                        // mode's numeric value.
                                        header.Alarm = new byte[] { h3h1 };
                                    }

                                    TimeInfo.Step = header.Step = bb.ReadLong();
                                    TimeInfo.TimeCreate = header.TimeCreate = bb.ReadDate9();
                                    TimeInfo.TimeRemote = header.TimeRemote = bb.ReadDate9();
                                    TimeInfo.TimeServer = header.TimeServer = bb.ReadDate9();
                                    TimeInfo.TimeReceive = header.TimeBD = bb.ReadDate9();

                                    bdcomm.Info.Header = header;
                                    wrKey.WriteLine(UserKey + "] JobKey='" + header.JobKey + "' ㆍSimNo:" + header.SimNo +  " ㆍAlarm:" +  header.Alarm);
                                    wrKey.WriteLine("ㆍStep:" + header.Step + " ㆍCreateTime : " + header.TimeCreate.ToStringDBMIL() + " ㆍRemoteTime : " + header.TimeRemote.ToStringDBMIL() + " ㆍServerTime : " + header.TimeServer.ToStringDBMIL() + " ㆍBDTime : " + header.TimeServer.ToStringDBMIL());
                                
                                }
                                break;
                        }
                        TimeInfo.DataTime = bdcomm.Info.dataTime;
                        bdcomm.Info.TimeInfo = TimeInfo;

                        
                        // Handlers that decode values from bb can reach the packet's header info
                        // through it.
                        bb.bdcommInfo = bdcomm.Info;
                    
                        byte[] headerBytes = bb.CopyBytes(offset, bb.index - offset);
                        bdcomm.headerbytes = headerBytes;

                        iasm.Debug.AddProcess("SocketGlobal","Manager_SystemTransData","Header Trans Complete", ProcessTypeFlag.InProcess);
                        // bytedata keeps a copy of everything after the header, while bb goes on
                        // reading the same bytes from its current index.
                        byte[] bytesData = new byte[bb.ByteLength - bb.index];
                        Buffer.BlockCopy(bb.ByteData, bb.index, bytesData, 0, bytesData.Length);

                        bdcomm.bytedata = bytesData;
                        iasm.Debug.AddProcess("SocketGlobal","Manager_SystemTransData","Block Copyed", ProcessTypeFlag.InProcess);
                       
                        // Indexing alarms are 3-byte entries, a ushort key position and a byte
                        // value. The loop reads at least one entry and expects the block length to
                        // be a whole number of entries.
                        SortedList<ushort,byte> SparceAlarm = new SortedList<ushort, byte>();
                        if(bdcomm.Info.HEADERMODE == BD_HEADERTYPE.BD)
                        {
                            
                            if(bdcomm.Info.Header3.AlarmMode == BD_ALARMHEADER.Indexing)
                            {
                                ByteControl chfo = new ByteControl(bdcomm.Info.Header3.Alarm,_BigEndian);
                                do
                                {
                                    var hf1 = chfo.ReadUShort();
                                    var hf2 = chfo.ReadByte();
                                    SparceAlarm.Add(hf1,hf2);

                                }while(chfo.index < bdcomm.Info.Header3.Alarm.Length);
                            }
                        }
                        iasm.Debug.AddProcess("SocketGlobal","Manager_SystemTransData","Alarm Trans Complete", ProcessTypeFlag.InProcess);

                        // Each key's alarm is chosen by mode: FullBytes uses byte i of the block,
                        // one per key, and Indexing looks up position i with 0 as the default.
                        // Other modes use the mode's own number. Example: Indexing entries {(2,5)}
                        // give key 2 alarm 5 and every other key 0.
                        for (int i = 0; i < keySet.Length; i++)
                        {
                            
                            string curKey = keySet[i];
                            if(BD_DEFINE.BD_ReceiveCount == 0) BD_DEFINE.BD_ReceiveStartTime = DateTime.Now;
                            BD_DEFINE.BD_ReceiveCount++;
                            BD_COMMBYTES bdbytes = new BD_COMMBYTES(){Key = curKey};
                            int itemStart = bdcomm.Items.Count;
                            int Alarm = 0;
                            if(bdcomm.Info.HEADERMODE == BD_HEADERTYPE.BD)
                            {
                                if(bdcomm.Info.Header3.AlarmMode == BD_ALARMHEADER.FullBytes)
                                {
                                    Alarm = bdcomm.Info.Header3.Alarm[i];
                                }
                                else if(bdcomm.Info.Header3.AlarmMode == BD_ALARMHEADER.Indexing)
                                {
                                    UInt16 isd = (UInt16)i;
                                    if(SparceAlarm.ContainsKey(isd))
                                    {
                                        Alarm = SparceAlarm[isd];
                                    }
                                }
                                else
                                {
                                    Alarm = (int)bdcomm.Info.Header3.AlarmMode;
                                }
                            }
                            
                            // Bytes and Struct values are an int length and that many bytes. The
                            // handler runs unless CheckAutoProcess takes the value, and bb.index
                            // is then set to endPost, so the next key's read position does not
                            // depend on how much the handler read.
                            if (bdcomm.Info.COMMDATATYPE == BD_COMMDATATYPE.Bytes || bdcomm.Info.COMMDATATYPE == BD_COMMDATATYPE.Struct)
                            {
                                
                                bdbytes.ByteLen = bb.ReadInt();
                                
                                bdbytes.Bytes = bb.CopyBytes(bdbytes.ByteLen);

                                
                                var endPost = bb.index + bdbytes.ByteLen;
                                OnNeedTransDataEventArgs events = new OnNeedTransDataEventArgs(bdcomm, bdbytes, bb);
                                events.ClientInfo = info;
                                events.Packet = packet;
                                if(!events.CheckAutoProcess())
                                    TransEvents(events);
                                bb.index = endPost;
                                
                                
                            }
                            else if (bdcomm.Info.COMMDATATYPE == BD_COMMDATATYPE.Defined)
                            {
                                // Defined values have no length prefix: the handler must read
                                // exactly its value from bb. The bytes it read are measured by the
                                // index difference and copied as this key's Bytes.
                                bdbytes.ByteLen = 0;
                                bdbytes.Bytes = null;
                                int off = bb.index;
                                OnNeedTransDataEventArgs events = new OnNeedTransDataEventArgs(bdcomm,bdbytes,bb);
                                events.ClientInfo = info;
                                events.Packet = packet;
                                if(!events.CheckAutoProcess())
                                    TransEvents(events); // 처리된 바이트 정보가 바이트배열에 들어가게됨
                                int post = bb.index;// 처리된 바이트 사이즈 계산함
                                bdbytes.ByteLen = post - off;
                                
                                bdbytes.Bytes = bb.CopyBytes(off,bdbytes.ByteLen); // 처리된 바이트 만큼 바이트배열로 고정시킴
                                
                            }
                            // Only items that the handler added for this key, from itemStart on,
                            // receive this key's alarm, time and comm info.
                            for (int j = itemStart; j < bdcomm.Items.Count; j++)
                            {
                                BD_DATA tv2 = bdcomm.Items[j];
                                LoopSubSetting(tv2, Alarm, bdcomm.Info, TimeInfo);
                            }
                        }
                    }
                    BD_DEFINE.DebugMessage("복사 확인 및 복제 시작");
                    // Items whose setting has the ValueDuplicator bit are copied once for each
                    // target key, and targets with no setting are skipped. Copies are marked
                    // isVirtual = 3 and appended after the scan, so they are not themselves
                    // duplicated, but they do go through PreExecute.
                    List<BD_DATA> InsertItems = new List<BD_DATA>();
                    for(var j=0;j<bdcomm.Items.Count;j++)
                    {
                        var tmpDATA = bdcomm.Items[j];
                        if(ExtensionNumber.HaveBit(tmpDATA.setting.PreExecute.WatchDogExecute, WatchRun.ValueDuplicator))
                        {
                            if( tmpDATA.setting.PreExecute.ValueDuplicateKey != null &&  tmpDATA.setting.PreExecute.ValueDuplicateKey.Count > 0)
                            for (var k = 0; k < tmpDATA.setting.PreExecute.ValueDuplicateKey.Count; k++)
                            {
                                var copyItem = tmpDATA.setting.PreExecute.ValueDuplicateKey[k];
                                var newSetting = BD_DEFINE.GetKeySetting(copyItem);
                                if(newSetting == null) continue;
                                var newItem = new BD_DATA(tmpDATA);
                                newItem.ChangeKey(newSetting);
                                newItem.isVirtual = 3;
                                InsertItems.Add(newItem);
                            }
                        }
                        
                    }
                    if(InsertItems.Count > 0)
                    {   
                        BD_DEFINE.DebugMessage("복제 데이터 " + ExtensionNumber.FormatNumber(InsertItems.Count) + "개 발견. 복사 작업진행");
                        for(int j=0;j<InsertItems.Count;j++)
                            bdcomm.Items.Add(InsertItems[j]);
                    }
                    BD_DEFINE.DebugMessage("PreExecute 시작 " + ExtensionNumber.FormatNumber(InsertItems.Count));
                    for(var j=0;j<bdcomm.Items.Count;j++)
                    {
                        var tmpDATA = bdcomm.Items[j];
                        BD_DEFINE.PreExecuteWork(tmpDATA,0);
                    }
                    res.Result = bdcomm;
                    res.data = bdcomm;
                    iasm.Debug.AddProcess("SocketGlobal","Manager_SystemTransData","Key Trans Complete",ProcessTypeFlag.InProcess);

                    Result.isSuccess = true;
                    // Ack replies a success byte and the message. KeyAck replies, with the list
                    // flag off, mode 0 and the code text for single-port packets, or mode 1 and
                    // the cache key. This is the layout the BD_DATA_ACK_KEY branch reads.
                    if(bdcomm.Info.ACKMODE == BD_ACKMODE.Ack)
                    {
                        BD_DEFINE.DebugMessage(bdcomm.Info.ACKMODE.ToString() + "응답 ");
                        var ack = new ByteControl(_BigEndian,true);
                        ack.Add((byte)Result.isSuccess.ToInteger());
                        ack.Add(Result.Message, null, true);
                        hand.Send((ushort)BCode.RETURN_CODE, ack.ResultBytes, packet.TypeData, packet.OperationNo);                    
                    }
                    else if(bdcomm.Info.ACKMODE == BD_ACKMODE.KeyAck)
                    {
                        BD_DEFINE.DebugMessage(bdcomm.Info.ACKMODE.ToString() + "응답 ");
                        var ack = new ByteControl(_BigEndian,true);
                        if(useKeyAckList)
                        {
                            ack.Add(keySet.Length);
                            for(int i=0;i<keySet.Length;i++)
                                ack.Add(keySet[i], null, true);
                        }
                        else
                        {
                            if(isSinglePort)
                            {
                                ack.Add((byte)0);
                                ack.Add(hcode, null, true);
                            }
                            else
                            {
                                ack.Add((byte)1);
                                ack.Add(bdcomm.Info.innerKey, null, true);
                            }
                        }
                        hand.Send((ushort)BCode.RETURN_CODE_KEY, ack.ResultBytes, packet.TypeData, packet.OperationNo);                    
                    }                    
                    BD_DEFINE.DebugMessage("OnBDCommCompleteEventArgs 시작");
                    // CompleteEvents runs after any ack has been sent, on the calling thread, and
                    // receives the fully built bdcomm.
                    OnBDCommCompleteEventArgs completeArgs = new OnBDCommCompleteEventArgs(packet,hand,bdcomm);
                    completeArgs.ClientInfo = info;
                    CompleteEvents(completeArgs);
                    BD_DEFINE.DebugMessage("OnBDCommCompleteEventArgs 완료");
                    
                    iasm.Debug.AddProcess("SocketGlobal","Manager_SystemTransData","End",ProcessTypeFlag.EndFunction);

                }

            }
            return res;
        }
        /// <summary>
        /// Gives each decoded item its own copy of the packet's time info, stamped with the current
        /// SystemTime, but only when it has none, so times set by handlers are kept. Comm info and
        /// alarm are always overwritten. It recurses into values whose exact type is
        /// List&lt;BD_DATA&gt;, so sub-items get the same alarm and times.
        /// </summary>
        public static void LoopSubSetting(BD_DATA data, int Alarm, BD_COMMINFO comminfo, BDTimeInfo timeInfo)
        {
            if (data.TimeData == null)
            {
                BDTimeInfo copyTime = new BDTimeInfo();
                copyTime.Step = timeInfo.Step;
                copyTime.CurrentTime = timeInfo.CurrentTime;
                copyTime.DeltaTime = timeInfo.DeltaTime;
                copyTime.TimeCreate = timeInfo.TimeCreate;
                copyTime.TimeRemote = timeInfo.TimeRemote;
                copyTime.TimeServer = timeInfo.TimeServer;
                copyTime.TimeReceive = timeInfo.TimeReceive;
                copyTime.DataTime = timeInfo.DataTime;
                copyTime.SystemTime = DateTime.Now;
                data.TimeData = copyTime;
            }
            data.comminfo = comminfo;
            data.Alarm = Alarm;
            if (data.Value != null)
            {
                if (data.Value.GetType() == typeof(List<BD_DATA>))
                {
                    List<BD_DATA> subItems = data.Value as List<BD_DATA>;
                    for (int i = 0; i < subItems.Count; i++)
                        LoopSubSetting(subItems[i], Alarm, comminfo, timeInfo);
                }
            }
        }
        /// <summary>
        /// Handles general command packets. It returns true only for the ClickOnce update command;
        /// the message box, mail and SMS commands are handled too, but the method still returns
        /// false for them.
        /// </summary>
        public static bool Manager_OnReceiveData(object sender, CommHandler hand, OnReceiveDataEventArgs e, bool isServer)
        {
            bool ret = false;
            PACKET packet = e.Packet;
            switch (packet.Code)
            {
                case (UInt16)BCode.MD_CLICKONCE_START:
                    iasm.Module.UpdateClickOnceForced();
                    ret = true;
                    break;
                case (UInt16)BCode.MD_MESSAGE_BOX:
                    // Needs at least four strings: text, title, button set and icon as enum
                    // numbers. MessageBox.Show is modal, so the receiving thread waits until the
                    // box is closed.
                    if (packet.Data.StringArray.Length >= 4)
                    {
                        string message = packet.Data.StringArray[0];
                        string boxtitle = packet.Data.StringArray[1];
                        MessageBoxButtons box = (MessageBoxButtons)packet.Data.StringArray[2].ToInteger();
                        MessageBoxIcon icon = (MessageBoxIcon)packet.Data.StringArray[3].ToInteger();
                        DialogResult results = MessageBox.Show(message, boxtitle, box, icon);
                    }
                    break;
                case (UInt16)BCode.MD_MAIL_SEND:
                    {
                        // The request arrives as XML bytes; the mail send result goes back as XML
                        // under MD_MAIL_SEND_RES, echoing TypeData and OperationNo.
                        SendMailArgument args = (SendMailArgument)packet.Data.Byte.ToXMLStruct(typeof(SendMailArgument));
                        SendMailResult results = iasm.Mail.SendDirect(args.toAddress, args.toName, args.MailSenderAddr, args.MailSenderName, args.Subject, args.HtmlBody, args.RetryCnt, args.AttachFiles, args.cc, args.bcc, args.SMTPServer, args.SMTPPort, args.SMTPServerID, args.SMTPServerPWD, false);
                        hand.Send((ushort)BCode.MD_MAIL_SEND_RES, results.ToXMLBytes(false), packet.TypeData, packet.OperationNo);
                    }
                    break;
                case (UInt16)BCode.MD_SMS_SEND:
                    {
                        SMSProvider 
                            sms_provider;
                        string
                            sms_biz_id, 
                            sms_biz_pw,
                            sms_option,
                            sms_phone,
                            sms_callback,
                            sms_mobile_phone, 
                            sms_text;
                        string
                            sms_companyname = "",
                            sms_user = "",
                            sms_prefix = "",
                            sms_unit = "",
                            sms_ref = "";
                        
                        // The thirteen request fields are read by fixed position, 0 to 12, in the
                        // order listed above.
                        sms_provider = (SMSProvider)packet.Data.StringArray[0].ToInteger();
                        sms_biz_id = packet.Data.StringArray[1];
                        sms_biz_pw = packet.Data.StringArray[2];
                        sms_option = packet.Data.StringArray[3];
                        sms_phone = packet.Data.StringArray[4];
                        sms_callback = packet.Data.StringArray[5];
                        sms_mobile_phone = packet.Data.StringArray[6];
                        sms_text = packet.Data.StringArray[7];
                        sms_companyname = packet.Data.StringArray[8];
                        sms_user = packet.Data.StringArray[9];
                        sms_prefix = packet.Data.StringArray[10];
                        sms_unit = packet.Data.StringArray[11];
                        sms_ref = packet.Data.StringArray[12];
                        // In a 64-bit process, the SMS is sent by starting a separate ClickOnce
                        // application with the request as a query string, then waiting for its
                        // result file; otherwise iasm.Sms.SendSMS is called directly on this
                        // thread.
                        if(iasm.ComputerInfo.Is64BitProcess()) 
                        {
                            
                            string SerialNo = iasm.Convert.MakeSerialNoString(15, true, false, false);
                            var urlWriter = new StringWriter();
                            urlWriter.Write("Provider=" + ((int)sms_provider).ToString() + "&");
                            urlWriter.Write("serialid=" + iasm.Net.UrlEncode(SerialNo) + "&");
                            urlWriter.Write("biz_id=" + iasm.Net.UrlEncode(sms_biz_id) + "&");
                            // The password goes as UTF-8 bytes, GZip-compressed, shown as hex and
                            // then URL-encoded.
                            urlWriter.Write("password=" + iasm.Net.UrlEncode(iasm.Zip.CompressGZip(System.Text.Encoding.UTF8.GetBytes(sms_biz_pw)).ToHexDisplay()) + "&");
                            urlWriter.Write("send_name=" + iasm.Net.UrlEncode(sms_callback) + "&");
                            // Dashes in phone numbers are replaced by underscores rather than
                            // URL-encoded.
                            urlWriter.Write("send_number=" + sms_phone.Replace("-", "_") + "&");
                            urlWriter.Write("receive_number=" + sms_mobile_phone.Replace("-", "_") + "&");
                            urlWriter.Write("sms_contents=" + iasm.Net.UrlEncode(sms_text) + "&");
                            urlWriter.Write("merge_name=" + iasm.Net.UrlEncode(sms_companyname) + "&");
                            urlWriter.Write("AutoSend=true&");
                            
                            
                            string TempPath = @"c:\Fenbemex\SMSSender\";
                            // Both files are named after the per-request serial, and any leftovers
                            // with that name are deleted before the launch so that old results are
                            // not read.
                            string runFile = TempPath + SerialNo + ".run";
                            string xmlFile = TempPath + SerialNo + ".xml";
                            iasm.File.DeleteFile(runFile);
                            iasm.File.DeleteFile(xmlFile);
                            iasm.TaskEx(() =>
                                {
                                    iasm.Process.RunClickOnceApplication("http://product.example/SMSSender/SMSSender.application?" + ExtensionObject.ToTrim(urlWriter,""));
                                    DateTime startTime = DateTime.Now;
                                    bool hasRun = false;
                                    // Polling once a second: if the .run file has been seen, it
                                    // waits for it to vanish; if the .xml file appears before any
                                    // .run file, it stops at once. The loop ends after 60 seconds
                                    // in any case.
                                    while(true)
                                    {
                                        if(hasRun)
                                        {
                                            if(!iasm.File.FileExist(runFile))
                                            {
                                                Thread.Sleep(1000);
                                                break;
                                            }
                                            Thread.Sleep(1000);
                                        }
                                        else
                                        {
                                            hasRun = iasm.File.FileExist(runFile);
                                            Thread.Sleep(1000);
                                            if(iasm.File.FileExist(xmlFile))
                                            {
                                                break;
                                            }
                                        }
                                        if(DateTime.Now.Subtract(startTime).TotalSeconds >= 60)
                                        {
                                            break;
                                        }
                                    }
                                    // The reply defaults to a no-response failure and is replaced
                                    // only when the .xml file exists, the .run file is gone and
                                    // the XML reads into a non-null SMSResult.
                                    SMSResult results = new SMSResult();
                                    results.return_value = false;
                                    results.success = 92;
                                    results.error_code = "D1";
                                    results.error_msg = "SMS 프로그램에 응답이 없습니다.";
                                    if(iasm.File.FileExist(xmlFile) && !iasm.File.FileExist(runFile))
                                    {
                                        ReadXMLResult rr = iasm.Xml.ReadXML(xmlFile,typeof(SMSResult));
                                        if(rr.isSuccess)
                                        {
                                            if(rr.result  != null)
                                            {
                                                results = (SMSResult)rr.result;
                                            }
                                        }
                                        iasm.File.DeleteFile(xmlFile);
                                    }
                                    hand.Send((ushort)BCode.MD_SMS_SEND_RES, results.ToXMLBytes(false), packet.TypeData, packet.OperationNo);
                                    iasm.File.DeleteFile(runFile);
                                    iasm.File.DeleteFile(xmlFile);
                                }, AggregateExceptionHandle.MessageBox
                            );
                        }
                        else
                        {
                            SMSResult results = iasm.Sms.SendSMS(sms_provider, sms_biz_id, sms_biz_pw, 
                                sms_option, 
                                sms_phone,
                                sms_callback,
                                sms_mobile_phone,
                                sms_text,
                                sms_companyname,
                                sms_user,
                                sms_prefix,
                                sms_unit,
                                sms_ref);
                            hand.Send((ushort)BCode.MD_SMS_SEND_RES, results.ToXMLBytes(false), packet.TypeData, packet.OperationNo);
                        }
                    }
                    break;
            }
            return ret;
        }
        /// <summary>
        /// Returns false for every code, so no packet is reported as skippable.
        /// </summary>
        public static bool isSkipDebugPacket(UInt16 code)
        {
            bool ret = false;
            return ret;
        }
        
        /// <summary>
        /// Reads a snapshot in ALL_KEYINFO order, so the sender must have written keys in that same
        /// order. Per key the layout is an optional ushort version (file form), a real flag and
        /// value, then a recent flag, int count and items. Values of a key whose version differs
        /// are still decoded to keep the stream aligned, but not applied.
        /// </summary>
        public static ActionResult ApplyReceiveSyncData(BD_FS_MODE flad, bool ShowMessage, int keycount, ByteControl bb, FrmProgressDialogEx prog, bool isFile, bool includeRecentifHave, int MaxRecentRestoreCount)
        {
            ActionResult ret = new ActionResult();
            DateTime now = DateTime.Now;
            bool isReal = false;
            bool isRecent = false;
            int applycount = 0;
            if(flad == BD_FS_MODE.KeyData_Real)
            {
                isReal = true;
            }
            else if(flad == BD_FS_MODE.KeyData_RealAadRecent)
            {
                isReal = true;
                isRecent = true;
            }
            for(int i =0;i<BD_DEFINE.ALL_KEYINFO.Count; i++)
            {
                KeyInfo keyinfo = BD_DEFINE.ALL_KEYINFO.Values[i];
                KeySetting setting = keyinfo.Setting;
                int cachever = setting.Version;
                // Without a file, the cached version is the setting's own, so sameVer is always
                // true and every decoded value can be applied.
                if(isFile) cachever = bb.ReadUShort();
                bool sameVer = setting.Version == cachever;
                if(prog != null)
                {
                    if(prog.CancelFlag)
                    {
                        // Cancelling stops reading at this key, so later keys keep their current
                        // values.
                        break;
                    }
                    ExtensionControl.BeginInvokeEx(prog, new Action(()=>{ prog.DoWorking(i+1,setting.UKey + " 데이터 동기화 적용"); }), AggregateExceptionHandle.MessageBox);
                }
                var isHaveData = false;
                if(isReal)
                {
                    isHaveData = bb.ReadByte().ToBool();
                    if(isHaveData)
                    {
                        BD_DATA Real = new BD_DATA();
                        Real.Decode(bb,setting);
                        if(sameVer)
                        {
                            // The decoded real value is written to both the Real and the Recent
                            // dead-band pools.
                            setting.UpdateDeadBandPool(StoreDataType.Real.ToString(), Real);
                            setting.UpdateDeadBandPool(StoreDataType.Recent.ToString(), Real);
                            applycount++;
                        }
                    }
                }
                if(isRecent)
                {
                    isHaveData = bb.ReadByte().ToBool();
                    if(isHaveData)
                    {
                        
                        // All limit items are decoded, even past the restore cap, so the stream
                        // position stays right for the next key.
                        int limit = bb.ReadInt();
                        List<BD_DATA> copyOfRecent = new List<BD_DATA>();
                        for(int j=0;j<limit;j++)
                        {
                            BD_DATA list = new BD_DATA();
                            list.Decode(bb,setting);
                            if(list.Value != null)
                            {
                                if(list.Value.GetType() == typeof(List<BD_DATA>))
                                {
                                    if(((List<BD_DATA>)list.Value).Count > 0)
                                    {
                                        // Sub-items that arrive without time data take the time
                                        // data of the list item that holds them.
                                        if(((List<BD_DATA>)list.Value)[0].TimeData == null)
                                        {
                                            List<BD_DATA> itemdata = (List<BD_DATA>)list.Value;
                                            for(int x=0;x < itemdata.Count;x++) itemdata[x].TimeData = list.TimeData;
                                        }
                                    }
                                }
                            }
                            // The cap keeps only the first MaxRecentRestoreCount items when it is
                            // above 0. Items count toward applycount before the version check, so
                            // they count even when the version differs and the list is not stored.
                            if(includeRecentifHave)
                            {
                                if(MaxRecentRestoreCount > 0)
                                {
                                    if(j >= MaxRecentRestoreCount) continue;
                                }
                            
                                copyOfRecent.Add(list);
                                applycount++;
                            }
                        }
                        // The kept list replaces any earlier recent list stored under the
                        // setting's KeyVesion.
                        if(sameVer)
                        {
                            if(includeRecentifHave)
                            {
                                if(BD_DEFINE.RECENT_DATA.ContainsKey(setting.KeyVesion))
                                {
                                    BD_DEFINE.RECENT_DATA[setting.KeyVesion] = copyOfRecent;
                                }
                                else
                                {
                                    BD_DEFINE.RECENT_DATA.Add(setting.KeyVesion, copyOfRecent);
                                }
                            }
                        }
                    }
                }
                
                
            }
            string compmes = $"서버의 메모리 데이터(키:{BD_DEFINE.ALL_KEYINFO.Count.FormatNumber()}개, 데이터: {applycount.FormatNumber()}개, {bb.ByteData.Length.FormatByte()}Byte, {DateTime.Now.Subtract(now).ToPeriodString()})가 수신 적용되었습니다";
            ret.Message = compmes;
            if(prog != null)
            {
                ExtensionControl.InvokeEx(prog, new Action(()=>{
                    prog.DoClose(compmes);
                }), AggregateExceptionHandle.MessageBox);
            }
            else
            {
                if(ShowMessage)
                {
                    MessageBox.Show(compmes,"확인",MessageBoxButtons.OK,MessageBoxIcon.Information);
                }
            }
            // Success means at least one value or recent item was counted, so a snapshot with no
            // data reports failure even when it was read completely.
            if(applycount > 0)
            {
                ret.isSuccess = true;
            }
            else
            {
                ret.isSuccess = false;
            }
            return ret;
        }
        /// <summary>
        /// Checks the leading ushort key count against the local ALL_KEYINFO. On a mismatch, it
        /// stores a failure in ret and returns true. Otherwise it starts the apply on a task and
        /// returns false at once, so the data is not yet applied when the caller continues.
        /// </summary>
        private static bool ApplyDataSyncResponse(BDSystemTransResult ret, BD_FS_MODE flad, bool ShowMessage, bool _BigEndian, byte[] bdata)
        {
            ByteControl bb = new ByteControl(bdata,_BigEndian);
            var keycount = bb.ReadUShort();
            if(keycount != BD_DEFINE.ALL_KEYINFO.Count)
            {
                ActionResult AR = new ActionResult();
                AR.isSuccess = false;
                AR.Message = "키가 개수가 달라 동기화 하지 못하였습니다.";
                ret.Result = AR;
                return true;
            }
            FrmProgressDialogEx prog = null;
            // Only payloads of 5242880 bytes or more get a progress dialog, shown on the main
            // form's thread before the apply starts.
            if(bdata.Length >= 5242880) // 5MB
            {
                string compmes = $"서버의 메모리 도착({BD_DEFINE.ALL_KEYINFO.Count.FormatNumber()}개, {bb.ByteData.Length.FormatByte()}Byte). 적용작업";
                prog = new FrmProgressDialogEx("ApplyData",1, keycount,true, flad == BD_FS_MODE.KeyData_RealAadRecent);
                ExtensionControl.InvokeEx(iasm.MainForm, new Action(()=>{
                    prog.Show(iasm.MainForm);
                    prog.DoStep(1,compmes,keycount);
                }), AggregateExceptionHandle.MessageBox);
            }

            iasm.TaskEx(() =>
            {
                // Applies as non-file data with every recent item restored (cap 0), reading from
                // the position just after the key count.
                ApplyReceiveSyncData(flad,ShowMessage,  keycount,bb,   prog,isFile:false, includeRecentifHave:true,MaxRecentRestoreCount:0);
            }, AggregateExceptionHandle.MessageBox);
            return false;
        }
        /// <summary>
        /// Builds a snapshot for ApplyReceiveSyncData. With saveFileData, it covers all keys in
        /// ALL_KEYINFO order and adds mode, recent cap and a per-key version. Otherwise it covers
        /// this client's keys from ALLSyncKeys in the order they were recorded. The key count is
        /// written as a ushort, so it can range from 0 to 65535.
        /// </summary>
        public static byte[] MakeSyndData(bool BigEndian, ClientSocketInfo info, BD_FS_MODE flag, int MaxRecentCount, bool saveFileData)
        {
            ByteControl bb = new ByteControl(BigEndian, true, true);
            string UniqueKey = "";
            if (info != null)
                UniqueKey = info.ProductID + "@" + info.ClientID;

            List<string> that = null;
            if (saveFileData)
            {
                that = new List<string>();
                for (int i = 0; i < BD_DEFINE.ALL_KEYINFO.Count; i++)
                {
                    that.Add(BD_DEFINE.ALL_KEYINFO.Values[i].UKey);
                }
            }
            else
            {
                if (ALLSyncKeys.ContainsKey(UniqueKey))
                    that = ALLSyncKeys[UniqueKey];
            }


            // ApplyDataSyncResponse compares this count with its own ALL_KEYINFO count and rejects
            // the snapshot if they differ.
            bb.Add((ushort)that.Count);
            if (saveFileData)
            {
                bb.Add(flag.ToInteger());
                bb.Add(MaxRecentCount);
            }

            bool isReal = false;
            bool isRecent = false;
            if (flag == BD_FS_MODE.KeyData_Real)
            {
                isReal = true;
            }
            else if (flag == BD_FS_MODE.KeyData_RealAadRecent)
            {
                isReal = true;
                isRecent = true;
            }

            for (int i = 0; i < that.Count; i++)
            {
                string curKey = that[i];
                KeySetting setting = BD_DEFINE.GetKeySetting(curKey);
                
                if(saveFileData)// 키 정보 저장
                {
                    bb.Add((UInt16)setting.Version);
                }

                // Each value is written as a presence byte, 0 or 1, with the encoded value
                // following only after a 1; the reader checks the same byte before decoding.
                if (isReal)
                {
                    if (setting.Real == null)
                    {
                        bb.Add((byte)0);
                    }
                    else
                    {
                        bb.Add((byte)1);
                        setting.Real.Encode(bb);
                    }
                }
                if (isRecent)
                {
                    if (setting.RecentList == null)
                    {
                        bb.Add((byte)0);
                    }
                    else
                    {
                        bb.Add((byte)1);
                        int limit = setting.RecentList.Count;
                        // A cap of 0 or less writes the whole list. Example: 50 recent items with
                        // a cap of 10 write a count of 10 and the first 10 items.
                        if (MaxRecentCount > 0)
                            limit = Math.Min(setting.RecentList.Count, MaxRecentCount);
                        
                        bb.Add(limit);
                        for (int j = 0; j < limit; j++)
                            setting.RecentList[j].Encode(bb);
                    }
                }
            }
            byte[] bres = bb.ResultBytes;
            return bres;
        }
        /// <summary>
        /// Puts a socket in non-blocking mode with Nagle's algorithm off, timeouts of 0 (no
        /// timeout) and 5 MB send and receive buffers. With LingerStateTime above 0, a close waits
        /// up to that many seconds (240 here) for unsent data; otherwise lingering is switched off.
        /// </summary>
        public static void DefaultOption(System.Net.Sockets.Socket SOCK)
        {
            SOCK.Blocking = false;
            SOCK.SendTimeout = 0;
            SOCK.ReceiveTimeout = 0;
            SOCK.ReceiveBufferSize = FileMaxBuffer;
            SOCK.SendBufferSize = FileMaxBuffer;
            SOCK.NoDelay = true;
            if (LingerStateTime > 0)
            {
                System.Net.Sockets.LingerOption lo = new System.Net.Sockets.LingerOption(true, LingerStateTime);

                SOCK.LingerState = lo;
            }
            else
            {
                SOCK.LingerState = new System.Net.Sockets.LingerOption(false, 5);

            }
        }
        #endregion
    }
}
#pragma warning restore CS8001
