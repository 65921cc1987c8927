/*
 * Shows a project's scheduler entries as a fixed grid of numbered slots and lets the user create,
 * edit, delete, copy, cut and paste them. Load turns ProjectData.SchedulerSetting.Items into one
 * Datainfo row per slot from 0 to MaxData, and the grid binds to that collection. Double-click,
 * Delete, Ctrl+V and Ctrl+X change Data.Items directly and then rewrite the affected row's display
 * fields from TransData, so every edit path has to keep the stored list and the grid row in step.
 * Each insert, update or delete is also pushed as a RedoUndoInfo record onto the UnDoRedo stacks.
 */
using ICSharpCode.AvalonEdit.Document;
using sydetro;
using sydetro.Type;
using LibrarySolution;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace ClientSolution
{
    /// <summary>
    /// UserScheduler.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class UserScheduler : System.Windows.Controls.UserControl
    {
        /// <summary>
        /// Set by Load; every edit handler reads it, so Load must run before the user can act on
        /// the grid.
        /// </summary>
        ProjectData Pdata;
        /// <summary>
        /// Holds the same object as Pdata.SchedulerSetting, so edits to Data.Items go straight into
        /// the project data.
        /// </summary>
        Scheduler Data;
        /// <summary>
        /// Clipboard for Ctrl+C and Ctrl+X, read by Func_Paste; it stays set after a paste, so one
        /// copy can be pasted into several rows.
        /// </summary>
        SchedulerItem CopyData;
        /// <summary>
        /// Grid rows, one per slot index; position in the collection equals the slot Index because
        /// Load adds them in order from 0.
        /// </summary>
        private ObservableCollection<Datainfo> Datainfos = new ObservableCollection<Datainfo>();
        private MainWindow main = ((MainWindow)LibrarySolution.PROJECTDEFINE.ClientMain);
        /// <summary>
        /// Highest slot index; Load builds MaxData + 1 rows, so the default 32 gives rows 0 to 32.
        /// SET_COMMON_SCHEDULER_MAXCOUNTER can change it, and the change applies from the next
        /// Load.
        /// </summary>
        private int MaxData = 32;
        /// <summary>
        /// Created lazily by SetTag or GetTag; stays null until one of them runs.
        /// </summary>
        public SortedList<string, object> TagLists = null;
     
        private UnDoRedo UnDoRedoManager = new UnDoRedo();

        public UserScheduler()
        {
            InitializeComponent();
            // Columns and event handlers are attached once here, so reloading data does not add
            // columns or subscribe handlers twice.
            CreateHeaderBinding();
        }
        public void Load(ProjectData _Pdata)
        {
            Data = _Pdata.SchedulerSetting;
            Pdata = _Pdata;
            // Clearing and unbinding first lets Load be called again for another project without
            // keeping rows from the previous one.
            if (Datainfos.Count != 0) Datainfos.Clear();
            if (datagridlog.ItemsSource != null) datagridlog.ItemsSource = null;
            if (Data.Items.Count != 0)
            {
                // Sorting by Index lets each slot be found by key. Each item's Index must be
                // unique, because SortedList.Add throws on a repeated key.
                SortedList<int, SchedulerItem> templist = new SortedList<int, SchedulerItem>();
                for(int i = 0  ; i < Data.Items.Count;i++) templist.Add(Data.Items[i].Index,Data.Items[i]);

                // Walks every slot 0..MaxData; a slot with a stored item gets a filled row, any
                // other slot gets an empty row with isAdd false. Items whose Index is negative or
                // above MaxData get no row.
                for (int i = 0; i < (MaxData +1); i++)
                {
                    if(templist.ContainsKey(i))
                    {
                        Datainfos.Add(TransData(i, templist[i]));
                    }
                    else
                    {
                        Datainfo m = new Datainfo();
                        m.Index = i;
                        m.isAdd = false;
                        Datainfos.Add(m);
                    }
                }
            }
            else
            {
                for (int i = 0; i < (MaxData+1); i++)
                {
                    Datainfo m = new Datainfo();
                    m.Index = i;
                    m.isAdd = false;
                    Datainfos.Add(m);
                }
            }
            datagridlog.ItemsSource = Datainfos;
        }
        private void CreateHeaderBinding()
        {
            double HearderHeight = 15;
            // Each binding name must match a Datainfo property name exactly, including the
            // CondtionText spelling, or the cell stays blank.
            datagridlog.Columns.Add(CreateHeader(iasm.Module.GetAppResource("__SYS_0035", "이름"), 100, HearderHeight, "Name",TextAlignment.Center));
            datagridlog.Columns.Add(CreateHeader(iasm.Module.GetAppResource("__SYS_0953", "동작종류"), 320, HearderHeight, "CondtionText", TextAlignment.Center));
            datagridlog.Columns.Add(CreateHeader(iasm.Module.GetAppResource("__SYS_0954", "반복 횟수"), 100, HearderHeight, "RepeatCount", TextAlignment.Center));
            datagridlog.Columns.Add(CreateHeader(iasm.Module.GetAppResource("__SYS_0869", "반복 주기"), 250, HearderHeight, "RepeatTime", TextAlignment.Center));
            datagridlog.Columns.Add(CreateHeader(iasm.Module.GetAppResource("__SYS_0032", "설명"), 200, HearderHeight, "Desc", TextAlignment.Center));
            datagridlog.LoadingRow += datagridlog_LoadingRow;
            datagridlog.MouseDoubleClick += datagridlog_MouseDoubleClick;
            datagridlog.PreviewKeyDown += datagridlog_PreviewKeyDown;

           //UnDo , ReDo
            UnDoRedoManager.UnDoRedoChanege += UnDoRedoManager_UnDoRedoChanege;
        }
        private System.Windows.Controls.DataGridTemplateColumn CreateHeader(string TitleName, double HeaderWidth, double HeaderHeight, string BindingName,TextAlignment HedaerAlingment = TextAlignment.Center)
        {
            System.Windows.Controls.DataGridTemplateColumn item = new System.Windows.Controls.DataGridTemplateColumn();
            item.HeaderTemplate = DataGridFunc.CreateHeader(TitleName, HeaderWidth, HeaderHeight);
            item.CellTemplate = DataGridFunc.CreateTextBlock(BindingName, HedaerAlingment);
            return item;
        }
        private void datagridlog_LoadingRow(object sender, DataGridRowEventArgs e)
        {
            int index = e.Row.GetIndex();
            // Row 0 exists in the collection but is hidden, so the visible slots start at 1; with
            // MaxData 32 the user sees rows 1 to 32.
            if (index == 0) e.Row.Visibility = System.Windows.Visibility.Collapsed;
            // The row header shows the slot number, which matches Datainfo.Index because rows are
            // added in index order.
            e.Row.Header = index.ToString();
        }
        private void datagridlog_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            Datainfo UpdateData = ((System.Windows.Controls.DataGrid)sender).SelectedItem as Datainfo;
            if (UpdateData != null)
            {
                FrmScheduler m_Config = new FrmScheduler();
                // An empty slot has no TAG, so a new SchedulerItem is built, named from the
                // resource text plus the slot number (slot 5 gets the text followed by 5) and
                // filled with defaults by init_Scheduler before the dialog edits it.
                if (UpdateData.TAG == null)
                {
                    SchedulerItem items = new SchedulerItem();
                    items.Name = iasm.Module.GetAppResource("__SYS_0374", "스케줄러") + UpdateData.Index;
                    LibrarySolution.ObjectInitFunc.init_Scheduler(Pdata, items);
                    m_Config.Load(Pdata,items,UpdateData.Index,FrmScheduler.Modes.Scheduler);

                }
                else
                {
                    m_Config.Load(Pdata,UpdateData.TAG, UpdateData.Index, FrmScheduler.Modes.Scheduler);
                }
              
                if (m_Config.ShowDialog()==true)
                {
                    // isAdd tells whether the slot already has an entry in Data.Items: if it does,
                    // the existing item is replaced; otherwise the dialog result is appended.
                    if (UpdateData.isAdd == true)
                    {
                        Func_Update(UpdateData, m_Config.Data);
                    }
                    else
                    {
                        Func_Insert(UpdateData, m_Config.Data);
                    }
                }
            }
        }
        private void Func_CopyData()
        {
            if (datagridlog.SelectedItem != null)
            {
                Datainfo UpdateData = datagridlog.SelectedItem as Datainfo;
                if (UpdateData != null)
                {
                    if (UpdateData.TAG != null)
                    {
                        CopyData = new SchedulerItem();
                        // The first new SchedulerItem is replaced right away by the result of
                        // CopyHwCommStruct; empty rows are ignored, so CopyData keeps its previous
                        // value.
                        CopyData = iasm.Convert.CopyHwCommStruct<SchedulerItem>(UpdateData.TAG);
                    }
                }
            }
        }
        private void Func_Insert(Datainfo UpdateData, SchedulerItem item)
        {
            UpdateData.isAdd = true;
            // Appends to the end of Data.Items; order in the list does not matter because Load
            // sorts items by Index.
            Data.Items.Add(item);
            UpdateData.ActionType = ActionTypes.Insert;
            // The undo record holds this same Datainfo object, so later edits to the row also show
            // through the record.
            UnReDoItemsUpdate(ActionTypes.Insert, new List<Datainfo> { UpdateData });
            // TransData builds a temporary row only to compute the display strings, which are then
            // copied onto the existing bound row so the grid updates through property-change
            // notifications.
            Datainfo refreshitem = TransData(UpdateData.Index, item);
            UpdateData.Name = refreshitem.Name;
            UpdateData.CondtionText = refreshitem.CondtionText;
            UpdateData.RepeatCount = refreshitem.RepeatCount;
            UpdateData.RepeatTime = refreshitem.RepeatTime;
            UpdateData.Desc = refreshitem.Desc;
            UpdateData.TAG = refreshitem.TAG;
        }
        private void Func_Update(Datainfo UpdateData, SchedulerItem item)
        {
            // Replaces the stored item that has the same slot Index as the row, keeping its
            // position in Data.Items.
            Data.Items[Data.Items.FindIndex(data => data.Index == UpdateData.Index)] = item;
            UpdateData.ActionType = ActionTypes.Update;
            UnReDoItemsUpdate(ActionTypes.Update, new List<Datainfo>{ UpdateData});
            Datainfo refreshitem = TransData(UpdateData.Index, item);
            UpdateData.Name = refreshitem.Name;
            UpdateData.CondtionText = refreshitem.CondtionText;
            UpdateData.RepeatCount = refreshitem.RepeatCount;
            UpdateData.RepeatTime = refreshitem.RepeatTime;
            UpdateData.Desc = refreshitem.Desc;
            UpdateData.TAG = refreshitem.TAG;
        }
        private void Func_Delete(Datainfo item)
        {
            if (item == null) return;
            // An empty slot has nothing stored, so there is nothing to remove or record.
            if (item.TAG == null) return;
            // Removes the stored item by reference, using the TAG object the row was built with.
            Data.Items.Remove(item.TAG);
            item.TAG = null;
            item.ActionType = ActionTypes.Delete;
            UnReDoItemsUpdate(ActionTypes.Delete, new List<Datainfo> { item });
            // Clear resets the display fields and isAdd but keeps Index, so the row stays in place
            // as an empty slot.
            item.Clear();
        }
        private void Func_Paste()
        {
            if (CopyData != null)
            {
                // Pasting needs a target row; without a selection the clipboard is left unused.
                if (datagridlog.SelectedItem == null) return;
                Datainfo UpdateData = datagridlog.SelectedItem as Datainfo;
                SchedulerItem item = new SchedulerItem();
                item = iasm.Convert.CopyHwCommStruct<SchedulerItem>(CopyData);
                // The row is refreshed with the copied item's text first; the item then takes the
                // target row's Index, so the pasted entry belongs to the slot it was pasted into,
                // not the one it was copied from.
                Datainfo refreshitem = TransData((byte)UpdateData.Index, item);
                UpdateData.Name = refreshitem.Name;
                UpdateData.CondtionText = refreshitem.CondtionText;
                UpdateData.RepeatCount = refreshitem.RepeatCount;
                UpdateData.RepeatTime = refreshitem.RepeatTime;
                UpdateData.Desc = refreshitem.Desc;
                UpdateData.TAG = refreshitem.TAG;
                item.Index = refreshitem.Index;

                // A filled target slot has its stored item replaced and is recorded as Update; an
                // empty slot gets the item appended and is recorded as Insert.
                if (UpdateData.isAdd == true)
                {
                    int FindIndex = Data.Items.FindIndex(data => data.Index == refreshitem.Index);
                    if (FindIndex != -1)
                    {
                        Data.Items[FindIndex] = item;
                        UpdateData.ActionType = ActionTypes.Update;
                        UnReDoItemsUpdate(ActionTypes.Update, new List<Datainfo>{ UpdateData});
                    }
                }
                else
                {
                    UpdateData.isAdd = true;
                    Data.Items.Add(item);
                    UpdateData.ActionType = ActionTypes.Insert;
                    UnReDoItemsUpdate(ActionTypes.Insert, new List<Datainfo> { UpdateData });
                }
            }
        }
        /// <summary>
        /// PreviewKeyDown runs before the grid's own key handling, and setting Handled stops the
        /// grid from also acting on Delete or Ctrl+C/V/X.
        /// </summary>
        private void datagridlog_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Delete)
            {
                if (datagridlog.SelectedItem == null) return;
                // Deletion only happens after the user confirms with Yes; on No the key press is
                // left unhandled.
                if (MessageBoxEx.Show(iasm.Module.GetAppResource("__SYS_0559", "삭제 하시겠습니까?"),
                                                 System.Windows.MessageBoxButton.YesNo, System.Windows.MessageBoxImage.Question) == System.Windows.Forms.DialogResult.Yes)
                {
                    Func_Delete(datagridlog.SelectedItem as Datainfo);
                    e.Handled = true;
                }
            }
            else
            {
                // The Ctrl state is read from the keyboard directly because this event reports
                // only the pressed key.
                if (Keyboard.IsKeyDown(Key.LeftCtrl) || Keyboard.IsKeyDown(Key.RightCtrl))
                {
                    if (e.Key == Key.C)
                    {
                        Func_CopyData();
                        e.Handled = true;
                    }
                    else if (e.Key == Key.V)
                    {
                        Func_Paste();
                        e.Handled = true;
                    }
                    else if (e.Key == Key.X)
                    {
                        // Cut puts the selected entry on the clipboard and then empties the slot;
                        // an empty or missing row returns before anything is copied.
                        Datainfo data = datagridlog.SelectedItem as Datainfo;
                        if (data == null || data.TAG == null) return;
                        CopyData = new SchedulerItem();
                        CopyData = iasm.Convert.CopyHwCommStruct<SchedulerItem>(data.TAG);
                        data.ActionType = ActionTypes.Delete;
                        UnReDoItemsUpdate(ActionTypes.Delete, new List<Datainfo> { data });
                        Func_Delete(data);
                        e.Handled = true;
                    }
                }
            }
        }
        /// <summary>
        /// Selects the first row whose slot Index equals the argument; if no row matches, the
        /// selection stays as it is.
        /// </summary>
        public void SelectRow(int Index)
        {
            foreach (Datainfo item in Datainfos)
            {
                if (item.Index == Index)
                {
                    this.datagridlog.Focusable = true;
                    this.datagridlog.SelectedItem = item;
                    break;
                }
            }
        }
        /// <summary>
        /// Builds a display row for one stored item. CondtionText comes from
        /// SchedulerFunc.Condition. The repeat columns are filled only for LOGIC_TIMMER and
        /// LOGIC_DEVICESCAN when their settings object exists, and stay empty in every other case.
        /// </summary>
        private Datainfo TransData(int index, SchedulerItem additem)
        {
            Datainfo refreshdata = new Datainfo();
            refreshdata.Index = index;
            refreshdata.isAdd = true;
            refreshdata.Name = additem.Name;
            refreshdata.Desc = additem.Desc;
            refreshdata.CondtionText = SchedulerFunc.Condition(Pdata, additem);

            //0:조건동작, 1:시간, 2:장치notread, 3:시간주기
            switch (additem.Conditions.LoggingType)
            {
                case LoggingConditionType.LOGIC_TIMMER:
                    if (additem.Conditions.Time != null)
                    {
                        refreshdata.RepeatCount = additem.Conditions.Time.RepeatCounter.ToString();
                        // Joins day, hour, minute and second with the unit texts; for example day
                        // 1, hour 2, minute 30, second 0 gives "1" + Text_Day + " 2" + Text_Hour +
                        // "30" + Text_Min + "0" + Text_Sec.
                        refreshdata.RepeatTime = additem.Conditions.Time.RepeatDay.ToString() + SchedulerFunc.Text_Day + " " + additem.Conditions.Time.RepeatHour.ToString() + SchedulerFunc.Text_Hour +
                                                    additem.Conditions.Time.RepeatMinute.ToString() + SchedulerFunc.Text_Min + additem.Conditions.Time.RepeatSec.ToString() + SchedulerFunc.Text_Sec;
                    }
                    break;
                case LoggingConditionType.LOGIC_DEVICESCAN:
                    if (additem.Conditions.Device != null)
                    {
                        refreshdata.RepeatCount = additem.Conditions.Device.RepeatCounter.ToString();
                        refreshdata.RepeatTime = additem.Conditions.Device.RepeatDay.ToString() + SchedulerFunc.Text_Day + " " + additem.Conditions.Device.RepeatHour.ToString() + SchedulerFunc.Text_Hour +
                                                    additem.Conditions.Device.RepeatMinute.ToString() + SchedulerFunc.Text_Min + additem.Conditions.Device.RepeatSec.ToString() + SchedulerFunc.Text_Sec;
                    }
                    break;
                case LoggingConditionType.LOGIC_TIMER:
                    break;
            }
            refreshdata.TAG = additem;
            return refreshdata;
        }
        /// <summary>
        /// Changes MaxData only when Default is a non-empty numeric string; any other value, or an
        /// exception during conversion, leaves the current limit unchanged.
        /// </summary>
        public void SET_COMMON_SCHEDULER_MAXCOUNTER(ReferenceStruct data)
        {
            try{
            if (data == null) return;
            if (data.Default.IsNullOrEmpty() == false)
            {
                if (data.Default.isNumber()) MaxData = data.Default.ToInteger();
            }
            }
            catch
            {
            }
        }
        #region : TagMethod

        /// <summary>
        /// Expects TagLists to have been created by SetTag or GetTag first.
        /// </summary>
        public string[] TagKeys
        {
            get { return this.TagLists.Keys.ToArray(); }
        }
        /// <summary>
        /// Setting an existing key to null removes it; a new key is added even when the value is
        /// null.
        /// </summary>
        public void SetTag(string Key, object Data)
        {
            if (this.TagLists == null) this.TagLists = new SortedList<string, object>();
            if (this.TagLists == null) return;
            if (this.TagLists.ContainsKey(Key))
            {
                this.TagLists.Remove(Key);
                if (Data != null)
                {
                    this.TagLists.Add(Key, Data);
                }
            }
            else
            {
                if (this.TagLists == null) return;
                this.TagLists.Add(Key, Data);
            }
        }
        /// <summary>
        /// A blank or whitespace key returns null, and so does a key that is not present.
        /// </summary>
        public object GetTag(string Key)
        {
            if (Key.ToTrim() == "") return null;
            object ReturnData = null;
            if (this.TagLists == null) this.TagLists = new SortedList<string, object>();
            if (this.TagLists == null) return ReturnData;
            else
            {
                if (this.TagLists.ContainsKey(Key)) ReturnData = this.TagLists[Key];
                return ReturnData;
            }
        }
        /// <summary>
        /// Expects TagLists to exist already; returns false when the key is not present.
        /// </summary>
        public bool RemoveTag(string Key)
        {
            return this.TagLists.Remove(Key);
        }
        /// <summary>
        /// Returns an empty string for a blank key, a missing key or a null value, and otherwise
        /// the value's ToString.
        /// </summary>
        public string GetTagString(string Key)
        {
            if (Key.ToTrim() == "") return "";
            object GetData = GetTag(Key);
            if (GetData == null) return "";
            else return GetData.ToString();
        }
        #endregion

        #region : Undo,Redo

        /// <summary>
        /// Bound row model for one slot. The display properties raise change notifications so
        /// edited rows redraw in place; Index, isAdd, TAG and ActionType are plain fields and raise
        /// none.
        /// </summary>
        public class Datainfo : ExtendBindingClass
        {
            public int Index = 0;
            private string _Name = "";
            public string Name
            {
                get { return _Name; }
                set { _Name = value;  OnPropertyChanged("Name"); }
            }
            private string _CondtionText = "";
            public string CondtionText
            {
                get { return _CondtionText; }
                set { _CondtionText = value; OnPropertyChanged("CondtionText"); }
            }
            private string _Desc = "";
            public string Desc
            {
                get { return _Desc; }
                set { _Desc = value; OnPropertyChanged("Desc"); }
            }
            
            private string _RepeatCount="";
            public string RepeatCount
            {
                get { return _RepeatCount; }
                set { _RepeatCount = value; OnPropertyChanged("RepeatCount"); }
            }

            private string _RepeatTime = "";
            public string RepeatTime
            {
                get { return _RepeatTime; }
                set { _RepeatTime = value; OnPropertyChanged("RepeatTime"); }
            }
            /// <summary>
            /// True when the slot has a matching item in Data.Items; the edit paths use it to
            /// choose between replacing an item and appending one.
            /// </summary>
            public bool isAdd =false;
            /// <summary>
            /// The stored SchedulerItem shown in this row, or null for an empty slot.
            /// </summary>
            public SchedulerItem TAG= null;
            public ActionTypes ActionType = ActionTypes.None;

            /// <summary>
            /// Resets only the display fields and isAdd; Index, TAG and ActionType are left as they
            /// are.
            /// </summary>
            public void Clear()
            {
                this.isAdd = false;
                this.Name = "";
                this.CondtionText = "";
                this.Desc = "";
                this.RepeatCount = "";
                this.RepeatTime = "";
            }
        }
        public enum ActionTypes
        {
            Delete,
            Update,
            Insert,
            None,
        }
        /// <summary>
        /// One undo entry: the kind of action and the rows it touched.
        /// </summary>
        public class RedoUndoInfo
        {
            public List<Datainfo> Items;
            public ActionTypes Type;
        }

        public class UnDoReDoEventInfo : EventArgs
        {
            public RedoUndoInfo Data;
            public bool isRedo = false;
        }
        public interface IUndoRedo
        {
            void Undo(int level);
            void Redo(int level);
            void InsertObjectforUndoRedo(RedoUndoInfo dataobject);
        }
        /// <summary>
        /// Keeps two stacks: Undo moves records from the undo stack to the redo stack and Redo
        /// moves them back, raising UnDoRedoChanege for each record moved.
        /// </summary>
        public class UnDoRedo : IUndoRedo
        {
            public event EventHandler<UnDoReDoEventInfo> UnDoRedoChanege;
            public void FireUnDoRedoChanege(RedoUndoInfo Data, bool isRedo)
            {
                if (UnDoRedoChanege != null)
                {
                    // The event is raised with a null sender; handlers get everything they need
                    // from the event arguments.
                    UnDoRedoChanege(null, new UnDoReDoEventInfo() { Data = Data, isRedo = isRedo });
                }
            }
            private Stack<RedoUndoInfo> _UndoActionsCollection = new Stack<RedoUndoInfo>();
            private Stack<RedoUndoInfo> _RedoActionsCollection = new Stack<RedoUndoInfo>();
            public void Undo(int level)
            {
                // Moves at most level records and stops early when the stack runs empty; for
                // example Undo(3) with two records moves both and returns.
                for (int index = 1; index <= level; index++)
                {
                    if (_UndoActionsCollection.Count == 0) return;
                    RedoUndoInfo undoaction = _UndoActionsCollection.Pop();
                    FireUnDoRedoChanege(undoaction, false);
                    _RedoActionsCollection.Push(undoaction);
                }
            }
            public void Redo(int level)
            {
                for (int index = 1; index <= level; index++)
                {
                    if (_RedoActionsCollection.Count == 0) return;
                    RedoUndoInfo redoaction = _RedoActionsCollection.Pop();
                    FireUnDoRedoChanege(redoaction, true);
                    _UndoActionsCollection.Push(redoaction);
                }
            }
            public void InsertObjectforUndoRedo(RedoUndoInfo dataobject)
            {
                _UndoActionsCollection.Push(dataobject);
                // A new action makes the redo history invalid, so it is cleared on every insert.
                _RedoActionsCollection.Clear();
            }
            public bool IsUndoPossible
            {
                get
                {
                    if (_UndoActionsCollection.Count != 0) return true;
                    else return false;
                }
            }
            public bool IsRedoPossible
            {
                get
                {
                    if (_RedoActionsCollection.Count != 0) return true;
                    else return false;
                }
            }
        }

        private void UnDoRedoManager_UnDoRedoChanege(object sender, UnDoReDoEventInfo e)
        {
        }
        #region : function
        /// <summary>
        /// Wraps the given rows and action type into a record and pushes it onto the undo stack,
        /// which clears any redo history.
        /// </summary>
        private void UnReDoItemsUpdate(ActionTypes Type , List<Datainfo> items=null)
        {
            UnDoRedoManager.InsertObjectforUndoRedo(new RedoUndoInfo()
            {
                Type = Type,
                Items = items,
            });
        }

        #endregion
        #endregion
    }
}
