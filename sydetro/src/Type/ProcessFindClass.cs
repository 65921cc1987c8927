/*
 * Scans the running processes for the first one matching a target given as a full executable path,
 * a file name or a window title. Callers set FileName and WindowTitle, call FindProcess, and read
 * isFindProcess, ResultProcess, AllProcess and the allProcess text dump. Events is signaled when
 * the scan ends, so another thread can wait on it. GetFileName and GetFileOnlyName cut backslash
 * paths down to names for the comparisons.
 */
using System;
using System.IO;

namespace sydetro.Type
{
    public class ProcessFindClass
    {
        /// <summary>
        /// Filled by FindProcess with one line per scanned process: process name, module name,
        /// module path and window title, lowercased and joined by "||". Lines exist only for
        /// processes reached before a match.
        /// </summary>
        public StringWriter allProcess;
        public string FileName;
        public string WindowTitle;
        public bool SaveDebugText = false;
        /// <summary>
        /// Auto-reset event that starts unsignaled. Each FindProcess call that reaches its end sets
        /// it once, releasing one waiter.
        /// </summary>
        public System.Threading.AutoResetEvent Events = new System.Threading.AutoResetEvent(false);
        /// <summary>
        /// Returns the text after the last backslash, for example C:\a\b.exe gives b.exe. Input
        /// without a backslash comes back unchanged.
        /// </summary>
        public string GetFileName(string fullPath)
        {
            string ret;
            ret = fullPath;
            if (fullPath.LastIndexOf("\\") >= 0)
            {
                ret = fullPath.Substring(fullPath.LastIndexOf("\\") + 1);
                return ret;
            }
            else
            {
                return fullPath;
            }
        }
        /// <summary>
        /// Drops the folders, then cuts at the first dot, not the last. For example,
        /// C:\x\app.v2.exe gives app.
        /// </summary>
        public string GetFileOnlyName(string fullPath)
        {
            string ret;
            ret = fullPath;
            if (fullPath.IndexOf("\\") >= 0)
            {
                ret = GetFileName(fullPath);
            }
            if (ret.IndexOf(".") >= 0)
            {
                ret = ret.Substring(0, ret.IndexOf("."));
            }
            return ret;
        }
        /// <summary>
        /// FileName and WindowTitle must be non-null, since both are searched and lowercased
        /// without checks.
        /// </summary>
        public void FindProcess()
        {
            int cnt;
            string FileNamePath, FileExtName, OnlyFileName, WindowTitle2;
            string FileNamePathTemp, FileExtNameTemp, wintitleTemp, temp;
            System.Diagnostics.Process CurProcces;
            System.Diagnostics.Process upTarget;

            FileNamePath = "";
            FileExtName = "";
            WindowTitle2 = WindowTitle;
            OnlyFileName = "";
            // Resets the outputs, so a search with no match leaves isFindProcess false and
            // ResultProcess null.
            isFindProcess = false;
            ResultProcess = null;



            bool tempIsOnlyFileName = true;

            // A backslash marks FileName as a full path, which is compared with the module path; a
            // bare name is compared with module and process names.
            if (FileName.IndexOf("\\") >= 0)
                tempIsOnlyFileName = false;

            if (tempIsOnlyFileName)
            {
                FileNamePath = "";
                FileExtName = FileName;
            }
            else
            {
                FileNamePath = FileName;
                FileExtName = GetFileName(FileNamePath);
            }

            FileNamePath = FileNamePath.ToLower().Trim();
            FileExtName = FileExtName.ToLower().Trim();
            WindowTitle2 = WindowTitle2.ToLower().Trim();
            // For example, "Notepad.EXE" gives FileExtName "notepad.exe" and OnlyFileName
            // "notepad". The second can equal ProcessName, which has no extension.
            OnlyFileName = GetFileOnlyName(FileExtName);

            System.Diagnostics.Process thisproc = System.Diagnostics.Process.GetCurrentProcess();


            AllProcess = System.Diagnostics.Process.GetProcesses();
            allProcess = new StringWriter();

            bool isEmptyTarget = false;

            // With all three targets empty, the loop only records processes and never matches.
            if (FileExtName == "" && FileNamePath == "" && WindowTitle2 == "")
            {
                isEmptyTarget = true;
            }

            StringWriter sw = new StringWriter();

            for (cnt = 0; cnt < AllProcess.Length; cnt++)
            {
                CurProcces = AllProcess[cnt];
                FileNamePathTemp = "";
                FileExtNameTemp = "";
                wintitleTemp = "";
                temp = "";

                // Each property is read in its own try, so an access failure, such as MainModule
                // on a process that cannot be opened, leaves only that value empty.
                try
                {
                    FileNamePathTemp = CurProcces.ProcessName.Trim().ToLower();
                }
                catch { }

                try
                {
                    FileExtNameTemp = CurProcces.MainModule.ModuleName.Trim().ToLower();
                }
                catch { }

                try
                {
                    temp = CurProcces.MainModule.FileName.Trim().ToLower();
                }
                catch { }

                try
                {
                    wintitleTemp = CurProcces.MainWindowTitle.Trim().ToLower();
                }
                catch { }
               

                allProcess.Write(FileNamePathTemp);
                allProcess.Write("||");
                allProcess.Write(FileExtNameTemp);
                allProcess.Write("||");
                allProcess.Write(temp);
                allProcess.Write("||");
                allProcess.Write(wintitleTemp);
                allProcess.Write("\r\n");

                sw.WriteLine(FileNamePathTemp + "\t" + FileExtNameTemp + "\t" + temp + "\t" + wintitleTemp);

                // Criteria are tried in the order path, name, title. Only the first one whose
                // target and process value are both non-empty is applied to a process, and a miss
                // moves to the next process without trying the rest. When a full path is given but
                // a process's module path cannot be read, the name comparison is used for that
                // process instead.
                if (isEmptyTarget == false)
                {

                    if (FileNamePath != "" && temp != "")
                    {
                        if (FileNamePath == temp)
                        {
                            isFindProcess = true;
                            upTarget = CurProcces;
                            ResultProcess = upTarget;
                            break;
                        }
                        continue;
                    }
                    else if (FileExtName != "" && (FileExtNameTemp != "" || FileNamePathTemp != ""))
                    {
                        // Accepts the target file name equal to the module name or the process
                        // name, or the extensionless name equal to the process name.
                        if (FileExtName == FileExtNameTemp || FileExtName == FileNamePathTemp || OnlyFileName == FileNamePathTemp)
                        {
                            isFindProcess = true;
                            upTarget = CurProcces;
                            ResultProcess = upTarget;
                            break;
                        }
                        continue;
                    }
                    else if (WindowTitle2 != "" && wintitleTemp != "")
                    {
                        if (WindowTitle2 == wintitleTemp)
                        {
                            isFindProcess = true;
                            upTarget = CurProcces;
                            ResultProcess = upTarget;
                            break;
                        }
                        continue;
                    }
                }
                // Reached only when no criterion applied to this process, because each applied
                // criterion ends in break or continue.
                iasm.DoEvents(false);
            }


            // Set whether or not a match was found.
            this.Events.Set();

        }

        /// <summary>
        /// Outputs of FindProcess. AllProcess keeps the whole snapshot taken with
        /// Process.GetProcesses.
        /// </summary>
        public bool isFindProcess = false;
        public System.Diagnostics.Process ResultProcess = null;
        public System.Diagnostics.Process[] AllProcess = null;
    }


}
