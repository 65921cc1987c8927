/*
 * Writes one received data block to every configured SQL Server database, once for each requested
 * store type, through SaveBDData. A group block becomes one wide row per table, with a column per
 * member, plus a companion row holding the raw bytes. A single block becomes one row with its
 * bytes and one number. Both paths then write compressor rows built from the setting's aggregate
 * results. saveMode decides how each write happens: hand-built SQL text that is run or queued in a
 * shared merge collector, or a SqlCommander that is executed, rendered or added to a shared bulk
 * buffer. Connections, bulk managers, existence flags and delete timers live in shared
 * dictionaries guarded by locks.
 */
using static sydetro.iasm;
using System;
using System.Collections.Generic;
using System.Collections;
using System.IO;
using System.Threading;
using sydetro.Type;

namespace sydetro.DB
{
    public partial class CBigData : CBase
    {
        #region SaveBD
        /// <summary>
        /// 단일 데이터 블럭을 DB에 저장한다
        /// </summary>
        private BDSaveDBResult SaveBDData(List<SaveDataSetting> DBSaveSetting, List<StoreDataType> DBSaveFlag, List<StoreDataType> CompSaveFlag, int RecentMaxMinute, int RecentMaxMinuteCompress, int DelManageCheck, int DelManageCheckCompress, BD_DATA data, BDDataSaveMode saveMode, SortedList<string, Object> DefaultData, GlobalBDProcess bdprocresult)
        {
            // retData gathers one BDSaveEachResult for each table written, holding the table check
            // outcome and the SQL text used or built for it. When any SQL step fails, isSuccess
            // and Message are filled from the failing call and the method returns at once.
            // Databases and store types later in the loops are then not processed, and Results
            // holds only the entries added so far. A run that reaches the end of the method sets
            // isSuccess to true, whatever intermediate steps stored in it.
            BDSaveDBResult retData = new BDSaveDBResult();
            // Process tracing opens here with StartFunction and is closed by the EndFunction entry
            // just before the final return. The early returns for a missing setting, an unsaved
            // point or a failed SQL call leave the trace without that closing entry.
            Debug.AddProcess("ixlaVel.BD", "SaveBDData", "시작", ProcessTypeFlag.StartFunction);

            #region "시작 설정"
            // The bulk buffer key is the table name followed by this suffix. With the suffix
            // empty, a table named T is buffered under the key T itself, so each table gets
            // exactly one buffer inside a database's BulkManager.
            string BulkKeySuffix = "";
            KeySetting endSetting = data.setting;
            // A block without a KeySetting cannot be saved, because table names, the point key,
            // the version and the compressor aggregates all come from it. The method returns with
            // only the message set, before any database is touched or any result entry is added.
            if (endSetting is null)
            {
                retData.Message = "설정 정보가 존재하지 않습니다";
                return retData;
            }

            // Points whose table-name configuration is not valid are treated as not stored at all.
            // The method reports success with an explanatory message and writes nothing, so
            // callers do not see this case as an error.
            if (!endSetting.TableNameConfigValid)
            {
                retData.Message = "저장되지 않는 데이터 입니다.";
                retData.isSuccess = true;
                return retData;
            }
            // The point's UKey has three roles below. It is the PointKey value written into every
            // row, the PointKey filter of every update, count query and per-point delete, and the
            // prefix of the existence-cache hint keys, for example UKey plus "_DA" for single
            // data.
            string LOG_Key = endSetting.UKey;
            BDDEF SaveMode = data.comminfo.WORKTYPE;
            // Header_Mode picks one of three row layouts throughout the method. SimSTEP rows carry
            // Step, CurrentTime and DeltaTime from Header1. Time rows carry Step and TimeCreate
            // from Header2. BD rows carry JobKey, SimNo, Step and four timestamps from Header3.
            // Any other value matches none of the if/else chains, so none of the header columns or
            // values are written.
            BD_HEADERTYPE Header_Mode = data.comminfo.HEADERMODE;
            BD_COMMDATATYPE Header_CommDataType = data.comminfo.COMMDATATYPE;
            BD_ACKMODE Header_ACKMode = data.comminfo.ACKMODE;
            bool Header_BigEndian = data.comminfo.BigEndian;

            // Only the header object that matches Header_Mode is read in a given call; the other
            // two are fetched here but never used by that call's statements.
            BD_HEADER1 Header_1 = data.comminfo.Header1;
            BD_HEADER2 Header_2 = data.comminfo.Header2;
            BD_HEADER3 Header_3 = data.comminfo.Header3;

            // BDRecvTime is the block's own data time. Table names are derived from it and Recent
            // retention cutoffs are measured from it. DBCurrentTime is read once here, so RegDate
            // and UpdateDate are identical across every table and database written by this call,
            // even if the loops run for a while.
            DateTime BDRecvTime = data.TimeData.DataTime;
            DateTime DBCurrentTime = DateTime.Now;

            // These values size the bulk buffers handed to CreateBulk as BULKSETTING MaxCount and
            // MaxSeconds. Only the Group copies are passed on below. For single data they
            // therefore keep the base values of 10000 rows and 5 seconds.
            int BulkRowSize = 10000;     // 한번에 쌓이는 BulkRow의 개수
            int AutoSaveSecond = 5;      // 몇초 마다 자동으로 저장할 것인지
            int BulkRowSizeGroup = BulkRowSize;
            int AutoSaveSecondGroup = AutoSaveSecond;

            // For group blocks the buffer settings change: (int)(10000 / 10.0) gives 1000 rows and
            // 5 * 2 gives 10 seconds. These values apply to the main, companion and compressor
            // buffers of group data alike.
            if (data.isGroupData)
            {
                BulkRowSizeGroup = (int)((double)BulkRowSize / 10d);
                AutoSaveSecondGroup = AutoSaveSecond * 2;
            }

            // These three switches are fixed here and never changed later in the method. Because
            // isMakeCommand is false, the NoneExecute conditions further down reduce to a plain
            // saveMode test. Because isCheckExist and isExistQuery are true, the text-merge lookup
            // and both query-cache sections run on every pass that reaches them.
            bool isMakeCommand = false;
            bool isCheckExist = true;
            bool isExistQuery = true;

            // Cached SQL text is built with this literal token in place of the table name, and the
            // token is replaced right before use. A text built on the first pass can then serve a
            // later store type or database whose table name differs, since names depend on the
            // table type and on BDRecvTime.
            string BableNameApp = "{TableName}";
            // ByteMax caps how many raw bytes go into a row. Each byte write below tests ByteMax >
            // 0 together with the payload length. When the length exceeds the cap, SaveStringByte,
            // the DB text form of a one-byte array, is written instead of the payload. While
            // ByteMax is 0, the test is false and the full payload text is written.
            int ByteMax = 0;
            string SaveStringByte = ExtensionByte.ToStringDB(new byte[1]);
            // __BYTE and __BYTECOUNT hold the text form and the length of the whole block's raw
            // bytes. Each path sets them once from data.Bytes, so the many insert and update texts
            // below reuse one conversion instead of repeating it for each statement.
            string __BYTE = "";
            int __BYTECOUNT = 0;
            // LOG_Body prefixes the trace messages. It becomes the key plus " Group" or "
            // OneData", depending on the path taken below, so trace entries of the two paths can
            // be told apart.
            string LOG_Body = "";

            #endregion
            // The two branches are independent write paths. A group block's Value holds member
            // BD_DATA items and is written as one wide row per table plus a companion row with the
            // raw bytes. Any other block is a single point, written as bytes plus one number. Each
            // path first loops DBSaveFlag for the plain tables, then CompSaveFlag for the
            // compressor tables.
            if (data.isGroupData)
            {
                #region "데이터 블럭 처리 !!"
                KeyInfo endInfo = data.info;
                KeySetting endSettingGroup = data.setting;  // 그룹전용으로 사용중이므로 복사할필요가없다.
                // The whole raw block, not the members' own bytes, goes into the DataBytes column
                // of the companion table. data.Bytes must be non-null, because its Length is read
                // straight away.
                byte[] endBytesGroup = data.Bytes;
                __BYTE = ExtensionByte.ToStringDB(endBytesGroup);
                __BYTECOUNT = endBytesGroup.Length;

                PointDataType myDataType = data.DataType;
                // For group data, Value must be a List<BD_DATA>. With any other type the as-cast
                // gives null, and the first loop over myValueGroup.Count throws. The member order
                // in this list fixes the column order: the column-list loop and the value loop
                // both walk it from index 0, which keeps names and values aligned.
                List<BD_DATA> myValueGroup = data.Value as List<BD_DATA>; // 변환할때는 꼭 GROUP 저장에서만 변환할것
                int myAlarm = data.Alarm;
                // isCloseCmd makes the texts and commanders below get built only once for the
                // whole DBSaveFlag loop. It starts false here and turns true after the first open
                // database has built them. It is not reset until the compressor loop, so later
                // store types and databases reuse what was built and only swap in their own table
                // name.
                bool isCloseCmd = false;

                // The One texts and CMD_One target the main group table named sTableName, which
                // has one column per member. The Re texts and CMD_Re target the companion table
                // named sTableNameCompressor, which stores the block as DataBytes with DataNumbers
                // set to 0. Both sets are declared outside the loops so that the build-once reuse
                // controlled by isCloseCmd can work.
                string SQL_Insert_One = "";
                string SQL_Update_One = "";

                string SQL_Insert_Re = "";
                string SQL_Update_Re = "";

                // The commanders stay null until the cache step builds them, and they are built
                // only for Insert, InsertNoneExecute and BulkInsert. Every later use sits in a
                // switch case for those same modes, so no other mode dereferences them.
                SqlCommander CMD_One = null;
                SqlCommander CMD_Re = null;
                LOG_Body = LOG_Key + " Group";

                // Each entry is a store type. History always inserts. Real inserts the first time
                // and updates afterwards. Recent inserts and may also delete old rows. Any other
                // value sets no insert, update or delete flag, so for it only the table check and
                // the cache build run.
                for (int i = 0; i < DBSaveFlag.Count; i++)
                {
                    StoreDataType tmpSaveType = DBSaveFlag[i];
                    // Here a store type maps to the table type with the same integer value, while
                    // the compressor loop adds 10. For example, a store type whose integer is 1
                    // becomes table type 1 here and 11 there.
                    BD_TableNameType SaveTargetType = (BD_TableNameType)(tmpSaveType.ToInteger());
                    // Both names come from the same setting, receive time and table type. The
                    // second call passes an extra false and gives the companion table name, which
                    // CheckOneTable prepares and the Re statements target. The names are
                    // recomputed for each store type because the table type differs.
                    string sTableName = BD_DEFINE.GetTableName(endSetting, BDRecvTime, SaveTargetType);
                    string sTableNameCompressor = BD_DEFINE.GetTableName(endSetting, BDRecvTime, SaveTargetType, false);

                    // Each store type logs its own start entry, and per-database steps below log
                    // start and end pairs. A missing end entry in the trace therefore shows which
                    // step a failure or hang occurred in.
                    Debug.AddProcess("ixlaVel.BD", "SaveBDData", LOG_Body + " " + SaveTargetType.ToString() + " 작업 시작", ProcessTypeFlag.InProcess);
                    #region "각 DB별로 개별로 보낸다."
                    // Every configured database receives the same data. A failure on any one of
                    // them returns from the method, so the databases after it in the list are not
                    // written for this block or store type.
                    for (int db = 0; db < DBSaveSetting.Count; db++)
                    {
                        SaveDataSetting dbsetting = DBSaveSetting[db];
                        CMsSql DBClass = null;

                        #region "1. DB를 획득한다"
                        Debug.AddProcess("ixlaVel.BD", "SaveBDData", LOG_Body + " " + SaveTargetType.ToString() + " DB 연결 시작", ProcessTypeFlag.InProcess);
                        // ALLBDDBLock serialises access to the shared connection cache, keyed by
                        // the setting's HashCode, so two saves for the same database never create
                        // two CMsSql instances. The connection test and the open run while the
                        // lock is held, so a slow server also delays every other thread that needs
                        // this cache.
                        lock (ALLBDDBLock)
                        {
                            if (ALLBDDB.ContainsKey(dbsetting.HashCode))
                            {
                                DBClass = ALLBDDB[dbsetting.HashCode];
                            }
                            else
                            {
                                DBClass = new CMsSql();
                                DBClass.OpenDBKey = dbsetting.HashCode;
                                // A new CMsSql is cached whether or not its connection test
                                // succeeds. A database that failed the first test therefore keeps
                                // this same instance, and the reopen step below decides whether it
                                // is ever opened.
                                if (DBClass.OpenConnectionTest(dbsetting.MSSQL_ServerAddr, dbsetting.MSSQL_ServerDB, dbsetting.MSSQL_UID, dbsetting.MSSQL_PW, false, false))
                                    DBClass.OpenDataBase(dbsetting.MSSQL_ServerAddr, dbsetting.MSSQL_ServerDB, dbsetting.MSSQL_UID, dbsetting.MSSQL_PW, false, false);
                                ALLBDDB.Add(dbsetting.HashCode, DBClass);
                            }
                        }
                        Debug.AddProcess("ixlaVel.BD", "SaveBDData", LOG_Body + " " + SaveTargetType.ToString() + " DB 연결 Lock Free", ProcessTypeFlag.InProcess);
                        #endregion

                        #region "2. DB와 연결한다"
                        // A cached connection that has dropped is reopened with its stored
                        // parameters, but only when OpenTestResult is true. Otherwise the database
                        // stays closed and is skipped by the isOpen check further down.
                        if (DBClass.OpenTestResult)
                        {
                            if (!DBClass.isOpen)
                            {
                                Debug.AddProcess("ixlaVel.BD", "SaveBDData", LOG_Body + " " + SaveTargetType.ToString() + " DB 다시 열기 시작", ProcessTypeFlag.InProcess);
                                DBClass.OpenDataBase();
                                Debug.AddProcess("ixlaVel.BD", "SaveBDData", LOG_Body + " " + SaveTargetType.ToString() + " DB 다시 열기 완료", ProcessTypeFlag.InProcess);
                            }
                        }
                        #endregion  // END DB와 연결하는 단계 !
                        #region "2.1 Bulk 를 준비한다."
                        Debug.AddProcess("ixlaVel.BD", "SaveBDData", LOG_Body + " " + SaveTargetType.ToString() + " Bulk 획득 시작", ProcessTypeFlag.InProcess);
                        BulkManager bulkMan = null;
                        // Only BulkInsert needs a BulkManager. One manager per database HashCode
                        // is kept in ALLBULK under its own lock and is created on first use with
                        // the constructor flag true.
                        if (saveMode == BDDataSaveMode.BulkInsert)
                        {
                            lock (ALLBULKLock)
                            {
                                if (ALLBULK.ContainsKey(dbsetting.HashCode))
                                {
                                    bulkMan = ALLBULK[dbsetting.HashCode];
                                }
                                else
                                {
                                    bulkMan = new BulkManager(true);
                                    ALLBULK.Add(dbsetting.HashCode, bulkMan);
                                }
                            }
                            // The manager's connection and connection string are refreshed on
                            // every call from the current CMsSql, so a reopened connection is
                            // picked up. These assignments run outside ALLBULKLock, after the
                            // manager has been fetched.
                            bulkMan.DBConn_MsSql = DBClass.DBConn;
                            bulkMan.ConnectionString = DBClass.ConnectionString;
                        }
                        Debug.AddProcess("ixlaVel.BD", "SaveBDData", LOG_Body + " " + SaveTargetType.ToString() + " Bulk 획득 완료", ProcessTypeFlag.InProcess);
                        #endregion  // END Bulk를 준비
                        // A database that is still closed after the reopen attempt is skipped
                        // silently. It gets no table check, no result entry and no error, and the
                        // method can still end with success.
                        if (!DBClass.isOpen)
                        {
                            // DB가 열리지 않았으므로 진행하지 않는다
                        }
                        else
                        {
                            #region "3. Table 체크/생성한다"

                            TextMergeResult cTextMerge = null;

                            // Each database has one TextMergeResult in the shared
                            // bdprocresult.AllTextMerge list, which collects the statements queued
                            // in QueryCreateNoneExecute mode. The list is scanned for an entry
                            // whose dbsetting equals this one, and a new entry is appended when
                            // none matches. All blocks saved with the same bdprocresult therefore
                            // share one collector per database.
                            if (isCheckExist)
                            {
                                #region "기존 방식을 사용한다"
                                foreach (TextMergeResult merge in bdprocresult.AllTextMerge)
                                {
                                    if (merge.dbsetting.Equals(dbsetting))
                                    {
                                        cTextMerge = merge;
                                        break;
                                    }
                                }

                                if (cTextMerge is null)
                                {
                                    cTextMerge = new TextMergeResult();
                                    cTextMerge.dbsetting = dbsetting;
                                    bdprocresult.AllTextMerge.Add(cTextMerge);
                                }
                                #endregion  // END 기본 방식 수행
                            }
                            Debug.AddProcess("ixlaVel.BD", "SaveBDData", LOG_Body + " " + SaveTargetType.ToString() + " Table 생성 시작", ProcessTypeFlag.InProcess);
                            // Both tables used by group data are checked against this database
                            // before anything is written: the main table with the group layout and
                            // the companion table with the single layout. Only the main table's
                            // check result is kept in eachResult; the companion check's result is
                            // discarded.
                            BDTableCheckResult tableResult = CheckGroupTable(Header_Mode, endSetting, sTableName, SaveTargetType, DBClass);
                            BDTableCheckResult tableResultdel = CheckOneTable(Header_Mode, endSetting, sTableNameCompressor, SaveTargetType, DBClass);
                            Debug.AddProcess("ixlaVel.BD", "SaveBDData", LOG_Body + " " + SaveTargetType.ToString() + " Table 생성 완료", ProcessTypeFlag.InProcess);
                            // eachResult is added to retData.Results before any statement runs. A
                            // later failure still leaves this entry in the returned result,
                            // holding whatever SQL it had at that moment.
                            BDSaveEachResult eachResult = new BDSaveEachResult();
                            eachResult.Type = SaveTargetType;
                            eachResult.TableName = sTableName;
                            eachResult.TableChecks = tableResult;
                            eachResult.TableBDType = DataTableType.DataByte;
                            retData.Results.Add(eachResult);

                            #endregion
                            #region "4. 해당 DB에 쿼리를 생성합니다"

                            // The cache block builds texts or commanders for the current
                            // Header_Mode. QueryCreate modes build four SQL texts that contain the
                            // table-name token. Insert, InsertNoneExecute and BulkInsert build two
                            // SqlCommanders bound to this database's connection. Update and
                            // InsertUpdate build nothing, and the write and delete steps below
                            // also have empty cases for them, so in those modes no rows are
                            // written.
                            if (!isCloseCmd)
                            {
                                Debug.AddProcess("ixlaVel.BD", "SaveBDData", LOG_Body + " " + SaveTargetType.ToString() + " Cache 생성 시작", ProcessTypeFlag.InProcess);

                                // The text path produces complete SQL strings for inserts and
                                // updates of both tables, and these are either executed through
                                // ExecuteNoneQuery or queued in the merge collector. The commander
                                // path below instead hands typed values to SqlCommander.
                                if (saveMode == BDDataSaveMode.QueryCreate || saveMode == BDDataSaveMode.QueryCreateNoneExecute)
                                {
                                    StringWriter sw = new StringWriter();
                                    #region "케쉬 작성 삽입쿼리 A/B 모드"
                                    if (isExistQuery)
                                    {
                                        #region "쿼리를 제작함 A모드"
                                        // The insert column list is written in three parts: the
                                        // key columns for the header mode, then one column per
                                        // member, then the alarm, step, time and audit columns.
                                        // The VALUES part below follows the same three parts in
                                        // the same order, so a column added here needs a matching
                                        // value there.
                                        if (Header_Mode == BD_HEADERTYPE.SimSTEP)
                                        {
                                            sw.Write("insert into " + BableNameApp + "(SiteKey, ServiceKey, PointKey, Version, ");
                                        }
                                        else if (Header_Mode == BD_HEADERTYPE.Time)
                                        {
                                            sw.Write("insert into " + BableNameApp + "(SiteKey, ServiceKey, PointKey, Version, ");
                                        }
                                        else if (Header_Mode == BD_HEADERTYPE.BD)
                                        {
                                            sw.Write("insert into " + BableNameApp + "(SiteKey, ServiceKey, PointKey, JobKey, SimNo, Version, ");
                                        }
                                        // Member column names are appended in list order. Each one
                                        // is followed by ", ", which is why the trailing
                                        // header-specific column list begins without a leading
                                        // comma.
                                        for (int x = 0; x < myValueGroup.Count; x++)
                                        {
                                            BD_DATA dd = myValueGroup[x];
                                            string kind1 = "";
                                            string kind2 = "";

                                            string ss = ExtensionString.Left(dd.ColumnName, 1);
                                            // A member column name that starts with a digit is
                                            // wrapped in square brackets, so SQL Server accepts it
                                            // as an identifier. A member named 2ndTemp is written
                                            // as [2ndTemp], while Temp2 is left unchanged. Only
                                            // the one-character prefix returned by
                                            // ExtensionString.Left is compared with the ten
                                            // digits.
                                            if (ss == "0" || ss == "1" || ss == "2" || ss == "3" || ss == "4" || ss == "5" || ss == "6" || ss == "7" || ss == "8" || ss == "9")
                                            {
                                                kind1 = "[";
                                                kind2 = "]";
                                            }

                                            sw.Write(kind1 + dd.ColumnName + kind2 + ", ");
                                        }

                                        // The closing column list depends on the header mode and
                                        // is the only part written with WriteLine. VALUES
                                        // therefore begins on a new line; this changes nothing in
                                        // how the statement runs.
                                        if (Header_Mode == BD_HEADERTYPE.SimSTEP)
                                        {
                                            sw.WriteLine("Alarm, Step, CurrentTime, DeltaTime, RegDate, RegUserID, RegUserName)");
                                            // The VALUES prefix wraps SiteKey, ServiceKey and the
                                            // point key in single quotes by hand. SiteKey and
                                            // ServiceKey come from DefaultData through GetData
                                            // with an empty-string default, so a missing key is
                                            // written as '' rather than causing a failure.
                                            sw.Write("values('");
                                            sw.Write(GetData(DefaultData, "SiteKey", ""));
                                            sw.Write("', '");
                                            sw.Write(GetData(DefaultData, "ServiceKey", ""));
                                            sw.Write("', '");
                                            sw.Write(LOG_Key);
                                            sw.Write("', ");
                                            sw.Write(endSetting.Version + ", ");
                                        }
                                        else if (Header_Mode == BD_HEADERTYPE.Time)
                                        {
                                            sw.WriteLine("Alarm, Step, TimeCreate, RegDate, RegUserID, RegUserName)");
                                            sw.Write("values('" + GetData(DefaultData, "SiteKey", "") + "', '");
                                            sw.Write(GetData(DefaultData, "ServiceKey", ""));
                                            sw.Write("', '");
                                            sw.Write(LOG_Key);
                                            sw.Write("', ");
                                            sw.Write(endSetting.Version + ", ");
                                        }
                                        else if (Header_Mode == BD_HEADERTYPE.BD)
                                        {
                                            sw.WriteLine("Alarm, Step, TimeCreate, TimeRemote, TimeServer, TimeReceive, RegDate, RegUserID, RegUserName)");
                                            sw.Write("values('");
                                            sw.Write(GetData(DefaultData, "SiteKey", ""));
                                            sw.Write("', '");
                                            sw.Write(GetData(DefaultData, "ServiceKey", ""));
                                            sw.Write("', '");
                                            sw.Write(LOG_Key);
                                            sw.Write("', '");
                                            // Concatenating with an empty string turns a null
                                            // JobKey into empty text. Doubling single quotes keeps
                                            // a JobKey such as ab'c inside the literal as 'ab''c'.
                                            // SimNo and Version are written unquoted as numbers.
                                            sw.Write(("" + Header_3.JobKey).Replace("'", "''"));
                                            sw.Write("',");
                                            sw.Write(Header_3.SimNo);
                                            sw.Write(", ");
                                            sw.Write(endSetting.Version);
                                            sw.Write(", ");
                                        }
                                        // Values are written in member order so they match the
                                        // column list. Each member's own KeySetting, not the
                                        // block's, decides the SQL form through DataTypeToDBType,
                                        // using the member's DataType and ByteMax.
                                        for (int x = 0; x < myValueGroup.Count; x++)
                                        {
                                            BD_DATA dd = myValueGroup[x];
                                            KeySetting tSetting = dd.setting;
                                            // DataTypeToDBType is called again here for each
                                            // member, as it is in every later member loop. The
                                            // mode it returns fixes both the text form of the
                                            // value and the commander's value type, so the two
                                            // paths stay consistent.
                                            DBTypeResult dbtypeResult = BD_DEFINE.DataTypeToDBType(tSetting.DataType, tSetting.ByteMax);
                                            if (dbtypeResult.DBFieldTypeMode == BDDBFieldType.BOOL)
                                            {
                                                // A BOOL member is written as 1 or 0 only when its
                                                // setting allows bool conversion. Otherwise its
                                                // ValueText goes through ValueText_Number, the same
                                                // number formatter used for numeric columns
                                                // elsewhere in this method.
                                                if (tSetting.isCanBool)
                                                {
                                                    sw.Write(dd.Value.ToBool().ToInteger());
                                                }
                                                else
                                                    sw.Write(BD_DEFINE.ValueText_Number(dd.ValueText));
                                            }
                                            else if (dbtypeResult.DBFieldTypeMode == BDDBFieldType.Time)
                                            {
                                                // Time members are converted with ToDateTime and
                                                // written as quoted text from ToStringDBMIL with
                                                // DataBaseType.Dalderex, the same formatting used
                                                // for every timestamp in this method.
                                                sw.Write("'" + dd.Value.ToDateTime().ToStringDBMIL(true, DataBaseType.Dalderex) + "'");
                                            }
                                            else if (dbtypeResult.DBFieldTypeMode == BDDBFieldType.String)
                                            {
                                                // Because of the ?? "" fallback, a null ValueText is
                                                // stored as an empty string rather than NULL.
                                                // Doubling single quotes keeps a value like it's
                                                // inside the literal as 'it''s'.
                                                sw.Write("'" + (dd.ValueText ?? "").Replace("'", "''") + "'");
                                            }
                                            else if (dbtypeResult.DBFieldTypeMode == BDDBFieldType.Strings)
                                            {
                                                sw.Write("'");
                                                // A Strings member must hold a string[]. The array
                                                // is joined with Var.spField into one text column, a
                                                // null join result becomes an empty string, and
                                                // single quotes are doubled as they are for single
                                                // strings.
                                                string[] temzxs = dd.Value as string[];
                                                sw.Write((temzxs.ToAppendString(Var.spField) ?? "").Replace("'", "''"));
                                                sw.Write("'");
                                            }
                                            else if (dbtypeResult.DBFieldTypeMode == BDDBFieldType.Bytes)
                                            {
                                                // This ByteMax test compares the member's own byte
                                                // length, not the whole block's. dd.Bytes must be
                                                // non-null, because its Length is read here.
                                                if (ByteMax > 0 && dd.Bytes.Length > ByteMax)
                                                {
                                                    sw.Write(SaveStringByte);
                                                }
                                                else
                                                {
                                                    sw.Write(dd.Bytes.ToStringDB());
                                                }
                                            }
                                            sw.Write(", ");
                                        }
                                        // The tail values mirror the tail columns chosen above:
                                        // the alarm, then the mode's step and time fields, then
                                        // RegDate from DBCurrentTime and RegUserID and RegUserName
                                        // from DefaultData.
                                        if (Header_Mode == BD_HEADERTYPE.SimSTEP)
                                        {
                                            sw.Write(myAlarm);
                                            sw.Write(", ");
                                            sw.Write(Header_1.NStep);
                                            sw.Write(", ");
                                            // SimSTEP's CurrentTime and DeltaTime are written
                                            // unquoted, so they are stored as numbers. The Time
                                            // and BD header times below are quoted timestamp
                                            // strings.
                                            sw.Write(Header_1.CurrentTime);
                                            sw.Write(", ");
                                            sw.Write(Header_1.DeltaTime);
                                            sw.Write(", '");
                                            // RegDate is DBCurrentTime, the same instant for every
                                            // statement of this call. The user columns use the
                                            // capitalised DefaultData keys RegUserID and
                                            // RegUserName.
                                            sw.Write(DBCurrentTime.ToStringDBMIL(true, DataBaseType.Dalderex));
                                            sw.Write("', '");
                                            sw.Write(GetData(DefaultData, "RegUserID", ""));
                                            sw.Write("', '");
                                            sw.Write(GetData(DefaultData, "RegUserName", ""));
                                            sw.Write("')");
                                        }
                                        else if (Header_Mode == BD_HEADERTYPE.Time)
                                        {
                                            sw.Write(myAlarm);
                                            sw.Write(", ");
                                            sw.Write(Header_2.Step);
                                            sw.Write(", '");
                                            sw.Write(Header_2.Time.ToStringDBMIL(true, DataBaseType.Dalderex));
                                            sw.Write("', '");
                                            sw.Write(DBCurrentTime.ToStringDBMIL(true, DataBaseType.Dalderex));
                                            sw.Write("', '");
                                            sw.Write(GetData(DefaultData, "RegUserID", ""));
                                            sw.Write("', '");
                                            sw.Write(GetData(DefaultData, "RegUserName", ""));
                                            sw.Write("')");
                                        }
                                        else if (Header_Mode == BD_HEADERTYPE.BD)
                                        {
                                            sw.Write(myAlarm);
                                            sw.Write(", ");
                                            sw.Write(Header_3.Step);
                                            sw.Write(", '");
                                            sw.Write(Header_3.TimeCreate.ToStringDBMIL(true, DataBaseType.Dalderex));
                                            sw.Write("','");
                                            sw.Write(Header_3.TimeRemote.ToStringDBMIL(true, DataBaseType.Dalderex));
                                            sw.Write("','");
                                            sw.Write(Header_3.TimeServer.ToStringDBMIL(true, DataBaseType.Dalderex));
                                            sw.Write("','");
                                            sw.Write(Header_3.TimeBD.ToStringDBMIL(true, DataBaseType.Dalderex));
                                            sw.Write("', '");
                                            sw.Write(DBCurrentTime.ToStringDBMIL(true, DataBaseType.Dalderex));
                                            sw.Write("', '");
                                            sw.Write(GetData(DefaultData, "RegUserID", ""));
                                            sw.Write("', '");
                                            sw.Write(GetData(DefaultData, "RegUserName", ""));
                                            sw.Write("')");
                                        }
                                        // SQL_Insert_One still contains the table-name token. The
                                        // token is resolved only when an insert actually uses the
                                        // text, against the table of that pass.
                                        SQL_Insert_One = sw.ToString();
                                        #endregion
                                        // A fresh StringWriter is used for each text, so the
                                        // insert just captured is not mixed into the update text
                                        // built next.
                                        sw = new StringWriter();
                                        #region "케쉬 작성 업데이트 쿼리 A모드"
                                        // The update text for the main table sets the header
                                        // fields and the Update audit columns, then one assignment
                                        // per member, and finally filters by PointKey. The point's
                                        // existing row is thereby overwritten in place. RegDate
                                        // and the Reg user columns are not included, so they keep
                                        // the values written at insert time.
                                        if (Header_Mode == BD_HEADERTYPE.SimSTEP)
                                        {
                                            sw.WriteLine("update " + BableNameApp + " Set");
                                            sw.WriteLine("Version = " + endSetting.Version + ",");
                                            sw.WriteLine("Alarm = " + myAlarm + ",");
                                            sw.WriteLine("Step = " + Header_1.NStep + ",");
                                            sw.WriteLine("CurrentTime = " + Header_1.CurrentTime + ",");
                                            sw.WriteLine("DeltaTime = " + Header_1.DeltaTime + ",");
                                            sw.WriteLine("UpdateDate = '" + DBCurrentTime.ToStringDBMIL(true, DataBaseType.Dalderex) + "',");
                                            sw.WriteLine("UpdateUserID = '" + GetData(DefaultData, "RegUserID", "") + "',");
                                            // The header part ends with a comma because the member
                                            // assignments follow directly. Members are then
                                            // separated by ", " except after the last one, so the
                                            // WHERE line comes right after the final assignment.
                                            sw.WriteLine("UpdateUserName = '" + GetData(DefaultData, "RegUserName", "") + "', ");
                                        }
                                        else if (Header_Mode == BD_HEADERTYPE.Time)
                                        {
                                            sw.WriteLine("update " + BableNameApp + " Set");
                                            sw.WriteLine("Version =  " + endSetting.Version + ",");
                                            sw.WriteLine("Alarm = " + myAlarm + ",");
                                            sw.WriteLine("Step = " + Header_2.Step + ",");
                                            sw.WriteLine("TimeCreate = '" + Header_2.Time.ToStringDBMIL(true, DataBaseType.Dalderex) + "',");
                                            sw.WriteLine("UpdateDate = '" + DBCurrentTime.ToStringDBMIL(true, DataBaseType.Dalderex) + "',");
                                            sw.WriteLine("UpdateUserID = '" + GetData(DefaultData, "RegUserID", "") + "',");
                                            sw.WriteLine("UpdateUserName =  '" + GetData(DefaultData, "RegUserName", "") + "', ");
                                        }
                                        else if (Header_Mode == BD_HEADERTYPE.BD)
                                        {
                                            sw.WriteLine("update " + BableNameApp + " Set");
                                            // In BD mode, the update also rewrites JobKey and
                                            // SimNo, with the same null and quote handling as the
                                            // insert, so the row always reflects the latest
                                            // header.
                                            sw.WriteLine("JobKey = '" + ("" + Header_3.JobKey).Replace("'", "''") + "',");
                                            sw.WriteLine("SimNo = " + Header_3.SimNo + ",");
                                            sw.WriteLine("Version =  " + endSetting.Version + ",");
                                            sw.WriteLine("Alarm = " + myAlarm + ",");
                                            sw.WriteLine("Step = " + Header_3.Step + ",");
                                            sw.WriteLine("TimeCreate = '" + Header_3.TimeCreate.ToStringDBMIL(true, DataBaseType.Dalderex) + "',");
                                            sw.WriteLine("TimeRemote = '" + Header_3.TimeRemote.ToStringDBMIL(true, DataBaseType.Dalderex) + "',");
                                            sw.WriteLine("TimeServer = '" + Header_3.TimeServer.ToStringDBMIL(true, DataBaseType.Dalderex) + "',");
                                            sw.WriteLine("TimeReceive = '" + Header_3.TimeBD.ToStringDBMIL(true, DataBaseType.Dalderex) + "',");
                                            sw.WriteLine("UpdateDate = '" + DBCurrentTime.ToStringDBMIL(true, DataBaseType.Dalderex) + "',");
                                            sw.WriteLine("UpdateUserID = '" + GetData(DefaultData, "RegUserID", "") + "',");
                                            sw.WriteLine("UpdateUserName =  '" + GetData(DefaultData, "RegUserName", "") + "', ");
                                        }

                                        // The member assignments walk the same list in the same
                                        // order as the insert, so column names and converted
                                        // values correspond exactly to those in the insert text.
                                        for (int x = 0; x < myValueGroup.Count; x++)
                                        {
                                            BD_DATA dd = myValueGroup[x];
                                            string kind1 = "";
                                            string kind2 = "";
                                            KeySetting tSetting = dd.setting;
                                            DBTypeResult dbtypeResult = BD_DEFINE.DataTypeToDBType(tSetting.DataType, tSetting.ByteMax);

                                            string ss = ExtensionString.Left(dd.ColumnName, 1);
                                            if (ss == "0" || ss == "1" || ss == "2" || ss == "3" || ss == "4" || ss == "5" || ss == "6" || ss == "7" || ss == "8" || ss == "9")
                                            {
                                                kind1 = "[";
                                                kind2 = "]";
                                            }
                                            // Each member's assignment uses the same conversions
                                            // as the insert values, so an updated row has the same
                                            // text forms as a freshly inserted one. Names that
                                            // start with a digit are bracketed here as well.
                                            if (dbtypeResult.DBFieldTypeMode == BDDBFieldType.BOOL)
                                            {
                                                if (tSetting.isCanBool)
                                                {
                                                    sw.WriteLine(kind1 + dd.ColumnName + kind2 + " = " + dd.Value.ToBool().ToInteger());
                                                }
                                                else
                                                    sw.WriteLine(kind1 + dd.ColumnName + kind2 + " = " + BD_DEFINE.ValueText_Number(dd.ValueText));
                                            }
                                            else if (dbtypeResult.DBFieldTypeMode == BDDBFieldType.Time)
                                            {
                                                sw.WriteLine(kind1 + dd.ColumnName + kind2 + " = '" + dd.Value.ToDateTime().ToStringDBMIL(true, DataBaseType.Dalderex) + "'");
                                            }
                                            else if (dbtypeResult.DBFieldTypeMode == BDDBFieldType.String)
                                            {
                                                sw.WriteLine(kind1 + dd.ColumnName + kind2 + " = '" + (dd.ValueText ?? "").Replace("'", "''") + "'");
                                            }
                                            else if (dbtypeResult.DBFieldTypeMode == BDDBFieldType.Strings)
                                            {
                                                string[] temzxs = dd.Value as string[];
                                                sw.WriteLine(kind1 + dd.ColumnName + kind2 + " = '" + (temzxs.ToAppendString(Var.spField) ?? "").Replace("'", "''") + "'");
                                            }
                                            else if (dbtypeResult.DBFieldTypeMode == BDDBFieldType.Bytes)
                                            {
                                                // A Bytes assignment is written as a name-and-equals
                                                // part followed by the value, so both end up on one
                                                // line like the other assignments.
                                                sw.Write(kind1 + dd.ColumnName + kind2 + " = ");
                                                if (ByteMax > 0 && dd.Bytes.Length > ByteMax)
                                                {
                                                    sw.WriteLine(SaveStringByte);
                                                }
                                                else
                                                {
                                                    sw.WriteLine(dd.Bytes.ToStringDB());
                                                }
                                            }
                                            // The comparison with Count - 1 leaves out the
                                            // separator after the last member. For three members
                                            // the text reads a = 1, b = 2, c = 3, followed by the
                                            // WHERE line.
                                            if (x != myValueGroup.Count - 1)
                                                sw.Write(", ");
                                        }
                                        // The filter uses endSetting.UKey, the same value as
                                        // LOG_Key. Every update in this method keys on PointKey
                                        // alone and therefore changes all rows carrying that key.
                                        sw.WriteLine("where PointKey='" + endSetting.UKey + "'");
                                        SQL_Update_One = sw.ToString();

                                        #endregion
                                    }
                                    #endregion
                                    // The B texts serve the companion table, which uses the
                                    // single-point layout. The whole raw block goes into
                                    // DataBytes, and DataNumbers is fixed at 0 because a group has
                                    // no single number. Apart from that, its key, header and audit
                                    // columns match the single-data insert.
                                    sw = new StringWriter();
                                    #region "케쉬 작성 삽입쿼리 B모드"
                                    if (isExistQuery)
                                    {
                                        #region "쿼리를 제작함 B모드"
                                        if (Header_Mode == BD_HEADERTYPE.SimSTEP)
                                        {
                                            sw.WriteLine("insert into " + BableNameApp + "(SiteKey, ServiceKey, PointKey, Version, DataBytes, DataNumbers, Alarm, Step, CurrentTime, DeltaTime, RegDate, RegUserID, RegUserName)");
                                            sw.Write("values('");
                                            sw.Write(GetData(DefaultData, "SiteKey", ""));
                                            sw.Write("', '");
                                            sw.Write(GetData(DefaultData, "ServiceKey", ""));
                                            sw.Write("', '");
                                            sw.Write(endSettingGroup.UKey);
                                            sw.Write("', ");
                                            // endSettingGroup is the same object as endSetting,
                                            // since both are data.setting. The UKey and Version
                                            // written here therefore equal those in the main
                                            // table's row.
                                            sw.Write(endSettingGroup.Version);
                                            sw.Write(", ");
                                            // The raw block's text was computed once into __BYTE.
                                            // This length test uses __BYTECOUNT, the length of the
                                            // whole block, not the length of any member's bytes.
                                            if (ByteMax > 0 && __BYTECOUNT > ByteMax)
                                            {
                                                sw.Write(SaveStringByte);
                                            }
                                            else
                                            {
                                                sw.Write(__BYTE);
                                            }
                                            sw.Write(", ");
                                            // DataNumbers is written as the literal 0 in both the
                                            // insert and the update of the companion table. The
                                            // group's real values live only in the main table's
                                            // member columns.
                                            sw.Write("0");
                                            sw.Write(", ");
                                            sw.Write(myAlarm);
                                            sw.Write(", ");
                                            sw.Write(Header_1.NStep);
                                            sw.Write(", ");
                                            sw.Write(Header_1.CurrentTime);
                                            sw.Write(", ");
                                            sw.Write(Header_1.DeltaTime);
                                            sw.Write(", '");
                                            sw.Write(DBCurrentTime.ToStringDBMIL(true, DataBaseType.Dalderex));
                                            sw.Write("', '");
                                            sw.Write(GetData(DefaultData, "RegUserID", ""));
                                            sw.Write("', '");
                                            sw.Write(GetData(DefaultData, "RegUserName", ""));
                                            sw.Write("')");
                                            sw.WriteLine();
                                        }
                                        else if (Header_Mode == BD_HEADERTYPE.Time)
                                        {
                                            sw.WriteLine("insert into " + BableNameApp + "(SiteKey, ServiceKey, PointKey, Version, DataBytes, DataNumbers, Alarm, Step, TimeCreate, RegDate, RegUserID, RegUserName)");
                                            sw.Write("values('");
                                            sw.Write(GetData(DefaultData, "SiteKey", ""));
                                            sw.Write("', '");
                                            sw.Write(GetData(DefaultData, "ServiceKey", ""));
                                            sw.Write("', '");
                                            sw.Write(endSettingGroup.UKey);
                                            sw.Write("', ");
                                            sw.Write(endSettingGroup.Version);
                                            sw.Write(", ");
                                            if (ByteMax > 0 && __BYTECOUNT > ByteMax)
                                            {
                                                sw.Write(SaveStringByte);
                                            }
                                            else
                                            {
                                                sw.Write(__BYTE);
                                            }
                                            sw.Write(", ");
                                            sw.Write("0");
                                            sw.Write(", ");
                                            sw.Write(myAlarm);
                                            sw.Write(", ");
                                            sw.Write(Header_2.Step);
                                            sw.Write(", '");
                                            sw.Write(Header_2.Time.ToStringDBMIL(true, DataBaseType.Dalderex));
                                            sw.Write("', '");
                                            sw.Write(DBCurrentTime.ToStringDBMIL(true, DataBaseType.Dalderex));
                                            sw.Write("', '");
                                            sw.Write(GetData(DefaultData, "RegUserID", ""));
                                            sw.Write("', '");
                                            sw.Write(GetData(DefaultData, "RegUserName", ""));
                                            sw.Write("')");
                                            sw.WriteLine();
                                        }
                                        else if (Header_Mode == BD_HEADERTYPE.BD)
                                        {
                                            sw.WriteLine("insert into " + BableNameApp + "(SiteKey, ServiceKey, PointKey, JobKey, SimNo, Version, DataBytes, DataNumbers, Alarm, Step, TimeCreate, TimeRemote, TimeServer, TimeReceive, RegDate, RegUserID, RegUserName)");
                                            sw.Write("values('");
                                            sw.Write(GetData(DefaultData, "SiteKey", ""));
                                            sw.Write("', '");
                                            sw.Write(GetData(DefaultData, "ServiceKey", ""));
                                            sw.Write("', '");
                                            sw.Write(endSettingGroup.UKey);
                                            sw.Write("', '");
                                            sw.Write(("" + Header_3.JobKey).Replace("'", "''"));
                                            sw.Write("', ");
                                            sw.Write(Header_3.SimNo);
                                            sw.Write(", ");
                                            sw.Write(endSettingGroup.Version);
                                            sw.Write(", ");
                                            if (ByteMax > 0 && __BYTECOUNT > ByteMax)
                                            {
                                                sw.Write(SaveStringByte);
                                            }
                                            else
                                            {
                                                sw.Write(__BYTE);
                                            }
                                            sw.Write(", ");
                                            sw.Write("0");
                                            sw.Write(", ");
                                            sw.Write(myAlarm);
                                            sw.Write(", ");
                                            sw.Write(Header_3.Step);
                                            sw.Write(", '");
                                            sw.Write(Header_3.TimeCreate.ToStringDBMIL(true, DataBaseType.Dalderex));
                                            sw.Write("','");
                                            sw.Write(Header_3.TimeRemote.ToStringDBMIL(true, DataBaseType.Dalderex));
                                            sw.Write("','");
                                            sw.Write(Header_3.TimeServer.ToStringDBMIL(true, DataBaseType.Dalderex));
                                            sw.Write("','");
                                            sw.Write(Header_3.TimeBD.ToStringDBMIL(true, DataBaseType.Dalderex));
                                            sw.Write("', '");
                                            sw.Write(DBCurrentTime.ToStringDBMIL(true, DataBaseType.Dalderex));
                                            sw.Write("', '");
                                            sw.Write(GetData(DefaultData, "RegUserID", ""));
                                            sw.Write("', '");
                                            sw.Write(GetData(DefaultData, "RegUserName", ""));
                                            sw.Write("')");
                                            sw.WriteLine();
                                        }
                                        // SQL_Insert_Re ends with a line break, unlike
                                        // SQL_Insert_One; otherwise it is used the same way, with
                                        // the token replaced by the companion table name when it
                                        // is inserted.
                                        SQL_Insert_Re = sw.ToString();
                                        #endregion
                                        // The B update text rewrites DataBytes, DataNumbers, the
                                        // alarm, the header fields and the update audit columns of
                                        // the companion row matched by PointKey. It has no member
                                        // assignments, so the header part ends without a trailing
                                        // comma and the WHERE line follows directly.
                                        sw = new StringWriter();
                                        #region "케쉬 작성 업데이트 쿼리 B모드"
                                        if (Header_Mode == BD_HEADERTYPE.SimSTEP)
                                        {
                                            sw.WriteLine("update " + BableNameApp + " Set");
                                            sw.WriteLine("Version = " + endSettingGroup.Version + ",");
                                            sw.Write("DataBytes = ");
                                            if (ByteMax > 0 && __BYTECOUNT > ByteMax)
                                            {
                                                sw.Write(SaveStringByte);
                                            }
                                            else
                                            {
                                                sw.Write(__BYTE);
                                            }
                                            sw.WriteLine(",");
                                            sw.WriteLine("DataNumbers = " + "0" + ",");
                                            sw.WriteLine("Alarm = " + myAlarm + ",");
                                            sw.WriteLine("Step = " + Header_1.NStep + ",");
                                            sw.WriteLine("CurrentTime = " + Header_1.CurrentTime + ",");
                                            sw.WriteLine("DeltaTime = " + Header_1.DeltaTime + ",");
                                            sw.WriteLine("UpdateDate = '" + DBCurrentTime.ToStringDBMIL(true, DataBaseType.Dalderex) + "',");
                                            sw.WriteLine("UpdateUserID = '" + GetData(DefaultData, "RegUserID", "") + "',");
                                            sw.WriteLine("UpdateUserName = '" + GetData(DefaultData, "RegUserName", "") + "' ");
                                            sw.WriteLine("where PointKey='" + endSettingGroup.UKey + "'");
                                        }
                                        else if (Header_Mode == BD_HEADERTYPE.Time)
                                        {
                                            sw.WriteLine("update " + BableNameApp + " Set");
                                            // In Time and BD modes, this text writes
                                            // endSetting.Version while the SimSTEP branch writes
                                            // endSettingGroup.Version. Both refer to one object,
                                            // so the stored value is the same.
                                            sw.WriteLine("Version =  " + endSetting.Version + ",");
                                            sw.Write("DataBytes = ");
                                            if (ByteMax > 0 && __BYTECOUNT > ByteMax)
                                            {
                                                sw.Write(SaveStringByte);
                                            }
                                            else
                                            {
                                                sw.Write(__BYTE);
                                            }
                                            sw.WriteLine(",");
                                            sw.WriteLine("DataNumbers = " + "0" + ",");
                                            sw.WriteLine("Alarm = " + myAlarm + ",");
                                            sw.WriteLine("Step = " + Header_2.Step + ",");
                                            sw.WriteLine("TimeCreate = '" + Header_2.Time.ToStringDBMIL(true, DataBaseType.Dalderex) + "',");
                                            sw.WriteLine("UpdateDate = '" + DBCurrentTime.ToStringDBMIL(true, DataBaseType.Dalderex) + "',");
                                            sw.WriteLine("UpdateUserID = '" + GetData(DefaultData, "RegUserID", "") + "',");
                                            sw.WriteLine("UpdateUserName =  '" + GetData(DefaultData, "RegUserName", "") + "'");
                                            sw.WriteLine("where PointKey='" + endSettingGroup.UKey + "'");
                                        }
                                        else if (Header_Mode == BD_HEADERTYPE.BD)
                                        {
                                            sw.WriteLine("update " + BableNameApp + " Set");
                                            sw.WriteLine("JobKey = '" + ("" + Header_3.JobKey).Replace("'", "''") + "',");
                                            sw.WriteLine("SimNo = " + Header_3.SimNo + ",");
                                            sw.WriteLine("Version =  " + endSetting.Version + ",");
                                            sw.Write("DataBytes = ");
                                            if (ByteMax > 0 && __BYTECOUNT > ByteMax)
                                            {
                                                sw.Write(SaveStringByte);
                                            }
                                            else
                                            {
                                                sw.Write(__BYTE);
                                            }
                                            sw.WriteLine(",");
                                            sw.WriteLine("DataNumbers =  " + "0" + ",");
                                            sw.WriteLine("Alarm = " + myAlarm + ",");
                                            sw.WriteLine("Step = " + Header_3.Step + ",");
                                            sw.WriteLine("TimeCreate = '" + Header_3.TimeCreate.ToStringDBMIL(true, DataBaseType.Dalderex) + "',");
                                            sw.WriteLine("TimeRemote = '" + Header_3.TimeRemote.ToStringDBMIL(true, DataBaseType.Dalderex) + "',");
                                            sw.WriteLine("TimeServer = '" + Header_3.TimeServer.ToStringDBMIL(true, DataBaseType.Dalderex) + "',");
                                            sw.WriteLine("TimeReceive = '" + Header_3.TimeBD.ToStringDBMIL(true, DataBaseType.Dalderex) + "',");
                                            sw.WriteLine("UpdateDate = '" + DBCurrentTime.ToStringDBMIL(true, DataBaseType.Dalderex) + "',");
                                            sw.WriteLine("UpdateUserID = '" + GetData(DefaultData, "RegUserID", "") + "',");
                                            sw.WriteLine("UpdateUserName =  '" + GetData(DefaultData, "RegUserName", "") + "'");
                                            sw.WriteLine("where PointKey='" + endSettingGroup.UKey + "'");
                                        }
                                        SQL_Update_Re = sw.ToString();
                                        #endregion

                                    }
                                    #endregion
                                }
                                else
                                {
                                    // The commander branch builds field lists on SqlCommander
                                    // objects instead of text. CMD_One serves the main table with
                                    // one field per member, and CMD_Re serves the companion table
                                    // with DataBytes and DataNumbers. Both start as Insert
                                    // commands and are later switched between Insert and Update
                                    // and pointed at a table through DBTable.
                                    switch (saveMode)
                                    {
                                        case BDDataSaveMode.Insert:
                                        case BDDataSaveMode.InsertNoneExecute:
                                        case BDDataSaveMode.BulkInsert:
                                            // CMD_One is created with this database's OpenDBKey,
                                            // DBConn and the current main table name. Because of
                                            // the build-once rule, later passes reuse this same
                                            // object and only change its DBTable, type and WHERE.
                                            CMD_One = new SqlCommander(DBClass.OpenDBKey, DBClass.DBConn, sTableName, CommanderType.Insert, "", "");
                                            // The commander reads the lowercase keys sitekey,
                                            // servicekey, userid and username from DefaultData,
                                            // adds a field only when the key exists, and trims the
                                            // value with ToTrim. The text path instead reads
                                            // SiteKey, ServiceKey, RegUserID and RegUserName
                                            // through GetData.
                                            if (DefaultData != null && DefaultData.ContainsKey("sitekey"))
                                                CMD_One.Add("sitekey", DefaultData["sitekey"].ToTrim());
                                            if (DefaultData != null && DefaultData.ContainsKey("servicekey"))
                                                CMD_One.Add("servicekey", DefaultData["servicekey"].ToTrim());

                                            // Header fields are added under the same column names
                                            // the text path uses. Their raw values are passed
                                            // rather than formatted text, so DateTime and numeric
                                            // header values keep their types.
                                            if (Header_Mode == BD_HEADERTYPE.SimSTEP)
                                            {
                                                CMD_One.Add("PointKey", endSetting.UKey);
                                                CMD_One.Add("Version", endSetting.Version);
                                                CMD_One.Add("Alarm", myAlarm);
                                                CMD_One.Add("Step", Header_1.NStep);
                                                CMD_One.Add("CurrentTime", Header_1.CurrentTime);
                                                CMD_One.Add("DeltaTime", Header_1.DeltaTime);
                                            }
                                            else if (Header_Mode == BD_HEADERTYPE.Time)
                                            {
                                                CMD_One.Add("PointKey", endSetting.UKey);
                                                CMD_One.Add("Version", endSetting.Version);
                                                CMD_One.Add("Alarm", myAlarm);
                                                CMD_One.Add("Step", Header_2.Step);
                                                CMD_One.Add("TimeCreate", Header_2.Time);
                                            }
                                            else if (Header_Mode == BD_HEADERTYPE.BD)
                                            {
                                                CMD_One.Add("PointKey", endSetting.UKey);
                                                CMD_One.Add("JobKey", Header_3.JobKey);
                                                CMD_One.Add("SimNo", Header_3.SimNo);
                                                CMD_One.Add("Version", endSetting.Version);
                                                CMD_One.Add("Alarm", myAlarm);
                                                CMD_One.Add("Step", Header_3.Step);
                                                CMD_One.Add("TimeCreate", Header_3.TimeCreate);
                                                CMD_One.Add("TimeRemote", Header_3.TimeRemote);
                                                CMD_One.Add("TimeServer", Header_3.TimeServer);
                                                CMD_One.Add("TimeReceive", Header_3.TimeBD);
                                            }

                                            // Member fields mirror the text conversions but keep
                                            // native types, each member's field named by its
                                            // ColumnName as it stands.
                                            for (int x = 0; x < myValueGroup.Count; x++)
                                            {
                                                BD_DATA dd = myValueGroup[x];
                                                KeySetting tSetting = dd.setting;
                                                DBTypeResult dbtypeResult = BD_DEFINE.DataTypeToDBType(tSetting.DataType, tSetting.ByteMax);

                                                if (dbtypeResult.DBFieldTypeMode == BDDBFieldType.BOOL)
                                                {
                                                    if (tSetting.isCanBool)
                                                    {
                                                        CMD_One.Add(dd.ColumnName, dd.Value.ToBool());
                                                    }
                                                    else
                                                        CMD_One.Add(dd.ColumnName, dd.ValueText.ToDouble());
                                                }
                                                else if (dbtypeResult.DBFieldTypeMode == BDDBFieldType.Time)
                                                {
                                                    CMD_One.Add(dd.ColumnName, dd.Value.ToDateTime());
                                                }
                                                else if (dbtypeResult.DBFieldTypeMode == BDDBFieldType.String)
                                                {
                                                    CMD_One.Add(dd.ColumnName, dd.ValueText);
                                                }
                                                else if (dbtypeResult.DBFieldTypeMode == BDDBFieldType.Strings)
                                                {
                                                    // A Strings member is joined with Var.spField
                                                    // exactly as in the text path. The commander
                                                    // receives the joined string, or whatever
                                                    // ToAppendString returns for a null array.
                                                    string[] ss = dd.Value as string[];
                                                    CMD_One.Add(dd.ColumnName, ss.ToAppendString(Var.spField));
                                                }
                                                else if (dbtypeResult.DBFieldTypeMode == BDDBFieldType.Bytes)
                                                {
                                                    // Bytes members are added as the raw array. The
                                                    // commander path has no ByteMax test, so payloads of
                                                    // any length go in unchanged.
                                                    CMD_One.Add(dd.ColumnName, dd.Bytes);
                                                }
                                            }

                                            // 공통 필드명
                                            CMD_One.Add("regdate", DBCurrentTime);
                                            // Registration audit fields use DBCurrentTime and the
                                            // DefaultData user keys. Each user field is added only
                                            // when its key exists, while the regdate field is
                                            // always added.
                                            if (DefaultData != null && DefaultData.ContainsKey("userid"))
                                                CMD_One.Add("reguserid", DefaultData["userid"].ToTrim());
                                            if (DefaultData != null && DefaultData.ContainsKey("username"))
                                                CMD_One.Add("regusername", DefaultData["username"].ToTrim());

                                            // These three names are marked insert-only, and the
                                            // updatedate, updateuserid and updateusername fields
                                            // below are marked update-only. The same commander is
                                            // later switched between Insert and Update, and the
                                            // marks record which statement each audit set belongs
                                            // to.
                                            CMD_One.AddOnlyInsertField("regdate");
                                            CMD_One.AddOnlyInsertField("reguserid");
                                            CMD_One.AddOnlyInsertField("regusername");

                                            // updatedate gets the same DBCurrentTime as regdate,
                                            // so a row inserted and a row updated in the same call
                                            // carry identical timestamps.
                                            CMD_One.Add("updatedate", DBCurrentTime);
                                            if (DefaultData != null && DefaultData.ContainsKey("userid"))
                                                CMD_One.Add("updateuserid", DefaultData["userid"].ToTrim());
                                            if (DefaultData != null && DefaultData.ContainsKey("username"))
                                                CMD_One.Add("updateusername", DefaultData["username"].ToTrim());

                                            CMD_One.AddOnlyUpdateField("updatedate");
                                            CMD_One.AddOnlyUpdateField("updateuserid");
                                            CMD_One.AddOnlyUpdateField("updateusername");

                                            // CMD_Re is bound to the companion table name. It
                                            // carries the same key, header and audit fields as
                                            // CMD_One but, instead of member columns, the whole
                                            // raw block as DataBytes.
                                            CMD_Re = new SqlCommander(DBClass.OpenDBKey, DBClass.DBConn, sTableNameCompressor, CommanderType.Insert, "", "");

                                            if (DefaultData != null && DefaultData.ContainsKey("sitekey"))
                                                CMD_Re.Add("sitekey", DefaultData["sitekey"].ToTrim());
                                            if (DefaultData != null && DefaultData.ContainsKey("servicekey"))
                                                CMD_Re.Add("servicekey", DefaultData["servicekey"].ToTrim());
                                            if (Header_Mode == BD_HEADERTYPE.SimSTEP)
                                            {
                                                CMD_Re.Add("PointKey", endSetting.UKey);
                                                CMD_Re.Add("Version", endSetting.Version);
                                                CMD_Re.Add("Alarm", myAlarm);
                                                CMD_Re.Add("Step", Header_1.NStep);
                                                CMD_Re.Add("CurrentTime", Header_1.CurrentTime);
                                                CMD_Re.Add("DeltaTime", Header_1.DeltaTime);
                                            }
                                            else if (Header_Mode == BD_HEADERTYPE.Time)
                                            {
                                                CMD_Re.Add("PointKey", endSetting.UKey);
                                                CMD_Re.Add("Version", endSetting.Version);
                                                CMD_Re.Add("Alarm", myAlarm);
                                                CMD_Re.Add("Step", Header_2.Step);
                                                CMD_Re.Add("TimeCreate", Header_2.Time);
                                            }
                                            else if (Header_Mode == BD_HEADERTYPE.BD)
                                            {
                                                CMD_Re.Add("PointKey", endSetting.UKey);
                                                CMD_Re.Add("JobKey", Header_3.JobKey);
                                                CMD_Re.Add("SimNo", Header_3.SimNo);
                                                CMD_Re.Add("Version", endSetting.Version);
                                                CMD_Re.Add("Alarm", myAlarm);
                                                CMD_Re.Add("Step", Header_3.Step);
                                                CMD_Re.Add("TimeCreate", Header_3.TimeCreate);
                                                CMD_Re.Add("TimeRemote", Header_3.TimeRemote);
                                                CMD_Re.Add("TimeServer", Header_3.TimeServer);
                                                CMD_Re.Add("TimeReceive", Header_3.TimeBD);
                                            }

                                            // DataBytes receives endBytesGroup, the same array
                                            // whose text form fills the B texts, so both paths
                                            // store an identical payload.
                                            CMD_Re.Add("DataBytes", endBytesGroup);
                                            // DataNumbers is given the string "0" rather than a
                                            // number. For group data there is no single numeric
                                            // value to store.
                                            CMD_Re.Add("DataNumbers", "0");

                                            // 공통 필드명
                                            CMD_Re.Add("regdate", DBCurrentTime);
                                            if (DefaultData != null && DefaultData.ContainsKey("userid"))
                                                CMD_Re.Add("reguserid", DefaultData["userid"].ToTrim());
                                            if (DefaultData != null && DefaultData.ContainsKey("username"))
                                                CMD_Re.Add("regusername", DefaultData["username"].ToTrim());

                                            CMD_Re.AddOnlyInsertField("regdate");
                                            CMD_Re.AddOnlyInsertField("reguserid");
                                            CMD_Re.AddOnlyInsertField("regusername");

                                            CMD_Re.Add("updatedate", DBCurrentTime);
                                            if (DefaultData != null && DefaultData.ContainsKey("userid"))
                                                CMD_Re.Add("updateuserid", DefaultData["userid"].ToTrim());
                                            if (DefaultData != null && DefaultData.ContainsKey("username"))
                                                CMD_Re.Add("updateusername", DefaultData["username"].ToTrim());

                                            CMD_Re.AddOnlyUpdateField("updatedate");
                                            CMD_Re.AddOnlyUpdateField("updateuserid");
                                            CMD_Re.AddOnlyUpdateField("updateusername");

                                            break;
                                        // Update and InsertUpdate build nothing here, so CMD_One
                                        // and CMD_Re stay null. Every later switch has empty cases
                                        // for these modes, so in them no rows are written or
                                        // deleted.
                                        case BDDataSaveMode.Update:
                                            break;
                                        case BDDataSaveMode.InsertUpdate:
                                            break;
                                        default:
                                            // 지정된 것이 없으므로 수행하지 않는다
                                            break;
                                    }
                                }

                                // isCloseCmd becomes true even when the mode built nothing, so the
                                // build is attempted once per call for the whole DBSaveFlag loop.
                                // It stays false when a database was closed, which lets the next
                                // open database do the build instead.
                                isCloseCmd = true;
                                Debug.AddProcess("ixlaVel.BD", "SaveBDData", LOG_Body + " " + SaveTargetType.ToString() + " Cache 생성 완료", ProcessTypeFlag.InProcess);
                            }
                            #endregion

                            // Two sets of flags are needed because group data writes two tables.
                            // isInsert, isUpdate and QueryDelOnly belong to the main table.
                            // isInsertOne, isUpdateOne and QueryDelOnly_Sub1 belong to the
                            // companion table. An empty delete text means no delete is run.
                            bool isInsert = false;
                            bool isUpdate = false;
                            bool isInsertOne = false;
                            bool isUpdateOne = false;
                            string QueryDelOnly = "";
                            string QueryDelOnly_Sub1 = "";

                            #region "데이터 블럭, 입력할지 갱신할지 확인합니다"
                            // History rows are always appended, so only the main-table flag is
                            // set. The companion table gets no insert, update or delete for
                            // History.
                            if (StoreDataType.History == tmpSaveType)
                            {
                                isInsert = true;
                            }
                            else if (StoreDataType.Real == tmpSaveType)
                            {
                                #region "실시간 체크"
                                Debug.AddProcess("ixlaVel.BD", "SaveBDData", LOG_Body + " " + SaveTargetType.ToString() + " Real 체크 시작", ProcessTypeFlag.InProcess);
                                // Real keeps one row per point in each database. The first save
                                // counts rows for the PointKey, and later saves rely on the cached
                                // flag instead of querying. The cache key joins the database's
                                // OpenDBKey with the hint key, for example OpenDBKey plus UKey
                                // plus "_DA_group", so each database and each table family is
                                // tracked separately.
                                string HintKey = LOG_Key + "_DA_group";
                                int dataCount = 0;
                                // The setting's nvTableDRCheckLock is held across the lookup, the
                                // count and the flag write. Two saves for the same setting
                                // therefore cannot both find no flag, both count zero and both
                                // insert.
                                lock (endSetting.nvTableDRCheckLock)
                                {
                                    // A null from nvTableDRCheck.Get means this database and hint
                                    // key have not been seen since the cache was filled, so the
                                    // table itself must be asked whether the point's row exists.
                                    if (nvTableDRCheck.Get(DBClass.OpenDBKey + HintKey) is null)
                                    {
                                        string SQL = "select count(*) from " + sTableName + " where PointKey='" + LOG_Key + "'";
                                        // The count comes from ExecuteScalar's ResultInt and
                                        // includes every row with this PointKey in the current
                                        // main table.
                                        dataCount = DBClass.ExecuteScalar(SQL).ResultInt;
                                    }
                                    else
                                    {
                                        dataCount = nvTableDRCheck.Get(DBClass.OpenDBKey + HintKey).ToInteger();
                                    }
                                    // With 0 rows the point is inserted; with 1 or more, its
                                    // existing rows are updated by PointKey. A cached flag reads
                                    // as 1, so it always leads to an update.
                                    if (dataCount > 0)
                                    {
                                        isUpdate = true;
                                    }
                                    else
                                    {
                                        isInsert = true;
                                    }
                                    // The flag is written as "1" before the insert or update runs.
                                    // Every later call for this database and key then chooses
                                    // update without querying the count.
                                    nvTableDRCheck.Set(DBClass.OpenDBKey + HintKey, "1");
                                }

                                // The companion table has its own hint key, "_DA_Group_One", and
                                // its own count, because the two tables are checked independently.
                                // For example, the main table may already hold the point's row
                                // while the companion table does not.
                                HintKey = LOG_Key + "_DA_Group_One";
                                dataCount = 0;
                                lock (endSetting.nvTableDRCheckLock)
                                {
                                    if (nvTableDRCheck.Get(DBClass.OpenDBKey + HintKey) is null)
                                    {
                                        string SQL = "select count(*) from " + sTableNameCompressor + " where PointKey='" + LOG_Key + "'";
                                        dataCount = DBClass.ExecuteScalar(SQL).ResultInt;
                                    }
                                    else
                                    {
                                        dataCount = nvTableDRCheck.Get(DBClass.OpenDBKey + HintKey).ToInteger();
                                    }
                                    if (dataCount > 0)
                                    {
                                        isUpdateOne = true;
                                    }
                                    else
                                    {
                                        isInsertOne = true;
                                    }
                                    nvTableDRCheck.Set(DBClass.OpenDBKey + HintKey, "1");
                                }
                                Debug.AddProcess("ixlaVel.BD", "SaveBDData", LOG_Body + " " + SaveTargetType.ToString() + " Real 체크 완료", ProcessTypeFlag.InProcess);
                                #endregion
                            }
                            else if (StoreDataType.Recent == tmpSaveType)
                            {
                                // Recent keeps a time window: both tables get a new row on every
                                // save, and old rows are removed by the deletes built below.
                                isInsert = true;
                                isInsertOne = true;
                                // SimSTEP rows have no TimeCreate column, so no delete is built
                                // for them and their Recent tables are not trimmed by this method.
                                if (Header_Mode == BD_HEADERTYPE.SimSTEP)
                                {

                                }
                                else if (Header_Mode == BD_HEADERTYPE.Time || Header_Mode == BD_HEADERTYPE.BD)
                                {
                                    // DelManageCheck is a minimum interval in minutes. When it is
                                    // positive, the delete covers the whole table and is throttled
                                    // per database and table. When it is 0 or negative, every save
                                    // deletes old rows of its own PointKey.
                                    if (DelManageCheck > 0)
                                    {
                                        #region "Recent 데이터 삭제 코드 체크"
                                        // Throttle entries are keyed by the database HashCode
                                        // joined with the table name, so each table in each
                                        // database has its own timer.
                                        string keyName = dbsetting.HashCode + sTableName;
                                        RecentDelCheck appData = null;
                                        // DelCheckLocking guards only the shared dictionary. The
                                        // entry's own LockObject guards its LastTime, so time
                                        // checks on different tables do not wait on each other.
                                        lock (DelCheckLocking)
                                        {
                                            if (DelCheckLock.ContainsKey(keyName))
                                            {
                                                appData = DelCheckLock[keyName];
                                            }
                                            else
                                            {
                                                appData = new RecentDelCheck();
                                                // A new entry starts its timer now. The first
                                                // table-wide delete therefore happens only after
                                                // DelManageCheck minutes have passed, not on the
                                                // first save.
                                                appData.LastTime = DateTime.Now;
                                                appData.LockObject = new object();
                                                DelCheckLock.Add(keyName, appData);
                                            }
                                        }

                                        // Holding the entry's lock across the time test and the
                                        // LastTime reset ensures that, of several concurrent saves
                                        // hitting the same table, only one builds the delete for a
                                        // given interval.
                                        lock (appData.LockObject)
                                        {
                                            // With DelManageCheck at 10, a save 12 minutes after
                                            // the last delete builds a new delete and resets
                                            // LastTime, while a save 7 minutes after builds none.
                                            // LastTime is reset when the text is built, before it
                                            // is executed.
                                            if (DateTime.Now.Subtract(appData.LastTime).TotalMinutes >= DelManageCheck)
                                            {
                                                appData.LastTime = DateTime.Now;
                                                // The cutoff is the block's receive time minus
                                                // RecentMaxMinute, not the wall clock. With
                                                // RecentMaxMinute at 60, rows whose TimeCreate is 60
                                                // or more minutes older than BDRecvTime are removed
                                                // for all points in the table.
                                                QueryDelOnly = "delete from " + sTableName + " where TimeCreate <= '" + BDRecvTime.AddMinutes(-RecentMaxMinute).ToStringDBMIL(true, DataBaseType.Dalderex) + "'";
                                            }
                                        }

                                        // The companion table gets its own timer key and its own
                                        // delete text in QueryDelOnly_Sub1, with the same
                                        // RecentMaxMinute cutoff.
                                        keyName = dbsetting.HashCode + sTableNameCompressor;
                                        appData = null;
                                        lock (DelCheckLocking)
                                        {
                                            if (DelCheckLock.ContainsKey(keyName))
                                            {
                                                appData = DelCheckLock[keyName];
                                            }
                                            else
                                            {
                                                appData = new RecentDelCheck();
                                                appData.LastTime = DateTime.Now;
                                                appData.LockObject = new object();
                                                DelCheckLock.Add(keyName, appData);
                                            }
                                        }

                                        lock (appData.LockObject)
                                        {
                                            if (DateTime.Now.Subtract(appData.LastTime).TotalMinutes >= DelManageCheck)
                                            {
                                                appData.LastTime = DateTime.Now;
                                                // The companion delete is throttled independently,
                                                // so on a given save the main table may be trimmed
                                                // while the companion table is not, or the reverse.
                                                QueryDelOnly_Sub1 = "delete from " + sTableNameCompressor + " where TimeCreate <= '" + BDRecvTime.AddMinutes(-RecentMaxMinute).ToStringDBMIL(true, DataBaseType.Dalderex) + "'";
                                            }
                                        }
                                        #endregion
                                    }
                                    else
                                    {
                                        // Without throttling, each save removes only its own
                                        // point's old rows from both tables, using the same
                                        // receive-time cutoff.
                                        QueryDelOnly = "delete from " + sTableName + " where PointKey='" + LOG_Key + "' and TimeCreate <= '" + BDRecvTime.AddMinutes(-RecentMaxMinute).ToStringDBMIL(true, DataBaseType.Dalderex) + "'";
                                        QueryDelOnly_Sub1 = "delete from " + sTableNameCompressor + " where PointKey='" + LOG_Key + "' and TimeCreate <= '" + BDRecvTime.AddMinutes(-RecentMaxMinute).ToStringDBMIL(true, DataBaseType.Dalderex) + "'";
                                    }
                                }
                            }
                            #endregion  // END 삽입 갱신 할것을 체크합니다
                            #region "3.2 쿼리에 따라 생성된다"
                            // Insert and update are exclusive for the main table. A delete, if one
                            // was built, runs after whichever of them happened.
                            if (isInsert)
                            {
                                #region "쿼리를 삽입한다 1모드"
                                Debug.AddProcess("ixlaVel.BD", "SaveBDData", LOG_Body + " " + SaveTargetType.ToString() + " 추가(insert) 시작", ProcessTypeFlag.InProcess);

                                // The text and commander paths are chosen by saveMode alone; the
                                // flags set above only decide which statement of the chosen path
                                // runs.
                                if (saveMode == BDDataSaveMode.QueryCreate || saveMode == BDDataSaveMode.QueryCreateNoneExecute)
                                {
                                    // The cached text is copied into eachResult with its
                                    // table-name token replaced by this pass's table. The cached
                                    // original keeps its token and stays reusable for the next
                                    // store type or database.
                                    eachResult.SQL = SQL_Insert_One;
                                    eachResult.SQL = eachResult.SQL.Replace(BableNameApp, sTableName);

                                    // Operator precedence groups this as (QueryCreateNoneExecute &
                                    // isMakeCommand && not Real) || (!isMakeCommand &&
                                    // QueryCreateNoneExecute). With isMakeCommand false it reduces
                                    // to saveMode == QueryCreateNoneExecute. That mode only queues
                                    // the text in the per-database merge collector, while
                                    // QueryCreate executes it now.
                                    if (saveMode == BDDataSaveMode.QueryCreateNoneExecute & isMakeCommand && tmpSaveType != StoreDataType.Real || (!isMakeCommand && saveMode == BDDataSaveMode.QueryCreateNoneExecute))
                                    {
                                        if (cTextMerge != null) cTextMerge.AddQuery(sTableName, eachResult.SQL);
                                    }
                                    else
                                    {
                                        // The text runs through ExecuteNoneQuery. On error the SQL
                                        // exception text becomes the message, isSuccess becomes
                                        // false, and the method returns without trying the
                                        // remaining tables or databases.
                                        ExecuteNoneQueryResult result = DBClass.ExecuteNoneQuery(eachResult.SQL, false);
                                        if (result.Error)
                                        {
                                            retData.isSuccess = !result.Error;
                                            retData.Message = result.SqlException;
                                            return retData;
                                        }
                                    }
                                }
                                else
                                {
                                    // The three insert-capable modes share one case. The if chain
                                    // inside picks among buffering, rendering only and executing,
                                    // and the Update and InsertUpdate cases do nothing.
                                    switch (saveMode)
                                    {
                                        case BDDataSaveMode.Insert:
                                        case BDDataSaveMode.InsertNoneExecute:
                                        case BDDataSaveMode.BulkInsert:
                                            // CMD_One may come from an earlier pass in which the
                                            // update branch switched it to Update with a PointKey
                                            // filter. Before inserting, it is therefore pointed at
                                            // this pass's table, forced back to Insert, and its
                                            // WHERE cleared.
                                            CMD_One.DBTable = sTableName;
                                            if (CMD_One.ExeType != CommanderType.Insert || CMD_One.CMDType != CommanderType.Insert)
                                            {
                                                CMD_One.CMDType = CMD_One.ExeType = CommanderType.Insert;
                                            }

                                            // Clearing the WHERE matters because an insert built
                                            // by the commander must not carry the PointKey filter
                                            // left over from an earlier update.
                                            if (CMD_One.Where != "")
                                                CMD_One.Where = ("");

                                            if (saveMode == BDDataSaveMode.BulkInsert)
                                            {
                                                // In BulkInsert mode Real rows are still executed at
                                                // once, not buffered. Only the other store types go
                                                // into the shared bulk buffer.
                                                if (tmpSaveType == StoreDataType.Real)
                                                {
                                                    ExecuteResult iresult = CMD_One.ExecuteEx(true);
                                                    eachResult.SQL = iresult.SQL;
                                                    if (!iresult.isSuccess)
                                                    {
                                                        retData.isSuccess = iresult.isSuccess;
                                                        retData.Message = iresult.ERROR;
                                                        return retData;
                                                    }
                                                }
                                                else
                                                {
                                                    // The bulk buffer key is the table name. If the
                                                    // database's manager has no buffer for it yet, one
                                                    // is created with the commander's SchemaTable and
                                                    // the Group limits, which are 1000 rows and 10
                                                    // seconds for group data.
                                                    string BulkKey = sTableName + BulkKeySuffix;
                                                    if (!bulkMan.HaveBulk(BulkKey))
                                                    {
                                                        bulkMan.CreateBulk(
                                                            BulkKey,
                                                            sTableName,
                                                            CMD_One.SchemaTable,
                                                            new BULKSETTING() { MaxSeconds = AutoSaveSecondGroup, MaxCount = BulkRowSizeGroup }
                                                            );
                                                    }
                                                    // AddData appends CMD_One's current field values to
                                                    // the buffer as one row. The rows are written to the
                                                    // table later by the BulkManager, not by this
                                                    // method.
                                                    bulkMan.AddData(BulkKey, CMD_One);
                                                }
                                                // BulkInsert reports success as soon as the row is
                                                // queued or executed.
                                                retData.isSuccess = true;
                                            }
                                            else if (saveMode == BDDataSaveMode.InsertNoneExecute)
                                            {
                                                // InsertNoneExecute only renders the commander's SQL
                                                // with MakeSql into eachResult; nothing is sent to
                                                // the database.
                                                eachResult.SQL = CMD_One.MakeSql();
                                                retData.isSuccess = true;
                                            }
                                            else if (saveMode == BDDataSaveMode.Insert)
                                            {
                                                // Insert executes at once through ExecuteEx(true)
                                                // and records the SQL that ran. A failure returns
                                                // with the commander's error text as the message.
                                                ExecuteResult iresult = CMD_One.ExecuteEx(true);
                                                eachResult.SQL = iresult.SQL;
                                                if (!iresult.isSuccess)
                                                {
                                                    retData.isSuccess = iresult.isSuccess;
                                                    retData.Message = iresult.ERROR;
                                                    return retData;
                                                }
                                            }
                                            break;
                                        case BDDataSaveMode.Update:
                                            break;
                                        case BDDataSaveMode.InsertUpdate:
                                            break;
                                    }
                                }

                                Debug.AddProcess("ixlaVel.BD", "SaveBDData", LOG_Body + " " + SaveTargetType.ToString() + " 추가(insert) 완료", ProcessTypeFlag.InProcess);
                                #endregion
                            }
                            else if (isUpdate)
                            {
                                #region "쿼리를 갱신한다 1모드"
                                Debug.AddProcess("ixlaVel.BD", "SaveBDData", LOG_Body + " " + SaveTargetType.ToString() + " Update 시작", ProcessTypeFlag.InProcess);

                                // Updates use the cached update text with its token replaced by
                                // this table, and its WHERE clause already limits it to this
                                // PointKey.
                                if (saveMode == BDDataSaveMode.QueryCreate || saveMode == BDDataSaveMode.QueryCreateNoneExecute)
                                {
                                    eachResult.SQL = SQL_Update_One;
                                    eachResult.SQL = eachResult.SQL.Replace(BableNameApp, sTableName);
                                    // QueryCreateNoneExecute queues the update and marks success,
                                    // while QueryCreate runs it immediately and returns on error.
                                    if (saveMode == BDDataSaveMode.QueryCreateNoneExecute)
                                    {
                                        retData.isSuccess = true;
                                        if (cTextMerge != null) cTextMerge.AddQuery(sTableName, eachResult.SQL);
                                    }
                                    else
                                    {
                                        ExecuteNoneQueryResult result = DBClass.ExecuteNoneQuery(eachResult.SQL, false);
                                        if (result.Error)
                                        {
                                            retData.isSuccess = !result.Error;
                                            retData.Message = result.SqlException;
                                            return retData;
                                        }
                                    }
                                }
                                else
                                {
                                    switch (saveMode)
                                    {
                                        case BDDataSaveMode.Insert:
                                        case BDDataSaveMode.InsertNoneExecute:
                                        case BDDataSaveMode.BulkInsert:
                                            // The update reuses CMD_One's fields with the type
                                            // switched to Update and a PointKey filter. The
                                            // commander is left in that state, which is why the
                                            // insert paths reset its type and WHERE before use.
                                            CMD_One.DBTable = sTableName;
                                            CMD_One.CMDType = CMD_One.ExeType = CommanderType.Update;
                                            CMD_One.Where = (" PointKey='" + LOG_Key + "'");
                                            ExecuteResult ee = CMD_One.ExecuteEx(true);
                                            // isSuccess and Message take the commander's result
                                            // even when it succeeds; only a failure returns from
                                            // the method.
                                            retData.isSuccess = ee.isSuccess;
                                            retData.Message = ee.ERROR;
                                            eachResult.SQL = ee.SQL;
                                            if (!ee.isSuccess) return retData;
                                            break;
                                    }
                                }

                                Debug.AddProcess("ixlaVel.BD", "SaveBDData", LOG_Body + " " + SaveTargetType.ToString() + " Update 완료", ProcessTypeFlag.InProcess);
                                #endregion
                            }

                            // The main-table delete runs after the insert or update of this pass.
                            if (QueryDelOnly != "")
                            {
                                #region "기존 데이터를 전부 삭제한다"
                                Debug.AddProcess("ixlaVel.BD", "SaveBDData", LOG_Body + " " + SaveTargetType.ToString() + " Delete 시작", ProcessTypeFlag.InProcess);

                                bool isDelResult = false;
                                eachResult.DelSQL = QueryDelOnly;
                                // QueryCreate, Insert and BulkInsert execute the delete right
                                // away; deletes never go through the bulk buffer.
                                // QueryCreateNoneExecute queues it in the merge collector.
                                // InsertNoneExecute leaves it only in eachResult.DelSQL.
                                if (saveMode == BDDataSaveMode.QueryCreate || saveMode == BDDataSaveMode.QueryCreateNoneExecute)
                                {
                                    if (saveMode == BDDataSaveMode.QueryCreateNoneExecute)
                                    {
                                        if (cTextMerge != null) cTextMerge.AddQuery(sTableName, eachResult.DelSQL);
                                    }
                                    else
                                    {
                                        isDelResult = true;
                                    }
                                }
                                else
                                {
                                    switch (saveMode)
                                    {
                                        case BDDataSaveMode.Insert:
                                        case BDDataSaveMode.InsertNoneExecute:
                                        case BDDataSaveMode.BulkInsert:
                                            if (saveMode == BDDataSaveMode.BulkInsert)
                                            {
                                                isDelResult = true;
                                            }
                                            else if (saveMode == BDDataSaveMode.Insert)
                                            {
                                                isDelResult = true;
                                            }
                                            break;
                                    }
                                }
                                if (isDelResult)
                                {
                                    // A delete failure ends the method like an insert failure,
                                    // with the SQL exception text as the message.
                                    ExecuteNoneQueryResult gg = DBClass.ExecuteNoneQuery(eachResult.DelSQL, false);
                                    if (gg.Error)
                                    {
                                        retData.isSuccess = !gg.Error;
                                        retData.Message = gg.SqlException;
                                        return retData;
                                    }
                                }

                                Debug.AddProcess("ixlaVel.BD", "SaveBDData", LOG_Body + " " + SaveTargetType.ToString() + " Delete 완료", ProcessTypeFlag.InProcess);
                                #endregion
                            }
                            #endregion
                            #region "One 모드일때 처리를 한다 "
                            // The companion table is written after the main table's delete. Only
                            // Real and Recent set isInsertOne or isUpdateOne, so History never
                            // writes it.
                            if (isInsertOne)
                            {
                                #region "쿼리를 삽입한다 2모드"
                                Debug.AddProcess("ixlaVel.BD", "SaveBDData", LOG_Body + " " + SaveTargetType.ToString() + " One Mode 추가(Insert) 시작", ProcessTypeFlag.InProcess);

                                if (saveMode == BDDataSaveMode.QueryCreate || saveMode == BDDataSaveMode.QueryCreateNoneExecute)
                                {
                                    // eachResult.SQL is overwritten with the companion statement.
                                    // After both tables are written, the entry shows only the
                                    // companion SQL, while TableName still names the main table.
                                    eachResult.SQL = SQL_Insert_Re;
                                    eachResult.SQL = eachResult.SQL.Replace(BableNameApp, sTableNameCompressor);
                                    // With isMakeCommand false, this again comes down to queuing
                                    // for QueryCreateNoneExecute and executing for QueryCreate,
                                    // now against the companion table's collector entry.
                                    if (saveMode == BDDataSaveMode.QueryCreateNoneExecute & isMakeCommand && tmpSaveType != StoreDataType.Real || (!isMakeCommand && saveMode == BDDataSaveMode.QueryCreateNoneExecute))
                                    {
                                        if (cTextMerge != null) cTextMerge.AddQuery(sTableNameCompressor, eachResult.SQL);
                                    }
                                    else
                                    {
                                        ExecuteNoneQueryResult result = DBClass.ExecuteNoneQuery(eachResult.SQL, false);
                                        if (result.Error)
                                        {
                                            retData.isSuccess = !result.Error;
                                            retData.Message = result.SqlException;
                                            return retData;
                                        }
                                    }
                                }
                                else
                                {
                                    switch (saveMode)
                                    {
                                        case BDDataSaveMode.Insert:
                                        case BDDataSaveMode.InsertNoneExecute:
                                        case BDDataSaveMode.BulkInsert:
                                            // CMD_Re gets the same reset as CMD_One: the companion
                                            // table name, the Insert type and an empty WHERE,
                                            // because an earlier Real pass may have left it in
                                            // Update.
                                            CMD_Re.DBTable = sTableNameCompressor;
                                            if (CMD_Re.ExeType != CommanderType.Insert || CMD_Re.CMDType != CommanderType.Insert)
                                            {
                                                CMD_Re.CMDType = CMD_Re.ExeType = CommanderType.Insert;
                                            }

                                            if (CMD_Re.Where != "")
                                                CMD_Re.Where = ("");

                                            if (saveMode == BDDataSaveMode.BulkInsert)
                                            {
                                                // Real companion rows also bypass the buffer in
                                                // BulkInsert mode, so a later Real update always
                                                // finds the row already written.
                                                if (tmpSaveType == StoreDataType.Real)
                                                {
                                                    ExecuteResult iresult = CMD_Re.ExecuteEx(true);
                                                    eachResult.SQL = iresult.SQL;
                                                    if (!iresult.isSuccess)
                                                    {
                                                        retData.isSuccess = iresult.isSuccess;
                                                        retData.Message = iresult.ERROR;
                                                        return retData;
                                                    }
                                                }
                                                else
                                                {
                                                    // The companion table has its own bulk buffer keyed
                                                    // by its own name, created with CMD_Re's schema and
                                                    // the same group limits of 1000 rows and 10 seconds.
                                                    string BulkKey = sTableNameCompressor + BulkKeySuffix;
                                                    if (!bulkMan.HaveBulk(BulkKey))
                                                    {
                                                        bulkMan.CreateBulk(
                                                            BulkKey,
                                                            sTableNameCompressor,
                                                            CMD_Re.SchemaTable,
                                                            new BULKSETTING() { MaxSeconds = AutoSaveSecondGroup, MaxCount = BulkRowSizeGroup }
                                                            );
                                                    }
                                                    bulkMan.AddData(BulkKey, CMD_Re);
                                                }
                                                retData.isSuccess = true;
                                            }
                                            else if (saveMode == BDDataSaveMode.InsertNoneExecute)
                                            {
                                                // Rendering CMD_Re here replaces the main table's
                                                // SQL already stored in eachResult, matching the
                                                // text path's behaviour.
                                                eachResult.SQL = CMD_Re.MakeSql();
                                                retData.isSuccess = true;
                                            }
                                            else if (saveMode == BDDataSaveMode.Insert)
                                            {
                                                // An immediate companion insert failure returns,
                                                // after the main table's statements for this pass
                                                // have already run.
                                                ExecuteResult iresult = CMD_Re.ExecuteEx(true);
                                                eachResult.SQL = iresult.SQL;
                                                if (!iresult.isSuccess)
                                                {
                                                    retData.isSuccess = iresult.isSuccess;
                                                    retData.Message = iresult.ERROR;
                                                    return retData;
                                                }
                                            }
                                            break;
                                        case BDDataSaveMode.Update:
                                            break;
                                        case BDDataSaveMode.InsertUpdate:
                                            break;
                                    }
                                }

                                Debug.AddProcess("ixlaVel.BD", "SaveBDData", LOG_Body + " " + SaveTargetType.ToString() + " One Mode 추가(Insert) 완료", ProcessTypeFlag.InProcess);
                                #endregion
                            }
                            else if (isUpdateOne)
                            {
                                #region "쿼리를 갱신한다 2모드"
                                Debug.AddProcess("ixlaVel.BD", "SaveBDData", LOG_Body + " " + SaveTargetType.ToString() + " One Mode 업데이트(Insert) 시작", ProcessTypeFlag.InProcess);

                                // The companion update runs only for Real, once its
                                // "_DA_Group_One" flag exists or its count found rows.
                                if (saveMode == BDDataSaveMode.QueryCreate || saveMode == BDDataSaveMode.QueryCreateNoneExecute)
                                {
                                    eachResult.SQL = SQL_Update_Re;
                                    eachResult.SQL = eachResult.SQL.Replace(BableNameApp, sTableNameCompressor);
                                    if (saveMode == BDDataSaveMode.QueryCreateNoneExecute)
                                    {
                                        retData.isSuccess = true;
                                        if (cTextMerge != null) cTextMerge.AddQuery(sTableNameCompressor, eachResult.SQL);
                                    }
                                    else
                                    {
                                        ExecuteNoneQueryResult result = DBClass.ExecuteNoneQuery(eachResult.SQL, false);
                                        if (result.Error)
                                        {
                                            retData.isSuccess = !result.Error;
                                            retData.Message = result.SqlException;
                                            return retData;
                                        }
                                    }
                                }
                                else
                                {
                                    switch (saveMode)
                                    {
                                        case BDDataSaveMode.Insert:
                                        case BDDataSaveMode.InsertNoneExecute:
                                        case BDDataSaveMode.BulkInsert:
                                            // CMD_Re is pointed at the companion table with a
                                            // PointKey filter and executed. Like CMD_One, it stays
                                            // in the Update state until the next insert resets it.
                                            CMD_Re.DBTable = sTableNameCompressor;
                                            CMD_Re.CMDType = CMD_Re.ExeType = CommanderType.Update;
                                            CMD_Re.Where = (" PointKey='" + LOG_Key + "'");
                                            ExecuteResult ee = CMD_Re.ExecuteEx(true);
                                            retData.isSuccess = ee.isSuccess;
                                            retData.Message = ee.ERROR;
                                            eachResult.SQL = ee.SQL;
                                            if (!ee.isSuccess) return retData;
                                            break;
                                    }
                                }

                                Debug.AddProcess("ixlaVel.BD", "SaveBDData", LOG_Body + " " + SaveTargetType.ToString() + " One Mode 업데이트(Update) 완료", ProcessTypeFlag.InProcess);
                                #endregion
                            }

                            // The companion delete overwrites eachResult.DelSQL, so the entry
                            // keeps only the last delete text. It follows the same rules for
                            // running or queuing by mode as the main-table delete.
                            if (QueryDelOnly_Sub1 != "")
                            {
                                #region "기존 데이터를 전부 삭제한다"
                                Debug.AddProcess("ixlaVel.BD", "SaveBDData", LOG_Body + " " + SaveTargetType.ToString() + " One Mode 삭제(Delete) 시작", ProcessTypeFlag.InProcess);

                                bool isDelResult = false;
                                eachResult.DelSQL = QueryDelOnly_Sub1;
                                if (saveMode == BDDataSaveMode.QueryCreate || saveMode == BDDataSaveMode.QueryCreateNoneExecute)
                                {
                                    if (saveMode == BDDataSaveMode.QueryCreateNoneExecute)
                                    {
                                        if (cTextMerge != null) cTextMerge.AddQuery(sTableNameCompressor, eachResult.DelSQL);
                                    }
                                    else
                                    {
                                        isDelResult = true;
                                    }
                                }
                                else
                                {
                                    switch (saveMode)
                                    {
                                        case BDDataSaveMode.Insert:
                                        case BDDataSaveMode.InsertNoneExecute:
                                        case BDDataSaveMode.BulkInsert:
                                            if (saveMode == BDDataSaveMode.BulkInsert)
                                            {
                                                isDelResult = true;
                                            }
                                            else if (saveMode == BDDataSaveMode.Insert)
                                            {
                                                isDelResult = true;
                                            }
                                            break;
                                    }
                                }

                                if (isDelResult)
                                {
                                    ExecuteNoneQueryResult gg = DBClass.ExecuteNoneQuery(eachResult.DelSQL, false);
                                    if (gg.Error)
                                    {
                                        retData.isSuccess = !gg.Error;
                                        retData.Message = gg.SqlException;
                                        return retData;
                                    }
                                }

                                Debug.AddProcess("ixlaVel.BD", "SaveBDData", LOG_Body + " " + SaveTargetType.ToString() + " One Mode 삭제(Delete) 시작", ProcessTypeFlag.InProcess);
                                #endregion
                            }
                            #endregion
                        }
                    }
                    #endregion  //  END 각 DB에 보낸다
                }

                #region "압축기 부분 작성 !"
                // The compressor loop writes aggregate rows for each store type in CompSaveFlag,
                // one row per block per table, with numeric members expanded to minimum, maximum
                // and average columns. It runs only after all plain tables and databases have been
                // written.
                for (int i = 0; i < CompSaveFlag.Count; i++)
                {
                    // isCloseCmd is reset for every compressor store type. The aggregates in tegg
                    // and the per-column results differ by store type, so texts and commanders
                    // built for one store type cannot serve the next. Within one store type they
                    // are still built once and shared across databases.
                    isCloseCmd = false;
                    StoreDataType tmpSaveType = CompSaveFlag[i];
                    // A compressor table type is the store type's integer plus 10, so store type 2
                    // maps to table type 12. The table name then comes from the same setting and
                    // receive time.
                    BD_TableNameType SaveTargetType = (BD_TableNameType)(tmpSaveType.ToInteger() + 10);
                    string sTableName = BD_DEFINE.GetTableName(endSetting, BDRecvTime, SaveTargetType);
                    // tegg holds the block-level results for this store type: DataCount, Alarm,
                    // AlarmCount, and the MinDate and MaxDate records whose Step and time fields
                    // fill the Start or From columns and the End or plain columns.
                    BD_CompressorResult tegg = endSetting.GetCompressResult(tmpSaveType);
                    Debug.AddProcess("ixlaVel.BD", "SaveBDData", LOG_Body + " " + SaveTargetType.ToString() + " 작업 시작", ProcessTypeFlag.InProcess);
                    // Database handling repeats the plain loop's steps: look up or create the
                    // connection, reopen if allowed, prepare the bulk manager, and skip the
                    // database if it is still closed.
                    for (int db = 0; db < DBSaveSetting.Count; db++)
                    {
                        #region "각 DB들로 반복작업을 합니다"
                        SaveDataSetting dbsetting = DBSaveSetting[db];

                        CMsSql DBClass = null;

                        #region "1. DB를 획득한다"
                        Debug.AddProcess("ixlaVel.BD", "SaveBDData", LOG_Body + " " + SaveTargetType.ToString() + " DB 연결 체크 시작", ProcessTypeFlag.InProcess);
                        lock (ALLBDDBLock)
                        {
                            if (ALLBDDB.ContainsKey(dbsetting.HashCode))
                            {
                                DBClass = ALLBDDB[dbsetting.HashCode];
                            }
                            else
                            {
                                DBClass = new CMsSql();
                                DBClass.OpenDBKey = dbsetting.HashCode;
                                // A database first created in this loop is tested and opened with
                                // both boolean flags set to true. Once cached, later calls reuse
                                // the instance no matter which loop created it.
                                if (DBClass.OpenConnectionTest(dbsetting.MSSQL_ServerAddr, dbsetting.MSSQL_ServerDB, dbsetting.MSSQL_UID, dbsetting.MSSQL_PW, true, false))
                                    DBClass.OpenDataBase(dbsetting.MSSQL_ServerAddr, dbsetting.MSSQL_ServerDB, dbsetting.MSSQL_UID, dbsetting.MSSQL_PW, true, false);
                                ALLBDDB.Add(dbsetting.HashCode, DBClass);
                            }
                        }
                        Debug.AddProcess("ixlaVel.BD", "SaveBDData", LOG_Body + " " + SaveTargetType.ToString() + " DB 연결 체크 완료", ProcessTypeFlag.InProcess);
                        #endregion  // END 획득

                        #region "2. DB와 연결한다"
                        // The same reopen rule applies: only an instance whose OpenTestResult is
                        // true is reopened when closed.
                        if (DBClass.OpenTestResult)
                        {
                            if (!DBClass.isOpen) DBClass.OpenDataBase();
                        }
                        #endregion  // END DB와 연결하는 단계 !

                        #region "2.1 Bulk 를 준비한다."
                        Debug.AddProcess("ixlaVel.BD", "SaveBDData", LOG_Body + " " + SaveTargetType.ToString() + " Bulk 체크 시작", ProcessTypeFlag.InProcess);
                        BulkManager bulkMan = null;
                        // The compressor buffers live in the same per-database BulkManager as the
                        // plain tables, under their own table-name keys.
                        if (saveMode == BDDataSaveMode.BulkInsert)
                        {
                            lock (ALLBULKLock)
                            {
                                if (ALLBULK.ContainsKey(dbsetting.HashCode))
                                {
                                    bulkMan = ALLBULK[dbsetting.HashCode];
                                }
                                else
                                {
                                    bulkMan = new BulkManager(true);
                                    ALLBULK.Add(dbsetting.HashCode, bulkMan);
                                }
                            }
                            bulkMan.DBConn_MsSql = DBClass.DBConn;
                            bulkMan.ConnectionString = DBClass.ConnectionString;
                        }
                        Debug.AddProcess("ixlaVel.BD", "SaveBDData", LOG_Body + " " + SaveTargetType.ToString() + " Bulk 체크 완료", ProcessTypeFlag.InProcess);
                        #endregion  // END Bulk를 준비

                        // As in the plain loop, a closed database is skipped without a result
                        // entry or an error.
                        if (!DBClass.isOpen)
                        {
                            // DB가 열리지 않았으므로 진행하지 않는다
                        }
                        else
                        {
                            #region "3. Table 체크/생성한다"
                            TextMergeResult cTextMerge = null;
                            // The compressor statements use the same per-database merge collector
                            // as the plain tables, found or created the same way. In
                            // QueryCreateNoneExecute mode, both kinds of statements for a database
                            // therefore end up in one TextMergeResult.
                            if (isCheckExist)
                            {
                                #region "기존 방식을 사용한다"
                                foreach (TextMergeResult tt in bdprocresult.AllTextMerge)
                                {
                                    if (tt.dbsetting.Equals(dbsetting))
                                    {
                                        cTextMerge = tt;
                                        break;
                                    }
                                }

                                if (cTextMerge is null)
                                {
                                    cTextMerge = new TextMergeResult();
                                    cTextMerge.dbsetting = dbsetting;
                                    bdprocresult.AllTextMerge.Add(cTextMerge);
                                }
                                #endregion  // END 기본 방식 수행
                            }

                            Debug.AddProcess("ixlaVel.BD", "SaveBDData", LOG_Body + " " + SaveTargetType.ToString() + " 테이블 체크 시작", ProcessTypeFlag.InProcess);
                            // Only the compressor table with the group layout is checked here.
                            // Compressed group data has no companion table.
                            BDTableCheckResult tableResult = CheckGroupTable(Header_Mode, endSetting, sTableName, SaveTargetType, DBClass);
                            Debug.AddProcess("ixlaVel.BD", "SaveBDData", LOG_Body + " " + SaveTargetType.ToString() + " 테이블 체크 완료", ProcessTypeFlag.InProcess);
                            // Each compressor table adds its own result entry, so Results holds
                            // the plain entries first and then one entry per compressor store type
                            // and database.
                            BDSaveEachResult eachResult = new BDSaveEachResult();
                            eachResult.Type = SaveTargetType;
                            eachResult.TableName = sTableName;
                            eachResult.TableChecks = tableResult;
                            eachResult.TableBDType = DataTableType.DataByte;
                            retData.Results.Add(eachResult);
                            #endregion

                            #region "3.1 압축 데이터 케쉬를 생성한다"
                            // The cache build runs once per compressor store type, on the first
                            // open database, and is reused for the rest of the list.
                            if (!isCloseCmd)
                            {
                                Debug.AddProcess("ixlaVel.BD", "SaveBDData", LOG_Body + " " + SaveTargetType.ToString() + " Cache 시작", ProcessTypeFlag.InProcess);

                                // The compressor texts go into the same SQL_Insert_One and
                                // SQL_Update_One variables the plain loop used, replacing the
                                // plain texts, which are not read again.
                                if (saveMode == BDDataSaveMode.QueryCreate || saveMode == BDDataSaveMode.QueryCreateNoneExecute)
                                {
                                    StringWriter sw = new StringWriter();

                                    // The three header modes share the same key columns plus
                                    // DataCount. BD compressor rows carry no JobKey or SimNo,
                                    // unlike the plain BD rows.
                                    if (Header_Mode == BD_HEADERTYPE.SimSTEP)
                                    {
                                        sw.Write("insert into " + BableNameApp + "(SiteKey, ServiceKey, PointKey, Version, DataCount, ");
                                    }
                                    else if (Header_Mode == BD_HEADERTYPE.Time)
                                    {
                                        sw.Write("insert into " + BableNameApp + "(SiteKey, ServiceKey, PointKey, Version,  DataCount, ");
                                    }
                                    else if (Header_Mode == BD_HEADERTYPE.BD)
                                    {
                                        sw.Write("insert into " + BableNameApp + "(SiteKey, ServiceKey, PointKey, Version,  DataCount, ");
                                    }
                                    // The column loop uses each member's own setting to decide
                                    // between three aggregate columns and one plain column, and
                                    // the value loop below applies the same test, so the counts
                                    // match.
                                    for (int x = 0; x < myValueGroup.Count; x++)
                                    {
                                        BD_DATA dd = myValueGroup[x];
                                        KeySetting tSetting = dd.setting;

                                        string kind1 = "";
                                        string kind2 = "";

                                        string ss = ExtensionString.Left(dd.ColumnName, 1);
                                        if (ss == "0" || ss == "1" || ss == "2" || ss == "3" || ss == "4" || ss == "5" || ss == "6" || ss == "7" || ss == "8" || ss == "9")
                                        {
                                            kind1 = "[";
                                            kind2 = "]";
                                        }

                                        // A member whose setting allows numbers gets three
                                        // columns, named by adding _Min, _Max and _Avg inside the
                                        // brackets. A member Temp yields Temp_Min, Temp_Max and
                                        // Temp_Avg, and a member 1V yields [1V_Min], [1V_Max] and
                                        // [1V_Avg]. Other members keep a single column.
                                        if (tSetting.isCanNumber)
                                        {
                                            sw.Write(kind1 + dd.ColumnName + "_Min" + kind2 + ", ");
                                            sw.Write(kind1 + dd.ColumnName + "_Max" + kind2 + ", ");
                                            sw.Write(kind1 + dd.ColumnName + "_Avg" + kind2 + ", ");
                                        }
                                        else
                                        {
                                            sw.Write(kind1 + dd.ColumnName + kind2 + ", ");
                                        }
                                    }

                                    // The tail columns store ranges. StepStart and StepEnd, and
                                    // each From column with its plain partner, take the MinDate
                                    // and MaxDate values from tegg. BD rows add From and plain
                                    // pairs for the remote, server and receive times.
                                    if (Header_Mode == BD_HEADERTYPE.SimSTEP)
                                    {
                                        sw.WriteLine("Alarm, AlarmCount, StepStart, StepEnd, FromCurrentTime, CurrentTime, DeltaTime, RegDate, RegUserID, RegUserName)");
                                    }
                                    else if (Header_Mode == BD_HEADERTYPE.Time)
                                    {
                                        sw.WriteLine("Alarm, AlarmCount, StepStart, StepEnd, FromTimeCreate, TimeCreate, RegDate, RegUserID, RegUserName)");
                                    }
                                    else if (Header_Mode == BD_HEADERTYPE.BD)
                                    {
                                        sw.WriteLine("Alarm, AlarmCount, StepStart, StepEnd, FromTimeCreate, TimeCreate, FromTimeRemote, TimeRemote, FromTimeServer, TimeServer, FromTimeReceive, TimeReceive, RegDate, RegUserID, RegUserName)");
                                    }
                                    // The VALUES prefix is the same for all three modes and is
                                    // skipped for any other Header_Mode.
                                    if (Header_Mode == BD_HEADERTYPE.SimSTEP || Header_Mode == BD_HEADERTYPE.Time || Header_Mode == BD_HEADERTYPE.BD)
                                    {
                                        sw.Write("values('");
                                        sw.Write(GetData(DefaultData, "SiteKey", ""));
                                        sw.Write("', '");
                                        sw.Write(GetData(DefaultData, "ServiceKey", ""));
                                        sw.Write("', '");
                                        sw.Write(LOG_Key);
                                        sw.Write("', ");
                                        sw.Write(endSetting.Version);
                                        sw.Write(", ");
                                        // DataCount is the count carried in tegg for this store
                                        // type, written unquoted.
                                        sw.Write(tegg.DataCount);
                                        sw.Write(", ");
                                    }

                                    // Values are written in member order, so each numeric member
                                    // contributes three values at the position where its three
                                    // columns were listed.
                                    for (int x = 0; x < myValueGroup.Count; x++)
                                    {
                                        BD_DATA dd = myValueGroup[x];
                                        KeySetting tSetting = dd.setting;
                                        DBTypeResult dbtypeResult = BD_DEFINE.DataTypeToDBType(tSetting.DataType, tSetting.ByteMax);
                                        if (tSetting.isCanNumber)
                                        {
                                            // The per-column aggregate is looked up by store type,
                                            // column name and setting. When it is null, the
                                            // current member value fills all three of minimum,
                                            // maximum and average.
                                            BD_CompressorResult agg = endSetting.GetCompressResult(tmpSaveType, dd.ColumnName, tSetting);
                                            if (tSetting.isCanDateTime)
                                            {
                                                // A date member is unboxed with a direct cast, so
                                                // dd.Value must hold a DateTime; any other boxed
                                                // type throws here.
                                                DateTime tdt = (DateTime)dd.Value;
                                                if (agg is null)
                                                {
                                                    sw.Write("'" + tdt.ToStringDBMIL(true, DataBaseType.Dalderex) + "', ");
                                                    sw.Write("'" + tdt.ToStringDBMIL(true, DataBaseType.Dalderex) + "', ");
                                                    sw.Write("'" + tdt.ToStringDBMIL(true, DataBaseType.Dalderex) + "', ");
                                                }
                                                else
                                                {
                                                    // Date aggregates are held as Unix milliseconds and
                                                    // converted back. An agg.Min of 1000 becomes one
                                                    // second after the Unix epoch, and a fractional
                                                    // average such as 1500.7 is truncated by the long
                                                    // cast to 1500 ms.
                                                    DateTime t1 = ((long)agg.Min).FromUnixTimeMil();
                                                    DateTime t2 = ((long)agg.Max).FromUnixTimeMil();
                                                    DateTime t3 = ((long)agg.AVG).FromUnixTimeMil();
                                                    sw.Write("'" + t1.ToStringDBMIL(true, DataBaseType.Dalderex) + "', ");
                                                    sw.Write("'" + t2.ToStringDBMIL(true, DataBaseType.Dalderex) + "', ");
                                                    sw.Write("'" + t3.ToStringDBMIL(true, DataBaseType.Dalderex) + "', ");
                                                }
                                            }
                                            else
                                            {
                                                // Without an aggregate, a numeric member writes its
                                                // current text three times, so a column group read
                                                // as minimum, maximum and average all equal the
                                                // latest value.
                                                if (agg is null)
                                                {
                                                    sw.Write(BD_DEFINE.ValueText_Number(dd.ValueText) + ", ");
                                                    sw.Write(BD_DEFINE.ValueText_Number(dd.ValueText) + ", ");
                                                    sw.Write(BD_DEFINE.ValueText_Number(dd.ValueText) + ", ");
                                                }
                                                else
                                                {
                                                    // Numeric aggregates are formatted with
                                                    // ValueText_Number, the same formatter used for the
                                                    // member text in the null case.
                                                    sw.Write(BD_DEFINE.ValueText_Number(agg.Min) + ", ");
                                                    sw.Write(BD_DEFINE.ValueText_Number(agg.Max) + ", ");
                                                    sw.Write(BD_DEFINE.ValueText_Number(agg.AVG) + ", ");
                                                }
                                            }
                                        }
                                        else
                                        {
                                            // Non-numeric members keep the plain conversions and
                                            // one column each.
                                            if (dbtypeResult.DBFieldTypeMode == BDDBFieldType.BOOL)
                                            {
                                                if (tSetting.isCanBool)
                                                {
                                                    sw.Write(dd.Value.ToBool().ToInteger());
                                                }
                                                else
                                                {
                                                    sw.Write(BD_DEFINE.ValueText_Number(dd.ValueText));
                                                }
                                            }
                                            else if (dbtypeResult.DBFieldTypeMode == BDDBFieldType.Time)
                                            {
                                                sw.Write("'" + dd.Value.ToDateTime().ToStringDBMIL(true, DataBaseType.Dalderex) + "'");
                                            }
                                            else if (dbtypeResult.DBFieldTypeMode == BDDBFieldType.String)
                                            {
                                                sw.Write("'" + (dd.ValueText ?? "").Replace("'", "''") + "'");
                                            }
                                            else if (dbtypeResult.DBFieldTypeMode == BDDBFieldType.Strings)
                                            {
                                                string[] temzxs = dd.Value as string[];
                                                sw.Write("'" + (temzxs.ToAppendString(Var.spField) ?? "").Replace("'", "''") + "'");
                                            }
                                            else if (dbtypeResult.DBFieldTypeMode == BDDBFieldType.Bytes)
                                            {
                                                if (ByteMax > 0 && dd.Bytes.Length > ByteMax)
                                                {
                                                    sw.Write(SaveStringByte);
                                                }
                                                else
                                                {
                                                    sw.Write(dd.Bytes.ToStringDB());
                                                }
                                            }
                                            // Every value, numeric or not, is followed by ", ", so
                                            // the tail values can be written directly after the
                                            // last member.
                                            sw.Write(", ");
                                        }
                                    }

                                    // The tail values follow the tail columns: Alarm and
                                    // AlarmCount from tegg, StepStart and StepEnd from
                                    // MinDate.Step and MaxDate.Step, then the time range. SimSTEP
                                    // writes CurrentTime and DeltaTime unquoted, with DeltaTime
                                    // taken from the current header rather than from tegg.
                                    if (Header_Mode == BD_HEADERTYPE.SimSTEP)
                                    {
                                        sw.Write(tegg.Alarm + ", " + tegg.AlarmCount + ", " + tegg.MinDate.Step + ", " + tegg.MaxDate.Step + ", " + tegg.MinDate.CurrentTime + ", " + tegg.MaxDate.CurrentTime + ", " + Header_1.DeltaTime + ", '" + DBCurrentTime.ToStringDBMIL(true, DataBaseType.Dalderex) + "', '" + GetData(DefaultData, "RegUserID", "") + "', '" + GetData(DefaultData, "RegUserName", "") + "')");
                                    }
                                    else if (Header_Mode == BD_HEADERTYPE.Time)
                                    {
                                        sw.Write(tegg.Alarm + ", " + tegg.AlarmCount + ", " + tegg.MinDate.Step + ", " + tegg.MaxDate.Step + ", '" + tegg.MinDate.TimeCreate.ToStringDBMIL(true, DataBaseType.Dalderex) + "', '" + tegg.MaxDate.TimeCreate.ToStringDBMIL(true, DataBaseType.Dalderex) + "', '" + DBCurrentTime.ToStringDBMIL(true, DataBaseType.Dalderex) + "', '" + GetData(DefaultData, "RegUserID", "") + "', '" + GetData(DefaultData, "RegUserName", "") + "')");
                                    }
                                    else if (Header_Mode == BD_HEADERTYPE.BD)
                                    {
                                        sw.Write(tegg.Alarm + ", " + tegg.AlarmCount + ", " + tegg.MinDate.Step + ", " + tegg.MaxDate.Step + ", '"
                                            + tegg.MinDate.TimeCreate.ToStringDBMIL(true, DataBaseType.Dalderex) + "', '" + tegg.MaxDate.TimeCreate.ToStringDBMIL(true, DataBaseType.Dalderex) + "', '"
                                            + tegg.MinDate.TimeRemote.ToStringDBMIL(true, DataBaseType.Dalderex) + "', '" + tegg.MaxDate.TimeRemote.ToStringDBMIL(true, DataBaseType.Dalderex) + "', '"
                                            + tegg.MinDate.TimeServer.ToStringDBMIL(true, DataBaseType.Dalderex) + "', '" + tegg.MaxDate.TimeServer.ToStringDBMIL(true, DataBaseType.Dalderex) + "', '"
                                            + tegg.MinDate.TimeReceive.ToStringDBMIL(true, DataBaseType.Dalderex) + "', '" + tegg.MaxDate.TimeReceive.ToStringDBMIL(true, DataBaseType.Dalderex) + "', '"
                                            + DBCurrentTime.ToStringDBMIL(true, DataBaseType.Dalderex) + "', '" + GetData(DefaultData, "RegUserID", "") + "', '" + GetData(DefaultData, "RegUserName", "") + "')");
                                    }
                                    // The compressor insert text replaces the plain one in
                                    // SQL_Insert_One and keeps the table-name token for
                                    // substitution at use.
                                    SQL_Insert_One = sw.ToString();
                                    sw = new StringWriter();
                                    // The compressor update overwrites the point's aggregate row
                                    // with the current aggregates and ranges. Each header part
                                    // ends with a comma because the member assignments follow.
                                    if (Header_Mode == BD_HEADERTYPE.SimSTEP)
                                    {
                                        sw.WriteLine("update " + BableNameApp + " Set");
                                        sw.WriteLine("Version =  " + endSetting.Version + ",");
                                        // DataCount is rewritten on every update, so the stored
                                        // count always matches the latest tegg rather than being
                                        // added to.
                                        sw.WriteLine("DataCount = " + tegg.DataCount + ",");
                                        sw.WriteLine("Alarm = " + tegg.Alarm + ",");
                                        sw.WriteLine("AlarmCount = " + tegg.AlarmCount + ",");
                                        // StepStart and StepEnd, and each From and plain time
                                        // pair, are rewritten together, so the stored range always
                                        // comes from one tegg snapshot.
                                        sw.WriteLine("StepStart = " + tegg.MinDate.Step + ",");
                                        sw.WriteLine("StepEnd = " + tegg.MaxDate.Step + ",");
                                        sw.WriteLine("FromCurrentTime = " + tegg.MinDate.CurrentTime + ",");
                                        sw.WriteLine("CurrentTime = " + tegg.MaxDate.CurrentTime + ",");
                                        sw.WriteLine("DeltaTime = " + Header_1.DeltaTime + ",");
                                        sw.WriteLine("UpdateDate = '" + DBCurrentTime.ToStringDBMIL(true, DataBaseType.Dalderex) + "',");
                                        sw.WriteLine("UpdateUserID = '" + GetData(DefaultData, "RegUserID", "") + "',");
                                        sw.WriteLine("UpdateUserName = '" + GetData(DefaultData, "RegUserName", "") + "', ");
                                    }
                                    else if (Header_Mode == BD_HEADERTYPE.Time)
                                    {
                                        sw.WriteLine("update " + BableNameApp + " Set");
                                        sw.WriteLine("Version =  " + endSetting.Version + ",");
                                        sw.WriteLine("DataCount = " + tegg.DataCount + ",");
                                        sw.WriteLine("Alarm = " + tegg.Alarm + ",");
                                        sw.WriteLine("AlarmCount = " + tegg.AlarmCount + ",");
                                        sw.WriteLine("StepStart = " + tegg.MinDate.Step + ",");
                                        sw.WriteLine("StepEnd = " + tegg.MaxDate.Step + ",");
                                        // Time-mode ranges are quoted timestamps produced by
                                        // ToStringDBMIL, the format used for every other timestamp
                                        // in this method.
                                        sw.WriteLine("FromTimeCreate = '" + tegg.MinDate.TimeCreate.ToStringDBMIL(true, DataBaseType.Dalderex) + "',");
                                        sw.WriteLine("TimeCreate = '" + tegg.MaxDate.TimeCreate.ToStringDBMIL(true, DataBaseType.Dalderex) + "',");
                                        sw.WriteLine("UpdateDate = '" + DBCurrentTime.ToStringDBMIL(true, DataBaseType.Dalderex) + "',");
                                        sw.WriteLine("UpdateUserID = '" + GetData(DefaultData, "RegUserID", "") + "',");
                                        sw.WriteLine("UpdateUserName =  '" + GetData(DefaultData, "RegUserName", "") + "', ");
                                    }
                                    else if (Header_Mode == BD_HEADERTYPE.BD)
                                    {
                                        sw.WriteLine("update " + BableNameApp + " Set");
                                        sw.WriteLine("Version =  " + endSetting.Version + ",");
                                        sw.WriteLine("DataCount = " + tegg.DataCount + ",");
                                        sw.WriteLine("Alarm = " + tegg.Alarm + ",");
                                        sw.WriteLine("AlarmCount = " + tegg.AlarmCount + ",");
                                        sw.WriteLine("StepStart = " + tegg.MinDate.Step + ",");
                                        sw.WriteLine("StepEnd = " + tegg.MaxDate.Step + ",");
                                        sw.WriteLine("FromTimeCreate = '" + tegg.MinDate.TimeCreate.ToStringDBMIL(true, DataBaseType.Dalderex) + "',");
                                        sw.WriteLine("TimeCreate = '" + tegg.MaxDate.TimeCreate.ToStringDBMIL(true, DataBaseType.Dalderex) + "',");
                                        sw.WriteLine("FromTimeRemote = '" + tegg.MinDate.TimeRemote.ToStringDBMIL(true, DataBaseType.Dalderex) + "',");
                                        sw.WriteLine("TimeRemote = '" + tegg.MaxDate.TimeRemote.ToStringDBMIL(true, DataBaseType.Dalderex) + "',");
                                        sw.WriteLine("FromTimeServer = '" + tegg.MinDate.TimeServer.ToStringDBMIL(true, DataBaseType.Dalderex) + "',");
                                        sw.WriteLine("TimeServer = '" + tegg.MaxDate.TimeServer.ToStringDBMIL(true, DataBaseType.Dalderex) + "',");
                                        sw.WriteLine("FromTimeReceive = '" + tegg.MinDate.TimeReceive.ToStringDBMIL(true, DataBaseType.Dalderex) + "',");
                                        sw.WriteLine("TimeReceive = '" + tegg.MaxDate.TimeReceive.ToStringDBMIL(true, DataBaseType.Dalderex) + "',");
                                        sw.WriteLine("UpdateDate = '" + DBCurrentTime.ToStringDBMIL(true, DataBaseType.Dalderex) + "',");
                                        sw.WriteLine("UpdateUserID = '" + GetData(DefaultData, "RegUserID", "") + "',");
                                        sw.WriteLine("UpdateUserName =  '" + GetData(DefaultData, "RegUserName", "") + "', ");
                                    }
                                    // Member assignments follow in member order, bracketed where a
                                    // name starts with a digit.
                                    for (int x = 0; x < myValueGroup.Count; x++)
                                    {
                                        BD_DATA dd = myValueGroup[x];
                                        string kind1 = "";
                                        string kind2 = "";
                                        KeySetting tSetting = dd.setting;
                                        DBTypeResult dbtypeResult = BD_DEFINE.DataTypeToDBType(tSetting.DataType, tSetting.ByteMax);

                                        string ss = ExtensionString.Left(dd.ColumnName, 1);
                                        if (ss == "0" || ss == "1" || ss == "2" || ss == "3" || ss == "4" || ss == "5" || ss == "6" || ss == "7" || ss == "8" || ss == "9")
                                        {
                                            kind1 = "[";
                                            kind2 = "]";
                                        }

                                        // A numeric member assigns its three columns, the first
                                        // two ending with a comma and the third without. The
                                        // member separator written after each member joins them to
                                        // the next one.
                                        if (tSetting.isCanNumber)
                                        {
                                            // The aggregate lookup is repeated for the update text
                                            // rather than shared with the insert loop, so both
                                            // texts read the values as they are at build time.
                                            BD_CompressorResult agg = endSetting.GetCompressResult(tmpSaveType, dd.ColumnName, tSetting);
                                            if (tSetting.isCanDateTime)
                                            {
                                                DateTime tdt = (DateTime)dd.Value;
                                                if (agg is null)
                                                {
                                                    sw.WriteLine(kind1 + dd.ColumnName + "_Min" + kind2 + " = '" + tdt.ToStringDBMIL(true, DataBaseType.Dalderex) + "',");
                                                    sw.WriteLine(kind1 + dd.ColumnName + "_Max" + kind2 + " = '" + tdt.ToStringDBMIL(true, DataBaseType.Dalderex) + "',");
                                                    sw.WriteLine(kind1 + dd.ColumnName + "_AVG " + kind2 + "= '" + tdt.ToStringDBMIL(true, DataBaseType.Dalderex) + "'");
                                                }
                                                else
                                                {
                                                    // Date aggregates in the update go through the same
                                                    // millisecond conversion as in the insert, so both
                                                    // texts store identical timestamps.
                                                    DateTime t1 = ((long)agg.Min).FromUnixTimeMil();
                                                    DateTime t2 = ((long)agg.Max).FromUnixTimeMil();
                                                    DateTime t3 = ((long)agg.AVG).FromUnixTimeMil();
                                                    sw.WriteLine(kind1 + dd.ColumnName + "_Min" + kind2 + " = '" + t1.ToStringDBMIL(true, DataBaseType.Dalderex) + "',");
                                                    sw.WriteLine(kind1 + dd.ColumnName + "_Max" + kind2 + " = '" + t2.ToStringDBMIL(true, DataBaseType.Dalderex) + "',");
                                                    sw.WriteLine(kind1 + dd.ColumnName + "_AVG" + kind2 + " = '" + t3.ToStringDBMIL(true, DataBaseType.Dalderex) + "'");
                                                }
                                            }
                                            else
                                            {
                                                if (agg is null)
                                                {
                                                    // The null-aggregate fallback in the update also
                                                    // repeats the current ValueText three times.
                                                    sw.WriteLine(kind1 + dd.ColumnName + "_Min" + kind2 + " = " + BD_DEFINE.ValueText_Number(dd.ValueText) + ",");
                                                    sw.WriteLine(kind1 + dd.ColumnName + "_Max" + kind2 + " = " + BD_DEFINE.ValueText_Number(dd.ValueText) + ",");
                                                    sw.WriteLine(kind1 + dd.ColumnName + "_AVG" + kind2 + " = " + BD_DEFINE.ValueText_Number(dd.ValueText));
                                                }
                                                else
                                                {
                                                    sw.WriteLine(kind1 + dd.ColumnName + "_Min" + kind2 + " = " + BD_DEFINE.ValueText_Number(agg.Min) + ",");
                                                    sw.WriteLine(kind1 + dd.ColumnName + "_Max" + kind2 + " = " + BD_DEFINE.ValueText_Number(agg.Max) + ",");
                                                    sw.WriteLine(kind1 + dd.ColumnName + "_AVG" + kind2 + " = " + BD_DEFINE.ValueText_Number(agg.AVG));
                                                }
                                            }
                                        }
                                        else
                                        {
                                            // Non-numeric members update their single column with
                                            // the plain conversions.
                                            if (dbtypeResult.DBFieldTypeMode == BDDBFieldType.BOOL)
                                            {
                                                if (tSetting.isCanBool)
                                                {
                                                    sw.WriteLine(kind1 + dd.ColumnName + kind2 + " = " + dd.Value.ToBool().ToInteger());
                                                }
                                                else
                                                {
                                                    sw.WriteLine(kind1 + dd.ColumnName + kind2 + " = " + BD_DEFINE.ValueText_Number(dd.ValueText));
                                                }
                                            }
                                            else if (dbtypeResult.DBFieldTypeMode == BDDBFieldType.Time)
                                            {
                                                sw.WriteLine(kind1 + dd.ColumnName + kind2 + " = '" + dd.Value.ToDateTime().ToStringDBMIL(true, DataBaseType.Dalderex) + "'");
                                            }
                                            else if (dbtypeResult.DBFieldTypeMode == BDDBFieldType.String)
                                            {
                                                sw.WriteLine(kind1 + dd.ColumnName + kind2 + " = '" + (dd.ValueText ?? "").Replace("'", "''") + "'");
                                            }
                                            else if (dbtypeResult.DBFieldTypeMode == BDDBFieldType.Strings)
                                            {
                                                string[] temzxs = dd.Value as string[];
                                                sw.WriteLine(kind1 + dd.ColumnName + kind2 + " = '" + (temzxs.ToAppendString(Var.spField) ?? "").Replace("'", "''") + "'");
                                            }
                                            else if (dbtypeResult.DBFieldTypeMode == BDDBFieldType.Bytes)
                                            {
                                                sw.Write(kind1 + dd.ColumnName + kind2 + " = ");
                                                if (ByteMax > 0 && dd.Bytes.Length > ByteMax)
                                                {
                                                    sw.WriteLine(SaveStringByte);
                                                }
                                                else
                                                {
                                                    sw.WriteLine(dd.Bytes.ToStringDB());
                                                }
                                            }
                                        }
                                        // The separator rule is the same as in the plain update:
                                        // no ", " after the last member.
                                        if (x != myValueGroup.Count - 1)
                                            sw.Write(", ");
                                    }
                                    // The filter matches every row with this PointKey. For Real
                                    // tables that is the single row inserted first.
                                    sw.WriteLine("where PointKey='" + endSetting.UKey + "'");
                                    SQL_Update_One = sw.ToString();
                                }
                                else
                                {
                                    // The commander for the compressor table carries tegg's
                                    // aggregates and ranges plus the member fields, and is bound
                                    // to this database's connection.
                                    switch (saveMode)
                                    {
                                        case BDDataSaveMode.Insert:
                                        case BDDataSaveMode.InsertNoneExecute:
                                        case BDDataSaveMode.BulkInsert:
                                            // CMD_One is replaced here with a compressor
                                            // commander. The plain loop's CMD_One is not used
                                            // again after this point.
                                            CMD_One = new SqlCommander(DBClass.OpenDBKey, DBClass.DBConn, sTableName, CommanderType.Insert, "", "");
                                            if (DefaultData != null && DefaultData.ContainsKey("sitekey"))
                                                CMD_One.Add("sitekey", DefaultData["sitekey"].ToTrim());
                                            if (DefaultData != null && DefaultData.ContainsKey("servicekey"))
                                                CMD_One.Add("servicekey", DefaultData["servicekey"].ToTrim());

                                            // PointKey and Version come from endSettingGroup,
                                            // which is the same object as endSetting.
                                            CMD_One.Add("PointKey", endSettingGroup.UKey);
                                            CMD_One.Add("Version", endSettingGroup.Version);
                                            // These aggregate and range fields are common to every
                                            // header mode and are added before the mode-specific
                                            // time fields.
                                            CMD_One.Add("DataCount", tegg.DataCount);
                                            CMD_One.Add("Alarm", tegg.Alarm);
                                            CMD_One.Add("AlarmCount", tegg.AlarmCount);
                                            CMD_One.Add("StepStart", tegg.MinDate.Step);
                                            CMD_One.Add("StepEnd", tegg.MaxDate.Step);
                                            // SimSTEP adds the CurrentTime range and DeltaTime
                                            // from the current header. Time adds the TimeCreate
                                            // range. BD adds From and plain pairs for all four
                                            // timestamps.
                                            if (Header_Mode == BD_HEADERTYPE.SimSTEP)
                                            {
                                                CMD_One.Add("FromCurrentTime", tegg.MinDate.CurrentTime);
                                                CMD_One.Add("CurrentTime", tegg.MaxDate.CurrentTime);
                                                CMD_One.Add("DeltaTime", Header_1.DeltaTime);
                                            }
                                            else if (Header_Mode == BD_HEADERTYPE.Time)
                                            {
                                                CMD_One.Add("FromTimeCreate", tegg.MinDate.TimeCreate);
                                                CMD_One.Add("TimeCreate", tegg.MaxDate.TimeCreate);
                                            }
                                            else if (Header_Mode == BD_HEADERTYPE.BD)
                                            {
                                                CMD_One.Add("FromTimeCreate", tegg.MinDate.TimeCreate);
                                                CMD_One.Add("TimeCreate", tegg.MaxDate.TimeCreate);
                                                CMD_One.Add("FromTimeRemote", tegg.MinDate.TimeRemote);
                                                CMD_One.Add("TimeRemote", tegg.MaxDate.TimeRemote);
                                                CMD_One.Add("FromTimeServer", tegg.MinDate.TimeServer);
                                                CMD_One.Add("TimeServer", tegg.MaxDate.TimeServer);
                                                CMD_One.Add("FromTimeReceive", tegg.MinDate.TimeReceive);
                                                CMD_One.Add("TimeReceive", tegg.MaxDate.TimeReceive);
                                            }

                                            // Member fields are named with the same suffixes as
                                            // the text columns: _Min, _Max and _AVG for numeric
                                            // members, and the plain name otherwise.
                                            for (int x = 0; x < myValueGroup.Count; x++)
                                            {
                                                BD_DATA dd = myValueGroup[x];
                                                KeySetting tSetting = dd.setting;
                                                DBTypeResult dbtypeResult = BD_DEFINE.DataTypeToDBType(tSetting.DataType, tSetting.ByteMax);

                                                string sKey = dd.ColumnName.ToTrimLower();
                                                if (tSetting.isCanNumber)
                                                {
                                                    // The commander uses the same null fallback as the
                                                    // text path, except that a null aggregate fills the
                                                    // three fields from dd.Value converted to double
                                                    // rather than from ValueText.
                                                    BD_CompressorResult agg = endSetting.GetCompressResult(tmpSaveType, dd.ColumnName, tSetting);
                                                    if (tSetting.isCanDateTime)
                                                    {
                                                        DateTime tdt = (DateTime)dd.Value;
                                                        if (agg is null)
                                                        {
                                                            CMD_One.Add(dd.ColumnName + "_Min", tdt);
                                                            CMD_One.Add(dd.ColumnName + "_Max", tdt);
                                                            CMD_One.Add(dd.ColumnName + "_AVG", tdt);
                                                        }
                                                        else
                                                        {
                                                            // Date aggregates in Unix milliseconds are converted
                                                            // to DateTime before being added, the same
                                                            // conversion the text path applies.
                                                            DateTime t1 = ((long)agg.Min).FromUnixTimeMil();
                                                            DateTime t2 = ((long)agg.Max).FromUnixTimeMil();
                                                            DateTime t3 = ((long)agg.AVG).FromUnixTimeMil();
                                                            CMD_One.Add(dd.ColumnName + "_Min", t1);
                                                            CMD_One.Add(dd.ColumnName + "_Max", t2);
                                                            CMD_One.Add(dd.ColumnName + "_AVG", t3);
                                                        }
                                                    }
                                                    else
                                                    {
                                                        // Without an aggregate, the three numeric fields all
                                                        // get the current value, so minimum, maximum and
                                                        // average are equal in the stored row.
                                                        if (agg is null)
                                                        {
                                                            CMD_One.Add(dd.ColumnName + "_Min", dd.Value.ToDouble());
                                                            CMD_One.Add(dd.ColumnName + "_Max", dd.Value.ToDouble());
                                                            CMD_One.Add(dd.ColumnName + "_AVG", dd.Value.ToDouble());
                                                        }
                                                        else
                                                        {
                                                            CMD_One.Add(dd.ColumnName + "_Min", agg.Min);
                                                            CMD_One.Add(dd.ColumnName + "_Max", agg.Max);
                                                            CMD_One.Add(dd.ColumnName + "_AVG", agg.AVG);
                                                        }
                                                    }
                                                }
                                                else
                                                {
                                                    // Non-numeric member fields use the same typed
                                                    // conversions as the plain commander path.
                                                    if (dbtypeResult.DBFieldTypeMode == BDDBFieldType.BOOL)
                                                    {
                                                        if (tSetting.isCanBool)
                                                        {
                                                            CMD_One.Add(dd.ColumnName, dd.Value.ToBool());
                                                        }
                                                        else
                                                            CMD_One.Add(dd.ColumnName, dd.ValueText.ToDouble());
                                                    }
                                                    else if (dbtypeResult.DBFieldTypeMode == BDDBFieldType.Time)
                                                    {
                                                        CMD_One.Add(dd.ColumnName, dd.Value.ToDateTime());
                                                    }
                                                    else if (dbtypeResult.DBFieldTypeMode == BDDBFieldType.String)
                                                    {
                                                        CMD_One.Add(dd.ColumnName, dd.ValueText);
                                                    }
                                                    else if (dbtypeResult.DBFieldTypeMode == BDDBFieldType.Strings)
                                                    {
                                                        string[] ss = dd.Value as string[];
                                                        CMD_One.Add(dd.ColumnName, ss.ToAppendString(Var.spField));
                                                    }
                                                    else if (dbtypeResult.DBFieldTypeMode == BDDBFieldType.Bytes)
                                                    {
                                                        CMD_One.Add(dd.ColumnName, dd.Bytes);
                                                    }
                                                }
                                            }

                                            // 공통 필드명
                                            CMD_One.Add("regdate", DBCurrentTime);
                                            // The audit fields and their insert-only and
                                            // update-only marks are set up exactly as for the
                                            // plain commanders.
                                            if (DefaultData != null && DefaultData.ContainsKey("userid"))
                                                CMD_One.Add("reguserid", DefaultData["userid"].ToTrim());
                                            if (DefaultData != null && DefaultData.ContainsKey("username"))
                                                CMD_One.Add("regusername", DefaultData["username"].ToTrim());

                                            CMD_One.AddOnlyInsertField("regdate");
                                            CMD_One.AddOnlyInsertField("reguserid");
                                            CMD_One.AddOnlyInsertField("regusername");

                                            CMD_One.Add("updatedate", DBCurrentTime);
                                            if (DefaultData != null && DefaultData.ContainsKey("userid"))
                                                CMD_One.Add("updateuserid", DefaultData["userid"].ToTrim());
                                            if (DefaultData != null && DefaultData.ContainsKey("username"))
                                                CMD_One.Add("updateusername", DefaultData["username"].ToTrim());

                                            CMD_One.AddOnlyUpdateField("updatedate");
                                            CMD_One.AddOnlyUpdateField("updateuserid");
                                            CMD_One.AddOnlyUpdateField("updateusername");
                                            break;
                                        case BDDataSaveMode.Update:
                                            break;
                                        case BDDataSaveMode.InsertUpdate:
                                            break;
                                    }
                                }

                                // isCloseCmd turns true after this store type's build; the next
                                // compressor store type resets it at the top of the loop.
                                isCloseCmd = true;
                                Debug.AddProcess("ixlaVel.BD", "SaveBDData", LOG_Body + " " + SaveTargetType.ToString() + " Cache 완료", ProcessTypeFlag.InProcess);
                            }
                            #endregion

                            // Compressor tables need only one pair of flags and one delete text,
                            // since there is no companion table.
                            bool isInsert = false;
                            bool isUpdate = false;
                            string QueryDelOnly = "";

                            #region "신규 또는 업데이트를 확인함"
                            // History compressor rows are always appended, giving one aggregate
                            // row per saved block.
                            if (StoreDataType.History == tmpSaveType)
                            {
                                isInsert = true;
                            }
                            else if (StoreDataType.Real == tmpSaveType)
                            {
                                #region "실시간 체크"
                                Debug.AddProcess("ixlaVel.BD", "SaveBDData", LOG_Body + " " + SaveTargetType.ToString() + " Real 체크 시작", ProcessTypeFlag.InProcess);
                                // The hint key "_DA_Compress" tracks the Real compressor row per
                                // database. The single-data compressor path uses the same suffix.
                                string HintKey = LOG_Key + "_DA_Compress";
                                int dataCount = 0;
                                // As for the plain tables, the setting's lock spans the lookup,
                                // the count and the flag write, and the flag is set before the
                                // statement runs.
                                lock (endSetting.nvTableDRCheckLock)
                                {
                                    if (nvTableDRCheck.Get(DBClass.OpenDBKey + HintKey) is null)
                                    {
                                        string SQL = "select count(*) from " + sTableName + " where PointKey='" + LOG_Key + "'";
                                        dataCount = DBClass.ExecuteScalar(SQL).ResultInt;
                                    }
                                    else
                                    {
                                        dataCount = nvTableDRCheck.Get(DBClass.OpenDBKey + HintKey).ToInteger();
                                    }

                                    if (dataCount > 0)
                                    {
                                        isUpdate = true;
                                    }
                                    else
                                    {
                                        isInsert = true;
                                    }

                                    // Once set, the flag sends every later Real compressor save
                                    // for this database straight to update.
                                    nvTableDRCheck.Set(DBClass.OpenDBKey + HintKey, "1");
                                }
                                Debug.AddProcess("ixlaVel.BD", "SaveBDData", LOG_Body + " " + SaveTargetType.ToString() + " Real 체크 완료", ProcessTypeFlag.InProcess);
                                #endregion
                            }
                            else if (StoreDataType.Recent == tmpSaveType)
                            {
                                // Recent compressor rows are appended and trimmed by the same
                                // rules as the plain tables, using RecentMaxMinute and
                                // DelManageCheck.
                                isInsert = true;
                                if (Header_Mode == BD_HEADERTYPE.SimSTEP)
                                {

                                }
                                else if (Header_Mode == BD_HEADERTYPE.Time || Header_Mode == BD_HEADERTYPE.BD)
                                {
                                    if (DelManageCheck > 0)
                                    {
                                        #region "Recent 데이터 삭제 코드 체크"
                                        // The throttle key includes this compressor table's name,
                                        // so its timer is separate from the plain tables' timers
                                        // in the same database.
                                        string keyName = dbsetting.HashCode + sTableName;
                                        RecentDelCheck appData = null;
                                        lock (DelCheckLocking)
                                        {
                                            if (DelCheckLock.ContainsKey(keyName))
                                            {
                                                appData = DelCheckLock[keyName];
                                            }
                                            else
                                            {
                                                appData = new RecentDelCheck();
                                                appData.LastTime = DateTime.Now;
                                                appData.LockObject = new object();
                                                DelCheckLock.Add(keyName, appData);
                                            }
                                        }

                                        lock (appData.LockObject)
                                        {
                                            // The elapsed-minutes test and the LastTime reset work
                                            // as in the plain loop: one delete per DelManageCheck
                                            // minutes per table and database.
                                            if (DateTime.Now.Subtract(appData.LastTime).TotalMinutes >= DelManageCheck)
                                            {
                                                appData.LastTime = DateTime.Now;
                                                // For example, with RecentMaxMinute at 30,
                                                // compressor rows whose TimeCreate is at least 30
                                                // minutes older than BDRecvTime are removed for all
                                                // points.
                                                QueryDelOnly = "delete from " + sTableName + " where TimeCreate <= '" + BDRecvTime.AddMinutes(-RecentMaxMinute).ToStringDBMIL(true, DataBaseType.Dalderex) + "'";
                                            }
                                        }
                                        #endregion
                                    }
                                    else
                                    {
                                        // Without throttling, only this point's compressor rows
                                        // older than the cutoff are removed, on every save.
                                        QueryDelOnly = "delete from " + sTableName + " where PointKey='" + LOG_Key + "' and TimeCreate <= '" + BDRecvTime.AddMinutes(-RecentMaxMinute).ToStringDBMIL(true, DataBaseType.Dalderex) + "'";
                                    }
                                }
                            }
                            #endregion

                            // Insert and update are exclusive here too, followed by the optional
                            // delete.
                            if (isInsert)
                            {
                                #region "계산식에 따라 쿼리 추가를 예약함"
                                Debug.AddProcess("ixlaVel.BD", "SaveBDData", LOG_Body + " " + SaveTargetType.ToString() + " 입력(insert) 시작", ProcessTypeFlag.InProcess);

                                if (saveMode == BDDataSaveMode.QueryCreate || saveMode == BDDataSaveMode.QueryCreateNoneExecute)
                                {
                                    // The token in the compressor insert text is replaced with
                                    // this compressor table's name, leaving the cached text
                                    // unchanged.
                                    eachResult.SQL = SQL_Insert_One;
                                    eachResult.SQL = eachResult.SQL.Replace(BableNameApp, sTableName);
                                    // As in the plain loop, with isMakeCommand false this queues
                                    // for QueryCreateNoneExecute and executes for QueryCreate.
                                    if (saveMode == BDDataSaveMode.QueryCreateNoneExecute & isMakeCommand && tmpSaveType != StoreDataType.Real || (!isMakeCommand && saveMode == BDDataSaveMode.QueryCreateNoneExecute))
                                    {
                                        if (cTextMerge != null) cTextMerge.AddQuery(sTableName, eachResult.SQL);
                                    }
                                    else
                                    {
                                        // A failed compressor insert returns immediately, after
                                        // the plain tables for all databases have already been
                                        // written.
                                        ExecuteNoneQueryResult result = DBClass.ExecuteNoneQuery(eachResult.SQL, false);
                                        if (result.Error)
                                        {
                                            retData.isSuccess = !result.Error;
                                            retData.Message = result.SqlException;
                                            return retData;
                                        }
                                    }
                                }
                                else
                                {
                                    switch (saveMode)
                                    {
                                        case BDDataSaveMode.Insert:
                                        case BDDataSaveMode.InsertNoneExecute:
                                        case BDDataSaveMode.BulkInsert:
                                            // CMD_One here is the compressor commander built in
                                            // this loop's cache step. It is reset to Insert
                                            // because the update branch of a Real pass leaves it
                                            // in Update.
                                            CMD_One.DBTable = sTableName;
                                            if (CMD_One.ExeType != CommanderType.Insert || CMD_One.CMDType != CommanderType.Insert)
                                            {
                                                CMD_One.CMDType = CMD_One.ExeType = CommanderType.Insert;
                                            }
                                            if (CMD_One.Where != "")
                                                CMD_One.Where = ("");

                                            // In BulkInsert mode, each compressor table has its
                                            // own buffer under its own name in the database's
                                            // BulkManager.
                                            if (saveMode == BDDataSaveMode.BulkInsert)
                                            {
                                                // Real compressor rows are executed immediately even
                                                // in BulkInsert mode; History and Recent rows are
                                                // queued.
                                                if (tmpSaveType == StoreDataType.Real)
                                                {
                                                    ExecuteResult iresult = CMD_One.ExecuteEx(true);
                                                    eachResult.SQL = iresult.SQL;
                                                    if (!iresult.isSuccess)
                                                    {
                                                        retData.isSuccess = iresult.isSuccess;
                                                        retData.Message = iresult.ERROR;
                                                        return retData;
                                                    }
                                                }
                                                else
                                                {
                                                    // The buffer is created on first use with the
                                                    // compressor commander's SchemaTable and the group
                                                    // limits of 1000 rows and 10 seconds.
                                                    string BulkKey = sTableName + BulkKeySuffix;
                                                    if (!bulkMan.HaveBulk(BulkKey))
                                                    {
                                                        bulkMan.CreateBulk(
                                                            BulkKey,
                                                            sTableName,
                                                            CMD_One.SchemaTable,
                                                            new BULKSETTING() { MaxSeconds = AutoSaveSecondGroup, MaxCount = BulkRowSizeGroup }
                                                            );
                                                    }
                                                    bulkMan.AddData(BulkKey, CMD_One);
                                                }
                                                // Success here only means the row was queued or
                                                // executed; buffered rows reach the table later.
                                                retData.isSuccess = true;
                                            }
                                            else if (saveMode == BDDataSaveMode.InsertNoneExecute)
                                            {
                                                // InsertNoneExecute renders the compressor SQL into
                                                // eachResult without touching the database.
                                                eachResult.SQL = CMD_One.MakeSql();
                                                retData.isSuccess = true;
                                            }
                                            else if (saveMode == BDDataSaveMode.Insert)
                                            {
                                                // An immediate compressor insert records the
                                                // executed SQL and returns on failure.
                                                ExecuteResult result = CMD_One.ExecuteEx(true);
                                                eachResult.SQL = result.SQL;
                                                if (!result.isSuccess)
                                                {
                                                    retData.isSuccess = result.isSuccess;
                                                    retData.Message = result.ERROR;
                                                    return retData;
                                                }
                                            }
                                            break;
                                        case BDDataSaveMode.Update:
                                            break;
                                        case BDDataSaveMode.InsertUpdate:
                                            break;
                                    }
                                }

                                Debug.AddProcess("ixlaVel.BD", "SaveBDData", LOG_Body + " " + SaveTargetType.ToString() + " 입력(insert) 완료", ProcessTypeFlag.InProcess);
                                #endregion
                            }
                            else if (isUpdate)
                            {
                                #region "갱신시킬 쿼리를 업데이트함"
                                Debug.AddProcess("ixlaVel.BD", "SaveBDData", LOG_Body + " " + SaveTargetType.ToString() + " 편집(Update) 시작", ProcessTypeFlag.InProcess);

                                // The compressor update applies to Real only, once the
                                // "_DA_Compress" flag exists or the count found rows.
                                if (saveMode == BDDataSaveMode.QueryCreate || saveMode == BDDataSaveMode.QueryCreateNoneExecute)
                                {
                                    eachResult.SQL = SQL_Update_One;
                                    eachResult.SQL = eachResult.SQL.Replace(BableNameApp, sTableName);

                                    // The queued update is collected under the compressor table's
                                    // name in the shared merge collector.
                                    if (saveMode == BDDataSaveMode.QueryCreateNoneExecute)
                                    {
                                        retData.isSuccess = true;
                                        if (cTextMerge != null) cTextMerge.AddQuery(sTableName, eachResult.SQL);
                                    }
                                    else
                                    {
                                        ExecuteNoneQueryResult result = DBClass.ExecuteNoneQuery(eachResult.SQL, false);
                                        if (result.Error)
                                        {
                                            retData.isSuccess = !result.Error;
                                            retData.Message = result.SqlException;
                                            return retData;
                                        }
                                    }
                                }
                                else
                                {
                                    switch (saveMode)
                                    {
                                        case BDDataSaveMode.Insert:
                                        case BDDataSaveMode.InsertNoneExecute:
                                        case BDDataSaveMode.BulkInsert:
                                            // CMD_One is switched to Update with a PointKey filter
                                            // and executed; it stays in that state for any later
                                            // use in this store type.
                                            CMD_One.DBTable = sTableName;
                                            CMD_One.CMDType = CMD_One.ExeType = CommanderType.Update;
                                            CMD_One.Where = (" PointKey='" + LOG_Key + "'");
                                            ExecuteResult ee = CMD_One.ExecuteEx(true);
                                            // The commander's success flag and message are copied
                                            // even when it succeeds, and a failure returns.
                                            retData.isSuccess = ee.isSuccess;
                                            retData.Message = ee.ERROR;
                                            eachResult.SQL = ee.SQL;
                                            if (!ee.isSuccess) return retData;
                                            break;
                                    }
                                }

                                Debug.AddProcess("ixlaVel.BD", "SaveBDData", LOG_Body + " " + SaveTargetType.ToString() + " 편집(Update) 완료", ProcessTypeFlag.InProcess);
                                #endregion
                            }

                            // The compressor delete follows the same rules by mode as the plain
                            // deletes and ends the method on failure.
                            if (QueryDelOnly != "")
                            {
                                #region "기존 데이터를 전부 삭제한다"
                                Debug.AddProcess("ixlaVel.BD", "SaveBDData", LOG_Body + " " + SaveTargetType.ToString() + " 삭제(Delete) 시작", ProcessTypeFlag.InProcess);

                                bool isDelResult = false;
                                // DelSQL records the compressor delete for this entry whether it
                                // is executed, queued or only stored.
                                eachResult.DelSQL = QueryDelOnly;
                                if (saveMode == BDDataSaveMode.QueryCreate || saveMode == BDDataSaveMode.QueryCreateNoneExecute)
                                {
                                    if (saveMode == BDDataSaveMode.QueryCreateNoneExecute)
                                    {
                                        if (cTextMerge != null) cTextMerge.AddQuery(sTableName, eachResult.DelSQL);
                                    }
                                    else
                                    {
                                        isDelResult = true;
                                    }
                                }
                                else
                                {
                                    // Only QueryCreate, Insert and BulkInsert execute the delete;
                                    // InsertNoneExecute and the Update modes leave isDelResult
                                    // false.
                                    switch (saveMode)
                                    {
                                        case BDDataSaveMode.Insert:
                                        case BDDataSaveMode.InsertNoneExecute:
                                        case BDDataSaveMode.BulkInsert:
                                            if (saveMode == BDDataSaveMode.BulkInsert)
                                            {
                                                isDelResult = true;
                                            }
                                            else if (saveMode == BDDataSaveMode.Insert)
                                            {
                                                isDelResult = true;
                                            }
                                            break;
                                    }
                                }

                                if (isDelResult)
                                {
                                    ExecuteNoneQueryResult result = DBClass.ExecuteNoneQuery(eachResult.DelSQL, false);
                                    if (result.Error)
                                    {
                                        retData.isSuccess = !result.Error;
                                        retData.Message = result.SqlException;
                                        return retData;
                                    }
                                }
                                // This is the last write for this compressor store type and
                                // database; the loop then moves on to the next database.
                                Debug.AddProcess("ixlaVel.BD", "SaveBDData", LOG_Body + " " + SaveTargetType.ToString() + " 삭제(Delete) 완료", ProcessTypeFlag.InProcess);
                                #endregion
                            }
                        }
                        #endregion
                    }
                }
                #endregion
                #endregion
            }
            else
            {
                #region "단일 변수 처리를 한다 !!"
                // The single-data path writes each store type to one table per database, holding
                // the raw bytes in DataBytes and the value as a number in DataNumbers. It then
                // writes one compressor row per store type holding block-level minimum, maximum
                // and average.
                KeyInfo endInfo = data.info;
                KeySetting endSettingOne = data.setting;
                // data.Bytes must be non-null. Its text form and length are computed once for
                // every statement below.
                byte[] endBytesOne = data.Bytes;
                __BYTE = ExtensionByte.ToStringDB(endBytesOne);
                __BYTECOUNT = endBytesOne.Length;

                // The block's data type and value feed iNumberData, which produces the text that
                // becomes the DataNumbers value.
                PointDataType myDataType = data.DataType;
                object myValue = data.Value;
                int myAlarm = data.Alarm;
                string myColumnName = data.ColumnName.ToTrim();
                CheckBDNumberData numberData = BD_DEFINE.iNumberData(myDataType, myValue);
                string nNumber = BD_DEFINE.ValueText_Number(numberData.ValueText);

                // As in the group path, isCloseCmd makes the texts or CMD get built only once for
                // the whole DBSaveFlag loop and reused under another table name. The compressor
                // loop resets it for each store type.
                bool isCloseCmd = false;
                string SQL_Insert_One = "";
                string SQL_Update_One = "";
                // A single commander serves both insert and update here, because single data
                // writes only one plain table per pass.
                SqlCommander CMD = null;
                LOG_Body = LOG_Key + " OneData";

                #region "OneData Insert Or Update !!!"
                // Each store type writes one table per database, in list order.
                for (int i = 0; i < DBSaveFlag.Count; i++)
                {
                    StoreDataType tmpSaveType = DBSaveFlag[i];
                    // The plain table type is the store type's integer unchanged. Single data has
                    // no companion table, so only one name is computed.
                    BD_TableNameType SaveTargetType = (BD_TableNameType)tmpSaveType.ToInteger();
                    string sTableName = BD_DEFINE.GetTableName(endSetting, BDRecvTime, SaveTargetType);
                    Debug.AddProcess("ixlaVel.BD", "SaveBDData", tmpSaveType.ToString() + " OnePoint 시작", ProcessTypeFlag.InProcess);
                    for (int db = 0; db < DBSaveSetting.Count; db++)
                    {
                        #region "각 DB들로 반복작업을 합니다"
                        SaveDataSetting dbsetting = DBSaveSetting[db];

                        CMsSql DBClass = null;
                        // The connection cache is the same ALLBDDB dictionary used by the group
                        // path, so group and single saves share one CMsSql per database HashCode.
                        lock (ALLBDDBLock)
                        {
                            #region "1. DB를 획득한다"
                            if (ALLBDDB.ContainsKey(dbsetting.HashCode))
                            {
                                DBClass = ALLBDDB[dbsetting.HashCode];
                            }
                            else
                            {
                                DBClass = new CMsSql();
                                DBClass.OpenDBKey = dbsetting.HashCode;
                                // A database first created here is tested and opened with
                                // different boolean flags from the group path. Once cached, it is
                                // reused regardless of which path created it.
                                if (DBClass.OpenConnectionTest(dbsetting.MSSQL_ServerAddr, dbsetting.MSSQL_ServerDB, dbsetting.MSSQL_UID, dbsetting.MSSQL_PW, false, false))
                                    DBClass.OpenDataBase(dbsetting.MSSQL_ServerAddr, dbsetting.MSSQL_ServerDB, dbsetting.MSSQL_UID, dbsetting.MSSQL_PW, true, false);
                                ALLBDDB.Add(dbsetting.HashCode, DBClass);
                            }
                            #endregion  // END 획득
                        }

                        #region "2. DB와 연결한다"
                        // The reopen follows the same OpenTestResult rule as in the group path.
                        if (DBClass.OpenTestResult)
                        {
                            if (!DBClass.isOpen)
                            {
                                DBClass.OpenDataBase();
                            }
                        }
                        #endregion  // END DB와 연결하는 단계 !
                        #region "2.1 Bulk 를 준비한다."
                        // Bulk managers are shared with the group path as well; the buffers inside
                        // them are keyed by table name.
                        BulkManager bulkMan = null;
                        if (saveMode == BDDataSaveMode.BulkInsert)
                        {
                            lock (ALLBULKLock)
                            {
                                if (ALLBULK.ContainsKey(dbsetting.HashCode))
                                {
                                    bulkMan = ALLBULK[dbsetting.HashCode];
                                }
                                else
                                {
                                    bulkMan = new BulkManager(true);
                                    ALLBULK.Add(dbsetting.HashCode, bulkMan);
                                }
                            }
                            // The manager again receives this database's current connection and
                            // connection string on every call.
                            bulkMan.DBConn_MsSql = DBClass.DBConn;
                            bulkMan.ConnectionString = DBClass.ConnectionString;
                        }
                        #endregion  // END Bulk를 준비
                        // A closed database is skipped without a result entry, as in the group
                        // path.
                        if (!DBClass.isOpen)
                        {
                            // DB가 체크되지 않으므로 진행하지 않는다!
                        }
                        else
                        {
                            #region "3. Table 체크/생성한다"
                            TextMergeResult cTextMerge = null;
                            // The merge collector for this database is found or created in the
                            // shared bdprocresult list, the same list the group path uses.
                            if (isCheckExist)
                            {
                                #region "기존 방식을 사용한다"
                                foreach (TextMergeResult tt in bdprocresult.AllTextMerge)
                                {
                                    if (tt.dbsetting.Equals(dbsetting))
                                    {
                                        cTextMerge = tt;
                                        break;
                                    }
                                }

                                if (cTextMerge is null)
                                {
                                    cTextMerge = new TextMergeResult();
                                    cTextMerge.dbsetting = dbsetting;
                                    bdprocresult.AllTextMerge.Add(cTextMerge);
                                }
                                #endregion  // END 기본 방식 수행
                            }

                            Debug.AddProcess("ixlaVel.BD", "SaveBDData", tmpSaveType.ToString() + " DB연결/Bulk준비", ProcessTypeFlag.InProcess);
                            // Single data checks its table with CheckOneTable.
                            BDTableCheckResult tableResult = CheckOneTable(Header_Mode, endSetting, sTableName, SaveTargetType, DBClass);
                            BDSaveEachResult eachResult = new BDSaveEachResult();
                            eachResult.Type = SaveTargetType;
                            eachResult.TableName = sTableName;
                            eachResult.TableChecks = tableResult;
                            // Single-data entries are marked DataTableType.DataOne, where group
                            // entries use DataByte.
                            eachResult.TableBDType = DataTableType.DataOne;
                            retData.Results.Add(eachResult);

                            Debug.AddProcess("ixlaVel.BD", "SaveBDData", tmpSaveType.ToString() + " 테이블 확인(" + sTableName + ")", ProcessTypeFlag.InProcess);
                            #endregion  // END DB와 Table 이 연결한다
                            // The build runs once for the whole loop, on the first open database;
                            // it is not redone for later store types.
                            if (!isCloseCmd)
                            {
                                #region "Insert 케쉬 저장 !"

                                // The text path builds one insert and one update text, both with
                                // the table-name token.
                                if (saveMode == BDDataSaveMode.QueryCreate || saveMode == BDDataSaveMode.QueryCreateNoneExecute)
                                {
                                    StringWriter sw = new StringWriter();
                                    #region "케쉬 작성 삽입쿼리 A모드"
                                    // The single-table insert has the same key and header columns
                                    // as the group companion texts, but DataNumbers receives
                                    // nNumber instead of 0 and DataBytes receives this block's own
                                    // bytes.
                                    if (Header_Mode == BD_HEADERTYPE.SimSTEP)
                                    {
                                        sw.WriteLine("insert into " + BableNameApp + "(SiteKey, ServiceKey, PointKey, Version, DataBytes, DataNumbers, Alarm, Step, CurrentTime, DeltaTime, RegDate, RegUserID, RegUserName)");
                                        sw.Write("values('");
                                        sw.Write(GetData(DefaultData, "SiteKey", ""));
                                        sw.Write("', '");
                                        sw.Write(GetData(DefaultData, "ServiceKey", ""));
                                        sw.Write("', '");
                                        sw.Write(endSetting.UKey);
                                        sw.Write("', ");
                                        sw.Write(endSetting.Version);
                                        sw.Write(", ");
                                        // The ByteMax test uses __BYTECOUNT, the block's byte
                                        // length; with ByteMax at 0, the full byte text is always
                                        // written.
                                        if (ByteMax > 0 && __BYTECOUNT > ByteMax)
                                        {
                                            sw.Write(SaveStringByte);
                                        }
                                        else
                                        {
                                            sw.Write(__BYTE);
                                        }
                                        sw.Write(", ");
                                        // nNumber is written unquoted, so DataNumbers is stored as
                                        // a number.
                                        sw.Write(nNumber);
                                        sw.Write(", ");
                                        sw.Write(myAlarm);
                                        sw.Write(", ");
                                        sw.Write(Header_1.NStep);
                                        sw.Write(", ");
                                        sw.Write(Header_1.CurrentTime);
                                        sw.Write(", ");
                                        sw.Write(Header_1.DeltaTime);
                                        sw.Write(", '");
                                        sw.Write(DBCurrentTime.ToStringDBMIL(true, DataBaseType.Dalderex));
                                        sw.Write("', '");
                                        sw.Write(GetData(DefaultData, "RegUserID", ""));
                                        sw.Write("', '");
                                        sw.Write(GetData(DefaultData, "RegUserName", ""));
                                        sw.WriteLine("')");
                                    }
                                    else if (Header_Mode == BD_HEADERTYPE.Time)
                                    {
                                        sw.WriteLine("insert into " + BableNameApp + "(SiteKey, ServiceKey, PointKey, Version, DataBytes, DataNumbers, Alarm, Step, TimeCreate, RegDate, RegUserID, RegUserName)");
                                        sw.Write("values('");
                                        sw.Write(GetData(DefaultData, "SiteKey", ""));
                                        sw.Write("', '");
                                        sw.Write(GetData(DefaultData, "ServiceKey", ""));
                                        sw.Write("', '");
                                        sw.Write(endSetting.UKey);
                                        sw.Write("', ");
                                        sw.Write(endSetting.Version);
                                        sw.Write(", ");
                                        if (ByteMax > 0 && __BYTECOUNT > ByteMax)
                                        {
                                            sw.Write(SaveStringByte);
                                        }
                                        else
                                        {
                                            sw.Write(__BYTE);
                                        }
                                        sw.Write(", ");
                                        sw.Write(nNumber);
                                        sw.Write(", ");
                                        sw.Write(myAlarm);
                                        sw.Write(", ");
                                        sw.Write(Header_2.Step);
                                        sw.Write(", '");
                                        sw.Write(Header_2.Time.ToStringDBMIL(true, DataBaseType.Dalderex));
                                        sw.Write("', '");
                                        sw.Write(DBCurrentTime.ToStringDBMIL(true, DataBaseType.Dalderex));
                                        sw.Write("', '");
                                        sw.Write(GetData(DefaultData, "RegUserID", ""));
                                        sw.Write("', '");
                                        sw.Write(GetData(DefaultData, "RegUserName", ""));
                                        sw.WriteLine("')");
                                    }
                                    else if (Header_Mode == BD_HEADERTYPE.BD)
                                    {
                                        // The BD insert adds JobKey, with nulls turned into empty
                                        // text and quotes doubled, and SimNo as a number.
                                        sw.WriteLine("insert into " + BableNameApp + "(SiteKey, ServiceKey, PointKey, JobKey, SimNo, Version, DataBytes, DataNumbers, Alarm, Step, TimeCreate, TimeRemote, TimeServer, TimeReceive, RegDate, RegUserID, RegUserName)");
                                        sw.Write("values('");
                                        sw.Write(GetData(DefaultData, "SiteKey", ""));
                                        sw.Write("', '");
                                        sw.Write(GetData(DefaultData, "ServiceKey", ""));
                                        sw.Write("', '");
                                        sw.Write(endSetting.UKey);
                                        sw.Write("', '");
                                        // Doubling single quotes keeps a JobKey containing an
                                        // apostrophe inside its quoted literal.
                                        sw.Write(("" + Header_3.JobKey).Replace("'", "''"));
                                        sw.Write("', ");
                                        sw.Write(Header_3.SimNo);
                                        sw.Write(", ");
                                        sw.Write(endSetting.Version);
                                        sw.Write(", ");
                                        if (ByteMax > 0 && __BYTECOUNT > ByteMax)
                                        {
                                            sw.Write(SaveStringByte);
                                        }
                                        else
                                        {
                                            sw.Write(__BYTE);
                                        }
                                        sw.Write(", ");
                                        sw.Write(nNumber);
                                        sw.Write(", ");
                                        sw.Write(myAlarm);
                                        sw.Write(", ");
                                        sw.Write(Header_3.Step);
                                        sw.Write(", '");
                                        sw.Write(Header_3.TimeCreate.ToStringDBMIL(true, DataBaseType.Dalderex));
                                        sw.Write("','");
                                        sw.Write(Header_3.TimeRemote.ToStringDBMIL(true, DataBaseType.Dalderex));
                                        sw.Write("','");
                                        sw.Write(Header_3.TimeServer.ToStringDBMIL(true, DataBaseType.Dalderex));
                                        sw.Write("','");
                                        sw.Write(Header_3.TimeBD.ToStringDBMIL(true, DataBaseType.Dalderex));
                                        sw.Write("', '");
                                        sw.Write(DBCurrentTime.ToStringDBMIL(true, DataBaseType.Dalderex));
                                        sw.Write("', '");
                                        sw.Write(GetData(DefaultData, "RegUserID", ""));
                                        sw.Write("', '");
                                        sw.Write(GetData(DefaultData, "RegUserName", ""));
                                        sw.WriteLine("')");
                                    }
                                    // The insert text keeps its token until an insert pass
                                    // replaces it with that pass's table name.
                                    SQL_Insert_One = sw.ToString();
                                    #endregion
                                    // The update text overwrites the bytes, the number, the alarm,
                                    // the header fields and the update audit columns of the
                                    // point's row, matched by PointKey.
                                    sw = new StringWriter();
                                    #region "케쉬 작성 업데이트 OnlyUpdate A모드"
                                    if (Header_Mode == BD_HEADERTYPE.SimSTEP)
                                    {
                                        sw.WriteLine("update " + BableNameApp + " Set");
                                        sw.WriteLine("Version = " + endSetting.Version + ",");
                                        sw.Write("DataBytes = ");
                                        if (ByteMax > 0 && __BYTECOUNT > ByteMax)
                                        {
                                            sw.Write(SaveStringByte);
                                        }
                                        else
                                        {
                                            sw.Write(__BYTE);
                                        }
                                        sw.WriteLine(",");
                                        // DataNumbers gets the same nNumber text as in the insert,
                                        // so a Real row always holds the latest number.
                                        sw.WriteLine("DataNumbers = " + nNumber + ",");
                                        sw.WriteLine("Alarm = " + myAlarm + ",");
                                        sw.WriteLine("Step = " + Header_1.NStep + ",");
                                        sw.WriteLine("CurrentTime = " + Header_1.CurrentTime + ",");
                                        sw.WriteLine("DeltaTime = " + Header_1.DeltaTime + ",");
                                        sw.WriteLine("UpdateDate = '" + DBCurrentTime.ToStringDBMIL(true, DataBaseType.Dalderex) + "',");
                                        sw.WriteLine("UpdateUserID = '" + GetData(DefaultData, "RegUserID", "") + "',");
                                        sw.WriteLine("UpdateUserName = '" + GetData(DefaultData, "RegUserName", "") + "' ");
                                        // RegDate and the Reg user columns are not in the update,
                                        // so they keep the values written at insert time.
                                        sw.WriteLine("where PointKey='" + endSetting.UKey + "'");
                                    }
                                    else if (Header_Mode == BD_HEADERTYPE.Time)
                                    {
                                        sw.WriteLine("update " + BableNameApp + " Set");
                                        sw.WriteLine("Version =  " + endSetting.Version + ",");
                                        sw.Write("DataBytes = ");
                                        if (ByteMax > 0 && __BYTECOUNT > ByteMax)
                                        {
                                            sw.Write(SaveStringByte);
                                        }
                                        else
                                        {
                                            sw.Write(__BYTE);
                                        }
                                        sw.WriteLine(",");
                                        sw.WriteLine("DataNumbers = " + nNumber + ",");
                                        sw.WriteLine("Alarm = " + myAlarm + ",");
                                        sw.WriteLine("Step = " + Header_2.Step + ",");
                                        sw.WriteLine("TimeCreate = '" + Header_2.Time.ToStringDBMIL(true, DataBaseType.Dalderex) + "',");
                                        sw.WriteLine("UpdateDate = '" + DBCurrentTime.ToStringDBMIL(true, DataBaseType.Dalderex) + "',");
                                        sw.WriteLine("UpdateUserID = '" + GetData(DefaultData, "RegUserID", "") + "',");
                                        sw.WriteLine("UpdateUserName =  '" + GetData(DefaultData, "RegUserName", "") + "'");
                                        sw.WriteLine("where PointKey='" + endSetting.UKey + "'");
                                    }
                                    else if (Header_Mode == BD_HEADERTYPE.BD)
                                    {
                                        sw.WriteLine("update " + BableNameApp + " Set");
                                        sw.WriteLine("JobKey = '" + ("" + Header_3.JobKey).Replace("'", "''") + "',");
                                        sw.WriteLine("SimNo = " + Header_3.SimNo + ",");
                                        sw.WriteLine("Version =  " + endSetting.Version + ",");
                                        sw.Write("DataBytes = ");
                                        if (ByteMax > 0 && __BYTECOUNT > ByteMax)
                                        {
                                            sw.Write(SaveStringByte);
                                        }
                                        else
                                        {
                                            sw.Write(__BYTE);
                                        }
                                        sw.WriteLine(",");
                                        sw.WriteLine("DataNumbers =  " + nNumber + ",");
                                        sw.WriteLine("Alarm = " + myAlarm + ",");
                                        sw.WriteLine("Step = " + Header_3.Step + ",");
                                        sw.WriteLine("TimeCreate = '" + Header_3.TimeCreate.ToStringDBMIL(true, DataBaseType.Dalderex) + "',");
                                        sw.WriteLine("TimeRemote = '" + Header_3.TimeRemote.ToStringDBMIL(true, DataBaseType.Dalderex) + "',");
                                        sw.WriteLine("TimeServer = '" + Header_3.TimeServer.ToStringDBMIL(true, DataBaseType.Dalderex) + "',");
                                        sw.WriteLine("TimeReceive = '" + Header_3.TimeBD.ToStringDBMIL(true, DataBaseType.Dalderex) + "',");
                                        sw.WriteLine("UpdateDate = '" + DBCurrentTime.ToStringDBMIL(true, DataBaseType.Dalderex) + "',");
                                        sw.WriteLine("UpdateUserID = '" + GetData(DefaultData, "RegUserID", "") + "',");
                                        sw.WriteLine("UpdateUserName =  '" + GetData(DefaultData, "RegUserName", "") + "'");
                                        sw.WriteLine("where PointKey='" + endSetting.UKey + "'");
                                    }
                                    // The update text serves every later Real update for this
                                    // call, once its token is replaced.
                                    SQL_Update_One = sw.ToString();
                                    #endregion  // END 쿼리생성
                                }
                                else
                                {
                                    // The commander is built only for Insert, InsertNoneExecute
                                    // and BulkInsert; in the other modes CMD stays null, and the
                                    // later cases for them are empty.
                                    switch (saveMode)
                                    {
                                        case BDDataSaveMode.Insert:
                                        case BDDataSaveMode.InsertNoneExecute:
                                        case BDDataSaveMode.BulkInsert:
                                            // CMD is bound to this database's connection and to
                                            // the first pass's sTableName. Later passes retarget
                                            // it through DBTable.
                                            CMD = new SqlCommander(DBClass.OpenDBKey, DBClass.DBConn, sTableName, CommanderType.Insert, "", "");
                                            // The site and service fields are added only when the
                                            // lowercase keys exist in DefaultData, and their
                                            // values are trimmed.
                                            if (DefaultData != null && DefaultData.ContainsKey("sitekey"))
                                                CMD.Add("sitekey", DefaultData["sitekey"].ToTrim());
                                            if (DefaultData != null && DefaultData.ContainsKey("servicekey"))
                                                CMD.Add("servicekey", DefaultData["servicekey"].ToTrim());

                                            // The header fields are added with raw values and the
                                            // same column names as in the text path.
                                            if (Header_Mode == BD_HEADERTYPE.SimSTEP)
                                            {
                                                CMD.Add("PointKey", endSetting.UKey);
                                                CMD.Add("Version", endSetting.Version);
                                                CMD.Add("Alarm", myAlarm);
                                                CMD.Add("Step", Header_1.NStep);
                                                CMD.Add("CurrentTime", Header_1.CurrentTime);
                                                CMD.Add("DeltaTime", Header_1.DeltaTime);
                                            }
                                            else if (Header_Mode == BD_HEADERTYPE.Time)
                                            {
                                                CMD.Add("PointKey", endSetting.UKey);
                                                CMD.Add("Version", endSetting.Version);
                                                CMD.Add("Alarm", myAlarm);
                                                CMD.Add("Step", Header_2.Step);
                                                CMD.Add("TimeCreate", Header_2.Time);
                                            }
                                            else if (Header_Mode == BD_HEADERTYPE.BD)
                                            {
                                                CMD.Add("PointKey", endSetting.UKey);
                                                CMD.Add("JobKey", Header_3.JobKey);
                                                CMD.Add("SimNo", Header_3.SimNo);
                                                CMD.Add("Version", endSetting.Version);
                                                CMD.Add("Alarm", myAlarm);
                                                CMD.Add("Step", Header_3.Step);
                                                CMD.Add("TimeCreate", Header_3.TimeCreate);
                                                CMD.Add("TimeRemote", Header_3.TimeRemote);
                                                CMD.Add("TimeServer", Header_3.TimeServer);
                                                CMD.Add("TimeReceive", Header_3.TimeBD);
                                            }

                                            CMD.Add("DataBytes", endBytesOne);
                                            CMD.Add("DataNumbers", nNumber.ToDouble());

                                            // 공통 필드명
                                            CMD.Add("regdate", DBCurrentTime);
                                            // A user audit field is added only when DefaultData
                                            // has the lowercase userid or username key.
                                            if (DefaultData != null && DefaultData.ContainsKey("userid"))
                                                CMD.Add("reguserid", DefaultData["userid"].ToTrim());
                                            if (DefaultData != null && DefaultData.ContainsKey("username"))
                                                CMD.Add("regusername", DefaultData["username"].ToTrim());

                                            // The three registration fields are marked insert-only
                                            // and the three update fields update-only, as for
                                            // every commander in this method.
                                            CMD.AddOnlyInsertField("regdate");
                                            CMD.AddOnlyInsertField("reguserid");
                                            CMD.AddOnlyInsertField("regusername");

                                            CMD.Add("updatedate", DBCurrentTime);
                                            if (DefaultData != null && DefaultData.ContainsKey("userid"))
                                                CMD.Add("updateuserid", DefaultData["userid"].ToTrim());
                                            if (DefaultData != null && DefaultData.ContainsKey("username"))
                                                CMD.Add("updateusername", DefaultData["username"].ToTrim());

                                            // These marks go with CMD when it is later switched
                                            // between Insert and Update.
                                            CMD.AddOnlyUpdateField("updatedate");
                                            CMD.AddOnlyUpdateField("updateuserid");
                                            CMD.AddOnlyUpdateField("updateusername");
                                            break;
                                        case BDDataSaveMode.Update:
                                            break;
                                        case BDDataSaveMode.InsertUpdate:
                                            break;
                                    }
                                }
                                #endregion
                                // isCloseCmd stays true for the rest of the DBSaveFlag loop.
                                isCloseCmd = true;
                            }
                            Debug.AddProcess("ixlaVel.BD", "SaveBDData", tmpSaveType.ToString() + " Cache 생성 마무리", ProcessTypeFlag.InProcess);

                            // The flags are recomputed for each store type and database, while the
                            // built texts and commander persist.
                            bool isInsert = false;
                            bool isUpdate = false;
                            string QueryDelOnly = "";

                            #region "신규 또는 업데이트를 확인함"
                            // History always appends a row; there is no existence check or delete
                            // for it.
                            if (StoreDataType.History == tmpSaveType)
                            {
                                #region "무조건 추가로 실시간 저장!"
                                isInsert = true;
                                #endregion
                            }
                            else if (StoreDataType.Real == tmpSaveType)
                            {
                                #region "실시간 체크"
                                // The hint key here ends in "_DA", separate from the group keys,
                                // so a point's single-data Real row is tracked independently in
                                // each database.
                                string HintKey = LOG_Key + "_DA";
                                int dataCount = 0;
                                // The setting's lock spans the lookup, the count and the flag
                                // write, and the flag is set before the insert or update runs.
                                lock (endSetting.nvTableDRCheckLock)
                                {
                                    if (nvTableDRCheck.Get(DBClass.OpenDBKey + HintKey) is null)
                                    {
                                        string SQL = "select count(*) from " + sTableName + " where PointKey='" + LOG_Key + "'";
                                        dataCount = DBClass.ExecuteScalar(SQL).ResultInt;
                                    }
                                    else
                                    {
                                        dataCount = nvTableDRCheck.Get(DBClass.OpenDBKey + HintKey).ToInteger();
                                    }

                                    // A count of 0 leads to an insert; any positive count, or a
                                    // cached flag, leads to an update.
                                    if (dataCount > 0)
                                    {
                                        isUpdate = true;
                                    }
                                    else
                                    {
                                        isInsert = true;
                                    }

                                    // After the first Real save, this database and point always go
                                    // to update without a count query.
                                    nvTableDRCheck.Set(DBClass.OpenDBKey + HintKey, "1");
                                }
                                Debug.AddProcess("ixlaVel.BD", "SaveBDData", tmpSaveType.ToString() + " Real Check 마무리", ProcessTypeFlag.InProcess);
                                #endregion
                            }
                            else if (StoreDataType.Recent == tmpSaveType)
                            {
                                // Recent single rows are always appended.
                                isInsert = true;

                                #region "삭제 확인?"
                                // SimSTEP Recent tables get no delete.
                                if (Header_Mode == BD_HEADERTYPE.SimSTEP)
                                {

                                }
                                else if (Header_Mode == BD_HEADERTYPE.Time || Header_Mode == BD_HEADERTYPE.BD)
                                {
                                    // For Time and BD headers, old rows are removed after the
                                    // insert, either throttled across the whole table or per
                                    // point, depending on DelManageCheck.
                                    if (DelManageCheck > 0)
                                    {
                                        #region "Recent 데이터 삭제 코드 체크"
                                        // The throttle key joins the database HashCode with this
                                        // single table's name.
                                        string keyName = dbsetting.HashCode + sTableName;
                                        RecentDelCheck appData = null;
                                        lock (DelCheckLocking)
                                        {
                                            if (DelCheckLock.ContainsKey(keyName))
                                            {
                                                appData = DelCheckLock[keyName];
                                            }
                                            else
                                            {
                                                appData = new RecentDelCheck();
                                                appData.LastTime = DateTime.Now;
                                                appData.LockObject = new object();
                                                DelCheckLock.Add(keyName, appData);
                                            }
                                        }

                                        lock (appData.LockObject)
                                        {
                                            // The table-wide delete is built at most once per
                                            // DelManageCheck minutes for each database and table,
                                            // and the timer is reset when the text is built.
                                            if (DateTime.Now.Subtract(appData.LastTime).TotalMinutes >= DelManageCheck)
                                            {
                                                appData.LastTime = DateTime.Now;
                                                // This deletes rows at least RecentMaxMinute minutes
                                                // older than BDRecvTime for every point in the
                                                // table.
                                                QueryDelOnly = "delete from " + sTableName + " where TimeCreate <= '" + BDRecvTime.AddMinutes(-RecentMaxMinute).ToStringDBMIL(true, DataBaseType.Dalderex) + "'";
                                            }
                                        }
                                        #endregion
                                    }
                                    else
                                    {
                                        // With throttling off, each save trims only its own
                                        // point's rows older than the receive-time cutoff.
                                        QueryDelOnly = "delete from " + sTableName + " where PointKey='" + LOG_Key + "' and TimeCreate <= '" + BDRecvTime.AddMinutes(-RecentMaxMinute).ToStringDBMIL(true, DataBaseType.Dalderex) + "'";
                                    }
                                }
                                #endregion
                            }
                            #endregion

                            #region "입력한다 1모드"
                            // Insert and update are exclusive, and the delete follows whichever
                            // one ran.
                            if (isInsert)
                            {
                                if (saveMode == BDDataSaveMode.QueryCreate || saveMode == BDDataSaveMode.QueryCreateNoneExecute)
                                {
                                    // The token is replaced with this store type's table name on a
                                    // copy, leaving the cached text intact.
                                    eachResult.SQL = SQL_Insert_One;
                                    eachResult.SQL = eachResult.SQL.Replace(BableNameApp, sTableName);
                                    // isMakeCommand is false, so QueryCreateNoneExecute queues
                                    // this text in the database's merge collector and QueryCreate
                                    // executes it now.
                                    if (saveMode == BDDataSaveMode.QueryCreateNoneExecute & isMakeCommand && tmpSaveType != StoreDataType.Real || (!isMakeCommand && saveMode == BDDataSaveMode.QueryCreateNoneExecute))
                                    {
                                        if (cTextMerge != null) cTextMerge.AddQuery(sTableName, eachResult.SQL);
                                    }
                                    else
                                    {
                                        // An execution error returns with the SQL exception text
                                        // and stops all remaining work.
                                        ExecuteNoneQueryResult result = DBClass.ExecuteNoneQuery(eachResult.SQL, false);
                                        if (result.Error)
                                        {
                                            retData.isSuccess = !result.Error;
                                            retData.Message = result.SqlException;
                                            return retData;
                                        }
                                    }
                                }
                                else
                                {
                                    // Only the three insert-capable modes act; Update and
                                    // InsertUpdate fall through empty cases.
                                    switch (saveMode)
                                    {
                                        case BDDataSaveMode.Insert:
                                        case BDDataSaveMode.InsertNoneExecute:
                                        case BDDataSaveMode.BulkInsert:
                                            // CMD is reset before inserting because the update
                                            // branch of a previous Real pass may have left it as
                                            // an Update with a PointKey filter.
                                            CMD.DBTable = sTableName;
                                            if (CMD.ExeType != CommanderType.Insert || CMD.CMDType != CommanderType.Insert)
                                            {
                                                CMD.CMDType = CMD.ExeType = CommanderType.Insert;
                                            }

                                            // The WHERE is cleared so the insert carries no
                                            // leftover filter.
                                            if (CMD.Where != "")
                                                CMD.Where = ("");

                                            // In BulkInsert mode, single Real rows are executed at
                                            // once; other store types are buffered under the table
                                            // name.
                                            if (saveMode == BDDataSaveMode.BulkInsert)
                                            {
                                                // The immediate branch only returns on failure and
                                                // does not set isSuccess itself.
                                                if (tmpSaveType == StoreDataType.Real)
                                                {
                                                    ExecuteResult iresult = CMD.ExecuteEx(true);
                                                    eachResult.SQL = iresult.SQL;
                                                    if (!iresult.isSuccess)
                                                    {
                                                        retData.isSuccess = iresult.isSuccess;
                                                        retData.Message = iresult.ERROR;
                                                        return retData;
                                                    }
                                                }
                                                else
                                                {
                                                    // For single data the buffer is created with 10000
                                                    // rows and 5 seconds, because the group adjustment
                                                    // did not apply.
                                                    string BulkKey = sTableName + BulkKeySuffix;
                                                    if (!bulkMan.HaveBulk(BulkKey))
                                                    {
                                                        bulkMan.CreateBulk(
                                                            BulkKey,
                                                            sTableName,
                                                            CMD.SchemaTable,
                                                            new BULKSETTING() { MaxSeconds = AutoSaveSecondGroup, MaxCount = BulkRowSizeGroup }
                                                            );
                                                    }
                                                    bulkMan.AddData(BulkKey, CMD);
                                                    // Success is set once the row is queued; the
                                                    // BulkManager writes it later.
                                                    retData.isSuccess = true;
                                                }
                                            }
                                            else if (saveMode == BDDataSaveMode.InsertNoneExecute)
                                            {
                                                // InsertNoneExecute only renders the SQL into
                                                // eachResult.SQL; nothing reaches the database.
                                                eachResult.SQL = CMD.MakeSql();
                                                retData.isSuccess = true;
                                            }
                                            else if (saveMode == BDDataSaveMode.Insert)
                                            {
                                                // Insert executes at once and records the SQL that
                                                // ran.
                                                ExecuteResult result = CMD.ExecuteEx(true);
                                                eachResult.SQL = result.SQL;
                                                if (!result.isSuccess)
                                                {
                                                    retData.isSuccess = result.isSuccess;
                                                    retData.Message = result.ERROR;
                                                    return retData;
                                                }
                                            }
                                            break;
                                        case BDDataSaveMode.Update:
                                            break;
                                        case BDDataSaveMode.InsertUpdate:
                                            break;
                                    }
                                }
                            }
                            #endregion
                            #region "갱신한다 1모드"
                            else if (isUpdate)
                            {
                                // Updates use the cached update text with this table's name,
                                // already filtered by PointKey.
                                if (saveMode == BDDataSaveMode.QueryCreate || saveMode == BDDataSaveMode.QueryCreateNoneExecute)
                                {
                                    eachResult.SQL = SQL_Update_One;
                                    eachResult.SQL = eachResult.SQL.Replace(BableNameApp, sTableName);
                                    // QueryCreateNoneExecute queues the update text, while
                                    // QueryCreate runs it and returns on error.
                                    if (saveMode == BDDataSaveMode.QueryCreateNoneExecute)
                                    {
                                        retData.isSuccess = true;
                                        if (cTextMerge != null) cTextMerge.AddQuery(sTableName, eachResult.SQL);
                                    }
                                    else
                                    {
                                        ExecuteNoneQueryResult result = DBClass.ExecuteNoneQuery(eachResult.SQL, false);
                                        if (result.Error)
                                        {
                                            retData.isSuccess = !result.Error;
                                            retData.Message = result.SqlException;
                                            return retData;
                                        }
                                    }
                                }
                                else
                                {
                                    switch (saveMode)
                                    {
                                        case BDDataSaveMode.Insert:
                                        case BDDataSaveMode.InsertNoneExecute:
                                        case BDDataSaveMode.BulkInsert:
                                            // CMD is switched to Update, pointed at this table and
                                            // executed.
                                            CMD.DBTable = sTableName;
                                            CMD.CMDType = CMD.ExeType = CommanderType.Update;
                                            // The PointKey filter is written with LOG_Key, the
                                            // same key used in the existence count.
                                            CMD.Where = (" PointKey='" + LOG_Key + "'");
                                            ExecuteResult ee = CMD.ExecuteEx(true);
                                            retData.isSuccess = ee.isSuccess;
                                            retData.Message = ee.ERROR;
                                            eachResult.SQL = ee.SQL;
                                            if (!ee.isSuccess) return retData;
                                            break;
                                    }
                                }
                            }
                            #endregion

                            // The delete runs after the insert.
                            if (QueryDelOnly != "")
                            {
                                #region "기존 데이터를 전부 삭제한다"
                                bool isDelResult = false;
                                // DelSQL keeps the delete text whatever happens to it next.
                                eachResult.DelSQL = QueryDelOnly;
                                // QueryCreate, Insert and BulkInsert execute the delete,
                                // QueryCreateNoneExecute queues it, and InsertNoneExecute only
                                // stores it in eachResult.DelSQL.
                                if (saveMode == BDDataSaveMode.QueryCreate || saveMode == BDDataSaveMode.QueryCreateNoneExecute)
                                {
                                    if (saveMode == BDDataSaveMode.QueryCreateNoneExecute)
                                    {
                                        if (cTextMerge != null) cTextMerge.AddQuery(sTableName, eachResult.DelSQL);
                                    }
                                    else
                                    {
                                        isDelResult = true;
                                    }
                                }
                                else
                                {
                                    // BulkInsert deletes are executed directly rather than
                                    // buffered, so they can run before buffered inserts reach the
                                    // table.
                                    switch (saveMode)
                                    {
                                        case BDDataSaveMode.Insert:
                                        case BDDataSaveMode.InsertNoneExecute:
                                        case BDDataSaveMode.BulkInsert:
                                            if (saveMode == BDDataSaveMode.BulkInsert)
                                            {
                                                isDelResult = true;
                                            }
                                            else if (saveMode == BDDataSaveMode.Insert)
                                            {
                                                isDelResult = true;
                                            }
                                            break;
                                    }
                                }
                                // A failed delete returns with the SQL exception text.
                                if (isDelResult)
                                {
                                    ExecuteNoneQueryResult gg = DBClass.ExecuteNoneQuery(eachResult.DelSQL, false);
                                    if (gg.Error)
                                    {
                                        retData.isSuccess = !gg.Error;
                                        retData.Message = gg.SqlException;
                                        return retData;
                                    }
                                }
                                #endregion
                            }
                            // The trace entry marks the end of this store type's work on one
                            // database.
                            Debug.AddProcess("ixlaVel.BD", "SaveBDData", tmpSaveType.ToString() + " DB 실행 마무리", ProcessTypeFlag.InProcess);
                        }
                        #endregion
                    }
                }
                #endregion

                #region "압축기 부분 작성 !"
                // The single-data compressor loop writes one aggregate row per store type, with
                // DataMin, DataMax and DataAvg taken from tegg instead of per-member columns.
                for (int i = 0; i < CompSaveFlag.Count; i++)
                {
                    // Texts and CMD are rebuilt for every compressor store type because tegg
                    // changes with it. Within one store type they are built once and reused across
                    // databases.
                    isCloseCmd = false;
                    StoreDataType tmpSaveType = CompSaveFlag[i];
                    // This uses the same +10 mapping as the group compressor loop: store type 3
                    // gives table type 13.
                    BD_TableNameType SaveTargetType = (BD_TableNameType)(tmpSaveType.ToInteger() + 10);
                    string sTableName = BD_DEFINE.GetTableName(endSetting, BDRecvTime, SaveTargetType);
                    // tegg provides DataCount, Min, Max, AVG, Alarm, AlarmCount and the MinDate
                    // and MaxDate records used for the ranges.
                    BD_CompressorResult tegg = endSetting.GetCompressResult(tmpSaveType);
                    // Each database gets the same compressor row, and a failure stops the
                    // remaining databases and store types.
                    for (int db = 0; db < DBSaveSetting.Count; db++)
                    {
                        #region "각 DB들로 반복작업을 합니다"
                        SaveDataSetting dbsetting = DBSaveSetting[db];

                        CMsSql DBClass = null;

                        #region "1. DB를 획득한다"
                        // The connection lookup and creation match the group compressor loop,
                        // including caching an instance whose test failed.
                        lock (ALLBDDBLock)
                        {
                            if (ALLBDDB.ContainsKey(dbsetting.HashCode))
                            {
                                DBClass = ALLBDDB[dbsetting.HashCode];
                            }
                            else
                            {
                                DBClass = new CMsSql();
                                DBClass.OpenDBKey = dbsetting.HashCode;
                                // A database created here is tested and opened with both boolean
                                // flags true.
                                if (DBClass.OpenConnectionTest(dbsetting.MSSQL_ServerAddr, dbsetting.MSSQL_ServerDB, dbsetting.MSSQL_UID, dbsetting.MSSQL_PW, true, false))
                                    DBClass.OpenDataBase(dbsetting.MSSQL_ServerAddr, dbsetting.MSSQL_ServerDB, dbsetting.MSSQL_UID, dbsetting.MSSQL_PW, true, false);
                                ALLBDDB.Add(dbsetting.HashCode, DBClass);
                            }
                        }
                        #endregion  // END 획득

                        #region "2. DB와 연결한다"
                        // The reopen happens only when OpenTestResult is true.
                        if (DBClass.OpenTestResult)
                        {
                            if (!DBClass.isOpen) DBClass.OpenDataBase();
                        }
                        #endregion  // END DB와 연결하는 단계 !

                        #region "2.1 Bulk 를 준비한다."
                        BulkManager bulkMan = null;
                        // The bulk manager is fetched or created per database HashCode and given
                        // the current connection.
                        if (saveMode == BDDataSaveMode.BulkInsert)
                        {
                            lock (ALLBULKLock)
                            {
                                if (ALLBULK.ContainsKey(dbsetting.HashCode))
                                {
                                    bulkMan = ALLBULK[dbsetting.HashCode];
                                }
                                else
                                {
                                    bulkMan = new BulkManager(true);
                                    ALLBULK.Add(dbsetting.HashCode, bulkMan);
                                }
                            }
                            bulkMan.DBConn_MsSql = DBClass.DBConn;
                            bulkMan.ConnectionString = DBClass.ConnectionString;
                        }
                        #endregion  // END Bulk를 준비

                        // A closed database is skipped without a result entry.
                        if (!DBClass.isOpen)
                        {
                            // DB가 체크되지 않으므로 진행하지 않는다!
                        }
                        else
                        {
                            #region "3. Table 체크/생성한다"
                            TextMergeResult cTextMerge = null;
                            // The same per-database merge collector lookup is used here as in
                            // every other loop.
                            if (isCheckExist)
                            {
                                #region "기존 방식을 사용한다"
                                foreach (TextMergeResult tt in bdprocresult.AllTextMerge)
                                {
                                    if (tt.dbsetting.Equals(dbsetting))
                                    {
                                        cTextMerge = tt;
                                        break;
                                    }
                                }

                                if (cTextMerge is null)
                                {
                                    cTextMerge = new TextMergeResult();
                                    cTextMerge.dbsetting = dbsetting;
                                    bdprocresult.AllTextMerge.Add(cTextMerge);
                                }
                                #endregion  // END 기본 방식 수행
                            }

                            // The single compressor table is checked with CheckOneTable, and its
                            // entry is marked DataOne like the plain single tables.
                            BDTableCheckResult tableResult = CheckOneTable(Header_Mode, endSetting, sTableName, SaveTargetType, DBClass);
                            BDSaveEachResult eachResult = new BDSaveEachResult();
                            eachResult.Type = SaveTargetType;
                            eachResult.TableName = sTableName;
                            eachResult.TableChecks = tableResult;
                            eachResult.TableBDType = DataTableType.DataOne;
                            retData.Results.Add(eachResult);
                            #endregion

                            #region "3.1 압축 데이터 케쉬를 생성한다"
                            // The build happens on the first open database for this store type.
                            if (!isCloseCmd)
                            {
                                // The text path builds one insert and one update text for this
                                // store type's compressor table.
                                if (saveMode == BDDataSaveMode.QueryCreate || saveMode == BDDataSaveMode.QueryCreateNoneExecute)
                                {
                                    StringWriter sw = new StringWriter();
                                    // The column lists differ only in their time ranges: SimSTEP
                                    // stores the CurrentTime range, Time the TimeCreate range, and
                                    // BD From and plain pairs for all four timestamps.
                                    if (Header_Mode == BD_HEADERTYPE.SimSTEP)
                                    {
                                        sw.WriteLine("insert into " + BableNameApp + "(SiteKey, ServiceKey, PointKey, Version, DataCount, DataMin, DataMax, DataAvg, Alarm, AlarmCount, StepStart, StepEnd, FromCurrentTime, CurrentTime, RegDate, RegUserID, RegUserName)");
                                        // tegg's DataCount, Min, Max and AVG are concatenated
                                        // using their default ToString, which for double values
                                        // follows the current culture's number format.
                                        sw.WriteLine("values('" + GetData(DefaultData, "SiteKey", "") + "', '" + GetData(DefaultData, "ServiceKey", "") + "', '" + endSetting.UKey + "', " + endSetting.Version + ", "
                                            + tegg.DataCount + ", " + tegg.Min + ", " + tegg.Max + ", " + tegg.AVG + "," + tegg.Alarm + "," + tegg.AlarmCount + ","
                                            + tegg.MinDate.Step + ", " + tegg.MaxDate.Step + ", " + tegg.MinDate.CurrentTime + ", " + tegg.MaxDate.CurrentTime + ", '"
                                            + DBCurrentTime.ToStringDBMIL(true, DataBaseType.Dalderex) + "', '" + GetData(DefaultData, "RegUserID", "") + "', '" + GetData(DefaultData, "RegUserName", "") + "')");
                                    }
                                    else if (Header_Mode == BD_HEADERTYPE.Time)
                                    {
                                        // Time rows quote the TimeCreate range with ToStringDBMIL,
                                        // the format used for all other timestamps here.
                                        sw.WriteLine("insert into " + BableNameApp + "(SiteKey, ServiceKey, PointKey, Version, DataCount, DataMin, DataMax, DataAvg, Alarm, AlarmCount, StepStart, StepEnd, FromTimeCreate, TimeCreate, RegDate, RegUserID, RegUserName)");
                                        sw.WriteLine("values('" + GetData(DefaultData, "SiteKey", "") + "', '" + GetData(DefaultData, "ServiceKey", "") + "', '" + endSetting.UKey + "', " + endSetting.Version + ", "
                                            + tegg.DataCount + ", " + tegg.Min + ", " + tegg.Max + ", " + tegg.AVG + "," + tegg.Alarm + "," + tegg.AlarmCount + ","
                                            + tegg.MinDate.Step + ", " + tegg.MaxDate.Step + ", '"
                                            + tegg.MinDate.TimeCreate.ToStringDBMIL(true, DataBaseType.Dalderex) + "', '" + tegg.MaxDate.TimeCreate.ToStringDBMIL(true, DataBaseType.Dalderex) + "', '"
                                            + DBCurrentTime.ToStringDBMIL(true, DataBaseType.Dalderex) + "', '" + GetData(DefaultData, "RegUserID", "") + "', '" + GetData(DefaultData, "RegUserName", "") + "')");
                                    }
                                    else if (Header_Mode == BD_HEADERTYPE.BD)
                                    {
                                        // The BD insert writes eight range timestamps taken from
                                        // MinDate and MaxDate.
                                        sw.WriteLine("insert into " + BableNameApp + "(SiteKey, ServiceKey, PointKey, Version, DataCount, DataMin, DataMax, DataAvg, Alarm, AlarmCount, StepStart, StepEnd, FromTimeCreate, TimeCreate, FromTimeRemote, TimeRemote, FromTimeServer, TimeServer, FromTimeReceive, TimeReceive, RegDate, RegUserID, RegUserName)");
                                        sw.WriteLine("values('" + GetData(DefaultData, "SiteKey", "") + "', '" + GetData(DefaultData, "ServiceKey", "") + "', '" + endSetting.UKey + "', " + endSetting.Version + ", "
                                            + tegg.DataCount + ", " + tegg.Min + ", " + tegg.Max + ", " + tegg.AVG + "," + tegg.Alarm + "," + tegg.AlarmCount + ","
                                            + tegg.MinDate.Step + ", " + tegg.MaxDate.Step + ", '"
                                            + tegg.MinDate.TimeCreate.ToStringDBMIL(true, DataBaseType.Dalderex) + "', '" + tegg.MaxDate.TimeCreate.ToStringDBMIL(true, DataBaseType.Dalderex) + "', '"
                                            + tegg.MinDate.TimeRemote.ToStringDBMIL(true, DataBaseType.Dalderex) + "', '" + tegg.MaxDate.TimeRemote.ToStringDBMIL(true, DataBaseType.Dalderex) + "', '"
                                            + tegg.MinDate.TimeServer.ToStringDBMIL(true, DataBaseType.Dalderex) + "', '" + tegg.MaxDate.TimeServer.ToStringDBMIL(true, DataBaseType.Dalderex) + "', '"
                                            + tegg.MinDate.TimeReceive.ToStringDBMIL(true, DataBaseType.Dalderex) + "', '" + tegg.MaxDate.TimeReceive.ToStringDBMIL(true, DataBaseType.Dalderex) + "', '"
                                            + DBCurrentTime.ToStringDBMIL(true, DataBaseType.Dalderex) + "', '" + GetData(DefaultData, "RegUserID", "") + "', '" + GetData(DefaultData, "RegUserName", "") + "')");
                                    }
                                    // The insert text replaces any earlier text in SQL_Insert_One
                                    // and keeps the table-name token.
                                    SQL_Insert_One = sw.ToString();
                                    sw = new StringWriter();
                                    // The compressor update overwrites the point's aggregate row
                                    // in full, ranges included, matched by PointKey.
                                    if (Header_Mode == BD_HEADERTYPE.SimSTEP)
                                    {
                                        sw.WriteLine("update " + BableNameApp + " Set");
                                        sw.WriteLine("Version = " + endSetting.Version + ",");
                                        sw.WriteLine("DataCount = " + tegg.DataCount + ",");
                                        // DataMin, DataMax and DataAvg are rewritten from the
                                        // current tegg on every Real update.
                                        sw.WriteLine("DataMin = " + tegg.Min + ",");
                                        sw.WriteLine("DataMax = " + tegg.Max + ",");
                                        sw.WriteLine("DataAvg = " + tegg.AVG + ",");
                                        sw.WriteLine("Alarm = " + tegg.Alarm + ",");
                                        sw.WriteLine("AlarmCount = " + tegg.AlarmCount + ",");
                                        sw.WriteLine("StepStart = " + tegg.MinDate.Step + ",");
                                        sw.WriteLine("StepEnd = " + tegg.MaxDate.Step + ",");
                                        sw.WriteLine("FromCurrentTime = " + tegg.MinDate.CurrentTime + ",");
                                        sw.WriteLine("CurrentTime = " + tegg.MaxDate.CurrentTime + ",");
                                        sw.WriteLine("UpdateDate = '" + DBCurrentTime.ToStringDBMIL(true, DataBaseType.Dalderex) + "',");
                                        sw.WriteLine("UpdateUserID = '" + GetData(DefaultData, "RegUserID", "") + "',");
                                        sw.WriteLine("UpdateUserName = '" + GetData(DefaultData, "RegUserName", "") + "' ");
                                        // The update has no member assignments, so the header part
                                        // ends without a trailing comma before WHERE.
                                        sw.WriteLine("where PointKey='" + endSetting.UKey + "'");
                                    }
                                    else if (Header_Mode == BD_HEADERTYPE.Time)
                                    {
                                        sw.WriteLine("update " + BableNameApp + " Set");
                                        sw.WriteLine("Version =  " + endSetting.Version + ",");
                                        sw.WriteLine("DataCount = " + tegg.DataCount + ",");
                                        sw.WriteLine("DataMin = " + tegg.Min + ",");
                                        sw.WriteLine("DataMax = " + tegg.Max + ",");
                                        sw.WriteLine("DataAvg = " + tegg.AVG + ",");
                                        sw.WriteLine("Alarm = " + tegg.Alarm + ",");
                                        sw.WriteLine("AlarmCount = " + tegg.AlarmCount + ",");
                                        sw.WriteLine("StepStart = " + tegg.MinDate.Step + ",");
                                        sw.WriteLine("StepEnd = " + tegg.MaxDate.Step + ",");
                                        sw.WriteLine("FromTimeCreate = '" + tegg.MinDate.TimeCreate.ToStringDBMIL(true, DataBaseType.Dalderex) + "',");
                                        sw.WriteLine("TimeCreate = '" + tegg.MaxDate.TimeCreate.ToStringDBMIL(true, DataBaseType.Dalderex) + "',");
                                        sw.WriteLine("UpdateDate = '" + DBCurrentTime.ToStringDBMIL(true, DataBaseType.Dalderex) + "',");
                                        sw.WriteLine("UpdateUserID = '" + GetData(DefaultData, "RegUserID", "") + "',");
                                        sw.WriteLine("UpdateUserName =  '" + GetData(DefaultData, "RegUserName", "") + "'");
                                        sw.WriteLine("where PointKey='" + endSetting.UKey + "'");
                                    }
                                    else if (Header_Mode == BD_HEADERTYPE.BD)
                                    {
                                        sw.WriteLine("update " + BableNameApp + " Set");
                                        sw.WriteLine("Version =  " + endSetting.Version + ",");
                                        sw.WriteLine("DataCount = " + tegg.DataCount + ",");
                                        sw.WriteLine("DataMin = " + tegg.Min + ",");
                                        sw.WriteLine("DataMax = " + tegg.Max + ",");
                                        sw.WriteLine("DataAvg = " + tegg.AVG + ",");
                                        sw.WriteLine("Alarm = " + tegg.Alarm + ",");
                                        sw.WriteLine("AlarmCount = " + tegg.AlarmCount + ",");
                                        sw.WriteLine("StepStart = " + tegg.MinDate.Step + ",");
                                        sw.WriteLine("StepEnd = " + tegg.MaxDate.Step + ",");
                                        sw.WriteLine("FromTimeCreate = '" + tegg.MinDate.TimeCreate.ToStringDBMIL(true, DataBaseType.Dalderex) + "',");
                                        sw.WriteLine("TimeCreate = '" + tegg.MaxDate.TimeCreate.ToStringDBMIL(true, DataBaseType.Dalderex) + "',");
                                        sw.WriteLine("FromTimeRemote = '" + tegg.MinDate.TimeRemote.ToStringDBMIL(true, DataBaseType.Dalderex) + "',");
                                        sw.WriteLine("TimeRemote = '" + tegg.MaxDate.TimeRemote.ToStringDBMIL(true, DataBaseType.Dalderex) + "',");
                                        sw.WriteLine("FromTimeServer = '" + tegg.MinDate.TimeServer.ToStringDBMIL(true, DataBaseType.Dalderex) + "',");
                                        sw.WriteLine("TimeServer = '" + tegg.MaxDate.TimeServer.ToStringDBMIL(true, DataBaseType.Dalderex) + "',");
                                        sw.WriteLine("FromTimeReceive = '" + tegg.MinDate.TimeReceive.ToStringDBMIL(true, DataBaseType.Dalderex) + "',");
                                        sw.WriteLine("TimeReceive = '" + tegg.MaxDate.TimeReceive.ToStringDBMIL(true, DataBaseType.Dalderex) + "',");
                                        sw.WriteLine("UpdateDate = '" + DBCurrentTime.ToStringDBMIL(true, DataBaseType.Dalderex) + "',");
                                        sw.WriteLine("UpdateUserID = '" + GetData(DefaultData, "RegUserID", "") + "',");
                                        sw.WriteLine("UpdateUserName =  '" + GetData(DefaultData, "RegUserName", "") + "'");
                                        sw.WriteLine("where PointKey='" + endSetting.UKey + "'");
                                    }
                                    SQL_Update_One = sw.ToString();
                                }
                                else
                                {
                                    // The commander carries the same aggregate and range fields as
                                    // the text, added as raw values, so dates stay DateTime.
                                    switch (saveMode)
                                    {
                                        case BDDataSaveMode.Insert:
                                        case BDDataSaveMode.InsertNoneExecute:
                                        case BDDataSaveMode.BulkInsert:
                                            // CMD is replaced with a compressor commander for this
                                            // store type.
                                            CMD = new SqlCommander(DBClass.OpenDBKey, DBClass.DBConn, sTableName, CommanderType.Insert, "", "");
                                            if (DefaultData != null && DefaultData.ContainsKey("sitekey"))
                                                CMD.Add("sitekey", DefaultData["sitekey"].ToTrim());
                                            if (DefaultData != null && DefaultData.ContainsKey("servicekey"))
                                                CMD.Add("servicekey", DefaultData["servicekey"].ToTrim());

                                            // Each header mode adds its full field set inside its
                                            // own branch, including PointKey and Version, so any
                                            // other Header_Mode adds none of them.
                                            if (Header_Mode == BD_HEADERTYPE.SimSTEP)
                                            {
                                                CMD.Add("PointKey", endSetting.UKey);
                                                CMD.Add("Version", endSetting.Version);
                                                CMD.Add("DataCount", tegg.DataCount);
                                                // Min, Max and AVG are added as raw values, so no
                                                // culture formatting is involved on this path.
                                                CMD.Add("DataMin", tegg.Min);
                                                CMD.Add("DataMax", tegg.Max);
                                                CMD.Add("DataAvg", tegg.AVG);
                                                CMD.Add("Alarm", tegg.Alarm);
                                                CMD.Add("AlarmCount", tegg.AlarmCount);
                                                CMD.Add("StepStart", tegg.MinDate.Step);
                                                CMD.Add("StepEnd", tegg.MaxDate.Step);
                                                CMD.Add("FromCurrentTime", tegg.MinDate.CurrentTime);
                                                CMD.Add("CurrentTime", tegg.MaxDate.CurrentTime);
                                            }
                                            else if (Header_Mode == BD_HEADERTYPE.Time)
                                            {
                                                CMD.Add("PointKey", endSetting.UKey);
                                                CMD.Add("Version", endSetting.Version);
                                                CMD.Add("DataCount", tegg.DataCount);
                                                CMD.Add("DataMin", tegg.Min);
                                                CMD.Add("DataMax", tegg.Max);
                                                CMD.Add("DataAvg", tegg.AVG);
                                                CMD.Add("Alarm", tegg.Alarm);
                                                CMD.Add("AlarmCount", tegg.AlarmCount);
                                                CMD.Add("StepStart", tegg.MinDate.Step);
                                                CMD.Add("StepEnd", tegg.MaxDate.Step);
                                                CMD.Add("FromTimeCreate", tegg.MinDate.TimeCreate);
                                                CMD.Add("TimeCreate", tegg.MaxDate.TimeCreate);
                                            }
                                            else if (Header_Mode == BD_HEADERTYPE.BD)
                                            {
                                                CMD.Add("PointKey", endSetting.UKey);
                                                CMD.Add("Version", endSetting.Version);
                                                CMD.Add("DataCount", tegg.DataCount);
                                                CMD.Add("DataMin", tegg.Min);
                                                CMD.Add("DataMax", tegg.Max);
                                                CMD.Add("DataAvg", tegg.AVG);
                                                CMD.Add("Alarm", tegg.Alarm);
                                                CMD.Add("AlarmCount", tegg.AlarmCount);
                                                CMD.Add("StepStart", tegg.MinDate.Step);
                                                CMD.Add("StepEnd", tegg.MaxDate.Step);
                                                CMD.Add("FromTimeCreate", tegg.MinDate.TimeCreate);
                                                CMD.Add("TimeCreate", tegg.MaxDate.TimeCreate);
                                                CMD.Add("FromTimeRemote", tegg.MinDate.TimeRemote);
                                                CMD.Add("TimeRemote", tegg.MaxDate.TimeRemote);
                                                CMD.Add("FromTimeServer", tegg.MinDate.TimeServer);
                                                CMD.Add("TimeServer", tegg.MaxDate.TimeServer);
                                                CMD.Add("FromTimeReceive", tegg.MinDate.TimeReceive);
                                                CMD.Add("TimeReceive", tegg.MaxDate.TimeReceive);
                                            }

                                            // 공통 필드명
                                            CMD.Add("regdate", DBCurrentTime);
                                            // The audit fields follow the same pattern as every
                                            // other commander.
                                            if (DefaultData != null && DefaultData.ContainsKey("userid"))
                                                CMD.Add("reguserid", DefaultData["userid"].ToTrim());
                                            if (DefaultData != null && DefaultData.ContainsKey("username"))
                                                CMD.Add("regusername", DefaultData["username"].ToTrim());

                                            CMD.AddOnlyInsertField("regdate");
                                            CMD.AddOnlyInsertField("reguserid");
                                            CMD.AddOnlyInsertField("regusername");

                                            CMD.Add("updatedate", DBCurrentTime);
                                            if (DefaultData != null && DefaultData.ContainsKey("userid"))
                                                CMD.Add("updateuserid", DefaultData["userid"].ToTrim());
                                            if (DefaultData != null && DefaultData.ContainsKey("username"))
                                                CMD.Add("updateusername", DefaultData["username"].ToTrim());

                                            // The update-only marks let the same commander serve
                                            // the Real update.
                                            CMD.AddOnlyUpdateField("updatedate");
                                            CMD.AddOnlyUpdateField("updateuserid");
                                            CMD.AddOnlyUpdateField("updateusername");
                                            break;
                                        case BDDataSaveMode.Update:
                                            break;
                                        case BDDataSaveMode.InsertUpdate:
                                            break;
                                    }
                                }

                                // isCloseCmd stays true until the next compressor store type
                                // resets it.
                                isCloseCmd = true;
                            }
                            #endregion

                            // One pair of flags and one delete text are enough for the single
                            // compressor table.
                            bool isInsert = false;
                            bool isUpdate = false;
                            string QueryDelOnly = "";

                            #region "신규 또는 업데이트를 확인함"
                            // History compressor rows are always appended.
                            if (StoreDataType.History == tmpSaveType)
                            {
                                isInsert = true;
                            }
                            else if (StoreDataType.Real == tmpSaveType)
                            {
                                #region "실시간 체크"
                                // This Real check shares the "_DA_Compress" suffix with the group
                                // compressor loop; the flag is kept per database OpenDBKey and
                                // point.
                                string HintKey = LOG_Key + "_DA_Compress";
                                int dataCount = 0;
                                // The lock spans the lookup, the count and the flag write, as in
                                // every Real check.
                                lock (endSetting.nvTableDRCheckLock)
                                {
                                    if (nvTableDRCheck.Get(DBClass.OpenDBKey + HintKey) is null)
                                    {
                                        string SQL = "select count(*) from " + sTableName + " where PointKey='" + LOG_Key + "'";
                                        dataCount = DBClass.ExecuteScalar(SQL).ResultInt;
                                    }
                                    else
                                    {
                                        dataCount = nvTableDRCheck.Get(DBClass.OpenDBKey + HintKey).ToInteger();
                                    }

                                    if (dataCount > 0)
                                    {
                                        isUpdate = true;
                                    }
                                    else
                                    {
                                        isInsert = true;
                                    }

                                    // The flag is written before the insert or update, so later
                                    // saves update directly.
                                    nvTableDRCheck.Set(DBClass.OpenDBKey + HintKey, "1");
                                }
                                #endregion
                            }
                            else if (StoreDataType.Recent == tmpSaveType)
                            {
                                // Recent compressor rows are appended on every save.
                                isInsert = true;
                                #region "삭제 확인?"
                                // SimSTEP compressor rows get no delete.
                                if (Header_Mode == BD_HEADERTYPE.SimSTEP)
                                {

                                }
                                else if (Header_Mode == BD_HEADERTYPE.Time || Header_Mode == BD_HEADERTYPE.BD)
                                {
                                    // For single-data compressor rows, the retention window is
                                    // RecentMaxMinuteCompress, a separate value from the plain
                                    // tables' RecentMaxMinute, while the throttle interval is
                                    // still DelManageCheck.
                                    if (DelManageCheck > 0)
                                    {
                                        #region "Recent 데이터 삭제 코드 체크"
                                        // The throttle key joins the database HashCode with the
                                        // compressor table name.
                                        string keyName = dbsetting.HashCode + sTableName;
                                        RecentDelCheck appData = null;
                                        lock (DelCheckLocking)
                                        {
                                            if (DelCheckLock.ContainsKey(keyName))
                                            {
                                                appData = DelCheckLock[keyName];
                                            }
                                            else
                                            {
                                                appData = new RecentDelCheck();
                                                appData.LastTime = DateTime.Now;
                                                appData.LockObject = new object();
                                                DelCheckLock.Add(keyName, appData);
                                            }
                                        }

                                        lock (appData.LockObject)
                                        {
                                            // The elapsed-minutes test and the LastTime reset work
                                            // as in the other throttled deletes.
                                            if (DateTime.Now.Subtract(appData.LastTime).TotalMinutes >= DelManageCheck)
                                            {
                                                appData.LastTime = DateTime.Now;
                                                // With RecentMaxMinuteCompress at 1440, rows whose
                                                // TimeCreate is at least 1440 minutes, one day,
                                                // older than BDRecvTime are removed from the whole
                                                // table.
                                                QueryDelOnly = "delete from " + sTableName + " where TimeCreate <= '" + BDRecvTime.AddMinutes(-RecentMaxMinuteCompress).ToStringDBMIL(true, DataBaseType.Dalderex) + "'";
                                            }
                                        }
                                        #endregion
                                    }
                                    else
                                    {
                                        // Without throttling, only this point's compressor rows
                                        // older than the same cutoff are removed.
                                        QueryDelOnly = "delete from " + sTableName + " where PointKey='" + LOG_Key + "' and TimeCreate <= '" + BDRecvTime.AddMinutes(-RecentMaxMinuteCompress).ToStringDBMIL(true, DataBaseType.Dalderex) + "'";
                                    }
                                }
                                #endregion
                            }
                            #endregion

                            // Insert and update are exclusive, followed by the optional delete.
                            if (isInsert)
                            {
                                #region "계산식에 따라 쿼리 추가를 예약함"
                                // The cached text gets this compressor table's name on a copy.
                                if (saveMode == BDDataSaveMode.QueryCreate || saveMode == BDDataSaveMode.QueryCreateNoneExecute)
                                {
                                    eachResult.SQL = SQL_Insert_One;
                                    eachResult.SQL = eachResult.SQL.Replace(BableNameApp, sTableName);
                                    // With isMakeCommand false this queues for
                                    // QueryCreateNoneExecute and executes for QueryCreate.
                                    if (saveMode == BDDataSaveMode.QueryCreateNoneExecute & isMakeCommand && tmpSaveType != StoreDataType.Real || (!isMakeCommand && saveMode == BDDataSaveMode.QueryCreateNoneExecute))
                                    {
                                        if (cTextMerge != null) cTextMerge.AddQuery(sTableName, eachResult.SQL);
                                    }
                                    else
                                    {
                                        ExecuteNoneQueryResult result = DBClass.ExecuteNoneQuery(eachResult.SQL, false);
                                        if (result.Error)
                                        {
                                            retData.isSuccess = !result.Error;
                                            retData.Message = result.SqlException;
                                            return retData;
                                        }
                                    }
                                }
                                else
                                {
                                    switch (saveMode)
                                    {
                                        case BDDataSaveMode.Insert:
                                        case BDDataSaveMode.InsertNoneExecute:
                                        case BDDataSaveMode.BulkInsert:
                                            // CMD is reset to Insert with an empty WHERE before
                                            // use, undoing any earlier Real update.
                                            CMD.DBTable = sTableName;
                                            if (CMD.ExeType != CommanderType.Insert || CMD.CMDType != CommanderType.Insert)
                                            {
                                                CMD.CMDType = CMD.ExeType = CommanderType.Insert;
                                            }
                                            if (CMD.Where != "")
                                                CMD.Where = ("");

                                            // In BulkInsert mode every store type is queued in
                                            // this table's bulk buffer, Real included.
                                            if (saveMode == BDDataSaveMode.BulkInsert)
                                            {
                                                string BulkKey = sTableName + BulkKeySuffix;
                                                if (!bulkMan.HaveBulk(BulkKey))
                                                {
                                                    bulkMan.CreateBulk(
                                                        BulkKey,
                                                        sTableName,
                                                        CMD.SchemaTable,
                                                        new BULKSETTING() { MaxSeconds = AutoSaveSecondGroup, MaxCount = BulkRowSizeGroup }
                                                        );
                                                }
                                                // The buffer is created with 10000 rows and 5
                                                // seconds, since the group adjustment does not apply
                                                // to single data.
                                                bulkMan.AddData(BulkKey, CMD);
                                                retData.isSuccess = true;
                                            }
                                            else if (saveMode == BDDataSaveMode.InsertNoneExecute)
                                            {
                                                // InsertNoneExecute renders the SQL only.
                                                eachResult.SQL = CMD.MakeSql();
                                                retData.isSuccess = true;
                                            }
                                            else if (saveMode == BDDataSaveMode.Insert)
                                            {
                                                // Insert executes the compressor row at once and
                                                // returns on failure.
                                                ExecuteResult result = CMD.ExecuteEx(true);
                                                eachResult.SQL = result.SQL;
                                                if (!result.isSuccess)
                                                {
                                                    retData.isSuccess = result.isSuccess;
                                                    retData.Message = result.ERROR;
                                                    return retData;
                                                }
                                            }
                                            break;
                                        case BDDataSaveMode.Update:
                                            break;
                                        case BDDataSaveMode.InsertUpdate:
                                            break;
                                    }
                                }
                                #endregion
                            }
                            else if (isUpdate)
                            {
                                #region "갱신시킬 쿼리를 업데이트함"
                                // The update uses the cached compressor update text with this
                                // table's name.
                                if (saveMode == BDDataSaveMode.QueryCreate || saveMode == BDDataSaveMode.QueryCreateNoneExecute)
                                {
                                    eachResult.SQL = SQL_Update_One;
                                    eachResult.SQL = eachResult.SQL.Replace(BableNameApp, sTableName);

                                    // QueryCreateNoneExecute queues the update, while QueryCreate
                                    // runs it.
                                    if (saveMode == BDDataSaveMode.QueryCreateNoneExecute)
                                    {
                                        retData.isSuccess = true;
                                        if (cTextMerge != null) cTextMerge.AddQuery(sTableName, eachResult.SQL);
                                    }
                                    else
                                    {
                                        ExecuteNoneQueryResult result = DBClass.ExecuteNoneQuery(eachResult.SQL, false);
                                        if (result.Error)
                                        {
                                            retData.isSuccess = !result.Error;
                                            retData.Message = result.SqlException;
                                            return retData;
                                        }
                                    }
                                }
                                else
                                {
                                    switch (saveMode)
                                    {
                                        case BDDataSaveMode.Insert:
                                        case BDDataSaveMode.InsertNoneExecute:
                                        case BDDataSaveMode.BulkInsert:
                                            // CMD is switched to Update with the PointKey filter,
                                            // executed, and left in that state.
                                            CMD.DBTable = sTableName;
                                            CMD.CMDType = CMD.ExeType = CommanderType.Update;
                                            CMD.Where = (" PointKey='" + LOG_Key + "'");
                                            ExecuteResult ee = CMD.ExecuteEx(true);
                                            // The commander's result is copied even on success,
                                            // and a failure returns.
                                            retData.isSuccess = ee.isSuccess;
                                            retData.Message = ee.ERROR;
                                            eachResult.SQL = ee.SQL;
                                            if (!ee.isSuccess) return retData;
                                            break;
                                    }
                                }
                                #endregion
                            }

                            // The compressor delete runs after the insert.
                            if (QueryDelOnly != "")
                            {
                                #region "기존 데이터를 전부 삭제한다"
                                bool isDelResult = false;
                                // DelSQL records the compressor delete text.
                                eachResult.DelSQL = QueryDelOnly;
                                // QueryCreate, Insert and BulkInsert execute it,
                                // QueryCreateNoneExecute queues it, and InsertNoneExecute only
                                // stores it.
                                if (saveMode == BDDataSaveMode.QueryCreate || saveMode == BDDataSaveMode.QueryCreateNoneExecute)
                                {
                                    if (saveMode == BDDataSaveMode.QueryCreateNoneExecute)
                                    {
                                        if (cTextMerge != null) cTextMerge.AddQuery(sTableName, eachResult.DelSQL);
                                    }
                                    else
                                    {
                                        isDelResult = true;
                                    }
                                }
                                else
                                {
                                    switch (saveMode)
                                    {
                                        case BDDataSaveMode.Insert:
                                        case BDDataSaveMode.InsertNoneExecute:
                                        case BDDataSaveMode.BulkInsert:
                                            if (saveMode == BDDataSaveMode.BulkInsert)
                                            {
                                                isDelResult = true;
                                            }
                                            else if (saveMode == BDDataSaveMode.Insert)
                                            {
                                                isDelResult = true;
                                            }
                                            break;
                                    }
                                }

                                // A failed delete returns with the SQL exception text.
                                if (isDelResult)
                                {
                                    ExecuteNoneQueryResult result = DBClass.ExecuteNoneQuery(eachResult.DelSQL, false);
                                    if (result.Error)
                                    {
                                        retData.isSuccess = !result.Error;
                                        retData.Message = result.SqlException;
                                        return retData;
                                    }
                                }
                                #endregion
                            }
                        }
                        #endregion
                    }
                }
                #endregion
                #endregion
            }
            // Reaching this point means no step returned early, and the trace is closed with
            // EndFunction.
            Debug.AddProcess("ixlaVel.BD", "SaveBDData", "완료", ProcessTypeFlag.EndFunction);
            // Success is set unconditionally here, overriding any isSuccess value left by
            // intermediate steps.
            retData.isSuccess = true;
            return retData;
        }
        #endregion
    }
}
