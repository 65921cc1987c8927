/*
 * Shows a dialog that asks for a start and end number and, on confirm, turns them into a list of
 * consecutive integers. Load must run first. It sets both editors' allowed range from the device
 * count of the logging item matching the trend, and sets the default values. The OK handler checks
 * the pair and fills Keys only when Start is below End, then closes with DialogResult true. The
 * caller reads Keys after that.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Input;
using sydetro;
using sydetro.Type;
using LibrarySolution;
using static sydetro.iasm;

namespace ClientSolution
{
    /// <summary>
    /// FrmGraphicLoggingTrendMulitCopy.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class FrmGraphicLoggingTrendMulitCopy
    {
        MainWindow main = (MainWindow)PROJECTDEFINE.ClientMain;
        /// <summary>
        /// Stays empty unless OK succeeds, then holds Start through End inclusive.
        /// </summary>
        public List<int> Keys = new List<int>();

        public FrmGraphicLoggingTrendMulitCopy()
        {
            InitializeComponent();
        }

        public void Load(ProjectData Pdata, GraphicLoggingTrend LoggingData)
        {
            bool isLoggingValue = true;
            LoggingItem LoggingValue = null;

            // Both editors fall back to the range 1..256 when there are no log items or none has
            // the trend's LoggingIndex.
            if (Pdata.Logging.LogItems == null)
                isLoggingValue = false;
            else
            {
                LoggingValue = Pdata.Logging.LogItems.Find(@Check => @Check.LoggingIndex == LoggingData.LoggingIndex);
                if (LoggingValue == null)
                    isLoggingValue = false;
            }

            if (isLoggingValue)
            {
                txtexStart.NumberArea = new double[] { 1, LoggingValue.DefaultSetting.DeviceCount };
                txtexEnd.NumberArea = new double[] { 1, LoggingValue.DefaultSetting.DeviceCount };
            }
            else
            {
                txtexStart.NumberArea = new double[] { 1, 256 };
                txtexEnd.NumberArea = new double[] { 1, 256 };
            }
            // 1 and 2 are the smallest pair that passes the check on confirm, since equal values
            // are rejected.
            txtexStart.Text = "1";
            txtexEnd.Text = "2";
        }

        private void btnokay_Click(object sender, MouseButtonEventArgs e)
        {
            int Start = txtexStart.Text.ToInteger();
            int End = txtexEnd.Text.ToInteger();
            // Equal or reversed values show an error and keep the dialog open, with Keys
            // untouched.
            if (Start == End)
            {
                MessageBoxEx.Show(Module.GetAppResource("__SYS_1907", "시작 및 끝 값은 같을 수 없습니다."), MessageBoxButton.OK, MessageBoxImage.Error);
            }
            else if (Start > End)
            {
                MessageBoxEx.Show(Module.GetAppResource("__SYS_1908", "시작이 끝값 보다 클 수 없습니다."), MessageBoxButton.OK, MessageBoxImage.Error);
            }
            else
            {
                // The upper bound is inclusive: Start 3 and End 5 add 3, 4 and 5.
                for (int i = Start; i < End + 1; i++)
                    Keys.Add(i);

                DialogResult = true;
                Close();
            }
        }

        private void btncancel_Click(object sender, MouseButtonEventArgs e)
        {
            // Cancelling leaves Keys empty, so the caller should use it only on a true result.
            DialogResult = false;
            Close();
        }

        private void btnReset_Click(object sender, MouseButtonEventArgs e)
        {

        }
    }
}
