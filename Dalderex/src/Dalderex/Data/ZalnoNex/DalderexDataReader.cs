using System;
using System.Collections;
using System.Data;
using System.Data.Common;
using System.IO;

namespace Dalderex.Data.ZalnoNex
{
    /// <summary>
    /// Forward-only reader over the result of one statement. Each fetched row is read in full
    /// with SQLGetData, so its columns can be read in any order and more than once.
    /// </summary>
    public class DalderexDataReader : DbDataReader
    {
        /// <summary>
        /// SQLGetData indicator values. NULL_DATA marks a NULL column; NO_TOTAL means the driver
        /// cannot tell the remaining length.
        /// </summary>
        private const long SQL_NULL_DATA = -1;
        private const long SQL_NO_TOTAL = -4;

        private DalderexCommand mCommand;
        private SqlStmtHandle mStmt;
        private CommandBehavior mBehavior;
        private SqlColumnDescribe[] mColumns;
        private DalderexTypeMap[] mMaps;
        private object[] mRow;
        /// <summary>
        /// True when HasRows fetched the first row ahead of Read; the next Read hands that row out
        /// without fetching again.
        /// </summary>
        private bool mPending;
        /// <summary>
        /// -1 means not yet known, 0 no rows, 1 some rows. Only the first fetch of a result sets
        /// it.
        /// </summary>
        private int mHasRows = -1;
        private int mRecordsAffected = -1;
        private bool mClosed;

        internal DalderexDataReader(DalderexCommand aCommand, SqlStmtHandle aStmt, CommandBehavior aBehavior)
        {
            mCommand = aCommand;
            mStmt = aStmt;
            mBehavior = aBehavior;
            Describe();

            // Only a statement with no result columns asks for a row count. For a query,
            // RecordsAffected stays -1.
            if (mColumns.Length == 0 && (aBehavior & CommandBehavior.SchemaOnly) == 0)
            {
                long lCount;
                mStmt.Check(DalderexCLI.SQLRowCount(mStmt.Handle, out lCount));
                mRecordsAffected = (int)lCount;
            }
        }

        private void Describe()
        {
            short lCount;
            mStmt.Check(DalderexCLI.SQLNumResultCols(mStmt.Handle, out lCount));
            mColumns = new SqlColumnDescribe[lCount];
            mMaps = new DalderexTypeMap[lCount];

            for (short i = 0; i < lCount; i++)
            {
                // ODBC column numbers start at 1.
                mStmt.Check(DalderexCLI.SQLDescribeCol(mStmt, (short)(i + 1), out mColumns[i]));
                object lMap = DalderexTypeMap.Maps[mColumns[i].SqlType];
                // Column types without a map entry are read through the NVarChar entry.
                mMaps[i] = lMap != null ? (DalderexTypeMap)lMap : (DalderexTypeMap)DalderexTypeMap.Maps[DalderexType.NVarChar];
            }

            // A row, a look-ahead or a HasRows answer from the previous result set must not carry
            // into this one.
            mRow = null;
            mPending = false;
            mHasRows = -1;
        }

        private bool Fetch()
        {
            if (mClosed || mColumns.Length == 0 || (mBehavior & CommandBehavior.SchemaOnly) != 0)
            {
                return false;
            }

            if (mStmt.Check(DalderexCLI.SQLFetch(mStmt.Handle)) == SqlReturn.NoData)
            {
                mRow = null;
                return false;
            }

            // Every column is read in ascending order right after the fetch, which also suits
            // drivers that allow SQLGetData only in increasing column order. mRow is replaced only
            // once all columns were read.
            object[] lRow = new object[mColumns.Length];
            for (int i = 0; i < lRow.Length; i++)
            {
                lRow[i] = GetData(i);
            }
            mRow = lRow;
            return true;
        }

        /// <summary>
        /// Reads one column of the current row, in pieces while the native side reports truncation.
        /// </summary>
        private object GetData(int aIndex)
        {
            DalderexTypeMap lMap = mMaps[aIndex];
            // Only CHAR, WCHAR and BINARY values can arrive in pieces. Fixed-size types use a
            // 16-byte buffer and a single call.
            bool lIsVariable = lMap.SqlCType == SQL_C_TYPE.WCHAR || lMap.SqlCType == SQL_C_TYPE.CHAR || lMap.SqlCType == SQL_C_TYPE.BINARY;
            // Bytes the driver spends on the terminator of each text piece: 2 for WCHAR, 1 for
            // CHAR, none for binary.
            int lNul = lMap.SqlCType == SQL_C_TYPE.WCHAR ? 2 : lMap.SqlCType == SQL_C_TYPE.CHAR ? 1 : 0;
            byte[] lBuf = new byte[lIsVariable ? 8192 : 16];
            MemoryStream lData = new MemoryStream();

            while (true)
            {
                long lInd;
                SqlReturn lRet = mStmt.Check(DalderexCLI.SQLGetData(mStmt.Handle, (short)(aIndex + 1), lMap.SqlCType, lBuf, lBuf.Length, out lInd));
                // NoData on a later call means earlier pieces already returned the whole value.
                if (lRet == SqlReturn.NoData)
                {
                    break;
                }
                if (lInd == SQL_NULL_DATA)
                {
                    return DBNull.Value;
                }

                // Each call returns the remaining length. For example, a 20000-byte CHAR value
                // gives 8191 bytes, then 8191, then 3618, for a total of 20000.
                int lAvail = lBuf.Length - lNul;
                int lLen = (lInd == SQL_NO_TOTAL || lInd > lAvail) ? lAvail : (int)lInd;
                lData.Write(lBuf, 0, lLen);

                // A truncated text or binary piece comes back as SuccessWithInfo, so the loop
                // continues until Success.
                if (lRet == SqlReturn.Success || !lIsVariable)
                {
                    break;
                }
            }

            return DalderexCommand.ToValue(lMap, lData.ToArray(), mStmt.StringConverter);
        }

        public override bool Read()
        {
            if (mPending)
            {
                mPending = false;
                return true;
            }

            bool lRead = Fetch();
            // Later Reads leave the first answer in place, so HasRows stays true after the last
            // row.
            if (mHasRows < 0) mHasRows = lRead ? 1 : 0;
            return lRead;
        }

        public override bool HasRows
        {
            get
            {
                if (mHasRows < 0)
                {
                    mPending = Fetch();
                    mHasRows = mPending ? 1 : 0;
                }
                return mHasRows == 1;
            }
        }

        public override bool NextResult()
        {
            if (mClosed || mStmt.Check(DalderexCLI.SQLMoreResults(mStmt.Handle)) == SqlReturn.NoData)
            {
                return false;
            }

            // Column descriptions and row state are rebuilt for the new result set.
            Describe();
            return true;
        }

        public override void Close()
        {
            if (mClosed)
            {
                return;
            }

            // Set first so repeated Close calls do nothing.
            mClosed = true;
            if ((mBehavior & CommandBehavior.SchemaOnly) == 0)
            {
                // The cursor is closed before output parameters are read; ODBC provides them only
                // once results are done. SchemaOnly skips both.
                DalderexCLI.SQLFreeStmt(mStmt.Handle, SqlFreeStmtOption.Close);
                mCommand.ReadOutputs();
            }
            mCommand.Release();

            if ((mBehavior & CommandBehavior.CloseConnection) != 0)
            {
                // The connection closes only after the statement has been released.
                mCommand.Connection.Close();
            }
        }

        public override DataTable GetSchemaTable()
        {
            DataTable lTable = new DataTable("SchemaTable");
            lTable.Columns.Add(SchemaTableColumn.ColumnName, typeof(string));
            lTable.Columns.Add(SchemaTableColumn.ColumnOrdinal, typeof(int));
            lTable.Columns.Add(SchemaTableColumn.ColumnSize, typeof(int));
            lTable.Columns.Add(SchemaTableColumn.NumericPrecision, typeof(short));
            lTable.Columns.Add(SchemaTableColumn.NumericScale, typeof(short));
            lTable.Columns.Add(SchemaTableColumn.DataType, typeof(Type));
            lTable.Columns.Add(SchemaTableColumn.ProviderType, typeof(int));
            lTable.Columns.Add(SchemaTableColumn.IsLong, typeof(bool));
            lTable.Columns.Add(SchemaTableColumn.AllowDBNull, typeof(bool));
            lTable.Columns.Add(SchemaTableColumn.IsUnique, typeof(bool));
            lTable.Columns.Add(SchemaTableColumn.IsKey, typeof(bool));

            for (int i = 0; i < mColumns.Length; i++)
            {
                DalderexType lType = mMaps[i].DalderexType;
                // Ordinals here are 0-based. ColumnSize also fills NumericPrecision. IsUnique and
                // IsKey are always false.
                lTable.Rows.Add(mColumns[i].ColumnName, i, mColumns[i].ColumnSize, (short)mColumns[i].ColumnSize, mColumns[i].Scale,
                                mMaps[i].DataType, (int)lType, lType == DalderexType.Blob || lType == DalderexType.Clob,
                                mColumns[i].Nullable != SqlNullable.NoNulls, false, false);
            }
            return lTable;
        }

        public override int Depth
        {
            get { return 0; }
        }

        public override int FieldCount
        {
            get { return mColumns.Length; }
        }

        public override bool IsClosed
        {
            get { return mClosed; }
        }

        public override int RecordsAffected
        {
            get { return mRecordsAffected; }
        }

        public override object this[int aOrdinal]
        {
            get { return GetValue(aOrdinal); }
        }

        public override object this[string aName]
        {
            get { return GetValue(GetOrdinal(aName)); }
        }

        public override string GetName(int aOrdinal)
        {
            return mColumns[aOrdinal].ColumnName;
        }

        public override int GetOrdinal(string aName)
        {
            // An exact match wins before a case-insensitive one, so with both "Id" and "ID", "ID"
            // finds its own column.
            for (int i = 0; i < mColumns.Length; i++)
            {
                if (mColumns[i].ColumnName == aName) return i;
            }
            for (int i = 0; i < mColumns.Length; i++)
            {
                if (string.Compare(mColumns[i].ColumnName, aName, StringComparison.OrdinalIgnoreCase) == 0) return i;
            }
            throw new IndexOutOfRangeException(aName);
        }

        public override string GetDataTypeName(int aOrdinal)
        {
            return mColumns[aOrdinal].SqlType.ToString();
        }

        public override Type GetFieldType(int aOrdinal)
        {
            return mMaps[aOrdinal].DataType;
        }

        public override object GetValue(int aOrdinal)
        {
            // Throws before the first Read, after the last row, and while a row fetched by HasRows
            // has not yet been handed out by Read.
            if (mRow == null || mPending)
            {
                throw new InvalidOperationException("No data exists for the row/column.");
            }
            return mRow[aOrdinal];
        }

        public override int GetValues(object[] aValues)
        {
            int lCount = Math.Min(aValues.Length, mColumns.Length);
            for (int i = 0; i < lCount; i++)
            {
                aValues[i] = GetValue(i);
            }
            return lCount;
        }

        public override bool IsDBNull(int aOrdinal)
        {
            return GetValue(aOrdinal) is DBNull;
        }

        public override bool GetBoolean(int aOrdinal)    { return Convert.ToBoolean(GetValue(aOrdinal)); }
        public override byte GetByte(int aOrdinal)       { return Convert.ToByte(GetValue(aOrdinal)); }
        public override char GetChar(int aOrdinal)       { return Convert.ToChar(GetValue(aOrdinal)); }
        public override DateTime GetDateTime(int aOrdinal) { return Convert.ToDateTime(GetValue(aOrdinal)); }
        public override decimal GetDecimal(int aOrdinal) { return Convert.ToDecimal(GetValue(aOrdinal)); }
        public override double GetDouble(int aOrdinal)   { return Convert.ToDouble(GetValue(aOrdinal)); }
        public override float GetFloat(int aOrdinal)     { return Convert.ToSingle(GetValue(aOrdinal)); }
        /// <summary>
        /// The Guid is parsed from the column's text form.
        /// </summary>
        public override Guid GetGuid(int aOrdinal)       { return new Guid(GetString(aOrdinal)); }
        public override short GetInt16(int aOrdinal)     { return Convert.ToInt16(GetValue(aOrdinal)); }
        public override int GetInt32(int aOrdinal)       { return Convert.ToInt32(GetValue(aOrdinal)); }
        public override long GetInt64(int aOrdinal)      { return Convert.ToInt64(GetValue(aOrdinal)); }
        public override string GetString(int aOrdinal)   { return Convert.ToString(GetValue(aOrdinal)); }

        public override long GetBytes(int aOrdinal, long aDataOffset, byte[] aBuffer, int aBufferOffset, int aLength)
        {
            byte[] lData = (byte[])GetValue(aOrdinal);
            // A null buffer asks for the total length. The copy count is clamped; for example, 10
            // bytes at offset 8 with aLength 5 copies 2.
            if (aBuffer == null) return lData.Length;
            int lCount = (int)Math.Max(0, Math.Min(aLength, lData.Length - aDataOffset));
            Array.Copy(lData, aDataOffset, aBuffer, aBufferOffset, lCount);
            return lCount;
        }

        public override long GetChars(int aOrdinal, long aDataOffset, char[] aBuffer, int aBufferOffset, int aLength)
        {
            string lData = GetString(aOrdinal);
            if (aBuffer == null) return lData.Length;
            int lCount = (int)Math.Max(0, Math.Min(aLength, lData.Length - aDataOffset));
            lData.CopyTo((int)aDataOffset, aBuffer, aBufferOffset, lCount);
            return lCount;
        }

        public override IEnumerator GetEnumerator()
        {
            // The enumerator also closes the connection when the reader was opened with
            // CloseConnection.
            return new DalderexEnumerator(this, (mBehavior & CommandBehavior.CloseConnection) != 0);
        }
    }
}
