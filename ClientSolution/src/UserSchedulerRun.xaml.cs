/*
 * Hosts an editor for the ordered list of actions that a scheduler item runs: bit on, bit off, bit
 * toggle, word write and script. The grid rows are Datainfo view models, and each row's Tag points
 * at a SchedulerRun held in Data.Runinfos. Every add, edit, delete and move changes Runinfos and
 * Datainfos together, so the two lists keep the same order. Adding, editing and the add buttons
 * share the same pattern: open a modal dialog on a SchedulerRun, and only on an OK result write
 * the dialog's Data back and refresh the row text. The SET_COMMON_* methods store per-button
 * reference settings and the action limit, and EnableAdditem and MaxAdditemCheck read them each
 * time the list size changes.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Xml.Linq;
using sydetro;
using sydetro.Type;
using LibrarySolution;
using static LibrarySolution.PropertySetFunc;

namespace ClientSolution
{
    public partial class UserSchedulerRun : UserControl
    {
        /// <summary>
        /// The cast runs when the control is constructed. It throws InvalidCastException if
        /// ClientMain holds an object that is not a MainWindow, while a null value casts without
        /// error.
        /// </summary>
        MainWindow main = (MainWindow)LibrarySolution.PROJECTDEFINE.ClientMain;

        /// <summary>
        /// Project context. Load sets it, and the edit dialogs, RunCondition and the word reference
        /// lookup all read it, so Load must run before any add or edit handler is used.
        /// </summary>
        ProjectData Pdata;
        /// <summary>
        /// The scheduler item being edited. Its Runinfos list is the real data, and Datainfos only
        /// mirrors it for display.
        /// </summary>
        SchedulerItem Data;

        /// <summary>
        /// ItemsSource of the grid. Rows are added, removed and moved here in step with
        /// Data.Runinfos, so a row's position equals its action's position in Runinfos.
        /// </summary>
        private ObservableCollection<Datainfo> Datainfos = new ObservableCollection<Datainfo>();
        /// <summary>
        /// One grid row. Each setter raises PropertyChanged, so cells update in place when Refresh
        /// or IndexNumberRefresh assign new values, without rebuilding the row.
        /// </summary>
        private class Datainfo : System.ComponentModel.INotifyPropertyChanged
        {
            public int Number { get => _Number; set { _Number = value; OnPropertyChanged("Number"); } }
            public string RunType { get => _RunType; set { _RunType = value; OnPropertyChanged("RunType"); } }
            public string RunDesc { get => _RunDesc; set { _RunDesc = value; OnPropertyChanged("RunDesc"); } }
            public string Desc { get => _Desc; set { _Desc = value; OnPropertyChanged("Desc"); } }

            public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
            private void OnPropertyChanged(string prop) { if (PropertyChanged != null) PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(prop)); }

            private int _Number = 0;
            private string _RunType = "";
            private string _RunDesc = "";
            private string _Desc = "";

            /// <summary>
            /// Back link to the SchedulerRun this row shows. Deletes, moves and edits find the
            /// matching Runinfos entry through it with Equals.
            /// </summary>
            public SchedulerRun Tag = null;
        }

        /// <summary>
        /// Reference settings for the five add buttons, set by the SET_COMMON_* methods. While a
        /// field is null, EnableAdditem lets the count limit alone decide that button's state.
        /// </summary>
        ReferenceStruct Refbtnbiton;
        ReferenceStruct Refbtnbitoff;
        ReferenceStruct Refbtnbtireverse;
        ReferenceStruct Refbtnword;
        ReferenceStruct Refbtnscript;

        /// <summary>
        /// Upper bound on Data.Runinfos.Count before the add buttons turn off. It stays 8 unless
        /// SET_COMMON_SCHEDULER_RUNCOUNTER supplies a numeric default.
        /// </summary>
        int MaxRunCounter = 8;

        /// <summary>
        /// Builds the grid columns in code, then binds the grid to Datainfos and hooks the
        /// selection and double-click handlers. The column order is number, action type, action
        /// text, description and an edit button.
        /// </summary>
        public UserSchedulerRun()
        {
            InitializeComponent();

            // 순서
            {
                DataGridTemplateColumn col = new DataGridTemplateColumn();
                // GetAppResource is passed a resource key and a Korean fallback text for the
                // header. The other columns follow the same pattern.
                col.HeaderTemplate = DataGridFunc.CreateHeader(sydetro.iasm.Module.GetAppResource("__SYS_0574", "순서", "", "", ""));
                col.CellTemplate = DataGridFunc.CreateDefault("Number", System.Windows.VerticalAlignment.Stretch, System.Windows.HorizontalAlignment.Stretch);
                col.Width = new DataGridLength(50, DataGridLengthUnitType.Pixel);
                txtexConditionList.Columns.Add(col);
            }
            // 동작
            {
                DataGridTemplateColumn col = new DataGridTemplateColumn();
                col.HeaderTemplate = DataGridFunc.CreateHeader(sydetro.iasm.Module.GetAppResource("__SYS_0902", "동작", "", "", ""));
                col.CellTemplate = DataGridFunc.CreateDefault("RunType", System.Windows.VerticalAlignment.Stretch, System.Windows.HorizontalAlignment.Stretch);
                col.Width = new DataGridLength(100, DataGridLengthUnitType.Pixel);
                txtexConditionList.Columns.Add(col);
            }
            // 동작내용 
            {
                DataGridTemplateColumn col = new DataGridTemplateColumn();
                col.HeaderTemplate = DataGridFunc.CreateHeader(sydetro.iasm.Module.GetAppResource("__SYS_0903", "동작내용", "", "", ""));
                col.CellTemplate = DataGridFunc.CreateDefault("RunDesc", System.Windows.VerticalAlignment.Stretch, System.Windows.HorizontalAlignment.Stretch);
                col.Width = new DataGridLength(200, DataGridLengthUnitType.Pixel);
                txtexConditionList.Columns.Add(col);
            }
            // 설명
            {
                DataGridTemplateColumn col = new DataGridTemplateColumn();
                col.HeaderTemplate = DataGridFunc.CreateHeader(sydetro.iasm.Module.GetAppResource("__SYS_0032", "설명", "", "", ""));
                col.CellTemplate = DataGridFunc.CreateDefault("Desc", System.Windows.VerticalAlignment.Stretch, System.Windows.HorizontalAlignment.Stretch);
                // A star width lets the description column take the space left over after the
                // fixed 50, 100 and 200 pixel columns.
                col.Width = new DataGridLength(1, DataGridLengthUnitType.Star);
                txtexConditionList.Columns.Add(col);
            }
            // 설정
            {
                DataGridTemplateColumn col = new DataGridTemplateColumn();
                col.HeaderTemplate = DataGridFunc.CreateHeader(sydetro.iasm.Module.GetAppResource("__SYS_0844", "설정", "", "", ""));
                DataTemplate displaytemplate = new DataTemplate();
                // Every row gets a "+" button that opens the edit dialog for that row through
                // Click. Its DataContext is the row's Datainfo.
                FrameworkElementFactory factorydisplay = new FrameworkElementFactory(typeof(Button));
                factorydisplay.SetValue(Button.ContentProperty, "+");
                factorydisplay.SetValue(Button.MarginProperty, new Thickness(2));
                // Passing true as handledEventsToo makes Click run even when another element in
                // the cell has already marked the routed Click event as handled.
                factorydisplay.AddHandler(Button.ClickEvent, new RoutedEventHandler(Click), true);
                displaytemplate.VisualTree = factorydisplay;
                col.CellTemplate = displaytemplate;
                txtexConditionList.Columns.Add(col);
            }

            txtexConditionList.ItemsSource = Datainfos;
            // Selection changes drive the enabled state of the up and down buttons.
            txtexConditionList.SelectedCellsChanged += new SelectedCellsChangedEventHandler(txtexConditionList_SelectedCellsChanged);
            txtexConditionList.MouseDoubleClick += new MouseButtonEventHandler(txtexConditionList_MouseDoubleClick);
        }

        /// <summary>
        /// Stores the project and item, builds one row per existing action and then sets the add
        /// buttons from the current action count. The add and edit handlers depend on these two
        /// fields, so they need this call first.
        /// </summary>
        public void Load(ProjectData m_Pdata, SchedulerItem m_Data)
        {
            Data = m_Data;
            Pdata = m_Pdata;

            // With a non-empty Runinfos, the old rows are replaced and TransItem numbers each one
            // with its list index i, so the first row gets 0. When Runinfos is empty, the grid is
            // left as it was.
            if (Data.Runinfos.Count != 0)
            {
                if (Datainfos.Count != 0) Datainfos.Clear();
                for (int i = 0; i < Data.Runinfos.Count; i++) Datainfos.Add(TransItem(i, Data.Runinfos[i]));
            }
            // Runs even when no rows were built, so the add buttons reflect the loaded count. For
            // example, 8 loaded actions with the default limit disable them all.
            MaxAdditemCheck();
        }
        /// <summary>
        /// Selects the row whose Tag equals the given action. A null argument, or no row that
        /// matches, leaves the current selection unchanged.
        /// </summary>
        public void RunSelected(SchedulerRun Runitem)
        {
            if (Runitem == null) return;
            foreach (Datainfo each in Datainfos)
            {
                if (each.Tag.Equals(Runitem))
                {
                    txtexConditionList.SelectedItem = each;
                    break;
                }
            }
        }
        /// <summary>
        /// Creates a new row view model for an action. It gets its number, the display name of its
        /// run type, the description text built by SchedulerFunc.RunCondition, and its own Desc.
        /// </summary>
        Datainfo TransItem(int index, SchedulerRun item)
        {
            Datainfo info = new Datainfo();

            info.Number = index;
            // Looks up the code list for SchedulerRunType and compares each entry's value, as an
            // integer, with the action's enum value as an integer. The first match gives the
            // label, and with no match RunType stays an empty string.
            foreach (var each in LibrarySolution.COMMCODEINFO.GetCommCodeListNameValue(typeof(SchedulerRunType)))
            {
                if (sydetro.ExtensionString.ToInteger(each.Value) == sydetro.ExtensionObject.ToInteger(item.RunType))
                {
                    info.RunType = each.Name;
                    break;
                }
            }
            info.RunDesc = SchedulerFunc.RunCondition(Pdata, item);
            info.Desc = item.Desc;

            info.Tag = item;

            return info;
        }
        /// <summary>
        /// Same text building as TransItem, but it writes into an existing row, so the grid updates
        /// through PropertyChanged. If no code entry matches, the row keeps its previous RunType
        /// label.
        /// </summary>
        void Refresh(int index, Datainfo inputitem, SchedulerRun item)
        {
            inputitem.Number = index;
            foreach (var each in LibrarySolution.COMMCODEINFO.GetCommCodeListNameValue(typeof(SchedulerRunType)))
            {
                if (sydetro.ExtensionString.ToInteger(each.Value) == sydetro.ExtensionObject.ToInteger(item.RunType))
                {
                    inputitem.RunType = each.Name;
                    break;
                }
            }
            inputitem.RunDesc = SchedulerFunc.RunCondition(Pdata, item);
            inputitem.Desc = item.Desc;

            inputitem.Tag = item;
        }


        #region [ Function ]
        /// <summary>
        /// Handler for the per-row "+" button. It picks the dialog by the action's RunType, opens
        /// it modally on the row's action, and on OK swaps the result into Runinfos and the row.
        /// Any other dialog result rolls back to a clone taken first. Run types outside the three
        /// branches do nothing.
        /// </summary>
        void Click(object sender, RoutedEventArgs e)
        {
            Datainfo item = (sender as Button).DataContext as Datainfo;
            if (item != null)
            {
                // The clone is taken before any dialog opens. If a dialog changes the action
                // object in place and is then cancelled, RestoreRun can put back the state from
                // before the dialog.
                SchedulerRun old = DeepClone(item.Tag);
                if (item.Tag != null)
                {
                    // BitON, Bitoff and Bit_Toggle all use the same bit dialog. The type stays
                    // stored in the action itself.
                    if (item.Tag.RunType == SchedulerRunType.BitON ||
                        item.Tag.RunType == SchedulerRunType.Bitoff ||
                        item.Tag.RunType == SchedulerRunType.Bit_Toggle)
                    {
                        FrmSchedulerBit frm = new FrmSchedulerBit();
                        frm.Owner = Window.GetWindow(this);
                        frm.Load(Pdata, item.Tag);
                        bool? ret = frm.ShowDialog();
                        if (ret == true)
                        {
                            // Finds the action in Runinfos by Equals and replaces it with the
                            // dialog's result. The row's Tag gets the same object, so later
                            // lookups from the row still match.
                            for (int i = 0; i < Data.Runinfos.Count; i++)
                            {
                                if (item.Tag.Equals(Data.Runinfos[i]))
                                {
                                    item.Tag = Data.Runinfos[i] = frm.Data;
                                    break;
                                }
                            }
                            // Keeps the row's current number and rewrites only its texts and Tag
                            // from the edited action.
                            Refresh(item.Number, item, frm.Data);
                        }
                        else RestoreRun(item, old);
                    }
                    else if (item.Tag.RunType == SchedulerRunType.Script)
                    {
                        FrmSchedulerScript frm = new FrmSchedulerScript();
                        frm.Owner = Window.GetWindow(this);
                        frm.Load(Pdata, item.Tag);
                        bool? ret = frm.ShowDialog();
                        if (ret == true)
                        {
                            for (int i = 0; i < Data.Runinfos.Count; i++)
                            {
                                if (item.Tag.Equals(Data.Runinfos[i]))
                                {
                                    item.Tag = Data.Runinfos[i] = frm.Data;
                                    break;
                                }
                            }
                            Refresh(item.Number, item, frm.Data);
                        }
                        else RestoreRun(item, old);
                    }
                    else if (item.Tag.RunType == SchedulerRunType.Word)
                    {
                        // Reads the PLC reference settings for the project's target machine. Six
                        // keyed entries from them configure the word dialog's control before Load,
                        // so the control is set up before the action is shown.
                        SortedList<String, ReferenceStruct> Reflist = ReferenceFileFunc.Get_CommonSetting_KeyList(Pdata.TargetMachine, RefCommSetting.oPLCSetting);
                        FrmSchedulerWord frm = new FrmSchedulerWord();
                        frm.word.SET_AddressNumberDataType(ReferenceFileFunc.GetRefInfo(Reflist, ReferenceFileFunc.COMMON_SCHEDULER_RUN_WORD_BASE_DEVICETYPE));
                        frm.word.SET_FuntionType(ReferenceFileFunc.GetRefInfo(Reflist, ReferenceFileFunc.COMMON_SCHEDULER_RUN_WORD_BASE_FUNTIONTYPE));
                        frm.word.SET_DATA_KINDS(ReferenceFileFunc.GetRefInfo(Reflist, ReferenceFileFunc.COMMON_SCHEDULER_RUN_WORD_BASE_DATA_KINDS));
                        frm.word.SET_DATA_STATIC(ReferenceFileFunc.GetRefInfo(Reflist, ReferenceFileFunc.COMMON_SCHEDULER_RUN_WORD_BASE_DATA_STATIC));
                        frm.word.SET_NUMERUP_DATATYPE(ReferenceFileFunc.GetRefInfo(Reflist, ReferenceFileFunc.COMMON_SCHEDULER_RUN_WORD_BASE_NUMERUP_DATATYPE));
                        frm.word.SET_NUMERUP_LENPOS(ReferenceFileFunc.GetRefInfo(Reflist, ReferenceFileFunc.COMMON_SCHEDULER_RUN_WORD_BASE_NUMERUP_LENPOS));
                        {
                            frm.Owner = Window.GetWindow(this);
                            frm.Load(Pdata, item.Tag);
                            bool? ret = frm.ShowDialog();
                            if (ret == true)
                            {
                                for (int i = 0; i < Data.Runinfos.Count; i++)
                                {
                                    if (item.Tag.Equals(Data.Runinfos[i]))
                                    {
                                        item.Tag = Data.Runinfos[i] = frm.Data;
                                        break;
                                    }
                                }
                                Refresh(item.Number, item, frm.Data);
                            }
                            else RestoreRun(item, old);
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Puts the saved copy back in place of the row's action, both in Runinfos and in the row.
        /// </summary>
        private void RestoreRun(Datainfo item, SchedulerRun old)
        {
            // List.IndexOf compares with Equals. If the row's current Tag is no longer in
            // Runinfos, only the row's Tag is restored. The row's display texts are not recomputed
            // here.
            int idx = Data.Runinfos.IndexOf(item.Tag);
            if (idx >= 0) Data.Runinfos[idx] = old;
            item.Tag = old;
        }
        /// <summary>
        /// Copies an object by binary-serializing it to memory and reading it back, so the copy
        /// shares no references with the source. BinaryFormatter throws for any type in the graph
        /// that is not marked serializable.
        /// </summary>
        T DeepClone<T>(T obj)
        {
            using (MemoryStream ms = new MemoryStream())
            {
                System.Runtime.Serialization.IFormatter formatter = new BinaryFormatter();
                formatter.Serialize(ms, obj);
                // The stream must be rewound to the start after writing, or Deserialize would read
                // from the end and fail.
                ms.Seek(0, System.IO.SeekOrigin.Begin);
                return (T)formatter.Deserialize(ms);
            }
        }

        /// <summary>
        /// Double-clicking a row edits its action through the same branches as Click, but it works
        /// on the grid's selected item rather than on a button's DataContext.
        /// </summary>
        void txtexConditionList_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            Datainfo item = txtexConditionList.SelectedItem as Datainfo;

            DependencyObject obj = e.OriginalSource as DependencyObject;
            // Returns before any dialog opens when CheckHeaderClick reports true for the clicked
            // element. A double-click there does not edit the selected row.
            if (DataGridFunc.CheckHeaderClick(e, ref obj)) return;

            if (item != null)
            {
                if (item.Tag != null)
                {
                    // Cloned only once a row and its Tag exist, so a double-click on an empty area
                    // costs nothing.
                    SchedulerRun old = DeepClone(item.Tag);
                    if (item.Tag.RunType == SchedulerRunType.BitON ||
                        item.Tag.RunType == SchedulerRunType.Bitoff ||
                        item.Tag.RunType == SchedulerRunType.Bit_Toggle)
                    {
                        FrmSchedulerBit frm = new FrmSchedulerBit();
                        frm.Owner = Window.GetWindow(this);
                        frm.Load(Pdata, item.Tag);
                        bool? ret = frm.ShowDialog();
                        if (ret == true)
                        {
                            for (int i = 0; i < Data.Runinfos.Count; i++)
                            {
                                if (item.Tag.Equals(Data.Runinfos[i]))
                                {
                                    item.Tag = Data.Runinfos[i] = frm.Data;
                                    break;
                                }
                            }
                            Refresh(item.Number, item, frm.Data);
                        }
                        else RestoreRun(item, old);
                    }
                    else if (item.Tag.RunType == SchedulerRunType.Script)
                    {
                        FrmSchedulerScript frm = new FrmSchedulerScript();
                        frm.Owner = Window.GetWindow(this);
                        frm.Load(Pdata, item.Tag);
                        bool? ret = frm.ShowDialog();
                        if (ret == true)
                        {
                            for (int i = 0; i < Data.Runinfos.Count; i++)
                            {
                                if (item.Tag.Equals(Data.Runinfos[i]))
                                {
                                    item.Tag = Data.Runinfos[i] = frm.Data;
                                    break;
                                }
                            }
                            Refresh(item.Number, item, frm.Data);
                        }
                        else RestoreRun(item, old);
                    }
                    else if (item.Tag.RunType == SchedulerRunType.Word)
                    {
                        SortedList<String, ReferenceStruct> Reflist = ReferenceFileFunc.Get_CommonSetting_KeyList(Pdata.TargetMachine, RefCommSetting.oPLCSetting);
                        FrmSchedulerWord frm = new FrmSchedulerWord();
                        frm.word.SET_AddressNumberDataType(ReferenceFileFunc.GetRefInfo(Reflist, ReferenceFileFunc.COMMON_SCHEDULER_RUN_WORD_BASE_DEVICETYPE));
                        frm.word.SET_FuntionType(ReferenceFileFunc.GetRefInfo(Reflist, ReferenceFileFunc.COMMON_SCHEDULER_RUN_WORD_BASE_FUNTIONTYPE));
                        frm.word.SET_DATA_KINDS(ReferenceFileFunc.GetRefInfo(Reflist, ReferenceFileFunc.COMMON_SCHEDULER_RUN_WORD_BASE_DATA_KINDS));
                        frm.word.SET_DATA_STATIC(ReferenceFileFunc.GetRefInfo(Reflist, ReferenceFileFunc.COMMON_SCHEDULER_RUN_WORD_BASE_DATA_STATIC));
                        frm.word.SET_NUMERUP_DATATYPE(ReferenceFileFunc.GetRefInfo(Reflist, ReferenceFileFunc.COMMON_SCHEDULER_RUN_WORD_BASE_NUMERUP_DATATYPE));
                        frm.word.SET_NUMERUP_LENPOS(ReferenceFileFunc.GetRefInfo(Reflist, ReferenceFileFunc.COMMON_SCHEDULER_RUN_WORD_BASE_NUMERUP_LENPOS));
                        {
                            frm.Owner = Window.GetWindow(this);
                            frm.Load(Pdata, item.Tag);
                            bool? ret = frm.ShowDialog();
                            if (ret == true)
                            {
                                for (int i = 0; i < Data.Runinfos.Count; i++)
                                {
                                    if (item.Tag.Equals(Data.Runinfos[i]))
                                    {
                                        item.Tag = Data.Runinfos[i] = frm.Data;
                                        break;
                                    }
                                }
                                Refresh(item.Number, item, frm.Data);
                            }
                            else RestoreRun(item, old);
                        }
                    }
                }
            }

            // The event is left unhandled, so it keeps routing to other listeners after the dialog
            // closes.
            e.Handled = false;
        }
        /// <summary>
        /// Deletes the selected action after a Yes/No confirmation. The action is removed from
        /// Runinfos through the row's Tag and the row from Datainfos, so the two lists stay
        /// aligned.
        /// </summary>
        private void btndelete_Click(object sender, MouseButtonEventArgs e)
        {
            if (txtexConditionList.SelectedItem != null)
            {
                if (MessageBoxEx.Show(sydetro.iasm.Module.GetAppResource("__SYS_0559", "삭제 하시겠습니까?", "", "", "")
                    , MessageBoxButton.YesNo, MessageBoxImage.Question) == System.Windows.Forms.DialogResult.Yes)
                {
                    Datainfo item = txtexConditionList.SelectedItem as Datainfo;
                    // Remove matches with Equals and removes only the first match. If Tag is not
                    // found, Runinfos is unchanged but the row is still removed.
                    Data.Runinfos.Remove(item.Tag);
                    Datainfos.Remove(item);
                    // Re-checks the limit first, so going from 8 to 7 actions with the default
                    // limit turns the add buttons back on. The remaining rows are then renumbered
                    // from 1.
                    MaxAdditemCheck();
                    IndexNumberRefresh();
                }
            }
        }
        /// <summary>
        /// Preview key events tunnel through this control, so pressing and releasing Delete
        /// anywhere inside it, including in the grid, deletes the selected action after the same
        /// confirmation as btndelete_Click. The base call keeps normal key handling for every key.
        /// </summary>
        protected override void OnPreviewKeyUp(KeyEventArgs e) 
        {
            if (e.Key == Key.Delete)
            {
                if (txtexConditionList.SelectedItem != null)
                {
                    if (MessageBoxEx.Show(sydetro.iasm.Module.GetAppResource("__SYS_0559", "삭제 하시겠습니까?", "", "", "")
                        , MessageBoxButton.YesNo, MessageBoxImage.Question) == System.Windows.Forms.DialogResult.Yes)
                    {
                        Datainfo item = txtexConditionList.SelectedItem as Datainfo;
                        Data.Runinfos.Remove(item.Tag);
                        Datainfos.Remove(item);
                        MaxAdditemCheck();
                        IndexNumberRefresh();
                    }
                }
            }
            base.OnPreviewKeyUp(e);
        }
        /// <summary>
        /// Moves the selected action one place up in both lists. It needs at least two rows, a
        /// selection and an enabled up button, and the selection handler turns the up button off on
        /// the first row.
        /// </summary>
        private void btnup_Click(object sender, MouseButtonEventArgs e)
        {
            if (Datainfos.Count > 1)
            {
                if (txtexConditionList.SelectedItem != null)
                {
                    if (btnup.IsEnabled)
                    {
                        Datainfo item = txtexConditionList.SelectedItem as Datainfo;
                        int index = Datainfos.IndexOf(item);
                        int tindex = index - 1;
                        // Example: with four rows and the third selected, index 2 and tindex 1
                        // give Move(2, 1). The row keeps its selection because
                        // ObservableCollection.Move moves the same object.
                        Datainfos.Move(index, tindex);

                        // Runinfos holds the same order as Datainfos, so the matching entry is at
                        // i and moves to i - 1 by remove and reinsert.
                        for (int i = 0; i < Data.Runinfos.Count; i++)
                        {
                            if (Data.Runinfos[i].Equals(item.Tag))
                            {
                                SchedulerRun old = Data.Runinfos[i];
                                Data.Runinfos.RemoveAt(i);
                                Data.Runinfos.Insert(i - 1, old);
                                break;
                            }
                        }

                        IndexNumberRefresh();
                        // After the move the row sits at tindex. Reaching index 0 disables up, and
                        // down is enabled in either case since the row is no longer last.
                        if (tindex <= 0)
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
        /// <summary>
        /// Mirror of btnup_Click. It moves the selected action one place down in both lists,
        /// needing two rows, a selection and an enabled down button.
        /// </summary>
        private void btndown_Click(object sender, MouseButtonEventArgs e)
        {
            if (Datainfos.Count > 1)
            {
                if (txtexConditionList.SelectedItem != null)
                {
                    if (btndown.IsEnabled)
                    {
                        Datainfo item = txtexConditionList.SelectedItem as Datainfo;
                        int index = Datainfos.IndexOf(item);
                        int tindex = index + 1;
                        Datainfos.Move(index, tindex);

                        for (int i = 0; i < Data.Runinfos.Count; i++)
                        {
                            if (Data.Runinfos[i].Equals(item.Tag))
                            {
                                SchedulerRun old = Data.Runinfos[i];
                                Data.Runinfos.RemoveAt(i);
                                Data.Runinfos.Insert(i + 1, old);
                                break;
                            }
                        }

                        IndexNumberRefresh();
                        // Example: with four rows, moving from index 2 gives tindex 3. Since 3 >=
                        // 4 - 1, the row is now last, so down turns off and up turns on.
                        if (tindex >= Datainfos.Count - 1)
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

        /// <summary>
        /// Sets the up and down buttons from the selected index. With no selection (index -1), a
        /// non-empty list falls to the last branch and enables both, and the move handlers then do
        /// nothing because SelectedItem is null.
        /// </summary>
        private void txtexConditionList_SelectedCellsChanged(object sender, SelectedCellsChangedEventArgs e)
        {
            // A single row is both first and last. This branch wins, so up turns off and down
            // stays on, and btndown_Click then returns because it needs more than one row.
            if (txtexConditionList.SelectedIndex == 0)
            {
                btnup.IsEnabled = false;
                btndown.IsEnabled = true;
            }
            else if (txtexConditionList.SelectedIndex == Datainfos.Count - 1)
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
        /// Numbers the rows 1, 2, 3 and so on in their current grid order. Deletes, moves and adds
        /// call it after changing the list.
        /// </summary>
        void IndexNumberRefresh()
        {
            int ind = 1;
            foreach (Datainfo item in Datainfos)
            {
                item.Number = ind;
                ind++;
            }
        }

        /// <summary>
        /// With the default limit of 8, a count of 8 or more disables every add button and 7 or
        /// fewer enables them, subject to each button's reference setting.
        /// </summary>
        void MaxAdditemCheck()
        {
            if (Data.Runinfos.Count >= MaxRunCounter)
                EnableAdditem(false);
            else EnableAdditem(true);
        }
        /// <summary>
        /// Each add button takes the requested state, but a set reference whose IsEnable is false
        /// keeps it disabled even when the count allows adds. Example: with 5 actions and
        /// Refbtnword.IsEnable false, only the word button stays off.
        /// </summary>
        void EnableAdditem(bool IsEnabled)
        {
            btnbiton.IsEnabled = IsEnabled;
            if (Refbtnbiton != null)
            {
                if (!Refbtnbiton.IsEnable) btnbiton.IsEnabled = false;
            }
            btnbitoff.IsEnabled = IsEnabled;
            if (Refbtnbitoff != null)
            {
                if (!Refbtnbitoff.IsEnable) btnbitoff.IsEnabled = false;
            }
            btnbtireverse.IsEnabled = IsEnabled;
            if (Refbtnbtireverse != null)
            {
                if (!Refbtnbtireverse.IsEnable) btnbtireverse.IsEnabled = false;
            }
            btnword.IsEnabled = IsEnabled;
            if (Refbtnword != null)
            {
                if (!Refbtnword.IsEnable) btnword.IsEnabled = false;
            }
            btnscript.IsEnabled = IsEnabled;
            if (Refbtnscript != null)
            {
                if (!Refbtnscript.IsEnable) btnscript.IsEnabled = false;
            }
        }


        #region [ Add Item ]

        /// <summary>
        /// Adds a BitON action. A new action gets a device-type bit address and is edited in the
        /// bit dialog, and only an OK result appends the dialog's Data to Runinfos and a matching
        /// row at the end of the grid.
        /// </summary>
        private void btnbiton_Click(object sender, MouseButtonEventArgs e)
        {
            SchedulerRun item = new SchedulerRun();
            item.RunType = SchedulerRunType.BitON;
            // The bit dialog is given an address object that already exists, with the device
            // target type preset.
            item.BitAddress = new AddressData();
            item.BitAddress.AddressType = AddressTargetType.Device;

            FrmSchedulerBit frm = new FrmSchedulerBit();
            frm.Owner = Window.GetWindow(this);
            frm.Load(Pdata, item);
            bool? ret = frm.ShowDialog();
            if (ret == true)
            {
                Data.Runinfos.Add(frm.Data);
                // The new row is built from the last Runinfos entry, which is the action just
                // added. Its number from TransItem is then replaced by IndexNumberRefresh.
                Datainfos.Add(TransItem(Data.Runinfos.Count - 1, Data.Runinfos[Data.Runinfos.Count - 1]));
                MaxAdditemCheck();
                // The limit is re-checked after every successful add, so the eighth action with
                // the default limit disables all add buttons.
                IndexNumberRefresh();
            }
        }
        /// <summary>
        /// Same as btnbiton_Click, except that the new action's type is Bitoff.
        /// </summary>
        private void btnbitoff_Click(object sender, MouseButtonEventArgs e)
        {
            SchedulerRun item = new SchedulerRun();
            item.RunType = SchedulerRunType.Bitoff;
            item.BitAddress = new AddressData();
            item.BitAddress.AddressType = AddressTargetType.Device;

            FrmSchedulerBit frm = new FrmSchedulerBit();
            frm.Owner = Window.GetWindow(this);
            frm.Load(Pdata, item);
            bool? ret = frm.ShowDialog();
            if (ret == true)
            {
                Data.Runinfos.Add(frm.Data);
                Datainfos.Add(TransItem(Data.Runinfos.Count - 1, Data.Runinfos[Data.Runinfos.Count - 1]));
                MaxAdditemCheck();
                IndexNumberRefresh();
            }
        }
        /// <summary>
        /// Same as btnbiton_Click, except that the new action's type is Bit_Toggle.
        /// </summary>
        private void btnbtireverse_Click(object sender, MouseButtonEventArgs e)
        {
            SchedulerRun item = new SchedulerRun();
            item.RunType = SchedulerRunType.Bit_Toggle;
            item.BitAddress = new AddressData();
            item.BitAddress.AddressType = AddressTargetType.Device;

            FrmSchedulerBit frm = new FrmSchedulerBit();
            frm.Owner = Window.GetWindow(this);
            frm.Load(Pdata, item);
            bool? ret = frm.ShowDialog();
            if (ret == true)
            {
                Data.Runinfos.Add(frm.Data);
                Datainfos.Add(TransItem(Data.Runinfos.Count - 1, Data.Runinfos[Data.Runinfos.Count - 1]));
                MaxAdditemCheck();
                IndexNumberRefresh();
            }
        }
        /// <summary>
        /// Adds a Word action. The word function is seeded from the PLC reference settings, the
        /// word dialog is configured with those settings, and the result is appended on OK.
        /// </summary>
        private void btnword_Click(object sender, MouseButtonEventArgs e)
        {
            SortedList<String, ReferenceStruct> Reflist = ReferenceFileFunc.Get_CommonSetting_KeyList(Pdata.TargetMachine, RefCommSetting.oPLCSetting);

            SchedulerRun item = new SchedulerRun();
            item.RunType = SchedulerRunType.Word;
            item.WordAddress = new WordFunction();
            // Init_WordFunction gets five of the reference keys. The NUMERUP_LENPOS key is applied
            // only to the dialog's control below.
            Init_WordFunction(item.WordAddress, Reflist, ReferenceFileFunc.COMMON_SCHEDULER_RUN_WORD_BASE_DEVICETYPE, ReferenceFileFunc.COMMON_SCHEDULER_RUN_WORD_BASE_FUNTIONTYPE,
                                    ReferenceFileFunc.COMMON_SCHEDULER_RUN_WORD_BASE_DATA_KINDS, ReferenceFileFunc.COMMON_SCHEDULER_RUN_WORD_BASE_DATA_STATIC, ReferenceFileFunc.COMMON_SCHEDULER_RUN_WORD_BASE_NUMERUP_DATATYPE);

            FrmSchedulerWord frm = new FrmSchedulerWord();
            frm.Owner = Window.GetWindow(this);
            frm.word.SET_AddressNumberDataType(ReferenceFileFunc.GetRefInfo(Reflist, ReferenceFileFunc.COMMON_SCHEDULER_RUN_WORD_BASE_DEVICETYPE));
            frm.word.SET_FuntionType(ReferenceFileFunc.GetRefInfo(Reflist, ReferenceFileFunc.COMMON_SCHEDULER_RUN_WORD_BASE_FUNTIONTYPE));
            frm.word.SET_DATA_KINDS(ReferenceFileFunc.GetRefInfo(Reflist, ReferenceFileFunc.COMMON_SCHEDULER_RUN_WORD_BASE_DATA_KINDS));
            frm.word.SET_DATA_STATIC(ReferenceFileFunc.GetRefInfo(Reflist, ReferenceFileFunc.COMMON_SCHEDULER_RUN_WORD_BASE_DATA_STATIC));
            frm.word.SET_NUMERUP_DATATYPE(ReferenceFileFunc.GetRefInfo(Reflist, ReferenceFileFunc.COMMON_SCHEDULER_RUN_WORD_BASE_NUMERUP_DATATYPE));
            frm.word.SET_NUMERUP_LENPOS(ReferenceFileFunc.GetRefInfo(Reflist, ReferenceFileFunc.COMMON_SCHEDULER_RUN_WORD_BASE_NUMERUP_LENPOS));
            {
                // Load runs after the six SET_ calls, so the dialog's control is configured before
                // it receives the new action.
                frm.Load(Pdata, item);
                bool? ret = frm.ShowDialog();
                if (ret == true)
                {
                    Data.Runinfos.Add(frm.Data);
                    Datainfos.Add(TransItem(Data.Runinfos.Count - 1, Data.Runinfos[Data.Runinfos.Count - 1]));
                    MaxAdditemCheck();
                    IndexNumberRefresh();
                }
            }
        }
        /// <summary>
        /// Adds a Script action. The script dialog is never opened when the project holds no
        /// scripts, and an error message box is shown instead.
        /// </summary>
        private void btnscript_Click(object sender, MouseButtonEventArgs e)
        {
            // With zero entries in Pdata.AllScript.Items, the handler returns after the message
            // and adds nothing.
            if (Pdata.AllScript.Items.Count == 0)
            {
                MessageBoxEx.Show(sydetro.iasm.Module.GetAppResource("__SYS_0781", "스크립트가 존재 하지 않습니다.", "", "", "")
                       , MessageBoxButton.OK, MessageBoxImage.Error);
                return;
            }
            else
            {
                SchedulerRun item = new SchedulerRun();
                item.RunType = SchedulerRunType.Script;

                FrmSchedulerScript frm = new FrmSchedulerScript();
                frm.Owner = Window.GetWindow(this);
                frm.Load(Pdata, item);
                bool? ret = frm.ShowDialog();
                if (ret == true)
                {
                    Data.Runinfos.Add(frm.Data);
                    Datainfos.Add(TransItem(Data.Runinfos.Count - 1, Data.Runinfos[Data.Runinfos.Count - 1]));
                    MaxAdditemCheck();
                    IndexNumberRefresh();
                }
            }
        }
        #endregion

        #endregion


        #region [ CommonSetting ]
        /// <summary>
        /// Stores the bit-on button's reference and lays out the button from it. A null argument is
        /// ignored, and any exception from LayoutControl is swallowed, which leaves the reference
        /// already stored.
        /// </summary>
        public void SET_COMMON_SCHEDULER_RUN_BITON(ReferenceStruct data)
        {
            try
            {
                // EnableAdditem checks the stored reference only when it next runs, which happens
                // in Load, after adds and after deletes.
                if (data == null) return;
                {
                    // 리퍼런스
                    Refbtnbiton = data;
                    // 현재창 설정
                    ReferenceFileFunc.LayoutControl(btnbiton, data);
                }
            }
            catch
            {

            }
        }
        /// <summary>
        /// Same as the bit-on setter, but for the bit-off button and its reference.
        /// </summary>
        public void SET_COMMON_SCHEDULER_RUN_BITOFF(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;
                {
                    // 리퍼런스
                    Refbtnbitoff = data;
                    // 현재창 설정
                    ReferenceFileFunc.LayoutControl(btnbitoff, data);
                }
            }
            catch
            {

            }
        }
        /// <summary>
        /// Same as the bit-on setter, but for the toggle button and its reference.
        /// </summary>
        public void SET_COMMON_SCHEDULER_RUN_BITREVERSE(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;
                {
                    // 리퍼런스
                    Refbtnbtireverse = data;
                    // 현재창 설정
                    ReferenceFileFunc.LayoutControl(btnbtireverse, data);
                }
            }
            catch
            {

            }
        }
        /// <summary>
        /// Same as the bit-on setter, but for the word button and its reference.
        /// </summary>
        public void SET_COMMON_SCHEDULER_RUN_WORD(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;
                {
                    // 리퍼런스
                    Refbtnword = data;
                    // 현재창 설정
                    ReferenceFileFunc.LayoutControl(btnword, data);
                }
            }
            catch
            {

            }
        }
        /// <summary>
        /// Same as the bit-on setter, but for the script button and its reference.
        /// </summary>
        public void SET_COMMON_SCHEDULER_RUN_SCRIPT(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;
                {
                    // 리퍼런스
                    Refbtnscript = data;
                    // 현재창 설정
                    ReferenceFileFunc.LayoutControl(btnscript, data);
                }
            }
            catch
            {

            }
        }
        /// <summary>
        /// Takes the action limit from the reference's Default string. A null argument, an empty
        /// Default or a non-numeric Default leaves MaxRunCounter unchanged, and exceptions are
        /// swallowed.
        /// </summary>
        public void SET_COMMON_SCHEDULER_RUNCOUNTER(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;
                {
                    // 리퍼런스
                    if (!data.Default.IsNullOrEmpty())
                    {
                        // Example: a Default of "12" sets the limit to 12. The new limit takes
                        // effect at the next MaxAdditemCheck, so a call before Load also affects
                        // the initial button state.
                        if (data.Default.isNumber()) MaxRunCounter = data.Default.ToInteger();
                    }
                }
            }
            catch
            {

            }
        }
        #endregion

    }
}
