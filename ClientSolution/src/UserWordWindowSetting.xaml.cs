/*
 * Edits one WordWindowSetting: the watched word address, popup type, window-switch condition,
 * alignment, and an ordered list of screen-ID conditions capped by MaxCounter. Load must run
 * before any handler, because every handler reads Data and Pdata. Load wires the TextBoxEx
 * controls to write straight into Data and mirrors Data.ScreenIDConditions into MultiDeviceinfos,
 * whose rows keep their condition object in Tag. Add, edit, delete and up/down change both lists
 * in step, then renumber the rows and recheck the add limit. The public SET_ methods apply
 * ReferenceStruct values to layout, list data and the condition cap.
 */
using sydetro;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;

using LibrarySolution;


using DevExpress.Xpf.Bars;
using DevExpress.Xpf.Docking;
using sydetro.Type;
using System.ComponentModel;
using sydetro.Wpf.Tool.UI;

namespace ClientSolution
{
    /// <summary>
    /// UserWordWindowSetting.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class UserWordWindowSetting : UserControl
    {
        #region 변수
        MainWindow main = (MainWindow)PROJECTDEFINE.ClientMain;

        /// <summary>
        /// The setting being edited. Load stores this reference, and every change made in the
        /// control is written into it directly, with no separate commit step.
        /// </summary>
        private WordWindowSetting Data;
        /// <summary>
        /// Project data passed to the address control, the condition dialogs and
        /// OperFunc.RefreshOper when condition text is rebuilt.
        /// </summary>
        private ProjectData Pdata;
        //조건 목록에 표시되는 항목
        private ObservableCollection<MultiDeviceinfo> MultiDeviceinfos = new ObservableCollection<MultiDeviceinfo>();

        /// <summary>
        /// Upper limit on Data.ScreenIDConditions checked by MaxAdditemCheck; with 8, a list
        /// holding 7 conditions still allows one more add, after which the add button is disabled.
        /// </summary>
        int MaxCounter = 8;

        #region enum
        //보여줄 팝업 선택 타입
        List<NameValue> WindowsPopupTypeListData = COMMCODEINFO.GetCommCodeListNameValue(typeof(BitWindowsPopupTypes));

        //창 전환 조건
        List<NameValue> WindowConditionListData = COMMCODEINFO.GetCommCodeListNameValue(typeof(WordWindowCondition));
        //창 정렬
        List<NameValue> WindowsAlignListData = COMMCODEINFO.GetCommCodeListNameValue(typeof(WindowsAlign));
        #endregion
        #endregion

        #region  생성자
        /// <summary>
        /// Builds the three condition-grid columns in code rather than in XAML: row number,
        /// condition text, and a "+" button per row.
        /// </summary>
        public UserWordWindowSetting()
        {
            InitializeComponent();

            // Shared by the first two columns so their cells draw without borders.
            Style style = new Style(typeof(DataGridCell));
            style.Setters.Add(new Setter(BorderThicknessProperty, new Thickness(0)));
            DataGridTemplateColumn column1 = new DataGridTemplateColumn();
            column1.HeaderTemplate = CreateHeader(sydetro.iasm.Module.GetAppResource("__SYS_0574", "순서", "", "", ""));
            column1.CellTemplate = CreateDefault("Number");
            column1.Width = new DataGridLength(50, DataGridLengthUnitType.Pixel);
            column1.CellStyle = style;
            DataGridTemplateColumn column2 = new DataGridTemplateColumn();
            column2.HeaderTemplate = CreateHeader(sydetro.iasm.Module.GetAppResource("__SYS_0843", "조건 목록", "", "", ""));
            column2.CellTemplate = CreateDefault("ConditionText");
            // Star width lets the condition text take whatever width the other two columns leave.
            column2.Width = new DataGridLength(1, DataGridLengthUnitType.Star);
            column2.CellStyle = style;
            DataGridTemplateColumn column3 = new DataGridTemplateColumn();
            column3.HeaderTemplate = CreateHeader(sydetro.iasm.Module.GetAppResource("__SYS_0844", "설정", "", "", ""));
            DataTemplate dt3 = new DataTemplate();
            // The button's DataContext is the row's MultiDeviceinfo, which Click reads to find the
            // condition to edit.
            FrameworkElementFactory AddItem = new FrameworkElementFactory(typeof(Button));
            AddItem.SetValue(Button.ContentProperty, "+");
            AddItem.SetValue(MarginProperty, new Thickness(2));
            RoutedEventHandler click = new RoutedEventHandler(Click);
            // Passing true registers the handler for handled events too, so Click still runs if
            // something earlier in the route marks the click handled.
            AddItem.AddHandler(Button.ClickEvent, click, true);
            dt3.VisualTree = AddItem;
            column3.CellTemplate = dt3;

            txtexConditionList.Columns.Add(column1);
            txtexConditionList.Columns.Add(column2);
            txtexConditionList.Columns.Add(column3);
            // The grid shows this collection, which stays empty until Load fills it.
            txtexConditionList.ItemsSource = MultiDeviceinfos;
            txtexConditionList.SelectedCellsChanged += txtexConditionList_SelectedCellsChanged;
            txtexConditionList.MouseDoubleClick += txtexConditionList_MouseDoubleClick;
        }
        #endregion

        #region 내부 스크립트 생성
        //맵데이터를 받아온다
        public void Load(ProjectData m_Pdata, WordWindowSetting m_Data)
        {
            Data = m_Data;
            Pdata = m_Pdata;
            // Forced to false before any dialog can open; each dialog copies this value into
            // txtexoper.IsMainAddressEnable.
            MainAddressEnable = false;
            // A missing address gets an empty NumberTranser with an AddressExtend, so LoadWordLamp
            // and the copy in btnadd_Click always have an object to work on.
            if (Data.Address == null)
            {
                Data.Address = new NumberTranser();
                Data.Address.AddressInfo = new AddressExtend();
            }

            txtexAddress.LoadWordLamp(Pdata, Data, new List<DeviceCodeArea> { DeviceCodeArea.Hex, DeviceCodeArea.Binary, DeviceCodeArea.Octal, DeviceCodeArea.Decimal });

            // When the main address changes, each condition that is not null gets a new
            // AddressExtend built from CopyHwCommStruct of the new address plus its data type and
            // device count. Conditions therefore follow the main address.
            txtexAddress.EventPropertyChanged = (AddressExtend ex) =>
            {
                for (int i = 0; i < Data.ScreenIDConditions.Count; i++)
                {
                    var trans = Data.ScreenIDConditions[i].Condition;
                    if (trans == null)
                        continue;
                    trans.AddressInfo = new AddressExtend();
                    trans.AddressInfo.Address = new AddressData();
                    trans.AddressInfo.Address = sydetro.iasm.Convert.CopyHwCommStruct(ex.Address);
                    trans.AddressInfo.NumberDataType = ex.NumberDataType;
                    trans.AddressInfo.DeviceCount = ex.DeviceCount;
                }
            };

            // A change of number range clears every condition through ALLDelete; with no
            // conditions there is nothing to clear.
            txtexAddress.EventNumberRangeChange = (AddressExtend CheckData) =>
            {
                if (Data.ScreenIDConditions.Count == 0)
                    return;
                ALLDelete();
            };

            txtexisPopup.ListData = WindowsPopupTypeListData;
            txtexisPopup.EventTextChanged = (TextBoxEx e) => { Data.WindowsPopupType = (BitWindowsPopupTypes)e.Text.ToInteger(); };
            txtexisPopup.Text = Data.WindowsPopupType.ToInteger().ToString();

            //대상 윈도우 조건
            txtexIsWindowCondition.ListData = WindowConditionListData;
            txtexIsWindowCondition.EventTextChanged = (TextBoxEx e) =>
            {
                Data.WindowCondition = (WordWindowCondition)e.Text.ToInteger();
                // Always enables the condition group and MonitoringCondition disables it; any
                // other value leaves grcondi as it was.
                switch (Data.WindowCondition)
                {
                    case WordWindowCondition.Always:
                        grcondi.IsEnabled = true;
                        break;
                    case WordWindowCondition.MonitoringCondition:
                        grcondi.IsEnabled = false;
                        break;
                }
            };
            // grcondi is enabled or disabled only inside the handler above, so its state matches
            // the loaded condition only if setting Text here raises EventTextChanged.
            txtexIsWindowCondition.Text = Data.WindowCondition.ToInteger().ToString();

            //창 정렬
            txtexWindowsAlign.ListData = WindowsAlignListData;
            txtexWindowsAlign.EventTextChanged = (TextBoxEx e) => { Data.WindowsAlign = (WindowsAlign)e.Text.ToInteger(); };
            txtexWindowsAlign.Text = Data.WindowsAlign.ToInteger().ToString();

            // Rebuilds one grid row per stored condition, numbered from 1 in list order, so row i
            // and ScreenIDConditions[i] start aligned.
            if (Data.ScreenIDConditions.Count != 0)
            {
                int itemNumber = 1;
                foreach (WordWindowsConditionInfo item in Data.ScreenIDConditions)
                {
                    MultiDeviceinfo ms = new MultiDeviceinfo();
                    ms.ConditionText = OperFunc.RefreshOper(Pdata, item.Condition);
                    ms.Tag = item;
                    ms.Number = itemNumber.ToString();
                    MultiDeviceinfos.Add(ms);
                    itemNumber++;
                }
            }
            // Sets the add button for the loaded count, for example disabling it when 8 conditions
            // are loaded and MaxCounter is 8.
            MaxAdditemCheck();
        }
        /// <summary>
        /// Header template: one centered TextBlock with fixed text, stretched to fill the header
        /// cell.
        /// </summary>
        private DataTemplate CreateHeader(string Name)
        {
            DataTemplate headertemp = new DataTemplate();
            FrameworkElementFactory txtdummy = new FrameworkElementFactory(typeof(TextBlock));
            txtdummy.SetValue(TextBlock.TextProperty, Name);
            txtdummy.SetValue(TextBlock.TextAlignmentProperty, TextAlignment.Center);
            txtdummy.SetValue(HorizontalAlignmentProperty, HorizontalAlignment.Stretch);
            txtdummy.SetValue(VerticalAlignmentProperty, VerticalAlignment.Stretch);
            headertemp.VisualTree = txtdummy;
            return headertemp;
        }
        /// <summary>
        /// Cell template whose TextBlock binds to the named row property. MultiDeviceinfo raises
        /// PropertyChanged for Number and ConditionText, so changes to them redraw the cell without
        /// rebuilding the grid.
        /// </summary>
        private DataTemplate CreateDefault(string BindingName)
        {
            DataTemplate template = new DataTemplate();
            FrameworkElementFactory txtBlockFac = new FrameworkElementFactory(typeof(TextBlock));
            Binding binding = new Binding(BindingName);
            txtBlockFac.SetBinding(TextBlock.TextProperty, binding);
            txtBlockFac.SetValue(FrameworkElement.FocusVisualStyleProperty, null);
            txtBlockFac.SetValue(TextBlock.TextAlignmentProperty, TextAlignment.Center);
            txtBlockFac.SetValue(VerticalAlignmentProperty, VerticalAlignment.Stretch);
            txtBlockFac.SetValue(HorizontalAlignmentProperty, HorizontalAlignment.Stretch);
            txtBlockFac.SetValue(MarginProperty, new Thickness(2));
            template.VisualTree = txtBlockFac;
            return template;
        }
        #endregion

        #region 조건목록 설정
        #region + 버튼 이벤트 핸들러
        /// <summary>
        /// 조건목록 설정에서 + 버튼을 클릭시 실행됩니다.
        /// </summary>
        /// 
        void Click(object sender, RoutedEventArgs e)
        {
            // Anything other than a MultiDeviceinfo row context is ignored.
            MultiDeviceinfo data = (sender as FrameworkElement).DataContext as MultiDeviceinfo;
            if (data != null)
            {
                // The dialog edits the row's condition object; on cancel nothing is written back.
                FrmWordWindowOperatorSetting frm = new FrmWordWindowOperatorSetting();
                frm.Owner = Window.GetWindow(this);
                frm.txtexoper.IsMainAddressEnable = MainAddressEnable;
                frm.Load(Pdata, data.Tag, new List<DeviceCodeArea> { DeviceCodeArea.Hex, DeviceCodeArea.Binary, DeviceCodeArea.Octal, DeviceCodeArea.Decimal });
                if (frm.ShowDialog() == true)
                {
                    // After OK, the row text is rebuilt and the matching entry in
                    // Data.ScreenIDConditions is replaced with frm.Data. Tag is set to the same
                    // object so the next edit, move or delete still finds it by Equals.
                    data.ConditionText = OperFunc.RefreshOper(Pdata, frm.Data.Condition);
                    for (int i = 0; i < Data.ScreenIDConditions.Count; i++)
                    {
                        if (data.Tag.Equals(Data.ScreenIDConditions[i]))
                        {
                            data.Tag = Data.ScreenIDConditions[i] = frm.Data;
                            break;
                        }
                    }
                }
            }
        }
        #endregion

        #region 조건목록 설정 항목더블클릭시 실행
        /// <summary>
        /// Same edit flow as the "+" button, but it takes the row from the grid's current
        /// selection.
        /// </summary>
        private void txtexConditionList_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            MultiDeviceinfo data = txtexConditionList.SelectedItem as MultiDeviceinfo;
            if (data != null)
            {
                FrmWordWindowOperatorSetting frm = new FrmWordWindowOperatorSetting();
                frm.Owner = Window.GetWindow(this);
                frm.txtexoper.IsMainAddressEnable = MainAddressEnable;
                frm.Load(Pdata, data.Tag, new List<DeviceCodeArea> { DeviceCodeArea.Hex, DeviceCodeArea.Binary, DeviceCodeArea.Octal, DeviceCodeArea.Decimal });
                if (frm.ShowDialog() == true)
                {
                    data.ConditionText = OperFunc.RefreshOper(Pdata, frm.Data.Condition);
                    for (int i = 0; i < Data.ScreenIDConditions.Count; i++)
                    {
                        if (data.Tag.Equals(Data.ScreenIDConditions[i]))
                        {
                            data.Tag = Data.ScreenIDConditions[i] = frm.Data;
                            break;
                        }
                    }
                }
            }
            // Leaves the event unhandled so it keeps routing after the dialog closes.
            e.Handled = false;
        }
        #endregion
        #region 조건목록 선택상태 변화시
        /// <summary>
        /// 보여줄 팝업 조건 목록 설정의 선택 상태 변화 이벤트가 발생시 실행됩니다.
        /// </summary>
        /// 
        private void txtexConditionList_SelectedCellsChanged(object sender, SelectedCellsChangedEventArgs e)
        {
            // Index 0 disables up and the last index disables down. With a single row, index 0
            // wins, so down stays enabled, and btndown_Click then does nothing because Count is
            // not above 1. With no selection the index is -1, both buttons are enabled, and the
            // click handlers stop on the null SelectedItem.
            if (txtexConditionList.SelectedIndex == 0)
            {
                btnup.IsEnabled = false;
                btndown.IsEnabled = true;
            }
            else if (txtexConditionList.SelectedIndex == MultiDeviceinfos.Count - 1)
            {
                btnup.IsEnabled = true;
                btndown.IsEnabled = false;
            }
            else
            {
                btnup.IsEnabled = true;
                btndown.IsEnabled = true;
            }
        }
        #endregion
        #endregion

        #region  조건목록 설정 버튼 이벤트

        /// <summary>
        /// A new condition starts as CopyHwCommStruct of the main address, so the dialog opens on
        /// the same device address.
        /// </summary>
        private void btnadd_Click(object sender, MouseButtonEventArgs e)
        {
            WordWindowsConditionInfo newdata = new WordWindowsConditionInfo();
            newdata.Condition = new NumberTranser();
            newdata.Condition = sydetro.iasm.Convert.CopyHwCommStruct<NumberTranser>(Data.Address);
            FrmWordWindowOperatorSetting frm = new FrmWordWindowOperatorSetting();
            frm.Owner = Window.GetWindow(this);
            frm.txtexoper.IsMainAddressEnable = MainAddressEnable;
            frm.Load(Pdata, newdata, new List<DeviceCodeArea> { DeviceCodeArea.Hex, DeviceCodeArea.Binary, DeviceCodeArea.Octal, DeviceCodeArea.Decimal });
            if (frm.ShowDialog() == true)
            {
                // On OK the condition is appended to Data first, and the new row takes its text
                // and Tag from that last element. IndexNumberRefresh then gives the row its
                // number, which is empty until then.
                Data.ScreenIDConditions.Add(frm.Data);
                MultiDeviceinfo ms = new MultiDeviceinfo();
                ms.ConditionText = OperFunc.RefreshOper(Pdata, Data.ScreenIDConditions[Data.ScreenIDConditions.Count - 1].Condition);
                ms.Tag = Data.ScreenIDConditions[Data.ScreenIDConditions.Count - 1];
                MultiDeviceinfos.Add(ms);
                MaxAdditemCheck();
                IndexNumberRefresh();
            }
        }
        /// <summary>
        /// Deletes the selected row after a yes/no prompt; MessageBoxEx returns a Windows Forms
        /// DialogResult, compared here against Yes.
        /// </summary>
        private void btndelete_Click(object sender, MouseButtonEventArgs e)
        {
            if (txtexConditionList.SelectedItem != null)
                if (MessageBoxEx.Show(sydetro.iasm.Module.GetAppResource("__SYS_0559", "삭제 하시겠습니까?", "", "", ""), MessageBoxButton.YesNo, MessageBoxImage.Question) == System.Windows.Forms.DialogResult.Yes)
                {
                    MultiDeviceinfo data = txtexConditionList.SelectedItem as MultiDeviceinfo;
                    CoreDelete(data);
                }
        }
        /// <summary>
        /// PreviewKeyUp tunnels down from this control, so a Delete key released over any child
        /// asks to delete the selected grid row. The base call keeps the event's normal processing.
        /// </summary>
        protected override void OnPreviewKeyUp(KeyEventArgs e)
        {
            if (e.Key == Key.Delete)
            {
                if (txtexConditionList.SelectedItem != null)
                    if (MessageBoxEx.Show(sydetro.iasm.Module.GetAppResource("__SYS_0559", "삭제 하시겠습니까?", "", "", ""), MessageBoxButton.YesNo, MessageBoxImage.Question) == System.Windows.Forms.DialogResult.Yes)
                    {
                        MultiDeviceinfo data = txtexConditionList.SelectedItem as MultiDeviceinfo;

                        CoreDelete(data);
                    }
            }
            base.OnPreviewKeyUp(e);
        }

        /// <summary>
        /// Removes the condition from Data by its Tag and the row from the grid, then rechecks the
        /// cap, which can re-enable add, and renumbers the remaining rows from 1.
        /// </summary>
        void CoreDelete(MultiDeviceinfo obj)
        {
            Data.ScreenIDConditions.Remove(obj.Tag);
            MultiDeviceinfos.Remove(obj);
            MaxAdditemCheck();
            IndexNumberRefresh();
        }
        public void ALLDelete()
        {
            // Each pass removes element 0, and i-- cancels the loop's i++ so the index stays 0.
            // With 3 rows, index 0 is deleted three times and the loop ends at Count 0.
            for (int i = 0; i < MultiDeviceinfos.Count; i++)
            {
                CoreDelete(MultiDeviceinfos[i]);
                i--;
            }
        }
        /// <summary>
        /// Moves the selected row up one place in both lists. With rows [A,B,C] and B selected,
        /// oldnum 1 and newnum 0 give [B,A,C], and the Data entry found at index 1 is reinserted at
        /// 0. The btnup.IsEnabled guard keeps oldnum 0 from reaching Move with -1.
        /// </summary>
        private void btnup_Click(object sender, MouseButtonEventArgs e)
        {
            if (MultiDeviceinfos.Count > 1)
                if (txtexConditionList.SelectedItem != null)
                    if (btnup.IsEnabled)
                    {
                        MultiDeviceinfo data = txtexConditionList.SelectedItem as MultiDeviceinfo;
                        int oldnum = MultiDeviceinfos.IndexOf(data);
                        int newnum = oldnum - 1;
                        MultiDeviceinfos.Move(oldnum, (newnum));
                        for (int i = 0; i < Data.ScreenIDConditions.Count; i++)
                        {
                            if (Data.ScreenIDConditions[i].Equals(data.Tag))
                            {
                                WordWindowsConditionInfo obj = Data.ScreenIDConditions[i];
                                Data.ScreenIDConditions.RemoveAt(i);
                                Data.ScreenIDConditions.Insert(i - 1, obj);
                                break;
                            }
                        }
                        IndexNumberRefresh();
                        // Reaching index 0 disables up; any move up leaves a row below, so down is
                        // enabled.
                        if (newnum <= 0)
                        {
                            btnup.IsEnabled = false;
                            btndown.IsEnabled = true;
                        }
                        else
                        {
                            btndown.IsEnabled = true;
                        }
                    }
        }

        /// <summary>
        /// Mirror of btnup_Click. With [A,B,C] and B selected, B moves to index 2, the Data entry
        /// goes from 1 to 2, and because 2 is Count-1 down is disabled.
        /// </summary>
        private void btndown_Click(object sender, MouseButtonEventArgs e)
        {
            if (MultiDeviceinfos.Count > 1)
                if (txtexConditionList.SelectedItem != null)
                    if (btndown.IsEnabled)
                    {
                        MultiDeviceinfo data = txtexConditionList.SelectedItem as MultiDeviceinfo;
                        int oldnum = MultiDeviceinfos.IndexOf(data);
                        int newnum = oldnum + 1;
                        MultiDeviceinfos.Move(oldnum, (newnum));
                        for (int i = 0; i < Data.ScreenIDConditions.Count; i++)
                        {
                            if (Data.ScreenIDConditions[i].Equals(data.Tag))
                            {
                                WordWindowsConditionInfo obj = Data.ScreenIDConditions[i];
                                Data.ScreenIDConditions.RemoveAt(i);
                                Data.ScreenIDConditions.Insert(i + 1, obj);
                                break;
                            }
                        }
                        IndexNumberRefresh();
                        if (newnum >= MultiDeviceinfos.Count - 1)
                        {
                            btndown.IsEnabled = false;
                            btnup.IsEnabled = true;
                        }
                        else
                        {
                            btnup.IsEnabled = true;
                        }
                    }
        }
        /// <summary>
        /// Writes 1-based numbers in current display order; add, delete and both moves call it
        /// after changing the collection.
        /// </summary>
        private void IndexNumberRefresh()
        {
            int itemNumber = 1;
            foreach (MultiDeviceinfo item in MultiDeviceinfos)
            {
                item.Number = itemNumber.ToString();
                itemNumber++;
            }
        }
        /// <summary>
        /// Compares the count in Data.ScreenIDConditions with MaxCounter and enables add only while
        /// the count is below it.
        /// </summary>
        private void MaxAdditemCheck()
        {
            if (Data.ScreenIDConditions.Count < MaxCounter)
                EnableAdditem(true);
            else
                EnableAdditem(false);
        }
        private void EnableAdditem(bool IsEnabled)
        {
            btnadd.IsEnabled = IsEnabled;
        }
        #endregion

        #region 통신설정

        /// <summary>
        /// Starts true, but Load sets it to false before any dialog reads it.
        /// </summary>
        bool _MainAddressEnable = true;
        public bool MainAddressEnable
        {
            get { return _MainAddressEnable; }
            set { _MainAddressEnable = value; }
        }
        /// <summary>
        /// Each SET_ method returns on null input and catches and ignores any exception, so bad
        /// reference data only leaves the control as it was at the failure point.
        /// </summary>
        public void SET_GRAPHICWORDWINDOWS_NumberDataType(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;
                txtexAddress.SET_AddressNumberDataType(data);
            }
            catch { }
        }
        public void SET_GRAPHICWORDWINDOWS_GROUPBOX(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;
                ReferenceFileFunc.LayoutControl(grset, data);
            }
            catch { }
        }
        public void SET_GRAPHICWORDWINDOWS_WINDOWSPOPUPTYPE(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;
                // The list field is passed by ref, so the field itself may be reassigned; Load
                // gives txtexisPopup whatever list the field holds when Load runs.
                ReferenceFileFunc.RefTrans_Enum(data, ref WindowsPopupTypeListData);
                ReferenceFileFunc.LayoutControl(txtexisPopup, data);
            }
            catch { }
        }
        public void SET_GRAPHICWORDWINDOWS_WINDOWCONDITION(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;
                ReferenceFileFunc.RefTrans_Enum(data, ref WindowConditionListData);
                ReferenceFileFunc.LayoutControl(txtexIsWindowCondition, data);
            }
            catch { }
        }
        public void SET_GRAPHICWORDWINDOWS_WINDOWSALIGN(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;
                ReferenceFileFunc.RefTrans_Enum(data, ref WindowsAlignListData);
                ReferenceFileFunc.LayoutControl(txtexWindowsAlign, data);
            }
            catch { }
        }
        /// <summary>
        /// Replaces MaxCounter only when Default is non-empty and numeric, for example "5" gives 5.
        /// The add button is not rechecked here, so the new limit takes effect at the next Load,
        /// add or delete.
        /// </summary>
        public void SET_GRAPHICWORDWINDOWS_STATEMAXCOUNTER(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;
                if (!data.Default.IsNullOrEmpty())
                {
                    if (data.Default.isNumber())
                    {
                        MaxCounter = data.Default.ToInteger();
                    }
                }
            }
            catch { }
        }
        #endregion

        #region 조건목록 항목
        /// <summary>
        /// One grid row. Number and ConditionText notify the grid when they change; Tag holds the
        /// WordWindowsConditionInfo the row stands for and does not notify.
        /// </summary>
        private class MultiDeviceinfo : INotifyPropertyChanged
        {
            private string _ConditionText = "";
            public string ConditionText
            {
                get { return _ConditionText; }
                set
                {
                    _ConditionText = value;
                    OnPropertyChanged("ConditionText");
                }
            }

            private string _Number = "";
            public string Number
            {
                get { return _Number; }
                set
                {
                    _Number = value;
                    OnPropertyChanged("Number");
                }
            }

            public WordWindowsConditionInfo Tag = null;

            public event PropertyChangedEventHandler PropertyChanged;
            /// <summary>
            /// Raises PropertyChanged only when something has subscribed, such as the grid's cell
            /// bindings.
            /// </summary>
            private void OnPropertyChanged(string prop)
            {
                if (PropertyChanged != null)
                    PropertyChanged(this, new PropertyChangedEventArgs(prop));
            }
        }
        #endregion
    }
}
