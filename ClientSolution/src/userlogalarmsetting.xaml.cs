/*
 * Edits the table settings of a GraphicLogAlarm through three tabs, writing each editor change
 * directly into the object passed to Load. Load stores the project data, the alarm object and the
 * reference map, then selects the first tab; TabItem_Selected attaches each editor's
 * EventTextChanged handler and sets its Text every time a tab is selected. A change in column
 * count keeps ColumnWidth and ColumnHeaderText at ColumnNumber entries, and above two columns
 * keeps ColumnDisplayInfos at one entry per column from the third on. The header tab builds one
 * header editor per column. The public SET_ methods apply a ReferenceStruct to narrow a range,
 * trim a choice list or change the layout of one editor. Ranges and choice lists are read only
 * when the first tab is selected, so they must be set before that selection to take effect.
 */
using LibrarySolution;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using sydetro;
using sydetro.Type;
using sydetro.Wpf.Tool;
using sydetro.Wpf.Tool.UI;

namespace ClientSolution
{
    /// <summary>
    /// UserLogAlarmSetting.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class UserLogAlarmSetting : UserControl
    {
        public UserLogAlarmSetting()
        {
            InitializeComponent();
        }


        /// <summary>
        /// Raises EventPropertyChanged with the edited alarm object. Only the column count, row
        /// count, line colour and line thickness handlers call it, so other edits change Data
        /// without notifying listeners.
        /// </summary>
        void FireEventPropertyChanged()
        {
            if (EventPropertyChanged != null)
                EventPropertyChanged(Data);
        }

        /// <summary>
        /// An explicit cast that runs when the control is constructed, so a ClientMain of any other
        /// non-null type throws at that point.
        /// </summary>
        MainWindow main = (MainWindow)PROJECTDEFINE.ClientMain;
        #region 로컬 변수 선언
        // 지역변수
        ProjectData Pdata = null;
        /// <summary>
        /// The object being edited; every handler writes into its Table, so changes reach the
        /// caller's instance without a separate save step.
        /// </summary>
        GraphicLogAlarm Data = null;
        /// <summary>
        /// Reference map kept only to pass on to the display settings editor when the third tab is
        /// selected.
        /// </summary>
        SortedList<string, ReferenceStruct> DrawDataRefs = null;

        // 이벤트 선언
        public Action<GraphicLogAlarm> EventPropertyChanged = null;
        #endregion
        #region 로컬 함수(메소드) 선언 - 초기화 함수 선언


        /// <summary>
        /// Must run before any tab is selected, because every handler dereferences Data and Pdata
        /// without a null check.
        /// </summary>
        public void Load(ProjectData m_Pdata, GraphicLogAlarm m_Data, SortedList<string, ReferenceStruct> m_DrawDataRefs)
        {

            Data = m_Data;
            Pdata = m_Pdata;
            DrawDataRefs = m_DrawDataRefs;

            // The first tab's editors are filled only in TabItem_Selected, so selecting it here is
            // what brings the loaded values onto the screen.
            tab1.IsSelected = true;
        }
        #endregion

        /// <summary>
        /// Resizes ColumnWidth to exactly ColumnNumber entries: it keeps existing widths by
        /// position and gives each new column 50. For example, widths [80, 120] with ColumnNumber 4
        /// become [80, 120, 50, 50], and with ColumnNumber 1 they become [80].
        /// </summary>
        private void CustomColumnRefresh()
        {
            // The widths are copied before the list is cleared, because the loop below refills the
            // list from this copy.
            double[] arr = Data.Table.ColumnWidth.ToArray();
            if (Data.Table.ColumnWidth.Count != 0)
                Data.Table.ColumnWidth.Clear();
            for (int i = 0; i < Data.Table.ColumnNumber; i++)
            {
                double width = 0;
                if (arr.Length > i)
                    width = arr[i];
                else
                    width = 50;
                Data.Table.ColumnWidth.Add(width);
            }
        }

        /// <summary>
        /// Runs on each tab selection and re-attaches all handlers for that tab, replacing any
        /// attached earlier, so the editors always act on the current Data.
        /// </summary>
        private void TabItem_Selected(object sender, RoutedEventArgs e)
        {
            TabItem selectTab = sender as TabItem;
            if(selectTab == tab1)
            {
                //Range
                if (Data.Table.ColumnWidth.Count != 0)
                    CustomColumnRefresh();

                // The column count editor gets the fixed pair 2 and 50 as its NumberArea; unlike
                // the row and thickness pairs, no SET_ method can change it.
                ColumnNumber.NumberArea = new double[] { 2, 50 };
                // A column count change rebuilds three parallel lists so that each index still
                // refers to the same column. Existing entries are kept by position, and a shorter
                // count drops entries from the end.
                ColumnNumber.EventTextChanged = new Action<TextBoxEx>(ex =>
                {
                    Data.Table.ColumnNumber = ExtensionString.ToInteger(ex.Text);

                    CustomColumnRefresh();

                    // Same copy, clear and refill pattern as CustomColumnRefresh. A new column
                    // header starts with an empty StaticText. For example, five headers with a new
                    // count of 3 keep the first three.
                    TableHeaderSetting[] arr = Data.Table.ColumnHeaderText.ToArray();
                    if (Data.Table.ColumnHeaderText.Count != 0)
                        Data.Table.ColumnHeaderText.Clear();
                    for (int i = 0; i < Data.Table.ColumnNumber; i++)
                    {
                        if(arr.Length > i)
                            Data.Table.ColumnHeaderText.Add(arr[i]);
                        else
                            Data.Table.ColumnHeaderText.Add(new TableHeaderSetting() { StaticText = "" });
                    }

                    // Display infos start at column index 2, so ColumnNumber 5 gives three
                    // entries, the old ones taken from positions 0 to 2. At two columns or fewer
                    // this list is left as it is, not cleared.
                    if (Data.Table.ColumnNumber > 2)
                    {
                        LogTableNumberDisplay[] arrnumberpoint = Data.Table.ColumnDisplayInfos.ToArray();
                        if (Data.Table.ColumnDisplayInfos.Count != 0)
                            Data.Table.ColumnDisplayInfos.Clear();
                        for (int i = 2; i < Data.Table.ColumnNumber; i++)
                        {
                            if (arrnumberpoint.Length > i - 2)
                                Data.Table.ColumnDisplayInfos.Add(arrnumberpoint[i - 2]);
                            else
                                Data.Table.ColumnDisplayInfos.Add(new LogTableNumberDisplay() { LogIndex = 0, NumberDisplay = new NumberExpressionType() });
                        }
                    }
                    FireEventPropertyChanged();
                });
                ColumnNumber.Text = Data.Table.ColumnNumber.ToString();

                // Reads the field at selection time, so a range set later by
                // SET_GRAPHICLOGALARM_ROWNUMBER applies only from the next selection of this tab.
                RowNumber.NumberArea = RowNumberNumberArea;
                RowNumber.EventTextChanged = new Action<TextBoxEx>(ex =>
                {
                    Data.Table.RowNumber = ExtensionString.ToInteger(ex.Text);
                    FireEventPropertyChanged();
                });
                RowNumber.Text = Data.Table.RowNumber.ToString();

                // The choice list may have been trimmed by SET_GRAPHICLOGALARM_SORTDATA; the
                // chosen item's text is converted back to the enum as an integer.
                SortData.ListData = SortDataListData;
                SortData.EventTextChanged = new Action<TextBoxEx>(ex =>
                {
                    Data.Table.SortData = (LoggingTrendDisplayOrder)ExtensionString.ToInteger(ex.Text);
                });
                SortData.Text = ((int)Data.Table.SortData).ToString();

                // Column 0 holds the arise time. Enabling it sizes that column to fit the current
                // time formatted with AriseDateTimeDisplay in the alarm's CharDisplay, and
                // disabling it sets the width to 0. Before the control is loaded, nothing is
                // stored, not even the flag.
                Usearise.EventTextChanged = new Action<TextBoxEx>(ex =>
                {
                    if (!IsLoaded) return;
                    Data.Table.Usearise = ExtensionString.ToBool(ex.Text);
                    if (Data.Table.Usearise)
                    {
                        // Writes by index, so ColumnWidth must already hold at least one entry.
                        // CustomColumnRefresh afterwards brings the list to ColumnNumber entries.
                        Data.Table.ColumnWidth[0] = TableFunc.CrateTextWidth(DisplayFunc.DisplayDateTime(DateTime.Now, Data.Table.AriseDateTimeDisplay), Data.CharDisplay);
                        CustomColumnRefresh();
                    }
                    else
                    {
                        Data.Table.ColumnWidth[0] = 0;
                        CustomColumnRefresh();
                    }
                });
                Usearise.Text = Data.Table.Usearise.ToString();

                // Column 3 holds the repair time. Unlike the arise handler, the flag is stored
                // before the IsLoaded check, so only the width change waits until the control is
                // loaded.
                UseRepair.EventTextChanged = new Action<TextBoxEx>(ex =>
                {
                    Data.Table.UseRepair = ExtensionString.ToBool(ex.Text);
                    if (!IsLoaded) return;
                    if (Data.Table.UseRepair)
                    {
                        Data.Table.ColumnWidth[3] = TableFunc.CrateTextWidth(DisplayFunc.DisplayDateTime(DateTime.Now, Data.Table.RepairDateTimeDisplay), Data.CharDisplay);
                        CustomColumnRefresh();
                    }
                    else
                    {
                        Data.Table.ColumnWidth[3] = 0;
                        CustomColumnRefresh();
                    }
                });
                UseRepair.Text = Data.Table.UseRepair.ToString();

                // Column 4 holds the confirm time; it follows the same pattern as the repair
                // handler, using ComfirmDateTimeDisplay.
                UseComfirm.EventTextChanged = new Action<TextBoxEx>(ex =>
                {
                    Data.Table.UseComfirm = ExtensionString.ToBool(ex.Text);
                    if (!IsLoaded) return;
                    if (Data.Table.UseComfirm)
                    {
                        Data.Table.ColumnWidth[4] = TableFunc.CrateTextWidth(DisplayFunc.DisplayDateTime(DateTime.Now, Data.Table.ComfirmDateTimeDisplay), Data.CharDisplay);
                        CustomColumnRefresh();
                    }
                    else
                    {
                        Data.Table.ColumnWidth[4] = 0;
                        CustomColumnRefresh();
                    }
                });
                UseComfirm.Text = Data.Table.UseComfirm.ToString();

                // Column 2 holds the group. It has no text to measure, so enabling it gives a
                // fixed width of 50 and disabling it gives 0.
                UseGroup.EventTextChanged = new Action<TextBoxEx>(ex =>
                {
                    Data.Table.UseGroup = ExtensionString.ToBool(ex.Text);
                    if (!IsLoaded) return;
                    if (Data.Table.UseGroup)
                    {
                        Data.Table.ColumnWidth[2] = 50;
                        CustomColumnRefresh();
                    }
                    else
                    {
                        Data.Table.ColumnWidth[2] = 0;
                        CustomColumnRefresh();
                    }
                });
                UseGroup.Text = Data.Table.UseGroup.ToString();

                // Colour values go into the model as ARGB text converted to a colour, and the
                // stored colour is converted back to text for display.
                UIControlFunc.SETColorSelectedMode(TableLineColor, Pdata);
                TableLineColor.EventTextChanged = new Action<TextBoxEx>(ex =>
                {
                    Data.Table.TableLineColor = ExtensionDrawing.ToStringARGBToColor(ex.Text);
                    FireEventPropertyChanged();
                });
                TableLineColor.Text = ExtensionDrawing.ToSystemColorTransMediaColor(Data.Table.TableLineColor);


                // Reads the field at selection time, so SET_GRAPHICLOGALARM_TABLELINETHICKNESS
                // must run before this tab is selected to change the range.
                TableLineThickness.NumberArea = TableLineThicknessNumberArea;
                TableLineThickness.EventTextChanged = new Action<TextBoxEx>(ex =>
                {
                    Data.Table.TableLineThickness = ExtensionString.ToInteger(ex.Text);
                    FireEventPropertyChanged();
                });
                TableLineThickness.Text = Data.Table.TableLineThickness.ToString();


                // The X and Y editors are enabled only while the option is on. Turning it off
                // leaves the stored positions in place.
                UseDetailWindowsLocation.EventTextChanged = new Action<TextBoxEx>(ex =>
                {
                    Data.Table.UseDetailWindowsLocation = ExtensionString.ToBool(ex.Text);
                    DetailWindowsXPos.IsEnabled = Data.Table.UseDetailWindowsLocation;
                    DetailWindowsYPos.IsEnabled = Data.Table.UseDetailWindowsLocation;

                    if (Data.Table.UseDetailWindowsLocation)
                    {
                        // A missing position is created as a static word value with an empty byte
                        // list, so the X and Y editors always receive an object to edit.
                        if (Data.Table.DetailWindowsXPos == null)
                        {
                            Data.Table.DetailWindowsXPos = new NumberData();
                            Data.Table.DetailWindowsXPos.ValueType = NumberValueType.Static;
                            Data.Table.DetailWindowsXPos.StaticValueType = ByteDataType.word;
                            Data.Table.DetailWindowsXPos.StaticValue = new sydetro.Type.HwCommList<byte>();
                        }
                        if (Data.Table.DetailWindowsYPos == null)
                        {
                            Data.Table.DetailWindowsYPos = new NumberData();
                            Data.Table.DetailWindowsYPos.ValueType = NumberValueType.Static;
                            Data.Table.DetailWindowsYPos.StaticValueType = ByteDataType.word;
                            Data.Table.DetailWindowsYPos.StaticValue = new sydetro.Type.HwCommList<byte>();
                        }
                        // Both position editors are loaded with the same value type list and the
                        // same four device code areas.
                        DetailWindowsXPos.Load(Pdata, Data.Table.DetailWindowsXPos, new List<NumberValueType>() { NumberValueType.Device }, new List<DeviceCodeArea>() { ME01Resource.PLCData.VS, ME01Resource.PLCData.DS, ME01Resource.PLCData.ES, ME01Resource.PLCData.MS });
                        DetailWindowsYPos.Load(Pdata, Data.Table.DetailWindowsYPos, new List<NumberValueType>() { NumberValueType.Device }, new List<DeviceCodeArea>() { ME01Resource.PLCData.VS, ME01Resource.PLCData.DS, ME01Resource.PLCData.ES, ME01Resource.PLCData.MS });
                    }
                    else
                    {

                    }
                });
                UseDetailWindowsLocation.Text = Data.Table.UseDetailWindowsLocation.ToString();


                // The repair and confirm type lists may have been trimmed by their SET_ methods
                // before this tab was selected.
                LogAlramRepairType.ListData = LogAlramRepairTypeListData;
                LogAlramRepairType.EventTextChanged = new Action<TextBoxEx>(ex =>
                {
                    Data.Table.LogAlramRepairType = (LogAlramRepairTypes)ExtensionString.ToInteger(ex.Text);
                });
                LogAlramRepairType.Text = ExtensionObject.ToInteger(Data.Table.LogAlramRepairType).ToString();

                LogAlramConfirmType.ListData = LogAlramConfirmTypeListData;
                LogAlramConfirmType.EventTextChanged = new Action<TextBoxEx>(ex =>
                {
                    Data.Table.LogAlramConfirmType = (LogAlramConfirmTypes)ExtensionString.ToInteger(ex.Text);
                });
                LogAlramConfirmType.Text = ExtensionObject.ToInteger(Data.Table.LogAlramConfirmType).ToString();
                // The group list is built from the project's alarm groups. Each entry shows the
                // group name and stores the group's AlarmGroupID, so AlarmGroupindex holds an ID,
                // not a list position.
                UseAlarmGroupTarget.EventTextChanged = new Action<TextBoxEx>(ex =>
                {
                    Data.Table.UseAlarmGroupTarget = ExtensionString.ToBool(ex.Text);
                    if (Data.Table.UseAlarmGroupTarget == true)
                    {
                        AlarmGroupindex.IsEnabled = true;
                        // With no groups defined, the list and its handler are left as they were;
                        // only the editor's enabled state changes.
                        if (Pdata.HistoryAlarm.GroupData.Count == 0)
                        {

                        }
                        else
                        {
                            List<NameValue> dataList = new List<NameValue>();
                            foreach (HistoryAlarmGroup tag in Pdata.HistoryAlarm.GroupData)
                            {
                                dataList.Add(new NameValue(tag.GroupName, tag.AlarmGroupID.ToString()));
                            }
                            AlarmGroupindex.ListData = dataList;
                            AlarmGroupindex.EventTextChanged = new Action<TextBoxEx>(grindex =>
                            {
                                Data.Table.AlarmGroupindex = grindex.Text.ToInteger();
                            });
                            if (dataList != null && dataList.Count != 0)
                            {
                                // A stored ID that is no longer among the groups is replaced in
                                // the editor by the first group's ID.
                                if (dataList.Exists(Check => Check.Value.ToInteger() == Data.Table.AlarmGroupindex) == true)
                                {
                                    AlarmGroupindex.Text = Data.Table.AlarmGroupindex.ToString();
                                }
                                else
                                {
                                    AlarmGroupindex.Text = dataList[0].Value;
                                }
                            }
                        }

                    }
                    else
                    {
                        // Disabling the option only disables the editor; the stored group ID is
                        // kept.
                        AlarmGroupindex.IsEnabled = false;
                    }
                });
                
                UseAlarmGroupTarget.Text = Data.Table.UseAlarmGroupTarget.ToString();
            }
            else if (selectTab == tab2)
            {
                // The header editors are rebuilt each time this tab is selected, so they reflect
                // column count and column flag changes made on the first tab.
                HeaderColumninit();
                UseHeaderCheckbox.EventTextChanged = new Action<TextBoxEx>(ex =>
                {
                    Data.Table.IsUseHeader = ExtensionString.ToBool(ex.Text);
                    if (Data.Table.IsUseHeader)
                        SpHeaderText.IsEnabled = true;
                    else
                        SpHeaderText.IsEnabled = false;
                });
                UseHeaderCheckbox.Text = Data.Table.IsUseHeader.ToString();
                // Any header type other than Text selects the resource radio button.
                if (Data.Table.HeaderType == TableHeaderTitleTypes.Text)
                {

                    rbtext.IsChecked = true;
                    rbresource.IsChecked = false;
                }
                else
                {
                    rbtext.IsChecked = false;
                    rbresource.IsChecked = true;
                }
            }
            else if (selectTab == tab3)
                userdisplaySetting.Load(Pdata, Data.Table, DrawDataRefs);
        }

        /// <summary>
        /// Ignored before the control is loaded. After that, switching header type rebuilds every
        /// header editor in the new mode.
        /// </summary>
        private void rbCheckedRun(object sender, RoutedEventArgs e)
        {
            if (!IsLoaded) return;
            RadioButton rb = sender as RadioButton;
            if (rb == rbtext)
                Data.Table.HeaderType = TableHeaderTitleTypes.Text;
            else if (rb == rbresource)
                Data.Table.HeaderType = TableHeaderTitleTypes.Resource;
            HeaderColumninit();

        }

        /// <summary>
        /// Builds one header editor per column in SpHeaderText. It reads ColumnHeaderText[i] for
        /// every i below ColumnNumber, so it relies on that list having at least ColumnNumber
        /// entries, which the column count handler keeps. When the list is empty, the existing
        /// editors are left untouched.
        /// </summary>
        private void HeaderColumninit()
        {
            if (Data.Table.ColumnHeaderText.Count != 0)
            {
                if (SpHeaderText.Children.Count != 0)
                    SpHeaderText.Children.Clear();
                for (int i = 0; i < Data.Table.ColumnNumber; i++)
                {
                    bool layouteditMode = true;
                    TableHeaderSetting info = Data.Table.ColumnHeaderText[i];
                    Headeritem.itemtypes type = Headeritem.itemtypes.Text;
                    if (Data.Table.HeaderType == TableHeaderTitleTypes.Resource)
                        type = Headeritem.itemtypes.Resource;
                    else
                        type = Headeritem.itemtypes.Text;

                    // Columns 0 to 4 get resource titles with built-in fallback text. Any column
                    // past index 4 gets an empty title.
                    string titlearea = "";
                    if (i == 0)
                        titlearea = sydetro.iasm.Module.GetAppResource("__SYS_0012", "발생");
                    else if (i == 1)
                        titlearea = sydetro.iasm.Module.GetAppResource("__SYS_0013", "메시지");
                    else if (i == 2)
                        titlearea = sydetro.iasm.Module.GetAppResource("__SYS_0014", "그룹");
                    else if (i == 3)
                        titlearea = sydetro.iasm.Module.GetAppResource("__SYS_0015", "복구");
                    else if (i == 4)
                        titlearea = sydetro.iasm.Module.GetAppResource("__SYS_0097", "확인");

                    Headeritem item = new Headeritem(titlearea, info, Pdata, layouteditMode, type);

                    // Any header edit rebuilds the whole ColumnHeaderText list from all editors in
                    // panel order, including collapsed ones. This keeps list positions aligned
                    // with column indices.
                    item.EventTextChange = new Action<TableHeaderSetting>(ex =>
                    {
                        if (Data.Table.ColumnHeaderText.Count != 0)
                            Data.Table.ColumnHeaderText.Clear();
                        foreach (Headeritem t in SpHeaderText.Children)
                        {
                            Data.Table.ColumnHeaderText.Add(t.info);
                        }

                    });
                    // Headers are hidden with the same flags that set column widths to 0: arise
                    // for 0, group for 2, repair for 3 and confirm for 4. Column 1 is always
                    // shown.
                    if (i == 0)
                    {
                        if (!Data.Table.Usearise)
                            item.Visibility = Visibility.Collapsed;
                    }
                    else if (i == 1)
                    {

                    }
                    else if (i == 2)
                    {
                        if (!Data.Table.UseGroup)
                            item.Visibility = Visibility.Collapsed;
                    }
                    else if (i == 3)
                    {
                        if (!Data.Table.UseRepair)
                            item.Visibility = Visibility.Collapsed;
                    }
                    else if (i == 4)
                    {
                        if (!Data.Table.UseComfirm)
                            item.Visibility = Visibility.Collapsed;
                    }
                     
                    
                    SpHeaderText.Children.Add(item);
                }
            }
        }


        #region 레퍼런스 설정

        #region 헤더
        /// <summary>
        /// Looked up once, when the control is constructed.
        /// </summary>
        string HeaderTitle = sydetro.iasm.Module.GetAppResource("__SYS_0837", "머리글");
        /// <summary>
        /// Keeps only the values in RangeOrList that are valid header title codes, each once, and
        /// hides the radio button of any type not kept. An empty RangeOrList changes nothing, and
        /// any exception ends the method without being reported.
        /// </summary>
        public void SET_GRAPHICLOGALARM_ISCOLUMNRESOURCETEXT(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;

                if (data.RangeOrList.Count != 0)
                {
                    List<NameValue> dataList = COMMCODEINFO.GetCommCodeListNameValue(typeof(TableHeaderTitleTypes));
                    List<TableHeaderTitleTypes> setable = new List<TableHeaderTitleTypes>();
                    foreach (int CheckData in data.RangeOrList)
                    {
                        if (dataList.Exists(Cdata => Cdata.Value.ToInteger() == CheckData) == true)
                        {
                            if (setable.Exists(Cdata => (int)Cdata == CheckData) == false)
                                setable.Add((TableHeaderTitleTypes)CheckData);
                        }

                    }

                    // A type not listed hides its radio button. When neither type is listed, the whole
                    // header group is hidden.
                    if (setable.Exists(Cdata => Cdata == TableHeaderTitleTypes.Resource) == false)
                        rbresource.Visibility = Visibility.Collapsed;
                    if (setable.Exists(Cdata => Cdata == TableHeaderTitleTypes.Text) == false)
                        rbtext.Visibility = Visibility.Collapsed;
                    // This method only ever collapses the radio buttons and never makes them
                    // visible again, so the group is shown only while at least one button is still
                    // visible.
                    if (rbresource.Visibility == Visibility.Collapsed && rbtext.Visibility == Visibility.Collapsed)
                    {
                        grHeader.Visibility = Visibility.Collapsed;
                    }
                    else
                    {
                        grHeader.Visibility = Visibility.Visible;
                    }
                }
            }
            catch
            {

            }
        }

        #endregion
        #region 행 수

        /// <summary>
        /// Range pair for the row count editor. It is replaced by the reference data and read when
        /// the first tab is selected.
        /// </summary>
        double[] RowNumberNumberArea = new double[] { 1, 50 };
        /// <summary>
        /// Like every SET_ method here, it returns on null and drops any exception. It replaces the
        /// stored range, then applies the reference's layout settings to the row count editor.
        /// </summary>
        public void SET_GRAPHICLOGALARM_ROWNUMBER(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;

                RowNumberNumberArea = ReferenceFileFunc.RefTarns_Range(data, RowNumberNumberArea);
                ReferenceFileFunc.LayoutControl(RowNumber, data);
            }
            catch
            {

            }
        }
        #endregion
        #region 정렬
        /// <summary>
        /// Built once from the enum's code list. SET_GRAPHICLOGALARM_SORTDATA may replace it
        /// through the ref parameter before the first tab uses it.
        /// </summary>
        private List<NameValue> SortDataListData = COMMCODEINFO.GetCommCodeListNameValue(typeof(LoggingTrendDisplayOrder));
        public void SET_GRAPHICLOGALARM_SORTDATA(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;

                ReferenceFileFunc.RefTrans_Enum(data, ref SortDataListData);
                ReferenceFileFunc.LayoutControl(SortData, data);
            }
            catch
            {

            }
        }
        #endregion
        #region 라인컬러
        /// <summary>
        /// Changes only the layout of the colour editor; the colour values it offers are not
        /// limited here.
        /// </summary>
        public void SET_GRAPHICLOGALARM_TABLELINECOLOR(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;

                ReferenceFileFunc.LayoutControl(TableLineColor, data);
            }
            catch
            {

            }
        }
        #endregion
        #region 선 굵기
        /// <summary>
        /// Range pair for the line thickness editor, replaceable through the reference data in the
        /// same way as the row range.
        /// </summary>
        double[] TableLineThicknessNumberArea = new double[] { 0, 20 };
        public void SET_GRAPHICLOGALARM_TABLELINETHICKNESS(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;

                TableLineThicknessNumberArea = ReferenceFileFunc.RefTarns_Range(data, TableLineThicknessNumberArea);
                ReferenceFileFunc.LayoutControl(TableLineThickness, data);
            }
            catch
            {

            }
        }
        #endregion
        #region 상세창 위치 사용
        /// <summary>
        /// Applies the layout to the whole group box that holds the detail window location
        /// settings, not to a single editor.
        /// </summary>
        public void SET_GRAPHICLOGALARM_DETAILWINDOWSLOCATION_GROUPBOX(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;

                ReferenceFileFunc.LayoutControl(grDetailWindowsLocation, data);
            }
            catch
            {

            }
        }
        public void SET_GRAPHICLOGALARM_USEDETAILWINDOWSLOCATION(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;

                ReferenceFileFunc.LayoutControl(UseDetailWindowsLocation, data);
            }
            catch
            {

            }
        }
        #endregion
        #region 상세창 위치 X
        /// <summary>
        /// Passed on to the X position editor, which applies the value type reference itself.
        /// </summary>
        public void SET_GRAPHICLOGALARM_DETAILWINDOWSLOCATION_X_DATAGETDELAY_VALUETYPE(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;

                DetailWindowsXPos.SET_VALUETYPE(data);
            }
            catch
            {

            }
        }
        public void SET_GRAPHICLOGALARM_DETAILWINDOWSLOCATION_X_DATAGETDELAY_VALUETYPE_STATICVALUE(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;

                DetailWindowsXPos.SET_VALUETYPE_STATICVALUE(data);
            }
            catch
            {

            }
        }
        #endregion
        #region 상세창위치 Y
        /// <summary>
        /// Passed on to the Y position editor; mirrors the X methods.
        /// </summary>
        public void SET_GRAPHICLOGALARM_DETAILWINDOWSLOCATION_Y_DATAGETDELAY_VALUETYPE(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;

                DetailWindowsYPos.SET_VALUETYPE(data);
            }
            catch
            {

            }
        }
        public void SET_GRAPHICLOGALARM_DETAILWINDOWSLOCATION_Y_DATAGETDELAY_VALUETYPE_STATICVALUE(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;

                DetailWindowsYPos.SET_VALUETYPE_STATICVALUE(data);
            }
            catch
            {

            }
        }
        #endregion
        #region 레파 종류 
        /// <summary>
        /// Repair type choices, trimmed through the ref parameter before the first tab is selected.
        /// </summary>
        private List<NameValue> LogAlramRepairTypeListData = COMMCODEINFO.GetCommCodeListNameValue(typeof(LogAlramRepairTypes));
        public void SET_GRAPHICLOGALARM_LOGALRAMREPAIRTYPE(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;

                ReferenceFileFunc.RefTrans_Enum(data, ref LogAlramRepairTypeListData);
                ReferenceFileFunc.LayoutControl(LogAlramRepairType, data);
            }
            catch
            {

            }
        }
        #endregion
        #region 확인 종류
        /// <summary>
        /// Confirm type choices, handled in the same way as the repair list.
        /// </summary>
        private List<NameValue> LogAlramConfirmTypeListData = COMMCODEINFO.GetCommCodeListNameValue(typeof(LogAlramConfirmTypes));
        public void SET_GRAPHICLOGALARM_LOGALRAMCONFIRMTYPE(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;

                ReferenceFileFunc.RefTrans_Enum(data, ref LogAlramConfirmTypeListData);
                ReferenceFileFunc.LayoutControl(LogAlramConfirmType, data);
            }
            catch
            {

            }
        }
        #endregion
        #region 그룹 참조 사용
        /// <summary>
        /// Changes only the layout of the option's editor; the group list is still built when the
        /// option is turned on.
        /// </summary>
        public void SET_GRAPHICLOGALARM_USEALARMGROUPTARGET(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;

                ReferenceFileFunc.LayoutControl(UseAlarmGroupTarget, data);
            }
            catch
            {

            }
        }
        #endregion
        #region 그룹 참조
        /// <summary>
        /// Applies the layout to the group selector, whose enabled state is also changed by the
        /// group option handler.
        /// </summary>
        public void SET_GRAPHICLOGALARM_ALARMGROUPINDEX(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;

                ReferenceFileFunc.LayoutControl(AlarmGroupindex, data);
            }
            catch
            {

            }
        }
        #endregion
        #region 사용 발생
        /// <summary>
        /// Changes only the layout of the arise column editor; the column width handling stays in
        /// its change handler.
        /// </summary>
        public void SET_GRAPHICLOGALARM_USEARISE(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;

                ReferenceFileFunc.LayoutControl(Usearise, data);
            }
            catch
            {

            }
        }
        #endregion
        #region 사용 그룹
        public void SET_GRAPHICLOGALARM_USEGROUP(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;

                ReferenceFileFunc.LayoutControl(UseGroup, data);
            }
            catch
            {

            }
        }
        #endregion
        #region 사용 복구
        /// <summary>
        /// Changes only the layout of the repair column editor, in the same way as the other column
        /// option setters.
        /// </summary>
        public void SET_GRAPHICLOGALARM_USEREPAIR(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;

                ReferenceFileFunc.LayoutControl(UseRepair, data);
            }
            catch
            {

            }
        }
        #endregion
        #region 사용 확인
        public void SET_GRAPHICLOGALARM_USECOMFIRM(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;

                ReferenceFileFunc.LayoutControl(UseComfirm, data);
            }
            catch
            {

            }
        }
        #endregion
        #endregion
    }
}
