/*
 * Provides a paged, searchable list of rows from one database table, fetched through a socket
 * handler and shown in a ListView. Callers first configure it with SetTableInfo, SetSocketMode and
 * the Add* methods, then call LoadData or RefreshData. GetPagingData builds the field list, the
 * WHERE text (base condition, LIKE clauses for the search text, filter equalities) and the ORDER
 * BY text. It then calls FillPaging and stores the result in retFillPaging, which MakeListView
 * renders as columns, translated and padded rows, paging labels, the search panel and the status
 * text. Paging labels, Ctrl+Left/Right and the search buttons all route back into GetPagingData,
 * and a double-click stores the chosen DataRow and raises DataSelected.
 */
using System;
using System.IO;
using System.ComponentModel;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using sydetro.Type;
using sydetro.Base;
using sydetro.Base.Socket;

using sydetro.Win.Tool.UI;


namespace sydetro.Win.DBControls
{   /// <summary>
    /// DataListSearch
    /// </summary>
    public class DataListSearch : PanelD
    {
        private System.Windows.Forms.ListView listData;
        private System.Windows.Forms.Label lblBack;
        private System.Windows.Forms.Label lblCurPage;
        private System.Windows.Forms.Label lblTotalPage;
        private System.Windows.Forms.Panel grpTop;
        /// <summary>
        /// Holds the twelve paging labels ("◀", ten page numbers, "▶") that MakeListView creates
        /// and repositions on every render.
        /// </summary>
        private System.Windows.Forms.Panel PanPaging;
        private System.Windows.Forms.Label lblRecCount;
        private System.Windows.Forms.Label lblPageDesc;
        private System.Windows.Forms.Label lblViewDesc;
        private System.Windows.Forms.Panel PanBottom;
        /// <summary>
        /// Filled at run time by MakeListView with a hidden title label, hidden search checkboxes,
        /// the search box and the search and cancel buttons; it is rebuilt only when its checkbox
        /// count differs from Searchs.Count.
        /// </summary>
        private System.Windows.Forms.Panel PanSearch;
        private System.Windows.Forms.ImageList imgICON;
        private System.Windows.Forms.PrintPreviewDialog printPreviewDialog;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
        private System.Drawing.Printing.PrintDocument printDocument;
        private System.Windows.Forms.PrintDialog printDialog;
        private System.Windows.Forms.PageSetupDialog pageSetupDialog;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.ImageList imgBtns;
        private System.Windows.Forms.Timer TimerStart;

        /// <summary>
        /// Wraps the public m_DBType field; the value is passed to every socket call in the data
        /// region below.
        /// </summary>
        public DataBaseType DBType
        {
            get { return m_DBType; }
            set { m_DBType = value; }
        }
        /// <summary>
        /// Set by SelectData just before DataSelected is raised, so handlers read the chosen row
        /// here.
        /// </summary>
        public DataRow SelectedData
        {
            get { return selectedData; }
            set { selectedData = value; }
        }

        public DataBaseType m_DBType = DataBaseType.Undefined;
        public string TableName = "";
        public string TableDisplayName = "";
        public string EngDisplayName = "";
        /// <summary>
        /// Base condition for every query; search and filter conditions are appended to it with
        /// "and", and it is replaced entirely when OnlySearchInStart is set and no search text is
        /// committed.
        /// </summary>
        public string Where = "";
        /// <summary>
        /// Sent to FillPaging as the page size and also bounds the row loop in MakeListView, so
        /// with 0 no rows are listed.
        /// </summary>
        public int PageSize = 0;
        /// <summary>
        /// Set by GetPagingData before each query; MakeListView uses it to mark the current page
        /// label, and the Ctrl+Left/Right handler steps from it.
        /// </summary>
        public int CurPage = 1;
        /// <summary>
        /// Timeout value handed to each socket call.
        /// </summary>
        public int SQLTimeOut = 10;
        public CommHandler sock_hand = null;
        /// <summary>
        /// Result of the last paging query; MakeListView, the paging label clicks and the keyboard
        /// paging all read it and do nothing while it reports an error or has no Result table.
        /// </summary>
        public FillPagingResult retFillPaging = new FillPagingResult();

        /// <summary>
        /// Column definitions in the order they were added; this order sets the SELECT list, and
        /// result columns are matched back to them by name through GetFieldData.
        /// </summary>
        List<FieldData> Fields = new List<FieldData>();
        List<OrderData> Orders = new List<OrderData>();
        List<SearchData> Searchs = new List<SearchData>();
        /// <summary>
        /// Value translations applied to each cell whose field has an entry, looked up by field
        /// name in MakeListView.
        /// </summary>
        List<Transer> Transers = new List<Transer>();
        List<FilterData> Filters = new List<FilterData>();

        /// <summary>
        /// When empty, the default ORDER BY is built from every Orders entry with ApplyInit; in
        /// this class it is only ever reset to empty.
        /// </summary>
        string cmdOrderField = "";
        OrderDirection cmdOrderDirection = OrderDirection.Asc;

        /// <summary>
        /// The committed, trimmed search text used in queries; it differs from txtSearch.Text until
        /// the search button or Enter commits it.
        /// </summary>
        string cmdSearchText = "";
        TextBox txtSearch = null;
        Button btnSearch = null;
        Button btnCancel = null;

        DataRow selectedData = null;

        /// <summary>
        /// When true and no search text is committed, the query condition becomes "Recordno = 0"
        /// instead of Where, filters included.
        /// </summary>
        bool OnlySearchInStart = false;

        /// <summary>
        /// ORDER BY text of the last query, kept for the view description label.
        /// </summary>
        string OrderLists = "";

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Double buffering with user painting is turned on after the designer setup to reduce
        /// flicker when the list and labels are redrawn.
        /// </summary>
        public DataListSearch()
        {
            InitializeComponent();
            SetStyle(ControlStyles.DoubleBuffer | ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint | ControlStyles.OptimizedDoubleBuffer, true);
        }

        /// <summary>
        /// Replaces the static default message texts with resource texts looked up by key. The
        /// fields are static, so loading any one instance changes the messages for all instances.
        /// </summary>
        private void DataListSearch_Load(object sender, System.EventArgs e)
        {
            strMsgDBError = iasm.Module.GetIasmResource("__IAS_0100", "DB 오류", "", "", "");
            strMsgCanotGetData = iasm.Module.GetIasmResource("__IAS_0101", "데이타를 획득하지 못하였습니다.", "", "", "");
            strMsgNoDataSearchWord = iasm.Module.GetIasmResource("__IAS_0102", "검색어 해당하는 데이타가 없습니다.", "", "", "");
            strMsgSearchWord = iasm.Module.GetIasmResource("__IAS_0103", "검색어", "", "", "");
            strMsgSearchDataCount = iasm.Module.GetIasmResource("__IAS_0104", "검색된 data 개수", "", "", "");
            strMsgInputSearchWord = iasm.Module.GetIasmResource("__IAS_0105", "검색어를 입력하시기 바랍니다.", "", "", "");
            strMsgSearchCount = iasm.Module.GetIasmResource("__IAS_0106", "Data 조회 개수", "", "", "");
            strMsgDisplayCount = iasm.Module.GetIasmResource("__IAS_0107", "페이지당표시", "", "", "");
            strMsgCount = iasm.Module.GetIasmResource("__IAS_0108", "개", "", "", "");
            strMsgAlign = iasm.Module.GetIasmResource("__IAS_0109", "정렬", "", "", "");
        }
        /// <summary>
        /// Defaults used until a Load handler has run; GetPagingData and MakeListView read these
        /// for error and status text.
        /// </summary>
        public static string strMsgDBError = "DB 오류";
        public static string strMsgCanotGetData = "데이타를 획득하지 못하였습니다.";
        public static string strMsgNoDataSearchWord = "검색어 해당하는 데이타가 없습니다.";
        public static string strMsgSearchWord = "검색어";
        public static string strMsgSearchDataCount = "검색된 data 개수";
        public static string strMsgInputSearchWord = "검색어를 입력하시기 바랍니다.";
        public static string strMsgSearchCount = "Data 조회 개수";
        public static string strMsgDisplayCount = "페이지당표시";
        public static string strMsgCount = "개";
        public static string strMsgAlign = "정렬";

        #region " Event "

        public event EventHandler DataSelected;
        /// <summary>
        /// Passes null EventArgs; subscribers are expected to read SelectedData instead.
        /// </summary>
        private void OnDataSelected()
        {
            if (DataSelected != null) DataSelected(this, null);
        }

        #endregion

        #region " Method : LoadData, InitDataView ... "

        /// <summary>
        /// Queries page 1 and then re-runs the layout so the rebuilt columns and panels are sized
        /// to the control.
        /// </summary>
        public void LoadData()
        {
            RefreshData();
            this.DataListSearch_Resize(null, null);
        }

        /// <summary>
        /// Resets the explicit sort field, the committed and typed search text and every filter
        /// value, then reloads page 1, so the view returns to the configured Where and default
        /// ordering.
        /// </summary>
        public void InitDataView()
        {
            cmdOrderField = "";
            cmdSearchText = "";
            if (this.txtSearch != null) this.txtSearch.Text = "";

            for (int i = 0; i < Filters.Count; i++)
            {
                Filters[i].FilteredValue = "";
            }

            this.CurPage = 1;
            this.RefreshData();
        }
        #endregion

        #region " Method : AddTable, AddField, AddOrder ... "
        public void SetTableInfo(DataBaseType m_DBType, string m_TableName, string m_TableDisplayName, string m_EngDisplayName, int m_PageSize)
        {
            SetTableInfo(m_DBType, m_TableName, m_TableDisplayName, m_EngDisplayName, m_PageSize, "");
        }

        public void SetTableInfo(DataBaseType m_DBType, string m_TableName, string m_TableDisplayName, string m_EngDisplayName, int m_PageSize, string m_Where)
        {
            SetTableInfo(m_DBType, m_TableName, m_TableDisplayName, m_EngDisplayName, m_PageSize, m_Where, false);
        }

        /// <summary>
        /// Only stores settings; nothing is queried until LoadData, RefreshData or GetPagingData
        /// runs.
        /// </summary>
        public void SetTableInfo(DataBaseType m_DBType, string m_TableName, string m_TableDisplayName, string m_EngDisplayName, int m_PageSize, string m_Where, bool m_OnlySearchInStart)
        {
            this.DBType = m_DBType;
            this.TableName = m_TableName;
            this.EngDisplayName = m_EngDisplayName;
            this.TableDisplayName = m_TableDisplayName;
            this.PageSize = m_PageSize;
            this.Where = m_Where;
            this.OnlySearchInStart = m_OnlySearchInStart;
        }

        /// <summary>
        /// Without a handler every data method below returns a freshly constructed result without
        /// querying.
        /// </summary>
        public void SetSocketMode(CommHandler m_sock_hand)
        {
            this.sock_hand = m_sock_hand;
        }
        public void AddField(string Field, string DisplayField)
        {
            AddField(Field, DisplayField, true);
        }
        public void AddField(string Field, string DisplayField, bool Display)
        {
            AddField(Field, DisplayField, Display, HorizontalAlignment.Center, 0);
        }
        /// <summary>
        /// A ColumnWidth of 0 or less means the column is auto-sized to its content, and
        /// MakeListView pads its cell text with spaces according to TextAlign.
        /// </summary>
        public void AddField(string Field, string DisplayField, bool Display, HorizontalAlignment TextAlign, int ColumnWidth)
        {
            FieldData dF = new FieldData();
            dF.Field = Field;
            dF.DisplayName = DisplayField;
            dF.Display = Display;
            dF.TextAlign = TextAlign;
            dF.ColumnWidth = ColumnWidth;
            this.Fields.Add(dF);
        }
        public void AddOrder(string Field, string DisplayName)
        {
            AddOrder(Field, DisplayName, OrderDirection.Asc);
        }

        /// <summary>
        /// ApplyInit is set so the order takes part in the default ORDER BY built by
        /// GetOrderDataList.
        /// </summary>
        public void AddOrder(string Field, string DisplayName, OrderDirection Direction)
        {
            OrderData dO = new OrderData();
            dO.Field = Field;
            dO.DisplayName = DisplayName;
            dO.Direction = Direction;
            dO.ApplyInit = true;
            this.Orders.Add(dO);
        }
        /// <summary>
        /// Checked decides whether this field gets a LIKE clause in the search condition; the
        /// matching checkbox writes changes back into it.
        /// </summary>
        public void AddSearch(string Field, string DispName, bool Checked)
        {
            SearchData dS = new SearchData();
            dS.Field = Field;
            dS.DisplayName = DispName;
            dS.Checked = Checked;
            this.Searchs.Add(dS);
        }
        /// <summary>
        /// Attaches a lookup table to a field. GetTransferedData matches the cell value against the
        /// table's first column and shows the second column; with isMulti the cell holds several
        /// keys separated by Var.spField.
        /// </summary>
        public void AddTranser_StringList(string Field, DataTable dt, bool isMulti)
        {
            Transer dT = GetTransfer(DataTransferType.Enum, Field);
            bool isnew = false;
            if (dT == null)
            {
                isnew = true;
                dT = new Transer();
                dT.Type = DataTransferType.DataTable;
                dT.Field = Field;
                dT.Data = "";
            }
            dT.DataTB = dt;
            dT.isMulti = isMulti;
            if (isnew)
            {
                this.Transers.Add(dT);
            }
        }
        /// <summary>
        /// Each call appends one "source, spField, transfer, spRecord" pair to a single entry per
        /// field. For example, calls with ("Y","Yes") and then ("N","No") leave Data holding both
        /// pairs, and MakeListView splits them on spRecord into spData before rendering.
        /// </summary>
        public void AddTranser_StringList(string Field, string source, string transfer)
        {
            Transer dT = GetTransfer(DataTransferType.Enum, Field);
            bool isnew = false;
            if (dT == null)
            {
                isnew = true;
                dT = new Transer();
                dT.Type = DataTransferType.Enum;
                dT.Field = Field;
                dT.Data = "";
            }
            dT.Data += source + Var.spField + transfer + Var.spRecord;
            if (isnew)
            {
                this.Transers.Add(dT);
            }
        }
        #endregion

        /// <summary>
        /// An empty FilteredValue means the filter is inactive; GetPagingData adds an equality
        /// condition only for non-empty values.
        /// </summary>
        public void AddFilter(string Field, string DisplayName, int CmbWidth)
        {
            FilterData dF = new FilterData();
            dF.Field = Field;
            dF.DisplayName = DisplayName;
            dF.CmbWidth = CmbWidth;
            dF.Datas = new List<NameValue>();
            dF.FilteredValue = "";
            Filters.Add(dF);
        }
        /// <summary>
        /// The item is ignored when no filter with that field name was registered; NameValue
        /// receives the display text first and the value second.
        /// </summary>
        public void AddFilterItem(string Field, string itemValue, string itemDisplay)
        {
            FilterData dF = GetFilterData(Field);
            if (dF != null)
                dF.Datas.Add(new NameValue(itemDisplay, itemValue));
        }
        #region " Method : GetFieldDataList, GetFieldData ..."

        /// <summary>
        /// Builds the SELECT field list, skipping the "row" field, which is not sent to the server.
        /// For example, fields row, Name and Code give "Name,Code," before RemoveRight is applied,
        /// and with no usable fields the list becomes "*".
        /// </summary>
        public string GetFieldDataList()
        {
            string Fields = "";
            for (int i = 0; i < this.Fields.Count; i++)
            {
                if (this.Fields[i].Field.ToTrimLower() == "row")
                {
                }
                else
                    Fields += this.Fields[i].Field + ",";
            }
            if (Fields == "") Fields = "*";
            return Fields.RemoveRight(",");
        }

        /// <summary>
        /// Returns the first definition whose normalized name matches, or null. MakeListView uses
        /// this to map result column captions to definitions, so result columns without a
        /// definition are never shown.
        /// </summary>
        public FieldData GetFieldData(string Field)
        {
            Field = Field.ToTrimLower();
            for (int i = 0; i < this.Fields.Count; i++)
            {
                if (this.Fields[i].Field.ToTrimLower() == Field)
                {
                    return this.Fields[i];
                }
            }
            return null;
        }
        /// <summary>
        /// With no explicit sort field, each ApplyInit order adds "Field Direction ," using the
        /// enum member name (for example "Name Asc ,"); otherwise only the explicit field and
        /// direction are used.
        /// </summary>
        public string GetOrderDataList()
        {
            string Fields = "";

            if (cmdOrderField == "")
            {
                for (int i = 0; i < this.Orders.Count; i++)
                {
                    if (Orders[i].ApplyInit)
                    {
                        Fields += Orders[i].Field + " " + Orders[i].Direction.ToString() + " ,";
                    }
                }
            }
            else
            {
                Fields = cmdOrderField + " " + cmdOrderDirection.ToString();
            }
            return Fields.RemoveRight(",");
        }
        /// <summary>
        /// Returns the arrow appended to a column header: "▲" for ascending, "▼" for descending, or
        /// "" when the field is not part of the current ordering.
        /// </summary>
        public string GetOrderDirectionText(string Field)
        {
            Field = Field.ToTrimLower();

            if (cmdOrderField == "")
            {
                for (int i = 0; i < this.Orders.Count; i++)
                {
                    if (this.Orders[i].Field.ToTrimLower() == Field && Orders[i].ApplyInit)
                    {
                        if (this.Orders[i].Direction == OrderDirection.Asc)
                        {
                            return "▲";
                        }
                        else
                        {
                            return "▼";
                        }
                    }
                }
                // A "row" column has no order entry of its own, so it shows the direction of a
                // "recordno" order if one exists; this loop does not check ApplyInit.
                for (int i = 0; i < this.Orders.Count; i++)
                {
                    if (this.Orders[i].Field.ToTrimLower() == "recordno" && Field == "row")
                    {
                        if (this.Orders[i].Direction == OrderDirection.Asc)
                        {
                            return "▲";
                        }
                        else
                        {
                            return "▼";
                        }
                    }
                }
            }
            else
            {
                if (cmdOrderField.ToTrimLower() == Field)
                {
                    if (cmdOrderDirection == OrderDirection.Asc)
                    {
                        return "▲";
                    }
                    else
                    {
                        return "▼";
                    }
                }
            }
            return "";
        }
        /// <summary>
        /// Matches by field name only, so the first entry for the field is returned whatever its
        /// Type.
        /// </summary>
        public Transer GetTransfer(string Field)
        {
            Field = Field.ToTrimLower();
            for (int i = 0; i < this.Transers.Count; i++)
            {
                if (this.Transers[i].Field.ToTrimLower() == Field)
                {
                    return this.Transers[i];
                }
            }
            return null;
        }
        public FilterData GetFilterData(string Field)
        {
            Field = Field.ToTrimLower();
            for (int i = 0; i < this.Filters.Count; i++)
            {
                if (Filters[i].Field.ToTrimLower() == Field)
                {
                    return Filters[i];
                }
            }
            return null;
        }
        /// <summary>
        /// Like GetTransfer(string) but the Type must also match; the AddTranser_StringList
        /// overloads use it to find an entry to extend.
        /// </summary>
        public Transer GetTransfer(DataTransferType Type, string Field)
        {
            Field = Field.ToTrimLower();
            for (int i = 0; i < this.Transers.Count; i++)
            {
                if (this.Transers[i].Type == Type && this.Transers[i].Field.ToTrimLower() == Field)
                {
                    return this.Transers[i];
                }
            }
            return null;
        }
        /// <summary>
        /// Translates one cell value. It needs spData, which MakeListView fills just before
        /// rendering, and returns the value unchanged when spData is null.
        /// </summary>
        public string GetTransferedData(Transer m_tr, string Value)
        {
            string transvalue = Value;
            string cmpvalue = Value.ToTrimLower();

            if (m_tr.spData == null) return transvalue;

            // Enum pairs are compared with both sides normalized; the first matching key yields
            // its display text, and with no match the original value is returned at the end.
            if (m_tr.Type == DataTransferType.Enum)
            {
                for (int i = 0; i < m_tr.spData.Length; i++)
                {
                    string[] sp = m_tr.spData[i].Split(Var.spField);
                    if (sp.Length < 2) continue;
                    if (sp[0].ToTrimLower() == cmpvalue)
                    {
                        return sp[1];
                    }
                }
            }
            else if (m_tr.Type == DataTransferType.DataTable)
            {
                if (m_tr.DataTB != null)
                {
                    if (Value == "") return "";
                    DataView dv = new DataView(m_tr.DataTB);
                    // Multi mode ORs one condition per key over the first column. For example,
                    // keys "1" and "3" on a numeric column captioned Id give "Id = 1 or Id = 3",
                    // and the second-column values of the matching rows are joined with commas.
                    // Any empty key makes the whole result "".
                    if (m_tr.isMulti)
                    {
                        StringWriter sw = new StringWriter();
                        string[] vals = Value.Split(Var.spField);
                        for (int k = 0; k < vals.Length; k++)
                        {
                            string val = vals[k];
                            if (val == "") return "";

                            if (m_tr.DataTB.Columns[0].DataType.isNumberField())
                            {
                                sw.Write(m_tr.DataTB.Columns[0].Caption + " = " + val.ToInteger() + " or ");
                            }
                            else
                            {
                                sw.Write(m_tr.DataTB.Columns[0].Caption + " = '" + val + "' or ");
                            }
                        }
                        dv.RowFilter = sw.ToString().RemoveRight(" or ");
                        StringWriter sw2 = new StringWriter();
                        for (int j = 0; j < dv.Count; j++)
                        {
                            sw2.Write(dv[j][1] + ",");
                        }
                        return sw2.ToString().RemoveRight(",");
                    }
                    else
                    {
                        // Numeric key columns compare against the value converted by ToInteger
                        // without quotes, while other columns compare against the quoted text.
                        // Only the first matching row's second column is returned, and with no
                        // match execution falls through to return the original value.
                        if (m_tr.DataTB.Columns[0].DataType.isNumberField())
                        {
                            dv.RowFilter = m_tr.DataTB.Columns[0].Caption + " = " + Value.ToInteger();
                        }
                        else
                        {
                            dv.RowFilter = m_tr.DataTB.Columns[0].Caption + " = '" + Value + "'";
                        }

                        if (dv.Count > 0)
                            return dv[0][1].ToTrim("");
                    }
                }
            }
            else if (m_tr.Type == DataTransferType.CheckList)
            {
                // The raw Value is compared with lowercased keys. A match returns the second part
                // of the entry, and if nothing matches, the third part of the last entry scanned
                // is returned.
                string ret = "";
                for (int i = 0; i < m_tr.spData.Length; i++)
                {
                    string[] sp = m_tr.spData[i].Split(Var.spField);
                    if (sp.Length < 2) continue;

                    if (Value == sp[0].ToTrimLower())
                    {
                        return sp[1];
                    }
                    ret = sp[2];
                }
                return ret;
            }
            else if (m_tr.Type == DataTransferType.NullReplace)
            {
                // Replaces every character with Data, so "abc" with Data "*" becomes "***".
                transvalue = "";
                for (int i = 0; i < Value.Length; i++)
                {
                    transvalue += m_tr.Data;
                }
            }
            return transvalue;
        }
        #endregion

        #region " Data : CurrentData, RefreshData, GetPagingData "

        /// <summary>
        /// Always restarts at page 1, so sort or search changes never leave the view on a page that
        /// may no longer exist.
        /// </summary>
        public void RefreshData()
        {
            GetPagingData(1);
        }

        /// <summary>
        /// Builds and runs the query for one page and then renders it. For example, Where "Use='Y'"
        /// with search text "kim" and checked fields Name and Code gives "Use='Y' and  ( Name like
        /// '%kim%' or Code like '%kim%' )". Single quotes in the search text and filter values are
        /// doubled before they are placed inside the quoted literals.
        /// </summary>
        public void GetPagingData(int reqPage)
        {
            CurPage = reqPage;

            string sqlField = GetFieldDataList();
            string sqlWhere = Where;
            OrderLists = GetOrderDataList();

            if (cmdSearchText != "")
            {
                if (sqlWhere != "")
                {
                    sqlWhere += " and ";
                }
                sqlWhere += " (";
                for (int i = 0; i < Searchs.Count; i++)
                {
                    if (Searchs[i].Checked)
                    {
                        sqlWhere += " " + Searchs[i].Field + " like '%" + cmdSearchText.Replace("'", "''") + "%' or";
                    }
                }
                // Each checked field's clause ends in " or", so the trailing "or" is removed
                // before the closing parenthesis.
                sqlWhere = sqlWhere.RemoveRight("or");
                sqlWhere += " )";
            }
            if (Filters.Count > 0)
            {
                for (int i = 0; i < this.Filters.Count; i++)
                {
                    if (Filters[i].FilteredValue != "")
                    {
                        if (sqlWhere != "") sqlWhere += " and ";
                        sqlWhere += " " + Filters[i].Field + "='" + (Filters[i].FilteredValue ?? "").Replace("'", "''") + "'";
                    }
                }
            }

            // Shows an empty list until something is searched; this applies after the search and
            // filter conditions are built, so it overrides them too.
            if (OnlySearchInStart && cmdSearchText == "")
            {
                sqlWhere = "Recordno = 0";
            }
            // SearchText and SearchColumn are passed empty, so paging runs only on the built WHERE
            // text, keyed on RecordNo.
            retFillPaging = FillPaging(sqlField, sqlWhere, OrderLists, PageSize, reqPage, "", "", "RecordNo", "Rank Desc", FullTextMode.Contains, true);

            // On error the whole control is hidden and the server message is shown; MakeListView
            // then returns at once because of the error flag.
            if (retFillPaging.Error)
            {
                Visible = false;

                MessageBox.Show(strMsgCanotGetData + "\n" + retFillPaging.SqlException, strMsgDBError, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else
            {
                Visible = true;
            }
            MakeListView();
        }

        /// <summary>
        /// Renders retFillPaging into the list, paging labels, search panel and status labels, in
        /// that order. The list is hidden while it is refilled and shown again only when there are
        /// rows.
        /// </summary>
        public void MakeListView()
        {
            if (retFillPaging.Error) return;
            if (retFillPaging.Result == null) return;

            lblBack.Text = "Searching Data..";
            listData.Visible = false;

            // spData is rebuilt from Data on every render, so pairs added after the last render
            // take effect on the next one.
            for (int i = 0; i < Transers.Count; i++)
            {
                Transers[i].spData = Transers[i].Data.Split(Var.spRecord);
            }

            int columnCount = 0;
            for (int i = 0; i < retFillPaging.Result.Columns.Count; i++)
            {
                FieldData dF = GetFieldData(retFillPaging.Result.Columns[i].Caption);
                if (dF != null && dF.Display)
                {
                    columnCount++;
                }
            }
            // When the number of displayable result columns equals the current header count, the
            // headers are updated in place; otherwise they are cleared and recreated. Each
            // header's Tag holds its FieldData, which the row and resize loops rely on.
            if (listData.Columns.Count == columnCount)
            {
                int cnt = 0;
                for (int i = 0; i < retFillPaging.Result.Columns.Count; i++)
                {
                    FieldData dF = GetFieldData(retFillPaging.Result.Columns[i].Caption);
                    if (dF != null && dF.Display)
                    {
                        listData.Columns[cnt].Text = dF.DisplayName + GetOrderDirectionText(dF.Field);
                        listData.Columns[cnt].Tag = dF;
                        if (listData.Columns[cnt].Text.ToTrim() == "") listData.Columns[cnt].Text = retFillPaging.Result.Columns[i].Caption;

                        if (dF.ColumnWidth > 0)
                        {
                            listData.Columns[cnt].Width = dF.ColumnWidth;
                        }
                        listData.Columns[cnt].TextAlign = dF.TextAlign;
                        cnt++;
                    }
                }
            }
            else
            {
                listData.Columns.Clear();
                for (int i = 0; i < retFillPaging.Result.Columns.Count; i++)
                {
                    FieldData dF = GetFieldData(retFillPaging.Result.Columns[i].Caption);
                    if (dF != null && dF.Display)
                    {
                        System.Windows.Forms.ColumnHeader dL = new ColumnHeader();
                        dL.Tag = dF;
                        dL.Text = dF.DisplayName + GetOrderDirectionText(dF.Field);
                        if (dL.Text.ToTrim() == "") dL.Text = retFillPaging.Result.Columns[i].Caption;

                        if (dF.ColumnWidth > 0)
                        {
                            dL.Width = dF.ColumnWidth;
                        }
                        dL.TextAlign = dF.TextAlign;
                        listData.Columns.Add(dL);
                    }
                }
            }

            // Auto-sized columns get two spaces of padding, so AutoResize leaves a margin:
            // left-aligned text is padded before, centered text on both sides and right-aligned
            // text after.
            string nullspace = "  ";
            listData.Items.Clear();
            // Iterates up to PageSize and skips indexes past the returned rows, so rows beyond
            // PageSize are never listed.
            for (int i = 0; i < PageSize; i++)
            {
                if (i < retFillPaging.Result.Rows.Count)
                {
                    DataRow dr = retFillPaging.Result.Rows[i];
                    ListViewItem item = new ListViewItem();
                    for (int j = 0; j < listData.Columns.Count; j++)
                    {
                        FieldData dF = (FieldData)listData.Columns[j].Tag;
                        // The cell is read by the definition's Field name, not the result caption
                        // used for matching.
                        string val = dr[dF.Field].ToString();
                        Transer m_tr = GetTransfer(dF.Field);
                        if (m_tr != null)
                        {
                            val = GetTransferedData(m_tr, val);
                        }
                        if (dF.ColumnWidth <= 0)
                        {
                            if (dF.TextAlign == HorizontalAlignment.Left)
                            {
                                val = nullspace + val;
                            }
                            else if (dF.TextAlign == HorizontalAlignment.Center)
                            {
                                val = nullspace + val + nullspace;
                            }
                            else if (dF.TextAlign == HorizontalAlignment.Right)
                            {
                                val += nullspace;
                            }
                        }

                        if (j == 0)
                        {
                            item.Text = val;
                        }
                        else
                        {
                            item.SubItems.Add(val);
                        }
                    }
                    // The DataRow is kept on the item so SelectData can return it.
                    item.Tag = dr;
                    listData.Items.Add(item);
                }
            }

            // Runs after the rows are added so content-based sizing sees the padded text;
            // fixed-width columns keep their configured width.
            for (int i = 0; i < listData.Columns.Count; i++)
            {
                FieldData dF = (FieldData)listData.Columns[i].Tag;
                if (dF.ColumnWidth <= 0)
                {
                    listData.Columns[i].AutoResize(ColumnHeaderAutoResizeStyle.ColumnContent);
                }
            }

            // The panel should hold exactly twelve labels named "P◀", "P1" to "P10" and "P▶"; they
            // are recreated only when the count differs, and FindControl later locates them by
            // those names.
            if (PanPaging.Controls.Count != 12)
            {
                PanPaging.Controls.Clear();

                PanPaging.Controls.Add(AddNewPaging("◀"));
                for (int i = 1; i <= 10; i++)
                {
                    PanPaging.Controls.Add(AddNewPaging(i.ToString()));
                }
                PanPaging.Controls.Add(AddNewPaging("▶"));
            }

            int currPos = 0;
            Control cnt1 = FindControl(PanPaging, "P◀");
            cnt1.Visible = true;
            Label bt1 = (Label)cnt1;
            // The back arrow is enabled only when the visible window does not start within the
            // first ten pages; for example, a window starting at 11 enables it.
            if (retFillPaging.PagingStart <= 10)
            {
                bt1.Enabled = false;
            }
            else
            {
                bt1.Enabled = true;
            }
            bt1.Left = currPos;
            currPos += bt1.Width;

            // The ten number labels show PagingStart through PagingEnd. For example, a window of
            // 11 to 15 puts 11 to 15 on P1 to P5 and leaves P6 to P10 blank and disabled; blank
            // labels do not advance currPos, so the next arrow sits right after the last number.
            int vl1 = retFillPaging.PagingStart;
            for (int i = 1; i <= 10; i++)
            {
                Control cnt = FindControl(PanPaging, "P" + i);
                Label bt = (Label)cnt;
                if (vl1 <= retFillPaging.PagingEnd)
                {
                    bt.Text = vl1.ToString();
                    bt.Left = currPos;
                    if (vl1 == CurPage)
                    {
                        bt.Enabled = false;
                        bt.Font = new Font("나눔고딕", 9f, FontStyle.Bold);
                        bt.ForeColor = Color.FromArgb(70, 130, 180);
                    }
                    else
                    {
                        bt.Enabled = true;
                        bt.Font = new Font("나눔고딕", 9f, FontStyle.Regular);
                        bt.ForeColor = Color.Black;
                    }
                    currPos += bt.Width;
                }
                else
                {
                    bt.Enabled = false;
                    bt.Text = "";
                }
                vl1++;
            }

            Control cnt2 = FindControl(PanPaging, "P▶");
            Label bt2 = (Label)cnt2;
            cnt2.Visible = true;
            // The forward arrow is enabled only when pages exist beyond PagingEnd.
            if (retFillPaging.PagingEnd + 1 > retFillPaging.PageCount)
            {
                bt2.Enabled = false;
            }
            else
            {
                bt2.Enabled = true;
            }
            bt2.Left = currPos;
            currPos += bt2.Width;

            // With a single page, both arrows are hidden and the only number label is blanked, so
            // no paging is shown.
            if (retFillPaging.PagingStart == 1 && retFillPaging.PagingEnd == 1)
            {
                cnt1.Visible = false;
                cnt2.Visible = false;
                Control cnt = FindControl(PanPaging, "P" + 1);
                Label bt = (Label)cnt;
                bt.Text = "";
            }

            // Only CheckBox controls are counted, so the title label, text box and buttons do not
            // affect the rebuild check. With no search fields registered, both counts are 0, the
            // panel is never built and txtSearch stays null.
            int PanSearchCount = 0;//btnCancel is not included
            for (int i = 0; i < PanSearch.Controls.Count; i++)
            {
                Control cP = PanSearch.Controls[i];
                if (cP.GetType().FullName == "System.Windows.Forms.CheckBox")
                {
                    PanSearchCount++;
                }
            }
            if (PanSearchCount != Searchs.Count)
            {
                int currPosS = 0;
                PanSearch.Controls.Clear();

                int top = 3;
                Label lblSearch = new Label();
                lblSearch.ForeColor = Color.CornflowerBlue;
                lblSearch.ImageAlign = ContentAlignment.MiddleLeft;
                lblSearch.ImageIndex = 1;
                lblSearch.ImageList = imgICON;
                lblSearch.Top = 1;
                lblSearch.Left = currPosS;
                lblSearch.Name = "SearchTitle";
                lblSearch.Size = new System.Drawing.Size(57, 20);
                lblSearch.Text = "검색 |";
                lblSearch.TextAlign = ContentAlignment.MiddleRight;
                lblSearch.Visible = false;
                PanSearch.Controls.Add(lblSearch);

                for (int i = 0; i < Searchs.Count; i++)
                {
                    CheckBox c1 = new CheckBox();
                    c1.Top = top + 2;
                    c1.Left = currPosS;
                    c1.AutoSize = true;
                    c1.Text = Searchs[i].DisplayName;
                    c1.Name = "chk" + Searchs[i].Field;
                    c1.Tag = Searchs[i];
                    c1.CheckedChanged += new EventHandler(chk_CheckedChanged);
                    c1.Visible = false;
                    PanSearch.Controls.Add(c1);
                }
                // Layout runs left to right from 6: the text box (100) brings it to 106, the
                // search button (50) to 156 and the cancel slot (50) to 206, so the panel width
                // becomes 209.
                currPosS = 6;

                txtSearch = new TextBox();
                txtSearch.Name = "txtSearch";
                txtSearch.TabIndex = 0;
                txtSearch.Top = top;
                txtSearch.Width = 100;
                txtSearch.Height = PanSearch.Height;
                txtSearch.Left = currPosS - 4;
                txtSearch.Font = new Font("나눔고딕", 8.5f, FontStyle.Regular);
                txtSearch.TextChanged += new EventHandler(txt_TextChanged);
                txtSearch.KeyDown += new KeyEventHandler(txtSearch_KeyDown);
                txtSearch.KeyUp += new KeyEventHandler(txtSearch_KeyUp);

                PanSearch.Controls.Add(txtSearch);
                currPosS += txtSearch.Width;

                btnSearch = new Button();
                btnSearch.Name = "btnSearch";
                btnSearch.Top = top - 1;
                btnSearch.Text = "검색(&S)";
                btnSearch.Height = txtSearch.Height + 2;
                btnSearch.Width = 50;
                btnSearch.Left = currPosS;
                btnSearch.Font = new Font("나눔고딕", 9f, FontStyle.Regular);
                btnSearch.Click += new EventHandler(btnSearch_Click);
                PanSearch.Controls.Add(btnSearch);
                currPosS += btnSearch.Width;

                btnCancel = new Button();
                btnCancel.Name = "btnCancel";
                btnCancel.Top = btnSearch.Top;
                btnCancel.Text = "취소(&C)";
                btnCancel.Height = btnSearch.Height;
                btnCancel.Width = btnSearch.Width;
                btnCancel.Left = currPosS + 2;
                btnCancel.Font = new Font("나눔고딕", 9f, FontStyle.Regular);
                btnCancel.Click += new EventHandler(btnCancel_Click);
                btnCancel.Visible = false;
                PanSearch.Controls.Add(btnCancel);
                currPosS += btnSearch.Width;

                PanSearch.Width = currPosS + 3;
            }

            // After any rebuild, the checkboxes are re-synced from their SearchData, the committed
            // search text is restored into the box, and the cancel button is enabled only while a
            // search is active.
            for (int i = 0; i < PanSearch.Controls.Count; i++)
            {
                Control cP = PanSearch.Controls[i];
                if (cP.GetType().FullName == "System.Windows.Forms.CheckBox")
                {
                    CheckBox cb = (CheckBox)cP;
                    SearchData dS = (SearchData)cb.Tag;
                    cb.Checked = dS.Checked;
                    chk_CheckedChanged(cb, null);
                }
                else if (cP == txtSearch)
                {
                    if (cmdSearchText != "")
                    {
                        txtSearch.Text = cmdSearchText;
                    }
                    txt_TextChanged((TextBox)txtSearch, null);
                }
                else if (cP == btnSearch)
                {
                }
                else if (cP == btnCancel)
                {
                    if (cmdSearchText != "")
                    {
                        btnCancel.Enabled = true;
                    }
                    else
                    {
                        btnCancel.Enabled = false;
                    }
                }
            }

            // Four status texts: no match for the search, the search hit count, a prompt when the
            // unsearched view is empty, or the table's display name with the total count.
            if (cmdSearchText != "")
            {
                if (retFillPaging.TotalCount == 0)
                {
                    lblRecCount.Text = "'" + cmdSearchText + "' " + strMsgNoDataSearchWord;
                }
                else
                {
                    lblRecCount.Text = strMsgSearchWord + " : '" + cmdSearchText + "' " + strMsgSearchDataCount + " : " + retFillPaging.TotalCount;
                }
            }
            else
            {
                if (retFillPaging.TotalCount == 0)
                {
                    lblRecCount.Text = strMsgInputSearchWord;
                }
                else
                {
                    lblRecCount.Text = this.TableDisplayName + " " + strMsgSearchCount + " : " + retFillPaging.TotalCount;
                }
            }

            lblTotalPage.Text = "/ " + retFillPaging.PageCount;
            lblCurPage.Text = " " + retFillPaging.CurPage;
            lblPageDesc.Text = "Page : ";
            // lblPageDesc and lblViewDesc are filled here but hidden again by ResizeContents.
            lblViewDesc.Text = "(" + strMsgDisplayCount +  this.PageSize + strMsgCount + ", " + strMsgAlign + OrderLists + ")";

            this.DataListSearch_Resize(null, null);

            // When there are no rows, the list stays hidden and lblBack behind it shows either "No
            // Match Data" during a search or a blank white area.
            if (retFillPaging.Result.Rows.Count > 0)
            {
                try { this.txtSearch.Focus(); }
                catch { }
                listData.Visible = true;
            }
            else
            {
                if (cmdSearchText != "")
                {
                    lblBack.Text = "No Match Data";
                    lblBack.BackColor = Color.Gainsboro;
                }
                else
                {
                    lblBack.Text = "";
                    lblBack.BackColor = Color.White;
                }
            }
        }


        /// <summary>
        /// Clears both the box and the committed text, then reloads page 1 under the base Where and
        /// filters only.
        /// </summary>
        void btnCancel_Click(object sender, EventArgs e)
        {
            txtSearch.Text = "";
            cmdSearchText = txtSearch.Text.ToTrim();
            RefreshData();
        }

        /// <summary>
        /// Enter is handled on key release and runs the same path as the search button.
        /// </summary>
        void txtSearch_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                btnSearch_Click(null, null);
            }
        }

        void txtSearch_KeyDown(object sender, KeyEventArgs e)
        {
        }

        /// <summary>
        /// Does nothing only when both the committed and the typed text are empty, so clearing the
        /// box after a search still reloads without it. The box and button are disabled while the
        /// synchronous query runs.
        /// </summary>
        void btnSearch_Click(object sender, EventArgs e)
        {
            if (cmdSearchText == "" && txtSearch.Text.ToTrim() == "") return;

            btnSearch.Enabled = false;
            txtSearch.Enabled = false;
            cmdSearchText = txtSearch.Text.ToTrim();
            RefreshData();
            txtSearch.Enabled = true;
            btnSearch.Enabled = true;
            txtSearch.SelectAll();
            txtSearch.Focus();
        }

        void txt_TextChanged(object sender, EventArgs e)
        {
            TextBox txt = (TextBox)sender;
        }

        /// <summary>
        /// Greys out an unchecked field and writes the state back into its SearchData, so the next
        /// query includes or drops that field's LIKE clause.
        /// </summary>
        void chk_CheckedChanged(object sender, EventArgs e)
        {
            CheckBox chk = (CheckBox)sender;
            SearchData dS = (SearchData)chk.Tag;
            if (chk.Checked)
            {
                chk.ForeColor = Color.Black;
            }
            else
            {
                chk.ForeColor = Color.Silver;
            }
            dS.Checked = chk.Checked;
        }

        /// <summary>
        /// The "P" + text name is what FindControl later looks up. The label starts at -10 and is
        /// positioned by MakeListView, and the EnabledChanged handler is called once so the cursor
        /// matches the initial enabled state.
        /// </summary>
        private Label AddNewPaging(string txt)
        {
            System.Windows.Forms.Label bt = new System.Windows.Forms.Label();
            bt.Top = 4;
            bt.Left = 0 - 10;
            bt.Text = txt;
            bt.Name = "P" + txt;
            bt.AutoSize = true;
            bt.Click += new System.EventHandler(bt1_Click);
            bt.EnabledChanged += new EventHandler(bt1_EnabledChanged);
            bt1_EnabledChanged(bt, null);
            return bt;
        }
        private void bt1_EnabledChanged(object sender, EventArgs e)
        {
            Label bt = (Label)sender;
            if (bt.Enabled)
            {
                bt.Cursor = Cursors.Hand;
            }
            else
            {
                bt.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// "◀" requests the page just before the window and "▶" the page just after it; for a
        /// window of 11 to 20 these are 10 and 21. Any other label requests the page number in its
        /// text.
        /// </summary>
        private void bt1_Click(object sender, System.EventArgs e)
        {
            Label bt = (Label)sender;
            if (bt.Enabled == false) return;

            if (retFillPaging.Error) return;
            if (retFillPaging.Result == null) return;

            int reqPage = 1;
            if (bt.Text == "◀")
            {
                reqPage = retFillPaging.PagingStart - 1;
            }
            else if (bt.Text == "▶")
            {
                reqPage = retFillPaging.PagingEnd + 1;
            }
            else
            {
                reqPage = bt.Text.ToInteger();
            }
            GetPagingData(reqPage);
        }

        private void listData_ColumnClick(object sender, System.Windows.Forms.ColumnClickEventArgs e)
        {
        }
        /// <summary>
        /// Ctrl+Left moves back while the page stays above 0, and Ctrl+Right moves forward only up
        /// to PagingEnd, the last page of the current window.
        /// </summary>
        private void DataListSearch_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.Control)
            {
                if (e.KeyCode == Keys.Left || e.KeyCode == Keys.Right)
                {
                    if (retFillPaging.Error) return;
                    if (retFillPaging.Result == null) return;
                    if (e.KeyCode == Keys.Left)
                    {
                        if (this.CurPage - 1 > 0)
                            GetPagingData(this.CurPage - 1);
                    }
                    else if (e.KeyCode == Keys.Right)
                    {
                        if (this.CurPage + 1 <= retFillPaging.PagingEnd)
                            GetPagingData(this.CurPage + 1);
                    }
                }
            }
        }
        /// <summary>
        /// Forwards Ctrl key releases from the list, which holds focus, to the control's own paging
        /// handler.
        /// </summary>
        private void listData_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.Control)
            {
                DataListSearch_KeyUp(null, e);
            }
        }

        /// <summary>
        /// Stacks the parts top to bottom: search panel, summary strip, lblBack filling the middle
        /// with listData inset one pixel inside it, and the bottom paging panel extended two pixels
        /// past each side. The last column is then widened to fill any remaining list width.
        /// </summary>
        private void DataListSearch_Resize(object sender, System.EventArgs e)
        {
            Rectangle area = this.ClientRectangle;
            int left = 2;
            int width =area.Width - left * 2;

            PanSearch.Left = left;
            PanSearch.Top = 2;

            grpTop.Top = this.PanSearch.Top + this.PanSearch.Height;
            grpTop.Left = left;
            grpTop.Width = width;

            lblBack.Top = grpTop.Top + grpTop.Height + 1;
            lblBack.Left = left + 1;
            lblBack.Width = width - 2;
            lblBack.Height = area.Height - grpTop.Height - this.PanBottom.Height - PanSearch.Height + 14;

            listData.Left = lblBack.Left + 1;
            listData.Width = lblBack.Width - 2;
            listData.Top = lblBack.Top + 1;
            listData.Height = lblBack.Height - 1;

            PanBottom.Left = -2;
            PanBottom.Width = area.Width - PanBottom.Left * 2;
            PanBottom.Top = area.Height - PanBottom.Height + 6;

            if (listData.Columns.Count > 0)
            {
                int width1 = 0;
                for (int i = 0; i < listData.Columns.Count; i++)
                {
                    if (i != listData.Columns.Count - 1)
                    {
                        width1 += listData.Columns[i].Width;
                    }
                }
                if (listData.Width - width1 > 0)
                {
                    listData.Columns[listData.Columns.Count - 1].Width = listData.Width - width1;
                }
            }
            ResizeContents();
        }

        /// <summary>
        /// Right-aligns the page labels inside the summary strip, each placed to the left of the
        /// one before, and keeps the page and view description labels hidden.
        /// </summary>
        private void ResizeContents()
        {
            lblRecCount.Left = 2;

            lblTotalPage.Left = grpTop.Width - lblTotalPage.Width - 2;
            lblCurPage.Left = lblTotalPage.Left - lblCurPage.Width;
            lblPageDesc.Left = lblCurPage.Left - lblPageDesc.Width + 2;
            lblPageDesc.Visible = false;
            lblViewDesc.Left = lblPageDesc.Left - lblViewDesc.Width - 15;
            lblViewDesc.Visible = false;
        }
        #endregion

        #region " Method : FindControl ... "

        public Control FindControl(Control WinForm, string controlID)
        {
            return FindControl(WinForm, controlID, false);
        }

        /// <summary>
        /// Compares normalized names and checks direct children first; nested children are searched
        /// only when searchAllDept is true. Returns null when nothing matches.
        /// </summary>
        public Control FindControl(Control WinForm, string controlID, bool searchAllDept)
        {
            controlID = controlID.ToTrimLower();
            Control findControl = null;
            for (int i = 0; i < WinForm.Controls.Count; i++)
            {
                if (WinForm.Controls[i].Name.ToTrimLower() == controlID.ToTrimLower())
                {
                    return WinForm.Controls[i];
                }
                else
                {
                    if (searchAllDept && WinForm.Controls[i].Controls.Count > 0)
                    {
                        Control ctrl = FindControl(WinForm.Controls[i], controlID, searchAllDept);
                        if (ctrl != null) return ctrl;
                    }
                }
            }

            return findControl;
        }
        #endregion

        #region " SOCKET 모드 Data 입출력 : FillPaging, Fill, ExecuteNoneQuery, ExecuteScalar ..."
        /// <summary>
        /// Sends the query through ixlaVel.Socket with this control's table, database type and
        /// timeout; without a socket handler it returns a default-constructed result.
        /// </summary>
        public FillPagingResult FillPaging(string sqlField, string sqlWhere, string sqlOrderby, int PageSize, int CurPage, string SearchText = "", string SearchColumn = "", string keyField = "RecordNo", string SearchOrderBy = "Rank Desc", FullTextMode isContains = FullTextMode.Contains, bool isAndSearch = true)
        {
            FillPagingResult ret = new FillPagingResult();
            if (this.sock_hand == null) return ret;
            ret = ixlaVel.Socket.FillPaging(sock_hand, DBType, sqlField, TableName, sqlWhere, sqlOrderby, PageSize, CurPage, false, SQLTimeOut, null, SearchText, SearchColumn, keyField, SearchOrderBy, isContains, isAndSearch);
            return ret;
        }
        /// <summary>
        /// Same pattern as FillPaging: without a handler a new empty result is returned, otherwise
        /// the socket call's result.
        /// </summary>
        public FillResult Fill(string Sql, bool FillSchema)
        {
            FillResult ret = new FillResult();
            if (this.sock_hand == null) return ret;
            ret = ixlaVel.Socket.Fill(sock_hand, DBType, Sql, FillSchema, SQLTimeOut, null);
            return ret;
        }
        public ExecuteNoneQueryResult ExecuteNoneQuery(string Sql)
        {
            ExecuteNoneQueryResult ret = new ExecuteNoneQueryResult();
            if (this.sock_hand == null) return ret;
            ret = ixlaVel.Socket.ExecuteNoneQuery(sock_hand, DBType, Sql, SQLTimeOut, null);
            return ret;
        }
        public ExecuteScalarResult ExecuteScalar(string Sql)
        {
            ExecuteScalarResult ret = new ExecuteScalarResult();
            if (this.sock_hand == null) return ret;
            ret = ixlaVel.Socket.ExecuteScalar(sock_hand, DBType, Sql, SQLTimeOut, null);
            return ret;
        }


        #endregion
        #region " Event : SelectData ... "
        private void listData_DoubleClick(object sender, System.EventArgs e)
        {
            SelectData();
        }

        /// <summary>
        /// Only acts when exactly one item is selected; if the Tag is not a DataRow, the cast
        /// failure is swallowed and false is returned without raising the event.
        /// </summary>
        public bool SelectData()
        {
            DataRow dr = null;
            if (listData.SelectedItems != null && listData.SelectedItems.Count == 1)
            {
                try
                {
                    dr = (DataRow)listData.SelectedItems[0].Tag;
                }
                catch { }
            }
            
            if (dr != null)
            {
                SelectedData = dr;
                OnDataSelected();
                return true;
            }
            else
            {
                return false;
            }
        }
        #endregion

        /// <summary>
        /// The timer is enabled in the designer setup, so this runs once after creation, stops the
        /// timer and moves focus to the search box; the try covers a search box that was never
        /// built.
        /// </summary>
        private void TimerStart_Tick(object sender, EventArgs e)
        {
            TimerStart.Enabled = false;
            try { this.txtSearch.Focus(); }
            catch { }
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer-generated setup. The list header is Nonclickable and single-select, and the
        /// Load, KeyUp and Resize handlers of the control are wired at the end.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DataListSearch));
            this.listData = new System.Windows.Forms.ListView();
            this.lblBack = new System.Windows.Forms.Label();
            this.lblRecCount = new System.Windows.Forms.Label();
            this.imgBtns = new System.Windows.Forms.ImageList(this.components);
            this.PanPaging = new System.Windows.Forms.Panel();
            this.lblTotalPage = new System.Windows.Forms.Label();
            this.lblCurPage = new System.Windows.Forms.Label();
            this.grpTop = new System.Windows.Forms.Panel();
            this.lblViewDesc = new System.Windows.Forms.Label();
            this.lblPageDesc = new System.Windows.Forms.Label();
            this.PanBottom = new System.Windows.Forms.Panel();
            this.PanSearch = new System.Windows.Forms.Panel();
            this.imgICON = new System.Windows.Forms.ImageList(this.components);
            this.printPreviewDialog = new System.Windows.Forms.PrintPreviewDialog();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.printDocument = new System.Drawing.Printing.PrintDocument();
            this.printDialog = new System.Windows.Forms.PrintDialog();
            this.pageSetupDialog = new System.Windows.Forms.PageSetupDialog();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.TimerStart = new System.Windows.Forms.Timer(this.components);
            this.grpTop.SuspendLayout();
            this.PanBottom.SuspendLayout();
            this.SuspendLayout();
            // 
            // listData
            // 
            this.listData.AutoArrange = false;
            this.listData.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.listData.Font = new System.Drawing.Font("나눔고딕", 9.2F);
            this.listData.FullRowSelect = true;
            this.listData.GridLines = true;
            this.listData.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.listData.HideSelection = false;
            this.listData.Location = new System.Drawing.Point(9, 85);
            this.listData.MultiSelect = false;
            this.listData.Name = "listData";
            this.listData.Size = new System.Drawing.Size(468, 561);
            this.listData.TabIndex = 0;
            this.listData.UseCompatibleStateImageBehavior = false;
            this.listData.View = System.Windows.Forms.View.Details;
            this.listData.DoubleClick += new System.EventHandler(this.listData_DoubleClick);
            this.listData.KeyUp += new System.Windows.Forms.KeyEventHandler(this.listData_KeyUp);
            // 
            // lblBack
            // 
            this.lblBack.BackColor = System.Drawing.Color.Gainsboro;
            this.lblBack.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblBack.Font = new System.Drawing.Font("나눔고딕", 18F, System.Drawing.FontStyle.Bold);
            this.lblBack.ForeColor = System.Drawing.Color.DarkGray;
            this.lblBack.Location = new System.Drawing.Point(5, 80);
            this.lblBack.Name = "lblBack";
            this.lblBack.Size = new System.Drawing.Size(476, 576);
            this.lblBack.TabIndex = 2;
            this.lblBack.Text = "Loading Data...";
            this.lblBack.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblRecCount
            // 
            this.lblRecCount.ForeColor = System.Drawing.Color.Gray;
            this.lblRecCount.Location = new System.Drawing.Point(3, 6);
            this.lblRecCount.Name = "lblRecCount";
            this.lblRecCount.Size = new System.Drawing.Size(278, 14);
            this.lblRecCount.TabIndex = 0;
            // 
            // imgBtns
            // 
            this.imgBtns.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgBtns.ImageStream")));
            this.imgBtns.TransparentColor = System.Drawing.Color.Transparent;
            this.imgBtns.Images.SetKeyName(0, "Printers Good.png");
            this.imgBtns.Images.SetKeyName(1, "Cinema Display1.png");
            this.imgBtns.Images.SetKeyName(2, "Floppy2.png");
            this.imgBtns.Images.SetKeyName(3, "Favourites2.png");
            this.imgBtns.Images.SetKeyName(4, "Refresh1.png");
            // 
            // PanPaging
            // 
            this.PanPaging.Location = new System.Drawing.Point(3, 9);
            this.PanPaging.Name = "PanPaging";
            this.PanPaging.Size = new System.Drawing.Size(351, 24);
            this.PanPaging.TabIndex = 0;
            // 
            // lblTotalPage
            // 
            this.lblTotalPage.AutoSize = true;
            this.lblTotalPage.ForeColor = System.Drawing.Color.Gray;
            this.lblTotalPage.Location = new System.Drawing.Point(384, 6);
            this.lblTotalPage.Name = "lblTotalPage";
            this.lblTotalPage.Size = new System.Drawing.Size(0, 14);
            this.lblTotalPage.TabIndex = 0;
            // 
            // lblCurPage
            // 
            this.lblCurPage.AutoSize = true;
            this.lblCurPage.Font = new System.Drawing.Font("나눔고딕", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCurPage.ForeColor = System.Drawing.Color.Black;
            this.lblCurPage.Location = new System.Drawing.Point(368, 6);
            this.lblCurPage.Name = "lblCurPage";
            this.lblCurPage.Size = new System.Drawing.Size(0, 14);
            this.lblCurPage.TabIndex = 0;
            // 
            // grpTop
            // 
            this.grpTop.Controls.Add(this.lblRecCount);
            this.grpTop.Controls.Add(this.lblViewDesc);
            this.grpTop.Controls.Add(this.lblPageDesc);
            this.grpTop.Controls.Add(this.lblCurPage);
            this.grpTop.Controls.Add(this.lblTotalPage);
            this.grpTop.Location = new System.Drawing.Point(5, 40);
            this.grpTop.Name = "grpTop";
            this.grpTop.Size = new System.Drawing.Size(480, 25);
            this.grpTop.TabIndex = 3;
            // 
            // lblViewDesc
            // 
            this.lblViewDesc.AutoSize = true;
            this.lblViewDesc.Font = new System.Drawing.Font("나눔고딕", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblViewDesc.ForeColor = System.Drawing.Color.Silver;
            this.lblViewDesc.Location = new System.Drawing.Point(300, 6);
            this.lblViewDesc.Name = "lblViewDesc";
            this.lblViewDesc.Size = new System.Drawing.Size(0, 14);
            this.lblViewDesc.TabIndex = 1;
            // 
            // lblPageDesc
            // 
            this.lblPageDesc.AutoSize = true;
            this.lblPageDesc.Font = new System.Drawing.Font("나눔고딕", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPageDesc.ForeColor = System.Drawing.Color.DimGray;
            this.lblPageDesc.Location = new System.Drawing.Point(362, 6);
            this.lblPageDesc.Name = "lblPageDesc";
            this.lblPageDesc.Size = new System.Drawing.Size(0, 14);
            this.lblPageDesc.TabIndex = 0;
            // 
            // PanBottom
            // 
            this.PanBottom.Controls.Add(this.PanPaging);
            this.PanBottom.Location = new System.Drawing.Point(5, 657);
            this.PanBottom.Name = "PanBottom";
            this.PanBottom.Size = new System.Drawing.Size(476, 35);
            this.PanBottom.TabIndex = 1;
            this.PanBottom.TabStop = false;
            // 
            // PanSearch
            // 
            this.PanSearch.Location = new System.Drawing.Point(5, 3);
            this.PanSearch.Name = "PanSearch";
            this.PanSearch.Size = new System.Drawing.Size(362, 28);
            this.PanSearch.TabIndex = 0;
            // 
            // imgICON
            // 
            this.imgICON.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgICON.ImageStream")));
            this.imgICON.TransparentColor = System.Drawing.Color.Transparent;
            this.imgICON.Images.SetKeyName(0, "FilterIcon.png");
            this.imgICON.Images.SetKeyName(1, "SearchIcon.png");
            // 
            // printPreviewDialog
            // 
            this.printPreviewDialog.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.printPreviewDialog.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.printPreviewDialog.ClientSize = new System.Drawing.Size(400, 300);
            this.printPreviewDialog.Enabled = true;
            this.printPreviewDialog.Icon = ((System.Drawing.Icon)(resources.GetObject("printPreviewDialog.Icon")));
            this.printPreviewDialog.Name = "printPreviewDialog";
            this.printPreviewDialog.ShowIcon = false;
            this.printPreviewDialog.UseAntiAlias = true;
            this.printPreviewDialog.Visible = false;
            // 
            // TimerStart
            // 
            this.TimerStart.Enabled = true;
            this.TimerStart.Tick += new System.EventHandler(this.TimerStart_Tick);
            // 
            // DataListSearch
            // 
            this.Controls.Add(this.PanSearch);
            this.Controls.Add(this.grpTop);
            this.Controls.Add(this.listData);
            this.Controls.Add(this.lblBack);
            this.Controls.Add(this.PanBottom);
            this.Font = new System.Drawing.Font("나눔고딕", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "DataListSearch";
            this.Size = new System.Drawing.Size(441, 702);
            this.Load += new System.EventHandler(this.DataListSearch_Load);
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.DataListSearch_KeyUp);
            this.Resize += new System.EventHandler(this.DataListSearch_Resize);
            this.grpTop.ResumeLayout(false);
            this.grpTop.PerformLayout();
            this.PanBottom.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
