/*
 * Turns a chart configuration into a SQL Server query, loads rows from a database, a socket
 * handler or a history call, reshapes them into a chart table, and renders that table as
 * Highcharts HTML; a few helpers also prepare a WinForms Chart control. MakeChartResult drives the
 * data path: ProcessDataSQL, with MakeWhere, builds the statement and a column schema, and the
 * chart's before-load and after-load hooks may replace the SQL or the result. ProcessDataTable
 * fills missing X categories, sorts, pivots item/grp rows into Y1..Yn columns and appends summary
 * columns. ProcessDataTableAfter then applies real-time trimming, X rewriting and the Y formula.
 * MakeHiChartDatas serializes the finished table into category and per-series JavaScript
 * fragments, which MakeHiChartHtml places into a page. Columns X, sourceX, sort, cnt, grp, item
 * and Y1..Yn are matched by lowercase name throughout, and a missing Y value is NaN for floating
 * types or 0 for integer types.
 */
using sydetro.Base;
using sydetro.Base.Socket;
using sydetro.DB;
using sydetro.Type;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms.DataVisualization.Charting;

/// <summary>
/// ChartAdapter
/// Exceta를 사용시 DataTable의 값이 강제로 정수로 바뀌어 버림.
/// ACE등에서 사용한 ChartAdapter를 파일로 생성
/// </summary>
namespace sydetro.DB
{
    /// <summary>
    /// Holds no fields of its own; every method works on the Chart control, ChartConfig or
    /// DataTable passed in. ProcessDataTable also writes YisFieldTitleResult back onto the
    /// ChartConfig it receives.
    /// </summary>
    public class CChart : CBase
    {
        #region override
        public CChart() : base() { }
        ~CChart() { }
        #endregion

        #region InitChart - 내부에서 사용할 변수를 초기화
        /// <summary>
        /// InitChart - 내부에서 사용할 변수를 초기화
        /// </summary>
        /// <param name="m_Chart"></param>
        /// <param name="is3D"></param>
        /// <param name="ShowLegend"></param>
        /// <param name="showPointValue"></param>
        /// <param name="title"></param>
        public void InitChart(Chart m_Chart, bool is3D, bool ShowLegend, bool showPointValue, string title, System.Drawing.Font TitleFont = null, System.Drawing.Font AxisFont = null)
        {
            // A null title leaves existing titles untouched. A non-null title, even an empty one,
            // replaces all titles with a single title docked at the top, and uses TitleFont only
            // when it is given.
            if (title != null)
            {
                Title chartTitle = new Title(title, System.Windows.Forms.DataVisualization.Charting.Docking.Top);
                if (TitleFont != null) chartTitle.Font = TitleFont;
                m_Chart.Titles.Clear();
                m_Chart.Titles.Add(chartTitle);
            }

            // Later lines index Legends[0] directly, so a legend is created here when the control
            // has none.
            if (m_Chart.Legends.Count <= 0)
            {
                Legend chartLegend = new Legend();
                m_Chart.Legends.Add(chartLegend);
            }

            // With ShowLegend true the legend is switched off. With false it is shown only for two
            // or more series, e.g. one series leaves it hidden and three series show it.
            if (ShowLegend == true)
            {
                m_Chart.Legends[0].Enabled = false;
            }
            else
            {
                if (m_Chart.Series.Count <= 1)
                {
                    m_Chart.Legends[0].Enabled = false;
                }
                else
                {
                    m_Chart.Legends[0].Enabled = true;
                }
            }

            // ChartAreas[0] must already exist; this method and the axis setters below index it
            // without a check.
            m_Chart.ChartAreas[0].Area3DStyle.Enable3D = is3D;

            // Afterwards each series holds exactly 100 points at X 1 through 100 with Y 0,
            // replacing whatever it held before. Point labels are shown only when showPointValue
            // is set.
            for (int i = 0; i < m_Chart.Series.Count; i++)
            {
                m_Chart.Series[i].Points.Clear();
                m_Chart.Series[i].IsValueShownAsLabel = showPointValue;

                for (int j = 0; j < 100; j++)
                {
                    DataPoint point = new DataPoint((double)(j + 1), 0);
                    m_Chart.Series[i].Points.Add(point);
                }
            }
        }
        #endregion
        #region SetZeroBase
        /// <summary>
        /// SetZeroBase
        /// </summary>
        /// <param name="m_Chart">차트 컨트롤</param>
        /// <param name="ZeroBaseX"></param>
        /// <param name="ZeroBaseY"></param>
        public void SetZeroBase(Chart m_Chart, bool ZeroBaseX, bool ZeroBaseY)
        {
            // IsStartedFromZero acts only while the axis minimum is automatic; with all-positive
            // data, true makes that axis begin at 0.
            m_Chart.ChartAreas[0].AxisX.IsStartedFromZero = ZeroBaseX;
            m_Chart.ChartAreas[0].AxisY.IsStartedFromZero = ZeroBaseY;
            // Any exception from rescaling is swallowed, so the flags remain set even when the
            // recalculation cannot run at this moment.
            try
            {
                m_Chart.ChartAreas[0].RecalculateAxesScale();
            }
            catch
            {
            }
        }
        #endregion
        #region SetValueRangeX - min값 max값 설정
        /// <summary>
        /// SetValueRangeX - min값 max값 설정
        /// </summary>
        /// <param name="m_Chart"></param>
        /// <param name="min"></param>
        /// <param name="max"></param>
        public void SetValueRangeX(Chart m_Chart, double min, double max)
        {
            // Explicit numbers fix both X bounds. The bool overload below resets a bound to NaN,
            // which hands it back to automatic scaling.
            m_Chart.ChartAreas[0].AxisX.Minimum = min;
            m_Chart.ChartAreas[0].AxisX.Maximum = max;
            try
            {
                m_Chart.ChartAreas[0].RecalculateAxesScale();
            }
            catch
            {
            }
        }
        #endregion
        #region SetValueRangeY - min값 max값 설정
        /// <summary>
        /// SetValueRangeY - min값 max값 설정
        /// </summary>
        /// <param name="m_Chart"></param>
        /// <param name="min"></param>
        /// <param name="max"></param>
        public void SetValueRangeY(Chart m_Chart, double min, double max)
        {
            // Same as the X version for the Y axis; min greater than max is passed to the control
            // unchanged.
            m_Chart.ChartAreas[0].AxisY.Minimum = min;
            m_Chart.ChartAreas[0].AxisY.Maximum = max;

            try
            {
                m_Chart.ChartAreas[0].RecalculateAxesScale();
            }
            catch
            {
            }
        }
        #endregion
        #region SetValueRangeX - min값 max값 설정
        /// <summary>
        /// SetValueRangeX - min값 max값 설정
        /// </summary>
        /// <param name="m_Chart"></param>
        /// <param name="min"></param>
        /// <param name="max"></param>
        public void SetValueRangeX(Chart m_Chart, bool min, bool max)
        {
            // true resets that bound to NaN, which the Chart control treats as automatic; false
            // keeps whatever bound is set. E.g. (true, false) frees the minimum but keeps a fixed
            // maximum.
            if (min) m_Chart.ChartAreas[0].AxisX.Minimum = System.Double.NaN;
            if (max) m_Chart.ChartAreas[0].AxisX.Maximum = System.Double.NaN;

            try
            {
                m_Chart.ChartAreas[0].RecalculateAxesScale();
            }
            catch
            {
            }
        }
        #endregion
        #region SetValueRangeY - min값 max값 설정
        /// <summary>
        /// SetValueRangeY - min값 max값 설정
        /// </summary>
        /// <param name="m_Chart"></param>
        /// <param name="min"></param>
        /// <param name="max"></param>
        public void SetValueRangeY(Chart m_Chart, bool min, bool max)
        {
            // Y-axis counterpart of the bool overload; (false, false) changes nothing and only
            // rescales.
            if (min) m_Chart.ChartAreas[0].AxisY.Minimum = System.Double.NaN;
            if (max) m_Chart.ChartAreas[0].AxisY.Maximum = System.Double.NaN;

            try
            {
                m_Chart.ChartAreas[0].RecalculateAxesScale();
            }
            catch
            {
            }
        }
        #endregion


        /// <summary>
        /// ShowChartAxisText
        /// </summary>
        /// <param name="m_Chart"></param>
        public void ShowChartAxisText(Chart m_Chart)
        {
        }

        /// <summary>
        /// MakeChartResult
        /// 차트설정 , DB연결정보
        /// </summary>
        public ChartResult MakeChartResult(ChartConfig chart, bool doRealChart, CommHandler m_sock_hand, DataBaseType dbType, System.Type DateFieldType = null, DatePeriodType PeriodType = DatePeriodType.Day, System.DateTime[] DateValue = null, int TopCount = 0, int SQLCommTimeOut=30, bool isServerPool = false)
        {
            // The result carries the generated SQL, the schema, both timings and the request
            // parameters, so callers can display or reuse them alongside the table.
            ChartResult ret = new ChartResult();

            // ProcessDataSQL returns both the statement and the expected column list; the list
            // shapes the empty memory table built below.
            ProcessSQLResult Detail = ProcessDataSQL(chart,doRealChart, DateFieldType, PeriodType, DateValue, TopCount);
            // 외부로 SQL문을 알려줌
            ret.SQLStatement = Detail.SQLStatement;
            ret.DBType = dbType;
            ret.DateFieldType.Type = DateFieldType;
            ret.PeriodType = PeriodType;
            ret.TableSchema = Detail.TableSchema;
            ret.DateValue = DateValue;
            ret.TopCount = TopCount;

            // TimeSource measures only the fetch step, from here until the chosen source returns.
            System.DateTime StartTime = System.DateTime.Now;

            FillResult Dset = new FillResult();
            // The before-load hook receives the generated SQL, and whatever it leaves in bArgs.SQL
            // becomes the statement that is executed and reported.
            BeforeDBLoadArgs bArgs = new BeforeDBLoadArgs(ret.SQLStatement);
            // 호출 
            chart.OnBeforeDBLoad(bArgs);
            // 새로 대치
            ret.SQLStatement = bArgs.SQL;

            // dtsource is set only by the memory-table history path. When it stays null,
            // processing falls through to ProcessDataTable on ret.Source.
            System.Data.DataTable dtsource = null;

            // Memory-table charts never run the SQL. ret.Source becomes an empty table whose
            // columns follow TableSchema, and any rows come from the socket history call into
            // dtsource.
            if(chart.SourceType == ChartSourceEnum.MemoryTable)
            {
                ret.Source = new DataTable(chart.DbTable);
                for (int i = 0; i < Detail.TableSchema.Count; i++)
                    ret.Source.Columns.Add(new DataColumn(Detail.TableSchema[i].Name, Detail.TableSchema[i].Value.Type));
                Dset.Error = false;

                // Server-pool mode requests no history, so the empty schema table is the only
                // source. Real-time charts ask for history only with RealTimeShowPrev set, using a
                // range from SetDataByPrevData; other charts pass the caller's PeriodType and
                // DateValue. A failed history call leaves dtsource null.
                if (isServerPool == false)
                {
                    if (doRealChart)
                    {
                        if (chart.RealTimeShowPrev == true)
                        {
                            DateValue = ixlaVel.Chart.SetDataByPrevData(chart.RealTimePeriod, chart.RealTImeValue);
                            ChartCommResult result = m_sock_hand.ChartHistoryData(chart.ChartKey, chart.RealTimePeriod, DateValue);
                            if (!result.Error) dtsource = result.dt;
                        }
                    }
                    else
                    {
                        ChartCommResult result = m_sock_hand.ChartHistoryData(chart.ChartKey, PeriodType, DateValue);
                        if (!result.Error) dtsource = result.dt;
                    }
                }
            }
            else if (chart.SourceType == ChartSourceEnum.DBSource && m_sock_hand != null)
            {
                // DBSource with a socket handler executes the SQL through that handler with the
                // given command timeout. Every other case, including DBSource without a handler,
                // uses the local Fill with dbType.
                Dset = ixlaVel.Socket.Fill(m_sock_hand, dbType, ret.SQLStatement, false, SQLCommTimeOut);
                ret.Source = Dset.Result;
            }
            else
            {
                Dset = ixlaVel.Fill(ret.SQLStatement, dbType);
                ret.Source = Dset.Result;
            }
            ret.TimeSource = System.DateTime.Now.Subtract(StartTime);
            // On a fetch error the method returns early with isSuccess false and the SQL exception
            // text. Result is not set and the after-load hook is not raised.
            if (Dset.Error)
            {
                ret.isSuccess = false;
                ret.ErrorMessage = Dset.SqlException;
                return ret;
            }
            else
            {
                StartTime = System.DateTime.Now;
                // History rows skip ProcessDataTable's gap filling, sorting, pivoting and summary
                // columns; they only pass through ProcessDataTableAfter.
                if (dtsource != null)
                {
                    ret.Result = ProcessDataTableAfter(
                        chart,
                        dtsource,
                        doRealChart);
                }
                else
                {
                    ret.Result = ProcessDataTable(
                        chart,
                        ret.Source,
                        doRealChart,
                        isServerPool);
                }
                // ResultTime covers only the reshaping step, not the fetch.
                ret.ResultTime = System.DateTime.Now.Subtract(StartTime);

                // 이후 호출
                AfterDBLoadArgs aArgs = new AfterDBLoadArgs(ret.Result);
                // The after-load hook sees the processed table and may swap it; aArgs.DT is what
                // the caller finally receives.
                chart.OnAfterDBLoad(aArgs);
                ret.Result = aArgs.DT;

                return ret;
            }
        }

        /// <summary>
        /// Doubles every single quote so the value can sit inside a '...' SQL literal, e.g. it's
        /// becomes it''s; null is returned unchanged.
        /// </summary>
        private static string SqlQuote(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// Escapes a value for a quoted JavaScript string. Backslashes go first so the backslashes
        /// added later are not doubled, then quotes, CR and LF are escaped, and &lt; and &gt;
        /// become \x3C and \x3E so no literal angle bracket reaches the script block. null becomes
        /// an empty string.
        /// </summary>
        private static string JsQuote(string value)
        {
            if (value == null) return "";
            return value.Replace("\\", "\\\\").Replace("'", "\\'").Replace("\"", "\\\"").Replace("\r", "\\r").Replace("\n", "\\n").Replace("<", "\\x3C").Replace(">", "\\x3E");
        }

        #region ProcessDataSQL
        /// <summary>
        /// ProcessDataSQL
        /// </summary>
        /// <param name="chart"></param>
        /// <param name="doRealChart"></param>
        /// <returns></returns>
        private ProcessSQLResult ProcessDataSQL(ChartConfig chart,bool doRealChart, System.Type DateFieldType = null, DatePeriodType PeriodType = DatePeriodType.Day, System.DateTime[] DateValue = null, int TopCount = 0)
        {
            // 외부로 SQL문을 알려줌
            ProcessSQLResult ret = new ProcessSQLResult();
            // Builds the SELECT for the chart type and fills ret.TableSchema in the same column
            // order as the SELECT list. MakeChartResult uses that schema for memory tables. sql
            // collects the statement line by line.
            System.IO.StringWriter sql = new System.IO.StringWriter();
            ret.TableSchema = new System.Collections.Generic.List<NameSystemType>();
            // movetop is inserted right after SELECT. LastDataCount with TopCount 50 gives ' top
            // 50 '. A real-time chart without previous data overrides it with ' top 0', so the
            // query returns its columns but no rows.
            string movetop = "";
            if (PeriodType == DatePeriodType.LastDataCount)
            {
                if (TopCount > 0)
                {
                    movetop = " top " + TopCount.ToString() + " ";
                }
            }
            if (doRealChart && (!chart.RealTimeShowPrev)) {
                movetop = " top 0";
            }

            // Heat maps group by the X field. Field mode aggregates every Y field per X. Record
            // mode groups by X and the record field and aggregates one value column as y.
            if (chart.ChartType == ChartTypeEnum.HeatMap)
            {
                if (chart.YType == ValueFieldType.Field)
                {
                    ret.TableSchema.Add(new NameSystemType("X", typeof(string)));
                    ret.TableSchema.Add(new NameSystemType("SourceX", typeof(string)));
                    ret.TableSchema.Add(new NameSystemType("Sort", typeof(int)));
                    ret.TableSchema.Add(new NameSystemType("Cnt", typeof(int)));


                    // The enum name of YMerge is written as the SQL aggregate function; e.g. if
                    // that name is AVG, fields a and b yield AVG(a) as Y1 and AVG(b) as Y2.
                    YMergeType YMerge = chart.YMerge;

                    sql.WriteLine("select " + movetop + " (" + chart.XFieldName + ") as X,");
                    sql.WriteLine(" (" + chart.XFieldName + ") as sourceX,");
                    sql.WriteLine("0 as sort,");
                    sql.WriteLine("COUNT(*) as cnt,");
                    // A comma follows every Y expression except the last, because FROM comes
                    // directly after it.
                    for (int i = 0; i < chart.YisFieldName.Length; i++)
                    {
                        sql.Write(YMerge.ToString() + "(" + chart.YisFieldName[i] + ") as Y" + (i + 1).ToString());
                        ret.TableSchema.Add(new NameSystemType("Y" + (i + 1).ToString(), typeof(double)));

                        if (i != chart.YisFieldName.Length - 1)
                            sql.Write(",");
                        sql.WriteLine();
                    }

                    sql.WriteLine("from " + chart.DbTable);
                    sql.WriteLine(MakeWhere(
                        chart,
                        doRealChart,
                        DateFieldType,
                        PeriodType,
                        DateValue));

                    sql.WriteLine("Group by " + chart.XFieldName);
                    sql.WriteLine("order by " + chart.XFieldName);
                }
                else if (chart.YType == ValueFieldType.Record)
                {
                    // Record mode returns long rows, one per X and item pair, with item and y
                    // columns; ProcessDataTable later pivots them into one Y column per item.
                    ret.TableSchema.Add(new NameSystemType("X", typeof(string)));
                    ret.TableSchema.Add(new NameSystemType("SourceX", typeof(string)));
                    ret.TableSchema.Add(new NameSystemType("Sort", typeof(int)));
                    ret.TableSchema.Add(new NameSystemType("Cnt", typeof(int)));
                    ret.TableSchema.Add(new NameSystemType("item", typeof(string)));
                    ret.TableSchema.Add(new NameSystemType("y", typeof(double)));

                    YMergeType YMerge = chart.YMerge;

                    sql.WriteLine("select " + movetop + " (" + chart.XFieldName + ") as X,");
                    sql.WriteLine(" (" + chart.XFieldName + ") as sourceX,");
                    sql.WriteLine("0 as sort,");
                    sql.WriteLine("COUNT(*) as cnt,");
                    sql.WriteLine(chart.YisRecordField + " as item,");
                    sql.WriteLine(YMerge.ToString() + "(" + chart.YisRecordValue + ") as y");
                    sql.WriteLine("from " + chart.DbTable);
                    sql.WriteLine(MakeWhere(
                        chart, 
                        doRealChart,
                        DateFieldType,
                        PeriodType,
                        DateValue));
                    sql.WriteLine("Group by " + chart.XFieldName+","+chart.YisRecordField);
                    sql.WriteLine("order by " + chart.XFieldName + "," + chart.YisRecordField);
                }
            }

            else if (chart.ChartType == ChartTypeEnum.CarlendarHeatmap)
            {
                // Calendar heat maps do not aggregate. They keep only the newest row by DateField
                // for each X, or for each X and item pair in Record mode.
                if (chart.YType == ValueFieldType.Field)
                {
                    // With TopByDate and an explicit XDataList, one 'select top 1 ... order by
                    // DateField desc' subquery is built per X value and the subqueries are joined
                    // by UNION. E.g. XDataList {A,B} yields TB1 for A, union, TB2 for B, then a
                    // final order by x. The X match reaches MakeWhere as moreWhere.
                    if (chart.YMergeTop == YMergeType_Top.TopByDate && chart.XDataList != null) {
                        ret.TableSchema.Add(new NameSystemType("lastdate", typeof(System.DateTime)));
                        ret.TableSchema.Add(new NameSystemType("X", typeof(string)));
                        ret.TableSchema.Add(new NameSystemType("SourceX", typeof(string)));
                        ret.TableSchema.Add(new NameSystemType("Sort", typeof(int)));

                        for (int i = 0; i < chart.XDataList.Length; i++)
                        {
                            sql.WriteLine("select " + movetop + " * from ");
                            sql.WriteLine("(select top 1 ");
                            sql.WriteLine(chart.DateField + " as lastdate,");
                            sql.WriteLine(" " + chart.XFieldName + " as x,");
                            sql.WriteLine(" " + chart.XFieldName + " as sourcex,");
                            sql.WriteLine(" 0 as sort,");

                            for (int j = 0; j < chart.YisFieldName.Length; j++) {
                                sql.Write("(" + chart.YisFieldName[j] + ") as Y" + (j + 1).ToString());
                                // Y schema entries are added only while building the first X
                                // subquery, because every subquery repeats the same Y columns.
                                if (i == 0)
                                    ret.TableSchema.Add(new NameSystemType("Y" + (j + 1).ToString(), typeof(double)));

                                if (j != chart.YisFieldName.Length - 1)
                                    sql.Write(",");
                                sql.WriteLine();
                            }

                            sql.WriteLine("FROM " + chart.DbTable);
                            sql.WriteLine(MakeWhere(
                                chart,
                                doRealChart,
                                DateFieldType,
                                PeriodType,
                                DateValue, 
                                chart.XFieldName + " = '"+ SqlQuote(chart.XDataList[i]) + "'"));
                            sql.WriteLine("order by " + chart.DateField + " desc");
                            sql.WriteLine(") as TB"+(i+1).ToString());
                            sql.WriteLine("");
                            // UNION goes between subqueries; only the last one is followed by
                            // ORDER BY, which then applies to the whole union.
                            if (i != chart.XDataList.Length - 1) {
                                sql.WriteLine("union  ");
                            }
                            else
                            {
                                sql.WriteLine("order by x asc");
                            }
                        }
                    }
                    else
                    {
                        // Without a fixed X list, ROW_NUMBER partitioned by X and ordered by
                        // DateField descending numbers each X's rows newest first, and the outer
                        // filter RowNo=1 keeps the newest row per X. RowNo is returned by select *
                        // but is not in TableSchema; the non-pivot path of ProcessDataTable
                        // removes it.
                        ret.TableSchema.Add(new NameSystemType("lastdate", typeof(System.DateTime)));
                        ret.TableSchema.Add(new NameSystemType("X", typeof(string)));
                        ret.TableSchema.Add(new NameSystemType("SourceX", typeof(string)));
                        ret.TableSchema.Add(new NameSystemType("Sort", typeof(int)));

                        sql.WriteLine("select "+movetop+" * from ");
                        sql.WriteLine(" (");
                        sql.WriteLine(" SELECT ROW_NUMBER() OVER (PARTITION BY "+chart.XFieldName+" ORDER BY " + chart.DateField + " desc) AS 'RowNo',");
                        sql.WriteLine(" " + chart.DateField + " as lastdate,");
                        sql.WriteLine(" " + chart.XFieldName + " as X,");
                        sql.WriteLine(" " + chart.XFieldName + " as sourceX,");
                        sql.WriteLine(" 0 as sort,");

                        for (int i = 0; i < chart.YisFieldName.Length; i++) {
                            sql.Write("(" + chart.YisFieldName[i] + ") as Y" + (i + 1).ToString());
                            ret.TableSchema.Add(new NameSystemType("Y" + (i + 1).ToString(), typeof(double)));

                            if (i != chart.YisFieldName.Length - 1)
                                sql.Write(",");
                            sql.WriteLine();
                        }

                        sql.WriteLine(" FROM " + chart.DbTable);
                        sql.WriteLine(MakeWhere(
                            chart, 
                            doRealChart,
                            DateFieldType,
                            PeriodType,
                            DateValue));
                        sql.WriteLine(" ) as t");
                        sql.WriteLine(" where RowNo=1");
                        sql.WriteLine("order by x asc");
                    }
                }
                else if (chart.YType == ValueFieldType.Record)
                {
                    if (chart.YMergeTop == YMergeType_Top.TopByDate && chart.XDataList != null) {
                        ret.TableSchema.Add(new NameSystemType("lastdate", typeof(System.DateTime)));
                        ret.TableSchema.Add(new NameSystemType("X", typeof(string)));
                        ret.TableSchema.Add(new NameSystemType("SourceX", typeof(string)));
                        ret.TableSchema.Add(new NameSystemType("Sort", typeof(int)));
                        ret.TableSchema.Add(new NameSystemType("item", typeof(string)));
                        ret.TableSchema.Add(new NameSystemType("y", typeof(double)));
                        // Record mode with TopByDate nests over X values and record items, one
                        // top-1 subquery per pair. With 2 X values and 3 items that is 6
                        // subqueries joined by 5 UNIONs, and ORDER BY follows only the pair where
                        // i and j are both at their last index.
                        for (int i = 0; i < chart.XDataList.Length; i++) {
                            for (int j = 0; j < chart.YisRecordData.Length; j++) 
                            {
                                sql.WriteLine("select " + movetop + " * from ");
                                sql.WriteLine("(select top 1 ");
                                sql.WriteLine(chart.DateField + " as lastdate,");
                                sql.WriteLine(" " + chart.XFieldName + " as x,");
                                sql.WriteLine(" " + chart.XFieldName + " as sourcex,");
                                sql.WriteLine(" 0 as sort,");
                                sql.WriteLine(chart.YisRecordField + " as item,");
                                sql.WriteLine("(" + chart.YisRecordValue + ") as y");
                                sql.WriteLine("FROM " + chart.DbTable);
                                sql.WriteLine(MakeWhere(
                                    chart,
                                    doRealChart,
                                    DateFieldType,
                                    PeriodType,
                                    DateValue,
                                    chart.XFieldName + " = '" + SqlQuote(chart.XDataList[i]) + "' and "+ chart.YisRecordField + " = '"+ SqlQuote(chart.YisRecordData[j]) + "'"));
                                sql.WriteLine("order by " + chart.DateField + " desc");
                                sql.WriteLine(") as TB" + (j + 1).ToString());
                                sql.WriteLine("");
                                if (j == chart.YisRecordData.Length - 1 && i == chart.XDataList.Length - 1)
                                {
                                    sql.WriteLine("order by x asc");
                                }
                                else
                                {
                                    sql.WriteLine("union  ");
                                }
                            }
                        }
                    }
                    else
                    {
                        ret.TableSchema.Add(new NameSystemType("lastdate", typeof(System.DateTime)));
                        ret.TableSchema.Add(new NameSystemType("X", typeof(string)));
                        ret.TableSchema.Add(new NameSystemType("SourceX", typeof(string)));
                        ret.TableSchema.Add(new NameSystemType("Sort", typeof(int)));
                        ret.TableSchema.Add(new NameSystemType("item", typeof(string)));
                        ret.TableSchema.Add(new NameSystemType("y", typeof(double)));

                        sql.WriteLine("select " + movetop + " * from ");
                        sql.WriteLine(" (");
                        // Partitioning by both X and the record field keeps the newest row for
                        // every X and item pair.
                        sql.WriteLine(" SELECT ROW_NUMBER() OVER (PARTITION BY " + chart.XFieldName + "," + chart.YisRecordField + " ORDER BY " + chart.DateField + " desc) AS 'RowNo',");
                        sql.WriteLine(" " + chart.DateField + " as lastdate,");
                        sql.WriteLine(" " + chart.XFieldName + " as X,");
                        sql.WriteLine(" " + chart.XFieldName + " as sourceX,");
                        sql.WriteLine(" 0 as sort,");
                        sql.WriteLine(" " + chart.YisRecordField + " as item,");
                        sql.WriteLine(" (" + chart.YisRecordValue + ") as y");

                        sql.WriteLine(" FROM " + chart.DbTable);
                        sql.WriteLine(MakeWhere(chart, doRealChart, DateFieldType, PeriodType, DateValue));
                        sql.WriteLine(" ) as t");
                        sql.WriteLine(" where RowNo=1");
                        sql.WriteLine("order by x asc");
                        sql.WriteLine("");
                    }
                }
            }

                else if (chart.ChartType == ChartTypeEnum.Column || chart.ChartType == ChartTypeEnum.Area)
            {
                // Column and Area charts group by a date bucket: GetDateGroupField supplies the
                // select expression and the GROUP BY and ORDER BY text for XMerge on DateField. In
                // Second mode COUNT and the YMerge function are left out, so each raw row becomes
                // its own point.
                DateGroupSQLField g = ixlaVel.Base.GetDateGroupField(chart.XMerge, chart.DateField);
                YMergeType YMerge = chart.YMerge;

                if (chart.YType == ValueFieldType.Field)
                {
                    ret.TableSchema.Add(new NameSystemType("X", typeof(string)));
                    ret.TableSchema.Add(new NameSystemType("SourceX", typeof(string)));
                    ret.TableSchema.Add(new NameSystemType("Sort", typeof(int)));

                        sql.WriteLine("select "+movetop+" " + g.SelectField + ",");
                        
                    //갯수는 따로.
                    if(chart.XMerge != TimeChartType.Second)
                    {
                        sql.WriteLine("COUNT(*) as cnt,");
                        ret.TableSchema.Add(new NameSystemType("Cnt", typeof(int)));
                    }
                    // A non-empty YGroupField adds a grp column and joins both the GROUP BY and
                    // ORDER BY lists, so each bucket yields one row per group value. GROUP BY and
                    // ORDER BY are written only when the bucket text for them is non-empty.
                    if (chart.YGroupField != "")
                    {
                        sql.WriteLine(chart.YGroupField + " as grp,");
                        ret.TableSchema.Add(new NameSystemType("grp", typeof(string)));
                    }
                    if ((chart.YisFieldName != null))
                    {
                        for (int i = 0; i < chart.YisFieldName.Length; i++)
                        {
                            if (chart.XMerge != TimeChartType.Second)
                                sql.Write(YMerge.ToString());
                            sql.Write("(" + chart.YisFieldName[i] + ") as Y" + (i + 1).ToString());
                            ret.TableSchema.Add(new NameSystemType("Y" + (i + 1).ToString(), typeof(double)));

                            if (i != chart.YisFieldName.Length - 1) sql.Write(",");
                            sql.WriteLine();
                        }
                    }
                    sql.WriteLine("from " + chart.DbTable);
                    sql.WriteLine(MakeWhere(chart, doRealChart, DateFieldType, PeriodType, DateValue));

                    if (g.GroupField != "") sql.WriteLine("Group by " + g.GroupField + (chart.YGroupField != "" ? "," + chart.YGroupField : ""));
                    if (g.OrderField != "") sql.WriteLine("order by " + g.OrderField + (chart.YGroupField != "" ? "," + chart.YGroupField : ""));
                }
                else if (chart.YType == ValueFieldType.Record)
                {
                    ret.TableSchema.Add(new NameSystemType("X", typeof(string)));
                    ret.TableSchema.Add(new NameSystemType("SourceX", typeof(string)));
                    ret.TableSchema.Add(new NameSystemType("Sort", typeof(int)));

                    // In Record mode SELECT and movetop go on separate lines when movetop is set,
                    // and grp, item and y follow. The record field is appended last to both GROUP
                    // BY and ORDER BY.
                    sql.WriteLine("select");
                    if (movetop != "")
                        sql.WriteLine(movetop);
                    sql.WriteLine(g.SelectField + ",");
                    if (chart.XMerge != TimeChartType.Second)
                    {
                        sql.WriteLine("COUNT(*) as cnt,");
                        ret.TableSchema.Add(new NameSystemType("Cnt", typeof(int)));
                    }
                    if (chart.YGroupField != "")
                    {
                        sql.WriteLine(chart.YGroupField + " as grp,");
                        ret.TableSchema.Add(new NameSystemType("grp", typeof(string)));
                    }
                    ret.TableSchema.Add(new NameSystemType("item", typeof(string)));
                    sql.WriteLine(chart.YisRecordField + " as item,");
                    if (chart.XMerge != TimeChartType.Second)
                        sql.Write(YMerge.ToString());
                    sql.WriteLine("(" + chart.YisRecordValue + ") as y");
                    ret.TableSchema.Add(new NameSystemType("Y", typeof(double)));

                    sql.WriteLine("from " + chart.DbTable);
                    sql.WriteLine(MakeWhere(chart, doRealChart, DateFieldType, PeriodType, DateValue));
                    if (g.GroupField != "") sql.WriteLine("Group by " + g.GroupField + (chart.YGroupField != "" ? "," + chart.YGroupField : "") + "," + chart.YisRecordField);
                    // RemoveRight drops a trailing 'asc' from the bucket order text so the group
                    // and record fields can be appended after it in one ORDER BY list.
                    if (g.OrderField != "") sql.WriteLine("order by " + ExtensionString.RemoveRight(g.OrderField, "asc") + (chart.YGroupField != "" ? "," + chart.YGroupField : "") + "," + chart.YisRecordField);
                }
            }
            // A chart type that matches none of the branches leaves sql empty, so the statement
            // and TableSchema both come back empty.
            ret.SQLStatement = ExtensionObject.ToTrim(sql, "");
            return ret;
        }
        #endregion

        /// <summary>
        /// Builds the WHERE clause from the chart's fixed limit, the date range, an optional extra
        /// condition and OR lists over item, group and X values. Each part is written as '(...) and
        /// ' on its own line; the trailing line break and ' and ' are stripped at the end. 'where'
        /// is prefixed only when something remains, so an empty filter returns an empty string.
        /// </summary>
        private string MakeWhere(
            ChartConfig chart,
            bool doRealChart,
            System.Type DateFieldType = null,
            DatePeriodType PeriodType = DatePeriodType.Day,
            System.DateTime[] DateValue = null,
            string moreWhere = "")
        {
            System.IO.StringWriter tsx = new System.IO.StringWriter();
            System.IO.StringWriter wsx = new System.IO.StringWriter();

            string Where = "";
            // WhereLimit is wrapped in parentheses after trailing and/or connectors are stripped,
            // so 'a=1 or ' becomes '(a=1) and '. The parentheses keep its OR terms from mixing
            // with the ANDs that follow.
            if (chart.WhereLimit != "") wsx.WriteLine("(" + chart.WhereLimit.RemoveRight(" and ").RemoveRight(" or ").RemoveRight(" and").RemoveRight(" or") + ") and ");
           
            bool check = true;

            // For real-time charts the caller's PeriodType and DateValue are replaced by a range
            // computed from the chart's own settings relative to now. Without RealTimeShowPrev,
            // check turns false and no date condition is written.
            if (doRealChart)
            {
                if (chart.RealTimeShowPrev == true)
                {
                    PeriodType = chart.RealTimePeriod;
                    DateValue = new System.DateTime[2];
                    // Current-period types set only the start, cut back to the start of the
                    // current hour, day, month or year, and DateValue[1] keeps its default. Week
                    // takes both ends from iasm.Convert.GetMonthWeekSeq.
                    if (PeriodType == DatePeriodType.Hour)
                    {
                        DateValue[0] = new System.DateTime(System.DateTime.Now.Year, System.DateTime.Now.Month, System.DateTime.Now.Day, System.DateTime.Now.Hour, 0, 0);
                    }
                    else if (PeriodType == DatePeriodType.Day)
                    {
                        DateValue[0] = new System.DateTime(System.DateTime.Now.Year, System.DateTime.Now.Month, System.DateTime.Now.Day, 0, 0, 0);
                    }
                    else if (PeriodType == DatePeriodType.Week)
                    {
                        //일요일로 강제 변환
                        var WeekStartEnd = iasm.Convert.GetMonthWeekSeq(System.DateTime.Now);
                        DateValue[0] = WeekStartEnd.WeekStart;
                        DateValue[1] = WeekStartEnd.WeekEnd;
                    }
                    else if (PeriodType == DatePeriodType.Month)
                    {
                        DateValue[0] = new System.DateTime(System.DateTime.Now.Year, System.DateTime.Now.Month, 1, 0, 0, 0);
                    }
                    else if (PeriodType == DatePeriodType.Year)
                    {
                        DateValue[0] = new System.DateTime(System.DateTime.Now.Year, 1, 1, 0, 0, 0);
                    }
                    else if (PeriodType == DatePeriodType.PrevHour)
                    {
                        // Prev types end at the start of the current unit and reach back
                        // RealTImeValue units; e.g. PrevDay with 7 runs from midnight seven days
                        // ago to today's midnight. PrevMonth also ends at today's midnight, and
                        // PrevYear ends at January 1 of this year.
                        DateValue[1] = new System.DateTime(System.DateTime.Now.Year, System.DateTime.Now.Month, System.DateTime.Now.Day, System.DateTime.Now.Hour, 0, 0);
                        DateValue[0] = DateValue[1].AddHours((double)(-chart.RealTImeValue));
                    }
                    else if (PeriodType == DatePeriodType.PrevDay)
                    {
                        DateValue[1] = new System.DateTime(System.DateTime.Now.Year, System.DateTime.Now.Month, System.DateTime.Now.Day, 0, 0, 0);
                        DateValue[0] = DateValue[1].AddDays((double)(-chart.RealTImeValue));
                    }
                    else if (PeriodType == DatePeriodType.PrevMonth)
                    {
                        DateValue[1] = new System.DateTime(System.DateTime.Now.Year, System.DateTime.Now.Month, System.DateTime.Now.Day, 0, 0, 0);
                        DateValue[0] = DateValue[1].AddMonths((int)(-chart.RealTImeValue));
                    }
                    else if (PeriodType == DatePeriodType.PrevYear)
                    {
                        DateValue[1] = new System.DateTime(System.DateTime.Now.Year, 1, 1, 0, 0, 0);
                        DateValue[0] = DateValue[1].AddYears((-chart.RealTImeValue));
                    }
                }
                else
                {
                    check = false;
                }
            }
            // The date condition needs a DateField, a range and check. GetDateWhereSql always
            // receives the SQL Server type here, and a DateRange period filters on PoolField
            // instead of DateField.
            if (chart.DateField != "" && DateValue != null && check)
            {
                string WhereDate = ixlaVel.Base.GetDateWhereSql(DataBaseType.Sqlserver, PeriodType == DatePeriodType.DateRange ? chart.PoolField : chart.DateField, DateFieldType, PeriodType, DateValue);
                if (WhereDate != "") wsx.WriteLine(WhereDate + " and ");
            }
            // moreWhere has trailing connectors and one outer parenthesis pair stripped before it
            // is re-wrapped, so "(a='1')" becomes "(a='1') and ".
            if (moreWhere != "")
                wsx.WriteLine("(" + moreWhere.RemoveRight(" and ").RemoveRight(" or ").RemoveRight(" and").RemoveRight(" or").RemoveLeft("(").RemoveRight(")") + ") and ");

            // isXYreport adds the item OR-list for record-type heat maps, Column/Area charts, and
            // calendar heat maps without the per-X union. isXall switches off the X OR-list for
            // that union, because each of its subqueries already matches one X.
            bool isXYreport = false;
            bool isXall = true;

            if (chart.ChartType == ChartTypeEnum.HeatMap)
            {
                if (chart.YType == ValueFieldType.Record)
                {
                    isXYreport = true;
                }
            }
            else if (chart.ChartType == ChartTypeEnum.CarlendarHeatmap) { 
                if (chart.YType == ValueFieldType.Record)
                {
                    if(chart.YMergeTop == YMergeType_Top.TopByDate && chart.XDataList != null)
                    {
                        isXall = false;
                    }
                    else
                    {
                        isXYreport = true;
                    }
                }
            }
            else if (chart.ChartType == ChartTypeEnum.Column || chart.ChartType == ChartTypeEnum.Area)
            {
                if (chart.YType == ValueFieldType.Record)
                {
                    isXYreport = true;
                }
            }
            if (isXYreport)
            {
                // Item filter: a record field kind with data {a,b} gives (kind='a' or kind='b')
                // and . It is skipped when the field is null or the data list is null or empty.
                if (chart.YisRecordField != null && chart.YisRecordData != null && chart.YisRecordData.Length != 0)
                {
                    System.IO.StringWriter sw = new System.IO.StringWriter();
                    for (int i = 0; i < chart.YisRecordData.Length; i++)
                    {
                        sw.Write(chart.YisRecordField + "='" + SqlQuote(chart.YisRecordData[i]) + "'");
                        if (i != chart.YisRecordData.Length - 1) sw.Write(" or ");
                    }
                    wsx.WriteLine("(" + sw.ToString().RemoveRight(" or ") + ") and ");
                }
            }
            // Group values and X values are OR-ed the same way; a null list adds nothing.
            if (chart.YGroupData != null)
            {
                System.IO.StringWriter sw = new System.IO.StringWriter();
                for (int i = 0; i < chart.YGroupData.Length; i++)
                {
                    sw.Write(chart.YGroupField + "='" + SqlQuote(chart.YGroupData[i]) + "'");
                    if (i != chart.YGroupData.Length - 1) sw.Write(" or ");
                }
                wsx.WriteLine("(" + sw.ToString().RemoveRight(" or ") + ") and ");
            }
            if(chart.XDataList != null && isXall)
            {
                System.IO.StringWriter sw = new System.IO.StringWriter();
                for (int i = 0; i < chart.XDataList.Length; i++)
                {
                    sw.Write(chart.XFieldName + "='" + SqlQuote(chart.XDataList[i]) + "'");
                    if (i != chart.XDataList.Length - 1) sw.Write(" or ");
                }
                wsx.WriteLine("(" + sw.ToString().RemoveRight(" or ") + ") and ");
            }
            // Only the final ' and ' is removed, after its line break; the connectors between
            // earlier parts remain.
            Where = wsx.ToString().RemoveRight("\r\n").RemoveRight(" and ");

            if (Where != "")
            {
                tsx.WriteLine("where");
                tsx.Write(Where);
            }
            return tsx.ToString();
        }

        /// <summary>
        /// Post-processes a chart table in place and returns the same instance. It trims real-time
        /// rows to RealTImeMaxX, rewrites each X value and applies the Y formula to the Y columns.
        /// MakeChartResult calls it directly for history tables, and ProcessDataTable calls it as
        /// its last step.
        /// </summary>
        public System.Data.DataTable ProcessDataTableAfter(
            ChartConfig chart,
            System.Data.DataTable ret,
            bool doRealChart
            )
        {
            bool isItem = false;
            bool isgrp = false;
            bool isSort = false;
            bool isCnt = false;
            System.Type xType = null;
            System.Type yType = null;

            int MaxY = 0;
            int MinY = 0;

            foreach (System.Data.DataColumn D in ret.Columns)
            {
                string lowercolname = ExtensionString.ToTrimLower(D.ColumnName);
                if (lowercolname == "item")
                {
                    isItem = true;
                }
                else if (lowercolname == "grp")
                {
                    isgrp = true;
                }
                else if (lowercolname == "sort")
                {
                    isSort = true;
                }
                else if (lowercolname == "cnt")
                {
                    isCnt = true;
                }
                else if (lowercolname == "x")
                {
                    xType = D.DataType;
                }
                else if (lowercolname == "y" || lowercolname == "y1")
                {
                    MinY = MinY == 0 ? ret.Columns.IndexOf(D) : MinY;
                    yType = D.DataType;
                }
                MaxY = Math.Max(MaxY, lowercolname.RemoveLeft("y").ToInteger());
            }

            //Y의 최소값 찾기
            MinY = 0;
            // MinY is recomputed as the index of the first column named y or y1, ignoring case, or
            // 0 if there is none. The formula loop below starts at that column and runs to the
            // last column.
            for (int i = 0; i < ret.Columns.Count; i++)
            {
                var D = ret.Columns[i];
                string lowercolname = ExtensionString.ToTrimLower(D.ColumnName);
                if (lowercolname == "y" || lowercolname == "y1")
                {
                    MinY = MinY == 0 ? i : MinY;
                    break;
                }
            }

            sydetro.Type.MathParser mp = new sydetro.Type.MathParser();
            for (int Row = 0; Row < ret.Rows.Count; Row++)
            {
                // While the table has more rows than RealTImeMaxX, the current row is removed and
                // the index is stepped back, so rows drop from the front. E.g. a limit of 60 with
                // 63 rows removes the first three and keeps the last 60.
                var DR = ret.Rows[Row];
                //실시간 조회시 마지막 최대값 체크
                if(doRealChart)
                    if(chart.RealTImeMaxX > 0)
                        if (ret.Rows.Count > chart.RealTImeMaxX)
                        {
                            ret.Rows.RemoveAt(Row);
                            Row--;
                            continue;
                        }
                //x에 를 인자로 전달하여 혹시 그룹을 문자열에서 숫자로 바꿔 주어야 한다면 이때 바꿈.
                if (chart.XFieldFormat != "" && (chart.ChartType == ChartTypeEnum.Column || chart.ChartType == ChartTypeEnum.Area))
                {
                    // With an XFieldFormat on Column/Area charts, X is parsed as a date and
                    // reformatted with it. Otherwise the ChartTransValue hook receives the
                    // lowercase X and the row; a returned value that differs by reference from the
                    // stored one is written back.
                    DR["x"] = DR["x"].ToDateTime().ToString(chart.XFieldFormat);
                }
                else
                {
                    ChartTransValueArgs cArgs = new ChartTransValueArgs(DR["x"].ToTrimLower(), DR, TransType.XField, DR["x"]);
                    chart.OnChartTransValue(cArgs);
                    if (cArgs.Value != DR["x"]) DR["x"] = cArgs.Value;
                }



                // YMathString is a formula in y. Each non-empty Y cell is inserted with eight
                // decimals and evaluated, e.g. 'y*10' with 2.5 becomes '2.50000000*10' and stores
                // 25. No-data cells and formulas the parser rejects leave the cell unchanged.
                if (chart.YMathString.ToTrim() != "")
                {
                    for (int i = MinY; i < ret.Columns.Count; i++)
                    {
                        if (!isChartNoneData(yType, ExtensionObject.ToDouble(DR[i])))
                        {
                            string ymath = chart.YMathString.ReplaceEx("y", DR[i].ToDouble().ToString("0.00000000"), false);
                            string ysum = "";
                            try
                            {
                                ysum = mp.Calculate(ymath).ToString();
                            }
                            catch
                            {

                            }
                            if (ysum != "")
                            {
                                DR[i] = ysum.ToDouble();
                            }
                        }
                    }
                }
            }

            return ret;
        }

        #region ChartResult
        /// <summary>
        /// ProcessDataTable
        /// </summary>
        /// <param name="chart"></param>
        /// <param name="dt"></param>
        /// <param name="doRealChart"></param>
        /// <param name="isServerPool"></param>
        /// <returns></returns>
        private System.Data.DataTable ProcessDataTable(ChartConfig chart, System.Data.DataTable dt,bool doRealChart, bool isServerPool = false)
        {
            //제품아이디기준 이름을 추적하여 따로 보관 예1:Item1, 예2(차량)Temperature

            System.Data.DataTable ret = null;
            // Reshapes the raw query table into the chart table; a null input returns null. It
            // fills missing X categories, sorts, then either pivots long rows (item or grp
            // present) into one Y column per series, or copies the table and appends summary
            // columns. The result goes through ProcessDataTableAfter, and
            // chart.YisFieldTitleResult is set to names matching the Y columns produced.
            if (dt == null) return ret;
            // YisFieldTitleResult starts as the configured titles, so a path that builds no new
            // names still reports them.
            chart.YisFieldTitleResult = chart.YisFieldTitle;

            #region TransTableMakePrepare
            bool isItem = false;
            bool isgrp = false;
            bool isSort = false;
            bool isCnt = false;
            System.Type xType = null;
            System.Type yType = null;

            int MaxY = 0;
            int MinY = 0;
            
            // The column scan flags which optional columns exist and records the X and Y types. It
            // tracks MaxY, the highest Y number among column names (Y1, Y2, Y3 gives 3), and MinY,
            // the index of the first y or y1 column.
            foreach(System.Data.DataColumn D in dt.Columns)
            {
                string lowercolname = ExtensionString.ToTrimLower(D.ColumnName);
                if (lowercolname == "item")
                {
                    isItem = true;
                }
                else if (lowercolname == "grp")
                {
                    isgrp = true;
                }
                else if (lowercolname == "sort")
                {
                    isSort = true;
                }
                else if (lowercolname == "cnt")
                {
                    isCnt = true;
                }
                else if (lowercolname == "x")
                {
                    xType = D.DataType;
                }
                else if (lowercolname == "y" || lowercolname == "y1")
                {
                    MinY = MinY == 0 ? dt.Columns.IndexOf(D) : MinY;
                    yType = D.DataType;
                }
                MaxY = Math.Max(MaxY, lowercolname.RemoveLeft("y").ToInteger());
            }
            #endregion

            //모든x를 표시하는 옵션이 사용되었을때. 날짜그룹에서만 사용한다.
            if (!isServerPool && chart.XMergeAllX &&
                (chart.ChartType == ChartTypeEnum.Column || chart.ChartType == ChartTypeEnum.Area))
            {
                // Gap filling runs only for Column/Area charts with XMergeAllX outside server-pool
                // mode. def is a template row: Y columns hold the no-data value for yType (NaN for
                // double), and sort and cnt hold 0. The X and sourceX slots are set to each
                // missing label before the row is added.
                System.Data.DataColumn xCol = null;
                int xColOrder = 0;
                int sourceXColOrder = 0;
                int sortColOrder = 0;
                int cntColOrder = 0;
                object[] def = new object[dt.Columns.Count];

                for (int i = MinY; i < dt.Columns.Count; i++)
                {
                    def[i] = GetChartNonData(yType);
                }
                for (int i = 0; i < dt.Columns.Count; i++)
                {
                    string lowercolname = ExtensionString.ToTrimLower(dt.Columns[i].ColumnName);
                    if (lowercolname == "x")
                    {
                        xCol = dt.Columns[i];
                        xColOrder = i;
                    }
                    else if (lowercolname == "sourcex")
                    {
                        sourceXColOrder = i;
                    }
                    else if (lowercolname == "sort")
                    {
                        sortColOrder = i;
                        def[i] = 0;
                    }
                    else if (lowercolname == "cnt")
                    {
                        cntColOrder = i;
                        def[i] = 0;
                    }
                    else
                    {
                        if (ExtensionString.ToTrimLower(dt.Columns[i].ColumnName.Left(1)) == "y")
                            def[i] = GetChartNonData(yType);
                    }
                }

                // Fixed-cycle buckets add every possible label for which count(x) finds no row,
                // e.g. 0시 to 23시 with sort 0 to 23; Day uses 1일 to 31일 and Month 1월 to 12월.
                // Exceptions from Compute are ignored and that label is skipped.
                if (chart.XMerge == TimeChartType.Time)
                {
                    for (int i = 0; i < 24; i++)
                    {
                        def[sourceXColOrder] = def[xColOrder] = i.ToString() + "시";
                        def[sortColOrder] = i;
                        try
                        {
                            if (dt.Compute("count(x)", "x='" + def[xColOrder] + "'").ToInteger() <= 0)
                                dt.Rows.Add(def);
                        }
                        catch
                        { }
                    }
                }
                else if (chart.XMerge == TimeChartType.Day)
                {
                    for (int i = 1; i <= 31; i++)
                    {
                        def[sourceXColOrder] = def[xColOrder] = i.ToString() + "일";
                        def[sortColOrder] = i;
                        try
                        {
                            if (dt.Compute("count(x)", "x='" + def[xColOrder] + "'").ToInteger() <= 0)
                                dt.Rows.Add(def);
                        }
                        catch
                        { }
                    }
                }
                else if (chart.XMerge == TimeChartType.Week)
                {
                    // Weekday labels are added Sunday first. Afterwards every row, whether queried
                    // or added, gets sort 0 to 6 from its weekday name, so the sort column orders
                    // Sunday through Saturday.
                    string[] t = new string[] { "일요일", "월요일", "화요일", "수요일", "목요일", "금요일", "토요일" };
                    for (int i = 0; i < t.Length; i++)
                    {
                        def[sourceXColOrder] = def[xColOrder] = t[i];
                        def[sortColOrder] = i;
                        try
                        {
                            if (dt.Compute("count(x)", "x='" + def[xColOrder] + "'").ToInteger() <= 0)
                                dt.Rows.Add(def);
                        }
                        catch
                        { }
                    }
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        var temp = ExtensionObject.ToTrimLower(dt.Rows[i]["x"]);
                        switch (temp)
                        {
                            case "일요일":
                                dt.Rows[i]["sort"] = 0;
                                break;
                            case "월요일":
                                dt.Rows[i]["sort"] = 1;
                                break;
                            case "화요일":
                                dt.Rows[i]["sort"] = 2;
                                break;
                            case "수요일":
                                dt.Rows[i]["sort"] = 3;
                                break;
                            case "목요일":
                                dt.Rows[i]["sort"] = 4;
                                break;
                            case "금요일":
                                dt.Rows[i]["sort"] = 5;
                                break;
                            case "토요일":
                                dt.Rows[i]["sort"] = 6;
                                break;
                            default:
                                break;
                        }
                    }
                }
                else if (chart.XMerge == TimeChartType.Month)
                {
                    for (int i = 1; i <= 12; i++)
                    {
                        def[sourceXColOrder] = def[xColOrder] = i.ToString() + "월";
                        def[sortColOrder] = i;
                        try
                        {
                            if (dt.Compute("count(x)", "x='" + def[xColOrder] + "'").ToInteger() <= 0)
                                dt.Rows.Add(def);
                        }
                        catch
                        { }
                    }
                }
                // Continuous buckets take the first and last row's X as the range, so they rely on
                // rows arriving ordered by X; ':00' is appended to make the label parseable. Each
                // one-minute step that is still before the end adds a row for a label not yet
                // present, e.g. 10:00 and 10:04 produce 10:01, 10:02 and 10:03. Equal or
                // unparseable ends add nothing.
                if (chart.XMerge == TimeChartType.Minute)
                {
                    if (dt.Rows.Count > 0)
                    {
                        string str_startTime = dt.Rows[0]["x"].ToTrim("") + ":00";
                        string str_endTime = dt.Rows[dt.Rows.Count - 1]["x"].ToTrim("") + ":00";
                        if (str_startTime != str_endTime)
                        {
                            if (!iasm.Identify.IsDateTime(str_startTime))
                            {

                            }
                            else if (!iasm.Identify.IsDateTime(str_endTime))
                            {

                            }
                            else { 
                                DateTime dt_startTime = str_startTime.ToDateTime();
                                DateTime dt_endTime = str_endTime.ToDateTime();
                                if (dt_endTime.Subtract(dt_startTime).TotalSeconds > 0)
                                {
                                    while (true)
                                    {
                                        dt_startTime = dt_startTime.AddMinutes(1);
                                        if (dt_endTime.Subtract(dt_startTime).TotalSeconds <= 0)
                                        {
                                            break;
                                        }
                                        // New labels use ToShortDateStringKR plus HH:mm. The
                                        // existence check finds duplicates only when the query
                                        // formats X the same way.
                                        def[sourceXColOrder] = def[xColOrder] = dt_startTime.ToShortDateStringKR() + " " + dt_startTime.Hour.ToString("00") + ":" + dt_startTime.Minute.ToString("00");
                                        try
                                        {
                                            if (dt.Compute("count(x)", "x='" + def[xColOrder] + "'").ToInteger() <= 0)
                                                dt.Rows.Add(def);
                                        }
                                        catch
                                        { }
                                    }
                                }
                            }
                        }
                    }
                }
                else if (chart.XMerge == TimeChartType.Hour)
                {
                    // Same scheme in one-hour steps. X carries date and hour, so ':00:00' is
                    // appended, and new labels are the date plus a two-digit hour.
                    if (dt.Rows.Count > 0)
                    {
                        string str_startTime = dt.Rows[0]["x"].ToTrim("") + ":00:00";
                        string str_endTime = dt.Rows[dt.Rows.Count - 1]["x"].ToTrim("") + ":00:00";
                        if (str_startTime != str_endTime)
                        {
                            if (!iasm.Identify.IsDateTime(str_startTime))
                            {

                            }
                            else if (!iasm.Identify.IsDateTime(str_endTime))
                            {

                            }
                            else
                            {

                                DateTime dt_startTime = str_startTime.ToDateTime();
                                DateTime dt_endTime = str_endTime.ToDateTime();
                                if (dt_endTime.Subtract(dt_startTime).TotalSeconds > 0)
                                {
                                    while (true)
                                    {
                                        dt_startTime = dt_startTime.AddHours(1);
                                        if (dt_endTime.Subtract(dt_startTime).TotalSeconds <= 0)
                                        {
                                            break;
                                        }
                                        def[sourceXColOrder] = def[xColOrder] = dt_startTime.ToShortDateStringKR() + " " + dt_startTime.Hour.ToString("00");
                                        try
                                        {
                                            if (dt.Compute("count(x)", "x='" + def[xColOrder] + "'").ToInteger() <= 0)
                                                dt.Rows.Add(def);
                                        }
                                        catch
                                        { }
                                    }
                                }
                            }

                        }
                    }
                }
                else if (chart.XMerge == TimeChartType.Date)
                {
                    // One-day steps: X is a date completed with ' 00:00:00', and new labels come
                    // from ToShortDateString in the current culture.
                    if (dt.Rows.Count > 0)
                    {
                        string str_startTime = dt.Rows[0]["x"].ToTrim("") + " 00:00:00";
                        string str_endTime = dt.Rows[dt.Rows.Count - 1]["x"].ToTrim("") + " 00:00:00";
                        if (str_startTime != str_endTime)
                        {
                            if (!iasm.Identify.IsDateTime(str_startTime))
                            {

                            }
                            else if (!iasm.Identify.IsDateTime(str_endTime))
                            {

                            }
                            else
                            {

                                DateTime dt_startTime = str_startTime.ToDateTime();
                                DateTime dt_endTime = str_endTime.ToDateTime();
                                if (dt_endTime.Subtract(dt_startTime).TotalSeconds > 0)
                                {
                                    while (true)
                                    {
                                        dt_startTime = dt_startTime.AddDays(1);
                                        if (dt_endTime.Subtract(dt_startTime).TotalSeconds <= 0)
                                        {
                                            break;
                                        }
                                        def[sourceXColOrder] = def[xColOrder] = dt_startTime.ToShortDateString();
                                        try
                                        {
                                            if (dt.Compute("count(x)", "x='" + def[xColOrder] + "'").ToInteger() <= 0)
                                                dt.Rows.Add(def);
                                        }
                                        catch
                                        { }
                                    }
                                }
                            }
                        }
                    }
                }
                else if (chart.XMerge == TimeChartType.YearMonth)
                {
                    // One-month steps: '01 00:00:00' is appended to X to form the first day of the
                    // month, and new labels are written as the year, a dash and a two-digit month.
                    if (dt.Rows.Count > 0)
                    {
                        string str_startTime = dt.Rows[0]["x"].ToTrim("") + "01" + " 00:00:00";
                        string str_endTime = dt.Rows[dt.Rows.Count - 1]["x"].ToTrim("") + "01" + " 00:00:00";
                        if (str_startTime != str_endTime)
                        {
                            if (!iasm.Identify.IsDateTime(str_startTime))
                            {

                            }
                            else if (!iasm.Identify.IsDateTime(str_endTime))
                            {

                            }
                            else
                            {

                                DateTime dt_startTime = str_startTime.ToDateTime();
                                DateTime dt_endTime = str_endTime.ToDateTime();
                                if (dt_endTime.Subtract(dt_startTime).TotalSeconds > 0)
                                {
                                    while (true)
                                    {
                                        dt_startTime = dt_startTime.AddMonths(1);
                                        if (dt_endTime.Subtract(dt_startTime).TotalSeconds <= 0)
                                        {
                                            break;
                                        }
                                        def[sourceXColOrder] = def[xColOrder] = dt_startTime.Year.ToString() + "-" + dt_startTime.Month.ToString("00");
                                        try
                                        {
                                            if (dt.Compute("count(x)", "x='" + def[xColOrder] + "'").ToInteger() <= 0)
                                                dt.Rows.Add(def);
                                        }
                                        catch
                                        { }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            else
            {
                // Without gap filling, weekday rows still get sort 0 to 6, so the sort below
                // orders them Sunday to Saturday.
                if (chart.XMerge == TimeChartType.Week)
                {
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        var temp = ExtensionObject.ToTrimLower(dt.Rows[i]["x"]);
                        switch (temp)
                        {
                            case "일요일":
                                dt.Rows[i]["sort"] = 0;
                                break;
                            case "월요일":
                                dt.Rows[i]["sort"] = 1;
                                break;
                            case "화요일":
                                dt.Rows[i]["sort"] = 2;
                                break;
                            case "수요일":
                                dt.Rows[i]["sort"] = 3;
                                break;
                            case "목요일":
                                dt.Rows[i]["sort"] = 4;
                                break;
                            case "금요일":
                                dt.Rows[i]["sort"] = 5;
                                break;
                            case "토요일":
                                dt.Rows[i]["sort"] = 6;
                                break;
                            default:
                                break;
                        }
                    }
                }
            }
            #region 정렬

            // Heat maps sort by X. Cyclic buckets (Time, Day, Month, Quarter, Week) sort by the
            // numeric sort column, because text order would put 10시 before 2시. All others sort by
            // X text.
            if (chart.ChartType == ChartTypeEnum.HeatMap)
            {
                dt.DefaultView.Sort = "x asc";
            }
            else
            {
                if (chart.XMerge == TimeChartType.Time || chart.XMerge == TimeChartType.Day || chart.XMerge == TimeChartType.Month
                    || chart.XMerge == TimeChartType.Quarter || chart.XMerge == TimeChartType.Week)
                    dt.DefaultView.Sort = "sort asc";
                else
                    dt.DefaultView.Sort = "x asc";
            }
            dt = dt.DefaultView.ToTable();
            #endregion

            // Pivot from vertical to horizontal: rows carrying item or grp are spread so each
            // series gets its own Y column and each X a single row.
            if (isItem || isgrp)
            {
                #region 피봇변경(V=> H)

                System.Data.DataTable FieldTB = null;
                // FieldTB holds the distinct grp, grp and item, or item values found in the data,
                // depending on mode.
                if (chart.YType == ValueFieldType.Field)
                    FieldTB = dt.DefaultView.ToTable(true, new string[] { "grp" });
                else
                {
                    if (chart.YGroupField != "" && chart.YisRecordField != "")
                        FieldTB = dt.DefaultView.ToTable(true, new string[] { "grp", "item" });
                    else
                        FieldTB = dt.DefaultView.ToTable(true, new string[] { "item" });
                }

                // SeriesCount starts as the distinct count and is replaced below by the configured
                // cross product where lists are given. The output begins with X, sourceX, sort and
                // cnt at indexes 0 to 3, so series n sits at index n+3.
                int SeriesCount = FieldTB.Rows.Count;

                // 정리할 TansTable
                ret = new System.Data.DataTable("TransTable");
                // hchart.Series 색인값
                ret.Columns.Add(new System.Data.DataColumn("X", xType));
                ret.Columns.Add(new System.Data.DataColumn("sourceX", xType));
                ret.Columns.Add(new System.Data.DataColumn("sort", typeof(int)));
                ret.Columns.Add(new System.Data.DataColumn("cnt", typeof(int)));



                //개체
                System.Collections.Specialized.NameValueCollection NameIndex = new System.Collections.Specialized.NameValueCollection();
                // YisFieldTitleResult collects series names in column order. NameIndex, declared
                // just above, maps each name ('group item', 'group title' or the item alone) to
                // its column name Yn, and data rows find their target column through it.
                List<string> YisFieldTitleResult = new List<string>();


                // Group-and-item Record mode: with YGroupData, series are every configured group
                // and item pair in order, e.g. groups {G1,G2} and items {a,b} give Y1 'G1 a', Y2
                // 'G1 b', Y3 'G2 a', Y4 'G2 b'. Otherwise there is one series per distinct grp and
                // item pair found.
                if (chart.YGroupField != "" && chart.YisRecordField != "" && chart.YType == ValueFieldType.Record)
                {
                    if (chart.YGroupData != null)
                    {
                        SeriesCount = chart.YGroupData.Length * chart.YisRecordData.Length;
                        int count = 0;
                        for (int x = 0; x < chart.YGroupData.Length; x++)
                        {
                            for (int y = 0; y < chart.YisRecordData.Length; y++)
                            {
                                ret.Columns.Add(new System.Data.DataColumn("Y" + (count + 1).ToString(), yType));
                                string groupname = chart.YGroupData[x].ToTrim() + " " + chart.YisRecordData[y].ToTrim();
                                YisFieldTitleResult.Add(groupname);
                                NameIndex.Set(groupname, "Y" + (count + 1).ToString());
                                count++;
                            }
                        }
                    }
                    else
                    {
                        // 사용될 칼럼명 미리 생성
                        for (int i = 0; i < SeriesCount; i++)
                        {
                            System.Data.DataRow dfi = FieldTB.Rows[i];
                            ret.Columns.Add(new System.Data.DataColumn("Y" + (i + 1).ToString(), yType));
                            string groupname = dfi["grp"].ToTrim() + " " + dfi["item"].ToTrim();
                            YisFieldTitleResult.Add(groupname);
                            NameIndex.Set(groupname, "Y" + (i + 1).ToString());
                        }

                    }
                }
                else
                {

                    // Field mode crosses each group with each Y field title, named 'group title'.
                    // Groups come from YGroupData or, when it is null, from the distinct grp
                    // values.
                    if (chart.YType == ValueFieldType.Field)
                    {
                        if (chart.YGroupData != null)
                        {
                            SeriesCount = chart.YGroupData.Length * chart.YisFieldTitle.Length;
                            int count = 0;
                            for (int x = 0; x < chart.YGroupData.Length; x++)
                            {
                                for (int y = 0; y < chart.YisFieldTitle.Length; y++)
                                {
                                    ret.Columns.Add(new System.Data.DataColumn("Y" + (count + 1).ToString(), yType));
                                    string groupname = chart.YGroupData[x].ToTrim() + " " + chart.YisFieldTitle[y].ToTrim();
                                    YisFieldTitleResult.Add(groupname);
                                    NameIndex.Set(groupname, "Y" + (count + 1).ToString());
                                    count++;
                                }
                            }
                        }
                        else
                        {
                            // 사용될 칼럼명 미리 생성
                            SeriesCount = FieldTB.Rows.Count * chart.YisFieldTitle.Length;
                            int count = 0;
                            for (int x = 0; x < FieldTB.Rows.Count; x++)
                            {
                                System.Data.DataRow DR = FieldTB.Rows[x];
                                for (int y = 0; y < chart.YisFieldTitle.Length; y++)
                                {
                                    ret.Columns.Add(new System.Data.DataColumn("Y" + (count + 1).ToString(), yType));
                                    string xstring = DR["grp"].ToTrim() + " " + chart.YisFieldTitle[y].ToTrim();
                                    YisFieldTitleResult.Add(xstring);
                                    NameIndex.Set(xstring, "Y" + (count + 1).ToString());
                                    count++;
                                }
                            }
                        }
                    }
                    else if (chart.YType == ValueFieldType.Record)
                    {
                        // Record mode without a group gets one series per configured record value,
                        // in YisRecordData order; items found in data but not configured get no
                        // column.
                        SeriesCount = chart.YisRecordData.Length;
                        for (int i = 0; i < chart.YisRecordData.Length; i++)
                        {
                            ret.Columns.Add(new System.Data.DataColumn("Y" + (i + 1).ToString(), yType));
                            string groupname = chart.YisRecordData[i].ToTrim();
                            YisFieldTitleResult.Add(groupname);
                            NameIndex.Set(groupname, "Y" + (i + 1).ToString());
                        }
                    }
                }

                // Summary columns follow the series columns and are numbered on from the series
                // count, e.g. 4 series and two sums add Y5 and Y6, each with its own type and
                // title.
                int dtcolCount = NameIndex.Count;
                //sum 옵션에 따른 항목 생성
                if (chart.YSumFieldName != null)
                {
                    for (int i = 0; i < chart.YSumFieldName.Length; i++)
                    {
                        dtcolCount++;
                        ret.Columns.Add(new System.Data.DataColumn("Y" + dtcolCount, chart.YSumFieldType[i].Type));
                        YisFieldTitleResult.Add(chart.YSumFieldTitle[i]);
                    }
                }
                chart.YisFieldTitleResult = YisFieldTitleResult.ToArray();

                //차트 data table변환
                System.Collections.Hashtable xmaker = new System.Collections.Hashtable();
                // xmaker maps an X key to a row index in ret, so all source rows with the same X
                // land in one output row. DateTime X values are keyed through ToStringDB, all
                // others by trimmed text.
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    System.Data.DataRow DR = dt.Rows[i];
                    string xkey = "";
                    if (xType == typeof(System.DateTime))
                    {
                        xkey = ExtensionDateTime.ToStringDB(DR["x"].ToDateTime());
                    }
                    else
                    {
                        xkey = ExtensionObject.ToTrim(DR["x"]);

                    }
                    List<object> Ys = new List<object>();

                    List<int> flist = new List<int>();
                    // Each source row yields values and target indexes. Record mode yields one
                    // pair from y and the item's series, and an unknown item gets -1 so its value
                    // is skipped. Field mode yields one value per Y1..MaxY, with the target found
                    // through 'grp title'. E.g. a name mapped to Y3 targets index 3+3 = 6.
                    if(chart.YType == ValueFieldType.Record)
                    {
                        Ys.Add(DR["y"]);

                        string dr_seriesname = "";
                        if (chart.YGroupField != "" && chart.YisRecordField != "")
                        {
                            dr_seriesname = ExtensionObject.ToTrim(DR["grp"]) + " " + ExtensionObject.ToTrim(DR["item"]);
                        }
                        else
                        {
                            dr_seriesname = ExtensionObject.ToTrim(DR["item"]);
                        }

                        string addfkey = ExtensionString.ToTrim(NameIndex.Get(dr_seriesname));
                        if (addfkey != "")
                        {
                            flist.Add(addfkey.RemoveLeft("Y").ToInteger() + 3);
                        }
                        else
                        {
                            flist.Add(-1);
                        }
                    }
                    else
                    {
                        for (int n = 0; n < MaxY; n++)
                        {
                            Ys.Add(DR["y" + (n + 1)]);
                            string dr_seriesname = ExtensionObject.ToTrim(DR["grp"]) + " " + ExtensionString.ToTrim(chart.YisFieldTitle[n]);
                            string addfkey = ExtensionString.ToTrim(NameIndex.Get(dr_seriesname));
                            if (addfkey != "")
                                flist.Add(addfkey.RemoveLeft("Y").ToInteger() + 3);
                        }
                    }

                    //순번만큼 Y를 생성
                    for ( int c=0;c< flist.Count;c++)
                    {
                        int fc = flist[c];
                        object Ydata = Ys[c];
                        System.Data.DataRow addfieldrow = null;

                        // An existing row keeps its first real value and adds later ones: a cell
                        // holding 0 or no-data is overwritten, otherwise values are summed, e.g. 2
                        // then 5 for the same X and series gives 7. cnt adds the source cnt when
                        // that column exists, else 1 per merged value.
                        if (xmaker.ContainsKey(xkey))
                        {
                            //기존 Y필드에 값을 우선 순으로 추가해주어야 한다. (첫 필드만 기준으로 생성되어 있으니까)
                            //그러니까 없는 값이나 Not a number가 오면 이미 생성된 칼럼에 그냥 넣어주는거다.
                            int datataableindex = xmaker[xkey].ToInteger();
                            addfieldrow = ret.Rows[datataableindex];

                            if (fc >= 0) {
                                if (ExtensionObject.ToDouble(addfieldrow[fc]) == 0 || isChartNoneData(yType, ExtensionObject.ToDouble(addfieldrow[fc])))
                                {
                                    addfieldrow[fc] = Ydata;
                                }
                                else
                                {
                                    addfieldrow[fc] = ExtensionObject.ToDouble(addfieldrow[fc]) + ExtensionObject.ToDouble(Ydata);
                                }
                                if (isCnt)
                                {
                                    addfieldrow["cnt"] = addfieldrow["cnt"].ToInteger() + DR["cnt"].ToInteger();
                                }
                                else
                                {
                                    addfieldrow["cnt"] = addfieldrow["cnt"].ToInteger() + 1;
                                }
                            }
                        }
                        else
                        {
                            //지금 그룹필드에 값이 있어도 하나라도 null이 없는 데이타라면 차트대상이 되지 못하므로 null로 전처리한다.
                            object[] newsuffixdatacol = new object[4 + SeriesCount];
                            // A new X gets a row with X, sourceX, sort 0, a count, and the no-data
                            // value in every series column, so series without data at this X stay
                            // empty rather than zero; then the value goes into its own column.
                            newsuffixdatacol[0] = DR["x"];
                            newsuffixdatacol[1] = DR["sourceX"];
                            newsuffixdatacol[2] = 0;
                            if (isCnt)
                            {
                                newsuffixdatacol[3] = DR["cnt"].ToInteger();
                            }
                            else
                            {
                                newsuffixdatacol[3] = 1;
                            }
                            for (int c2 = 4; c2 <= SeriesCount + 3; c2++) newsuffixdatacol[c2] = GetChartNonData(yType);
                            if (fc >= 0) newsuffixdatacol[fc] = Ydata;
                            //index만큼의 Y필드를 생성후 Y필드에 추가한다.
                            ret.Rows.Add(newsuffixdatacol);
                            xmaker.Add(xkey, ret.Rows.Count - 1);
                            //Y필드에 값을 추가한 상태의 row를 반환함.
                            addfieldrow = ret.Rows[(ret.Rows.Count - 1)];
                        }

                        //추가 필드생성
                        if (chart.YSumFieldName != null)
                        {
                            // Summary columns are recomputed after every value merged into the
                            // row, so they reflect the row's state once its last value arrives.
                            // dtcolCount restarts at SeriesCount so sums land in Y(SeriesCount+1)
                            // onward. A name such as '(y1,y2)' is stripped of its parentheses and
                            // a trailing comma and split into y1 and y2.
                            dtcolCount = SeriesCount;
                            for (int j = 0; j < chart.YSumFieldName.Length; j++)
                            {
                                dtcolCount++;
                                YSumCommand opt = chart.YSumFieldCommand[j];
                                string[] ysumf = chart.YSumFieldName[j].RemoveLeft("(").RemoveRight(")").RemoveRight(",").Split(',');

                                double ysum = 0;
                                double ycnt = 0;
                                double ymax = 0;
                                double ymin = 2342342344234.0024;

                                // No-data cells are skipped: values 3 and NaN give SUM 3, AVG 3/1
                                // = 3, MAX 3 and MIN 3. If every cell is skipped, ycnt is 0 and
                                // AVG yields NaN from 0/0, while MIN writes 0 because ymin still
                                // equals its starting value.
                                for (int k = 0; k < ysumf.Length; k++)
                                {
                                    //우선 처리 y1+y2+y3
                                    double dvalue = ExtensionObject.ToDouble((addfieldrow[ysumf[k]]));
                                    if (isChartNoneData(yType,dvalue)) {
                                        continue;
                                    }
                                    ysum += dvalue;
                                    ymax = Math.Max(ymax, dvalue);
                                    ymin = Math.Min(ymin, dvalue);
                                    ycnt += 1;
                                }
                                if (opt == YSumCommand.SUM)
                                {
                                    addfieldrow["Y" + dtcolCount] = ysum;
                                }
                                else if (opt == YSumCommand.AVG)
                                {
                                    addfieldrow["Y" + dtcolCount] = ysum / ycnt;
                                }
                                else if (opt == YSumCommand.MAX)
                                {
                                    addfieldrow["Y" + dtcolCount] = ymax;
                                }
                                else if (opt == YSumCommand.MIN)
                                {
                                    if (ymin == 2342342344234.0024) addfieldrow["Y" + dtcolCount] = 0;
                                    else addfieldrow["Y" + dtcolCount] = ymin;
                                }
                            }
                        }
                    }
                }
                #endregion
            }
            else
            {
                #region 일반재정렬
                // 정리할 TansTable
                ret = dt.Copy();
                // Without item or grp the query already has one column per series. The table is
                // copied, the RowNo helper column from the latest-row queries is removed, and isxy
                // records the highest Y number so summary columns continue from it.
                int isxy = 0;
                for (int i = 0; i < ret.Columns.Count; i++)
                {
                    string lowercolname = ExtensionString.ToTrimLower(ret.Columns[i].ColumnName);
                    if ((lowercolname == "rowno"))
                    {
                        ret.Columns.RemoveAt(i);
                        i--;
                        continue;
                    }
                    else if (ExtensionString.ToTrimLower(lowercolname.Left(1)) == "y")
                    {
                        isxy = Math.Max(isxy, lowercolname.RemoveLeft("y").ToInteger());
                    }
                }
                //그룹 sum을 contains하면서 그룹에 중복 데이타가 있으면 합 되도록
                if (chart.YSumFieldName != null)
                {
                    // Summary titles are appended to the configured field titles to form
                    // YisFieldTitleResult.
                    List<string> fieldname = chart.YisFieldTitle.ToList();


                    int dtcolCount = isxy;

                    for (int i = 0; i < chart.YSumFieldName.Length; i++)
                    {
                        dtcolCount++;
                        ret.Columns.Add(new System.Data.DataColumn("Y" + dtcolCount, chart.YSumFieldType[i].Type));
                        fieldname.Add(chart.YSumFieldTitle[i]);

                    }

                    for (int x = 0; x < ret.Rows.Count; x++)
                    {
                        var rowdata = ret.Rows[x];

                        dtcolCount = isxy;

                        for (int i = 0; i < chart.YSumFieldName.Length; i++)
                        {
                            dtcolCount++;
                            YSumCommand opt = chart.YSumFieldCommand[i];
                            //우선 처리 y1+y2+y3
                            string[] ysumf = chart.YSumFieldName[i].RemoveLeft("(").RemoveRight(")").RemoveRight(",").Split(',');

                            double ysum = 0;
                            double ycnt = 0;
                            double ymax = 0;
                            double ymin = 2342342344234.0024;
                            // This path skips only NaN cells, and a MIN with nothing counted
                            // writes the no-data value for yType rather than 0.
                            for (int k = 0; k < ysumf.Length; k++)
                            {
                                //우선 처리 y1+y2+y3
                                double dvalue = ExtensionObject.ToDouble(rowdata[ysumf[k]]);
                                if (!double.IsNaN(dvalue))
                                {
                                    ysum += dvalue;
                                    ymax = Math.Max(ymax, dvalue);
                                    ymin = Math.Min(ymin, dvalue);

                                    ycnt += 1;
                                }
                            }
                            if (opt == YSumCommand.SUM)
                            {
                                rowdata["Y" + dtcolCount] = ysum;
                            }
                            else if (opt == YSumCommand.AVG)
                            {
                                rowdata["Y" + dtcolCount] = ysum / ycnt;
                            }
                            else if (opt == YSumCommand.MAX)
                            {
                                rowdata["Y" + dtcolCount] = ymax;
                            }
                            else if (opt == YSumCommand.MIN)
                            {
                                if (ymin == 2342342344234.0024) rowdata["Y" + dtcolCount] = GetChartNonData(yType);
                                else rowdata["Y" + dtcolCount] = ymin;
                            }
                        }
                    }
                    chart.YisFieldTitleResult = fieldname.ToArray();
                }

                #endregion
            }
            // Both paths end in ProcessDataTableAfter, which trims rows, rewrites X and applies
            // the Y formula on the reshaped table.
            ret = ProcessDataTableAfter(chart, ret, doRealChart);
            return ret;
        }

        //차트 포멧 널값
        public object GetChartNonData(System.Type m_YType)
        {
            // Returns the marker for an empty Y cell of a column type: NaN for double and float, 0
            // for int and long, and null for any other type.
            object ret = null;

            if (m_YType == typeof(double))
            {
                ret = Double.NaN;
            }
            else if (m_YType == typeof(float))
            {
                ret = Single.NaN;
            }
            else if(m_YType == typeof(int) || m_YType == typeof(Int32) || m_YType == typeof(Int64))
            {
                ret = 0;
            }
            return ret;
        }

        /// <summary>
        /// Counterpart of GetChartNonData. NaN counts as no data for double and float columns, and
        /// 0 counts as no data for integer columns, so a real zero there is treated as missing. Any
        /// other type, including null, returns false.
        /// </summary>
        public bool isChartNoneData(System.Type m_YType, object data)
        {
            bool ret = false;

            if (m_YType == typeof(double) && ExtensionObject.ToDouble(data).Equals(Double.NaN))
            {
                ret = true;
            }
            else if (m_YType == typeof(float) && ExtensionObject.ToFloat(data).Equals(Single.NaN))
            {
                ret = true;
            }
            else if ( (m_YType == typeof(int) || m_YType == typeof(Int32) || m_YType == typeof(Int64)) && ExtensionObject.ToInteger(data) == 0)
            {
                ret = true;
            }
            return ret;
        }
        #endregion
        #region CheckRealTimeMax
        /// <summary>
        ///  CheckRealTimeMax : DT의 갯수가 넘치면 제거
        /// </summary>
        /// <param name="chart"></param>
        /// <param name="dt"></param>
        /// <returns></returns>
        public int CheckRealTimeMax(ChartConfig chart, System.Data.DataTable dt)
        {
            // Removes rows from the front until at most RealTImeMaxX remain and returns how many
            // were removed; a limit of 0 or less disables it. E.g. a limit of 100 with 103 rows
            // removes index 0 three times and returns 3.
            int ret = 0;

            if (chart.RealTImeMaxX <= 0) return ret;
            if (dt.Rows.Count > chart.RealTImeMaxX)
            {
                for (var row = 0; row < dt.Rows.Count; row++)
                {
                    var DR = dt.Rows[row];
                    if (dt.Rows.Count > chart.RealTImeMaxX)
                    {
                        ret++;
                        dt.Rows.RemoveAt(row);
                        row--;
                    }
                    else
                    {
                        break;
                    }
                }
            }

            return ret;
        }
        #endregion
        /// <summary>
        /// Serializes a chart table into Highcharts fragments: cate collects quoted X categories,
        /// and data holds one writer per Y column with point objects. MaxY is the highest number
        /// after a Y prefix among column names. m_YType is the type of the first y or y1 column and
        /// decides how no-data cells are detected.
        /// </summary>
        public HiChartString MakeHiChartDatas(ChartConfig chart, System.Data.DataTable dt ,Func<string, string, string> RLoad = null)
        {
            HiChartString ret = new HiChartString();
            ret.MaxY = 0;
            ret.m_YType = null;
            for (int i = 0; i < dt.Columns.Count; i++)
            {
                int yx = ExtensionString.ToInteger(dt.Columns[i].ColumnName.RemoveLeft("Y"));
                string t = ExtensionString.ToTrimLower(dt.Columns[i].ColumnName);
                if (t == "y" || t == "y1")
                    if (ret.m_YType == null)
                        ret.m_YType = dt.Columns[i].DataType;
                ret.MaxY = Math.Max(ret.MaxY, yx);
            }

            ret.cate = new System.IO.StringWriter();
            ret.data = null;
            // With no Y columns data stays null, and no series text is produced.
            if (ret.MaxY > 0)
            {
                ret.data = new System.IO.StringWriter[ret.MaxY];
                for (int i = 0; i < ret.data.Length; i++)
                    ret.data[i] = new System.IO.StringWriter();
            }
            ret.isAllPieType = false;
            // isAllPieType becomes true as soon as any series up to MaxY maps to pie (Pie or
            // Doughnut). Then every point carries its x name and is sliced, and label formats get
            // a {point.x} prefix.
            for (int i = 1; i <= ret.MaxY; i++)
            {
                SeriesChartType currentType = SeriesChartType.Line;
                if (chart.YChartType != null)
                    if (chart.YChartType.Length >= i)
                        currentType = chart.YChartType[i - 1];
                //highchart만 형식에 맞게 Type을 바꾼다.
                string ChartType = "";
                switch (currentType)
                {
                    case SeriesChartType.Line:
                        ChartType = currentType.ToTrimLower(); 
                        break;
                    case SeriesChartType.Bar:
                        ChartType = currentType.ToTrimLower();
                        break;
                    case SeriesChartType.Column:
                        ChartType = currentType.ToTrimLower();
                        break;
                    case SeriesChartType.Pie:
                        ChartType = currentType.ToTrimLower();
                        break;
                    case SeriesChartType.Doughnut:
                        ChartType = "pie";
                        break;
                    default:
                        //현재 지원하지 않는 타입의 경우 디폴트 라인차트로 하이차트변환
                        ChartType = "line";
                        break;
                }
                if (ChartType == "pie")
                {
                    ret.isAllPieType = true;
                    break;
                }
            }
            for (int row = 0; row < dt.Rows.Count; row++)
            {
                var DR = dt.Rows[row];
                ret.cate.Write("'" + JsQuote(ExtensionObject.ToTrim(DR["x"])) + "',");
                for (int i = 1; i <= ret.MaxY; i++)
                {
                    // A no-data cell becomes JavaScript null, which keeps the category slot
                    // without drawing a point.
                    if (ixlaVel.Chart.isChartNoneData(ret.m_YType, DR["Y" + i]))
                    {
                        ret.data[i - 1].Write("null,");
                    }
                    else
                    {
                        string ydatayformat = "";
                        if (chart.YChartFormat != null)
                            if (chart.YChartFormat.Length >= i)
                            {
                                string format = chart.YChartFormat[i - 1];
                                // A .NET-style number format containing # becomes a Highcharts
                                // format. Digits after the point set the decimals, and text after
                                // a space becomes a suffix, e.g. '#,##0.00 kg' gives
                                // '{point.y:,.2f} kg'. Formats without # pass through unchanged.
                                if (format.indexOfEx("#") >= 0)
                                {
                                    int pointcount = 0;
                                    string headstr = "";
                                    bool ispoint = false;
                                    bool isheadstr = false;
                                    string headspace = "";
                                    for (int format01 = 0; format01 < format.Length; format01++)
                                    {
                                        string nowstr = format.Substring(format01, 1);
                                        if (nowstr == ".")
                                        {
                                            ispoint = true;
                                        }
                                        else if (isheadstr == false && (nowstr == " " || (nowstr != "." && nowstr != "," && nowstr != "0" && nowstr != "#")))
                                        {
                                            if (nowstr == " ")
                                                headspace = " ";
                                            isheadstr = true;
                                        }
                                        else
                                        {
                                            if (isheadstr == true)
                                            {
                                                headstr += nowstr;
                                            }
                                            else
                                            {
                                                if (ispoint == true)
                                                {
                                                    pointcount++;
                                                }
                                            }
                                        }
                                    }
                                    format = "{point.y:,." + pointcount.ToString() + "f}" + headspace + headstr;
                                }
                                if (ret.isAllPieType)
                                    format = "{point.x} " + format;

                                ydatayformat = format;
                            }
                        string ydataShown = "true";

                        // Label visibility comes from YChartIsValueShown when configured and
                        // defaults to true. When RLoad is given, it receives a key such as
                        // YChartIsValueShown2 and that default, and returns the value actually
                        // used.
                        if (chart.YChartIsValueShown != null && chart.YChartIsValueShown.Length >= i)
                        {
                            if (RLoad == null)
                                ydataShown = chart.YChartIsValueShown[i - 1].ToTrimLower();
                            else
                                ydataShown = RLoad("YChartIsValueShown" + i, chart.YChartIsValueShown[i - 1].ToTrimLower());
                        }
                        else
                        {
                            if (RLoad != null)
                                ydataShown = RLoad("YChartIsValueShown" + i, "true");
                        }

                        ret.data[i - 1].WriteLine("{");
                        if (ret.isAllPieType)
                        {
                            ret.data[i - 1].WriteLine("x: '" + JsQuote(ExtensionObject.ToTrim(DR["x"])) + "',");
                            ret.data[i - 1].WriteLine("sliced: true,");
                        }
                        // Each point is written as an object with y and dataLabels followed by a
                        // comma; MakeHiChartHtml strips the final comma when it assembles the
                        // series array.
                        ret.data[i - 1].WriteLine("y: " + DR["Y" + i].ToString() + ",");
                        ret.data[i - 1].WriteLine("dataLabels:{");
                        if (ydataShown != "" && ydatayformat != "")
                        {
                            ret.data[i - 1].WriteLine("enabled:" + ydataShown + ",");
                            ret.data[i - 1].WriteLine("format:'" + ydatayformat + "'");
                        }
                        else if (ydataShown != "" && ydatayformat == "")
                        {
                            ret.data[i - 1].WriteLine("enabled:" + ydataShown);
                        }
                        ret.data[i - 1].WriteLine("}");
                        ret.data[i - 1].WriteLine("},");
                    }
                }
            }
            return ret;
        }

        /// <summary>
        /// Produces the Highcharts page from MakeHiChartDatas output. fromWeb false gives a full
        /// HTML document with local script paths; true gives only script tags, the script block and
        /// container divs for embedding, with site-relative paths. RExist and RLoad, when given,
        /// let stored settings override colors, Y limits and label visibility.
        /// </summary>
        public string MakeHiChartHtml(bool isRealTime , ChartConfig chart, HiChartString chartstr, string DateDescString, Func<string, bool> RExist = null, Func<string, string, string> RLoad = null,bool fromWeb = false) {
            System.IO.StringWriter sx = new System.IO.StringWriter();

            string chartname = "";
            string chartsub = "";
            // The subtitle is the date description in parentheses; real-time charts get +실시간
            // appended inside them.
            if (isRealTime) {
                chartname = chart.ChartName;
                chartsub = "(" + DateDescString +"+실시간)";
            }
            else {
                chartname = chart.ChartName;
                chartsub = "(" + DateDescString + ")";
            }
            if (!fromWeb)
            {
                sx.WriteLine("<!DOCTYPE html>");
                sx.WriteLine("<html lang=\"en\" xmlns=\"http://www.w3.org/1999/xhtml\">");
                sx.WriteLine("<head>");
                sx.WriteLine("    <meta http-equiv=\"X-UA-Compatible\" content=\"IE=9\"/>");
                sx.WriteLine("\t<meta http-equiv=\"Content-Type\" content=\"text/html; charset=utf-8\"/>");
                sx.WriteLine("\t<title>" + chartname + chartsub + "</title>");
                sx.WriteLine("");
            }
            var jqpath = "c:/fenbemex/web/js/";
            if (fromWeb == true)
                jqpath = "/include/JQuery/";
            sx.WriteLine("\t  <script type=\"text/javascript\" src=\"" + jqpath + "jquery-1.8.2.min.js\"></script>");
            sx.WriteLine("    <script type=\"text/javascript\" src=\"" + jqpath + "highcharts.js\"></script>");
            sx.WriteLine("    <script type=\"text/javascript\" src=\"" + jqpath + "modules/exporting.js\"></script>");
            // A non-default theme adds a script named after the enum value under the themes
            // folder.
            if (chart.HighChartThema == HighChartThema.Default)
            {

            }
            else
            {
                sx.WriteLine("    <script type=\"text/javascript\" src=\"" + jqpath + "themes/" + chart.HighChartThema.ToString() + ".js\"></script>    ");
            }
            sx.WriteLine("\t<script type=\"text/javascript\">");
            sx.WriteLine("\t    var chart = null;");
            sx.WriteLine("\t    var chartcategory = null;");
            sx.WriteLine("\t    var chartdata = null;");
            sx.WriteLine("\t\t$(document).ready(");
            sx.WriteLine("            function () {");
            // The chart is created at width and height 0 and sized right after by AutoResize,
            // which runs again on every window resize.
            sx.WriteLine("                chart = new Highcharts.Chart({");
            sx.WriteLine("                    chart: {");
            sx.WriteLine("                        animation: false,");
            sx.WriteLine("                        renderTo: 'container',");
            sx.WriteLine("                        zoomType: 'xy',");
            sx.WriteLine("                        width: 0,");
            sx.WriteLine("                        height:0,");
            sx.WriteLine("                        type: 'line'            //기본 라인");
            sx.WriteLine("                    },");
            sx.WriteLine("                    title: {");
            // Single quotes in titles become double quotes so the text stays inside the
            // single-quoted JavaScript literal.
            sx.WriteLine("                        text: '" + chartname.ReplaceEx("'", "\"", false) + "'");
            sx.WriteLine("                    },");
            sx.WriteLine("                    subtitle: {");
            sx.WriteLine("                        text: '" + chartsub.ReplaceEx("'", "\"", false) + "'");
            sx.WriteLine("                    },");
            sx.WriteLine("                    colors: [");
                System.IO.StringWriter colorlist = new System.IO.StringWriter();
                int ntest = 0;
                if(chart.YChartColor != null)
                    ntest = chart.YChartColor.Length;
                // One color per slot, up to the larger of MaxY and the configured color count. A
                // configured color is taken as its ARGB value, optionally replaced through RLoad
                // with key YChartColorN, and rendered as an HTML color; slots without a configured
                // color get black.
                for (int i = 1; i <= Math.Max(chartstr.MaxY, ntest); i++)
                {
                    if (chart.YChartColor != null && chart.YChartColor.Length >= i)
                    {
                        bool isExist = false;
                        if (RExist != null)
                            isExist = RExist("YChartColor" + i);
                        int ychartcolor = 0;
                        if (RLoad != null)
                        {
                            ychartcolor = RLoad("YChartColor" + i, chart.YChartColor[i - 1].ToArgb().ToString()).ToInteger();
                        }
                        else {
                            ychartcolor = chart.YChartColor[i - 1].ToArgb();
                        }
                        colorlist.Write("'" + System.Drawing.ColorTranslator.ToHtml(System.Drawing.Color.FromArgb(ychartcolor)) + "',");
                    }
                    else
                        colorlist.Write("'#000000',");
                }

                sx.WriteLine(colorlist.ToTrim("").RemoveRight(","));
                sx.WriteLine("                    ],");
                sx.WriteLine("                    xAxis: {");
                sx.WriteLine("                        categories: [" + chartstr.cate.ToTrim("").RemoveRight(",") + "],");
                sx.WriteLine("                        title: {");
                // An empty axis title writes enabled: false instead of a text entry.
                if (chart.XFieldTitle == "")
                {
                    sx.WriteLine("                          enabled: false,");
                }
                else
                    sx.WriteLine("                            text: '" + chart.XFieldTitle.Replace("'","\"") + "',");
                sx.WriteLine("                        }");
                sx.WriteLine("                    },");
                sx.WriteLine("                    yAxis: {");
                sx.WriteLine("                        title: {");
                if (chart.YFieldTitle == "")
                {
                    sx.WriteLine("                          enabled: false,");
                }
                else
                    sx.WriteLine("                            text: '" + chart.YFieldTitle.Replace("'", "\"") + "'");
                sx.WriteLine("                        },");
                sx.WriteLine("                        labels: {");
                sx.WriteLine("                        },");
                // YChartPlotArea adds one shaded band from YChartPlotMin to YChartPlotMax,
                // labelled only when YChartPlotTitle is not blank.
                if (chart.YChartPlotArea)
                {
                    sx.WriteLine("                    plotBands: [{ ");
                    sx.WriteLine("                      from: " + chart.YChartPlotMin.ToString() + ",");
                    sx.WriteLine("                      to: " + chart.YChartPlotMax.ToString() + ",");
                    sx.WriteLine("                      color: '" + chart.YChartPlotBackColor.ColorHtml + "',");
                    if (ExtensionString.ToTrim(chart.YChartPlotTitle) != "")
                    {
                        sx.WriteLine("                  label: {");
                        sx.WriteLine("                      text: '" + chart.YChartPlotTitle.Replace("'", "\"") + "',");
                        sx.WriteLine("                      style: {");
                        sx.WriteLine("                          color: '" + chart.YChartPlotColor.ColorHtml + "'");
                        sx.WriteLine("                      }");
                        sx.WriteLine("                  }");
                    }
                    sx.WriteLine("                    }],");
                }
                // YChartAuto leaves max, tickInterval and min null so Highcharts scales itself.
                // Otherwise the values come from RLoad or the config, and any NaN returned through
                // RLoad becomes 0.
                if (chart.YChartAuto)
                {
                    sx.WriteLine("                        max: null,");
                    sx.WriteLine("                        tickInterval: null,");
                    sx.WriteLine("                        min: null,");
                }
                else
                {
                    double YChartMax = 0;
                    double YChartMin = 0;
                    double YChartStep = 0;
                    if (RLoad != null)
                    {
                        YChartMax = ExtensionString.ToDouble(RLoad("YChartMax", chart.YChartMax.ToString()));
                        if (double.IsNaN(YChartMax)) YChartMax = 0;
                        YChartMin = ExtensionString.ToDouble(RLoad("YChartMin", chart.YChartMin.ToString()));
                        if (double.IsNaN(YChartMin)) YChartMin = 0;
                        YChartStep = ExtensionString.ToDouble(RLoad("YChartStep", chart.YChartStep.ToString()));
                        if (double.IsNaN(YChartStep)) YChartStep = 0;
                    }
                    else
                    {
                        YChartMax = chart.YChartMax.ToDouble();
                        YChartMin = chart.YChartMin.ToDouble();
                        YChartStep = chart.YChartStep.ToDouble();
                    }
                    sx.WriteLine("                        max: " + YChartMax.ToString() + ",");
                    sx.WriteLine("                        tickInterval: " + YChartStep.ToString() + ",");
                    sx.WriteLine("                        min: " + YChartMin.ToString() + ",");
                }
                sx.WriteLine("                    },");
                sx.WriteLine("                    tooltip: {");
                sx.WriteLine("                    },");
                sx.WriteLine("                    legend: {");
                sx.WriteLine("                        layout: 'vertical',");
                sx.WriteLine("                        align: 'right',");
                sx.WriteLine("                        verticalAlign: 'middle',");
                sx.WriteLine("                        borderWidth: 0");
                sx.WriteLine("                    },");
                sx.WriteLine("                    plotOptions: {");
                sx.WriteLine("                        series: {");
                sx.WriteLine("                            enabled: true,");
                sx.WriteLine("                            enableMouseTracking: true");//마우스 커서 인식 여부
                sx.WriteLine("                        }");
                sx.WriteLine("                    },");
                sx.WriteLine("");
                sx.WriteLine("                    series: [");
                // One series per Y column in column order. The name is read from
                // chart.YisFieldTitleResult, so that array needs at least MaxY entries;
                // ProcessDataTable sets it for the columns it builds.
                for (int i = 1; i <= chartstr.MaxY; i++)
                {
                    SeriesChartType currentType = SeriesChartType.Line;
                    if (chart.YChartType != null)
                        if (chart.YChartType.Length >= i)
                            currentType = chart.YChartType[i - 1];

                    //highchart만 형식에 맞게 Type을 바꾼다.
                    string ChartType = "";
                    switch (currentType)
                    {
                        case SeriesChartType.Line:
                            ChartType = currentType.ToTrimLower();
                            break;
                        case SeriesChartType.Bar:
                            ChartType = currentType.ToTrimLower();
                            break;
                        case SeriesChartType.Column:
                            ChartType = currentType.ToTrimLower();
                            break;
                        case SeriesChartType.Pie:
                            ChartType = currentType.ToTrimLower();
                            break;
                        case SeriesChartType.Doughnut:
                            ChartType = "pie";
                            break;
                        default:
                            //현재 지원하지 않는 타입의 경우 디폴트 라인차트로 하이차트변환
                            ChartType = "line";
                            break;
                    }
                    sx.WriteLine("                        {");
                    sx.WriteLine("                            name: '" + chart.YisFieldTitleResult[i - 1].Replace("'", "\"") + "',");
                    sx.WriteLine("                            connectNulls: true,");
                    sx.WriteLine("                            type: '" + ChartType + "',");
                    sx.WriteLine("                            data: [" + chartstr.data[i - 1].ToTrim("").RemoveRight(",") + "]");
                    // Series objects are separated by commas, with none after the last.
                    if (i != chartstr.MaxY)
                    {
                        sx.Write("                        },");
                    }
                    else
                    {
                        sx.Write("                        }");
                    }
                }
                sx.WriteLine("                    ]");

                sx.WriteLine("                });");
                sx.WriteLine("");
                sx.WriteLine("                AutoResize();");
                sx.WriteLine("            }");
                sx.WriteLine("        );");
                sx.WriteLine("");
                sx.WriteLine("\t\t$(window).resize(function () {");
                sx.WriteLine("\t\t    AutoResize();");
                sx.WriteLine("\t\t});");
                sx.WriteLine("");
                sx.WriteLine("\t\tfunction AutoResize() {");
                sx.WriteLine("\t\t    if (chart != undefined && chart != null)");
                sx.WriteLine("\t\t    {");
                // Embedded in the web page the chart takes half the window height; stand-alone it
                // fills the window less 5 pixels.
                if (fromWeb == true)
                    sx.WriteLine("\t\t    chart.setSize($(container).width() - 5, ($(window).height()/2), true);");
                else
                    sx.WriteLine("\t\t    chart.setSize($(container).width() - 5, $(window).height() - 5, true);");
                sx.WriteLine("\t\t    }");
                sx.WriteLine("\t\t}\t\t");
                sx.WriteLine("");
                // ChartRedraw and SetSeriesVisible(index, visible) are page functions the host can
                // call, e.g. SetSeriesVisible(0, false) hides the first series.
                sx.WriteLine("\t\tfunction ChartRedraw() {");
                sx.WriteLine("\t\t    if (chart != undefined && chart != null)");
                sx.WriteLine("\t\t        chart.redraw();");
                sx.WriteLine("\t\t}\t\t");
                sx.WriteLine("");
                sx.WriteLine("\t\tfunction SetSeriesVisible(y, vis) {");
                sx.WriteLine("\t\t    if (chart != undefined && chart != null)");
                sx.WriteLine("\t\t        chart.series[y].setVisible(vis);");
                sx.WriteLine("\t\t}\t\t");
                sx.WriteLine("\t\t    ");
                sx.WriteLine("    </script>");
                if (!fromWeb)
                {
                    sx.WriteLine("</head>");
                    sx.WriteLine("<body style=\"padding:2px;margin:0px;\">");
                }
                sx.WriteLine("    <div id=\"blankarea\" style=\"display:none;\"></div>");
                sx.WriteLine("    <div id=\"container\" style=\"width: 100%; height: 100%; background-color:white;\"></div>");
                if (!fromWeb)
                {
                    sx.WriteLine("</body>");
                    sx.WriteLine("</html>");
                }
            sx.WriteLine("");
            return sx.ToTrim("");

        }
        /// <summary>
        /// Builds a two-element range relative to the current time without rounding. Current-period
        /// types set only the start to now. Prev types set the end to now and the start Prev units
        /// earlier, e.g. PrevHour with 3 spans from three hours ago to now. TodayRange, FromRange
        /// and any other type leave both at default(DateTime).
        /// </summary>
        public DateTime[] SetDataByPrevData(DatePeriodType DateType ,int Prev)
        {
            System.DateTime[] ret = new System.DateTime[2];
            System.Type dateType = typeof(DateTime);
            switch (DateType)
            {
                case DatePeriodType.Hour:
                    ret[0] = System.DateTime.Now;
                    break;
                case DatePeriodType.Day:
                    ret[0] = System.DateTime.Now;
                    break;
                case DatePeriodType.Week:
                    ret[0] = System.DateTime.Now;
                    break;
                case DatePeriodType.Month:
                    ret[0] = System.DateTime.Now;
                    break;
                case DatePeriodType.Year:
                    ret[0] = System.DateTime.Now;
                    break;
                case DatePeriodType.PrevHour:
                    ret[1] = System.DateTime.Now;
                    ret[0] = ret[1].AddHours((double)(-Prev));
                    break;
                case DatePeriodType.PrevDay:
                    ret[1] = System.DateTime.Now;
                    ret[0] = ret[1].AddDays((double)(-Prev));
                    break;
                case DatePeriodType.PrevMonth:
                    ret[1] = System.DateTime.Now;
                    ret[0] = ret[1].AddMonths(-Prev);
                    break;
                case DatePeriodType.PrevYear:
                    ret[1] = System.DateTime.Now;
                    ret[0] = ret[1].AddYears(-Prev);
                    break;
                case DatePeriodType.TodayRange:
                    break;
                case DatePeriodType.FromRange:
                    break;
            }
            return ret;
        }
    }
}
