using System;
using System.Data;
using System.Text;

namespace Dalderex.Data.ZalnoNex
{
    /// <summary>
    /// A native CLI handle (environment, connection or statement) and its type. Freeing it frees
    /// the native handle.
    /// </summary>
    internal class SqlHandle : IDisposable
    {
        private SqlHandleType mType;
        /// <summary>
        /// Zero means not allocated or already freed.
        /// </summary>
        private nint mHandle;

        internal SqlHandle(SqlHandleType aType, nint aParent)
        {
            mType = aType;
            SqlReturn lRet = DalderexCLI.SQLAllocHandle(aType, aParent, out mHandle);
            // SuccessWithInfo still means the handle was allocated.
            if (lRet != SqlReturn.Success && lRet != SqlReturn.SuccessWithInfo)
            {
                throw new DataException("Failed to allocate the " + aType + " handle (" + lRet + ")");
            }
        }

        public SqlHandleType Type
        {
            get { return mType; }
        }

        public nint Handle
        {
            get { return mHandle; }
        }

        /// <summary>
        /// Throws the diagnostic records of this handle when a call failed.
        /// </summary>
        internal SqlReturn Check(SqlReturn aRet)
        {
            // Other codes such as SuccessWithInfo and NoData go back to the caller; Fetch relies
            // on this to see the end of rows.
            if (aRet == SqlReturn.Error || aRet == SqlReturn.InvalidHandle)
            {
                StringBuilder lMsg = new StringBuilder();
                string lState;
                int lNative;
                string lText;

                // Diagnostic records are numbered from 1; the loop stops at the first call that
                // does not succeed.
                for (short i = 1; DalderexCLI.SQLGetDiagRec(this, i, out lState, out lNative, out lText) == SqlReturn.Success; i++)
                {
                    if (lMsg.Length > 0) lMsg.AppendLine();
                    lMsg.Append("[" + lState + "] (" + lNative + ") " + lText);
                }

                // Without any diagnostic record, the message is just the return code's name.
                if (lMsg.Length == 0) lMsg.Append(aRet.ToString());
                throw new DataException(lMsg.ToString());
            }

            return aRet;
        }

        public virtual void Dispose()
        {
            // Zeroing after the free makes Dispose safe to repeat.
            if (mHandle != 0)
            {
                DalderexCLI.SQLFreeHandle(mType, mHandle);
                mHandle = 0;
            }
        }
    }

    /// <summary>
    /// Connection handle: carries the session encoding and the autocommit / isolation settings.
    /// </summary>
    internal class SqlDbcHandle : SqlHandle
    {
        /// <summary>
        /// On matches the ODBC default for a new connection, so no native call is needed to start.
        /// </summary>
        private SqlAutoCommitOption mAutoCommit = SqlAutoCommitOption.On;
        private IsolationLevel mIsolationLevel = IsolationLevel.Unspecified;

        internal SqlDbcHandle(SqlHandle aEnv, StringConverter aConverter) : base(SqlHandleType.Dbc, aEnv.Handle)
        {
            StringConverter = aConverter;
        }

        public StringConverter StringConverter { get; private set; }

        public SqlAutoCommitOption AutoCommit
        {
            get { return mAutoCommit; }
            set
            {
                // The cached value changes only after the native call succeeds; on failure it
                // still matches the driver.
                Check(DalderexCLI.SQLSetConnectAttr(Handle, DalderexConnectionAttribute.AutoCommit, (nint)(int)value, 0));
                mAutoCommit = value;
            }
        }

        /// <summary>
        /// Unspecified leaves the server's default isolation in place.
        /// </summary>
        public IsolationLevel IsolationLevel
        {
            get { return mIsolationLevel; }
            set
            {
                int lTxn = 0;
                switch (value)
                {
                    case IsolationLevel.ReadUncommitted: lTxn = 1; break;   // SQL_TXN_READ_UNCOMMITTED
                    case IsolationLevel.ReadCommitted:   lTxn = 2; break;   // SQL_TXN_READ_COMMITTED
                    case IsolationLevel.RepeatableRead:  lTxn = 4; break;   // SQL_TXN_REPEATABLE_READ
                    case IsolationLevel.Serializable:    lTxn = 8; break;   // SQL_TXN_SERIALIZABLE
                    case IsolationLevel.Unspecified:     break;
                    default: throw new ArgumentException("Not supported isolation level : " + value);
                }

                // Unspecified skips the native call, leaving the server's isolation as it is.
                if (lTxn != 0)
                {
                    Check(DalderexCLI.SQLSetConnectAttr(Handle, DalderexConnectionAttribute.TxnIsolation, (nint)lTxn, 0));
                }
                mIsolationLevel = value;
            }
        }
    }

    /// <summary>
    /// Statement handle of one connection; strings follow the connection's encoding.
    /// </summary>
    internal class SqlStmtHandle : SqlHandle
    {
        internal SqlStmtHandle(SqlDbcHandle aDbc) : base(SqlHandleType.Stmt, aDbc.Handle)
        {
            // Statements share the connection's converter, so all text uses one encoding.
            StringConverter = aDbc.StringConverter;
        }

        public StringConverter StringConverter { get; private set; }
    }
}
