/*
 * Binds a BitWindowSetting to the controls of a settings panel. Load fills in an address when it
 * is missing and attaches a change handler to each editor that writes the edited value straight
 * back into the setting object. It then pushes the current values into the editors. The three list
 * fields give the choices for the enum editors, and the SET_ methods use reference layout data to
 * lay out controls and may change those lists. Load must run before the screen search button is
 * used, because the click handler reads the Pdata and Data stored there.
 */
using LibrarySolution;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using sydetro;
using sydetro.Wpf.Tool.UI;

namespace ClientSolution
{
    /// <summary>
    /// UserBitWindowSetting.xaml에 대한 상호 작용 논리
    /// </summary>

    public partial class UserBitWindowSetting : UserControl
    {
        private MainWindow main = (MainWindow)PROJECTDEFINE.ClientMain;
        private BitWindowSetting Data;
        private ProjectData Pdata;
       
        public UserBitWindowSetting()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Lists of choices for the enum editors, built from each enum's common codes. Load hands
        /// them to the editors when it runs, so a SET_ method that passes one of them by ref
        /// changes an editor after Load only if it changes that same list object.
        /// </summary>
        List<sydetro.Type.NameValue> WindwosTypeListData = COMMCODEINFO.GetCommCodeListNameValue(typeof(BitCondition));
        List<sydetro.Type.NameValue> PopupTypeListData = COMMCODEINFO.GetCommCodeListNameValue(typeof(BitWindowsPopupTypes));
        List<sydetro.Type.NameValue> WindowsAlignListData = COMMCODEINFO.GetCommCodeListNameValue(typeof(WindowsAlign));

        public void Load(ProjectData m_Pdata, BitWindowSetting m_Data)
        {
            Data = m_Data;
            Pdata = m_Pdata;
            #region REFADDRESS
            // A missing address is replaced by a new system-type address, so the address editor
            // always receives an object and its edits land in Data.
            if (Data.Address == null)
            {
                Data.Address = new AddressData();
                Data.Address.AddressType = AddressTargetType.System;
            }
            this.txtexAddress.Load(Pdata, Data.Address, new List<DeviceCodeArea>() { DeviceCodeArea.Bit }, false);
            #endregion

            // Screen IDs are limited to 0..65535 in the editor.
            this.txtexScreenID.NumberArea = new double[] { 0, 65535 };
            // Each edit is converted with ToInteger and stored directly in Data.ScreenID; the
            // handler is attached before the initial text is set.
            this.txtexScreenID.EventTextChanged = (e) =>
            {
                Data.ScreenID = e.Text.ToInteger();
            };
            this.txtexScreenID.Text = Data.ScreenID.ToString();

            // The enum editors hold the enum's integer code as text, so the stored value is
            // recovered by casting the ToInteger result; for example an entry with code 2 is shown
            // as "2" and written back as (BitCondition)2.
            txtexisBitOn.ListData = WindwosTypeListData;
            this.txtexisBitOn.EventTextChanged = (e) =>
            {
                Data.WindwosType = (BitCondition)e.Text.ToInteger();
            };
            this.txtexisBitOn.Text = Data.WindwosType.ToInteger().ToString();

            txtexisPopup.ListData = PopupTypeListData;
            this.txtexisPopup.EventTextChanged = (e) =>
            {
                Data.PopupType = (BitWindowsPopupTypes)e.Text.ToInteger();
            };
            this.txtexisPopup.Text = Data.PopupType.ToInteger().ToString();

            txtexWindowsAlign.ListData = WindowsAlignListData;
            this.txtexWindowsAlign.EventTextChanged = (e) =>
            {
                Data.WindowsAlign = (WindowsAlign)e.Text.ToInteger();
            };
            this.txtexWindowsAlign.Text = Data.WindowsAlign.ToInteger().ToString();



        }

    
        /// <summary>
        /// 해당 스크린 선택
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnScreenIdSearch_Click(object sender, MouseButtonEventArgs e)
        {
            // Opens the screen picker for graphics screens only and passes it the current ID. On
            // OK only the editor text is set, leaving the update of Data to the editor's change
            // handler.
            FrmWindowsSelect frm = new FrmWindowsSelect();
            frm.Owner = Window.GetWindow(this);
            frm.Load(Pdata, Data.ScreenID, new List<ScreenType>() { ScreenType.Graphics }, null);
            if (frm.ShowDialog() == true)
            {
                txtexScreenID.Text = frm.ScreenID.ToString();
            }
        }


        #region REFERECNE SETTING
        /// <summary>
        /// 그래픽 윈도우 그룹
        /// </summary>
        /// <param name="data"></param>
        public void SET_GRAPHICBITWINDOWS_GROUPBOX(ReferenceStruct data)
        {
            try
            {
                // A null reference leaves the layout unchanged, and any exception from the helpers
                // is caught and ignored in each of these methods.
                if (data == null) return;
                ReferenceFileFunc.LayoutControl(grset, data);
            }
            catch
            {
            }

        }
        /// <summary>
        /// 윈도우 타입
        /// </summary>
        /// <param name="data"></param>
        public void SET_GRAPHICBITWINDOWS_WINDWOSTYPE(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;
                // The choice list is passed by ref, so the helper can change or replace the field
                // before the editor's layout is applied.
                ReferenceFileFunc.RefTrans_Enum(data, ref WindwosTypeListData);
                ReferenceFileFunc.LayoutControl(txtexisBitOn, data);
            }
            catch
            {
            }

        }
        /// <summary>
        /// 팝업 타입
        /// </summary>
        /// <param name="data"></param>
        public void SET_GRAPHICBITWINDOWS_POPUPTYPE(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;
                ReferenceFileFunc.RefTrans_Enum(data, ref PopupTypeListData);
                ReferenceFileFunc.LayoutControl(txtexisPopup, data);
            }
            catch
            {
            }

        }
        /// <summary>
        /// 윈도우 정렬
        /// </summary>
        /// <param name="data"></param>
        public void SET_GRAPHICBITWINDOWS_WINDOWSALIGN(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;
                ReferenceFileFunc.RefTrans_Enum(data, ref WindowsAlignListData);
                ReferenceFileFunc.LayoutControl(txtexWindowsAlign, data);
            }
            catch
            {
            }

        }
        #endregion

    }
}
