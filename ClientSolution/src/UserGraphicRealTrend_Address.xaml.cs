/*
 * Edits the channel list and value range of a real-time trend graphic. Load binds the control to a
 * GraphicRealTrend, to project data taken from the drawing panel and to a reference table, and
 * wires the address size, data type and warning toggle controls. A size or type change that the
 * user confirms, or that needs no prompt, goes through ValueNumberArea, which reconfigures the
 * min, max and warning value editors and the reference lines; a size change also blanks any
 * channel address that no longer fits. The grid rows in MultiDeviceinfos mirror Data.AddressInfos
 * one to one. Adding, editing and deleting rows change both lists, then renumber the rows, gate
 * the add button against MaxCounter and raise EventPropertyChanged.
 */
using sydetro;
using System;
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using System.Windows.Media;
using LibrarySolution;
using System.Collections.Generic;
using GraphicDrawingPannelLibrary;
using DevExpress.Xpf.Core;
using System.ComponentModel;
using System.Windows.Controls.Primitives;

namespace ClientSolution
{
    public partial class UserGraphicRealTrend_Address : System.Windows.Controls.UserControl
    {
        //iasm 메시지
        string Meg1 = sydetro.iasm.Module.GetAppResource("__SYS_1698", "디바이스 크기가 변경 되었습니다.");
        /// <summary>
        /// Meg1 and Meg2 head the confirmation prompts for a size change and a data type change;
        /// each is shown with Meg3 added on a new line.
        /// </summary>
        string Meg2 = sydetro.iasm.Module.GetAppResource("__SYS_1719", "디바이스 형태가 변경 되었습니다.");
        string Meg3 = sydetro.iasm.Module.GetAppResource("__SYS_1720", "데이터를 변경 하시겠습니까?");//이게 질문이였음.

        /// <summary>
        /// The trend object being edited. Load sets it, and every handler reads and writes it
        /// directly, so nothing in this control works before Load has run.
        /// </summary>
        GraphicRealTrend Data;
        /// <summary>
        /// Project data read from the panel's "project" tag; it is passed to every address check,
        /// parse and display call below.
        /// </summary>
        ProjectData Pdata;
        /// <summary>
        /// Reference table used to configure each address dialog with the line dash, line color and
        /// warning color entries.
        /// </summary>
        System.Collections.Generic.SortedList<string, ReferenceStruct> DrawDataRefs;


        /// <summary>
        /// ItemsSource of the grid. It holds one row per Data.AddressInfos entry, in the same
        /// order, and each row's Tag points back to its entry.
        /// </summary>
        private ObservableCollection<MultiDeviceinfo> MultiDeviceinfos = new ObservableCollection<MultiDeviceinfo>();

        /// <summary>
        /// The add button is disabled once Data.AddressInfos.Count reaches this value. The default
        /// is 8, and SET_GRAPHICREALTREND_DEVICEMAXCOUNTER can replace it.
        /// </summary>
        int MaxCounter = 8;

        /// <summary>
        /// Columns are created and the grid is bound here, before Load, so the grid stays empty
        /// until Load calls RefreshDeviceAddress.
        /// </summary>
        public UserGraphicRealTrend_Address()
        {
            InitializeComponent();

            InitHeader();

        }

        /// <summary>
        /// Raised after a new address size or data type is committed, with the edited trend object
        /// as argument.
        /// </summary>
        public Action<GraphicRealTrend> EventAddressPropertyChanged = null;
        void FireEventAddressPropertyChanged()
        {
            if(EventAddressPropertyChanged != null)
                EventAddressPropertyChanged(Data);
        }
        /// <summary>
        /// Raised after rows are added or deleted (through Refresh) and after a row is updated in
        /// place (through RefreshMultiDeviceinfo).
        /// </summary>
        public Action<GraphicRealTrend> EventPropertyChanged = null;
        void FireEventPropertyChanged()
        {
            if(EventPropertyChanged != null)
                EventPropertyChanged(Data);
        }

        MainWindow main = (MainWindow)PROJECTDEFINE.ClientMain;

        /// <summary>
        /// Both option lists are built once per instance from the enum code lists; the SET_
        /// reference methods can rewrite them through ref.
        /// </summary>
        List<sydetro.Type.NameValue> AddressSizeListData = COMMCODEINFO.GetCommCodeListNameValue(typeof(RealTrend_AddressSize));
        List<sydetro.Type.NameValue> AddressDataTypeListData = COMMCODEINFO.GetCommCodeListNameValue(typeof(NumberDataType));
        
        /// <summary>
        /// Stores the three inputs, then installs each change handler and writes the stored value
        /// into its control. ValueNumberArea, RefreshDeviceAddress and MaxAdditemCheck then bring
        /// the value editors, the grid and the add button into line with Data.
        /// </summary>
        public void Load(GraphicDrawingPannelLibrary.MainDraw m_DrawPannel, GraphicRealTrend m_Data, System.Collections.Generic.SortedList<string, ReferenceStruct> m_DrawDataRefs)
        {
            Data = m_Data;
            Pdata = (ProjectData)m_DrawPannel.GetTag("project");
            DrawDataRefs = m_DrawDataRefs;

            // Captured by the closure below. It is set just before the old value is written back
            // after a refusal, so that if the write raises EventTextChanged the handler returns
            // once without prompting again.
            bool ForceAddressSize = false;
            txtexAddressSize.ListData = AddressSizeListData;
            txtexAddressSize.EventTextChanged = e =>
            {
                // Changes that arrive while the control is not loaded are ignored. One example is
                // the initial Text assignment below when Load runs before the control is shown, so
                // no prompt appears for the starting value.
                if (!this.IsLoaded)
                    return;

                if (ForceAddressSize)
                {
                    ForceAddressSize = false;
                    return;
                }

                // The selected text carries the enum's integer value, which is cast straight to
                // RealTrend_AddressSize.
                RealTrend_AddressSize m_AddressSize = (RealTrend_AddressSize)e.Text.ToInteger();

                // The prompt appears only when the value really differs. An equal value skips it
                // and still re-applies the size and the address checks below.
                if (m_AddressSize != Data.AddressSize)
                {
                    // Answering No restores the stored size in the box and leaves Data unchanged.
                    if (sydetro.Type.MessageBoxEx.Show(Meg1 + "\r\n" + Meg3, System.Windows.MessageBoxButton.YesNo, System.Windows.MessageBoxImage.Question, -1) == System.Windows.Forms.DialogResult.No)
                    {
                        ForceAddressSize = true;
                        txtexAddressSize.Text = Data.AddressSize.ToInteger().ToString();
                        return;
                    }
                }

                Data.AddressSize = m_AddressSize;

                // Recomputes the bit size and value type of the min, max and warning editors and
                // of the reference lines for the new size.
                ValueNumberArea();

                //데이터를 입력한 상태에서 디바이스 크기를 변경했을 경우 주소가 표현 영역에서 벗어났을 경우 대한 체크
                byte m_Size = 0;
                // _16 maps to 16 and _32 maps to 32; any other value leaves m_Size at 0 for the
                // fit check.
                switch (Data.AddressSize)
                {
                    case RealTrend_AddressSize._16: m_Size = 16; break;
                    case RealTrend_AddressSize._32: m_Size = 32; break;
                }
                
                // Each channel address that does not fit the new size is replaced with a blank
                // address of type None. The entry itself stays, so its colors and dash are kept.
                for (int i = 0; i < Data.AddressInfos.Count; i++)
                {
                    GraphicRealTrendAddressInfo m_ref = Data.AddressInfos[i];
                    // Null entries are skipped here, but RefreshDeviceAddress later passes every
                    // entry to ConvertMultiDeviceinfo.
                    if (m_ref == null)
                        continue;

                    // Only entries whose AddressEx is set are checked; entries without one pass
                    // through unchanged.
                    if (m_ref.AddressEx != null)
                        if (!AddressFunc.DeviceSizeContainCheck(Pdata, m_ref.AddressEx, m_Size))
                        {
                            m_ref.AddressEx = new AddressData();
                            m_ref.AddressEx.AddressType = AddressTargetType.None;
                            m_ref.AddressEx.Device = new DeviceAddress();
                        }
                }

                // The rows are rebuilt because some addresses may have just been blanked.
                RefreshDeviceAddress();

                // Only the address event is raised here, not EventPropertyChanged.
                FireEventAddressPropertyChanged();
            };
            // Shows the stored size; this is the assignment that the IsLoaded guard above may
            // suppress.
            txtexAddressSize.Text = Data.AddressSize.ToInteger().ToString();

            // Same refuse-and-restore flag as ForceAddressSize, but for the data type box.
            bool ForceAddressDataType = false;
            txtexAddressDataType.ListData = AddressDataTypeListData;
            txtexAddressDataType.EventTextChanged = e =>
            {
                if (!this.IsLoaded)
                    return;

                if (ForceAddressDataType)
                {
                    ForceAddressDataType = false;
                    return;
                }

                // As with the size, the text holds the enum's integer value and is cast to
                // NumberDataType.
                NumberDataType m_AddressDataType = (NumberDataType)e.Text.ToInteger();

                if (m_AddressDataType != Data.AddressDataType)
                {
                    if (sydetro.Type.MessageBoxEx.Show(Meg2 + "\r\n" + Meg3, System.Windows.MessageBoxButton.YesNo, System.Windows.MessageBoxImage.Question, -1) == System.Windows.Forms.DialogResult.No)
                    {
                        ForceAddressDataType = true;
                        txtexAddressDataType.Text = Data.AddressDataType.ToInteger().ToString();
                        return;
                    }
                }

                // Unlike the size change, a type change does not recheck the channel addresses;
                // only the value editors and reference lines are updated.
                Data.AddressDataType = m_AddressDataType;

                ValueNumberArea();

                FireEventAddressPropertyChanged();
            };
            txtexAddressDataType.Text = Data.AddressDataType.ToInteger().ToString();

            // Called once after both initial values are written, so the four value editors are
            // loaded even when the handlers above returned early.
            ValueNumberArea();
            //경고값 사용 여부
            txtexUseWarring.EventTextChanged = e =>
            {
                // The warning flag is taken from the toggle's text through ToBool.
                Data.UseWarring = e.Text.ToBool();

                //경고 상하한값 사용 여부
                txtexWarningUp.IsEnabled = Data.UseWarring;
                // Both warning limit editors follow the flag, so the limits cannot be edited while
                // warnings are off.
                txtexWarningDown.IsEnabled = Data.UseWarring;

                //경고 상하한 모양 보이기 사용여부
                if (Data.UseWarring)
                {
                    // Column indexes follow the order in which InitHeader adds the columns: number
                    // 0, address 1, color 2, dash 3, upper warning color 4, lower warning color 5,
                    // settings 6. Indexes 4 and 5 are therefore the two warning color columns.
                    txtexaddresslist.Columns[4].Visibility = Visibility.Visible;
                    txtexaddresslist.Columns[5].Visibility = Visibility.Visible;
                }
                else
                {
                    txtexaddresslist.Columns[4].Visibility = Visibility.Collapsed;
                    txtexaddresslist.Columns[5].Visibility = Visibility.Collapsed;
                }
            };
            // Shows the stored flag on the toggle.
            txtexUseWarring.Title = Data.UseWarring.ToString();
            // Builds the grid rows from Data.AddressInfos, then enables or disables the add button
            // by count.
            RefreshDeviceAddress();
            MaxAdditemCheck();
        }
        /// <summary>
        /// Derives one bit size and one ByteDataType from the data type and address size. For
        /// example, Signed with _32 gives 32 and DWord_Signed, BCD with _16 gives 16 and
        /// Word_Unsigned, and Float gives 0 and None. These values go to the four value editors and
        /// to every reference line.
        /// </summary>
        void ValueNumberArea()
        {
            ByteDataType m_ByteDataType = ByteDataType.None;
            byte m_NumberSize = 0;

            // This chained assignment reads MinData, MaxData, WarningUp and WarningDown, so any of
            // the four that is missing is created just before it.
            if (Data.MinData == null) Data.MinData = new NumberData();
            if (Data.MaxData == null) Data.MaxData = new NumberData();
            if (Data.WarningUp == null) Data.WarningUp = new NumberData();
            if (Data.WarningDown == null) Data.WarningDown = new NumberData();
            // All four values share the trend's data type, which Func_Fixed reads next.
            Data.MinData.NumberDataType = Data.MaxData.NumberDataType = Data.WarningUp.NumberDataType = Data.WarningDown.NumberDataType = Data.AddressDataType;
           
            switch (Data.AddressDataType)
            {
                case NumberDataType.Signed:
                case NumberDataType.Unsigned:
                    switch (Data.AddressSize)
                    {                       
                        case RealTrend_AddressSize._16:
                            m_NumberSize = 16;
                            switch (Data.AddressDataType)
                            {
                                case NumberDataType.Signed: m_ByteDataType = ByteDataType.Word_Signed; break;
                                case NumberDataType.Unsigned: m_ByteDataType = ByteDataType.Word_Unsigned; break;
                            }
                            break;
                        case RealTrend_AddressSize._32:
                            m_NumberSize = 32;
                            switch (Data.AddressDataType)
                            {
                                case NumberDataType.Signed: m_ByteDataType = ByteDataType.DWord_Signed; break;
                                case NumberDataType.Unsigned: m_ByteDataType = ByteDataType.DWord_Unsigned; break;
                            }
                            break;
                    }
                    break;
                // BCD uses the unsigned word or double word type for its width.
                case NumberDataType.BCD:
                    switch (Data.AddressSize)
                    {                        
                        case RealTrend_AddressSize._16:
                            m_NumberSize = 16;
                            m_ByteDataType = ByteDataType.Word_Unsigned;
                            break;
                        case RealTrend_AddressSize._32:
                            m_NumberSize = 32;
                            m_ByteDataType = ByteDataType.DWord_Unsigned;
                            break;
                    }
                    break;
                // Float leaves the size at 0 and the type at None; both are still passed on below.
                case NumberDataType.Float:
                    break;
                default:
                    break;
            }

            // Func_Fixed runs for all four values first, so each NumberData has its
            // StaticValueType and its control its mode before Func_Device hands the same object to
            // the control's Load.
            Func_Fixed(Data.MinData, m_NumberSize, txtexMin);
            Func_Fixed(Data.MaxData, m_NumberSize, txtexMax);
            Func_Fixed(Data.WarningDown, m_NumberSize, txtexWarningDown);
            Func_Fixed(Data.WarningUp, m_NumberSize, txtexWarningUp);

            Func_Device(Data.MinData, m_NumberSize, txtexMin);
            Func_Device(Data.MaxData, m_NumberSize, txtexMax);
            Func_Device(Data.WarningDown, m_NumberSize, txtexWarningDown);
            Func_Device(Data.WarningUp, m_NumberSize, txtexWarningUp);

            // Each reference line with an address gets the derived type. Its value address is
            // blanked if it does not fit the size, and then the value is checked by
            // NumberDataValueCheck.
            if (Data.RefLineinfos.Count != 0)
            {
                for (int i = 0; i < Data.RefLineinfos.Count; i++)
                {
                    if (Data.RefLineinfos[i].Address == null)
                        continue;

                    Data.RefLineinfos[i].Address.StaticValueType = m_ByteDataType;

                    if (Data.RefLineinfos[i].Address.ValueAddress != null)
                        if (!AddressFunc.DeviceSizeContainCheck(Pdata, Data.RefLineinfos[i].Address.ValueAddress, m_NumberSize))
                        {
                            Data.RefLineinfos[i].Address.ValueAddress = new AddressData();
                            Data.RefLineinfos[i].Address.ValueAddress.AddressType = AddressTargetType.None;
                            Data.RefLineinfos[i].Address.ValueAddress.Device = new DeviceAddress();
                        }

                    DisplayFunc.NumberDataValueCheck(Data.RefLineinfos[i].Address);
                }
            }
            
        }

        #region ===== NumberData V2 처리 =====

        /// <summary>
        /// The parameter Data hides the field of the same name; every use inside this method refers
        /// to the NumberData passed in. The method chooses StaticValueType from the value's data
        /// type and the bit size, sets the control's mode, then has the control re-check the
        /// earlier text against the new type.
        /// </summary>
        void Func_Fixed(NumberData Data, byte NumberSize, UserNumberDataSetting Control)
        {
            // The current value is read as text before StaticValueType changes, so
            // StaticValueCheck receives the old value to check against the new type.
            string stringvalue = DisplayFunc.BytesToStringNumberData(Data);

            switch (Data.NumberDataType)
            {
                case NumberDataType.Signed:
                case NumberDataType.Unsigned:
                    // Example: Unsigned at 16 gives Word_Unsigned, and Signed at 8 gives
                    // Byte_Signed.
                    switch (NumberSize)
                    {                        
                        case 8:
                            switch (Data.NumberDataType)
                            {
                                case NumberDataType.Signed: Data.StaticValueType = ByteDataType.Byte_Signed; break;
                                case NumberDataType.Unsigned: Data.StaticValueType = ByteDataType.Byte_Unsigned; break;
                            }
                            break;
                        case 16:
                            switch (Data.NumberDataType)
                            {
                                case NumberDataType.Signed:
                                case NumberDataType.BCD: Data.StaticValueType = ByteDataType.Word_Signed; break;
                                case NumberDataType.Unsigned: Data.StaticValueType = ByteDataType.Word_Unsigned; break;
                            }
                            break;
                        case 32:
                            switch (Data.NumberDataType)
                            {
                                case NumberDataType.Signed:
                                case NumberDataType.BCD: Data.StaticValueType = ByteDataType.DWord_Signed; break;
                                case NumberDataType.Unsigned: Data.StaticValueType = ByteDataType.DWord_Unsigned; break;
                            }
                            break;
                        case 64:
                            switch (Data.NumberDataType)
                            {
                                case NumberDataType.Signed:
                                case NumberDataType.BCD: Data.StaticValueType = ByteDataType.LWord_Signed; break;
                                case NumberDataType.Unsigned: Data.StaticValueType = ByteDataType.LWord_Unsigned; break;
                            }
                            break;
                        // Any other size, including the 0 that ValueNumberArea passes for
                        // unmatched sizes, falls back to the double word types.
                        default:
                            switch (Data.NumberDataType)
                            {
                                case NumberDataType.Signed:
                                case NumberDataType.BCD: Data.StaticValueType = ByteDataType.DWord_Signed; break;
                                case NumberDataType.Unsigned: Data.StaticValueType = ByteDataType.DWord_Unsigned; break;
                            }
                            break;
                    }
                    break;
                // BCD always gets DWord_Unsigned, whatever the size.
                case NumberDataType.BCD:
                    Data.StaticValueType = ByteDataType.DWord_Unsigned;
                    break;
                // Float and any other type keep the StaticValueType they already have.
                case NumberDataType.Float:
                    break;
                default:
                    break;
            }

            // BCD switches the editor to BCD mode with the bit width; every other type uses Nomal
            // mode.
            if (Data.NumberDataType == NumberDataType.BCD)
            {
                Control.Mode = UserNumberDataSetting.Modes.BCD;
                Control.BCDBitSize = NumberSize;
            }
            else
            {
                Control.Mode = UserNumberDataSetting.Modes.Nomal;
            }

            Control.StaticValueCheck(Data.StaticValueType, stringvalue);
        }
        /// <summary>
        /// Like Func_Fixed, this works on the NumberData parameter rather than the field. A device
        /// address that does not fit the bit size is blanked before the control is loaded with a
        /// list holding only NumberValueType.Device and that size.
        /// </summary>
        void Func_Device(NumberData Data, byte NumberSize, UserNumberDataSetting Control)
        {
            if (Data.ValueAddress != null)
            {
                // The fit check runs only when both ValueAddress and its Device are set.
                if (Data.ValueAddress.Device != null)
                    if (!AddressFunc.DeviceSizeContainCheck(Pdata, Data.ValueAddress, NumberSize))
                    {
                        Data.ValueAddress = new AddressData();
                        Data.ValueAddress.AddressType = AddressTargetType.None;
                        Data.ValueAddress.Device = new DeviceAddress();
                    }
            }

            Control.Load(Pdata, Data, new List<NumberValueType>() { NumberValueType.Device }, NumberSize);
        }

        #endregion

        #region ===== 주소 LIST EDIT =====
        /// <summary>
        /// Starts a new entry with a blank address of type None and opens the channel dialog, set
        /// up from the reference table, the warning flag and the bit size. On OK the dialog's Data
        /// is appended to both lists and the rows are renumbered.
        /// </summary>
        private void btnadd_Click(object sender, MouseButtonEventArgs e)
        {
            GraphicRealTrendAddressInfo m_additem = new GraphicRealTrendAddressInfo();
            m_additem.AddressEx = new AddressData();
            m_additem.AddressEx.AddressType = AddressTargetType.None;
            m_additem.AddressEx.Device = new DeviceAddress();

            var frm = new FrmGraphicRealTrend_Address();
            frm.Owner = Window.GetWindow(this);
            frm.SET_GRAPHICREALTREND_DEVICE_LINEDASH(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICREALTREND_DEVICE_LINEDASH));
            frm.SET_GRAPHICREALTREND_DEVICE_LINECOLOR(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICREALTREND_DEVICE_LINECOLOR));

            frm.SET_GRAPHICREALTREND_DEVICE_WARNINGUPCOLOR(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICREALTREND_DEVICE_WARNINGUPCOLOR));
            frm.SET_GRAPHICREALTREND_DEVICE_WARNINGDOWNCOLOR(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICREALTREND_DEVICE_WARNINGDOWNCOLOR));

            // The bit size is 16 or 32 from the address size and otherwise stays 0; the same
            // mapping appears in each handler below.
            byte m_NumberSize = 0;
            switch (Data.AddressSize)
            {
                case RealTrend_AddressSize._16: m_NumberSize = 16; break;
                case RealTrend_AddressSize._32: m_NumberSize = 32; break;
            }

            frm.Load(Pdata, m_additem, Data.UseWarring, m_NumberSize);

            if (frm.ShowDialog() == true)
            {
                // The object appended is the dialog's Data, so the entry and the new row's Tag are
                // the same object.
                Data.AddressInfos.Add(frm.Data);

                MultiDeviceinfos.Add(ConvertMultiDeviceinfo(frm.Data));

                Refresh();
            }
        }
        /// <summary>
        /// Opens the channel dialog for the selected row. On OK the matching entry in
        /// Data.AddressInfos is replaced and the row is updated in place, so row numbers and
        /// positions do not change.
        /// </summary>
        private void txtexaddresslist_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            DependencyObject dep = e.OriginalSource as DependencyObject;

            //선택 셀의 텍스트, 헤더 클릭시 무시
            if (DataGridFunc.CheckHeaderClick(e, ref dep)) 
                return;

            // A double-click with no selected row opens nothing.
            var m_linkinfo = txtexaddresslist.SelectedItem as MultiDeviceinfo;
            if (m_linkinfo != null)
            {
                var frm = new FrmGraphicRealTrend_Address();
                frm.Owner = Window.GetWindow(this);
                frm.SET_GRAPHICREALTREND_DEVICE_LINEDASH(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICREALTREND_DEVICE_LINEDASH));
                frm.SET_GRAPHICREALTREND_DEVICE_LINECOLOR(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICREALTREND_DEVICE_LINECOLOR));

                frm.SET_GRAPHICREALTREND_DEVICE_WARNINGUPCOLOR(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICREALTREND_DEVICE_WARNINGUPCOLOR));
                frm.SET_GRAPHICREALTREND_DEVICE_WARNINGDOWNCOLOR(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICREALTREND_DEVICE_WARNINGDOWNCOLOR));

                byte m_NumberSize = 0;
                switch (Data.AddressSize)
                {
                    case RealTrend_AddressSize._16: m_NumberSize = 16; break;
                    case RealTrend_AddressSize._32: m_NumberSize = 32; break;
                }

                frm.Load(Pdata, m_linkinfo.Tag, Data.UseWarring, m_NumberSize);

                if (frm.ShowDialog() == true)
                {
                    for (int i = 0; i < Data.AddressInfos.Count; i++)
                    {
                        // The entry is found with Equals on the row's Tag, and only the first
                        // match is replaced.
                        if (m_linkinfo.Tag.Equals(Data.AddressInfos[i]))
                        {
                            Data.AddressInfos[i] = frm.Data;

                            RefreshMultiDeviceinfo(frm.Data, ref m_linkinfo);
                            break;
                        }
                    }
                }
            }

            // The event is left unhandled so it keeps routing past the grid.
            e.Handled = false;
        }
        /// <summary>
        /// Same flow as a grid double-click, but the row comes from the DataContext of the settings
        /// button that was clicked.
        /// </summary>
        void AllSettingClick(object sender, RoutedEventArgs e)
        {
            var m_linkinfo = ((FrameworkElement)sender).DataContext as MultiDeviceinfo;
            if (m_linkinfo != null)
            {
                var frm = new FrmGraphicRealTrend_Address();
                frm.Owner = Window.GetWindow(this);
                frm.SET_GRAPHICREALTREND_DEVICE_LINEDASH(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICREALTREND_DEVICE_LINEDASH));
                frm.SET_GRAPHICREALTREND_DEVICE_LINECOLOR(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICREALTREND_DEVICE_LINECOLOR));

                frm.SET_GRAPHICREALTREND_DEVICE_WARNINGUPCOLOR(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICREALTREND_DEVICE_WARNINGUPCOLOR));
                frm.SET_GRAPHICREALTREND_DEVICE_WARNINGDOWNCOLOR(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICREALTREND_DEVICE_WARNINGDOWNCOLOR));

                byte m_NumberSize = 0;
                switch (Data.AddressSize)
                {
                    case RealTrend_AddressSize._16: m_NumberSize = 16; break;
                    case RealTrend_AddressSize._32: m_NumberSize = 32; break;
                }

                frm.Load(Pdata, m_linkinfo.Tag, Data.UseWarring, m_NumberSize);

                if (frm.ShowDialog() == true)
                {
                    for (int i = 0; i < Data.AddressInfos.Count; i++)
                    {
                        if (m_linkinfo.Tag.Equals(Data.AddressInfos[i]))
                        {
                            Data.AddressInfos[i] = frm.Data;

                            RefreshMultiDeviceinfo(frm.Data, ref m_linkinfo);
                            break;
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Opens the device address dialog on the row's existing Device object, with the bit size
        /// derived from the address size.
        /// </summary>
        void AddressClick(object sender, RoutedEventArgs e)
        {
            var m_linkinfo = ((FrameworkElement)sender).DataContext as MultiDeviceinfo;
            if (m_linkinfo == null)
                return;

            byte m_NumberSize = 0;
            switch (Data.AddressSize)
            {
                case RealTrend_AddressSize._16: m_NumberSize = 16; break;
                case RealTrend_AddressSize._32: m_NumberSize = 32; break;
            }

            FrmAddrDeviceSettingEx m_frmdialog = new FrmAddrDeviceSettingEx();
            // The main window configuration is passed only when a main window is registered.
            if (PROJECTDEFINE.ClientMain != null)
                m_frmdialog.main = ((MainWindow)PROJECTDEFINE.ClientMain).CONFIG;
            m_frmdialog.Load(Pdata, m_linkinfo.Tag.AddressEx.Device, m_NumberSize);
            // On OK nothing is copied back; the row is only re-rendered from its existing Tag,
            // which also raises EventPropertyChanged.
            if (m_frmdialog.ShowDialog() == true)
                RefreshMultiDeviceinfo(m_linkinfo.Tag, ref m_linkinfo);
        }

        /// <summary>
        /// After a Yes answer, removes the selected entry from Data.AddressInfos and its row from
        /// the grid. Refresh then renumbers the remaining rows and re-enables the add button if the
        /// count has dropped below MaxCounter.
        /// </summary>
        private void btndelete_Click(object sender, MouseButtonEventArgs e)
        {
            if (txtexaddresslist.SelectedItem != null)
            {
                if (sydetro.Type.MessageBoxEx.Show(sydetro.iasm.Module.GetAppResource("__SYS_0559", "삭제 하시겠습니까?"), System.Windows.MessageBoxButton.YesNo, System.Windows.MessageBoxImage.Question, -1) == System.Windows.Forms.DialogResult.Yes)
                {
                    var m_linkinfo = txtexaddresslist.SelectedItem as MultiDeviceinfo;

                    // List.Remove matches the entry with Equals and removes only the first match.
                    Data.AddressInfos.Remove(m_linkinfo.Tag);

                    MultiDeviceinfos.Remove(m_linkinfo);

                    Refresh();
                }
            }
        }

        /// <summary>
        /// Delete is caught on key up at the panel level, so it acts on the selected grid row
        /// wherever focus is inside this panel, except in a text box.
        /// </summary>
        protected override void OnPreviewKeyUp(KeyEventArgs e)
        {
            // Key up for Delete that starts in a TextBox is ignored, so pressing Delete while
            // typing an address does not remove a row.
            if (e.Key == Key.Delete && !(e.OriginalSource is TextBox))
            {
                if (txtexaddresslist.SelectedItem != null)
                {
                    if (sydetro.Type.MessageBoxEx.Show(sydetro.iasm.Module.GetAppResource("__SYS_0559", "삭제 하시겠습니까?"), System.Windows.MessageBoxButton.YesNo, System.Windows.MessageBoxImage.Question, -1) == System.Windows.Forms.DialogResult.Yes)
                    {
                        var m_linkinfo = txtexaddresslist.SelectedItem as MultiDeviceinfo;

                        // Same removal steps as btndelete_Click.
                        Data.AddressInfos.Remove(m_linkinfo.Tag);

                        MultiDeviceinfos.Remove(m_linkinfo);

                        Refresh();
                    }
                }
            }

            // The base call runs for every key, including a handled Delete.
            base.OnPreviewKeyUp(e);
        }
        #endregion

        #region ===== DataGrid =====

        /// <summary>
        /// Builds seven template columns. They are added in the order number, address, color, dash,
        /// upper color, lower color, settings, and the index lookups in Load and in the edit
        /// handlers depend on that order. The delete button stays disabled until a row is selected.
        /// </summary>
        private void InitHeader()
        {
            DataGridTemplateColumn temp1 = new DataGridTemplateColumn();
            temp1.HeaderTemplate = CreateHeader(sydetro.iasm.Module.GetAppResource("__SYS_0017", "번호"));
            temp1.CellTemplate = CreateDefault("Number");
            temp1.Width = new DataGridLength(60, DataGridLengthUnitType.Pixel);

            DataGridTemplateColumn temp0 = new DataGridTemplateColumn();
            // The settings column builds its header and button cells with DataGridFunc; the button
            // calls AllSettingClick.
            temp0.HeaderTemplate = DataGridFunc.CreateHeader(sydetro.iasm.Module.GetAppResource("__SYS_0844", "설정"));
            temp0.CellTemplate = DataGridFunc.CreateButton("+", AllSettingClick, 0.5);
            temp0.Width = new DataGridLength(60, DataGridLengthUnitType.Pixel);

            DataGridTemplateColumn temp2 = new DataGridTemplateColumn();
            temp2.HeaderTemplate = CreateHeader(sydetro.iasm.Module.GetAppResource("__SYS_0037", "주소"));
            // The address column shows plain text and switches to an address box in edit mode; the
            // box's button calls AddressClick.
            temp2.CellEditingTemplate = DataGridFunc.CreateAddressBox("Address", AddressClick);
            temp2.CellTemplate = DataGridFunc.CreateDefault("Address");
            temp2.Width = new DataGridLength(170, DataGridLengthUnitType.Pixel);

            DataGridTemplateColumn temp3 = new DataGridTemplateColumn();
            temp3.HeaderTemplate = CreateHeader(sydetro.iasm.Module.GetAppResource("__SYS_1749", "색상"));
            temp3.CellTemplate = CreateColorBox("LineColor");
            temp3.Width = new DataGridLength(60, DataGridLengthUnitType.Pixel);

            DataGridTemplateColumn temp4 = new DataGridTemplateColumn();
            temp4.HeaderTemplate = CreateHeader(sydetro.iasm.Module.GetAppResource("__SYS_0798", "모양"));
            temp4.CellTemplate = CreateDefault("LineDash");
            temp4.Width = new DataGridLength(80, DataGridLengthUnitType.Pixel);

            DataGridTemplateColumn temp5 = new DataGridTemplateColumn();
            temp5.HeaderTemplate = CreateHeader(sydetro.iasm.Module.GetAppResource("__SYS_1723", "경고상한색"));
            temp5.CellTemplate = CreateColorBox("UPColor");
            temp5.Width = new DataGridLength(90, DataGridLengthUnitType.Pixel);

            DataGridTemplateColumn temp6 = new DataGridTemplateColumn();
            temp6.HeaderTemplate = CreateHeader(sydetro.iasm.Module.GetAppResource("__SYS_1724", "경고하한색"));
            temp6.CellTemplate = CreateColorBox("DownColor");
            temp6.Width = new DataGridLength(90, DataGridLengthUnitType.Pixel);

            txtexaddresslist.Columns.Add(temp1);
            txtexaddresslist.Columns.Add(temp2);
            txtexaddresslist.Columns.Add(temp3);
            txtexaddresslist.Columns.Add(temp4);
            txtexaddresslist.Columns.Add(temp5);
            txtexaddresslist.Columns.Add(temp6);
            txtexaddresslist.Columns.Add(temp0);

            // The grid is bound once to this collection; RefreshDeviceAddress clears and refills
            // it instead of replacing it, so the binding stays in place.
            txtexaddresslist.ItemsSource = MultiDeviceinfos;

            txtexaddresslist.SelectionChanged += txtexaddresslist_SelectionChanged;
            txtexaddresslist.MouseDoubleClick += txtexaddresslist_MouseDoubleClick;
            txtexaddresslist.PreparingCellForEdit += txtexaddresslist_PreparingCellForEdit;
            txtexaddresslist.CellEditEnding += txtexaddresslist_CellEditEnding;

            btndelete.IsEnabled = false;
        }
        /// <summary>
        /// A selection change that adds at least one item enables delete, and one that only removes
        /// items disables it.
        /// </summary>
        void txtexaddresslist_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (e.AddedItems.Count >= 1)
                btndelete.IsEnabled = true;
            else
                btndelete.IsEnabled = false;
        }       
        /// <summary>
        /// When the address column (display index 1) enters edit mode, the "_textbox" element is
        /// found in its editing template, focused and fully selected, so typing replaces the old
        /// address.
        /// </summary>
        void txtexaddresslist_PreparingCellForEdit(object sender, DataGridPreparingCellForEditEventArgs e)
        {
            var m_linkinfo = e.Row.Item as MultiDeviceinfo;
            //===== 주소 =====
            if (e.Column.DisplayIndex == 1)
            {
                var m_block = e.EditingElement as ContentPresenter;
                var m_block_template = m_block.ContentTemplate;
                TextBox tb = m_block_template.FindName("_textbox", m_block) as TextBox;
                tb.Focus();
                tb.SelectAll();
            }

        }
        /// <summary>
        /// When an address cell leaves edit mode with changed text, the text is parsed against the
        /// project at Bit range. On success the entry's AddressEx and the row's text are replaced
        /// with the parsed address and its display form; on failure the box is set back to the old
        /// text.
        /// </summary>
        void txtexaddresslist_CellEditEnding(object sender, DataGridCellEditEndingEventArgs e)
        {
            var m_linkinfo = e.Row.Item as MultiDeviceinfo;
            //===== 주소 =====
            if (e.Column.DisplayIndex == 1)
            {
                var m_block = e.EditingElement as ContentPresenter;
                var m_block_template = m_block.ContentTemplate;
                TextBox tb = m_block_template.FindName("_textbox", m_block) as TextBox;
                
                if (tb.Text != m_linkinfo.Address)
                {
                    // Parsing fills a fresh blank address, so the entry's current AddressEx is
                    // replaced only after a successful parse.
                    AddressData m_addrEx = new AddressData();
                    m_addrEx.Device = new DeviceAddress();
                    m_addrEx.AddressType = AddressTargetType.None;

                    if (AddressFunc.GetStringAddress(Pdata, tb.Text, AddressFunc.AddressRange.Bit, ref m_addrEx, true))
                    {
                        m_linkinfo.Tag.AddressEx = m_addrEx;
                        // The row shows the formatted address rather than the raw typed text. No
                        // event is raised from this path.
                        m_linkinfo.Address = AddressFunc.GetAddressDisplay(Pdata, m_addrEx, true);
                    }
                    else
                    {
                        tb.Text = m_linkinfo.Address;
                    }
                }
            }
        }

        /// <summary>
        /// Header template: one centered TextBlock holding the given text.
        /// </summary>
        DataTemplate CreateHeader(string Name)
        {
            DataTemplate temp0 = new DataTemplate();
            FrameworkElementFactory temp1 = new FrameworkElementFactory(typeof(TextBlock));
            temp1.SetValue(TextBlock.TextProperty, Name);
            temp1.SetValue(TextBlock.TextAlignmentProperty, TextAlignment.Center);
            temp1.SetValue(TextBlock.HorizontalAlignmentProperty, HorizontalAlignment.Stretch);
            temp1.SetValue(TextBlock.VerticalAlignmentProperty, VerticalAlignment.Stretch);

            temp0.VisualTree = temp1;
            return temp0;
        }
        /// <summary>
        /// Cell template: a TextBlock whose Text is bound to the named row property, centered, with
        /// a 2-pixel margin.
        /// </summary>
        DataTemplate CreateDefault(string BindingName)
        {
            DataTemplate temp0 = new DataTemplate();
            FrameworkElementFactory temp1 = new FrameworkElementFactory(typeof(TextBlock));
            System.Windows.Data.Binding m_binding1 = new System.Windows.Data.Binding(BindingName);
            temp1.SetBinding(TextBlock.TextProperty, m_binding1);
            temp1.SetValue(TextBlock.FocusVisualStyleProperty, null);
            temp1.SetValue(TextBlock.TextAlignmentProperty, TextAlignment.Center);

            temp1.SetValue(TextBlock.VerticalAlignmentProperty, VerticalAlignment.Stretch);
            temp1.SetValue(TextBlock.HorizontalAlignmentProperty, HorizontalAlignment.Stretch);
            temp1.SetValue(TextBlock.MarginProperty, new Thickness(2));

            temp0.VisualTree = temp1;
            return temp0;
        }
        /// <summary>
        /// Like CreateDefault, but the binding goes to Background and no text is set, so the cell
        /// shows only the row's Brush as a color swatch.
        /// </summary>
        DataTemplate CreateColorBox(string BindingName)
        {
            DataTemplate temp0 = new DataTemplate();
            FrameworkElementFactory temp1 = new FrameworkElementFactory(typeof(TextBlock));
            System.Windows.Data.Binding m_binding1 = new System.Windows.Data.Binding(BindingName);
            temp1.SetBinding(TextBlock.BackgroundProperty, m_binding1);
            temp1.SetValue(TextBlock.FocusVisualStyleProperty, null);
            temp1.SetValue(TextBlock.TextAlignmentProperty, TextAlignment.Center);

            temp1.SetValue(TextBlock.VerticalAlignmentProperty, VerticalAlignment.Stretch);
            temp1.SetValue(TextBlock.HorizontalAlignmentProperty, HorizontalAlignment.Stretch);
            temp1.SetValue(TextBlock.MarginProperty, new Thickness(2));

            temp0.VisualTree = temp1;
            return temp0;
        }

        /// <summary>
        /// Clears the rows and rebuilds one per entry, in list order. Numbering runs only when
        /// there are entries, since an empty list leaves nothing to number.
        /// </summary>
        void RefreshDeviceAddress()
        {
            if (MultiDeviceinfos.Count != 0)
                MultiDeviceinfos.Clear();

            if (Data.AddressInfos.Count != 0)
            {
                foreach (var item in Data.AddressInfos)
                    MultiDeviceinfos.Add(ConvertMultiDeviceinfo(item));

                IndexNumberRefresh();
            }
        }
        /// <summary>
        /// Shared tail of add and delete: renumber, gate the add button, then raise
        /// EventPropertyChanged.
        /// </summary>
        void Refresh()
        {
            IndexNumberRefresh();
            MaxAdditemCheck();

            FireEventPropertyChanged();
        }
        /// <summary>
        /// Numbers start at 1 in collection order. For example, after the second of three rows is
        /// deleted, the remaining rows read "1" and "2".
        /// </summary>
        void IndexNumberRefresh()
        {
            int index = 1;
            foreach (var item in MultiDeviceinfos)
            {
                item.Number = index.ToString();
                index++;
            }
        }
        void MaxAdditemCheck()
        {
            // With the default MaxCounter of 8, seven entries leave the add button enabled and
            // eight disable it.
            if (Data.AddressInfos.Count >= MaxCounter)
                EnableAdditem(false);
            else
                EnableAdditem(true);
        }
        void EnableAdditem(bool IsEnabled)
        {
            btnadd.IsEnabled = IsEnabled;
        }

        /// <summary>
        /// Builds a grid row from an entry: the formatted address, brushes for the three colors, a
        /// localized dash label, and a Tag that points back to the entry.
        /// </summary>
        private MultiDeviceinfo ConvertMultiDeviceinfo(GraphicRealTrendAddressInfo item)
        {
            MultiDeviceinfo m_info = new MultiDeviceinfo();
            m_info.Address = AddressFunc.GetAddressDisplay(Pdata, item.AddressEx, true);

            m_info.LineColor = item.LineColor.ToSolidColorBrush();

            // Only GraphicRealTrendLineType.실선 gets the __SYS_0141 label; every other value gets
            // the __SYS_0142 label.
            if (item.LineDash == GraphicRealTrendLineType.실선)
                m_info.LineDash = sydetro.iasm.Module.GetAppResource("__SYS_0141", "실선");
            else
                m_info.LineDash = sydetro.iasm.Module.GetAppResource("__SYS_0142", "점선");

            m_info.UPColor = item.WarningUpColor.ToSolidColorBrush();
            m_info.DownColor = item.WarningDownColor.ToSolidColorBrush();

            m_info.Tag = item;

            return m_info;
        }
        /// <summary>
        /// Updates an existing row in place, so the grid keeps the same item and its position.
        /// Resetting Tag to the new entry keeps later Equals lookups matched with the replaced slot
        /// in Data.AddressInfos.
        /// </summary>
        private void RefreshMultiDeviceinfo(GraphicRealTrendAddressInfo item, ref MultiDeviceinfo inputitem)
        {
            inputitem.Address = AddressFunc.GetAddressDisplay(Pdata, item.AddressEx, true);

            // The brushes are rebuilt from the entry's colors on each update.
            inputitem.LineColor = item.LineColor.ToSolidColorBrush();

            if (item.LineDash == GraphicRealTrendLineType.실선)
                inputitem.LineDash = sydetro.iasm.Module.GetAppResource("__SYS_0141", "실선");
            else
                inputitem.LineDash = sydetro.iasm.Module.GetAppResource("__SYS_0142", "점선");

            inputitem.UPColor = item.WarningUpColor.ToSolidColorBrush();
            inputitem.DownColor = item.WarningDownColor.ToSolidColorBrush();

            inputitem.Tag = item;

            FireEventPropertyChanged();
        }

        /// <summary>
        /// Row model for the grid. Each setter raises PropertyChanged with its own name, so bound
        /// cells update when a row is refreshed in place.
        /// </summary>
        private class MultiDeviceinfo : INotifyPropertyChanged
        {
            public event PropertyChangedEventHandler PropertyChanged;

            private void OnPropertyChanged(string prop)
            {
                if (PropertyChanged != null)
                    PropertyChanged(this, new PropertyChangedEventArgs(prop));
            }

            private string _Number = "";
            public string Number
            {
                get { return _Number; }
                set { _Number = value; OnPropertyChanged("Number"); }
            }

            private string _Address = "";
            public string Address
            {
                get { return _Address; }
                set { _Address = value; OnPropertyChanged("Address"); }
            }

            private Brush _LineColor = Brushes.Transparent;
            public Brush LineColor
            {
                get { return _LineColor; }
                set { _LineColor = value; OnPropertyChanged("LineColor"); }
            }

            private string _LineDash = "";
            public string LineDash
            {
                get { return _LineDash; }
                set { _LineDash = value; OnPropertyChanged("LineDash"); }
            }

            private Brush _UPColor = Brushes.Transparent;
            public Brush UPColor
            {
                get { return _UPColor; }
                set { _UPColor = value; OnPropertyChanged("UPColor"); }
            }

            private Brush _DownColor = Brushes.Transparent;
            public Brush DownColor
            {
                get { return _DownColor; }
                set { _DownColor = value; OnPropertyChanged("DownColor"); }
            }

            /// <summary>
            /// A plain field, not a notifying property; no column binds to it. It links the row to
            /// its entry for lookups and removal.
            /// </summary>
            public GraphicRealTrendAddressInfo Tag = null;
        }

        #endregion

        #region ======== 참조 관련 ========

        /// <summary>
        /// Null input is ignored and any exception is swallowed, as in every SET_ method below. The
        /// size option list is rewritten from the reference entry, and the entry's layout settings
        /// are applied to the size box.
        /// </summary>
        public void SET_GRAPHICREALTREND_ADDRESS_SIZE(ReferenceStruct data)
        {
            try
            {
                if (data == null)
                    return;

                ReferenceFileFunc.RefTrans_Enum(data, ref AddressSizeListData);
                ReferenceFileFunc.LayoutControl(txtexAddressSize, data);
            }
            catch { }
        }
        /// <summary>
        /// Same as the size method, but for the data type option list and box.
        /// </summary>
        public void SET_GRAPHICREALTREND_ADDRESS_DATATYPE(ReferenceStruct data)
        {
            try
            {
                if (data == null)
                    return;

                ReferenceFileFunc.RefTrans_Enum(data, ref AddressDataTypeListData);
                ReferenceFileFunc.LayoutControl(txtexAddressDataType, data);
            }
            catch { }
        }

        /// <summary>
        /// Passes the reference entry to the minimum value editor for its value type setting.
        /// </summary>
        public void SET_GRAPHICREALTREND_MINDATA_VALUETYPE(ReferenceStruct data)
        {
            try
            {
                if (data == null)
                    return;

                txtexMin.SET_VALUETYPE(data);
            }
            catch { }
        }
        public void SET_GRAPHICREALTREND_MINDATA_VALUETYPE_STATICVALUE(ReferenceStruct data)
        {
            try
            {
                if (data == null)
                    return;

                txtexMin.SET_VALUETYPE_STATICVALUE(data);
            }
            catch { }
        }

        /// <summary>
        /// Same as the minimum methods, but for the maximum value editor.
        /// </summary>
        public void SET_GRAPHICREALTREND_MAXDATA_VALUETYPE(ReferenceStruct data)
        {
            try
            {
                if (data == null)
                    return;

                txtexMax.SET_VALUETYPE(data);
            }
            catch { }
        }
        public void SET_GRAPHICREALTREND_MAXDATA_VALUETYPE_STATICVALUE(ReferenceStruct data)
        {
            try
            {
                if (data == null)
                    return;

                txtexMax.SET_VALUETYPE_STATICVALUE(data);
            }
            catch { }
        }

        /// <summary>
        /// Applies the reference entry's layout settings to the warning group box.
        /// </summary>
        public void SET_GRAPHICREALTREND_WARRING_GROUPBOX(ReferenceStruct data)
        {
            try
            {
                if (data == null)
                    return;

                ReferenceFileFunc.LayoutControl(grwarring, data);
            }
            catch { }
        }

        public void SET_GRAPHICREALTREND_WARRING_USEWARRING(ReferenceStruct data)
        {
            try
            {
                if (data == null)
                    return;

                ReferenceFileFunc.LayoutControl(txtexUseWarring, data);
            }
            catch { }
        }
        /// <summary>
        /// Passes the reference entry to the upper and lower warning editors for their value type
        /// settings.
        /// </summary>
        public void SET_GRAPHICREALTREND_WARRING_WARNINGUP_VALUETYPE(ReferenceStruct data)
        {
            try
            {
                if (data == null)
                    return;

                txtexWarningUp.SET_VALUETYPE(data);
            }
            catch { }
        }
        public void SET_GRAPHICREALTREND_WARRING_WARNINGUP_VALUETYPE_STATICVALUE(ReferenceStruct data)
        {
            try
            {
                if (data == null)
                    return;

                txtexWarningUp.SET_VALUETYPE_STATICVALUE(data);
            }
            catch { }
        }
        public void SET_GRAPHICREALTREND_WARRING_WARNINGDOWN_VALUETYPE(ReferenceStruct data)
        {
            try
            {
                if (data == null)
                    return;

                txtexWarningDown.SET_VALUETYPE(data);
            }
            catch { }
        }
        public void SET_GRAPHICREALTREND_WARRING_WARNINGDOWN_VALUETYPE_STATICVALUE(ReferenceStruct data)
        {
            try
            {
                if (data == null)
                    return;

                txtexWarningDown.SET_VALUETYPE_STATICVALUE(data);
            }
            catch { }
        }

        /// <summary>
        /// MaxCounter changes only when the entry's Default is non-empty and numeric. The add
        /// button is not rechecked here; the new limit takes effect at the next MaxAdditemCheck,
        /// which runs at the end of Load and after each add or delete.
        /// </summary>
        public void SET_GRAPHICREALTREND_DEVICEMAXCOUNTER(ReferenceStruct data)
        {
            try
            {
                if (data == null)
                    return;

                if (!data.Default.IsNullOrEmpty())
                {
                    if (data.Default.isNumber())
                        MaxCounter = data.Default.ToInteger();
                }
            }
            catch { }
        }
        #endregion
    }
}
