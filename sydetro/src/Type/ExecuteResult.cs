/*
 * A serializable command outcome holding success and executed flags, the SQL and error texts, the
 * error type, identity, table key, ExeType and SettingType.
 */
using System;

namespace sydetro.Type {
    [Serializable]
    public struct ExecuteResult {
        public bool isSuccess;
        public bool isExectued;
        public string SQL;
        public string ERROR;
        public string ERRORN;
        public SQLExceptionType ERRORTYPE;
        public int IDENTITY;
        public int TableKey;
        public CommanderType ExeType;
        public CommanderType SettingType;
    }
}
