/*
 * Shows the project's logging entries as a fixed number of numbered grid rows and lets the user
 * add, edit, delete, copy and paste them. Load turns the entries in ProjectData.Logging into
 * Logginginfo rows, with empty rows for unused numbers. Each edit changes both the row and
 * Data.LogItems, pushes an undo record, then calls RefreshData so drawing panels reread addresses.
 * Row TAG links a filled row to its LoggingItem, and isAdd tells whether that item is already in
 * the list. The SET_COMMON_LOGGING_* setters must run before Load for the row count to take
 * effect.
 */
using DevExpress.Xpf.Ribbon;
using sydetro;
using sydetro.Type;
using LibrarySolution;
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;

namespace ClientSolution
{
    /// <summary>
    /// UserLogging.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class UserLogging : UserControl
    {

        /// <summary>
        /// Set by Load; every later edit reads it.
        /// </summary>
        private ProjectData Pdata;
        /// <summary>
        /// Logging section of Pdata, set by Load; LogItems is the list that edits change directly.
        /// </summary>
        private LogSetting Data;
        /// <summary>
        /// Read once when the control is created, so ClientMain must already hold the main window;
        /// RefreshData walks its document area.
        /// </summary>
        MainWindow main = (MainWindow)PROJECTDEFINE.ClientMain;

        /// <summary>
        /// Grid rows, one per logging number from 1 to LoggingMaxCounter, kept as the same objects
        /// for the control's life so edits update them in place.
        /// </summary>
        ObservableCollection<Logginginfo> Logginginfos = new ObservableCollection<Logginginfo>();

        /// <summary>
        /// One grid row. The display properties raise change notifications so the bound cells
        /// update, while Index, isAdd, TAG and ActionType are plain fields and do not.
        /// </summary>
        public class Logginginfo : ExtendBindingClass
        {
            public Logginginfo()
            {
            }


            /// <summary>
            /// Row number, 1-based; matched against LoggingItem.LoggingIndex to find the row's
            /// entry in Data.LogItems.
            /// </summary>
            public int Index = 0;

            private string _Type = "";
            public string Type
            {
                get
                {
                    return _Type;
                }
                set
                {
                    _Type = value;
                    OnPropertyChanged("Type");
                }
            }

            private string _CondtionText = "";
            public string CondtionText
            {
                get { return _CondtionText; }
                set
                {
                    _CondtionText = value;
                    OnPropertyChanged("CondtionText");
                }
            }


            private string _RepeatCount = "";
            public string RepeatCount
            {
                get { return _RepeatCount; }
                set
                {
                    _RepeatCount = value;
                    OnPropertyChanged("RepeatCount");
                }
            }


            private string _RepeatTime = "";
            public string RepeatTime
            {
                get { return _RepeatTime; }
                set
                {
                    _RepeatTime = value;
                    OnPropertyChanged("RepeatTime");
                }
            }

            private string _Device = "";
            public string Device
            {
                get { return _Device; }
                set
                {
                    _Device = value;
                    OnPropertyChanged("Device");
                }
            }

            private string _DeviceCount = "";
            public string DeviceCount
            {
                get { return _DeviceCount; }
                set
                {
                    _DeviceCount = value;
                    OnPropertyChanged("DeviceCount");
                }
            }

            private string _Desc = "";
            public string Desc
            {
                get { return _Desc; }
                set
                {
                    _Desc = value;
                    OnPropertyChanged("Desc");
                }
            }





            /// <summary>
            /// True once the row's LoggingItem is in Data.LogItems, which makes a confirmed dialog
            /// update rather than insert.
            /// </summary>
            public bool isAdd = false;
            /// <summary>
            /// The LoggingItem shown by this row, or null for an empty row; Func_Delete removes it
            /// from Data.LogItems by this reference.
            /// </summary>
            public LoggingItem TAG = null;

            public ActionTypes ActionType = ActionTypes.None;
            /// <summary>
            /// Empties the row for reuse after a delete. Index, TAG and ActionType are left
            /// unchanged, so the row keeps its number.
            /// </summary>
            public void Clear()
            {

                isAdd = false;
                Type = "";
                CondtionText = "";
                RepeatCount = "";
                RepeatTime = "";
                Device = "";
                DeviceCount = "";
                Desc = "";
            }
        }

        public UserLogging()
        {
            // Columns are added in code after InitializeComponent; each cell binds by the property
            // name given as a string, so renaming a Logginginfo property needs the matching string
            // changed here.
            InitializeComponent();

            DataGridTemplateColumn Type = new DataGridTemplateColumn();
            // Header text is looked up by resource key; the two numbers after it are passed as
            // width and size values to CreateHeader.
            Type.HeaderTemplate = DataGridFunc.CreateHeader(iasm.Module.GetAppResource("__SYS_1775", "조건 종류"), 100, 15);
            Type.CellTemplate = DataGridFunc.CreateTextBlock("Type", TextAlignment.Center);


            DataGridTemplateColumn Condtion = new DataGridTemplateColumn();
            Condtion.HeaderTemplate = DataGridFunc.CreateHeader(iasm.Module.GetAppResource("__SYS_1776", "시작 조건"), 150, 15);
            Condtion.CellTemplate = DataGridFunc.CreateTextBlock("CondtionText", TextAlignment.Center);

            DataGridTemplateColumn RepeatTime = new DataGridTemplateColumn();
            RepeatTime.HeaderTemplate = DataGridFunc.CreateHeader(iasm.Module.GetAppResource("__SYS_0954", "반복 횟수"), 80, 15);
            // This column binds RepeatCount, and the next one binds RepeatTime.
            RepeatTime.CellTemplate = DataGridFunc.CreateTextBlock("RepeatCount", TextAlignment.Center);

            DataGridTemplateColumn RepeatTimeText = new DataGridTemplateColumn();
            RepeatTimeText.HeaderTemplate = DataGridFunc.CreateHeader(iasm.Module.GetAppResource("__SYS_0869", "반복 주기"), 160, 15);
            RepeatTimeText.CellTemplate = DataGridFunc.CreateTextBlock("RepeatTime", TextAlignment.Center);

            DataGridTemplateColumn Device = new DataGridTemplateColumn();
            Device.HeaderTemplate = DataGridFunc.CreateHeader(iasm.Module.GetAppResource("__SYS_1722", "디바이스주소"), 100, 15);
            Device.CellTemplate = DataGridFunc.CreateTextBlock("Device", TextAlignment.Center);

            DataGridTemplateColumn DeviceCount = new DataGridTemplateColumn();
            DeviceCount.HeaderTemplate = DataGridFunc.CreateHeader(iasm.Module.GetAppResource("__SYS_0714", "디바이스 개수"), 80, 15);
            DeviceCount.CellTemplate = DataGridFunc.CreateTextBlock("DeviceCount", TextAlignment.Center);

            DataGridTemplateColumn Desc = new DataGridTemplateColumn();
            Desc.HeaderTemplate = DataGridFunc.CreateHeader(iasm.Module.GetAppResource("__SYS_0032", "설명"), 200, 15);
            Desc.CellTemplate = DataGridFunc.CreateTextBlock("Desc", TextAlignment.Center);


            // The order of these calls sets the left-to-right column order.
            datagridlog.Columns.Add(Type);
            datagridlog.Columns.Add(Condtion);
            datagridlog.Columns.Add(RepeatTime);
            datagridlog.Columns.Add(RepeatTimeText);
            datagridlog.Columns.Add(Device);
            datagridlog.Columns.Add(DeviceCount);
            datagridlog.Columns.Add(Desc);

            datagridlog.LoadingRow += Datagridlog_LoadingRow;
            datagridlog.MouseDoubleClick += Datagridlog_MouseDoubleClick;
            datagridlog.PreviewKeyDown += Datagridlog_PreviewKeyDown;
            // Undo records are pushed in UnReDoItemsUpdate; this handler receives the records that
            // Undo and Redo pop.
            UnDoRedoManager.UnDoRedoChanege += UnDoRedoManager_UnDoRedoChanege;
        }
        /// <summary>
        /// Shows the logging number, not the position in the grid, as the row header.
        /// </summary>
        private void Datagridlog_LoadingRow(object sender, DataGridRowEventArgs e)
        {
            Logginginfo obj = e.Row.Item as Logginginfo;
            int index = obj.Index;
            e.Row.Header = index.ToString();

        }

        /// <summary>
        /// Rebuilds every row from the project's logging data; calling it again discards the
        /// current rows and starts from the new data.
        /// </summary>
        public void Load(ProjectData _Pdata)
        {
            Data = _Pdata.Logging;
            Pdata = _Pdata;

            if (Logginginfos.Count != 0)
                Logginginfos.Clear();

            if (Data.LogItems.Count != 0)
            {
                // Keyed by LoggingIndex so rows can look up their entry by number; two entries
                // with the same LoggingIndex make Add throw.
                SortedList<int, LoggingItem> temp = new SortedList<int, LoggingItem>();
                for (int i = 0; i < Data.LogItems.Count; i++)
                {
                    temp.Add(Data.LogItems[i].LoggingIndex, Data.LogItems[i]);
                }

                // Rows run from 1 to LoggingMaxCounter. With a maximum of 8 and entries numbered 2
                // and 5, rows 2 and 5 are filled and the other six are empty with isAdd false.
                // Entries numbered outside this range get no row.
                for (int i = 0; i < LoggingMaxCounter; i++)
                {
                    int Index = i + 1;
                    if (temp.ContainsKey(Index))
                    {
                        Logginginfos.Add(TransData(Index, temp[Index]));
                    }
                    else
                    {
                        Logginginfo data = new Logginginfo();
                        data.Index = Index;
                        data.isAdd = false;
                        Logginginfos.Add(data);
                    }

                }

            }
            else
            {
                // With no entries, every row is an empty placeholder.
                for (int i = 0; i < LoggingMaxCounter; i++)
                {
                    int Index = i + 1;
                    Logginginfo data = new Logginginfo();

                    data.Index = Index;
                    data.isAdd = false;
                    Logginginfos.Add(data);
                }
            }

            // The collection is the same object each time, so re-setting ItemsSource is enough to
            // show the new rows.
            datagridlog.ItemsSource = Logginginfos;
        }
        /// <summary>
        /// Number of rows Load creates; changed only by SET_COMMON_LOGGING_MAXCOUNTER.
        /// </summary>
        private int LoggingMaxCounter = 8;
        private UInt32 LoggingBaseSize = 8;
        /// <summary>
        /// Takes the row count from a reference setting's Default text. Null data, empty or
        /// non-numeric text, or any exception leave the current value unchanged.
        /// </summary>
        public void SET_COMMON_LOGGING_MAXCOUNTER(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;

                if (!data.Default.IsNullOrEmpty())
                {
                    if (data.Default.isNumber())
                        LoggingMaxCounter = data.Default.ToInteger();
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// Same pattern as the row count setter, but for LoggingBaseSize as an unsigned number.
        /// </summary>
        public void SET_COMMON_LOGGING_BUFFERSIZE(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;

                if (!data.Default.IsNullOrEmpty())
                {
                    if (data.Default.isNumber())
                        LoggingBaseSize = data.Default.ToUInteger();
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Opens the logging dialog for the selected row and, if it closes with true, writes the
        /// result back as an insert or update depending on isAdd.
        /// </summary>
        private void Datagridlog_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            Logginginfo item = datagridlog.SelectedItem as Logginginfo;

            if (item != null)
            {
                ClientSolution.FrmLogging frmlog = new FrmLogging();
                // An empty row gets a new LoggingItem whose sub-settings are created and then
                // seeded from the common logging settings of the project's target machine.
                if (item.TAG == null)
                {
                    LoggingItem data = new LoggingItem();
                    if (data.DefaultSetting == null)
                        data.DefaultSetting = new LoggingDefaultSetting();

                    if (data.ConditionSetting == null)
                        data.ConditionSetting = new LoggingCondition();

                    if (data.BackupSetting == null)
                        data.BackupSetting = new LoggingItemBackup();


                    SortedList<string, ReferenceStruct> Lists = ReferenceFileFunc.Get_CommonSetting_KeyList(Pdata.TargetMachine, RefCommSetting.Logging);
                    // 조건 설정 관련 
                    PropertySetFunc.Init_LoggingCondition(data.ConditionSetting, Lists,
                        ReferenceFileFunc.COMMON_LOGGING_LOGGINGTYPE,

                        ReferenceFileFunc.COMMON_LOGGING_TIME_TIMETYPE,
                        ReferenceFileFunc.COMMON_LOGGING_TIME_REPEATCOUNTER,
                        ReferenceFileFunc.COMMON_LOGGING_TIME_DAY,
                        ReferenceFileFunc.COMMON_LOGGING_TIME_HOUR,
                        ReferenceFileFunc.COMMON_LOGGING_TIME_MIN,
                        ReferenceFileFunc.COMMON_LOGGING_TIME_SEC,

                        ReferenceFileFunc.COMMON_LOGGING_DEVICE_EDGETYPE,
                        ReferenceFileFunc.COMMON_LOGGING_DEVICE_REPEATCOUNTER,
                        ReferenceFileFunc.COMMON_LOGGING_DEVICE_REPEATDAY,
                        ReferenceFileFunc.COMMON_LOGGING_DEVICE_REPEATHOUR,
                        ReferenceFileFunc.COMMON_LOGGING_DEVICE_REPEATMINUTE,
                        ReferenceFileFunc.COMMON_LOGGING_DEVICE_REPEATSEC,

                        ReferenceFileFunc.COMMON_LOGGING_CONDITION_CONDITIONTYPE,
                        ReferenceFileFunc.COMMON_LOGGING_CONDITION_EDGETYPE
                        );

                    //백업기능설정관련

                    data.BackupSetting.UseBackUp = PropertySetFunc.Init_BoolCheck(ReferenceFileFunc.COMMON_LOGGING_BACKUP_USEBACKUP, Lists, data.BackupSetting.UseBackUp);
                    // Each Init_* call gets the current value as its last argument and returns the
                    // value to store.
                    data.BackupSetting.UseAutoBackUp = PropertySetFunc.Init_BoolCheck(ReferenceFileFunc.COMMON_LOGGING_BACKUP_USEAUTOBACK, Lists, data.BackupSetting.UseAutoBackUp);
                    data.BackupSetting.UseEmailSend = PropertySetFunc.Init_BoolCheck(ReferenceFileFunc.COMMON_LOGGING_BACKUP_USEEMAILSEND, Lists, data.BackupSetting.UseEmailSend);
                    data.BackupSetting.UseBackupControl = PropertySetFunc.Init_BoolCheck(ReferenceFileFunc.COMMON_LOGGING_BACKUP_USEBACKUPCONTROL, Lists, data.BackupSetting.UseBackupControl);

                    data.BackupSetting.DisplayType = (NumberDataType)PropertySetFunc.Init_EnumCheck(ReferenceFileFunc.COMMON_LOGGING_BACKUP_DISPLAYTYPE, Lists, data.BackupSetting.DisplayType.ToInteger());
                    data.BackupSetting.DisplayCount = (uint)PropertySetFunc.Init_NumberCheck(ReferenceFileFunc.COMMON_LOGGING_BACKUP_DISPLAYCOUNT, Lists, data.BackupSetting.DisplayCount);

                    // The row number is passed as a byte, so numbers above 255 would wrap; for
                    // example 256 would arrive as 0.
                    frmlog.Load(Pdata, data, (byte)item.Index);
                }
                else
                {
                    // A filled row passes its existing item, so the dialog starts from the stored
                    // settings.
                    frmlog.Load(Pdata, item.TAG, (byte)item.Index);
                }


                if (frmlog.ShowDialog() == true)
                {
                    if (item.isAdd)
                    {
                        Func_Update(item, frmlog.Data);
                    }
                    else
                    {
                        Func_Insert(item, frmlog.Data);
                    }
                }
            }


        }


        /// <summary>
        /// Adds a dialog result to an empty row: appends the item to Data.LogItems, records an
        /// Insert, then copies TransData's display values into the existing row object.
        /// </summary>
        private void Func_Insert(Logginginfo UpdateData, LoggingItem item)
        {
            UpdateData.isAdd = true;
            Data.LogItems.Add(item);
            UpdateData.ActionType = ActionTypes.Insert;
            UnReDoItemsUpdate(ActionTypes.Insert, new List<Logginginfo>() { UpdateData });

            // TransData builds a separate row; its values are copied field by field so the
            // collection entry the grid shows stays the same object and its bindings update.
            Logginginfo data = TransData(UpdateData.Index, item);

            UpdateData.Index = data.Index;
            UpdateData.CondtionText = data.CondtionText;
            UpdateData.Type = data.Type;
            UpdateData.RepeatCount = data.RepeatCount;
            UpdateData.RepeatTime = data.RepeatTime;
            UpdateData.Device = data.Device;
            UpdateData.DeviceCount = data.DeviceCount;
            UpdateData.Desc = data.Desc;
            UpdateData.TAG = data.TAG;

            RefreshData();
        }

        /// <summary>
        /// Replaces the row's stored item with the dialog result. The item is found by LoggingIndex
        /// equal to the row number; if none matches, FindIndex gives -1 and the indexer throws.
        /// </summary>
        private void Func_Update(Logginginfo UpdateData, LoggingItem item)
        {

            Data.LogItems[Data.LogItems.FindIndex(data => data.LoggingIndex == UpdateData.Index)] = item;
            UpdateData.ActionType = ActionTypes.Update;
            UnReDoItemsUpdate(ActionTypes.Update, new List<Logginginfo>() { UpdateData });


            Logginginfo data = TransData(UpdateData.Index, item);

            UpdateData.Index = data.Index;
            UpdateData.CondtionText = data.CondtionText;
            UpdateData.Type = data.Type;
            UpdateData.RepeatCount = data.RepeatCount;
            UpdateData.RepeatTime = data.RepeatTime;
            UpdateData.Device = data.Device;
            UpdateData.DeviceCount = data.DeviceCount;
            UpdateData.Desc = data.Desc;
            UpdateData.TAG = data.TAG;

            RefreshData();
        }


        /// <summary>
        /// Item held for paste; set by Ctrl+C and Ctrl+X, and kept until the next copy or cut.
        /// </summary>
        LoggingItem CopyData;

        /// <summary>
        /// Stores CopyHwCommStruct's result for the selected row's item. Empty rows and no
        /// selection leave CopyData unchanged.
        /// </summary>
        private void Func_CopyData()
        {

            if (datagridlog.SelectedItem != null)
            {
                Logginginfo data = datagridlog.SelectedItem as Logginginfo;
                if (data != null)
                {
                    if (data.TAG != null)
                    {
                        CopyData = new LoggingItem();

                        CopyData = iasm.Convert.CopyHwCommStruct<LoggingItem>(data.TAG);
                    }
                }
            }

        }
        /// <summary>
        /// Clears a filled row: removes its item from Data.LogItems by reference, records a Delete
        /// and empties the display. The row stays in the grid with its number, ready for a new
        /// entry. Empty rows and null are ignored.
        /// </summary>
        private void Func_Delete(Logginginfo item)
        {
            if (item == null) return;

            if (item.TAG == null) return;

            Data.LogItems.Remove(item.TAG);
            item.TAG = null;

            item.ActionType = ActionTypes.Delete;
            UnReDoItemsUpdate(ActionTypes.Delete, new List<Logginginfo>() { item });


            item.Clear();

            RefreshData();
        }

        /// <summary>
        /// Puts the held item into the selected row, replacing an existing entry or adding a new
        /// one. Each paste takes a new result of CopyHwCommStruct rather than CopyData itself, so
        /// CopyData can be pasted again.
        /// </summary>
        private void Func_Paste()
        {
            if (CopyData != null)
            {
                if (datagridlog.SelectedItem == null) return;
                Logginginfo data = datagridlog.SelectedItem as Logginginfo;

                LoggingItem loggingItem = new LoggingItem();
                loggingItem = iasm.Convert.CopyHwCommStruct<LoggingItem>(CopyData);

                Logginginfo NewOrUpDateItem = TransData((byte)data.Index, loggingItem);


                // Renumbers the pasted item to the target row, so an item copied from row 3 and
                // pasted on row 6 gets LoggingIndex 6.
                loggingItem.LoggingIndex = data.Index;

                data.Index = NewOrUpDateItem.Index;
                data.CondtionText = NewOrUpDateItem.CondtionText;
                data.Type = NewOrUpDateItem.Type;
                data.RepeatCount = NewOrUpDateItem.RepeatCount;
                data.RepeatTime = NewOrUpDateItem.RepeatTime;
                data.Device = NewOrUpDateItem.Device;
                data.DeviceCount = NewOrUpDateItem.DeviceCount;
                data.Desc = NewOrUpDateItem.Desc;
                data.TAG = NewOrUpDateItem.TAG;

                // A filled row's entry is found by number and replaced; if no entry has that
                // number, the list is unchanged and no undo record is made.
                if (data.isAdd == true)
                {
                    int findindex = Data.LogItems.FindIndex(findItem => findItem.LoggingIndex == NewOrUpDateItem.Index);

                    if (findindex != -1)
                    {
                        Data.LogItems[findindex] = loggingItem;
                        data.ActionType = ActionTypes.Update;
                        //Undo RedoMgr추가
                        UnReDoItemsUpdate(ActionTypes.Update, new List<Logginginfo>() { data });

                    }
                }
                else
                {
                    // An empty row becomes filled and the item is appended.
                    data.isAdd = true;
                    Data.LogItems.Add(loggingItem);
                    data.ActionType = ActionTypes.Insert;
                    UnReDoItemsUpdate(ActionTypes.Insert, new List<Logginginfo>() { data });
                }
                RefreshData();
            }




        }



        /// <summary>
        /// Asks every open drawing document to reread its addresses after logging data changes.
        /// Only panels whose content type is exactly MainDraw are refreshed, so a subclass would be
        /// skipped.
        /// </summary>
        public void RefreshData()
        {
            for (int i = 0; i < main.MainArea.Items.Count; i++)
            {
                DevExpress.Xpf.Docking.DocumentPanel dp1 = main.MainArea.Items[i] as DevExpress.Xpf.Docking.DocumentPanel;
                if (dp1 != null)
                {
                    object obj = dp1.Content;

                    if (obj != null)
                    {
                        System.Type type = obj.GetType();
                        if (type == typeof(GraphicDrawingPannelLibrary.MainDraw))
                        {
                            GraphicDrawingPannelLibrary.MainDraw MDrawing = obj as GraphicDrawingPannelLibrary.MainDraw;

                            if (MDrawing != null)
                            {
                                MDrawing.ALLRefreshAddress();
                            }
                        }
                    }
                }
            }

        }

        /// <summary>
        /// Selects the first row with the given logging number; no match leaves the selection
        /// unchanged.
        /// </summary>
        public void SelectRow(int Index)
        {
            foreach (Logginginfo log in Logginginfos)
            {
                if (log.Index == Index)
                {
                    datagridlog.SelectedItem = log;
                    break;
                }
            }
        }
        /// <summary>
        /// Delete asks for confirmation before clearing the row; Ctrl+C, Ctrl+V and Ctrl+X copy,
        /// paste and cut. Handled keys are marked so the grid does not process them as well.
        /// </summary>
        private void Datagridlog_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Delete)
            {
                if (datagridlog.SelectedItem == null) return;

                Logginginfo item = datagridlog.SelectedItem as Logginginfo;

                if (item.TAG == null) return;

                // The prompt names the entry by its LoggingIndex followed by resource texts.
                string message = item.TAG.LoggingIndex.ToString() + iasm.Module.GetAppResource("__SYS_0552", "번");

                if (sydetro.Type.MessageBoxEx.Show(message + iasm.Module.GetAppResource("__SYS_0950", "을 삭제 하시겠습니까?"), MessageBoxButton.YesNo, MessageBoxImage.Question) == System.Windows.Forms.DialogResult.Yes)
                {
                    // Only a Yes answer deletes; on No the key stays unhandled.
                    Func_Delete((Logginginfo)datagridlog.SelectedItem);
                    e.Handled = true;
                }
            }
            else
            {
                // e.Key is the letter, so Ctrl is checked separately through the keyboard state.
                if ((Keyboard.IsKeyDown(Key.LeftCtrl) || Keyboard.IsKeyDown(Key.RightCtrl)))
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
                        // Cut stores the selected item the same way as copy, then clears the row;
                        // empty rows are ignored.
                        Logginginfo data = datagridlog.SelectedItem as Logginginfo;

                        if (data == null || data.TAG == null) return;

                        CopyData = new LoggingItem();
                        CopyData = iasm.Convert.CopyHwCommStruct<LoggingItem>(data.TAG);
                        data.ActionType = ActionTypes.Delete;
                        UnReDoItemsUpdate(ActionTypes.Delete, new List<Logginginfo>() { data });
                        Func_Delete(data);
                        e.Handled = true;
                    }
                }
            }
        }

        /// <summary>
        /// Builds a new display row for an item, marked as added and tied to the item through TAG;
        /// it is not added to the grid here, and callers copy its values into an existing row.
        /// </summary>
        private Logginginfo TransData(int index, LoggingItem additem)
        {
            Logginginfo item = new Logginginfo();

            item.Index = index;
            item.isAdd = true;

            //설명, 반복회수, 반복주기, 디바이스, 디바이스개수, 


            if (additem.ConditionSetting != null)
            {
                string Condition = "";

                // The type name is the LoggingConditions entry whose Value equals the type's
                // integer as text; if the integer is 2, the entry with Value "2" supplies the
                // Name. No match leaves Type empty.
                foreach (NameValue data in LoggingFunc.LoggingConditions)
                {
                    if (data.Value ==
                        additem.ConditionSetting.LoggingType.ToInteger().ToString())
                    {
                        Condition = data.Name;
                        break;
                    }
                }

                item.Type = Condition;
            }
            item.CondtionText = LoggingFunc.Condition(Pdata, additem);


            // Repeat values come from the Time or Device sub-setting that matches the type;
            // Inspection and a missing sub-setting leave both fields empty.
            switch (additem.ConditionSetting.LoggingType)
            {
                case LoggingConditionType.Time:
                    if (additem.ConditionSetting.Time != null)
                    {
                        item.RepeatCount = additem.ConditionSetting.Time.RepeatCounter.ToString();
                        // Joins day, hour, minute and second with their unit texts, a space only
                        // after the day; for day 1, hour 2, minute 30 and second 0 the result is
                        // "1", Text_Day, " ", "2", Text_Hour, "30", Text_Min, "0", Text_Sec.
                        item.RepeatTime = additem.ConditionSetting.Time.RepeatDay.ToString() + LoggingFunc.Text_Day + " " +
                                          additem.ConditionSetting.Time.RepeatHour.ToString() + LoggingFunc.Text_Hour +
                                          additem.ConditionSetting.Time.RepeatMinute.ToString() + LoggingFunc.Text_Min +
                                          additem.ConditionSetting.Time.RepeatSec.ToString() + LoggingFunc.Text_Sec;
                    }
                    break;
                case LoggingConditionType.Device:
                    if (additem.ConditionSetting.Device != null)
                    {
                        item.RepeatCount = additem.ConditionSetting.Device.RepeatCounter.ToString();
                        item.RepeatTime = additem.ConditionSetting.Device.RepeatDay.ToString() + LoggingFunc.Text_Day + " " +
                                          additem.ConditionSetting.Device.RepeatHour.ToString() + LoggingFunc.Text_Hour +
                                          additem.ConditionSetting.Device.RepeatMinute.ToString() + LoggingFunc.Text_Min +
                                          additem.ConditionSetting.Device.RepeatSec.ToString() + LoggingFunc.Text_Sec;
                    }
                    break;
                case LoggingConditionType.Inspection:
                    break;
            }



            // Device, count and description are filled only when DefaultSetting exists; otherwise
            // they stay empty.
            if (additem.DefaultSetting != null && additem.DefaultSetting.Device != null)
                item.Device = AddressFunc.GetAddressDisplay(Pdata, additem.DefaultSetting.Device, true, "");

            if (additem.DefaultSetting != null)
                item.DeviceCount = additem.DefaultSetting.DeviceCount.ToString();

            if (additem.DefaultSetting != null)
                item.Desc = additem.DefaultSetting.Description;
            item.TAG = additem;


            return item;
        }





        /// <summary>
        /// Opens the common logging settings dialog on Data.Setting. The dialog result is not
        /// checked, and no undo record or refresh follows.
        /// </summary>
        private void btncommsetting_Click(object sender, MouseButtonEventArgs e)
        {
            ClientSolution.FrmLoggingSetting frm = new FrmLoggingSetting();

            frm.Load(Data.Setting, Pdata);

            frm.ShowDialog();

        }

        /// <summary>
        /// Null until the first SetTag or GetTag creates it.
        /// </summary>
        public SortedList<string, object> TagLists = null;

        /// <summary>
        /// Needs TagLists to exist, which SetTag or GetTag create; keys come back in sorted order.
        /// </summary>
        public string[] TagKeys
        {
            get
            {
                return TagLists.Keys.ToArray();
            }

        }
        /// <summary>
        /// Setting an existing key replaces its value, and null removes it. A new key is added even
        /// when the value is null.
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
        /// A key that is empty after ToTrim, or a missing key, gives null.
        /// </summary>
        public object GetTag(string Key)
        {
            if (Key.ToTrim() == "") return null;

            object RTN = null;
            if (TagLists == null) TagLists = new SortedList<string, object>();
            if (TagLists == null) return RTN;

            if (TagLists.ContainsKey(Key))
                RTN = TagLists[Key];

            return RTN;


        }

        /// <summary>
        /// Needs TagLists to exist; returns false when the key is absent.
        /// </summary>
        public bool RemoveTag(string Key)
        {
            return TagLists.Remove(Key);
        }

        /// <summary>
        /// Same lookup as GetTag, with null turned into an empty string.
        /// </summary>
        public string GetTagString(string Key)
        {
            if (Key.ToTrim() == "") return "";
            object data = GetTag(Key);
            if (data == null) return "";
            return data.ToString();
        }



        private void UnDoRedoManager_UnDoRedoChanege(object sender, UnDoReDoEventInfo e)
        {


        }


        /// <summary>
        /// One undo step: the action and the row objects it touched. The list holds references to
        /// the rows themselves, so later changes to a row also show in the stored step.
        /// </summary>
        public class RedoUndoInfo
        {
            public List<Logginginfo> Items;
            public ActionTypes Type;
        }


        /// <summary>
        /// Explicit values keep each action's integer fixed.
        /// </summary>
        public enum ActionTypes
        {
            Delete = 0,
            Update = 1,
            Insert = 2,
            None = 3
        }

        public class UnDoReDoEventInfo : EventArgs
        {
            public RedoUndoInfo Data;
            public bool isRedo = false;
        }


        /// <summary>
        /// Two-stack undo history. New actions go on the undo stack and clear the redo stack; Undo
        /// and Redo move steps between the stacks and raise UnDoRedoChanege for each step moved.
        /// </summary>
        public class UnDoRedo : IUndoRedo
        {
            Stack<RedoUndoInfo> _UndoActionsCollection = new Stack<RedoUndoInfo>();
            Stack<RedoUndoInfo> _RedoActionsCollection = new Stack<RedoUndoInfo>();

            public event EventHandler<UnDoReDoEventInfo> UnDoRedoChanege;

            /// <summary>
            /// The event is raised with a null sender; isRedo tells whether the step is being
            /// redone or undone.
            /// </summary>
            public void FireUnDoRedoChanege(RedoUndoInfo Data, bool isRedo)
            {
                if (UnDoRedoChanege != null)
                {
                    UnDoRedoChanege(null, new UnDoReDoEventInfo()
                    {
                        Data = Data,
                        isRedo = isRedo
                    });
                }
            }







            /// <summary>
            /// Undoes up to level steps, newest first, and stops early when the stack empties.
            /// After three inserts, Undo(2) raises the event for the third and then the second,
            /// leaving one undo step and two redo steps.
            /// </summary>
            public void Undo(int level)
            {
                for (int i = 1; i <= level; i++)
                {
                    if (_UndoActionsCollection.Count == 0)
                        return;

                    RedoUndoInfo dataobject = _UndoActionsCollection.Pop();

                    FireUnDoRedoChanege(dataobject, false);

                    _RedoActionsCollection.Push(dataobject);
                }
            }






            /// <summary>
            /// Mirror of Undo: each step redone goes back on the undo stack.
            /// </summary>
            public void Redo(int level)
            {
                for (int i = 1; i <= level; i++)
                {
                    if (_RedoActionsCollection.Count == 0)
                        return;

                    RedoUndoInfo dataobject = _RedoActionsCollection.Pop();

                    FireUnDoRedoChanege(dataobject, true);

                    _UndoActionsCollection.Push(dataobject);



                }
            }




            /// <summary>
            /// Clearing the redo stack makes any new action discard steps that were undone before
            /// it.
            /// </summary>
            public void InsertObjectforUndoRedo(RedoUndoInfo dataobject)
            {

                _UndoActionsCollection.Push(dataobject);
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


        UnDoRedo UnDoRedoManager = new UnDoRedo();


        public interface IUndoRedo
        {
            void Undo(int level);
            void Redo(int level);
            void InsertObjectforUndoRedo(RedoUndoInfo dataobject);
        }


        /// <summary>
        /// Wraps an action and its rows in one undo step; callers set each row's ActionType first.
        /// </summary>
        void UnReDoItemsUpdate(ActionTypes Type, List<Logginginfo> items =null)
        {

            UnDoRedoManager.InsertObjectforUndoRedo(new RedoUndoInfo() { Type = Type, Items = items });
        }


    }
}
