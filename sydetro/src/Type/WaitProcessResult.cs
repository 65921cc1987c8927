/*
 * Holds results for process handling. WaitProcessResult reports success or an error message.
 * ProcessData is a serializable snapshot of a Process: name, module, path and window title
 * lowercased, plus id, machine name, start time, processor time and working set.
 */
using sydetro;
using System;
using System.Diagnostics;
using System.Management;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace sydetro.Type
{
    public class WaitProcessResult
    {
        public bool isSuccess;
        public string ErrorMessage;
    }

    [Serializable]
    public class ProcessData
    {
        public bool isValid;
        public string ErrorMessage;

        public string ProcessName;
        public string ModuleName;
        public string FileName;
        public string ProcessWindowTitle;
        public TimeSpan TotalProcessorTime;
        public DateTime StartTime;
        public long WorkingSet;
        public int Id;
        public string MachineName;

        /// <summary>
        /// Parameterless constructor for serializers; every field keeps its type default.
        /// </summary>
        public ProcessData()
        {
        }
        /// <summary>
        /// Defaults are assigned first, so any failure still leaves defined values. Name, module,
        /// path and title each have their own try and stay empty when unreadable. Id, MachineName,
        /// StartTime, processor time and working set share one try. The first of them to throw, for
        /// example StartTime on an exited or inaccessible process, skips the rest and leaves
        /// isValid false, while values already assigned are kept. A null pData also ends with
        /// isValid false.
        /// </summary>
        public ProcessData(System.Diagnostics.Process pData)
        {
            isValid = false;
            ProcessName = "";
            ModuleName = "";
            FileName = "";
            ProcessWindowTitle = "";
            Id = 0;
            MachineName = "";
            StartTime = DateTime.Now;
            TotalProcessorTime = new TimeSpan();
            WorkingSet = 0;

            try
            {
                try { ProcessName = pData.ProcessName.ToTrimLower(); }
                catch { }
                try { ModuleName = pData.MainModule.ModuleName.Trim().ToLower(); }
                catch { }
                try { FileName = pData.MainModule.FileName.Trim().ToLower(); }
                catch { }
                try { ProcessWindowTitle = pData.MainWindowTitle.Trim().ToLower(); }
                catch { }
                Id = pData.Id;
                MachineName = pData.MachineName;
                StartTime = pData.StartTime;
                TotalProcessorTime = pData.TotalProcessorTime;
                WorkingSet = pData.WorkingSet64;
                isValid = true;
            }
            catch
            {
                isValid = false;
            }
        }
    }
}
