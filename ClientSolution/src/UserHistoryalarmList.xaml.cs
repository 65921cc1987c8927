/*
 * Edits one history alarm list inside a WPF user control, using a settings panel of library
 * text-box controls and a DataGrid with one DataGridinfo row per HistoryAlarmItem in
 * Data.Conditions. Load must run before anything else: it stores Pdata and Data, builds the rows
 * through TransData, and attaches every panel handler, and those handlers write straight into
 * Data. Row i wraps Data.Conditions[i] in its Tag, and the two lists are grown, shrunk and cleared
 * together so their indexes stay aligned. In a continuous mode only row 0 is editable, and the
 * CalCul methods fill the later rows from it. Committed cell text is parsed back into the Tag by
 * datagridview_CellEditEnding, while the SET_COMMON methods apply reference settings to the panel
 * controls.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;
using LibrarySolution;
using sydetro.Wpf.Tool;
using sydetro.Wpf.Tool.UI;
using sydetro.Type;
using System.Collections.ObjectModel;
using sydetro;
using System.Windows.Controls.Primitives;
using System.Windows.Threading;

namespace ClientSolution
{
    /// <summary>
    /// UserHistoryalarmList.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class UserHistoryalarmList : UserControl
    {
        /// <summary>
        /// Project data passed to Load. Every address, device and language lookup below reads it,
        /// so no handler or calculation can work before Load has run.
        /// </summary>
        private LibrarySolution.ProjectData Pdata;
        /// <summary>
        /// The list being edited. Panel handlers assign its fields directly, and grid rows hold
        /// references to its Conditions items, so edits land on this object as they happen.
        /// </summary>
        private LibrarySolution.HistoryAlarmList Data;
        private MainWindow main = (MainWindow)PROJECTDEFINE.ClientMain;
        /// <summary>
        /// Reference settings kept by their SET_COMMON methods. The UseSaveCount and
        /// UseWindowsDetailShow handlers use them to keep a continue selector disabled when the
        /// reference marks it not enabled, even after the user turns that feature on.
        /// </summary>
        private LibrarySolution.ReferenceStruct RefisAlarmCountContinue;
        private LibrarySolution.ReferenceStruct RefisWindowsContinue;
        /// <summary>
        /// The bit and word condition columns are fields because the DataType handler in Load swaps
        /// their Visibility: Bit shows HeaderBiton and collapses HeaderCondition, and Word does the
        /// reverse. Both columns stay in the column list, so the display indexes of later columns
        /// do not shift.
        /// </summary>
        private DataGridTemplateColumn HeaderBiton = new DataGridTemplateColumn();
        private DataGridTemplateColumn HeaderCondition = new DataGridTemplateColumn();
        /// <summary>
        /// Display index of the column whose edit ended last, written by
        /// datagridview_CellEditEnding. The callback queued on Enter or Tab reads it to put the
        /// current cell back on row 0 of that column.
        /// </summary>
        private int LastColIndex = -1;
        /// <summary>
        /// Rows bound as the grid's ItemsSource. Row i wraps Data.Conditions[i] and carries Index =
        /// i, which IndexConvert shows as i + 1 and the enable rules use to find row 0.
        /// </summary>
        private ObservableCollection<DataGridinfo> DataGridInfos = new ObservableCollection<DataGridinfo>();
        /// <summary>
        /// Key/value store for callers, filled through SetTag. It stays null until the first SetTag
        /// or GetTag call creates it.
        /// </summary>
        public SortedList<string, object> TagLists = null;

        //셀 수정에 대한 기능을 Tab 및 엔터키 클릭시 문제 발생.
        //텝키 및 엔터키 입렵시 CellEdit Event 발생 => 텝키 및 엔터키 경우 무시처리.
        //사용자가 잘못된 값을 입력한 경우 텝이동시 적용 되지 않도록 수정.
        private bool isCellEditMode = false;

        /// <summary>
        /// Turns a bool into a cell background for CreateEnable. True gives a transparent brush so
        /// the normal background shows through, and false gives light gray to mark a disabled cell.
        /// </summary>
        public class EnableConverter : System.Windows.Data.IValueConverter
        {
            static readonly Brush BrEnable = System.Windows.Media.Brushes.Transparent;
            static readonly Brush BrDisable = System.Windows.Media.Brushes.LightGray;

            public object Convert(object o, Type type,
               object parameter, System.Globalization.CultureInfo culture)
            {
                bool isEnable = o.ToBool();
                if (isEnable) return BrEnable;
                else return BrDisable;
            }

            public object ConvertBack(object o, Type type,
                object parameter, System.Globalization.CultureInfo culture)
            {
                bool isEnable = o.ToBool();
                if (isEnable) return BrEnable;
                else return BrDisable;
            }
        }
        /// <summary>
        /// Text column for whole numbers. Each time a cell enters edit mode, the editing TextBox
        /// has input method editing switched off and gets a PreviewTextInput filter, so typed
        /// characters that are not digits are refused before they reach the box.
        /// </summary>
        public class DataGriDecimalColumn : System.Windows.Controls.DataGridTextColumn
        {
            protected override object PrepareCellForEdit(System.Windows.FrameworkElement editingElement, System.Windows.RoutedEventArgs editingEventArgs)
            {
                TextBox textBox = editingElement as TextBox;
                System.Windows.Input.InputMethod.SetIsInputMethodEnabled(textBox, false);
                textBox.PreviewTextInput += OnPreviewTextInput;
                return base.PrepareCellForEdit(editingElement, editingEventArgs);
            }
            /// <summary>
            /// Marking the event handled drops the typed text, so a rejected key leaves the box
            /// unchanged.
            /// </summary>
            private void OnPreviewTextInput(object sender, TextCompositionEventArgs e)
            {
                e.Handled = !AreAllValidNumericChars(e.Text);
            }
            /// <summary>
            /// Accepts text that is exactly the current culture's negative sign, or text made only
            /// of digits. Empty text also passes because the loop never runs. For example "7"
            /// passes, "7a" fails, and "." fails. Char.IsDigit accepts any Unicode decimal digit,
            /// not only 0 to 9.
            /// </summary>
            private bool AreAllValidNumericChars(string str)
            {
                bool ret = true;
                var n = str.Length;
                if (System.Globalization.NumberFormatInfo.CurrentInfo.NegativeSign != str)
                {
                    for (int i = 0; i < n; i++)
                    {
                        char c = str[i];
                        ret &= Char.IsDigit(c);
                    }
                }
                return ret;
            }
        }
        /// <summary>
        /// Clamps string numbers to at least 1 in both directions: a stored value that converts to
        /// 0 or less is shown as 1, and a typed 0 is written back as 1. For example "3" stays 3 and
        /// "0" becomes 1.
        /// </summary>
        public class LangMaxConverter : System.Windows.Data.IValueConverter
        {
            public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
            {
                int val = value.ToInteger();
                if (val <= 0) val = 1;
                return val;
            }

            public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
            {
                int val = value.ToInteger();
                if (val <= 0) val = 1;
                return val;
            }
        }
        /// <summary>
        /// View model for one grid row. Every property raises PropertyChanged only when its value
        /// really changes, and Tag points at the HistoryAlarmItem the row edits. The bit condition,
        /// window number and string number setters also write through to Tag. Address and condition
        /// text are display only, so callers must push those values into Tag themselves.
        /// </summary>
        public class DataGridinfo : System.ComponentModel.INotifyPropertyChanged
        {
            private string _AlarmItemAddress = "";
            public int Index { get; set; }
            public string AlarmItemAddress { get { return _AlarmItemAddress; } set { if (_AlarmItemAddress != value) { _AlarmItemAddress = value; OnPropertyChanged("AlarmItemAddress"); } } }
            private bool _isEnableDevice = true;
            public bool isEnableDevice { get { return _isEnableDevice; } set { if (_isEnableDevice != value) { _isEnableDevice = value; OnPropertyChanged("isEnableDevice"); } } }
            private bool _IsBiton = false;
            /// <summary>
            /// Only a true value reaches the Tag: checking ON sets Tag.isBitOn, while turning
            /// IsBiton false leaves Tag alone. The paired IsBitOff setter writes false, so
            /// whichever radio button becomes checked decides the stored value.
            /// </summary>
            public bool IsBiton { get { return _IsBiton; } set { if (_IsBiton != value) { _IsBiton = value; OnPropertyChanged("IsBiton"); } if (Tag!=null) { if (_IsBiton) Tag.isBitOn = true; } } }
            private bool _IsBitOff = false;
            public bool IsBitOff { get { return _IsBitOff; } set { if (_IsBitOff != value) { _IsBitOff = value; OnPropertyChanged("IsBitOff"); } if (Tag != null) { if (_IsBitOff) Tag.isBitOn = false; } } }
            private string _Condition = "";
            public string Condition { get { return _Condition; } set { if (_Condition != value) { _Condition = value; OnPropertyChanged("Condition"); } } }
            private int _WindowScreenNumbeer = 0;
            /// <summary>
            /// Copies into Tag on every set, even when the value is unchanged, as long as Tag is
            /// assigned. TransData assigns Tag last, so the values it loads are not written back
            /// while the row is being built.
            /// </summary>
            public int WindowScreenNumbeer { get { return _WindowScreenNumbeer; } set { if (_WindowScreenNumbeer != value) { _WindowScreenNumbeer = value; OnPropertyChanged("WindowScreenNumbeer"); } if (Tag != null) Tag.WindowScreenNumber = _WindowScreenNumbeer; } }
            private bool _isWindowScreenNumbeer = true;
            public bool isWindowScreenNumbeer { get { return _isWindowScreenNumbeer; } set { if (_isWindowScreenNumbeer != value) { _isWindowScreenNumbeer = value; OnPropertyChanged("isWindowScreenNumbeer"); } } }
            private int _StringNumber = 0;
            /// <summary>
            /// Same write-through as WindowScreenNumbeer. CalCulStringNumber and the language
            /// picker in datagridview_PreparingCellForEdit rely on it to update the item.
            /// </summary>
            public int StringNumber { get { return _StringNumber; } set { if (_StringNumber != value) { _StringNumber = value; OnPropertyChanged("StringNumber"); } if (Tag != null) { Tag.StringNumber = _StringNumber; } } }
            private bool _isStringNumber = true;
            public bool isStringNumber { get { return _isStringNumber; } set { if (_isStringNumber != value) { _isStringNumber = value; OnPropertyChanged("isStringNumber"); } } }
            private string _AlarmOcurrenceCountAddress = "";
            public string AlarmOcurrenceCountAddress { get { return _AlarmOcurrenceCountAddress; } set { if (_AlarmOcurrenceCountAddress != value) { _AlarmOcurrenceCountAddress = value; OnPropertyChanged("AlarmOcurrenceCountAddress"); } } }
            private bool _isEnableAlarmOcurrenceCountAddress = true;
            public bool isEnableAlarmOcurrenceCountAddress { get { return _isEnableAlarmOcurrenceCountAddress; } set { if (_isEnableAlarmOcurrenceCountAddress != value) { _isEnableAlarmOcurrenceCountAddress = value; OnPropertyChanged("isEnableAlarmOcurrenceCountAddress"); } } }
            private string _LangTableText = "";
            public String LangTableText { get { return _LangTableText; } set { if (_LangTableText != value) { _LangTableText = value; OnPropertyChanged("LangTableText"); } } }
            /// <summary>
            /// The condition item this row edits. It is a plain field rather than a notifying
            /// property, so assigning it does not refresh the grid.
            /// </summary>
            public LibrarySolution.HistoryAlarmItem Tag;

            /// <summary>
            /// Per-row scratch values. AddressCounterSaveClick stores "SaveCountisNew" here, and
            /// datagridview_CellEditEnding reads it back for the count address column.
            /// </summary>
            public System.Collections.Generic.SortedList<string, object> TagLists = null;
            public string[] TagKeys { get { return TagLists.Keys.ToArray(); } }
            /// <summary>
            /// Replaces the value of an existing key, or removes that key when Data is null. A new
            /// key is added even when Data is null. The list is created on first use.
            /// </summary>
            public void SetTag(string Key, object Data)
            {
                if (TagLists == null) TagLists = new SortedList<string, object>();
                if (TagLists == null) return;
                if (TagLists.ContainsKey(Key))
                {
                    TagLists.Remove(Key);
                    if (Data != null)
                    {
                        TagLists.Add(Key, Data);
                    }
                }
                else
                {
                    if (TagLists == null) return;
                    TagLists.Add(Key, Data);
                }
            }

            /// <summary>
            /// Returns null for a blank key or a key that is not stored. The backing list is
            /// created on the first call if needed.
            /// </summary>
            public object GetTag(string Key)
            {
                if (Key.ToTrim() == "") return null;
                object ret = null;
                if (TagLists == null) TagLists = new SortedList<string, object>();
                if (TagLists == null) return ret;
                if (TagLists.ContainsKey(Key)) ret = TagLists[Key];
                return ret;
            }
            /// <summary>
            /// Returns the string form of a stored value, or an empty string when the key is blank,
            /// missing or holds null. Callers can therefore compare the result with "1" without a
            /// null check.
            /// </summary>
            public string GetTagString(string Key)
            {
                if (Key.ToTrim() == "") return "";
                object ObjectData = GetTag(Key);
                if (ObjectData == null) return "";
                else return ObjectData.ToString();
            }

            /// <summary>
            /// Raised by each setter. The WPF bindings in the cell templates listen to it to redraw
            /// the cell.
            /// </summary>
            public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
            private void OnPropertyChanged(string prop)
            {
                if (PropertyChanged != null)
                    PropertyChanged(this,
                        new System.ComponentModel.PropertyChangedEventArgs(prop));
            }
        }

        /// <summary>
        /// Choices for the DataType selector, built from the AlarmDataType codes.
        /// SET_COMMON_HISTORYALRAM_DEVICETYPE may replace this list through its ref argument, and
        /// Load hands the current list to the control.
        /// </summary>
        List<sydetro.Type.NameValue> DataTypeListData = COMMCODEINFO.GetCommCodeListNameValue(typeof(AlarmDataType));
        /// <summary>
        /// Columns and grid events are set up here once; no row data exists until Load.
        /// </summary>
        public UserHistoryalarmList()
        {
            InitializeComponent();
            Init();
        }

        /// <summary>
        /// Cell style that enables the cell and paints its background from the same row bool, so a
        /// disabled cell is also shown gray through EnableConverter. The foreground is fixed to
        /// black.
        /// </summary>
        Style CreateEnable(string BindingName)
        {
            Style sty = new Style();
            sty.TargetType = typeof(DataGridCell);
            sty.Setters.Add(new Setter(Control.IsEnabledProperty, new System.Windows.Data.Binding(BindingName)));
            System.Windows.Data.Binding bind = new System.Windows.Data.Binding(BindingName);
            bind.Converter = new EnableConverter();
            sty.Setters.Add(new Setter(Control.BackgroundProperty, bind));
            sty.Setters.Add(new Setter(Control.ForegroundProperty, System.Windows.Media.Brushes.Black));
            return sty;
        }
        /// <summary>
        /// White background with black text, for columns that are never disabled.
        /// </summary>
        Style CreateDefaultStyle()
        {
            Style sty = new Style();
            sty.Setters.Add(new Setter(Control.BackgroundProperty, System.Windows.Media.Brushes.White));
            sty.Setters.Add(new Setter(Control.ForegroundProperty, System.Windows.Media.Brushes.Black));
            return sty;
        }
        /// <summary>
        /// Header template: a centered TextBlock of fixed width and height holding the resource
        /// text, for example 150 wide for the device column.
        /// </summary>
        DataTemplate CreateHeader(string Name, double HeaderWidth, double HeaderHeight)
        {
            DataTemplate Template = new DataTemplate();
            FrameworkElementFactory TemplateFactory = new FrameworkElementFactory(typeof(TextBlock));

            TemplateFactory.SetValue(TextBlock.TextProperty, Name);
            TemplateFactory.SetValue(TextBlock.MarginProperty, new Thickness(5, 0, 5, 0));
            TemplateFactory.SetValue(TextBlock.TextAlignmentProperty, TextAlignment.Center);
            TemplateFactory.SetValue(TextBlock.HeightProperty, (double)HeaderHeight);
            TemplateFactory.SetValue(TextBlock.WidthProperty, (double)HeaderWidth);
            TemplateFactory.SetValue(TextBlock.HorizontalAlignmentProperty, HorizontalAlignment.Center);
            TemplateFactory.SetValue(TextBlock.VerticalAlignmentProperty, VerticalAlignment.Stretch);
            Template.VisualTree = TemplateFactory;
            return Template;
        }
        /// <summary>
        /// Cell template with ON and OFF radio buttons bound two-way to IsBiton and IsBitOff,
        /// updating on every change. Both buttons sit in the same StackPanel with no group name, so
        /// WPF groups them: checking one unchecks the other, and the setters then push the checked
        /// side into Tag.isBitOn.
        /// </summary>
        DataTemplate CreateisBitOn()
        {
            DataTemplate Template = new DataTemplate();
            FrameworkElementFactory TemplateFactory = new FrameworkElementFactory(typeof(StackPanel));
            TemplateFactory.SetValue(StackPanel.OrientationProperty, Orientation.Horizontal);
            FrameworkElementFactory RadioButtonFactoryOn = new FrameworkElementFactory(typeof(RadioButton));
            System.Windows.Data.Binding bindingOn = new System.Windows.Data.Binding("IsBiton");
            bindingOn.Mode = System.Windows.Data.BindingMode.TwoWay;
            bindingOn.UpdateSourceTrigger = System.Windows.Data.UpdateSourceTrigger.PropertyChanged;
            bindingOn.ValidatesOnExceptions = true;
            bindingOn.NotifyOnValidationError = true;
            RadioButtonFactoryOn.SetValue(RadioButton.IsCheckedProperty, bindingOn);
            RadioButtonFactoryOn.SetValue(RadioButton.ContentProperty, "ON");
            FrameworkElementFactory RadioButtonFactoryOff = new FrameworkElementFactory(typeof(RadioButton));
            System.Windows.Data.Binding bindingOff = new System.Windows.Data.Binding("IsBitOff");
            bindingOff.Mode = System.Windows.Data.BindingMode.TwoWay;
            bindingOff.UpdateSourceTrigger = System.Windows.Data.UpdateSourceTrigger.PropertyChanged;
            bindingOff.ValidatesOnExceptions = true;
            bindingOff.NotifyOnValidationError = true;
            RadioButtonFactoryOff.SetValue(RadioButton.MarginProperty, new Thickness(5, 0, 0, 0));
            RadioButtonFactoryOff.SetValue(RadioButton.IsCheckedProperty, bindingOff);
            RadioButtonFactoryOff.SetValue(RadioButton.ContentProperty, "OFF");
            TemplateFactory.AppendChild(RadioButtonFactoryOn);
            TemplateFactory.AppendChild(RadioButtonFactoryOff);
            Template.VisualTree = TemplateFactory;
            return Template;
        }
        /// <summary>
        /// Editing template for the device column: a two-column Grid with the text box in column 0
        /// and a "..." button in column 1 that runs AddressClick. datagridview_PreparingCellForEdit
        /// and datagridview_CellEditEnding both look up the text box by the name "_textbox" with
        /// FindName, so renaming it breaks both.
        /// </summary>
        DataTemplate CreateAddressBox(string BindingName)
        {
            DataTemplate Template = new DataTemplate();

            FrameworkElementFactory TemplateFactory = new FrameworkElementFactory(typeof(Grid));

            // Column definitions are not UI elements, so they are added when each generated Grid loads.
            TemplateFactory.AddHandler(FrameworkElement.LoadedEvent, new RoutedEventHandler(DataGridFunc.AddTwoColumns));

            FrameworkElementFactory TemplateFactoryText = new FrameworkElementFactory(typeof(System.Windows.Controls.TextBox));
            TemplateFactoryText.SetBinding(System.Windows.Controls.TextBox.TextProperty, new System.Windows.Data.Binding(BindingName));
            TemplateFactoryText.SetValue(System.Windows.Controls.TextBox.TextAlignmentProperty, TextAlignment.Center);
            TemplateFactoryText.SetValue(System.Windows.Controls.TextBox.VerticalAlignmentProperty, VerticalAlignment.Stretch);
            TemplateFactoryText.SetValue(System.Windows.Controls.TextBox.HorizontalAlignmentProperty, HorizontalAlignment.Stretch);
            TemplateFactoryText.SetValue(Grid.ColumnProperty, 0);
            TemplateFactoryText.Name = "_textbox";
            TemplateFactory.AppendChild(TemplateFactoryText);

            FrameworkElementFactory TemplateFactoryButton = new FrameworkElementFactory(typeof(Button));
            TemplateFactoryButton.SetValue(System.Windows.Controls.ContentControl.ContentProperty, "...");
            TemplateFactoryButton.SetValue(Grid.ColumnProperty, 1);
            RoutedEventHandler AddressClickEvent = new RoutedEventHandler(AddressClick);
            // Passing true registers the handler for handled clicks as well, so the button still
            // reacts if the grid marks the click handled.
            TemplateFactoryButton.AddHandler(Button.ClickEvent, AddressClickEvent, true);
            TemplateFactory.AppendChild(TemplateFactoryButton);

            Template.VisualTree = TemplateFactory;
            return Template;
        }
        /// <summary>
        /// Same layout as CreateAddressBox, but for the occurrence count column. The box is named
        /// "_textbox2" for the lookups on display index 6, and the button runs
        /// AddressCounterSaveClick.
        /// </summary>
        DataTemplate CreateCounterAddressSaveBox(string BindingName)
        {
            DataTemplate Template = new DataTemplate();

            FrameworkElementFactory TemplateFactory = new FrameworkElementFactory(typeof(Grid));

            // Column definitions are not UI elements, so they are added when each generated Grid loads.
            TemplateFactory.AddHandler(FrameworkElement.LoadedEvent, new RoutedEventHandler(DataGridFunc.AddTwoColumns));

            FrameworkElementFactory TemplateFactoryText = new FrameworkElementFactory(typeof(System.Windows.Controls.TextBox));
            TemplateFactoryText.SetBinding(System.Windows.Controls.TextBox.TextProperty, new System.Windows.Data.Binding(BindingName));
            TemplateFactoryText.SetValue(System.Windows.Controls.TextBox.TextAlignmentProperty, TextAlignment.Center);
            TemplateFactoryText.SetValue(System.Windows.Controls.TextBox.VerticalAlignmentProperty, VerticalAlignment.Stretch);
            TemplateFactoryText.SetValue(System.Windows.Controls.TextBox.HorizontalAlignmentProperty, HorizontalAlignment.Stretch);
            TemplateFactoryText.SetValue(Grid.ColumnProperty, 0);
            TemplateFactoryText.Name = "_textbox2";
            TemplateFactory.AppendChild(TemplateFactoryText);

            FrameworkElementFactory TemplateFactoryButton = new FrameworkElementFactory(typeof(Button));
            TemplateFactoryButton.SetValue(System.Windows.Controls.ContentControl.ContentProperty, "...");
            TemplateFactoryButton.SetValue(Grid.ColumnProperty, 1);
            RoutedEventHandler AddressClickEvent = new RoutedEventHandler(AddressCounterSaveClick);
            TemplateFactoryButton.AddHandler(Button.ClickEvent, AddressClickEvent, true);
            TemplateFactory.AppendChild(TemplateFactoryButton);

            Template.VisualTree = TemplateFactory;
            return Template;
        }
        /// <summary>
        /// Read-only cell template: a centered, wrapping TextBlock bound to BindingName, with an
        /// optional converter such as IndexConvert.
        /// </summary>
        DataTemplate CreateTextBlock(string BindingName, System.Windows.Data.IValueConverter Convert)
        {
            DataTemplate Template = new DataTemplate();
            FrameworkElementFactory TemplateFactory = new FrameworkElementFactory(typeof(TextBlock));
            System.Windows.Data.Binding Binding = new System.Windows.Data.Binding(BindingName);
            if (Convert != null) Binding.Converter = Convert;
            TemplateFactory.SetBinding(TextBlock.TextProperty, Binding);
            TemplateFactory.SetValue(TextBlock.TextAlignmentProperty, TextAlignment.Center);
            TemplateFactory.SetValue(TextBlock.VerticalAlignmentProperty, VerticalAlignment.Stretch);
            TemplateFactory.SetValue(TextBlock.HorizontalAlignmentProperty, HorizontalAlignment.Stretch);
            TemplateFactory.SetValue(TextBlock.TextWrappingProperty, TextWrapping.Wrap);

            Template.VisualTree = TemplateFactory;
            return Template;
        }
        /// <summary>
        /// Builds the columns in a fixed order, and that order sets the display indexes the key,
        /// mouse and edit handlers test. The indexes are: 0 index, 1 device, 2 bit condition, 3
        /// word condition, 4 window screen number, 5 string number, 6 occurrence count address, 7
        /// language text. Adding or moving a column means updating every one of those checks.
        /// </summary>
        private void Init()
        {
            datagridview.AutoGenerateColumns = false;
            datagridview.RowHeaderWidth = 0;
            datagridview.CanUserAddRows = false;
            datagridview.CanUserDeleteRows = false;
            datagridview.CanUserResizeRows = true;
            datagridview.RowDetailsVisibilityMode = DataGridRowDetailsVisibilityMode.Collapsed;
            datagridview.SelectionMode = DataGridSelectionMode.Single; //단일 Click만
            datagridview.SelectionUnit = DataGridSelectionUnit.CellOrRowHeader;
            // Column virtualization is off, while rows are virtualized and recycled. Row
            // containers are therefore reused while scrolling, and cell state must come from the
            // bound DataGridinfo rather than from the visual elements.
            datagridview.EnableColumnVirtualization = false;
            datagridview.EnableRowVirtualization = true;
            datagridview.IsSynchronizedWithCurrentItem = true;
            System.Windows.Controls.VirtualizingPanel.SetIsVirtualizing(datagridview, true);
            System.Windows.Controls.VirtualizingPanel.SetVirtualizationMode(datagridview, System.Windows.Controls.VirtualizationMode.Recycling);

            System.Windows.Controls.DataGridTemplateColumn dataTemplateColumnIndex = new System.Windows.Controls.DataGridTemplateColumn();
            dataTemplateColumnIndex.CanUserReorder = false;
            dataTemplateColumnIndex.CanUserSort = false;
            dataTemplateColumnIndex.HeaderTemplate = CreateHeader(sydetro.iasm.Module.GetAppResource("__SYS_0017", "번호", "", "", ""), 50, FlowAndHistoryAlarmFunc.DataGridHeaderHeight);
            // Index is zero-based; IndexConvert adds 1, so row 0 shows "1".
            dataTemplateColumnIndex.CellTemplate = CreateTextBlock("Index", new IndexConvert());
            dataTemplateColumnIndex.CellStyle = CreateDefaultStyle();
            datagridview.Columns.Add(dataTemplateColumnIndex);


            System.Windows.Controls.DataGridTemplateColumn dataTemplateColumnAddress = new System.Windows.Controls.DataGridTemplateColumn();
            dataTemplateColumnAddress.CanUserReorder = false;
            dataTemplateColumnAddress.CanUserSort = false;
            dataTemplateColumnAddress.HeaderTemplate = CreateHeader(sydetro.iasm.Module.GetAppResource("__SYS_0201", "디바이스", "", "", ""), 150, FlowAndHistoryAlarmFunc.DataGridHeaderHeight);
            dataTemplateColumnAddress.CellEditingTemplate = CreateAddressBox("AlarmItemAddress");
            dataTemplateColumnAddress.CellTemplate = CreateTextBlock("AlarmItemAddress", null);
            dataTemplateColumnAddress.ClipboardContentBinding = new System.Windows.Data.Binding("CopyDeviceAddress");
            dataTemplateColumnAddress.CellStyle = CreateEnable("isEnableDevice");
            datagridview.Columns.Add(dataTemplateColumnAddress);

            HeaderBiton.HeaderTemplate = CreateHeader(sydetro.iasm.Module.GetAppResource("__SYS_0855", "알람 조건(비트)", "", "", ""), 80, FlowAndHistoryAlarmFunc.DataGridHeaderHeight);
            HeaderBiton.CellTemplate = CreateisBitOn();
            HeaderBiton.CanUserReorder = false;
            HeaderBiton.CanUserSort = false;
            datagridview.Columns.Add(HeaderBiton);

            HeaderCondition.CanUserReorder = false;
            HeaderCondition.CanUserSort = false;
            HeaderCondition.HeaderTemplate = CreateHeader(sydetro.iasm.Module.GetAppResource("__SYS_0856", "알람 조건(워드)", "", "", ""), 150, FlowAndHistoryAlarmFunc.DataGridHeaderHeight);
            // The word condition editing template comes from DataGridFunc, with ConditionClick as
            // its button handler.
            HeaderCondition.CellEditingTemplate = DataGridFunc.CreateConditionBox("Condition", new System.Windows.RoutedEventHandler(ConditionClick));
            HeaderCondition.CellTemplate = CreateTextBlock("Condition", null);
            HeaderCondition.CellStyle = CreateDefaultStyle();
            datagridview.Columns.Add(HeaderCondition);


            // Window screen number column: a digit-only column whose binding pushes every
            // keystroke into WindowScreenNumbeer, and from there into Tag. The binding reports
            // conversion exceptions as validation errors instead of throwing. The cell is enabled
            // by isWindowScreenNumbeer.
            DataGriDecimalColumn dataTemplateColumnWindowNumber = new DataGriDecimalColumn();
            dataTemplateColumnWindowNumber.CanUserReorder = false;
            dataTemplateColumnWindowNumber.CanUserSort = false;
            dataTemplateColumnWindowNumber.HeaderTemplate = CreateHeader(sydetro.iasm.Module.GetAppResource("__SYS_0857", "윈도우화면 번호", "", "", ""), 120, 15);
            dataTemplateColumnWindowNumber.CellStyle = CreateEnable("isWindowScreenNumbeer");
            System.Windows.Data.Binding bindWindowScreenNumber = new System.Windows.Data.Binding("WindowScreenNumbeer");
            bindWindowScreenNumber.Mode = System.Windows.Data.BindingMode.TwoWay;
            bindWindowScreenNumber.UpdateSourceTrigger = System.Windows.Data.UpdateSourceTrigger.PropertyChanged;
            bindWindowScreenNumber.ValidatesOnExceptions = true;
            bindWindowScreenNumber.NotifyOnValidationError = true;
            dataTemplateColumnWindowNumber.Binding = bindWindowScreenNumber;
            datagridview.Columns.Add(dataTemplateColumnWindowNumber);

            DataGriDecimalColumn dataTemplateColumnStringNumber = new DataGriDecimalColumn();
            dataTemplateColumnStringNumber.CanUserReorder = false;
            dataTemplateColumnStringNumber.CanUserSort = false;
            dataTemplateColumnStringNumber.HeaderTemplate = CreateHeader(sydetro.iasm.Module.GetAppResource("__SYS_0858", "문자열 번호", "", "", ""), 80, 15);
            // Same editing setup as the window number column, plus LangMaxConverter, so a string
            // number below 1 is stored and shown as 1.
            System.Windows.Data.Binding bindStringNumber = new System.Windows.Data.Binding("StringNumber");
            bindStringNumber.Mode = System.Windows.Data.BindingMode.TwoWay;
            bindStringNumber.UpdateSourceTrigger = System.Windows.Data.UpdateSourceTrigger.PropertyChanged;
            bindStringNumber.ValidatesOnExceptions = true;
            bindStringNumber.NotifyOnValidationError = true;
            bindStringNumber.Converter = new LangMaxConverter();
            dataTemplateColumnStringNumber.Binding = bindStringNumber;
            Style cdsty = new Style(typeof(TextBlock));
            cdsty.Setters.Add(new Setter(TextBlock.HorizontalAlignmentProperty, HorizontalAlignment.Center));
            dataTemplateColumnStringNumber.ElementStyle = cdsty;
            Style edsty = new Style(typeof(TextBox));
            edsty.Setters.Add(new Setter(TextBox.TextAlignmentProperty, TextAlignment.Center));
            dataTemplateColumnStringNumber.EditingElementStyle = edsty;
            dataTemplateColumnStringNumber.CellStyle = CreateEnable("isStringNumber");
            datagridview.Columns.Add(dataTemplateColumnStringNumber);

            DataGridTemplateColumn dataTemplateAlarmocurrenceCountAddress = new DataGridTemplateColumn();
            dataTemplateAlarmocurrenceCountAddress.CanUserReorder = false;
            dataTemplateAlarmocurrenceCountAddress.CanUserSort = false;
            dataTemplateAlarmocurrenceCountAddress.HeaderTemplate = CreateHeader(sydetro.iasm.Module.GetAppResource("__SYS_0637", "횟수 저장 디바이스", "", "", ""), 150, FlowAndHistoryAlarmFunc.DataGridHeaderHeight);
            dataTemplateAlarmocurrenceCountAddress.CellEditingTemplate = CreateCounterAddressSaveBox("AlarmOcurrenceCountAddress");
            dataTemplateAlarmocurrenceCountAddress.CellTemplate = CreateTextBlock("AlarmOcurrenceCountAddress", null);
            dataTemplateAlarmocurrenceCountAddress.CellStyle = CreateEnable("isEnableAlarmOcurrenceCountAddress");
            datagridview.Columns.Add(dataTemplateAlarmocurrenceCountAddress);

            // Read-only text for the language entry chosen by the string number. TransData,
            // CalCulStringNumber and RefreshLangRows fill it; it is never edited in the grid.
            System.Windows.Controls.DataGridTemplateColumn LangExam = new System.Windows.Controls.DataGridTemplateColumn();
            LangExam.HeaderTemplate = CreateHeader(sydetro.iasm.Module.GetAppResource("__SYS_0304", "문자열", "", "", ""), 220, FlowAndHistoryAlarmFunc.DataGridHeaderHeight);
            LangExam.CellTemplate = CreateTextBlock("LangTableText", null);
            LangExam.IsReadOnly = true;
            LangExam.CellStyle = CreateDefaultStyle();
            Style StyleLangHeaderStyle = new Style(typeof(System.Windows.Controls.Primitives.DataGridColumnHeader));
            StyleLangHeaderStyle.Setters.Add(new Setter(TextBlock.TextWrappingProperty, TextWrapping.Wrap));
            LangExam.HeaderStyle = StyleLangHeaderStyle;
            datagridview.Columns.Add(LangExam);

            // BeginningEdit and CellEditEnding bracket isCellEditMode, which PreviewKeyDown and
            // MouseDown read.
            datagridview.ItemsSource = DataGridInfos;
            datagridview.MouseDown += new MouseButtonEventHandler(datagridview_MouseDown);
            datagridview.PreviewKeyDown += new System.Windows.Input.KeyEventHandler(datagridview_PreviewKeyDown);
            datagridview.CellEditEnding += new EventHandler<DataGridCellEditEndingEventArgs>(datagridview_CellEditEnding);
            datagridview.BeginningEdit += new EventHandler<DataGridBeginningEditEventArgs>(datagridview_BeginningEdit);
            datagridview.PreparingCellForEdit += new EventHandler<System.Windows.Controls.DataGridPreparingCellForEditEventArgs>(datagridview_PreparingCellForEdit);

        }

        /// <summary>
        /// Sign choices for txtexSignList. SET_COMMON_HISTORYALRAM_DEVICESIGNTYPE can replace them
        /// before Load passes the list to the control.
        /// </summary>
        List<sydetro.Type.NameValue> DeviceSigntypeListData = COMMCODEINFO.GetCommCodeListNameValue(typeof(DeviceSignType));

        /// <summary>
        /// Allowed ranges for the PoolTime and AlarmItemCount boxes, written as {min, max}. The
        /// SET_COMMON methods can replace them from reference data; by default the alarm item count
        /// runs from 0 to 1000 rows.
        /// </summary>
        double[] PoolTimeNumberArea = new double[] { 0, int.MaxValue };
        double[] AlarmItemCountNumberArea = new double[] { 0, 1000 };
        /// <summary>
        /// Four lists built from ContinueTypes, held in separate fields so each continue selector
        /// can be tailored through its own SET_COMMON call.
        /// </summary>
        List<sydetro.Type.NameValue> isDeviceContinueListData = COMMCODEINFO.GetCommCodeListNameValue(typeof(ContinueTypes));
        List<sydetro.Type.NameValue> isLangTableContinueListData = COMMCODEINFO.GetCommCodeListNameValue(typeof(ContinueTypes));
        List<sydetro.Type.NameValue> UseEmailListData = COMMCODEINFO.GetCommCodeListNameValue(typeof(AlarmEmail));
        List<sydetro.Type.NameValue> isAlarmCountContinueListData = COMMCODEINFO.GetCommCodeListNameValue(typeof(ContinueTypes));
        List<sydetro.Type.NameValue> isWindowsContinueListData = COMMCODEINFO.GetCommCodeListNameValue(typeof(ContinueTypes));
        /// <summary>
        /// Every SET_COMMON method ignores a null argument and swallows any exception, so a bad
        /// reference entry leaves the control as it was. Load reads the list and range fields when
        /// it assigns ListData or NumberArea. A method that adjusts one of those fields therefore
        /// reaches its control through Load only when it runs before Load.
        /// </summary>
        public void SET_COMMON_HISTORYALRAM_DEVICETYPE(LibrarySolution.ReferenceStruct data)
        {
            try
            {
                if (data == null) return;
                LibrarySolution.ReferenceFileFunc.RefTrans_Enum(data, ref DataTypeListData);
                LibrarySolution.ReferenceFileFunc.LayoutControl(DataType, data);
            }
            catch { }
        }
        public void SET_COMMON_HISTORYALRAM_DEVICESIGNTYPE(LibrarySolution.ReferenceStruct data)
        {
            try
            {
                if (data == null) return;
                LibrarySolution.ReferenceFileFunc.RefTrans_Enum(data, ref DeviceSigntypeListData);
                LibrarySolution.ReferenceFileFunc.LayoutControl(txtexSignList, data);
            }
            catch { }
        }
        public void SET_COMMON_HISTORYALRAM_MULTILANGUAGETABLEINDEX(LibrarySolution.ReferenceStruct data)
        {
            try
            {
                if (data == null) return;
                LibrarySolution.ReferenceFileFunc.LayoutControl(MultiLanguageTableIndex, data);
            }
            catch { }
        }
        /// <summary>
        /// RefTarns_Range returns the new range array, which replaces the field; the PoolTime box
        /// receives it when Load sets NumberArea.
        /// </summary>
        public void SET_COMMON_HISTORYALRAM_POOLTIME(LibrarySolution.ReferenceStruct data)
        {
            try
            {
                if (data == null) return;
                PoolTimeNumberArea = LibrarySolution.ReferenceFileFunc.RefTarns_Range(data, PoolTimeNumberArea);
                LibrarySolution.ReferenceFileFunc.LayoutControl(PoolTime, data);
            }
            catch { }
        }
        public void SET_COMMON_HISTORYALRAM_ALARMITEMCOUNT(LibrarySolution.ReferenceStruct data)
        {
            try
            {
                if (data == null) return;
                AlarmItemCountNumberArea = LibrarySolution.ReferenceFileFunc.RefTarns_Range(data, AlarmItemCountNumberArea);
                LibrarySolution.ReferenceFileFunc.LayoutControl(AlarmItemCount, data);
            }
            catch { }
        }
        public void SET_COMMON_HISTORYALRAM_USEALARMBACKUP(LibrarySolution.ReferenceStruct data)
        {
            try
            {
                if (data == null) return;
                LibrarySolution.ReferenceFileFunc.LayoutControl(UseBackup, data);
            }
            catch { }
        }
        public void SET_COMMON_HISTORYALRAM_USESELECTEDALARMADDRESSGROUP(LibrarySolution.ReferenceStruct data)
        {
            try
            {
                if (data == null) return;
                LibrarySolution.ReferenceFileFunc.LayoutControl(grSelectedAlarm, data);
            }
            catch { }
        }
        public void SET_COMMON_HISTORYALRAM_USESELECTEDALARMADDRESS(LibrarySolution.ReferenceStruct data)
        {
            try
            {
                if (data == null) return;
                LibrarySolution.ReferenceFileFunc.LayoutControl(UseSelectedAlarmAddress, data);
            }
            catch { }
        }
        public void SET_COMMON_HISTORYALRAM_BASEGROUPBOX(LibrarySolution.ReferenceStruct data)
        {
            try
            {
                if (data == null) return;
                LibrarySolution.ReferenceFileFunc.LayoutControl(grBase, data);
            }
            catch { }
        }
        public void SET_COMMON_HISTORYALRAM_ISDEVICECONTINUE(LibrarySolution.ReferenceStruct data)
        {
            try
            {
                if (data == null) return;
                LibrarySolution.ReferenceFileFunc.RefTrans_Enum(data, ref isDeviceContinueListData);
                LibrarySolution.ReferenceFileFunc.LayoutControl(isDeviceContinue, data);
            }
            catch { }
        }
        public void SET_COMMON_HISTORYALRAM_ISLANGTABLECONTINUE(LibrarySolution.ReferenceStruct data)
        {
            try
            {
                if (data == null) return;
                LibrarySolution.ReferenceFileFunc.RefTrans_Enum(data, ref isLangTableContinueListData);
                LibrarySolution.ReferenceFileFunc.LayoutControl(isLangTableContinue, data);
            }
            catch { }
        }
        public void SET_COMMON_HISTORYALRAM_USEEMAILGROUPBOX(LibrarySolution.ReferenceStruct data)
        {
            try
            {
                if (data == null) return;
                LibrarySolution.ReferenceFileFunc.LayoutControl(gremail, data);
            }
            catch { }
        }
        public void SET_COMMON_HISTORYALRAM_USEEMAIL(LibrarySolution.ReferenceStruct data)
        {
            try
            {
                if (data == null) return;
                LibrarySolution.ReferenceFileFunc.RefTrans_Enum(data, ref UseEmailListData);
                LibrarySolution.ReferenceFileFunc.LayoutControl(UseEmail, data);
            }
            catch { }
        }
        public void SET_COMMON_HISTORYALRAM_ALARMCOUNTGROUPBOX(LibrarySolution.ReferenceStruct data)
        {
            try
            {
                if (data == null) return;
                LibrarySolution.ReferenceFileFunc.LayoutControl(grAlarmCount, data);
            }
            catch { }
        }
        public void SET_COMMON_HISTORYALRAM_USEALARMSAVECOUNT(LibrarySolution.ReferenceStruct data)
        {
            try
            {
                if (data == null) return;
                LibrarySolution.ReferenceFileFunc.LayoutControl(UseSaveCount, data);
            }
            catch { }
        }
        /// <summary>
        /// The reference is kept so the UseSaveCount handler can hold isAlarmCountContinue disabled
        /// whenever this reference says it is not enabled.
        /// </summary>
        public void SET_COMMON_HISTORYALRAM_ISALARMCOUNTCONTINUE(LibrarySolution.ReferenceStruct data)
        {
            try
            {
                if (data == null) return;
                RefisAlarmCountContinue = data;
                LibrarySolution.ReferenceFileFunc.RefTrans_Enum(data, ref isAlarmCountContinueListData);
                LibrarySolution.ReferenceFileFunc.LayoutControl(isAlarmCountContinue, data);
            }
            catch { }
        }
        public void SET_COMMON_HISTORYALRAM_WINDOWSGROUPBOX(LibrarySolution.ReferenceStruct data)
        {
            try
            {
                if (data == null) return;
                LibrarySolution.ReferenceFileFunc.LayoutControl(grWindows, data);
            }
            catch { }
        }
        public void SET_COMMON_HISTORYALRAM_USEWINDOWSDETAILSHOW(LibrarySolution.ReferenceStruct data)
        {
            try
            {
                if (data == null) return;
                LibrarySolution.ReferenceFileFunc.LayoutControl(UseWindowsDetailShow, data);
            }
            catch { }
        }
        /// <summary>
        /// Kept for the same reason as RefisAlarmCountContinue, here holding isWindowsContinue
        /// disabled under UseWindowsDetailShow.
        /// </summary>
        public void SET_COMMON_HISTORYALRAM_ISWINDOWSCONTINUE(LibrarySolution.ReferenceStruct data)
        {
            try
            {
                if (data == null) return;
                RefisWindowsContinue = data;
                LibrarySolution.ReferenceFileFunc.RefTrans_Enum(data, ref isWindowsContinueListData);
                LibrarySolution.ReferenceFileFunc.LayoutControl(isWindowsContinue, data);
            }
            catch { }
        }

        /// <summary>
        /// Entry point. It stores the project and the list and rebuilds every grid row from
        /// Data.Conditions. Then, for each panel control, it assigns the choices, attaches the
        /// change handler and sets Text from Data. Most handlers return early while the control is
        /// not yet loaded, so values arriving before that skip grid-wide recalculation, prompts and
        /// column re-enabling. The cursor shows busy while this runs.
        /// </summary>
        public void Load(LibrarySolution.ProjectData m_Pdata, LibrarySolution.HistoryAlarmList m_Data)
        {
            Pdata = m_Pdata;
            Data = m_Data;
            this.Cursor = System.Windows.Input.Cursors.AppStarting;
            if (DataGridInfos.Count != 0) DataGridInfos.Clear();
            if (Data.Conditions.Count != 0)
            {
                // Each row takes its Index from its position in Conditions, which keeps row i
                // paired with Conditions[i].
                for (int i = 0; i < Data.Conditions.Count; i++) DataGridInfos.Add(TransData(i, Data.Conditions[i]));
            }
                DataType.ListData = DataTypeListData;
                // Changing the data type swaps the bit and word condition columns, and enables the
                // sign and word size selectors only for Word. Once the control is loaded,
                // DeviceAreaChange converts the existing addresses to the new type.
                DataType.EventTextChanged = delegate(TextBoxEx e)
                {
                    Data.DeviceType = (AlarmDataType)e.Text.ToInteger();
                    switch (Data.DeviceType)
                    {
                        case AlarmDataType.Bit:
                            HeaderBiton.Visibility = Visibility.Visible;
                            HeaderCondition.Visibility = Visibility.Collapsed;
                            txtexSignList.IsEnabled = false;
                            WordDeviceType.IsEnabled = false;
                            break;
                        case AlarmDataType.Word:
                            HeaderBiton.Visibility = Visibility.Collapsed;
                            HeaderCondition.Visibility = Visibility.Visible;
                            txtexSignList.IsEnabled = true;
                            WordDeviceType.IsEnabled = true;
                            break;
                    }
                    if (!IsLoaded) return;
                    DeviceAreaChange(Data.DeviceType);
                };
                DataType.Text = Data.DeviceType.ToInteger().ToString();

                // Two flags guard the sign handler. isLoaded_txtexSignList lets the handler's
                // first run pass without a prompt. isForceSet_txtexSignList absorbs the next run
                // after the handler itself resets Text because the user answered No.
                bool isLoaded_txtexSignList = true;
                bool isForceSet_txtexSignList = false;
                //dev사인 => 부호 있는 정수 등 사용 되도록 변경.
                txtexSignList.ListData = DeviceSigntypeListData;
                txtexSignList.EventTextChanged = delegate(TextBoxEx e)
                {
                    if(isLoaded_txtexSignList)
                    {
                        isLoaded_txtexSignList = false;
                    }
                    else if (isForceSet_txtexSignList)
                    {
                        isForceSet_txtexSignList = false;
                    }
                    else
                    {
                        DeviceSignType CurValue = (DeviceSignType)e.Text.ToInteger();
                        // A real change clears every word condition, because the conditions depend
                        // on the sign, so the user must confirm first. On Yes the new sign is
                        // stored, ClearWordCondition resets the conditions, and each row's
                        // Condition text is rebuilt from its Tag.
                        if (CurValue != Data.DeviceSigntype)
                        {
                            if (MessageBoxEx.Show(sydetro.iasm.Module.GetAppResource("__SYS_0859", "알람 조건이 초기화 됩니다. 변경 하시겠습니까?", "", "", ""), MessageBoxButton.YesNo, MessageBoxImage.Warning) == System.Windows.Forms.DialogResult.Yes)
                            {
                                Data.DeviceSigntype = CurValue;
                                FlowAndHistoryAlarmFunc.ClearWordCondition(Data.DeviceType, DataGridInfos, Data.DeviceSigntype);
                                for(int i=0;i<DataGridInfos.Count;i++)  DataGridInfos[i].Condition = OperFunc.RefreshOper(Pdata, DataGridInfos[i].Tag.Condition);
                            }
                            else
                            {
                                // On No the stored sign is written back to the box, with the flag
                                // set so the handler's next run does nothing.
                                isForceSet_txtexSignList = true;
                                txtexSignList.Text = Data.DeviceSigntype.ToInteger().ToString();
                                return;
                            }
                        }
                    }

                };
                txtexSignList.Text = Data.DeviceSigntype.ToInteger().ToString();

                // The word size selector uses the same flag pattern. ForceSelect covers the
                // rollback after choosing a size the project cannot address, and
                // isForceSet_WordDeviceType covers the rollback after the user answers No.
                bool ForceSelect = false;
                bool isForceSet_WordDeviceType=false;
                List<NameValue> WordDataGridInfos = new List<NameValue>();
                WordDataGridInfos = COMMCODEINFO.GetCommCodeListNameValue(typeof(AlarmDeviceType));
                // The entry at position 2 of the list built from AlarmDeviceType is taken out, so
                // the selector offers one choice fewer than that list.
                WordDataGridInfos.RemoveAt(2);


                WordDeviceType.ListData = WordDataGridInfos;
                WordDeviceType.EventTextChanged = delegate(TextBoxEx e)
                {
                    if (ForceSelect)
                    {
                        ForceSelect = false;
                    }
                    else if (isForceSet_WordDeviceType)
                    {
                        isForceSet_WordDeviceType = false;
                    }
                    else
                    {
                        // PrevValue is read before anything changes, so DeviceChange can compare
                        // the old and new size.
                        AlarmDeviceType PrevValue = Data.WordArea;
                        AlarmDeviceType CurValue = (AlarmDeviceType)e.Text.ToInteger();
                        switch (CurValue)
                        {
                            case AlarmDeviceType.BIT16:
                                // A size is accepted only when the project has devices of 16, 32
                                // or 64 bits for BIT16, BIT32 or BIT64 in turn. Otherwise the choice
                                // is rolled back.
                                if (!AddressFunc.isDeviceSizeArea(Pdata, 16))
                                {
                                    MessageBoxEx.Show(sydetro.iasm.Module.GetAppResource("__SYS_0541", "해당 영역에 주소 정보가 존재 하지 않습니다.", "", "", ""));
                                    ForceSelect = true;
                                    WordDeviceType.Text = Data.WordArea.ToInteger().ToString();
                                    return;
                                }
                                break;
                            case AlarmDeviceType.BIT32:
                                if (!AddressFunc.isDeviceSizeArea(Pdata, 32))
                                {
                                    MessageBoxEx.Show(sydetro.iasm.Module.GetAppResource("__SYS_0541", "해당 영역에 주소 정보가 존재 하지 않습니다.", "", "", ""));
                                    ForceSelect = true;
                                    WordDeviceType.Text = Data.WordArea.ToInteger().ToString();
                                    return;
                                }
                                break;
                            case AlarmDeviceType.BIT64:
                                if (!AddressFunc.isDeviceSizeArea(Pdata, 64))
                                {
                                    MessageBoxEx.Show(sydetro.iasm.Module.GetAppResource("__SYS_0541", "해당 영역에 주소 정보가 존재 하지 않습니다.", "", "", ""));
                                    ForceSelect = true;
                                    WordDeviceType.Text = Data.WordArea.ToInteger().ToString();
                                    return;
                                }
                                break;
                        }
                        
                        // Before the control is loaded, the value is taken without a prompt.
                        // Afterwards a change needs confirmation, because every word condition is
                        // cleared and rebuilt, and DeviceChange then re-checks or clears the row
                        // addresses for the new size.
                        if (!IsLoaded)
                        {
                            Data.WordArea = CurValue;
                        }
                        else if (MessageBoxEx.Show(sydetro.iasm.Module.GetAppResource("__SYS_0859", "알람 조건이 초기화 됩니다. 변경 하시겠습니까?", "", "", ""), MessageBoxButton.YesNo, MessageBoxImage.Warning) == System.Windows.Forms.DialogResult.Yes)
                        {
                            Data.WordArea = CurValue;

                            FlowAndHistoryAlarmFunc.ClearWordCondition(Data.DeviceType, DataGridInfos, Data.DeviceSigntype);
                            for (int i = 0; i < DataGridInfos.Count; i++)  DataGridInfos[i].Condition = OperFunc.RefreshOper(Pdata, DataGridInfos[i].Tag.Condition);


                            DeviceChange(CurValue, PrevValue);
                        }
                        else
                        {
                            isForceSet_WordDeviceType = true;
                            WordDeviceType.Text = Data.WordArea.ToInteger().ToString();
                        }
                    }

                };
                WordDeviceType.Text = Data.WordArea.ToInteger().ToString();

                // The count box is limited to AlarmItemCountNumberArea. Once the control is
                // loaded, each change stores the count, and CalCulDeviceCount grows or shrinks the
                // rows to match.
                AlarmItemCount.NumberArea = AlarmItemCountNumberArea;
                AlarmItemCount.EventTextChanged = delegate(TextBoxEx e)
                {
                    if (!IsLoaded) return;
                    Data.AlarmItemCount = e.Text.ToInteger();
                    CalCulDeviceCount();
                };
                AlarmItemCount.Text = Data.AlarmItemCount.ToString();

                // RefresLangTable fills the table choices before this handler is attached, so a
                // fallback Text it sets does not reach Data through the handler. The search below
                // sets Text again after the handler is attached, storing either the key found or
                // the first table's key.
                RefresLangTable();
                MultiLanguageTableIndex.EventTextChanged = delegate(TextBoxEx e)
                {
                    // The key is stored even before the control is loaded; only the refresh of the
                    // row text waits for IsLoaded.
                    Data.VectorTableKey = e.Text.ToInteger();
                    if (!IsLoaded) return;
                    RefreshLangRows();
                };
                if (MultiLanguageTableIndex.ListData != null)
                {
                    bool isFind = false;
                    foreach (sydetro.Type.NameValue ListObject in MultiLanguageTableIndex.ListData)
                    {
                        if (ListObject.Value.ToInteger() == Data.VectorTableKey) isFind = true;
                    }
                    if (isFind) MultiLanguageTableIndex.Text = Data.VectorTableKey.ToString();
                    else
                    {
                        if (MultiLanguageTableIndex.ListData.Count > 0)  MultiLanguageTableIndex.Text =MultiLanguageTableIndex.ListData[0].Value;
                    }
                }

                // Pool time has no IsLoaded guard, so its value is stored from the first change
                // on; the backup and e-mail settings below behave the same way.
                PoolTime.NumberArea = PoolTimeNumberArea;
                PoolTime.EventTextChanged = delegate(TextBoxEx e)
                {
                    Data.PoolTime = e.Text.ToFloat();
                };
                PoolTime.Text = Data.PoolTime.ToString();

                UseBackup.EventTextChanged = delegate(TextBoxEx e)
                {
                    Data.UseAlarmBackup = e.Text.ToBool();
                };
                UseBackup.Text = Data.UseAlarmBackup.ToString();

                // The selected alarm address control is enabled only while this option is on.
                UseSelectedAlarmAddress.EventTextChanged = delegate(TextBoxEx e)
                {
                    Data.UseSelectedAlarmAddress = e.Text.ToBool();
                    if (Data.UseSelectedAlarmAddress)SelectAlarmAddress.IsEnabled = true;
                    else SelectAlarmAddress.IsEnabled = false;
                };
                UseSelectedAlarmAddress.Title = Data.UseSelectedAlarmAddress.ToString();

                // A missing address is created as a plain address entry, so
                // SelectAlarmAddress.Load always receives an object. The list passed with it
                // limits the choice to integer device areas of 1, 2, 4 or 8 bytes.
                if (Data.SelectAlarmAddress == null)
                {
                    Data.SelectAlarmAddress = new AddressData();
                    Data.SelectAlarmAddress.AddressType = AddressTargetType.Address;
                }
                SelectAlarmAddress.Load(Pdata, Data.SelectAlarmAddress, new List<DeviceCodeArea>() { DeviceCodeArea.Int_1bytes, DeviceCodeArea.Int_2bytes, DeviceCodeArea.Int_4bytes, DeviceCodeArea.Int_8bytes }, false);

                isDeviceContinue.ListData = isDeviceContinueListData;
                // Text is set before the handler is attached, so the stored value is shown without
                // running the handler. After that, each change re-enables the device column.
                // Continuous mode then refills the addresses from row 0, and any other mode shows
                // a warning.
                isDeviceContinue.Text = Data.isDeviceContinue.ToInteger().ToString();
                isDeviceContinue.EventTextChanged = delegate(TextBoxEx e)
                {
                    Data.isDeviceContinue = (ContinueTypes)e.Text.ToInteger();
                    EnableColumn(UserHistoryalarmList.EnableTypes.Device);
                    if (Data.isDeviceContinue == ContinueTypes.Continuous) CalCulAlarmItemAddress();
                    else
                    {
                        //개별 경고 문구.
                        if (MessageBoxEx.Show(sydetro.iasm.Module.GetAppResource("__SYS_3074", "알람을 개별로 20개 이상 설정 시 속도가 느려질수 있습니다.", "", "", ""), MessageBoxButton.OK, MessageBoxImage.Warning) == System.Windows.Forms.DialogResult.OK)
                        {
                        }
                    }
                };

                // Continuous language numbering makes row 0 the only editable string number, and
                // CalCulStringNumber renumbers the rest. This handler has no IsLoaded guard.
                isLangTableContinue.ListData = isLangTableContinueListData;
                isLangTableContinue.EventTextChanged = delegate(TextBoxEx e)
                {
                    Data.isLangTableContinue = (ContinueTypes)e.Text.ToInteger();
                    EnableColumn(UserHistoryalarmList.EnableTypes.StringNumber);
                    if (Data.isLangTableContinue == ContinueTypes.Continuous) CalCulStringNumber();
                };
                isLangTableContinue.Text = Data.isLangTableContinue.ToInteger().ToString();

                UseEmail.ListData = UseEmailListData;
                UseEmail.EventTextChanged = delegate(TextBoxEx e)
                {
                    Data.UseEmail = (AlarmEmail)e.Text.ToInteger();
                };
                UseEmail.Text = Data.UseEmail.ToInteger().ToString();

                // The count continue selector follows UseSaveCount, but a reference entry marked
                // disabled keeps it off regardless. Once loaded, the enabled state of the count
                // column is recomputed.
                UseSaveCount.EventTextChanged = delegate(TextBoxEx e)
                {
                    Data.UseAlarmSaveCount = e.Text.ToBool();
                    if (Data.UseAlarmSaveCount) isAlarmCountContinue.IsEnabled = true;
                    else isAlarmCountContinue.IsEnabled = false;
                    if (RefisAlarmCountContinue!=null)
                    {
                        if (RefisAlarmCountContinue.IsEnable == false) isAlarmCountContinue.IsEnabled = false;
                    }
                    if (!IsLoaded) return;
                    EnableColumn(UserHistoryalarmList.EnableTypes.SaveDeivce);
                };
                UseSaveCount.Text = Data.UseAlarmSaveCount.ToString();

                isAlarmCountContinue.ListData = isAlarmCountContinueListData;
                // Switching to continuous refills every count address from row 0; the IsLoaded
                // check skips this while Load is still running.
                isAlarmCountContinue.EventTextChanged = delegate(TextBoxEx e)
                {
                    Data.isAlarmCountContinue = (ContinueTypes)e.Text.ToInteger();
                    if (!IsLoaded) return;
                    EnableColumn(UserHistoryalarmList.EnableTypes.SaveDeivce);
                    if (Data.isAlarmCountContinue == ContinueTypes.Continuous) CalCulAlarmOcurrenceCountAddress();
                };
                isAlarmCountContinue.Text = Data.isAlarmCountContinue.ToInteger().ToString();


                // Follows the same rules as UseSaveCount, applied to the window detail option, its
                // continue selector and its column.
                UseWindowsDetailShow.EventTextChanged = delegate(TextBoxEx e)
                {
                    Data.UseWindowsDetailShow = e.Text.ToBool();
                    if (Data.UseWindowsDetailShow) isWindowsContinue.IsEnabled = true;
                    else isWindowsContinue.IsEnabled = false;
                    if (RefisWindowsContinue != null)
                    {
                        if (RefisWindowsContinue.IsEnable == false) isWindowsContinue.IsEnabled = false;
                    }
                    if (!IsLoaded) return;
                    EnableColumn(UserHistoryalarmList.EnableTypes.Windows);
                };
                UseWindowsDetailShow.Text = Data.UseWindowsDetailShow.ToString();

                isWindowsContinue.ListData = isWindowsContinueListData;
                isWindowsContinue.EventTextChanged = delegate(TextBoxEx e)
                {
                    Data.isWindowsContinue = (ContinueTypes)e.Text.ToInteger();
                    if (!IsLoaded) return;
                    EnableColumn(UserHistoryalarmList.EnableTypes.Windows);
                    if (Data.isWindowsContinue == ContinueTypes.Continuous) CalCulWindowScreenNumber();
                };
                isWindowsContinue.Text = Data.isWindowsContinue.ToInteger().ToString();

                this.Cursor = System.Windows.Input.Cursors.Arrow;
        }

        /// <summary>
        /// Makes the row count match Data.AlarmItemCount. A count of 0 clears both lists. Otherwise
        /// diff is the number of rows to add when positive, or to remove when negative. With 3
        /// conditions and a count of 5, diff is 2 and rows 3 and 4 are appended. With a count of 1,
        /// diff is -2 and the last two rows are removed from both lists. Afterwards each continuous
        /// feature is recomputed so the rows follow row 0.
        /// </summary>
        private void CalCulDeviceCount()
        {
            if (Data.AlarmItemCount == 0)
            {
                Data.Conditions.Clear();
                DataGridInfos.Clear();
            }
            else
            {
                long diff = Data.AlarmItemCount - Data.Conditions.Count;
                if (diff > 0)
                {
                    for (int i = 0; i < Math.Abs(diff); i++)
                    {
                        HistoryAlarmItem Tag=new HistoryAlarmItem();
                        Tag.AlarmItemAddress = new AddressData();
                        Tag.AlarmItemAddress.Device = new DeviceAddress();
                        Tag.AlarmItemAddress.AddressType = AddressTargetType.Address;
                        // New rows get an empty address. For Word alarms, ConditionInit also
                        // prepares the condition for the current sign.
                        if (Data.DeviceType==AlarmDataType.Word) FlowAndHistoryAlarmFunc.ConditionInit(Pdata, Tag, Data.DeviceSigntype, false);
                        // New rows start at string number 1, the lowest value LangMaxConverter
                        // shows.
                        Tag.StringNumber = 1; 
                        Data.Conditions.Add(Tag); 
                        int Index = Data.Conditions.Count - 1;
                        DataGridInfos.Add(TransData(Index, Data.Conditions[Index]));
                    }
                }
                else
                {
                    // Removal always takes the last row, so the remaining rows keep their indexes
                    // and their pairing with Conditions.
                    for (int i = 0; i < Math.Abs(diff); i++)
                    {
                        int Index = Data.Conditions.Count - 1;
                        Data.Conditions.RemoveAt(Index);
                        DataGridInfos.RemoveAt(Index);
                        if (Data.Conditions.Count == 0) break;
                    }
                }

                if (Data.isDeviceContinue == ContinueTypes.Continuous) CalCulAlarmItemAddress();
                if (Data.isLangTableContinue == ContinueTypes.Continuous) CalCulStringNumber();
                if (Data.UseWindowsDetailShow)
                {
                    if (Data.isWindowsContinue == ContinueTypes.Continuous) CalCulWindowScreenNumber();
                }
                if (Data.UseAlarmSaveCount)
                {
                    if (Data.isAlarmCountContinue == ContinueTypes.Continuous) CalCulAlarmOcurrenceCountAddress();
                }
            }
        }
        /// <summary>
        /// Fills rows 1 onward from row 0's device address for continuous mode. First, row 0's
        /// display is refreshed, along with its condition text for Word. Then a copy of its
        /// address, with any tag link cleared, is stepped once per row by AddressincreseCalCulFast,
        /// and each result is copied into that row's Tag and display. Nothing happens when there
        /// are no rows or row 0 has no device.
        /// </summary>
        private void CalCulAlarmItemAddress()
        {
            if (DataGridInfos.Count == 0) return;
            HistoryAlarmItem StartItem = DataGridInfos[0].Tag;
            if (StartItem.AlarmItemAddress == null) return;
            if (StartItem.AlarmItemAddress.Device == null) return;
            this.Cursor = System.Windows.Input.Cursors.AppStarting;
            AddressData Source = StartItem.AlarmItemAddress;
            DataGridInfos[0].AlarmItemAddress = AddressFunc.GetAddressDisplay(Pdata, StartItem.AlarmItemAddress, true);
            switch (Data.DeviceType)
            {
                case AlarmDataType.Bit:
                    break;
                case AlarmDataType.Word:
                    DataGridInfos[0].Condition = OperFunc.RefreshOper(Pdata, StartItem.Condition);
                    break;
            }
            // Step passed to AddressincreseCalCulFast, chosen from the device's width and the word
            // size. A 2-byte device with BIT32 steps 2, and a 4-byte device with BIT64 steps 2.
            // Every other pairing, including any other device area, steps 1.
            int DataByte = 1;
            DeviceCodeArea CurByte = AddressFunc.GetDevCodeArea(Source.Device.DevCode);
            switch (CurByte)
            {
                case DeviceCodeArea.Int_2bytes:
                    switch (Data.WordArea)
                    {
                        case AlarmDeviceType.BIT16:
                            DataByte = 1;
                            break;
                        case AlarmDeviceType.BIT32:
                            DataByte = 2;
                            break;
                        case AlarmDeviceType.BIT64:
                            break;
                    }
                    break;
                case DeviceCodeArea.Int_4bytes:
                    switch (Data.WordArea)
                    {
                        case AlarmDeviceType.BIT16:
                            break;
                        case AlarmDeviceType.BIT32:
                            DataByte = 1;
                            break;
                        case AlarmDeviceType.BIT64:
                            DataByte = 2;
                            break;
                    }
                    break;
            }

                // Stepping only happens when CheckAddressDataOnlyAddress accepts the start address
                // and the project has device info for its code and channel. Otherwise rows 1
                // onward keep their old addresses.
                if (AddressFunc.CheckAddressDataOnlyAddress(Pdata, Source))
                {
                    AddressData Item = new AddressData();
                    Item = sydetro.iasm.Convert.CopyHwCommStruct<AddressData>(Source);
                    // The copy drops its tag link, so each stepped row holds a plain device
                    // address rather than a reference to the same tag.
                    if (Item.Device.UseTag)
                    {
                        Item.Device.UseTag = false;
                        Item.Device.TagID = -1;
                        Item.Device.TagGroupKey = -1;
                    }
                    PLCDeviceInfo devInfo = AddressFunc.GetPLCDeviceInfo(Pdata, Item.Device.DevCode, (int)Item.Device.ChannelNo);
                    if (devInfo != null)
                    {
                        List<PlcElementInfo> PlcInfo = AddressFunc.DevAddressTransPlcElementInfos(devInfo, Item.Device.ChannelNo, Item.Device.DevCode, Item.Device.DevAddress);
                        bool isBreakForEnd = false;
                        int BreakForCount = 0;
    
                        // Each pass advances the same Item, so row i receives the start address
                        // stepped i times. Each row is given the result of CopyHwCommStruct rather
                        // than Item itself, since Item keeps being advanced.
                        for (int i = 1; i < DataGridInfos.Count; i++)
                        {
                            DataGridinfo Obj = DataGridInfos[i];

                            // When stepping fails at row i, the loop stops and remembers i.
                            if (AddressFunc.AddressincreseCalCulFast(Pdata, ref Item, PlcInfo, DataByte) == false) 
                            {
                                BreakForCount = i;
                                isBreakForEnd = true; 
                                break; 
                            }
                            AddressData retdata = new AddressData();
                            retdata = sydetro.iasm.Convert.CopyHwCommStruct<AddressData>(Item);
                            Obj.Tag.AlarmItemAddress = retdata;
                            switch (Data.DeviceType)
                            {
                                case AlarmDataType.Bit:
                                    break;
                                case AlarmDataType.Word:
                                    FlowAndHistoryAlarmFunc.ConditionInit(Pdata, Obj.Tag,Data.DeviceSigntype,true);
                                    Obj.Condition = OperFunc.RefreshOper(Pdata, Obj.Tag.Condition);
                                    break;
                            }
                            Obj.AlarmItemAddress = AddressFunc.GetAddressDisplay(Pdata, retdata, PlcInfo, devInfo);
                        }
                        // Every row from the failure point to the end gets a copy of the last good
                        // address. With 5 rows and a failure at row 3, rows 3 and 4 repeat row 2's
                        // address. A failure at row 1 repeats row 0's address.
                        if (isBreakForEnd)
                        {
                            for (int i = BreakForCount; i < DataGridInfos.Count; i++)
                            {
                                DataGridinfo Obj = DataGridInfos[i];
                                AddressData retdata = new AddressData();
                                retdata = sydetro.iasm.Convert.CopyHwCommStruct<AddressData>(DataGridInfos[BreakForCount-1].Tag.AlarmItemAddress);
                                Obj.Tag.AlarmItemAddress = retdata;
                                switch (Data.DeviceType)
                                {
                                    case AlarmDataType.Bit:
                                        break;
                                    case AlarmDataType.Word:
                                        FlowAndHistoryAlarmFunc.ConditionInit(Pdata, Obj.Tag,Data.DeviceSigntype,true);
                                        Obj.Condition = OperFunc.RefreshOper(Pdata, Obj.Tag.Condition);
                                        break;
                                }
                                Obj.AlarmItemAddress = AddressFunc.GetAddressDisplay(Pdata, retdata, true);
                            }
                             
                        }
                    }

                }
            this.Cursor = System.Windows.Input.Cursors.Arrow;
        }
        /// <summary>
        /// Reacts to a word size change from Beforeitem to Curitem. In individual mode, each row
        /// whose address does not support the new size is cleared on its own. In continuous mode
        /// only row 0 decides: a missing or tag-based address clears all rows. Otherwise the rows
        /// are refilled if row 0 fits the new size, and cleared if it does not. Index and
        /// user-variable start addresses are left alone.
        /// </summary>
        private void DeviceChange(AlarmDeviceType Curitem, AlarmDeviceType Beforeitem)
        {
            if (DataGridInfos.Count == 0) return;
            switch (Data.isDeviceContinue)
            {
                case LibrarySolution.ContinueTypes.Individual:
                    //Devie가 빠질 시 디바이스 영역만 제거해야 하므로 데이터 그리드 인덱스 0 도 체크해서 제거해줘야함.
                    byte Size = 0;
                    switch (Curitem)
                    {
                        case AlarmDeviceType.BIT16:
                            Size = 16;
                            break;
                        case AlarmDeviceType.BIT32:
                            Size = 32;
                            break;
                        case AlarmDeviceType.BIT64:
                            Size = 64;
                            break;
                    }
                    for (int i = 0; i < DataGridInfos.Count; i++)
                    {
                        if (AddressFunc.DeviceSizeSupportCheck(Pdata, DataGridInfos[i].Tag.AlarmItemAddress, Size))
                        {
                        }
                        else
                        {
                            FlowAndHistoryAlarmFunc.CoreClearALLAddress(Data.DeviceType, DataGridInfos[i], Data.DeviceSigntype);
                        }
                    }
                    break;
                case LibrarySolution.ContinueTypes.Continuous:
                    DataGridinfo Obj = DataGridInfos[0];
                    // Continuous mode needs a usable row 0 address to derive the other rows;
                    // without one, all rows are cleared.
                    if (Obj.Tag == null || Obj.Tag.AlarmItemAddress == null || Obj.Tag.AlarmItemAddress.Device == null)
                    {
                        FlowAndHistoryAlarmFunc.ClearALLAddress(Data.DeviceType, DataGridInfos, Data.DeviceSigntype);
                        return;
                    }

                    switch (Obj.Tag.AlarmItemAddress.AddressType)
                    {
                        case AddressTargetType.Address:
                            if (Obj.Tag.AlarmItemAddress.Device.UseTag)
                            {
                                FlowAndHistoryAlarmFunc.ClearALLAddress(Data.DeviceType, DataGridInfos, Data.DeviceSigntype);
                                return;
                            }
                            // BIT16 to BIT32 and back are checked first. Every other size
                            // change is re-stepped or cleared the same way using the new size.
                            if (Beforeitem == AlarmDeviceType.BIT16 && Curitem == AlarmDeviceType.BIT32)
                            {
                                if (AddressFunc.DeviceSizeContainCheck(Pdata, Obj.Tag.AlarmItemAddress, 32))
                                {
                                    CalCulAlarmItemAddress();
                                }
                                else
                                {
                                    FlowAndHistoryAlarmFunc.ClearALLAddress(Data.DeviceType, DataGridInfos, Data.DeviceSigntype);
                                    return;
                                }
                            }
                            else if (Beforeitem == AlarmDeviceType.BIT32 && Curitem == AlarmDeviceType.BIT16)
                            {
                                if (AddressFunc.DeviceSizeContainCheck(Pdata, Obj.Tag.AlarmItemAddress, 16))
                                {
                                    CalCulAlarmItemAddress();
                                }
                                else
                                {
                                    FlowAndHistoryAlarmFunc.ClearALLAddress(Data.DeviceType, DataGridInfos, Data.DeviceSigntype);
                                    return;
                                }
                            }
                            else if (Beforeitem != Curitem)
                            {
                                // Covers any other real change. The size is 16 unless the new
                                // choice is BIT32 or BIT64. An unchanged choice reaches none of
                                // these branches and leaves the rows as they are.
                                byte ContinueSize = 16;
                                if (Curitem == AlarmDeviceType.BIT32) ContinueSize = 32;
                                else if (Curitem == AlarmDeviceType.BIT64) ContinueSize = 64;
                                if (AddressFunc.DeviceSizeContainCheck(Pdata, Obj.Tag.AlarmItemAddress, ContinueSize))
                                {
                                    CalCulAlarmItemAddress();
                                }
                                else
                                {
                                    FlowAndHistoryAlarmFunc.ClearALLAddress(Data.DeviceType, DataGridInfos, Data.DeviceSigntype);
                                    return;
                                }
                            }
                            break;
                        case AddressTargetType.MemIndex:
                            break;
                        case AddressTargetType.UserVariable:
                            break;
                    }
                    break;
            }
        }


        /// <summary>
        /// Converts the existing addresses after the data type switches between Bit and Word,
        /// dropping tag links first so the address can be rewritten. In individual mode each valid
        /// row is converted and, for Word, gets a fresh condition; rows that fail to convert keep
        /// their old address. In continuous mode only row 0 is converted: success refills the rest,
        /// failure clears all rows, and an invalid start leaves everything as is.
        /// </summary>
        private void DeviceAreaChange(AlarmDataType CurData)
        {
            if (DataGridInfos.Count == 0) return;
            switch (Data.isDeviceContinue)
            {
                case LibrarySolution.ContinueTypes.Individual:
                    for (int i = 0; i < DataGridInfos.Count; i++)
                    {
                        HistoryAlarmItem StartItem = DataGridInfos[i].Tag;
                        bool isEdit = false;
                        if (StartItem.AlarmItemAddress.Device.UseTag)
                        {
                            StartItem.AlarmItemAddress.Device.UseTag = false;
                            StartItem.AlarmItemAddress.Device.TagID = -1;
                            StartItem.AlarmItemAddress.Device.TagGroupKey = -1;
                        }
                        // Only rows whose address passes InvaildCheckAddressData are converted.
                        if (AddressFunc.InvaildCheckAddressData(Pdata, StartItem.AlarmItemAddress, ref isEdit))
                        {
                            if (CoreBitToWordDeviceChange(CurData, StartItem))
                            {
                                DataGridInfos[i].AlarmItemAddress = AddressFunc.GetAddressDisplay(Pdata, StartItem.AlarmItemAddress, true);
                                switch (Data.DeviceType)
                                {
                                    case AlarmDataType.Bit:
                                        break;
                                    case AlarmDataType.Word:
                                        FlowAndHistoryAlarmFunc.ConditionInit(Pdata,StartItem,Data.DeviceSigntype,false);
                                        DataGridInfos[i].Condition = OperFunc.RefreshOper(Pdata, StartItem.Condition);
                                        break;
                                }
                            }
                        }
                    }
                    break;
                case LibrarySolution.ContinueTypes.Continuous:
                    HistoryAlarmItem StartItem2 = DataGridInfos[0].Tag;
                    bool isEdit2 = false;
                    if (StartItem2.AlarmItemAddress.Device.UseTag)
                    {
                        StartItem2.AlarmItemAddress.Device.UseTag = false;
                        StartItem2.AlarmItemAddress.Device.TagID = -1;
                        StartItem2.AlarmItemAddress.Device.TagGroupKey = -1;
                    }
                    if (!AddressFunc.InvaildCheckAddressData(Pdata, StartItem2.AlarmItemAddress, ref isEdit2)) return;
                    if (CoreBitToWordDeviceChange(CurData, StartItem2))
                    {
                        CalCulAlarmItemAddress();
                    }
                    else
                    {
                        FlowAndHistoryAlarmFunc.ClearALLAddress(Data.DeviceType, DataGridInfos, Data.DeviceSigntype);
                    }
                    break;
            }
        }
       
        /// <summary>
        /// Rewrites FirstItem's address as the matching device of the other data type, and returns
        /// whether it did. The target code is the source code moved between two offset ranges. For
        /// example, a Word BIT16 conversion turns code 21 into 80 + (21 - 16) = 85, and if 85 falls
        /// in the 2-byte area, a Bit conversion maps it back to 16 + (85 - 80) = 21. Nothing in
        /// FirstItem changes unless both device infos are found and the element counts line up.
        /// </summary>
        private bool CoreBitToWordDeviceChange(AlarmDataType DataType, HistoryAlarmItem FirstItem)
        {
            bool ret = false;
            byte dCode = 0;
            switch(DataType)
            {
                case AlarmDataType.Bit:
                    switch (AddressFunc.GetDevCodeArea(FirstItem.AlarmItemAddress.Device.DevCode))
                    {
                        case DeviceCodeArea.Int_2bytes:
                            dCode = (byte)(16 + (FirstItem.AlarmItemAddress.Device.DevCode - 80)); break;
                        case DeviceCodeArea.Int_4bytes:
                            dCode = (byte)(16 + (FirstItem.AlarmItemAddress.Device.DevCode - 112)); break;
                        case DeviceCodeArea.Int_8bytes:
                            dCode = (byte)(16 + (FirstItem.AlarmItemAddress.Device.DevCode - 144)); break;
                    }
                    break;
                case AlarmDataType.Word:
                    switch (Data.WordArea)
                    {
                        case AlarmDeviceType.BIT16:
                            dCode = (byte)(80 + (FirstItem.AlarmItemAddress.Device.DevCode - 16));
                            break;
                        case AlarmDeviceType.BIT32:
                            dCode = (byte)(112 + (FirstItem.AlarmItemAddress.Device.DevCode - 16));
                            break;
                        case AlarmDeviceType.BIT64:
                            dCode = (byte)(144 + (FirstItem.AlarmItemAddress.Device.DevCode - 16));
                            break;
                    }
                    break;
            }
            int Chkey = 0;
            // Looks up device info for the target code. Chkey receives the channel the code
            // belongs to, which the station rules below use.
            PLCDeviceInfo Temp = AddressFunc.GetPLCDeviceInfo(Pdata, dCode, ref Chkey);
            if (Temp == null) return ret;
            AddressData Item = new AddressData();
            Item = sydetro.iasm.Convert.CopyHwCommStruct<AddressData>(FirstItem.AlarmItemAddress);
            if (Item.Device.UseTag)
            {
                Item.Device.UseTag = false;
                Item.Device.TagID = -1;
                Item.Device.TagGroupKey = -1;
            }
            PLCDeviceInfo devInfo = AddressFunc.GetPLCDeviceInfo(Pdata, Item.Device.DevCode, (int)Item.Device.ChannelNo);
            if (devInfo == null) return ret;
                List<PlcElementInfo> PlcInfo= AddressFunc.DevAddressTransPlcElementInfos(devInfo, Item.Device.ChannelNo, Item.Device.DevCode, Item.Device.DevAddress);
            switch (DataType)
            {
                case AlarmDataType.Bit:
                    // A bit device must have exactly one address element more than the word device
                    // it comes from, and a word device one element fewer than its bit source. Any
                    // other shape is rejected before anything is written.
                    if(PlcInfo.Count!=Temp.pElementInfo.Count-1) return ret;
                    break;
                case AlarmDataType.Word:
                    if (PlcInfo.Count-1 != Temp.pElementInfo.Count) return ret;
                    break;
            }
                LibrarySolution.PLCDeviceInfo TempList = new LibrarySolution.PLCDeviceInfo();
                TempList = sydetro.iasm.Convert.CopyHwCommStruct<LibrarySolution.PLCDeviceInfo>(Temp);
                // Station numbers follow the channel found for the new code. Channel 0 uses the
                // target machine's settings; other channels use the device whose ChannelKey
                // matches. A station outside [StationNoMin, StationNoMax) is reset to the minimum,
                // and -1 marks a target without station numbers. For example, with a range of 1 to
                // 32, station 40 and station 32 both become 1.
                FirstItem.AlarmItemAddress.Device.ChannelNo = (byte)Chkey;
                if (Chkey == 0)
                {
                    if (Pdata.TargetMachine.ReferenceComm.UseStationNo)
                    {
                        if (!(Pdata.TargetMachine.ReferenceComm.StationNoMin <= FirstItem.AlarmItemAddress.Device.StationNo &&
                        Pdata.TargetMachine.ReferenceComm.StationNoMax > FirstItem.AlarmItemAddress.Device.StationNo))
                        {
                            FirstItem.AlarmItemAddress.Device.StationNo = (short)Pdata.TargetMachine.ReferenceComm.StationNoMin;
                        }
                    }
                    else
                    {
                        FirstItem.AlarmItemAddress.Device.StationNo = -1;
                    }
                }
                else
                {
                    if (Pdata.TargetDevices.Count > 0)
                    {
                        LibrarySolution.DeviceSetting deviceInfo = Pdata.TargetDevices[Pdata.TargetDevices.FindIndex(data => data.ChannelKey == Chkey)];
                        if (deviceInfo != null)
                        {
                            if (deviceInfo.UseStationNo)
                            {
                                if (!(deviceInfo.StationNoMin <= FirstItem.AlarmItemAddress.Device.StationNo &&
                                deviceInfo.StationNoMax > FirstItem.AlarmItemAddress.Device.StationNo))
                                {
                                    FirstItem.AlarmItemAddress.Device.StationNo = (short)deviceInfo.StationNoMin;
                                }
                            }
                            else
                            {
                                FirstItem.AlarmItemAddress.Device.StationNo = -1;
                            }
                        }
                    }
                }
                FirstItem.AlarmItemAddress.Device.DevCode = dCode;
            switch (DataType)
            {
                case AlarmDataType.Bit:
                    // Going to Bit, the source elements are copied in order and the extra last
                    // element starts at 0. Any value outside the target element's range is
                    // replaced by its range minimum. For example, source values {5, 3} copied into
                    // a three-element target give {5, 3, 0} when all of them fit.
                    for (int i = 0; i < TempList.pElementInfo.Count; i++)
                    {
                            int plcvalue = 0;
                            if (PlcInfo.Count == i)
                            {
                                plcvalue = 0;
                            }
                            else
                            {
                                plcvalue = PlcInfo[i].Value;
                            }
                        if (AddressFunc.MinMaxContainCheck(plcvalue, TempList.pElementInfo[i].pElementRangeMin, TempList.pElementInfo[i].pElementRangeMax))
                        {
                            TempList.pElementInfo[i].Value = plcvalue;
                        }
                        else
                        {
                            TempList.pElementInfo[i].Value = (int)TempList.pElementInfo[i].pElementRangeMin.Min();
                        }
                    }
                    FirstItem.AlarmItemAddress.Device.DevAddress = AddressFunc.PlcElementInfoToReverse(TempList.pElementInfo);
                    break;
                case AlarmDataType.Word:
                    // Going to Word, the target has one element fewer, so the last source element
                    // is dropped. Out-of-range values again fall back to the range minimum.
                    for (int i = 0; i < TempList.pElementInfo.Count; i++)
                    {
                        int plcvalue = PlcInfo[i].Value;
                        if (AddressFunc.MinMaxContainCheck(plcvalue, TempList.pElementInfo[i].pElementRangeMin, TempList.pElementInfo[i].pElementRangeMax))
                        {
                            TempList.pElementInfo[i].Value = plcvalue;
                        }
                        else
                        {
                            TempList.pElementInfo[i].Value = (int)TempList.pElementInfo[i].pElementRangeMin.Min();
                        }
                    }
                    break;
            }

                // Word targets get a fresh condition for the current sign, since the old one was
                // built for the previous device.
                FirstItem.AlarmItemAddress.Device.DevAddress = AddressFunc.PlcElementInfoToReverse(TempList.pElementInfo);
                if (DataType == AlarmDataType.Word) FlowAndHistoryAlarmFunc.ConditionInit(Pdata,FirstItem,Data.DeviceSigntype,false);
                ret = true;
                return ret;
        }

        /// <summary>
        /// Continuous fill for the occurrence count addresses. A copy of row 0's address, with its
        /// tag link dropped, is stepped by 1 for each later row. The first failed step stops the
        /// loop and leaves the remaining rows unchanged. The start is read from Data.Conditions[0]
        /// while the rows come from DataGridInfos, which relies on both lists being aligned.
        /// </summary>
        private void CalCulAlarmOcurrenceCountAddress()
        {
            if (Data.Conditions.Count == 0) return;
            HistoryAlarmItem StartItem = Data.Conditions[0];
            if (StartItem.AlarmOcurrenceCountAddress == null) return;
            if (StartItem.AlarmOcurrenceCountAddress.Device == null) return;
            int DataByte = 1;
            AddressData Source = StartItem.AlarmOcurrenceCountAddress;
            if (AddressFunc.CheckAddressDataOnlyAddress(Pdata, Source))
            {
                AddressData Item = new AddressData();
                Item = sydetro.iasm.Convert.CopyHwCommStruct<AddressData>(Source);
                if (Item.Device.UseTag)
                {
                    Item.Device.UseTag = false;
                    Item.Device.TagID = -1;
                    Item.Device.TagGroupKey = -1;
                }
                PLCDeviceInfo devInfo = AddressFunc.GetPLCDeviceInfo(Pdata, Item.Device.DevCode, (int)Item.Device.ChannelNo);
                if (devInfo != null)
                {
                    List<PlcElementInfo> PlcInfo = AddressFunc.DevAddressTransPlcElementInfos(devInfo, Item.Device.ChannelNo, Item.Device.DevCode, Item.Device.DevAddress);
                        for (int i = 1; i < DataGridInfos.Count; i++)
                        {
                            DataGridinfo Obj = DataGridInfos[i];
                            if (AddressFunc.AddressincreseCalCulFast(Pdata,ref Item,PlcInfo, DataByte)==false) break;
                            AddressData ret = new AddressData();
                            ret = sydetro.iasm.Convert.CopyHwCommStruct<AddressData>(Item);
                            Obj.Tag.AlarmOcurrenceCountAddress = ret;
                            List<string> sb = new List<string>();
                            bool bfirst = true;
                            // Builds the display text from the element values in PlcInfo, the list
                            // given to AddressincreseCalCulFast at each step. When the device sets
                            // bUseFirstElementDisplay, a first element of 0 is shown as empty.
                            // Every other element is formatted with DIsplayname.
                            foreach (PlcElementInfo ele in PlcInfo)
                            {
                                string buf=AddressFunc.DIsplayname((uint)ele.jinso, (uint)ele.Value, ele.bUseZeroFill, ele.bUseSimple, (int)ele.elementLength);
                                if (bfirst)
                                {
                                    uint value = (uint)ele.Value;
                                    if (value == 0)
                                    {
                                        if (devInfo.bUseFirstElementDisplay) sb.Add("");
                                        else sb.Add(buf);
                                    }
                                    else
                                    {
                                        sb.Add(buf);
                                    }
                                    bfirst = false;
                                }
                                else
                                {
                                    sb.Add(buf);
                                }
                            }

                            // The text is the channel, a colon, the station and another colon,
                            // followed by the device name and the formatted elements. When the
                            // station is -1, the text is the channel followed by "::". For
                            // example, channel 0 without a station gives "0::" followed by the
                            // device part.
                            if (Item.Device.StationNo != -1)
                            {
                                Obj.AlarmOcurrenceCountAddress = Item.Device.ChannelNo + ":" + Item.Device.StationNo + ":" +
                                    devInfo.devName + string.Format(devInfo.pElementFormat, sb.ToArray());
                            }
                            else
                            {
                                Obj.AlarmOcurrenceCountAddress = Item.Device.ChannelNo + "::" +
                                    devInfo.devName + string.Format(devInfo.pElementFormat, sb.ToArray());
                            }
                        }
                }
            }
        }



        /// <summary>
        /// Numbers the window screens upward from row 0. With 10 in row 0 and four rows, rows 1 to
        /// 3 get 11, 12 and 13, and the setter copies each value into its Tag. Row 0 keeps its own
        /// value.
        /// </summary>
        private void CalCulWindowScreenNumber()
        {
            if (Data.Conditions.Count == 0) return;
            HistoryAlarmItem StartItem = Data.Conditions[0];
            int LearingValue = StartItem.WindowScreenNumber;
            for (int i = 1; i < DataGridInfos.Count; i++)
            {
                LearingValue++;
                DataGridInfos[i].WindowScreenNumbeer = LearingValue;
            }
        }

        /// <summary>
        /// Numbers the string numbers the same way, and also looks up each row's language text in
        /// the current vector table, row 0 included.
        /// </summary>
        private void CalCulStringNumber()
        {
            if (Data.Conditions.Count == 0) return;
            HistoryAlarmItem StartItem = Data.Conditions[0];
            int LearingValue = StartItem.StringNumber;
            DataGridInfos[0].LangTableText = LanguageFunc.FindResourceData(Pdata, Data.VectorTableKey, LearingValue);
            for (int i = 1; i < DataGridInfos.Count; i++)
            {
                LearingValue++;
                DataGridInfos[i].StringNumber = LearingValue;
                DataGridInfos[i].LangTableText = LanguageFunc.FindResourceData(Pdata, Data.VectorTableKey, LearingValue);
            }
        }
        /// <summary>
        /// The button's DataContext is the row it sits in, so that row goes straight to the address
        /// input helper together with the current modes.
        /// </summary>
        private void AddressClick(object sender, RoutedEventArgs e)
        {
            DataGridinfo item = (sender as FrameworkElement).DataContext as DataGridinfo;
            FlowAndHistoryAlarmFunc.AddressInput(Pdata, item, Data.isDeviceContinue, Data.DeviceType, Data.WordArea);
        }
        /// <summary>
        /// Uses the same row lookup, and passes the row to the word condition input helper.
        /// </summary>
        private void ConditionClick(object sender, RoutedEventArgs e)
        {
                DataGridinfo item = (sender as FrameworkElement).DataContext as DataGridinfo;
                FlowAndHistoryAlarmFunc.WordOperConditionInput(Pdata, item);
        }
        /// <summary>
        /// Opens the device setting dialog for this row's occurrence count address, first creating
        /// empty address objects so the dialog always has a Device to edit. In continuous mode the
        /// row is tagged "SaveCountisNew" = "1" when its shown address is empty. That tag makes
        /// datagridview_CellEditEnding parse the text even if it is unchanged.
        /// </summary>
        private void AddressCounterSaveClick(object sender, RoutedEventArgs e)
        {
            DataGridinfo item = (sender as FrameworkElement).DataContext as DataGridinfo;
            if (item.Tag != null)
            {
                if (item.Tag.AlarmOcurrenceCountAddress == null)
                {
                    item.Tag.AlarmOcurrenceCountAddress = new AddressData();
                    item.Tag.AlarmOcurrenceCountAddress.Device = new DeviceAddress();
                    item.Tag.AlarmOcurrenceCountAddress.AddressType = AddressTargetType.Address;
                }
                if (item.Tag.AlarmOcurrenceCountAddress.Device == null)     item.Tag.AlarmOcurrenceCountAddress.Device = new DeviceAddress();

                LibrarySolution.FrmAddrDeviceSettingEx AddrDst = new LibrarySolution.FrmAddrDeviceSettingEx();
                AddrDst.Owner = System.Windows.Application.Current.MainWindow;
                if (PROJECTDEFINE.ClientMain != null) AddrDst.main = ((MainWindow)PROJECTDEFINE.ClientMain).CONFIG;
                if (Data.isAlarmCountContinue == ContinueTypes.Continuous)
                {
                    if (item.AlarmOcurrenceCountAddress.IsNullOrEmpty())
                        item.SetTag("SaveCountisNew", "1");
                    else
                        item.SetTag("SaveCountisNew", "0");
                }
                // Limits the dialog's choices to integer device areas of 1, 2, 4 and 8 bytes.
                List<LibrarySolution.DeviceCodeArea> DistarceList = new List<LibrarySolution.DeviceCodeArea>();
                DistarceList.Add(LibrarySolution.DeviceCodeArea.Int_1bytes);
                DistarceList.Add(LibrarySolution.DeviceCodeArea.Int_2bytes);
                DistarceList.Add(LibrarySolution.DeviceCodeArea.Int_4bytes);
                DistarceList.Add(LibrarySolution.DeviceCodeArea.Int_8bytes);
                AddrDst.Load(Pdata,
                    item.Tag.AlarmOcurrenceCountAddress.Device, DistarceList
                    );
                // The dialog was given the Tag's own Device object, so on OK only the shown text
                // needs rebuilding.
                if (AddrDst.ShowDialog() == true)
                {
                    item.AlarmOcurrenceCountAddress = AddressFunc.GetAddressDisplay(Pdata, item.Tag.AlarmOcurrenceCountAddress,true);
                }
            }
        }
        /// <summary>
        /// Enter or Tab must not move to the next row in a column that is in continuous mode
        /// (device, window number, string number, count address), because only row 0 is editable
        /// there. If no edit is open, the key is swallowed. If an edit is open, it ends normally
        /// and a queued callback puts the selection and current cell on row 0 of the column stored
        /// in LastColIndex.
        /// </summary>
        private void datagridview_PreviewKeyDown(object sender, System.Windows.Input.KeyEventArgs e)
        {
            //엔터키, Tab키 입력 후 이벤트 종료.
            if (e.Key == System.Windows.Input.Key.Return || e.Key == System.Windows.Input.Key.Return ||  e.Key == System.Windows.Input.Key.Tab)
            {
                if (datagridview.CurrentCell.Column == null) return;
                //Device
                if (datagridview.CurrentCell.Column.DisplayIndex == 1)
                {
                    //연속 일때만 체크함.
                    if (Data.isDeviceContinue == ContinueTypes.Continuous)
                    {
                        //컬럼 종료이벤트가 아직 안탔을 때 리턴해줌.
                        if (!isCellEditMode)
                        {
                            e.Handled = true;
                        }
                        else
                        {
                            // BeginInvokeEx queues the move so it runs after the grid has finished
                            // handling the key.
                            sydetro.ExtensionControl.BeginInvokeEx(datagridview, (System.Action)delegate()
                            {
                                datagridview.SelectedCells.Clear();
                                DataGridCellInfo CurrentCell = new DataGridCellInfo(DataGridInfos[0], datagridview.Columns[LastColIndex]);
                                datagridview.SelectedCells.Add(CurrentCell);
                                datagridview.CurrentCell = CurrentCell;
                            });
                        }
                    }
                }
                //윈도우 번호
                else if (datagridview.CurrentCell.Column.DisplayIndex == 4)
                {
                    // The window number column only counts as continuous while the window detail
                    // option is on; the count address column likewise needs UseAlarmSaveCount.
                    if (Data.UseWindowsDetailShow)
                    {
                        if (Data.isWindowsContinue == ContinueTypes.Continuous)
                        {
                            if (!isCellEditMode)
                            {
                                e.Handled = true;
                            }
                            else
                            {
                                sydetro.ExtensionControl.BeginInvokeEx(datagridview, (System.Action)delegate()
                                {
                                    datagridview.SelectedCells.Clear();
                                    DataGridCellInfo CurrentCell = new DataGridCellInfo(DataGridInfos[0], datagridview.Columns[LastColIndex]);
                                    datagridview.SelectedCells.Add(CurrentCell);
                                    datagridview.CurrentCell = CurrentCell;
                                });
                            }
                        }
                    }

                }
                //문자열 번호
                else if (datagridview.CurrentCell.Column.DisplayIndex == 5)
                {
                    if (Data.isLangTableContinue == ContinueTypes.Continuous)
                    {
                        if (!isCellEditMode)
                        {
                            e.Handled = true;
                        }
                        else
                        {
                            sydetro.ExtensionControl.BeginInvokeEx(datagridview, (System.Action)delegate()
                            {
                                datagridview.SelectedCells.Clear();
                                DataGridCellInfo CurrentCell = new DataGridCellInfo(DataGridInfos[0], datagridview.Columns[LastColIndex]);
                                datagridview.SelectedCells.Add(CurrentCell);
                                datagridview.CurrentCell = CurrentCell;
                            });
                        }
                    }
                }
                //횟수 저장 디바이스
                else if (datagridview.CurrentCell.Column.DisplayIndex == 6)
                {
                    if (Data.UseAlarmSaveCount)
                    {
                        if (Data.isAlarmCountContinue == ContinueTypes.Continuous)
                        {
                            if (!isCellEditMode)
                            {
                                e.Handled = true;
                            }
                            else
                            {
                                sydetro.ExtensionControl.BeginInvokeEx(datagridview, (System.Action)delegate()
                                {
                                    datagridview.SelectedCells.Clear();
                                    DataGridCellInfo CurrentCell = new DataGridCellInfo(DataGridInfos[0], datagridview.Columns[LastColIndex]);
                                    datagridview.SelectedCells.Add(CurrentCell);
                                    datagridview.CurrentCell = CurrentCell;
                                });
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Selects which column EnableColumn recomputes.
        /// </summary>
        private enum EnableTypes
        {
            Device = 0,
            Windows = 1,
            StringNumber = 2,
            SaveDeivce = 3
        }
        /// <summary>
        /// Sets the per-row enabled flag for one column. In continuous mode only row 0 stays
        /// enabled, and in individual mode all rows are. When the feature's use option is off
        /// (window detail, save count), no row is enabled. String numbers have no use option, so
        /// that column is never disabled as a whole.
        /// </summary>
        private void EnableColumn(EnableTypes Type)
        {
            for (int i = 0; i < DataGridInfos.Count; i++)
            {
                DataGridinfo item = DataGridInfos[i];
                switch (Type)
                {
                    case EnableTypes.Device:
                        if (Data.isDeviceContinue == ContinueTypes.Continuous)
                        {
                            if (item.Index == 0) item.isEnableDevice = true;
                            else item.isEnableDevice = false;
                        }
                        else
                        {
                            item.isEnableDevice = true;
                        }
                        break;
                    case EnableTypes.Windows:
                        if (Data.UseWindowsDetailShow)
                        {
                            if (Data.isWindowsContinue == ContinueTypes.Continuous)
                            {
                                if (item.Index == 0) item.isWindowScreenNumbeer = true;
                                else item.isWindowScreenNumbeer = false;
                            }
                            else
                            {
                                item.isWindowScreenNumbeer = true;
                            }
                        }
                        else
                        {
                            item.isWindowScreenNumbeer = false;
                        }
                        break;
                    case EnableTypes.StringNumber:
                        if (Data.isLangTableContinue == ContinueTypes.Continuous)
                        {
                            if (item.Index == 0) item.isStringNumber = true;
                            else item.isStringNumber = false;
                        }
                        else
                        {
                            item.isStringNumber = true;
                        }
                        break;
                    case EnableTypes.SaveDeivce:
                        if (Data.UseAlarmSaveCount)
                        {
                            if (Data.isAlarmCountContinue == ContinueTypes.Continuous)
                            {
                                if (item.Index == 0) item.isEnableAlarmOcurrenceCountAddress = true;
                                else item.isEnableAlarmOcurrenceCountAddress = false;
                            }
                            else
                            {
                                item.isEnableAlarmOcurrenceCountAddress = true;
                            }
                        }
                        else
                        {
                            item.isEnableAlarmOcurrenceCountAddress = false;
                        }
                        break;
                }
            }
        }

        /// <summary>
        /// Applies the same rules as EnableColumn to all four columns of a single row; TransData
        /// uses it when building a row.
        /// </summary>
        private void CoreEnableColumn(ref DataGridinfo ret)
        {
            if (Data.isDeviceContinue == ContinueTypes.Continuous)
            {
                if (ret.Index == 0) ret.isEnableDevice = true;
                else ret.isEnableDevice = false;
            }
            else
            {
                ret.isEnableDevice = true;
            }
            if (Data.isLangTableContinue == ContinueTypes.Continuous)
            {
                if (ret.Index == 0) ret.isStringNumber = true;
                else ret.isStringNumber = false;
            }
            else
            {
                ret.isStringNumber = true;
            }


            if (Data.UseWindowsDetailShow)
            {
                if (Data.isWindowsContinue == ContinueTypes.Continuous)
                {
                    if (ret.Index == 0) ret.isWindowScreenNumbeer = true;
                    else ret.isWindowScreenNumbeer = false;
                }
                else
                {
                    ret.isWindowScreenNumbeer = true;
                }
            }
            else
            {
                ret.isWindowScreenNumbeer = false;
            }
            if (Data.UseAlarmSaveCount)
            {
                if (Data.isAlarmCountContinue == ContinueTypes.Continuous)
                {
                    if (ret.Index == 0) ret.isEnableAlarmOcurrenceCountAddress = true;
                    else ret.isEnableAlarmOcurrenceCountAddress = false;
                }
                else
                {
                    ret.isEnableAlarmOcurrenceCountAddress = true;
                }
            }
            else
            {
                ret.isEnableAlarmOcurrenceCountAddress = false;
            }
        }



        /// <summary>
        /// Builds the row view of a condition item. Bit types set the ON/OFF pair from isBitOn, and
        /// Word types render the condition text. Addresses are shown through GetAddressDisplay, and
        /// the language text is looked up for the string number. Tag is set last, after the
        /// write-through setters have run, so building a row never writes back into the item.
        /// </summary>
        private DataGridinfo TransData(int index, HistoryAlarmItem newitem)
        {
            DataGridinfo ret = new DataGridinfo();
            ret.Index = index;
            ret.AlarmItemAddress = AddressFunc.GetAddressDisplay(Pdata, newitem.AlarmItemAddress, true);

            if (Data.DeviceType == AlarmDataType.Bit)
            {
                if (newitem.isBitOn)
                {
                    ret.IsBiton = true;
                    ret.IsBitOff = false;
                }
                else
                {
                    ret.IsBiton = false;
                    ret.IsBitOff = true;
                }
            }
            else
            {
                ret.Condition = OperFunc.RefreshOper(Pdata, newitem.Condition);
            }
            ret.WindowScreenNumbeer = newitem.WindowScreenNumber;
            ret.StringNumber = newitem.StringNumber;
            ret.AlarmOcurrenceCountAddress = AddressFunc.GetAddressDisplay(Pdata, newitem.AlarmOcurrenceCountAddress,true);
            ret.LangTableText = LanguageFunc.FindResourceData(Pdata, Data.VectorTableKey, newitem.StringNumber);
            CoreEnableColumn(ref ret);
            ret.Tag = newitem;
            return ret;
        }

        /// <summary>
        /// Keys currently stored in TagLists, in sorted order.
        /// </summary>
        public string[] TagKeys { get { return TagLists.Keys.ToArray(); } }
        /// <summary>
        /// Replaces an existing key, or removes it when Data is null. New keys are added even with
        /// a null value, and TagLists is created first if needed.
        /// </summary>
        public void SetTag(string Key, object Data)
        {
            if (TagLists == null) TagLists = new SortedList<string, object>();
            if (TagLists == null) return;
            if (TagLists.ContainsKey(Key))
            {
                TagLists.Remove(Key);
                if (Data != null)
                {
                    TagLists.Add(Key, Data);
                }
            }
            else
            {
                if (TagLists == null) return;
                TagLists.Add(Key, Data);
            }
        }

        /// <summary>
        /// Returns null for a blank or unknown key.
        /// </summary>
        public object GetTag(string Key)
        {
            if (Key.ToTrim() == "") return null;
            object ret = null;
            if (TagLists == null) TagLists = new SortedList<string, object>();
            if (TagLists == null) return ret;
            if (TagLists.ContainsKey(Key)) ret = TagLists[Key];
            return ret;
        }
        /// <summary>
        /// Returns an empty string for a blank, unknown or null-valued key.
        /// </summary>
        public string GetTagString(string Key)
        {
            if (Key.ToTrim() == "") return "";
            object ObjectData = GetTag(Key);
            if (ObjectData == null) return "";
            else return ObjectData.ToString();
        }

        /// <summary>
        /// Rebuilds the table choices from the project's vector font tables, showing each table's
        /// name with its key as the value. If the stored key names no existing table, the first
        /// table is selected so the box does not point at a missing table.
        /// </summary>
        public void RefresLangTable()
        {
            List<sydetro.Type.NameValue> MultiLanguageTableIndexListData = new List<sydetro.Type.NameValue>();
            foreach (ResouceTable item in Pdata.AllResource.VectorFontTables)
            {
                MultiLanguageTableIndexListData.Add(new sydetro.Type.NameValue(item.DisplayName, item.Key.ToString()));
            }
            MultiLanguageTableIndex.ListData = MultiLanguageTableIndexListData;
            if (!LibrarySolution.LanguageFunc.ExistVectorFontResourceTable(Pdata, Data.VectorTableKey))
            {
                if (MultiLanguageTableIndexListData.Count > 0)
                {
                    MultiLanguageTableIndex.Text = MultiLanguageTableIndexListData[0].Value;
                }
            }
        }
        /// <summary>
        /// Looks up each row's language text again; used after the table key changes.
        /// </summary>
        public void RefreshLangRows()
        {
            for (int i = 0; i < DataGridInfos.Count; i++) DataGridInfos[i].LangTableText = LanguageFunc.FindResourceData(Pdata, Data.VectorTableKey, DataGridInfos[i].StringNumber);
        }

        /// <summary>
        /// Shows the zero-based Index as a one-based number; ConvertBack subtracts the 1 again.
        /// </summary>
        private class IndexConvert : System.Windows.Data.IValueConverter
        {
            public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
            {
                int val = value.ToInteger();
                return val + 1;
            }

            public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
            {
                int val = value.ToInteger();
                return val - 1;
            }
        }

        #region 스크롤 처리용
        /// <summary>
        /// Forwards the wheel to the outer scroll viewer at a third of the delta. One notch up
        /// (+120) lowers the offset by 40, moving toward the top, and -120 raises it by 40.
        /// </summary>
        private void datagridview_PreviewMouseWheel(object sender, System.Windows.Input.MouseWheelEventArgs e)
        {
            scmain.ScrollToVerticalOffset(scmain.VerticalOffset - e.Delta / 3);
        }
        #endregion
        /// <summary>
        /// Selects the row whose zero-based Index matches; nothing happens when no row has that
        /// index.
        /// </summary>
        public void SelectRow(int Index)
        {
            foreach (DataGridinfo item in DataGridInfos)
            {
                if (item.Index == Index)
                {
                    datagridview.Focusable=true;
                    datagridview.SelectedItem = item;
                    break;
                }
            }
        }
        /// <summary>
        /// Runs when a cell's editor appears. For the device and count columns, it focuses the
        /// named text box inside the template and selects its text, so typing replaces the old
        /// address. For the string number column, when a table is chosen, it opens the language
        /// picker and stores the chosen number and text on OK.
        /// </summary>
        private void datagridview_PreparingCellForEdit(object sender, DataGridPreparingCellForEditEventArgs e)
        {
            if (e.Column.DisplayIndex == 1)
            {
                System.Windows.Controls.ContentPresenter cp = e.EditingElement as System.Windows.Controls.ContentPresenter;
                System.Windows.DataTemplate dt = cp.ContentTemplate;
                TextBox tB = dt.FindName("_textbox", cp) as TextBox;
                tB.Focus();
                tB.SelectAll();
            }
            else if (e.Column.DisplayIndex == 6)
            {
                System.Windows.Controls.ContentPresenter cp = e.EditingElement as System.Windows.Controls.ContentPresenter;
                System.Windows.DataTemplate dt = cp.ContentTemplate;
                TextBox tB = dt.FindName("_textbox2", cp) as TextBox;
                tB.Focus();
                tB.SelectAll();
            }
            else if (e.Column.DisplayIndex == 5)
            {
                DataGridinfo item = e.Row.Item as DataGridinfo;
                // A table key of 0 skips the picker and leaves the cell as a plain number editor.
                if (Data.VectorTableKey != 0)
                {
                    FrmLanguageSelected FrmLanguageSelecteDst = new FrmLanguageSelected();
                    FrmLanguageSelecteDst.Owner = Window.GetWindow(this);
                    FrmLanguageSelecteDst.Load(Pdata,
                        FrmLanguageSelected.FontTypes.Vector, Data.VectorTableKey, item.StringNumber, false
                    );
                    if (FrmLanguageSelecteDst.ShowDialog() == true)
                    {
                        item.StringNumber = FrmLanguageSelecteDst.CurrentRowIndex;
                        item.LangTableText = LanguageFunc.FindResourceData(Pdata, Data.VectorTableKey, FrmLanguageSelecteDst.CurrentRowIndex);
                    }
                    // Committing right away ends the edit, even when the picker was cancelled, so
                    // datagridview_CellEditEnding renumbers the rows or refreshes the text.
                    datagridview.CommitEdit();
                }
            }
        }

        //셀 수정에 대한 기능을 Tab 및 엔터키 클릭시 문제 발생.
        private void datagridview_BeginningEdit(object sender, DataGridBeginningEditEventArgs e)
        {
            // Paired with the reset at the end of datagridview_CellEditEnding. While this flag is
            // true, PreviewKeyDown lets Enter and Tab through, and MouseDown commits the open
            // cell.
            isCellEditMode = true;
        }

        //셀 수정에 대한 기능을 Tab 및 엔터키 클릭시 문제 발생.
        //텝키 및 엔터키 입렵시 CellEdit Event 발생 => 텝키 및 엔터키 경우 무시처리.
        //사용자가 잘못된 값을 입력한 경우 텝이동시 적용 되지 않도록 수정.
        private void datagridview_CellEditEnding(object sender, DataGridCellEditEndingEventArgs e)
        {
            // Only committed edits are processed. A cancelled edit skips straight to the final
            // bookkeeping, which still records the column and clears isCellEditMode.
            DataGridinfo item = e.Row.Item as DataGridinfo;
            if (e.EditAction == DataGridEditAction.Commit)
            {
                if (e.Column.DisplayIndex == 1)
                {
                    System.Windows.Controls.ContentPresenter cp = e.EditingElement as System.Windows.Controls.ContentPresenter;
                    System.Windows.DataTemplate dt = cp.ContentTemplate;
                    TextBox tB = dt.FindName("_textbox", cp) as TextBox;
                    // CheckisAutoUpdate decides whether the typed text needs a reparse.
                    // DeviceCheck then parses the text into temp for the current data type. Text
                    // that fails to parse is replaced by the row's previous address text.
                    if (FlowAndHistoryAlarmFunc.CheckisAutoUpdate(item, tB.Text))
                    {
                        //기존 같을 때 Update제한.
                        AddressData temp = new AddressData();
                        temp.Device = new DeviceAddress();
                        temp.AddressType = AddressTargetType.Address;
                        if (FlowAndHistoryAlarmFunc.DeviceCheck(tB.Text, ref temp, Data.DeviceType, Pdata, tB.Text, ref temp, true))
                        {
                            switch (Data.DeviceType)
                            {
                                case AlarmDataType.Bit:
                                    item.Tag.AlarmItemAddress = temp;
                                    item.AlarmItemAddress = AddressFunc.GetAddressDisplay(Pdata, temp, true);
                                    if (Data.isDeviceContinue == ContinueTypes.Continuous) CalCulAlarmItemAddress();
                                    break;
                                case AlarmDataType.Word:
                                    byte Size = 0;
                                    switch (Data.WordArea)
                                    {
                                        case AlarmDeviceType.BIT16:
                                            Size = 16;
                                            break;
                                        case AlarmDeviceType.BIT32:
                                            Size = 32;
                                            break;
                                        case AlarmDeviceType.BIT64:
                                            Size = 64;
                                            break;
                                    }
                                    // A word address must support the chosen word size. If it does
                                    // not, continuous mode clears every row, since they all derive
                                    // from row 0, while individual mode empties only this row and
                                    // its text box.
                                    if (!AddressFunc.DeviceSizeSupportCheck(Pdata,temp,Size))
                                    {
                                        if (Data.isDeviceContinue == ContinueTypes.Continuous)
                                        {
                                            FlowAndHistoryAlarmFunc.ClearALLAddress(Data.DeviceType, DataGridInfos, Data.DeviceSigntype);
                                        }
                                        else
                                        {
                                            item.AlarmItemAddress = "";
                                            item.Tag.AlarmItemAddress = new AddressData();
                                            item.Tag.AlarmItemAddress.AddressType = AddressTargetType.Address;
                                            item.Tag.AlarmItemAddress.Device = new DeviceAddress();
                                            tB.Text = item.AlarmItemAddress;
                                        }
                                    }
                                    else
                                    {
                                        item.Tag.AlarmItemAddress = temp;
                                        item.AlarmItemAddress = AddressFunc.GetAddressDisplay(Pdata, temp, true);
                                        switch (Data.DeviceType)
                                        {
                                            case AlarmDataType.Bit:
                                                break;
                                            case AlarmDataType.Word:
                                                // The condition's AddressInfo is pointed at the same
                                                // new address object, so the condition text built by
                                                // RefreshOper names the new device.
                                                if (item.Tag.Condition == null) item.Tag.Condition = new NumberTranser();
                                                if (item.Tag.Condition.AddressInfo == null) item.Tag.Condition.AddressInfo = new LibrarySolution.AddressExtend();
                                                item.Tag.Condition.AddressInfo.Address = item.Tag.AlarmItemAddress;
                                                item.Condition = OperFunc.RefreshOper(Pdata, item.Tag.Condition);
                                                break;
                                        }
                                        if (Data.isDeviceContinue == ContinueTypes.Continuous) CalCulAlarmItemAddress();
                                    }
                                    break;
                            }
                        }
                        else
                        {
                            tB.Text = item.AlarmItemAddress;
                        }
                    }
                }
                else if (e.Column.DisplayIndex == 6)
                {
                    System.Windows.Controls.ContentPresenter cp = e.EditingElement as System.Windows.Controls.ContentPresenter;
                    System.Windows.DataTemplate dt = cp.ContentTemplate;
                    TextBox tB = dt.FindName("_textbox2", cp) as TextBox;

                    // The count address is reparsed when the row is tagged new by
                    // AddressCounterSaveClick, or when the text differs from what is shown.
                    // Parsing accepts bit or word addresses. On failure the previous text is
                    // restored; on success the address is stored and, in continuous mode, the
                    // later rows are refilled.
                    bool isEditFix = false;
                    if (item.GetTagString("SaveCountisNew") == "1")
                    {
                        isEditFix = true;
                    }
                    else
                    {
                        if (tB.Text != item.AlarmOcurrenceCountAddress) isEditFix = true;
                    }
                    if (isEditFix)
                    {
                        AddressData temp = new AddressData();
                        temp.Device = new DeviceAddress();
                        temp.AddressType = AddressTargetType.Address;
                        if (LibrarySolution.AddressFunc.GetStringAddress(Pdata, tB.Text, LibrarySolution.AddressFunc.AddressRange.BitWord, ref temp, true))
                        {
                            item.Tag.AlarmOcurrenceCountAddress = temp;
                            item.AlarmOcurrenceCountAddress = AddressFunc.GetAddressDisplay(Pdata, temp, true);

                            if (Data.isAlarmCountContinue == ContinueTypes.Continuous) CalCulAlarmOcurrenceCountAddress();
                        }
                        else
                        {
                            tB.Text = item.AlarmOcurrenceCountAddress;
                        }
                    }
                }
                //윈도우 번호
                else if (e.Column.DisplayIndex == 4)
                {
                    // Only continuous window numbering needs work here; individual values are left
                    // to the column's binding.
                    if (Data.isWindowsContinue == ContinueTypes.Continuous) CalCulWindowScreenNumber();
                }
                //문자열 번호
                else if (e.Column.DisplayIndex == 5)
                {
                    // Continuous numbering renumbers every row from row 0; otherwise only this
                    // row's language text is looked up for its number.
                    if (Data.isLangTableContinue == ContinueTypes.Continuous) CalCulStringNumber();
                    else
                    {
                        item.LangTableText = LanguageFunc.FindResourceData(Pdata, Data.VectorTableKey, item.StringNumber);
                    }
                }

            }
            // Runs for commits and cancels alike, so the next key or mouse handler sees no open
            // edit and knows which column ended last.
            LastColIndex = e.Column.DisplayIndex;
            isCellEditMode = false;
        }

        //셀 수정에 대한 기능을 Tab 및 엔터키 클릭시 문제 발생.
        private void datagridview_MouseDown(object sender, MouseButtonEventArgs e)
        {
            // A click while a device, word condition, window number or string number cell is being
            // edited commits that cell and leaves edit mode, so its datagridview_CellEditEnding
            // processing runs. Column 6 is not in this list.
            if(isCellEditMode)
            {
                if (datagridview.CurrentCell.Column.DisplayIndex == 1 ||
                    datagridview.CurrentCell.Column.DisplayIndex == 3 ||
                    datagridview.CurrentCell.Column.DisplayIndex == 4 ||
                    datagridview.CurrentCell.Column.DisplayIndex == 5)
                {
                    datagridview.CommitEdit(DataGridEditingUnit.Cell, true);
                }
            }
            
        }
    }
}
