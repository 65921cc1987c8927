/*
 * Keeps the big-data layer's keys, transfer clients, database connections and pool directories in
 * step with the current settings, and syncs settings and data between servers. A timer clears send
 * flags that have been set for a minute or more and publishes how many keys are still sending. A
 * pooling timer runs PreCheckKeys on a background task, which gathers this program's send and save
 * settings, registers packet configs for new product IDs, builds transfer clients, checks the
 * current tables for every stored key, and creates or prunes pool directories.
 * BD_DEFINE_BDBaseWorkLinker reacts to new save or send settings by reopening connections, saving
 * and pushing program settings to peers, and rebuilding transfer clients. ALLBDDB, ALLBULK and
 * STClient are caches keyed by a setting's HashCode, so each save or send setting maps to one
 * connection, one BulkManager or one client.
 */
using sydetro.Base.BigData;
using sydetro.Base.Extension;
using sydetro.Base.Forms;
using sydetro.Base.Socket;
using sydetro.Type;
using sydetro.Win.Forms;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace sydetro.DB
{
    public partial class CBigData : CBase
    {

        /// <summary>
        /// The counter grows by one on each tick, and BDBaseTimer5 runs only when it is a multiple
        /// of five; for example, counts 5 and 10 trigger it, while counts 1 to 4 and 6 to 9 do not.
        /// </summary>
        private void TimerBDChecker_Tick(object sender, EventArgs e)
        {
            bdBaseTimerCount += 1;
            if (bdBaseTimerCount % 5 == 0) BDBaseTimer5();
        }


      
        /// <summary>
        /// Walks every key and clears isSending once its SendingTime is at least a minute old, then
        /// counts the keys still sending. The check and the clear both happen under that setting's
        /// isSendingLock, so a sender that sets the flag at the same time is never half-observed.
        /// </summary>
        public void BDBaseTimer5()
        {
            int sendingcount = 0;
            for(int i = 0; i < BD_DEFINE.ALL_KEYINFO.Count; i++)
            {
                KeyInfo key = BD_DEFINE.ALL_KEYINFO.Values[i];
                KeySetting setting = key.Setting;
                lock(setting.isSendingLock)
                {
                    if (setting.isSending)
                    {
                        // A send that started 90 seconds ago gives TotalMinutes 1.5, so the flag
                        // is cleared and the key is not counted; one that started 30 seconds ago
                        // gives 0.5 and still counts.
                        if(DateTime.Now.Subtract(setting.SendingTime).TotalMinutes >= 1) setting.isSending = false;
                    }
                    if (setting.isSending) sendingcount += 1;
                }
            }

            // The total is assigned rather than added, so SendingCount always reflects this pass
            // alone.
            BD_DEFINE.SendingCount = sendingcount;
        }

        #region pooling

        private void TimerPoolingChecker_Tick(object sender, EventArgs e)
        {
            // A forced pass runs on a background task, so the database checks and directory work
            // do not hold up the timer's thread.
            iasm.TaskEx(() => { PreCheckKeys(true); });
        }

        private readonly object PreCheckKeysLock = new object();

        /// <summary>
        /// Runs one full preparation pass; concurrent calls return at once while a pass is running.
        /// PreDirList is rebuilt on every call, so it only skips directories already handled
        /// earlier in the same pass, and forced makes even those be handled again. Shared caches
        /// are filled under ALLBDDBLock and ALLBULKLock, so other code sees one CMsSql and one
        /// BulkManager per save.HashCode.
        /// </summary>
        public void PreCheckKeys(bool forced = false)
        {
            // PreCheckKeysing is read and set under PreCheckKeysLock, so a pass is skipped while
            // another pass is running.
            lock (PreCheckKeysLock)
            {
                if (PreCheckKeysing) return;
                PreCheckKeysing = true;
            }
            try
            {
                // dt names the current tables and is also the start time for the elapsed-time text
                // at the end; recentDay, one month earlier, names the previous month's tables for
                // cleanup.
                DateTime dt = DateTime.Now;
                DateTime recentDay = DateTime.Now.AddMonths(-1);

                //이전 설정이 있는 디렉토리
                List<string> PreDirList = new List<string>();

                // Arr holds every StoreDataType value for the current-table loop, while
                // TypeCountList holds one default(StoreDataType), the enum's zero value, so the
                // previous-month cleanup handles only that single type.
                Array Arr = Enum.GetValues(typeof(StoreDataType));
                StoreDataType[] TypeCountList = new StoreDataType[1];
                // ProductList uses exact string matching, so IDs that differ only in case or
                // spacing are both kept here; the PacketCONF check below compares them trimmed and
                // lower-cased.
                List<string> ProductList = new List<string>();

                //모든 설정 정보를 취합한다
                List<SendDataSetting> SendSettingList = new List<SendDataSetting>();
                List<SaveDataSetting> SaveSettingList = new List<SaveDataSetting>();
                for (int k = 0; k < BD_DEFINE.ALL_PGM_SETTING.Count; k++)
                {
                    BD_PGMSetting pgm = BD_DEFINE.ALL_PGM_SETTING.Values[k];
                    // Every program's ProductID is collected, including programs other than this
                    // one, before the PgmID filter is applied.
                    if (!ProductList.Contains(pgm.ProductID)) ProductList.Add(pgm.ProductID);
                    // Only entries whose PgmID matches this system's PGMID, ignoring case and
                    // surrounding spaces, add settings; each match appends the lists of
                    // BD_DEFINE.PgmStoreSetting rather than anything read from pgm.
                    if (pgm.PgmID.ToTrimLower() != BD_DEFINE.SystemInfo.PGMID.ToTrimLower()) continue;
                    DataStoreSetting setting = BD_DEFINE.PgmStoreSetting;
                    if (setting != null)
                    {
                        for (int m = 0; m < setting.SendSetting.Count; m++)
                        {
                            SendDataSetting send = setting.SendSetting[m];
                            SendSettingList.Add(send);
                            //PooingDB 관련 방화벽을 모두 오픈해준다.
                            if (BD_DEFINE.PacketCONF != null)
                            {
                                //서버통신의 ProdID 추가
                                if (send.UseSend == TransferType.PoolingServerSend && send.ST_ServerAddr.ToTrim() != "")
                                {
                                    // A pooling send to a non-blank server address adds the
                                    // target's product ID, so a packet config gets registered for
                                    // it below.
                                    if (!ProductList.Contains(send.ST_ProductID)) ProductList.Add(send.ST_ProductID);
                                }
                                else if (send.UseSend == TransferType.LinkProgram && send.RT_Product.Count > 0)
                                {
                                    //연결프로그램의 ProdID 추가
                                    for (int n = 0; n < send.RT_Product.Count; n++)
                                    {
                                        // A link-program send adds each linked product ID.
                                        string pid = send.RT_Product[n];
                                        if (!ProductList.Contains(pid)) ProductList.Add(pid);
                                    }
                                }
                            }
                        }


                        for (int m = 0; m < setting.DBSaveSetting.Count; m++)
                        {
                            SaveDataSetting save = setting.DBSaveSetting[m];
                            SaveSettingList.Add(save);
                        }
                    }

                }

                // Each collected ID with no PacketConfig of the same trimmed, lower-case ProductID
                // gets a new config with fixed flags, and existing configs are left unchanged. For
                // example, with "ABC" and "abc " in ProductList and neither configured, the first
                // adds a config and the second then finds it, so only one is added. The step is
                // skipped entirely when PacketCONF is null.
                if (BD_DEFINE.PacketCONF != null && ProductList.Count > 0)
                {
                    for (int i = 0; i < ProductList.Count; i++)
                    {
                        string pid = ProductList[i];
                        string lowpid = pid.ToTrimLower();
                        bool isfound = false;
                        for (int j = 0; j < BD_DEFINE.PacketCONF.Count; j++)
                        {
                            if (BD_DEFINE.PacketCONF[j].ProductID.ToTrimLower() == lowpid)
                            {
                                isfound = true;
                                break;
                            }
                        }
                        if (!isfound)
                        {
                            //방화벽 오픈설정을 시켜준다
                            BD_DEFINE.PacketCONF.Add
                            (
                                new PacketConfig(pid, false, false, false, false, true, false, true, true, true)
                            );
                        }
                    }
                }

                //서버 통신 설정 정리
                for (int k = 0; k < SendSettingList.Count; k++)
                {
                    // MakeTransferPool reuses any client already cached under the setting's
                    // HashCode; with no isChangedConfig argument, an existing client is only told
                    // to connect again.
                    MakeTransferPool(SendSettingList[k]);


                }

                //데이터 DB 저장설정 정리
                for (int k = 0; k < BD_DEFINE.ALL_KEYINFO.Count; k++)
                {
                    KeyInfo key = BD_DEFINE.ALL_KEYINFO.Values[k];
                    KeySetting setting = key.Setting;
                    // Keys with isVirtual 1 or 2 get no table checks and no pool directories.
                    if (key.Setting.isVirtual == 1 || key.Setting.isVirtual == 2) continue;

                    //키별 DB 생성 체크 데이터 만들기
                    for (int i = 0; i < SaveSettingList.Count; i++)
                    {
                        SaveDataSetting save = SaveSettingList[i];

                        CMsSql sql = null;

                        //키별 저장 DB 가져오기, 개별 DB마다 연결 생성
                        string poolDir = "";
                        // The lookup and creation happen under one lock, so two passes cannot
                        // create two connections for the same save.HashCode. If the connection
                        // test fails, the unopened CMsSql is still cached, so later passes reuse
                        // it without testing again.
                        lock (ALLBDDBLock)
                        {
                            if (ALLBDDB.ContainsKey(save.HashCode))
                            {
                                sql = ALLBDDB[save.HashCode];
                            }
                            else
                            {
                                sql = new CMsSql();
                                sql.OpenDBKey = save.HashCode;
                                if (sql.OpenConnectionTest(save.MSSQL_ServerAddr, save.MSSQL_ServerDB, save.MSSQL_UID, save.MSSQL_PW, false, false))
                                {
                                    sql.OpenDataBase(save.MSSQL_ServerAddr, save.MSSQL_ServerDB, save.MSSQL_UID, save.MSSQL_PW, false, false);
                                }
                                else
                                {
                                    // This dialog runs inside work started by the pooling timer
                                    // through iasm.TaskEx, so the loop waits until the operator
                                    // closes it.
                                    MessageBox.Show(save.MSSQL_ServerAddr + " DB(" + save.MSSQL_ServerDB + ") ID(" + save.MSSQL_UID + ") PW(" + save.MSSQL_PW + ") DB에 접속되지 않습니다. 확인이 필요합니다.", "접속오류", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                                }
                                ALLBDDB.Add(save.HashCode, sql);

                            }
                        }
                        // An empty string is passed in place of save.MSSQL_PW, so the pool folder
                        // name depends only on server, database and user; MakeNameToWeb turns the
                        // connection string into a folder name.
                        string cs = CMsSql.MakeConnectionString(save.MSSQL_ServerAddr, save.MSSQL_ServerDB, save.MSSQL_UID, "", false);
                        string csname = iasm.Net.MakeNameToWeb(cs);
                        poolDir = BD_DEFINE.SystemInfo.DBPoolDir + "PoolData\\" + csname + "\\"; //설정을 포함하지 않으려면 "\"으로 빼야 한다.

                        // The save-level pool directory is created when the pass has not yet
                        // handled it, or always when forced.
                        if (forced || !PreDirList.Contains(poolDir))
                        {
                            //디렉토리 생성
                            iasm.File.CreateDirectory(poolDir);
                            PreDirList.Add(poolDir);
                        }


                        //// key별 DB에 대한 입력단에 Bulk만들기
                        BulkManager bm = null;
                        // Makes sure one BulkManager exists per save.HashCode; it is created once
                        // under ALLBULKLock and then shared.
                        lock (ALLBULKLock)
                        {
                            if (ALLBULK.ContainsKey(save.HashCode))
                            {
                                bm = ALLBULK[save.HashCode];
                            }
                            else
                            {
                                bm = new BulkManager(true);
                                ALLBULK.Add(save.HashCode, bm);
                            }
                        }



                        //최신테이블
                        bool Run1 = true;
                        if (Run1)
                        {
                            // Each StoreDataType gives two table indexes: instindx has the same
                            // integer, and idleindx has that integer plus 10. For example, a type
                            // with value 2 maps to indexes 2 and 12. Real is skipped unless
                            // BD_SAVEREAL is set.
                            for (int type = 0; type < Arr.Length; type++)
                            {
                                StoreDataType savetype = (StoreDataType)Arr.GetValue(type);
                                BD_TableNameType instindx = (BD_TableNameType)savetype.ToInteger();
                                BD_TableNameType idleindx = (BD_TableNameType)(savetype.ToInteger() + 10);
                                if (BD_DEFINE.BD_SAVEREAL == false && savetype == StoreDataType.Real) continue;
                                if (setting.TableNameConfigValid == false) continue; // 하드코딩 설정일 때는 최신 테이블 지원안함
                                {
                                    // Both names are built from dt, so the tables checked are the
                                    // ones for the current period.
                                    string instname = BD_DEFINE.GetTableName(setting, dt, instindx);
                                    string idlename = BD_DEFINE.GetTableName(setting, dt, idleindx);
                                    //테이블 생성
                                    if (setting.isGroupData)
                                    {
                                        // Group-data keys check both tables with CheckGroupTable
                                        // against this save's connection, then get one pool
                                        // subdirectory per table name under poolDir.
                                        BDTableCheckResult instcheck = CheckGroupTable(BD_DEFINE.SystemInfo.bdHeader, setting, instname, instindx, sql);
                                        BDTableCheckResult idlecheck = CheckGroupTable(BD_DEFINE.SystemInfo.bdHeader, setting, idlename, idleindx, sql);

                                        //디렉토리 생성
                                        if ((forced || !PreDirList.Contains(poolDir + instname)))
                                        {
                                            iasm.File.CreateDirectory(poolDir + instname);
                                            PreDirList.Add(poolDir + instname);
                                        }
                                        if ((forced || !PreDirList.Contains(poolDir + idlename)))
                                        {
                                            iasm.File.CreateDirectory(poolDir + idlename);
                                            PreDirList.Add(poolDir + idlename);
                                        }
                                    }
                                    else
                                    {
                                        // Keys that are not group data use CheckOneTable for both
                                        // names, with the same directory handling as the group
                                        // case.
                                        BDTableCheckResult instcheck = CheckOneTable(BD_DEFINE.SystemInfo.bdHeader, setting, instname, instindx, sql);
                                        BDTableCheckResult idlecheck = CheckOneTable(BD_DEFINE.SystemInfo.bdHeader, setting, idlename, idleindx, sql);

                                        if ((forced || !PreDirList.Contains(poolDir + instname)))
                                        {
                                            iasm.File.CreateDirectory(poolDir + instname);
                                            PreDirList.Add(poolDir + instname);
                                        }
                                        if ((forced || !PreDirList.Contains(poolDir + idlename)))
                                        {
                                            iasm.File.CreateDirectory(poolDir + idlename);
                                            PreDirList.Add(poolDir + idlename);
                                        }

                                    }

                                }

                            }
                        }

                        //이전 디렉토리 테이블
                        bool Run2 = true;
                        if (Run2)
                        {
                            // Cleans up the previous month's pool directories: those named from
                            // recentDay, plus, for group data, the name GetTableName gives with
                            // false as the fourth argument.
                            for (int type = 0; type < TypeCountList.Length; type++)
                            {
                                StoreDataType savetype = TypeCountList[type];
                                BD_TableNameType instindx = (BD_TableNameType)savetype.ToInteger();
                                BD_TableNameType idleindx = (BD_TableNameType)(savetype.ToInteger() + 10);
                                if (BD_DEFINE.BD_SAVEREAL == false && savetype == StoreDataType.Real) continue;

                                List<string> TableCreateList = new List<string>();
                                //기존의 테이블들을 작업해준다.

                                string instname = BD_DEFINE.GetTableName(setting, recentDay, instindx);
                                string idlename = BD_DEFINE.GetTableName(setting, recentDay, idleindx);
                                TableCreateList.Add(instname);
                                TableCreateList.Add(idlename);
                                if (setting.isGroupData)
                                {
                                    string reservename = BD_DEFINE.GetTableName(setting, recentDay, instindx, false);
                                    TableCreateList.Add(reservename);
                                }
                                for (int k1 = 0; k1 < TableCreateList.Count; k1++)
                                {
                                    string fullname = poolDir + TableCreateList[k1];
                                    if (forced || !PreDirList.Contains(fullname))
                                    {
                                        // An existing directory is deleted only when it holds zero
                                        // files; one that still has files is kept.
                                        if (iasm.File.DirectoryExist(fullname))
                                        {
                                            ApiFileAndSize apisize = iasm.File.ApiDirectorySize(fullname);
                                            if (apisize.FileCount <= 0)
                                            {
                                                iasm.File.DeleteDirectory(fullname, false); //파일 다 지운다
                                            }
                                        }
                                        // The path is recorded whether or not it existed, so it is
                                        // not looked at again in this pass unless forced.
                                        PreDirList.Add(fullname);
                                    }
                                }

                            }
                        }

                    }
                }

                // Runs once, after every key and save setting has been processed.
                sydetro.Type.BD_DEFINE.ClearKeyValues(true);


                // Elapsed time since dt, formatted as a period string.
                string msg1 = DateTime.Now.Subtract(dt).ToPeriodString();
            }
            finally
            {
                // The flag is reset however the pass ends, so an exception does not block later passes.
                PreCheckKeysing = false;
            }
        }

        #endregion




        /// <summary>
        /// Handles work requests raised through BD_DEFINE. New save or send settings reconnect or
        /// rebuild as needed, save and broadcast the program settings, then rerun
        /// KeyLoadingComplete. WM_BDCONNECT restores memory data on main and line servers.
        /// </summary>
        private void BD_DEFINE_BDBaseWorkLinker(object sender, BDBaseWorkLinkerEventArgs e)
        {
            switch (e.mode)
            {
                case BD_BaseDBLink.NewSettingSave:
                case BD_BaseDBLink.NewSettingSend:
                    // Both casts use as, so only the one matching e.data[0]'s actual type is
                    // non-null; each case of the inner switch reads only its own variable.
                    SaveDataSetting save = (e.data[0] as SaveDataSetting);
                    SendDataSetting send = e.data[0] as SendDataSetting;
                    SortedList<string, ChangedValue> mesG = e.data[1] as SortedList<string, ChangedValue>;
                    BD_PGMSetting pgminfo = BD_DEFINE.PgmInfo;
                    // The serialized program info is both the file content and the payload sent to
                    // peers below.
                    byte[] data = pgminfo.ToProtobufBytes();

                    bool isSend = false;
                    BD_SyncChangedItem changeditme = BD_SyncChangedItem.ALL;
                    switch (e.mode)
                    {
                        case BD_BaseDBLink.NewSettingSave:

                            CMsSql sql = null;
                            // An existing connection is closed and reopened with the new
                            // credentials; a new one is cached first, then opened only if the
                            // connection test passes, so a failed test leaves it cached but
                            // unopened.
                            if (ixlaVel.BigData.ALLBDDB.ContainsKey(save.HashCode))
                            {
                                sql = ixlaVel.BigData.ALLBDDB[save.HashCode];
                                sql.CloseDataBase();

                            }
                            else
                            {
                                sql = new CMsSql();
                                sql.OpenDBKey = save.HashCode;
                                ixlaVel.BigData.ALLBDDB.Add(save.HashCode, sql);
                            }
                            if (sql.OpenConnectionTest(save.MSSQL_ServerAddr, save.MSSQL_ServerDB, save.MSSQL_UID, save.MSSQL_PW, false, false))
                                sql.OpenDataBase(save.MSSQL_ServerAddr, save.MSSQL_ServerDB, save.MSSQL_UID, save.MSSQL_PW, false, false);
                            // ALL or SendSetting is sent as text with the sync packet, so
                            // receivers can tell which part changed.
                            changeditme = BD_SyncChangedItem.ALL;

                            break;


                        case BD_BaseDBLink.NewSettingSend:
                            isSend = true; changeditme = BD_SyncChangedItem.SendSetting;
                            break;

                    }

                    //저장
                    if (sydetro.Type.BD_DEFINE.PgmInfo.PgmType == BD_PGMType.MainServer)
                    {
                        // The main server writes pmgsetting@ plus the web-safe PgmID and .bin,
                        // then pushes the data to every connected client while holding ClientLock,
                        // so the client list cannot change during the loop.
                        string filesave = sydetro.Type.BD_DEFINE.SystemInfo.PGMSettingDir + "pmgsetting@" + iasm.Net.MakeNameToWeb(pgminfo.PgmID) + ".bin";
                        iasm.File.SaveBinary(filesave, data);


                        SocketServer main = sydetro.Type.BD_DEFINE.m_Server;
                        if(main != null)
                        {
                            lock (main.DATA.ClientLock)
                            {
                                for (int i = 0; i < main.DATA.Clients.Count; i++)
                                {
                                    ClientSocketInfo client = main.DATA.Clients[i];
                                    client.Manager.Send((ushort)BD_PROTOCOL.ResSettingSync, data, ((int)changeditme).ToString()); //메인서버가 임의로 전송
                                }

                            }
                        }
                       
                    }
                    else if (sydetro.Type.BD_DEFINE.PgmInfo.PgmType == BD_PGMType.LineServer)
                    {
                        // A line server forwards the same data upstream, but only while its
                        // main-server client is connected.
                        BD_Client main = LineServer_STClient;
                        if (main != null)
                        {
                            if (main.m_Client.DATA.isConnected)
                            {
                                main.m_Client.Send((ushort)BD_PROTOCOL.ResSettingSync, data, ((int)changeditme).ToString());
                            }
                        }
                       

                    }

                    if (isSend)
                    {
                        // Pauses 500 ms, then rebuilds the send client with isChangedConfig set,
                        // which makes an already connected client take the new address and
                        // identity and disconnect.
                        iasm.Process.Sleep(500, true);
                        MakeTransferPool(send, true);
                    }

                    // Runs for both setting modes once saving and syncing are done.
                    KeyLoadingComplete();


                    break;

                // Restores memory data only after both SystemInfo and PgmInfo are loaded, and only
                // on main or line servers, using BD_DEFINE's restore-recent flag and count.
                case BD_BaseDBLink.WM_BDCONNECT:
                    if (sydetro.Type.BD_DEFINE.SystemInfo != null && sydetro.Type.BD_DEFINE.PgmInfo != null)
                    {
                        if (sydetro.Type.BD_DEFINE.PgmInfo.PgmType == BD_PGMType.MainServer || sydetro.Type.BD_DEFINE.PgmInfo.PgmType == BD_PGMType.LineServer)
                        {
                            ixlaVel.BigData.LoadMemoryData(sydetro.Type.BD_DEFINE.Server_RestoreRecent, sydetro.Type.BD_DEFINE.Server_MaxRecentCount);
                        }

                    }

                    break;

            }
        }

        /// <summary>
        /// Wraps one key in a one-entry list so both overloads share a single send path.
        /// </summary>
        public void UpdateKeySetting(SocketServer m_Server, string Key, KeyInfo info)
        {
            SortedList<string, KeyInfo> t = new SortedList<string, KeyInfo>();
            t.Add(Key, info);
            UpdateKeySetting(m_Server, t);
        }
        /// <summary>
        /// Does anything only on a main server. It sends the serialized key list to every non-null
        /// client and to every connected pooling-send client, adding one to SyncCommSendCount per
        /// send. It then writes each key to keyinfo@ plus its web-safe UKey and .bin.
        /// </summary>
        public void UpdateKeySetting(SocketServer m_Server, SortedList<string, KeyInfo> info)
        {
            if (sydetro.Type.BD_DEFINE.PgmInfo.PgmType == BD_PGMType.MainServer)
            {
                byte[] data = info.ToProtobufBytes();

                for (int i = 0; i < m_Server.DATA.Clients.Count; i++)
                {
                    ClientSocketInfo client = m_Server.DATA.Clients[i];
                    if (client == null) continue;
                    sydetro.Type.BD_DEFINE.SyncCommSendCount += 1;
                    m_Server.Send(client, (ushort)BD_PROTOCOL.ResKeySettingSync, data);
                }

                DataStoreSetting setting = sydetro.Type.BD_DEFINE.PgmStoreSetting;
                for (int i = 0; i < setting.SendSetting.Count; i++)
                {
                    SendDataSetting send = setting.SendSetting[i];
                    if (send.UseSend == TransferType.PoolingServerSend && send.ST_ServerAddr.ToTrim() != "")
                    {

                        BD_Client eclient = null;
                        lock (STClientLock)
                        {
                            // Only clients already built by MakeTransferPool are used; a send
                            // setting with no cached client is skipped.
                            if (STClient.ContainsKey(send.HashCode))
                            {
                                eclient = STClient[send.HashCode];
                            }
                        }

                        if (eclient != null)
                        {
                            if (eclient.m_Client.DATA.isConnected)
                            {
                                sydetro.Type.BD_DEFINE.SyncCommSendCount += 1;
                                eclient.m_Client.Manager.Send((ushort)BD_PROTOCOL.ResKeySettingSync, data);
                            }
                        }
                    }
                }

                for (int i = 0; i < info.Count; i++)
                {
                    //파일도 업데이트 한다.
                    KeyInfo file = info.Values[i];
                    string filesave = sydetro.Type.BD_DEFINE.SystemInfo.KeySettingDir + "keyinfo@" + iasm.Net.MakeNameToWeb(file.UKey) + ".bin";
                    iasm.File.SaveBinary(filesave, file.ToProtobufBytes());
                }


            }
        }

        /// <summary>
        /// Asks the upstream server for a data sync. It refuses when PgmInfo is not loaded, on a
        /// main server, or when no upstream client exists; a line server uses LineServer_STClient
        /// and any other type uses Client_STClient.
        /// </summary>
        public void SyncDataRequest()
        {
            if (sydetro.Type.BD_DEFINE.PgmInfo == null)
            {
                MessageBox.Show("프로그램 정보가 아직 로딩되지 않았습니다. 조금후에 다시 시도하십시요", "동기화불가능", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            if (sydetro.Type.BD_DEFINE.PgmInfo.PgmType == BD_PGMType.MainServer)
            {
                MessageBox.Show("메인서버는 데이터 동기화 할수 없습니다", "동기화불가능", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            BD_Client client = null;
            if (sydetro.Type.BD_DEFINE.PgmInfo.PgmType == BD_PGMType.LineServer)
            {
                if (LineServer_STClient == null)
                {
                    MessageBox.Show("메인서버가 연결되어 있지 않습니다", "동기화불가능", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                client = LineServer_STClient;
            }
            else
            {
                if (Client_STClient == null)
                {
                    MessageBox.Show("서버에 연결되어 있지 않습니다", "동기화불가능", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                client = Client_STClient;
            }

            // Default shown in the dialog; the user can change it before it is sent.
            int MaxRecentCount = 10;

            List<NameValue> list = new List<NameValue>();
            list.Add(new NameValue("Real", BD_FS_MODE.KeyData_Real.ToInteger()));
            list.Add(new NameValue("Real+RecentList", BD_FS_MODE.KeyData_RealAadRecent.ToInteger()));
            TextBoxExSimple[] Content = new TextBoxExSimple[2]
             {
                new TextBoxExSimple("options", "종류선택", InputMode.Select, "" , true, "", list, 110, 400),
                new TextBoxExSimple("MaxRecentCount", "최대Recent수", InputMode.Number, "" , true, MaxRecentCount.ToString(), list, 110, 400),
             };
            // The dialog offers two modes, Real and Real plus recent list, along with a maximum
            // recent count. Closing it with anything other than OK sends nothing.
            FrmInputListEx workOptionsFrm = new FrmInputListEx("종류선택", "종류를 선택하세요.", null, Content, null, Color.White, null, "", -1, -1, false, false, 32, 30, Properties.Resources.itembg_long10, Color.Gray, Color.SteelBlue, true, false, false, false);
            workOptionsFrm.Size = new Size(600, 350);
            workOptionsFrm.TopMost = true;
            workOptionsFrm.ShowDialog();
            if (workOptionsFrm.DialogResult != DialogResult.OK) return;

            // Values are read back by field name: options carries the BD_FS_MODE as an integer,
            // and MaxRecentCount is the number the user entered.
            BD_FS_MODE Option = (BD_FS_MODE)workOptionsFrm.SelectedValue.Get("options").ToInteger();
            MaxRecentCount = workOptionsFrm.SelectedValue.Get("MaxRecentCount").ToInteger();

            client.SendDataSync(Option, MaxRecentCount);
        }

        /// <summary>
        /// Asks the upstream server for a settings sync. PgmInfo is read without a null check, so
        /// it must already be loaded. The request and its confirmation message happen only while
        /// connected; otherwise the method ends without a message.
        /// </summary>
        public void SyncSettingRequest()
        {
            if (sydetro.Type.BD_DEFINE.PgmInfo.PgmType == BD_PGMType.MainServer)
            {
                MessageBox.Show("메인서버는 데이터 동기화 할수 없습니다", "동기화불가능", MessageBoxButtons.OK, MessageBoxIcon.Information);

                return;
            }
            BD_Client client = null;
            if (sydetro.Type.BD_DEFINE.PgmInfo.PgmType == BD_PGMType.LineServer)
            {
                if (LineServer_STClient == null)
                {
                    MessageBox.Show("메인서버가 연결되어 있지 않습니다", "동기화불가능", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                client = LineServer_STClient;
            }
            else
            {
                if (Client_STClient == null)
                {
                    MessageBox.Show("서버에 연결되어 있지 않습니다", "동기화불가능", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                client = Client_STClient;
            }

            if (client.m_Client.DATA.isConnected)
            {
                client.SendSettingSync();
                MessageBox.Show("설정 동기화 요청을 전송하였습니다", "설정동기화", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }



        /// <summary>
        /// Does nothing unless the BD system is in use. Otherwise it builds a sync payload from
        /// current memory with MakeSyndData and writes it to a .dat file with the same folder and
        /// base name as SystemInfo.infoFile. LoadMemoryData builds that path the same way, so the
        /// two must stay in step.
        /// </summary>
        public void SaveMemoryData(BD_FS_MODE flag, int MaxRecentCount, bool saveMessage)
        {
            if (BD_DEFINE.SystemInfo.useBDSystem == false) return;



            DateTime StartTime = DateTime.Now;

            //메모리 파일로 Save
            bool IsServer = false; //새로운 데이터 절대 로딩 안함
            // IsServer false is passed to MakeSyndData; the MaxRecentCount given here limits
            // recent entries in the saved data.
            byte[] SendData = SOCKETDEFINE.MakeSyndData(IsServer, null, flag, MaxRecentCount, true);
            string filepath = iasm.File.GetFilePath(sydetro.Type.BD_DEFINE.SystemInfo.infoFile) + iasm.File.GetFileOnlyName(sydetro.Type.BD_DEFINE.SystemInfo.infoFile) + ".dat";
            iasm.File.SaveBinary(filepath, SendData);

            if (saveMessage)
            {
                TimeSpan ts = DateTime.Now.Subtract(StartTime);
                string msg1 = ts.ToPeriodString();
            }

        }

        /// <summary>
        /// Restores memory from the .dat file written by SaveMemoryData. It returns an ActionResult
        /// with a message when the BD system is off, the file is missing, or the key count differs;
        /// otherwise it returns the result of ApplyReceiveSyncData.
        /// </summary>
        public ActionResult LoadMemoryData(bool includeRecentifHave, int MaxRecentRestoreCount)
        {
            ActionResult result = new ActionResult();
            if (sydetro.Type.BD_DEFINE.SystemInfo.useBDSystem == false)
            {
                result.Message = "BD 시스템 사용중이지 않습니다.";
                return result;
            }

            DateTime StartTime = DateTime.Now;



            string msg2 = iasm.File.GetFilePath(sydetro.Type.BD_DEFINE.SystemInfo.infoFile) + iasm.File.GetFileOnlyName(sydetro.Type.BD_DEFINE.SystemInfo.infoFile) + ".dat";

            //메모리 파일로부터 Restore
            bool IsServer = false; //새로운 데이터 절대 로딩 안함

            if (iasm.File.FileExist(msg2) == false)
            {
                result.Message = "데이터 파일이 존재하지 않습니다";
                return result;
            }
            byte[] data = iasm.File.OpenBinary(msg2);

            // The reads below expect the header order key count (ushort), mode (int), then recent
            // count (int).
            ByteControl bc = new ByteControl(data, IsServer, false);

            ushort KeyCount = bc.ReadUShort();
            // Restoring needs exactly the same number of keys; for example, a file saved with 120
            // keys is refused when 121 are now loaded.
            if (KeyCount != sydetro.Type.BD_DEFINE.ALL_KEYINFO.Count)
            {
                result.Message = "키가 개수가 달라 데이터를 환원 하지 못하였습니다.";
                return result;
            }

            BD_FS_MODE RestoreOption = (BD_FS_MODE)bc.ReadInt();
            int MaxRecentCount = bc.ReadInt();


            FrmProgressDialogEx prog = null;
            // A progress dialog is shown only for files of 5 * 1024 * 1024 = 5,242,880 bytes or
            // more, through InvokeEx on the main form; smaller files restore with prog left null.
            if (data.Length >= 5 * 1024 * 1024)
            {
                string compmes = "기존 메모리 환원(" + sydetro.Type.BD_DEFINE.ALL_KEYINFO.Count.FormatNumber() + "개, " + bc.ByteData.Length.FormatByte() + "Byte) 작업";
                prog = new FrmProgressDialogEx("ApplyData", 1, KeyCount);
                iasm.MainForm.InvokeEx(() =>
               {
                   prog.Show(iasm.MainForm);
                   prog.DoStep(1, compmes, KeyCount);
               });
            }
            // The recent limit passed on is the caller's MaxRecentRestoreCount; the count read
            // from the file only advances the reader past it.
            result = SOCKETDEFINE.ApplyReceiveSyncData(RestoreOption, false, KeyCount, bc, prog, true, includeRecentifHave, MaxRecentRestoreCount);
            return result;
        }
        
        public void ClearTransferPool()
        {
        }


        /// <summary>
        /// Acts only for pooling sends to a non-blank address. A cached client whose config changed
        /// while connected takes the new address and identity, then disconnects. A cached client in
        /// any other state is connected again. A missing client is built, cached and connected.
        /// </summary>
        public void MakeTransferPool(SendDataSetting config, bool isChangedConfig = false)
        {
            if (config.UseSend == TransferType.PoolingServerSend && config.ST_ServerAddr.ToTrim() != "")
            {
                BD_Client eclient = null;
                bool IsNew = false;
                bool isConnect = false;
                lock (STClientLock)
                {
                    if (STClient.ContainsKey(config.HashCode))
                    {
                        eclient = STClient[config.HashCode];
                        if (isChangedConfig && eclient.isConnected)
                        {
                            // A line server that connects locally to the main server uses the
                            // system's own identity fields; otherwise the client takes the
                            // config's product and client IDs.
                            if (sydetro.Type.BD_DEFINE.PgmInfo.PgmType == BD_PGMType.LineServer && config.isLocalToMainConnect)
                            {
                                eclient.BDI_ServerAddr = config.ST_ServerAddr;
                                eclient.BDI_ServerPort = config.ST_ServerPort;
                                eclient.BDCompanyName = sydetro.Type.BD_DEFINE.SystemInfo.BDCompanyName;
                                eclient.BDSystemName = sydetro.Type.BD_DEFINE.SystemInfo.BDSystemName;
                                eclient.PGMID = sydetro.Type.BD_DEFINE.SystemInfo.PGMID;
                                eclient.OemID = sydetro.Type.BD_DEFINE.SystemInfo.OemID;
                                eclient.LimitID = sydetro.Type.BD_DEFINE.SystemInfo.LimitID;
                                eclient.ManagedKey = sydetro.Type.BD_DEFINE.SystemInfo.ManagedKey;
                            }
                            else
                            {
                                eclient.BDI_ServerAddr = config.ST_ServerAddr;
                                eclient.BDI_ServerPort = config.ST_ServerPort;
                                eclient.PGMID = config.ST_ProductID;
                                eclient.LimitID = config.ST_ClientID;
                            }
                            eclient.DisConnect();
                        }
                        else
                        {
                            isConnect = true;
                        }
                    }
                    else
                    {
                        // Same identity choice as for a changed client, applied when building a
                        // new one.
                        if (sydetro.Type.BD_DEFINE.PgmInfo.PgmType == BD_PGMType.LineServer && config.isLocalToMainConnect)
                        {
                            eclient = new BD_Client(sydetro.Type.BD_DEFINE.m_Server, config, config.ST_ServerAddr, config.ST_ServerPort, sydetro.Type.BD_DEFINE.SystemInfo.BDCompanyName, sydetro.Type.BD_DEFINE.SystemInfo.BDSystemName, sydetro.Type.BD_DEFINE.SystemInfo.PGMID, sydetro.Type.BD_DEFINE.SystemInfo.OemID, sydetro.Type.BD_DEFINE.SystemInfo.LimitID, null, sydetro.Type.BD_DEFINE.SystemInfo.ManagedKey);
                        }
                        else 
                        {
                            eclient = new BD_Client(config, config.ST_ServerAddr, config.ST_ServerPort, config.ST_ProductID, config.ST_ClientID);
                        }

                        

                        STClient.Add(config.HashCode, eclient);
                        IsNew = true;
                        isConnect = true;
                    }
                }
                // Connect runs after STClientLock is released, so the lock is not held while
                // connecting.
                if (isConnect) eclient.Connect();
            }

        }

    }
}
