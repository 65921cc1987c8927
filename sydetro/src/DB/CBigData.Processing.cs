/*
 * Processes one incoming data record by checking its key setting, its header and the program store
 * settings, then passing it through three stages (real, recent and history). Each stage uses a
 * dead-band check to decide whether to update its in-memory store and a compression check to
 * decide whether the record qualifies for compressed storage. The store types that qualify are
 * gathered into two lists and handed to SaveBDData when database saving applies. Then, for keys
 * with isVirtual of zero or less, each send configuration adds the record to a per-configuration
 * accumulator kept in the shared bdprocresult. Per-key statistics are recorded through
 * ApplyTotalStatic at each stage, and the key is registered in bdprocresult.AllKeys at the end.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;


using sydetro;
using sydetro.Type;
using sydetro.DB;
using sydetro.Base;
using sydetro.Base.BigData;

namespace sydetro.DB
{
    public partial class CBigData : CBase
    {
        #region 데이터 저장/전송 전체 작업 - 없음/추가/있음/정상/알람/정지/명령
        public ProcessStoreBDData ProcessBDData(BD_DATA sourcedata, GlobalBDProcess bdprocresult, BDDataSaveMode doDBSaveWork, bool SendWork, SortedList<string, object> DefaultData)
        {
            // Every early return hands back this object with only Message set, so a caller can
            // tell a rejected record by the message and by dbresult still being unset.
            ProcessStoreBDData result = new ProcessStoreBDData();

            BD_DATA bd_data = sourcedata;
            KeySetting setting = bd_data.setting;

            iasm.Debug.AddProcess("ixlaVel.BD", "ProcessBDData", "시작", ProcessTypeFlag.InProcess, null);
            #region Initialize
            // Virtual modes 1 and 2 return before TotalDataCount is incremented, so those records
            // are never counted; a null setting is rejected first because every later step reads
            // it.
            if (setting == null)
            {
                result.Message = "설정(KeySetting) 정보가 존재하지 않습니다";
                return result;
            }
            else if (setting.isVirtual == 1 || setting.isVirtual == 2)
            {
                result.Message = "통신 가상 데이터로 Skip 합니다.";
                return result;
            }

            // The count is raised before the header and store-setting checks, so a record rejected
            // by those checks is still counted.
            setting.TotalDataCount++;

            BD_COMMINFO comminfo = bd_data.comminfo;
            if (comminfo == null)
            {
                result.Message = "통신 헤더 정보(통신시 정보)가 존재하지 않습니다";
                return result;
            }

            DataStoreSetting pgmsetting = null;
            // The presence check uses the ALL_PGM_SETTING dictionary, while the settings actually
            // used come from BD_DEFINE.PgmStoreSetting, which is null-checked separately below.
            if (!BD_DEFINE.ALL_PGM_SETTING.ContainsKey(BD_DEFINE.SystemInfo.PGMID))
            {
                result.Message = "데이터 처리 설정이 존재하지 않습니다";
                return result;
            }
            BD_PGMSetting pgm = BD_DEFINE.PgmInfo;
            pgmsetting = BD_DEFINE.PgmStoreSetting;
            
            if (pgmsetting == null)
            {
                result.Message = "데이터 처리 설정이 존재하지 않습니다";
                return result;
            }
            #endregion

            bool isForceSave = false;
            #region 데이터 처리 작업
            iasm.Debug.AddProcess("ixlaVel.BD", "ProcessBDData", "작업시작", ProcessTypeFlag.InProcess, null);
            
            string ukey = setting.UKey;
            BDDEF workType = comminfo.WORKTYPE;
            BD_HEADERTYPE headermode = comminfo.HEADERMODE;
            BD_COMMDATATYPE commdatatype = comminfo.COMMDATATYPE;
            BD_ACKMODE ackmode = comminfo.ACKMODE;
            
            bool BigEndian = comminfo.BigEndian;
            BD_HEADER1 h1 = comminfo.Header1;
            BD_HEADER2 h2 = comminfo.Header2;
            BD_HEADER3 h3 = comminfo.Header3;
            DateTime dataTime = comminfo.dataTime;

            // Records the record under the empty category before any stage runs; the stages add
            // "REAL", "RECENT", "HISTORY" and "SEND@i" entries only when they apply.
            setting.ApplyTotalStatic("", bd_data);

            #region 데이터 DeadBand/압축처리

            // CheckRealType collects the store types whose memory update returned true, and
            // CheckCompressType those whose compression check passed. Both are filled in the order
            // Real, Recent, History and then drive SaveBDData.
            List<StoreDataType> CheckRealType = new List<StoreDataType>();
            List<StoreDataType> CheckCompressType = new List<StoreDataType>();

            bool UseREALDATASAVE = true;

            #region Real관련 처리
            #region Real DeadBand/압축 Memory 저장
            bool UpdateReal = false, ForceUpdateReal = false;
            
            if (UseREALDATASAVE)
            {
                #region Real Update 메모리 저장 처리
                if (pgmsetting.RealSetting == null)
                {
                    // With no live settings the value always goes to live memory.
                    UpdateReal = BD_DEFINE.UpdateRealMemory(bd_data);
                    // ForceUpdateReal only marks that a memory update was attempted, whatever it
                    // returned, and controls the statistics call. UpdateReal is the value
                    // UpdateRealMemory returned and controls whether Real is queued for saving.
                    ForceUpdateReal = true;
                }
                else
                {
                    // When UseReal is false, neither flag is set, so the record skips live memory
                    // and REAL statistics. The compression check below still runs, with UpdateReal
                    // false.
                    if (pgmsetting.RealSetting.UseReal == true)
                    {
                        if (pgmsetting.RealSetting.UseDeadBand == false)
                        {
                            UpdateReal = BD_DEFINE.UpdateRealMemory(bd_data);
                            iasm.Debug.AddProcess("ixlaVel.BD", "ProcessBDData", "Real Update 메모리 완료", ProcessTypeFlag.InProcess, null);
                            ForceUpdateReal = true;
                        }
                        else if (pgmsetting.RealSetting.UseDeadBand == true)
                        {
                            // The "Real" category keeps its own dead-band pool, separate from the
                            // recent, history and per-send pools, so each stage filters against
                            // its own reference values.
                            CheckDeadBandResult checkband = setting.CheckDeadBand(StoreDataType.Real.ToString(), pgmsetting.RealSetting.AllBands, bd_data);
                            if (checkband.isSuccess == true)
                            {
                                // The pool is updated only for a record that passed the check, and
                                // before the memory write. A record that fails leaves both the
                                // pool and live memory unchanged.
                                setting.UpdateDeadBandPool(StoreDataType.Real.ToString(), bd_data);

                                UpdateReal = BD_DEFINE.UpdateRealMemory(bd_data);

                                ForceUpdateReal = true;
                            }
                            iasm.Debug.AddProcess("ixlaVel.BD", "ProcessBDData", "Real Deadnad 메모리 완료", ProcessTypeFlag.InProcess, null);
                        }
                    }
                }

                if (ForceUpdateReal) setting.ApplyTotalStatic("REAL", bd_data);
                #endregion
                #region Real CheckRealType 추가 여부 체크
                // Unlike the recent and history stages, Real is queued for saving only when the
                // global BD_SAVEREAL flag is also on.
                if (isForceSave == true || UpdateReal == true)
                {
                    if (BD_DEFINE.BD_SAVEREAL == true)
                    {
                        CheckRealType.Add(StoreDataType.Real);
                    }
                }
                #endregion

                #region Real Compress 메모리/공유 저장 처리
                // CheckCompress receives UpdateReal, so the compressor knows whether this record
                // actually changed live memory. A missing RealSetting yields a default result
                // instead of calling it.
                CheckCompressResult checkrealcompress = pgmsetting.RealSetting == null ? new CheckCompressResult() : setting.CheckCompress(StoreDataType.Real.ToString(), pgmsetting.RealSetting.Compress, bd_data, UpdateReal);
                if (isForceSave == true || checkrealcompress.isSuccess == true)
                {
                    if (BD_DEFINE.BD_SAVEREAL == true)
                    {
                        CheckCompressType.Add(StoreDataType.Real);
                    }
                }
                iasm.Debug.AddProcess("ixlaVel.BD", "ProcessBDData", "Real Compress 메모리 완료", ProcessTypeFlag.InProcess, null);
                #endregion
            }
            #endregion
            #endregion

            #region Recnet관련 처리
            #region Recent DeadBand/압축 Memory 저장
            bool UseRECENTDATASAVE = true;

            // A null RecentSetting gives 0 for each of these, as a new RecentDataSetting holds; a
            // MaxMinute of 0 keeps no entry in recent memory.
            int RecentMaxMinute = pgmsetting.RecentSetting?.MaxMinute ?? 0;
            int RecentMaxCount = pgmsetting.RecentSetting?.MaxCount ?? 0;
            int RecentMaxMinute_Compress = pgmsetting.RecentSetting?.MaxMinuteCompress ?? 0;
            int RecentMaxCount_Compress =  pgmsetting.RecentSetting?.MaxCountCompress ?? 0;
            int RecentDEL_ManageCheck = pgmsetting.RecentSetting?.DelManageCheck ?? 0;
            int RecentDEL_ManageCheck_Compress = pgmsetting.RecentSetting?.DelManageCheckCompress ?? 0;

            bool UpdateRecent = false, ForceUpdateRecent = false; ;

            if (UseRECENTDATASAVE)
            {
                #region Recent Update 메모리 저장 처리
                if (pgmsetting.RecentSetting == null)
                {
                    // Passes the limits read above. With null settings both are 0, which keeps
                    // recent memory empty while still recording the statistics.
                    UpdateRecent = BD_DEFINE.UpdateRecentMemory(bd_data, RecentMaxMinute, RecentMaxCount);
                    ForceUpdateRecent = true;
                }
                else
                {
                    if (pgmsetting.RecentSetting.UseRecent == true)
                    {
                        if (pgmsetting.RecentSetting.UseDeadBand == false)
                        {
                            UpdateRecent = BD_DEFINE.UpdateRecentMemory(bd_data, RecentMaxMinute, RecentMaxCount);
                            ForceUpdateRecent = true;
                            iasm.Debug.AddProcess("ixlaVel.BD", "ProcessBDData", "Recent Update 메모리 완료", ProcessTypeFlag.InProcess, null);
                        }
                        else if (pgmsetting.RecentSetting.UseDeadBand == true)
                        {
                            CheckDeadBandResult checkband = setting.CheckDeadBand(StoreDataType.Recent.ToString(), pgmsetting.RecentSetting.AllBands, bd_data);
                            if (checkband.isSuccess == true)
                            {
                                setting.UpdateDeadBandPool(StoreDataType.Recent.ToString(), bd_data);

                                // Same order as the real stage: pass the "Recent" dead band,
                                // refresh that pool, then write recent memory with the configured
                                // minute and count limits.
                                UpdateRecent = BD_DEFINE.UpdateRecentMemory(bd_data, RecentMaxMinute, RecentMaxCount);
                                ForceUpdateRecent = true;
                            }
                            iasm.Debug.AddProcess("ixlaVel.BD", "ProcessBDData", "Recent Deadnad 메모리 완료", ProcessTypeFlag.InProcess, null);
                        }
                    }
                }

                // ForceUpdateRecent also decides whether statistics are recorded for each send
                // configuration later on.
                if (ForceUpdateRecent) setting.ApplyTotalStatic("RECENT", bd_data);
                #endregion
                #region Recent CheckRealType 추가 여부 체크
                if (isForceSave == true || UpdateRecent == true)
                {
                    // Recent has no global save switch, so any true return from UpdateRecentMemory
                    // queues it for saving.
                    CheckRealType.Add(StoreDataType.Recent);
                }
                #endregion

                #region Recent Compress 메모리/공유 저장 처리
                // With no recent settings there is no compressor, so nothing is compressed.
                CheckCompressResult checkrecentcompress = pgmsetting.RecentSetting == null ? new CheckCompressResult() : setting.CheckCompress(StoreDataType.Recent.ToString(), pgmsetting.RecentSetting.Compress, bd_data, UpdateRecent);
                if (isForceSave == true || checkrecentcompress.isSuccess == true)
                {
                    CheckCompressType.Add(StoreDataType.Recent);
                }
                iasm.Debug.AddProcess("ixlaVel.BD", "ProcessBDData", "Recent Compress 메모리 완료", ProcessTypeFlag.InProcess, null);
                #endregion
            }
            #endregion
            #endregion

            #region History관련 처리
            #region History DeadBand/압축 Memory 저장
            bool UseHISTORYDATASAVE = true;

            bool UpdateHistory = false, ForceUpdateHistory = false; ;

            if (UseHISTORYDATASAVE)
            {
                #region History Update 메모리 저장 처리
                if (pgmsetting.HistorySetting == null)
                {
                    // With no history settings the value always goes to history memory.
                    UpdateHistory = BD_DEFINE.UpdateHistoryMemory(bd_data);
                    ForceUpdateHistory = true;
                }
                else
                {
                    if (pgmsetting.HistorySetting.UseHistory == true)
                    {
                        if (pgmsetting.HistorySetting.UseDeadBand == false)
                        {
                            // History memory takes no minute or count limits, unlike recent
                            // memory.
                            UpdateHistory = BD_DEFINE.UpdateHistoryMemory(bd_data);
                            ForceUpdateHistory = true;
                            iasm.Debug.AddProcess("ixlaVel.BD", "ProcessBDData", "History Update 메모리 완료", ProcessTypeFlag.InProcess, null);
                        }
                        else if (pgmsetting.HistorySetting.UseDeadBand == true)
                        {
                            // Uses the "History" pool and band set, so a record can pass the real
                            // or recent dead band and still fail this one.
                            CheckDeadBandResult checkband = setting.CheckDeadBand(StoreDataType.History.ToString(), pgmsetting.HistorySetting.AllBands, bd_data);
                            if (checkband.isSuccess == true)
                            {
                                setting.UpdateDeadBandPool(StoreDataType.History.ToString(), bd_data);

                                UpdateHistory = BD_DEFINE.UpdateHistoryMemory(bd_data);
                                ForceUpdateHistory = true;
                            }
                            iasm.Debug.AddProcess("ixlaVel.BD", "ProcessBDData", "Histroy Deadnad 메모리 완료", ProcessTypeFlag.InProcess, null);
                        }
                    }
                }

                if (ForceUpdateHistory) setting.ApplyTotalStatic("HISTORY", bd_data);
                #endregion
                #region History CheckRealType 추가 여부 체크
                if (isForceSave == true || UpdateHistory == true)
                {
                    CheckRealType.Add(StoreDataType.History);
                }
                #endregion

                #region History Compress 메모리/공유 저장 처리
                // A null HistorySetting gives a default result, which leaves History out of the
                // compressed list.
                CheckCompressResult checkhistorycompress = pgmsetting.HistorySetting == null ? new CheckCompressResult() : setting.CheckCompress(StoreDataType.History.ToString(), pgmsetting.HistorySetting.Compress, bd_data, UpdateHistory);
                if (isForceSave == true || checkhistorycompress.isSuccess == true)
                {
                    CheckCompressType.Add(StoreDataType.History);
                }
                iasm.Debug.AddProcess("ixlaVel.BD", "ProcessBDData", "History Compress 메모리 완료", ProcessTypeFlag.InProcess, null);

                iasm.Debug.AddProcess("ixlaVel.BD", "ProcessBDData", "DeadBand/압축 완료", ProcessTypeFlag.InProcess, null);
                #endregion
            }
            #endregion
            #endregion
            #endregion

            // When the key's table-name configuration is not valid, the whole database step is
            // skipped, but the send stage still runs.
            bool TableNameConfigValid = setting.TableNameConfigValid;
            if (TableNameConfigValid == true)
            {
                // Counts the DBSaveSetting entries with UseSave true. With three entries of which
                // one is enabled, the count is 1 and saving may go ahead.
                int InvalidStorageMode = 0;
                for (int i = 0; i < pgmsetting.DBSaveSetting.Count; i++)
                {
                    SaveDataSetting tnsetting = pgmsetting.DBSaveSetting[i];
                    if (tnsetting.UseSave == false) continue;

                    InvalidStorageMode++;
                }
                // Saving needs all of these: virtual mode 0 or 3, a save mode other than NONE, at
                // least one enabled save entry, and at least one store type queued by the stages
                // above.
                if ((setting.isVirtual == 0 || setting.isVirtual == 3) && doDBSaveWork != BDDataSaveMode.NONE && InvalidStorageMode > 0 && (CheckRealType.Count > 0 || CheckCompressType.Count > 0))
                {
                    // In DOEVENT mode, pending Windows messages are processed before the save
                    // starts.
                    if (doDBSaveWork == BDDataSaveMode.DOEVENT) Application.DoEvents();
                    // Hands over both queued lists with the recent minute and delete-management
                    // limits, so SaveBDData can apply the same retention rules as recent memory.
                    // bdprocresult is passed along as the shared batch state.
                    result.dbresult = SaveBDData(pgmsetting.DBSaveSetting, CheckRealType, CheckCompressType, RecentMaxMinute, RecentMaxMinute_Compress, RecentDEL_ManageCheck, RecentDEL_ManageCheck_Compress, bd_data, doDBSaveWork, DefaultData: DefaultData, bdprocresult);
                    if (result.dbresult.isSuccess == false) { }
                }
            }
            iasm.Debug.AddProcess("ixlaVel.BD", "ProcessBDData", "DB 저장 완료", ProcessTypeFlag.InProcess, null);

            // Any positive virtual mode stops here. Mode 3 can therefore save to the database but
            // never sends and is not added to AllKeys.
            if (setting.isVirtual > 0) return result;

            #region 전송 처리
            if (SendWork == true)
            {
                for (int i = 0; i < pgmsetting.SendSetting.Count; i++)
                {
                    SendDataSetting senddata = pgmsetting.SendSetting[i];

                    if (senddata.UseSend == TransferType.NoTransfer) continue;

                    // Each send configuration has its own dead-band pool named by its list
                    // position ("s0", "s1", …). Reordering SendSetting therefore changes which
                    // stored reference values a configuration is compared against.
                    string deadband_key = "s" + i;

                    bool sendband = false;
                    bool forceupdateband = false;
                    if (senddata.UseDeadBand == false)
                    {
                        // Without a dead band, whether the record is sent depends only on the
                        // value UpdateDeadBandPool returns.
                        sendband = setting.UpdateDeadBandPool(deadband_key, bd_data);
                        forceupdateband = true;
                    }
                    else if (senddata.UseDeadBand == true)
                    {
                        // With a dead band, the pool is refreshed and sending is considered only
                        // when the check passes. Otherwise sendband stays false and the record
                        // counts as band-skipped.
                        CheckDeadBandResult checkband = setting.CheckDeadBand(deadband_key, senddata.AllBands, bd_data);
                        if (checkband.isSuccess == true)
                        {
                            sendband = setting.UpdateDeadBandPool(deadband_key, bd_data);
                            forceupdateband = true;
                        }
                    }

                    // Statistics for this send index depend on whether the recent stage updated
                    // memory, not on this configuration's own band result.
                    if (ForceUpdateRecent) setting.ApplyTotalStatic("SEND@" + i.ToString(), bd_data, senddata);

                    CheckSendData senddatalist = null;
                    // bdprocresult.SendCheck outlives this call, so records from different keys
                    // that share an equal send configuration build up in the same accumulator. The
                    // configuration is matched with Equals in a linear search.
                    for (int j = 0; j < bdprocresult.SendCheck.Count; j++)
                    {
                        CheckSendData senddatalisttemp = bdprocresult.SendCheck[j];

                        if (senddatalisttemp.config.Equals(senddata) == true)
                        {
                            senddatalist = senddatalisttemp;
                            break;
                        }
                    }
                    if (senddatalist == null)
                    {
                        senddatalist = new CheckSendData();
                        senddatalist.config = senddata;

                        // The handler is built from the header of whichever record first reaches
                        // this configuration. Only BD header mode also creates alarm accumulators,
                        // so only that mode collects alarm data.
                        if (comminfo.HEADERMODE == BD_HEADERTYPE.SimSTEP)
                        {
                            senddatalist.hand = new BDDataHanddler(comminfo.BigEndian, comminfo.Header1);
                            senddatalist.skiphand = new BDDataHanddler(comminfo.BigEndian, comminfo.Header1); // 혹시 몰라서 현재 HEADER 항목으로 초기화 해 둠.
                        }
                        else if (comminfo.HEADERMODE == BD_HEADERTYPE.Time)
                        {
                            senddatalist.hand = new BDDataHanddler(comminfo.BigEndian, comminfo.Header2);
                            senddatalist.skiphand = new BDDataHanddler(comminfo.BigEndian, comminfo.Header2); // 혹시 몰라서 현재 HEADER 항목으로 초기화 해 둠.
                        }
                        else if (comminfo.HEADERMODE == BD_HEADERTYPE.BD)
                        {
                            senddatalist.hand = new BDDataHanddler(comminfo.BigEndian, comminfo.Header3);
                            senddatalist.alarmdata3 = new BDMultiAlarm(comminfo.BigEndian);
                            senddatalist.skiphand = new BDDataHanddler(comminfo.BigEndian, comminfo.Header3); // 혹시 몰라서 현재 HEADER 항목으로 초기화 해 둠.
                            senddatalist.skipalarmdata3 = new BDMultiAlarm(comminfo.BigEndian);
                        }
                        bdprocresult.SendCheck.Add(senddatalist);
                    }

                    if (sendband == true)
                    {
                        bool sendingskip = false;
                        // The busy check applies only to SEND-type configurations with a non-blank
                        // server address whose client is registered and in BASEBAND_WITH_CLOSE_STS
                        // mode. In every other case sendingskip stays false.
                        if (senddata.UseSend == TransferType.SEND && senddata.ST_ServerAddr.ToTrim() != "")
                        {
                            BD_Client stclient = null;
                            // STClient is read under STClientLock, and only the looked-up client
                            // is kept, so the lock is released before the per-key sending lock is
                            // taken.
                            lock (STClientLock)
                            {
                                if (STClient.ContainsKey(senddata.HashCode)) stclient = STClient[senddata.HashCode];
                            }
                            if (stclient != null && stclient.Mode == BD_ClientMode.BASEBAND_WITH_CLOSE_STS)
                            {
                                lock (setting.isSendingLock)
                                {
                                    // A sending flag held for two minutes or more is treated as
                                    // stale. For example, a send that began 150 seconds ago gives
                                    // 2.5 ≥ 2, so the flag is cleared and the global SendingCount
                                    // is lowered by one.
                                    if (setting.isSending == true && DateTime.Now.Subtract(setting.SendingTime).TotalMinutes >= 2)
                                    {
                                        setting.isSending = false;

                                        BD_DEFINE.SendingCount--;
                                    }
                                    // sendingskip is read inside the same lock that may have just
                                    // cleared the flag, so it reflects the state after the
                                    // stale-flag reset.
                                    sendingskip = setting.isSending;
                                }
                            }
                        }
                        // Busy keys are diverted to the skip buffers only when local send/receive
                        // is enabled. Otherwise the record goes to the main buffer even while a
                        // send is in progress.
                        if (BD_DEFINE.useSTLocalServerSendReceive == true)
                        {
                            if (sendingskip == false)
                            {
                                // DataCount is raised first, so DataCount - 1 is the zero-based
                                // position of the record just added. The first record's alarms are
                                // stored at index 0.
                                senddatalist.DataCount++;
                                senddatalist.hand.Add_BytesDefined(setting, bd_data.Bytes);
                                if (senddatalist.alarmdata3 != null) senddatalist.alarmdata3.AddAlarmData(senddatalist.DataCount - 1, bd_data.Alarm);
                            }
                            else
                            {
                                // The skip side keeps its own count and buffers, and indexes
                                // alarms in the same way with SkipCount - 1. The global
                                // SendSkipCount totals these across all configurations.
                                senddatalist.SkipCount++;
                                senddatalist.skiphand.Add_BytesDefined(setting, bd_data.Bytes);
                                if (senddatalist.skipalarmdata3 != null) senddatalist.skipalarmdata3.AddAlarmData(senddatalist.SkipCount - 1, bd_data.Alarm);
                                BD_DEFINE.SendSkipCount++;
                            }
                        }
                        else
                        {
                            senddatalist.DataCount++;
                            senddatalist.hand.Add_BytesDefined(setting, bd_data.Bytes);
                            if (senddatalist.alarmdata3 != null) senddatalist.alarmdata3.AddAlarmData(senddatalist.DataCount - 1, bd_data.Alarm);
                        }
                    }
                    else
                    {
                        // Counts records held back by this configuration's dead band; their bytes
                        // are not added to either buffer.
                        senddatalist.BandSkipCount++;
                    }
                }
                iasm.Debug.AddProcess("ixlaVel.BD", "ProcessBDData", "전송 체크 완료", ProcessTypeFlag.InProcess, null);
            }
            #endregion
            #endregion

            // Each key is registered once per shared result, and later records with the same UKey
            // leave the first entry in place. Records that returned early, including positive
            // virtual modes, are never registered.
            if (!bdprocresult.AllKeys.ContainsKey(setting.UKey)) bdprocresult.AllKeys.Add(setting.UKey, setting);

            iasm.Debug.AddProcess("ixlaVel.BD", "ProcessBDData", "완료", ProcessTypeFlag.EndFunction, null);
            return result;
        }
        #endregion
    }
}
