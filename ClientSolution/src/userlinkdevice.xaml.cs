/*
 * Shows a project's link-device settings as a fixed grid of numbered slots and edits them with a
 * popup dialog, the keyboard and a copy buffer. Load stores the project and its
 * LinkAddressSetting, and Refresh builds one DataInfo row per slot from 0 up to LinkItemADDMAX. A
 * row is filled when Data.Items holds a LinkItem with that Index. Double-click, Delete and
 * Ctrl+C/V/X all change Data.Items first, then record an undo entry, then rebuild the row's
 * display strings through RefreshDatainfo. The nested UnDoRedo class keeps those entries on two
 * stacks, and a string-keyed tag store rides along on the control.
 */
using DevExpress.Xpf.Grid;
using sydetro;
using sydetro.Type;
using LibrarySolution;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using static sydetro.iasm;

namespace ClientSolution
{
    /// <summary>
    /// userLinkDevice.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class UserLinkDevice : UserControl
    {
        /// <summary>
        /// Project passed to Load; double-click needs it for the target-device check, and address
        /// display and new-item setup read from it.
        /// </summary>
        private LibrarySolution.ProjectData Pdata;
        /// <summary>
        /// Link settings taken from the project in Load; Data.Items is the list that insert,
        /// update, delete and paste change, and Refresh does nothing while this is null.
        /// </summary>
        private LinkAddressSetting Data;
        /// <summary>
        /// Clipboard for Ctrl+C, Ctrl+X and Ctrl+V; it stays null until a filled row is copied or
        /// cut, and while it is null paste does nothing.
        /// </summary>
        private LinkItem CopyData = null;
        private MainWindow main = (MainWindow)LibrarySolution.PROJECTDEFINE.ClientMain;

        /// <summary>
        /// Column specs built in DataGridInit; each becomes one grid column.
        /// </summary>
        private List<HeaderCreateClass> HeaderCreateitem = new List<HeaderCreateClass>();
        /// <summary>
        /// Grid source holding one row per slot, so row position and DataInfo.Index match after
        /// Refresh.
        /// </summary>
        private ObservableCollection<DataInfo> DataInfos = new ObservableCollection<DataInfo>();

        /// <summary>
        /// One grid row: display strings for a slot's LinkItem, each setter raising PropertyChanged
        /// so the bound cell refreshes in place; Index is the slot number, isAdd tells whether the
        /// slot holds an item in Data.Items, and TAG is that item.
        /// </summary>
        public class DataInfo : INotifyPropertyChanged
        {
            public int Index = 0;
            private string _LinkType = "";
            public string LinkType
            {
                get
                {
                    return _LinkType;
                }
                set
                {
                    _LinkType = value;
                    this.OnPropertyChanged("LinkType");
                }
            }
            private string _RepeatCount = "";
            public string RepeatCount
            {
                get
                {
                    return _RepeatCount;
                }
                set
                {
                    _RepeatCount = value;
                    this.OnPropertyChanged("RepeatCount");
                }
            }
            private string _RepeatCycle = "";
            public string RepeatCycle
            {
                get
                {
                    return _RepeatCycle;
                }
                set
                {
                    _RepeatCycle = value;
                    this.OnPropertyChanged("RepeatCycle");
                }
            }
            private string _BitAddress = "";
            public string BitAddress
            {
                get
                {
                    return _BitAddress;
                }
                set
                {
                    _BitAddress = value;
                    this.OnPropertyChanged("BitAddress");
                }
            }

            private string _RunType = "";
            public string RunType
            {
                get
                {
                    return _RunType;
                }
                set
                {
                    _RunType = value;
                    this.OnPropertyChanged("RunType");
                }
            }
            private string _CommType = "";
            public string CommType
            {
                get
                {
                    return _CommType;
                }
                set
                {
                    _CommType = value;
                    this.OnPropertyChanged("CommType");
                }
            }

            private string _InternalAddress = "";
            public string InternalAddress
            {
                get
                {
                    return _InternalAddress;
                }
                set
                {
                    _InternalAddress = value;
                    this.OnPropertyChanged("InternalAddress");
                }
            }

            private string _ConnectedDeviceAddress = "";
            public string ConnectedDeviceAddress
            {
                get
                {
                    return _ConnectedDeviceAddress;
                }
                set
                {
                    _ConnectedDeviceAddress = value;
                    this.OnPropertyChanged("ConnectedDeviceAddress");
                }
            }

            private string _CommDataType = "";
            public string CommDataType
            {
                get
                {
                    return _CommDataType;
                }
                set
                {
                    _CommDataType = value;
                    this.OnPropertyChanged("CommDataType");
                }
            }

            private string _CommLength = "";
            public string CommLength
            {
                get
                {
                    return _CommLength;
                }
                set
                {
                    _CommLength = value;
                    this.OnPropertyChanged("CommLength");
                }
            }
            /// <summary>
            /// Blanks every display string and marks the slot empty; Index, TAG and ActionType are
            /// not touched here.
            /// </summary>
            public void Clear()
            {
                this.LinkType = "";
                this.RepeatCount = "";
                this.RepeatCycle = "";
                this.BitAddress = "";
                this.RunType = "";
                this.CommType = "";
                this.InternalAddress = "";
                this.ConnectedDeviceAddress = "";
                this.CommLength = "";
                this.CommDataType = "";
                this.isAdd = false;
            }

            public bool isAdd = false;
            /// <summary>
            /// LinkItem shown in this row, set by RefreshDatainfo; null means an empty slot, which
            /// is what double-click and delete test for.
            /// </summary>
            public LinkItem TAG = null;

            public event PropertyChangedEventHandler PropertyChanged;

            private void OnPropertyChanged(string prop)
            {
                if (this.PropertyChanged != null)
                {
                    this.PropertyChanged(this, new PropertyChangedEventArgs(prop));
                }
            }
            /// <summary>
            /// Last edit applied to this row, set just before the row is pushed onto the undo
            /// stack.
            /// </summary>
            public ActionTypes ActionType = ActionTypes.None;

        }

        /// <summary>
        /// Must run before any edit, since the handlers read Pdata and Data; it replaces both and
        /// rebuilds all rows.
        /// </summary>
        public void Load(ProjectData _Pdata)
        {
            this.Pdata = _Pdata;
            this.Data = _Pdata.LinkDevice;

            this.Refresh();


        }

        /// <summary>
        /// Rebuilds DataInfos from scratch; items whose Index falls outside 0..LinkItemADDMAX-1 get
        /// no row.
        /// </summary>
        public void Refresh()
        {
            if (this.Data != null)
            {
                if (this.DataInfos.Count != 0) this.DataInfos.Clear();
                if (this.Data.Items.Count != 0)
                {
                    // Keying by Index lets each slot find its item directly; two items sharing an
                    // Index make SortedList.Add throw an ArgumentException.
                    SortedList<int, LinkItem> reTagList = new SortedList<int, LinkItem>();
                    for (int i = 0; i < this.Data.Items.Count; i++) reTagList.Add(this.Data.Items[i].Index, this.Data.Items[i]);
                    // Example: with LinkItemADDMAX 100 and items at Index 3 and 7, rows 3 and 7
                    // are filled and the other 98 rows are empty.
                    for (int lg = 0; lg < LinkItemADDMAX; lg++)
                    {
                        if (reTagList.ContainsKey(lg))
                        {
                            DataInfo AddData = new DataInfo();
                            AddData.Index = lg;
                            AddData.isAdd = true;
                            this.RefreshDatainfo(AddData, reTagList[lg]);
                            this.DataInfos.Add(AddData);
                        }
                        else
                        {
                            DataInfo AddData = new DataInfo();
                            AddData.Index = lg;
                            AddData.isAdd = false;
                            this.DataInfos.Add(AddData);
                        }
                    }
                }
                else
                {
                    for (int lg = 0; lg < LinkItemADDMAX; lg++)
                    {
                        DataInfo AddData = new DataInfo();
                        AddData.Index = lg;
                        AddData.isAdd = false;
                        this.DataInfos.Add(AddData);
                    }
                }
                // The grid is pointed at the same collection each time, so later per-row property
                // changes show without another Refresh.
                this.datagridlog.ItemsSource = DataInfos;
            }
        }


        private class HeaderCreateClass
        {
            public string HeaderName = null;
            public string HeaderBindingName = null;
            public double HeaderWidth = 0;
        }

        /// <summary>
        /// Runs once from the constructor; nine columns are added, and CommDataType has no column.
        /// </summary>
        private void DataGridInit()
        {


            HeaderCreateitem.Add(new HeaderCreateClass() { HeaderName = iasm.Module.GetAppResource("__SYS_0867", "시작 조건"), HeaderBindingName = "LinkType", HeaderWidth = 80 });
            HeaderCreateitem.Add(new HeaderCreateClass() { HeaderName = iasm.Module.GetAppResource("__SYS_0868", "반복 횟수"), HeaderBindingName = "RepeatCount", HeaderWidth = 100 });
            HeaderCreateitem.Add(new HeaderCreateClass() { HeaderName = iasm.Module.GetAppResource("__SYS_0869", "반복 주기"), HeaderBindingName = "RepeatCycle", HeaderWidth = 100 });
            HeaderCreateitem.Add(new HeaderCreateClass() { HeaderName = iasm.Module.GetAppResource("__SYS_0870", "비트 디바이스"), HeaderBindingName = "BitAddress", HeaderWidth = 100 });
            HeaderCreateitem.Add(new HeaderCreateClass() { HeaderName = iasm.Module.GetAppResource("__SYS_0871", "동작형태"), HeaderBindingName = "RunType", HeaderWidth = 80 });
            HeaderCreateitem.Add(new HeaderCreateClass() { HeaderName = iasm.Module.GetAppResource("__SYS_0872", "통신방식"), HeaderBindingName = "CommType", HeaderWidth = 80 });
            HeaderCreateitem.Add(new HeaderCreateClass() { HeaderName = iasm.Module.GetAppResource("__SYS_0873", "본체내부디바이스"), HeaderBindingName = "InternalAddress", HeaderWidth = 100 });
            HeaderCreateitem.Add(new HeaderCreateClass() { HeaderName = iasm.Module.GetAppResource("__SYS_0621", "접속기기디바이스"), HeaderBindingName = "ConnectedDeviceAddress", HeaderWidth = 100 });
            HeaderCreateitem.Add(new HeaderCreateClass() { HeaderName = iasm.Module.GetAppResource("__SYS_0874", "통신길이"), HeaderBindingName = "CommLength", HeaderWidth = 100 });

            // Each header text comes from the app resources by key, with the given text as
            // fallback, and each cell is a centred text block bound to the named property.
            foreach (HeaderCreateClass item in HeaderCreateitem)
            {
                DataGridTemplateColumn NewHeader = new DataGridTemplateColumn();
                NewHeader.HeaderTemplate = DataGridFunc.CreateHeader(item.HeaderName, item.HeaderWidth, 15);
                NewHeader.CellTemplate = DataGridFunc.CreateTextBlock(item.HeaderBindingName, TextAlignment.Center);
                this.datagridlog.Columns.Add(NewHeader);
            }
            this.datagridlog.LoadingRow += datagridlog_LoadingRow;
            this.datagridlog.MouseDoubleClick += datagridlog_MouseDoubleClick;
            this.datagridlog.PreviewKeyDown += datagridlog_PreviewKeyDown;
            // UnDoRedoManager is a field initializer, so it already exists when the constructor
            // calls this method.
            UnDoRedoManager.UnDoRedoChanege += UnDoRedoManager_UnDoRedoChanege;
        }

        /// <summary>
        /// Row headers are 1-based while slot Index is 0-based, so the row with Index 0 is labelled
        /// "1".
        /// </summary>
        void datagridlog_LoadingRow(object sender, DataGridRowEventArgs e)
        {
            int i = e.Row.GetIndex() + 1;
            e.Row.Header = i.ToString();
        }

        /// <summary>
        /// Delete needs a confirmed Yes; Ctrl+C copies, Ctrl+V pastes into the selected slot, and
        /// Ctrl+X copies and then deletes.
        /// </summary>
        void datagridlog_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Delete)
            {
                if (this.datagridlog.SelectedItem == null) return;
                DataInfo item = this.datagridlog.SelectedItem as DataInfo;
                // Empty slots have nothing to delete, so no prompt is shown.
                if (!item.isAdd) return;
                if (MessageBoxEx.Show(Module.GetAppResource("__SYS_0559", "삭제 하시겠습니까?"), MessageBoxButton.YesNo, System.Windows.MessageBoxImage.Question) == System.Windows.Forms.DialogResult.Yes)
                {
                    this.Func_Delete(item);
                    e.Handled = true;
                }

            }
            else
            {
                // Either Ctrl key counts, and e.Handled is set only for C, V and X, so other
                // shortcuts reach the grid.
                if (Keyboard.IsKeyDown(Key.LeftCtrl) || Keyboard.IsKeyDown(Key.RightCtrl))
                {
                    if (e.Key == Key.C)
                    {
                        this.Func_CopyData();
                        e.Handled = true;
                    }
                    else if (e.Key == Key.V)
                    {
                        this.Func_Paste();
                        e.Handled = true;
                    }
                    else if (e.Key == Key.X)
                    {
                        DataInfo item = this.datagridlog.SelectedItem as DataInfo;
                        if (item == null || item.TAG == null) return;
                        this.CopyData = iasm.Convert.CopyHwCommStruct<LinkItem>(item.TAG);
                        item.ActionType = ActionTypes.Delete;
                        this.UnReDoItemsUpdate(ActionTypes.Delete, new List<DataInfo> { item });
                        this.Func_Delete(item);
                        e.Handled = true;
                    }

                }
            }
        }

        /// <summary>
        /// Edits the selected slot in FrmLinkDevice; it needs at least one target device in the
        /// project.
        /// </summary>
        void datagridlog_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            if (Pdata.TargetDevices.Count == 0)
            {
                MessageBoxEx.Show(Module.GetAppResource("__SYS_0875", "접속기기가 존재 하지 않습니다."), MessageBoxButton.OK, System.Windows.MessageBoxImage.Error);
                return;
            }

            DataInfo SelItem = this.datagridlog.SelectedItem as DataInfo;
            if (SelItem == null) return;
            FrmLinkDevice FrmPopup = new FrmLinkDevice();
            FrmPopup.Owner = Window.GetWindow(this);
            // An empty slot gets a fresh LinkItem filled in by ObjectInitFunc.init_LineDeivce; a
            // filled slot passes its current LinkItem to the dialog.
            if (SelItem.TAG == null)
            {
                LinkItem NewData = new LinkItem();
                ObjectInitFunc.init_LineDeivce(this.Pdata, NewData);
                FrmPopup.Load(this.Pdata, NewData);
            }
            else
            {
                FrmPopup.Load(this.Pdata, SelItem.TAG);
            }


            // Only a true dialog result applies the change, and isAdd picks between replacing the
            // slot's item and adding a new one.
            if (FrmPopup.ShowDialog() == true)
            {
                if(SelItem.isAdd)
                {
                    this.Func_Update(SelItem, FrmPopup.Data);
                }
                else
                {
                    this.Func_Insert(SelItem, FrmPopup.Data);
                }                
            }
        }

        /// <summary>
        /// Adds a new item to an empty slot: it marks the row filled, gives the item the row's
        /// Index, appends it to Data.Items, records an Insert, then redraws the row.
        /// </summary>
        private void Func_Insert(DataInfo UpdateData, LinkItem item)
        {
            UpdateData.isAdd = true;
            // The slot Index is how Refresh, update and delete find this item again, so it must
            // match the row.
            item.Index = UpdateData.Index;
            this.Data.Items.Add(item);
            UpdateData.ActionType = ActionTypes.Insert;
            this.UnReDoItemsUpdate(ActionTypes.Insert, new List<DataInfo> { UpdateData });
            this.RefreshDatainfo(UpdateData, item);
        }

        /// <summary>
        /// Replaces the item whose Index matches the row. If none matches, it returns before
        /// touching the row or the undo stack.
        /// </summary>
        private void Func_Update(DataInfo UpdateData, LinkItem item)
        {
            
            int Mindex = this.Data.Items.FindIndex(data => data.Index == UpdateData.Index);
            if (Mindex == -1) return;
            this.Data.Items[Mindex] = item;
            UpdateData.ActionType = ActionTypes.Update;
            this.UnReDoItemsUpdate(ActionTypes.Update, new List<DataInfo> { UpdateData });
            this.RefreshDatainfo(UpdateData, item);
        }

        /// <summary>
        /// Stores the result of CopyHwCommStruct for the selected row's LinkItem; empty slots leave
        /// the clipboard unchanged.
        /// </summary>
        private void Func_CopyData()
        {
            if (this.datagridlog.SelectedItem != null)
            {
                DataInfo item = this.datagridlog.SelectedItem as DataInfo;
                if (item != null)
                {
                    if (item.TAG != null)
                    {
                        this.CopyData = new LinkItem();
                        this.CopyData = iasm.Convert.CopyHwCommStruct<LinkItem>(item.TAG);
                    }
                }
            }
        }

        /// <summary>
        /// Removes the first Data.Items entry with the row's Index, records a Delete, then blanks
        /// the row.
        /// </summary>
        private void Func_Delete(DataInfo item)
        {
            if (item == null) return;
            if (item.TAG == null) return;
            for (int i = 0; i < this.Data.Items.Count; i++)
            {
                if (this.Data.Items[i].Index == item.Index)
                {
                    this.Data.Items.RemoveAt(i);
                    break;
                }
            }
            // The undo entry holds this same DataInfo object, so it sees the cleared TAG and,
            // after Clear, the blank strings.
            item.TAG = null;
            item.ActionType = ActionTypes.Delete;
            this.UnReDoItemsUpdate(ActionTypes.Delete, new List<DataInfo> { item });
            item.Clear();
        }

        /// <summary>
        /// Pastes a CopyHwCommStruct copy of the clipboard into the selected slot, filling an empty
        /// slot or replacing a filled one.
        /// </summary>
        private void Func_Paste()
        {
            if (this.CopyData != null)
            {
                if (this.datagridlog.SelectedItem == null) return;
                DataInfo item = this.datagridlog.SelectedItem as DataInfo;
                LinkItem AddData = new LinkItem();
                AddData = iasm.Convert.CopyHwCommStruct<LinkItem>(this.CopyData);
                // The copied item takes the target slot's Index; for example, copying slot 2 and
                // pasting on slot 9 stores an item with Index 9.
                AddData.Index = item.Index;
                this.RefreshDatainfo(item, AddData);
                // A filled slot takes the Update path (replace in place); an empty slot is marked
                // filled and appended as an Insert.
                if (item.isAdd)
                {
                    int Mindex = this.Data.Items.FindIndex(data => data.Index == item.Index);
                    if (Mindex == -1) return;
                    this.Data.Items[Mindex] = AddData;
                    item.ActionType = ActionTypes.Update;
                    this.UnReDoItemsUpdate(ActionTypes.Update, new List<DataInfo> { item });
                }
                else
                {
                    item.isAdd = true;
                    this.Data.Items.Add(AddData);
                    item.ActionType = ActionTypes.Insert;
                    this.UnReDoItemsUpdate(ActionTypes.Insert, new List<DataInfo> { item });
                }
            }
        }



        /// <summary>
        /// Turns a LinkItem into the row's display strings and links the row to it through TAG.
        /// Fields with no new value here keep the text they already had.
        /// </summary>
        private void RefreshDatainfo(DataInfo ret, LinkItem additem)
        {
            // Enum fields are shown by name: the enum's integer value, as text, is matched against
            // the Value of each entry in the comm-code list, and the first match's Name is used.
            foreach (NameValue item in COMMCODEINFO.GetCommCodeListNameValue(typeof(LinkConditions)))
            {
                if (item.Value == ExtensionObject.ToInteger(additem.LinkType).ToString())
                {
                    ret.LinkType = item.Name;
                    break;
                }
            }
            ret.RepeatCount = additem.RepeatCount.ToString();
            // The cycle is shown as a count of 100 ms units; a RepeatCycle of 5 displays as "5 x
            // 100ms".
            ret.RepeatCycle = additem.RepeatCycle.ToString() + " x 100ms";


            // The bit device applies only to the bit start condition; for any other condition the
            // cell is blanked.
            if (additem.LinkType == LinkConditions.BitCondition) ret.BitAddress = AddressFunc.GetAddressDisplay(this.Pdata , additem.BitAddress, true); else ret.BitAddress = "";


            // RunType is set only for the bit condition; otherwise the row keeps whatever RunType
            // text it held before.
            if (additem.LinkType == LinkConditions.BitCondition)
            {
                foreach (NameValue item in COMMCODEINFO.GetCommCodeListNameValue(typeof(LinkRunningTypes)))
                {
                    if (item.Value == ExtensionObject.ToInteger(additem.RunType).ToString())
                    {
                        ret.RunType = item.Name;
                        break;
                    }
                }
            }


            foreach (NameValue item in COMMCODEINFO.GetCommCodeListNameValue(typeof(LinkCommTypes)))
            {
                if (item.Value == ExtensionObject.ToInteger(additem.CommType).ToString())
                {
                    ret.CommType = item.Name;
                    break;
                }
            }

            // Both addresses are formatted through AddressFunc.GetAddressDisplay against the
            // current project.
            ret.InternalAddress = AddressFunc.GetAddressDisplay(this.Pdata, additem.InternalAddress, true);
            ret.ConnectedDeviceAddress = AddressFunc.GetAddressDisplay(this.Pdata, additem.ConnectedDeviceAddress, true);


            ret.CommLength = additem.CommLength.ToString();

            ret.TAG = additem;
        }


        /// <summary>
        /// Selects the first row whose slot Index equals the argument; if none matches, the
        /// selection stays as it was.
        /// </summary>
        public void SelectRow(int Index)
        {
            foreach(DataInfo item in this.DataInfos)
            {
                if (item.Index == Index)
                {
                    this.datagridlog.SelectedItem = item;
                    break;
                }
            }
        }

        void UnDoRedoManager_UnDoRedoChanege(object sender, UnDoReDoEventInfo e)
        {
        }

        /// <summary>
        /// Kind of edit recorded on the undo stack and on a row's ActionType.
        /// </summary>
        public enum ActionTypes
        {
            Delete,
            Update,
            Insert,
            None
        }

        /// <summary>
        /// One undo/redo step: the edit type and the rows it touched.
        /// </summary>
        public class RedoUndoInfo
        {
            public List<DataInfo> Items;
            public ActionTypes Type;
        }


        public class UnDoReDoEventInfo : EventArgs
        {
            public RedoUndoInfo Data = null;
            public bool isRedo = false;
        }


        public interface IUndoRedo
        {
            void Undo(int level);
            void Redo(int level);

            void InsertObjectforUndoRedo(RedoUndoInfo dataobject);

        }

        /// <summary>
        /// Two stacks of steps: new steps go on the undo stack, Undo moves them to the redo stack
        /// and Redo moves them back. Each move raises UnDoRedoChanege with a null sender.
        /// </summary>
        public class UnDoRedo : IUndoRedo
        {
            public event EventHandler<UnDoReDoEventInfo> UnDoRedoChanege;
            public void FireUnDoRedoChanege(RedoUndoInfo Data, bool isRedo)
            {
                if (UnDoRedoChanege != null)
                {
                    UnDoRedoChanege(null, new UnDoReDoEventInfo { Data = Data, isRedo = isRedo });
                }
            }

            private Stack<RedoUndoInfo> _UndoActionsCollection = new Stack<RedoUndoInfo>();
            private Stack<RedoUndoInfo> _RedoActionsCollection = new Stack<RedoUndoInfo>();

            /// <summary>
            /// Moves at most level steps; it stops early when the undo stack runs out, so Undo(3)
            /// with one step moves just that one.
            /// </summary>
            public void Undo(int level)
            {
                for (int i = 1; i <= level; i++)
                {
                    if (_UndoActionsCollection.Count == 0) return;
                    RedoUndoInfo item = _UndoActionsCollection.Pop();
                    FireUnDoRedoChanege(item, false);
                    _RedoActionsCollection.Push(item);
                    
                }
            }

            /// <summary>
            /// Mirror of Undo: it pops from redo, raises the event with isRedo true, and pushes the
            /// step back onto undo.
            /// </summary>
            public void Redo(int level)
            {
                for (int i = 1; i <= level; i++)
                {
                    if (_RedoActionsCollection.Count == 0) return;
                    RedoUndoInfo item = _RedoActionsCollection.Pop();
                    FireUnDoRedoChanege(item, true);
                    _UndoActionsCollection.Push(item);
                    
                }
            }

            /// <summary>
            /// A new step starts a new history branch, so any steps that could have been redone are
            /// dropped.
            /// </summary>
            public void InsertObjectforUndoRedo(RedoUndoInfo dataobject)
            {
                _UndoActionsCollection.Push(dataobject);

                //Old redo actions need to be cleared 
                _RedoActionsCollection.Clear();
            }

            public bool IsUndoPossible
            {
                get
                {
                    if (_UndoActionsCollection.Count != 0)
                        return true;
                    return false;
                }
            }

            public bool IsRedoPossible
            {
                get
                {
                    if (_RedoActionsCollection.Count != 0)
                        return true;
                    return false;
                }

            }

        }

        /// <summary>
        /// One undo history per control instance, fed by every insert, update, delete and paste.
        /// </summary>
        private UnDoRedo UnDoRedoManager = new UnDoRedo();

        /// <summary>
        /// Wraps the edit in a RedoUndoInfo; the list holds the same DataInfo objects shown in the
        /// grid.
        /// </summary>
        private void UnReDoItemsUpdate(ActionTypes Type , List<DataInfo> items = null)
        {
            this.UnDoRedoManager.InsertObjectforUndoRedo(new RedoUndoInfo { Type = Type, Items = items });
        }

        /// <summary>
        /// Store for arbitrary values keyed by string; it stays null until SetTag or GetTag first
        /// creates it.
        /// </summary>
        public SortedList<string, object> TagLists = null;
        /// <summary>
        /// Reads TagLists directly, so it needs an earlier SetTag or GetTag to have created the
        /// list.
        /// </summary>
        public string[] TagKeys
        {
            get
            {
                return this.TagLists.Keys.ToArray();
            }
        }
        /// <summary>
        /// Setting an existing key replaces its value, and passing null for it removes the key; a
        /// new key is added even when Data is null.
        /// </summary>
        public void SetTag(string Key, object Data)
        {
            if (TagLists == null) TagLists = new SortedList<string, object>();
            if (TagLists == null) return;
            if (TagLists.ContainsKey(Key))
            {
                TagLists.Remove(Key);
                if (Data != null)
                {
                    TagLists.Add(Key, Data);
                }
            }
            else
            {
                if (TagLists == null) return;
                TagLists.Add(Key, Data);
            }
        }

        /// <summary>
        /// A key that is blank after trimming, or that is not present, returns null; the first call
        /// also creates TagLists.
        /// </summary>
        public object GetTag(string Key)
        {
            if (ExtensionString.ToTrim(Key) == "") return null;
            object ret = null;
            if (TagLists == null) TagLists = new SortedList<string, object>();
            if (TagLists == null) return ret;
            if (TagLists.ContainsKey(Key)) ret = TagLists[Key];
            return ret;
        }

        /// <summary>
        /// TagLists must already exist; it returns false when the key is absent.
        /// </summary>
        public bool RemoveTag(string Key)
        {
            return TagLists.Remove(Key);
        }

        /// <summary>
        /// Returns "" for a blank key, a missing key or a null value, and the value's ToString
        /// otherwise.
        /// </summary>
        public string GetTagString(string Key)
        {
            if (ExtensionString.ToTrim(Key) == "") return "";
            object temp = this.GetTag(Key);
            if (temp == null) return "";
            return temp.ToString();
        }

        /// <summary>
        /// DataGridInit needs the grid that InitializeComponent creates, so the order matters.
        /// </summary>
        public UserLinkDevice()
        {
            this.InitializeComponent();
            this.DataGridInit();
        }

        /// <summary>
        /// Number of slots Refresh builds, default 100.
        /// </summary>
        private int LinkItemADDMAX = 100;
        /// <summary>
        /// Sets the slot count from data.Default only when it is a number, for example "50" gives
        /// 50 slots. Other input leaves it unchanged, and any exception is swallowed. Rows are
        /// rebuilt only on Refresh, so this should run before Load.
        /// </summary>
        public void SET_COMMON_LINKDEVICE_MAXCOUNTER(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;
                if (!ExtensionString.IsNullOrEmpty(data.Default))
                {
                    if (ExtensionString.isNumber(data.Default)) this.LinkItemADDMAX = ExtensionString.ToInteger(data.Default);
                }
            }
            catch { }
        }
    }
}
