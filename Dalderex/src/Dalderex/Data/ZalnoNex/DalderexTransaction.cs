/*
 * Represents a transaction on a DalderexConnection. Building it turns auto-commit off on the
 * connection's handle and sets the handle's isolation level; Commit and Rollback hand the work to
 * the connection. mIsBegin stays true until one of them returns, so Dispose rolls back a
 * transaction that was never finished while the connection is still open.
 */
using System.Data;
using System.Data.Common;

namespace Dalderex.Data.ZalnoNex
{
    public class DalderexTransaction : DbTransaction
    {
        private DalderexConnection mConnection;
        private IsolationLevel mIsolationlevel;
        
	private bool mIsBegin;

        internal DalderexTransaction(DalderexConnection aConn, IsolationLevel aIsolationlevel)
        {
            aConn.DbcHandle.AutoCommit = SqlAutoCommitOption.Off;
            aConn.DbcHandle.IsolationLevel = aIsolationlevel;
            
            // Unspecified is passed to the handle unchanged, but the IsolationLevel property
            // reports ReadCommitted.
            if (aIsolationlevel == IsolationLevel.Unspecified)
            {
                mIsolationlevel = IsolationLevel.ReadCommitted;
            }
            else
            {
                mIsolationlevel = aIsolationlevel;
            }
            
            mConnection = aConn;
	    mIsBegin = true;
        }

        public DalderexConnection Connection
        {
            get
            {
                return this.mConnection;
            }
        }

        public override IsolationLevel IsolationLevel
        {
		get
		{
			return this.mIsolationlevel;
		}
        }

        public override void Commit()
        {
            // The flag is cleared only after the connection call returns, so if Commit throws, the
            // flag stays true and Dispose still attempts a rollback.
            mConnection.Commit(this);
	    mIsBegin = false; 
        }

        public override void Rollback()
        {
            mConnection.Rollback(this);
	    mIsBegin = false;
        }

	protected override void Dispose(bool aDisposing)
	{
           if (mIsBegin && mConnection != null && mConnection.State == ConnectionState.Open)
           {
               this.Rollback();
           }
           
           base.Dispose(aDisposing);
        }

        protected override DbConnection DbConnection
        {
            get
            {
                return this.Connection;
            }

        }

    }
}
