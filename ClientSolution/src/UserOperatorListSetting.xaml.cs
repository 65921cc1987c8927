/*
 * Provides an editor for an ordered list of condition entries (NumberTranser objects) that a
 * caller hands in through Load, and shows them as numbered rows in a code-built DataGrid. Each
 * grid row is a MultiDeviceinfo wrapper whose Tag points at the same NumberTranser held in Data,
 * so every add, edit, delete or move changes both collections in step and finds the Data entry by
 * Equals on Tag. Editing goes through the FrmOperatorSetting modal dialog, and the row text is
 * rebuilt with OperFunc.RefreshOper after each accepted dialog. Changes to the entry count are
 * reported to the owner through DataChangedEvent, and the add button is disabled once the count
 * reaches MaxCounter. Load must run before any editing, because Data is cleared on unload.
 */
using LibrarySolution;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using sydetro;
using MessageBoxEx = sydetro.Type.MessageBoxEx;

namespace ClientSolution
{
    /// <summary>
    /// UserOperatorListSetting.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class UserOperatorListSetting : UserControl
    {
       /// <summary>
       /// Passes the current entry count to the owner's subscriber, if one is attached; add and
       /// delete call it, while moving rows does not.
       /// </summary>
       private void FireDataChangedEvent(int cnt)
        {
            if (DataChangedEvent != null)
                DataChangedEvent(cnt);
        }
        /// <summary>
        /// Drops the reference to the caller's list when the control leaves the visual tree, so the
        /// control has no data again until Load is called.
        /// </summary>
        private void UserNumberTransListSetting_Unloaded(object sender, RoutedEventArgs e)
        {
            Data = null;
        }
        /// <summary>
        /// Row view-model for the grid, raising PropertyChanged so that changes to Number or
        /// ConditionText refresh the bound TextBlocks in place.
        /// </summary>
        class MultiDeviceinfo : INotifyPropertyChanged
        {
            public string ConditionText
            {
                get { return _ConditionText; }
                set
                {
                    _ConditionText = value;
                    OnPropertyChanged("ConditionText");
                }
            }


            public string Number
            {
                get { return _Number; }
                set
                {
                    _Number = value;
                    OnPropertyChanged("Number");
                }
            }

            public event PropertyChangedEventHandler PropertyChanged;
            private void OnPropertyChanged(string prop)
            {
                if (PropertyChanged != null)
                    PropertyChanged(this, new PropertyChangedEventArgs(prop));
            }

            private string _ConditionText = "";
            private string _Number = "";

            //숨김 필드
            public NumberTranser Tag = null;
        }

        /// <summary>
        /// Device area list forwarded unchanged to every FrmOperatorSetting.Load call.
        /// </summary>
        private List<DeviceCodeArea> Type;//외부에서 주입하는 추가 정보
        private ProjectData PData; //외부에서 주입하는 추가 정보

        private MainWindow main = (MainWindow)PROJECTDEFINE.ClientMain;
        /// <summary>
        /// Load replaces this with the caller's own list object, so additions, removals and
        /// reordering here show up directly in the caller's list.
        /// </summary>
        private List<NumberTranser> Data = new List<NumberTranser>();// 현재 편집 중인, 외부에서 공유되는 데이터
        /// <summary>
        /// Called with true before an add; a return value of true cancels the add before any dialog
        /// opens.
        /// </summary>
        public Func<bool, bool> AddCheck;// 사용자가 추가했을때 이벤트를 타서 Check가 필요한 업무 로직을 제공됨
        public List<NumberValueType> RemoveValueType = null;

        public Action<int> DataChangedEvent = null;  // 전파되는 이벤트임 FireDataChagnedEvent에서 호출되면서 보내는 것
        private ObservableCollection<MultiDeviceinfo> MultiDeviceinfos = new ObservableCollection<MultiDeviceinfo>(); //현재 컬렉션의 데이터 입맛에 맞게 컬렉션 작성해서 그리드에 뿌림

        /// <summary>
        /// When set, a new entry starts with an AddressInfo built from this item's Address,
        /// NumberDataType and DeviceCount.
        /// </summary>
        public AddressExtend AddItem = null; //PDATA는 대표주소를 읽지 못한다 그래서 이벤트로서 전달받음
        private bool _isNumberTranserHide = false;
        private bool _MainAddressEnable = true;
        /// <summary>
        /// Upper limit on entries before the add button is disabled; SET_AREANUMBER can replace the
        /// default of 8.
        /// </summary>
        private int MaxCounter = 8;

        public UserOperatorListSetting()
        {
            InitializeComponent();

            // A shared cell style that removes the cell border, applied to all three columns.
            Style DataGridCell = new Style(typeof(DataGridCell));
            DataGridCell.Setters.Add(new Setter(Control.BorderThicknessProperty, new Thickness(0)));

            DataGridTemplateColumn dc1 = new DataGridTemplateColumn();
            dc1.HeaderTemplate = CreateHeader(iasm.Module.GetAppResource("__SYS_0574", "순서"));
            dc1.CellTemplate = CreateDefault("Number");
            dc1.Width = new DataGridLength(50, DataGridLengthUnitType.Pixel);
            dc1.CellStyle = DataGridCell;

            DataGridTemplateColumn dcConditionText = new DataGridTemplateColumn();
            dcConditionText.HeaderTemplate = CreateHeader(iasm.Module.GetAppResource("__SYS_0843", "조건 목록"));
            dcConditionText.CellTemplate = CreateDefault("ConditionText");
            dcConditionText.Width = new DataGridLength(1, DataGridLengthUnitType.Star);
            dcConditionText.CellStyle = DataGridCell;

            DataGridTemplateColumn dc2 = new DataGridTemplateColumn();
            dc2.HeaderTemplate = CreateHeader(iasm.Module.GetAppResource("__SYS_0844", "설정")); ;
            DataTemplate d2Template = new DataTemplate();
            FrameworkElementFactory d2temp = new FrameworkElementFactory(typeof(Button));
            d2temp.SetValue(ContentControl.ContentProperty, "+");
            d2temp.SetValue(MarginProperty, new Thickness(2));
            // The handler is registered with handledEventsToo set to true, so Click runs even when
            // another element has already marked the button click as handled.
            RoutedEventHandler handler = new RoutedEventHandler(Click);
            d2temp.AddHandler(ButtonBase.ClickEvent, handler, true);
            d2Template.VisualTree = d2temp;
            dc2.CellTemplate = d2Template;

            txtexConditionList.Columns.Add(dc1);
            txtexConditionList.Columns.Add(dcConditionText);
            txtexConditionList.Columns.Add(dc2);
            // The grid binds to the wrapper collection rather than to Data, so rows show the text
            // formatted by RefreshOper.
            txtexConditionList.ItemsSource = MultiDeviceinfos;
            txtexConditionList.SelectedCellsChanged += new SelectedCellsChangedEventHandler(txtexConditionList_SelectedCellsChanged);
            txtexConditionList.MouseDoubleClick += new System.Windows.Input.MouseButtonEventHandler(txtexConditionList_MouseDoubleClick);
            this.Unloaded += new RoutedEventHandler(UserNumberTransListSetting_Unloaded);
        }

        /// <summary>
        /// Builds the rows in the same order as _Data, numbering them 1, 2, 3 directly, which is
        /// why IndexNumberRefresh is not needed here. When _Data is null, any existing rows are
        /// left as they are and only the button states are updated.
        /// </summary>
        public void Load(ProjectData m_Pdata, List<NumberTranser> _Data, List<DeviceCodeArea> _Type)
        {
            this.Data = _Data;
            this.Type = _Type;
            this.PData = m_Pdata;

            if (Data != null)
            {
                // Clears rows from an earlier Load so that a second call does not append
                // duplicates.
                if (MultiDeviceinfos.Count != 0)
                    MultiDeviceinfos.Clear();

                int k = 1;
                foreach (var o in Data)
                {
                    MultiDeviceinfo Mobj = new MultiDeviceinfo();
                    Mobj.ConditionText = OperFunc.RefreshOper(PData, o);
                    Mobj.Tag = o;
                    Mobj.Number = k.ToString();
                    MultiDeviceinfos.Add(Mobj);
                    k++;
                }

                MaxAdditemCheck();
                FireDataChangedEvent(Data.Count);
            }
            // Moving needs at least two rows, so both arrow buttons are enabled only when there
            // are two or more; with zero or one row both stay disabled.
            if (MultiDeviceinfos.Count <= 1)
            {
                btndown.IsEnabled = false;
                btnup.IsEnabled = false;
            }
            else
            {
                btndown.IsEnabled = true;
                btnup.IsEnabled = true;
            }
        }

        private DataTemplate CreateHeader(string Name)
        {
            DataTemplate d = new DataTemplate();
            FrameworkElementFactory dfactory = new FrameworkElementFactory(typeof(TextBlock));
            dfactory.SetValue(TextBlock.TextProperty, Name);
            dfactory.SetValue(TextBlock.TextAlignmentProperty, TextAlignment.Center);
            dfactory.SetValue(TextBlock.HorizontalAlignmentProperty, HorizontalAlignment.Stretch);
            dfactory.SetValue(TextBlock.VerticalAlignmentProperty, VerticalAlignment.Stretch);
            d.VisualTree = dfactory;
            return d;
        }

        /// <summary>
        /// Cell template that shows the named property of the row's MultiDeviceinfo as centred text
        /// through a binding on that property.
        /// </summary>
        private DataTemplate CreateDefault(string BindingName)
        {
            DataTemplate d = new DataTemplate();
            FrameworkElementFactory dfactory = new FrameworkElementFactory(typeof(TextBlock));
            System.Windows.Data.Binding b = new System.Windows.Data.Binding(BindingName);
            dfactory.SetBinding(TextBlock.TextProperty, b);
            dfactory.SetValue(TextBlock.FocusVisualStyleProperty, null);
            dfactory.SetValue(TextBlock.TextAlignmentProperty, TextAlignment.Center);
            dfactory.SetValue(TextBlock.VerticalAlignmentProperty, VerticalAlignment.Stretch);
            dfactory.SetValue(TextBlock.HorizontalAlignmentProperty, HorizontalAlignment.Stretch);
            dfactory.SetValue(MarginProperty, new Thickness(2));
            d.VisualTree = dfactory;
            return d;
        }

        /// <summary>
        /// Handler for the "+" button in each row; the button's DataContext is the row's
        /// MultiDeviceinfo.
        /// </summary>
        private void Click(object sender, RoutedEventArgs e)
        {
            var MultiInfo = (sender as FrameworkElement).DataContext as MultiDeviceinfo;
            if (MultiInfo != null)
            {
                FrmOperatorSetting frm = new FrmOperatorSetting();
                frm.Owner = Window.GetWindow(this);
                frm.isNumberTranserHide = _isNumberTranserHide;
                frm.Load(PData, MultiInfo.Tag, Type, RemoveValueType);
                frm.txtexoper.IsMainAddressEnable = this.MainAddressEnable;
                if (frm.ShowDialog() == true)
                {
                    MultiInfo.ConditionText = OperFunc.RefreshOper(PData, frm.Data);
                    // Finds the entry by Equals on the old Tag and replaces it with the dialog
                    // result, so both the row and the shared list point at the new object and the
                    // position is kept.
                    for (int i = 0; i < Data.Count; i++)
                    {
                        if (MultiInfo.Tag.Equals(Data[i]))
                        {
                            MultiInfo.Tag = Data[i] = frm.Data;
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Double-clicking the selected row opens the same dialog as the row button, but passes
        /// null instead of RemoveValueType.
        /// </summary>
        private void txtexConditionList_MouseDoubleClick(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            MultiDeviceinfo MultiInfo = txtexConditionList.SelectedItem as MultiDeviceinfo;
            if (MultiInfo != null)
            {
                FrmOperatorSetting frm = new FrmOperatorSetting();
                frm.Owner = Window.GetWindow(this);
                frm.isNumberTranserHide = _isNumberTranserHide;
                frm.txtexoper.IsMainAddressEnable = this.MainAddressEnable;
                frm.Load(PData, MultiInfo.Tag, Type, null);
                if (frm.ShowDialog() == true)
                {
                    MultiInfo.ConditionText = OperFunc.RefreshOper(PData, frm.Data);
                    for (int i = 0; i < Data.Count; i++)
                    {
                        if (MultiInfo.Tag.Equals(Data[i]))
                        {
                            MultiInfo.Tag = Data[i] = frm.Data;
                            break;
                        }
                    }
                }
            }
            // Leaves the event unhandled so it keeps routing to other handlers.
            e.Handled = false;
        }


        /// <summary>
        /// Add flow: optional AddCheck veto, then a new entry seeded from AddItem, then the dialog.
        /// The entry goes into Data and the grid only when the dialog returns true.
        /// </summary>
        private void btnadd_Click(object sender, MouseButtonEventArgs e)
        {
            if (AddCheck != null)
            {
                if (AddCheck(true) == true)
                    return;
            }

            NumberTranser temp = new NumberTranser();
            if (AddItem != null)
            {
                temp.AddressInfo = new AddressExtend();
                temp.AddressInfo.Address = new AddressData();
                temp.AddressInfo.Address = iasm.Convert.CopyHwCommStruct<AddressData>(AddItem.Address);
                temp.AddressInfo.NumberDataType = AddItem.NumberDataType;
                temp.AddressInfo.DeviceCount = AddItem.DeviceCount;
            }


            FrmOperatorSetting frm = new FrmOperatorSetting();
            frm.Owner = Window.GetWindow(this);
            frm.isNumberTranserHide = _isNumberTranserHide;
            frm.txtexoper.IsMainAddressEnable = this.MainAddressEnable;
            frm.Load(PData, temp, Type, RemoveValueType);

            if (frm.ShowDialog() == true)
            {
                // The new entry is appended at the end of Data and then wrapped, so the new row
                // and the last Data element are the same object.
                Data.Add(frm.Data);

                MultiDeviceinfo minfo = new MultiDeviceinfo();
                minfo.ConditionText = OperFunc.RefreshOper(PData, Data[Data.Count - 1]);
                minfo.Tag = Data[Data.Count - 1];

                MultiDeviceinfos.Add(minfo);

                MaxAdditemCheck();
                // Renumbers all rows because the new wrapper has no Number set.
                IndexNumberRefresh();
                FireDataChangedEvent(Data.Count);
            }
        }

        /// <summary>
        /// Asks for confirmation before removing the selected row; answering No changes nothing.
        /// </summary>
        private void btndelete_Click(object sender, MouseButtonEventArgs e)
        {
            if (txtexConditionList.SelectedItem != null)
            {
                if (MessageBoxEx.Show(iasm.Module.GetAppResource("__SYS_0559", "삭제 하시겠습니까?"), MessageBoxButton.YesNo, MessageBoxImage.Question) == System.Windows.Forms.DialogResult.Yes)
                {
                    MultiDeviceinfo Info = txtexConditionList.SelectedItem as MultiDeviceinfo;
                    CoreDelete(Info);
                }
            }
        }
        /// <summary>
        /// The Delete key starts the same confirmed removal as the delete button; the base handler
        /// runs whether or not anything was removed.
        /// </summary>
        protected override void OnPreviewKeyUp(KeyEventArgs e)
        {
            if (e.Key == Key.Delete)
            {
                if (txtexConditionList.SelectedItem != null)
                {
                    if (MessageBoxEx.Show(iasm.Module.GetAppResource("__SYS_0559", "삭제 하시겠습니까?"), MessageBoxButton.YesNo, MessageBoxImage.Question) == System.Windows.Forms.DialogResult.Yes)
                    {
                        MultiDeviceinfo Info = txtexConditionList.SelectedItem as MultiDeviceinfo;
                        CoreDelete(Info);
                    }
                }
            }
            base.OnPreviewKeyUp(e);
        }

        /// <summary>
        /// Removes the entry from Data and the row from the grid, then updates the add button, the
        /// row numbers and the owner's count. For example, deleting the eighth of eight entries
        /// leaves 7, which is below the default MaxCounter, so the add button is enabled again.
        /// </summary>
        private void CoreDelete(MultiDeviceinfo obj)
        {
            Data.Remove(obj.Tag);
            MultiDeviceinfos.Remove(obj);

            MaxAdditemCheck();
            IndexNumberRefresh();
            FireDataChangedEvent(Data.Count);
        }

        /// <summary>
        /// Each pass deletes the row at index 0, and i-- followed by i++ brings i back to 0, so the
        /// loop runs until no rows are left. With 3 rows, CoreDelete runs three times and the owner
        /// is told 2, 1 and 0.
        /// </summary>
        public void ALLDelete()
        {
            for (int i = 0; i < MultiDeviceinfos.Count; i++)
            {
                CoreDelete(MultiDeviceinfos[i]);
                i--;
            }
        }
        private void btnup_Click(object sender, MouseButtonEventArgs e)
        {
            // data 칼럼을 갯수를 체크하고 다운 업 버튼을 활성화 시킨다. 
            if (MultiDeviceinfos.Count > 1)
            {
                if (txtexConditionList.SelectedItem != null)
                {
                    // The enabled state acts as a guard so that the top row, which has no index
                    // above it, is never moved up.
                    if (btnup.IsEnabled == true)
                    {
                        MultiDeviceinfo Info = txtexConditionList.SelectedItem as MultiDeviceinfo;

                        int Index = MultiDeviceinfos.IndexOf(Info);
                        int ChangeIndex = Index - 1;
                        MultiDeviceinfos.Move(Index, ChangeIndex);

                        // Applies the same one-step move to Data so that its order matches the
                        // grid, which is the order the caller sees.
                        for (int i = 0; i < Data.Count; i++)
                        {
                            if (Data[i].Equals(Info.Tag))
                            {
                                NumberTranser temp = Data[i];
                                Data.RemoveAt(i);
                                Data.Insert(i - 1, temp);
                                break;
                            }
                        }

                        // After moving to index 0 the row can't go higher, so up is disabled; down
                        // is enabled because the row has just left the bottom position, if it was
                        // there.
                        if (ChangeIndex <= 0)
                        {
                            btnup.IsEnabled = false;
                            btndown.IsEnabled = true;
                        }
                        else
                        {
                            btndown.IsEnabled = true;
                        }

                        IndexNumberRefresh();
                    }
                }
            }
        }

        private void btndown_Click(object sender, MouseButtonEventArgs e)
        {
            // data 칼럼을 갯수를 체크하고 다운 업 버튼을 활성화 시킨다. 
            if (MultiDeviceinfos.Count > 1)
            {
                if (txtexConditionList.SelectedItem != null)
                {
                    // The enabled state acts as a guard so that the last row is never moved past
                    // the end.
                    if (btndown.IsEnabled == true)
                    {
                        MultiDeviceinfo Info = txtexConditionList.SelectedItem as MultiDeviceinfo;

                        int Index = MultiDeviceinfos.IndexOf(Info);
                        int ChangeIndex = Index + 1;
                        MultiDeviceinfos.Move(Index, ChangeIndex);

                        for (int i = 0; i < Data.Count; i++)
                        {
                            if (Data[i].Equals(Info.Tag))
                            {
                                NumberTranser temp = Data[i];
                                Data.RemoveAt(i);
                                Data.Insert(i + 1, temp);
                                break;
                            }
                        }

                        // For example, with 3 rows and index 1 selected, ChangeIndex is 2, which
                        // equals Count - 1, so down is disabled.
                        if (ChangeIndex >= MultiDeviceinfos.Count - 1)
                        {
                            btndown.IsEnabled = false;
                            btnup.IsEnabled = true;
                        }
                        else
                        {
                            btnup.IsEnabled = true;
                        }

                        IndexNumberRefresh();
                    }
                }
            }
        }


        /// <summary>
        /// Sets the arrow buttons from the selection position. With no selection SelectedIndex is
        /// -1, which falls into the last branch and enables both; a single row matches the first
        /// branch, and the Count &gt; 1 check in the move handlers stops any move.
        /// </summary>
        private void txtexConditionList_SelectedCellsChanged(object sender, SelectedCellsChangedEventArgs e)
        {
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
         /// <summary>
         /// Writes 1-based numbers onto the rows in their current display order, and is called
         /// after every add, delete and move.
         /// </summary>
         public void IndexNumberRefresh()
        {
            int k = 1;
            foreach (MultiDeviceinfo minfo in MultiDeviceinfos)
            {
                minfo.Number = k.ToString();
                k++;
            }
        }

        /// <summary>
        /// For example, with MaxCounter at 8, a count of 8 disables adding and a count of 7 enables
        /// it.
        /// </summary>
        private void MaxAdditemCheck()
        {
            if (Data.Count >= MaxCounter)
                EnableAdditem(false);
            else
                EnableAdditem(true);
        }

        private void EnableAdditem(bool IsEnabled)
        {
            btnadd.IsEnabled = IsEnabled;
        }

        public bool isNumberTranserHide
        {
            get { return _isNumberTranserHide; }
            set
            {
                _isNumberTranserHide = value;
            }
        }
        public bool MainAddressEnable
        {
            get { return _MainAddressEnable; }
            set
            {
                _MainAddressEnable = value;
            }
        }

        /// <summary>
        /// Takes a new entry limit from data.Default only when it is non-empty and numeric; a null
        /// argument or a non-numeric value keeps the current limit. The add button is not updated
        /// here, so the new limit first takes effect on the next Load, add or delete.
        /// </summary>
        public void SET_AREANUMBER(ReferenceStruct data)
        {
            try
            {
                if (data == null)
                    return;

                if (!data.Default.IsNullOrEmpty())
                {
                    if (data.Default.isNumber())
                    {
                        this.MaxCounter = data.Default.ToInteger();
                    }
                }
            }
            catch
            {

            }
        }
    }
}
