/*
 * Edits a system-log table's settings on two tabs. The first tab binds column and row counts, sort
 * order, line color and thickness, the number-column switch and the date-time display, and the
 * second builds one header editor per column and switches between text and resource headers. Load
 * only stores the setting object and selects the first tab, and the binding happens in
 * TabItem_Selected on each selection. The column count drives the ColumnWidth and ColumnHeaderText
 * lists, which CustomColumnRefresh and the column handler resize to ColumnNumber entries. The
 * SET_GRAPHICSYSTEMLOGGINGTABLE_ methods apply reference entries that adjust ranges, choice lists,
 * layout and the header modes offered.
 */
using sydetro;
using sydetro.Type;
using sydetro.Wpf;
using sydetro.Wpf.Tool;
using sydetro.Wpf.Tool.UI;
using MahApps.Metro.Controls;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;

namespace ClientSolution
{
    /// <summary>
    /// UserSystemLoggingTableSetting.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class UserSystemLoggingTableSetting : UserControl
    {
        private LibrarySolution.ProjectData Pdata;
        private LibrarySolution.SystemLogTableSetting Data;
        private SortedList<string, LibrarySolution.ReferenceStruct> DrawDataRef;
        private MainWindow main = (MainWindow)LibrarySolution.PROJECTDEFINE.ClientMain;

        /// <summary>
        /// Called with Data after column, row, line color and line thickness edits; if left null,
        /// those edits are stored without notification.
        /// </summary>
        public Action<LibrarySolution.SystemLogTableSetting> EventPropertyChanged = null;
        private void FireEventPropertyChanged()
        {
            if (EventPropertyChanged != null)
                EventPropertyChanged(Data);
        }

        private string HeaderTitle = sydetro.iasm.Module.GetAppResource("__SYS_0837", "머리글", "", "", "");
        public UserSystemLoggingTableSetting()
        {
            InitializeComponent();
        }
        public void Load(LibrarySolution.ProjectData m_Pdata, LibrarySolution.SystemLogTableSetting m_Data, SortedList<string, LibrarySolution.ReferenceStruct> m_DrawDataRef)
        {
            this.Data = m_Data;
            this.Pdata = m_Pdata;
            this.DrawDataRef = m_DrawDataRef;

            // Load binds no controls itself; they are bound when a tab's selection reaches
            // TabItem_Selected.
            tab1.IsSelected = true;
        }
        /// <summary>
        /// Runs on every tab selection and refills the controls from Data. Handlers are assigned
        /// with =, so selecting a tab again replaces them instead of stacking them.
        /// </summary>
        private void TabItem_Selected(object sender, RoutedEventArgs e)
        {
            TabItem item = sender as TabItem;
            if (item == tab1)
            {
                // Brings an existing width list into line with ColumnNumber before editing; an
                // empty list is left empty.
                if (Data.ColumnWidth.Count != 0)
                    CustomColumnRefresh();
                
                // The column range here is fixed at {2, 50}, and no reference method in this class
                // changes it.
                ColumnNumber.NumberArea = new double[] { 2, 50 };
                ColumnNumber.EventTextChanged = (TextBoxEx ex) =>
                {
                    // Resizes the widths, then the headers, to the new count. Headers keep their
                    // old entries by index and new slots get an empty static text; e.g. going from
                    // 5 to 7 columns keeps five headers and adds two blank ones, and going to 3
                    // drops the last two.
                    Data.ColumnNumber = ex.Text.ToInteger();
                    CustomColumnRefresh();

                    LibrarySolution.TableHeaderSetting[] Old = Data.ColumnHeaderText.ToArray();
                    if (Data.ColumnHeaderText.Count != 0)
                        Data.ColumnHeaderText.Clear();

                    for (int i = 0; i < Data.ColumnNumber; i++)
                    {
                        if (Old.Length > i)
                            Data.ColumnHeaderText.Add(Old[i]);
                        else
                            Data.ColumnHeaderText.Add(new LibrarySolution.TableHeaderSetting() { StaticText = "" });
                    }
                    FireEventPropertyChanged();
                };
                ColumnNumber.Text = Data.ColumnNumber.ToString();

                // RowNumber gets the array the field holds at selection time, so a range applied
                // by a reference afterwards reaches the box on the next selection.
                RowNumber.NumberArea = RowNumberNumberArea;
                RowNumber.EventTextChanged = (TextBoxEx ex) =>
                {
                    Data.RowNumber = ex.Text.ToInteger();
                    FireEventPropertyChanged();
                };
                RowNumber.Text = Data.RowNumber.ToString();

                // The choice list holds the display-order codes, and the box text is the enum's
                // integer value, converted both ways.
                SortData.ListData = SortDataListData;
                SortData.EventTextChanged = (TextBoxEx ex) =>
                {
                    Data.SortData = (LibrarySolution.LoggingTrendDisplayOrder)ex.Text.ToInteger();
                };
                SortData.Text = ((int)Data.SortData).ToString();

                LibrarySolution.UIControlFunc.SETColorSelectedMode(TableLineColor, Pdata);
                TableLineColor.EventTextChanged = (TextBoxEx ex) =>
                {
                    Data.TableLineColor = ex.Text.ToStringARGBToColor();
                    FireEventPropertyChanged();
                };
                TableLineColor.Text = Data.TableLineColor.ToSystemColorTransMediaColor();

                TableLineThickness.NumberArea = TableLineThicknessNumberArea;
                TableLineThickness.EventTextChanged = (TextBoxEx ex) =>
                {
                    Data.TableLineThickness = ex.Text.ToInteger();
                    FireEventPropertyChanged();
                };
                TableLineThickness.Text = Data.TableLineThickness.ToString();

                UseNumberDisplay.EventTextChanged = (TextBoxEx ex) =>
                {
                    // Column 0 is the number column: on gives it width 50, off gives it width 0.
                    // The flag is stored even before the control is loaded, but widths are written
                    // only once it is loaded, and ColumnWidth must then hold at least one entry.
                    Data.UseNumberDisplay = ex.Text.ToBool();
                    if (Data.UseNumberDisplay)
                    {
                        if (!this.IsLoaded) return;
                        Data.ColumnWidth[0] = 50;
                    }
                    else
                    {
                        if (!this.IsLoaded) return;
                        Data.ColumnWidth[0] = 0;
                    }
                };
                UseNumberDisplay.Text = Data.UseNumberDisplay.ToString();
                
                // Each GetRefInfo looks up one entry in DrawDataRef by its key, and all five are
                // applied before datetimeinfo loads Data.DateTimeDisplay.
                datetimeinfo.SET_DATETIMETYPE(LibrarySolution.ReferenceFileFunc.GetRefInfo(DrawDataRef, LibrarySolution.ReferenceFileFunc.GRAPHICLOGTABLE_DATETIMETYPE));
                datetimeinfo.SET_DISPLAYDATETYPE(LibrarySolution.ReferenceFileFunc.GetRefInfo(DrawDataRef, LibrarySolution.ReferenceFileFunc.GRAPHICLOGTABLE_DISPLAYDATETYPE));
                datetimeinfo.SET_DISPLAYTIMETYPE(LibrarySolution.ReferenceFileFunc.GetRefInfo(DrawDataRef, LibrarySolution.ReferenceFileFunc.GRAPHICLOGTABLE_DISPLAYTIMETYPE));
                datetimeinfo.SET_ISDAY(LibrarySolution.ReferenceFileFunc.GetRefInfo(DrawDataRef, LibrarySolution.ReferenceFileFunc.GRAPHICLOGTABLE_ISDAY));
                datetimeinfo.SET_ISZEROFILL(LibrarySolution.ReferenceFileFunc.GetRefInfo(DrawDataRef, LibrarySolution.ReferenceFileFunc.GRAPHICLOGTABLE_ISZEROFILL));
                datetimeinfo.Load(Data.DateTimeDisplay);
            }
            else if (item == tab2)
            {
                // Rebuilds the header editors first, then sets the radio buttons from HeaderType.
                HeaderColumninit();

                if (Data.HeaderType == LibrarySolution.TableHeaderTitleTypes.Text)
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
        }

        private void rbCheckedRun(object sender, RoutedEventArgs e)
        {
            // Ignored before the control is loaded. Otherwise it stores the chosen header type and
            // rebuilds the editors so each one uses that type.
            if (!this.IsLoaded) return;

            RadioButton rb =sender as RadioButton;
            if(rb == rbtext)
                Data.HeaderType = LibrarySolution.TableHeaderTitleTypes.Text;
            else if (rb == rbresource)
                Data.HeaderType = LibrarySolution.TableHeaderTitleTypes.Resource;

            HeaderColumninit();
        }

        /// <summary>
        /// Recreates the editors in SpHeaderText, one per column up to ColumnNumber, each editing
        /// the ColumnHeaderText entry at its index. With an empty header list the panel is left
        /// untouched, and since entry i is read for every column, the list needs at least
        /// ColumnNumber entries, as the column handler keeps it.
        /// </summary>
        private void HeaderColumninit()
        {
            if (Data.ColumnHeaderText.Count != 0)
            {
                if (SpHeaderText.Children.Count != 0)
                    SpHeaderText.Children.Clear();

                for (int i = 0; i < Data.ColumnNumber; i++)
                {
                    // Only the last column's editor is created with this flag set.
                    bool use = false;
                    if (i == Data.ColumnNumber - 1)
                        use = true;

                    LibrarySolution.TableHeaderSetting ts = Data.ColumnHeaderText[i];

                    Headeritem.itemtypes itemtype = Headeritem.itemtypes.Text;
                    if (Data.HeaderType == LibrarySolution.TableHeaderTitleTypes.Resource)
                        itemtype = Headeritem.itemtypes.Resource;
                    else
                        itemtype = Headeritem.itemtypes.Text;

                    // Columns 0 to 3 each get their own resource label, and column 4 and every
                    // later column share the __SYS_0023 label.
                    string name = "";
                    if (i == 0)
                        name = sydetro.iasm.Module.GetAppResource("__SYS_0017", "번호", "", "", "");
                    else if (i == 1)
                        name = sydetro.iasm.Module.GetAppResource("__SYS_0020", "로그시간", "", "", "");
                    else if (i == 2)
                        name = sydetro.iasm.Module.GetAppResource("__SYS_0021", "사용자", "", "", "");
                    else if (i == 3)
                        name = sydetro.iasm.Module.GetAppResource("__SYS_0022", "분류코드", "", "", "");
                    else
                        name = sydetro.iasm.Module.GetAppResource("__SYS_0023", "로그정보", "", "", "");

                    Headeritem hi = new Headeritem(name, ts, Pdata, use, itemtype);
                    // Any editor change rebuilds ColumnHeaderText from every editor's info in
                    // panel order, including a collapsed column 0, so the list stays aligned with
                    // the column indexes.
                    hi.EventTextChange = (LibrarySolution.TableHeaderSetting ex) =>
                    {
                        if (Data.ColumnHeaderText.Count != 0)
                            Data.ColumnHeaderText.Clear();
                        foreach (Headeritem item in SpHeaderText.Children)
                        {
                            Data.ColumnHeaderText.Add(item.info);
                        }
                    };
                    // With number display off, the column-0 editor stays in the panel but is
                    // collapsed.
                    if (i == 0)
                    {
                        if (!Data.UseNumberDisplay)
                            hi.Visibility = Visibility.Collapsed;
                    }
                    SpHeaderText.Children.Add(hi);
                }
            }
        }

        /// <summary>
        /// Row limits start at {1, 50} until a reference entry replaces them.
        /// </summary>
        double[] RowNumberNumberArea = { 1, 50 };
        /// <summary>
        /// A null entry changes nothing. Otherwise the range is derived again and the layout
        /// applied, with exceptions from the helpers caught and ignored; the other SET_ methods
        /// follow the same pattern.
        /// </summary>
        public void SET_GRAPHICSYSTEMLOGGINGTABLE_ROWNUMBER(LibrarySolution.ReferenceStruct data)
        {
            try
            {
                if (data == null) return;

                RowNumberNumberArea = LibrarySolution.ReferenceFileFunc.RefTarns_Range(data, RowNumberNumberArea);
                LibrarySolution.ReferenceFileFunc.LayoutControl(RowNumber, data);
            }
            catch { }
        }

        /// <summary>
        /// Choice list built from the LoggingTrendDisplayOrder codes. RefTrans_Enum may replace it
        /// through its ref parameter, and SortData picks up the current list the next time the
        /// first tab is selected.
        /// </summary>
        List<sydetro.Type.NameValue> SortDataListData = LibrarySolution.COMMCODEINFO.GetCommCodeListNameValue(typeof(LibrarySolution.LoggingTrendDisplayOrder));
        public void SET_GRAPHICSYSTEMLOGGINGTABLE_SORTDATA(LibrarySolution.ReferenceStruct data)
        {
            try
            {
                if (data == null) return;

                LibrarySolution.ReferenceFileFunc.RefTrans_Enum(data, ref SortDataListData);
                LibrarySolution.ReferenceFileFunc.LayoutControl(SortData, data);
            }
            catch { }
        }
        public void SET_GRAPHICSYSTEMLOGGINGTABLE_TABLELINECOLOR(LibrarySolution.ReferenceStruct data)
        {
            try
            {
                if (data == null) return;

                LibrarySolution.ReferenceFileFunc.LayoutControl(TableLineColor, data);
            }
            catch { }
        }
        /// <summary>
        /// Thickness limits here start at {0, 20}.
        /// </summary>
        double[] TableLineThicknessNumberArea = { 0, 20 };
        public void SET_GRAPHICSYSTEMLOGGINGTABLE_TABLELINETHICKNESS(LibrarySolution.ReferenceStruct data)
        {
            try
            {
                if (data == null) return;

                TableLineThicknessNumberArea = LibrarySolution.ReferenceFileFunc.RefTarns_Range(data, TableLineThicknessNumberArea);
                LibrarySolution.ReferenceFileFunc.LayoutControl(TableLineThickness, data);
            }
            catch { }
        }

        /// <summary>
        /// Sets which header modes the reference offers; an entry with an empty list changes
        /// nothing.
        /// </summary>
        public void SET_GRAPHICSYSTEMLOGGINGTABLE_ISCOLUMNRESOURCETEXT(LibrarySolution.ReferenceStruct data)
        {
            try
            {
                if (data == null) return;

                if (data.RangeOrList.Count != 0)
                {
                    List<NameValue> xm_Comm = LibrarySolution.COMMCODEINFO.GetCommCodeListNameValue(typeof(LibrarySolution.TableHeaderTitleTypes));
                    List<LibrarySolution.TableHeaderTitleTypes> xm_VisableColumnNames = new List<LibrarySolution.TableHeaderTitleTypes>();
                    // A value is kept only if it matches a TableHeaderTitleTypes code, and only
                    // once; other values are ignored.
                    foreach (int CheckData in data.RangeOrList)
                    {
                        if (xm_Comm.Exists(Cdata => Cdata.Value.ToInteger() == CheckData))
                        {
                            if (!xm_VisableColumnNames.Exists(Cdata => (int)Cdata == CheckData))
                                xm_VisableColumnNames.Add((LibrarySolution.TableHeaderTitleTypes)CheckData);
                        }
                    }
                    // A header type not listed in the reference hides its radio button, and the group
                    // is hidden when both are hidden.
                    if (!xm_VisableColumnNames.Exists(Cdata => Cdata == LibrarySolution.TableHeaderTitleTypes.Resource))
                        rbresource.Visibility = Visibility.Collapsed;
                    if (!xm_VisableColumnNames.Exists(Cdata => Cdata == LibrarySolution.TableHeaderTitleTypes.Text))
                        rbtext.Visibility = Visibility.Collapsed;


                    // The header group is hidden only when neither button is visible; e.g. a list
                    // holding just the Text code hides rbresource but keeps the group shown. This
                    // method never makes a collapsed button visible again.
                    if (rbresource.Visibility == Visibility.Collapsed &&
                        rbtext.Visibility == Visibility.Collapsed)
                    {
                        grHeader.Visibility = Visibility.Collapsed;
                    }
                    else
                    {
                        grHeader.Visibility = Visibility.Visible;
                    }
                }
            }
            catch { }
        }


        /// <summary>
        /// Resizes ColumnWidth to exactly ColumnNumber entries, keeping old widths by index and
        /// filling new ones with 50; e.g. [50, 120, 80] with ColumnNumber 5 becomes [50, 120, 80,
        /// 50, 50], and with 2 becomes [50, 120]. Unlike the recipe-table control, no extra entry
        /// is added and widths are not truncated.
        /// </summary>
        private void CustomColumnRefresh()
        {
            double[] Old = Data.ColumnWidth.ToArray();
            if (Data.ColumnWidth.Count != 0)
                Data.ColumnWidth.Clear();

            for (int i = 0; i < Data.ColumnNumber; i++)
            {
                double width = 0;
                if (Old.Length > i)
                    width = Old[i];
                else
                    width = 50;

                Data.ColumnWidth.Add(width);
            }
        }        
    }
}
