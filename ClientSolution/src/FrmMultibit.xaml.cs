/*
 * Shows a dialog that edits a list of bit devices, each an address and an ON/OFF value, plus an
 * AND/OR choice. The constructor wraps each MultiBitInfo in a MultiDeviceinfo row whose Tag points
 * at that same item, so grid edits, the address dialog and auto-fill write straight into the items
 * of Data. A serialized snapshot taken before editing lets Cancel hand back the untouched values.
 * OK checks every address and keeps the dialog open at the first bad one.
 */
using LibrarySolution;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Media;
using System.Windows;
using System.ComponentModel;
using sydetro;
using System.Windows.Input;
using sydetro.Type;
using static sydetro.iasm;

namespace ClientSolution
{
    /// <summary>
    /// FrmMultibit.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class FrmMultibit
    {
        /// <summary>
        /// Project the addresses are parsed, displayed, validated and advanced against.
        /// </summary>
        private ProjectData Pdata;
        /// <summary>
        /// List the caller passed in; its items are changed in place through the rows' Tag fields
        /// while the dialog is open.
        /// </summary>
        public List<MultiBitInfo> Data;
        /// <summary>
        /// Separate copy of Data made at construction; Cancel swaps Data to it.
        /// </summary>
        private List<MultiBitInfo> DummyData;
        private MainWindow main = (MainWindow)PROJECTDEFINE.ClientMain;
        /// <summary>
        /// Updated live from the AND/OR selector, so its value at close is the last choice made.
        /// </summary>
        public bool isAnd = false;
        /// <summary>
        /// One row per Data item, in the same order, so row i and Data[i] describe the same entry;
        /// auto-fill depends on this.
        /// </summary>
        private ObservableCollection<MultiDeviceinfo> MultiDeviceinfos = new ObservableCollection<MultiDeviceinfo>();
        
        public FrmMultibit(ProjectData m_Pdata,List<MultiBitInfo> m_Data,bool m_isAnd)
        {
            InitializeComponent();
            
            // Builds only the grid columns, so it can run before Pdata and Data are set.
            DataGridInit();
            Pdata = m_Pdata;
            Data = m_Data;
            
            // Snapshot is taken before any row exists, so it holds the values as received.
            DummyData = this.DeepClone(Data);
            isAnd = m_isAnd;

            List<NameValue> Nvs=new List<NameValue>();
            Nvs.Add(new NameValue("AND", "true"));
            Nvs.Add(new NameValue("OR", "false"));

            txtexif.ListData = Nvs;
            
            // The selected entry's text ("true" or "false") is turned into isAnd.
            txtexif.EventTextChanged = (e) =>
            {
                isAnd = e.Text.ToBool();
            };

            txtexif.Text = isAnd.ToString();
            
            foreach (var item in Data)
            {
                MultiDeviceinfo deviceinfo = new MultiDeviceinfo();
                // FindIndex returns the first matching entry, so the shown number is the item's
                // one-based position; the third item shows 3.
                deviceinfo.Index = Data.FindIndex(data => data == item)+1;
                deviceinfo.DeviceName = AddressFunc.GetAddressDisplay(Pdata, item.Address);

                // ONOFF is set before Tag, so this first assignment does not write back into the
                // item.
                if (item.isBiton)
                    deviceinfo.ONOFF = "ON";
                else
                    deviceinfo.ONOFF = "OFF";
                // Tag links the row to the live item; later ONOFF and address changes go through
                // it.
                deviceinfo.Tag = item;
                MultiDeviceinfos.Add(deviceinfo);
            }

            txtexdevicelist.ItemsSource= MultiDeviceinfos;
            
        }

        /// <summary>
        /// Adds three columns in a fixed order: number, address, value. The event handlers find the
        /// address column by its index 1, so inserting a column ahead of it would break address
        /// editing.
        /// </summary>
        private void DataGridInit()
        {
            DataGridTemplateColumn Index = new DataGridTemplateColumn();
            Index.HeaderTemplate = CreateHeader(Module.GetAppResource("__SYS_0017", "번호"));
            Index.CellTemplate= CreateDefault("Index");
            Index.Width = 45;
            Index.CellStyle = CreateDefaultStyle();

            DataGridTemplateColumn DeviceName = new DataGridTemplateColumn();
            DeviceName.CanUserReorder = false;
            DeviceName.CanUserSort = false;
            DeviceName.HeaderTemplate = CreateHeader(Module.GetAppResource("__SYS_0037", "주소"));
            // Only the address column has an editing template; the number column is read-only and
            // the value column edits through its always-visible combo box.
            DeviceName.SetValue(DataGridTemplateColumn.CellEditingTemplateProperty, CreateAddressBox("DeviceName"));
            DeviceName.SetValue(DataGridTemplateColumn.CellTemplateProperty, CreateDefault("DeviceName"));
            DeviceName.CellStyle = CreateDefaultStyle();
            DeviceName.Width = 150;

            DataGridTemplateColumn ONOFF = new DataGridTemplateColumn();
            ONOFF.HeaderTemplate = CreateHeader(Module.GetAppResource("__SYS_0019", "값"));
            ONOFF.Width = 80;
            ONOFF.CellTemplate = CreateBitCombox();
            ONOFF.CellStyle = CreateDefaultStyle();

            txtexdevicelist.Columns.Add(Index);
            txtexdevicelist.Columns.Add(DeviceName);
            txtexdevicelist.Columns.Add(ONOFF);
            txtexdevicelist.PreparingCellForEdit += txtexdevicelist_PreparingCellForEdit;
            txtexdevicelist.CellEditEnding += txtexdevicelist_CellEditEnding;
        }
       
        /// <summary>
        /// Editing cell for an address is a grid holding a text box bound to the given property,
        /// plus a "..." button that opens the address dialog.
        /// </summary>
        private DataTemplate CreateAddressBox(string BindingName)
        {
            DataTemplate template = new DataTemplate();

            FrameworkElementFactory fecGrid = new FrameworkElementFactory(typeof(Grid));
            
            // Column definitions are not UI elements, so they are added when each generated Grid loads.
            fecGrid.AddHandler(LoadedEvent, new RoutedEventHandler(DataGridFunc.AddTwoColumns));

            FrameworkElementFactory fecrText = new FrameworkElementFactory(typeof(TextBox));
            fecrText.SetBinding(TextBox.TextProperty, new Binding(BindingName));
            fecrText.SetValue(VerticalAlignmentProperty, VerticalAlignment.Stretch);
            fecrText.SetValue(HorizontalAlignmentProperty, HorizontalAlignment.Stretch);
            fecrText.SetValue(TextBlock.TextAlignmentProperty, TextAlignment.Center);
            fecrText.SetValue(Control.HorizontalContentAlignmentProperty, HorizontalAlignment.Center);
            fecrText.SetValue(Control.VerticalContentAlignmentProperty, VerticalAlignment.Center);
            fecrText.SetValue(Grid.ColumnProperty, 0);
            // The handlers look up the text box by this name, so it must stay in step with
            // FindName in PreparingCellForEdit and CellEditEnding.
            fecrText.Name = "_textbox";
            fecGrid.AppendChild(fecrText);

            FrameworkElementFactory fecButton = new FrameworkElementFactory(typeof(Button));
            fecButton.SetValue(WidthProperty, 20.0);
            fecButton.SetValue(ContentProperty, "...");
            fecButton.SetValue(Grid.ColumnProperty, 1);

            RoutedEventHandler eventHadler = new RoutedEventHandler(Click);
            // Passing true lets Click run even when the Click event was already marked handled.
            fecButton.AddHandler(Button.ClickEvent, eventHadler, true);
            fecGrid.AppendChild(fecButton);

            template.VisualTree = fecGrid;

            return template;
        }
        private Style CreateDefaultStyle()
        {
            Style style = new Style();
            style.Setters.Add(new Setter(BackgroundProperty, Brushes.White));
            style.Setters.Add(new Setter(ForegroundProperty, Brushes.Black));
            return style;
        }
        private DataTemplate CreateHeader(string Name)
        {
            DataTemplate template = new DataTemplate();
            FrameworkElementFactory fecTextBlock = new FrameworkElementFactory(typeof(TextBlock));
            fecTextBlock.SetValue(TextBlock.TextProperty, Name);
            fecTextBlock.SetValue(TextBlock.TextAlignmentProperty, TextAlignment.Center);
            fecTextBlock.SetValue(HorizontalAlignmentProperty, HorizontalAlignment.Stretch);
            fecTextBlock.SetValue(VerticalAlignmentProperty, VerticalAlignment.Stretch);
            template.VisualTree = fecTextBlock;
            return template;
        }
        private DataTemplate CreateDefault(string BindingName)
        {
            DataTemplate template = new DataTemplate();
            FrameworkElementFactory fecTextBlock = new FrameworkElementFactory(typeof(TextBlock));
            fecTextBlock.SetBinding(TextBlock.TextProperty, new Binding(BindingName));
            fecTextBlock.SetValue(TextBlock.TextAlignmentProperty, TextAlignment.Center);
            fecTextBlock.SetValue(VerticalAlignmentProperty, VerticalAlignment.Stretch);
            fecTextBlock.SetValue(HorizontalAlignmentProperty, HorizontalAlignment.Stretch);
            fecTextBlock.SetValue(Control.MarginProperty, new Thickness(2));
            template.VisualTree = fecTextBlock;
            return template;
        }
        /// <summary>
        /// Value cell is a combo box with "ON" and "OFF". Its two-way binding with a
        /// PropertyChanged trigger writes each selection to ONOFF at once, and that setter updates
        /// the item's isBiton.
        /// </summary>
        private DataTemplate CreateBitCombox()
        {
            DataTemplate template = new DataTemplate();
            FrameworkElementFactory fecComboBox = new FrameworkElementFactory(typeof(ComboBox));
            Binding bindSelectItem = new Binding("ONOFF");

            bindSelectItem.Mode = BindingMode.TwoWay;
            bindSelectItem.UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged;
            bindSelectItem.ValidatesOnExceptions = true;
            bindSelectItem.NotifyOnValidationError = true;

            fecComboBox.SetBinding(ComboBox.SelectedItemProperty, bindSelectItem);

            List<string> strs = new List<string>();
            strs.Add("ON");
            strs.Add("OFF");

            fecComboBox.SetValue(ComboBox.ItemsSourceProperty, strs);
            fecComboBox.SetValue(Control.MarginProperty, new Thickness(2));
            template.VisualTree = fecComboBox;
            return template;
        }

        private void txtexdevicelist_PreparingCellForEdit(object sender, DataGridPreparingCellForEditEventArgs e)
        {
            // Columns[1] is the address column as added in DataGridInit, whatever its display
            // position is.
            if (e.Column == txtexdevicelist.Columns[1])
            {
                // The editing element is the ContentPresenter that hosts the template, so the text
                // box is found by name with the presenter as its templated parent.
                ContentPresenter cp = e.EditingElement as ContentPresenter;
                DataTemplate template = cp.ContentTemplate;
                TextBox textBox = template.FindName("_textbox", cp) as TextBox;
                
                textBox.Focus();
                // Selecting all lets typing replace the whole address.
                textBox.SelectAll();
            }
        }

        private void txtexdevicelist_CellEditEnding(object sender, DataGridCellEditEndingEventArgs e)
        {
            var changeData = e.Row.Item as MultiDeviceinfo; 
            // A cancelled edit leaves the row and its item as they were.
            if (e.EditAction == DataGridEditAction.Cancel)
                return;
            if (e.Column == txtexdevicelist.Columns[1])
            {
                ContentPresenter cp = e.EditingElement as ContentPresenter;
                DataTemplate template = cp.ContentTemplate;
                TextBox textBox = template.FindName("_textbox", cp) as TextBox;

                

                // Parsing runs only when the text changed, so committing unchanged text leaves the
                // stored address alone.
                if (textBox.Text!=changeData.DeviceName)
                {
                    AddressData Address = new AddressData();
                    Address.Device = new DeviceAddress();
                    // Fresh, empty address for GetStringAddress to fill through ref, using the PLC
                    // range.
                    Address.AddressType = AddressTargetType.None;

                    if(AddressFunc.GetStringAddress(Pdata,textBox.Text, AddressFunc.AddressRange.PLC, ref Address,true))
                    {
                        changeData.Tag.Address = Address;
                        // Display is rebuilt from the parsed address, not taken from the typed
                        // text.
                        changeData.DeviceName = AddressFunc.GetAddressDisplay(Pdata, Address);
                    }
                    else
                    {
                        // Failed parse puts the last accepted name back in the box; the item's
                        // address is not changed.
                        textBox.Text= changeData.DeviceName;
                    }
                    
                }

            }
        }

        /// <summary>
        /// Opens the device dialog for the row that owns the clicked button. Only PLC word memory
        /// is offered. After OK, the display is recomputed from Tag.Address, the object whose
        /// Device was passed to the dialog.
        /// </summary>
        private void Click(object sender, RoutedEventArgs e)
        {
            MultiDeviceinfo deviceinfo = (sender as Button).DataContext as MultiDeviceinfo;

            FrmAddrDeviceSettingEx faddr = new FrmAddrDeviceSettingEx();

            if(PROJECTDEFINE.ClientMain!=null)
                faddr.main = ((MainWindow)PROJECTDEFINE.ClientMain).CONFIG;

            
            faddr.Load(this.Pdata,deviceinfo.Tag.Address.Device, new List<DeviceCodeArea>() { DeviceCodeArea.PLC_WORD_MEMORY }) ;
            if(faddr.ShowDialog()==true)
                deviceinfo.DeviceName = AddressFunc.GetAddressDisplay(Pdata, deviceinfo.Tag.Address);
        }

        /// <summary>
        /// Auto-fill uses row one's address as the seed. Each later row gets the address one step
        /// past the previous row's: rows 2 and 3 get the seed advanced once and twice. Row one is
        /// not changed.
        /// </summary>
        private void btnauto_Click(object sender, MouseButtonEventArgs e)
        {

            var searchDeviceData = Data[0];
            if(searchDeviceData.Address.Device.UseTag)
            {
                AddressData Address = new AddressData();
                Address = sydetro.iasm.Convert.CopyHwCommStruct(searchDeviceData.Address);
                // For a tag-based seed, the tag fields are cleared on the working value, so the
                // rows filled after it get plain device addresses while row one keeps its tag.
                Address.Device.UseTag = false;
                Address.Device.TagID = 0;
                Address.Device.TagGroupKey = 0;

                for (int i = 1; i < MultiDeviceinfos.Count; i++)
                {
                    var changeData = MultiDeviceinfos[i];

                    // Address is advanced in place through ref and carries on from row to row.
                    if (AddressFunc.AddressincreseCalCul(Pdata,ref Address, 1))
                    {
                        AddressData naddr = new AddressData();
                        // Each row stores its own value from CopyHwCommStruct, while Address keeps
                        // moving for the next row.
                        naddr = sydetro.iasm.Convert.CopyHwCommStruct(Address);
                        changeData.Tag.Address = naddr;
                        changeData.DeviceName = AddressFunc.GetAddressDisplay(Pdata, changeData.Tag.Address);
                    }
                    else
                        break;


                }
            }
            else
            {
                AddressData Address = new AddressData();
                Address = sydetro.iasm.Convert.CopyHwCommStruct(searchDeviceData.Address);

                for (int i = 1; i < MultiDeviceinfos.Count; i++)
                {
                    var changeData = MultiDeviceinfos[i];

                    // Same stepping as the tag branch, starting from the seed as it stands.
                    if (AddressFunc.AddressincreseCalCul(Pdata,ref Address, 1))
                    {
                        AddressData naddr = new AddressData();
                        naddr = sydetro.iasm.Convert.CopyHwCommStruct(Address);
                        changeData.Tag.Address = naddr;
                        changeData.DeviceName = AddressFunc.GetAddressDisplay(Pdata, changeData.Tag.Address);
                    }
                    else
                        break;

                }
            }
        }

        /// <summary>
        /// Validates every item in order and closes with a true result only if all pass.
        /// </summary>
        private void btnokay_Click(object sender, MouseButtonEventArgs e)
        {
            foreach (var checkdata in Data)
            {
                bool isCheckTag = false;

                int index = Data.FindIndex(data => data == checkdata)+1;

                // A false result marks the address invalid; isCheckTag then tells a missing tag
                // apart from a malformed address, and each case gets its own message.
                if (!AddressFunc.InvaildCheckAddressData(Pdata, checkdata.Address, ref isCheckTag))
                {

                    // The message starts with the one-based row number, so a bad third row reports
                    // 3.
                    if (isCheckTag)
                        MessageBoxEx.Show(index.ToString() + Module.GetAppResource("__SYS_0552", "번") + " " + Module.GetAppResource("__SYS_1928", "태그가 존재 하지 않습니다."), MessageBoxButton.OK, MessageBoxImage.Error);
                    else
                        MessageBoxEx.Show(index.ToString() + Module.GetAppResource("__SYS_0552", "번") + " " + Module.GetAppResource("__SYS_0999", "주소가 올바르지 않습니다."), MessageBoxButton.OK, MessageBoxImage.Error);



                    // Stops at the first invalid row and leaves the dialog open so it can be
                    // corrected.
                    return;
                }

            }

            DialogResult = true;
            Close();
        }

        private void btncancel_Click(object sender, MouseButtonEventArgs e)
        {
            // Data is pointed at the snapshot, so reading Data after a cancel gives the values
            // from before editing. The items the grid changed are still the caller's original
            // objects.
            Data = DummyData;
            DialogResult = false;
            Close();
        }

        /// <summary>
        /// Copies through a DataContractSerializer round trip in memory, giving new objects that
        /// share nothing with the source. T must be serializable by DataContractSerializer.
        /// </summary>
        T DeepClone<T>(T obj)
        {
            using (var ms = new System.IO.MemoryStream())
            {
                var serializer = new System.Runtime.Serialization.DataContractSerializer(typeof(T));
                serializer.WriteObject(ms, obj);
                // The stream must go back to the start before reading; otherwise the reader begins
                // at the end of what was just written.
                ms.Seek(0, System.IO.SeekOrigin.Begin);
                return (T)serializer.ReadObject(ms);
            }
        }

        /// <summary>
        /// Enter behaves like OK, with validation and possibly staying open, and Escape behaves
        /// like Cancel. Null arguments are passed because those handlers do not read them.
        /// </summary>
        protected override void OnKeyUp(System.Windows.Input.KeyEventArgs e)
        {
            if (e.Key == Key.Return)
            {
                btnokay_Click(null,null);
            }
            else if (e.Key == Key.Escape)
            {
                btncancel_Click(null, null);
            }

            base.OnKeyUp(e);
        }

        /// <summary>
        /// Grid row for one MultiBitInfo; change notifications let auto-fill and the address dialog
        /// refresh the shown cells.
        /// </summary>
        private class MultiDeviceinfo : INotifyPropertyChanged
        {
            private int _Index = 0;
            public int Index
            {
                get { return _Index; }
                set { _Index = value; OnPropertyChanged("Index"); }
            }

            private string _DeviceName = "";
            public string DeviceName
            {
                get { return _DeviceName; }
                set { _DeviceName = value; OnPropertyChanged("DeviceName"); }
            }

            private string _ONOFF = "";
            public string ONOFF
            {
                get { return _ONOFF; }
                // The display text also drives the item's bit: "ON" sets isBiton true and any
                // other text sets it false, but only once Tag is assigned.
                set
                {
                    _ONOFF = value; OnPropertyChanged("ONOFF");

                    if (Tag != null)
                    {
                        if (_ONOFF == "ON")
                            Tag.isBiton = true;
                        else
                            Tag.isBiton = false;
                    }
                }
            }

            /// <summary>
            /// The MultiBitInfo this row edits, shared with Data rather than copied.
            /// </summary>
            public MultiBitInfo Tag;
            public event PropertyChangedEventHandler PropertyChanged;
            private void OnPropertyChanged(string prop)
            {
                if (PropertyChanged != null)
                    PropertyChanged(this, new PropertyChangedEventArgs(prop));
            }
        }
    }
}
