/*
 * Edits one address entry of a logging trend: the logging index, line dash, line colour and the
 * two warning colours. Load stores the project and trend, fills Data from the given entry and
 * limits its index to the matching logging item's device count. It then gives each editor a change
 * handler that writes straight into Data, and after that sets the editor's starting text. Data
 * therefore tracks every edit as it happens. OK and Cancel only set DialogResult, which tells the
 * caller whether to take Data.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Input;
using DevExpress.Xpf.Editors;
using LibrarySolution;
using sydetro.Type;
using sydetro;
using static sydetro.iasm;

namespace ClientSolution
{
    /// <summary>
    /// FrmGraphicLoggingTrend_Address.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class FrmGraphicLoggingTrend_Address
    {
        MainWindow main = (MainWindow)PROJECTDEFINE.ClientMain;

        private ProjectData Pdata;
        private GraphicLoggingTrend LoggingData;
        private LoggingItem LoggingValue;

        public GraphicLoggingAddressInfo Data = new GraphicLoggingAddressInfo();
        string Text_Logging = Module.GetAppResource("__SYS_0376", "로깅");    // 로깅
        string Text_Number = Module.GetAppResource("__SYS_0552", "번");      // 번

        public FrmGraphicLoggingTrend_Address()
        {
            InitializeComponent();
        }
        public void Load(GraphicLoggingTrend m_LoggingData, ProjectData m_Pdata, GraphicLoggingAddressInfo _Data, List<DeviceCodeArea> Type,
            bool isUpdate, bool isWarning)
        {
            Pdata = m_Pdata;
            LoggingData = m_LoggingData;
            Data = sydetro.iasm.Convert.CopyHwCommStruct(_Data);

            // When a logging item has the trend's LoggingIndex and a DefaultSetting, the index
            // editor is limited to 1..DeviceCount. Otherwise the editor's range is not changed
            // here.
            LoggingValue = Pdata.Logging.LogItems.Find(@Check => @Check.LoggingIndex == LoggingData.LoggingIndex);
            if (LoggingValue != null)
            {
                if (LoggingValue.DefaultSetting != null)
                {
                    txtexloggingIndex.NumberArea = new double[] { 1, LoggingValue.DefaultSetting.DeviceCount };
                    // A stored index outside the range resets to 1; for example, with DeviceCount
                    // 8 a stored 12 becomes 1.
                    if (txtexloggingIndex.NumberArea[0] <= Data.LoggingIndex && txtexloggingIndex.NumberArea[1] >= Data.LoggingIndex)
                    {

                    }
                    else
                    {
                        Data.LoggingIndex = 1;
                    }
                }
            }
            // Each index edit is cast to byte before storing. It then redraws the device-name text
            // from the trend's logging index and the chosen entry index.
            txtexloggingIndex.EventTextChanged = (e) =>
            {
                Data.LoggingIndex = (byte)e.Text.ToInteger();
                txtexDeviceName.Text = AddressFunc.LoggingIndexAddressDisplay(Pdata, LoggingData.LoggingIndex, Data.LoggingIndex);
            };
            txtexloggingIndex.Text = Data.LoggingIndex.ToString();

            // The dash list comes from GraphicRealTrendLineType, and the editor text carries the
            // enum's integer value both ways.
            txtexlinedash.ListData = COMMCODEINFO.GetCommCodeListNameValue(typeof(GraphicRealTrendLineType));
            txtexlinedash.EventTextChanged = (e) =>
            {
                Data.LineDash = (GraphicRealTrendLineType)e.Text.ToInteger();
            };
            txtexlinedash.Text = ((int)Data.LineDash).ToString();

            // Each colour editor stores its text as an ARGB string and converts it to and from
            // Data's colour fields.
            UIControlFunc.SETColorSelectedMode(txtexlinecolor, Pdata);
            txtexlinecolor.EventTextChanged = (e) =>
            {
                Data.LineColor = e.Text.ToStringARGBToColor();
            };
            txtexlinecolor.Text = Data.LineColor.ToSystemColorTransMediaColor();

            UIControlFunc.SETColorSelectedMode(txtexWarringUpColor, Pdata);
            txtexWarringUpColor.EventTextChanged = (e) =>
            {
                Data.WarningUpColor = e.Text.ToStringARGBToColor();
            };
            txtexWarringUpColor.Text = Data.WarningUpColor.ToSystemColorTransMediaColor();

            UIControlFunc.SETColorSelectedMode(txtexWarringDownColor, Pdata);
            txtexWarringDownColor.EventTextChanged = (e) =>
            {
                Data.WarningDownColor = e.Text.ToStringARGBToColor();
            };
            txtexWarringDownColor.Text = Data.WarningDownColor.ToSystemColorTransMediaColor();

            // Without warnings, both warning-colour editors are greyed out and disabled, but their
            // current colours stay in Data.
            if (!isWarning)
            {
                txtexWarringDownColor.IsEnabled = txtexWarringUpColor.IsEnabled = false;
                txtexWarringDownColor.Opacity = txtexWarringUpColor.Opacity = 0.5;
            }
        }
        private void btnokay_Click(object sender, MouseButtonEventArgs e)
        {
            // No copying happens here, since the handlers have already written each edit into
            // Data.
            DialogResult = true;
            Close();
        }

        private void btncancel_Click(object sender, MouseButtonEventArgs e)
        {
            // Data may already hold edits at this point, so the caller should ignore it when the
            // result is false.
            DialogResult = false;
            Close();
        }

        private void btnReset_Click(object sender, MouseButtonEventArgs e)
        {

        }
    }
}
