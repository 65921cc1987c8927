using System;
using System.Data;
using System.Data.Common;

namespace Dalderex.Data.ZalnoNex
{
    /// <summary>
    /// Connection over the native CLI. The connection string is given to SQLDriverConnect as it is
    /// (DSN, Database, UID, PWD, PORT, NLS_USE); NLS_USE chooses the session encoding.
    /// </summary>
    public class DalderexConnection : DbConnection
    {
        private string mConnectionString;
        /// <summary>
        /// State only ever holds Closed or Open. Open sets Open only after the driver connect
        /// succeeds, so a failed Open leaves it Closed.
        /// </summary>
        private ConnectionState mState = ConnectionState.Closed;
        private SqlHandle mEnvHandle;
        private SqlDbcHandle mDbcHandle;

        public DalderexConnection()
        {
            mConnectionString = "";
        }

        public DalderexConnection(string aConnectionString)
        {
            mConnectionString = aConnectionString;
        }

        internal SqlDbcHandle DbcHandle
        {
            get { return mDbcHandle; }
        }

        public override string ConnectionString
        {
            get { return mConnectionString; }
            set
            {
                // Database and DataSource re-parse this string, so changing it while open would
                // make them disagree with the live session.
                if (mState != ConnectionState.Closed)
                {
                    throw new InvalidOperationException("The connection string can not be changed while the connection is open.");
                }
                mConnectionString = value;
            }
        }

        /// <summary>
        /// Parses the current string on every call. DbConnectionStringBuilder matches keys
        /// case-insensitively, and a missing key gives "" rather than null.
        /// </summary>
        private string GetOption(string aKey)
        {
            DbConnectionStringBuilder lBuilder = new DbConnectionStringBuilder();
            lBuilder.ConnectionString = mConnectionString;
            object lValue;
            return lBuilder.TryGetValue(aKey, out lValue) ? Convert.ToString(lValue) : "";
        }

        public override string Database
        {
            get { return GetOption("Database"); }
        }

        public override string DataSource
        {
            get { return GetOption("DSN"); }
        }

        public override ConnectionState State
        {
            get { return mState; }
        }

        public override string ServerVersion
        {
            get
            {
                if (mState != ConnectionState.Open)
                {
                    throw new InvalidOperationException("The connection is not open.");
                }

                byte[] lBuf = new byte[256];
                short lLen;
                mDbcHandle.Check(DalderexCLI.SQLGetInfo(mDbcHandle.Handle, SqlInfomationType.DbmsVer, lBuf, (short)lBuf.Length, out lLen));
                // The length is capped at 255 bytes so a reported length past the buffer never
                // reads beyond it. For example, lLen 300 yields the first 255 bytes.
                return mDbcHandle.StringConverter.ToString(lBuf, 0, Math.Min((int)lLen, lBuf.Length - 1));
            }
        }

        public override void Open()
        {
            if (mState != ConnectionState.Closed)
            {
                throw new InvalidOperationException("The connection is already open.");
            }

            string lCharset = GetOption("NLS_USE");
            // An empty NLS_USE maps to "DEFAULT". Other names are upper-cased first, so "utf8" and
            // "UTF8" resolve alike. This runs before any handle exists.
            StringConverter lConverter = new StringConverter(EncodingMap.GetEncoding(lCharset == "" ? "DEFAULT" : lCharset.ToUpperInvariant()));

            try
            {
                mEnvHandle = new SqlHandle(SqlHandleType.Env, 0);
                // SQL_ATTR_ODBC_VERSION = SQL_OV_ODBC3
                mEnvHandle.Check(DalderexCLI.SQLSetEnvAttr(mEnvHandle.Handle, 200, 3, 0));
                // ODBC refuses to allocate a connection handle from an environment whose ODBC
                // version is not yet set, so this must follow SQLSetEnvAttr.
                mDbcHandle = new SqlDbcHandle(mEnvHandle, lConverter);

                // Encoded with the session encoding so non-ASCII values reach the driver in the
                // same charset. The length passed is in bytes, not chars.
                byte[] lConnStr = lConverter.GetBytes(mConnectionString);
                short lOutLen;
                // NoPrompt makes missing keys fail instead of opening a dialog. The completed
                // string is not wanted, hence the null buffer.
                mDbcHandle.Check(DalderexCLI.SQLDriverConnect(mDbcHandle.Handle, 0, lConnStr, (short)lConnStr.Length, null, 0, out lOutLen, SqlDriverCompletion.NoPrompt));
            }
            catch
            {
                // FreeHandles skips nulls, so a failure at any step frees exactly what was
                // allocated and State stays Closed.
                FreeHandles();
                throw;
            }

            mState = ConnectionState.Open;
        }

        public override void Close()
        {
            if (mState == ConnectionState.Closed)
            {
                return;
            }

            // The result is not checked, so Close always frees the handles and reaches Closed.
            DalderexCLI.SQLDisconnect(mDbcHandle.Handle);
            FreeHandles();
            mState = ConnectionState.Closed;
        }

        private void FreeHandles()
        {
            // The connection handle is freed before its parent environment. Nulling both makes a
            // second call harmless.
            if (mDbcHandle != null) mDbcHandle.Dispose();
            if (mEnvHandle != null) mEnvHandle.Dispose();
            mDbcHandle = null;
            mEnvHandle = null;
        }

        public override void ChangeDatabase(string aDatabaseName)
        {
            throw new NotSupportedException();
        }

        protected override DbTransaction BeginDbTransaction(IsolationLevel aIsolationLevel)
        {
            if (mState != ConnectionState.Open)
            {
                throw new InvalidOperationException("The connection is not open.");
            }

            return new DalderexTransaction(this, aIsolationLevel);
        }

        internal void Commit(DalderexTransaction aTransaction)
        {
            EndTransaction(SqlCompletionType.Commit);
        }

        internal void Rollback(DalderexTransaction aTransaction)
        {
            EndTransaction(SqlCompletionType.Rollback);
        }

        /// <summary>
        /// Ends the transaction and turns autocommit back on.
        /// </summary>
        private void EndTransaction(SqlCompletionType aType)
        {
            // If SQLEndTran fails, Check throws and autocommit is left as it was.
            mDbcHandle.Check(DalderexCLI.SQLEndTran(SqlHandleType.Dbc, mDbcHandle.Handle, aType));
            mDbcHandle.AutoCommit = SqlAutoCommitOption.On;
        }

        public new DalderexCommand CreateCommand()
        {
            return new DalderexCommand("", this);
        }

        protected override DbCommand CreateDbCommand()
        {
            return CreateCommand();
        }

        protected override void Dispose(bool aDisposing)
        {
            if (aDisposing)
            {
                // Close returns early when already closed, so repeated Dispose calls are harmless.
                Close();
            }
            base.Dispose(aDisposing);
        }
    }
}
