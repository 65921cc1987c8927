/*
 * Edits the table settings of an alarm-explorer graphic, writing every change straight into the
 * passed GraphicAlarmExplorer and then calling EventPropertyChanged with it. Load stores the
 * project, graphic and references, fills the target-ID choices from the log-alarm objects of the
 * main window's last screen, and selects the first tab. Selecting a tab wires that tab's inputs:
 * the first covers column count, row count and line style, the second covers header editors. The
 * SET_ methods apply reference entries by narrowing ranges, hiding header-type choices or calling
 * ReferenceFileFunc.LayoutControl. The range fields reach the row-count and line-thickness inputs
 * only when the first tab is selected.
 */
using sydetro;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Media.Effects;
using System.Collections;


using sydetro.Base;
using sydetro.Wpf;
using sydetro.Wpf.Tool;
using sydetro.Wpf.Tool.UI;


using LibrarySolution;


using System.Runtime.CompilerServices;
using System.Windows.Media.Animation;
using System.CodeDom.Compiler;

namespace ClientSolution
{
    /// <summary>
    /// UserAlarmExplorerTableSetting.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class UserAlarmExplorerTableSetting : UserControl
    {

        ProjectData Pdata;

        /// <summary>
        /// Edited in place; every input handler writes into this object, and
        /// FireEventPropertyChanged passes this same instance to subscribers.
        /// </summary>
        GraphicAlarmExplorer Data;

        SortedList<string, ReferenceStruct> DrawDataRefs;

        /// <summary>
        /// Resolved once, when the control is constructed; Load reads its LastScreenData to list
        /// log-alarm targets.
        /// </summary>
        MainWindow main = (MainWindow)PROJECTDEFINE.ClientMain;

        #region #Event
        /// <summary>
        /// Does nothing when no subscriber is set; otherwise passes the edited graphic, not a copy.
        /// </summary>
        void FireEventPropertyChanged()
		{
            if (EventPropertyChanged != null) EventPropertyChanged(Data);
        }
        public Action<GraphicAlarmExplorer> EventPropertyChanged = null;
        #endregion

        string HeaderTitle = sydetro.iasm.Module.GetAppResource("__SYS_0837", "머리글", "", "", "");

        /// <summary>
        /// Lower and upper bound for the row-count input, 1 to 50 unless
        /// SET_GRAPHICALARMEXPLORER_ROWNUMBER replaces the pair.
        /// </summary>
        double[] RowNumberNumberArea = new double[] { 1, 50 };

        /// <summary>
        /// Lower and upper bound for the table line thickness, 0 to 20 unless
        /// SET_GRAPHICALARMEXPLORER_TABLELINETHICKNESS replaces the pair.
        /// </summary>
        double[] TableLineThicknessNumberArea = new double[] { 0, 20 };
        public UserAlarmExplorerTableSetting()
        {
            InitializeComponent();
        }

        public void Load(ProjectData m_Pdata, GraphicAlarmExplorer m_Data,
            SortedList<string, ReferenceStruct> m_DrawDataRefs)
        {
            this.Data = m_Data;
            this.Pdata = m_Pdata;
            this.DrawDataRefs = m_DrawDataRefs;

            // Without a last screen, the target box gets no list and no handler, TargetObjectID
            // stays as it was, and the first tab is not selected here.
            if (main.LastScreenData == null) return;

            //알람ID Target Id
            List<sydetro.Type.NameValue> objListobj = new List<sydetro.Type.NameValue>();
            // Each log-alarm object becomes a choice whose display is its name followed by its key
            // and whose value is the key text; an object named "Alarm" with key 7 gives "Alarm7"
            // and "7".
            for (int i = 0; i < main.LastScreenData.AllObjects.Count; i++)
            {
                if (main.LastScreenData.AllObjects[i].GetObjectObjectList() == ObjectList.LogAlarm)
                {
                    GraphicLogAlarm obj = main.LastScreenData.AllObjects[i] as GraphicLogAlarm;
                    objListobj.Add(new sydetro.Type.NameValue(obj.GraphicLayer.ObjectName + obj.GraphicLayer.ObjectKey.ToString(), obj.GraphicLayer.ObjectKey.ToString()));
                }
            }
            txtexObjectTargetId.ListData = objListobj;
            // Parses the entered text as an integer into TargetObjectID, without calling
            // FireEventPropertyChanged.
            txtexObjectTargetId.EventTextChanged = new Action<TextBoxEx>((TextBoxEx target) =>
            {
                Data.TargetObjectID = target.Text.ToInteger();
            });
            if (txtexObjectTargetId.ListData != null)
            {
                // Keeps the stored target when its ID is among the listed values; otherwise shows
                // the first listed value, so a stored 0 with values "7" and "9" shows "7". An
                // empty list leaves the text unchanged.
                if (txtexObjectTargetId.ListData.Exists(data => data.Value == Data.TargetObjectID.ToString()))
                {
                    txtexObjectTargetId.Text = Data.TargetObjectID.ToString();
                }
                else if (txtexObjectTargetId.ListData.Count > 0)
                {
                    txtexObjectTargetId.Text = txtexObjectTargetId.ListData[0].Value;
                }
            }
            else
            {
                Data.TargetObjectID = 0;
            }
            // Selecting the first tab runs TabItem_Selected, which wires the column, row and line
            // inputs.
            tab1.IsSelected = true;
        }

        /// <summary>
        /// Resizes ColumnWidth to ColumnNumber, keeping widths by index and giving new columns 50;
        /// widths [80, 60] become [80, 60, 50, 50] for four columns and [80] for one.
        /// </summary>
        void CustomColumnRefresh()
		{
            // The old widths are copied before the clear below, because the list is rebuilt from
            // them.
            double[] oldrefcoulmn = Data.Table.ColumnWidth.ToArray();
            if (Data.Table.ColumnWidth.Count != 0) Data.Table.ColumnWidth.Clear();
            for (int i = 0; i < Data.Table.ColumnNumber; i++)
            {
                double data = 0;
                if (oldrefcoulmn.Length > i)
                {
                    data = oldrefcoulmn[i];
                }
                else
                {
                    data = 50;
                }
                Data.Table.ColumnWidth.Add(data);
            }
        }

        /// <summary>
        /// Each handler is assigned with "=" rather than "+=", so selecting a tab again replaces
        /// handlers instead of stacking them.
        /// </summary>
        private void TabItem_Selected(object sender, RoutedEventArgs e)
        {
            TabItem tab = sender as TabItem;
            if (tab == tab1)
            {
                // An empty width list is left empty here; it is filled only when the column count
                // changes.
                if (Data.Table.ColumnWidth.Count != 0) CustomColumnRefresh();
                // The column-count range is fixed at 1 to 50; no reference method in this class
                // changes it.
                ColumnNumber.NumberArea = new double[] { 1, 50 };
                ColumnNumber.EventTextChanged = new Action<TextBoxEx>((ex) =>
                {
                    Data.Table.ColumnNumber = ex.Text.ToInteger();
                    CustomColumnRefresh();
                    // Header settings are resized like the widths: kept by index, and new columns
                    // get an empty StaticText. HeaderColumninit relies on this list being at least
                    // ColumnNumber long.
                    TableHeaderSetting[] oldref_headertext = Data.Table.ColumnHeaderText.ToArray();
                    if (Data.Table.ColumnHeaderText.Count != 0) Data.Table.ColumnHeaderText.Clear();
                    for (int i = 0; i < Data.Table.ColumnNumber; i++)
                    {
                        if (oldref_headertext.Length > i)
                            Data.Table.ColumnHeaderText.Add(oldref_headertext[i]);
                        else
                            Data.Table.ColumnHeaderText.Add(new TableHeaderSetting() { StaticText = "" });
                    }
                    FireEventPropertyChanged();
                });
                ColumnNumber.Text = Data.Table.ColumnNumber.ToString();
                RowNumber.NumberArea = RowNumberNumberArea;
                RowNumber.EventTextChanged = new Action<TextBoxEx>((ex) =>
                {
                    Data.Table.RowNumber = ex.Text.ToInteger();
                    FireEventPropertyChanged();
                });
                RowNumber.Text = Data.Table.RowNumber.ToString();

                UIControlFunc.SETColorSelectedMode(TableLineColor, Pdata);
                TableLineColor.EventTextChanged = new Action<TextBoxEx>((ex) =>
                {
                    // The input holds colour text in ARGB form, which is converted back to a
                    // colour for the table.
                    Data.Table.TableLineColor = ex.Text.ToStringARGBToColor();
                    FireEventPropertyChanged();
                });
                TableLineColor.Text = Data.Table.TableLineColor.ToSystemColorTransMediaColor();

                TableLineThickness.NumberArea = TableLineThicknessNumberArea;
                TableLineThickness.EventTextChanged = new Action<TextBoxEx>((ex) =>
                {
                    Data.Table.TableLineThickness = ex.Text.ToInteger();
                    FireEventPropertyChanged();
                });
                TableLineThickness.Text = Data.Table.TableLineThickness.ToString();
            }
            else if (tab == tab2)
            {
                // Header editors are rebuilt before the radio buttons are set to match the stored
                // HeaderType.
                HeaderColumninit();
                if (Data.Table.HeaderType == TableHeaderTitleTypes.UserText)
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
            // Ignores checks raised before the control has loaded, when Load may not have set Data
            // yet.
            if (!this.IsLoaded) return;

            RadioButton rb = sender as RadioButton;
            if (rb == rbtext)
            {
                Data.Table.HeaderType = TableHeaderTitleTypes.UserText;
            }
            else if (rb == rbresource)
            {
                Data.Table.HeaderType = TableHeaderTitleTypes.Resource;
            }
            // Rebuilding makes each header editor switch between text and resource item types.
            HeaderColumninit();
        }

		void HeaderColumninit()
		{
            // With an empty header list the panel is left untouched, so any earlier editors stay.
            if (Data.Table.ColumnHeaderText.Count != 0)
			{
                if (SpHeaderText.Children.Count != 0) SpHeaderText.Children.Clear();
                for (int i = 0; i < Data.Table.ColumnNumber; i++)
				{
                    bool lastitem = false;
                    // The last column is flagged so its Headeritem can be told it is the final
                    // one.
                    if (i == Data.Table.ColumnNumber - 1) lastitem = true;
                    TableHeaderSetting HeaderData = Data.Table.ColumnHeaderText[i];
                    Headeritem.itemtypes type = Headeritem.itemtypes.Text;
                    if (Data.Table.HeaderType == TableHeaderTitleTypes.Resource) type = Headeritem.itemtypes.Resource;
                    else type = Headeritem.itemtypes.Text;
                    string temptitle = "";
                    // Columns 0 to 3 each get their own title from the app resources; every column
                    // from index 4 on shares the same title.
                    if (i == 0) temptitle = sydetro.iasm.Module.GetAppResource("__SYS_0609", "너비", "", "", "");
                    else if (i == 1) temptitle = sydetro.iasm.Module.GetAppResource("__SYS_0020", "로그시간", "", "", ""); 
                    else if (i == 2) temptitle = sydetro.iasm.Module.GetAppResource("__SYS_0021", "사용자", "", "", ""); 
                    else if (i == 3) temptitle = sydetro.iasm.Module.GetAppResource("__SYS_0022", "분류코드", "", "", ""); 
                    else temptitle = sydetro.iasm.Module.GetAppResource("__SYS_0023", "로그정보", "", "", "");
                    Headeritem hitem = new Headeritem(temptitle, HeaderData, Pdata, lastitem, type);
                    // Any header edit rebuilds ColumnHeaderText from the info of each editor in
                    // panel order, so the list always follows the panel's children.
                    hitem.EventTextChange = new Action<TableHeaderSetting>((TableHeaderSetting ex) =>
                    {
                        if (Data.Table.ColumnHeaderText.Count != 0) Data.Table.ColumnHeaderText.Clear();
                        foreach (Headeritem item in SpHeaderText.Children)
                        {
                            Data.Table.ColumnHeaderText.Add(item.info);
                        }
                    });
                    SpHeaderText.Children.Add(hitem);
                }
            }
        }

        /// <summary>
        /// Lists of allowed header types come from the machine reference; the radio buttons of
        /// the types not listed are hidden.
        /// </summary>
        public void SET_GRAPHICALARMEXPLORER_ISCOLUMNRESOURCETEXT(ReferenceStruct data)
        {
            // Any exception is swallowed, leaving the radio buttons as they were at that point.
            try
            {
                if (data == null) return;
                // An empty list applies no restriction, so both header types stay visible.
                if (data.RangeOrList.Count != 0)
                {
                    List<sydetro.Type.NameValue> enums = LibrarySolution.COMMCODEINFO.GetCommCodeListNameValue(typeof(TableHeaderTitleTypes));
                    List<TableHeaderTitleTypes> enumlist = new List<TableHeaderTitleTypes>();
                    // Keeps each listed code that matches a TableHeaderTitleTypes code, ignoring
                    // unknown codes and repeats.
                    foreach (int CheckData in data.RangeOrList)
                    {
                        if (enums.Exists(Cdata => Cdata.Value.ToInteger() == CheckData))
                        {
                            if (!enumlist.Exists(Cdata => (int)Cdata == CheckData))
                                enumlist.Add((TableHeaderTitleTypes)CheckData);
                        }
                    }
                    // A header type missing from the reference list has its radio button
                    // collapsed.
                    if (!enumlist.Exists(Cdata => Cdata == TableHeaderTitleTypes.Resource))
                        rbresource.Visibility = Visibility.Collapsed;

                    if (!enumlist.Exists(Cdata => Cdata == TableHeaderTitleTypes.UserText))
                        rbtext.Visibility = Visibility.Collapsed;
                }
            }
            catch
            {
            }
        }

        public void SET_GRAPHICALARMEXPLORER_ROWNUMBER(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;

                // The new range is stored in the field; it reaches RowNumber the next time the
                // first tab is selected.
                this.RowNumberNumberArea = ReferenceFileFunc.RefTarns_Range(data, this.RowNumberNumberArea);//범위

                ReferenceFileFunc.LayoutControl(this.RowNumber, data);

            }
            catch
            {
            }
        }

        public void SET_GRAPHICALARMEXPLORER_TABLELINECOLOR(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;

                // No range applies to the colour input, so only its layout is set from the
                // reference.
                ReferenceFileFunc.LayoutControl(this.TableLineColor, data);//하위 컨트롤 활성비활성
            }
            catch
            {
            }
        }

        public void SET_GRAPHICALARMEXPLORER_TABLELINETHICKNESS(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;

                // The new range is stored in the field; it reaches TableLineThickness the next
                // time the first tab is selected.
                this.TableLineThicknessNumberArea = ReferenceFileFunc.RefTarns_Range(data, this.TableLineThicknessNumberArea);//범위

                ReferenceFileFunc.LayoutControl(this.TableLineThickness, data);//하위 컨트롤 활성비활성
            }
            catch
            {
            }
        }
    }
}
