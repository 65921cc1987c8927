/*
 * Shows the conditions of a GraphicWordMeg in a DataGrid built in code, and lets the user add,
 * edit, delete and reorder them through FrmGraphicWordContition dialogs. Two lists run in
 * parallel: Data, the condition list read from the message, and MultiDeviceinfos, which holds one
 * row object per condition whose Tag points back at it. Each add, edit, delete and move applies
 * the same change to both lists so that their orders match. The handlers and LoadRefresh read the
 * Pdata, MData and Data fields that Load sets. Row numbers are rewritten from 1 after each add,
 * delete and move, and the add button is disabled once the count reaches MData.StateCounter.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using sydetro;
using sydetro.Type;
using LibrarySolution;
using System.Windows.Controls.Primitives;
using System.Windows.Data;
using System.Windows.Media;
using System.Runtime.InteropServices;
using static sydetro.iasm;

namespace ClientSolution
{
    /// <summary>
    /// UserGraphicWordConditions.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class UserGraphicWordConditions : UserControl
    {
        MainWindow main = (MainWindow)LibrarySolution.PROJECTDEFINE.ClientMain;
        /// <summary>
        /// Device areas handed to the dialog on double-click and on add; the + button passes its
        /// own fixed list instead.
        /// </summary>
        List<DeviceCodeArea> Type;
        ProjectData Pdata;
        GraphicWordMeg MData;
        List<GraphicWordMegConditions> Data;
        /// <summary>
        /// Optional template for new conditions: when set, btnadd_Click fills the new condition's
        /// address, number data type and device count from it.
        /// </summary>
        public AddressExtend AddItem;
        /// <summary>
        /// Grid rows; because they are bound as ItemsSource, Add, Remove and Move show in the grid
        /// without rebinding.
        /// </summary>
        ObservableCollection<MultiDeviceinfo> MultiDeviceinfos = new ObservableCollection<MultiDeviceinfo>();
        public UserGraphicWordConditions()
        {
            InitializeComponent();
            //셀간 간격 0으로.
            Style CellStyle = new System.Windows.Style(typeof(DataGridCell));
            // One style object is shared by the number and text columns; the option column keeps
            // the default cell style.
            CellStyle.Setters.Add(new Setter(DataGridCell.BorderThicknessProperty, new Thickness(0)));

            DataGridTemplateColumn DGTCNumber = new DataGridTemplateColumn();
            DGTCNumber.HeaderTemplate = CreateHeader(Module.GetAppResource("__SYS_0574", "순서"));
            // CreateDefault binds the cell text to the named MultiDeviceinfo property, so this
            // column follows Number as IndexNumberRefresh rewrites it.
            DGTCNumber.CellTemplate = CreateDefault("Number");
            DGTCNumber.Width = new DataGridLength(50, DataGridLengthUnitType.Pixel);
            DGTCNumber.CellStyle = CellStyle;

            DataGridTemplateColumn DGTCDeviceCodeArea = new DataGridTemplateColumn();
            DGTCDeviceCodeArea.HeaderTemplate = CreateHeader(Module.GetAppResource("__SYS_0843", "조건 목록"));//조건 목록
            DGTCDeviceCodeArea.CellTemplate = CreateDefault("ConditionText");//출력할 텍스트
            DGTCDeviceCodeArea.Width = new DataGridLength(1, DataGridLengthUnitType.Star);
            DGTCDeviceCodeArea.CellStyle = CellStyle;

            DataGridTemplateColumn Option = new DataGridTemplateColumn(); //옵션 컬럼
            Option.HeaderTemplate = CreateHeader(Module.GetAppResource("__SYS_0844", "설정"));//설정

            DataTemplate dt = new DataTemplate();
            FrameworkElementFactory WindowButton = new FrameworkElementFactory(typeof(Button));
            WindowButton.SetValue(Button.ContentProperty, "+");
            WindowButton.SetValue(Button.MarginProperty, new Thickness(2.0));
            // The true argument makes Click run even when the button click was already marked
            // handled.
            WindowButton.AddHandler(ButtonBase.ClickEvent, new RoutedEventHandler(Click), true);

            dt.VisualTree = WindowButton;
            Option.CellTemplate = dt;

            txtexConditionList.Columns.Add(DGTCNumber);

            txtexConditionList.Columns.Add(DGTCDeviceCodeArea);
            txtexConditionList.Columns.Add(Option);

            txtexConditionList.ItemsSource = MultiDeviceinfos;

            // Selection changes re-evaluate which of the up and down buttons can be used.
            txtexConditionList.SelectedCellsChanged += new SelectedCellsChangedEventHandler(txtexConditionList_SelectedCellsChanged);
            txtexConditionList.MouseDoubleClick += new MouseButtonEventHandler(txtexConditionList_MouseDoubleClick);

            this.IsVisibleChanged += new DependencyPropertyChangedEventHandler(UserGraphicWordConditions_IsVisibleChanged);
        }

        void UserGraphicWordConditions_IsVisibleChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            // An OldValue of false means the control is becoming visible; the rows are rebuilt
            // from Data each time it is shown, so the grid matches the current contents of Data.
            if (!e.OldValue.ToBool())//보일 시
            {
                LoadRefresh();
            }
        }
        public void Load(ProjectData m_Pdata, GraphicWordMeg m_Data, List<DeviceCodeArea> _Type)
        {
            MData = m_Data;
            // Data holds the list read from m_Data.Conditions; the adds, edits, deletes and moves
            // below are made on that list.
            Data = m_Data.Conditions;
            Type = _Type;
            Pdata = m_Pdata;
            LoadRefresh();
        }
        public void LoadRefresh()
        {
            if (Data != null)
            {
                // Rows are rebuilt rather than updated; with three conditions, the rows get Number
                // "1", "2" and "3" in list order.
                if (MultiDeviceinfos.Count != 0)
                    MultiDeviceinfos.Clear();
                int i = 1;
                foreach (GraphicWordMegConditions item in Data)
                {
                    MultiDeviceinfo MDi = new MultiDeviceinfo();
                    MDi.ConditionText = OperFunc.RefreshOper(Pdata, item.Condition);

                    // Tag links the row to its condition; the handlers later find that condition
                    // in Data by calling Equals against this Tag.
                    MDi.Tag = item;

                    MDi.Number = i.ToString();

                    MultiDeviceinfos.Add(MDi);

                    i++;
                }
            }
            // The add-button and up/down states depend on the new row count and the current
            // selection.
            MaxAdditemCheck();
            UpDownEnableCheck();
        }
        DataTemplate CreateHeader(string Name)
        {
            // The header is a centered TextBlock that shows the fixed, localized caption.
            DataTemplate dt = new DataTemplate();
            FrameworkElementFactory textbox = new FrameworkElementFactory(typeof(TextBlock));
            textbox.SetValue(TextBlock.TextProperty, Name);
            textbox.SetValue(TextBlock.TextAlignmentProperty, TextAlignment.Center);
            textbox.SetValue(TextBlock.HorizontalAlignmentProperty, System.Windows.HorizontalAlignment.Stretch);
            textbox.SetValue(TextBlock.VerticalAlignmentProperty, System.Windows.VerticalAlignment.Stretch);
            dt.VisualTree = textbox;
            return dt;
        }
        DataTemplate CreateDefault(string BindingName)
        {
            DataTemplate dt = new DataTemplate();
            FrameworkElementFactory textbox = new FrameworkElementFactory(typeof(TextBlock));
            Binding b = new Binding(BindingName);
            textbox.SetBinding(TextBlock.TextProperty, b);
            textbox.SetValue(TextBlock.TextAlignmentProperty, TextAlignment.Center);
            textbox.SetValue(TextBlock.VerticalAlignmentProperty, VerticalAlignment.Stretch);
            textbox.SetValue(TextBlock.HorizontalAlignmentProperty, System.Windows.HorizontalAlignment.Stretch);
            textbox.SetValue(TextBlock.MarginProperty, new Thickness(2));
            dt.VisualTree = textbox;
            return dt;
        }
        void Click(object sender, RoutedEventArgs e)//설정창.
        {
            // The row object comes from the button's DataContext, so the + button edits its own
            // row even when that row is not selected.
            MultiDeviceinfo MD = ((FrameworkElement)sender).DataContext as MultiDeviceinfo;
            if (MD != null)
            {
                FrmGraphicWordContition frm = new FrmGraphicWordContition();
                frm.Owner = Window.GetWindow(this);
                // This path offers the fixed areas Register, Flag, B and C rather than the Type
                // list given to Load.
                frm.Load(Pdata, MData, MD.Tag, new List<DeviceCodeArea> { DeviceCodeArea.Register, DeviceCodeArea.Flag, DeviceCodeArea.B, DeviceCodeArea.C }); //장치 설정
                frm.userOper.IsMainAddressEnable = MainAddressEnable;
                // On OK, the row text is recomputed and the dialog's condition replaces the
                // matching entry in Data; Tag is repointed as well, so later Equals lookups find
                // the new object.
                if ((bool)frm.ShowDialog())
                {
                    MD.ConditionText = OperFunc.RefreshOper(Pdata, frm.Data.Condition);
                    for (int i = 0; i < Data.Count; i++)
                    {
                        if (MD.Tag.Equals(Data[i]))
                        {
                            MD.Tag = Data[i] = frm.Data;
                            break;
                        }
                    }
                }
            }
        }

        private void txtexConditionList_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            // Double-click edits the selected row using the Type list from Load; the result is
            // written back the same way as in Click.
            MultiDeviceinfo MD = txtexConditionList.SelectedItem as MultiDeviceinfo;
            if (MD != null)
            {
                FrmGraphicWordContition frm = new FrmGraphicWordContition();
                frm.Owner = Window.GetWindow(this);
                frm.userOper.IsMainAddressEnable = MainAddressEnable;
                frm.Load(Pdata, MData, MD.Tag, Type);
                if ((bool)frm.ShowDialog())
                {
                    MD.ConditionText = OperFunc.RefreshOper(Pdata, frm.Data.Condition);
                    for (int i = 0; i < Data.Count; i++)
                    {
                        if (MD.Tag.Equals(Data[i]))
                        {
                            MD.Tag = Data[i] = frm.Data;
                            break;
                        }
                    }
                }
            }
            // Leaves the event unhandled, so it keeps routing after the dialog closes.
            e.Handled = false;
        }
        private void btnadd_Click(object sender, MouseButtonEventArgs e)//Add 공통
        {
            GraphicWordMegConditions gm = new GraphicWordMegConditions();
            // A new condition gets a NumberTranser when it has none, so that the address fields
            // below can be filled.
            if (gm.Condition == null) gm.Condition = new NumberTranser();
            if (AddItem != null)
            {
                gm.Condition.AddressInfo = new AddressExtend();
                gm.Condition.AddressInfo.Address = new AddressData();
                // Fills the address, number data type and device count from AddItem before the
                // dialog opens.
                gm.Condition.AddressInfo.Address = AddItem.Address.CopyHwCommStruct<AddressData>();
                gm.Condition.AddressInfo.NumberDataType = AddItem.NumberDataType;
                gm.Condition.AddressInfo.DeviceCount = AddItem.DeviceCount;
            }
            FrmGraphicWordContition frm = new FrmGraphicWordContition();
            frm.Owner = Window.GetWindow(this);
            frm.userOper.IsMainAddressEnable = MainAddressEnable;
            frm.Load(Pdata, MData, gm, Type);
            // Nothing is added when the dialog is cancelled; on OK, the dialog's result is
            // appended to Data and a row is built from that last element.
            if ((bool)frm.ShowDialog())
            {
                Data.Add(frm.Data);

                MultiDeviceinfo MDi = new MultiDeviceinfo();
                MDi.ConditionText = OperFunc.RefreshOper(Pdata, Data[Data.Count - 1].Condition);

                MDi.Tag = Data[Data.Count - 1];

                MultiDeviceinfos.Add(MDi);
                // The new row gets its Number only from IndexNumberRefresh, and MaxAdditemCheck
                // may now disable adding.
                MaxAdditemCheck();
                IndexNumberRefresh();
            }
        }
        private void btndelete_Click(object sender, MouseButtonEventArgs e)//Delete 공통
        {
            if (txtexConditionList.SelectedItem != null)
            {
                // Deletion needs a selected row and a Yes answer.
                if (MessageBoxEx.Show(Module.GetAppResource("__SYS_0559", "삭제 하시겠습니까?"), MessageBoxButton.YesNo, MessageBoxImage.Question) == System.Windows.Forms.DialogResult.Yes)
                {
                    MultiDeviceinfo TemTag = txtexConditionList.SelectedItem as MultiDeviceinfo;
                    CoreDelete(TemTag);
                }
            }
        }
        protected override void OnPreviewKeyUp(KeyEventArgs e)
        {
            // Preview handling sees the Delete key from any focused child of this control and asks
            // for the same confirmation as the delete button.
            if (e.Key == Key.Delete)
            {
                if (txtexConditionList.SelectedItem != null)
                {
                    if (MessageBoxEx.Show(Module.GetAppResource("__SYS_0559", "삭제 하시겠습니까?"), MessageBoxButton.YesNo, MessageBoxImage.Question) == System.Windows.Forms.DialogResult.Yes)
                    {
                        MultiDeviceinfo TemTag = txtexConditionList.SelectedItem as MultiDeviceinfo;
                        CoreDelete(TemTag);
                    }
                }
            }
            // The base call runs for every key, so normal routing continues.
            base.OnPreviewKeyUp(e);
        }
        void CoreDelete(MultiDeviceinfo obj)
        {
            // List.Remove matches by equality, so the condition leaves Data and its row leaves the
            // grid; the cap and the numbering are then refreshed.
            Data.Remove(obj.Tag);
            MultiDeviceinfos.Remove(obj);
            MaxAdditemCheck();
            IndexNumberRefresh();
        }
        public void ALLDelete()
        {
            // Each pass deletes index 0, because i-- undoes the loop's i++; with three rows, i
            // stays 0 while the count falls 3, 2, 1, 0, and the loop then ends.
            for (int i = 0; i < MultiDeviceinfos.Count; i++)
            {
                CoreDelete(MultiDeviceinfos[i]);
                i--;
            }
        }
        private void btnup_Click(object sender, MouseButtonEventArgs e)
        {
            // Moving needs at least two rows, a selection and an enabled button; the button state
            // prevents moving the first row up.
            if (MultiDeviceinfos.Count > 1)
            {
                if (txtexConditionList.SelectedItem != null)
                {
                    if (btnup.IsEnabled)
                    {
                        MultiDeviceinfo TemTag = txtexConditionList.SelectedItem as MultiDeviceinfo;
                        int SelectIndex = MultiDeviceinfos.IndexOf(TemTag);
                        // Example: selecting index 2 moves the row to index 1; Data is then
                        // searched for the same condition, which moves from its index to one less,
                        // keeping both lists in the same order.
                        int Next = SelectIndex - 1;
                        MultiDeviceinfos.Move(SelectIndex, Next);
                        for (int i = 0; i < Data.Count; i++)
                        {
                            if (Data[i].Equals(TemTag.Tag))
                            {
                                GraphicWordMegConditions tdata = Data[i];
                                Data.RemoveAt(i);
                                Data.Insert(i - 1, tdata);
                                break;
                            }
                        }
                        IndexNumberRefresh();
                        // Once the row reaches index 0, the up button is disabled; the down button
                        // is always enabled after a move up.
                        if (Next <= 0)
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
            }
        }
        private void btndown_Click(object sender, MouseButtonEventArgs e)
        {
            if (MultiDeviceinfos.Count > 1)
            {
                if (txtexConditionList.SelectedItem != null)
                {
                    if (btndown.IsEnabled)
                    {
                        MultiDeviceinfo TemTag = txtexConditionList.SelectedItem as MultiDeviceinfo;
                        int SelectIndex = MultiDeviceinfos.IndexOf(TemTag);
                        // Example: with four rows, moving index 2 down gives Next 3, which equals
                        // Count - 1, so the down button is disabled and the up button enabled.
                        int Next = SelectIndex + 1;
                        MultiDeviceinfos.Move(SelectIndex, Next);
                        for (int i = 0; i < Data.Count; i++)
                        {
                            if (Data[i].Equals(TemTag.Tag))
                            {
                                GraphicWordMegConditions tdata = Data[i];
                                Data.RemoveAt(i);
                                Data.Insert(i + 1, tdata);
                                break;
                            }
                        }
                        IndexNumberRefresh();
                        if (Next >= MultiDeviceinfos.Count - 1)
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
            }
        }
        private void txtexConditionList_SelectedCellsChanged(object sender, SelectedCellsChangedEventArgs e)
        {
            UpDownEnableCheck();
        }
        void UpDownEnableCheck()
        {
            // Index 0 disables only the up button, even when there is a single row; btndown_Click
            // then does nothing, because it requires more than one row. Index -1 means no
            // selection and disables both buttons.
            if (txtexConditionList.SelectedIndex == 0)
            {
                btnup.IsEnabled = false;
                btndown.IsEnabled = true;
            }
            else if (txtexConditionList.SelectedIndex == -1)
            {
                btnup.IsEnabled = false;
                btndown.IsEnabled = false;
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
        void IndexNumberRefresh()
        {
            // Numbers are rewritten from 1 in the current row order; each Number set raises
            // PropertyChanged, so the Number column updates without the rows being rebuilt.
            int i = 1;
            foreach (MultiDeviceinfo item in MultiDeviceinfos)
            {
                item.Number = i.ToString();
                i++;
            }

        }
        void MaxAdditemCheck()
        {
            // StateCounter caps the number of conditions: with StateCounter 4, a fourth condition
            // disables adding, and deleting one enables it again.
            if (Data.Count >= MData.StateCounter)
                EnableAdditem(false);
            else
                EnableAdditem(true);
        }
        /// <summary>
        /// 추가 버튼 활성화
        /// </summary>
        public void EnableAdditem(bool IsEnabled)
        {
            btnadd.IsEnabled = IsEnabled;
        }

        #region IsmainAddressEable
        /// <summary>
        /// Defaults to true; each dialog copies this value into its userOper.IsMainAddressEnable.
        /// </summary>
        private bool _MainAddressEnable = true;
        public bool MainAddressEnable
        {
            get
            {
                return _MainAddressEnable;
            }
            set
            {
                _MainAddressEnable = value;
            }
        }
        #endregion

        /// <summary>
        /// Row view model for the grid; ConditionText and Number notify on change so the bound
        /// TextBlocks refresh in place, while Tag is a plain field that the grid does not show.
        /// </summary>
        class MultiDeviceinfo : INotifyPropertyChanged
        {
            private string _ConditionText = "";

            private string _Number = "";

            public GraphicWordMegConditions Tag = null;
            public string ConditionText
            {
                get
                {
                    return _ConditionText;
                }
                set
                {
                    _ConditionText = value;
                    OnPropertyChanged("ConditionText");
                }
            }
            public string Number
            {
                get
                {
                    return _Number;
                }
                set
                {
                    _Number = value;
                    OnPropertyChanged("Number");
                }
            }
            public event PropertyChangedEventHandler PropertyChanged;
            private void OnPropertyChanged(string prop)
            {
                // No event is raised while nothing is subscribed.
                if (PropertyChanged != null) PropertyChanged(this, new PropertyChangedEventArgs(prop));
            }
        }
    }
}
