/*
 * Edits the address side of a logging trend graphic: which logging item feeds the trend, the value
 * data type, the display order and condition, the min, max and warning values, and a grid of
 * plotted logging indexes capped at MaxCounter rows. Load hands in the trend object and the
 * project data, and each tab's editors are wired lazily on that tab's first selection. Every grid
 * row (MultiDeviceinfo) points through Tag at one GraphicLoggingAddressInfo in Data.AddressInfos,
 * and each add, remove or edit updates both lists together. Changing the logging item or data type
 * re-derives value sizes through ValueNumberArea and raises the owner's callbacks. The public SET_
 * methods let reference-file settings reshape option lists, layout and the row limit.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Documents;
using System.Windows.Forms;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Shapes;
using sydetro;
using sydetro.Type;
using sydetro.Wpf.Tool.UI;
using LibrarySolution;
using MessageBoxEx = sydetro.Type.MessageBoxEx;
using System.Windows.Threading;
using static sydetro.iasm;
using DialogResult = System.Windows.Forms.DialogResult;

namespace ClientSolution
{
    /// <summary>
    /// UserGraphicLoggingTrend_Address.xaml에 대한 상호 작용 논리
    /// 구성된 로깅정보 : 최대 20구간이다.
    /// </summary>
    public partial class UserGraphicLoggingTrend_Address : System.Windows.Controls.UserControl
    {
        /// <summary>
        /// The trend object being edited, assigned by Load; every handler reads and writes it
        /// directly, so Load must run before any tab or button is used.
        /// </summary>
        GraphicLoggingTrend          Data;   //Data Selection
        /// <summary>
        /// Project data assigned by Load; its Logging.LogItems are the source of the selectable
        /// logging items, device sizes and device counts used throughout.
        /// </summary>
        ProjectData                  Pdata;

        /// <summary>
        /// Direct cast of the shared client main object, taken when the control is constructed; a
        /// non-null object of another type would throw InvalidCastException here.
        /// </summary>
        MainWindow                   main = (MainWindow)PROJECTDEFINE.ClientMain;

        /// <summary>
        /// Raised after the logging item or address data type changes and the value editors have
        /// been reconfigured for the new size.
        /// </summary>
        public Action<GraphicLoggingTrend> EventAddressPropertyChanged = null;
        /// <summary>
        /// Raised through Refresh and RefreshMultiDeviceinfo whenever the row list or a row's
        /// settings change.
        /// </summary>
        public Action<GraphicLoggingTrend> EventPropertyChanged = null;

        /// <summary>
        /// Both Fire methods check for a subscriber first, so the control works with no callback
        /// attached.
        /// </summary>
        private void FireEventAddressPropertyChanged()
        {
            if (EventAddressPropertyChanged != null) { EventAddressPropertyChanged(Data); }
        }
        private void FireEventPropertyChanged()
        {
            if (EventPropertyChanged != null) { EventPropertyChanged(Data); }
        }

        /// <summary>
        /// Display-name prefix for the logging selector entries; the entry name is this text
        /// followed by the logging index, and the entry value is the index itself.
        /// </summary>
        private string Text_Logging = Module.GetAppResource("__SYS_0376", "로깅", "", "", "");
        private string Text_Number = Module.GetAppResource("__SYS_0552", "번", "", "", "");

        private string Meg1 = Module.GetAppResource("__SYS_1698", "디바이스 크기가 변경 되었습니다.", "", "", "");
        /// <summary>
        /// Meg2 and Meg3 are shown together, joined by a line break, as the Yes/No prompt when the
        /// logging selector or the address data type is changed by the user.
        /// </summary>
        private string Meg2 = Module.GetAppResource("__SYS_1719", "디바이스 형태가 변경 되었습니다.", "", "", "");
        private string Meg3 = Module.GetAppResource("__SYS_1720", "데이터를 변경 하시겠습니까?", "", "", "");

        /// <summary>
        /// Grid row view model; it holds display strings and brushes only, while the editable
        /// settings live in the GraphicLoggingAddressInfo referenced by Tag.
        /// </summary>
        class MultiDeviceinfo : INotifyPropertyChanged
        {
            private string _Number = "";
            private string _LoggingIndex = "";
            private string _LoggingAddress = "";
            private System.Windows.Media.Brush _LineColor = System.Windows.Media.Brushes.Transparent;
            private string _LineDash = "";
            private System.Windows.Media.Brush _UPColor = System.Windows.Media.Brushes.Transparent;
            private System.Windows.Media.Brush _DownColor = System.Windows.Media.Brushes.Transparent;

            
            /// <summary>
            /// Link back to the entry in Data.AddressInfos; removal and update find the real entry
            /// through this reference, so it must stay the same object that was added there.
            /// </summary>
            public GraphicLoggingAddressInfo Tag = null;

            public MultiDeviceinfo()
            {
                
            }

            /// <summary>
            /// Each setter raises PropertyChanged with its own property name, which is what lets
            /// the grid cells bound to these names repaint when a row is refreshed in place.
            /// </summary>
            public string Number
            {
                get { return _Number; }
                set
                {
                    _Number = value;
                    OnPropertyChanged("Number");
                }
            }
            public string LoggingIndex
            {
                get { return _LoggingIndex; }
                set
                {
                    _LoggingIndex = value;
                    OnPropertyChanged("LoggingIndex");
                }
            }
            public string LoggingAddress
            {
                get { return _LoggingAddress; }
                set
                {
                    _LoggingAddress = value;
                    OnPropertyChanged("LoggingAddress");
                }
            }

            /// <summary>
            /// Brush values are bound to colour box cells; they are produced from the stored
            /// colours by ToSolidColorBrush in ConvertMultiDeviceinfo and RefreshMultiDeviceinfo.
            /// </summary>
            public System.Windows.Media.Brush LineColor
            {
                get { return _LineColor; }
                set
                {
                    _LineColor = value;
                    OnPropertyChanged("LineColor");
                }
            }

            public string LineDash
            {
                get { return _LineDash; }
                set
                {
                    _LineDash = value;
                    OnPropertyChanged("LineDash");
                }
            }

            public System.Windows.Media.Brush UPColor
            {
                get { return _UPColor; }
                set
                {
                    _UPColor = value;
                    OnPropertyChanged("UPColor");
                }
            }

            public System.Windows.Media.Brush DownColor
            {
                get { return _DownColor; }
                set
                {
                    _DownColor = value;
                    OnPropertyChanged("DownColor");
                }
            }


            public event PropertyChangedEventHandler PropertyChanged;
            /// <summary>
            /// Raises PropertyChanged only when something is subscribed, which after binding is the
            /// data grid.
            /// </summary>
            private void OnPropertyChanged(string prop)
            {
                if (PropertyChanged != null)
                {
                    PropertyChanged(this, new PropertyChangedEventArgs(prop));
                }
            }

        }
        /// <summary>
        /// Grid item source; rows appear in the same order as they were added, and that order
        /// drives the numbers written by IndexNumberRefresh.
        /// </summary>
        private ObservableCollection<MultiDeviceinfo> MultiDeviceinfos = new ObservableCollection<MultiDeviceinfo>();

        /// <summary>
        /// Option lists for the three selectors, built from the enum code lists; they are handed to
        /// the selectors only on tab1's first selection, so changes made to these fields by the
        /// SET_ methods before then are what the selectors receive.
        /// </summary>
        private List<NameValue> AddressDataTypeListData = COMMCODEINFO.GetCommCodeListNameValue(typeof(NumberDataType));
        private List<NameValue> DataDisplayOrderListData = COMMCODEINFO.GetCommCodeListNameValue(typeof(LoggingTrendDisplayOrder));
        private List<NameValue> DisplayConditionListData = COMMCODEINFO.GetCommCodeListNameValue(typeof(LoggingTrendDisplayCondition));

        /// <summary>
        /// Row limit for Data.AddressInfos, 20 unless SET_GRAPHICLOGGINGTREND_DEVICEMAXCOUNTER
        /// supplies a numeric default.
        /// </summary>
        int MaxCounter = 20;

        public UserGraphicLoggingTrend_Address()
        {
            // InitHeader must follow InitializeComponent because it adds columns to, and attaches
            // handlers on, the grid created by the markup.
            this.InitializeComponent();
            InitHeader();
        }

        /// <summary>
        /// Load
        /// </summary>
        /// <param name="m_Data"></param>
        /// <param name="m_Pdata"></param>
        public void Load(GraphicLoggingTrend m_Data, ProjectData m_Pdata)
        {
            // Stores the references first, since the warning branch below and every later handler
            // read Data and Pdata.
            Data = m_Data;
            Pdata = m_Pdata;

            // Columns 5 and 6 are the upper and lower warning colour columns, by the order
            // InitHeader adds them; they are shown and the warning editors enabled only while
            // warnings are on.
            if (Data.UseWarring)
            {
                txtexWarningDown.IsEnabled = txtexWarningUp.IsEnabled = true;
                txtexaddresslist.Columns[5].Visibility = txtexaddresslist.Columns[6].Visibility = System.Windows.Visibility.Visible;
            }
            else
            {
                txtexWarningDown.IsEnabled = txtexWarningUp.IsEnabled = false;
                txtexaddresslist.Columns[5].Visibility = txtexaddresslist.Columns[6].Visibility = System.Windows.Visibility.Collapsed;
            }

            // tab1_Selected_1 does the first-time setup for this tab when it is selected,
            // including building the grid rows from Data.AddressInfos.
            tab1.IsSelected = true;
            // Sets the add button's enabled state from the current number of address entries,
            // before any row is added or removed.
            MaxAdditemCheck();
        }

        #region ArrayFunc
        /// <summary>
        /// Adds to the trend object only; callers add the matching grid row themselves and then
        /// call Refresh.
        /// </summary>
        private void ArraysAdd(GraphicLoggingAddressInfo Value)
        {
            Data.AddressInfos.Add(Value);
        }

        /// <summary>
        /// Removes by reference, so the argument must be a row's Tag; a value not in the list
        /// leaves it unchanged.
        /// </summary>
        private void ArrayRemove(GraphicLoggingAddressInfo Value)
        {
            Data.AddressInfos.Remove(Value);
        }


        /// <summary>
        /// Finds the list slot holding the row's Tag; when the dialog result reports a change it
        /// replaces that slot and rewrites the row from the new value, otherwise it stops without
        /// touching either.
        /// </summary>
        private void ArrayUpdate(MultiDeviceinfo obj, GraphicLoggingAddressInfo Value)
        {
            for (int i = 0; i < Data.AddressInfos.Count; i++)
            {
                if (obj.Tag.Equals(Data.AddressInfos[i]))
                {
                    // With AnyChanged false the edited result is discarded and the row keeps
                    // pointing at the original entry.
                    if (Value.AnyChanged)
                    {
                        Data.AddressInfos[i] = Value;
                        RefreshMultiDeviceinfo(Value, ref obj);
                    }
                    return;
                }
            }
        }
        #endregion
        

        /// <summary>
        /// Adds one address row through the address dialog; with Pdata.Logging null nothing happens
        /// at all.
        /// </summary>
        private void btnadd_Click(object sender, MouseButtonEventArgs e)
        {
            if (Pdata.Logging != null)
            {
                bool bSw = true;
                // bSw stays true only if at least one logging item has a device code for which
                // isBitAreaOrWordArea is false; an empty list, or a list where every item returns
                // true, shows the no-logging-information error instead.
                if (Pdata.Logging.LogItems.Count == 0)
                {
                    bSw = false;
                }
                else
                {
                    bool bSw2 = false;
                    for (int i = 0; i < Pdata.Logging.LogItems.Count; i++)
                    {
                        if (!AddressFunc.isBitAreaOrWordArea(Pdata.Logging.LogItems[i].DefaultSetting.Device.Device.DevCode))
                        {
                            bSw2 = true;
                            break;
                        }
                    }
                    if (!bSw2)
                        bSw = false;
                }

                if (bSw)
                {
                    FrmGraphicLoggingTrend_Address view = new FrmGraphicLoggingTrend_Address();
                    view.Owner = Window.GetWindow(this);

                    // Starts from a fresh entry and overlays the line style and the three colours
                    // from the reference key list for this object type, each keeping its own
                    // default if the key list does not supply one.
                    GraphicLoggingAddressInfo DefaultData = new GraphicLoggingAddressInfo();
                    SortedList<string, ReferenceStruct> keyList = ReferenceFileFunc.GetKeyList(Pdata.TargetMachine, ObjectList.GraphicLoggingTrend_Address);
                    DefaultData.LineDash = ((GraphicRealTrendLineType)PropertySetFunc.Init_EnumCheck(ReferenceFileFunc.GRAPHICLOGGINGTREND_DEVICE_LINEDASH, keyList, DefaultData.LineDash.ToInteger()));
                    DefaultData.LineColor = PropertySetFunc.Init_ColorCheck(Pdata, keyList, ReferenceFileFunc.GRAPHICLOGGINGTREND_DEVICE_LINECOLOR, DefaultData.LineColor);
                    DefaultData.WarningUpColor = PropertySetFunc.Init_ColorCheck(Pdata, keyList, ReferenceFileFunc.GRAPHICLOGGINGTREND_DEVICE_WARNINGUPCOLOR, DefaultData.WarningUpColor);
                    DefaultData.WarningDownColor = PropertySetFunc.Init_ColorCheck(Pdata, keyList, ReferenceFileFunc.GRAPHICLOGGINGTREND_DEVICE_WARNINGDOWNCOLOR, DefaultData.WarningDownColor);

                    // Opens the dialog on the fresh default entry with the bit-area device list,
                    // false where the edit path passes true, and the current warning flag so the
                    // warning colours can follow it.
                    view.Load(Data, Pdata, DefaultData, new List<DeviceCodeArea> { DeviceCodeArea.BitArea }, false, Data.UseWarring);
                    bool? rvalue = view.ShowDialog();
                    if (rvalue == true)
                    {
                        // On OK the dialog's entry goes into both lists, and Refresh renumbers
                        // rows, rechecks the limit and notifies the owner.
                        ArraysAdd(view.Data);
                        MultiDeviceinfos.Add(ConvertMultiDeviceinfo(view.Data));
                        Refresh();
                    }
                }
                else
                {
                    MessageBoxEx.Show(Module.GetAppResource("__SYS_0579", "할당된 로깅 정보가 없습니다.", "", "", ""), System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Error);
                }
            }
        }

        /// <summary>
        /// Adds one row per logging index picked in the multi-copy dialog, stopping at the row
        /// limit.
        /// </summary>
        private void btnAllAdd_Click(object sender, MouseButtonEventArgs e)
        {
            // Checked before opening the dialog so nothing can be added once Data.AddressInfos
            // already has MaxCounter entries.
            if (MaxCheck())
            {
                MessageBoxEx.Show(Module.GetAppResource("__SYS_0756", "더이상 추가 할 수 없습니다.", "", "", ""), System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Error);
                return;
            }

            bool bSw = true;
            if (Pdata.Logging.LogItems.Count == 0)
            {
                bSw = false;
            }
            else
            {
                bool bSw2 = false;
                for (int i = 0; i < Pdata.Logging.LogItems.Count; i++)
                {
                    if (!AddressFunc.isBitAreaOrWordArea(Pdata.Logging.LogItems[i].DefaultSetting.Device.Device.DevCode))
                    {
                        bSw2 = true;
                        break;
                    }
                }
                if (!bSw2)
                    bSw = false;
            }

            if (bSw)
            {
                FrmGraphicLoggingTrendMulitCopy subForm = new FrmGraphicLoggingTrendMulitCopy();
                subForm.Owner = Window.GetWindow(this);
                subForm.Load(Pdata, Data);
                bool? bResult = subForm.ShowDialog();
                if (bResult == true)
                {
                    // The reference key list is read once and reused for every new entry in the
                    // loop below.
                    SortedList<string, ReferenceStruct> keyList = ReferenceFileFunc.GetKeyList(Pdata.TargetMachine, ObjectList.GraphicLoggingTrend_Address);
                    foreach (var Key in subForm.Keys)
                    {
                        // Indexes already present are skipped, so picking an existing index never
                        // creates a duplicate row.
                        if (Data.AddressInfos.Exists(Check => Check.LoggingIndex == Key))
                        {
                            continue;
                        }

                        GraphicLoggingAddressInfo DefaultData = new GraphicLoggingAddressInfo();
                        // The key is cast to byte to fit LoggingIndex.
                        DefaultData.LoggingIndex = ((byte)Key);
                        DefaultData.LineDash = ((GraphicRealTrendLineType)PropertySetFunc.Init_EnumCheck(ReferenceFileFunc.GRAPHICLOGGINGTREND_DEVICE_LINEDASH, keyList, DefaultData.LineDash.ToInteger()));
                        DefaultData.LineColor = PropertySetFunc.Init_ColorCheck(Pdata, keyList, ReferenceFileFunc.GRAPHICLOGGINGTREND_DEVICE_LINECOLOR, DefaultData.LineColor);
                        DefaultData.WarningUpColor = PropertySetFunc.Init_ColorCheck(Pdata, keyList, ReferenceFileFunc.GRAPHICLOGGINGTREND_DEVICE_WARNINGUPCOLOR, DefaultData.WarningUpColor);
                        DefaultData.WarningDownColor = PropertySetFunc.Init_ColorCheck(Pdata, keyList, ReferenceFileFunc.GRAPHICLOGGINGTREND_DEVICE_WARNINGDOWNCOLOR, DefaultData.WarningDownColor);

                        ArraysAdd(DefaultData);
                        MultiDeviceinfos.Add(ConvertMultiDeviceinfo(DefaultData));

                        // Checked after each add, so with 18 existing rows and five new keys
                        // picked only two are added and the loop stops at 20.
                        if (MaxCheck())
                        {
                            break;
                        }
                    }

                    // Refresh already calls MaxAdditemCheck, so the call after it repeats the same
                    // enabled-state update.
                    Refresh();
                    MaxAdditemCheck();
                }
            }
            else
            {

                MessageBoxEx.Show(Module.GetAppResource("__SYS_0579", "할당된 로깅 정보가 없습니다.", "", "", ""), System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Error);
            }
        }

        /// <summary>
        /// Shared by the delete button and the Delete key; it does nothing without a selected row
        /// and removes only after a Yes answer.
        /// </summary>
        private void itemRemove()
        {
            if (txtexaddresslist.SelectedItem != null)
            {
                if (MessageBoxEx.Show(Module.GetAppResource("__SYS_0559", "삭제 하시겠습니까?", "", "", ""), System.Windows.MessageBoxButton.YesNo, System.Windows.MessageBoxImage.Question) == System.Windows.Forms.DialogResult.Yes)
                {
                    MultiDeviceinfo selectedItem = txtexaddresslist.SelectedItem as MultiDeviceinfo;
                    // The trend entry is removed through the row's Tag before the row itself, so
                    // both lists lose the same item.
                    ArrayRemove(selectedItem.Tag);
                    MultiDeviceinfos.Remove(selectedItem);
                    Refresh();
                }
            }
        }

        private void btndelete_Click(object sender, MouseButtonEventArgs e)
        {
            itemRemove();
        }

        /// <summary>
        /// Delete removes the selected row unless the key came from a TextBox, so deleting text
        /// while editing a cell does not delete the row.
        /// </summary>
        protected override void OnPreviewKeyUp(System.Windows.Input.KeyEventArgs e)
        {
            if (e.Key == Key.Delete && !(e.OriginalSource is System.Windows.Controls.TextBox))
            {
                itemRemove();
                e.Handled = true;
            }
            base.OnPreviewKeyUp(e);
        }

        /// <summary>
        /// Handler for the "+" button in each row's Setting column; the row is found through the
        /// button's DataContext, and a click outside a row context does nothing.
        /// </summary>
        private void AllSettingClick(object sender, System.Windows.RoutedEventArgs e)
        {
            MultiDeviceinfo data = ((System.Windows.FrameworkElement)sender).DataContext as MultiDeviceinfo;
            if (data != null)
            {
                FrmGraphicLoggingTrend_Address view = new FrmGraphicLoggingTrend_Address();
                view.Owner = Window.GetWindow(this);

                // Opens the dialog on the row's existing entry, with true where the add path
                // passes false; on OK, ArrayUpdate writes back only if the dialog reports a
                // change.
                view.Load(Data, Pdata, data.Tag, new List<DeviceCodeArea> { DeviceCodeArea.BitArea }, true, Data.UseWarring);
                bool? rvalue = view.ShowDialog();
                if (rvalue == true)
                    ArrayUpdate(data, view.Data);
            }
        }

        /// <summary>
        /// Builds the grid columns in code; the add order below fixes the column indexes used
        /// elsewhere, for example 1 for the logging index and 5 and 6 for the warning colours.
        /// </summary>
        private void InitHeader()
        {
            DataGridTemplateColumn Number = new DataGridTemplateColumn();
            Number.HeaderTemplate = DataGridFunc.CreateHeader(Module.GetAppResource("__SYS_0017", "번호", "", "", ""));
            Number.CellTemplate = DataGridFunc.CreateDefault("Number", VerticalAlignment.Stretch, System.Windows.HorizontalAlignment.Stretch);
            Number.Width = new DataGridLength(50, DataGridLengthUnitType.Pixel);

            DataGridTemplateColumn Setting = new DataGridTemplateColumn();
            Setting.HeaderTemplate = DataGridFunc.CreateHeader(Module.GetAppResource("__SYS_0844", "설정", "", "", ""));
            Setting.CellTemplate = DataGridFunc.CreateButton("+", AllSettingClick);
            Setting.Width = new DataGridLength(60, DataGridLengthUnitType.Pixel);

            DataGriDecimalColumn LoggingIndex = new DataGriDecimalColumn();
            LoggingIndex.CanUserSort = false;
            LoggingIndex.HeaderTemplate = DataGridFunc.CreateHeader(Module.GetAppResource("__SYS_1721", "인덱스", "", "", ""));
            // The index column is the only editable bound column; its two-way binding to
            // LoggingIndex is checked and applied by the BeginningEdit and CellEditEnding
            // handlers.
            System.Windows.Data.Binding LoggingIndex_Binding = new System.Windows.Data.Binding("LoggingIndex");
            LoggingIndex_Binding.Mode = System.Windows.Data.BindingMode.TwoWay;
            LoggingIndex_Binding.UpdateSourceTrigger = System.Windows.Data.UpdateSourceTrigger.Default;
            LoggingIndex_Binding.ValidatesOnExceptions = true;
            LoggingIndex_Binding.NotifyOnValidationError = true;
            LoggingIndex.Binding = LoggingIndex_Binding;
            LoggingIndex.Width = new DataGridLength(60, DataGridLengthUnitType.Pixel);

            DataGridTemplateColumn LoggingAddress = new DataGridTemplateColumn();
            LoggingAddress.HeaderTemplate = DataGridFunc.CreateHeader(Module.GetAppResource("__SYS_1722", "디바이스주소", "", "", ""));
            LoggingAddress.CellTemplate = DataGridFunc.CreateDefault("LoggingAddress", VerticalAlignment.Stretch, System.Windows.HorizontalAlignment.Stretch);
            LoggingAddress.Width = new DataGridLength(100, DataGridLengthUnitType.Pixel);

            DataGridTemplateColumn LineColor = new DataGridTemplateColumn();
            LineColor.HeaderTemplate = DataGridFunc.CreateHeader(Module.GetAppResource("__SYS_1704", "선색상", "", "", ""));
            LineColor.CellTemplate = DataGridFunc.CreateColorBox("LineColor");
            LineColor.Width = new DataGridLength(70, DataGridLengthUnitType.Pixel);

            DataGridTemplateColumn LineDash = new DataGridTemplateColumn();
            LineDash.HeaderTemplate = DataGridFunc.CreateHeader(Module.GetAppResource("__SYS_1705", "선모양", "", "", ""));
            LineDash.CellTemplate = DataGridFunc.CreateDefault("LineDash", VerticalAlignment.Stretch, System.Windows.HorizontalAlignment.Stretch);
            LineDash.Width = new DataGridLength(80, DataGridLengthUnitType.Pixel);

            DataGridTemplateColumn UPColor = new DataGridTemplateColumn();
            UPColor.HeaderTemplate = DataGridFunc.CreateHeader(Module.GetAppResource("__SYS_1723", "경고상한색", "", "", ""));
            UPColor.CellTemplate = DataGridFunc.CreateColorBox("UPColor");
            UPColor.Width = new DataGridLength(120, DataGridLengthUnitType.Pixel);

            DataGridTemplateColumn DownColor = new DataGridTemplateColumn();
            DownColor.HeaderTemplate = DataGridFunc.CreateHeader(Module.GetAppResource("__SYS_1724", "경고하한색", "", "", ""));
            DownColor.CellTemplate = DataGridFunc.CreateColorBox("DownColor");
            DownColor.Width = new DataGridLength(120, DataGridLengthUnitType.Pixel);

            // Resulting indexes: 0 number, 1 logging index, 2 device address, 3 line colour, 4
            // line style, 5 upper warning colour, 6 lower warning colour, 7 setting button.
            txtexaddresslist.Columns.Add(Number);
            txtexaddresslist.Columns.Add(LoggingIndex);
            txtexaddresslist.Columns.Add(LoggingAddress);
            txtexaddresslist.Columns.Add(LineColor);
            txtexaddresslist.Columns.Add(LineDash);
            txtexaddresslist.Columns.Add(UPColor);
            txtexaddresslist.Columns.Add(DownColor);
            txtexaddresslist.Columns.Add(Setting);
            txtexaddresslist.ItemsSource = MultiDeviceinfos;
            txtexaddresslist.SelectionChanged += new System.Windows.Controls.SelectionChangedEventHandler(txtexaddresslist_SelectionChanged);

            txtexaddresslist.BeginningEdit += new EventHandler<DataGridBeginningEditEventArgs>(txtexaddresslist_BeginningEdit);
            txtexaddresslist.CellEditEnding += new EventHandler<DataGridCellEditEndingEventArgs>(txtexaddresslist_CellEditEnding);
            // Single full-row selection keeps SelectedItem as the one row that itemRemove acts on.
            txtexaddresslist.SelectionMode = System.Windows.Controls.DataGridSelectionMode.Single;
            txtexaddresslist.SelectionUnit = DataGridSelectionUnit.FullRow;

            // Delete stays disabled until SelectionChanged reports a newly selected row.
            btndelete.IsEnabled = false;
        }

        private void txtexaddresslist_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            // Enabled when the change adds a selection and disabled when it only clears one.
            if (e.AddedItems.Count >= 1)
                btndelete.IsEnabled = true;
            else
                btndelete.IsEnabled = false;
        }

        /// <summary>
        /// Guards editing of the logging index column with the same availability test used by the
        /// add buttons; edits of other columns are left alone.
        /// </summary>
        private void txtexaddresslist_BeginningEdit(object sender, DataGridBeginningEditEventArgs e)
        {
            var item = e.Row.Item as MultiDeviceinfo;
            // DisplayIndex 1 is the logging index column while the columns keep their original
            // order.
            if (e.Column.DisplayIndex == 1)
            {
                bool bSw = true;
                if (Pdata.Logging.LogItems.Count == 0)
                {
                    bSw = false;
                }
                else
                {
                    bool bSw2 = false;
                    for (int i = 0; i < Pdata.Logging.LogItems.Count; i++)
                    {
                        if (!AddressFunc.isBitAreaOrWordArea(Pdata.Logging.LogItems[i].DefaultSetting.Device.Device.DevCode))
                        {
                            bSw2 = true;
                            break;
                        }
                    }
                    if (!bSw2)
                        bSw = false;
                }

                if (!bSw)
                {
                    MessageBoxEx.Show(Module.GetAppResource("__SYS_0579", "할당된 로깅 정보가 없습니다.", "", "", ""), System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Error);
                    e.Cancel = true;
                }
                else
                {
                    e.Cancel = false;
                }
            }
        }

        /// <summary>
        /// Checks and applies a committed edit of the logging index column; cancelled edits are
        /// ignored.
        /// </summary>
        private void txtexaddresslist_CellEditEnding(object sender, DataGridCellEditEndingEventArgs e)
        {
            if (e.EditAction == DataGridEditAction.Commit)  //Apply Input Data
            {
                if (e.Column.DisplayIndex == 1)
                {
                    var item = e.Row.Item as MultiDeviceinfo;

                    System.Windows.Controls.TextBox textBox = e.EditingElement as System.Windows.Controls.TextBox;
                    // The typed text is parsed to an integer and any value of zero or less becomes
                    // 1, so "0" or "-2" both become 1 and "3" stays 3.
                    int Value = textBox.Text.ToInteger();
                    byte Value2 = 1;
                    if (Value > 0)
                        Value2 = ((byte)Value);
                    else
                        Value2 = 1;

                    // Looks up the logging item currently selected for the trend, not the one the
                    // edited row names.
                    LoggingItem SoruceLogging = Pdata.Logging.LogItems.Find(Check => Check.LoggingIndex == Data.LoggingIndex);
                    if (SoruceLogging != null)
                    {
                        if (SoruceLogging.DefaultSetting != null)
                        {
                            // An index above that item's DeviceCount is rejected: the editor text
                            // is put back to the row's stored index and nothing else changes.
                            // Example: DeviceCount 4 and input 6 reverts, input 4 is accepted.
                            if (Value2 > SoruceLogging.DefaultSetting.DeviceCount)
                            {
                                textBox.Text = item.Tag.LoggingIndex.ToString();
                                return;
                            }
                        }
                    }

                    // On acceptance the stored entry, the shown device address and the editor text
                    // are all set to the accepted value, so a clamped input such as "0" commits as
                    // 1.
                    item.Tag.LoggingIndex = Value2;
                    item.LoggingAddress = AddressFunc.LoggingIndexAddressDisplay(Pdata, Data.LoggingIndex, Value2);
                    textBox.Text = Value2.ToString();
                }
            }
        }

        /// <summary>
        /// Common follow-up after any change to the row list: renumber, update the add button, then
        /// notify the owner.
        /// </summary>
        private void Refresh()
        {
            IndexNumberRefresh();
            MaxAdditemCheck();
            FireEventPropertyChanged();
        }

        /// <summary>
        /// Writes 1-based positions into the Number column; after removing the second of three
        /// rows, the remaining rows read 1 and 2.
        /// </summary>
        private void IndexNumberRefresh()
        {
            int Number = 1;
            foreach (var m in MultiDeviceinfos)
            {
                m.Number = Number.ToString();
                Number++;
            }
        }

        /// <summary>
        /// True once the entry count reaches MaxCounter, which blocks further adds.
        /// </summary>
        private bool MaxCheck()
        {
            if (Data.AddressInfos.Count >= MaxCounter)
                return true;

            return false;
        }

        /// <summary>
        /// Disables the single-add button at the limit and enables it below; the multi-add button
        /// is governed separately by the logging item's device count.
        /// </summary>
        private void MaxAdditemCheck()
        {
            if (Data.AddressInfos.Count >= MaxCounter)
                EnableAdditem(false);
            else
                EnableAdditem(true);
        }

        private void EnableAdditem(bool IsEnabled)
        {
            btnadd.IsEnabled = (IsEnabled);
        }

        /// <summary>
        /// Builds a new row from an entry; the address text is derived from the trend's current
        /// logging item and the entry's index, so it changes whenever either does.
        /// </summary>
        private MultiDeviceinfo ConvertMultiDeviceinfo(GraphicLoggingAddressInfo item)
        {
            MultiDeviceinfo data = new MultiDeviceinfo();
            data.LoggingIndex = item.LoggingIndex.ToString();
            data.LoggingAddress = AddressFunc.LoggingIndexAddressDisplay(Pdata, Data.LoggingIndex, item.LoggingIndex);
            data.LineColor = item.LineColor.ToSolidColorBrush(0);
            // Only the solid line type shows the solid-line text; every other line type shows the
            // dotted-line text.
            if (item.LineDash == GraphicRealTrendLineType.Line)
                data.LineDash = Module.GetAppResource("__SYS_0141", "실선", "", "", "");
            else
                data.LineDash = Module.GetAppResource("__SYS_0142", "점선", "", "", "");
            data.UPColor = item.WarningUpColor.ToSolidColorBrush(0);
            data.DownColor = item.WarningDownColor.ToSolidColorBrush(0);
            // Keeps the entry itself as Tag so later removal and update can find it in
            // Data.AddressInfos.
            data.Tag = item;
            return data;
        }

        /// <summary>
        /// Same mapping as ConvertMultiDeviceinfo but applied to an existing row, so the grid
        /// repaints it in place; it also notifies the owner.
        /// </summary>
        private void RefreshMultiDeviceinfo(GraphicLoggingAddressInfo item, ref MultiDeviceinfo inputitem)
        {
            inputitem.LoggingIndex = item.LoggingIndex.ToString();
            inputitem.LoggingAddress = AddressFunc.LoggingIndexAddressDisplay(Pdata, Data.LoggingIndex, item.LoggingIndex);
            inputitem.LineColor = item.LineColor.ToSolidColorBrush(0);
            if (item.LineDash == GraphicRealTrendLineType.Line)
                inputitem.LineDash = Module.GetAppResource("__SYS_0141", "실선", "", "", "");
            else
                inputitem.LineDash = Module.GetAppResource("__SYS_0142", "점선", "", "", "");
            inputitem.UPColor = item.WarningUpColor.ToSolidColorBrush(0);
            inputitem.DownColor = item.WarningDownColor.ToSolidColorBrush(0);
            inputitem.Tag = item;
            FireEventPropertyChanged();
        }

        #region OverrideSetting

        /// <summary>
        /// Each SET_ method applies one reference-file entry to one editor: a null entry is ignored
        /// and any exception is swallowed, leaving that editor as it was.
        /// </summary>
        public void SET_GRAPHICLOGGINGTREND_ADDRESS_DATATYPE(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;
                // The list is passed by ref, so RefTrans_Enum may change or replace the field
                // before it is handed to the selector.
                ReferenceFileFunc.RefTrans_Enum(data, ref AddressDataTypeListData);
                ReferenceFileFunc.LayoutControl(txtexAddressDataType, data);
            }
            catch
            { }
        }

        public void SET_GRAPHICLOGGINGTREND_DATADISPLAYORDER(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;
                ReferenceFileFunc.RefTrans_Enum(data, ref DataDisplayOrderListData);
                ReferenceFileFunc.LayoutControl(txtexdisplayorder, data);
            }
            catch
            { }
        }

        public void SET_GRAPHICLOGGINGTREND_DISPLAYCONDITION(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;
                ReferenceFileFunc.RefTrans_Enum(data, ref DisplayConditionListData);
                ReferenceFileFunc.LayoutControl(txtexdisplaycondition, data);
            }
            catch
            { }
        }

        public void SET_GRAPHICLOGGINGTREND_MINDATA_VALUETYPE(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;
                // The min, max and warning editors each receive both a value-type setting and a
                // static-value setting through their own methods.
                txtexMin.SET_VALUETYPE(data);
            }
            catch
            { }
        }

        public void SET_GRAPHICLOGGINGTREND_MINDATA_VALUETYPE_STATICVALUE(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;
                txtexMin.SET_VALUETYPE_STATICVALUE(data);
            }
            catch
            { }
        }

        public void SET_GRAPHICLOGGINGTREND_MAXDATA_VALUETYPE(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;
                txtexMax.SET_VALUETYPE(data);
            }
            catch
            { }
        }

        public void SET_GRAPHICLOGGINGTREND_MAXDATA_VALUETYPE_STATICVALUE(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;
                txtexMax.SET_VALUETYPE_STATICVALUE(data);
            }
            catch
            { }
        }

        public void SET_GRAPHICLOGGINGTREND_WARRING_GROUPBOX(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;
                ReferenceFileFunc.LayoutControl(grwarring, data);
            }
            catch
            { }
        }

        public void SET_GRAPHICLOGGINGTREND_WARRING_USEWARRING(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;
                ReferenceFileFunc.LayoutControl(txtexUseWarring, data);
            }
            catch
            { }
        }

        public void SET_GRAPHICLOGGINGTREND_WARRING_WARNINGUP_VALUETYPE(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;
                txtexWarningUp.SET_VALUETYPE(data);
            }
            catch
            { }
        }

        public void SET_GRAPHICLOGGINGTREND_WARRING_WARNINGUP_VALUETYPE_STATICVALUE(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;
                txtexWarningUp.SET_VALUETYPE_STATICVALUE(data);
            }
            catch
            { }
        }

        public void SET_GRAPHICLOGGINGTREND_WARRING_WARNINGDOWN_VALUETYPE(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;
                txtexWarningDown.SET_VALUETYPE(data);
            }
            catch
            { }
        }

        public void SET_GRAPHICLOGGINGTREND_WARRING_WARNINGDOWN_VALUETYPE_STATICVALUE(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;
                txtexWarningDown.SET_VALUETYPE_STATICVALUE(data);
            }
            catch
            { }
        }

        /// <summary>
        /// Replaces the row limit only when the entry's default is non-empty and numeric; any other
        /// value keeps the current limit.
        /// </summary>
        public void SET_GRAPHICLOGGINGTREND_DEVICEMAXCOUNTER(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;
                if (!ExtensionString.IsNullOrEmpty(data.Default))
                {
                    if (ExtensionString.isNumber(data.Default))
                        MaxCounter = (data.Default).ToInteger();
                }
            }
            catch
            { }
        }
        

        #endregion

        /// <summary>
        /// One-time flags: each tab's editors are wired on its first selection only, and later
        /// selections return at once.
        /// </summary>
        bool isTab1FirstLoad = true;
        bool isTab2FirstLoad = true;
        /// <summary>
        /// A single handler serves both tabs; tab1 gets the trend, selector and grid setup, and any
        /// other sender gets the warning setup.
        /// </summary>
        private void tab1_Selected_1(object sender, RoutedEventArgs ex)
        {
            TabItem ti = sender as TabItem;
            if (ti == tab1)
            {
                if (!isTab1FirstLoad) return;
                isTab1FirstLoad = false;
                List<NameValue> Lists = new List<NameValue>();
                // Offers logging items in ascending index order, skipping those without a default
                // setting and those whose device code isBitAreaOrWordArea accepts.
                foreach (LoggingItem Check in Pdata.Logging.LogItems.OrderBy(data => data.LoggingIndex))
                {
                    if (Check.DefaultSetting == null) continue;
                    if (AddressFunc.isBitAreaOrWordArea(Check.DefaultSetting.Device.Device.DevCode))
                        continue;

                    Lists.Add(new NameValue(Text_Logging + Check.LoggingIndex.ToString(), Check.LoggingIndex));
                }

                // Set to true just before the text is reverted, so the callback raised by that
                // revert returns at once instead of prompting again.
                bool ForceLoggingID = false;
                txtexLoggingID.ListData = Lists;
                txtexLoggingID.EventTextChanged = new Action<TextBoxEx>((e) =>
                {
                    if (ForceLoggingID)
                    {
                        ForceLoggingID = false;
                        return;
                    }
                    // The selector's text is parsed as the logging index and cast to byte.
                    byte curType = (byte)e.Text.ToInteger();

                    // The confirmation is asked only once the control is loaded and only for a
                    // real change; earlier assignments proceed without a prompt.
                    if (this.IsLoaded)
                    {
                        if (curType != Data.LoggingIndex)
                        {
                            if (MessageBoxEx.Show(Meg2 + "\r\n" + Meg3, MessageBoxButton.YesNo, MessageBoxImage.Question) == DialogResult.No)
                            {
                                ForceLoggingID = true;
                                txtexLoggingID.Text = Data.LoggingIndex.ToString();
                                return;
                            }
                        }
                    }


                    // An index with no logging item or no default setting is ignored, leaving the
                    // trend on its old index.
                    LoggingItem SourceLogging = Pdata.Logging.LogItems.Find(Check => Check.LoggingIndex == curType);
                    if (SourceLogging == null) return;
                    if (SourceLogging.DefaultSetting == null) return;

                    Data.LoggingIndex = curType;

                    // Value width in bits is the device code's address size times the item's
                    // device size; for example 16 times 2 gives 32, shown as "32Bit" and passed to
                    // ValueNumberArea.
                    int TotalSize = AddressFunc.DevCodeAddressSize(SourceLogging.DefaultSetting.Device.Device.DevCode) * SourceLogging.DefaultSetting.DeviceSize;
                    ValueNumberArea((byte)TotalSize);
                    FireEventAddressPropertyChanged();
                    txtexAddressSize.Text = TotalSize.ToString() + "Bit";

                    // Multi-add only makes sense when the logging item holds more than one device.
                    if (SourceLogging.DefaultSetting.DeviceCount > 1)
                    {
                        btnAllAdd.IsEnabled = true;
                    }
                    else
                    {
                        btnAllAdd.IsEnabled = false;
                    }


                    // Changing the logging item drops every row and its entry; the loop walks
                    // backwards so each removal leaves the remaining indexes valid.
                    for (int i = MultiDeviceinfos.Count - 1; i > -1; i--)
                    {
                        var selectedItem = MultiDeviceinfos[i];
                        ArrayRemove(selectedItem.Tag);
                        MultiDeviceinfos.Remove(selectedItem);
                    }
                    Refresh();

                });

                if (Lists != null)
                {
                    if (Lists.Count > 0)
                    {
                        // Selects the trend's stored logging index if the list offers it,
                        // otherwise the first entry, which then goes through the selector callback
                        // like any other change.
                        bool aswinner = false;
                        foreach (NameValue nv in Lists)
                        {
                            if (nv.Value.ToString() == Data.LoggingIndex.ToString())
                            {
                                txtexLoggingID.Text = Data.LoggingIndex.ToString();
                                aswinner = true;
                                break;
                            }
                        }
                        if (!aswinner)
                            txtexLoggingID.Text = Lists[0].Value.ToString();
                    }
                    else
                    {
                        //LoggingIndex를 가질수 있는 객체가 존재하지 않을시
                    }
                }
                else
                {
                    //LoggingIndex를 가질수 있는 객체가 존재하지 않을시
                }


                // Same revert-suppression pattern as ForceLoggingID, for the address data type
                // selector.
                bool ForceAddressSize = false;
                txtexAddressDataType.ListData = AddressDataTypeListData;
                txtexAddressDataType.EventTextChanged = new Action<TextBoxEx>((e) =>
                {
                    // Ignored before the control is loaded, so the initial text assignment below
                    // does not change Data.
                    if (!this.IsLoaded) return;
                    if (ForceAddressSize)
                    {
                        ForceAddressSize = false;
                        return;
                    }

                    NumberDataType curType = (NumberDataType)e.Text.ToInteger();
                    if (curType != Data.AddressDataType)
                    {
                        if (MessageBoxEx.Show(Meg2 + "\r\n" + Meg3, MessageBoxButton.YesNo, MessageBoxImage.Question) == DialogResult.No)
                        {
                            ForceAddressSize = true;
                            txtexAddressDataType.Text = Data.AddressDataType.ToInteger().ToString();
                            return;
                        }
                    }
                    // The new type is stored before the value editors are rebuilt, because
                    // ValueNumberArea and Func_Fixed read Data.AddressDataType.
                    Data.AddressDataType = curType;
                    LoggingItem SourceLogging = Pdata.Logging.LogItems.Find(Check => Check.LoggingIndex == Data.LoggingIndex);
                    if (SourceLogging == null) return;
                    ValueNumberArea((byte)(AddressFunc.DevCodeAddressSize(SourceLogging.DefaultSetting.Device.Device.DevCode) * SourceLogging.DefaultSetting.DeviceSize));
                    FireEventAddressPropertyChanged();
                });
                txtexAddressDataType.Text = Data.AddressDataType.ToInteger().ToString();

                // Rows are built only after the logging selector's initial text is set: if that
                // selector's callback runs for that assignment, it clears all listed rows with
                // their entries, and here it finds none yet.
                if (MultiDeviceinfos.Count != 0)
                    MultiDeviceinfos.Clear();

                foreach (var Check in Data.AddressInfos)
                    MultiDeviceinfos.Add(ConvertMultiDeviceinfo(Check));

                IndexNumberRefresh();

                txtexdisplaycondition.ListData = DisplayConditionListData;
                txtexdisplaycondition.EventTextChanged = new Action<TextBoxEx>((e) =>
                {
                    Data.DisplayCondition = ((LoggingTrendDisplayCondition)e.Text.ToInteger());

                    // Device disables and dims the condition device editor and Time enables it;
                    // any other condition leaves the editor as it was.
                    switch (Data.DisplayCondition)
                    {
                        case LoggingTrendDisplayCondition.Device:
                            txtexconditionDevice.IsEnabled = false;
                            txtexconditionDevice.Opacity = 0.5;
                            break;
                        case LoggingTrendDisplayCondition.Time:
                            txtexconditionDevice.IsEnabled = true;
                            txtexconditionDevice.Opacity = 1;
                            break;
                    }
                });
                txtexdisplaycondition.Text = (Data.DisplayCondition).ToInteger().ToString();

                txtexdisplayorder.ListData = DataDisplayOrderListData;
                txtexdisplayorder.EventTextChanged = new Action<TextBoxEx>((e) =>
                {
                    Data.DataDisplayOrder = ((LoggingTrendDisplayOrder)e.Text.ToInteger());
                });
                txtexdisplayorder.Text = (Data.DataDisplayOrder).ToInteger().ToString();

                // A missing condition device is replaced with an empty address of type None before
                // it is loaded into its editor.
                if (Data.ConditionDevice == null)
                {
                    Data.ConditionDevice = new AddressData();
                    Data.ConditionDevice.AddressType = AddressTargetType.None;
                }
                txtexconditionDevice.Load(Pdata, Data.ConditionDevice, new List<DeviceCodeArea> { DeviceCodeArea.BitArea }, false);
            }
            else
            {
                if (!isTab2FirstLoad) return;
                isTab2FirstLoad = false;

                // Toggling warnings enables or disables the two warning editors and shows or hides
                // grid columns 5 and 6, the same rules Load applies.
                txtexUseWarring.EventTextChanged = new Action<TextBoxEx>((e) =>
                {
                    Data.UseWarring = (e.Text.ToBool());
                    if (Data.UseWarring)
                    {
                        txtexWarningDown.IsEnabled = txtexWarningUp.IsEnabled = true;
                        txtexaddresslist.Columns[5].Visibility = txtexaddresslist.Columns[6].Visibility = System.Windows.Visibility.Visible;
                    }
                    else
                    {
                        txtexWarningDown.IsEnabled = txtexWarningUp.IsEnabled = false;
                        txtexaddresslist.Columns[5].Visibility = txtexaddresslist.Columns[6].Visibility = System.Windows.Visibility.Collapsed;
                    }
                });
                txtexUseWarring.Text = Data.UseWarring.ToString();


                // Warning editors need the value width too, so the tab ends by running
                // ValueNumberArea for the current logging item; with no matching item it stops
                // here.
                LoggingItem SourceLogging = Pdata.Logging.LogItems.Find(Check => Check.LoggingIndex == Data.LoggingIndex);
                if (SourceLogging == null) return;
                ValueNumberArea((byte)(AddressFunc.DevCodeAddressSize(SourceLogging.DefaultSetting.Device.Device.DevCode) * SourceLogging.DefaultSetting.DeviceSize));
            }
        }

        /// <summary>
        /// Reconfigures the min, max and both warning values for a value width in bits: it ensures
        /// all four exist, copies device count and data type into them, chooses a static type,
        /// resets device addresses that no longer fit, and updates reference line addresses.
        /// </summary>
        private void ValueNumberArea(byte DeviceSize)
        {
            ByteDataType StaticValueType = ByteDataType.None;

            // Missing values are created here so the assignments and editor loads below never see
            // null.
            if (Data.MinData == null) Data.MinData = new NumberData();
            if (Data.MaxData == null) Data.MaxData = new NumberData();
            if (Data.WarningUp == null) Data.WarningUp = new NumberData();
            if (Data.WarningDown == null) Data.WarningDown = new NumberData();

            LoggingItem SourceLogging = Pdata.Logging.LogItems.Find(Check => Check.LoggingIndex == Data.LoggingIndex);
            if (SourceLogging != null)
            {
                // All four values take the logging item's device size as their device count; with
                // no matching logging item the counts stay as they were.
                Data.MinData.DeviceCount = Data.MaxData.DeviceCount = Data.WarningUp.DeviceCount = Data.WarningDown.DeviceCount = SourceLogging.DefaultSetting.DeviceSize;
            }

            Data.MinData.NumberDataType = Data.MaxData.NumberDataType = Data.WarningUp.NumberDataType = Data.WarningDown.NumberDataType = Data.AddressDataType;

            // The static type used for reference lines: 16 bits gives Int16 for Integer and FLOAT
            // for Float, 32 bits gives INT32 and Double; any other width leaves None.
            switch (Data.AddressDataType)
            {
                case NumberDataType.Integer:
                case NumberDataType.Float:
                    switch (DeviceSize)
                    {
                        case 16:
                            switch (Data.AddressDataType)
                            {
                                case NumberDataType.Integer:
                                    StaticValueType = ByteDataType.Int16;
                                    break;
                                case NumberDataType.Float:
                                    StaticValueType = ByteDataType.FLOAT;
                                    break;
                            }
                            break;
                        case 32:
                            switch (Data.AddressDataType)
                            {
                                case NumberDataType.Integer:
                                    StaticValueType = ByteDataType.INT32;
                                    break;
                                case NumberDataType.Float:
                                    StaticValueType = ByteDataType.Double;
                                    break;
                            }
                            break;
                    }
                    break;
                // For BCD the width stays the same and the static type is FLOAT at 16 bits or
                // Double at 32 bits.
                case NumberDataType.BinaryCodeDecimal:
                    switch (DeviceSize)
                    {
                        case 16:
                            DeviceSize = 16;
                            StaticValueType = ByteDataType.FLOAT;
                            break;
                        case 32:
                            DeviceSize = 32;
                            StaticValueType = ByteDataType.Double;
                            break;
                    }
                    break;
            }

            // Static types are fixed for all four values before any device address is checked
            // against the width.
            Func_Fixed(Data.MinData, DeviceSize, txtexMin);
            Func_Fixed(Data.MaxData, DeviceSize, txtexMax);
            Func_Fixed(Data.WarningDown, DeviceSize, txtexWarningDown);
            Func_Fixed(Data.WarningUp, DeviceSize, txtexWarningUp);

            Func_Device(Data.MinData, DeviceSize, txtexMin);
            Func_Device(Data.MaxData, DeviceSize, txtexMax);
            Func_Device(Data.WarningDown, DeviceSize, txtexWarningDown);
            Func_Device(Data.WarningUp, DeviceSize, txtexWarningUp);

            // For each reference line with an address, the static type is applied, a value device
            // that no longer fits the width is reset to an empty None address, and
            // DisplayFunc.NumberDataValueCheck checks the address against the new type and width.
            if (Data.RefLineinfos.Count != 0)
            {
                for (int i = 0; i < Data.RefLineinfos.Count; i++)
                {
                    if (Data.RefLineinfos[i].Address == null) continue;

                    Data.RefLineinfos[i].Address.StaticValueType = StaticValueType;

                    if (Data.RefLineinfos[i].Address.ValueAddress != null)
                    {
                        if (!AddressFunc.DeviceSizeContainCheck(Pdata, Data.RefLineinfos[i].Address.ValueAddress, DeviceSize))
                        {
                            Data.RefLineinfos[i].Address.ValueAddress = new AddressData();
                            Data.RefLineinfos[i].Address.ValueAddress.AddressType = AddressTargetType.None;
                            Data.RefLineinfos[i].Address.ValueAddress.Device = new DeviceAddress();
                        }
                    }

                    DisplayFunc.NumberDataValueCheck(Data.RefLineinfos[i].Address, Data.AddressDataType, DeviceSize);
                }
            }
        }

        /// <summary>
        /// Sets one value's static type from its data type and the width, switches its editor
        /// between normal and BCD mode, and lets the editor check the earlier value against the new
        /// type.
        /// </summary>
        private void Func_Fixed(NumberData Data, byte NumberSize, UserNumberDataSetting Control)
        {
            // The current value is read as text before StaticValueType is changed, so the editor
            // can test the old value against the new type.
            string StaitcValueCheck = DisplayFunc.BytesToStringNumberData(Data);
            switch (Data.NumberDataType)
            {
                case NumberDataType.Integer:
                case NumberDataType.Float:
                    // Integer maps to SByte, Int16, INT32, Int64 for 8, 16, 32, 64 bits and Float
                    // maps to Byte, FLOAT, Double, LONG; any other width uses INT32 or Double.
                    switch (NumberSize)
                    {
                        case 8:
                            switch (Data.NumberDataType)
                            {
                                case NumberDataType.Integer:
                                    Data.StaticValueType = ByteDataType.SByte;
                                    break;
                                case NumberDataType.Float:
                                    Data.StaticValueType = ByteDataType.Byte;
                                    break;
                            }
                            break;
                        case 16:
                            switch (Data.NumberDataType)
                            {
                                case NumberDataType.Integer:
                                case NumberDataType.BinaryCodeDecimal:
                                    Data.StaticValueType = ByteDataType.Int16;
                                    break;
                                case NumberDataType.Float:
                                    Data.StaticValueType = ByteDataType.FLOAT;
                                    break;
                            }
                            break;
                        case 32:
                            switch (Data.NumberDataType)
                            {
                                case NumberDataType.Integer:
                                case NumberDataType.BinaryCodeDecimal:
                                    Data.StaticValueType = ByteDataType.INT32;
                                    break;
                                case NumberDataType.Float:
                                    Data.StaticValueType = ByteDataType.Double;
                                    break;
                            }
                            break;
                        case 64:
                            switch (Data.NumberDataType)
                            {
                                case NumberDataType.Integer:
                                case NumberDataType.BinaryCodeDecimal:
                                    Data.StaticValueType = ByteDataType.Int64;
                                    break;
                                case NumberDataType.Float:
                                    Data.StaticValueType = ByteDataType.LONG;
                                    break;
                            }
                            break;
                        default:
                            switch (Data.NumberDataType)
                            {
                                case NumberDataType.Integer:
                                case NumberDataType.BinaryCodeDecimal:
                                    Data.StaticValueType = ByteDataType.INT32;
                                    break;
                                case NumberDataType.Float:
                                    Data.StaticValueType = ByteDataType.Double;
                                    break;
                            }
                            break;

                    }
                    break;
                // BCD always uses Double as its static type, whatever the width.
                case NumberDataType.BinaryCodeDecimal:
                    Data.StaticValueType = ByteDataType.Double;
                    break;
            }

            // In BCD mode the editor also receives the width in bits through BCDBitSize.
            if (Data.NumberDataType == NumberDataType.BinaryCodeDecimal)
            {
                Control.Mode = UserNumberDataSetting.Modes.BCD;
                Control.BCDBitSize = NumberSize;
            }
            else
            {
                Control.Mode = UserNumberDataSetting.Modes.Nomal;
            }
            Control.StaticValueCheck(Data.StaticValueType, StaitcValueCheck);
        }

        /// <summary>
        /// Resets a device address that no longer fits the width to an empty None address, then
        /// loads the editor restricted to device values of that width.
        /// </summary>
        private void Func_Device(NumberData Data, byte NumberSize, UserNumberDataSetting Control)
        {
            if (Data.ValueAddress != null)
            {
                if (Data.ValueAddress.Device != null)
                {
                    if (!AddressFunc.DeviceSizeContainCheck(Pdata, Data.ValueAddress, NumberSize))
                    {
                        Data.ValueAddress = new AddressData();
                        Data.ValueAddress.AddressType = AddressTargetType.None;
                        Data.ValueAddress.Device = new DeviceAddress();
                    }
                }
            }
            Control.Load(Pdata, Data, new List<NumberValueType>() { NumberValueType.Device }, NumberSize);
        }

        /// <summary>
        /// Text column for the logging index, shown centered and edited as a digits-only TextBox.
        /// </summary>
        public class DataGriDecimalColumn : DataGridTextColumn
        {
            public DataGriDecimalColumn()
            {
                Style currentCellTextBlockStyle = new Style(typeof(TextBlock));
                currentCellTextBlockStyle.Setters.Add(new Setter(FrameworkElement.HorizontalAlignmentProperty, System.Windows.HorizontalAlignment.Center));
                ElementStyle = currentCellTextBlockStyle;

                Style currentCellTextBoxStyle = new Style(typeof(System.Windows.Controls.TextBox));
                currentCellTextBoxStyle.Setters.Add(new Setter(System.Windows.Controls.TextBox.TextAlignmentProperty, TextAlignment.Center));
                EditingElementStyle = currentCellTextBoxStyle;
            }

            /// <summary>
            /// On each edit the input method is switched off and the digit filter attached, so only
            /// typed characters reach the preview check.
            /// </summary>
            protected override object PrepareCellForEdit(FrameworkElement editingElement, RoutedEventArgs editingEventArgs)
            {
                System.Windows.Controls.TextBox editableComboBox = editingElement as System.Windows.Controls.TextBox;
                InputMethod.SetIsInputMethodEnabled(editableComboBox, false);
                editableComboBox.PreviewTextInput += new TextCompositionEventHandler(OnPreviewTextInput);
                return base.PrepareCellForEdit(editingElement, editingEventArgs);
            }

            /// <summary>
            /// Marking the event handled drops the typed text before it reaches the TextBox.
            /// </summary>
            void OnPreviewTextInput(object sender, TextCompositionEventArgs e)
            {
                e.Handled = !(AreAllValidNumericChars(e.Text));
            }

            /// <summary>
            /// Accepts text made only of digits, or exactly the culture's negative sign; "5"
            /// passes, "a" is dropped, and empty text passes because the loop never runs.
            /// </summary>
            bool AreAllValidNumericChars(string str)
            {
                bool ret = true;
                int length = str.Length;
                if (NumberFormatInfo.CurrentInfo.NegativeSign == str)
                {
                    //Only minus sign
                    return ret;
                }
                else
                {
                    for (int i = 0; i < length; i++)
                    {
                        Char c = str[i];
                        ret &= Char.IsDigit(c);
                    }
                    return ret;
                }
            }
        }
    }
}
