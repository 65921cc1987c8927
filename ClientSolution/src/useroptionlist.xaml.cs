/*
 * Backs an editor panel for one GraphicOptionList. Load binds each input control to a field of
 * that object, and the handlers write every change straight into it, with several of them also
 * reporting the change through EventPropertyChanged. Choosing a display data type shows one of
 * three panels (static values, logging, user admin) and builds that panel only the first time,
 * guarded by one flag per panel. In the static panel, the chosen address area and data type give a
 * byte width and signedness stored as StaticDataType, which the grid's converter and commit
 * handler use to parse and range-check values. Data.StaticDataList holds the values and
 * StaticInfos is a rebuilt view of it bound to the grid, while the SET_ methods apply layout
 * references and a sorted tag store holds arbitrary keyed values.
 */
using sydetro;
using sydetro.Type;
using sydetro.Wpf.Tool.UI;
using LibrarySolution;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using System.Windows.Media;
using static sydetro.iasm;

namespace ClientSolution
{
    /// <summary>
    /// UserOptionList.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class UserOptionList : UserControl
    {
        #region "Data"
        /// <summary>
        /// Project data stored by Load. It is read for the colour picker mode, for the data types
        /// an address supports, and for the logging configuration.
        /// </summary>
        private ProjectData Pdata;
        /// <summary>
        /// The option list being edited. Handlers write into it directly, so an edit reaches the
        /// object as soon as it is made, and this same object is passed to EventPropertyChanged.
        /// </summary>
        private GraphicOptionList Data;
        /// <summary>
        /// Invokes the subscriber, if one is set, with the edited object. The null check lets the
        /// control work with no subscriber attached.
        /// </summary>
        private void FireEventPropertyChanged()
        {
            if (EventPropertyChanged != null) EventPropertyChanged.Invoke(Data);
        }
        /// <summary>
        /// Matches one or more decimal digits and nothing else. "0" and "30" pass, while "", "-1"
        /// and "1.5" fail. \d also accepts non-ASCII Unicode digits, and a null input makes
        /// Regex.IsMatch throw.
        /// </summary>
        private static bool IsNonNegativeInteger(string input)
        {
            string pattern = @"^\d+$";
            return Regex.IsMatch(input, pattern);
        }
        /// <summary>
        /// One row of the static data grid: the 1-based position, the name and the value text, with
        /// TAG pointing at the list entry the row mirrors. Each setter raises PropertyChanged, so
        /// bound cells repaint when a row is changed from code.
        /// </summary>
        private class StaticInfo : INotifyPropertyChanged
        {
            /// <summary>
            /// Link back to the OptionListDataListInfo in Data.StaticDataList. Committed grid edits
            /// are copied through it so they survive the next row rebuild.
            /// </summary>
            public OptionListDataListInfo TAG;

            private int _Index = 0;
            public int Index
            {
                get { return _Index; }
                set { _Index = value; OnPropertyChanged("Index");  }
            }

            private string _Name = "";
            public string Name
            {
                get { return _Name; }
                set { _Name = value; OnPropertyChanged("Name"); }
            }

            private string _Data = "";
            public string Data
            {
                get { return _Data; }
                set { _Data = value; OnPropertyChanged("Data"); }
            }
            
            public event PropertyChangedEventHandler PropertyChanged;

            /// <summary>
            /// Raises the event only when there is a listener, passing the property name the
            /// binding should refresh.
            /// </summary>
            private void OnPropertyChanged(string prop)
            {
                if (PropertyChanged != null)
                    PropertyChanged(this, new PropertyChangedEventArgs(prop));
            }
        }
        /// <summary>
        /// Display converter for the data column. It parses the stored text as the integer type
        /// named by Data.StaticDataType and returns it in decimal. TryParse yields 0 on failure, so
        /// with BYTE1_UNSIGNED the text "12" shows 12 while "300" or "-5" shows 0.
        /// </summary>
        public class ValueCheckConverter : IValueConverter
        {
            /// <summary>
            /// Set by CreateInputTemplate to the control's Data. It is read on every Convert call,
            /// so a new StaticDataType takes effect the next time the cell is converted.
            /// </summary>
            public GraphicOptionList Data;

            public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
            {
                // Empty text is treated as "0", so an empty cell displays 0 instead of being shown
                // blank.
                string rvalue = value.ToString();
                if (rvalue.IsNullOrEmpty()) rvalue = "0";

                string Result = "";
                switch (Data.StaticDataType)
                {
                    case ByteDataType.BYTE1_SIGNED:
                        sbyte tvalue1 = 0;
                        // Text that contains an "H" goes through the hexadecimal parse, and
                        // anything else goes through the decimal parse with thousands separators
                        // allowed.
                        if (rvalue.Contains("H"))
                            sbyte.TryParse(rvalue, System.Globalization.NumberStyles.HexNumber, null, out tvalue1);
                        else
                            sbyte.TryParse(rvalue, System.Globalization.NumberStyles.Number, null, out tvalue1);
                        Result = tvalue1.ToString();
                        break;
                    case ByteDataType.BYTE1_UNSIGNED:
                        byte tvalue2 = 0;
                        if (rvalue.Contains("H"))
                            byte.TryParse(rvalue, System.Globalization.NumberStyles.HexNumber, null, out tvalue2);
                        else
                            byte.TryParse(rvalue, System.Globalization.NumberStyles.Number, null, out tvalue2);
                        Result = tvalue2.ToString();
                        break;
                    case ByteDataType.BYTE2_SIGNED:
                        short tvalue3 = 0;
                        if (rvalue.Contains("H"))
                            short.TryParse(rvalue, System.Globalization.NumberStyles.HexNumber, null, out tvalue3);
                        else
                            short.TryParse(rvalue, System.Globalization.NumberStyles.Number, null, out tvalue3);
                        Result = tvalue3.ToString();
                        break;
                    case ByteDataType.BYTE2_UNSIGNED:
                        ushort tvalue4 = 0;
                        if (rvalue.Contains("H"))
                            ushort.TryParse(rvalue.ReplaceEx("H", ""), System.Globalization.NumberStyles.HexNumber, null, out tvalue4);
                        else
                            ushort.TryParse(rvalue, System.Globalization.NumberStyles.Number, null, out tvalue4);
                        Result = tvalue4.ToString();
                        break;
                    case ByteDataType.BYTE4_SIGNED:
                        int tvalue5 = 0;
                        if (rvalue.Contains("H"))
                            int.TryParse(rvalue, System.Globalization.NumberStyles.HexNumber, null, out tvalue5);
                        else
                            int.TryParse(rvalue, System.Globalization.NumberStyles.Number, null, out tvalue5);
                        Result = tvalue5.ToString();
                        break;
                    case ByteDataType.BYTE4_UNSIGNED:
                        uint tvalue6 = 0;
                        if (rvalue.Contains("H"))
                            uint.TryParse(rvalue, System.Globalization.NumberStyles.HexNumber, null, out tvalue6);
                        else
                            uint.TryParse(rvalue, System.Globalization.NumberStyles.Number, null, out tvalue6);
                        Result = tvalue6.ToString();
                        break;
                    case ByteDataType.BYTE8_SIGNED:
                        long tvalue7 = 0;
                        if (rvalue.Contains("H"))
                            long.TryParse(rvalue, System.Globalization.NumberStyles.HexNumber, null, out tvalue7);
                        else
                            long.TryParse(rvalue, System.Globalization.NumberStyles.Number, null, out tvalue7);
                        Result = tvalue7.ToString();
                        break;
                    case ByteDataType.BYTE8_UNSIGNED:
                        ulong tvalue8 = 0;
                        if (rvalue.Contains("H"))
                            ulong.TryParse(rvalue, System.Globalization.NumberStyles.HexNumber, null, out tvalue8);
                        else
                            ulong.TryParse(rvalue, System.Globalization.NumberStyles.Number, null, out tvalue8);
                        Result = tvalue8.ToString();
                        break;
                    // With StaticDataType None, or any value not listed above, the text is shown
                    // exactly as stored.
                    default:
                        Result = rvalue;
                        break;
                }

                return Result;
            }

            /// <summary>
            /// Text goes back to the source as typed. Numeric and range checking happens in
            /// dgData_CellEditEnding instead.
            /// </summary>
            public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
            {
                return value;
            }
        }

        /// <summary>
        /// Text column whose edit box filters typing. Only digits, or the culture's negative sign
        /// entered on its own, get through, and input method composition is switched off for the
        /// box.
        /// </summary>
        public class DataGriDecimalColumn : DataGridTextColumn
        {
            protected override object PrepareCellForEdit(FrameworkElement editingElement, RoutedEventArgs editingEventArgs)
            {
                // The editing element has to be a TextBox, because tb is used without a null
                // check.
                TextBox tb = editingElement as TextBox;
                InputMethod.SetIsInputMethodEnabled(tb, false);
                // The filter hooks PreviewTextInput, which runs before the TextBox inserts the
                // typed text, so rejected text never appears.
                tb.PreviewTextInput += new TextCompositionEventHandler(OnPreviewTextInput);
                return base.PrepareCellForEdit(editingElement, editingEventArgs);
            }

            private void OnPreviewTextInput(object sender, TextCompositionEventArgs e)
            {
                // Setting Handled to true makes the TextBox discard the input.
                e.Handled = !AreAllValidNumericChars(e.Text);
            }
            /// <summary>
            /// A lone negative sign is accepted as-is; any other input must be all digits. "7"
            /// passes, "-" passes, "-7" arriving as one chunk fails, and "." fails. An empty string
            /// passes because the loop never runs.
            /// </summary>
            private bool AreAllValidNumericChars(string str)
            {
                bool ret = true;
                int length = str.Length;
                if (System.Globalization.NumberFormatInfo.CurrentInfo.NegativeSign != str)
                {
                    for (int i = 0; i < length; i++)
                    {
                        char c = str[i];
                        ret &= Char.IsDigit(c);
                    }
                }

                return ret;
            }
        }
        #endregion

        /// <summary>
        /// Hard cast taken when the control is constructed. If ClientMain holds something other
        /// than a MainWindow, construction throws.
        /// </summary>
        private MainWindow main = (MainWindow)LibrarySolution.PROJECTDEFINE.ClientMain;

        /// <summary>
        /// Assigned by the owner. It receives the edited GraphicOptionList after DisplayType,
        /// DisplayDataType, ListCounter, SelectedColor and grid name edits.
        /// </summary>
        public Action<GraphicOptionList> EventPropertyChanged = null;

        /// <summary>
        /// Each of these three flags starts true and is cleared once its panel is built. Switching
        /// the data type back and forth therefore never attaches handlers or grid columns twice.
        /// </summary>
        private bool isStaticLoad = true;   //최초에 로딩 할때만 로드
        private bool isLoggingDateLoad = true;   //최초에 로딩 할때만 로드
        private bool isUserAdminLoad = true;   //최초에 로딩 할때만 로드
        /// <summary>
        /// Width and signedness chosen by CheckTypes. It starts at None and keeps its last value
        /// whenever CheckTypes computes a width other than 1, 2, 4 or 8.
        /// </summary>
        public ByteDataType NumberType = ByteDataType.None;
        /// <summary>
        /// Rows shown in dgData. RefreshDataGridData clears and refills them from
        /// Data.StaticDataList.
        /// </summary>
        ObservableCollection<StaticInfo> StaticInfos = new ObservableCollection<StaticInfo>();
        /// <summary>
        /// Load hands these lists to their selectors. If a SET_ method replaces one through its ref
        /// argument after Load, the selector keeps the list it already received.
        /// </summary>
        private List<NameValue> DisplayDataTypeListData = COMMCODEINFO.GetCommCodeListNameValue(typeof(OptionListDataTypes));
        private List<NameValue> DisplayTypeListData = COMMCODEINFO.GetCommCodeListNameValue(typeof(OptionListDisplayTypes));
        /// <summary>
        /// Minimum and maximum for ListCounter, 0 to 30 unless SET_GRAPHICOPTIONLIST_LISTCOUNTER
        /// supplies another range.
        /// </summary>
        private double[] ListCounterNumberArea = new double[] { 0, 30 };
        private List<NameValue> UserAdminOrderByListData = COMMCODEINFO.GetCommCodeListNameValue(typeof(OptionListOrderBy));
        /// <summary>
        /// One tooltip shared by the logging panel. LoggingDateLoad attaches it to LoggingIndex,
        /// and LoggingInvaildCheck opens or closes it.
        /// </summary>
        System.Windows.Controls.ToolTip showtooltip = new System.Windows.Controls.ToolTip();
        /// <summary>
        /// Label parts for each logging entry. Index 3 produces the prefix, then "3", then the
        /// suffix, joined with no spaces.
        /// </summary>
        private string Text_Logging = Module.GetAppResource("__SYS_0376", "로깅");
        private string Text_Number = Module.GetAppResource("__SYS_0552", "번");

        /// <summary>
        /// Null until SetTag or GetTag creates it, so reading TagKeys before either call throws.
        /// </summary>
        public SortedList<string, Object> TagLists = null;

        /// <summary>
        /// Construction only builds the XAML tree and hooks visibility. No control is bound to data
        /// until Load runs.
        /// </summary>
        public UserOptionList()
        {
            InitializeComponent();

            //로깅의 유무 체크 이벤트 등록
            this.IsVisibleChanged += new DependencyPropertyChangedEventHandler(UserOptionList_IsVisibleChanged);
        }

        /// <summary>
        /// Must be called before the control is shown or edited, since the handlers and
        /// LoggingInvaildCheck read Pdata and Data. For each control it sets the list or range
        /// first, then the change handler, then the initial text. Attaching the handler before
        /// setting Text means any change notification raised by the initial value is already
        /// handled, for example building the matching data type panel.
        /// </summary>
        public void Load(ProjectData m_Pdata, GraphicOptionList m_Data)
        {
            Pdata = m_Pdata;
            Data = m_Data;

            #region DisplayType
            DisplayType.ListData = DisplayTypeListData;
            DisplayType.EventTextChanged = new Action<TextBoxEx>(e =>
            {
                // The text is the enum's integer value, which is the same form written as the
                // initial Text below.
                Data.DisplayType = (OptionListDisplayTypes)e.Text.ToInteger();
                FireEventPropertyChanged();
            });
            DisplayType.Text = ((int)Data.DisplayType).ToString();
            #endregion

            #region DisplayDatatype
            DisplayDataType.ListData = DisplayDataTypeListData;
            DisplayDataType.EventTextChanged = new Action<TextBoxEx>(e =>
            {
                Data.DisplayDataType = (OptionListDataTypes)e.Text.ToInteger();

                // Exactly one of the three panels becomes visible. A value outside these cases
                // leaves the visibility unchanged but still fires the change event.
                switch (Data.DisplayDataType)
                {
                    case OptionListDataTypes.Static:
                        grstatic.Visibility = Visibility.Visible;
                        grlogging.Visibility = Visibility.Collapsed;
                        gruseradmin.Visibility = Visibility.Collapsed;
                        // The first selection of this type builds its panel. Later selections only
                        // switch visibility.
                        if (isStaticLoad)
                        {
                            StaticLoad();
                            isStaticLoad = false;
                        }
                        // The check runs on every switch, so the logging tooltip is closed
                        // whenever a non-logging type is selected.
                        LoggingInvaildCheck();
                        break;
                    case OptionListDataTypes.LoggingDate:
                        grstatic.Visibility = Visibility.Collapsed;
                        grlogging.Visibility = Visibility.Visible;
                        gruseradmin.Visibility = Visibility.Collapsed;
                        if (isLoggingDateLoad)
                        {
                            LoggingDateLoad();
                            isLoggingDateLoad = false;
                        }
                        LoggingInvaildCheck();
                        break;
                    case OptionListDataTypes.UserAdmin:
                        grstatic.Visibility = Visibility.Collapsed;
                        grlogging.Visibility = Visibility.Collapsed;
                        gruseradmin.Visibility = Visibility.Visible;
                        if (isUserAdminLoad)
                        {
                            UserAdminLoad();
                            isUserAdminLoad = false;
                        }
                        LoggingInvaildCheck();
                        break;
                }

                FireEventPropertyChanged();
            });
            DisplayDataType.Text = ((int)Data.DisplayDataType).ToString();
            #endregion

            #region 컨트롤 타입
            ListCounter.NumberArea = ListCounterNumberArea;
            ListCounter.EventTextChanged = new Action<TextBoxEx>(e =>
            {
                //0도 가능 숫자만
                if (IsNonNegativeInteger(e.Text))
                {
                    Data.ListCounter = e.Text.ToInteger();
                }
                else
                {
                    Data.ListCounter = 1;
                }
                // StaticDataList is resized to the new count only while the static type is
                // selected. Otherwise it keeps its length until the next CheckTypes or count
                // change under the static type.
                if (Data.DisplayDataType == OptionListDataTypes.Static)
                    RefreshDataGridData();
                FireEventPropertyChanged();
            });
            ListCounter.Text = Data.ListCounter.ToString();
            #endregion

            #region 선택된 리스트 색
            // Configures the colour picker from project settings before the handler and the
            // initial colour are set.
            UIControlFunc.SETColorSelectedMode(SelectedColor, Pdata);
            SelectedColor.EventTextChanged = new Action<TextBoxEx>(e =>
            {
                Data.SelectedColor = e.Text.ToStringARGBToColor();
                FireEventPropertyChanged();
            });
            SelectedColor.Text = Data.SelectedColor.ToSystemColorTransMediaColor();
            #endregion
        }

        #region 정적
        /// <summary>
        /// Builds the static panel once: the grid columns, the address picker, the supported data
        /// type list and the signed switch. All three handlers end in CheckTypes, so a change to
        /// the address, the data type or the signedness recomputes the number type and refreshes
        /// the grid.
        /// </summary>
        private void StaticLoad()
        {
            #region 검침서버코드
            StaticDatagridInit();

            // The address picker needs an AddressData to edit, so a missing one is created and
            // stored on Data before Load receives it.
            if (Data.StaticSelectedAddress == null) Data.StaticSelectedAddress = new AddressData();
            StaticSelectedAddress.EventPropertyChanged = new Action<AddressData>(e =>
            {
                 // The supported data types depend on the chosen address. If the lookup returns
                 // null, the rest is skipped and the stored type and grid stay as they were.
                 StaticSelecteAddressDataType.ListData = AddressFunc.DevCountGetSupportDatas(Pdata, e);
                if (StaticSelecteAddressDataType.ListData != null)
                {
                    bool find = false;
                    foreach (var data in StaticSelecteAddressDataType.ListData)
                    {
                        // Compares the stored byte with each entry's Value. If the stored type is
                        // no longer offered, the first entry is selected instead: a stored 4
                        // against values 1 and 2 selects 1.
                        if ((byte)data.Value.ToInteger() == Data.StaticSelecteAddressDataType)
                        {
                            find = true;
                            break;
                        }
                    }
                    if (find)
                    {
                        StaticSelecteAddressDataType.Text = Data.StaticSelecteAddressDataType.ToString();
                    }
                    else
                    {
                        if (StaticSelecteAddressDataType.ListData.Count != 0)
                            StaticSelecteAddressDataType.Text = StaticSelecteAddressDataType.ListData[0].Value;
                    }
                    CheckTypes();
                }
            });
            // Limits the picker to the four device areas whose multipliers CheckTypes knows.
            StaticSelectedAddress.Load(Pdata, Data.StaticSelectedAddress, new List<DeviceCodeArea>()
            {
                    DeviceCodeArea.W_COMM,
                    DeviceCodeArea.D,
                    DeviceCodeArea.R,
                    DeviceCodeArea._MON
                }, false);
            StaticSelecteAddressDataType.EventTextChanged = new Action<TextBoxEx>(e =>
            {
                // Stored as a byte, so the integer from the text is truncated to its low byte; 257
                // becomes 1.
                Data.StaticSelecteAddressDataType = (byte)e.Text.ToInteger();
                CheckTypes();
            });
            UseSigned.EventTextChanged = new Action<TextBoxEx>(e =>
            {
                Data.UseSigned = e.Text.ToBool();
                CheckTypes();
            });
            UseSigned.Text = Data.UseSigned.ToString();
            #endregion
        }

        /// <summary>
        /// Byte width = selected data type × area multiplier, where the multiplier is 1 for W_COMM,
        /// 2 for D, 4 for R and 8 for _MON. Data type 2 in area D gives 4, which is BYTE4_UNSIGNED
        /// when UseSigned is false. Data type 3 in D gives 6, which matches no width and keeps the
        /// previous NumberType.
        /// </summary>
        private void CheckTypes()
        {
            DeviceCodeArea devcodearea = AddressFunc.GetDevCodeArea(Data.StaticSelectedAddress.Device.DevCode);
            int tvalue = Data.StaticSelecteAddressDataType;
            switch (devcodearea)
            {
                case DeviceCodeArea.W_COMM:
                    tvalue = tvalue;
                    break;
                case DeviceCodeArea.D:
                    tvalue = tvalue * 2;
                    break;
                case DeviceCodeArea.R:
                    tvalue = tvalue * 4;
                    break;
                case DeviceCodeArea._MON:
                    tvalue = tvalue * 8;
                    break;
            }
            if (tvalue == 1)
            {
                if (Data.UseSigned) NumberType = ByteDataType.BYTE1_SIGNED; else NumberType = ByteDataType.BYTE1_UNSIGNED;
            }
            else if (tvalue == 2)
            {
                if (Data.UseSigned) NumberType = ByteDataType.BYTE2_SIGNED; else NumberType = ByteDataType.BYTE2_UNSIGNED;
            }
            else if (tvalue == 4)
            {
                if (Data.UseSigned) NumberType = ByteDataType.BYTE4_SIGNED; else NumberType = ByteDataType.BYTE4_UNSIGNED;
            }
            else if (tvalue == 8)
            {
                if (Data.UseSigned) NumberType = ByteDataType.BYTE8_SIGNED; else NumberType = ByteDataType.BYTE8_UNSIGNED;
            }
            // Stored on Data so that the converter, which holds the same Data object, and the
            // commit handler both see the new width.
            Data.StaticDataType = NumberType;

            // Refreshing afterwards rebuilds the rows, so the converter reformats each value under
            // the new type.
            RefreshDataGridData();
        }
        /// <summary>
        /// Makes StaticDataList exactly ListCounter long, either by appending entries holding "0"
        /// or by removing entries from the end, and then rebuilds every grid row from the list. A
        /// count of 5 with 3 entries adds two "0" rows. A count of 3 with 5 entries drops the last
        /// two.
        /// </summary>
        private void RefreshDataGridData()
        {
            int MAX = Data.ListCounter - Data.StaticDataList.Count;
            if (MAX > 0)
            {
                for (int i = 0; i < MAX; i++)
                    Data.StaticDataList.Add(new OptionListDataListInfo() { DataSw = "0" });
            }
            else
            {
                for (int i = 0; i < Math.Abs(MAX); i++)
                {
                    // Stops early when the list empties, which matters if ListCounter is negative
                    // and asks for more removals than there are entries.
                    if (Data.StaticDataList.Count == 0)
                    {
                        break;
                    }
                    Data.StaticDataList.RemoveAt(Data.StaticDataList.Count - 1);
                }
            }

            //데이터그리드 초기화 및 다시 입력
            if (StaticInfos.Count != 0) StaticInfos.Clear();
            for (int i = 0; i < Data.StaticDataList.Count; i++)
            {
                var data = Data.StaticDataList[i];
                // When values are unsigned, any stored value containing a minus sign is reset to
                // "0" in the list entry itself, not only in the row shown.
                if (Data.UseSigned == false)
                {
                    if (data.DataSw.Contains("-"))
                        data.DataSw = "0";
                }
                var temp = new StaticInfo();
                // Index is 1-based for display, so the first entry shows 1.
                temp.Index = i+1;
                temp.Name = data.DisplayData;
                temp.Data = data.DataSw;
                temp.TAG = data;
                StaticInfos.Add(temp);
            }          
        }
        /// <summary>
        /// Adds the columns in the order index, data, name. The edit handlers identify the data
        /// column and the name column by DisplayIndex 1 and 2, so changing this order changes which
        /// column they treat as numeric. User reordering is disabled so those positions stay fixed.
        /// </summary>
        private void StaticDatagridInit()
        {
            DataGridTemplateColumn column1 = new DataGridTemplateColumn();
            column1.HeaderTemplate = DataGridFunc.CreateHeader(Module.GetAppResource("__SYS_0574", "순서"));
            column1.CellTemplate = DataGridFunc.CreateTextBlockDefault("Index");
            column1.Width = new DataGridLength(50, DataGridLengthUnitType.Pixel);
            column1.CanUserReorder = false;
            column1.CanUserResize = true;
            column1.CanUserSort = false;

            // The data column uses the digit-only editor together with the converter bound to this
            // control's Data.
            var column2 = CreateInputTemplate(Module.GetAppResource("__SYS_0575", "데이터"), "Data");
            column2.CanUserReorder = false;
            column2.CanUserResize = true;
            column2.CanUserSort = false;
            
            DataGridTextColumn column3 = new DataGridTextColumn();
            column3.HeaderTemplate = DataGridFunc.CreateHeader(Module.GetAppResource("__SYS_0035", "이름"));
            column3.Binding = new Binding("Name");
            column3.Width = new DataGridLength(1, DataGridLengthUnitType.Star);
            column3.CanUserReorder = false;
            column3.CanUserResize = true;
            column3.CanUserSort = false;
            
            dgData.Columns.Add(column1);
            dgData.Columns.Add(column2);
            dgData.Columns.Add(column3);
            // Because the items source is observable, clearing and refilling StaticInfos updates
            // the grid directly.
            dgData.ItemsSource = StaticInfos;
            // Attached here, and StaticLoad runs only once, so each edit handler is attached
            // exactly once.
            dgData.CellEditEnding += dgData_CellEditEnding;
            dgData.BeginningEdit += dgData_BeginningEdit;
        }

        /// <summary>
        /// Refuses to edit the data and name columns until CheckTypes has produced a number type,
        /// and shows a message instead.
        /// </summary>
        private void dgData_BeginningEdit(object sender, DataGridBeginningEditEventArgs e)
        {
            if (e.Cancel) return;
            if ( e.Column.DisplayIndex == 1 || e.Column.DisplayIndex == 2)
            {
                if (Data.StaticDataType == ByteDataType.None)
                {
                    MessageBoxEx.Show(Module.GetAppResource("__SYS_0576", "데이터 타입을 선택하세요!!"), MessageBoxButton.OK, MessageBoxImage.Hand);
                    e.Cancel = true;
                    return;
                }
            }
        }

        /// <summary>
        /// On commit, a data-column edit must first pass isNumber and then parse within the range
        /// of StaticDataType. On failure, a message shows the allowed range and the editor text is
        /// set back to the row's previous value; with BYTE1_SIGNED, "200" fails and the message
        /// shows -128~127. The resulting text is copied into the row and its list entry. Only name
        /// edits raise EventPropertyChanged.
        /// </summary>
        private void dgData_CellEditEnding(object sender, DataGridCellEditEndingEventArgs e)
        {
            if (e.EditAction == DataGridEditAction.Commit)
            {
                // Rows are StaticInfo because dgData.ItemsSource is StaticInfos.
                StaticInfo currItem = e.Row.Item as StaticInfo;
                var editLogic = e.EditingElement as TextBox;

                if ( e.Column.DisplayIndex == 1 )
                {
                    string rstr = "";

                    if (!editLogic.Text.isNumber())
                    {
                        MessageBoxEx.Show(Module.GetAppResource("__SYS_0577", "입력값이 유효하지 않습니다."), MessageBoxButton.OK, MessageBoxImage.Hand);
                        editLogic.Text = currItem.Data.ToString();
                        return;
                    }
                    // With StaticDataType None no case matches, so the text is accepted after the
                    // isNumber check alone. dgData_BeginningEdit normally blocks editing in that
                    // state.
                    switch (Data.StaticDataType)
                    {
                        case ByteDataType.BYTE1_SIGNED:
                            sbyte tvalue = 0;
                            if (sbyte.TryParse(editLogic.Text, System.Globalization.NumberStyles.Number, null, out tvalue))
                            {
                                
                            }
                            else
                            {
                                string min = "";
                                string max = "";
                                // The {0:D} format writes each bound as a plain integer for the
                                // range text in the message.
                                min = string.Format("{0:D}", sbyte.MinValue);
                                max = string.Format("{0:D}", sbyte.MaxValue);
                                
                                MessageBoxEx.Show(Module.GetAppResource("__SYS_0578", "입력값이 유효하지 않거나 범위를 초과 하였습니다.") + "\r\n(" + min + "~" + max + ")", MessageBoxButton.OK, MessageBoxImage.Hand);
                                editLogic.Text = currItem.Data.ToString();
                                return;
                            }
                            break;
                        case ByteDataType.BYTE1_UNSIGNED:
                            byte tvalue2 = 0;
                            if (byte.TryParse(editLogic.Text, System.Globalization.NumberStyles.Number, null, out tvalue2))
                            {
                            }
                            else
                            {
                                string min = "";
                                string max = "";
                                min = string.Format("{0:D}", byte.MinValue);
                                max = string.Format("{0:D}", byte.MaxValue);

                                MessageBoxEx.Show(Module.GetAppResource("__SYS_0578", "입력값이 유효하지 않거나 범위를 초과 하였습니다.") + "\r\n(" + min + "~" + max + ")", MessageBoxButton.OK, MessageBoxImage.Hand);
                                editLogic.Text = currItem.Data.ToString();
                                return;
                            }
                            break;
                        case ByteDataType.BYTE2_SIGNED:
                            short tvalue3 = 0;
                            if (short.TryParse(editLogic.Text, System.Globalization.NumberStyles.Number, null, out tvalue3))
                            {
                            }
                            else
                            {
                                string min = "";
                                string max = "";
                                min = string.Format("{0:D}", short.MinValue);
                                max = string.Format("{0:D}", short.MaxValue);

                                MessageBoxEx.Show(Module.GetAppResource("__SYS_0578", "입력값이 유효하지 않거나 범위를 초과 하였습니다.") + "\r\n(" + min + "~" + max + ")", MessageBoxButton.OK, MessageBoxImage.Hand);
                                editLogic.Text = currItem.Data.ToString();
                                return;
                            }
                            break;
                        case ByteDataType.BYTE2_UNSIGNED:
                            ushort tvalue4 = 0;
                            if (ushort.TryParse(editLogic.Text, System.Globalization.NumberStyles.Number, null, out tvalue4))
                            {
                            }
                            else
                            {
                                string min = "";
                                string max = "";
                                min = string.Format("{0:D}", ushort.MinValue);
                                max = string.Format("{0:D}", ushort.MaxValue);

                                MessageBoxEx.Show(Module.GetAppResource("__SYS_0578", "입력값이 유효하지 않거나 범위를 초과 하였습니다.") + "\r\n(" + min + "~" + max + ")", MessageBoxButton.OK, MessageBoxImage.Hand);
                                editLogic.Text = currItem.Data.ToString();
                                return;
                            }
                            break;
                        case ByteDataType.BYTE4_SIGNED:
                            int tvalue5 = 0;
                            if (int.TryParse(editLogic.Text, System.Globalization.NumberStyles.Number, null, out tvalue5))
                            {
                            }
                            else
                            {
                                string min = "";
                                string max = "";
                                min = string.Format("{0:D}", int.MinValue);
                                max = string.Format("{0:D}", int.MaxValue);

                                MessageBoxEx.Show(Module.GetAppResource("__SYS_0578", "입력값이 유효하지 않거나 범위를 초과 하였습니다.") + "\r\n(" + min + "~" + max + ")", MessageBoxButton.OK, MessageBoxImage.Hand);
                                editLogic.Text = currItem.Data.ToString();
                                return;
                            }
                            break;
                        case ByteDataType.BYTE4_UNSIGNED:
                            uint tvalue6 = 0;
                            if (uint.TryParse(editLogic.Text, System.Globalization.NumberStyles.Number, null, out tvalue6))
                            {
                            }
                            else
                            {
                                string min = "";
                                string max = "";
                                min = string.Format("{0:D}", uint.MinValue);
                                max = string.Format("{0:D}", uint.MaxValue);

                                MessageBoxEx.Show(Module.GetAppResource("__SYS_0578", "입력값이 유효하지 않거나 범위를 초과 하였습니다.") + "\r\n(" + min + "~" + max + ")", MessageBoxButton.OK, MessageBoxImage.Hand);
                                editLogic.Text = currItem.Data.ToString();
                            }
                            break;
                        case ByteDataType.BYTE8_SIGNED:
                            long tvalue7 = 0;
                            if (long.TryParse(editLogic.Text, System.Globalization.NumberStyles.Number, null, out tvalue7))
                            {
                            }
                            else
                            {
                                string min = "";
                                string max = "";
                                min = string.Format("{0:D}", long.MinValue);
                                max = string.Format("{0:D}", long.MaxValue);

                                MessageBoxEx.Show(Module.GetAppResource("__SYS_0578", "입력값이 유효하지 않거나 범위를 초과 하였습니다.") + "\r\n(" + min + "~" + max + ")", MessageBoxButton.OK, MessageBoxImage.Hand);
                                editLogic.Text = currItem.Data.ToString();
                            }
                            break;
                        case ByteDataType.BYTE8_UNSIGNED:
                            ulong tvalue8 = 0;
                            if (ulong.TryParse(editLogic.Text, System.Globalization.NumberStyles.Number, null, out tvalue8))
                            {
                            }
                            else
                            {
                                string min = "";
                                string max = "";
                                min = string.Format("{0:D}", ulong.MinValue);
                                max = string.Format("{0:D}", ulong.MaxValue);

                                MessageBoxEx.Show(Module.GetAppResource("__SYS_0578", "입력값이 유효하지 않거나 범위를 초과 하였습니다.") + "\r\n(" + min + "~" + max + ")", MessageBoxButton.OK, MessageBoxImage.Hand);
                                editLogic.Text = currItem.Data.ToString();
                            }
                            break;
                    }
                    // Writing to both the row and its list entry keeps the value after
                    // RefreshDataGridData, which rebuilds rows from the list.
                    rstr = editLogic.Text; 
                    currItem.Data = rstr;
                    currItem.TAG.DataSw = rstr;
                }
                else if (e.Column.DisplayIndex == 2 )
                {
                    // A name edit is stored on the list entry so it survives the next row rebuild.
                    currItem.TAG.DisplayData = editLogic.Text;
                    FireEventPropertyChanged();
                }
            }
        }
        /// <summary>
        /// Builds the data column with a two-way binding to bindingName through a
        /// ValueCheckConverter holding this control's Data. That makes it valid only after Load has
        /// set Data, which holds because only StaticLoad calls it.
        /// </summary>
        private DataGriDecimalColumn CreateInputTemplate(string HeaderName, string bindingName)
        {
            DataGriDecimalColumn column = new DataGriDecimalColumn();
            column.CanUserSort = false;
            column.HeaderTemplate = DataGridFunc.CreateHeader(HeaderName);
            column.Width = 200;

            Binding binding = new Binding(bindingName);
            binding.Mode = BindingMode.TwoWay;
            binding.UpdateSourceTrigger = UpdateSourceTrigger.Default;
            // Exceptions thrown while writing back to the source appear as validation errors and
            // raise Validation.Error.
            binding.ValidatesOnExceptions = true;
            binding.NotifyOnValidationError = true;
            ValueCheckConverter converter = new ValueCheckConverter();
            converter.Data = Data;
            binding.Converter = converter;
            column.Binding = binding;

            return column;
        }
        #endregion

        #region 로깅
        /// <summary>
        /// Re-evaluates the logging tooltip whenever visibility changes. Data must already be set
        /// by Load when that happens.
        /// </summary>
        private void UserOptionList_IsVisibleChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            LoggingInvaildCheck();
        }

        /// <summary>
        /// Applies only under the logging type. A null Logging opens the tooltip, a non-empty
        /// LogItems closes it, and an empty LogItems leaves it as it was. Any other display data
        /// type closes it.
        /// </summary>
        private void LoggingInvaildCheck()
        {
            if (Data.DisplayDataType == OptionListDataTypes.LoggingDate)
            {
                bool check = false;
                if (Pdata.Logging != null)
                {
                    if (Pdata.Logging.LogItems.Count == 0) check = false; else check = true;
                }
                else
                {
                    check = true;
                }

                if (check)
                {
                    if (Pdata.Logging != null)
                    {
                        if (Pdata.Logging.LogItems.Count == 0) showtooltip.IsOpen = true; else showtooltip.IsOpen = false;
                    }
                    else
                    {
                        showtooltip.IsOpen = true;
                    }
                }
            }
            else
            {
                showtooltip.IsOpen = false;
            }
        }

        /// <summary>
        /// Builds the logging panel once. It attaches the warning tooltip to the index selector
        /// and, if the project has logging items, fills the selector with them ordered by index.
        /// With no items, the selector gets no list, handler or initial text, and because the panel
        /// is built only once, items added later are not loaded here.
        /// </summary>
        void LoggingDateLoad()
        {
            LoggingIndex.ToolTip = showtooltip;
            showtooltip.PlacementTarget = LoggingIndex;
            showtooltip.Placement = System.Windows.Controls.Primitives.PlacementMode.Right;
            showtooltip.HorizontalOffset = 10;
            showtooltip.Content = new TextBlock() { Text = Module.GetAppResource("__SYS_0579", "할당된 로깅 정보가 없습니다."), Foreground = Brushes.Red };

            if (Pdata.Logging != null)
            {
                if (Pdata.Logging.LogItems.Count != 0)
                {
                    List<NameValue> DataSource = new List<NameValue>();
                    // Each entry shows the built label and carries the raw LoggingIndex as its
                    // value. Index 2 gives the prefix, "2" and the suffix.
                    foreach (var data in Pdata.Logging.LogItems.OrderBy(data => data.LoggingIndex))
                        DataSource.Add(new NameValue(Text_Logging + data.LoggingIndex.ToString() + Text_Number, data.LoggingIndex));

                    LoggingIndex.ListData = DataSource;
                    LoggingIndex.EventTextChanged = new Action<TextBoxEx>(e =>
                    {
                        // Truncated to a byte on storage. This handler does not raise
                        // EventPropertyChanged.
                        Data.LoggingIndex = (byte)e.Text.ToInteger();
                    });
                    LoggingIndex.Text = Data.LoggingIndex.ToString();
                }
            }
        }
        #endregion

        #region 사용자 관리자
        /// <summary>
        /// Builds the user admin panel once: the order-by list plus two boolean switches. Each
        /// writes straight into Data without raising EventPropertyChanged.
        /// </summary>
        void UserAdminLoad()
        {
            UserAdminOrderBy.ListData = UserAdminOrderByListData;
            UserAdminOrderBy.EventTextChanged = new Action<TextBoxEx>(e =>
            {
                Data.UserAdminOrderBy = (OptionListOrderBy)e.Text.ToInteger();
            });
            UserAdminOrderBy.Text = ((int)Data.UserAdminOrderBy).ToString();

            UserRankDisplay.EventTextChanged = new Action<TextBoxEx>(e =>
            {
                Data.UserRankDisplay = e.Text.ToBool();
            });
            UserRankDisplay.Text = Data.UserRankDisplay.ToString();

            UserAdmin.EventTextChanged = new Action<TextBoxEx>(e =>
            {
                Data.UserAdmin = e.Text.ToBool();
            });
            UserAdmin.Text = Data.UserAdmin.ToString();

        }
        #endregion

        #region 태그
        /// <summary>
        /// Keys come back in SortedList order. Reading this before any SetTag or GetTag throws,
        /// because TagLists is still null.
        /// </summary>
        public string[] TagKeys
        {
            get { return this.TagLists.Keys.ToArray(); }
        }

        /// <summary>
        /// 사용자 코드
        /// </summary>
        public void SetTag(string Key, object Data)
        {
            // An existing key is removed first and re-added only when Data is non-null, so passing
            // null deletes a tag. A key not yet present is added even when Data is null.
            if (TagLists == null) TagLists = new SortedList<string, object>();

            if (TagLists.ContainsKey(Key))
            {
                this.TagLists.Remove(Key);
                if (Data != null)
                {
                    this.TagLists.Add(Key, Data);
                }
            }
            else
            {
                //add
                this.TagLists.Add(Key, Data);
            }
        }

        public object GetTag(string Key)
        {
            // A blank key returns null before the store is touched. An unknown key also returns
            // null.
            if (Key.ToTrim() == "") return null;

            object Data = null;

            if (TagLists == null) TagLists = new SortedList<string, object>();

            if (TagLists.ContainsKey(Key))
            {
                Data = TagLists[Key];
            }
            return Data;
        }

        public string GetTagString(string Key)
        {
            // A blank key, a missing key and a stored null all give "". Otherwise the result is
            // the stored object's ToString().
            if (Key.ToTrim() == "") return "";
            object res = GetTag(Key);
            return res == null ? "" : res.ToString();
        }
        #endregion

        #region 사용자 레이아웃 설정
        /// <summary>
        /// With a non-null reference, it may replace the data type list through ref and then lays
        /// out the selector. Any exception is swallowed, so a failing reference can leave the
        /// control unchanged or only partly applied.
        /// </summary>
        public void SET_GRAPHICOPTIONLIST_DISPLAYDATATYPE(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;

                ReferenceFileFunc.RefTrans_Enum(data, ref DisplayDataTypeListData);
                ReferenceFileFunc.LayoutControl(DisplayDataType, data);
            }
            catch { }
        }

        /// <summary>
        /// Same pattern for the display type list and its selector, with failures swallowed.
        /// </summary>
        public void SET_GRAPHICOPTIONLIST_DISPLAYTYPE(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;

                ReferenceFileFunc.RefTrans_Enum(data, ref DisplayTypeListData);
                ReferenceFileFunc.LayoutControl(DisplayType, data);
            }
            catch { }
        }

        public void SET_GRAPHICOPTIONLIST_LISTCOUNTER(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;

                // The returned range replaces ListCounterNumberArea. If this is called after Load
                // and returns a new array, ListCounter keeps the array it was given in Load.
                ListCounterNumberArea = ReferenceFileFunc.RefTarns_Range(data, ListCounterNumberArea);
                ReferenceFileFunc.LayoutControl(ListCounter, data);
            }
            catch { }
        }

        /// <summary>
        /// Applies only layout, since the signed switch has no list to translate.
        /// </summary>
        public void SET_GRAPHICOPTIONLIST_USESIGNED(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;

                ReferenceFileFunc.LayoutControl(UseSigned, data);
            }
            catch { }
        }

        /// <summary>
        /// Same pattern for the order-by list and its selector, with failures swallowed.
        /// </summary>
        public void SET_GRAPHICOPTIONLIST_USERADMINORDERBY(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;

                ReferenceFileFunc.RefTrans_Enum(data, ref UserAdminOrderByListData);
                ReferenceFileFunc.LayoutControl(UserAdminOrderBy, data);
            }
            catch { }
        }

        /// <summary>
        /// Applies only layout, like the signed switch.
        /// </summary>
        public void SET_GRAPHICOPTIONLIST_USERADMIN(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;

                ReferenceFileFunc.LayoutControl(UserAdmin, data);
            }
            catch { }
        }
        #endregion
    }
}
