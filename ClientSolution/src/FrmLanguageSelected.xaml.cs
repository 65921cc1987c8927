/*
 * Shows one vector or bitmap font resource table as a grid of numbered strings for one language,
 * lets the user pick a row, and lets them edit the strings in place. Load fills the language and
 * table pickers, snapshots every table of the chosen font type with SaveTempData, sets isload,
 * then calls Refresh once. After that, picker text changes update CurrentLang, CurrentKey and
 * CurrentResouceTable and call Refresh to rebuild the rows. Committed cell edits are written
 * straight into the table's items. Cancel restores the snapshots with SaveTempRestore, while OK or
 * a double-click calls main.LanguageTableUpdate(true) and closes with DialogResult true.
 */
using DevExpress.Xpf.Core;
using sydetro.Type;
using sydetro.Wpf.Tool.UI;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;
using System.Windows.Media;
using System.Windows.Input;
using sydetro;
using LibrarySolution;

namespace ClientSolution
{
    /// <summary>
    /// FrmLanguageSelected.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class FrmLanguageSelected : DXWindow
    {
        /// <summary>
        /// Set only by Load; every handler that reads it assumes Load has already run.
        /// </summary>
        private ProjectData Pdata;
        private FontTypes Type;
        MainWindow main = (MainWindow)PROJECTDEFINE.ClientMain;
        /// <summary>
        /// Key of the table being shown, -1 until Load; the table picker handler overwrites it with
        /// the parsed picker text.
        /// </summary>
        public int CurrentKey = -1;
        /// <summary>
        /// Index of the selected row (the Datainfo.Index, not the grid position); -1 means Refresh
        /// preselects nothing.
        /// </summary>
        public int CurrentRowIndex = -1;
        /// <summary>
        /// Null until the table picker text matches a table key; Refresh does nothing while it is
        /// null.
        /// </summary>
        ResouceTable CurrentResouceTable = null;
        string CurrentLang = "";
        /// <summary>
        /// False while Load is filling the pickers, so text-change handlers raised then only record
        /// state; Load then calls Refresh once itself.
        /// </summary>
        bool isload = false;
        public enum FontTypes
        {
            Vector,
            Bitmap
        }
        /// <summary>
        /// Highest row index shown, so the grid holds this value plus one rows (0..1000 by
        /// default); Refresh replaces it with the reference setting for the font type when that
        /// setting is numeric.
        /// </summary>
        int ResourceTableRowMaxCounter = 1000;
        /// <summary>
        /// One grid row: Index is the row number in the resource table and T1 its string. Only T1
        /// raises PropertyChanged, so changing Index on a bound row does not refresh the display.
        /// </summary>
        public class Datainfo : INotifyPropertyChanged
        {
            private int _Index = -1;
            private string _T1 = "";
            public Datainfo()
            {
            }
            public int Index
            {
                get { return _Index; }
                set { _Index = value; }
            }
            public string T1
            {
                get { return _T1; }
                set { _T1 = value; OnPropertyChanged("T1"); }
            }
            public event PropertyChangedEventHandler PropertyChanged;
            void OnPropertyChanged(string prop)
            {
                if (PropertyChanged != null) PropertyChanged(this, new PropertyChangedEventArgs(prop));
            }
        }
        /// <summary>
        /// ItemsSource of dg (set in Setting); Refresh clears and refills this same collection
        /// rather than replacing it.
        /// </summary>
        ObservableCollection<Datainfo> Datainfos = new ObservableCollection<Datainfo>();
        public FrmLanguageSelected()
        {
            InitializeComponent();
            // Setting uses dg, so it has to run after InitializeComponent has created the XAML
            // controls.
            Setting(dg);
        }

        /// <summary>
        /// Makes Shift+Enter insert a line break at the caret instead of ending the edit: caret 3
        /// in "abcdef" gives "abc" + NewLine + "def" with the caret moved to 3 + NewLine.Length.
        /// Handled = true keeps the grid from treating the key as a commit.
        /// </summary>
        private void CustomDataGrid_PreparingCellForEdit(object sender, DataGridPreparingCellForEditEventArgs e)
        {
            TextBox tb = e.EditingElement as TextBox;
            tb.KeyDown += new KeyEventHandler((object o, KeyEventArgs e1) =>
            {
                if ((Key.Return == e1.Key) && ((e1.KeyboardDevice.Modifiers & ModifierKeys.Shift) != 0))
                {
                    TextBox t = (TextBox)o;
                    int caret = t.CaretIndex;
                    t.Text = t.Text.Insert(caret, Environment.NewLine);
                    t.CaretIndex = caret + Environment.NewLine.Length;
                    e1.Handled = true;
                }
            });
        }
        private void dg_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            // A double-click acts as OK only when a row is selected.
            if (dg.SelectedItem == null) return;
            btnokay_Click(null, null);
        }
        /// <summary>
        /// rowindex seeds CurrentRowIndex for preselection; isEnableChangeTable false locks the
        /// table picker so only the given table can be used.
        /// </summary>
        public void Load(ProjectData m_Pdata, FontTypes m_Type, int key, int rowindex, bool isEnableChangeTable = true)
        {
            Pdata = m_Pdata;
            CurrentKey = key;
            CurrentRowIndex = rowindex;
            Type = m_Type;
            // The language list comes from the font type's own setting list; the picker shows a
            // display name but stores the raw Lang string as its value.
            List<LanguageInfo> lanInfo = new List<LanguageInfo>();
            switch (Type)
            {
                case FontTypes.Vector:
                    lanInfo = Pdata.CommonSetting.ResoruceSetting.VectorFontTableLangInfos;
                    break;
                case FontTypes.Bitmap:
                    lanInfo = Pdata.CommonSetting.ResoruceSetting.BitmapFontTableLangs;
                    break;
            }
            List<NameValue> LangListData = new List<NameValue>();
            for (int i = 0; i < lanInfo.Count; i++)
            {
                LanguageInfo data = lanInfo[i];
                if (Type == FontTypes.Bitmap)
                    LangListData.Add(new NameValue() { Name = LanguageFunc.FindLanguageBitmapDisplayName(data.Lang), Value = data.Lang.ToString() });
                else if (Type == FontTypes.Vector)
                    LangListData.Add(new NameValue() { Name = LanguageFunc.FindLanguageVectorDisplayName(data.Lang), Value = data.Lang.ToString() });
            }
            // Handlers are attached before ListData and Text are set below; because isload is
            // still false, any change event those assignments raise only records CurrentLang or
            // the table without refreshing.
            txtexlangs.EventTextChangedExtend += new TextBoxEx.EventTextChangedHandler(txtexlangs_EventTextChangedExtend);
            txtexlangs.ListData = LangListData;
            if (Type == FontTypes.Bitmap)
            {
                // Falls back to the first language when the stored default index is past the end,
                // e.g. 3 languages with index 5 gives lanInfo[0]; Load expects at least one
                // language, since lanInfo[0] on an empty list throws.
                if (lanInfo.Count > Pdata.CommonSetting.ResoruceSetting.BitmapFontDefaultLanguageIndex)
                    txtexlangs.Text = lanInfo[Pdata.CommonSetting.ResoruceSetting.BitmapFontDefaultLanguageIndex].Lang;
                else
                    txtexlangs.Text = lanInfo[0].Lang;
            }
            else if (Type == FontTypes.Vector)
            {
                if (lanInfo.Count > Pdata.CommonSetting.ResoruceSetting.DefaultLanguageIndex)
                    txtexlangs.Text = lanInfo[Pdata.CommonSetting.ResoruceSetting.DefaultLanguageIndex].Lang;
                else
                    txtexlangs.Text = lanInfo[0].Lang;
            }
            // Picker values are table keys as strings. Each table of the current type gets
            // SaveTempData here so that Cancel can roll back every edit made while the dialog is
            // open.
            List<NameValue> TableListData = new List<NameValue>();
            if (Type == FontTypes.Bitmap)
            {
                for (int i = 0; i < Pdata.AllResource.BitmapFontTables.Count; i++)
                {
                    ResouceTable data = Pdata.AllResource.BitmapFontTables[i];
                    TableListData.Add(new NameValue() { Name = data.DisplayName, Value = data.Key.ToString() });
                    data.SaveTempData();
                }
            }
            else if (Type == FontTypes.Vector)
            {
                for (int i = 0; i < Pdata.AllResource.VectorFontTables.Count; i++)
                {
                    ResouceTable data = Pdata.AllResource.VectorFontTables[i];
                    TableListData.Add(new NameValue() { Name = data.DisplayName, Value = data.Key.ToString() });
                    data.SaveTempData();
                }
            }
            txtextables.EventTextChangedExtend += new TextBoxEx.EventTextChangedHandler(txtextables_EventTextChangedExtend);
            txtextables.ListData = TableListData;
            // If the requested key is not among the tables, the first table is chosen instead, so
            // at least one table of this type must exist.
            bool finded = false;
            foreach (NameValue data in TableListData)
            {
                if (data.Value.ToInteger() == CurrentKey)
                {
                    finded = true;
                    break;
                }
            }
            if (finded)
                txtextables.Text = CurrentKey.ToString();
            else
            {
                txtextables.Text = TableListData[0].Value;
            }
            txtextables.IsEnabled = isEnableChangeTable;
            // Set only now, so the picker handlers start refreshing only after both selections are
            // in place; the Refresh below draws the first view.
            isload = true;
            Refresh();
        }
        private void txtextables_EventTextChangedExtend(TextBoxEx e)
        {
            // CurrentKey changes even when no table has that key; in that case CurrentResouceTable
            // keeps the table that was there before.
            CurrentKey = e.Text.ToInteger();
            List<ResouceTable> BITMAPTABLEDATAS = new List<ResouceTable>();
            switch (Type)
            {
                case FontTypes.Vector:
                    BITMAPTABLEDATAS = Pdata.AllResource.VectorFontTables;
                    break;
                case FontTypes.Bitmap:
                    BITMAPTABLEDATAS = Pdata.AllResource.BitmapFontTables;
                    break;
            }
            int index = BITMAPTABLEDATAS.FindIndex(data => data.Key == CurrentKey);
            if (index != -1)
                CurrentResouceTable = BITMAPTABLEDATAS[index];
            if (isload == false) return;
            Refresh();
        }
        private void txtexlangs_EventTextChangedExtend(TextBoxEx e)
        {
            // The raw Lang string is compared against ResourceItem.Lang in Refresh and in the edit
            // handler.
            CurrentLang = e.Text;
            if (isload == false) return;
            Refresh();
        }

        /// <summary>
        /// Rebuilds every row for the current table and language. The first item whose Lang matches
        /// supplies values by RowIndex; rows 0..max with no value get "". With max 1000 and values
        /// at rows 1 and 5, the grid holds 1001 rows with rows 1 and 5 filled. If no item matches
        /// the language, the grid is left empty after clearing.
        /// </summary>
        private void Refresh()
        {
            if (CurrentResouceTable != null)
            {
                if (Datainfos.Count != 0)
                    Datainfos.Clear();
                switch (Type)
                {
                    case FontTypes.Vector:
                        string _1 = ReferenceFileFunc.GetRefDefalut(ReferenceFileFunc.Get_CommonSetting_KeyList(Pdata.TargetMachine, RefCommSetting.RESOURCESETTING),
                            ReferenceFileFunc.COMMON_VECTORFONTTABLES_ROWCOUNTER);
                        // An empty or non-numeric setting leaves the previous counter in place,
                        // which is 1000 on first use.
                        if (!_1.IsNullOrEmpty())
                        {
                            if (_1.isNumber())
                                ResourceTableRowMaxCounter = _1.ToInteger();
                        }
                        break;
                    case FontTypes.Bitmap:
                        string _2 = ReferenceFileFunc.GetRefDefalut(ReferenceFileFunc.Get_CommonSetting_KeyList(Pdata.TargetMachine, RefCommSetting.RESOURCESETTING),
                            ReferenceFileFunc.COMMON_BITMAPFONTTABLES_ROWCOUNTER);
                        if (!_2.IsNullOrEmpty())
                        {
                            if (_2.isNumber())
                                ResourceTableRowMaxCounter = _2.ToInteger();
                        }
                        break;
                }
                foreach (ResourceItem item in CurrentResouceTable.Items)
                {
                    if (item.Lang == CurrentLang)
                    {
                        // RowIndex values within one item must be unique, because SortedList.Add
                        // throws ArgumentException on a duplicate key; values with a RowIndex
                        // above the counter are not shown.
                        SortedList<int, string> slist = new SortedList<int, string>();
                        foreach (ResourceItemSub sub in item.Items)
                            slist.Add(sub.RowIndex, sub.VectorValue);
                        for (int i = 0; i < ResourceTableRowMaxCounter + 1; i++)
                        {
                            if (slist.ContainsKey(i))
                                Datainfos.Add(new Datainfo() { Index = i, T1 = slist[i] });
                            else
                                Datainfos.Add(new Datainfo() { Index = i, T1 = "" });
                        }
                        // Grid positions equal Datainfo.Index because rows are added from 0 with
                        // no gaps, so the stored row index can be used directly as SelectedIndex.
                        if (CurrentRowIndex != -1)
                            dg.SelectedIndex = CurrentRowIndex;
                        break;
                    }
                }
            }
        }
        /// <summary>
        /// Configures dg in code: one star-width text column, single full-row selection,
        /// virtualization, and the edit and selection handlers.
        /// </summary>
        private void Setting(DataGrid m_Datagrid)
        {
            m_Datagrid.AutoGenerateColumns = false;
            m_Datagrid.SelectionUnit = DataGridSelectionUnit.CellOrRowHeader;
            m_Datagrid.RowHeaderWidth = 40;
            m_Datagrid.CanUserAddRows = false;
            m_Datagrid.CanUserDeleteRows = false;
            m_Datagrid.CanUserResizeRows = false;
            m_Datagrid.RowDetailsVisibilityMode = DataGridRowDetailsVisibilityMode.Collapsed;
            m_Datagrid.SelectionMode = DataGridSelectionMode.Single;
            // This later FullRow assignment overrides the CellOrRowHeader set a few lines above.
            m_Datagrid.SelectionUnit = DataGridSelectionUnit.FullRow;
            m_Datagrid.EnableRowVirtualization = true;
            m_Datagrid.EnableColumnVirtualization = true;
            m_Datagrid.IsSynchronizedWithCurrentItem = true;
            VirtualizingPanel.SetIsVirtualizing(m_Datagrid, true);
            DataGridTextColumn colmn1 = new DataGridTextColumn();
            colmn1.CanUserSort = false;
            colmn1.CanUserReorder = false;
            // Header text comes from the app resource key, with the Korean fallback text passed
            // alongside it.
            colmn1.HeaderTemplate = CreateHeader(iasm.Module.GetAppResource("__SYS_0304", "문자열", "", "", ""));
            colmn1.Width = new DataGridLength(1, DataGridLengthUnitType.Star);
            Style styleColumnHeader = new Style(typeof(System.Windows.Controls.Primitives.DataGridColumnHeader));
            styleColumnHeader.Setters.Add(new Setter(DataGridColumnHeader.HorizontalContentAlignmentProperty, System.Windows.HorizontalAlignment.Stretch));
            styleColumnHeader.Setters.Add(new Setter(DataGridColumnHeader.VerticalContentAlignmentProperty, System.Windows.VerticalAlignment.Stretch));
            colmn1.HeaderStyle = styleColumnHeader;
            // TwoWay binding on T1 writes an edited value back to the Datainfo; the resource table
            // itself is updated separately in CustomDataGrid_CellEditEnding.
            Binding bind1 = new Binding("T1");
            bind1.Mode = BindingMode.TwoWay;
            bind1.UpdateSourceTrigger = UpdateSourceTrigger.Default;
            bind1.ValidatesOnExceptions = true;
            bind1.NotifyOnValidationError = true;
            colmn1.Binding = bind1;
            dg.Columns.Add(colmn1);
            dg.ItemsSource = Datainfos;
            dg.LoadingRow += new EventHandler<DataGridRowEventArgs>(dg_LoadingRow);
            dg.SelectionChanged += new SelectionChangedEventHandler(dg_SelectionChanged);
            dg.BeginningEdit += new EventHandler<DataGridBeginningEditEventArgs>(CustomDataGrid_BeginningEdit);
            dg.CellEditEnding += new EventHandler<DataGridCellEditEndingEventArgs>(CustomDataGrid_CellEditEnding);
            dg.PreparingCellForEdit += new EventHandler<DataGridPreparingCellForEditEventArgs>(CustomDataGrid_PreparingCellForEdit);
        }
        /// <summary>
        /// Builds a header template holding one centered TextBlock with fixed text.
        /// </summary>
        private DataTemplate CreateHeader(string Name)
        {
            DataTemplate _header = new DataTemplate();
            FrameworkElementFactory _spHeader = new FrameworkElementFactory(typeof(TextBlock));
            _spHeader.SetValue(TextBlock.TextProperty, Name);
            _spHeader.SetValue(TextBlock.TextAlignmentProperty, TextAlignment.Center);
            _spHeader.SetValue(TextBlock.HorizontalAlignmentProperty, System.Windows.HorizontalAlignment.Stretch);
            _spHeader.SetValue(TextBlock.VerticalAlignmentProperty, System.Windows.VerticalAlignment.Stretch);
            _header.VisualTree = _spHeader;
            return _header;
        }
        /// <summary>
        /// Builds a display template with a centered TextBlock bound to the named property.
        /// </summary>
        private DataTemplate CreateDefault(string BindingName)
        {
            DataTemplate _header = new DataTemplate();
            FrameworkElementFactory _spHeader = new FrameworkElementFactory(typeof(TextBlock));
            _spHeader.SetBinding(TextBlock.TextProperty, new Binding(BindingName));
            _spHeader.SetValue(TextBlock.TextAlignmentProperty, TextAlignment.Center);
            _spHeader.SetValue(TextBlock.VerticalAlignmentProperty, System.Windows.VerticalAlignment.Stretch);
            _spHeader.SetValue(TextBlock.HorizontalAlignmentProperty, System.Windows.HorizontalAlignment.Stretch);
            _header.VisualTree = _spHeader;
            return _header;
        }
        /// <summary>
        /// Builds an editing template with a TextBox bound to the named property, with the same
        /// Shift+Enter line-break handling as CustomDataGrid_PreparingCellForEdit.
        /// </summary>
        private DataTemplate CreateEditing(string BindingName)
        {
            DataTemplate _header = new DataTemplate();
            FrameworkElementFactory _spHeader = new FrameworkElementFactory(typeof(TextBox));
            _spHeader.Name = "_textbox";
            _spHeader.SetBinding(TextBox.TextProperty, new Binding(BindingName));
            _spHeader.SetValue(TextBox.TextAlignmentProperty, TextAlignment.Center);
            _spHeader.SetValue(TextBox.VerticalAlignmentProperty, System.Windows.VerticalAlignment.Stretch);
            _spHeader.SetValue(TextBox.HorizontalAlignmentProperty, System.Windows.HorizontalAlignment.Stretch);
            _header.VisualTree = _spHeader;
            _spHeader.AddHandler(TextBox.KeyDownEvent, new KeyEventHandler((object o, KeyEventArgs e1) =>
            {
                if ((Key.Return == e1.Key) && ((e1.KeyboardDevice.Modifiers & ModifierKeys.Shift) != 0))
                {
                    TextBox t = (TextBox)o;
                    int caret = t.CaretIndex;
                    t.Text = t.Text.Insert(caret, Environment.NewLine);
                    t.CaretIndex = caret + Environment.NewLine.Length;
                    e1.Handled = true;
                }
            }));
            return _header;
        }
        /// <summary>
        /// Row headers show the row number and row 0 is collapsed, so visible rows start at 1.
        /// Visibility is set in both branches because virtualized rows are reused for other
        /// indexes.
        /// </summary>
        private void dg_LoadingRow(object sender, DataGridRowEventArgs e)
        {
            int index = e.Row.GetIndex();
            e.Row.Header = index.ToString();
            if (index == 0)
                e.Row.Visibility = System.Windows.Visibility.Collapsed;
            else
                e.Row.Visibility = System.Windows.Visibility.Visible;
        }
        private void dg_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (dg.SelectedItem == null) return;
            // Records the Datainfo.Index rather than the grid position so that it can be passed
            // back as a table row number.
            CurrentRowIndex = ((Datainfo)dg.SelectedItem).Index;
        }
        /// <summary>
        /// Edits are already written into the tables, so OK only notifies the main window and
        /// closes.
        /// </summary>
        private void btnokay_Click(object sender, MouseButtonEventArgs e)
        {
            main.LanguageTableUpdate(true);
            DialogResult = true;
            this.Close();
        }
        private void btncancel_Click(object sender, MouseButtonEventArgs e)
        {
            // Restores the snapshot taken in Load for every table of the current type, undoing all
            // committed edits.
            if (Type == FontTypes.Bitmap)
            {
                for (int i = 0; i < Pdata.AllResource.BitmapFontTables.Count; i++)
                {
                    ResouceTable data = Pdata.AllResource.BitmapFontTables[i];
                    data.SaveTempRestore();
                }
            }
            else if (Type == FontTypes.Vector)
            {
                for (int i = 0; i < Pdata.AllResource.VectorFontTables.Count; i++)
                {
                    ResouceTable data = Pdata.AllResource.VectorFontTables[i];
                    data.SaveTempRestore();
                }
            }
            // Detached before closing so that a pending cell commit raised while the window closes
            // does not write into the restored tables.
            dg.CellEditEnding -= new EventHandler<DataGridCellEditEndingEventArgs>(CustomDataGrid_CellEditEnding);
            DialogResult = false;
            this.Close();
        }
        private void CustomDataGrid_BeginningEdit(object sender, DataGridBeginningEditEventArgs e)
        {  //편집전...
        }
        /// <summary>
        /// On commit, applies the edited text to every item whose Lang equals CurrentLang. An
        /// existing row gets new non-empty text or is removed when the text is empty, and a missing
        /// row is added only for non-empty text. Row 7 going from "" to "Hi" adds {RowIndex 7,
        /// "Hi"}, and clearing it later removes that entry. Text is read from the editing TextBox
        /// because this event fires before the binding commits.
        /// </summary>
        private void CustomDataGrid_CellEditEnding(object sender, DataGridCellEditEndingEventArgs e)
        {
            if (e.EditAction == DataGridEditAction.Commit)
            {
                // A commit without a row or without a Datainfo item is only logged and otherwise
                // ignored.
                if (e.Row == null)
                {
                    Serilog.Log.Information(e.ToString());
                    return;
                }
                Datainfo values = e.Row.Item as Datainfo;
                if (values == null)
                {
                    Serilog.Log.Information(e.Row.ToString());
                    return;
                }
                int Index = ((Datainfo)e.Row.Item).Index;
                TextBox edi = e.EditingElement as TextBox;
                string EditText = edi.Text;
                foreach (ResourceItem item in CurrentResouceTable.Items)
                {
                    if (item.Lang == CurrentLang)
                    {
                        if (item.Items.Exists(data => data.RowIndex == Index))
                        {
                            if (!EditText.IsNullOrEmpty())
                            {
                                ResourceItemSub sub = item.Items[item.Items.FindIndex(data => data.RowIndex == Index)];
                                if (sub.VectorValue != EditText)
                                {
                                    sub.VectorValue = EditText;
                                }
                            }
                            else
                            {
                                item.Items.RemoveAt(item.Items.FindIndex(data => data.RowIndex == Index));
                            }
                        }
                        else
                        {
                            if (!EditText.IsNullOrEmpty())
                            {
                                item.Items.Add(new ResourceItemSub() { RowIndex = Index, VectorValue = EditText });
                            }
                        }
                    }
                }
            }
        }
    }
}
