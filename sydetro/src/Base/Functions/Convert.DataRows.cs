/*
 * Converts ADO.NET data (DataRow, DataTable, DataView and rows bound to a DataGridView) into other
 * shapes: object arrays matched by column name, NameValueCollection, padded debug text, HTML
 * tables, typed entity lists filled through reflection, and byte arrays. DataTableToBytes and
 * DataTableFromBytes form a pair, and both sides must use the same XML_SERIALIZE_MODE. Mode 0 is a
 * delimited UTF-8 text format: an optional header record, a record of six descriptor fields per
 * column, then every row value flattened into one record. Any other mode goes through iasm.Xml.
 * SetInfoRow and GetInfoRow share a key/value list kept inside one string column, with
 * Var.spRecord between pairs and Var.spField between key and value.
 */
using MathNet.Numerics;
using System;
using System.IO;
using System.Data;
using System.Text;
using System.Reflection;
using sydetro.Type;
using System.Management;
using System.Xml.Serialization;
using System.Windows.Forms;
using System.Data.Common;
using System.Security.Cryptography;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Collections.Generic;
using System.Collections;

namespace sydetro.Base.Functions
{
    public partial class Convert : CBase
    {
        /// <summary>
        /// Builds an array shaped like dt's columns and puts each pair's Value at the index of the
        /// column whose name matches by ToTrimLower on both sides. For example, columns [Id, Name]
        /// and pairs [("name","A"), ("x",1)] give [null, "A"]. Columns without a pair stay null and
        /// pairs without a column are dropped. If two pairs hit the same column, the later pair
        /// wins.
        /// </summary>
        public object[] NameValueToObjectRow(DataTable dt, List<sydetro.Type.NameObject> nvData)
        {
            object[] data = null;
            // A null table or one without columns returns null, not an empty array, so callers
            // must check.
            if (dt == null || dt.Columns.Count <= 0)
                return data;

            data = new object[dt.Columns.Count];

            for (int i = 0; i < nvData.Count; i++)
            {
                NameObject obj = nvData[i];
                string name = obj.Name.ToTrimLower();

                for (int j = 0; j < dt.Columns.Count; j++)
                {
                    if (dt.Columns[j].ColumnName.ToTrimLower() == name)
                    {
                        data[j] = obj.Value;
                        // Only the first matching column receives the value.
                        break;
                    }
                }
            }
            return data;
        }

        /// <summary>
        /// 将DataRow 转化为 NameValueCollection
        /// </summary>
        public NameValueCollection DataRowToNameValue(DataRow data)
        {
            // Keys are column names. NameValueCollection compares keys case-insensitively by
            // default, and Set replaces, so names differing only in case keep the last column's
            // text.
            NameValueCollection section = new NameValueCollection();

            if (data == null)
                return section;

            for (int i = 0; i < data.Table.Columns.Count; i++)
            {
                object value = null;
                // Reading the cell can throw, for example on a deleted row. The exception is
                // swallowed, value stays null and the column is left out of the result.
                try
                {
                    value = data[i];
                }
                catch { }

                // DBNull is not null, so DBNull cells are still added; System.Convert.ToString
                // turns DBNull into an empty string.
                if (value == null)
                    continue;

                string sValue = "";

                try
                {
                    // If conversion throws, the column is still set, with the empty string.
                    sValue = System.Convert.ToString(value);
                }
                catch { }

                section.Set(data.Table.Columns[i].ColumnName, sValue);
            }
            return section;
        }

        /// <summary>
        /// Writes two parallel lines, column names and values, and pads each cell with
        /// ToFixedString to the wider of the two so the columns line up. For example, column "Id"
        /// with value "12345" pads both to width 5. Cells are separated by tab, pipe, tab, and the
        /// header line is returned only when ShowHeader is set.
        /// </summary>
        public string ToStringDebug(DataRow source, bool ShowHeader)
        {
            if (source == null) return "null";

            StringWriter sw1 = new StringWriter();
            StringWriter sw2 = new StringWriter();
            for (int ii = 0; ii < source.Table.Columns.Count; ii++)
            {
                string str = source[ii].ToString();
                int maxLength = Math.Max(str.Length, source.Table.Columns[ii].ColumnName.Length);

                sw2.Write(str.ToFixedString(maxLength));
                sw1.Write(source.Table.Columns[ii].ColumnName.ToFixedString(maxLength));
                if (ii != source.Table.Columns.Count - 1)
                {
                    sw1.Write("\t|\t");
                    sw2.Write("\t|\t");
                }
            }
            if (ShowHeader)
            {
                return sw1.ToString() + "\r\n" + sw2.ToString();
            }
            else
            {
                return sw2.ToString();
            }
        }

        /// <summary>
        /// Same as the titled overload with an empty title.
        /// </summary>
        public string ToHtmlDebug(DataRow source, bool ShowHeader, bool ShowBrowser = false)
        {
            return ToHtmlDebug(source, ShowHeader, "", ShowBrowser);
        }

        /// <summary>
        /// Renders one row as a two-line HTML table, with an optional title line above it. Cell
        /// alignment follows the column: auto-increment is centered, the listed integer and
        /// floating types are right-aligned, and everything else, decimal included, is
        /// left-aligned.
        /// </summary>
        public string ToHtmlDebug(DataRow source, bool ShowHeader, string Title, bool ShowBrowser = false)
        {
            StringWriter sw = new StringWriter();

            if (Title != "")
            {
                sw.WriteLine(Title + "<br/>");
            }

            sw.WriteLine("<table border=1 cellspacing=0 bordercolordark=white bordercolorlight=#CCCCCC bordercolor=#999999>");

            if (ShowHeader)
            {
                sw.WriteLine("<tr>");
                for (int ii = 0; ii < source.Table.Columns.Count; ii++)
                {
                    sw.Write("<td align=center style='background-color:rgb(240,240,240)'>" + source.Table.Columns[ii].ColumnName + "</td>");
                }
            }
            sw.WriteLine("</tr>");
            DataRow DataRow = source;
            sw.Write("<tr>");
            for (int jj = 0; jj < source.Table.Columns.Count; jj++)
            {
                string align = "left";
                System.Type type = source.Table.Columns[jj].DataType;

                // AutoIncrement is tested first, so an auto-increment integer key is centered
                // rather than right-aligned.
                if (source.Table.Columns[jj].AutoIncrement)
                {
                    align = "center";
                }
                else if (type == typeof(UInt16) || type == typeof(Int16) || type == typeof(UInt32) || type == typeof(Int32) || type == typeof(UInt64) || type == typeof(Int64) || type == typeof(double) || type == typeof(float) || type == typeof(byte))
                {
                    align = "right";
                }

                sw.Write("<td align=" + align + ">");
                // Empty values become &nbsp;, so the cell border still shows.
                string str = DataRow[jj].ToTrim("");

                if (str == "")
                {
                    // Empty text is replaced so the cell is not collapsed.
                    sw.Write("&nbsp;");
                }
                else
                {
                    sw.Write(str);
                }
                sw.Write("</td>");
            }
            sw.Write("</tr>");

            sw.WriteLine("</table>");

            // Also saves the markup to a temp file through iasm.File and opens it with
            // iasm.Process.RunInternetExplorer. The markup is returned either way.
            if (ShowBrowser)
            {
                string filename = iasm.File.MakeTempFileName("DataRowDebug.html", false);
                iasm.File.SaveText(filename, sw.ToString());
                iasm.Process.RunInternetExplorer(filename);
            }
            return sw.ToString();
        }

        /// <summary>
        /// Line endings are normalized in two steps: first \r\n becomes \n, then every \n becomes
        /// \r\n, so "a\nb" and "a\r\nb" both end up as the lines "a" and "b". Each line is then
        /// written with "&lt;br&gt;" appended, and the whole result goes through ToTrim.
        /// </summary>
        public string ToHtmlText(string text)
        {
            StringWriter sw = new StringWriter();
            text = text.ReplaceEx("\r\n", "\n" ,false).ReplaceEx("\n", "\r\n", false);

            string[] items = text.Split("\r\n");
            for (int i = 0; i < items.Length; i++)
            {
                sw.WriteLine(items[i] + "<br>");
            }
            return sw.ToTrim("");
        }

        /// <summary>
        /// Empty BoldKeyField and null BoldKeys, so no row is bolded; no title.
        /// </summary>
        public string ToHtmlDebug(DataTable source, bool ShowHeader, string[] SkipFields = null)
        {
            return ToHtmlDebug(source, ShowHeader, "", "", null, SkipFields);
        }

        /// <summary>
        /// Same as the main DataTable overload with an empty title.
        /// </summary>
        public string ToHtmlDebug(DataTable source, bool ShowHeader, string BoldKeyField = "", string[] BoldKeys = null, string[] SkipFields = null)
        {
            return ToHtmlDebug(source, ShowHeader, "", BoldKeyField, BoldKeys, SkipFields);
        }

        /// <summary>
        /// Main table renderer, in this order: title, optional row of column numbers, optional
        /// header, then one row per DataRow. The table id is TableName, and cell classes are
        /// TableName plus "tdh" for header and index cells, "td" for normal cells and "tdb" for
        /// bold rows. Page CSS can therefore style each table separately. SkipFields removes the
        /// same columns by name from every section, so the index, header and data cells stay
        /// aligned.
        /// </summary>
        public string ToHtmlDebug(DataTable source, bool ShowHeader, string Title, string BoldKeyField = "", string[] BoldKeys = null, string[] SkipFields = null, bool ShowColumnIndex = false, bool ShowRowIndex = false)
        {
            StringWriter sw = new StringWriter();

            // A null table gives an empty string and no markup.
            if(source == null)
                return "";

            if (Title != "")
            {
                sw.WriteLine(Title + "<br/>");
            }

            sw.WriteLine("<table border=1 cellspacing=0 bordercolordark=white bordercolorlight=#CCCCCC bordercolor=#999999 id=\"" + source.TableName + "\">");

            if (ShowColumnIndex)
            {
                // With row indexes on, a leading cell heads that extra column.
                if (ShowRowIndex) sw.Write("<td class=\"" + source.TableName + "tdh\" align=center style='background-color:whitesmoke;'>index</td>");

                for (int ii = 0; ii < source.Columns.Count; ii++)
                {
                    if (SkipFields != null && SkipFields.isExistInArray(source.Columns[ii].ColumnName))
                    {
                        continue;
                    }

                    // Column numbers are zero-based and counted over all columns, so skipped
                    // columns leave gaps. For example, skipping column 1 of three shows 0 and 2.
                    sw.Write("<td class=\"" + source.TableName +"tdh\" align=center style='background-color:whitesmoke;'>" + ExtensionNumber.FormatNumber(ii) + "</td>");
                }
            }

            if (ShowHeader)
            {
                sw.WriteLine("<tr>");
                // Blank corner cell above the row-index column.
                if (ShowRowIndex) sw.Write("<td class=\"" + source.TableName + "tdh\" align=center style='background-color:rgb(240,240,240)'>&nbsp;</td>");
                for (int ii = 0; ii < source.Columns.Count; ii++)
                {
                    if (SkipFields != null && SkipFields.isExistInArray(source.Columns[ii].ColumnName))
                    {
                        continue;
                    }

                    sw.Write("<td class=\"" + source.TableName + "tdh\" align=center style='background-color:rgb(240,240,240)'>" + source.Columns[ii].ColumnName + "</td>");
                }
            }
            sw.WriteLine("</tr>");

            for (int i = 0; i < source.Rows.Count; i++)
            {
                DataRow row = source.Rows[i];
                bool isBold = false;
                // A row is bold when any BoldKeys entry matches the row's BoldKeyField value, with
                // ToTrimLower applied to both sides. For example, BoldKeys ["A01"] bolds a row
                // whose Code is "a01" when BoldKeyField is "Code".
                if (BoldKeyField != null && BoldKeys != null)
                {
                    for (int j = 0; j < BoldKeys.Length; j++)
                    {
                        // If BoldKeyField names no column, row[BoldKeyField] throws, the exception
                        // is swallowed and the row stays normal. An empty BoldKeyField behaves the
                        // same way.
                        try
                        {
                            if (BoldKeys[j].ToTrimLower() == row[BoldKeyField].ToTrimLower())
                            {
                                isBold = true;
                                break;
                            }
                        }
                        catch { }
                    }
                }

                sw.Write("<tr>");
                // Row numbers are zero-based DataTable positions.
                if (ShowRowIndex) sw.Write("<td class=\"" + source.TableName + "tdh\" align=center style='background-color:whitesmoke;'>" + ExtensionNumber.FormatNumber(i) + "</td>");

                for (int jj = 0; jj < source.Columns.Count; jj++)
                {
                    string align = "left";
                    System.Type type = source.Columns[jj].DataType;

                    // The same skip test as the header keeps data cells under the right headings.
                    if (SkipFields != null && SkipFields.isExistInArray(source.Columns[jj].ColumnName))
                    {
                        continue;
                    }

                    if (source.Columns[jj].AutoIncrement)
                    {
                        align = "center";
                    }
                    else if (type == typeof(UInt16) || type == typeof(Int16) || type == typeof(UInt32) || type == typeof(Int32) || type == typeof(UInt64) || type == typeof(Int64) || type == typeof(double) || type == typeof(float) || type == typeof(byte))
                    {
                        align = "right";
                    }

                    if (isBold)
                    {
                        // Bold rows differ only by CSS class; no bold tag is written.
                        sw.Write("<td class=\"" + source.TableName + "tdb\" align=" + align + ">");
                    }
                    else
                    {
                        sw.Write("<td class=\"" + source.TableName + "td\" align=" + align + ">");
                    }

                    string str = row[jj].ToTrim("");
                    if (str == "")
                    {
                        sw.Write("&nbsp;");
                    }
                    else
                    {
                        sw.Write(str);
                    }
                    sw.Write("</td>");
                }
                sw.Write("</tr>");
            }

            sw.WriteLine("</table>");
            return sw.ToString();
        }

        /// <summary>
        /// Same as the titled overload with an empty title.
        /// </summary>
        public string ToHtmlDebug(DataView source, bool ShowHeader)
        {
            return ToHtmlDebug(source, ShowHeader, "");
        }

        /// <summary>
        /// Like the DataRow renderer, but iterates source.Count and source[i]. Rows therefore
        /// follow the view's filter and sort order, not Table.Rows, while columns still come from
        /// the underlying table.
        /// </summary>
        public string ToHtmlDebug(DataView source, bool ShowHeader, string Title)
        {
            StringWriter sw = new StringWriter();

            if (Title != "")
            {
                sw.WriteLine(Title + "<br/>");
            }

            sw.WriteLine("<table border=1 cellspacing=0 bordercolordark=white bordercolorlight=#CCCCCC bordercolor=#999999>");

            if (ShowHeader)
            {
                sw.WriteLine("<tr>");
                for (int ii = 0; ii < source.Table.Columns.Count; ii++)
                {
                    sw.Write("<td align=center style='background-color:rgb(240,240,240)'>" + source.Table.Columns[ii].ColumnName + "</td>");
                }
            }
            sw.WriteLine("</tr>");

            for (int i = 0; i < source.Count; i++)
            {
                DataRowView row = source[i];
                sw.Write("<tr>");
                for (int jj = 0; jj < source.Table.Columns.Count; jj++)
                {
                    string align = "left";
                    System.Type type = source.Table.Columns[jj].DataType;
                    if (source.Table.Columns[jj].AutoIncrement)
                    {
                        align = "center";
                    }
                    else if (type == typeof(UInt16) || type == typeof(Int16) || type == typeof(UInt32) || type == typeof(Int32) || type == typeof(UInt64) || type == typeof(Int64) || type == typeof(double) || type == typeof(float) || type == typeof(byte))
                    {
                        align = "right";
                    }

                    sw.Write("<td align=" + align + ">");
                    string str = row[jj].ToTrim("");
                    if (str == "")
                    {
                        sw.Write("&nbsp;");
                    }
                    else
                    {
                        sw.Write(str);
                    }
                    sw.Write("</td>");
                }
                sw.Write("</tr>");
            }

            sw.WriteLine("</table>");
            return sw.ToString();
        }

        /// <summary>
        /// Header on, visible columns only, no title.
        /// </summary>
        public string ToHtmlDebug(DataGridView source)
        {
            return ToHtmlDebug(source, true, true, "");
        }

        /// <summary>
        /// Header text comes from each grid column's HeaderText, and values come from the DataRow
        /// behind each grid row. The grid column index jj is also used as the table column index.
        /// The output is correct only when grid columns match the table's columns one-to-one and in
        /// the same order.
        /// </summary>
        public string ToHtmlDebug(DataGridView source, bool ShowHeader, bool OnlyShowedColumn, string Title)
        {
            StringWriter sw = new StringWriter();

            if (Title != "")
            {
                sw.WriteLine(Title + "<br/>");
            }

            sw.WriteLine("<table border=1 cellspacing=0 bordercolordark=white bordercolorlight=#CCCCCC bordercolor=#999999>");

            if (ShowHeader)
            {
                sw.WriteLine("<tr>");
                for (int ii = 0; ii < source.Columns.Count; ii++)
                {
                    // Hidden grid columns are left out only when OnlyShowedColumn is set; the same
                    // test is repeated for data cells.
                    if (OnlyShowedColumn && source.Columns[ii].Visible == false)
                        continue;

                    sw.Write("<td align=center style='background-color:rgb(240,240,240)'>" + source.Columns[ii].HeaderText + "</td>");
                }
            }
            sw.WriteLine("</tr>");

            for (int i = 0; i < source.Rows.Count; i++)
            {
                DataGridViewRow gridRow = source.Rows[i];
                // The new row at the end is skipped. Every other grid row is expected to be bound
                // to a DataRowView; any other bound item, or none, throws on the cast below.
                if (gridRow.IsNewRow)
                    continue;
                // The new row at the end is skipped. Every other grid row is expected to be bound
                // to a DataRowView. Any other bound item, or none, throws here.
                DataRowView rowView = (DataRowView)gridRow.DataBoundItem;
                DataRow row = rowView.Row;
                sw.Write("<tr>");
                for (int jj = 0; jj < source.Columns.Count; jj++)
                {
                    if (OnlyShowedColumn && source.Columns[jj].Visible == false)
                        continue;

                    string align = "left";
                    System.Type type = row.Table.Columns[jj].DataType;
                    if (row.Table.Columns[jj].AutoIncrement)
                    {
                        align = "center";
                    }
                    else if (type == typeof(UInt16) || type == typeof(Int16) || type == typeof(UInt32) || type == typeof(Int32) || type == typeof(UInt64) || type == typeof(Int64) || type == typeof(double) || type == typeof(float) || type == typeof(byte))
                    {
                        align = "right";
                    }

                    sw.Write("<td align=" + align + ">");
                    // Unlike the other renderers, the value is written with plain ToString, with
                    // no trim and no &nbsp; for empty cells.
                    sw.Write(row[jj].ToString());
                    sw.Write("</td>");
                }
                sw.Write("</tr>");
            }

            sw.WriteLine("</table>");
            return sw.ToString();
        }

        /// <summary>
        /// Same as the titled overload with an empty title.
        /// </summary>
        public string ToHtmlDebug(int[] source, bool ShowHeader)
        {
            return ToHtmlDebug(source, ShowHeader, "");
        }

        /// <summary>
        /// Renders the array as a single row. Header cells are one-based positions (1, 2, 3 …) and
        /// every cell is left-aligned.
        /// </summary>
        public string ToHtmlDebug(int[] source, bool ShowHeader, string Title)
        {
            StringWriter sw = new StringWriter();

            if (Title != "")
            {
                sw.WriteLine(Title + "<br/>");
            }

            sw.WriteLine("<table border=1 cellspacing=0 bordercolordark=white bordercolorlight=#CCCCCC bordercolor=#999999>");

            if (ShowHeader)
            {
                sw.WriteLine("<tr>");
                for (int ii = 0; ii < source.Length; ii++)
                {
                    sw.Write("<td align=center style='background-color:rgb(240,240,240)'>" + (ii + 1).ToString() + "</td>");
                }
            }
            sw.WriteLine("</tr>");
            sw.Write("<tr>");
            for (int jj = 0; jj < source.Length; jj++)
            {
                string align = "left";
                sw.Write("<td align=" + align + ">");
                string str = source[jj].ToTrim();
                if (str == "")
                {
                    sw.Write("&nbsp;");
                }
                else
                {
                    sw.Write(str);
                }
                sw.Write("</td>");
            }
            sw.Write("</tr>");

            sw.WriteLine("</table>");
            return sw.ToString();
        }

        /// <summary>
        /// Builds one unbroken string with no line breaks: "HEADER |\t" and each column name
        /// followed by ", ", then, per row, "DATA |\t" and each value followed by ", ". For
        /// example, columns Id and Name with one row (1, A) give "HEADER |\tId, Name, DATA |\t1, A,
        /// ". The header is written regardless of ShowHeader.
        /// </summary>
        public string ToStringDebug(DataTable source, bool ShowHeader)
        {
            StringWriter sw = new StringWriter();
            sw.Write("HEADER |\t");
            for (int ii = 0; ii < source.Columns.Count; ii++)
            {
                sw.Write(source.Columns[ii].ColumnName + ", ");
            }
            for (int i = 0; i < source.Rows.Count; i++)
            {
                DataRow row = source.Rows[i];
                sw.Write("DATA |\t");
                for (int jj = 0; jj < source.Columns.Count; jj++)
                {
                    string str = row[jj].ToTrim("");
                    sw.Write(str + ", ");
                }
            }
            return sw.ToString();
        }

        /// <summary>
        /// Returns null, not an empty list, for a null table or a table with no rows. Otherwise
        /// there is one new T per row, in row order.
        /// </summary>
        public IList<T> ConvertToList<T>(DataTable dt) where T : class, new() // DataTable -> List
        {
            if (dt == null || dt.Rows.Count == 0) return null;

            IList<T> list = new List<T>(); //创建一个类型的集合

            foreach (DataRow dr in dt.Rows)
            {
                // 创建一个泛型对象
                T obj = this.ConvertDataRowToEntity<T>(dr);
                //把每一个对象添加到集合
                list.Add(obj);
            }
            return list;
        }

        /// <summary>
        /// Each column is matched to a public instance property of T with the same name, ignoring
        /// case. Only writable matches are set, and columns without one are ignored. The cell value
        /// is assigned without type conversion. PropertyInfo.SetValue throws when the value's type
        /// does not fit, for example an Int64 column into an int property.
        /// </summary>
        private T ConvertDataRowToEntity<T>(DataRow row) where T : class, new()
        {
            System.Type t = typeof(T);
            T obj = new T();

            for (int cellIndex = 0; cellIndex < row.Table.Columns.Count; cellIndex++)
            {
                DataColumn col = row.Table.Columns[cellIndex];

                PropertyInfo property = t.GetProperty(col.ColumnName, BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase);
                object val = null;
                if (property == null || !property.CanWrite)
                    val = row[cellIndex];
                else
                    val = row[col.ColumnName];

                // DBNull is mapped to null before assignment, so a nullable or reference property
                // receives null rather than DBNull.
                if (val == DBNull.Value)
                    val = null;

                if (property != null && property.CanWrite)
                    property.SetValue(obj, val, null);
            }
            return obj;
        }

        /// <summary>
        /// The schema comes from the first element's type: the table takes the type's Name, and
        /// there is one column per public property, with Nullable&lt;T&gt; unwrapped to T because
        /// DataColumn does not accept Nullable types. Every element is read with the first
        /// element's PropertyInfo, so all elements must be of that type or derive from it.
        /// </summary>
        public DataTable ToDataTable(ArrayList alist)
        {
            DataTable dt = new DataTable();
            // An empty list throws ArgumentOutOfRangeException from alist[0]; only a null first
            // element reaches this FormatException.
            if (alist[0] == null) throw new FormatException("Parameter ArrayList empty");
            dt.TableName = alist[0].GetType().Name;
            DataRow row;
            PropertyInfo[] info = alist[0].GetType().GetProperties();
            for (int i = 0; i < info.Length; i++)
            {
                dt.Columns.Add(info[i].Name, Nullable.GetUnderlyingType(info[i].PropertyType) ?? info[i].PropertyType);
            }
            for (int j = 0; j < alist.Count; j++)
            {
                row = dt.NewRow();
                for (int k = 0; k < info.Length; k++)
                {
                    object obj = alist[j];
                    object objstr = info[k].GetValue(obj, null);
                    // Values are stored as strings, and DataRow converts them to the column type.
                    // For example, an int property 5 becomes "5" and is stored as 5 in an Int32
                    // column. A null property leaves the cell DBNull.
                    if (objstr != null) row[k] = objstr.ToString();
                }
                dt.Rows.Add(row);
            }
            return dt;
        }

        /// <summary>
        /// 将DataTable 转化为 byte[]
        /// </summary>
        public byte[] DataTableToBytes(DataTable dt, double DbTime = 0, bool useHeader = false, int XML_SERIALIZE_MODE=1)
        {
            // Returns null for a null table. Mode 0 builds the delimited text and encodes it as
            // UTF-8. Every other mode writes the table through iasm.Xml.DataTableProtoWrite into
            // memory and returns those bytes.
            byte[] buffers = null;
            if (dt == null)
                return buffers;

            if (XML_SERIALIZE_MODE == 0)
            {
                StringWriter data = new StringWriter();

                if (useHeader)
                {
                    // Header record: Var.spLogTextStart, table name, column count, row count and
                    // DbTime, each followed by Var.infoData and closed by Var.infoRecord.
                    // DataTableFromBytes recognizes the header by its first field.
                    data.Write(Var.spLogTextStart);
                    data.Write(Var.infoData);
                    data.Write(dt.TableName);
                    data.Write(Var.infoData);
                    data.Write(dt.Columns.Count);
                    data.Write(Var.infoData);
                    data.Write(dt.Rows.Count);
                    data.Write(Var.infoData);
                    // Each value has any Var.infoData inside it replaced by Var.infoDataEN so it
                    // cannot be read as a separator. The reader reverses the replacement.
                    data.Write(DbTime.ToTrim("").Replace(Var.infoData, Var.infoDataEN));
                    data.Write(Var.infoData);
                    data.Write(Var.infoRecord);
                }

                // Six fields per column, in this fixed order: name, default, MaxLength,
                // AutoIncrement as 1/0, DataType.FullName, Unique as 1/0. The reader's step of 6
                // and its offsets i+1 to i+5 depend on this order. Each column ends with
                // Var.infoData, so the record carries a trailing separator.
                for (int i = 0; i < dt.Columns.Count; i++)
                {
                    DataColumn column = dt.Columns[i];
                    data.Write(column.ColumnName);
                    data.Write(Var.infoData);
                    data.Write(column.DefaultValue.ToTrim("").Replace(Var.infoData, Var.infoDataEN));
                    data.Write(Var.infoData);
                    data.Write(column.MaxLength.ToTrim().Replace(Var.infoData, Var.infoDataEN));
                    data.Write(Var.infoData);
                    if (column.AutoIncrement)
                    {
                        data.Write("1");
                    }
                    else
                    {
                        data.Write("0");
                    }
                    data.Write(Var.infoData);
                    data.Write(column.DataType.FullName.Replace(Var.infoData, Var.infoDataEN));
                    data.Write(Var.infoData);
                    if (column.Unique)
                    {
                        data.Write("1");
                    }
                    else
                    {
                        data.Write("0");
                    }
                    data.Write(Var.infoData);
                }
                data.Write(Var.infoRecord);

                // All rows are flattened into one record with no separator between rows. The
                // reader splits them back into rows by column count, so 2 columns and 3 rows give
                // 6 values.
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    DataRow row = dt.Rows[i];
                    for (int j = 0; j < dt.Columns.Count; j++)
                    {
                        System.Type type = dt.Columns[j].GetType();
                        object obj = row[j];
                        data.Write(obj.ToTrim("").Replace(Var.infoData, Var.infoDataEN));
                        data.Write(Var.infoData);
                    }
                }

                // Only the last trailing Var.infoData is stripped. With no rows the text ends
                // right after the column record, so the reader sees a single empty value.
                buffers = Encoding.UTF8.GetBytes(data.ToTrim("").RemoveRight(Var.infoData));
            }
            else
            {
                using (MemoryStream stream = new MemoryStream())
                {
                    iasm.Xml.DataTableProtoWrite(dt, stream);
                    buffers = stream.ToArray();
                }
            }
            return buffers;
        }

        /// <summary>
        /// 将 byte[] 转换为 DataTable
        /// </summary>
        public DataTable DataTableFromBytes(byte[] data, int XML_SERIALIZE_MODE=1)
        {
            // Returns null for null or empty input, and in mode 0 also when the text splits into
            // fewer than two records.
            DataTable dt = null;
            if (data == null || data.Length == 0)
                return dt;

            if (XML_SERIALIZE_MODE == 0)
            {
                string szText = Encoding.UTF8.GetString(data);
                // items[0] is either the header record or, without a header, the column record.
                string[] items = szText.Split(Var.infoRecord);

                if (items.Length < 2)
                    return dt;

                bool isLog = false;
                string[] fields = items[0].Split(Var.infoData);
                string[] columns = null;
                string[] values = null;

                if (fields[0] == Var.spLogTextStart) isLog = true;

                if (isLog && items.Length < 2)
                    return dt;

                string name = "";
                int fieldCount = 0;
                int recordCount = 0;
                double DbTime = 0;
                // With a header, the column record is items[1] and the values are items[2], so the
                // data must hold at least three records.
                if (isLog)
                {
                    name = fields[1];
                    fieldCount = fields[2].ToInteger();
                    recordCount = fields[3].ToInteger();
                    DbTime = fields[4].ToDouble();

                    columns = items[1].Split(Var.infoData);
                    values = items[2].Split(Var.infoData);
                }
                else
                {
                    columns = fields;
                    values = items[1].Split(Var.infoData);
                }

                // Without a header, the table name stays empty.
                dt = new DataTable(name);
                TypeConverter tc = new TypeConverter();

                // A step of 6 matches the six descriptor fields written per column.
                int step = 6;
                for (int i = 0; i < columns.Length; i += step)
                {
                    // The column record splits into 6n+1 entries because of its trailing
                    // separator. For example, with 2 columns there are 13 entries, i visits 0, 6
                    // and 12, and the loop stops at 12, the last index.
                    if (i == columns.Length - 1)
                        break;

                    DataColumn column = new DataColumn(columns[i]);
                    // Type.GetType with a FullName that is not assembly-qualified resolves only
                    // types in the core library or the calling assembly, such as System.Int32 or
                    // System.String.
                    column.DataType = System.Type.GetType(columns[i + 4].Replace(Var.infoDataEN, Var.infoData));

                    string sDefault = columns[i + 1].Replace(Var.infoDataEN, Var.infoData);
                    // An empty default is left unset; otherwise TypeConvert turns the default text
                    // into the column's type.
                    if (sDefault != "") column.DefaultValue = TypeConvert(sDefault, column.DataType);

                    column.MaxLength = columns[i + 2].Replace(Var.infoDataEN, Var.infoData).ToInteger();
                    column.AutoIncrement = columns[i + 3].Replace(Var.infoDataEN, Var.infoData).ToBool();
                    column.Unique = columns[i + 5].Replace(Var.infoDataEN, Var.infoData).ToBool();
                    dt.Columns.Add(column);
                }

                // The column count is recomputed from the columns actually built, and the count in
                // the header is not used.
                fieldCount = dt.Columns.Count;
                if (fieldCount <= 0)
                    return dt;

                // Values are read in chunks of fieldCount, one chunk per row. For example, 6
                // values with 2 columns give 3 rows.
                for (int i = 0; i < values.Length; i += fieldCount)
                {
                    // This test stops on the single empty value left when there are no rows. With
                    // more than one column, i = 0 is already the last index. With one column,
                    // values is exactly [""]. For one column with rows "a", "b", "c", i = 2 is the
                    // last index but the test fails, so "c" is still added.
                    if (i == values.Length - 1 && (fieldCount > 1 || (values.Length == 1 && values[i] == "")))
                        break;

                    object[] objs = new object[fieldCount];
                    for (int j = 0; j < fieldCount; j++)
                    {
                        // Each value is unescaped, converted to its column's type by TypeConvert,
                        // and added in column order.
                        objs[j] = TypeConvert(values[j + i].Replace(Var.infoDataEN, Var.infoData), dt.Columns[j].DataType);
                    }
                    dt.Rows.Add(objs);
                }
            }
            else
            {
                using (MemoryStream stream = new MemoryStream(data))
                {
                    // Modes other than 0 read the bytes back through iasm.Xml.DataTableProtoRead.
                    dt = iasm.Xml.DataTableProtoRead(stream);
                }
            }

            return dt;
        }

        /// <summary>
        /// Rewrites the key/value list held in source[field]. The stored text is split into pairs,
        /// each part is decoded and then re-encoded, and the value of any pair whose key matches
        /// InfoName under ToTrimLower is replaced. If no key matched, a new pair is appended. For
        /// example, pairs (a,1),(b,2) set with "B"=3 give (a,1),(b,3), and set with "C"=3 give
        /// (a,1),(b,2),(c,3).
        /// </summary>
        public void SetInfoRow(DataRow source, string field, string InfoName, string Value)
        {
            // InfoName is reassigned to its ToTrimLower form, so an appended key is stored in that
            // form rather than as passed.
            InfoName = InfoName.ToTrimLower();
            StringWriter sw = new StringWriter();
            bool isfinded = false;
            string sdata = source[field].ToTrim("");
            string[] data = sdata.Split(Var.spRecord);
            for (int i = 0; i < data.Length; i++)
            {
                string text = data[i];
                string[] items = text.Split(Var.spField);
                string key = items[0].ToDecodingSPText();
                string value = "";
                if (items.Length > 1) value = items[1].ToDecodingSPText();
                sw.Write(key.ToEncodingSPText());
                sw.Write(Var.spField);
                // There is no break, so every pair with a matching key is overwritten.
                if (key.ToTrimLower() == InfoName)
                {
                    isfinded = true;
                    sw.Write(Value.ToEncodingSPText());
                }
                else
                {
                    sw.Write(value.ToEncodingSPText());
                }
                sw.Write(Var.spRecord);
            }
            if (!isfinded)
            {
                sw.Write(InfoName.ToEncodingSPText());
                sw.Write(Var.spField);
                sw.Write(Value.ToEncodingSPText());
                sw.Write(Var.spRecord);
            }
            // Each pair ends with Var.spRecord; only the last trailing one is removed before the
            // text is written back.
            string ndata = sw.ToTrim("").RemoveRight(Var.spRecord);
            source[field] = ndata;
        }

        /// <summary>
        /// Reads the same list that SetInfoRow writes. It returns the decoded value of the first
        /// key that matches under ToTrimLower, or an empty string if none matches.
        /// </summary>
        public string GetInfoRow(DataRow source, string field, string InfoName)
        {
            string ret = "";
            InfoName = InfoName.ToTrimLower();
            string sdata = source[field].ToTrim("");
            string[] data = sdata.Split(Var.spRecord);
            for (int i = 0; i < data.Length; i++)
            {
                string text = data[i];
                string[] items = text.Split(Var.spField);
                string key = items[0].ToDecodingSPText();
                string value = "";
                // A pair without Var.spField has an empty value.
                if (items.Length > 1) value = items[1].ToDecodingSPText();
                if (key.ToTrimLower() == InfoName)
                {
                    ret = value;
                    break;
                }
            }
            return ret;
        }
    }
}
