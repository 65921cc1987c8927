/*
 * XML read outcome: status, the object with its type, a message and a backup-restored flag.
 */
using System;

namespace sydetro.Type
{
    public struct ReadXMLResult
    {
        public bool isSuccess;
        public object result;
        public System.Type returnType;
        public string returnMessage;
        public string fileName;
        public bool isBackupRestored;
    }
}
