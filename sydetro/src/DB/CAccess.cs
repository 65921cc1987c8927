/*
 * Wraps an OLE DB connection to a Microsoft Access file opened through the ACE 12.0 provider.
 * CreateDataBase copies a blank .mdb template from the application's Data folder. OpenDataBase
 * waits briefly for a busy connection, closes the current one and opens a new one, recording any
 * failure in ixlaVel.Base.Error_DBOpen. The query methods pass DBConn with OLEDB_Type.Access to
 * the shared ixlaVel.Base helpers, so they need an open connection, and the table helpers build on
 * those methods and on the connection's schema.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Data.OleDb;
using System.Windows.Forms;
using sydetro;
using sydetro.Type;

namespace sydetro.DB
{
    public class CAccess : CBase
    {
        /// <summary>
        /// Null until OpenDataBase succeeds, and set back to null by CloseDataBase.
        /// </summary>
        public System.Data.OleDb.OleDbConnection DBConn = null;
        public string ConnectionString = "";
        /// <summary>
        /// Remembered by OpenDataBase(string) so the parameterless overload can reopen the same
        /// file; that overload returns false while this is empty.
        /// </summary>
        public string m_FileName = "";
        /// <summary>
        /// When true, a successful open sets the global ixlaVel.DBType to Access.
        /// </summary>
        public bool UseGlobal = true;

        public CAccess()
        {

        }
        /// <summary>
        /// DB가 오픈(사용중)이면 True, Close(사용X)이면 False
        /// </summary>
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
        /// <summary>
        /// Returns false only when the template is missing. If the target exists and the user
        /// declines to overwrite it, the file is left as it was and the result is still true.
        /// </summary>
        public bool CreateDataBase(string fullfileName)
        {
            bool Result = false;
            string blankFile = iasm.Module.AppPath() + "Data\\blank.mdb";
            if (!iasm.File.FileExist(blankFile, true))
            {
                MessageBox.Show("개발에 필요한 " + blankFile + "가 없습니다. iasmDB의 Data\\Blank.mdb가 있어야 합니다.", "개발오류", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return Result;
            }
            if (iasm.File.FileExist(fullfileName, true))
            {
                if (MessageBox.Show(fullfileName + " 파일이 이미 존재합니다. 파일을 덮어 씌우시겠습니까?", "Overwrite", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    iasm.File.DeleteFile(fullfileName);
                    iasm.File.CopyFile(blankFile, fullfileName, true);
                }
            }
            else
            {
                iasm.File.CopyFile(blankFile, fullfileName, true);
            }

            Result = true;

            return Result;
        }
        public bool OpenDataBase()
        {
            if (m_FileName == "")
                return false;
            return OpenDataBase(m_FileName);
        }
        /// <summary>
        /// Opens and closes a throwaway connection without touching DBConn; any exception gives
        /// false.
        /// </summary>
        public bool OpenConnectionTest(string fileName)
        {
            bool Result = false;
            string check_connect = "Provider=Microsoft.ACE.OLEDB.12.0;Data Source=" + fileName + ";";
            OleDbConnection connect = new OleDbConnection(check_connect);
            try
            {
                connect.Open();
                connect.Close();
                Result = true;
            }
            catch (System.Exception)
            {

            }
            return Result;

        }
        public bool OpenDataBase(string fileName)
        {
            bool Result = false;
            m_FileName = fileName;

            DateTime begin = DateTime.Now;
            // Pumps UI messages for up to 20 seconds while the current connection is connecting,
            // executing or fetching, then continues and closes it either way.
            while (this.DBConn != null && (this.DBConn.State & (ConnectionState.Connecting | ConnectionState.Executing | ConnectionState.Fetching)) != 0)
            {
                iasm.DoEvents();
                if (DateTime.Now.Subtract(begin).TotalSeconds >= 20)
                {
                    break;
                }
            }

            ConnectionString = "Provider=Microsoft.ACE.OLEDB.12.0;Data Source=" + fileName + ";";
            //2. 이미 연결 중이면 종료를 시킨다.        
            CloseDataBase();
            try
            {
                DBConn = new System.Data.OleDb.OleDbConnection(ConnectionString);
                DBConn.Open();
                if (UseGlobal) ixlaVel.DBType = DataBaseType.Access;
                Result = true;
            }
            catch (System.Exception err)
            {
                // On failure the error text is stored and shown, and CloseDataBase leaves DBConn
                // null.
                ixlaVel.Base.Error_DBOpen = err.ToString();
                MessageBoxEx.Show(err.ToString(), MessageBoxButtons.OK, MessageBoxIcon.Error);

                CloseDataBase();
            }
            
            return Result;

        }

        /// <summary>
        /// Exceptions from Close are swallowed, and DBConn is nulled whether or not it was open.
        /// </summary>
        public void CloseDataBase()
        {
            if (DBConn != null && DBConn.State == ConnectionState.Open)
            {
                try
                {
                    DBConn.Close();
                }
                catch { }
            }
            DBConn = null;

        }

        public System.Data.DataRow FillRow(string sqlQuere, bool showError = false, bool FillSchema = false)
        {
            return ixlaVel.Base.FillRow(OLEDB_Type.Access, this.DBConn, sqlQuere, showError, FillSchema);
        }
        public FillResult Fill(string sqlQuere, bool showError = false, bool FillSchema = false)
        {
            return ixlaVel.Base.Fill(OLEDB_Type.Access, this.DBConn, sqlQuere, showError, FillSchema);
        }
        public ExecuteNoneQueryResult ExecuteNoneQuery(string sqlQuere)
        {
            return ixlaVel.Base.ExecuteNoneQuery(OLEDB_Type.Access, this.DBConn, sqlQuere, false);
        }
        public ExecuteScalarResult ExecuteScalar(string sqlQuere)
        {
            return ixlaVel.Base.ExecuteScalar(OLEDB_Type.Access, this.DBConn, sqlQuere, false);
        }
        public FillPagingResult FillPaging(string sqlField, string sqlTable, string sqlWhere, string sqlOrderby, int PageSize, int CurPage, bool showSqlError = false, bool FillSchema = false)
        {
            return ixlaVel.Base.FillPaging(OLEDB_Type.Access, this.DBConn, sqlField, sqlTable, sqlWhere, sqlOrderby, PageSize, CurPage, showSqlError, FillSchema);
        }

        /// <summary>
        /// Index 3 of the OLE DB Tables restrictions is the table type; column 2 of each returned
        /// row is the table name.
        /// </summary>
        public string[] GetAllListTableArray()
        {
            List<string> tables = new List<string>();
            string[] Restrictions = new string[4];
            Restrictions[3] = "Table";
            DataTable dt = this.DBConn.GetSchema("Tables", Restrictions);
            for (int ii = 0; ii < dt.Rows.Count; ii++)
                tables.Add(dt.Rows[ii][2].ToString());
            return tables.ToArray();
        }
        /// <summary>
        /// Matching against the name list is left to iasm.Identify.isExistInArray.
        /// </summary>
        public bool ExistTable(string TableName)
        {
            string[] alltables = this.GetAllListTableArray();
            return iasm.Identify.isExistInArray(alltables, TableName);
           
        }
        public bool DropTable(string TableName)
        {
            string query = "Drop TABLE "+TableName ;
            ExecuteNoneQueryResult ret = this.ExecuteNoneQuery(query);
            // Success means the helper reported no SQL error.
            return ret.SqlError == false;
            
        }
        /// <summary>
        /// A non-empty Where is appended after "where"; the count comes back as the scalar result's
        /// ResultInt.
        /// </summary>
        public int CountData(string TableName,string Where="")
        {
            string query = "select count(*) from " + TableName;
            if(Where!="")
                query += " where " + Where;
            ExecuteScalarResult ret = this.ExecuteScalar(query);
            return ret.ResultInt; 
        }

        public bool CompactDatabase(string file, string password = "")
        {
            bool Result = false;
            var temp_file = iasm.File.GetFilePath(file) + iasm.File.GetFileOnlyName(file) + "_tmp" + iasm.File.GetFileExtension(file, true);
            System.IO.File.Delete(temp_file);

            return Result;
        }

    }
}
