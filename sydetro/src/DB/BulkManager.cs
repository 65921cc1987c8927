/*
 * Buffers rows per key in memory and writes each batch to SQL Server with SqlBulkCopy once it
 * grows past a row count or an age in seconds. Callers register a key with CreateBulk, which
 * clones a schema table into `table` and `deftable`, then feed rows through AddData. NeedBulk
 * decides whether a batch is due. DoBulk then swaps the filled table for a fresh clone of
 * `deftable` under the batch lock, and BulkPrcessCore writes the detached table. In global mode a
 * one-second WinForms timer also flushes aged batches and writes run as background tasks;
 * otherwise the caller calls DoBulk or AllComplete itself.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using sydetro;
using sydetro.Type;
using sydetro.DB;

namespace sydetro.DB
{
    /// <summary>
    /// SqlBulkCopy를 효율적으로 처리하고 Thread로 관리함
    /// </summary> 

    public class BulkManager
    {
        public Object LockObject = new Object();

        /// <summary>
        /// Incremented on every AddData call, including calls for unknown keys, and used in the
        /// developer summary.
        /// </summary>
        public int TotalCount = 0;
        /// <summary>
        /// Incremented only after WriteToServer returns, so failed writes are not counted; it is
        /// the divisor in the rows-per-bulk figure.
        /// </summary>
        public int BulkExecCount = 0;
        /// <summary>
        /// Collects database write time through mils.Compute and is replaced with a new instance
        /// when the first row arrives.
        /// </summary>
        public TimeSpanMils mils = new TimeSpanMils();

        /// <summary>
        /// Keyed by the trimmed lower-case key; because it is a SortedList, the index loops over
        /// Values visit batches in key order.
        /// </summary>
        public SortedList<string, BULKDATA> ALLBULK = new SortedList<string, BULKDATA>() ;
        /// <summary>
        /// The field initializer creates a timer in every instance, but timer_Tick is attached and
        /// enabled only by the constructors that receive global mode as true.
        /// </summary>
        public Timer timer = new Timer();

        /// <summary>
        /// Batches created without a custom setting keep a reference to this same object rather
        /// than a copy, so the global-mode jitter in CreateBulk is applied to this shared instance.
        /// </summary>
        private BULKSETTING DefaultSetting = new BULKSETTING();
        /// <summary>
        /// Jitter fraction for thresholds: MaxCount 10000 gives intp 5000, and Next(-5000, 5000)
        /// moves it to between 5000 and 14999.
        /// </summary>
        private double RndPercent = 0.5;

        bool GlobalMode = false;

        bool DataStarted = false;
        DateTime dataStartedTime = DateTime.Now;
               

        /// <summary>
        /// Writes in flight: raised in DoBulk and lowered in the finally block of BulkPrcessCore;
        /// NeedBulk refuses to start a batch while it is above 10.
        /// </summary>
        public int BulkDoingWork = 0;

        /// <summary>
        /// When non-empty this takes precedence over DBConn_MsSql, which is used only when this is
        /// empty and the connection is open.
        /// </summary>
        public string ConnectionString = "";
        public SqlConnection DBConn_MsSql =null;

        /// <summary>
        /// When set, the timer shows one summary after all buffers have drained, then clears this
        /// flag so the summary appears once.
        /// </summary>
        public bool DevFlag = false;

        public BulkManager()
        {
            // Non-global default: flush at more than 100000 rows or after 30 seconds.
            DefaultSetting = new BULKSETTING() {MaxCount = 100000,MaxSeconds = 30};
        }

        public BulkManager(BULKSETTING defaultsetting)
        {
            DefaultSetting = defaultsetting;
        }

        /// <summary>
        /// Global mode lowers the default to 10000 rows or 60 seconds and starts the one-second
        /// flush timer.
        /// </summary>
        public BulkManager(bool m_GlobalMode)
        {
            GlobalMode = m_GlobalMode;

            if(GlobalMode)
            {
                DefaultSetting.MaxCount = 10000;
                DefaultSetting.MaxSeconds = 60;
                GlobalMode = m_GlobalMode;
                timer = new Timer();
                timer.Interval = 1000;
                timer.Tick += timer_Tick;
                timer.Enabled = true;
            }
        }
        public BulkManager(int MaxCount, int MaxSeconds,bool m_GlobalMode= false)
        {
            DefaultSetting.MaxCount = MaxCount;
            DefaultSetting.MaxSeconds = MaxSeconds;
            GlobalMode = m_GlobalMode;

            if (GlobalMode)
            {
                timer = new Timer();
                timer.Interval = 1000;
                timer.Tick += timer_Tick;
                timer.Enabled = true;
            }
        }

        public bool HaveBulk(string Key)
        {
            Key = Key.ToTrimLower();
            return ALLBULK.ContainsKey(Key);
        }
        /// <summary>
        /// Attaches a schema only to an existing batch that has none. The caller's table itself
        /// becomes the live row table, while a clone of it becomes the template used for later
        /// swaps.
        /// </summary>
        public void SetSchemaTableifNull(string Key, string TableName, DataTable schemaTable)
        {
            Key = Key.ToTrimLower();
            if (ALLBULK.ContainsKey(Key))
            {
                BULKDATA bulk = ALLBULK[Key];
                if (bulk.deftable == null)
                {
                    bulk.table = schemaTable;
                    bulk.deftable = schemaTable.Clone();
                    bulk.table.TableName = TableName;
                }
            }
        }
        /// <summary>
        /// An existing key returns its batch unchanged and the thresholds passed in are ignored. A
        /// new batch gets its own BULKSETTING, jittered by ±RndPercent when SettingRandom is set.
        /// </summary>
        public BULKDATA CreateBulk(string Key, string TableName, DataTable schemaTable, int wMaxCount, int wMaxSeconds, bool SettingRandom)
        {
            BULKDATA bulk = null;
            Key = Key.ToTrimLower();
            if (ALLBULK.ContainsKey(Key))
                bulk = ALLBULK[Key];
            else
            {
                BULKDATA newdata = new BULKDATA();
                newdata.BulkKey = Key;
                newdata.TableName = TableName;
    
                newdata.Setting = new BULKSETTING() { MaxCount = wMaxCount, MaxSeconds = wMaxSeconds };
                if (SettingRandom)
                {
                    int intp = (int)(newdata.Setting.MaxCount * RndPercent);
                    newdata.Setting.MaxCount += Var.RND.Next(-intp, intp);

                    int intp2 = (int)(newdata.Setting.MaxSeconds * RndPercent);
                    newdata.Setting.MaxSeconds += Var.RND.Next(-intp2, intp2);
                }
                newdata.CreateTime = DateTime.Now;

                // Without a schema, `table` and `deftable` stay null until SetSchemaTableifNull
                // supplies them, and AddData reads `data.table` before then.
                if (schemaTable != null)
                {
                    newdata.table = schemaTable.Clone();
                    newdata.deftable = schemaTable.Clone();
                    newdata.table.TableName = TableName;
                }
                ALLBULK.Add(Key, newdata);
                bulk = newdata;
            }
            return bulk;
        }

        /// <summary>
        /// Same as the other overload, except that the setting defaults to the shared
        /// DefaultSetting and jitter is applied only in global mode.
        /// </summary>
        public BULKDATA CreateBulk(string Key, string TableName, DataTable schemaTable, BULKSETTING customSetting = null)
        {
            BULKDATA bulk = null;
            Key = Key.ToTrimLower();
            if (ALLBULK.ContainsKey(Key))
                bulk = ALLBULK[Key];
            else
            {
                BULKDATA newdata = new BULKDATA();
                newdata.BulkKey = Key;
                newdata.TableName = TableName;
                if(customSetting==null)
                    newdata.Setting = DefaultSetting;
                else
                    newdata.Setting = customSetting;

                if(GlobalMode)
                {
                    int intp = (int) (newdata.Setting.MaxCount * RndPercent);
                    newdata.Setting.MaxCount += Var.RND.Next(-intp, intp);
                    int intp2 = (int)(newdata.Setting.MaxSeconds * RndPercent);
                    newdata.Setting.MaxSeconds += Var.RND.Next(-intp2, intp2);                    
                }

                newdata.CreateTime = DateTime.Now;
                if(schemaTable !=null)
                {
                    newdata.table = schemaTable.Clone();
                    newdata.deftable = schemaTable.Clone();
                    newdata.table.TableName = TableName;
                }
                ALLBULK.Add(Key, newdata);
                bulk = newdata;
            }
            return bulk;
        }

        /// <summary>
        /// Returns whether this call found the batch due. In non-global mode nothing is written
        /// here, so a true result tells the caller to call DoBulk.
        /// </summary>
        public bool AddData(string Key, object[] RowData)
        {
            bool Result = false;
            TotalCount++;
            if(!DataStarted)
            {
                DataStarted = true;
                dataStartedTime = DateTime.Now;
                mils = new TimeSpanMils();
            }
            Key = Key.ToTrimLower();
            if (!ALLBULK.ContainsKey(Key)) return Result;
            BULKDATA data = ALLBULK[Key];
            bool do_bulk = false;
            lock (data.LockObject)
            {
                // Restarting CreateTime on an empty table means the age limit counts from the
                // first row of each batch.
                if(!(data.table.Rows.Count>0))
                    data.CreateTime = DateTime.Now;
                // Checked before this row is added: with MaxCount 100, the call that finds 101
                // rows already present triggers the flush.
                do_bulk = NeedBulk(data);
                //bulking 완료 대기 
                while(GlobalMode && data.BulkTableCopying)
                {
                    System.Threading.Monitor.Exit(data.LockObject);
                    iasm.Process.Sleep(1.0, true);
                    System.Threading.Monitor.Enter(data.LockObject);
                }
                data.table.Rows.Add(RowData);
                // Set while still holding the lock so that concurrent AddData calls wait until
                // DoBulk has swapped tables.
                if (do_bulk) data.BulkTableCopying = true;
            }

            if(GlobalMode & do_bulk)
            {
                DoBulk(data);
            }


            return do_bulk;
        }

        public bool AddData(string Key, SqlCommander cmd)
        {
            bool Result = false;
            Result = AddData(Key, cmd.MakeRowObject());
            return Result;
        }

        /// <summary>
        /// For an unknown key, this returns a result carrying only the message and does not call
        /// DoBulk.
        /// </summary>
        public ActionResult DoBulk(string Key)
        {
            Key = Key.ToTrimLower();
            ActionResult ret = new ActionResult();
            if (!ALLBULK.ContainsKey(Key))
            {
                ret.Message = "키가 존재하지 않습니다.";
                return ret;
            }
            BULKDATA data = ALLBULK[Key];            
            return DoBulk(data);
        }

        /// <summary>
        /// Marks the batch busy, then swaps tables under the lock so adding can continue at once
        /// while the detached table is written outside the lock. In non-global mode a write
        /// exception propagates from BulkPrcessCore to the caller.
        /// </summary>
        public ActionResult DoBulk(BULKDATA data)
        {
            ActionResult ret = new ActionResult();

            data.Bulking = true;
            data.BulkTableCopying = true;
            data.BulkingCount++;

            DataTable bulktable = null;
            BulkDoingWork++;
            lock (data.LockObject)
            {
                bulktable = data.table;
                data.table = null;
                // A clone of `deftable` is an empty table with the same columns, so `deftable`
                // must be set before any flush.
                data.table = data.deftable.Clone();
                data.BulkCount++;
                data.CreateTime = DateTime.Now;
                // Clearing this releases AddData callers waiting in their sleep loop.
                data.BulkTableCopying = false;
            }

            string cp = data.BulkKey;
            // Global mode hands the write to iasm.TaskEx so the timer or AddData thread returns
            // immediately; otherwise the write blocks the caller.
            if (GlobalMode)
                iasm.TaskEx(()=> {
                    BulkPrcessCore(data, bulktable);
                    }, AggregateExceptionHandle.IgnoreCancel);
            else
                BulkPrcessCore(data,bulktable);

            ret.isSuccess = true;
            return ret;
        }

        void BulkPrcessCore(BULKDATA data,DataTable table)
        {
            DateTime dt = DateTime.Now;
            SqlBulkCopy copy = null;
            if (ConnectionString !="")
            {
                copy = new SqlBulkCopy(ConnectionString);
            }
            else if(DBConn_MsSql != null && DBConn_MsSql.State == ConnectionState.Open)
            {
                copy = new SqlBulkCopy(DBConn_MsSql);
            }
            else
            {
                copy = new SqlBulkCopy(ConnectionString);
            }
            // The table takes the batch's destination name before the copy; the timeout allows up
            // to 300 seconds per write.
            table.TableName = data.TableName;
            copy.DestinationTableName = data.TableName;
            copy.BulkCopyTimeout = 300;                           
            try
            {
                copy.WriteToServer(table);

                // Passes the write's start time to mils, whose total is reported as DBTime in the
                // developer summary.
                mils.Compute(dt);

                table.Clear();
                table.Dispose();
                table = null;
                BulkExecCount++;
            }
            finally
            {
                copy.Close();
                data.Bulking = false;
                BulkDoingWork--;
                data.BulkingCount--;
            }
        }

        /// <summary>
        /// Flushes every non-empty batch. With DoClear, each entry is removed and ii is decremented
        /// because Remove shifts later Values down one index. In global mode the writes may still
        /// be running when this returns.
        /// </summary>
        public void AllComplete(bool DoClear)
        {
            for (int ii = 0; ii < ALLBULK.Count; ii++)
            {
                BULKDATA data = ALLBULK.Values[ii];
                if(data.table.Rows.Count > 0)
                    DoBulk(data);
                if (DoClear) { ALLBULK.Remove(data.BulkKey); ii--; }
            }
        }

        /// <summary>
        /// Due when rows exist and either the count exceeds MaxCount or the age exceeds MaxSeconds,
        /// provided no more than 10 writes are in flight. Example: 5 rows, MaxSeconds 30 and
        /// CreateTime 31 seconds ago with 2 writes running gives true.
        /// </summary>
        public bool NeedBulk(BULKDATA data)
        {
            bool Result = false;
            if (data.table.Rows.Count > 0 &&
                (data.table.Rows.Count > data.Setting.MaxCount
                || DateTime.Now.Subtract(data.CreateTime).TotalSeconds > data.Setting.MaxSeconds)
                && this.BulkDoingWork <= 10
                )
                Result = true;
            return Result;
        }



        /// <summary>
        /// Runs on the UI thread once a second in global mode and flushes each non-empty batch that
        /// NeedBulk reports as due.
        /// </summary>
        void timer_Tick(object sender, EventArgs e)
        {
            // 1초에 한번 
            for (int ii = 0; ii < ALLBULK.Count; ii++)
            {
                BULKDATA data = ALLBULK.Values[ii];
                int cnt = data.table.Rows.Count;
                if (cnt <= 0) 
                    continue;
                bool needbulk = this.NeedBulk(data);
                if(needbulk)
                {
                    data.BulkTableCopying = true;
                    DoBulk(data);
                }
            }

            // The developer summary waits until every buffer is empty and the formatted duration
            // is non-empty. It reports total time, DB time, row count, bulk count and rows per
            // bulk; for example, 50000 rows over 5 writes gives 10000.0.
            if(DataStarted && this.DevFlag)
            {
                long cnt = 0;
                for (int ii = 0; ii < ALLBULK.Count; ii++)
                {
                    BULKDATA data = ALLBULK.Values[ii];
                    int tblcnt = data.table.Rows.Count;                    
                    cnt += tblcnt;
                }
                if(cnt==0)
                {
                    TimeSpan elapsed = DateTime.Now.Subtract(this.dataStartedTime);
                    string duration = elapsed.ToPeriodString(true,true);
                    if(duration!="")
                    {
                        DevFlag = false;
                        string memo = "Bulk Manager Global 전체 시간 : " + duration
                            + ", DBTime:" + this.mils.ToPeriod(true,true)
                            + ", 데이터 총개수: " + this.TotalCount.FormatNumber() + ", Bulk 회수 :" + BulkExecCount.FormatNumber()
                            + "(" + ((double)this.TotalCount/(double)this.BulkExecCount).FormatNumber(1) + "개당 Bulk 처리됨)";
                        iasm.Process.RunNotePadText(memo);
                    }
                       
                }
            }

        }
    }
}
