/*
 * Edits one screen-change setting in place through its child controls. Load must be called first:
 * it stores the setting and project, fills the function list, attaches text-changed handlers that
 * write back into the setting, and then pushes the current values into the controls. The choice of
 * function decides whether the address editor or the fixed-screen group is visible. The SET_
 * methods take a ReferenceStruct, return early on null and swallow any exception while applying it
 * to one control.
 */
using System;
using System.Collections.Generic;
using System.Windows.Controls;
//참조DLL
using sydetro;
using LibrarySolution;
namespace ClientSolution
{
    /// <summary>
    /// UserScreenChangeSetting.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class UserScreenChangeSetting : UserControl
    {
        /// <summary>
        /// The setting object that every handler mutates directly; null until Load runs.
        /// </summary>
        private ScreenChangeFunction Data;
        /// <summary>
        /// Project data handed to the address editor and the screen selection dialog.
        /// </summary>
        private ProjectData Pdata;

        /// <summary>
        /// Built once per instance from the ScreenFunctionType code list;
        /// SET_GRAPHICSCREENCHANGESW_SCREENFUNCTION may alter it by ref.
        /// </summary>
        List<sydetro.Type.NameValue> ScreenFunctionListData = LibrarySolution.COMMCODEINFO.GetCommCodeListNameValue(typeof(ScreenFunctionType));
        public UserScreenChangeSetting()
        {
            InitializeComponent();
        }

        public void Load(ProjectData m_Pdata, ScreenChangeFunction m_Data)
        {
            Data= m_Data;
            Pdata = m_Pdata;
            this.txtexScreenFunction.ListData = ScreenFunctionListData;
            // The handler is attached before Text is assigned below, so any change event for the
            // initial value goes through the same parsing and visibility switch.
            this.txtexScreenFunction.EventTextChanged = (e) => {
                // The text holds the enum's integer value, matching the ToInteger().ToString()
                // form written below.
                this.Data.ScreenFunction = (ScreenFunctionType)e.Text.ToInteger();

                // Only LabelToScreen shows the address editor and only FixedScreenChange shows the
                // screen group; a value outside the five cases leaves visibility as it was.
                switch (this.Data.ScreenFunction)
                {
                    case ScreenFunctionType.LabelToScreen:
                        this.txtexAddress.Visibility = System.Windows.Visibility.Visible;
                        this.grscreen.Visibility = System.Windows.Visibility.Collapsed;
                        break;
                    case ScreenFunctionType.TimeToScreen:
                        this.txtexAddress.Visibility = System.Windows.Visibility.Collapsed;
                        this.grscreen.Visibility = System.Windows.Visibility.Collapsed;
                        break;
                    case ScreenFunctionType.PopUpScreen:
                        this.txtexAddress.Visibility = System.Windows.Visibility.Collapsed;
                        this.grscreen.Visibility = System.Windows.Visibility.Collapsed;
                        break;
                    case ScreenFunctionType.NearScreenChange:
                        this.txtexAddress.Visibility = System.Windows.Visibility.Collapsed;
                        this.grscreen.Visibility = System.Windows.Visibility.Collapsed;
                        break;
                    case ScreenFunctionType.FixedScreenChange:
                        this.txtexAddress.Visibility = System.Windows.Visibility.Collapsed;
                        this.grscreen.Visibility = System.Windows.Visibility.Visible;
                        break;
                }
            };
            this.txtexScreenFunction.Text = this.Data.ScreenFunction.ToInteger().ToString();



            //Address는 한번 걸러서 셋팅
            if (Data.Address == null) { Data.Address = new AddressData(); Data.Address.AddressType = AddressTargetType.DeviceXY;}
            // The address editor is limited to the R, W, MW and U device areas.
            this.txtexAddress.Load(Pdata, Data.Address, new List<DeviceCodeArea>() { DeviceCodeArea.R, DeviceCodeArea.W, DeviceCodeArea.MW, DeviceCodeArea.U }, false);
            // Fixed screen numbers are limited to the range 0 to 65535.
            this.txtexFixedScreen.NumberArea = new double[] {0, 65535};
            // Each edit is written back at once, so the setting always follows the box.
            this.txtexFixedScreen.EventTextChanged = (e) => { this.Data.FixedScreen = e.Text.ToInteger(); };
            this.txtexFixedScreen.Text = this.Data.FixedScreen.ToString();
            
        }

        /// <summary>
        /// Opens the selection dialog on the current fixed screen, offering only Window screens.
        /// </summary>
        private void btnScreenIdSearch_Click(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            FrmWindowsSelect window = new FrmWindowsSelect();
            window.Owner = System.Windows.Window.GetWindow(this);
            window.Load(Pdata, this.Data.FixedScreen, new List<ScreenType>() { ScreenType.Window }, null);
            if (window.ShowDialog() == true)
            {
                // Writes through the text box, not the setting, so the value reaches the setting
                // through the handler set in Load.
                this.txtexFixedScreen.Text = window.ScreenID.ToString();
            }
        }

        /// <summary>
        /// 스크린화면전환조건 > 스크린전환기능
        /// </summary>
        /// <param name="data"></param>
        public void SET_GRAPHICSCREENCHANGESW_SCREENFUNCTION(ReferenceStruct data)
        {
            try
            {
                if (data == null) return; // null일경우 int형으로 반환되는데 int형을 받을수 없다고 나옴.
                // The function list is adjusted before the control's layout is applied.
                ReferenceFileFunc.RefTrans_Enum(data, ref ScreenFunctionListData);
                ReferenceFileFunc.LayoutControl(this.txtexScreenFunction, data);
            }
            catch { }
        }
        /// <summary>
        /// 스크린화면전환조건 > 스크린전환 기능 > 고정 화면전환 > 참조 기능
        /// </summary>
        /// <param name="data"></param>
        public void SET_GRAPHICSCREENCHANGESW_SCREENFUNCTION_FIXEDSCREEN(ReferenceStruct data)
        {
            try
            {
                if (data == null) return; // null일경우 int형으로 반환되는데 int형을 받을수 없다고 나옴.
                ReferenceFileFunc.LayoutControl(this.txtexFixedScreen, data);
            }
            catch { }
        }
        /// <summary>
        /// 스크린화면전환조건 > 스크린전환 기능 > 고정 화면전환 > 화면선택 버튼
        /// </summary>
        /// <param name="data"></param>
        public void SET_GRAPHICSCREENCHANGESW_SCREENFUNCTION_FIXEDSCREENBUTTON(ReferenceStruct data)
        {
            try
            {
                if (data == null) return; // null일경우 int형으로 반환되는데 int형을 받을수 없다고 나옴.
                ReferenceFileFunc.LayoutControl(this.btnScreenIdSearch, data);
            }
            catch { }
        }
    }
}
