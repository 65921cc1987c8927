/*
 * Edits the table settings of a GraphicLogTable in a tabbed settings panel. Load stores the
 * project, the table and its reference list, and fills the logging-number picker. Each tab's
 * controls are wired when that tab is selected: tab1 holds the layout and line settings, tab2 the
 * column headers, and tab3 hands off to DisplaySetting. Most handlers write straight into
 * DrawData.TableSetting and then raise EventPropertyChanged. The SET_GRAPHICLOGTABLE_ methods take
 * reference entries that narrow the input ranges, trim the option lists or lay out single
 * controls.
 */
using sydetro;
using sydetro.Type;
using sydetro.Wpf.Tool;
using sydetro.Wpf.Tool.UI;
using LibrarySolution;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;

namespace ClientSolution
{
    /// <summary>
    /// UserLogTableSetting.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class UserLogTableSetting : UserControl
    {
        private ProjectData Pdata = null;
        private GraphicLogTable DrawData = null;
        private SortedList<string, ReferenceStruct> DrawDataRef = null;

        private MainWindow main = (MainWindow)PROJECTDEFINE.ClientMain;
        /// <summary>
        /// Receives the edited table after layout, line or column-count changes. SortData and
        /// UseNumberDisplay edits do not raise it.
        /// </summary>
        public Action<GraphicLogTable> EventPropertyChanged = null;
        void FireEventPropertyChanged()
        {
            if (EventPropertyChanged != null) EventPropertyChanged(DrawData);
        }
        private string HeaderTitle = iasm.Module.GetAppResource("__SYS_0837", "머리글");
        private string Text_Logging = iasm.Module.GetAppResource("__SYS_0376", "로깅");
        private string Text_Number = iasm.Module.GetAppResource("__SYS_0552", "번");
        /// <summary>
        /// Each of these arrays is a pair handed to a control's NumberArea. The
        /// SET_GRAPHICLOGTABLE_ methods may replace the defaults, and the new values reach the
        /// controls the next time tab1 is selected.
        /// </summary>
        private double[] RowNumberNumberArea = new double[] { 1, 50 };
        private double[] ColumnNumberNumberArea = new double[] { 2, 50 };
        /// <summary>
        /// Sort-order choices taken from the LoggingTrendDisplayOrder codes.
        /// SET_GRAPHICLOGTABLE_SORTDATA may replace this list before tab1 is shown.
        /// </summary>
        private List<NameValue> SortDataListData = COMMCODEINFO.GetCommCodeListNameValue(typeof(LoggingTrendDisplayOrder));
        private double[] TableLineThicknessNumberArea = new double[] { 0, 20 };

        public UserLogTableSetting()
        {
            InitializeComponent();
            IsVisibleChanged += UserLogTableSetting_IsVisibleChanged;
        }

        /// <summary>
        /// This handler reads Pdata, so Load must have run before the control's visibility first
        /// changes. The tbstate notice shows only while the project has no logging items.
        /// </summary>
        private void UserLogTableSetting_IsVisibleChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            if (Pdata.Logging.LogItems.Count == 0) tbstate.Visibility = Visibility.Visible;
            else tbstate.Visibility = Visibility.Collapsed;
        }

        public void Load(ProjectData m_Pdata, GraphicLogTable m_DrawData, SortedList<string, ReferenceStruct> m_DrawDataRef)
        {
            DrawData = m_DrawData;
            Pdata = m_Pdata;
            DrawDataRef = m_DrawDataRef;
            // Builds one picker entry per logging item, sorted by LoggingIndex. Each entry shows
            // the logging text followed by the index and carries the index as its value.
            List<NameValue> logItemNames = new List<NameValue>();
            foreach (var item in Pdata.Logging.LogItems.OrderBy(data => data.LoggingIndex))
            {
                logItemNames.Add(new NameValue(Text_Logging + (item.LoggingIndex), item.LoggingIndex));
            }
            txtexLogNumber.ListData = logItemNames;
            txtexLogNumber.EventTextChanged = (e) =>
            {
                // The picked value is cast to byte, so the index is kept in one byte.
                DrawData.LoggingIndex = (byte)e.Text.ToInteger();
                LoggingItem logitem = Pdata.Logging.LogItems.Find(Check => Check.LoggingIndex == DrawData.LoggingIndex);
                if (logitem != null)
                {
                    if (logitem.DefaultSetting != null)
                    {
                        // Keeps each value column's LogIndex within 1..DeviceCount of the chosen
                        // logging item. For example, with DeviceCount 4, a column at LogIndex 6 is
                        // reset to 1, while one at 3 keeps its value. Nothing is changed when the
                        // item or its DefaultSetting is missing.
                        double[] limitColcount = new double[] { 1, logitem.DefaultSetting.DeviceCount };
                        for (int i = 0; i < DrawData.TableSetting.ColumnDisplayInfos.Count; i++)
                        {
                            var num = DrawData.TableSetting.ColumnDisplayInfos[i];
                            if (limitColcount[0] <= num.LogIndex && limitColcount[1] >= num.LogIndex)
                            {

                            }
                            else
                            {
                                num.LogIndex = (byte)limitColcount[0];
                            }
                        }
                    }
                }
                // Tab3 is reloaded here only while it is showing, because selecting tab3 later
                // loads it anyway.
                if (tab3.IsSelected) DisplaySetting.Load(Pdata, DrawData, DrawDataRef);
            };

            // Restores the stored logging index if the project still has it, or else falls back to
            // the lowest index. With no logging items the picker text is left unset.
            if (logItemNames.Exists(Check => Check.Value.ToInteger() == DrawData.LoggingIndex))
            {
                txtexLogNumber.Text = DrawData.LoggingIndex + "";
            }
            else
            {
                if (logItemNames.Count != 0) txtexLogNumber.Text = logItemNames[0].Value;
            }
            tab1.IsSelected = true;
        }
        private void TabItem_Selected(object sender, RoutedEventArgs e)
        {
            TabItem ti = sender as TabItem;
            // The handlers are assigned with "=", so selecting tab1 again replaces them instead of
            // stacking up more handlers.
            if (ti == tab1)
            {
                // The column count's lower limit here is 3, whatever the first element of
                // ColumnNumberNumberArea holds. Only the upper limit comes from the configurable
                // range.
                ColumnNumber.NumberArea = new double[] { 3, ColumnNumberNumberArea[1] };
                ColumnNumber.EventTextChanged = (ex) =>
                {
                    DrawData.TableSetting.ColumnNumber = ex.Text.ToInteger();

                    // Rebuilds ColumnWidth to match the new column count and keeps the old widths
                    // where they exist. A new column copies the third old width if there was one,
                    // or else keeps the width of the column before it. Example: old {50,120,80}
                    // with 5 columns gives {50,120,80,80,80}, and old {50,120} with 4 columns
                    // gives {50,120,120,120}. Widths are cut to whole numbers, and when there were
                    // no old widths every column gets 0.
                    double[] saveColumnWidth = DrawData.TableSetting.ColumnWidth.ToArray();
                    if (DrawData.TableSetting.ColumnWidth.Count != 0) DrawData.TableSetting.ColumnWidth.Clear();

                    double width = 0;
                    for (int i = 0; i < DrawData.TableSetting.ColumnNumber; i++)
                    {
                        if (saveColumnWidth.Length > i) width = (int)saveColumnWidth[i];
                        else
                        {
                            if (i >= 2 && saveColumnWidth.Length > 2)
                                width = (int)saveColumnWidth[2];
                        }

                        DrawData.TableSetting.ColumnWidth.Add(width);
                    }

                    // Header entries are kept by position. Each added column gets a text made of
                    // the value resource plus i-1, so the column at i=3 gets the suffix 2.
                    TableHeaderSetting[] saveInfo = DrawData.TableSetting.ColumnHeaderText.ToArray();
                    if (DrawData.TableSetting.ColumnHeaderText.Count != 0) DrawData.TableSetting.ColumnHeaderText.Clear();
                    for (int i = 0; i < DrawData.TableSetting.ColumnNumber; i++)
                    {
                        if (saveInfo.Length > i) DrawData.TableSetting.ColumnHeaderText.Add(saveInfo[i]);
                        else
                        {
                            int num = i - 1;
                            var txt = iasm.Module.GetAppResource("__SYS_0019", "값") + num;
                            DrawData.TableSetting.ColumnHeaderText.Add(
                                  new TableHeaderSetting
                                  {
                                      StaticText = txt
                                  }
                              );
                        }
                    }

                    // Display infos cover only the columns after the first two, so their count is
                    // ColumnNumber-2. Existing infos are kept by position, and new ones start at
                    // LogIndex 1 with an integer digit setting from Init_NumberCheck, using 3 as
                    // its last argument. A count of 2 or less clears them all.
                    if (DrawData.TableSetting.ColumnNumber > 2)
                    {
                        LogTableNumberDisplay[] saveInfo1 = DrawData.TableSetting.ColumnDisplayInfos.ToArray();
                        if (DrawData.TableSetting.ColumnDisplayInfos.Count != 0) DrawData.TableSetting.ColumnDisplayInfos.Clear();
                        for (int i = 0; i < DrawData.TableSetting.ColumnNumber - 2; i++)
                        {
                            if (saveInfo1.Length > i) DrawData.TableSetting.ColumnDisplayInfos.Add(saveInfo1[i]);
                            else
                                DrawData.TableSetting.ColumnDisplayInfos.Add(new LogTableNumberDisplay
                                {
                                    LogIndex = 1,
                                    NumberDisplay = new NumberExpressionType
                                    {
                                        IntegerNumber = (uint)PropertySetFunc.Init_NumberCheck(ReferenceFileFunc.GRAPHICLOGTABLE_DISPLAYTYPE_INTEGERNUMBER,
                                            DrawDataRef,
                                       3)
                                    }
                                });
                        }
                    }
                    else
                    {
                        if (DrawData.TableSetting.ColumnDisplayInfos.Count != 0) DrawData.TableSetting.ColumnDisplayInfos.Clear();
                    }
                    FireEventPropertyChanged();
                };
                ColumnNumber.Text = DrawData.TableSetting.ColumnNumber + "";

                RowNumber.NumberArea = RowNumberNumberArea;
                RowNumber.EventTextChanged = (ex) =>
                {
                    DrawData.TableSetting.RowNumber = ex.Text.ToInteger();
                    FireEventPropertyChanged();
                };
                RowNumber.Text = DrawData.TableSetting.RowNumber + "";

                SortData.ListData = SortDataListData;
                SortData.EventTextChanged = (ex) =>
                {
                    DrawData.TableSetting.SortData = (LoggingTrendDisplayOrder)ex.Text.ToInteger();
                };
                SortData.Text = ((int)DrawData.TableSetting.SortData) + "";

                UIControlFunc.SETColorSelectedMode(TableLineColor, Pdata);
                TableLineColor.EventTextChanged = (ex) =>
                {
                    DrawData.TableSetting.TableLineColor = ex.Text.ToStringARGBToColor();
                    FireEventPropertyChanged();
                };
                TableLineColor.Text = DrawData.TableSetting.TableLineColor.ToSystemColorTransMediaColor();

                TableLineThickness.NumberArea = TableLineThicknessNumberArea;
                TableLineThickness.EventTextChanged = (ex) =>
                {
                    DrawData.TableSetting.TableLineThickness = ex.Text.ToInteger();
                    FireEventPropertyChanged();
                };
                TableLineThickness.Text = DrawData.TableSetting.TableLineThickness + "";

                UseNumberDisplay.EventTextChanged = (ex) =>
                {
                    DrawData.TableSetting.UseNumberDisplay = ex.Text.ToBool();
                    if (DrawData.TableSetting.UseNumberDisplay)
                    {
                        // ColumnWidth[0] is the first column's width: 50 while the number column
                        // is shown, 0 while it is hidden. The write is skipped before the control
                        // has loaded, and it expects ColumnWidth to hold at least one entry.
                        if (!IsLoaded) return;
                        DrawData.TableSetting.ColumnWidth[0] = 50;
                    }
                    else
                    {
                        if (!IsLoaded) return;
                        DrawData.TableSetting.ColumnWidth[0] = 0;
                    }
                };
                UseNumberDisplay.Text = DrawData.TableSetting.UseNumberDisplay + "";

                // Passes the reference entries for each date-time option to datetimeinfo before it
                // loads the table's DateTimeDisplay.
                datetimeinfo.SET_DATETIMETYPE(ReferenceFileFunc.GetRefInfo(DrawDataRef, ReferenceFileFunc.GRAPHICLOGTABLE_DATETIMETYPE));
                datetimeinfo.SET_DISPLAYDATETYPE(ReferenceFileFunc.GetRefInfo(DrawDataRef, ReferenceFileFunc.GRAPHICLOGTABLE_DISPLAYDATETYPE));
                datetimeinfo.SET_DISPLAYTIMETYPE(ReferenceFileFunc.GetRefInfo(DrawDataRef, ReferenceFileFunc.GRAPHICLOGTABLE_DISPLAYTIMETYPE));
                datetimeinfo.SET_ISDAY(ReferenceFileFunc.GetRefInfo(DrawDataRef, ReferenceFileFunc.GRAPHICLOGTABLE_ISDAY));
                datetimeinfo.SET_ISZEROFILL(ReferenceFileFunc.GetRefInfo(DrawDataRef, ReferenceFileFunc.GRAPHICLOGTABLE_ISZEROFILL));

                datetimeinfo.Load(DrawData.TableSetting.DateTimeDisplay);
            }
            else if (ti == tab2)
            {
                HeaderColumninit();

                // Reflects the stored header type in the two radio buttons. Any type other than
                // Text is shown as Resource.
                if (DrawData.TableSetting.HeaderType == TableHeaderTitleTypes.Text)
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
            else if (ti == tab3)
            {
                DisplaySetting.Load(Pdata, DrawData, DrawDataRef);
            }
        }
        private void rbCheckedRun(object sender, RoutedEventArgs e)
        {
            // Checks raised before the control has loaded are ignored. Otherwise the chosen header
            // type is stored and the header editors are rebuilt so they use the matching item
            // type.
            if (!IsLoaded) return;
            RadioButton rb = sender as RadioButton;
            if (rb == rbtext) DrawData.TableSetting.HeaderType = TableHeaderTitleTypes.Text;
            else if (rb == rbresource) DrawData.TableSetting.HeaderType = TableHeaderTitleTypes.Resource;
            HeaderColumninit();
        }
        /// <summary>
        /// Rebuilds SpHeaderText with one Headeritem per column, labelled by position: the first,
        /// the second, and then every value column. It reads ColumnHeaderText[i] for each column,
        /// so that list must hold at least ColumnNumber entries. Nothing is rebuilt while the list
        /// is empty. Only the last editor gets usenext set to true.
        /// </summary>
        private void HeaderColumninit()
        {
            if (DrawData.TableSetting.ColumnHeaderText.Count != 0)
            {
                if (SpHeaderText.Children.Count != 0) SpHeaderText.Children.Clear();
                for (int i = 0; i < DrawData.TableSetting.ColumnNumber; i++)
                {
                    bool usenext = false;
                    if (i == DrawData.TableSetting.ColumnNumber - 1) usenext = true;
                    TableHeaderSetting saveinfo = DrawData.TableSetting.ColumnHeaderText[i];
                    Headeritem.itemtypes itemtype = Headeritem.itemtypes.Text;
                    if (DrawData.TableSetting.HeaderType == TableHeaderTitleTypes.Resource) itemtype = Headeritem.itemtypes.Resource;
                    else itemtype = Headeritem.itemtypes.Text;
                    string label = "";
                    if (i == 0) label = iasm.Module.GetAppResource("__SYS_0017", "번호");
                    else if (i == 1) label = iasm.Module.GetAppResource("__SYS_0018", "날짜");
                    else label = iasm.Module.GetAppResource("__SYS_0019", "값");
                    Headeritem hi = new Headeritem(label, saveinfo, Pdata, usenext, itemtype);

                    hi.EventTextChange = (ex) =>
                    {
                        // Any edit rewrites the whole ColumnHeaderText from every editor, in the
                        // order they sit in the panel. The hidden first editor is included too,
                        // which keeps each header aligned with its column index.
                        if (DrawData.TableSetting.ColumnHeaderText.Count != 0) DrawData.TableSetting.ColumnHeaderText.Clear();
                        foreach (Headeritem item in SpHeaderText.Children)
                        {
                            DrawData.TableSetting.ColumnHeaderText.Add(item.info);
                        }
                    };

                    if (i == 0)
                    {
                        // The first column's header editor is hidden while the number column is
                        // turned off.
                        if (!DrawData.TableSetting.UseNumberDisplay) hi.Visibility = Visibility.Collapsed;
                    }

                    SpHeaderText.Children.Add(hi);
                }
            }
        }

        /// <summary>
        /// Keeps only those RangeOrList values that are defined TableHeaderTitleTypes codes, with
        /// no repeats. A radio button whose type is not in that set is collapsed, and the header
        /// group is collapsed when both buttons are. An empty RangeOrList changes nothing, and this
        /// method never makes a radio button visible again. Any exception is caught and ignored.
        /// </summary>
        public void SET_GRAPHICLOGTABLE_ISCOLUMNRESOURCETEXT(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;
                if (data.RangeOrList.Count != 0)
                {
                    List<NameValue> list = COMMCODEINFO.GetCommCodeListNameValue(typeof(TableHeaderTitleTypes));
                    List<TableHeaderTitleTypes> newEnumCheck = new List<TableHeaderTitleTypes>();

                    foreach (var CheckData in data.RangeOrList)
                    {
                        if (list.Exists(Cdata => Cdata.Value.ToInteger() == CheckData))
                        {
                            if (!newEnumCheck.Exists(Cdata => (int)Cdata == (int)CheckData))
                                newEnumCheck.Add((TableHeaderTitleTypes)CheckData);
                        }
                    }

                    if (!newEnumCheck.Exists(Cdata => Cdata == TableHeaderTitleTypes.Resource))
                        rbresource.Visibility = Visibility.Collapsed;
                    if (!newEnumCheck.Exists(Cdata => Cdata == TableHeaderTitleTypes.Text))
                        rbtext.Visibility = Visibility.Collapsed;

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
            catch (Exception ex) { }
        }
        public void SET_GRAPHICLOGTABLE_ROWNUMBER(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;
                // Narrows the row-count range through RefTarns_Range and lays out the RowNumber
                // control. RowNumber picks up the new range when tab1 is next selected.
                RowNumberNumberArea = ReferenceFileFunc.RefTarns_Range(data, RowNumberNumberArea);
                ReferenceFileFunc.LayoutControl(RowNumber, data);
            }
            catch (Exception ex) { }
        }
        public void SET_GRAPHICLOGTABLE_COLUMNNUMBER(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;
                // Only element 1 of the returned range is used, as the upper limit in
                // TabItem_Selected.
                ColumnNumberNumberArea = ReferenceFileFunc.RefTarns_Range(data, ColumnNumberNumberArea);
                ReferenceFileFunc.LayoutControl(ColumnNumber, data);
            }
            catch (Exception ex) { }
        }
        public void SET_GRAPHICLOGTABLE_SORTDATA(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;
                // RefTrans_Enum receives the sort list by ref, so it may replace the list that
                // tab1 then shows.
                ReferenceFileFunc.RefTrans_Enum(data, ref SortDataListData);
                ReferenceFileFunc.LayoutControl(SortData, data);
            }
            catch (Exception ex) { }
        }
        public void SET_GRAPHICLOGTABLE_TABLELINECOLOR(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;
                // The colour setting gets only a layout change, with no range or list.
                ReferenceFileFunc.LayoutControl(TableLineColor, data);
            }
            catch (Exception ex) { }
        }
        public void SET_GRAPHICLOGTABLE_TABLELINETHICKNESS(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;
                // The new thickness range reaches the control the next time tab1 is selected.
                TableLineThicknessNumberArea = ReferenceFileFunc.RefTarns_Range(data, TableLineThicknessNumberArea);
                ReferenceFileFunc.LayoutControl(TableLineThickness, data);
            }
            catch (Exception ex) { }
        }
        public void SET_GRAPHICLOGTABLE_USENUMBERDISPLAY(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;
                // The number-display toggle gets only a layout change. Any exception is caught and
                // ignored, as in the other SET_ methods.
                ReferenceFileFunc.LayoutControl(UseNumberDisplay, data);
            }
            catch (Exception ex) { }
        }
    }
}
