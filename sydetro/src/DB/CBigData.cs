/*
 * Loads big-data system configuration into the shared BD_DEFINE state from one of three sources: a
 * client link object, locally cached sync data, or a local server start-up. UseBDSystem does the
 * full load. It merges program settings by PgmID, then the variable template, log registrations
 * and keys (filtered by ManagedKey and an optional checker event), with before-load and after-load
 * hooks that can abort. It then marks the system initialized and fires the load-complete event.
 * LoadLocalBDSystem reads the cached sync data into FullSyncData and feeds it back through
 * UseBDSystem. UseBDSystemLocalServer only loads program settings, falling back to an initialize
 * event, then starts a background connection to the main server.
 */
using sydetro.Base.BigData;
using sydetro.Base.Socket;
using sydetro.Type;
using System;
using System.Collections.Generic;
using System.Drawing;


namespace sydetro.DB
{
    public partial class CBigData:CBase
    {
        public void Test1()
        {
        }

        /// <summary>
        /// Returns an ActionResult whose isSuccess is set only at the very end; every early return
        /// carries just a Message.
        /// </summary>
        public ActionResult UseBDSystem(BD_CLIENTLINK link, bool ForcedShowSetting, string ManagedKey = "", List<PacketConfig> m_PacketCONF = null, bool forecedShowKeyCSV = false)
        {
            // Set before any check, so it stays true even when the load aborts below.
            BD_DEFINE.TryBigData = true;
            ActionResult result = new ActionResult();

            InitalizeBDData InitalizeData = new InitalizeBDData();

            // SystemInfo is replaced only when the link carries one; otherwise the identity fields
            // below are written onto the existing SystemInfo object.
            if (link.ServerSystemInfo != null) BD_DEFINE.SystemInfo = link.ServerSystemInfo;

            if (m_PacketCONF != null) BD_DEFINE.PacketCONF = m_PacketCONF;

            BD_DEFINE.SystemInfo.BDCompanyName = link.BDCompanyName;
            BD_DEFINE.SystemInfo.BDSystemName = link.BDSystemName;
            BD_DEFINE.SystemInfo.PGMID = link.PGMID;
            BD_DEFINE.SystemInfo.OemID = link.OemID;
            BD_DEFINE.SystemInfo.LimitID = link.LimitID;

            // Becomes true when an existing program setting or key is overwritten or removed, and
            // is passed to FireBDLoadComplete so listeners can tell a reload from a first load.
            var Refresh = false;

            var find_Current = false;
            for (int i = 0; i < link.ALL_PGM_SETTING.Count; i++)
            {
                var pgmsetting = link.ALL_PGM_SETTING[i];
                // Matching is trimmed and case-insensitive (" Pgm01" matches "pgm01"), but the
                // dictionary keys below use the raw PgmID, so IDs differing only in case become
                // separate entries.
                if (pgmsetting.PgmID.ToTrimLower() == link.PGMID.ToTrimLower()) find_Current = true;
                if (BD_DEFINE.ALL_PGM_SETTING.ContainsKey(pgmsetting.PgmID))
                {
                    BD_DEFINE.ALL_PGM_SETTING[pgmsetting.PgmID] = pgmsetting;
                    Refresh = true;
                }
                else
                {
                    BD_DEFINE.ALL_PGM_SETTING.Add(pgmsetting.PgmID, pgmsetting);
                }


                // ApplyBDVar runs for every program setting in the link, not only the current
                // program's.
                ApplyBDVar(pgmsetting);
            }

            // This check comes after the merge loop, so a missing current program still leaves all
            // other settings merged into BD_DEFINE.
            if (find_Current == false)
            {
                result.Message = "BD시스템에 " + link.PGMID + " PGM 설정이 존재하지 않습니다. 더이상 진행되지 않습니다";
                return result;
            }

            var clonebdvar = link.BDVarTemplate.ToSortedList_Name();
            BD_DEFINE.BDVarTemplate.AddWithSortedList_Name(clonebdvar, link.BDVarTemplate);

            // Default variables are added after the link's template has been merged.
            AddDefultBDVar();

            for (int i = 0; i < link.LogRegistered.Count; i++)
            {
                var log = link.LogRegistered[i];
                // Entries are keyed by RootKey, so a later log with the same RootKey replaces an
                // earlier one.
                if (BD_DEFINE.LogRegistered.ContainsKey(log.RootKey))
                {
                    BD_DEFINE.LogRegistered[log.RootKey] = log;
                }
                else
                {
                    BD_DEFINE.LogRegistered.Add(log.RootKey, log);
                }
            }
            // The hook sees settings, template and logs already in place, but no keys yet.
            if (BD_DEFINE.HaveEvent_BDBeforeLoadFunction)
            {
                var armd = BD_DEFINE.FireBDBeforeLoadFunction(BD_EVENTSOURCE.BIGDATA,null,InitalizeData);
                var eresult = armd.result;
                if (eresult.isSuccess == false)
                {
                    result.Message = eresult.Message;
                    return result;
                }
            }


            var storesetting = BD_DEFINE.PgmStoreSetting;
            iasm.File.CreateDirectory(BD_DEFINE.SystemInfo.KeySettingDir);
            for (int i = 0; i < link.ALL_KEYINFO.Count; i++)
            {
                var info = link.ALL_KEYINFO.Values[i];
                // An empty ManagedKey loads every key; otherwise keys for which indexOfEx returns
                // a negative position are skipped.
                if (ManagedKey != "")
                {
                    var key = info.UKey;
                    if (key.indexOfEx(ManagedKey) < 0) continue;
                }

                if (BD_DEFINE.HaveEvent_ManageKeyChecker)
                {
                    var param = new ManageKeyCheckInput();
                    param.info = info;
                    param.store = storesetting;
                    param.Key = info.UKey;
                    var armd = BD_DEFINE.FireManageKeyChecker(BD_EVENTSOURCE.BIGDATA, null, param);
                    var eresult = armd.result;
                    // A system error aborts the whole load. isManage false drops the key, and
                    // removes it if a previous load had added it.
                    if (eresult.isSystemErorr)
                    {
                        result.Message = eresult.ErrorMessage;
                        return result;
                    }
                    else if (eresult.isManage == false)
                    {
                        if (BD_DEFINE.ALL_KEYINFO.ContainsKey(info.UKey))
                        {
                            BD_DEFINE.REMOVEDATA(BD_DEFINE.ALL_KEYINFO, info);
                            Refresh = true;
                        }

                        continue;
                    };
                }

                // Existing keys are replaced directly in the dictionary, while new keys go through
                // ADDDATA.
                if (BD_DEFINE.ALL_KEYINFO.ContainsKey(info.UKey))
                {
                    BD_DEFINE.ALL_KEYINFO[info.UKey] = info;
                    Refresh = true;
                }
                else
                {
                    BD_DEFINE.ADDDATA(BD_DEFINE.ALL_KEYINFO,info,false);
                }

                // Each setting gets a back-reference to its owning info, for both new and replaced
                // keys.
                for (int a = 0; a < info.Settings.Count; a++)
                {
                    info.Settings.Values[a].info = info;
                }
            }
            
            // If this hook fails, bdinitalized and useBDSystem stay unchanged and
            // KeyLoadingComplete is not called.
            if (BD_DEFINE.HaveEvent_BDAfterLoadFunction)
            {
                var armd = BD_DEFINE.FireBDAfterLoadFunction(BD_EVENTSOURCE.BIGDATA,null,InitalizeData);
                var eresult = armd.result;
                if (eresult.isSuccess == false)
                {
                    result.Message = eresult.Message;
                    return result;
                }
            }
            // The existing line-server client is re-registered in STClient under the hash of the
            // first send setting that is TCP_Server, has a non-blank address and is marked
            // isLocalToMainConnect. For example, oldcode "X" and newcode "Y" remove "X" and add
            // "Y" for the same client.
            if (BD_DEFINE.PgmInfo.PgmType == BD_PGMType.LineServer)
            {
                
                if (LineServer_STClient != null)
                {
                    var oldcode = LineServer_STClient.SendConfig.HashCode;
                    //Client변경사항이 있으면 [IF문 안으로]
                    var newcode = "";
                    for (int i = 0; i < BD_DEFINE.PgmStoreSetting.SendSetting.Count; i++)
                    {
                        var ss = BD_DEFINE.PgmStoreSetting.SendSetting[i];
                        if (ss.UseSend == TransferType.TCP_Server && ss.ST_ServerAddr.ToTrim() != "" && ss.isLocalToMainConnect)
                        {
                            newcode = ss.HashCode;

                            break;
                        }
                    }

                    // With no matching send setting, the client stays registered under its old
                    // hash code.
                    if (newcode != "")
                    {
                        STClient.Remove(oldcode);
                        STClient.Add(newcode, LineServer_STClient);
                    }
                }
            }


            // The initialized flag is raised before KeyLoadingComplete runs.
            bdinitalized = true;
            KeyLoadingComplete();


            BD_DEFINE.SystemInfo.useBDSystem = true;
            BD_DEFINE.FireBDLoadComplete(BD_EVENTSOURCE.BIGDATA,null,Refresh);
            result.isSuccess = true;
            return result;
        }
        /// <summary>
        /// AddDefultBDVar runs here and again inside UseBDSystem. KeySyncComplete fires with the
        /// loaded FullSyncData before that data is applied.
        /// </summary>
        public ActionResult LoadLocalBDSystem(string BDCompanyName, string BDSystemName, string PGMID, string OemID, string LimitID)
        {
            ActionResult result = new ActionResult();

            AddDefultBDVar();

            
            result = BD_DEFINE.ReadLocalSyncData(BDCompanyName, BDSystemName, PGMID, OemID, LimitID);
            if (result.isSuccess == false) return result;
            BD_DEFINE.FireKeySyncComplete(BD_EVENTSOURCE.BIGDATA,null, false, BD_DEFINE.FullSyncData);
            // An empty ManagedKey keeps every key. A null packet list leaves the current
            // PacketCONF in place.
            result = ixlaVel.BigData.UseBDSystem(BD_DEFINE.FullSyncData, false, "", null, false);
            return result;


        }
        /// <summary>
        /// Unlike UseBDSystem, this method loads no keys, logs or template. It stops after program
        /// settings and the background connection start.
        /// </summary>
        public ActionResult UseBDSystemLocalServer(SocketServer m_Server, string BDCompanyName, string BDSystemName, string PGMID, string OemID, string LimitID, string ManagedKey = "", List<PacketConfig> m_PacketCONF = null)
        {

            BD_DEFINE.StatusMessage("Loading LocalServer",Color.Green);

            BD_DEFINE.TryBigData = true;

            ActionResult result = new ActionResult();


            

            InitalizeBDData InitalizeData = new InitalizeBDData();


            InitalizeData.ManagedKey = ManagedKey;

            BD_DEFINE.SystemInfo.BDCompanyName = BDCompanyName;
            BD_DEFINE.SystemInfo.BDSystemName = BDSystemName;
            BD_DEFINE.SystemInfo.PGMID = PGMID;
            BD_DEFINE.SystemInfo.OemID = OemID;
            BD_DEFINE.SystemInfo.LimitID = LimitID;
            BD_DEFINE.SystemInfo.ManagedKey = ManagedKey;

            BD_DEFINE.m_Server = m_Server;

            // Overwritten unconditionally, including with null, unlike UseBDSystem, which keeps
            // the old value on null.
            BD_DEFINE.PacketCONF = m_PacketCONF;
            



            BD_DEFINE.StatusMessage("Read Local SyncData",Color.Green);
            // A failed read is not returned here. find_Current stays false, so control falls
            // through to the initialize-event path.
            result = BD_DEFINE.ReadLocalSyncData(BDCompanyName, BDSystemName, PGMID, OemID, LimitID);

            var find_Current = false;
            if (result.isSuccess)
            {
                if (BD_DEFINE.FullSyncData.ALL_PGM_SETTING != null && BD_DEFINE.FullSyncData.ALL_PGM_SETTING.Count > 0)
                {

                    for (int i = 0; i < BD_DEFINE.FullSyncData.ALL_PGM_SETTING.Count; i++)
                    {
                        var pgmsetting = BD_DEFINE.FullSyncData.ALL_PGM_SETTING[i];
                        if (pgmsetting.PgmID.ToTrimLower() == PGMID.ToTrimLower()) find_Current = true;
                        if (BD_DEFINE.ALL_PGM_SETTING.ContainsKey(pgmsetting.PgmID))
                        {
                            BD_DEFINE.ALL_PGM_SETTING[pgmsetting.PgmID] = pgmsetting;
                        }
                        else
                        {
                            BD_DEFINE.ALL_PGM_SETTING.Add(pgmsetting.PgmID, pgmsetting);
                        }
                        ApplyBDVar(pgmsetting);
                    }
                }
            }
            


            // Reached when the cache is unreadable, empty or lacks the current program.
            if (find_Current == false)
            {
                BD_DEFINE.StatusMessage("Initalize Funtions",Color.Green);

                if (BD_DEFINE.HaveEvent_BDInitalizeExecute)
                {
                    // The initialize handler is expected to fill BD_DEFINE.ALL_PGM_SETTING. The
                    // loop below re-scans what it left, running ApplyBDVar and searching for the
                    // current program.
                    var armd = BD_DEFINE.FireBDInitalizeExecute(BD_EVENTSOURCE.BIGDATA,null,InitalizeData);
                    var eresult = armd.result;
                    if (eresult.isSuccess == false)
                    {
                        result.Message = eresult.Message;
                        return result;
                    }

                    find_Current = false;
                    for (int i = 0; i < BD_DEFINE.ALL_PGM_SETTING.Count; i++)
                    {
                        var pgmsetting = BD_DEFINE.ALL_PGM_SETTING.Values[i];
                        if (pgmsetting.PgmID.ToTrimLower() == PGMID.ToTrimLower()) find_Current = true;
                        if (BD_DEFINE.ALL_PGM_SETTING.ContainsKey(pgmsetting.PgmID))
                        {
                            BD_DEFINE.ALL_PGM_SETTING[pgmsetting.PgmID] = pgmsetting;
                        }
                        else
                        {
                            BD_DEFINE.ALL_PGM_SETTING.Add(pgmsetting.PgmID, pgmsetting);
                        }

                        ApplyBDVar(pgmsetting);
                    }

                    if (find_Current == false)
                    {
                        result.Message = "BD시스템에 " + PGMID + " PGM 설정이 존재하지 않습니다. 더이상 진행되지 않습니다";
                        return result;
                    }

                    // Needed because result may still hold the failure returned by
                    // ReadLocalSyncData.
                    result.isSuccess = true;
                }
                else
                {
                    result.Message = "초기화에 필요한 PGM 설정이 존재하지 않습니다(초기화 이벤트도 없음). 더이상 진행되지 않습니다";
                    return result;
                }

            }

            // When the cache read found the current program, the result returned is the read's own
            // result.
            var PGM = BD_DEFINE.PgmStoreSetting;
            if (PGM != null)
            {
                for (int i = 0; i < PGM.SendSetting.Count; i++)
                {
                    var sendsetting = PGM.SendSetting[i];
                    if (sendsetting.isLocalToMainConnect)
                    {
                        BD_DEFINE.StatusMessage("CONNECT POOL MAKE",Color.Green);
                        BD_DEFINE.Message("로컬서버(현장서버) Main 서버로 접속 시작. 동기화위함(실패시 로컬 캐쉬로딩)");
                        // The connection runs on a background task and the method returns without
                        // waiting. The result reflects only configuration loading, and task
                        // exceptions go to AggregateExceptionHandle.Log.
                        iasm.TaskEx(() =>
                        {
                            MakeTransferPool(sendsetting, false);
                        }, AggregateExceptionHandle.Log);
                        // Only the first send setting marked isLocalToMainConnect starts a pool.
                        break;
                    }
                }
            }


            return result;
        }
    }
}
