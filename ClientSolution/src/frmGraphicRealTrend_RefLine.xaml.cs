/*
 * Edits one reference line of a real-time trend: a numeric value, its line dash and its line
 * color, each written straight into Data as it changes. Load sets up the number control first,
 * switching it to BCD when the number type is BCD, and then sets up the dash list and color box.
 * OK closes with DialogResult true unless the value is an address with no device name. The
 * SET_REFLINE methods let reference settings adjust the controls; they ignore null input and
 * swallow any exception.
 */
#pragma warning disable CS1591
namespace ClientSolution
{
    using DevExpress.Xpf.Core;
    using sydetro;
    using sydetro.Type;
    using sydetro.Wpf.Tool.UI;
    using LibrarySolution;
    using System;
    using System.Collections.Generic;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Input;
using static sydetro.iasm;
    
    
    /// <summary>
    /// FrmGraphicRealTrend_RefLine.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class FrmGraphicRealTrend_RefLine : DXWindow
    {
        
        private MainWindow main = ((MainWindow)(PROJECTDEFINE.ClientMain));
        
        public GraphicRealTrendRefLineInfo Data;
        
        private List<NameValue> LineDashListData = COMMCODEINFO.GetCommCodeListNameValue(typeof(GraphicRealTrendLineType));

        public FrmGraphicRealTrend_RefLine()
        {
            InitializeComponent();
        }
        
        public void Load(ProjectData Pdata, GraphicRealTrendRefLineInfo m_Data, byte CheckAddressSize, NumberDataType NumberType)
        {
            Data = m_Data;
            NumberDataType NumberDataType = NumberType;
            // Mode and bit size are set before txtexnumber.Load so the control loads in BCD form;
            // for any other number type the mode is left as it is.
            if ((NumberDataType == NumberDataType.BCD))
            {
                this.txtexnumber.Mode = UserNumberDataSetting.Modes.BCD;
                this.txtexnumber.BCDBitSize = CheckAddressSize;
            }
            // The list of allowed value types passed here holds StaticValue alone, while
            // btnokay_Click still handles a Data.Address whose ValueType is Address.
            this.txtexnumber.Load(Pdata, this.Data.Address, new List<NumberValueType>() {
                    NumberValueType.StaticValue}, CheckAddressSize);
            this.txtexlinedash.ListData = LineDashListData;
            this.txtexlinedash.EventTextChanged = delegate (TextBoxEx e)
            {
                this.Data.LineDash = ((GraphicRealTrendLineType)(e.Text.ToInteger()));
            };
            this.txtexlinedash.Text = this.Data.LineDash.ToInteger().ToString();
            // The color selection mode comes from the project and is set before the handler and
            // the initial text, following the same order as the dash box above.
            UIControlFunc.SETColorSelectedMode(this.txtexlinecolor, Pdata);
            this.txtexlinecolor.EventTextChanged = delegate (TextBoxEx e)
            {
                this.Data.LineColor = e.Text.ToStringARGBToColor();
            };
            this.txtexlinecolor.Text = this.Data.LineColor.ToSystemColorTransMediaColor();
        }
        
        private void btnokay_Click(object sender, MouseButtonEventArgs e)
        {
            // A static value needs no device; only an Address value type must name one, otherwise
            // the message shows and the dialog stays open.
            if ((Data.Address.ValueType == NumberValueType.Address))
            {
                if (this.txtexnumber.txtvalueaddress.GetDeviceName.IsNullOrEmpty())
                {
                    MessageBoxEx.Show(Module.GetAppResource("__SYS_1912", "주소를 입력 해야 합니다.", "", "", ""), MessageBoxButton.OK, MessageBoxImage.Hand, -1, "", "", "", "", "", "", "");
                    return;
                }
            }
            DialogResult = true;
            Close();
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
        /// Forwards the reference data to the number control's value type setter; a null argument
        /// returns early, and any exception is swallowed.
        /// </summary>
        public void SET_REFLINE_DATADISPLAYCOUNT_VALUETYPE(ReferenceStruct data)
        {
            try
            {
                if ((data == null))
                {
                    return;
                }
                this.txtexnumber.SET_VALUETYPE(data);
            }
            catch
            {
            }
        }
        
        public void SET_REFLINE_DATADISPLAYCOUNT_VALUETYPE_STATICVALUE(ReferenceStruct data)
        {
            try
            {
                if ((data == null))
                {
                    return;
                }
                this.txtexnumber.SET_VALUETYPE_STATICVALUE(data);
            }
            catch
            {
            }
        }
        
        public void SET_REFLINE_LINEDASH(ReferenceStruct data)
        {
            try
            {
                if ((data == null))
                {
                    return;
                }
                // The list goes by ref, so RefTrans_Enum can replace LineDashListData; Load gives
                // txtexlinedash the list the field holds at the time Load runs.
                ReferenceFileFunc.RefTrans_Enum(data, ref this.LineDashListData);
                ReferenceFileFunc.LayoutControl(this.txtexlinedash, data);
            }
            catch
            {
            }
        }
        
        public void SET_REFLINE_LINECOLOR(ReferenceStruct data)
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
    }
}
#pragma warning restore CS1591
