/*
 * Opens Excel workbooks and CSV files through the ACE OLE DB provider and reads sheet names,
 * column names and row counts from them. OpenDataBase keeps one shared connection in DBConn, which
 * the parameterless GetExcelSheetName and the Fill and Execute methods use. The query methods pass
 * SQL unchanged to ixlaVel.Base with the EXCEL type. FileStatusCheck, the two-argument
 * GetExcelSheetName, GetExcelSheetFieldName and GetExcelDataCount each open and close their own
 * connection from a file name and leave DBConn alone.
 */
using System;
using System.Data;
using sydetro.Type;
using System.Data.Odbc;
using System.Data.OleDb;
using sydetro;

namespace sydetro.DB
{
    public class CExcel : CBase
    {
        public OleDbConnection DBConn = null;
        public string ConnectionString = "";
        /// <summary>
        /// Path used by the parameterless OpenDataBase; when it is empty, that overload returns
        /// false.
        /// </summary>
        public string m_FileName = "";
        public bool UseGlobal = true;

        public CExcel()
        {
 
        }
        public bool isOpen
        {
            get
            {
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
        /// <summary>
        /// The Extended Properties type for a workbook: "Excel 12.0 Xml" for .xlsx, "Excel 8.0" for .xls.
        /// </summary>
        public static string ExcelProperties(string fileName)
        {
            // The comparison ignores case, so "Book.XLSX" also gets "Excel 12.0 Xml"; any other
            // extension, or none, gets "Excel 8.0".
            return System.IO.Path.GetExtension(fileName).Equals(".xlsx", StringComparison.OrdinalIgnoreCase) ? "Excel 12.0 Xml" : "Excel 8.0";
        }
        public bool OpenDataBase(string fileName, string MoreExtend ="")
        {
            bool result = false;
            // This local hides the ConnectionString field, so this method leaves the field
            // unchanged.
            string ConnectionString = "";

            // In Text mode the provider needs the folder as Data Source and then reads the file as
            // a table within it; workbooks use the full file path instead.
            if (iasm.File.GetFileExtension(fileName, true).ToTrimLower() == "csv")
            {
                // MoreExtend goes inside the quoted Extended Properties after the fixed options,
                // so it is read as further properties, e.g. HDR=YES;IMEX=1.
                ConnectionString = "Provider=Microsoft.ACE.OLEDB.12.0; Data Source=" + iasm.File.GetFilePath(fileName) + ";Extended Properties=\"Text;FMT=delimited;" + MoreExtend + "\";";
            }
            else
            {
                // This branch uses the Excel 8.0 type for every non-CSV extension.
                ConnectionString = "Provider=Microsoft.ACE.OLEDB.12.0; Data Source=" + fileName + "; Extended Properties=\"Excel 8.0;" + MoreExtend + "\"";
            }
            CloseDataBase();
            try
            {
                DBConn = new OleDbConnection(ConnectionString);
                DBConn.Open();
                if (UseGlobal) 
                    ixlaVel.DBType = DataBaseType.EXCEL;
                result = true;
            }
            catch (Exception ex)
            {
                // A failed open stores the exception text, shows it and returns false.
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
        public int FileStatusCheck(string FileName)   //0 : no check  1-2007 write or read 2-not file 3-2005 write or read
        {
            int result = 0;
            // A missing file returns 2 at once without touching the provider.
            if (!iasm.File.FileExist(FileName, true))
            {
                result = 2;
                return result;
            }
            // Opens a temporary connection with the Excel 12.0 type: a successful open gives 1,
            // and any exception while opening gives 3.
            string ConnectionString = "Provider=Microsoft.ACE.OLEDB.12.0; Data Source=" + FileName + "; Extended Properties=Excel 12.0";

            OleDbConnection pDBConn = new OleDbConnection(ConnectionString);

            try
            {
                pDBConn.Open();
                result = 1;
                pDBConn.Close();
            }
            catch
            {
                result = 3;
            }
            return result;
        }
        public string[] GetExcelSheetName()
        {
            string[] arrList = null;
            // Returns null, not an empty array, when DBConn is not open. Otherwise there is one
            // entry per schema row, with names exactly as the provider reports them, such as
            // Sheet1$.
            if (DBConn != null && (DBConn.State == ConnectionState.Open))
            {
                DataTable dtSchema = DBConn.GetOleDbSchemaTable(System.Data.OleDb.OleDbSchemaGuid.Tables, null);
            
                if (dtSchema != null)
                {
                    arrList = new string[dtSchema.Rows.Count];
                    int n = 0;
                    foreach (DataRow dr in dtSchema.Rows)
                    {
                        arrList[n] = dr["TABLE_NAME"].ToString();
                        n++;
                    }
                }
            }
            return arrList;
        }
        public string[] GetExcelSheetName(string fileName, bool Trans)
        {
            string[] arrList = null;
            string ConnectionString = "";

            if (iasm.File.GetFileExtension(fileName, true).ToTrimLower() == "csv")
            {
                ConnectionString = "Provider=Microsoft.ACE.OLEDB.12.0; Data Source=" + iasm.File.GetFilePath(fileName) + ";Extended Properties=\"text;HDR=yes;FMT=delimited(,)\";";
            }
            else
            {
                ConnectionString = "Provider=Microsoft.ACE.OLEDB.12.0; Data Source=" + fileName + "; Extended Properties=" + ExcelProperties(fileName) + ";";
            }

            // Opens its own connection from fileName; an exception from Open is not caught here
            // and reaches the caller.
            OleDbConnection dbConn = new OleDbConnection(ConnectionString); 
            dbConn.Open();

            if (dbConn != null && (dbConn.State == ConnectionState.Open))
            {
                DataTable dtSchema = dbConn.GetOleDbSchemaTable(System.Data.OleDb.OleDbSchemaGuid.Tables, null);
                if (dtSchema != null)
                {
                    arrList = new string[dtSchema.Rows.Count];
                    int n = 0;
                    foreach (DataRow dr in dtSchema.Rows)
                    {
                        string sheetName = dr["TABLE_NAME"].ToString();
                        arrList[n] = sheetName;

                        // With Trans set, quotes and dollar signs are stripped, so 'My Sheet$'
                        // becomes My Sheet, which is the bare form that GetExcelSheetFieldName and
                        // GetExcelDataCount expect.
                        if (Trans) arrList[n] = arrList[n].Replace("'", "").Replace("$", "");
                        n++;
                    }
                }
            }
            dbConn.Close();
            return arrList;
        }
        public string[] GetExcelSheetFieldName(string FileName, string SheetName, ref DataRow pRowSample)
        {
            string[] arrList = null;

            string ConnectionString = "Provider=Microsoft.ACE.OLEDB.12.0; Data Source=" + FileName + "; Extended Properties=" + ExcelProperties(FileName);

            DataTable tbl = new DataTable();
            OleDbConnection DBCon = new OleDbConnection(ConnectionString);
            DBCon.Open();

            pRowSample = null;
            // The sheet name is wrapped as [name$], so callers pass it without the trailing $. TOP
            // 1 limits the read to the header and at most one data row.
            string Query = "Select top 1 * from [" + SheetName + "$]";
            OleDbDataAdapter cmd = new OleDbDataAdapter(Query, DBCon);

            // A failed read is ignored. pRowSample then stays null, and with no columns loaded the
            // method returns null.
            try
            {
                cmd.Fill(tbl);
            }
            catch { }

            // When a data row exists, pRowSample gets it, so callers can see sample values next to
            // the column names.
            if (tbl.Rows.Count > 0 && tbl.Rows[0] != null)
                pRowSample = tbl.Rows[0];

            if (tbl.Columns.Count > 0)
            {
                arrList = new string[tbl.Columns.Count];

                for (int i = 0; i < tbl.Columns.Count; i++)
                {
                    // Caption defaults to the column name, so each entry is the name the provider
                    // gave that column.
                    string s = tbl.Columns[i].Caption;
                    arrList[i] = s;
                }
            }
            DBCon.Close();
            return arrList;
        }
        public int GetExcelDataCount(string FileName, string SheetName)
        {
            string ConnectionString = "Provider=Microsoft.ACE.OLEDB.12.0; Data Source=" + FileName + "; Extended Properties=" + ExcelProperties(FileName);

            DataTable tbl = new DataTable();
            OleDbConnection DBCon = new OleDbConnection(ConnectionString);
            DBCon.Open();
          
            string Query = "Select count(*) from [" + SheetName + "$]";
            OleDbCommand cmd = new OleDbCommand(Query,DBCon);
            int count = 0;
            try
            {
                // The COUNT(*) result is cast straight to int. If the query or the cast throws,
                // the exception is swallowed and 0 is returned, the same as for an empty sheet.
                count = (int)cmd.ExecuteScalar(); 
            }
            catch { }

            DBCon.Close();
            return count;
        }
        public DataRow FillRow(string sqlQuere, bool showError=false, bool FillSchema=false)
        {
            // Unlike the CSV wrapper, no placeholders are replaced, so queries must name sheets
            // directly, e.g. [Sheet1$].
            return ixlaVel.Base.FillRow(OLEDB_Type.EXCEL, DBConn, sqlQuere, showError, FillSchema);
        }
        public FillResult Fill(string sqlQuere, bool showError=false, bool FillSchema=false)
        {
            return ixlaVel.Base.Fill(OLEDB_Type.EXCEL, DBConn, sqlQuere, showError, FillSchema);
        }
        public ExecuteNoneQueryResult ExecuteNoneQuery(string sqlQuere)
        {
            return ixlaVel.Base.ExecuteNoneQuery(OLEDB_Type.EXCEL, DBConn, sqlQuere);
        }
        public ExecuteScalarResult ExecuteScalar(string sqlQuere)
        {
            return ixlaVel.Base.ExecuteScalar(OLEDB_Type.EXCEL, DBConn, sqlQuere);
        }
    }
}
