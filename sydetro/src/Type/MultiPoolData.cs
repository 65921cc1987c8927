/*
 * Holds shared state for pool folders whose files are handed to processing callbacks.
 * MultiPoolData keeps per-pool working flags, timers and file watchers, output paths, counters and
 * message callbacks; PoolConfigData is a single-timer variant. The callbacks return
 * MiltiPoolWorkResult or PoolWorkResult. Shutdown runs through flags. With RequestExit set,
 * CloseCheck raises CancelFlag, tears down timers and watchers, and then sets isCanClose. StopPool
 * raises CancelFlag, waits until isPoolWork is false, disposes the timer and watchers, and then
 * clears CancelFlag.
 */
using System;
using System.Collections.Generic;
using sydetro;
using sydetro.Type;
using System.Drawing;
using System.Windows.Forms;
using System.Diagnostics;

namespace sydetro.Type
{
    public class MultiPoolData
    {
        /// <summary>
        /// Per-file work callback. It receives this object and a FileInfoData among its arguments
        /// and returns the outcome, whose flag and message can be passed on through Message.
        /// </summary>
        public Func<int, MultiPoolData, int, string, FileInfoData, List<string>, MiltiPoolWorkResult> ProcessingAction;
        /// <summary>
        /// True as soon as one slot in isPoolWorking is set. False when the array is null, empty or
        /// all false.
        /// </summary>
        public bool anyWorking
        {
            get
            {
                bool isWorking = false;
                if(isPoolWorking != null)
                {
                    for (int i = 0; i < isPoolWorking.Length; i++)
                    {
                        if(isPoolWorking[i])
                        {
                            isWorking = true;
                            break;
                        }
                    }
                }
                return isWorking;
            }
        }
        public Action<FileInfoData> NeedCloseCheck;

        /// <summary>
        /// Does nothing when messageFnc is null.
        /// </summary>
        public void Message(string Mes, Color clr)
        {
            if (messageFnc != null) messageFnc(Mes, clr);
        }

        public Action<string, Color> messageFnc;

        public Action<string, Color, MiltiPoolWorkResult> messageFncMore;
        /// <summary>
        /// Prefers the three-argument callback so the result travels with the text. Otherwise it
        /// falls back to the two-argument one, and does nothing if neither is set.
        /// </summary>
        public void Message(string Mes, Color clr, MiltiPoolWorkResult result)
        {
            if(messageFncMore != null)
            {
                messageFncMore(Mes, clr, result);
            }
            else if (messageFnc != null)
            {
                messageFnc(Mes, clr);
            }
        }

        public bool UseDupicateBlocker = false;
        public bool MultiPrcess = false;
        public string[] PoolPath = null;
        public string ErrorPath = "";
        public string LogPath = "";
        public string CompletePath = "";
        public string TargetFileExtension = "*.xml";
        public int PoolCheckTimer = 600000;
        public DateTime PoolDuplicateCheckerDateTime = DateTime.Now;
        /// <summary>
        /// SortedList is not thread-safe, so pool threads that touch PoolDuplicateChecker
        /// concurrently need a shared lock such as this object.
        /// </summary>
        public Object PoolDuplicateCheckerLock = new object();
        public System.Collections.Generic.SortedList<string, DateTime> PoolDuplicateChecker = new SortedList<string, DateTime>();

        public int TotalCount = 0;
        public int SuccessCount = 0;
        public int ErrorCount = 0;
        public int SkipCount = 0;
        public int DupSkipCount = 0;
        public int NotExistCount = 0;
        public string LastProcessFile = "";
        public DateTime StartTime = DateTime.Now;

        public bool RequestExit = false;
        public bool isCanClose = false;

        /// <summary>
        /// Per-pool flags read by anyWorking; they are null until allocated.
        /// </summary>
        public bool[] isPoolWorking = null;
        public bool[] isPoolAdded = null;
        public System.Timers.TimerEx[] TimerPool = null;
        public System.IO.FileSystemWatcherEx[] FileWatcher = null;
        public bool CancelFlag = false;
        /// <summary>
        /// Does nothing unless RequestExit is set. Otherwise it sets CancelFlag first, so running
        /// work can see the stop. It then stops, closes and disposes every timer, disposes every
        /// watcher, nulls both arrays, pauses through iasm.Process.Sleep(500, true), and only then
        /// sets isCanClose. TimerPool and FileWatcher must be non-null here, so a second call after
        /// teardown throws.
        /// </summary>
        public void CloseCheck()
        {
            if(RequestExit)
            {
                CancelFlag = true;
                for (int i = 0; i < TimerPool.Length; i++)
                {
                    TimerPool[i].Stop();
                    TimerPool[i].Close();
                    TimerPool[i].Dispose();
                    TimerPool[i] = null;
                }
                TimerPool = null;
                for (int i = 0; i < FileWatcher.Length; i++)
                {
                    FileWatcher[i].Dispose();
                    FileWatcher[i] = null;
                }
                iasm.Process.Sleep(500, true);
                isCanClose = true;
            }
        }
    }
    public class MiltiPoolWorkResult
    {
        /// <summary>
        /// Defaults to Skip_NotTarget, so a result the callback leaves untouched reads as not a
        /// target.
        /// </summary>
        public PoolResultFlag isSuccess = PoolResultFlag.Skip_NotTarget;
        public string Message = "";
    }

    public class PoolConfigData
    {
        public bool isPoolWork = false;
        public bool isPoolAdded = false;
        public bool CancelFlag = false;
        public Func<PoolConfigData, FileInfoData, PoolWorkResult> ProcessingAction;
        public Action<string, Color> messageFnc;
        public void Message(string Mes, Color clr)
        {
            if (messageFnc != null) messageFnc(Mes, clr);
        }
        public string[] PoolPath = null;
        public string ErrorPath = "";
        public string LogPath = "";
        public string TargetFileExtension = "*.xml";
        public int PoolCheckTimer = 600000;
        public int SuccessCount = 0;
        public int ErrorCount = 0;
        public int SkipCount = 0;
        public System.Timers.TimerEx TimerPool = null;
        public System.IO.FileSystemWatcherEx[] FileWatcher = null;
        /// <summary>
        /// Blocks the calling thread until isPoolWork turns false, checking every 100 ms with
        /// Application.DoEvents in between so the UI keeps pumping messages. A status message is
        /// posted before the wait and after the stop. TimerPool must be non-null, because it is
        /// disabled without a check; FileWatcher may be null. CancelFlag ends false again.
        /// </summary>
        public void StopPool()
        {
            CancelFlag = true;

            Message("정지 대기중입니다.", Color.Black);
            while (isPoolWork)
            {
                System.Threading.Thread.Sleep(100);
                Application.DoEvents();
            }

            TimerPool.Enabled = false;
            TimerPool = null;

            if (FileWatcher != null)
            {
                for (int i = 0; i < FileWatcher.Length; i++) FileWatcher[i].Dispose();
                FileWatcher = null;
            }

            CancelFlag = false;
            Message("풀이 정지 되었습니다.", Color.Black);
        }
    }

    /// <summary>
    /// Outcome of one PoolConfigData processing call: a success flag, error text and a skip flag.
    /// </summary>
    public class PoolWorkResult
    {
        public bool isSuccess = false;
        public string ErrorMessage = "";
        public bool isSkip = false;
    }

}
