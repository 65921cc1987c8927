using sydetro;
using LibrarySolution;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;

namespace ClientSolution
{
    /// <summary>
    /// UserGraphicRealDistribution.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class UserGraphicRealDistribution : System.Windows.Controls.UserControl
    {
        MainWindow main = (MainWindow)PROJECTDEFINE.ClientMain;

        public System.Action<GraphicRealDistribution> EventPropertyChanged = null;
        private GraphicRealDistribution Data;
        private ProjectData Pdata;

        private DataGridTemplateColumn DataGridTemp_ControlDeviceAddress = new DataGridTemplateColumn();
        private DataGridTemplateColumn DataGridTemp_DeviceAddress = new DataGridTemplateColumn();
        private DataGridTemplateColumn DataGridTemp_DeviceSize = new DataGridTemplateColumn();
        private DataGridTemplateColumn DataGridTemp_DeviceType = new DataGridTemplateColumn();
        private DataGridTemplateColumn DataGridTemp_DeviceCount = new DataGridTemplateColumn();
        private DataGridTemplateColumn DataGridTemp_Offset = new DataGridTemplateColumn();
        private DataGridTemplateColumn DataGridTemp_Offsetinfo = new DataGridTemplateColumn();
        private DataGridTemplateColumn DataGridTemp_Autoaddress = new DataGridTemplateColumn();

        private DataGridTemplateColumn DataGridTemp_UseLine = new DataGridTemplateColumn();
        private DataGridTemplateColumn DataGridTemp_LineColor = new DataGridTemplateColumn();
        private DataGridTemplateColumn DataGridTemp_LineType = new DataGridTemplateColumn();
        private DataGridTemplateColumn DataGridTemp_UsePoint = new DataGridTemplateColumn();
        private DataGridTemplateColumn DataGridTemp_PointColor = new DataGridTemplateColumn();
        private DataGridTemplateColumn DataGridTemp_PointType = new DataGridTemplateColumn();

        private DataGridTemplateColumn DataGridTemp_XMIN = new DataGridTemplateColumn();
        private DataGridTemplateColumn DataGridTemp_XMAX = new DataGridTemplateColumn();
        private DataGridTemplateColumn DataGridTemp_YMIN = new DataGridTemplateColumn();
        private DataGridTemplateColumn DataGridTemp_YMAX = new DataGridTemplateColumn();
        private DataGridTemplateColumn DataGridTemp_UseWarning = new DataGridTemplateColumn();
        private DataGridTemplateColumn DataGridTemp_WarningUpLineColor = new DataGridTemplateColumn();
        private DataGridTemplateColumn DataGridTemp_WarningDownLineColor = new DataGridTemplateColumn();
        private DataGridTemplateColumn DataGridTemp_WarningUpPointColor = new DataGridTemplateColumn();
        private DataGridTemplateColumn DataGridTemp_WarningDownPointColor = new DataGridTemplateColumn();
        private DataGridTemplateColumn DataGridTemp_WarningUP = new DataGridTemplateColumn();
        private DataGridTemplateColumn DataGridTemp_WarningDown = new DataGridTemplateColumn();

        System.Collections.ObjectModel.ObservableCollection<Info> Infos = new System.Collections.ObjectModel.ObservableCollection<Info>();

        SortedList<string, ReferenceStruct> DrawDataRefs;

        int MaxCounter = 8;
        List<sydetro.Type.NameValue> GraphTypeListData = COMMCODEINFO.GetCommCodeListNameValue(typeof(DistributeGraphType));

        public UserGraphicRealDistribution()
        {
            InitializeComponent();
            HeaderInit();
        }
        private void FireEventPropertyChanged()
        {
            if (EventPropertyChanged != null)
                EventPropertyChanged(Data);
        }
        public void Load(GraphicRealDistribution m_Data, ProjectData m_Pdata, SortedList<string, ReferenceStruct> m_DrawDataRefs)
        {
            Data = m_Data;
            Pdata = m_Pdata;
            DrawDataRefs = m_DrawDataRefs;
            
            txtaddrtype.ListData = GraphTypeListData;
            txtaddrtype.EventTextChanged = (e) =>
            {
                // The text holds the integer value of the graph type, as set on the text box
                // below, and it is cast straight to the enum.
                Data.GraphType = (DistributeGraphType)e.Text.ToInteger();
                switch (Data.GraphType)
                {
                    // In GraphData mode the warning group is hidden and unchecked. The Unchecked
                    // handler then collapses the warning columns and clears UseWarnning.
                    case DistributeGraphType.Standard_GraphData:
                        cbwarnning.Visibility = Visibility.Collapsed;
                        cbwarnning.IsChecked = false;
                        break;
                    case DistributeGraphType.Standard_Setting:
                        cbwarnning.Visibility = Visibility.Visible;
                        // In Setting mode the saved warning flag is restored. The columns are
                        // synced explicitly because setting IsChecked to its current value raises
                        // no event.
                        cbwarnning.IsChecked = Data.UseWarnning;
                        cbwarnning_Visible(cbwarnning.IsChecked.Value);
                        break;
                }

                FireEventPropertyChanged();
            };
            // Setting the text runs the handler above. The graph type therefore has to be assigned
            // before the check boxes are loaded, because HeaderVisibility_MINMAX reads
            // Data.GraphType.
            txtaddrtype.Text = Data.GraphType.ToInteger().ToString();
            
            cbdevice.IsChecked = Data.UseDeviceInfo;
            // As with the warning box, the columns are synced explicitly because no event fires
            // when the value does not change.
            cbdevice_Visible(cbdevice.IsChecked.Value);

            cbminmax.IsChecked = Data.UseMinmax;
            cbminmax_Visible(cbminmax.IsChecked.Value);

            cbline.IsChecked = Data.UseLine;
            cbline_Visible(cbline.IsChecked.Value);

            // Rows are converted only once, at load time. Later changes keep Infos and Data.Infos
            // parallel by hand.
            if (Data.Infos.Count !=0)
            {
                foreach (GraphicRealDistributionInfo ConvertItem in Data.Infos)
                    Infos.Add(ConvertInfo(ConvertItem));

                IndexNumberRefresh();
                MaxAdditemCheck();
            }
        }
        private void HeaderVisibility_Device(Visibility vis)
        {
            DataGridTemp_ControlDeviceAddress.Visibility = vis;
            DataGridTemp_DeviceAddress.Visibility = vis;
            DataGridTemp_DeviceSize.Visibility = vis;
            DataGridTemp_DeviceType.Visibility = vis;
            DataGridTemp_DeviceCount.Visibility = vis;
            DataGridTemp_Offset.Visibility = vis;
            DataGridTemp_Offsetinfo.Visibility = vis;
            DataGridTemp_Autoaddress.Visibility = vis;
        }
        private void HeaderVisibility_LineorPoint(Visibility vis)
        {
            DataGridTemp_UseLine.Visibility = vis;
            DataGridTemp_LineColor.Visibility = vis;
            DataGridTemp_LineType.Visibility = vis;
            DataGridTemp_UsePoint.Visibility = vis;
            DataGridTemp_PointColor.Visibility = vis;
            DataGridTemp_PointType.Visibility = vis;
        }
        /// <summary>
        /// In Setting mode the X range columns are always hidden, and only Y min and max follow the
        /// check box.
        /// </summary>
        private void HeaderVisibility_MINMAX(Visibility vis)
        {
            if (Data.GraphType == DistributeGraphType.Standard_Setting)
            {
                DataGridTemp_XMIN.Visibility = Visibility.Collapsed; //Xmin Max만 사용하지않는다.
                DataGridTemp_XMAX.Visibility = Visibility.Collapsed;
                DataGridTemp_YMIN.Visibility = vis;
                DataGridTemp_YMAX.Visibility = vis;
            }
            else
            {
                DataGridTemp_XMIN.Visibility = vis;
                DataGridTemp_XMAX.Visibility = vis;
                DataGridTemp_YMIN.Visibility = vis;
                DataGridTemp_YMAX.Visibility = vis;
            }

        }
        private void HeaderVisibility_Warning(Visibility vis)
        {
            DataGridTemp_UseWarning.Visibility = vis;
            DataGridTemp_WarningUpLineColor.Visibility = vis;
            DataGridTemp_WarningDownLineColor.Visibility = vis;
            DataGridTemp_WarningUpPointColor.Visibility = vis;
            DataGridTemp_WarningDownPointColor.Visibility = vis;
            DataGridTemp_WarningUP.Visibility = vis;
            DataGridTemp_WarningDown.Visibility = vis;
        }

        /// <summary>
        /// This builds all columns in a fixed order. The edit handlers select columns by display
        /// index, so this order is part of their contract. Only the column groups kept in fields
        /// can be shown or hidden.
        /// </summary>
        private void HeaderInit()
        {
            DataGridTemplateColumn DataGridTemp_Number = new DataGridTemplateColumn();
            DataGridTemp_Number.HeaderTemplate = DataGridFunc.CreateHeader(sydetro.iasm.Module.GetAppResource("__SYS_0017", "번호"));
            DataGridTemp_Number.CellTemplate = DataGridFunc.CreateDefault("Number", VerticalAlignment.Stretch, HorizontalAlignment.Stretch);
            DataGridTemp_Number.Width = new DataGridLength(50, DataGridLengthUnitType.Pixel);
            txtexaddresslist.Columns.Add(DataGridTemp_Number);

            DataGridTemplateColumn Datagrid_Setting = new DataGridTemplateColumn();
            Datagrid_Setting.HeaderTemplate = DataGridFunc.CreateHeader(sydetro.iasm.Module.GetAppResource("__SYS_0844", "설정"));
            Datagrid_Setting.CellTemplate = DataGridFunc.CreateButton("+", new RoutedEventHandler(AllSettingClick), 0.5);
            Datagrid_Setting.Width = new DataGridLength(60, DataGridLengthUnitType.Pixel);
            txtexaddresslist.Columns.Add(Datagrid_Setting);

            //기기정보
            DataGridTemp_Autoaddress.HeaderTemplate = DataGridFunc.CreateHeader(sydetro.iasm.Module.GetAppResource("__SYS_1727", "자동주소"));
            DataGridTemp_Autoaddress.CellTemplate = DataGridFunc.CreateDefault("Autoaddress", VerticalAlignment.Stretch, HorizontalAlignment.Stretch);
            DataGridTemp_Autoaddress.Width = new DataGridLength(70, DataGridLengthUnitType.Pixel);
            txtexaddresslist.Columns.Add(DataGridTemp_Autoaddress);

            DataGridTemp_ControlDeviceAddress.HeaderTemplate = DataGridFunc.CreateHeader(sydetro.iasm.Module.GetAppResource("__SYS_1728", "제어디바이스"));
            DataGridTemp_ControlDeviceAddress.CellEditingTemplate = DataGridFunc.CreateAddressBox("ControlDeviceAddress", new RoutedEventHandler(AddressClick));
            DataGridTemp_ControlDeviceAddress.CellTemplate = DataGridFunc.CreateDefault("ControlDeviceAddress", VerticalAlignment.Stretch, HorizontalAlignment.Stretch);
            DataGridTemp_ControlDeviceAddress.Width = new DataGridLength(120, DataGridLengthUnitType.Pixel);
            txtexaddresslist.Columns.Add(DataGridTemp_ControlDeviceAddress);

            DataGridTemp_DeviceAddress.HeaderTemplate = DataGridFunc.CreateHeader(sydetro.iasm.Module.GetAppResource("__SYS_1729", "감시디바이스"));
            DataGridTemp_DeviceAddress.CellEditingTemplate = DataGridFunc.CreateAddressBox("DeviceAddress", new RoutedEventHandler(WatchAddressClick));
            DataGridTemp_DeviceAddress.CellTemplate = DataGridFunc.CreateDefault("DeviceAddress", VerticalAlignment.Stretch, HorizontalAlignment.Stretch);
            DataGridTemp_DeviceAddress.Width = new DataGridLength(120, DataGridLengthUnitType.Pixel);
            txtexaddresslist.Columns.Add(DataGridTemp_DeviceAddress);

            DataGridTemp_DeviceCount.HeaderTemplate = DataGridFunc.CreateHeader(sydetro.iasm.Module.GetAppResource("__SYS_1730", "감시 개수"));
            DataGridTemp_DeviceCount.CellTemplate = DataGridFunc.CreateDefault("DeviceCount", VerticalAlignment.Stretch, HorizontalAlignment.Stretch);
            DataGridTemp_DeviceCount.Width = new DataGridLength(120, DataGridLengthUnitType.Pixel);
            txtexaddresslist.Columns.Add(DataGridTemp_DeviceCount);

            DataGridTemp_DeviceSize.HeaderTemplate = DataGridFunc.CreateHeader(sydetro.iasm.Module.GetAppResource("__SYS_0567", "크기"));
            DataGridTemp_DeviceSize.CellTemplate = DataGridFunc.CreateDefault("DeviceSize", VerticalAlignment.Stretch, HorizontalAlignment.Stretch);
            DataGridTemp_DeviceSize.Width = new DataGridLength(60, DataGridLengthUnitType.Pixel);
            txtexaddresslist.Columns.Add(DataGridTemp_DeviceSize);

            DataGridTemp_DeviceType.HeaderTemplate = DataGridFunc.CreateHeader(sydetro.iasm.Module.GetAppResource("__SYS_0786", "형식"));
            DataGridTemp_DeviceType.CellTemplate = DataGridFunc.CreateDefault("DeviceType", VerticalAlignment.Stretch, HorizontalAlignment.Stretch);
            DataGridTemp_DeviceType.Width = new DataGridLength(100, DataGridLengthUnitType.Pixel);
            txtexaddresslist.Columns.Add(DataGridTemp_DeviceType);

            DataGridTemp_Offset.HeaderTemplate = DataGridFunc.CreateHeader(sydetro.iasm.Module.GetAppResource("__SYS_0715", "오프셋"));
            DataGridTemp_Offset.CellTemplate = DataGridFunc.CreateDefault("Offset", VerticalAlignment.Stretch, HorizontalAlignment.Stretch);
            DataGridTemp_Offset.Width = new DataGridLength(50, DataGridLengthUnitType.Pixel);
            txtexaddresslist.Columns.Add(DataGridTemp_Offset);

            DataGridTemp_Offsetinfo.HeaderTemplate = DataGridFunc.CreateHeader(sydetro.iasm.Module.GetAppResource("__SYS_1731", "오프셋값"));
            DataGridTemp_Offsetinfo.CellTemplate = DataGridFunc.CreateDefault("Offsetinfo", VerticalAlignment.Stretch, HorizontalAlignment.Stretch);
            DataGridTemp_Offsetinfo.Width = new DataGridLength(80, DataGridLengthUnitType.Pixel);
            txtexaddresslist.Columns.Add(DataGridTemp_Offsetinfo);

            //선,점정보
            DataGridTemp_UseLine.HeaderTemplate = DataGridFunc.CreateHeader(sydetro.iasm.Module.GetAppResource("__SYS_1703", "선사용"));
            DataGridTemp_UseLine.CellTemplate = DataGridFunc.CreateDefault("UseLine", VerticalAlignment.Stretch, HorizontalAlignment.Stretch);
            DataGridTemp_UseLine.Width = new DataGridLength(65, DataGridLengthUnitType.Pixel);
            txtexaddresslist.Columns.Add(DataGridTemp_UseLine);

            DataGridTemp_LineColor.HeaderTemplate = DataGridFunc.CreateHeader(sydetro.iasm.Module.GetAppResource("__SYS_1704", "선색상"));
            DataGridTemp_LineColor.CellTemplate = DataGridFunc.CreateColorBox("LineColor");
            DataGridTemp_LineColor.Width = new DataGridLength(70, DataGridLengthUnitType.Pixel);
            txtexaddresslist.Columns.Add(DataGridTemp_LineColor);

            DataGridTemp_LineType.HeaderTemplate = DataGridFunc.CreateHeader(sydetro.iasm.Module.GetAppResource("__SYS_1705", "선모양"));
            DataGridTemp_LineType.CellTemplate = DataGridFunc.CreateDefault("LineType", VerticalAlignment.Stretch, HorizontalAlignment.Stretch);
            DataGridTemp_LineType.Width = new DataGridLength(80, DataGridLengthUnitType.Pixel);
            txtexaddresslist.Columns.Add(DataGridTemp_LineType);

            DataGridTemp_UsePoint.HeaderTemplate = DataGridFunc.CreateHeader(sydetro.iasm.Module.GetAppResource("__SYS_1706", "점사용"));
            DataGridTemp_UsePoint.CellTemplate = DataGridFunc.CreateDefault("UsePoint", VerticalAlignment.Stretch, HorizontalAlignment.Stretch);
            DataGridTemp_UsePoint.Width = new DataGridLength(60, DataGridLengthUnitType.Pixel);
            txtexaddresslist.Columns.Add(DataGridTemp_UsePoint);

            DataGridTemp_PointColor.HeaderTemplate = DataGridFunc.CreateHeader(sydetro.iasm.Module.GetAppResource("__SYS_1707", "점색상"));
            DataGridTemp_PointColor.CellTemplate = DataGridFunc.CreateColorBox("PointColor");
            DataGridTemp_PointColor.Width = new DataGridLength(50, DataGridLengthUnitType.Pixel);
            txtexaddresslist.Columns.Add(DataGridTemp_PointColor);

            DataGridTemp_PointType.HeaderTemplate = DataGridFunc.CreateHeader(sydetro.iasm.Module.GetAppResource("__SYS_1708", "점모양"));
            DataGridTemp_PointType.CellTemplate = DataGridFunc.CreateDefault("PointType", VerticalAlignment.Stretch, HorizontalAlignment.Stretch);
            DataGridTemp_PointType.Width = new DataGridLength(100, DataGridLengthUnitType.Pixel);
            txtexaddresslist.Columns.Add(DataGridTemp_PointType);

            //Min,Max
            DataGridTemp_XMIN.HeaderTemplate = DataGridFunc.CreateHeader(sydetro.iasm.Module.GetAppResource("__SYS_1709", "X최소값"));
            DataGridTemp_XMIN.CellTemplate = DataGridFunc.CreateDefault("XMIN", VerticalAlignment.Stretch, HorizontalAlignment.Stretch);
            DataGridTemp_XMIN.Width = new DataGridLength(130, DataGridLengthUnitType.Pixel);
            txtexaddresslist.Columns.Add(DataGridTemp_XMIN);

            DataGridTemp_XMAX.HeaderTemplate = DataGridFunc.CreateHeader(sydetro.iasm.Module.GetAppResource("__SYS_1710", "X최대값"));
            DataGridTemp_XMAX.CellTemplate = DataGridFunc.CreateDefault("XMAX", VerticalAlignment.Stretch, HorizontalAlignment.Stretch);
            DataGridTemp_XMAX.Width = new DataGridLength(130, DataGridLengthUnitType.Pixel);
            txtexaddresslist.Columns.Add(DataGridTemp_XMAX);

            DataGridTemp_YMIN.HeaderTemplate = DataGridFunc.CreateHeader(sydetro.iasm.Module.GetAppResource("__SYS_1711", "Y최소값"));
            DataGridTemp_YMIN.CellTemplate = DataGridFunc.CreateDefault("YMIN", VerticalAlignment.Stretch, HorizontalAlignment.Stretch);
            DataGridTemp_YMIN.Width = new DataGridLength(130, DataGridLengthUnitType.Pixel);
            txtexaddresslist.Columns.Add(DataGridTemp_YMIN);

            DataGridTemp_YMAX.HeaderTemplate = DataGridFunc.CreateHeader(sydetro.iasm.Module.GetAppResource("__SYS_1712", "Y최대값"));
            DataGridTemp_YMAX.CellTemplate = DataGridFunc.CreateDefault("YMAX", VerticalAlignment.Stretch, HorizontalAlignment.Stretch);
            DataGridTemp_YMAX.Width = new DataGridLength(130, DataGridLengthUnitType.Pixel);
            txtexaddresslist.Columns.Add(DataGridTemp_YMAX);

            //범위,색상
            DataGridTemp_UseWarning.HeaderTemplate = DataGridFunc.CreateHeader(sydetro.iasm.Module.GetAppResource("__SYS_1713", "경고값"));
            DataGridTemp_UseWarning.CellTemplate = DataGridFunc.CreateDefault("UseWarning", VerticalAlignment.Stretch, HorizontalAlignment.Stretch);
            DataGridTemp_UseWarning.Width = new DataGridLength(50, DataGridLengthUnitType.Pixel);
            txtexaddresslist.Columns.Add(DataGridTemp_UseWarning);

            DataGridTemp_WarningUpLineColor.HeaderTemplate = DataGridFunc.CreateHeader(sydetro.iasm.Module.GetAppResource("__SYS_1714", "상한선색상"));
            DataGridTemp_WarningUpLineColor.CellTemplate = DataGridFunc.CreateColorBox("WarningUpLineColor");
            DataGridTemp_WarningUpLineColor.Width = new DataGridLength(50, DataGridLengthUnitType.Pixel);
            txtexaddresslist.Columns.Add(DataGridTemp_WarningUpLineColor);

            DataGridTemp_WarningDownLineColor.HeaderTemplate = DataGridFunc.CreateHeader(sydetro.iasm.Module.GetAppResource("__SYS_1715", "하한선색상"));
            DataGridTemp_WarningDownLineColor.CellTemplate = DataGridFunc.CreateColorBox("WarningDownLineColor");
            DataGridTemp_WarningDownLineColor.Width = new DataGridLength(50, DataGridLengthUnitType.Pixel);
            txtexaddresslist.Columns.Add(DataGridTemp_WarningDownLineColor);

            DataGridTemp_WarningUpPointColor.HeaderTemplate = DataGridFunc.CreateHeader(sydetro.iasm.Module.GetAppResource("__SYS_1716", "상한점색상"));
            DataGridTemp_WarningUpPointColor.CellTemplate = DataGridFunc.CreateColorBox("WarningUpPointColor");
            DataGridTemp_WarningUpPointColor.Width = new DataGridLength(50, DataGridLengthUnitType.Pixel);
            txtexaddresslist.Columns.Add(DataGridTemp_WarningUpPointColor);

            DataGridTemp_WarningDownPointColor.HeaderTemplate = DataGridFunc.CreateHeader(sydetro.iasm.Module.GetAppResource("__SYS_1717", "하한점색상"));
            DataGridTemp_WarningDownPointColor.CellTemplate = DataGridFunc.CreateColorBox("WarningDownPointColor");
            DataGridTemp_WarningDownPointColor.Width = new DataGridLength(50, DataGridLengthUnitType.Pixel);
            txtexaddresslist.Columns.Add(DataGridTemp_WarningDownPointColor);

            DataGridTemp_WarningDown.HeaderTemplate = DataGridFunc.CreateHeader(sydetro.iasm.Module.GetAppResource("__SYS_0706", "하한값"));
            DataGridTemp_WarningDown.CellTemplate = DataGridFunc.CreateDefault("WarningDown", VerticalAlignment.Stretch, HorizontalAlignment.Stretch);
            DataGridTemp_WarningDown.Width = new DataGridLength(150, DataGridLengthUnitType.Pixel);
            txtexaddresslist.Columns.Add(DataGridTemp_WarningDown);

            DataGridTemp_WarningUP.HeaderTemplate = DataGridFunc.CreateHeader(sydetro.iasm.Module.GetAppResource("__SYS_0705", "상한값"));
            DataGridTemp_WarningUP.CellTemplate = DataGridFunc.CreateDefault("WarningUP", VerticalAlignment.Stretch, HorizontalAlignment.Stretch);
            DataGridTemp_WarningUP.Width = new DataGridLength(150, DataGridLengthUnitType.Pixel);
            txtexaddresslist.Columns.Add(DataGridTemp_WarningUP);

            // The grid binds to the row list Infos, not to Data.Infos. Each change must be applied
            // to both.
            txtexaddresslist.ItemsSource = Infos;

            txtexaddresslist.PreparingCellForEdit += txtexaddresslist_PreparingCellForEdit;
            txtexaddresslist.BeginningEdit += txtexaddresslist_BeginningEdit;
            txtexaddresslist.CellEditEnding += txtexaddresslist_CellEditEnding;
        }

        private void txtexaddresslist_BeginningEdit(object sender, DataGridBeginningEditEventArgs e)
        {
            Info Item = e.Row.Item as Info;
            // The column indexes follow the order in which HeaderInit adds columns: 0 number, 1
            // settings button, 2 auto address, 3 control device, 4 watch device. Adding, removing
            // or reordering columns there shifts these cases onto other columns.
            switch (e.Column.DisplayIndex)
            {
                // When auto setting is on, the watch address is derived from the control address
                // in CalCulWatchDevice, so editing that cell by hand is refused.
                case 4: // 감시디바이스
                    if (Item.Tag.UseAutoSetting)
                    {
                        e.Cancel = true;
                    }
                    else
                    {
                        e.Cancel = false;
                    }
                    break;
            }
        }
        private void txtexaddresslist_PreparingCellForEdit(object sender, DataGridPreparingCellForEditEventArgs e)
        {
            Info item = e.Row.Item as Info;
            // Index 3 is the control device column, as laid out in HeaderInit. The edit template's
            // text box is focused and fully selected so typing replaces the old address.
            switch (e.Column.DisplayIndex)
            {
                case 3: // 조작디바이스 설정 변경시
                    ContentPresenter cp = e.EditingElement as ContentPresenter;
                    DataTemplate dp = cp.ContentTemplate;
                    TextBox tx = dp.FindName("_textbox", cp) as TextBox;
                    tx.Focus();
                    tx.SelectAll();
                    break;
            }
        }
        private void txtexaddresslist_CellEditEnding(object sender, DataGridCellEditEndingEventArgs e)
        {
            Info Item = e.Row.Item as Info;
            // Index 3 is the control device column and index 4 the watch device column, per the
            // column order in HeaderInit.
            switch (e.Column.DisplayIndex)
            {
                case 3: // 조작디바이스 설정 변경시
                    ContentPresenter cp = e.EditingElement as ContentPresenter;
                    DataTemplate dp = cp.ContentTemplate;
                    TextBox tx = dp.FindName("_textbox", cp) as TextBox;
                    if (tx != null)
                    {
                        // Parsing happens unless both strings are non-empty and equal. An
                        // unchanged address is skipped, but an empty box or an empty stored value
                        // is always sent to the parser.
                        if (!(!string.IsNullOrEmpty(tx.Text) && !string.IsNullOrEmpty(Item.ControlDeviceAddress) && tx.Text.Equals(Item.ControlDeviceAddress)))
                        {
                            AddressData Temp = new AddressData();
                            Temp.Device = new DeviceAddress();
                            Temp.AddressType = AddressTargetType.PLC;
                            // A failed parse writes the last accepted display text back into the
                            // box, so the cell and the stored address stay in step.
                            if (AddressFunc.GetStringAddress(Pdata, tx.Text, AddressFunc.AddressRange.bitline, ref Temp, true))
                            {
                                Item.Tag.ControlDeviceEx.Address = Temp;
                                Item.ControlDeviceAddress = AddressFunc.GetAddressDisplay(Pdata, Temp, true);

                                // The watch address and count follow the control address, so they
                                // are recomputed after it changes.
                                CalCulWatchDevice(Item);
                            }
                            else
                                tx.Text = Item.ControlDeviceAddress;
                        }
                    }
                    break;
                case 4: // 감시디바이스 설정 변경시
                    cp = e.EditingElement as ContentPresenter;
                    dp = cp.ContentTemplate;
                    tx = dp.FindName("_textbox", cp) as TextBox;
                    if (tx != null)
                    {
                        // This uses the same unchanged-text test as the control device column,
                        // applied to the watch address.
                        if (!(!string.IsNullOrEmpty(tx.Text) && !string.IsNullOrEmpty(Item.DeviceAddress) && tx.Text.Equals(Item.DeviceAddress)))
                        {
                            AddressData Temp = new AddressData();
                            Temp.Device = new DeviceAddress();
                            Temp.AddressType = AddressTargetType.PLC;
                            if (AddressFunc.GetStringAddress(Pdata, tx.Text, AddressFunc.AddressRange.bitline, ref Temp, true))
                            {
                                Item.Tag.WatchAddressEx = Temp;
                                Item.DeviceAddress = AddressFunc.GetAddressDisplay(Pdata, Temp, true);
                            }
                            else
                                tx.Text = Item.DeviceAddress;
                        }
                    }
                    break;
            }
        }
        /// <summary>
        /// This opens the device picker on the entry's control device. The picker may change that
        /// device in place, so only the display text and the derived watch fields are refreshed
        /// here on OK.
        /// </summary>
        private void AddressClick(object sender, RoutedEventArgs e)
        {
            Info item = (sender as FrameworkElement).DataContext as Info;

            FrmAddrDeviceSettingEx pFrm = new FrmAddrDeviceSettingEx(); if (PROJECTDEFINE.ClientMain != null) pFrm.main = ((MainWindow)PROJECTDEFINE.ClientMain).CONFIG;
            // The picker is limited to the M, K, F and L device areas. The watch address picker
            // uses the same list.
            pFrm.Load(Pdata, item.Tag.ControlDeviceEx.Address.Device,
                new List<DeviceCodeArea>() { DeviceCodeArea.M, DeviceCodeArea.K, DeviceCodeArea.F, DeviceCodeArea.L });

            bool? ret = pFrm.ShowDialog();

            if (ret == true)
            {
                item.ControlDeviceAddress = AddressFunc.GetAddressDisplay(Pdata, item.Tag.ControlDeviceEx.Address,true);
                CalCulWatchDevice(item);
            }
        }
        /// <summary>
        /// This opens the same picker for the watch device. Unlike the control device, no derived
        /// fields follow from it.
        /// </summary>
        private void WatchAddressClick(object sender, RoutedEventArgs e)
        {
            Info item = (sender as FrameworkElement).DataContext as Info;

            FrmAddrDeviceSettingEx pFrm = new FrmAddrDeviceSettingEx(); if (PROJECTDEFINE.ClientMain != null) pFrm.main = ((MainWindow)PROJECTDEFINE.ClientMain).CONFIG;
            pFrm.Load(Pdata, item.Tag.WatchAddressEx.Device,
                new List<DeviceCodeArea>() { DeviceCodeArea.M, DeviceCodeArea.K, DeviceCodeArea.F, DeviceCodeArea.L });

            bool? ret = pFrm.ShowDialog();

            if (ret == true)
                item.DeviceAddress = AddressFunc.GetAddressDisplay(Pdata, item.Tag.WatchAddressEx,true);
        }
        /// <summary>
        /// This only acts when auto setting is on. The watch address becomes a copy of the control
        /// address advanced by 2, and the count address becomes a copy advanced by 1. For example,
        /// a control address at word 100 gives a watch address at 102 and a count read from 101.
        /// </summary>
        private void CalCulWatchDevice(Info item)
        {
            if (item.Tag.UseAutoSetting)
            {
                // A copy is taken so that advancing the watch address does not move the control
                // address it came from.
                item.Tag.WatchAddressEx = sydetro.iasm.Convert.CopyHwCommStruct(item.Tag.ControlDeviceEx.Address);
                var Address = item.Tag.WatchAddressEx;
                // The display text changes only when the increment succeeds. On failure,
                // WatchAddressEx keeps the unshifted copy while the cell shows the old text.
                if (AddressFunc.AddressincreseCalCul(Pdata, ref Address, 2))
                {
                    item.DeviceAddress = AddressFunc.GetAddressDisplay(Pdata, Address,true);
                }
                // The count is read from a device address rather than a typed value, and that
                // address is also a shifted copy of the control address.
                item.Tag.WatchDeviceCount.ValueType = NumberValueType.Device;
                item.Tag.WatchDeviceCount.ValueAddress = sydetro.iasm.Convert.CopyHwCommStruct(item.Tag.ControlDeviceEx.Address);
                var Number = item.Tag.WatchDeviceCount.ValueAddress;
                if (AddressFunc.AddressincreseCalCul(Pdata, ref Number, 1))
                    item.DeviceCount = AddressFunc.GetAddressDisplay(Pdata, Number, true);
            }
        }
        /// <summary>
        /// This edits every setting of one entry in a dialog. The dialog's result replaces the
        /// matching element in Data.Infos by position, and the grid row is refreshed in place, so
        /// the row order and numbering stay the same.
        /// </summary>
        private void AllSettingClick(object sender, RoutedEventArgs e)
        {
            Info item = (sender as FrameworkElement).DataContext as Info;
            if (item != null)
            {
                FrmGraphicRealDistribution_Info libobj = new FrmGraphicRealDistribution_Info();
                libobj.Owner = Window.GetWindow(this);

                // Each reference entry is handed to the dialog before Load, so its layout and
                // defaults can apply to the controls Load fills. btnadd_Click passes the same set.
                libobj.SET_GRAPHICREALDISTRIBUTION_DEVICE_USEAUTOSETTING(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICREALDISTRIBUTION_DEVICE_USEAUTOSETTING));
                libobj.SET_GRAPHICREALDISTRIBUTION_DEVICE_NUMBERDATATYPE(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICREALDISTRIBUTION_DEVICE_NUMBERDATATYPE));
                libobj.SET_GRAPHICREALDISTRIBUTION_DEVICE_DEVICECOUNTER_VALUETYPE(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICREALDISTRIBUTION_DEVICE_DEVICECOUNTER_VALUETYPE));
                libobj.SET_GRAPHICREALDISTRIBUTION_DEVICE_DEVICECOUNTER_VALUETYPE_STATICVALUE(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICREALDISTRIBUTION_DEVICE_DEVICECOUNTER_VALUETYPE_STATICVALUE));

                libobj.SET_GRAPHICREALDISTRIBUTION_DEVICE_OFFSET_GROUPBOX(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICREALDISTRIBUTION_DEVICE_OFFSET_GROUPBOX));
                libobj.SET_GRAPHICREALDISTRIBUTION_DEVICE_OFFSET_USEOFFSET(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICREALDISTRIBUTION_DEVICE_OFFSET_USEOFFSET));
                libobj.SET_GRAPHICREALDISTRIBUTION_DEVICE_OFFSET_VALUETYPE(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICREALDISTRIBUTION_DEVICE_OFFSET_VALUETYPE));
                libobj.SET_GRAPHICREALDISTRIBUTION_DEVICE_OFFSET_VALUETYPE_STATICVALUE(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICREALDISTRIBUTION_DEVICE_OFFSET_VALUETYPE_STATICVALUE));

                libobj.SET_GRAPHICREALDISTRIBUTION_LINEPOINT_LINE_GROUPBOX(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICREALDISTRIBUTION_LINEPOINT_LINE_GROUPBOX));
                libobj.SET_GRAPHICREALDISTRIBUTION_LINEPOINT_LINE_USELINE(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICREALDISTRIBUTION_LINEPOINT_LINE_USELINE));
                libobj.SET_GRAPHICREALDISTRIBUTION_LINEPOINT_LINE_LINETYPE(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICREALDISTRIBUTION_LINEPOINT_LINE_LINETYPE));
                libobj.SET_GRAPHICREALDISTRIBUTION_LINEPOINT_LINE_LINECOLOR(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICREALDISTRIBUTION_LINEPOINT_LINE_LINECOLOR));
                libobj.SET_GRAPHICREALDISTRIBUTION_LINEPOINT_POINT_GROUPBOX(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICREALDISTRIBUTION_LINEPOINT_POINT_GROUPBOX));
                libobj.SET_GRAPHICREALDISTRIBUTION_LINEPOINT_POINT_(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICREALDISTRIBUTION_LINEPOINT_POINT_));
                libobj.SET_GRAPHICREALDISTRIBUTION_LINEPOINT_POINT_POINTTYPE(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICREALDISTRIBUTION_LINEPOINT_POINT_POINTTYPE));
                libobj.SET_GRAPHICREALDISTRIBUTION_LINEPOINT_POINT_POINTCOLOR(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICREALDISTRIBUTION_LINEPOINT_POINT_POINTCOLOR));

                libobj.SET_GRAPHICREALDISTRIBUTION_WARNING_COLOR_GROUPBOX(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICREALDISTRIBUTION_WARNING_COLOR_GROUPBOX));
                libobj.SET_GRAPHICREALDISTRIBUTION_WARNING_COLOR_WARNINGUPLINECOLOR(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICREALDISTRIBUTION_WARNING_COLOR_WARNINGUPLINECOLOR));
                libobj.SET_GRAPHICREALDISTRIBUTION_WARNING_COLOR_WARNINGDOWNLINECOLOR(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICREALDISTRIBUTION_WARNING_COLOR_WARNINGDOWNLINECOLOR));
                libobj.SET_GRAPHICREALDISTRIBUTION_WARNING_COLOR_WARNINGUPPOINTCOLOR(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICREALDISTRIBUTION_WARNING_COLOR_WARNINGUPPOINTCOLOR));
                libobj.SET_GRAPHICREALDISTRIBUTION_WARNING_COLOR_WARNINGDOWNPOINTCOLOR(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICREALDISTRIBUTION_WARNING_COLOR_WARNINGDOWNPOINTCOLOR));

                libobj.SET_GRAPHICREALDISTRIBUTION_WARNING_GROUPBOX(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICREALDISTRIBUTION_WARNING_GROUPBOX));
                libobj.SET_GRAPHICREALDISTRIBUTION_WARNING_USEWARNING(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICREALDISTRIBUTION_WARNING_USEWARNING));
                libobj.SET_GRAPHICREALDISTRIBUTION_WARNING_MAXMIN_WARNINGUP_VALUETYPE(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICREALDISTRIBUTION_WARNING_MAXMIN_WARNINGUP_VALUETYPE));
                libobj.SET_GRAPHICREALDISTRIBUTION_WARNING_MAXMIN_WARNINGUP_VALUETYPE_STATICVALUE(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICREALDISTRIBUTION_WARNING_MAXMIN_WARNINGUP_VALUETYPE_STATICVALUE));
                libobj.SET_GRAPHICREALDISTRIBUTION_WARNING_MAXMIN_WARNINGDOWN_VALUETYPE(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICREALDISTRIBUTION_WARNING_MAXMIN_WARNINGDOWN_VALUETYPE));
                libobj.SET_GRAPHICREALDISTRIBUTION_WARNING_MAXMIN_WARNINGDOWN_VALUETYPE_STATICVALUE(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICREALDISTRIBUTION_WARNING_MAXMIN_WARNINGDOWN_VALUETYPE_STATICVALUE));

                libobj.SET_GRAPHICREALDISTRIBUTION_MAXMIN_X_MIN_VALUETYPE(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICREALDISTRIBUTION_MAXMIN_X_MIN_VALUETYPE));
                libobj.SET_GRAPHICREALDISTRIBUTION_MAXMIN_X_MIN_VALUETYPE_STATICVALUE(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICREALDISTRIBUTION_MAXMIN_X_MIN_VALUETYPE_STATICVALUE));
                libobj.SET_GRAPHICREALDISTRIBUTION_MAXMIN_X_MAX_VALUETYPE(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICREALDISTRIBUTION_MAXMIN_X_MAX_VALUETYPE));
                libobj.SET_GRAPHICREALDISTRIBUTION_MAXMIN_X_MAX_VALUETYPE_STATICVALUE(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICREALDISTRIBUTION_MAXMIN_X_MAX_VALUETYPE_STATICVALUE));
                libobj.SET_GRAPHICREALDISTRIBUTION_MAXMIN_Y_MIN_VALUETYPE(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICREALDISTRIBUTION_MAXMIN_Y_MIN_VALUETYPE));
                libobj.SET_GRAPHICREALDISTRIBUTION_MAXMIN_Y_MIN_VALUETYPE_STATICVALUE(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICREALDISTRIBUTION_MAXMIN_Y_MIN_VALUETYPE_STATICVALUE));
                libobj.SET_GRAPHICREALDISTRIBUTION_MAXMIN_Y_MAX_VALUETYPE(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICREALDISTRIBUTION_MAXMIN_Y_MAX_VALUETYPE));
                libobj.SET_GRAPHICREALDISTRIBUTION_MAXMIN_Y_MAX_VALUETYPE_STATICVALUE(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICREALDISTRIBUTION_MAXMIN_Y_MAX_VALUETYPE_STATICVALUE));

                libobj.Load(Pdata, item.Tag, Data.GraphType);

                bool? temp = libobj.ShowDialog();
                if (temp == true)
                {
                    // The match uses Equals against Tag, so it relies on Tag being the same
                    // element that ConvertInfo put into Data.Infos. If no element matches, the
                    // dialog's result is dropped.
                    for (int i = 0; i < Data.Infos.Count; i++)
                    {
                        if (item.Tag.Equals(Data.Infos[i]))
                        {
                            Data.Infos[i] = libobj.Data;
                            RefreshMultiDeviceinfo(libobj.Data, ref item); 
                            break;
                        }
                    }
                }
            }
        }
        /// <summary>
        /// This builds a new entry with its defaults taken from the reference table. Each value
        /// passes through a PropertySetFunc check that receives the entry's own current value as
        /// the fallback. Number fields are created only when null, as signed INT32 static values
        /// with UseValue set.
        /// </summary>
        private GraphicRealDistributionInfo CreateData(SortedList<string, ReferenceStruct> DrawDataRefs)
        {
            GraphicRealDistributionInfo Temp = new GraphicRealDistributionInfo();

            Temp.UseAutoSetting = PropertySetFunc.Init_BoolCheck(ReferenceFileFunc.GRAPHICREALDISTRIBUTION_DEVICE_USEAUTOSETTING, DrawDataRefs, Temp.UseAutoSetting);
            // The auto setting flag is read first. The nested objects below are created only when
            // they are still null, so any default the constructor already supplied is kept.
            if (Temp.WatchAddressEx == null)
            {
                Temp.WatchAddressEx = new AddressData();
                Temp.WatchAddressEx.AddressType = AddressTargetType.PLC;
            }
            if (Temp.WatchDeviceCount == null)
            {
                Temp.WatchDeviceCount = new NumberData();
                Temp.WatchDeviceCount.ValueType = (NumberValueType)PropertySetFunc.Init_EnumCheck(ReferenceFileFunc.GRAPHICREALDISTRIBUTION_DEVICE_DEVICECOUNTER_VALUETYPE, DrawDataRefs, Temp.WatchDeviceCount.ValueType.ToInteger());
                Temp.WatchDeviceCount.StaticValue = PropertySetFunc.Init_NumberCheckBytes(ReferenceFileFunc.GRAPHICREALDISTRIBUTION_DEVICE_DEVICECOUNTER_VALUETYPE_STATICVALUE, DrawDataRefs, Temp.WatchDeviceCount.StaticValue, ByteDataType.INT32);
                Temp.WatchDeviceCount.StaticValueType = ByteDataType.INT32;
            }

            Temp.UseOffset = PropertySetFunc.Init_BoolCheck(ReferenceFileFunc.GRAPHICREALDISTRIBUTION_DEVICE_OFFSET_USEOFFSET, DrawDataRefs, Temp.UseOffset);
            if (Temp.OffsetInfo == null)
            {
                Temp.OffsetInfo = new NumberData();
                Temp.OffsetInfo.ValueType = (NumberValueType)PropertySetFunc.Init_EnumCheck(ReferenceFileFunc.GRAPHICREALDISTRIBUTION_DEVICE_OFFSET_VALUETYPE, DrawDataRefs, Temp.OffsetInfo.ValueType.ToInteger());
                Temp.OffsetInfo.StaticValue = PropertySetFunc.Init_NumberCheckBytes(ReferenceFileFunc.GRAPHICREALDISTRIBUTION_DEVICE_OFFSET_VALUETYPE_STATICVALUE, DrawDataRefs, Temp.OffsetInfo.StaticValue, ByteDataType.INT32);
                Temp.OffsetInfo.StaticValueType = ByteDataType.INT32;
            }

            Temp.UseLIne = PropertySetFunc.Init_BoolCheck(ReferenceFileFunc.GRAPHICREALDISTRIBUTION_LINEPOINT_LINE_USELINE, DrawDataRefs, Temp.UseLIne);
            Temp.LineType = (DistributeGraphLineType)PropertySetFunc.Init_EnumCheck(ReferenceFileFunc.GRAPHICREALDISTRIBUTION_LINEPOINT_LINE_LINETYPE, DrawDataRefs, Temp.LineType.ToInteger());
            Temp.LineColor = PropertySetFunc.Init_ColorCheck(Pdata, DrawDataRefs, ReferenceFileFunc.GRAPHICREALDISTRIBUTION_LINEPOINT_LINE_LINECOLOR, Temp.LineColor);

            Temp.UsePoint = PropertySetFunc.Init_BoolCheck(ReferenceFileFunc.GRAPHICREALDISTRIBUTION_LINEPOINT_POINT_, DrawDataRefs, Temp.UsePoint);
            Temp.PointType = (DistributeGraphPointType)PropertySetFunc.Init_EnumCheck(ReferenceFileFunc.GRAPHICREALDISTRIBUTION_LINEPOINT_POINT_POINTTYPE, DrawDataRefs, Temp.PointType.ToInteger());
            Temp.PointColor = PropertySetFunc.Init_ColorCheck(Pdata, DrawDataRefs, ReferenceFileFunc.GRAPHICREALDISTRIBUTION_LINEPOINT_POINT_POINTCOLOR, Temp.PointColor);

            Temp.WarningUpLineColor = PropertySetFunc.Init_ColorCheck(Pdata, DrawDataRefs, ReferenceFileFunc.GRAPHICREALDISTRIBUTION_WARNING_COLOR_WARNINGUPLINECOLOR, Temp.WarningUpLineColor);
            Temp.WarningDownLineColor = PropertySetFunc.Init_ColorCheck(Pdata, DrawDataRefs, ReferenceFileFunc.GRAPHICREALDISTRIBUTION_WARNING_COLOR_WARNINGDOWNLINECOLOR, Temp.WarningDownLineColor);
            Temp.WarningUpPointColor = PropertySetFunc.Init_ColorCheck(Pdata, DrawDataRefs, ReferenceFileFunc.GRAPHICREALDISTRIBUTION_WARNING_COLOR_WARNINGUPPOINTCOLOR, Temp.WarningUpPointColor);
            Temp.WarningDownPointColor = PropertySetFunc.Init_ColorCheck(Pdata, DrawDataRefs, ReferenceFileFunc.GRAPHICREALDISTRIBUTION_WARNING_COLOR_WARNINGDOWNPOINTCOLOR, Temp.WarningDownPointColor);
            Temp.UseWarning = PropertySetFunc.Init_BoolCheck(ReferenceFileFunc.GRAPHICREALDISTRIBUTION_WARNING_USEWARNING, DrawDataRefs, Temp.UseWarning);

            if (Temp.WarningDown == null)
            {
                Temp.WarningDown = new NumberData();
                Temp.WarningDown.UseValue = true;
                Temp.WarningDown.StaticValueType = ByteDataType.INT32;
                Temp.WarningDown.NumberDataType = NumberDataType.Signed;
                Temp.WarningDown.ValueType = (NumberValueType)PropertySetFunc.Init_EnumCheck(ReferenceFileFunc.GRAPHICREALDISTRIBUTION_WARNING_MAXMIN_WARNINGDOWN_VALUETYPE, DrawDataRefs, Temp.WarningDown.ValueType.ToInteger());
                Temp.WarningDown.StaticValue = PropertySetFunc.Init_NumberCheckBytes(ReferenceFileFunc.GRAPHICREALDISTRIBUTION_WARNING_MAXMIN_WARNINGDOWN_VALUETYPE_STATICVALUE, DrawDataRefs, Temp.WarningDown.StaticValue, ByteDataType.INT32);
            }

            if (Temp.WarningUP == null)
            {
                Temp.WarningUP = new NumberData();
                Temp.WarningUP.UseValue = true;
                Temp.WarningUP.StaticValueType = ByteDataType.INT32;
                Temp.WarningUP.NumberDataType = NumberDataType.Signed;
                Temp.WarningUP.ValueType = (NumberValueType)PropertySetFunc.Init_EnumCheck(ReferenceFileFunc.GRAPHICREALDISTRIBUTION_WARNING_MAXMIN_WARNINGUP_VALUETYPE, DrawDataRefs, Temp.WarningUP.ValueType.ToInteger());
                Temp.WarningUP.StaticValue = PropertySetFunc.Init_NumberCheckBytes(ReferenceFileFunc.GRAPHICREALDISTRIBUTION_WARNING_MAXMIN_WARNINGUP_VALUETYPE_STATICVALUE, DrawDataRefs, Temp.WarningUP.StaticValue, ByteDataType.INT32);
            }

            if (Temp.XMin == null)
            {
                Temp.XMin = new NumberData();
                Temp.XMin.UseValue = true;
                Temp.XMin.StaticValueType = ByteDataType.INT32;
                Temp.XMin.NumberDataType = NumberDataType.Signed;
                Temp.XMin.ValueType = (NumberValueType)PropertySetFunc.Init_EnumCheck(ReferenceFileFunc.GRAPHICREALDISTRIBUTION_MAXMIN_X_MIN_VALUETYPE, DrawDataRefs, Temp.XMin.ValueType.ToInteger());
                Temp.XMin.StaticValue = PropertySetFunc.Init_NumberCheckBytes(ReferenceFileFunc.GRAPHICREALDISTRIBUTION_MAXMIN_X_MIN_VALUETYPE_STATICVALUE, DrawDataRefs, Temp.XMin.StaticValue, ByteDataType.INT32);
            }

            if (Temp.XMax == null)
            {
                Temp.XMax = new NumberData();
                Temp.XMax.UseValue = true;
                Temp.XMax.StaticValueType = ByteDataType.INT32;
                Temp.XMax.NumberDataType = NumberDataType.Signed;
                Temp.XMax.ValueType = (NumberValueType)PropertySetFunc.Init_EnumCheck(ReferenceFileFunc.GRAPHICREALDISTRIBUTION_MAXMIN_X_MAX_VALUETYPE, DrawDataRefs, Temp.XMax.ValueType.ToInteger());
                Temp.XMax.StaticValue = PropertySetFunc.Init_NumberCheckBytes(ReferenceFileFunc.GRAPHICREALDISTRIBUTION_MAXMIN_X_MAX_VALUETYPE_STATICVALUE, DrawDataRefs, Temp.XMax.StaticValue, ByteDataType.INT32);
            }

            if (Temp.YMin == null)
            {
                Temp.YMin = new NumberData();
                Temp.YMin.UseValue = true;
                Temp.YMin.StaticValueType = ByteDataType.INT32;
                Temp.YMin.NumberDataType = NumberDataType.Signed;
                Temp.YMin.ValueType = (NumberValueType)PropertySetFunc.Init_EnumCheck(ReferenceFileFunc.GRAPHICREALDISTRIBUTION_MAXMIN_Y_MIN_VALUETYPE, DrawDataRefs, Temp.YMin.ValueType.ToInteger());
                Temp.YMin.StaticValue = PropertySetFunc.Init_NumberCheckBytes(ReferenceFileFunc.GRAPHICREALDISTRIBUTION_MAXMIN_Y_MIN_VALUETYPE_STATICVALUE, DrawDataRefs, Temp.YMin.StaticValue, ByteDataType.INT32);
            }

            if (Temp.YMax == null)
            {
                Temp.YMax = new NumberData();
                Temp.YMax.UseValue = true;
                Temp.YMax.StaticValueType = ByteDataType.INT32;
                Temp.YMax.NumberDataType = NumberDataType.Signed;
                Temp.YMax.ValueType = (NumberValueType)PropertySetFunc.Init_EnumCheck(ReferenceFileFunc.GRAPHICREALDISTRIBUTION_MAXMIN_Y_MAX_VALUETYPE, DrawDataRefs, Temp.YMax.ValueType.ToInteger());
                Temp.YMax.StaticValue = PropertySetFunc.Init_NumberCheckBytes(ReferenceFileFunc.GRAPHICREALDISTRIBUTION_MAXMIN_Y_MAX_VALUETYPE_STATICVALUE, DrawDataRefs, Temp.YMax.StaticValue, ByteDataType.INT32);
            }

            return Temp;
        }
        /// <summary>
        /// This adds one entry through the settings dialog. Nothing happens while Pdata.Logging is
        /// null. On OK the model list and the grid list both grow, then Refresh re-checks the entry
        /// limit and renumbers the rows.
        /// </summary>
        private void btnadd_Click(object sender, MouseButtonEventArgs e)
        {
            if (Pdata.Logging == null) return;
            FrmGraphicRealDistribution_Info libobj = new FrmGraphicRealDistribution_Info();
            libobj.Owner = Window.GetWindow(this);

            libobj.SET_GRAPHICREALDISTRIBUTION_DEVICE_USEAUTOSETTING(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICREALDISTRIBUTION_DEVICE_USEAUTOSETTING));
            libobj.SET_GRAPHICREALDISTRIBUTION_DEVICE_NUMBERDATATYPE(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICREALDISTRIBUTION_DEVICE_NUMBERDATATYPE));
            libobj.SET_GRAPHICREALDISTRIBUTION_DEVICE_DEVICECOUNTER_VALUETYPE(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICREALDISTRIBUTION_DEVICE_DEVICECOUNTER_VALUETYPE));
            libobj.SET_GRAPHICREALDISTRIBUTION_DEVICE_DEVICECOUNTER_VALUETYPE_STATICVALUE(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICREALDISTRIBUTION_DEVICE_DEVICECOUNTER_VALUETYPE_STATICVALUE));

            libobj.SET_GRAPHICREALDISTRIBUTION_DEVICE_OFFSET_GROUPBOX(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICREALDISTRIBUTION_DEVICE_OFFSET_GROUPBOX));
            libobj.SET_GRAPHICREALDISTRIBUTION_DEVICE_OFFSET_USEOFFSET(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICREALDISTRIBUTION_DEVICE_OFFSET_USEOFFSET));
            libobj.SET_GRAPHICREALDISTRIBUTION_DEVICE_OFFSET_VALUETYPE(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICREALDISTRIBUTION_DEVICE_OFFSET_VALUETYPE));
            libobj.SET_GRAPHICREALDISTRIBUTION_DEVICE_OFFSET_VALUETYPE_STATICVALUE(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICREALDISTRIBUTION_DEVICE_OFFSET_VALUETYPE_STATICVALUE));

            libobj.SET_GRAPHICREALDISTRIBUTION_LINEPOINT_LINE_GROUPBOX(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICREALDISTRIBUTION_LINEPOINT_LINE_GROUPBOX));
            libobj.SET_GRAPHICREALDISTRIBUTION_LINEPOINT_LINE_USELINE(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICREALDISTRIBUTION_LINEPOINT_LINE_USELINE));
            libobj.SET_GRAPHICREALDISTRIBUTION_LINEPOINT_LINE_LINETYPE(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICREALDISTRIBUTION_LINEPOINT_LINE_LINETYPE));
            libobj.SET_GRAPHICREALDISTRIBUTION_LINEPOINT_LINE_LINECOLOR(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICREALDISTRIBUTION_LINEPOINT_LINE_LINECOLOR));
            libobj.SET_GRAPHICREALDISTRIBUTION_LINEPOINT_POINT_GROUPBOX(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICREALDISTRIBUTION_LINEPOINT_POINT_GROUPBOX));
            libobj.SET_GRAPHICREALDISTRIBUTION_LINEPOINT_POINT_(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICREALDISTRIBUTION_LINEPOINT_POINT_));
            libobj.SET_GRAPHICREALDISTRIBUTION_LINEPOINT_POINT_POINTTYPE(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICREALDISTRIBUTION_LINEPOINT_POINT_POINTTYPE));
            libobj.SET_GRAPHICREALDISTRIBUTION_LINEPOINT_POINT_POINTCOLOR(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICREALDISTRIBUTION_LINEPOINT_POINT_POINTCOLOR));

            libobj.SET_GRAPHICREALDISTRIBUTION_WARNING_COLOR_GROUPBOX(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICREALDISTRIBUTION_WARNING_COLOR_GROUPBOX));
            libobj.SET_GRAPHICREALDISTRIBUTION_WARNING_COLOR_WARNINGUPLINECOLOR(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICREALDISTRIBUTION_WARNING_COLOR_WARNINGUPLINECOLOR));
            libobj.SET_GRAPHICREALDISTRIBUTION_WARNING_COLOR_WARNINGDOWNLINECOLOR(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICREALDISTRIBUTION_WARNING_COLOR_WARNINGDOWNLINECOLOR));
            libobj.SET_GRAPHICREALDISTRIBUTION_WARNING_COLOR_WARNINGUPPOINTCOLOR(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICREALDISTRIBUTION_WARNING_COLOR_WARNINGUPPOINTCOLOR));
            libobj.SET_GRAPHICREALDISTRIBUTION_WARNING_COLOR_WARNINGDOWNPOINTCOLOR(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICREALDISTRIBUTION_WARNING_COLOR_WARNINGDOWNPOINTCOLOR));

            libobj.SET_GRAPHICREALDISTRIBUTION_WARNING_GROUPBOX(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICREALDISTRIBUTION_WARNING_GROUPBOX));
            libobj.SET_GRAPHICREALDISTRIBUTION_WARNING_USEWARNING(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICREALDISTRIBUTION_WARNING_USEWARNING));
            libobj.SET_GRAPHICREALDISTRIBUTION_WARNING_MAXMIN_WARNINGUP_VALUETYPE(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICREALDISTRIBUTION_WARNING_MAXMIN_WARNINGUP_VALUETYPE));
            libobj.SET_GRAPHICREALDISTRIBUTION_WARNING_MAXMIN_WARNINGUP_VALUETYPE_STATICVALUE(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICREALDISTRIBUTION_WARNING_MAXMIN_WARNINGUP_VALUETYPE_STATICVALUE));
            libobj.SET_GRAPHICREALDISTRIBUTION_WARNING_MAXMIN_WARNINGDOWN_VALUETYPE(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICREALDISTRIBUTION_WARNING_MAXMIN_WARNINGDOWN_VALUETYPE));
            libobj.SET_GRAPHICREALDISTRIBUTION_WARNING_MAXMIN_WARNINGDOWN_VALUETYPE_STATICVALUE(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICREALDISTRIBUTION_WARNING_MAXMIN_WARNINGDOWN_VALUETYPE_STATICVALUE));

            libobj.SET_GRAPHICREALDISTRIBUTION_MAXMIN_X_MIN_VALUETYPE(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICREALDISTRIBUTION_MAXMIN_X_MIN_VALUETYPE));
            libobj.SET_GRAPHICREALDISTRIBUTION_MAXMIN_X_MIN_VALUETYPE_STATICVALUE(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICREALDISTRIBUTION_MAXMIN_X_MIN_VALUETYPE_STATICVALUE));
            libobj.SET_GRAPHICREALDISTRIBUTION_MAXMIN_X_MAX_VALUETYPE(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICREALDISTRIBUTION_MAXMIN_X_MAX_VALUETYPE));
            libobj.SET_GRAPHICREALDISTRIBUTION_MAXMIN_X_MAX_VALUETYPE_STATICVALUE(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICREALDISTRIBUTION_MAXMIN_X_MAX_VALUETYPE_STATICVALUE));
            libobj.SET_GRAPHICREALDISTRIBUTION_MAXMIN_Y_MIN_VALUETYPE(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICREALDISTRIBUTION_MAXMIN_Y_MIN_VALUETYPE));
            libobj.SET_GRAPHICREALDISTRIBUTION_MAXMIN_Y_MIN_VALUETYPE_STATICVALUE(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICREALDISTRIBUTION_MAXMIN_Y_MIN_VALUETYPE_STATICVALUE));
            libobj.SET_GRAPHICREALDISTRIBUTION_MAXMIN_Y_MAX_VALUETYPE(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICREALDISTRIBUTION_MAXMIN_Y_MAX_VALUETYPE));
            libobj.SET_GRAPHICREALDISTRIBUTION_MAXMIN_Y_MAX_VALUETYPE_STATICVALUE(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICREALDISTRIBUTION_MAXMIN_Y_MAX_VALUETYPE_STATICVALUE));

            // The dialog edits a freshly built default entry, so cancelling leaves no trace in
            // Data.Infos.
            libobj.Load(Pdata, CreateData(DrawDataRefs), Data.GraphType);

            bool? ret = libobj.ShowDialog();
            if (ret == true)
            {
                // Data.Infos and Infos must stay parallel, with the same count and order.
                // AllSettingClick and the delete paths depend on each row's Tag being present in
                // Data.Infos.
                Data.Infos.Add(libobj.Data);
                Infos.Add(ConvertInfo(libobj.Data));
                Refresh();
            }
        }
        /// <summary>
        /// This deletes the selected row after a Yes answer. The entry is removed from both the
        /// model list and the grid list so they stay parallel, then the rows are renumbered and the
        /// add limit is re-evaluated.
        /// </summary>
        private void btndelete_Click(object sender, MouseButtonEventArgs e)
        {
            if (txtexaddresslist.SelectedItem != null)
                if (sydetro.Type.MessageBoxEx.Show(sydetro.iasm.Module.GetAppResource("__SYS_0559", "삭제 하시겠습니까?"),
                    MessageBoxButton.YesNo,
                    MessageBoxImage.Question,
                    -1) == System.Windows.Forms.DialogResult.Yes)
                {
                    Info item = txtexaddresslist.SelectedItem as Info;
                    Data.Infos.Remove(item.Tag);
                    Infos.Remove(item);
                    Refresh();
                }
        }
        /// <summary>
        /// The Delete key repeats the delete button's confirm-and-remove steps. The key still
        /// passes on to the base handler afterwards.
        /// </summary>
        protected override void OnPreviewKeyUp(KeyEventArgs e)
        {
            if (e.Key == Key.Delete && !(e.OriginalSource is TextBox))
                if (txtexaddresslist.SelectedItem != null)
                    if (sydetro.Type.MessageBoxEx.Show(sydetro.iasm.Module.GetAppResource("__SYS_0559", "삭제 하시겠습니까?"),
                        MessageBoxButton.YesNo,
                        MessageBoxImage.Question,
                        -1) == System.Windows.Forms.DialogResult.Yes)
                    {
                        Info item = txtexaddresslist.SelectedItem as Info;
                        Data.Infos.Remove(item.Tag);
                        Infos.Remove(item);
                        Refresh();
                    }
            base.OnPreviewKeyUp(e);
        }
        /// <summary>
        /// This maps a stored entry to a grid row of display strings and brushes. Sizes, number
        /// types, line types and point types are looked up by value in their code lists, and a
        /// value with no match leaves the text empty. Tag keeps the source entry so edits can write
        /// back to it.
        /// </summary>
        private Info ConvertInfo(GraphicRealDistributionInfo convertitem)
        {
            Info ret = new Info();

            if (convertitem.UseAutoSetting) ret.Autoaddress = sydetro.iasm.Module.GetAppResource("__SYS_0599", "사용");
            else ret.Autoaddress = sydetro.iasm.Module.GetAppResource("__SYS_0129", "미사용");

            ret.ControlDeviceAddress = AddressFunc.GetAddressDisplay(Pdata, convertitem.ControlDeviceEx.Address, true);

            var listsize = AddressFunc.DevCountGetSupportDatas(Pdata, convertitem.ControlDeviceEx.Address);
            foreach (var sizeitem in listsize)
            {
                // The device count is a byte, so each code list value is converted to a byte
                // before comparing. A value outside the byte range would throw here.
                if (convertitem.ControlDeviceEx.DeviceCount == Convert.ToByte(sizeitem.Value))
                {
                    ret.DeviceSize = sizeitem.Name;
                    break;
                }
            }

            var listnumbertype = LibrarySolution.COMMCODEINFO.GetCommCodeListNameValue(typeof(NumberDataType));
            foreach (var sizeitem in listnumbertype)
            {
                if (convertitem.ControlDeviceEx.NumberDataType.ToInteger() == sizeitem.Value.ToInteger())
                {
                    ret.DeviceType = sizeitem.Name;
                    break;
                }
            }

            ret.DeviceAddress = AddressFunc.GetAddressDisplay(Pdata, convertitem.WatchAddressEx, true);
            ret.DeviceCount = AddressFunc.GetNumberDataDisplay(Pdata, convertitem.WatchDeviceCount);

            if (convertitem.UseOffset) ret.Offset = sydetro.iasm.Module.GetAppResource("__SYS_0599", "사용");
            else ret.Offset = sydetro.iasm.Module.GetAppResource("__SYS_0129", "미사용");

            ret.Offsetinfo = AddressFunc.GetNumberDataDisplay(Pdata, convertitem.OffsetInfo);

            if (convertitem.UseLIne) ret.UseLine = sydetro.iasm.Module.GetAppResource("__SYS_0599", "사용");
            else ret.UseLine = sydetro.iasm.Module.GetAppResource("__SYS_0129", "미사용");

            ret.LineColor = convertitem.LineColor.ToSolidColorBrush();

            var listgraphlinetype = LibrarySolution.COMMCODEINFO.GetCommCodeListNameValue(typeof(DistributeGraphLineType));
            foreach (var sizeitem in listgraphlinetype)
            {
                if (convertitem.LineType.ToInteger() == sizeitem.Value.ToInteger())
                {
                    ret.LineType = sizeitem.Name;
                    break;
                }
            }

            if (convertitem.UsePoint) ret.UsePoint = sydetro.iasm.Module.GetAppResource("__SYS_0599", "사용");
            else ret.UsePoint = sydetro.iasm.Module.GetAppResource("__SYS_0129", "미사용");

            ret.PointColor = convertitem.PointColor.ToSolidColorBrush();

            var listgraphpointtype = LibrarySolution.COMMCODEINFO.GetCommCodeListNameValue(typeof(DistributeGraphPointType));
            foreach (var sizeitem in listgraphpointtype)
            {
                if (convertitem.PointType.ToInteger() == sizeitem.Value.ToInteger())
                {
                    ret.PointType = sizeitem.Name;
                    break;
                }
            }

            ret.XMIN = AddressFunc.GetNumberDataDisplay(Pdata, convertitem.XMin);
            ret.XMAX = AddressFunc.GetNumberDataDisplay(Pdata, convertitem.XMax);
            ret.YMIN = AddressFunc.GetNumberDataDisplay(Pdata, convertitem.YMin);
            ret.YMAX = AddressFunc.GetNumberDataDisplay(Pdata, convertitem.YMax);

            if (convertitem.UseWarning) ret.UseWarning = sydetro.iasm.Module.GetAppResource("__SYS_0599", "사용");
            else ret.UseWarning = sydetro.iasm.Module.GetAppResource("__SYS_0129", "미사용");

            ret.WarningUpLineColor = convertitem.WarningUpLineColor.ToSolidColorBrush();
            ret.WarningDownLineColor = convertitem.WarningDownLineColor.ToSolidColorBrush();
            ret.WarningUpPointColor = convertitem.WarningUpPointColor.ToSolidColorBrush();
            ret.WarningDownPointColor = convertitem.WarningDownPointColor.ToSolidColorBrush();
            ret.WarningDown = AddressFunc.GetNumberDataDisplay(Pdata, convertitem.WarningDown);
            ret.WarningUP = AddressFunc.GetNumberDataDisplay(Pdata, convertitem.WarningUP);

            ret.Tag = convertitem;

            return ret;
        }
        /// <summary>
        /// This does the same mapping as ConvertInfo, but writes into an existing row so the grid
        /// keeps the row object, its selection and its number. It then raises the changed event,
        /// which ConvertInfo does not.
        /// </summary>
        private void RefreshMultiDeviceinfo(GraphicRealDistributionInfo convertitem, ref Info ret)
        {
            if (convertitem.UseAutoSetting) ret.Autoaddress = sydetro.iasm.Module.GetAppResource("__SYS_0599", "사용");
            else ret.Autoaddress = sydetro.iasm.Module.GetAppResource("__SYS_0129", "미사용");

            ret.ControlDeviceAddress = AddressFunc.GetAddressDisplay(Pdata, convertitem.ControlDeviceEx.Address, true);

            var listsize = AddressFunc.DevCountGetSupportDatas(Pdata, convertitem.ControlDeviceEx.Address);
            foreach (var sizeitem in listsize)
            {
                if (convertitem.ControlDeviceEx.DeviceCount == Convert.ToByte(sizeitem.Value))
                {
                    ret.DeviceSize = sizeitem.Name;
                    break;
                }
            }

            var listnumbertype = LibrarySolution.COMMCODEINFO.GetCommCodeListNameValue(typeof(NumberDataType));
            foreach (var sizeitem in listnumbertype)
            {
                if (convertitem.ControlDeviceEx.NumberDataType.ToInteger() == sizeitem.Value.ToInteger())
                {
                    ret.DeviceType = sizeitem.Name;
                    break;
                }
            }

            ret.DeviceAddress = AddressFunc.GetAddressDisplay(Pdata, convertitem.WatchAddressEx, true);
            ret.DeviceCount = AddressFunc.GetNumberDataDisplay(Pdata, convertitem.WatchDeviceCount);

            if (convertitem.UseOffset) ret.Offset = sydetro.iasm.Module.GetAppResource("__SYS_0599", "사용");
            else ret.Offset = sydetro.iasm.Module.GetAppResource("__SYS_0129", "미사용");

            ret.Offsetinfo = AddressFunc.GetNumberDataDisplay(Pdata, convertitem.OffsetInfo);

            if (convertitem.UseLIne) ret.UseLine = sydetro.iasm.Module.GetAppResource("__SYS_0599", "사용");
            else ret.UseLine = sydetro.iasm.Module.GetAppResource("__SYS_0129", "미사용");

            ret.LineColor = convertitem.LineColor.ToSolidColorBrush();

            var listgraphlinetype = LibrarySolution.COMMCODEINFO.GetCommCodeListNameValue(typeof(DistributeGraphLineType));
            foreach (var sizeitem in listgraphlinetype)
            {
                if (convertitem.LineType.ToInteger() == sizeitem.Value.ToInteger())
                {
                    ret.LineType = sizeitem.Name;
                    break;
                }
            }

            if (convertitem.UsePoint) ret.UsePoint = sydetro.iasm.Module.GetAppResource("__SYS_0599", "사용");
            else ret.UsePoint = sydetro.iasm.Module.GetAppResource("__SYS_0129", "미사용");

            ret.PointColor = convertitem.PointColor.ToSolidColorBrush();

            var listgraphpointtype = LibrarySolution.COMMCODEINFO.GetCommCodeListNameValue(typeof(DistributeGraphPointType));
            foreach (var sizeitem in listgraphpointtype)
            {
                if (convertitem.PointType.ToInteger() == sizeitem.Value.ToInteger())
                {
                    ret.PointType = sizeitem.Name;
                    break;
                }
            }

            ret.XMIN = AddressFunc.GetNumberDataDisplay(Pdata, convertitem.XMin);
            ret.XMAX = AddressFunc.GetNumberDataDisplay(Pdata, convertitem.XMax);
            ret.YMIN = AddressFunc.GetNumberDataDisplay(Pdata, convertitem.YMin);
            ret.YMAX = AddressFunc.GetNumberDataDisplay(Pdata, convertitem.YMax);

            if (convertitem.UseWarning) ret.UseWarning = sydetro.iasm.Module.GetAppResource("__SYS_0599", "사용");
            else ret.UseWarning = sydetro.iasm.Module.GetAppResource("__SYS_0129", "미사용");

            ret.WarningUpLineColor = convertitem.WarningUpLineColor.ToSolidColorBrush();
            ret.WarningDownLineColor = convertitem.WarningDownLineColor.ToSolidColorBrush();
            ret.WarningUpPointColor = convertitem.WarningUpPointColor.ToSolidColorBrush();
            ret.WarningDownPointColor = convertitem.WarningDownPointColor.ToSolidColorBrush();
            ret.WarningDown = AddressFunc.GetNumberDataDisplay(Pdata, convertitem.WarningDown);
            ret.WarningUP = AddressFunc.GetNumberDataDisplay(Pdata, convertitem.WarningUP);

            // Tag must point at the new entry that now sits in Data.Infos. Otherwise a later
            // settings edit would fail to find it by Equals.
            ret.Tag = convertitem;
            FireEventPropertyChanged();
        }
        /// <summary>
        /// MaxAdditemCheck, IndexNumberRefresh and FireEventPropertyChanged together cover every
        /// change to the entry count.
        /// </summary>
        private void Refresh()
        {
            MaxAdditemCheck();
            IndexNumberRefresh();
            FireEventPropertyChanged();
        }
        /// <summary>
        /// Row numbers are 1-based and follow the order of Infos. They are recomputed rather than
        /// stored, so deletions close the gaps.
        /// </summary>
        private void IndexNumberRefresh()
        {
            int index = 1;
            foreach (Info item in Infos)
            {
                item.Number = index.ToString();
                index++;
            }
        }
        /// <summary>
        /// Adding is disabled once the count reaches MaxCounter, which is 8 unless the reference
        /// table sets it. With 8 entries and the default, the add button is off.
        /// </summary>
        private void MaxAdditemCheck()
        {
            if (Data.Infos.Count >= this.MaxCounter)
                EnableAdditem(false);
            else
                EnableAdditem(true);
        }
        private void EnableAdditem(bool IsEnabled)
        {
            btnadd.IsEnabled = IsEnabled;
        }

        /// <summary>
        /// The same handler serves Checked and Unchecked. It updates the columns and then stores
        /// the flag in the model.
        /// </summary>
        private void cbdevice_Checked(object sender, RoutedEventArgs e)
        {
            cbdevice_Visible(cbdevice.IsChecked.Value);
            Data.UseDeviceInfo = cbdevice.IsChecked.Value;
        }
        private void cbdevice_Visible(bool visible)
        {
            if (visible)
            {
                HeaderVisibility_Device(Visibility.Visible);
            }
            else
            {
                HeaderVisibility_Device(Visibility.Collapsed);
            }
        }
        private void cbminmax_Checked(object sender, RoutedEventArgs e)
        {
            cbminmax_Visible(cbminmax.IsChecked.Value);
            Data.UseMinmax = cbminmax.IsChecked.Value;
        }
        private void cbminmax_Visible(bool visible)
        {
            if (visible)
            {
                HeaderVisibility_MINMAX(Visibility.Visible);
            }
            else
            {
                HeaderVisibility_MINMAX(Visibility.Collapsed);
            }
        }
        private void cbline_Checked(object sender, RoutedEventArgs e)
        {
            cbline_Visible(cbline.IsChecked.Value);
            Data.UseLine = cbline.IsChecked.Value;
        }
        private void cbline_Visible(bool visible)
        {
            if (visible)
            {
                HeaderVisibility_LineorPoint(Visibility.Visible);
            }
            else
            {
                HeaderVisibility_LineorPoint(Visibility.Collapsed);
            }
        }
        private void cbwarnning_Checked(object sender, RoutedEventArgs e)
        {
            cbwarnning_Visible(cbwarnning.IsChecked.Value);
            Data.UseWarnning = cbwarnning.IsChecked.Value;
        }
        private void cbwarnning_Visible(bool visible)
        {
            if (visible)
            {
                HeaderVisibility_Warning(Visibility.Visible);
            }
            else
            {
                HeaderVisibility_Warning(Visibility.Collapsed);
            }
        }

        /// <summary>
        /// Applies a reference entry to the graph type box. A null entry is ignored and any failure
        /// is swallowed, so a bad reference entry leaves the defaults in place.
        /// </summary>
        public void SET_GRAPHICREALDISTRIBUTION_GRAPHTYPE(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;
                // This rewrites the list by reference, and the rewritten list is the one Load
                // assigns to the box. It only takes effect if this runs before Load.
                ReferenceFileFunc.RefTrans_Enum(data, ref GraphTypeListData);
                ReferenceFileFunc.LayoutControl(this.txtaddrtype, data);
            }
            catch { }
        }
        public void SET_GRAPHICREALDISTRIBUTION_CBDEVICE(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;
                ReferenceFileFunc.LayoutControl(this.cbdevice, data);
            }
            catch { }
        }
        public void SET_GRAPHICREALDISTRIBUTION_CBMINMAX(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;
                ReferenceFileFunc.LayoutControl(this.cbminmax, data);
            }
            catch { }
        }
        public void SET_GRAPHICREALDISTRIBUTION_CBLINE(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;
                ReferenceFileFunc.LayoutControl(this.cbline, data);
            }
            catch { }
        }
        public void SET_GRAPHICREALDISTRIBUTION_CBWARNNING(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;
                ReferenceFileFunc.LayoutControl(this.cbwarnning, data);
            }
            catch { }
        }

        /// <summary>
        /// The add limit comes from the reference default when that default is numeric. Otherwise
        /// MaxCounter stays at 8. MaxAdditemCheck reads it on Load and on Refresh.
        /// </summary>
        public void SET_GRAPHICREALDISTRIBUTION_DEVICEMAXCOUNTER(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;
                if (!data.Default.IsNullOrEmpty())
                {
                    if (data.Default.isNumber())
                    {
                        this.MaxCounter = data.Default.ToInteger();
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// This is a grid row view of one GraphicRealDistributionInfo. Each setter raises
        /// PropertyChanged so cells update when a row is rewritten in place. Tag holds the model
        /// entry that the row was built from.
        /// </summary>
        private class Info : System.ComponentModel.INotifyPropertyChanged
        {
            private string _Number = "";
            private string _Autoaddress = "";
            private string _ControlDeviceAddress = "";
            private string _DeviceAddress = "";
            private string _DeviceSize = "";
            private string _DeviceType = "";
            private string _DeviceCount = "";
            private string _Offset = "";
            private string _Offsetinfo = "";
            private string _XMIN = "";
            private string _XMAX = "";
            private string _YMIN = "";
            private string _YMAX = "";
            private string _UseLine = "";
            private Brush _LineColor = Brushes.Black;
            private string _LineType = "";
            private string _UsePoint = "";
            private Brush _PointColor = Brushes.Black;
            private string _PointType = "";
            private string _UseWarning;
            private Brush _WarningUpLineColor;
            private Brush _WarningDownLineColor;
            private Brush _WarningUpPointColor;
            private Brush _WarningDownPointColor;
            private string _WarningUP;
            private string _WarningDown;

            /// <summary>
            /// Tag is compared by Equals against the items in Data.Infos, and Remove is called with
            /// it, so it has to be the same object that is stored in that list.
            /// </summary>
            public GraphicRealDistributionInfo Tag = null;

            public string Number
            {
                get { return _Number; }
                set { _Number = value; OnPropertyChanged("Number"); }
            }
            public string Autoaddress
            {
                get { return _Autoaddress; }
                set { _Autoaddress = value; OnPropertyChanged("Autoaddress"); }
            }
            public string ControlDeviceAddress
            {
                get { return _ControlDeviceAddress; }
                set { _ControlDeviceAddress = value; OnPropertyChanged("ControlDeviceAddress"); }
            }
            public string DeviceAddress
            {
                get { return _DeviceAddress; }
                set { _DeviceAddress = value; OnPropertyChanged("DeviceAddress"); }
            }
            public string DeviceSize
            {
                get { return _DeviceSize; }
                set { _DeviceSize = value; OnPropertyChanged("DeviceSize"); }
            }
            public string DeviceType
            {
                get { return _DeviceType; }
                set { _DeviceType = value; OnPropertyChanged("DeviceType"); }
            }
            public string DeviceCount
            {
                get { return _DeviceCount; }
                set { _DeviceCount = value; OnPropertyChanged("DeviceCount"); }
            }
            public string Offset
            {
                get { return _Offset; }
                set { _Offset = value; OnPropertyChanged("Offset"); }
            }
            public string Offsetinfo
            {
                get { return _Offsetinfo; }
                set { _Offsetinfo = value; OnPropertyChanged("Offsetinfo"); }
            }
            public string XMIN
            {
                get { return _XMIN; }
                set { _XMIN = value; OnPropertyChanged("XMIN"); }
            }
            public string XMAX
            {
                get { return _XMAX; }
                set { _XMAX = value; OnPropertyChanged("XMAX"); }
            }
            public string YMIN
            {
                get { return _YMIN; }
                set { _YMIN = value; OnPropertyChanged("YMIN"); }
            }
            public string YMAX
            {
                get { return _YMAX; }
                set { _YMAX = value; OnPropertyChanged("YMAX"); }
            }
            public string UseLine
            {
                get { return _UseLine; }
                set { _UseLine = value; OnPropertyChanged("UseLine"); }
            }
            public Brush LineColor
            {
                get { return _LineColor; }
                set { _LineColor = value; OnPropertyChanged("LineColor"); }
            }
            public string LineType
            {
                get { return _LineType; }
                set { _LineType = value; OnPropertyChanged("LineType"); }
            }
            public string UsePoint
            {
                get { return _UsePoint; }
                set { _UsePoint = value; OnPropertyChanged("UsePoint"); }
            }
            public Brush PointColor
            {
                get { return _PointColor; }
                set { _PointColor = value; OnPropertyChanged("PointColor"); }
            }
            public string PointType
            {
                get { return _PointType; }
                set { _PointType = value; OnPropertyChanged("PointType"); }
            }
            public string UseWarning
            {
                get { return _UseWarning; }
                set { _UseWarning = value; OnPropertyChanged("UseWarning"); }
            }
            public Brush WarningUpLineColor
            {
                get { return _WarningUpLineColor; }
                set { _WarningUpLineColor = value; OnPropertyChanged("WarningUpLineColor"); }
            }
            public Brush WarningDownLineColor
            {
                get { return _WarningDownLineColor; }
                set { _WarningDownLineColor = value; OnPropertyChanged("WarningDownLineColor"); }
            }
            public Brush WarningUpPointColor
            {
                get { return _WarningUpPointColor; }
                set { _WarningUpPointColor = value; OnPropertyChanged("WarningUpPointColor"); }
            }
            public Brush WarningDownPointColor
            {
                get { return _WarningDownPointColor; }
                set { _WarningDownPointColor = value; OnPropertyChanged("WarningDownPointColor"); }
            }
            public string WarningUP
            {
                get { return _WarningUP; }
                set { _WarningUP = value; OnPropertyChanged("WarningUP"); }
            }
            public string WarningDown
            {
                get { return _WarningDown; }
                set { _WarningDown = value; OnPropertyChanged("WarningDown"); }
            }

            public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
            private void OnPropertyChanged(string prop)
            {
                if (PropertyChanged != null)
                    PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(prop));
            }
        }
    }
}
