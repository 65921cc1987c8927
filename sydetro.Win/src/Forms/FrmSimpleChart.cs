using System.Collections.Generic;
using System.Windows.Forms;
using sydetro.Type;
using sydetro.Win.Tool.UI;

namespace sydetro.Win.Forms
{
    /// <summary>
    /// Shows series in a SimpleChart filling the window (FormsMain.ShowSimpleChartWindow).
    /// </summary>
    public class FrmSimpleChart : Form
    {
        public object TAGDATA = null;
        public SimpleChart Chart;

        /// <summary>
        /// Wraps the single series in a one-element list and defers to the list constructor, so
        /// both overloads build the form the same way.
        /// </summary>
        public FrmSimpleChart(string title, Series SeriesData, FormWindowState winstate)
            : this(title, new List<Series>() { SeriesData }, winstate)
        {
        }

        public FrmSimpleChart(string title, List<Series> SeriesData, FormWindowState winstate)
        {
            this.Chart = new SimpleChart();
            // Fill docking keeps the chart sized to the client area whenever the window is
            // resized.
            this.Chart.Dock = DockStyle.Fill;
            this.Controls.Add(this.Chart);
            this.Text = title;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.WindowState = winstate;
            this.Chart.Datas = SeriesData;
        }
    }
}
