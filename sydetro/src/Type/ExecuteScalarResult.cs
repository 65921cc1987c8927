/*
 * A serializable scalar query result holding the raw object plus DateTime, int, float and string
 * forms, with error, connection and SQL error fields.
 */
using System;

namespace sydetro.Type {
    [Serializable]
    public struct ExecuteScalarResult {
        public bool Error;
        public object Result;
        public DateTime ResultDateTime;
        public int ResultInt;
        public float ResultFloat;
        public string ResultString;
        public bool DBConnection;
        public bool SqlError;
        public string SqlException;
    }
}
