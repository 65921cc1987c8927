/*
 * A form that shows one database record by writing each column's value into the Text of any child
 * control whose Name matches that column. The record comes from a SetRecordInfo overload taking a
 * DataRow, or from running DataSql through the socket handler in GetDataFromDB, which RefreshData
 * calls when the form is first shown. Before display, per-field Transer rules (lookup pairs, a
 * yes/no case, a lookup table or a masking text) rewrite the raw value, and optional prefix and
 * suffix units plus DataSpace padding are wrapped around it. Rule text is split into spData only
 * inside RefreshData, so rules must be added before it runs. DataLoadComplete fires at the end
 * whether or not a row was found.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using System.IO;
using sydetro.Type;
using System.Drawing.Imaging;
using System.Drawing.Printing;


namespace sydetro.Win.DBControls
{
    public partial class DataViewer : Form
    {
        /// <summary>
        /// Wraps the public m_DBType field, so both names reach the same value.
        /// </summary>
        public DataBaseType DBType
        {
            get { return m_DBType; }
            set { m_DBType = value; }
        }

        /// <summary>
        /// Setting Record replaces the row without redrawing; RefreshData may overwrite it again
        /// when DataSql is set and a socket handler is registered.
        /// </summary>
        public DataRow Record
        {
            get { return RecRow; }
            set { RecRow = value; }
        }

        /// <summary>
        /// Returns the column value as text, or empty text when no row is loaded, the column is
        /// missing or reading fails, since every exception is swallowed.
        /// </summary>
        public String Read(String ID)
        {
            String strValue = "";

            try
            {
                strValue = RecRow[ID].ToString();
            }
            catch
            {
            }

            return strValue;
        }

        /// <summary>
        /// Reads the column as text and converts it with ToInteger; any exception, including a
        /// missing row or column, yields 0.
        /// </summary>
        public int ReadInt(String ID)
        {
            int intValue = 0;

            try
            {
                intValue = RecRow[ID].ToString().ToInteger();
            }
            catch
            {
            }

            return intValue;
        }

        /// <summary>
        /// Raised with null EventArgs, so handlers must not read e.
        /// </summary>
        public event EventHandler DataLoadComplete = null;
        private void OnDataLoadComplete()
        {
            if (DataLoadComplete != null)
                DataLoadComplete(this, null);
        }

        #region 변 수(Variable)
            /// <summary>
            /// Defaults to the MSSQL type until a SetRecordInfo overload or DBType sets it.
            /// </summary>
            public DataBaseType m_DBType = DataBaseType.Db_usaMSSQL;
            public string TableName = "";
            public string ViewTableName = "";
            public string TableDisplayName = "";
            public string EngDisplayName = "";
            public string DataSql = "";
            /// <summary>
            /// Must be set through SetSocketMode before GetDataFromDB can load anything.
            /// </summary>
            public sydetro.Base.Socket.CommHandler sock_hand = null;
            private DataRow RecRow = null;
            /// <summary>
            /// Passed unchanged to FillRow as its timeout argument.
            /// </summary>
            public int CommTimeOut = 10;
            /// <summary>
            /// Padding added on both sides of every displayed value.
            /// </summary>
            public String DataSpace = " ";
            /// <summary>
            /// Rules are searched in insertion order, so the first one for a field is the one used
            /// when displaying.
            /// </summary>
            private List<Transer> Transers = new List<Transer>();
            
            /// <summary>
            /// Prefix and suffix text per field; GetDataUnit returns empty text for fields with no
            /// entry.
            /// </summary>
            private List<DataUnit> DataUnits = new List<DataUnit>();
        #endregion
        #region 초기화(Initial)
        public DataViewer()
        {
            InitializeComponent();

            // Double buffering with user painting limits flicker when the form redraws.
            this.SetStyle(ControlStyles.DoubleBuffer, true);
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            this.SetStyle(ControlStyles.UserPaint, true);
            this.SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
        }


        private void DataViewer_Load(object sender, EventArgs e)
        {
        }
        #endregion

        #region 데이터 베이스 정보 정의(DB Information define)
            /// <summary>
            /// ▩ 개 요 : 데이터 기본정보를 정의 
            /// </summary>
            public void SetRecordInfo(DataBaseType m_DBType, string m_DataSql)
            {
                // Query-only form: table and display names are cleared, so only DataSql and the
                // loaded row's columns matter.
                ViewTableName = "";
                DBType = m_DBType;
                TableName = "";
                EngDisplayName = "";
                TableDisplayName = "";
                DataSql = m_DataSql;
            }
            /// <summary>
            /// ▩ 개 요 : 데이터 기본정보를 정의 
            /// </summary>
            public void SetRecordInfo(DataBaseType m_DBType, string m_TableName, string m_TableDisplayName, string m_EngDisplayName, string m_DataSql)
            {
                ViewTableName = "";
                DBType = m_DBType;
                TableName = m_TableName;
                EngDisplayName = m_EngDisplayName;
                TableDisplayName = m_TableDisplayName;
                DataSql = m_DataSql;
            }
            /// <summary>
            /// ▩ 개 요 : 데이터 기본정보를 정의 
            /// </summary>
            public void SetRecordInfo(DataBaseType m_DBType, string m_TableName, string m_TableDisplayName, string m_EngDisplayName, DataRow m_RecRow)
            {
                // This overload leaves DataSql untouched, so a query set earlier still runs in
                // RefreshData and replaces this row when a socket handler is registered.
                ViewTableName = "";
                DBType = m_DBType;
                TableName = m_TableName;
                EngDisplayName = m_EngDisplayName;
                TableDisplayName = m_TableDisplayName;
                RecRow = m_RecRow;
            }
            /// <summary>
            /// ▩ 개 요 : 접속채널를 등록한다 
            /// </summary>
            public void SetSocketMode(sydetro.Base.Socket.CommHandler m_sock_hand)
            {
                sock_hand = m_sock_hand;
            }
        #endregion
        #region 데이터 변환(Data Transfer function)
            /// <summary>
            /// ▩ 개 요 : 데이터 변환값을 정의(Field)
            /// </summary>
            public void AddTranser_StringList(string Field, DataTable dt, bool isMulti)
            {
                // Binds a lookup table whose first column holds the stored key and second column
                // the display text; isMulti means the value holds several keys separated by
                // Var.spField.
                Transer tr;

                tr = GetTransfer(DataTransferType.ComboBox, Field);
                bool isAdded = false;
                if (tr == null)
                {
                    isAdded = true; 
                    tr = new Transer();
                    tr.Type = DataTransferType.StringArray;
                    tr.Field = Field;
                    tr.Data = "";
                }
                // On a reused rule the table and flag are replaced, not appended.
                tr.DataTB = dt;
                tr.isMulti = isMulti;

                if (isAdded)
                {
                    Transers.Add(tr);
                }
            }
            /// <summary>
            /// ▩ 개 요 : 데이터 변환값을 정의
            /// </summary>
            public void AddTranser_StringList(string Field, string source, string transfer)
            {
                Transer tr;

                tr = GetTransfer(DataTransferType.ComboBox, Field);
                bool isAdded = false;
                if (tr == null)
                {
                    isAdded = true; 
                    tr = new Transer();
                    tr.Type = DataTransferType.ComboBox;
                    tr.Field = Field;
                    tr.Data = "";
                }
                // Each pair is appended as source, field separator, target, record separator;
                // adding "1"/"Open" then "2"/"Closed" later splits into two entries plus an empty
                // last one, which GetTransferedData skips because it has fewer than two parts.
                tr.Data += source + Var.spField + transfer + Var.spRecord;

                if (isAdded)
                {
                    Transers.Add(tr);
                }
            }
            /// <summary>
            /// ▩ 개 요 : 데이터 변환값을 정의
            /// </summary>
            public void AddTranser_Case2(string Field, string caseValue, string transferYes, string transferNo)
            {
                Transer tr;

                tr = GetTransfer(DataTransferType.Case2, Field);
                bool isAdded = false;
                if (tr == null)
                {
                    isAdded = true; 
                    tr = new Transer();
                    tr.Type = DataTransferType.Case2;
                    tr.Field = Field;
                    tr.Data = "";
                }
                // Case2 entries hold three parts: the value to match, the text on a match and the
                // fallback text.
                tr.Data += caseValue + Var.spField + transferYes + Var.spField + transferNo + Var.spRecord;

                if (isAdded)
                {
                    Transers.Add(tr);
                }
            }
            /// <summary>
            /// ▩ 개 요 : 데이터 변환값을 정의
            /// </summary>
            public void AddTranser_Password(string Field, string pChar)
            {
                Transer tr;

                tr = GetTransfer(DataTransferType.Password, Field);
                bool isAdded = false;
                if (tr == null)
                {
                    isAdded = true; 
                    tr = new Transer();
                    tr.Type = DataTransferType.Password;
                    tr.Field = Field;
                    tr.Data = "";
                }
                // The mask text is overwritten rather than appended, so the last call decides it.
                tr.Data = pChar;

                if (isAdded)
                {
                    Transers.Add(tr);
                }
            }
            /// <summary>
            /// ▩ 개 요 : 종류무관하게 데이터 변환정보를 획득한다
            /// </summary>
            public Transer GetTransfer(string Field)
            {
                // Both sides go through ToTrimLower, so field names are compared in the same
                // normalised form.
                Field = Field.ToTrimLower();
                for (int i = 0; i < Transers.Count; i++)
                {
                    if (Transers[i].Field.ToTrimLower() == Field)
                    {
                        return Transers[i];
                    }
                }
                return null;
            }
            /// <summary>
            /// ▩ 개 요 : 종류별 데이터 변환정보를 획득한다
            /// </summary>
            public Transer GetTransfer(DataTransferType Type, string Field)
            {
                // Also requires the rule type, so one field can hold rules of different types.
                Field = Field.ToTrimLower();
                for (int i = 0; i < Transers.Count; i++)
                {
                    if (Transers[i].Type == Type && Transers[i].Field.ToTrimLower() == Field)
                    {
                        return Transers[i];
                    }
                }
                return null;
            }
            /// <summary>
            /// ▩ 개 요 : 데이터단위를 획득한다
            /// </summary>
            public string GetDataUnit(string Field, bool isPreUnit)
            {
                string Unit = "";

                Field = Field.ToTrimLower();
                for (int i = 0; i < DataUnits.Count; i++)
                {
                    if (DataUnits[i].Field.ToTrimLower() == Field)
                    {
                        if (isPreUnit)
                        {
                            Unit = DataUnits[i].PreUnit;
                        }
                        else
                        {
                            Unit = DataUnits[i].AfterUnit;
                        }
                        // The first entry for the field wins.
                        break;
                    }
                }
                return Unit;
            }
            /// <summary>
            /// ▩ 개 요 : 값 변환값을 획득한다
            /// </summary>
            public string GetTransferedData(Transer m_tr, string Value)  
            {
                // The raw value is returned when no rule entry matches.
                string TransferValue = Value;
                string srcValue = Value.ToTrimLower();

                // spData is filled only by RefreshData, so a rule used before then leaves the
                // value unchanged.
                if (m_tr.spData == null) return TransferValue;

                if (m_tr.Type == DataTransferType.ComboBox)
                {
                    for (int i = 0; i < m_tr.spData.Length; i++)
                    {
                        string[] spSub = m_tr.spData[i].Split(Var.spField);
                        if (spSub.Length < 2) continue;
                        // Keys are compared after ToTrimLower, but the returned text keeps its own
                        // case.
                        if (spSub[0].ToTrimLower() == srcValue)
                        {
                            return spSub[1];
                        }
                    }
                }
                else if (m_tr.Type == DataTransferType.StringArray)
                {
                    if (m_tr.DataTB != null)
                    {
                        // Empty input gives empty text without filtering the table.
                        if (Value == "") return "";
                        DataView dv = new DataView(m_tr.DataTB);
                        if (m_tr.isMulti)
                        {
                            StringWriter swF = new StringWriter();
                            string[] values = Value.Split(Var.spField);
                            foreach (string tmpValue in values)
                            {
                                // One empty key among several makes the whole result empty.
                                if (tmpValue == "") return "";
                                // Numeric key columns get an unquoted comparison with the key run
                                // through ToInteger; other columns get a quoted literal with
                                // single quotes doubled, as DataView filter syntax requires.
                                if (ExtensionNumber.isNumberField(m_tr.DataTB.Columns[0].DataType))
                                {
                                    swF.Write(m_tr.DataTB.Columns[0].Caption + " = " + tmpValue.ToInteger().ToString() + " or ");
                                }
                                else
                                {
                                    swF.Write(m_tr.DataTB.Columns[0].Caption + " = '" + tmpValue.Replace("'", "''") + "' or ");
                                }
                            }
                            // Keys 3 and 5 on a numeric column Code build "Code = 3 or Code = 5 or
                            // ", and RemoveRight is given the trailing " or ".
                            dv.RowFilter = swF.ToString().RemoveRight(" or ");
                            StringWriter swV = new StringWriter();
                            // Output follows the DataView's row order, not the order of the keys,
                            // and keys with no row are simply absent.
                            for (int i = 0; i < dv.Count; i++)
                            {
                                swV.Write(dv[i][1].ToString() + ",");
                            }
                            return swV.ToString().RemoveRight(",");
                        }
                        else
                        {
                            if (ExtensionNumber.isNumberField(m_tr.DataTB.Columns[0].DataType))
                            {
                                dv.RowFilter = m_tr.DataTB.Columns[0].Caption + " = " + Value.ToInteger().ToString();
                            }
                            else
                            {
                                dv.RowFilter = m_tr.DataTB.Columns[0].Caption + " = '" + Value.Replace("'", "''") + "'";
                            }
                            // Single key: the first matching row's second column is returned; no
                            // match falls through to the raw value.
                            if (dv.Count > 0) return dv[0][1].ToTrim("");
                        }
                    }
                }
                else if (m_tr.Type == DataTransferType.Case2)
                {
                    string defValue = "";
                    for (int i = 0; i < m_tr.spData.Length; i++)
                    {
                        string[] spSub = m_tr.spData[i].Split(Var.spField);
                        if (spSub.Length < 2) continue;
                        if (srcValue == spSub[0].ToTrimLower())
                        {
                            return spSub[1];
                        }
                        // When nothing matches, the third part of the last entry examined becomes
                        // the answer, i.e. the fallback text.
                        defValue = spSub[2];
                    }
                    return defValue;
                }
                else if (m_tr.Type == DataTransferType.Password)
                {
                    // Each character becomes one copy of the mask, so "abcd" with "*" shows "****"
                    // and the length stays visible.
                    TransferValue = "";
                    for (int i = 0; i < Value.Length; i++)
                    {
                        TransferValue +=  m_tr.Data;
                    }
                }
                return TransferValue;
            }
        #endregion
        #region 데이터 획득(From DB)
            /// <summary>
            /// ▩ 개 요 : DB에서 지정된 데이터를 획득한다
            /// </summary>
        public bool GetDataFromDB()
            {
                bool isOk = false;
                // Without a socket handler nothing loads and false is returned; with one, true is
                // returned even when DataSql is empty and no query runs.
                if (sock_hand == null) return isOk;
                // Whatever FillRow returns replaces RecRow.
                if (DataSql != "") RecRow = ixlaVel.Socket.FillRow(sock_hand, m_DBType, DataSql, CommTimeOut, null);
                isOk = true;
                return isOk;
            }
        #endregion
        #region 데이터 확인(View Data)
            /// <summary>
            /// ▩ 개 요 : 데이터를 표시한다
            /// </summary>
            public bool RefreshData()
            {
                bool isOk = false;
                // The result is ignored, so a row preset through SetRecordInfo still displays when
                // no socket handler exists.
                GetDataFromDB();

                // With no row the event still fires so listeners are not left waiting, while
                // controls keep their old text.
                if (RecRow == null)
                {
                    OnDataLoadComplete();
                    return isOk;
                }

                // Rule text is split on every refresh, so rules added after one refresh take
                // effect on the next.
                for (int i = 0; i < Transers.Count; i++)
                {
                    Transers[i].spData = Transers[i].Data.Split(Var.spRecord);
                }

                // Starts from the form itself and walks every nested child.
                DataToContols(this);
                OnDataLoadComplete();
                isOk = true;
                return isOk;
            }

            private void DataToContols(Control curControl)
            {
                if (curControl == null) return;
                if (RecRow == null) return;

                // A control is filled only when its Name matches a column of the row's table;
                // others keep their text, but their children are still visited.
                string fieldID = curControl.Name.ToTrimLower();
                DataColumn dc = SearchColumn(fieldID);
                if (dc != null)
                {
                    string readValue = "";

                    #region 대응DB의 value 획득

                    try
                    {
                        readValue = RecRow[fieldID].ToString();
                    }
                    catch
                    {
                    }

                    #endregion

                    string strDisplay = "";
                    #region 포맷팅
                    {
                        Transer tr = GetTransfer(fieldID);
                        if (tr != null)
                        {
                            // The transfer runs before units are added, so units wrap the
                            // translated text.
                            readValue = GetTransferedData(tr, readValue);
                        }
                        string preDataUnit = GetDataUnit(fieldID, true);
                        string afterDataUnit = GetDataUnit(fieldID, false);
                        // With DataSpace " ", no prefix and suffix "kg", a value 12 shows as "
                        // 12kg ".
                        strDisplay = DataSpace + preDataUnit + readValue + afterDataUnit + DataSpace;
                    }

                    #endregion

                    #region 컨트롤에 표시

                    curControl.Text = strDisplay;
                    #endregion
                }

                for (int i = 0; i < curControl.Controls.Count; i++)
                {
                    DataToContols(curControl.Controls[i]);
                }
            }

            /// <summary>
            /// Linear search over the row's table columns; null when none matches.
            /// </summary>
            private DataColumn SearchColumn(string id)
            {
                DataColumn dc = null;
                id = id.ToTrimLower();
                for (int i = 0; i < RecRow.Table.Columns.Count; i++)
                {
                    if (RecRow.Table.Columns[i].ColumnName.ToTrimLower() == id)
                    {
                        dc = RecRow.Table.Columns[i];
                        break;
                    }
                }
                return dc;
            }
            /// <summary>
            /// Loading runs on Shown rather than Load, so the form is already on screen while the
            /// query runs.
            /// </summary>
            private void DataViewer_Shown(object sender, EventArgs e)
            {
                RefreshData();
            }
        #endregion
    }
}
