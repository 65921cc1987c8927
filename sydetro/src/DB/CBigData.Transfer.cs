/*
 * Sends big-data packets to their configured destinations, keeps a file pool for data that must be
 * stored, and makes sure the database tables exist. The lookups find a send setting in BD_DEFINE,
 * by identifier or by index, and then find the registered client in STClient under that setting's
 * HashCode. TransferData walks bdprocess.SendCheck and sends each entry's hand to the matching
 * server-side clients or to the TCP client. Only successful sends add to the global send counters,
 * and the method writes file-pool entries when a send fails, a save path is set, or skipped keys
 * remain. SaveFilePool writes a uniquely named data file and then a .complete marker.
 * CheckOneTable and CheckGroupTable create a missing table while holding CreateTableObject, and
 * they record each successful check in nvTableChecked.
 */
using System;

using System.Collections.Generic;


using System.Data.OleDb;

using System.Data.SqlClient;

using System.Data;



using System.IO;



using Microsoft.Win32;



using System.Windows.Forms;



using System.Collections;



using System.Data.SQLite;





using System.Threading;


using sydetro.Type;

using sydetro.Base.Socket;



using System.Security.Policy;



namespace sydetro.DB

{
    public partial class CBigData : CBase

    {

        public bool bdinitalized = false;

        public System.Windows.Forms.Timer TimerBDChecker = null;

        public System.Windows.Forms.Timer TimerPoolingChecker = null;

        private bool PreCheckKeysing = false;



        private int bdBaseTimerCount = 0;

        private SortedList<string, System.Data.DataTable> Schemas = new SortedList<string, System.Data.DataTable>();



        /// <summary>
        /// Both table-check methods lock on this object, so checking whether a table exists and
        /// creating it happen as one step for any callers that go through them.
        /// </summary>
        public object CreateTableObject = new object();



        /// <summary>
        /// Each key is the connection's OpenDBKey followed by the table name, and the value is the
        /// same string. A present key means that table was already found or created on that
        /// connection. The key is set only after success, so failed checks get retried.
        /// </summary>
        public System.Collections.Specialized.NameValueCollection nvTableChecked = new System.Collections.Specialized.NameValueCollection();

        public System.Collections.Specialized.NameValueCollection nvTableDRCheck = new System.Collections.Specialized.NameValueCollection();



        public object ALLBDDBLock = new object();



        public SortedList<string, CMsSql> ALLBDDB = new SortedList<string, CMsSql>();



        public object ALLBULKLock = new object();



        public SortedList<string, BulkManager> ALLBULK = new SortedList<string, BulkManager>();



        public object DelCheckLocking = new object();



        public SortedList<string, RecentDelCheck> DelCheckLock = new SortedList<string, RecentDelCheck>();



        public object dirLockObject = new object();

        public SortedList<string, object> DirLocks = new SortedList<string, object>();



        /// <summary>
        /// Attaches this instance's handler to the BD_DEFINE.BDBaseWorkLinker event as soon as the
        /// instance is built.
        /// </summary>
        public CBigData()

        {

            BD_DEFINE.BDBaseWorkLinker += BD_DEFINE_BDBaseWorkLinker;

        }



        /// <summary>

        /// 식별키에 해당하는 TPC_Client를 반환한다.

        /// </summary>

        public SocketClient GetPgm_TCP_Client(string SendID)

        {

            sydetro.Base.BigData.BD_Client result = null;

            SendDataSetting setting = BD_DEFINE.GetPgmSendSetting(SendID);



            // Returns null when no setting matches, the setting is not TCP_Client, the server
            // address is blank, nothing is registered under the HashCode, or the registered
            // BD_Client has no m_Client.
            if (setting == null) return null;



            if (setting.UseSend == TransferType.TCP_Client)

            {

                if (ExtensionString.ToTrim(setting.ST_ServerAddr) != "")

                {

                    if (STClient.ContainsKey(setting.HashCode))

                        result = STClient[setting.HashCode];

                }

            }



            // Unwraps the BD_Client and returns its underlying SocketClient.
            if (result != null && result.m_Client != null) return result.m_Client;

            else return null;

        }



        /// <summary>

        /// 순번에 해당하는 TPC_Client를 반환한다.

        /// </summary>

        public SocketClient GetPgm_TCP_Client(int index)

        {

            sydetro.Base.BigData.BD_Client result = null;

            // Does the same lookup as the identifier overload but finds the setting by its
            // position. The null cases are the same.
            SendDataSetting setting = BD_DEFINE.GetPgmSendSetting(index);



            if (setting == null) return null;



            if (setting.UseSend == TransferType.TCP_Client)

            {

                if (ExtensionString.ToTrim(setting.ST_ServerAddr) != "")

                {

                    if (STClient.ContainsKey(setting.HashCode))

                        result = STClient[setting.HashCode];

                }

            }



            if (result != null && result.m_Client != null) return result.m_Client;

            else return null;

        }



        /// <summary>
        /// Scans the program's send settings in order and returns the first registered TCP client
        /// whose mode is MAIN_UDP_DataGateway. Returns null if there are no settings or no such
        /// client.
        /// </summary>
        public sydetro.Base.BigData.BD_Client GetPgm_toMain_TCP_BDClient()

        {

            sydetro.Base.BigData.BD_Client result = null;



            DataStoreSetting setting = BD_DEFINE.PgmStoreSetting;

            if (setting == null) return result;



            for (int i = 0; i < setting.SendSetting.Count; i++)

            {

                SendDataSetting setting1 = setting.SendSetting[i];

                if (setting1.UseSend == TransferType.TCP_Client)

                {

                    if (ExtensionString.ToTrim(setting1.ST_ServerAddr) != "")

                    {

                        if (STClient.ContainsKey(setting1.HashCode))

                        {

                            sydetro.Base.BigData.BD_Client temp = STClient[setting1.HashCode];



                            if (temp.Mode == BD_ClientMode.MAIN_UDP_DataGateway)

                            {

                                result = temp;

                                break;

                            }

                        }

                    }

                }

            }



            return result;

        }





        /// <summary>

        /// 식별키에 해당하는 BDCLient 를 반환한다.

        /// </summary>

        public sydetro.Base.BigData.BD_Client GetPgm_TCP_BDClient(string SendID)

        {

            sydetro.Base.BigData.BD_Client result = null;

            SendDataSetting setting = BD_DEFINE.GetPgmSendSetting(SendID);



            // Returns the BD_Client wrapper itself, so a caller can get a wrapper whose m_Client
            // is null. The string overload of GetPgm_TCP_Client would return null in that case.
            if (setting == null) return result;



            if (setting.UseSend == TransferType.TCP_Client)

            {

                if (ExtensionString.ToTrim(setting.ST_ServerAddr) != "")

                {

                    if (STClient.ContainsKey(setting.HashCode))

                        result = STClient[setting.HashCode];

                }

            }



            return result;

        }



        /// <summary>

        /// 식별키에 해당하는 서버 접속 클라이언트 목록을 반환한다.

        /// </summary>

        public List<ClientSocketInfo> GetPgm_TCP_Server(SocketServer m_Server, string SendID)

        {

            List<ClientSocketInfo> result = null;

            SendDataSetting setting = BD_DEFINE.GetPgmSendSetting(SendID);



            // Null means only that no setting was found. Any other failed condition gives an empty
            // list instead.
            if (setting == null) return result;



            result = new List<ClientSocketInfo>();



            if (setting.UseSend == TransferType.TCP_Server)

            {

                if (setting.RT_Product != null && setting.RT_Product.Count > 0)

                {

                    // ClientLock is held while scanning so the client list is not changed
                    // mid-loop. The returned list holds references to the clients as they were at
                    // that moment, matched by ProductID against RT_Product.
                    lock (m_Server.DATA.ClientLock)

                    {

                        for (int i = 0; i < m_Server.DATA.Clients.Count; i++)

                        {

                            ClientSocketInfo client = m_Server.DATA.Clients[i];

                            if (iasm.Identify.isExistInArray(setting.RT_Product, client.ProductID))

                            {

                                result.Add(client);

                            }

                        }

                    }

                }

            }



            return result;

        }



        /// <summary>

        /// 데이터를 전송하고 실패한 케이스를 파일로 저장한다.

        /// </summary>

        public BDTransferResult TransferData(GlobalBDProcess bdprocess, SocketServer m_Server, OnReceiveServerEventArgs e, string[] typeData = null, bool useSkipCount = false)

        {

            BDTransferResult result = new BDTransferResult();

            // The default comes from e.Packet, so a caller that leaves typeData null must pass a
            // non-null e.
            if (typeData == null) typeData = e.Packet.TypeData;

            List<CheckSendData> list = bdprocess.SendCheck;

            DateTime SendStartTime = DateTime.Now;
            bool isFisrtSend = false;
            // The send start time is recorded only when the global key counter is still zero on
            // entry. For example, if the count is 0 and this call sends 3 keys, BD_SendStartTime
            // becomes this call's start and later calls leave it alone. If the call sends nothing,
            // the next call tries again.
            if (sydetro.Type.BD_DEFINE.BD_SendCount == 0)
                isFisrtSend = true;

            useSkipCount = false;
            List<string> handkeyReference = new List<string>();

            for (int i = 0; i < list.Count; i++)

            {

                CheckSendData checkData = list[i];

                SendDataSetting setting = checkData.config;

                if (checkData.hand != null)
                {
                    for (int j = 0; j < checkData.hand.Keys.Count; j++)
                    {
                        string key = checkData.hand.Keys[j];
                        if (!handkeyReference.Contains(key))
                            handkeyReference.Add(key);
                    }
                }

                // The three flags decide which pool files get written after the sends for this
                // entry.
                bool IsSendFailed = false;

                bool IsSkipCountSendFailed = false;

                bool IsSaveFailed = false;



                // 서버에 접속한 대상 제품 클라이언트에 데이터 보내기

                if (setting.UseSend == TransferType.TCP_Server && setting.RT_Product != null && setting.RT_Product.Count > 0)

                {

                    // Skips the client that sent e so a packet isn't echoed back to it. Only
                    // clients whose ProductID is in RT_Product receive the data, and sending
                    // happens under ClientLock.
                    lock (m_Server.DATA.ClientLock)

                    {

                        for (int j = 0; j < m_Server.DATA.Clients.Count; j++)

                        {

                            ClientSocketInfo client = m_Server.DATA.Clients[j];

                            if (client == null) continue;

                            if (e != null && e.Client != null && e.Client == client) continue;



                            if (iasm.Identify.isExistInArray(setting.RT_Product, client.ProductID))

                            {

                                if (useSkipCount && !(checkData.BandSkipCount > 0))
                                {

                                    PacketSendResult res = m_Server.Send(client, e.Packet.Code, e.Packet.Data.Byte, typeData);

                                    if (res.SendSuccess)
                                    {
                                        sydetro.Type.BD_DEFINE.BD_SendByteSum += res.SendByte.Length;
                                        // BD_SendCount counts keys, not packets. For example, a
                                        // hand with 4 keys sent to 2 matching clients adds 8.
                                        sydetro.Type.BD_DEFINE.BD_SendCount += checkData.hand.Keys.Count;
                                    }

                                }

                                else
                                {

                                    // When header3 is present, alarmdata3 is attached to it before
                                    // the hand is sent.
                                    if (checkData.hand.header3 != null) 
                                        checkData.hand.header3.SetMultiAlarm(checkData.alarmdata3);
                                    PacketSendResult res = client.Manager.Send(checkData.hand, typeData);

                                    if (res.SendSuccess)
                                    {
                                        sydetro.Type.BD_DEFINE.BD_SendByteSum += res.SendByte.Length;
                                        sydetro.Type.BD_DEFINE.BD_SendCount += checkData.hand.Keys.Count;
                                    }

                                }

                            }

                        }

                    }

                }



                // TCP 클라이언트로 데이터 보내기

                if (setting.UseSend == TransferType.TCP_Client)

                {

                    if (ExtensionString.ToTrim(setting.ST_ServerAddr) != "")

                    {

                        sydetro.Base.BigData.BD_Client bdclient = null;



                        // Only the STClient lookup is done under STClientLock. The send itself
                        // runs after the lock is released.
                        lock (STClientLock)

                        {

                            if (STClient.ContainsKey(setting.HashCode))

                            {

                                bdclient = STClient[setting.HashCode];

                            }

                        }



                        if (bdclient != null)

                        {

                            // A registered but disconnected client counts as a send failure, so
                            // the hand goes to the TcpClient pool.
                            if (bdclient.m_Client.DATA.isConnected == false)

                            {

                                IsSendFailed = true;

                            }

                            else

                            {

                                if (useSkipCount && !(checkData.BandSkipCount > 0))
                                {

                                    PacketSendResult res = bdclient.m_Client.Send(e.Packet.Code, e.Packet.Data.Byte, typeData);

                                    if (res.SendSuccess)
                                    {
                                        sydetro.Type.BD_DEFINE.BD_SendByteSum += res.SendByte.Length;
                                        sydetro.Type.BD_DEFINE.BD_SendCount += checkData.hand.Keys.Count;
                                    }

                                }

                                else
                                {

                                    // In gateway mode with local server send/receive enabled, the
                                    // hand is set to bulk ACK mode and each of its keys is marked
                                    // as sending. SendingCount rises only when a key's flag
                                    // changes from false to true, but SendingTime is refreshed
                                    // every time. For example, if key A is idle and key B is
                                    // already sending, the count grows by 1 and both times update.
                                    if (bdclient.Mode == BD_ClientMode.MAIN_UDP_DataGateway && sydetro.Type.BD_DEFINE.useSTLocalServerSendReceive)
                                    {
                                        checkData.hand.ackMode = BD_ACKMODE.BULKACK;
                                        for (int j = 0; j < checkData.hand.Keys.Count; j++)
                                        {
                                            string hand_key = checkData.hand.Keys[j];

                                            sydetro.Type.KeySetting sttt = sydetro.Type.BD_DEFINE.GetKeySetting(hand_key);

                                            lock (sttt.isSendingLock)
                                            {
                                                if (!sttt.isSending)
                                                {
                                                    sttt.isSending = true;
                                                    sydetro.Type.BD_DEFINE.SendingCount++;
                                                }
                                                sttt.SendingTime = DateTime.Now; // 현재 보내는 중이라고 판단했을 때의 시간 기록
                                            }
                                        }
                                    }

                                    PacketSendResult res = bdclient.m_Client.Manager.Send(checkData.hand, typeData);
                                    if (res.SendSuccess)
                                    {
                                        sydetro.Type.BD_DEFINE.BD_SendByteSum += res.SendByte.Length;
                                        sydetro.Type.BD_DEFINE.BD_SendCount += checkData.hand.Keys.Count;
                                    }
                                    else
                                    {
                                        // A failed send sets the failure flag, so the hand is
                                        // pooled to disk below.
                                        IsSendFailed = true;
                                    }
                                }

                            }

                        }

                        else

                        {

                            // Having no client registered under the HashCode is treated the same
                            // as a failed send. A blank server address, on the other hand, leaves
                            // the entry neither sent nor flagged.
                            IsSendFailed = true;

                        }



                    }

                }



                // File로 저장하도록 하기

                if (ExtensionString.ToTrim(setting.SavePath) != "")

                {

                    // Set whenever SavePath is non-blank, whatever happened to the send. It asks
                    // for a file copy; it does not record an error.
                    IsSaveFailed = true;

                }

                // Any keys left in skiphand get pooled separately from the main hand.
                if (checkData.skiphand != null && checkData.skiphand.Keys.Count > 0)
                {
                    IsSkipCountSendFailed = true;
                }



                if (IsSendFailed || IsSkipCountSendFailed || IsSaveFailed)

                {

                    // The pool folder is built per setting. For example, with HashCode H1 the data
                    // goes under FilePoolDir + PoolData\H1\TcpClient\.
                    string CHUnit = BD_DEFINE.SystemInfo.FilePoolDir + "PoolData\\" + setting.HashCode + "\\";

                    string savePath1 = CHUnit + "TcpClient\\";

                    string savePath2 = CHUnit + "TcpClientSkiped\\";

                    // SaveFilePool adds the file name straight onto the path, so SavePath needs a
                    // trailing separator to put files inside that folder.
                    string savePath3 = ExtensionString.ToTrim(setting.SavePath);



                    // When both a send failure and a save path apply, the TcpClient pool file and
                    // the SavePath copy are both written.
                    if (IsSendFailed || IsSaveFailed)

                    {

                        // The hand is serialized once, and the same bytes go to both the TcpClient
                        // pool and the SavePath copy.
                        byte[] arr = checkData.hand.SaveBytes(setting);

                        if (IsSendFailed)

                        {

                            SaveFilePool(savePath1, "TcpClient", arr);



                        }

                        if (IsSaveFailed)

                        {

                            SaveFilePool(savePath3, "FileSave", arr);

                        }



                    }

                    if (IsSkipCountSendFailed)

                    {

                        // The skipped keys are written to the TcpClient folder, with
                        // TcpClientSkiped as the file-name prefix so they can be told apart.
                        byte[] arr = checkData.skiphand.SaveBytes(setting);

                        SaveFilePool(savePath1, "TcpClientSkiped", arr);

                    }

                }

            }



            if (isFisrtSend)
            {
                BD_DEFINE.BD_SendStartTime = SendStartTime;
            }

            return result;

        }





        /// <summary>

        /// 파일풀을 저장한다.

        /// </summary>

        public void SaveFilePool(string path, string gubun, byte[] savebytes)

        {

            string savefile = "";

            string iscomplete = "";



            while (true)

            {

                // The name is path + gubun + "!" + a timestamp + "!" + a random number formatted
                // by ToZeroString with width 5 + ".filepool". A new name is drawn until one does
                // not already exist, so two saves in the same instant don't overwrite each other.
                savefile = path + gubun + "!" + ExtensionDateTime.ToStringFileName(DateTime.Now, true, true) + "!" + ExtensionNumber.ToZeroString(sydetro.Type.Var.RND.Next(), 5) + ".filepool";



                if (!iasm.File.FileExist(savefile, true))

                {

                    break;

                }

            }



            // The marker is written only after the data file, so finding it means the .filepool
            // file was fully saved. It holds the current time as DB-format text.
            iscomplete = savefile + ".complete";

            iasm.File.SaveBinary(savefile, savebytes);

            iasm.File.SaveText(iscomplete, ExtensionDateTime.ToStringDBMIL(DateTime.Now, true, DataBaseType.AIS));

        }





        /// <summary>
        /// Makes sure one table exists on the given connection, which defaults to ixlaVel.MsSql. A
        /// closed connection returns Error with a message. A cached table returns early with
        /// ExistTable left false, and only a fresh CREATE sets anyCreated.
        /// </summary>
        public BDTableCheckResult CheckOneTable(BD_HEADERTYPE HEADERMODE, KeySetting setting, string tbname, BD_TableNameType isSumTable, CMsSql mssqlw = null)
        {
            BDTableCheckResult result = new BDTableCheckResult();
            result.TableName = tbname;
            if (mssqlw == null)
                mssqlw = ixlaVel.MsSql;

            if (!mssqlw.isOpen)
            {
                result.Error = true;
                result.Message = "DB가 연결되지 않았습니다";
                return result;
            }
            result.DBName = mssqlw.Opened_DataBase;
            // Example: OpenDBKey "K" and table "T1" give the cache key "KT1". This check runs
            // before the lock, so repeat calls skip locking.
            if (nvTableChecked != null && nvTableChecked.Get(mssqlw.OpenDBKey + tbname) != null)
            {
                result.Message = "이미 검사된 테이블입니다";
                return result;
            }

            // The field is public, so it gets rebuilt if it was set to null. That way the lock
            // statement never gets a null object.
            if (CreateTableObject == null) CreateTableObject = new object();

            lock (CreateTableObject)
            {
                string createString = "";

                // Summary, map and working-map tables use the summary column text. Every other
                // table type uses the plain definition.
                if (isSumTable == BD_TableNameType.SUMMARY ||
                    isSumTable == BD_TableNameType.MAP ||
                    isSumTable == BD_TableNameType.WORKINGMAP)
                    createString = BD_DEFINE.CreateOneTableSumText(HEADERMODE, tbname, setting, isSumTable);
                else
                    createString = BD_DEFINE.CreateOneTableText(HEADERMODE, tbname, setting, isSumTable);

                // The CREATE query is built and returned even when the table already exists, so
                // callers can always inspect it.
                result.CreateQuery = mssqlw.CreateTableSQL(createString, tbname, result.DBName);
                if (!mssqlw.ExistTable(tbname))
                {
                    ExecuteNoneQueryResult er = mssqlw.CreateTableWithResult(result.CreateQuery, tbname, result.DBName);
                    if (er.Error)
                    {
                        result.Error = true;
                        result.Message = er.SqlException;
                        // Returning here skips the cache update, so a table that failed to be
                        // created is checked again on the next call.
                        return result;
                    }
                    result.anyCreated = true;
                    result.ExistTable = true;

                }
                else
                {
                    result.Message = "이미 테이블이 존재합니다.";
                    result.ExistTable = true;
                }
            }

            // Both newly created and already existing tables are cached, which keeps the existence
            // query from running again for this connection and name.
            if (nvTableChecked != null)
                nvTableChecked.Set(mssqlw.OpenDBKey + tbname, mssqlw.OpenDBKey + tbname);
            return result;

        }



        /// <summary>
        /// Follows the same flow as CheckOneTable but builds the definition with the group table
        /// text builders. Both methods share nvTableChecked and CreateTableObject, so a name
        /// already checked by one counts as checked for the other.
        /// </summary>
        public BDTableCheckResult CheckGroupTable(BD_HEADERTYPE HEADERMODE, KeySetting setting, string tbname, BD_TableNameType isSumTable, CMsSql mssqlw = null)
        {
            BDTableCheckResult result = new BDTableCheckResult();
            result.TableName = tbname;
            if (mssqlw == null)
                mssqlw = ixlaVel.MsSql;

            if (!mssqlw.isOpen)
            {
                result.Error = true;
                result.Message = "DB가 연결되지 않았습니다";
                return result;
            }
            result.DBName = mssqlw.Opened_DataBase;
            if (nvTableChecked != null && nvTableChecked.Get(mssqlw.OpenDBKey + tbname) != null)
            {
                result.Message = "이미 검사된 테이블입니다";
                return result;
            }

            if (CreateTableObject == null) CreateTableObject = new object();

            lock (CreateTableObject)
            {
                string createString = "";

                if (isSumTable == BD_TableNameType.SUMMARY ||
                    isSumTable == BD_TableNameType.MAP ||
                    isSumTable == BD_TableNameType.WORKINGMAP)
                    createString = BD_DEFINE.CreateGroupSumTableText(HEADERMODE, tbname, setting, isSumTable);
                else
                    createString = BD_DEFINE.CreateGroupTableText(HEADERMODE, tbname, setting, isSumTable);

                // The query text is made from the group definition whether or not a table gets
                // created.
                result.CreateQuery = mssqlw.CreateTableSQL(createString, tbname, result.DBName);
                if (!mssqlw.ExistTable(tbname))
                {
                    ExecuteNoneQueryResult er = mssqlw.CreateTableWithResult(result.CreateQuery, tbname, result.DBName);
                    if (er.Error)
                    {
                        result.Error = true;
                        result.Message = er.SqlException;
                        return result;
                    }

                    result.anyCreated = true;
                    result.ExistTable = true;

                }
                else
                {
                    result.Message = "이미 테이블이 존재합니다.";
                    result.ExistTable = true;
                }
            }

            // Records the check under the same OpenDBKey + table name key that CheckOneTable uses.
            if (nvTableChecked != null)
                nvTableChecked.Set(mssqlw.OpenDBKey + tbname, mssqlw.OpenDBKey + tbname);
            return result;
        }


    }
}
