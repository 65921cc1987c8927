/*
 * Opens an ODBC connection through a named DSN and sends queries to the shared ixlaVel.Base
 * helpers with ODBC_Type.Odbc. Each query first passes through CheckQuery, which replaces table
 * placeholders with DataFile. ExecuteReader hands a per-reader callback through to the helper.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Data.Odbc;
using System.Windows.Forms;
using sydetro;
using sydetro.Type;

namespace sydetro.DB
{
    public class COdbc : CBase
    {
        public System.Data.Odbc.OdbcConnection DBConn = null;
        public string ConnectionString = "";
        public string DataPath = "";
        /// <summary>
        /// Substituted for every table or csv placeholder in queries.
        /// </summary>
        public string DataFile = "";
        /// <summary>
        /// Used as the DSN name by the parameterless OpenDataBase, which returns false while this
        /// is empty.
        /// </summary>
        public string m_FileName = "";
        public bool UseGlobal = true;

        public COdbc()
        {

        }
        public bool isOpen
        {
            get
            {
                if (DBConn != null && DBConn.State == ConnectionState.Open)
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
            if (m_FileName == "")
                return false;
            return OpenDataBase(m_FileName);
        }
        /// <summary>
        /// On failure the error is stored in ixlaVel.Base.Error_DBOpen, but it is shown only when
        /// showErrorMessage is set.
        /// </summary>
        public bool OpenDataBase(string DSNName, bool showErrorMessage = false)
        {
            bool Result = false;
            ConnectionString = "DSN=" + DSNName;
            CloseDataBase();
            try
            {
                DBConn = new System.Data.Odbc.OdbcConnection(ConnectionString);
                DBConn.Open();
                if (UseGlobal) ixlaVel.DBType = DataBaseType.Odbc;
                Result = true;
            }
            catch (System.Exception err)
            {
                ixlaVel.Base.Error_DBOpen = err.ToString();
                if (showErrorMessage)
                    MessageBoxEx.Show(err.ToString(), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            return Result;
        }
        /// <summary>
        /// Closes an open connection but keeps the DBConn object, so isOpen reports false
        /// afterwards.
        /// </summary>
        public void CloseDataBase()
        {
            if (DBConn != null && DBConn.State == ConnectionState.Open)
            {
                DBConn.Close();
            }
        }

        /// <summary>
        /// Replaces eight placeholder forms via ReplaceEx; for example, "select * from [csv]" with
        /// DataFile "a.csv" becomes "select * from a.csv".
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

        public System.Data.DataRow FillRow(string sqlQuere, bool showError = false, bool FillSchema = false)
        {
            return ixlaVel.Base.FillRow(ODBC_Type.Odbc, this.DBConn, CheckQuery(sqlQuere), showError, FillSchema);
        }
        public FillResult Fill(string sqlQuere, bool showError = false, bool FillSchema = false)
        {
            return ixlaVel.Base.Fill(ODBC_Type.Odbc, this.DBConn, CheckQuery(sqlQuere), showError, FillSchema);
        }
        public ExecuteNoneQueryResult ExecuteNoneQuery(string sqlQuere)
        {
            return ixlaVel.Base.ExecuteNoneQuery(ODBC_Type.Odbc, this.DBConn, CheckQuery(sqlQuere), false);
        }
        public ExecuteScalarResult ExecuteScalar(string sqlQuere)
        {
            return ixlaVel.Base.ExecuteScalar(ODBC_Type.Odbc, this.DBConn, CheckQuery(sqlQuere), false);
        }
        public ExecuteReaderResult ExecuteReader(string sqlQuere,
            Func<System.Data.Odbc.OdbcDataReader, ActionResult> ProcessRow, bool showSqlError = false)
        {
            return ixlaVel.Base.ExecuteReader(this.DBConn, CheckQuery(sqlQuere), ProcessRow, showSqlError);
        }

    }
}
