/*
 * Builds SQL text fragments for date filtering and time-based charts. GetDateWhereSql turns a
 * period type and one or two DateTime values into a WHERE condition, with one branch for MySQL and
 * another that uses T-SQL functions such as CONVERT and CAST. GetDateGroupField maps a chart type
 * to select, group and order expressions over a date column. GetDateGroupSQL combines those
 * expressions, reached through ixlaVel.Base, with Y columns into one select statement and leaves
 * {top} and {where} placeholders for callers to fill. MakeDateAreaSql builds either a half-open
 * range test on one field or an overlap test on a start/end field pair.
 */
using static sydetro.iasm;
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Security;
using System.Windows.Forms.DataVisualization.Charting;
using sydetro.Type;
using System.Security.Cryptography;

namespace sydetro.DB
{
    public partial class CDBBase : CBase
    {
        /// <summary>
        /// Returns a condition string for FieldName, or "" when the field type is neither null nor
        /// DateTime, when DateType has no case, when the period asks for no filter, or when a range
        /// check fails after showing a message box. Cases that read DateValue[1] need an array of
        /// at least two entries, or indexing throws.
        /// </summary>
        public string GetDateWhereSql(DataBaseType dbType, string FieldName, System.Type FieldType, DatePeriodType DateType, DateTime[] DateValue)
        {
            // Stays "" unless a case assigns it, so every early return and every unmatched period
            // yields an empty condition.
            string rn = "";
            // Each lookup takes a resource key and a Korean literal. The caption and three of the
            // messages appear in the message boxes shown when a range check fails.
            string strFromTo = Module.GetIasmResource("__IAS_0057", "일자오류", "", "", "");
            string strInput = Module.GetIasmResource("__IAS_0058", "뒤에 일자가 앞 일자보다 커야 합니다.", "", "", "");
            string strInputMount = Module.GetIasmResource("__IAS_0059", "뒤의 월(Month)이 앞 월보다 커야 합니다.", "", "", "");
            string strInputYear = Module.GetIasmResource("__IAS_0060", "뒤의 년도가 앞의 년도보다 커야 합니다.", "", "", "");
            string strYear = Module.GetIasmResource("__IAS_0061", "년", "", "", "");
            string strMonth = Module.GetIasmResource("__IAS_0062", "월", "", "", "");
            string strDay = Module.GetIasmResource("__IAS_0063", "일", "", "", "");
            string strFrom = Module.GetIasmResource("__IAS_0064", "부터", "", "", "");
            string strTo = Module.GetIasmResource("__IAS_0065", "까지", "", "", "");

            // MySQL gets DATE_FORMAT and YEAR. Every other DataBaseType takes the CONVERT/CAST
            // branch below.
            if (dbType == DataBaseType.MySql)
            {
                // A null FieldType is treated the same as DateTime.
                if (FieldType == null || FieldType == typeof(System.DateTime))
                {
                    switch (DateType)
                    {
                        case DatePeriodType.Hour:
                            {
                                // Both sides are compared as text down to the hour. For a value at
                                // 14:30, the right side is the short date followed by " 14", which
                                // matches DATE_FORMAT output '%Y-%m-%d %H' only if
                                // ToShortDateStringKR yields year-month-day with dashes.
                                rn = "(DATE_FORMAT(" + FieldName + ",'%Y-%m-%d %H') = '" + DateValue[0].ToShortDateStringKR() + " " + DateValue[0].Hour.ToString("00") + "')";
                                break;
                            }

                        case DatePeriodType.Days:
                            {
                                rn = "(DATE_FORMAT(" + FieldName + ",'%Y-%m-%d') = '" + DateValue[0].ToShortDateStringKR() + "')";
                                break;
                            }

                        case DatePeriodType.DateToDate:
                            {
                                // The lower bound is the start day's date string and the upper
                                // bound is the date string of DateValue[1] plus one day, compared
                                // with <=.
                                rn = "(" + FieldName + " >= " + "'" + DateValue[0].ToShortDateStringKR() + "'" + " and " + FieldName + " <= " + "'" + DateValue[1].AddDays(1).ToShortDateStringKR() + "'" + ")";
                                break;
                            }

                        case DatePeriodType.Mounth:
                            {
                                // The first seven characters of the short date are compared with
                                // '%Y-%m', so that string must begin with a four-digit year, a
                                // separator and a two-digit month.
                                rn = "(DATE_FORMAT(" + FieldName + ",'%Y-%m') = '" + DateValue[0].ToShortDateStringKR().Substring(0, 7) + "')";
                                break;
                            }

                        case DatePeriodType.Year:
                            {
                                rn = "(DATE_FORMAT(" + FieldName + ",'%Y') = '" + DateValue[0].Year.ToString() + "')";
                                break;
                            }

                        case DatePeriodType.HourToHour:
                            {
                                var from = DateValue[0];
                                // Adding an hour makes the end hour inclusive. If both values are
                                // at 09:xx, 'to' becomes 10:xx, the difference is positive and one
                                // hour is selected. If the end is at 08:xx and the start at 09:00,
                                // 'to' is 09:xx, which can fail the check.
                                var to = DateValue[1].AddHours(1);
                                if (to.Subtract(from).TotalDays <= 0)
                                {
                                    MessageBox.Show(strInput, strFromTo, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                    return rn;
                                }
                                
                                // Bounds are compared as 'date HH' text. The lower bound is
                                // inclusive and the upper bound, already moved one hour on, is
                                // exclusive.
                                rn = "(" + FieldName + " >= " + "'" + from.ToShortDateStringKR() + " " + from.Hour.ToString("00") + "'" + " and " + FieldName + " < " + "'" + to.ToShortDateStringKR() + " " + to.Hour.ToString("00") + "'" + ")";
                                break;
                            }

                        case DatePeriodType.DaysToDays:
                            {
                                var from = DateValue[0];
                                var to = DateValue[1];
                                // The end must be strictly later than the start. Two identical
                                // values are rejected even though they name the same day.
                                if (to.Subtract(from).TotalDays <= 0)
                                {
                                    MessageBox.Show(strInput, strFromTo, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                    return rn;
                                }

                                // Adding one day to the exclusive upper bound takes in the whole
                                // end day. For a start and end on days 3 and 5, the rows run from
                                // day 3 00:00 up to, but not including, day 6.
                                rn = "(" + FieldName + " >= " + "'" + from.ToShortDateStringKR() + "'" + " and " + FieldName + " < " + "'" + to.AddDays(1).ToShortDateStringKR() + "'" + ")";
                                break;
                            }

                        case DatePeriodType.MounthToMounth:
                            {
                                var from = DateValue[0];
                                var to = DateValue[1];
                                // Besides requiring a later end, values with equal short-date
                                // strings are rejected, and the month message is used.
                                if (to.Subtract(from).TotalDays <= 0 || from.ToShortDateStringKR() == to.ToShortDateStringKR())
                                {
                                    MessageBox.Show(strInputMount, strFromTo, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                    return rn;
                                }

                                rn = "(" + FieldName + " >= " + "'" + from.ToShortDateStringKR() + "'" + " and " + FieldName + " < " + "'" + to.AddDays(1).ToShortDateStringKR() + "'" + ")";
                                break;
                            }

                        case DatePeriodType.YearToYear:
                            {
                                // The comparison is on full DateTime values, but only the Year
                                // parts go into the condition. Both year bounds are inclusive.
                                if (DateValue[0] >= DateValue[1])
                                {
                                    MessageBox.Show(strInputYear, strFromTo, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                    return rn;
                                }

                                rn = "YEAR(" + FieldName + ") >= " + DateValue[0].Year.ToString() + " and YEAR(" + FieldName + ") <= " + DateValue[1].Year.ToString();
                                break;
                            }

                        case DatePeriodType.Range:
                            {
                                // Both bounds come from ToStringDB with TimeTen formatting,
                                // whatever dbType is. The range is half-open: start inclusive, end
                                // exclusive.
                                rn = FieldName + " >= '" + DateValue[0].ToStringDB(false, DataBaseType.TimeTen) + "' and " + FieldName + " < '" + DateValue[1].ToStringDB(false, DataBaseType.TimeTen) + "'";
                                break;
                            }

                        // These periods add no condition, so callers get "" exactly as for a
                        // rejected range.
                        case DatePeriodType.Ignore:
                        case DatePeriodType.TimeAgo_85:
                        case DatePeriodType.TimeAgo_95:
                            {
                                rn = "";
                                break;
                            }
                    }
                }
            }
            else
            {
                // Same cases as the MySQL branch, written with CONVERT style 20, which renders
                // 'yyyy-mm-dd hh:mi:ss', and CAST to DateTime.
                if (FieldType == null || FieldType == typeof(System.DateTime))
                {
                    switch (DateType)
                    {
                        case DatePeriodType.Hour:
                            {
                                // Characters 1–13 of style 20 are 'yyyy-mm-dd hh' and are matched
                                // against the short date plus a two-digit hour.
                                rn = "(SUBSTRING(CONVERT(Varchar, " + FieldName + ", 20), 1, 13) = '" + DateValue[0].ToShortDateStringKR() + " " + DateValue[0].Hour.ToString("00") + "')";
                                break;
                            }

                        case DatePeriodType.Days:
                            {
                                // Characters 1–10 are the 'yyyy-mm-dd' part.
                                rn = "(SUBSTRING(CONVERT(Varchar, " + FieldName + ", 20), 1, 10) = '" + DateValue[0].ToShortDateStringKR() + "')";
                                break;
                            }

                        case DatePeriodType.DateToDate:
                            {
                                // Unlike the MySQL case, the upper bound here is exclusive at
                                // midnight of the day after DateValue[1], so the whole end day is
                                // included and nothing later.
                                rn = "(" + FieldName + " >= CAST('" + DateValue[0].ToShortDateStringKR() + " 00:00:00' AS DateTime)) and (" + FieldName + " < CAST('" + DateValue[1].AddDays(1).ToShortDateStringKR() + " 00:00:00' AS DateTime))";
                                break;
                            }

                        case DatePeriodType.Mounth:
                            {
                                // Characters 1–7 ('yyyy-mm') are matched against the first seven
                                // characters of the short date.
                                rn = "(SUBSTRING(CONVERT(Varchar, " + FieldName + ", 20), 1, 7) = '" + DateValue[0].ToShortDateStringKR().Substring(0, 7) + "')";
                                break;
                            }

                        case DatePeriodType.Year:
                            {
                                // Characters 1–4 hold the year, compared with DateValue[0].Year as
                                // text.
                                rn = "(SUBSTRING(CONVERT(Varchar, " + FieldName + ", 20), 1, 4) = '" + DateValue[0].Year.ToString() + "')";
                                break;
                            }

                        case DatePeriodType.HourToHour:
                            {
                                var from = DateValue[0];
                                var to = DateValue[1].AddHours(1);
                                if (to.Subtract(from).TotalDays <= 0)
                                {
                                    MessageBox.Show(strInput, strFromTo, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                    return rn;
                                }

                                // The bounds are CAST from 'date HH:00:00', so minutes in
                                // DateValue[0] are dropped and the window starts on the whole
                                // hour.
                                rn = "(" + FieldName + " >= CAST('" + from.ToShortDateStringKR() + " " + from.Hour.ToString("00") + ":00:00' AS DateTime)) and (" + FieldName + " < CAST('" + to.ToShortDateStringKR() + " " + to.Hour.ToString("00") + ":00:00' AS DateTime))";
                                break;
                            }

                        case DatePeriodType.DaysToDays:
                            {
                                var from = DateValue[0];
                                var to = DateValue[1];
                                if (to.Subtract(from).TotalDays <= 0)
                                {
                                    MessageBox.Show(strInput, strFromTo, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                    return rn;
                                }

                                // The end day is included by using midnight of the following day
                                // as the exclusive bound.
                                rn = "(" + FieldName + " >= CAST('" + from.ToShortDateStringKR() + " 00:00:00' AS DateTime)) and (" + FieldName + " < CAST('" + to.AddDays(1).ToShortDateStringKR() + " 00:00:00' AS DateTime))";
                                break;
                            }

                        case DatePeriodType.MounthToMounth:
                            {
                                var from = DateValue[0];
                                var to = DateValue[1];
                                if (to.Subtract(from).TotalDays <= 0 || from.ToShortDateStringKR() == to.ToShortDateStringKR())
                                {
                                    MessageBox.Show(strInputMount, strFromTo, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                    return rn;
                                }

                                // Built the same way as DaysToDays. Only the validation above
                                // differs.
                                rn = "(" + FieldName + " >= CAST('" + from.ToShortDateStringKR() + " 00:00:00' AS DateTime)) and (" + FieldName + " < CAST('" + to.AddDays(1).ToShortDateStringKR() + " 00:00:00' AS DateTime))";
                                break;
                            }

                        case DatePeriodType.YearToYear:
                            {
                                if (DateValue[0] >= DateValue[1])
                                {
                                    MessageBox.Show(strInputYear, strFromTo, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                    return rn;
                                }

                                // Uses DatePart(Year, …) with both year bounds inclusive.
                                rn = "DatePart(Year," + FieldName + ") >= " + DateValue[0].Year.ToString() + " and DatePart(Year," + FieldName + ") <= " + DateValue[1].Year.ToString();
                                break;
                            }

                        case DatePeriodType.Range:
                            {
                                // Identical to the MySQL Range case, with TimeTen formatting in
                                // both branches.
                                rn = FieldName + " >= '" + DateValue[0].ToStringDB(false, DataBaseType.TimeTen) + "' and " + FieldName + " < '" + DateValue[1].ToStringDB(false, DataBaseType.TimeTen) + "'";
                                break;
                            }

                        case DatePeriodType.Ignore:
                        case DatePeriodType.TimeAgo_85:
                        case DatePeriodType.TimeAgo_95:
                            {
                                rn = "";
                                break;
                            }
                    }
                }
            }

            // A non-DateTime FieldType skips both switches and reaches here with "".
            return rn;
        }

        /// <summary>
        /// 차트일 경우 group by, order by, select 문을 만들어 준다
        /// </summary>
        /// <param name="ChartType"></param>
        /// <param name="DateFields"></param>
        /// <param name="DateUnit"></param>
        /// <returns></returns>
        public DateGroupSQLField GetDateGroupField(TimeChartType ChartType, string DateFields, string DateUnit = "*auto*")
        {
            // Any ChartType not matched below leaves this object's fields at their initial values.
            DateGroupSQLField DateGroupSQLField = new DateGroupSQLField();

            if (ChartType == TimeChartType.TimeLine)
            {
                // "*auto*" is the default marker. Each branch swaps it for a unit suffix, or for
                // "" where no suffix is used.
                if (DateUnit == "*auto*") DateUnit = "";
                DateGroupSQLField.GroupField = "";
                DateGroupSQLField.OrderField = DateFields + " asc";
                // TimeLine does no grouping. X and sourceX are the full style-20 timestamp, sort
                // is a constant 0, and rows are ordered by the raw field.
                DateGroupSQLField.SelectField = "CONVERT(Varchar," + DateFields + ",20) as X, CONVERT(Varchar," + DateFields + ",20) as sourceX,0 as sort ";
            }
            else
                if (ChartType == TimeChartType.Minute)
            {
                if (DateUnit == "*auto*") DateUnit = "분";
                // X is the number followed by the unit text. Minute 7 with the default unit
                // becomes '7' plus the Korean suffix, and sort holds the numeric 7 so callers can
                // order by number rather than by text.
                DateGroupSQLField.SelectField = "(CAST(DATEPART(minute, " + DateFields + ") AS varchar) + '" + DateUnit + "') as X ,(CAST(DATEPART(minute, " + DateFields + ") AS varchar) + '" + DateUnit + "') as sourceX ,DATEPART(minute, " + DateFields + ") as sort ";
                DateGroupSQLField.GroupField = "DATEPART(minute,  " + DateFields + ")";
                DateGroupSQLField.OrderField = DateGroupSQLField.GroupField + " asc";
            }
            else
                if (ChartType == TimeChartType.Hour)
            {
                if (DateUnit == "*auto*") DateUnit = "시";
                DateGroupSQLField.SelectField = "(CAST(DATEPART(hour, " + DateFields + ") AS varchar) + '" + DateUnit + "') as X ,(CAST(DATEPART(hour, " + DateFields + ") AS varchar) + '" + DateUnit + "') as sourceX ,DATEPART(hour, " + DateFields + ") as sort ";
                DateGroupSQLField.GroupField = "DATEPART(hour,  " + DateFields + ")";
                DateGroupSQLField.OrderField = DateGroupSQLField.GroupField + " asc";
            }
            else
                if (ChartType == TimeChartType.Day)
            {
                if (DateUnit == "*auto*") DateUnit = "일";
                DateGroupSQLField.SelectField = "(CAST(DATEPART(day, " + DateFields + ") AS varchar) + '" + DateUnit + "') as X ,(CAST(DATEPART(day, " + DateFields + ") AS varchar) + '" + DateUnit + "') as sourceX ,DATEPART(day, " + DateFields + ") as sort ";
                DateGroupSQLField.GroupField = "DATEPART(day, " + DateFields + ")";
                DateGroupSQLField.OrderField = DateGroupSQLField.GroupField + " asc";
            }
            else
                    if (ChartType == TimeChartType.Week)
            {
                // Weekday names are grouped and ordered as text, so the order is that of the
                // names, and sort is always 0.
                if (DateUnit == "*auto*") DateUnit = "";
                DateGroupSQLField.SelectField = "DATENAME(weekday, " + DateFields + ") as X ,DATENAME(weekday, " + DateFields + ") as sourceX ,0 as sort ";
                DateGroupSQLField.GroupField = "DATENAME(weekday, " + DateFields + ")";
                DateGroupSQLField.OrderField = DateGroupSQLField.GroupField + " asc";
            }
            else
                        if (ChartType == TimeChartType.Month)
            {
                if (DateUnit == "*auto*") DateUnit = "월";
                DateGroupSQLField.SelectField = "(CAST(DATEPART(month, " + DateFields + ") AS varchar) + '" + DateUnit + "') as X ,(CAST(DATEPART(month, " + DateFields + ") AS varchar) + '" + DateUnit + "') as sourceX ,DATEPART(month, " + DateFields + ") as sort";
                DateGroupSQLField.GroupField = "DATEPART(month, " + DateFields + ")";
                DateGroupSQLField.OrderField = DateGroupSQLField.GroupField + " asc";
            }
            else
                            if (ChartType == TimeChartType.Year)
            {
                if (DateUnit == "*auto*") DateUnit = "년";
                DateGroupSQLField.SelectField = "(CAST(DATEPART(year, " + DateFields + ") AS varchar) + '" + DateUnit + "') as X ,(CAST(DATEPART(year, " + DateFields + ") AS varchar) + '" + DateUnit + "') as sourceX ,DATEPART(year, " + DateFields + ") as sort";
                DateGroupSQLField.GroupField = "DATEPART(year, " + DateFields + ")";
                DateGroupSQLField.OrderField = DateGroupSQLField.GroupField + " asc";
            }
            else
                                if (ChartType == TimeChartType.TimeLine_MergeMinute)
            {
                if (DateUnit == "*auto*") DateUnit = "";
                // The Merge variants group by a prefix of the style-20 string: 16 characters give
                // 'yyyy-mm-dd hh:mi', then 13 for the hour, 10 for the day, 7 for the month and 4
                // for the year.
                DateGroupSQLField.GroupField = "SUBSTRING(CONVERT(Varchar,  " + DateFields + ", 20), 1, 16) ";
                DateGroupSQLField.SelectField = "SUBSTRING(CONVERT(Varchar,  " + DateFields + ", 20), 1, 16) as X ,SUBSTRING(CONVERT(Varchar,  " + DateFields + ", 20), 1, 16) as sourceX ,0 as sort ";
                DateGroupSQLField.OrderField = DateGroupSQLField.GroupField + " asc";
            }
            else
                                    if (ChartType == TimeChartType.TimeLine_MergeHour)
            {
                if (DateUnit == "*auto*") DateUnit = "";
                DateGroupSQLField.GroupField = "SUBSTRING(CONVERT(Varchar,  " + DateFields + ", 20), 1, 13) ";
                DateGroupSQLField.SelectField = "SUBSTRING(CONVERT(Varchar,  " + DateFields + ", 20), 1, 13) as X ,SUBSTRING(CONVERT(Varchar,  " + DateFields + ", 20), 1, 13) as sourceX ,0 as sort ";
                DateGroupSQLField.OrderField = DateGroupSQLField.GroupField + " asc";
            }
            else
                                        if (ChartType == TimeChartType.TimeLine_MergeDay)
            {
                if (DateUnit == "*auto*") DateUnit = "";
                DateGroupSQLField.GroupField = "SUBSTRING(CONVERT(Varchar,  " + DateFields + ", 20), 1, 10) ";
                DateGroupSQLField.SelectField = "SUBSTRING(CONVERT(Varchar,  " + DateFields + ", 20), 1, 10) as X,SUBSTRING(CONVERT(Varchar,  " + DateFields + ", 20), 1, 10) as sourceX,0 as sort ";
                DateGroupSQLField.OrderField = DateGroupSQLField.GroupField + " asc";
            }
            else
                                            if (ChartType == TimeChartType.TimeLine_MergeMonth)
            {
                if (DateUnit == "*auto*") DateUnit = "";
                DateGroupSQLField.GroupField = "SUBSTRING(CONVERT(Varchar,  " + DateFields + ", 20), 1, 7) ";
                DateGroupSQLField.SelectField = "SUBSTRING(CONVERT(Varchar,  " + DateFields + ", 20), 1, 7) as X,SUBSTRING(CONVERT(Varchar,  " + DateFields + ", 20), 1, 7) as sourceX,0 as sort ";
                DateGroupSQLField.OrderField = DateGroupSQLField.GroupField + " asc";
            }
            else
                                                if (ChartType == TimeChartType.TimeLine_MergeYear)
            {
                if (DateUnit == "*auto*") DateUnit = "";
                DateGroupSQLField.GroupField = "SUBSTRING(CONVERT(Varchar,  " + DateFields + ", 20), 1, 4) ";
                DateGroupSQLField.SelectField = "SUBSTRING(CONVERT(Varchar,  " + DateFields + ", 20), 1, 4) as X,SUBSTRING(CONVERT(Varchar,  " + DateFields + ", 20), 1, 4) as sourceX,0 as sort ";
                DateGroupSQLField.OrderField = DateGroupSQLField.GroupField + " asc";
            }

            // GetDateGroupSQL reads GroupField and OrderField to decide whether to emit group by
            // or only order by.
            return DateGroupSQLField;
        }

        public DateGroupSQL GetDateGroupSQL(TimeChartType chartType, string TableName, string DateField, string DateUnit, SeriesChartType YChartType, string YTitle, string Yfield, string YUnit, string Where, bool Use3D)
        {
            // Wraps each single Y argument in a one-element array and calls the array overload
            // with no extra TimeLine field.
            return GetDateGroupSQL(chartType, TableName, DateField, DateUnit, new SeriesChartType[] { YChartType }, new string[] { YTitle }, new string[] { Yfield }, new string[] { YUnit }, Where, Use3D);
        }

        /// <summary>
        /// Returns the statement plus the inputs that produced it. The Y arrays are used index by
        /// index, so Yfield drives the loop and YFieldYNo has the same length.
        /// </summary>
        public DateGroupSQL GetDateGroupSQL(TimeChartType chartType, string TableName, string DateField, string DateUnit, SeriesChartType[] YChartType, string[] YTitle, string[] Yfield, string[] YUnit, string Where, bool Use3D, string moreFieldInTimeLine = "")
        {
            DateGroupSQL rn = new DateGroupSQL();
            rn.ChartType = chartType;
            rn.TableName = TableName;
            rn.YChartType = YChartType;
            rn.YTitle = YTitle;
            rn.YField = Yfield;
            // Holds the alias given to each Y column, in the same order as YField.
            rn.YFieldYNo = new string[rn.YField.Length];
            rn.YUnit = YUnit;
            rn.DateField = DateField;
            rn.DateUnit = DateUnit;
            rn.Where = Where;
            rn.Use3D = Use3D;
            // Where is trimmed and passed through RemoveRight with "and". The {where} placeholder
            // is appended so callers can add more conditions later.
            string strWhere = "Where " + (Where).ToTrim().RemoveRight("and") + " {where}";

            // The call goes through ixlaVel.Base rather than this instance.
            rn.DateFieldData = ixlaVel.Base.GetDateGroupField(chartType, DateField, DateUnit);

            StringWriter SQL = new StringWriter();
            // {top} is left in the text for a caller to replace.
            SQL.WriteLine("select {top} ");

            //DateTimeChart 의 시리즈가 있으면 추가 해 준다.
            if (moreFieldInTimeLine != "" && chartType == TimeChartType.TimeLine) SQL.WriteLine(moreFieldInTimeLine.AddRight(",") ?? "");

            // The date select expressions come before the Y columns. Each Y column starts with a
            // comma, so this must be the last field written before them.
            SQL.WriteLine(rn.DateFieldData.SelectField ?? "");

            // Column aliases are Y, Y2, Y3 and so on. With three fields they are Y, Y2 and Y3, and
            // the same names go into YFieldYNo.
            for (int i = 0; i < Yfield.Length; i++)
            {
                string xa = "";
                if (i > 0) xa = (i + 1).ToTrim();

                // When a group by follows, each Y expression has to be an aggregate or a grouped
                // expression for the SQL to be valid.
                SQL.Write("   , (" + Yfield[i] + ") as Y" + xa);
                rn.YFieldYNo[i] = "Y" + xa;
            }

            // The from clause goes on the same line as the last Y column, since the Y columns are
            // written without line breaks.
            SQL.WriteLine(" from " + TableName);
            SQL.WriteLine(strWhere);

            // When grouping, the statement orders by the bare GroupField. OrderField is only the
            // fallback for the ungrouped TimeLine case.
            if (rn.DateFieldData.GroupField != "")
            {
                SQL.WriteLine("group by " + rn.DateFieldData.GroupField);
                SQL.WriteLine("order by " + rn.DateFieldData.GroupField);
            }
            else
            {
                // TimeLine sets GroupField to "" and OrderField to the field plus asc, so it lands
                // here.
                if (rn.DateFieldData.OrderField != "")
                {
                    SQL.WriteLine("order by " + rn.DateFieldData.OrderField);
                }
            }

            rn.SQL = SQL.ToTrim();
            // Replace drops the whole built Where line, placeholder included, which gives a
            // version with no filtering at all.
            rn.NoWhereSQL = SQL.ToTrim().Replace(strWhere, "");
            // True only when the caller's Where still has text after trimming and RemoveRight.
            rn.HaveWhereState = (Where).ToTrim().RemoveRight("and") != "";

            return rn;
        }

        public string MakeDateAreaSql(string StartField, DateTime AreaStart, DateTime AreaEnd)
        {
            // Passing "" for EndField selects the single-field range form.
            return MakeDateAreaSql(StartField, "", AreaStart, AreaEnd);
        }
        /// <summary>
        /// Each bound is formatted with ToStringDB using TimeTen, the same formatting as the Range
        /// period in GetDateWhereSql.
        /// </summary>
        public string MakeDateAreaSql(string StartField, string EndField, DateTime AreaStart, DateTime AreaEnd)
        {
            StringWriter rt = new StringWriter();
            if (EndField == "")
            {
                // Half-open test: StartField at or after AreaStart and before AreaEnd.
                rt.WriteLine("(" + StartField + " >= '" + AreaStart.ToStringDB(false, DataBaseType.TimeTen) + "') AND (" + StartField + " < '" + AreaEnd.ToStringDB(false, DataBaseType.TimeTen) + "')");
            }
            else
            {
                // The three alternatives below are wrapped in one pair of parentheses so they stay
                // grouped when ANDed with other conditions.
                rt.WriteLine("(");
                // Matches rows whose span covers the whole area. For an area of 10:00–12:00, a row
                // from 09:00 to 13:00 matches here.
                rt.WriteLine("((" + StartField + " <= '" + AreaStart.ToStringDB(false, DataBaseType.TimeTen) + "') AND (" + EndField + " >= '" + AreaEnd.ToStringDB(false, DataBaseType.TimeTen) + "'))");
                rt.WriteLine("or ");
                // Matches rows that start inside the area. With the same area, a row from 11:00 to
                // 14:00 matches here.
                rt.WriteLine("((" + StartField + " >= '" + AreaStart.ToStringDB(false, DataBaseType.TimeTen) + "') AND (" + StartField + " < '" + AreaEnd.ToStringDB(false, DataBaseType.TimeTen) + "'))");
                rt.WriteLine("or ");
                // Matches rows that end inside the area. A row from 08:00 to 10:30 matches here,
                // while one from 08:00 to 09:00 matches none of the three.
                rt.WriteLine("((" + EndField + " >= '" + AreaStart.ToStringDB(false, DataBaseType.TimeTen) + "') AND (" + EndField + " < '" + AreaEnd.ToStringDB(false, DataBaseType.TimeTen) + "'))");
                rt.WriteLine(")");
            }

            // The text is trimmed so the line break after the last WriteLine is not carried into
            // the caller's SQL.
            return rt.ToTrim();
        }
    }
}
