using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Globalization;
using System.Runtime.InteropServices;
using System.Text;

namespace Dalderex.Data.ZalnoNex
{
    /// <summary>
    /// A SQL statement run on one connection. Each execution prepares the text on a new statement
    /// handle and binds the parameters by position; the handle lives until the result is read.
    /// </summary>
    public class DalderexCommand : DbCommand
    {
        /// <summary>
        /// This indicator value marks a null parameter, and ReadOutputs maps it to DBNull.Value.
        /// </summary>
        private const long SQL_NULL_DATA = -1;

        private string mCommandText;
        private DalderexConnection mConnection;
        private DalderexTransaction mTransaction;
        private DalderexParameterCollection mParameters = new DalderexParameterCollection();
        private SqlStmtHandle mStmt;
        private List<BoundParameter> mBound = new List<BoundParameter>();

        /// <summary>
        /// Native buffers of one bound parameter.
        /// </summary>
        private class BoundParameter
        {
            public DalderexParameter Parameter;
            public DalderexTypeMap Map;
            public nint Value;
            public nint Indicator;
            public int BufferLength;
        }

        public DalderexCommand()
        {
            mCommandText = "";
            // The default is 30 seconds. Execute sets the query timeout only when the value is
            // above 0, so 0 leaves the driver's own setting.
            CommandTimeout = 30;
            UpdatedRowSource = UpdateRowSource.Both;
        }

        public DalderexCommand(string aCommandText, DalderexConnection aConnection) : this()
        {
            mCommandText = aCommandText;
            mConnection = aConnection;
        }

        public override string CommandText
        {
            get { return mCommandText; }
            set { mCommandText = value; }
        }

        public override int CommandTimeout { get; set; }

        /// <summary>
        /// Only text commands are run.
        /// </summary>
        public override CommandType CommandType
        {
            get { return CommandType.Text; }
            set
            {
                // Setting Text is accepted silently, and every other type throws.
                if (value != CommandType.Text)
                {
                    throw new NotSupportedException("Not supported CommandType : " + value);
                }
            }
        }

        public override bool DesignTimeVisible { get; set; }

        public override UpdateRowSource UpdatedRowSource { get; set; }

        public new DalderexConnection Connection
        {
            get { return mConnection; }
            set { mConnection = value; }
        }

        protected override DbConnection DbConnection
        {
            get { return mConnection; }
            set { mConnection = (DalderexConnection)value; }
        }

        public new DalderexParameterCollection Parameters
        {
            get { return mParameters; }
        }

        protected override DbParameterCollection DbParameterCollection
        {
            get { return mParameters; }
        }

        protected override DbTransaction DbTransaction
        {
            get { return mTransaction; }
            set { mTransaction = (DalderexTransaction)value; }
        }

        public override void Cancel()
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// There is nothing to do here because every execution prepares the text again.
        /// </summary>
        public override void Prepare()
        {
        }

        protected override DbParameter CreateDbParameter()
        {
            return new DalderexParameter();
        }

        public override int ExecuteNonQuery()
        {
            try
            {
                SqlStmtHandle lStmt = Execute(true);
                long lCount;
                lStmt.Check(DalderexCLI.SQLRowCount(lStmt.Handle, out lCount));
                // Outputs are read before the finally block frees their buffers.
                ReadOutputs();
                return (int)lCount;
            }
            finally
            {
                Release();
            }
        }

        public override object ExecuteScalar()
        {
            using (DbDataReader lReader = ExecuteDbDataReader(CommandBehavior.Default))
            {
                // Returns null when no row comes back.
                return lReader.Read() ? lReader.GetValue(0) : null;
            }
        }

        public new DalderexDataReader ExecuteReader()
        {
            return (DalderexDataReader)ExecuteDbDataReader(CommandBehavior.Default);
        }

        public new DalderexDataReader ExecuteReader(CommandBehavior aBehavior)
        {
            return (DalderexDataReader)ExecuteDbDataReader(aBehavior);
        }

        /// <summary>
        /// SchemaOnly prepares the statement without running it; the columns are described all the same.
        /// </summary>
        protected override DbDataReader ExecuteDbDataReader(CommandBehavior aBehavior)
        {
            try
            {
                // SchemaOnly skips SQLExecute. On success the reader takes over the statement
                // handle.
                return new DalderexDataReader(this, Execute((aBehavior & CommandBehavior.SchemaOnly) == 0), aBehavior);
            }
            catch
            {
                // The handle is freed here only on failure; a reader that was created keeps it.
                Release();
                throw;
            }
        }

        private SqlStmtHandle Execute(bool aRun)
        {
            if (mConnection == null || mConnection.State != ConnectionState.Open)
            {
                throw new InvalidOperationException("The connection is not open.");
            }

            // Frees the handle and buffers of any earlier execution of this command before a new
            // handle is opened.
            Release();
            mStmt = new SqlStmtHandle(mConnection.DbcHandle);
            if (CommandTimeout > 0)
            {
                mStmt.Check(DalderexCLI.SQLSetStmtAttr(mStmt.Handle, SqlStatementAttribute.QueryTimeout, (nint)CommandTimeout, 0));
            }

            // lSql.Length is the byte count the converter produced, not the character count.
            byte[] lSql = mStmt.StringConverter.GetBytes(mCommandText);
            mStmt.Check(DalderexCLI.SQLPrepare(mStmt.Handle, lSql, lSql.Length));

            // Parameters are bound by position from 1 in collection order, and their names are
            // never passed to the driver.
            short lIndex = 1;
            foreach (DalderexParameter lParam in mParameters)
            {
                Bind(lIndex++, lParam);
            }

            if (aRun)
            {
                mStmt.Check(DalderexCLI.SQLExecute(mStmt.Handle));
            }
            return mStmt;
        }

        /// <summary>
        /// The SQL type bound for a provider type: the first of SQL_TYPES.Values that maps to it,
        /// else the one of the .NET type it carries.
        /// </summary>
        private static SQL_TYPE GetSqlType(DalderexTypeMap aMap)
        {
            foreach (SQL_TYPE lType in SQL_TYPES.Values)
            {
                object lMap = DalderexTypeMap.Maps[lType];
                if (lMap != null && ((DalderexTypeMap)lMap).DalderexType == aMap.DalderexType)
                {
                    return lType;
                }
            }

            // Reached when no SQL type maps to this provider type. If the map for the .NET type is
            // that same provider type, the search would repeat itself, so it binds as WVARCHAR
            // instead.
            DalderexTypeMap lByData = (DalderexTypeMap)DalderexTypeMap.Maps[aMap.DataType];
            return lByData.DalderexType == aMap.DalderexType ? SQL_TYPE.WVARCHAR : GetSqlType(lByData);
        }

        private void Bind(short aIndex, DalderexParameter aParam)
        {
            BoundParameter lBound = new BoundParameter();
            lBound.Parameter = aParam;
            lBound.Map = aParam.TypeMap;

            // Output and ReturnValue buffers start empty with a null indicator, while InputOutput
            // sends its value.
            bool lIsOutput = aParam.Direction != ParameterDirection.Input;
            bool lIsNull = aParam.Direction == ParameterDirection.Output || aParam.Direction == ParameterDirection.ReturnValue
                           || aParam.Value == null || aParam.Value is DBNull;
            byte[] lBytes = lIsNull ? new byte[0] : ToBytes(lBound.Map, aParam.Value);
            // Two extra bytes hold the UTF-16 terminator.
            int lNul = lBound.Map.SqlCType == SQL_C_TYPE.WCHAR ? 2 : 0;
            bool lIsVariable = lBound.Map.SqlCType == SQL_C_TYPE.WCHAR || lBound.Map.SqlCType == SQL_C_TYPE.BINARY;

            // The buffer is at least 16 bytes, enough for the 16-byte timestamp struct and any
            // fixed-size number.
            lBound.BufferLength = Math.Max(lBytes.Length + lNul, 16);
            if (lIsOutput && lIsVariable)
            {
                // For example, a WCHAR output with Size 100 gets 100 * 2 + 2 = 202 bytes; with
                // Size unset it gets 4000 characters, or 8002 bytes.
                int lSize = aParam.Size > 0 ? aParam.Size : 4000;
                lBound.BufferLength = Math.Max(lBound.BufferLength, lSize * (lNul > 0 ? 2 : 1) + lNul);
            }

            lBound.Value = Marshal.AllocHGlobal(lBound.BufferLength);
            // 8 bytes, because the indicator is written and read as an Int64.
            lBound.Indicator = Marshal.AllocHGlobal(8);
            mBound.Add(lBound);

            // Copied through a zeroed array, so every byte past the value, including the WCHAR
            // terminator, is zero.
            byte[] lZero = new byte[lBound.BufferLength];
            Array.Copy(lBytes, lZero, lBytes.Length);
            Marshal.Copy(lZero, 0, lBound.Value, lZero.Length);
            Marshal.WriteInt64(lBound.Indicator, lIsNull ? SQL_NULL_DATA : lBytes.Length);

            long lColSize = 0;
            short lDigits = 0;
            if (lIsVariable)
            {
                // Column size is in characters for WCHAR and in bytes for BINARY; the 202-byte
                // buffer above gives (202 - 2) / 2 = 100. It is at least 1 so that an empty value
                // still binds.
                lColSize = Math.Max(1, Math.Max(aParam.Size, (lBound.BufferLength - lNul) / (lNul > 0 ? 2 : 1)));
            }
            else if (lBound.Map.SqlCType == SQL_C_TYPE.TYPE_TIMESTAMP)
            {
                // 26 characters fit "yyyy-mm-dd hh:mm:ss.ffffff", with 6 fractional digits.
                lColSize = 26;
                lDigits = 6;
            }

            SqlParameterDirection lDirection;
            switch (aParam.Direction)
            {
                case ParameterDirection.Output:       lDirection = SqlParameterDirection.Output; break;
                case ParameterDirection.InputOutput:  lDirection = SqlParameterDirection.InputOutput; break;
                case ParameterDirection.ReturnValue:  lDirection = SqlParameterDirection.ReturnValue; break;
                default:                              lDirection = SqlParameterDirection.Input; break;
            }

            mStmt.Check(DalderexCLI.SQLBindParameter(mStmt.Handle, aIndex, lDirection, lBound.Map.SqlCType, GetSqlType(lBound.Map),
                                                     lColSize, lDigits, lBound.Value, lBound.BufferLength, lBound.Indicator));
        }

        /// <summary>
        /// Copies the values of output parameters back from their buffers.
        /// </summary>
        internal void ReadOutputs()
        {
            foreach (BoundParameter lBound in mBound)
            {
                if (lBound.Parameter.Direction == ParameterDirection.Input)
                {
                    continue;
                }

                // A non-null indicator is the value length in bytes. It is clamped to the buffer
                // minus the terminator, and other negative values read the whole buffer.
                long lInd = Marshal.ReadInt64(lBound.Indicator);
                if (lInd == SQL_NULL_DATA)
                {
                    lBound.Parameter.Value = DBNull.Value;
                    continue;
                }

                int lNul = lBound.Map.SqlCType == SQL_C_TYPE.WCHAR ? 2 : 0;
                // For example, an indicator of 300 with a 202-byte WCHAR buffer reads 200 bytes,
                // or 100 characters.
                byte[] lBytes = new byte[Math.Min(lInd < 0 ? long.MaxValue : lInd, lBound.BufferLength - lNul)];
                Marshal.Copy(lBound.Value, lBytes, 0, lBytes.Length);
                lBound.Parameter.Value = ToValue(lBound.Map, lBytes, mStmt.StringConverter);
            }
        }

        /// <summary>
        /// Frees the statement handle and the parameter buffers of the last execution.
        /// </summary>
        internal void Release()
        {
            if (mStmt != null)
            {
                mStmt.Dispose();
                mStmt = null;
            }

            foreach (BoundParameter lBound in mBound)
            {
                Marshal.FreeHGlobal(lBound.Value);
                Marshal.FreeHGlobal(lBound.Indicator);
            }
            mBound.Clear();
        }

        /// <summary>
        /// The C buffer bytes of a value for the given type map entry.
        /// </summary>
        internal static byte[] ToBytes(DalderexTypeMap aMap, object aValue)
        {
            switch (aMap.SqlCType)
            {
                case SQL_C_TYPE.WCHAR:   return Encoding.Unicode.GetBytes(Convert.ToString(aValue, CultureInfo.InvariantCulture));
                case SQL_C_TYPE.DOUBLE:  return BitConverter.GetBytes(Convert.ToDouble(aValue));
                case SQL_C_TYPE.FLOAT:   return BitConverter.GetBytes(Convert.ToSingle(aValue));
                case SQL_C_TYPE.SBIGINT: return BitConverter.GetBytes(Convert.ToInt64(aValue));
                case SQL_C_TYPE.LONG:    return BitConverter.GetBytes(Convert.ToInt32(aValue));
                case SQL_C_TYPE.SHORT:   return BitConverter.GetBytes(Convert.ToInt16(aValue));
                case SQL_C_TYPE.TYPE_TIMESTAMP:
                    {
                        // SQL_TIMESTAMP_STRUCT: year, month, day, hour, minute, second, fraction (ns)
                        DateTime lTime = Convert.ToDateTime(aValue);
                        byte[] lBytes = new byte[16];
                        BitConverter.GetBytes((short)lTime.Year).CopyTo(lBytes, 0);
                        BitConverter.GetBytes((ushort)lTime.Month).CopyTo(lBytes, 2);
                        BitConverter.GetBytes((ushort)lTime.Day).CopyTo(lBytes, 4);
                        BitConverter.GetBytes((ushort)lTime.Hour).CopyTo(lBytes, 6);
                        BitConverter.GetBytes((ushort)lTime.Minute).CopyTo(lBytes, 8);
                        BitConverter.GetBytes((ushort)lTime.Second).CopyTo(lBytes, 10);
                        // Ticks are 100 ns, so the fraction in nanoseconds is the tick remainder
                        // times 100; half a second is 5,000,000 ticks, written as 500,000,000.
                        BitConverter.GetBytes((uint)(lTime.Ticks % TimeSpan.TicksPerSecond * 100)).CopyTo(lBytes, 12);
                        return lBytes;
                    }
                // Any other C type expects the value to be a byte[] already, and other values make
                // the cast throw.
                default:                 return (byte[])aValue;
            }
        }

        /// <summary>
        /// The .NET value of C buffer bytes for the given type map entry.
        /// </summary>
        internal static object ToValue(DalderexTypeMap aMap, byte[] aBytes, StringConverter aConverter)
        {
            switch (aMap.SqlCType)
            {
                case SQL_C_TYPE.WCHAR:
                    {
                        string lText = Encoding.Unicode.GetString(aBytes);
                        if (aMap.DataType == typeof(decimal))
                        {
                            // Decimal values come back as text and are parsed with the invariant
                            // culture.
                            return decimal.Parse(lText, NumberStyles.Float, CultureInfo.InvariantCulture);
                        }
                        return lText;
                    }
                // CHAR text is decoded with the statement's own converter, the same one used for
                // the SQL text.
                case SQL_C_TYPE.CHAR:    return aConverter.ToString(aBytes, 0, aBytes.Length);
                case SQL_C_TYPE.DOUBLE:  return BitConverter.ToDouble(aBytes, 0);
                case SQL_C_TYPE.FLOAT:   return BitConverter.ToSingle(aBytes, 0);
                case SQL_C_TYPE.SBIGINT: return BitConverter.ToInt64(aBytes, 0);
                case SQL_C_TYPE.LONG:    return BitConverter.ToInt32(aBytes, 0);
                case SQL_C_TYPE.SHORT:   return BitConverter.ToInt16(aBytes, 0);
                case SQL_C_TYPE.TYPE_TIMESTAMP:
                    // Dividing the fraction by 100 turns nanoseconds back into ticks, so precision
                    // finer than one tick is dropped.
                    return new DateTime(BitConverter.ToInt16(aBytes, 0), BitConverter.ToUInt16(aBytes, 2), BitConverter.ToUInt16(aBytes, 4),
                                        BitConverter.ToUInt16(aBytes, 6), BitConverter.ToUInt16(aBytes, 8), BitConverter.ToUInt16(aBytes, 10))
                           .AddTicks(BitConverter.ToUInt32(aBytes, 12) / 100);
                default:                 return aBytes;
            }
        }

        protected override void Dispose(bool aDisposing)
        {
            if (aDisposing)
            {
                Release();
            }
            base.Dispose(aDisposing);
        }
    }
}
