/*
 * Extension methods for DataTable, DataView, DataRow, DataGridView and DataColumnEx. Most of them
 * forward to iasm.Convert helpers for CSV, SQL script, byte, name-value and HTML output. A few
 * routines do their own work. ToInsertSQLArray cuts the combined insert script into one statement
 * per row. ToFieldData maps grid column settings onto a FieldData. ToGraphData builds a
 * pivot-style table, with DefaultData supplying zero-filled template values. AddRow matches
 * supplied name-value pairs to columns, and SelectOne wraps DataTable.Select so that it returns
 * null instead of throwing.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Data;
using System.IO;
using System.Linq;
using sydetro.Type;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using System.ComponentModel;
using System.Data.Common;

namespace sydetro
{
    public static class ExtensionDataSet
    {
        public static StringWriter ToCSV(this DataView listData, string[] fields = null, string[] Title = null, string DefStr = "", string[] Skipfields = null)
        {
            // Fields, Title, DefStr and Skipfields are passed through unchanged, so null arrays
            // reach iasm.Convert.ToCSV as null and that helper decides what they mean.
            return iasm.Convert.ToCSV(listData, fields, Title, DefStr, Skipfields);
        }
        public static StringWriter ToCSV(this DataTable listData, string[] fields, string[] Title, string DefStr = "")
        {
            return iasm.Convert.ToCSV(listData, fields, Title, DefStr);
        }
        public static StringWriter ToCSV(this DataTable listData)
        {
            return iasm.Convert.ToCSV(listData);
        }
        /// <summary>DataTable <para/>
        /// </summary>
        /// <param name="listData"></param>
        /// <returns></returns>
        public static StringWriter ToInsertSQL(this DataTable listData, string TableName, bool InsertDelete = false)
        {
            return iasm.Convert.ToInsertSQL(listData, TableName, InsertDelete);
        }
        public static string[] ToInsertSQLArray(this DataTable listData, string TableName, bool InsertDelete = false)
        {
            // The script from iasm.Convert.ToInsertSQL is cut on Var.spRecordFile. Below, the
            // pieces are read as an optional delete piece (when InsertDelete is true), then a
            // header piece, then one piece per row.
            string[] Convert = iasm.Convert.ToInsertSQL(listData, TableName, InsertDelete).ToString().Split(sydetro.Type.Var.spRecordFile);
            // If the split yields two pieces or fewer, the result is empty in either mode. For
            // example, a header plus a single row piece gives no statements at all.
            if (Convert.Length <= 2)
                return new string[] { };
            string Header = "";
            string DeleteSQL = "";
            int Start = 0;
            // Start points at the first row piece. It is 2 when a delete piece comes first and 1
            // otherwise, so the header and delete pieces are never emitted as rows themselves.
            if (InsertDelete)
            {
                DeleteSQL = Convert[0];
                Header = Convert[1];
                Start = 2;
            }
            else
            {
                Header = Convert[0];
                Start = 1;
            }
            List<string> contents = new List<string>();
            // Each row piece is prefixed with the header text. For example, with InsertDelete
            // false and pieces [H, r1, r2], the result is [H+r1, H+r2].
            for (; Start < Convert.Length; Start++)
            {
                contents.Add(Header + Convert[Start]);
            }
            return contents.ToArray();
        }
        public static bool HasField(this DataTable listData, string FieldName)
        {
            bool result = false;
            // A null table reports false instead of throwing, so callers can probe tables that may
            // not have been loaded.
            if (listData == null)
                return result;
            // The search name and each column name both go through ToTrimLower before comparison.
            // Differences that call removes, such as surrounding blanks or case, therefore do not
            // stop a match. The loop stops at the first hit.
            FieldName = FieldName.ToTrimLower();
            for (int i = 0; i < listData.Columns.Count; i++)
            {
                if (listData.Columns[i].ColumnName.ToTrimLower() == FieldName)
                {
                    result = true;
                    break;
                }
            }
            return result;
        }
        /// <summary>DataTable <para/>
        /// </summary>
        /// <param name="listData"></param>
        /// <returns></returns>
        public static StringWriter ToRestoreSQL(this DataTable listData, string TableName, bool OnlyInsert = false)
        {
            return iasm.Convert.ToRestoreSQL(listData, TableName, OnlyInsert);
        }
        /// <summary>Insert SQL 문장을 배열로 반환
        /// </summary>
        /// <param name="listData"></param>
        /// <param name="TableName"></param>
        /// <param name="ChageServieKey"></param>SQL Replace(cNm,"[ServiceKey]", '" + sServiceKey + "') <para/>
        /// <returns></returns>
        public static RestoreSQLs ToRestoreSQLArray(this DataTable listData, string TableName,bool OnlyInsert=false,string ChangeServieKey="",bool MakeDelSQL =false)
        {
            // ChangeServieKey and MakeDelSQL are forwarded untouched. Building the RestoreSQLs
            // result is entirely up to iasm.Convert.ToRestoreSQLArray.
            return iasm.Convert.ToRestoreSQLArray(listData, TableName, OnlyInsert,ChangeServieKey, MakeDelSQL);
        }
        /// <summary>
        /// 바이트 배열로 변환합니다.
        /// <para/> 구분자 = Var.spDataTableColumn, Var.spRecordFile,Var.spRecordField
        /// <para/>임시 파일을 생성하여 전송할 수도 있지만 그렇게 하는 방법도 있다.
        /// <para/>Verion 1 -- System.Net.WebUtility.UrlEncode(Data) + "&");
        /// </summary>
        /// <param name="TableData">정보를 담고 있는 TableData</param>
        /// <param name="sPGWebDownLoadTime">DB에서 Download하는데 걸린 시간</param>
        /// <returns></returns>
        public static byte[] ToBytes(this DataTable data)
        {
            // A call with no extra argument binds to this overload, because C# prefers the
            // candidate that leaves no optional parameter unfilled. It passes the same arguments
            // that the DbTime overload below passes when DbTime is 0.
            return iasm.Convert.DataTableToBytes(data, 0, false, 1);
        }
        /// <summary>
        /// 고유 구분자를 이용하여 Dictionary로 저장를 분석합니다.
        /// </summary>
        /// <param name="param"></param>
        /// <returns></returns>
        public static NameValueCollection ToNameValue(this DataRow data)
        {
            return iasm.Convert.DataRowToNameValue(data);
        }
        /// <summary>
        /// 보다 이쁜 디스플레이 화면을 구할때 사용 
        /// <para/> DataTable Columns 중에서 변경하고자 하는 열을 Columns[i].Type.HTMLName 으로 지정하고
        /// <para/>Columns[i].Type.ContextMenuStrip 에서 HTMLType 을 지정하면 ToHtmlDebug 에서 지원됩니다.
        /// </summary>
        /// <param name="dt"></param>
        /// <param name="HTMLDisplay"></param>
        public static string ToHtmlDebug(this DataRow source, bool ShowHeader, bool RunIE=false, string beforeHtml = "", string afterHtml = "", string[] SkipFields = null,  int Style = 1)
        {
            // The row overload renders its whole parent table, not just this row. It always passes
            // false for both the column-index and row-index display flags.
            return ToHtmlDebug(source.Table, ShowHeader, RunIE, beforeHtml, afterHtml, SkipFields, false, false, Style);
        }
        public static string ToStringDebug(this DataTable source, bool ShowHeader)
        {
            return iasm.Convert.ToStringDebug(source, ShowHeader);
        }
        public static string ToStringDebug(this DataRow source, bool ShowHeader)
        {
            // As with the HTML version, a DataRow is printed through its parent Table, so every
            // row of that table appears in the output.
            return iasm.Convert.ToStringDebug(source.Table, ShowHeader);
        }
        /// <summary>
        /// 보다 이쁜 디스플레이 화면을 구할때 사용
        /// <para/> DataTable Columns 중에서 변경하고자 하는 열을 Columns[i].Type.HTMLName 으로 지정하고
        /// <para/>Columns[i].Type.ContextMenuStrip 에서 HTMLType 을 지정하면 ToHtmlDebug 에서 지원됩니다.
        /// </summary>
        /// <param name="dt"></param>
        /// <param name="HTMLDisplay"></param>
        public static string ToHtmlDebug(this DataTable source, bool ShowHeader, bool RunIE = false, string beforeHtml = "", string afterHtml = "", string[] SkipFields = null,bool showColumnIndex=false,bool showRowIndex=false, int Style = 1)
        {
            // The table overload ignores its own Style parameter. The before and after fragments
            // are added here rather than handed to the helper.
            string retString = iasm.Convert.ToHtmlDebug(source, ShowHeader, "", "", null, SkipFields, showColumnIndex, showRowIndex);
            // The wrappers are joined with "<br>" only when they are not empty. For example,
            // beforeHtml "A" with an empty afterHtml gives "A<br>" followed by the table HTML.
            retString = (beforeHtml != "" ? beforeHtml + "<br>" : "") + retString + (afterHtml != "" ? "<br>" + afterHtml : "");
            if (RunIE)
            {
                // With RunIE set, the HTML is saved to a temp .htm file named with the current
                // time and then opened. The returned string is the same whether or not the file is
                // shown.
                string TempFileName = iasm.File.MakeTempFileName("Debug" + System.DateTime.Now.ToStringFileName() + ".htm");
                iasm.File.SaveText(TempFileName, retString);
                iasm.Process.RunInternetExplorer(TempFileName);
            }

            return retString;
        }
        /// <summary>
        /// 보다 이쁜 디스플레이 화면을 구할때 사용
        /// <para/> DataTable Columns 중에서 변경하고자 하는 열을 Columns[i].Type.HTMLName 으로 지정하고
        /// <para/>Columns[i].Type.ContextMenuStrip 에서 HTMLType 을 지정하면 ToHtmlDebug 에서 지원됩니다.
        /// </summary>
        /// <param name="dt"></param>
        /// <param name="HTMLDisplay"></param>
        public static string ToHtmlDebug(this DataTable source, bool ShowHeader, string BoldKeyField, string[] BoldKeys)
        {
            return iasm.Convert.ToHtmlDebug(source, ShowHeader, BoldKeyField, BoldKeys);
        }

        /// <summary>
        /// DataGridView 를 Debug 할때 사용
        /// </summary>
        /// <param name="cn"></param>
        /// <param name="OnlyShowedColumn"></param>
        /// <param name="Title"></param>
        /// <returns></returns>
        public static string ToHtmlDebug(this DataGridView source, bool ShowHeader, bool OnlyShowedColumn, string Title)
        {
            return iasm.Convert.ToHtmlDebug(source, ShowHeader, OnlyShowedColumn, Title);
        }
        public static string ToHtmlDebug(this DataView source, bool ShowHeader)
        {
            return iasm.Convert.ToHtmlDebug(source, ShowHeader);
        }
        public static DataRow MergeRow(this DataRow source, DataRow Added)
        {
            return iasm.Convert.MergeRow(source, Added);
        }

        /// <summary>
        /// 바이트 배열로 변환합니다.
        /// <para/> 구분자 = Var.spDataTableColumn, Var.spRecordFile,Var.spRecordField
        /// <para/>임시 파일을 생성하여 전송할 수도 있지만 그렇게 하는 방법도 있다.
        /// <para/>Verion 1 -- System.Net.WebUtility.UrlEncode(Data) + "&");
        /// </summary>
        /// <param name="dt">정보를 담고 있는 TableData</param>
        /// <param name="dbTime">DB에서 Download하는데 걸린 시간</param>
        /// <returns></returns>
        public static byte[] ToBytes(this DataTable dt,double DbTime=0)
        {
            // DbTime is handed to DataTableToBytes along with the same fixed false and 1 arguments
            // used by the parameterless overload.
            return iasm.Convert.DataTableToBytes(dt, DbTime, false, 1);
        }

        /// <summary>ColumnInfo를 검색하여  필드에 해당하는 정보를 Value에 넣어줍니다.<para/>
        /// DataTableColumnInfoAdd DataRowGetInfo," &amp; Field &amp; "," &amp; InfoName &amp; "," &amp; Value
        /// <para/>없으면 추가합니다.
        /// </summary>
        /// <param name="dr"></param>
        /// <param name="Field"></param>
        /// <param name="InfoName"></param>
        /// <param name="Value"></param>
        public static void SetInfoRow(this DataRow source, string field, string InfoName, string Value)
        {
            iasm.Convert.SetInfoRow(source, field, InfoName, Value);
        }
        /// <summary>
        /// DataTableColumnInfoFind 값을 다시 파싱하므로 속도가 느립니다.
        /// 한번에 모든 이벤트 값을 가져오려면 DataTableColumnInfoFind 를 사용하세요.
        /// </summary>
        /// <param name="dr"></param>
        /// <param name="Field"></param>
        /// <param name="InfoName"></param>
        /// <returns></returns>
        public static string GetInfoRow(this DataRow source, string field, string InfoName)
        {
            return iasm.Convert.GetInfoRow(source, field, InfoName);
        }
        /// <summary>
        /// 이름, 값 정보대입
        /// </summary>
        /// <param name="source"></param>
        /// <param name="nameField">없으면 "Name"를 넣어 줍니다.</param>
        /// <param name="valueField"></param>
        /// <returns></returns>
        public static List<NameValue> ToNameValueList(this DataTable source, string nameField = "", string valueField = "")
        {
            // Empty nameField and valueField strings are passed as they are. Choosing the default
            // columns is left to DataTableToListNameValue.
            return iasm.Convert.DataTableToListNameValue(source, nameField, valueField);
        }

        public static FieldData ToFieldData(this DataColumnEx col)
        {
            FieldData fd = new FieldData();

            fd.ColumnWidth = col.HeaderWidth;
            // Only the explicit True and False states set Display. Any other tri-state value, such
            // as NotSet, leaves fd.Display at whatever FieldData starts with.
            if (col.Visible == DataGridViewTriState.True)
            {
                fd.Display = true;
            }
            else if (col.Visible == DataGridViewTriState.False)
            {
                fd.Display = false;
            }
            fd.DisplayName = col.HeaderText;
            fd.Field = col.ColumnName;
            fd.PgmType = FieldPgmType.Column;

            // Vertical position is dropped and only the horizontal part is kept. For example,
            // TopCenter, MiddleCenter and BottomCenter all become Center. Any other value falls to
            // default and leaves TextAlign unchanged.
            switch (col.Alignment)
            {
                case DataGridViewContentAlignment.TopCenter:
                    fd.TextAlign = HorizontalAlignment.Center;
                    break;
                case DataGridViewContentAlignment.MiddleCenter:
                    fd.TextAlign = HorizontalAlignment.Center;
                    break;
                case DataGridViewContentAlignment.BottomCenter:
                    fd.TextAlign = HorizontalAlignment.Center;
                    break;


                case DataGridViewContentAlignment.TopLeft:
                    fd.TextAlign = HorizontalAlignment.Left;
                    break;
                case DataGridViewContentAlignment.MiddleLeft:
                    fd.TextAlign = HorizontalAlignment.Left;
                    break;
                case DataGridViewContentAlignment.BottomLeft:
                    fd.TextAlign = HorizontalAlignment.Left;
                    break;

                case DataGridViewContentAlignment.TopRight:
                    fd.TextAlign = HorizontalAlignment.Right;
                    break;
                case DataGridViewContentAlignment.MiddleRight:
                    fd.TextAlign = HorizontalAlignment.Right;
                    break;
                case DataGridViewContentAlignment.BottomRight:
                    fd.TextAlign = HorizontalAlignment.Right;
                    break;
                default:
                    break;
            }

            return fd;
        }
        /// <summary>
        /// Int,Long을 0으로 처리하고 다른타입은 null처리합니다.<para/>
        /// Type,해당 Type이 배열인 경우 System.Array를 넣어야 합니다. typeof(System.Array)
        /// </summary>
        /// <param name="IInt"></param>
        /// <returns></returns>
        private static object DefaultData(this System.Type tp)
        {
            // A zero boxed in exactly the requested type is returned, so it can be stored in a
            // typed DataColumn without conversion. Any type not listed, such as string, DateTime
            // or an array type, yields null.
            object rtnData = null;
            if (tp == typeof(int))
            {
                rtnData = (int)0;
            }
            else if (tp == typeof(UInt32))
            {
                rtnData = (UInt32)0;
            }
            else if (tp == typeof(UInt16))
            {
                rtnData = (UInt16)0;
            }
            else if (tp == typeof(uint))
            {
                rtnData = (uint)0;
            }
            else if (tp == typeof(ulong))
            {
                rtnData = (ulong)0;
            }
            else if (tp == typeof(short))
            {
                rtnData = (short)0;
            }
            else if (tp == typeof(Int32))
            {
                rtnData = (Int32)0;
            }
            else if (tp == typeof(Int64))
            {
                rtnData = (Int64)0;
            }
            else if (tp == typeof(float))
            {
                rtnData = (float)0f;
            }
            else if (tp == typeof(double))
            {
                rtnData = (double)0f;
            }
            else if (tp == typeof(decimal))
            {
                rtnData = (decimal)0m;
            }
            else if (tp == typeof(Int16))
            {
                rtnData = (Int16)0;
            }
            return rtnData;
        }
        /// <summary>
        /// X축의 값이 중복됩니다.
        /// </summary>
        /// <param name="dt"></param>
        /// <param name="xField"></param>
        /// <param name="yField"></param>
        /// <param name="yRowFilter"></param>
        /// <param name="onlyRow"></param>
        /// <returns></returns>
        public static DataTable ToGraphData(this DataTable source, string xField, System.Type xFieldType, List<GraphDataYColumn> yColumns)
        {
            List<object> newData = new List<object>(); ;
            DataTable dt = new DataTable();
            // The result table always starts with a column named "x" of xFieldType. One Y column
            // per entry in yColumns follows.
            dt.Columns.Add(new DataColumn("x", xFieldType));

            // newData is a template row. Slot 0 holds the x value, and each later slot holds the
            // zero or null default for its Y column, so cells that no source row fills keep that
            // default.
            newData.Add(xFieldType.DefaultData());
            foreach (GraphDataYColumn gdyc in yColumns)
            {
                // A missing fieldType is replaced with Int32 on the caller's GraphDataYColumn
                // object itself, so the change is visible after the call.
                if (gdyc.fieldType == null)
                    gdyc.fieldType = System.Type.GetType("System.Int32");
                // The name depends on how many values the template holds. The first Y column is
                // added when only x is present and gets "Y". Later ones get "Y2", "Y3" and so on,
                // matching the names used when the values are filled in below.
                string columnsName = "Y" + (newData.Count>1 ? (newData.Count)+"":"");
                dt.Columns.Add(new DataColumn(columnsName, gdyc.fieldType));
                newData.Add(gdyc.fieldType.DefaultData());
            }
            object[] newDatas = newData.ToArray();
            // ToTable(true, ...) keeps only distinct x values. Because it reads DefaultView, any
            // filter or sort already set on that view affects which x rows appear and in what
            // order.
            DataTable XValue = source.DefaultView.ToTable(true, new string[] { xField });
            NameValueCollection xJoin = new NameValueCollection();
            for (int i = 0; i < XValue.Rows.Count; i++)
            {
                DataRow xdr = XValue.Rows[i];
                // The same template array is reused for every row, with only slot 0 changed.
                // DataRowCollection.Add copies the values into a new row, so earlier rows are not
                // affected.
                newDatas[0] = xdr[0];
                // xJoin maps the trimmed text of each x value to its row index. If two distinct x
                // values give the same text, Set keeps the later index.
                xJoin.Set(xdr[0].ToTrim(), i.ToTrim());
                dt.Rows.Add(newDatas);
            }
            
            for (int i = 0; i < yColumns.Count; i++)
            {
                GraphDataYColumn gdyc = yColumns[i];
                // Each Y column chooses source rows with its own yRowFilter. The value copied is
                // always read from the source column named "Y", whichever Y column is being
                // filled.
                DataRow[] foundRows = source.Select(gdyc.yRowFilter);
                for (int j = 0; j < foundRows.Length; j++)
                {
                    string yKeyValue = foundRows[j][xField].ToTrim("");
                    var RowNo = xJoin.Get(yKeyValue);
                    // Source rows whose x text has no entry in xJoin are skipped. If several
                    // matching rows share an x value, the last one written wins.
                    if (RowNo == null || RowNo == "")
                        continue;
                    // This naming must match the one used when the columns were created. For
                    // example, i = 0 gives "Y" and i = 1 gives "Y2".
                    string columnsName = "Y" + (i > 0 ? (i + 1)+ "" : "");
                    dt.Rows[RowNo.ToInteger()][columnsName] = foundRows[j]["Y"];
                }
            }
            return dt;
        }
        public static object[] AddRow(this DataTable dt, List<NameObject> nvData)
        {
            // Values are gathered in column order, so the array lines up with dt.Columns for
            // Rows.Add. A column with no matching name gets null.
            List<object> newValues = new List<object>();
            for (int i = 0; i < dt.Columns.Count; i++)
            {
                DataColumn dc = dt.Columns[i];
                string ColumnName = dc.ColumnName.ToTrimLower();
                object oData=null;
                for (int j = 0; j < nvData.Count; j++)
                {
                    // Names are compared after ToTrimLower on both sides, and only the first
                    // matching entry is used for each column.
                    if (nvData[j].Name.ToTrimLower() == ColumnName)
                    {
                        oData=nvData[j].Value;
                        // The matched entry is removed from the caller's list. After the call,
                        // nvData holds only the pairs that matched no column, and a duplicate name
                        // can feed a later column with the same name. The break right after
                        // RemoveAt keeps the loop index from going wrong.
                        nvData.RemoveAt(j);
                        break;
                    }
                }
                newValues.Add(oData);
            }
            object[] values = newValues.ToArray();
            dt.Rows.Add(values);
            // The returned array is the same one given to Rows.Add, so callers can see exactly
            // which values were supplied to each column.
            return values;
        }
        /// <summary>
        /// 자료가 없으면 null을 반환합니다.
        /// </summary>
        /// <param name="dt"></param>
        /// <param name="filterExpression"></param>
        /// <param name="Sort"></param>
        /// <returns></returns>
        public static DataRow SelectOne(this DataTable dt, string filterExpression, string Sort ="")
        {
            // A null or empty table returns null before Select runs, so no filter is parsed in
            // that case.
            if (dt == null || !(dt.Rows.Count > 0))
                return null;
            try
            {
                // Sort uses DataTable.Select's sort syntax, and an empty string leaves Select's
                // own order. The first row of that order is the one returned.
                DataRow[] rows = dt.Select(filterExpression,Sort);
                if (rows.Length == 0)
                    return null;
                return rows[0];

            }catch
            {
                // Any exception from Select, such as a malformed filter or sort expression, is
                // swallowed here. The result is then the same null as for no match, so callers
                // cannot tell the two apart.
                return null;
            }
        }
    }
}
