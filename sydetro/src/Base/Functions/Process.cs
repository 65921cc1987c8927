/*
 * Starts, waits on, inspects and ends Windows processes, and builds launch, install, restart and
 * file-pool helpers on top of that. Starting goes through one RunProcess overload that can reuse a
 * running match and turns .msi files into msiexec calls. Waiting loops pump the UI with
 * iasm.DoEvents instead of blocking. Process lookup uses either WMI Win32_Process rows or the
 * System.Diagnostics API, and the kill helpers stack on that lookup. CheckMutex must run before
 * DoMutex, because it fills PrevProcess and DuplatedMutex for DoMutex to read. Many helpers call
 * back through iasm.Process and the other iasm services instead of this instance, so their
 * behaviour also depends on those objects.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Management;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Timers;
using System.Windows.Forms;
using System.Windows.Interop;
using Microsoft.Win32;

using sydetro.Base.Extension;
using sydetro.Base.Forms;
using sydetro.Type;

namespace sydetro.Base.Functions
{
    /// <summary>
    /// Because this class is itself named Process, every use of the framework type is written as
    /// System.Diagnostics.Process; an unqualified Process inside this namespace refers to this
    /// class.
    /// </summary>
    public class Process : CBase
    {
        /// <summary>
        /// Written only by CheckMutex and read only by DoMutex; it stays false until a CheckMutex
        /// call finds another instance with the same executable path.
        /// </summary>
        private bool DuplatedMutex = false;
        /// <summary>
        /// Memoises isUpdateServerDataOnLine results as "True"/"False" strings, keyed by CompanyID
        /// + ProductGRID + AppID. Nothing in this class clears it, so the first probe result for a
        /// key holds for the life of the instance.
        /// </summary>
        private NameValueCollection nvOnlineCheckCache = new NameValueCollection();

        public Process() : base()
        {
        }

        public Process(CRoot pClass) : base(pClass)
        {
        }

        #region Property

        //==============================================
        //
        // Property
        //
        //==============================================

        public System.Diagnostics.Process CurrentProcess { get; set; }
        /// <summary>
        /// The first other instance CheckMutex found with the same executable path; DoMutex sends
        /// its main window the focus and show requests.
        /// </summary>
        private System.Diagnostics.Process PrevProcess { get; set; }

        #endregion

        //==============================================
        //
        // Executor
        //
        //==============================================

        /// <summary>
        /// Process를 시작하고 시작된 Process Object를 반환합니다.
        /// Window에 현재 실행중인 Process를 검색하거나 Arguments에 따라 Winstyle을 determine합니다.
        /// 하나의 파일만 실행될수 있는 원인을 없엘 수 있습니다.
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public System.Diagnostics.Process RunProcess(ProcessRunData data)
        {

            // Forwards the four fields of ProcessRunData; the working directory falls back to the
            // default "" of the full overload.
            return RunProcess(data.fileName, data.Arguments, data.PreventDuplicate, data.winStyle);
        }

        public System.Diagnostics.Process RunProcess(string fileName)
        {
            // No arguments, no duplicate check and a normal window, so each call tries to start a
            // new process.
            return RunProcess(fileName, "", false);
        }

        public System.Diagnostics.Process RunProcess(string fileName, string Arguments)
        {
            return RunProcess(fileName, Arguments, false);
        }

        public System.Diagnostics.Process RunNotePad(string fileName)
        {
            // The file path is passed to notepad as its argument string unchanged, with no quotes
            // added here.
            return RunProcess("notepad.exe", fileName);
        }

        public System.Diagnostics.Process RunNotePadText(StringWriter text)
        {
            // Turns the writer into a string with ExtensionObject.ToTrim and then uses the string
            // overload, which saves a temp file and opens it.
            return RunNotePadText(ExtensionObject.ToTrim(text, ""));
        }

        /// <summary>
        /// Text를 임시 폴더에 Save하고 Txt 파일을 Notepad.exe로 오픈합니다.
        /// </summary>
        /// <param name="text"></param>
        /// <returns></returns>
        public System.Diagnostics.Process RunNotePadText(string text)
        {
            // The temp file is built from the fixed base name "RunNotePadText.txt" and is not
            // deleted here, so it stays on disk after notepad closes.
            string fName = iasm.File.MakeTempFileName("RunNotePadText.txt", false);
            iasm.File.SaveText(fName, text);
            // The returned Process is notepad's; it may be null, because RunProcess swallows start
            // failures.
            System.Diagnostics.Process pProcess = RunProcess("notepad.exe", fName);
            return pProcess;
        }

        /// <summary>
        /// Csv Text를 임시 폴더에 Save하고 연결된 프로그램(Excel 등)으로 오픈합니다.
        /// </summary>
        /// <param name="csvtext"></param>
        /// <returns></returns>
        public bool RunExcelCsvText(string csvtext)
        {
            // The CSV is opened through RunFile, so whatever program Windows associates with .csv
            // handles it; true asks RunDocument to show a message box if the open fails.
            string fName = iasm.File.MakeTempFileName("ExcelCsvText.csv", false);
            iasm.File.SaveText(fName, csvtext);
            bool bResult = RunFile(fName, true);
            return bResult;
        }

        public System.Diagnostics.Process RunProcess(string fileName, string Arguments, bool PreventDuplicate)
        {
            return RunProcess(fileName, Arguments, PreventDuplicate, ProcessWindowStyle.Normal, "");
        }

        /// <summary>
        /// Does the real work behind every RunProcess overload. Duplicate prevention runs first and
        /// can return an already running process without starting anything. The .msi rewrite runs
        /// next, and start errors are swallowed, so the result is null on failure.
        /// </summary>
        public System.Diagnostics.Process RunProcess(string fileName, string Arguments, bool PreventDuplicate,
            ProcessWindowStyle winStyle, string WorkingDirectory = "")
        {
            System.Diagnostics.Process pProcess = null;

            // 중복 프로세스는 실행방지한다
            if (PreventDuplicate)
            {
                // SearchProcess matches by substring on caption, executable path and name. With
                // PreventDuplicate set, any WMI row containing fileName counts as already running,
                // and the first such process is returned as if it had just been started.
                List<System.Diagnostics.Process> lsProcess = SearchProcess(fileName);
                if (lsProcess != null)
                {
                    if (lsProcess.Count > 0)
                    {
                        pProcess = lsProcess[0];
                        return pProcess;
                    }
                }
            }

            // MSI확장명인 경우
            string lcase = ExtensionString.ToTrimLower(iasm.File.GetFileExtension(fileName, true));
            ProcessStartInfo pInfo = new ProcessStartInfo(fileName, Arguments);
            if (lcase == "msi")
            {
                // Windows Installer packages are run through msiexec. For example, fileName
                // C:\a\b.msi with Arguments "/qn" becomes msiexec.exe /i "C:\a\b.msi" /qn; the
                // caller's arguments are appended after the quoted package path.
                pInfo.Arguments = "/i \"" + fileName + "\" " + Arguments;
                pInfo.FileName = "msiexec.exe";
            }
            pInfo.WindowStyle = winStyle;
            // An empty WorkingDirectory leaves ProcessStartInfo's default in place rather than
            // assigning an empty path.
            if (WorkingDirectory != "") pInfo.WorkingDirectory = WorkingDirectory;


            // 실행하기
            try
            {
                // Process.Start returns null when no new process is started, for example when the
                // shell hands a document to an already running program. Every exception is caught
                // here, so callers only ever see a null result.
                pProcess = System.Diagnostics.Process.Start(pInfo);
            }
            catch
            { }

            // Callers must treat null as "not started or not trackable"; RunDocument and
            // RunSetupWithFile base their success or failure messages on this value.
            return pProcess;
        }

        /// <summary>
        /// Starts a file and waits for it to exit. A missing file returns at once with isSuccess
        /// false and a Korean message. With TimeOut greater than 0 it polls every millisecond and
        /// pumps messages. With 0 or less it blocks in WaitForExit. A timeout only stops the wait:
        /// the started process keeps running.
        /// </summary>
        public WaitProcessResult ResultWaitProcess(string fileName, int TimeOut = 0)
        {
            WaitProcessResult retl = new WaitProcessResult();
            retl.ErrorMessage = "";
            // FileExist is checked on fileName itself, so for an .msi this checks the package, not
            // msiexec.exe.
            if (!iasm.File.FileExist(fileName, true))
            {
                retl.ErrorMessage = "실행할 파일(" + fileName + ")이 없습니다.";
                return retl;
            }

            // MSI확장명인 경우
            string lcase = ExtensionString.ToTrimLower(iasm.File.GetFileExtension(fileName, true));
            // Applies the same msi-to-msiexec rewrite as RunProcess, with no extra arguments; this
            // overload is the one InstallMySqlData and RunSetupWithFile use for installer
            // packages.
            ProcessStartInfo pInfo = new ProcessStartInfo();
            pInfo.FileName = fileName;
            pInfo.Arguments = "";
            pInfo.WindowStyle = ProcessWindowStyle.Normal;
            if (lcase == "msi")
            {
                pInfo.Arguments = "/i \"" + fileName + "\" ";
                pInfo.FileName = "msiexec.exe";
            }


            System.Diagnostics.Process pProcess = System.Diagnostics.Process.Start(pInfo);
            // Success is assumed as soon as Start returns; only the timeout branch sets it back to
            // false, and the process exit code is not examined.
            retl.isSuccess = true;
            // Read once before the loop. In a web-hosted run there is no message loop to pump, so
            // DoEvents is skipped there.
            bool isWebApp = iasm.Module.isWebApp();
            DateTime lastTime = DateTime.Now;
            if (TimeOut > 0)
            {
                while (!pProcess.HasExited)
                {
                    if (!isWebApp) iasm.DoEvents();
                    System.Threading.Thread.Sleep(1);
                    // Elapsed time is measured from just after Start. For example, TimeOut 30 ends
                    // the loop on the first check after more than 30 seconds, with isSuccess
                    // false.
                    if (DateTime.Now.Subtract(lastTime).TotalSeconds > TimeOut)
                    {
                        retl.isSuccess = false;
                        retl.ErrorMessage = "실행중 타임아웃이 발생하였습니다.";
                        break;
                    }
                }
            }
            else
            {
                // Blocks the calling thread with no timeout and no message pumping; on a UI thread
                // the window does not repaint until the process exits.
                pProcess.WaitForExit();
            }
            return retl;
        }

        /// <summary>
        /// Same polling and timeout rules as the single-file overload, with the caller's argument
        /// string. It has no msi rewrite, so an .msi path here is started directly and relies on
        /// the shell association.
        /// </summary>
        public WaitProcessResult ResultWaitProcess(string fileName, string argument, int TimeOut = 0)
        {
            WaitProcessResult retl = new WaitProcessResult();
            if (!iasm.File.FileExist(fileName, true))
            {
                retl.ErrorMessage = "실행할 파일(" + fileName + ")이 없습니다.";
                return retl;
            }

            ProcessStartInfo pInfo = new ProcessStartInfo();
            pInfo.FileName = fileName;
            pInfo.Arguments = argument;
            pInfo.WindowStyle = ProcessWindowStyle.Normal;

            // Exceptions from Process.Start are not caught in this method and reach the caller.
            System.Diagnostics.Process pProcess = System.Diagnostics.Process.Start(pInfo);
            retl.isSuccess = true;
            bool isWebApp = iasm.Module.isWebApp();
            DateTime lastTime = DateTime.Now;

            if (TimeOut > 0)
            {
                while (!pProcess.HasExited)
                {
                    if (!isWebApp) iasm.DoEvents();
                    System.Threading.Thread.Sleep(1);
                    if (DateTime.Now.Subtract(lastTime).TotalSeconds > TimeOut)
                    {
                        retl.isSuccess = false;
                        retl.ErrorMessage = "실행중 타임아웃이 발생하였습니다.";
                        break;
                    }
                }
            }
            else
            {
                pProcess.WaitForExit();
            }
            return retl;
        }

        /// <summary>
        /// Adds a caller-chosen window style to the argument overload. RunWebComponent and
        /// InstallMYSQL51 use it, usually with no timeout, which means a blocking WaitForExit.
        /// </summary>
        public WaitProcessResult ResultWaitProcess(string fileName, string argument, ProcessWindowStyle winStyle, int TimeOut = 0)
        {
            WaitProcessResult retl = new WaitProcessResult();
            if (!iasm.File.FileExist(fileName, true))
            {
                retl.ErrorMessage = "실행할 파일(" + fileName + ")이 없습니다.";
                return retl;
            }

            ProcessStartInfo pInfo = new ProcessStartInfo();
            pInfo.FileName = fileName;
            pInfo.Arguments = argument;
            pInfo.WindowStyle = winStyle;

            System.Diagnostics.Process pProcess = System.Diagnostics.Process.Start(pInfo);
            retl.isSuccess = true;
            bool isWebApp = iasm.Module.isWebApp();
            DateTime lastTime = DateTime.Now;
            // TimeOut defaults to 0 here too, so calls that omit it wait until the installer or
            // tool exits.
            if (TimeOut > 0)
            {
                while (!pProcess.HasExited)
                {
                    if (!isWebApp) iasm.DoEvents();
                    System.Threading.Thread.Sleep(1);
                    if (DateTime.Now.Subtract(lastTime).TotalSeconds > TimeOut)
                    {
                        retl.isSuccess = false;
                        retl.ErrorMessage = "실행중 타임아웃이 발생하였습니다.";
                        break;
                    }
                }
            }
            else
            {
                pProcess.WaitForExit();
            }
            return retl;
        }


        /// <summary>
        /// 도스 혹은 프로세스를 실행시켜 사용자 출력을 버퍼에 담습니다.
        /// </summary>
        /// <param name="fileName"></param>
        /// <param name="argument"></param>
        /// <param name="WorkingPath"></param>
        /// <param name="TimeOutSec"></param>
        /// <returns></returns>
        public ReadProcessResult ReadProcess(
            string fileName, string argument, string WorkingPath, int TimeOutSec = 0)
        {
            // Runs the command through CommandPrompt and waits for its WaitEvent.
            // commandPrompt_Exited sets that event two seconds after the process exits, so output
            // that is still arriving can be collected. The wait runs in 100 ms slices with
            // DoEvents between them. TimeOutSec 0 or less means wait with no limit.
            ReadProcessResult result = new ReadProcessResult();

            result.fileName = fileName;
            result.argument = argument;

            // The command runs with a hidden window in the caller's WorkingPath; the remaining
            // constructor arguments are handed to CommandPrompt as given.
            CommandPrompt commandPrompt = new CommandPrompt(fileName, argument, false, WorkingPath,
            ProcessWindowStyle.Hidden);
            // The exit and data handlers are attached before BeginRun, so they are in place from
            // the moment the process starts.
            commandPrompt.Exited += commandPrompt_Exited;
            commandPrompt.OutputDataReceived += commandPrompt_DataReceived;
            commandPrompt.ErrorDataReceived += commandPrompt_DataReceived;

            // The clock starts before BeginRun, so process start-up time counts against
            // TimeOutSec.
            DateTime lastTime = DateTime.Now;
            commandPrompt.BeginRun();

            bool bTimeOut = false;
            while (true)
            {
                // WaitOne returns true once commandPrompt_Exited has set the event; the 100 ms
                // slice bounds how long the UI goes without pumping.
                if (commandPrompt.WaitEvent.WaitOne(100))
                {
                    break;
                }
                // Unlike ResultWaitProcess, this pumps unconditionally, whether or not the code is
                // running as a web app.
                iasm.DoEvents();
                if (TimeOutSec > 0)
                {
                    // For example, TimeOutSec 10 gives up on the first slice after more than 10
                    // seconds have passed, even if the process is still writing output.
                    if (DateTime.Now.Subtract(lastTime).TotalSeconds > TimeOutSec)
                    {
                        bTimeOut = true;
                        break;
                    }
                }
            }



            // On timeout the stream fields stay unset and the process is not stopped here; only
            // the flag and message tell the caller that no output was collected.
            if (bTimeOut)
            {
                result.isSuccess = false;
                result.ErrorMessage = "시간 오류가 발생 하였습니다.";
            }
            else
            {
                result.isSuccess = true;
                result.ErrorMessage = "";
                // The collected text is read from CommandPrompt once the event has fired, which is
                // after the two-second grace period in commandPrompt_Exited.
                result.ErrorStream = commandPrompt.StandardError;
                result.MessageStream = commandPrompt.StandardOutput;
            }
            return result;
        }


        /// <summary>
        /// 도스 혹은 프로세스를 실행시켜 사용자 출력을 버퍼에 담습니다.
        /// </summary>
        /// <param name="fileName"></param>
        /// <param name="argument"></param>
        /// <param name="winStyle"></param>
        /// <param name="TimeOutSec"></param>
        /// <returns></returns>
        public ReadProcessResult ReadProcess(
            string fileName, string argument, ProcessWindowStyle winStyle, int TimeOutSec = 0)
        {
            // Same flow as the WorkingPath overload, but the working directory is taken from the
            // folder of fileName, and the caller's window style is used instead of always hidden.
            ReadProcessResult result = new ReadProcessResult();

            result.fileName = fileName;
            result.argument = argument;

            // GetFilePath(fileName) becomes the working directory, so a command given without a
            // folder gets whatever that helper returns for a bare name.
            CommandPrompt commandPrompt = new CommandPrompt(fileName, argument, false, iasm.File.GetFilePath(fileName),
            winStyle);
            commandPrompt.Exited += commandPrompt_Exited;
            commandPrompt.OutputDataReceived += commandPrompt_DataReceived;
            commandPrompt.ErrorDataReceived += commandPrompt_DataReceived;

            DateTime lastTime = DateTime.Now;
            commandPrompt.BeginRun();

            bool bTimeOut = false;
            while (true)
            {
                if (commandPrompt.WaitEvent.WaitOne(100))
                {
                    break;
                }
                // The message pump keeps the UI responsive during the wait, and also means UI
                // event handlers can run while this method is still waiting.
                iasm.DoEvents();
                if (TimeOutSec > 0)
                {
                    if (DateTime.Now.Subtract(lastTime).TotalSeconds > TimeOutSec)
                    {
                        bTimeOut = true;
                        break;
                    }
                }
            }



            if (bTimeOut)
            {
                result.isSuccess = false;
                result.ErrorMessage = "시간 오류가 발생 하였습니다.";
            }
            else
            {
                result.isSuccess = true;
                result.ErrorMessage = "";
                result.ErrorStream = commandPrompt.StandardError;
                result.MessageStream = commandPrompt.StandardOutput;
            }
            return result;
        }

        /// <summary>
        /// Standard output and standard error events both arrive here. ReadProcess takes the text
        /// afterwards from the CommandPrompt properties, not from this handler.
        /// </summary>
        private void commandPrompt_DataReceived(object sender, DataEventArgs e)
        {
            CommandPrompt obj = (CommandPrompt)sender;
        }

        /// <summary>
        /// 프로세스가 종료될 때 Event 발생합니다.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void commandPrompt_Exited(object sender, EventArgs e)
        {
            // Signals ReadProcess that the command has finished, but not straight away: see the
            // delayed set below.
            CommandPrompt obj = (CommandPrompt)sender;
            bool backTask = true;
            if (backTask)
            {
                // The event is set from a pool task after a two-second sleep, so the exit
                // notification thread is not held up while remaining output events are delivered.
                // As a result, ReadProcess returns no sooner than about two seconds after the
                // process ends.
                Task.Factory.StartNew(delegate()
                {
                    // wait until the datareceived before proceeding
                    Thread.Sleep(2000); //출력 수신이 끝날 때까지 2초간 기다림
                    obj.WaitEvent.Set();
                });
            }
            else
            {
                DateTime lastTime = DateTime.Now;
                while (true)
                {
                    Thread.Sleep(100);
                    iasm.DoEvents();
                    if (DateTime.Now.Subtract(lastTime).TotalSeconds > 1)
                    {
                        break;
                    }
                }
                obj.WaitEvent.Set();
            }
        }

        /// <summary>
        /// Returns every running process. The WMI branch lists Win32_Process rows and turns each
        /// positive ProcessId into a Process object. The other branch runs ProcessFindClass on a
        /// worker thread and returns its AllProcess list after at most 60 seconds.
        /// </summary>
        public System.Diagnostics.Process[] GetAllProcess(bool usingWMI = true)
        {
            if (usingWMI)
            {
                List<System.Diagnostics.Process> lsProc = new List<System.Diagnostics.Process>();
                //using usingWMI
                string Class = "Win32_Process";
                string Properties = "Caption,ExecutablePath,Name,ProcessId";
                int TimeOut = 10; //seconds
                // With the fixed class and property list this reads "SELECT
                // Caption,ExecutablePath,Name,ProcessId FROM Win32_Process", with no WHERE clause.
                ObjectQuery query = new ObjectQuery("SELECT " + Properties + " FROM " + Class);
                ManagementObjectSearcher searcher = new ManagementObjectSearcher(query);
                // ReturnImmediately lets Get return before all rows have arrived, so rows stream
                // in as the loop runs. The 10-second Timeout limits how long WMI waits for each
                // next row.
                searcher.Options.ReturnImmediately = true;
                searcher.Options.Timeout = new TimeSpan(0, 0, TimeOut);

                ManagementObjectCollection objCol = searcher.Get();
                int i = 0;
                foreach (ManagementObject obj in objCol)
                {
                    string caption = "";
                    string title = "";
                    try
                    {
                        caption = (string)obj["Caption"];
                    }
                    catch
                    {
                    }
                    if (caption == null || caption == "") caption = "INSTANCE " + (i + 1);

                    title = caption;
                    if (title.indexOfEx("]") >= 0) title = title.Substring(title.indexOfEx("]") + 1);

                    string objCaption = "";
                    if (obj.Properties["Caption"].Value != null)
                        objCaption = (string)obj.Properties["Caption"].Value;

                    string objExecutablePath = "";
                    if (obj.Properties["ExecutablePath"].Value != null)
                        objExecutablePath = (string)obj.Properties["ExecutablePath"].Value;

                    string objName = "";
                    if (obj.Properties["Name"].Value != null)
                        objName = (string)obj.Properties["Name"].Value;

                    // A missing ProcessId stays 0, and the test below skips it; WMI also reports
                    // the idle process with id 0, so that row is skipped too.
                    int objProcessId = 0;
                    if (obj.Properties["ProcessId"].Value != null)
                        objProcessId = ExtensionObject.ToInteger(obj.Properties["ProcessId"].Value);
                    if (objProcessId > 0)
                    {
                        try
                        {
                            // A process can exit between the WMI snapshot and this call;
                            // GetProcessById then throws, and the empty catch leaves that process
                            // out.
                            System.Diagnostics.Process pProc = System.Diagnostics.Process.GetProcessById(objProcessId);
                            if (pProc != null)
                                lsProc.Add(pProc);
                        }
                        catch
                        {
                        }
                    }
                    i++;
                }

                return lsProc.ToArray();
            }
            else
            {
                // Empty FileName and WindowTitle ask ProcessFindClass for no particular process;
                // its Events handle is reset so that only the worker can signal completion.
                ProcessFindClass fcls = new ProcessFindClass();
                fcls.FileName = "";
                fcls.WindowTitle = "";
                fcls.isFindProcess = false;
                fcls.Events.Reset();
                fcls.ResultProcess = null;
                Thread thread = new Thread(fcls.FindProcess);
                thread.Start(); // Thread 클래스의 Start() 메서드는 쓰레드를 실행(대기->실행)함
                // WaitEvent pumps messages while it waits up to 60 seconds for the worker to
                // signal.
                WaitEvent(fcls.Events, 60); //60초 이상 Thread 실행시 강제 종료시킴
                // The worker is aborted whether or not it signalled, so AllProcess holds whatever
                // the worker had filled in by then.
                thread.Abort(); //강제 쓰레드 종료
                return fcls.AllProcess;
            }
        }

        public ProcessData MakeProcessData(System.Diagnostics.Process pData)
        {
            return new ProcessData(pData);
        }

        /// <summary>
        /// Process를 검색하여 중복된 프로세스가 있는지 체크하며, CurrentProcess Object 를 채웁니다.
        /// </summary>
        /// <returns></returns>
        public bool FindDuplateProcess()
        {
            // Finds another live instance of this program. Candidates are narrowed by process
            // name, then matched on the full executable path compared case-insensitively after
            // trimming. The current process and exited ones are ignored. Unlike CheckMutex, it
            // records neither PrevProcess nor DuplatedMutex.
            bool bFind = false;

            // CurrentProcess is filled lazily and then shared with CheckMutex, so both compare
            // against the same object.
            if (CurrentProcess == null)
                CurrentProcess = System.Diagnostics.Process.GetCurrentProcess();

            System.Diagnostics.Process[] processes = System.Diagnostics.Process.GetProcessesByName(CurrentProcess.ProcessName);
            for (int count = 0; count < processes.Length; count++)
            {
                System.Diagnostics.Process process = processes[count];
                try
                {
                    // MainModule throws for processes this one may not inspect, for example one of
                    // the other bitness; the catch below treats that as "not a duplicate".
                    if (process.MainModule.FileName.ToLower().Trim() == CurrentProcess.MainModule.FileName.ToLower().Trim())
                    {
                        if (process.Id == CurrentProcess.Id || process.HasExited)
                        {
                        }
                        else
                        {
                            bFind = true;
                            break;
                        }
                    }
                }
                catch
                {
                }
                // Pumps once per candidate, so a long process list does not freeze the UI.
                iasm.DoEvents();
            }
            return bFind;
        }

        /// <summary>
        /// 파일명이 전체명이든 FileName (.exe포함) or FileOnlyName으로 부터 Process를 찾아 프로세스배열을 반환합니다.
        /// </summary>
        /// <param name="fileName"></param>
        /// <param name="usingWMI"></param>
        /// <returns></returns>
        public System.Diagnostics.Process[] FindProcess(string fileName, bool usingWMI = true)
        {
            // Finds running processes by file name. The WMI branch returns a one-element array
            // holding the first matching row. The non-WMI branch either runs ProcessFindClass (on
            // the main thread) or uses the Process API directly (on other threads). Either branch
            // returns null, not an empty array, when nothing is found.
            System.Diagnostics.Process[] result = null;
            if (usingWMI)
            {
                //using usingWMI
                if (fileName.indexOfEx("\\") >= 0) fileName = iasm.File.GetFileName(fileName);
                string Class = "Win32_Process";
                string Properties = "Caption,ExecutablePath,Name,ProcessId";
                int TimeOut = 10; //seconds
                // Backslashes are doubled and single quotes escaped so the name fits inside the
                // quoted WQL literal; for example, O'Neil becomes O\'Neil.
                string wqlName = (fileName ?? "").Replace("\\", "\\\\").Replace("'", "\\'");
                // Matches rows whose Name is the given name with ".exe" added, or the name as
                // given. "abc" looks for abc.exe or abc; "abc.exe" looks for abc.exe.exe or
                // abc.exe.
                ObjectQuery query = new ObjectQuery("SELECT " + Properties + " FROM " + Class + " where Name='" +
                                                    wqlName + ".exe' or Name='" + wqlName + "'");
                ManagementObjectSearcher searcher = new ManagementObjectSearcher(query);
                searcher.Options.ReturnImmediately = true;
                searcher.Options.Timeout = new TimeSpan(0, 0, TimeOut);

                ManagementObjectCollection objCol = searcher.Get();
                int i = 0;
                foreach (ManagementObject obj in objCol)
                {
                    string caption = "";
                    string title = "";
                    try
                    {
                        caption = (string)obj["Caption"];
                    }
                    catch
                    {
                    }
                    if (caption == null || caption == "") caption = "INSTANCE " + (i + 1);

                    title = caption;
                    if (title.indexOfEx("]") >= 0) title = title.Substring(title.indexOfEx("]") + 1);

                    string objCaption = "";
                    if (obj.Properties["Caption"].Value != null)
                        objCaption = (string)obj.Properties["Caption"].Value;

                    string objExecutablePath = "";
                    if (obj.Properties["ExecutablePath"].Value != null)
                        objExecutablePath = (string)obj.Properties["ExecutablePath"].Value;

                    string objName = "";
                    if (obj.Properties["Name"].Value != null)
                        objName = (string)obj.Properties["Name"].Value;

                    // Rows from the query are checked again with the project's indexOfEx against
                    // caption, path and name; the first row that passes is the only one returned.
                    if (objCaption.indexOfEx(fileName) >= 0 ||
                        objExecutablePath.indexOfEx(fileName) >= 0 ||
                        objName.indexOfEx(fileName) >= 0)
                    {
                        int objProcessId = 0;
                        if (obj.Properties["ProcessId"].Value != null)
                            objProcessId = ExtensionObject.ToInteger(obj.Properties["ProcessId"].Value);
                        System.Diagnostics.Process pProc = System.Diagnostics.Process.GetProcessById(objProcessId);
                        if (pProc != null)
                        {
                            result = new System.Diagnostics.Process[] { pProc };
                            return result;
                        }
                    }
                    i++;
                }


                // The WMI branch gives null, not an empty array, when no row matches.
                return null;
            }
            else
            {
                // On the main thread the search runs in ProcessFindClass on a worker thread,
                // matching both file name and window title against fileName, and waits up to 60
                // seconds before aborting the worker.
                if (iasm.IsMainThread)
                {
                    ProcessFindClass fcls = new ProcessFindClass();
                    fcls.FileName = fileName;
                    fcls.WindowTitle = fileName;
                    fcls.isFindProcess = false;
                    fcls.Events.Reset();
                    fcls.ResultProcess = null;
                    Thread thread = new Thread(fcls.FindProcess);
                    thread.Start(); // Thread 클래스의 Start() 메서드는 쓰레드를 실행(대기->실행)함
                    WaitEvent(fcls.Events, 60); //60초 이상 Thread 실행시 강제 종료시킴
                    thread.Abort(); //강제 쓰레드 종료
                    if (fcls.ResultProcess == null)
                    {
                        return null;
                    }
                    else
                    {
                        result = new System.Diagnostics.Process[] { fcls.ResultProcess };
                        return result;
                    }
                }
                else
                {
                    // On other threads a numeric string is taken as a process id; for example,
                    // "1234" looks up process 1234 directly.
                    if (iasm.Identify.IsNumber(fileName))
                    {
                        //숫자인경우
                        System.Diagnostics.Process pProc = System.Diagnostics.Process.GetProcessById(fileName.ToInteger());
                        if (pProc != null)
                        {
                            result = new System.Diagnostics.Process[] { pProc };
                            return result;
                        }
                        else
                            return null;
                    }
                    else
                    {
                        // GetProcessesByName compares against the name without its extension:
                        // "notepad" finds Notepad, while "notepad.exe" finds nothing. Every match
                        // is returned, unlike the single result of the WMI branch.
                        System.Diagnostics.Process[] processes = System.Diagnostics.Process.GetProcessesByName(fileName);
                        if (processes != null)
                            if (processes.Length > 0)
                            {
                                result = processes;
                                return result;
                            }
                        return null;
                    }
                }
            }
        }

        /// <summary>
        /// Process를 숫자로 나타낸 Count를 반환합니다.
        /// </summary>
        /// <param name="fileName"></param>
        /// <returns></returns>
        public int CountProcess(string fileName)
        {
            // Counts the WMI rows that pass both the Name filter and the substring test. Unlike
            // FindProcess, the directory is not stripped first, so fileName must be a bare name
            // such as "abc" or "abc.exe" for the Name filter to return any row.
            int result = 0;
            //using usingWMI
            string Class = "Win32_Process";
            string Properties = "Caption,ExecutablePath,Name,ProcessId";
            int TimeOut = 10; //seconds
            // Uses the same escaping and ".exe"/as-given Name pair as FindProcess.
            string wqlName = (fileName ?? "").Replace("\\", "\\\\").Replace("'", "\\'");
            ObjectQuery query = new ObjectQuery("SELECT " + Properties + " FROM " + Class + " where Name='" +
                                                wqlName + ".exe' or Name='" + wqlName + "'");
            ManagementObjectSearcher searcher = new ManagementObjectSearcher(query);
            searcher.Options.ReturnImmediately = true;
            searcher.Options.Timeout = new TimeSpan(0, 0, TimeOut);

            ManagementObjectCollection objCol = searcher.Get();
            int i = 0;
            foreach (ManagementObject obj in objCol)
            {
                string caption = "";
                string title = "";
                try
                {
                    caption = (string)obj["Caption"];
                }
                catch
                {
                }
                if (caption == null || caption == "") caption = "INSTANCE " + (i + 1);

                title = caption;
                if (title.indexOfEx("]") >= 0) title = title.Substring(title.indexOfEx("]") + 1);

                string objCaption = "";
                if (obj.Properties["Caption"].Value != null)
                    objCaption = (string)obj.Properties["Caption"].Value;

                string objExecutablePath = "";
                if (obj.Properties["ExecutablePath"].Value != null)
                    objExecutablePath = (string)obj.Properties["ExecutablePath"].Value;

                string objName = "";
                if (obj.Properties["Name"].Value != null)
                    objName = (string)obj.Properties["Name"].Value;

                if (objCaption.indexOfEx(fileName) >= 0 ||
                    objExecutablePath.indexOfEx(fileName) >= 0 ||
                    objName.indexOfEx(fileName) >= 0)
                {
                    // Each matching row counts once, so three running copies of abc.exe give 3.
                    result++;
                }
                i++;
            }
            return result;
        }

        /// <summary>
        /// 프로세스 존재 유무를 반환합니다.
        /// 전체명 키워드로 검색하거나 name으로 검색합니다.
        /// </summary>
        /// <param name="fileName"></param>
        /// <param name="usingWMI"></param>
        /// <returns></returns>
        public bool ExistProcess(string fileName, bool usingWMI = true)
        {
            // With the default usingWMI the check uses the Name-filtered WMI query; DoFenbemexPool
            // passes false, which leads to ProcessFindClass or GetProcessesByName depending on the
            // calling thread.
            System.Diagnostics.Process[] procs = FindProcess(fileName, usingWMI);
            if (procs != null)
            {
                if (procs.Length != 0)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// 파일명이 전체명이든 FileName (.exe포함) or FileOnlyName으로 부터 Process를 찾아 프로세스리스트를 반환합니다.
        /// </summary>
        /// <param name="fileName"></param>
        /// <returns></returns>
        public List<System.Diagnostics.Process> SearchProcess(string fileName)
        {
            // Unlike FindProcess, this queries every process with no WHERE clause and keeps each
            // row whose caption, executable path or name contains fileName by indexOfEx. A short
            // key such as "note" can therefore match several programs. An empty list, never null,
            // means no match.
            List<System.Diagnostics.Process> result = new List<System.Diagnostics.Process>();
            //using usingWMI
            string Class = "Win32_Process";
            string Properties = "Caption,ExecutablePath,Name,ProcessId";
            int TimeOut = 10; //seconds
            // Reads every Win32_Process row, so cost grows with the number of running processes;
            // RunProcess, KillProcess and KillProcessExceptMe all go through this.
            ObjectQuery query = new ObjectQuery("SELECT " + Properties + " FROM " + Class);
            ManagementObjectSearcher searcher = new ManagementObjectSearcher(query);
            searcher.Options.ReturnImmediately = true;
            searcher.Options.Timeout = new TimeSpan(0, 0, TimeOut);

            ManagementObjectCollection objCol = searcher.Get();
            int i = 0;
            foreach (ManagementObject obj in objCol)
            {
                string caption = "";
                string title = "";
                try
                {
                    caption = (string)obj["Caption"];
                }
                catch
                {
                }
                if (caption == null || caption == "") caption = "INSTANCE " + (i + 1);

                title = caption;
                if (title.indexOfEx("]") >= 0) title = title.Substring(title.indexOfEx("]") + 1);

                string objCaption = "";
                if (obj.Properties["Caption"].Value != null)
                    objCaption = (string)obj.Properties["Caption"].Value;

                string objExecutablePath = "";
                if (obj.Properties["ExecutablePath"].Value != null)
                    objExecutablePath = (string)obj.Properties["ExecutablePath"].Value;

                string objName = "";
                if (obj.Properties["Name"].Value != null)
                    objName = (string)obj.Properties["Name"].Value;

                int objProcessId = 0;
                if (obj.Properties["ProcessId"].Value != null)
                    objProcessId = ExtensionObject.ToInteger(obj.Properties["ProcessId"].Value);


                if (objCaption.indexOfEx(fileName) >= 0 ||
                    objExecutablePath.indexOfEx(fileName) >= 0 ||
                    objName.indexOfEx(fileName) >= 0)
                {
                    // Each matching row becomes a live Process object; the list order follows the
                    // order WMI returned the rows.
                    System.Diagnostics.Process pProc = System.Diagnostics.Process.GetProcessById(objProcessId);
                    if (pProc != null) result.Add(pProc);
                }
                i++;
            }
            return result;
        }

        /// <summary>
        /// FullFile혹은 FileOnlyName의 전체 프로세스의 Argument를 비교하거나, Argument를 검색하여 특정 프로세스를 찾아냅니다.
        /// </summary>
        /// <param name="FullFileorOnlyFileName"></param>
        /// <param name="Argument"></param>
        /// <returns></returns>
        public System.Diagnostics.Process FindProcessWithArgument(string FullFileorOnlyFileName, string Argument)
        {
            // Finds a running copy of a program that was started with a given argument. It first
            // matches the executable by full path or by module name, compared lowercase. It then
            // sends the candidate a message carrying the number of a new empty temp file, and
            // compares that file's content with Argument. If FullFileorOnlyFileName is empty, no
            // process can match and the result is null.
            System.Diagnostics.Process resultProc = null;
            string tDir = iasm.ComputerInfo.GetLocalTempDir();
            string fullFile = ExtensionString.ToTrimLower(FullFileorOnlyFileName);
            string SrcArgument = ExtensionString.ToTrimLower(Argument);
            // Every process is examined. The process name and window title are read below, but
            // only the full path and module name decide a match.
            System.Diagnostics.Process[] processes = System.Diagnostics.Process.GetProcesses();
            for (int i = 0; i < processes.Length; i++)
            {
                System.Diagnostics.Process process = processes[i];
                string PrcessName = "";
                string MainModuleName = "";
                string FullFileName = "";
                string MainWindowTitle = "";
                try
                {
                    PrcessName = process.ProcessName.Trim().ToLower();
                }
                catch
                {
                }

                try
                {
                    MainModuleName = process.MainModule.ModuleName.Trim().ToLower();
                }
                catch
                {
                }

                try
                {
                    FullFileName = process.MainModule.FileName.Trim().ToLower();
                }
                catch
                {
                }

                try
                {
                    MainWindowTitle = process.MainWindowTitle.Trim().ToLower();
                }
                catch
                {
                }

                bool isFind = false;
                // Both sides are trimmed and lowercased, so C:\App\X.EXE matches c:\app\x.exe. The
                // non-short-circuit & gives the same result as && for these bools.
                if ((fullFile != "") & (FullFileName != ""))
                {
                    if (fullFile == FullFileName)
                    {
                        isFind = true;
                    }
                }
                // If the full path did not match but a module name is known, the module name must
                // equal the key; otherwise the process is skipped at once. For example, "x.exe"
                // matches by module name, while "c:\app\x.exe" can only match by full path.
                if ((!isFind) & (fullFile != "") & (MainModuleName != ""))
                {
                    if (fullFile == MainModuleName)
                    {
                        isFind = true;
                    }
                    else
                    {
                        continue;
                    }
                }
                if (isFind)
                {
                    //아규먼트 확인
                    int SecretID = 0;
                    string FileByName = "";
                    // Random numbers are drawn until "arg<number>.data" does not yet exist in the
                    // temp folder; the empty file is then written at once to claim that name.
                    while (true)
                    {
                        SecretID = iasm.Convert.MakeRandomNumber();
                        FileByName = tDir + "arg" + SecretID + ".data";
                        if (!System.IO.File.Exists(FileByName))
                        {
                            iasm.File.SaveText(FileByName, "");
                            break;
                        }
                    }
                    // The file is read right after this message is sent, so a match depends on the
                    // receiving program having written its start argument into that file by then.
                    iasm.Api.SendMessage(process, 2024, SecretID, 0);
                    string WorkArgument =
                        ExtensionString.ToTrimLower(iasm.File.OpenText(FileByName));
                    // The file content is trimmed and lowercased before the compare, just like
                    // Argument.
                    if (WorkArgument == SrcArgument)
                    {
                        resultProc = process;
                        return resultProc;
                    }
                    else
                    {
                        // On a mismatch the temp file is deleted and the search goes on with the
                        // next process.
                        iasm.File.DeleteFile(FileByName);
                    }
                }
            }
            return resultProc;
        }

        /// <summary>
        /// FullFile혹은 FileOnlyName의 전체 프로세스의 Argument를 비교하거나, Argument를 검색하여 특정 프로세스를 찾고 Kill합니다.
        /// </summary>
        /// <param name="FullFileorOnlyFileName"></param>
        /// <param name="Argument"></param>
        /// <returns></returns>
        public bool KillProcessWithArgument(string FullFileorOnlyFileName, string Argument)
        {
            // Returns false when no process with that path and argument is found; otherwise it
            // returns the graceful KillProcess result.
            bool bResult = false;
            System.Diagnostics.Process proc = FindProcessWithArgument(FullFileorOnlyFileName, Argument);
            if (proc == null) return bResult;
            bResult = KillProcess(proc);
            return bResult;
        }


        //주어진 문자의 일부분이라도 포함하는 경우 프로세스를 종료해 줍니다.
        public int KillAnyProcess(string[] fileName)
        {
            // Kills every process whose name, module name, full path or window title contains any
            // of the given fragments, ignoring case. Empty fragments are ignored. The current
            // process is not excluded. The return value counts matched processes, each counted
            // once even when several fragments match it.
            int found;
            System.Diagnostics.Process[] processes;

            for (int i = 0; i < fileName.Length; i++)
            {
                // The caller's array is changed in place: each entry is replaced by its validated,
                // lowercased form.
                fileName[i] = ExtensionString.Validate(fileName[i]).ToLower();
            }
            found = 0;

            processes = System.Diagnostics.Process.GetProcesses();
            for (int count = 0; count < processes.Length; count++)
            {
                System.Diagnostics.Process process = processes[count];
                string PrcessName = "";
                string MainModuleName = "";
                string FullFileName = "";
                string MainWindowTitle = "";
                try
                {
                    PrcessName = process.ProcessName.Trim().ToLower();
                }
                catch
                {
                }

                try
                {
                    MainModuleName = process.MainModule.ModuleName.Trim().ToLower();
                }
                catch
                {
                }

                try
                {
                    FullFileName = process.MainModule.FileName.Trim().ToLower();
                }
                catch
                {
                }

                try
                {
                    MainWindowTitle = process.MainWindowTitle.Trim().ToLower();
                }
                catch
                {
                }

                bool SearchResult = false;
                for (int j = 0; j < fileName.Length; j++)
                {
                    if (fileName[j] != "")
                    {
                        // All four fields and the fragment are lowercase, so "NOTE" in the array
                        // matches a process named notepad. A field that could not be read stays ""
                        // and never matches.
                        if (    PrcessName.IndexOf(fileName[j]) >= 0 ||
                                MainModuleName.IndexOf(fileName[j]) >= 0 ||
                                FullFileName.IndexOf(fileName[j]) >= 0 ||
                                MainWindowTitle.IndexOf(fileName[j]) >= 0
                            )
                        {
                            found++;
                            SearchResult = true;
                            break;
                        }
                    }
                }//for

                if (SearchResult)
                {
                    // The graceful KillProcess can block for up to about ten seconds per process,
                    // so a fragment that matches many processes makes this method slow.
                    KillProcess(process);
                }
            }
            return found;

        }

        /// <summary>
        /// 나 자신의 현재 프로세스를 종료합니다.
        /// </summary>
        /// <returns></returns>
        public bool KillMyProcess()
        {
            // Goes through the graceful KillProcess. The close request and the Kill target this
            // very process, so the caller may never see the return value.
            System.Diagnostics.Process cur = System.Diagnostics.Process.GetCurrentProcess();
            return KillProcess(cur);
        }

        /// <summary>
        /// 프로세스 Object를 직접종료합니다.
        /// </summary>
        /// <param name="fProcess"></param>
        /// <param name="Forced"></param>
        /// <returns></returns>
        public bool KillProcess(System.Diagnostics.Process fProcess, bool Forced)
        {
            // With Forced, asks the main window to close, kills the process and disposes it, with
            // no waiting and every error ignored. It then returns true for any non-null process,
            // whether or not it actually ended. Without Forced, the graceful overload decides.
            bool bResult = false;
            if (fProcess == null) return bResult; //실행중 프로세스에 대한 참조가 없으면 처리 불가능..

            if (Forced)
            {
                //기본적으로 창이 닫히는 부분이 보장 안됨..
                try
                {
                    fProcess.CloseMainWindow();
                }
                catch
                {
                }

                try
                {
                    fProcess.Kill();
                }
                catch
                {
                }

                try
                {
                    fProcess.Dispose();
                }
                catch
                {
                }
                // This only clears the parameter; the caller's variable still points at the
                // disposed Process object.
                fProcess = null;
                bResult = true;
                return bResult;
            }
            else
            {
                return KillProcess(fProcess);
            }
        }

        //http://stackoverflow.com/questions/18354022/force-process-to-kill-itself-after-5-sec-its-important-and-urgent 참조
        /// <summary>
        /// 프로세스 Object를 직접종료합니다.
        /// </summary>
        /// <param name="fProcess"></param>
        /// <returns></returns>
        public bool KillProcess(System.Diagnostics.Process fProcess)
        {
            // Ends a process gracefully first. CloseMainWindow is followed by a 5-second wait; if
            // the process is still alive, Kill is followed by another 5-second wait. It returns
            // true when an exit is seen within either wait. A program with no main window, such as
            // a console tool, usually spends the first 5 seconds waiting before it is killed.
            bool bResult = false;
            if (fProcess == null) return bResult; //실행중 프로세스에 대한 참조가 없으면 처리 불가능..

            bool TryingWay = true;

            if (TryingWay)
            {
                try
                {
                    // CloseMainWindow only posts a close request, so the wait right after it is
                    // what gives the program time to shut down on its own.
                    fProcess.CloseMainWindow();
                    if (!fProcess.WaitForExit(5000))
                    {
                        try
                        {
                            // Errors from this forced step are caught by the inner handler, which
                            // leaves the result false.
                            fProcess.Kill();
                            fProcess.CloseMainWindow();
                            if (!fProcess.WaitForExit(5000))
                            {
                            }
                            else
                            {
                                bResult = true;
                            }
                        }
                        catch
                        {
                        }
                    }
                    else
                    {
                        bResult = true;
                    }
                }
                catch
                {
                    // An exception from the first close attempt is treated as success, following
                    // the assumption in the comment that the process had already exited.
                    bResult =
                        true; // 권한이 없음 exception ..., 프로세스 종료 Object를 가지고 있었다면.. Exited로 인하여 .Kill자체가 발생하지 않으므로 .. exeption발생 = 이미 종료됨.
                }
            }
            else
            {
                fProcess.Kill();
                if (!fProcess.WaitForExit(5000))
                {
                    try
                    {
                        fProcess.Kill();
                        fProcess.CloseMainWindow();
                        if (!fProcess.WaitForExit(5000))
                        {
                        }
                        else
                        {
                            bResult = true;
                        }
                    }
                    catch
                    {
                    }
                }
                else
                {
                    bResult = true;
                }
            }
            return bResult;
        }

        /// <summary>
        /// 프로세스 검색 키워드로 해당하는 이름의 프로세스를 종료합니다.
        /// </summary>
        /// <param name="fileName"></param>
        /// <param name="CloseAll"></param>
        /// <param name="foreced"></param>
        /// <returns></returns>
        public bool KillProcess(string fileName, bool CloseAll = false, bool foreced = false)
        {
            // Kills processes matched by SearchProcess's substring search. Only the first match is
            // handled unless CloseAll is set. The result is false only when nothing matched;
            // whenever something matched it is true, whatever the individual kills returned.
            bool bResult = false;
            List<System.Diagnostics.Process> lsResult = SearchProcess(fileName);
            if (lsResult == null || lsResult.Count <= 0) return bResult;
            for (int i = 0; i < lsResult.Count; i++)
            {
                if (foreced)
                {
                    // The forced path does not wait, so with CloseAll it moves through the list
                    // quickly; the graceful path can take up to about ten seconds per process.
                    bResult = KillProcess(lsResult[i], true);
                }
                else
                {
                    bResult = KillProcess(lsResult[i]);
                }
                if (!CloseAll)
                {
                    break;
                }
            }
            return true;
        }

        /// <summary>
        /// 프로세스 검색 키워드로 자신을 제외한 해당하는 이름의 프로세스를 종료합니다.
        /// </summary>
        /// <param name="fileName"></param>
        /// <param name="CloseAll"></param>
        /// <returns></returns>
        public bool KillProcessExceptMe(string fileName, bool CloseAll = false)
        {
            // Like the name-based KillProcess, but entries with this process's id are passed over.
            // When CloseAll is false, the loop stops after the first kill of another process.
            // Kills are always graceful. The result is true whenever the search matched anything,
            // even if the only match was this process.
            bool bResult = false;
            System.Diagnostics.Process Me = System.Diagnostics.Process.GetCurrentProcess();
            List<System.Diagnostics.Process> lsResult = SearchProcess(fileName);
            if (lsResult == null || lsResult.Count <= 0) return bResult;
            for (int i = 0; i < lsResult.Count; i++)
            {
                if (lsResult[i].Id == Me.Id)
                {
                    //내 자신인경우
                    continue;
                }
                else
                {
                    bResult = KillProcess(lsResult[i]);
                    if (!CloseAll)
                    {
                        break;
                    }
                }
            }
            return true;
        }


        //==============================================
        //
        // 대기조건이 발생할때까지 Sleep.. 단위로 기다림
        //
        //==============================================

        /// <summary>
        /// targetEn이 true 혹은 waitMaxSecs가 발생할때까지 Sleep.. 단위로 기다림.
        /// </summary>
        /// <param name="targetEn"></param>
        /// <param name="waitMaxSecs"></param>
        /// <param name="isMilleSeconds"></param>
        public bool Sleep(ref bool targetEn, double waitMaxSecs, bool isMilleSeconds)
        {
            // Waits until targetEn is true or the limit passes, spinning with no Thread.Sleep. It
            // pumps messages every 100 turns. The flag is read through ref on each turn, so a
            // handler run by DoEvents can set it and end the wait. waitMaxSecs 0 or less means no
            // limit. The result is true only if the flag was seen set.
            bool result = false;
            DateTime oldTime = DateTime.Now;
            int icount = 0;
            while (true)
            {
                TimeSpan sTime = DateTime.Now.Subtract(oldTime);
                if (targetEn == true)
                {
                    result = true;
                    break;
                }
                if (waitMaxSecs > 0)
                {
                    double nowSecs = sTime.TotalSeconds;
                    // isMilleSeconds changes the unit of waitMaxSecs; for example, (flag, 500,
                    // true) gives up after half a second, and (flag, 5, false) after five seconds.
                    if (isMilleSeconds) nowSecs = sTime.TotalMilliseconds;
                    double remainTime = waitMaxSecs - nowSecs;
                    if (remainTime <= 0) remainTime = 0;
                    if (remainTime <= 0)
                    {
                        break;
                    }
                }
                try
                {
                    // Pumping on every hundredth turn (turn 0, 100, 200 and so on) keeps the UI
                    // alive without paying DoEvents on every iteration.
                    if ((icount%100) == 0) iasm.DoEvents();
                }
                catch
                {
                }
                icount++;
            }
            return result;
        }

        /// <summary>
        /// TargetSecs.. 단위로 기다림.
        /// </summary>
        /// <param name="targetSecs"></param>
        /// <param name="isMilleSeconds"></param>
        public void Sleep(double targetSecs, bool isMilleSeconds)
        {
            // Zero returns at once. A positive value is read as seconds, or as milliseconds when
            // isMilleSeconds is set; ProgramRestart calls (1000, true) for one second. The wait
            // spins and pumps every 100 turns.
            if (targetSecs == 0) return;
            DateTime oldTime = DateTime.Now;
            int icount = 0;
            while (true)
            {
                TimeSpan sTime = DateTime.Now.Subtract(oldTime);
                if (targetSecs > 0)
                {
                    double nowSecs = sTime.TotalSeconds;
                    if (isMilleSeconds) nowSecs = sTime.TotalMilliseconds;
                    double remainTime = targetSecs - nowSecs;
                    if (remainTime <= 0) remainTime = 0;
                    if (remainTime <= 0)
                    {
                        return;
                    }
                }
                try
                {
                    if (icount%100 == 0)
                    {
                        iasm.DoEvents();
                    }
                }
                catch
                {
                }

                icount++;
            }
        }

        public void Sleep(int TimeOutSec)
        {
            // Whole-second variant. Elapsed time is truncated to whole seconds before the compare,
            // so TimeOutSec 3 returns on the first turn after 3.0 seconds.
            DateTime oldTime = DateTime.Now;
            int icount = 0;
            while (true)
            {
                TimeSpan sTime = DateTime.Now.Subtract(oldTime);
                if (TimeOutSec > 0)
                {
                    int remainTime = TimeOutSec - (int)sTime.TotalSeconds;
                    if (remainTime <= 0) remainTime = 0;
                    if (remainTime <= 0)
                    {
                        return;
                    }
                }
                try
                {
                    if (icount%100 == 0) iasm.DoEvents();
                }
                catch
                {
                }

                icount++;
            }
        }

        /// <summary>
        /// AutoResetEvent의 지정된 시간만큼 대기합니다.
        /// </summary>
        /// <param name="Evnt"></param>
        /// <param name="TimeOutSec"></param>
        /// <returns></returns>
        public bool WaitEvent(AutoResetEvent Evnt, int TimeOutSec)
        {
            // No control is updated while waiting; this is the form GetAllProcess and FindProcess
            // use for their 60-second worker waits.
            return WaitEvent(Evnt, TimeOutSec, null);
        }

        /// <summary>
        /// AutoResetEvent의 지정된 시간만큼 특정 Object에 남은 시간을 Text로 표시합니다.
        /// </summary>
        /// <param name="Evnt"></param>
        /// <param name="TimeOutSec"></param>
        /// <param name="DisplayControl"></param>
        public bool WaitEvent(AutoResetEvent Evnt, int TimeOutSec, Control DisplayControl)
        {
            // Waits on the event in Var.WaitOneProTime slices and pumps messages between slices.
            // If DisplayControl is given, it shows the whole seconds left. Returns true only when
            // the event was signalled; a successful WaitOne on an AutoResetEvent also resets it.
            // TimeOutSec 0 or less waits until the event is signalled.
            bool bResult = false;
            bool bTargetEvent = false;
            DateTime oldTime = DateTime.Now;
            while (true)
            {
                TimeSpan sTime = DateTime.Now.Subtract(oldTime);
                if (TimeOutSec > 0)
                {
                    // Remaining time uses truncated elapsed seconds. With TimeOutSec 60, at 59.4
                    // seconds it is 60 - 59 = 1 and waiting goes on; at 60.0 seconds it is 0 and
                    // the loop stops.
                    int remainTime = TimeOutSec - (int)(sTime.TotalSeconds);
                    if (remainTime <= 0) remainTime = 0;
                    if (remainTime <= 0)
                    {
                        break;
                    }
                    // The control is written from the calling thread, so this overload belongs on
                    // the control's UI thread.
                    if (DisplayControl != null) DisplayControl.Text = "Wait for response - " + remainTime + " seconds left..";
                }
                if (Evnt.WaitOne(Var.WaitOneProTime, true) == true)
                {
                    bTargetEvent = true;
                    break;
                }
                iasm.DoEvents();
            }
            if (bTargetEvent)
            {
                bResult = true;
            }
            return bResult;
        }


        /// <summary>
        /// 나 자신 외 현재 동작중인 같은 이름의 Process가 있는지 체크합니다.
        /// 결과는 DuplatedMutex에 저장됩니다.
        /// </summary>
        /// <returns></returns>
        public bool CheckMutex()
        {
            // Looks for another process with the same name and the exact same executable path
            // string; the path compare here is case-sensitive. The first such process is kept in
            // PrevProcess, and the outcome is stored in DuplatedMutex so that DoMutex can act on
            // it later.
            bool bResult = false;
            bool bDupCheck = true;
            if (bDupCheck)
            {
                // Shares the lazily filled CurrentProcess with FindDuplateProcess.
                if (CurrentProcess == null)
                    CurrentProcess = System.Diagnostics.Process.GetCurrentProcess();
                System.Diagnostics.Process[] processes = System.Diagnostics.Process.GetProcessesByName(CurrentProcess.ProcessName);
                for (int count = 0; count < processes.Length; count++)
                {
                    System.Diagnostics.Process process = processes[count];
                    if (process.MainModule.FileName == CurrentProcess.MainModule.FileName)
                    {
                        if (process.Id == CurrentProcess.Id)
                        {
                        }
                        else
                        {
                            PrevProcess = process;
                            bResult = true;
                            break;
                        }
                    }
                    iasm.DoEvents();
                }
            }
            // Overwrites any earlier result, so each call reflects the processes running at that
            // moment.
            DuplatedMutex = bResult;
            return bResult;
        }

        /// <summary>
        /// 기존에 실행중인 프로그램이 있으면 앞으로 나오게 합니다.
        /// </summary>
        /// <returns></returns>
        public unsafe bool DoMutex()
        {
            bool bResult = false;
            // Does nothing and returns false unless the last CheckMutex call found a duplicate.
            // Otherwise it returns true even if the window messages below fail.
            if (DuplatedMutex)
            {
                bResult = true;
                try
                {
                    if (PrevProcess != null)
                    {
                        // MainWindowHandle is zero for a process without a visible main window, so
                        // the focus and show requests only reach instances that have one.
                        iasm.Api.PostMessage(PrevProcess.MainWindowHandle, MessageConst.WM_FOCUS, (IntPtr) 0, (IntPtr) 0);
                        iasm.Api.ShowWindow(PrevProcess.MainWindowHandle, ShowWindowStyles.SHOW);
                    }
                }
                catch
                {
                }
            }
            return bResult;
        }

        /// <summary>
        /// 탐색기를 구동합니다.
        /// </summary>
        public void RunExplorer()
        {
            RunExplorer("");
        }

        /// <summary>
        /// Folder 경로를 지정하여 탐색기를 구동합니다.
        /// </summary>
        /// <param name="Folder"></param>
        public void RunExplorer(string Folder)
        {
            // An empty folder opens Explorer's default view; otherwise the folder string is passed
            // as Explorer's argument as given, with no quotes added.
            if (Folder == "")
            {
                //딱히 대상은 없고..
                System.Diagnostics.Process.Start("explorer.exe");
            }
            else
            {
                //폴더를 지정해서 오픈한다..
                System.Diagnostics.Process.Start("explorer.exe", Folder);
            }
        }

        /// <summary>
        /// Html text를 임시 파일로 저장하고 연결된 브라우져로 엽니다.
        /// </summary>
        /// <param name="htmlText"></param>
        public void RunDebugHtml(StringWriter htmlText)
        {
            // All HTML helpers here build their temp file from the same base name "iasmDebug.html"
            // and open it with RunFile, without an error message box.
            string fileName = iasm.File.MakeTempFileName("iasmDebug.html", false);
            iasm.File.SaveText(fileName, htmlText);
            RunFile(fileName, false);
        }

        public void RunDebugHtml(string htmlText)
        {
            string fileName = iasm.File.MakeTempFileName("iasmDebug.html", false);
            iasm.File.SaveText(fileName, htmlText);
            RunFile(fileName, false);
        }

        public void RunInternetExplorerHtml(string htmlText)
        {
            // Unlike RunDebugHtml, the file goes to Internet Explorer explicitly rather than to
            // the default browser for .html.
            string fileName = iasm.File.MakeTempFileName("iasmDebug.html", false);
            iasm.File.SaveText(fileName, htmlText);
            RunInternetExplorer(fileName);
        }

        /// <summary>
        /// URL 주소로 인터넷 엑스플로러를 오픈합니다.
        /// </summary>
        /// <param name="URL"></param>
        /// <returns></returns>
        public bool RunInternetExplorer(string URL = "")
        {
            // Starts the browser by bare executable name, leaving it to the shell to find the
            // program. True means only that Start did not throw; the URL is passed unquoted.
            bool bResult = false;
            try
            {
                if (URL == "")
                {
                    //딱히 대상은 없고..
                    System.Diagnostics.Process.Start("iexplore.exe");
                    bResult = true;
                }
                else
                {
                    System.Diagnostics.Process.Start("iexplore.exe", URL);
                    bResult = true;
                }
            }
            catch
            {
            }
            return bResult;
        }

        /// <summary>
        /// 엑셀을 오픈합니다.
        /// </summary>
        /// <param name="OpenFile"> 엑셀 파일명</param>
        /// <returns></returns>
        public bool RunExcelExe(string OpenFile = "")
        {
            bool bResult = false;
            try
            {
                if (OpenFile == "")
                {
                    //딱히 대상은 없고..
                    System.Diagnostics.Process.Start("excel.exe");
                    bResult = true;
                }
                else
                {
                    // The workbook path is wrapped in quotes here, so paths with spaces reach
                    // Excel as one argument; the browser helpers do not quote their URL.
                    System.Diagnostics.Process.Start("excel.exe", "\"" + OpenFile + "\"");
                    bResult = true;
                }
            }
            catch
            {
            }
            return bResult;
        }

        /// <summary>
        /// URL 주소로 크롬를 오픈합니다.
        /// </summary>
        /// <param name="URL"></param>
        /// <returns></returns>
        public bool RunChrome(string URL = "")
        {
            // Same pattern as RunInternetExplorer, for chrome.exe; RunChromeHtml passes a local
            // file path as the URL.
            bool bResult = false;
            try
            {
                if (URL == "")
                {
                    System.Diagnostics.Process.Start("chrome.exe");
                    bResult = true;
                }
                else
                {
                    System.Diagnostics.Process.Start("chrome.exe", URL);
                    bResult = true;
                }
            }
            catch
            {
            }
            return bResult;
        }

        /// <summary>
        /// Html text를 임시 파일로 저장하고 크롬으로 엽니다.
        /// </summary>
        /// <param name="htmlText"></param>
        public void RunChromeHtml(string htmlText)
        {
            // The local HTML path is handed to Chrome as its argument, so Chrome opens the temp
            // file directly.
            string fileName = iasm.File.MakeTempFileName("iasmDebug.html", false);
            iasm.File.SaveText(fileName, htmlText);
            RunChrome(fileName);
        }

        /// <summary>
        /// URL 주소로 파이어폭스를 오픈합니다.
        /// </summary>
        /// <param name="URL"></param>
        /// <returns></returns>
        public bool RunFireFox(string URL = "")
        {
            // Same pattern as RunInternetExplorer, for firefox.exe; the bool only says whether
            // Start threw.
            bool bResult = false;
            try
            {
                if (URL == "")
                {
                    //딱히 대상은 없고..
                    System.Diagnostics.Process.Start("firefox.exe");
                    bResult = true;
                }
                else
                {
                    System.Diagnostics.Process.Start("firefox.exe", URL);
                    bResult = true;
                }
            }
            catch
            {
            }
            return bResult;
        }

        /// <summary>
        /// 지정된 Application을 실행합니다. (sydetro.Modules.xxxxx.application)
        /// </summary>
        /// <param name="Application"></param>
        /// <param name="Args"></param>
        public void RunVelraniaApplication(VelraniaApplication Application, NameValueCollection Args = null)
        {
            // Both checks only show a warning box. The method does not return after them, so
            // argument building and the launch below run in either case.
            if (Application == VelraniaApplication.ProgramRestarter)
            {
                MessageBox.Show("ProgramRestart 함수를 사용하시기 바랍니다.", "미지원", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            else if (Application == VelraniaApplication.NetSystemInstall &&
                     (Args == null || Args.Count <= 0))
            {
                MessageBox.Show("NetSystemInstall은 Argument가 필요합니다. Argument를 사용하여 실행하시기 바랍니다.", "미지원",
                                MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }

            // Builds a query string of key=UrlEncode(value) pairs, each followed by '&'. For
            // example, {a:"1", b:"x"} gives "a=1&b=x&", with a trailing '&'. Keys are written
            // without encoding.
            StringWriter sbArg = new StringWriter();
            if (Args != null)
            {
                for (int i = 0; i < Args.Count; i++)
                {
                    sbArg.Write(Args.GetKey(i) + "=");
                    sbArg.Write(iasm.Net.UrlEncode(Args.Get(i)));
                    sbArg.Write("&");
                }
            }
            // The ClickOnce manifest is addressed as Var.AppWebProduct +
            // "FenbeMex/sydetro/Modules/<App>/" + "sydetro.Modules.<App>.application?" + query,
            // where <App> is the enum name; it is opened with a hidden iexplore.exe.
            iasm.Process.RunClickOnceApplication("sydetro.Modules." + Application.ToString(), Var.AppWebProduct + "FenbeMex/sydetro/Modules/" + Application.ToString() + "/", ExtensionObject.ToTrim(sbArg, ""));
        }

        /// <summary>
        /// 재시작 대기중인 ProgramRestarter가 있는지 확인하고, 사용자의 선택에 따라 대기를 유지하거나 종료합니다.
        /// </summary>
        /// <param name="AppPath"></param>
        /// <param name="AppExecute"></param>
        /// <returns></returns>
        public bool isProgramRestartWait(string AppPath, string AppExecute)
        {
            // Decides what to do when a restart is already pending. A positive pid in
            // "<AppPath><AppExecute>.RestartWork.bin" means the restarter is waiting. If the user
            // answers No, the method returns true (keep waiting) and leaves the file. If the user
            // answers Yes, the pending process is stopped, the file is deleted and the method
            // returns false.
            bool bResult = false;
            string restartFile = AppPath + AppExecute + ".RestartWork.bin";
            // The file holds only the waiting process id as text; anything that does not convert
            // to a positive number is treated as "no pending restart".
            int pid = iasm.File.OpenText(restartFile).ToInteger();
            if (pid > 0)
            {
                if (
                    !(MessageBox.Show(
                            "현재 재시작 대기중인 풀이 있습니다. 대기풀을 종료하고 새로 프로그램을 구동하시겠습니까?\n(아니오 선택시 대기열의 시작을 기다립니다.)", "확인", MessageBoxButtons.YesNo,
                            MessageBoxIcon.Question) == DialogResult.Yes))
                {
                    bResult = true;
                    return bResult;
                }

                System.Diagnostics.Process prevProcess = null;
                try
                {
                    // The pid may no longer exist; GetProcessById then throws, and with
                    // prevProcess left null there is nothing to kill.
                    prevProcess = System.Diagnostics.Process.GetProcessById(pid);
                }
                catch
                { }
                if(prevProcess!=null)
                {
                    iasm.Process.KillProcess(prevProcess);
                }
            }
            // Reached both after killing the waiting process and when no pid was found, so the
            // marker file is always removed on the false path.
            iasm.File.DeleteFile(restartFile);
            return bResult;
        }

        /// <summary>
        /// 프로세스 메모리 사용량이 maxM(Mega단위)을 넘는 경우 IasmPGMRun 프로그램을 동작시켜
        /// 현재 exe 파일을 다시 시작하도록 합니다.
        /// </summary>
        /// <param name="maxM"></param>
        /// <param name="pgmStartTime"></param>
        /// <param name="PreClear">재시작 직전 실행할 내부 프로그램</param>
        /// <returns></returns>
        public bool ProgramRestart(double maxM, DateTime pgmStartTime, Action PreClear)
        {
            // Starts the external restarter when this process's memory use has reached maxM
            // megabytes. Usage in bytes is divided by 1024 twice; for example, 1,610,612,736 bytes
            // is 1536 MB, which restarts at a limit of 1500. It runs PreClear and writes a log
            // line before launching. It does not end this process itself: true tells the caller
            // that the restarter has been started.
            bool bResult = false;
            long usageApp = iasm.ComputerInfo.GetUsageAppMemery();
            double lastSize = usageApp / 1024.0 / 1024.0;
            if (lastSize >= maxM) //OutOfMemoryException을 발생안 시키려고..
            {
                string runFile = @"D:\FenbeMex\IasmPGMRun\IasmPGMRun.exe";
                // The fixed location is tried first; if the runner is not there, a copy next to
                // this application is used instead.
                if (!iasm.File.FileExist(runFile, true)) runFile = iasm.Module.AppPath() + @"IasmPGMRun.exe";
                if (iasm.File.FileExist(runFile, true))
                {
                    // PreClear runs before the log entry and the launch, so the caller's cleanup
                    // has finished before the restarter begins timing its restart.
                    PreClear();
                    string PGMID = iasm.File.GetFileOnlyName(iasm.Module.AppExecute());
                    DateTime lastTime = DateTime.Now;
                    TimeSpan sTime = lastTime.Subtract(pgmStartTime);
                    iasm.File.AppendLine(@"c:\PgmRunRestart.log","[" + ExtensionDateTime.ToStringDBMIL(DateTime.Now) + "] " + PGMID +
                        " - Current(" + lastSize.ToString() + "M) Limit(" + maxM.ToString() + "M) Restarted ㆍ구동:" + ExtensionDateTime.ToStringYMDHM(pgmStartTime) + " ㆍ종료:" + ExtensionDateTime.ToStringYMDHM(lastTime) + "ㆍ총: " + ExtensionTimeSpan.ToPeriodString(sTime), "");
                    // The restarter receives the full path of this executable after -runpgm: and a
                    // delay value after -rstime:; the path is not quoted.
                    string runFileArg = "-runpgm:" + iasm.Module.AppPath() + iasm.Module.AppExecute() + " -rstime:5000";
                    iasm.Process.RunProcess(runFile, runFileArg);
                    // A one-second pause that pumps messages, giving the restarter time to start
                    // before the caller shuts down.
                    iasm.Process.Sleep(1000, true); //1초 간 대기
                    bResult = true;
                }
            }
            return bResult;
        }

        /// <summary>
        /// 프로세스 메모리 사용량이 LimitMemoryMega(Mega단위)을 넘는 경우 ProgramRestarter 프로그램 어플리케이션을 동작시켜
        /// 현재 exe 파일을 다시 시작하도록 합니다.
        /// </summary>
        /// <param name="LimitMemoryMega"></param>
        /// <param name="AppPath"></param>
        /// <param name="AppExecute"></param>
        /// <param name="RunSleep"></param>
        /// <param name="NoApplyStart"></param>
        /// <param name="NoApplyEnd"></param>
        /// <returns></returns>
        public bool ProgramRestart(int LimitMemoryMega, string AppPath, string AppExecute ,
            int RunSleep = 5,int NoApplyStart = 0, int NoApplyEnd = 0)
        {
            // Integer division truncates to whole megabytes, so 1023.9 MB of use counts as 1023
            // and does not reach a limit of 1024.
            if (iasm.ComputerInfo.GetUsageAppMemery() / 1024 / 1024 >= LimitMemoryMega) //OutOfMemoryException을 발생안 시키려고..
            {
                return ProgramRestart(AppPath,AppExecute, RunSleep, NoApplyStart, NoApplyEnd);
            }
            return false;
        }

        /// <summary>
        /// Launches the ProgramRestarter module for this application. It requires the restarter
        /// executable in AppPath and writes it a .config that pins the .NET 4.0 client runtime. A
        /// RestartWork.bin marker makes it return false at once. On a successful start it records
        /// the argument string in RestartInfo.txt and returns true.
        /// </summary>
        public bool ProgramRestart(
            string AppPath, string AppExecute , //Appexecute는 확장자 제외
            int RunSleep = 5, // second단위.. 재시작 대기시간..
            int NoApplyStart = 0, int NoApplyEnd = 0) // HHmm 단위.. 재시작 예외 시간대.
        {
            bool bResult = false;
            string sApp = AppPath + "sydetro.Modules.ProgramRestarter.exe";
            if (!iasm.File.FileExist(sApp, true)) return bResult;
            bool isIASM51 = true;
            StringWriter runFile = new StringWriter();
            if (isIASM51)
            {
                runFile.WriteLine("<?xml version=\"1.0\"?>");
                runFile.WriteLine("<configuration>");
                runFile.WriteLine(
                    "<startup><supportedRuntime version=\"v4.0\" sku=\".NETFramework,Version=v4.0,Profile=Client\"/></startup></configuration>");
                runFile.WriteLine("");
            }
            else
            {
                runFile.WriteLine("<?xml version=\"1.0\"?>");
                runFile.WriteLine("<configuration>");
                runFile.WriteLine("<startup><supportedRuntime version=\"v2.0.50727\" sku=\"Client\"/></startup></configuration>");
                runFile.WriteLine("");
            }
            // The .config is rewritten on every call, so the runtime it names follows the setting
            // above rather than any hand-edited copy.
            iasm.File.SaveText(sApp + ".config", runFile.ToString());

            string MyResWorkFile = AppPath + AppExecute + ".RestartWork.bin";
            // An existing marker means a restart is already pending; this method only checks for
            // the marker and never creates it.
            if (iasm.File.FileExist(MyResWorkFile, true)) return bResult;

            // Spaces in the path and program name are encoded as "@s@" so each value stays one
            // token; for example, C:\My App\ becomes C:\My@s@App\.
            string args = " -AppPath:" + AppPath.Replace(" ", "@s@") + " -AppExecute:" + AppExecute.Replace(" ", "@s@") + " -RunSleep:"
                          + RunSleep + " -NoApplyStart:" + NoApplyStart + " -NoApplyEnd:" + NoApplyEnd;
            System.Diagnostics.Process pProc = iasm.Process.RunProcess(sApp, args);

            if (pProc != null)
            {
                // AddRight makes sure there is a backslash between AppPath and RestartInfo.txt
                // before the file is written.
                iasm.File.SaveText(ExtensionString.AddRight(AppPath,"\\") + @"RestartInfo.txt", args);
                bResult = true;
            }
            return bResult;
        }



        /// <summary>
        /// Url 경로의 ClickOnce 어플리케이션을 실행합니다.
        /// </summary>
        /// <param name="fullURL"></param>
        public void RunClickOnceApplication(string fullURL)
        {
            // Opening a ClickOnce .application URL in a hidden Internet Explorer window starts the
            // deployment; the returned process is ignored.
            RunProcess("iexplore.exe", fullURL, false, ProcessWindowStyle.Hidden, "");
        }

        /// <summary>
        /// Url 경로의 ClickOnce 어플리케이션을 실행합니다.
        /// </summary>
        /// <param name="ProjectName"></param>
        /// <param name="WebClickOncePath"></param>
        /// <param name="WebArgument"></param>
        public void RunClickOnceApplication(string ProjectName, string WebClickOncePath, string WebArgument)
        {
            // The URL is WebClickOncePath + ProjectName + ".application?" + WebArgument; for
            // example, project Foo with argument x=1 ends in "Foo.application?x=1", so
            // WebClickOncePath must already end with '/'.
            RunProcess("iexplore.exe", WebClickOncePath + ProjectName + ".application?" + WebArgument, false,
                       ProcessWindowStyle.Hidden, "");
        }

        /// <summary>
        /// clickOnce 프로젝트의 setup.exe를 내려받아 구동하는 것처럼 특정 ClickOnce를 구동시킵니다.
        /// Exe파일만 배포할 경우 Setup파일이 없어 현재 방식으로 구동이 되지 않으니 주의바랍니다.
        /// </summary>
        /// <param name="ProjectName">clickonce 프로젝트이름</param>
        /// <param name="WebClickOncePath">http 인터넷 경로</param>
        /// <param name="FileArgument">구동시 넘겨줄 파일이름</param>
        /// <param name="runSetup">true면 setup.exe를, false면 .application 파일을 실행</param>
        public bool RunClickOnce(string ProjectName, string WebClickOncePath, string FileArgument = "",
            bool runSetup = true)
        {
            // Keeps a cached setup.exe and .application manifest per project under
            // <IASMPath>ClickOnce\<ProjectName>\. setup.exe is downloaded again only when it is
            // missing or the manifest version has changed. The method then runs either setup.exe
            // or the cached manifest, and returns true whenever setup.exe is present locally, even
            // when the manifest is what gets run.
            bool bResult = false;
            WebClickOncePath = ExtensionString.AddRight(WebClickOncePath, "/");
            string tDir = iasm.ComputerInfo.GetIASMPath() + @"ClickOnce\";
            tDir = tDir + ProjectName + @"\";
            iasm.File.CreateDirectory(tDir);

            string localFileAppView = ProjectName + ".application";
            bool overWrite = true;
            // The latest manifest always goes to a .tmp file first, so the cached copy stays
            // intact for the version compare.
            iasm.Net.GetHttpFiles(WebClickOncePath + localFileAppView, tDir + localFileAppView + ".tmp", false,
                                  (FileProgress)null, null, false, null, "", "", true);
            string appViewTXT = "";
            if (iasm.File.FileExist(tDir + "setup.exe", true))
            {
                //version확인
                string originalVer = iasm.File.OpenText(tDir + localFileAppView);
                appViewTXT = iasm.File.OpenText(tDir + localFileAppView + ".tmp");
                // Both sides pass through GetClickOnceVersion, so two manifests without a version,
                // or a failed download compared with a version-less cache, give "" == "" and count
                // as unchanged.
                if (GetClickOnceVersion(originalVer) == GetClickOnceVersion(appViewTXT))
                {
                    overWrite = false;
                }
            }

            if (overWrite)
            {
                //url에서 파일을 다운 받는다.
                DownloadInfo[] files = new DownloadInfo[1];
                files[0] = new DownloadInfo();
                files[0].LocalFileName = tDir + "setup.exe";
                files[0].WebAddress = WebClickOncePath + "setup.exe";
                files[0].NeedDownload = true;
                iasm.Net.GetHttpFiles(files, FrmShowDialogFlag.NoDialog, null, "", "", true);
                // The new manifest is saved over the cache only when it has content, so a failed
                // manifest download does not blank the cached copy.
                if (appViewTXT == "") appViewTXT = iasm.File.OpenText(tDir + localFileAppView + ".tmp");
                if (appViewTXT != "") iasm.File.SaveText(tDir + localFileAppView, appViewTXT);
            }
            // The .tmp copy is removed on every path, whether or not it was used.
            iasm.File.DeleteFile(tDir + localFileAppView + ".tmp");
            if (iasm.File.FileExist(tDir + "setup.exe", true))
            {
                if (runSetup)
                {
                    System.Diagnostics.Process p = iasm.Process.RunProcess(tDir + "setup.exe", FileArgument, false, ProcessWindowStyle.Normal);
                }
                else
                {
                    System.Diagnostics.Process p = iasm.Process.RunProcess(tDir + localFileAppView, FileArgument, false, ProcessWindowStyle.Normal);
                }
                bResult = true;
            }
            return bResult;
        }


        /// <summary>
        /// XML로 쓰여진 ClickOnce View를 입력하면 현재 버전을 반환합니다.
        /// </summary>
        /// <param name="VersionTxt"></param>
        /// <returns></returns>
        public string GetClickOnceVersion(string VersionTxt)
        {
            string result = "";
            int iIndex = VersionTxt.indexOfEx("<assemblyIdentity");
            if (iIndex >= 0)
            {
                int iIndex2 = VersionTxt.IndexOf("version=\"", iIndex);
                if (iIndex2 >= 0)
                {
                    // The offset 9 is the length of version=" , so the search for the closing
                    // quote starts at the first character of the value.
                    int iIndex3 = VersionTxt.IndexOf("\"", iIndex2 + 9);
                    if (iIndex3 >= 0)
                    {
                        result = VersionTxt.Substring(iIndex2 + 9, iIndex3 - iIndex2 - 9);
                    }
                }
            }
            return result;
        }


        /// <summary>
        /// 웹상의 문서를 수신 받고 해당 문서를 구동합니다.
        /// </summary>
        /// <param name="WebPath"></param>
        /// <param name="WithVersion"></param>
        /// <returns></returns>
        public bool RunWebExe(string WebPath, bool WithVersion)
        {
            return RunWebExe(WebPath, "", "", WithVersion);
        }


        /// <summary>
        /// 웹상의 문서를 수신 받고 해당 문서를 구동합니다.
        /// </summary>
        /// <param name="WebPath"></param>
        /// <param name="CmdArgument"></param>
        /// <param name="LocalPath"></param>
        /// <param name="WithVersion"></param>
        /// <returns></returns>
        public bool RunWebExe(string WebPath, string CmdArgument, string LocalPath, bool WithVersion)
        {
            // Downloads a file from a web path into LocalPath (the temp folder when empty) under
            // its web file name, then starts it. The result depends only on the file being on disk
            // after the download, so a copy left over from an earlier call is also run and
            // reported as true.
            bool bResult = false;
            string ExecuteFile = iasm.File.GetFileName(WebPath);
            if (LocalPath == "")
                LocalPath = iasm.ComputerInfo.GetLocalTempDir();
            DownloadInfo[] downFile = new DownloadInfo[1];
            downFile[0] = new DownloadInfo();
            downFile[0].LocalFileName = LocalPath + ExecuteFile;
            downFile[0].WebAddress = WebPath;
            downFile[0].NeedDownload = true;
            // WithVersion is passed to the downloader as its version flag; the download runs with
            // no progress dialog.
            iasm.Net.GetHttpFiles(downFile, FrmShowDialogFlag.NoDialog, WithVersion, null, "", "", true);
            if (iasm.File.FileExist(downFile[0].LocalFileName, true))
            {
                System.Diagnostics.Process pProc = iasm.Process.RunProcess(downFile[0].LocalFileName, CmdArgument, false, ProcessWindowStyle.Normal);
                bResult = true;
            }
            return bResult;
        }

        /// <summary>
        /// 웹상의 문서를 수신 받고 해당 문서를 구동합니다. 의존적인 라이브러리 설치 및 프로그램 구동하는 등 Component 관리
        /// </summary>
        /// <param name="cmd"></param>
        /// <returns></returns>
        public bool RunWebComponent(WebComponentExecute cmd)
        {
            // Uses no local folder and no arguments; the chain ends in the full overload, which
            // then picks AppPath\Data\Component\ and shows the download dialog.
            return RunWebComponent(cmd, "", "");
        }

        /// <summary>
        /// 웹상의 문서를 수신 받고 해당 문서를 구동합니다. 의존적인 라이브러리 설치 및 프로그램 구동하는 등 Component 관리
        /// </summary>
        /// <param name="cmd"></param>
        /// <param name="LocalPath"></param>
        /// <param name="CmdArgument"></param>
        /// <returns></returns>
        public bool RunWebComponent(WebComponentExecute cmd, string LocalPath, string CmdArgument)
        {
            // Adds the defaults of the full overload: no MoreOption, download dialog shown, no
            // waiting.
            return RunWebComponent(cmd, LocalPath, CmdArgument, "", FrmShowDialogFlag.Show);
        }

        /// <summary>
        /// 명령어에 따른 파일을 수신받고 설치합니다. 의존적인 라이브러리 설치 및 프로그램 구동하는 등 Component 관리
        /// </summary>
        /// <param name="cmd"></param>
        /// <param name="LocalPath"></param>
        /// <param name="CmdArgument"></param>
        /// <param name="MoreOption"></param>
        /// <param name="showDialog"></param>
        /// <param name="WaitProcess"></param>
        /// <returns></returns>
        public bool RunWebComponent(WebComponentExecute cmd, string LocalPath, string CmdArgument, string MoreOption = "",
            FrmShowDialogFlag showDialog = FrmShowDialogFlag.Show, bool WaitProcess = false)
        {
            // Each component case picks a web folder, an installer name, a message, a window style
            // and a run mode. Some cases return early: true when the component is already
            // installed or not needed, false when input is missing. The chosen mode then decides
            // the steps. RunProgram downloads and starts without waiting. RunOnlySetupWait
            // downloads and waits for the installer. ZipSetup and ZipSetupWait unzip the download
            // and run Setup.exe. RunSeupAfterProgram installs only if needed and then starts the
            // installed helper.
            bool bResult = false;
            string webPath = "";
            string installFilW = "";
            string installFilW86 = "";
            string installFilW64 = "";
            string runMsg = "";
            string endMsg = "";
            ProcessWindowStyle pwind = ProcessWindowStyle.Hidden;
            string installFilWRet = "";
            string installFilWret2 = "";
            ComponentRunType runType = ComponentRunType.RunProgram;
            string setupProgramFile = "";
            iasm.File.CreateDirectory(LocalPath);
            // Generic Acrobat requests turn into a specific package: the Korean one when
            // iasm.Language is "", the English one for any other value.
            if (cmd == WebComponentExecute.AdbeRdr)
            {
                if (iasm.Language == "")
                {
                    cmd = WebComponentExecute.AdbeRdr_ko_KR;
                }
                else
                {
                    cmd = WebComponentExecute.AdbeRdr_en_US;
                }
            }

            switch (cmd)
            {
                case WebComponentExecute.VNC513_Viewer:
                    webPath = Var.AppWebProduct + @"Component/SingleExe/";
                    installFilW = "VNC-Viewer-5.3.1-Windows-32bit.exe";
                    installFilWRet = "";
                    // WaitProcess only chooses between starting the installer and waiting for it;
                    // the installer file is the same either way.
                    if (WaitProcess)
                    {
                        runType = ComponentRunType.RunOnlySetupWait;
                    }
                    else
                    {
                        runType = ComponentRunType.RunProgram;
                    }
                    break;
                case WebComponentExecute.VNC513_Server:
                    webPath = Var.AppWebProduct + @"Component/Setup/";
                    installFilW = "VNC-5.3.1-Windows.exe";
                    runMsg =                        "관리를 위해 VNC를 기본 폴더, 서비스 모드 (기본)로 설치해주시기 바랍니다.";
                    pwind = ProcessWindowStyle.Normal;
                    if (WaitProcess)
                    {
                        runType = ComponentRunType.RunOnlySetupWait;
                    }
                    else
                    {
                        runType = ComponentRunType.RunProgram;
                    }
                    break;
                case WebComponentExecute.VNC513_ServerConfig:
                    webPath = Var.AppWebProduct + @"Component/Setup/";
                    installFilW = "VNC-5.3.1-Windows.exe";
                    installFilWRet = iasm.ComputerInfo.GetProgramFilesX86Path() + @"RealVNC\VNC Server\vncguihelper.exe";
                    installFilWret2 = iasm.ComputerInfo.GetProgramFilesPath() + @"RealVNC\VNC Server\vncguihelper.exe";
                    // This case replaces the caller's CmdArgument with fixed server options,
                    // because it later starts the installed helper rather than the installer.
                    CmdArgument = @"vncserver.exe -noconsole -showstatus";
                    runMsg =                        "관리를 위해 VNC를 기본 폴더, 서비스 모드 (기본)로 설치해주시기 바랍니다.";
                    pwind = ProcessWindowStyle.Normal;
                    runType = ComponentRunType.RunSeupAfterProgram;
                    break;
                case WebComponentExecute.SiliconLabDriver:
                    {
                        //MoreOption은 2개의 매개변수를 필요로 합니다. "VendorID,ProductID"
                        string[] Options = ExtensionString.Split(MoreOption, ",");
                        String VendorID = "";
                        String ProductID = "";
                        if (Options.Length != 0) VendorID = Options[0];
                        if (Options.Length > 1) ProductID = Options[1];
                        if (VendorID == "" || ProductID == "") return false;

                        string checkRegPath = "SOFTWARE\\Silicon Laboratories, Inc.\\Silicon Laboratories Driver Installations\\USBXpress\\SIUSBXP&" +
                            VendorID + "&" + ProductID + "\\";
                        string checkResult = iasm.Registry.GetRegistryValue(Microsoft.Win32.Registry.LocalMachine,
                            checkRegPath, "VID");
                        // A non-empty VID value under that key is taken to mean the driver is
                        // installed, so the method returns true and downloads nothing.
                        if (ExtensionString.ToTrim(checkResult) != "") return true;
                        webPath = Var.AppWebProduct + @"Component/Zip/";
                        installFilW = "SiliconLab" + VendorID + ProductID + ".zip";
                        runMsg = "Please Install USB Driver.";
                        pwind = ProcessWindowStyle.Normal;
                        if (WaitProcess)
                        {
                            runType = ComponentRunType.ZipSetupWait;
                        }
                        else
                        {
                            runType = ComponentRunType.ZipSetup;
                        }
                        setupProgramFile = "Setup.exe";
                    }
                    break;
                case WebComponentExecute.MySql_GuiTool5017:
                    installFilW86 = iasm.ComputerInfo.GetProgramFilesX86Path() + @"MySQL\MySQL Tools for 5.0\";
                    // The presence of the tools folder alone counts as installed.
                    if (iasm.File.DirectoryExist(installFilW86)) return true;
                    webPath = Var.AppWebProduct + @"Component/Bootstrapper/";
                    installFilW = "mysql-gui-tools-5.0-r17-win32.msi";
                    runMsg = "Please Install Mysql GUI Tool.";
                    pwind = ProcessWindowStyle.Normal;
                    if (WaitProcess)
                    {
                        runType = ComponentRunType.RunOnlySetupWait;
                    }
                    else
                    {
                        runType = ComponentRunType.RunProgram;
                    }
                    break;
                case WebComponentExecute.MsSql_ManagementStudio2008:
                    installFilW86 = iasm.ComputerInfo.GetProgramFilesX86Path() + @"Microsoft SQL Server\100\Tools\Binn\VSShell\Common7\IDE\";
                    String checkExe = installFilW86 + "Ssms.exe";
                    // If Management Studio is already present, this case starts it and returns
                    // whether a process came back, so the same call either installs or opens the
                    // tool.
                    if (iasm.File.FileExist(checkExe, true))
                    {
                        System.Diagnostics.Process proc = iasm.Process.RunProcess(checkExe);
                        return (proc != null);
                    }
                    webPath = Var.AppWebProduct + @"Component/Setup/";
                    installFilW = "SQLManagementStudio2008r2_x86_KOR.exe";
                    runMsg = "Please Install MSSQL Management Studio 2008 Tool.";
                    pwind = ProcessWindowStyle.Normal;
                    if (WaitProcess)
                    {
                        runType = ComponentRunType.RunOnlySetupWait;
                    }
                    else
                    {
                        runType = ComponentRunType.RunProgram;
                    }
                    break;
                case WebComponentExecute.AdbeRdr_ko_KR:
                    webPath = Var.AppWebProduct + @"Component/Execute/Acrobat/";
                    installFilW = "adberdr1010_ko_kr.exe";
                    runMsg = "PDF 파일을 조회하기 위해 Acrobat Reader를 설치해주시기 바랍니다.";
                    pwind = ProcessWindowStyle.Normal;
                    if (WaitProcess)
                    {
                        runType = ComponentRunType.RunOnlySetupWait;
                    }
                    else
                    {
                        runType = ComponentRunType.RunProgram;
                    }
                    break;
                case WebComponentExecute.AdbeRdr_en_US:
                    webPath = Var.AppWebProduct + @"Component/Execute/Acrobat/";
                    installFilW = "adberdr1011_en_us.exe";
                    runMsg = "Please Install Acrobat Reader.";
                    pwind = ProcessWindowStyle.Normal;
                    if (WaitProcess)
                    {
                        runType = ComponentRunType.RunOnlySetupWait;
                    }
                    else
                    {
                        runType = ComponentRunType.RunProgram;
                    }
                    break;
                case WebComponentExecute.Flash_Player_X86:
                    webPath = Var.AppWebProduct + @"Component/Execute/Flash/";
                    installFilW = "install_flash_player_11_active_x_32bit.exe";
                    runMsg = "Flash 파일을 조회하기 위해 Flash Player를 설치해주시기 바랍니다.";
                    pwind = ProcessWindowStyle.Normal;
                    if (WaitProcess)
                    {
                        runType = ComponentRunType.RunOnlySetupWait;
                    }
                    else
                    {
                        runType = ComponentRunType.RunProgram;
                    }
                    break;
                case WebComponentExecute.Flash_Player_X64:
                    // A process that is not 64-bit has no use for the 64-bit player, so the
                    // request counts as satisfied.
                    if (!Environment.Is64BitProcess) return true;
                    webPath = Var.AppWebProduct + @"Component/Execute/Flash/";
                    installFilW = "install_flash_player_11_active_x_64bit.exe";
                    runMsg = "Flash 파일을 조회하기 위해 Flash Player(x64Bit)를 설치해주시기 바랍니다.";
                    pwind = ProcessWindowStyle.Normal;
                    if (WaitProcess)
                    {
                        runType = ComponentRunType.RunOnlySetupWait;
                    }
                    else
                    {
                        runType = ComponentRunType.RunProgram;
                    }
                    break;
                case WebComponentExecute.WinDiff:
                    webPath = Var.AppWebProduct + @"Component/SingleExe/";
                    installFilW = "WinDiff.exe";
                    installFilWRet = "";
                    if (WaitProcess)
                    {
                        runType = ComponentRunType.RunOnlySetupWait;
                    }
                    else
                    {
                        runType = ComponentRunType.RunProgram;
                    }
                    break;
                case WebComponentExecute.MPI_Library_5_1_3:
                    {
                        //intel mpi library는 특정 경로만 인식한다.
                        installFilW64 = iasm.ComputerInfo.GetProgramFilesX86Path() + @"IntelSWTools\compilers_and_libraries_2016.2.180\windows\mpi\ia32\bin\";
                        // The mpiexec location depends on the bitness of this process; finding the
                        // file there counts as installed.
                        if (iasm.ComputerInfo.Is64BitProcess())
                            installFilW64 = iasm.ComputerInfo.GetProgramFilesX86Path() + @"IntelSWTools\compilers_and_libraries_2016.2.180\windows\mpi\intel64\bin\";
                        string checkMpiExec = installFilW64 + "mpiexec.exe";
                        if (iasm.File.FileExist(checkMpiExec, true)) return true;
                        webPath = Var.AppWebProduct + @"Component/Setup/";
                        installFilW = "w_mpi-rt_p_5.1.3.180.exe";
                        runMsg = "Please Install MPI Library 5.1.3 Library in Default Directory.";
                        pwind = ProcessWindowStyle.Normal;
                        if (WaitProcess)
                        {
                            runType = ComponentRunType.RunOnlySetupWait;
                        }
                        else
                        {
                            runType = ComponentRunType.RunProgram;
                        }
                    }
                    break;
            }
            // Any command without a case (the generic Flash_Player value, for example) leaves
            // installFilW empty and ends here with false.
            if (installFilW == "" || webPath == "") return false;
            if (ExtensionString.Right(webPath, 1) != "/") webPath += "/";
            if (LocalPath == "")
            {
                // An empty LocalPath at this point means the component cache is
                // AppPath\Data\Component\.
                LocalPath = iasm.Module.AppPath() + @"Data\Component\";
            }
            iasm.File.CreateDirectory(LocalPath);
            if (runType == ComponentRunType.RunProgram)
            {
                DownloadInfo[] downFiles = new DownloadInfo[1];
                downFiles[0] = new DownloadInfo();
                downFiles[0].LocalFileName = LocalPath.AddRight(@"\") + installFilW;
                downFiles[0].WebAddress = webPath + installFilW;
                downFiles[0].NeedDownload = true;
                // Success is judged by the file being present afterwards rather than by the
                // download result, so an installer cached by an earlier call is still used when
                // the download fails.
                HttpFtpResult dResult = iasm.Net.GetHttpFiles(downFiles, showDialog, true);

                if (iasm.File.FileExist(downFiles[0].LocalFileName, true))
                {
                    // This mode always starts the program with a normal window, whatever pwind the
                    // case chose.
                    System.Diagnostics.Process pProc = iasm.Process.RunProcess(downFiles[0].LocalFileName, CmdArgument, false,
                                                            ProcessWindowStyle.Normal);
                    bResult = true;
                }
            }
            else if (runType == ComponentRunType.RunOnlySetupWait)
            {
                DownloadInfo[] downFiles = new DownloadInfo[1];
                downFiles[0] = new DownloadInfo();
                downFiles[0].LocalFileName = LocalPath.AddRight(@"\") + installFilW;
                downFiles[0].WebAddress = webPath + installFilW;
                downFiles[0].NeedDownload = true;
                HttpFtpResult dResult = iasm.Net.GetHttpFiles(downFiles, showDialog, true);
                if (iasm.File.FileExist(downFiles[0].LocalFileName, true))
                {
                    if (runMsg != "")
                        MessageBox.Show(runMsg, "Setup", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    // The installer is waited on with no timeout. This branch leaves the result
                    // false, so callers such as CheckProgram check the installation again
                    // themselves instead of using the return value.
                    iasm.Process.ResultWaitProcess(downFiles[0].LocalFileName, CmdArgument, pwind);

                    if (endMsg != "")
                        MessageBox.Show(endMsg, "Setup", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
            else if (runType == ComponentRunType.ZipSetup || runType == ComponentRunType.ZipSetupWait)
            {
                DownloadInfo[] okFiles = new DownloadInfo[1];
                okFiles[0] = new DownloadInfo();
                okFiles[0].LocalFileName = LocalPath.AddRight(@"\") + installFilW;
                okFiles[0].WebAddress = webPath + installFilW;
                okFiles[0].NeedDownload = true;
                HttpFtpResult dResult = iasm.Net.GetHttpFiles(okFiles, showDialog, true);
                if (iasm.File.FileExist(okFiles[0].LocalFileName, true))
                {
                    // The archive is unpacked into a folder named after the archive next to it;
                    // for example, ...\SiliconLabAAAABBBB.zip unpacks to ...\SiliconLabAAAABBBB\,
                    // where Setup.exe is expected.
                    string unzipPath = iasm.File.GetFileOnlyName(okFiles[0].LocalFileName);
                    string unzipFullPath = LocalPath.AddRight(@"\") + unzipPath + @"\";
                    iasm.Zip.UnZip(okFiles[0].LocalFileName, unzipFullPath, false);
                    //exe 파일 실행하기
                    if (iasm.File.FileExist(unzipFullPath + setupProgramFile, true))
                    {
                        if (runMsg != "")
                            MessageBox.Show(runMsg, "Setup", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        if (runType == ComponentRunType.ZipSetup)
                        {
                            System.Diagnostics.Process pProc = iasm.Process.RunProcess(unzipFullPath + setupProgramFile, CmdArgument, false,
                                                                ProcessWindowStyle.Normal);

                        }
                        else
                        {
                            iasm.Process.ResultWaitProcess(unzipFullPath + setupProgramFile, CmdArgument, pwind);
                        }
                        bResult = true;
                        if (endMsg != "")
                            MessageBox.Show(endMsg, "Setup", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                }
            }
            else if (runType == ComponentRunType.RunSeupAfterProgram)
            {
                //default 체크
                if (
                    //sys32
                    !iasm.File.FileExist(installFilWRet, true) &&
                    //x64
                    !iasm.File.FileExist(installFilWret2, true)
                    )
                {
                    DownloadInfo[] downFiles = new DownloadInfo[1];
                    downFiles[0] = new DownloadInfo();
                    downFiles[0].LocalFileName = LocalPath.AddRight(@"\") + installFilW;
                    downFiles[0].WebAddress = webPath + installFilW;
                    downFiles[0].NeedDownload = true;
                    HttpFtpResult dResult = iasm.Net.GetHttpFiles(downFiles, showDialog, true);



                    if (iasm.File.FileExist(downFiles[0].LocalFileName, true))
                    {
                        if (runMsg != "")
                            MessageBox.Show(runMsg, "Setup", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        iasm.Process.ResultWaitProcess(downFiles[0].LocalFileName, CmdArgument, pwind);
                        if (endMsg != "")
                            MessageBox.Show(endMsg, "Setup", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                }

                //설치된 프로그램 중 존재하는 것을 실행한다.
                if (iasm.File.FileExist(installFilWRet, true))
                {
                    System.Diagnostics.Process pProc = iasm.Process.RunProcess(installFilWRet, CmdArgument, false, ProcessWindowStyle.Normal);
                    bResult = true;
                }
                else if (iasm.File.FileExist(installFilWret2, true))
                {
                    System.Diagnostics.Process pProc = iasm.Process.RunProcess(installFilWret2, CmdArgument, false, ProcessWindowStyle.Normal);
                    bResult = true;
                }
            }
            return bResult;
        }


        /// <summary>
        /// 명령어에 따른 파일을 수신받고 설치합니다. 의존적인 라이브러리 설치 및 프로그램 구동하는 등 Component 관리
        /// </summary>
        /// <param name="cmd"></param>
        /// <param name="LocalPath"></param>
        /// <param name="CmdArgument"></param>
        /// <param name="MoreOption"></param>
        /// <returns></returns>
        public bool InstallWebComponent(WebComponentExecute cmd, string LocalPath, string CmdArgument, string MoreOption = "")
        {
            // Uses the full RunWebComponent defaults: download dialog shown, and the installer is
            // not waited on unless the component's own mode waits.
            return RunWebComponent(cmd, LocalPath, CmdArgument, MoreOption);
        }



        public string GetProductWebRoot(string CompanyID, string ProductGRID, string ProductID)
        {
            // Builds the SystemData URL folder for a product. An empty CompanyID and ProductGRID
            // gives <root>ProductID/SystemData/. CompanyID alone adds one level, and both add two.
            // A ProductGRID with an empty CompanyID matches no branch and returns "".
            string result = "";
            if (CompanyID == "" && ProductGRID == "")
            {
                result = Var.AppWebProduct + ProductID + "/SystemData/";
            }
            else if (CompanyID != "" && ProductGRID == "")
            {
                result = Var.AppWebProduct + CompanyID + "/" + ProductID + "/SystemData/";
            }
            else if (CompanyID != "" && ProductGRID != "")
            {
                result = Var.AppWebProduct + CompanyID + "/" + ProductGRID + "/" + ProductID + "/SystemData/";
            }
            return result;
        }

        /// <summary>
        /// 웹상의 제품 파일을 로컬로 내려받고, 실패하면 오프라인 경로의 파일을 반환합니다.
        /// </summary>
        /// <param name="CompanyID"></param>
        /// <param name="AppID"></param>
        /// <param name="ClientGroupID"></param>
        /// <param name="FileOnlyName"></param>
        /// <param name="LocalPath"></param>
        /// <param name="OffLinePath"></param>
        /// <param name="NeedSepGrp"></param>
        /// <param name="NeedSepLang"></param>
        /// <returns></returns>
        public string DownloadProductFile(string CompanyID, string AppID, string ClientGroupID, string FileOnlyName,
                                          string LocalPath, string OffLinePath, bool NeedSepGrp, bool NeedSepLang)
        {
            // The file name carries the group and language suffixes chosen by
            // GetLocalProductFileName, and the web and local copies share that name.
            string localFile = GetLocalProductFileName(FileOnlyName, ClientGroupID, NeedSepGrp, NeedSepLang);
            string webFullPath = Var.AppWebProduct + CompanyID + "/" + AppID + "/SystemData/" +
                                 localFile;
            string localFullPath = LocalPath.AddRight(@"\") + localFile;
            iasm.File.CreateDirectory(localFullPath);
            // If the versioned download fails, the method returns the plain FileOnlyName in
            // OffLinePath, without group or language suffixes, and does not check that it exists.
            if (!iasm.Net.GetHttpFileWithVersion(webFullPath, localFullPath, FrmShowDialogFlag.Show, "", "", true, false))
            {
                localFullPath = OffLinePath.AddRight(@"\") + FileOnlyName;
            }
            return localFullPath;
        }

        public bool isUpdateServerDataOnLine(string CompanyID, string ProductGRID, string AppID)
        {
            // Probes "<root>Company/ProductGRID/App/autorun.inf"; any non-empty response counts as
            // online. The outcome is cached per key in nvOnlineCheckCache, so each key is probed
            // at most once per instance.
            bool result = false;
            string cachKey = CompanyID + ProductGRID + AppID;
            Object onlineMem = nvOnlineCheckCache.Get(cachKey);
            // NameValueCollection.Get returns null for a key that has never been stored, which is
            // what triggers the probe.
            if (onlineMem == null)
            {
                string urltext = Var.AppWebProduct + CompanyID + "/" + ProductGRID + "/" + AppID + "/" + "autorun.inf";
                string txt = iasm.Net.GetHttpText(urltext, 2, "", false, false);
                if (txt.Length > 0) result = true;
                try
                {
                    nvOnlineCheckCache.Set(cachKey, result.ToString());
                }
                catch
                {
                }
            }
            else
            {
                // The cached "True" or "False" text is turned back into a bool.
                result = onlineMem.ToString().ToBool();
            }
            return result;
        }

        /// <summary>
        /// 웹상의 제품 파일을 로컬로 내려받습니다. 그룹/언어별 파일이 없으면 단계적으로 일반 파일을 찾으며,
        /// 온라인이 아니면 오프라인 경로의 파일을 반환합니다.
        /// </summary>
        /// <param name="CompanyID"></param>
        /// <param name="ProductGRID"></param>
        /// <param name="AppID"></param>
        /// <param name="ClientGroupID"></param>
        /// <param name="FileOnlyName"></param>
        /// <param name="LocalPath"></param>
        /// <param name="OffLinePath"></param>
        /// <param name="NeedSepGrp"></param>
        /// <param name="NeedSepLang"></param>
        /// <param name="DontDownload"></param>
        /// <param name="isOnlineCheck"></param>
        public string DownloadProductFile(string CompanyID, string ProductGRID, string AppID, string ClientGroupID, string FileOnlyName,
                                        string LocalPath, string OffLinePath, bool NeedSepGrp, bool NeedSepLang, bool DontDownload = false, bool isOnlineCheck = true)
        {
            // Starts from the most specific name; the loop below falls back to more general names
            // one step at a time.
            string localFile = GetLocalProductFileName(FileOnlyName, ClientGroupID, NeedSepGrp, NeedSepLang);

            // These flags track which suffixes can still be dropped. The group step applies only
            // when NeedSepGrp is set and a group is given.
            bool isExceptLang = false;
            bool isExceptGrp = false;
            if (NeedSepLang) isExceptLang = true;
            if (NeedSepGrp && ClientGroupID != "") isExceptGrp = true;

            bool NeedOnline = false;
            if (isOnlineCheck)
            {
                // Online requires both the global flag and a reachable product folder;
                // isOnlineCheck false skips both checks and treats the product as offline.
                NeedOnline = Var.isOnline;
                //isUpdateServerDataOnLine체크
                if (NeedOnline) NeedOnline = isUpdateServerDataOnLine(CompanyID, ProductGRID, AppID);
            }

            bool isWebUpdated = false;
            // Each pass tries one candidate name. Online with downloads allowed, a successful
            // versioned download ends the loop, and a failed one returns an existing local copy.
            // Offline or with DontDownload set, an existing OffLinePath copy is returned. With
            // group G1, language code L and menu.xml, the order is menu.G1.L.xml, menu.L.xml,
            // menu.G1.xml, menu.xml.
            while (true)
            {
                string webFullPath = Var.AppWebProduct + CompanyID + "/" + ProductGRID + "/" + AppID + "/SystemData/" +
                localFile;
                string localFullPath = LocalPath.AddRight(@"\") + localFile;
                string offLinePath = OffLinePath.AddRight(@"\") + localFile;
                iasm.File.CreateDirectory(localFullPath);
                bool nowWebUpdated = false;
                if (NeedOnline && !DontDownload)
                {
                    nowWebUpdated = iasm.Net.GetHttpFileWithVersion(webFullPath, localFullPath, FrmShowDialogFlag.Show, "", "", true, false);
                    if (!nowWebUpdated)
                    {
                        if (iasm.File.FileExist(localFullPath, true))
                        {
                            // A failed update with a copy already in LocalPath returns that copy
                            // without trying the fallback names.
                            return localFullPath;
                        }
                    }
                }
                else
                {
                    if (iasm.File.FileExist(offLinePath, true))
                    {
                        return offLinePath;
                    }
                }

                if (nowWebUpdated)
                {
                    isWebUpdated = true;
                    break; //웹에서 정상적으로 읽어왔다.
                }
                // The first fallback drops the group and keeps the language, so menu.G1.L.xml
                // becomes menu.L.xml.
                if (isExceptGrp)
                {
                    isExceptGrp = false;
                    localFile = GetLocalProductFileName(FileOnlyName, "", false, NeedSepLang);
                }
                else
                {
                    if (isExceptLang)
                    {
                        if (ClientGroupID == "")
                        {
                            isExceptLang = false;
                            localFile = GetLocalProductFileName(FileOnlyName, "", false, false);
                        }
                        else
                        {
                            // With a group still set, the next step keeps the group and drops the
                            // language (menu.G1.xml), then clears ClientGroupID so the following
                            // failure reaches the plain-name step.
                            localFile = GetLocalProductFileName(FileOnlyName, ClientGroupID, NeedSepGrp, false);
                            ClientGroupID = "";
                        }
                    }
                    else
                    {
                        // No suffix is left to drop, so the search ends without a download.
                        break;
                    }
                }

            }//while문 종료
            string localFullPath2 = OffLinePath.AddRight(@"\") + localFile;
            string localFullPath3 = LocalPath.AddRight(@"\") + localFile;
            // After a download the LocalPath copy of the last name is returned; otherwise the
            // OffLinePath copy of the last name tried, which may not exist.
            return isWebUpdated ? localFullPath3 : localFullPath2;
        }

        /// <summary>
        /// 웹상의 제품 파일을 로컬로 내려받고, 실패하면 오프라인 경로의 파일을 반환합니다.
        /// </summary>
        /// <param name="CompanyID"></param>
        /// <param name="AppID"></param>
        /// <param name="FileOnlyName"></param>
        /// <param name="LocalPath"></param>
        /// <param name="OffLinePath"></param>
        /// <param name="NeedSepLang"></param>
        /// <returns></returns>
        public string DownloadProductFile(string CompanyID, string AppID, string FileOnlyName, string LocalPath,
                                          string OffLinePath, bool NeedSepLang)
        {
            // Passes no group, so only the language suffix can apply.
            return DownloadProductFile(CompanyID, AppID, "", FileOnlyName, LocalPath, OffLinePath, false, NeedSepLang);
        }

        /// <summary>
        /// 그룹/언어가 반영된 파일명을 로컬 경로(또는 오프라인 경로)와 합쳐 반환합니다.
        /// </summary>
        /// <param name="GroupID"></param>
        /// <param name="LocalPath"></param>
        /// <param name="OffLinePath"></param>
        /// <param name="FileName"></param>
        /// <param name="needSepGrp"></param>
        /// <param name="needSepLang"></param>
        /// <param name="CheckFile">true로 하면 로컬 파일이 없을 때 오프라인 경로가 반환</param>
        /// <returns></returns>
        public string GetLocalProductFileName(string GroupID, string LocalPath, string OffLinePath, string FileName, bool needSepGrp, bool needSepLang, bool CheckFile)
        {
            // LocalPath and OffLinePath are joined to the name without a separator, so both need a
            // trailing backslash. With CheckFile, the offline path is returned whenever the local
            // file is missing, without checking the offline file.
            if (CheckFile)
            {
                // 리턴하기 전에 우선 파일 존재 여부를 검증한다.
                var fileName = GetLocalProductFileName(FileName, GroupID, needSepGrp, needSepLang);
                if (iasm.File.FileExist(LocalPath + fileName, true))
                {
                    return LocalPath + fileName;
                }
                else
                {
                    return OffLinePath + fileName;
                }
            }
            else
            {
                return LocalPath + GetLocalProductFileName(FileName, GroupID, needSepGrp, needSepLang);
            }
        }


        /// <summary>
        /// 그룹과 언어에 따라 분리된 알맞은 파일명을 반환합니다.
        /// </summary>
        /// <param name="FileName"></param>
        /// <param name="GroupID"></param>
        /// <returns></returns>
        public string GetLocalProductFileName(string FileName, string GroupID)
        {
            // Applies both the group and the language suffix.
            return GetLocalProductFileName(FileName, GroupID, true, true);
        }
        public string GetLocalProductFileName(string FileName, string GroupID, bool needSepGrp, bool needSepLang)
        {
            // Inserts the group and the language code before the extension. For example, menu.xml
            // with group G1 and language L gives menu.G1.L.xml, and data.tar.gz gives
            // data.G1.L.tar.gz. A name without a dot comes back unchanged.
            string localFile = "";
            string fileNameNoExt = "";
            string[] fileNames = ExtensionString.Split(FileName, ".");
            string fileExt = "";
            if (fileNames.Length < 2)
            {
                return FileName;
            }
            else if (fileNames.Length == 2)
            {
                fileNameNoExt = iasm.File.GetFileOnlyName(FileName);
                fileExt = iasm.File.GetFileExtension(FileName, true);
            }
            else if (fileNames.Length == 3)
            {
                // With two dots, the last two parts together are treated as the extension, which
                // keeps double extensions such as .tar.gz whole.
                fileNameNoExt = fileNames[0];
                fileExt = fileNames[1] + "." + fileNames[2];
            }
            localFile = fileNameNoExt;

            // The group is added only when asked for and non-empty.
            if (needSepGrp && GroupID != "") localFile += "." + GroupID;

            string LanguageKRorUS = iasm.Module.GetLanguage();
            // The language part comes from iasm.Module.GetLanguage and is skipped when that
            // returns "".
            if (needSepLang && LanguageKRorUS != "")
                localFile += "." + LanguageKRorUS;
            localFile += "." + fileExt;
            return localFile;
        }

        /// <summary>
        /// 웹에서 문서를 읽어들인다. 시스템 언어에 따라 파일을 필터링합니다.
        /// </summary>
        /// <param name="CompanyID"></param>
        /// <param name="AppID"></param>
        /// <param name="ClientGroupID"></param>
        /// <param name="FileOnlyName"></param>
        /// <param name="NeedSepGrp"></param>
        /// <param name="NeedSepLang">시스템 언어에 따라 파일을 필터링할 것인지 여부입니다.</param>
        /// <returns></returns>
        public string OpenProductText(string CompanyID, string AppID, string ClientGroupID, string FileOnlyName, bool NeedSepGrp, bool NeedSepLang)
        {
            // Reads the text directly from the web with the suffixed name; nothing is cached
            // locally and there is no offline fallback.
            string localFile = GetLocalProductFileName(FileOnlyName, ClientGroupID, NeedSepGrp, NeedSepLang);
            string webFullPath = Var.AppWebProduct + CompanyID + "/" + AppID + "/SystemData/" + localFile;
            return iasm.Net.GetHttpText(webFullPath);
        }

        public string OpenProductText(string CompanyID, string ProductGRID, string AppID, string ClientGroupID, string FileOnlyName,
            bool NeedSepGrp, bool NeedSepLang)
        {
            string localFile = GetLocalProductFileName(FileOnlyName, ClientGroupID, NeedSepGrp, NeedSepLang);
            // The URL uses FileOnlyName as passed, under Company/ProductGRID/App/SystemData/.
            string webFullPath = Var.AppWebProduct + CompanyID + "/" + ProductGRID + "/" + AppID + "/SystemData/" + FileOnlyName;
            return iasm.Net.GetHttpText(webFullPath);
        }

        /// <summary>
        /// 웹에서 문서를 읽어들인다. 시스템 언어에 따라 파일을 필터링합니다.
        /// </summary>
        /// <param name="CompanyID"></param>
        /// <param name="AppID"></param>
        /// <param name="FileOnlyName"></param>
        /// <param name="NeedSepLang"></param>
        /// <returns></returns>
        public string OpenProductText(string CompanyID, string AppID, string FileOnlyName, bool NeedSepLang)
        {
            // No group, so only the language can change the file name that is fetched.
            return OpenProductText(CompanyID, AppID, "", FileOnlyName, false, NeedSepLang);
        }

        /// <summary>
        /// 웹상의 문서를 내려받아 실행시킵니다.(도큐멘트 파일.. PDF등)
        /// </summary>
        /// <param name="httpFile"></param>
        public bool RunDocument(string httpFile)
        {
            // Downloads into the temp folder with version checking, and shows a message if the
            // file cannot be opened.
            return RunDocument(httpFile, "", true, true);
        }
        /// <summary>
        ///     웹상의 문서를 내려받아 실행시킵니다.(도큐멘트 파일.. PDF등)
        /// </summary>
        /// <param name="httpFile"></param>
        /// <param name="LocalPath"></param>
        /// <param name="withVersion"></param>
        /// <param name="showErrorMessage"></param>
        public bool RunDocument(string httpFile, string LocalPath, bool withVersion, bool showErrorMessage)
        {
            // Downloads a web document and opens it with its associated program. With withVersion,
            // the versioned download must succeed or the method returns false even if a local copy
            // exists. Without it, an existing local copy is reused and nothing is downloaded. The
            // result is true when RunProcess returns a process.
            bool result = false;
            string FileName = iasm.File.GetFileName(httpFile);
            string FileExt = iasm.File.GetFileExtension(FileName, true);
            if (LocalPath == "")
                LocalPath = iasm.ComputerInfo.GetLocalTempDir();
            // LocalPath and the file name are joined directly, so a caller-supplied LocalPath
            // needs a trailing backslash.
            string localFileName = LocalPath + FileName;
            if (withVersion)
            {
                if (!iasm.Net.GetHttpFileWithVersion(httpFile, localFileName, FrmShowDialogFlag.Show, "", "", true, false))
                {
                    return result;
                }
            }
            else
            {
                if (!iasm.File.FileExist(localFileName, true))
                {
                    if (
                        !iasm.Net.GetHttpFiles(httpFile, localFileName, false, (FileProgress)null, null, false, null, "", "",
                                             true).isSuccess
                        ) return result;
                }
            }
            if (!iasm.File.FileExist(localFileName, true)) return result;
            System.Diagnostics.Process pProcess = null;

            // The document goes through RunProcess and the shell. When the shell passes the file
            // to a program that is already running, no process comes back, and the failure branch
            // below runs.
            pProcess = iasm.Process.RunProcess(localFileName);
            if (pProcess == null)
            {
                if (showErrorMessage)
                    MessageBox.Show(
                    FileExt +
                    " 파일을 열지 못하였습니다. 조회 가능한 프로그램이 설치되었는지 확인하신후 다시 실행하시기 바랍니다.", "오픈실패",
                    MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            else
            {
                result = true;
            }
            return result;
        }

        /// <summary>
        /// 로컬 파일을 프로세스를 통해 실행합니다.
        /// </summary>
        /// <param name="loFile"></param>
        /// <param name="showErrorMessage"></param>
        public bool RunFile(string loFile, bool showErrorMessage = false)
        {
            // Overload resolution picks RunDocument(string, bool), the local-file version, so no
            // download is attempted.
            return RunDocument(loFile, showErrorMessage);
        }

        /// <summary>
        /// listfile 중 존재하는 첫번째 File을 이용하여 RunDocument를 수행합니다.
        /// </summary>
        /// <param name="listfile"></param>
        /// <param name="showErrorMessage"></param>

        public bool RunAnyFile(string[] listfile, bool showErrorMessage = false)
        {
            // The first existing file from the list is opened. If none is found and the helper
            // returns "", RunDocument reports an empty file name.
            string loFile = "";
            loFile = iasm.File.GetAnyExistFile(listfile);
            return RunDocument(loFile, showErrorMessage);
        }

        /// <summary>
        /// 로컬 파일을 프로세스를 통해 실행합니다. 파일을 실행시킬수 없는경우 메시지 처리됩니다.
        /// </summary>
        /// <param name="loFile"></param>
        /// <param name="showErrorMessage"></param>
        /// <returns></returns>
        public bool RunDocument(string loFile, bool showErrorMessage)
        {
            // Checks run in order: empty name, then missing file, then start failure; each shows
            // its own message only when showErrorMessage is set.
            bool result = false;
            if (loFile == "")
            {
                if (showErrorMessage)
                    MessageBox.Show("파일 문자열이 비어 있습니다.", "파일없음", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return result;
            }
            if (!iasm.File.FileExist(loFile, true))
            {
                if (showErrorMessage)
                    MessageBox.Show(loFile + " 파일이 아직 존재하지 않습니다.", "파일없음", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return result;
            }
            System.Diagnostics.Process pProcess = null;
            pProcess = iasm.Process.RunProcess(loFile);
            if (pProcess == null)
            {
                if (showErrorMessage)
                    MessageBox.Show(
                    loFile + " 파일을 열지 못하였습니다. 실행 가능한 프로그램이 설치되었는지 확인하신후 다시 실행하시기 바랍니다.", "오픈실패",
                    MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            else
            {
                result = true;
            }
            return result;
        }

        /// <summary>
        /// localFile이 없으면 SETUP 파일을 다운받아 설치를 마칠 때까지 기다린 후, localFile을 실행합니다.
        /// </summary>
        ///<param name="localFile">실행할 파일</param>
        ///<param name="WebLocationSetupFile">localFile이 없을 때 내려받을 설치 파일</param>
        /// <returns></returns>
        public bool RunSetupWithFile(string localFile, string WebLocationSetupFile)
        {
            // Makes sure localFile exists before running it. If it is missing, the setup file is
            // downloaded next to it as Setup.<ext> and waited on until it exits. localFile is then
            // started only if the setup produced it. The result says whether localFile existed at
            // the end.
            bool result = false;

            if (!iasm.File.FileExist(localFile, true))
            {
                string ext = iasm.File.GetFileExtension(WebLocationSetupFile, true);
                string localPath = iasm.File.GetFilePath(localFile);
                iasm.File.CreateDirectory(localPath);
                // The setup keeps the extension of the web file, so an .msi is named Setup.msi and
                // ResultWaitProcess runs it through msiexec.
                string setupPath = @"\Setup." + ext;
                iasm.Net.GetHttpFiles(WebLocationSetupFile,
                                   localPath + setupPath, false,
                                   (FileProgress)null, null, false, null, "", "", true);
                // This overload has no timeout, so the call blocks until the installer exits.
                iasm.Process.ResultWaitProcess(localPath + setupPath);
            }
            if (iasm.File.FileExist(localFile, true))
            {
                iasm.Process.RunProcess(localFile);
                result = true; //정상적인 구동의 경우 true..
            }
            return result;
        }

        public bool isAssociateFile(string FileName)
        {
            // FindExecutable fills lpFile with the program associated with the file, or leaves it
            // empty. It needs the file to exist on disk, which is why CheckProgram writes an empty
            // probe file first. The result is true only when a program path came back.
            bool result = false;
            SHFILEINFO sinfo = new SHFILEINFO();
            uint SE = 0x1;
            var res = API.SHGetFileInfo(FileName, 0, ref sinfo, (uint) Marshal.SizeOf(sinfo), 0x0700 | SE);
            StringBuilder lpFile = new StringBuilder(1024);
            long SEbox = 0;
            SEbox = API.FindExecutableA(FileName, string.Empty, lpFile);
            string result2 = lpFile.ToString();
            if (result2 == "")
            {
                result = false;
            }
            else
            {
                result = true;
            }
            return result;
        }

        public SHFILEDATA GetAssociateFile(string FileName)
        {
            // Copies the shell's display name, type name, icon and attributes for the file, and
            // adds the associated executable from FindExecutable; HaveProgram is true when that
            // path is non-empty.
            SHFILEDATA result = new SHFILEDATA();
            SHFILEINFO sinfo = new SHFILEINFO();
            uint SE = 0x1;
            var res = API.SHGetFileInfo(FileName, 0, ref sinfo, (uint) Marshal.SizeOf(sinfo), 0x0700 | SE);
            result.dwAttributes = sinfo.dwAttributes;
            result.hIcon = sinfo.hIcon;
            result.iIcon = sinfo.iIcon;
            result.szDisplayName = sinfo.szDisplayName;
            result.szTypeName = sinfo.szTypeName;
            StringBuilder lpFile = new StringBuilder(1024);
            long SEbox = 0;
            SEbox = API.FindExecutableA(FileName, string.Empty, lpFile);
            result.szExecuteProgram = lpFile.ToString();
            if (result.szExecuteProgram != "")
            {
                result.HaveProgram = true;
            }
            else
            {
                result.HaveProgram = false;
            }

            return result;
        }

        public void InstallMYSQL51(string ServiceName, string dataMysqlPath, string RootPWD, bool UseMySqlConfManager, bool ShowNoticeMessage)
        {
            // Sets up an already installed MySQL 5.1 only if my.ini is missing. Either it writes
            // my.ini from a resource template and registers, starts and secures the service
            // itself, or it hands over to MySQLInstanceConfig. An existing my.ini means the method
            // does nothing.
            string Wait_File = iasm.ComputerInfo.GetProgramFilesPath() + @"Mysql\MySQL Server 5.1\";
            string AllUsersPath = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData);
            string WinDataMysqlPath = AllUsersPath.AddRight(@"\") + @"MySQL\MySQL Server 5.1\Data\";
            bool NeedDataMove = false;
            if (dataMysqlPath == "")
            {
                NeedDataMove = true;
                dataMysqlPath = WinDataMysqlPath;
            }
            // The installation counts as present only when its folder exists and has more than one
            // subfolder; a folder holding only bin is treated as not installed.
            if (
                    (!iasm.File.DirectoryExist(Wait_File)) ||//mysql이 설치되지 않았을때
                    (!(System.IO.Directory.GetDirectories(Wait_File).Length > 1))//폴더가 비었을 때
                )
            {
                if (ShowNoticeMessage)
                    MessageBox.Show("MySQL 5.1이 존재 하지 않습니다. 수동으로 삭제하신경우 다시 설치하시기 바랍니다.", "설치오류", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            else
            {
                //c:\program files\MySQL\MySQL Server 5.1\my.ini - 위치
                string iniFile = Wait_File + @"my.ini";
                if (!iasm.File.FileExist(iniFile, true))
                {
                    if (!UseMySqlConfManager)
                    {
                        if (ShowNoticeMessage)
                            MessageBox.Show("MySQL 5.1을 아래의 정보로 초기화 합니다.\n" +
                                        "MySQL5.1 설치경로 = " + Wait_File + "\n" +
                                        "데이타설치경로 = " + dataMysqlPath + "\n" +
                                        "Root 암호 = " + RootPWD + "\n" +
                                        "(도스 콘솔창이 뜰경우 엔터를 치시기 바랍니다.)", "초기화", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                        string DataMySqlMyContext = sydetro.Properties.Resources.MySql51;

                        // MySQL reads forward slashes in my.ini, so both placeholders are filled
                        // with the paths' backslashes turned into slashes; for example, C:\Program
                        // Files\Mysql\MySQL Server 5.1\ becomes C:/Program Files/Mysql/MySQL
                        // Server 5.1/.
                        string results = DataMySqlMyContext.Replace("{MYSQLPATH}", Wait_File.Replace("\\", "/"));
                        results = results.Replace("{MYSQLDATAPATH}", dataMysqlPath.Replace("\\", "/"));

                        iasm.File.SaveText(iniFile, results);

                        iasm.File.CreateDirectory(dataMysqlPath);

                        // An empty dataMysqlPath was replaced by the default data folder above, so
                        // nothing moves. For a custom path, the default data folder is copied
                        // there and then deleted, before the service starts against the new path.
                        if (!NeedDataMove)
                        {
                            if (iasm.File.DirectoryExist(WinDataMysqlPath))
                            {
                                iasm.File.CopyDirectory(WinDataMysqlPath, dataMysqlPath);
                                iasm.File.DeleteDirectory(WinDataMysqlPath, false);
                            }
                        }

                        // The service is installed under the caller's name and then started with
                        // net.exe; each step waits for its tool to exit, and the steps depend on
                        // this order.
                        iasm.Process.ResultWaitProcess(Wait_File + @"bin\mysqld.exe", " --install \"" + ServiceName + "\"", ProcessWindowStyle.Hidden);

                        iasm.Process.ResultWaitProcess(iasm.ComputerInfo.GetWindowSystemPath() + "net.exe", " start  \"" + ServiceName + "\"", ProcessWindowStyle.Hidden);


                        //root 초기 암호 부여하기.
                        string runSetAdminPwd = Wait_File + @"bin\mysqladmin.exe";
                        // Double quotes in the password are escaped with a backslash, and null
                        // becomes "". For example, ab"c is passed as ab\"c inside the quoted
                        // argument.
                        iasm.Process.ResultWaitProcess(runSetAdminPwd, " -u root -p password \"" + (RootPWD ?? "").Replace("\"", "\\\"") + "\"", ProcessWindowStyle.Normal);
                    }
                    else
                    {
                        if (ShowNoticeMessage)
                            MessageBox.Show("MySQL 5.1을 MySQLInstanceConfig 프로그램을 이용하여 초기화 합니다. 확인을 누르시면 계속 됩니다.", "초기화", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        iasm.Process.ResultWaitProcess(Wait_File + @"bin\MySQLInstanceConfig.exe");
                    }
                }
            }
        }

        public bool NeedInstallMySqlData()
        {
            // The presence of this one connector assembly decides whether the connector counts as
            // installed.
            string CheckFile = iasm.ComputerInfo.GetProgramFilesX86Path() + @"\MySQL\MySQL Connector Net 6.3.5\Assemblies\v2.0\MySql.Data.dll";
            return (!iasm.File.FileExist(CheckFile, true));
        }

        public void InstallMySqlData(bool NeedWaitFinish = true)
        {
            // The .msi is downloaded to the temp folder only if it is not already there; both
            // start paths turn it into an msiexec /i call.
            if (NeedInstallMySqlData())
            {
                string DownFrom = Var.AppWebProduct + "Component/Bootstrapper/mysql.data.msi";
                string LocalFile = iasm.File.GetFileName(DownFrom);
                string LocalFullFileName = iasm.ComputerInfo.GetLocalTempDir() + LocalFile;
                bool download = iasm.File.FileExist(LocalFullFileName, true);
                if (!download)
                {
                    iasm.Net.GetHttpFiles(new DownloadInfo[]{new DownloadInfo(DownFrom, LocalFullFileName)}, FrmShowDialogFlag.Show);
                }
                if (iasm.File.FileExist(LocalFullFileName, true))
                {
                    if (NeedWaitFinish)
                    {
                        // With NeedWaitFinish, the call blocks until the installer exits, with no
                        // timeout.
                        iasm.Process.ResultWaitProcess(LocalFullFileName);
                    }
                    else
                    {
                        iasm.Process.RunProcess(LocalFullFileName);
                    }
                }
            }
        }

        public void InstallFramework40Client()
        {
            // CreateSubKey opens the key, or creates it if it does not exist, with write access,
            // so this line also needs write permission under HKLM.
            RegistryKey netClientNow = Microsoft.Win32.Registry.LocalMachine.CreateSubKey("SOFTWARE\\Microsoft\\NET Framework Setup\\NDP\\v4\\Client\\");
            string sNETClientVersion = "";
            try
            {
                sNETClientVersion = ExtensionObject.Validate(netClientNow.GetValue("Version"));
            }
            catch
            {
            }
            netClientNow.Close();



            bool NeedFramework40ClientInstall = false;
            // A missing version, or one for which CheckNewVersion against 4.0.30129 returns true,
            // triggers the download and install.
            if (sNETClientVersion == null || sNETClientVersion == "")
            {
                NeedFramework40ClientInstall = true;
            }
            else
            {
                if (iasm.Version.CheckNewVersion(sNETClientVersion, "4.0.30129"))
                {
                    NeedFramework40ClientInstall = true;
                }
            }

            if (NeedFramework40ClientInstall)
            {
                string DownFrom = Var.AppWebProduct + "Component/Bootstrapper/dotNetFx40_Client_x86_x64.exe";
                string LocalFile = iasm.File.GetFileName(DownFrom);
                string LocalFullFileName = iasm.ComputerInfo.GetLocalTempDir() + LocalFile;
                bool download = iasm.File.FileExist(LocalFullFileName, true);
                if (!download)
                {
                    iasm.Net.GetHttpFiles(new DownloadInfo[]{new DownloadInfo(DownFrom, LocalFullFileName)}, FrmShowDialogFlag.Show);
                }
                if (iasm.File.FileExist(LocalFullFileName, true))
                {
                    MessageBox.Show(".Net Framework 4.0 Install.", "UPGRADE", MessageBoxButtons.OK,
                                    MessageBoxIcon.Asterisk);
                    // The installer is started only after the user closes the notice, and the
                    // method waits until it exits.
                    iasm.Process.ResultWaitProcess(LocalFullFileName);
                }
            }
        }

        public bool RunMsc(string MscFile)
        {
            // Opens a snap-in file with mmc.exe from the Windows system folder. Both files must
            // exist; true means only that Start did not throw. The snap-in path is passed
            // unquoted.
            bool result = false;
            string windows = iasm.ComputerInfo.GetWindowSystemPath();
            string execute = windows + @"mmc.exe";

            if (!iasm.File.FileExist(execute, true)) return result;
            if (!iasm.File.FileExist(MscFile, true)) return result;
            ProcessStartInfo info = new ProcessStartInfo(execute, MscFile);

            try
            {
                var pProc = System.Diagnostics.Process.Start(info);    
                result = true;
            }
            catch
            {
            }
            return result;
        }
        /// <summary>
        /// 필요한 프로그램이 설치되어 있는지 확인하고, 없으면 수신 후 설치를 진행합니다.<br />
        /// return type<br />
        /// 1. success > 설치되어 있음<br />
        /// 2. fail > 실패함.<br />
        /// 3. 연관 프로그램 확인용 파일명 (PDF의 경우)
        /// </summary>
        /// <param name="AppDataOffLinePath"></param>
        /// <param name="cmd"></param>
        /// <param name="FlashInstalled"></param>
        /// <returns></returns>
        public string CheckProgram(string AppDataOffLinePath, WebComponentExecute cmd, Func<bool> FlashInstalled = null)
        {
            // Result codes: "success" or "fail" for Flash, the probe file path for Acrobat, and ""
            // for any other command. CheckProgramRun turns these into a bool.
            string result = "";

            string tempFile = AppDataOffLinePath + @"Check\";
            switch (cmd)
            {
                case WebComponentExecute.AdbeRdr:
                case WebComponentExecute.AdbeRdr_en_US:
                case WebComponentExecute.AdbeRdr_ko_KR:
                    {
                        // The empty probe file gives FindExecutable a real .pdf to look up, so the
                        // check reflects the current .pdf association.
                        result = tempFile + "1.pdf";
                        //파일이름 생성-- 1PDF로 고정
                        iasm.File.CreateDirectory(tempFile);


                        //빈 파일 작성
                        iasm.File.SaveText(result, "");

                        //만약 열수 있는 파일에 대한 연관 프로그램이 없으면 다운 받고 구동
                        if (!iasm.Process.isAssociateFile(result))
                            iasm.Process.RunWebComponent(cmd, AppDataOffLinePath + @"Component\", "",
                                                         "", FrmShowDialogFlag.Show, true);
                        break;
                    }
                case WebComponentExecute.Flash_Player:
                case WebComponentExecute.Flash_Player_X86:
                case WebComponentExecute.Flash_Player_X64:
                    {
                        bool is64 = Environment.Is64BitProcess;
                        // Detecting Flash is left to the caller's delegate; without one, the
                        // result is "fail" and nothing is installed.
                        if (FlashInstalled == null)
                        {
                            result = "fail";
                        }
                        else
                        {
                            if (FlashInstalled())
                            {
                                result = "success";
                            }
                            else
                            {
                                // The package is chosen by the bitness of this process, then the
                                // delegate is asked again to decide the outcome.
                                if (is64)
                                {
                                    iasm.Process.RunWebComponent(WebComponentExecute.Flash_Player_X64, AppDataOffLinePath + @"Component\", "",
                                                          "", FrmShowDialogFlag.Show, true);
                                }
                                else
                                {
                                    iasm.Process.RunWebComponent(WebComponentExecute.Flash_Player_X86, AppDataOffLinePath + @"Component\", "",
                                                          "", FrmShowDialogFlag.Show, true);
                                }
                                if (FlashInstalled())
                                {
                                    result = "success";
                                }
                                else
                                {
                                    result = "fail";
                                }
                            }
                        }
                        break;
                    }
            }
            return result;
        }

        public bool CheckProgramRun(string AppDataOffLinePath, WebComponentExecute cmd = WebComponentExecute.AdbeRdr, Func<bool> FlashInstalled = null)
        {
            string ret = CheckProgram(AppDataOffLinePath, cmd, FlashInstalled);
            if (ret == "success") return true;
            if (ret == "fail") return false;
            // For Acrobat the returned probe path is checked again, so an install finished by the
            // wait above now reports true.
            return iasm.Process.isAssociateFile(ret);
        }

        public void ForegroundWindow(IntPtr handle)
        {
            // Windows can refuse to move a window to the foreground; the API result is discarded.
            API.SetForegroundWindow(handle);
        }

        public void ForegroundWindow(System.Windows.Window window)
        {
            // WindowInteropHelper gives IntPtr.Zero until the WPF window has a native handle, so
            // this belongs after the window has been shown.
            API.SetForegroundWindow(new WindowInteropHelper(window).Handle);
        }

        public void ForegroundWindow(Form frm)
        {
            // Reading frm.Handle creates the form's handle if it does not exist yet.
            API.SetForegroundWindow(frm.Handle);
        }

        /// <summary>
        /// Looks up each of the three Internet Explorer script error dialogs by window class and
        /// exact title, and closes the first one found for each title. Titles must match exactly,
        /// so dialogs in other languages are not found.
        /// </summary>
        public void RemoveScriptErrorWindows()
        {
            //스크립트 오류 창 제거
            try
            {
                string r = "스크립트 오류";
                IntPtr p = API.FindWindow("Internet Explorer_TridentDlgFrame", r);
                if (p != IntPtr.Zero)
                {
                    API.SendMessage(p, 0x112, 0xF060, 0); //WM_SYSCOMMAND, SC_CLOSE
                }
                p = IntPtr.Zero;
                r = "Internet Explorer 스크립트 오류";
                p = API.FindWindow("Internet Explorer_TridentDlgFrame", r);
                if (p != IntPtr.Zero)
                    API.SendMessage(p, 0x112, 0xF060, 0);

                p = IntPtr.Zero;
                r = "웹 페이지 오류";
                p = API.FindWindow("#32770", r);
                if (p != IntPtr.Zero) API.SendMessage(p, 0x112, 0xF060, 0);
            }
            catch
            {
            }
        }

        //==================================================================
        //Pooling 함수들.
        //==================================================================
        #region PoolOperating

        /// <summary>
        /// 프로그램의 실행 대기 상태(일별 실행, 시간 간격, 로딩중, 실행중)를 확인하여 실행이 필요한지 반환합니다.
        /// </summary>
        /// <param name="mainFrm"></param>
        /// <param name="PGMS"></param>
        /// <param name="PGMID"></param>
        /// <param name="PGMTITLE"></param>
        /// <param name="GroupID"></param>
        /// <param name="isDayRun"></param>
        /// <param name="AfterHour"></param>
        /// <param name="lbl"></param>
        /// <returns></returns>
        public FenbemexPoolResult DoFenbemexPool(Form mainFrm, string PGMS, string PGMID, string PGMTITLE, string GroupID,
            bool isDayRun, int AfterHour, Label lbl = null)
        {
            // Decides whether a scheduled program should start now, using the files in its state
            // folder. The folder is C:\FenbeMex\[PGMS\]PGMID\[GroupID\]. It waits when today's run
            // file says the program already ran (daily mode) or ran less than AfterHour hours ago
            // (interval mode). It reports isLoading while a fresh load marker exists. NeedRun is
            // set only when no running instance is found. The optional label is updated on
            // mainFrm's thread.
            FenbemexPoolResult result = new FenbemexPoolResult();
            string tDir = @"C:\FenbeMex\" + PGMID + @"\";
            if (PGMS != "") tDir = @"C:\FenbeMex\" + PGMS + @"\" + PGMID + @"\";
            // The run file is named after today's date, so each day starts with a new file and
            // daily mode resets at midnight.
            string tDay = ExtensionDateTime.ToStringFileName(DateTime.Now, false, false) + ".txt";
            bool isWait = false;
            if (GroupID != "") tDir = tDir + GroupID + @"\";
            result.PGMS = PGMS;
            result.PGMID = PGMID;
            result.PGMTITLE = PGMTITLE;
            result.isDayRun = isDayRun;
            result.AfterHour = AfterHour;
            result.lbl = lbl;
            result.tDir = tDir;
            result.isDayRun = false;
            result.tDay = tDay;
            if (isDayRun)
            {
                // In daily mode any non-empty content in today's file means today's run has
                // happened; the content itself is not read.
                if (iasm.File.OpenText(tDir + tDay) != "")
                {
                    result.WaitNextDay = true;
                    isWait = true;
                    if (lbl != null)
                    {
                        ExtensionControl.BeginInvokeEx(mainFrm, new Action(() =>
                        {
                            lbl.ForeColor = Color.Red;
                            lbl.Text = "금일(" + ExtensionDateTime.ToStringFileName(DateTime.Now, false, false) + ") 이미 실행되었습니다. 다음일자까지 대기 합니다.";
                        }), AggregateExceptionHandle.MessageBox);
                    }
                }
            }
            else
            {
                string lastRunText = "";
                lastRunText = iasm.File.OpenText(tDir + tDay);
                if (lastRunText != "")
                {
                    DateTime lastRunTime = ExtensionString.ToDateTime(lastRunText);
                    // For example, with AfterHour 6, a last run at 09:00 and the time now 13:30,
                    // the next run is at 15:00, 1 h 30 min remain, and the pool waits.
                    DateTime nextRunTime = lastRunTime.AddHours(AfterHour);
                    TimeSpan RemainTime = nextRunTime.Subtract(DateTime.Now);
                    if (RemainTime.TotalSeconds > 0)
                    {
                        if (lbl != null)
                        {
                            ExtensionControl.BeginInvokeEx(mainFrm, new Action(() =>
                            {
                                lbl.ForeColor = Color.Red;
                                lbl.Text = "다음 " + PGMTITLE + " 실행하기까지 " + ExtensionTimeSpan.ToPeriodString(RemainTime, false, true) + "이 남았습니다.";
                            }), AggregateExceptionHandle.MessageBox);
                        }
                        result.RemainTime = ExtensionTimeSpan.ToPeriodString(RemainTime, false, true);
                        isWait = true;
                    }
                }
            }
            if (!isWait)
            {
                bool isRun = iasm.File.FileExist(tDir + Var.RUNFILE, true);
                string loadText = iasm.File.OpenText(tDir + Var.LOADFILE);
                if (loadText != "")
                {
                    // A load marker younger than Var.PGM_LOADTIME seconds means a start is still
                    // under way, so the method returns at once with isLoading. An older marker is
                    // deleted and the checks below continue.
                    if (ExtensionString.ToDateTime(loadText).AddSeconds(Var.PGM_LOADTIME).Subtract(DateTime.Now).TotalSeconds > 0)
                    {
                        result.isLoading = true;
                        return result;
                    }
                    iasm.File.DeleteFile(tDir + Var.LOADFILE);
                }
                if (isRun)
                {
                    bool needProcessCheck = false;
                    string runText = iasm.File.OpenText(tDir + Var.RUNFILE);
                    if (runText != "")
                    {
                        // A run marker stamped within Var.PGM_RUNCHECKTIME seconds is trusted
                        // without looking at processes. An older one is stamped again and checked
                        // against the process list, so the check happens at most once per
                        // interval.
                        if (ExtensionString.ToDateTime(runText).AddSeconds(Var.PGM_RUNCHECKTIME).Subtract(DateTime.Now).TotalSeconds > 0)
                        {
                            needProcessCheck = false;
                        }
                        else
                        {
                            needProcessCheck = true;
                            iasm.File.SaveText(tDir + Var.RUNFILE, ExtensionDateTime.ToStringDB(DateTime.Now, false, DataBaseType.MsSql));
                        }
                    }
                    else
                    {
                        needProcessCheck = true;
                    }
                    if (needProcessCheck)
                    {
                        // The non-WMI lookup is used: ProcessFindClass on the main thread,
                        // GetProcessesByName(PGMID) elsewhere.
                        bool existProcess = iasm.Process.ExistProcess(PGMID, false);
                        if (!existProcess)
                        {
                            isRun = false;
                            // A run marker with no live process is stale, so it is deleted.
                            iasm.File.DeleteFile(tDir + Var.RUNFILE);
                        }
                        else
                        {
                            isRun = true;
                        }
                    }
                }
                else
                {
                    bool existProcess = iasm.Process.ExistProcess(PGMID, false);
                    if (existProcess) isRun = true;
                }
                // isRunning gets the negation of isRun, so it is true when no running instance was
                // found.
                result.isRunning = !isRun;
                if (!isRun)
                {
                    if (lbl != null)
                    {
                        ExtensionControl.BeginInvokeEx(mainFrm, new Action(() =>
                        {
                            lbl.ForeColor = Color.SteelBlue;
                            lbl.Text = "'" + PGMTITLE + "' 이 실행 되었습니다";
                        }), AggregateExceptionHandle.MessageBox);
                    }
                    result.NeedRun = true;
                }
            }
            return result;
        }

        public void DoFenbemexPoolRun(StringWriter query, FenbemexPoolResult rundata, bool SendMail = true)
        {
            // Turns the writer into a string and uses the string overload.
            DoFenbemexPoolRun(query.ToString(), rundata, SendMail);
        }

        /// <summary>
        /// 로딩 파일을 기록하고 ClickOnce 프로그램을 실행합니다. SendMail이면 시작 알림 메일을 보냅니다.
        /// </summary>
        /// <param name="query"></param>
        /// <param name="rundata"></param>
        /// <param name="SendMail"></param>
        public void DoFenbemexPoolRun(string query, FenbemexPoolResult rundata, bool SendMail = true)
        {
            // Writes the load marker before launching, so DoFenbemexPool reports isLoading for
            // Var.PGM_LOADTIME seconds while the ClickOnce start is under way.
            iasm.File.SaveText(rundata.tDir + Var.LOADFILE, ExtensionDateTime.ToStringDB(DateTime.Now, false, DataBaseType.MsSql));
            // The query string is appended after the .application manifest of the program; with
            // PGMS set, the manifest sits one folder deeper, under PGMS.
            string runUrl = Var.AppWebProduct + "fenbemex/" + rundata.PGMID + "/" + rundata.PGMID + ".application?" + query;
            if (ExtensionString.ToTrim(rundata.PGMS) != "")
                runUrl = Var.AppWebProduct + "fenbemex/" + rundata.PGMS + "/" + rundata.PGMID + "/" + rundata.PGMID + ".application?" + query;
            iasm.Process.RunClickOnceApplication(runUrl);
            if (SendMail)
            {
                // The notification mail names this computer and the Windows user so recipients can
                // tell which PC started the job.
                iasm.Mail.SendDirect("notice@mail.example", "홍길동", "notice@mail.example", rundata.PGMID,
                    "[" + iasm.ComputerInfo.GetComputerName() + " - " + iasm.ComputerInfo.GetWindowUserName() + "] " + rundata.PGMTITLE + " 작업이 시작 되었습니다.",
                    rundata.PGMTITLE + " 작업이 시작 되었습니다. 자세한 내용은 해당 PC에서 확인 하시기 바랍니다.",
                    5, null, null, null, "", 25, "", "", false);
            }
        }

        /// <summary>
        /// 여러 폴더(PoolPath)를 폴더별로 감시하여 대상 파일(TargetFileExtension)이 생성되거나 타이머 주기마다 ProcessingAction으로 처리합니다.
        /// 처리 결과에 따라 CompletePath/ErrorPath로 이동하거나 삭제하고 LogPath에 로그를 남깁니다.
        /// </summary>
        /// <param name="UseDupicateBlocker"></param>
        /// <param name="MultiPrcess"></param>
        /// <param name="PoolPath"></param>
        /// <param name="CompletePath"></param>
        /// <param name="ErrorPath"></param>
        /// <param name="LogPath"></param>
        /// <param name="TargetFileExtension"></param>
        /// <param name="PoolCheckTimer"></param>
        /// <param name="ProcessingAction"></param>
        /// <param name="NeedCloseCheck"></param>
        /// <param name="messageFnc"></param>
        /// <param name="messageFncMore"></param>
        /// <returns></returns>
        public MultiPoolData MultiFilePool(bool UseDupicateBlocker, bool MultiPrcess, string[] PoolPath,
            string CompletePath, string ErrorPath, string LogPath,
            string TargetFileExtension, int PoolCheckTimer,
            Func<int, MultiPoolData, int, string, FileInfoData, List<string>, MiltiPoolWorkResult> ProcessingAction,
            Action<FileInfoData> NeedCloseCheck,
            Action<string, Color> messageFnc = null,
            Action<string, Color, MiltiPoolWorkResult> messageFncMore = null)
        {
            // Gives each pool folder its own working and re-scan flags, its own watcher and its
            // own timer, all sharing one MultiPoolData. Each folder is scanned once before its
            // watcher and timer are set up, and once after; the second call does nothing while the
            // first is still running.
            MultiPoolData conf = new MultiPoolData();
            conf.UseDupicateBlocker = UseDupicateBlocker;
            conf.MultiPrcess = MultiPrcess;
            conf.PoolPath = PoolPath;
            // A trailing backslash is added only to non-blank paths, because the processing code
            // builds file names by plain concatenation.
            if (ExtensionString.ToTrim(CompletePath) != "") conf.CompletePath = ExtensionString.AddRight(CompletePath, "\\");
            if (ExtensionString.ToTrim(ErrorPath) != "") conf.ErrorPath = ExtensionString.AddRight(ErrorPath, "\\");
            if (ExtensionString.ToTrim(LogPath) != "") conf.LogPath = ExtensionString.AddRight(LogPath, "\\");
            iasm.File.CreateDirectory(conf.CompletePath);
            iasm.File.CreateDirectory(conf.ErrorPath);
            iasm.File.CreateDirectory(conf.LogPath);
            conf.TargetFileExtension = TargetFileExtension;
            conf.PoolCheckTimer = PoolCheckTimer;
            conf.SuccessCount = 0;
            conf.ErrorCount = 0;
            conf.SkipCount = 0;
            conf.ProcessingAction = ProcessingAction;
            conf.NeedCloseCheck = NeedCloseCheck;
            conf.messageFnc = messageFnc;
            conf.messageFncMore = messageFncMore;

            if (PoolPath.Length != 0)
            {
                // These arrays are indexed by the folder's position in PoolPath, and the watcher
                // and timer tags carry that same index.
                conf.isPoolWorking = new bool[PoolPath.Length];
                conf.isPoolAdded = new bool[PoolPath.Length];
                conf.TimerPool = new TimerEx[PoolPath.Length];
                conf.FileWatcher = new FileSystemWatcherEx[PoolPath.Length];

                for (int i = 0; i < PoolPath.Length; i++)
                {
                    string curPath = PoolPath[i];
                    conf.Message(curPath + " 초기화 풀을 작동합니다.", Color.Blue);
                    // MultiPoolWork hands the scan to iasm.TaskEx and returns; files that were
                    // already waiting are picked up here.
                    MultiPoolWork(conf, i, curPath);

                    /*FileSystemWatcher 초기화 */
                    conf.FileWatcher[i] = new FileSystemWatcherEx();
                    iasm.File.CreateDirectory(curPath);
                    conf.FileWatcher[i].Path = curPath;
                    // FileSystemWatcher treats the same value as a wildcard pattern (for example
                    // "*.xml") that ApiGetFiles uses for the scan.
                    conf.FileWatcher[i].Filter = TargetFileExtension;
                    conf.FileWatcher[i].NotifyFilter = NotifyFilters.FileName | NotifyFilters.LastWrite |
                                                       NotifyFilters.CreationTime | NotifyFilters.Security;
                    // The watcher's tag carries the configuration, the folder index and the path,
                    // so the shared handler knows which folder fired.
                    conf.FileWatcher[i].Tag = new object[] { conf, i, curPath };
                    conf.FileWatcher[i].Created += MultiFileWatcher_Created;
                    conf.FileWatcher[i].EnableRaisingEvents = true;
                    conf.FileWatcher[i].IncludeSubdirectories = true;
                    conf.Message(
                        conf.FileWatcher[i].Path + " (" + conf.FileWatcher[i].Filter +
                            ") FileSystemWatcher 감시 시작", Color.Black);

                    conf.TimerPool[i] = new TimerEx();
                    conf.TimerPool[i].Tag = new object[] { conf, i, curPath };
                    conf.TimerPool[i].Elapsed += MultiTimerPool_Elapsed;
                    //폴더마다 타이머가 동시에 돌지 않도록 주기를 ±20% 범위로 분산
                    int timerSpread = (int)(PoolCheckTimer * 0.2);
                    conf.TimerPool[i].Interval = PoolCheckTimer + Var.RND.Next(-timerSpread, timerSpread);
                    conf.TimerPool[i].Enabled = true;
                    conf.Message(
                        conf.FileWatcher[i].Path + " (" + conf.FileWatcher[i].Filter +
                            ") FileSystemWatcher Timer 시작", Color.Black);

                    // Scans once more after the watcher and timer are set up, for files that
                    // arrived meanwhile; it returns at once if the first scan is still running.
                    MultiPoolWork(conf, i, curPath);
                    conf.Message(curPath + " 초기화 풀이 작동을 완료 하였습니다.", Color.Blue);
                }
            }
            return conf;
        }

        private void MultiTimerPool_Elapsed(object sender, ElapsedEventArgs e)
        {
            TimerEx tSender = (TimerEx) sender;
            object[] tags = tSender.Tag as object[];
            MultiPoolData conf = (MultiPoolData) tags[0];
            int folderindex = (int) tags[1];
            string curPath = (string) tags[2];

            // A busy folder is not started twice; setting isPoolAdded makes the running pass scan
            // once more when it finishes.
            if (!conf.isPoolWorking[folderindex])
            {
                MultiPoolWork(conf, folderindex, curPath);
            }
            else
            {
                conf.isPoolAdded[folderindex] = true;
                conf.Message("타이머 풀이 이미 작동중이라 Skip 처리되었습니다..", Color.Silver);
            }
        }

        private void MultiFileWatcher_Created(object sender, FileSystemEventArgs e)
        {
            FileSystemWatcherEx tSender = (FileSystemWatcherEx) sender;
            object[] tags = tSender.Tag as object[];
            MultiPoolData conf = (MultiPoolData) tags[0];
            int folderindex = (int) tags[1];
            string curPath = (string) tags[2];
            // Once RequestExit is set, new files no longer start or flag any work.
            if (conf.RequestExit) return;

            if (!conf.isPoolWorking[folderindex])
            {
                MultiPoolWork(conf, folderindex, curPath);
            }
            else
            {
                conf.isPoolAdded[folderindex] = true;
                conf.Message("타이머 풀이 이미 작동중이라 Skip 처리되었습니다..", Color.Silver);
            }
        }

        private void MultiPoolWork(MultiPoolData conf, int folderindex, string curPath)
        {
            // Only one pass per folder: the flag is set before the task starts and cleared only
            // when the task's loop ends.
            if (conf.isPoolWorking[folderindex]) return;
            conf.isPoolWorking[folderindex] = true;
            conf.Message(curPath + " 폴더 전체 PoolWork이 시작 되었습니다..", Color.Black);
            iasm.TaskEx(new Action(() =>
            {
                while (true)
                {
                    iasm.File.CreateDirectory(curPath);
                    iasm.File.CreateDirectory(conf.ErrorPath);
                    iasm.File.CreateDirectory(conf.LogPath);

                    // Files come back oldest modification first, so earlier files are processed
                    // first.
                    FileInfoData[] files = iasm.File.ApiGetFiles(curPath, conf.TargetFileExtension, "",
                                                               APiFileOrder.ModifyTimeAsc, false, null,
                                                               conf.messageFnc);
                    for (int j = 0; j < files.Length; j++)
                    {
                        // A locked file is skipped for now and the re-scan flag is set, so the
                        // loop scans the folder again right after this pass.
                        if (iasm.File.IsFileLocked(files[j].File))
                        {
                            //잠긴 파일은 다음 회차에 다시 처리
                            conf.isPoolAdded[folderindex] = true;
                        }
                        else
                        {
                            // CancelFlag ends the current pass. The outer loop still checks
                            // isPoolAdded afterwards and may start a new pass.
                            if (conf.CancelFlag)
                            {
                                conf.Message("PoolWork이 취소 되었습니다..", Color.Black);
                                break;
                            }
                            MultiPoolWorkFile(conf, folderindex, curPath, files[j]);
                            // After RequestExit the task returns without clearing isPoolWorking,
                            // so later timer or watcher events for this folder only set
                            // isPoolAdded.
                            if (conf.RequestExit)
                            {
                                return;
                            }
                        }
                    }
                    // 추가 Request가 있는지 확인, 없으면 작업을 종료
                    if (!conf.isPoolAdded[folderindex]) break;

                    conf.Message("추가 Flag로 인해 다시 작업 시작 되었습니다..", Color.SteelBlue);
                    conf.isPoolAdded[folderindex] = false;
                }
                conf.Message(curPath + " 폴더 전체 PoolWork이 완료 되었습니다..", Color.Black);
                GC.Collect();
                // Cleared last, after the final message and the collection, so no second pass
                // starts until this one has fully finished.
                conf.isPoolWorking[folderindex] = false;
            }), AggregateExceptionHandle.MessageBox);
        }

        private MiltiPoolWorkResult MultiPoolWorkFile(MultiPoolData conf, int folderindex, string curPath, FileInfoData file)
        {
            // Processes one file and files it away by result. With the duplicate blocker on, a
            // file whose path and modification time were already seen is skipped. ProcessingAction
            // gets a 0-based work index and a list it can fill with related files that move or are
            // deleted along with the main file. The PoolResultFlag it returns decides whether the
            // file is moved, deleted or left, and which log it goes to.
            MiltiPoolWorkResult ret = null;
            string fileKey = file.File;
            if (conf.UseDupicateBlocker)
            {
                lock (conf.PoolDuplicateCheckerLock)
                {
                    if (conf.PoolDuplicateChecker.ContainsKey(fileKey))
                    {
                        DateTime lastModifyDate = conf.PoolDuplicateChecker[fileKey];
                        // Same path with the same modification time counts as a duplicate; a
                        // changed time updates the entry and processes the file again.
                        if (iasm.Compair.isSameDate(file.ModifyDate, lastModifyDate, default(DateCompairFlag)))
                        {
                            conf.DupSkipCount++;
                            conf.Message(file.File + "이 중복 처리되어 Skip 하였습니다.", Color.Silver);
                            return ret;
                        }
                        conf.PoolDuplicateChecker[fileKey] = file.ModifyDate;
                    }
                    else
                    {
                        conf.PoolDuplicateChecker.Add(fileKey, file.ModifyDate);
                    }
                    //1000건을 넘으면 1분마다 10분 지난 항목을 정리
                    if (conf.PoolDuplicateChecker.Count > 1000 &&
                        DateTime.Now.Subtract(conf.PoolDuplicateCheckerDateTime).TotalSeconds >= 60)
                    {
                        conf.PoolDuplicateCheckerDateTime = DateTime.Now;
                        for (int i = 0; i < conf.PoolDuplicateChecker.Count; i++)
                        {
                            if (DateTime.Now.Subtract(conf.PoolDuplicateChecker.Values[i]).TotalMinutes > 10)
                            {
                                conf.PoolDuplicateChecker.RemoveAt(i);
                                i--;
                            }
                        }
                    }
                }
            }
            // The file may have been moved or deleted since the listing was taken; it is then
            // counted in NotExistCount and left alone.
            if (!iasm.File.FileExist(file.File, true))
            {
                conf.NotExistCount++;
                return ret;
            }

            conf.LastProcessFile = file.File;
            // The post-increment gives the current count before adding one, so the first file gets
            // index 0.
            int workIndex = conf.TotalCount++;
            List<string> relatedFiles = new List<string>();
            ret = conf.ProcessingAction(workIndex, conf, folderindex, curPath, file, relatedFiles);
            // Skip_NotTarget leaves the file where it is, with no log and no counter change.
            if (ret.isSuccess == PoolResultFlag.Skip_NotTarget)
            {
                //처리 대상이 아니므로 아무것도 하지 않는다.
            }
            else if (ret.isSuccess == PoolResultFlag.Skip)
            {
                if (conf.UseDupicateBlocker)
                {
                    // A Skip removes the file from the duplicate map, so the next pass offers it
                    // again even though its time is unchanged.
                    conf.PoolDuplicateChecker.Remove(fileKey);
                }
                // All pool logs are skipped while a debugger is attached.
                if (!System.Diagnostics.Debugger.IsAttached)
                    iasm.File.AppendLine(conf.LogPath + "Skiped" + ExtensionDateTime.ToStringFileName(DateTime.Now, false, false) + ".txt", ExtensionDateTime.ToStringFull(DateTime.Now, false, false) + "\t" + file.File, "");
                conf.Message("POOL Work 완료 [" + file.File + "] Skip 처리 성공", Color.SteelBlue);
                conf.SkipCount++;
            }
            else if (ret.isSuccess == PoolResultFlag.Success_Move || ret.isSuccess == PoolResultFlag.Success_Delete)
            {
                string log = ExtensionDateTime.ToStringFull(DateTime.Now, false, false) + "\t" + file.File + "\t" + ret.Message.ToString();
                if (ret.isSuccess == PoolResultFlag.Success_Move)
                {
                    // Without a CompletePath, a Success_Move result leaves the file in the pool
                    // folder and only the log is written.
                    if (ExtensionString.ToTrim(conf.CompletePath) != "")
                    {
                        // The subfolder is the file's modification date from ToStringYMD with the
                        // hyphens removed, giving one folder per day of modification rather than
                        // per day of processing.
                        string dayPath = ExtensionString.AddRight(ExtensionDateTime.ToStringYMD(file.ModifyDate).Replace("-", ""), "\\");
                        string completeFilename = conf.CompletePath + dayPath + file.FileName;
                        iasm.File.CreateDirectory(conf.CompletePath + dayPath);
                        iasm.File.MoveFile(file.File, completeFilename);
                        for (int i = 0; i < relatedFiles.Count; i++)
                        {
                            string relatedFilename = conf.CompletePath + dayPath + iasm.File.GetFileName(relatedFiles[i]);
                            iasm.File.MoveFile(relatedFiles[i], relatedFilename);
                        }
                        // A ".success" file carrying the log line is written next to the moved
                        // file.
                        iasm.File.SaveText(completeFilename + ".success", log);
                    }
                }
                else
                {
                    iasm.File.DeleteFile(file.File);
                    for (int i = 0; i < relatedFiles.Count; i++) iasm.File.DeleteFile(relatedFiles[i]);
                    // isDeleted tells the caller, for example NeedCloseCheck, whether the delete
                    // actually removed the file.
                    file.isDeleted = !iasm.File.FileExist(file.File, true);
                }
                if (!System.Diagnostics.Debugger.IsAttached)
                    iasm.File.AppendLine(conf.LogPath + "Success" + ExtensionDateTime.ToStringFileName(DateTime.Now, false, false) + ".txt", log, "");
                conf.Message("POOL Work 완료 [" + file.File + "] 처리 성공", Color.SteelBlue);
                conf.SuccessCount++;
            }
            else
            {
                string log = ExtensionDateTime.ToStringFull(DateTime.Now, false, false) + "\t" + file.File + "\t" + ret.Message.ToString();
                // Error_Move files go to a dated ErrorPath subfolder in the same way, with a
                // ".error" note. Error_Delete removes the file. Any other error result leaves the
                // file in place and only logs it.
                if (ret.isSuccess == PoolResultFlag.Error_Move)
                {
                    if (ExtensionString.ToTrim(conf.ErrorPath) != "")
                    {
                        string dayPath = ExtensionString.AddRight(ExtensionDateTime.ToStringYMD(file.ModifyDate).Replace("-", ""), "\\");
                        string errFilename = conf.ErrorPath + dayPath + file.FileName;
                        iasm.File.CreateDirectory(conf.ErrorPath + dayPath);
                        iasm.File.MoveFile(file.File, errFilename);
                        for (int i = 0; i < relatedFiles.Count; i++)
                        {
                            string relatedFilename = conf.ErrorPath + dayPath + iasm.File.GetFileName(relatedFiles[i]);
                            iasm.File.MoveFile(relatedFiles[i], relatedFilename);
                        }
                        iasm.File.SaveText(errFilename + ".error", log);
                    }
                }
                else if (ret.isSuccess == PoolResultFlag.Error_Delete)
                {
                    iasm.File.DeleteFile(file.File);
                    for (int i = 0; i < relatedFiles.Count; i++) iasm.File.DeleteFile(relatedFiles[i]);
                }
                if (!System.Diagnostics.Debugger.IsAttached)
                    iasm.File.AppendLine(conf.LogPath + "Error" + ExtensionDateTime.ToStringFileName(DateTime.Now, false, false) + ".txt", log, "");
                conf.Message("POOL Work [" + file.File + "] 처리 오류!! " + ret.Message.ToString(), Color.Red);
                conf.ErrorCount++;
            }
            if (conf.NeedCloseCheck != null)
            {
                // The caller's check and then conf.CloseCheck run after every file that got this
                // far, including Skip_NotTarget results.
                conf.NeedCloseCheck(file);
            }
            conf.CloseCheck();
            return ret;
        }

        /// <summary>
        /// 지정된 폴더(PoolPath)에 대상 파일(TargetFileExtension)이 생성되거나 PoolCheckTimer 주기마다 ProcessingAction으로 처리합니다.
        /// 처리에 성공한 파일은 삭제하고, 오류 파일은 ErrorPath로 이동하며 LogPath에 로그를 남깁니다.
        /// </summary>
        /// <param name="PoolPath"></param>
        /// <param name="ErrorPath"></param>
        /// <param name="LogPath"></param>
        /// <param name="TargetFileExtension"></param>
        /// <param name="PoolCheckTimer"></param>
        /// <param name="ProcessingAction"></param>
        /// <param name="messageFnc"></param>
        public PoolConfigData FilePool(string PoolPath, string ErrorPath, string LogPath,
            string TargetFileExtension , int PoolCheckTimer,
            /*목표파일,Success,Skip, Error*/
            Func<PoolConfigData, FileInfoData, PoolWorkResult> ProcessingAction,
            /*Message*/ Action<string, Color> messageFnc = null
        )
        {
            // Wraps a single folder in an array for the multi-folder overload.
            return FilePool(new string[] {PoolPath}, ErrorPath, LogPath, TargetFileExtension,
                            PoolCheckTimer, ProcessingAction, messageFnc);
        }

        public PoolConfigData FilePool(string[] PoolPath, string ErrorPath, string LogPath,
            string TargetFileExtension, int PoolCheckTimer,
            /*목표파일,Success,Skip Error*/
            Func<PoolConfigData, FileInfoData, PoolWorkResult> ProcessingAction,
            /*Message*/ Action<string, Color> messageFnc = null
            )
        {
            // Unlike MultiFilePool, one set of flags and one timer serve all folders, and each
            // pass scans every folder. The first pass runs on the calling thread before the timer
            // is created, so this method returns only after the files already waiting have been
            // processed.
            PoolConfigData conf = new PoolConfigData();
            conf.isPoolWork = false;
            conf.isPoolAdded = false;

            conf.CancelFlag = false;
            conf.PoolPath = PoolPath;
            conf.ErrorPath = ErrorPath;
            conf.LogPath = LogPath;
            conf.TargetFileExtension = TargetFileExtension;
            conf.PoolCheckTimer = PoolCheckTimer;
            conf.SuccessCount = 0;
            conf.ErrorCount = 0;
            conf.ProcessingAction = ProcessingAction;
            conf.messageFnc = messageFnc;


            if (PoolPath.Length != 0)
            {
                conf.FileWatcher = new FileSystemWatcherEx[PoolPath.Length];

                for (int i = 0; i < PoolPath.Length; i++)
                {
                    /*FileSystemWatcher 초기화 */
                    conf.FileWatcher[i] = new FileSystemWatcherEx();
                    iasm.File.CreateDirectory(PoolPath[i]);
                    conf.FileWatcher[i].Path = PoolPath[i];
                    conf.FileWatcher[i].Filter = TargetFileExtension;
                    conf.FileWatcher[i].NotifyFilter = NotifyFilters.FileName | NotifyFilters.LastWrite |
                                                       NotifyFilters.CreationTime | NotifyFilters.Security;
                    // The watcher carries the configuration so the shared Created handler can find
                    // it.
                    conf.FileWatcher[i].Tag = conf; //참조를 가지고 있어야 하므로 FileSystemWatcher에 conf을 저장해 놓고 필요시 꺼낸다.
                    conf.FileWatcher[i].Created += FileWatcher_Created;
                    conf.FileWatcher[i].EnableRaisingEvents = true;
                    conf.FileWatcher[i].IncludeSubdirectories = true;
                    conf.Message(
                        conf.FileWatcher[i].Path + " (" + conf.FileWatcher[i].Filter +
                            ") FileSystemWatcher 감시 시작", Color.Black);
                }
            }
            //폴더 감시 이전에 들어와 있던 파일을 처리하기 위한 초기화 PoolWork.

            conf.Message("초기화 풀을 작동합니다.", Color.Blue);
            PoolWork(conf);

            conf.Message("초기화 풀이 작동을 완료 하였습니다.", Color.Blue);

            conf.TimerPool = new TimerEx();
            conf.TimerPool.Tag = conf; //참조를 가지고 있어야 하므로 Timer에 conf을 저장해 놓고 필요시 꺼낸다.
            conf.TimerPool.Elapsed += TimerPool_Elapsed;
            // The timer starts only after the first pass has finished, so its first tick comes
            // PoolCheckTimer ms after that.
            conf.TimerPool.Interval = PoolCheckTimer;
            conf.TimerPool.Enabled = true;

            return conf;
        }

        private void TimerPool_Elapsed(object sender, ElapsedEventArgs e)
        {
            TimerEx tSender = (TimerEx) sender;
            PoolConfigData conf = (PoolConfigData) tSender.Tag;

            // A busy pool skips the tick without setting isPoolAdded; only new files trigger
            // another pass.
            if (!conf.isPoolWork)
            {
                PoolWork(conf);
            }
            else
            {
                conf.Message("타이머 풀이 작동이 Skip 처리되었습니다..", Color.Silver);
            }
        }

        private void FileWatcher_Created(object sender, FileSystemEventArgs e)
        {
            // Waits on the watcher's thread until the new file can be opened, polling every 500 ms
            // and giving up after 600 seconds, so files that are still being written are not
            // picked up.
            DateTime lastTime = DateTime.Now;
            while (true)
            {
                bool isLocked = iasm.File.IsFileLocked(e.FullPath);
                if (!isLocked) break;
                System.Threading.Thread.Sleep(500);
                if (DateTime.Now.Subtract(lastTime).TotalSeconds >= 600) break; //열리지 않는 경우 일정시간 후 강제 종료
            }

            FileSystemWatcherEx tSender = (FileSystemWatcherEx) sender;
            PoolConfigData conf = (PoolConfigData) tSender.Tag;

            if (!conf.isPoolWork)
            {
                PoolWork(conf);
            }
            else
            {
                conf.isPoolAdded = true;
                conf.Message("생성풀(" + e.FullPath + ")이 작동이 Skip 처리되었습니다..",
                                      Color.Silver);
            }
        }

        private void PoolWork(PoolConfigData conf)
        {
            // Passes over all folders and repeats while isPoolAdded was set during the pass.
            // Locked files are simply skipped, without setting isPoolAdded as MultiPoolWork does.
            if (conf.isPoolWork) return;
            conf.isPoolWork = true;
            conf.Message("전체 PoolWork이 시작 되었습니다..", Color.Black);
            do
            {
                for (int i = 0; i < conf.PoolPath.Length; i++)
                {
                    iasm.File.CreateDirectory(conf.PoolPath[i]);
                    iasm.File.CreateDirectory(conf.ErrorPath);
                    iasm.File.CreateDirectory(conf.LogPath);

                    FileInfoData[] files = iasm.File.ApiGetFiles(conf.PoolPath[i], conf.TargetFileExtension, "",
                                                               APiFileOrder.ModifyTimeAsc, false, null,
                                                               conf.messageFnc);
                    for (int j = 0; j < files.Length; j++)
                    {
                        if (iasm.File.IsFileLocked(files[j].File))
                        {
                            continue;
                        }
                        else
                        {
                            PoolWorkFile(conf, files[j]);
                            // CancelFlag is checked after each processed file and stops the rest
                            // of the current folder's list.
                            if (conf.CancelFlag)
                            {
                                conf.isPoolWork = false;
                                conf.Message("PoolWork이 취소 되었습니다..", Color.Black);
                                break;
                            }
                        }
                    } //for
                } //for
                // 추가 Request가 있는지 확인, 없으면 작업을 종료
                if (!conf.isPoolAdded) break;


                conf.Message("추가 Flag로 인해 다시 작업 시작 되었습니다..", Color.SteelBlue);
                conf.isPoolAdded = false;
            } while (true);

            conf.isPoolWork = false;
            conf.Message("전체 PoolWork이 완료 되었습니다..", Color.Black);
        }

        /// <summary>
        /// Sorts the result: isSkip only logs; isSuccess deletes the file and records whether the
        /// delete worked; anything else moves the file into ErrorPath, with no day subfolder,
        /// writes a ".error" note, and logs. isSkip is checked before isSuccess.
        /// </summary>
        private PoolWorkResult PoolWorkFile(PoolConfigData conf, FileInfoData file)
        {
            PoolWorkResult ret = conf.ProcessingAction(conf, file);
            if (ret.isSkip)
            {
                if (!System.Diagnostics.Debugger.IsAttached)
                    iasm.File.AppendLine(conf.LogPath + "Skiped" + ExtensionDateTime.ToStringFileName(DateTime.Now) + ".txt", ExtensionDateTime.ToStringFull(DateTime.Now) + "\t" + file, "");
                conf.Message("POOL Work 완료 [" + file + "] Skip 처리 성공",Color.SteelBlue);
                conf.SkipCount++;
            }
            else if (ret.isSuccess)
            {
                iasm.File.DeleteFile(file.File);
                file.isDeleted = !iasm.File.FileExist(file.File, true);

                if (!System.Diagnostics.Debugger.IsAttached)
                    iasm.File.AppendLine(conf.LogPath + "Success" + ExtensionDateTime.ToStringFileName(DateTime.Now) + ".txt", ExtensionDateTime.ToStringFull(DateTime.Now) + "\t" + file, "");
                conf.Message("POOL Work 완료 [" + file + "] 처리 성공", Color.SteelBlue);
                conf.SuccessCount++;
            }
            else
            {
                string log = ExtensionDateTime.ToStringFull(DateTime.Now) + "\t" + file + "\t" +
                             ret.ErrorMessage.ToString();
                if (ExtensionString.ToTrim(conf.ErrorPath) != "")
                {
                    // The error file name is ErrorPath plus the file name, so ErrorPath needs a
                    // trailing backslash; this overload does not add one.
                    string errFilename = conf.ErrorPath + file.FileName;
                    iasm.File.MoveFile(file.File, errFilename);
                    iasm.File.SaveText(errFilename + ".error", log);
                }

                if (!System.Diagnostics.Debugger.IsAttached)
                    iasm.File.AppendLine(conf.LogPath + "Error" + ExtensionDateTime.ToStringFileName(DateTime.Now) + ".txt", log, "");
                conf.Message("POOL Work [" + file + "] 처리 오류!! " + ret.ErrorMessage, Color.Red);
                conf.ErrorCount++;
            }
            return ret;
        }

        public void PreLoadControl(Control items)
        {
            // Puts the control inside a FrmPreLoadControl and shows it once, then returns it to
            // its original parent and dock. The control is created and laid out inside a real
            // window before it is used elsewhere. A control with no size gets 100×100 so it has
            // something to lay out.
            Control origParent = items.Parent;
            DockStyle origDock = items.Dock;

            if (items.Width <= 0 || items.Height <= 0) items.Size = new Size(100, 100);

            FrmPreLoadControl tempForm = new FrmPreLoadControl();

            items.Parent = tempForm;
            items.Dock = DockStyle.Fill;//켜질때까지 기다리기 위해
            tempForm.Show();
            // Pumps messages until the temporary form signals its waitEvent, so the control has
            // been shown inside it before it is moved back.
            while (true)
            {
                iasm.DoEvents();
                if (tempForm.waitEvent.WaitOne(100))
                {
                    break;
                }
            }
            // A control that had no parent ends up with none again.
            items.Parent = origParent;
            items.Dock = origDock;

            tempForm.Close();
            tempForm = null;
        }


        public void PreLoadInform(Form items)
        {
            // WinForms allows a Form to be parented only after TopLevel is set to false, so this
            // must come before Parent is assigned. The form stays non-top-level afterwards.
            items.TopLevel = false;
            Control origParent = items.Parent;
            FrmPreLoadControl tempForm = new FrmPreLoadControl();

            items.Parent = tempForm;
            tempForm.Show();
            while (true)
            {
                iasm.DoEvents();
                if (tempForm.waitEvent.WaitOne(100))
                {
                    break;
                }
            }
            items.Parent = origParent;
            tempForm.Close();
            tempForm = null;
        }

        /// <summary>
        /// browser에서 Js를 실행시키고 쿠키처리가 별도 Thread에서 실행되고 완료되기전 오류를 내고 빠져나가므로
        /// 브라우저가 종료된 후 SleepTimeMil만큼 강제 Sleep 시킵니다.
        /// </summary>
        /// <param name="browser"></param>
        /// <param name="args"></param>
        /// <param name="SleepTimeMil"></param>
        /// <param name="MaxTimeOutMil"></param>
        /// <returns></returns>
        public bool RunCookieSetBrowser(BROWSER browser, string args, int SleepTimeMil, int MaxTimeOutMil)
        {
            // Starts a browser with args and waits for it to close itself, pumping messages, for
            // up to MaxTimeOutMil ms. After a normal exit it sleeps SleepTimeMil ms, then closes
            // or kills whatever is left. The result is true only when the browser exited before
            // the timeout. A browser value not listed below leaves the file name empty, Start
            // throws, and the result is false.
            bool bResult = false;
            string fileName = "";
            ProcessStartInfo startInf = new ProcessStartInfo();
            startInf.FileName = fileName;
            startInf.Arguments = args;
            if (browser == BROWSER.InternetExplorer)
            {
                startInf.WindowStyle = ProcessWindowStyle.Hidden;
                startInf.CreateNoWindow = true;
                fileName = "iexplore.exe";
            }
            else if (browser == BROWSER.Chrome)
            {
                // Chrome is started minimized rather than hidden.
                startInf.WindowStyle = ProcessWindowStyle.Minimized;
                startInf.CreateNoWindow = false;
                fileName = "chrome.exe";
            }
            else if (browser == BROWSER.FireFox)
            {
                startInf.WindowStyle = ProcessWindowStyle.Hidden;
                startInf.CreateNoWindow = true;
                fileName = "firefox.exe";
            }
            startInf.FileName = fileName;
            startInf.UseShellExecute = true;
            //프로그램을 구동합니다.
            try
            {
                System.Diagnostics.Process pProcess = System.Diagnostics.Process.Start(startInf);

                bool bTimeOut = false;
                DateTime lastDateTime = DateTime.Now;
                // The loop pumps with Application.DoEvents and has no sleep, so it spins until the
                // browser exits or the timeout passes.
                while (!pProcess.HasExited)
                {
                    Application.DoEvents();

                    if (DateTime.Now.Subtract(lastDateTime).TotalMilliseconds >= MaxTimeOutMil)
                    {
                        bTimeOut = true;
                        // For Firefox, a timeout usually means the page could not close the window
                        // by script, so the user is shown the about:config setting that allows it.
                        if (browser == BROWSER.FireFox)
                        {
                            StringWriter sbAddonMsg = new StringWriter();
                            sbAddonMsg.WriteLine("please set your firefox browser:");
                            sbAddonMsg.WriteLine("");
                            sbAddonMsg.WriteLine(" 1.input \"about:config \" to your firefox address bar and enter;");
                            sbAddonMsg.WriteLine("");
                            sbAddonMsg.WriteLine(" 2.make sure your \"dom.allow_scripts_to_close_windows\" is true");

                            MessageBox.Show(sbAddonMsg.ToString(), "Error", MessageBoxButtons.OK,
                                            MessageBoxIcon.Hand);
                        }
                        break;
                    }
                }
                // The extra sleep runs only after a normal exit, giving background cookie work
                // time to finish, as the summary describes.
                if (SleepTimeMil > 0 && !bTimeOut)
                    System.Threading.Thread.Sleep(SleepTimeMil);

                try
                {
                    pProcess.CloseMainWindow();
                }
                catch
                {
                }
                try
                {
                    pProcess.Kill();
                }
                catch
                {
                }
                try
                {
                    pProcess.Close();
                }
                catch
                {
                }

                if (bTimeOut)
                {
                    bResult = false;
                }
                else
                {
                    bResult = true;
                }
            }
            catch
            {
            }
            return bResult;
        }

        /// <summary>
        /// 나 자신을 제외한 같은 (또는 미완료된) 프로그램을 Close합니다.
        /// </summary>
        /// <returns></returns>
        public int ClosePrevProgram(bool Debug = false, int WaitMilli = 0)
        {
            // Asks every other process with the same process name (not the same path) to close its
            // main window and waits for it: with no limit when WaitMilli is 0, otherwise up to
            // WaitMilli ms each. Returns how many other instances were found, not how many
            // actually exited.
            int prevPGMCount = 0;
            System.Diagnostics.Process currentProcess = System.Diagnostics.Process.GetCurrentProcess();
            string myName = currentProcess.ProcessName;
            System.Diagnostics.Process[] prevSameProcess = System.Diagnostics.Process.GetProcessesByName(myName);
            for (int i = 0; i < prevSameProcess.Length; i++)
            {
                if (currentProcess.Id == prevSameProcess[i].Id)
                {
                    //Nothing
                }
                else
                {
                    prevPGMCount++;
                    string prevTitle = "";
                    try
                    {
                        prevTitle = prevSameProcess[i].MainWindowTitle;
                    }
                    catch
                    {
                    }
                    try
                    {
                        prevSameProcess[i].CloseMainWindow();
                    }
                    catch
                    {
                    }
                    // With Debug set, a message box reports each instance before and after the
                    // wait, which also pauses the loop until the user clicks OK.
                    if (Debug) MessageBox.Show(prevTitle + "을 닫습니다. 같은 이름 개수=" + prevSameProcess.Length + "개, 내ID=" + currentProcess.Id + ", 이전ID=" + prevSameProcess[i].Id);
                    if (WaitMilli == 0)
                    {
                        prevSameProcess[i].WaitForExit();
                    }
                    else
                    {
                        prevSameProcess[i].WaitForExit(WaitMilli);
                    }
                    if (Debug) MessageBox.Show(prevTitle + "을 닫았습니다");
                }
            }
            return prevPGMCount;
        }

        public List<CadProgramInfo> SearchingCAD()
        {
            List<CadProgramInfo> ret = new List<CadProgramInfo>();

            SearchingCAD(ret, @"SOFTWARE\Autodesk\AutoCAD\", "acad.exe");

            // Results are sorted by ascending VerNumber after the registry search.
            ret = ret.OrderBy(x => x.VerNumber).ToList();
            return ret;
        }

        /// <summary>
        /// Walks two levels of subkeys under cadRoot, first in HKLM and then in HKCU, and adds each
        /// product whose executable exists on disk. Duplicates by executable path, ignoring case,
        /// are skipped. A single try covers each hive, so the first registry error ends the search
        /// in that hive.
        /// </summary>
        public void SearchingCAD(List<CadProgramInfo> ret, string cadRoot, string exeName)
        {
            {
                //로칼 머신 SW
                try
                {
                    RegistryKey lmBase = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(cadRoot);
                    string[] lmSubKeys1 = lmBase.GetSubKeyNames();
                    lmBase.Close();
                    for (int i = 0; i < lmSubKeys1.Length; i++)
                    {
                        string command = cadRoot + lmSubKeys1[i] + @"\";
                        RegistryKey lmBase2 = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(command);
                        string[] lmSubKeys2 = lmBase2.GetSubKeyNames();
                        lmBase2.Close();
                        for (int j = 0; j < lmSubKeys2.Length; j++)
                        {
                            string command2 = command + lmSubKeys2[j] + @"\";
                            string foundExeName = "";
                            RegistryKey lmBase3 = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(command2);
                            string regLocation = "";
                            /*검사 1 Location 항목*/
                            try
                            {
                                // The folder comes from Location, or from AcadLocation when
                                // Location is empty; the path to exeName is kept only if that file
                                // exists.
                                regLocation = ExtensionObject.ToTrim(lmBase3.GetValue("Location"), "");
                            }
                            catch
                            {
                            }
                            string regAcLocation = "";
                            /*검사 2 AcadLocation 항목*/
                            try
                            {
                                regAcLocation = ExtensionObject.ToTrim(lmBase3.GetValue("AcadLocation"), "");
                            }
                            catch
                            {
                            }
                            lmBase3.Close();
                            if (regLocation != "")
                            {
                                foundExeName = ExtensionString.AddRight(regLocation, @"\") + exeName;
                                if (!iasm.File.FileExist(foundExeName, true)) foundExeName = "";
                            }
                            else if (regAcLocation != "")
                            {
                                foundExeName = ExtensionString.AddRight(regAcLocation, @"\") + exeName;
                                if (!iasm.File.FileExist(foundExeName, true)) foundExeName = "";
                            }
                            if (foundExeName != "")
                            {
                                bool alreadyIn = false;
                                for (int k = 0; k < ret.Count; k++)
                                {
                                    if (ExtensionString.ToTrimLower(ret[k].CadExe) ==
                                        ExtensionString.ToTrimLower(foundExeName))
                                    {
                                        alreadyIn = true;
                                        break;
                                    }
                                }
                                if (!alreadyIn)
                                    ret.Add(new CadProgramInfo(lmSubKeys2[j], foundExeName,
                                                           command2 + @"Applications\"));
                            }
                        }
                    }
                }
                catch
                {
                }

                //사용자 settings
                try
                {
                    RegistryKey lmBase = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(cadRoot);
                    string[] lmSubKeys1 = lmBase.GetSubKeyNames();
                    lmBase.Close();
                    for (int i = 0; i < lmSubKeys1.Length; i++)
                    {
                        string command = cadRoot + lmSubKeys1[i] + @"\";
                        RegistryKey lmBase2 = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(command);
                        string[] lmSubKeys2 = lmBase2.GetSubKeyNames();
                        lmBase2.Close();
                        for (int j = 0; j < lmSubKeys2.Length; j++)
                        {
                            string command2 = command + lmSubKeys2[j] + @"\";
                            string foundHelpExe = "";
                            RegistryKey lmBase3 = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(command2);
                            /*검사 1 NFWFile*/
                            string regNFWFile = "";
                            try
                            {
                                regNFWFile = ExtensionObject.ToTrim(lmBase3.GetValue("NFWFile"), "");
                            }
                            catch
                            {
                            }
                            lmBase3.Close();
                            if (regNFWFile != "")
                            {
                                // The program folder is taken from NFWFile up to "\help"; for
                                // example, C:\X\help\a.chm gives C:\X\ + exeName.
                                if (regNFWFile.indexOfEx(@"\help") >= 0)
                                    foundHelpExe = regNFWFile.Substring(0, regNFWFile.indexOfEx(@"\help") + 1) + exeName;
                                if (!iasm.File.FileExist(foundHelpExe, true)) foundHelpExe = "";
                            }
                            if (foundHelpExe == "")
                            {
                                /*검사 2 AcMr LOADER*/
                                try
                                {
                                    // As a fallback, the LOADER value under the product's
                                    // Applications\AcMr key is read from HKLM, not HKCU, and its
                                    // folder is used.
                                    RegistryKey lmBase4 =
                                        Microsoft.Win32.Registry.LocalMachine.OpenSubKey(command2 + @"Applications\AcMr\");
                                    string loadEXe = ExtensionObject.ToTrim(lmBase4.GetValue("LOADER"), "");
                                    lmBase4.Close();
                                    if (loadEXe != "") foundHelpExe = iasm.File.GetFilePath(loadEXe) + exeName;
                                    if (!iasm.File.FileExist(foundHelpExe, true)) foundHelpExe = "";
                                }
                                catch
                                {
                                }
                            }
                            if (foundHelpExe != "")
                            {
                                bool alreadyIn = false;
                                for (int k = 0; k < ret.Count; k++)
                                {
                                    if (ExtensionString.ToTrimLower(ret[k].CadExe) ==
                                        ExtensionString.ToTrimLower(foundHelpExe))
                                    {
                                        alreadyIn = true;
                                        break;
                                    }
                                }
                                if (!alreadyIn)
                                    ret.Add(new CadProgramInfo(lmSubKeys2[j], foundHelpExe,
                                                           command2 + @"Applications\"));
                            }
                        }
                    }
                }
                catch
                {
                }
            }
        }

        public void RegisterCADApp(CadProgramInfo selectedCad, string sAppName, string sAppPath)
        {
            // Registers a loadable application for the selected CAD product in HKCU, then in HKLM
            // when the parent key opens there. The Applications key is created if missing, then
            // the sAppName subkey is written with description, load flags, loader path and managed
            // flag. Both branches write the same values.
            string regPath1 = iasm.File.RemoveLastFilePath(selectedCad.RegAppPath);
            // The parent of the stored Applications path is opened for writing, so the
            // Applications subkey can be created when it is missing.
            RegistryKey regAc = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(regPath1, true);

            string[] regAppAlready = regAc.GetSubKeyNames();
            bool hasApps = iasm.Identify.isExistInArray(regAppAlready, "Applications");
            if (!hasApps)
            {
                regAc.CreateSubKey("Applications");
            }
            regAc.Close();
            RegistryKey regAppAc = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(selectedCad.RegAppPath, true);
            string[] appAppAlready = regAppAc.GetSubKeyNames();
            bool hasSpecificApp = iasm.Identify.isExistInArray(appAppAlready, sAppName);
            if (!hasSpecificApp)
            {
                RegistryKey getAppName = regAppAc.CreateSubKey(sAppName);
                getAppName.SetValue("DESCRIPTION", sAppName, RegistryValueKind.String);
                getAppName.SetValue("LOADCTRLS", 0xE, RegistryValueKind.DWord);
                getAppName.SetValue("LOADER", sAppPath, RegistryValueKind.String);
                getAppName.SetValue("MANAGED", 1, RegistryValueKind.DWord);
                getAppName.Close();
            }
            else
            {
                RegistryKey getAppName = regAppAc.OpenSubKey(sAppName, true);
                getAppName.SetValue("DESCRIPTION", sAppName, RegistryValueKind.String);
                getAppName.SetValue("LOADCTRLS", 0xE, RegistryValueKind.DWord);
                getAppName.SetValue("LOADER", sAppPath, RegistryValueKind.String);
                getAppName.SetValue("MANAGED", 1, RegistryValueKind.DWord);
                getAppName.Close();
            }
            regAppAc.Close();


            //로컬 머신에도 등록한다.
            RegistryKey regAcI = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(regPath1, true);
            if (regAcI != null)
            {
                string[] regAppAlready1 = regAcI.GetSubKeyNames();
                bool hasApps1 = iasm.Identify.isExistInArray(regAppAlready1, "Applications");
                if (!hasApps1)
                {
                    regAcI.CreateSubKey("Applications");
                }
                regAcI.Close();
                RegistryKey regAppAc1 = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(selectedCad.RegAppPath, true);
                string[] appAppAlready1 = regAppAc1.GetSubKeyNames();
                bool hasSpecificApp1 = iasm.Identify.isExistInArray(appAppAlready1, sAppName);
                if (!hasSpecificApp1)
                {
                    RegistryKey getAppName1 = regAppAc1.CreateSubKey(sAppName);
                    getAppName1.SetValue("DESCRIPTION", sAppName, RegistryValueKind.String);
                    getAppName1.SetValue("LOADCTRLS", 0xE, RegistryValueKind.DWord);
                    getAppName1.SetValue("LOADER", sAppPath, RegistryValueKind.String);
                    getAppName1.SetValue("MANAGED", 1, RegistryValueKind.DWord);
                    getAppName1.Close();
                }
                else
                {
                    RegistryKey getAppName1 = regAppAc1.OpenSubKey(sAppName, true);
                    getAppName1.SetValue("DESCRIPTION", sAppName, RegistryValueKind.String);
                    getAppName1.SetValue("LOADCTRLS", 0xE, RegistryValueKind.DWord);
                    getAppName1.SetValue("LOADER", sAppPath, RegistryValueKind.String);
                    getAppName1.SetValue("MANAGED", 1, RegistryValueKind.DWord);
                    getAppName1.Close();
                }
                regAppAc1.Close();
            }
        }

        public void CheckComponent(string componentfile, string installLocation)
        {
            //주의 실행되는 파일의 경우 파일이 잠겨서 업데이트 되지 않아 오류가 발생할 수 있다.
            bool existsPath = false;
            if (componentfile.indexOfEx(@"\") >= 0) existsPath = true;
            string datText = componentfile;
            string sourceFile = iasm.Module.AppPath() + @"Data\Component\" + componentfile;

            if (existsPath)
            {
                sourceFile = componentfile;
                datText = iasm.File.GetFileName(sourceFile);
            }
            string destLocation = installLocation;
            string version1 = iasm.File.OpenText(sourceFile + ".txt");
            // installLocation is joined directly with the file name, so it needs a trailing
            // backslash.
            string version2 = iasm.File.OpenText(destLocation + datText + ".txt");
            if (iasm.File.FileExist(sourceFile, true))
            {
                if (version1 != version2)
                {
                    iasm.File.CreateDirectory(destLocation);
                    // A .zip is unpacked into installLocation; any other file is copied there
                    // under its own name.
                    if (iasm.File.GetFileExtension(datText, true).ToTrimLower() == "zip")
                    {
                        iasm.Zip.UnZip(sourceFile, destLocation, true);
                    }
                    else
                    {
                        iasm.File.CopyFile(sourceFile, destLocation + datText, true);
                    }
                    iasm.File.SaveText(destLocation + datText + ".txt", version1);
                }
            }
            else
            {
                // Without a source file, a warning appears only when no version was ever recorded
                // at the target; an earlier install stays silent.
                if (version2 == "")
                {
                    MessageBox.Show("컴포넌트 설치에 실패하였습니다. 컴포넌트가 포함된 패키지를 요청하십시요. PC에 해당 컴포넌트(" + iasm.File.GetFileOnlyName(componentfile) + ")가 설치되어 있지 않으면 정상 작동되지 않을수 있습니다.", "설치버전", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
            }
            string sEnvPath = installLocation;
            // SetEnvironmentVariable with two arguments changes only this process's environment,
            // so the extra PATH entry is seen by this process and the children it starts.
            Environment.SetEnvironmentVariable("PATH", ExtensionString.AddRight(Environment.GetEnvironmentVariable("PATH"), ";") + sEnvPath);
        }

        public void MinimizeGCRelease()
        {
            // Shrinks this process's memory use. It changes the working-set limits, asks Windows
            // to trim the working set, and then forces several full garbage collections.
            System.Diagnostics.Process proc = System.Diagnostics.Process.GetCurrentProcess();
            
            //이 블럭에서 환경에 따라 오류가 발생할 수 있음.
            try
            {
                // Each limit is lowered by one byte; if the environment rejects the change, fixed
                // limits are set instead in the catch block.
                proc.MaxWorkingSet = (IntPtr) ((int) proc.MaxWorkingSet - 1);
                proc.MinWorkingSet = (IntPtr) ((int) proc.MinWorkingSet - 1);
            }
            catch (Exception)
            {
                proc.MaxWorkingSet = (IntPtr)1413120;
                proc.MinWorkingSet = (IntPtr)204800;
            }

            IntPtr pHandle = API.GetCurrentProcess();
            // Passing -1 for both sizes asks Windows to remove as many pages as possible from this
            // process's working set.
            API.SetProcessWorkingSetSize(pHandle, -1, -1);

            #region De-GarbageMulberry
            // The added memory pressure makes the following collections more likely to be full
            // ones; the same amount is removed again at the end, so the pressure does not stay.
            GC.AddMemoryPressure(50000);
            GC.Collect();
            GC.WaitForPendingFinalizers();
            GC.Collect();
            GC.WaitForFullGCComplete();
            GC.Collect();
            GC.RemoveMemoryPressure(50000);
            #endregion
        }
        #endregion
    }
}
