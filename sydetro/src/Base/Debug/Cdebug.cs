/*
 * Records a timed trace of start, end and other steps reported by callers, and mirrors each step
 * to an optional message callback and to a process window. AddProcess is the entry point. Unless
 * BlockAll is set, it formats a line for iasm.DebugMessage and posts the step to the chosen
 * FrmDebugProcess. When timing is on, it also stores a ProcessDebug entry in ProcessData under a
 * 1-based running index. GetProcessTimeString and GetTime read that table back, pairing each end
 * entry with its nearest earlier start, and ClearProcess restarts both clocks and empties the
 * table; TimeCheckStart, TimeCheckEnd and GetTime() form a separate start/stop stopwatch.
 */
using System;
using System.IO;
using System.Collections;
using System.Windows.Forms;
using System.Drawing;
using System.Reflection;

using sydetro.Type;

namespace sydetro.Base.Debug
{
    public class CDebug : CBase
    {
        /// <summary>
        /// Guards every read and write of ProcessData, so entries added from several threads get
        /// distinct indexes.
        /// </summary>
        public object ProcessDataLock = new object();
        /// <summary>
        /// Keyed by int index with ProcessDebug values; readers loop over keys 1..Count, so keys
        /// must stay contiguous, which holds while AddProcess is the only adder and ClearProcess
        /// removes everything at once.
        /// </summary>
        public Hashtable ProcessData = new Hashtable();
        /// <summary>
        /// timeEngine is the zero point for each entry's ProcessTime; timeEngineLast is the moment
        /// of the previous recorded step and is used for FromPrevTime.
        /// </summary>
        public DateTime timeEngine = DateTime.Now;
        public DateTime timeEngineLast = DateTime.Now;
        public bool useProcessTimeDebug = true;
        public bool useMessageBoxInProcessDebug = false;

        /// <summary>
        /// Starts true, so AddProcess does nothing at all until a caller sets it to false.
        /// </summary>
        public bool BlockAll = true;

        public CDebug() : base() { }
        public CDebug(CRoot pClass) : base(pClass) { }

        /// <summary>
        /// Window 출력
        /// </summary>
        private FrmDebugProcess DEBUGWIN = null;
        private bool checkStarted = false;
        private bool checkEnded = false;
        /// <summary>
        /// Each call opens a new window and replaces the one AddProcess writes to by default.
        /// </summary>
        public FrmDebugProcess ShowDebugWin()
        {
            DEBUGWIN = new FrmDebugProcess("Iasm Process Debugger..");
            // Manual start position is what lets the (0, 0) location take effect instead of the
            // designer's CenterScreen.
            DEBUGWIN.StartPosition = FormStartPosition.Manual;
            DEBUGWIN.Location = new Point(0, 0);
            DEBUGWIN.Show();
            return DEBUGWIN;
        }
        /// <summary>
        /// dWin, when given, receives the step instead of the window from ShowDebugWin.
        /// </summary>
        public void AddProcess(string classname, string functionname, string description, ProcessTypeFlag typeFlag, FrmDebugProcess dWin = null)
        {
            if (this.BlockAll) return;

            #region //= Debug Window Write
            if (iasm.DebugMessage != null)
            {
                // Called with no filter here, yet it advances the same static line counter the
                // windows use; it returns an empty string only when a filter rejects the entry.
                string addmessage = FrmDebugProcess.ProcessMessage(classname, functionname, description, typeFlag);
                if (addmessage != "")
                {
                    iasm.DebugMessage(addmessage, Color.Black);
                }
            }
            #endregion

            #region //= Debug Process Window Write
            FrmDebugProcess DD = null;
            DD = DEBUGWIN;
            if (dWin != null) DD = dWin;

            if (DD != null)
            {
                #region //= Debug Process Window Write
                DD.InvokeEx(() =>
                {
                    IntPtr ptr = IntPtr.Zero;
                    // Reading Handle on a disposed form throws; the catch leaves ptr at zero, so a
                    // closed window is skipped instead of written to.
                    try
                    {
                        ptr = DD.Handle;
                    }
                    catch { }

                    if (ptr == IntPtr.Zero)
                    {
                        DD = null;
                    }
                    else
                    {
                        try
                        {
                            DD.AddProcess(classname, functionname, description, typeFlag);
                        }
                        catch (Exception ex)
                        {
                            if (Var.DiagnosticsWrite) System.Diagnostics.Debug.WriteLine(MethodBase.GetCurrentMethod().Name + "\n" + ex.ToString());
                        }
                    }
                }, AggregateExceptionHandle.MessageBox);
                #endregion
            }
            #endregion

            #region //= Process 시간 체크
            if (this.useProcessTimeDebug)
            {
                // Example: with timeEngine 1.5 s ago and the previous step 0.3 s ago, ProcessTime
                // is 1.5 and FromPrevTime is 0.3.
                TimeSpan timespan1 = DateTime.Now.Subtract(this.timeEngine);
                TimeSpan timespan2 = DateTime.Now.Subtract(this.timeEngineLast);
                this.timeEngineLast = DateTime.Now;

                ProcessDebug processData = new ProcessDebug();
                processData.classname = classname;
                processData.functionname = functionname;
                processData.description = description;
                processData.typeFlag = typeFlag;
                processData.ProcessTime = timespan1.TotalSeconds;
                processData.FromPrevTime = timespan2.TotalSeconds;
                lock (this.ProcessDataLock)
                {
                    // Index and insert happen under one lock so two threads cannot read the same
                    // Count and collide on a Hashtable key, which would make Add throw.
                    processData.index = this.ProcessData.Count + 1;
                    processData.Time = this.timeEngineLast;
                    this.ProcessData.Add(processData.index, processData);
                }
                
                // When enabled, shows one message box per step in addition to the recording above.
                if (this.useMessageBoxInProcessDebug)
                {
                    MessageBoxEx.Show(processData.classname + "::" + processData.functionname + "\t" + processData.description);
                }

            }
            #endregion

        }

        public void ClearProcess()
        {
            // Resetting both clocks makes the next step's ProcessTime and FromPrevTime count from
            // this call.
            this.timeEngine = DateTime.Now;
            this.timeEngineLast = DateTime.Now;
            lock (this.ProcessDataLock)
            {
                this.ProcessData.Clear();
            }
        }

        public void ShowCurrnetTime()
        {
            TimeSpan timespan1 = DateTime.Now.Subtract(this.timeEngine);
            MessageBoxEx.Show(timespan1.TotalSeconds.ToString("00.0000") + " sec");
            return;
        }

        public void ProcessTimeNotepad()
        {
            string allString = GetProcessTimeString();
            iasm.Process.RunNotePadText(allString);
        }
        public string GetProcessTimeString()
        {
            StringWriter StringWriter1 = new StringWriter();
            // The lock covers the whole for loop, so the table cannot change while the lines are
            // built.
            lock (this.ProcessDataLock)
            for (int i = 1; i <= this.ProcessData.Count; i++)
            {
                ProcessDebug debugInfo = (ProcessDebug)this.ProcessData[i];
                string net = "";

                if (debugInfo.typeFlag == ProcessTypeFlag.StartFunction)
                {
                    net = " - Start↑ ";
                }
                else if (debugInfo.typeFlag == ProcessTypeFlag.EndFunction)
                {
                    // GetTime returns -1000 when no matching start exists, and the > 0 test keeps
                    // that value (and a zero duration) out of the line.
                    double network = this.GetTime(debugInfo);
                    net = " - End↓ ";
                    if (network > 0) net += "(" + network.ToString("00.0000") + ")";
                }
                // Entries whose FromPrevTime is not positive get only this padded filler instead
                // of a Span field.
                string span = ExtensionString.MakeSpace("  ", 28);
                if (debugInfo.FromPrevTime > 0) span = ", Span:" + debugInfo.FromPrevTime.ToString("0.0000") + ExtensionString.MakeSpace("sec ", 28);
                // Number formats: 3.14159 with "00.0000" prints 03.1416, and index 7 with "0000"
                // prints 0007.
                StringWriter1.WriteLine("[ Time:" + debugInfo.ProcessTime.ToString("00.0000") + "sec " + span + "] \t" + debugInfo.index.ToString("0000") + ". " + ExtensionString.MakeSpace(debugInfo.classname + "::" + debugInfo.functionname + net, 45) + " " + debugInfo.description);
            }

            return StringWriter1.ToString();
        }
        public void ShowProcessTime()
        {
        }

        /// <summary>
        /// Returns the seconds from the nearest earlier start entry of the same class and function,
        /// or -1000 when none exists. The names are compared exactly, with no
        /// trimming or case folding.
        /// </summary>
        public double GetTime(ProcessDebug item)
        {
            double dou = -1000;

            // Scans backwards so the nearest earlier start wins; e.g. for entries 1 Start A::f, 2
            // Start B::g, 3 End A::f, entry 3 skips 2 and returns its Time minus entry 1's.
            for (int i = item.index - 1; i >= 1; i--)
            {
                // The type pattern skips keys that are missing or hold another type.
                if (!(this.ProcessData[i] is ProcessDebug debugInfo)) continue;
                if (item.classname == debugInfo.classname)
                {
                    if (item.functionname == debugInfo.functionname)
                    {
                        if (debugInfo.typeFlag == ProcessTypeFlag.StartFunction)
                        {
                            TimeSpan timespan1 = item.Time.Subtract(debugInfo.Time);
                            dou = timespan1.TotalSeconds;
                            break;
                        }
                    }
                }
            }
            return dou;
        }

        /// <summary>
        /// Restarting clears checkEnded so GetTime() reports live elapsed time again.
        /// </summary>
        public void TimeCheckStart()
        {
            this.checkStarted = true;
            this.checkEnded = false;
            this.dtStart = DateTime.Now;
        }
        public void TimeCheckEnd()
        {
            this.dtEnd = DateTime.Now;
            this.checkEnded = true;
        }
        private DateTime dtStart;
        private DateTime dtEnd;
        /// <summary>
        /// Returns "" until TimeCheckStart has been called. Between start and end it measures up to
        /// now; after TimeCheckEnd it gives the fixed start-to-end span, e.g. 2.5 s prints 02.5000
        /// sec.
        /// </summary>
        public string GetTime()
        {

            string mesage = "";
            bool useTime = false;
            TimeSpan timespan1 = new TimeSpan(0);
            if (this.checkStarted && !this.checkEnded)
            {
                useTime = true;
                timespan1 = DateTime.Now.Subtract(this.dtStart);
            }
            else if (this.checkStarted && this.checkEnded)
            {
                useTime = true;
                timespan1 = this.dtEnd.Subtract(this.dtStart);
            }
            if (useTime)
            {
                mesage = timespan1.TotalSeconds.ToString("00.0000") + " sec";
            }
            return mesage;
        }
    }



}
