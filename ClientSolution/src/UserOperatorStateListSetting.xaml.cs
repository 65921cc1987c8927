/*
 * Edits an ordered list of display conditions in a grid, keeping a row collection in step with a
 * list handed in by the caller. Load stores the caller's list and builds one row per entry, each
 * row holding its entry in Tag. Every later add, edit, delete or move changes both the rows and
 * that same list, renumbers the rows and raises EventPropertyChanged with the list. Editing and
 * adding go through a modal FrmOperatorCharSetting dialog, whose result is used only when it
 * returns true. The add button is disabled once the list reaches ConditionMaxCounter entries, and
 * the up and down buttons follow whether the selected row is first or last.
 */
using System;
using System.Windows.Controls;
using System.Windows;
using System.Collections.Generic;
using System.Windows.Input;
using System.Collections.ObjectModel;

using sydetro;
using sydetro.Type;
using LibrarySolution;
using System.ComponentModel;
using System.Windows.Controls.Primitives;

using static sydetro.iasm;

namespace ClientSolution
{
    public partial class UserOperatorStateListSetting : UserControl
    {
        MainWindow main = (MainWindow)PROJECTDEFINE.ClientMain;

        /// <summary>
        /// Receives the whole condition list after any change, not just the changed entry; while it
        /// is null, changes are made silently.
        /// </summary>
        public Action<List<GraphicNumberDisplayConditions>> EventPropertyChanged = null;
        void FireEventPropertyChanged()
        {
            if (EventPropertyChanged != null)
            { EventPropertyChanged(Data); }
        }

        /// <summary>
        /// Grid rows, kept in the same order as Data; each row's Tag is the Data entry it shows,
        /// and the handlers rely on that pairing to find entries.
        /// </summary>
        ObservableCollection<MultiDeviceinfo> MultiDeviceinfos = new ObservableCollection<MultiDeviceinfo>();
        /// <summary>
        /// Device areas passed to the dialog on double-click and on add; the per-row button passes
        /// its own fixed set instead.
        /// </summary>
        List<DeviceCodeArea> Type;

        /// <summary>
        /// The caller's list itself, not a copy, so every Add, Remove and Insert here also changes
        /// the caller's data.
        /// </summary>
        List<GraphicNumberDisplayConditions> Data;
        ProjectData Pdata;


        /// <summary>
        /// When set, a newly added condition starts with CopyHwCommStruct's result for this
        /// address, plus its number type and device count.
        /// </summary>
        public AddressExtend AddItem = null;
        /// <summary>
        /// Adding stops being allowed at this many entries; SET_CONDITIONMAXCOUNTER can replace the
        /// default of 8.
        /// </summary>
        int ConditionMaxCounter = 8;
       
        public UserOperatorStateListSetting()
        {
            InitializeComponent();

            // The cells bind by name to the Number and ConditionText properties of
            // MultiDeviceinfo, so renaming either property there breaks these cells.
            var cNumber = new DataGridTemplateColumn() { HeaderTemplate = DataGridFunc.CreateHeader(Module.GetAppResource("__SYS_0574", "순서", "", "", "")), CellTemplate = DataGridFunc.CreateTextBlockDefault("Number"), Width = new DataGridLength(50, DataGridLengthUnitType.Pixel) };
            var cConditionText = new DataGridTemplateColumn() { HeaderTemplate = DataGridFunc.CreateHeader(Module.GetAppResource("__SYS_0843", "조건 목록", "", "", "")), CellTemplate = DataGridFunc.CreateTextBlockDefault("ConditionText"), Width = new DataGridLength(1.0, DataGridLengthUnitType.Star) };
            var cDetail = new DataGridTemplateColumn() { HeaderTemplate = DataGridFunc.CreateHeader(Module.GetAppResource("__SYS_0844", "설정", "", "", "")) };
            DataTemplate dt1 = new DataTemplate();

            // The button is built from a factory so each row gets its own; passing true to
            // AddHandler makes Click run even if the grid has already marked the click handled.
            FrameworkElementFactory btnImage = new FrameworkElementFactory(typeof(Button));
            btnImage.SetValue(ContentProperty, "+");
            btnImage.SetValue(MarginProperty, new Thickness(2));
            btnImage.AddHandler(Button.ClickEvent, new RoutedEventHandler(Click), true);

            dt1.VisualTree = btnImage;
            cDetail.CellTemplate = dt1;

            txtexConditionList.Columns.Add(cNumber);
            txtexConditionList.Columns.Add(cConditionText);
            txtexConditionList.Columns.Add(cDetail);
            // The grid binds to the observable row collection, so adding, removing or moving rows
            // updates it without a reset.
            txtexConditionList.ItemsSource = MultiDeviceinfos;

            txtexConditionList.SelectedCellsChanged += txtexConditionList_SelectedCellsChanged;
            txtexConditionList.MouseDoubleClick += txtexConditionList_MouseDoubleClick;
        }
        /// <summary>
        /// Must run before any button or key handler, since all of them use Data and Pdata; a null
        /// list leaves the old rows and the add button state untouched.
        /// </summary>
        public void Load(ProjectData m_Pdata, List<GraphicNumberDisplayConditions> m_Data, List<DeviceCodeArea> _Type)
        {
            Data = m_Data;
            Type = _Type;
            Pdata = m_Pdata;

            if (Data != null)
            {
                // Rows from an earlier Load are dropped; numbering starts at 1, so three
                // conditions show 1, 2, 3.
                if (MultiDeviceinfos.Count != 0) { MultiDeviceinfos.Clear(); }
                int Number = 1;
                foreach (GraphicNumberDisplayConditions _data in Data)
                {

                    MultiDeviceinfo info = new MultiDeviceinfo();

                    info.ConditionText = OperFunc.RefreshOper(Pdata, _data.Condition);
                    info.Tag = _data;
                    info.Number = Number.ToString();

                    MultiDeviceinfos.Add(info);
                    Number++;
                }
                // For example, with the default limit of 8 and eight conditions loaded, the add
                // button is disabled.
                MaxAdditemCheck();
            }

        }
        /// <summary>
        /// The row comes from the button's DataContext, so this works without selecting the row
        /// first.
        /// </summary>
        void Click(object sender, RoutedEventArgs e)
        {
            MultiDeviceinfo temp = (sender as FrameworkElement).DataContext as MultiDeviceinfo;

            if (temp != null)
            {
                FrmOperatorCharSetting win = new FrmOperatorCharSetting();
                win.Owner = Window.GetWindow(this);
                // A fixed set of four device areas is offered here rather than the list given to
                // Load.
                win.Load(Pdata, temp.Tag, new System.Collections.Generic.List<DeviceCodeArea>() { DeviceCodeArea.In, DeviceCodeArea.Out, DeviceCodeArea.Auxilary, DeviceCodeArea.Survey });
                if (win.ShowDialog() == true)
                {
                    temp.ConditionText = OperFunc.RefreshOper(Pdata, win.Data.Condition);
                    // The dialog's result may be a different object, so the old entry is located
                    // by Equals and replaced in both the list and the row's Tag, keeping them
                    // paired.
                    for (int i = 0; i < Data.Count; i++)
                    {
                        if (temp.Tag.Equals(Data[i]))
                        {
                            temp.Tag = Data[i] = win.Data;
                            FireEventPropertyChanged();
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Same edit flow as the row button, but it acts on the selected row and passes the device
        /// areas given to Load.
        /// </summary>
        void txtexConditionList_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {

            MultiDeviceinfo temp = txtexConditionList.SelectedItem as MultiDeviceinfo;

            if (temp != null)
            {
                FrmOperatorCharSetting win = new FrmOperatorCharSetting();
                win.Owner = Window.GetWindow(this);
                win.Load(Pdata, temp.Tag, Type);
                if (win.ShowDialog() == true)
                {
                    temp.ConditionText = OperFunc.RefreshOper(Pdata, win.Data.Condition);
                    for (int i = 0; i < Data.Count; i++)
                    {
                        if (temp.Tag.Equals(Data[i]))
                        {
                            temp.Tag = Data[i] = win.Data;
                            FireEventPropertyChanged();
                            break;
                        }
                    }
                }
            }
            // Leaves the event unhandled so it keeps routing.
            e.Handled = false;
        }
        private void btnadd_Click(object sender, MouseButtonEventArgs e)
        {
            // A fresh condition with a new NumberTranser and BlinkSetting is handed to the dialog;
            // nothing is kept if the dialog is cancelled.
            GraphicNumberDisplayConditions temp = new GraphicNumberDisplayConditions();
            temp.Condition = new NumberTranser();

            if (AddItem != null)
            {
                temp.Condition.AddressInfo = new AddressExtend();
                temp.Condition.AddressInfo.Address = new AddressData();
                // Replaces the AddressData created just above with the value CopyHwCommStruct
                // returns for AddItem's address.
                temp.Condition.AddressInfo.Address = sydetro.iasm.Convert.CopyHwCommStruct(AddItem.Address);                
                temp.Condition.AddressInfo.NumberDataType = AddItem.NumberDataType;
                temp.Condition.AddressInfo.DeviceCount = AddItem.DeviceCount;
            }

            temp.Blink = new BlinkSetting();
            FrmOperatorCharSetting win = new FrmOperatorCharSetting();
            win.Owner = Window.GetWindow(this);
            win.Load(Pdata, temp, Type);
            if (win.ShowDialog() == true)
            {
                // The result is appended last to both lists so their order stays matched; the new
                // row's Number is filled in by IndexNumberRefresh below.
                Data.Add(win.Data);

                MultiDeviceinfo info = new MultiDeviceinfo();
                info.ConditionText = OperFunc.RefreshOper(Pdata, Data[Data.Count - 1].Condition);
                info.Tag = Data[Data.Count - 1];
                MultiDeviceinfos.Add(info);

                MaxAdditemCheck();
                IndexNumberRefresh();
                FireEventPropertyChanged();
            }
        }

        private void btndelete_Click(object sender, MouseButtonEventArgs e)
        {
            if (txtexConditionList.SelectedItem != null)
            {
                // Only a Yes answer removes the entry from Data and its row; any other answer
                // changes nothing.
                if (MessageBoxEx.Show(Module.GetAppResource("__SYS_0559", "삭제 하시겠습니까?", "", "", ""), MessageBoxButton.YesNo, MessageBoxImage.Question) == System.Windows.Forms.DialogResult.Yes)
                {
                    MultiDeviceinfo temp = txtexConditionList.SelectedItem as MultiDeviceinfo;
                    Data.Remove(temp.Tag);
                    MultiDeviceinfos.Remove(temp);
                    MaxAdditemCheck();
                    IndexNumberRefresh();
                    FireEventPropertyChanged();

                }
            }
        }
        /// <summary>
        /// Preview handlers see the key before child controls do, so Delete pressed anywhere inside
        /// this control removes the selected row after the same prompt as the delete button.
        /// </summary>
        protected override void OnPreviewKeyUp(KeyEventArgs e)
        {
            if (e.Key == System.Windows.Input.Key.Delete)
            {

                if (txtexConditionList.SelectedItem != null)
                {
                    if (MessageBoxEx.Show(Module.GetAppResource("__SYS_0559", "삭제 하시겠습니까?", "", "", ""), MessageBoxButton.YesNo, MessageBoxImage.Question) == System.Windows.Forms.DialogResult.Yes)
                    {
                        MultiDeviceinfo temp = txtexConditionList.SelectedItem as MultiDeviceinfo;
                        Data.Remove(temp.Tag);
                        MultiDeviceinfos.Remove(temp);
                        MaxAdditemCheck();
                        IndexNumberRefresh();
                        FireEventPropertyChanged();
                    }
                }
            }
            base.OnPreviewKeyUp(e);
        }

        private void btnup_Click(object sender, MouseButtonEventArgs e)
        {
            if (MultiDeviceinfos.Count > 1)
            {
                if (txtexConditionList.SelectedItem != null)
                {
                    // Guards the top row, where moving up would give the index -1.
                    if (btnup.IsEnabled)
                    {
                        MultiDeviceinfo temp = txtexConditionList.SelectedItem as MultiDeviceinfo;

                        // For example, a selected row at index 2 moves to 1, and the matching Data
                        // entry shifts from 2 to 1 the same way.
                        int FirstIndex = MultiDeviceinfos.IndexOf(temp);
                        int SecondIndex = FirstIndex - 1;

                        MultiDeviceinfos.Move(FirstIndex, SecondIndex);

                        for (int i = 0; i < Data.Count; i++)
                        {
                            if (Data[i].Equals(temp.Tag))
                            {
                                GraphicNumberDisplayConditions data = Data[i];
                                Data.RemoveAt(i);
                                Data.Insert(i - 1, data);
                                break;
                            }
                        }

                        IndexNumberRefresh();

                        // After moving to index 0 the row is first, so up is disabled; down is
                        // always possible after a move up.
                        if (SecondIndex <= 0)
                        {
                            btnup.IsEnabled = false;
                            btndown.IsEnabled = true;
                        }
                        else { btndown.IsEnabled = true; }

                        FireEventPropertyChanged();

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
                        MultiDeviceinfo temp = txtexConditionList.SelectedItem as MultiDeviceinfo;

                        int FirstIndex = MultiDeviceinfos.IndexOf(temp);
                        int SecondIndex = FirstIndex + 1;

                        MultiDeviceinfos.Move(FirstIndex, SecondIndex);

                        for (int i = 0; i < Data.Count; i++)
                        {
                            if (Data[i].Equals(temp.Tag))
                            {
                                GraphicNumberDisplayConditions data = Data[i];
                                Data.RemoveAt(i);
                                Data.Insert(i + 1, data);
                                break;
                            }
                        }

                        IndexNumberRefresh();

                        // For example, with four rows, moving from 2 to 3 lands on the last index,
                        // so down is disabled; up is always possible after a move down.
                        if (SecondIndex >= MultiDeviceinfos.Count - 1)
                        {
                            btndown.IsEnabled = false;
                            btnup.IsEnabled = true;
                        }
                        else { btnup.IsEnabled = true; }

                        FireEventPropertyChanged();
                    }
                }
            }
        }

        void txtexConditionList_SelectedCellsChanged(object sender, SelectedCellsChangedEventArgs e)
        {
            // Index 0 is tested before the last-row case, so a lone row counts as first: up off,
            // down on.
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
        /// Rewrites the numbers from the current row order, 1-based, after every add, delete or
        /// move.
        /// </summary>
        void IndexNumberRefresh()
        {
            int Number = 1;
            foreach (MultiDeviceinfo temp in MultiDeviceinfos)
            {
                temp.Number = Number.ToString();
                Number++;
            }
        }

        /// <summary>
        /// Only the add button is affected; editing, deleting and moving stay available at the
        /// limit.
        /// </summary>
        void MaxAdditemCheck()
        {
            if (Data.Count >= ConditionMaxCounter) EnableAdditem(false);
            else EnableAdditem(true);
        }

        void EnableAdditem(bool IsEnabled)
        {
            btnadd.IsEnabled = IsEnabled;
        }

        /// <summary>
        /// Takes the limit from data.Default only when it is a non-empty numeric string; any
        /// exception is swallowed and the old limit kept. The add button is not rechecked here, so
        /// a new limit shows on the next Load, add or delete.
        /// </summary>
        public void SET_CONDITIONMAXCOUNTER(ReferenceStruct data)
        {
            try
            {
                if (data == null)
                    return;

                if (!data.Default.IsNullOrEmpty())
                {
                    if (data.Default.isNumber())
                        ConditionMaxCounter = data.Default.ToInteger();
                }
            }
            catch
            {

            }
        }

        /// <summary>
        /// Raises PropertyChanged for ConditionText and Number so the bound cells refresh when the
        /// handlers update them; Tag is a plain field and raises nothing.
        /// </summary>
        class MultiDeviceinfo : INotifyPropertyChanged
        {
            private string _ConditionText = "";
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

            private string _Number = "";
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

            public GraphicNumberDisplayConditions Tag = null;
            public event PropertyChangedEventHandler PropertyChanged;

            private void OnPropertyChanged(string prop)
            {
                if (PropertyChanged != null)
                    PropertyChanged(this, new PropertyChangedEventArgs(prop));
            }
        }
    }
}
