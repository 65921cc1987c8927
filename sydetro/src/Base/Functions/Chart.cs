/*
 * Fills a Windows Forms chart, and optionally a ListView grid, from a DataTable. Each distinct
 * value of a series column becomes a series, each distinct X value becomes a category point, and
 * the Y column supplies the values. DistinctTable turns a column's distinct values into a sorted
 * map from name to index. InitSeries binds chart series to those indexes, and DoChart uses both
 * maps to place each row at a fixed series and point position. InitChart resets the views before a
 * query, MakeChart builds a styled chart with no series, and the label helpers read or toggle
 * value labels across all series.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Windows.Forms.DataVisualization.Charting;
using System.Data;
using System.Linq;
using System.IO;

namespace sydetro.Base.Functions
{
    public class Chart : CBase
    {
        #region " 생성자 "
        public Chart() { }

        public Chart(CRoot pClass)
            : base(pClass)
        {
        }
        #endregion

        #region " 실행 "
        /// <summary>
        /// Returns true as soon as any series shows its values as labels; a chart with no series
        /// gives false.
        /// </summary>
        public bool PointLabelsVisible(System.Windows.Forms.DataVisualization.Charting.Chart chart1)
        {
            bool Visible = false;
            for (int s = 0; s < chart1.Series.Count; s++)
            {
                if (chart1.Series[s].IsValueShownAsLabel)
                {
                    Visible = true;
                    break;
                }
            }
            return Visible;
        }

        /// <summary>
        /// Sets every series to isVisible. Returns true only when at least one series changed and
        /// isVisible is true, so hiding labels returns false.
        /// </summary>
        public bool PointLabelsVisible(System.Windows.Forms.DataVisualization.Charting.Chart chart1, bool isVisible)
        {
            bool isChange = false;
            for (int s = 0; s < chart1.Series.Count; s++)
            {
                if (chart1.Series[s].IsValueShownAsLabel != isVisible)
                {
                    chart1.Series[s].IsValueShownAsLabel = isVisible;
                    isChange = isVisible;
                }
            }
            return isChange;
        }

        /// <summary>
        /// If any series shows labels, all labels are hidden and the control gets OnText; otherwise
        /// all are shown and it gets OffText. Returns true when labels were turned on.
        /// </summary>
        public bool SwitchPointLabel(System.Windows.Forms.DataVisualization.Charting.Chart chart1, Control tControl, string OnText, string OffText)
        {
            bool isChange = false;
            if (PointLabelsVisible(chart1))
            {
                isChange = false;
                PointLabelsVisible(chart1, false);
                tControl.Text = OnText;
            }
            else
            {
                isChange = true;
                PointLabelsVisible(chart1, true);
                tControl.Text = OffText;
            }
            return isChange;
        }

        /// <summary>
        /// Applies deftype when isDefaltType is true and restchart otherwise, to every series
        /// through the overload below.
        /// </summary>
        public void SetAllChartType(System.Windows.Forms.DataVisualization.Charting.Chart chart1, bool isDefaltType, SeriesChartType deftype, SeriesChartType restchart)
        {
            if (isDefaltType)
            {
                SetAllChartType(chart1, deftype);
            }
            else
            {
                SetAllChartType(chart1, restchart);
            }
        }

        public bool SetAllChartType(System.Windows.Forms.DataVisualization.Charting.Chart chart1, SeriesChartType type)
        {
            bool isChange = false;
            for (int s = 0; s < chart1.Series.Count; s++)
                chart1.Series[s].ChartType = type;
            return isChange;
        }

        /// <summary>
        /// Maps each distinct value of column to its rank in ascending order. Each value goes
        /// through ToTrim. When CheckLen is positive and the value is shorter, it is left-padded
        /// with CheckP up to CheckLen: CheckLen 3 turns "7" into "007". A value longer than
        /// CheckLen gives a negative len and stays unchanged. Distinctness is taken on the raw
        /// column, so two raw values that end up as the same string make SortedList.Add throw on
        /// the duplicate key.
        /// </summary>
        public SortedList<string, int> DistinctTable(System.Data.DataTable dt, string column, int CheckLen = 0, string CheckP = "0")
        {
            List<string> tmp = new List<string>();
            DataTable tmp1 = dt.DefaultView.ToTable(true, new string[] { column });
            for (int i = 0; i < tmp1.Rows.Count; i++)
            {
                string tmps = tmp1.Rows[i][0].ToTrim("");

                if (CheckLen > 0 && tmps.Length != CheckLen)
                {
                    int len = CheckLen - tmps.Length;

                    for (int j = 0; j < len; j++) tmps = CheckP + tmps;
                }

                tmp.Add(tmps);
            }

            tmp = System.Linq.Enumerable.ToList(System.Linq.Enumerable.OrderBy(tmp, q => q));

            SortedList<string, int> tmp1s = new SortedList<string, int>();
            // Keys arrive already sorted by the same default string comparer, so tmp1s.Count at
            // each Add is the key's rank; DoChart uses it as a series or point index.
            for (int i = 0; i < tmp.Count; i++) tmp1s.Add(tmp[i], tmp1s.Count);

            return tmp1s;
        }

        /// <summary>
        /// One shared font instance; InitChart compares by reference, so any other Font object on
        /// the list is replaced with this one.
        /// </summary>
        private Font ListFnt = new Font("Tahoma", 10);

        /// <summary>
        /// Hides and empties the list, hides the chart and removes all its series, and shows a
        /// blank NoDataLabel; list and NoDataLabel may be null.
        /// </summary>
        public void InitChart(Label NoDataLabel, System.Windows.Forms.DataVisualization.Charting.Chart chart1, ListView list)
        {
            // 데이타 조회 할 경우
            if (list != null)
            {
                if (list.Font != ListFnt) list.Font = ListFnt;
                list.Visible = false;
                list.Items.Clear();
            }
            chart1.Visible = false;
            chart1.Series.Clear();
            if (NoDataLabel != null)
            {
                NoDataLabel.Visible = true;
                NoDataLabel.Text = "";
            }
        }

        /// <summary>
        /// The series at index i is bound to the name whose map value is i, reusing existing series
        /// and adding new ones as needed. Series past the map's count are left in place. The name
        /// goes into AxisLabel, LegendText and Tag.
        /// </summary>
        private void InitSeries(System.Windows.Forms.DataVisualization.Charting.Chart chart1, SortedList<string, int> SeriesNames)
        {
            for (int i = 0; i < SeriesNames.Keys.Count; i++)
            {
                string s = SeriesNames.Keys[i];

                Series k = null;
                if (i < chart1.Series.Count)
                {
                    k = chart1.Series[i];
                }
                else
                {
                    k = new Series();
                    chart1.Series.Add(k);
                }

                k.BorderWidth = 2;
                k.AxisLabel = s;
                k.LegendText = s;
                k.Tag = s;
            }
        }

        /// <summary>
        /// Worked case: rows (A,Jan,1), (B,Jan,2) and (A,Feb,3) give the series map {A:0,B:1} and
        /// the X map {Feb:0,Jan:1}. Series A then ends with Feb=3 and Jan=1, and series B with
        /// Feb=0 and Jan=2. An empty f_SeriseTarget puts every row into one series named "Graph".
        /// </summary>
        public bool DoChart(Label NoDataLabel, System.Windows.Forms.DataVisualization.Charting.Chart chart1, ListView list, DataTable dt, string f_SeriseTarget, string f_XData, string f_YValue, string ValueFormat = "0.00")
        {
            bool isAns = false;

            DataView dv = dt.DefaultView;

            // Sorting by series first keeps each series' rows together, which the row loop needs
            // in order to start a new ListViewItem only when the name changes.
            if (f_SeriseTarget == "")
            {
                dv.Sort = f_XData + " asc";
            }
            else
            {
                dv.Sort = f_SeriseTarget + "," + f_XData + " asc";
            }

            if (NoDataLabel != null)
            {
                NoDataLabel.Text = "Drawing Chart";
                NoDataLabel.Visible = true;
            }

            chart1.Visible = false;
            if (list != null) list.Visible = false;

            string beforeitem = "";
            ListViewItem itemX = null;

            SortedList<string, int> sery_names = null;
            if (f_SeriseTarget == "")
            {
                sery_names = new SortedList<string, int>();
                sery_names.Add("Graph", sery_names.Count);
            }
            else
            {
                // CheckLen is not passed, so the keys match the trimmed names looked up in the row
                // loop; padding here would make those lookups miss.
                sery_names = DistinctTable(dt, f_SeriseTarget);
            }

            InitSeries(chart1, sery_names);

            // X축 데이타로 만들기
            SortedList<string, int> sery_names1 = DistinctTable(dt, f_XData);

            // 최대 자릿수 구하기: Tag Name 만큼 칸 채우기
            int maxlen = 0;
            // The longest X key length sets how many spaces follow "Series" in the first column
            // header, widening that column when headers are auto-sized.
            for (int j = 0; j < sery_names1.Keys.Count; j++)
            {
                maxlen = Math.Max(maxlen, sery_names1.Keys[j].Length);
            }
            StringWriter sw = new StringWriter();
            for (int j = 0; j < maxlen; j++) sw.Write(" ");
            string fixlen1 = "Series" + sw.ToString();

            // X축 기본 데이타 부여
            for (int i = 0; i < chart1.Series.Count; i++)
            {
                // Each series gets one point per X category at Y 0 in map order, so point index
                // equals the X key's map value and combinations absent from dt stay at 0.
                Series siri = chart1.Series[i];
                siri.Points.Clear();
                for (int j = 0; j < sery_names1.Values.Count; j++) siri.Points.AddXY(sery_names1.Keys[j], 0);
            }

            // List View 만들기
            if (list != null)
            {
                list.Columns.Clear();
                // Column 0 holds the series name and the following columns follow the X map order,
                // so column j+1 matches point j.
                ColumnHeader col_sery = new ColumnHeader(f_SeriseTarget);
                col_sery.Text = fixlen1;
                list.Columns.Add(col_sery);
                for (int j = 0; j < sery_names1.Values.Count; j++)
                {
                    ColumnHeader col1 = new ColumnHeader("X" + j.ToString());
                    col1.Text = sery_names1.Keys[j];
                    list.Columns.Add(col1);
                }
                list.Items.Clear();
            }

            int count = 0;
            while (count < dv.Count)
            {
                // Rows are read through dv, so they follow the sort set above rather than dt's own
                // order.
                DataRow dr = dv[count].Row;

                string seserName = "";
                if (f_SeriseTarget == "")
                {
                    seserName = "Graph";
                }
                else
                {
                    seserName = dr[f_SeriseTarget].ToTrim("");
                }
                string XData = dr[f_XData].ToTrim("");
                double YData = dr[f_YValue].ToDouble();

                // The indexer throws for a name missing from the map; names come from the same
                // column through the same ToTrim, so each row's name is present.
                Series serie = chart1.Series[sery_names[seserName]];
                if (serie != null)
                {
                    if (list != null && beforeitem != seserName)
                    {
                        itemX = new ListViewItem(seserName);
                        // A ListViewItem built with text already has one subitem, so this leaves
                        // cells up to index count+1, enough for YInex+1.
                        for (int j = 0; j < sery_names1.Values.Count + 1; j++)
                        {
                            itemX.SubItems.Add("");
                        }
                        list.Items.Add(itemX);
                        beforeitem = seserName;
                    }

                    // When several rows share a series and X value, the later one in sorted order
                    // overwrites the earlier in both the cell and the point.
                    int YInex = sery_names1[XData];
                    // ValueFormat affects only the list text; the chart point keeps the
                    // unformatted double.
                    if (list != null) itemX.SubItems[YInex + 1].Text = YData.ToString(ValueFormat);
                    serie.Points[YInex].SetValueY(YData);
                }

                count++;
            }

            // List 보여 주기
            if (list != null)
            {
                // Each column is sized to its header text, the padded "Series" header or an X
                // value.
                list.AutoResizeColumns(ColumnHeaderAutoResizeStyle.HeaderSize);
                list.Visible = true;
            }

            if (NoDataLabel != null) NoDataLabel.Visible = false;
            chart1.Visible = true;

            return isAns;
        }

        /// <summary>
        /// Returns a new chart docked to fill, with one area and one legend and no series; it is
        /// not added to any container here, and DoChart adds the series.
        /// </summary>
        public System.Windows.Forms.DataVisualization.Charting.Chart MakeChart()
        {
            System.Windows.Forms.DataVisualization.Charting.Chart chart1 = new System.Windows.Forms.DataVisualization.Charting.Chart();
            ChartArea chartArea1 = new ChartArea();
            Legend legend1 = new Legend();
            chartArea1.Area3DStyle.Rotation = 10;
            chartArea1.Area3DStyle.WallWidth = 5;
            chartArea1.AxisX.InterlacedColor = Color.FromArgb(249, 248, 242);
            chartArea1.AxisX.IntervalAutoMode = IntervalAutoMode.VariableCount;
            // Neither axis is forced to start at zero, so the ranges follow the data.
            chartArea1.AxisX.IsStartedFromZero = false;
            chartArea1.AxisX.LineColor = Color.Silver;
            chartArea1.AxisX.MajorGrid.LineColor = Color.Gainsboro;
            chartArea1.AxisX.MajorGrid.LineDashStyle = ChartDashStyle.Dash;
            chartArea1.AxisY.InterlacedColor = Color.FromArgb(255, 255, 249);
            chartArea1.AxisY.IntervalAutoMode = IntervalAutoMode.VariableCount;
            chartArea1.AxisY.IsInterlaced = true;
            chartArea1.AxisY.IsStartedFromZero = false;
            chartArea1.AxisY.LineColor = Color.Silver;
            chartArea1.AxisY.MajorGrid.LineColor = Color.Silver;
            chartArea1.AxisY.MajorTickMark.LineColor = Color.Gainsboro;
            chartArea1.AxisY.MinorGrid.LineColor = Color.Gainsboro;
            chartArea1.AxisY.MinorTickMark.LineColor = Color.Gainsboro;
            chartArea1.AxisY.MinorGrid.Enabled = true;
            chartArea1.BackColor = Color.White;
            chartArea1.BorderColor = Color.Silver;
            chartArea1.Name = "ChartArea1";
            chart1.ChartAreas.Add(chartArea1);
            legend1.BorderColor = Color.Gainsboro;
            legend1.Name = "Legend1";
            chart1.Legends.Add(legend1);
            chart1.Name = "chart1";
            chart1.SuppressExceptions = true;
            chart1.Dock = DockStyle.Fill;
            return chart1;
        }
        #endregion
    }
}
