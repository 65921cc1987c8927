/*
 * Wraps an ODBC connection to a CSV file through the Microsoft Text Driver. OpenDataBase splits
 * the file path into the directory, which the driver uses as the database, and the file name,
 * which is kept in DataFile. The query methods run each statement through CheckQuery, which swaps
 * table placeholders for DataFile, and then pass the connection to ixlaVel.Base with the CSV type.
 * When UseGlobal is set, a successful open also records CSV as the global database type.
 */
using System;
using System.Data;
using sydetro.Type;
using System.Data.Odbc;
using sydetro;

namespace sydetro.DB
{
    public class CCsv : CBase
    {
        public OdbcConnection DBConn = null;
        public string ConnectionString = "";
        public string DataPath = "";
        public string DataFile = "";
        /// <summary>
        /// Full path used by the parameterless OpenDataBase; when it is empty, that overload
        /// returns false without trying to connect.
        /// </summary>
        public string m_FileName = "";
        public bool UseGlobal = true;

        public CCsv()
        {
 
        }
        public bool isOpen
        {
            get
            {
                // True only when a connection object exists and its State is Open, so a connection
                // that failed to open or was closed reports false.
                if (DBConn != null && (DBConn.State == ConnectionState.Open))
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
        }
        public bool OpenDataBase()
        {
            if (m_FileName == "") return false;
            else
                return OpenDataBase(m_FileName);
        }
        public bool OpenDataBase(string fileName)
        {
            bool result = false;

            // The Text Driver treats a directory as the database and each file in it as a table,
            // so the directory goes into Dbq and the file name becomes the table name that
            // CheckQuery inserts.
            DataPath = iasm.File.GetFilePath(fileName);
            DataFile = iasm.File.GetFileName(fileName);

            ConnectionString = "Driver={Microsoft Text Driver (*.txt; *.csv)};Dbq=" + DataPath + ";Extensions=asc,csv,tab,txt;Persist Security Info=False;";

            // Any earlier open connection is closed before DBConn is replaced.
            CloseDataBase();
            try
            {
                DBConn = new OdbcConnection(ConnectionString);
                DBConn.Open();
                if (UseGlobal)
                    ixlaVel.DBType = DataBaseType.CSV;
                result = true;
            }
            catch ( Exception ex)
            {
                // On failure the full exception text is stored and shown, and false is returned;
                // DBConn then holds the unopened connection, so isOpen stays false.
                ixlaVel.Base.Error_DBOpen = ex.ToString();
                MessageBoxEx.Show(ex.ToString(), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
            }
            return result;
        }
        public void CloseDataBase()
        {
            if ((DBConn != null) && (DBConn.State == ConnectionState.Open))
            {
                DBConn.Close();
            }
        }
        /// <summary>
        /// Replaces eight placeholder spellings, four built on "table" and four on "csv", with
        /// DataFile. For example, with DataFile x, "select * from &lt;csv&gt;" becomes "select *
        /// from x". Text without any placeholder is returned unchanged.
        /// </summary>
        string CheckQuery(string sqlQuere)
        {
            sqlQuere = sqlQuere.ReplaceEx("[table]", DataFile);
            sqlQuere = sqlQuere.ReplaceEx("(table)", DataFile);
            sqlQuere = sqlQuere.ReplaceEx("<table>", DataFile);
            sqlQuere = sqlQuere.ReplaceEx("*table*", DataFile);

            sqlQuere = sqlQuere.ReplaceEx("[csv]", DataFile);
            sqlQuere = sqlQuere.ReplaceEx("(csv)", DataFile);
            sqlQuere = sqlQuere.ReplaceEx("<csv>", DataFile);
            sqlQuere = sqlQuere.ReplaceEx("*csv*", DataFile);

            return sqlQuere;
        }
        /// <summary>
        /// FillRow runs CheckQuery, so placeholders are replaced here, as in Fill and the execute
        /// methods.
        /// </summary>
        public DataRow FillRow(string sqlQuere, bool showError=false, bool FillSchema=false)
        {
            return ixlaVel.Base.FillRow(ODBC_Type.CSV, DBConn, CheckQuery(sqlQuere), showError, FillSchema);
        }
        public FillResult Fill(string sqlQuere, bool showError=false, bool FillSchema=false)
        {
            return ixlaVel.Base.Fill(ODBC_Type.CSV, DBConn, CheckQuery(sqlQuere), showError, FillSchema);
        }
        public ExecuteNoneQueryResult ExecuteNoneQuery(string sqlQuere)
        {
            return ixlaVel.Base.ExecuteNoneQuery(ODBC_Type.CSV, DBConn, CheckQuery(sqlQuere));
        }
        public ExecuteScalarResult ExecuteScalar(string sqlQuere)
        {
            return ixlaVel.Base.ExecuteScalar(ODBC_Type.CSV, DBConn, CheckQuery(sqlQuere));
        }
    }
}
