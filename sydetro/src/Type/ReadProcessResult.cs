/*
 * Result of running an external program: the file name and arguments, a success flag, error text,
 * the captured output and error streams, and the Process itself.
 */
using System;
using System.Diagnostics;
using System.Xml.Serialization;

namespace sydetro.Type
{
    public class ReadProcessResult
    {
        public string fileName;
        public string argument;

        public bool isSuccess;
        public string ErrorMessage;
        public string MessageStream;
        public string ErrorStream;
        /// <summary>
        /// Setting this also takes a ProcessData snapshot of the process. XML output therefore
        /// keeps that copy while the Process itself is skipped.
        /// </summary>
        [XmlIgnore]
        public Process retProcess
        {
            get
            {
                return _retProcess;
            }
            set
            {
                _retProcess = value;
                retProcessData = new ProcessData(value);
            }
        }
        [XmlIgnore]
        private Process _retProcess = null;
        public ProcessData retProcessData = new ProcessData();
    }
}
