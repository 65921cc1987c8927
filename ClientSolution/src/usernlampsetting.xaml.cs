/*
 * A WPF settings panel for a multi-state lamp: a state-count box, four bit-device address editors,
 * and a grid with one row per state and an ON/OFF column per device. Load must run first, because
 * it stores the GraphicNLamp that every later handler reads and edits in place. Each state-count
 * change raises DataChangedEvent, enables device editors and grid columns to match the device
 * count, resizes Data.Condition if needed and rebuilds the grid rows. A committed cell edit copies
 * that row's four bit values back into the matching Data.Condition entry.
 */
using DevExpress.Xpf.Editors;
using sydetro;
using sydetro.Wpf.Tool.UI;
using LibrarySolution;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.ComponentModel;
using System.Collections.ObjectModel;
using System.Windows.Media;
using System.Windows.Data;

namespace ClientSolution
{
    /// <summary>
    /// UserNLampSetting.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class UserNLampSetting : UserControl
    {
        #region [보고서]
        /// <summary>
        /// 상태 수 설정값에 변화가 있을 경우 이벤트가 발생
        /// </summary>
        /// <param name="cnt"></param>
        private void FireDataChangedEvent(int cnt)
        {
            // Passes the count parsed from the box text, which is raised before Data.Condition is
            // resized. Nothing happens when no handler is set.
            if (DataChangedEvent != null) DataChangedEvent(cnt);
        }

        /// <summary>
        /// This is a plain delegate field, not an event, so assigning to it replaces any earlier
        /// handler.
        /// </summary>
        public Action<int> DataChangedEvent = null;
        #endregion

        /// <summary>
        /// Holds the two choices for every combo column, where OFF maps to false and ON to true.
        /// CreateCombox builds a new instance for each column.
        /// </summary>
        private class AddressTransTypeCollection : ObservableCollection<AddressTransType>
        {
            public AddressTransTypeCollection()
            {
                this.Add(new AddressTransType(false, "OFF"));
                this.Add(new AddressTransType(true, "ON"));
            }
        }
        /// <summary>
        /// AddressId is the bool written into the row through SelectedValuePath, and AddressName is
        /// the text the combo box shows.
        /// </summary>
        private class AddressTransType : INotifyPropertyChanged
        {
            private bool _AddressId;

            public string AddressName { get; set; }
            public bool AddressId
            {
                get
                {
                    return _AddressId;
                }
                set
                {
                    _AddressId = value;
                    OnPropertyChanged("AddressId");
                }
            }

            public AddressTransType(bool id, string name)
            {
                AddressName = name;
                AddressId = id;
            }
            public event PropertyChangedEventHandler PropertyChanged;

            private void OnPropertyChanged(string prop)
            {
                if (PropertyChanged != null)
                {
                    PropertyChanged(this, new PropertyChangedEventArgs(prop));
                }
            }
        }

        /// <summary>
        /// Row model for the preview grid. The columns built in the constructor bind BitDevice1 to
        /// BitDevice4, and each setter raises PropertyChanged so the cell and source stay in step.
        /// </summary>
        public class DeviceCondition : INotifyPropertyChanged
        {
            private bool _UseDevice1 = false;
            private bool _UseDevice2 = false;
            private bool _UseDevice3 = false;
            private bool _UseDevice4 = false;
            private bool _BitDevice1 = false;
            private bool _BitDevice2 = false;
            private bool _BitDevice3 = false;
            private bool _BitDevice4 = false;

            /// <summary>
            /// The row's position in Data.Condition, which the commit handler uses to find the
            /// entry to update. It raises no change notification.
            /// </summary>
            public int Index { get; set; }
            public bool UseDevice1 { get { return _UseDevice1; } set { _UseDevice1 = value; OnPropertyChanged("UseDevice1"); } }
            public bool UseDevice2 { get { return _UseDevice2; } set { _UseDevice2 = value; OnPropertyChanged("UseDevice2"); } }
            public bool UseDevice3 { get { return _UseDevice3; } set { _UseDevice3 = value; OnPropertyChanged("UseDevice3"); } }
            public bool UseDevice4 { get { return _UseDevice4; } set { _UseDevice4 = value; OnPropertyChanged("UseDevice4"); } }

            public bool BitDevice1 { get { return _BitDevice1; } set { _BitDevice1 = value; OnPropertyChanged("BitDevice1"); } }
            public bool BitDevice2 { get { return _BitDevice2; } set { _BitDevice2 = value; OnPropertyChanged("BitDevice2"); } }
            public bool BitDevice3 { get { return _BitDevice3; } set { _BitDevice3 = value; OnPropertyChanged("BitDevice3"); } }
            public bool BitDevice4 { get { return _BitDevice4; } set { _BitDevice4 = value; OnPropertyChanged("BitDevice4"); } }

            public event PropertyChangedEventHandler PropertyChanged;
            private void OnPropertyChanged(string prop)
            {
                if (PropertyChanged != null)
                {
                    PropertyChanged(this, new PropertyChangedEventArgs(prop));
                }
            }
        }

        GraphicNLamp Data;
        /// <summary>
        /// Emptied and refilled on every state-count change, so it never holds rows from an earlier
        /// count.
        /// </summary>
        ObservableCollection<DeviceCondition> DeviceConditioninfos = new ObservableCollection<DeviceCondition>();

        /// <summary>
        /// Handed to txtexstatecounter.NumberArea only inside Load. A value set by SET_STATECOUNTER
        /// therefore takes effect only if that call comes before Load.
        /// </summary>
        private double[] StateCountNumberArea = new double[] { 3, 16 };
        public UserNLampSetting()
        {
            InitializeComponent();

            // The columns are added in device order, so column indexes 0 to 3 match devices 1 to
            // 4, and StateCounter_TextChanged relies on this when it hides columns. Header text is
            // fetched by resource key.
            txtexpreview.Columns.Add(CreateCombox(sydetro.iasm.Module.GetAppResource("__SYS_1750", "디바이스1", "", "", ""), "BitDevice1"));
            txtexpreview.Columns.Add(CreateCombox(sydetro.iasm.Module.GetAppResource("__SYS_1751", "디바이스2", "", "", ""), "BitDevice2"));
            txtexpreview.Columns.Add(CreateCombox(sydetro.iasm.Module.GetAppResource("__SYS_1752", "디바이스3", "", "", ""), "BitDevice3"));
            txtexpreview.Columns.Add(CreateCombox(sydetro.iasm.Module.GetAppResource("__SYS_1753", "디바이스4", "", "", ""), "BitDevice4"));

            // These handlers are attached once, here, so they stay in place across repeated Load
            // calls.
            txtexpreview.CellEditEnding += Txtexpreview_CellEditEnding;
            txtexpreview.LoadingRow += Txtexpreview_LoadingRow;
        }
        /// <summary>
        /// The selected value binds two-way to the BindingName property of the row. With
        /// SelectedValuePath set to AddressId, picking "ON" writes true. The PropertyChanged
        /// trigger updates the row when the selection changes, not only when focus is lost.
        /// </summary>
        private DataGridComboBoxColumn CreateCombox(string Name, string BindingName)
        {
            DataGridComboBoxColumn uicolumn = new DataGridComboBoxColumn();
            uicolumn.CanUserSort = false;
            uicolumn.HeaderTemplate = CreateHeader(Name, 80, 15);
            Binding selectbinding = new Binding(BindingName);
            selectbinding.Mode = BindingMode.TwoWay;
            selectbinding.UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged;
            selectbinding.ValidatesOnExceptions = true;
            selectbinding.NotifyOnValidationError = true;
            uicolumn.SelectedValueBinding = selectbinding;
            uicolumn.SelectedValuePath = "AddressId";
            uicolumn.DisplayMemberPath = "AddressName";
            uicolumn.ItemsSource = new AddressTransTypeCollection();

            return uicolumn;
        }
        /// <summary>
        /// Builds a header template holding one centred TextBlock of fixed size. CreateCombox asks
        /// for 80 by 15.
        /// </summary>
        private DataTemplate CreateHeader(string Name, double HeaderWidth, double HeaderHeight)
        {
            DataTemplate dataTM = new DataTemplate();
            FrameworkElementFactory dataSP = new FrameworkElementFactory(typeof(TextBlock));
            dataSP.SetValue(TextBlock.TextProperty, Name);
            dataSP.SetValue(TextBlock.MarginProperty, new Thickness(5, 0, 5, 0));
            dataSP.SetValue(TextBlock.TextAlignmentProperty, TextAlignment.Center);
            dataSP.SetValue(TextBlock.WidthProperty, HeaderWidth);
            dataSP.SetValue(TextBlock.HeightProperty, HeaderHeight);
            dataSP.SetValue(TextBlock.HorizontalAlignmentProperty, HorizontalAlignment.Center);
            dataSP.SetValue(TextBlock.VerticalAlignmentProperty, VerticalAlignment.Stretch);
            dataTM.VisualTree = dataSP;

            return dataTM;
        }

        /// <summary>
        /// Stores a reference to _Data rather than a copy, so every edit made by this panel changes
        /// the caller's object. NumberArea and the change handler are set before Text is assigned.
        /// </summary>
        public void Load(ProjectData Pdata, GraphicNLamp _Data)
        {
            Data = _Data;
            txtexstatecounter.NumberArea = StateCountNumberArea;
            txtexstatecounter.EventTextChanged = StateCounter_TextChanged;
            txtexstatecounter.Text = Data.StateCount.ToString();

            // A missing device gets a new DEVC-type AddressData, so its editor never receives
            // null. Each editor is limited to the Bit code area.
            if (Data.Device1 == null)
            {
                Data.Device1 = new AddressData();
                Data.Device1.AddressType = AddressTargetType.DEVC;
            }
            txtexdev1.Load(Pdata, Data.Device1, new List<DeviceCodeArea>() { DeviceCodeArea.Bit }, false);

            if (Data.Device2 == null)
            {
                Data.Device2 = new AddressData();
                Data.Device2.AddressType = AddressTargetType.DEVC;
            }
            txtexdev2.Load(Pdata, Data.Device2, new List<DeviceCodeArea>() { DeviceCodeArea.Bit }, false);

            if (Data.Device3 == null)
            {
                Data.Device3 = new AddressData();
                Data.Device3.AddressType = AddressTargetType.DEVC;
            }
            txtexdev3.Load(Pdata, Data.Device3, new List<DeviceCodeArea>() { DeviceCodeArea.Bit }, false);

            if (Data.Device4 == null)
            {
                Data.Device4 = new AddressData();
                Data.Device4.AddressType = AddressTargetType.DEVC;
            }
            txtexdev4.Load(Pdata, Data.Device4, new List<DeviceCodeArea>() { DeviceCodeArea.Bit }, false);
        }
        /// <summary>
        /// Only commits are copied back, so a cancelled edit leaves Data unchanged. All four bits
        /// are written even when only one cell changed, and dc.Index selects the Condition entry.
        /// </summary>
        private void Txtexpreview_CellEditEnding(object sender, DataGridCellEditEndingEventArgs e)
        {
            if (e.EditAction == DataGridEditAction.Commit)
            {
                DeviceCondition dc = e.Row.Item as DeviceCondition;

                Data.Condition[dc.Index].Device1BitInfo = dc.BitDevice1;
                Data.Condition[dc.Index].Device2BitInfo = dc.BitDevice2;
                Data.Condition[dc.Index].Device3BitInfo = dc.BitDevice3;
                Data.Condition[dc.Index].Device4BitInfo = dc.BitDevice4;
            }
        }
        private void Txtexpreview_LoadingRow(object sender, DataGridRowEventArgs e)
        {
            // Row numbers shown to the user start at 1, so the row at index 0 gets the suffix "1".
            e.Row.Header = sydetro.iasm.Module.GetAppResource("__SYS_0132", "상태", "", "", "") + (e.Row.GetIndex() + 1).ToString();
        }
        /// <summary>
        /// Returns at once on null input. Any exception is swallowed, so the earlier range and
        /// layout stay in place.
        /// </summary>
        public void SET_STATECOUNTER(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;
                StateCountNumberArea = ReferenceFileFunc.RefTarns_Range(data, StateCountNumberArea);
                ReferenceFileFunc.LayoutControl(txtexstatecounter, data);

            }
            catch
            {

            }
        }

        #region [UI]
        /// <summary>
        /// Expects Load to have set Data first.
        /// </summary>
        private void StateCounter_TextChanged(TextBoxEx e)
        {
            FireDataChangedEvent(e.Text.ToInteger());

            // With a count of 2, editors 1 and 2 stay enabled, Device3 and Device4 are cleared,
            // and columns 2 and 3 are hidden. Any count other than 2, 3 or 4 disables all four
            // editors but leaves column visibility and device data unchanged.
            int cnt = GraphicNLampFunc.GetDeviceCnt(Data);
            if (cnt == 2)
            {
                txtexdev1.IsEnabled = true;
                txtexdev2.IsEnabled = true;
                txtexdev3.IsEnabled = false;
                txtexdev4.IsEnabled = false;

                // Setting these to null discards the addresses. A later Load recreates them as new
                // DEVC addresses.
                Data.Device3 = null;
                Data.Device4 = null;

                txtexpreview.Columns[0].Visibility = System.Windows.Visibility.Visible;
                txtexpreview.Columns[1].Visibility = System.Windows.Visibility.Visible;
                txtexpreview.Columns[2].Visibility = System.Windows.Visibility.Hidden;
                txtexpreview.Columns[3].Visibility = System.Windows.Visibility.Hidden;
            }
            else if (cnt == 3)
            {
                Data.Device4 = null;

                txtexdev1.IsEnabled = true;
                txtexdev2.IsEnabled = true;
                txtexdev3.IsEnabled = true;
                txtexdev4.IsEnabled = false;

                txtexpreview.Columns[0].Visibility = System.Windows.Visibility.Visible;
                txtexpreview.Columns[1].Visibility = System.Windows.Visibility.Visible;
                txtexpreview.Columns[2].Visibility = System.Windows.Visibility.Visible;
                txtexpreview.Columns[3].Visibility = System.Windows.Visibility.Hidden;
            }
            else if (cnt == 4)
            {
                txtexdev1.IsEnabled = true;
                txtexdev2.IsEnabled = true;
                txtexdev3.IsEnabled = true;
                txtexdev4.IsEnabled = true;

                txtexpreview.Columns[0].Visibility = System.Windows.Visibility.Visible;
                txtexpreview.Columns[1].Visibility = System.Windows.Visibility.Visible;
                txtexpreview.Columns[2].Visibility = System.Windows.Visibility.Visible;
                txtexpreview.Columns[3].Visibility = System.Windows.Visibility.Visible;
            }
            else
            {
                txtexdev1.IsEnabled = false;
                txtexdev2.IsEnabled = false;
                txtexdev3.IsEnabled = false;
                txtexdev4.IsEnabled = false;
            }

            // Condition is resized only when its length differs from the state count, so matching
            // counts keep the user's existing ON/OFF choices. The rows below are always rebuilt
            // from Condition, whether or not it was resized.
            if (Data.Condition.Count != e.Text.ToInteger()) GraphicNLampFunc.TransStateCounter(ref Data, e.Text.ToInteger());

            // Both the collection and the grid binding are reset before rebuilding, so the grid
            // never shows a mix of old and new rows.
            if (DeviceConditioninfos.Count != 0) DeviceConditioninfos.Clear();
            if(txtexpreview.ItemsSource != null) txtexpreview.ItemsSource = null;

            // Index increases by one per entry and so matches the entry's position in Condition;
            // the third condition gets Index 2. The commit handler depends on this.
            int i = 0;
            foreach (NLampCondtion item in Data.Condition)
            {
                DeviceCondition dc = new DeviceCondition();
                dc.Index = i++;
                dc.UseDevice1 = item.UseDevice1;
                dc.UseDevice2 = item.UseDevice2;
                dc.UseDevice3 = item.UseDevice3;
                dc.UseDevice4 = item.UseDevice4;
                dc.BitDevice1 = item.Device1BitInfo;
                dc.BitDevice2 = item.Device2BitInfo;
                dc.BitDevice3 = item.Device3BitInfo;
                dc.BitDevice4 = item.Device4BitInfo;

                DeviceConditioninfos.Add(dc);
            }
            // Rebinding after the rows are filled makes the grid pick up the new row set, and
            // LoadingRow then gives each row its numbered header.
            txtexpreview.ItemsSource = DeviceConditioninfos;
        }
        #endregion
    }
}
