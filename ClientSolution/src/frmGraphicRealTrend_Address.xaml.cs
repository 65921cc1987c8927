/*
 * Edits one address entry of a real-time trend: its device address, line dash, line color and the
 * two warning colors. Load fills each control from Data and attaches handlers that write every
 * edit straight back into Data, so the caller reads the result from Data after DialogResult true.
 * OK refuses to close until the address has a device name. The SET_GRAPHICREALTREND methods let
 * reference settings adjust the controls; they ignore null input and swallow any exception.
 */
#pragma warning disable CS1591

namespace ClientSolution
{
    using DevExpress.Xpf.Core;
    using sydetro;
    using sydetro.Type;
    using sydetro.Wpf.Tool.UI;
    using LibrarySolution;
    using System.Collections.Generic;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Input;
using static sydetro.iasm;
    
    
    /// <summary>
    /// FrmGraphicRealTrend_Address.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class FrmGraphicRealTrend_Address : DXWindow
    {
        
        private MainWindow main = ((MainWindow)(PROJECTDEFINE.ClientMain));
        
        /// <summary>
        /// Edited in place: each text box handler writes straight into this field, and Cancel does
        /// not undo those writes.
        /// </summary>
        public GraphicRealTrendAddressInfo Data;
        
        private ProjectData Pdata;
        
        /// <summary>
        /// Code list built from the GraphicRealTrendLineType enum for each new dialog, and
        /// SET_GRAPHICREALTREND_DEVICE_LINEDASH can replace it.
        /// </summary>
        private List<NameValue> LineDashListData = COMMCODEINFO.GetCommCodeListNameValue(typeof(GraphicRealTrendLineType));
        
        public FrmGraphicRealTrend_Address()
        {
            InitializeComponent();
        }
        
        public void Load(ProjectData m_Pdata, GraphicRealTrendAddressInfo m_Data, bool isWarning, byte CheckAddressSize)
        {
            Pdata = m_Pdata;
            Data = m_Data;
            this.txtexaddress.Load(Pdata, Data.AddressEx, CheckAddressSize);
            this.txtexlinedash.ListData = LineDashListData;
            // Line dash travels as the enum's integer in text form, so an entry whose text is 2
            // sets LineDash to (GraphicRealTrendLineType)2. The handler is attached before the
            // initial Text is assigned.
            this.txtexlinedash.EventTextChanged = delegate (TextBoxEx e)
            {
                this.Data.LineDash = ((GraphicRealTrendLineType)(e.Text.ToInteger()));
            };
            this.txtexlinedash.Text = this.Data.LineDash.ToInteger().ToString();
            // Colors travel as ARGB text: the handler parses the text into LineColor, and the line
            // after it formats the stored color back into text for display.
            this.txtexlinecolor.EventTextChanged = delegate (TextBoxEx e)
            {
                this.Data.LineColor = e.Text.ToStringARGBToColor();
            };
            this.txtexlinecolor.Text = this.Data.LineColor.ToSystemColorTransMediaColor();
            this.txtexWarringUpColor.EventTextChanged = delegate (TextBoxEx e)
            {
                this.Data.WarningUpColor = e.Text.ToStringARGBToColor();
            };
            this.txtexWarringUpColor.Text = this.Data.WarningUpColor.ToSystemColorTransMediaColor();
            this.txtexWarringDownColor.EventTextChanged = delegate (TextBoxEx e)
            {
                this.Data.WarningDownColor = e.Text.ToStringARGBToColor();
            };
            this.txtexWarringDownColor.Text = this.Data.WarningDownColor.ToSystemColorTransMediaColor();
            // isWarning switches both warning color boxes together, and their stored colors are
            // loaded into the boxes even when they are disabled.
            if (isWarning)
            {
                this.txtexWarringDownColor.IsEnabled = this.txtexWarringUpColor.IsEnabled = true;
            }
            else
            {
                this.txtexWarringDownColor.IsEnabled = this.txtexWarringUpColor.IsEnabled = false;
            }
        }
        
        private void btnokay_Click(object sender, MouseButtonEventArgs e)
        {
            // An address without a device name shows the message and keeps the dialog open; only a
            // named address closes it with DialogResult true.
            if (this.txtexaddress.GetDeviceName.IsNullOrEmpty())
            {
                MessageBoxEx.Show(Module.GetAppResource("__SYS_1913", "주소를 선택 해야 합니다.", "", "", ""), MessageBoxButton.OK, MessageBoxImage.Hand, -1, "", "", "", "", "", "", "");
            }
            else
            {
                DialogResult = true;
                Close();
            }
        }
        
        private void btncancel_Click(object sender, MouseButtonEventArgs e)
        {
            DialogResult = false;
            Close();
        }
        
        private void btnReset_Click(object sender, MouseButtonEventArgs e)
        {
        }
        
        /// <summary>
        /// A null argument returns at once, and any exception is swallowed without a message. The
        /// list goes by ref so RefTrans_Enum can replace the field itself, and Load hands the box
        /// whatever list the field holds when Load runs.
        /// </summary>
        public void SET_GRAPHICREALTREND_DEVICE_LINEDASH(ReferenceStruct data)
        {
            try
            {
                if ((data == null))
                {
                    return;
                }
                ReferenceFileFunc.RefTrans_Enum(data, ref this.LineDashListData);
                ReferenceFileFunc.LayoutControl(this.txtexlinedash, data);
            }
            catch
            {
            }
        }
        
        /// <summary>
        /// Uses the same null guard and silent catch as the line dash setter, but only the layout
        /// call is made.
        /// </summary>
        public void SET_GRAPHICREALTREND_DEVICE_LINECOLOR(ReferenceStruct data)
        {
            try
            {
                if ((data == null))
                {
                    return;
                }
                ReferenceFileFunc.LayoutControl(this.txtexlinecolor, data);
            }
            catch
            {
            }
        }
        
        public void SET_GRAPHICREALTREND_DEVICE_WARNINGUPCOLOR(ReferenceStruct data)
        {
            try
            {
                if ((data == null))
                {
                    return;
                }
                ReferenceFileFunc.LayoutControl(this.txtexWarringUpColor, data);
            }
            catch
            {
            }
        }
        
        public void SET_GRAPHICREALTREND_DEVICE_WARNINGDOWNCOLOR(ReferenceStruct data)
        {
            try
            {
                if ((data == null))
                {
                    return;
                }
                ReferenceFileFunc.LayoutControl(this.txtexWarringDownColor, data);
            }
            catch
            {
            }
        }
    }
}
#pragma warning restore CS1591
