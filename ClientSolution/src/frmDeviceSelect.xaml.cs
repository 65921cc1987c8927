/*
 * A WPF dialog for choosing a connected device (manufacturer, series, model and communication
 * interface) for a machine, either as a new entry or as a replacement for an existing one. The
 * caller first calls Load_NEWData or Load_MODIFYData. When the window loads, it builds a catalog
 * from the main window's devices and fills the manufacturer picker. Changing the manufacturer
 * refills series, changing series refills interface types, and changing the interface type
 * rebuilds the rows of the device list. Selecting a row fills the interface-setting picker.
 * Confirming, by button or double-click, validates the choice, puts one DeviceSetting into
 * ResultData and closes the dialog with DialogResult true.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using System.Windows.Media;
using System.Collections.ObjectModel;
using System.ComponentModel;
using DevExpress.Xpf.Docking;
using LibrarySolution;
using ICSharpCode.AvalonEdit.Editing;
using System.Windows.Media.Animation;
using ICSharpCode.AvalonEdit.Highlighting;

using Xceed.Wpf.Toolkit;

using sydetro;
using sydetro.Wpf.Tool.UI;
using SYDETRO_TYPE = sydetro.Type;
using System.ComponentModel.Design;
using System.Data;
using static LibrarySolution.ConnectedDeviceFunc;
namespace ClientSolution
{
    /// <summary>
    /// frmDeviceSelect.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class FrmDeviceSelect : DevExpress.Xpf.Core.DXWindow
    {
        /// <summary>
        /// Read once at construction; its ALLDEVICES collection is the only source of the device
        /// catalog built in the Loaded handler.
        /// </summary>
        MainWindow main = (MainWindow)PROJECTDEFINE.ClientMain;
        /// <summary>
        /// The machine being configured; passed to ConnectedDeviceFunc to limit interface options
        /// and to check conflicts on confirm.
        /// </summary>
        private ModelSetting TargetMachine;
        /// <summary>
        /// The machine's existing devices; confirm checks new choices against them, and in MODIFY
        /// mode the matching entry in this list is changed in place.
        /// </summary>
        private List<DeviceSetting> TargetDevices;
        /// <summary>
        /// The device being replaced in MODIFY mode; its ChannelKey finds its entry in
        /// TargetDevices and its PlcModelID sets isIUpdateTotal.
        /// </summary>
        private DeviceSetting EditDeviceData;
        /// <summary>
        /// Chooses how the Loaded handler fills the pickers and how confirming applies the result.
        /// </summary>
        private enum DeviceSectionTypes
        {
            NEW,
            MODIFY
        }
        private DeviceSectionTypes DeviceSectionType = DeviceSectionTypes.NEW;
        /// <summary>
        /// The current interface-type filter, taken from the Commtype picker and read by
        /// DeviceRefresh whenever its TypeSelected argument is true.
        /// </summary>
        private LibrarySolution.CommInterfaceType CommInterfaces = CommInterfaceType.Ethernet;
        /// <summary>
        /// The series list currently shown in the Series picker; it is replaced each time the
        /// manufacturer changes.
        /// </summary>
        private List<sydetro.Type.NameValue> SeriesData = new List<sydetro.Type.NameValue>();
        private List<sydetro.Type.NameValue> ManufactorData = new List<sydetro.Type.NameValue>();
        /// <summary>
        /// The full catalog built in the Loaded handler; every picker list and device row is
        /// filtered from it.
        /// </summary>
        private List<ConnectedDeviceFunc.DeviceSettingPlcPassing> ConnectedDeviceList = new List<ConnectedDeviceFunc.DeviceSettingPlcPassing>();
        /// <summary>
        /// Option "0" shows every catalog entry and hides the filter panel, and option "1" filters
        /// by manufacturer, series and interface type; the Loaded handler starts on "1".
        /// </summary>
        private List<sydetro.Type.NameValue> SearchTypes = new List<sydetro.Type.NameValue>() {new sydetro.Type.NameValue(sydetro.iasm.Module.GetAppResource("__SYS_1982", "전체"), "0"),
                                                                                             new sydetro.Type.NameValue(sydetro.iasm.Module.GetAppResource("__SYS_1983", "필터"), "1")
                                                                                            };


        /// <summary>
        /// Sorting state for header clicks: a second click on the same header reverses this
        /// direction, and a different header starts again at ascending.
        /// </summary>
        GridViewColumnHeader _lastHeaderClicked = null;
        ListSortDirection _lastDirection = ListSortDirection.Ascending;

        /// <summary>
        /// Rows bound to lstSelectDevice; DeviceRefresh clears and refills it, and Sort works on
        /// its default collection view.
        /// </summary>
        ObservableCollection<DeviceList> DeviceListinfos = new ObservableCollection<DeviceList>();

        /// <summary>
        /// Set only when a MODIFY confirm succeeds: true when the chosen model ID equals the edited
        /// device's model ID, false otherwise.
        /// </summary>
        public bool isIUpdateTotal = false;
        /// <summary>
        /// Builds the five list columns in code. Each column binds a DeviceList property, and that
        /// property name is also stored as the header's Name so a header click can sort by it. The
        /// constructor then wires the cascading picker handlers and the Loaded handler.
        /// </summary>
        public FrmDeviceSelect()
        {
            InitializeComponent();

            GridView gridInfos = new GridView();
            // Only the last column is given BorderTypes.End, so the right edge of a row is drawn
            // once rather than on every cell.
            gridInfos.Columns.Add(CreateHeader(sydetro.iasm.Module.GetAppResource("__SYS_1978", "제조사"), 150, "Manufactor", BorderTypes.Start));
            gridInfos.Columns.Add(CreateHeader(sydetro.iasm.Module.GetAppResource("__SYS_1979", "시리즈"), 150, "SeriesName", BorderTypes.Middle));
            gridInfos.Columns.Add(CreateHeader(sydetro.iasm.Module.GetAppResource("__SYS_1980", "모델명"), 150, "PlcModelName", BorderTypes.Middle));
            gridInfos.Columns.Add(CreateHeader(sydetro.iasm.Module.GetAppResource("__SYS_0872", "통신방식"), 150, "IF", BorderTypes.Middle));
            gridInfos.Columns.Add(CreateHeader(sydetro.iasm.Module.GetAppResource("__SYS_1981", "접속방식"), 150, "ConnectType", BorderTypes.End));
            lstSelectDevice.View = gridInfos;
            lstSelectDevice.ItemsSource = DeviceListinfos;
            lstSelectDevice.PreviewMouseDoubleClick += new MouseButtonEventHandler(lstSelectDevice_PreviewMouseDoubleClick);
            // Stretching the item content lets each cell's bordered template fill the full row
            // height and column width.
            Style itemcontainestyle = new Style(typeof(ListViewItem));
            itemcontainestyle.Setters.Add(new Setter(Control.HorizontalContentAlignmentProperty, HorizontalAlignment.Stretch));
            itemcontainestyle.Setters.Add(new Setter(Control.VerticalContentAlignmentProperty, VerticalAlignment.Stretch));
            lstSelectDevice.ItemContainerStyle = itemcontainestyle;
            lstSelectDevice.SelectionChanged += lstSelectDevice_SelectionChanged;
            // Each picker's text change drives the next one: manufacturer refills series, series
            // refills interface types, and interface type rebuilds the device rows.
            Manufactor.EventTextChangedExtend += Manufactor_EventTextChangedExtend;
            Series.EventTextChangedExtend += Series_EventTextChangedExtend;
            Commtype.EventTextChangedExtend += IF_EventTextChangedExtend;
            Loaded += FrmDeviceSelect_Loaded;

        }
        /// <summary>
        /// Call this before the window loads; it puts the dialog in NEW mode and keeps the machine
        /// and its devices for the conflict check on confirm.
        /// </summary>
        public void Load_NEWData(ModelSetting m_TargetMachine, List<DeviceSetting> m_TargetDevices)
        {
            this.TargetMachine = m_TargetMachine;
            this.TargetDevices = m_TargetDevices;
            this.DeviceSectionType = DeviceSectionTypes.NEW;

        }
        /// <summary>
        /// Call this before the window loads; it puts the dialog in MODIFY mode and keeps the
        /// device whose entry in m_TargetDevices the confirm will update.
        /// </summary>
        public void Load_MODIFYData(ModelSetting m_TargetMachine, List<DeviceSetting> m_TargetDevices, DeviceSetting m_EditDeviceData)
        {
            this.TargetMachine = m_TargetMachine;
            this.TargetDevices = m_TargetDevices;
            this.EditDeviceData = m_EditDeviceData;
            this.DeviceSectionType = DeviceSectionTypes.MODIFY;
        }
        /// <summary>
        /// Runs after the Load_ call has set the mode, so DeviceSectionType and TargetMachine are
        /// already in place here.
        /// </summary>
        private void FrmDeviceSelect_Loaded(object sender, RoutedEventArgs ex)
        {

            ConnectedDeviceList = ConnectedDeviceFunc.TransProjectConnectedDevice(main.ALLDEVICES.Cast<DeviceSetting>().ToList());
            List<int> Manufactors = ConnectedDeviceFunc.GetManufactorList(ConnectedDeviceList);
            switch (DeviceSectionType)
            {
                case DeviceSectionTypes.NEW:
                    // Setting the manufacturer text to the first entry starts the cascade, which
                    // fills series, interface types and the device rows in turn.
                    Manufactor.ListData = ConnectedDeviceFunc.GetManufactorNameValueList(Manufactors, ConnectedDeviceList);

                    if (Manufactor.ListData != null)
                    {
                        if (Manufactor.ListData.Count != 0)
                            Manufactor.Text = Manufactor.ListData[0].Value;
                    }
                    break;
                case DeviceSectionTypes.MODIFY:
                    // Converting only the edited device yields its manufacturer, series and model
                    // ID for presetting the pickers; if the conversion returns nothing, no picker
                    // is preset.
                    var item = ConnectedDeviceFunc.TransProjectConnectedDevice(new List<DeviceSetting>() { EditDeviceData });
                    if (item.Count != 0)
                    {
                        Manufactor.ListData = ConnectedDeviceFunc.GetManufactorNameValueList(Manufactors, ConnectedDeviceList);
                        // Each level is set here from the edited device's own values. The cascade
                        // handlers return early in MODIFY mode while IsLoaded is false, so they
                        // cannot be relied on to fill these.
                        Manufactor.Text = item[0].Manufactor.ToString();

                        Series.ListData = SeriesData = ConnectedDeviceFunc.GetSeriesList(item[0].Manufactor, ConnectedDeviceList);
                        Series.Text = item[0].Series.ToString();


                        Commtype.ListData = ConnectedDeviceFunc.SeriesGetDeviceSetting(TargetMachine, ConnectedDeviceList.FindAll(check => check.Manufactor == item[0].Manufactor && check.Series == item[0].Series));

                        // The Commtype handler stores this type in CommInterfaces before its
                        // MODIFY guard, so the filtered refresh below already uses the edited
                        // device's interface type.
                        Commtype.Text = item[0].Data.SelectedDeviceInfo.CommType.ToInteger().ToString();
                        var NewDevices = ConnectedDeviceFunc.GetComInterface(item[0].Manufactor, item[0].Series, ConnectedDeviceList);
                        DeviceRefresh(NewDevices, true);

                        if (DeviceListinfos.Count != 0)
                        {
                            foreach (var itemInfos in DeviceListinfos)
                            {
                                // A model can appear in several rows, one per communication entry,
                                // and the first row with a matching model ID is selected.
                                if (itemInfos.Tag.PlcModelID == item[0].PLCID)
                                {
                                    lstSelectDevice.SelectedItem = itemInfos;
                                    break;
                                }
                            }
                        }
                        // Selecting the row above already ran IFSettingInit with no device, which
                        // picks the first option; this second call comes after it and restores the
                        // edited device's own interface setting.
                        IFSettingInit(item[0].Data.SelectedDeviceInfo.CommType, item[0].Data);
                    }
                    break;
            }
            SearchType.ListData = SearchTypes;
            // Option "0" lists every catalog entry with no interface-type filter. Any other option
            // lists only the current manufacturer and series, filtered by CommInterfaces.
            SearchType.EventTextChanged = (TextBoxEx e) =>
            {
                if (e.Text == "0")
                {
                    mainsp.Visibility = Visibility.Collapsed;
                    DeviceRefresh(ConnectedDeviceList, false);
                }
                else
                {
                    mainsp.Visibility = Visibility.Visible;
                    var Tempitem = ConnectedDeviceList.FindAll(check => check.Manufactor == Manufactor.Text.ToInteger() && check.Series == Series.Text.ToInteger());
                    // The refresh clears the rows and so drops the selection, which is why the
                    // selected row and the interface text are saved first.
                    DeviceList PrevSelected = lstSelectDevice.SelectedItem as DeviceList;
                    string PrevIF = IF.Text;
                    DeviceRefresh(Tempitem, true);
                    // The refresh drops the selection, so the previously selected model's row is
                    // selected again and its interface text put back.
                    if (PrevSelected != null)
                    {
                        foreach (var itemInfos in DeviceListinfos)
                        {
                            if (itemInfos.Tag.PlcModelID == PrevSelected.Tag.PlcModelID)
                            {
                                lstSelectDevice.SelectedItem = itemInfos;
                                IF.Text = PrevIF;
                                break;
                            }
                        }
                    }
                }
            };
            // Starting in filter mode runs the handler above and leaves the filter panel visible.
            SearchType.Text = "1";




        }
        /// <summary>
        /// Clears the series and interface-type lists, loads the series for the new manufacturer
        /// and selects the first one. Setting Series.Text continues the cascade down to the device
        /// rows.
        /// </summary>
        private void Manufactor_EventTextChangedExtend(TextBoxEx e)
        {
            if (DeviceSectionType == DeviceSectionTypes.MODIFY)
                if (IsLoaded == false) return;
            Series.ListData = null;
            Commtype.ListData = null;

            if (SeriesData.Count != 0) SeriesData.Clear();
            SeriesData = ConnectedDeviceFunc.GetSeriesList(e.Text.ToInteger(), ConnectedDeviceList);
            Series.ListData = SeriesData;
            if (Series.ListData != null)
            {
                if (Series.ListData.Count != 0)
                {
                    Series.Text = SeriesData[0].Value;
                }

            }
        }
        /// <summary>
        /// Lists the interface types the machine allows among catalog entries that match the
        /// current manufacturer and the new series. Selecting the first one fires
        /// IF_EventTextChangedExtend.
        /// </summary>
        private void Series_EventTextChangedExtend(TextBoxEx e)
        {
            if (DeviceSectionType == DeviceSectionTypes.MODIFY)
                if (IsLoaded == false) return;

            Commtype.ListData = null;
            Commtype.ListData = ConnectedDeviceFunc.SeriesGetDeviceSetting(TargetMachine, ConnectedDeviceList.FindAll(check => check.Manufactor == Manufactor.Text.ToInteger() && check.Series == e.Text.ToInteger()));
            if (Commtype.ListData != null)
            {
                if (Commtype.ListData.Count != 0) Commtype.Text = Commtype.ListData[0].Value;
            }
        }
        /// <summary>
        /// Stores the interface type before the MODIFY guard, so CommInterfaces stays current even
        /// when the row refresh is skipped during loading.
        /// </summary>
        private void IF_EventTextChangedExtend(TextBoxEx e)
        {
            CommInterfaces = (CommInterfaceType)e.Text.ToInteger();

            if (DeviceSectionType == DeviceSectionTypes.MODIFY)
                if (IsLoaded == false) return;
            // Rows are rebuilt for the current manufacturer and series and filtered by the type
            // just stored.
            var NewDevices = ConnectedDeviceFunc.GetComInterface(Manufactor.Text.ToInteger(), Series.Text.ToInteger(), ConnectedDeviceList);
            DeviceRefresh(NewDevices, true);
        }
        /// <summary>
        /// Expands each catalog entry into one row per entry of its DeviceCommList and skips
        /// entries whose list is empty. When TypeSelected is true, only entries whose CommType
        /// equals CommInterfaces make a row. For example, a model with one Serial and one Ethernet
        /// entry gives two rows unfiltered, or one row when the filter is Ethernet.
        /// </summary>
        private void DeviceRefresh(List<ConnectedDeviceFunc.DeviceSettingPlcPassing> Additem, bool TypeSelected = false)
        {

            if (DeviceListinfos.Count != 0) DeviceListinfos.Clear();
            foreach (var item in Additem)
            {
                if (item.Data.DeviceCommList.Count == 0) continue;
                foreach (var itemData in item.Data.DeviceCommList)
                {
                    if (TypeSelected)
                    {
                        if (CommInterfaces != itemData.CommType) continue;
                    }
                    DeviceList dlist = new DeviceList();
                    dlist.Manufactor = item.Data.Manufactor;
                    dlist.SeriesName = item.Data.Series;
                    dlist.PlcModelName = item.Data.PlcModelName;
                    // Display names come from the code lists by comparing the integer value as a
                    // string; if no value matches, IF or ConnectType stays empty.
                    foreach (sydetro.Type.NameValue itemx in COMMCODEINFO.GetCommCodeListNameValue(typeof(CommInterfaceType)))
                    {
                        if (itemx.Value == itemData.CommType.ToInteger().ToString())
                        {
                            dlist.IF = itemx.Name;
                            break;
                        }
                    }
                    foreach (sydetro.Type.NameValue itemx in COMMCODEINFO.GetCommCodeListNameValue(typeof(DeviceConnectType)))
                    {
                        if (itemx.Value == item.Data.ConnectType.ToInteger().ToString())
                        {
                            dlist.ConnectType = itemx.Name;
                            break;
                        }
                    }
                    // Tag carries the model data and SelectedTag the specific communication entry;
                    // confirming copies from both.
                    dlist.Tag = item.Data;
                    dlist.SelectedTag = itemData;
                    DeviceListinfos.Add(dlist);
                }
            }

        }

        /// <summary>
        /// A new row refills the interface-setting picker for that row's interface type and selects
        /// its first option.
        /// </summary>
        private void lstSelectDevice_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (lstSelectDevice.SelectedItem != null)
            {
                DeviceList list = lstSelectDevice.SelectedItem as DeviceList;
                IFSettingInit(list.SelectedTag.CommType, null);
            }
        }
        /// <summary>
        /// Fills the interface-setting picker with ConnectedDeviceFunc.CommTypeView options for the
        /// machine and type. With no device it selects the first option. Otherwise it builds the
        /// text from the device's IF integer and CommType joined by a comma (IF 2 and CommType 1
        /// give "2,1"), which is the two-part form btnokay_Click splits.
        /// </summary>
        private void IFSettingInit(CommInterfaceType CommType, DeviceSetting Selecteditem)
        {
            List<sydetro.Type.NameValue> IFSettings = new List<sydetro.Type.NameValue>();

            if (IF.ListData != null) IF.ListData = null;
            List<sydetro.Type.NameValue> infos = ConnectedDeviceFunc.CommTypeView(TargetMachine, CommType);
            IF.ListData = infos;

            if (Selecteditem == null)
            {
                if (infos.Count != 0) IF.Text = infos[0].Value;
            }
            else
            {
                IF.Text = Selecteditem.IF.ToInteger().ToString() + "," + Selecteditem.CommType.ToString();
            }
        }

        /// <summary>
        /// The arrow template goes on the clicked header, and the previously clicked header loses
        /// its template. Clicks on the padding header to the right of the last column are ignored.
        /// </summary>
        private void lstSelectDevice_Click(object sender, RoutedEventArgs e)
        {
            GridViewColumnHeader headerClicked = e.OriginalSource as GridViewColumnHeader;
            if (headerClicked != null)
            {
                if (headerClicked.Role != GridViewColumnHeaderRole.Padding)
                {
                    ListSortDirection direction;
                    if (headerClicked != _lastHeaderClicked)
                    {
                        direction = ListSortDirection.Ascending;
                    }
                    else
                    {
                        if (_lastDirection == ListSortDirection.Ascending)
                        {
                            direction = ListSortDirection.Descending;
                        }
                        else
                        {
                            direction = ListSortDirection.Ascending;
                        }
                    }
                    // The header's Name holds the bound property name set by
                    // CreateGridViewColumnHeader, for example "PlcModelName", and that name is the
                    // sort key.
                    string header = (headerClicked.Column.Header as GridViewColumnHeader).Name;
                    Sort(header, direction);
                    if (direction == ListSortDirection.Ascending)
                    {
                        headerClicked.Column.HeaderTemplate = Resources["HeaderTemplateArrowUp"] as DataTemplate;
                    }
                    else
                    {
                        headerClicked.Column.HeaderTemplate = Resources["HeaderTemplateArrowDown"] as DataTemplate;
                    }
                    if (_lastHeaderClicked != null && _lastHeaderClicked != headerClicked)
                    {
                        _lastHeaderClicked.Column.HeaderTemplate = null;
                    }
                    _lastHeaderClicked = headerClicked;
                    _lastDirection = direction;
                }
            }
        }
        /// <summary>
        /// Replaces any earlier sort with a single sort description, so only one column orders the
        /// rows at a time.
        /// </summary>
        private void Sort(string sortBy, ListSortDirection direction)
        {
            ICollectionView dataView = System.Windows.Data.CollectionViewSource.GetDefaultView(lstSelectDevice.ItemsSource);
            dataView.SortDescriptions.Clear();
            SortDescription sd = new SortDescription(sortBy, direction);
            dataView.SortDescriptions.Add(sd);
            dataView.Refresh();
        }

        /// <summary>
        /// Builds a centered TextBlock bound to the named DeviceList property, with a vertical
        /// margin of 5.
        /// </summary>
        private FrameworkElementFactory CreateTextBlock(string BindingName)
        {
            FrameworkElementFactory element = new FrameworkElementFactory(typeof(TextBlock));
            element.SetBinding(TextBlock.TextProperty, new Binding(BindingName));
            element.SetValue(TextBlock.HorizontalAlignmentProperty, HorizontalAlignment.Stretch);
            element.SetValue(TextBlock.VerticalAlignmentProperty, VerticalAlignment.Stretch);
            element.SetValue(TextBlock.TextAlignmentProperty, TextAlignment.Center);
            element.SetValue(TextBlock.MarginProperty, new Thickness(0, 5, 0, 5));
            return element;
        }
        /// <summary>
        /// Combines a named header, the column width and a bordered, bound cell template into one
        /// column.
        /// </summary>
        private GridViewColumn CreateHeader(string HeaderName, double HeaderSize, string BindingName, BorderTypes BorderType)
        {
            GridViewColumn gridcolumn = new GridViewColumn();
            gridcolumn.Width = HeaderSize;
            gridcolumn.Header = CreateGridViewColumnHeader(HeaderName, BindingName);
            gridcolumn.CellTemplate = new DataTemplate() { VisualTree = BorderLine(CreateTextBlock(BindingName), BorderType) };
            return gridcolumn;
        }
        /// <summary>
        /// Wraps the cell in a black Border inside RemoveParentMargin. Start and Middle cells draw
        /// left, top and bottom edges, while End also draws the right edge, so neighboring cells
        /// share a single vertical line.
        /// </summary>
        private FrameworkElementFactory BorderLine(FrameworkElementFactory item, BorderTypes BorderType)
        {
            FrameworkElementFactory removeparentElement = new FrameworkElementFactory(typeof(RemoveParentMargin));
            FrameworkElementFactory element = new FrameworkElementFactory(typeof(Border));
            element.SetValue(Border.HorizontalAlignmentProperty, HorizontalAlignment.Stretch);
            element.SetValue(Border.VerticalAlignmentProperty, VerticalAlignment.Stretch);
            switch (BorderType)
            {
                case BorderTypes.Start:
                    element.SetValue(Border.BorderThicknessProperty, new Thickness(1, 1, 0, 1));
                    break;
                case BorderTypes.Middle:
                    element.SetValue(Border.BorderThicknessProperty, new Thickness(1, 1, 0, 1));
                    break;
                case BorderTypes.End:
                    element.SetValue(Border.BorderThicknessProperty, new Thickness(1, 1, 1, 1));
                    break;
            }

            element.SetValue(Border.BorderBrushProperty, Brushes.Black);
            element.AppendChild(item);
            removeparentElement.AppendChild(element);
            return removeparentElement;
        }
        /// <summary>
        /// The binding name stored in Name is what lstSelectDevice_Click later reads as the sort
        /// property.
        /// </summary>
        private GridViewColumnHeader CreateGridViewColumnHeader(string Name, string BindName)
        {
            GridViewColumnHeader GridView = new GridViewColumnHeader();
            GridView.Content = Name;
            GridView.Name = BindName;
            return GridView;
        }
        /// <summary>
        /// Walks up the visual tree from the clicked element until it finds a ListViewItem, then
        /// selects that item and confirms. A double-click on a header or on empty space reaches the
        /// list itself without finding an item and does nothing.
        /// </summary>
        private void lstSelectDevice_PreviewMouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            DependencyObject dep = e.OriginalSource as DependencyObject;

            if (dep != null)
            {
                while ((dep != null) && dep != lstSelectDevice)
                {
                    ListViewItem item = dep as ListViewItem;
                    if (item != null)
                    {
                        object itemvalue = lstSelectDevice.ItemContainerGenerator.ItemFromContainer(item);
                        lstSelectDevice.SelectedItem = itemvalue;
                        if (lstSelectDevice.SelectedItem != null)
                        {
                            btnokay_Click(null, null);
                            return;
                        }
                    }
                    dep = VisualTreeHelper.GetParent(dep);
                }
            }
        }
        /// <summary>
        /// After a successful confirm this holds exactly one device, because it is cleared before
        /// the result is added.
        /// </summary>
        public List<DeviceSetting> ResultData = new List<DeviceSetting>();
        private void btnokay_Click(object sender, MouseButtonEventArgs e)
        {
            if (lstSelectDevice.SelectedItem != null)
            {
                if (ResultData.Count != 0) ResultData.Clear();
                DeviceList list = lstSelectDevice.SelectedItem as DeviceList;
                DeviceSetting hwConnection = new DeviceSetting();
                // The copy replaces the instance created above, so the dialog builds its result
                // from a copy of the row's model data rather than from the row's object.
                hwConnection = sydetro.iasm.Convert.CopyHwCommStruct<DeviceSetting>(list.Tag);
                // The interface text has the form "IF,CommType"; for example, "2,1" gives IF
                // (CommInterface)2 and CommType 1.
                string[] Getconectiontype = IF.Text.Split(',');
                hwConnection.IF = (CommInterface)Getconectiontype[0].ToInteger();
                hwConnection.CommType = (byte)Getconectiontype[1].ToInteger();
                hwConnection.SetTag("Selected", list.SelectedTag);
                switch (DeviceSectionType)
                {
                    case DeviceSectionTypes.NEW:
                        // If the check fails, the method returns and the dialog stays open with no
                        // result.
                        if (!ConnectedDeviceFunc.CheckInvaildDevice(TargetMachine, TargetDevices, hwConnection.IF, hwConnection.CommType)) return;
                        // The chosen communication entry is copied, and an OpMode of None on its
                        // serial or Ethernet settings becomes Hmi.
                        hwConnection.SelectedDeviceInfo = sydetro.iasm.Convert.CopyHwCommStruct<DeviceSettingCommInfo>(list.SelectedTag);
                        if (hwConnection.SelectedDeviceInfo?.IFSetting?.Serial.OpMode == OpMode.None)
                        {
                            hwConnection.SelectedDeviceInfo.IFSetting.Serial.OpMode = OpMode.Hmi;
                        }
                        if (hwConnection.SelectedDeviceInfo?.IFSetting?.Ethernet.OpMode == OpMode.None)
                        {
                            hwConnection.SelectedDeviceInfo.IFSetting.Ethernet.OpMode = OpMode.Hmi;
                        }


                        break;
                    case DeviceSectionTypes.MODIFY:

                        // Only the entry with the edited device's ChannelKey is updated, and the
                        // loop stops after the first match. The conflict check runs only when IF
                        // or CommType changes, and a failed check returns with the dialog still
                        // open.
                        foreach (DeviceSetting itemdata in TargetDevices)
                        {
                            if (itemdata.ChannelKey != EditDeviceData.ChannelKey) continue;
                            if (itemdata.IF == hwConnection.IF && itemdata.CommType == hwConnection.CommType)
                            {
                                itemdata.IF = hwConnection.IF;
                                itemdata.CommType = hwConnection.CommType;
                            }
                            else
                            {
                                if (!ConnectedDeviceFunc.CheckInvaildDevice(TargetMachine, TargetDevices, hwConnection.IF, hwConnection.CommType)) return;

                                itemdata.IF = hwConnection.IF;
                                itemdata.CommType = hwConnection.CommType;
                            }
                            if (itemdata.SelectedDeviceInfo?.IFSetting?.Serial.OpMode == OpMode.None)
                            {
                                itemdata.SelectedDeviceInfo.IFSetting.Serial.OpMode = OpMode.Hmi;
                            }
                            if (itemdata.SelectedDeviceInfo?.IFSetting?.Ethernet.OpMode == OpMode.None)
                            {
                                itemdata.SelectedDeviceInfo.IFSetting.Ethernet.OpMode = OpMode.Hmi;
                            }


                            break;
                        }
                        // Records whether the confirmed device keeps the edited device's model ID.
                        if (hwConnection.PlcModelID != EditDeviceData.PlcModelID)
                            isIUpdateTotal = false;
                        else
                            isIUpdateTotal = true;

                        // For Serial or Ethernet rows, the result takes the row's own
                        // communication entry. For other types it keeps whatever
                        // SelectedDeviceInfo the copied model data held.
                        if (list.SelectedTag != null)
                        {
                            switch (list.SelectedTag.CommType)
                            {
                                case LibrarySolution.CommInterfaceType.Serial:
                                    DeviceSettingCommInfo settingcom = new DeviceSettingCommInfo();
                                    settingcom = list.SelectedTag;
                                    hwConnection.SelectedDeviceInfo = settingcom;
                                    break;
                                case LibrarySolution.CommInterfaceType.Ethernet:
                                    DeviceSettingCommInfo settinsethernet = new DeviceSettingCommInfo();
                                    settinsethernet = list.SelectedTag;
                                    hwConnection.SelectedDeviceInfo = settinsethernet;
                                    break;
                            }
                        }

                        break;
                }

                // The result is added and the dialog closed only after the mode's checks have
                // passed.
                ResultData.Add(hwConnection);
                DialogResult = true;
                Close();

            }
            else
            {
                // With no row selected, the dialog shows an error and stays open.
                SYDETRO_TYPE.MessageBoxEx.Show(sydetro.iasm.Module.GetAppResource("__SYS_1984", "접속기기가 선택 되지 않았습니다."), MessageBoxButton.OK, MessageBoxImage.Error);
            }
        }
        /// <summary>
        /// Closes with DialogResult false and leaves ResultData unchanged.
        /// </summary>
        private void btncancel_Click(object sender, MouseButtonEventArgs e)
        {
            DialogResult = false;
            Close();
        }

        private class OrderByInfo
        {
            public List<ConnectedDeviceFunc.DeviceSettingPlcPassing> items;
            public int Valuekey = 0;
        }
        /// <summary>
        /// One list row: display strings bound by the columns, plus the model data and the
        /// communication entry the row came from.
        /// </summary>
        private class DeviceList
        {
            public string PlcModelName { get; set; } = "";
            public string SeriesName { get; set; } = "";
            public string Manufactor { get; set; } = "";
            public string IF { get; set; } = "";
            public string ConnectType { get; set; } = "";
            public string Description { get; set; } = "";
            private DeviceSetting _Tag;
            public DeviceSetting Tag
            {
                get { return _Tag; }
                set { _Tag = value; }
            }
            public DeviceSettingCommInfo SelectedTag;
        }

        /// <summary>
        /// Column position that decides which border edges a cell draws in BorderLine.
        /// </summary>
        private enum BorderTypes
        {
            Start,
            Middle,
            End
        }
    }
}
